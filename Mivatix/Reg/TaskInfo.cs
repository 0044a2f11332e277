/*
 * Reads a task card from an XML element: the "id" attribute fills ID, and the "name", "created"
 * and "updated" child elements fill the other properties. Attribute and child names are lowercased
 * before matching, so their case does not matter. Dates are parsed against a fixed list of formats
 * using the invariant culture.
 */
using System;
using System.Globalization;
using System.Xml;

namespace Mivatix.Reg
{
    /// <summary>
    /// Card describing a MultiTask file
    /// </summary>
    public struct TaskInfo
    {
        /// <summary>
        /// Day-first and month-first patterns are both listed, so an ambiguous string is read by
        /// the first pattern in the array that accepts it.
        /// </summary>
        public static string[] SupportedDateTimeFormats = new string[]
        {
            "d/MM/yyyy H:mm:ss", "dd/MM/yyyy HH:mm:ss", "d/MM/yyyy HH:mm:ss", "M/d/yyyy h:mm:ss", "M/d/yyyy h:mm:ss tt", "d-MMM-yy HH:mm:ss", "d-M-yyyy HH:mm:ss", "d-M-yyyy H:mm:ss"             
        };

        public string ID { get; set; }
        public string Name { get; set; }
        public DateTime Created { get; set; }
        public DateTime Updated { get; set; }

        /// <summary>
        /// Only properties with a matching attribute or child are set, and the rest keep their
        /// values. Because TaskInfo is a struct, calling this on a copy leaves the original
        /// unchanged.
        /// </summary>
        public void FromXmlElement(XmlElement element)
        {
            #region Attributes
            if (element.HasAttributes)
            {
                for (int i = 0; i < element.Attributes.Count; i++)
                {
                    string attName = element.Attributes[i].Name.ToLower();
                    string attValue = element.Attributes[i].Value;

                    switch (attName)
                    {
                        case "id":
                            ID = attValue;
                            break;
                    }
                }
            }
            #endregion

            #region Child nodes
            // ChildNodes also holds text and comment nodes; their names match no case and are
            // skipped.
            for (int i = 0; i < element.ChildNodes.Count; i++)
            {
                string itemName = element.ChildNodes[i].Name.ToLower();
                string itemValue = element.ChildNodes[i].InnerText;

                switch (itemName)
                {
                    case "name":
                        Name = itemValue;
                        break;
                    case "created":
                        DateTime tC;
                        // A value that fits no format, or has surrounding whitespace, leaves
                        // Created unchanged rather than throwing.
                        if (DateTime.TryParseExact(itemValue, SupportedDateTimeFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out tC))
                        {
                            Created = tC;
                        }
                        break;
                    case "updated":
                        DateTime tU;
                        if (DateTime.TryParseExact(itemValue, SupportedDateTimeFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out tU))
                        {
                            Updated = tU;
                        }
                        break;
                }
            }
            #endregion
        }
    }
}
