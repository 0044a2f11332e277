using System;
using System.Globalization;
using Mivatix.Common;
using Mivatix.Dbg;

namespace Mivatix.Gps
{
    /// <summary>
    /// Class representing the SmartAGPro GPS receiver
    /// </summary>
    public class SmartAG : NmeaReceiver
    {
        /// <summary>
        /// Class constructor
        /// </summary>
        public SmartAG()
        {
            // Starts in GPS-only mode, and ChangeOperationMode here does nothing, so the mode
            // stays fixed.
            FixMode = PositionFixMode.SBAS;
        }

        /// <summary>
        /// Resets the GPS receiver
        /// </summary>
        /// <param name="Type"></param>
        public override void Reset(ResetType Type)
        {
            // Each reset type maps to one queued command. Invalidate acts at once and queues
            // nothing.
            switch (Type)
            {
                case ResetType.Hard:
                    commandStack.Add("reset 0");

                    break;
                case ResetType.Soft:
                    commandStack.Add("freset 0");
                    break;
                case ResetType.StoredPosition:
                    commandStack.Add("freset 21");
                    break;
                case ResetType.Configuration:
                    commandStack.Add("freset 1");
                    break;
                case ResetType.Ephemeris:
                    commandStack.Add("freset 3");
                    break;
                case ResetType.RTK:
                    commandStack.Add("pdpfilter reset");
                    break;
                case ResetType.Invalidate:
                    Invalidate();
                    break;
            }
        }

        /// <summary>
        /// Prepares the GPS receiver to be used as a Rover
        /// </summary>
        /// <param name="DiCoType"></param>
        /// <param name="DiCoPort"></param>
        /// <param name="MaxAge"></param>
        /// <param name="HighFixReliability"></param>
        /// <param name="SBAS"></param>
        /// <param name="GLONASS"></param>
        /// <param name="PPP"></param>
        /// <param name="VRS"></param>
        public override void SetupAsRover(DiffCorrType DiCoType, ChannelConfiguration ChannelConfig, string DiCoPort, int MaxAge, bool HighFixReliability, bool SBAS, bool GLONASS, bool GALILEO, bool PPP, bool VRS)
        {
            // Logs are stopped first, and saveconfig is queued last so the new settings are saved.
            // The parameters are ignored, so every call queues the same fixed commands.
            commandStack.Add("unlogall");

            commandStack.Add("sbascontrol enable");

            commandStack.Add("pdpfilter enable");
            commandStack.Add("pdpmode normal auto");

            commandStack.Add("saveconfig");
        }

        /// <summary>
        /// Setups the NTRIP connection between the GPS receiver and an NtripCaster
        /// </summary>
        /// <param name="DiCoPort"></param>
        /// <param name="DiCoType"></param>
        /// <param name="GgaPort"></param>
        /// <param name="GgaInterval"></param>
        public override void SetupNtripConnection(string DiCoPort, DiffCorrType DiCoType, string GgaPort, int GgaInterval)
        {

        }

        /// <summary>
        /// Sets up the GPS receiver input services
        /// </summary>
        /// <param name="DiCoPort"></param>
        /// <param name="DiffCorrType"></param>
        public override void SetupDiffCorr(string DiCoPort, DiffCorrType DiffCorrType)
        {
        }

        /// <summary>
        /// Sets the max age allowed for differential corrections to be applied
        /// </summary>
        /// <param name="MaxAge"></param>
        public override void SetupMaxDiffAge(int MaxAge)
        {
        }

        /// <summary>
        /// Configures NMEA message output
        /// </summary>
        /// <param name="baudrate"></param>
        /// <param name="interval"></param>
        /// <param name="messages"></param>
        public override void SetupNMEAoutput(int baudrate, float interval, int messages)
        {
            // Port 2 is set to the given baud rate with 8 data bits, no parity and 1 stop bit
            // before any log is assigned to it.
            commandStack.Add(string.Format("com com2 {0} n 8 1 n off on", baudrate));

            // A zero mask stops all output on port 2 and assigns no logs.
            if (messages == 0)
            {
                commandStack.Add("unlogall com2");
                return;
            }

            {
                // One bit per sentence. Bit 8 and bits above 2048 are not mapped, and unknown bits
                // are ignored.
                if ((messages & 1) == 1) commandStack.Add(string.Format(CultureInfo.InvariantCulture, "log com2 gpalm ontime {0:F1}", interval));
                if ((messages & 2) == 2) commandStack.Add(string.Format(CultureInfo.InvariantCulture, "log com2 gpgga ontime {0:F1}", interval));
                if ((messages & 4) == 4) commandStack.Add(string.Format(CultureInfo.InvariantCulture, "log com2 gpgll ontime {0:F1}", interval));
                if ((messages & 16) == 16) commandStack.Add(string.Format(CultureInfo.InvariantCulture, "log com2 gpgrs ontime {0:F1}", interval));
                if ((messages & 32) == 32) commandStack.Add(string.Format(CultureInfo.InvariantCulture, "log com2 gpgsa ontime {0:F1}", interval));
                if ((messages & 64) == 64) commandStack.Add(string.Format(CultureInfo.InvariantCulture, "log com2 gpgsv ontime {0:F1}", interval));
                if ((messages & 128) == 128) commandStack.Add(string.Format(CultureInfo.InvariantCulture, "log com2 gprmc ontime {0:F1}", interval));
                if ((messages & 256) == 256) commandStack.Add(string.Format(CultureInfo.InvariantCulture, "log com2 gpvtg ontime {0:F1}", interval));
                if ((messages & 512) == 512) commandStack.Add(string.Format(CultureInfo.InvariantCulture, "log com2 gpzda ontime {0:F1}", interval));
                if ((messages & 2048) == 2048) commandStack.Add(string.Format(CultureInfo.InvariantCulture, "log com2 gpgst ontime {0:F1}", interval));
            }
        }

        /// <summary>
        /// Saves the current configuration to the GPS receiver permanent memory
        /// </summary>
        public override void SaveCurrentConfiguration()
        {
            commandStack.Add("saveconfig");
        }

        /// <summary>
        /// Change the operating mode of the receiver: GPS L1 / L1+L2 / L1+L2+L5
        /// </summary>
        /// <param name="Mode"></param>
        public override void ChangeOperationMode(PositionFixMode Mode)
        {
        }

        /// <summary>
        /// Enables messages from the gps receiver
        /// </summary>
        public override void EnableMessages()
        {
            // A zero interval is replaced by 200 ms before use, and the property keeps that value
            // afterwards.
            if (Interval == 0)
                Interval = 200;
            // The interval is in ms and is sent in seconds with the invariant culture, e.g. 200
            // becomes "0.2", so a comma locale cannot break the command.
            commandStack.Add(string.Format(CultureInfo.InvariantCulture, "log gpggalong ontime {0:F1}", Interval / 1000f));
            commandStack.Add("log gpzda ontime 1");
            commandStack.Add("log gpgsa ontime 5");
            commandStack.Add("log gpgsv ontime 5");
        }

        /// <summary>
        /// Disables messages from the gps receiver
        /// </summary>
        public override void DisableMessages()
        {
            commandStack.Add("unlogall");
        }

        /// <summary>
        /// VE Mainboard position, velocity, time information
        /// </summary>
        public override PVT Main
        {
            get
            {
                PVT tmp = base.Main;
                // Any single-point, SBAS or differential solution counts as a fix here. Other
                // modes, RTK included, do not.
                tmp.PositionFix = ((tmp.Mode == SolutionType.Autonomous) || (tmp.Mode == SolutionType.SBAS) || (tmp.Mode == SolutionType.DGPS));

                return tmp;
            }
        }

        /// <summary>
        /// Not implemented on GPS Only receivers
        /// </summary>
        public override PVT Aux1
        {
            get
            {
                return default(PVT);
            }
        }

        /// <summary>
        /// Not applicabie to the SmartAG GPS
        /// </summary>
        public override BaseInfo Base
        {
            get
            {
                return default(BaseInfo);
            }
        }

        /// <summary>
        /// Not implemented on GPS Only receivers
        /// </summary>
        public override SatUsage Sats_Aux
        {
            get
            {
                throw new NotSupportedException("SmartAG GPS has no Aux receiver");
            }
        }

        /// <summary>
        /// Sets the elevation mask for satellites
        /// </summary>
        public override int ElevationMask
        {
            set
            {
                // Zero and negative masks are ignored. The command is queued only while connected.
                if (value > 0 && IsConnected)
                {
                    commandStack.Add(string.Format("ecutoff {0}", value));
                }
            }

        }

        /// <summary>
        /// Not applicable to the SmartAG GPS
        /// </summary>
        public override LBandInfo LBAS
        {
            get
            {
                return default(LBandInfo);
            }
        }

        /// <summary>
        /// Not applicable
        /// </summary>
        public override int RxState
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Not applicable
        /// </summary>
        public override int RxError
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Number of CRC errors parsing data coming from the GPS receiver
        /// </summary>
        public override int CrcErrors
        {
            get
            {
                return nmea.cntCRCErrors;
            }
        }

        /// <summary>
        /// Rate at which message with position, velocity and time are sent by the receiver
        /// </summary>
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

        public int ZDACount
        {
            get { return nmea.cntGPZDA; }
        }
    }
}
