using System;

namespace Mivatix.Crs
{
    /// <summary>
    /// A geodetic position: latitude and longitude as positive degrees with their hemisphere, height [m]
    /// </summary>
    public struct Geodetic
    {
        /// <summary>Latitude [deg], positive</summary>
        public double Latitude;
        /// <summary>Longitude [deg], positive</summary>
        public double Longitude;
        /// <summary>Height [m]</summary>
        public double Height;
        /// <summary>'N' or 'S'</summary>
        public char LatitudeHemisphere;
        /// <summary>'E' or 'W'</summary>
        public char LongitudeHemisphere;

        /// <summary>True when set to a position on earth other than 0,0 (the position of no fix)</summary>
        public bool IsValid
        {
            get
            {
                return (LatitudeHemisphere == 'N' || LatitudeHemisphere == 'S') &&
                       (LongitudeHemisphere == 'E' || LongitudeHemisphere == 'W') &&
                       Latitude <= 90 && Longitude <= 180 && (Latitude != 0 || Longitude != 0);
            }
        }

        /// <summary>Set from signed degrees</summary>
        public void FromDegrees(double latitude, double longitude, double height)
        {
            this.Latitude = Math.Abs(latitude);
            this.LatitudeHemisphere = latitude < 0 ? 'S' : 'N';
            this.Longitude = Math.Abs(longitude);
            this.LongitudeHemisphere = longitude < 0 ? 'W' : 'E';
            this.Height = height;
        }

        /// <summary>Set from signed degrees {lat, lon, h}</summary>
        public void FromDegrees(double[] position)
        {
            FromDegrees(position[0], position[1], position[2]);
        }

        /// <summary>Set from signed radians</summary>
        public void FromRadians(double latitude, double longitude, double height)
        {
            FromDegrees(latitude * Constants.RAD2DEG, longitude * Constants.RAD2DEG, height);
        }

        /// <summary>Set from signed radians {lat, lon, h}</summary>
        public void FromRadians(double[] position)
        {
            FromRadians(position[0], position[1], position[2]);
        }

        /// <summary>Signed degrees {lat, lon, h}</summary>
        public double[] ToDegrees()
        {
            return new double[] { LatitudeHemisphere == 'S' ? -Latitude : Latitude,
                                  LongitudeHemisphere == 'W' ? -Longitude : Longitude, Height };
        }

        /// <summary>Signed radians {lat, lon, h}</summary>
        public double[] ToRadians()
        {
            double[] d = ToDegrees();
            return new double[] { d[0] * Constants.DEG2RAD, d[1] * Constants.DEG2RAD, d[2] };
        }

        public static bool operator ==(Geodetic a, Geodetic b)
        {
            return a.Latitude == b.Latitude && a.Longitude == b.Longitude && a.Height == b.Height &&
                   a.LatitudeHemisphere == b.LatitudeHemisphere && a.LongitudeHemisphere == b.LongitudeHemisphere;
        }
        public static bool operator !=(Geodetic a, Geodetic b) { return !(a == b); }
    }
}
