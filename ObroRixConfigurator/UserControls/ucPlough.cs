/*
 * Shows and edits the active machine's plough settings, and lets the operator move the plough by
 * hand. LoadSettings stores the controller and builds a PloughSteering, then SetLabels fills the
 * controls from the stored plough. ValueChanged handlers keep the user width range inside the
 * physical range and set the steering's target to the middle of that range. While the panel is
 * visible, a timer polls the steering and shows the sensor voltage and width.
 * ValidatePloegSettings parses the controls back into the stored plough and refills them.
 * LoadSettings with a controller must come first, since most members use the controller or
 * steering.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Mivatix.Nav;

namespace ObroRix.Configurator.UserControls
{
    /// <summary>
    /// Settings panel for the active machine's plough. It edits the calibration, width limits and
    /// inversion, and also drives the plough by hand while visible.
    /// </summary>
    public class ucPlough : System.Windows.Forms.UserControl
    {

        #region Variable Declarations
        /// <summary>
        /// Owns the timer and tooltip, so Dispose releases both.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Set only by LoadSettings with a non-null controller. It gates validation and the update
        /// timer.
        /// </summary>
        private bool settingsLoaded = false;
        /// <summary>
        /// Stays null until LoadSettings gets a controller.
        /// </summary>
        private PloughSteering steering;
        private Controller appController;
        internal GroupBox grpManualSteering;
        internal Label lblAI_Ploeg;
        internal ProgressBar pgbAI_Ploeg;
        internal Button btnNarrow;
        internal Button btnWide;
        internal Label lblPloegBreedte;
        internal GroupBox grpInstellingen;
        internal Label lblDeadBand;
        internal Label Label80;
        internal NumericUpDown numPloeg_DodeBand;
        internal Label Label32;
        internal TextBox txtPloegPrmA;
        internal TextBox txtPloegPrmD;
        internal TextBox txtPloegPrmB;
        internal TextBox txtPloegPrmC;
        internal Label Label33;
        internal Label Label34;
        internal Label Label35;
        internal Label lblPhysicalPloughWidth;
        internal Label Label37;
        internal Label Label38;
        internal Label Label39;
        internal Label lblSensorPolynome;
        internal NumericUpDown numMaxPloeg;
        internal NumericUpDown numMinPloeg;
        internal Label Label67;
        internal Label lblUserPloughWidth;
        internal NumericUpDown numMinPloegUser;
        internal NumericUpDown numMaxPloegUser;
        internal Label Label69;
        internal Label Label70;
        internal CheckBox chkInvertLR;
        /// <summary>
        /// The designer gives it no Interval, so it ticks at the Windows Forms default. It starts
        /// and stops in ucPlough_VisibleChanged.
        /// </summary>
        private Timer tmrUpdate;
        internal Button btnAutoCenter;
        private ToolTip toolTip1;
        internal CheckBox chkUseAnalogOutput;

        #endregion

        #region Public methods

        /// <summary>
        /// The constructor only builds the controls, so the panel stays unloaded until
        /// LoadSettings.
        /// </summary>
        public ucPlough()
        {
            InitializeComponent();

        }

        /// <summary>
        /// A null controller leaves the panel unloaded, so validation passes and the timer stays
        /// off.
        /// </summary>
        public void LoadSettings(Controller controller)
        {
            // The controller is stored even when it is null.
            appController = controller;
            if (appController != null)
            {
                // Steering is built on the active machine's plough settings. The checkbox and
                // user-width handlers write to it at once, before ValidatePloegSettings stores the
                // form.
                steering = new PloughSteering(appController.orSettings.ActiveMachine.Plough, appController.OrDAC);
                // Steering must exist before this call. Filling the boxes fires the checkbox and
                // user-width handlers, and these use steering.
                SetLabels();
                settingsLoaded = true;
            }
        }

        /// <summary>
        /// Translates captions through the controller, then copies every stored plough value into
        /// its editor. LoadSettings, SetDefaults and a successful validation all call it.
        /// </summary>
        private void SetLabels()
        {
            // Group boxes get a caption only. The controls below also get a tooltip.
            appController.SetControlLabel(grpInstellingen);
            appController.SetControlLabel(grpManualSteering);

            appController.SetControlLabel(lblDeadBand, toolTip1);
            appController.SetControlLabel(lblPhysicalPloughWidth, toolTip1);
            appController.SetControlLabel(lblUserPloughWidth, toolTip1);
            appController.SetControlLabel(lblSensorPolynome, toolTip1);
            appController.SetControlLabel(btnAutoCenter, toolTip1);
            appController.SetControlLabel(btnNarrow, toolTip1);
            appController.SetControlLabel(btnWide, toolTip1);
            // These two checkboxes pass an explicit label key that differs from the control's
            // name.
            appController.SetControlLabel(chkInvertLR, "lblInvertLeftRight", toolTip1);
            appController.SetControlLabel(chkUseAnalogOutput, "lblUseHydrCtrl2", toolTip1);

            // The coefficients are written with the current culture's number format. This is the
            // separator that validation has to accept.
            txtPloegPrmA.Text = appController.orSettings.ActiveMachine.Plough.A.ToString();
            txtPloegPrmB.Text = appController.orSettings.ActiveMachine.Plough.B.ToString();
            txtPloegPrmC.Text = appController.orSettings.ActiveMachine.Plough.C.ToString();
            txtPloegPrmD.Text = appController.orSettings.ActiveMachine.Plough.D.ToString();
            
            // The physical limits are set before the user limits. Their ValueChanged handlers
            // first move the user boxes' bounds, so the stored user widths fit when they are
            // assigned below.
            numMaxPloeg.Value = System.Convert.ToDecimal(appController.orSettings.ActiveMachine.Plough.MaxWidth);
            // NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum..Maximum. A
            // stored width beyond a box's designer Maximum stops the fill here.
            numMinPloeg.Value = System.Convert.ToDecimal(appController.orSettings.ActiveMachine.Plough.MinWidth);

            numMaxPloegUser.Value = System.Convert.ToDecimal(appController.orSettings.ActiveMachine.Plough.MaxUserWidth);
            // Each user assignment fires a handler that recomputes the target width. Only after
            // this second one does the midpoint use both stored values.
            numMinPloegUser.Value = System.Convert.ToDecimal(appController.orSettings.ActiveMachine.Plough.MinUserWidth);

            // The dead band is stored in metres but shown in centimetres. Example: 0.05 m shows as
            // 5, and the designer caps this box at 10 cm.
            numPloeg_DodeBand.Value = (decimal)(appController.orSettings.ActiveMachine.Plough.NoSteering_Margin * 100F);

            // CheckedChanged fires only when the value actually changes. Only then does it copy
            // Inverted into the steering settings.
            chkInvertLR.Checked = appController.orSettings.ActiveMachine.Plough.Inverted;
            // The analog output box is always checked on load, and the designer disables it for
            // editing.
            chkUseAnalogOutput.Checked = true;
        }

        /// <summary>
        /// Shows the steering's latest sensor voltage and width. The bar value is clamped to the
        /// bar's own range, because ProgressBar.Value throws outside Minimum..Maximum.
        /// </summary>
        private void ShowPloegStatus()
        {
            // F2 uses the current culture, so the separator may be a comma.
            lblAI_Ploeg.Text = string.Format("{0:F2} V", steering.SensorValue);
            lblPloegBreedte.Text = string.Format("{0:F2} m", steering.ActualWidth);
            // Example: 2.5 V gives a bar value of 50.
            pgbAI_Ploeg.Value = System.Math.Max(pgbAI_Ploeg.Minimum, System.Math.Min(pgbAI_Ploeg.Maximum, System.Convert.ToInt32(steering.SensorValue * 20F)));         // Dit is een 5v systeem; maximaal 5v -> pgbAI maximum 100
        }

        /// <summary>
        /// Needs a prior LoadSettings with a controller, because it dereferences appController.
        /// </summary>
        public void SetDefaults()
        {
            // Resets the stored plough settings, then refreshes every field from them.
            appController.orSettings.ActiveMachine.Plough.SetDefaults();
            SetLabels();
        }

        /// <summary>
        /// numFormat supplies only the decimal separator. float.Parse still uses the current
        /// culture. Values are written one by one, so on a failure the fields before the failing
        /// one keep their new values.
        /// </summary>
        public bool ValidatePloegSettings(System.Globalization.NumberFormatInfo numFormat)
        {

            // With nothing loaded there is nothing to write back. True lets the caller carry on.
            if (!settingsLoaded) return true;

            // Check of alle getallen ok en in juiste formaat zijn...
            try
            {
                // The text is shown with the machine's own separator but may be typed with a dot.
                // The dot is swapped for the given format's separator first, so with a comma
                // format "0.25" parses as "0,25". Any parse failure lands in the catch below.
                appController.orSettings.ActiveMachine.Plough.A = float.Parse(txtPloegPrmA.Text.Replace(".", numFormat.NumberDecimalSeparator));
                appController.orSettings.ActiveMachine.Plough.B = float.Parse(txtPloegPrmB.Text.Replace(".", numFormat.NumberDecimalSeparator));
                appController.orSettings.ActiveMachine.Plough.C = float.Parse(txtPloegPrmC.Text.Replace(".", numFormat.NumberDecimalSeparator));
                appController.orSettings.ActiveMachine.Plough.D = float.Parse(txtPloegPrmD.Text.Replace(".", numFormat.NumberDecimalSeparator));

                // Decimal box values are narrowed to float for storage.
                appController.orSettings.ActiveMachine.Plough.MaxWidth = System.Convert.ToSingle(numMaxPloeg.Value);
                appController.orSettings.ActiveMachine.Plough.MinWidth = System.Convert.ToSingle(numMinPloeg.Value);

                appController.orSettings.ActiveMachine.Plough.MaxUserWidth = System.Convert.ToSingle(numMaxPloegUser.Value);
                appController.orSettings.ActiveMachine.Plough.MinUserWidth = System.Convert.ToSingle(numMinPloegUser.Value);

                appController.orSettings.ActiveMachine.Plough.NoSteering_Margin = System.Convert.ToSingle(numPloeg_DodeBand.Value) / 100F;    // centimeter to meter

                appController.orSettings.ActiveMachine.Plough.Inverted = chkInvertLR.Checked;
                // The designer disables this box and SetLabels checks it, so the value normally
                // stored here is true.
                appController.orSettings.ActiveMachine.Plough.UseAnalogOutput = chkUseAnalogOutput.Checked;
            }
            catch (Exception ex)
            {
                // The full exception text goes to the status window. The dialog only points the
                // operator there.
                appController.StatusMessage.WriteLine("Foutmelding: " + ex.Message);
                // The dialog text is fixed. The specific error is only in the status window.
                MessageBox.Show("In tabblad PLOEGEN staat een fout." + System.Environment.NewLine +
                    "Zie status venster voor details.", "Foutmelding",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // False tells the caller the plough settings were not fully accepted.
                return false;
            }

            // Reloads the boxes from the stored values, so the operator sees the numbers as they
            // were parsed.
            SetLabels();
            // True is returned only after every field has parsed and been stored.
            return true;
        }
        #endregion

        /// <summary>
        /// If the new Minimum is above a user box's Value, NumericUpDown raises that Value to
        /// match. The user handler then fires and recomputes the target width.
        /// </summary>
        private void numMinPloeg_ValueChanged(object sender, EventArgs e)
        {
            // The physical minimum becomes the floor of both user boxes, keeping the user range
            // inside the physical range.
            numMinPloegUser.Minimum = numMinPloeg.Value;
            numMaxPloegUser.Minimum = numMinPloeg.Value;
        }

        /// <summary>
        /// Lowering the Maximum below a user value likewise pulls that value down, and this fires
        /// the user handler.
        /// </summary>
        private void numMaxPloeg_ValueChanged(object sender, EventArgs e)
        {
            // The physical maximum becomes the ceiling of both user boxes.
            numMinPloegUser.Maximum = numMaxPloeg.Value;
            numMaxPloegUser.Maximum = numMaxPloeg.Value;
        }

        /// <summary>
        /// The plough moves only while the button is held.
        /// </summary>
        private void btnPloeg_Smaller_MouseDown(object sender, MouseEventArgs e)
        {
            // True narrows the plough and false widens it. It moves only while the button is held
            // and is released on MouseUp.
            steering.ManualOverride(true);
        }
        /// <summary>
        /// Stops the manual movement when the button is released.
        /// </summary>
        private void btnPloeg_Smaller_MouseUp(object sender, MouseEventArgs e)
        {
            steering.ManualRelease();
        }

        /// <summary>
        /// False widens the plough while the button is held.
        /// </summary>
        private void btnPloeg_Breder_MouseDown(object sender, MouseEventArgs e)
        {
            steering.ManualOverride(false);
        }
        /// <summary>
        /// Releasing the button ends the widening started on MouseDown.
        /// </summary>
        private void btnPloeg_Breder_MouseUp(object sender, MouseEventArgs e)
        {
            steering.ManualRelease();
        }

        /// <summary>
        /// This only runs while the timer is enabled, which ucPlough_VisibleChanged limits to a
        /// loaded, visible panel.
        /// </summary>
        private void tmrUpdate_Tick(object sender, EventArgs e)
        {
            // Polls the steering with no guidance input so the live voltage and width stay
            // current.
            steering.Update(0, 0, false);
            ShowPloegStatus();
        }

        private void btnAutoCenter_Click(object sender, EventArgs e)
        {
            // The flag gathers all four checks, so a single dialog is shown.
            bool error = false;

            // Auto-center is refused while any polynomial coefficient is zero. The same message
            // appears whichever coefficient it is.
            if (steering.Settings.A == 0) error = true;
            if (steering.Settings.B == 0) error = true;
            if (steering.Settings.C == 0) error = true;
            if (steering.Settings.D == 0) error = true;

            if (error)
            {
                System.Windows.Forms.MessageBox.Show("Controlleer sensor polynome!", "Fout",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // Disengage is called only when all four coefficients are non-zero. The target
                // comes from the user-width handlers.
                steering.Disengage();
            }
        }

        private void chkInvertLR_CheckedChanged(object sender, EventArgs e)
        {
            // Takes effect in steering at once. The stored plough gets it in
            // ValidatePloegSettings.
            steering.Settings.Inverted = chkInvertLR.Checked;
        }

        /// <summary>
        /// Fires when SetLabels checks the disabled box, which copies true into the steering
        /// settings.
        /// </summary>
        private void chkUseAnalogOutput_CheckedChanged(object sender, EventArgs e)
        {
            steering.Settings.UseAnalogOutput = chkUseAnalogOutput.Checked;
        }

        /// <summary>
        /// Both user-width handlers do the same calculation, so a change to either bound moves the
        /// target. Example: min 2.40 m and max 2.40 m give 2.40 m.
        /// </summary>
        private void numMinPloegUser_ValueChanged(object sender, EventArgs e)
        {
            float MinUserWidth = (float)numMinPloegUser.Value;
            float MaxUserWidth = (float)numMaxPloegUser.Value;

            // The target width is the middle of the user range. Example: min 2.00 m and max 3.00 m
            // give 2.50 m. The button text shows this target.
            steering.DesiredWidth = MinUserWidth + ((MaxUserWidth - MinUserWidth) / 2f);
            btnAutoCenter.Text = string.Format("auto-center: {0:F2} m", steering.DesiredWidth);
        }

        /// <summary>
        /// Mirrors numMinPloegUser_ValueChanged. Example: min 2.00 m and max 3.50 m give 2.75 m,
        /// and the button shows "auto-center: 2.75 m".
        /// </summary>
        private void numMaxPloegUser_ValueChanged(object sender, EventArgs e)
        {
            float MinUserWidth = (float)numMinPloegUser.Value;
            float MaxUserWidth = (float)numMaxPloegUser.Value;

            steering.DesiredWidth = MinUserWidth + ((MaxUserWidth - MinUserWidth) / 2f);
            btnAutoCenter.Text = string.Format("auto-center: {0:F2} m", steering.DesiredWidth);
        }

        /// <summary>
        /// Hiding the panel stops polling. Showing it again restarts polling, if settings were
        /// loaded.
        /// </summary>
        private void ucPlough_VisibleChanged(object sender, EventArgs e)
        {
            // The timer runs only after LoadSettings and only while the panel is visible. Before
            // loading, steering is still null and the tick would fail.
            if (settingsLoaded) tmrUpdate.Enabled = this.Visible;
        }






        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed disposal releases the container, and with it the timer and tooltip.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base disposal still runs when nothing was in the container.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialiseer user control.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.grpInstellingen = new System.Windows.Forms.GroupBox();
            this.chkUseAnalogOutput = new System.Windows.Forms.CheckBox();
            this.chkInvertLR = new System.Windows.Forms.CheckBox();
            this.lblDeadBand = new System.Windows.Forms.Label();
            this.Label80 = new System.Windows.Forms.Label();
            this.numPloeg_DodeBand = new System.Windows.Forms.NumericUpDown();
            this.Label32 = new System.Windows.Forms.Label();
            this.txtPloegPrmA = new System.Windows.Forms.TextBox();
            this.txtPloegPrmD = new System.Windows.Forms.TextBox();
            this.txtPloegPrmB = new System.Windows.Forms.TextBox();
            this.txtPloegPrmC = new System.Windows.Forms.TextBox();
            this.Label33 = new System.Windows.Forms.Label();
            this.Label34 = new System.Windows.Forms.Label();
            this.Label35 = new System.Windows.Forms.Label();
            this.lblPhysicalPloughWidth = new System.Windows.Forms.Label();
            this.Label37 = new System.Windows.Forms.Label();
            this.Label38 = new System.Windows.Forms.Label();
            this.Label39 = new System.Windows.Forms.Label();
            this.lblSensorPolynome = new System.Windows.Forms.Label();
            this.numMaxPloeg = new System.Windows.Forms.NumericUpDown();
            this.numMinPloeg = new System.Windows.Forms.NumericUpDown();
            this.Label67 = new System.Windows.Forms.Label();
            this.lblUserPloughWidth = new System.Windows.Forms.Label();
            this.numMinPloegUser = new System.Windows.Forms.NumericUpDown();
            this.numMaxPloegUser = new System.Windows.Forms.NumericUpDown();
            this.Label69 = new System.Windows.Forms.Label();
            this.Label70 = new System.Windows.Forms.Label();
            this.grpManualSteering = new System.Windows.Forms.GroupBox();
            this.lblAI_Ploeg = new System.Windows.Forms.Label();
            this.pgbAI_Ploeg = new System.Windows.Forms.ProgressBar();
            this.btnAutoCenter = new System.Windows.Forms.Button();
            this.btnNarrow = new System.Windows.Forms.Button();
            this.btnWide = new System.Windows.Forms.Button();
            this.lblPloegBreedte = new System.Windows.Forms.Label();
            this.tmrUpdate = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.grpInstellingen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPloeg_DodeBand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxPloeg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMinPloeg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMinPloegUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxPloegUser)).BeginInit();
            this.grpManualSteering.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpInstellingen
            // 
            this.grpInstellingen.Controls.Add(this.chkUseAnalogOutput);
            this.grpInstellingen.Controls.Add(this.chkInvertLR);
            this.grpInstellingen.Controls.Add(this.lblDeadBand);
            this.grpInstellingen.Controls.Add(this.Label80);
            this.grpInstellingen.Controls.Add(this.numPloeg_DodeBand);
            this.grpInstellingen.Controls.Add(this.Label32);
            this.grpInstellingen.Controls.Add(this.txtPloegPrmA);
            this.grpInstellingen.Controls.Add(this.txtPloegPrmD);
            this.grpInstellingen.Controls.Add(this.txtPloegPrmB);
            this.grpInstellingen.Controls.Add(this.txtPloegPrmC);
            this.grpInstellingen.Controls.Add(this.Label33);
            this.grpInstellingen.Controls.Add(this.Label34);
            this.grpInstellingen.Controls.Add(this.Label35);
            this.grpInstellingen.Controls.Add(this.lblPhysicalPloughWidth);
            this.grpInstellingen.Controls.Add(this.Label37);
            this.grpInstellingen.Controls.Add(this.Label38);
            this.grpInstellingen.Controls.Add(this.Label39);
            this.grpInstellingen.Controls.Add(this.lblSensorPolynome);
            this.grpInstellingen.Controls.Add(this.numMaxPloeg);
            this.grpInstellingen.Controls.Add(this.numMinPloeg);
            this.grpInstellingen.Controls.Add(this.Label67);
            this.grpInstellingen.Controls.Add(this.lblUserPloughWidth);
            this.grpInstellingen.Controls.Add(this.numMinPloegUser);
            this.grpInstellingen.Controls.Add(this.numMaxPloegUser);
            this.grpInstellingen.Controls.Add(this.Label69);
            this.grpInstellingen.Controls.Add(this.Label70);
            this.grpInstellingen.Location = new System.Drawing.Point(3, 3);
            this.grpInstellingen.Name = "grpInstellingen";
            this.grpInstellingen.Size = new System.Drawing.Size(304, 261);
            this.grpInstellingen.TabIndex = 9;
            this.grpInstellingen.TabStop = false;
            this.grpInstellingen.Text = "Instellingen";
            // 
            // chkUseAnalogOutput
            // 
            this.chkUseAnalogOutput.Enabled = false;
            this.chkUseAnalogOutput.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkUseAnalogOutput.Location = new System.Drawing.Point(19, 233);
            this.chkUseAnalogOutput.Name = "chkUseAnalogOutput";
            this.chkUseAnalogOutput.Size = new System.Drawing.Size(261, 16);
            this.chkUseAnalogOutput.TabIndex = 16;
            this.chkUseAnalogOutput.Text = "Gebruik 2e hydrauliek controller";
            this.chkUseAnalogOutput.CheckedChanged += new System.EventHandler(this.chkUseAnalogOutput_CheckedChanged);
            // 
            // chkInvertLR
            // 
            this.chkInvertLR.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkInvertLR.Location = new System.Drawing.Point(19, 211);
            this.chkInvertLR.Name = "chkInvertLR";
            this.chkInvertLR.Size = new System.Drawing.Size(261, 16);
            this.chkInvertLR.TabIndex = 16;
            this.chkInvertLR.Text = "Inverteer links/rechts";
            this.chkInvertLR.CheckedChanged += new System.EventHandler(this.chkInvertLR_CheckedChanged);
            // 
            // lblDeadBand
            // 
            this.lblDeadBand.Location = new System.Drawing.Point(16, 122);
            this.lblDeadBand.Name = "lblDeadBand";
            this.lblDeadBand.Size = new System.Drawing.Size(112, 16);
            this.lblDeadBand.TabIndex = 13;
            this.lblDeadBand.Text = "Dode band:";
            this.lblDeadBand.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label80
            // 
            this.Label80.Location = new System.Drawing.Point(202, 122);
            this.Label80.Name = "Label80";
            this.Label80.Size = new System.Drawing.Size(24, 16);
            this.Label80.TabIndex = 12;
            this.Label80.Text = "cm";
            this.Label80.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numPloeg_DodeBand
            // 
            this.numPloeg_DodeBand.Location = new System.Drawing.Point(144, 120);
            this.numPloeg_DodeBand.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numPloeg_DodeBand.Name = "numPloeg_DodeBand";
            this.numPloeg_DodeBand.Size = new System.Drawing.Size(56, 20);
            this.numPloeg_DodeBand.TabIndex = 11;
            // 
            // Label32
            // 
            this.Label32.Location = new System.Drawing.Point(128, 26);
            this.Label32.Name = "Label32";
            this.Label32.Size = new System.Drawing.Size(16, 16);
            this.Label32.TabIndex = 1;
            this.Label32.Text = "a:";
            this.Label32.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPloegPrmA
            // 
            this.txtPloegPrmA.Location = new System.Drawing.Point(144, 24);
            this.txtPloegPrmA.Name = "txtPloegPrmA";
            this.txtPloegPrmA.Size = new System.Drawing.Size(56, 20);
            this.txtPloegPrmA.TabIndex = 3;
            this.txtPloegPrmA.Text = "0,00";
            // 
            // txtPloegPrmD
            // 
            this.txtPloegPrmD.Location = new System.Drawing.Point(144, 96);
            this.txtPloegPrmD.Name = "txtPloegPrmD";
            this.txtPloegPrmD.Size = new System.Drawing.Size(56, 20);
            this.txtPloegPrmD.TabIndex = 6;
            this.txtPloegPrmD.Text = "0,00";
            // 
            // txtPloegPrmB
            // 
            this.txtPloegPrmB.Location = new System.Drawing.Point(144, 48);
            this.txtPloegPrmB.Name = "txtPloegPrmB";
            this.txtPloegPrmB.Size = new System.Drawing.Size(56, 20);
            this.txtPloegPrmB.TabIndex = 4;
            this.txtPloegPrmB.Text = "0,00";
            // 
            // txtPloegPrmC
            // 
            this.txtPloegPrmC.Location = new System.Drawing.Point(144, 72);
            this.txtPloegPrmC.Name = "txtPloegPrmC";
            this.txtPloegPrmC.Size = new System.Drawing.Size(56, 20);
            this.txtPloegPrmC.TabIndex = 5;
            this.txtPloegPrmC.Text = "0,00";
            // 
            // Label33
            // 
            this.Label33.Location = new System.Drawing.Point(128, 50);
            this.Label33.Name = "Label33";
            this.Label33.Size = new System.Drawing.Size(16, 16);
            this.Label33.TabIndex = 1;
            this.Label33.Text = "b:";
            this.Label33.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label34
            // 
            this.Label34.Location = new System.Drawing.Point(128, 74);
            this.Label34.Name = "Label34";
            this.Label34.Size = new System.Drawing.Size(16, 16);
            this.Label34.TabIndex = 1;
            this.Label34.Text = "c:";
            this.Label34.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label35
            // 
            this.Label35.Location = new System.Drawing.Point(128, 98);
            this.Label35.Name = "Label35";
            this.Label35.Size = new System.Drawing.Size(16, 16);
            this.Label35.TabIndex = 1;
            this.Label35.Text = "d:";
            this.Label35.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPhysicalPloughWidth
            // 
            this.lblPhysicalPloughWidth.Location = new System.Drawing.Point(16, 162);
            this.lblPhysicalPloughWidth.Name = "lblPhysicalPloughWidth";
            this.lblPhysicalPloughWidth.Size = new System.Drawing.Size(120, 16);
            this.lblPhysicalPloughWidth.TabIndex = 1;
            this.lblPhysicalPloughWidth.Text = "Ploegbreedte (fysiek):";
            this.lblPhysicalPloughWidth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label37
            // 
            this.Label37.Location = new System.Drawing.Point(144, 144);
            this.Label37.Name = "Label37";
            this.Label37.Size = new System.Drawing.Size(32, 16);
            this.Label37.TabIndex = 1;
            this.Label37.Text = "Min:";
            this.Label37.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label38
            // 
            this.Label38.Location = new System.Drawing.Point(282, 162);
            this.Label38.Name = "Label38";
            this.Label38.Size = new System.Drawing.Size(16, 16);
            this.Label38.TabIndex = 5;
            this.Label38.Text = "m";
            this.Label38.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label39
            // 
            this.Label39.Location = new System.Drawing.Point(202, 162);
            this.Label39.Name = "Label39";
            this.Label39.Size = new System.Drawing.Size(16, 16);
            this.Label39.TabIndex = 5;
            this.Label39.Text = "m";
            this.Label39.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSensorPolynome
            // 
            this.lblSensorPolynome.Location = new System.Drawing.Point(16, 59);
            this.lblSensorPolynome.Name = "lblSensorPolynome";
            this.lblSensorPolynome.Size = new System.Drawing.Size(104, 20);
            this.lblSensorPolynome.TabIndex = 1;
            this.lblSensorPolynome.Text = "Sensor polynome:";
            this.lblSensorPolynome.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numMaxPloeg
            // 
            this.numMaxPloeg.DecimalPlaces = 2;
            this.numMaxPloeg.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numMaxPloeg.Location = new System.Drawing.Point(224, 160);
            this.numMaxPloeg.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            65536});
            this.numMaxPloeg.Name = "numMaxPloeg";
            this.numMaxPloeg.Size = new System.Drawing.Size(56, 20);
            this.numMaxPloeg.TabIndex = 10;
            this.numMaxPloeg.ValueChanged += new System.EventHandler(this.numMaxPloeg_ValueChanged);
            // 
            // numMinPloeg
            // 
            this.numMinPloeg.DecimalPlaces = 2;
            this.numMinPloeg.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numMinPloeg.Location = new System.Drawing.Point(144, 160);
            this.numMinPloeg.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            65536});
            this.numMinPloeg.Name = "numMinPloeg";
            this.numMinPloeg.Size = new System.Drawing.Size(56, 20);
            this.numMinPloeg.TabIndex = 10;
            this.numMinPloeg.ValueChanged += new System.EventHandler(this.numMinPloeg_ValueChanged);
            // 
            // Label67
            // 
            this.Label67.Location = new System.Drawing.Point(224, 144);
            this.Label67.Name = "Label67";
            this.Label67.Size = new System.Drawing.Size(32, 16);
            this.Label67.TabIndex = 1;
            this.Label67.Text = "Max:";
            this.Label67.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUserPloughWidth
            // 
            this.lblUserPloughWidth.Location = new System.Drawing.Point(16, 186);
            this.lblUserPloughWidth.Name = "lblUserPloughWidth";
            this.lblUserPloughWidth.Size = new System.Drawing.Size(120, 16);
            this.lblUserPloughWidth.TabIndex = 1;
            this.lblUserPloughWidth.Text = "Ploegbreedte (gebruiker):";
            this.lblUserPloughWidth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numMinPloegUser
            // 
            this.numMinPloegUser.DecimalPlaces = 2;
            this.numMinPloegUser.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numMinPloegUser.Location = new System.Drawing.Point(144, 184);
            this.numMinPloegUser.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            65536});
            this.numMinPloegUser.Name = "numMinPloegUser";
            this.numMinPloegUser.Size = new System.Drawing.Size(56, 20);
            this.numMinPloegUser.TabIndex = 10;
            this.numMinPloegUser.ValueChanged += new System.EventHandler(this.numMinPloegUser_ValueChanged);
            // 
            // numMaxPloegUser
            // 
            this.numMaxPloegUser.DecimalPlaces = 2;
            this.numMaxPloegUser.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numMaxPloegUser.Location = new System.Drawing.Point(224, 184);
            this.numMaxPloegUser.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            65536});
            this.numMaxPloegUser.Name = "numMaxPloegUser";
            this.numMaxPloegUser.Size = new System.Drawing.Size(56, 20);
            this.numMaxPloegUser.TabIndex = 10;
            this.numMaxPloegUser.ValueChanged += new System.EventHandler(this.numMaxPloegUser_ValueChanged);
            // 
            // Label69
            // 
            this.Label69.Location = new System.Drawing.Point(202, 186);
            this.Label69.Name = "Label69";
            this.Label69.Size = new System.Drawing.Size(16, 16);
            this.Label69.TabIndex = 5;
            this.Label69.Text = "m";
            this.Label69.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label70
            // 
            this.Label70.Location = new System.Drawing.Point(282, 186);
            this.Label70.Name = "Label70";
            this.Label70.Size = new System.Drawing.Size(16, 16);
            this.Label70.TabIndex = 5;
            this.Label70.Text = "m";
            this.Label70.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpManualSteering
            // 
            this.grpManualSteering.Controls.Add(this.lblAI_Ploeg);
            this.grpManualSteering.Controls.Add(this.pgbAI_Ploeg);
            this.grpManualSteering.Controls.Add(this.btnAutoCenter);
            this.grpManualSteering.Controls.Add(this.btnNarrow);
            this.grpManualSteering.Controls.Add(this.btnWide);
            this.grpManualSteering.Controls.Add(this.lblPloegBreedte);
            this.grpManualSteering.Location = new System.Drawing.Point(313, 3);
            this.grpManualSteering.Name = "grpManualSteering";
            this.grpManualSteering.Size = new System.Drawing.Size(256, 174);
            this.grpManualSteering.TabIndex = 11;
            this.grpManualSteering.TabStop = false;
            this.grpManualSteering.Text = "Manuele aansturing";
            // 
            // lblAI_Ploeg
            // 
            this.lblAI_Ploeg.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAI_Ploeg.Location = new System.Drawing.Point(96, 64);
            this.lblAI_Ploeg.Name = "lblAI_Ploeg";
            this.lblAI_Ploeg.Size = new System.Drawing.Size(72, 16);
            this.lblAI_Ploeg.TabIndex = 5;
            this.lblAI_Ploeg.Text = "0,00 V";
            this.lblAI_Ploeg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pgbAI_Ploeg
            // 
            this.pgbAI_Ploeg.Location = new System.Drawing.Point(16, 104);
            this.pgbAI_Ploeg.Name = "pgbAI_Ploeg";
            this.pgbAI_Ploeg.Size = new System.Drawing.Size(224, 16);
            this.pgbAI_Ploeg.TabIndex = 6;
            this.pgbAI_Ploeg.Value = 5;
            // 
            // btnAutoCenter
            // 
            this.btnAutoCenter.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnAutoCenter.Location = new System.Drawing.Point(16, 130);
            this.btnAutoCenter.Name = "btnAutoCenter";
            this.btnAutoCenter.Size = new System.Drawing.Size(224, 26);
            this.btnAutoCenter.TabIndex = 0;
            this.btnAutoCenter.Text = "auto-center";
            this.btnAutoCenter.Click += new System.EventHandler(this.btnAutoCenter_Click);
            // 
            // btnNarrow
            // 
            this.btnNarrow.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnNarrow.Location = new System.Drawing.Point(16, 24);
            this.btnNarrow.Name = "btnNarrow";
            this.btnNarrow.Size = new System.Drawing.Size(75, 72);
            this.btnNarrow.TabIndex = 0;
            this.btnNarrow.Text = "SMALLER";
            this.btnNarrow.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnPloeg_Smaller_MouseDown);
            this.btnNarrow.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnPloeg_Smaller_MouseUp);
            // 
            // btnWide
            // 
            this.btnWide.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnWide.Location = new System.Drawing.Point(168, 24);
            this.btnWide.Name = "btnWide";
            this.btnWide.Size = new System.Drawing.Size(75, 72);
            this.btnWide.TabIndex = 0;
            this.btnWide.Text = "BREDER";
            this.btnWide.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnPloeg_Breder_MouseDown);
            this.btnWide.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnPloeg_Breder_MouseUp);
            // 
            // lblPloegBreedte
            // 
            this.lblPloegBreedte.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPloegBreedte.Location = new System.Drawing.Point(96, 40);
            this.lblPloegBreedte.Name = "lblPloegBreedte";
            this.lblPloegBreedte.Size = new System.Drawing.Size(72, 16);
            this.lblPloegBreedte.TabIndex = 5;
            this.lblPloegBreedte.Text = "0,00 m";
            this.lblPloegBreedte.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tmrUpdate
            // 
            this.tmrUpdate.Tick += new System.EventHandler(this.tmrUpdate_Tick);
            // 
            // ucPloeg
            // 
            this.Controls.Add(this.grpManualSteering);
            this.Controls.Add(this.grpInstellingen);
            this.Name = "ucPloeg";
            this.Size = new System.Drawing.Size(577, 284);
            this.VisibleChanged += new System.EventHandler(this.ucPlough_VisibleChanged);
            this.grpInstellingen.ResumeLayout(false);
            this.grpInstellingen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPloeg_DodeBand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxPloeg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMinPloeg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMinPloegUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxPloegUser)).EndInit();
            this.grpManualSteering.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
