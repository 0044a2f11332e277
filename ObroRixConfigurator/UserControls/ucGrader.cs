/*
 * Edits the grader settings of the active machine and lets the user raise or lower the blade by
 * hand. LoadSettings must run with a non-null controller first: it builds the GraderSteering that
 * the handlers use and fills the controls through SetLabels. Analog outputs, PWM, inversion and
 * steering type are written to the settings as soon as their controls change, while error range,
 * sample distance and pulse length are written only by ValidateGraderSettings. While the panel is
 * visible and loaded, a timer calls the steering's Update, and the up and down buttons switch a
 * manual override on and off.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Mivatix.Nav;
using Mivatix.Can;
using ObroRix.Configurator.Components;
using ObroRix.Configurator.Forms;

namespace ObroRix.Configurator.UserControls
{
    /// <summary>
    /// Settings panel for the grader blade: edits the active machine's grader settings through a
    /// GraderSteering instance and drives the blade manually while the panel is visible.
    /// </summary>
    public class ucGrader : UserControl
    {
        /// <summary>
        /// Stays false until LoadSettings gets a non-null controller; ValidateGraderSettings and
        /// the visibility handler do nothing until then.
        /// </summary>
        private bool settingsLoaded = false;
        /// <summary>
        /// Set by LoadSettings and used for the settings, the translated captions, the DAC and the
        /// CAN connection.
        /// </summary>
        private Controller appController;
        /// <summary>
        /// Built by LoadSettings and null before it, so any handler that touches it needs
        /// LoadSettings to have run first.
        /// </summary>
        private GraderSteering steering;

        internal GroupBox grpInstellingen;
        internal Label lblSampleDistance;
        internal Label Label54;
        internal Label lblPulseLength;
        internal Label Label56;
        internal CheckBox chkInvertSteering;
        internal NumericUpDown numPulseLength;
        internal NumericUpDown numMinError;
        internal Label lblErrorRange;
        internal Label Label178;
        internal NumericUpDown numMaxError;
        internal NumericUpDown numSampleDistance;
        internal Label lblUntil;
        private ComboBox cmbSteeringType;
        internal Label lblSteeringType;
        private Timer tmrUpdate;
        internal Label lblAnalogOutput;
        internal NumericUpDown numAOutRange;
        internal NumericUpDown numAOutChannel;
        internal Label label4;
        internal NumericUpDown numAOutDodebandRechts;
        internal NumericUpDown numAOutDodebandLinks;
        internal Label lblDeadBandRight;
        internal Label lblDeadBandLeft;
        internal Label lblOutputRange;
        internal Label label11;
        private ToolTip toolTip1;
        internal Button btnDown;
        internal Button btnUp;
        internal GroupBox grpManualSteering;
        internal Label label1;
        private Button btnConnectToStu;
        internal Label lblGraderSystem;
        internal Label label2;
        internal Label label3;
        internal Label label5;
        internal NumericUpDown numPWM;
        private IContainer components = null;

        public ucGrader()
        {
            // Creates cmbSteeringType and the other controls, so it has to come before the items
            // are added.
            InitializeComponent();

            // Item order must match the SteeringType enum values, because SelectedIndex is cast
            // straight to and from the enum.
            cmbSteeringType.BeginUpdate();
            cmbSteeringType.Items.Add("Digitaal (standaard)");
            cmbSteeringType.Items.Add("Analoog (zwart/wit)");
            cmbSteeringType.Items.Add("Analoog (prop.)");
            // The box shows no item until SetLabels assigns SelectedIndex.
            cmbSteeringType.Text = "";
            cmbSteeringType.EndUpdate();
        }

        public void LoadSettings(Controller controller)
        {
            // With a null controller nothing else in this method runs.
            this.appController = controller;
            if (this.appController != null)
            {
                // The GraderSteering wraps the active machine's Grader settings and the DAC, so
                // every edit below lands in those settings.
                steering = new GraderSteering(appController.orSettings.ActiveMachine.Grader, appController.OrDAC);
                // SetLabels reads the new steering, so it runs after the assignment;
                // settingsLoaded is set last, once the controls hold the stored values.
                SetLabels();
                settingsLoaded = true;
            }
        }

        /// <summary>
        /// Both return paths return true and a failure throws, so a caller never sees false. This
        /// is the only place where min error, max error, pulse length and sample distance reach the
        /// settings, because those boxes have no ValueChanged handler.
        /// </summary>
        public bool ValidateGraderSettings()
        {
            // Before LoadSettings there is nothing to write back, so the panel reports itself
            // valid.
            if (!settingsLoaded) return true;

            try
            {
                // The error range and sample distance boxes show centimetres while the settings
                // hold metres, e.g. 20 cm becomes 0.2.
                appController.orSettings.ActiveMachine.Grader.MinInputError = Convert.ToSingle(numMinError.Value) / 100f;
                // With the control ranges, max error 10 to 100 cm becomes 0.1 to 1.0 m and min
                // error 0 to 10 cm becomes 0 to 0.1 m.
                appController.orSettings.ActiveMachine.Grader.MaxInputError = Convert.ToSingle(numMaxError.Value) / 100f;
                // Sample distance runs from 10 to 200 cm in steps of 5, giving 0.1 to 2.0 m.
                appController.orSettings.ActiveMachine.Grader.SampleDistance = Convert.ToSingle(numSampleDistance.Value) / 100f;
                // Steering type, inversion and PWM are absent here because their change handlers
                // already store them as soon as they change.
                appController.orSettings.ActiveMachine.Grader.PulseLength = Convert.ToInt32(numPulseLength.Value);
                // The channel box allows only 0 or 1.
                appController.orSettings.ActiveMachine.Grader.AnalogOutChannel = Convert.ToInt32(numAOutChannel.Value);
                // The output range box runs from 3.0 to 9.9 volt in steps of 0.1.
                appController.orSettings.ActiveMachine.Grader.AnalogOutRange = Convert.ToSingle(numAOutRange.Value);
                // Both dead band boxes run from 0 to 1.00 volt in steps of 0.01.
                appController.orSettings.ActiveMachine.Grader.AnalogOutDBLeft = Convert.ToSingle(numAOutDodebandLinks.Value);
                appController.orSettings.ActiveMachine.Grader.AnalogOutDBRight = Convert.ToSingle(numAOutDodebandRechts.Value);
            }
            catch (Exception ex)
            {
                // Any conversion failure is rethrown with the original as inner exception, so the
                // caller can show both messages.
                throw new Exception("In tabblad GRADER staat een fout." + Environment.NewLine +
                                                             "Zie status venster voor details.", ex);
            }

            // Reloading the controls shows the stored values after the round trip and the
            // replacement of zeros by defaults.
            SetLabels();
            return true;
        }

        public void SetDefaults()
        {
            // Needs LoadSettings first, since steering is null before it; SetLabels then shows the
            // reset values and replaces any zeros.
            steering.Settings.SetDefaults();
            this.SetLabels();
        }

        /// <summary>
        /// Applies the translated captions, replaces zero settings with defaults and copies the
        /// settings into the controls.
        /// </summary>
        private void SetLabels()
        {
            appController.SetControlLabel(grpInstellingen);
            appController.SetControlLabel(grpManualSteering);
            appController.SetControlLabel(lblSampleDistance, toolTip1);
            appController.SetControlLabel(lblPulseLength, toolTip1);
            appController.SetControlLabel(lblDeadBandLeft, toolTip1);
            appController.SetControlLabel(lblDeadBandRight, toolTip1);
            appController.SetControlLabel(lblOutputRange, toolTip1);
            appController.SetControlLabel(lblAnalogOutput, toolTip1);
            appController.SetControlLabel(lblSteeringType, toolTip1);
            appController.SetControlLabel(lblErrorRange, toolTip1);
            appController.SetControlLabel(lblUntil, toolTip1);
            appController.SetControlLabel(btnUp, toolTip1);
            appController.SetControlLabel(btnDown, toolTip1);

            // A zero counts as "not set": max error becomes 0.2 m (20 cm), pulse length 300 ms,
            // sample distance 0.5 m (50 cm) and output range 5.0 V.
            if (steering.Settings.MaxInputError == 0)
                steering.Settings.MaxInputError = 0.2f;

            if (steering.Settings.PulseLength == 0)
                steering.Settings.PulseLength = 300;

            // All zero checks run before the controls are filled, because a zero lies below the
            // Minimum of the max error (10), pulse length (100), sample distance (10), output
            // range (3) and PWM (10) boxes, and assigning it would throw.
            if (steering.Settings.SampleDistance == 0)
                steering.Settings.SampleDistance = 0.5f;

            if (steering.Settings.AnalogOutRange == 0)
                steering.Settings.AnalogOutRange = 5.0f;

            // A zero PWM becomes 100 %, which is also numPWM's upper bound because its Maximum
            // keeps the NumericUpDown default of 100.
            if (steering.Settings.PWM == 0)
                steering.Settings.PWM = 100;

            // Setting SelectedIndex raises SelectedIndexChanged, which writes the type back and
            // sets which inputs are enabled.
            cmbSteeringType.SelectedIndex = (int)steering.Settings.Type;
            // Raises CheckedChanged when the state changes, which writes the same value back.
            chkInvertSteering.Checked = steering.Settings.Inverted;
            // NumericUpDown.Value throws ArgumentOutOfRangeException when a stored value lies
            // outside the control's Minimum and Maximum, e.g. a max error under 10 cm or a pulse
            // length over 2000 ms.
            numMinError.Value = (decimal)(steering.Settings.MinInputError * 100);
            numMaxError.Value = (decimal)(steering.Settings.MaxInputError * 100);
            // A stored 300 ms pulse shows as 300. Min error gets no default, since 0 cm lies
            // inside numMinError's range of 0 to 10.
            numPulseLength.Value = (decimal)steering.Settings.PulseLength;
            numPWM.Value = (decimal)steering.Settings.PWM;
            numSampleDistance.Value = (decimal)(steering.Settings.SampleDistance * 100);
            // This assignment and the ones below raise their ValueChanged handlers, which write
            // the same values back into the settings.
            numAOutChannel.Value = (decimal)steering.Settings.AnalogOutChannel;
            numAOutRange.Value = (decimal)steering.Settings.AnalogOutRange;
            numAOutDodebandLinks.Value = (decimal)steering.Settings.AnalogOutDBLeft;
            numAOutDodebandRechts.Value = (decimal)steering.Settings.AnalogOutDBRight;
        }

        private void chkInvertSteering_CheckedChanged(object sender, EventArgs e)
        {
            // Stored at once, without waiting for ValidateGraderSettings.
            steering.Settings.Inverted = chkInvertSteering.Checked;
        }

        /// <summary>
        /// MouseDown starts the movement and MouseUp on the same button stops it, so the blade only
        /// moves while the button is held.
        /// </summary>
        private void btnGoUp_MouseDown(object sender, MouseEventArgs e)
        {
            // false moves the blade up; btnGoDown passes true for down.
            steering.ManualOverride(false);
        }

        /// <summary>
        /// This is the same release call as the down button's MouseUp, so either button ends the
        /// manual movement.
        /// </summary>
        private void btnGoUp_MouseUp(object sender, MouseEventArgs e)
        {
            steering.ManualRelease();
        }

        private void btnGoDown_MouseDown(object sender, MouseEventArgs e)
        {
            // true moves the blade down.
            steering.ManualOverride(true);
        }

        private void btnGoDown_MouseUp(object sender, MouseEventArgs e)
        {
            steering.ManualRelease();
        }

        /// <summary>
        /// Digital uses pulse length and sample distance only; analog on/off adds output channel
        /// and range; proportional analog uses the output channel, range and both dead bands, but
        /// no pulse length or sample distance.
        /// </summary>
        private void cmbSteeringType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index is cast directly to the enum, so the item order set in the constructor
            // decides the type.
            steering.Settings.Type = (Mivatix.Common.SteeringType)cmbSteeringType.SelectedIndex;

            // The three checks are separate ifs; a type that matches none of them leaves the
            // enabled states as they were.
            if (steering.Settings.Type == Mivatix.Common.SteeringType.Digital)
            {
                numPulseLength.Enabled = true;
                numSampleDistance.Enabled = true;

                numAOutChannel.Enabled = false;
                numAOutRange.Enabled  = false;
                numAOutDodebandLinks.Enabled = false;
                numAOutDodebandRechts.Enabled = false;
            }

            if (steering.Settings.Type == Mivatix.Common.SteeringType.OnOff)
            {
                numPulseLength.Enabled = true;
                numSampleDistance.Enabled = true;

                numAOutChannel.Enabled = true;
                numAOutRange.Enabled = true;
                numAOutDodebandLinks.Enabled = false;
                numAOutDodebandRechts.Enabled = false;
            }

            if (steering.Settings.Type == Mivatix.Common.SteeringType.Prop)
            {
                numPulseLength.Enabled = false;
                numSampleDistance.Enabled = false;

                numAOutChannel.Enabled = true;
                numAOutRange.Enabled = true;
                numAOutDodebandLinks.Enabled = true;
                numAOutDodebandRechts.Enabled = true;
            }
        }

        /// <summary>
        /// These handlers store each change in the settings at once, unlike the error, pulse and
        /// sample boxes, which wait for ValidateGraderSettings.
        /// </summary>
        private void numAOutChannel_ValueChanged(object sender, EventArgs e)
        {
            steering.Settings.AnalogOutChannel = (int)numAOutChannel.Value;
        }

        private void numAOutRange_ValueChanged(object sender, EventArgs e)
        {
            steering.Settings.AnalogOutRange = (float)numAOutRange.Value;
        }

        private void numAOutDodebandLinks_ValueChanged(object sender, EventArgs e)
        {
            steering.Settings.AnalogOutDBLeft = (float)numAOutDodebandLinks.Value;
        }

        private void numAOutDodebandRechts_ValueChanged(object sender, EventArgs e)
        {
            steering.Settings.AnalogOutDBRight = (float)numAOutDodebandRechts.Value;
        }

        private void numPWM_ValueChanged(object sender, EventArgs e)
        {
            // Comes from the 10 to 100 % box.
            steering.Settings.PWM = (int)numPWM.Value;
        }

        /// <summary>
        /// Keeps the steering output running while the panel is visible, so the manual buttons act
        /// on the blade.
        /// </summary>
        private void tmrUpdate_Tick(object sender, EventArgs e)
        {
            // Called with zero arguments on every tick; the Interval is never set, so the Windows
            // Forms Timer default of 100 ms applies.
            steering.Update(0, 0, false);
        }

        private void ucGrader_VisibleChanged(object sender, EventArgs e)
        {
            // The timer runs only while the panel is visible and loaded, and stops as soon as it
            // is hidden.
            if (settingsLoaded && Visible)
            {
                tmrUpdate.Enabled = true;
                // The CAN setting is read again each time the panel is shown, because it comes
                // from the guidance settings on another panel.
                steering.Settings.UseCanModule = (appController.orSettings.ActiveMachine.Guidance.Main == Mivatix.Common.GuidanceType.DrainDiggerCan) ? true : false;

                if (steering.Settings.UseCanModule)
                {
                    this.lblGraderSystem.Text = "CAN";
                    this.btnConnectToStu.Visible = true;
                    this.numPWM.Enabled = true;
                    // The CAN module only supports the first type in the list, so it is forced and
                    // the combobox locked.
                    this.cmbSteeringType.SelectedIndex = 0;
                    this.cmbSteeringType.Enabled = false;
                }
                else
                {
                    this.lblGraderSystem.Text = "Conventional";
                    this.btnConnectToStu.Visible = false;
                    // PWM is editable only for the CAN system, and the conventional system unlocks
                    // the type box again.
                    this.numPWM.Enabled = false;
                    this.cmbSteeringType.Enabled = true;
                }
            }
            else
            {
                // Covers hiding the panel and any visibility change that happens before
                // LoadSettings.
                tmrUpdate.Enabled = false;
            }
        }

        private void btnConnectToStu_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the dialog closes, with the parent form as owner.
            frmConnectToCanModule frm = new frmConnectToCanModule(this.appController, frmConnectToCanModule.CanFunction.SteeringController);
            frm.ShowDialog(this.ParentForm);

            // After the dialog closes, the steering takes over the CAN device only when one was
            // found.
            if (appController.OrCAN.HasImplementController)
            {
                // Without a found controller, steering keeps the myINC it had before.
                steering.myINC = appController.OrCAN.myINC;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // The container holds tmrUpdate and toolTip1, which were created with it, so
                // disposing it releases the timer as well.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the event handlers. The ranges set here bound what SetLabels
        /// may assign, and each ValueChanged handler is attached after its box's initial Value, so
        /// the designer defaults call no handler while steering is still null.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.grpInstellingen = new GroupBox();
            this.label3 = new Label();
            this.label5 = new Label();
            this.numPWM = new NumericUpDown();
            this.btnConnectToStu = new Button();
            this.lblGraderSystem = new Label();
            this.label2 = new Label();
            this.cmbSteeringType = new ComboBox();
            this.lblSampleDistance = new Label();
            this.Label54 = new Label();
            this.lblPulseLength = new Label();
            this.Label56 = new Label();
            this.label1 = new Label();
            this.label11 = new Label();
            this.chkInvertSteering = new CheckBox();
            this.numPulseLength = new NumericUpDown();
            this.numAOutDodebandRechts = new NumericUpDown();
            this.numAOutDodebandLinks = new NumericUpDown();
            this.numAOutRange = new NumericUpDown();
            this.numAOutChannel = new NumericUpDown();
            this.numMinError = new NumericUpDown();
            this.lblDeadBandRight = new Label();
            this.lblDeadBandLeft = new Label();
            this.lblOutputRange = new Label();
            this.lblAnalogOutput = new Label();
            this.lblSteeringType = new Label();
            this.lblErrorRange = new Label();
            this.lblUntil = new Label();
            this.label4 = new Label();
            this.Label178 = new Label();
            this.numMaxError = new NumericUpDown();
            this.numSampleDistance = new NumericUpDown();
            this.tmrUpdate = new Timer(this.components);
            this.toolTip1 = new ToolTip(this.components);
            this.btnDown = new Button();
            this.btnUp = new Button();
            this.grpManualSteering = new GroupBox();
            this.grpInstellingen.SuspendLayout();
            ((ISupportInitialize)(this.numPWM)).BeginInit();
            ((ISupportInitialize)(this.numPulseLength)).BeginInit();
            ((ISupportInitialize)(this.numAOutDodebandRechts)).BeginInit();
            ((ISupportInitialize)(this.numAOutDodebandLinks)).BeginInit();
            ((ISupportInitialize)(this.numAOutRange)).BeginInit();
            ((ISupportInitialize)(this.numAOutChannel)).BeginInit();
            ((ISupportInitialize)(this.numMinError)).BeginInit();
            ((ISupportInitialize)(this.numMaxError)).BeginInit();
            ((ISupportInitialize)(this.numSampleDistance)).BeginInit();
            this.grpManualSteering.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpInstellingen
            // 
            this.grpInstellingen.Controls.Add(this.label3);
            this.grpInstellingen.Controls.Add(this.label5);
            this.grpInstellingen.Controls.Add(this.numPWM);
            this.grpInstellingen.Controls.Add(this.btnConnectToStu);
            this.grpInstellingen.Controls.Add(this.lblGraderSystem);
            this.grpInstellingen.Controls.Add(this.label2);
            this.grpInstellingen.Controls.Add(this.cmbSteeringType);
            this.grpInstellingen.Controls.Add(this.lblSampleDistance);
            this.grpInstellingen.Controls.Add(this.Label54);
            this.grpInstellingen.Controls.Add(this.lblPulseLength);
            this.grpInstellingen.Controls.Add(this.Label56);
            this.grpInstellingen.Controls.Add(this.label1);
            this.grpInstellingen.Controls.Add(this.label11);
            this.grpInstellingen.Controls.Add(this.chkInvertSteering);
            this.grpInstellingen.Controls.Add(this.numPulseLength);
            this.grpInstellingen.Controls.Add(this.numAOutDodebandRechts);
            this.grpInstellingen.Controls.Add(this.numAOutDodebandLinks);
            this.grpInstellingen.Controls.Add(this.numAOutRange);
            this.grpInstellingen.Controls.Add(this.numAOutChannel);
            this.grpInstellingen.Controls.Add(this.numMinError);
            this.grpInstellingen.Controls.Add(this.lblDeadBandRight);
            this.grpInstellingen.Controls.Add(this.lblDeadBandLeft);
            this.grpInstellingen.Controls.Add(this.lblOutputRange);
            this.grpInstellingen.Controls.Add(this.lblAnalogOutput);
            this.grpInstellingen.Controls.Add(this.lblSteeringType);
            this.grpInstellingen.Controls.Add(this.lblErrorRange);
            this.grpInstellingen.Controls.Add(this.lblUntil);
            this.grpInstellingen.Controls.Add(this.label4);
            this.grpInstellingen.Controls.Add(this.Label178);
            this.grpInstellingen.Controls.Add(this.numMaxError);
            this.grpInstellingen.Controls.Add(this.numSampleDistance);
            this.grpInstellingen.Location = new Point(3, 3);
            this.grpInstellingen.Name = "grpInstellingen";
            this.grpInstellingen.Size = new Size(264, 319);
            this.grpInstellingen.TabIndex = 9;
            this.grpInstellingen.TabStop = false;
            this.grpInstellingen.Text = "Grader configuratie";
            // 
            // label3
            // 
            this.label3.Location = new Point(14, 161);
            this.label3.Name = "label3";
            this.label3.Size = new Size(83, 16);
            this.label3.TabIndex = 20;
            this.label3.Text = "PWM:";
            this.label3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Location = new Point(149, 161);
            this.label5.Name = "label5";
            this.label5.Size = new Size(32, 16);
            this.label5.TabIndex = 21;
            this.label5.Text = "%";
            this.label5.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // numPWM
            // 
            this.numPWM.Location = new Point(103, 159);
            this.numPWM.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numPWM.Name = "numPWM";
            this.numPWM.Size = new Size(45, 20);
            this.numPWM.TabIndex = 19;
            this.numPWM.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.numPWM.ValueChanged += new EventHandler(this.numPWM_ValueChanged);
            // 
            // btnConnectToStu
            // 
            this.btnConnectToStu.Location = new Point(158, 22);
            this.btnConnectToStu.Name = "btnConnectToStu";
            this.btnConnectToStu.Size = new Size(61, 23);
            this.btnConnectToStu.TabIndex = 18;
            this.btnConnectToStu.Text = "connect";
            this.btnConnectToStu.UseVisualStyleBackColor = true;
            this.btnConnectToStu.Visible = false;
            this.btnConnectToStu.Click += new EventHandler(this.btnConnectToStu_Click);
            // 
            // lblGraderSystem
            // 
            this.lblGraderSystem.Location = new Point(102, 25);
            this.lblGraderSystem.Name = "lblGraderSystem";
            this.lblGraderSystem.Size = new Size(100, 16);
            this.lblGraderSystem.TabIndex = 17;
            this.lblGraderSystem.Text = "Conventional";
            this.lblGraderSystem.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Location = new Point(13, 25);
            this.label2.Name = "label2";
            this.label2.Size = new Size(83, 16);
            this.label2.TabIndex = 16;
            this.label2.Text = "System type:";
            this.label2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cmbSteeringType
            // 
            this.cmbSteeringType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSteeringType.FormattingEnabled = true;
            this.cmbSteeringType.Location = new Point(103, 51);
            this.cmbSteeringType.Name = "cmbSteeringType";
            this.cmbSteeringType.Size = new Size(116, 21);
            this.cmbSteeringType.TabIndex = 15;
            this.cmbSteeringType.SelectedIndexChanged += new EventHandler(this.cmbSteeringType_SelectedIndexChanged);
            // 
            // lblSampleDistance
            // 
            this.lblSampleDistance.Location = new Point(14, 109);
            this.lblSampleDistance.Name = "lblSampleDistance";
            this.lblSampleDistance.Size = new Size(83, 16);
            this.lblSampleDistance.TabIndex = 5;
            this.lblSampleDistance.Text = "Sample afstand:";
            this.lblSampleDistance.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // Label54
            // 
            this.Label54.Location = new Point(149, 109);
            this.Label54.Name = "Label54";
            this.Label54.Size = new Size(32, 16);
            this.Label54.TabIndex = 5;
            this.Label54.Text = "cm";
            this.Label54.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblPulseLength
            // 
            this.lblPulseLength.Location = new Point(14, 135);
            this.lblPulseLength.Name = "lblPulseLength";
            this.lblPulseLength.Size = new Size(83, 16);
            this.lblPulseLength.TabIndex = 5;
            this.lblPulseLength.Text = "Pulse lengte:";
            this.lblPulseLength.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // Label56
            // 
            this.Label56.Location = new Point(149, 135);
            this.Label56.Name = "Label56";
            this.Label56.Size = new Size(32, 16);
            this.Label56.TabIndex = 5;
            this.Label56.Text = "msec";
            this.Label56.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Location = new Point(150, 265);
            this.label1.Name = "label1";
            this.label1.Size = new Size(28, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Volt";
            // 
            // label11
            // 
            this.label11.Location = new Point(150, 239);
            this.label11.Name = "label11";
            this.label11.Size = new Size(28, 16);
            this.label11.TabIndex = 0;
            this.label11.Text = "Volt";
            // 
            // chkInvertSteering
            // 
            this.chkInvertSteering.FlatStyle = FlatStyle.System;
            this.chkInvertSteering.Location = new Point(17, 287);
            this.chkInvertSteering.Name = "chkInvertSteering";
            this.chkInvertSteering.Size = new Size(129, 25);
            this.chkInvertSteering.TabIndex = 14;
            this.chkInvertSteering.Text = "Inverteer aansturing";
            this.chkInvertSteering.CheckedChanged += new EventHandler(this.chkInvertSteering_CheckedChanged);
            // 
            // numPulseLength
            // 
            this.numPulseLength.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.numPulseLength.Location = new Point(103, 133);
            this.numPulseLength.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.numPulseLength.Minimum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numPulseLength.Name = "numPulseLength";
            this.numPulseLength.Size = new Size(45, 20);
            this.numPulseLength.TabIndex = 3;
            this.numPulseLength.Value = new decimal(new int[] { 400, 0, 0, 0 });
            // 
            // numAOutDodebandRechts
            // 
            this.numAOutDodebandRechts.DecimalPlaces = 2;
            this.numAOutDodebandRechts.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numAOutDodebandRechts.Location = new Point(103, 263);
            this.numAOutDodebandRechts.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numAOutDodebandRechts.Name = "numAOutDodebandRechts";
            this.numAOutDodebandRechts.Size = new Size(45, 20);
            this.numAOutDodebandRechts.TabIndex = 2;
            this.numAOutDodebandRechts.ValueChanged += new EventHandler(this.numAOutDodebandRechts_ValueChanged);
            // 
            // numAOutDodebandLinks
            // 
            this.numAOutDodebandLinks.DecimalPlaces = 2;
            this.numAOutDodebandLinks.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numAOutDodebandLinks.Location = new Point(103, 237);
            this.numAOutDodebandLinks.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numAOutDodebandLinks.Name = "numAOutDodebandLinks";
            this.numAOutDodebandLinks.Size = new Size(45, 20);
            this.numAOutDodebandLinks.TabIndex = 2;
            this.numAOutDodebandLinks.ValueChanged += new EventHandler(this.numAOutDodebandLinks_ValueChanged);
            // 
            // numAOutRange
            // 
            this.numAOutRange.DecimalPlaces = 1;
            this.numAOutRange.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numAOutRange.Location = new Point(103, 211);
            this.numAOutRange.Maximum = new decimal(new int[] { 99, 0, 0, 65536 });
            this.numAOutRange.Minimum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numAOutRange.Name = "numAOutRange";
            this.numAOutRange.Size = new Size(45, 20);
            this.numAOutRange.TabIndex = 2;
            this.numAOutRange.Value = new decimal(new int[] { 99, 0, 0, 65536 });
            this.numAOutRange.ValueChanged += new EventHandler(this.numAOutRange_ValueChanged);
            // 
            // numAOutChannel
            // 
            this.numAOutChannel.Location = new Point(103, 185);
            this.numAOutChannel.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numAOutChannel.Name = "numAOutChannel";
            this.numAOutChannel.Size = new Size(45, 20);
            this.numAOutChannel.TabIndex = 2;
            this.numAOutChannel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numAOutChannel.ValueChanged += new EventHandler(this.numAOutChannel_ValueChanged);
            // 
            // numMinError
            // 
            this.numMinError.Location = new Point(103, 81);
            this.numMinError.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numMinError.Name = "numMinError";
            this.numMinError.Size = new Size(45, 20);
            this.numMinError.TabIndex = 2;
            this.numMinError.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblDeadBandRight
            // 
            this.lblDeadBandRight.Location = new Point(14, 265);
            this.lblDeadBandRight.Name = "lblDeadBandRight";
            this.lblDeadBandRight.Size = new Size(83, 16);
            this.lblDeadBandRight.TabIndex = 5;
            this.lblDeadBandRight.Text = "Rechts:";
            // 
            // lblDeadBandLeft
            // 
            this.lblDeadBandLeft.Location = new Point(14, 239);
            this.lblDeadBandLeft.Name = "lblDeadBandLeft";
            this.lblDeadBandLeft.Size = new Size(83, 16);
            this.lblDeadBandLeft.TabIndex = 5;
            this.lblDeadBandLeft.Text = "Dodeband Links:";
            // 
            // lblOutputRange
            // 
            this.lblOutputRange.Location = new Point(14, 213);
            this.lblOutputRange.Name = "lblOutputRange";
            this.lblOutputRange.Size = new Size(83, 16);
            this.lblOutputRange.TabIndex = 5;
            this.lblOutputRange.Text = "Bereik uitgang:";
            this.lblOutputRange.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblAnalogOutput
            // 
            this.lblAnalogOutput.Location = new Point(14, 187);
            this.lblAnalogOutput.Name = "lblAnalogOutput";
            this.lblAnalogOutput.Size = new Size(83, 16);
            this.lblAnalogOutput.TabIndex = 5;
            this.lblAnalogOutput.Text = "Analoge uitgang:";
            this.lblAnalogOutput.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblSteeringType
            // 
            this.lblSteeringType.Location = new Point(14, 53);
            this.lblSteeringType.Name = "lblSteeringType";
            this.lblSteeringType.Size = new Size(83, 16);
            this.lblSteeringType.TabIndex = 5;
            this.lblSteeringType.Text = "Type aansturing:";
            this.lblSteeringType.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblErrorRange
            // 
            this.lblErrorRange.Location = new Point(14, 83);
            this.lblErrorRange.Name = "lblErrorRange";
            this.lblErrorRange.Size = new Size(83, 16);
            this.lblErrorRange.TabIndex = 5;
            this.lblErrorRange.Text = "Fout bereik:";
            this.lblErrorRange.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblUntil
            // 
            this.lblUntil.Location = new Point(150, 83);
            this.lblUntil.Name = "lblUntil";
            this.lblUntil.Size = new Size(24, 16);
            this.lblUntil.TabIndex = 5;
            this.lblUntil.Text = "tot";
            this.lblUntil.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.Location = new Point(149, 213);
            this.label4.Name = "label4";
            this.label4.Size = new Size(32, 16);
            this.label4.TabIndex = 5;
            this.label4.Text = "Volt";
            this.label4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // Label178
            // 
            this.Label178.Location = new Point(221, 83);
            this.Label178.Name = "Label178";
            this.Label178.Size = new Size(24, 16);
            this.Label178.TabIndex = 5;
            this.Label178.Text = "cm";
            this.Label178.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // numMaxError
            // 
            this.numMaxError.Location = new Point(174, 81);
            this.numMaxError.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numMaxError.Name = "numMaxError";
            this.numMaxError.Size = new Size(45, 20);
            this.numMaxError.TabIndex = 3;
            this.numMaxError.Value = new decimal(new int[] { 20, 0, 0, 0 });
            // 
            // numSampleDistance
            // 
            this.numSampleDistance.Increment = new decimal(new int[] { 5, 0, 0, 0 });
            this.numSampleDistance.Location = new Point(103, 107);
            this.numSampleDistance.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.numSampleDistance.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numSampleDistance.Name = "numSampleDistance";
            this.numSampleDistance.Size = new Size(45, 20);
            this.numSampleDistance.TabIndex = 3;
            this.numSampleDistance.Value = new decimal(new int[] { 50, 0, 0, 0 });
            // 
            // tmrUpdate
            // 
            this.tmrUpdate.Tick += new EventHandler(this.tmrUpdate_Tick);
            // 
            // btnDown
            // 
            this.btnDown.FlatStyle = FlatStyle.System;
            this.btnDown.Location = new Point(15, 200);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new Size(161, 112);
            this.btnDown.TabIndex = 0;
            this.btnDown.Text = "OMLAAG";
            this.btnDown.MouseDown += new MouseEventHandler(this.btnGoDown_MouseDown);
            this.btnDown.MouseUp += new MouseEventHandler(this.btnGoDown_MouseUp);
            // 
            // btnUp
            // 
            this.btnUp.FlatStyle = FlatStyle.System;
            this.btnUp.Location = new Point(15, 26);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new Size(161, 112);
            this.btnUp.TabIndex = 0;
            this.btnUp.Text = "OMHOOG";
            this.btnUp.MouseDown += new MouseEventHandler(this.btnGoUp_MouseDown);
            this.btnUp.MouseUp += new MouseEventHandler(this.btnGoUp_MouseUp);
            // 
            // grpManualSteering
            // 
            this.grpManualSteering.Controls.Add(this.btnUp);
            this.grpManualSteering.Controls.Add(this.btnDown);
            this.grpManualSteering.Location = new Point(273, 3);
            this.grpManualSteering.Name = "grpManualSteering";
            this.grpManualSteering.Size = new Size(190, 319);
            this.grpManualSteering.TabIndex = 10;
            this.grpManualSteering.TabStop = false;
            this.grpManualSteering.Text = "Handbediening";
            // 
            // ucGrader
            // 
            this.Controls.Add(this.grpInstellingen);
            this.Controls.Add(this.grpManualSteering);
            this.Name = "ucGrader";
            this.Size = new Size(580, 355);
            this.VisibleChanged += new EventHandler(this.ucGrader_VisibleChanged);
            this.grpInstellingen.ResumeLayout(false);
            ((ISupportInitialize)(this.numPWM)).EndInit();
            ((ISupportInitialize)(this.numPulseLength)).EndInit();
            ((ISupportInitialize)(this.numAOutDodebandRechts)).EndInit();
            ((ISupportInitialize)(this.numAOutDodebandLinks)).EndInit();
            ((ISupportInitialize)(this.numAOutRange)).EndInit();
            ((ISupportInitialize)(this.numAOutChannel)).EndInit();
            ((ISupportInitialize)(this.numMinError)).EndInit();
            ((ISupportInitialize)(this.numMaxError)).EndInit();
            ((ISupportInitialize)(this.numSampleDistance)).EndInit();
            this.grpManualSteering.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
