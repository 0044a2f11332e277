/*
 * Runs the system settings dialog: it fills its drop-downs from fixed lists and three
 * dictionaries, copies appController.orSettings.ActiveSystem into the controls, and on Save copies
 * the controls back, checks them and calls SaveSystemSettings. Construction has to run
 * initDictionaries, then initCombos, then loadSettings, then setLabelCulture, because the combos
 * bind to the dictionaries and loading selects stored values inside the filled lists. The flags
 * combosInitialized and settingsLoaded keep change handlers quiet while this happens. Some
 * handlers (receiver, coordinate system, IO module, correction type) write to ActiveSystem at once
 * instead of waiting for Save. Validation failures travel as exceptions that btnSave_Click catches
 * and shows. Several buttons open or bring forward a single child window kept in a controller
 * field.
 */
using System;
using System.Windows.Forms;
using Mivatix.Dbg;
using Mivatix.Common;
using Mivatix.Gps;

namespace ObroRix.Configurator.Forms
{
    /// <summary>
    /// Dialog to configure system settings.
    /// </summary>
    public partial class frmSystemSettings : Form
    {
        #region Constants

        /// <summary>
        /// Shortest accepted length for the name and modifier boxes. It is passed to
        /// SetTextBoxColors and compared with txtModifiedPerson.TextLength, so with 3 a two-letter
        /// modifier such as "AB" makes Save fail.
        /// </summary>
        private const int MINIMUM_TEXT_LENGTH = 3;

        #endregion

        #region Variables

        /// <summary>
        /// settingsLoaded turns true at the end of loadSettings and gates handlers that must not
        /// react to the loading itself. combosInitialized turns true at the end of initCombos and
        /// keeps cmbGPS_SelectedIndexChanged from running while the combos are still being bound.
        /// </summary>
        private bool settingsLoaded, combosInitialized;
        /// <summary>
        /// Shared controller: source of the settings object and localized strings, provider of the
        /// label helpers, and holder of the fields for the child windows opened from this form.
        /// Assigned once in the constructor.
        /// </summary>
        private readonly Controller appController;
        /// <summary>
        /// Display texts per internet provider, bound to cmbInternetProvider through a
        /// BindingSource. The key becomes SelectedValue, which validateNtripSettings casts back to
        /// InternetProviderHardware.
        /// </summary>
        private System.Collections.Generic.Dictionary<InternetProviderHardware, string> internetDevices;
        /// <summary>
        /// Display texts per receiver type for cmbGPS. The key is what cmbGPS_SelectedIndexChanged
        /// switches on and stores as Gps.Type.
        /// </summary>
        private System.Collections.Generic.Dictionary<ReceiverType, string> gpsReceivers;
        /// <summary>
        /// Display texts per IO board for cmbDasBoard. The key picks the serial number format in
        /// txtSerialNumber_TextChanged and the window that btnDacInfo_Click opens.
        /// </summary>
        private System.Collections.Generic.Dictionary<BoardType, string> fieldComputers;
        /// <summary>
        /// The control fields below are created and laid out by InitializeComponent. The ones
        /// declared internal can be reached from other classes in this assembly.
        /// </summary>
        internal Label lblDasBoard;
        internal ComboBox cmbDasBoard;
        internal GroupBox grpGPS;
        internal Label lblReceiver;
        internal ComboBox cmbGPS;
        internal CheckBox chkGpsLog;
        private TextBox txtPassword1;
        private TextBox txtUsername1;
        internal CheckBox chkUseInternetConnection;
        internal NumericUpDown numGGAInterval;
        internal Label lblGGAInterval;
        internal ComboBox cmbGGAOUT;
        internal Label lblGGAOUT;
        internal ComboBox cmbDiCoIN;
        internal Label lblDiCoIN;
        internal ComboBox cmbNtripCaster1;
        internal Label lblPassword;
        internal Label lblUsername;
        internal Label label2;
        internal Label lblDiCoType;
        internal CheckBox chkAutoStart;
        internal CheckBox chkEnabled;
        private Button btnDacInfo;
        private Button btnGpsConfig;
        private Button btnSave;
        private ToolTip toolTip1;
        internal CheckBox chkUseSecundaryNetwork;
        internal GroupBox grpRadio;
        internal Label lblCommunicationPort;
        internal ComboBox cmbRadioConfigPort;
        internal CheckBox chkPacificCrest;
        internal CheckBox chkSatel;
        internal TextBox txtModifiedPerson;
        internal TextBox txtModifiedDate;
        internal Label lblLastChange;
        internal ComboBox cmbCRS;
        internal Label lblCRS;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabNTRIP;
        internal ComboBox cmbNtripCaster2;
        internal Label label1;
        internal Label label3;
        private TextBox txtPassword2;
        internal Label label4;
        internal Label label5;
        private TextBox txtUsername2;
        internal CheckBox chkBeeper;
        internal CheckBox chkShowCursor;
        private Button btnPdlConfig;
        private Button btnSatelConfig;
        
        private TabPage tabPage5;
        /// <summary>
        /// Holds the log interval and the category boxes. It is enabled only while chkBinLog is
        /// checked, through chkBinLog_CheckedChanged.
        /// </summary>
        private Panel pnlDiagnostics;
        private CheckBox chkAnalogIn;
        private CheckBox chkAttitudeMain;
        /// <summary>
        /// Milliseconds, 100 to 5000 in steps of 100 according to the designer. A value under 1000
        /// raises a warning on save but does not block it.
        /// </summary>
        private NumericUpDown numBinLogInterval;
        private CheckBox chkCtrlOutAux;
        private Label label13;
        private Label label12;
        internal CheckBox chkBinLog;
        private CheckBox chkVehPosMain;
        private CheckBox chkCtrlOutMain;
        internal Label lblSerialNumber;
        /// <summary>
        /// Its BackColor doubles as the validity flag that validateSystemSettings reads. The
        /// designer starts it MistyRose, so Save refuses it until the colour has been set to White.
        /// </summary>
        private TextBox txtSerialNumber;
        internal Label lblName;
        internal Label label11;
        /// <summary>
        /// Same colour-as-verdict rule as txtSerialNumber; it is coloured by txtOwner_TextChanged.
        /// </summary>
        private TextBox txtName;
        /// <summary>
        /// Read-only. Filled by GetHostID and never written to the settings.
        /// </summary>
        private TextBox txtHostID;
        private GroupBox gpbHardware;
        private GroupBox grpTerminalId;
        private GroupBox grpMisc;
        private TabPage tabPage6;
        internal ComboBox cmbStream2;
        internal Label label6;
        internal ComboBox cmbCanHardware;
        internal ComboBox cmbStream1;
        internal Label label14;
        private TabControl tabControl2;
        private TabPage tpServer1;
        /// <summary>
        /// Stays disabled unless chkUseSecundaryNetwork is checked; the fields keep their values
        /// while it is disabled.
        /// </summary>
        private TabPage tpServer2;
        private NumericUpDown numNtripPort2;
        private TextBox txtNtripAddress2;
        private TextBox txtNtripName2;
        internal Label label16;
        internal Label label15;
        internal Label label17;
        private TextBox txtNtripAddress1;
        private TextBox txtNtripName1;
        private NumericUpDown numNtripPort1;
        internal Label lblPort;
        internal Label lblHostAddress;
        internal Label label18;
        /// <summary>
        /// Bound to the DiffCorrType values. Index 0 counts as no type chosen in
        /// validateNtripSettings.
        /// </summary>
        internal ComboBox cmbDicoType1;
        internal ComboBox cmbDicoType2;
        internal CheckBox chkAttitudeAux;
        internal CheckBox chkHasInternet;
        internal CheckBox chkMonitorDiffAge;
        /// <summary>
        /// Accepts 10 to 60 according to the designer. It is enabled only while chkMonitorDiffAge
        /// is checked.
        /// </summary>
        internal NumericUpDown numNtripMaxDiffAge;
        internal Label label19;
        /// <summary>
        /// Accepts 10 to 50 and is shown with a km label. Assigning a stored value outside that
        /// range throws ArgumentOutOfRangeException in loadSettings.
        /// </summary>
        private NumericUpDown numBaselineWarning;
        internal Label label21;
        internal Label label20;
        private Button btnTestServer1;
        private Button btnTestServer2;
        internal Label label22;
        private Button btnChannelTable;
        private Button btnAdlConfig;
        internal CheckBox chkADL;
        private CheckBox chkVehPosAux;
        /// <summary>
        /// Checked and disabled from the designer on and set checked again on load, so CanLog is
        /// always saved as true.
        /// </summary>
        internal CheckBox chkCanLog;
        internal CheckBox chkBlfLog;
        /// <summary>
        /// Like chkCanLog: fixed checked and disabled, so DiagnosticLogging is always saved as
        /// true.
        /// </summary>
        internal CheckBox chkGpsDiagnosticLogging;
        internal CheckBox chkPvtModeFilter;
        internal Label label7;
        /// <summary>
        /// Holds "5" and "10" from the designer. Index 0 is saved as 5, and any other index as 10.
        /// </summary>
        internal ComboBox cmbPvtUpdateRate;
        internal Label label8;
        internal ComboBox cmbNtripCountry1;
        internal ComboBox cmbNtripCountry2;
        internal CheckBox chkAscLog;
        /// <summary>
        /// Enabled only while chkEnabled is checked. Its SelectedValue is the
        /// InternetProviderHardware key.
        /// </summary>
        internal ComboBox cmbInternetProvider;
        internal Label label10;
        internal ComboBox cmbDiffCorrType;
        internal Label label23;
        /// <summary>
        /// Accepts 20 to 180 seconds according to the designer. The receiver handler locks it for
        /// most receiver types.
        /// </summary>
        internal NumericUpDown numMaxDiffAge;
        internal Label label9;
        internal CheckBox chkOutlierDetector;
        CheckBox chkProcInfo;
        internal CheckBox chkImuSensorsAux;
        private CheckBox chkImuSensorsMain;
        /// <summary>
        /// Usable only while the CAN hardware entry at index 7 is selected;
        /// cmbCanHardware_SelectedIndexChanged clears it otherwise.
        /// </summary>
        internal CheckBox chkAutoEnableFilter;

        #endregion

        #region Constructors

        /// <summary>
        /// Dialog to configure application settings.
        /// </summary>
        /// <param name="controller">Instance of the application's main controller object.</param>
        public frmSystemSettings(Controller controller)
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();            
            // Server 2 fields start locked. chkEnableSecundaryServer_CheckedChanged unlocks the
            // tab when the secondary account box becomes checked, during loading or later.
            this.tpServer2.Enabled = false;

            
            // Store main application controller
            this.appController = controller;
            // Re-labels the form when the controller's language changes. Dispose in the designer
            // part removes this handler, so the controller stops calling into a closed form.
            this.appController.LanguageChanged += new LanguageChangedHandler(setLabelCulture);

            // Populate dictionaries and combo boxes
            initDictionaries();
            // Must follow initDictionaries, because three combos bind to those dictionaries. It
            // must also precede loadSettings, which selects stored values in the filled lists.
            initCombos();

            // Load settings
            loadSettings();

            // Use resources to display labels in user's local language
            setLabelCulture();
        }

        #endregion

        #region Initialization

        /// <summary>
        /// Populate dictionaries.
        /// </summary>
        private void initDictionaries()
        {
            // The NONE text is read from resources once here. setLabelCulture does not rebuild the
            // dictionaries, so a later language change leaves this entry in the old language.
            internetDevices = new System.Collections.Generic.Dictionary<InternetProviderHardware, string>();
            internetDevices.Add(InternetProviderHardware.NONE, Controller.GetResourceString("lblNone"));
            internetDevices.Add(InternetProviderHardware.GEO_CONNECT, "GeoConnect");
            internetDevices.Add(InternetProviderHardware.GEO_CONNECT_DUAL, "GeoConnect (dual)");
            internetDevices.Add(InternetProviderHardware.SLINGSHOT_FIELD_HUB, "Slingshot Field Hub");
            internetDevices.Add(InternetProviderHardware.WIFI, "Wi-Fi");

            // Each receiver key here has its own case in cmbGPS_SelectedIndexChanged. Add throws
            // ArgumentException if the same key is added twice, which would stop the form from
            // being constructed.
            gpsReceivers = new System.Collections.Generic.Dictionary<ReceiverType, string>();
            gpsReceivers.Add(ReceiverType.LegacyE, "Topcon Legacy-E");
            gpsReceivers.Add(ReceiverType.TOPCON_HIPER_M, "Topcon HiPer-M");
            gpsReceivers.Add(ReceiverType.PolaRx, "Septentrio PolaRx");
            gpsReceivers.Add(ReceiverType.AsteRx2e, "Septentrio AsteRx2e(H)");
            gpsReceivers.Add(ReceiverType.AsteRx2eL, "Septentrio AsteRx2eL");
            gpsReceivers.Add(ReceiverType.AsteRx4, "Septentrio AsteRx4 (Viper 4)");
            gpsReceivers.Add(ReceiverType.AgStar, "NovAtel Ag-Star");
            gpsReceivers.Add(ReceiverType.SmartAG, "NovAtel Smart-AG");
            gpsReceivers.Add(ReceiverType.OmniSTAR, "NovAtel Smart-MR10");
            gpsReceivers.Add(ReceiverType.Viper4, "NovAtel OEM628 (Viper 4)");
            gpsReceivers.Add(ReceiverType.Raven7, "Raven 700S");
            gpsReceivers.Add(ReceiverType.RAVEN_700S_SL, "Raven 700S (Slingshot GS)");
            gpsReceivers.Add(ReceiverType.Raven6L, "Raven 600S");
            gpsReceivers.Add(ReceiverType.RAVEN_600S_SL, "Raven 600S (Slingshot GS)");
            gpsReceivers.Add(ReceiverType.AgGPS262, "Trimble AgGPS 262");
            gpsReceivers.Add(ReceiverType.TRIMBLE_FMX, "Trimble FmX");
            gpsReceivers.Add(ReceiverType.JOHN_DEERE_RTK, "John Deere (RTK)");
            gpsReceivers.Add(ReceiverType.JOHN_DEERE_SF12, "John Deere (SF1/SF2)");
            gpsReceivers.Add(ReceiverType.AsteRxRadio, "RTK-Unit (radio)");
            gpsReceivers.Add(ReceiverType.AsteRxRealport, "RTK-Unit (realport)");
            gpsReceivers.Add(ReceiverType.CSV_SIMULATOR, "CSV Simulator");
            gpsReceivers.Add(ReceiverType.NmeaSimulator, "NMEA Simulator");

            // Two pairs of these keys get their own serial number formats in
            // txtSerialNumber_TextChanged; every other board falls to the default format there.
            fieldComputers = new System.Collections.Generic.Dictionary<BoardType, string>();
            fieldComputers.Add(BoardType.Ax10410, "T010: Ax10410A");
            fieldComputers.Add(BoardType.Hercules2, "T021: Hercules");
            fieldComputers.Add(BoardType.AccesIo, "T022: Access-USB");
            fieldComputers.Add(BoardType.RS232_BeepBeep, "T025: Beep-Only");
            fieldComputers.Add(BoardType.Viper4, "T040: Viper4");
            fieldComputers.Add(BoardType.Viper4Plus, "T041: Viper4+");
            fieldComputers.Add(BoardType.CC_PILOT_XM, "Selvodex CC-Pilot");
            fieldComputers.Add(BoardType.Christ, "Selvodex Christ");
            fieldComputers.Add(BoardType.ChristRevB, "Selvodex Christ (revB)");
        }

        /// <summary>
        /// Populate comboboxes.
        /// </summary>
        private void initCombos()
        {
            // GPS combobox
            this.cmbGPS.ValueMember = "Key";
            // DisplayMember and ValueMember name the KeyValuePair properties, so the list shows
            // the text while SelectedValue yields the enum key.
            this.cmbGPS.DisplayMember = "Value";
            // Binding raises SelectedIndexChanged, but combosInitialized is still false, so the
            // receiver handler returns at once; loadSettings runs it later by hand.
            this.cmbGPS.DataSource = new BindingSource(gpsReceivers, null);

            // Coordinate system combobox
            this.cmbCRS.BeginUpdate();
            // The item order is the index mapping used by the CoordinateType switch in
            // loadSettings and by cmbCRS_SelectedIndexChanged. Inserting an item in between would
            // shift the meaning of every index after it.
            this.cmbCRS.Items.Add("LTP (International)");
            this.cmbCRS.Items.Add("UTM (International)");
            this.cmbCRS.Items.Add("RD-NAP (The Netherlands)");
            this.cmbCRS.Items.Add("Lambert72 (Belgium)");
            this.cmbCRS.Items.Add("Gauss-Krüger (Germany)");
            this.cmbCRS.Text = "";
            this.cmbCRS.EndUpdate();

            // Radio combo
            this.cmbRadioConfigPort.BeginUpdate();
            this.cmbRadioConfigPort.Items.Add("COM3");
            this.cmbRadioConfigPort.Items.Add("COM4");
            // COM3 is the default until loadSettings sets the stored port text.
            this.cmbRadioConfigPort.SelectedIndex = 0;
            this.cmbRadioConfigPort.EndUpdate();

            // DiCo combo
            this.cmbDiffCorrType.BeginUpdate();
            // Index 0 is CMR and index 1 is RTCMv3, matching the switch in loadSettings and
            // cmbDiffCorrType_SelectedIndexChanged.
            this.cmbDiffCorrType.Items.Add("CMR");
            this.cmbDiffCorrType.Items.Add("RTCMv3");
            this.cmbDiffCorrType.EndUpdate();


            // NTRIP export combos
            string[] countryCodes = new string[] { "-", "BE", "DE", "DK", "GB", "NL", "LU" };
            // Each combo gets its own copy, because two controls bound to the same array in one
            // BindingContext share one position, so picking a country in one would move the other.
            // Binding selects "-" and runs the country handler, which fills that server's caster
            // list with every caster.
            this.cmbNtripCountry1.DataSource = countryCodes.Clone();
            this.cmbNtripCountry2.DataSource = countryCodes.Clone();

            // Fill networks
            cmbDicoType1.DataSource = Enum.GetValues(typeof(DiffCorrType));
            // Enum.GetValues returns a new array on each call, so the two type lists keep separate
            // selections. The values appear in ascending order of their underlying numbers.
            cmbDicoType2.DataSource = Enum.GetValues(typeof(DiffCorrType));

            // Fill CAN-hardware
            this.cmbCanHardware.BeginUpdate();
            // The order must match the CanManufacturer switches in loadCANsettings and
            // validateCAN. The text of index 7 is also compared literally in
            // cmbCanHardware_SelectedIndexChanged.
            this.cmbCanHardware.Items.Add("-");
            this.cmbCanHardware.Items.Add("Peak Systems");
            this.cmbCanHardware.Items.Add("Vector");
            this.cmbCanHardware.Items.Add("CC Systems");
            this.cmbCanHardware.Items.Add("Lawicel");
            this.cmbCanHardware.Items.Add("MIVATIX-CAN");
            this.cmbCanHardware.Items.Add("Viper 4");
            this.cmbCanHardware.Items.Add("Viper 4+");
            this.cmbCanHardware.Items.Add("Systec");
            this.cmbCanHardware.Items.Add("SocketCAN");
            // Raises cmbCanHardware_SelectedIndexChanged with "-" selected, which disables and
            // clears chkAutoEnableFilter.
            this.cmbCanHardware.SelectedIndex = 0;
            this.cmbCanHardware.EndUpdate();

            // DAS combo
            this.cmbDasBoard.ValueMember = "Key";
            this.cmbDasBoard.DisplayMember = "Value";
            // Binding while settingsLoaded is still false keeps cmbDasBoard_SelectedIndexChanged
            // from storing a board and showing its restart message.
            this.cmbDasBoard.DataSource = new BindingSource(fieldComputers, null);
            // Internet provider combo
            this.cmbInternetProvider.ValueMember = "Key";
            this.cmbInternetProvider.DisplayMember = "Value";
            // Its SelectedValue is read in validateNtripSettings only when NTRIP is enabled.
            this.cmbInternetProvider.DataSource = new BindingSource(internetDevices, null);

            // From here on, a receiver selection rebuilds the port lists and control states.
            this.combosInitialized = true;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Load all settings from the configuration files.
        /// </summary>
        private void loadSettings()
        {
            // Fills the read-only hardware id first; it does not depend on any stored setting.
            GetHostID();

            // System settings
            txtSerialNumber.Text = appController.orSettings.ActiveSystem.SerialNumber;
            // txtSerialNumber's TextChanged ran on the line above but returned, because
            // settingsLoaded is still false. txtName's handler has no such guard and colours the
            // box right away.
            txtName.Text = appController.orSettings.ActiveSystem.TerminalName;
            chkBeeper.Checked = appController.orSettings.ActiveSystem.Beeper;
            chkShowCursor.Checked = appController.orSettings.ActiveSystem.Cursor;
            chkHasInternet.Checked = appController.orSettings.ActiveSystem.HasInternet;
            // Selecting the stored board stores nothing and shows no restart message, since
            // settingsLoaded is still false.
            this.cmbDasBoard.SelectedValue = appController.orSettings.ActiveSystem.DasBoard;

            // GPS settings
            cmbGPS.SelectedValue = appController.orSettings.ActiveSystem.Gps.Type;
            // The handler is called directly so the port lists and control states are set up even
            // when selecting the stored receiver did not change the index.
            cmbGPS_SelectedIndexChanged(this.cmbGPS, EventArgs.Empty);
            // Runs after the receiver handler, so the stored rate overrides the index that handler
            // forced. Setting Text on a drop-down list selects the item with that text, "5" or
            // "10".
            cmbPvtUpdateRate.Text = appController.orSettings.ActiveSystem.Gps.PvtUpdateRate.ToString();
            // NumericUpDown throws ArgumentOutOfRangeException for a value outside its designer
            // range: 10 to 50 here, and 20 to 180 for the next box.
            numBaselineWarning.Value = appController.orSettings.ActiveSystem.Gps.BaselineWarning;
            numMaxDiffAge.Value = appController.orSettings.ActiveSystem.Gps.MaxDiffAge;
            chkGpsLog.Checked = appController.orSettings.ActiveSystem.Gps.LogToFile;
            // Diagnostic logging is shown as on regardless of what is stored.
            chkGpsDiagnosticLogging.Checked = true;
            chkPvtModeFilter.Checked = appController.orSettings.ActiveSystem.Gps.PvtModeFilter;
            chkOutlierDetector.Checked = appController.orSettings.ActiveSystem.Gps.OutlierDetection;

            // Any input type other than the two listed falls back to index 0, CMR.
            // cmbDiffCorrType_SelectedIndexChanged does not store this yet, because settingsLoaded
            // is false.
            switch (appController.orSettings.ActiveSystem.Gps.Radio.InputType)
            {
                case DiffCorrType.CMR:
                    cmbDiffCorrType.SelectedIndex = 0;
                    break;
                case DiffCorrType.RTCMv3:
                    cmbDiffCorrType.SelectedIndex = 1;
                    break;
                default:
                    cmbDiffCorrType.SelectedIndex = 0;
                    break;
            }

            // cmbCRS_SelectedIndexChanged has no guard, so each selection made here is written
            // straight back to Gps.Crs. An unknown stored value lands on index 2 and is therefore
            // replaced by CoordinateType.RD before any save.
            switch (appController.orSettings.ActiveSystem.Gps.Crs)
            {
                case CoordinateType.LTP:
                    cmbCRS.SelectedIndex = 0;
                    break;
                case CoordinateType.UTM:
                    cmbCRS.SelectedIndex = 1;
                    break;
                case CoordinateType.RD:
                    cmbCRS.SelectedIndex = 2;
                    break;
                case CoordinateType.BE_LC72:
                    cmbCRS.SelectedIndex = 3;
                    break;
                case CoordinateType.DE_GK:
                    cmbCRS.SelectedIndex = 4;
                    break;
                default:
                    cmbCRS.SelectedIndex = 2;
                    break;
            }

            // NTRIP settings
            loadNtripSettings();

            // Radio modem settings
            chkSatel.Checked = appController.orSettings.ActiveSystem.Gps.Radio.Satel;
            chkPacificCrest.Checked = appController.orSettings.ActiveSystem.Gps.Radio.Pdl;
            chkADL.Checked = appController.orSettings.ActiveSystem.Gps.Radio.Adl;
            // Setting Text on this drop-down list picks the matching entry among COM3 and COM4.
            cmbRadioConfigPort.Text = appController.orSettings.ActiveSystem.Gps.Radio.Port;

            // Last modified
            txtModifiedPerson.Text = appController.orSettings.ActiveSystem.Modifier;
            // Shows the stored time with the current culture's day and month names.
            txtModifiedDate.Text = appController.orSettings.ActiveSystem.Modified.ToString("ddd. d MMMM yyyy HH:mm");

            // CAN settings
            loadCANsettings();

            // Diagnostic settings
            loadDiagnosticSettings();

            // Set flag
            this.settingsLoaded = true;

            // Update labels when flag is set
            txtSerialNumber_TextChanged(null, null);
        }

        /// <summary>
        /// Inititalize NTRIP settings panel.
        /// </summary>
        private void loadNtripSettings()
        {
            // Both are filled by NTRIP.FindCaster when the stored network matches a known caster.
            NtripCaster caster;
            NtripStream chosenStream;

            // Each assignment that changes a box runs its CheckedChanged handler, so dependent
            // controls are enabled and cleared as the values load, in this order.
            this.chkEnabled.Checked = appController.orSettings.ActiveSystem.Gps.Ntrip.IsActive;
            this.chkAutoStart.Checked = appController.orSettings.ActiveSystem.Gps.Ntrip.AutoStart;
            // When this turns the box on, its handler re-runs
            // cmbNtripCaster1_SelectedIndexChanged, which resets the server 1 fields from the
            // current caster. The stored server data is applied after this.
            this.chkUseInternetConnection.Checked = appController.orSettings.ActiveSystem.Gps.Ntrip.UseInternetConnection;
            this.chkMonitorDiffAge.Checked = appController.orSettings.ActiveSystem.Gps.Ntrip.MonitorDiffAge;
            this.numNtripMaxDiffAge.Value = appController.orSettings.ActiveSystem.Gps.Ntrip.MaxDiffAge;
            // Checking this enables tpServer2 through chkEnableSecundaryServer_CheckedChanged.
            this.chkUseSecundaryNetwork.Checked = appController.orSettings.ActiveSystem.Gps.Ntrip.UseSecundaryNetwork;
            // The receiver handler in loadSettings has already rebuilt both port lists, so the
            // stored port names can be matched against their items.
            this.cmbDiCoIN.SelectedItem = appController.orSettings.ActiveSystem.Gps.Ntrip.DiCoIN_Port;
            this.cmbGGAOUT.SelectedItem = appController.orSettings.ActiveSystem.Gps.Ntrip.GGAOUT_Port;
            // Throws ArgumentOutOfRangeException if the stored interval is outside 1 to 10.
            this.numGGAInterval.Value = appController.orSettings.ActiveSystem.Gps.Ntrip.GGAInterval;

            this.cmbInternetProvider.SelectedValue = appController.orSettings.ActiveSystem.Gps.Ntrip.InternetProvider;
            // Known caster path. Selecting the country rebinds cmbNtripCaster1 to that country's
            // casters. The caster itself is then selected and its handler run, which loads the
            // address, port and streams, before the stored stream is picked.
            if (NTRIP.FindCaster(appController.orSettings.ActiveSystem.Gps.Ntrip.Network1, out caster, out chosenStream))
            {
                this.cmbNtripCountry1.SelectedItem = caster.Country.ToString();
                this.cmbNtripCaster1.SelectedItem = caster;
                cmbNtripCaster1_SelectedIndexChanged(this.cmbNtripCaster1, EventArgs.Empty);  // Too lazy to make a separate method
                this.cmbStream1.SelectedItem = chosenStream;
            }
            else
            {
                // User-defined caster
                this.cmbNtripCaster1.SelectedIndex = 0;
                // The caster handler raised by selecting index 0 clears the name and turns the
                // stream box into free text, so the stored values written next are kept.
                this.cmbStream1.Text = appController.orSettings.ActiveSystem.Gps.Ntrip.Network1.Stream;
                this.txtNtripName1.Text = appController.orSettings.ActiveSystem.Gps.Ntrip.Network1.Name;
                this.txtNtripAddress1.Text = appController.orSettings.ActiveSystem.Gps.Ntrip.Network1.Address;
                // A stored port above 65536 throws ArgumentOutOfRangeException here.
                this.numNtripPort1.Value = appController.orSettings.ActiveSystem.Gps.Ntrip.Network1.Port;
                // setDicoType falls back to the first type if the stored one is not in the list.
                setDicoType(this.cmbDicoType1, appController.orSettings.ActiveSystem.Gps.Ntrip.Network1.DiCoType);
            }
            // The credentials are loaded on both paths, after the caster handler, which does not
            // touch them.
            this.txtUsername1.Text = appController.orSettings.ActiveSystem.Gps.Ntrip.Network1.Username;
            this.txtPassword1.Text = appController.orSettings.ActiveSystem.Gps.Ntrip.Network1.Password;

            // Same two paths for server 2, with cmbNtripCaster2_SelectedIndexChanged doing the
            // field setup.
            if (NTRIP.FindCaster(appController.orSettings.ActiveSystem.Gps.Ntrip.Network2, out caster, out chosenStream))
            {
                this.cmbNtripCountry2.SelectedItem = caster.Country.ToString();
                this.cmbNtripCaster2.SelectedItem = caster;
                cmbNtripCaster2_SelectedIndexChanged(this.cmbNtripCaster2, EventArgs.Empty);  // Too lazy to make a separate method
                this.cmbStream2.SelectedItem = chosenStream;
            }
            else
            {
                // User-defined caster
                this.cmbNtripCaster2.SelectedIndex = 0;
                this.cmbStream2.Text = appController.orSettings.ActiveSystem.Gps.Ntrip.Network2.Stream;
                this.txtNtripName2.Text = appController.orSettings.ActiveSystem.Gps.Ntrip.Network2.Name;
                this.txtNtripAddress2.Text = appController.orSettings.ActiveSystem.Gps.Ntrip.Network2.Address;
                this.numNtripPort2.Value = appController.orSettings.ActiveSystem.Gps.Ntrip.Network2.Port;
                setDicoType(this.cmbDicoType2, appController.orSettings.ActiveSystem.Gps.Ntrip.Network2.DiCoType);
            }
            this.txtUsername2.Text = appController.orSettings.ActiveSystem.Gps.Ntrip.Network2.Username;
            this.txtPassword2.Text = appController.orSettings.ActiveSystem.Gps.Ntrip.Network2.Password; 
        }

        /// <summary>
        /// Load the CAN settings from the configuration file.
        /// </summary>
        private void loadCANsettings()
        {
            // Maps CanManufacturer to the item order built in initCombos. Unlisted values,
            // including None, show "-".
            switch (appController.orSettings.ActiveSystem.CanHardware)
            {
                case CanManufacturer.Peak:
                    this.cmbCanHardware.SelectedIndex = 1;
                    break;
                case CanManufacturer.Vector:
                    this.cmbCanHardware.SelectedIndex = 2;
                    break;
                case CanManufacturer.CC_Systems:
                    this.cmbCanHardware.SelectedIndex = 3;
                    break;
                case CanManufacturer.Lawicel:
                    this.cmbCanHardware.SelectedIndex = 4;
                    break;
                case CanManufacturer.MIVATIX_USB:
                    this.cmbCanHardware.SelectedIndex = 5;
                    break;
                case CanManufacturer.Viper4:
                    this.cmbCanHardware.SelectedIndex = 6;
                    break;
                case CanManufacturer.VIPERPLUS_PRO2:
                    this.cmbCanHardware.SelectedIndex = 7;
                    break;
                case CanManufacturer.SYSTEC:
                    this.cmbCanHardware.SelectedIndex = 8;
                    break;
                case CanManufacturer.SocketCAN:
                    this.cmbCanHardware.SelectedIndex = 9;
                    break;
                default:
                    this.cmbCanHardware.SelectedIndex = 0;
                    break;
            }

            // Diagnostic CAN logging is always shown as on.
            this.chkCanLog.Checked = true;
            // Loads Blf first and Asc second. If both are stored true, checking chkAscLog clears
            // chkBlfLog through its handler, so Asc wins.
            this.chkBlfLog.Checked = appController.orSettings.ActiveSystem.BlfLog;
            this.chkAscLog.Checked = appController.orSettings.ActiveSystem.AscLog;
            this.chkAutoEnableFilter.Checked = appController.orSettings.ActiveSystem.AutoEnableCanFilter;
        }

        /// <summary>
        /// Load the detailed diagnostic settings from the configuration file.
        /// </summary>
        private void loadDiagnosticSettings()
        {
            // The handler of this box enables pnlDiagnostics to match.
            this.chkBinLog.Checked = appController.orSettings.ActiveSystem.BinLog;

            // When logging is off, the interval and category boxes keep the designer values: 100
            // ms and unchecked.
            if (appController.orSettings.ActiveSystem.BinLog == false) return;  // Nothing more to do

            // A value outside 100 to 5000 throws ArgumentOutOfRangeException.
            this.numBinLogInterval.Value = appController.orSettings.ActiveSystem.BinLogInterval;

            // Each box is checked when all bits of its category are set in the stored number.
            // validateDiagnostics builds that number by adding the category values of the checked
            // boxes.
            int binLogMessages = appController.orSettings.ActiveSystem.BinLogMessages;
            this.chkProcInfo.Checked = ((binLogMessages & (int)BinTrace.Category.ProcInfo) == (int)BinTrace.Category.ProcInfo);
            this.chkAnalogIn.Checked = ((binLogMessages & (int)BinTrace.Category.AnalogIn) == (int)BinTrace.Category.AnalogIn);
            this.chkAttitudeMain.Checked = ((binLogMessages & (int)BinTrace.Category.AttitudeMain) == (int)BinTrace.Category.AttitudeMain);
            this.chkAttitudeAux.Checked = ((binLogMessages & (int)BinTrace.Category.AttitudeAux1) == (int)BinTrace.Category.AttitudeAux1);
            this.chkImuSensorsMain.Checked = ((binLogMessages & (int)BinTrace.Category.ImuSensorsMain) == (int)BinTrace.Category.ImuSensorsMain);
            this.chkImuSensorsAux.Checked = ((binLogMessages & (int)BinTrace.Category.ImuSensorsAux1) == (int)BinTrace.Category.ImuSensorsAux1);
            this.chkVehPosMain.Checked = ((binLogMessages & (int)BinTrace.Category.PosMain) == (int)BinTrace.Category.PosMain);
            this.chkVehPosAux.Checked = ((binLogMessages & (int)BinTrace.Category.PosAux1) == (int)BinTrace.Category.PosAux1);
            this.chkCtrlOutMain.Checked = ((binLogMessages & (int)BinTrace.Category.CtrlOutMain) == (int)BinTrace.Category.CtrlOutMain);
            this.chkCtrlOutAux.Checked = ((binLogMessages & (int)BinTrace.Category.CtrlOutAux1) == (int)BinTrace.Category.CtrlOutAux1);
        }

        /// <summary>
        /// Translate the labels of the GUI to the user's local language.
        /// </summary>
        private void setLabelCulture()
        {
            // Runs once from the constructor and again on every LanguageChanged event from the
            // controller.
            this.Text = Controller.GetResourceString("txtSystemSettings");

            // Group boxes get their caption here. The lines further down copy text and tooltip
            // from the labels set in this block, so they must come after it.
            appController.SetControlLabel(this.grpGPS);
            appController.SetControlLabel(this.grpMisc);
            appController.SetControlLabel(this.grpRadio);
            appController.SetControlLabel(this.grpTerminalId);

            appController.SetControlLabel(this.lblSerialNumber, this.toolTip1);
            appController.SetControlLabel(this.lblName, this.toolTip1);
            appController.SetControlLabel(this.lblReceiver, this.toolTip1);
            appController.SetControlLabel(this.lblCRS, this.toolTip1);
            // chkBinLog is passed the "lblEnabled" resource key instead of being looked up by its
            // own name.
            appController.SetControlLabel(this.chkBinLog, "lblEnabled", this.toolTip1);
            appController.SetControlLabel(this.chkGpsLog, this.toolTip1);
            appController.SetControlLabel(this.lblCommunicationPort, this.toolTip1);
            appController.SetControlLabel(this.lblGGAInterval, this.toolTip1);
            appController.SetControlLabel(this.lblGGAOUT, this.toolTip1);
            appController.SetControlLabel(this.lblDiCoIN, this.toolTip1);
            appController.SetControlLabel(this.lblHostAddress, this.toolTip1);
            appController.SetControlLabel(this.lblPort, this.toolTip1);
            appController.SetControlLabel(this.lblDiCoType, this.toolTip1);
            appController.SetControlLabel(this.lblUsername, this.toolTip1);
            appController.SetControlLabel(this.lblPassword, this.toolTip1);
            appController.SetControlLabel(this.lblLastChange, this.toolTip1);

            appController.SetControlLabel(this.chkEnabled, this.toolTip1);
            appController.SetControlLabel(this.chkBeeper, this.toolTip1);
            appController.SetControlLabel(this.chkShowCursor, this.toolTip1);
            appController.SetControlLabel(this.chkHasInternet, this.toolTip1);
            appController.SetControlLabel(this.chkAutoStart, this.toolTip1);
            appController.SetControlLabel(this.chkUseInternetConnection, this.toolTip1);
            appController.SetControlLabel(this.chkUseSecundaryNetwork, this.toolTip1);

            // The Name labels on both server tabs and the other server 2 labels are not localized
            // on their own. They copy text and tooltip from the matching labels set above, so this
            // block must stay after those calls.
            this.label4.Text = this.lblName.Text;
            this.toolTip1.SetToolTip(this.label4, this.toolTip1.GetToolTip(this.lblName));
            this.label18.Text = this.lblName.Text;
            this.toolTip1.SetToolTip(this.label18, this.toolTip1.GetToolTip(this.lblName));

            this.label5.Text = this.lblDiCoType.Text;
            this.toolTip1.SetToolTip(this.label5, this.toolTip1.GetToolTip(this.lblDiCoType));

            this.label3.Text = this.lblUsername.Text;
            this.toolTip1.SetToolTip(this.label3, this.toolTip1.GetToolTip(this.lblUsername));

            this.label1.Text = this.lblPassword.Text;
            this.toolTip1.SetToolTip(this.label1, this.toolTip1.GetToolTip(this.lblPassword));

            this.label15.Text = this.lblHostAddress.Text;
            this.toolTip1.SetToolTip(this.label15, this.toolTip1.GetToolTip(this.lblHostAddress));

            this.label16.Text = this.lblPort.Text;
            this.toolTip1.SetToolTip(this.label16, this.toolTip1.GetToolTip(this.lblPort));


            // Each tab caption is one resource plus the server number; for example, if lblServer
            // reads "Server", the captions are "Server 1" and "Server 2".
            this.tpServer1.Text = Controller.GetResourceString("lblServer") + " 1";
            this.tpServer2.Text = Controller.GetResourceString("lblServer") + " 2";
        }

        /// <summary>
        /// Validate the settings of the system settings panel.
        /// </summary>
        private void validateSystemSettings()
        {
            // Process system settings
            if (!txtSerialNumber.BackColor.Equals(System.Drawing.Color.White))
            {
                // The format check's verdict is read from the colour. Any BackColor other than
                // White, including the designer's MistyRose, rejects the serial number.
                string msg = Controller.GetResourceString("msgInvalidSerialNumber");
                throw new Exception(msg);
            }
            // Each field is written as soon as its check passes. When a later check throws, the
            // earlier fields stay changed in ActiveSystem, even though btnSave_Click then skips
            // SaveSystemSettings.
            appController.orSettings.ActiveSystem.SerialNumber = txtSerialNumber.Text;

            if (!txtName.BackColor.Equals(System.Drawing.Color.White))
            {
                // The name uses the same colour test as the serial number.
                string msg = Controller.GetResourceString("msgInvalidOwner");
                throw new Exception(msg);
            }
            appController.orSettings.ActiveSystem.TerminalName = txtName.Text;
            appController.orSettings.ActiveSystem.Beeper = this.chkBeeper.Checked;
            appController.orSettings.ActiveSystem.Cursor = this.chkShowCursor.Checked;
            appController.orSettings.ActiveSystem.HasInternet = this.chkHasInternet.Checked;

            // Check GPS Settings
            validateGpsSettings();

            // Check NTRIP Settings
            validateNtripSettings();

            // Check modified settings
            if (txtModifiedPerson.TextLength < MINIMUM_TEXT_LENGTH)
            {
                // btnSave_Click runs this same length test again after validateDiagnostics and
                // stamps Modified a second time.
                throw new Exception(Controller.GetResourceString("msgStringTooShort"));
            }
            appController.orSettings.ActiveSystem.Modifier = txtModifiedPerson.Text;
            // DateTime.Now is local time; btnSave_Click overwrites this value moments later.
            appController.orSettings.ActiveSystem.Modified = DateTime.Now;
        }

        /// <summary>
        /// Validate the settings of the GPS settings panel.
        /// </summary>
        private void validateGpsSettings()
        {
            // GPS and Radio settings
            appController.orSettings.ActiveSystem.Gps.BaselineWarning = (int)this.numBaselineWarning.Value;
            // Index 0 saves 5 Hz. Index 1 and index -1 (nothing selected) both save 10.
            appController.orSettings.ActiveSystem.Gps.PvtUpdateRate = (this.cmbPvtUpdateRate.SelectedIndex == 0) ? 5 : 10;
            appController.orSettings.ActiveSystem.Gps.LogToFile = this.chkGpsLog.Checked;
            appController.orSettings.ActiveSystem.Gps.DiagnosticLogging = this.chkGpsDiagnosticLogging.Checked;
            appController.orSettings.ActiveSystem.Gps.PvtModeFilter = chkPvtModeFilter.Checked;
            appController.orSettings.ActiveSystem.Gps.OutlierDetection = chkOutlierDetector.Checked;
            appController.orSettings.ActiveSystem.Gps.MaxDiffAge = (int)numMaxDiffAge.Value;
            // Coordinate system, receiver type and radio input type are not written here; their
            // change handlers store them as soon as they are selected.
            appController.orSettings.ActiveSystem.Gps.Radio.Port = this.cmbRadioConfigPort.Text;
            appController.orSettings.ActiveSystem.Gps.Radio.Satel = this.chkSatel.Checked;
            appController.orSettings.ActiveSystem.Gps.Radio.Pdl = this.chkPacificCrest.Checked;
            appController.orSettings.ActiveSystem.Gps.Radio.Adl = this.chkADL.Checked;
        }

        /// <summary>
        /// Validate the settings of the NTRIP settings panel.
        /// </summary>
        private void validateNtripSettings()
        {
            // IsActive is stored even when NTRIP is off. The return below then leaves every other
            // NTRIP setting as previously stored.
            appController.orSettings.ActiveSystem.Gps.Ntrip.IsActive = this.chkEnabled.Checked;

            if (!appController.orSettings.ActiveSystem.Gps.Ntrip.IsActive) return;

            // Do extra checks if NTRIP is enabled
            appController.orSettings.ActiveSystem.Gps.Ntrip.InternetProvider = (InternetProviderHardware)this.cmbInternetProvider.SelectedValue;

            // With an internet connection, all five server 1 fields must be filled. A port of 0,
            // the NumericUpDown minimum, counts as missing.
            if (this.chkUseInternetConnection.Checked)
            {
                if (string.IsNullOrEmpty(this.txtNtripName1.Text))
                {
                    string msg = Controller.GetResourceString("msgInvalidNtripCaster") + " (Server 1)";
                    throw new Exception(msg);
                }
                if (string.IsNullOrEmpty(txtNtripAddress1.Text))
                {
                    string msg = Controller.GetResourceString("msgInvalidAddress") + " (Server 1)";
                    throw new Exception(msg);
                }
                if (this.numNtripPort1.Value == 0)
                {
                    string msg = Controller.GetResourceString("msgInvalidPort") + " (Server 1)";
                    throw new Exception(msg);
                }
                if (string.IsNullOrEmpty(this.cmbStream1.Text))
                {
                    string msg = Controller.GetResourceString("msgInvalidNtripStream") + " (Server 1)";
                    throw new Exception(msg);
                }
                // Index 0 of cmbDicoType1 is the first DiffCorrType in GetValues order and counts
                // as no type selected.
                if (this.cmbDicoType1.SelectedIndex == 0)
                {
                    string msg = Controller.GetResourceString("msgInvalidDiCoType") + " (Server 1)";
                    throw new Exception(msg);
                }
            }
            else
            {
                // Without an internet connection, only this provider requires a server 1 name and
                // type. Any other provider passes with server 1 left empty.
                if (appController.orSettings.ActiveSystem.Gps.Ntrip.InternetProvider == InternetProviderHardware.GEO_CONNECT)
                {
                    // Geoconnect doesn't support user-defined NTRIP casters
                    if (string.IsNullOrEmpty(this.txtNtripName1.Text))
                    {
                        string msg = Controller.GetResourceString("msgInvalidNtripCaster") + " (Server 1)";
                        throw new Exception(msg);
                    }
                    if (this.cmbDicoType1.SelectedIndex == 0)
                    {
                        string msg = Controller.GetResourceString("msgInvalidDiCoType") + " (Server 1)";
                        throw new Exception(msg);
                    }
                }
            }

            // Server 2 is checked only when its box is on, which
            // chkUseInternetConnection_CheckedChanged allows only while the internet connection is
            // used.
            if (this.chkUseSecundaryNetwork.Checked)
            {
                if (string.IsNullOrEmpty(this.txtNtripName2.Text))
                {
                    string msg = Controller.GetResourceString("msgInvalidNtripCaster") + " (Server 2)";
                    throw new Exception(msg);
                }
                if (string.IsNullOrEmpty(this.txtNtripAddress2.Text))
                {
                    string msg = Controller.GetResourceString("msgInvalidNtripAddress") + " (Server 2)";
                    throw new Exception(msg);
                }
                if (this.numNtripPort2.Value == 0)
                {
                    string msg = Controller.GetResourceString("msgInvalidNtripPort") + " (Server 2)";
                    throw new Exception(msg);
                }
                if (string.IsNullOrEmpty(this.cmbStream2.Text))
                {
                    string msg = Controller.GetResourceString("msgInvalidNtripStream") + " (Server 2)";
                    throw new Exception(msg);
                }
                if (this.cmbDicoType2.SelectedIndex == 0)
                {
                    string msg = Controller.GetResourceString("msgInvalidDiCoType") + " (Server 2)";
                    throw new Exception(msg);
                }
            }

            // Reached only when every applicable check has passed.
            appController.orSettings.ActiveSystem.Gps.Ntrip.UseInternetConnection = this.chkUseInternetConnection.Checked;
            appController.orSettings.ActiveSystem.Gps.Ntrip.UseSecundaryNetwork = this.chkUseSecundaryNetwork.Checked;
            appController.orSettings.ActiveSystem.Gps.Ntrip.AutoStart = this.chkAutoStart.Checked;
            appController.orSettings.ActiveSystem.Gps.Ntrip.MonitorDiffAge = this.chkMonitorDiffAge.Checked;
            appController.orSettings.ActiveSystem.Gps.Ntrip.MaxDiffAge = (int)this.numNtripMaxDiffAge.Value;
            
            // The ports are saved from Text, so a list with no selection saves an empty string.
            appController.orSettings.ActiveSystem.Gps.Ntrip.DiCoIN_Port = this.cmbDiCoIN.Text;
            appController.orSettings.ActiveSystem.Gps.Ntrip.GGAOUT_Port = this.cmbGGAOUT.Text;
            appController.orSettings.ActiveSystem.Gps.Ntrip.GGAInterval = (int)this.numGGAInterval.Value;

            appController.orSettings.ActiveSystem.Gps.Ntrip.Network1.Name = this.txtNtripName1.Text;
            appController.orSettings.ActiveSystem.Gps.Ntrip.Network1.Address = this.txtNtripAddress1.Text;
            appController.orSettings.ActiveSystem.Gps.Ntrip.Network1.Port = (int)this.numNtripPort1.Value;
            appController.orSettings.ActiveSystem.Gps.Ntrip.Network1.Stream = this.cmbStream1.Text;
            // Enum.Parse reads back the ToString text of the bound DiffCorrType value, ignoring
            // case.
            appController.orSettings.ActiveSystem.Gps.Ntrip.Network1.DiCoType = (DiffCorrType)Enum.Parse(typeof(DiffCorrType), this.cmbDicoType1.Text, true);
            appController.orSettings.ActiveSystem.Gps.Ntrip.Network1.Username = this.txtUsername1.Text;
            appController.orSettings.ActiveSystem.Gps.Ntrip.Network1.Password = this.txtPassword1.Text;

            // Undefined stands for "no country". Index 0 is the "-" entry, which has no CountryCode.
            appController.orSettings.ActiveSystem.Gps.Ntrip.Network1.Country = CountryCode.Undefined;
            // Every entry after "-" is parsed by name into CountryCode. A code without a matching
            // member throws ArgumentException, which the save reports as an error.
            if (this.cmbNtripCountry1.SelectedIndex > 0)
            {
                appController.orSettings.ActiveSystem.Gps.Ntrip.Network1.Country = (CountryCode)Enum.Parse(typeof(CountryCode), this.cmbNtripCountry1.Text, true);
            }

            // Server 2 values are stored even when its box is off, without the checks above.
            appController.orSettings.ActiveSystem.Gps.Ntrip.Network2.Name = this.txtNtripName2.Text;
            appController.orSettings.ActiveSystem.Gps.Ntrip.Network2.Address = this.txtNtripAddress2.Text;
            appController.orSettings.ActiveSystem.Gps.Ntrip.Network2.Port = (int)this.numNtripPort2.Value;
            appController.orSettings.ActiveSystem.Gps.Ntrip.Network2.Stream = this.cmbStream2.Text;
            appController.orSettings.ActiveSystem.Gps.Ntrip.Network2.DiCoType = (DiffCorrType)Enum.Parse(typeof(DiffCorrType), this.cmbDicoType2.Text, true);
            appController.orSettings.ActiveSystem.Gps.Ntrip.Network2.Username = this.txtUsername2.Text;
            appController.orSettings.ActiveSystem.Gps.Ntrip.Network2.Password = this.txtPassword2.Text;
            
            // Same country handling as server 1: "-" or no selection stores Undefined.
            appController.orSettings.ActiveSystem.Gps.Ntrip.Network2.Country = CountryCode.Undefined;
            if (this.cmbNtripCountry2.SelectedIndex > 0)
            {
                appController.orSettings.ActiveSystem.Gps.Ntrip.Network2.Country = (CountryCode)Enum.Parse(typeof(CountryCode), this.cmbNtripCountry2.Text, true);
            }

        }

        /// <summary>
        /// Validate the settings of the diagnostic settings panel.
        /// </summary>
        private void validateDiagnostics()
        {
            // The interval is saved even when logging is off.
            appController.orSettings.ActiveSystem.BinLog = chkBinLog.Checked;
            appController.orSettings.ActiveSystem.BinLogInterval = (int)numBinLogInterval.Value;

            // Starts from 0 and adds the value of each checked category. The sum equals a bitwise
            // OR only while the categories are distinct bits, which is what the mask test in
            // loadDiagnosticSettings reads back.
            appController.orSettings.ActiveSystem.BinLogMessages = 0;
            if (appController.orSettings.ActiveSystem.BinLog)
            {
                if (chkProcInfo.Checked) appController.orSettings.ActiveSystem.BinLogMessages += (int)BinTrace.Category.ProcInfo;
                if (chkAnalogIn.Checked) appController.orSettings.ActiveSystem.BinLogMessages += (int)BinTrace.Category.AnalogIn;
                if (chkAttitudeMain.Checked) appController.orSettings.ActiveSystem.BinLogMessages += (int)BinTrace.Category.AttitudeMain;
                if (chkAttitudeAux.Checked) appController.orSettings.ActiveSystem.BinLogMessages += (int)BinTrace.Category.AttitudeAux1;
                if (chkImuSensorsMain.Checked) appController.orSettings.ActiveSystem.BinLogMessages += (int)BinTrace.Category.ImuSensorsMain;
                if (chkImuSensorsAux.Checked) appController.orSettings.ActiveSystem.BinLogMessages += (int)BinTrace.Category.ImuSensorsAux1;
                if (chkVehPosMain.Checked) appController.orSettings.ActiveSystem.BinLogMessages += (int)BinTrace.Category.PosMain;
                if (chkVehPosAux.Checked) appController.orSettings.ActiveSystem.BinLogMessages += (int)BinTrace.Category.PosAux1;
                if (chkCtrlOutMain.Checked) appController.orSettings.ActiveSystem.BinLogMessages += (int)BinTrace.Category.CtrlOutMain;
                if (chkCtrlOutAux.Checked) appController.orSettings.ActiveSystem.BinLogMessages += (int)BinTrace.Category.CtrlOutAux1;
            }

            // Logging turned on with no category aborts the save. This message is fixed text, not
            // a resource.
            if (appController.orSettings.ActiveSystem.BinLog && (appController.orSettings.ActiveSystem.BinLogMessages == 0))
            {
                throw new Exception("Diagnostic logging is enabled, but you didn't specify any data blocks!");
            }


            // Below 1000 ms only a warning is shown and the save goes on; for example, 500 ms
            // warns and 1000 ms does not.
            if (appController.orSettings.ActiveSystem.BinLog && (appController.orSettings.ActiveSystem.BinLogInterval < 1000))
            {
                string msg = Controller.GetResourceString("msgDiskCapacityWarning");
                string cap = Controller.GetResourceString("lblWarning");
                MessageBox.Show(msg, cap, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Validate the settings of the CAN settings panel.
        /// </summary>
        private void validateCAN()
        {
            // The index-to-manufacturer mapping is the inverse of loadCANsettings; index 0 or -1
            // saves None. This method has no throwing path, so the CAN fields are updated at the
            // start of every save attempt.
            switch (this.cmbCanHardware.SelectedIndex)
            {
                case 1:
                    appController.orSettings.ActiveSystem.CanHardware = CanManufacturer.Peak;
                    break;
                case 2:
                    appController.orSettings.ActiveSystem.CanHardware = CanManufacturer.Vector;
                    break;
                case 3:
                    appController.orSettings.ActiveSystem.CanHardware = CanManufacturer.CC_Systems;
                    break;
                case 4:
                    appController.orSettings.ActiveSystem.CanHardware = CanManufacturer.Lawicel;
                    break;
                case 5:
                    appController.orSettings.ActiveSystem.CanHardware = CanManufacturer.MIVATIX_USB;
                    break;
                case 6:
                    appController.orSettings.ActiveSystem.CanHardware = CanManufacturer.Viper4;
                    break;
                case 7:
                    appController.orSettings.ActiveSystem.CanHardware = CanManufacturer.VIPERPLUS_PRO2;
                    break;
                case 8:
                    appController.orSettings.ActiveSystem.CanHardware = CanManufacturer.SYSTEC;
                    break;
                case 9:
                    appController.orSettings.ActiveSystem.CanHardware = CanManufacturer.SocketCAN;
                    break;
                default:
                    appController.orSettings.ActiveSystem.CanHardware = CanManufacturer.None;
                    break;
            }

            // Always true, because chkCanLog is fixed checked.
            appController.orSettings.ActiveSystem.CanLog = chkCanLog.Checked;
            appController.orSettings.ActiveSystem.BlfLog = chkBlfLog.Checked;
            appController.orSettings.ActiveSystem.AscLog = chkAscLog.Checked;
            appController.orSettings.ActiveSystem.AutoEnableCanFilter = chkAutoEnableFilter.Checked;
        }

        /// <summary>
        /// Get CPU ID.
        /// </summary>
        private void GetHostID()
        {
            // The hardware id comes from the license manager. It is display-only and is never
            // written to the settings.
            Mivatix.Lic.LicenseManager lm = new Mivatix.Lic.LicenseManager();
            this.txtHostID.Text = lm.GetHardwareId();
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Store the selected IO module. The change only takes effect after the
        /// system settings are saved and the application is restarted.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void cmbDasBoard_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The guard keeps the initial binding and the stored-value selection in loadSettings
            // from storing a board and showing the restart message.
            if (!this.settingsLoaded) return;

            // Apply settings
            appController.orSettings.ActiveSystem.DasBoard = (BoardType)this.cmbDasBoard.SelectedValue;

            // Display information message
            string msg = Controller.GetResourceString("msgSaveAndRestart");
            // After loading, each board change is stored at once and the user is told to save and
            // restart.
            string cap = Controller.GetResourceString("lblInformation");
            MessageBox.Show(msg, cap, MessageBoxButtons.OK, MessageBoxIcon.Information);
            // The serial number format depends on the board, so the box is checked again. For
            // example, "T123-4567", valid for most boards, becomes invalid for the board whose
            // format wants the '-' at index 2.
            this.txtSerialNumber_TextChanged(null, null);
        }

        /// <summary>
        /// Enable/disable certain controls depending on the type of GPS receiver.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void cmbGPS_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns during initCombos; loadSettings calls this handler directly once the combos
            // are ready.
            if (!this.combosInitialized) return;

            // SelectedValue is the dictionary key, cast back to the enum.
            ReceiverType type = (ReceiverType)this.cmbGPS.SelectedValue;
            switch (type)
            {
                // Most cases set the same six things: radio group, GPS log box, NTRIP tab, config
                // button, update rate and max diff age, with rate index 1 being "10". Where a case
                // leaves one out, that control keeps the state set for the previously selected
                // receiver.
                case ReceiverType.LegacyE:
                    // Topcon legacy-E has a radio by definition
                    this.grpRadio.Enabled = true;

                    // Disable logging of GPS data streams (some Topcon GPS receivers
                    // don't seem to be able to handle this);
                    this.chkGpsLog.Enabled = false;

                    // Legacy-E doesn't have internet capabilities by definition
                    this.tabNTRIP.Enabled = false;

                    // No config dialog for Topcon GPS receivers yet
                    this.btnGpsConfig.Enabled = false;

                    this.cmbPvtUpdateRate.SelectedIndex = 1;
                    this.cmbPvtUpdateRate.Enabled = false;

                    this.numMaxDiffAge.Enabled = false;    // No change possible
                    break;

                // Like the previous case, but without the radio group and with GPS logging
                // allowed.
                case ReceiverType.TOPCON_HIPER_M:
                    this.grpRadio.Enabled = false;

                    this.chkGpsLog.Enabled = true;

                    this.tabNTRIP.Enabled = false;

                    // No config dialog for Topcon GPS receivers yet
                    this.btnGpsConfig.Enabled = false;

                    this.cmbPvtUpdateRate.SelectedIndex = 1;
                    this.cmbPvtUpdateRate.Enabled = false;

                    this.numMaxDiffAge.Enabled = false;    // No change possible
                    break;

                // Radio and NTRIP are allowed and the rate is fixed at 10 Hz. Only this type also
                // gets a COM4 entry in both port lists below.
                case ReceiverType.PolaRx:
                    this.grpRadio.Enabled = true;
                    this.chkGpsLog.Enabled = true;
                    this.tabNTRIP.Enabled = true;
                    this.btnGpsConfig.Enabled = true;

                    this.cmbPvtUpdateRate.SelectedIndex = 1;
                    this.cmbPvtUpdateRate.Enabled = false;  // PolaRx only outputs 10 Hz

                    this.numMaxDiffAge.Enabled = true;
                    break;

                // The rate stays selectable and is not reset, so it keeps whatever was selected
                // before.
                case ReceiverType.AsteRx2e:
                    this.grpRadio.Enabled = true;
                    this.chkGpsLog.Enabled = true;
                    this.tabNTRIP.Enabled = true;
                    this.btnGpsConfig.Enabled = true;

                    this.cmbPvtUpdateRate.Enabled = true;

                    this.numMaxDiffAge.Enabled = true;
                    break;

                // Same settings as the previous case.
                case ReceiverType.AsteRx2eL:
                    this.grpRadio.Enabled = true;
                    this.chkGpsLog.Enabled = true;
                    this.tabNTRIP.Enabled = true;
                    this.btnGpsConfig.Enabled = true;

                    this.cmbPvtUpdateRate.Enabled = true;

                    this.numMaxDiffAge.Enabled = true;
                    break;

                // numMaxDiffAge is not touched in this case, so it keeps the enabled state from
                // the previous receiver.
                case ReceiverType.AsteRx4:
                    this.grpRadio.Enabled = true;
                    this.chkGpsLog.Enabled = true;
                    this.tabNTRIP.Enabled = true;
                    this.btnGpsConfig.Enabled = true;

                    this.cmbPvtUpdateRate.Enabled = true;
                    break;

                // The rate is forced to 10 but left editable; the radio group and NTRIP are off.
                case ReceiverType.AgStar:
                    this.grpRadio.Enabled = false;
                    this.chkGpsLog.Enabled = true;
                    this.tabNTRIP.Enabled = false;
                    this.btnGpsConfig.Enabled = true;

                    this.cmbPvtUpdateRate.SelectedIndex = 1;
                    this.cmbPvtUpdateRate.Enabled = true;

                    this.numMaxDiffAge.Enabled = false;    // No change possible
                    break;

                // The only case that forces index 0, 5 Hz, and locks it.
                case ReceiverType.SmartAG:
                    this.grpRadio.Enabled = false;
                    this.chkGpsLog.Enabled = true;
                    this.tabNTRIP.Enabled = false;
                    this.btnGpsConfig.Enabled = true;

                    this.cmbPvtUpdateRate.SelectedIndex = 0;
                    this.cmbPvtUpdateRate.Enabled = false;  // No change possible

                    this.numMaxDiffAge.Enabled = false;    // No change possible
                    break;

                // The rate is forced to 10 and locked; everything receiver-specific except logging
                // and the config button is off.
                case ReceiverType.OmniSTAR:
                    this.grpRadio.Enabled = false;
                    this.chkGpsLog.Enabled = true;
                    this.tabNTRIP.Enabled = false;
                    this.btnGpsConfig.Enabled = true;

                    this.cmbPvtUpdateRate.SelectedIndex = 1;
                    this.cmbPvtUpdateRate.Enabled = false;

                    this.numMaxDiffAge.Enabled = false;    // No change possible
                    break;

                // Four receiver types share this branch through stacked case labels.
                case ReceiverType.Raven6L:
                case ReceiverType.RAVEN_600S_SL:
                case ReceiverType.Raven7:
                case ReceiverType.RAVEN_700S_SL:
                    this.grpRadio.Enabled = false;
                    this.chkGpsLog.Enabled = true;
                    this.tabNTRIP.Enabled = false;
                    this.btnGpsConfig.Enabled = true;

                    this.cmbPvtUpdateRate.SelectedIndex = 1;
                    this.cmbPvtUpdateRate.Enabled = true;

                    this.numMaxDiffAge.Enabled = false;    // No change possible
                    break;

                // NTRIP is allowed without the radio group, and the rate stays editable.
                case ReceiverType.Viper4:
                    this.grpRadio.Enabled = false;
                    this.chkGpsLog.Enabled = true;
                    this.tabNTRIP.Enabled = true;
                    this.btnGpsConfig.Enabled = true;

                    this.cmbPvtUpdateRate.SelectedIndex = 1;
                    this.cmbPvtUpdateRate.Enabled = true;

                    this.numMaxDiffAge.Enabled = false;    // No change possible
                    break;

                // The config button is disabled along with the rate and the age.
                case ReceiverType.AgGPS262:
                    this.grpRadio.Enabled = false;
                    this.chkGpsLog.Enabled = true;
                    this.tabNTRIP.Enabled = false;
                    this.btnGpsConfig.Enabled = false;

                    this.cmbPvtUpdateRate.SelectedIndex = 1;
                    this.cmbPvtUpdateRate.Enabled = false;  // No change possible

                    this.numMaxDiffAge.Enabled = false;    // No change possible
                    break;

                // Same locked settings as the previous case.
                case ReceiverType.TRIMBLE_FMX:
                    this.grpRadio.Enabled = false;
                    this.chkGpsLog.Enabled = true;
                    this.tabNTRIP.Enabled = false;
                    this.btnGpsConfig.Enabled = false;

                    this.cmbPvtUpdateRate.SelectedIndex = 1;
                    this.cmbPvtUpdateRate.Enabled = false;  // No change possible

                    this.numMaxDiffAge.Enabled = false;    // No change possible
                    break;

                // Same locked settings as the previous case.
                case ReceiverType.JOHN_DEERE_RTK:
                    this.grpRadio.Enabled = false;
                    this.chkGpsLog.Enabled = true;
                    this.tabNTRIP.Enabled = false;
                    this.btnGpsConfig.Enabled = false;

                    this.cmbPvtUpdateRate.SelectedIndex = 1;
                    this.cmbPvtUpdateRate.Enabled = false;  // No change possible

                    this.numMaxDiffAge.Enabled = false;    // No change possible
                    break;

                // Same locked settings as the previous case.
                case ReceiverType.JOHN_DEERE_SF12:
                    this.grpRadio.Enabled = false;
                    this.chkGpsLog.Enabled = true;
                    this.tabNTRIP.Enabled = false;
                    this.btnGpsConfig.Enabled = false;

                    this.cmbPvtUpdateRate.SelectedIndex = 1;
                    this.cmbPvtUpdateRate.Enabled = false;  // No change possible

                    this.numMaxDiffAge.Enabled = false;    // No change possible
                    break;

                // The radio group is allowed but NTRIP is off.
                case ReceiverType.AsteRxRadio:
                    this.grpRadio.Enabled = true;
                    this.chkGpsLog.Enabled = true;
                    this.tabNTRIP.Enabled = false;
                    this.btnGpsConfig.Enabled = true;

                    this.cmbPvtUpdateRate.SelectedIndex = 1;
                    this.cmbPvtUpdateRate.Enabled = true;

                    this.numMaxDiffAge.Enabled = true;
                    break;

                // Radio and NTRIP are both allowed; the rate is forced to 10 but stays editable.
                case ReceiverType.AsteRxRealport:
                    this.grpRadio.Enabled = true;
                    this.chkGpsLog.Enabled = true;
                    this.tabNTRIP.Enabled = true;
                    this.btnGpsConfig.Enabled = true;

                    this.cmbPvtUpdateRate.SelectedIndex = 1;
                    this.cmbPvtUpdateRate.Enabled = true;

                    this.numMaxDiffAge.Enabled = true;
                    break;

                // Simulator input: everything receiver-specific is locked, including GPS logging.
                case ReceiverType.CSV_SIMULATOR:
                    this.grpRadio.Enabled = false;
                    this.chkGpsLog.Enabled = false;
                    this.tabNTRIP.Enabled = false;
                    this.btnGpsConfig.Enabled = false;

                    this.cmbPvtUpdateRate.SelectedIndex = 1;
                    this.cmbPvtUpdateRate.Enabled = false;  // Controlled in .CSV spreadsheet

                    this.numMaxDiffAge.Enabled = false;    // No change possible
                    break;

                // Same as the previous simulator case.
                case ReceiverType.NmeaSimulator:
                    this.grpRadio.Enabled = false;
                    this.chkGpsLog.Enabled = false;
                    this.tabNTRIP.Enabled = false;
                    this.btnGpsConfig.Enabled = false;

                    this.cmbPvtUpdateRate.SelectedIndex = 1;
                    this.cmbPvtUpdateRate.Enabled = false;

                    this.numMaxDiffAge.Enabled = false;    // No change possible
                    break;

                // Reached only by a gpsReceivers key without its own case above, since the combo
                // offers only dictionary keys. Everything stays editable.
                default:
                    this.grpRadio.Enabled = true;
                    this.chkGpsLog.Enabled = true;
                    this.tabNTRIP.Enabled = true;
                    this.btnGpsConfig.Enabled = true;
                    this.cmbPvtUpdateRate.Enabled = true;
                    this.numMaxDiffAge.Enabled = true;
                    break;
            }

            // Store receiver type in settings
            appController.orSettings.ActiveSystem.Gps.Type = type;
            // Clears options the new receiver cannot use. Clearing chkEnabled runs
            // chkEnabled_CheckedChanged, which in turn disables and clears the dependent NTRIP
            // boxes.
            if (!chkGpsLog.Enabled) chkGpsLog.Checked = false;
            if (!tabNTRIP.Enabled) chkEnabled.Checked = false;
            if (!grpRadio.Enabled) chkSatel.Checked = false;
            // Only Satel and PDL are cleared when the radio group is disabled; chkADL keeps its
            // state.
            if (!grpRadio.Enabled) chkPacificCrest.Checked = false;

            // GGA OUT combo (RTK CORR IN port doesn't support NMEA messages)
            this.cmbGGAOUT.BeginUpdate();
            // Both port lists are rebuilt on every receiver change, which drops the previous
            // selection. During construction, loadNtripSettings runs after this and puts the
            // stored port back.
            this.cmbGGAOUT.Items.Clear();
            this.cmbGGAOUT.Items.Add("COM2");
            this.cmbGGAOUT.Items.Add("COM3");
            if (type == ReceiverType.PolaRx) this.cmbGGAOUT.Items.Add("COM4");
            // Setting Text on a drop-down list selects the matching item, so COM3 becomes the GGA
            // default and COM2 the correction input default below.
            this.cmbGGAOUT.Text = "COM3";
            this.cmbGGAOUT.EndUpdate();

            // DiCo IN combo
            this.cmbDiCoIN.BeginUpdate();
            this.cmbDiCoIN.Items.Clear();
            this.cmbDiCoIN.Items.Add("COM2");
            this.cmbDiCoIN.Items.Add("COM3");
            if (type == ReceiverType.PolaRx) this.cmbDiCoIN.Items.Add("COM4");
            this.cmbDiCoIN.Text = "COM2";
            this.cmbDiCoIN.EndUpdate();
        }

        /// <summary>
        /// Store the selected coordinate system to the configuration file.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void cmbCRS_SelectedIndexChanged(object sender, EventArgs e)
        {
            // No settingsLoaded guard: every index change, including those made by loadSettings,
            // writes Gps.Crs at once. Index -1 matches no case and stores nothing.
            switch (this.cmbCRS.SelectedIndex)
            {
                case 0:
                    appController.orSettings.ActiveSystem.Gps.Crs = CoordinateType.LTP;
                    break;
                case 1:
                    appController.orSettings.ActiveSystem.Gps.Crs = CoordinateType.UTM;
                    break;
                case 2:
                    appController.orSettings.ActiveSystem.Gps.Crs = CoordinateType.RD;
                    break;
                case 3:
                    appController.orSettings.ActiveSystem.Gps.Crs = CoordinateType.BE_LC72;
                    break;
                case 4:
                    appController.orSettings.ActiveSystem.Gps.Crs = CoordinateType.DE_GK;
                    break;
            }
        }

        /// <summary>
        /// Disable the option of auto-enabling a CAN filter if the selected hardware
        /// is not equal to Viper 4+.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void cmbCanHardware_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Compares the selected item with the literal text of index 7, so renaming that entry
            // in initCombos would keep the option disabled for every selection.
            this.chkAutoEnableFilter.Enabled = (this.cmbCanHardware.SelectedItem.Equals("Viper 4+"));
            if (!this.chkAutoEnableFilter.Enabled) this.chkAutoEnableFilter.Checked = false;
        }

        /// <summary>
        /// Change the state of controls depending on the state of the checkbox controlling
        /// the NTRIP client on/off input.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void chkEnabled_CheckedChanged(object sender, EventArgs e)
        {
            // Controls related to NTRIP
            chkAutoStart.Enabled = chkEnabled.Checked;
            // Clearing chkUseInternetConnection runs its handler, which enables cmbNtripCaster1,
            // cmbStream1 and both port lists regardless of state. The next lines run after it and
            // set them back to match chkEnabled, so this order must be kept.
            if (!chkAutoStart.Enabled) chkAutoStart.Checked = false;
            chkUseInternetConnection.Enabled = chkEnabled.Checked;
            if (!chkUseInternetConnection.Enabled) chkUseInternetConnection.Checked = false;
            cmbNtripCaster1.Enabled = chkEnabled.Checked;
            cmbStream1.Enabled = chkEnabled.Checked;
            // These follow chkEnabled here, but chkUseInternetConnection_CheckedChanged disables
            // them again while the internet connection is used.
            cmbDiCoIN.Enabled = chkEnabled.Checked;
            cmbGGAOUT.Enabled = chkEnabled.Checked;
            numGGAInterval.Enabled = chkEnabled.Checked;

            // NTRIP receiver selection for GeoConnect/Slingshot
            cmbInternetProvider.Enabled = chkEnabled.Checked;
        }

        /// <summary>
        /// Enable the username/password fields only if connections via NTRIP
        /// are allowed.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void chkUseInternetConnection_CheckedChanged(object sender, EventArgs e)
        {
            // Selection of COM ports for direct NTRIP connection (otherwise internal socket port)
            this.cmbGGAOUT.Enabled = !chkUseInternetConnection.Checked;
            // The port lists are editable only without an internet connection, and the credentials
            // only with one.
            this.cmbDiCoIN.Enabled = !chkUseInternetConnection.Checked;

            // Credentials
            this.txtUsername1.Enabled = this.chkUseInternetConnection.Checked;
            this.txtPassword1.Enabled = this.chkUseInternetConnection.Checked;

            // Secundary NTRIP connection
            this.chkUseSecundaryNetwork.Enabled = this.chkUseInternetConnection.Checked;
            // Turning the internet connection off also clears the secondary server box, whose
            // handler then disables tpServer2.
            if (!this.chkUseSecundaryNetwork.Enabled) this.chkUseSecundaryNetwork.Checked = false;

            this.chkMonitorDiffAge.Enabled = this.chkUseInternetConnection.Checked;
            // Clearing this box runs its handler, which disables numNtripMaxDiffAge.
            if (!this.chkMonitorDiffAge.Enabled) this.chkMonitorDiffAge.Checked = false;

            // Enable NTRIP server controls, also with "Use internet" unchecked
            cmbNtripCaster1.Enabled = true;
            cmbStream1.Enabled = true;
            // Re-runs the caster handler so the address, port, stream and test button follow the
            // new state. This also resets the server 1 fields to the selected caster's values, so
            // a typed user-defined name is cleared.
            cmbNtripCaster1_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Enable the secundary NTRIP server tab if the checkbox is checked.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void chkEnableSecundaryServer_CheckedChanged(object sender, EventArgs e)
        {
            // The fields keep their values while the tab is disabled, and validateNtripSettings
            // still stores them.
            tpServer2.Enabled = chkUseSecundaryNetwork.Checked;
        }

        /// <summary>
        /// Set the maximum differential age only if monitoring is on.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void chkMonitorDiffAge_CheckedChanged(object sender, EventArgs e)
        {
            // The stored maximum is saved whether or not this box is enabled.
            numNtripMaxDiffAge.Enabled = this.chkMonitorDiffAge.Checked;
        }

        /// <summary>
        /// PDL and Satel are mutually exclusive
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void chkSatel_CheckedChanged(object sender, EventArgs e)
        {
            // Checking Satel clears PDL. The channel table button is usable only while Satel is
            // checked.
            if (chkSatel.Checked) chkPacificCrest.Checked = false;
            btnChannelTable.Enabled = chkSatel.Checked;
        }

        /// <summary>
        /// ADL doesn't combine with PDL or Satel.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void chkADL_CheckedChanged(object sender, EventArgs e)
        {
            if (chkADL.Checked)
            {
                // Clearing Satel runs its handler, which disables the channel table button.
                chkSatel.Checked = false;
                chkPacificCrest.Checked = false;
            }

            // The other two stay locked while ADL is on. Unchecking ADL unlocks them but leaves
            // them unchecked.
            chkSatel.Enabled = !chkADL.Checked;
            chkPacificCrest.Enabled = !chkADL.Checked;
            if (!chkPacificCrest.Enabled) chkPacificCrest.Checked = false;
            if (!chkSatel.Enabled) chkSatel.Checked = false;
        }

        /// <summary>
        /// Open a dialog to reconfigure the GPS if a supported GPS receiver is selected.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void btnGpsConfig_Click(object sender, EventArgs e)
        {
            // Uses the stored receiver type, which cmbGPS_SelectedIndexChanged keeps equal to the
            // combo selection. The eight types listed share one configuration window, and every
            // other type opens the other one.
            if (appController.orSettings.ActiveSystem.Gps.Type == ReceiverType.AgStar ||
                appController.orSettings.ActiveSystem.Gps.Type == ReceiverType.SmartAG ||
                appController.orSettings.ActiveSystem.Gps.Type == ReceiverType.Raven7 ||
                appController.orSettings.ActiveSystem.Gps.Type == ReceiverType.RAVEN_700S_SL ||
                appController.orSettings.ActiveSystem.Gps.Type == ReceiverType.Raven6L ||
                appController.orSettings.ActiveSystem.Gps.Type == ReceiverType.RAVEN_600S_SL ||
                appController.orSettings.ActiveSystem.Gps.Type == ReceiverType.OmniSTAR ||
                appController.orSettings.ActiveSystem.Gps.Type == ReceiverType.Viper4)
            {
                try
                {
                    // Reading Handle serves as a liveness test: it throws while the controller
                    // field is null or the form has been disposed, and the catch then creates a
                    // fresh window. The value itself is not used.
                    IntPtr pointer = appController.novatelWindow.Handle;
                    appController.novatelWindow.BringToFront();
                }
                catch (Exception)
                {
                    // The new window joins the same MDI container as this form and replaces the
                    // controller's reference, so later clicks find it.
                    appController.novatelWindow = new frmNovatel();
                    appController.novatelWindow.MdiParent = this.MdiParent;
                    appController.novatelWindow.Show();
                }
            }
            else
            {
                try
                {
                    // Same reuse pattern for the other receiver window.
                    IntPtr pointer = appController.gpsWindow.Handle;
                    appController.gpsWindow.BringToFront();
                }
                catch (Exception)
                {
                    appController.gpsWindow = new frmGPS();
                    appController.gpsWindow.MdiParent = this.MdiParent;
                    appController.gpsWindow.Show();
                }
            }
        }

        /// <summary>
        /// Open a dialog to configure the PDL radio modem, if available.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void btnPdlConfig_Click(object sender, EventArgs e)
        {
            try
            {
                // Same open-or-bring-forward pattern; the controller field holds at most one live
                // instance of this window.
                IntPtr pointer = appController.pdlWindow.Handle;
                appController.pdlWindow.BringToFront();
            }
            catch (Exception)
            {
                // The new window gets the controller, which also owns the reference that later
                // clicks check.
                appController.pdlWindow = new frmPDLConfig(this.appController);
                appController.pdlWindow.MdiParent = this.MdiParent;
                appController.pdlWindow.Show();
            }
        }

        /// <summary>
        /// Open a dialog to configure the ADL radio modem, if available.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void btnAdlConfig_Click(object sender, EventArgs e)
        {
            try
            {
                // Same pattern for the ADL window.
                IntPtr pointer = appController.adlWindow.Handle;
                appController.adlWindow.BringToFront();
            }
            catch (Exception)
            {
                appController.adlWindow = new frmADLConfig(this.appController);
                appController.adlWindow.MdiParent = this.MdiParent;
                appController.adlWindow.Show();
            }
        }


        /// <summary>
        /// Open a dialog to configure the Satel radio modem, if available.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void btnSatelConfig_Click(object sender, EventArgs e)
        {
            try
            {
                // Same pattern for the Satel window.
                IntPtr pointer = appController.satelWindow.Handle;
                appController.satelWindow.BringToFront();
            }
            catch (Exception)
            {
                appController.satelWindow = new frmSatel(this.appController);
                appController.satelWindow.MdiParent = this.MdiParent;
                appController.satelWindow.Show();
            }
        }

        /// <summary>
        /// Open dialog to display the Satel frequency table.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void btnChannelTable_Click(object sender, EventArgs e)
        {
            try
            {
                // Same pattern for the channel table window. Its button is enabled only while
                // Satel is checked.
                IntPtr pointer = appController.channelTableWindow.Handle;
                appController.channelTableWindow.BringToFront();
            }
            catch (Exception)
            {
                appController.channelTableWindow = new frmSatelChannels(this.appController);
                appController.channelTableWindow.MdiParent = this.MdiParent;
                appController.channelTableWindow.Show();
            }
        }

        /// <summary>
        /// Open a dialog to inspect data access converter board's settings.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void btnDacInfo_Click(object sender, EventArgs e)
        {
            // Reads the board from the combo rather than from the settings; the two agree once the
            // board handler has run.
            BoardType type = (BoardType)this.cmbDasBoard.SelectedValue;
            
            // Two board types open the frmMicroCon window, two others only get an information
            // message, and every other board opens the frmDAC window.
            if (type == BoardType.Viper4 || type == BoardType.Viper4Plus)
            {
                try
                {
                    IntPtr pointer = appController.microWindow.Handle;
                    appController.microWindow.BringToFront();
                }
                catch (Exception)
                {
                    appController.microWindow = new frmMicroCon(this.appController);
                    appController.microWindow.MdiParent = this.MdiParent;
                    appController.microWindow.Show();
                }
            }
            else if (type == BoardType.Christ || type == BoardType.ChristRevB)
            {
                string cap = Controller.GetResourceString("lblInformation");
                string msg = Controller.GetResourceString("msgFunctionNotAvailable");
                MessageBox.Show(msg, cap, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                try
                {
                    IntPtr pointer = appController.dacWindow.Handle;
                    appController.dacWindow.BringToFront();
                }
                catch (Exception)
                {
                    appController.dacWindow = new frmDAC(this.appController);
                    appController.dacWindow.MdiParent = this.MdiParent;
                    appController.dacWindow.Show();
                }
            }
        }

        /// <summary>
        /// Save the system settings to the configuration file.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Order: CAN, then system (which covers GPS, NTRIP and the modifier), then
            // diagnostics. The first exception stops the rest and lands in the catch, so nothing
            // is saved, but fields already copied into ActiveSystem stay changed in memory.
            try
            {
                // Check CAN Settings
                validateCAN();

                // System configuration file
                validateSystemSettings();

                // Diagnostics
                validateDiagnostics();

                // Check modified settings
                if (txtModifiedPerson.TextLength < MINIMUM_TEXT_LENGTH)
                {
                    throw new Exception(Controller.GetResourceString("msgStringTooShort"));
                }
                // Modified is stamped again here and shown in the date box, in the same format
                // loadSettings uses.
                appController.orSettings.ActiveSystem.Modifier = txtModifiedPerson.Text;
                appController.orSettings.ActiveSystem.Modified = DateTime.Now;
                txtModifiedDate.Text = appController.orSettings.ActiveSystem.Modified.ToString("ddd. d MMMM yyyy HH:mm");

                // Store values in the configuration file
                appController.orSettings.SaveSystemSettings(true);
                // Reached only when SaveSystemSettings returned without throwing.
                appController.StatusMessage.WriteLine("System settings saved");

                // Inform user
                string cap = Controller.GetResourceString("lblInformation");
                string msg = Controller.GetResourceString("msgSettingsSaved");
                MessageBox.Show(msg, cap, MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
            catch (Exception ex)
            {
                // Shows the exception text above the not-saved notice; for example, an empty
                // server 2 address shows that message followed by " (Server 2)".
                string cap = Controller.GetResourceString("lblErrorMessage");
                string msg = ex.Message + "\n\n" + Controller.GetResourceString("msgSettingsNotSaved");
                MessageBox.Show(msg, cap, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Check the consistency of the edited name and show the result
        /// with a change in colours.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void txtOwner_TextChanged(object sender, EventArgs e)
        {
            // No settingsLoaded guard, so the name box is coloured already while loadSettings
            // fills it.
            appController.SetTextBoxColors(this.txtName, MINIMUM_TEXT_LENGTH);
        }

        /// <summary>
        /// Check the consistency of the edited serial number and show the result
        /// with a change in colours.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void txtSerialNumber_TextChanged(object sender, EventArgs e)
        {
            // Skipped while loading. loadSettings calls this once the flag is set, and
            // cmbDasBoard_SelectedIndexChanged calls it when the board changes.
            if (!settingsLoaded) return;

            // Each rule is ANDed in, and the integer parses run only when position and length
            // already hold, so Substring never reads past the end; for example, "A1-12" fails the
            // length test and is not parsed.
            bool validSerialNumber = true;

            // Accepted formats. CC_PILOT_XM takes exactly 9 characters with the first '-' at index 2, and
            // characters 1 and 3..8 must parse as integers, for example "A1-123456".
            if ((BoardType)cmbDasBoard.SelectedValue == BoardType.CC_PILOT_XM)
            {
                validSerialNumber &= (txtSerialNumber.Text.IndexOf("-") == 2);
                validSerialNumber &= (txtSerialNumber.Text.Length == 9);
                if (validSerialNumber)
                {
                    try
                    {
                        int.Parse(txtSerialNumber.Text.Substring(1, 1));
                        int.Parse(txtSerialNumber.Text.Substring(3, 6));
                    }
                    catch (Exception)
                    {
                        validSerialNumber = false;
                    }
                }
            }
            else if ((BoardType)cmbDasBoard.SelectedValue == BoardType.Christ || (BoardType)cmbDasBoard.SelectedValue == BoardType.ChristRevB)
            {
                // These two boards need exactly 11 characters with the first '-' at index 7, and
                // characters 1 to 6 and 8 to 10 numeric, for example "X123456-789". The character
                // at index 0 is not checked.
                validSerialNumber &= (txtSerialNumber.Text.IndexOf("-") == 7);
                validSerialNumber &= (txtSerialNumber.Text.Length == 11);
                if (validSerialNumber)
                {
                    try
                    {
                        int.Parse(txtSerialNumber.Text.Substring(1, 6));
                        int.Parse(txtSerialNumber.Text.Substring(8, 3));
                    }
                    catch (Exception)
                    {
                        validSerialNumber = false;
                    }
                }
            }
            else
            {
                // All other boards: the text starts with "T", has its first '-' at index 4, is 9
                // to 12 characters long, and has characters 1 to 3 and 5 to 8 numeric, for example
                // "T123-4567". Characters from index 9 on are not checked, so "T123-4567AB" also
                // passes.
                validSerialNumber &= (txtSerialNumber.Text.IndexOf("-") == 4);
                validSerialNumber &= (txtSerialNumber.Text.StartsWith("T"));
                validSerialNumber &= (txtSerialNumber.Text.Length >= 9 && txtSerialNumber.Text.Length <= 12);

                if (validSerialNumber)
                {
                    try
                    {
                        int.Parse(txtSerialNumber.Text.Substring(1, 3));
                        int.Parse(txtSerialNumber.Text.Substring(5, 4));
                    }
                    catch (Exception)
                    {
                        validSerialNumber = false;
                    }
                }
            }

            // Passes the verdict as a bool, unlike the length-based overload used for the name
            // boxes; validateSystemSettings later reads the resulting colour.
            appController.SetTextBoxColors(this.txtSerialNumber, validSerialNumber);
        }

        /// <summary>
        /// Check the consistency of the edited name and show the result with a change in colours.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void txtModifiedPerson_TextChanged(object sender, EventArgs e)
        {
            // The colour here drives nothing else: Save tests TextLength directly.
            appController.SetTextBoxColors(this.txtModifiedPerson, MINIMUM_TEXT_LENGTH);
        }

        /// <summary>
        /// Enable/disable the diagnostic settings panel.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void chkBinLog_CheckedChanged(object sender, EventArgs e)
        {
            // Disabling the panel keeps the category checks as they are; validateDiagnostics
            // ignores them while logging is off.
            pnlDiagnostics.Enabled = this.chkBinLog.Checked;
        }

        /// <summary>
        /// Check mutual exclusion settings of CAN logging.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void chkBlfLog_CheckedChanged(object sender, EventArgs e)
        {
            // Checking Blf clears Asc, which raises chkAscLog_CheckedChanged with Asc unchecked;
            // that does nothing, so the pair cannot loop.
            if (chkBlfLog.Checked) chkAscLog.Checked = false;
        }

        /// <summary>
        /// Check mutual exclusion settings of CAN logging.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void chkAscLog_CheckedChanged(object sender, EventArgs e)
        {
            // Mirror of the Blf handler.
            if (chkAscLog.Checked) chkBlfLog.Checked = false;
        }

        /// <summary>
        /// Update terminal setting when differential correction type is changed.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void cmbDiffCorrType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The guard keeps the selection made by loadSettings from writing back. After load,
            // every change is stored at once rather than on Save.
            if (!settingsLoaded) return;

            // Index 1 stores RTCMv3; index 0 and index -1 store CMR.
            switch (this.cmbDiffCorrType.SelectedIndex)
            {
                case 1:
                    appController.orSettings.ActiveSystem.Gps.Radio.InputType = DiffCorrType.RTCMv3;
                    break;
                default:
                    appController.orSettings.ActiveSystem.Gps.Radio.InputType = DiffCorrType.CMR;
                    break;
            }

        }

        /// <summary>
        /// Show only the NTRIP caster from the selected country.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void cmbNtripCountry1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Undefined asks GetCasters for the full list. Replacing the DataSource raises the caster
            // handler, which resets the name, address, port and stream fields.
            CountryCode theCountry = CountryCode.Undefined;  // If not selected, return the whole list
            // Index 0 is "-", which has no CountryCode member. The other entries are parsed by
            // name, ignoring case.
            if (this.cmbNtripCountry1.SelectedIndex > 0)
            {
                theCountry = (CountryCode)Enum.Parse(typeof(CountryCode), this.cmbNtripCountry1.Text, true);
            }

            // Rebinding selects the first caster of the new list and raises the caster handler,
            // which reads SelectedItem directly and so does not depend on DisplayMember being set
            // yet.
            this.cmbNtripCaster1.DataSource = NTRIP.GetCasters(theCountry);
            this.cmbNtripCaster1.DisplayMember = "Name";
        }

        /// <summary>
        /// Show only the NTRIP caster from the selected country.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void cmbNtripCountry2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Mirror of the server 1 country handler, feeding cmbNtripCaster2.
            CountryCode theCountry = CountryCode.Undefined;  // If not selected, return the whole list
            if (this.cmbNtripCountry2.SelectedIndex > 0)
            {
                theCountry = (CountryCode)Enum.Parse(typeof(CountryCode), this.cmbNtripCountry2.Text, true);
            }

            // Rebinding runs cmbNtripCaster2_SelectedIndexChanged, which refills the server 2
            // fields.
            this.cmbNtripCaster2.DataSource = NTRIP.GetCasters(theCountry);
            this.cmbNtripCaster2.DisplayMember = "Name";
        }

        /// <summary>
        /// Fill the NTRIP settings panel with known information of the caster/streams
        /// from the .dll file. Allow the selection of a user defined caster.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void cmbNtripCaster1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores sender and e, so chkUseInternetConnection_CheckedChanged and
            // loadNtripSettings can call it directly. The user-defined entry is recognised only by
            // its Name text.
            NtripCaster item = (NtripCaster)this.cmbNtripCaster1.SelectedItem;

            // User-defined caster
            if (item.Name.Equals("User-Defined"))
            {
                // For a user-defined caster, name and type are always editable; address, port and
                // stream are editable only while the internet connection is used.
                this.txtNtripName1.Enabled = true;
                this.txtNtripAddress1.Enabled = this.chkUseInternetConnection.Checked;
                this.numNtripPort1.Enabled = this.chkUseInternetConnection.Checked;
                this.cmbStream1.Enabled = this.chkUseInternetConnection.Checked;
                this.cmbDicoType1.Enabled = true;

                // The user-defined entry supplies its own address and port as starting values; the
                // name starts empty.
                this.txtNtripName1.Text = "";
                this.txtNtripAddress1.Text = item.Address;
                this.numNtripPort1.Value = item.Port;
                // Simple style lets the stream be typed. DataSource must be null before
                // Items.Clear, because a data-bound combo refuses changes to its Items.
                this.cmbStream1.DropDownStyle = ComboBoxStyle.Simple;
                this.cmbStream1.DataSource = null;
                this.cmbStream1.Items.Clear();
            }
            else
            {
                // Default caster from the .dll file
                txtNtripName1.Enabled = false;
                // A known caster locks every field to the caster's data and offers only that
                // caster's streams.
                txtNtripAddress1.Enabled = false;
                numNtripPort1.Enabled = false;
                this.cmbDicoType1.Enabled = false;

                txtNtripName1.Text = item.Name;
                txtNtripAddress1.Text = item.Address;
                numNtripPort1.Value = item.Port;
                this.cmbStream1.DropDownStyle = ComboBoxStyle.DropDownList;
                // Binding the streams selects the first one, whose handler copies its correction
                // type into cmbDicoType1.
                this.cmbStream1.DataSource = item.Streams;
                this.cmbStream1.DisplayMember = "Name";
            }

            // The test button follows the internet option only for server 1; btnTestServer2 is
            // never enabled or disabled from code.
            this.btnTestServer1.Enabled = chkUseInternetConnection.Checked;

            // Set stream selection to default stream
            if (this.cmbStream1.Items.Count > 0) this.cmbStream1.SelectedIndex = 0;
        }

        /// <summary>
        /// Fill the NTRIP2 settings panel with known information of the caster/streams
        /// from the .dll file. Allow the selection of a user defined caster.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void cmbNtripCaster2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same as the server 1 handler, except that a user-defined caster unlocks address,
            // port and stream regardless of the internet option, and the test button is left
            // alone.
            NtripCaster item = (NtripCaster)this.cmbNtripCaster2.SelectedItem;

            // User-defined caster
            if (item.Name.Equals("User-Defined"))
            {
                this.txtNtripName2.Enabled = true;
                this.txtNtripAddress2.Enabled = true;
                this.numNtripPort2.Enabled = true;
                this.cmbDicoType2.Enabled = true;

                this.txtNtripName2.Text = "";
                this.txtNtripAddress2.Text = item.Address;
                this.numNtripPort2.Value = item.Port;
                // Same free-text switch as for server 1; DataSource is cleared before Items for
                // the same reason.
                this.cmbStream2.DropDownStyle = ComboBoxStyle.Simple;
                this.cmbStream2.DataSource = null;
                this.cmbStream2.Items.Clear();
            }
            else
            {
                // Default caster from the .dll file
                this.txtNtripName2.Enabled = false;
                this.txtNtripAddress2.Enabled = false;
                this.numNtripPort2.Enabled = false;
                this.cmbDicoType2.Enabled = false;

                this.txtNtripName2.Text = item.Name;
                this.txtNtripAddress2.Text = item.Address;
                this.numNtripPort2.Value = item.Port;
                this.cmbStream2.DropDownStyle = ComboBoxStyle.DropDownList;
                this.cmbStream2.DataSource = item.Streams;
                this.cmbStream2.DisplayMember = "Name";
            }

            // Set stream selection to default stream
            if (this.cmbStream2.Items.Count > 0) this.cmbStream2.SelectedIndex = 0;
        }

        /// <summary>
        /// Show the DiCo type of the selected stream in NTRIP caster 1.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void cmbStream1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a non-empty selection is cast to NtripStream. Setting Text on the drop-down
            // type list selects the DiffCorrType entry whose ToString matches.
            if (!string.IsNullOrEmpty(this.cmbStream1.Text))
            {
                NtripStream stream = (NtripStream)this.cmbStream1.SelectedItem;
                this.cmbDicoType1.Text = stream.DiCo.ToString();
            }
        }

        /// <summary>
        /// Show the DiCo type of the selected stream in NTRIP caster 2.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void cmbStream2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Mirror of the server 1 stream handler, feeding cmbDicoType2.
            if (!string.IsNullOrEmpty(this.cmbStream2.Text))
            {
                NtripStream stream = (NtripStream)this.cmbStream2.SelectedItem;
                this.cmbDicoType2.Text = stream.DiCo.ToString();
            }
        }

        /// <summary>
        /// Open a dialog for testing the NTRIP settings.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void btnTestServer1_Click(object sender, EventArgs e)
        {
            // A test needs only an address and a stream; the name, a port of 0 and empty
            // credentials are passed on as they are.
            if (string.IsNullOrEmpty(this.txtNtripAddress1.Text) || string.IsNullOrEmpty(this.cmbStream1.Text))
            {
                MessageBox.Show(this, "Invalid NTRIP settings", Controller.GetResourceString("lblInformation"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // Builds connection details from the current, unsaved controls, so a test does not
                // change ActiveSystem.
                NtripSettings.NtripConnectionDetails settings = new NtripSettings.NtripConnectionDetails();
                settings.Name = this.txtNtripName1.Text;
                settings.Address = this.txtNtripAddress1.Text;
                settings.Port = (int)this.numNtripPort1.Value;
                settings.Stream = this.cmbStream1.Text;
                // Parses the displayed type name back to the enum, ignoring case, as
                // validateNtripSettings does.
                settings.DiCoType = (DiffCorrType)Enum.Parse(typeof(DiffCorrType), this.cmbDicoType1.Text, true);
                settings.Username = this.txtUsername1.Text;
                settings.Password = this.txtPassword1.Text;
                // Each click opens a new test window; unlike the configuration windows, none is
                // kept in the controller.
                frmNtripSelfTest childForm = new frmNtripSelfTest(settings);
                childForm.MdiParent = this.MdiParent;
                childForm.Show();
            }
        }

        /// <summary>
        /// Open a dialog for testing the NTRIP settings.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void btnTestServer2_Click(object sender, EventArgs e)
        {
            // Same test flow for server 2, reading only the server 2 controls.
            if (string.IsNullOrEmpty(this.txtNtripAddress2.Text) || string.IsNullOrEmpty(this.cmbStream2.Text))
            {
                MessageBox.Show(this, "Invalid NTRIP settings", Controller.GetResourceString("lblInformation"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                NtripSettings.NtripConnectionDetails settings = new NtripSettings.NtripConnectionDetails();
                settings.Name = this.txtNtripName2.Text;
                settings.Address = this.txtNtripAddress2.Text;
                settings.Port = (int)this.numNtripPort2.Value;
                settings.Stream = this.cmbStream2.Text;
                settings.DiCoType = (DiffCorrType)Enum.Parse(typeof(DiffCorrType), this.cmbDicoType2.Text, true);
                settings.Username = this.txtUsername2.Text;
                settings.Password = this.txtPassword2.Text;
                frmNtripSelfTest childForm = new frmNtripSelfTest(settings);
                childForm.MdiParent = this.MdiParent;
                childForm.Show();
            }
        }

        /// <summary>
        /// Selects the given type if the list holds it, otherwise the first entry, which
        /// validateNtripSettings treats as no type chosen. An empty list is left without a
        /// selection.
        /// </summary>
        private static void setDicoType(ComboBox control, DiffCorrType dico)
        {
            // Items holds boxed DiffCorrType values from Enum.GetValues, and Contains compares
            // with Equals, so a boxed value of the same member matches.
            if (control.Items.Contains(dico))
            {
                control.SelectedItem = dico;
            }
            else
            {
                if (control.Items.Count > 0) control.SelectedIndex = 0;
            }
        }
        #endregion
    }
}
