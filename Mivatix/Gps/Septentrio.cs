/*
 * Abstract receiver base on top of GpsReceiver that holds SBF block numbers, output-group flags
 * and nested structs that each decode one SBF block. Every Parse takes a byte array with one whole
 * block, header included, and reads fixed offsets with BitConverter, which uses the host's byte
 * order. Bodies start at offset 8 with a 32-bit TOW, followed by a 16-bit WNc at 12. Blocks with
 * repeated sub-blocks read a count at 14 and a sub-block length at 15, then step through the
 * sub-blocks from 16 by that length. A block shorter than the offsets read makes Parse throw.
 */
using System;
using System.IO.Ports;
using Mivatix.Common;
using Mivatix.Dbg;

namespace Mivatix.Gps
{
    /// <summary>
    /// Abstract dlass representing Septentrio GPS receivers
    /// </summary>
    public abstract class Septentrio : GpsReceiver
    {

        /// <summary>
        /// Block numbers that identify SBF blocks, held in a 16-bit underlying type.
        /// </summary>
        protected enum SBFid : short
        {
            MeasEpoch = 5889,
            ShortMeasEpoch = 5890,
            GenMeasEpoch = 5944,
            EndOfMeas = 5922,

            GPSNav = 5891,
            GPSAlm = 5892,
            GPSIon = 5893,
            GPSUtc = 5894,
            GPSRaw = 5895,
            CNAVRaw = 5947,
            GEOAlm = 5897,
            GEORaw = 5898,

            PVTCartesian = 5903,
            PVTGeodetic = 5904,
            PosCovCartesian = 5905,
            PosCovGeodetic = 5906,
            VelCovCartesian = 5907,
            VelCovGeodetic = 5908,
            XDOP = 5909,
            PVTResiduals = 5910,
            RAIMStatistics = 5915,
            GEOCorrections = 5935,
            BaseLine = 5950,
            EndOfPVT = 5921,
            AuxAntPositions = 5942,
            EndOfAttitude = 5943,
            ReceiverTime = 5914,
            XPPSOffset = 5911,
            ExtEvent = 5924,
            DiffCorrIn = 5919,
            BaseStation = 5949,
            BaseLink = 5948,
            TrackingStatus = 5912,
            ReceiverStatus = 5913,
            ReceiverSetup = 5902,

            PVTGeodetic_v2 = 4007,
            MeasExtra = 4000,
            XDOP_v2 = 4001,
            PVTCartesian_v2 = 4006,
            MeasEpoch_v2 = 4027,
            BaseVectorCart = 4043,
            BaseVectorGeod = 4028,

            ChannelStatus = 4013,
            ReceiverStatus_v2 = 4014,

            Commands = 4015,
            GPSRawCA = 4017,
            GPSRawL2C = 4018,
            GPSRawL5 = 4019,
            GEORawL1 = 4020,
            GALRawFNAV = 4022,
            GALRawINAV = 4023,
            GALRawCNAV = 4024,
            GLORawCA = 4026,
            QualityInd = 4082,

            LBandTrackerStatus = 4201,
            LBAS1DecoderStatus = 4202,
            LBAS1Messages = 4203,
            LBandbeams = 4204
        }

        /// <summary>
        /// Each value up to BaseInfo is a single bit from 1 to 2^30, so several can be combined
        /// into one int with bitwise OR.
        /// </summary>
        protected enum SBF
        {
            Meas = 1,
            ShortMeas = 2,
            Nav = 4,
            Alm = 8,
            IonUtc = 16,
            GeoRaw = 32,
            MeoRaw = 64,
            RxInfo = 128,
            PVTcar = 256,
            PVTgeo = 512,
            CovCar = 1024,
            CovGeo = 2048,
            DOP = 4096,
            PVTRes = 8192,
            PPS = 16384,
            Status = 32768,
            RAIM = 65536,
            BaseLine = 131072,
            GeoInfo = 262144,
            EndOfEpoch = 524288,
            DiffCorr = 1048576,
            ExtEvent = 2097152,
            GeoCorr = 4194304,
            Commands = 8388608,
            AttEuler = 16777216,
            CovEuler = 33554432,
            AttQuat = 67108864,
            CovQuat = 134217728,
            AuxPos = 268435456,
            GenMeas = 536870912,
            BaseInfo = 1073741824,

            /// <summary>
            /// Rinex is such a combination: 536870912 + 256 + 128 + 16 + 4, which is GenMeas,
            /// PVTcar, RxInfo, IonUtc and Nav.
            /// </summary>
            Rinex = 536871316
        }

        /// <summary>
        /// Block bodies begin right after this many header bytes, which is why every Parse below
        /// reads TOW at offset 8.
        /// </summary>
        protected const int HEADERSIZE = 8;
        protected const int SYNC = 0x2440;

        protected struct AuxAntPositions
        {
            /// <summary>
            /// These are WGS84 ellipsoid values: ESQ_WGS84 is the first eccentricity squared,
            /// F_WGS84 the flattening and SMA_WGS84 the semi-major axis in metres.
            /// </summary>
            public const double ESQ_WGS84 = 0.0066943799901413165;

            public const double F_WGS84 = 0.0033528106647474805;

            public const double M_WGS84 = 2.441716318473417E-14;

            public const double SMA_WGS84 = 6378137.0;

            public byte N;

            private byte SBLength;

            public AuxAntPositions.AuxAntPosition[] SubBlocks;

            public int TOW;

            public short WNc;

            public struct AuxAntPosition
            {
                public byte AmbiguityType;

                public byte AuxAntID;

                public double dEast;

                public double dNorth;

                public double dUp;

                public double EastVel;

                public byte Error;

                public double NorthVel;

                public byte NrSV;

                public double UpVel;
            }

            public void Parse(byte[] MsgBlock)
            {
                this.TOW = BitConverter.ToInt32(MsgBlock, 8);
                this.WNc = BitConverter.ToInt16(MsgBlock, 12);
                this.N = MsgBlock[14];
                this.SBLength = MsgBlock[15];
                // A new array is allocated on each call, so nothing from an earlier block
                // survives; N = 0 gives an empty array.
                this.SubBlocks = new AuxAntPositions.AuxAntPosition[(int)this.N];
                for (int i = 0; i < (int)this.N; i++)
                {
                    // Sub-block i starts at 16 + i * SBLength. With SBLength 52, sub-block 1
                    // starts at 68 and its dEast is read from 72. The six doubles take bytes 4 to
                    // 51 of a sub-block, so an SBLength below 52 makes neighbouring sub-blocks
                    // overlap.
                    int num = i * (int)this.SBLength + 16;
                    this.SubBlocks[i].NrSV = MsgBlock[num];
                    this.SubBlocks[i].Error = MsgBlock[num + 1];
                    this.SubBlocks[i].AmbiguityType = MsgBlock[num + 2];
                    this.SubBlocks[i].AuxAntID = MsgBlock[num + 3];
                    // The offsets and velocities are read only when the sub-block's Error byte is
                    // 0; otherwise they keep the 0 of the newly allocated array.
                    if (this.SubBlocks[i].Error == 0)
                    {
                        this.SubBlocks[i].dEast = BitConverter.ToDouble(MsgBlock, num + 4);
                        this.SubBlocks[i].dNorth = BitConverter.ToDouble(MsgBlock, num + 12);
                        this.SubBlocks[i].dUp = BitConverter.ToDouble(MsgBlock, num + 20);
                        this.SubBlocks[i].EastVel = BitConverter.ToDouble(MsgBlock, num + 28);
                        this.SubBlocks[i].NorthVel = BitConverter.ToDouble(MsgBlock, num + 36);
                        this.SubBlocks[i].UpVel = BitConverter.ToDouble(MsgBlock, num + 44);
                    }
                }
            }
        }

        protected struct BaseStation
        {
            public short BaseStationID;

            public byte BaseType;

            public byte Source;

            public int TOW;

            public short WNc;

            public double X_L1_phase_center;

            public double Y_L1_phase_center;

            public double Z_L1_phase_center;

            public void Parse(byte[] MsgBlock)
            {
                this.TOW = BitConverter.ToInt32(MsgBlock, 8);
                this.WNc = BitConverter.ToInt16(MsgBlock, 12);
                this.BaseStationID = BitConverter.ToInt16(MsgBlock, 14);
                this.BaseType = MsgBlock[16];
                this.Source = MsgBlock[17];
                // Bytes 18 and 19 are not read. The three coordinates are consecutive doubles at
                // 20, 28 and 36, so the block needs at least 44 bytes.
                this.X_L1_phase_center = BitConverter.ToDouble(MsgBlock, 20);
                this.Y_L1_phase_center = BitConverter.ToDouble(MsgBlock, 28);
                this.Z_L1_phase_center = BitConverter.ToDouble(MsgBlock, 36);
            }
        }

        protected struct DiffCorrIn
        {
            public int TOW;

            public short WNc;

            public byte Mode;

            public byte Source;

            public int NrMessagesReceived;

            public void Parse(byte[] MsgBlock)
            {
                this.TOW = BitConverter.ToInt32(MsgBlock, 8);
                this.WNc = BitConverter.ToInt16(MsgBlock, 12);
                this.Mode = MsgBlock[14];
                this.Source = MsgBlock[15];
                // NrMessagesReceived is not taken from the block. Each Parse on the same struct
                // variable adds one, and the count wraps from 9998 to 0. Calling Parse on a copy
                // of the struct leaves the original's count unchanged.
                this.NrMessagesReceived = (this.NrMessagesReceived + 1) % 9999;
            }
        }

        /// <summary>
        /// This struct, EndOfMeas, EndOfPVT and EndOfAtt read only TOW and WNc from their blocks.
        /// The first two keep these values in private fields, so only the struct itself can read
        /// them.
        /// </summary>
        protected struct EndOfAttitude
        {
            private int TOW;

            private short WNc;

            public void Parse(byte[] MsgBlock)
            {
                this.TOW = BitConverter.ToInt32(MsgBlock, 8);
                this.WNc = BitConverter.ToInt16(MsgBlock, 12);
            }
        }

        protected struct EndOfMeas
        {
            private int TOW;

            private short WNc;

            public void Parse(byte[] MsgBlock)
            {
                this.TOW = BitConverter.ToInt32(MsgBlock, 8);
                this.WNc = BitConverter.ToInt16(MsgBlock, 12);
            }
        }

        protected struct EndOfPVT
        {
            public int TOW;

            public short WNc;

            public void Parse(byte[] MsgBlock)
            {
                this.TOW = BitConverter.ToInt32(MsgBlock, 8);
                this.WNc = BitConverter.ToInt16(MsgBlock, 12);
            }
        }

        protected struct EndOfAtt
        {
            public int TOW;

            public short WNc;

            public void Parse(byte[] MsgBlock)
            {
                this.TOW = BitConverter.ToInt32(MsgBlock, 8);
                this.WNc = BitConverter.ToInt16(MsgBlock, 12);
            }
        }

        protected struct ReceiverStatus
        {
            public byte CPULoad;

            public int RxState;

            public int RxError;

            public int TOW;

            public int Uptime;

            public short WNc;

            public void Parse(byte[] MsgBlock)
            {
                this.TOW = BitConverter.ToInt32(MsgBlock, 8);
                this.WNc = BitConverter.ToInt16(MsgBlock, 12);
                this.CPULoad = MsgBlock[14];
                this.Uptime = BitConverter.ToInt32(MsgBlock, 16);
                this.RxState = BitConverter.ToInt32(MsgBlock, 20);
                // Byte 15 is not read, and RxError is set to 0 on every parse, whatever the block
                // holds.
                this.RxError = 0;
            }
        }

        protected struct ReceiverTime
        {
            public sbyte DeltaLS;

            public byte SyncLevel;

            public int TOW;

            public sbyte UTCDay;

            public sbyte UTCHour;

            public sbyte UTCMin;

            public sbyte UTCMonth;

            public sbyte UTCSec;

            public sbyte UTCYear;

            public short WNc;

            public void Parse(byte[] MsgBlock)
            {
                this.TOW = BitConverter.ToInt32(MsgBlock, 8);
                this.WNc = BitConverter.ToInt16(MsgBlock, 12);
                // Each date and time part is one byte reinterpreted as signed, so stored values
                // 128 to 255 come out as -128 to -1.
                this.UTCYear = (sbyte)MsgBlock[14];
                this.UTCMonth = (sbyte)MsgBlock[15];
                this.UTCDay = (sbyte)MsgBlock[16];
                this.UTCHour = (sbyte)MsgBlock[17];
                this.UTCMin = (sbyte)MsgBlock[18];
                this.UTCSec = (sbyte)MsgBlock[19];
                this.DeltaLS = (sbyte)MsgBlock[20];
                this.SyncLevel = MsgBlock[21];
            }
        }

        protected struct TrackingStatus
        {
            /// <summary>
            /// The channel fields are private, so callers see channels only through the counts and
            /// the SatInfo list.
            /// </summary>
            private struct ChannelData
            {
                public byte AttitudeStatus;

                public short Azimuth;

                public short Elevation;

                public sbyte ElevChange;

                public byte Health;

                public byte RxChannel;

                public byte Status;

                public byte SVID;
            }

            private byte N;

            private byte SBLength;

            public int TOW;

            public short WNc;

            public SatUsage Main;

            public SatUsage Aux1;

            private TrackingStatus.ChannelData[] SubBlocks;

            public void Parse(byte[] MsgBlock)
            {
                this.TOW = BitConverter.ToInt32(MsgBlock, 8);
                this.WNc = BitConverter.ToInt16(MsgBlock, 12);
                this.N = MsgBlock[14];
                this.SBLength = MsgBlock[15];
                // The sub-block array, the satellite list and the counters are rebuilt on every
                // call, so results from an earlier block do not accumulate.
                this.SubBlocks = new TrackingStatus.ChannelData[(int)this.N];
                // Both counts start at N, the channel count, and the loop only lowers them, so
                // neither can exceed N.
                this.Main = new SatUsage
                {
                    Info = new System.Collections.Generic.List<SatInfo>(),
                    gpsAvail = this.N,
                    gpsUsed = this.N
                };
                this.Aux1 = this.Main;
                for (int i = 0; i < (int)this.N; i++)
                {
                    int num = i * (int)this.SBLength + 16;
                    this.SubBlocks[i].RxChannel = MsgBlock[num];
                    this.SubBlocks[i].SVID = MsgBlock[num + 1];
                    this.SubBlocks[i].AttitudeStatus = MsgBlock[num + 2];
                    this.SubBlocks[i].Status = MsgBlock[num + 3];
                    // Status holds two 4-bit fields. A high nibble of 0 lowers gpsUsed, and a low
                    // nibble of 1 lowers gpsAvail. Example: 0x02 lowers gpsUsed by one, 0x21
                    // lowers gpsAvail by one, and 0x13 lowers neither.
                    if (this.SubBlocks[i].Status >> 4 == 0)
                    {
                        this.Main.gpsUsed -= 1;
                    }
                    if ((this.SubBlocks[i].Status & 15) == 1)
                    {
                        this.Main.gpsAvail -= 1;
                    }
                    // For Aux1 the low nibble of AttitudeStatus decides: any value other than 4
                    // lowers gpsUsed, and a value of 0 also lowers gpsAvail.
                    if ((this.SubBlocks[i].AttitudeStatus & 15) != 4)
                    {
                        this.Aux1.gpsUsed -= 1;
                    }
                    if ((this.SubBlocks[i].AttitudeStatus & 15) == 0)
                    {
                        this.Aux1.gpsAvail -= 1;
                    }
                    this.SubBlocks[i].Azimuth = BitConverter.ToInt16(MsgBlock, num + 4);
                    // Elevation is a single byte widened to short, then cast to sbyte for SatInfo,
                    // so bytes 128 to 255 reach SatInfo as -128 to -1.
                    this.SubBlocks[i].Elevation = (short)MsgBlock[num + 6];
                    this.SubBlocks[i].Health = MsgBlock[num + 7];
                    this.SubBlocks[i].ElevChange = (sbyte)MsgBlock[num + 8];
                    // Every channel is labelled GPS, whatever its SVID. Tracking and UsedInPvt
                    // repeat the same Status tests that set the counts above.
                    SatInfo item = new SatInfo
                    {
                        PRN = this.SubBlocks[i].SVID,
                        System = Mivatix.Common.SatelliteSystem.GPS,
                        Azimuth = this.SubBlocks[i].Azimuth,
                        Elevation = (sbyte)this.SubBlocks[i].Elevation,
                        Tracking = ((this.SubBlocks[i].Status & 15) != 1),
                        UsedInPvt = ((int)this.SubBlocks[i].Status >> 4 != 0)
                    };
                    this.Main.Info.Add(item);
                }
            }
        }

        protected struct ReceiverSetup
        {
            public string RxSerialNumber;

            public string RxName;

            public string RxVersion;

            public string AntType;

            public string ProductName;

            public void Parse(byte[] MsgBlock)
            {
                // BitConverter.ToString renders bytes as two-digit hex pairs joined by hyphens, so
                // each field holds that hex form, not decoded text. Twenty bytes give a
                // 59-character string and forty give 119. The block must reach offset 368.
                this.RxSerialNumber = BitConverter.ToString(MsgBlock, 156, 20);
                this.RxName = BitConverter.ToString(MsgBlock, 176, 20);
                this.RxVersion = BitConverter.ToString(MsgBlock, 196, 20);
                this.AntType = BitConverter.ToString(MsgBlock, 236, 20);
                this.ProductName = BitConverter.ToString(MsgBlock, 328, 40);
            }
        }
    }
}
