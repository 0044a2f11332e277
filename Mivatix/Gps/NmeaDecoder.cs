using System;
using Mivatix.Common;

namespace Mivatix.Gps
{
    //------------------------------------------------------------------------------
    //
    // NMEA 0183 Decoding
    //
    //------------------------------------------------------------------------------
    /// <summary>
    /// Decodes NMEA sentences into the last received GGA, GSV, GSA, VTG, ZDA and SIM records.
    /// Latitude and longitude are kept in radians, as PVT carries them.
    /// </summary>
    public class NmeaDecoder
    {
        public GPGGA sGPGGA;
        public GPGSV sGPGSV;
        public GPGSV sGLGSV;
        public GPZDA sGPZDA;
        public GPVTG sGPVTG;
        public GPGSA sGPGSA;
        public GPSIM sGPSIM;

        public int cntCRCErrors;
        public int cntGPGGA;
        public int cntGPGSV;
        public int cntGPVTG;
        public int cntGPGSA;
        public int cntGPZDA;

        /// <summary>
        /// Parses one sentence ("$GPGGA,...*hh"). A sentence without a matching checksum is
        /// counted as a CRC error and dropped.
        /// </summary>
        public void Parse(string sentence)
        {
            sentence = sentence.Trim();
            int star = sentence.IndexOf('*');
            if (!sentence.StartsWith("$") || star < 0 || star + 3 != sentence.Length ||
                string.Compare(sentence.Substring(star + 1), NmeaEncoder.GenerateChecksum(sentence), StringComparison.OrdinalIgnoreCase) != 0)
            {
                cntCRCErrors++;
                return;
            }

            string[] f = sentence.Substring(0, star).Split(',');
            switch (f[0])
            {
                case "$GPGGA":
                    sGPGGA.SatelliteTime = toDate(sGPZDA.SatelliteTime.Year > 1 ? sGPZDA.SatelliteTime : DateTime.UtcNow, f[1]);
                    sGPGGA.Latitude = toRadians(f[2], f[3] == "S");
                    sGPGGA.Longitude = toRadians(f[4], f[5] == "W");
                    // GGA quality codes are the SolutionType values (4 RTK fixed, 5 RTK float).
                    sGPGGA.Mode = (SolutionType)(int)number(f[6]);
                    sGPGGA.NrSV = (byte)number(f[7]);
                    sGPGGA.HDOP = (float)number(f[8]);
                    sGPGGA.Altitude = number(f[9]);
                    sGPGGA.Undulation = number(f[11]);
                    sGPGGA.DiffAge = (float)number(f[13]);
                    sGPGGA.BaseId = (int)number(f[14]);
                    cntGPGGA++;
                    break;
                case "$GPGSV":
                    parseGSV(f, ref sGPGSV);
                    cntGPGSV++;
                    break;
                case "$GLGSV":
                    parseGSV(f, ref sGLGSV);
                    break;
                case "$GPGSA":
                    sGPGSA.Mode1 = f[1].Length > 0 ? f[1][0] : ' ';
                    sGPGSA.Mode2 = (byte)number(f[2]);
                    sGPGSA.PRN = new byte[12];
                    for (int i = 0; i < 12; i++)
                        sGPGSA.PRN[i] = (byte)number(f[3 + i]);
                    sGPGSA.PDOP = (float)number(f[15]);
                    sGPGSA.HDOP = (float)number(f[16]);
                    sGPGSA.VDOP = (float)number(f[17]);
                    cntGPGSA++;
                    break;
                case "$GPVTG":
                    sGPVTG.TrueTrack = (float)number(f[1]);
                    sGPVTG.MagTrack = (float)number(f[3]);
                    sGPVTG.SpeedKnots = (float)number(f[5]);
                    sGPVTG.SpeedKpH = (float)number(f[7]);
                    cntGPVTG++;
                    break;
                case "$GPZDA":
                    sGPZDA.SatelliteTime = toDate(new DateTime((int)number(f[4]), (int)number(f[3]), (int)number(f[2])), f[1]);
                    cntGPZDA++;
                    break;
                case "$GPSIM":
                    // Sent by the simulator while the driver overrides the steering.
                    sGPSIM.ManualOverride = f[1] == "1";
                    break;
            }
        }

        public void ResetCounters()
        {
            cntCRCErrors = 0;
            cntGPGGA = 0;
            cntGPGSV = 0;
            cntGPVTG = 0;
            cntGPGSA = 0;
            cntGPZDA = 0;
        }

        /// <summary>
        /// One GSV sentence of a group: the first one starts a new record, each adds its four
        /// satellites and counts them by PRN band (1-32 GPS, 33-64 SBAS, 65-96 GLONASS).
        /// </summary>
        private static void parseGSV(string[] f, ref GPGSV gsv)
        {
            if (f[2] == "1")
            {
                gsv = new GPGSV();
                gsv.NrSV = (byte)number(f[3]);
                gsv.PRN = new byte[gsv.NrSV];
                gsv.Elevation = new byte[gsv.NrSV];
                gsv.Azimuth = new int[gsv.NrSV];
                gsv.SNR = new byte[gsv.NrSV];
            }
            if (gsv.PRN == null) return;

            for (int i = 0, j = 4 * ((int)number(f[2]) - 1); i < 4 && j < gsv.NrSV && 7 + 4 * i < f.Length; i++, j++)
            {
                gsv.PRN[j] = (byte)number(f[4 + 4 * i]);
                gsv.Elevation[j] = (byte)number(f[5 + 4 * i]);
                gsv.Azimuth[j] = (int)number(f[6 + 4 * i]);
                gsv.SNR[j] = (byte)number(f[7 + 4 * i]);
                if (gsv.PRN[j] >= 1 && gsv.PRN[j] <= 32) gsv.NrGpsSats++;
                else if (gsv.PRN[j] >= 33 && gsv.PRN[j] <= 64) gsv.NrSbasSats++;
                else if (gsv.PRN[j] >= 65 && gsv.PRN[j] <= 96) gsv.NrGloSats++;
            }
        }

        // An empty field reads as 0.
        private static double number(string field)
        {
            return string.IsNullOrEmpty(field) ? 0.0 : double.Parse(field, NmeaEncoder.Culture);
        }

        // "ddmm.mmmm" (latitude) or "dddmm.mmmm" (longitude) to radians.
        private static double toRadians(string field, bool negative)
        {
            double value = number(field);
            double degrees = Math.Floor(value / 100.0);
            degrees += (value - degrees * 100.0) / 60.0;
            return (negative ? -degrees : degrees) * Math.PI / 180.0;
        }

        // The day of date with the time of an "hhmmss.ss" field.
        private static DateTime toDate(DateTime date, string time)
        {
            if (time.Length < 6) return date.Date;
            return date.Date.AddHours(number(time.Substring(0, 2))).AddMinutes(number(time.Substring(2, 2))).AddSeconds(number(time.Substring(4)));
        }
    }
}
