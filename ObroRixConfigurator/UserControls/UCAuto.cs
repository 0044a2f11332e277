/*
 * A Windows Forms panel for calibrating a wheel-angle sensor, setting up a steering valve
 * manifold, and test-driving both through the DAC. LoadSettings must run first. It builds a
 * WheelSteering from the active machine's steer settings, hands its wheel controller to the DAC,
 * and calls SetLabels to copy the stored values into the controls. After that, edits in the
 * controls are written into the controller's sensorCfg and manifoldCfg. Button presses read the
 * sensor input or drive the valve outputs directly. While the panel is visible, a timer polls the
 * sensor and lock state to refresh readings, colours and the live plot. The allowCtrlOutput and
 * settingsLoaded flags coordinate loading with the event handlers.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Mivatix.Das;
using Mivatix.Common;
using Mivatix.Nav;
using System.Diagnostics;

namespace ObroRix.Configurator.UserControls
{
	public class ucAuto : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Gate read only by the two Min handlers. It is cleared while SetLabels or SetDefaults
		/// load values, and set to true again once they finish.
		/// </summary>
		private bool allowCtrlOutput = false;
		internal System.Windows.Forms.GroupBox grpManifoldSettings;
		internal System.Windows.Forms.Label lblSteerLeft;
		internal System.Windows.Forms.Label lblSteerRight;
		internal System.Windows.Forms.Label Label22;
		internal System.Windows.Forms.NumericUpDown numValve1LeftMin;
		internal System.Windows.Forms.Label lblGain;
		internal System.Windows.Forms.GroupBox grpWheelSensorSettings;
		internal System.Windows.Forms.TrackBar trbWheelScale;
		internal System.Windows.Forms.Button btnWheelLeft;
		internal System.Windows.Forms.Label lblLeft;
		internal System.Windows.Forms.Button btnWheelCenter;
		internal System.Windows.Forms.Button btnWheelRight;
		internal System.Windows.Forms.Label lblMiddle;
		internal System.Windows.Forms.Label lblRight;
		internal System.Windows.Forms.Label lblScaleFactor;
		internal System.Windows.Forms.Label lblWheelScale;
		internal System.Windows.Forms.Label lblSensor;
		internal System.Windows.Forms.GroupBox grpManualSteering;
		internal System.Windows.Forms.Label lblDesWheel;
		internal System.Windows.Forms.TrackBar trbDesWheel;
		internal System.Windows.Forms.Button btnAutoUnlock;
		internal System.Windows.Forms.Label lblAI_Wiel;
		internal System.Windows.Forms.ProgressBar pgbAI_Wiel;
		internal System.Windows.Forms.NumericUpDown numValve1RightMin;
		internal System.Windows.Forms.NumericUpDown numValve1LeftMax;
		internal System.Windows.Forms.Button btnStart;
		internal System.Windows.Forms.CheckBox chkInvertLeftRight;
		internal System.Windows.Forms.NumericUpDown numValve1RightMax;
		internal System.Windows.Forms.Label Label152;
		internal System.Windows.Forms.NumericUpDown numUserGain;
		internal System.Windows.Forms.Label lblAI_WielRate;
		/// <summary>
		/// The designer never sets this timer's interval, so it uses the Windows Forms default of
		/// 100 ms. It starts disabled; only ucAuto_VisibleChanged turns it on or off.
		/// </summary>
		private System.Windows.Forms.Timer tmrUpdate;
		private System.Windows.Forms.ToolTip toolTip1;
		internal System.Windows.Forms.Button btnTestLeftMax;
		internal System.Windows.Forms.Button btnTestRightMax;
		internal System.Windows.Forms.Button btnTestRightMin;
		internal System.Windows.Forms.Button btnTestLeftMin;
		internal System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown numWheelScale;
		internal System.Windows.Forms.Label label4;
		/// <summary>
		/// Stays null until LoadSettings gets a controller. SetLabels checks for null, but most
		/// other methods dereference it directly.
		/// </summary>
		private Controller      appController;
		/// <summary>
		/// Created in LoadSettings. Every control event handler and timer tick dereferences it, so
		/// none of them may run before LoadSettings has received a non-null controller.
		/// </summary>
		private Mivatix.Nav.WheelSteering steering;
		/// <summary>
		/// Started in the constructor and never reset. ElapsedMilliseconds is therefore a monotonic
		/// time base for the rate shown on each tick.
		/// </summary>
		private readonly Stopwatch myStopwatch;
		/// <summary>
		/// The sensor voltage and timestamp from the previous timer tick; ShowActualWheel
		/// differences against them.
		/// </summary>
		private float prevSensorValue;
		private long prevStopwatchValue;
		private ObroRix.Configurator.Components.cTracker cTracker1;
		internal System.Windows.Forms.Label label6;
		internal System.Windows.Forms.Label label5;
		internal Label lblSensorDiff;
		internal Label lblAI_WielRate2;
		internal NumericUpDown numDealerGain;
		internal Button btnParseUserGain;
		/// <summary>
		/// Set to true only in LoadSettings with a non-null controller, and never cleared. It gates
		/// validation and the update timer.
		/// </summary>
		private bool settingsLoaded = false;
		private System.ComponentModel.IContainer components = null;
		
		public ucAuto()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Starting here means the first tick's time difference is measured from control
			// creation, not from the first tick.
			myStopwatch = new Stopwatch();
			myStopwatch.Start();
		}

		/// <summary>
		/// Builds the steering object from the active machine's steer settings and hands its wheel
		/// controller to the DAC. With a null controller nothing is built, settingsLoaded stays
		/// false, and the update timer is never enabled.
		/// </summary>
		public void LoadSettings(Controller controller)
		{
			// Stored even when null, so a later SetLabels returns early rather than touching
			// settings.
			appController = controller;
			if( appController != null )
			{
				// A new WheelSteering is built on every call. Calling LoadSettings again replaces
				// both steering and the DAC's WheelUnit.
				steering = new WheelSteering( appController.orSettings.ActiveMachine.Steer,
			                                  appController.OrDAC);
				// Channels are set before the controller is given to the DAC as its WheelUnit.
				// Every later read and test output goes through these channels.
				steering.WheelController.inputChannel      = AI.WHEEL;
				steering.WheelController.outputChannel     = AO.VALVE1;
				steering.WheelController.leftRightChannel  = DO.STLEFT;
				steering.WheelController.enableChannel     = DO.UNLOCK;
				// The DAC's WheelUnit and steering.WheelController are the same object from here
				// on, so writing WheelUnit.sensorCfg in EnableWheelController reaches the steering
				// controller.
				appController.OrDAC.WheelUnit                = steering.WheelController;
				SetLabels();
				settingsLoaded = true;
			}
		}

		/// <summary>
		/// controleert de ingestelde worden op validiteit
		/// </summary>
		public bool ValidateTractorSettings()
		{
			// Before LoadSettings has run there is nothing to check, so this returns true and does
			// not block leaving the screen.
			if (!settingsLoaded) return true; //als settings nog niet geladen zijn, dan valideren niet nodig
			// The two configs are checked only when the main guidance type is WheelSteering. For
			// any other type both checks are skipped and the method returns true after refreshing
			// the controls.
			if (appController.orSettings.ActiveMachine.Guidance.Main == GuidanceType.WheelSteering)
			{
				if(!appController.orSettings.ActiveMachine.Steer.sensorCfg.Valid)
				{
					MessageBox.Show( "Wielsensor configuratie (trekker) ongeldig!", "Informatie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return false;
				}
				if(!appController.orSettings.ActiveMachine.Steer.manifoldCfg.Valid)
				{
					MessageBox.Show("Manifold configuratie (trekker) ongeldig!", "Informatie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return false;
				}
			}
			SetLabels();
			return true;
		}

		/// <summary>
		/// Uses appController without a null check, so LoadSettings must already have received a
		/// controller. Both configs are reset before SetLabels, so the controls show the defaults.
		/// </summary>
		public void SetDefaults()
		{
			allowCtrlOutput = false;
			appController.orSettings.ActiveMachine.Steer.sensorCfg.SetDefaults();
			appController.StatusMessage.WriteLine("Standaard waarden voor wielsensor (trekker)");
			appController.orSettings.ActiveMachine.Steer.manifoldCfg.SetDefaults();
			appController.StatusMessage.WriteLine("Standaard waarden voor manifold (trekker)");
			SetLabels();
			allowCtrlOutput = true;
		}
		
		private void SetLabels()
		{
			// Without a controller, no control is touched and allowCtrlOutput keeps whatever value
			// it had.
			if( appController == null ) return;
			// While the fields are filled from the stored settings, the Min handlers return early.
			// Loading a value into a control does not write it straight back as a user edit.
			allowCtrlOutput = false;
			appController.SetControlLabel( grpManualSteering );
			appController.SetControlLabel( grpManifoldSettings );
			appController.SetControlLabel( grpWheelSensorSettings );
		
			appController.SetControlLabel( btnStart, toolTip1 );
			appController.SetControlLabel( btnAutoUnlock, toolTip1 );
			appController.SetControlLabel( lblLeft, toolTip1 );
			appController.SetControlLabel( lblMiddle, toolTip1 );
			appController.SetControlLabel( lblRight, toolTip1 );
			appController.SetControlLabel( lblScaleFactor, toolTip1 ); 
			appController.SetControlLabel( lblSensor, toolTip1 );
			appController.SetControlLabel( lblSteerLeft, toolTip1 );
			appController.SetControlLabel( lblSteerRight, toolTip1 );
			appController.SetControlLabel( lblGain, toolTip1 );
			appController.SetControlLabel( chkInvertLeftRight, toolTip1 );

			// The gain boxes show percent and accept 50 to 150. A stored UserGain of 0 would
			// become 0%, and a NumericUpDown throws when Value is set below its Minimum, so 0 is
			// replaced by 1 (100%) first.
			if (appController.orSettings.ActiveMachine.Steer.manifoldCfg.UserGain == 0)
				appController.orSettings.ActiveMachine.Steer.manifoldCfg.UserGain = 1;
			// Setting Value raises ValueChanged only when the value changes. The Max handlers have
			// no allowCtrlOutput gate, so the loaded Max values are also written straight into the
			// WheelController's manifold config. The Min boxes accept 0 to 9, the Max boxes 0 to
			// 9.9, both with one decimal.
			numValve1LeftMax.Value       = (decimal)appController.orSettings.ActiveMachine.Steer.manifoldCfg.MaxLeft;
			numValve1LeftMin.Value       = (decimal)appController.orSettings.ActiveMachine.Steer.manifoldCfg.MinLeft;
			numValve1RightMax.Value      = (decimal)appController.orSettings.ActiveMachine.Steer.manifoldCfg.MaxRight;
			numValve1RightMin.Value      = (decimal)appController.orSettings.ActiveMachine.Steer.manifoldCfg.MinRight;
			// The config stores gains as factors and the boxes show percent, e.g. 1.0 -> 100, 0.85
			// -> 85.
			numUserGain.Value			 = (decimal)appController.orSettings.ActiveMachine.Steer.manifoldCfg.UserGain * 100;
			// The dealer box accepts 50 to 500, so a stored factor of 1.2 shows as 120.
			numDealerGain.Value			 = (decimal)appController.orSettings.ActiveMachine.Steer.manifoldCfg.DealerGain * 100;
			chkInvertLeftRight.Checked   = appController.orSettings.ActiveMachine.Steer.manifoldCfg.Inverted;

			btnWheelLeft.Text            = string.Format( "{0:F2}V", appController.orSettings.ActiveMachine.Steer.sensorCfg.Left );
			btnWheelCenter.Text          = string.Format( "{0:F2}V", appController.orSettings.ActiveMachine.Steer.sensorCfg.Center );
			btnWheelRight.Text           = string.Format( "{0:F2}V", appController.orSettings.ActiveMachine.Steer.sensorCfg.Right );
			// Scale is a factor shown in percent, e.g. 1.25 -> 125. The box accepts 0 to 300.
			numWheelScale.Value			 = (int)(appController.orSettings.ActiveMachine.Steer.sensorCfg.Scale*100);
			allowCtrlOutput = true;
		}

		/// <summary>
		/// Maps the 0..100 slider linearly onto the calibrated Left..Right voltage. With Left 0.5 V
		/// and Right 4.5 V, scale is 0.04 V per step, so slider 50 gives 2.5 V. That value becomes
		/// the controller's target, and its value times 100 (250) goes to the tracker's 0..500
		/// range.
		/// </summary>
		private void ShowDesiredWheel()
		{
			// Without a valid calibration no target is sent, and only the label is reset.
			if( steering.WheelController.sensorCfg.Valid )
			{	
				int	scrollValue = trbDesWheel.Value;
				float	maxValue    = steering.WheelController.sensorCfg.Right;
				float	minValue    = steering.WheelController.sensorCfg.Left;
				// If Right is below Left, scale is negative and the slider runs the other way. If
				// they are equal, every slider position gives the same voltage.
				float	scale      = (maxValue - minValue) / 100.0f;
				float	offset     = minValue;
				float	value      = scrollValue*scale + offset;
				
				lblDesWheel.Text = string.Format( "{0:F2}V", value );
				// The tracker spans 0 to 500, i.e. 0 to 5 V in hundredths. Value1 is the target
				// trace, and Value2 is the measured trace set in ShowActualWheel.
				cTracker1.Value1 = (int)(value * 100);
				steering.WheelController.SensorValue = value;
			}
			else
			{
				lblDesWheel.Text = "0.00V";
			}
		}

		private void EnableWheelSteering()
		{
			// The green colour is provisional. On the next tick ShowWheelManifoldStatus recolours
			// the button from OrDAC.IsLocked.
			appController.OrDAC.Unlock();
			btnAutoUnlock.BackColor = System.Drawing.Color.Lime;
		}

		/// <summary>
		/// Order matters. The sensor config is copied to the WheelUnit once it is valid, even if
		/// the manifold check then stops the start. Unlocking and engaging happen only when both
		/// configs are valid.
		/// </summary>
		private void EnableWheelController()
		{
			if( !appController.orSettings.ActiveMachine.Steer.sensorCfg.Valid )
			{
				MessageBox.Show("Wielsensor configuratie ongeldig!", "Informatie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			appController.OrDAC.WheelUnit.sensorCfg  = appController.orSettings.ActiveMachine.Steer.sensorCfg;
			if( !appController.orSettings.ActiveMachine.Steer.manifoldCfg.Valid )
			{
				MessageBox.Show("Manifold configuratie ongeldig!", "Informatie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			EnableWheelSteering();
			// Engage is called only after the DAC has been unlocked in EnableWheelSteering.
			steering.Engage();
			btnStart.Text      = "stop";
			btnStart.BackColor = System.Drawing.Color.Lime;
		}
		
		private void DisableWheelController()
		{
			// Disengaging does not lock the DAC again. The unlock button keeps whatever colour
			// IsLocked gives it on the next tick.
			steering.Disengage();
			btnStart.Text      = "start";
			btnStart.BackColor = System.Drawing.Color.Red;
		}
		
		private void trbDesWheel_Scroll(object sender, System.EventArgs e)
		{
			ShowDesiredWheel();
		}
		
		/// <summary>
		/// The calibration voltage is read live from the wheel sensor input. End points are clamped
		/// to 0.5..4.5 V and the user is told when a clamp applied. The center value is stored
		/// unclamped.
		/// </summary>
		private void btnWheelLeft_Click(object sender, System.EventArgs e)
		{
			// Reads the AI.WHEEL channel assigned in LoadSettings. For example, a reading of 0.3 V
			// is stored as 0.5 V, after the message.
			float value = appController.OrDAC.AD(steering.WheelController.inputChannel);
			if( value < 0.5 )
			{
				MessageBox.Show("De ondergrens van de sensor ligt vast op 0.5V.", "Informatie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				value = 0.5f;
			}
			else if( value > 4.5 )
			{
				MessageBox.Show("De bovengrens van de sensor ligt vast op 4.5V.", "Informatie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				value = 4.5f;
			} 
			steering.WheelController.sensorCfg.Left = value;
			btnWheelLeft.Text   = string.Format( "{0:F2}V", steering.WheelController.sensorCfg.Left );
		}

		private void btnWheelCenter_Click(object sender, System.EventArgs e)
		{
			// No clamp here, so a center outside 0.5..4.5 V is stored exactly as read.
			float	value = appController.OrDAC.AD( steering.WheelController.inputChannel );
			steering.WheelController.sensorCfg.Center = value;
			btnWheelCenter.Text = string.Format( "{0:F2}V", steering.WheelController.sensorCfg.Center );
		}

		private void btnWheelRight_Click(object sender, System.EventArgs e)
		{
			// Same clamping as for the left end point. For example, 4.8 V is stored as 4.5 V.
			float	value = appController.OrDAC.AD( steering.WheelController.inputChannel );
			if( value < 0.5 )
			{
				MessageBox.Show("De ondergrens van de sensor ligt vast op 0.5V.", "Informatie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				value = 0.5f;
			}
			else if( value > 4.5 )
			{
				MessageBox.Show("De bovengrens van de sensor ligt vast op 4.5V.", "Informatie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				value = 4.5f;
			} 
			steering.WheelController.sensorCfg.Right = value;
			btnWheelRight.Text = string.Format( "{0:F2}V", steering.WheelController.sensorCfg.Right );
		}

		private void numWheelScale_ValueChanged(object sender, System.EventArgs e)
		{
			// The percent from the box becomes a factor, e.g. 100 -> 1.0.
			steering.WheelController.sensorCfg.Scale = (float)numWheelScale.Value/100.0f;
		}
		
		private void btnAutoSteer_Click(object sender, System.EventArgs e)
		{
			// The start/stop state is taken from the button colour. The timer keeps that colour in
			// step with IsSteering.
			if( btnStart.BackColor.Equals( System.Drawing.Color.Red ) )
			{
				EnableWheelController();
				// This also runs when EnableWheelController returned early on an invalid manifold
				// config. In that case a valid sensor config still gets its target set from the
				// slider.
				ShowDesiredWheel();
			}
			else
				DisableWheelController();
		}
		
		private void btnAutoUnlock_Click(object sender, System.EventArgs e)
		{
			EnableWheelSteering();
		}

		private void chkValve1InvertLR_CheckedChanged(object sender, System.EventArgs e)
		{
			// Inverted is also read by the four test buttons, where it swaps which level of the
			// direction output counts as left.
			steering.WheelController.manifoldCfg.Inverted = chkInvertLeftRight.Checked;
		}
		
		private void numValve1LeftMax_ValueChanged(object sender, System.EventArgs e)
		{
			// Not gated by allowCtrlOutput, so this also fires while SetLabels loads values.
			steering.WheelController.manifoldCfg.MaxLeft = (float)numValve1LeftMax.Value;
		}

		/// <summary>
		/// Only the Min handlers honour allowCtrlOutput.
		/// </summary>
		private void numValve1LeftMin_ValueChanged(object sender, System.EventArgs e)
		{
			if( !allowCtrlOutput )
				return;
			steering.WheelController.manifoldCfg.MinLeft = (float)numValve1LeftMin.Value;
		}

		private void numValve1RightMax_ValueChanged(object sender, System.EventArgs e)
		{
			steering.WheelController.manifoldCfg.MaxRight = (float)numValve1RightMax.Value;
		}

		private void numValve1RightMin_ValueChanged(object sender, System.EventArgs e)
		{
			if( !allowCtrlOutput )
				return;
			steering.WheelController.manifoldCfg.MinRight = (float)numValve1RightMin.Value;
		}

		private void numValve1Zf_ValueChanged(object sender, System.EventArgs e)
		{
			// The percent becomes a factor, e.g. 85 -> 0.85.
			steering.WheelController.manifoldCfg.UserGain = (float)(numUserGain.Value / 100);
		}

        private void numDealerGain_ValueChanged(object sender, EventArgs e)
        {
            // The box accepts 50 to 500, so the factor ranges from 0.5 to 5.0. For example, 120 ->
            // 1.2.
            steering.WheelController.manifoldCfg.DealerGain = (float)(numDealerGain.Value / 100);
        }
		private void ShowWheelManifoldStatus()
		{
			// Runs every tick and overrides the colours set by the click handlers.
			// btnAutoSteer_Click relies on this to read the start/stop state.
			btnAutoUnlock.BackColor = appController.OrDAC.IsLocked     ? System.Drawing.Color.Red : System.Drawing.Color.Lime;
			btnStart.BackColor      = steering.WheelController.IsSteering ? System.Drawing.Color.Lime : System.Drawing.Color.Red;
		}
		
		/// <summary>
		/// The first rate is taken from the difference between two timer ticks, using
		/// ElapsedMilliseconds. On the first tick the previous values are zero, so the first
		/// reading is a jump from 0 V. If two ticks share the same millisecond, float division by
		/// zero gives infinity or NaN, not an exception. The second rate comes from the DAC itself.
		/// </summary>
		private void ShowActualWheel()
		{
			var sensorValue = appController.OrDAC.AD(steering.WheelController.inputChannel);
			var stopwatchValue = myStopwatch.ElapsedMilliseconds;

			// For example, ticks at 1200 ms and 1300 ms give 0.1 s.
			var secondsDiffWheel = (stopwatchValue - prevStopwatchValue)/1000.0f;

			var valueDiff = (sensorValue - prevSensorValue);
			// For example, a rise from 2.40 V to 2.45 V over 0.1 s gives 0.5 V/s. The label shows
			// only its absolute value.
			var valueChange = valueDiff/secondsDiffWheel;

			var dacRate = appController.OrDAC.ADRate(steering.WheelController.inputChannel);

			// Previous values are updated only after both differences have been taken.
			prevStopwatchValue = stopwatchValue;
			prevSensorValue = sensorValue;

			// Hundredths of a volt on the tracker's 0..500 scale, e.g. 2.37 V -> 237.
			cTracker1.Value2 = (int)(sensorValue * 100);
			lblAI_Wiel.Text	 = string.Format("{0:F2} V", sensorValue);
			lblAI_WielRate.Text = string.Format("{0:F2} V/sec", Math.Abs(valueChange));
			lblAI_WielRate2.Text = string.Format("{0:F2} V/sec", Math.Abs(dacRate));
			// Volts times 20 fills the progress bar, whose range is left at the default 0..100.
			// For example, 5 V -> 100 and 2.5 V -> 50; a reading above 5 V or below 0 V is held at the ends.
			pgbAI_Wiel.Value = Math.Max(pgbAI_Wiel.Minimum, Math.Min(pgbAI_Wiel.Maximum, Convert.ToInt32(sensorValue*20)));

			var desValue = steering.WheelController.desiredSensorValue;
			// A positive value means the sensor is below the target voltage.
			lblSensorDiff.Text = string.Format("{0:F3} V", (desValue-sensorValue));
		}

		private void tmrUpdate_Tick(object sender, System.EventArgs e)
		{
			// The status colours are refreshed before the readings. Both steps use steering and
			// appController, so the timer must stay off until LoadSettings has run.
			ShowWheelManifoldStatus();
			ShowActualWheel();
		}

		/// <summary>
		/// The timer runs only while the screen is visible and only after settings are loaded. The
		/// tick handlers use steering and appController, which are not set before then.
		/// </summary>
		private void ucAuto_VisibleChanged(object sender, EventArgs e)
		{
			// LoadSettings itself never enables the timer. If the panel is already visible when
			// settings load, polling starts only at the next visibility change.
			if (settingsLoaded) tmrUpdate.Enabled = this.Visible;
		}

		/// <summary>
		/// Valve test: set the direction output first, then drive the analog output at the
		/// configured level. Left is true unless Inverted swaps it. The DAC is unlocked if needed.
		/// Releasing the mouse over the button zeroes the output again.
		/// </summary>
		private void btnTestLeftMin_MouseDown(object sender, MouseEventArgs e)
		{
			bool valveCmd = true;
			if (steering.WheelController.manifoldCfg.Inverted) valveCmd = false;
			if (appController.OrDAC.IsLocked) appController.OrDAC.Unlock();
			appController.OrDAC.DOut(steering.WheelController.leftRightChannel, valveCmd); //links
			appController.OrDAC.AOut(steering.WheelController.outputChannel, steering.WheelController.manifoldCfg.MinLeft);
		}
        
		private void btnTestRightMin_MouseDown(object sender, MouseEventArgs e)
		{
			// Mirror of the left test: the direction output is false for right unless Inverted
			// swaps it.
			bool valveCmd = false;
			if (steering.WheelController.manifoldCfg.Inverted) valveCmd = true;
			if (appController.OrDAC.IsLocked) appController.OrDAC.Unlock();
			appController.OrDAC.DOut(steering.WheelController.leftRightChannel, valveCmd); //rechts
			appController.OrDAC.AOut(steering.WheelController.outputChannel, steering.WheelController.manifoldCfg.MinRight);
		}
        
		/// <summary>
		/// Same sequence as the left Min test, but it drives MaxLeft instead of MinLeft.
		/// </summary>
		private void btnTestLeftMax_MouseDown(object sender, MouseEventArgs e)
		{
			bool valveCmd = true;
			if (steering.WheelController.manifoldCfg.Inverted) valveCmd = false;
			if (appController.OrDAC.IsLocked) appController.OrDAC.Unlock();
			appController.OrDAC.DOut(steering.WheelController.leftRightChannel, valveCmd); //links
			appController.OrDAC.AOut(steering.WheelController.outputChannel, steering.WheelController.manifoldCfg.MaxLeft);
		}
        
		private void btnTestRightMax_MouseDown(object sender, MouseEventArgs e)
		{
			// Right at MaxRight: the direction output is false unless Inverted swaps it.
			bool valveCmd = false;
			if (steering.WheelController.manifoldCfg.Inverted) valveCmd = true;
			if (appController.OrDAC.IsLocked) appController.OrDAC.Unlock();
			appController.OrDAC.DOut(steering.WheelController.leftRightChannel, valveCmd); //rechts
			appController.OrDAC.AOut(steering.WheelController.outputChannel, steering.WheelController.manifoldCfg.MaxRight);
		}

        /// <summary>
        /// Folds the customer gain into the dealer gain so the effective product stays the same.
        /// For example, dealer 1.2 and user 0.9 give dealer 1.08 and user 1.0. The boxes are then
        /// reloaded from the stored settings as percent.
        /// </summary>
        private void btnParseUserGain_Click(object sender, EventArgs e)
        {
            steering.WheelController.manifoldCfg.DealerGain *= steering.WheelController.manifoldCfg.UserGain;
            // UserGain is reset only after the multiply, so the old user factor is what gets
            // folded in.
            steering.WheelController.manifoldCfg.UserGain = 1f;
            // Assigning these boxes raises their ValueChanged handlers, which have no
            // allowCtrlOutput gate. The displayed percentages are then written back into
            // manifoldCfg as factors.
            numUserGain.Value = (decimal)appController.orSettings.ActiveMachine.Steer.manifoldCfg.UserGain * 100;
			numDealerGain.Value = (decimal)appController.orSettings.ActiveMachine.Steer.manifoldCfg.DealerGain * 100;
        }

		/// <summary>
		/// Shared MouseUp for all test buttons. Zeroing the analog output stops valve drive, and
		/// the direction output is left as it was.
		/// </summary>
		private void TestButton_MouseUp(object sender, MouseEventArgs e)
		{
			appController.OrDAC.AOut(steering.WheelController.outputChannel, 0.0f); //neutraliseren
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components owns the update timer and the tooltip created in InitializeComponent, so
			// disposing it releases both along with the control.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			// The base class disposes the child controls added in InitializeComponent.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.grpManifoldSettings = new System.Windows.Forms.GroupBox();
			this.lblAI_WielRate2 = new System.Windows.Forms.Label();
			this.numDealerGain = new System.Windows.Forms.NumericUpDown();
			this.numUserGain = new System.Windows.Forms.NumericUpDown();
			this.chkInvertLeftRight = new System.Windows.Forms.CheckBox();
			this.btnTestLeftMax = new System.Windows.Forms.Button();
			this.btnTestRightMax = new System.Windows.Forms.Button();
			this.btnParseUserGain = new System.Windows.Forms.Button();
			this.btnTestRightMin = new System.Windows.Forms.Button();
			this.btnTestLeftMin = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.lblSteerLeft = new System.Windows.Forms.Label();
			this.lblSteerRight = new System.Windows.Forms.Label();
			this.Label22 = new System.Windows.Forms.Label();
			this.lblGain = new System.Windows.Forms.Label();
			this.numValve1LeftMin = new System.Windows.Forms.NumericUpDown();
			this.numValve1RightMin = new System.Windows.Forms.NumericUpDown();
			this.numValve1LeftMax = new System.Windows.Forms.NumericUpDown();
			this.numValve1RightMax = new System.Windows.Forms.NumericUpDown();
			this.label4 = new System.Windows.Forms.Label();
			this.Label152 = new System.Windows.Forms.Label();
			this.grpManualSteering = new System.Windows.Forms.GroupBox();
			this.lblSensorDiff = new System.Windows.Forms.Label();
			this.cTracker1 = new ObroRix.Configurator.Components.cTracker();
			this.btnAutoUnlock = new System.Windows.Forms.Button();
			this.btnStart = new System.Windows.Forms.Button();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.lblDesWheel = new System.Windows.Forms.Label();
			this.trbDesWheel = new System.Windows.Forms.TrackBar();
			this.grpWheelSensorSettings = new System.Windows.Forms.GroupBox();
			this.numWheelScale = new System.Windows.Forms.NumericUpDown();
			this.btnWheelLeft = new System.Windows.Forms.Button();
			this.lblLeft = new System.Windows.Forms.Label();
			this.btnWheelCenter = new System.Windows.Forms.Button();
			this.btnWheelRight = new System.Windows.Forms.Button();
			this.lblMiddle = new System.Windows.Forms.Label();
			this.lblRight = new System.Windows.Forms.Label();
			this.lblScaleFactor = new System.Windows.Forms.Label();
			this.lblWheelScale = new System.Windows.Forms.Label();
			this.lblAI_Wiel = new System.Windows.Forms.Label();
			this.lblSensor = new System.Windows.Forms.Label();
			this.pgbAI_Wiel = new System.Windows.Forms.ProgressBar();
			this.lblAI_WielRate = new System.Windows.Forms.Label();
			this.tmrUpdate = new System.Windows.Forms.Timer(this.components);
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.grpManifoldSettings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numDealerGain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numUserGain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numValve1LeftMin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numValve1RightMin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numValve1LeftMax)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numValve1RightMax)).BeginInit();
			this.grpManualSteering.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trbDesWheel)).BeginInit();
			this.grpWheelSensorSettings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numWheelScale)).BeginInit();
			this.SuspendLayout();
			// 
			// grpManifoldSettings
			// 
			this.grpManifoldSettings.Controls.Add(this.lblAI_WielRate2);
			this.grpManifoldSettings.Controls.Add(this.lblAI_WielRate);
			this.grpManifoldSettings.Controls.Add(this.numDealerGain);
			this.grpManifoldSettings.Controls.Add(this.numUserGain);
			this.grpManifoldSettings.Controls.Add(this.chkInvertLeftRight);
			this.grpManifoldSettings.Controls.Add(this.btnTestLeftMax);
			this.grpManifoldSettings.Controls.Add(this.btnTestRightMax);
			this.grpManifoldSettings.Controls.Add(this.btnParseUserGain);
			this.grpManifoldSettings.Controls.Add(this.btnTestRightMin);
			this.grpManifoldSettings.Controls.Add(this.btnTestLeftMin);
			this.grpManifoldSettings.Controls.Add(this.label1);
			this.grpManifoldSettings.Controls.Add(this.lblSteerLeft);
			this.grpManifoldSettings.Controls.Add(this.lblSteerRight);
			this.grpManifoldSettings.Controls.Add(this.Label22);
			this.grpManifoldSettings.Controls.Add(this.lblGain);
			this.grpManifoldSettings.Controls.Add(this.numValve1LeftMin);
			this.grpManifoldSettings.Controls.Add(this.numValve1RightMin);
			this.grpManifoldSettings.Controls.Add(this.numValve1LeftMax);
			this.grpManifoldSettings.Controls.Add(this.numValve1RightMax);
			this.grpManifoldSettings.Controls.Add(this.label4);
			this.grpManifoldSettings.Controls.Add(this.Label152);
			this.grpManifoldSettings.Location = new System.Drawing.Point(3, 3);
			this.grpManifoldSettings.Name = "grpManifoldSettings";
			this.grpManifoldSettings.Size = new System.Drawing.Size(574, 143);
			this.grpManifoldSettings.TabIndex = 9;
			this.grpManifoldSettings.TabStop = false;
			this.grpManifoldSettings.Text = "Manifold configuratie";
			// 
			// lblAI_WielRate2
			// 
			this.lblAI_WielRate2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblAI_WielRate2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAI_WielRate2.ForeColor = System.Drawing.Color.Red;
			this.lblAI_WielRate2.Location = new System.Drawing.Point(444, 79);
			this.lblAI_WielRate2.Name = "lblAI_WielRate2";
			this.lblAI_WielRate2.Size = new System.Drawing.Size(114, 25);
			this.lblAI_WielRate2.TabIndex = 9;
			this.lblAI_WielRate2.Text = "0,00 V/sec";
			this.lblAI_WielRate2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numDealerGain
			// 
			this.numDealerGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.numDealerGain.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.numDealerGain.Location = new System.Drawing.Point(238, 106);
			this.numDealerGain.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
			this.numDealerGain.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            0});
			this.numDealerGain.Name = "numDealerGain";
			this.numDealerGain.Size = new System.Drawing.Size(48, 20);
			this.numDealerGain.TabIndex = 10;
			this.toolTip1.SetToolTip(this.numDealerGain, "Dealer gain");
			this.numDealerGain.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.numDealerGain.ValueChanged += new System.EventHandler(this.numDealerGain_ValueChanged);
			// 
			// numUserGain
			// 
			this.numUserGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.numUserGain.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.numUserGain.Location = new System.Drawing.Point(128, 106);
			this.numUserGain.Maximum = new decimal(new int[] {
            150,
            0,
            0,
            0});
			this.numUserGain.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            0});
			this.numUserGain.Name = "numUserGain";
			this.numUserGain.Size = new System.Drawing.Size(48, 20);
			this.numUserGain.TabIndex = 10;
			this.toolTip1.SetToolTip(this.numUserGain, "Customer gain");
			this.numUserGain.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.numUserGain.ValueChanged += new System.EventHandler(this.numValve1Zf_ValueChanged);
			// 
			// chkInvertLeftRight
			// 
			this.chkInvertLeftRight.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkInvertLeftRight.Location = new System.Drawing.Point(400, 34);
			this.chkInvertLeftRight.Name = "chkInvertLeftRight";
			this.chkInvertLeftRight.Size = new System.Drawing.Size(144, 16);
			this.chkInvertLeftRight.TabIndex = 9;
			this.chkInvertLeftRight.TabStop = false;
			this.chkInvertLeftRight.Text = "Inverteer links/rechts";
			this.chkInvertLeftRight.CheckedChanged += new System.EventHandler(this.chkValve1InvertLR_CheckedChanged);
			// 
			// btnTestLeftMax
			// 
			this.btnTestLeftMax.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnTestLeftMax.Location = new System.Drawing.Point(292, 32);
			this.btnTestLeftMax.Name = "btnTestLeftMax";
			this.btnTestLeftMax.Size = new System.Drawing.Size(48, 20);
			this.btnTestLeftMax.TabIndex = 6;
			this.btnTestLeftMax.Text = "test";
			this.btnTestLeftMax.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnTestLeftMax_MouseDown);
			this.btnTestLeftMax.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TestButton_MouseUp);
			// 
			// btnTestRightMax
			// 
			this.btnTestRightMax.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnTestRightMax.Location = new System.Drawing.Point(292, 56);
			this.btnTestRightMax.Name = "btnTestRightMax";
			this.btnTestRightMax.Size = new System.Drawing.Size(48, 20);
			this.btnTestRightMax.TabIndex = 6;
			this.btnTestRightMax.Text = "test";
			this.btnTestRightMax.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnTestRightMax_MouseDown);
			this.btnTestRightMax.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TestButton_MouseUp);
			// 
			// btnParseUserGain
			// 
			this.btnParseUserGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnParseUserGain.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnParseUserGain.Location = new System.Drawing.Point(182, 106);
			this.btnParseUserGain.Name = "btnParseUserGain";
			this.btnParseUserGain.Size = new System.Drawing.Size(48, 20);
			this.btnParseUserGain.TabIndex = 6;
			this.btnParseUserGain.Text = ">>>";
			this.btnParseUserGain.Click += new System.EventHandler(this.btnParseUserGain_Click);
			// 
			// btnTestRightMin
			// 
			this.btnTestRightMin.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnTestRightMin.Location = new System.Drawing.Point(128, 56);
			this.btnTestRightMin.Name = "btnTestRightMin";
			this.btnTestRightMin.Size = new System.Drawing.Size(48, 20);
			this.btnTestRightMin.TabIndex = 6;
			this.btnTestRightMin.Text = "test";
			this.btnTestRightMin.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnTestRightMin_MouseDown);
			this.btnTestRightMin.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TestButton_MouseUp);
			// 
			// btnTestLeftMin
			// 
			this.btnTestLeftMin.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnTestLeftMin.Location = new System.Drawing.Point(128, 32);
			this.btnTestLeftMin.Name = "btnTestLeftMin";
			this.btnTestLeftMin.Size = new System.Drawing.Size(48, 20);
			this.btnTestLeftMin.TabIndex = 6;
			this.btnTestLeftMin.Text = "test";
			this.btnTestLeftMin.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnTestLeftMin_MouseDown);
			this.btnTestLeftMin.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TestButton_MouseUp);
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label1.Location = new System.Drawing.Point(332, 108);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(106, 16);
			this.label1.TabIndex = 2;
			this.label1.Text = "Stuursnelheid:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblSteerLeft
			// 
			this.lblSteerLeft.Location = new System.Drawing.Point(16, 34);
			this.lblSteerLeft.Name = "lblSteerLeft";
			this.lblSteerLeft.Size = new System.Drawing.Size(106, 16);
			this.lblSteerLeft.TabIndex = 2;
			this.lblSteerLeft.Text = "Links sturen:";
			this.lblSteerLeft.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblSteerRight
			// 
			this.lblSteerRight.Location = new System.Drawing.Point(16, 58);
			this.lblSteerRight.Name = "lblSteerRight";
			this.lblSteerRight.Size = new System.Drawing.Size(106, 16);
			this.lblSteerRight.TabIndex = 2;
			this.lblSteerRight.Text = "Rechts sturen:";
			this.lblSteerRight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Label22
			// 
			this.Label22.Location = new System.Drawing.Point(238, 16);
			this.Label22.Name = "Label22";
			this.Label22.Size = new System.Drawing.Size(32, 16);
			this.Label22.TabIndex = 2;
			this.Label22.Text = "Max:";
			this.Label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblGain
			// 
			this.lblGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblGain.Location = new System.Drawing.Point(16, 108);
			this.lblGain.Name = "lblGain";
			this.lblGain.Size = new System.Drawing.Size(106, 16);
			this.lblGain.TabIndex = 2;
			this.lblGain.Text = "Versterking:";
			this.lblGain.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// numValve1LeftMin
			// 
			this.numValve1LeftMin.DecimalPlaces = 1;
			this.numValve1LeftMin.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.numValve1LeftMin.Location = new System.Drawing.Point(182, 32);
			this.numValve1LeftMin.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
			this.numValve1LeftMin.Name = "numValve1LeftMin";
			this.numValve1LeftMin.Size = new System.Drawing.Size(48, 20);
			this.numValve1LeftMin.TabIndex = 1;
			this.numValve1LeftMin.ValueChanged += new System.EventHandler(this.numValve1LeftMin_ValueChanged);
			// 
			// numValve1RightMin
			// 
			this.numValve1RightMin.DecimalPlaces = 1;
			this.numValve1RightMin.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.numValve1RightMin.Location = new System.Drawing.Point(182, 56);
			this.numValve1RightMin.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
			this.numValve1RightMin.Name = "numValve1RightMin";
			this.numValve1RightMin.Size = new System.Drawing.Size(48, 20);
			this.numValve1RightMin.TabIndex = 2;
			this.numValve1RightMin.ValueChanged += new System.EventHandler(this.numValve1RightMin_ValueChanged);
			// 
			// numValve1LeftMax
			// 
			this.numValve1LeftMax.DecimalPlaces = 1;
			this.numValve1LeftMax.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.numValve1LeftMax.Location = new System.Drawing.Point(238, 32);
			this.numValve1LeftMax.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            65536});
			this.numValve1LeftMax.Name = "numValve1LeftMax";
			this.numValve1LeftMax.Size = new System.Drawing.Size(48, 20);
			this.numValve1LeftMax.TabIndex = 0;
			this.numValve1LeftMax.ValueChanged += new System.EventHandler(this.numValve1LeftMax_ValueChanged);
			// 
			// numValve1RightMax
			// 
			this.numValve1RightMax.DecimalPlaces = 1;
			this.numValve1RightMax.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.numValve1RightMax.Location = new System.Drawing.Point(238, 56);
			this.numValve1RightMax.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            65536});
			this.numValve1RightMax.Name = "numValve1RightMax";
			this.numValve1RightMax.Size = new System.Drawing.Size(48, 20);
			this.numValve1RightMax.TabIndex = 0;
			this.numValve1RightMax.ValueChanged += new System.EventHandler(this.numValve1RightMax_ValueChanged);
			// 
			// label4
			// 
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label4.Location = new System.Drawing.Point(286, 108);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(32, 16);
			this.label4.TabIndex = 2;
			this.label4.Text = "%";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Label152
			// 
			this.Label152.Location = new System.Drawing.Point(182, 16);
			this.Label152.Name = "Label152";
			this.Label152.Size = new System.Drawing.Size(32, 16);
			this.Label152.TabIndex = 2;
			this.Label152.Text = "Min:";
			this.Label152.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// grpManualSteering
			// 
			this.grpManualSteering.Controls.Add(this.lblSensorDiff);
			this.grpManualSteering.Controls.Add(this.cTracker1);
			this.grpManualSteering.Controls.Add(this.btnAutoUnlock);
			this.grpManualSteering.Controls.Add(this.btnStart);
			this.grpManualSteering.Controls.Add(this.label6);
			this.grpManualSteering.Controls.Add(this.label5);
			this.grpManualSteering.Controls.Add(this.lblDesWheel);
			this.grpManualSteering.Controls.Add(this.trbDesWheel);
			this.grpManualSteering.Location = new System.Drawing.Point(289, 149);
			this.grpManualSteering.Name = "grpManualSteering";
			this.grpManualSteering.Size = new System.Drawing.Size(288, 189);
			this.grpManualSteering.TabIndex = 11;
			this.grpManualSteering.TabStop = false;
			this.grpManualSteering.Text = "Manuele aansturing";
			// 
			// lblSensorDiff
			// 
			this.lblSensorDiff.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSensorDiff.Location = new System.Drawing.Point(79, 158);
			this.lblSensorDiff.Name = "lblSensorDiff";
			this.lblSensorDiff.Size = new System.Drawing.Size(114, 25);
			this.lblSensorDiff.TabIndex = 9;
			this.lblSensorDiff.Text = "0,000 V";
			this.lblSensorDiff.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cTracker1
			// 
			this.cTracker1.BackColor = System.Drawing.Color.Black;
			this.cTracker1.Channels = 2;
			this.cTracker1.Grid = 12;
			this.cTracker1.Location = new System.Drawing.Point(15, 62);
			this.cTracker1.LowerRange = 50;
			this.cTracker1.Maximum = 500;
			this.cTracker1.Minimum = 0;
			this.cTracker1.Name = "cTracker1";
			this.cTracker1.RefreshingTime = 100;
			this.cTracker1.Size = new System.Drawing.Size(243, 69);
			this.cTracker1.TabIndex = 8;
			this.cTracker1.Text = "cTracker1";
			this.cTracker1.UpperRange = 450;
			this.cTracker1.Value1 = 260;
			this.cTracker1.Value2 = 240;
			// 
			// btnAutoUnlock
			// 
			this.btnAutoUnlock.BackColor = System.Drawing.Color.Red;
			this.btnAutoUnlock.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnAutoUnlock.Location = new System.Drawing.Point(40, 24);
			this.btnAutoUnlock.Name = "btnAutoUnlock";
			this.btnAutoUnlock.Size = new System.Drawing.Size(80, 32);
			this.btnAutoUnlock.TabIndex = 6;
			this.btnAutoUnlock.Text = "unlock";
			this.btnAutoUnlock.UseVisualStyleBackColor = false;
			this.btnAutoUnlock.Click += new System.EventHandler(this.btnAutoUnlock_Click);
			// 
			// btnStart
			// 
			this.btnStart.BackColor = System.Drawing.Color.Red;
			this.btnStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnStart.Location = new System.Drawing.Point(168, 24);
			this.btnStart.Name = "btnStart";
			this.btnStart.Size = new System.Drawing.Size(80, 32);
			this.btnStart.TabIndex = 6;
			this.btnStart.Text = "start";
			this.btnStart.UseVisualStyleBackColor = false;
			this.btnStart.Click += new System.EventHandler(this.btnAutoSteer_Click);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(258, 56);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(24, 14);
			this.label6.TabIndex = 2;
			this.label6.Text = "5V";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(258, 121);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(24, 14);
			this.label5.TabIndex = 2;
			this.label5.Text = "0V";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblDesWheel
			// 
			this.lblDesWheel.Location = new System.Drawing.Point(230, 138);
			this.lblDesWheel.Name = "lblDesWheel";
			this.lblDesWheel.Size = new System.Drawing.Size(42, 16);
			this.lblDesWheel.TabIndex = 2;
			this.lblDesWheel.Text = "0.00V";
			this.lblDesWheel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// trbDesWheel
			// 
			this.trbDesWheel.AutoSize = false;
			this.trbDesWheel.LargeChange = 1;
			this.trbDesWheel.Location = new System.Drawing.Point(6, 134);
			this.trbDesWheel.Maximum = 100;
			this.trbDesWheel.Name = "trbDesWheel";
			this.trbDesWheel.Size = new System.Drawing.Size(224, 24);
			this.trbDesWheel.TabIndex = 7;
			this.trbDesWheel.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trbDesWheel.Value = 50;
			this.trbDesWheel.Scroll += new System.EventHandler(this.trbDesWheel_Scroll);
			// 
			// grpWheelSensorSettings
			// 
			this.grpWheelSensorSettings.Controls.Add(this.numWheelScale);
			this.grpWheelSensorSettings.Controls.Add(this.btnWheelLeft);
			this.grpWheelSensorSettings.Controls.Add(this.lblLeft);
			this.grpWheelSensorSettings.Controls.Add(this.btnWheelCenter);
			this.grpWheelSensorSettings.Controls.Add(this.btnWheelRight);
			this.grpWheelSensorSettings.Controls.Add(this.lblMiddle);
			this.grpWheelSensorSettings.Controls.Add(this.lblRight);
			this.grpWheelSensorSettings.Controls.Add(this.lblScaleFactor);
			this.grpWheelSensorSettings.Controls.Add(this.lblWheelScale);
			this.grpWheelSensorSettings.Controls.Add(this.lblAI_Wiel);
			this.grpWheelSensorSettings.Controls.Add(this.lblSensor);
			this.grpWheelSensorSettings.Controls.Add(this.pgbAI_Wiel);
			this.grpWheelSensorSettings.Location = new System.Drawing.Point(3, 149);
			this.grpWheelSensorSettings.Name = "grpWheelSensorSettings";
			this.grpWheelSensorSettings.Size = new System.Drawing.Size(280, 189);
			this.grpWheelSensorSettings.TabIndex = 10;
			this.grpWheelSensorSettings.TabStop = false;
			this.grpWheelSensorSettings.Text = "Wielsensor configuratie";
			// 
			// numWheelScale
			// 
			this.numWheelScale.Location = new System.Drawing.Point(102, 116);
			this.numWheelScale.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
			this.numWheelScale.Name = "numWheelScale";
			this.numWheelScale.Size = new System.Drawing.Size(50, 20);
			this.numWheelScale.TabIndex = 9;
			this.numWheelScale.ValueChanged += new System.EventHandler(this.numWheelScale_ValueChanged);
			// 
			// btnWheelLeft
			// 
			this.btnWheelLeft.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnWheelLeft.Location = new System.Drawing.Point(16, 75);
			this.btnWheelLeft.Name = "btnWheelLeft";
			this.btnWheelLeft.Size = new System.Drawing.Size(48, 24);
			this.btnWheelLeft.TabIndex = 6;
			this.btnWheelLeft.Text = "0.00";
			this.btnWheelLeft.Click += new System.EventHandler(this.btnWheelLeft_Click);
			// 
			// lblLeft
			// 
			this.lblLeft.Location = new System.Drawing.Point(16, 59);
			this.lblLeft.Name = "lblLeft";
			this.lblLeft.Size = new System.Drawing.Size(48, 16);
			this.lblLeft.TabIndex = 2;
			this.lblLeft.Text = "Links";
			this.lblLeft.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnWheelCenter
			// 
			this.btnWheelCenter.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnWheelCenter.Location = new System.Drawing.Point(121, 75);
			this.btnWheelCenter.Name = "btnWheelCenter";
			this.btnWheelCenter.Size = new System.Drawing.Size(48, 24);
			this.btnWheelCenter.TabIndex = 6;
			this.btnWheelCenter.Text = "0.00";
			this.btnWheelCenter.Click += new System.EventHandler(this.btnWheelCenter_Click);
			// 
			// btnWheelRight
			// 
			this.btnWheelRight.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnWheelRight.Location = new System.Drawing.Point(214, 75);
			this.btnWheelRight.Name = "btnWheelRight";
			this.btnWheelRight.Size = new System.Drawing.Size(48, 24);
			this.btnWheelRight.TabIndex = 6;
			this.btnWheelRight.Text = "0.00";
			this.btnWheelRight.Click += new System.EventHandler(this.btnWheelRight_Click);
			// 
			// lblMiddle
			// 
			this.lblMiddle.Location = new System.Drawing.Point(121, 59);
			this.lblMiddle.Name = "lblMiddle";
			this.lblMiddle.Size = new System.Drawing.Size(48, 16);
			this.lblMiddle.TabIndex = 2;
			this.lblMiddle.Text = "Midden";
			this.lblMiddle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblRight
			// 
			this.lblRight.Location = new System.Drawing.Point(214, 59);
			this.lblRight.Name = "lblRight";
			this.lblRight.Size = new System.Drawing.Size(48, 16);
			this.lblRight.TabIndex = 2;
			this.lblRight.Text = "Rechts";
			this.lblRight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblScaleFactor
			// 
			this.lblScaleFactor.Location = new System.Drawing.Point(14, 118);
			this.lblScaleFactor.Name = "lblScaleFactor";
			this.lblScaleFactor.Size = new System.Drawing.Size(80, 16);
			this.lblScaleFactor.TabIndex = 2;
			this.lblScaleFactor.Text = "Schaalfactor:";
			this.lblScaleFactor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblWheelScale
			// 
			this.lblWheelScale.Location = new System.Drawing.Point(154, 118);
			this.lblWheelScale.Name = "lblWheelScale";
			this.lblWheelScale.Size = new System.Drawing.Size(108, 16);
			this.lblWheelScale.TabIndex = 2;
			this.lblWheelScale.Text = "(100% = default)";
			this.lblWheelScale.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblAI_Wiel
			// 
			this.lblAI_Wiel.Location = new System.Drawing.Point(225, 24);
			this.lblAI_Wiel.Name = "lblAI_Wiel";
			this.lblAI_Wiel.Size = new System.Drawing.Size(40, 16);
			this.lblAI_Wiel.TabIndex = 2;
			this.lblAI_Wiel.Text = "0.00 V";
			this.lblAI_Wiel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSensor
			// 
			this.lblSensor.Location = new System.Drawing.Point(16, 24);
			this.lblSensor.Name = "lblSensor";
			this.lblSensor.Size = new System.Drawing.Size(48, 16);
			this.lblSensor.TabIndex = 2;
			this.lblSensor.Text = "Sensor:";
			this.lblSensor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pgbAI_Wiel
			// 
			this.pgbAI_Wiel.Location = new System.Drawing.Point(70, 24);
			this.pgbAI_Wiel.Name = "pgbAI_Wiel";
			this.pgbAI_Wiel.Size = new System.Drawing.Size(150, 16);
			this.pgbAI_Wiel.TabIndex = 3;
			this.pgbAI_Wiel.Value = 5;
			// 
			// lblAI_WielRate
			// 
			this.lblAI_WielRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblAI_WielRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAI_WielRate.Location = new System.Drawing.Point(444, 104);
			this.lblAI_WielRate.Name = "lblAI_WielRate";
			this.lblAI_WielRate.Size = new System.Drawing.Size(114, 25);
			this.lblAI_WielRate.TabIndex = 9;
			this.lblAI_WielRate.Text = "0,00 V/sec";
			this.lblAI_WielRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tmrUpdate
			// 
			this.tmrUpdate.Tick += new System.EventHandler(this.tmrUpdate_Tick);
			// 
			// ucAuto
			// 
			this.Controls.Add(this.grpManualSteering);
			this.Controls.Add(this.grpWheelSensorSettings);
			this.Controls.Add(this.grpManifoldSettings);
			this.Name = "ucAuto";
			this.Size = new System.Drawing.Size(580, 394);
			this.VisibleChanged += new System.EventHandler(this.ucAuto_VisibleChanged);
			this.grpManifoldSettings.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numDealerGain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numUserGain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numValve1LeftMin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numValve1RightMin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numValve1LeftMax)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numValve1RightMax)).EndInit();
			this.grpManualSteering.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.trbDesWheel)).EndInit();
			this.grpWheelSensorSettings.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numWheelScale)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

	}
}
