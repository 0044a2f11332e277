using System;
using System.Xml;

namespace Mivatix.Kml
{
    /// <summary>
    /// A date written as KML's xsd:dateTime: local time without zone, or UTC with "Z" when
    /// useUTC is set. DateTime.Parse reads both back in any culture.
    /// </summary>
    public class geDateTime
    {
        public DateTime dateTime;
        public bool useUTC;

        public override string ToString()
        {
            return useUTC ? dateTime.ToUniversalTime().ToString("s") + "Z" : dateTime.ToString("s");
        }
    }

    /// <summary>
    /// &lt;TimeStamp id=".."&gt;&lt;when&gt;..&lt;/when&gt;&lt;/TimeStamp&gt;; OperationInfo parses the
    /// whole TimeStamp text, so when is its only child.
    /// </summary>
    public class geTimeStamp : geObject
    {
        public string ID { get; set; }
        public geDateTime When { get; set; }

        public geTimeStamp(geDateTime when)
        {
            When = when;
        }

        internal override XmlElement ToXmlElement(XmlDocument doc)
        {
            XmlElement e = doc.CreateElement("TimeStamp");
            if (ID != null)
                e.SetAttribute("id", ID);
            AddElement(e, "when", When.ToString());
            return e;
        }
    }
}
