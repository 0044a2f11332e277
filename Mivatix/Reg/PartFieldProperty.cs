using System;
using System.Xml;
using System.Collections.Generic;

namespace Mivatix.Reg
{
	/// <summary>
	/// A property name-value pair.
	/// </summary>
	public struct PartFieldProperty
	{		
		/// <summary>
		/// Property name
		/// </summary>
		public string Name;
		
		/// <summary>
		/// Property value. Can be empty
		/// </summary>
		public string Value;

        /// <summary>
        /// Property value (optional) could be an array if
        /// the property has a constrained set of agreed values
        /// </summary>
        public List<string> ValueList;

        /// <summary>
        /// Indicates if the Property has only a static value or a list of
        /// agreed upon constrained values available for selection
        /// </summary>
        public bool HasList;
        
        /// <summary>
        /// Amount of the values in the ValueList
        /// </summary>
        public int ItemCount
        {
            get 
            {
                // With HasList false the count is zero even when ValueList holds items.
                if (!HasList)
                    return 0;

                return ValueList == null ? 0 : ValueList.Count;
            }
        }


        #region XML
       public void FromXml(XmlElement node)
        {
            #region Attributes
            if (node.HasAttributes)
            {
                for (int i = 0; i < node.Attributes.Count; i++)
                {
                    string attName = node.Attributes[i].Name.ToLower();
                    string attValue = node.Attributes[i].Value;

                    switch (attName)
                    {
                        case "name":
                            Name = attValue;
                            break;
                        case "haslist":
                            // bool.Parse throws unless the text is "true" or "false", in any case.
                            HasList = bool.Parse(attValue);
                            break;
                    }
                }
            }
            #endregion

            #region Child nodes (Values)
            // Only an element with child elements fills ValueList, after trimming each item;
            // a text-only element sets Value.
            if(node.HasChildNodes && node.SelectSingleNode("*") != null)
            {
                ValueList = new List<string>();

                for (int i = 0; i < node.ChildNodes.Count; i++)
                {
                    string itemvalue = node.ChildNodes[i].InnerText.Trim();

                    // Blank or whitespace-only items are not kept.
                    if (!string.IsNullOrEmpty(itemvalue))
                    {
                        ValueList.Add(itemvalue);
                    }
                }
            }
            else
            {
                Value = node.InnerText;
            } 
            #endregion
        }


        /// <summary>
        /// Writes the name and the single Value; ValueList and HasList are not written here.
        /// </summary>
        public XmlElement ValueToXml(XmlDocument doc)
        {
            XmlElement xProp = doc.CreateElement("Property");
            xProp.SetAttribute("name", Name);
            xProp.InnerText = Value;
            
            return xProp;
        }

        /// <summary>
        /// Writes only the name, as element text instead of an attribute.
        /// </summary>
        public XmlElement NameToXml(XmlDocument doc)
        {
            XmlElement xProp = doc.CreateElement("Property");
            xProp.InnerText = Name;

            return xProp;
        }


        public XmlElement ToXml(XmlDocument doc)
        {
            XmlElement xProp = doc.CreateElement("Property");
            xProp.SetAttribute("name", Name);
            xProp.SetAttribute("haslist", HasList.ToString());

            // Values are written as Value child elements only when HasList is set and there are
            // items.
            if (HasList && ItemCount > 0)
            {
                XmlElement xValue;

                for (int i = 0; i < ItemCount; i++)
                {
                    xValue = doc.CreateElement("Value");
                    xValue.InnerText = ValueList[i];
                    xProp.AppendChild(xValue);
                }
            }

            return xProp;
        }

        #endregion
    }
}
