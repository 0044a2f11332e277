/*
 * Latitude and longitude wrappers, a coordinate tuple, and the Point and LineString objects that
 * write tuples for the KML writer. Each geometry's ToXmlElement puts its tuple text into a
 * coordinates child through geObject.AddElement, longitude first. ParseTuple reads such text back
 * in latitude-first order.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace Mivatix.Kml
{
    /// <summary>
    /// Latitude in degrees.
    /// </summary>
    public class geAngle90
    {
        public double Value;

        public geAngle90(double value)
        {
            Value = value;
        }
    }

    /// <summary>
    /// Longitude in degrees.
    /// </summary>
    public class geAngle180
    {
        public double Value;

        public geAngle180(double value)
        {
            Value = value;
        }
    }

    /// <summary>
    /// One KML tuple, written "lon,lat,alt" with invariant numbers.
    /// </summary>
    public class geCoordinates
    {
        public geAngle90 Latitude;
        public geAngle180 Longitude;
        public float Altitude;

        public geCoordinates(geAngle90 latitude, geAngle180 longitude, float altitude)
        {
            Latitude = latitude;
            Longitude = longitude;
            Altitude = altitude;
        }

        public override string ToString()
        {
            // Invariant culture keeps the decimal separator a dot, so commas only separate values:
            // latitude 52.1, longitude 5.3 and altitude 2 give "5.3,52.1,2".
            return string.Format(CultureInfo.InvariantCulture, "{0},{1},{2}", Longitude.Value, Latitude.Value, Altitude);
        }

        /// <summary>
        /// Parses a KML tuple "lon,lat[,alt]" into {lat, lon, alt} degrees, the order of
        /// Geodetic.FromDegrees.
        /// </summary>
        public static double[] ParseTuple(string tuple)
        {
            // Swaps the first two fields: "5.3,52.1" gives {52.1, 5.3, 0}, a missing altitude
            // reading as 0; fewer than two fields throws IndexOutOfRangeException.
            string[] s = tuple.Split(',');
            return new double[]
            {
                double.Parse(s[1], CultureInfo.InvariantCulture),
                double.Parse(s[0], CultureInfo.InvariantCulture),
                s.Length > 2 ? double.Parse(s[2], CultureInfo.InvariantCulture) : 0
            };
        }
    }

    public class gePoint : geObject
    {
        private geCoordinates coordinates;

        public gePoint(geCoordinates coordinates)
        {
            this.coordinates = coordinates;
        }

        internal override XmlElement ToXmlElement(XmlDocument doc)
        {
            XmlElement e = doc.CreateElement("Point");
            AddElement(e, "coordinates", coordinates.ToString());
            return e;
        }
    }

    /// <summary>
    /// Tuples separated by single spaces, without a trailing one.
    /// </summary>
    public class geLineString : geObject
    {
        private List<geCoordinates> coordinates;

        public geLineString(List<geCoordinates> coordinates)
        {
            this.coordinates = coordinates;
        }

        internal override XmlElement ToXmlElement(XmlDocument doc)
        {
            XmlElement e = doc.CreateElement("LineString");
            // string.Join calls each tuple's ToString. An empty list still writes an empty
            // coordinates element, because the text is empty, not null.
            AddElement(e, "coordinates", string.Join(" ", coordinates));
            return e;
        }
    }
}
