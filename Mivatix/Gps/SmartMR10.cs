using System;
using System.Globalization;
using Mivatix.Common;
using Mivatix.Dbg;

namespace Mivatix.Gps
{
    /// <summary>
    /// Class repreenting the SmartMR10 receiver from Hemisphere (Spectra Preceision)
    /// </summary>
    public class SmartMR10 : NmeaReceiver
    {
        /// <summary>
        /// Class constructor
        /// </summary>
        public SmartMR10()
        {
            // Starts in L-band mode to match the L-band channel that SetupAsRover assigns.
            FixMode = PositionFixMode.OMNISTAR;
        }

        /// <summary>
        /// Resets the GPS receiver
        /// </summary>
        /// <param name="Type"></param>
        public override void Reset(ResetType Type)
        {
            switch (Type)
            {
                case ResetType.Hard:
                    commandStack.Add("reset 0");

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
                // No RTK reset exists for this receiver, so nothing is queued.
                case ResetType.RTK:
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
            // The parameters are ignored. Besides the shared rover commands, an L-band channel is
            // assigned, and saveconfig is queued last so the assignment is kept.
            commandStack.Add("unlogall");
            commandStack.Add("sbascontrol enable");            
            commandStack.Add("pdpfilter enable");
            commandStack.Add("pdpmode normal auto");
            commandStack.Add("assignlband omnistar 1537440 1200");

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
        /// <param name="Baudrate"></param>
        /// <param name="Interval"></param>
        /// <param name="Messages"></param>
        public override void SetupNMEAoutput(int Baudrate, float Interval, int Messages)
        {
            commandStack.Add(string.Format("com com2 {0} n 8 1 n off on", Baudrate));

            if (Messages == 0)
            {
                commandStack.Add("unlogall com2");                      
                return;
            }

            {
                // The interval is formatted with the invariant culture, so the command always
                // uses a period as decimal separator.
                if ((Messages & 1) == 1) commandStack.Add(string.Format(CultureInfo.InvariantCulture, "log com2 gpalm ontime {0:F1}", Interval));
                if ((Messages & 2) == 2) commandStack.Add(string.Format(CultureInfo.InvariantCulture, "log com2 gpgga ontime {0:F1}", Interval));
                if ((Messages & 4) == 4) commandStack.Add(string.Format(CultureInfo.InvariantCulture, "log com2 gpgll ontime {0:F1}", Interval));
                if ((Messages & 16) == 16) commandStack.Add(string.Format(CultureInfo.InvariantCulture, "log com2 gpgrs ontime {0:F1}", Interval));
                if ((Messages & 32) == 32) commandStack.Add(string.Format(CultureInfo.InvariantCulture, "log com2 gpgsa ontime {0:F1}", Interval));
                if ((Messages & 64) == 64) commandStack.Add(string.Format(CultureInfo.InvariantCulture, "log com2 gpgsv ontime {0:F1}", Interval));
                if ((Messages & 128) == 128) commandStack.Add(string.Format(CultureInfo.InvariantCulture, "log com2 gprmc ontime {0:F1}", Interval));
                if ((Messages & 256) == 256) commandStack.Add(string.Format(CultureInfo.InvariantCulture, "log com2 gpvtg ontime {0:F1}", Interval));
                if ((Messages & 512) == 512) commandStack.Add(string.Format(CultureInfo.InvariantCulture, "log com2 gpzda ontime {0:F1}", Interval));
                if ((Messages & 2048) == 2048) commandStack.Add(string.Format(CultureInfo.InvariantCulture, "log com2 gpgst ontime {0:F1}", Interval));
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
        /// Change the operating mode of the receiver: RTK / MRTK / LBAS
        /// </summary>
        /// <param name="Mode"></param>
        public override void ChangeOperationMode(PositionFixMode Mode)
        {
            // Only SBAS (GPS only) and OMNISTAR (L-band) change anything. Any other mode is ignored
            // and FixMode is kept.
            if (Mode == PositionFixMode.SBAS)
            {
                commandStack.Add("assignlband idle");
                FixMode = PositionFixMode.SBAS;
            }

            if (Mode == PositionFixMode.OMNISTAR)
            {
                commandStack.Add("assignlband omnistarauto");
                FixMode = PositionFixMode.OMNISTAR;
            }
        }

        /// <summary>
        /// Enables messages from the gps receiver
        /// </summary>
        public override void EnableMessages()
        {
            // The position log runs at 0.1 s no matter what Interval holds.
            commandStack.Add("log gpggalong ontime 0.1");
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

                // The meaning of a fix depends on the mode. In GPS-only mode only an SBAS solution
                // counts; in L-band mode only a differential or Omnistar solution counts, and a
                // plain single-point solution never does.
                if (FixMode == PositionFixMode.SBAS)
                {
                    tmp.PositionFix = (tmp.Mode == SolutionType.SBAS);
                }
                else
                {
                    tmp.PositionFix = ((tmp.Mode == SolutionType.DGPS) || (tmp.Mode == SolutionType.Omnistar));
                }

                return tmp;
            }
        }

        /// <summary>
        /// Not available on SmartMR10
        /// </summary>
        public override PVT Aux1
        {
            get
            {
                throw new NotSupportedException("Not available on SmartMR10");
            }
        }

        /// <summary>
        /// Not available on SmartMR10
        /// </summary>
        public override SatUsage Sats_Aux
        {
            get
            {
                throw new NotSupportedException("Not available on SmartMR10");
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
        /// Not available on SmartMR10
        /// </summary>
        public override LBandInfo LBAS
        {
            get
            {
                return default(LBandInfo);
            }
        }

        /// <summary>
        /// NOT APPLICABLE
        /// </summary>
        public override int RxState
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// NOT APPLICABLE
        /// </summary>
        public override int RxError
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Number of parsing errors
        /// </summary>
        public override int CrcErrors
        {
            get
            {
                return nmea.cntCRCErrors;
            }
        }

        /// <summary>
        /// Rate at which position, velocity and time are sent by the receiver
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
