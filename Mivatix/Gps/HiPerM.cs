/*
 * Receiver variant that inherits NMEA parsing and controls the device with text commands queued in
 * the base class. EnableMessages requests GGA and VTG at 10 Hz and GSA and GSV every 5 s on serial
 * port a, and DisableMessages stops them. Whether the main solution counts as a fix depends on the
 * recorded fix mode; message counts and CRC errors come from the NMEA parser, and most setup
 * methods are empty.
 */
using System.IO.Ports;
using Mivatix.Common;

namespace Mivatix.Gps
{
    public class HiPerM : NmeaReceiver
    {
        public HiPerM() : base()
        {
            // Starts in RTK mode, so Main reports a fix only for an RTK fixed solution until
            // ChangeOperationMode changes the mode.
            FixMode = PositionFixMode.RTK;
        }

        public override void Reset(ResetType Type)
        {
            // Only ResetType.Invalidate has an effect, clearing the data through Invalidate; the
            // other types are accepted and ignored.
            switch (Type)
            {
                case ResetType.Hard:
                    break;
                case ResetType.Soft:
                    break;
                case ResetType.StoredPosition:
                    break;
                case ResetType.Configuration:
                    break;
                case ResetType.Ephemeris:
                    break;
                case ResetType.RTK:
                    break;
                case ResetType.Attitude:
                    break;
                case ResetType.Invalidate:
                    Invalidate();
                    break;
            }
        }

        public override void SetupAsRover(DiffCorrType DiCoType, ChannelConfiguration ChannelConfig, string DiCoPort, int MaxAge, bool HighFixReliability, bool SBAS, bool GLONASS, bool GALILEO, bool PPP, bool VRS)
        {
        }

        public override void SetupNtripConnection(string DiCoPort, DiffCorrType DiCoType, string GgaPort, int GgaInterval)
        {
        }

        public override void SetupDiffCorr(string DiCoPort, DiffCorrType DiffCorrType)
        {
        }

        public override void SetupMaxDiffAge(int MaxAge)
        {
        }

        public override void SetupNMEAoutput(int Baudrate, float Interval, int Messages)
        {
        }

        public override void SaveCurrentConfiguration()
        {
        }

        public override void ChangeOperationMode(PositionFixMode Mode)
        {
            // Only records the mode; no command is sent, but Main uses it to decide what counts as
            // a fix.
            FixMode = Mode;
        }

        /// <summary>
        /// The three commands are sent by the base timer one per 250 ms tick, so the full setup
        /// takes about 750 ms after queuing.
        /// </summary>
        public override void EnableMessages()
        {
            commandStack.Add("set,/par/nmea/gp,on");                                    // enable NMEA

            commandStack.Add("em,/dev/ser/a,/msg/nmea/{GGA,VTG}:0.1");                  // 10 Hz
            commandStack.Add("em,/dev/ser/a,/msg/nmea/{GSA,GSV}:5.0");                  // 5 s
        }

        public override void DisableMessages()
        {
            // Queued commands; during Disconnect they are written at once by the command flush
            // before the port closes.
            commandStack.Add("dm,/dev/ser/a,/msg/nmea/{GGA,VTG}");
            commandStack.Add("dm,/dev/ser/a,/msg/nmea/{GSA,GSV}");
        }

        #region Properties

        public override PVT Main
        {
            get
            {
                PVT pvt = base.Main;
                
                // In Base mode an RTK_Float solution counts as a fix and RTK_Fixed does not; in
                // every other mode only RTK_Fixed counts. For example, RTK_Fixed in RTK mode gives
                // true, and in Base mode false.
                if (FixMode == PositionFixMode.Base)
                    pvt.PositionFix = pvt.Mode == SolutionType.RTK_Float;
                else
                    pvt.PositionFix = pvt.Mode == SolutionType.RTK_Fixed;

                return pvt;
            }
        }

        public override int ElevationMask
        {
            set
            {
                // Any value is accepted and ignored.
                if (value > 0)
                {
                    // ignore this...
                }
            }
        }

        public override int RxState
        {
            get { return 0; } // not supported 
        }

        public override int RxError
        {
            get { return 0; } // not supported 
        }

        public override int CrcErrors
        {
            get { return nmea.cntCRCErrors; }
        }

        public override int Interval { get; set; }

        public int GGACount
        {
            get { return nmea.cntGPGGA; }
        }

        public int GSVCount
        {
            get { return nmea.cntGPGSV; }
        }

        public int VTGCount
        {
            get { return nmea.cntGPVTG; }
        }

        public int GSACount
        {
            get { return nmea.cntGPGSA; }
        }

        /// <summary>
        /// A new default solution on each read, so Aux1 data never changes.
        /// </summary>
        public override PVT Aux1 { get { return new PVT(); } }

        public override SatUsage Sats_Aux { get { return new SatUsage(); } }

        public override LBandInfo LBAS
        {
            get { return new LBandInfo(); }
        }

        #endregion
    }
}
