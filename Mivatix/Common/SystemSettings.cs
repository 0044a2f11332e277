/*
 * Holds the terminal-wide settings that SettingsController writes as the system element of
 * system.xml, with every default set by a field initializer. Nested objects are plain classes
 * created up front, so a new SystemSettings still has a full tree, and so does a file missing some
 * children. The SetDefaults inherited from SettingsObject replaces all of them with new instances.
 */
using System;

namespace Mivatix.Common
{
    /// <summary>
    /// The settings of this terminal (system.xml): GPS receiver, correction data, CAN and I/O
    /// hardware, logging.
    /// </summary>
    public class SystemSettings : SettingsObject
    {
        public GpsSettings Gps = new GpsSettings();
        public CanManufacturer CanHardware = CanManufacturer.None;
        public BoardType DasBoard = BoardType.Ax10410;
        public DigiSettings Digi = new DigiSettings();
        public string SerialNumber = "";
        public string TerminalName = "";
        public string TrialKey = "";
        public string Modifier = "";
        public DateTime Modified;
        public bool HasInternet;
        /// <summary>
        /// Beeper is the only flag in this class that starts true.
        /// </summary>
        public bool Beeper = true;
        public bool Cursor;
        public bool AutoEnableCanFilter;
        public bool CanLog;
        public bool BlfLog;
        public bool AscLog;
        public bool BinLog;
        public int BinLogMessages;
        public int BinLogInterval = 1000;

        /// <summary>
        /// The SIM cards of the cellular router, as the user entered them.
        /// </summary>
        public class DigiSettings
        {
            /// <summary>
            /// Two separate SIM entries, each with its own country, provider, APN and credentials.
            /// </summary>
            public SimCardSettings SIM1 = new SimCardSettings();
            public SimCardSettings SIM2 = new SimCardSettings();
        }
    }

    public class GpsSettings
    {
        public ReceiverType Type = ReceiverType.NmeaSimulator;
        public string Port = "COM1";
        public Mivatix.Gps.PositionFixMode FixMode;
        public CoordinateType Crs;
        public int PvtUpdateRate = 10;
        public bool PvtModeFilter;
        public bool OutlierDetection;
        /// <summary>
        /// This MaxDiffAge is separate from NtripSettings.MaxDiffAge: both default to 30, and
        /// changing one leaves the other as it was.
        /// </summary>
        public int MaxDiffAge = 30;
        public int BaselineWarning = 10;
        public bool LogToFile;
        public bool DiagnosticLogging;
        public bool HasRadio;
        public RadioSettings Radio = new RadioSettings();
        public NtripSettings Ntrip = new NtripSettings();
    }

    public class RadioSettings
    {
        public DiffCorrType InputType;
        public string Port = "COM3";
        public bool Satel;
        public bool Pdl;
        public bool Adl;
        public bool EnableGPIO;
        /// <summary>
        /// Starts as an empty array rather than null; XmlSerializer replaces the array when the
        /// file lists frequencies.
        /// </summary>
        public float[] SatelFrequencies = new float[0];
    }

    public class NtripSettings
    {
        public bool IsActive;
        public bool AutoStart;
        public bool UseInternetConnection;
        public InternetProviderHardware InternetProvider;
        public bool UseSecundaryNetwork;
        public byte DefaultServer;
        public bool MonitorDiffAge;
        public int MaxDiffAge = 30;
        public string DiCoIN_Port = "";
        public string GGAOUT_Port = "";
        public int GGAInterval = 10;
        /// <summary>
        /// Network1 and Network2 are separate instances of the same details class, each starting
        /// from the defaults in NtripConnectionDetails.
        /// </summary>
        public NtripConnectionDetails Network1 = new NtripConnectionDetails();
        public NtripConnectionDetails Network2 = new NtripConnectionDetails();

        /// <summary>
        /// Nested in NtripSettings, so outside that class it is referred to as
        /// NtripSettings.NtripConnectionDetails.
        /// </summary>
        public class NtripConnectionDetails
        {
            public string Name = "";
            public string Address = "127.0.0.1";
            public int Port = 2101;
            public string Stream = "";
            public string Username = "";
            public string Password = "";
            public DiffCorrType DiCoType;
            public CountryCode Country;
        }
    }

    public class SimCardSettings
    {
        public CountryCode Country;
        public string MobileProvider = "";
        public string APN = "";
        public string Login = "";
        public string Password = "";
        public string PinCode = "";
    }
}
