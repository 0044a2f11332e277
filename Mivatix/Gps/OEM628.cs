/*
 * Adapts the NmeaReceiver base to one receiver model. Each configuration request is turned into
 * text command strings appended to commandStack. Main is judged a fix or not from its solution
 * type. FixMode starts as RTK and, in this class, changes only through ChangeOperationMode; it
 * selects both the RTK reset command in Reset and the solution types Main accepts. Correction
 * input is tied to COM2 and NMEA output to COM3 through the constants below, and the message and
 * CRC counters are read straight from the nmea parser.
 */
using System;
using System.IO.Ports;
using System.Globalization;

using Mivatix.Common;
using Mivatix.Gps;

namespace Mivatix.Gps
{
    public class OEM628 : NmeaReceiver
    {
        #region constructor

        public OEM628()
        {
            FixMode = PositionFixMode.RTK;
        }

        #endregion

        #region private members

        /// <summary>
        /// Port that takes correction data in SetupAsRover and ChangeOperationMode; SetupDiffCorr
        /// takes its port as a parameter instead.
        /// </summary>
        const string dicoInputPort = "COM2";
        /// <summary>
        /// Port used for NMEA output in SetupNMEAoutput.
        /// </summary>
        const string nmeaOutputPort = "COM3";

        #endregion

        #region public members

        /// <summary>
        /// Each reset kind queues at most one command; Hard and Attitude queue nothing, and
        /// Invalidate calls the base Invalidate instead.
        /// </summary>
        public override void Reset(ResetType Type)
        {
            switch (Type)
            {
                case ResetType.Hard:
                    break;
                case ResetType.Soft:
                    commandStack.Add("freset standard");
                    break;
                case ResetType.StoredPosition:
                    commandStack.Add("freset last_position");
                    break;
                case ResetType.Configuration:
                    commandStack.Add("freset command");
                    break;
                case ResetType.Ephemeris:
                    commandStack.Add("freset gpsephem");
                    break;
                // The command follows FixMode: in SBAS mode the pdp filter is reset, in RTK or
                // TERRASTAR mode the RTK engine.
                case ResetType.RTK:
                    // current position parameters and filter states
                    commandStack.Add(this.FixMode == PositionFixMode.SBAS ? "pdpfilter reset" : "rtkcommand reset");
                    break;
                case ResetType.Attitude:
                    // not supported
                    break;
                case ResetType.Invalidate:
                    Invalidate();
                    break;
            }
        }

        public override int Interval { get; set; }

        public override PVT Main
        {
            get
            {
                // Only PositionFix is overwritten; in RTK mode any Mode other than RTK_Fixed gives
                // false, and in SBAS mode both DGPS and SBAS count.
                PVT pos = base.Main;   // main contains the GPGGA/GPRMC data

                switch (FixMode)
                {
                    case PositionFixMode.SBAS:
                        pos.PositionFix = (pos.Mode == SolutionType.DGPS || pos.Mode == SolutionType.SBAS);
                        break;
                    case PositionFixMode.TERRASTAR:
                        pos.PositionFix = (pos.Mode == SolutionType.SBAS || pos.Mode == SolutionType.PPP);
                        break;
                    default:
                        pos.PositionFix = (pos.Mode == SolutionType.RTK_Fixed);
                        break;
                }

                return pos;
            }
        }

        /// <summary>
        /// Returns a new default PVT on every read.
        /// </summary>
        public override PVT Aux1 { get { return new PVT(); } }

        /// <summary>
        /// this var is not used by OEM628
        /// </summary>
        public override SatUsage Sats_Aux { get { throw new NotImplementedException(); } }

        /// <summary>
        /// this var is not used by OEM628
        /// </summary>
        public override int RxState { get { return 0; } }

        /// <summary>
        /// this var is not used by OEM628
        /// </summary>
        public override int RxError { get { return 0; } }

        /// <summary>
        /// Read straight from the parser's CRC error counter.
        /// </summary>
        public override int CrcErrors { get { return nmea.cntCRCErrors; } }

        public override int ElevationMask
        {
            set
            {
                // Zero, negative, or any value while disconnected is dropped without queuing
                // anything; no getter is defined here.
                if (value > 0 && IsConnected)
                {
                    commandStack.Add(string.Format("ecutoff {0}", value));
                }
            }
        }

        public override LBandInfo LBAS { get { return new LBandInfo(); } }

        public override void SetupAsRover(DiffCorrType DiCoType, ChannelConfiguration ChannelConfig, string DiCoPort, int MaxAge, bool HighFixReliability, bool SBAS, bool GLONASS, bool GALILEO, bool PPP, bool VRS)
        {
            // Clears every log first, then queues source, port, pdp filter and PPP settings,
            // ending with saveconfig through SaveCurrentConfiguration, so the save comes after all
            // of them.
            commandStack.Add("unlogall true");  // all received port are disabled
            commandStack.Add("sbascontrol enable auto 0");
            commandStack.Add("psrdiffsource auto any"); // sbas or rtcm channel depending on DICO-INPUT
            commandStack.Add("rtksource auto any");
            // Sets the correction port to 19200 baud.
            commandStack.Add(string.Format("serialconfig {0} 19200", dicoInputPort));
            commandStack.Add("pdpfilter enable");
            commandStack.Add("pdpmode relative auto");
            commandStack.Add("pdpvelocityout psr");
            commandStack.Add("pppdynamics auto");
            commandStack.Add("pppconvergedcriteria horizontal_stddev 0.20");
            commandStack.Add("ppptimeout 300");
            commandStack.Add("pppseed auto");
            commandStack.Add("ggaquality 3 ppp 10 ppp_converging 2 waas 9");
            SaveCurrentConfiguration();
        }

        public override void SetupNtripConnection(string DiCoPort, DiffCorrType DiCoType, string GgaPort, int GgaInterval)
        {
            throw new NotImplementedException();
        }

        public override void SetupDiffCorr(string DiCoPort, DiffCorrType DiffCorrType)
        {
            // Each correction format maps to its interfacemode keyword on DiCoPort, and any other
            // type sets that input to none.
            switch (DiffCorrType)
            {
                case DiffCorrType.RTCMv2:
                    commandStack.Add(string.Format("interfacemode {0} rtcm none off", DiCoPort));
                    break;
                case DiffCorrType.RTCMv3:
                    commandStack.Add(string.Format("interfacemode {0} rtcmv3 none off", DiCoPort));
                    break;
                case DiffCorrType.CMR:
                    commandStack.Add(string.Format("interfacemode {0} cmr none off", DiCoPort));
                    break;
                default:
                    commandStack.Add(string.Format("interfacemode {0} none none off", DiCoPort));
                    break;
            }

            // The RTK source is set to auto in every case.
            commandStack.Add("rtksource auto any");
        }

        public override void SetupMaxDiffAge(int MaxAge)
        {
            // MaxAge is passed through unchanged as the RTK timeout.
            commandStack.Add(string.Format("rtktimeout {0}", MaxAge));
        }

        public override void SetupNMEAoutput(int baudrate, float interval, int messages)
        {
            // Reconfigures the output port with the given baud rate, then stops all logs on it
            // before the selected ones are added.
            commandStack.Add(string.Format("serialconfig {0} {1} n 8 1 n off", nmeaOutputPort, baudrate));
            commandStack.Add("unlogall COM3");

            // Each enabled bit queues one log command; InvariantCulture keeps a dot as the decimal
            // point, so interval 0.2 gives "log COM3 gpalm ontime 0.2". Note that {1} is the port
            // and {0} is the interval.
            if ((messages & (int)NmeaMessageType.ALM) == (int)NmeaMessageType.ALM) commandStack.Add(string.Format(CultureInfo.InvariantCulture, "log {1} gpalm ontime {0:F1}", interval, nmeaOutputPort));
            // GGA is requested as gpggalong.
            if ((messages & (int)NmeaMessageType.GGA) == (int)NmeaMessageType.GGA) commandStack.Add(string.Format(CultureInfo.InvariantCulture, "log {1} gpggalong ontime {0:F1}", interval, nmeaOutputPort));
            if ((messages & (int)NmeaMessageType.GLL) == (int)NmeaMessageType.GLL) commandStack.Add(string.Format(CultureInfo.InvariantCulture, "log {1} gpgll ontime {0:F1}", interval, nmeaOutputPort));
            // GRS and GSV are logged every 2 s whatever the interval.
            if ((messages & (int)NmeaMessageType.GRS) == (int)NmeaMessageType.GRS) commandStack.Add(string.Format(CultureInfo.InvariantCulture, "log {0} gpgrs ontime 2", nmeaOutputPort));
            if ((messages & (int)NmeaMessageType.GSA) == (int)NmeaMessageType.GSA) commandStack.Add(string.Format(CultureInfo.InvariantCulture, "log {1} gpgsa ontime {0:F1}", interval, nmeaOutputPort));
            if ((messages & (int)NmeaMessageType.GSV) == (int)NmeaMessageType.GSV) commandStack.Add(string.Format(CultureInfo.InvariantCulture, "log {0} gpgsv ontime 2", nmeaOutputPort));
            if ((messages & (int)NmeaMessageType.RMC) == (int)NmeaMessageType.RMC) commandStack.Add(string.Format(CultureInfo.InvariantCulture, "log {1} gprmc ontime {0:F1}", interval, nmeaOutputPort));
            if ((messages & (int)NmeaMessageType.VTG) == (int)NmeaMessageType.VTG) commandStack.Add(string.Format(CultureInfo.InvariantCulture, "log {1} gpvtg ontime {0:F1}", interval, nmeaOutputPort));
            if ((messages & (int)NmeaMessageType.ZDA) == (int)NmeaMessageType.ZDA) commandStack.Add(string.Format(CultureInfo.InvariantCulture, "log {1} gpzda ontime {0:F1}", interval, nmeaOutputPort));
            if ((messages & (int)NmeaMessageType.GST) == (int)NmeaMessageType.GST) commandStack.Add(string.Format(CultureInfo.InvariantCulture, "log {1} gpgst ontime {0:F1}", interval, nmeaOutputPort));
        }

        public override void SaveCurrentConfiguration()
        {
            // Only queues the save; it is called last in SetupAsRover.
            commandStack.Add("saveconfig");
        }

        /// <summary>
        /// The formal definitions are:
        /// SinglePointPosition – this includes autonomous and SBAS
        /// PseudorangeDifferential/PsrDifferential - this includes WAAS and PsrDiff
        /// RTK - this is either floating or fixed
        /// NarrowFloat - RTK float solution with narrow lane/wide lane solution for PPP ambiguities
        /// NarrowInt - RTK fixed solution with narrow lane/wide lane solution for PPP ambiguities
        /// </summary>
        public override void ChangeOperationMode(PositionFixMode Mode)
        {
            // Modes other than SBAS, RTK and TERRASTAR queue nothing and leave FixMode unchanged;
            // otherwise FixMode is set right after queuing, so Main and Reset switch behaviour at
            // once.
            switch (Mode)
            {
                case PositionFixMode.SBAS:
                    // se desactiva la entrada RTK y se activa la entrada sbas
                    commandStack.Add("rtksource none");
                    // Pseudorange corrections come only from SBAS, and ppptimeout drops to 5 from
                    // the 300 used by rover setup and TERRASTAR mode.
                    commandStack.Add("psrdiffsource sbas");
                    commandStack.Add("ppptimeout 5");
                    FixMode = PositionFixMode.SBAS;
                    break;
                case PositionFixMode.RTK:
                    // se activa la entrada RTK
                    commandStack.Add("rtksource auto any");
                    commandStack.Add("psrdiffsource auto any");
                    // Returning to RTK also forces COM2 to RTCM v3 input, replacing any format set
                    // earlier through SetupDiffCorr.
                    commandStack.Add(string.Format("interfacemode {0} rtcmv3 none off", dicoInputPort));
                    FixMode = PositionFixMode.RTK;
                    break;
                case PositionFixMode.TERRASTAR:
                    commandStack.Add("ppptimeout 300");
                    commandStack.Add("assignlbandbeam auto");
                    // COM2 takes no correction input in this mode.
                    commandStack.Add(string.Format("interfacemode {0} none novatel off", dicoInputPort));
                    FixMode = PositionFixMode.TERRASTAR;
                    break;
            }
        }

        public override void EnableMessages()
        {
            // GGA and ZDA go out every 0.1 s and GSA and GSV every 5 s; these log commands name no
            // port, unlike those in SetupNMEAoutput.
            commandStack.Add("log gpggalong ontime 0.1");
            commandStack.Add("log gpzda ontime 0.1");
            commandStack.Add("log gpgsa ontime 5");
            commandStack.Add("log gpgsv ontime 5");
            commandStack.Add("nmeatalker auto");
        }

        public override void DisableMessages()
        {
            // The same command that SetupAsRover queues first.
            commandStack.Add("unlogall true");
        }

        /// <summary>
        /// Sentence counts tallied by the nmea parser, read straight through.
        /// </summary>
        public int GGACount { get { return nmea.cntGPGGA; } }

        public int GSVCount { get { return nmea.cntGPGSV; } }

        public int VTGCount { get { return nmea.cntGPVTG; } }

        public int GSACount { get { return nmea.cntGPGSA; } }

        public int ZDACount { get { return nmea.cntGPZDA; } }

        #endregion

    }
}
