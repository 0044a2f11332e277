/*
 * A Windows Forms panel for steering controller settings, grouped into valve manifold values,
 * ISO-Bus source address, vehicle dimensions, wheel sensor calibration and manual steering, plus
 * request and reset buttons. The constructor builds every child control with its range and default
 * through InitializeComponent. LoadSettings then only stores a controller reference and sets a
 * flag. InitializeComponent attaches no event handlers, so the controls keep their designer values
 * until other code changes them.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ObroRix.Configurator.UserControls
{
	/// <summary>
	/// Settings panel for the steering controller. The designer sets the ranges and defaults, for
	/// example PWM frequency 100 to 500 Hz defaulting to 214, and source address 0 to 238
	/// defaulting to 128.
	/// </summary>
	public class ucSteeringController : System.Windows.Forms.UserControl
	{
		#region Fields

		/// <summary>
		/// Holds whatever the last LoadSettings call passed in; it stays null until LoadSettings
		/// runs.
		/// </summary>
		private Controller appController;

		/// <summary>
		/// RightToLeft is Yes, so the box sits right of its text, and TabStop is false, so Tab
		/// skips it.
		/// </summary>
		internal System.Windows.Forms.CheckBox chkWheelSensorRight;
		private Button btnRequestAll;
		/// <summary>
		/// Disabled, with a range of 0 to 300 and a start value of 100, matching the "100 %" shown
		/// by lblWheelScale.
		/// </summary>
		internal System.Windows.Forms.TrackBar trbWheelScale;
		private Button btnReset;
		internal System.Windows.Forms.Button btnWheelLeft;
		internal System.Windows.Forms.Label lblLeft;
		internal System.Windows.Forms.Button btnWheelCenter;
		internal System.Windows.Forms.GroupBox grpManifoldSettings;
		internal System.Windows.Forms.NumericUpDown numValuePwmFreq;
		internal System.Windows.Forms.Label label2;
		/// <summary>
		/// Range 0 to 5 in steps of 0.01; the stored default is 3 with a decimal scale of 2, which
		/// is 0.03.
		/// </summary>
		internal System.Windows.Forms.NumericUpDown numValvePropThresholdMin;
		internal System.Windows.Forms.Label lblAI_WielRate;
		/// <summary>
		/// Range 100 to 200 in steps of 5, starting at 100.
		/// </summary>
		internal System.Windows.Forms.NumericUpDown numValveZf;
		internal System.Windows.Forms.CheckBox chkInvertLeftRight;
		internal System.Windows.Forms.Button btnTestLeftMax;
		internal System.Windows.Forms.Button btnTestRightMax;
		internal System.Windows.Forms.Button btnTestRightMin;
		internal System.Windows.Forms.Button btnTestLeftMin;
		internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.Label lblSteerLeft;
		internal System.Windows.Forms.Label lblSteerRight;
		internal System.Windows.Forms.Label Label22;
		internal System.Windows.Forms.Label lblPropThreshold;
		internal System.Windows.Forms.Label lblStrengthZf;
		/// <summary>
		/// No Maximum is set, so the NumericUpDown default of 100 applies. The minimum is 0.01, and
		/// the default is 150 with a scale of 1, which is 15.0.
		/// </summary>
		internal System.Windows.Forms.NumericUpDown numValveLeftMin;
        internal System.Windows.Forms.NumericUpDown numValveRightMin;
		/// <summary>
		/// The default is a whole 66, shown as 66.00 because DecimalPlaces is 2.
		/// </summary>
		internal System.Windows.Forms.NumericUpDown numValveLeftMax;
		/// <summary>
		/// Default 405 with a scale of 2, which is 4.05, inside the 0 to 5 range.
		/// </summary>
		internal System.Windows.Forms.NumericUpDown numValvePropThresholdMax;
		internal System.Windows.Forms.NumericUpDown numValveRightMax;
        internal System.Windows.Forms.Label Label152;
        internal System.Windows.Forms.Button btnWheelRight;
		internal System.Windows.Forms.Label lblMiddle;
		internal System.Windows.Forms.Label lblRight;
		internal System.Windows.Forms.Button btnStart;
		/// <summary>
		/// Disabled, with a range of 0 to 100, so the user cannot move it.
		/// </summary>
		internal System.Windows.Forms.TrackBar trbActWheel;
		internal System.Windows.Forms.Label lblScaleFactor;
		internal System.Windows.Forms.Panel pnlLeftMax;
		internal System.Windows.Forms.Label lblActWheel;
		internal System.Windows.Forms.Label lblDesWheel;
		internal System.Windows.Forms.Label lblWheelScale;
		private System.Windows.Forms.GroupBox gbVehicleSettings;
        internal System.Windows.Forms.Label label5;
		/// <summary>
		/// Range 0.2 to 5; the default is 15 with a scale of 1, which is 1.5.
		/// </summary>
		internal System.Windows.Forms.NumericUpDown numValue1TrackWidth;
        internal System.Windows.Forms.Label label4;
		/// <summary>
		/// Same range as the track width; the default is 240 with a scale of 2, which is 2.40.
		/// </summary>
		internal System.Windows.Forms.NumericUpDown numValue1WheelBase;
        internal System.Windows.Forms.Label label3;
		internal System.Windows.Forms.Label label6;
        internal System.Windows.Forms.Label lblAI_Wiel;
		private System.Windows.Forms.GroupBox gbIbsSettings;
		/// <summary>
		/// The increment is 5, so one arrow click moves the default of 128 to 133.
		/// </summary>
		internal System.Windows.Forms.NumericUpDown numValue1SourceAddress;
        internal System.Windows.Forms.Label lblSensor;
        /// <summary>
        /// Starts at 5 on the ProgressBar's default 0 to 100 scale.
        /// </summary>
        internal System.Windows.Forms.ProgressBar pgbAI_Wiel;
		internal System.Windows.Forms.GroupBox grpWheelSensorSettings;
		internal System.Windows.Forms.Panel pnlLeftProp;
		/// <summary>
		/// Enabled with a range of 0 to 100 and a start of 50, but it cannot be used while its
		/// parent grpManualSteering is disabled.
		/// </summary>
		internal System.Windows.Forms.TrackBar trbDesWheel;
		/// <summary>
		/// Disabled, which disables every control it contains.
		/// </summary>
		internal System.Windows.Forms.GroupBox grpManualSteering;
		internal System.Windows.Forms.Panel pnlRightMax;
		internal System.Windows.Forms.Panel pnlSetpointReached;
		internal System.Windows.Forms.Panel pnlRightProp;
		/// <summary>
		/// Stays null unless the designer adds non-visual components, which is why Dispose checks
		/// it before use.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Has the same caption as btnRequestAll but sits at y 306, and it is also anchored
		/// bottom-left.
		/// </summary>
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		
		/// <summary>
		/// Becomes true after the first LoadSettings call with a non-null controller and stays true
		/// from then on.
		/// </summary>
		bool settingsLoaded = false;
		#endregion Fields

		#region Constructors (1)

		/// <summary>
		/// Only builds the controls. LoadSettings must be called afterwards to supply a controller.
		/// </summary>
		public ucSteeringController()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		#endregion Constructors

		#region Methods

		/// <summary>
		/// Keeps the controller reference even when it is null, so a later call with null clears a
		/// previous one. settingsLoaded is only ever set to true here and is never reset, so a null
		/// call after a non-null one leaves it true.
		/// </summary>
		public void LoadSettings(Controller controller)
		{
			// Store a reference to the Controller object
			appController = controller;

			if (appController != null)
			{
                settingsLoaded = true;
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are disposed only on an explicit Dispose call, not when the
			// finalizer runs.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base call must still run so the child controls and the window handle are
			// released.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.chkWheelSensorRight = new System.Windows.Forms.CheckBox();
            this.trbWheelScale = new System.Windows.Forms.TrackBar();
            this.btnWheelLeft = new System.Windows.Forms.Button();
            this.lblLeft = new System.Windows.Forms.Label();
            this.btnWheelCenter = new System.Windows.Forms.Button();
            this.grpManifoldSettings = new System.Windows.Forms.GroupBox();
            this.numValuePwmFreq = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.numValvePropThresholdMin = new System.Windows.Forms.NumericUpDown();
            this.lblAI_WielRate = new System.Windows.Forms.Label();
            this.numValveZf = new System.Windows.Forms.NumericUpDown();
            this.chkInvertLeftRight = new System.Windows.Forms.CheckBox();
            this.btnTestLeftMax = new System.Windows.Forms.Button();
            this.btnTestRightMax = new System.Windows.Forms.Button();
            this.btnTestRightMin = new System.Windows.Forms.Button();
            this.btnTestLeftMin = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lblSteerLeft = new System.Windows.Forms.Label();
            this.lblSteerRight = new System.Windows.Forms.Label();
            this.Label22 = new System.Windows.Forms.Label();
            this.lblPropThreshold = new System.Windows.Forms.Label();
            this.lblStrengthZf = new System.Windows.Forms.Label();
            this.numValveLeftMin = new System.Windows.Forms.NumericUpDown();
            this.numValveRightMin = new System.Windows.Forms.NumericUpDown();
            this.numValveLeftMax = new System.Windows.Forms.NumericUpDown();
            this.numValvePropThresholdMax = new System.Windows.Forms.NumericUpDown();
            this.numValveRightMax = new System.Windows.Forms.NumericUpDown();
            this.Label152 = new System.Windows.Forms.Label();
            this.btnWheelRight = new System.Windows.Forms.Button();
            this.lblMiddle = new System.Windows.Forms.Label();
            this.lblRight = new System.Windows.Forms.Label();
            this.btnStart = new System.Windows.Forms.Button();
            this.trbActWheel = new System.Windows.Forms.TrackBar();
            this.lblScaleFactor = new System.Windows.Forms.Label();
            this.pnlLeftMax = new System.Windows.Forms.Panel();
            this.lblActWheel = new System.Windows.Forms.Label();
            this.lblDesWheel = new System.Windows.Forms.Label();
            this.lblWheelScale = new System.Windows.Forms.Label();
            this.gbVehicleSettings = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.numValue1TrackWidth = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.numValue1WheelBase = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblAI_Wiel = new System.Windows.Forms.Label();
            this.gbIbsSettings = new System.Windows.Forms.GroupBox();
            this.numValue1SourceAddress = new System.Windows.Forms.NumericUpDown();
            this.lblSensor = new System.Windows.Forms.Label();
            this.pgbAI_Wiel = new System.Windows.Forms.ProgressBar();
            this.btnRequestAll = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.grpWheelSensorSettings = new System.Windows.Forms.GroupBox();
            this.pnlLeftProp = new System.Windows.Forms.Panel();
            this.trbDesWheel = new System.Windows.Forms.TrackBar();
            this.grpManualSteering = new System.Windows.Forms.GroupBox();
            this.pnlRightMax = new System.Windows.Forms.Panel();
            this.pnlSetpointReached = new System.Windows.Forms.Panel();
            this.pnlRightProp = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.trbWheelScale)).BeginInit();
            this.grpManifoldSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numValuePwmFreq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numValvePropThresholdMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numValveZf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numValveLeftMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numValveRightMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numValveLeftMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numValvePropThresholdMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numValveRightMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbActWheel)).BeginInit();
            this.gbVehicleSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numValue1TrackWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numValue1WheelBase)).BeginInit();
            this.gbIbsSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numValue1SourceAddress)).BeginInit();
            this.grpWheelSensorSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trbDesWheel)).BeginInit();
            this.grpManualSteering.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkWheelSensorRight
            // 
            this.chkWheelSensorRight.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkWheelSensorRight.Location = new System.Drawing.Point(11, 68);
            this.chkWheelSensorRight.Name = "chkWheelSensorRight";
            this.chkWheelSensorRight.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkWheelSensorRight.Size = new System.Drawing.Size(160, 16);
            this.chkWheelSensorRight.TabIndex = 13;
            this.chkWheelSensorRight.TabStop = false;
            this.chkWheelSensorRight.Text = "Sensor rechts?";
            this.chkWheelSensorRight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // trbWheelScale
            // 
            this.trbWheelScale.AutoSize = false;
            this.trbWheelScale.Enabled = false;
            this.trbWheelScale.LargeChange = 1;
            this.trbWheelScale.Location = new System.Drawing.Point(84, 95);
            this.trbWheelScale.Maximum = 300;
            this.trbWheelScale.Name = "trbWheelScale";
            this.trbWheelScale.Size = new System.Drawing.Size(136, 24);
            this.trbWheelScale.TabIndex = 8;
            this.trbWheelScale.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trbWheelScale.Value = 100;
            // 
            // btnWheelLeft
            // 
            this.btnWheelLeft.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnWheelLeft.Location = new System.Drawing.Point(19, 59);
            this.btnWheelLeft.Name = "btnWheelLeft";
            this.btnWheelLeft.Size = new System.Drawing.Size(48, 24);
            this.btnWheelLeft.TabIndex = 6;
            this.btnWheelLeft.Text = "0.00";
            // 
            // lblLeft
            // 
            this.lblLeft.Location = new System.Drawing.Point(19, 43);
            this.lblLeft.Name = "lblLeft";
            this.lblLeft.Size = new System.Drawing.Size(48, 16);
            this.lblLeft.TabIndex = 2;
            this.lblLeft.Text = "Links";
            this.lblLeft.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnWheelCenter
            // 
            this.btnWheelCenter.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnWheelCenter.Location = new System.Drawing.Point(124, 59);
            this.btnWheelCenter.Name = "btnWheelCenter";
            this.btnWheelCenter.Size = new System.Drawing.Size(48, 24);
            this.btnWheelCenter.TabIndex = 6;
            this.btnWheelCenter.Text = "0.00";
            // 
            // grpManifoldSettings
            // 
            this.grpManifoldSettings.Controls.Add(this.numValuePwmFreq);
            this.grpManifoldSettings.Controls.Add(this.label2);
            this.grpManifoldSettings.Controls.Add(this.numValvePropThresholdMin);
            this.grpManifoldSettings.Controls.Add(this.lblAI_WielRate);
            this.grpManifoldSettings.Controls.Add(this.numValveZf);
            this.grpManifoldSettings.Controls.Add(this.chkInvertLeftRight);
            this.grpManifoldSettings.Controls.Add(this.btnTestLeftMax);
            this.grpManifoldSettings.Controls.Add(this.btnTestRightMax);
            this.grpManifoldSettings.Controls.Add(this.btnTestRightMin);
            this.grpManifoldSettings.Controls.Add(this.btnTestLeftMin);
            this.grpManifoldSettings.Controls.Add(this.label1);
            this.grpManifoldSettings.Controls.Add(this.lblSteerLeft);
            this.grpManifoldSettings.Controls.Add(this.lblSteerRight);
            this.grpManifoldSettings.Controls.Add(this.Label22);
            this.grpManifoldSettings.Controls.Add(this.lblPropThreshold);
            this.grpManifoldSettings.Controls.Add(this.lblStrengthZf);
            this.grpManifoldSettings.Controls.Add(this.numValveLeftMin);
            this.grpManifoldSettings.Controls.Add(this.numValveRightMin);
            this.grpManifoldSettings.Controls.Add(this.numValveLeftMax);
            this.grpManifoldSettings.Controls.Add(this.numValvePropThresholdMax);
            this.grpManifoldSettings.Controls.Add(this.numValveRightMax);
            this.grpManifoldSettings.Controls.Add(this.Label152);
            this.grpManifoldSettings.Location = new System.Drawing.Point(3, 3);
            this.grpManifoldSettings.Name = "grpManifoldSettings";
            this.grpManifoldSettings.Size = new System.Drawing.Size(350, 169);
            this.grpManifoldSettings.TabIndex = 100;
            this.grpManifoldSettings.TabStop = false;
            this.grpManifoldSettings.Text = "Manifold configuratie";
            // 
            // numValuePwmFreq
            // 
            this.numValuePwmFreq.Location = new System.Drawing.Point(162, 115);
            this.numValuePwmFreq.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numValuePwmFreq.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numValuePwmFreq.Name = "numValuePwmFreq";
            this.numValuePwmFreq.Size = new System.Drawing.Size(58, 20);
            this.numValuePwmFreq.TabIndex = 12;
            this.numValuePwmFreq.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numValuePwmFreq.Value = new decimal(new int[] {
            214,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(13, 115);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 16);
            this.label2.TabIndex = 11;
            this.label2.Text = "PWM freq (Hz):";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numValvePropThresholdMin
            // 
            this.numValvePropThresholdMin.DecimalPlaces = 2;
            this.numValvePropThresholdMin.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numValvePropThresholdMin.Location = new System.Drawing.Point(162, 71);
            this.numValvePropThresholdMin.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numValvePropThresholdMin.Name = "numValvePropThresholdMin";
            this.numValvePropThresholdMin.Size = new System.Drawing.Size(58, 20);
            this.numValvePropThresholdMin.TabIndex = 3;
            this.numValvePropThresholdMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numValvePropThresholdMin.Value = new decimal(new int[] {
            3,
            0,
            0,
            131072});
            // 
            // lblAI_WielRate
            // 
            this.lblAI_WielRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAI_WielRate.Location = new System.Drawing.Point(158, 138);
            this.lblAI_WielRate.Name = "lblAI_WielRate";
            this.lblAI_WielRate.Size = new System.Drawing.Size(122, 28);
            this.lblAI_WielRate.TabIndex = 9;
            this.lblAI_WielRate.Text = "0,00 V/sec";
            this.lblAI_WielRate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numValveZf
            // 
            this.numValveZf.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numValveZf.Location = new System.Drawing.Point(162, 94);
            this.numValveZf.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numValveZf.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numValveZf.Name = "numValveZf";
            this.numValveZf.Size = new System.Drawing.Size(58, 20);
            this.numValveZf.TabIndex = 10;
            this.numValveZf.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numValveZf.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // chkInvertLeftRight
            // 
            this.chkInvertLeftRight.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkInvertLeftRight.Location = new System.Drawing.Point(226, 97);
            this.chkInvertLeftRight.Name = "chkInvertLeftRight";
            this.chkInvertLeftRight.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkInvertLeftRight.Size = new System.Drawing.Size(112, 35);
            this.chkInvertLeftRight.TabIndex = 9;
            this.chkInvertLeftRight.TabStop = false;
            this.chkInvertLeftRight.Text = "Inverteer links/rechts:";
            this.chkInvertLeftRight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnTestLeftMax
            // 
            this.btnTestLeftMax.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnTestLeftMax.Location = new System.Drawing.Point(290, 26);
            this.btnTestLeftMax.Name = "btnTestLeftMax";
            this.btnTestLeftMax.Size = new System.Drawing.Size(48, 20);
            this.btnTestLeftMax.TabIndex = 6;
            this.btnTestLeftMax.Text = "test";
            // 
            // btnTestRightMax
            // 
            this.btnTestRightMax.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnTestRightMax.Location = new System.Drawing.Point(290, 49);
            this.btnTestRightMax.Name = "btnTestRightMax";
            this.btnTestRightMax.Size = new System.Drawing.Size(48, 20);
            this.btnTestRightMax.TabIndex = 6;
            this.btnTestRightMax.Text = "test";
            // 
            // btnTestRightMin
            // 
            this.btnTestRightMin.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnTestRightMin.Location = new System.Drawing.Point(108, 49);
            this.btnTestRightMin.Name = "btnTestRightMin";
            this.btnTestRightMin.Size = new System.Drawing.Size(48, 20);
            this.btnTestRightMin.TabIndex = 6;
            this.btnTestRightMin.Text = "test";
            // 
            // btnTestLeftMin
            // 
            this.btnTestLeftMin.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnTestLeftMin.Location = new System.Drawing.Point(108, 26);
            this.btnTestLeftMin.Name = "btnTestLeftMin";
            this.btnTestLeftMin.Size = new System.Drawing.Size(48, 20);
            this.btnTestLeftMin.TabIndex = 6;
            this.btnTestLeftMin.Text = "test";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(13, 146);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(106, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "Stuursnelheid:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSteerLeft
            // 
            this.lblSteerLeft.Location = new System.Drawing.Point(13, 26);
            this.lblSteerLeft.Name = "lblSteerLeft";
            this.lblSteerLeft.Size = new System.Drawing.Size(89, 16);
            this.lblSteerLeft.TabIndex = 2;
            this.lblSteerLeft.Text = "Links sturen (%):";
            this.lblSteerLeft.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSteerRight
            // 
            this.lblSteerRight.Location = new System.Drawing.Point(13, 48);
            this.lblSteerRight.Name = "lblSteerRight";
            this.lblSteerRight.Size = new System.Drawing.Size(97, 16);
            this.lblSteerRight.TabIndex = 2;
            this.lblSteerRight.Text = "Rechts sturen (%):";
            this.lblSteerRight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label22
            // 
            this.Label22.Location = new System.Drawing.Point(226, 9);
            this.Label22.Name = "Label22";
            this.Label22.Size = new System.Drawing.Size(41, 16);
            this.Label22.TabIndex = 2;
            this.Label22.Text = "Max:";
            this.Label22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPropThreshold
            // 
            this.lblPropThreshold.Location = new System.Drawing.Point(13, 71);
            this.lblPropThreshold.Name = "lblPropThreshold";
            this.lblPropThreshold.Size = new System.Drawing.Size(97, 16);
            this.lblPropThreshold.TabIndex = 2;
            this.lblPropThreshold.Text = "propThreshold (V):";
            this.lblPropThreshold.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblStrengthZf
            // 
            this.lblStrengthZf.Location = new System.Drawing.Point(13, 94);
            this.lblStrengthZf.Name = "lblStrengthZf";
            this.lblStrengthZf.Size = new System.Drawing.Size(89, 16);
            this.lblStrengthZf.TabIndex = 2;
            this.lblStrengthZf.Text = "Felheid (Zf):";
            this.lblStrengthZf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numValveLeftMin
            // 
            this.numValveLeftMin.DecimalPlaces = 2;
            this.numValveLeftMin.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numValveLeftMin.Location = new System.Drawing.Point(162, 25);
            this.numValveLeftMin.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numValveLeftMin.Name = "numValveLeftMin";
            this.numValveLeftMin.Size = new System.Drawing.Size(58, 20);
            this.numValveLeftMin.TabIndex = 1;
            this.numValveLeftMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numValveLeftMin.Value = new decimal(new int[] {
            150,
            0,
            0,
            65536});
            // 
            // numValveRightMin
            // 
            this.numValveRightMin.DecimalPlaces = 2;
            this.numValveRightMin.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numValveRightMin.Location = new System.Drawing.Point(162, 48);
            this.numValveRightMin.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numValveRightMin.Name = "numValveRightMin";
            this.numValveRightMin.Size = new System.Drawing.Size(58, 20);
            this.numValveRightMin.TabIndex = 2;
            this.numValveRightMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numValveRightMin.Value = new decimal(new int[] {
            1500,
            0,
            0,
            131072});
            // 
            // numValveLeftMax
            // 
            this.numValveLeftMax.DecimalPlaces = 2;
            this.numValveLeftMax.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numValveLeftMax.Location = new System.Drawing.Point(226, 25);
            this.numValveLeftMax.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numValveLeftMax.Name = "numValveLeftMax";
            this.numValveLeftMax.Size = new System.Drawing.Size(58, 20);
            this.numValveLeftMax.TabIndex = 0;
            this.numValveLeftMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numValveLeftMax.Value = new decimal(new int[] {
            66,
            0,
            0,
            0});
            // 
            // numValvePropThresholdMax
            // 
            this.numValvePropThresholdMax.DecimalPlaces = 2;
            this.numValvePropThresholdMax.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numValvePropThresholdMax.Location = new System.Drawing.Point(226, 71);
            this.numValvePropThresholdMax.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numValvePropThresholdMax.Name = "numValvePropThresholdMax";
            this.numValvePropThresholdMax.Size = new System.Drawing.Size(58, 20);
            this.numValvePropThresholdMax.TabIndex = 4;
            this.numValvePropThresholdMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numValvePropThresholdMax.Value = new decimal(new int[] {
            405,
            0,
            0,
            131072});
            // 
            // numValveRightMax
            // 
            this.numValveRightMax.DecimalPlaces = 2;
            this.numValveRightMax.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numValveRightMax.Location = new System.Drawing.Point(226, 48);
            this.numValveRightMax.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numValveRightMax.Name = "numValveRightMax";
            this.numValveRightMax.Size = new System.Drawing.Size(58, 20);
            this.numValveRightMax.TabIndex = 0;
            this.numValveRightMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numValveRightMax.Value = new decimal(new int[] {
            66,
            0,
            0,
            0});
            // 
            // Label152
            // 
            this.Label152.Location = new System.Drawing.Point(162, 9);
            this.Label152.Name = "Label152";
            this.Label152.Size = new System.Drawing.Size(44, 16);
            this.Label152.TabIndex = 2;
            this.Label152.Text = "Min:";
            this.Label152.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnWheelRight
            // 
            this.btnWheelRight.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnWheelRight.Location = new System.Drawing.Point(217, 59);
            this.btnWheelRight.Name = "btnWheelRight";
            this.btnWheelRight.Size = new System.Drawing.Size(48, 24);
            this.btnWheelRight.TabIndex = 6;
            this.btnWheelRight.Text = "0.00";
            // 
            // lblMiddle
            // 
            this.lblMiddle.Location = new System.Drawing.Point(124, 43);
            this.lblMiddle.Name = "lblMiddle";
            this.lblMiddle.Size = new System.Drawing.Size(48, 16);
            this.lblMiddle.TabIndex = 2;
            this.lblMiddle.Text = "Midden";
            this.lblMiddle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRight
            // 
            this.lblRight.Location = new System.Drawing.Point(217, 43);
            this.lblRight.Name = "lblRight";
            this.lblRight.Size = new System.Drawing.Size(48, 16);
            this.lblRight.TabIndex = 2;
            this.lblRight.Text = "Rechts";
            this.lblRight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnStart
            // 
            this.btnStart.BackColor = System.Drawing.Color.Red;
            this.btnStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStart.Location = new System.Drawing.Point(104, 14);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(80, 32);
            this.btnStart.TabIndex = 6;
            this.btnStart.Text = "start";
            this.btnStart.UseVisualStyleBackColor = false;
            // 
            // trbActWheel
            // 
            this.trbActWheel.AutoSize = false;
            this.trbActWheel.Enabled = false;
            this.trbActWheel.LargeChange = 1;
            this.trbActWheel.Location = new System.Drawing.Point(16, 68);
            this.trbActWheel.Maximum = 100;
            this.trbActWheel.Name = "trbActWheel";
            this.trbActWheel.Size = new System.Drawing.Size(224, 24);
            this.trbActWheel.TabIndex = 7;
            this.trbActWheel.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // lblScaleFactor
            // 
            this.lblScaleFactor.Enabled = false;
            this.lblScaleFactor.Location = new System.Drawing.Point(4, 99);
            this.lblScaleFactor.Name = "lblScaleFactor";
            this.lblScaleFactor.Size = new System.Drawing.Size(80, 16);
            this.lblScaleFactor.TabIndex = 2;
            this.lblScaleFactor.Text = "Schaalfactor:";
            this.lblScaleFactor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlLeftMax
            // 
            this.pnlLeftMax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlLeftMax.Location = new System.Drawing.Point(16, 49);
            this.pnlLeftMax.Name = "pnlLeftMax";
            this.pnlLeftMax.Size = new System.Drawing.Size(56, 16);
            this.pnlLeftMax.TabIndex = 8;
            // 
            // lblActWheel
            // 
            this.lblActWheel.Location = new System.Drawing.Point(240, 69);
            this.lblActWheel.Name = "lblActWheel";
            this.lblActWheel.Size = new System.Drawing.Size(32, 16);
            this.lblActWheel.TabIndex = 2;
            this.lblActWheel.Text = "0.00";
            this.lblActWheel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDesWheel
            // 
            this.lblDesWheel.Location = new System.Drawing.Point(240, 96);
            this.lblDesWheel.Name = "lblDesWheel";
            this.lblDesWheel.Size = new System.Drawing.Size(32, 16);
            this.lblDesWheel.TabIndex = 2;
            this.lblDesWheel.Text = "0.00";
            this.lblDesWheel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblWheelScale
            // 
            this.lblWheelScale.Enabled = false;
            this.lblWheelScale.Location = new System.Drawing.Point(220, 99);
            this.lblWheelScale.Name = "lblWheelScale";
            this.lblWheelScale.Size = new System.Drawing.Size(40, 16);
            this.lblWheelScale.TabIndex = 2;
            this.lblWheelScale.Text = "100 %";
            this.lblWheelScale.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbVehicleSettings
            // 
            this.gbVehicleSettings.Controls.Add(this.chkWheelSensorRight);
            this.gbVehicleSettings.Controls.Add(this.label5);
            this.gbVehicleSettings.Controls.Add(this.numValue1TrackWidth);
            this.gbVehicleSettings.Controls.Add(this.label4);
            this.gbVehicleSettings.Controls.Add(this.numValue1WheelBase);
            this.gbVehicleSettings.Controls.Add(this.label3);
            this.gbVehicleSettings.Location = new System.Drawing.Point(358, 78);
            this.gbVehicleSettings.Name = "gbVehicleSettings";
            this.gbVehicleSettings.Size = new System.Drawing.Size(219, 94);
            this.gbVehicleSettings.TabIndex = 106;
            this.gbVehicleSettings.TabStop = false;
            this.gbVehicleSettings.Text = "Voertuig configuratie";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(159, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(49, 16);
            this.label5.TabIndex = 13;
            this.label5.Text = "m";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numValue1TrackWidth
            // 
            this.numValue1TrackWidth.DecimalPlaces = 2;
            this.numValue1TrackWidth.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numValue1TrackWidth.Location = new System.Drawing.Point(158, 42);
            this.numValue1TrackWidth.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numValue1TrackWidth.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            65536});
            this.numValue1TrackWidth.Name = "numValue1TrackWidth";
            this.numValue1TrackWidth.Size = new System.Drawing.Size(56, 20);
            this.numValue1TrackWidth.TabIndex = 14;
            this.numValue1TrackWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numValue1TrackWidth.Value = new decimal(new int[] {
            15,
            0,
            0,
            65536});
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 42);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(89, 16);
            this.label4.TabIndex = 13;
            this.label4.Text = "Spoorbreedte:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numValue1WheelBase
            // 
            this.numValue1WheelBase.DecimalPlaces = 2;
            this.numValue1WheelBase.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numValue1WheelBase.Location = new System.Drawing.Point(158, 24);
            this.numValue1WheelBase.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numValue1WheelBase.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            65536});
            this.numValue1WheelBase.Name = "numValue1WheelBase";
            this.numValue1WheelBase.Size = new System.Drawing.Size(56, 20);
            this.numValue1WheelBase.TabIndex = 12;
            this.numValue1WheelBase.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numValue1WheelBase.Value = new decimal(new int[] {
            240,
            0,
            0,
            131072});
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 16);
            this.label3.TabIndex = 11;
            this.label3.Text = "Wiel basis:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(6, 26);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(89, 16);
            this.label6.TabIndex = 15;
            this.label6.Text = "Source address:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAI_Wiel
            // 
            this.lblAI_Wiel.Location = new System.Drawing.Point(225, 18);
            this.lblAI_Wiel.Name = "lblAI_Wiel";
            this.lblAI_Wiel.Size = new System.Drawing.Size(40, 16);
            this.lblAI_Wiel.TabIndex = 2;
            this.lblAI_Wiel.Text = "0.00 V";
            this.lblAI_Wiel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbIbsSettings
            // 
            this.gbIbsSettings.Controls.Add(this.label6);
            this.gbIbsSettings.Controls.Add(this.numValue1SourceAddress);
            this.gbIbsSettings.Location = new System.Drawing.Point(359, 3);
            this.gbIbsSettings.Name = "gbIbsSettings";
            this.gbIbsSettings.Size = new System.Drawing.Size(218, 75);
            this.gbIbsSettings.TabIndex = 105;
            this.gbIbsSettings.TabStop = false;
            this.gbIbsSettings.Text = "ISO-Bus confirugatie";
            // 
            // numValue1SourceAddress
            // 
            this.numValue1SourceAddress.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numValue1SourceAddress.Location = new System.Drawing.Point(156, 25);
            this.numValue1SourceAddress.Maximum = new decimal(new int[] {
            238,
            0,
            0,
            0});
            this.numValue1SourceAddress.Name = "numValue1SourceAddress";
            this.numValue1SourceAddress.Size = new System.Drawing.Size(56, 20);
            this.numValue1SourceAddress.TabIndex = 16;
            this.numValue1SourceAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numValue1SourceAddress.Value = new decimal(new int[] {
            128,
            0,
            0,
            0});
            // 
            // lblSensor
            // 
            this.lblSensor.Location = new System.Drawing.Point(16, 18);
            this.lblSensor.Name = "lblSensor";
            this.lblSensor.Size = new System.Drawing.Size(48, 16);
            this.lblSensor.TabIndex = 2;
            this.lblSensor.Text = "Sensor:";
            this.lblSensor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pgbAI_Wiel
            // 
            this.pgbAI_Wiel.Location = new System.Drawing.Point(70, 18);
            this.pgbAI_Wiel.Name = "pgbAI_Wiel";
            this.pgbAI_Wiel.Size = new System.Drawing.Size(150, 16);
            this.pgbAI_Wiel.TabIndex = 3;
            this.pgbAI_Wiel.Value = 5;
            // 
            // btnRequestAll
            // 
            this.btnRequestAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRequestAll.Location = new System.Drawing.Point(3, 380);
            this.btnRequestAll.Name = "btnRequestAll";
            this.btnRequestAll.Size = new System.Drawing.Size(108, 23);
            this.btnRequestAll.TabIndex = 104;
            this.btnRequestAll.Text = "Request settings";
            this.btnRequestAll.UseVisualStyleBackColor = true;
            // 
            // btnReset
            // 
            this.btnReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReset.Location = new System.Drawing.Point(473, 380);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(105, 23);
            this.btnReset.TabIndex = 103;
            this.btnReset.Text = "Reset to defaults";
            this.btnReset.UseVisualStyleBackColor = true;
            // 
            // grpWheelSensorSettings
            // 
            this.grpWheelSensorSettings.Controls.Add(this.trbWheelScale);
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
            this.grpWheelSensorSettings.Location = new System.Drawing.Point(3, 178);
            this.grpWheelSensorSettings.Name = "grpWheelSensorSettings";
            this.grpWheelSensorSettings.Size = new System.Drawing.Size(280, 122);
            this.grpWheelSensorSettings.TabIndex = 101;
            this.grpWheelSensorSettings.TabStop = false;
            this.grpWheelSensorSettings.Text = "Wielsensor configuratie";
            // 
            // pnlLeftProp
            // 
            this.pnlLeftProp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlLeftProp.Location = new System.Drawing.Point(80, 49);
            this.pnlLeftProp.Name = "pnlLeftProp";
            this.pnlLeftProp.Size = new System.Drawing.Size(48, 16);
            this.pnlLeftProp.TabIndex = 8;
            // 
            // trbDesWheel
            // 
            this.trbDesWheel.AutoSize = false;
            this.trbDesWheel.LargeChange = 1;
            this.trbDesWheel.Location = new System.Drawing.Point(16, 95);
            this.trbDesWheel.Maximum = 100;
            this.trbDesWheel.Name = "trbDesWheel";
            this.trbDesWheel.Size = new System.Drawing.Size(224, 24);
            this.trbDesWheel.TabIndex = 7;
            this.trbDesWheel.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trbDesWheel.Value = 50;
            // 
            // grpManualSteering
            // 
            this.grpManualSteering.Controls.Add(this.pnlLeftMax);
            this.grpManualSteering.Controls.Add(this.btnStart);
            this.grpManualSteering.Controls.Add(this.trbActWheel);
            this.grpManualSteering.Controls.Add(this.lblActWheel);
            this.grpManualSteering.Controls.Add(this.lblDesWheel);
            this.grpManualSteering.Controls.Add(this.trbDesWheel);
            this.grpManualSteering.Controls.Add(this.pnlLeftProp);
            this.grpManualSteering.Controls.Add(this.pnlRightMax);
            this.grpManualSteering.Controls.Add(this.pnlSetpointReached);
            this.grpManualSteering.Controls.Add(this.pnlRightProp);
            this.grpManualSteering.Enabled = false;
            this.grpManualSteering.Location = new System.Drawing.Point(289, 178);
            this.grpManualSteering.Name = "grpManualSteering";
            this.grpManualSteering.Size = new System.Drawing.Size(288, 122);
            this.grpManualSteering.TabIndex = 102;
            this.grpManualSteering.TabStop = false;
            this.grpManualSteering.Text = "Manuele aansturing";
            // 
            // pnlRightMax
            // 
            this.pnlRightMax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlRightMax.Location = new System.Drawing.Point(216, 49);
            this.pnlRightMax.Name = "pnlRightMax";
            this.pnlRightMax.Size = new System.Drawing.Size(56, 16);
            this.pnlRightMax.TabIndex = 8;
            // 
            // pnlSetpointReached
            // 
            this.pnlSetpointReached.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSetpointReached.Location = new System.Drawing.Point(136, 49);
            this.pnlSetpointReached.Name = "pnlSetpointReached";
            this.pnlSetpointReached.Size = new System.Drawing.Size(16, 16);
            this.pnlSetpointReached.TabIndex = 8;
            // 
            // pnlRightProp
            // 
            this.pnlRightProp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlRightProp.Location = new System.Drawing.Point(160, 49);
            this.pnlRightProp.Name = "pnlRightProp";
            this.pnlRightProp.Size = new System.Drawing.Size(48, 16);
            this.pnlRightProp.TabIndex = 8;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button1.Location = new System.Drawing.Point(3, 306);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(108, 23);
            this.button1.TabIndex = 108;
            this.button1.Text = "Request settings";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.Location = new System.Drawing.Point(472, 306);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(105, 23);
            this.button2.TabIndex = 107;
            this.button2.Text = "Reset to defaults";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // ucSteeringController
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.grpManifoldSettings);
            this.Controls.Add(this.gbVehicleSettings);
            this.Controls.Add(this.gbIbsSettings);
            this.Controls.Add(this.btnRequestAll);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.grpWheelSensorSettings);
            this.Controls.Add(this.grpManualSteering);
            this.Name = "ucSteeringController";
            this.Size = new System.Drawing.Size(580, 333);
            ((System.ComponentModel.ISupportInitialize)(this.trbWheelScale)).EndInit();
            this.grpManifoldSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numValuePwmFreq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numValvePropThresholdMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numValveZf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numValveLeftMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numValveRightMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numValveLeftMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numValvePropThresholdMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numValveRightMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbActWheel)).EndInit();
            this.gbVehicleSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numValue1TrackWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numValue1WheelBase)).EndInit();
            this.gbIbsSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numValue1SourceAddress)).EndInit();
            this.grpWheelSensorSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trbDesWheel)).EndInit();
            this.grpManualSteering.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		#endregion Methods

	}
}
