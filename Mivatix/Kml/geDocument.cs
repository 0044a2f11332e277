/*
 * Turns an in-memory tree of KML objects into XmlElements. Each container creates its own element
 * from the given XmlDocument, then calls ToXmlElement on each child, so the whole tree is built
 * depth first into one document. Children appear in list order, after the container's own simple
 * fields.
 */
using System.Collections.Generic;
using System.Xml;

namespace Mivatix.Kml
{
    public class geDocument : geObject
    {
        /// <summary>
        /// Features may mix folders, placemarks and any other geObject; each one is serialized by
        /// its own override.
        /// </summary>
        public List<geObject> Features = new List<geObject>();

        internal override XmlElement ToXmlElement(XmlDocument doc)
        {
            XmlElement e = doc.CreateElement("Document");
            foreach (geObject f in Features)
                e.AppendChild(f.ToXmlElement(doc));
            return e;
        }
    }

    /// <summary>
    /// Folder; FieldObject.Load finds it by its name and reads snippet, creator and TimeStamp/when.
    /// </summary>
    public class geFolder : geObject
    {
        public string Name { get; set; }
        public string Snippet { get; set; }
        public string Creator { get; set; }
        public string Description { get; set; }
        public geTimeStamp TimePrimitive { get; set; }
        public List<geObject> Features = new List<geObject>();

        internal override XmlElement ToXmlElement(XmlDocument doc)
        {
            XmlElement e = doc.CreateElement("Folder");
            AddElement(e, "name", Name);
            AddElement(e, "snippet", Snippet);
            AddElement(e, "creator", Creator);
            AddElement(e, "description", Description);
            // A null TimePrimitive writes no element at all, rather than an empty one; Geometry in
            // gePlacemark is handled the same way.
            if (TimePrimitive != null)
                e.AppendChild(TimePrimitive.ToXmlElement(doc));
            foreach (geObject f in Features)
                e.AppendChild(f.ToXmlElement(doc));
            return e;
        }
    }

    /// <summary>
    /// Placemark; its id is its only (first) attribute, which the readers take as the line id.
    /// </summary>
    public class gePlacemark : geObject
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public geTimeStamp TimePrimitive { get; set; }
        public geObject Geometry { get; set; }
        public List<geProperty> Properties = new List<geProperty>();

        internal override XmlElement ToXmlElement(XmlDocument doc)
        {
            XmlElement e = doc.CreateElement("Placemark");
            // If ID is null, the Placemark is written with no id attribute.
            if (ID != null)
                e.SetAttribute("id", ID);
            AddElement(e, "name", Name);
            AddElement(e, "description", Description);
            if (TimePrimitive != null)
                e.AppendChild(TimePrimitive.ToXmlElement(doc));
            if (Geometry != null)
                e.AppendChild(Geometry.ToXmlElement(doc));
            // Properties follow the geometry, one Property element each, in list order.
            foreach (geProperty p in Properties)
                e.AppendChild(p.ToXmlElement(doc));
            return e;
        }
    }

    /// <summary>
    /// &lt;Property name="Color"&gt;Blue&lt;/Property&gt;, as PointObject.FromXmlElement reads it.
    /// </summary>
    public class geProperty : geObject
    {
        private string name;
        private string value;

        /// <summary>
        /// Name and value are fixed here and have no setters, so changing a property means
        /// replacing the object.
        /// </summary>
        public geProperty(string name, string value)
        {
            this.name = name;
            this.value = value;
        }

        internal override XmlElement ToXmlElement(XmlDocument doc)
        {
            XmlElement e = doc.CreateElement("Property");
            e.SetAttribute("name", name);
            // InnerText escapes markup, so a value such as "a<b" is stored as text, not parsed as
            // XML.
            e.InnerText = value;
            return e;
        }
    }
}
