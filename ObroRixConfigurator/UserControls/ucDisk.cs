/*
 * A Windows Forms control for calibrating and testing a disk steering sensor and its valve
 * manifold. LoadSettings builds a WheelSteering object from the active machine's disk settings and
 * the DAC, then SetLabels copies the stored settings into the controls. After that, event handlers
 * write the user's edits back into the wheel controller's sensor and manifold configuration. A
 * timer samples the sensor input and refreshes the live readouts while the control is visible, and
 * the manual and test buttons drive the enable, direction and valve outputs directly. The
 * allowCtrlOutput flag holds back side effects while controls are filled from code.
 */
using System;

namespace ObroRix.Configurator.UserControls {
    public class ucDisk : System.Windows.Forms.UserControl {
        /// <summary>
        /// False while SetLabels or SetDefaults fill controls from code. The Min valve handlers and
        /// the digital steering handler return early while it is false, so loading does not
        /// overwrite stored values or stop the controller.
        /// </summary>
        private bool allowCtrlOutput;
        private Mivatix.Das.ControlState currCtrlState;
        /// <summary>
        /// Voltage read on the previous timer tick. showActualDisk uses it to compute the rate of
        /// change. It starts at 0.
        /// </summary>
        private float prevSensorValue;
        /// <summary>
        /// Set by LoadSettings. Until then ValidateDiskSettings reports success without checking
        /// anything.
        /// </summary>
        private bool settingsLoaded;
        private Controller appController;
        /// <summary>
        /// Created in LoadSettings and null before that. Most handlers dereference it, so
        /// LoadSettings has to run with a non-null controller before the user works the controls.
        /// </summary>
        private Mivatix.Nav.WheelSteering steering;
        internal System.Windows.Forms.GroupBox grpDiskSensorSettings;
        internal System.Windows.Forms.Label lblLeft;
        internal System.Windows.Forms.Label lblMiddle;
        internal System.Windows.Forms.Label lblRight;
        internal System.Windows.Forms.Label lblScaleFactor;
        internal System.Windows.Forms.Label lblSensor;
        internal System.Windows.Forms.GroupBox grpManualSteering;
        internal System.Windows.Forms.Button btnStart;
        internal System.Windows.Forms.TrackBar trbDesDisk;
        internal System.Windows.Forms.Label lblAI_Disk;
        internal System.Windows.Forms.ProgressBar pgbAI_Disk;
        internal System.Windows.Forms.Label lblDesDisk;
        internal System.Windows.Forms.TrackBar trbDiskScale;
        internal System.Windows.Forms.Button btnDiskLeft;
        internal System.Windows.Forms.Button btnDiskCenter;
        internal System.Windows.Forms.Button btnDiskRight;
        internal System.Windows.Forms.Label lblDiskScale;
        internal System.Windows.Forms.GroupBox grpManifoldSettings;
        internal System.Windows.Forms.CheckBox chkInvertLeftRight;
        internal System.Windows.Forms.Label lblSteerLeft;
        internal System.Windows.Forms.Label lblSteerRight;
        internal System.Windows.Forms.Label Label123;
        internal System.Windows.Forms.NumericUpDown numValve2LeftMin;
        internal System.Windows.Forms.NumericUpDown numValve2RightMin;
        internal System.Windows.Forms.NumericUpDown numValve2LeftMax;
        internal System.Windows.Forms.NumericUpDown numValve2RightMax;
        internal System.Windows.Forms.Label Label136;
        internal System.Windows.Forms.Button btnEnable;
        internal System.Windows.Forms.Label lblAI_DiskRate;
        internal System.Windows.Forms.CheckBox chkDigitalSteering;
        internal System.Windows.Forms.Button btnLeft;
        internal System.Windows.Forms.Button btnRight;
        /// <summary>
        /// Runs only while the control is visible, and each tick calls showActualDisk.
        /// InitializeComponent leaves the interval at the WinForms default of 100 ms, which matches
        /// the 0.1 s divisor in showActualDisk.
        /// </summary>
        private System.Windows.Forms.Timer tmrUpdate;
        private System.Windows.Forms.ToolTip toolTip1;
        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.Button btnTestLeftMax;
        internal System.Windows.Forms.Button btnTestRightMax;
        internal System.Windows.Forms.Button btnTestRightMin;
        internal System.Windows.Forms.Button btnTestLeftMin;
        internal System.Windows.Forms.NumericUpDown numDealerGain;
        internal System.Windows.Forms.NumericUpDown numUserGain;
        internal System.Windows.Forms.Button btnParseUserGain;
        internal System.Windows.Forms.Label lblGain;
        internal System.Windows.Forms.Label label4;
        internal System.Windows.Forms.Label label6;
        internal System.Windows.Forms.Label label5;
        internal System.Windows.Forms.Label lblSensorDiff;
        internal System.Windows.Forms.CheckBox chkDigitalSteering10V;
        /// <summary>
        /// Two-channel trace. Value1 gets the desired voltage and Value2 the measured voltage, each
        /// as volts × 100 on a 0–500 scale, so the trace spans 0–5 V.
        /// </summary>
        private ObroRix.Configurator.Components.cTracker cTracker1;
        private System.ComponentModel.IContainer components = null;

        public ucDisk() {
            InitializeComponent();
        }

        /// <summary>
        /// Registers the wheel controller with the DAC as its disk unit and marks the machine as
        /// having disk steering. If controller is null, steering stays null and SetLabels returns
        /// at once, but settingsLoaded still becomes true.
        /// </summary>
        public void LoadSettings(Controller controller) {
            appController = controller;
            if (appController != null) {
                steering = new Mivatix.Nav.WheelSteering(appController.orSettings.ActiveMachine.Disk, appController.OrDAC);
                // Later code reads these four channel fields back from the wheel controller
                // instead of naming the channels again. Changing them here retargets sampling, the
                // enable and direction outputs, and the valve voltage output.
                steering.WheelController.inputChannel = Mivatix.Das.AI.SS_POS;
                steering.WheelController.outputChannel = Mivatix.Das.AO.VALVE2;
                steering.WheelController.leftRightChannel = Mivatix.Das.DO.SSLEFT;
                steering.WheelController.enableChannel = Mivatix.Das.DO.SS;
                appController.OrDAC.DiskUnit = steering.WheelController;
                appController.OrDAC.HasDiskSteering = true;
            }
            SetLabels();
            settingsLoaded = true;
        }

        /// <summary>
        /// Resets the sensor and manifold configuration of the active machine, logs a status line
        /// for each, then reloads the controls. appController is not checked for null here.
        /// </summary>
        public void SetDefaults() {
            allowCtrlOutput = false;
            appController.orSettings.ActiveMachine.Disk.sensorCfg.SetDefaults();
            appController.StatusMessage.WriteLine("Standaard waarden wielsensor (schijf)");
            appController.orSettings.ActiveMachine.Disk.manifoldCfg.SetDefaults();
            appController.StatusMessage.WriteLine("Standaard waarden manifold (schijf)");
            SetLabels();
            allowCtrlOutput = true;
        }

        /// <summary>
        /// allowCtrlOutput is cleared first because the Value and Checked assignments below raise
        /// their change handlers. Under the flag, only the Max valve and gain handlers write back,
        /// while the Min handlers and the digital-mode handler skip their writes.
        /// </summary>
        void SetLabels() {
            if (appController == null) {
                return;
            }

            allowCtrlOutput = false;
            appController.SetControlLabel(grpManualSteering);
            appController.SetControlLabel(grpManifoldSettings);
            appController.SetControlLabel(grpDiskSensorSettings);
            appController.SetControlLabel(lblSteerLeft, toolTip1);
            appController.SetControlLabel(lblSteerRight, toolTip1);
            appController.SetControlLabel(lblGain, toolTip1);
            appController.SetControlLabel(lblLeft, toolTip1);
            appController.SetControlLabel(lblMiddle, toolTip1);
            appController.SetControlLabel(lblRight, toolTip1);
            appController.SetControlLabel(lblScaleFactor, toolTip1);
            appController.SetControlLabel(lblSensor, toolTip1);
            appController.SetControlLabel(chkDigitalSteering, toolTip1);
            appController.SetControlLabel(chkInvertLeftRight, toolTip1);
            appController.SetControlLabel(btnEnable, toolTip1);
            appController.SetControlLabel(btnStart, toolTip1);
            appController.SetControlLabel(btnLeft, toolTip1);
            appController.SetControlLabel(btnRight, toolTip1);

            // NumericUpDown throws when given a value outside its range. A user gain of 0 would
            // become 0 %, below numUserGain's minimum of 50, so it is replaced by 1 (100 %).
            if (appController.orSettings.ActiveMachine.Disk.manifoldCfg.UserGain == 0) {
                appController.orSettings.ActiveMachine.Disk.manifoldCfg.UserGain = 1;
            }

            // Stored values must fit the boxes' ranges: Min 0–9 V, Max 0–9.9 V, user gain 0.5–1.5
            // and dealer gain 0.5–5.0 as factors. A value outside these ranges makes the
            // assignment throw.
            numValve2LeftMin.Value = Convert.ToDecimal(appController.orSettings.ActiveMachine.Disk.manifoldCfg.MinLeft);
            numValve2RightMin.Value = Convert.ToDecimal(appController.orSettings.ActiveMachine.Disk.manifoldCfg.MinRight);
            numValve2LeftMax.Value = Convert.ToDecimal(appController.orSettings.ActiveMachine.Disk.manifoldCfg.MaxLeft);
            numValve2RightMax.Value = Convert.ToDecimal(appController.orSettings.ActiveMachine.Disk.manifoldCfg.MaxRight);
            // Gains are stored as factors and shown as percentages. For example, 1.25 is shown as
            // 125.
            numUserGain.Value = Convert.ToDecimal(appController.orSettings.ActiveMachine.Disk.manifoldCfg.UserGain) * 100;
            numDealerGain.Value = Convert.ToDecimal(appController.orSettings.ActiveMachine.Disk.manifoldCfg.DealerGain) * 100;
            chkInvertLeftRight.Checked = appController.orSettings.ActiveMachine.Disk.manifoldCfg.Inverted;
            chkDigitalSteering.Checked = appController.orSettings.ActiveMachine.Disk.manifoldCfg.IsDigital;
            chkDigitalSteering10V.Checked = appController.orSettings.ActiveMachine.Disk.manifoldCfg.Enable10V;
            btnDiskLeft.Text = string.Format("{0:F2}V", appController.orSettings.ActiveMachine.Disk.sensorCfg.Left);
            btnDiskCenter.Text = string.Format("{0:F2}V", appController.orSettings.ActiveMachine.Disk.sensorCfg.Center);
            btnDiskRight.Text = string.Format("{0:F2}V", appController.orSettings.ActiveMachine.Disk.sensorCfg.Right);
            // The scale factor is shown as an integer percent on a 0–300 bar, and the cast
            // truncates: 1.5 becomes 150. Setting Value from code does not raise Scroll, so the
            // handler is called directly to push the scale into the sensor config and refresh the
            // percent label.
            trbDiskScale.Value = (int)(appController.orSettings.ActiveMachine.Disk.sensorCfg.Scale * 100);
            trbDiskScale_Scroll(null, null);
            allowCtrlOutput = true;
        }

        /// <summary>
        /// Checks only when disk steering is the auxiliary guidance. The sensor configuration is
        /// checked before the manifold configuration, and the first invalid one shows a message and
        /// returns false. When validation passes, the controls are reloaded from settings.
        /// </summary>
        public bool ValidateDiskSettings() {
            if (!settingsLoaded) {
                return true;
            }

            if (appController.orSettings.ActiveMachine.Guidance.Aux == Mivatix.Common.GuidanceType.Disk) {
                if (!appController.orSettings.ActiveMachine.Disk.sensorCfg.Valid) {
                    System.Windows.Forms.MessageBox.Show("Schijfsensor configuratie ongeldig!", "Informatie", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return false;
                }
                if (!appController.orSettings.ActiveMachine.Disk.manifoldCfg.Valid) {
                    System.Windows.Forms.MessageBox.Show("Manifold configuratie (schijf) ongeldig!", "Informatie", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return false;
                }
            }

            SetLabels();
            return true;
        }

        /// <summary>
        /// Maps the 0–100 trackbar linearly between the calibrated Left and Right voltages and uses
        /// the result as the controller's setpoint. For example, with Left 0.5, Right 4.5 and the
        /// bar at 50: step 0.04, 0.04 × 50 + 0.5 = 2.50 V. Center is not used. When the
        /// configuration is invalid, only the label resets and the setpoint is left as it was.
        /// </summary>
        void ShowDesiredDisk() {
            if (steering.WheelController.sensorCfg.Valid == true) {
                int nPercent;
                float dMax;
                float dMin;
                float fSensor;
                float dPtp;
                float dOff;

                nPercent = trbDesDisk.Value;

                dMax = steering.WheelController.sensorCfg.Right;
                dMin = steering.WheelController.sensorCfg.Left;

                // If Right is below Left, the step is negative and the bar runs from Left down to
                // Right.
                dPtp = (dMax - dMin) / 100;
                dOff = dMin;

                fSensor = (dPtp * nPercent) + dOff;

                lblDesDisk.Text = string.Format("{0:F2}V", fSensor);
                cTracker1.Value1 = (int)(fSensor * 100);
                steering.WheelController.SensorValue = fSensor;
            } else {
                lblDesDisk.Text = "0.00V";
            }
        }

        /// <summary>
        /// The button's colour doubles as the enable state, and btnDiskEnable_Click reads it. Lime
        /// with text "off" means the output is on and the next click turns it off.
        /// </summary>
        void EnableDiskSteering() {
            appController.OrDAC.DOut(steering.WheelController.enableChannel, true);
            btnEnable.Text = "off";
            btnEnable.BackColor = System.Drawing.Color.Lime;
        }

        void DisableDiskSteering() {
            appController.OrDAC.DOut(steering.WheelController.enableChannel, false);
            btnEnable.Text = "on";
            btnEnable.BackColor = System.Drawing.Color.Red;
        }

        /// <summary>
        /// Validity is read from the active machine's settings and checked sensor first. The enable
        /// output and Engage are reached only when both configurations are valid, and otherwise the
        /// button stays red.
        /// </summary>
        void StartDiskController() {
            if (appController.orSettings.ActiveMachine.Disk.sensorCfg.Valid == false) {
                System.Windows.Forms.MessageBox.Show("Schijfsensor configuratie ongeldig!", "Informatie", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            } else if (appController.orSettings.ActiveMachine.Disk.manifoldCfg.Valid == false) {
                System.Windows.Forms.MessageBox.Show("Manifold configuratie ongeldig!", "Informatie", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            } else {
                EnableDiskSteering();
                steering.Engage();
                btnStart.Text = "stop";
                btnStart.BackColor = System.Drawing.Color.Lime;
            }
        }

        /// <summary>
        /// Runs without any validity check. It always drives the enable output low and disengages,
        /// even if the controller was not running.
        /// </summary>
        void StopDiskController() {
            DisableDiskSteering();
            steering.Disengage();
            btnStart.Text = "start";
            btnStart.BackColor = System.Drawing.Color.Red;
        }

        /// <summary>
        /// The setpoint updates on every scroll, whether or not the controller is started.
        /// </summary>
        void trbDesDisk_Scroll(object sender, System.EventArgs e) {
            if (steering.WheelController.sensorCfg.Valid == true) ShowDesiredDisk();
        }

        void btnDiskEnable_Click(object sender, System.EventArgs e) {
            if (btnEnable.BackColor.Equals(System.Drawing.Color.Red)) {
                EnableDiskSteering();
            } else {
                DisableDiskSteering();
            }
        }

        /// <summary>
        /// ShowDesiredDisk runs even when StartDiskController refused to start, so the label and
        /// trace still follow the trackbar.
        /// </summary>
        void btnDiskSteer_Click(object sender, System.EventArgs e) {
            if (btnStart.BackColor.Equals(System.Drawing.Color.Red)) {
                StartDiskController();
                ShowDesiredDisk();
            } else {
                StopDiskController();
            }
        }

        /// <summary>
        /// Captures the current sensor voltage as the left calibration point. Readings outside
        /// 0.5–4.5 V are clamped after a warning: a reading of 0.3 V is stored as 0.5 V.
        /// </summary>
        void btnDiskLeft_Click(object sender, System.EventArgs e) {
            var dWaarde = appController.OrDAC.AD(steering.WheelController.inputChannel);

            if (dWaarde < 0.5) {
                System.Windows.Forms.MessageBox.Show("De ondergrens van de sensor ligt vast op 0.5V.", "Informatie", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                dWaarde = 0.5f;
            } else if (dWaarde > 4.5) {
                System.Windows.Forms.MessageBox.Show("De bovengrens van de sensor ligt vast op 4.5V.", "Informatie", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                dWaarde = 4.5f;
            }

            steering.WheelController.sensorCfg.Left = dWaarde;
            btnDiskLeft.Text = string.Format("{0:F2}V", steering.WheelController.sensorCfg.Left);
        }

        /// <summary>
        /// Unlike the left and right points, the center reading is stored without clamping.
        /// </summary>
        void btnDiskCenter_Click(object sender, System.EventArgs e) {
            var dWaarde = appController.OrDAC.AD(steering.WheelController.inputChannel);

            steering.WheelController.sensorCfg.Center = dWaarde;
            btnDiskCenter.Text = string.Format("{0:F2}V", steering.WheelController.sensorCfg.Center);
        }

        void btnDiskRight_Click(object sender, System.EventArgs e) {
            var dWaarde = appController.OrDAC.AD(steering.WheelController.inputChannel);

            if (dWaarde < 0.5) {
                System.Windows.Forms.MessageBox.Show("De ondergrens van de sensor ligt vast op 0.5V.", "Informatie", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                dWaarde = 0.5f;
            } else if (dWaarde > 4.5) {
                System.Windows.Forms.MessageBox.Show("De bovengrens van de sensor ligt vast op 4.5V.", "Informatie", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                dWaarde = 4.5f;
            }

            steering.WheelController.sensorCfg.Right = dWaarde;
            btnDiskRight.Text = string.Format("{0:F2}V", steering.WheelController.sensorCfg.Right);
        }

        /// <summary>
        /// Jogging lasts only while the button is held. Left passes true and right passes false,
        /// and mouse up releases the override.
        /// </summary>
        void btnDiskSteerLeft_MouseDown(object Sender, System.Windows.Forms.MouseEventArgs e) {
            steering.ManualOverride(true);
        }

        void btnDiskSteerLeft_MouseUp(object Sender, System.Windows.Forms.MouseEventArgs e) {
            steering.ManualRelease();
        }

        void btnDiskSteerRight_MouseDown(object Sender, System.Windows.Forms.MouseEventArgs e) {
            steering.ManualOverride(false);
        }

        void btnDiskSteerRight_MouseUp(object Sender, System.Windows.Forms.MouseEventArgs e) {
            steering.ManualRelease();
        }

        /// <summary>
        /// The trackbar covers 0–300, so Scale ranges from 0 to 3.0. A bar at 150 stores 1.5 and
        /// shows "150 %".
        /// </summary>
        void trbDiskScale_Scroll(object Sender, System.EventArgs e) {
            steering.WheelController.sensorCfg.Scale = trbDiskScale.Value / 100F;
            lblDiskScale.Text = string.Format("{0:F0} %", steering.WheelController.sensorCfg.Scale * 100);
        }

        /// <summary>
        /// Writes the digital flag straight into the active machine's settings. The 10V option is
        /// only available in digital mode and is unchecked otherwise, which also clears Enable10V
        /// through its own handler. The analog valve and gain inputs are disabled in digital mode.
        /// </summary>
        void chkDigitalDiskSteering_CheckedChanged(object sender, System.EventArgs e) {
            appController.orSettings.ActiveMachine.Disk.manifoldCfg.IsDigital = chkDigitalSteering.Checked;

            chkDigitalSteering10V.Enabled = chkDigitalSteering.Checked;
            if (chkDigitalSteering10V.Enabled == false) chkDigitalSteering10V.Checked = false;

            // disable ctrl options
            numValve2LeftMin.Enabled = !chkDigitalSteering.Checked;
            numValve2LeftMax.Enabled = !chkDigitalSteering.Checked;
            numValve2RightMin.Enabled = !chkDigitalSteering.Checked;
            numValve2RightMax.Enabled = !chkDigitalSteering.Checked;
            numUserGain.Enabled = !chkDigitalSteering.Checked;
            numDealerGain.Enabled = !chkDigitalSteering.Checked;

            // When called from SetLabels, stop here so the loaded limits and gains are kept and
            // the controller is not stopped.
            if (allowCtrlOutput == false) {
                return;
            }

            // default
            numValve2LeftMax.Value = 9;
            // Each assignment raises ValueChanged, so the 2 V and 9 V limits and the 1.0 gains
            // reach the manifold config. The Min handlers pass because the flag is true at this
            // point.
            numValve2LeftMin.Value = 2;
            numValve2RightMax.Value = 9;
            numValve2RightMin.Value = 2;
            numUserGain.Value = 100;
            numDealerGain.Value = 100;

            // The user switched modes, so the controller is stopped and the enable output dropped,
            // even if nothing was running.
            StopDiskController();
        }

        void chkDigitalDiskSteering_CheckedChanged10V(object sender, System.EventArgs e) {
            appController.orSettings.ActiveMachine.Disk.manifoldCfg.Enable10V = chkDigitalSteering10V.Checked;
        }

        /// <summary>
        /// The test buttons read this flag to swap the direction output.
        /// </summary>
        void chkValve2InvertLR_CheckedChanged(object sender, System.EventArgs e) {
            steering.WheelController.manifoldCfg.Inverted = chkInvertLeftRight.Checked;
        }

        /// <summary>
        /// The Max handlers write on every change, including programmatic ones from SetLabels. The
        /// Min handlers skip writes while allowCtrlOutput is false.
        /// </summary>
        void numValve2LeftMax_ValueChanged(object sender, System.EventArgs e) {
            steering.WheelController.manifoldCfg.MaxLeft = System.Convert.ToSingle(numValve2LeftMax.Value);
        }

        void numValve2LeftMin_ValueChanged(object sender, System.EventArgs e) {
            if (allowCtrlOutput == false) {
                return;
            }

            steering.WheelController.manifoldCfg.MinLeft = System.Convert.ToSingle(numValve2LeftMin.Value);
        }

        void numValve2RightMax_ValueChanged(object sender, System.EventArgs e) {
            steering.WheelController.manifoldCfg.MaxRight = System.Convert.ToSingle(numValve2RightMax.Value);
        }

        void numValve2RightMin_ValueChanged(object sender, System.EventArgs e) {
            if (allowCtrlOutput == false) {
                return;
            }

            steering.WheelController.manifoldCfg.MinRight = System.Convert.ToSingle(numValve2RightMin.Value);
        }

        /// <summary>
        /// The division happens in decimal before conversion to float: 125 becomes 1.25.
        /// </summary>
        void numUserGain_ValueChanged(object sender, System.EventArgs e) {
            steering.WheelController.manifoldCfg.UserGain = System.Convert.ToSingle(numUserGain.Value / 100);
        }

        void numDealerGain_ValueChanged(object sender, System.EventArgs e) {
            steering.WheelController.manifoldCfg.DealerGain = System.Convert.ToSingle(numDealerGain.Value / 100);
        }

        /// <summary>
        /// The rate assumes 0.1 s between ticks. For example, 2.40 V followed by 2.45 V shows 0.50
        /// V/sec, and only the magnitude is displayed. On the first tick the previous value is 0,
        /// so a 2.5 V reading shows 25 V/sec.
        /// </summary>
        void showActualDisk() {
            float fSensor;
            float fSlope;
            float desSensor;

            fSensor = appController.OrDAC.AD(steering.WheelController.inputChannel);
            fSlope = (fSensor - prevSensorValue) / 0.1f;
            prevSensorValue = fSensor;

            cTracker1.Value2 = (int)(fSensor * 100);
            lblAI_Disk.Text = string.Format("{0:F2} V", fSensor);
            lblAI_DiskRate.Text = string.Format("{0:F2} V/sec", System.Math.Abs(fSlope));
            // The bar uses 20 units per volt, so 5 V fills the default 0–100 range; a reading outside
            // it is held at the bar's ends.
            pgbAI_Disk.Value = System.Math.Max(pgbAI_Disk.Minimum, System.Math.Min(pgbAI_Disk.Maximum, Convert.ToInt32(fSensor * 20)));
            desSensor = steering.WheelController.desiredSensorValue;
            // Setpoint minus measurement, read from the wheel controller. It is positive when the
            // sensor is below the desired voltage.
            lblSensorDiff.Text = string.Format("{0:F3} V", (desSensor - fSensor));
        }

        void tmrUpdate_Tick(object sender, System.EventArgs e) {
            showActualDisk();
        }

        /// <summary>
        /// Sampling runs only while the control is shown.
        /// </summary>
        void ucDisk_VisibleChanged(object sender, System.EventArgs e) {
            tmrUpdate.Enabled = Visible;
        }

        /// <summary>
        /// While held, the button enables the manifold, sets the direction output (true for left
        /// unless inverted) and drives the valve output at the configured minimum left voltage.
        /// Mouse up zeroes only the analog output, so the enable and direction outputs and the Lime
        /// enable button stay as set here.
        /// </summary>
        void btnTestLeftMin_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
            var ctrlLeft = true;

            if (steering.WheelController.manifoldCfg.Inverted) {
                ctrlLeft = false;
            }

            EnableDiskSteering();
            appController.OrDAC.DOut(steering.WheelController.leftRightChannel, ctrlLeft);
            appController.OrDAC.AOut(steering.WheelController.outputChannel, steering.WheelController.manifoldCfg.MinLeft);
        }

        /// <summary>
        /// Same as the left test, but the direction is false unless inverted and the output uses
        /// MinRight.
        /// </summary>
        void btnTestRightMin_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
            var ctrlLeft = false;

            if (steering.WheelController.manifoldCfg.Inverted) {
                ctrlLeft = true;
            }

            EnableDiskSteering();
            appController.OrDAC.DOut(steering.WheelController.leftRightChannel, ctrlLeft);
            appController.OrDAC.AOut(steering.WheelController.outputChannel, steering.WheelController.manifoldCfg.MinRight);
        }

        /// <summary>
        /// Drives the left direction at MaxLeft, with inversion swapping the direction line.
        /// </summary>
        void btnTestLeftMax_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
            var ctrlLeft = true;

            if (steering.WheelController.manifoldCfg.Inverted) {
                ctrlLeft = false;
            }

            EnableDiskSteering();
            appController.OrDAC.DOut(steering.WheelController.leftRightChannel, ctrlLeft);
            appController.OrDAC.AOut(steering.WheelController.outputChannel, steering.WheelController.manifoldCfg.MaxLeft);
        }

        /// <summary>
        /// Drives the right direction at MaxRight, with inversion swapping the direction line.
        /// </summary>
        void btnTestRightMax_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
            var ctrlLeft = false;

            if (steering.WheelController.manifoldCfg.Inverted) {
                ctrlLeft = true;
            }

            EnableDiskSteering();
            appController.OrDAC.DOut(steering.WheelController.leftRightChannel, ctrlLeft);
            appController.OrDAC.AOut(steering.WheelController.outputChannel, steering.WheelController.manifoldCfg.MaxRight);
        }

        /// <summary>
        /// Folds the user gain into the dealer gain and resets the user gain to 1. For example,
        /// dealer 1.2 and user 1.1 become dealer 1.32 (132 %) and user 1.0 (100 %). The boxes are
        /// then reloaded from the active machine's settings, and the new values must fit their
        /// 50–500 and 50–150 ranges.
        /// </summary>
        void btnParseUserGain_Click(object sender, System.EventArgs e) {
            steering.WheelController.manifoldCfg.DealerGain *= steering.WheelController.manifoldCfg.UserGain;
            steering.WheelController.manifoldCfg.UserGain = 1.0f;

            numUserGain.Value = Convert.ToDecimal(appController.orSettings.ActiveMachine.Disk.manifoldCfg.UserGain) * 100;
            numDealerGain.Value = Convert.ToDecimal(appController.orSettings.ActiveMachine.Disk.manifoldCfg.DealerGain) * 100;
        }

        /// <summary>
        /// Shared by all four test buttons. Releasing any of them sets the valve output to 0 V.
        /// </summary>
        void TestButton_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
            appController.OrDAC.AOut(steering.WheelController.outputChannel, 0.0f);
        }

        /// <summary>
        /// components holds the timer and tooltip, so disposing it also stops and releases the
        /// timer.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent() {
            components = new System.ComponentModel.Container();
            grpManifoldSettings = new System.Windows.Forms.GroupBox();
            numDealerGain = new System.Windows.Forms.NumericUpDown();
            numUserGain = new System.Windows.Forms.NumericUpDown();
            btnParseUserGain = new System.Windows.Forms.Button();
            lblGain = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            btnTestLeftMax = new System.Windows.Forms.Button();
            btnTestRightMax = new System.Windows.Forms.Button();
            btnTestRightMin = new System.Windows.Forms.Button();
            btnTestLeftMin = new System.Windows.Forms.Button();
            label1 = new System.Windows.Forms.Label();
            chkInvertLeftRight = new System.Windows.Forms.CheckBox();
            lblSteerLeft = new System.Windows.Forms.Label();
            lblSteerRight = new System.Windows.Forms.Label();
            Label123 = new System.Windows.Forms.Label();
            numValve2LeftMin = new System.Windows.Forms.NumericUpDown();
            numValve2RightMin = new System.Windows.Forms.NumericUpDown();
            numValve2LeftMax = new System.Windows.Forms.NumericUpDown();
            lblAI_DiskRate = new System.Windows.Forms.Label();
            numValve2RightMax = new System.Windows.Forms.NumericUpDown();
            Label136 = new System.Windows.Forms.Label();
            chkDigitalSteering = new System.Windows.Forms.CheckBox();
            grpManualSteering = new System.Windows.Forms.GroupBox();
            lblSensorDiff = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            btnEnable = new System.Windows.Forms.Button();
            btnStart = new System.Windows.Forms.Button();
            lblDesDisk = new System.Windows.Forms.Label();
            trbDesDisk = new System.Windows.Forms.TrackBar();
            btnLeft = new System.Windows.Forms.Button();
            btnRight = new System.Windows.Forms.Button();
            grpDiskSensorSettings = new System.Windows.Forms.GroupBox();
            trbDiskScale = new System.Windows.Forms.TrackBar();
            btnDiskLeft = new System.Windows.Forms.Button();
            lblLeft = new System.Windows.Forms.Label();
            btnDiskCenter = new System.Windows.Forms.Button();
            btnDiskRight = new System.Windows.Forms.Button();
            lblMiddle = new System.Windows.Forms.Label();
            lblRight = new System.Windows.Forms.Label();
            lblScaleFactor = new System.Windows.Forms.Label();
            lblDiskScale = new System.Windows.Forms.Label();
            lblAI_Disk = new System.Windows.Forms.Label();
            lblSensor = new System.Windows.Forms.Label();
            pgbAI_Disk = new System.Windows.Forms.ProgressBar();
            tmrUpdate = new System.Windows.Forms.Timer(components);
            toolTip1 = new System.Windows.Forms.ToolTip(components);
            chkDigitalSteering10V = new System.Windows.Forms.CheckBox();
            cTracker1 = new ObroRix.Configurator.Components.cTracker();
            grpManifoldSettings.SuspendLayout();
            grpManualSteering.SuspendLayout();
            grpDiskSensorSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(numDealerGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numUserGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numValve2LeftMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numValve2RightMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numValve2LeftMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numValve2RightMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(trbDesDisk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(trbDiskScale)).BeginInit();
            SuspendLayout();
            // 
            // grpManifoldSettings
            // 
            grpManifoldSettings.Controls.Add(this.numDealerGain);
            grpManifoldSettings.Controls.Add(this.numUserGain);
            grpManifoldSettings.Controls.Add(this.btnParseUserGain);
            grpManifoldSettings.Controls.Add(this.lblGain);
            grpManifoldSettings.Controls.Add(this.label4);
            grpManifoldSettings.Controls.Add(this.btnTestLeftMax);
            grpManifoldSettings.Controls.Add(this.btnTestRightMax);
            grpManifoldSettings.Controls.Add(this.btnTestRightMin);
            grpManifoldSettings.Controls.Add(this.btnTestLeftMin);
            grpManifoldSettings.Controls.Add(this.label1);
            grpManifoldSettings.Controls.Add(this.chkInvertLeftRight);
            grpManifoldSettings.Controls.Add(lblSteerLeft);
            grpManifoldSettings.Controls.Add(lblSteerRight);
            grpManifoldSettings.Controls.Add(Label123);
            grpManifoldSettings.Controls.Add(numValve2LeftMin);
            grpManifoldSettings.Controls.Add(numValve2RightMin);
            grpManifoldSettings.Controls.Add(numValve2LeftMax);
            grpManifoldSettings.Controls.Add(lblAI_DiskRate);
            grpManifoldSettings.Controls.Add(numValve2RightMax);
            grpManifoldSettings.Controls.Add(Label136);
            grpManifoldSettings.Controls.Add(this.chkDigitalSteering10V);
            grpManifoldSettings.Controls.Add(this.chkDigitalSteering);
            grpManifoldSettings.Location = new System.Drawing.Point(3, 3);
            grpManifoldSettings.Name = "grpManifoldSettings";
            grpManifoldSettings.Size = new System.Drawing.Size(574, 143);
            grpManifoldSettings.TabIndex = 13;
            grpManifoldSettings.TabStop = false;
            grpManifoldSettings.Text = "Manifold configuratie";
            // 
            // numDealerGain
            // 
            numDealerGain.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            numDealerGain.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            numDealerGain.Location = new System.Drawing.Point(238, 106);
            numDealerGain.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            numDealerGain.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            numDealerGain.Name = "numDealerGain";
            numDealerGain.Size = new System.Drawing.Size(48, 20);
            numDealerGain.TabIndex = 18;
            toolTip1.SetToolTip(numDealerGain, "Dealer gain");
            numDealerGain.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            numDealerGain.ValueChanged += new System.EventHandler(numDealerGain_ValueChanged);
            // 
            // numUserGain
            // 
            numUserGain.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            numUserGain.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            numUserGain.Location = new System.Drawing.Point(128, 106);
            numUserGain.Maximum = new decimal(new int[] {
            150,
            0,
            0,
            0});
            numUserGain.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            numUserGain.Name = "numUserGain";
            numUserGain.Size = new System.Drawing.Size(48, 20);
            numUserGain.TabIndex = 19;
            toolTip1.SetToolTip(numUserGain, "Customer gain");
            numUserGain.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            numUserGain.ValueChanged += new System.EventHandler(numUserGain_ValueChanged);
            // 
            // btnParseUserGain
            // 
            btnParseUserGain.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            btnParseUserGain.FlatStyle = System.Windows.Forms.FlatStyle.System;
            btnParseUserGain.Location = new System.Drawing.Point(182, 106);
            btnParseUserGain.Name = "btnParseUserGain";
            btnParseUserGain.Size = new System.Drawing.Size(48, 20);
            btnParseUserGain.TabIndex = 17;
            btnParseUserGain.Text = ">>>";
            btnParseUserGain.Click += new System.EventHandler(btnParseUserGain_Click);
            // 
            // lblGain
            // 
            lblGain.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            lblGain.Location = new System.Drawing.Point(16, 108);
            lblGain.Name = "lblGain";
            lblGain.Size = new System.Drawing.Size(106, 16);
            lblGain.TabIndex = 15;
            lblGain.Text = "Versterking:";
            lblGain.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            label4.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            label4.Location = new System.Drawing.Point(286, 108);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(32, 16);
            label4.TabIndex = 16;
            label4.Text = "%";
            label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnTestLeftMax
            // 
            btnTestLeftMax.FlatStyle = System.Windows.Forms.FlatStyle.System;
            btnTestLeftMax.Location = new System.Drawing.Point(292, 32);
            btnTestLeftMax.Name = "btnTestLeftMax";
            btnTestLeftMax.Size = new System.Drawing.Size(48, 20);
            btnTestLeftMax.TabIndex = 13;
            btnTestLeftMax.Text = "test";
            btnTestLeftMax.MouseDown += new System.Windows.Forms.MouseEventHandler(btnTestLeftMax_MouseDown);
            btnTestLeftMax.MouseUp += new System.Windows.Forms.MouseEventHandler(TestButton_MouseUp);
            // 
            // btnTestRightMax
            // 
            btnTestRightMax.FlatStyle = System.Windows.Forms.FlatStyle.System;
            btnTestRightMax.Location = new System.Drawing.Point(292, 56);
            btnTestRightMax.Name = "btnTestRightMax";
            btnTestRightMax.Size = new System.Drawing.Size(48, 20);
            btnTestRightMax.TabIndex = 14;
            btnTestRightMax.Text = "test";
            btnTestRightMax.MouseDown += new System.Windows.Forms.MouseEventHandler(btnTestRightMax_MouseDown);
            btnTestRightMax.MouseUp += new System.Windows.Forms.MouseEventHandler(TestButton_MouseUp);
            // 
            // btnTestRightMin
            // 
            btnTestRightMin.FlatStyle = System.Windows.Forms.FlatStyle.System;
            btnTestRightMin.Location = new System.Drawing.Point(128, 56);
            btnTestRightMin.Name = "btnTestRightMin";
            btnTestRightMin.Size = new System.Drawing.Size(48, 20);
            btnTestRightMin.TabIndex = 11;
            btnTestRightMin.Text = "test";
            btnTestRightMin.MouseDown += new System.Windows.Forms.MouseEventHandler(btnTestRightMin_MouseDown);
            btnTestRightMin.MouseUp += new System.Windows.Forms.MouseEventHandler(TestButton_MouseUp);
            // 
            // btnTestLeftMin
            // 
            btnTestLeftMin.FlatStyle = System.Windows.Forms.FlatStyle.System;
            btnTestLeftMin.Location = new System.Drawing.Point(128, 32);
            btnTestLeftMin.Name = "btnTestLeftMin";
            btnTestLeftMin.Size = new System.Drawing.Size(48, 20);
            btnTestLeftMin.TabIndex = 12;
            btnTestLeftMin.Text = "test";
            btnTestLeftMin.MouseDown += new System.Windows.Forms.MouseEventHandler(btnTestLeftMin_MouseDown);
            btnTestLeftMin.MouseUp += new System.Windows.Forms.MouseEventHandler(TestButton_MouseUp);
            // 
            // label1
            // 
            label1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            label1.Location = new System.Drawing.Point(332, 108);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(106, 16);
            label1.TabIndex = 10;
            label1.Text = "Stuursnelheid:";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkInvertLeftRight
            // 
            chkInvertLeftRight.FlatStyle = System.Windows.Forms.FlatStyle.System;
            chkInvertLeftRight.Location = new System.Drawing.Point(400, 34);
            chkInvertLeftRight.Name = "chkInvertLeftRight";
            chkInvertLeftRight.Size = new System.Drawing.Size(144, 16);
            chkInvertLeftRight.TabIndex = 9;
            chkInvertLeftRight.TabStop = false;
            chkInvertLeftRight.Text = "Inverteer links/rechts";
            chkInvertLeftRight.CheckedChanged += new System.EventHandler(chkValve2InvertLR_CheckedChanged);
            // 
            // lblSteerLeft
            // 
            lblSteerLeft.Location = new System.Drawing.Point(16, 34);
            lblSteerLeft.Name = "lblSteerLeft";
            lblSteerLeft.Size = new System.Drawing.Size(106, 16);
            lblSteerLeft.TabIndex = 2;
            lblSteerLeft.Text = "Linker ventiel:";
            lblSteerLeft.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSteerRight
            // 
            lblSteerRight.Location = new System.Drawing.Point(16, 58);
            lblSteerRight.Name = "lblSteerRight";
            lblSteerRight.Size = new System.Drawing.Size(106, 16);
            lblSteerRight.TabIndex = 2;
            lblSteerRight.Text = "Rechter ventiel:";
            lblSteerRight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label123
            // 
            Label123.Location = new System.Drawing.Point(238, 16);
            Label123.Name = "Label123";
            Label123.Size = new System.Drawing.Size(32, 16);
            Label123.TabIndex = 2;
            Label123.Text = "Max:";
            Label123.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numValve2LeftMin
            // 
            numValve2LeftMin.DecimalPlaces = 1;
            numValve2LeftMin.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            numValve2LeftMin.Location = new System.Drawing.Point(182, 32);
            numValve2LeftMin.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            numValve2LeftMin.Name = "numValve2LeftMin";
            numValve2LeftMin.Size = new System.Drawing.Size(48, 20);
            numValve2LeftMin.TabIndex = 1;
            numValve2LeftMin.ValueChanged += new System.EventHandler(numValve2LeftMin_ValueChanged);
            // 
            // numValve2RightMin
            // 
            numValve2RightMin.DecimalPlaces = 1;
            numValve2RightMin.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            numValve2RightMin.Location = new System.Drawing.Point(182, 56);
            numValve2RightMin.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            numValve2RightMin.Name = "numValve2RightMin";
            numValve2RightMin.Size = new System.Drawing.Size(48, 20);
            numValve2RightMin.TabIndex = 2;
            numValve2RightMin.ValueChanged += new System.EventHandler(numValve2RightMin_ValueChanged);
            // 
            // numValve2LeftMax
            // 
            numValve2LeftMax.DecimalPlaces = 1;
            numValve2LeftMax.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            numValve2LeftMax.Location = new System.Drawing.Point(238, 32);
            numValve2LeftMax.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            65536});
            numValve2LeftMax.Name = "numValve2LeftMax";
            numValve2LeftMax.Size = new System.Drawing.Size(48, 20);
            numValve2LeftMax.TabIndex = 0;
            numValve2LeftMax.ValueChanged += new System.EventHandler(numValve2LeftMax_ValueChanged);
            // 
            // lblAI_DiskRate
            // 
            lblAI_DiskRate.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            lblAI_DiskRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblAI_DiskRate.Location = new System.Drawing.Point(444, 99);
            lblAI_DiskRate.Name = "lblAI_DiskRate";
            lblAI_DiskRate.Size = new System.Drawing.Size(114, 35);
            lblAI_DiskRate.TabIndex = 2;
            lblAI_DiskRate.Text = "0,00 V/sec";
            lblAI_DiskRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numValve2RightMax
            // 
            numValve2RightMax.DecimalPlaces = 1;
            numValve2RightMax.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            numValve2RightMax.Location = new System.Drawing.Point(238, 56);
            numValve2RightMax.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            65536});
            numValve2RightMax.Name = "numValve2RightMax";
            numValve2RightMax.Size = new System.Drawing.Size(48, 20);
            numValve2RightMax.TabIndex = 0;
            numValve2RightMax.ValueChanged += new System.EventHandler(numValve2RightMax_ValueChanged);
            // 
            // Label136
            // 
            Label136.Location = new System.Drawing.Point(182, 16);
            Label136.Name = "Label136";
            Label136.Size = new System.Drawing.Size(32, 16);
            Label136.TabIndex = 2;
            Label136.Text = "Min:";
            Label136.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkDigitalSteering
            // 
            chkDigitalSteering.FlatStyle = System.Windows.Forms.FlatStyle.System;
            chkDigitalSteering.Location = new System.Drawing.Point(400, 57);
            chkDigitalSteering.Name = "chkDigitalSteering";
            chkDigitalSteering.Size = new System.Drawing.Size(144, 16);
            chkDigitalSteering.TabIndex = 9;
            chkDigitalSteering.TabStop = false;
            chkDigitalSteering.Text = "Digitale aansturing";
            chkDigitalSteering.CheckedChanged += new System.EventHandler(chkDigitalDiskSteering_CheckedChanged);
            // 
            // grpManualSteering
            // 
            grpManualSteering.Controls.Add(lblSensorDiff);
            grpManualSteering.Controls.Add(cTracker1);
            grpManualSteering.Controls.Add(label6);
            grpManualSteering.Controls.Add(label5);
            grpManualSteering.Controls.Add(btnEnable);
            grpManualSteering.Controls.Add(btnStart);
            grpManualSteering.Controls.Add(lblDesDisk);
            grpManualSteering.Controls.Add(trbDesDisk);
            grpManualSteering.Controls.Add(btnLeft);
            grpManualSteering.Controls.Add(btnRight);
            grpManualSteering.Location = new System.Drawing.Point(289, 149);
            grpManualSteering.Name = "grpManualSteering";
            grpManualSteering.Size = new System.Drawing.Size(288, 189);
            grpManualSteering.TabIndex = 12;
            grpManualSteering.TabStop = false;
            grpManualSteering.Text = "Manuele aansturing";
            // 
            // lblSensorDiff
            // 
            lblSensorDiff.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblSensorDiff.Location = new System.Drawing.Point(79, 158);
            lblSensorDiff.Name = "lblSensorDiff";
            lblSensorDiff.Size = new System.Drawing.Size(114, 25);
            lblSensorDiff.TabIndex = 12;
            lblSensorDiff.Text = "0,000 V";
            lblSensorDiff.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            label6.Location = new System.Drawing.Point(258, 56);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(24, 14);
            label6.TabIndex = 10;
            label6.Text = "5V";
            label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            label5.Location = new System.Drawing.Point(258, 121);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(24, 14);
            label5.TabIndex = 9;
            label5.Text = "0V";
            label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnEnable
            // 
            btnEnable.BackColor = System.Drawing.Color.Red;
            btnEnable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnEnable.Location = new System.Drawing.Point(83, 22);
            btnEnable.Name = "btnEnable";
            btnEnable.Size = new System.Drawing.Size(48, 32);
            btnEnable.TabIndex = 6;
            btnEnable.Text = "off";
            btnEnable.UseVisualStyleBackColor = false;
            btnEnable.Click += new System.EventHandler(btnDiskEnable_Click);
            // 
            // btnStart
            // 
            btnStart.BackColor = System.Drawing.Color.Red;
            btnStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnStart.Location = new System.Drawing.Point(142, 22);
            btnStart.Name = "btnStart";
            btnStart.Size = new System.Drawing.Size(48, 32);
            btnStart.TabIndex = 6;
            btnStart.Text = "start";
            btnStart.UseVisualStyleBackColor = false;
            btnStart.Click += new System.EventHandler(btnDiskSteer_Click);
            // 
            // lblDesDisk
            // 
            lblDesDisk.Location = new System.Drawing.Point(230, 135);
            lblDesDisk.Name = "lblDesDisk";
            lblDesDisk.Size = new System.Drawing.Size(42, 16);
            lblDesDisk.TabIndex = 2;
            lblDesDisk.Text = "0.00V";
            lblDesDisk.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // trbDesDisk
            // 
            trbDesDisk.AutoSize = false;
            trbDesDisk.LargeChange = 1;
            trbDesDisk.Location = new System.Drawing.Point(6, 134);
            trbDesDisk.Maximum = 100;
            trbDesDisk.Name = "trbDesDisk";
            trbDesDisk.Size = new System.Drawing.Size(224, 24);
            trbDesDisk.TabIndex = 7;
            trbDesDisk.TickStyle = System.Windows.Forms.TickStyle.None;
            trbDesDisk.Value = 50;
            trbDesDisk.Scroll += new System.EventHandler(trbDesDisk_Scroll);
            // 
            // btnLeft
            // 
            btnLeft.BackColor = System.Drawing.SystemColors.Control;
            btnLeft.FlatStyle = System.Windows.Forms.FlatStyle.System;
            btnLeft.Location = new System.Drawing.Point(16, 22);
            btnLeft.Name = "btnLeft";
            btnLeft.Size = new System.Drawing.Size(56, 32);
            btnLeft.TabIndex = 6;
            btnLeft.Text = "links";
            btnLeft.UseVisualStyleBackColor = false;
            btnLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(btnDiskSteerLeft_MouseDown);
            btnLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(btnDiskSteerLeft_MouseUp);
            // 
            // btnRight
            // 
            btnRight.BackColor = System.Drawing.SystemColors.Control;
            btnRight.FlatStyle = System.Windows.Forms.FlatStyle.System;
            btnRight.Location = new System.Drawing.Point(201, 22);
            btnRight.Name = "btnRight";
            btnRight.Size = new System.Drawing.Size(56, 32);
            btnRight.TabIndex = 6;
            btnRight.Text = "rechts";
            btnRight.UseVisualStyleBackColor = false;
            btnRight.MouseDown += new System.Windows.Forms.MouseEventHandler(btnDiskSteerRight_MouseDown);
            btnRight.MouseUp += new System.Windows.Forms.MouseEventHandler(btnDiskSteerRight_MouseUp);
            // 
            // grpDiskSensorSettings
            // 
            grpDiskSensorSettings.Controls.Add(trbDiskScale);
            grpDiskSensorSettings.Controls.Add(btnDiskLeft);
            grpDiskSensorSettings.Controls.Add(lblLeft);
            grpDiskSensorSettings.Controls.Add(btnDiskCenter);
            grpDiskSensorSettings.Controls.Add(btnDiskRight);
            grpDiskSensorSettings.Controls.Add(lblMiddle);
            grpDiskSensorSettings.Controls.Add(lblRight);
            grpDiskSensorSettings.Controls.Add(lblScaleFactor);
            grpDiskSensorSettings.Controls.Add(lblDiskScale);
            grpDiskSensorSettings.Controls.Add(lblAI_Disk);
            grpDiskSensorSettings.Controls.Add(lblSensor);
            grpDiskSensorSettings.Controls.Add(pgbAI_Disk);
            grpDiskSensorSettings.Location = new System.Drawing.Point(3, 149);
            grpDiskSensorSettings.Name = "grpDiskSensorSettings";
            grpDiskSensorSettings.Size = new System.Drawing.Size(280, 189);
            grpDiskSensorSettings.TabIndex = 11;
            grpDiskSensorSettings.TabStop = false;
            grpDiskSensorSettings.Text = "Schijfsensor configuratie";
            // 
            // trbDiskScale
            // 
            trbDiskScale.AutoSize = false;
            trbDiskScale.LargeChange = 1;
            trbDiskScale.Location = new System.Drawing.Point(96, 120);
            trbDiskScale.Maximum = 300;
            trbDiskScale.Name = "trbDiskScale";
            trbDiskScale.Size = new System.Drawing.Size(136, 24);
            trbDiskScale.TabIndex = 8;
            trbDiskScale.TickStyle = System.Windows.Forms.TickStyle.None;
            trbDiskScale.Value = 100;
            trbDiskScale.Scroll += new System.EventHandler(trbDiskScale_Scroll);
            // 
            // btnDiskLeft
            // 
            btnDiskLeft.FlatStyle = System.Windows.Forms.FlatStyle.System;
            btnDiskLeft.Location = new System.Drawing.Point(16, 75);
            btnDiskLeft.Name = "btnDiskLeft";
            btnDiskLeft.Size = new System.Drawing.Size(48, 24);
            btnDiskLeft.TabIndex = 6;
            btnDiskLeft.Text = "0.00";
            btnDiskLeft.Click += new System.EventHandler(btnDiskLeft_Click);
            // 
            // lblLeft
            // 
            lblLeft.Location = new System.Drawing.Point(16, 58);
            lblLeft.Name = "lblLeft";
            lblLeft.Size = new System.Drawing.Size(48, 16);
            lblLeft.TabIndex = 2;
            lblLeft.Text = "Links";
            lblLeft.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnDiskCenter
            // 
            btnDiskCenter.FlatStyle = System.Windows.Forms.FlatStyle.System;
            btnDiskCenter.Location = new System.Drawing.Point(118, 75);
            btnDiskCenter.Name = "btnDiskCenter";
            btnDiskCenter.Size = new System.Drawing.Size(48, 24);
            btnDiskCenter.TabIndex = 6;
            btnDiskCenter.Text = "0.00";
            btnDiskCenter.Click += new System.EventHandler(btnDiskCenter_Click);
            // 
            // btnDiskRight
            // 
            btnDiskRight.FlatStyle = System.Windows.Forms.FlatStyle.System;
            btnDiskRight.Location = new System.Drawing.Point(214, 75);
            btnDiskRight.Name = "btnDiskRight";
            btnDiskRight.Size = new System.Drawing.Size(48, 24);
            btnDiskRight.TabIndex = 6;
            btnDiskRight.Text = "0.00";
            btnDiskRight.Click += new System.EventHandler(btnDiskRight_Click);
            // 
            // lblMiddle
            // 
            lblMiddle.Location = new System.Drawing.Point(118, 58);
            lblMiddle.Name = "lblMiddle";
            lblMiddle.Size = new System.Drawing.Size(48, 16);
            lblMiddle.TabIndex = 2;
            lblMiddle.Text = "Midden";
            lblMiddle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRight
            // 
            lblRight.Location = new System.Drawing.Point(214, 58);
            lblRight.Name = "lblRight";
            lblRight.Size = new System.Drawing.Size(48, 16);
            lblRight.TabIndex = 2;
            lblRight.Text = "Rechts";
            lblRight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblScaleFactor
            // 
            lblScaleFactor.Location = new System.Drawing.Point(16, 124);
            lblScaleFactor.Name = "lblScaleFactor";
            lblScaleFactor.Size = new System.Drawing.Size(80, 16);
            lblScaleFactor.TabIndex = 2;
            lblScaleFactor.Text = "Schaalfactor:";
            lblScaleFactor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDiskScale
            // 
            lblDiskScale.Location = new System.Drawing.Point(232, 124);
            lblDiskScale.Name = "lblDiskScale";
            lblDiskScale.Size = new System.Drawing.Size(40, 16);
            lblDiskScale.TabIndex = 2;
            lblDiskScale.Text = "100 %";
            lblDiskScale.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAI_Disk
            // 
            lblAI_Disk.Location = new System.Drawing.Point(225, 24);
            lblAI_Disk.Name = "lblAI_Disk";
            lblAI_Disk.Size = new System.Drawing.Size(40, 16);
            lblAI_Disk.TabIndex = 2;
            lblAI_Disk.Text = "0.00 V";
            lblAI_Disk.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSensor
            // 
            lblSensor.Location = new System.Drawing.Point(16, 24);
            lblSensor.Name = "lblSensor";
            lblSensor.Size = new System.Drawing.Size(48, 16);
            lblSensor.TabIndex = 2;
            lblSensor.Text = "Sensor:";
            lblSensor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pgbAI_Disk
            // 
            pgbAI_Disk.Location = new System.Drawing.Point(70, 24);
            pgbAI_Disk.Name = "pgbAI_Disk";
            pgbAI_Disk.Size = new System.Drawing.Size(150, 16);
            pgbAI_Disk.TabIndex = 3;
            pgbAI_Disk.Value = 5;
            // 
            // tmrUpdate
            // 
            tmrUpdate.Tick += new System.EventHandler(tmrUpdate_Tick);
            // 
            // chkDigitalSteering10V
            // 
            chkDigitalSteering10V.Enabled = false;
            chkDigitalSteering10V.FlatStyle = System.Windows.Forms.FlatStyle.System;
            chkDigitalSteering10V.Location = new System.Drawing.Point(400, 80);
            chkDigitalSteering10V.Name = "chkDigitalSteering10V";
            chkDigitalSteering10V.Size = new System.Drawing.Size(144, 16);
            chkDigitalSteering10V.TabIndex = 9;
            chkDigitalSteering10V.TabStop = false;
            chkDigitalSteering10V.Text = "Enable 10V output";
            chkDigitalSteering10V.CheckedChanged += new System.EventHandler(chkDigitalDiskSteering_CheckedChanged10V);
            // 
            // cTracker1
            // 
            cTracker1.BackColor = System.Drawing.Color.Black;
            cTracker1.Channels = 2;
            cTracker1.Grid = 12;
            cTracker1.Location = new System.Drawing.Point(15, 62);
            cTracker1.LowerRange = 50;
            cTracker1.Maximum = 500;
            cTracker1.Minimum = 0;
            cTracker1.Name = "cTracker1";
            cTracker1.RefreshingTime = 100;
            cTracker1.Size = new System.Drawing.Size(243, 69);
            cTracker1.TabIndex = 11;
            cTracker1.Text = "cTracker1";
            cTracker1.UpperRange = 450;
            cTracker1.Value1 = 260;
            cTracker1.Value2 = 240;
            // 
            // ucDisk
            // 
            Controls.Add(grpManifoldSettings);

            Controls.Add(grpDiskSensorSettings);
            Controls.Add(grpManualSteering);

            Name = "ucDisk";
            Size = new System.Drawing.Size(580, 341);
            VisibleChanged += new System.EventHandler(ucDisk_VisibleChanged);
            grpManifoldSettings.ResumeLayout(false);
            grpManualSteering.ResumeLayout(false);
            grpDiskSensorSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(numDealerGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numUserGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numValve2LeftMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numValve2RightMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numValve2LeftMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numValve2RightMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(trbDesDisk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(trbDiskScale)).EndInit();
            ResumeLayout(false);
        }
    }
}
