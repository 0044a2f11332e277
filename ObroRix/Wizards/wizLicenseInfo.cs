/*
 * Fills a two-column list with what the licence allows, in a fixed order: the accuracy level, the
 * remaining days, then one row per guidance type and one per module. The first column is the
 * resource string for the row's key, which for the enum rows is the member name. The second column
 * is the value or the available or not-available text. OK only closes the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Mivatix.Common;
using Mivatix.Lic;

namespace ObroRix.Wizards
{
    /// <summary>
    /// Shows what the licence unlocks: the accuracy level, the remaining days and every guidance
    /// type and module, available or not.
    /// </summary>
    public partial class wizLicenseInfo : Form
    {
        private readonly Controller appController;

        public wizLicenseInfo(Controller controller)
        {
            InitializeComponent();
            appController = controller;
            SetColors();
            SetWindowSize();
        }

        private void wizLicenseInfo_Load(object sender, EventArgs e)
        {
            lblTitle.Text = Controller.GetResourceString("lblLicenseInfo");
            btnOK.Image = Controller.GetResourceBitmap("pConfirm.png");
            colName.Text = Controller.GetResourceString("lblLicenseInfo");
            colValue.Text = Controller.GetResourceString("lblStatus");

            string available = Controller.GetResourceString("lblAvailable");
            string notAvailable = Controller.GetResourceString("lblNotAvailable");
            addRow("lblAccuracy", appController.OrLic.AccuracyLevelUnlock.ToString());
            // A RemainingDays of 999 is shown as the unlimited text instead of the number.
            addRow("lblRemainingDays", appController.OrLic.RemainingDays != 999 ? appController.OrLic.RemainingDays.ToString() : Controller.GetResourceString("lblUnlimited"));
            // Every GuidanceId member gets a row, so a new member needs a resource string under
            // its name.
            foreach (GuidanceId guidance in Enum.GetValues(typeof(GuidanceId)))
                addRow(guidance.ToString(), appController.OrLic.HasActivation(CategoryId.Guidance, guidance) ? available : notAvailable);
            foreach (ModuleId module in Enum.GetValues(typeof(ModuleId)))
            {
                // the ISOBUS modules are the section control add-on, the others the AAM modules
                CategoryId category = (module == ModuleId.IsobusRegistration || module == ModuleId.IsobusSectionControl) ? CategoryId.SectionControlAdd_ON : CategoryId.AAM;
                addRow(module.ToString(), appController.OrLic.HasActivation(category, module) ? available : notAvailable);
            }
        }

        private void addRow(string key, string value)
        {
            // The key is translated here, so callers pass resource keys, not display text.
            lstInfo.Items.Add(new ListViewItem(new[] { Controller.GetResourceString(key), value }));
        }

        private void SetColors()
        {
            switch (appController.ActiveTheme)
            {
                case InterfaceTheme.Red: BackColor = Color.Red; lblTitle.BackColor = Color.MistyRose; break;
                case InterfaceTheme.Blue: BackColor = Color.SteelBlue; lblTitle.BackColor = Color.LightSteelBlue; break;
                case InterfaceTheme.Green: BackColor = Color.Green; lblTitle.BackColor = Color.DarkSeaGreen; break;
                default: BackColor = Color.Orange; lblTitle.BackColor = Color.Moccasin; break;
            }
        }

        private void SetWindowSize()
        {
            Rectangle rect = Screen.GetBounds(this);
            // With the same rule as the other wizards, a 1280-wide screen without HighResDisplay
            // gives a window of 750 by 550.
            Width = (rect.Width > 1024 ? (appController.HighResDisplay ? 1024 : 800) : rect.Width) - 50;
            Height = (rect.Width > 1024 ? (appController.HighResDisplay ? 768 : 600) : rect.Height) - 50;
        }
    }
}
