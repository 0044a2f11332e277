using System;
using System.Globalization;
using System.Text;
using Mivatix.Common;
using CultureInfo = System.Globalization.CultureInfo;

namespace Mivatix.Gps
{
    //------------------------------------------------------------------------------
    //
    // NMEA 0183 Encoding
    //
    //------------------------------------------------------------------------------
    public class NmeaEncoder
    {
        /// <summary>
        /// Culture for NMEA encoder.
        /// </summary>
        public static CultureInfo Culture = new CultureInfo("en-US");

        /// <summary>
        /// Gnerates checksum to insert into the provided NMEA sentence.
        /// </summary>
        /// <param name="sentence">NMEA sentence to be checksummed.</param>
        /// <returns>Returns calculated checksum.</returns>
        public static string GenerateChecksum(string sentence)
        {
            // The checksum is the XOR of every character strictly between '$' and '*'. With no
            // '$', start is -1 and XOR begins at index 0. With no '*', end is -1 and the loop
            // never runs, giving "00".
            UInt32 code = 0;
            Int32 start = sentence.IndexOf("$", StringComparison.Ordinal);
            Int32 end = sentence.IndexOf("*", StringComparison.Ordinal);

            for (Int32 i = start + 1; i < end; i++)
            {
                code = code ^ sentence.ToCharArray()[i];
            }

            // Two uppercase hex digits, for example 0x4A becomes "4A".
            return $"{code:X2}";
        }

        /// <summary>
        /// Formats time as an NMEA UTC time field.
        /// </summary>
        /// <param name="time">Time</param>
        /// <returns>Returns Time in UTC format</returns>
        public static string ToUtcString(DateTime time)
        {
            // Only tenths of a second are kept, padded with a trailing zero. For example, 450 ms
            // gives ".40". The result ends with a field comma.
            return $"{time.Hour:00}{time.Minute:00}{time.Second:00}.{time.Millisecond/100}0,";
        }

        /// <summary>
        /// Converts latitude.
        /// </summary>
        /// <param name="latitude">Latitude</param>
        /// <returns>Returns lattitude in NMEA format</returns>
        public static string ToLatitudeString(double latitude)
        {
            double abslat = Math.Abs(latitude);
            // The degree and minutes are taken from the absolute value. The sign goes only into
            // the N or S letter.
            int degree = (int) Math.Floor(abslat);
            // The fraction of a degree becomes decimal minutes. For example, 47.5 gives 47 degrees
            // and 30.0000000 minutes, formatted as "4730.0000000,N,".
            double minutes = (abslat - degree)*60;
            string direction = latitude >= 0 ? "N" : "S";
            // The fixed culture keeps the decimal separator as '.' whatever the thread culture is.
            return string.Format(Culture, "{0:00}{1:00.0000000},{2},", degree, minutes, direction);
        }

        /// <summary>
        /// Converts longitude.
        /// </summary>
        /// <param name="longitude">Longitude</param>
        /// <returns>Returns longitude in NMEA format</returns>
        public static string ToLongitudeString(double longitude)
        {
            double abslon = Math.Abs(longitude);
            int degree = (int) Math.Floor(abslon);
            double minutes = (abslon - degree)*60;
            string direction = longitude >= 0 ? "E" : "W";
            // Longitude uses three degree digits, so 8.25 E gives "00815.0000000,E,".
            return string.Format(Culture, "{0:000}{1:00.0000000},{2},", degree, minutes, direction);
        }

        /// <summary>
        /// Converts to byte array.
        /// </summary>
        /// <param name="sentence">NMEA sentence to be converted</param>
        /// <returns>Returns byte arrray in ASCII format</returns>
        public static byte[] ToByteArray(string sentence)
        {
            ASCIIEncoding asciiencoding = new ASCIIEncoding();
            // Characters outside ASCII are encoded as '?'.
            return asciiencoding.GetBytes(sentence);
        }
    }
}
