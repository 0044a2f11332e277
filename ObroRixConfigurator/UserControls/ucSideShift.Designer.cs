namespace ObroRix.Configurator.UserControls {
	public partial class ucSideShift : System.Windows.Forms.UserControl {
		System.Windows.Forms.GroupBox grpSensorSettings;
		System.Windows.Forms.Button btnSS_Left;
		System.Windows.Forms.Label lblLeft;
		System.Windows.Forms.Button btnSS_Center;
		System.Windows.Forms.Button btnSS_Right;
		System.Windows.Forms.Label lblMiddle;
		System.Windows.Forms.Label lblRight;
		System.Windows.Forms.Label lblAI_SideShift;
		System.Windows.Forms.ProgressBar pgbAI_SideShift;
		System.Windows.Forms.Button btnAutoCenter;
		System.Windows.Forms.Button btnLeft;
		System.Windows.Forms.Button btnRight;
		System.Windows.Forms.GroupBox grpSideShiftSettings;
		System.Windows.Forms.Button btnConnectToStu;
		System.Windows.Forms.ComboBox cmbSideShiftType;
		System.Windows.Forms.Label lblSampleDistance;
		System.Windows.Forms.Label Label54;
		System.Windows.Forms.Label lblPulseLength;
		System.Windows.Forms.Label lblSideShiftSystem;
		System.Windows.Forms.Label Label56;
		System.Windows.Forms.Label label11;
		System.Windows.Forms.Label Label31;
		System.Windows.Forms.CheckBox chkSteerWithZeroSpeed;
		System.Windows.Forms.CheckBox chkSS_InvertLR;
		System.Windows.Forms.NumericUpDown numSS_AutoCenter_Margin;
		System.Windows.Forms.NumericUpDown numSS_PulseLengte;
		System.Windows.Forms.NumericUpDown numSS_AOutDodebandRechts;
		System.Windows.Forms.NumericUpDown numSS_AOutDodebandLinks;
		System.Windows.Forms.NumericUpDown numSS_AOutRange;
		System.Windows.Forms.NumericUpDown numSS_AOutChannel;
		System.Windows.Forms.NumericUpDown numSS_RangeMin;
		System.Windows.Forms.Label lblMarge;
		System.Windows.Forms.Label label9;
		System.Windows.Forms.Label lblDeadBandLeft;
		System.Windows.Forms.Label lblOutputRange;
		System.Windows.Forms.Label lblAnalogOutput;
		System.Windows.Forms.Label label1;
		System.Windows.Forms.Label lblSteeringType;
		System.Windows.Forms.Label lblErrorRange;
		System.Windows.Forms.Label lblUntil;
		System.Windows.Forms.Label label4;
		System.Windows.Forms.Label Label178;
		System.Windows.Forms.NumericUpDown numSS_RangeMax;
		System.Windows.Forms.NumericUpDown numSS_SampleAfstand;
		System.Windows.Forms.CheckBox chkSS_HasSensor;
		System.Windows.Forms.CheckBox chkSS_HasAutoCenter;
		System.Windows.Forms.GroupBox grpManualSteering;

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.grpSensorSettings = new System.Windows.Forms.GroupBox();
			this.btnSS_Left = new System.Windows.Forms.Button();
			this.lblLeft = new System.Windows.Forms.Label();
			this.btnSS_Center = new System.Windows.Forms.Button();
			this.btnSS_Right = new System.Windows.Forms.Button();
			this.lblMiddle = new System.Windows.Forms.Label();
			this.lblRight = new System.Windows.Forms.Label();
			this.lblAI_SideShift = new System.Windows.Forms.Label();
			this.pgbAI_SideShift = new System.Windows.Forms.ProgressBar();
			this.btnAutoCenter = new System.Windows.Forms.Button();
			this.btnLeft = new System.Windows.Forms.Button();
			this.btnRight = new System.Windows.Forms.Button();
			this.grpSideShiftSettings = new System.Windows.Forms.GroupBox();
			this.btnConnectToStu = new System.Windows.Forms.Button();
			this.cmbSideShiftType = new System.Windows.Forms.ComboBox();
			this.lblSampleDistance = new System.Windows.Forms.Label();
			this.Label54 = new System.Windows.Forms.Label();
			this.lblPulseLength = new System.Windows.Forms.Label();
			this.lblSideShiftSystem = new System.Windows.Forms.Label();
			this.Label56 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.Label31 = new System.Windows.Forms.Label();
			this.chkSteerWithZeroSpeed = new System.Windows.Forms.CheckBox();
			this.chkSS_InvertLR = new System.Windows.Forms.CheckBox();
			this.numSS_AutoCenter_Margin = new System.Windows.Forms.NumericUpDown();
			this.numSS_PulseLengte = new System.Windows.Forms.NumericUpDown();
			this.numSS_AOutDodebandRechts = new System.Windows.Forms.NumericUpDown();
			this.numSS_AOutDodebandLinks = new System.Windows.Forms.NumericUpDown();
			this.numSS_AOutRange = new System.Windows.Forms.NumericUpDown();
			this.numSS_AOutChannel = new System.Windows.Forms.NumericUpDown();
			this.numSS_RangeMin = new System.Windows.Forms.NumericUpDown();
			this.lblMarge = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.lblDeadBandLeft = new System.Windows.Forms.Label();
			this.lblOutputRange = new System.Windows.Forms.Label();
			this.lblAnalogOutput = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.lblSteeringType = new System.Windows.Forms.Label();
			this.lblErrorRange = new System.Windows.Forms.Label();
			this.lblUntil = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.Label178 = new System.Windows.Forms.Label();
			this.numSS_RangeMax = new System.Windows.Forms.NumericUpDown();
			this.numSS_SampleAfstand = new System.Windows.Forms.NumericUpDown();
			this.chkSS_HasSensor = new System.Windows.Forms.CheckBox();
			this.chkSS_HasAutoCenter = new System.Windows.Forms.CheckBox();
			this.tmrUpdate = new System.Windows.Forms.Timer(this.components);
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.grpManualSteering = new System.Windows.Forms.GroupBox();
			this.grpSensorSettings.SuspendLayout();
			this.grpSideShiftSettings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numSS_AutoCenter_Margin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numSS_PulseLengte)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numSS_AOutDodebandRechts)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numSS_AOutDodebandLinks)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numSS_AOutRange)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numSS_AOutChannel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numSS_RangeMin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numSS_RangeMax)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numSS_SampleAfstand)).BeginInit();
			this.grpManualSteering.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpSensorSettings
			// 
			this.grpSensorSettings.Controls.Add(this.btnSS_Left);
			this.grpSensorSettings.Controls.Add(this.lblLeft);
			this.grpSensorSettings.Controls.Add(this.btnSS_Center);
			this.grpSensorSettings.Controls.Add(this.btnSS_Right);
			this.grpSensorSettings.Controls.Add(this.lblMiddle);
			this.grpSensorSettings.Controls.Add(this.lblRight);
			this.grpSensorSettings.Controls.Add(this.lblAI_SideShift);
			this.grpSensorSettings.Controls.Add(this.pgbAI_SideShift);
			this.grpSensorSettings.Controls.Add(this.btnAutoCenter);
			this.grpSensorSettings.Location = new System.Drawing.Point(273, 3);
			this.grpSensorSettings.Name = "grpSensorSettings";
			this.grpSensorSettings.Size = new System.Drawing.Size(304, 188);
			this.grpSensorSettings.TabIndex = 10;
			this.grpSensorSettings.TabStop = false;
			this.grpSensorSettings.Text = "Sensor configuratie";
			// 
			// btnSS_Left
			// 
			this.btnSS_Left.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnSS_Left.Location = new System.Drawing.Point(11, 139);
			this.btnSS_Left.Name = "btnSS_Left";
			this.btnSS_Left.Size = new System.Drawing.Size(75, 34);
			this.btnSS_Left.TabIndex = 11;
			this.btnSS_Left.Text = "0.00 V";
			this.btnSS_Left.Click += new System.EventHandler(this.btnSS_Left_Click);
			// 
			// lblLeft
			// 
			this.lblLeft.Location = new System.Drawing.Point(24, 123);
			this.lblLeft.Name = "lblLeft";
			this.lblLeft.Size = new System.Drawing.Size(48, 16);
			this.lblLeft.TabIndex = 8;
			this.lblLeft.Text = "Links";
			this.lblLeft.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnSS_Center
			// 
			this.btnSS_Center.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnSS_Center.Location = new System.Drawing.Point(115, 139);
			this.btnSS_Center.Name = "btnSS_Center";
			this.btnSS_Center.Size = new System.Drawing.Size(75, 34);
			this.btnSS_Center.TabIndex = 12;
			this.btnSS_Center.Text = "0.00 V";
			this.btnSS_Center.Click += new System.EventHandler(this.btnSS_Center_Click);
			// 
			// btnSS_Right
			// 
			this.btnSS_Right.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnSS_Right.Location = new System.Drawing.Point(219, 139);
			this.btnSS_Right.Name = "btnSS_Right";
			this.btnSS_Right.Size = new System.Drawing.Size(75, 34);
			this.btnSS_Right.TabIndex = 10;
			this.btnSS_Right.Text = "0.00 V";
			this.btnSS_Right.Click += new System.EventHandler(this.btnSS_Right_Click);
			// 
			// lblMiddle
			// 
			this.lblMiddle.Location = new System.Drawing.Point(128, 123);
			this.lblMiddle.Name = "lblMiddle";
			this.lblMiddle.Size = new System.Drawing.Size(48, 16);
			this.lblMiddle.TabIndex = 7;
			this.lblMiddle.Text = "Midden";
			this.lblMiddle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblRight
			// 
			this.lblRight.Location = new System.Drawing.Point(232, 123);
			this.lblRight.Name = "lblRight";
			this.lblRight.Size = new System.Drawing.Size(48, 16);
			this.lblRight.TabIndex = 9;
			this.lblRight.Text = "Rechts";
			this.lblRight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblAI_SideShift
			// 
			this.lblAI_SideShift.Location = new System.Drawing.Point(131, 67);
			this.lblAI_SideShift.Name = "lblAI_SideShift";
			this.lblAI_SideShift.Size = new System.Drawing.Size(48, 16);
			this.lblAI_SideShift.TabIndex = 5;
			this.lblAI_SideShift.Text = "0.00 V";
			this.lblAI_SideShift.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pgbAI_SideShift
			// 
			this.pgbAI_SideShift.Location = new System.Drawing.Point(11, 91);
			this.pgbAI_SideShift.Name = "pgbAI_SideShift";
			this.pgbAI_SideShift.Size = new System.Drawing.Size(283, 16);
			this.pgbAI_SideShift.TabIndex = 6;
			this.pgbAI_SideShift.Value = 5;
			// 
			// btnAutoCenter
			// 
			this.btnAutoCenter.Enabled = false;
			this.btnAutoCenter.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnAutoCenter.Location = new System.Drawing.Point(115, 19);
			this.btnAutoCenter.Name = "btnAutoCenter";
			this.btnAutoCenter.Size = new System.Drawing.Size(75, 34);
			this.btnAutoCenter.TabIndex = 0;
			this.btnAutoCenter.Text = "auto-center";
			this.btnAutoCenter.Click += new System.EventHandler(this.btnSS_GoCenter_Click);
			// 
			// btnLeft
			// 
			this.btnLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnLeft.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnLeft.Location = new System.Drawing.Point(11, 20);
			this.btnLeft.Name = "btnLeft";
			this.btnLeft.Size = new System.Drawing.Size(105, 123);
			this.btnLeft.TabIndex = 0;
			this.btnLeft.Text = "LINKS";
			this.btnLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnSS_GoLeft_MouseDown);
			this.btnLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnSS_GoLeft_MouseUp);
			// 
			// btnRight
			// 
			this.btnRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnRight.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnRight.Location = new System.Drawing.Point(189, 20);
			this.btnRight.Name = "btnRight";
			this.btnRight.Size = new System.Drawing.Size(105, 123);
			this.btnRight.TabIndex = 0;
			this.btnRight.Text = "RECHTS";
			this.btnRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnSS_GoRight_MouseDown);
			this.btnRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnSS_GoRight_MouseUp);
			// 
			// grpSideShiftSettings
			// 
			this.grpSideShiftSettings.Controls.Add(this.btnConnectToStu);
			this.grpSideShiftSettings.Controls.Add(this.cmbSideShiftType);
			this.grpSideShiftSettings.Controls.Add(this.lblSampleDistance);
			this.grpSideShiftSettings.Controls.Add(this.Label54);
			this.grpSideShiftSettings.Controls.Add(this.lblPulseLength);
			this.grpSideShiftSettings.Controls.Add(this.lblSideShiftSystem);
			this.grpSideShiftSettings.Controls.Add(this.Label56);
			this.grpSideShiftSettings.Controls.Add(this.label11);
			this.grpSideShiftSettings.Controls.Add(this.Label31);
			this.grpSideShiftSettings.Controls.Add(this.chkSteerWithZeroSpeed);
			this.grpSideShiftSettings.Controls.Add(this.chkSS_InvertLR);
			this.grpSideShiftSettings.Controls.Add(this.numSS_AutoCenter_Margin);
			this.grpSideShiftSettings.Controls.Add(this.numSS_PulseLengte);
			this.grpSideShiftSettings.Controls.Add(this.numSS_AOutDodebandRechts);
			this.grpSideShiftSettings.Controls.Add(this.numSS_AOutDodebandLinks);
			this.grpSideShiftSettings.Controls.Add(this.numSS_AOutRange);
			this.grpSideShiftSettings.Controls.Add(this.numSS_AOutChannel);
			this.grpSideShiftSettings.Controls.Add(this.numSS_RangeMin);
			this.grpSideShiftSettings.Controls.Add(this.lblMarge);
			this.grpSideShiftSettings.Controls.Add(this.label9);
			this.grpSideShiftSettings.Controls.Add(this.lblDeadBandLeft);
			this.grpSideShiftSettings.Controls.Add(this.lblOutputRange);
			this.grpSideShiftSettings.Controls.Add(this.lblAnalogOutput);
			this.grpSideShiftSettings.Controls.Add(this.label1);
			this.grpSideShiftSettings.Controls.Add(this.lblSteeringType);
			this.grpSideShiftSettings.Controls.Add(this.lblErrorRange);
			this.grpSideShiftSettings.Controls.Add(this.lblUntil);
			this.grpSideShiftSettings.Controls.Add(this.label4);
			this.grpSideShiftSettings.Controls.Add(this.Label178);
			this.grpSideShiftSettings.Controls.Add(this.numSS_RangeMax);
			this.grpSideShiftSettings.Controls.Add(this.numSS_SampleAfstand);
			this.grpSideShiftSettings.Controls.Add(this.chkSS_HasSensor);
			this.grpSideShiftSettings.Controls.Add(this.chkSS_HasAutoCenter);
			this.grpSideShiftSettings.Location = new System.Drawing.Point(3, 3);
			this.grpSideShiftSettings.Name = "grpSideShiftSettings";
			this.grpSideShiftSettings.Size = new System.Drawing.Size(264, 349);
			this.grpSideShiftSettings.TabIndex = 9;
			this.grpSideShiftSettings.TabStop = false;
			this.grpSideShiftSettings.Text = "Side-Shift configuratie";
			// 
			// btnConnectToStu
			// 
			this.btnConnectToStu.Location = new System.Drawing.Point(151, 26);
			this.btnConnectToStu.Name = "btnConnectToStu";
			this.btnConnectToStu.Size = new System.Drawing.Size(61, 23);
			this.btnConnectToStu.TabIndex = 12;
			this.btnConnectToStu.Text = "connect";
			this.btnConnectToStu.UseVisualStyleBackColor = true;
			this.btnConnectToStu.Visible = false;
			this.btnConnectToStu.Click += new System.EventHandler(this.btnConnectToStu_Click);
			// 
			// cmbSideShiftType
			// 
			this.cmbSideShiftType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSideShiftType.FormattingEnabled = true;
			this.cmbSideShiftType.Location = new System.Drawing.Point(95, 55);
			this.cmbSideShiftType.Name = "cmbSideShiftType";
			this.cmbSideShiftType.Size = new System.Drawing.Size(116, 21);
			this.cmbSideShiftType.TabIndex = 15;
			this.cmbSideShiftType.SelectedIndexChanged += new System.EventHandler(this.cmbSideShiftType_SelectedIndexChanged);
			// 
			// lblSampleDistance
			// 
			this.lblSampleDistance.Location = new System.Drawing.Point(6, 113);
			this.lblSampleDistance.Name = "lblSampleDistance";
			this.lblSampleDistance.Size = new System.Drawing.Size(83, 16);
			this.lblSampleDistance.TabIndex = 5;
			this.lblSampleDistance.Text = "Sample afstand:";
			this.lblSampleDistance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Label54
			// 
			this.Label54.Location = new System.Drawing.Point(141, 113);
			this.Label54.Name = "Label54";
			this.Label54.Size = new System.Drawing.Size(32, 16);
			this.Label54.TabIndex = 5;
			this.Label54.Text = "cm";
			this.Label54.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblPulseLength
			// 
			this.lblPulseLength.Location = new System.Drawing.Point(6, 139);
			this.lblPulseLength.Name = "lblPulseLength";
			this.lblPulseLength.Size = new System.Drawing.Size(83, 16);
			this.lblPulseLength.TabIndex = 5;
			this.lblPulseLength.Text = "Pulse lengte:";
			this.lblPulseLength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSideShiftSystem
			// 
			this.lblSideShiftSystem.Location = new System.Drawing.Point(95, 29);
			this.lblSideShiftSystem.Name = "lblSideShiftSystem";
			this.lblSideShiftSystem.Size = new System.Drawing.Size(100, 16);
			this.lblSideShiftSystem.TabIndex = 5;
			this.lblSideShiftSystem.Text = "Conventional";
			this.lblSideShiftSystem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Label56
			// 
			this.Label56.Location = new System.Drawing.Point(148, 139);
			this.Label56.Name = "Label56";
			this.Label56.Size = new System.Drawing.Size(32, 16);
			this.Label56.TabIndex = 5;
			this.Label56.Text = "msec";
			this.Label56.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(232, 218);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(28, 16);
			this.label11.TabIndex = 0;
			this.label11.Text = "Volt";
			// 
			// Label31
			// 
			this.Label31.Location = new System.Drawing.Point(232, 271);
			this.Label31.Name = "Label31";
			this.Label31.Size = new System.Drawing.Size(28, 16);
			this.Label31.TabIndex = 0;
			this.Label31.Text = "Volt";
			// 
			// chkSteerWithZeroSpeed
			// 
			this.chkSteerWithZeroSpeed.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkSteerWithZeroSpeed.Location = new System.Drawing.Point(9, 321);
			this.chkSteerWithZeroSpeed.Name = "chkSteerWithZeroSpeed";
			this.chkSteerWithZeroSpeed.Size = new System.Drawing.Size(249, 16);
			this.chkSteerWithZeroSpeed.TabIndex = 14;
			this.chkSteerWithZeroSpeed.Text = "Allow steering when standing still";
			this.chkSteerWithZeroSpeed.CheckedChanged += new System.EventHandler(this.chkSteerWithZeroSpeed_CheckedChanged);
			// 
			// chkSS_InvertLR
			// 
			this.chkSS_InvertLR.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkSS_InvertLR.Location = new System.Drawing.Point(9, 296);
			this.chkSS_InvertLR.Name = "chkSS_InvertLR";
			this.chkSS_InvertLR.Size = new System.Drawing.Size(129, 16);
			this.chkSS_InvertLR.TabIndex = 14;
			this.chkSS_InvertLR.Text = "Invert steering";
			this.chkSS_InvertLR.CheckedChanged += new System.EventHandler(this.chkSS_InvertLR_CheckedChanged);
			// 
			// numSS_AutoCenter_Margin
			// 
			this.numSS_AutoCenter_Margin.DecimalPlaces = 2;
			this.numSS_AutoCenter_Margin.Enabled = false;
			this.numSS_AutoCenter_Margin.Increment = new decimal(new int[] {
			5,
			0,
			0,
			131072});
			this.numSS_AutoCenter_Margin.Location = new System.Drawing.Point(187, 268);
			this.numSS_AutoCenter_Margin.Maximum = new decimal(new int[] {
			5,
			0,
			0,
			65536});
			this.numSS_AutoCenter_Margin.Name = "numSS_AutoCenter_Margin";
			this.numSS_AutoCenter_Margin.Size = new System.Drawing.Size(45, 20);
			this.numSS_AutoCenter_Margin.TabIndex = 4;
			this.numSS_AutoCenter_Margin.ValueChanged += new System.EventHandler(this.numSS_AutoCenter_Margin_ValueChanged);
			// 
			// numSS_PulseLengte
			// 
			this.numSS_PulseLengte.Increment = new decimal(new int[] {
			100,
			0,
			0,
			0});
			this.numSS_PulseLengte.Location = new System.Drawing.Point(95, 137);
			this.numSS_PulseLengte.Maximum = new decimal(new int[] {
			2000,
			0,
			0,
			0});
			this.numSS_PulseLengte.Minimum = new decimal(new int[] {
			100,
			0,
			0,
			0});
			this.numSS_PulseLengte.Name = "numSS_PulseLengte";
			this.numSS_PulseLengte.Size = new System.Drawing.Size(52, 20);
			this.numSS_PulseLengte.TabIndex = 3;
			this.numSS_PulseLengte.Value = new decimal(new int[] {
			400,
			0,
			0,
			0});
			// 
			// numSS_AOutDodebandRechts
			// 
			this.numSS_AOutDodebandRechts.DecimalPlaces = 2;
			this.numSS_AOutDodebandRechts.Increment = new decimal(new int[] {
			1,
			0,
			0,
			131072});
			this.numSS_AOutDodebandRechts.Location = new System.Drawing.Point(187, 216);
			this.numSS_AOutDodebandRechts.Maximum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numSS_AOutDodebandRechts.Name = "numSS_AOutDodebandRechts";
			this.numSS_AOutDodebandRechts.Size = new System.Drawing.Size(45, 20);
			this.numSS_AOutDodebandRechts.TabIndex = 2;
			this.numSS_AOutDodebandRechts.ValueChanged += new System.EventHandler(this.numSS_AOutDodebandRechts_ValueChanged);
			// 
			// numSS_AOutDodebandLinks
			// 
			this.numSS_AOutDodebandLinks.DecimalPlaces = 2;
			this.numSS_AOutDodebandLinks.Increment = new decimal(new int[] {
			1,
			0,
			0,
			131072});
			this.numSS_AOutDodebandLinks.Location = new System.Drawing.Point(95, 216);
			this.numSS_AOutDodebandLinks.Maximum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numSS_AOutDodebandLinks.Name = "numSS_AOutDodebandLinks";
			this.numSS_AOutDodebandLinks.Size = new System.Drawing.Size(45, 20);
			this.numSS_AOutDodebandLinks.TabIndex = 2;
			this.numSS_AOutDodebandLinks.ValueChanged += new System.EventHandler(this.numSS_AOutDodebandLinks_ValueChanged);
			// 
			// numSS_AOutRange
			// 
			this.numSS_AOutRange.DecimalPlaces = 1;
			this.numSS_AOutRange.Increment = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			this.numSS_AOutRange.Location = new System.Drawing.Point(95, 190);
			this.numSS_AOutRange.Maximum = new decimal(new int[] {
			99,
			0,
			0,
			65536});
			this.numSS_AOutRange.Minimum = new decimal(new int[] {
			3,
			0,
			0,
			0});
			this.numSS_AOutRange.Name = "numSS_AOutRange";
			this.numSS_AOutRange.Size = new System.Drawing.Size(45, 20);
			this.numSS_AOutRange.TabIndex = 2;
			this.numSS_AOutRange.Value = new decimal(new int[] {
			99,
			0,
			0,
			65536});
			this.numSS_AOutRange.ValueChanged += new System.EventHandler(this.numSS_AOutRange_ValueChanged);
			// 
			// numSS_AOutChannel
			// 
			this.numSS_AOutChannel.Location = new System.Drawing.Point(95, 164);
			this.numSS_AOutChannel.Maximum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numSS_AOutChannel.Name = "numSS_AOutChannel";
			this.numSS_AOutChannel.Size = new System.Drawing.Size(45, 20);
			this.numSS_AOutChannel.TabIndex = 2;
			this.numSS_AOutChannel.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numSS_AOutChannel.ValueChanged += new System.EventHandler(this.numSS_AOutChannel_ValueChanged);
			// 
			// numSS_RangeMin
			// 
			this.numSS_RangeMin.Location = new System.Drawing.Point(95, 85);
			this.numSS_RangeMin.Maximum = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.numSS_RangeMin.Name = "numSS_RangeMin";
			this.numSS_RangeMin.Size = new System.Drawing.Size(45, 20);
			this.numSS_RangeMin.TabIndex = 2;
			this.numSS_RangeMin.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			// 
			// lblMarge
			// 
			this.lblMarge.Location = new System.Drawing.Point(147, 270);
			this.lblMarge.Name = "lblMarge";
			this.lblMarge.Size = new System.Drawing.Size(48, 16);
			this.lblMarge.TabIndex = 5;
			this.lblMarge.Text = "Marge:";
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(145, 218);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(48, 16);
			this.label9.TabIndex = 5;
			this.label9.Text = "Rechts:";
			// 
			// lblDeadBandLeft
			// 
			this.lblDeadBandLeft.Location = new System.Drawing.Point(6, 218);
			this.lblDeadBandLeft.Name = "lblDeadBandLeft";
			this.lblDeadBandLeft.Size = new System.Drawing.Size(83, 16);
			this.lblDeadBandLeft.TabIndex = 5;
			this.lblDeadBandLeft.Text = "Dodeband Links:";
			// 
			// lblOutputRange
			// 
			this.lblOutputRange.Location = new System.Drawing.Point(6, 192);
			this.lblOutputRange.Name = "lblOutputRange";
			this.lblOutputRange.Size = new System.Drawing.Size(83, 16);
			this.lblOutputRange.TabIndex = 5;
			this.lblOutputRange.Text = "Bereik uitgang:";
			this.lblOutputRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblAnalogOutput
			// 
			this.lblAnalogOutput.Location = new System.Drawing.Point(6, 166);
			this.lblAnalogOutput.Name = "lblAnalogOutput";
			this.lblAnalogOutput.Size = new System.Drawing.Size(83, 16);
			this.lblAnalogOutput.TabIndex = 5;
			this.lblAnalogOutput.Text = "Analoge uitgang:";
			this.lblAnalogOutput.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(6, 29);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(83, 16);
			this.label1.TabIndex = 5;
			this.label1.Text = "System type:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSteeringType
			// 
			this.lblSteeringType.Location = new System.Drawing.Point(6, 56);
			this.lblSteeringType.Name = "lblSteeringType";
			this.lblSteeringType.Size = new System.Drawing.Size(83, 16);
			this.lblSteeringType.TabIndex = 5;
			this.lblSteeringType.Text = "Aansturing:";
			this.lblSteeringType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblErrorRange
			// 
			this.lblErrorRange.Location = new System.Drawing.Point(6, 87);
			this.lblErrorRange.Name = "lblErrorRange";
			this.lblErrorRange.Size = new System.Drawing.Size(83, 16);
			this.lblErrorRange.TabIndex = 5;
			this.lblErrorRange.Text = "Fout bereik:";
			this.lblErrorRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblUntil
			// 
			this.lblUntil.Location = new System.Drawing.Point(142, 87);
			this.lblUntil.Name = "lblUntil";
			this.lblUntil.Size = new System.Drawing.Size(24, 16);
			this.lblUntil.TabIndex = 5;
			this.lblUntil.Text = "tot";
			this.lblUntil.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(141, 192);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(32, 16);
			this.label4.TabIndex = 5;
			this.label4.Text = "Volt";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Label178
			// 
			this.Label178.Location = new System.Drawing.Point(213, 87);
			this.Label178.Name = "Label178";
			this.Label178.Size = new System.Drawing.Size(24, 16);
			this.Label178.TabIndex = 5;
			this.Label178.Text = "cm";
			this.Label178.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numSS_RangeMax
			// 
			this.numSS_RangeMax.Location = new System.Drawing.Point(166, 85);
			this.numSS_RangeMax.Minimum = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.numSS_RangeMax.Name = "numSS_RangeMax";
			this.numSS_RangeMax.Size = new System.Drawing.Size(45, 20);
			this.numSS_RangeMax.TabIndex = 3;
			this.numSS_RangeMax.Value = new decimal(new int[] {
			20,
			0,
			0,
			0});
			// 
			// numSS_SampleAfstand
			// 
			this.numSS_SampleAfstand.Increment = new decimal(new int[] {
			5,
			0,
			0,
			0});
			this.numSS_SampleAfstand.Location = new System.Drawing.Point(95, 111);
			this.numSS_SampleAfstand.Maximum = new decimal(new int[] {
			200,
			0,
			0,
			0});
			this.numSS_SampleAfstand.Name = "numSS_SampleAfstand";
			this.numSS_SampleAfstand.Size = new System.Drawing.Size(45, 20);
			this.numSS_SampleAfstand.TabIndex = 3;
			this.numSS_SampleAfstand.Value = new decimal(new int[] {
			50,
			0,
			0,
			0});
			// 
			// chkSS_HasSensor
			// 
			this.chkSS_HasSensor.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkSS_HasSensor.Location = new System.Drawing.Point(9, 244);
			this.chkSS_HasSensor.Name = "chkSS_HasSensor";
			this.chkSS_HasSensor.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkSS_HasSensor.Size = new System.Drawing.Size(129, 16);
			this.chkSS_HasSensor.TabIndex = 0;
			this.chkSS_HasSensor.Text = "Sensor ";
			this.chkSS_HasSensor.CheckedChanged += new System.EventHandler(this.chkSensorInstalled_CheckedChanged);
			// 
			// chkSS_HasAutoCenter
			// 
			this.chkSS_HasAutoCenter.Enabled = false;
			this.chkSS_HasAutoCenter.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkSS_HasAutoCenter.Location = new System.Drawing.Point(9, 270);
			this.chkSS_HasAutoCenter.Name = "chkSS_HasAutoCenter";
			this.chkSS_HasAutoCenter.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkSS_HasAutoCenter.Size = new System.Drawing.Size(129, 16);
			this.chkSS_HasAutoCenter.TabIndex = 0;
			this.chkSS_HasAutoCenter.Text = "Auto-Center";
			this.chkSS_HasAutoCenter.CheckedChanged += new System.EventHandler(this.chkSS_HasAutoCenter_CheckedChanged);
			// 
			// tmrUpdate
			// 
			this.tmrUpdate.Tick += new System.EventHandler(this.tmrUpdate_Tick);
			// 
			// grpManualSteering
			// 
			this.grpManualSteering.Controls.Add(this.btnLeft);
			this.grpManualSteering.Controls.Add(this.btnRight);
			this.grpManualSteering.Location = new System.Drawing.Point(273, 197);
			this.grpManualSteering.Name = "grpManualSteering";
			this.grpManualSteering.Size = new System.Drawing.Size(303, 155);
			this.grpManualSteering.TabIndex = 11;
			this.grpManualSteering.TabStop = false;
			this.grpManualSteering.Text = "groupBox1";
			// 
			// ucSideShift
			// 
			this.Controls.Add(this.grpManualSteering);
			this.Controls.Add(this.grpSideShiftSettings);
			this.Controls.Add(this.grpSensorSettings);
			this.Name = "ucSideShift";
			this.Size = new System.Drawing.Size(580, 409);
			this.VisibleChanged += new System.EventHandler(this.ucSideShift_VisibleChanged);
			this.grpSensorSettings.ResumeLayout(false);
			this.grpSideShiftSettings.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numSS_AutoCenter_Margin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numSS_PulseLengte)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numSS_AOutDodebandRechts)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numSS_AOutDodebandLinks)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numSS_AOutRange)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numSS_AOutChannel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numSS_RangeMin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numSS_RangeMax)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numSS_SampleAfstand)).EndInit();
			this.grpManualSteering.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		private System.Windows.Forms.Timer tmrUpdate;
		private System.Windows.Forms.ToolTip toolTip1;
	}
}
