/*
 * Edits the offsets of the active machine's tractor and implement in a grid built from
 * offsetNames, with one label and two text boxes per name. LoadSettings stores the controller and
 * fills the boxes. Until it gets a non-null controller, SetDefaults and ValidateDeviceSettings do
 * nothing. ValidateDeviceSettings parses every box back into the two OffsetSettings objects, and
 * SetLabels then redisplays the stored floats. Values move between the boxes and the fields by
 * reflection on the field names.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Mivatix.Common;

namespace ObroRix.Configurator.UserControls
{
    /// <summary>
    /// Device offsets tab of the machine settings: the offsets (in metres) of the active tractor
    /// and implement, as the help page (ucHelpDevices) draws them.
    /// </summary>
    public class ucDevices : UserControl
    {
        /// <summary>
        /// Each name must be a public float field of OffsetSettings, because getOffset and
        /// setOffset look fields up by these names. The order sets the row order and the index into
        /// both text box arrays.
        /// </summary>
        private static readonly string[] offsetNames = { "A", "B", "Cf", "Cr", "D", "E", "L", "S", "MinimumRadius" };
        private bool settingsLoaded = false;
        private Controller appController;
        private TextBox[] txtTractor = new TextBox[offsetNames.Length];
        private TextBox[] txtImplement = new TextBox[offsetNames.Length];

        public ucDevices()
        {
            InitializeComponent();
        }

        public void LoadSettings(Controller controller)
        {
            appController = controller;
            if (appController != null)
            {
                SetLabels();
                settingsLoaded = true;
            }
        }

        public void SetDefaults()
        {
            if (!settingsLoaded) return;
            appController.orSettings.ActiveMachine.Tractor.Offsets = new OffsetSettings();
            appController.orSettings.ActiveMachine.Implement.Offsets = new OffsetSettings();
            SetLabels();
        }

        /// <summary>
        /// Writes the offsets back to the active machine. A value that is not a number (read with
        /// the given format, a dot also taken as the separator) refuses the save.
        /// </summary>
        public bool ValidateDeviceSettings(NumberFormatInfo numFormat)
        {
            if (!settingsLoaded) return true;
            try
            {
                for (int i = 0; i < offsetNames.Length; i++)
                {
                    // With a comma decimal separator, "1.5" becomes "1,5" and parses as 1.5.
                    // Fields written before a box that fails to parse keep their new values.
                    setOffset(appController.orSettings.ActiveMachine.Tractor.Offsets, i, float.Parse(txtTractor[i].Text.Replace(".", numFormat.NumberDecimalSeparator), numFormat));
                    setOffset(appController.orSettings.ActiveMachine.Implement.Offsets, i, float.Parse(txtImplement[i].Text.Replace(".", numFormat.NumberDecimalSeparator), numFormat));
                }
            }
            catch (Exception ex)
            {
                appController.StatusMessage.WriteLine(string.Format("{0}: {1}", Controller.GetResourceString("lblErrorMessage"), ex.Message));
                MessageBox.Show(string.Format(Controller.GetResourceString("msgErrorOnTabPage"), Controller.GetResourceString("tpDevices")),
                    Controller.GetResourceString("lblErrorMessage"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // Redisplays through float.ToString with the current culture, so "2.50" comes back as
            // 2.5.
            SetLabels();
            return true;
        }

        private void SetLabels()
        {
            for (int i = 0; i < offsetNames.Length; i++)
            {
                txtTractor[i].Text = getOffset(appController.orSettings.ActiveMachine.Tractor.Offsets, i).ToString();
                txtImplement[i].Text = getOffset(appController.orSettings.ActiveMachine.Implement.Offsets, i).ToString();
            }
            lblTractor.Text = appController.orSettings.ActiveMachine.Tractor.Name;
            lblImplement.Text = appController.orSettings.ActiveMachine.Implement.Name;
        }

        private static float getOffset(OffsetSettings o, int i)
        {
            // The unboxing cast needs the field to be a float, and a name with no matching field
            // makes GetField return null.
            return (float)typeof(OffsetSettings).GetField(offsetNames[i]).GetValue(o);
        }

        private static void setOffset(OffsetSettings o, int i, float value)
        {
            typeof(OffsetSettings).GetField(offsetNames[i]).SetValue(o, value);
        }

        #region Designer Code

        internal Label lblTractor;
        internal Label lblImplement;

        /// <summary>
        /// Row i sits at y = 32 + i*26, so the ninth row, MinimumRadius, is at y = 240. The text
        /// box arrays are filled here in the constructor, before LoadSettings can call SetLabels.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTractor = new Label();
            this.lblImplement = new Label();
            this.SuspendLayout();
            this.lblTractor.Location = new Point(100, 8);
            this.lblTractor.Name = "lblTractor";
            this.lblTractor.Size = new Size(120, 20);
            this.lblImplement.Location = new Point(230, 8);
            this.lblImplement.Name = "lblImplement";
            this.lblImplement.Size = new Size(120, 20);
            this.Controls.Add(this.lblTractor);
            this.Controls.Add(this.lblImplement);
            for (int i = 0; i < offsetNames.Length; i++)
            {
                Label lbl = new Label();
                lbl.Location = new Point(8, 34 + i * 26);
                lbl.Size = new Size(90, 20);
                lbl.Text = offsetNames[i];
                txtTractor[i] = new TextBox();
                txtTractor[i].Location = new Point(100, 32 + i * 26);
                txtTractor[i].Name = "txtTractor" + offsetNames[i];
                txtTractor[i].Size = new Size(120, 20);
                txtImplement[i] = new TextBox();
                txtImplement[i].Location = new Point(230, 32 + i * 26);
                txtImplement[i].Name = "txtImplement" + offsetNames[i];
                txtImplement[i].Size = new Size(120, 20);
                this.Controls.Add(lbl);
                this.Controls.Add(txtTractor[i]);
                this.Controls.Add(txtImplement[i]);
            }
            this.Name = "ucDevices";
            this.Size = new Size(648, 394);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
