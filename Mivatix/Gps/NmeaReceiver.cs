/*
 * Turns a raw receive buffer of NMEA text into decoded sentences and exposes the decoded values as
 * the receiver's position, time, satellite, speed and heading readings. Parse splits complete
 * lines off rxBuffer, hands each line to the shared NmeaDecoder, and leaves any unterminated tail
 * in rxBuffer. The property getters then read the decoder's latest sentence records. Main also
 * stores its time of week in pvtTOW, so Base reports the value from the most recent Main read.
 */
using System;
using System.IO;
using Mivatix.Common;
using Mivatix.Dbg;

namespace Mivatix.Gps
{
    public abstract class NmeaReceiver : GpsReceiver
    {
        /// <summary>
        /// Time of week in milliseconds from the last Main read; it stays zero until Main is first
        /// read.
        /// </summary>
        private int pvtTOW;

        protected NmeaDecoder nmea = new NmeaDecoder();

        protected NmeaReceiver()
        {
        }

        protected override void Parse()
        {
            var previousBuffer = new byte[0];
            var memoryStream = new MemoryStream(rxBuffer);
            var streamReader = new StreamReader(memoryStream);

            // Handle partial sentences.
            if (rxBuffer[rxBuffer.Length - 1] != 10)
            {
                // The tail is collected backwards into this scratch array, so a partial sentence
                // longer than 255 bytes keeps only its last 255 bytes.
                var buffer = new byte[255];
                var lengthPartialSentence = 0;
                var index = rxBuffer.Length - 1;

                // whole buffer contains one message
                if (index == 0)
                {
                    // A single unterminated byte is kept whole, and nothing is parsed on this
                    // call.
                    previousBuffer = rxBuffer;
                }
                else
                {
                    // get last partial message
                    while ((index > 0) && (lengthPartialSentence < 255) && (rxBuffer[index] != 10) &&
                           (rxBuffer[index - 1] != 13))
                    {
                        // Walks back from the end and stops at a line feed, at a byte preceded by
                        // a carriage return, at index 0 or after 255 bytes; a buffer ending in
                        // "\r\n$GPG" collects G, P, G, $ here.
                        buffer[lengthPartialSentence++] = rxBuffer[index--];
                    }

                    // if last char is missing now, add it
                    if ((index == 0) && (lengthPartialSentence < 255))
                    {
                        buffer[lengthPartialSentence++] = rxBuffer[index];
                    }

                    // reorder last partial message, so it is complete from the beginning on
                    var i = 0;
                    previousBuffer = new byte[lengthPartialSentence];
                    for (index = lengthPartialSentence - 1; index >= 0; index--)
                    {
                        // Reverses the collected bytes, so the example tail becomes "$GPG" in its
                        // original order.
                        previousBuffer[i++] = buffer[index];
                    }
                }
            }

            // Parse valid sentences only, rest is discarded.
            memoryStream.SetLength(rxBuffer.Length - previousBuffer.Length);
            // ReadLine splits on CR, LF or CRLF, and the loop stops at the end of the shortened
            // stream or at the first empty line, so any lines after an empty one are not parsed.
            var data = streamReader.ReadLine();
            while (!string.IsNullOrEmpty(data))
            {
                nmea.Parse(data);
                data = streamReader.ReadLine();
            }

            // Save possible incomplete sentence back on buffer.
            rxBuffer = previousBuffer;
        }

        public override void ResetMsgCounters()
        {
            nmea.ResetCounters();
        }

        protected override void Invalidate()
        {
            // Only the GGA, GSV and ZDA records are replaced with fresh instances; the other
            // decoder records keep their last values.
            nmea.sGPGGA = new GPGGA();
            nmea.sGPGSV = new GPGSV();
            nmea.sGPZDA = new GPZDA();

            base.Invalidate();
        }


        public override PVT Main
        {
            get
            {
                var pvt = new PVT();

                // Time of week (gps and sbas)
                var utcDiff = nmea.sGPGGA.SatelliteTime - new DateTime(1980, 1, 6);
                // Whole GPS weeks since the 1980-01-06 epoch (604800 s per week), then
                // milliseconds into the week rounded to 10 ms; 700000 s gives week 1 and TOW
                // 95200000.
                pvt.WNc = (short) (utcDiff.TotalSeconds/604800);
                pvt.TOW = (int) (1000*Math.Round(utcDiff.TotalSeconds - pvt.WNc*604800, 2));

                // Geodetic Position
                pvt.geoPos.lat = nmea.sGPGGA.Latitude;
                pvt.geoPos.lon = nmea.sGPGGA.Longitude;
                pvt.geoPos.alt = nmea.sGPGGA.Altitude;

                pvt.NrSV = nmea.sGPGGA.NrSV;
                // Velocity, Cartesian position, correction age and error are not derived from NMEA
                // here and are reported as zero.
                pvt.MeanCorrAge = 0;
                pvt.pError = 0;
                pvt.geoVel.Ve = 0;
                pvt.geoVel.Vn = 0;
                pvt.geoVel.Vu = 0;
                pvt.carPos.x = 0.0;
                pvt.carPos.y = 0.0;
                pvt.carPos.z = 0.0;

                pvt.Mode = nmea.sGPGGA.Mode;

                // Save for base.
                pvtTOW = pvt.TOW;

                return pvt;
            }
        }

        public override SatUsage Sats_Main
        {
            get
            {
                var satsUsed = new SatUsage
                {
                    gpsAvail = nmea.sGPGSV.NrGpsSats,
                    gloAvail = nmea.sGLGSV.NrGloSats,
                    sbasAvail = nmea.sGPGSV.NrSbasSats
                };

                // Every available satellite is counted as used.
                satsUsed.gpsUsed = satsUsed.gpsAvail;
                satsUsed.gloUsed = satsUsed.gloAvail;
                satsUsed.sbasUsed = satsUsed.sbasAvail;

                return satsUsed;
            }
        }

        public override float Heading_Main
        {
            // Converts the track over ground from degrees to radians.
            get { return (float) (nmea.sGPVTG.TrueTrack*Math.PI/180.0); }
        }

        public override float Heading_Aux1
        {
            get { return 0; }
        }

        public override float Speed
        {
            // Converts km/h to m/s, so 36 km/h gives 10.
            get { return nmea.sGPVTG.SpeedKpH/3.6f; }
        }

        public override BaseInfo Base
        {
            get
            {
                // TOW comes from the last Main read, so reading Base before Main gives zero or a
                // stale value.
                var baseInfo = new BaseInfo {TOW = pvtTOW, BaseID = (short) nmea.sGPGGA.BaseId, DiffCorrAge = nmea.sGPGGA.DiffAge};
                return baseInfo;
            }
        }

        public override byte CPULoad
        {
            get { return 0; }
        }

        public override DateTime UTC
        {
            // Uses ZDA time once it holds a set date, meaning a year above the DateTime default of
            // 1; otherwise it falls back to GGA time.
            get { return nmea.sGPZDA.SatelliteTime.Year > 1 ? nmea.sGPZDA.SatelliteTime : nmea.sGPGGA.SatelliteTime; }
        }

        public override float GeoidUndulation
        {
            get { return (float) nmea.sGPGGA.Undulation; }
        }

        public override float[] DOP
        {
            get { return new[] {nmea.sGPGSA.PDOP, nmea.sGPGSA.HDOP, nmea.sGPGSA.VDOP}; }
        }
    }
}
