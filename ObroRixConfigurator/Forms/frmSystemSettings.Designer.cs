namespace ObroRix.Configurator.Forms
{
    partial class frmSystemSettings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                appController.LanguageChanged -= setLabelCulture;
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSystemSettings));
            this.lblDasBoard = new System.Windows.Forms.Label();
            this.cmbDasBoard = new System.Windows.Forms.ComboBox();
            this.btnDacInfo = new System.Windows.Forms.Button();
            this.grpGPS = new System.Windows.Forms.GroupBox();
            this.numMaxDiffAge = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.chkOutlierDetector = new System.Windows.Forms.CheckBox();
            this.chkPvtModeFilter = new System.Windows.Forms.CheckBox();
            this.numBaselineWarning = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbPvtUpdateRate = new System.Windows.Forms.ComboBox();
            this.cmbCRS = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.lblCRS = new System.Windows.Forms.Label();
            this.btnGpsConfig = new System.Windows.Forms.Button();
            this.lblReceiver = new System.Windows.Forms.Label();
            this.cmbGPS = new System.Windows.Forms.ComboBox();
            this.chkGpsDiagnosticLogging = new System.Windows.Forms.CheckBox();
            this.chkGpsLog = new System.Windows.Forms.CheckBox();
            this.txtPassword1 = new System.Windows.Forms.TextBox();
            this.txtUsername1 = new System.Windows.Forms.TextBox();
            this.chkUseSecundaryNetwork = new System.Windows.Forms.CheckBox();
            this.chkUseInternetConnection = new System.Windows.Forms.CheckBox();
            this.numGGAInterval = new System.Windows.Forms.NumericUpDown();
            this.lblGGAInterval = new System.Windows.Forms.Label();
            this.cmbGGAOUT = new System.Windows.Forms.ComboBox();
            this.lblGGAOUT = new System.Windows.Forms.Label();
            this.cmbDiCoIN = new System.Windows.Forms.ComboBox();
            this.lblDiCoIN = new System.Windows.Forms.Label();
            this.cmbNtripCaster1 = new System.Windows.Forms.ComboBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblUsername = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblDiCoType = new System.Windows.Forms.Label();
            this.chkAutoStart = new System.Windows.Forms.CheckBox();
            this.chkEnabled = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.grpRadio = new System.Windows.Forms.GroupBox();
            this.btnChannelTable = new System.Windows.Forms.Button();
            this.lblCommunicationPort = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbRadioConfigPort = new System.Windows.Forms.ComboBox();
            this.btnAdlConfig = new System.Windows.Forms.Button();
            this.cmbDiffCorrType = new System.Windows.Forms.ComboBox();
            this.btnPdlConfig = new System.Windows.Forms.Button();
            this.btnSatelConfig = new System.Windows.Forms.Button();
            this.chkADL = new System.Windows.Forms.CheckBox();
            this.chkPacificCrest = new System.Windows.Forms.CheckBox();
            this.chkSatel = new System.Windows.Forms.CheckBox();
            this.txtModifiedPerson = new System.Windows.Forms.TextBox();
            this.txtModifiedDate = new System.Windows.Forms.TextBox();
            this.lblLastChange = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.grpMisc = new System.Windows.Forms.GroupBox();
            this.chkShowCursor = new System.Windows.Forms.CheckBox();
            this.chkHasInternet = new System.Windows.Forms.CheckBox();
            this.gpbHardware = new System.Windows.Forms.GroupBox();
            this.chkBeeper = new System.Windows.Forms.CheckBox();
            this.grpTerminalId = new System.Windows.Forms.GroupBox();
            this.lblSerialNumber = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.txtSerialNumber = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtHostID = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabNTRIP = new System.Windows.Forms.TabPage();
            this.cmbInternetProvider = new System.Windows.Forms.ComboBox();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tpServer1 = new System.Windows.Forms.TabPage();
            this.btnTestServer1 = new System.Windows.Forms.Button();
            this.numNtripPort1 = new System.Windows.Forms.NumericUpDown();
            this.cmbNtripCountry1 = new System.Windows.Forms.ComboBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.lblHostAddress = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.cmbDicoType1 = new System.Windows.Forms.ComboBox();
            this.cmbStream1 = new System.Windows.Forms.ComboBox();
            this.txtNtripAddress1 = new System.Windows.Forms.TextBox();
            this.txtNtripName1 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tpServer2 = new System.Windows.Forms.TabPage();
            this.label22 = new System.Windows.Forms.Label();
            this.btnTestServer2 = new System.Windows.Forms.Button();
            this.numNtripPort2 = new System.Windows.Forms.NumericUpDown();
            this.cmbNtripCountry2 = new System.Windows.Forms.ComboBox();
            this.cmbNtripCaster2 = new System.Windows.Forms.ComboBox();
            this.cmbDicoType2 = new System.Windows.Forms.ComboBox();
            this.cmbStream2 = new System.Windows.Forms.ComboBox();
            this.txtNtripAddress2 = new System.Windows.Forms.TextBox();
            this.txtNtripName2 = new System.Windows.Forms.TextBox();
            this.txtUsername2 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtPassword2 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.chkMonitorDiffAge = new System.Windows.Forms.CheckBox();
            this.numNtripMaxDiffAge = new System.Windows.Forms.NumericUpDown();
            this.label19 = new System.Windows.Forms.Label();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.chkAutoEnableFilter = new System.Windows.Forms.CheckBox();
            this.chkAscLog = new System.Windows.Forms.CheckBox();
            this.chkBlfLog = new System.Windows.Forms.CheckBox();
            this.chkCanLog = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbCanHardware = new System.Windows.Forms.ComboBox();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.pnlDiagnostics = new System.Windows.Forms.Panel();
            this.chkProcInfo = new System.Windows.Forms.CheckBox();
            this.chkVehPosAux = new System.Windows.Forms.CheckBox();
            this.chkImuSensorsAux = new System.Windows.Forms.CheckBox();
            this.chkAttitudeAux = new System.Windows.Forms.CheckBox();
            this.chkCtrlOutMain = new System.Windows.Forms.CheckBox();
            this.chkVehPosMain = new System.Windows.Forms.CheckBox();
            this.chkAnalogIn = new System.Windows.Forms.CheckBox();
            this.chkImuSensorsMain = new System.Windows.Forms.CheckBox();
            this.chkAttitudeMain = new System.Windows.Forms.CheckBox();
            this.numBinLogInterval = new System.Windows.Forms.NumericUpDown();
            this.chkCtrlOutAux = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.chkBinLog = new System.Windows.Forms.CheckBox();
            this.grpGPS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxDiffAge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBaselineWarning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGGAInterval)).BeginInit();
            this.grpRadio.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.grpMisc.SuspendLayout();
            this.gpbHardware.SuspendLayout();
            this.grpTerminalId.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabNTRIP.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tpServer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numNtripPort1)).BeginInit();
            this.tpServer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numNtripPort2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNtripMaxDiffAge)).BeginInit();
            this.tabPage6.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.pnlDiagnostics.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numBinLogInterval)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDasBoard
            // 
            this.lblDasBoard.Location = new System.Drawing.Point(6, 28);
            this.lblDasBoard.Name = "lblDasBoard";
            this.lblDasBoard.Size = new System.Drawing.Size(77, 16);
            this.lblDasBoard.TabIndex = 3;
            this.lblDasBoard.Text = "IO module:";
            this.lblDasBoard.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmbDasBoard
            // 
            this.cmbDasBoard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDasBoard.Location = new System.Drawing.Point(89, 26);
            this.cmbDasBoard.Name = "cmbDasBoard";
            this.cmbDasBoard.Size = new System.Drawing.Size(117, 21);
            this.cmbDasBoard.TabIndex = 4;
            this.cmbDasBoard.SelectedIndexChanged += new System.EventHandler(this.cmbDasBoard_SelectedIndexChanged);
            // 
            // btnDacInfo
            // 
            this.btnDacInfo.Image = global::ObroRix.Configurator.Properties.Resources.info;
            this.btnDacInfo.Location = new System.Drawing.Point(212, 20);
            this.btnDacInfo.Name = "btnDacInfo";
            this.btnDacInfo.Size = new System.Drawing.Size(32, 32);
            this.btnDacInfo.TabIndex = 5;
            this.btnDacInfo.UseVisualStyleBackColor = true;
            this.btnDacInfo.Click += new System.EventHandler(this.btnDacInfo_Click);
            // 
            // grpGPS
            // 
            this.grpGPS.Controls.Add(this.numMaxDiffAge);
            this.grpGPS.Controls.Add(this.label9);
            this.grpGPS.Controls.Add(this.chkOutlierDetector);
            this.grpGPS.Controls.Add(this.chkPvtModeFilter);
            this.grpGPS.Controls.Add(this.numBaselineWarning);
            this.grpGPS.Controls.Add(this.label7);
            this.grpGPS.Controls.Add(this.cmbPvtUpdateRate);
            this.grpGPS.Controls.Add(this.cmbCRS);
            this.grpGPS.Controls.Add(this.label8);
            this.grpGPS.Controls.Add(this.label23);
            this.grpGPS.Controls.Add(this.label21);
            this.grpGPS.Controls.Add(this.label20);
            this.grpGPS.Controls.Add(this.lblCRS);
            this.grpGPS.Controls.Add(this.btnGpsConfig);
            this.grpGPS.Controls.Add(this.lblReceiver);
            this.grpGPS.Controls.Add(this.cmbGPS);
            this.grpGPS.Controls.Add(this.chkGpsDiagnosticLogging);
            this.grpGPS.Controls.Add(this.chkGpsLog);
            this.grpGPS.Location = new System.Drawing.Point(6, 6);
            this.grpGPS.Name = "grpGPS";
            this.grpGPS.Size = new System.Drawing.Size(253, 267);
            this.grpGPS.TabIndex = 7;
            this.grpGPS.TabStop = false;
            this.grpGPS.Text = "GPS ontvanger";
            // 
            // numMaxDiffAge
            // 
            this.numMaxDiffAge.Location = new System.Drawing.Point(104, 106);
            this.numMaxDiffAge.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.numMaxDiffAge.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numMaxDiffAge.Name = "numMaxDiffAge";
            this.numMaxDiffAge.Size = new System.Drawing.Size(46, 20);
            this.numMaxDiffAge.TabIndex = 11;
            this.numMaxDiffAge.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(8, 108);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(96, 14);
            this.label9.TabIndex = 6;
            this.label9.Text = "Max. diff. age:";
            // 
            // chkOutlierDetector
            // 
            this.chkOutlierDetector.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkOutlierDetector.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkOutlierDetector.Location = new System.Drawing.Point(11, 166);
            this.chkOutlierDetector.Name = "chkOutlierDetector";
            this.chkOutlierDetector.Size = new System.Drawing.Size(220, 16);
            this.chkOutlierDetector.TabIndex = 9;
            this.chkOutlierDetector.TabStop = false;
            this.chkOutlierDetector.Text = "Outlier Detector";
            // 
            // chkPvtModeFilter
            // 
            this.chkPvtModeFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkPvtModeFilter.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkPvtModeFilter.Location = new System.Drawing.Point(11, 190);
            this.chkPvtModeFilter.Name = "chkPvtModeFilter";
            this.chkPvtModeFilter.Size = new System.Drawing.Size(220, 16);
            this.chkPvtModeFilter.TabIndex = 9;
            this.chkPvtModeFilter.TabStop = false;
            this.chkPvtModeFilter.Text = "PVT Mode Filter";
            // 
            // numBaselineWarning
            // 
            this.numBaselineWarning.Location = new System.Drawing.Point(104, 132);
            this.numBaselineWarning.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numBaselineWarning.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numBaselineWarning.Name = "numBaselineWarning";
            this.numBaselineWarning.Size = new System.Drawing.Size(46, 20);
            this.numBaselineWarning.TabIndex = 8;
            this.numBaselineWarning.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(8, 82);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(96, 14);
            this.label7.TabIndex = 6;
            this.label7.Text = "PVT update rate:";
            // 
            // cmbPvtUpdateRate
            // 
            this.cmbPvtUpdateRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPvtUpdateRate.Items.AddRange(new object[] {
            "5",
            "10"});
            this.cmbPvtUpdateRate.Location = new System.Drawing.Point(104, 79);
            this.cmbPvtUpdateRate.Name = "cmbPvtUpdateRate";
            this.cmbPvtUpdateRate.Size = new System.Drawing.Size(46, 21);
            this.cmbPvtUpdateRate.TabIndex = 7;
            // 
            // cmbCRS
            // 
            this.cmbCRS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCRS.Location = new System.Drawing.Point(104, 52);
            this.cmbCRS.Name = "cmbCRS";
            this.cmbCRS.Size = new System.Drawing.Size(141, 21);
            this.cmbCRS.TabIndex = 7;
            this.cmbCRS.SelectedIndexChanged += new System.EventHandler(this.cmbCRS_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(156, 82);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(27, 14);
            this.label8.TabIndex = 6;
            this.label8.Text = "Hz";
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(156, 108);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(27, 14);
            this.label23.TabIndex = 6;
            this.label23.Text = "sec";
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(156, 134);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(27, 14);
            this.label21.TabIndex = 6;
            this.label21.Text = "km";
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(8, 134);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(96, 14);
            this.label20.TabIndex = 6;
            this.label20.Text = "Baseline warning:";
            // 
            // lblCRS
            // 
            this.lblCRS.Location = new System.Drawing.Point(8, 55);
            this.lblCRS.Name = "lblCRS";
            this.lblCRS.Size = new System.Drawing.Size(90, 14);
            this.lblCRS.TabIndex = 6;
            this.lblCRS.Text = "CRS conversie:";
            // 
            // btnGpsConfig
            // 
            this.btnGpsConfig.Image = global::ObroRix.Configurator.Properties.Resources.config;
            this.btnGpsConfig.Location = new System.Drawing.Point(213, 13);
            this.btnGpsConfig.Name = "btnGpsConfig";
            this.btnGpsConfig.Size = new System.Drawing.Size(32, 32);
            this.btnGpsConfig.TabIndex = 5;
            this.btnGpsConfig.UseVisualStyleBackColor = true;
            this.btnGpsConfig.Click += new System.EventHandler(this.btnGpsConfig_Click);
            // 
            // lblReceiver
            // 
            this.lblReceiver.Location = new System.Drawing.Point(8, 23);
            this.lblReceiver.Name = "lblReceiver";
            this.lblReceiver.Size = new System.Drawing.Size(90, 14);
            this.lblReceiver.TabIndex = 0;
            this.lblReceiver.Text = "Type:";
            // 
            // cmbGPS
            // 
            this.cmbGPS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGPS.DropDownWidth = 160;
            this.cmbGPS.Location = new System.Drawing.Point(104, 20);
            this.cmbGPS.Name = "cmbGPS";
            this.cmbGPS.Size = new System.Drawing.Size(103, 21);
            this.cmbGPS.TabIndex = 0;
            this.cmbGPS.SelectedIndexChanged += new System.EventHandler(this.cmbGPS_SelectedIndexChanged);
            // 
            // chkGpsDiagnosticLogging
            // 
            this.chkGpsDiagnosticLogging.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkGpsDiagnosticLogging.Checked = true;
            this.chkGpsDiagnosticLogging.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGpsDiagnosticLogging.Enabled = false;
            this.chkGpsDiagnosticLogging.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkGpsDiagnosticLogging.Location = new System.Drawing.Point(11, 236);
            this.chkGpsDiagnosticLogging.Name = "chkGpsDiagnosticLogging";
            this.chkGpsDiagnosticLogging.Size = new System.Drawing.Size(220, 16);
            this.chkGpsDiagnosticLogging.TabIndex = 4;
            this.chkGpsDiagnosticLogging.TabStop = false;
            this.chkGpsDiagnosticLogging.Text = "Diagnostic logging";
            // 
            // chkGpsLog
            // 
            this.chkGpsLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkGpsLog.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkGpsLog.Location = new System.Drawing.Point(11, 214);
            this.chkGpsLog.Name = "chkGpsLog";
            this.chkGpsLog.Size = new System.Drawing.Size(220, 16);
            this.chkGpsLog.TabIndex = 4;
            this.chkGpsLog.TabStop = false;
            this.chkGpsLog.Text = "GPS data loggen";
            // 
            // txtPassword1
            // 
            this.txtPassword1.Enabled = false;
            this.txtPassword1.Location = new System.Drawing.Point(346, 62);
            this.txtPassword1.Name = "txtPassword1";
            this.txtPassword1.Size = new System.Drawing.Size(110, 20);
            this.txtPassword1.TabIndex = 26;
            this.txtPassword1.Text = "-";
            // 
            // txtUsername1
            // 
            this.txtUsername1.Enabled = false;
            this.txtUsername1.Location = new System.Drawing.Point(346, 36);
            this.txtUsername1.Name = "txtUsername1";
            this.txtUsername1.Size = new System.Drawing.Size(110, 20);
            this.txtUsername1.TabIndex = 25;
            this.txtUsername1.Text = "-";
            // 
            // chkUseSecundaryNetwork
            // 
            this.chkUseSecundaryNetwork.Enabled = false;
            this.chkUseSecundaryNetwork.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkUseSecundaryNetwork.Location = new System.Drawing.Point(23, 97);
            this.chkUseSecundaryNetwork.Name = "chkUseSecundaryNetwork";
            this.chkUseSecundaryNetwork.Size = new System.Drawing.Size(244, 16);
            this.chkUseSecundaryNetwork.TabIndex = 11;
            this.chkUseSecundaryNetwork.TabStop = false;
            this.chkUseSecundaryNetwork.Text = "Enable secundary account";
            this.chkUseSecundaryNetwork.CheckedChanged += new System.EventHandler(this.chkEnableSecundaryServer_CheckedChanged);
            // 
            // chkUseInternetConnection
            // 
            this.chkUseInternetConnection.Enabled = false;
            this.chkUseInternetConnection.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkUseInternetConnection.Location = new System.Drawing.Point(23, 54);
            this.chkUseInternetConnection.Name = "chkUseInternetConnection";
            this.chkUseInternetConnection.Size = new System.Drawing.Size(244, 16);
            this.chkUseInternetConnection.TabIndex = 11;
            this.chkUseInternetConnection.TabStop = false;
            this.chkUseInternetConnection.Text = "Use internet connection";
            this.chkUseInternetConnection.CheckedChanged += new System.EventHandler(this.chkUseInternetConnection_CheckedChanged);
            // 
            // numGGAInterval
            // 
            this.numGGAInterval.Enabled = false;
            this.numGGAInterval.Location = new System.Drawing.Point(437, 64);
            this.numGGAInterval.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numGGAInterval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numGGAInterval.Name = "numGGAInterval";
            this.numGGAInterval.Size = new System.Drawing.Size(58, 20);
            this.numGGAInterval.TabIndex = 24;
            this.numGGAInterval.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // lblGGAInterval
            // 
            this.lblGGAInterval.Location = new System.Drawing.Point(335, 66);
            this.lblGGAInterval.Name = "lblGGAInterval";
            this.lblGGAInterval.Size = new System.Drawing.Size(96, 14);
            this.lblGGAInterval.TabIndex = 16;
            this.lblGGAInterval.Text = "GGA Interval:";
            this.lblGGAInterval.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmbGGAOUT
            // 
            this.cmbGGAOUT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGGAOUT.Enabled = false;
            this.cmbGGAOUT.Location = new System.Drawing.Point(436, 37);
            this.cmbGGAOUT.Name = "cmbGGAOUT";
            this.cmbGGAOUT.Size = new System.Drawing.Size(59, 21);
            this.cmbGGAOUT.TabIndex = 23;
            // 
            // lblGGAOUT
            // 
            this.lblGGAOUT.Location = new System.Drawing.Point(334, 40);
            this.lblGGAOUT.Name = "lblGGAOUT";
            this.lblGGAOUT.Size = new System.Drawing.Size(96, 14);
            this.lblGGAOUT.TabIndex = 14;
            this.lblGGAOUT.Text = "GGA OUT:";
            this.lblGGAOUT.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmbDiCoIN
            // 
            this.cmbDiCoIN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDiCoIN.Enabled = false;
            this.cmbDiCoIN.Location = new System.Drawing.Point(436, 12);
            this.cmbDiCoIN.Name = "cmbDiCoIN";
            this.cmbDiCoIN.Size = new System.Drawing.Size(59, 21);
            this.cmbDiCoIN.TabIndex = 22;
            // 
            // lblDiCoIN
            // 
            this.lblDiCoIN.Location = new System.Drawing.Point(334, 15);
            this.lblDiCoIN.Name = "lblDiCoIN";
            this.lblDiCoIN.Size = new System.Drawing.Size(96, 14);
            this.lblDiCoIN.TabIndex = 12;
            this.lblDiCoIN.Text = "DiCo IN:";
            this.lblDiCoIN.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmbNtripCaster1
            // 
            this.cmbNtripCaster1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNtripCaster1.Enabled = false;
            this.cmbNtripCaster1.Location = new System.Drawing.Point(114, 9);
            this.cmbNtripCaster1.Name = "cmbNtripCaster1";
            this.cmbNtripCaster1.Size = new System.Drawing.Size(110, 21);
            this.cmbNtripCaster1.TabIndex = 20;
            this.cmbNtripCaster1.SelectedIndexChanged += new System.EventHandler(this.cmbNtripCaster1_SelectedIndexChanged);
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(245, 65);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(96, 14);
            this.lblPassword.TabIndex = 0;
            this.lblPassword.Text = "Wachtwoord:";
            this.lblPassword.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUsername
            // 
            this.lblUsername.Location = new System.Drawing.Point(245, 39);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Size = new System.Drawing.Size(96, 14);
            this.lblUsername.TabIndex = 0;
            this.lblUsername.Text = "Gebruikersnaam:";
            this.lblUsername.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(14, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 14);
            this.label2.TabIndex = 0;
            this.label2.Text = "Caster:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblDiCoType
            // 
            this.lblDiCoType.Location = new System.Drawing.Point(245, 91);
            this.lblDiCoType.Name = "lblDiCoType";
            this.lblDiCoType.Size = new System.Drawing.Size(96, 14);
            this.lblDiCoType.TabIndex = 0;
            this.lblDiCoType.Text = "DiCo Type:";
            this.lblDiCoType.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // chkAutoStart
            // 
            this.chkAutoStart.Enabled = false;
            this.chkAutoStart.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkAutoStart.Location = new System.Drawing.Point(23, 33);
            this.chkAutoStart.Name = "chkAutoStart";
            this.chkAutoStart.Size = new System.Drawing.Size(244, 16);
            this.chkAutoStart.TabIndex = 11;
            this.chkAutoStart.TabStop = false;
            this.chkAutoStart.Text = "Auto start";
            // 
            // chkEnabled
            // 
            this.chkEnabled.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkEnabled.Location = new System.Drawing.Point(23, 12);
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.Size = new System.Drawing.Size(244, 16);
            this.chkEnabled.TabIndex = 11;
            this.chkEnabled.TabStop = false;
            this.chkEnabled.Text = "Enabled";
            this.chkEnabled.CheckedChanged += new System.EventHandler(this.chkEnabled_CheckedChanged);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Image = global::ObroRix.Configurator.Properties.Resources.save;
            this.btnSave.Location = new System.Drawing.Point(466, 337);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(64, 32);
            this.btnSave.TabIndex = 5;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // grpRadio
            // 
            this.grpRadio.Controls.Add(this.btnChannelTable);
            this.grpRadio.Controls.Add(this.lblCommunicationPort);
            this.grpRadio.Controls.Add(this.label10);
            this.grpRadio.Controls.Add(this.cmbRadioConfigPort);
            this.grpRadio.Controls.Add(this.btnAdlConfig);
            this.grpRadio.Controls.Add(this.cmbDiffCorrType);
            this.grpRadio.Controls.Add(this.btnPdlConfig);
            this.grpRadio.Controls.Add(this.btnSatelConfig);
            this.grpRadio.Controls.Add(this.chkADL);
            this.grpRadio.Controls.Add(this.chkPacificCrest);
            this.grpRadio.Controls.Add(this.chkSatel);
            this.grpRadio.Location = new System.Drawing.Point(265, 6);
            this.grpRadio.Name = "grpRadio";
            this.grpRadio.Size = new System.Drawing.Size(238, 267);
            this.grpRadio.TabIndex = 10;
            this.grpRadio.TabStop = false;
            this.grpRadio.Text = "Radio modem";
            // 
            // btnChannelTable
            // 
            this.btnChannelTable.AutoEllipsis = true;
            this.btnChannelTable.Enabled = false;
            this.btnChannelTable.Location = new System.Drawing.Point(112, 85);
            this.btnChannelTable.Name = "btnChannelTable";
            this.btnChannelTable.Size = new System.Drawing.Size(114, 23);
            this.btnChannelTable.TabIndex = 11;
            this.btnChannelTable.Text = "Channel Table...";
            this.btnChannelTable.UseVisualStyleBackColor = true;
            this.btnChannelTable.Click += new System.EventHandler(this.btnChannelTable_Click);
            // 
            // lblCommunicationPort
            // 
            this.lblCommunicationPort.Location = new System.Drawing.Point(7, 23);
            this.lblCommunicationPort.Name = "lblCommunicationPort";
            this.lblCommunicationPort.Size = new System.Drawing.Size(99, 16);
            this.lblCommunicationPort.TabIndex = 0;
            this.lblCommunicationPort.Text = "Poort:";
            this.lblCommunicationPort.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(16, 55);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(90, 14);
            this.label10.TabIndex = 6;
            this.label10.Text = "Diff. corr. type:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmbRadioConfigPort
            // 
            this.cmbRadioConfigPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRadioConfigPort.Location = new System.Drawing.Point(112, 20);
            this.cmbRadioConfigPort.Name = "cmbRadioConfigPort";
            this.cmbRadioConfigPort.Size = new System.Drawing.Size(56, 21);
            this.cmbRadioConfigPort.TabIndex = 2;
            // 
            // btnAdlConfig
            // 
            this.btnAdlConfig.Image = global::ObroRix.Configurator.Properties.Resources.config;
            this.btnAdlConfig.Location = new System.Drawing.Point(10, 156);
            this.btnAdlConfig.Name = "btnAdlConfig";
            this.btnAdlConfig.Size = new System.Drawing.Size(32, 32);
            this.btnAdlConfig.TabIndex = 5;
            this.btnAdlConfig.UseVisualStyleBackColor = true;
            this.btnAdlConfig.Click += new System.EventHandler(this.btnAdlConfig_Click);
            // 
            // cmbDiffCorrType
            // 
            this.cmbDiffCorrType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDiffCorrType.Location = new System.Drawing.Point(112, 52);
            this.cmbDiffCorrType.Name = "cmbDiffCorrType";
            this.cmbDiffCorrType.Size = new System.Drawing.Size(79, 21);
            this.cmbDiffCorrType.TabIndex = 7;
            this.cmbDiffCorrType.SelectedIndexChanged += new System.EventHandler(this.cmbDiffCorrType_SelectedIndexChanged);
            // 
            // btnPdlConfig
            // 
            this.btnPdlConfig.Image = global::ObroRix.Configurator.Properties.Resources.config;
            this.btnPdlConfig.Location = new System.Drawing.Point(10, 118);
            this.btnPdlConfig.Name = "btnPdlConfig";
            this.btnPdlConfig.Size = new System.Drawing.Size(32, 32);
            this.btnPdlConfig.TabIndex = 5;
            this.btnPdlConfig.UseVisualStyleBackColor = true;
            this.btnPdlConfig.Click += new System.EventHandler(this.btnPdlConfig_Click);
            // 
            // btnSatelConfig
            // 
            this.btnSatelConfig.Image = global::ObroRix.Configurator.Properties.Resources.config;
            this.btnSatelConfig.Location = new System.Drawing.Point(10, 80);
            this.btnSatelConfig.Name = "btnSatelConfig";
            this.btnSatelConfig.Size = new System.Drawing.Size(32, 32);
            this.btnSatelConfig.TabIndex = 5;
            this.btnSatelConfig.UseVisualStyleBackColor = true;
            this.btnSatelConfig.Click += new System.EventHandler(this.btnSatelConfig_Click);
            // 
            // chkADL
            // 
            this.chkADL.Location = new System.Drawing.Point(56, 164);
            this.chkADL.Name = "chkADL";
            this.chkADL.Size = new System.Drawing.Size(50, 16);
            this.chkADL.TabIndex = 11;
            this.chkADL.TabStop = false;
            this.chkADL.Text = "ADL";
            this.chkADL.CheckedChanged += new System.EventHandler(this.chkADL_CheckedChanged);
            // 
            // chkPacificCrest
            // 
            this.chkPacificCrest.Location = new System.Drawing.Point(56, 126);
            this.chkPacificCrest.Name = "chkPacificCrest";
            this.chkPacificCrest.Size = new System.Drawing.Size(50, 16);
            this.chkPacificCrest.TabIndex = 11;
            this.chkPacificCrest.TabStop = false;
            this.chkPacificCrest.Text = "PDL";
            // 
            // chkSatel
            // 
            this.chkSatel.Location = new System.Drawing.Point(56, 88);
            this.chkSatel.Name = "chkSatel";
            this.chkSatel.Size = new System.Drawing.Size(50, 16);
            this.chkSatel.TabIndex = 11;
            this.chkSatel.TabStop = false;
            this.chkSatel.Text = "Satel";
            this.chkSatel.CheckedChanged += new System.EventHandler(this.chkSatel_CheckedChanged);
            // 
            // txtModifiedPerson
            // 
            this.txtModifiedPerson.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtModifiedPerson.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtModifiedPerson.Location = new System.Drawing.Point(132, 343);
            this.txtModifiedPerson.Name = "txtModifiedPerson";
            this.txtModifiedPerson.Size = new System.Drawing.Size(134, 20);
            this.txtModifiedPerson.TabIndex = 12;
            this.txtModifiedPerson.TextChanged += new System.EventHandler(this.txtModifiedPerson_TextChanged);
            // 
            // txtModifiedDate
            // 
            this.txtModifiedDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtModifiedDate.Location = new System.Drawing.Point(271, 343);
            this.txtModifiedDate.Name = "txtModifiedDate";
            this.txtModifiedDate.ReadOnly = true;
            this.txtModifiedDate.Size = new System.Drawing.Size(174, 20);
            this.txtModifiedDate.TabIndex = 11;
            // 
            // lblLastChange
            // 
            this.lblLastChange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblLastChange.AutoEllipsis = true;
            this.lblLastChange.Location = new System.Drawing.Point(19, 345);
            this.lblLastChange.Name = "lblLastChange";
            this.lblLastChange.Size = new System.Drawing.Size(107, 16);
            this.lblLastChange.TabIndex = 3;
            this.lblLastChange.Text = "Last update:";
            this.lblLastChange.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabNTRIP);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(518, 321);
            this.tabControl1.TabIndex = 13;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.grpMisc);
            this.tabPage1.Controls.Add(this.gpbHardware);
            this.tabPage1.Controls.Add(this.grpTerminalId);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(510, 295);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "TERMINAL";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // grpMisc
            // 
            this.grpMisc.Controls.Add(this.chkShowCursor);
            this.grpMisc.Controls.Add(this.chkHasInternet);
            this.grpMisc.Location = new System.Drawing.Point(6, 125);
            this.grpMisc.Name = "grpMisc";
            this.grpMisc.Size = new System.Drawing.Size(224, 72);
            this.grpMisc.TabIndex = 30;
            this.grpMisc.TabStop = false;
            this.grpMisc.Text = "Varia";
            // 
            // chkShowCursor
            // 
            this.chkShowCursor.Location = new System.Drawing.Point(9, 19);
            this.chkShowCursor.Name = "chkShowCursor";
            this.chkShowCursor.Size = new System.Drawing.Size(201, 16);
            this.chkShowCursor.TabIndex = 11;
            this.chkShowCursor.Text = "Cursor tonen";
            // 
            // chkHasInternet
            // 
            this.chkHasInternet.Location = new System.Drawing.Point(9, 41);
            this.chkHasInternet.Name = "chkHasInternet";
            this.chkHasInternet.Size = new System.Drawing.Size(201, 16);
            this.chkHasInternet.TabIndex = 0;
            this.chkHasInternet.Text = "Internet access";
            // 
            // gpbHardware
            // 
            this.gpbHardware.Controls.Add(this.lblDasBoard);
            this.gpbHardware.Controls.Add(this.cmbDasBoard);
            this.gpbHardware.Controls.Add(this.chkBeeper);
            this.gpbHardware.Controls.Add(this.btnDacInfo);
            this.gpbHardware.Location = new System.Drawing.Point(236, 6);
            this.gpbHardware.Name = "gpbHardware";
            this.gpbHardware.Size = new System.Drawing.Size(268, 113);
            this.gpbHardware.TabIndex = 29;
            this.gpbHardware.TabStop = false;
            this.gpbHardware.Text = "Hardware";
            // 
            // chkBeeper
            // 
            this.chkBeeper.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkBeeper.Location = new System.Drawing.Point(9, 54);
            this.chkBeeper.Name = "chkBeeper";
            this.chkBeeper.Size = new System.Drawing.Size(197, 16);
            this.chkBeeper.TabIndex = 10;
            this.chkBeeper.Text = "Beeper inschakelen";
            // 
            // grpTerminalId
            // 
            this.grpTerminalId.Controls.Add(this.lblSerialNumber);
            this.grpTerminalId.Controls.Add(this.lblName);
            this.grpTerminalId.Controls.Add(this.txtSerialNumber);
            this.grpTerminalId.Controls.Add(this.label11);
            this.grpTerminalId.Controls.Add(this.txtHostID);
            this.grpTerminalId.Controls.Add(this.txtName);
            this.grpTerminalId.Location = new System.Drawing.Point(6, 6);
            this.grpTerminalId.Name = "grpTerminalId";
            this.grpTerminalId.Size = new System.Drawing.Size(224, 113);
            this.grpTerminalId.TabIndex = 28;
            this.grpTerminalId.TabStop = false;
            this.grpTerminalId.Text = "Terminal identification";
            // 
            // lblSerialNumber
            // 
            this.lblSerialNumber.Location = new System.Drawing.Point(6, 29);
            this.lblSerialNumber.Name = "lblSerialNumber";
            this.lblSerialNumber.Size = new System.Drawing.Size(82, 14);
            this.lblSerialNumber.TabIndex = 26;
            this.lblSerialNumber.Text = "Serial number:";
            this.lblSerialNumber.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(6, 81);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(82, 14);
            this.lblName.TabIndex = 26;
            this.lblName.Text = "Naam:";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtSerialNumber
            // 
            this.txtSerialNumber.BackColor = System.Drawing.Color.MistyRose;
            this.txtSerialNumber.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSerialNumber.ForeColor = System.Drawing.Color.Maroon;
            this.txtSerialNumber.Location = new System.Drawing.Point(93, 26);
            this.txtSerialNumber.Name = "txtSerialNumber";
            this.txtSerialNumber.Size = new System.Drawing.Size(117, 20);
            this.txtSerialNumber.TabIndex = 27;
            this.txtSerialNumber.Text = "-";
            this.txtSerialNumber.TextChanged += new System.EventHandler(this.txtSerialNumber_TextChanged);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(6, 55);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(82, 14);
            this.label11.TabIndex = 26;
            this.label11.Text = "Hardware ID:";
            this.label11.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtHostID
            // 
            this.txtHostID.Location = new System.Drawing.Point(93, 52);
            this.txtHostID.Name = "txtHostID";
            this.txtHostID.ReadOnly = true;
            this.txtHostID.Size = new System.Drawing.Size(117, 20);
            this.txtHostID.TabIndex = 27;
            this.txtHostID.Text = "-";
            // 
            // txtName
            // 
            this.txtName.BackColor = System.Drawing.Color.MistyRose;
            this.txtName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtName.ForeColor = System.Drawing.Color.Maroon;
            this.txtName.Location = new System.Drawing.Point(93, 78);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(117, 20);
            this.txtName.TabIndex = 27;
            this.txtName.Text = "-";
            this.txtName.TextChanged += new System.EventHandler(this.txtOwner_TextChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.grpGPS);
            this.tabPage2.Controls.Add(this.grpRadio);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(510, 295);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "GPS";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabNTRIP
            // 
            this.tabNTRIP.Controls.Add(this.cmbInternetProvider);
            this.tabNTRIP.Controls.Add(this.tabControl2);
            this.tabNTRIP.Controls.Add(this.chkEnabled);
            this.tabNTRIP.Controls.Add(this.chkAutoStart);
            this.tabNTRIP.Controls.Add(this.chkUseSecundaryNetwork);
            this.tabNTRIP.Controls.Add(this.chkMonitorDiffAge);
            this.tabNTRIP.Controls.Add(this.chkUseInternetConnection);
            this.tabNTRIP.Controls.Add(this.numNtripMaxDiffAge);
            this.tabNTRIP.Controls.Add(this.label19);
            this.tabNTRIP.Controls.Add(this.numGGAInterval);
            this.tabNTRIP.Controls.Add(this.lblGGAInterval);
            this.tabNTRIP.Controls.Add(this.cmbGGAOUT);
            this.tabNTRIP.Controls.Add(this.lblGGAOUT);
            this.tabNTRIP.Controls.Add(this.lblDiCoIN);
            this.tabNTRIP.Controls.Add(this.cmbDiCoIN);
            this.tabNTRIP.Location = new System.Drawing.Point(4, 22);
            this.tabNTRIP.Name = "tabNTRIP";
            this.tabNTRIP.Size = new System.Drawing.Size(510, 295);
            this.tabNTRIP.TabIndex = 2;
            this.tabNTRIP.Text = "NTRIP";
            this.tabNTRIP.UseVisualStyleBackColor = true;
            // 
            // cmbInternetProvider
            // 
            this.cmbInternetProvider.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInternetProvider.DropDownWidth = 144;
            this.cmbInternetProvider.Enabled = false;
            this.cmbInternetProvider.Location = new System.Drawing.Point(365, 116);
            this.cmbInternetProvider.Name = "cmbInternetProvider";
            this.cmbInternetProvider.Size = new System.Drawing.Size(130, 21);
            this.cmbInternetProvider.TabIndex = 29;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tpServer1);
            this.tabControl2.Controls.Add(this.tpServer2);
            this.tabControl2.Location = new System.Drawing.Point(15, 143);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(480, 143);
            this.tabControl2.TabIndex = 28;
            // 
            // tpServer1
            // 
            this.tpServer1.BackColor = System.Drawing.Color.Transparent;
            this.tpServer1.Controls.Add(this.btnTestServer1);
            this.tpServer1.Controls.Add(this.numNtripPort1);
            this.tpServer1.Controls.Add(this.cmbNtripCountry1);
            this.tpServer1.Controls.Add(this.cmbNtripCaster1);
            this.tpServer1.Controls.Add(this.lblPort);
            this.tpServer1.Controls.Add(this.lblHostAddress);
            this.tpServer1.Controls.Add(this.label18);
            this.tpServer1.Controls.Add(this.label2);
            this.tpServer1.Controls.Add(this.cmbDicoType1);
            this.tpServer1.Controls.Add(this.cmbStream1);
            this.tpServer1.Controls.Add(this.txtNtripAddress1);
            this.tpServer1.Controls.Add(this.txtNtripName1);
            this.tpServer1.Controls.Add(this.txtUsername1);
            this.tpServer1.Controls.Add(this.lblPassword);
            this.tpServer1.Controls.Add(this.lblUsername);
            this.tpServer1.Controls.Add(this.lblDiCoType);
            this.tpServer1.Controls.Add(this.txtPassword1);
            this.tpServer1.Controls.Add(this.label14);
            this.tpServer1.Location = new System.Drawing.Point(4, 22);
            this.tpServer1.Name = "tpServer1";
            this.tpServer1.Padding = new System.Windows.Forms.Padding(3);
            this.tpServer1.Size = new System.Drawing.Size(472, 117);
            this.tpServer1.TabIndex = 0;
            this.tpServer1.Text = "Server 1";
            this.tpServer1.UseVisualStyleBackColor = true;
            // 
            // btnTestServer1
            // 
            this.btnTestServer1.Enabled = false;
            this.btnTestServer1.Image = global::ObroRix.Configurator.Properties.Resources.gear;
            this.btnTestServer1.Location = new System.Drawing.Point(7, 84);
            this.btnTestServer1.Name = "btnTestServer1";
            this.btnTestServer1.Size = new System.Drawing.Size(28, 28);
            this.btnTestServer1.TabIndex = 28;
            this.btnTestServer1.UseVisualStyleBackColor = true;
            this.btnTestServer1.Click += new System.EventHandler(this.btnTestServer1_Click);
            // 
            // numNtripPort1
            // 
            this.numNtripPort1.Location = new System.Drawing.Point(114, 88);
            this.numNtripPort1.Maximum = new decimal(new int[] {
            65536,
            0,
            0,
            0});
            this.numNtripPort1.Name = "numNtripPort1";
            this.numNtripPort1.Size = new System.Drawing.Size(68, 20);
            this.numNtripPort1.TabIndex = 23;
            // 
            // cmbNtripCountry1
            // 
            this.cmbNtripCountry1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNtripCountry1.Location = new System.Drawing.Point(68, 9);
            this.cmbNtripCountry1.Name = "cmbNtripCountry1";
            this.cmbNtripCountry1.Size = new System.Drawing.Size(40, 21);
            this.cmbNtripCountry1.TabIndex = 20;
            this.cmbNtripCountry1.SelectedIndexChanged += new System.EventHandler(this.cmbNtripCountry1_SelectedIndexChanged);
            // 
            // lblPort
            // 
            this.lblPort.Location = new System.Drawing.Point(12, 91);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(96, 14);
            this.lblPort.TabIndex = 0;
            this.lblPort.Text = "Port:";
            this.lblPort.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblHostAddress
            // 
            this.lblHostAddress.Location = new System.Drawing.Point(12, 65);
            this.lblHostAddress.Name = "lblHostAddress";
            this.lblHostAddress.Size = new System.Drawing.Size(96, 14);
            this.lblHostAddress.TabIndex = 0;
            this.lblHostAddress.Text = "Address:";
            this.lblHostAddress.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(12, 39);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(96, 14);
            this.label18.TabIndex = 0;
            this.label18.Text = "Name:";
            this.label18.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmbDicoType1
            // 
            this.cmbDicoType1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDicoType1.Enabled = false;
            this.cmbDicoType1.Location = new System.Drawing.Point(346, 88);
            this.cmbDicoType1.Name = "cmbDicoType1";
            this.cmbDicoType1.Size = new System.Drawing.Size(110, 21);
            this.cmbDicoType1.TabIndex = 27;
            // 
            // cmbStream1
            // 
            this.cmbStream1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStream1.Enabled = false;
            this.cmbStream1.Location = new System.Drawing.Point(309, 9);
            this.cmbStream1.Name = "cmbStream1";
            this.cmbStream1.Size = new System.Drawing.Size(147, 21);
            this.cmbStream1.TabIndex = 24;
            this.cmbStream1.SelectedIndexChanged += new System.EventHandler(this.cmbStream1_SelectedIndexChanged);
            // 
            // txtNtripAddress1
            // 
            this.txtNtripAddress1.Enabled = false;
            this.txtNtripAddress1.Location = new System.Drawing.Point(114, 62);
            this.txtNtripAddress1.Name = "txtNtripAddress1";
            this.txtNtripAddress1.Size = new System.Drawing.Size(110, 20);
            this.txtNtripAddress1.TabIndex = 22;
            this.txtNtripAddress1.Text = "-";
            // 
            // txtNtripName1
            // 
            this.txtNtripName1.Enabled = false;
            this.txtNtripName1.Location = new System.Drawing.Point(114, 36);
            this.txtNtripName1.Name = "txtNtripName1";
            this.txtNtripName1.Size = new System.Drawing.Size(110, 20);
            this.txtNtripName1.TabIndex = 21;
            this.txtNtripName1.Text = "-";
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(244, 12);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(59, 14);
            this.label14.TabIndex = 0;
            this.label14.Text = "Stream:";
            this.label14.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tpServer2
            // 
            this.tpServer2.Controls.Add(this.label22);
            this.tpServer2.Controls.Add(this.btnTestServer2);
            this.tpServer2.Controls.Add(this.numNtripPort2);
            this.tpServer2.Controls.Add(this.cmbNtripCountry2);
            this.tpServer2.Controls.Add(this.cmbNtripCaster2);
            this.tpServer2.Controls.Add(this.cmbDicoType2);
            this.tpServer2.Controls.Add(this.cmbStream2);
            this.tpServer2.Controls.Add(this.txtNtripAddress2);
            this.tpServer2.Controls.Add(this.txtNtripName2);
            this.tpServer2.Controls.Add(this.txtUsername2);
            this.tpServer2.Controls.Add(this.label1);
            this.tpServer2.Controls.Add(this.label3);
            this.tpServer2.Controls.Add(this.label5);
            this.tpServer2.Controls.Add(this.txtPassword2);
            this.tpServer2.Controls.Add(this.label16);
            this.tpServer2.Controls.Add(this.label15);
            this.tpServer2.Controls.Add(this.label17);
            this.tpServer2.Controls.Add(this.label4);
            this.tpServer2.Location = new System.Drawing.Point(4, 22);
            this.tpServer2.Name = "tpServer2";
            this.tpServer2.Padding = new System.Windows.Forms.Padding(3);
            this.tpServer2.Size = new System.Drawing.Size(472, 117);
            this.tpServer2.TabIndex = 1;
            this.tpServer2.Text = "Server 2";
            this.tpServer2.UseVisualStyleBackColor = true;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(244, 12);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(59, 14);
            this.label22.TabIndex = 30;
            this.label22.Text = "Stream:";
            this.label22.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnTestServer2
            // 
            this.btnTestServer2.Image = global::ObroRix.Configurator.Properties.Resources.gear;
            this.btnTestServer2.Location = new System.Drawing.Point(7, 84);
            this.btnTestServer2.Name = "btnTestServer2";
            this.btnTestServer2.Size = new System.Drawing.Size(28, 28);
            this.btnTestServer2.TabIndex = 29;
            this.btnTestServer2.UseVisualStyleBackColor = true;
            this.btnTestServer2.Click += new System.EventHandler(this.btnTestServer2_Click);
            // 
            // numNtripPort2
            // 
            this.numNtripPort2.Location = new System.Drawing.Point(114, 88);
            this.numNtripPort2.Maximum = new decimal(new int[] {
            65536,
            0,
            0,
            0});
            this.numNtripPort2.Name = "numNtripPort2";
            this.numNtripPort2.Size = new System.Drawing.Size(68, 20);
            this.numNtripPort2.TabIndex = 27;
            // 
            // cmbNtripCountry2
            // 
            this.cmbNtripCountry2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNtripCountry2.Location = new System.Drawing.Point(68, 9);
            this.cmbNtripCountry2.Name = "cmbNtripCountry2";
            this.cmbNtripCountry2.Size = new System.Drawing.Size(40, 21);
            this.cmbNtripCountry2.TabIndex = 20;
            this.cmbNtripCountry2.SelectedIndexChanged += new System.EventHandler(this.cmbNtripCountry2_SelectedIndexChanged);
            // 
            // cmbNtripCaster2
            // 
            this.cmbNtripCaster2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNtripCaster2.Location = new System.Drawing.Point(114, 9);
            this.cmbNtripCaster2.Name = "cmbNtripCaster2";
            this.cmbNtripCaster2.Size = new System.Drawing.Size(110, 21);
            this.cmbNtripCaster2.TabIndex = 20;
            this.cmbNtripCaster2.SelectedIndexChanged += new System.EventHandler(this.cmbNtripCaster2_SelectedIndexChanged);
            // 
            // cmbDicoType2
            // 
            this.cmbDicoType2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDicoType2.Location = new System.Drawing.Point(346, 88);
            this.cmbDicoType2.Name = "cmbDicoType2";
            this.cmbDicoType2.Size = new System.Drawing.Size(110, 21);
            this.cmbDicoType2.TabIndex = 21;
            // 
            // cmbStream2
            // 
            this.cmbStream2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStream2.Location = new System.Drawing.Point(309, 9);
            this.cmbStream2.Name = "cmbStream2";
            this.cmbStream2.Size = new System.Drawing.Size(147, 21);
            this.cmbStream2.TabIndex = 21;
            this.cmbStream2.SelectedIndexChanged += new System.EventHandler(this.cmbStream2_SelectedIndexChanged);
            // 
            // txtNtripAddress2
            // 
            this.txtNtripAddress2.Location = new System.Drawing.Point(114, 62);
            this.txtNtripAddress2.Name = "txtNtripAddress2";
            this.txtNtripAddress2.Size = new System.Drawing.Size(110, 20);
            this.txtNtripAddress2.TabIndex = 25;
            this.txtNtripAddress2.Text = "-";
            // 
            // txtNtripName2
            // 
            this.txtNtripName2.Location = new System.Drawing.Point(114, 36);
            this.txtNtripName2.Name = "txtNtripName2";
            this.txtNtripName2.Size = new System.Drawing.Size(110, 20);
            this.txtNtripName2.TabIndex = 25;
            this.txtNtripName2.Text = "-";
            // 
            // txtUsername2
            // 
            this.txtUsername2.Location = new System.Drawing.Point(346, 36);
            this.txtUsername2.Name = "txtUsername2";
            this.txtUsername2.Size = new System.Drawing.Size(110, 20);
            this.txtUsername2.TabIndex = 25;
            this.txtUsername2.Text = "-";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(245, 65);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "Wachtwoord:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(245, 39);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(96, 14);
            this.label3.TabIndex = 0;
            this.label3.Text = "Gebruikersnaam:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(245, 91);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(96, 14);
            this.label5.TabIndex = 0;
            this.label5.Text = "DiCo Type:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtPassword2
            // 
            this.txtPassword2.Location = new System.Drawing.Point(346, 62);
            this.txtPassword2.Name = "txtPassword2";
            this.txtPassword2.Size = new System.Drawing.Size(110, 20);
            this.txtPassword2.TabIndex = 26;
            this.txtPassword2.Text = "-";
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(12, 91);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(96, 14);
            this.label16.TabIndex = 0;
            this.label16.Text = "Port:";
            this.label16.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(12, 65);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(96, 14);
            this.label15.TabIndex = 0;
            this.label15.Text = "Address:";
            this.label15.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(14, 12);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(50, 14);
            this.label17.TabIndex = 0;
            this.label17.Text = "Caster:";
            this.label17.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 39);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(96, 14);
            this.label4.TabIndex = 0;
            this.label4.Text = "Name:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // chkMonitorDiffAge
            // 
            this.chkMonitorDiffAge.Enabled = false;
            this.chkMonitorDiffAge.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkMonitorDiffAge.Location = new System.Drawing.Point(23, 76);
            this.chkMonitorDiffAge.Name = "chkMonitorDiffAge";
            this.chkMonitorDiffAge.Size = new System.Drawing.Size(244, 16);
            this.chkMonitorDiffAge.TabIndex = 11;
            this.chkMonitorDiffAge.TabStop = false;
            this.chkMonitorDiffAge.Text = "Monitor differential age";
            this.chkMonitorDiffAge.CheckedChanged += new System.EventHandler(this.chkMonitorDiffAge_CheckedChanged);
            // 
            // numNtripMaxDiffAge
            // 
            this.numNtripMaxDiffAge.Enabled = false;
            this.numNtripMaxDiffAge.Location = new System.Drawing.Point(437, 90);
            this.numNtripMaxDiffAge.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numNtripMaxDiffAge.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numNtripMaxDiffAge.Name = "numNtripMaxDiffAge";
            this.numNtripMaxDiffAge.Size = new System.Drawing.Size(58, 20);
            this.numNtripMaxDiffAge.TabIndex = 24;
            this.numNtripMaxDiffAge.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(335, 92);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(96, 14);
            this.label19.TabIndex = 16;
            this.label19.Text = "Max. diff. age:";
            this.label19.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.chkAutoEnableFilter);
            this.tabPage6.Controls.Add(this.chkAscLog);
            this.tabPage6.Controls.Add(this.chkBlfLog);
            this.tabPage6.Controls.Add(this.chkCanLog);
            this.tabPage6.Controls.Add(this.label6);
            this.tabPage6.Controls.Add(this.cmbCanHardware);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(510, 295);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "CAN";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // chkAutoEnableFilter
            // 
            this.chkAutoEnableFilter.Enabled = false;
            this.chkAutoEnableFilter.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkAutoEnableFilter.Location = new System.Drawing.Point(17, 56);
            this.chkAutoEnableFilter.Name = "chkAutoEnableFilter";
            this.chkAutoEnableFilter.Size = new System.Drawing.Size(206, 16);
            this.chkAutoEnableFilter.TabIndex = 10;
            this.chkAutoEnableFilter.Text = "Auto-enable CAN filter";
            // 
            // chkAscLog
            // 
            this.chkAscLog.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkAscLog.Location = new System.Drawing.Point(17, 122);
            this.chkAscLog.Name = "chkAscLog";
            this.chkAscLog.Size = new System.Drawing.Size(206, 16);
            this.chkAscLog.TabIndex = 9;
            this.chkAscLog.Text = "Log raw CAN data (*.asc)";
            this.chkAscLog.CheckedChanged += new System.EventHandler(this.chkAscLog_CheckedChanged);
            // 
            // chkBlfLog
            // 
            this.chkBlfLog.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkBlfLog.Location = new System.Drawing.Point(17, 100);
            this.chkBlfLog.Name = "chkBlfLog";
            this.chkBlfLog.Size = new System.Drawing.Size(206, 16);
            this.chkBlfLog.TabIndex = 9;
            this.chkBlfLog.Text = "Log raw CAN data (*.blf)";
            this.chkBlfLog.CheckedChanged += new System.EventHandler(this.chkBlfLog_CheckedChanged);
            // 
            // chkCanLog
            // 
            this.chkCanLog.Checked = true;
            this.chkCanLog.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCanLog.Enabled = false;
            this.chkCanLog.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkCanLog.Location = new System.Drawing.Point(17, 78);
            this.chkCanLog.Name = "chkCanLog";
            this.chkCanLog.Size = new System.Drawing.Size(206, 16);
            this.chkCanLog.TabIndex = 8;
            this.chkCanLog.Text = "Diagnostic logging";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(14, 19);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(96, 14);
            this.label6.TabIndex = 0;
            this.label6.Text = "Hardware:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmbCanHardware
            // 
            this.cmbCanHardware.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCanHardware.Location = new System.Drawing.Point(116, 16);
            this.cmbCanHardware.Name = "cmbCanHardware";
            this.cmbCanHardware.Size = new System.Drawing.Size(107, 21);
            this.cmbCanHardware.TabIndex = 5;
            this.cmbCanHardware.SelectedIndexChanged += new System.EventHandler(this.cmbCanHardware_SelectedIndexChanged);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.pnlDiagnostics);
            this.tabPage5.Controls.Add(this.chkBinLog);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(510, 295);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "DEBUG";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // pnlDiagnostics
            // 
            this.pnlDiagnostics.Controls.Add(this.chkProcInfo);
            this.pnlDiagnostics.Controls.Add(this.chkVehPosAux);
            this.pnlDiagnostics.Controls.Add(this.chkImuSensorsAux);
            this.pnlDiagnostics.Controls.Add(this.chkAttitudeAux);
            this.pnlDiagnostics.Controls.Add(this.chkCtrlOutMain);
            this.pnlDiagnostics.Controls.Add(this.chkVehPosMain);
            this.pnlDiagnostics.Controls.Add(this.chkAnalogIn);
            this.pnlDiagnostics.Controls.Add(this.chkImuSensorsMain);
            this.pnlDiagnostics.Controls.Add(this.chkAttitudeMain);
            this.pnlDiagnostics.Controls.Add(this.numBinLogInterval);
            this.pnlDiagnostics.Controls.Add(this.chkCtrlOutAux);
            this.pnlDiagnostics.Controls.Add(this.label13);
            this.pnlDiagnostics.Controls.Add(this.label12);
            this.pnlDiagnostics.Enabled = false;
            this.pnlDiagnostics.Location = new System.Drawing.Point(19, 39);
            this.pnlDiagnostics.Name = "pnlDiagnostics";
            this.pnlDiagnostics.Size = new System.Drawing.Size(348, 183);
            this.pnlDiagnostics.TabIndex = 16;
            // 
            // chkProcInfo
            // 
            this.chkProcInfo.AutoSize = true;
            this.chkProcInfo.Location = new System.Drawing.Point(4, 39);
            this.chkProcInfo.Name = "chkProcInfo";
            this.chkProcInfo.Size = new System.Drawing.Size(84, 17);
            this.chkProcInfo.TabIndex = 17;
            this.chkProcInfo.Text = "Process info";
            this.chkProcInfo.UseVisualStyleBackColor = true;
            // 
            // chkVehPosAux
            // 
            this.chkVehPosAux.AutoSize = true;
            this.chkVehPosAux.Location = new System.Drawing.Point(4, 108);
            this.chkVehPosAux.Name = "chkVehPosAux";
            this.chkVehPosAux.Size = new System.Drawing.Size(131, 17);
            this.chkVehPosAux.TabIndex = 16;
            this.chkVehPosAux.Text = "Vehicle positions (aux)";
            this.chkVehPosAux.UseVisualStyleBackColor = true;
            // 
            // chkImuSensorsAux
            // 
            this.chkImuSensorsAux.AutoSize = true;
            this.chkImuSensorsAux.Location = new System.Drawing.Point(170, 108);
            this.chkImuSensorsAux.Name = "chkImuSensorsAux";
            this.chkImuSensorsAux.Size = new System.Drawing.Size(111, 17);
            this.chkImuSensorsAux.TabIndex = 15;
            this.chkImuSensorsAux.Text = "IMU sensors (aux)";
            this.chkImuSensorsAux.UseVisualStyleBackColor = true;
            // 
            // chkAttitudeAux
            // 
            this.chkAttitudeAux.AutoSize = true;
            this.chkAttitudeAux.Location = new System.Drawing.Point(170, 62);
            this.chkAttitudeAux.Name = "chkAttitudeAux";
            this.chkAttitudeAux.Size = new System.Drawing.Size(88, 17);
            this.chkAttitudeAux.TabIndex = 15;
            this.chkAttitudeAux.Text = "Attitude (aux)";
            this.chkAttitudeAux.UseVisualStyleBackColor = true;
            // 
            // chkCtrlOutMain
            // 
            this.chkCtrlOutMain.AutoSize = true;
            this.chkCtrlOutMain.Location = new System.Drawing.Point(4, 131);
            this.chkCtrlOutMain.Name = "chkCtrlOutMain";
            this.chkCtrlOutMain.Size = new System.Drawing.Size(123, 17);
            this.chkCtrlOutMain.TabIndex = 14;
            this.chkCtrlOutMain.Text = "Control output (main)";
            this.chkCtrlOutMain.UseVisualStyleBackColor = true;
            // 
            // chkVehPosMain
            // 
            this.chkVehPosMain.AutoSize = true;
            this.chkVehPosMain.Location = new System.Drawing.Point(4, 85);
            this.chkVehPosMain.Name = "chkVehPosMain";
            this.chkVehPosMain.Size = new System.Drawing.Size(136, 17);
            this.chkVehPosMain.TabIndex = 14;
            this.chkVehPosMain.Text = "Vehicle positions (main)";
            this.chkVehPosMain.UseVisualStyleBackColor = true;
            // 
            // chkAnalogIn
            // 
            this.chkAnalogIn.AutoSize = true;
            this.chkAnalogIn.Location = new System.Drawing.Point(4, 62);
            this.chkAnalogIn.Name = "chkAnalogIn";
            this.chkAnalogIn.Size = new System.Drawing.Size(90, 17);
            this.chkAnalogIn.TabIndex = 14;
            this.chkAnalogIn.Text = "Analog inputs";
            this.chkAnalogIn.UseVisualStyleBackColor = true;
            // 
            // chkImuSensorsMain
            // 
            this.chkImuSensorsMain.AutoSize = true;
            this.chkImuSensorsMain.Location = new System.Drawing.Point(170, 85);
            this.chkImuSensorsMain.Name = "chkImuSensorsMain";
            this.chkImuSensorsMain.Size = new System.Drawing.Size(116, 17);
            this.chkImuSensorsMain.TabIndex = 14;
            this.chkImuSensorsMain.Text = "IMU sensors (main)";
            this.chkImuSensorsMain.UseVisualStyleBackColor = true;
            // 
            // chkAttitudeMain
            // 
            this.chkAttitudeMain.AutoSize = true;
            this.chkAttitudeMain.Location = new System.Drawing.Point(170, 39);
            this.chkAttitudeMain.Name = "chkAttitudeMain";
            this.chkAttitudeMain.Size = new System.Drawing.Size(93, 17);
            this.chkAttitudeMain.TabIndex = 14;
            this.chkAttitudeMain.Text = "Attitude (main)";
            this.chkAttitudeMain.UseVisualStyleBackColor = true;
            // 
            // numBinLogInterval
            // 
            this.numBinLogInterval.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numBinLogInterval.Location = new System.Drawing.Point(52, 3);
            this.numBinLogInterval.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.numBinLogInterval.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numBinLogInterval.Name = "numBinLogInterval";
            this.numBinLogInterval.Size = new System.Drawing.Size(52, 20);
            this.numBinLogInterval.TabIndex = 12;
            this.numBinLogInterval.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // chkCtrlOutAux
            // 
            this.chkCtrlOutAux.AutoSize = true;
            this.chkCtrlOutAux.Location = new System.Drawing.Point(4, 154);
            this.chkCtrlOutAux.Name = "chkCtrlOutAux";
            this.chkCtrlOutAux.Size = new System.Drawing.Size(118, 17);
            this.chkCtrlOutAux.TabIndex = 14;
            this.chkCtrlOutAux.Text = "Control output (aux)";
            this.chkCtrlOutAux.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(106, 7);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(32, 13);
            this.label13.TabIndex = 13;
            this.label13.Text = "msec";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(1, 7);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(45, 13);
            this.label12.TabIndex = 13;
            this.label12.Text = "Interval:";
            // 
            // chkBinLog
            // 
            this.chkBinLog.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkBinLog.Location = new System.Drawing.Point(23, 17);
            this.chkBinLog.Name = "chkBinLog";
            this.chkBinLog.Size = new System.Drawing.Size(104, 16);
            this.chkBinLog.TabIndex = 7;
            this.chkBinLog.Text = "Inschakelen";
            this.chkBinLog.CheckedChanged += new System.EventHandler(this.chkBinLog_CheckedChanged);
            // 
            // frmSystemSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(539, 377);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.txtModifiedPerson);
            this.Controls.Add(this.txtModifiedDate);
            this.Controls.Add(this.lblLastChange);
            this.Controls.Add(this.btnSave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmSystemSettings";
            this.Text = "Systeem instellingen";
            this.grpGPS.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numMaxDiffAge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBaselineWarning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGGAInterval)).EndInit();
            this.grpRadio.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.grpMisc.ResumeLayout(false);
            this.gpbHardware.ResumeLayout(false);
            this.grpTerminalId.ResumeLayout(false);
            this.grpTerminalId.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabNTRIP.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tpServer1.ResumeLayout(false);
            this.tpServer1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numNtripPort1)).EndInit();
            this.tpServer2.ResumeLayout(false);
            this.tpServer2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numNtripPort2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNtripMaxDiffAge)).EndInit();
            this.tabPage6.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.pnlDiagnostics.ResumeLayout(false);
            this.pnlDiagnostics.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numBinLogInterval)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
