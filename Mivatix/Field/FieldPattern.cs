using System;
using System.Xml;
using System.Globalization;
namespace Mivatix.Field
{
    /// <summary>
    /// Spray-pattern settings derived from work width, sprayer width and sprayer path; when
    /// disabled only Enabled is written to XML.
    /// </summary>
    public class FieldPattern : ICloneable, IEquatable<FieldPattern>
    {
        public bool Enabled; 

        public int N { get; set; } //-- Wieviel Ueberlappungen pro seite

        public int M { get; set; } //-- Abstand

        public float PathLeft { get; set; } //-- rel. Anteil des Spurstreifen links

        public float PathRight { get; set; } //-- rel. Anteil des Spurstreifen rechts

        /// <summary>
        /// muss fuer die Aufzeichnungsbreite berechnet werden
        /// Pareameter wie in der Theorie: Breite,Abstand,Spur
        /// </summary>
        /// <param name="workwidth"></param>
        /// <param name="sprayerwidth"></param>
        /// <param name="sprayerpath"></param>
        public void Create(float workwidth, float sprayerwidth, float sprayerpath)
        {
            // Zero or negative path disables the pattern and leaves N, M and the path shares at
            // their previous values.
            if (sprayerpath > 0f)
            {
                Enabled = true;
                PathLeft = sprayerpath;
                PathRight = PathLeft;
                // N counts how many work widths fit in the sprayer's half-width beyond the centre
                // pass, truncated toward zero; e.g. work 3, sprayer 21: (10.5 - 1.5) / 3 = 3, so M
                // = 6.
                N = (int)((sprayerwidth / 2 - workwidth / 2) / workwidth);
                M = 2 * N;
            }
            else
            {
                Enabled = false;
            }
        }

        #region ####################----- Interface -----####################

        /// <summary>
        /// Attributes are written in the order N, M, L, R, which FromXmlElement depends on.
        /// </summary>
        public XmlElement ToXmlElement(XmlDocument doc, ref NumberFormatInfo format)
        {
            XmlElement pElement = doc.CreateElement("pattern");
            pElement.InnerText = Enabled.ToString();
            if (Enabled)
            {
                pElement.SetAttribute("N", N.ToString());
                pElement.SetAttribute("M", M.ToString());
                // F2 rounds the path shares to two decimals, so a round trip can change them and
                // make Equals fail.
                pElement.SetAttribute("L", (PathLeft).ToString("F2", CultureInfo.InvariantCulture));
                pElement.SetAttribute("R", (PathRight).ToString("F2", CultureInfo.InvariantCulture));
            }

            return pElement;
        }

        /// <summary>
        /// Reads attributes by position, not by name, so the element must keep the N, M, L, R order
        /// written by ToXmlElement.
        /// </summary>
        public void FromXmlElement(XmlElement node, ref NumberFormatInfo format)
        {
            Enabled = Boolean.Parse(node.InnerText);
            if (node.HasAttributes)
            {
                N = int.Parse(node.Attributes[0].Value);
                M = int.Parse(node.Attributes[1].Value);
                // The dot is swapped for the given decimal separator, which float.Parse reads with
                // the given format, whatever the current culture.
                PathLeft = float.Parse(node.Attributes[2].InnerText.Replace(".", format.NumberDecimalSeparator), format);
                PathRight = float.Parse(node.Attributes[3].InnerText.Replace(".", format.NumberDecimalSeparator), format);
            }
        }
        #endregion

        #region ####################----- Interface -----####################

        /// <summary>
        /// Create an independent deep copy of this instance
        /// </summary>
        /// <returns></returns>
        public Object Clone()
        {
            FieldPattern pattern = new FieldPattern();

            pattern.Enabled = Enabled;
            pattern.N = N;
            pattern.M = M;
            pattern.PathLeft = PathLeft;
            pattern.PathRight = PathRight;

            return pattern;
        }

        /// <summary>
        /// Determines if this instance is equal to another instance
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(FieldPattern other)
        {
            // Compares every field even after a mismatch; other must not be null.
            bool Rc = true;

            if (!Enabled.Equals(other.Enabled)) Rc = false;
            if (!N.Equals(other.N)) Rc = false;
            if (!M.Equals(other.M)) Rc = false;
            if (!PathLeft.Equals(other.PathLeft)) Rc = false;
            if (!PathRight.Equals(other.PathRight)) Rc = false;

            return Rc;
        }

        #endregion
    }
}
