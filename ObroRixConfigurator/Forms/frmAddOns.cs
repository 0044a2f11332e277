/*
 * Shows and edits the machine add-on settings of the active profile: raster, remote control,
 * automatic stop and go, variable rate devices, the serial module, crop registration and a weather
 * sensor. The constructor builds lookup maps, binds them to the combo boxes, copies the stored
 * settings into the controls and then applies localized labels. Checkbox handlers enable or
 * disable whole tab pages and clear dependent options, so the controls always mirror which add-ons
 * are on. On Save, a chain of validate methods copies the control values back into the
 * controller's settings objects. Any of them may throw to cancel the save, and the error is shown
 * in a message box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Resources;
using System.IO;
using Mivatix.Common;

namespace ObroRix.Configurator.Forms
{
    public partial class frmAddOns : Form
    {
        #region Private Fields

        /// <summary>
        /// Shortest modifier name accepted by Save; the same value drives the text box colouring.
        /// </summary>
        private const int MINIMUM_TEXT_LENGTH = 3;

        /// <summary>
        /// Stays false while loadSettings fills the controls, so handlers that pop up messages stay
        /// silent for values that come from stored settings.
        /// </summary>
        private bool initialized;

        /// <summary>
        /// Owns the settings being edited and supplies localized labels and the language-change
        /// event.
        /// </summary>
        private readonly Controller appController;

        /// <summary>
        /// Key is the port or device path written to the settings; value is the name shown in the
        /// combo boxes.
        /// </summary>
        private Dictionary<String, String> serialPorts;
        /// <summary>
        /// Maps each variable rate device type to its display name; the None entry must stay first,
        /// because the VRA rows treat index 0 as "no device".
        /// </summary>
        private Dictionary<ExtDevType, String> vraDevices;
        /// <summary>
        /// Weather sensor types and their display names, with None first so index 0 means no
        /// sensor.
        /// </summary>
        private Dictionary<ExtSensorType, String> weatherSensors;

        #endregion

        #region Construction

        /// <summary>
        /// The call order matters: the maps must exist before the combos bind to them, and the
        /// combos must be bound before loadSettings can select stored values by key.
        /// </summary>
        public frmAddOns(Controller controller)
        {
            InitializeComponent();

            appController = controller;

            // Relabels the form whenever the language changes; the Dispose override in the
            // designer part removes this handler again.
            appController.LanguageChanged += setLabelCulture;

            initDictionaries();
            initCombos();
            loadSettings();
            setLabelCulture();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Builds the device maps and a port list that depends on the platform the configurator
        /// runs on.
        /// </summary>
        private void initDictionaries()
        {
            vraDevices = new Dictionary<ExtDevType, string> 
            {
                {ExtDevType.None, Controller.GetResourceString("lblNone")}, 
                {ExtDevType.Teejet844VRC, "Teejet 844"}, 
                {ExtDevType.StartecVRC, "Startec P530"}, 
                {ExtDevType.Raven, "Raven SCS4000"}, 
                {ExtDevType.Miedema, "Miedema"}, 
                {ExtDevType.FertilizerInjector, "Liquid Fertilizer Injector"}, 
                {ExtDevType.RCU, "Remote Control Unit"}, 
                {ExtDevType.LH_Agro, "LH-Agro"}, 
                {ExtDevType.Kverneland, "Kverneland"}, 
                {ExtDevType.Rauch, "Kuhn/Rauch"}, 
                {ExtDevType.Hassia, "Bollenplanter"}, 
                {ExtDevType.Selvodex, "Selvodex Condor"}, 
                {ExtDevType.ZaltetixSC_FertilizerRate, "Zaltetix SC (fertilizer rate)"}, 
                {ExtDevType.ZaltetixSC_PlantDistance, "Zaltetix SC (plant distance)"}, 
                {ExtDevType.AmazoneAmatronSeeder, "Amazone Amatron+ (seeder)"},
                {ExtDevType.AmazoneAmatronSprayer, "Amazone Amatron+ (sprayer)"},
                {ExtDevType.AmazoneAmatronSpreader, "Amazone Amatron+ (spreader)"},
            };

            weatherSensors = new Dictionary<ExtSensorType, string> 
            {
                {ExtSensorType.None, Controller.GetResourceString("lblNone")}, 
                {ExtSensorType.Aviosys, "Aviosys USB 8871"}, 
            };

            serialPorts = new Dictionary<string, string>();

            // On Windows the real port names are shown and stored as they are, so each key equals
            // its value.
            if (MivatixEnvironment.RunningPlatform == MivatixEnvironment.Platform.Windows)
            {
                String[] ports = MivatixEnvironment.GetSerialPortNames();

                // Sorting keeps the ports in name order, e.g. COM1, COM3, COM4, whatever order the
                // system reports them in.
                Array.Sort(ports);

                foreach (String port in ports)
                {
                    if (!serialPorts.ContainsKey(port))
                        serialPorts.Add(port, port);
                }

                // With no ports found a single COM1 entry is still added, so the port combos are
                // never empty and index 0 always exists.
                if (serialPorts.Count == 0)
                {
                    serialPorts.Add("COM1", "COM1");
                }
            }
            else
            {
                // On other platforms fixed device paths are stored in the settings, while the user
                // sees COM-style labels, e.g. choosing "COM3" saves "/dev/ttyUSB2".
                serialPorts.Add("/dev/ttyUSB2", "COM3");
                serialPorts.Add("/dev/ttymxc0", "COM4");
                serialPorts.Add("/dev/ttyUSB1", "COM5");
                serialPorts.Add("/dev/ttyUSB0", "COM6");
                serialPorts.Add("/dev/aviosys", "COM7");

                // The udev rules button is only enabled here; its rule creates the symlink that
                // the last entry above points to.
                btnUdevSensorRules.Enabled = true;
            }
        }

        /// <summary>
        /// Fills each combo box; the dictionary-backed ones store the Key and display the Value.
        /// </summary>
        private void initCombos()
        {
            cmbHaltOnFixLossSignalOut.BeginUpdate();

            // Item order is significant: index 0, 1 and 2 are read and written by the SignalOut
            // switches in loadStopAndGoSettings and validateStopAndGo.
            cmbHaltOnFixLossSignalOut.Items.Add(Controller.GetResourceString("lblStop").ToLower());
            cmbHaltOnFixLossSignalOut.Items.Add("side-shift");
            cmbHaltOnFixLossSignalOut.Items.Add(Controller.GetResourceString("lblLamp").ToLower());

            cmbHaltOnFixLossSignalOut.Text = "";

            cmbHaltOnFixLossSignalOut.EndUpdate();

            // Each combo gets its own BindingSource, because WinForms combos bound to one shared
            // source share its current position, and picking a device in one row would change
            // every row.
            cmbVRA1Type.DataSource = new BindingSource(vraDevices, null);
            cmbVRA1Type.ValueMember = "Key";
            cmbVRA1Type.DisplayMember = "Value";

            cmbVRA2Type.DataSource = new BindingSource(vraDevices, null);
            cmbVRA2Type.ValueMember = "Key";
            cmbVRA2Type.DisplayMember = "Value";

            cmbVRA3Type.DataSource = new BindingSource(vraDevices, null);
            cmbVRA3Type.ValueMember = "Key";
            cmbVRA3Type.DisplayMember = "Value";

            cmbVRA4Type.DataSource = new BindingSource(vraDevices, null);
            cmbVRA4Type.ValueMember = "Key";
            cmbVRA4Type.DisplayMember = "Value";


            // The port combos likewise each get a separate BindingSource over the same port map.
            cmbVRA1Port.DataSource = new BindingSource(serialPorts, null);
            cmbVRA1Port.ValueMember = "Key";
            cmbVRA1Port.DisplayMember = "Value";

            cmbVRA2Port.DataSource = new BindingSource(serialPorts, null);
            cmbVRA2Port.ValueMember = "Key";
            cmbVRA2Port.DisplayMember = "Value";

            cmbVRA3Port.DataSource = new BindingSource(serialPorts, null);
            cmbVRA3Port.ValueMember = "Key";
            cmbVRA3Port.DisplayMember = "Value";

            cmbVRA4Port.DataSource = new BindingSource(serialPorts, null);
            cmbVRA4Port.ValueMember = "Key";
            cmbVRA4Port.DisplayMember = "Value";


            cmbWeatherSensor.DataSource = new BindingSource(weatherSensors, null);
            cmbWeatherSensor.ValueMember = "Key";
            cmbWeatherSensor.DisplayMember = "Value";

            cmbWeatherSensorPort.DataSource = new BindingSource(serialPorts, null);
            cmbWeatherSensorPort.ValueMember = "Key";
            cmbWeatherSensorPort.DisplayMember = "Value";


            cmbSCMPort.DataSource = new BindingSource(serialPorts, null);
            cmbSCMPort.ValueMember = "Key";
            cmbSCMPort.DisplayMember = "Value";

            // Baud rates are plain strings: Save parses the selected text with int.Parse, and 9600
            // is preselected until loadSCMsettings replaces it.
            cmbSCMBaudrate.DataSource = new String[] { "4800", "9600", "19200", "38400", "57600", "115200" };
            cmbSCMBaudrate.Text = "9600";

            // List position is the value: validateRegistration casts the selected index to
            // VariableInputField and loadRegistrationSettings casts back, so this order must match
            // the enum.
            string[] names = new string[] { "None", "GPS Speed", "An.Input 1", "An.Input 2", "An.Input 3", "An.Input 4", "An.Input 5", "An.Input 6", "An.Input 7", "An.Input 8" };
            // Each combo gets its own copy of the array so the two selections stay independent,
            // for the same shared-position reason as the BindingSources.
            cmbVar1.DataSource = names.Clone();
            cmbVar2.DataSource = names.Clone();
        }

        /// <summary>
        /// Runs once at construction and again on every LanguageChanged event; controls not
        /// relabeled here keep the text set in the designer.
        /// </summary>
        private void setLabelCulture()
        {
            Text = Controller.GetResourceString("mnuAddOns");
            // The title ends with the active profile name, e.g. "<localized title>: <profile>".
            Text += ": " + MivatixEnvironment.ProfileName;
            appController.SetControlLabel(lblLastChange, toolTip1);

            appController.SetControlLabel(chkCropRegistration, toolTip1);
            appController.SetControlLabel(chkRaster, "lblRaster", toolTip1);

            // General tabpage
            tpGeneral.Text = Controller.GetResourceString("lblGeneral");
            groupBox1.Text = Controller.GetResourceString("lblMachineAddOns");

            appController.SetControlLabel(lblStopAndGoSignal, "lblSignal", toolTip1);

            appController.SetControlLabel(chkAutoResume, toolTip1);
            appController.SetControlLabel(chkStopAtHeadland, toolTip1);
            appController.SetControlLabel(chkRemoteUsbControl, "lblRemoteUsbControl", toolTip1);
        }

        /// <summary>
        /// Starts with every optional tab disabled; setting a checkbox to true below fires its
        /// handler, which enables the matching tab again.
        /// </summary>
        private void loadSettings()
        {
            tpSCM.Enabled = false;
            tpVRA.Enabled = false;
            tpSmartControl.Enabled = false;
            // A checkbox that stays unchecked fires no CheckedChanged, so without these lines the
            // tab of an inactive add-on would stay enabled.
            tpSmartRemote.Enabled = false;

            tpRegistration.Enabled = false;

            // Stop and go loads before external events, so chkSmartControl already holds its value
            // when the SmartRemote handler enables or clears it.
            loadStopAndGoSettings();
            loadExternalEventsSettings();
            loadRegistrationSettings();
            loadVRAsettings();
            loadRastersettings();
            loadSCMsettings();
            loadWeatherSensorsettings();

            // Shows who last changed the system settings, and when, in the same date format that
            // Save uses.
            txtModifiedPerson.Text = appController.orSettings.ActiveSystem.Modifier;
            txtModifiedDate.Text = appController.orSettings.ActiveSystem.Modified.ToString("ddd. d MMMM yyyy HH:mm");

            // From here on, checkbox changes come from the user, and chkCounterIsSerial may show
            // its SCM hint.
            initialized = true;
        }

        private void loadStopAndGoSettings()
        {
            // Setting this box fires chkSmartControl_CheckedChanged, which turns the SmartControl
            // tab on or off.
            chkSmartControl.Checked = appController.orSettings.ActiveMachine.StopAndGo.IsActive;
            chkAutoResume.Checked = appController.orSettings.ActiveMachine.StopAndGo.AutoResume;
            chkStopAtHeadland.Checked = appController.orSettings.ActiveMachine.StopAndGo.HeadlandStop;
            chkLinkWithAutosteer.Checked = appController.orSettings.ActiveMachine.StopAndGo.LinkWithAutoSteer;
            chkInvertStopAndGoSignal.Checked = appController.orSettings.ActiveMachine.StopAndGo.InvertedSignal;

            // Turns the stored SignalOut into the combo position; any value not listed falls back
            // to index 0 (stop), the same default validateStopAndGo uses.
            switch (appController.orSettings.ActiveMachine.StopAndGo.SignalOut)
            {
                case SignalOutType.Stop:
                    cmbHaltOnFixLossSignalOut.SelectedIndex = 0;
                    break;

                case SignalOutType.SideShift:
                    cmbHaltOnFixLossSignalOut.SelectedIndex = 1;
                    break;

                case SignalOutType.Lamp:
                    cmbHaltOnFixLossSignalOut.SelectedIndex = 2;
                    break;

                default:
                    cmbHaltOnFixLossSignalOut.SelectedIndex = 0;
                    break;
            }
        }

        private void loadExternalEventsSettings()
        {
            // SmartRemote shows as on when either external events or the serial module is active;
            // checking it also checks chkSCM through its handler, and loadSCMsettings later sets
            // that box to the stored value.
            chkSmartRemote.Checked = (appController.orSettings.ActiveMachine.ExtEvents.IsActive || appController.orSettings.ActiveMachine.SCM.IsActive);
            chkRemoteUsbControl.Checked = appController.orSettings.ActiveMachine.ExtEvents.UseRemoteUsbControl;
            chkUseIOControllerImu.Checked = appController.orSettings.ActiveMachine.ExtEvents.UseIoControlFromImu;
            chkUseIOControllerRcu.Checked = appController.orSettings.ActiveMachine.ExtEvents.UseIoControlFromRcu;

            chkExternalSignals.Checked = appController.orSettings.ActiveMachine.ExtEvents.UseExternalSignals;
            chkGrayhill.Checked = appController.orSettings.ActiveMachine.ExtEvents.Grayhill.IsActive;
            // The stored flags say "ignore", while the boxes say "enable", so both are inverted
            // here and inverted back in validateExternalEvents.
            chkEnableOperatorPresence.Checked = !appController.orSettings.ActiveMachine.ExtEvents.IgnoreOperatorPresence ;
            chkEnableSteeringModeDetection.Checked = !appController.orSettings.ActiveMachine.ExtEvents.IgnoreSteeringMode;
            chkInvertSteeringMode.Checked = appController.orSettings.ActiveMachine.ExtEvents.InvertSteeringMode;
        }

        /// <summary>
        /// Sub-settings are only loaded when registration is active; otherwise the controls keep
        /// their defaults and the tab stays disabled.
        /// </summary>
        private void loadRegistrationSettings()
        {
            RegistrationSettings rs = appController.orSettings.ActiveMachine.Registration;

            chkCropRegistration.Checked = rs.IsActive;

            if (chkCropRegistration.Checked)
            {
                // The enum value is used directly as the list position, e.g. a Var1 of 1 selects
                // "GPS Speed".
                cmbVar1.SelectedIndex = (int) rs.Var1;
                cmbVar2.SelectedIndex = (int) rs.Var2;

                // Checking this fires its handler, which disables the var combos and enables
                // chkCounterIsSerial; that has to happen before the line below sets it.
                chkLinkRegistrationWithBulbCounter.Checked = rs.LinkWithCounter;
                // Serial counter is only shown as on when the counter link is on too, mirroring
                // the handler that clears it when the link is off.
                chkCounterIsSerial.Checked = rs.LinkWithCounter && rs.CounterIsSerial;

                chkHasDepthControl.Checked = rs.HasDepthControl;
            }
        }

        /// <summary>
        /// The filter text always loads, but device rows load only while VRA is active.
        /// </summary>
        private void loadVRAsettings()
        {
            chkVRA.Checked = appController.orSettings.ActiveMachine.VRA.IsActive;
            txtDbfFilter.Text = appController.orSettings.ActiveMachine.VRA.DbfFilter;

            if (!chkVRA.Checked) return;

            ExtDeviceSettings extDeviceSettings;

            // The stored list fills rows in order; a list with fewer than four entries leaves the
            // remaining rows on None, and entries past the fourth are not shown.
            if (appController.orSettings.ActiveMachine.VRA.ExternalDevices.Count > 0)
            {
                extDeviceSettings = appController.orSettings.ActiveMachine.VRA.ExternalDevices[0];
                // The port is selected before the type, so the type's SelectedIndexChanged handler
                // then sets the port box's enabled and visible state for the chosen device.
                cmbVRA1Port.SelectedValue = extDeviceSettings.Port;
                cmbVRA1Type.SelectedValue = extDeviceSettings.Type;
            }

            if (appController.orSettings.ActiveMachine.VRA.ExternalDevices.Count > 1)
            {
                extDeviceSettings = appController.orSettings.ActiveMachine.VRA.ExternalDevices[1];
                cmbVRA2Port.SelectedValue = extDeviceSettings.Port;
                cmbVRA2Type.SelectedValue = extDeviceSettings.Type;
            }

            if (appController.orSettings.ActiveMachine.VRA.ExternalDevices.Count > 2)
            {
                extDeviceSettings = appController.orSettings.ActiveMachine.VRA.ExternalDevices[2];
                cmbVRA3Port.SelectedValue = extDeviceSettings.Port;
                cmbVRA3Type.SelectedValue = extDeviceSettings.Type;
            }

            if (appController.orSettings.ActiveMachine.VRA.ExternalDevices.Count > 3)
            {
                extDeviceSettings = appController.orSettings.ActiveMachine.VRA.ExternalDevices[3];
                cmbVRA4Port.SelectedValue = extDeviceSettings.Port;
                cmbVRA4Type.SelectedValue = extDeviceSettings.Type;
            }
        }

        private void loadRastersettings()
        {
            chkRaster.Checked = appController.orSettings.ActiveMachine.Raster.IsActive;
        }

        /// <summary>
        /// Port, baud rate, logging and message flags load only when the serial module is active.
        /// </summary>
        private void loadSCMsettings()
        {
            chkSCM.Checked = appController.orSettings.ActiveMachine.SCM.IsActive;

            if (!chkSCM.Checked) return;

            SCMSettings scmSettings = appController.orSettings.ActiveMachine.SCM;

            cmbSCMPort.SelectedValue = scmSettings.Port;
            cmbSCMBaudrate.Text = scmSettings.Baudrate.ToString();

            chkScmDiagnosticLogging.Checked = scmSettings.DiagnosticLogging;

            // Each message checkbox owns one bit of Messages, starting at bit 0 for 4000; a stored
            // value of 5 (binary 101) checks 4000 and 4002 only.
            int mask = 0x00000001;
            chkSCMMsg4000.Checked = ((scmSettings.Messages & mask) == mask);

            mask = 0x00000002;
            chkSCMMsg4001.Checked = ((scmSettings.Messages & mask) == mask);

            mask = 0x00000004;
            chkSCMMsg4002.Checked = ((scmSettings.Messages & mask) == mask);

            mask = 0x00000008;
            chkSCMMsg4003.Checked = ((scmSettings.Messages & mask) == mask);

            mask = 0x00000010;
            chkSCMMsg4004.Checked = ((scmSettings.Messages & mask) == mask);
        }

        private void loadWeatherSensorsettings()
        {
            WeatherSensorSettings weatherSensorSettings = appController.orSettings.ActiveMachine.WeatherSensor;

            // Selecting by value means a port that is not in the current port map leaves
            // SelectedValue null.
            cmbWeatherSensorPort.SelectedValue = weatherSensorSettings.Port;
            cmbWeatherSensor.SelectedValue = weatherSensorSettings.Type;


            // In that case the first port entry is selected, so a port is still saved with the
            // sensor settings.
            if (cmbWeatherSensorPort.SelectedValue == null)
            {
                cmbWeatherSensorPort.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Copies every section into the settings objects in this order; the first exception stops
        /// the rest, and values already copied by earlier steps stay in the settings objects even
        /// though nothing is saved.
        /// </summary>
        private void validateAddOns()
        {
            validateSCM();
            validateVRA();
            validateRaster();
            validateStopAndGo();
            validateExternalEvents();
            validateRegistration();
            validateWeatherSensor();
        }
        
        private void validateStopAndGo()
        {
            appController.orSettings.ActiveMachine.StopAndGo.IsActive = chkSmartControl.Checked;
            appController.orSettings.ActiveMachine.StopAndGo.AutoResume = chkAutoResume.Checked;
            appController.orSettings.ActiveMachine.StopAndGo.HeadlandStop = chkStopAtHeadland.Checked;
            appController.orSettings.ActiveMachine.StopAndGo.LinkWithAutoSteer = chkLinkWithAutosteer.Checked;
            appController.orSettings.ActiveMachine.StopAndGo.InvertedSignal = chkInvertStopAndGoSignal.Checked;

            // Inverse of the switch in loadStopAndGoSettings; an index of -1 (nothing selected)
            // stores Stop.
            switch (cmbHaltOnFixLossSignalOut.SelectedIndex)
            {
                case 0:
                    appController.orSettings.ActiveMachine.StopAndGo.SignalOut = SignalOutType.Stop;
                    break;
                
                case 1:
                    appController.orSettings.ActiveMachine.StopAndGo.SignalOut = SignalOutType.SideShift;
                    break;

                case 2:
                    appController.orSettings.ActiveMachine.StopAndGo.SignalOut = SignalOutType.Lamp;
                    break;
                
                default:
                    appController.orSettings.ActiveMachine.StopAndGo.SignalOut = SignalOutType.Stop;
                    break;
            }
        }

        private void validateExternalEvents()
        {
            appController.orSettings.ActiveMachine.ExtEvents.UseIoControlFromImu = chkUseIOControllerImu.Checked;
            appController.orSettings.ActiveMachine.ExtEvents.UseIoControlFromRcu = chkUseIOControllerRcu.Checked;
            appController.orSettings.ActiveMachine.ExtEvents.UseRemoteUsbControl = chkRemoteUsbControl.Checked;
            appController.orSettings.ActiveMachine.ExtEvents.UseExternalSignals = chkExternalSignals.Checked;
            appController.orSettings.ActiveMachine.ExtEvents.IgnoreOperatorPresence = !chkEnableOperatorPresence.Checked;
            appController.orSettings.ActiveMachine.ExtEvents.IgnoreSteeringMode = !chkEnableSteeringModeDetection.Checked;
            appController.orSettings.ActiveMachine.ExtEvents.InvertSteeringMode = chkInvertSteeringMode.Checked;
            appController.orSettings.ActiveMachine.ExtEvents.Grayhill.IsActive = chkGrayhill.Checked;

            // Informational only: when analog input 3 has an event assigned, a notice appears on
            // every save, and the save goes on.
            if (appController.orSettings.ActiveMachine.ExtEvents.AI3High != ExtEventType.None || appController.orSettings.ActiveMachine.ExtEvents.AI3Low != ExtEventType.None)
            {
                string msgTitle = Controller.GetResourceString("lblInformation");
                string msg = Controller.GetResourceString("msgUseOfAnalogInput3");

                MessageBox.Show(msg, msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void validateSCM()
        {
            appController.orSettings.ActiveMachine.SCM.IsActive = chkSCM.Checked;

            // With SCM off, only IsActive is written, and the port, baud rate and message mask
            // keep their earlier values.
            if (!appController.orSettings.ActiveMachine.SCM.IsActive) return;

            appController.orSettings.ActiveMachine.SCM.Port = (string)cmbSCMPort.SelectedValue;
            appController.orSettings.ActiveMachine.SCM.Baudrate = int.Parse(cmbSCMBaudrate.Text);
            appController.orSettings.ActiveMachine.SCM.DiagnosticLogging = chkScmDiagnosticLogging.Checked;

            // The mask is rebuilt from zero, so clearing a box clears its bit; 4000 and 4003
            // checked give 1 + 8 = 9.
            appController.orSettings.ActiveMachine.SCM.Messages = 0;

            if (chkSCMMsg4000.Checked) appController.orSettings.ActiveMachine.SCM.Messages += 1;
            if (chkSCMMsg4001.Checked) appController.orSettings.ActiveMachine.SCM.Messages += 2;
            if (chkSCMMsg4002.Checked) appController.orSettings.ActiveMachine.SCM.Messages += 4;
            if (chkSCMMsg4003.Checked) appController.orSettings.ActiveMachine.SCM.Messages += 8;
            if (chkSCMMsg4004.Checked) appController.orSettings.ActiveMachine.SCM.Messages += 16;
        }

        private void validateVRA()
        {
            appController.orSettings.ActiveMachine.VRA.IsActive = chkVRA.Checked;

            // Same pattern as SCM: an inactive VRA keeps its earlier devices and filter.
            if (!appController.orSettings.ActiveMachine.VRA.IsActive) return;

            // An active VRA needs at least one row with a device other than None.
            if (cmbVRA1Type.SelectedIndex == 0 && cmbVRA2Type.SelectedIndex == 0 && cmbVRA3Type.SelectedIndex == 0 && cmbVRA4Type.SelectedIndex == 0)
            {
                throw new Exception(Controller.GetResourceString("msgInvalidVRADevice"));
            }

            // The filter is lowercased, split on commas and each part trimmed before rejoining,
            // e.g. " SHP, Dbf " becomes "shp,dbf".
            string[] filters = txtDbfFilter.Text.ToLower().Split(new char [] { ',' });
            appController.orSettings.ActiveMachine.VRA.DbfFilter = "";
            for (int i = 0; i < filters.Length; i++)
            {
                appController.orSettings.ActiveMachine.VRA.DbfFilter += filters[i].Trim();
                if (i < filters.Length - 1) appController.orSettings.ActiveMachine.VRA.DbfFilter += ",";
            }
            // An empty box splits to a single empty part, so the rebuilt filter is empty and the
            // save is refused.
            if (String.IsNullOrEmpty(appController.orSettings.ActiveMachine.VRA.DbfFilter))
            {
                throw new Exception(Controller.GetResourceString("msgInvalidSearchFilter") + " (VRA)");
            }

            // Shows the normalized filter in the box, so the user sees what was stored.
            txtDbfFilter.Text = appController.orSettings.ActiveMachine.VRA.DbfFilter;

            ExtDeviceSettings extDeviceSettings;

            // The device list is rebuilt on every save, so removed rows disappear from the
            // settings.
            appController.orSettings.ActiveMachine.VRA.ExternalDevices = new List<ExtDeviceSettings>();

            // Only rows with a device are added, so gaps collapse: None in row 1 and a device in
            // row 2 stores that device at index 0, and it reloads into row 1.
            if (cmbVRA1Type.SelectedIndex != 0)
            {
                extDeviceSettings = new ExtDeviceSettings();
                extDeviceSettings.Type = (ExtDevType)cmbVRA1Type.SelectedValue;
                // The port is stored even when the port box is hidden for a device, so it holds
                // whatever port that row last selected.
                extDeviceSettings.Port = (string)cmbVRA1Port.SelectedValue;
                appController.orSettings.ActiveMachine.VRA.ExternalDevices.Add(extDeviceSettings);
            }

            if (cmbVRA2Type.SelectedIndex != 0)
            {
                extDeviceSettings = new ExtDeviceSettings();
                extDeviceSettings.Type = (ExtDevType)cmbVRA2Type.SelectedValue;
                extDeviceSettings.Port = (string)cmbVRA2Port.SelectedValue;
                appController.orSettings.ActiveMachine.VRA.ExternalDevices.Add(extDeviceSettings);
            }

            if (cmbVRA3Type.SelectedIndex != 0)
            {
                extDeviceSettings = new ExtDeviceSettings();
                extDeviceSettings.Type = (ExtDevType)cmbVRA3Type.SelectedValue;
                extDeviceSettings.Port = (string)cmbVRA3Port.SelectedValue;
                appController.orSettings.ActiveMachine.VRA.ExternalDevices.Add(extDeviceSettings);
            }

            if (cmbVRA4Type.SelectedIndex != 0)
            {
                extDeviceSettings = new ExtDeviceSettings();
                extDeviceSettings.Type = (ExtDevType)cmbVRA4Type.SelectedValue;
                extDeviceSettings.Port = (string)cmbVRA4Port.SelectedValue;
                appController.orSettings.ActiveMachine.VRA.ExternalDevices.Add(extDeviceSettings);
            }

            // At most one Selvodex Condor may appear across the four rows.
            if (appController.orSettings.ActiveMachine.VRA.ExternalDevices.FindAll(eds => eds.Type == ExtDevType.Selvodex).Count > 1)
            {
                throw new Exception("You can only select one Selvodex Condor in the VRA screen.");
            }
        }

        /// <summary>
        /// Raster has no sub-settings; only the on/off state is copied.
        /// </summary>
        private void validateRaster()
        {
            appController.orSettings.ActiveMachine.Raster.IsActive = chkRaster.Checked;
        }

        /// <summary>
        /// Sub-settings are written only when registration is on; otherwise the stored values stay
        /// as they were.
        /// </summary>
        private void validateRegistration()
        {
            RegistrationSettings rs = appController.orSettings.ActiveMachine.Registration;

            rs.IsActive = chkCropRegistration.Checked;

            if (rs.IsActive)
            {
                rs.Var1 = (VariableInputField) cmbVar1.SelectedIndex;
                rs.Var2 = (VariableInputField) cmbVar2.SelectedIndex;
                rs.LinkWithCounter = chkLinkRegistrationWithBulbCounter.Checked;
                rs.CounterIsSerial = chkCounterIsSerial.Checked;
                rs.HasDepthControl = chkHasDepthControl.Checked;

                // Two var fields may both be None, but never the same input, e.g. "An.Input 1"
                // twice is refused.
                if (rs.Var1 == rs.Var2 && rs.Var1 != VariableInputField.None)
                {
                    throw new Exception("Registration Module: Variable input fields 1 and 2 should not be the same!");
                }

                // Checks the SCM checkbox rather than the stored setting, because validateSCM runs
                // first and both already agree at this point.
                if (rs.LinkWithCounter && rs.CounterIsSerial && !chkSCM.Checked)
                {
                    throw new Exception("Registration Module: SCM is required for communication with the bulb counter unit!");

                }
            }
        }

        private void validateWeatherSensor()
        {
            WeatherSensorSettings weatherSensorSettings = appController.orSettings.ActiveMachine.WeatherSensor;

            // The sensor type is the list position cast to ExtSensorType, which relies on the map
            // order None first, then the other sensors.
            weatherSensorSettings.Type = (ExtSensorType)cmbWeatherSensor.SelectedIndex;
            weatherSensorSettings.Port = (String)cmbWeatherSensorPort.SelectedValue;
        }

        #endregion

        #region Event Handling

        /// <summary>
        /// Validates and copies all sections, checks the modifier name, stamps the change time and
        /// writes both the system and the machine settings; any exception from these steps ends up
        /// in the error box and the save stops there.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                validateAddOns();

                #region modifier (Name)
                // The name check comes after validateAddOns, so a name that is too short still
                // leaves the add-on values copied into the settings objects.
                if (txtModifiedPerson.TextLength < MINIMUM_TEXT_LENGTH)
                {
                    throw new Exception(Controller.GetResourceString("msgStringTooShort"));
                }
                #endregion

                appController.orSettings.ActiveSystem.Modifier = txtModifiedPerson.Text;
                // The timestamp uses local time and is set before saving, so it is written along
                // with the system settings.
                appController.orSettings.ActiveSystem.Modified = DateTime.Now;
                txtModifiedDate.Text = appController.orSettings.ActiveSystem.Modified.ToString("ddd. d MMMM yyyy HH:mm");

                appController.orSettings.SaveSystemSettings(true);
                appController.orSettings.SaveMachineSettings(true);

                // Formatted again after saving, so the box shows whatever Modified holds once both
                // saves are done.
                txtModifiedDate.Text = appController.orSettings.ActiveSystem.Modified.ToString("ddd. d MMMM yyyy HH:mm");
            }
            catch (Exception ex)
            {
                string msgTitle = Controller.GetResourceString("lblErrorMessage");
                // The exception text is followed by a localized notice that the settings were not
                // saved.
                string msg = ex.Message + "\n\n" + Controller.GetResourceString("msgSettingsNotSaved");

                MessageBox.Show(msg, msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void txtModifiedPerson_TextChanged(object sender, EventArgs e)
        {
            // Recolors the name box as the user types, using the same minimum length that Save
            // enforces.
            appController.SetTextBoxColors(txtModifiedPerson, MINIMUM_TEXT_LENGTH);
        }

        private void chkSmartControl_CheckedChanged(object sender, EventArgs e)
        {
            tpSmartControl.Enabled = chkSmartControl.Checked;
        }

        /// <summary>
        /// SmartRemote is the parent option: it controls its tab and SmartControl, and the serial
        /// module checkbox always follows it.
        /// </summary>
        private void chkSmartRemote_CheckedChanged(object sender, EventArgs e)
        {
            tpSmartRemote.Enabled = chkSmartRemote.Checked;

            // Setting chkSCM fires chkSCM_CheckedChanged, which enables or disables the SCM tab at
            // the same time.
            chkSCM.Checked = chkSmartRemote.Checked;

            // SmartControl cannot stay on without SmartRemote, so it is cleared before it is
            // disabled.
            if (!chkSmartRemote.Checked) chkSmartControl.Checked = false;

            chkSmartControl.Enabled = chkSmartRemote.Checked;

            // Turning SmartRemote off clears the listed remote options, so they are saved as off;
            // the operator presence and steering boxes keep their state.
            if (!chkSmartRemote.Checked)
            {
                chkExternalSignals.Checked = false;
                chkRemoteUsbControl.Checked = false;
                chkUseIOControllerImu.Checked = false;
                chkUseIOControllerRcu.Checked = false;
                chkGrayhill.Checked = false;

            }
        }

        /// <summary>
        /// The settings button for external signals is only usable while that option is checked.
        /// </summary>
        private void chkExternalSignals_CheckedChanged(object sender, EventArgs e)
        {
            btnExternalSignals.Enabled = chkExternalSignals.Checked;
        }

        private void chkGrayhill_CheckedChanged(object sender, EventArgs e)
        {
            btnGrayhill.Enabled = chkGrayhill.Checked;
        }

        private void chkVRA_CheckedChanged(object sender, EventArgs e)
        {
            tpVRA.Enabled = chkVRA.Checked;
        }

        private void chkSCM_CheckedChanged(object sender, EventArgs e)
        {
            tpSCM.Enabled = chkSCM.Checked;
        }

        private void chkCropRegistration_CheckedChanged(object sender, EventArgs e)
        {
            tpRegistration.Enabled = chkCropRegistration.Checked;
        }

        private void cmbVRA1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // For the device types listed here the port combo is hidden, while any choice other
            // than None enables it.
            bool isUsbDevice = (cmbVRA1Type.SelectedValue.Equals(ExtDevType.FertilizerInjector) || cmbVRA1Type.SelectedValue.Equals(ExtDevType.RCU) || cmbVRA1Type.SelectedValue.Equals(ExtDevType.Selvodex) || cmbVRA1Type.SelectedValue.Equals(ExtDevType.ZaltetixSC_FertilizerRate) || cmbVRA1Type.SelectedValue.Equals(ExtDevType.ZaltetixSC_PlantDistance));
            cmbVRA1Port.Enabled = cmbVRA1Type.SelectedIndex > 0;
            cmbVRA1Port.Visible = !isUsbDevice;
        }

        private void cmbVRA2_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool isUsbDevice = (cmbVRA2Type.SelectedValue.Equals(ExtDevType.FertilizerInjector) || cmbVRA2Type.SelectedValue.Equals(ExtDevType.RCU) || cmbVRA2Type.SelectedValue.Equals(ExtDevType.Selvodex) || cmbVRA2Type.SelectedValue.Equals(ExtDevType.ZaltetixSC_FertilizerRate) || cmbVRA2Type.SelectedValue.Equals(ExtDevType.ZaltetixSC_PlantDistance));
            cmbVRA2Port.Enabled = cmbVRA2Type.SelectedIndex > 0;
            cmbVRA2Port.Visible = !isUsbDevice;
        }

        private void cmbVRA3_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool isUsbDevice = (cmbVRA3Type.SelectedValue.Equals(ExtDevType.FertilizerInjector) || cmbVRA3Type.SelectedValue.Equals(ExtDevType.RCU) || cmbVRA3Type.SelectedValue.Equals(ExtDevType.Selvodex) || cmbVRA3Type.SelectedValue.Equals(ExtDevType.ZaltetixSC_FertilizerRate) || cmbVRA3Type.SelectedValue.Equals(ExtDevType.ZaltetixSC_PlantDistance));
            cmbVRA3Port.Enabled = cmbVRA3Type.SelectedIndex > 0;
            cmbVRA3Port.Visible = !isUsbDevice;
        }

        private void cmbVRA4_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool isUsbDevice = (cmbVRA4Type.SelectedValue.Equals(ExtDevType.FertilizerInjector) || cmbVRA4Type.SelectedValue.Equals(ExtDevType.RCU) || cmbVRA4Type.SelectedValue.Equals(ExtDevType.Selvodex) || cmbVRA4Type.SelectedValue.Equals(ExtDevType.ZaltetixSC_FertilizerRate) || cmbVRA4Type.SelectedValue.Equals(ExtDevType.ZaltetixSC_PlantDistance));
            cmbVRA4Port.Enabled = cmbVRA4Type.SelectedIndex > 0;
            cmbVRA4Port.Visible = !isUsbDevice;
        }

        private void cmbWeatherSensor_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbWeatherSensorPort.Enabled = cmbWeatherSensor.SelectedIndex > 0;
        }

        /// <summary>
        /// Linking to the counter unit disables manual var selection and makes the serial-counter
        /// option available.
        /// </summary>
        private void chkLinkRegistrationWithBulbCounter_CheckedChanged(object sender, EventArgs e)
        {
            cmbVar1.Enabled = !chkLinkRegistrationWithBulbCounter.Checked;
            cmbVar2.Enabled = !chkLinkRegistrationWithBulbCounter.Checked;
            chkCounterIsSerial.Enabled = chkLinkRegistrationWithBulbCounter.Checked;

            // Unlinking also unchecks the serial option, so CounterIsSerial is never saved as on
            // without the link.
            if (!chkCounterIsSerial.Enabled) chkCounterIsSerial.Checked = false;
        }

        private void chkCounterIsSerial_CheckedChanged(object sender, EventArgs e)
        {
            // Only a hint: it warns when the serial counter is chosen without SCM, and
            // validateRegistration enforces the rule at save time.
            if (initialized && chkCounterIsSerial.Checked && !chkSCM.Checked)
            {
                string msgTitle = Controller.GetResourceString("lblInformation");
                const string msg = "The serial communications module (SCM) is required for this feature.";

                MessageBox.Show(msg, msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void btnExternalSignals_Click(object sender, EventArgs e)
        {
            // The dialog gets the active machine's settings object itself; nothing here reads a
            // result back from it.
            frmExternalSignals frmExternalSignals = new frmExternalSignals(appController.orSettings.ActiveMachine.ExtEvents);
            frmExternalSignals.ShowDialog();
        }

        private void btnGrayhill_Click(object sender, EventArgs e)
        {
            frmGrayhill frmGrayhill = new frmGrayhill(appController.orSettings.ActiveMachine.ExtEvents.Grayhill);
            frmGrayhill.ShowDialog();
        }

        /// <summary>
        /// Writes a udev rule file that gives one USB sensor a fixed symlink; it only works on
        /// systems using udev, and is enabled only on non-Windows platforms.
        /// </summary>
        private void btnUdevSensorRules_Click(object sender, EventArgs e)
        {
            try
            {
                // Opened with append false, so any earlier version of the rules file is replaced;
                // writing under /etc needs matching file permissions.
                using (StreamWriter sw = new StreamWriter(@"/etc/udev/rules.d/99-sensors.rules", false))
                {
                    sw.WriteLine("# Create symlinks for external sensors (2017-05-15)");
                    sw.WriteLine();
                    // Matches the device by vendor, product and manufacturer attributes and asks
                    // udev to add the symlink used by the non-Windows port map.
                    sw.WriteLine(@"ATTRS{idVendor}==""04d8"", ATTRS{idProduct}==""8871"", ATTRS{manufacturer}==""AVIOSYS INC.Taipei TAIWAN"", SYMLINK+=""aviosys""");
                    sw.WriteLine();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Controller.GetResourceString("lblErrorMessage"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                // On failure the error is shown and the success message below is skipped.
                return;
            }

            MessageBox.Show(this, Controller.GetResourceString("lblDone"), Controller.GetResourceString("lblInformation"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion
    }
}
