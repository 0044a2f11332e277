/*
 * Debug form logic that lets a technician watch and adjust live guidance, steering, sensor and
 * graphics values through tab pages, keyboard shortcuts and numeric controls. Two WinForms timers
 * drive it: tmrSignalUpdate samples the eight analog inputs into AnalogInValues, and
 * tmrLabelUpdate refreshes heading statistics and then only the shown tab's labels, often from
 * those stored samples. Tab changes set the two timer intervals and load the controls of tabs that
 * need it, and control handlers write values straight back into the shared _controller objects or
 * send parameter messages over the IsoBus. Both timers run only while the form is visible.
 */
namespace ObroRix.Forms
{
    using Microsoft.Win32;
    using OpenTK.Graphics.OpenGL;
    using Mivatix.Common;
    using Mivatix.Das;
    using Mivatix.Digi;
    using Mivatix.Ext;
    using Mivatix.Gfx;
    using Mivatix.Ibs;
    using Mivatix.Mathematics;
    using Mivatix.Nav;
    using Mivatix.Scm;
    using Mivatix.Scu;
    using Mivatix.Sensor;
    using Mivatix.Shp;
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.IO.Ports;
    using System.Threading;
    using System.Timers;
    using System.Windows.Forms;

    public partial class frmDebug : Form
    {
        /// <summary>
        /// Keyboard tuning shortcuts, each step 0.05: I/O lower or raise the PID Gain_Amplifier of
        /// every one of ws, ts and ibs that is set, V/B do the same for ws's manifold UserGain and
        /// ts's Zf, F/G for the main INS offset and R/T for the auxiliary INS offset. For example,
        /// pressing O three times from 1.00 gives 1.15. Nothing here bounds the values.
        /// </summary>
        private void frmDebug_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.I)
            {
                if (this.ws != null)
                {
                    this.ws.PID.Gain_Amplifier -= 0.05f;
                }
                if (this.ts != null)
                {
                    this.ts.PID.Gain_Amplifier -= 0.05f;
                }
                if (this.ibs != null)
                {
                    this.ibs.PID.Gain_Amplifier -= 0.05f;
                }
            }
            else if (e.KeyCode == Keys.O)
            {
                if (this.ws != null)
                {
                    this.ws.PID.Gain_Amplifier += 0.05f;
                }
                if (this.ts != null)
                {
                    this.ts.PID.Gain_Amplifier += 0.05f;
                }
                if (this.ibs != null)
                {
                    this.ibs.PID.Gain_Amplifier += 0.05f;
                }
            }
            else if (e.KeyCode == Keys.V)
            {
                if (this.ws != null)
                {
                    this.ws.WheelController.manifoldCfg.UserGain -= 0.05f;
                }
                if (this.ts != null)
                {
                    this.ts.Settings.Zf -= 0.05f;
                }
            }
            else if (e.KeyCode == Keys.B)
            {
                if (this.ws != null)
                {
                    this.ws.WheelController.manifoldCfg.UserGain += 0.05f;
                }
                if (this.ts != null)
                {
                    this.ts.Settings.Zf += 0.05f;
                }
            }
            else if (e.KeyCode == Keys.F)
            {
                // The offset is changed in the active machine settings first and then copied to
                // the live INS roll offset, so the stored and the applied value stay equal;
                // changing only the first line would not affect the running roll angle.
                this._controller.OrSettings.ActiveMachine.MainINS.Offset -= 0.05f;
                this._controller.OrDAC.MainINS.fRollAngleOffset = this._controller.OrSettings.ActiveMachine.MainINS.Offset;
            }
            else if (e.KeyCode == Keys.G)
            {
                this._controller.OrSettings.ActiveMachine.MainINS.Offset += 0.05f;
                this._controller.OrDAC.MainINS.fRollAngleOffset = this._controller.OrSettings.ActiveMachine.MainINS.Offset;
            }
            else if (e.KeyCode == Keys.R)
            {
                // Same two-step update as for the main INS, applied to the auxiliary INS.
                this._controller.OrSettings.ActiveMachine.AuxINS.Offset -= 0.05f;
                this._controller.OrDAC.AuxINS.fRollAngleOffset = this._controller.OrSettings.ActiveMachine.AuxINS.Offset;
            }
            else if (e.KeyCode == Keys.T)
            {
                this._controller.OrSettings.ActiveMachine.AuxINS.Offset += 0.05f;
                this._controller.OrDAC.AuxINS.fRollAngleOffset = this._controller.OrSettings.ActiveMachine.AuxINS.Offset;
            }
        }

        /// <summary>
        /// Ties both timers to form visibility, so no sampling or label formatting runs while the
        /// debug form is hidden.
        /// </summary>
        private void frmDebug_VisibleChanged(object sender, EventArgs e)
        {
            this.tmrLabelUpdate.Enabled = this.Visible;
            this.tmrSignalUpdate.Enabled = this.Visible;
        }

        /// <summary>
        /// Runs at the interval chosen in Tabs_SelectedIndexChanged. Heading statistics are
        /// refreshed on every tick, while each other update runs only when its tab page is the one
        /// being shown, which keeps the per-tick work to one tab.
        /// </summary>
        private void tmrLabelUpdate_Tick(object sender, EventArgs e)
        {
            this.updateHeadingStats();
            if (this.tpGuidanceController.Visible)
            {
                this.updateStatus_Navigation();
                this.updatePigOffset();
                this.updateCrabOffset();
            }
            if (this.tpSignals.Visible)
            {
                this.updateStatus_Signals();
            }
            if (this.tpTuning.Visible)
            {
                this.updateStatus_Tuning();
            }
            if (this.tpTrack.Visible)
            {
                this.updateStatus_Track();
            }
            if (this.tpSchijf.Visible)
            {
                this.updateStatus_Disk();
            }
            if (this.tpLookAhead.Visible)
            {
                this.updateStatus_LookAhead();
            }
            if (this.tpPOS.Visible)
            {
                this.updateStatus_POS();
            }
            if (this.tpCAN.Visible)
            {
                this.updateStatus_CAN();
            }
            if (this.tpMCU.Visible)
            {
                this.updateStatus_MCU();
            }
            if (this.tpPID2.Visible)
            {
                this.updateStatus_PID2();
            }
            if (this.tpEHV.Visible)
            {
                this.updateStatus_EHV();
            }
            if (this.tpDualAxle.Visible)
            {
                this.updateStatus_DualAxle();
            }
            if (this.tpExternalEvents.Visible)
            {
                this.updateStatus_ExtEvents();
            }
            if (this.tpPloeg.Visible)
            {
                this.updateStatus_Ploeg();
            }
            if (this.tpSideShift.Visible)
            {
                this.updateStatus_SideShift();
            }
            if (this.tpDrainage.Visible)
            {
                this.updateStatus_Drainage();
            }
            if (this.tpField.Visible)
            {
                this.updateStatus_FieldCtrl();
            }
            if (this.tpSCU.Visible)
            {
                this.updateStatus_SectionControl();
            }
            if (this.tpIMU.Visible)
            {
                this.updateStatus_IMU();
            }
            if (this.tpIbsSteering.Visible)
            {
                this.updateStatus_SteerControl();
            }
            if (this.tpRaster.Visible)
            {
                this.updateStatus_Raster();
            }
            if (this.tpGfx.Visible)
            {
                this.updateStatus_Gfx();
            }
        }

        /// <summary>
        /// Samples analog inputs 0 to 7, in the order of the AI values, into AnalogInValues, which
        /// updateStatus_Signals and updateStatus_Ploeg later only read. The labels therefore show
        /// the latest sample of this timer, not a fresh reading.
        /// </summary>
        private void tmrSignalUpdate_Tick(object sender, EventArgs e)
        {
            for (int i = 0; i <= 7; i++)
            {
                this.AnalogInValues[i] = this._controller.OrDAC.AD((AI)i);
            }
            // The selected channel (iADC, set by the rdSeries buttons) is plotted in hundredths of
            // a volt, rounded by Convert.ToInt32: 1.5 V becomes 150.
            this.Tracker1.Value1 = Convert.ToInt32((float)(this.AnalogInValues[this.iADC] * 100f));
            // Raster data is read only after the raster is initialized; the distance is plotted as
            // an absolute value in hundredths and truncated, so -0.427 becomes 42.
            if (this._controller.OrRaster.Initialized)
            {
                this.cTracker1.Value1 = (int)Math.Abs((float)(this._controller.OrRaster.Primary.DistanceToNRC * 100f));
            }
        }

        /// <summary>
        /// Resets both timers to their defaults (signals 200 ms, labels 1000 ms) and re-enables the
        /// label timer before the branch for the selected tab changes the intervals or loads that
        /// tab's controls. Because the defaults are reset first, a tab that sets nothing falls back
        /// to 1000 ms and 200 ms.
        /// </summary>
        private void Tabs_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.tmrSignalUpdate.Interval = 200;
            this.tmrLabelUpdate.Interval = 1000;
            this.tmrLabelUpdate.Enabled = true;
            if (this.Tabs.SelectedTab == this.tpHeading)
            {
                // The yaw offset is editable only for a fixed-frame vehicle; assigning Value
                // raises numFixedFrameYawOffset_ValueChanged, which writes the same value back.
                this.numFixedFrameYawOffset.Enabled = this._controller.OrVehicles.IsFixedFrame;
                this.numFixedFrameYawOffset.Value = (decimal)this._controller.OrVehicles.FixedFrameYawOffset;
                this.tmrLabelUpdate.Interval = 200;
            }
            else if (this.Tabs.SelectedTab == this.tpGuidanceController)
            {
                this.tmrLabelUpdate.Interval = 500;
                this.initTab_NavCtrl();
            }
            else if (this.Tabs.SelectedTab == this.tpLookAhead)
            {
                this.initTab_LookAhead();
            }
            else if (this.Tabs.SelectedTab == this.tpTrack)
            {
                if (this.ts != null)
                {
                    // Setting these values raises the matching ValueChanged handlers, which write
                    // the same numbers back into ts.Settings.
                    this.numTrackCenterForward.Value = (decimal)this.ts.Settings.CenterForward;
                }
                if (this.ts != null)
                {
                    this.numTrackCenterBackward.Value = (decimal)this.ts.Settings.CenterBackward;
                }
                this.tmrLabelUpdate.Interval = 200;
            }
            else if (this.Tabs.SelectedTab == this.tpSchijf)
            {
                this.tmrLabelUpdate.Interval = 200;
            }
            else if (this.Tabs.SelectedTab == this.tpIMU)
            {
                this.lblHeadingType.Text = this._controller.OrSettings.ActiveMachine.MainHeading.Type.ToString();
                this.tmrLabelUpdate.Interval = 200;
            }
            else if (this.Tabs.SelectedTab == this.tpField)
            {
                // The field tab is refreshed every 50 ms, the fastest label rate used here.
                this.tmrLabelUpdate.Interval = 50;
            }
            else if (this.Tabs.SelectedTab == this.tpSignals)
            {
                this.tmrLabelUpdate.Interval = 200;
                // The signals tab samples at 50 ms while its labels refresh at 200 ms, so the plot
                // gets four samples per label refresh.
                this.tmrSignalUpdate.Interval = 50;
            }
            else if (this.Tabs.SelectedTab == this.tpGfx)
            {
                this.tmrLabelUpdate.Interval = 200;
                this.initTab_Gfx();
            }
            else if (this.Tabs.SelectedTab == this.tpCAN)
            {
                this.initTab_CAN();
            }
            else if (this.Tabs.SelectedTab == this.tpMCU)
            {
                this.initTab_MCU();
            }
            else if (this.Tabs.SelectedTab == this.tpPOS)
            {
                this.tmrLabelUpdate.Interval = 100;
            }
            else if (this.Tabs.SelectedTab == this.tpEHV)
            {
                this.initTab_EHV();
                this.tmrLabelUpdate.Interval = 200;
            }
            else if (this.Tabs.SelectedTab == this.tpPID2)
            {
                this.initTab_PID2();
            }
            else if (this.Tabs.SelectedTab == this.tpDualAxle)
            {
                this.initTab_DualAxle();
                this.tmrLabelUpdate.Interval = 200;
            }
            else if (this.Tabs.SelectedTab == this.tpRaster)
            {
                this.tmrSignalUpdate.Interval = 50;
                this.tmrLabelUpdate.Interval = 200;
            }
            else
            {
                this.tmrLabelUpdate.Interval = 1000;
            }
        }

        /// <summary>
        /// Sets a label's text from any thread: from a worker thread the call is marshalled through
        /// the form's Invoke, which waits until the UI thread has run setText again, and on the UI
        /// thread the text is assigned directly.
        /// </summary>
        private void setText(Label label, string text)
        {
            if (label.InvokeRequired)
            {
                SetTextCallback method = new SetTextCallback(this.setText);
                base.Invoke(method, new object[] { label, text });
            }
            else
            {
                label.Text = text;
            }
        }

        /// <summary>
        /// Copies the current 3D camera location into the three numerics. Each assignment that
        /// changes a value raises the matching numCam handler, which writes the value back into
        /// camLocation3D, so the round trip leaves the camera where it was. NumericUpDown throws if
        /// a coordinate lies outside the control's Minimum and Maximum.
        /// </summary>
        private void initTab_Gfx()
        {
            this.numCamX.Value = (decimal)this._controller.OrOpenGL.camLocation3D.X;
            this.numCamY.Value = (decimal)this._controller.OrOpenGL.camLocation3D.Y;
            this.numCamZ.Value = (decimal)this._controller.OrOpenGL.camLocation3D.Z;
        }

        /// <summary>
        /// CPU load is shown with two decimals and free memory in whole megabytes. The depth test
        /// state is queried from OpenGL on the UI thread at the time of the tick.
        /// </summary>
        private void updateStatus_Gfx()
        {
            this.lblCpuLoad.Text = string.Format("{0:F2} %", this._controller.OrDebug.CpuUsage);
            this.lblAvailableRAM.Text = string.Format("{0:F0} MB", this._controller.OrDebug.AvailableMemory);
            this.lblIsEnabledDepthTest.Text = GL.IsEnabled(EnableCap.DepthTest).ToString();
            this.lblZoomLevel.Text = string.Format("{0} %", this._controller.OrOpenGL.ZoomLevel);
        }

        /// <summary>
        /// Each rdSeries handler acts only when its button becomes checked, so the event raised by
        /// the previously checked button being cleared changes nothing. The pair chosen here
        /// (channel 0, cyan) is what tmrSignalUpdate_Tick plots.
        /// </summary>
        private void rdSeries1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdSeries1.Checked)
            {
                this.iADC = 0;
                this.Tracker1.LinePen1 = Pens.Cyan;
            }
        }

        private void rdSeries2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdSeries2.Checked)
            {
                this.iADC = 1;
                this.Tracker1.LinePen1 = Pens.Yellow;
            }
        }

        private void rdSeries3_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdSeries3.Checked)
            {
                this.iADC = 2;
                this.Tracker1.LinePen1 = Pens.Magenta;
            }
        }

        private void rdSeries4_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdSeries4.Checked)
            {
                this.iADC = 3;
                this.Tracker1.LinePen1 = Pens.White;
            }
        }

        private void rdSeries5_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdSeries5.Checked)
            {
                this.iADC = 4;
                this.Tracker1.LinePen1 = Pens.Lime;
            }
        }

        private void rdSeries6_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdSeries6.Checked)
            {
                this.iADC = 5;
                this.Tracker1.LinePen1 = Pens.Orange;
            }
        }

        private void rdSeries7_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdSeries7.Checked)
            {
                this.iADC = 6;
                this.Tracker1.LinePen1 = Pens.Pink;
            }
        }

        private void rdSeries8_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdSeries8.Checked)
            {
                this.iADC = 7;
                this.Tracker1.LinePen1 = Pens.Turquoise;
            }
        }

        /// <summary>
        /// Formats the stored samples as volts with three decimals, for example 2.1 becomes "2.100
        /// V"; it does not read the inputs itself.
        /// </summary>
        private void updateStatus_Signals()
        {
            this.lblSeries1.Text = string.Format("{0:F3} V", this.AnalogInValues[0]);
            this.lblSeries2.Text = string.Format("{0:F3} V", this.AnalogInValues[1]);
            this.lblSeries3.Text = string.Format("{0:F3} V", this.AnalogInValues[2]);
            this.lblSeries4.Text = string.Format("{0:F3} V", this.AnalogInValues[3]);
            this.lblSeries5.Text = string.Format("{0:F3} V", this.AnalogInValues[4]);
            this.lblSeries6.Text = string.Format("{0:F3} V", this.AnalogInValues[5]);
            this.lblSeries7.Text = string.Format("{0:F3} V", this.AnalogInValues[6]);
            this.lblSeries8.Text = string.Format("{0:F3} V", this.AnalogInValues[7]);
        }

        /// <summary>
        /// Body of each load thread: it spins while the stopwatch is at or below loadLevel
        /// milliseconds, then sleeps for the rest of a 100 ms cycle. With loadLevel 30 a thread
        /// busy-waits about 30 ms and sleeps 70 ms, giving roughly 30 % of one core. The stopwatch
        /// is restarted after the sleep so that sleep time is not counted as busy time.
        /// </summary>
        private void cpuLoadProc()
        {
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();
            // The loop exits on the first check after btnCpuLoadTest_Click clears loadTestOngoing.
            while (this.loadTestOngoing)
            {
                if (stopwatch.ElapsedMilliseconds > this.loadLevel)
                {
                    System.Threading.Thread.Sleep(100 - this.loadLevel);
                    stopwatch.Reset();
                    stopwatch.Start();
                }
            }
        }

        /// <summary>
        /// Cursor.Show and Cursor.Hide change a display count rather than setting a state, so the
        /// checkbox toggling them in turn keeps the calls balanced.
        /// </summary>
        private void chkShowCursor_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkShowCursor.Checked)
            {
                Cursor.Show();
            }
            else
            {
                Cursor.Hide();
            }
        }

        private void chkDisableOpenGL_CheckedChanged(object sender, EventArgs e)
        {
            this._controller.OrOpenGL.Enabled = !this.chkDisableOpenGL.Checked;
        }

        /// <summary>
        /// Switches depth testing on or off in the OpenGL context used on the UI thread;
        /// updateStatus_Gfx reports the result.
        /// </summary>
        private void chkGLDepthTest_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkGLDepthTest.Checked)
            {
                GL.Enable(EnableCap.DepthTest);
            }
            else
            {
                GL.Disable(EnableCap.DepthTest);
            }
        }

        /// <summary>
        /// The decimal is narrowed to float and written straight into the shared camera location.
        /// </summary>
        private void numCamX_ValueChanged(object sender, EventArgs e)
        {
            this._controller.OrOpenGL.camLocation3D.X = (float)this.numCamX.Value;
        }

        private void numCamY_ValueChanged(object sender, EventArgs e)
        {
            this._controller.OrOpenGL.camLocation3D.Y = (float)this.numCamY.Value;
        }

        private void numCamZ_ValueChanged(object sender, EventArgs e)
        {
            this._controller.OrOpenGL.camLocation3D.Z = (float)this.numCamZ.Value;
        }

        private void chkCompass_CheckedChanged(object sender, EventArgs e)
        {
            this._controller.OrOpenGL.Compass = this.chkCompass.Checked;
        }

        private void chkCoverageAsLines_CheckedChanged(object sender, EventArgs e)
        {
            this._controller.OrOpenGL.DrawCoverageAsLine = this.chkCoverageAsLines.Checked;
        }

        private void checkBox42_CheckedChanged(object sender, EventArgs e)
        {
            this._controller.OrOpenGL.DrawLineAcquisition = this.checkBox42.Checked;
        }

        /// <summary>
        /// Toggles the CPU load test. Stopping only clears the flag, and the threads end on their
        /// own. Starting reads loadLevel once and starts one background thread per logical
        /// processor, so e.g. 8 processors at 30 give about 30 % total load, and the threads do not
        /// keep the process alive on exit.
        /// </summary>
        private void btnCpuLoadTest_Click(object sender, EventArgs e)
        {
            if (this.loadTestOngoing)
            {
                this.loadTestOngoing = false;
                this.btnCpuLoadTest.Text = "START";
            }
            else
            {
                this.loadTestOngoing = true;
                this.btnCpuLoadTest.Text = "STOP";
                this.loadLevel = (int)this.numCpuLoadTest.Value;
                this.cpuLoadThread = new System.Threading.Thread[Environment.ProcessorCount];
                for (int i = 0; i < this.cpuLoadThread.Length; i++)
                {
                    this.cpuLoadThread[i] = new System.Threading.Thread(new ThreadStart(this.cpuLoadProc))
                    {
                        IsBackground = true,
                        Name = "CPU Load Thread"
                    };
                    this.cpuLoadThread[i].Start();
                }
            }
        }

        /// <summary>
        /// Only clearing the checkbox has an effect here, allowing main INS calibration; checking
        /// it again does not reset AllowCalibration.
        /// </summary>
        private void chkINSLinked_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.chkINSLinked.Checked)
            {
                this._controller.OrDAC.MainINS.AllowCalibration = true;
            }
        }

        private void numHeadingSampleDist_ValueChanged(object sender, EventArgs e)
        {
            this._controller.OrVehicles.myTractor.GpsHeading.SampleDistance = (float)this.numHeadingSampleDist.Value;
        }

        private void numAntennaOffset_ValueChanged(object sender, EventArgs e)
        {
            this._controller.OrVehicles.myTractor.GpsHeading.L = (float)this.numAntennaOffset.Value;
        }

        /// <summary>
        /// Builds a new Statistics object sized ten times the control value (5 gives 50), so the
        /// accumulated heading statistics start over on each change.
        /// </summary>
        private void numPopulation_ValueChanged(object sender, EventArgs e)
        {
            this._controller.OrVehicles.myTractor.HeadingStats = new Mivatix.Mathematics.Statistics((int)(10M * this.numPopulation.Value));
        }

        private void numImplementLength_ValueChanged(object sender, EventArgs e)
        {
            this._controller.OrVehicles.myRearImplement.TrailedHeading.ImplementCRPy = (float)this.numImplementLength.Value;
        }

        /// <summary>
        /// The tow distance is stored negated: entering 1.8 sets TractorCRPy to -1.8.
        /// </summary>
        private void numVehTowDist_ValueChanged(object sender, EventArgs e)
        {
            this._controller.OrVehicles.myRearImplement.TrailedHeading.TractorCRPy = -((float)this.numVehTowDist.Value);
        }

        private void numFixedFrameYawOffset_ValueChanged(object sender, EventArgs e)
        {
            this._controller.OrVehicles.FixedFrameYawOffset = (float)this.numFixedFrameYawOffset.Value;
        }

        /// <summary>
        /// The crab angle is entered in degrees and stored in radians: 5° becomes about 0.0873.
        /// </summary>
        private void numCrabAngle_ValueChanged(object sender, EventArgs e)
        {
            this._controller.OrVehicles.myTractor.DogWalkAngle = (float)(((float)this.numCrabAngle.Value) * Mivatix.Crs.Constants.DEG2RAD);
        }

        /// <summary>
        /// Only a fully checked box selects four-wheel steering; unchecked or indeterminate states
        /// select normal steering.
        /// </summary>
        private void chk4WheelSteering_CheckedChanged(object sender, EventArgs e)
        {
            this._controller.OrVehicles.myTractor.SteeringType = (this.chk4WheelSteering.CheckState == CheckState.Checked) ? SteeringStatus.FourWheelSteering : SteeringStatus.Normal;
        }

        /// <summary>
        /// Converts tractor and implement yaw and the heading statistics from radians to degrees
        /// for display. The float remainder keeps the sign of its operand, so 370° shows as 10.0°
        /// but -30° stays -30.0°. It also writes back into numAntennaOffset and chk4WheelSteering
        /// each tick, so these controls follow the vehicle values.
        /// </summary>
        private void updateHeadingStats()
        {
            float tractorHeading = (float)(this._controller.OrVehicles.myTractor.Yaw * MathUtil.rad2deg);
            float meanHeading = (float)(this._controller.OrVehicles.myTractor.HeadingStats.Mean * MathUtil.rad2deg);
            float headingVariance = (float)(this._controller.OrVehicles.myTractor.HeadingStats.Variance * MathUtil.rad2deg);
            float implementHeading = (float)(this._controller.OrVehicles.myRearImplement.Yaw * MathUtil.rad2deg);
            this.lblHeading.Text = string.Format("{0:F1}°", tractorHeading % 360f);
            this.lblImplementHeading.Text = string.Format("{0:F1}°", implementHeading % 360f);
            this.lblVarHeight.Text = string.Format("Var. height: {0:F2}m", this._controller.OrVehicles.myTractor.VariableHeightOffset);
            this.lblHeadingStats.Text = string.Format("gem. {0:F1} +/- {1:F4}", meanHeading % 360f, headingVariance);
            // The statistics label turns yellow-green only while the variance is below 0.001 and
            // tomato otherwise.
            this.lblHeadingStats.BackColor = (headingVariance < 0.001) ? Color.YellowGreen : Color.Tomato;
            // Setting these controls raises their change handlers when the value differs, which
            // write the same vehicle values back.
            this.numAntennaOffset.Value = (decimal)this._controller.OrVehicles.myTractor.GpsHeading.L;
            this.chk4WheelSteering.Checked = this._controller.OrVehicles.myTractor.SteeringType != SteeringStatus.Normal;
            this.lblSteeringMode.Text = this._controller.OrVehicles.myTractor.SteeringType.ToString();
        }

        /// <summary>
        /// ws takes precedence over ibs; with neither set, gain and amplifier stay zero and the
        /// line reads "0.00 x 0.00 = 0.00", while the wheel and INS labels keep their last text.
        /// With gain 1.20 and amplifier 0.85 the label shows "1.20 x 0.85 = 1.02".
        /// </summary>
        private void updateStatus_Tuning()
        {
            float gain = 0f;
            float gainAmplifier = 0f;
            if (this.ws != null)
            {
                gain = this.ws.PID.Gain;
                gainAmplifier = this.ws.PID.Gain_Amplifier;
                float userGain = this.ws.WheelController.manifoldCfg.UserGain;
                float desiredSensorValue = this.ws.WheelController.desiredSensorValue;
                float actualSensorValue = this.ws.WheelController.actualSensorValue;
                // UserGain is a fraction shown as a percentage, so 0.75 appears as "75 %".
                this.lblZf.Text = string.Format("{0:F0} %", userGain * 100f);
                this.lblDesiredWheel.Text = string.Format("{0:F2} V", desiredSensorValue);
                this.lblActualWheel.Text = string.Format("{0:F2} V", actualSensorValue);
                this.lblINSOffset.Text = string.Format("{0:F2} deg", this._controller.OrSettings.ActiveMachine.MainINS.Offset);
                this.lblMainRoll.Text = string.Format("{0:F2} deg", this._controller.OrDAC.MainINS.fRollAngle);
            }
            else if (this.ibs != null)
            {
                gain = this.ibs.PID.Gain;
                gainAmplifier = this.ibs.PID.Gain_Amplifier;
                // For ibs the wheel, steer action and INS values are not shown, so their labels
                // are set to "N.A".
                this.lblDesiredWheel.Text = "N.A";
                this.lblActualWheel.Text = "N.A";
                this.lblSteerAction.Text = "N.A";
                this.lblINSOffset.Text = "N.A";
                this.lblMainRoll.Text = "N.A";
            }
            this.lblSpeed.Text = string.Format("{0:F2} m/s", this._controller.OrVehicles.Speed);
            this.lblGain.Text = string.Format("{0:F2} x {1:F2} = {2:F2}", gain, gainAmplifier, gain * gainAmplifier);
        }

        /// <summary>
        /// All values default to zero, so without ts the tab shows zeros while speed and the main
        /// INS offset and roll are still shown. Each valve output is shown with the valve centre
        /// voltage in parentheses for comparison.
        /// </summary>
        private void updateStatus_Track()
        {
            float zf = 0f;
            float gain = 0f;
            float gainAmplifier = 0f;
            float dbgValve1Out = 0f;
            float dbgValve2Out = 0f;
            float dbgValveCenter = 0f;
            if (this.ts != null)
            {
                gain = this.ts.PID.Gain;
                gainAmplifier = this.ts.PID.Gain_Amplifier;
                zf = this.ts.Settings.Zf;
                dbgValve1Out = this.ts.dbgValve1Out;
                dbgValve2Out = this.ts.dbgValve2Out;
                dbgValveCenter = this.ts.dbgValveCenter;
            }
            this.lblTrackSpeed.Text = string.Format("{0:F2} m/s", this._controller.OrVehicles.Speed);
            this.lblTrackGain.Text = string.Format("{0:F2} x {1:F2} = {2:F2}", gain, gainAmplifier, gain * gainAmplifier);
            this.lblTrackZf.Text = string.Format("{0:F0} %", zf * 100f);
            this.lblTrackValve1.Text = string.Format("{0:F3} V ({1:F3} V)", dbgValve1Out, dbgValveCenter);
            this.lblTrackValve2.Text = string.Format("{0:F3} V ({1:F3} V)", dbgValve2Out, dbgValveCenter);
            this.lblTrackINSOffset.Text = string.Format("{0:F2} deg", this._controller.OrSettings.ActiveMachine.MainINS.Offset);
            this.lblTrackMainRoll.Text = string.Format("{0:F2} deg", this._controller.OrDAC.MainINS.fRollAngle);
        }

        /// <summary>
        /// Writes the forward centre into ts.Settings only when ts exists; otherwise the control
        /// value is ignored.
        /// </summary>
        private void numTrackCenterForward_ValueChanged(object sender, EventArgs e)
        {
            if (this.ts != null)
            {
                this.ts.Settings.CenterForward = (float)this.numTrackCenterForward.Value;
            }
        }

        private void numTrackCenterBackward_ValueChanged(object sender, EventArgs e)
        {
            if (this.ts != null)
            {
                this.ts.Settings.CenterBackward = (float)this.numTrackCenterBackward.Value;
            }
        }

        /// <summary>
        /// Same layout as the tuning tab, taken from ds, with type None and zeros when ds is not
        /// set. It uses the auxiliary INS offset and roll, and the off-track error is shown in
        /// whole centimetres, so 0.123 m reads "12 cm".
        /// </summary>
        private void updateStatus_Disk()
        {
            float userGain = 0f;
            float desiredSensorValue = 0f;
            float actualSensorValue = 0f;
            float gain = 0f;
            float gainAmplifier = 0f;
            ControllerType type = ControllerType.None;
            if (this.ds != null)
            {
                type = this.ds.PID.Settings.Type;
                gain = this.ds.PID.Gain;
                gainAmplifier = this.ds.PID.Gain_Amplifier;
                userGain = this.ds.WheelController.manifoldCfg.UserGain;
                desiredSensorValue = this.ds.WheelController.desiredSensorValue;
                actualSensorValue = this.ds.WheelController.actualSensorValue;
            }
            this.lblSpeed2.Text = string.Format("{0:F2} m/s", this._controller.OrVehicles.Speed);
            this.lblDiskGain.Text = string.Format("{0:F2} x {1:F2} = {2:F2}", gain, gainAmplifier, gain * gainAmplifier);
            this.lblDiskZf.Text = string.Format("{0:F0} %", userGain * 100f);
            this.lblDesiredDisk.Text = string.Format("{0:F2} V", desiredSensorValue);
            this.lblActualDisk.Text = string.Format("{0:F2} V", actualSensorValue);
            this.lblDiskINSOffset.Text = string.Format("{0:F2} deg", this._controller.OrSettings.ActiveMachine.AuxINS.Offset);
            this.lblDiskError.Text = string.Format("{0:F0} cm", this._controller.OrFields.OffTrackError2_Aux1 * 100f);
            this.lblAuxRoll.Text = string.Format("{0:F2}°", this._controller.OrDAC.AuxINS.fRollAngle);
            this.lblDiskControllerType.Text = type.ToString();
        }

        private void CheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            this._controller.OrDAC.AuxINS.Enabled = this.CheckBox1.Checked;
        }

        /// <summary>
        /// Sends six parameter read requests over the IsoBus, one message per parameter id. Only
        /// the ids 0x15f, 0x160, 0x161 and 0x167 are displayed by displayDiskSteeringParameters.
        /// </summary>
        private void requestDiskSteeringParameters()
        {
            IbsMessage message = this.dsc.myINC.mySTU.RequestParameter(0x15f);
            this._controller.OrIBS.myIsoBus.Send(message);
            message = this.dsc.myINC.mySTU.RequestParameter(0x160);
            this._controller.OrIBS.myIsoBus.Send(message);
            message = this.dsc.myINC.mySTU.RequestParameter(0x161);
            this._controller.OrIBS.myIsoBus.Send(message);
            message = this.dsc.myINC.mySTU.RequestParameter(0x162);
            this._controller.OrIBS.myIsoBus.Send(message);
            message = this.dsc.myINC.mySTU.RequestParameter(0x163);
            this._controller.OrIBS.myIsoBus.Send(message);
            message = this.dsc.myINC.mySTU.RequestParameter(0x167);
            this._controller.OrIBS.myIsoBus.Send(message);
        }

        private void displayDiskSteeringParameters()
        {
            try
            {
                float gain = ((uint)this.dsc.myINC.QueryParameter(this.dsc.myINC.mySTU, 0x15f, typeof(uint))) / 100000f;
                // Setting Value raises numDiskP_ValueChanged when the value differs, which sends
                // the same value back to the device.
                this.numDiskP.Value = (decimal)gain;
                gain = ((uint)this.dsc.myINC.QueryParameter(this.dsc.myINC.mySTU, 0x160, typeof(uint))) / 100000f;
                this.numDiskI.Value = (decimal)gain;
                gain = ((uint)this.dsc.myINC.QueryParameter(this.dsc.myINC.mySTU, 0x161, typeof(uint))) / 100000f;
                this.numDiskD.Value = (decimal)gain;
                gain = (float)this.dsc.myINC.QueryParameter(this.dsc.myINC.mySTU, 0x167, typeof(float));
                this.numDiskDealerGain.Value = (decimal)gain;
            }
            catch (Exception exception)
            {
                MessageBox.Show("Failed to get parameter.\r\n" + exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// The request and read-back run only while IsStuReady is true; otherwise the button does
        /// nothing.
        /// </summary>
        private void btnGetStuPrmDisk_Click(object sender, EventArgs e)
        {
            if (this.dsc.myINC.IsStuReady)
            {
                this.requestDiskSteeringParameters();
                this.displayDiskSteeringParameters();
            }
        }

        /// <summary>
        /// Sends P as an unsigned 32-bit value scaled by 100000, with the decimal fraction
        /// truncated: 0.0125 is sent as 1250, which displayDiskSteeringParameters turns back into
        /// 0.0125. Nothing is sent while IsStuReady is false.
        /// </summary>
        private void numDiskP_ValueChanged(object sender, EventArgs e)
        {
            if (this.dsc.myINC.IsStuReady)
            {
                uint val = (uint)(100000M * this.numDiskP.Value);
                IbsMessage message = this.dsc.myINC.mySTU.SetParameterValue(0x15f, IbsEcu.ParameterType.UINT32, val);
                this._controller.OrIBS.myIsoBus.Send(message);
            }
        }

        private void numDiskI_ValueChanged(object sender, EventArgs e)
        {
            if (this.dsc.myINC.IsStuReady)
            {
                uint val = (uint)(100000M * this.numDiskI.Value);
                IbsMessage message = this.dsc.myINC.mySTU.SetParameterValue(0x160, IbsEcu.ParameterType.UINT32, val);
                this._controller.OrIBS.myIsoBus.Send(message);
            }
        }

        private void numDiskD_ValueChanged(object sender, EventArgs e)
        {
            if (this.dsc.myINC.IsStuReady)
            {
                uint val = (uint)(100000M * this.numDiskD.Value);
                IbsMessage message = this.dsc.myINC.mySTU.SetParameterValue(0x161, IbsEcu.ParameterType.UINT32, val);
                this._controller.OrIBS.myIsoBus.Send(message);
            }
        }

        private void numDiskDealerGain_ValueChanged(object sender, EventArgs e)
        {
            if (this.dsc.myINC.IsStuReady)
            {
                float val = (float)this.numDiskDealerGain.Value;
                IbsMessage message = this.dsc.myINC.mySTU.SetParameterValue(0x167, IbsEcu.ParameterType.FLOAT, val);
                this._controller.OrIBS.myIsoBus.Send(message);
            }
        }

        /// <summary>
        /// Combines two of the stored analog samples 4, 6 and 7, chosen by combo index 0, 1 or 2,
        /// by adding (operation 0) or subtracting (operation 1). Any other index, including -1 for
        /// no selection, leaves that operand or the result at zero. For example AI4 at 2.100 V
        /// minus AI7 at 0.600 V shows "= 1.500 V".
        /// </summary>
        private void updateStatus_Ploeg()
        {
            float firstValue = 0f;
            float secondValue = 0f;
            float result = 0f;
            switch (this.cmbOne.SelectedIndex)
            {
                case 0:
                    {
                        firstValue = this.AnalogInValues[4];
                        break;
                    }
                case 1:
                    {
                        firstValue = this.AnalogInValues[6];
                        break;
                    }
                case 2:
                    {
                        firstValue = this.AnalogInValues[7];
                        break;
                    }
            }
            switch (this.cmbTwo.SelectedIndex)
            {
                case 0:
                    {
                        secondValue = this.AnalogInValues[4];
                        break;
                    }
                case 1:
                    {
                        secondValue = this.AnalogInValues[6];
                        break;
                    }
                case 2:
                    {
                        secondValue = this.AnalogInValues[7];
                        break;
                    }
            }
            switch (this.cmbOperation.SelectedIndex)
            {
                case 0:
                    {
                        result = firstValue + secondValue;
                        break;
                    }
                case 1:
                    {
                        result = firstValue - secondValue;
                        break;
                    }
            }
            this.lblAI4.Text = string.Format("{0:F3} V", this.AnalogInValues[4]);
            this.lblAI6.Text = string.Format("{0:F3} V", this.AnalogInValues[6]);
            this.lblAI7.Text = string.Format("{0:F3} V", this.AnalogInValues[7]);
            this.lblResult.Text = string.Format("= {0:F3} V", result);
            // The width labels are updated only when ops is set; otherwise they keep their last
            // text.
            if (this.ops != null)
            {
                this.lblOpsDesired.Text = string.Format("{0:F2} m", this.ops.DesiredWidth);
                this.lblOpsActual.Text = string.Format("{0:F2} m", this.ops.ActualWidth);
            }
        }

        /// <summary>
        /// Loads the front range limiter settings and the front PID sample time from dxs, only when
        /// the main guidance type is dual-axle steering; for other types the controls keep their
        /// values.
        /// </summary>
        private void initTab_DualAxle()
        {
            if (this._controller.OrNavigation.TypeOfMain == GuidanceType.DualAxleSteering)
            {
                this.chkFrontRangeLimiter.Checked = this.dxs.frontRangeLimiter.Active;
                this.numFrontSteerRangeMin.Value = (decimal)this.dxs.frontRangeLimiter.Min;
                this.numFrontSteerRangeMax.Value = (decimal)this.dxs.frontRangeLimiter.Max;
                this.numFrontInputErrorMax.Value = (decimal)this.dxs.frontRangeLimiter.InputLimit;
                this.numFrontSampleTime.Value = (decimal)this.dxs.frontAxlePid.SampleTime;
            }
        }

        /// <summary>
        /// Refreshes only for dual-axle steering with a ready TNC; the &amp;&amp; checks HasTNC
        /// first, so myTNC is not read when there is none. Steering values are shown as desired and
        /// estimated pairs, errors and D offsets in centimetres (0.045 m reads "4.5cm"), and
        /// attitude in degrees.
        /// </summary>
        private void updateStatus_DualAxle()
        {
            if (this._controller.OrNavigation.TypeOfMain == GuidanceType.DualAxleSteering)
            {
                if (this._controller.OrIBS.HasTNC && this._controller.OrIBS.myTNC.IsStuReady)
                {
                    this.lblFrontSteerAngle.Text = string.Format("{0:F1} / {1:F1}", this.dxs.DesiredSteeringValueFront, this.dxs.EstimatedSteeringValueFront);
                    this.lblRearSteeringAngle.Text = string.Format("{0:F1} / {1:F1}", this.dxs.DesiredSteeringValueRear, this.dxs.EstimatedSteeringValueRear);
                    this.lblFrontLateralError.Text = string.Format("{0:F0}cm", this.dxs.FrontAxleError * 100f);
                    this.lblRearLateralError.Text = string.Format("{0:F0}cm", this.dxs.RearAxleError * 100f);
                    this.label159.Text = string.Format("{0:F2}°", this._controller.OrVehicles.myTractor.Roll * MathUtil.rad2deg);
                    this.label160.Text = string.Format("{0:F2}°", this._controller.OrVehicles.myTractor.Pitch * MathUtil.rad2deg);
                    this.label161.Text = string.Format("{0:F2}°", this._controller.OrVehicles.myTractor.Yaw * MathUtil.rad2deg);
                    this.label164.Text = string.Format("{0:F2}m", this._controller.OrVehicles.myTractor.Settings.Offsets.A);
                    this.label165.Text = string.Format("{0:F1}cm", this._controller.OrVehicles.myTractor.Settings.Offsets.D * 100f);
                    this.label166.Text = string.Format("{0:F2}m", this._controller.OrSettings.ActiveMachine.Implement.Offsets.A);
                    this.label167.Text = string.Format("{0:F1}cm", this._controller.OrSettings.ActiveMachine.Implement.Offsets.D * 100f);
                    this.lblFrontSteerRange.Text = string.Format("{0:F0}", this.dxs.FrontSteerRange);
                }
            }
        }

        /// <summary>
        /// Matches setText's signature so that setText can pass itself to Invoke when called from a
        /// thread other than the UI thread.
        /// </summary>
        public delegate void SetTextCallback(Label label, string text);
    }
}
