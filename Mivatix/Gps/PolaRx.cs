/*
 * Configures a GNSS receiver and decodes its binary blocks. The setup methods only append text
 * commands to the inherited commandStack. Parse scans the inherited rxBuffer for SYNC, copies each
 * complete block whose SBFid is known and passes it to the matching private struct, which keeps
 * the latest values. The public properties (Main, Aux1, Base, DOP, UTC and others) turn those
 * structs into shared result types and return empty values while a struct's TOW is still zero.
 * Call order matters: SetupMaxDiffAge before SetupDiffCorr, because the age goes into the
 * correction command, and Main before Aux1, because Main stores the mainMode that Aux1 uses to cap
 * its mode.
 */
using System;
using Mivatix.Common;

#pragma warning disable 1591

namespace Mivatix.Gps
{
    public class PolaRx : Septentrio
    {
        /// <summary>
        /// Every command from SetupNMEAoutput targets this fixed port; callers cannot choose the
        /// NMEA port.
        /// </summary>
        const string NMEA_Port = "COM4";
        /// <summary>
        /// Initial value of maxDiffAge, and the value ChangeOperationMode(RTK) restores when the
        /// age has been set to zero.
        /// </summary>
        const int    DEFAULT_MAX_DIFF_AGE = 20;

        /// <summary>
        /// Each struct holds the most recent decoded block of its kind. Parse overwrites it in
        /// place and Invalidate replaces it with a default, whose TOW of zero the properties treat
        /// as no data.
        /// </summary>
        AuxAntPositions sAuxAntPositions;
        BaseInfo sBaseInfo;
        BaseLine sBaseLine;
        BaseLink sBaseLink;
        BaseStation sBaseStation;
        EndOfAttitude sEndOfAttitude;
        EndOfMeas sEndOfMeas;
        EndOfPVT sEndOfPVT;
        MeasEpoch sMeasEpoch;
        PVTCartesian sPVTcar;
        PVTGeodetic sPVTgeo;
        ReceiverStatus sReceiverStatus;
        ReceiverTime sReceiverTime;
        TrackingStatus sTrackingStatus;
        XDOP sXDOP;

        /// <summary>
        /// Mode from the latest Main read. Aux1 compares against it, so Aux1 uses a stale value
        /// unless Main was read first in the same epoch.
        /// </summary>
        SolutionType mainMode;

        public override int Interval { get; set; }

        /// <summary>
        /// Set by SetupDiffCorr and reused by ChangeOperationMode(RTK) to queue the correction
        /// command again.
        /// </summary>
        string diffCorrPort;
        DiffCorrType diffCorrType;
        /// <summary>
        /// Formatted into the correction command by SetupDiffCorr, so a new age only reaches the
        /// receiver on the next SetupDiffCorr call.
        /// </summary>
        int maxDiffAge = DEFAULT_MAX_DIFF_AGE;

        #region CONSTRUCTOR
        public PolaRx()
        {

            sPVTgeo = new PVTGeodetic();
            sPVTcar = new PVTCartesian();
            sMeasEpoch = new MeasEpoch();
            sTrackingStatus = new TrackingStatus();
            sReceiverStatus = new ReceiverStatus();
            sReceiverTime = new ReceiverTime();
            sBaseStation = new BaseStation();
            sBaseLink = new BaseLink();
            sBaseLine = new BaseLine();
            sAuxAntPositions = new AuxAntPositions();
            sXDOP = new XDOP();
            sEndOfPVT = new EndOfPVT();
            sEndOfMeas = new EndOfMeas();
            sEndOfAttitude = new EndOfAttitude();

            // Starting in RTK fix mode means Main and Aux1 count only RTK_Fixed as a position fix
            // until ChangeOperationMode(SBAS) is called.
            FixMode = PositionFixMode.RTK;

        }
        #endregion

        #region MAIN METHODS
        /// <summary>
        /// Queues one receiver command for each reset kind. Invalidate only clears the locally
        /// cached blocks and queues nothing, and any other ResetType does nothing.
        /// </summary>
        public override void Reset(ResetType Type)
        {
            switch (Type)
            {
                case ResetType.Hard:
                    commandStack.Add("RST 0"); // Hard reset
                    break;
                case ResetType.Soft:
                    commandStack.Add("RST 1"); // Soft reset
                    break;
                case ResetType.StoredPosition:
                    commandStack.Add("RST 4"); // ReSound Clocks and Position from NV Memory
                    break;
                case ResetType.RTK:
                    commandStack.Add("RNF 3"); // Re-initialize RTK position
                    break;
                case ResetType.Attitude:
                    commandStack.Add("RNF 12"); // Re-initialize attitude computation
                    break;
                case ResetType.Ephemeris:
                    commandStack.Add("RST 5"); //reset position, time, ephemeris, and glonass ephemeris;
                    break;
                case ResetType.Invalidate:
                    Invalidate();
                    break;
            }
        }

        /// <summary>
        /// Queues a full rover configuration in a fixed order: outputs off, channel configuration,
        /// positioning mode, mask and rates, satellite selection, fix thresholds, correction input,
        /// port settings and finally the save command. Nothing is sent from this method directly.
        /// </summary>
        public override void SetupAsRover(DiffCorrType DiCoType, ChannelConfiguration ChannelConfig, string DiCoPort, int MaxAge, bool HighFixReliability, bool SBAS, bool GLONASS, bool GALILEO, bool PPP, bool VRS)
        {
            commandStack.Add("SNO curr off"); // turn off all messages
            commandStack.Add("SSO curr off"); // turn off all messages

            string ssc;
            switch (ChannelConfig)
            {
                // Unknown configurations fall through to the dual-frequency case, so
                // IsMultiAntenna is false for them; EnableMessages later reads this flag.
                default:
                case ChannelConfiguration.DualFreq:
                    ssc = "SCC DF auto";
                    IsMultiAntenna = false;
                    break;

                case ChannelConfiguration.HeadingDF:
                    ssc = "SCC HDF auto";
                    IsMultiAntenna = true;
                    break;

                case ChannelConfiguration.AttitudeDF:
                    ssc = "SCC ADF auto";
                    IsMultiAntenna = true;
                    break;

                case ChannelConfiguration.HeadingAllDF:
                    ssc = "SCC HADF auto";
                    IsMultiAntenna = true;
                    break;
            }
            // With SBAS the channel command gets a suffix, e.g. HeadingDF becomes "SCC HDF auto
            // SBAS 3".
            if (SBAS) commandStack.Add(ssc + " SBAS 3"); else commandStack.Add(ssc);

            // The positioning-mode value depends on SBAS here, while the RTK branch of
            // ChangeOperationMode always sends 325.
            if (SBAS) commandStack.Add("SPM 325"); else commandStack.Add("SPM 321"); //DF_Auto_Baseline
            commandStack.Add("SEM 10"); // Elevation Mask 10°
            commandStack.Add("SMI 0.5"); // MeasOutput 0.5s
            commandStack.Add("SPI 1.0"); // PVTOutput 1.0s

            // With SBAS on, both the tracking and the usage commands read "GPS+SBAS ON"; otherwise
            // only GPS is selected.
            string GNSS = "GPS";
            if (SBAS) GNSS += "+SBAS";

            commandStack.Add("SST " + GNSS + " ON"); // Select satellites for tracking
            commandStack.Add("SSU " + GNSS + " ON"); // Select satellites for usage
            // Chooses one of two fixed threshold pairs for the RTK fix command; the values go to
            // the receiver as plain text.
            if (HighFixReliability)
            {
                commandStack.Add("SFR RTK 0.1 4.4");
            }
            else
            {
                commandStack.Add("SFR RTK 0.2 2.2");
            }

            // Must come before SetupDiffCorr, which formats maxDiffAge into its command; swapping
            // the two would send the previous age.
            SetupMaxDiffAge(MaxAge); // Max Timelag in Age of Diffcorr

            SetupDiffCorr(DiCoPort, DiCoType); // set the differential correction

            // Queued after the correction command. DiCoPort is used verbatim as the port name.
            commandStack.Add("SCS " + DiCoPort + " 19200 8 N 1 OFF"); // default port settings with binary messages and no NMEA

            SaveCurrentConfiguration(); //Activate Changes; ignored, if not supported
        }

        /// <summary>
        /// Sets both ports to 19200 baud, enables correction input with a fixed age of 20
        /// regardless of maxDiffAge, and schedules GGA output on GgaPort. diffCorrPort and
        /// diffCorrType are not updated, so ChangeOperationMode keeps using the values from
        /// SetupDiffCorr.
        /// </summary>
        public override void SetupNtripConnection(string DiCoPort, DiffCorrType DiCoType, string GgaPort, int GgaInterval)
        {
            commandStack.Add(string.Format("SCS {0} 19200",        DiCoPort));
            // GgaPort is configured separately only when it names a different port; a null GgaPort
            // throws a NullReferenceException here.
            if (!GgaPort.Equals(DiCoPort)) commandStack.Add(string.Format("SCS {0} 19200", GgaPort));

            // Correction types other than these three add no input command.
            if (DiCoType == DiffCorrType.CMR)     commandStack.Add(string.Format("SCN {0} all 20", DiCoPort));
            if (DiCoType == DiffCorrType.RTCMv2)   commandStack.Add(string.Format("SRN {0} all 20", DiCoPort));
            if (DiCoType == DiffCorrType.RTCM23) commandStack.Add(string.Format("STN {0} all 20", DiCoPort));

            // The interval is multiplied by ten before formatting, e.g. GgaInterval 5 on COM1
            // gives "SOD COM1 1 50"; SetupNMEAoutput scales its interval the same way.
            int intms = GgaInterval * 10;
            commandStack.Add(string.Format("SOD {0} 1 {1}", GgaPort, intms));
            commandStack.Add(string.Format("SNO {0} GGA", GgaPort));
        }

        /// <summary>
        /// Records port and type even for types that produce no command, so a later
        /// ChangeOperationMode(RTK) reuses them. Only RTCMv2, RTCM23 and CMR queue a command, each
        /// with the current maxDiffAge; e.g. COM2 with CMR and the default age gives "SCN COM2 all
        /// 20".
        /// </summary>
        public override void SetupDiffCorr(string DiCoPort, DiffCorrType DiCoType)
        {
            diffCorrPort = DiCoPort;
            diffCorrType = DiCoType;

            switch (DiCoType)
            {
                case DiffCorrType.RTCMv2:
                    commandStack.Add(string.Format("SRN {0} all {1}", DiCoPort, maxDiffAge));
                    break;
                case DiffCorrType.RTCM23:
                    commandStack.Add(string.Format("STN {0} all {1}", DiCoPort, maxDiffAge));
                    break;
                case DiffCorrType.CMR:
                    commandStack.Add(string.Format("SCN {0} all {1}", DiCoPort, maxDiffAge));
                    break;
            }
        }

        /// <summary>
        /// Stores the age without queueing anything. It takes effect on the next SetupDiffCorr, and
        /// ChangeOperationMode(RTK) replaces a zero with the default.
        /// </summary>
        public override void SetupMaxDiffAge(int MaxAge)
        {
            maxDiffAge = MaxAge;
        }

        /// <summary>
        /// Queues interval, message selection, a fixed off setting and baud rate for NMEA_Port, in
        /// that order. Interval is multiplied by ten and printed without decimals, so 0.5 gives
        /// "SOD COM4 1 5"; Messages is printed as a decimal integer.
        /// </summary>
        public override void SetupNMEAoutput(int Baudrate, float Interval, int Messages)
        {
            commandStack.Add(string.Format("SOD {0} 1 {1:F0}", NMEA_Port, 10 * Interval)); //Message Interval PVTGeodetic
            commandStack.Add(string.Format("SNO {0} {1}"     , NMEA_Port, Messages));
            commandStack.Add(string.Format("SCR {0} off"     , NMEA_Port));
            commandStack.Add(string.Format("SCS {0} {1}"     , NMEA_Port, Baudrate));
        }

        /// <summary>
        /// SetupAsRover calls this last, after every other configuration command has been queued.
        /// </summary>
        public override void SaveCurrentConfiguration()
        {
            commandStack.Add("SCF boot current");
        }

        /// <summary>
        /// Handles only SBAS and RTK; any other mode queues nothing and leaves FixMode as it was.
        /// FixMode decides which solution type Main and Aux1 count as a position fix.
        /// </summary>
        public override void ChangeOperationMode(PositionFixMode Mode)
        {
            if (Mode == PositionFixMode.SBAS)
            {
                commandStack.Add("SST GPS+SBAS ON");
                commandStack.Add("SPM 5");
                FixMode = PositionFixMode.SBAS;
            }
            if (Mode == PositionFixMode.RTK)
            {
                commandStack.Add("SPM 325");//default - DF_Auto_17PRN
                // Without an earlier SetupDiffCorr, the RTK switch falls back to COM2 with CMR.
                // With the age unset or zero, the queued command becomes "SCN COM2 all 20".
                if (String.IsNullOrEmpty(diffCorrPort))
                {
                    diffCorrPort = "COM2";
                    diffCorrType = DiffCorrType.CMR;
                }
                if (maxDiffAge == 0) maxDiffAge = DEFAULT_MAX_DIFF_AGE;
                SetupDiffCorr(diffCorrPort, diffCorrType);

                FixMode = PositionFixMode.RTK;
            }
        }

        /// <summary>
        /// Raises both output rates to 0.1 and enables one block-selection value, sent as decimal
        /// integer text. The value depends on _isLogging and gains an extra addend when
        /// IsMultiAntenna is set. SetupAsRover sets that flag, so it should run first.
        /// </summary>
        public override void EnableMessages()
        {
            int DATA = 0x60989294;
            if (!_isLogging)
            {
                DATA = 0x40089200;
            }
            if (IsMultiAntenna) DATA += 0x10000000;

            // These rates replace the 0.5 and 1.0 that SetupAsRover queued.
            commandStack.Add("SPI 0.1");
            commandStack.Add("SMI 0.1");
            commandStack.Add("SSO CURR " + DATA);
        }

        public override void DisableMessages()
        {
            commandStack.Add("SNO curr off"); // for NMEA and RTCM messages
            commandStack.Add("SSO curr off"); // for SBF messages
        }

        #endregion

        #region PARSER METHODS

        /// <summary>
        /// Reads the block id at offset 4 and the total block length at offset 6 after each SYNC
        /// match. A copy of every complete block with a known id goes to its struct. Scanning stops
        /// at the first block that is not complete, so it can be finished once more bytes arrive.
        /// The tail from the stop position is kept as the new rxBuffer.
        /// </summary>
        protected override void Parse()
        {
            int i = 0;
            // The last eight bytes are never tried as a block start, so a header that is not yet
            // complete stays in the kept tail; a buffer shorter than eight bytes is kept whole.
            while (i < rxBuffer.Length - 8)
            {
                // The first byte is the high byte of the compared value and the second byte the
                // low byte.
                if (((rxBuffer[i] & 0xff) << 8 | rxBuffer[i + 1]) == SYNC)
                {
                    if (rxBuffer.Length < i + 8) break;
                    SBFid sbfId = (SBFid)BitConverter.ToInt16(rxBuffer, i + 4);
                    short  length;
                    if (Enum.IsDefined(typeof(SBFid), sbfId))
                    {
                        //Parse each defined message:
                        length = BitConverter.ToInt16(rxBuffer, i + 6);
                        // A zero or negative length cannot move the scan forward. Zeroing the
                        // first byte stops this header from matching SYNC again, and after the
                        // break the next call steps past the zeroed byte.
                        if (length <= 0)
                        {
                            rxBuffer[i] = 0;
                            break;
                        }

                        // The block has not fully arrived yet. The scan stops and the block is
                        // kept, starting at its sync bytes, for the next call.
                        if (rxBuffer.Length < i + length)
                        {
                            break;
                        }

                        // Each struct parses its own copy, so the offsets inside the structs count
                        // from the sync bytes.
                        byte[] messageToParse = new byte[length];
                        Array.Copy(rxBuffer, i, messageToParse, 0, length);


                        switch (sbfId)
                        {
                            case SBFid.PVTGeodetic:
                                sPVTgeo.Parse(messageToParse); break;
                            case SBFid.PVTCartesian:
                                sPVTcar.Parse(messageToParse); break;
                            case SBFid.MeasEpoch:
                                sMeasEpoch.Parse(messageToParse); break;
                            case SBFid.ReceiverTime:
                                sReceiverTime.Parse(messageToParse); break;
                            case SBFid.ReceiverStatus:
                                sReceiverStatus.Parse(messageToParse); break;
                            case SBFid.TrackingStatus:
                                sTrackingStatus.Parse(messageToParse); break;
                            case SBFid.BaseStation:
                                sBaseStation.Parse(messageToParse); break;
                            case SBFid.BaseLink:
                                sBaseLink.Parse(messageToParse); break;
                            case SBFid.BaseLine:
                                sBaseLine.Parse(messageToParse); break;
                            case SBFid.EndOfPVT:
                                sEndOfPVT.Parse(messageToParse); break;
                            case SBFid.EndOfMeas:
                                sEndOfMeas.Parse(messageToParse); break;
                            case SBFid.XDOP:
                                sXDOP.Parse(messageToParse); break;
                            case SBFid.AuxAntPositions:
                                sAuxAntPositions.Parse(messageToParse); break;
                            case SBFid.EndOfAttitude:
                                sEndOfAttitude.Parse(messageToParse); break;
                        }
                    }
                    else //Unknown SBFID - read further
                    {
                        length = 8;
                    }
                    // Together with the i++ below, this skips a whole block: at i = 10 with length
                    // 76 the scan resumes at 86. Unknown ids skip only the 8-byte header.
                    i += length - 1;
                }
                i++;
            }

            //Shorten rxBuffer and cache data:
            int rest = rxBuffer.Length - i;
            // Bytes scanned without a sync match are dropped. Everything from i onward is kept for
            // the next Parse, e.g. 40 bytes when a 100-byte buffer stops at i = 60.
            byte[] tmp = new byte[rest]; //Create New Buffer with rest
            Array.Copy(rxBuffer, i, tmp, 0, rest); //Copy Rest to New Buffer

            rxBuffer = tmp; //Move Reference for Parsing to New Buffer
        }

        /// <summary>
        /// Replaces every block struct with a fresh default, including sBaseInfo, so the properties
        /// guarded by TOW return empty values until new blocks arrive. The base class then clears
        /// its own state.
        /// </summary>
        protected override void Invalidate()
        {
            sPVTgeo         = new PVTGeodetic();
            sPVTcar         = new PVTCartesian();
            sMeasEpoch      = new MeasEpoch();
            sTrackingStatus = new TrackingStatus();
            sReceiverStatus = new ReceiverStatus();
            sReceiverTime   = new ReceiverTime();
            sBaseStation    = new BaseStation();
            sBaseLink       = new BaseLink();
            sBaseLine       = new BaseLine();
            sAuxAntPositions = new AuxAntPositions();
            sXDOP           = new XDOP();
            sEndOfPVT       = new EndOfPVT();
            sEndOfMeas      = new EndOfMeas();
            sEndOfAttitude  = new EndOfAttitude();
            sBaseInfo       = new BaseInfo();
            base.Invalidate();
        }

        #endregion

        #region PROPERTIES PVT

        /// <summary>
        /// Builds a new PVT from the latest PVTGeodetic on each read. The Cartesian position stays
        /// at the origin, and sPVTcar is not used.
        /// </summary>
        public override PVT Main
        {
            get
            {
                // Alt minus GeoidUndulation. Both keep their values from the last block with
                // pError 0, because PVTGeodetic skips them otherwise.
                double alt = sPVTgeo.Alt - sPVTgeo.GeoidUndulation;

                PVT sPVT_Main_Ee = new PVT
                {
                    geoPos = new positionLLA
                        {
                            lat = sPVTgeo.Lat,
                            lon = sPVTgeo.Lon,
                            alt = alt
                        },
                    TOW = sPVTgeo.TOW,
                    WNc = sPVTgeo.WNc,
                    NrSV = sPVTgeo.NrSV,
                    MeanCorrAge = sPVTgeo.MeanCorrAge,
                    pError = sPVTgeo.pError,

                    geoVel = new velocityENU
                        {
                            Ve = sPVTgeo.Ve,
                            Vn = sPVTgeo.Vn,
                            Vu = sPVTgeo.Vu
                        },
                    carPos = new positionXYZ
                        {
                            x = 0.0,
                            y = 0.0,
                            z = 0.0
                        },
                };

                // Maps the Mode byte: 1 is autonomous, 2 is DGPS or RTCM, 4 is RTK fixed and 5 is
                // RTK float. Values 3, 9 and 10 leave Mode as the PVT initializer set it. Any
                // other value, including 0 before a block arrives, means NoSolution.
                switch (sPVTgeo.Mode)
                {
                    case 1:
                        sPVT_Main_Ee.Mode = SolutionType.Autonomous;
                        break;
                    case 2:
                        // The upper four bits of System decide: System 0x10 gives DGPS, System
                        // 0x00 gives RTCM.
                        sPVT_Main_Ee.Mode = (sPVTgeo.System >> 4) > 0 ? SolutionType.DGPS : SolutionType.RTCM;
                        break;
                    case 3:
                        break;
                    case 4:
                        sPVT_Main_Ee.Mode = SolutionType.RTK_Fixed;
                        break;
                    case 5:
                        sPVT_Main_Ee.Mode = SolutionType.RTK_Float;
                        break;
                    case 9:
                        break;
                    case 10:
                        break;
                    default:
                        sPVT_Main_Ee.Mode = SolutionType.NoSolution;
                        break;
                }

                // PositionFix counts DGPS in SBAS fix mode and only RTK_Fixed otherwise.
                if (FixMode == PositionFixMode.SBAS)
                {
                    sPVT_Main_Ee.PositionFix = (sPVT_Main_Ee.Mode == SolutionType.DGPS);
                }
                else
                {
                    sPVT_Main_Ee.PositionFix = (sPVT_Main_Ee.Mode == SolutionType.RTK_Fixed);
                }

                mainMode = sPVT_Main_Ee.Mode; //save mode to check for fixed solution of aux antenna

                return sPVT_Main_Ee;
            }
        }
        /// <summary>
        /// Computes the first auxiliary antenna's position from the main geodetic position plus the
        /// north, east and up offsets of SubBlocks[0]. It returns an empty PVT until an
        /// AuxAntPositions block with at least one sub-block has arrived.
        /// </summary>
        public override PVT Aux1
        {
            get
            {
                PVT sPVT_Aux_Ee = new PVT();
                if (sAuxAntPositions.TOW == 0) return sPVT_Aux_Ee;
                if (sAuxAntPositions.N < 1)    return sPVT_Aux_Ee;

                // Lat is in radians, as Math.Sin and Math.Cos need. Dividing the metre offsets by
                // kx and ky turns them into latitude and longitude increments at the current
                // height.
                double Z = Math.Sin(sPVTgeo.Lat);
                double R = 6378137.0 / Math.Sqrt(1 - 0.0066943799901413165 * Z * Z);
                double K = R * R * R * 2.441716318473417e-14;

                double kx = (K + sPVTgeo.Alt);
                // ky shrinks with cos(Lat), so a one-metre east offset gives a larger longitude
                // step at high latitudes.
                double ky = (R + sPVTgeo.Alt)*Math.Cos(sPVTgeo.Lat);

                sPVT_Aux_Ee.geoPos.lat = sPVTgeo.Lat + sAuxAntPositions.SubBlocks[0].dNorth / kx;
                sPVT_Aux_Ee.geoPos.lon = sPVTgeo.Lon + sAuxAntPositions.SubBlocks[0].dEast / ky;
                // As in Main, the geoid undulation is subtracted from the height.
                sPVT_Aux_Ee.geoPos.alt = sPVTgeo.Alt + sAuxAntPositions.SubBlocks[0].dUp - sPVTgeo.GeoidUndulation;

                sPVT_Aux_Ee.TOW = sAuxAntPositions.TOW;
                sPVT_Aux_Ee.WNc = sAuxAntPositions.WNc;
                sPVT_Aux_Ee.NrSV = sAuxAntPositions.SubBlocks[0].NrSV;
                sPVT_Aux_Ee.pError = sAuxAntPositions.SubBlocks[0].Error;
                sPVT_Aux_Ee.geoVel.Ve = (float)sAuxAntPositions.SubBlocks[0].EastVel;
                sPVT_Aux_Ee.geoVel.Vn = (float)sAuxAntPositions.SubBlocks[0].NorthVel;
                sPVT_Aux_Ee.geoVel.Vu = (float)sAuxAntPositions.SubBlocks[0].UpVel;

                // A nonzero error code means NoSolution. With no error, ambiguity type 0 gives
                // RTK_Fixed, 1 gives RTK_Float, and any other type leaves Mode at the PVT default.
                if (sPVT_Aux_Ee.pError == 0)
                {
                    switch (sAuxAntPositions.SubBlocks[0].AmbiguityType)
                    {
                        case 0: //FIXED
                            sPVT_Aux_Ee.Mode = SolutionType.RTK_Fixed;
                            break;
                        case 1: //CONSTRAINED
                            sPVT_Aux_Ee.Mode = SolutionType.RTK_Float;
                            break;
                    }
                }
                else
                    sPVT_Aux_Ee.Mode = SolutionType.NoSolution;

                //pvt solution of aux antenna asserted as fixed only if main antenna solution is also fixed:
                if (sPVT_Aux_Ee.Mode == SolutionType.RTK_Fixed && mainMode != SolutionType.RTK_Fixed) 
                    sPVT_Aux_Ee.Mode = SolutionType.RTK_Float;
                

                // Aux1 never assigns DGPS, so in SBAS fix mode its PositionFix is always false.
                if (FixMode == PositionFixMode.SBAS)
                {
                    sPVT_Aux_Ee.PositionFix = (sPVT_Aux_Ee.Mode == SolutionType.DGPS);
                }
                else
                {
                    sPVT_Aux_Ee.PositionFix = (sPVT_Aux_Ee.Mode == SolutionType.RTK_Fixed);
                }

                return sPVT_Aux_Ee;
            }
        }
        /// <summary>
        /// Updates the cached sBaseInfo from the latest BaseLink and BaseStation blocks and returns
        /// it.
        /// </summary>
        public override BaseInfo Base
        {
            get
            {
                positionXYZ baseEE = new positionXYZ();

                // Without a BaseLink block, baseEE stays at the origin, and the check below then
                // overwrites any stored base position with it.
                if (sBaseLink.TOW != 0)
                {
                    sBaseInfo.TOW = sBaseLink.TOW;
                    sBaseInfo.WNc = sBaseLink.WNc;
                    baseEE.x = sBaseStation.X_L1_phase_center;
                    baseEE.y = sBaseStation.Y_L1_phase_center;
                    baseEE.z = sBaseStation.Z_L1_phase_center;
                    sBaseInfo.BaseID = sBaseStation.BaseStationID;
                    sBaseInfo.DiffCorrAccepted = sBaseLink.NrMessagesAccepted;
                    sBaseInfo.DiffCorrReceived = sBaseLink.NrMessagesReceived;
                    sBaseInfo.DiffCorrAge = sBaseLink.AgeOFLastMsg;

                    // Source codes 0 and 1 map to RTCMv2, 4 to CMR and 8 to RTCM23; 2, 3 and any
                    // other code keep the previous DiffCorrType.
                    switch (sBaseStation.Source)
                    {
                        case 0: //normal RTCM v2 format
                            sBaseInfo.DiffCorrType = DiffCorrType.RTCMv2;
                            break;
                        case 1: //extended RTCM v2 format
                            sBaseInfo.DiffCorrType = DiffCorrType.RTCMv2;
                            break;
                        case 4: //CMR
                            sBaseInfo.DiffCorrType = DiffCorrType.CMR;
                            break;
                        case 8: //RTCM v3
                            sBaseInfo.DiffCorrType = DiffCorrType.RTCM23;
                            break;
                        case 2: //Local base source
                            break;
                        case 3: //Base Station ID
                            break;
                    }
                }

                // ECEFtoLLA runs only when the base position has changed, so repeated reads with
                // the same base skip the conversion.
                if (!baseEE.Equals(sBaseInfo.BaseECEF))
                {
                    sBaseInfo.BaseECEF = baseEE;
                    sBaseInfo.BaseLLA = ECEFtoLLA(baseEE);
                }
                // The baseline is computed only for a base away from the origin. It reads Main,
                // which also refreshes mainMode.
                if (!sBaseInfo.BaseECEF.Equals(new positionXYZ())) sBaseInfo.BaseLine = (float) calcDistance(Main.geoPos, sBaseInfo.BaseLLA);


                return sBaseInfo;
            }
        }
        #endregion

        #region PROPERTIES EPOCH
        /// <summary>
        /// Returns PDOP, HDOP and VDOP in that order, each divided by 100 from the block's
        /// integers; e.g. raw 150 gives 1.5. All three are 0 before any XDOP block.
        /// </summary>
        public override float[] DOP
        {
            get
            {
                float[] sDOP = new float[3];
                if (sXDOP.TOW == 0) return sDOP;

                sDOP[0] = sXDOP.PDOP / 100f;
                sDOP[1] = sXDOP.HDOP / 100f;
                sDOP[2] = sXDOP.VDOP / 100f;

                return sDOP;
            }
        }
        /// <summary>
        /// Both satellite properties return an empty SatUsage until a TrackingStatus block has set
        /// TOW.
        /// </summary>
        public override SatUsage Sats_Main
        {
            get { return (sTrackingStatus.TOW == 0) ? new SatUsage() : sTrackingStatus.Main; }
        }
        public override SatUsage Sats_Aux
        {
            get { return (sTrackingStatus.TOW == 0) ? new SatUsage() : sTrackingStatus.Aux1; }
        }
        /// <summary>
        /// CPULoad, RxState and RxError report 0 until a ReceiverStatus block has been parsed.
        /// </summary>
        public override byte CPULoad
        {
            get { return (sReceiverStatus.TOW == 0) ? (byte)0 : sReceiverStatus.CPULoad; }
        }
        public override int RxState
        {
            get { return (sReceiverStatus.TOW == 0) ? 0 : sReceiverStatus.RxState; }
        }
        public override int RxError
        {
            get { return (sReceiverStatus.TOW == 0) ? 0 : sReceiverStatus.RxError; }
        }
        public override int CrcErrors
        {
            get { return 0; }
        }
        /// <summary>
        /// Returns default(DateTime) when TOW or WNc is not positive or any UTC field holds -128.
        /// Otherwise the year is 2000 plus UTCYear. A field outside the DateTime range makes the
        /// constructor throw.
        /// </summary>
        public override DateTime UTC
        {
            get
            {
                if (sReceiverTime.TOW <= 0 || sReceiverTime.WNc <= 0) return new DateTime();
                if (sReceiverTime.UTCYear == -128) return new DateTime();
                if (sReceiverTime.UTCMonth == -128) return new DateTime();
                if (sReceiverTime.UTCDay == -128) return new DateTime();
                if (sReceiverTime.UTCHour == -128) return new DateTime();
                if (sReceiverTime.UTCMin == -128) return new DateTime();
                if (sReceiverTime.UTCSec == -128) return new DateTime();

                DateTime sUTC = new DateTime(2000 + sReceiverTime.UTCYear, sReceiverTime.UTCMonth, sReceiverTime.UTCDay, sReceiverTime.UTCHour, sReceiverTime.UTCMin, sReceiverTime.UTCSec);
                return sUTC;
            }
        }
        #endregion

        #region OTHER PROPERTIES
        /// <summary>
        /// Write-only. Negative masks are ignored; zero or more queues the command, e.g. 15 gives
        /// "SEM 15".
        /// </summary>
        public override int ElevationMask 
        { 
            set {
                if (value >= 0)
                {
                    commandStack.Add(string.Format("SEM {0}", value));
                }
            }
        }
        /// <summary>
        /// Computed like Aux1 but from SubBlocks[1], and needs at least two sub-blocks. Unlike
        /// Aux1, the height is Alt plus dUp with no undulation subtracted, Mode is not capped by
        /// mainMode, and PositionFix is not set.
        /// </summary>
        PVT Aux2
        {
            get
            {
                PVT sPVT_Aux2 = new PVT();
                if (sAuxAntPositions.TOW == 0) return sPVT_Aux2;
                if (sAuxAntPositions.N < 2)    return sPVT_Aux2;


                double Z = Math.Sin(sPVTgeo.Lat);
                double R = 6378137.0 / Math.Sqrt(1 - 0.0066943799901413165 * Z * Z);
                double K = R * R * R * 2.441716318473417e-14;

                double kx = (K + sPVTgeo.Alt);
                double ky = (R + sPVTgeo.Alt)*Math.Cos(sPVTgeo.Lat);

                sPVT_Aux2.geoPos.lat = sPVTgeo.Lat + sAuxAntPositions.SubBlocks[1].dNorth / kx; 
                sPVT_Aux2.geoPos.lon = sPVTgeo.Lon + sAuxAntPositions.SubBlocks[1].dEast / ky;
                sPVT_Aux2.geoPos.alt = sPVTgeo.Alt + sAuxAntPositions.SubBlocks[1].dUp;
            
                sPVT_Aux2.TOW = sAuxAntPositions.TOW;
                sPVT_Aux2.WNc = sAuxAntPositions.WNc;
                sPVT_Aux2.NrSV = sAuxAntPositions.SubBlocks[1].NrSV;
                sPVT_Aux2.pError = sAuxAntPositions.SubBlocks[1].Error;
                sPVT_Aux2.geoVel.Ve = (float)sAuxAntPositions.SubBlocks[1].EastVel;
                sPVT_Aux2.geoVel.Vn = (float)sAuxAntPositions.SubBlocks[1].NorthVel;
                sPVT_Aux2.geoVel.Vu = (float)sAuxAntPositions.SubBlocks[1].UpVel;

		    if(sPVT_Aux2.pError == 0)
		    {
		      switch (sAuxAntPositions.SubBlocks[1].AmbiguityType)
		      {
		        case 0: //FIXED
		          sPVT_Aux2.Mode = SolutionType.RTK_Fixed;
		          break;
		        case 1: //CONSTRAINED
		          sPVT_Aux2.Mode = SolutionType.RTK_Float;
		          break;
		      }
		    }
		    else sPVT_Aux2.Mode = SolutionType.NoSolution;

                return sPVT_Aux2;
            }
        }
        #endregion

        /// <summary>
        /// Zero until a PVTGeodetic block has arrived.
        /// </summary>
        public override float GeoidUndulation { 
            get { return sPVTgeo.TOW == 0 ? 0 : sPVTgeo.GeoidUndulation; } 
        }

        /// <summary>
        /// These three properties return values from SpeedAndHeading_Main and SpeedAndHeading_Aux1.
        /// </summary>
        public override float Speed { get { return SpeedAndHeading_Main.Speed; } }
        public override float Heading_Main { get { return SpeedAndHeading_Main.Heading; } }
        public override float Heading_Aux1 { get { return SpeedAndHeading_Aux1.Heading; } }
        /// <summary>
        /// No L-band data is decoded, so LBAS always returns an empty LBandInfo.
        /// </summary>
        public override LBandInfo LBAS { get { return new LBandInfo(); } }
        public override void ResetMsgCounters() { }

        #region Structs
        // ******************************************************************
        // structs
        private struct BaseLine //666
        {
            int TOW;
            short WNc;
            short BaseStationID;
            double East;
            double North;
            double Up;

            /// <summary>
            /// Needs at least 40 bytes and reads three doubles at offsets 16, 24 and 32; a shorter
            /// block leaves the previous values untouched.
            /// </summary>
            public void Parse(byte[] MsgBlock)
            {
                if (MsgBlock == null || MsgBlock.Length < 40) return;

                TOW = BitConverter.ToInt32(MsgBlock, 8);
                WNc = BitConverter.ToInt16(MsgBlock, 12);
                BaseStationID = BitConverter.ToInt16(MsgBlock, 14);
                East = BitConverter.ToDouble(MsgBlock, 16);
                North = BitConverter.ToDouble(MsgBlock, 24);
                Up = BitConverter.ToDouble(MsgBlock, 32);
            }
        }
        /// <summary>
        /// Only the public fields feed the Base property, where AgeOFLastMsg becomes DiffCorrAge.
        /// </summary>
        private struct BaseLink //683
        {
            public int TOW;
            public short WNc;
            public float AgeOFLastMsg;

            int NrBytesAccepted;
            int NrBytesReceived;
            public int NrMessagesAccepted;
            public int NrMessagesReceived;

            /// <summary>
            /// Requires 36 bytes. In the block, received counts come before accepted counts, the
            /// reverse of the field declaration order.
            /// </summary>
            public void Parse(byte[] MsgBlock)
            {
                if (MsgBlock == null || MsgBlock.Length < 36) return;

                TOW = BitConverter.ToInt32(MsgBlock, 8);
                WNc = BitConverter.ToInt16(MsgBlock, 12);
                NrBytesReceived = BitConverter.ToInt32(MsgBlock, 16);
                NrBytesAccepted = BitConverter.ToInt32(MsgBlock, 20);
                NrMessagesReceived = BitConverter.ToInt32(MsgBlock, 24);
                NrMessagesAccepted = BitConverter.ToInt32(MsgBlock, 28);
                AgeOFLastMsg = BitConverter.ToSingle(MsgBlock, 32);
            }
        }
        /// <summary>
        /// Decodes per-channel measurements into SubBlocks. The distance between sub-blocks comes
        /// from SBLength in the header, not from the size of ChannelData.
        /// </summary>
        private struct MeasEpoch //4027
        {
            //***
            //register data for all satellites.
            //***
            int TOW;
            short WNc;
            byte N;
            byte SBLength;

            ChannelData[] SubBlocks;

            public void Parse(byte[] MsgBlock)
            {
                if (MsgBlock == null || MsgBlock.Length < 16) return;

                TOW = BitConverter.ToInt32(MsgBlock, 8);
                WNc = BitConverter.ToInt16(MsgBlock, 12);
                N = MsgBlock[14];
                SBLength = MsgBlock[15];

                // The array is sized from N even when the block is too short for every entry;
                // entries after the break keep default values.
                SubBlocks = new ChannelData[N];

                for (int i = 0; i < N; i++)
                {

                    int s = i * SBLength + 16;
                    // Each entry reads 53 bytes from its start s. With SBLength 56, for example,
                    // the third entry starts at 128 and needs a block of at least 181 bytes.
                    if (s + 53 > MsgBlock.Length) break;

                    SubBlocks[i].CACode = BitConverter.ToDouble(MsgBlock, s);
                    SubBlocks[i].P1_CACode = BitConverter.ToSingle(MsgBlock, s + 8);
                    SubBlocks[i].P2_CACode = BitConverter.ToSingle(MsgBlock, s + 12);
                    SubBlocks[i].L1Phase = BitConverter.ToDouble(MsgBlock, s + 16);
                    SubBlocks[i].L2Phase = BitConverter.ToDouble(MsgBlock, s + 24);
                    SubBlocks[i].L1Doppler = BitConverter.ToInt32(MsgBlock, s + 32);
                    SubBlocks[i].L2Doppler = BitConverter.ToInt32(MsgBlock, s + 36);
                    SubBlocks[i].CACN0 = BitConverter.ToInt16(MsgBlock, s + 40);
                    SubBlocks[i].P1CN0 = BitConverter.ToInt16(MsgBlock, s + 42);
                    SubBlocks[i].P2CN0 = BitConverter.ToInt16(MsgBlock, s + 44);
                    SubBlocks[i].SVID = MsgBlock[s + 46];
                    SubBlocks[i].RxChannel = MsgBlock[s + 47];
                    SubBlocks[i].LockTime = BitConverter.ToSingle(MsgBlock, s + 48);
                    SubBlocks[i].Flags = MsgBlock[s + 52];
                }
            }

            struct ChannelData
            {
                public double CACode;
                public float P1_CACode;
                public float P2_CACode;
                public double L1Phase;
                public double L2Phase;
                public Int32 L1Doppler;
                public Int32 L2Doppler;
                public short CACN0;
                public short P1CN0;
                public short P2CN0;
                public byte SVID;
                public byte RxChannel;
                public float LockTime;
                public byte Flags;
            }
        }
        private struct PVTCartesian //4006
        {
            int TOW;
            short WNc;
            byte NrSV;
            byte pError;
            byte Mode;
            byte System;
            byte Info;
            byte SBASprn;

            double X;
            double Y;
            double Z;

            float Vx;
            float Vy;
            float Vz;

            short MeanCorrAge;
            short ReferenceID;

            /// <summary>
            /// Requires 72 bytes. Unlike PVTGeodetic, it copies position and velocity whatever
            /// pError is, and it skips bytes 56 to 67.
            /// </summary>
            public void Parse(byte[] MsgBlock)
            {
                if (MsgBlock == null || MsgBlock.Length < 72) return;

                TOW = BitConverter.ToInt32(MsgBlock, 8);
                WNc = BitConverter.ToInt16(MsgBlock, 12);
                NrSV = MsgBlock[14];
                pError = MsgBlock[15];
                Mode = MsgBlock[16];
                System = MsgBlock[17];
                Info = MsgBlock[18];
                SBASprn = MsgBlock[19];




                X = BitConverter.ToDouble(MsgBlock, 20);
                Y = BitConverter.ToDouble(MsgBlock, 28);
                Z = BitConverter.ToDouble(MsgBlock, 36);
                Vx = BitConverter.ToSingle(MsgBlock, 44);
                Vy = BitConverter.ToSingle(MsgBlock, 48);
                Vz = BitConverter.ToSingle(MsgBlock, 52);
                MeanCorrAge = BitConverter.ToInt16(MsgBlock, 68);
                ReferenceID = BitConverter.ToInt16(MsgBlock, 70);
            }
        }
        private struct PVTGeodetic //4007
        {
            /// <summary>
            /// The header length field, used only to decide whether the optional COG value is
            /// present.
            /// </summary>
            short Length;
            public int TOW;
            public short WNc;
            public byte NrSV;
            public byte pError;
            public byte Mode;
            public byte System;
            public byte Info;
            public byte SBASprn;

            public double Lat;
            public double Lon;
            public double Alt;
            public float Vn;
            public float Ve;
            public float Vu;
            public float COG;
            public float GeoidUndulation;
            public ushort MeanCorrAge;
            public Int16 ReferenceID;


            public void Parse(byte[] MsgBlock)
            {
                if (MsgBlock == null || MsgBlock.Length < 76) return;

                Length = BitConverter.ToInt16(MsgBlock, 6);
                TOW = BitConverter.ToInt32(MsgBlock, 8);
                WNc = BitConverter.ToInt16(MsgBlock, 12);
                NrSV = MsgBlock[14];
                pError = MsgBlock[15];
                Mode = MsgBlock[16];
                System = MsgBlock[17];
                Info = MsgBlock[18];
                SBASprn = MsgBlock[19];

                // With a nonzero error code, position, velocity and undulation keep their previous
                // values. Main therefore keeps reporting the last good position while Mode and
                // NrSV update.
                if (pError == 0)
                {
                    Lat = BitConverter.ToDouble(MsgBlock, 20);
                    Lon = BitConverter.ToDouble(MsgBlock, 28);
                    Alt = BitConverter.ToDouble(MsgBlock, 36);
                    Vn = BitConverter.ToSingle(MsgBlock, 44);
                    Ve = BitConverter.ToSingle(MsgBlock, 48);
                    Vu = BitConverter.ToSingle(MsgBlock, 52);
                    GeoidUndulation = BitConverter.ToSingle(MsgBlock, 68);
                }

                MeanCorrAge = BitConverter.ToUInt16(MsgBlock, 72);
                ReferenceID = BitConverter.ToInt16(MsgBlock, 74);

                // COG is read only when the header declares more than 76 bytes and the copy
                // actually holds at least 80.
                if (Length > 76 && MsgBlock.Length >= 80) COG = BitConverter.ToSingle(MsgBlock, 76);
            }
        }
        private struct XDOP //5909
        {
            public int TOW;
            public short WNc;
            public byte NrSV;
            public byte pError;
            public short PDOP;
            public short TDOP;
            public short HDOP;
            public short VDOP;
            public float HPL;
            public float VPL;

            public void Parse(byte[] MsgBlock)
            {
                if (MsgBlock == null || MsgBlock.Length < 32) return;

                TOW = BitConverter.ToInt32(MsgBlock, 8);
                WNc = BitConverter.ToInt16(MsgBlock, 12);
                NrSV = MsgBlock[14];
                pError = MsgBlock[15];
                // The DOP values change only when pError is 0, while HPL and VPL are read on every
                // block.
                if (pError == 0)
                {
                    PDOP = BitConverter.ToInt16(MsgBlock, 16);
                    TDOP = BitConverter.ToInt16(MsgBlock, 18);
                    HDOP = BitConverter.ToInt16(MsgBlock, 20);
                    VDOP = BitConverter.ToInt16(MsgBlock, 22);
                }
                HPL = BitConverter.ToSingle(MsgBlock, 24);
                VPL = BitConverter.ToSingle(MsgBlock, 28);
            }
        }
        #endregion
    }
}
