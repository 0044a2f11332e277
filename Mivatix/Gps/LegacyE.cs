/*
 * Drives a receiver that takes a text command language and sends back a binary message stream.
 * Setup and control methods only append command strings to the inherited commandStack, so the
 * order of the calls sets the order of the queued commands. Parse cuts complete binary frames out
 * of rxBuffer, passes each one to the state object for its ID, and keeps any trailing partial
 * frame for the next call. The public getters then build PVT, BaseInfo, DOP, satellite and time
 * values from those state objects on every read. Invalidate replaces the state objects with fresh
 * defaults.
 */
using System;
using Mivatix.Crs;
using Mivatix.Common;

namespace Mivatix.Gps
{
    public class LegacyE : Topcon
    {
        #region private members
        /// <summary>
        /// Latest decoded contents of each message type: Parse passes each frame to the matching
        /// object, and the getters read from these objects.
        /// </summary>
        TpsBaseInfo sBaseInfo;
        TpsBaseLine sBaseLine;
        TpsDataLink sDataLink;
        TpsGeoPosition sGeoPosition;
        TpsGeoVelocity sGeoVelocity;
        TpsGpsTime sGpsTime;
        TpsDops sDops;
        TpsPosStat sPosStat;
        TpsRcvTime sRcvTime;

        /// <summary>
        /// Last base position seen by the Base getter, with its LLA conversion, kept so the
        /// conversion runs only when the base ECEF changes; Invalidate does not clear them.
        /// </summary>
        positionXYZ storedBaseECEF;
        positionLLA storedBaseLLA;

        #endregion

        public LegacyE()
            : base()
        {
            // Every state object is created up front so the getters can be read before any message
            // has been parsed.
            sBaseInfo = new TpsBaseInfo();
            sBaseLine = new TpsBaseLine();
            sDataLink = new TpsDataLink();
            sGeoPosition = new TpsGeoPosition();
            sGeoVelocity = new TpsGeoVelocity();
            sGpsTime = new TpsGpsTime();
            sPosStat = new TpsPosStat();
            sRcvTime = new TpsRcvTime();
            sDops = new TpsDops();

            storedBaseECEF = new positionXYZ();
            storedBaseLLA = new positionLLA();

            FixMode = PositionFixMode.Position;
        }

        #region Interface members

        /// <summary>
        /// Hard, StoredPosition and RTK resets each queue one receiver command; Invalidate clears
        /// decoded state locally; Soft, Attitude and any other type do nothing.
        /// </summary>
        public override void Reset(ResetType Type)
        {
            switch (Type)
            {
                case ResetType.Hard:
                    commandStack.Add("set,/par/reset,yes");
                    break;
                case ResetType.Soft:
                    break;
                case ResetType.StoredPosition:
                    commandStack.Add("set,/par/pos/filt/reset,on");
                    break;
                case ResetType.RTK:
                    commandStack.Add("set,/par/pos/pd/reset,on");
                    break;
                case ResetType.Attitude:
                    break;
                case ResetType.Invalidate:
                    Invalidate();
                    break;
                default:
                    break;
            }
        }

        public override void SetupAsRover(DiffCorrType DiCoType, ChannelConfiguration ChannelConfig, string DiCoPort, int MaxAge, bool HighFixReliability, bool SBAS, bool GLONASS, bool GALILEO, bool PPP, bool VRS)
        {
            // Queued in order: dm, the command DisableMessages queues, comes first, then rover and
            // base modes are switched off, port c gets a dm, an input mode and a 19200 rate, and
            // only then are tracking and positioning parameters set.
            commandStack.Add("dm");

            commandStack.Add("set,/par/rover/mode/,off");
            commandStack.Add("set,/par/base/mode/,off");

            commandStack.Add("dm,dev/ser/c");
            // Only CMR and RTCMv2 queue an input-mode command for port c; RTCMv3 and any other
            // type queue nothing here.
            switch (DiCoType)
            {
                case DiffCorrType.CMR:
                    commandStack.Add("set,/par/dev/ser/c/imode,cmr");
                    break;
                case DiffCorrType.RTCMv2:
                    commandStack.Add("set,/par/dev/ser/c/imode,rtcm");
                    break;
                case DiffCorrType.RTCMv3:
                    
                    break;
                default:
                    break;
            }
            commandStack.Add("set,/par/dev/ser/c/rate,19200");

            commandStack.Add("set,/par/pos/mode/cur,pd");

            commandStack.Add("set,/par/lock/gps/sat,on");
            // The GLONASS flag adds the GLONASS lock and positioning commands; the GPS ones are
            // queued in every case.
            if (GLONASS) commandStack.Add("set,/par/lock/glo/fcn,on");
            commandStack.Add("set,/par/pos/gps/sat,on");
            if (GLONASS) commandStack.Add("set,/par/pos/glo/fcn,on");
            commandStack.Add("set,/par/pos/sys,{on,on}");
            commandStack.Add("set,/par/pos/pd/inuse,-1");
            commandStack.Add("set,/par/pos/pd/nrs/mode,on");
            commandStack.Add("set,/par/pos/pd/nrs/lim,1000");
            // Queues an elevation mask of 10; setting ElevationMask afterwards appends another elm
            // command behind this one.
            commandStack.Add("set,/par/pos/elm,10");
            commandStack.Add("set,/par/pos/pd/mode,extrap");
            commandStack.Add("set,/par/raw/corr/ca/code,mpnew");
            commandStack.Add("set,/par/raw/corr/ca/carrier,mpnew");
            commandStack.Add("set,/par/raw/clp/loops,on");
            commandStack.Add("set,/par/raw/clp2/loop,on");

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
        }

        public override void EnableMessages()
        {
            // Each command requests one binary message type: PG, GT, VG, PS, DP, BL, BI and DL are
            // the IDs that Parse decodes into sGeoPosition, sGpsTime, sGeoVelocity, sPosStat,
            // sDops, sBaseLine, sBaseInfo and sDataLink.
            commandStack.Add("em,,/msg/jps/PG:0.1");
            commandStack.Add("em,,/msg/jps/GT:0.1");
            commandStack.Add("em,,/msg/jps/VG:0.1");
            commandStack.Add("em,,/msg/jps/PS:2");
            commandStack.Add("em,,/msg/jps/DP:2");
            commandStack.Add("em,,/msg/jps/BL:2");
            commandStack.Add("em,,/msg/jps/BI:5");
            commandStack.Add("em,,/msg/jps/DL:2");
        }

        public override void DisableMessages()
        {
            commandStack.Add("dm");
        }

        #endregion

        #region Protected members

        protected override void Parse()
        {
            #region Parse
            int i = 0;

            // The scan stops once fewer than six bytes remain from i, so a header near the end is
            // left for the next call; a buffer of five bytes or fewer is kept whole.
            while (i < rxBuffer.Length - 5)
            {
                // The first two bytes, read as a big-endian 16-bit value, are cast to TPSid; a
                // value that is not a defined member means i is not at a frame start, so the scan
                // moves on by one byte.
                TPSid _id = (TPSid)(((UInt16)(rxBuffer[i] & 0xff) << 8) | rxBuffer[i + 1]);
                if (Enum.IsDefined(_id.GetType(), _id))
                {
                    int s = i;

                    if (rxBuffer.Length < s + 5)
                    {
                        break;
                    }

                    // Bytes 2 to 4 form a 24-bit big-endian payload length, and 5 is added for the
                    // header: bytes 00 00 1E give 30, so Len is 35 and the next frame is looked
                    // for 35 bytes on.
                    int Len = 5 + ((UInt16)rxBuffer[i + 2] << 16) + ((ushort)rxBuffer[i + 3] << 8) + rxBuffer[i + 4];

                    // A frame that has not fully arrived ends the scan at its start, so the tail
                    // copy below keeps the whole partial frame and the next call starts at it
                    // again.
                    if (rxBuffer.Length < (s + Len))
                    {
                        break;
                    }

                    // Each handler gets its own copy of the full frame, header included.
                    byte[] Msg = new byte[Len];
                    Array.Copy(rxBuffer, i, Msg, 0, Len);

                    #region Decode received message

                    // EE frames and any other defined ID are skipped whole without being decoded.
                    switch (_id)
                    {
                        case TPSid.GT:
                            {
                                sGpsTime.Parse(Msg);
                            }
                            break;
                        case TPSid.RT:
                            {
                                sRcvTime.Parse(Msg);
                            }
                            break;
                        case TPSid.PG:
                            {
                                sGeoPosition.Parse(Msg);
                            }
                            break;
                        case TPSid.VG:
                            {
                                sGeoVelocity.Parse(Msg);
                            }
                            break;
                        case TPSid.PS:
                            {
                                sPosStat.Parse(Msg);
                            }
                            break;
                        case TPSid.DL:
                            {
                                sDataLink.Parse(Msg);
                            }
                            break;
                        case TPSid.BI:
                            {
                                sBaseInfo.Parse(Msg);
                            }
                            break;
                        case TPSid.DP:
                            {
                                sDops.Parse(Msg);
                            }
                            break;
                        case TPSid.BL:
                            {
                                sBaseLine.Parse(Msg);
                            }
                            break;
                        case TPSid.EE:
                            break;
                        default:
                            break;
                    }

                    #endregion

                    // Jumps over the whole frame so that payload bytes are not tested as IDs.
                    i += Len;
                    continue;
                }
                else
                    i++;
            }

            // Bytes from i onward, whether a partial frame or the unscanned tail, become the new
            // rxBuffer; when the frames used up the buffer exactly, this is an empty array.
            int newBufferLen = rxBuffer.Length - i;
            byte[] newBuffer = new byte[newBufferLen];
            Array.Copy(rxBuffer, i, newBuffer, 0, newBufferLen);

            rxBuffer = newBuffer;
            #endregion
        }

        protected override void Invalidate()
        {
            // Fresh objects make every getter report default values until new frames are parsed;
            // the base class is then invalidated too.
            sBaseInfo = new TpsBaseInfo();
            sBaseLine = new TpsBaseLine();
            sDataLink = new TpsDataLink();
            sGeoPosition = new TpsGeoPosition();
            sGeoVelocity = new TpsGeoVelocity();
            sGpsTime = new TpsGpsTime();
            sPosStat = new TpsPosStat();
            sRcvTime = new TpsRcvTime();
            sDops = new TpsDops();

            base.Invalidate();
        }

        #endregion

        #region Public

        public override PVT Main
        {
            get
            {
                // Built anew on each read from the latest state objects; the Cartesian position,
                // correction age and pError are always zero here.
                PVT _solution = new PVT();

                _solution.geoPos.lat = sGeoPosition.lat;
                _solution.geoPos.lon = sGeoPosition.lon;
                _solution.geoPos.alt = sGeoPosition.alt;

                _solution.TOW = sGpsTime.tow;
                _solution.WNc = sGpsTime.wn;
                // Adds the GPS and GLONASS used counts, so 9 and 6 give 15.
                _solution.NrSV = (byte)(sPosStat.gpsUsed + sPosStat.gloUsed);
                _solution.MeanCorrAge = 0;
                _solution.pError = 0;
                _solution.geoVel.Ve = sGeoVelocity.Ve;
                _solution.geoVel.Vn = sGeoVelocity.Vn;
                _solution.geoVel.Vu = sGeoVelocity.Vu;

                _solution.carPos.x = 0;
                _solution.carPos.y = 0;
                _solution.carPos.z = 0;

                // Position type codes 0 to 4 map to no solution, autonomous, DGPS, RTK float and
                // RTK fixed; any other code is treated as no solution.
                switch (sGeoPosition.type)
                {
                    case 0:
                        _solution.Mode = SolutionType.NoSolution;
                        break;
                    case 1:
                        _solution.Mode = SolutionType.Autonomous;
                        break;
                    case 2:
                        _solution.Mode = SolutionType.DGPS;
                        break;
                    case 3:
                        _solution.Mode = SolutionType.RTK_Float;
                        break;
                    case 4:
                        _solution.Mode = SolutionType.RTK_Fixed;
                        break;
                    default:
                        _solution.Mode = SolutionType.NoSolution;
                        break;
                }

                // Only an RTK fixed solution counts as a position fix here, whatever FixMode
                // holds.
                _solution.PositionFix = (_solution.Mode == SolutionType.RTK_Fixed);

                return _solution;
            }
        }

        public override BaseInfo Base
        {
            get
            {
                BaseInfo _baseInfo = new BaseInfo();
                positionXYZ _bEcef = new positionXYZ();

                _baseInfo.TOW = sGpsTime.tow;
                _baseInfo.WNc = sGpsTime.wn;
                _bEcef.x = sBaseInfo.ECEFx;
                _bEcef.y = sBaseInfo.ECEFy;
                _bEcef.z = sBaseInfo.ECEFz;
                _baseInfo.BaseID = (short)sDataLink.RefID;

                // Accepted counts only good corrections, while received adds the corrupt ones: 95
                // good and 5 corrupt give 95 accepted out of 100 received.
                _baseInfo.DiffCorrAccepted = sDataLink.nReceived;
                _baseInfo.DiffCorrReceived = sDataLink.nReceived + sDataLink.nCorrupt;
                _baseInfo.DiffCorrAge = sDataLink.TimeElapsed;

                // Link mode 0 maps to RTCMv2 and 1 to CMR; any other mode leaves DiffCorrType at
                // its default.
                switch (sDataLink.Mode)
                {
                    case 0:
                        _baseInfo.DiffCorrType = DiffCorrType.RTCMv2;
                        break;
                    case 1:
                        _baseInfo.DiffCorrType = DiffCorrType.CMR;
                        break;
                    default:
                        break;
                }

                // The ECEF to LLA conversion runs only when the base position differs from the
                // cached one, and the new position and its LLA are then cached; otherwise the
                // cached LLA is reused.
                if (!_bEcef.Equals(storedBaseECEF))
                {
                    _baseInfo.BaseECEF = _bEcef;
                    _baseInfo.BaseLLA = GpsReceiver.ECEFtoLLA(_bEcef);
                    storedBaseLLA = _baseInfo.BaseLLA;
                    storedBaseECEF = _bEcef;
                }
                else
                {
                    _baseInfo.BaseLLA = storedBaseLLA;
                }

                // BaseLine is the distance from Main's geodetic position to the base LLA, computed
                // only when BaseECEF differs from a default positionXYZ; Main is rebuilt for this.
                if (!_baseInfo.BaseECEF.Equals(new positionXYZ()))
                    _baseInfo.BaseLine = (float)GpsReceiver.calcDistance(Main.geoPos, _baseInfo.BaseLLA);

                return _baseInfo;
            }
        }

        public override float[] DOP
        {
            get
            {
                // Index 0 is always 0; index 1 holds horizontal and index 2 vertical DOP.
                float[] _dops = new float[3];
                _dops[0] = 0.0f;
                _dops[1] = sDops.hdop;
                _dops[2] = sDops.vdop;

                return _dops;
            }
        }

        public override SatUsage Sats_Main
        {
            get
            {
                return new SatUsage() { gpsAvail = sPosStat.gpsAvail, gpsUsed = sPosStat.gpsUsed, gloAvail = sPosStat.gloAvail, gloUsed = sPosStat.gloUsed };
            }
        }

        public override PVT Aux1 { get { return new PVT(); } }

        public override void ResetMsgCounters() { }

        public override SatUsage Sats_Aux
        {
            get { return new SatUsage(); }
        }

        public override byte CPULoad
        {
            get { return 0; }
        }

        public override int RxState
        {
            get
            {
                return 0;
            }
        }

        public override int RxError
        {
            get
            {
                return 0;
            }
        }

        public override int CrcErrors
        {
            get
            {
                return 0;
            }
        }
        public override DateTime UTC
        {
            get
            {
                // Starts from DateTime's default value, so the result carries only the time of day
                // on that fixed date, not the current date.
                DateTime _result = new DateTime();

                //Convert tod to time of day

                // tod is in milliseconds: 3723456 splits into 456 ms, 3 s, 2 min and 1 h.
                int iMilliseconds = sRcvTime.tod % 1000;
                // The milliseconds are subtracted before each integer division, so no remainder is
                // lost; minutes and hours are split off the same way.
                Int64 iSeconds = Convert.ToInt64((sRcvTime.tod - iMilliseconds) / 1000);
                int iMinutes = Convert.ToInt32((iSeconds - (iSeconds % 60)) / (int)60);
                iSeconds = iSeconds % 60;
                int iHours = Convert.ToInt32((iMinutes - (iMinutes % 60)) / 60);
                iMinutes = iMinutes % 60;

                _result = _result.AddHours((double)iHours);
                _result = _result.AddMinutes((double)iMinutes);
                _result = _result.AddSeconds((double)iSeconds);
                _result = _result.AddMilliseconds((double)iMilliseconds);

                return _result;
            }
        }

        public override int ElevationMask
        {
            set
            {
                // Zero or negative masks are ignored; a positive value such as 15 queues
                // set,/par/pos/elm,15.
                if (value > 0)
                {
                    commandStack.Add(string.Format("set,/par/pos/elm,{0}", value));
                }
            }
        }

        public override float GeoidUndulation
        {
            get { return 0; }
        }

        public override LBandInfo LBAS
        {
            get { return new LBandInfo(); }
        }

        public override float Speed
        {
            // Speed and both headings come from the inherited speed-and-heading values, not from
            // the messages this class decodes.
            get { return SpeedAndHeading_Main.Speed; }
        }

        public override float Heading_Main
        {
            get { return SpeedAndHeading_Main.Heading; }
        }

        public override float Heading_Aux1
        {
            get { return SpeedAndHeading_Aux1.Heading; }
        }

        public override int Interval
        {
            get;
            set;
        }
        #endregion
    }
}
