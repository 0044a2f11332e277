/*
 * Simulates a receiver that is driven by NMEA input. It reuses the base parsing and readings and
 * adds a position-fix rule chosen by the operation mode. It also derives a second antenna position
 * from the main one and sends $GPSBG steering and reference sentences with their checksums. Most
 * configuration calls are accepted and ignored. FixMode starts as Aux1, and ChangeOperationMode
 * changes it, which alters how Main sets PositionFix.
 */
using System;
using System.Text;
using Mivatix.Common;
using Mivatix.Crs;
using Mivatix.Dbg;

namespace Mivatix.Gps
{
    public class NmeaSimulator : NmeaReceiver
    {
        /// <summary>
        /// Uses a fixed culture so that decimal numbers are written with a point whatever the
        /// machine's locale.
        /// </summary>
        static readonly System.Globalization.CultureInfo NmeaCultureInfo = new System.Globalization.CultureInfo("en-US");

        public NmeaSimulator()
        {
            FixMode = PositionFixMode.Aux1;
        }

        public override void Reset(ResetType Type)
        {
            Invalidate();
        }

        public bool ManualOverride
        {
            get
            {
                // Reads and clears the flag, so a set flag is reported as true once and then as
                // false until the decoder sets it again.
                var tmp = nmea.sGPSIM.ManualOverride;
                nmea.sGPSIM.ManualOverride = false;
                return tmp;
            }
        }

        public override PVT Main
        {
            get
            {
                var pvt = base.Main;

                // In Fix mode, DGPS or RTK fixed counts as a position fix; in every other mode
                // only RTK fixed does.
                if (FixMode == PositionFixMode.Fix)
                {
                    pvt.PositionFix = (pvt.Mode == SolutionType.DGPS || pvt.Mode == SolutionType.RTK_Fixed);
                }
                else
                {
                    pvt.PositionFix = (pvt.Mode == SolutionType.RTK_Fixed);
                }

                return pvt;
            }
        }

        public override PVT Aux1
        {
            get
            {
                // Main is read again for each coordinate below, and each read also refreshes the
                // time of week stored for Base.
                var tmp = Main;

                var mainAntenna = new Geodetic();
                mainAntenna.FromRadians(Main.geoPos.lat, Main.geoPos.lon, Main.geoPos.alt);
                // Places the second antenna at a distance of 3.0, as passed to
                // CrsDefs.Destination, from the main antenna along TwinHeading, which is the
                // reverse of the track.
                var twinAntenna = CrsDefs.Destination(mainAntenna, TwinHeading, 3.0f);
                var pos = twinAntenna.ToRadians();

                tmp.geoPos.lat = pos[0];
                tmp.geoPos.lon = pos[1];
                tmp.geoPos.alt = pos[2];

                return tmp;
            }
        }

        public override SatUsage Sats_Aux
        {
            get { return new SatUsage(); }
        }

        public override int RxState
        {
            get { return 0; }
        }

        public override int RxError
        {
            get { return 0; }
        }

        public override int CrcErrors
        {
            get { return nmea.cntCRCErrors; }
        }

        public override int Interval { get; set; }

        public override int ElevationMask
        {
            set { }
        }

        public override LBandInfo LBAS
        {
            get { return new LBandInfo(); }
        }

        private float TwinHeading
        {
            // Adds 180 to the track in degrees with no wrap-around, so a track of 270 gives 450.
            get { return nmea.sGPVTG.TrueTrack + 180.0f; }
        }

        /// <summary>
        /// The simulator ignores receiver configuration, so these setup calls have no effect.
        /// </summary>
        public override void SetupAsRover(DiffCorrType DiCoType, ChannelConfiguration ChannelConfig, string DiCoPort, int MaxAge, bool HighFixReliability, bool SBAS, bool GLONASS, bool GALILEO, bool PPP, bool VRS)
        {}

        public override void SetupNtripConnection(string DiCoPort, DiffCorrType DiCoType, string GgaPort, int GgaInterval)
        {}

        public override void SetupDiffCorr(string DiCoPort, DiffCorrType DiffCorrType)
        {}

        public override void SetupMaxDiffAge(int MaxAge)
        {}

        public override void SetupNMEAoutput(int Baudrate, float Interval, int Messages)
        {}

        public override void SaveCurrentConfiguration()
        {}

        public override void ChangeOperationMode(PositionFixMode Mode)
        {
            FixMode = Mode;
        }

        public override void EnableMessages()
        {
        }

        public override void DisableMessages()
        {
        }

        public void SendSteeringMsg(float value, bool engaged)
        {
            // F1 rounds to one decimal, so 12.34 becomes "12.3".
            var wheel = value.ToString("F1", NmeaCultureInfo);
            var mode = engaged ? "A" : "M";
            // Builds the sentence up to the asterisk, such as "$GPSBG,1,12.3,A*", and then appends
            // the checksum and CRLF.
            var command = $"$GPSBG,1,{wheel},{mode}*";
            command += BuildChecksum(command) + "\r\n";

            Write(encoding.GetBytes(command));
        }

        public void SendReferenceCoordMsg(double[] reference)
        {
            // Expects at least three values; the first two are written with 8 decimals and the
            // third with 3.
            var x = reference[0].ToString("F8", NmeaCultureInfo);
            var y = reference[1].ToString("F8", NmeaCultureInfo);
            var z = reference[2].ToString("F3", NmeaCultureInfo);
            var command = $"$GPSBG,3,{x},{y},{z}*";
            command += BuildChecksum(command) + "\r\n";

            Write(encoding.GetBytes(command));
        }

        /// <summary>
        /// Returns the XOR of the characters between '$' and '*' as two uppercase hex digits;
        /// "$AB*" gives 0x41 ^ 0x42 = 0x03, which is written as "03".
        /// </summary>
        private static string BuildChecksum(string sentence)
        {
            // Initalize to zero
            var checksum = 0;

            // For each char in sentence take string length into account too.
            var chars = sentence.ToCharArray();
            for (var i = 0; i < chars.Length; i++)
            {
                if (chars[i] == '$')
                {
                    // Ignore the dollar sign.
                }
                else if (chars[i] == '*')
                {
                    // Stop before trailing asterisk and anything following it.
                    break;
                }
                else
                {
                    // XOR the checksum with this character's value.
                    checksum ^= chars[i];
                }
            }
            // Return the hexadecimal checksum.

            return checksum.ToString("X2");
        }
    }
}
