namespace ObroRix.Configurator.Forms
{
    partial class frmAddOns
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                appController.LanguageChanged -= setLabelCulture;
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpGeneral = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkCropRegistration = new System.Windows.Forms.CheckBox();
            this.chkRaster = new System.Windows.Forms.CheckBox();
            this.chkSCM = new System.Windows.Forms.CheckBox();
            this.chkVRA = new System.Windows.Forms.CheckBox();
            this.chkSmartRemote = new System.Windows.Forms.CheckBox();
            this.chkSmartControl = new System.Windows.Forms.CheckBox();
            this.pnlWarning = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblWarning = new System.Windows.Forms.Label();
            this.tpSmartRemote = new System.Windows.Forms.TabPage();
            this.chkInvertSteeringMode = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.chkEnableSteeringModeDetection = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.chkEnableOperatorPresence = new System.Windows.Forms.CheckBox();
            this.btnGrayhill = new System.Windows.Forms.Button();
            this.btnExternalSignals = new System.Windows.Forms.Button();
            this.chkGrayhill = new System.Windows.Forms.CheckBox();
            this.chkUseIOControllerRcu = new System.Windows.Forms.CheckBox();
            this.chkUseIOControllerImu = new System.Windows.Forms.CheckBox();
            this.chkRemoteUsbControl = new System.Windows.Forms.CheckBox();
            this.chkExternalSignals = new System.Windows.Forms.CheckBox();
            this.tpSmartControl = new System.Windows.Forms.TabPage();
            this.cmbHaltOnFixLossSignalOut = new System.Windows.Forms.ComboBox();
            this.lblStopAndGoSignal = new System.Windows.Forms.Label();
            this.chkInvertStopAndGoSignal = new System.Windows.Forms.CheckBox();
            this.chkLinkWithAutosteer = new System.Windows.Forms.CheckBox();
            this.chkStopAtHeadland = new System.Windows.Forms.CheckBox();
            this.chkAutoResume = new System.Windows.Forms.CheckBox();
            this.tpVRA = new System.Windows.Forms.TabPage();
            this.txtDbfFilter = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbVRA4Type = new System.Windows.Forms.ComboBox();
            this.cmbVRA1Port = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbVRA3Type = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbVRA2Type = new System.Windows.Forms.ComboBox();
            this.cmbVRA2Port = new System.Windows.Forms.ComboBox();
            this.cmbVRA4Port = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbVRA1Type = new System.Windows.Forms.ComboBox();
            this.cmbVRA3Port = new System.Windows.Forms.ComboBox();
            this.tpSCM = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chkSCMMsg4000 = new System.Windows.Forms.CheckBox();
            this.chkSCMMsg4004 = new System.Windows.Forms.CheckBox();
            this.chkSCMMsg4003 = new System.Windows.Forms.CheckBox();
            this.chkSCMMsg4002 = new System.Windows.Forms.CheckBox();
            this.chkSCMMsg4001 = new System.Windows.Forms.CheckBox();
            this.chkScmDiagnosticLogging = new System.Windows.Forms.CheckBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.cmbSCMBaudrate = new System.Windows.Forms.ComboBox();
            this.cmbSCMPort = new System.Windows.Forms.ComboBox();
            this.tpRegistration = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.chkCounterIsSerial = new System.Windows.Forms.CheckBox();
            this.chkHasDepthControl = new System.Windows.Forms.CheckBox();
            this.chkLinkRegistrationWithBulbCounter = new System.Windows.Forms.CheckBox();
            this.cmbVar2 = new System.Windows.Forms.ComboBox();
            this.cmbVar1 = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.tpSensors = new System.Windows.Forms.TabPage();
            this.btnUdevSensorRules = new System.Windows.Forms.Button();
            this.cmbWeatherSensorPort = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbWeatherSensor = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtModifiedPerson = new System.Windows.Forms.TextBox();
            this.txtModifiedDate = new System.Windows.Forms.TextBox();
            this.lblLastChange = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnSave = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tpGeneral.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnlWarning.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tpSmartRemote.SuspendLayout();
            this.tpSmartControl.SuspendLayout();
            this.tpVRA.SuspendLayout();
            this.tpSCM.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tpRegistration.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tpSensors.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tpGeneral);
            this.tabControl1.Controls.Add(this.tpSmartRemote);
            this.tabControl1.Controls.Add(this.tpSmartControl);
            this.tabControl1.Controls.Add(this.tpVRA);
            this.tabControl1.Controls.Add(this.tpSCM);
            this.tabControl1.Controls.Add(this.tpRegistration);
            this.tabControl1.Controls.Add(this.tpSensors);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(468, 296);
            this.tabControl1.TabIndex = 0;
            // 
            // tpGeneral
            // 
            this.tpGeneral.Controls.Add(this.groupBox1);
            this.tpGeneral.Controls.Add(this.pnlWarning);
            this.tpGeneral.Location = new System.Drawing.Point(4, 22);
            this.tpGeneral.Name = "tpGeneral";
            this.tpGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tpGeneral.Size = new System.Drawing.Size(460, 270);
            this.tpGeneral.TabIndex = 0;
            this.tpGeneral.Text = "Algemeen";
            this.tpGeneral.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkCropRegistration);
            this.groupBox1.Controls.Add(this.chkRaster);
            this.groupBox1.Controls.Add(this.chkSCM);
            this.groupBox1.Controls.Add(this.chkVRA);
            this.groupBox1.Controls.Add(this.chkSmartRemote);
            this.groupBox1.Controls.Add(this.chkSmartControl);
            this.groupBox1.Location = new System.Drawing.Point(12, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(232, 165);
            this.groupBox1.TabIndex = 45;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Machine uitbreidingen";
            // 
            // chkCropRegistration
            // 
            this.chkCropRegistration.Enabled = false;
            this.chkCropRegistration.Location = new System.Drawing.Point(6, 139);
            this.chkCropRegistration.Name = "chkCropRegistration";
            this.chkCropRegistration.Size = new System.Drawing.Size(189, 18);
            this.chkCropRegistration.TabIndex = 0;
            this.chkCropRegistration.Text = "Teelt registratie";
            this.chkCropRegistration.UseVisualStyleBackColor = true;
            this.chkCropRegistration.CheckedChanged += new System.EventHandler(this.chkCropRegistration_CheckedChanged);
            // 
            // chkRaster
            // 
            this.chkRaster.Location = new System.Drawing.Point(6, 19);
            this.chkRaster.Name = "chkRaster";
            this.chkRaster.Size = new System.Drawing.Size(220, 18);
            this.chkRaster.TabIndex = 0;
            this.chkRaster.Text = "Raster";
            this.chkRaster.UseVisualStyleBackColor = true;
            // 
            // chkSCM
            // 
            this.chkSCM.Enabled = false;
            this.chkSCM.Location = new System.Drawing.Point(6, 115);
            this.chkSCM.Name = "chkSCM";
            this.chkSCM.Size = new System.Drawing.Size(220, 18);
            this.chkSCM.TabIndex = 0;
            this.chkSCM.Text = "Serial Communication Module (SCM)";
            this.chkSCM.UseVisualStyleBackColor = true;
            this.chkSCM.CheckedChanged += new System.EventHandler(this.chkSCM_CheckedChanged);
            // 
            // chkVRA
            // 
            this.chkVRA.Location = new System.Drawing.Point(6, 91);
            this.chkVRA.Name = "chkVRA";
            this.chkVRA.Size = new System.Drawing.Size(220, 18);
            this.chkVRA.TabIndex = 0;
            this.chkVRA.Text = "Variable Rate Application (VRA)";
            this.chkVRA.UseVisualStyleBackColor = true;
            this.chkVRA.CheckedChanged += new System.EventHandler(this.chkVRA_CheckedChanged);
            // 
            // chkSmartRemote
            // 
            this.chkSmartRemote.Location = new System.Drawing.Point(6, 43);
            this.chkSmartRemote.Name = "chkSmartRemote";
            this.chkSmartRemote.Size = new System.Drawing.Size(220, 18);
            this.chkSmartRemote.TabIndex = 0;
            this.chkSmartRemote.Text = "SmartRemote";
            this.chkSmartRemote.UseVisualStyleBackColor = true;
            this.chkSmartRemote.CheckedChanged += new System.EventHandler(this.chkSmartRemote_CheckedChanged);
            // 
            // chkSmartControl
            // 
            this.chkSmartControl.Enabled = false;
            this.chkSmartControl.Location = new System.Drawing.Point(6, 67);
            this.chkSmartControl.Name = "chkSmartControl";
            this.chkSmartControl.Size = new System.Drawing.Size(220, 18);
            this.chkSmartControl.TabIndex = 0;
            this.chkSmartControl.Text = "SmartControl";
            this.chkSmartControl.UseVisualStyleBackColor = true;
            this.chkSmartControl.CheckedChanged += new System.EventHandler(this.chkSmartControl_CheckedChanged);
            // 
            // pnlWarning
            // 
            this.pnlWarning.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlWarning.Controls.Add(this.pictureBox1);
            this.pnlWarning.Controls.Add(this.lblWarning);
            this.pnlWarning.Location = new System.Drawing.Point(18, 177);
            this.pnlWarning.Name = "pnlWarning";
            this.pnlWarning.Size = new System.Drawing.Size(280, 32);
            this.pnlWarning.TabIndex = 44;
            this.pnlWarning.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::ObroRix.Configurator.Properties.Resources.warning;
            this.pictureBox1.Location = new System.Drawing.Point(3, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // lblWarning
            // 
            this.lblWarning.Location = new System.Drawing.Point(41, 0);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new System.Drawing.Size(209, 32);
            this.lblWarning.TabIndex = 43;
            this.lblWarning.Text = "waarschuwing";
            this.lblWarning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tpSmartRemote
            // 
            this.tpSmartRemote.Controls.Add(this.chkInvertSteeringMode);
            this.tpSmartRemote.Controls.Add(this.label4);
            this.tpSmartRemote.Controls.Add(this.chkEnableSteeringModeDetection);
            this.tpSmartRemote.Controls.Add(this.label3);
            this.tpSmartRemote.Controls.Add(this.chkEnableOperatorPresence);
            this.tpSmartRemote.Controls.Add(this.btnGrayhill);
            this.tpSmartRemote.Controls.Add(this.btnExternalSignals);
            this.tpSmartRemote.Controls.Add(this.chkGrayhill);
            this.tpSmartRemote.Controls.Add(this.chkUseIOControllerRcu);
            this.tpSmartRemote.Controls.Add(this.chkUseIOControllerImu);
            this.tpSmartRemote.Controls.Add(this.chkRemoteUsbControl);
            this.tpSmartRemote.Controls.Add(this.chkExternalSignals);
            this.tpSmartRemote.Location = new System.Drawing.Point(4, 22);
            this.tpSmartRemote.Name = "tpSmartRemote";
            this.tpSmartRemote.Size = new System.Drawing.Size(460, 270);
            this.tpSmartRemote.TabIndex = 5;
            this.tpSmartRemote.Text = "SmartRemote";
            this.tpSmartRemote.UseVisualStyleBackColor = true;
            // 
            // chkInvertSteeringMode
            // 
            this.chkInvertSteeringMode.Location = new System.Drawing.Point(249, 104);
            this.chkInvertSteeringMode.Name = "chkInvertSteeringMode";
            this.chkInvertSteeringMode.Size = new System.Drawing.Size(202, 18);
            this.chkInvertSteeringMode.TabIndex = 42;
            this.chkInvertSteeringMode.Text = "Invert Steering Mode";
            this.chkInvertSteeringMode.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(47, 23);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(144, 13);
            this.label4.TabIndex = 41;
            this.label4.Text = "Remote Controller Type:";
            // 
            // chkEnableSteeringModeDetection
            // 
            this.chkEnableSteeringModeDetection.Location = new System.Drawing.Point(249, 79);
            this.chkEnableSteeringModeDetection.Name = "chkEnableSteeringModeDetection";
            this.chkEnableSteeringModeDetection.Size = new System.Drawing.Size(202, 18);
            this.chkEnableSteeringModeDetection.TabIndex = 40;
            this.chkEnableSteeringModeDetection.Text = "Enable 2/4 wheel steering detection";
            this.chkEnableSteeringModeDetection.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(246, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(91, 13);
            this.label3.TabIndex = 39;
            this.label3.Text = "Signal options:";
            // 
            // chkEnableOperatorPresence
            // 
            this.chkEnableOperatorPresence.Location = new System.Drawing.Point(249, 54);
            this.chkEnableOperatorPresence.Name = "chkEnableOperatorPresence";
            this.chkEnableOperatorPresence.Size = new System.Drawing.Size(202, 18);
            this.chkEnableOperatorPresence.TabIndex = 38;
            this.chkEnableOperatorPresence.Text = "Enable Operator Presence Switch";
            this.chkEnableOperatorPresence.UseVisualStyleBackColor = true;
            // 
            // btnGrayhill
            // 
            this.btnGrayhill.Enabled = false;
            this.btnGrayhill.Image = global::ObroRix.Configurator.Properties.Resources.config;
            this.btnGrayhill.Location = new System.Drawing.Point(12, 222);
            this.btnGrayhill.Name = "btnGrayhill";
            this.btnGrayhill.Size = new System.Drawing.Size(32, 32);
            this.btnGrayhill.TabIndex = 37;
            this.btnGrayhill.UseVisualStyleBackColor = true;
            this.btnGrayhill.Click += new System.EventHandler(this.btnGrayhill_Click);
            // 
            // btnExternalSignals
            // 
            this.btnExternalSignals.Enabled = false;
            this.btnExternalSignals.Image = global::ObroRix.Configurator.Properties.Resources.config;
            this.btnExternalSignals.Location = new System.Drawing.Point(12, 91);
            this.btnExternalSignals.Name = "btnExternalSignals";
            this.btnExternalSignals.Size = new System.Drawing.Size(32, 32);
            this.btnExternalSignals.TabIndex = 37;
            this.btnExternalSignals.UseVisualStyleBackColor = true;
            this.btnExternalSignals.Click += new System.EventHandler(this.btnExternalSignals_Click);
            // 
            // chkGrayhill
            // 
            this.chkGrayhill.Location = new System.Drawing.Point(50, 230);
            this.chkGrayhill.Name = "chkGrayhill";
            this.chkGrayhill.Size = new System.Drawing.Size(183, 18);
            this.chkGrayhill.TabIndex = 35;
            this.chkGrayhill.Text = "Grayhill Vehicle Display Controller";
            this.chkGrayhill.UseVisualStyleBackColor = true;
            this.chkGrayhill.CheckedChanged += new System.EventHandler(this.chkGrayhill_CheckedChanged);
            // 
            // chkUseIOControllerRcu
            // 
            this.chkUseIOControllerRcu.Location = new System.Drawing.Point(50, 186);
            this.chkUseIOControllerRcu.Name = "chkUseIOControllerRcu";
            this.chkUseIOControllerRcu.Size = new System.Drawing.Size(183, 18);
            this.chkUseIOControllerRcu.TabIndex = 35;
            this.chkUseIOControllerRcu.Text = "IO Controller (RCU)";
            this.chkUseIOControllerRcu.UseVisualStyleBackColor = true;
            // 
            // chkUseIOControllerImu
            // 
            this.chkUseIOControllerImu.Location = new System.Drawing.Point(50, 142);
            this.chkUseIOControllerImu.Name = "chkUseIOControllerImu";
            this.chkUseIOControllerImu.Size = new System.Drawing.Size(183, 18);
            this.chkUseIOControllerImu.TabIndex = 35;
            this.chkUseIOControllerImu.Text = "IO Controller (DynamIQ)";
            this.chkUseIOControllerImu.UseVisualStyleBackColor = true;
            // 
            // chkRemoteUsbControl
            // 
            this.chkRemoteUsbControl.Location = new System.Drawing.Point(50, 54);
            this.chkRemoteUsbControl.Name = "chkRemoteUsbControl";
            this.chkRemoteUsbControl.Size = new System.Drawing.Size(183, 18);
            this.chkRemoteUsbControl.TabIndex = 35;
            this.chkRemoteUsbControl.Text = "USB afstandbediening";
            this.chkRemoteUsbControl.UseVisualStyleBackColor = true;
            // 
            // chkExternalSignals
            // 
            this.chkExternalSignals.Location = new System.Drawing.Point(50, 98);
            this.chkExternalSignals.Name = "chkExternalSignals";
            this.chkExternalSignals.Size = new System.Drawing.Size(183, 18);
            this.chkExternalSignals.TabIndex = 36;
            this.chkExternalSignals.Text = "Externe sensor signalen";
            this.chkExternalSignals.UseVisualStyleBackColor = true;
            this.chkExternalSignals.CheckedChanged += new System.EventHandler(this.chkExternalSignals_CheckedChanged);
            // 
            // tpSmartControl
            // 
            this.tpSmartControl.Controls.Add(this.cmbHaltOnFixLossSignalOut);
            this.tpSmartControl.Controls.Add(this.lblStopAndGoSignal);
            this.tpSmartControl.Controls.Add(this.chkInvertStopAndGoSignal);
            this.tpSmartControl.Controls.Add(this.chkLinkWithAutosteer);
            this.tpSmartControl.Controls.Add(this.chkStopAtHeadland);
            this.tpSmartControl.Controls.Add(this.chkAutoResume);
            this.tpSmartControl.Location = new System.Drawing.Point(4, 22);
            this.tpSmartControl.Name = "tpSmartControl";
            this.tpSmartControl.Size = new System.Drawing.Size(460, 270);
            this.tpSmartControl.TabIndex = 4;
            this.tpSmartControl.Text = "SmartControl";
            this.tpSmartControl.UseVisualStyleBackColor = true;
            // 
            // cmbHaltOnFixLossSignalOut
            // 
            this.cmbHaltOnFixLossSignalOut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHaltOnFixLossSignalOut.Location = new System.Drawing.Point(95, 18);
            this.cmbHaltOnFixLossSignalOut.Name = "cmbHaltOnFixLossSignalOut";
            this.cmbHaltOnFixLossSignalOut.Size = new System.Drawing.Size(80, 21);
            this.cmbHaltOnFixLossSignalOut.TabIndex = 19;
            // 
            // lblStopAndGoSignal
            // 
            this.lblStopAndGoSignal.Location = new System.Drawing.Point(12, 20);
            this.lblStopAndGoSignal.Name = "lblStopAndGoSignal";
            this.lblStopAndGoSignal.Size = new System.Drawing.Size(80, 16);
            this.lblStopAndGoSignal.TabIndex = 17;
            this.lblStopAndGoSignal.Text = "Signaal:";
            this.lblStopAndGoSignal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkInvertStopAndGoSignal
            // 
            this.chkInvertStopAndGoSignal.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkInvertStopAndGoSignal.Location = new System.Drawing.Point(20, 124);
            this.chkInvertStopAndGoSignal.Name = "chkInvertStopAndGoSignal";
            this.chkInvertStopAndGoSignal.Size = new System.Drawing.Size(293, 18);
            this.chkInvertStopAndGoSignal.TabIndex = 18;
            this.chkInvertStopAndGoSignal.Text = "Inverteer signaal";
            // 
            // chkLinkWithAutosteer
            // 
            this.chkLinkWithAutosteer.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkLinkWithAutosteer.Location = new System.Drawing.Point(20, 100);
            this.chkLinkWithAutosteer.Name = "chkLinkWithAutosteer";
            this.chkLinkWithAutosteer.Size = new System.Drawing.Size(293, 18);
            this.chkLinkWithAutosteer.TabIndex = 18;
            this.chkLinkWithAutosteer.Text = "Rijden bij inschakelen automatische besturing";
            // 
            // chkStopAtHeadland
            // 
            this.chkStopAtHeadland.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkStopAtHeadland.Location = new System.Drawing.Point(20, 76);
            this.chkStopAtHeadland.Name = "chkStopAtHeadland";
            this.chkStopAtHeadland.Size = new System.Drawing.Size(293, 18);
            this.chkStopAtHeadland.TabIndex = 18;
            this.chkStopAtHeadland.Text = "Stoppen op kopakkerlijn";
            // 
            // chkAutoResume
            // 
            this.chkAutoResume.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkAutoResume.Location = new System.Drawing.Point(20, 52);
            this.chkAutoResume.Name = "chkAutoResume";
            this.chkAutoResume.Size = new System.Drawing.Size(293, 18);
            this.chkAutoResume.TabIndex = 18;
            this.chkAutoResume.Text = "Automatisch hervatten";
            // 
            // tpVRA
            // 
            this.tpVRA.Controls.Add(this.txtDbfFilter);
            this.tpVRA.Controls.Add(this.label10);
            this.tpVRA.Controls.Add(this.cmbVRA4Type);
            this.tpVRA.Controls.Add(this.cmbVRA1Port);
            this.tpVRA.Controls.Add(this.label9);
            this.tpVRA.Controls.Add(this.cmbVRA3Type);
            this.tpVRA.Controls.Add(this.label8);
            this.tpVRA.Controls.Add(this.cmbVRA2Type);
            this.tpVRA.Controls.Add(this.cmbVRA2Port);
            this.tpVRA.Controls.Add(this.cmbVRA4Port);
            this.tpVRA.Controls.Add(this.label22);
            this.tpVRA.Controls.Add(this.label7);
            this.tpVRA.Controls.Add(this.cmbVRA1Type);
            this.tpVRA.Controls.Add(this.cmbVRA3Port);
            this.tpVRA.Location = new System.Drawing.Point(4, 22);
            this.tpVRA.Name = "tpVRA";
            this.tpVRA.Size = new System.Drawing.Size(460, 270);
            this.tpVRA.TabIndex = 6;
            this.tpVRA.Text = "VRA";
            this.tpVRA.UseVisualStyleBackColor = true;
            // 
            // txtDbfFilter
            // 
            this.txtDbfFilter.Location = new System.Drawing.Point(89, 138);
            this.txtDbfFilter.Name = "txtDbfFilter";
            this.txtDbfFilter.Size = new System.Drawing.Size(239, 20);
            this.txtDbfFilter.TabIndex = 79;
            this.toolTip1.SetToolTip(this.txtDbfFilter, "Comma separated values");
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(16, 18);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(45, 16);
            this.label10.TabIndex = 66;
            this.label10.Text = "VRA 1:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmbVRA4Type
            // 
            this.cmbVRA4Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVRA4Type.FormattingEnabled = true;
            this.cmbVRA4Type.Location = new System.Drawing.Point(67, 97);
            this.cmbVRA4Type.Name = "cmbVRA4Type";
            this.cmbVRA4Type.Size = new System.Drawing.Size(176, 21);
            this.cmbVRA4Type.TabIndex = 75;
            this.cmbVRA4Type.SelectedIndexChanged += new System.EventHandler(this.cmbVRA4_SelectedIndexChanged);
            // 
            // cmbVRA1Port
            // 
            this.cmbVRA1Port.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVRA1Port.Enabled = false;
            this.cmbVRA1Port.FormattingEnabled = true;
            this.cmbVRA1Port.Location = new System.Drawing.Point(249, 16);
            this.cmbVRA1Port.Name = "cmbVRA1Port";
            this.cmbVRA1Port.Size = new System.Drawing.Size(79, 21);
            this.cmbVRA1Port.TabIndex = 68;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(16, 45);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(45, 16);
            this.label9.TabIndex = 65;
            this.label9.Text = "VRA 2:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmbVRA3Type
            // 
            this.cmbVRA3Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVRA3Type.FormattingEnabled = true;
            this.cmbVRA3Type.Location = new System.Drawing.Point(67, 70);
            this.cmbVRA3Type.Name = "cmbVRA3Type";
            this.cmbVRA3Type.Size = new System.Drawing.Size(176, 21);
            this.cmbVRA3Type.TabIndex = 76;
            this.cmbVRA3Type.SelectedIndexChanged += new System.EventHandler(this.cmbVRA3_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(16, 72);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(45, 16);
            this.label8.TabIndex = 63;
            this.label8.Text = "VRA 3:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmbVRA2Type
            // 
            this.cmbVRA2Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVRA2Type.FormattingEnabled = true;
            this.cmbVRA2Type.Location = new System.Drawing.Point(67, 43);
            this.cmbVRA2Type.Name = "cmbVRA2Type";
            this.cmbVRA2Type.Size = new System.Drawing.Size(176, 21);
            this.cmbVRA2Type.TabIndex = 77;
            this.cmbVRA2Type.SelectedIndexChanged += new System.EventHandler(this.cmbVRA2_SelectedIndexChanged);
            // 
            // cmbVRA2Port
            // 
            this.cmbVRA2Port.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVRA2Port.Enabled = false;
            this.cmbVRA2Port.FormattingEnabled = true;
            this.cmbVRA2Port.Location = new System.Drawing.Point(249, 43);
            this.cmbVRA2Port.Name = "cmbVRA2Port";
            this.cmbVRA2Port.Size = new System.Drawing.Size(79, 21);
            this.cmbVRA2Port.TabIndex = 69;
            // 
            // cmbVRA4Port
            // 
            this.cmbVRA4Port.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVRA4Port.Enabled = false;
            this.cmbVRA4Port.FormattingEnabled = true;
            this.cmbVRA4Port.Location = new System.Drawing.Point(249, 97);
            this.cmbVRA4Port.Name = "cmbVRA4Port";
            this.cmbVRA4Port.Size = new System.Drawing.Size(79, 21);
            this.cmbVRA4Port.TabIndex = 70;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(16, 140);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(67, 16);
            this.label22.TabIndex = 64;
            this.label22.Text = "Filter (*.dbf):";
            this.label22.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(16, 99);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(45, 16);
            this.label7.TabIndex = 64;
            this.label7.Text = "VRA 4:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmbVRA1Type
            // 
            this.cmbVRA1Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVRA1Type.FormattingEnabled = true;
            this.cmbVRA1Type.Location = new System.Drawing.Point(67, 16);
            this.cmbVRA1Type.Name = "cmbVRA1Type";
            this.cmbVRA1Type.Size = new System.Drawing.Size(176, 21);
            this.cmbVRA1Type.TabIndex = 78;
            this.cmbVRA1Type.SelectedIndexChanged += new System.EventHandler(this.cmbVRA1_SelectedIndexChanged);
            // 
            // cmbVRA3Port
            // 
            this.cmbVRA3Port.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVRA3Port.Enabled = false;
            this.cmbVRA3Port.FormattingEnabled = true;
            this.cmbVRA3Port.Location = new System.Drawing.Point(249, 70);
            this.cmbVRA3Port.Name = "cmbVRA3Port";
            this.cmbVRA3Port.Size = new System.Drawing.Size(79, 21);
            this.cmbVRA3Port.TabIndex = 67;
            // 
            // tpSCM
            // 
            this.tpSCM.Controls.Add(this.groupBox3);
            this.tpSCM.Controls.Add(this.chkScmDiagnosticLogging);
            this.tpSCM.Controls.Add(this.label16);
            this.tpSCM.Controls.Add(this.label15);
            this.tpSCM.Controls.Add(this.cmbSCMBaudrate);
            this.tpSCM.Controls.Add(this.cmbSCMPort);
            this.tpSCM.Location = new System.Drawing.Point(4, 22);
            this.tpSCM.Name = "tpSCM";
            this.tpSCM.Padding = new System.Windows.Forms.Padding(3);
            this.tpSCM.Size = new System.Drawing.Size(460, 270);
            this.tpSCM.TabIndex = 7;
            this.tpSCM.Text = "SCM";
            this.tpSCM.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.chkSCMMsg4000);
            this.groupBox3.Controls.Add(this.chkSCMMsg4004);
            this.groupBox3.Controls.Add(this.chkSCMMsg4003);
            this.groupBox3.Controls.Add(this.chkSCMMsg4002);
            this.groupBox3.Controls.Add(this.chkSCMMsg4001);
            this.groupBox3.Location = new System.Drawing.Point(6, 85);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(448, 142);
            this.groupBox3.TabIndex = 71;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Berichten";
            // 
            // chkSCMMsg4000
            // 
            this.chkSCMMsg4000.AutoSize = true;
            this.chkSCMMsg4000.Location = new System.Drawing.Point(13, 20);
            this.chkSCMMsg4000.Name = "chkSCMMsg4000";
            this.chkSCMMsg4000.Size = new System.Drawing.Size(136, 17);
            this.chkSCMMsg4000.TabIndex = 0;
            this.chkSCMMsg4000.Text = "4000: Position (Tractor)";
            this.chkSCMMsg4000.UseVisualStyleBackColor = true;
            // 
            // chkSCMMsg4004
            // 
            this.chkSCMMsg4004.AutoSize = true;
            this.chkSCMMsg4004.Location = new System.Drawing.Point(13, 112);
            this.chkSCMMsg4004.Name = "chkSCMMsg4004";
            this.chkSCMMsg4004.Size = new System.Drawing.Size(111, 17);
            this.chkSCMMsg4004.TabIndex = 0;
            this.chkSCMMsg4004.Text = "4004: GPS Status";
            this.chkSCMMsg4004.UseVisualStyleBackColor = true;
            // 
            // chkSCMMsg4003
            // 
            this.chkSCMMsg4003.AutoSize = true;
            this.chkSCMMsg4003.Location = new System.Drawing.Point(13, 89);
            this.chkSCMMsg4003.Name = "chkSCMMsg4003";
            this.chkSCMMsg4003.Size = new System.Drawing.Size(125, 17);
            this.chkSCMMsg4003.TabIndex = 0;
            this.chkSCMMsg4003.Text = "4003: Raster Module";
            this.chkSCMMsg4003.UseVisualStyleBackColor = true;
            // 
            // chkSCMMsg4002
            // 
            this.chkSCMMsg4002.AutoSize = true;
            this.chkSCMMsg4002.Location = new System.Drawing.Point(13, 66);
            this.chkSCMMsg4002.Name = "chkSCMMsg4002";
            this.chkSCMMsg4002.Size = new System.Drawing.Size(177, 17);
            this.chkSCMMsg4002.TabIndex = 0;
            this.chkSCMMsg4002.Text = "4002: ObroRix Status Flags";
            this.chkSCMMsg4002.UseVisualStyleBackColor = true;
            // 
            // chkSCMMsg4001
            // 
            this.chkSCMMsg4001.AutoSize = true;
            this.chkSCMMsg4001.Location = new System.Drawing.Point(13, 43);
            this.chkSCMMsg4001.Name = "chkSCMMsg4001";
            this.chkSCMMsg4001.Size = new System.Drawing.Size(211, 17);
            this.chkSCMMsg4001.TabIndex = 0;
            this.chkSCMMsg4001.Text = "4001: Roll, Pitch, Yaw, Speed (Tractor)";
            this.chkSCMMsg4001.UseVisualStyleBackColor = true;
            // 
            // chkScmDiagnosticLogging
            // 
            this.chkScmDiagnosticLogging.AutoSize = true;
            this.chkScmDiagnosticLogging.Location = new System.Drawing.Point(19, 56);
            this.chkScmDiagnosticLogging.Name = "chkScmDiagnosticLogging";
            this.chkScmDiagnosticLogging.Size = new System.Drawing.Size(113, 17);
            this.chkScmDiagnosticLogging.TabIndex = 0;
            this.chkScmDiagnosticLogging.Text = "Diagnostic logging";
            this.chkScmDiagnosticLogging.UseVisualStyleBackColor = true;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(204, 20);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(69, 16);
            this.label16.TabIndex = 69;
            this.label16.Text = "Baudrate:";
            this.label16.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(16, 20);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(69, 16);
            this.label15.TabIndex = 69;
            this.label15.Text = "COM-poort:";
            this.label15.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmbSCMBaudrate
            // 
            this.cmbSCMBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSCMBaudrate.FormattingEnabled = true;
            this.cmbSCMBaudrate.Location = new System.Drawing.Point(279, 18);
            this.cmbSCMBaudrate.Name = "cmbSCMBaudrate";
            this.cmbSCMBaudrate.Size = new System.Drawing.Size(79, 21);
            this.cmbSCMBaudrate.TabIndex = 70;
            // 
            // cmbSCMPort
            // 
            this.cmbSCMPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSCMPort.FormattingEnabled = true;
            this.cmbSCMPort.Location = new System.Drawing.Point(91, 18);
            this.cmbSCMPort.Name = "cmbSCMPort";
            this.cmbSCMPort.Size = new System.Drawing.Size(79, 21);
            this.cmbSCMPort.TabIndex = 70;
            // 
            // tpRegistration
            // 
            this.tpRegistration.Controls.Add(this.panel3);
            this.tpRegistration.Controls.Add(this.panel1);
            this.tpRegistration.Controls.Add(this.chkCounterIsSerial);
            this.tpRegistration.Controls.Add(this.chkHasDepthControl);
            this.tpRegistration.Controls.Add(this.chkLinkRegistrationWithBulbCounter);
            this.tpRegistration.Controls.Add(this.cmbVar2);
            this.tpRegistration.Controls.Add(this.cmbVar1);
            this.tpRegistration.Controls.Add(this.label21);
            this.tpRegistration.Controls.Add(this.label20);
            this.tpRegistration.Controls.Add(this.label19);
            this.tpRegistration.Location = new System.Drawing.Point(4, 22);
            this.tpRegistration.Name = "tpRegistration";
            this.tpRegistration.Size = new System.Drawing.Size(460, 270);
            this.tpRegistration.TabIndex = 8;
            this.tpRegistration.Text = "Registratie";
            this.tpRegistration.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Black;
            this.panel3.Location = new System.Drawing.Point(24, 112);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(20, 4);
            this.panel3.TabIndex = 76;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Location = new System.Drawing.Point(24, 96);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(4, 20);
            this.panel1.TabIndex = 75;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Black;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(4, 20);
            this.panel2.TabIndex = 76;
            // 
            // chkCounterIsSerial
            // 
            this.chkCounterIsSerial.AutoSize = true;
            this.chkCounterIsSerial.Enabled = false;
            this.chkCounterIsSerial.Location = new System.Drawing.Point(50, 107);
            this.chkCounterIsSerial.Name = "chkCounterIsSerial";
            this.chkCounterIsSerial.Size = new System.Drawing.Size(209, 17);
            this.chkCounterIsSerial.TabIndex = 74;
            this.chkCounterIsSerial.Text = "Counter unit uses serial communication";
            this.chkCounterIsSerial.UseVisualStyleBackColor = true;
            this.chkCounterIsSerial.CheckedChanged += new System.EventHandler(this.chkCounterIsSerial_CheckedChanged);
            // 
            // chkHasDepthControl
            // 
            this.chkHasDepthControl.AutoSize = true;
            this.chkHasDepthControl.Location = new System.Drawing.Point(19, 140);
            this.chkHasDepthControl.Name = "chkHasDepthControl";
            this.chkHasDepthControl.Size = new System.Drawing.Size(90, 17);
            this.chkHasDepthControl.TabIndex = 73;
            this.chkHasDepthControl.Text = "Depth control";
            this.chkHasDepthControl.UseVisualStyleBackColor = true;
            // 
            // chkLinkRegistrationWithBulbCounter
            // 
            this.chkLinkRegistrationWithBulbCounter.AutoSize = true;
            this.chkLinkRegistrationWithBulbCounter.Location = new System.Drawing.Point(19, 77);
            this.chkLinkRegistrationWithBulbCounter.Name = "chkLinkRegistrationWithBulbCounter";
            this.chkLinkRegistrationWithBulbCounter.Size = new System.Drawing.Size(127, 17);
            this.chkLinkRegistrationWithBulbCounter.TabIndex = 72;
            this.chkLinkRegistrationWithBulbCounter.Text = "Link with counter unit";
            this.chkLinkRegistrationWithBulbCounter.UseVisualStyleBackColor = true;
            this.chkLinkRegistrationWithBulbCounter.CheckedChanged += new System.EventHandler(this.chkLinkRegistrationWithBulbCounter_CheckedChanged);
            // 
            // cmbVar2
            // 
            this.cmbVar2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVar2.FormattingEnabled = true;
            this.cmbVar2.Location = new System.Drawing.Point(193, 44);
            this.cmbVar2.Name = "cmbVar2";
            this.cmbVar2.Size = new System.Drawing.Size(112, 21);
            this.cmbVar2.TabIndex = 71;
            // 
            // cmbVar1
            // 
            this.cmbVar1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVar1.FormattingEnabled = true;
            this.cmbVar1.Location = new System.Drawing.Point(193, 17);
            this.cmbVar1.Name = "cmbVar1";
            this.cmbVar1.Size = new System.Drawing.Size(112, 21);
            this.cmbVar1.TabIndex = 71;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(149, 46);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(38, 16);
            this.label21.TabIndex = 70;
            this.label21.Text = "var2:";
            this.label21.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(146, 20);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(41, 16);
            this.label20.TabIndex = 70;
            this.label20.Text = "var1:";
            this.label20.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(16, 20);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(131, 16);
            this.label19.TabIndex = 70;
            this.label19.Text = "Variable Input Fields:";
            this.label19.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tpSensors
            // 
            this.tpSensors.Controls.Add(this.btnUdevSensorRules);
            this.tpSensors.Controls.Add(this.cmbWeatherSensorPort);
            this.tpSensors.Controls.Add(this.label2);
            this.tpSensors.Controls.Add(this.cmbWeatherSensor);
            this.tpSensors.Controls.Add(this.label1);
            this.tpSensors.Location = new System.Drawing.Point(4, 22);
            this.tpSensors.Name = "tpSensors";
            this.tpSensors.Size = new System.Drawing.Size(460, 270);
            this.tpSensors.TabIndex = 9;
            this.tpSensors.Text = "Sensors";
            this.tpSensors.UseVisualStyleBackColor = true;
            // 
            // btnUdevSensorRules
            // 
            this.btnUdevSensorRules.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnUdevSensorRules.Enabled = false;
            this.btnUdevSensorRules.Location = new System.Drawing.Point(15, 233);
            this.btnUdevSensorRules.Name = "btnUdevSensorRules";
            this.btnUdevSensorRules.Size = new System.Drawing.Size(215, 23);
            this.btnUdevSensorRules.TabIndex = 75;
            this.btnUdevSensorRules.Text = "Setup udev rules for sensors (Viper4+)";
            this.btnUdevSensorRules.UseVisualStyleBackColor = true;
            this.btnUdevSensorRules.Click += new System.EventHandler(this.btnUdevSensorRules_Click);
            // 
            // cmbWeatherSensorPort
            // 
            this.cmbWeatherSensorPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWeatherSensorPort.Enabled = false;
            this.cmbWeatherSensorPort.FormattingEnabled = true;
            this.cmbWeatherSensorPort.Location = new System.Drawing.Point(327, 17);
            this.cmbWeatherSensorPort.Name = "cmbWeatherSensorPort";
            this.cmbWeatherSensorPort.Size = new System.Drawing.Size(79, 21);
            this.cmbWeatherSensorPort.TabIndex = 74;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(269, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 16);
            this.label2.TabIndex = 73;
            this.label2.Text = "Port:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmbWeatherSensor
            // 
            this.cmbWeatherSensor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWeatherSensor.FormattingEnabled = true;
            this.cmbWeatherSensor.Location = new System.Drawing.Point(151, 17);
            this.cmbWeatherSensor.Name = "cmbWeatherSensor";
            this.cmbWeatherSensor.Size = new System.Drawing.Size(112, 21);
            this.cmbWeatherSensor.TabIndex = 72;
            this.cmbWeatherSensor.SelectedIndexChanged += new System.EventHandler(this.cmbWeatherSensor_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(131, 16);
            this.label1.TabIndex = 71;
            this.label1.Text = "Weather sensor:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtModifiedPerson
            // 
            this.txtModifiedPerson.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtModifiedPerson.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtModifiedPerson.Location = new System.Drawing.Point(126, 320);
            this.txtModifiedPerson.Name = "txtModifiedPerson";
            this.txtModifiedPerson.Size = new System.Drawing.Size(134, 20);
            this.txtModifiedPerson.TabIndex = 16;
            this.txtModifiedPerson.TextChanged += new System.EventHandler(this.txtModifiedPerson_TextChanged);
            // 
            // txtModifiedDate
            // 
            this.txtModifiedDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtModifiedDate.Location = new System.Drawing.Point(265, 320);
            this.txtModifiedDate.Name = "txtModifiedDate";
            this.txtModifiedDate.ReadOnly = true;
            this.txtModifiedDate.Size = new System.Drawing.Size(134, 20);
            this.txtModifiedDate.TabIndex = 15;
            // 
            // lblLastChange
            // 
            this.lblLastChange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblLastChange.Location = new System.Drawing.Point(13, 322);
            this.lblLastChange.Name = "lblLastChange";
            this.lblLastChange.Size = new System.Drawing.Size(107, 16);
            this.lblLastChange.TabIndex = 13;
            this.lblLastChange.Text = "Last update:";
            this.lblLastChange.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Image = global::ObroRix.Configurator.Properties.Resources.save;
            this.btnSave.Location = new System.Drawing.Point(416, 314);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(64, 32);
            this.btnSave.TabIndex = 14;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // frmAddOns
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 358);
            this.Controls.Add(this.txtModifiedPerson);
            this.Controls.Add(this.txtModifiedDate);
            this.Controls.Add(this.lblLastChange);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmAddOns";
            this.Text = "Add-On";
            this.tabControl1.ResumeLayout(false);
            this.tpGeneral.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.pnlWarning.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tpSmartRemote.ResumeLayout(false);
            this.tpSmartRemote.PerformLayout();
            this.tpSmartControl.ResumeLayout(false);
            this.tpVRA.ResumeLayout(false);
            this.tpVRA.PerformLayout();
            this.tpSCM.ResumeLayout(false);
            this.tpSCM.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tpRegistration.ResumeLayout(false);
            this.tpRegistration.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tpSensors.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpGeneral;
        internal System.Windows.Forms.TextBox txtModifiedPerson;
        internal System.Windows.Forms.TextBox txtModifiedDate;
        internal System.Windows.Forms.Label lblLastChange;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.CheckBox chkRaster;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel pnlWarning;
        internal System.Windows.Forms.Label lblWarning;
        private System.Windows.Forms.CheckBox chkCropRegistration;
        private System.Windows.Forms.TabPage tpSmartControl;
        private System.Windows.Forms.CheckBox chkSmartRemote;
        private System.Windows.Forms.CheckBox chkSmartControl;
        private System.Windows.Forms.TabPage tpSmartRemote;
        internal System.Windows.Forms.ComboBox cmbHaltOnFixLossSignalOut;
        internal System.Windows.Forms.Label lblStopAndGoSignal;
        internal System.Windows.Forms.CheckBox chkAutoResume;
        private System.Windows.Forms.CheckBox chkRemoteUsbControl;
        private System.Windows.Forms.CheckBox chkExternalSignals;
        private System.Windows.Forms.GroupBox groupBox1;
        internal System.Windows.Forms.CheckBox chkStopAtHeadland;
        private System.Windows.Forms.TabPage tpVRA;
        internal System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cmbVRA4Type;
        private System.Windows.Forms.ComboBox cmbVRA1Port;
        internal System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmbVRA3Type;
        internal System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmbVRA2Type;
        private System.Windows.Forms.ComboBox cmbVRA2Port;
        private System.Windows.Forms.ComboBox cmbVRA4Port;
        internal System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbVRA1Type;
        private System.Windows.Forms.ComboBox cmbVRA3Port;
        private System.Windows.Forms.CheckBox chkVRA;
        private System.Windows.Forms.CheckBox chkSCM;
        private System.Windows.Forms.TabPage tpSCM;
        internal System.Windows.Forms.Label label16;
        internal System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cmbSCMBaudrate;
        private System.Windows.Forms.ComboBox cmbSCMPort;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox chkSCMMsg4001;
        private System.Windows.Forms.CheckBox chkSCMMsg4000;
        internal System.Windows.Forms.CheckBox chkInvertStopAndGoSignal;
        private System.Windows.Forms.TabPage tpRegistration;
        private System.Windows.Forms.ComboBox cmbVar1;
        internal System.Windows.Forms.Label label21;
        internal System.Windows.Forms.Label label20;
        internal System.Windows.Forms.Label label19;
        private System.Windows.Forms.CheckBox chkLinkRegistrationWithBulbCounter;
        private System.Windows.Forms.ComboBox cmbVar2;
        private System.Windows.Forms.CheckBox chkSCMMsg4002;
        private System.Windows.Forms.TextBox txtDbfFilter;
        internal System.Windows.Forms.Label label22;
        private System.Windows.Forms.CheckBox chkUseIOControllerImu;
        private System.Windows.Forms.CheckBox chkSCMMsg4003;
        private System.Windows.Forms.CheckBox chkUseIOControllerRcu;
        private System.Windows.Forms.Button btnExternalSignals;
        private System.Windows.Forms.Button btnGrayhill;
        private System.Windows.Forms.CheckBox chkGrayhill;
        private System.Windows.Forms.CheckBox chkSCMMsg4004;
        internal System.Windows.Forms.CheckBox chkLinkWithAutosteer;
        private System.Windows.Forms.CheckBox chkScmDiagnosticLogging;
        private System.Windows.Forms.CheckBox chkHasDepthControl;
        private System.Windows.Forms.CheckBox chkEnableOperatorPresence;
        private System.Windows.Forms.TabPage tpSensors;
        private System.Windows.Forms.ComboBox cmbWeatherSensor;
        internal System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbWeatherSensorPort;
        internal System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnUdevSensorRules;
        private System.Windows.Forms.CheckBox chkCounterIsSerial;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox chkEnableSteeringModeDetection;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chkInvertSteeringMode;
    }
}
