/*
 * Edits the active machine's side-shift settings and drives the side-shift live so it can be
 * tested and calibrated. LoadSettings must run first: it keeps the controller, builds a
 * SideShiftSteering over the settings and the DAC, fills the fields through SetLabels and sets
 * settingsLoaded, and every handler afterwards works through that steering object. While the
 * control is loaded and visible, a timer runs a regulation step and redraws the sensor reading.
 * VisibleChanged chooses CAN or conventional mode from the guidance types.
 * ValidateSideShiftSettings checks the sensor calibration and copies the numeric fields that have
 * no handler of their own back into the settings.
 */
using System;
using System.Windows.Forms;
using ObroRix.Configurator;
using Mivatix.Nav;
using Mivatix.Common;
using ObroRix.Configurator.Forms;

namespace ObroRix.Configurator.UserControls
{
	public partial class ucSideShift : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Becomes true only when LoadSettings gets a non-null controller. Until then, validation
		/// passes without doing anything, and becoming visible stops the timer instead of starting
		/// it.
		/// </summary>
		bool settingsLoaded;
		
		// References to other objects
		private Controller appController;			// application controller
		/// <summary>
		/// Created by LoadSettings and replaced on each call with a non-null controller.
		/// </summary>
		private SideShiftSteering steering;			// side-shift steering
		
		/// <summary>
		/// The steering type is stored as the combo box's SelectedIndex cast to SteeringType, and
		/// SetLabels casts it back the same way. The items must therefore be added in enum order,
		/// with Digital first.
		/// </summary>
		public ucSideShift()
		{
			//
			// This call is required by the Windows Form Designer.
			//
			InitializeComponent();
			
			//
			// Side-shift steering types
			//
			cmbSideShiftType.BeginUpdate();
			cmbSideShiftType.Items.Add("Digitaal (standaard)");
			cmbSideShiftType.Items.Add("Analoog (zwart/wit)");
			cmbSideShiftType.Items.Add("Analoog (prop.)");
			cmbSideShiftType.Text = "";
			cmbSideShiftType.EndUpdate();
		}
		
		/// <summary>
		/// A null controller leaves steering unset and settingsLoaded false. Calling again with a
		/// controller rebinds steering to whichever machine is active at that moment.
		/// </summary>
		public void LoadSettings(Controller controller) {
			appController = controller;
			
			if (appController != null) {
				// The steering object works on the active machine's side-shift settings. Most
				// handlers write into them immediately, and the numeric fields without handlers
				// are copied in ValidateSideShiftSettings and when the sensor is unchecked.
				steering = new SideShiftSteering( appController.orSettings.ActiveMachine.Sideshift, appController.OrDAC );
				
				// Must follow the construction of steering, because SetLabels reads and repairs
				// steering.Settings.
				SetLabels();
				
				settingsLoaded = true;
			}
		}
		
		/// <summary>
		/// Returns true when nothing is loaded. Returns false with a warning, writing nothing, when
		/// the sensor is enabled but its calibration is not Valid. Otherwise it stores the fields
		/// and reloads them.
		/// </summary>
		public bool ValidateSideShiftSettings() {
			if ( ! settingsLoaded ) return true;
			
			if (steering != null) {
				if (steering.Settings.HasSensor && ! steering.Settings.Sensor.Valid) {
					MessageBox.Show(this, "Side-Shift sensor ingeschakelt, maar de sensor configuratie is ongeldig!" + Environment.NewLine +
					                "De sensorwaarden moeten tussen 0.5V en 4.5V liggen." + Environment.NewLine + "De instellingen zijn niet opgeslagen!", "Waarschuwing", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return false;
				}
			}
			
			try {
				// The range and sample fields count the units shown on their labels and are stored
				// divided by 100. For example, a range minimum of 1 becomes 0.01 and a sample
				// distance of 50 becomes 0.5.
				appController.orSettings.ActiveMachine.Sideshift.MinInputError = Convert.ToSingle( numSS_RangeMin.Value ) / 100.0f;
				appController.orSettings.ActiveMachine.Sideshift.MaxInputError = Convert.ToSingle( numSS_RangeMax.Value ) / 100.0f;
				appController.orSettings.ActiveMachine.Sideshift.AutoCenterMargin = Convert.ToSingle( numSS_AutoCenter_Margin.Value );
				appController.orSettings.ActiveMachine.Sideshift.SampleDistance = Convert.ToSingle( numSS_SampleAfstand.Value ) / 100.0f;
				appController.orSettings.ActiveMachine.Sideshift.PulseLength = Convert.ToInt32( numSS_PulseLengte.Value );
				appController.orSettings.ActiveMachine.Sideshift.AnalogOutChannel = Convert.ToInt32( numSS_AOutChannel.Value );
				appController.orSettings.ActiveMachine.Sideshift.AnalogOutRange = Convert.ToSingle( numSS_AOutRange.Value );
				appController.orSettings.ActiveMachine.Sideshift.AnalogOutDBLeft = Convert.ToSingle( numSS_AOutDodebandLinks.Value );
				appController.orSettings.ActiveMachine.Sideshift.AnalogOutDBRight = Convert.ToSingle( numSS_AOutDodebandRechts.Value );
			}
			catch (Exception exc) {
				// Any conversion failure is rethrown with a message naming this tab, and the
				// original exception is kept as the inner exception.
				throw new Exception( "In tabblad SIDE-SHIFT staat een fout." + Environment.NewLine +
				                    "Zie status venster voor details.", exc);
			}
			
			// Reloading after the store shows any values that SetLabels corrects.
			SetLabels();
			
			return true;
		}
		
		/// <summary>
		/// Resets through steering, so LoadSettings must have run first. SetLabels then shows the
		/// defaults.
		/// </summary>
		public void SetDefaults() {
			this.steering.Settings.SetDefaults();
			SetLabels();
		}
		
		private void SetLabels() {
			appController.SetControlLabel(grpSensorSettings);
			appController.SetControlLabel(grpManualSteering);
			appController.SetControlLabel(grpSideShiftSettings);
			appController.SetControlLabel(lblLeft, toolTip1);
			appController.SetControlLabel(lblMiddle, toolTip1);
			appController.SetControlLabel(lblRight, toolTip1);
			appController.SetControlLabel(lblSampleDistance, toolTip1);
			appController.SetControlLabel(lblPulseLength, toolTip1);
			appController.SetControlLabel(lblMarge, toolTip1);
			appController.SetControlLabel(lblDeadBandLeft, toolTip1);
			appController.SetControlLabel(lblOutputRange, toolTip1);
			appController.SetControlLabel(lblAnalogOutput, toolTip1);
			appController.SetControlLabel(lblSteeringType, toolTip1);
			appController.SetControlLabel(lblErrorRange, toolTip1);
			appController.SetControlLabel(lblUntil, toolTip1);
			appController.SetControlLabel(btnLeft, toolTip1);
			appController.SetControlLabel(btnRight, toolTip1);
			appController.SetControlLabel(btnAutoCenter, toolTip1);
			
			//
			// Opmaak
			//
			chkSS_HasSensor.Text = Controller.GetResourceString("lblSensor");
			chkSS_InvertLR.Text = Controller.GetResourceString("lblInvertLeftRight");
			chkSS_HasAutoCenter.Text = Controller.GetResourceString("lblAutoCenter");
			// The right dead-band label reuses the localised text of lblRight.
			label9.Text = lblRight.Text;
			
			// Non-positive values are repaired before they reach the fields. MaxInputError 0 would
			// show as 0 in numSS_RangeMax, whose Minimum is 10, and setting Value out of range
			// throws. Its replacement, 0.2, shows as 20. The pulse length and output range
			// replacements, 300 and 5, also sit inside their fields' ranges.
			if (steering.Settings.MaxInputError <= 0)
				steering.Settings.MaxInputError = 0.2f;
			if (steering.Settings.PulseLength <= 0)
				steering.Settings.PulseLength = 300;
			if (steering.Settings.AnalogOutRange <= 0)
				steering.Settings.AnalogOutRange = 5;
			
			// Setting SelectedIndex raises the type handler when the index changes, which switches
			// the fields that apply to that type. Checkbox and numeric setters below likewise
			// raise their handlers, which write the same value back.
			cmbSideShiftType.SelectedIndex = (int)steering.Settings.Type;
			chkSS_HasAutoCenter.Checked = steering.Settings.HasAutoCenter;
			chkSS_InvertLR.Checked = steering.Settings.Inverted;
			numSS_AutoCenter_Margin.Value = (decimal)steering.Settings.AutoCenterMargin;
			
			// Fractions are shown multiplied by 100; for example, 0.2 appears as 20.
			numSS_RangeMin.Value = (decimal)(steering.Settings.MinInputError * 100.0f);
			numSS_RangeMax.Value = (decimal)(steering.Settings.MaxInputError * 100.0f);
			numSS_PulseLengte.Value = (decimal)steering.Settings.PulseLength;
			numSS_SampleAfstand.Value = (decimal)(steering.Settings.SampleDistance * 100.0f);
			
			btnSS_Left.Text = String.Format("{0:F2} V", steering.Settings.Sensor.Left);
			btnSS_Center.Text = String.Format("{0:F2} V", steering.Settings.Sensor.Center);
			btnSS_Right.Text = String.Format("{0:F2} V", steering.Settings.Sensor.Right);
			
			// If this changes the box from checked to unchecked, the sensor handler stores the
			// fields just loaded and calls SetLabels again. In that inner call the box is already
			// unchecked, so no further event fires.
			chkSS_HasSensor.Checked = steering.Settings.HasSensor;
			// Set here as well, because the handler runs only when Checked actually changes.
			grpSensorSettings.Enabled = chkSS_HasSensor.Checked;
			
			chkSteerWithZeroSpeed.Checked = steering.Settings.SteerWithZeroSpeed;
			numSS_AOutChannel.Value = (decimal)steering.Settings.AnalogOutChannel;
			numSS_AOutRange.Value = (decimal)steering.Settings.AnalogOutRange;
			numSS_AOutDodebandLinks.Value = (decimal)steering.Settings.AnalogOutDBLeft;
			numSS_AOutDodebandRechts.Value = (decimal)steering.Settings.AnalogOutDBRight;
		}
		
		private void ShowSideShiftStatus() {
			float value = steering.SensorValue;
			
			lblAI_SideShift.Text = String.Format("{0:F2} V", value);
			// Volts are scaled by 20 so that 5 V fills the bar at 100 (2.5 V gives 50). The bar
			// keeps its default 0–100 range, so a reading above 5 V or below 0 V is held at the
			// bar's ends.
			pgbAI_SideShift.Value = Math.Max( pgbAI_SideShift.Minimum, Math.Min( pgbAI_SideShift.Maximum, Convert.ToInt32( value * 20 ) ) );
		}
		
		/// <summary>
		/// The handlers below write straight into the settings; nothing is checked until
		/// ValidateSideShiftSettings runs.
		/// </summary>
		void chkSS_InvertLR_CheckedChanged(object sender, EventArgs e)
		{
			steering.Settings.Inverted = chkSS_InvertLR.Checked;
		}
		
		/// <summary>
		/// The auto-centre button and margin are usable only while this box is checked. The box
		/// itself is enabled only while a sensor is installed.
		/// </summary>
		void chkSS_HasAutoCenter_CheckedChanged(object sender, EventArgs e)
		{
			steering.Settings.HasAutoCenter = chkSS_HasAutoCenter.Checked;
			btnAutoCenter.Enabled = chkSS_HasAutoCenter.Checked;
			numSS_AutoCenter_Margin.Enabled = chkSS_HasAutoCenter.Checked;
		}
		
		/// <summary>
		/// The steering moves only while a button is held. Pressing left calls
		/// ManualOverride(true), pressing right calls ManualOverride(false), and releasing either
		/// button calls ManualRelease.
		/// </summary>
		void btnSS_GoLeft_MouseDown(object sender, MouseEventArgs e)
		{
			steering.ManualOverride(true);
		}
		
		void btnSS_GoLeft_MouseUp(object sender, MouseEventArgs e)
		{
			steering.ManualRelease();
		}
		
		void btnSS_GoRight_MouseDown(object sender, MouseEventArgs e)
		{
			steering.ManualOverride(false);
		}
		
		void btnSS_GoRight_MouseUp(object sender, MouseEventArgs e)
		{
			steering.ManualRelease();
		}
		
		void btnSS_GoCenter_Click(object sender, EventArgs e)
		{
			steering.Disengage();
		}
		
		/// <summary>
		/// Each calibration button stores the live sensor voltage as that end or the centre.
		/// ValidateSideShiftSettings later rejects the set if Sensor.Valid is false.
		/// </summary>
		void btnSS_Left_Click(object sender, EventArgs e)
		{
			steering.Settings.Sensor.Left = steering.SensorValue;
			btnSS_Left.Text = String.Format("{0:F2} V", steering.Settings.Sensor.Left);
		}
		
		void btnSS_Center_Click(object sender, EventArgs e)
		{
			steering.Settings.Sensor.Center = steering.SensorValue;
			btnSS_Center.Text = String.Format("{0:F2} V", steering.Settings.Sensor.Center);
		}
		
		void btnSS_Right_Click(object sender, EventArgs e)
		{
			steering.Settings.Sensor.Right = steering.SensorValue;
			btnSS_Right.Text = String.Format("{0:F2} V", steering.Settings.Sensor.Right);
		}
		
		/// <summary>
		/// Digital uses pulse length and sample distance. OnOff adds the analog channel and range.
		/// Prop uses channel, range and both dead bands, but not pulse length or sample distance.
		/// An index that matches none of these, such as -1, leaves the enabled states unchanged.
		/// </summary>
		void cmbSideShiftType_SelectedIndexChanged(object sender, EventArgs e)
		{
			steering.Settings.Type = (SteeringType)cmbSideShiftType.SelectedIndex;
			
			if ( steering.Settings.Type == SteeringType.Digital ) {
				numSS_PulseLengte.Enabled = true;
				numSS_SampleAfstand.Enabled = true;
				numSS_AOutChannel.Enabled = false;
				numSS_AOutRange.Enabled = false;
				numSS_AOutDodebandLinks.Enabled = false;
				numSS_AOutDodebandRechts.Enabled = false;
			}
			if ( steering.Settings.Type == SteeringType.OnOff ) {
				numSS_PulseLengte.Enabled = true;
				numSS_SampleAfstand.Enabled = true;
				numSS_AOutChannel.Enabled = true;
				numSS_AOutRange.Enabled = true;
				numSS_AOutDodebandLinks.Enabled = false;
				numSS_AOutDodebandRechts.Enabled = false;
			}
			if ( steering.Settings.Type == SteeringType.Prop ) {
				numSS_PulseLengte.Enabled = false;
				numSS_SampleAfstand.Enabled = false;
				numSS_AOutChannel.Enabled = true;
				numSS_AOutRange.Enabled = true;
				numSS_AOutDodebandLinks.Enabled = true;
				numSS_AOutDodebandRechts.Enabled = true;
			}
		}
		
		void numSS_AOutChannel_ValueChanged(object sender, EventArgs e)
		{
			steering.Settings.AnalogOutChannel = (int)numSS_AOutChannel.Value;
		}
		
		void numSS_AOutRange_ValueChanged(object sender, EventArgs e)
		{
			steering.Settings.AnalogOutRange = (float)numSS_AOutRange.Value;
		}
		
		void numSS_AOutDodebandLinks_ValueChanged(object sender, EventArgs e)
		{
			steering.Settings.AnalogOutDBLeft = (float)numSS_AOutDodebandLinks.Value;
		}
		
		void numSS_AOutDodebandRechts_ValueChanged(object sender, EventArgs e)
		{
			steering.Settings.AnalogOutDBRight = (float)numSS_AOutDodebandRechts.Value;
		}
		
		void numSS_AutoCenter_Margin_ValueChanged(object sender, EventArgs e)
		{
			steering.Settings.AutoCenterMargin = (float)numSS_AutoCenter_Margin.Value;
		}
		
		void chkSensorInstalled_CheckedChanged(object sender, EventArgs e)
		{
			steering.Settings.HasSensor = chkSS_HasSensor.Checked;
			grpSensorSettings.Enabled = chkSS_HasSensor.Checked;
			
			// Auto-centre is offered only together with a sensor.
			chkSS_HasAutoCenter.Enabled = chkSS_HasSensor.Checked;
			if (! chkSS_HasSensor.Checked) {
				// Unchecking raises the auto-centre handler, which clears HasAutoCenter and
				// disables its button and margin. SetLabels then reloads every field from the
				// settings, so the fields without a handler of their own are stored first.
				chkSS_HasAutoCenter.Checked = false;
				
				steering.Settings.MinInputError = Convert.ToSingle( numSS_RangeMin.Value ) / 100.0f;
				steering.Settings.MaxInputError = Convert.ToSingle( numSS_RangeMax.Value ) / 100.0f;
				steering.Settings.SampleDistance = Convert.ToSingle( numSS_SampleAfstand.Value ) / 100.0f;
				steering.Settings.PulseLength = Convert.ToInt32( numSS_PulseLengte.Value );
				SetLabels();
			}
		}
		
		void chkSteerWithZeroSpeed_CheckedChanged(object sender, EventArgs e)
		{
			steering.Settings.SteerWithZeroSpeed = chkSteerWithZeroSpeed.Checked;
		}
		
		/// <summary>
		/// The dialog is modal. The module reference is handed to steering only if the controller
		/// reports a side-shift controller afterwards; otherwise steering keeps its previous one.
		/// </summary>
		void btnConnectToStu_Click(object sender, EventArgs e)
		{
			frmConnectToCanModule f =  new frmConnectToCanModule(appController, frmConnectToCanModule.CanFunction.SideShiftController);
			f.ShowDialog(this.ParentForm);
			
			//
			// Set-up 
			//
			if (appController.OrCAN.HasSideShiftController) {
				steering.myINC = appController.OrCAN.myINC;
			}
		}
		
		/// <summary>
		/// The timer runs at the WinForms default interval, because no Interval is set. Each tick
		/// runs one regulation step with fixed arguments.
		/// </summary>
		void tmrUpdate_Tick(object sender, EventArgs e)
		{
			// Do side-shift regulation
			steering.Update( 0, 1.0f, false );
			
			// Show side-shift position
			ShowSideShiftStatus();
		}
		
		/// <summary>
		/// The timer runs only while the control is loaded and visible, so no regulation happens
		/// while it is hidden. CAN mode applies if either the main or the auxiliary guidance is
		/// CenterShiftCan.
		/// </summary>
		void ucSideShift_VisibleChanged(object sender, EventArgs e)
		{
			if (settingsLoaded && Visible) {
				tmrUpdate.Enabled = true;
				
				steering.Settings.UseCanModule = (
					appController.orSettings.ActiveMachine.Guidance.Main == GuidanceType.CenterShiftCan ||
					appController.orSettings.ActiveMachine.Guidance.Aux == GuidanceType.CenterShiftCan);
				
				if (steering.Settings.UseCanModule) {
					lblSideShiftSystem.Text = "CAN";
					
					btnConnectToStu.Visible = true;
					// CAN forces index 0 (Digital) and locks the choice. Leaving CAN mode unlocks
					// the combo box but keeps the Digital selection.
					cmbSideShiftType.SelectedIndex = 0;
					cmbSideShiftType.Enabled = false;
				}
				else {
					lblSideShiftSystem.Text = "Conventional";
					
					btnConnectToStu.Visible = false;
					cmbSideShiftType.Enabled = true;
				}
			}
			else
				tmrUpdate.Enabled = false;
		}
	}
}
