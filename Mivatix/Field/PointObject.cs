/*
 * Holds a named point of interest read from an XML placemark-style element and tracks its planar
 * distance to the vehicle. FromXmlElement fills the name, description, geodetic position, color
 * and scale. UpdateDistance recomputes the distance from CoordinateXYZ and reports the moment the
 * vehicle first comes within WarningThreshold, and CompareTo sorts points by that distance.
 */
using System;
using Mivatix.Crs;
using Mivatix.Kml;

namespace Mivatix.Field
{
    public class PointObject : IComparable
    {
        #region --- Properties
        public int ID { get; set; }
        public byte Scale { get; set; }    //-- 4=klein; 6=gross
        public string Name { get; set; }
        public string Comment { get; set; }
        public string ColorName { get; set; }

        public double Distance { get; set; }

        public float WarningThreshold { get; set; }

        public string DistanceString
        {
            get
            {
                // Above 1000 m the value is shown in km with three decimals, e.g. 1500 becomes
                // 1.500 km; exactly 1000 still shows as 1000.00 m. The decimal separator follows
                // the current culture.
                return Distance > 1000 ? string.Format("{0:F3} km", Distance / 1000) : string.Format("{0:F2} m", Distance);
            }
        }

        public Geodetic CoordinateLLA;
        public Cartesian CoordinateXYZ;
        #endregion

        #region --- Construction -------------------
        public PointObject()
        {
            ID = 0;
            Name = "";
            Comment = "";
            Scale = 2;
            Distance = 0.0;
            ColorName = "Blue";
            WarningThreshold = 5.0f; //-- 5m
            CoordinateLLA = new Geodetic();
            CoordinateXYZ = new Cartesian();
        }

        public PointObject(string name)
            : this()
        {
            this.Name = name;
        }
        #endregion

        #region --- Methods --------------------
        public void FromXmlElement(System.Xml.XmlElement e)
        {
            // A missing or non-numeric id attribute makes int.Parse throw before any other value
            // is read.
            ID = int.Parse(e.GetAttribute("id"));

            for (int i = 0; i < e.ChildNodes.Count; i++)
            {
                switch (e.ChildNodes[i].Name)
                {
                    case "name":
                        Name = e.ChildNodes[i].InnerText;
                        break;

                    case "description":
                        Comment = e.ChildNodes[i].InnerText;
                        break;
                }
            }

            // Only the geodetic position is read here; CoordinateXYZ is left as it was, and that
            // is the one UpdateDistance uses.
            System.Xml.XmlNode location = e.SelectSingleNode("Point/coordinates");
            if (location != null) CoordinateLLA.FromDegrees(geCoordinates.ParseTuple(location.InnerText));

            System.Xml.XmlNodeList properties = e.SelectNodes("Property");

            for (int i = 0; i < properties.Count; i++)
            {
                System.Xml.XmlElement entry = (System.Xml.XmlElement)properties[i];
                switch (entry.GetAttribute("name"))
                {
                    case "Color":
                        ColorName = entry.InnerText;
                        break;

                    case "Scale":
                        // byte.Parse throws for values outside 0 to 255; property names other than
                        // Color and Scale are ignored.
                        Scale = byte.Parse(entry.InnerText);
                        break;
                }
            }
        }
        #endregion

        #region --- Interface methods ---
        public bool UpdateDistance(Cartesian vehicleReference)
        {
            double oldDist = Distance;
            Distance = CrsDefs.Distance2D(CoordinateXYZ, vehicleReference);
            // True only on the update that crosses below the threshold: with 5 m, going from 6.2
            // to 4.8 returns true, and a next update at 4.5 returns false. Since Distance starts
            // at 0, the first call never warns.
            return oldDist >= WarningThreshold && Distance < WarningThreshold;
        }

        public int CompareTo(object obj)
        {
            // Sorts ascending by Distance; an object of another type throws InvalidCastException.
            var e = (PointObject)obj;
            return Distance.CompareTo(e.Distance);
        }
        #endregion
    }
}
