using System;
using System.Windows.Forms;
using System.Drawing;
using ObroRix.Wizards;
using ObroRix.Forms;
using Mivatix.Common;
using Mivatix.Lic;

namespace ObroRix.UserControls
{
    public partial class ucLicenseInfo : UserControl
    {
        // Controller instance
        private readonly Controller appController;

        public ucLicenseInfo(Controller controller)
        {
            // initialize the controls
            InitializeComponent();

            // store Controller instance
            appController = controller;

            // Size, images and label texts are set before SetColors so that the colour pass sees
            // the final controls.
            setSize();
            setButtonImages();
            setLabelCulture();

            // set control colors
            appController.SetColors(Controls);
        }

        #region Control Events
        /// <summary>
        /// Load event of the control
        /// </summary>
        private void ucLicenseInfo_Load(object sender, EventArgs e)
        {
            // set buttons state
            btnImport.Enabled = appController.OrLic.Active;
            // Disabled buttons get a grey back colour, since the designer sets Maroon with
            // UseVisualStyleBackColor off.
            if (!btnImport.Enabled)
                btnImport.BackColor = Color.FromName("DimGray");

            btnInfo.Enabled = appController.OrLic.Active;
            if (!btnInfo.Enabled)
                btnInfo.BackColor = Color.FromName("DimGray");

            // The trial key button is always enabled, so the DimGray branch below never runs.
            btnTrialKey.Enabled = true;
            if (!btnTrialKey.Enabled)
                btnTrialKey.BackColor = Color.FromName("DimGray");

            // display license informations
            displayLicenseDetails();

            // start with the license info page
            showPanel(pnlLicenseInfo);
        }

        /// <summary>
        /// Paint event of the panel
        /// </summary>
        private void pnlLicenseInfo_Paint(object sender, PaintEventArgs e)
        {
            appController.PaintPanel(pnlLicenseInfo, e, "lblLicenseInfo");
        }

        /// <summary>
        /// Click event of the btnInfo
        /// </summary>
        private void btnInfo_Click(object sender, EventArgs e)
        {
            // show license informations
            wizLicenseInfo wiz = new wizLicenseInfo(appController);
            wiz.ShowDialog();
        }

        /// <summary>
        /// Click event of the btnImport
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            // import license file
            wizLoadLicenseFile wiz = new wizLoadLicenseFile(appController);
            DialogResult result = wiz.ShowDialog();
            // Only an OK result copies the file; the copy overwrites any existing personal licence
            // file and an IO failure is not caught here.
            if (result == DialogResult.OK)
            {
                // copy licence file to the personal licence file location
                System.IO.File.Copy(wiz.SelectedFile, MivatixEnvironment.GetPath(MivatixEnvironment.SpecialFiles.personalLicenseFile), true);

                // reload license
                reloadLicense();
            }
        }

        /// <summary>
        /// Click event of the btnTrialKey
        /// </summary>
        private void btnTrialKey_Click(object sender, EventArgs e)
        {
            // create window
            frmTrialKey frm = new frmTrialKey();
            frm.Theme = appController.ActiveTheme;

            // get current trial key
            frm.TrialKey = appController.OrSettings.ActiveSystem.TrialKey;

            // show window
            if (frm.ShowDialog(ParentForm) == DialogResult.OK)
            {
                // The label is set before the key is stored and the licence reloaded;
                // reloadLicense only rewrites it again while the licence is active.
                lblTrialKey.Text = frm.TrialKey;

                // store trial key
                saveTrialKey(frm.TrialKey);

                // reload license
                reloadLicense();
            }
        }
        #endregion // Control Events

        #region Panels Management
        /// <summary>
        /// Shows the controls on this panel and removes other panels from display
        /// </summary>
        private void showPanel(Control panel)
        {
            foreach (Control c in Controls)
            {
                if (c is Panel)
                {
                    // Panels are matched by Name, not by reference, so every panel on this control
                    // needs a unique name.
                    if (c.Name.Equals(panel.Name))
                    {
                        c.Location = new Point(0, 0);
                        c.Show();
                        // The control takes the height of the shown panel, replacing the height
                        // set by setSize.
                        Height = c.Height;
                    }
                    else
                    {
                        c.Hide();
                    }
                }
            }
        }
        #endregion // Panels Management

        #region User Controls functions
        /// <summary>
        /// Sets the height and width of user control
        /// </summary>
        private void setSize()
        {
            // One pixel less than the panel, e.g. 207 - 1 = 206; showPanel later sets the full
            // panel height on Load.
            Height = pnlLicenseInfo.Height - 1;
            // Width follows the controller's client area, not the designer width of 600.
            Width = appController.ClientArea.Width;
        }

        /// <summary>
        /// Sets the labels with the current culture
        /// </summary>
        private void setLabelCulture()
        {
            lblResource1.Text = Controller.GetResourceString("lblRemainingDays") + ":";
            lblResource2.Text = Controller.GetResourceString("lblLicenseFile") + ":";
            lblResource3.Text = Controller.GetResourceString("lblErrorMessage") + ":";
            lblResource4.Text = Controller.GetResourceString("lblDemoKey") + ":";
            // The trial key error caption reuses the same error message text as the licence file
            // error caption.
            lblResource5.Text = lblResource3.Text;
        }

        /// <summary>
        /// Allows the images display in buttons
        /// </summary>
        private void setButtonImages()
        {
            btnInfo.Image = (Image)Controller.GetResourceBitmap("0084.png");
            btnImport.Image = (Image)Controller.GetResourceBitmap("0053.png");
            btnTrialKey.Image = (Image)Controller.GetResourceBitmap("0029.png");
        }

        /// <summary>
        /// Display license informations
        /// </summary>
        private void displayLicenseDetails()
        {
            // These resource strings are fetched on every call, so each reload picks up the
            // current culture.
            string available = Controller.GetResourceString("lblAvailable");
            string notAvailable = Controller.GetResourceString("lblNotAvailable");

            if (appController.OrLic.Active)
            {
                lblLicenseFile.Text = (appController.OrLic.HasLicenseFile ? available : notAvailable);
                lblLicenseError.Text = appController.OrLic.LicenseFileError;

                // A RemainingDays value of exactly 999 is shown as the unlimited text instead of a
                // number; any other value, including 0 or negative, is printed as is.
                lblRemainingDays.Text = (appController.OrLic.RemainingDays != 999 ? appController.OrLic.RemainingDays.ToString() : Controller.GetResourceString("lblUnlimited"));

                lblTrialKey.Text = appController.OrSettings.ActiveSystem.TrialKey;
                lblTrialKeyError.Text = appController.OrLic.TrialKeyError;
            }
            else
            {
                lblLicenseFile.Text = notAvailable;
                lblLicenseError.Text = "-";

                lblRemainingDays.Text = "-";

                lblTrialKeyError.Text = "-";
            }
        }

        /// <summary>
        /// Store trial key
        /// </summary>
        private void saveTrialKey(string key)
        {
            // copy trial key
            appController.OrSettings.ActiveSystem.TrialKey = key;

            // mark system settings as dirty
            appController.OrSettings.SystemSettingsChanged = true;
        }

        /// <summary>
        /// Reload licence and update informations
        /// </summary>
        private void reloadLicense()
        {
            // refresh current licence
            appController.CheckSoftwareActivations();

            // display license informations
            displayLicenseDetails();
        }
        #endregion
    }
}
