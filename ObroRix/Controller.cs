using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Mivatix.Common;
using Mivatix.Crs;
using Mivatix.Das;
using Mivatix.Dbg;
using Mivatix.Digi;
using Mivatix.Lic;
using Mivatix.Reg;
using Mivatix.Sensor;
using ObroRix.Forms;
using ObroRix.Classes;

namespace ObroRix
{
    /// <summary>
    /// The hub every screen and sub-controller of ObroRix holds: the loaded settings, the
    /// sub-controllers (Or*), the display state (screen, culture, units, theme, day/night) and the
    /// user-interface helpers (message boxes, keypads, number display). frmSplash runs its
    /// initialization (Controller.Start.cs) before frmMain is shown.
    /// </summary>
    public partial class Controller
    {
        static private ResourceManager resourceManagerHandle;
        static private CultureInfo cultureInfo;

        #region Sub-controllers

        public SettingsController OrSettings;
        public EventTrace OrDebug;
        public LicenseManager OrLic;
        public DasController OrDAC;
        public CoordinateConverter OrCrs;
        public GeoConnect3G OrDigi;
        public BinTrace OrBinTrace;
        public LineRecorder OrLineRecorder;
        public IWeatherSensor OrWeatherSensor;
        public VehicleController OrVehicles;
        public WorkRecorderCollection OrWorkRecorder;
        public ExternalEventController OrExternalEvents;
        public InternetWatchdog OrInternetWatchdog;

        #endregion

        #region Static members

        /// <summary>
        /// Created on first use; the string table is ObroRix.Resources.AssemblyResources.
        /// </summary>
        static private ResourceManager resourceManager
        {
            get
            {
                if (resourceManagerHandle == null)
                {
                    resourceManagerHandle = new ResourceManager("ObroRix.Resources.AssemblyResources", Assembly.GetExecutingAssembly());
                }
                return resourceManagerHandle;
            }
        }

        public static Version Version
        {
            get { return Assembly.GetExecutingAssembly().GetName().Version; }
        }

        /// <summary>
        /// A missing or empty entry falls back to the key itself.
        /// </summary>
        public static string GetResourceString(string resourceName)
        {
            if (String.IsNullOrEmpty(resourceName)) return resourceName;
            string s = resourceManager.GetString(resourceName, cultureInfo);
            if (String.IsNullOrEmpty(s)) return resourceName; else return s;
        }

        /// <summary>
        /// The embedded image ObroRix.Graphics.&lt;filename&gt;, e.g. "0045.png"; null when there is none.
        /// </summary>
        public static Bitmap GetResourceBitmap(string filename)
        {
            Stream myStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(String.Format("ObroRix.Graphics.{0}", filename));
            if (myStream == null) return null;
            return new Bitmap(myStream);
        }

        /// <summary>
        /// A name is valid when it is not empty and holds no character a file name can't hold.
        /// </summary>
        public static bool ValidateFileName(string fileName)
        {
            return !String.IsNullOrEmpty(fileName.Trim()) && fileName.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
        }

        #endregion

        #region Properties

        public ScreenType ActiveScreenType { get; set; }
        public Size ClientArea { get; set; }
        public Size ScreenArea { get; set; }
        public bool IsTerminal { get; set; }
        public bool HighResDisplay { get; set; }
        public bool HideVraMap { get; set; }
        public bool DisableGpsWatchdog { get { return !OrGPS.Watchdog; } set { OrGPS.Watchdog = !value; } }
        public bool IsBetaVersion { get; private set; }
        public bool IsReleaseCandidate { get; private set; }
        public bool PreventSmartSwitchActivation { get; private set; }

        /// <summary>
        /// True once Terminate has run.
        /// </summary>
        public bool Done { get; private set; }

        public InterfaceTheme ActiveTheme
        {
            get { return OrSettings.ActiveUser.Theme; }
        }

        public IFormatProvider DisplayCulture
        {
            get { return cultureInfo; }
        }

        public bool IsImperial
        {
            get { return OrSettings.ActiveUser.ImperialSystem; }
        }

        /// <summary>
        /// The Selvodex terminals run the green theme (PostInstaller -selvodex).
        /// </summary>
        public bool IsSelvodexTerminal
        {
            get { return ActiveTheme == InterfaceTheme.Green; }
        }

        public bool IsViper4Terminal
        {
            get { return OrSettings.ActiveSystem.Gps.Type == ReceiverType.Viper4; }
        }

        /// <summary>
        /// The Viper4+ terminal is the one with the Viper4+ board; it runs the remote-support service.
        /// </summary>
        public bool IsViper4PlusTerminal
        {
            get { return OrSettings.ActiveSystem.DasBoard == BoardType.Viper4Plus; }
        }

        public bool IsSimulation
        {
            get { return OrSettings.ActiveSystem.Gps.Type == ReceiverType.NmeaSimulator || OrSettings.ActiveSystem.Gps.Type == ReceiverType.CSV_SIMULATOR; }
        }

        /// <summary>
        /// A Digi modem (GeoConnect) is the internet provider.
        /// </summary>
        public bool HasDigi
        {
            get
            {
                InternetProviderHardware provider = OrSettings.ActiveSystem.Gps.Ntrip.InternetProvider;
                return provider == InternetProviderHardware.GEO_CONNECT || provider == InternetProviderHardware.GEO_CONNECT_DUAL;
            }
        }

        public bool HasInternetAccess
        {
            get { return OrSettings.ActiveSystem.HasInternet; }
        }

        public event ConnectionChangedHandler InternetConnectionChanged;

        #endregion

        #region Start

        /// <summary>
        /// The whole initialization, run by frmSplash before any other form: the settings (their
        /// errors are shown and end the program), the sub-controllers and their wiring, the update
        /// loop, then the main form.
        /// </summary>
        public bool Start(frmSplash splash)
        {
            splash.ShowStatus("Loading settings...");
            OrSettings = new SettingsController();
            List<SettingsErrorHandler.SettingsError> errors = new List<SettingsErrorHandler.SettingsError>();
            StringWriter log = new StringWriter();
            if (!(OrSettings.Load(errors, log, SettingsController.SettingsType.System) && OrSettings.Load(errors, log, SettingsController.SettingsType.Machine)))
            {
                MessageBox.Show(String.Join(Environment.NewLine, errors), GetResourceString("msgFailedToLoadSettings"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            UpdateCultureInfo();

            OrDebug = new EventTrace(Path.Combine(MivatixEnvironment.GetFolderPath(MivatixEnvironment.DiagnosticFolder.Debug), "debug.log"));
            OrDebug.Write(String.Format("ObroRix {0} started, machine {1}", Version.ToString(3), MivatixEnvironment.MachineSettingsFolder));

            splash.ShowStatus("Checking licences...");
            OrLic = new LicenseManager(OrSettings.ActiveSystem.TrialKey);
            if (!OrLic.Valid) OrDebug.Write(String.Format("No valid licence: {0} {1}", OrLic.LicenseFileError, OrLic.TrialKeyError));

            splash.ShowStatus("Starting devices...");
            OrCrs = new CoordinateConverter(OrSettings.ActiveSystem.Gps.Crs);
            OrDAC = new DasController(OrSettings.ActiveSystem.DasBoard) { HasBeeper = OrSettings.ActiveSystem.Beeper };
            OrDigi = new GeoConnect3G();
            // The router's address as wizDigiSetup reconnects to it.
            if (HasDigi)
                try { OrDigi.Connect(OrSettings.ActiveSystem.Gps.Ntrip.InternetProvider == InternetProviderHardware.GeoconnectWAN ? "192.168.1.2" : "192.168.1.1", "root", "<device-password>", IsViper4PlusTerminal); }
                catch (Exception e) { OrDebug.Write("GeoConnect: " + e.Message); }
            OrBinTrace = new BinTrace();
            OrLineRecorder = new LineRecorder();
            AviosysUSB8871 weatherSensor = new AviosysUSB8871 { Type = OrSettings.ActiveMachine.WeatherSensor.Type, Port = OrSettings.ActiveMachine.WeatherSensor.Port, Baudrate = OrSettings.ActiveMachine.WeatherSensor.Baudrate };
            if (weatherSensor.Type != ExtSensorType.None)
                try { weatherSensor.Connect(); }
                catch (Exception e) { OrDebug.Write("Weather sensor: " + e.Message); }
            OrWeatherSensor = weatherSensor;
            OrVehicles = new VehicleController(OrSettings.ActiveMachine);
            OrWorkRecorder = new WorkRecorderCollection();
            OrExternalEvents = new ExternalEventController(OrSettings.ActiveMachine.ExtEvents);
            OrInternetWatchdog = new InternetWatchdog(OrSettings.ActiveSystem.Gps.Ntrip.Network1.Address);
            OrInternetWatchdog.ConnectionChanged += onInternetConnectionChanged;
            if (HasInternetAccess) OrInternetWatchdog.Start();

            startSubControllers(splash);
            showMainForm();
            return true;
        }

        /// <summary>
        /// The sub-controllers of ObroRix.Classes, the receiver and their wiring (Controller.Main.cs).
        /// </summary>
        partial void startSubControllers(frmSplash splash);

        partial void showMainForm();

        #endregion

        #region Culture, units and colours

        /// <summary>
        /// Culture of the user's language, for the string table and the number display.
        /// </summary>
        public void UpdateCultureInfo()
        {
            cultureInfo = new CultureInfo(OrSettings.ActiveUser.Language.ToString());
        }

        public string DisplayNumericValue(float value, string unit, int decimals = 2)
        {
            return String.Format("{0} {1}", value.ToString("F" + decimals, DisplayCulture), unit).Trim();
        }

        /// <summary>
        /// A length kept in metres shown in the metric or the imperial unit, as the user chose.
        /// </summary>
        public string DisplayNumericValue(float value, LengthUnit metric, LengthUnit imperial, int decimals = 2)
        {
            string text;
            UnitConverter.Convert(value, IsImperial ? imperial : metric, out text, decimals);
            return text;
        }

        public string DisplayNumericValue(float value, AreaUnit metric, AreaUnit imperial, int decimals = 2)
        {
            string text;
            UnitConverter.Convert(value, IsImperial ? imperial : metric, out text, decimals);
            return text;
        }

        /// <summary>
        /// Paints the panel's caption (a resource key or a text) on a bar along its top.
        /// </summary>
        public void PaintPanel(Panel panel, PaintEventArgs e, string caption)
        {
            Color back = OrSettings.ActiveUser.Nightview ? Color.Black : Color.White;
            Color fore = OrSettings.ActiveUser.Nightview ? Color.White : Color.Black;
            using (Pen pen = new Pen(fore))
                e.Graphics.DrawRectangle(pen, 0, 0, panel.Width - 1, panel.Height - 1);
            using (Font font = new Font(panel.Font, FontStyle.Bold))
            {
                string text = GetResourceString(caption);
                SizeF size = e.Graphics.MeasureString(text, font);
                using (Brush brush = new SolidBrush(back))
                    e.Graphics.FillRectangle(brush, 8, 0, size.Width, size.Height);
                using (Brush brush = new SolidBrush(fore))
                    e.Graphics.DrawString(text, font, brush, 8, 0);
            }
        }

        /// <summary>
        /// Day/night colours for the controls: labels and panels take the colours, buttons keep
        /// their own.
        /// </summary>
        public void SetColors(Control.ControlCollection controls)
        {
            Color back = OrSettings.ActiveUser.Nightview ? Color.Black : Color.White;
            Color fore = OrSettings.ActiveUser.Nightview ? Color.White : Color.Black;
            foreach (Control control in controls)
            {
                if (control is Button) continue;
                if (control is Label || control is Panel || control is GroupBox || control is CheckBox || control is RadioButton)
                {
                    control.BackColor = back;
                    control.ForeColor = fore;
                }
                if (control.Controls.Count > 0) SetColors(control.Controls);
            }
        }

        #endregion

        /// <summary>
        /// The internet watchdog tells of a change of the connection.
        /// </summary>
        void onInternetConnectionChanged(bool connected)
        {
            if (InternetConnectionChanged != null) InternetConnectionChanged(connected);
        }
    }
}
