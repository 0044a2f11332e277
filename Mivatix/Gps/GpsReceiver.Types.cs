/*
 * Defines the data types shared by the GPS receiver code: event signatures, byte-backed
 * configuration enums, the IReceiver contract, position and velocity records, and structs that
 * build NMEA sentences. Each NMEA struct's Encode assembles one or more comma-separated sentences,
 * closes them with an asterisk and a checksum from NmeaEncoder.GenerateChecksum, and ends each
 * with CRLF. SpeedAndHeadingFromVelocity smooths ENU velocity samples, first with a low-pass
 * filter and then with a moving average, before deriving speed and heading. The abstract Topcon
 * class holds parsers that read fixed offsets from a raw message block, with the payload starting
 * after a 5-byte header.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Timers;

namespace Mivatix.Gps
{
    /// <summary>
    /// Signatures for the receiver's events; the bool variants carry the new state, and the mode
    /// variant carries both solution type and antenna type.
    /// </summary>
    public delegate void CommandModeChangeHandler(bool isCommandMode);
    public delegate void CheckSumErrorHandler();
    public delegate void ConnectionChangedEventHandler(bool isConnected);
    public delegate void DataReceiveHandler();
    public delegate void GpsModeChangedEventHandler(Mivatix.Common.SolutionType Mode, Mivatix.Common.AntennaType Antenna);
    public delegate void StatusMessageHandler(string message);
    public delegate void SettingsReceiveHandler();
    public delegate void WatchdogEventHandler();

    /// <summary>
    /// The enums backed by byte have values that each fit in one byte, so a cast to byte yields the
    /// code directly.
    /// </summary>
    public enum AdlBandwidth : byte
    {
        kHz12_5 = 0x00,
        kHz25_0 = 0x01
    }

    public enum AdlProtocol : byte
    {
        TransparentEOTtimeout = 0x00,
        TransparentEOTcharacter = 0x01,
        Packet = 0x02,
        Digipeater = 0x03,
        FastAsynchronous = 0x04,
        TrimMarkII = 0x05,
        TrimTalk = 0x06,
        Satel = 0x07,
        TT450S = 0x08,
        TrimMarkIII = 0x09,
        TransparentFST = 0x0a,
        UnKnown = 0x0b
    }

    /// <summary>
    /// Plain value record of base-station data, copied by value on every read through
    /// IReceiver.Base.
    /// </summary>
    public struct BaseInfo
    {
        public int TOW;
        public Int16 WNc;
        public positionLLA BaseLLA;
        public positionXYZ BaseECEF;
        public float BaseLine;
        public Int16 BaseID;
        public Mivatix.Common.DiffCorrType DiffCorrType;
        public float DiffCorrAge;
        public int DiffCorrAccepted;
        public int DiffCorrReceived;
    }

    /// <summary>
    /// Values run from 0 to 3 with no gaps, so a byte cast gives the index of the configuration.
    /// </summary>
    public enum ChannelConfiguration : byte
    {
        DualFreq = 0,
        HeadingDF = 1,
        AttitudeDF = 2,
        HeadingAllDF = 3
    }

    public struct GPSIM
    {
        public bool ManualOverride;

    }

    public enum GpsError : byte
    {
       NoError  = 0x0,
       InsuffMeas = 0x1,
       InsuffEmpemeredes = 0x2,
       LargeDOP = 0x3,
       LargeSumSqRes = 0x4,
       NoConvergence = 0x5,
       InsuffMeasAfterOutlier = 0x6,
       OutOfLaw = 0x7,
       InsuffDiffCorr = 0x8,
       BaseUnavailable = 0x9
    }

    /// <summary>
    /// Contract for a receiver driver: setup calls, connection control, serial port settings, and
    /// read-only snapshots of the latest solution.
    /// </summary>
    public interface IReceiver
    {
        event EventHandler GpsDataInvalidated;
        event EventHandler PositionFixChanged;
        event WatchdogEventHandler ConnectionLost;
        event GpsModeChangedEventHandler GpsModeChanged;
        event ConnectionChangedEventHandler BaseStationLinkChanged;
        event ConnectionChangedEventHandler SerialConnectionChanged;

        void SetupAsRover(Mivatix.Common.DiffCorrType DiCoType, ChannelConfiguration ChannelConfig, string DiCoPort, int MaxAge, bool HighFixReliability, bool SBAS, bool GLONASS, bool GALILEO, bool PPP, bool VRS);
        void SetupNtripConnection(string DiCoPort, Mivatix.Common.DiffCorrType DiCoType, string GgaPort, int GgaInterval);
        void SetupDiffCorr(string DiCoPort, Mivatix.Common.DiffCorrType DiffCorrType);
        void SetupMaxDiffAge(int MaxAge);
        void SetupNMEAoutput(int Baudrate, float Interval, int Messages);
        void SaveCurrentConfiguration();
        void ChangeOperationMode(PositionFixMode Mode);
        void EnableMessages();
        void DisableMessages();
        void Connect();
        void Disconnect();
        void Update();
        /// <summary>
        /// Dispose is declared here without IDisposable, so a using statement on an IReceiver
        /// compiles only if the implementing class also implements IDisposable.
        /// </summary>
        void Dispose();
        void Reset(ResetType Type);
        void Send(string command);
        void Write(byte[] data);
        void WriteDebugInfo(string message);

        string Port { get; set; }
        Parity Parity { get; set; }
        int Baudrate { get; set; }
        bool IsLogging { get; set; }
        string NmeaPort { get; set; }
        bool Watchdog { get; set; }
        int Interval { get; set; }
        string Version { get; }
        int BytesInBuffer { get; }
        int BytesReceived { get; }
        int DataRate { get; }
        float DataRate2 { get; set; }
        PositionFixMode FixMode { get; }
        bool IsMultiAntenna { get; set; }
        bool IsConnected { get; }
        bool IsPortAvailable { get; }
        int CommandsInQueue { get; }
        PVT Main { get; }
        PVT Aux1 { get; }
        float Heading_Main { get; }
        float Heading_Aux1 { get; }
        float Speed { get; }
        BaseInfo Base { get; }
        float[] DOP { get; }
        SatUsage Sats_Main { get; }
        SatUsage Sats_Aux { get; }
        byte CPULoad { get; }
        int RxState { get; }
        int RxError { get; }
        int CrcErrors { get; }
        DateTime UTC { get; }
        /// <summary>
        /// ElevationMask has a setter and no getter, so callers cannot read back the mask they set.
        /// </summary>
        int ElevationMask { set; }
        float GeoidUndulation { get; }
        LBandInfo LBAS { get; }
    }

    public enum InitialCrcValue
    {
        Zeros = 0x0000,
        NonZero1 = 0xffff,
        NonZero2 = 0x1D0F
    }

    public enum LBandAccessStatus
    {
        Disabled = 0x0,
        Enabled = 0x1
    }

    public enum LBandDecoderStatus
    {
        NoSignal = 0x0,
        Searching = 0x1,
        Locked = 0x2
    }

    public struct LBandInfo
    {
        public int TOW;
        public Int16 WNc;
        public LBandDecoderStatus Status;
        public LBandAccessStatus Access;
        public string ProductActivationCode;
        public byte PowerStatus;
        public float DcBlockCurrent;
    }

    /// <summary>
    /// Every value except OFF is a distinct power of two, so values can be OR-ed into one int mask;
    /// for example GGA | RMC = 0x02 | 0x80 = 0x82, and OFF (0) is the empty mask.
    /// </summary>
    public enum NmeaMessageType
    {
        OFF = 0,
        ALM = 0x1,
        GGA = 0x2,
        GLL = 0x04,
        GNS = 0x08,
        GRS = 0x10,
        GSA = 0x20,
        GSV = 0x40,
        RMC = 0x80,
        VTG = 0x100,
        ZDA = 0x200,
        GBS = 0x400,
        GST = 0x800,
        HDT = 0x1000,
        HRP = 0x2000,
        DTM = 0x4000,
        MIVATIX = 0x8000
    }

    public enum PdlModulation : byte
    {
        GMSK = 0x00,
        FSK_4Level = 0x01,
        Unknown = 0x02
    }

    public enum PdlParity : byte
    {
        None = 0x00,
        Even = 0x01,
        Odd = 0x02
    }

    public enum PdlProtocol : byte
    {
        TransparentEOTtimeout = 0x00,
        TransparentEOTcharacter = 0x01,
        Packet = 0x02,
        Digipeater = 0x03,
        FastAsynchronous = 0x04,
        TrimMark = 0x05,
        TrimTalk = 0x06,
        UnKnown = 0x07
    }

    public enum PdlSquelch : byte
    {
        High = 0x00,
        Moderate = 0x01,
        Low = 0x02,
        Off = 0x03
    }

    public enum ResetType : byte
    {
        Hard = 0x00,
        Soft = 0x01,
        StoredPosition = 0x02,
        RTK = 0x03,
        Attitude = 0x04,
        Ephemeris = 0x05,
        Invalidate = 0x06,
        Configuration = 0x07
    }

    public struct SatInfo
    {
        public byte PRN;
        public int Azimuth;
        public sbyte Elevation;
        public Mivatix.Common.SatelliteSystem System;
        public bool Tracking;
        public bool UsedInPvt;
    }

    public struct SatUsage
    {
        public byte gpsAvail;
        public byte gpsUsed;
        public byte gloAvail;
        public byte gloUsed;
        public byte sbasAvail;
        public byte sbasUsed;
        public List<SatInfo> Info;
    }

    /// <summary>
    /// Each value is the spacing in kHz times 100; 12.5 kHz is stored as 1250.
    /// </summary>
    public enum SatelChannelSpacing
    {
        kHz12_5 = 1250,
        kHz25 = 2500
    }

    public enum SatelProtocol
    {
        Satel_3AS = 0,
        TrimTalk_GMSK_450s_P = 3
    }

    /// <summary>
    /// Holds a lower and an upper bound for a timer period as two ints.
    /// </summary>
    public struct TimerCaps
    {
        public int periodMin;
        public int periodMax;
    }

    public enum TimerMode
    {
        OneShot = 0,
        Periodic = 1
    }
    #region PVT stuff

    /// <summary>
    /// Sequential layout keeps the fields in declaration order in memory, as it does for the other
    /// position and velocity structs.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct positionLLA
    {
        public double lat; // in radians
        public double lon; // in radians
        public double alt; // in meter
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct positionXYZ
    {
        public double x; // in meter
        public double y; // in meter
        public double z; // in meter
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct velocityENU
    {
        public float Ve; // in m/s
        public float Vn; // in m/s
        public float Vu; // in m/s
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct velocitXYZ
    {
        public float Vx; // in meter/sec
        public float Vy; // in meter/sec
        public float Vz; // in meter/sec
    }
    #endregion

    /// <summary>
    /// Holds one epoch of GGA data; Encode turns it into a single NMEA GGA sentence, with numeric
    /// fields formatted through NmeaEncoder.Culture so the decimal separator does not depend on the
    /// thread culture.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct GPGGA
    {
        public DateTime SatelliteTime;
        public double Latitude;
        public double Longitude;
        public double Altitude;
        public double Undulation;
        public byte NrSV;
        public Mivatix.Common.SolutionType Mode;
        public float HDOP;
        public float DiffAge;
        public Int32 BaseId;

        /// <summary>
        /// Method to generate a string containing a standard NMEA GGA sentence
        /// </summary>
        public string Encode()
        {
            // Starts the sentence, then appends the UTC time field produced by
            // NmeaEncoder.ToUtcString.
            string str = "$GPGGA,";
            str += NmeaEncoder.ToUtcString(SatelliteTime);
            // A position is written only when latitude, longitude and altitude are all nonzero. If
            // any of them is exactly 0.0, the position, altitude and undulation fields stay empty,
            // while quality, satellite count and HDOP are still written.
            if ((Latitude != 0.0) && (Longitude != 0.0) && (Altitude != 0.0))
            {
                str += NmeaEncoder.ToLatitudeString(Latitude);
                str += NmeaEncoder.ToLongitudeString(Longitude);

                // NoFix, RTK_Float and RTK_Fix map to the GGA quality codes 0, 5 and 4; every
                // other solution type is written as its raw enum value, so that enum's numbering
                // must match the GGA codes.
                switch (Mode)
                {
                    case Common.SolutionType.NoSolution: str += "0,"; break;
                    case Common.SolutionType.RTK_Float: str += "5,"; break;
                    case Common.SolutionType.RTK_Fixed: str += "4,"; break;
                    default: str += (byte)(Mode) + ","; break;
                }
                str += String.Format(NmeaEncoder.Culture, "{0:00},", NrSV);
                str += String.Format(NmeaEncoder.Culture, "{0:F1},", HDOP);
                str += String.Format(NmeaEncoder.Culture, "{0:F2},M,", Altitude);
                str += String.Format(NmeaEncoder.Culture, "{0:F2},M,", Undulation);
            }
            else
            {
                // The four commas leave the latitude, hemisphere, longitude and hemisphere fields
                // empty, so the fields after them stay in their usual positions.
                str += ",,,,";
                switch (Mode)
                {
                    case Common.SolutionType.NoSolution: str += "0,"; break;
                    case Common.SolutionType.RTK_Float: str += "5,"; break;
                    case Common.SolutionType.RTK_Fixed: str += "4,"; break;
                    default: str += (byte)(Mode) + ","; break;
                }
                str += String.Format(NmeaEncoder.Culture, "{0:00},", NrSV);
                str += String.Format(NmeaEncoder.Culture, "{0:F1},", HDOP);
                str += ",M,,M,";
            }
            // Differential age and station id are written only when BaseId is positive; for
            // example, BaseId 12 with DiffAge 2.5 gives "2.5,0012*". Otherwise both fields are
            // left empty.
            if (BaseId > 0)
            {
                str += String.Format(NmeaEncoder.Culture, "{0:F1},", DiffAge);
                str += String.Format(NmeaEncoder.Culture, "{0:0000}*", BaseId);
            }
            else
            {
                str += ",*";
            }
            // The checksum is computed over the whole string built so far, including the asterisk,
            // so every field must already be appended before this call.
            string crc = NmeaEncoder.GenerateChecksum(str);
            str += crc;
            str += "\r\n";
            return str;
        }
    }

    /// <summary>
    /// Holds satellites-in-view data. PRN, Elevation, Azimuth and SNR are parallel arrays indexed
    /// by satellite and must hold at least NrSV entries each, or GenerateSentence throws.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct GPGSV
    {
        public byte NrSV;
        public byte[] PRN;
        public byte[] Elevation;
        public int[] Azimuth;
        public byte[] SNR;
        public byte NrGpsSats;
        public byte NrGloSats;
        public byte NrSbasSats;

        public string Encode()
        {
            string str = "";
            // Computes the sentence count by ceiling division with four satellites per sentence:
            // NrSV 9 gives 1 + 8 / 4 = 3. NrSV 0 gives 1, because integer division truncates -1 /
            // 4 to 0, so one sentence with empty slots is still produced.
            int numberOfSentences = 1 + (NrSV - 1) / 4;
            for (int i = 0; i < numberOfSentences; i++)
            {
                //generate a sentence and add it to str - there will be 4 satellites per line
                str += GenerateSentence(i, numberOfSentences);
            }
            return str;
        }

        private string GenerateSentence(int index, int numberOfSentences)
        {
            string str = "$GPGSV,";
            str += String.Format("{0},", numberOfSentences);
            str += String.Format("{0},", index + 1);
            // The satellite count carries no trailing comma, because each satellite slot below
            // begins with its own comma.
            str += String.Format("{0:00}", NrSV);
            int j = 4 * index;
            // Sentence number index covers satellites 4*index to 4*index+3. With NrSV 9, the third
            // sentence holds satellite 8 and pads three empty slots with four commas each, so
            // every sentence has 16 satellite fields.
            for (int i = j; i < (j + 4); i++)
            {
                if (i < NrSV)
                {
                    str += String.Format(",{0:00},{1:00},{2:000},{3:00}", PRN[i], Elevation[i], Azimuth[i], SNR[i]);
                }
                else
                    str += ",,,,";
            }
            // Each sentence gets its own checksum and CRLF, so Encode returns several complete
            // sentences joined together.
            str += "*";
            string crc = NmeaEncoder.GenerateChecksum(str);
            str += crc;
            str += "\r\n";
            return str;
        }
    }

    /// <summary>
    /// Holds DOP and active-satellite data; PRN is read as a list that ends at the first zero
    /// entry.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct GPGSA
    {
        public Char Mode1;
        public byte Mode2;
        public byte[] PRN;
        public float PDOP;
        public float HDOP;
        public float VDOP;

        /// <summary>
        /// Counts entries in 1..32 until the first zero PRN; the two properties below use the same
        /// scan with the ranges 33..64 and 65..96. Entries outside all three ranges are skipped and
        /// do not end the scan.
        /// </summary>
        public int NrGpsSats
        {
            get
            {
                int nr = 0;
                for (int i = 0; i < PRN.Length; i++)
                {
                    if (PRN[i] == 0)
                        break;
                    else if ((PRN[i] >= 1) && (PRN[i] <= 32))
                        nr++;
                }
                return nr;
            }
        }

        public int NrSbasSats
        {
            get
            {
                int nr = 0;
                for (int i = 0; i < PRN.Length; i++)
                {
                    if (PRN[i] == 0)
                        break;
                    else if ((PRN[i] >= 33) && (PRN[i] <= 64))
                        nr++;
                }
                return nr;
            }
        }

        public int NrGloSats
        {
            get
            {
                int nr = 0;
                for (int i = 0; i < PRN.Length; i++)
                {
                    if (PRN[i] == 0)
                        break;
                    else if ((PRN[i] >= 65) && (PRN[i] <= 96))
                        nr++;
                }
                return nr;
            }
        }

        public string Encode()
        {
            string str = "$GPGSA,";
            str += String.Format("{0},", Mode1);
            str += String.Format("{0},", Mode2);
            // Exactly twelve PRN slots are always written, so PRN must have at least 12 entries; a
            // zero becomes an empty field, and the others are padded to two digits, for example 7
            // becomes "07".
            for (int i = 0; i < 12; i++)
            {
                if (PRN[i] == 0)
                    str += ",";
                else
                    str += String.Format("{0:00},", PRN[i]);
            }
            str += String.Format(NmeaEncoder.Culture, "{0:F1},", PDOP);
            str += String.Format(NmeaEncoder.Culture, "{0:F1},", HDOP);
            str += String.Format(NmeaEncoder.Culture, "{0:F1}*", VDOP);
            string crc = NmeaEncoder.GenerateChecksum(str);
            str += crc;
            str += "\r\n";
            return str;
        }
    }

    /// <summary>
    /// Encodes track and speed as a VTG sentence; the "000.0" format pads to three integer digits,
    /// so 5.3 becomes "005.3".
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct GPVTG
    {
        /// <summary>
        /// Kilometres per hour in one knot.
        /// </summary>
        public const float KPHPerKnot = 1.852f;

        public float TrueTrack;
        public float MagTrack;
        public float SpeedKnots;
        public float SpeedKpH;

        public string Encode()
        {
            string str = "$GPVTG,";
            str += String.Format(NmeaEncoder.Culture, "{0:000.0},T,", TrueTrack);
            str += String.Format(NmeaEncoder.Culture, "{0:000.0},M,", MagTrack);
            str += String.Format(NmeaEncoder.Culture, "{0:000.0},N,", SpeedKnots);
            // The trailing D fills the mode field that follows the km/h unit.
            str += String.Format(NmeaEncoder.Culture, "{0:000.0},K,D*", SpeedKpH);
            string crc = NmeaEncoder.GenerateChecksum(str);
            str += crc;
            str += "\r\n";
            return str;
        }
    }

    /// <summary>
    /// Encodes the UTC time and date of SatelliteTime as a ZDA sentence.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct GPZDA
    {
        public DateTime SatelliteTime;

        public string Encode()
        {
            string str = "$GPZDA,";
            str += NmeaEncoder.ToUtcString(SatelliteTime);
            str += String.Format("{0:00},", SatelliteTime.Day);
            str += String.Format("{0:00},", SatelliteTime.Month);
            // The year is padded to four digits; the two empty fields after it are the local zone
            // hours and minutes.
            str += String.Format("{0:0000},,*", SatelliteTime.Year);
            string crc = NmeaEncoder.GenerateChecksum(str);
            str += crc;
            str += "\r\n";
            return str;
        }
    }

    /// <summary>
    /// Encodes time, status, position, speed and track as an RMC sentence.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct GPRMC
    {
        public DateTime SatelliteTime;
        public double Latitude;
        public double Longitude;
        public float TrueTrack;
        public float SpeedKnots;

        public string Encode()
        {
            string str = "$GPRMC,";
            str += NmeaEncoder.ToUtcString(SatelliteTime);
            // Status is A only when both latitude and longitude are nonzero; altitude plays no
            // part here, unlike in GPGGA.
            if ((Latitude != 0.0) && (Longitude != 0.0))
            {
                str += "A,";
                str += NmeaEncoder.ToLatitudeString(Latitude);
                str += NmeaEncoder.ToLongitudeString(Longitude);
            }
            else
            {
                // V marks the data as invalid, and the four empty fields that follow keep speed
                // and track in their usual positions.
                str += "V,,,,,";
            }
            str += String.Format(NmeaEncoder.Culture, "{0:000.0},", SpeedKnots);
            str += String.Format(NmeaEncoder.Culture, "{0:000.0},", TrueTrack);
            // The date is written as day, month and two-digit year; for example, 5 March 2021
            // gives "050321".
            str += String.Format("{0},", SatelliteTime.ToString("ddMMyy"));
            // Leaves the magnetic variation fields empty before the checksum marker.
            str += ",*";
            string crc = NmeaEncoder.GenerateChecksum(str);
            str += crc;
            str += "\r\n";
            return str;
        }
    }

    /// <summary>
    /// Produces a fixed sentence with no data fields; the only computed part is its checksum.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct GPSBG
    {
        public string Encode()
        {
            string str = "$GPSBG,*";
            string crc = NmeaEncoder.GenerateChecksum(str);
            str += crc;
            str += "\r\n";
            return str;
        }
    }

    /// <summary>
    /// Smooths ENU velocity samples and derives horizontal speed and heading from them. Update
    /// feeds each sample through a first-order low-pass filter and then through an N-slot moving
    /// average, and Speed and Heading read only the averaged vector.
    /// </summary>
    public class SpeedAndHeadingFromVelocity
    {

        private const double DOUBLE_PI = 2.0 * Math.PI;
        private bool initialized;
        private float dT;
        private float RC;
        private float _a;
        private float _1_min_a;
        private velocityENU filteredVector;
        private velocityENU[] history;
        private velocityENU sum;
        private velocityENU mean;
        /// <summary>
        /// Window length of the moving average. It must equal the length of history, which is why
        /// changing it through SampleCount forces reinitialisation.
        /// </summary>
        private int N = 10;
        private int ptr;

        /// <summary>
        /// Filter weight a = dT / (RC + dT); for example, dT 0.1 and RC 0.9 give a = 0.1, so each
        /// new sample contributes 10 percent to the filtered value.
        /// </summary>
        public SpeedAndHeadingFromVelocity(float sampleTime, float filterConstant)
        {
            dT = sampleTime;
            RC = filterConstant;
            _a = dT / (RC + dT);
            _1_min_a = 1 - _a;
        }

        public void Update(velocityENU vector, Mivatix.Common.SolutionType mode)
        {
            // Samples taken without a solution are dropped and leave all state unchanged.
            if (mode == Common.SolutionType.NoSolution)
                return;

            // Only Ve and Vn are checked for NaN; a NaN in Vu alone still enters the filter and
            // the average.
            if (!float.IsNaN(vector.Ve) && !float.IsNaN(vector.Vn))
            {
                // The first valid sample, and the first after any reset, only seeds the filter. It
                // clears the ring buffer, sum and mean, so Speed reads 0 until the next sample
                // arrives.
                if (!initialized)
                {
                    ptr = 0;
                    history = new velocityENU[N];
                    filteredVector = vector;
                    sum = new velocityENU();
                    mean = new velocityENU();
                    initialized = true;
                }
                else
                {
                    // Apply the first order low pass filter
                    filteredVector.Ve = _a * vector.Ve + _1_min_a * filteredVector.Ve;
                    filteredVector.Vn = _a * vector.Vn + _1_min_a * filteredVector.Vn;
                    filteredVector.Vu = _a * vector.Vu + _1_min_a * filteredVector.Vu;

                    // apply the moving average
                    velocityENU old = history[ptr];
                    velocityENU lat = filteredVector;
                    history[ptr] = filteredVector;
                    ptr++;
                    ptr %= N;
                    // Keeps a running sum over the ring buffer by subtracting the slot being
                    // overwritten and adding the new value, so each update costs constant time
                    // whatever N is.
                    sum.Ve -= old.Ve;
                    sum.Vn -= old.Vn;
                    sum.Vu -= old.Vu;
                    sum.Ve += lat.Ve;
                    sum.Vn += lat.Vn;
                    sum.Vu += lat.Vu;
                    // The sum is always divided by N. During the first N updates after a reset the
                    // unused slots count as zero, so the mean ramps up over that time; a steady 2
                    // m/s reads 0.2 after one update and 2 only once N updates have filled the
                    // buffer.
                    mean.Ve = sum.Ve / N;
                    mean.Vn = sum.Vn / N;
                    mean.Vu = sum.Vu / N;
                }
            }
        }

        /// <summary>
        /// Horizontal speed of the averaged vector, in m/s; the vertical part is ignored.
        /// </summary>
        public float Speed
        {
            get
            {
                float speed = (float)Math.Sqrt(mean.Ve * mean.Ve + mean.Vn * mean.Vn);
                // Reading a speed above 50 m/s clears initialized, so the next valid Update starts
                // the filter and the average from that sample again; the large value is still
                // returned.
                if (speed > 50)
                    initialized = false;
                return speed;
            }
        }

        /// <summary>
        /// Atan2(Ve, Vn) measures the angle from north toward east in (-pi, pi].
        /// </summary>
        public float Heading
        {
            get
            {
                // returns heading in radians
                double heading = Math.Atan2(mean.Ve, mean.Vn);
                // Adding 2 pi and taking the remainder maps the angle into [0, 2 pi): due west (Ve
                // -1, Vn 0) gives -pi/2, which becomes 3 pi/2. With a zero mean the result is 0.
                heading += DOUBLE_PI;
                heading %= DOUBLE_PI;
                return (float)heading;
            }
        }
        /// <summary>
        /// Non-positive values are ignored. A valid value recomputes the filter weights but keeps
        /// the filter state and the averaging history.
        /// </summary>
        public Single SampleTime
        {
            set
            {
                if (value > 0.0) {
                    dT = value;
                    _a = dT / (RC + dT);
                    _1_min_a = 1 - _a;
                }
            }
        }

        public Single TimeConstant
        {
            get
            {
                return RC;
            }
            set
            {
                // Zero is accepted and gives a = 1, so the low-pass stage passes each sample
                // through unchanged; negative values are ignored.
                if (value >= 0.0) {
                    RC = value;
                    _a = dT / (RC + dT);
                    _1_min_a = 1 - _a;
                }
            }
        }

        public int SampleCount {
            get { return N; }
            // A new window length takes effect only at the next valid Update, because
            // reinitialisation reallocates history with the new N.
            set { if (value > 0) { N = value; initialized = false; } }
        }
    }

    /// <summary>
    /// Abstract receiver base that holds binary and text message parsers. Each Parse reads a whole
    /// message block, header included, at fixed offsets, and multi-byte values use BitConverter,
    /// which reads in the host's byte order.
    /// </summary>
    public abstract class Topcon : GpsReceiver
    {
        #region Protocol structs

        /// <summary>
        /// Length of the message header; every Parse below starts reading the payload at this
        /// offset.
        /// </summary>
        protected const Int32 HEADERSIZE = 0x05;

        public enum TPSid
        {
            /// <summary>
            /// GT (Geometric Transformation) A message defining the geometric transformation applied by an LRIO to coordinates within a LIN message.
            /// </summary>
            GT = 0x4754,
            /// <summary>
            /// RT (Receiver Time)	A message containing the current receiver time.
            /// </summary>
            RT = 0x7E7E,
            /// <summary>
            /// EE (Exception Event) A message indicating that an error has occurred within the GPS receiver.
            /// </summary>
            EE = 0x7C7C,
            /// <summary>
            /// RD (Receiver Date) A message containing the UTC date determined by the GPS receiver during the previous epoch.
            /// </summary>
            RD = 0x5244,
            /// <summary>
            /// PG (Position, Geographic) A message containing the most recent position fix for the receiver, expressed as geographic coordinates.
            /// </summary>
            PG = 0x5047,
            /// <summary>
            /// VG (Velocity, Geographic) A message containing the most recent velocity for the receiver, expressed as geographic velocity.
            /// </summary>
            VG = 0x5647,
            /// <summary>
            /// PS (Position Statistics) A message containing statistics about position calculations by the receiving system.
            /// </summary>
            PS = 0x5053,
            /// <summary>
            /// DL(Datalink Status) A message containing values for link quality, number of total received and corrupted messages, 
            /// mode, port and reference id of reference position.
            /// </summary>
            DL = 0x444c,
            /// <summary>
            /// BI (Baseline Information) A message containing information about the current baseline between the rover and the base station.
            /// </summary>
            BI = 0x4249,
            /// <summary>
            /// DP (Dilution Parameters) A message containing estimates of position dilution of precision.
            /// </summary>
            DP = 0x4450,
            /// <summary>
            /// BL (Baseline, Geographic) A message containing the baseline in the local geographic frame, when it is available.
            /// </summary>
            BL = 0x424c
        }

        /// <summary>
        /// Base station position in ECEF coordinates; Parse needs a block of at least 30 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        protected struct TpsBaseInfo
        {
            public double ECEFx; // base station ecef x
            public double ECEFy; // base station ecef y
            public double ECEFz; // base station ecef z
            public byte type; // base type

            public void Parse(byte[] MsgBlock)
            {
                ECEFx = BitConverter.ToDouble(MsgBlock, 5); //; MsgBlock(5-12)
                ECEFy = BitConverter.ToDouble(MsgBlock, 13); //; MsgBlock(13-20)
                ECEFz = BitConverter.ToDouble(MsgBlock, 21); //; MsgBlock(21-28)
                type = MsgBlock[29]; //; MsgBlock(29)
            }
        }

        /// <summary>
        /// Baseline components to the base station; Parse reads bytes 5 to 28 and 33, skips bytes
        /// 29 to 32, and needs at least 34 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        protected struct TpsBaseLine
        {
            public double Dx; // Delta x in base station system (m)
            public double Dy; // Delta y in base station system ( m)
            public double Dz; // Delta z in base station system (m)
            public double Dxyz; // 3D distance to base in m
            public byte BaseType;

            public void Parse(byte[] MsgBlock)
            {
                Dx = BitConverter.ToDouble(MsgBlock, 5); //; MsgBlock(5-12)
                Dy = BitConverter.ToDouble(MsgBlock, 13); //; MsgBlock(13-20)
                Dz = BitConverter.ToDouble(MsgBlock, 21); //; MsgBlock(21-28)
                BaseType = MsgBlock[33]; //; MsgBlock(33)
            }
        }

        /// <summary>
        /// Datalink status decoded from a comma-separated ASCII message rather than from binary
        /// offsets.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        protected struct TpsDataLink
        {
            public char Decoder;
            public float LinkQuality;
            public byte Mode;
            public Int32 nCorrupt;
            public Int32 nReceived;
            public char Port;
            public Int32 RefID;
            public Int32 TimeElapsed;

            public void Parse(byte[] MsgBlock)
            {
                // A null block leaves every field unchanged instead of throwing.
                String msg = (MsgBlock != null) ? Encoding.ASCII.GetString(MsgBlock) : null;
                if (msg != null)
                {
                    // At least ten fields are required; a shorter message throws when a missing
                    // index is read.
                    String[] words= msg.Split(System.Convert.ToChar(","));
                    // Word 3 loses its first character, and what remains must be exactly one
                    // character, or Convert.ToChar throws a FormatException.
                    Port        = System.Convert.ToChar(words[3].Remove(0, 1));
                    Decoder     = System.Convert.ToChar(words[4]);
                    // Mode is 1 only when the decoder character is C, and 0 for any other decoder.
                    Mode        = (byte)((Decoder.ToString() == "C") ? 1 : 0);
                    RefID       = System.Convert.ToInt32(words[5]);
                    TimeElapsed = System.Convert.ToInt32(words[6]);
                    nReceived   = System.Convert.ToInt32(words[7]);
                    nCorrupt    = System.Convert.ToInt32(words[8]);
                    // Removes the closing brace from the last field before conversion. If no brace
                    // is present, IndexOf returns -1 and Remove throws.
                    LinkQuality = System.Convert.ToSingle(words[9].Remove(words[9].IndexOf("}"),1));
                }
            }
        }

        /// <summary>
        /// Geographic position with its standard deviation and solution type; Parse needs at least
        /// 34 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        protected struct TpsGeoPosition
        {
            public double lat;
            public double lon;
            public double alt;
            public float pSigma;
            public byte type;
            /**********************************************
             * Unit:  
             *   lat,  latitude in [rad]
             *   lon,  longitude in [rad]
             *   alt,  altitude in [m]
             *   pSigma, standard deviation in [m] of position solution
            /**********************************************/
            public void Parse(byte[] MsgBlock)
            {
                lat    = BitConverter.ToDouble(MsgBlock, 5); //; MsgBlock(5-12)
                lon    = BitConverter.ToDouble(MsgBlock, 13); //; MsgBlock(13-20)
                alt    = BitConverter.ToDouble(MsgBlock, 21); //; MsgBlock(21-28)
                pSigma = BitConverter.ToSingle(MsgBlock, 29); //; MsgBlock(29-32)
                type   = MsgBlock[33];                        //; MsgBlock(33)
            }
          
        }

        /// <summary>
        /// Velocity with its standard deviation. The block stores north before east, the reverse of
        /// velocityENU, so copy the fields by name. Parse does not set cs.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        protected struct TpsGeoVelocity
        {
            public float Vn; // m/s in north direction
            public float Ve; // m/s in east direction
            public float Vu; // m/s up 
            public float pSigma; // Standard Deviation
            public byte type;

            public byte cs; // checksum
            /**********************************************
            * Unit:  
            *   Vn,  north velocity m/s
            *   Ve,  east velocity  m/s
            *   Vu,  up velocity  m/s
            *   pSigma, standard deviation in [m/s] of velocity solution
            /**********************************************/
            public void Parse(byte[] MsgBlock)
            {
                // Reads four consecutive floats from offset 5 and the type byte at 21, so the
                // block must hold at least 22 bytes.
                Vn     = BitConverter.ToSingle(MsgBlock, 5); //; MsgBlock(5-8)
                Ve     = BitConverter.ToSingle(MsgBlock, 9); //; MsgBlock(9-12)
                Vu     = BitConverter.ToSingle(MsgBlock, 13);//; MsgBlock(13-16),
                pSigma = BitConverter.ToSingle(MsgBlock, 17);//; MsgBlock(17-20)
                type   = MsgBlock[21];//;  MsgBlock(21)
            }
           
        };
        /// <summary>
        /// GPS time of week and week number; utc is derived from tow rather than read from the
        /// block.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        protected struct TpsGpsTime
        {
            public Int32 tow; // time of week in [ms] of last full measurement
            public float utc; // time in the format hhmmss.ss, e.g. 092204.88 = 09H 22M 04.88S.
            public Int16 wn; // week number of GPS week
            public void Parse(byte[] MsgBlock)
            {
                // tow is an Int32 at offset 5 and wn an Int16 at offset 9, so the block must hold
                // at least 11 bytes.
                tow = BitConverter.ToInt32(MsgBlock, 5);//; MsgBlock(5-8) 
                wn  = BitConverter.ToInt16(MsgBlock, 9);//; MsgBlock(9-10),
                utc = getUTC(); // calculate UTC time 
            }
            /// <summary>
            /// Splits tow into milliseconds, seconds, minutes and hours, and wraps hours modulo 24
            /// to get a time of day. For example, tow 123456789 gives ms 789, sec 123456, min 2057,
            /// then sec 36, hour 34, min 17, hour 10, and finally 101736.789.
            /// </summary>
            private float getUTC()
            {
                float result;
            
                Int32 timeDiff = 0;

                Int32 ms = tow % 1000;
                Int64 sec = Convert.ToInt64((tow - ms) / 1000);
                Int32 min = Convert.ToInt32((sec - (sec % 60)) / 60);
                
                sec %= 60;
                Int32 hour = Convert.ToInt32(timeDiff + (min - (min % 60)) / 60);
                min %= 60;
                hour %= 24;
                // The result is packed as hhmmss.sss into a float. At values near 100000 a float
                // resolves only about 0.01, so the milliseconds come back rounded.
                result = Convert.ToSingle( hour * 10000 + min * 100 + sec + (ms / 1000f));

                return result;
            }
        };

        /// <summary>
        /// Dilution of precision values and the solution type; Parse needs at least 18 bytes and
        /// does not set cs.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        protected struct TpsDops
        {
            /// <summary>
            /// HDOP is an acronym for Horizontal Dilution of Precision. 
            /// </summary>
            public float hdop; // HDOP
           /// <summary>
           /// VDOP A performance measure for GPS satellite positioning accuracy where higher values indicate lesser accuracy. 
           ///Vertical dilution of precision (or VDOP) specifies additional error caused by positional geometry for vertical position measurement.
           /// </summary>
            public float vdop; // VDOP
            public float tdop; // TDOP, time dilution of precision
            public byte type;

            public byte cs; // checksum     
            /// <summary>
            /// Unit:  
            ///*   hdop,  [-] horizontal dilution of precision
            ///*   vdop,  [-] vertical dilution of precision
            ///*   tdop,  [-] time dilution of precision
            /// </summary>
            public void Parse(byte[] MsgBlock)
            {
                hdop = BitConverter.ToSingle(MsgBlock, 5); //  ; MsgBlock(5-8)
                vdop = BitConverter.ToSingle(MsgBlock, 9); //  ; MsgBlock(9-12)
                tdop = BitConverter.ToSingle(MsgBlock, 13);//  ; MsgBlock(13-16)
                type = MsgBlock[17];                       //  ; MsgBlock(17)
            }
        };

        /// <summary>
        /// Satellite counts and fix progress, read as single bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        protected struct TpsPosStat
        {
            public byte fixProg; // [%] Progress of fix achievement
            public byte gloAvail;
            public byte gloLocked;
            public byte gloUsed;
            public byte gpsAvail;
            public byte gpsLocked;
            public byte gpsUsed;
            public byte type;

            /// <summary>
            /// solution type, locked, available and used satellites, fix progress
            /// </summary>
            public void Parse(byte[] MsgBlock)
            {
                // The block order (type, locked, available, used, progress) differs from the
                // declaration order, so these offsets, not the field order, define the message
                // layout; the block must hold at least 13 bytes.
                type = MsgBlock[0x05]; //; MsgBlock(5)
                gpsLocked = MsgBlock[0x06]; //; MsgBlock(6),
                gloLocked = MsgBlock[0x07]; //; MsgBlock(7),
                gpsAvail = MsgBlock[0x08]; //; MsgBlock(8),
                gloAvail = MsgBlock[0x09]; //; MsgBlock(9),
                gpsUsed = MsgBlock[0x0A]; //; MsgBlock(10),
                gloUsed = MsgBlock[0x0B]; //; MsgBlock(11),
                fixProg = MsgBlock[0x0C]; //; MsgBlock(12),
            }
            
        };

        /// <summary>
        /// Receiver time of day in milliseconds, read from offset 5; the block must hold at least 9
        /// bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        protected struct TpsRcvTime
        {
            public Int32 tod; // time of day in [ms] of this message; CPU time           
            public void Parse(byte[] MsgBlock)
            {
                tod = BitConverter.ToInt32(MsgBlock, 5); //; MsgBlock(5-8)  
            }
        };
        #endregion
    }
}
