/*
 * Edits the track steering settings of the controller's active machine and lets the user drive two
 * valve outputs by hand with a slider. LoadSettings must first receive a controller, because
 * SetLabels, the change handlers and the timer all reach the settings and the DAC through it.
 * SetLabels copies the settings into the controls. The check boxes and the centre and maximum
 * spinners write back as they change, and ValidateTrackSettings copies every spinner back at once.
 * SetAnalogOutputs turns the slider position into two voltages mirrored around the forward centre,
 * and a timer mirrors the controller's lock state while the panel is visible.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace ObroRix.Configurator.UserControls

{
    public class ucTracks : UserControl
    {
        /// <summary>
        /// Only ever set to true, by LoadSettings, so it stays set for the life of the panel even
        /// if LoadSettings is later called with null.
        /// </summary>
        bool settingsLoaded = false;
        /// <summary>
        /// Supplies the active machine's settings, the DAC, the status log and the localized texts;
        /// it is null until LoadSettings, and only SetLabels tests it for null while the other
        /// members that use it assume it is set.
        /// </summary>
        Controller appController;
        internal GroupBox grpInstellingen;
        internal Label lblDeadBandLeft;
        internal Label Label16;
        internal Label lblDeadBandRight;
        internal Label Label46;
        internal Label lblMiddle;
        internal Label Label57;
        internal Label lblMaximumSteering;
        internal Label Label61;
        internal GroupBox grpTrackAppController;
        internal CheckBox chkTrackSwitch;
        internal NumericUpDown numMinOutputLeft;
        internal NumericUpDown numMinOutputRight;
        internal NumericUpDown numCenterForward;
        internal NumericUpDown numMaxOutput;
        internal TrackBar trkTrackSteer;
        internal Label Label24;
        internal Label Label25;
        internal CheckBox chkTrackDOut;
        internal Label lblTrackValve1;
        internal Label lblTrackValve2;
        internal CheckBox chkInvertLR;
        internal Label Label26;
        internal Label lblTrackPercLeft;
        internal Label lblTrackPercRight;
        internal CheckBox chkTrackUnLocked;
        Timer tmrUpdate;
        ToolTip toolTip1;
        internal CheckBox chkSingleOutput;
        internal Label lblDeadBand;
        internal Label label2;
        internal NumericUpDown numNoSteeringZone;
        internal Label label3;
        internal Label label1;
        internal NumericUpDown numCenterBackward;
        internal CheckBox chkInvertBackwardSteering;

        /// <summary>
        /// Container that owns the timer and the tooltip created in InitializeComponent; Dispose
        /// releases it.
        /// </summary>
        private IContainer components = null;
        public ucTracks()
        {
            // Builds the controls and wires their events; no settings are read yet, so the
            // spinners start at zero and the slider at its centre of 100.
            InitializeComponent();
        }

        // ----------------------------------------------------------------------------
        public void LoadSettings(Controller controller)
        {
            // The controller is kept even when null; settingsLoaded then stays false, which blocks
            // validation and the update timer.
            this.appController = controller;
            if (appController != null)
            {
                // The flag is set after SetLabels, but the timer is only started by a later
                // VisibleChanged event, so a panel that is already visible does not poll until its
                // visibility changes.
                SetLabels();
                settingsLoaded = true;
            }
        }

        // ----------------------------------------------------------------------------
        public void SetDefaults()
        {
            // Assumes LoadSettings was called with a controller; appController is dereferenced
            // without a check.
            this.appController.orSettings.ActiveMachine.Track.SetDefaults();
            // The reset is logged before the controls are refreshed.
            this.appController.StatusMessage.WriteLine("Default values ObroRix Track");
            // Re-reading the controls shows the defaults; when the centre or maximum values
            // change, their handlers recentre the slider and, with the DAC running, drive the
            // valves to the new centre.
            SetLabels();
        }

        // ----------------------------------------------------------------------------
        void SetLabels()
        {
            if (appController != null)
            {
                // Captions and tooltips come from the controller; the two group boxes get no
                // tooltip.
                this.appController.SetControlLabel(this.grpTrackAppController);
                this.appController.SetControlLabel(this.grpInstellingen);

                this.appController.SetControlLabel(this.lblDeadBand, toolTip1);
                this.appController.SetControlLabel(this.lblDeadBandLeft, toolTip1);
                this.appController.SetControlLabel(this.lblDeadBandRight, toolTip1);
                this.appController.SetControlLabel(this.lblMaximumSteering, toolTip1);
                this.appController.SetControlLabel(this.chkInvertLR, "lblInvertLeftRight", toolTip1);
                this.appController.SetControlLabel(this.chkInvertBackwardSteering, "lblInvertBackwardSteering", toolTip1);
                this.appController.SetControlLabel(this.chkSingleOutput, "lblSingleOutput", toolTip1);

                // The two centre labels share the text for lblMiddle and differ only in the
                // direction text added in brackets.
                string s = string.Format("{0} ({1})", Controller.GetResourceString("lblMiddle"), Controller.GetResourceString("lblForward"));
                this.appController.SetControlLabel(this.lblMiddle, s, toolTip1);
                s = string.Format("{0} ({1})", Controller.GetResourceString("lblMiddle"), Controller.GetResourceString("lblBackward"));
                this.appController.SetControlLabel(this.label3, s, toolTip1);

                // These three get plain resource text with no tooltip.
                this.chkTrackSwitch.Text = Controller.GetResourceString("chkOnOff");
                this.chkTrackDOut.Text = Controller.GetResourceString("chkDigitalOut");
                this.chkTrackUnLocked.Text = Controller.GetResourceString("chkUnlocked");

                // These assignments raise the ValueChanged handlers, which write the same values
                // back to the settings and recentre the slider.
                this.numMinOutputLeft.Value = (decimal)this.appController.orSettings.ActiveMachine.Track.MinOutputLeft;
                // Each stored value must lie within its spinner's Minimum and Maximum, since
                // NumericUpDown throws ArgumentOutOfRangeException otherwise and SetLabels has no
                // catch of its own.
                this.numMinOutputRight.Value = (decimal)this.appController.orSettings.ActiveMachine.Track.MinOutputRight;
                // Of these spinners only MaxOutput and the two centres have ValueChanged handlers,
                // and NumericUpDown raises ValueChanged only when the new value differs from the
                // old one.
                this.numMaxOutput.Value = (decimal)this.appController.orSettings.ActiveMachine.Track.MaxOutput;
                this.numCenterForward.Value = (decimal)this.appController.orSettings.ActiveMachine.Track.CenterForward;
                this.numCenterBackward.Value = (decimal)this.appController.orSettings.ActiveMachine.Track.CenterBackward;
                // NoSteeringZone is stored as a fraction and shown times 100; the spinner maximum
                // of 10 means a stored value above 0.10 will not fit the spinner's range.
                this.numNoSteeringZone.Value = (decimal)(this.appController.orSettings.ActiveMachine.Track.NoSteeringZone * 100);
                // CheckedChanged likewise fires only on a real change, and its handlers write the
                // same flag straight back to the settings.
                this.chkInvertLR.Checked = this.appController.orSettings.ActiveMachine.Track.Inverted;
                this.chkSingleOutput.Checked = this.appController.orSettings.ActiveMachine.Track.SingleOutput;
                this.chkInvertBackwardSteering.Checked = this.appController.orSettings.ActiveMachine.Track.InvertBackwardSteering;
            } 
        }

        // ----------------------------------------------------------------------------
        public bool ValidateTrackSettings()
        {
            // Before LoadSettings has had a controller there is no settings object to write to, so
            // the check passes without doing anything.
            if (!settingsLoaded) return true;

            // Stays true unless a conversion or assignment in the try block throws.
            bool result = true;
            try
            {
                // The check boxes are not copied here because their CheckedChanged handlers
                // already stored them.
                this.appController.orSettings.ActiveMachine.Track.MinOutputLeft = Convert.ToSingle(this.numMinOutputLeft.Value);
                this.appController.orSettings.ActiveMachine.Track.MinOutputRight = Convert.ToSingle (this.numMinOutputRight.Value);
                this.appController.orSettings.ActiveMachine.Track.CenterForward = Convert.ToSingle(this.numCenterForward.Value);
                this.appController.orSettings.ActiveMachine.Track.CenterBackward = Convert.ToSingle(this.numCenterBackward.Value);
                this.appController.orSettings.ActiveMachine.Track.MaxOutput = Convert.ToSingle(this.numMaxOutput.Value);
                // The spinner shows the zone times 100 (see SetLabels), so it is divided back
                // here; 5 in the spinner is stored as 0.05.
                this.appController.orSettings.ActiveMachine.Track.NoSteeringZone = Convert.ToSingle(this.numNoSteeringZone.Value) / 100F;
            }
            catch (Exception e)
            {
                // The exception text goes only to the status log; the message box shown next just
                // points the user there.
                this.appController.StatusMessage.WriteLine(e.Message);
                MessageBox.Show("In tabblad TRACKS staat een fout.\r\nZie status venster voor details.", "Foutmelding", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                result = false;
            }
            // Reloads every control from the stored settings so the panel shows what was actually
            // kept, also after a failure.
            SetLabels();
            // False means not all values were stored; fields assigned before the exception keep
            // their new values.
            return result;
        }

        // ----------------------------------------------------------------------------
        void SetAnalogOutputs()
        {
            // Nothing is computed or written while the DAC is not running, so the labels keep
            // their last text.
            if (appController.OrDAC.Running)
            {
                // Computes a pair of valve voltages from the slider and writes them; it is called
                // from the slider, the on/off switch and the centre and maximum handlers.
                int trackPerc;
                float trackMove;
                float trackOutput1;
                float trackOutput2;
                // Only the forward centre is used for the live test; CenterBackward has no effect
                // on these outputs.
                float center = this.appController.orSettings.ActiveMachine.Track.CenterForward;
                // MaxOutput is the offset reached at either end of the slider: at 0 or 200
                // trackPerc is 100 and trackMove equals MaxOutput. The minimum outputs and the
                // no-steering zone are not applied here.
                float move = this.appController.orSettings.ActiveMachine.Track.MaxOutput;

                // Slider range is 0..200 with 100 as centre, so each side maps to 0..100 percent.
                // Below 100 drives output 1 up; at or above 100 drives output 2 up.
                if (trkTrackSteer.Value < 100)
                {
                    // Slider 40 gives 60, slider 0 gives 100.
                    trackPerc = 100 - trkTrackSteer.Value;
                    // Example: MaxOutput 2.00, slider at 40 gives trackPerc 60 and trackMove 1.2
                    // V; with CenterForward 2.50, output 1 is 3.70 V and output 2 is 1.30 V.
                    trackMove = (move * trackPerc) / 100;
                    trackOutput1 = center + trackMove;
                    // Output 2 mirrors output 1 around the centre voltage, so the two valves
                    // always sum to twice the centre.
                    trackOutput2 = (2 * center) - trackOutput1;
                    // Only the side being driven shows a percentage; the other reads 0%.
                    lblTrackPercLeft.Text = string.Format("{0}%", trackPerc);
                    lblTrackPercRight.Text = "0%";
                    // The labels print CenterForward, the same value as center, with two decimals,
                    // and the offset and result with three.
                    lblTrackValve1.Text = string.Format("{0:F2} + {1:F3} = {2:F3}V", this.appController.orSettings.ActiveMachine.Track.CenterForward, trackMove, trackOutput1);
                    lblTrackValve2.Text = string.Format("{0:F2} - {1:F3} = {2:F3}V", this.appController.orSettings.ActiveMachine.Track.CenterForward, trackMove, trackOutput2);
                }
                else
                {
                    // The centre position 100 falls in this branch with trackPerc 0, so both
                    // outputs equal the centre. Example: MaxOutput 2.00, CenterForward 2.50,
                    // slider 150 gives trackPerc 50, trackMove 1.0, output 2 at 3.50 V and output
                    // 1 at 1.50 V.
                    trackPerc = trkTrackSteer.Value - 100;
                    trackMove = (move * trackPerc) / 100;
                    trackOutput2 = center + trackMove;
                    trackOutput1 = (2 * center) - trackOutput2;

                    lblTrackPercLeft.Text = "0%";
                    lblTrackPercRight.Text = string.Format("{0}%", trackPerc);
                    lblTrackValve2.Text = string.Format("{0:F2} + {1:F3} = {2:F3}V", this.appController.orSettings.ActiveMachine.Track.CenterForward, trackMove, trackOutput2);
                    lblTrackValve1.Text = string.Format("{0:F2} - {1:F3} = {2:F3}V", this.appController.orSettings.ActiveMachine.Track.CenterForward, trackMove, trackOutput1);
                }

                // Read once and used by both branches below.
                bool singleOutput = this.appController.orSettings.ActiveMachine.Track.SingleOutput;
                // Inverted swaps which computed value goes to VALVE1; with SingleOutput only VALVE1 is
                // written and VALVE2 keeps its previous level.
                if (this.appController.orSettings.ActiveMachine.Track.Inverted)
                {
                    // With the earlier slider-40 example, inversion sends 1.30 V to VALVE1 and
                    // 3.70 V to VALVE2 instead of the other way round.
                    appController.OrDAC.AOut(Mivatix.Das.AO.VALVE1, trackOutput2);
                    if (!singleOutput) appController.OrDAC.AOut(Mivatix.Das.AO.VALVE2, trackOutput1);
                }
                else
                {
                    appController.OrDAC.AOut(Mivatix.Das.AO.VALVE1, trackOutput1);
                    if (!singleOutput) appController.OrDAC.AOut(Mivatix.Das.AO.VALVE2, trackOutput2);
                }
            }
        }

        // ----------------------------------------------------------------------------
        private void chkTrackSwitch_CheckedChanged(object sender, EventArgs e)
        {
            // While the DAC is stopped, toggling the switch changes nothing on the hardware and
            // leaves chkTrackDOut as it was.
            if (appController.OrDAC.Running)
            {
                if (chkTrackSwitch.Checked)
                {
                    // The controller is unlocked first, then STLEFT is set to signal the unlocked
                    // state; the disabled checkbox only mirrors that output.
                    appController.OrDAC.Unlock();
                    appController.OrDAC.DOut(Mivatix.Das.DO.STLEFT, true); // set digital out for Unlocked
                    chkTrackDOut.Checked = true;
                }
                else
                {
                    // Switching off clears STLEFT only; no lock call is made here.
                    appController.OrDAC.DOut(Mivatix.Das.DO.STLEFT, false);
                    chkTrackDOut.Checked = false;
                }
                // Both on and off return the slider to centre so the valves start from, or go back
                // to, the centre voltage.
                trkTrackSteer.Value = 100;
                // Setting Value in code does not raise the slider's Scroll event, so the outputs
                // are rewritten explicitly.
                SetAnalogOutputs();
            }
        }

        // ----------------------------------------------------------------------------
        private void chkTrackInvertLR_CheckedChanged(object sender, EventArgs e)
        {
            // These checkboxes write straight to the settings on change rather than waiting for
            // ValidateTrackSettings.
            this.appController.orSettings.ActiveMachine.Track.Inverted = chkInvertLR.Checked;
        }

        // ----------------------------------------------------------------------------
        private void chkInvertBackwardSteering_CheckedChanged(object sender, EventArgs e)
        {
            // Stored immediately; no live output in this panel uses it.
            this.appController.orSettings.ActiveMachine.Track.InvertBackwardSteering = chkInvertBackwardSteering.Checked;
        }

        // ----------------------------------------------------------------------------
        private void chkSingleOutput_CheckedChanged(object sender, EventArgs e)
        {
            // Takes effect on the next SetAnalogOutputs call, which then stops writing VALVE2.
            this.appController.orSettings.ActiveMachine.Track.SingleOutput = chkSingleOutput.Checked;
        }

        // ----------------------------------------------------------------------------
        private void trkTrackSteer_Scroll(object sender, EventArgs e)
        {
            // Scroll is raised only by user input on the slider, so each step of a drag writes
            // fresh outputs.
            SetAnalogOutputs();
        }

        // ----------------------------------------------------------------------------
        private void numCenterForward_ValueChanged(object sender, EventArgs e)
        {
            // Also runs when SetLabels loads a different centre, so loading settings can move the
            // slider and, with the DAC running, the valves.
            this.appController.orSettings.ActiveMachine.Track.CenterForward = Convert.ToSingle(this.numCenterForward.Value);
            // A new centre recentres the slider so the test output immediately shows the new
            // centre voltage.
            trkTrackSteer.Value = 100; //set center
            SetAnalogOutputs();
        }
        // ----------------------------------------------------------------------------
        private void numCenterBackward_ValueChanged(object sender, EventArgs e)
        {
            // Unlike the forward centre this does not touch the live outputs.
            this.appController.orSettings.ActiveMachine.Track.CenterBackward = Convert.ToSingle(this.numCenterBackward.Value);
        }

        // ----------------------------------------------------------------------------
        private void numTrack_Max_ValueChanged(object sender, EventArgs e)
        {
            // Stored at once, before ValidateTrackSettings copies the same spinner again.
            this.appController.orSettings.ActiveMachine.Track.MaxOutput = Convert.ToSingle(this.numMaxOutput.Value);
            // Recentred for the same reason as the centre change, so a new maximum never jumps the
            // valves to an old offset.
            trkTrackSteer.Value = 100; //set center
            SetAnalogOutputs();
        }

        // ----------------------------------------------------------------------------
        private void tmrUpdate_Tick(object sender, EventArgs e)
        {
            // Mirrors the controller lock state. When the controller locks while the switch is on,
            // the switch is cleared, which also clears STLEFT through its handler.
            chkTrackUnLocked.Checked = !appController.OrDAC.IsLocked;
            // Interval is never set, so ticks come at the Windows Forms Timer default of 100 ms;
            // clearing the switch runs its handler, which resets STLEFT only while the DAC is
            // running.
            if (appController.OrDAC.IsLocked && chkTrackSwitch.Checked)
            {
                chkTrackSwitch.Checked = false;
            }
        }

        // ----------------------------------------------------------------------------
        private void ucTrack_VisibleChanged(object sender, EventArgs e)
        {
            // The timer only polls while the panel is visible and after settings are loaded, since
            // its tick needs appController.
            if (settingsLoaded) tmrUpdate.Enabled = this.Visible;
        }

        // ----------------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // components holds the timer and tooltip, so disposing it stops the timer; the child
            // controls are disposed by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // ----------------------------------------------------------------------------
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpTrackAppController = new System.Windows.Forms.GroupBox();
            this.lblTrackPercLeft = new System.Windows.Forms.Label();
            this.chkTrackSwitch = new System.Windows.Forms.CheckBox();
            this.Label24 = new System.Windows.Forms.Label();
            this.Label25 = new System.Windows.Forms.Label();
            this.lblTrackValve1 = new System.Windows.Forms.Label();
            this.lblTrackValve2 = new System.Windows.Forms.Label();
            this.lblTrackPercRight = new System.Windows.Forms.Label();
            this.trkTrackSteer = new System.Windows.Forms.TrackBar();
            this.chkTrackDOut = new System.Windows.Forms.CheckBox();
            this.chkTrackUnLocked = new System.Windows.Forms.CheckBox();
            this.grpInstellingen = new System.Windows.Forms.GroupBox();
            this.chkSingleOutput = new System.Windows.Forms.CheckBox();
            this.chkInvertLR = new System.Windows.Forms.CheckBox();
            this.Label26 = new System.Windows.Forms.Label();
            this.lblDeadBand = new System.Windows.Forms.Label();
            this.lblDeadBandLeft = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.Label16 = new System.Windows.Forms.Label();
            this.lblDeadBandRight = new System.Windows.Forms.Label();
            this.Label46 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblMiddle = new System.Windows.Forms.Label();
            this.Label57 = new System.Windows.Forms.Label();
            this.lblMaximumSteering = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.Label61 = new System.Windows.Forms.Label();
            this.numNoSteeringZone = new System.Windows.Forms.NumericUpDown();
            this.numMinOutputLeft = new System.Windows.Forms.NumericUpDown();
            this.numMinOutputRight = new System.Windows.Forms.NumericUpDown();
            this.numCenterBackward = new System.Windows.Forms.NumericUpDown();
            this.numCenterForward = new System.Windows.Forms.NumericUpDown();
            this.numMaxOutput = new System.Windows.Forms.NumericUpDown();
            this.tmrUpdate = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.chkInvertBackwardSteering = new System.Windows.Forms.CheckBox();
            this.grpTrackAppController.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkTrackSteer)).BeginInit();
            this.grpInstellingen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numNoSteeringZone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMinOutputLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMinOutputRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCenterBackward)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCenterForward)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxOutput)).BeginInit();
            this.SuspendLayout();
            // 
            // grpTrackAppController
            // 
            this.grpTrackAppController.Controls.Add(this.lblTrackPercLeft);
            this.grpTrackAppController.Controls.Add(this.chkTrackSwitch);
            this.grpTrackAppController.Controls.Add(this.Label24);
            this.grpTrackAppController.Controls.Add(this.Label25);
            this.grpTrackAppController.Controls.Add(this.lblTrackValve1);
            this.grpTrackAppController.Controls.Add(this.lblTrackValve2);
            this.grpTrackAppController.Controls.Add(this.lblTrackPercRight);
            this.grpTrackAppController.Controls.Add(this.trkTrackSteer);
            this.grpTrackAppController.Controls.Add(this.chkTrackDOut);
            this.grpTrackAppController.Controls.Add(this.chkTrackUnLocked);
            this.grpTrackAppController.Location = new System.Drawing.Point(233, 3);
            this.grpTrackAppController.Name = "grpTrackAppController";
            this.grpTrackAppController.Size = new System.Drawing.Size(339, 169);
            this.grpTrackAppController.TabIndex = 9;
            this.grpTrackAppController.TabStop = false;
            this.grpTrackAppController.Text = "Track controller";
            // 
            // lblTrackPercLeft
            // 
            this.lblTrackPercLeft.Location = new System.Drawing.Point(16, 37);
            this.lblTrackPercLeft.Name = "lblTrackPercLeft";
            this.lblTrackPercLeft.Size = new System.Drawing.Size(28, 16);
            this.lblTrackPercLeft.TabIndex = 0;
            this.lblTrackPercLeft.Text = "0%";
            this.lblTrackPercLeft.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // chkTrackSwitch
            // 
            this.chkTrackSwitch.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkTrackSwitch.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkTrackSwitch.Location = new System.Drawing.Point(40, 114);
            this.chkTrackSwitch.Name = "chkTrackSwitch";
            this.chkTrackSwitch.Size = new System.Drawing.Size(81, 40);
            this.chkTrackSwitch.TabIndex = 0;
            this.chkTrackSwitch.Text = "AAN / UIT";
            this.chkTrackSwitch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkTrackSwitch.CheckedChanged += new System.EventHandler(this.chkTrackSwitch_CheckedChanged);
            // 
            // Label24
            // 
            this.Label24.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label24.Location = new System.Drawing.Point(16, 60);
            this.Label24.Name = "Label24";
            this.Label24.Size = new System.Drawing.Size(40, 16);
            this.Label24.TabIndex = 0;
            this.Label24.Text = "OUT1:";
            // 
            // Label25
            // 
            this.Label25.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label25.Location = new System.Drawing.Point(16, 80);
            this.Label25.Name = "Label25";
            this.Label25.Size = new System.Drawing.Size(40, 16);
            this.Label25.TabIndex = 0;
            this.Label25.Text = "OUT2:";
            // 
            // lblTrackValve1
            // 
            this.lblTrackValve1.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTrackValve1.Location = new System.Drawing.Point(64, 60);
            this.lblTrackValve1.Name = "lblTrackValve1";
            this.lblTrackValve1.Size = new System.Drawing.Size(273, 16);
            this.lblTrackValve1.TabIndex = 1;
            this.lblTrackValve1.Text = "0,00 + 0,000 = 0,000V";
            // 
            // lblTrackValve2
            // 
            this.lblTrackValve2.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTrackValve2.Location = new System.Drawing.Point(64, 80);
            this.lblTrackValve2.Name = "lblTrackValve2";
            this.lblTrackValve2.Size = new System.Drawing.Size(273, 16);
            this.lblTrackValve2.TabIndex = 1;
            this.lblTrackValve2.Text = "0,00 - 0,000 = 0,000V";
            // 
            // lblTrackPercRight
            // 
            this.lblTrackPercRight.Location = new System.Drawing.Point(309, 38);
            this.lblTrackPercRight.Name = "lblTrackPercRight";
            this.lblTrackPercRight.Size = new System.Drawing.Size(28, 16);
            this.lblTrackPercRight.TabIndex = 0;
            this.lblTrackPercRight.Text = "0%";
            // 
            // trkTrackSteer
            // 
            this.trkTrackSteer.AutoSize = false;
            this.trkTrackSteer.LargeChange = 1;
            this.trkTrackSteer.Location = new System.Drawing.Point(40, 24);
            this.trkTrackSteer.Maximum = 200;
            this.trkTrackSteer.Name = "trkTrackSteer";
            this.trkTrackSteer.Size = new System.Drawing.Size(272, 33);
            this.trkTrackSteer.TabIndex = 8;
            this.trkTrackSteer.TickFrequency = 10;
            this.trkTrackSteer.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.trkTrackSteer.Value = 100;
            this.trkTrackSteer.Scroll += new System.EventHandler(this.trkTrackSteer_Scroll);
            // 
            // chkTrackDOut
            // 
            this.chkTrackDOut.Enabled = false;
            this.chkTrackDOut.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkTrackDOut.Location = new System.Drawing.Point(169, 138);
            this.chkTrackDOut.Name = "chkTrackDOut";
            this.chkTrackDOut.Size = new System.Drawing.Size(164, 16);
            this.chkTrackDOut.TabIndex = 0;
            this.chkTrackDOut.Text = "Digital Out LEFT/RIGHT";
            // 
            // chkTrackUnLocked
            // 
            this.chkTrackUnLocked.Enabled = false;
            this.chkTrackUnLocked.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkTrackUnLocked.Location = new System.Drawing.Point(169, 114);
            this.chkTrackUnLocked.Name = "chkTrackUnLocked";
            this.chkTrackUnLocked.Size = new System.Drawing.Size(164, 16);
            this.chkTrackUnLocked.TabIndex = 0;
            this.chkTrackUnLocked.Text = "UnLocked";
            // 
            // grpInstellingen
            // 
            this.grpInstellingen.Controls.Add(this.chkSingleOutput);
            this.grpInstellingen.Controls.Add(this.chkInvertBackwardSteering);
            this.grpInstellingen.Controls.Add(this.chkInvertLR);
            this.grpInstellingen.Controls.Add(this.Label26);
            this.grpInstellingen.Controls.Add(this.lblDeadBand);
            this.grpInstellingen.Controls.Add(this.lblDeadBandLeft);
            this.grpInstellingen.Controls.Add(this.label2);
            this.grpInstellingen.Controls.Add(this.Label16);
            this.grpInstellingen.Controls.Add(this.lblDeadBandRight);
            this.grpInstellingen.Controls.Add(this.Label46);
            this.grpInstellingen.Controls.Add(this.label3);
            this.grpInstellingen.Controls.Add(this.lblMiddle);
            this.grpInstellingen.Controls.Add(this.Label57);
            this.grpInstellingen.Controls.Add(this.lblMaximumSteering);
            this.grpInstellingen.Controls.Add(this.label1);
            this.grpInstellingen.Controls.Add(this.Label61);
            this.grpInstellingen.Controls.Add(this.numNoSteeringZone);
            this.grpInstellingen.Controls.Add(this.numMinOutputLeft);
            this.grpInstellingen.Controls.Add(this.numMinOutputRight);
            this.grpInstellingen.Controls.Add(this.numCenterBackward);
            this.grpInstellingen.Controls.Add(this.numCenterForward);
            this.grpInstellingen.Controls.Add(this.numMaxOutput);
            this.grpInstellingen.Location = new System.Drawing.Point(3, 3);
            this.grpInstellingen.Name = "grpInstellingen";
            this.grpInstellingen.Size = new System.Drawing.Size(224, 259);
            this.grpInstellingen.TabIndex = 8;
            this.grpInstellingen.TabStop = false;
            this.grpInstellingen.Text = "Instellingen";
            // 
            // chkSingleOutput
            // 
            this.chkSingleOutput.AutoEllipsis = true;
            this.chkSingleOutput.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkSingleOutput.Location = new System.Drawing.Point(22, 236);
            this.chkSingleOutput.Name = "chkSingleOutput";
            this.chkSingleOutput.Size = new System.Drawing.Size(191, 16);
            this.chkSingleOutput.TabIndex = 12;
            this.chkSingleOutput.TabStop = false;
            this.chkSingleOutput.Text = "Single output";
            this.chkSingleOutput.CheckedChanged += new System.EventHandler(this.chkSingleOutput_CheckedChanged);
            // 
            // chkInvertLR
            // 
            this.chkInvertLR.AutoEllipsis = true;
            this.chkInvertLR.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkInvertLR.Location = new System.Drawing.Point(22, 181);
            this.chkInvertLR.Name = "chkInvertLR";
            this.chkInvertLR.Size = new System.Drawing.Size(191, 16);
            this.chkInvertLR.TabIndex = 12;
            this.chkInvertLR.TabStop = false;
            this.chkInvertLR.Text = "Invert links/rechts";
            this.chkInvertLR.CheckedChanged += new System.EventHandler(this.chkTrackInvertLR_CheckedChanged);
            // 
            // Label26
            // 
            this.Label26.Location = new System.Drawing.Point(123, 181);
            this.Label26.Name = "Label26";
            this.Label26.Size = new System.Drawing.Size(8, 16);
            this.Label26.TabIndex = 11;
            this.Label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDeadBand
            // 
            this.lblDeadBand.Location = new System.Drawing.Point(19, 32);
            this.lblDeadBand.Name = "lblDeadBand";
            this.lblDeadBand.Size = new System.Drawing.Size(96, 16);
            this.lblDeadBand.TabIndex = 0;
            this.lblDeadBand.Text = "Dodeband:";
            // 
            // lblDeadBandLeft
            // 
            this.lblDeadBandLeft.Location = new System.Drawing.Point(19, 56);
            this.lblDeadBandLeft.Name = "lblDeadBandLeft";
            this.lblDeadBandLeft.Size = new System.Drawing.Size(96, 16);
            this.lblDeadBandLeft.TabIndex = 0;
            this.lblDeadBandLeft.Text = "Minimum links:";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(181, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 16);
            this.label2.TabIndex = 0;
            this.label2.Text = "cm";
            // 
            // Label16
            // 
            this.Label16.Location = new System.Drawing.Point(181, 56);
            this.Label16.Name = "Label16";
            this.Label16.Size = new System.Drawing.Size(32, 16);
            this.Label16.TabIndex = 0;
            this.Label16.Text = "Volt";
            // 
            // lblDeadBandRight
            // 
            this.lblDeadBandRight.Location = new System.Drawing.Point(19, 80);
            this.lblDeadBandRight.Name = "lblDeadBandRight";
            this.lblDeadBandRight.Size = new System.Drawing.Size(96, 16);
            this.lblDeadBandRight.TabIndex = 0;
            this.lblDeadBandRight.Text = "Minimum rechts:";
            // 
            // Label46
            // 
            this.Label46.Location = new System.Drawing.Point(181, 80);
            this.Label46.Name = "Label46";
            this.Label46.Size = new System.Drawing.Size(32, 16);
            this.Label46.TabIndex = 0;
            this.Label46.Text = "Volt";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(19, 130);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(96, 16);
            this.label3.TabIndex = 0;
            this.label3.Text = "Midden:";
            // 
            // lblMiddle
            // 
            this.lblMiddle.Location = new System.Drawing.Point(19, 104);
            this.lblMiddle.Name = "lblMiddle";
            this.lblMiddle.Size = new System.Drawing.Size(96, 16);
            this.lblMiddle.TabIndex = 0;
            this.lblMiddle.Text = "Midden:";
            // 
            // Label57
            // 
            this.Label57.Location = new System.Drawing.Point(181, 104);
            this.Label57.Name = "Label57";
            this.Label57.Size = new System.Drawing.Size(32, 16);
            this.Label57.TabIndex = 0;
            this.Label57.Text = "Volt";
            // 
            // lblMaximumSteering
            // 
            this.lblMaximumSteering.Location = new System.Drawing.Point(19, 156);
            this.lblMaximumSteering.Name = "lblMaximumSteering";
            this.lblMaximumSteering.Size = new System.Drawing.Size(96, 16);
            this.lblMaximumSteering.TabIndex = 0;
            this.lblMaximumSteering.Text = "Maximum sturing:";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(181, 154);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Volt";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label61
            // 
            this.Label61.Location = new System.Drawing.Point(181, 128);
            this.Label61.Name = "Label61";
            this.Label61.Size = new System.Drawing.Size(32, 16);
            this.Label61.TabIndex = 0;
            this.Label61.Text = "Volt";
            this.Label61.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numNoSteeringZone
            // 
            this.numNoSteeringZone.Location = new System.Drawing.Point(123, 30);
            this.numNoSteeringZone.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numNoSteeringZone.Name = "numNoSteeringZone";
            this.numNoSteeringZone.Size = new System.Drawing.Size(56, 20);
            this.numNoSteeringZone.TabIndex = 10;
            // 
            // numMinOutputLeft
            // 
            this.numMinOutputLeft.DecimalPlaces = 2;
            this.numMinOutputLeft.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numMinOutputLeft.Location = new System.Drawing.Point(123, 54);
            this.numMinOutputLeft.Maximum = new decimal(new int[] {
            25,
            0,
            0,
            65536});
            this.numMinOutputLeft.Name = "numMinOutputLeft";
            this.numMinOutputLeft.Size = new System.Drawing.Size(56, 20);
            this.numMinOutputLeft.TabIndex = 10;
            // 
            // numMinOutputRight
            // 
            this.numMinOutputRight.DecimalPlaces = 2;
            this.numMinOutputRight.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numMinOutputRight.Location = new System.Drawing.Point(123, 78);
            this.numMinOutputRight.Maximum = new decimal(new int[] {
            25,
            0,
            0,
            65536});
            this.numMinOutputRight.Name = "numMinOutputRight";
            this.numMinOutputRight.Size = new System.Drawing.Size(56, 20);
            this.numMinOutputRight.TabIndex = 10;
            // 
            // numCenterBackward
            // 
            this.numCenterBackward.DecimalPlaces = 2;
            this.numCenterBackward.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numCenterBackward.Location = new System.Drawing.Point(123, 128);
            this.numCenterBackward.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            65536});
            this.numCenterBackward.Name = "numCenterBackward";
            this.numCenterBackward.Size = new System.Drawing.Size(56, 20);
            this.numCenterBackward.TabIndex = 10;
            this.numCenterBackward.ValueChanged += new System.EventHandler(this.numCenterBackward_ValueChanged);
            // 
            // numCenterForward
            // 
            this.numCenterForward.DecimalPlaces = 2;
            this.numCenterForward.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numCenterForward.Location = new System.Drawing.Point(123, 102);
            this.numCenterForward.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            65536});
            this.numCenterForward.Name = "numCenterForward";
            this.numCenterForward.Size = new System.Drawing.Size(56, 20);
            this.numCenterForward.TabIndex = 10;
            this.numCenterForward.ValueChanged += new System.EventHandler(this.numCenterForward_ValueChanged);
            // 
            // numMaxOutput
            // 
            this.numMaxOutput.DecimalPlaces = 2;
            this.numMaxOutput.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numMaxOutput.Location = new System.Drawing.Point(123, 154);
            this.numMaxOutput.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            65536});
            this.numMaxOutput.Name = "numMaxOutput";
            this.numMaxOutput.Size = new System.Drawing.Size(56, 20);
            this.numMaxOutput.TabIndex = 10;
            this.numMaxOutput.ValueChanged += new System.EventHandler(this.numTrack_Max_ValueChanged);
            // 
            // tmrUpdate
            // 
            this.tmrUpdate.Tick += new System.EventHandler(this.tmrUpdate_Tick);
            // 
            // chkInvertBackwardSteering
            // 
            this.chkInvertBackwardSteering.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkInvertBackwardSteering.Location = new System.Drawing.Point(22, 203);
            this.chkInvertBackwardSteering.Name = "chkInvertBackwardSteering";
            this.chkInvertBackwardSteering.Size = new System.Drawing.Size(191, 27);
            this.chkInvertBackwardSteering.TabIndex = 12;
            this.chkInvertBackwardSteering.TabStop = false;
            this.chkInvertBackwardSteering.Text = "Invert steering in reverse direction with your car";
            this.chkInvertBackwardSteering.CheckedChanged += new System.EventHandler(this.chkInvertBackwardSteering_CheckedChanged);
            // 
            // ucTracks
            // 
            this.Controls.Add(this.grpInstellingen);
            this.Controls.Add(this.grpTrackAppController);
            this.Name = "ucTracks";
            this.Size = new System.Drawing.Size(592, 276);
            this.VisibleChanged += new System.EventHandler(this.ucTrack_VisibleChanged);
            this.grpTrackAppController.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trkTrackSteer)).EndInit();
            this.grpInstellingen.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numNoSteeringZone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMinOutputLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMinOutputRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCenterBackward)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCenterForward)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxOutput)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
