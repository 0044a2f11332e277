/*
 * A two-page wizard that edits the dial-up settings of two SIM cards (country, provider, APN,
 * username, password, PIN, band) and the SIM selection (primary SIM, switch when roaming), then
 * pushes them to the device. On load, the controls are filled from the active system's stored SIM
 * settings and from the device settings object. Choosing a country filters the provider list, and
 * choosing a provider fills the APN and credentials. The user-defined toggle switches between
 * provider lookup and free entry. Confirming starts a timer-driven sequence behind a modal wait
 * screen: send and store the settings, reboot the device, then reconnect and close with OK.
 */
using System.Windows.Forms;
using ObroRix.Forms;
using Mivatix.Common;
using Mivatix.Digi;
using System.Drawing;

namespace ObroRix.Wizards
{
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using ObroRix.Forms;
    using Mivatix.Common;
    using Mivatix.Digi;

    public partial class wizDigiSetup : Form
    {
        /// <summary>
        /// Current page, 1-based. It starts at 0, so the first ActivePage = 1 differs from it and
        /// is not skipped by the setter's equality check.
        /// </summary>
        private Int32 page;
        /// <summary>
        /// Upper bound that ActivePage clamps against. It is written through NumPages, which must
        /// be set before ActivePage.
        /// </summary>
        private Int32 pageCount;

        /// <summary>
        /// Created anew on every confirmed OK. The timer steps through the save-and-reboot sequence
        /// while this screen is shown modally.
        /// </summary>
        private frmWait waitScreen;
        private Timer waitScreenTimer;
        /// <summary>
        /// Counts timer ticks: 1 sends and stores the settings, 2 reboots, 3 reconnects and closes.
        /// Reset to 0 before the timer starts.
        /// </summary>
        private byte saveAndRebootSequence;

        /// <summary>
        /// Supplies the device object (OrDigi), the stored system settings (OrSettings), the
        /// on-screen keyboards, message boxes and the theme.
        /// </summary>
        private readonly Controller appController;

        //--------------------------------------------------------------------

        public wizDigiSetup(Controller controller)
        {
            // Must run first, because the following calls bind data to and colour the controls it
            // creates.
            InitializeComponent();

            appController = controller;
            
            // Binding the lists here, before Load, lets UpdatePage1 select stored values by text
            // or index.
            InitializeCombos();
            SetColors();
            SetWindowSize();
        }

        //--------------------------------------------------------------------

        private void wizDigiSetup_Load(object sender, EventArgs e)
        {
            SetLabelCulture();
            SetButtonImages();
            // NumPages must come before ActivePage. With pageCount still 0, ActivePage = 1 would
            // clamp to 0, equal the current page and return without showing a panel.
            NumPages = 2;
            ActivePage = 1;
            // Runs after the first panel is shown. It overwrites the designer defaults with stored
            // values.
            UpdatePage1();
            UpdatePage2();
        }

        //--------------------------------------------------------------------

        private void cmbSim1Country_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The country list holds strings such as "NL" that are parsed to CountryCode. Every
            // entry in InitializeCombos must be an enum member name, or Enum.Parse throws.
            CountryCode cc = (CountryCode)Enum.Parse(typeof(CountryCode), cmbSim1Country.SelectedItem.ToString());
            // FindAll returns a new list holding only the chosen country's providers, so the
            // provider combo offers nothing from other countries.
            cmbSim1Provider.DataSource = appController.OrDigi.MobileProviders.FindAll(delegate(MobileProvider provider)
            { return provider.Country == cc; });
            // Shows and returns each provider's Name. The provider handler and
            // SaveSimCardSettingsToXml rely on the combo's Text being that name.
            cmbSim1Provider.DisplayMember = "Name";
        }

        //--------------------------------------------------------------------

        private void cmbSim2Country_SelectedIndexChanged(object sender, EventArgs e)
        {
            CountryCode cc = (CountryCode)Enum.Parse(typeof(CountryCode), cmbSim2Country.SelectedItem.ToString());
            cmbSim2Provider.DataSource = appController.OrDigi.MobileProviders.FindAll(delegate(MobileProvider provider)
            { return provider.Country == cc; });
            cmbSim2Provider.DisplayMember = "Name";
        }

        //--------------------------------------------------------------------

        private void cmbSim1Provider_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The lookup needs both the country and the displayed name to match, so a provider
            // name that occurs in two countries resolves to the entry for the chosen one.
            CountryCode cc = (CountryCode)Enum.Parse(typeof(CountryCode), cmbSim1Country.SelectedItem.ToString());
            MobileProvider provider = appController.OrDigi.MobileProviders.Find(
                delegate(MobileProvider x) { return ((x.Country == cc) && (x.Name == cmbSim1Provider.Text)); });
            // These boxes are read-only and disabled unless user-defined mode is on. The
            // provider's preset values therefore appear without the user being able to edit them.
            txtSim1Apn.Text = provider.APN;
            txtSim1Login.Text = provider.Login;
            txtSim1Password.Text = provider.Password;
        }

        //--------------------------------------------------------------------

        private void cmbSim2Provider_SelectedIndexChanged(object sender, EventArgs e)
        {
            CountryCode cc = (CountryCode)Enum.Parse(typeof(CountryCode), cmbSim2Country.SelectedItem.ToString());
            MobileProvider provider = appController.OrDigi.MobileProviders.Find(
                delegate(MobileProvider x) { return ((x.Country == cc) && (x.Name == cmbSim2Provider.Text)); });
            txtSim2Apn.Text = provider.APN;
            txtSim2Login.Text = provider.Login;
            txtSim2Password.Text = provider.Password;
        }

        //--------------------------------------------------------------------

        private void chkSim1UserDefined_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox is drawn as a text-less button, so the image is the only visible sign
            // of the checked state.
            chkSim1UserDefined.Image = (chkSim1UserDefined.Checked) ? 
                Controller.GetResourceBitmap("preferences.png") : null;
            // In user-defined mode the provider lookup is locked and the text boxes are enabled. A
            // disabled control gets no mouse events, so this Enabled flag is what allows or blocks
            // their MouseDown keyboard handlers; ReadOnly does not.
            cmbSim1Country.Enabled = !chkSim1UserDefined.Checked;
            cmbSim1Provider.Enabled = !chkSim1UserDefined.Checked;
            txtSim1Apn.Enabled = chkSim1UserDefined.Checked;
            txtSim1Login.Enabled = chkSim1UserDefined.Checked;
            txtSim1Password.Enabled = chkSim1UserDefined.Checked;
        }

        //--------------------------------------------------------------------

        private void chkSim2UserDefined_CheckedChanged(object sender, EventArgs e)
        {
            chkSim2UserDefined.Image = (chkSim2UserDefined.Checked) ? 
                Controller.GetResourceBitmap("preferences.png") : null;
            cmbSim2Country.Enabled = !chkSim2UserDefined.Checked;
            cmbSim2Provider.Enabled = !chkSim2UserDefined.Checked;
            txtSim2Apn.Enabled = chkSim2UserDefined.Checked;
            txtSim2Login.Enabled = chkSim2UserDefined.Checked;
            txtSim2Password.Enabled = chkSim2UserDefined.Checked;
        }

        //--------------------------------------------------------------------

        private void chkRoaming_CheckedChanged(object sender, EventArgs e)
        {
            // Same image toggle as the user-defined buttons. The checked value itself is only read
            // when saving.
            chkRoaming.Image = (chkRoaming.Checked) ? 
                Controller.GetResourceBitmap("preferences.png") : null;
        }

        //--------------------------------------------------------------------

        private void txtSim1Apn_MouseDown(object sender, MouseEventArgs e)
        {
            // Highlights the box while the modal keyboard is open and restores black on white
            // afterwards. The APN result is lower-cased.
            txtSim1Apn.BackColor = Color.FromName("PaleGreen");
            txtSim1Apn.ForeColor = Color.FromName("DarkGreen");
            txtSim1Apn.Text = appController.ShowAlphaNumericKeyboard(txtSim1Apn.Text, 25, "APN").ToLower();
            txtSim1Apn.BackColor = Color.FromName("White");
            txtSim1Apn.ForeColor = Color.FromName("Black");
        }

        //--------------------------------------------------------------------

        private void txtSim1Login_MouseDown(object sender, MouseEventArgs e)
        {
            txtSim1Login.BackColor = Color.FromName("PaleGreen");
            txtSim1Login.ForeColor = Color.FromName("DarkGreen");
            // The username is lower-cased like the APN. The password handler below keeps its case.
            txtSim1Login.Text = appController.ShowAlphaNumericKeyboard(txtSim1Login.Text, 25, "Username").ToLower();
            txtSim1Login.BackColor = Color.FromName("White");
            txtSim1Login.ForeColor = Color.FromName("Black");
        }

        //--------------------------------------------------------------------

        private void txtSim1Password_MouseDown(object sender, MouseEventArgs e)
        {
            txtSim1Password.BackColor = Color.FromName("PaleGreen");
            txtSim1Password.ForeColor = Color.FromName("DarkGreen");
            // Not lower-cased, unlike the APN and username, so the password case typed by the user
            // is kept.
            txtSim1Password.Text = appController.ShowAlphaNumericKeyboard(txtSim1Password.Text, 25, "Password");
            txtSim1Password.BackColor = Color.FromName("White");
            txtSim1Password.ForeColor = Color.FromName("Black");
        }

        //--------------------------------------------------------------------

        private void txtSim1Pin_MouseDown(object sender, MouseEventArgs e)
        {
            txtSim1Pin.BackColor = Color.FromName("PaleGreen");
            txtSim1Pin.ForeColor = Color.FromName("DarkGreen");
            int pinCode;
            // If the text does not parse, TryParse leaves pinCode at 0, and the keyboard starts
            // from 0.
            Int32.TryParse(txtSim1Pin.Text, out pinCode);
            pinCode = appController.ShowNumericKeyboard(pinCode, 0, 9999, false, "", "PIN");
            // Pads to four digits to fit the "0000" mask; for example, 42 entered becomes "0042".
            // The keyboard call is given 0 and 9999 as limits.
            txtSim1Pin.Text = String.Format("{0:0000}", pinCode);
            txtSim1Pin.BackColor = Color.FromName("White");
            txtSim1Pin.ForeColor = Color.FromName("Black");
        }

        //--------------------------------------------------------------------

        private void txtSim2Apn_MouseDown(object sender, MouseEventArgs e)
        {
            txtSim2Apn.BackColor = Color.FromName("PaleGreen");
            txtSim2Apn.ForeColor = Color.FromName("DarkGreen");
            txtSim2Apn.Text = appController.ShowAlphaNumericKeyboard(txtSim2Apn.Text, 25, "APN").ToLower();
            txtSim2Apn.BackColor = Color.FromName("White");
            txtSim2Apn.ForeColor = Color.FromName("Black");
        }

        //--------------------------------------------------------------------

        private void txtSim2Login_MouseDown(object sender, MouseEventArgs e)
        {
            txtSim2Login.BackColor = Color.FromName("PaleGreen");
            txtSim2Login.ForeColor = Color.FromName("DarkGreen");
            txtSim2Login.Text = appController.ShowAlphaNumericKeyboard(txtSim2Login.Text, 25, "Username").ToLower();
            txtSim2Login.BackColor = Color.FromName("White");
            txtSim2Login.ForeColor = Color.FromName("Black");
        }

        //--------------------------------------------------------------------

        private void txtSim2Password_MouseDown(object sender, MouseEventArgs e)
        {
            txtSim2Password.BackColor = Color.FromName("PaleGreen");
            txtSim2Password.ForeColor = Color.FromName("DarkGreen");
            txtSim2Password.Text = appController.ShowAlphaNumericKeyboard(txtSim2Password.Text, 25, "Password");
            txtSim2Password.BackColor = Color.FromName("White");
            txtSim2Password.ForeColor = Color.FromName("Black");
        }

        //--------------------------------------------------------------------

        private void txtSim2Pin_MouseDown(object sender, MouseEventArgs e)
        {
            txtSim2Pin.BackColor = Color.FromName("PaleGreen");
            txtSim2Pin.ForeColor = Color.FromName("DarkGreen");
            int pinCode;
            Int32.TryParse(txtSim2Pin.Text, out pinCode);
            pinCode = appController.ShowNumericKeyboard(pinCode, 0, 9999, false, "", "PIN");
            // Same four-digit padding as SIM 1; for example, 7 becomes "0007".
            txtSim2Pin.Text = String.Format("{0:0000}", pinCode);
            txtSim2Pin.BackColor = Color.FromName("White");
            txtSim2Pin.ForeColor = Color.FromName("Black");
        }

        //--------------------------------------------------------------------

        private void btnNextPage_Click(object sender, EventArgs e)
        {
            // Relies on the ActivePage setter to clamp, so Next on the last page changes nothing.
            ActivePage++;
        }

        //--------------------------------------------------------------------

        private void btnPrevPage_Click(object sender, EventArgs e)
        {
            ActivePage--;
        }
        
        //--------------------------------------------------------------------

        private void btnOK_Click(object sender, EventArgs e)
        {
            // btnOK carries DialogResult.OK from the designer, so without the changes below a
            // click would close the form at once.
            DialogResult result = appController.ShowMessageBox(Controller.GetResourceString(@"msgSaveChanges"), null, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                //Prevents the form from returning before all commands have been sent.
                DialogResult = DialogResult.None;
                saveAndRebootSequence = 0;

                // A Windows Forms timer ticks on the UI thread. It keeps ticking while ShowDialog
                // below runs its modal message loop, which drives the sequence behind the wait
                // screen.
                waitScreenTimer = new Timer();
                // The first step starts 500 ms after the wait screen opens. Later intervals are
                // set in the tick handler.
                waitScreenTimer.Interval = 500;
                waitScreenTimer.Tick += waitScreenTimer_Tick;
                waitScreenTimer.Start();

                waitScreen = new frmWait();
                waitScreen.Marquee = true;
                waitScreen.Message = @"";
                waitScreen.Theme = appController.ActiveTheme;
                // Blocks here until the third tick closes the wait screen.
                waitScreen.ShowDialog(this);
                
            }
            else
            {
                // Answering No closes the wizard as cancelled, without sending anything.
                DialogResult = DialogResult.Cancel;
            }
        }

        //--------------------------------------------------------------------

        private void waitScreenTimer_Tick(object sender, EventArgs e)
        {
            // Each tick runs one step and then sets the delay before the next step to the wait
            // screen's TimeOut in milliseconds. For example, TimeOut 5 gives 5000 ms after saving,
            // and 45 gives 45000 ms for the reboot.
            saveAndRebootSequence++;
            if (saveAndRebootSequence == 1)
            {
                waitScreen.TimeOut = 5;
                waitScreen.Message = Controller.GetResourceString(@"msgSavingSettings") + "\r\n" + Controller.GetResourceString(@"msgDisconnectDamage") + " " + Controller.GetResourceString(@"msgWaitAMoment");
                waitScreenTimer.Interval = waitScreen.TimeOut * 1000;
                appController.OrDebug.Write(@"Saving GeoConnect settings...");

                // Commands are sent to the device first, then the same values are written to the
                // stored system settings.
                SaveSimCardSettings();
                SaveSimSelectionSettings();
                SaveSimCardSettingsToXml();
            }

            if (saveAndRebootSequence == 2)
            {
                waitScreen.TimeOut = 45;
                waitScreen.Message = Controller.GetResourceString(@"msgRebootingModem") + "\r\n" + Controller.GetResourceString(@"msgDisconnectDamage") + " " + Controller.GetResourceString(@"msgWaitAMoment");
                waitScreenTimer.Interval = waitScreen.TimeOut * 1000;
                appController.OrDebug.Write(@"Reboot GeoConnect...");

                appController.OrDigi.Reboot();
            }

            if (saveAndRebootSequence == 3)
            {
                // Closing the wait screen returns ShowDialog in btnOK_Click. Stopping the timer
                // ends the ticks; any later count would match no step anyway.
                waitScreen.Close();
                waitScreenTimer.Stop();
                appController.OrDebug.Write(@"Reconnect to GeoConnect...");
                // The reconnect address depends on whether the configured internet provider
                // hardware is the WAN variant.
                string ip = (appController.OrSettings.ActiveSystem.Gps.Ntrip.InternetProvider == InternetProviderHardware.GeoconnectWAN) ? @"192.168.1.2" : @"192.168.1.1";
                appController.OrDigi.Connect(ip, @"root", @"<device-password>",appController.IsViper4PlusTerminal);
                // Set explicitly, because btnOK_Click set None. Close then returns the wizard with
                // OK.
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        //--------------------------------------------------------------------

        private void SaveSimCardSettings()
		{
			//SimCardSettings
			SimSettings sim1 = appController.OrDigi.Settings.SIM1;
			// Both SIMs are always marked enabled, whatever was entered.
			sim1.Enabled = true;
            sim1.APN = txtSim1Apn.Text;
			sim1.Login = txtSim1Login.Text;
			sim1.Password = txtSim1Password.Text;
			sim1.PinCode = txtSim1Pin.Text;
			// Index mapping: 0 "AUTO", 1 "2G" to GPRS, 2 "3G" to UMTS, following bandList order in
			// InitializeCombos. No selection (-1) falls to AUTO. UpdatePage1 applies the reverse
			// mapping.
			switch (cmbSim1BandSelection.SelectedIndex) 
			{
				case 1: sim1.BandSelection = BandSelection.GPRS;
					break;
				case 2: sim1.BandSelection = BandSelection.UMTS;
					break;
				default: sim1.BandSelection = BandSelection.AUTO;
					break;
			}
			// Slot 0 is SIM 1 and slot 1 is SIM 2. Both command sets are built before either is
			// sent.
			String[] sim1Commands = appController.OrDigi.Settings.SaveSimSettings(0, sim1);

			SimSettings sim2 = appController.OrDigi.Settings.SIM2;
			sim2.Enabled = true;
            sim2.APN = txtSim2Apn.Text;
            sim2.Login = txtSim2Login.Text;
			sim2.Password = txtSim2Password.Text;
			sim2.PinCode = txtSim2Pin.Text;
			switch (cmbSim2BandSelection.SelectedIndex)
			{
				case 1: sim2.BandSelection = BandSelection.GPRS;
					break;
				case 2: sim2.BandSelection = BandSelection.UMTS;
					break;
				default: sim2.BandSelection = BandSelection.AUTO;
					break;
			}
			String[] sim2Commands = appController.OrDigi.Settings.SaveSimSettings(1, sim2);

			//Send commands to the GeoConnect.
			appController.OrDigi.Send(sim1Commands);
			appController.OrDigi.Send(sim2Commands);

			//Also update Digi settings class
			appController.OrDigi.Settings.SIM1 = sim1;
			appController.OrDigi.Settings.SIM2 = sim2;
		}

        //--------------------------------------------------------------------

        private void SaveSimSelectionSettings()
        {
            SimSelectionSettings mobile = appController.OrDigi.Settings.Mobile.SelectionSettings;
            // The index follows primList order, so 0 is SIM1 and 1 is SIM2. UpdatePage2 casts it
            // back to an index.
            mobile.PrimairySim = (byte)cmbPrimairySim.SelectedIndex;
            mobile.SwitchRoaming = chkRoaming.Checked;

            String commandString = appController.OrDigi.Settings.SaveSimSelectionSettings(mobile);
            appController.OrDigi.Send(commandString);

            //Also update Digi settings class
            appController.OrDigi.Settings.Mobile.SelectionSettings = mobile;
        }

		//--------------------------------------------------------------------

		private void SaveSimCardSettingsToXml()
		{
			SimCardSettings sim1 = appController.OrSettings.ActiveSystem.Digi.SIM1;
			// User-defined mode is stored as the UserDefined country with an empty provider.
			// UpdatePage1 tests exactly that country to restore the toggle.
			if (chkSim1UserDefined.Checked)
			{
                sim1.Country = CountryCode.UserDefined;
                sim1.MobileProvider = "";
			}
			else
			{
                sim1.Country = (CountryCode)Enum.Parse(typeof(CountryCode), cmbSim1Country.SelectedItem.ToString());
                sim1.MobileProvider = cmbSim1Provider.Text;
			}
			// APN and credentials are stored in both modes, so provider-filled values are kept as
			// well as user-typed ones.
			sim1.APN = txtSim1Apn.Text;
			sim1.Login = txtSim1Login.Text;
			sim1.Password = txtSim1Password.Text;
			sim1.PinCode = txtSim1Pin.Text;

			SimCardSettings sim2 = appController.OrSettings.ActiveSystem.Digi.SIM2;
            if (chkSim2UserDefined.Checked)
            {
                sim2.Country = CountryCode.UserDefined;
                sim2.MobileProvider = "";
            }
            else
            {
                sim2.Country = (CountryCode)Enum.Parse(typeof(CountryCode), cmbSim2Country.SelectedItem.ToString());
                sim2.MobileProvider = cmbSim2Provider.Text;
            }
			sim2.APN = txtSim2Apn.Text;
			sim2.Login = txtSim2Login.Text;
			sim2.Password = txtSim2Password.Text;
			sim2.PinCode = txtSim2Pin.Text;

            appController.OrSettings.SystemSettingsChanged = true;
        }

		//--------------------------------------------------------------------

		private void InitializeCombos()
		{
			//Country lists
			String[] countryList = { "AT", "BE", "DE", "DK", "FR", "GB", "NL", "PL", "RU" };
            // Each combo gets its own array. Two combos bound to the same list would share one
            // binding position through the form's BindingContext, so choosing in one would move
            // the other.
            cmbSim1Country.DataSource = countryList.Clone();
            cmbSim2Country.DataSource = countryList.Clone();

			//Band selection lists
			String[] bandList = { "AUTO", "2G", "3G" };
            // Order matters: the save and load code maps index 1 to GPRS and 2 to UMTS.
            cmbSim1BandSelection.DataSource = bandList.Clone();
            cmbSim2BandSelection.DataSource = bandList.Clone();

			//primairy sim selection
			String[] primList = { "SIM1", "SIM2" };
			cmbPrimairySim.DataSource = primList.Clone();
		}

        //--------------------------------------------------------------------

        private void SetColors()
        {
            // Any theme not listed falls back to the orange scheme, which matches the designer
            // colours.
            switch (appController.ActiveTheme)
            {
                case InterfaceTheme.Red:
                    BackColor = Color.Red;
                    lblTitle.BackColor = Color.MistyRose;
                    pnlBackground.BackColor = Color.SeaShell;
                    break;

                case InterfaceTheme.Blue:
                    BackColor = Color.SteelBlue;
                    lblTitle.BackColor = Color.LightSteelBlue;
                    pnlBackground.BackColor = Color.WhiteSmoke;
                    break;

                case InterfaceTheme.Green:
                    BackColor = Color.Green;
                    lblTitle.BackColor = Color.DarkSeaGreen;
                    pnlBackground.BackColor = Color.Honeydew;
                    break;

                default:
                    BackColor = Color.Orange;
                    lblTitle.BackColor = Color.Moccasin;
                    pnlBackground.BackColor = Color.SeaShell;
                    break;
            }
        }

        //--------------------------------------------------------------------

        private void SetWindowSize()
        {
            Int32 width, height;
            // Uses the bounds of the screen holding the form. A screen wider than 1024 gets a
            // fixed size: 1024x768 for a high-res display, otherwise 800x600. A smaller screen
            // uses its own size. 50 is taken off each side; for example, a 1920-wide high-res
            // screen gives 974x718, and an 800x600 screen gives 750x550.
            Rectangle rect = Screen.GetBounds(this);
            if (rect.Width > 1024)
            {
                width = (appController.HighResDisplay) ? 1024 : 800;
                height = (appController.HighResDisplay) ? 768 : 600;
            }
            else
            {
                width = rect.Width;
                height = rect.Height;
            }

            Width = width - 50;
            Height = height - 50;
        }
	
        //--------------------------------------------------------------------

        #region Culture specific text

        private void SetLabelCulture()
        {
            // The title is fixed text, not a resource string.
            lblTitle.Text = @"GeoConnect 3G";
            // Only these labels are localised, each with a trailing colon. The SIM headings, the
            // APN and PIN labels and the SIM selection labels keep their designer text.
            label3.Text = Controller.GetResourceString(@"lblUserDefined") + @":";
            label1.Text = Controller.GetResourceString(@"lblCountry") + @":";
            label5.Text = Controller.GetResourceString(@"lblNetworkProvider") + ":";
            label12.Text = Controller.GetResourceString(@"lblUsername") + @":";
            label14.Text = Controller.GetResourceString(@"lblPassword") + @":";
            label16.Text = Controller.GetResourceString(@"lblBandSelection") + @":";
        }

        //--------------------------------------------------------------------

        #endregion

        //--------------------------------------------------------------------

        #region Button images

        private void SetButtonImages()
        {
            btnOK.Image = Controller.GetResourceBitmap(@"pConfirm.png");
            btnCancel.Image = Controller.GetResourceBitmap(@"pCancel.png");
            btnPrevPage.Image = Controller.GetResourceBitmap(@"pBack.png");
            btnNextPage.Image = Controller.GetResourceBitmap(@"pNext.png");
        }

        //--------------------------------------------------------------------

        #endregion

        //--------------------------------------------------------------------

        #region Setup pages

        private void UpdatePage1()
        {
            var digi = appController.OrSettings.ActiveSystem.Digi;

            // Setting Checked raises CheckedChanged only when the value changes. The designer's
            // defaults (combos enabled, text boxes disabled) already match the unchecked state, so
            // no event is needed in that case.
            chkSim1UserDefined.Checked = (digi.SIM1.Country == CountryCode.UserDefined);
            if (!chkSim1UserDefined.Checked)
            {
                // Country is set before provider, because selecting a country rebinds the provider
                // list that the provider text must then match.
                cmbSim1Country.Text = digi.SIM1.Country.ToString();
                cmbSim1Provider.Text = digi.SIM1.MobileProvider;
            }
            // Loaded after the provider selection, so the stored APN and credentials overwrite
            // whatever the provider handler filled in.
            txtSim1Apn.Text = digi.SIM1.APN;
            txtSim1Login.Text = digi.SIM1.Login;
            txtSim1Password.Text = digi.SIM1.Password;
            txtSim1Pin.Text = digi.SIM1.PinCode;

            chkSim2UserDefined.Checked = (digi.SIM2.Country == CountryCode.UserDefined);
            if (!chkSim2UserDefined.Checked)
            {
                cmbSim2Country.Text = digi.SIM2.Country.ToString();
                cmbSim2Provider.Text = digi.SIM2.MobileProvider;
            }
            txtSim2Apn.Text = digi.SIM2.APN;
            txtSim2Login.Text = digi.SIM2.Login;
            txtSim2Password.Text = digi.SIM2.Password;
            txtSim2Pin.Text = digi.SIM2.PinCode;

            // The band comes from the device settings object, not from the stored system settings,
            // and uses the reverse of the index mapping in SaveSimCardSettings.
            switch (appController.OrDigi.Settings.SIM1.BandSelection)
            {
                case BandSelection.GPRS: cmbSim1BandSelection.SelectedIndex = 1;
                    break;
                case BandSelection.UMTS: cmbSim1BandSelection.SelectedIndex = 2;
                    break;
                default: cmbSim1BandSelection.SelectedIndex = 0;
                    break;
            }
            switch (appController.OrDigi.Settings.SIM2.BandSelection)
            {
                case BandSelection.GPRS: cmbSim2BandSelection.SelectedIndex = 1;
                    break;
                case BandSelection.UMTS: cmbSim2BandSelection.SelectedIndex = 2;
                    break;
                default: cmbSim2BandSelection.SelectedIndex = 0;
                    break;
            }
        }

        //--------------------------------------------------------------------

        private void UpdatePage2()
        {
            // Read from the device settings object. The stored byte is used directly as the index,
            // so only 0 or 1 fit the two-item list.
            cmbPrimairySim.SelectedIndex = (int)appController.OrDigi.Settings.Mobile.SelectionSettings.PrimairySim;
            chkRoaming.Checked = appController.OrDigi.Settings.Mobile.SelectionSettings.SwitchRoaming;
        }

        //--------------------------------------------------------------------

        #endregion

        //--------------------------------------------------------------------

        #region Tabs

        private void HidePanels()
        {
            pnlPage1.Visible = false;
            pnlPage2.Visible = false;
        }

        //--------------------------------------------------------------------

        private void ShowPanel(Control panel, Boolean hidePageBrowser)
        {
            // Stretches the chosen panel over the whole background panel, replacing the small
            // designer size and position.
            panel.Left = 0;
            panel.Top = 0;
            panel.Width = pnlBackground.Width;
            panel.Height = pnlBackground.Height;
            panel.Visible = true;
            // The navigation controls are shown only when more than one page exists and the caller
            // does not ask to hide them.
            btnNextPage.Visible = !hidePageBrowser && (NumPages > 1);
            btnPrevPage.Visible = !hidePageBrowser && (NumPages > 1);
            lblPage.Visible = !hidePageBrowser && (NumPages > 1);
        }

        //--------------------------------------------------------------------

        private Int32 NumPages
        {
            get { return pageCount; }
            set
            {
                pageCount = value;
                // With one page or none, navigation is hidden. Otherwise the label starts at "1 /
                // N", for example "1 / 2", replacing the designer text "1 / 3".
                if (pageCount <= 1)
                {
                    btnPrevPage.Visible = false;
                    btnNextPage.Visible = false;
                    lblPage.Visible = false;
                }
                else
                {
                    lblPage.Text = String.Format(@"1 / {0}", pageCount);
                }
            }
        }

        //--------------------------------------------------------------------

        private Int32 ActivePage
        {
            get { return page; }

            set
            {
                // Clamps to 1..pageCount. For example, on page 2 of 2, Next gives 3, which clamps
                // to 2, equals the current page and returns without redrawing.
                if (value < 1) value = 1;
                if (value > pageCount) value = pageCount;
                if (page == value) return;
                
                page = value;

                HidePanels();
                // Only pages 1 and 2 have panels, so any other page number would leave everything
                // hidden.
                switch (page)
                {
                    case 1: ShowPanel(pnlPage1, false);
                        break;
                    case 2: ShowPanel(pnlPage2, false);
                        break;
                }

                lblPage.Text = String.Format(@"{0} / {1}",page, pageCount);
            }
        }

        //--------------------------------------------------------------------

        #endregion

        //--------------------------------------------------------------------
     }
}
