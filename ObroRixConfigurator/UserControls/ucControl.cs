/*
 * Edits controller 1 (Steer), controller 2 (Disk) and Steer's look-ahead of the active machine.
 * Each group is a column of text boxes built in InitializeComponent. SetLabels fills the boxes by
 * reading the settings' fields by name through reflection. The Validate methods write the values
 * back the same way, but only once every box in a group parses as a non-negative number. Until
 * LoadSettings has been given a controller, SetDefaults does nothing and every validation passes
 * without touching the settings.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Mivatix.Common;

namespace ObroRix.Configurator.UserControls
{
    /// <summary>
    /// Control tab of the machine settings: the gains of steering controller 1 (Steer), of
    /// controller 2 (Disk, shown in grpDiskControl for disk and dual-axle steering) and the
    /// look-ahead of the steering.
    /// </summary>
    public class ucControl : UserControl
    {
        /// <summary>
        /// Field names of PidSettings, in the order of the first four boxes of each controller
        /// group. Reflection reads and writes the fields by these names, so the names must match
        /// the fields.
        /// </summary>
        private static readonly string[] pidNames = { "pGain", "iGain", "dGain", "iMax" };
        private static readonly string[] lookAheadNames = { "Distance", "Gain", "Bias", "Max" };
        /// <summary>
        /// False until LoadSettings gets a controller; it keeps SetDefaults and the validations
        /// away from a null appController.
        /// </summary>
        private bool settingsLoaded = false;
        private Controller appController;
        /// <summary>
        /// One box per PID field plus a last box for ReverseGain, so 4 + 1 = 5.
        /// </summary>
        private TextBox[] txtController1 = new TextBox[pidNames.Length + 1];
        private TextBox[] txtController2 = new TextBox[pidNames.Length + 1];
        /// <summary>
        /// Boxes for Steer's look-ahead fields, named and ordered as lookAheadNames.
        /// </summary>
        private TextBox[] txtLookAhead = new TextBox[lookAheadNames.Length];

        public ucControl()
        {
            InitializeComponent();
        }

        public void LoadSettings(Controller controller)
        {
            appController = controller;
            // A null controller leaves settingsLoaded false and the boxes empty.
            if (appController != null)
            {
                SetLabels();
                settingsLoaded = true;
            }
        }

        public void SetDefaults()
        {
            if (!settingsLoaded) return;
            // New settings objects bring their default values. Disk's look-ahead is not reset.
            appController.orSettings.ActiveMachine.Steer.controllerCfg = new ControllerSettings();
            appController.orSettings.ActiveMachine.Steer.lookaheadCfg = new LookAheadSettings();
            appController.orSettings.ActiveMachine.Disk.controllerCfg = new ControllerSettings();
            SetLabels();
        }

        /// <summary>
        /// Returns false and leaves the settings unchanged when any box is not a non-negative
        /// number in the given number format.
        /// </summary>
        public bool ValidateController1Parameters(NumberFormatInfo numFormat)
        {
            return validateController(appController.orSettings.ActiveMachine.Steer.controllerCfg, txtController1, numFormat);
        }

        public bool ValidateController2Parameters(NumberFormatInfo numFormat)
        {
            return validateController(appController.orSettings.ActiveMachine.Disk.controllerCfg, txtController2, numFormat);
        }

        /// <summary>
        /// Unlike the controller validations, this one always parses with the current culture and
        /// shows the stored values again after writing them.
        /// </summary>
        public bool ValidateLookAheadSettings()
        {
            if (!settingsLoaded) return true;
            NumberFormatInfo numFormat = CultureInfo.CurrentCulture.NumberFormat;
            float[] values = new float[lookAheadNames.Length];
            if (!parse(txtLookAhead, values, numFormat)) return false;
            for (int i = 0; i < lookAheadNames.Length; i++)
                typeof(LookAheadSettings).GetField(lookAheadNames[i]).SetValue(appController.orSettings.ActiveMachine.Steer.lookaheadCfg, values[i]);
            SetLabels();
            return true;
        }

        // Gains and look-ahead must be numbers, none of them negative.
        private bool validateController(ControllerSettings cfg, TextBox[] boxes, NumberFormatInfo numFormat)
        {
            if (!settingsLoaded) return true;
            float[] values = new float[boxes.Length];
            // Nothing is written unless all five boxes pass, so a failed validation leaves cfg as
            // it was.
            if (!parse(boxes, values, numFormat)) return false;
            for (int i = 0; i < pidNames.Length; i++)
                typeof(PidSettings).GetField(pidNames[i]).SetValue(cfg.PID2, values[i]);
            // The last box, index 4, holds the reverse gain.
            cfg.ReverseGain = values[pidNames.Length];
            return true;
        }

        private bool parse(TextBox[] boxes, float[] values, NumberFormatInfo numFormat)
        {
            bool valid = true;
            for (int i = 0; i < boxes.Length; i++)
            {
                // The dot is swapped for the culture's decimal separator, so both forms are
                // accepted: with a comma separator, "1.25" becomes "1,25" and parses to 1.25. Text
                // such as "-0.5" or "abc" fails.
                bool ok = float.TryParse(boxes[i].Text.Replace(".", numFormat.NumberDecimalSeparator), NumberStyles.Float, numFormat, out values[i]) && values[i] >= 0;
                appController.SetTextBoxColors(boxes[i], ok);
                // Using &= instead of && checks and colors every box, not only the boxes up to the
                // first bad one.
                valid &= ok;
            }
            if (!valid)
            {
                // One warning is shown for the whole tab, and it names the tab page.
                MessageBox.Show(string.Format(Controller.GetResourceString("msgErrorOnTabPage"), Controller.GetResourceString("tpControl")),
                    Controller.GetResourceString("lblErrorMessage"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return valid;
        }

        private void SetLabels()
        {
            showController(appController.orSettings.ActiveMachine.Steer.controllerCfg, txtController1);
            showController(appController.orSettings.ActiveMachine.Disk.controllerCfg, txtController2);
            for (int i = 0; i < lookAheadNames.Length; i++)
                txtLookAhead[i].Text = typeof(LookAheadSettings).GetField(lookAheadNames[i]).GetValue(appController.orSettings.ActiveMachine.Steer.lookaheadCfg).ToString();
        }

        private static void showController(ControllerSettings cfg, TextBox[] boxes)
        {
            for (int i = 0; i < pidNames.Length; i++)
                boxes[i].Text = typeof(PidSettings).GetField(pidNames[i]).GetValue(cfg.PID2).ToString();
            // The box after the PID fields holds ReverseGain, matching index 4 in
            // validateController.
            boxes[pidNames.Length].Text = cfg.ReverseGain.ToString();
        }

        #region Designer Code

        internal GroupBox grpSteerControl;
        internal GroupBox grpDiskControl;
        internal GroupBox grpLookAhead;

        /// <summary>
        /// Builds the three groups. Both controller groups share five labels: the first four follow
        /// pidNames order and the last is the reverse gain.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            string[] controllerNames = { "P", "I", "D", "I max", "Reverse gain" };
            this.grpSteerControl = group("grpSteerControl", "Controller 1", new Point(4, 4), controllerNames, txtController1);
            this.grpDiskControl = group("grpDiskControl", "Controller 2", new Point(194, 4), controllerNames, txtController2);
            this.grpLookAhead = group("grpLookAhead", "Look ahead", new Point(384, 4), lookAheadNames, txtLookAhead);
            this.Controls.Add(this.grpSteerControl);
            this.Controls.Add(this.grpDiskControl);
            this.Controls.Add(this.grpLookAhead);
            this.Name = "ucControl";
            this.Size = new Size(579, 350);
            this.ResumeLayout(false);
        }

        private static GroupBox group(string name, string text, Point location, string[] labels, TextBox[] boxes)
        {
            GroupBox grp = new GroupBox();
            grp.Location = location;
            grp.Name = name;
            // The group's height grows 26 pixels per row: 5 controller rows give 160 and 4
            // look-ahead rows give 134.
            grp.Size = new Size(184, 30 + labels.Length * 26);
            grp.Text = text;
            for (int i = 0; i < labels.Length; i++)
            {
                Label lbl = new Label();
                lbl.Location = new Point(8, 22 + i * 26);
                lbl.Size = new Size(90, 20);
                lbl.Text = labels[i];
                // The boxes are created here and stored in the arrays passed in, which is why
                // those arrays are sized before InitializeComponent runs.
                boxes[i] = new TextBox();
                boxes[i].Location = new Point(100, 20 + i * 26);
                boxes[i].Size = new Size(76, 20);
                grp.Controls.Add(lbl);
                grp.Controls.Add(boxes[i]);
            }
            return grp;
        }
        #endregion
    }
}
