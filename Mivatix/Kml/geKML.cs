using System;
using System.IO;
using System.Xml;

namespace Mivatix.Kml
{
    /// <summary>
    /// Base of every KML object: each one writes itself as an XmlElement of the given document.
    /// </summary>
    public abstract class geObject
    {
        internal abstract XmlElement ToXmlElement(XmlDocument doc);

        /// <summary>
        /// Appends &lt;name&gt;text&lt;/name&gt; to parent; a null text writes no element.
        /// </summary>
        internal static void AddElement(XmlElement parent, string name, string text)
        {
            if (text == null)
                return;
            XmlElement e = parent.OwnerDocument.CreateElement(name);
            e.InnerText = text;
            parent.AppendChild(e);
        }
    }

    /// <summary>
    /// A KML file: a &lt;kml&gt; root without namespace holding one object, so the readers find it as
    /// /kml/Document or /kml/Operation.
    /// </summary>
    public class geKML
    {
        private geObject obj;

        public geKML(geObject obj)
        {
            this.obj = obj;
        }

        public byte[] ToKML()
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "UTF-8", null));
            XmlElement root = doc.CreateElement("kml");
            root.AppendChild(obj.ToXmlElement(doc));
            doc.AppendChild(root);

            MemoryStream ms = new MemoryStream();
            doc.Save(ms);
            return ms.ToArray();
        }
    }

    public static class SafeConvert
    {
        public const double RadiansToDegrees = Mivatix.Crs.Constants.RAD2DEG;
    }
}
