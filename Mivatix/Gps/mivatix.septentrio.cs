/*
 * Drives a Septentrio receiver with text commands and decodes the binary SBF blocks it sends back.
 * The setup methods (rover, NTRIP, corrections, NMEA, stream enabling) add command strings to the
 * inherited commandStack. The receiver resets in Reset are the exception: they write straight to
 * serialPort. Parse scans rxBuffer for sync words, checks each block's CRC and passes the block to
 * one of the private decoder structs, whose latest values the public properties turn into
 * positions, base info, DOP, satellite usage, time and status. Main caches its solution type for
 * Aux1, so Main should be read before Aux1 for the same epoch. Invalidate replaces the stored
 * blocks, so getters gated on TOW fall back to empty values.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Mivatix.Common;

namespace Mivatix.Gps
{
    /// <summary>
    /// Holds one decoded copy of each supported SBF block type. Every successful Parse overwrites
    /// the copy for that block's type, so each getter reports the latest block of its own type, and
    /// different getters may come from different epochs.
    /// </summary>
    public class AsteRx : Septentrio
    {
        // serial port ids
        private string storedNmeaPort = "COM0";         // currently configured NMEA port
        /// <summary>
        /// Stream slot used with sno commands in SetupNMEAoutput and DisableMessages, while
        /// SBF_Stream1, with the same text, is used with sso commands.
        /// </summary>
        public const string NMEA_Stream = "Stream1";    // Position Solution, Satellite status
        /// <summary>
        /// Fallback NMEA port taken by SetupNMEAoutput when NmeaPort is null or empty; it is
        /// written back into NmeaPort.
        /// </summary>
        private const string NMEA_Port = "COM1";

        /// <summary>
        /// Port carrying SBF output and command input. Although readonly, it is assigned in the
        /// constructor, so the constructor argument always replaces this initializer value.
        /// </summary>
        private readonly string sbfPort = "USB1";       // Septentrio Binary Format port

        // SBF Stream references
        private const string GGA_Stream = "Stream2";    // Status information messages
        /// <summary>
        /// Stream1 carries the timed PVT group, Stream3 the on-change base blocks and Stream4 the
        /// logging blocks; DisableMessages switches all four off in one sso command.
        /// </summary>
        private const string SBF_Stream1 = "Stream1";
        private const string SBF_Stream2 = "Stream2";
        private const string SBF_Stream3 = "Stream3";
        private const string SBF_Stream4 = "Stream4";

        // sbf data
        private struct MessageCounters
        {
            /// <summary>
            /// One int per counted block type. Parse fills a fresh instance on each call, then
            /// merges it into msgCount and msgCountOverrun.
            /// </summary>
            public int PVTGeodetic;
            public int PVTCartesian;
            public int MeasEpoch;
            public int ReceiverTime;
            public int ReceiverStatus;
            public int TrackingStatus;
            public int ChannelStatus;
            public int DiffCorrIn;
            public int BaseStation;
            public int EndOfPVT;
            public int EndOfAtt;
            public int EndOfMeas;
            public int XDOP;
            public int AuxAntPos;
            public int BaseVectorCart;
            public int BaseVectorGeod;
            public int GPSRawCA;
            public int QualityInd;
            /// <summary>
            /// Counts CRC-valid blocks whose id is defined in SBFid but has no case of its own in
            /// Parse's switch.
            /// </summary>
            public int UnparsedId;

            /// <summary>
            /// Zeroes the listed counters; ResetMsgCounters calls it for both the totals and the
            /// overrun counts.
            /// </summary>
            public void Reset()
            {
                this.PVTGeodetic = 0;
                this.PVTCartesian = 0;
                this.MeasEpoch = 0;
                this.ReceiverTime = 0;
                this.ReceiverStatus = 0;
                this.TrackingStatus = 0;
                this.ChannelStatus = 0;
                this.DiffCorrIn = 0;
                this.BaseStation = 0;
                this.EndOfPVT = 0;
                this.EndOfAtt = 0;
                this.EndOfMeas = 0;
                this.XDOP = 0;
                this.AuxAntPos = 0;
                this.BaseVectorCart = 0;
                this.BaseVectorGeod = 0;
                this.GPSRawCA = 0;
                this.UnparsedId = 0;
            }

            /// <summary>
            /// Increment message counters
            /// </summary>
            /// <param name="obj"></param>
            public void IncrementCounters(MessageCounters obj)
            {
                // Adds the per-call counts onto the running totals. For example, a total of 40
                // PVTGeodetic blocks plus a call that saw 2 gives 42.
                this.PVTGeodetic += obj.PVTGeodetic;
                this.PVTCartesian += obj.PVTCartesian;
                this.AuxAntPos += obj.AuxAntPos;
                this.MeasEpoch += obj.MeasEpoch;
                this.XDOP += obj.XDOP;
                this.GPSRawCA += obj.GPSRawCA;
                this.ReceiverTime += obj.ReceiverTime;
                this.ReceiverStatus += obj.ReceiverStatus;
                this.TrackingStatus += obj.TrackingStatus;
                this.ChannelStatus += obj.ChannelStatus;
                this.DiffCorrIn += obj.DiffCorrIn;
                this.BaseStation += obj.BaseStation;
                this.BaseVectorCart += obj.BaseVectorCart;
                this.BaseVectorGeod += obj.BaseVectorGeod;
                this.EndOfPVT += obj.EndOfPVT;
                this.EndOfAtt += obj.EndOfAtt;
                this.EndOfMeas += obj.EndOfMeas;
                this.UnparsedId += obj.UnparsedId;
            }

            /// <summary>
            /// Increment overrun counters
            /// </summary>
            /// <param name="obj"></param>
            public void IncrementOverruns(MessageCounters obj)
            {
                // A type scores one overrun for the call when more than one block of it arrived in
                // the same Parse call. Two or three blocks each add exactly 1, and a single block
                // adds nothing.
                if (obj.PVTGeodetic > 1) ++this.PVTGeodetic;
                if (obj.PVTCartesian > 1) ++this.PVTCartesian;
                if (obj.AuxAntPos > 1) ++this.AuxAntPos;
                if (obj.MeasEpoch > 1) ++this.MeasEpoch;
                if (obj.XDOP > 1) ++this.XDOP;
                if (obj.GPSRawCA > 1) ++this.GPSRawCA;
                if (obj.ReceiverTime > 1) ++this.ReceiverTime;
                if (obj.ReceiverStatus > 1) ++this.ReceiverStatus;
                if (obj.TrackingStatus > 1) ++this.TrackingStatus;
                if (obj.ChannelStatus > 1) ++this.ChannelStatus;
                if (obj.DiffCorrIn > 1) ++this.DiffCorrIn;
                if (obj.BaseStation > 1) ++this.BaseStation;
                if (obj.BaseVectorCart > 1) ++this.BaseVectorCart;
                if (obj.BaseVectorGeod > 1) ++this.BaseVectorGeod;
                if (obj.EndOfPVT > 1) ++this.EndOfPVT;
                if (obj.EndOfAtt > 1) ++this.EndOfAtt;
                if (obj.EndOfMeas > 1) ++this.EndOfMeas;
                if (obj.UnparsedId > 1) ++this.UnparsedId;
            }
        }

        /// <summary>
        /// Latest decoded copy of each SBF block. Parse overwrites them, Invalidate replaces most
        /// of them with fresh instances, and the properties further down read them.
        /// </summary>
        private AuxAntPositions sAuxAntPositions;
        private BaseInfo sBaseInfo;
        private BaseStation sBaseStation;
        private DiffCorrIn sDiffCorrIn;
        private EndOfPVT sEndOfPVT;
        private EndOfAtt sEndOfAtt;
        private PVTGeodetic_v2 sPVTgeo;
        private ReceiverSetup sReceiverSetup;
        private ReceiverStatus_v2 sReceiverStatus;
        private LBandTrackerStatus sLBandTrackerStatus;
        private LBAS1DecoderStatus sLBandDecoderStatus;
        private ReceiverTime sReceiverTime;
        private ChannelStatus sChannelStatus;
        private QualityIndicators sQualityIndicators;
        private XDOP_v2 sXDOP_v2;

        /// <summary>
        /// Solution type from the most recent Main read. Aux1 uses it to demote an aux RTK fix to
        /// float while the main antenna is not fixed.
        /// </summary>
        private SolutionType mainMode;

        /// <summary>
        /// Makes SetupNMEAoutput send snp,2 only on its first call for this instance.
        /// </summary>
        private bool flgSetNmeaPrecision = false;
        /// <summary>
        /// Last baud rate sent for the NMEA port. Zero means none has been sent yet, so the first
        /// call with any nonzero rate sends scs.
        /// </summary>
        private int storedNmeaBaud = 0;

        /// <summary>
        /// Time of last DiffCorrIn SBF received
        /// </summary>
        private DateTime lastReceivedDiCo = DateTime.Now;

        // struct to store counted messages
        private readonly Crc16Ccitt crc16;
        /// <summary>
        /// Running totals per block type across all Parse calls. This is a mutable struct field, so
        /// Reset and the Increment methods change it in place. Making it readonly or a property
        /// would make those calls act on copies and lose the counts.
        /// </summary>
        private MessageCounters msgCount;
        /// <summary>
        /// Number of Parse calls in which each block type arrived more than once.
        /// </summary>
        private MessageCounters msgCountOverrun;

        /// <summary>
        /// Starts every decoder from its default and records the current time as the last
        /// correction time, so DiffCorrAge counts from construction. It also fixes the SBF port and
        /// the fix mode. No receiver command is queued here.
        /// </summary>
        public AsteRx(string sbfOutputPort, PositionFixMode fixmode)
            : base()
        {
            this.sPVTgeo = new PVTGeodetic_v2();
            this.sReceiverStatus = new ReceiverStatus_v2();
            this.sReceiverTime = new ReceiverTime();
            this.sBaseStation = new BaseStation();
            this.sBaseInfo = new BaseInfo();
            this.sDiffCorrIn = new DiffCorrIn();
            this.sAuxAntPositions = new AuxAntPositions();
            this.sXDOP_v2 = new XDOP_v2();
            this.sEndOfPVT = new EndOfPVT();
            this.sEndOfAtt = new EndOfAtt();
            this.sChannelStatus = new ChannelStatus();
            this.sReceiverSetup = new ReceiverSetup();
            this.sLBandTrackerStatus = new LBandTrackerStatus();
            this.sLBandDecoderStatus = new LBAS1DecoderStatus();
            this.sQualityIndicators = new QualityIndicators();

            this.msgCount = new MessageCounters();
            this.msgCountOverrun = new MessageCounters();

            // reset BaseInfo.DiffCorrAge if there is no base connection
            lastReceivedDiCo = DateTime.Now;

            // CRC-16-CCITT with a zero start value. Parse applies it to each block from byte 4 on
            // and compares the result with the value stored in bytes 2 and 3.
            crc16 = new Crc16Ccitt(InitialCrcValue.Zeros);

            sbfPort = sbfOutputPort;

            // FixMode decides which solution types Main and Aux1 report as a fix, and whether
            // EnableMessages and SetBaseInfo add LBand.
            this.FixMode = fixmode;
        }

        /// <summary>
        /// The Hard, Soft, StoredPosition, Configuration and Ephemeris resets are written to
        /// serialPort immediately, bypassing commandStack, and each disposes serialPort afterwards.
        /// RTK and Attitude only queue an ernf command and leave the port open. Invalidate clears
        /// the decoded data locally without sending anything, and any other value does nothing.
        /// </summary>
        public override void Reset(ResetType Type)
        {
            Byte[] cmdBuffer;

            switch (Type)
            {
                case ResetType.Hard:
                    cmdBuffer = encoding.GetBytes("erst,Hard,None\r\n");
                    serialPort.Write(cmdBuffer, 0, cmdBuffer.Length);
                    serialPort.Dispose();
                    break;
                case ResetType.Soft:
                    cmdBuffer = encoding.GetBytes("erst,Soft,None\r\n");
                    serialPort.Write(cmdBuffer, 0, cmdBuffer.Length);
                    serialPort.Dispose();
                    break;
                case ResetType.StoredPosition:
                    cmdBuffer = encoding.GetBytes("erst,Soft,PVTData\r\n");
                    serialPort.Write(cmdBuffer, 0, cmdBuffer.Length);
                    serialPort.Dispose();
                    break;
                case ResetType.Configuration:
                    cmdBuffer = encoding.GetBytes("erst,Soft,Config\r\n");
                    serialPort.Write(cmdBuffer, 0, cmdBuffer.Length);
                    serialPort.Dispose();
                    break;
                case ResetType.Ephemeris:
                    cmdBuffer = encoding.GetBytes("erst,Soft,SatData\r\n");
                    serialPort.Write(cmdBuffer, 0, cmdBuffer.Length);
                    serialPort.Dispose();
                    break;
                case ResetType.RTK:
                    // Queued on commandStack instead of written directly, so serialPort is neither
                    // written nor disposed in this case.
                    commandStack.Add("ernf,PVT+AmbRTK");
                    break;
                case ResetType.Attitude:
                    commandStack.Add("ernf,GNSSAttitude+AmbGNSSAttitude");
                    break;
                case ResetType.Invalidate:
                    // Clears only local state; the receiver itself is not told anything.
                    this.Invalidate();
                    break;
                default: break;
            }
        }

        /// <summary>
        /// Setup receiver for Rover
        /// </summary>
        /// <param name="DiCoType">DiffCorr format</param>
        /// <param name="ChannelConfig">Channel configuration</param>
        /// <param name="DiCoPort">Port for DiffCorr in</param>
        /// <param name="MaxAge">Max. age of DiffCorr</param>
        /// <param name="HighFixReliability">Use high reliability</param>
        public override void SetupAsRover(DiffCorrType DiCoType,
            ChannelConfiguration ChannelConfig, String DiCoPort, int MaxAge,
            Boolean HighFixReliability, Boolean SBAS, bool GLONASS, bool GALILEO, 
            bool PPP, bool VRS)
        {
            // Output streams are turned off before any mode change is queued. Nothing in this
            // method turns them back on: EnableMessages restores the SBF streams and
            // SetupNMEAoutput restores NMEA.
            DisableMessages();

            // Builds the position-mode list in a fixed order. For example, SBAS true and PPP false
            // give spm,Rover,StandAlone+SBAS+DGPS+RTKFixed.
            string smode = "StandAlone";
            if (SBAS) smode += "+SBAS";
            smode += "+DGPS+RTKFixed";
            if (PPP) smode += "+PPP";
            commandStack.Add("spm,Rover," + smode);
            // Fixed PVT elevation mask of 10; setting ElevationMask later queues a different value
            // after this one.
            commandStack.Add("sem,PVT,10");
            if (PPP)
            {
                commandStack.Add("spas, DGPS+RTKFixed");
            }

            // setup multi antenna
            if (ChannelConfig == ChannelConfiguration.HeadingDF)
            {
                // HeadingDF is the only configuration that enables multi-antenna. The
                // IsMultiAntenna flag set here later makes EnableMessages add AuxAntPositions and
                // EndOfAtt to Group1, which Aux1 depends on.
                commandStack.Add("sga,MultiAntenna");
                this.IsMultiAntenna = true;
            }
            else
            {
                commandStack.Add("sga,None");
                this.IsMultiAntenna = false;
            }

            // The same constellation list goes to both sst and ssu. For example, SBAS and GLONASS
            // without GALILEO give GPS+SBAS+GLONASS.
            string consts = "GPS";
            if (SBAS) consts += "+SBAS";
            if (GLONASS) consts += "+GLONASS";
            if (GALILEO) consts += "+GALILEO";

            commandStack.Add("sst," + consts);
            commandStack.Add("ssu," + consts);

            string sRtkNetwClass;
            // The network RTK class defaults to auto and becomes VRS only when VRS is true.
            sRtkNetwClass = "auto";
            if (VRS) sRtkNetwClass = "VRS";
            commandStack.Add("snrc," + sRtkNetwClass);

            // MaxAge becomes the second sdca value; the first sdca value and the sdcu value are
            // fixed inside SetupMaxDiffAge.
            this.SetupMaxDiffAge(MaxAge);

            this.SetupDiffCorr(DiCoPort, DiCoType);

            // The correction port is always set to 19200 baud here, whatever DiCoType is.
            commandStack.Add(string.Format("scs,{0},baud19200", DiCoPort));

            // Queued last, so the eccf save follows every setup command added above.
            this.SaveCurrentConfiguration();
        }

        /// <summary>
        /// Setup NTRIP connection (GGA output, DiffCorr input)
        /// </summary>
        /// <param name="DiCoPort"></param>
        /// <param name="DiCoType"></param>
        /// <param name="GgaPort"></param>
        public override void SetupNtripConnection(String DiCoPort, DiffCorrType DiCoType, String GgaPort, Int32 GgaInterval)
        {
            // setup data corrections
            if (DiCoType == DiffCorrType.CMR)
                commandStack.Add(string.Format("sdio,{0},CMRv2", DiCoPort));
            // Each type is tested on its own. None, or any other value, adds no correction sdio
            // here, whereas SetupDiffCorr queues an explicit none.
            if (DiCoType == DiffCorrType.RTCMv2)
                commandStack.Add(string.Format("sdio,{0},RTCMv2", DiCoPort));
            if (DiCoType == DiffCorrType.RTCMv3)
                commandStack.Add(string.Format("sdio,{0},RTCMv3", DiCoPort));

            // setup GGA output
            commandStack.Add(string.Format("sdio,{0},,NMEA", GgaPort));
            // GGA goes out on GGA_Stream of GgaPort every GgaInterval seconds. For example,
            // GgaPort COM2 and GgaInterval 5 give sno,Stream2,COM2,GGA,sec5.
            commandStack.Add(string.Format("sno,{0},{1},GGA,sec{2}", GGA_Stream, GgaPort, GgaInterval));

            // setup ports
            commandStack.Add(string.Format("scs,{0},baud19200", DiCoPort));
            // When GGA and corrections share a port, the baud command is sent only once.
            if (!GgaPort.Equals(DiCoPort))
                commandStack.Add(string.Format("scs,{0},baud19200", GgaPort));
        }

        /// <summary>
        /// Setup port for DiffCorrIn
        /// </summary>
        /// <param name="DiCoPort"></param>
        /// <param name="DiCoType"></param>
        public override void SetupDiffCorr(string DiCoPort, DiffCorrType DiCoType)
        {
            // Sets the input format on DiCoPort. None queues an explicit none, and a value outside
            // the four cases queues nothing.
            switch (DiCoType)
            {
                case DiffCorrType.RTCMv2:
                    commandStack.Add(string.Format("sdio,{0},RTCMv2", DiCoPort));
                    break;
                case DiffCorrType.RTCMv3:
                    commandStack.Add(string.Format("sdio,{0},RTCMv3", DiCoPort));
                    break;
                case DiffCorrType.CMR:
                    commandStack.Add(string.Format("sdio,{0},CMRv2", DiCoPort));
                    break;
                case DiffCorrType.None:
                    commandStack.Add(string.Format("sdio,{0},none", DiCoPort));
                    break;
            }
        }

        /// <summary>
        /// Set max. age of differential corrections
        /// </summary>
        /// <param name="MaxAge"></param>
        public override void SetupMaxDiffAge(Int32 MaxAge)
        {
            // MaxAge 30 gives sdca,1800,30. Both commands are queued on every call, even when the
            // value is unchanged.
            commandStack.Add(string.Format("sdca,{0},{1}", 1800, MaxAge));
            commandStack.Add("sdcu,,3600");
        }

        /// <summary>
        /// Configure NMEA output.
        /// </summary>
        /// <param name="Baudrate"></param>
        /// <param name="Interval"></param>
        /// <param name="Messages"></param>
        public override void SetupNMEAoutput(Int32 Baudrate, float Interval, Int32 Messages)
        {
            // Messages is a bit mask. Each listed bit appends its sentence name plus a '+', and
            // the final '+' is then removed, so 0x82 becomes GGA+RMC. A mask of zero sends none
            // and turns the stream's sentences off.
            string SElements = "";
            string SIntervalUnit;
            if (Messages == 0)
            {
                SElements = "none";
            }
            else
            {
                if ((Messages & 0x1) == 1) SElements += "ALM+";
                if ((Messages & 0x2) == 2) SElements += "GGA+";
                if ((Messages & 0x4) == 4) SElements += "GLL+";
                if ((Messages & 0x8) == 8) SElements += "GNS+";
                if ((Messages & 0x10) == 16) SElements += "GRS+";
                if ((Messages & 0x20) == 32) SElements += "GSA+";
                if ((Messages & 0x40) == 64) SElements += "GSV+";
                if ((Messages & 0x80) == 128) SElements += "RMC+";
                if ((Messages & 0x100) == 256) SElements += "VTG+";
                if ((Messages & 0x200) == 512) SElements += "ZDA+";
                if ((Messages & 0x400) == 1024) SElements += "GBS+";
                if ((Messages & 0x800) == 2048) SElements += "GST+";
                if ((Messages & 0x4000) == 16384) SElements += "DTM+";

                // remove trailing +
                SElements = SElements.Remove(SElements.Length - 1);
            }

            // 1: check if a NMEA port has been specified 
            if (String.IsNullOrEmpty(this.NmeaPort))
            {
                // Writing the fallback back into NmeaPort means later calls and DisableMessages
                // address the same port.
                this.NmeaPort = NMEA_Port;
            }

            // 2: if any configuration parameter changed, store new settings
            if (!this.NmeaPort.Equals(this.storedNmeaPort))
            {
                // sdio is sent only when the port differs from the stored one. The stored value is
                // updated at the same time, so repeated calls with the same port skip it.
                commandStack.Add(string.Format("sdio,{0},,NMEA", this.NmeaPort));
                this.storedNmeaPort = this.NmeaPort;
            }

            // Intervals below one second are sent in milliseconds and printed with no decimals.
            // For example, 0.2 becomes msec200 and 2 becomes sec2.
            SIntervalUnit = (Interval < 1 ? "msec" : "sec");
            if (Interval < 1) Interval *= 1000;
            commandStack.Add(string.Format("sno,{0},{1},{2},{3}{4:F0}",
                NMEA_Stream, this.NmeaPort, SElements, SIntervalUnit, Interval));

            // The baud rate is sent again only when it changes. The first call always sends it
            // unless Baudrate is 0.
            if (!Baudrate.Equals(this.storedNmeaBaud))
            {
                commandStack.Add(string.Format("scs,{0},baud{1}", this.NmeaPort, Baudrate));
                this.storedNmeaBaud = Baudrate;
            }

            if (!this.flgSetNmeaPrecision)
            {
                this.flgSetNmeaPrecision = true;
                commandStack.Add("snp,2");
            }
        }

        /// <summary>
        /// Store configuration to non-volatile memory
        /// </summary>
        public override void SaveCurrentConfiguration()
        {
            // Queues eccf with Current and Boot. SetupAsRover calls this as its final step, so the
            // save comes after all of its queued setup.
            commandStack.Add("eccf,Current,Boot");
        }

        /// <summary>
        /// Change operation mode
        /// </summary>
        /// <param name="Mode"></param>
        public override void ChangeOperationMode(PositionFixMode Mode)
        {
            // Only SBAS, RTK and TERRASTAR are handled, and FixMode changes only together with the
            // queued spm command. Any other mode leaves both the receiver and FixMode unchanged.
            // Only the SBAS case also adds SBAS tracking through sst,+SBAS.
            switch (Mode)
            {
                case PositionFixMode.SBAS:
                    commandStack.Add("sst,+SBAS");
                    commandStack.Add("spm,Rover,StandAlone+DGPS+SBAS");
                    this.FixMode = PositionFixMode.SBAS;
                    break;
                case PositionFixMode.RTK:
                    commandStack.Add("spm,Rover,StandAlone+DGPS+SBAS+RTKFixed");
                    this.FixMode = PositionFixMode.RTK;
                    break;
                case PositionFixMode.TERRASTAR:
                    commandStack.Add("spm,Rover,StandAlone+DGPS+SBAS+PPP+RTKFixed");
                    this.FixMode = PositionFixMode.TERRASTAR;
                    break;
            }
        }

        /// <summary>
        /// Sets SBF output on sbfPort to none while the streams are defined. The final sdio, queued
        /// after every stream, switches SBF output back on, so new stream commands belong before
        /// it.
        /// </summary>
        public override void EnableMessages()
        {
            commandStack.Add(string.Format("sdio,{0},cmd,none", this.sbfPort));

            // When _isLogging is set, raw measurement and navigation blocks go out on Stream4 once
            // per second.
            if (this._isLogging)
            {
                commandStack.Add(string.Format("sso,{0},{1},{2},sec1", SBF_Stream4, this.sbfPort,
                "Commands+MeasEpoch+MeasExtra+EndOfMeas+GPSRawCA+GPSNav+GLORawCA+GLONav"));
            }
            // add status and base info data
            string modes = (this.FixMode == PositionFixMode.TERRASTAR) ? "BaseStation+DiffCorrIn+LBand" : "BaseStation+DiffCorrIn";
            // Base and correction blocks are sent on change. TERRASTAR mode also adds LBand, the
            // same choice SetBaseInfo makes.
            commandStack.Add(string.Format("sso,{0},{1},{2},OnChange", SBF_Stream3, this.sbfPort, modes));
            // Channel, receiver status and quality blocks are sent every 5 seconds, the same as
            // SetChannelInfo(true).
            commandStack.Add(string.Format("sso,{0},{1},ChannelStatus+ReceiverStatus+QualityInd,sec5", GGA_Stream, this.sbfPort));

            // add solution message group
            string recInterval;
            // Interval 200 selects 200 ms output. Any other value, including the default 0,
            // selects 100 ms.
            switch (Interval)
            {
                case 200: recInterval = "msec200"; break;
                default: recInterval = "msec100"; break;
            }
            // Group1 bundles the solution blocks that feed Main, DOP and UTC. Multi-antenna mode
            // adds the aux position and end-of-attitude blocks used by Aux1.
            string msgGroup = "PVTGeodetic+DOP+ReceiverTime+EndOfPVT";
            if (this.IsMultiAntenna) msgGroup += "+AuxAntPositions+EndOfAtt";
            commandStack.Add(string.Format("ssgp,Group1,{0}", msgGroup));
            commandStack.Add(string.Format("sso,{0},{1},Group1,{2}", SBF_Stream1, this.sbfPort, recInterval));

            // enable receiving SBF
            commandStack.Add(string.Format("sdio,{0},cmd,sbf", this.sbfPort));
        }

        public override void DisableMessages()
        {
            commandStack.Add(string.Format("sdio,{0},,none", this.sbfPort));

            // NMEA output
            commandStack.Add(string.Format("sno,{1},{0},none,off", this.NmeaPort, NMEA_Stream));

            // Binary output
            commandStack.Add(string.Format("sso,{1}+{2}+{3}+{4},{0},none,off", this.sbfPort,
                SBF_Stream1, SBF_Stream2, SBF_Stream3, SBF_Stream4));
        }

        /// <summary>
        /// Zeroes both the totals and the overrun counts that GetMessageCounterInfo and
        /// GetMessageCounterOverrunInfo report.
        /// </summary>
        public override void ResetMsgCounters()
        {
            this.msgCount.Reset();
            this.msgCountOverrun.Reset();
        }

        /// <summary>
        /// Each block starts with a two-byte sync word, then the CRC in bytes 2 and 3, the id in
        /// bytes 4 and 5 and the length in bytes 6 and 7. Complete blocks with a matching CRC are
        /// decoded. The bytes from wherever scanning stopped become the new rxBuffer, so a block
        /// split across reads is finished on a later call. Counts collected in cntSBF are merged
        /// once per call.
        /// </summary>
        protected override void Parse()
        {
            Int32 i = 0;
            MessageCounters cntSBF = new MessageCounters();

            // Stopping 8 bytes short of the end keeps a possibly split header in the leftover. For
            // example, with 100 bytes the scan ends at i = 92, and bytes 92 to 99 are carried
            // over.
            while (i < rxBuffer.Length - 8)
            {
                // The sync word is compared with the first byte as the high byte. The id, length
                // and CRC below are read with BitConverter, which uses the machine's byte order.
                if ((((rxBuffer[i] & 0xff) << 8) | rxBuffer[i + 1]) == Septentrio.SYNC)
                {
                    if (rxBuffer.Length < i + 8)
                    {
                        // buffer too short for ID - read more data
                        break;
                    }

                    Int16 Len;
                    // The full 16-bit field is tried first as an SBFid.
                    Septentrio.SBFid sbfId = (Septentrio.SBFid)BitConverter.ToInt16(rxBuffer, i + 4);

                    // Workaround of an AsteRx bug: BlockId is 15bits with bits 14 and 15 of the second byte set to 0
                    // instead of the revion number
                    if (!Enum.IsDefined(typeof(Septentrio.SBFid), sbfId))
                    {
                        // Keeps 13 bits: the low five bits of byte 5 as the high part, plus byte
                        // 4.
                        sbfId = (SBFid)unchecked((Int16)(((rxBuffer[i + 5] & 0x1f) << 8) | rxBuffer[i + 4]));
                    }


                    // Ids that are still unknown advance the scan by a fixed 8 bytes instead of
                    // trusting their length field.
                    if (Enum.IsDefined(typeof(Septentrio.SBFid), sbfId))
                    {
                        Len = BitConverter.ToInt16(rxBuffer, i + 6);
                        // A zero or negative length cannot move the scan forward. Lengths with the
                        // top bit set also read as negative, since Len is a signed Int16. The sync
                        // byte is zeroed and parsing stops, so the kept bytes no longer match a
                        // sync word at this spot on the next call.
                        if (Len <= 0)
                        {
                            rxBuffer[i] = 0x00;
                            break;
                        }

                        // The block has not fully arrived. i is not advanced, so the leftover
                        // starts at this sync word and the block is tried again once more data is
                        // appended.
                        if (rxBuffer.Length < i + Len)
                        {
                            // buffer too short for block length - read more data
                            ++cntBufferWarnings;
                            break;
                        }

                        // Copies exactly one block, so each decoder struct indexes from the start
                        // of the block.
                        Byte[] MsgBlock = new Byte[Len];
                        Array.Copy(rxBuffer, i, MsgBlock, 0, Len);

                        UInt16 crc1 = BitConverter.ToUInt16(MsgBlock, 2);
                        UInt16 crc2 = crc16.ComputeChecksum(MsgBlock, 4, MsgBlock.Length);
                        // On a mismatch nothing is decoded, but i still advances by Len, skipping
                        // over the bytes the header claimed.
                        if (crc1 == crc2)
                        {
                            switch (sbfId)
                            {
                                case Septentrio.SBFid.PVTGeodetic_v2:
                                    this.sPVTgeo.Parse(MsgBlock);
                                    ++cntSBF.PVTGeodetic;
                                    break;
                                case Septentrio.SBFid.ReceiverTime:
                                    this.sReceiverTime.Parse(MsgBlock);
                                    ++cntSBF.ReceiverTime;
                                    break;
                                case Septentrio.SBFid.ReceiverStatus_v2:
                                    this.sReceiverStatus.Parse(MsgBlock);
                                    ++cntSBF.ReceiverStatus;
                                    break;
                                case Septentrio.SBFid.ChannelStatus:
                                    this.sChannelStatus.Parse(MsgBlock);
                                    ++cntSBF.ChannelStatus;
                                    break;
                                case Septentrio.SBFid.BaseStation:
                                    this.sBaseStation.Parse(MsgBlock);
                                    ++cntSBF.BaseStation;
                                    break;
                                case Septentrio.SBFid.DiffCorrIn:
                                    this.sDiffCorrIn.Parse(MsgBlock);
                                    ++cntSBF.DiffCorrIn;
                                    break;
                                case Septentrio.SBFid.EndOfPVT:
                                    this.sEndOfPVT.Parse(MsgBlock);
                                    ++cntSBF.EndOfPVT;
                                    break;
                                // EndOfMeas is recognised but neither decoded nor counted, so it
                                // does not reach UnparsedId either.
                                case Septentrio.SBFid.EndOfMeas:
                                    break;
                                case Septentrio.SBFid.XDOP_v2:
                                    this.sXDOP_v2.Parse(MsgBlock);
                                    ++cntSBF.XDOP;
                                    break;
                                case Septentrio.SBFid.AuxAntPositions:
                                    this.sAuxAntPositions.Parse(MsgBlock);
                                    ++cntSBF.AuxAntPos;
                                    break;
                                case Septentrio.SBFid.EndOfAttitude:
                                    this.sEndOfAtt.Parse(MsgBlock);
                                    ++cntSBF.EndOfAtt;
                                    break;
                                // ReceiverSetup and the two L-band blocks are decoded without
                                // being counted.
                                case Septentrio.SBFid.ReceiverSetup:
                                    this.sReceiverSetup.Parse(MsgBlock);
                                    break;
                                case Septentrio.SBFid.LBandTrackerStatus:
                                    this.sLBandTrackerStatus.Parse(MsgBlock);
                                    break;
                                case Septentrio.SBFid.LBAS1DecoderStatus:
                                    this.sLBandDecoderStatus.Parse(MsgBlock);
                                    break;
                                case Septentrio.SBFid.QualityInd:
                                    this.sQualityIndicators.Parse(MsgBlock);
                                    ++cntSBF.QualityInd;
                                    break;
                                // Defined ids without a case of their own only increment
                                // UnparsedId.
                                default:
                                    ++cntSBF.UnparsedId;
                                    break;
                            }

                        }
                        else
                        {
                            ++cntCrcErrors;
                        }
                    }
                    else
                    {
                        // Together with the minus one and the loop's i++, this steps exactly over
                        // the 8-byte header.
                        Len = 8;
                    }

                    // Minus one because the i++ below follows. For example, a block at i = 10 with
                    // Len 96 puts the next sync check at i = 106.
                    i += Len - 1;
                }

                // Where no sync word matches, the scan moves forward one byte at a time.
                i++;
            }

            // Totals grow by every count, and overruns grow by one for each type that appeared
            // more than once in this call.
            this.msgCount.IncrementCounters(cntSBF);
            this.msgCountOverrun.IncrementOverruns(cntSBF);

            // Everything from i onward is kept, whether i stopped at an incomplete block, at a
            // header with a zeroed sync byte, or at the last eight bytes.
            Int32 DataRemainLen = rxBuffer.Length - i;
            Byte[] DataRemain = new Byte[DataRemainLen];

            Array.Copy(rxBuffer, i, DataRemain, 0, DataRemainLen);
            rxBuffer = DataRemain;
        }

        /// <summary>
        /// Replaces the listed decoders with new instances. The struct decoders shown here then
        /// have TOW zero again, so getters gated on TOW return empty values until fresh blocks
        /// arrive. sQualityIndicators is not among the replaced decoders. The base class Invalidate
        /// runs last.
        /// </summary>
        protected override void Invalidate()
        {
            this.sPVTgeo = new PVTGeodetic_v2();
            this.sReceiverStatus = new ReceiverStatus_v2();
            this.sReceiverTime = new ReceiverTime();
            this.sBaseStation = new BaseStation();
            this.sBaseInfo = new BaseInfo();
            this.sDiffCorrIn = new DiffCorrIn();
            this.sAuxAntPositions = new AuxAntPositions();
            this.sXDOP_v2 = new XDOP_v2();
            this.sEndOfPVT = new EndOfPVT();
            this.sEndOfAtt = new EndOfAtt();
            this.sChannelStatus = new ChannelStatus();
            this.sReceiverSetup = new ReceiverSetup();
            this.sLBandTrackerStatus = new LBandTrackerStatus();
            this.sLBandDecoderStatus = new LBAS1DecoderStatus();

            base.Invalidate();
        }

        /// <summary>
        /// Enable/Disable base station info report
        /// </summary>
        /// <param name="enable"></param>
        public void SetBaseInfo(bool enable)
        {
            // Turns Stream3 on with the same block list EnableMessages uses, or off. This only
            // queues the command.
            if (enable)
            {
                string modes = (this.FixMode == PositionFixMode.TERRASTAR) ? "BaseStation+DiffCorrIn+LBand" : "BaseStation+DiffCorrIn";
                commandStack.Add(string.Format("sso,{0},{1},{2},OnChange", SBF_Stream3, this.sbfPort, modes));
            }
            else
            {
                commandStack.Add(string.Format("sso,{0},{1},none,off", SBF_Stream3, this.sbfPort));
            }
        }

        /// <summary>
        /// Enable/Disable detailed channel info report
        /// </summary>
        /// <param name="enable"></param>
        public void SetChannelInfo(bool enable)
        {
            // Enabling repeats the 5-second status output from EnableMessages. Disabling stops
            // channel, status and quality updates, so Sats_Main, CPULoad and the quality
            // properties keep their last values.
            if (enable)
            {
                commandStack.Add(string.Format("sso,{0},{1},ChannelStatus+ReceiverStatus+QualityInd,sec5", GGA_Stream, this.sbfPort));
            }
            else
            {
                commandStack.Add(string.Format("sso,{0},{1},none,off", GGA_Stream, this.sbfPort));
            }

        }

        /// <summary>
        /// Set signal level of GeneralPurpose1 (GPIO)
        /// </summary>
        /// <param name="LevelHigh"></param>
        public void SetGPIO(Boolean LevelHigh)
        {
            // Queues sgpf to set GP1 as an output at the chosen level.
            commandStack.Add("sgpf,GP1,Output,," + (LevelHigh ? "LevelHigh" : "LevelLow"));
        }

        /// <summary>
        /// Formats seven of the running totals, for example PVT:42, ATT:0, RCV:8, DIF:3, CHA:8,
        /// EOP:42, EOA:0.
        /// </summary>
        public string GetMessageCounterInfo()
        {
            return string.Format("PVT:{0}, ", this.msgCount.PVTGeodetic)
                + string.Format("ATT:{0}, ", this.msgCount.AuxAntPos)
                + string.Format("RCV:{0}, ", this.msgCount.ReceiverStatus)
                + string.Format("DIF:{0}, ", this.msgCount.DiffCorrIn)
                + string.Format("CHA:{0}, ", this.msgCount.ChannelStatus)
                + string.Format("EOP:{0}, ", this.msgCount.EndOfPVT)
                + string.Format("EOA:{0}", this.msgCount.EndOfAtt);
        }

        /// <summary>
        /// Same layout, but each number counts the Parse calls in which that block type arrived
        /// more than once.
        /// </summary>
        public string GetMessageCounterOverrunInfo()
        {
            return string.Format("PVT:{0}, ", this.msgCountOverrun.PVTGeodetic)
                + string.Format("ATT:{0}, ", this.msgCountOverrun.AuxAntPos)
                + string.Format("RCV:{0}, ", this.msgCountOverrun.ReceiverStatus)
                + string.Format("DIF:{0}, ", this.msgCountOverrun.DiffCorrIn)
                + string.Format("CHA:{0}, ", this.msgCountOverrun.ChannelStatus)
                + string.Format("EOP:{0}, ", this.msgCountOverrun.EndOfPVT)
                + string.Format("EOA:{0}", this.msgCountOverrun.EndOfAtt);
        }

        /// <summary>
        /// Position solution of the main antenna
        /// </summary>
        public override PVT Main
        {
            get
            {
                // Builds a new PVT from the last PVTGeodetic block on every read. The geoid
                // undulation is subtracted from the altitude, and the Cartesian position stays at
                // zero.
                PVT pvt = new PVT();
                pvt.geoPos.lat = this.sPVTgeo.Lat;
                pvt.geoPos.lon = this.sPVTgeo.Lon;
                pvt.geoPos.alt = this.sPVTgeo.Alt - this.sPVTgeo.GeoidUndulation;
                pvt.TOW = this.sPVTgeo.TOW;
                pvt.WNc = this.sPVTgeo.WNc;
                pvt.NrSV = this.sPVTgeo.NrSV;
                pvt.MeanCorrAge = this.sPVTgeo.MeanCorrAge;
                pvt.pError = this.sPVTgeo.pError;
                pvt.geoVel.Ve = this.sPVTgeo.Ve;
                pvt.geoVel.Vn = this.sPVTgeo.Vn;
                pvt.geoVel.Vu = this.sPVTgeo.Vu;
                pvt.carPos.x = 0;
                pvt.carPos.y = 0;
                pvt.carPos.z = 0;

                // Mode numbers map to solution types. 3, 7 to 9 and any other value, including 0
                // from an empty or invalidated block, become NoSolution.
                switch (this.sPVTgeo.Mode)
                {
                    case 1: pvt.Mode = SolutionType.Autonomous; break;
                    case 2: pvt.Mode = SolutionType.DGPS; break;
                    case 4: pvt.Mode = SolutionType.RTK_Fixed; break;
                    case 5: pvt.Mode = SolutionType.RTK_Float; break;
                    case 6: pvt.Mode = SolutionType.SBAS; break;
                    case 10: pvt.Mode = SolutionType.PPP; break;
                    default: pvt.Mode = SolutionType.NoSolution; break;
                }

                // Whether the result counts as a fix depends on FixMode: SBAS accepts SBAS or
                // DGPS, TERRASTAR accepts only PPP, and every other mode accepts only RTK_Fixed.
                switch (this.FixMode)
                {
                    case PositionFixMode.SBAS:
                        pvt.PositionFix = (pvt.Mode == SolutionType.SBAS || pvt.Mode == SolutionType.DGPS);
                        break;
                    case PositionFixMode.TERRASTAR:
                        pvt.PositionFix = (pvt.Mode == SolutionType.PPP);
                        break;
                    default:
                        pvt.PositionFix = (pvt.Mode == SolutionType.RTK_Fixed);
                        break;
                }

                // This read has a side effect: Aux1 compares against the cached value, so Main
                // should be read before Aux1 for the same epoch.
                this.mainMode = pvt.Mode;
                return pvt;
            }
        }

        /// <summary>
        /// Position solution of the auxiliary antenna
        /// </summary>
        public override PVT Aux1
        {
            get
            {
                PVT pvt = new PVT();
                // Without an AuxAntPositions block, or with no sub-block, the default PVT is
                // returned. Only SubBlocks[0] is used after this check.
                if (this.sAuxAntPositions.TOW == 0 || this.sAuxAntPositions.N < 1) return pvt;

                // radii of curvature (WGS84) at the main antenna latitude
                double sinLat = Math.Sin(this.sPVTgeo.Lat);
                // N, the prime-vertical radius, is the semi-major axis divided by sqrt(1 − e² sin²
                // lat). Lat is in radians, since it goes straight into Math.Sin.
                double radiusPrimeVertical = 6378137.0 / Math.Sqrt(1.0 - 0.0066943799901413165 * sinLat * sinLat);
                // The meridian radius is M = N³(1 − e²)/a², with the constant holding (1 − e²)/a².
                // At the equator N = 6378137 m and M ≈ 6335439 m.
                double radiusMeridian = radiusPrimeVertical * radiusPrimeVertical * radiusPrimeVertical * 2.441716318473417e-14;
                double radiusNorth = radiusMeridian + this.sPVTgeo.Alt;
                double radiusEast = (radiusPrimeVertical + this.sPVTgeo.Alt) * Math.Cos(this.sPVTgeo.Lat);

                // Metre offsets north and east of the main antenna become radian offsets. At the
                // equator and zero height, 1 m north adds about 1.58e-7 rad of latitude and 1 m
                // east about 1.57e-7 rad of longitude.
                pvt.geoPos.lat = this.sPVTgeo.Lat + this.sAuxAntPositions.SubBlocks[0].dNorth / radiusNorth;
                pvt.geoPos.lon = this.sPVTgeo.Lon + this.sAuxAntPositions.SubBlocks[0].dEast / radiusEast;
                // The up offset is added to the main ellipsoid height before the undulation is
                // removed, matching how Main computes its altitude.
                pvt.geoPos.alt = this.sPVTgeo.Alt + this.sAuxAntPositions.SubBlocks[0].dUp - this.sPVTgeo.GeoidUndulation;
                pvt.TOW = this.sAuxAntPositions.TOW;
                pvt.WNc = this.sAuxAntPositions.WNc;
                pvt.NrSV = this.sAuxAntPositions.SubBlocks[0].NrSV;
                pvt.pError = this.sAuxAntPositions.SubBlocks[0].Error;
                pvt.geoVel.Ve = (float)this.sAuxAntPositions.SubBlocks[0].EastVel;
                pvt.geoVel.Vn = (float)this.sAuxAntPositions.SubBlocks[0].NorthVel;
                pvt.geoVel.Vu = (float)this.sAuxAntPositions.SubBlocks[0].UpVel;

                // A nonzero error code means NoSolution. Ambiguity types other than 0 or 1 leave
                // Mode at the PVT default.
                if (pvt.pError == 0)
                {
                    switch (this.sAuxAntPositions.SubBlocks[0].AmbiguityType)
                    {
                        case 0: pvt.Mode = SolutionType.RTK_Fixed; break;
                        case 1: pvt.Mode = SolutionType.RTK_Float; break;
                    }
                }
                else
                {
                    pvt.Mode = SolutionType.NoSolution;
                }

                // aux antenna cannot be fixed while the main antenna is not
                if (pvt.Mode == SolutionType.RTK_Fixed && this.mainMode != SolutionType.RTK_Fixed)
                {
                    // Uses mainMode from the most recent Main read, not from the block decoded
                    // alongside this one.
                    pvt.Mode = SolutionType.RTK_Float;
                }

                // Only SBAS mode uses a different rule here. TERRASTAR, like RTK, requires
                // RTK_Fixed for the aux antenna.
                if (this.FixMode == PositionFixMode.SBAS)
                {
                    pvt.PositionFix = (pvt.Mode == SolutionType.SBAS);
                }
                else
                {
                    pvt.PositionFix = (pvt.Mode == SolutionType.RTK_Fixed);
                }

                return pvt;
            }
        }

        /// <summary>
        /// Base station and differential correction info
        /// </summary>
        public override BaseInfo Base
        {
            get
            {
                // Refreshes the cached sBaseInfo from the latest DiffCorrIn and BaseStation blocks
                // and returns it. Reading this getter also moves the age timer and can reset the
                // correction counter.
                this.sBaseInfo.TOW = this.sDiffCorrIn.TOW;
                this.sBaseInfo.WNc = this.sDiffCorrIn.WNc;
                this.sBaseInfo.BaseID = this.sBaseStation.BaseStationID;

                // The correction age is measured from the last read at which the message counter
                // changed, not from the block time. For example, a count of 120 at the previous
                // read and 121 now restarts the age at 0. The accepted count is set to the
                // received count.
                if (this.sBaseInfo.DiffCorrReceived != this.sDiffCorrIn.NrMessagesReceived)
                {
                    this.sBaseInfo.DiffCorrReceived = this.sDiffCorrIn.NrMessagesReceived;
                    this.sBaseInfo.DiffCorrAccepted = this.sDiffCorrIn.NrMessagesReceived;
                    this.lastReceivedDiCo = DateTime.Now;
                }

                // If no correction has ever been counted, the age grows from construction, since
                // the constructor set lastReceivedDiCo.
                TimeSpan age = DateTime.Now.Subtract(this.lastReceivedDiCo);
                this.sBaseInfo.DiffCorrAge = (float)age.TotalSeconds;

                // Mode values outside 0 to 2 keep the previous DiffCorrType.
                switch (this.sDiffCorrIn.Mode)
                {
                    case 0: this.sBaseInfo.DiffCorrType = DiffCorrType.RTCMv2; break;
                    case 1: this.sBaseInfo.DiffCorrType = DiffCorrType.CMR; break;
                    case 2: this.sBaseInfo.DiffCorrType = DiffCorrType.RTCMv3; break;
                }

                positionXYZ basePos = new positionXYZ();
                basePos.x = this.sBaseStation.X_L1_phase_center;
                basePos.y = this.sBaseStation.Y_L1_phase_center;
                basePos.z = this.sBaseStation.Z_L1_phase_center;

                // A changed base position zeroes the decoded message counter and recomputes the
                // LLA position. The stored count then no longer matches, so the age normally
                // restarts on a later read.
                if (!basePos.Equals(this.sBaseInfo.BaseECEF))
                {
                    this.sDiffCorrIn.NrMessagesReceived = 0;
                    this.sBaseInfo.BaseECEF = basePos;
                    this.sBaseInfo.BaseLLA = GpsReceiver.ECEFtoLLA(basePos);
                }

                // Main may be read up to three times here, each read building a fresh PVT and
                // refreshing mainMode. The baseline is computed only when a main position exists
                // and the base ECEF differs from a default positionXYZ; otherwise it is 0.
                bool hasPositions = (this.Main.geoPos.lat != 0 || this.Main.geoPos.lon != 0)
                    && !this.sBaseInfo.BaseECEF.Equals(new positionXYZ());
                if (hasPositions)
                {
                    this.sBaseInfo.BaseLine = (float)GpsReceiver.calcDistance(this.Main.geoPos, this.sBaseInfo.BaseLLA);
                }
                else
                {
                    this.sBaseInfo.BaseLine = 0f;
                }

                return this.sBaseInfo;
            }
        }

        /// <summary>
        /// PDOP, HDOP, VDOP
        /// </summary>
        public override float[] DOP
        {
            get
            {
                float[] dop = new float[3];
                // Returns three zeros until an XDOP block has been decoded.
                if (this.sXDOP_v2.TOW == 0) return dop;

                // Values arrive in hundredths, so a PDOP of 153 becomes 1.53.
                dop[0] = this.sXDOP_v2.PDOP / 100f;
                dop[1] = this.sXDOP_v2.HDOP / 100f;
                dop[2] = this.sXDOP_v2.VDOP / 100f;
                return dop;
            }
        }

        public override SatUsage Sats_Main
        {
            get
            {
                // Returns an empty usage until a ChannelStatus block has been decoded; Invalidate
                // brings this state back.
                if (this.sChannelStatus.TOW == 0) return new SatUsage();
                return this.sChannelStatus.Main;
            }
        }

        public override SatUsage Sats_Aux
        {
            get
            {
                if (this.sChannelStatus.TOW == 0) return new SatUsage();
                return this.sChannelStatus.Aux;
            }
        }

        public override byte CPULoad
        {
            get
            {
                // CPULoad, RxState and RxError all read 0 until a ReceiverStatus block arrives.
                if (this.sReceiverStatus.TOW == 0) return 0;
                return this.sReceiverStatus.CPULoad;
            }
        }

        public override int RxState
        {
            get
            {
                if (this.sReceiverStatus.TOW == 0) return 0;
                return this.sReceiverStatus.RxState;
            }
        }

        public override int RxError
        {
            get
            {
                if (this.sReceiverStatus.TOW == 0) return 0;
                return this.sReceiverStatus.RxError;
            }
        }

        public override int CrcErrors
        {
            // Count that Parse keeps of blocks whose CRC did not match.
            get { return cntCrcErrors; }
        }

        public override DateTime UTC
        {
            get
            {
                // Fallback returned whenever receiver time is not yet usable.
                DateTime utc = new DateTime(1980, 1, 1);
                // A zero or negative TOW or week number means receiver time has not been set.
                if (this.sReceiverTime.TOW <= 0 || this.sReceiverTime.WNc <= 0) return utc;

                // -128 marks a field as not available
                if (this.sReceiverTime.UTCYear == -128) return utc;
                if (this.sReceiverTime.UTCMonth == -128) return utc;
                if (this.sReceiverTime.UTCDay == -128) return utc;
                if (this.sReceiverTime.UTCHour == -128) return utc;
                if (this.sReceiverTime.UTCMin == -128) return utc;
                if (this.sReceiverTime.UTCSec == -128) return utc;

                // The two-digit UTCYear is counted from 2000.
                utc = new DateTime(2000 + this.sReceiverTime.UTCYear, this.sReceiverTime.UTCMonth, this.sReceiverTime.UTCDay,
                    this.sReceiverTime.UTCHour, this.sReceiverTime.UTCMin, this.sReceiverTime.UTCSec);
                return utc;
            }
        }

        public override int ElevationMask
        {
            set
            {
                // Zero or negative masks are ignored and nothing is queued.
                if (value > 0)
                {
                    commandStack.Add(string.Format("sem,PVT,{0}", value));
                }
            }
        }

        public override float GeoidUndulation
        {
            get
            {
                // 0 until a PVTGeodetic block with pError 0 arrives; a block with an error also
                // sets the stored value back to 0.
                if (this.sPVTgeo.TOW == 0) return 0f;
                return this.sPVTgeo.GeoidUndulation;
            }
        }

        public override float Speed
        {
            // Speed and both headings come from the inherited SpeedAndHeading values, not from
            // blocks decoded in this class.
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

        /// <summary>
        /// Read only by EnableMessages: 200 gives 200 ms solution output, and any other value gives
        /// 100 ms.
        /// </summary>
        public override int Interval { get; set; }

        /// <summary>
        /// L-band decoder status
        /// </summary>
        public override LBandInfo LBAS
        {
            get
            {
                LBandInfo info = new LBandInfo();
                // Fields stay at LBandInfo defaults until an LBAS1DecoderStatus block has been
                // decoded.
                if (this.sLBandDecoderStatus.TOW != 0)
                {
                    info.TOW = this.sLBandDecoderStatus.TOW;
                    info.WNc = this.sLBandDecoderStatus.WNc;
                    // The raw status and access bytes are cast directly to the enums.
                    info.Status = (LBandDecoderStatus)this.sLBandDecoderStatus.Status;
                    info.Access = (LBandAccessStatus)this.sLBandDecoderStatus.Access;
                    info.ProductActivationCode = this.sLBandDecoderStatus.PAC;
                }
                return info;
            }
        }

        /// <summary>
        /// The quality values are not gated on TOW. They read 0 until a QualityInd block is decoded
        /// and keep their values through Invalidate.
        /// </summary>
        public byte OverallQuality
        {
            get { return this.sQualityIndicators.OverallQuality; }
        }

        public byte CpuHeadroom
        {
            get { return this.sQualityIndicators.CpuHeadroom; }
        }

        public byte GnssSignalsMain
        {
            get { return this.sQualityIndicators.GnssSignalsMain; }
        }

        public byte GnssSignalsAux
        {
            get { return this.sQualityIndicators.GnssSignalsAux; }
        }

        public byte RFPowerLevelMain
        {
            get { return this.sQualityIndicators.RFPowerLevelMain; }
        }

        public byte RFPowerLevelAux
        {
            get { return this.sQualityIndicators.RFPowerLevelAux; }
        }

        /// <summary>
        /// Sub-block i starts at 16 + i × SBLength, so with SBLength 52 the second one begins at
        /// 68. Numeric fields are read only when Error is 0; otherwise that array element keeps its
        /// zeros.
        /// </summary>
        private struct BaseVectorCart
        {
            private byte N;
            private byte SBLength;
            private VectorInfoCart[] SubBlocks;
            private int TOW;
            private short WNc;

            public void Parse(Byte[] MsgBlock)
            {
                this.TOW = BitConverter.ToInt32(MsgBlock, 8);
                this.WNc = BitConverter.ToInt16(MsgBlock, 12);
                this.N = MsgBlock[14];
                this.SBLength = MsgBlock[15];
                // A fresh array is created on each call, so sub-blocks from an earlier block never
                // carry over.
                this.SubBlocks = new VectorInfoCart[this.N];

                for (int sb = 0; sb < this.N; sb++)
                {
                    int offset = sb * this.SBLength + 16;
                    this.SubBlocks[sb].NrSV = MsgBlock[offset];
                    this.SubBlocks[sb].Error = MsgBlock[offset + 1];
                    this.SubBlocks[sb].Mode = MsgBlock[offset + 2];
                    if (this.SubBlocks[sb].Error == 0)
                    {
                        this.SubBlocks[sb].X = BitConverter.ToDouble(MsgBlock, offset + 4);
                        this.SubBlocks[sb].Y = BitConverter.ToDouble(MsgBlock, offset + 12);
                        this.SubBlocks[sb].Z = BitConverter.ToDouble(MsgBlock, offset + 20);
                        // Velocities are single-precision in the block and are widened into the
                        // double fields.
                        this.SubBlocks[sb].Vx = BitConverter.ToSingle(MsgBlock, offset + 28);
                        this.SubBlocks[sb].Vy = BitConverter.ToSingle(MsgBlock, offset + 32);
                        this.SubBlocks[sb].Vz = BitConverter.ToSingle(MsgBlock, offset + 36);
                        // Azimuth, elevation, reference id and correction age are 16-bit values
                        // widened to int.
                        this.SubBlocks[sb].Azimuth = BitConverter.ToInt16(MsgBlock, offset + 40);
                        this.SubBlocks[sb].Elevation = BitConverter.ToInt16(MsgBlock, offset + 42);
                        this.SubBlocks[sb].ReferenceID = BitConverter.ToInt16(MsgBlock, offset + 44);
                        this.SubBlocks[sb].CorrAge = BitConverter.ToInt16(MsgBlock, offset + 46);
                        this.SubBlocks[sb].SignalInfo = BitConverter.ToInt32(MsgBlock, offset + 48);
                    }
                }
            }

            private struct VectorInfoCart
            {
                public byte Mode;
                public byte Error;
                public byte NrSV;
                public double X;
                public double Y;
                public double Z;
                public double Vx;
                public double Vy;
                public double Vz;
                public int Azimuth;
                public int Elevation;
                public int ReferenceID;
                public int CorrAge;
                public int SignalInfo;
            }
        }

        /// <summary>
        /// Same layout and offsets as BaseVectorCart, with east, north and up offsets in place of
        /// X, Y and Z.
        /// </summary>
        private struct BaseVectorGeod
        {
            private byte N;
            private byte SBLength;
            private VectorInfoGeod[] SubBlocks;
            private int TOW;
            private short WNc;

            public void Parse(Byte[] MsgBlock)
            {
                this.TOW = BitConverter.ToInt32(MsgBlock, 8);
                this.WNc = BitConverter.ToInt16(MsgBlock, 12);
                this.N = MsgBlock[14];
                this.SBLength = MsgBlock[15];
                this.SubBlocks = new VectorInfoGeod[this.N];

                for (int sb = 0; sb < this.N; sb++)
                {
                    int offset = sb * this.SBLength + 16;
                    this.SubBlocks[sb].NrSV = MsgBlock[offset];
                    this.SubBlocks[sb].Error = MsgBlock[offset + 1];
                    this.SubBlocks[sb].Mode = MsgBlock[offset + 2];
                    if (this.SubBlocks[sb].Error == 0)
                    {
                        this.SubBlocks[sb].East = BitConverter.ToDouble(MsgBlock, offset + 4);
                        this.SubBlocks[sb].North = BitConverter.ToDouble(MsgBlock, offset + 12);
                        this.SubBlocks[sb].Up = BitConverter.ToDouble(MsgBlock, offset + 20);
                        this.SubBlocks[sb].Ve = BitConverter.ToSingle(MsgBlock, offset + 28);
                        this.SubBlocks[sb].Vn = BitConverter.ToSingle(MsgBlock, offset + 32);
                        this.SubBlocks[sb].Vu = BitConverter.ToSingle(MsgBlock, offset + 36);
                        this.SubBlocks[sb].Azimuth = BitConverter.ToInt16(MsgBlock, offset + 40);
                        this.SubBlocks[sb].Elevation = BitConverter.ToInt16(MsgBlock, offset + 42);
                        this.SubBlocks[sb].ReferenceID = BitConverter.ToInt16(MsgBlock, offset + 44);
                        this.SubBlocks[sb].CorrAge = BitConverter.ToInt16(MsgBlock, offset + 46);
                        this.SubBlocks[sb].SignalInfo = BitConverter.ToInt32(MsgBlock, offset + 48);
                    }
                }
            }

            private struct VectorInfoGeod
            {
                public byte Mode;
                public byte Error;
                public byte NrSV;
                public double East;
                public double North;
                public double Up;
                public double Ve;
                public double Vn;
                public double Vu;
                public int Azimuth;
                public int Elevation;
                public int ReferenceID;
                public int CorrAge;
                public int SignalInfo;
            }
        }

        /// <summary>
        /// Type-1 channel sub-blocks begin at 17 + ch × SB1Length. The Type-2 signal sub-blocks of
        /// each channel follow at the channel's start + SB1Length + sig × SB2Length.
        /// </summary>
        private struct MeasEpoch_v2
        {
            private byte N1;
            private byte N2;
            private byte SB1Length;
            private byte SB2Length;
            private ChannelData1[] SubBlocks1;
            private ChannelData2[] SubBlocks2;
            private int TOW;
            private short WNc;

            public void Parse(Byte[] MsgBlock)
            {
                this.TOW = BitConverter.ToInt32(MsgBlock, 8);
                this.WNc = BitConverter.ToInt16(MsgBlock, 12);
                this.N1 = MsgBlock[14];
                this.SB1Length = MsgBlock[15];
                this.SB2Length = MsgBlock[16];
                this.SubBlocks1 = new ChannelData1[this.N1];

                for (int ch = 0; ch < this.N1; ch++)
                {
                    int offset1 = ch * this.SB1Length + 17;
                    this.SubBlocks1[ch].RxChannel = MsgBlock[offset1];
                    this.SubBlocks1[ch].Type = MsgBlock[offset1 + 1];
                    this.SubBlocks1[ch].SVID = MsgBlock[offset1 + 2];
                    this.SubBlocks1[ch].Misc = MsgBlock[offset1 + 3];
                    this.SubBlocks1[ch].CodeLSB = BitConverter.ToInt32(MsgBlock, offset1 + 4);
                    this.SubBlocks1[ch].Doppler = BitConverter.ToInt32(MsgBlock, offset1 + 8);
                    this.SubBlocks1[ch].CarrierLSB = BitConverter.ToInt16(MsgBlock, offset1 + 12);
                    this.SubBlocks1[ch].CarrierMSB = MsgBlock[offset1 + 14];
                    this.SubBlocks1[ch].CN0 = BitConverter.ToInt16(MsgBlock, offset1 + 15);
                    this.SubBlocks1[ch].LockTime = BitConverter.ToInt16(MsgBlock, offset1 + 16);
                    this.SubBlocks1[ch].ObsInfo = MsgBlock[offset1 + 18];
                    // N2 and SubBlocks2 are reassigned for every channel, so after Parse they
                    // describe only the last channel's signals.
                    this.N2 = MsgBlock[offset1 + 19];
                    this.SubBlocks2 = new ChannelData2[this.N2];

                    for (int sig = 0; sig < this.N2; sig++)
                    {
                        int offset2 = sig * this.SB2Length + offset1 + this.SB1Length;
                        this.SubBlocks2[sig].Type = MsgBlock[offset2];
                        this.SubBlocks2[sig].LockTime = BitConverter.ToInt16(MsgBlock, offset2 + 1);
                        this.SubBlocks2[sig].CN0 = BitConverter.ToInt16(MsgBlock, offset2 + 2);
                        this.SubBlocks2[sig].OffsetsMSB = MsgBlock[offset2 + 3];
                        this.SubBlocks2[sig].CarrierMSB = MsgBlock[offset2 + 4];
                        this.SubBlocks2[sig].ObsInfo = MsgBlock[offset2 + 5];
                        this.SubBlocks2[sig].CodeOffsetLSB = BitConverter.ToInt16(MsgBlock, offset2 + 6);
                        this.SubBlocks2[sig].CarrierLSB = BitConverter.ToInt16(MsgBlock, offset2 + 8);
                        this.SubBlocks2[sig].DopplerOffsetLSB = BitConverter.ToInt16(MsgBlock, offset2 + 10);
                    }
                }
            }

            private struct ChannelData1
            {
                public byte RxChannel;
                public byte Type;
                public byte SVID;
                public byte Misc;
                public int CodeLSB;
                public int Doppler;
                public short CarrierLSB;
                public byte CarrierMSB;
                public short CN0;
                public short LockTime;
                public byte ObsInfo;
            }

            private struct ChannelData2
            {
                public byte Type;
                public short LockTime;
                public short CN0;
                public byte OffsetsMSB;
                public byte CarrierMSB;
                public byte ObsInfo;
                public int CodeOffsetLSB;
                public short CarrierLSB;
                public int DopplerOffsetLSB;
            }
        }

        /// <summary>
        /// Reads fixed offsets of the Cartesian PVT layout. Unlike PVTGeodetic_v2, position and
        /// velocity are read whatever pError holds.
        /// </summary>
        private struct PVTCartesian_v2
        {
            private int SignalInfo;
            private ushort MeanCorrAge;
            private byte Mode;
            private byte NrSV;
            private byte pError;
            private short ReferenceID;
            private int TOW;
            private float Undulation;
            private float Vx;
            private float Vy;
            private float Vz;
            private short WNc;
            private double X;
            private double Y;
            private double Z;
            private float COG;
            private double RxClkBias;
            private float RxClkDrift;
            private byte TimeSystem;
            private byte Datum;
            private byte WACorrInfo;
            private byte AlertFlag;
            private byte NrBases;

            public void Parse(Byte[] MsgBlock)
            {
                this.TOW = BitConverter.ToInt32(MsgBlock, 8);
                this.WNc = BitConverter.ToInt16(MsgBlock, 12);
                this.Mode = MsgBlock[14];
                this.pError = MsgBlock[15];
                this.X = BitConverter.ToDouble(MsgBlock, 16);
                this.Y = BitConverter.ToDouble(MsgBlock, 24);
                this.Z = BitConverter.ToDouble(MsgBlock, 32);
                this.Undulation = BitConverter.ToSingle(MsgBlock, 40);
                this.Vx = BitConverter.ToSingle(MsgBlock, 44);
                this.Vy = BitConverter.ToSingle(MsgBlock, 48);
                this.Vz = BitConverter.ToSingle(MsgBlock, 52);
                this.COG = BitConverter.ToSingle(MsgBlock, 56);
                this.RxClkBias = BitConverter.ToDouble(MsgBlock, 60);
                this.RxClkDrift = BitConverter.ToSingle(MsgBlock, 68);
                this.TimeSystem = MsgBlock[72];
                this.Datum = MsgBlock[73];
                this.NrSV = MsgBlock[74];
                this.WACorrInfo = MsgBlock[75];
                this.ReferenceID = BitConverter.ToInt16(MsgBlock, 76);
                this.MeanCorrAge = BitConverter.ToUInt16(MsgBlock, 78);
                // SignalInfo is read as a 16-bit value into an int field.
                this.SignalInfo = BitConverter.ToInt16(MsgBlock, 80);
                this.AlertFlag = MsgBlock[84];
                this.NrBases = MsgBlock[85];
            }
        }

        /// <summary>
        /// Feeds Main, Aux1, Base and GeoidUndulation. TOW, week, mode, error, course and satellite
        /// fields are updated on every block; position and velocity only when pError is 0.
        /// </summary>
        private struct PVTGeodetic_v2
        {
            public double Alt;
            private float COG;
            public float GeoidUndulation;
            private byte Info;
            public double Lat;
            private short Length;
            public double Lon;
            public ushort MeanCorrAge;
            public byte Mode;
            public byte NrSV;
            public byte pError;
            private ushort ReferenceID;
            private byte System;
            public int TOW;
            public float Ve;
            public float Vn;
            public float Vu;
            public short WNc;

            public void Parse(Byte[] MsgBlock)
            {
                this.Length = BitConverter.ToInt16(MsgBlock, 6);
                this.TOW = BitConverter.ToInt32(MsgBlock, 8);
                this.WNc = BitConverter.ToInt16(MsgBlock, 12);
                this.Mode = MsgBlock[14];
                this.pError = MsgBlock[15];
                // A block with an error zeroes position and velocity, and Base then treats the
                // main position as absent when deciding on the baseline.
                if (this.pError == 0)
                {
                    this.Lat = BitConverter.ToDouble(MsgBlock, 16);
                    this.Lon = BitConverter.ToDouble(MsgBlock, 24);
                    this.Alt = BitConverter.ToDouble(MsgBlock, 32);
                    this.GeoidUndulation = BitConverter.ToSingle(MsgBlock, 40);
                    // North velocity comes before east in the block, the reverse of the order used
                    // in PVT.
                    this.Vn = BitConverter.ToSingle(MsgBlock, 44);
                    this.Ve = BitConverter.ToSingle(MsgBlock, 48);
                    this.Vu = BitConverter.ToSingle(MsgBlock, 52);
                }
                else
                {
                    this.Lat = 0;
                    this.Lon = 0;
                    this.Alt = 0;
                    this.GeoidUndulation = 0;
                    this.Vn = 0;
                    this.Ve = 0;
                    this.Vu = 0;
                }
                this.COG = BitConverter.ToSingle(MsgBlock, 56);
                this.System = MsgBlock[72];
                this.NrSV = MsgBlock[74];
                this.Info = MsgBlock[75];
                this.ReferenceID = BitConverter.ToUInt16(MsgBlock, 76);
                this.MeanCorrAge = BitConverter.ToUInt16(MsgBlock, 78);
            }
        }

        /// <summary>
        /// Holds raw DOP values in hundredths; the DOP property divides them by 100.
        /// </summary>
        private struct XDOP_v2
        {
            public short HDOP;
            private float HPL;
            private byte NrSV;
            public short PDOP;
            private short TDOP;
            public int TOW;
            public short VDOP;
            private float VPL;
            private short WNc;

            public void Parse(Byte[] MsgBlock)
            {
                this.TOW = BitConverter.ToInt32(MsgBlock, 8);
                this.WNc = BitConverter.ToInt16(MsgBlock, 12);
                this.NrSV = MsgBlock[14];
                this.PDOP = BitConverter.ToInt16(MsgBlock, 16);
                this.TDOP = BitConverter.ToInt16(MsgBlock, 18);
                this.HDOP = BitConverter.ToInt16(MsgBlock, 20);
                this.VDOP = BitConverter.ToInt16(MsgBlock, 22);
                this.HPL = BitConverter.ToSingle(MsgBlock, 24);
                this.VPL = BitConverter.ToSingle(MsgBlock, 28);
            }
        }

        private struct ReceiverStatus_v2
        {
            public byte CPULoad;
            public int RxState;
            public int RxError;
            public int TOW;
            private int Uptime;
            private short WNc;

            public void Parse(Byte[] MsgBlock)
            {
                // Feeds CPULoad, RxState and RxError; a TOW of zero marks the block as not yet
                // received.
                this.TOW = BitConverter.ToInt32(MsgBlock, 8);
                this.WNc = BitConverter.ToInt16(MsgBlock, 12);
                this.CPULoad = MsgBlock[14];
                this.Uptime = BitConverter.ToInt32(MsgBlock, 16);
                this.RxState = BitConverter.ToInt32(MsgBlock, 20);
                this.RxError = BitConverter.ToInt32(MsgBlock, 24);
            }
        }

        /// <summary>
        /// Rebuilds the Main and Aux satellite lists from every block. index walks the block from
        /// byte 20, advancing SB1Length per satellite and SB2Length per antenna state, so one
        /// satellite with two states at lengths 12 and 8 takes 12 + 2 × 8 = 28 bytes.
        /// </summary>
        private struct ChannelStatus
        {
            private byte N1;
            private byte N2;
            private byte SB1Length;
            private byte SB2Length;
            private ChannelSatInfo[] SubBlocks1;
            public int TOW;
            private short WNc;
            private int index;
            public SatUsage Main;
            public SatUsage Aux;

            public void Parse(Byte[] MsgBlock)
            {
                this.index = 0;
                this.TOW = BitConverter.ToInt32(MsgBlock, 8);
                this.WNc = BitConverter.ToInt16(MsgBlock, 12);
                this.N1 = MsgBlock[14];
                this.SB1Length = MsgBlock[15];
                this.SB2Length = MsgBlock[16];
                this.SubBlocks1 = new ChannelSatInfo[this.N1];
                this.index = 20;

                // Both lists start empty on each call, so satellites missing from this block
                // disappear from the lists.
                SatUsage usage = new SatUsage();
                usage.Info = new List<SatInfo>();
                this.Main = usage;
                usage = new SatUsage();
                usage.Info = new List<SatInfo>();
                this.Aux = usage;

                for (int sat = 0; sat < this.N1; sat++)
                {
                    this.SubBlocks1[sat].SVID = MsgBlock[this.index];
                    this.SubBlocks1[sat].FreqNr = MsgBlock[this.index + 1];
                    this.SubBlocks1[sat].Azimuth_RiseSet = BitConverter.ToUInt16(MsgBlock, this.index + 4);
                    this.SubBlocks1[sat].HealthStatus = BitConverter.ToUInt16(MsgBlock, this.index + 6);
                    this.SubBlocks1[sat].Elevation = (sbyte)MsgBlock[this.index + 8];
                    this.N2 = MsgBlock[this.index + 9];
                    this.SubBlocks1[sat].RxChannel = MsgBlock[this.index + 10];
                    this.SubBlocks1[sat].SubBlocks2 = new ChannelStateInfo[this.N2];
                    this.index += this.SB1Length;

                    // If the states would run past the end of the block, parsing stops early, and
                    // Main and Aux keep the satellites already added.
                    if (this.index + this.N2 * this.SB2Length > MsgBlock.Length)
                    {
                        return;
                    }

                    for (int state = 0; state < this.N2; state++)
                    {
                        this.SubBlocks1[sat].SubBlocks2[state].Antenna = MsgBlock[this.index];
                        this.SubBlocks1[sat].SubBlocks2[state].TrackingStatus = BitConverter.ToUInt16(MsgBlock, this.index + 2);
                        this.SubBlocks1[sat].SubBlocks2[state].PVTStatus = BitConverter.ToUInt16(MsgBlock, this.index + 4);
                        this.SubBlocks1[sat].SubBlocks2[state].PVTInfo = BitConverter.ToUInt16(MsgBlock, this.index + 6);
                        this.index += this.SB2Length;

                        ChannelSatInfo satInfo = this.SubBlocks1[sat];
                        ChannelStateInfo stateInfo = satInfo.SubBlocks2[state];

                        // Antenna 0 counts toward Main; any other antenna value counts toward Aux.
                        usage = (stateInfo.Antenna == 0) ? this.Main : this.Aux;

                        SatInfo info = new SatInfo();
                        info.PRN = satInfo.SVID;
                        // Only the low nine bits of the azimuth field are used.
                        info.Azimuth = satInfo.Azimuth_RiseSet & 0x1FF;
                        // Elevation is read as a signed byte, so negative values keep their sign.
                        info.Elevation = satInfo.Elevation;

                        // Tracking means both low status bits are set, and use in the PVT means
                        // the low two bits equal 2. For example, TrackingStatus 0x0003 with
                        // PVTStatus 0x0002 counts as tracked and used.
                        if (satInfo.SVID >= 1 && satInfo.SVID <= 37)
                        {
                            info.System = SatelliteSystem.GPS;
                            info.Tracking = (stateInfo.TrackingStatus & 0x3) == 3;
                            info.UsedInPvt = (stateInfo.PVTStatus & 0x3) == 2;
                            if (info.Tracking) usage.gpsAvail++;
                            if (info.UsedInPvt) usage.gpsUsed++;
                        }
                        else if (satInfo.SVID >= 38 && satInfo.SVID <= 61)
                        {
                            info.System = SatelliteSystem.GLONASS;
                            // GLONASS also checks the second two-bit field in bits 4 and 5, so a
                            // TrackingStatus of 0x0030 counts as tracked too.
                            info.Tracking = (stateInfo.TrackingStatus & 0x3) == 3 || ((stateInfo.TrackingStatus & 0x30) >> 4) == 3;
                            info.UsedInPvt = (stateInfo.PVTStatus & 0x3) == 2 || ((stateInfo.PVTStatus & 0x30) >> 4) == 2;
                            if (info.Tracking) usage.gloAvail++;
                            if (info.UsedInPvt) usage.gloUsed++;
                        }
                        else if (satInfo.SVID >= 71 && satInfo.SVID <= 106)
                        {
                            // Galileo entries are listed but add to none of the avail or used
                            // counters.
                            info.System = SatelliteSystem.GALILEO;
                            info.Tracking = (stateInfo.TrackingStatus & 0x3) == 3;
                            info.UsedInPvt = (stateInfo.PVTStatus & 0x3) == 2;
                        }
                        else if (satInfo.SVID >= 120 && satInfo.SVID <= 138)
                        {
                            info.System = SatelliteSystem.SBAS;
                            info.Tracking = (stateInfo.TrackingStatus & 0x3) == 3;
                            info.UsedInPvt = (stateInfo.PVTStatus & 0x3) == 2;
                            if (info.Tracking) usage.sbasAvail++;
                            if (info.UsedInPvt) usage.sbasUsed++;
                        }

                        // SVIDs outside all four ranges are still listed, with System, Tracking
                        // and UsedInPvt left at their SatInfo defaults.
                        usage.Info.Add(info);

                        // Stores the updated usage back into the field it was taken from, so the
                        // counters and list carry over to the next state.
                        if (stateInfo.Antenna == 0)
                        {
                            this.Main = usage;
                        }
                        else
                        {
                            this.Aux = usage;
                        }
                    }
                }
            }

            public struct ChannelSatInfo
            {
                public byte SVID;
                public byte FreqNr;
                public ushort Azimuth_RiseSet;
                public ushort HealthStatus;
                public sbyte Elevation;
                public byte N2;
                public byte RxChannel;
                public ChannelStateInfo[] SubBlocks2;
            }

            public struct ChannelStateInfo
            {
                public byte Antenna;
                public ushort TrackingStatus;
                public ushort PVTStatus;
                public ushort PVTInfo;
            }
        }

        /// <summary>
        /// Reads count pairs starting at byte 16: a type byte, then a byte whose low four bits are
        /// the value. For example, type 0 followed by 0xA7 sets OverallQuality to 7. Unlisted types
        /// are ignored, and indicators absent from a block keep their earlier value.
        /// </summary>
        private struct QualityIndicators
        {
            private int TOW;
            private short WNc;
            public byte CpuHeadroom;
            public byte OverallQuality;
            public byte GnssSignalsMain;
            public byte GnssSignalsAux;
            public byte RFPowerLevelMain;
            public byte RFPowerLevelAux;

            public void Parse(Byte[] MsgBlock)
            {
                this.TOW = BitConverter.ToInt32(MsgBlock, 8);
                this.WNc = BitConverter.ToInt16(MsgBlock, 12);
                int count = MsgBlock[14];

                for (int k = 0; k < count; k++)
                {
                    byte type = MsgBlock[16 + k * 2];
                    byte value = (byte)(MsgBlock[17 + k * 2] & 0x0F);
                    switch (type)
                    {
                        case 0: this.OverallQuality = value; break;
                        case 1: this.GnssSignalsMain = value; break;
                        case 2: this.GnssSignalsAux = value; break;
                        case 11: this.RFPowerLevelMain = value; break;
                        case 12: this.RFPowerLevelAux = value; break;
                        case 21: this.CpuHeadroom = value; break;
                    }
                }
            }
        }

        private struct LBAS1DecoderStatus
        {
            public int TOW;
            public short WNc;
            public byte Status;
            public byte Access;
            public string PAC;

            public void Parse(Byte[] MsgBlock)
            {
                this.TOW = BitConverter.ToInt32(MsgBlock, 8);
                this.WNc = BitConverter.ToInt16(MsgBlock, 12);
                this.Status = MsgBlock[16];
                this.Access = MsgBlock[17];

                // Takes the 20 bytes at offset 44 as hyphen-separated hex pairs. The loop skips
                // the first pair and every 00, and turns each remaining byte back into one
                // character, so 0x41 gives 'A'.
                string[] hexBytes = BitConverter.ToString(MsgBlock, 44, 20).Split('-');
                this.PAC = "";
                for (int k = 1; k < hexBytes.Length; k++)
                {
                    if (!hexBytes[k].Equals("00"))
                    {
                        this.PAC += char.ConvertFromUtf32(Convert.ToInt32(hexBytes[k], 16));
                    }
                }
            }
        }

        /// <summary>
        /// Decodes only the header fields: time, week, sub-block count and sub-block length. The
        /// sub-blocks themselves are not read.
        /// </summary>
        private struct LBandTrackerStatus
        {
            public int TOW;
            public short WNc;
            public byte N;
            public byte SBLength;

            public void Parse(Byte[] MsgBlock)
            {
                this.TOW = BitConverter.ToInt32(MsgBlock, 8);
                this.WNc = BitConverter.ToInt16(MsgBlock, 12);
                this.N = MsgBlock[14];
                this.SBLength = MsgBlock[15];
            }
        }
    }
}
