/*
 * Turns in-memory operation settings into the Operation element of a KML file. geOperation writes
 * its own values as child elements and hands the nested parts to geTimeStamp, geWorkWidth and
 * geHeadland; geWorkWidth in turn hands its pattern to gePattern. Every number is formatted with
 * the invariant culture, so decimals always use a dot whatever the machine's locale. Each
 * ToXmlElement builds its nodes in the document it is given, so geKML can place the result under
 * its kml root.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace Mivatix.Kml
{
    /// <summary>
    /// Written as a number; OperationInfo.parseOperationMode accepts only these, and 0 (unset)
    /// reads back as no mode.
    /// </summary>
    public enum geOperationModeEnum
    {
        Field = 1,
        BackAndForth = 2,
        Spiral = 3
    }

    /// <summary>
    /// &lt;Operation id=".."&gt; with the children OperationInfo.Load reads: name, creator,
    /// TimeStamp, operationMode, one referenceId per id, locked, offset, sprayerOffset (numbers
    /// separated by spaces), WorkWidth, Headland, SwathLimit.
    /// </summary>
    public class geOperation : geObject
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public string Creator { get; set; }
        public geTimeStamp TimePrimitive { get; set; }
        public geOperationModeEnum OperationMode { get; set; }
        /// <summary>
        /// Starts as an empty list, so ToXmlElement can loop over it without a null check; callers
        /// add ids to it directly.
        /// </summary>
        public List<int> ReferenceIds = new List<int>();
        public bool Locked { get; set; }
        public float Offset { get; set; }
        public float[] SprayerOffsets { get; set; }
        public geWorkWidth WorkWidth { get; set; }
        public List<geHeadland> Headlands = new List<geHeadland>();
        public int SwathLimit { get; set; }

        internal override XmlElement ToXmlElement(XmlDocument doc)
        {
            XmlElement e = doc.CreateElement("Operation");
            e.SetAttribute("id", ID);
            AddElement(e, "name", Name);
            AddElement(e, "creator", Creator);
            if (TimePrimitive != null)
                e.AppendChild(TimePrimitive.ToXmlElement(doc));
            // The enum is cast to int, so Spiral is written as "3". A mode that was never set is
            // still written, as "0".
            AddElement(e, "operationMode", ((int)OperationMode).ToString(CultureInfo.InvariantCulture));
            foreach (int id in ReferenceIds)
                AddElement(e, "referenceId", id.ToString(CultureInfo.InvariantCulture));
            // bool.ToString gives "True" or "False", whatever the current culture.
            AddElement(e, "locked", Locked.ToString());
            // Formatting with the invariant culture writes 1.5f as "1.5" rather than "1,5", so the
            // readers can parse it the same way on any locale.
            AddElement(e, "offset", Offset.ToString(CultureInfo.InvariantCulture));
            // A null array writes no sprayerOffset element. An empty array writes the element with
            // empty text.
            if (SprayerOffsets != null)
            {
                string[] s = new string[SprayerOffsets.Length];
                for (int i = 0; i < s.Length; i++)
                    s[i] = SprayerOffsets[i].ToString(CultureInfo.InvariantCulture);
                // For example, {0.5f, -1.25f} becomes "0.5 -1.25".
                AddElement(e, "sprayerOffset", string.Join(" ", s));
            }
            // WorkWidth must be set before this is called: unlike TimePrimitive it has no null
            // check.
            e.AppendChild(WorkWidth.ToXmlElement(doc));
            // Headlands are written in list order, after WorkWidth. An empty list writes no
            // Headland element.
            foreach (geHeadland h in Headlands)
                e.AppendChild(h.ToXmlElement(doc));
            // SwathLimit is always written, and an unset value is written as "0".
            AddElement(e, "SwathLimit", SwathLimit.ToString(CultureInfo.InvariantCulture));
            return e;
        }
    }

    /// <summary>
    /// &lt;WorkWidth&gt;&lt;machine A=".."/&gt;&lt;sprayer A=".."/&gt;&lt;Pattern A B C D/&gt;&lt;/WorkWidth&gt;;
    /// the Pattern element alone switches the pattern on, so it is written only when enabled.
    /// </summary>
    public class geWorkWidth : geObject
    {
        public float Machine { get; set; }
        public float Sprayer { get; set; }
        public gePattern Pattern { get; set; }

        internal override XmlElement ToXmlElement(XmlDocument doc)
        {
            XmlElement e = doc.CreateElement("WorkWidth");
            XmlElement m = doc.CreateElement("machine");
            m.SetAttribute("A", Machine.ToString(CultureInfo.InvariantCulture));
            e.AppendChild(m);
            XmlElement s = doc.CreateElement("sprayer");
            s.SetAttribute("A", Sprayer.ToString(CultureInfo.InvariantCulture));
            e.AppendChild(s);
            // A null or disabled pattern writes nothing, so the file carries no Pattern element
            // and the pattern reads back as off.
            if (Pattern != null && Pattern.Enabled)
                e.AppendChild(Pattern.ToXmlElement(doc));
            return e;
        }
    }

    /// <summary>
    /// A = path left, B = path right, C = lanes to first (N), D = lanes in between (M).
    /// </summary>
    public class gePattern : geObject
    {
        public bool Enabled { get; set; }
        public int LanesToFirst { get; set; }
        public int LanesInBetween { get; set; }
        public float PathLeft { get; set; }
        public float PathRight { get; set; }

        internal override XmlElement ToXmlElement(XmlDocument doc)
        {
            XmlElement e = doc.CreateElement("Pattern");
            e.SetAttribute("A", PathLeft.ToString(CultureInfo.InvariantCulture));
            e.SetAttribute("B", PathRight.ToString(CultureInfo.InvariantCulture));
            // The lane counts are ints, so they appear without a decimal point, for example "2".
            e.SetAttribute("C", LanesToFirst.ToString(CultureInfo.InvariantCulture));
            e.SetAttribute("D", LanesInBetween.ToString(CultureInfo.InvariantCulture));
            return e;
        }
    }

    /// <summary>
    /// &lt;Headland A="reference id" B="distance"/&gt;.
    /// </summary>
    public class geHeadland : geObject
    {
        public int ReferenceId { get; set; }
        public float Distance { get; set; }

        internal override XmlElement ToXmlElement(XmlDocument doc)
        {
            XmlElement e = doc.CreateElement("Headland");
            e.SetAttribute("A", ReferenceId.ToString(CultureInfo.InvariantCulture));
            e.SetAttribute("B", Distance.ToString(CultureInfo.InvariantCulture));
            return e;
        }
    }
}
