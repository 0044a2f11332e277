using System;
using System.Globalization;
using System.Xml;
using Mivatix.Crs;

namespace ObroRix.Configurator
{
    /// <summary>
    /// An AB-line as the old ab.xml holds it: one "AB-line" element per line. frmXmlToKml reads it
    /// to write the line as KML. The element's children are named after the members (ID, Name,
    /// Created, Owner, ABShift) and A and B hold Latitude, Longitude and Height in degrees and
    /// metres, written with the invariant culture.
    /// </summary>
    public class ABLine_Old
    {
        public int ID;
        public string Name = "";
        public DateTime Created;
        public string Owner = "";
        public Geodetic gRefA = new Geodetic();
        public Geodetic gRefB = new Geodetic();
        public float ABShift;

        public ABLine_Old(object owner)
        {
        }

        /// <summary>
        /// Reads the line from its AB-line element; path is the folder of ab.xml.
        /// </summary>
        public void Load(XmlNode node, string path)
        {
            ID = int.Parse(text(node, "ID", "0"), CultureInfo.InvariantCulture);
            Name = text(node, "Name", "");
            Created = DateTime.Parse(text(node, "Created", "2000-01-01"), CultureInfo.InvariantCulture);
            Owner = text(node, "Owner", "");
            ABShift = (float)number(node, "ABShift");
            gRefA = point(node.SelectSingleNode("A"));
            gRefB = point(node.SelectSingleNode("B"));
        }

        static Geodetic point(XmlNode node)
        {
            Geodetic g = new Geodetic();
            if (node == null) return g;
            g.FromDegrees(number(node, "Latitude"), number(node, "Longitude"), number(node, "Height"));
            return g;
        }

        static double number(XmlNode node, string name)
        {
            return double.Parse(text(node, name, "0"), CultureInfo.InvariantCulture);
        }

        static string text(XmlNode node, string name, string fallback)
        {
            XmlNode child = node.SelectSingleNode(name);
            return child == null ? fallback : child.InnerText;
        }
    }
}
