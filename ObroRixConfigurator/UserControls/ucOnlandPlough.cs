/*
 * A WinForms panel for the onland plough side-shift. It loads one machine's plough steering
 * settings into its controls, lets the user edit them, calibrate a position sensor and jog the
 * plough left or right, then writes the edits back when validated. LoadSettings must run first
 * with a non-null controller: it builds the OnlandPloughSteering object that almost every handler
 * uses without a check, then fills the controls. Some edits reach the settings at once through
 * change handlers, while others are copied only by ValidateOnlandPloughSettings. While the panel
 * is visible, a timer polls the steering object and shows the live sensor voltage and plough
 * width.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ObroRix;
using Mivatix.Common;
using Mivatix.Nav;
using ObroRix.Configurator;
using ObroRix.Configurator.Forms;
namespace ObroRix.Configurator.UserControls
{
    #region Class ucOnlandPlough
    public class ucOnlandPlough : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Gate for validation and the update timer; it becomes true only after a non-null
        /// controller has been loaded and the controls filled.
        /// </summary>
        private bool settingsLoaded = false;
        /// <summary>
        /// Source of the machine settings, the DAC and CAN objects, and the label texts; it stays
        /// null until LoadSettings.
        /// </summary>
        private Controller appController;
        /// <summary>
        /// Live steering object built from the active machine's plough settings; each LoadSettings
        /// call with a controller replaces it.
        /// </summary>
        private OnlandPloughSteering steering = null;

        #region Form Objects Declaration
        /// <summary>
        /// Designer-created controls; the value and voltage labels among them get their text at run
        /// time, the rest keep designer or controller text.
        /// </summary>
        internal System.Windows.Forms.GroupBox grpSteering;
        private System.Windows.Forms.ComboBox cmbSteeringType;
        internal System.Windows.Forms.Label lblSampleDistance;
        internal System.Windows.Forms.Label Label54;
        internal System.Windows.Forms.Label lblPulseLength;
        internal System.Windows.Forms.Label Label56;
        internal System.Windows.Forms.Label label11;
        internal System.Windows.Forms.Label Label31;
        internal System.Windows.Forms.CheckBox chkInvertLeftRight;
        internal System.Windows.Forms.NumericUpDown numAutoCenterMargin;
        internal System.Windows.Forms.NumericUpDown numPulseLength;
        internal System.Windows.Forms.NumericUpDown numAOutDodebandRight;
        internal System.Windows.Forms.NumericUpDown numAOutDodebandLeft;
        internal System.Windows.Forms.NumericUpDown numAOutRange;
        internal System.Windows.Forms.NumericUpDown numAOutChannel;
        internal System.Windows.Forms.NumericUpDown numRangeMin;
        internal System.Windows.Forms.Label lblMarge;
        internal System.Windows.Forms.Label label9;
        internal System.Windows.Forms.Label lblDeadBandLeft;
        internal System.Windows.Forms.Label lblOutputRange;
        internal System.Windows.Forms.Label lblAnalogOutput;
        internal System.Windows.Forms.Label lblSteeringType;
        internal System.Windows.Forms.Label lblErrorRange;
        internal System.Windows.Forms.Label lblUntil;
        internal System.Windows.Forms.Label label4;
        internal System.Windows.Forms.Label Label178;
        internal System.Windows.Forms.NumericUpDown numRangeMax;
        internal System.Windows.Forms.NumericUpDown numSampleDistance;
        internal System.Windows.Forms.CheckBox chkSensorAvailable;
        internal System.Windows.Forms.CheckBox chkHasAutoCenter;
        private System.Windows.Forms.GroupBox grpManualSteering;
        internal System.Windows.Forms.Button btnLeft;
        internal System.Windows.Forms.Button btnRight;
        private System.Windows.Forms.GroupBox grpSensorSettings;
        private System.Windows.Forms.Button btnSetVLeft;
        internal System.Windows.Forms.Label label10;
        internal System.Windows.Forms.Label label8;
        internal System.Windows.Forms.NumericUpDown numWidthRight;
        internal System.Windows.Forms.NumericUpDown numWidthLeft;
        internal System.Windows.Forms.Label lblRightVoltage;
        internal System.Windows.Forms.Label lblRight;
        internal System.Windows.Forms.Label lblLeftVoltage;
        internal System.Windows.Forms.Label lblLeft;
        internal System.Windows.Forms.Label lblSensorValue;
        private System.Windows.Forms.Button btnSetVRight;
        internal System.Windows.Forms.Label lblActualPloughWidth;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Timer tmrUpdate;
		private System.Windows.Forms.Button btnConnectToStu;
        internal System.Windows.Forms.Label lblSteeringSystem;
        internal System.Windows.Forms.Label label2;
        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.Label label3;
        internal System.Windows.Forms.Label label5;
        internal System.Windows.Forms.NumericUpDown numPWM;
        #endregion


        #region Constructor and Init

        public ucOnlandPlough()
        {
            // Must come first, because InitCombos uses cmbSteeringType, which exists only after
            // this call.
            InitializeComponent();

            InitCombos();
        }

        /// <summary>
        /// Item order must follow the SteeringType values, because the selected index is cast
        /// straight to SteeringType and back: index 0 is Digital, 1 OnOff, 2 Prop.
        /// </summary>
        void InitCombos()
        {
            // BeginUpdate and EndUpdate suspend redrawing while the three items are added.
            cmbSteeringType.BeginUpdate();
            cmbSteeringType.Items.Add("Digital (default)");
            cmbSteeringType.Items.Add("Analog (on/off)");
            cmbSteeringType.Items.Add("Analog (prop.)");
            // No item is selected until SetLabels sets SelectedIndex from the settings.
            cmbSteeringType.Text = "";
            cmbSteeringType.EndUpdate();
        }

        /// <summary>
        /// Applies the label texts, then copies steering.Settings into every control. It also runs
        /// after validation and after SetDefaults, so the controls always show the current settings
        /// object.
        /// </summary>
        private void SetLabels()
        {
            // Group boxes take no tooltip; the labels, check box and buttons below share the
            // single toolTip1 component.
            appController.SetControlLabel(grpSensorSettings);
            appController.SetControlLabel(grpManualSteering);
            appController.SetControlLabel(grpSteering);
            appController.SetControlLabel(lblSampleDistance, toolTip1);
            appController.SetControlLabel(lblPulseLength, toolTip1);
            appController.SetControlLabel(lblMarge, toolTip1);
            appController.SetControlLabel(lblDeadBandLeft, toolTip1);
            appController.SetControlLabel(lblOutputRange, toolTip1);
            appController.SetControlLabel(lblAnalogOutput, toolTip1);
            appController.SetControlLabel(lblSteeringType, toolTip1);
            appController.SetControlLabel(lblErrorRange, toolTip1);
            appController.SetControlLabel(lblUntil, toolTip1);
            appController.SetControlLabel(lblLeft, toolTip1);
            appController.SetControlLabel(lblRight, toolTip1);
            appController.SetControlLabel(chkInvertLeftRight, toolTip1);
            appController.SetControlLabel(btnLeft, toolTip1);
            appController.SetControlLabel(btnRight, toolTip1);
            // Runs after SetControlLabel so the upper-casing applies to whatever text that call
            // gave the buttons.
            btnLeft.Text = btnLeft.Text.ToUpper();
            btnRight.Text = btnRight.Text.ToUpper();
                        
            // A zero is treated as "never set" and replaced before the controls are filled.
            // Several controls have a minimum above zero (pulse length 100, range max 10, sample
            // distance 0.1, output range 3), and NumericUpDown throws ArgumentOutOfRangeException
            // when Value is set outside its Minimum..Maximum.
            if (steering.Settings.MaxInputError == 0) steering.Settings.MaxInputError = 0.2f;
            if (steering.Settings.PulseLength == 0) steering.Settings.PulseLength = 300;
            if (steering.Settings.SampleDistance == 0) steering.Settings.SampleDistance = 0.5f;
            if (steering.Settings.AnalogOutRange == 0) steering.Settings.AnalogOutRange = 5;
            // The designer sets no Maximum on numPWM, so the NumericUpDown default of 100 applies,
            // and an unset PWM becomes 100 %.
            if (steering.Settings.PWM == 0) steering.Settings.PWM = (int)numPWM.Maximum;

            // Setting SelectedIndex raises SelectedIndexChanged, which writes the type back and
            // enables or disables the pulse and analog fields to match.
            cmbSteeringType.SelectedIndex = (int)steering.Settings.Type;
            // Error range is held in metres and shown in centimetres, so 0.2 m shows as 20 cm.
            // numRangeMin accepts 0..10 and numRangeMax accepts 10..100.
            numRangeMin.Value = (decimal)(steering.Settings.MinInputError * 100.0f);
            numRangeMax.Value = (decimal)(steering.Settings.MaxInputError * 100.0f);
            // The default of 300 lies inside the control's 100..2000 range.
            numPulseLength.Value = steering.Settings.PulseLength;
            numSampleDistance.Value = (decimal)steering.Settings.SampleDistance;
            // The channel control accepts only 0 or 1, so a stored channel outside that range
            // makes this assignment throw.
            numAOutChannel.Value = (decimal)steering.Settings.AnalogOutChannel;
            numAOutRange.Value = (decimal)steering.Settings.AnalogOutRange;
            // Setting a dead-band value raises its ValueChanged handler when the value differs,
            // which writes the same number back into steering.Settings.
            numAOutDodebandLeft.Value = (decimal)steering.Settings.AnalogOutDBLeft;
            numAOutDodebandRight.Value = (decimal)steering.Settings.AnalogOutDBRight;
            // CheckedChanged fires only on a real change and then writes the same flag back to
            // steering.Settings.
            chkInvertLeftRight.Checked = steering.Settings.Inverted;
            // The box starts unchecked, so a config with a sensor raises CheckedChanged here,
            // enabling the sensor group. Without a sensor no event fires and the group stays
            // disabled as designed.
            chkSensorAvailable.Checked = steering.Settings.HasSensor;
            // F2 gives two decimals in the current culture, so 2.5 shows as "2,50 Volt = " under a
            // comma-decimal culture.
            lblLeftVoltage.Text = String.Format("{0:F2} Volt = ", steering.Settings.Sensor.Left);
            lblRightVoltage.Text = String.Format("{0:F2} Volt = ", steering.Settings.Sensor.Right);
            chkHasAutoCenter.Checked = steering.Settings.HasAutoCenter;
            // The margin control accepts 0..0.5 in steps of 0.05.
            numAutoCenterMargin.Value = (decimal)steering.Settings.AutoCenterMargin;
            // A changed width raises the width handlers, which copy it into the machine's
            // OnlandPlough settings.
            numWidthLeft.Value = (decimal)steering.Settings.PloughWidthLeft;
            numWidthRight.Value = (decimal)steering.Settings.PloughWidthRight;
            // Comes after the zero replacement above, so the value is at least the control's
            // minimum of 10 unless a stored PWM lies between 1 and 9.
            numPWM.Value = (decimal)steering.Settings.PWM;
           
        }

        /// <summary>
        /// With a null controller nothing is built and settingsLoaded stays false, so validation
        /// passes and the update timer never starts.
        /// </summary>
        public void LoadSettings(Controller controller)
        {
            // Assigned even when null, so the handlers see whatever controller was passed last.
            appController = controller;

            if (appController != null)
            {
                // The steering object wraps the active machine's plough settings and the
                // controller's OrDAC.
                steering = new OnlandPloughSteering(appController.orSettings.ActiveMachine.OnlandPlough, appController.OrDAC);
                // SetLabels reads steering.Settings, so it must follow the construction.
                SetLabels();
                // Set last, so the timer and validation act only once the controls hold loaded
                // values.
                settingsLoaded = true;
            }
        }

        #endregion
        /// <summary>
        /// Returns false only when a sensor is enabled but its calibration is invalid; in that case
        /// nothing is stored. A conversion failure is rethrown instead of returning false. When the
        /// auxiliary output is neither OnlandPlough nor OnlandPloughCan, nothing is written and true is
        /// returned.
        /// </summary>
        public bool ValidateOnlandPloughSettings()
        {
            // Before LoadSettings there is no controller or steering object to read from.
            if (!settingsLoaded) return true;

            // Only the two plough auxiliary types store anything; any other guidance type skips
            // straight to true.
            if (appController.orSettings.ActiveMachine.Guidance.Aux == GuidanceType.OnlandPlough ||
                appController.orSettings.ActiveMachine.Guidance.Aux == GuidanceType.OnlandPloughCan)
            {
                if (steering != null)
                {
                    // Cleared before the sensor check, so it is reset even when validation then
                    // fails.
                    steering.AutoCenterWidth = 0;
                    // The check runs before any value is copied, so an invalid sensor leaves the
                    // stored settings unchanged.
                    if (steering.Settings.HasSensor && !steering.Settings.Sensor.Valid)
                    {
                        MessageBox.Show(this, "Sensor used, but configuration is invalid!\r\nSensor values should be between 0.5V and 4.5V.\r\nSettings are not stored!",
                            "Warning",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        return (false);
                    }
                }

                try
                {
                    // Centimetres back to metres: 20 cm becomes 0.2 m.
                    appController.orSettings.ActiveMachine.OnlandPlough.MinInputError = (Convert.ToSingle(numRangeMin.Value) / 100.0f);
                    // Error range, sample distance, pulse length and the auto-center flag have no
                    // change handlers, so this method is the only place they reach the machine
                    // settings.
                    appController.orSettings.ActiveMachine.OnlandPlough.MaxInputError = (Convert.ToSingle(numRangeMax.Value) / 100.0f);
                    appController.orSettings.ActiveMachine.OnlandPlough.SampleDistance = Convert.ToSingle(numSampleDistance.Value);
                    appController.orSettings.ActiveMachine.OnlandPlough.PulseLength = Convert.ToInt32(numPulseLength.Value);
                    // The analog output fields are also written live by their handlers into
                    // steering.Settings; here they go into the machine settings.
                    appController.orSettings.ActiveMachine.OnlandPlough.AnalogOutChannel = Convert.ToInt32(numAOutChannel.Value);
                    appController.orSettings.ActiveMachine.OnlandPlough.AnalogOutRange = Convert.ToSingle(numAOutRange.Value);
                    appController.orSettings.ActiveMachine.OnlandPlough.AnalogOutDBLeft = Convert.ToSingle(numAOutDodebandLeft.Value);
                    appController.orSettings.ActiveMachine.OnlandPlough.AnalogOutDBRight = Convert.ToSingle(numAOutDodebandRight.Value);

                    appController.orSettings.ActiveMachine.OnlandPlough.HasAutoCenter = chkHasAutoCenter.Checked;
                    // Plough widths, sensor voltages and HasSensor are not copied here, because
                    // their handlers already wrote them into the machine settings.
                    appController.orSettings.ActiveMachine.OnlandPlough.AutoCenterMargin = Convert.ToSingle(numAutoCenterMargin.Value);
                }
                catch (Exception ex)
                {
                    // The original exception is kept as InnerException so the details can still be
                    // shown.
                    throw new Exception("In tabblad PLOEG staat een fout. \r\n Zie status venster voor details.", ex);
                }

                // Reloads the controls from the settings just written.
                SetLabels();

                return (true);
            
            }
            
            return (true);
        }

        /// <summary>
        /// Resets the settings object, then refreshes every control from it.
        /// </summary>
        public void SetDefaults()
        {
            // Requires a prior LoadSettings with a controller, since steering is used without a
            // check.
            steering.Settings.SetDefaults();
            // SetLabels also re-applies the zero replacements, so a default of zero for PWM ends
            // up as 100.
            SetLabels();
        }

        #region Form Events

		/// <summary>
		/// The button is shown only in CAN mode, which the VisibleChanged handler sets.
		/// </summary>
		private void btnConnectToStu_Click(object sender, System.EventArgs e)
		{
			// ShowDialog blocks until the form closes, so the CAN state below is read after the
			// connection attempt.
			Forms.frmConnectToCanModule form = new Forms.frmConnectToCanModule(appController, Forms.frmConnectToCanModule.CanFunction.OnlandPloughController);
			// ParentForm is passed as the owner, so the dialog stays on top of the form that hosts
			// this panel.
			form.ShowDialog(this.ParentForm);
			// myINC is handed over only when a plough controller was found. Otherwise the steering
			// object keeps its previous value.
			if (appController.OrCAN.HasOnlandPloughController)
			{
				// The steering object takes the controller's myINC, so later manual and timed
				// updates can use it.
				steering.myINC = appController.OrCAN.myINC;
			}
		}

        private void btnSetVLeft_Click(object sender, System.EventArgs e)
        {
            // Whatever reading is current when the button is pressed becomes the left calibration
            // voltage. It goes into the machine settings and the label.
            float valueLeft = steering.SensorValue;
            // Written to the machine settings directly; the validity check in
            // ValidateOnlandPloughSettings reads steering.Settings.Sensor instead.
            appController.orSettings.ActiveMachine.OnlandPlough.Sensor.Left = valueLeft;
            // Same two-decimal format that SetLabels uses for the stored voltage.
            lblLeftVoltage.Text = String.Format("{0:F2} Volt = ", valueLeft);
            // PloughWidthMax is the larger of the two widths; with left 1.2 m and right 0.9 m it
            // is 1.2 m.
            steering.Settings.PloughWidthMax = Math.Max(steering.Settings.PloughWidthLeft, steering.Settings.PloughWidthRight);
        }

        private void btnSetVRight_Click(object sender, System.EventArgs e)
        {
            // The same capture as for the left side, using the right calibration voltage.
            float valueRight = steering.SensorValue;
            // Stores the right-side voltage in the machine settings.
            appController.orSettings.ActiveMachine.OnlandPlough.Sensor.Right = valueRight;
            lblRightVoltage.Text = String.Format("{0:F2} Volt = ", valueRight);
            // Recomputed on either capture, so PloughWidthMax holds the larger width after both
            // sides have been set.
            steering.Settings.PloughWidthMax = Math.Max(steering.Settings.PloughWidthLeft, steering.Settings.PloughWidthRight);
        }

        /// <summary>
        /// Steering is active only while the mouse button is held. MouseDown starts the override
        /// (true for left, false for right) and MouseUp releases it.
        /// </summary>
        private void btnLeft_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // e.Button is not checked, so any mouse button starts steering.
            steering.ManualOverride(true);
        }
        private void btnLeft_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Releasing the button anywhere after a press ends the override, since a button
            // captures the mouse until release.
            steering.ManualRelease();
        }
        private void btnRight_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // false selects right, matching the left button's true.
            steering.ManualOverride(false);
        }
        private void btnRight_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            steering.ManualRelease();
        }
        private void chkInvertSteering_CheckedChanged(object sender, System.EventArgs e)
        {
            // Written only to steering.Settings; validation does not copy this flag.
            steering.Settings.Inverted = chkInvertLeftRight.Checked;
        }

        /// <summary>
        /// The sensor group is usable only with a sensor, and the flag is written both to the
        /// stored settings and to the live steering object.
        /// </summary>
        private void chkSensorAvailable_CheckedChanged(object sender, System.EventArgs e)
        {
            // The sensor group holds the calibration buttons, the widths and the auto-center
            // controls, so all of them turn on or off together.
            grpSensorSettings.Enabled = chkSensorAvailable.Checked;
            appController.orSettings.ActiveMachine.OnlandPlough.HasSensor = chkSensorAvailable.Checked;
            // The live steering object gets the flag at once, so the next timer tick already uses
            // or ignores the sensor.
            steering.HasSensor = chkSensorAvailable.Checked;
        }

        /// <summary>
        /// Digital uses pulse length and sample distance. Analog on/off adds the channel and range.
        /// Proportional analog uses the channel, range and both dead bands, but not pulse or sample
        /// distance.
        /// </summary>
        private void cmbSteeringType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The cast relies on the item order set in InitCombos.
            steering.Settings.Type = (SteeringType)cmbSteeringType.SelectedIndex;

            // The three types are mutually exclusive; an index outside 0..2 matches no branch and
            // leaves the Enabled states as they were.
            if (steering.Settings.Type == SteeringType.Digital)
            {
                numPulseLength.Enabled = true;
                numSampleDistance.Enabled = true;
                numAOutChannel.Enabled = false;
                numAOutRange.Enabled = false;
                numAOutDodebandLeft.Enabled = false;
                numAOutDodebandRight.Enabled = false;
            }
            if (steering.Settings.Type == SteeringType.OnOff)
            {
                numPulseLength.Enabled = true;
                numSampleDistance.Enabled = true;
                numAOutChannel.Enabled = true;
                numAOutRange.Enabled = true;
                numAOutDodebandLeft.Enabled = false;
                numAOutDodebandRight.Enabled = false;
            }
            if (steering.Settings.Type == SteeringType.Prop)
            {
                numPulseLength.Enabled = false;
                numSampleDistance.Enabled = false;
                numAOutChannel.Enabled = true;
                numAOutRange.Enabled = true;
                numAOutDodebandLeft.Enabled = true;
                numAOutDodebandRight.Enabled = true;
            }
        }

        private void numAOutChannel_ValueChanged(object sender, System.EventArgs e)
        {
            // Each analog handler writes straight into steering.Settings, so the steering object
            // uses the new value before any validation.
            steering.Settings.AnalogOutChannel = (int)numAOutChannel.Value;
        }
        private void numAOutRange_ValueChanged(object sender, System.EventArgs e)
        {
            steering.Settings.AnalogOutRange = (float)numAOutRange.Value;
        }
        private void numAOutDodebandLeft_ValueChanged(object sender, System.EventArgs e)
        {
            steering.Settings.AnalogOutDBLeft = (float)numAOutDodebandLeft.Value;
        }
        private void numAOutDodebandRight_ValueChanged(object sender, System.EventArgs e)
        {
            steering.Settings.AnalogOutDBRight = (float)numAOutDodebandRight.Value;
        }

        private void numAutoCenterMargin_ValueChanged(object sender, System.EventArgs e)
        {
            // The auto-center margin also goes live here, while its on/off flag is copied only on
            // validation.
            steering.Settings.AutoCenterMargin = (float)numAutoCenterMargin.Value;
        }

        /// <summary>
        /// Widths go straight into the machine settings, not through steering.Settings.
        /// </summary>
        private void numWidthLeft_ValueChanged(object sender, System.EventArgs e)
        {
            appController.orSettings.ActiveMachine.OnlandPlough.PloughWidthLeft = (float)numWidthLeft.Value;
        }

        private void numWidthRight_ValueChanged(object sender, System.EventArgs e)
        {
            // The machine settings receive the new right width at once, like the left width.
            appController.orSettings.ActiveMachine.OnlandPlough.PloughWidthRight = (float)numWidthRight.Value;
        }

        private void numPWM_ValueChanged(object sender, System.EventArgs e)
        {
            // PWM has no copy in validation; this handler is its only write path.
            steering.Settings.PWM = (int)numPWM.Value;
        }

        /// <summary>
        /// Polls the steering object and refreshes the live voltage and width readings on each
        /// tick.
        /// </summary>
        private void tmrUpdate_Tick(object sender, System.EventArgs e)
        {
            // The steering object is polled once per tick, with these fixed arguments, before the
            // labels are refreshed.
            steering.Update(0, 1, false);
            // Runs after Update so the labels show the reading from this tick.
            ShowStatus();
        }

        /// <summary>
        /// The timer runs only while the panel is visible and loaded. Hiding the panel stops the
        /// polling.
        /// </summary>
        private void ucOnlandPlough_VisibleChanged(object sender, EventArgs e)
        {
            // Both conditions are needed: before LoadSettings, steering is null and a tick would
            // fail.
            if (settingsLoaded && this.Visible)
            {
                // The designer sets no Interval, so the timer fires at the default 100 ms.
                tmrUpdate.Enabled = true;
                // The CAN flag follows the guidance auxiliary setting each time the panel is
                // shown.
                steering.Settings.UseCanModule = (appController.orSettings.ActiveMachine.Guidance.Aux == GuidanceType.OnlandPloughCan);
                // With a CAN module the connect button and PWM are offered; without one they are
                // hidden or disabled.
                if (steering.Settings.UseCanModule)
                {
                    lblSteeringSystem.Text = "CAN";
                    btnConnectToStu.Visible = true;
                    numPWM.Enabled = true;
                    // With a CAN module the type is forced to index 0 (digital) and locked. PWM is
                    // editable only in this mode.
                    cmbSteeringType.SelectedIndex = 0;
                    cmbSteeringType.Enabled = false;
                }
                else
                {
                    lblSteeringSystem.Text = "Conventional";
                    btnConnectToStu.Visible = false;
                    numPWM.Enabled = false;
                    // Leaving CAN mode unlocks the type combo but keeps the type it had been
                    // forced to.
                    cmbSteeringType.Enabled = true;
                }
            }
            else
            {
                // Also runs while not loaded, so the timer never ticks without a steering object.
                tmrUpdate.Enabled = false;
            }

        }
        #endregion

        #region Form Functions
        /// <summary>
        /// Sensor voltage and actual plough width both come from the steering object's latest
        /// Update.
        /// </summary>
        private void ShowStatus()
        {
            // Two decimals with the current culture, matching the designer text "0,00 V".
            lblSensorValue.Text = String.Format("{0:F2} V", steering.SensorValue);
            // Two decimals in metres, so 1.2 shows as "1,20 m" under a comma-decimal culture.
            lblActualPloughWidth.Text = String.Format("{0:F2} m", steering.ActualWidth);
        }
        #endregion

        #region Dispose
		/// <summary>
		/// toolTip1 and tmrUpdate were created with components, so disposing it releases the
		/// tooltip and stops the timer.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        #endregion
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Every designer Value is set before its ValueChanged handler is attached, so building the
		/// controls never calls a handler while steering is still null.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.grpSteering = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.numPWM = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.btnConnectToStu = new System.Windows.Forms.Button();
			this.lblSteeringSystem = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.cmbSteeringType = new System.Windows.Forms.ComboBox();
			this.lblSampleDistance = new System.Windows.Forms.Label();
			this.Label54 = new System.Windows.Forms.Label();
			this.lblPulseLength = new System.Windows.Forms.Label();
			this.Label56 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.numPulseLength = new System.Windows.Forms.NumericUpDown();
			this.numAOutDodebandRight = new System.Windows.Forms.NumericUpDown();
			this.numAOutDodebandLeft = new System.Windows.Forms.NumericUpDown();
			this.numAOutRange = new System.Windows.Forms.NumericUpDown();
			this.numAOutChannel = new System.Windows.Forms.NumericUpDown();
			this.numRangeMin = new System.Windows.Forms.NumericUpDown();
			this.label9 = new System.Windows.Forms.Label();
			this.lblDeadBandLeft = new System.Windows.Forms.Label();
			this.lblOutputRange = new System.Windows.Forms.Label();
			this.lblAnalogOutput = new System.Windows.Forms.Label();
			this.lblSteeringType = new System.Windows.Forms.Label();
			this.lblErrorRange = new System.Windows.Forms.Label();
			this.lblUntil = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.Label178 = new System.Windows.Forms.Label();
			this.numRangeMax = new System.Windows.Forms.NumericUpDown();
			this.numSampleDistance = new System.Windows.Forms.NumericUpDown();
			this.chkSensorAvailable = new System.Windows.Forms.CheckBox();
			this.Label31 = new System.Windows.Forms.Label();
			this.chkInvertLeftRight = new System.Windows.Forms.CheckBox();
			this.numAutoCenterMargin = new System.Windows.Forms.NumericUpDown();
			this.lblMarge = new System.Windows.Forms.Label();
			this.chkHasAutoCenter = new System.Windows.Forms.CheckBox();
			this.grpManualSteering = new System.Windows.Forms.GroupBox();
			this.btnLeft = new System.Windows.Forms.Button();
			this.btnRight = new System.Windows.Forms.Button();
			this.lblActualPloughWidth = new System.Windows.Forms.Label();
			this.lblSensorValue = new System.Windows.Forms.Label();
			this.grpSensorSettings = new System.Windows.Forms.GroupBox();
			this.btnSetVRight = new System.Windows.Forms.Button();
			this.btnSetVLeft = new System.Windows.Forms.Button();
			this.label10 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.numWidthRight = new System.Windows.Forms.NumericUpDown();
			this.numWidthLeft = new System.Windows.Forms.NumericUpDown();
			this.lblRightVoltage = new System.Windows.Forms.Label();
			this.lblRight = new System.Windows.Forms.Label();
			this.lblLeftVoltage = new System.Windows.Forms.Label();
			this.lblLeft = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.tmrUpdate = new System.Windows.Forms.Timer(this.components);
			this.grpSteering.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numPWM)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numPulseLength)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numAOutDodebandRight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numAOutDodebandLeft)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numAOutRange)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numAOutChannel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numRangeMin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numRangeMax)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numSampleDistance)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numAutoCenterMargin)).BeginInit();
			this.grpManualSteering.SuspendLayout();
			this.grpSensorSettings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numWidthRight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numWidthLeft)).BeginInit();
			this.SuspendLayout();
			// 
			// grpSteering
			// 
			this.grpSteering.Controls.Add(this.label3);
			this.grpSteering.Controls.Add(this.label5);
			this.grpSteering.Controls.Add(this.numPWM);
			this.grpSteering.Controls.Add(this.label1);
			this.grpSteering.Controls.Add(this.btnConnectToStu);
			this.grpSteering.Controls.Add(this.lblSteeringSystem);
			this.grpSteering.Controls.Add(this.label2);
			this.grpSteering.Controls.Add(this.cmbSteeringType);
			this.grpSteering.Controls.Add(this.lblSampleDistance);
			this.grpSteering.Controls.Add(this.Label54);
			this.grpSteering.Controls.Add(this.lblPulseLength);
			this.grpSteering.Controls.Add(this.Label56);
			this.grpSteering.Controls.Add(this.label11);
			this.grpSteering.Controls.Add(this.numPulseLength);
			this.grpSteering.Controls.Add(this.numAOutDodebandRight);
			this.grpSteering.Controls.Add(this.numAOutDodebandLeft);
			this.grpSteering.Controls.Add(this.numAOutRange);
			this.grpSteering.Controls.Add(this.numAOutChannel);
			this.grpSteering.Controls.Add(this.numRangeMin);
			this.grpSteering.Controls.Add(this.label9);
			this.grpSteering.Controls.Add(this.lblDeadBandLeft);
			this.grpSteering.Controls.Add(this.lblOutputRange);
			this.grpSteering.Controls.Add(this.lblAnalogOutput);
			this.grpSteering.Controls.Add(this.lblSteeringType);
			this.grpSteering.Controls.Add(this.lblErrorRange);
			this.grpSteering.Controls.Add(this.lblUntil);
			this.grpSteering.Controls.Add(this.label4);
			this.grpSteering.Controls.Add(this.Label178);
			this.grpSteering.Controls.Add(this.numRangeMax);
			this.grpSteering.Controls.Add(this.numSampleDistance);
			this.grpSteering.Controls.Add(this.chkSensorAvailable);
			this.grpSteering.Location = new System.Drawing.Point(3, 3);
			this.grpSteering.Name = "grpSteering";
			this.grpSteering.Size = new System.Drawing.Size(264, 312);
			this.grpSteering.TabIndex = 10;
			this.grpSteering.TabStop = false;
			this.grpSteering.Text = "Side-Shift configuratie";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(14, 158);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(83, 16);
			this.label3.TabIndex = 24;
			this.label3.Text = "PWM:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(149, 158);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(32, 16);
			this.label5.TabIndex = 25;
			this.label5.Text = "%";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numPWM
			// 
			this.numPWM.Location = new System.Drawing.Point(103, 156);
			this.numPWM.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.numPWM.Name = "numPWM";
			this.numPWM.Size = new System.Drawing.Size(45, 20);
			this.numPWM.TabIndex = 23;
			this.numPWM.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.numPWM.ValueChanged += new System.EventHandler(this.numPWM_ValueChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(152, 236);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(28, 16);
			this.label1.TabIndex = 22;
			this.label1.Text = "Volt";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnConnectToStu
			// 
			this.btnConnectToStu.Location = new System.Drawing.Point(158, 22);
			this.btnConnectToStu.Name = "btnConnectToStu";
			this.btnConnectToStu.Size = new System.Drawing.Size(61, 23);
			this.btnConnectToStu.TabIndex = 21;
			this.btnConnectToStu.Text = "connect";
			this.btnConnectToStu.UseVisualStyleBackColor = true;
			this.btnConnectToStu.Visible = false;
			this.btnConnectToStu.Click += new System.EventHandler(this.btnConnectToStu_Click);
			// 
			// lblSteeringSystem
			// 
			this.lblSteeringSystem.Location = new System.Drawing.Point(102, 25);
			this.lblSteeringSystem.Name = "lblSteeringSystem";
			this.lblSteeringSystem.Size = new System.Drawing.Size(100, 16);
			this.lblSteeringSystem.TabIndex = 20;
			this.lblSteeringSystem.Text = "Conventional";
			this.lblSteeringSystem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(13, 25);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(77, 16);
			this.label2.TabIndex = 19;
			this.label2.Text = "System type:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbSteeringType
			// 
			this.cmbSteeringType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSteeringType.FormattingEnabled = true;
			this.cmbSteeringType.Location = new System.Drawing.Point(103, 51);
			this.cmbSteeringType.Name = "cmbSteeringType";
			this.cmbSteeringType.Size = new System.Drawing.Size(116, 21);
			this.cmbSteeringType.TabIndex = 15;
			this.cmbSteeringType.SelectedIndexChanged += new System.EventHandler(this.cmbSteeringType_SelectedIndexChanged);
			// 
			// lblSampleDistance
			// 
			this.lblSampleDistance.AutoEllipsis = true;
			this.lblSampleDistance.Location = new System.Drawing.Point(13, 105);
			this.lblSampleDistance.Name = "lblSampleDistance";
			this.lblSampleDistance.Size = new System.Drawing.Size(77, 16);
			this.lblSampleDistance.TabIndex = 5;
			this.lblSampleDistance.Text = "Sample afstand:";
			this.lblSampleDistance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Label54
			// 
			this.Label54.Location = new System.Drawing.Point(149, 106);
			this.Label54.Name = "Label54";
			this.Label54.Size = new System.Drawing.Size(32, 16);
			this.Label54.TabIndex = 5;
			this.Label54.Text = "m";
			this.Label54.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblPulseLength
			// 
			this.lblPulseLength.AutoEllipsis = true;
			this.lblPulseLength.Location = new System.Drawing.Point(13, 131);
			this.lblPulseLength.Name = "lblPulseLength";
			this.lblPulseLength.Size = new System.Drawing.Size(77, 16);
			this.lblPulseLength.TabIndex = 5;
			this.lblPulseLength.Text = "Pulse lengte:";
			this.lblPulseLength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Label56
			// 
			this.Label56.Location = new System.Drawing.Point(149, 132);
			this.Label56.Name = "Label56";
			this.Label56.Size = new System.Drawing.Size(32, 16);
			this.Label56.TabIndex = 5;
			this.Label56.Text = "msec";
			this.Label56.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(152, 262);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(28, 16);
			this.label11.TabIndex = 0;
			this.label11.Text = "Volt";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numPulseLength
			// 
			this.numPulseLength.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.numPulseLength.Location = new System.Drawing.Point(103, 130);
			this.numPulseLength.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
			this.numPulseLength.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.numPulseLength.Name = "numPulseLength";
			this.numPulseLength.Size = new System.Drawing.Size(45, 20);
			this.numPulseLength.TabIndex = 3;
			this.numPulseLength.Value = new decimal(new int[] {
            400,
            0,
            0,
            0});
			// 
			// numAOutDodebandRight
			// 
			this.numAOutDodebandRight.DecimalPlaces = 2;
			this.numAOutDodebandRight.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
			this.numAOutDodebandRight.Location = new System.Drawing.Point(103, 260);
			this.numAOutDodebandRight.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numAOutDodebandRight.Name = "numAOutDodebandRight";
			this.numAOutDodebandRight.Size = new System.Drawing.Size(45, 20);
			this.numAOutDodebandRight.TabIndex = 2;
			this.numAOutDodebandRight.ValueChanged += new System.EventHandler(this.numAOutDodebandRight_ValueChanged);
			// 
			// numAOutDodebandLeft
			// 
			this.numAOutDodebandLeft.DecimalPlaces = 2;
			this.numAOutDodebandLeft.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
			this.numAOutDodebandLeft.Location = new System.Drawing.Point(103, 234);
			this.numAOutDodebandLeft.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numAOutDodebandLeft.Name = "numAOutDodebandLeft";
			this.numAOutDodebandLeft.Size = new System.Drawing.Size(45, 20);
			this.numAOutDodebandLeft.TabIndex = 2;
			this.numAOutDodebandLeft.ValueChanged += new System.EventHandler(this.numAOutDodebandLeft_ValueChanged);
			// 
			// numAOutRange
			// 
			this.numAOutRange.DecimalPlaces = 1;
			this.numAOutRange.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.numAOutRange.Location = new System.Drawing.Point(103, 208);
			this.numAOutRange.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            65536});
			this.numAOutRange.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numAOutRange.Name = "numAOutRange";
			this.numAOutRange.Size = new System.Drawing.Size(45, 20);
			this.numAOutRange.TabIndex = 2;
			this.numAOutRange.Value = new decimal(new int[] {
            99,
            0,
            0,
            65536});
			this.numAOutRange.ValueChanged += new System.EventHandler(this.numAOutRange_ValueChanged);
			// 
			// numAOutChannel
			// 
			this.numAOutChannel.Location = new System.Drawing.Point(103, 182);
			this.numAOutChannel.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numAOutChannel.Name = "numAOutChannel";
			this.numAOutChannel.Size = new System.Drawing.Size(45, 20);
			this.numAOutChannel.TabIndex = 2;
			this.numAOutChannel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numAOutChannel.ValueChanged += new System.EventHandler(this.numAOutChannel_ValueChanged);
			// 
			// numRangeMin
			// 
			this.numRangeMin.Location = new System.Drawing.Point(103, 78);
			this.numRangeMin.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.numRangeMin.Name = "numRangeMin";
			this.numRangeMin.Size = new System.Drawing.Size(45, 20);
			this.numRangeMin.TabIndex = 2;
			this.numRangeMin.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(13, 261);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(77, 16);
			this.label9.TabIndex = 5;
			this.label9.Text = "Rechts:";
			// 
			// lblDeadBandLeft
			// 
			this.lblDeadBandLeft.AutoEllipsis = true;
			this.lblDeadBandLeft.Location = new System.Drawing.Point(13, 235);
			this.lblDeadBandLeft.Name = "lblDeadBandLeft";
			this.lblDeadBandLeft.Size = new System.Drawing.Size(77, 16);
			this.lblDeadBandLeft.TabIndex = 5;
			this.lblDeadBandLeft.Text = "Dodeband Links:";
			// 
			// lblOutputRange
			// 
			this.lblOutputRange.AutoEllipsis = true;
			this.lblOutputRange.Location = new System.Drawing.Point(13, 209);
			this.lblOutputRange.Name = "lblOutputRange";
			this.lblOutputRange.Size = new System.Drawing.Size(77, 16);
			this.lblOutputRange.TabIndex = 5;
			this.lblOutputRange.Text = "Bereik uitgang:";
			this.lblOutputRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblAnalogOutput
			// 
			this.lblAnalogOutput.AutoEllipsis = true;
			this.lblAnalogOutput.Location = new System.Drawing.Point(13, 183);
			this.lblAnalogOutput.Name = "lblAnalogOutput";
			this.lblAnalogOutput.Size = new System.Drawing.Size(77, 16);
			this.lblAnalogOutput.TabIndex = 5;
			this.lblAnalogOutput.Text = "Analoge uitgang:";
			this.lblAnalogOutput.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSteeringType
			// 
			this.lblSteeringType.AutoEllipsis = true;
			this.lblSteeringType.Location = new System.Drawing.Point(13, 53);
			this.lblSteeringType.Name = "lblSteeringType";
			this.lblSteeringType.Size = new System.Drawing.Size(77, 16);
			this.lblSteeringType.TabIndex = 5;
			this.lblSteeringType.Text = "Type aansturing:";
			this.lblSteeringType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblErrorRange
			// 
			this.lblErrorRange.AutoEllipsis = true;
			this.lblErrorRange.Location = new System.Drawing.Point(13, 79);
			this.lblErrorRange.Name = "lblErrorRange";
			this.lblErrorRange.Size = new System.Drawing.Size(77, 16);
			this.lblErrorRange.TabIndex = 5;
			this.lblErrorRange.Text = "Fout bereik:";
			this.lblErrorRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblUntil
			// 
			this.lblUntil.Location = new System.Drawing.Point(150, 80);
			this.lblUntil.Name = "lblUntil";
			this.lblUntil.Size = new System.Drawing.Size(24, 16);
			this.lblUntil.TabIndex = 5;
			this.lblUntil.Text = "tot";
			this.lblUntil.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(152, 208);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(28, 16);
			this.label4.TabIndex = 5;
			this.label4.Text = "Volt";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Label178
			// 
			this.Label178.Location = new System.Drawing.Point(221, 80);
			this.Label178.Name = "Label178";
			this.Label178.Size = new System.Drawing.Size(24, 16);
			this.Label178.TabIndex = 5;
			this.Label178.Text = "cm";
			this.Label178.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numRangeMax
			// 
			this.numRangeMax.Location = new System.Drawing.Point(174, 78);
			this.numRangeMax.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.numRangeMax.Name = "numRangeMax";
			this.numRangeMax.Size = new System.Drawing.Size(45, 20);
			this.numRangeMax.TabIndex = 3;
			this.numRangeMax.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
			// 
			// numSampleDistance
			// 
			this.numSampleDistance.DecimalPlaces = 1;
			this.numSampleDistance.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.numSampleDistance.Location = new System.Drawing.Point(103, 104);
			this.numSampleDistance.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.numSampleDistance.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.numSampleDistance.Name = "numSampleDistance";
			this.numSampleDistance.Size = new System.Drawing.Size(45, 20);
			this.numSampleDistance.TabIndex = 3;
			this.numSampleDistance.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			// 
			// chkSensorAvailable
			// 
			this.chkSensorAvailable.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkSensorAvailable.Location = new System.Drawing.Point(16, 286);
			this.chkSensorAvailable.Name = "chkSensorAvailable";
			this.chkSensorAvailable.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkSensorAvailable.Size = new System.Drawing.Size(157, 16);
			this.chkSensorAvailable.TabIndex = 0;
			this.chkSensorAvailable.Text = "Sensor beschikbaar";
			this.chkSensorAvailable.CheckedChanged += new System.EventHandler(this.chkSensorAvailable_CheckedChanged);
			// 
			// Label31
			// 
			this.Label31.Location = new System.Drawing.Point(189, 92);
			this.Label31.Name = "Label31";
			this.Label31.Size = new System.Drawing.Size(28, 16);
			this.Label31.TabIndex = 0;
			this.Label31.Text = "Volt";
			this.Label31.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// chkInvertLeftRight
			// 
			this.chkInvertLeftRight.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkInvertLeftRight.Location = new System.Drawing.Point(13, 97);
			this.chkInvertLeftRight.Name = "chkInvertLeftRight";
			this.chkInvertLeftRight.Size = new System.Drawing.Size(126, 16);
			this.chkInvertLeftRight.TabIndex = 14;
			this.chkInvertLeftRight.Text = "Invert left/right";
			this.chkInvertLeftRight.CheckedChanged += new System.EventHandler(this.chkInvertSteering_CheckedChanged);
			// 
			// numAutoCenterMargin
			// 
			this.numAutoCenterMargin.DecimalPlaces = 2;
			this.numAutoCenterMargin.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
			this.numAutoCenterMargin.Location = new System.Drawing.Point(141, 90);
			this.numAutoCenterMargin.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
			this.numAutoCenterMargin.Name = "numAutoCenterMargin";
			this.numAutoCenterMargin.Size = new System.Drawing.Size(48, 20);
			this.numAutoCenterMargin.TabIndex = 4;
			this.numAutoCenterMargin.ValueChanged += new System.EventHandler(this.numAutoCenterMargin_ValueChanged);
			// 
			// lblMarge
			// 
			this.lblMarge.Location = new System.Drawing.Point(101, 92);
			this.lblMarge.Name = "lblMarge";
			this.lblMarge.Size = new System.Drawing.Size(48, 16);
			this.lblMarge.TabIndex = 5;
			this.lblMarge.Text = "Marge:";
			this.lblMarge.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// chkHasAutoCenter
			// 
			this.chkHasAutoCenter.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkHasAutoCenter.Location = new System.Drawing.Point(13, 92);
			this.chkHasAutoCenter.Name = "chkHasAutoCenter";
			this.chkHasAutoCenter.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkHasAutoCenter.Size = new System.Drawing.Size(82, 16);
			this.chkHasAutoCenter.TabIndex = 0;
			this.chkHasAutoCenter.Text = "Auto-Center";
			// 
			// grpManualSteering
			// 
			this.grpManualSteering.Controls.Add(this.btnLeft);
			this.grpManualSteering.Controls.Add(this.btnRight);
			this.grpManualSteering.Controls.Add(this.chkInvertLeftRight);
			this.grpManualSteering.Controls.Add(this.lblActualPloughWidth);
			this.grpManualSteering.Controls.Add(this.lblSensorValue);
			this.grpManualSteering.Location = new System.Drawing.Point(273, 3);
			this.grpManualSteering.Name = "grpManualSteering";
			this.grpManualSteering.Size = new System.Drawing.Size(303, 126);
			this.grpManualSteering.TabIndex = 12;
			this.grpManualSteering.TabStop = false;
			this.grpManualSteering.Text = "groupBox1";
			// 
			// btnLeft
			// 
			this.btnLeft.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnLeft.Location = new System.Drawing.Point(11, 20);
			this.btnLeft.Name = "btnLeft";
			this.btnLeft.Size = new System.Drawing.Size(105, 71);
			this.btnLeft.TabIndex = 0;
			this.btnLeft.Text = "LINKS";
			this.btnLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnLeft_MouseDown);
			this.btnLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnLeft_MouseUp);
			// 
			// btnRight
			// 
			this.btnRight.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnRight.Location = new System.Drawing.Point(189, 20);
			this.btnRight.Name = "btnRight";
			this.btnRight.Size = new System.Drawing.Size(105, 71);
			this.btnRight.TabIndex = 0;
			this.btnRight.Text = "RECHTS";
			this.btnRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnRight_MouseDown);
			this.btnRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnRight_MouseUp);
			// 
			// lblActualPloughWidth
			// 
			this.lblActualPloughWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblActualPloughWidth.Location = new System.Drawing.Point(122, 54);
			this.lblActualPloughWidth.Name = "lblActualPloughWidth";
			this.lblActualPloughWidth.Size = new System.Drawing.Size(61, 27);
			this.lblActualPloughWidth.TabIndex = 5;
			this.lblActualPloughWidth.Text = "0,00 m";
			this.lblActualPloughWidth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblSensorValue
			// 
			this.lblSensorValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSensorValue.Location = new System.Drawing.Point(122, 29);
			this.lblSensorValue.Name = "lblSensorValue";
			this.lblSensorValue.Size = new System.Drawing.Size(61, 25);
			this.lblSensorValue.TabIndex = 5;
			this.lblSensorValue.Text = "0,00 V";
			this.lblSensorValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// grpSensorSettings
			// 
			this.grpSensorSettings.Controls.Add(this.btnSetVRight);
			this.grpSensorSettings.Controls.Add(this.btnSetVLeft);
			this.grpSensorSettings.Controls.Add(this.label10);
			this.grpSensorSettings.Controls.Add(this.label8);
			this.grpSensorSettings.Controls.Add(this.numWidthRight);
			this.grpSensorSettings.Controls.Add(this.numWidthLeft);
			this.grpSensorSettings.Controls.Add(this.Label31);
			this.grpSensorSettings.Controls.Add(this.numAutoCenterMargin);
			this.grpSensorSettings.Controls.Add(this.lblRightVoltage);
			this.grpSensorSettings.Controls.Add(this.lblRight);
			this.grpSensorSettings.Controls.Add(this.lblLeftVoltage);
			this.grpSensorSettings.Controls.Add(this.lblLeft);
			this.grpSensorSettings.Controls.Add(this.lblMarge);
			this.grpSensorSettings.Controls.Add(this.chkHasAutoCenter);
			this.grpSensorSettings.Enabled = false;
			this.grpSensorSettings.Location = new System.Drawing.Point(273, 135);
			this.grpSensorSettings.Name = "grpSensorSettings";
			this.grpSensorSettings.Size = new System.Drawing.Size(303, 124);
			this.grpSensorSettings.TabIndex = 12;
			this.grpSensorSettings.TabStop = false;
			this.grpSensorSettings.Text = "groupBox1";
			// 
			// btnSetVRight
			// 
			this.btnSetVRight.Location = new System.Drawing.Point(217, 52);
			this.btnSetVRight.Name = "btnSetVRight";
			this.btnSetVRight.Size = new System.Drawing.Size(75, 23);
			this.btnSetVRight.TabIndex = 10;
			this.btnSetVRight.Text = "set [V]";
			this.btnSetVRight.UseVisualStyleBackColor = true;
			this.btnSetVRight.Click += new System.EventHandler(this.btnSetVRight_Click);
			// 
			// btnSetVLeft
			// 
			this.btnSetVLeft.Location = new System.Drawing.Point(217, 23);
			this.btnSetVLeft.Name = "btnSetVLeft";
			this.btnSetVLeft.Size = new System.Drawing.Size(75, 23);
			this.btnSetVLeft.TabIndex = 10;
			this.btnSetVLeft.Text = "set [V]";
			this.btnSetVLeft.UseVisualStyleBackColor = true;
			this.btnSetVLeft.Click += new System.EventHandler(this.btnSetVLeft_Click);
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(176, 55);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(20, 16);
			this.label10.TabIndex = 9;
			this.label10.Text = "m";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(176, 26);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(20, 16);
			this.label8.TabIndex = 8;
			this.label8.Text = "m";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numWidthRight
			// 
			this.numWidthRight.DecimalPlaces = 3;
			this.numWidthRight.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
			this.numWidthRight.Location = new System.Drawing.Point(121, 53);
			this.numWidthRight.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.numWidthRight.Name = "numWidthRight";
			this.numWidthRight.Size = new System.Drawing.Size(54, 20);
			this.numWidthRight.TabIndex = 2;
			this.numWidthRight.ValueChanged += new System.EventHandler(this.numWidthRight_ValueChanged);
			// 
			// numWidthLeft
			// 
			this.numWidthLeft.DecimalPlaces = 3;
			this.numWidthLeft.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
			this.numWidthLeft.Location = new System.Drawing.Point(121, 24);
			this.numWidthLeft.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.numWidthLeft.Name = "numWidthLeft";
			this.numWidthLeft.Size = new System.Drawing.Size(54, 20);
			this.numWidthLeft.TabIndex = 2;
			this.numWidthLeft.ValueChanged += new System.EventHandler(this.numWidthLeft_ValueChanged);
			// 
			// lblRightVoltage
			// 
			this.lblRightVoltage.Location = new System.Drawing.Point(62, 55);
			this.lblRightVoltage.Name = "lblRightVoltage";
			this.lblRightVoltage.Size = new System.Drawing.Size(62, 16);
			this.lblRightVoltage.TabIndex = 6;
			this.lblRightVoltage.Text = "0,00 Volt = ";
			this.lblRightVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblRight
			// 
			this.lblRight.Location = new System.Drawing.Point(8, 55);
			this.lblRight.Name = "lblRight";
			this.lblRight.Size = new System.Drawing.Size(48, 16);
			this.lblRight.TabIndex = 5;
			this.lblRight.Text = "Right:";
			this.lblRight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblLeftVoltage
			// 
			this.lblLeftVoltage.Location = new System.Drawing.Point(62, 26);
			this.lblLeftVoltage.Name = "lblLeftVoltage";
			this.lblLeftVoltage.Size = new System.Drawing.Size(62, 16);
			this.lblLeftVoltage.TabIndex = 5;
			this.lblLeftVoltage.Text = "0,00 Volt = ";
			this.lblLeftVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblLeft
			// 
			this.lblLeft.Location = new System.Drawing.Point(8, 26);
			this.lblLeft.Name = "lblLeft";
			this.lblLeft.Size = new System.Drawing.Size(48, 16);
			this.lblLeft.TabIndex = 5;
			this.lblLeft.Text = "Left:";
			this.lblLeft.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tmrUpdate
			// 
			this.tmrUpdate.Tick += new System.EventHandler(this.tmrUpdate_Tick);
			// 
			// ucOnlandPlough
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.grpSensorSettings);
			this.Controls.Add(this.grpManualSteering);
			this.Controls.Add(this.grpSteering);
			this.Name = "ucOnlandPlough";
			this.Size = new System.Drawing.Size(580, 323);
			this.VisibleChanged += new System.EventHandler(this.ucOnlandPlough_VisibleChanged);
			this.grpSteering.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numPWM)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numPulseLength)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numAOutDodebandRight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numAOutDodebandLeft)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numAOutRange)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numAOutChannel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numRangeMin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numRangeMax)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numSampleDistance)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numAutoCenterMargin)).EndInit();
			this.grpManualSteering.ResumeLayout(false);
			this.grpSensorSettings.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numWidthRight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numWidthLeft)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
    #endregion
}
