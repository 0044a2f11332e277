/*
 * Drives a configuration window for a 3G modem. Load creates a GeoConnect3G object, and Connect
 * attaches it to the device picked in the selector. While connected, a timer with a 1000 ms
 * interval copies modem status into the labels of whichever tab is showing. SIM settings flow both
 * ways: displaySimCardSettings merges the modem's reported Settings with the per-SIM values held
 * in the controller's orSettings, and the save handlers build command strings that are sent to the
 * modem and also written back to orSettings. Button, tab and timer enablement all follow the
 * modem's ConnectionChanged event, so the connected state is held by the controls rather than by a
 * field. The country and provider combos cascade: a new country refills the provider list, which
 * overwrites the APN, login and password boxes, so any code that sets the combos must write
 * user-defined values after them.
 */
using Mivatix.Common;
using Mivatix.Digi;
using System;
using System.Windows.Forms;

namespace ObroRix.Configurator.Forms
{
    public partial class frmDigiConfig : Form
    {
        #region Fields
        /// <summary>
        /// Stays null until frmDigiConfig_Load runs, so handlers that can fire earlier, such as
        /// combo index changes during InitializeComboBoxes, check for null first.
        /// </summary>
        private GeoConnect3G myGeoConnectModem;
        /// <summary>
        /// Supplies orSettings, which holds the per-SIM country, provider, PIN and password that
        /// the modem's own Settings do not provide here.
        /// </summary>
        readonly Controller appController;
        #endregion // Fields

        #region Constructor
        public frmDigiConfig(Controller controller)
        {
            InitializeComponent();
            // Runs before appController is assigned, which works because combo setup only touches
            // the lists and the country handlers return early while the modem is still null.
            InitializeComboBoxes();

            appController = controller;
        }
        #endregion // Constructor

        #region Mehtods


        private void InitializeComboBoxes()
        {
            //Combobox for DIGI selection.
            cmbDigiSelector.BeginUpdate();
            // The order of these items must match the index switch in btnConnectDigi1_Click, which
            // maps index 0, 1 and 2 to the host named in the same item.
            cmbDigiSelector.Items.Add("DIGI #1: 192.168.1.1");      //Default DIGI
            cmbDigiSelector.Items.Add("DIGI #2: 192.168.1.2");
            cmbDigiSelector.Items.Add("DIGI #3: 192.168.1.3");
            cmbDigiSelector.EndUpdate();
            cmbDigiSelector.SelectedIndex = 0;
            
            //Comboboxes for SIM Settings tab
            string[] bandSelection = new string[] { "Automatic", "2G only", "3G only" };
            // Each combo gets its own array instance. Combos bound to the same object share one
            // CurrencyManager in the form's BindingContext, so choosing a band for SIM1 would also
            // move SIM2.
            cmbSim1BandSelection.DataSource = bandSelection.Clone();
            cmbSim2BandSelection.DataSource = bandSelection.Clone();

            // Each string must be the name of a CountryCode member. Both the country handlers and
            // storeSimCardSettingsToXml pass the selected text to Enum.Parse, which throws for an
            // unknown name.
            string[] countryCodes = new string[] { "NL", "BE", "FR", "DE", "DK", "GB", "PL", "AT", "IE" };
            cmbSim1CountryCode.DataSource = countryCodes.Clone();
            cmbSim2CountryCode.DataSource = countryCodes.Clone();

            //Combobox for SIM Selection tab
            cmbSimSlot.DataSource = new string[] { "SIM1", "SIM2" };
        }

        /// <summary>
        /// Creates the modem object and subscribes to its events before anything can connect. The
        /// modem does not exist when the combos are first bound, so the provider lists are filled
        /// by hand here.
        /// </summary>
        private void frmDigiConfig_Load(object sender, EventArgs e)
        {
            myGeoConnectModem = new GeoConnect3G();
            myGeoConnectModem.ErrorReceived     += onErrorRecieved;
            myGeoConnectModem.WarningReceived   += onWarningReceived;
            myGeoConnectModem.ConnectionChanged += onConnectionChanged;

            // Fill the provider lists for the countries already selected during combo setup.
            cmbSim1CountryCode_SelectedIndexChanged(null, null);
            // Both calls pass null for sender and args, which the handlers never read.
            cmbSim2CountryCode_SelectedIndexChanged(null, null);

            // These two tabs stay disabled until onConnectionChanged reports a connection, so no
            // settings can be edited or saved without a modem.
            tpSimSettings.Enabled  = false;
            tpSimSelection.Enabled = false;
        }

        private void frmDigiConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The disconnect button is enabled only while onConnectionChanged reports a
            // connection, so here it acts as the connected flag.
            if (btnDisconnectDigi.Enabled) 
                btnDisconnectDigi_Click(null, null);    //Send disconnect event.
        }

        /// <summary>
        /// Rebinds the SIM1 provider list to the modem's providers whose Country matches the
        /// selected code. Rebinding usually changes the provider selection, which runs
        /// cmbSim1NetworkProvider_SelectedIndexChanged and overwrites the APN, login and password
        /// boxes.
        /// </summary>
        void cmbSim1CountryCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (myGeoConnectModem == null) return;
            if (string.IsNullOrEmpty(cmbSim1CountryCode.Text)) return;

            // Parses case-insensitively, so "nl" and "NL" give the same CountryCode.
            CountryCode cc = (CountryCode)Enum.Parse(typeof(CountryCode), cmbSim1CountryCode.Text, true);

            cmbSim1NetworkProvider.DataSource   = myGeoConnectModem.MobileProviders.FindAll(provider => provider.Country == cc);
            cmbSim1NetworkProvider.DisplayMember = "Name";
        }

        /// <summary>
        /// Same flow as the SIM1 handler, applied to the SIM2 combos.
        /// </summary>
        void cmbSim2CountryCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (myGeoConnectModem == null) return;
            if (string.IsNullOrEmpty(cmbSim2CountryCode.Text)) return;

            CountryCode cc = (CountryCode)Enum.Parse(typeof(CountryCode), cmbSim2CountryCode.Text, true);

            cmbSim2NetworkProvider.DataSource   = myGeoConnectModem.MobileProviders.FindAll(provider => provider.Country == cc);
            cmbSim2NetworkProvider.DisplayMember = "Name";
        }

        /// <summary>
        /// Copies the chosen provider's APN, login and password into the read-only boxes. This is
        /// how a preset provider fills the fields that btnSaveSimSettings_Click later sends.
        /// </summary>
        void cmbSim1NetworkProvider_SelectedIndexChanged(object sender, EventArgs e)
        {
            MobileProvider mp = (MobileProvider)cmbSim1NetworkProvider.SelectedItem;
            txtSim1APN.Text      = mp.APN;
            txtSim1Login.Text    = mp.Login;
            txtSim1Password.Text = mp.Password;
        }


        void cmbSim2NetworkProvider_SelectedIndexChanged(object sender, EventArgs e)
        {
            MobileProvider mp = (MobileProvider)cmbSim2NetworkProvider.SelectedItem;
            txtSim2APN.Text      = mp.APN;
            txtSim2Login.Text    = mp.Login;
            txtSim2Password.Text = mp.Password;
        }

        /// <summary>
        /// Checked turns the provider combos off and makes the APN, login and password boxes
        /// editable; unchecked reverses this. Nothing is cleared, so the last provider's values
        /// stay as the starting point for editing.
        /// </summary>
        private void chkSim1UserDefinedProvider_CheckedChanged(object sender, EventArgs e)
        {
            cmbSim1CountryCode.Enabled    = !chkSim1UserDefinedProvider.Checked;
            cmbSim1NetworkProvider.Enabled = !chkSim1UserDefinedProvider.Checked;
            txtSim1APN.ReadOnly            = !chkSim1UserDefinedProvider.Checked;
            txtSim1Login.ReadOnly          = !chkSim1UserDefinedProvider.Checked;
            txtSim1Password.ReadOnly       = !chkSim1UserDefinedProvider.Checked;
        }

        private void chkSim2UserDefinedProvider_CheckedChanged(object sender, EventArgs e)
        {
            cmbSim2CountryCode.Enabled     = !chkSim2UserDefinedProvider.Checked;
            cmbSim2NetworkProvider.Enabled = !chkSim2UserDefinedProvider.Checked;
            txtSim2APN.ReadOnly            = !chkSim2UserDefinedProvider.Checked;
            txtSim2Login.ReadOnly          = !chkSim2UserDefinedProvider.Checked;
            txtSim2Password.ReadOnly       = !chkSim2UserDefinedProvider.Checked;
        }

        /// <summary>
        /// Only starts the connection and sets request flags. The buttons and tabs change only when
        /// the modem raises ConnectionChanged, so a failure shown in the message box leaves the
        /// form as it was.
        /// </summary>
        private void btnConnectDigi1_Click(object sender, EventArgs e)
        {
            try
            {
                string ipAddress;

                // Index 0, and any other index, falls to the default branch and the first device.
                switch (cmbDigiSelector.SelectedIndex)
                {
                    case 1: ipAddress = "192.168.1.2"; break;
                    case 2: ipAddress = "192.168.1.3"; break;
                    default:                           //Case 0
                        ipAddress = "192.168.1.1";
                        break;
                }

                //Connect to DIGI
                myGeoConnectModem.Connect(ipAddress, "root", "<modem-password>", true);

                //Enable cyclic requests
                myGeoConnectModem.RequestStatusCyclic = true;

                //Request Settings and Device info once.
                myGeoConnectModem.RequestDeviceInfo = true;
                // RequestStatusCyclic keeps status flowing for the timer, while device info and
                // settings are each requested once per connect.
                myGeoConnectModem.RequestSettings = true;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnDisconnectDigi_Click(object sender, EventArgs e)
        {
            myGeoConnectModem.Disconnect();
        }

        /// <summary>
        /// displaySimCardSettings reads myGeoConnectModem.Settings straight after the flag is set,
        /// so the boxes show whatever that object holds when the call returns.
        /// </summary>
        private void btnRefreshSimSettings_Click(object sender, EventArgs e)
        {
            //Request new settings
            myGeoConnectModem.RequestSettings = true;

            //Display new settings.
            displaySimCardSettings();
        }

        /// <summary>
        /// Builds one SimSettings per slot from the form, turns each into command strings, and
        /// sends SIM1's commands before SIM2's. It then writes the same values to orSettings, shows
        /// a modal wait screen and, once that closes, asks the modem for its settings again.
        /// </summary>
        private void btnSaveSimSettings_Click(object sender, EventArgs e)
        {
            #region Sim 1 settings

            //Create new SimSettings.
            SimSettings sim1 = new SimSettings()
            {
                APN      = txtSim1APN.Text,
                Login    = txtSim1Login.Text,
                Password = txtSim1Password.Text,
                PinCode  = txtSim1PinCode.Text
            };

            //Set bandselection.
            switch (cmbSim1BandSelection.SelectedIndex)
            {
                // Band combo index to enum: 0 gives AUTO, 1 gives GPRS, 2 gives UMTS. With no
                // selection (-1) no case matches and BandSelection keeps the value the new object
                // started with.
                case 0:
                    sim1.BandSelection = BandSelection.AUTO;
                    break;
                case 1:
                    sim1.BandSelection = BandSelection.GPRS;
                    break;
                case 2:
                    sim1.BandSelection = BandSelection.UMTS;
                    break;
            }

            #endregion // Sim 1 settings

            #region SIM 2 settings

            //Create new SimSettings.
            SimSettings sim2 = new SimSettings()
            {
                APN      = txtSim2APN.Text,
                Login    = txtSim2Login.Text,
                Password = txtSim2Password.Text,
                PinCode  = txtSim2PinCode.Text
            };

            //Set bandselection.
            switch (cmbSim2BandSelection.SelectedIndex)
            {
                case 0:
                    sim2.BandSelection = BandSelection.AUTO;
                    break;
                case 1:
                    sim2.BandSelection = BandSelection.GPRS;
                    break;
                case 2:
                    sim2.BandSelection = BandSelection.UMTS;
                    break;
            }

            #endregion // Sim 2 settings

            //Save settings in modem
            string[] commandsSim1 = myGeoConnectModem.Settings.SaveSimSettings(0, sim1);
            // The slot argument is zero-based, 0 for SIM1 and 1 for SIM2, matching the
            // Settings.SIM1 and SIM2 read in displaySimCardSettings.
            string[] commandsSim2 = myGeoConnectModem.Settings.SaveSimSettings(1, sim2);
            myGeoConnectModem.Send(commandsSim1);
            myGeoConnectModem.Send(commandsSim2);

            //Also save the settings to orSettings.
            storeSimCardSettingsToXml();

            //Open wait form.
            string text = "Please wait while the settings are saved...\r\n";
            text += "The new settings are active after the device is rebooted!";
            // ShowDialog blocks this handler until the wait screen closes, so the settings request
            // below is made only afterwards.
            frmWaitScreen wait = new frmWaitScreen(text, "Information", 3000);
            wait.ShowDialog(this);

            //Display new settings.
            myGeoConnectModem.RequestSettings = true;
        }

        /// <summary>
        /// Builds one SimSelectionSettings from the tab and sends it as a single command. The
        /// format rule is that each timed or counted option is stored as 0 when its checkbox is
        /// clear, and displaySimSelectionSettings reads any value above 0 as checked.
        /// </summary>
        private void btnSaveSimSelectionSettings_Click(object sender, EventArgs e)
        {
            SimSelectionSettings simSel = new SimSelectionSettings();

            //Fill in the class.
            simSel.PrimairySim = (byte)cmbSimSlot.SelectedIndex;

                // For example, with chkRegisterTime clear and numRegisterTime at 45, RegisterTime
                // is sent as 0; on the next display the box comes back unchecked and the number
                // shows 0. The decimal casts fit in int because the controls' maxima are 10, 60
                // and 3600.
                simSel.ConnectAttempts = chkConnectAttempts.Checked ? (int)numConnectionAttempts.Value : 0;
                simSel.RegisterTime    = chkRegisterTime.Checked ? (int)numRegisterTime.Value : 0;
                simSel.SwitchIdleTime  = chkSwitchIdleTime.Checked ? (int)numSwitchIdleTime.Value : 0;
                simSel.SwitchMaxTime   = chkSwitchMaxTime.Checked ? (int)numSwitchMaxTime.Value : 0;

            simSel.SwitchDropped = chkSwitchDropped.Checked;
            simSel.SwitchRoaming = chkSwitchRoaming.Checked;

            //Generate command and write to device the device.
            string command = myGeoConnectModem.Settings.SaveSimSelectionSettings(simSel);
            myGeoConnectModem.Send(command);

            //Open wait form.
            string text = "Please wait while the settings are saved...\r\n";
            text += "The new settings are active after the device is rebooted!";
            frmWaitScreen wait = new frmWaitScreen(text, "Information", 1000);
            wait.ShowDialog(this);

            //Display new settings.
            myGeoConnectModem.RequestSettings = true;
        }

        /// <summary>
        /// Fills the tab with preset values but sends nothing; the user must still press Save.
        /// Setting Checked fires the CheckedChanged handlers, which enable the numeric boxes whose
        /// options are on.
        /// </summary>
        private void btnDefaultSimSelectionSettings_Click(object sender, EventArgs e)
        {
            cmbSimSlot.SelectedIndex = 0;

            chkConnectAttempts.Checked   = true;
            numConnectionAttempts.Value = 3;

            chkSwitchRoaming.Checked = false;

            chkRegisterTime.Checked = true;
            numRegisterTime.Value   = 30;

            chkSwitchDropped.Checked = true;

            chkSwitchIdleTime.Checked = false;
            numSwitchIdleTime.Value   = 0;

            chkSwitchMaxTime.Checked = false;
            numSwitchMaxTime.Value   = 0;
        }

        /// <summary>
        /// Reboot is sent before the modal wait screen opens, so the dialog covers the restart
        /// time.
        /// </summary>
        private void btnReboot_Click(object sender, EventArgs e)
        {
            //Let the device reboot.
            myGeoConnectModem.Reboot();

            //Open wait form.
            string text = "Please wait while the modem is rebooting...\r\n";
            text += "This might take several seconds!";
            frmWaitScreen wait = new frmWaitScreen( text, "Information", 8000);
            wait.ShowDialog(this);
        }

        /// <summary>
        /// Each of these four handlers enables its number box only while its checkbox is ticked.
        /// The save handler relies on the same checkbox to decide whether the number is sent or
        /// replaced by 0.
        /// </summary>
        private void chkRegisterTime_CheckedChanged(object sender, EventArgs e)
        {
            numRegisterTime.Enabled = chkRegisterTime.Checked;
        }

        private void chkConnectAttempts_CheckedChanged(object sender, EventArgs e)
        {
            numConnectionAttempts.Enabled = chkConnectAttempts.Checked;
        }

        private void chkSwitchIdleTime_CheckedChanged(object sender, EventArgs e)
        {
            numSwitchIdleTime.Enabled = chkSwitchIdleTime.Checked;
        }

        private void chkSwitchMaxTime_CheckedChanged(object sender, EventArgs e)
        {
            numSwitchMaxTime.Enabled = chkSwitchMaxTime.Checked;
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Matches by the page's Name string from the Designer, so renaming tpSimSettings or
            // tpSimSelection there stops this refresh without any compile error.
            if (tabControl1.SelectedTab.Name.Equals("tpSimSettings"))
            {
                displaySimCardSettings();
            }

            if (tabControl1.SelectedTab.Name.Equals("tpSimSelection"))
            {
                displaySimSelectionSettings();
            }
        }

        /// <summary>
        /// Runs only while tmrRefresh is enabled by onConnectionChanged, and returns early once the
        /// modem reports it is not connected.
        /// </summary>
        private void tmrRefresh_Tick(object sender, EventArgs e)
        {
            if (!myGeoConnectModem.Connected) return;

            // A TabPage is visible only while it is the selected tab, so each tick fills just one
            // page's labels.
            if (tpMobileStats.Visible)
            {
                lblSignalStrength.Text     = myGeoConnectModem.Status.MobileStatus.SignalStrength;
                lblConnectionType.Text     = myGeoConnectModem.Status.MobileStatus.ConnectionType;
                lblPinStatus.Text          = myGeoConnectModem.Status.MobileStatus.PinStatus;
                lblSimType.Text            = myGeoConnectModem.Status.MobileStatus.SimType;
                lblRegistrationStatus.Text = myGeoConnectModem.Status.MobileStatus.RegistrationStatus;
                lblActiveSim.Text          = myGeoConnectModem.Status.MobileStatus.ActiveSim;
                lblSimIccid.Text           = myGeoConnectModem.Status.MobileStatus.SimIccid;
                lblNetworkName.Text        = myGeoConnectModem.Status.MobileStatus.NetworkName;
                lblQuality.Text            = myGeoConnectModem.Status.MobileStatus.Quality;
                lblMultiSimEnabled.Text    = myGeoConnectModem.Status.MobileStatus.MultiSimEnabled;
                lblTemperature.Text        = myGeoConnectModem.Status.MobileStatus.Temperature;
                lblMobileNetworkCode.Text  = myGeoConnectModem.Status.MobileStatus.MobileNetworkCode;
                lblUserCarrierSelection.Text = myGeoConnectModem.Status.MobileStatus.UserCarrierSelection;
                lblUserBandSelection.Text    = myGeoConnectModem.Status.MobileStatus.UserBandSelection; 
            }

            if (tpSimStats.Visible)
            {
                // Only the exact string "1" marks SIM1 as active. Any other value, including an
                // empty string, labels SIM2 as active.
                if (myGeoConnectModem.Status.MobileStatus.ActiveSim.Equals("1"))
                {
                    gpbSim1.Text = "SIM1 (active)";
                    gpbSim2.Text = "SIM2";
                }
                else
                {
                    gpbSim1.Text = "SIM1";
                    gpbSim2.Text = "SIM2 (active)";
                }

                lblSim1Installed.Text   = myGeoConnectModem.Status.MobileStatus.SIM1.Installed.ToString();
                lblSim1PinStatus.Text   = myGeoConnectModem.Status.MobileStatus.SIM1.PinStatus;
                lblSim1Imsi.Text        = myGeoConnectModem.Status.MobileStatus.SIM1.IMSI;
                lblSim1Iccid.Text       = myGeoConnectModem.Status.MobileStatus.SIM1.ICCID;
                lblSim1PhoneNumber.Text = myGeoConnectModem.Status.MobileStatus.SIM1.PhoneNumber;

                lblSim2Installed.Text   = myGeoConnectModem.Status.MobileStatus.SIM2.Installed.ToString();
                lblSim2PinStatus.Text   = myGeoConnectModem.Status.MobileStatus.SIM2.PinStatus;
                lblSim2Imsi.Text        = myGeoConnectModem.Status.MobileStatus.SIM2.IMSI;
                lblSim2Iccid.Text       = myGeoConnectModem.Status.MobileStatus.SIM2.ICCID;
                lblSim2PhoneNumber.Text = myGeoConnectModem.Status.MobileStatus.SIM2.PhoneNumber;
            }

            if (tpPppStats.Visible)
            {
                lblMobileIPaddress.Text     = myGeoConnectModem.Status.PppStatus.MobileIPAddress;
                lblMobilePeerAddress.Text   = myGeoConnectModem.Status.PppStatus.MobilePeerAddress;
                lblTotalBytesSend.Text      = myGeoConnectModem.Status.PppStatus.TotalBytesSend;
                lblTotalBytesReceived.Text  = myGeoConnectModem.Status.PppStatus.TotalBytesReceived;
                lblSessionUptime.Text       = myGeoConnectModem.Status.PppStatus.SessionUptime;
                lblIdleResets.Text          = myGeoConnectModem.Status.PppStatus.IdleResets.ToString();
                lblCarrierResets.Text       = myGeoConnectModem.Status.PppStatus.CarrierResets.ToString();
                lblServiceResets.Text       = myGeoConnectModem.Status.PppStatus.ServiceResets.ToString();
                lblAdminResets.Text         = myGeoConnectModem.Status.PppStatus.AdminResets.ToString();
                lblNonAdminResets.Text      = myGeoConnectModem.Status.PppStatus.NonAdminResets.ToString();
                lblSurelinkResets.Text      = myGeoConnectModem.Status.PppStatus.SurelinkResets.ToString();
                lblLastResetReason.Text     = myGeoConnectModem.Status.PppStatus.LastResetReason;
            }

            if (tpDeviceInfo.Visible)
            {
                lblFirmwareVersion.Text     = myGeoConnectModem.Status.DeviceInfo.FirmwareVersion;
                lblSoftwareRevision.Text    = myGeoConnectModem.Status.DeviceInfo.SoftwareRevision;
                lblProduct.Text             = myGeoConnectModem.Status.DeviceInfo.Product;
                lblMacAddress.Text          = myGeoConnectModem.Status.DeviceInfo.MacAddress;
            }
        }

        /// <summary>
        /// Fills the SIM Settings tab from two sources: APN, login and band come from the modem's
        /// Settings, while PIN, password, country and provider come from orSettings. Order matters,
        /// because setting the country and provider combos runs the cascade that rewrites the APN,
        /// login and password boxes.
        /// </summary>
        void displaySimCardSettings()
        {
            if(myGeoConnectModem == null) return;
            #region Sim 1 settings

            SimSettings sim1 = myGeoConnectModem.Settings.SIM1;

            txtSim1APN.Text   = sim1.APN;
            txtSim1Login.Text = sim1.Login;

            //Band Selection
            switch (sim1.BandSelection)
            {
                // Any value other than GPRS or UMTS, AUTO included, shows as the first band entry,
                // which is the reverse of the mapping in btnSaveSimSettings_Click.
                default:
                    cmbSim1BandSelection.SelectedIndex = 0;
                    break;
                case BandSelection.GPRS:
                    cmbSim1BandSelection.SelectedIndex = 1;
                    break;
                case BandSelection.UMTS:
                    cmbSim1BandSelection.SelectedIndex = 2;
                    break;
            }

            // This object is the one storeSimCardSettingsToXml writes, so what is shown here is
            // what this form last saved.
            SimCardSettings sim1orSetting = appController.orSettings.ActiveSystem.Digi.SIM1;

            txtSim1PinCode.Text    = sim1orSetting.PinCode;
            txtSim1Password.Text = sim1orSetting.Password;

            // Country UserDefined is how storeSimCardSettingsToXml marks a user-defined provider. It
            // is shown here with the checkbox ticked so the APN fields are editable.
            if (sim1orSetting.Country != CountryCode.UserDefined)
            {
                cmbSim1CountryCode.Text = sim1orSetting.Country.ToString();
                // In this branch the provider cascade overwrites the APN and login just set from
                // the modem with the named provider's values.
                cmbSim1NetworkProvider.Text = sim1orSetting.MobileProvider;
                chkSim1UserDefinedProvider.Checked = false;
            }
            else
            {
                //Display the first option.
                cmbSim1CountryCode.Text = "NL";
                cmbSim1NetworkProvider.Text = "KPN";
                chkSim1UserDefinedProvider.Checked = true;

                // Restore the user-defined values after the combo handlers have run.
                txtSim1APN.Text      = sim1.APN;
                // The cascade set off by the combos above has replaced these boxes with provider
                // values, so the modem's APN and login and the saved password are written back
                // last.
                txtSim1Login.Text    = sim1.Login;
                txtSim1Password.Text = sim1orSetting.Password;
            }

            #endregion //Sim 1 settings

            #region Sim 2 settings

            SimSettings sim2 = myGeoConnectModem.Settings.SIM2;

            txtSim2APN.Text   = sim2.APN;
            txtSim2Login.Text = sim2.Login;


            //Band Selection
            switch (sim2.BandSelection)
            {
                default:
                    cmbSim2BandSelection.SelectedIndex = 0;
                    break;
                case BandSelection.GPRS:
                    cmbSim2BandSelection.SelectedIndex = 1;
                    break;
                case BandSelection.UMTS:
                    cmbSim2BandSelection.SelectedIndex = 2;
                    break;
            }

            SimCardSettings sim2orSetting = appController.orSettings.ActiveSystem.Digi.SIM2;

            txtSim2PinCode.Text    = sim2orSetting.PinCode;
            txtSim2Password.Text = sim2orSetting.Password;

            if (sim2orSetting.Country != CountryCode.UserDefined)
            {
                cmbSim2CountryCode.Text      = sim2orSetting.Country.ToString();
                cmbSim2NetworkProvider.Text = sim2orSetting.MobileProvider;
                chkSim2UserDefinedProvider.Checked = false;
            }
            else
            {
                cmbSim2CountryCode.Text = "";
                cmbSim2NetworkProvider.Text = "";
                chkSim2UserDefinedProvider.Checked = true;
            }

            #endregion //Sim 2 settings
        }

        /// <summary>
        /// Shows the modem's selection settings, reading each number above 0 as an enabled option,
        /// the reverse of the 0-when-off rule in btnSaveSimSelectionSettings_Click. PrimairySim is
        /// used directly as the combo index, so 0 selects SIM1 and 1 selects SIM2.
        /// </summary>
        void displaySimSelectionSettings()
        {
            if (myGeoConnectModem == null) return;

            SimSelectionSettings sel = myGeoConnectModem.Settings.Mobile.SelectionSettings;

            //Primary SIM.
            cmbSimSlot.SelectedIndex = sel.PrimairySim;

            //Option 1
            chkRegisterTime.Checked = (sel.RegisterTime > 0);
            // Value is set after Checked, so the CheckedChanged handler has already enabled or
            // disabled the box. A RegisterTime of 0 shows as unchecked with 0.
            numRegisterTime.Value = sel.RegisterTime;
            chkSwitchRoaming.Checked = sel.SwitchRoaming;

            //Option 2
            chkConnectAttempts.Checked    = (sel.ConnectAttempts > 0);
            numConnectionAttempts.Value = sel.ConnectAttempts;

            //Option 3
            chkSwitchDropped.Checked = sel.SwitchDropped;
            chkSwitchIdleTime.Checked = (sel.SwitchIdleTime > 0);
            numSwitchIdleTime.Value = sel.SwitchIdleTime;
            chkSwitchMaxTime.Checked = (sel.SwitchMaxTime > 0);
            numSwitchMaxTime.Value = sel.SwitchMaxTime;
        }

        /// <summary>
        /// Copies the edited SIM fields into the controller's settings and saves them through
        /// SaveSystemSettings. It is called after the modem commands are sent in
        /// btnSaveSimSettings_Click.
        /// </summary>
        void storeSimCardSettingsToXml()
        {
            #region SIM1 settings

            SimCardSettings sim1 = appController.orSettings.ActiveSystem.Digi.SIM1;

            // UserDefined together with an empty provider name is what displaySimCardSettings
            // checks to tick the checkbox again.
            if (chkSim1UserDefinedProvider.Checked)
            {
                // A user-defined provider is stored as UserDefined with an empty provider name.
                // displaySimCardSettings relies on this pair to restore the checkbox.
                sim1.Country        = CountryCode.UserDefined;
                sim1.MobileProvider = "";
            }
            else
            {
                // Parses without ignoring case, so the combo item must match a CountryCode name
                // exactly.
                sim1.Country        = (CountryCode)Enum.Parse(typeof(CountryCode), cmbSim1CountryCode.SelectedItem.ToString());
                sim1.MobileProvider = cmbSim1NetworkProvider.Text;
            }

            sim1.APN      = txtSim1APN.Text;
            sim1.Login    = txtSim1Login.Text;
            sim1.Password = txtSim1Password.Text;

            sim1.PinCode = txtSim1PinCode.Text;

            #endregion //SIM1 settings

            #region SIM2 settings

            SimCardSettings sim2 = appController.orSettings.ActiveSystem.Digi.SIM2;

            if (chkSim2UserDefinedProvider.Checked)
            {
                sim2.Country        = CountryCode.UserDefined;
                sim2.MobileProvider = "";
            }
            else
            {
                sim2.Country        = (CountryCode)Enum.Parse(typeof(CountryCode), cmbSim2CountryCode.SelectedItem.ToString());
                sim2.MobileProvider = cmbSim2NetworkProvider.Text;
            }

            sim2.APN      = txtSim2APN.Text;
            sim2.Login    = txtSim2Login.Text;
            sim2.Password = txtSim2Password.Text;

            sim2.PinCode = txtSim2PinCode.Text;

            #endregion //SIM2 settings

            // Persists the whole system settings, both SIM blocks at once.
            appController.orSettings.SaveSystemSettings(true);
        }

        /// <summary>
        /// Central switch for connected and disconnected UI state; every enablement change in the
        /// form, including the timer, goes through here.
        /// </summary>
        void onConnectionChanged(object sender, EventArgs e)
        {
            // The modem passes the new connection state as the sender, not as event data.
            bool connected = (bool)sender;

            cmbDigiSelector.Enabled    = !connected;
            btnConnectDigi1.Enabled    = !connected;
            btnDisconnectDigi.Enabled  = connected;
            btnReboot.Enabled          = connected;
            btnSaveSimSettings.Enabled = connected;
            btnSaveSimSelectionSettings.Enabled = connected;

            tpSimSettings.Enabled  = connected;
            tpSimSelection.Enabled = connected;

            // Stopping the timer on disconnect also stops the status labels from updating, so they
            // keep their last values.
            tmrRefresh.Enabled = connected;
        }

        /// <summary>
        /// The modem passes the warning text as the sender object.
        /// </summary>
        static void onWarningReceived(object sender, EventArgs e)
        {
            MessageBox.Show((string)sender, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Same pattern as onWarningReceived: the error text arrives as the sender and is shown in
        /// a modal box.
        /// </summary>
        static void onErrorRecieved(object sender, EventArgs e)
        {
            MessageBox.Show((string)sender, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion // Mehtods
    }
}
