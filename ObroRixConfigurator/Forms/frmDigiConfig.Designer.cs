namespace ObroRix.Configurator.Forms
{
    partial class frmDigiConfig
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDigiConfig));
            this.lblUserBandSelection = new System.Windows.Forms.Label();
            this.lblUserCarrierSelection = new System.Windows.Forms.Label();
            this.lblMobileNetworkCode = new System.Windows.Forms.Label();
            this.lblTemperature = new System.Windows.Forms.Label();
            this.lblMultiSimEnabled = new System.Windows.Forms.Label();
            this.lblQuality = new System.Windows.Forms.Label();
            this.lblFirmwareVersion = new System.Windows.Forms.Label();
            this.lblTotalBytesReceived = new System.Windows.Forms.Label();
            this.lblTotalBytesSend = new System.Windows.Forms.Label();
            this.lblMobileIPaddress = new System.Windows.Forms.Label();
            this.lblNetworkName = new System.Windows.Forms.Label();
            this.lblSimIccid = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.lblActiveSim = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.lblRegistrationStatus = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.lblSimType = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.lblPinStatus = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lblConnectionType = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lblSignalStrength = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnDisconnectDigi = new System.Windows.Forms.Button();
            this.btnConnectDigi1 = new System.Windows.Forms.Button();
            this.tmrRefresh = new System.Windows.Forms.Timer(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpMobileStats = new System.Windows.Forms.TabPage();
            this.tpPppStats = new System.Windows.Forms.TabPage();
            this.label19 = new System.Windows.Forms.Label();
            this.lblLastResetReason = new System.Windows.Forms.Label();
            this.lblSurelinkResets = new System.Windows.Forms.Label();
            this.lblNonAdminResets = new System.Windows.Forms.Label();
            this.lblAdminResets = new System.Windows.Forms.Label();
            this.lblServiceResets = new System.Windows.Forms.Label();
            this.lblCarrierResets = new System.Windows.Forms.Label();
            this.lblIdleResets = new System.Windows.Forms.Label();
            this.lblSessionUptime = new System.Windows.Forms.Label();
            this.lblMobilePeerAddress = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.tpDeviceInfo = new System.Windows.Forms.TabPage();
            this.label33 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.lblMacAddress = new System.Windows.Forms.Label();
            this.lblProduct = new System.Windows.Forms.Label();
            this.lblSoftwareRevision = new System.Windows.Forms.Label();
            this.tpSimStats = new System.Windows.Forms.TabPage();
            this.gpbSim2 = new System.Windows.Forms.GroupBox();
            this.label60 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.lblSim2Installed = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.lblSim2PinStatus = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.lblSim2Imsi = new System.Windows.Forms.Label();
            this.lblSim2Iccid = new System.Windows.Forms.Label();
            this.lblSim2PhoneNumber = new System.Windows.Forms.Label();
            this.gpbSim1 = new System.Windows.Forms.GroupBox();
            this.label49 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.lblSim1PhoneNumber = new System.Windows.Forms.Label();
            this.lblSim1Iccid = new System.Windows.Forms.Label();
            this.lblSim1Imsi = new System.Windows.Forms.Label();
            this.lblSim1PinStatus = new System.Windows.Forms.Label();
            this.lblSim1Installed = new System.Windows.Forms.Label();
            this.tpSimSettings = new System.Windows.Forms.TabPage();
            this.btnRefreshSimSettings = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.txtSim1PinCode = new System.Windows.Forms.MaskedTextBox();
            this.cmbSim1NetworkProvider = new System.Windows.Forms.ComboBox();
            this.cmbSim1CountryCode = new System.Windows.Forms.ComboBox();
            this.chkSim1UserDefinedProvider = new System.Windows.Forms.CheckBox();
            this.cmbSim1BandSelection = new System.Windows.Forms.ComboBox();
            this.txtSim1APN = new System.Windows.Forms.TextBox();
            this.txtSim1Password = new System.Windows.Forms.TextBox();
            this.txtSim1Login = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtSim2PinCode = new System.Windows.Forms.MaskedTextBox();
            this.chkSim2UserDefinedProvider = new System.Windows.Forms.CheckBox();
            this.cmbSim2NetworkProvider = new System.Windows.Forms.ComboBox();
            this.cmbSim2CountryCode = new System.Windows.Forms.ComboBox();
            this.cmbSim2BandSelection = new System.Windows.Forms.ComboBox();
            this.txtSim2Password = new System.Windows.Forms.TextBox();
            this.txtSim2APN = new System.Windows.Forms.TextBox();
            this.txtSim2Login = new System.Windows.Forms.TextBox();
            this.btnSaveSimSettings = new System.Windows.Forms.Button();
            this.label39 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.tpSimSelection = new System.Windows.Forms.TabPage();
            this.btnDefaultSimSelectionSettings = new System.Windows.Forms.Button();
            this.btnSaveSimSelectionSettings = new System.Windows.Forms.Button();
            this.label50 = new System.Windows.Forms.Label();
            this.cmbSimSlot = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chkSwitchMaxTime = new System.Windows.Forms.CheckBox();
            this.chkSwitchIdleTime = new System.Windows.Forms.CheckBox();
            this.label48 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.chkSwitchDropped = new System.Windows.Forms.CheckBox();
            this.numSwitchMaxTime = new System.Windows.Forms.NumericUpDown();
            this.numSwitchIdleTime = new System.Windows.Forms.NumericUpDown();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label44 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.numConnectionAttempts = new System.Windows.Forms.NumericUpDown();
            this.numRegisterTime = new System.Windows.Forms.NumericUpDown();
            this.chkConnectAttempts = new System.Windows.Forms.CheckBox();
            this.chkSwitchRoaming = new System.Windows.Forms.CheckBox();
            this.chkRegisterTime = new System.Windows.Forms.CheckBox();
            this.cmbDigiSelector = new System.Windows.Forms.ComboBox();
            this.btnReboot = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tabControl1.SuspendLayout();
            this.tpMobileStats.SuspendLayout();
            this.tpPppStats.SuspendLayout();
            this.tpDeviceInfo.SuspendLayout();
            this.tpSimStats.SuspendLayout();
            this.gpbSim2.SuspendLayout();
            this.gpbSim1.SuspendLayout();
            this.tpSimSettings.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tpSimSelection.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSwitchMaxTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSwitchIdleTime)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numConnectionAttempts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRegisterTime)).BeginInit();
            this.SuspendLayout();
            // 
            // lblUserBandSelection
            // 
            this.lblUserBandSelection.Location = new System.Drawing.Point(134, 221);
            this.lblUserBandSelection.Name = "lblUserBandSelection";
            this.lblUserBandSelection.Size = new System.Drawing.Size(200, 16);
            this.lblUserBandSelection.TabIndex = 1;
            this.lblUserBandSelection.Text = "N/A";
            // 
            // lblUserCarrierSelection
            // 
            this.lblUserCarrierSelection.Location = new System.Drawing.Point(134, 205);
            this.lblUserCarrierSelection.Name = "lblUserCarrierSelection";
            this.lblUserCarrierSelection.Size = new System.Drawing.Size(200, 16);
            this.lblUserCarrierSelection.TabIndex = 1;
            this.lblUserCarrierSelection.Text = "N/A";
            // 
            // lblMobileNetworkCode
            // 
            this.lblMobileNetworkCode.Location = new System.Drawing.Point(134, 189);
            this.lblMobileNetworkCode.Name = "lblMobileNetworkCode";
            this.lblMobileNetworkCode.Size = new System.Drawing.Size(200, 16);
            this.lblMobileNetworkCode.TabIndex = 1;
            this.lblMobileNetworkCode.Text = "N/A";
            // 
            // lblTemperature
            // 
            this.lblTemperature.Location = new System.Drawing.Point(134, 173);
            this.lblTemperature.Name = "lblTemperature";
            this.lblTemperature.Size = new System.Drawing.Size(200, 16);
            this.lblTemperature.TabIndex = 1;
            this.lblTemperature.Text = "N/A";
            // 
            // lblMultiSimEnabled
            // 
            this.lblMultiSimEnabled.Location = new System.Drawing.Point(134, 109);
            this.lblMultiSimEnabled.Name = "lblMultiSimEnabled";
            this.lblMultiSimEnabled.Size = new System.Drawing.Size(200, 16);
            this.lblMultiSimEnabled.TabIndex = 1;
            this.lblMultiSimEnabled.Text = "N/A";
            // 
            // lblQuality
            // 
            this.lblQuality.Location = new System.Drawing.Point(134, 29);
            this.lblQuality.Name = "lblQuality";
            this.lblQuality.Size = new System.Drawing.Size(200, 16);
            this.lblQuality.TabIndex = 1;
            this.lblQuality.Text = "N/A";
            // 
            // lblFirmwareVersion
            // 
            this.lblFirmwareVersion.Location = new System.Drawing.Point(134, 13);
            this.lblFirmwareVersion.Name = "lblFirmwareVersion";
            this.lblFirmwareVersion.Size = new System.Drawing.Size(200, 16);
            this.lblFirmwareVersion.TabIndex = 1;
            this.lblFirmwareVersion.Text = "N/A";
            // 
            // lblTotalBytesReceived
            // 
            this.lblTotalBytesReceived.Location = new System.Drawing.Point(134, 62);
            this.lblTotalBytesReceived.Name = "lblTotalBytesReceived";
            this.lblTotalBytesReceived.Size = new System.Drawing.Size(200, 16);
            this.lblTotalBytesReceived.TabIndex = 1;
            this.lblTotalBytesReceived.Text = "N/A";
            // 
            // lblTotalBytesSend
            // 
            this.lblTotalBytesSend.Location = new System.Drawing.Point(134, 46);
            this.lblTotalBytesSend.Name = "lblTotalBytesSend";
            this.lblTotalBytesSend.Size = new System.Drawing.Size(200, 16);
            this.lblTotalBytesSend.TabIndex = 1;
            this.lblTotalBytesSend.Text = "N/A";
            // 
            // lblMobileIPaddress
            // 
            this.lblMobileIPaddress.Location = new System.Drawing.Point(134, 13);
            this.lblMobileIPaddress.Name = "lblMobileIPaddress";
            this.lblMobileIPaddress.Size = new System.Drawing.Size(200, 16);
            this.lblMobileIPaddress.TabIndex = 1;
            this.lblMobileIPaddress.Text = "N/A";
            // 
            // lblNetworkName
            // 
            this.lblNetworkName.Location = new System.Drawing.Point(134, 157);
            this.lblNetworkName.Name = "lblNetworkName";
            this.lblNetworkName.Size = new System.Drawing.Size(200, 16);
            this.lblNetworkName.TabIndex = 1;
            this.lblNetworkName.Text = "N/A";
            // 
            // lblSimIccid
            // 
            this.lblSimIccid.Location = new System.Drawing.Point(134, 141);
            this.lblSimIccid.Name = "lblSimIccid";
            this.lblSimIccid.Size = new System.Drawing.Size(200, 16);
            this.lblSimIccid.TabIndex = 1;
            this.lblSimIccid.Text = "N/A";
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(6, 221);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(122, 16);
            this.label17.TabIndex = 1;
            this.label17.Text = "User Band Selection:";
            this.label17.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblActiveSim
            // 
            this.lblActiveSim.Location = new System.Drawing.Point(134, 125);
            this.lblActiveSim.Name = "lblActiveSim";
            this.lblActiveSim.Size = new System.Drawing.Size(200, 16);
            this.lblActiveSim.TabIndex = 1;
            this.lblActiveSim.Text = "N/A";
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(6, 205);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(122, 16);
            this.label15.TabIndex = 1;
            this.label15.Text = "User Carrier Selection:";
            this.label15.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblRegistrationStatus
            // 
            this.lblRegistrationStatus.Location = new System.Drawing.Point(134, 93);
            this.lblRegistrationStatus.Name = "lblRegistrationStatus";
            this.lblRegistrationStatus.Size = new System.Drawing.Size(200, 16);
            this.lblRegistrationStatus.TabIndex = 1;
            this.lblRegistrationStatus.Text = "N/A";
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(6, 189);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(122, 16);
            this.label18.TabIndex = 1;
            this.label18.Text = "Mobile Network Code:";
            this.label18.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSimType
            // 
            this.lblSimType.Location = new System.Drawing.Point(134, 77);
            this.lblSimType.Name = "lblSimType";
            this.lblSimType.Size = new System.Drawing.Size(200, 16);
            this.lblSimType.TabIndex = 1;
            this.lblSimType.Text = "N/A";
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(6, 173);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(122, 16);
            this.label16.TabIndex = 1;
            this.label16.Text = "Temperature:";
            this.label16.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblPinStatus
            // 
            this.lblPinStatus.Location = new System.Drawing.Point(134, 61);
            this.lblPinStatus.Name = "lblPinStatus";
            this.lblPinStatus.Size = new System.Drawing.Size(200, 16);
            this.lblPinStatus.TabIndex = 1;
            this.lblPinStatus.Text = "N/A";
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(6, 109);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(122, 16);
            this.label14.TabIndex = 1;
            this.label14.Text = "Multi-SIM Enabled:";
            this.label14.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblConnectionType
            // 
            this.lblConnectionType.Location = new System.Drawing.Point(134, 45);
            this.lblConnectionType.Name = "lblConnectionType";
            this.lblConnectionType.Size = new System.Drawing.Size(200, 16);
            this.lblConnectionType.TabIndex = 1;
            this.lblConnectionType.Text = "N/A";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(6, 29);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(122, 16);
            this.label12.TabIndex = 1;
            this.label12.Text = "Quality:";
            this.label12.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSignalStrength
            // 
            this.lblSignalStrength.Location = new System.Drawing.Point(134, 13);
            this.lblSignalStrength.Name = "lblSignalStrength";
            this.lblSignalStrength.Size = new System.Drawing.Size(200, 16);
            this.lblSignalStrength.TabIndex = 1;
            this.lblSignalStrength.Text = "N/A";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(3, 13);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(122, 16);
            this.label10.TabIndex = 1;
            this.label10.Text = "Firmware Version:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(6, 62);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(122, 16);
            this.label13.TabIndex = 1;
            this.label13.Text = "Total Rx Bytes:";
            this.label13.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(6, 46);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(122, 16);
            this.label11.TabIndex = 1;
            this.label11.Text = "Total Tx Bytes:";
            this.label11.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(6, 13);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(122, 16);
            this.label9.TabIndex = 1;
            this.label9.Text = "Mobile IP Address:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(6, 157);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(122, 16);
            this.label8.TabIndex = 1;
            this.label8.Text = "Network Name:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(6, 141);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(122, 16);
            this.label7.TabIndex = 1;
            this.label7.Text = "SIM ICCID:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(6, 125);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(122, 16);
            this.label6.TabIndex = 1;
            this.label6.Text = "Active SIM:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(6, 93);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(122, 16);
            this.label5.TabIndex = 1;
            this.label5.Text = "Registration Status:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(6, 77);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(122, 16);
            this.label4.TabIndex = 1;
            this.label4.Text = "SIM Type:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(6, 61);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(122, 16);
            this.label3.TabIndex = 1;
            this.label3.Text = "Pin Status:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(6, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(122, 16);
            this.label2.TabIndex = 1;
            this.label2.Text = "Connection Type:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(6, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(122, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "Signal Strength:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnDisconnectDigi
            // 
            this.btnDisconnectDigi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDisconnectDigi.Enabled = false;
            this.btnDisconnectDigi.Location = new System.Drawing.Point(276, 356);
            this.btnDisconnectDigi.Name = "btnDisconnectDigi";
            this.btnDisconnectDigi.Size = new System.Drawing.Size(75, 23);
            this.btnDisconnectDigi.TabIndex = 0;
            this.btnDisconnectDigi.Text = "Disconnect";
            this.btnDisconnectDigi.UseVisualStyleBackColor = true;
            this.btnDisconnectDigi.Click += new System.EventHandler(this.btnDisconnectDigi_Click);
            // 
            // btnConnectDigi1
            // 
            this.btnConnectDigi1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnConnectDigi1.Location = new System.Drawing.Point(195, 356);
            this.btnConnectDigi1.Name = "btnConnectDigi1";
            this.btnConnectDigi1.Size = new System.Drawing.Size(75, 23);
            this.btnConnectDigi1.TabIndex = 0;
            this.btnConnectDigi1.Text = "Connect";
            this.btnConnectDigi1.UseVisualStyleBackColor = true;
            this.btnConnectDigi1.Click += new System.EventHandler(this.btnConnectDigi1_Click);
            // 
            // tmrRefresh
            // 
            this.tmrRefresh.Interval = 1000;
            this.tmrRefresh.Tick += new System.EventHandler(this.tmrRefresh_Tick);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tpMobileStats);
            this.tabControl1.Controls.Add(this.tpPppStats);
            this.tabControl1.Controls.Add(this.tpDeviceInfo);
            this.tabControl1.Controls.Add(this.tpSimStats);
            this.tabControl1.Controls.Add(this.tpSimSettings);
            this.tabControl1.Controls.Add(this.tpSimSelection);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(542, 329);
            this.tabControl1.TabIndex = 2;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tpMobileStats
            // 
            this.tpMobileStats.Controls.Add(this.label1);
            this.tpMobileStats.Controls.Add(this.label2);
            this.tpMobileStats.Controls.Add(this.lblUserBandSelection);
            this.tpMobileStats.Controls.Add(this.label3);
            this.tpMobileStats.Controls.Add(this.lblUserCarrierSelection);
            this.tpMobileStats.Controls.Add(this.label4);
            this.tpMobileStats.Controls.Add(this.lblMobileNetworkCode);
            this.tpMobileStats.Controls.Add(this.label5);
            this.tpMobileStats.Controls.Add(this.lblTemperature);
            this.tpMobileStats.Controls.Add(this.label6);
            this.tpMobileStats.Controls.Add(this.lblMultiSimEnabled);
            this.tpMobileStats.Controls.Add(this.label7);
            this.tpMobileStats.Controls.Add(this.lblQuality);
            this.tpMobileStats.Controls.Add(this.label8);
            this.tpMobileStats.Controls.Add(this.lblNetworkName);
            this.tpMobileStats.Controls.Add(this.lblSignalStrength);
            this.tpMobileStats.Controls.Add(this.label12);
            this.tpMobileStats.Controls.Add(this.lblSimIccid);
            this.tpMobileStats.Controls.Add(this.lblConnectionType);
            this.tpMobileStats.Controls.Add(this.label17);
            this.tpMobileStats.Controls.Add(this.label14);
            this.tpMobileStats.Controls.Add(this.lblActiveSim);
            this.tpMobileStats.Controls.Add(this.lblPinStatus);
            this.tpMobileStats.Controls.Add(this.label15);
            this.tpMobileStats.Controls.Add(this.label16);
            this.tpMobileStats.Controls.Add(this.lblRegistrationStatus);
            this.tpMobileStats.Controls.Add(this.lblSimType);
            this.tpMobileStats.Controls.Add(this.label18);
            this.tpMobileStats.Location = new System.Drawing.Point(4, 22);
            this.tpMobileStats.Name = "tpMobileStats";
            this.tpMobileStats.Padding = new System.Windows.Forms.Padding(3);
            this.tpMobileStats.Size = new System.Drawing.Size(534, 303);
            this.tpMobileStats.TabIndex = 0;
            this.tpMobileStats.Text = "Mobile Status";
            this.tpMobileStats.UseVisualStyleBackColor = true;
            // 
            // tpPppStats
            // 
            this.tpPppStats.Controls.Add(this.label19);
            this.tpPppStats.Controls.Add(this.label9);
            this.tpPppStats.Controls.Add(this.lblLastResetReason);
            this.tpPppStats.Controls.Add(this.lblSurelinkResets);
            this.tpPppStats.Controls.Add(this.lblNonAdminResets);
            this.tpPppStats.Controls.Add(this.lblAdminResets);
            this.tpPppStats.Controls.Add(this.lblServiceResets);
            this.tpPppStats.Controls.Add(this.lblCarrierResets);
            this.tpPppStats.Controls.Add(this.lblIdleResets);
            this.tpPppStats.Controls.Add(this.lblSessionUptime);
            this.tpPppStats.Controls.Add(this.lblTotalBytesReceived);
            this.tpPppStats.Controls.Add(this.lblMobilePeerAddress);
            this.tpPppStats.Controls.Add(this.lblMobileIPaddress);
            this.tpPppStats.Controls.Add(this.label11);
            this.tpPppStats.Controls.Add(this.label34);
            this.tpPppStats.Controls.Add(this.label27);
            this.tpPppStats.Controls.Add(this.label26);
            this.tpPppStats.Controls.Add(this.label25);
            this.tpPppStats.Controls.Add(this.label24);
            this.tpPppStats.Controls.Add(this.label23);
            this.tpPppStats.Controls.Add(this.label22);
            this.tpPppStats.Controls.Add(this.label21);
            this.tpPppStats.Controls.Add(this.label13);
            this.tpPppStats.Controls.Add(this.lblTotalBytesSend);
            this.tpPppStats.Location = new System.Drawing.Point(4, 22);
            this.tpPppStats.Name = "tpPppStats";
            this.tpPppStats.Padding = new System.Windows.Forms.Padding(3);
            this.tpPppStats.Size = new System.Drawing.Size(534, 303);
            this.tpPppStats.TabIndex = 1;
            this.tpPppStats.Text = "PPP Status";
            this.tpPppStats.UseVisualStyleBackColor = true;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(6, 29);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(122, 16);
            this.label19.TabIndex = 1;
            this.label19.Text = "Mobile Peer Address:";
            this.label19.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblLastResetReason
            // 
            this.lblLastResetReason.Location = new System.Drawing.Point(134, 190);
            this.lblLastResetReason.Name = "lblLastResetReason";
            this.lblLastResetReason.Size = new System.Drawing.Size(200, 16);
            this.lblLastResetReason.TabIndex = 1;
            this.lblLastResetReason.Text = "N/A";
            // 
            // lblSurelinkResets
            // 
            this.lblSurelinkResets.Location = new System.Drawing.Point(134, 174);
            this.lblSurelinkResets.Name = "lblSurelinkResets";
            this.lblSurelinkResets.Size = new System.Drawing.Size(200, 16);
            this.lblSurelinkResets.TabIndex = 1;
            this.lblSurelinkResets.Text = "N/A";
            // 
            // lblNonAdminResets
            // 
            this.lblNonAdminResets.Location = new System.Drawing.Point(134, 158);
            this.lblNonAdminResets.Name = "lblNonAdminResets";
            this.lblNonAdminResets.Size = new System.Drawing.Size(200, 16);
            this.lblNonAdminResets.TabIndex = 1;
            this.lblNonAdminResets.Text = "N/A";
            // 
            // lblAdminResets
            // 
            this.lblAdminResets.Location = new System.Drawing.Point(134, 142);
            this.lblAdminResets.Name = "lblAdminResets";
            this.lblAdminResets.Size = new System.Drawing.Size(200, 16);
            this.lblAdminResets.TabIndex = 1;
            this.lblAdminResets.Text = "N/A";
            // 
            // lblServiceResets
            // 
            this.lblServiceResets.Location = new System.Drawing.Point(134, 126);
            this.lblServiceResets.Name = "lblServiceResets";
            this.lblServiceResets.Size = new System.Drawing.Size(200, 16);
            this.lblServiceResets.TabIndex = 1;
            this.lblServiceResets.Text = "N/A";
            // 
            // lblCarrierResets
            // 
            this.lblCarrierResets.Location = new System.Drawing.Point(134, 110);
            this.lblCarrierResets.Name = "lblCarrierResets";
            this.lblCarrierResets.Size = new System.Drawing.Size(200, 16);
            this.lblCarrierResets.TabIndex = 1;
            this.lblCarrierResets.Text = "N/A";
            // 
            // lblIdleResets
            // 
            this.lblIdleResets.Location = new System.Drawing.Point(134, 94);
            this.lblIdleResets.Name = "lblIdleResets";
            this.lblIdleResets.Size = new System.Drawing.Size(200, 16);
            this.lblIdleResets.TabIndex = 1;
            this.lblIdleResets.Text = "N/A";
            // 
            // lblSessionUptime
            // 
            this.lblSessionUptime.Location = new System.Drawing.Point(134, 78);
            this.lblSessionUptime.Name = "lblSessionUptime";
            this.lblSessionUptime.Size = new System.Drawing.Size(200, 16);
            this.lblSessionUptime.TabIndex = 1;
            this.lblSessionUptime.Text = "N/A";
            // 
            // lblMobilePeerAddress
            // 
            this.lblMobilePeerAddress.Location = new System.Drawing.Point(134, 29);
            this.lblMobilePeerAddress.Name = "lblMobilePeerAddress";
            this.lblMobilePeerAddress.Size = new System.Drawing.Size(200, 16);
            this.lblMobilePeerAddress.TabIndex = 1;
            this.lblMobilePeerAddress.Text = "N/A";
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(6, 190);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(122, 16);
            this.label34.TabIndex = 1;
            this.label34.Text = "Last Reset Reason:";
            this.label34.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(6, 174);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(122, 16);
            this.label27.TabIndex = 1;
            this.label27.Text = "Surelink Resets:";
            this.label27.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(6, 158);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(122, 16);
            this.label26.TabIndex = 1;
            this.label26.Text = "Non-Admin Resets:";
            this.label26.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(6, 142);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(122, 16);
            this.label25.TabIndex = 1;
            this.label25.Text = "Admin Resets:";
            this.label25.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(6, 126);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(122, 16);
            this.label24.TabIndex = 1;
            this.label24.Text = "Service Resets:";
            this.label24.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(6, 110);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(122, 16);
            this.label23.TabIndex = 1;
            this.label23.Text = "Carrier Resets:";
            this.label23.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(6, 94);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(122, 16);
            this.label22.TabIndex = 1;
            this.label22.Text = "Idle Resets:";
            this.label22.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(6, 78);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(122, 16);
            this.label21.TabIndex = 1;
            this.label21.Text = "Session Uptime:";
            this.label21.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tpDeviceInfo
            // 
            this.tpDeviceInfo.Controls.Add(this.label33);
            this.tpDeviceInfo.Controls.Add(this.label31);
            this.tpDeviceInfo.Controls.Add(this.label29);
            this.tpDeviceInfo.Controls.Add(this.label10);
            this.tpDeviceInfo.Controls.Add(this.lblMacAddress);
            this.tpDeviceInfo.Controls.Add(this.lblProduct);
            this.tpDeviceInfo.Controls.Add(this.lblSoftwareRevision);
            this.tpDeviceInfo.Controls.Add(this.lblFirmwareVersion);
            this.tpDeviceInfo.Location = new System.Drawing.Point(4, 22);
            this.tpDeviceInfo.Name = "tpDeviceInfo";
            this.tpDeviceInfo.Size = new System.Drawing.Size(534, 303);
            this.tpDeviceInfo.TabIndex = 2;
            this.tpDeviceInfo.Text = "Device Info";
            this.tpDeviceInfo.UseVisualStyleBackColor = true;
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(3, 61);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(122, 16);
            this.label33.TabIndex = 1;
            this.label33.Text = "MAC Address:";
            this.label33.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(3, 45);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(122, 16);
            this.label31.TabIndex = 1;
            this.label31.Text = "Product:";
            this.label31.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(3, 29);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(122, 16);
            this.label29.TabIndex = 1;
            this.label29.Text = "Software Revision:";
            this.label29.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblMacAddress
            // 
            this.lblMacAddress.Location = new System.Drawing.Point(134, 61);
            this.lblMacAddress.Name = "lblMacAddress";
            this.lblMacAddress.Size = new System.Drawing.Size(200, 16);
            this.lblMacAddress.TabIndex = 1;
            this.lblMacAddress.Text = "N/A";
            // 
            // lblProduct
            // 
            this.lblProduct.Location = new System.Drawing.Point(134, 45);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new System.Drawing.Size(200, 16);
            this.lblProduct.TabIndex = 1;
            this.lblProduct.Text = "N/A";
            // 
            // lblSoftwareRevision
            // 
            this.lblSoftwareRevision.Location = new System.Drawing.Point(134, 29);
            this.lblSoftwareRevision.Name = "lblSoftwareRevision";
            this.lblSoftwareRevision.Size = new System.Drawing.Size(200, 16);
            this.lblSoftwareRevision.TabIndex = 1;
            this.lblSoftwareRevision.Text = "N/A";
            // 
            // tpSimStats
            // 
            this.tpSimStats.Controls.Add(this.gpbSim2);
            this.tpSimStats.Controls.Add(this.gpbSim1);
            this.tpSimStats.Location = new System.Drawing.Point(4, 22);
            this.tpSimStats.Name = "tpSimStats";
            this.tpSimStats.Size = new System.Drawing.Size(534, 303);
            this.tpSimStats.TabIndex = 6;
            this.tpSimStats.Text = "SIM Status";
            this.tpSimStats.UseVisualStyleBackColor = true;
            // 
            // gpbSim2
            // 
            this.gpbSim2.Controls.Add(this.label60);
            this.gpbSim2.Controls.Add(this.label56);
            this.gpbSim2.Controls.Add(this.label59);
            this.gpbSim2.Controls.Add(this.lblSim2Installed);
            this.gpbSim2.Controls.Add(this.label58);
            this.gpbSim2.Controls.Add(this.lblSim2PinStatus);
            this.gpbSim2.Controls.Add(this.label57);
            this.gpbSim2.Controls.Add(this.lblSim2Imsi);
            this.gpbSim2.Controls.Add(this.lblSim2Iccid);
            this.gpbSim2.Controls.Add(this.lblSim2PhoneNumber);
            this.gpbSim2.Location = new System.Drawing.Point(13, 123);
            this.gpbSim2.Name = "gpbSim2";
            this.gpbSim2.Size = new System.Drawing.Size(330, 105);
            this.gpbSim2.TabIndex = 0;
            this.gpbSim2.TabStop = false;
            this.gpbSim2.Text = "SIM 2";
            // 
            // label60
            // 
            this.label60.Location = new System.Drawing.Point(6, 80);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(89, 16);
            this.label60.TabIndex = 3;
            this.label60.Text = "Phone Number:";
            this.label60.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label56
            // 
            this.label56.Location = new System.Drawing.Point(6, 16);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(89, 16);
            this.label56.TabIndex = 3;
            this.label56.Text = "Installed:";
            this.label56.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label59
            // 
            this.label59.Location = new System.Drawing.Point(6, 64);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(89, 16);
            this.label59.TabIndex = 3;
            this.label59.Text = "ICCID:";
            this.label59.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSim2Installed
            // 
            this.lblSim2Installed.Location = new System.Drawing.Point(101, 16);
            this.lblSim2Installed.Name = "lblSim2Installed";
            this.lblSim2Installed.Size = new System.Drawing.Size(221, 16);
            this.lblSim2Installed.TabIndex = 2;
            this.lblSim2Installed.Text = "N/A";
            // 
            // label58
            // 
            this.label58.Location = new System.Drawing.Point(6, 48);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(89, 16);
            this.label58.TabIndex = 3;
            this.label58.Text = "IMSI:";
            this.label58.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSim2PinStatus
            // 
            this.lblSim2PinStatus.Location = new System.Drawing.Point(101, 32);
            this.lblSim2PinStatus.Name = "lblSim2PinStatus";
            this.lblSim2PinStatus.Size = new System.Drawing.Size(221, 16);
            this.lblSim2PinStatus.TabIndex = 2;
            this.lblSim2PinStatus.Text = "N/A";
            // 
            // label57
            // 
            this.label57.Location = new System.Drawing.Point(6, 32);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(89, 16);
            this.label57.TabIndex = 3;
            this.label57.Text = "Pin Status:";
            this.label57.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSim2Imsi
            // 
            this.lblSim2Imsi.Location = new System.Drawing.Point(101, 48);
            this.lblSim2Imsi.Name = "lblSim2Imsi";
            this.lblSim2Imsi.Size = new System.Drawing.Size(221, 16);
            this.lblSim2Imsi.TabIndex = 2;
            this.lblSim2Imsi.Text = "N/A";
            // 
            // lblSim2Iccid
            // 
            this.lblSim2Iccid.Location = new System.Drawing.Point(101, 64);
            this.lblSim2Iccid.Name = "lblSim2Iccid";
            this.lblSim2Iccid.Size = new System.Drawing.Size(221, 16);
            this.lblSim2Iccid.TabIndex = 2;
            this.lblSim2Iccid.Text = "N/A";
            // 
            // lblSim2PhoneNumber
            // 
            this.lblSim2PhoneNumber.Location = new System.Drawing.Point(101, 80);
            this.lblSim2PhoneNumber.Name = "lblSim2PhoneNumber";
            this.lblSim2PhoneNumber.Size = new System.Drawing.Size(221, 16);
            this.lblSim2PhoneNumber.TabIndex = 2;
            this.lblSim2PhoneNumber.Text = "N/A";
            // 
            // gpbSim1
            // 
            this.gpbSim1.Controls.Add(this.label49);
            this.gpbSim1.Controls.Add(this.label47);
            this.gpbSim1.Controls.Add(this.label45);
            this.gpbSim1.Controls.Add(this.label43);
            this.gpbSim1.Controls.Add(this.label20);
            this.gpbSim1.Controls.Add(this.lblSim1PhoneNumber);
            this.gpbSim1.Controls.Add(this.lblSim1Iccid);
            this.gpbSim1.Controls.Add(this.lblSim1Imsi);
            this.gpbSim1.Controls.Add(this.lblSim1PinStatus);
            this.gpbSim1.Controls.Add(this.lblSim1Installed);
            this.gpbSim1.Location = new System.Drawing.Point(13, 12);
            this.gpbSim1.Name = "gpbSim1";
            this.gpbSim1.Size = new System.Drawing.Size(330, 105);
            this.gpbSim1.TabIndex = 0;
            this.gpbSim1.TabStop = false;
            this.gpbSim1.Text = "SIM 1";
            // 
            // label49
            // 
            this.label49.Location = new System.Drawing.Point(6, 80);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(89, 16);
            this.label49.TabIndex = 3;
            this.label49.Text = "Phone Number:";
            this.label49.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label47
            // 
            this.label47.Location = new System.Drawing.Point(6, 64);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(89, 16);
            this.label47.TabIndex = 3;
            this.label47.Text = "ICCID:";
            this.label47.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label45
            // 
            this.label45.Location = new System.Drawing.Point(6, 48);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(89, 16);
            this.label45.TabIndex = 3;
            this.label45.Text = "IMSI:";
            this.label45.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label43
            // 
            this.label43.Location = new System.Drawing.Point(6, 32);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(89, 16);
            this.label43.TabIndex = 3;
            this.label43.Text = "Pin Status:";
            this.label43.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(6, 16);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(89, 16);
            this.label20.TabIndex = 3;
            this.label20.Text = "Installed:";
            this.label20.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSim1PhoneNumber
            // 
            this.lblSim1PhoneNumber.Location = new System.Drawing.Point(101, 80);
            this.lblSim1PhoneNumber.Name = "lblSim1PhoneNumber";
            this.lblSim1PhoneNumber.Size = new System.Drawing.Size(221, 16);
            this.lblSim1PhoneNumber.TabIndex = 2;
            this.lblSim1PhoneNumber.Text = "N/A";
            // 
            // lblSim1Iccid
            // 
            this.lblSim1Iccid.Location = new System.Drawing.Point(101, 64);
            this.lblSim1Iccid.Name = "lblSim1Iccid";
            this.lblSim1Iccid.Size = new System.Drawing.Size(221, 16);
            this.lblSim1Iccid.TabIndex = 2;
            this.lblSim1Iccid.Text = "N/A";
            // 
            // lblSim1Imsi
            // 
            this.lblSim1Imsi.Location = new System.Drawing.Point(101, 48);
            this.lblSim1Imsi.Name = "lblSim1Imsi";
            this.lblSim1Imsi.Size = new System.Drawing.Size(221, 16);
            this.lblSim1Imsi.TabIndex = 2;
            this.lblSim1Imsi.Text = "N/A";
            // 
            // lblSim1PinStatus
            // 
            this.lblSim1PinStatus.Location = new System.Drawing.Point(101, 32);
            this.lblSim1PinStatus.Name = "lblSim1PinStatus";
            this.lblSim1PinStatus.Size = new System.Drawing.Size(221, 16);
            this.lblSim1PinStatus.TabIndex = 2;
            this.lblSim1PinStatus.Text = "N/A";
            // 
            // lblSim1Installed
            // 
            this.lblSim1Installed.Location = new System.Drawing.Point(101, 16);
            this.lblSim1Installed.Name = "lblSim1Installed";
            this.lblSim1Installed.Size = new System.Drawing.Size(221, 16);
            this.lblSim1Installed.TabIndex = 2;
            this.lblSim1Installed.Text = "N/A";
            // 
            // tpSimSettings
            // 
            this.tpSimSettings.Controls.Add(this.btnRefreshSimSettings);
            this.tpSimSettings.Controls.Add(this.groupBox4);
            this.tpSimSettings.Controls.Add(this.groupBox3);
            this.tpSimSettings.Controls.Add(this.btnSaveSimSettings);
            this.tpSimSettings.Controls.Add(this.label39);
            this.tpSimSettings.Controls.Add(this.label38);
            this.tpSimSettings.Controls.Add(this.label37);
            this.tpSimSettings.Controls.Add(this.label36);
            this.tpSimSettings.Controls.Add(this.label32);
            this.tpSimSettings.Controls.Add(this.label30);
            this.tpSimSettings.Location = new System.Drawing.Point(4, 22);
            this.tpSimSettings.Name = "tpSimSettings";
            this.tpSimSettings.Size = new System.Drawing.Size(534, 303);
            this.tpSimSettings.TabIndex = 3;
            this.tpSimSettings.Text = "SIM Settings";
            this.tpSimSettings.UseVisualStyleBackColor = true;
            // 
            // btnRefreshSimSettings
            // 
            this.btnRefreshSimSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRefreshSimSettings.Location = new System.Drawing.Point(12, 269);
            this.btnRefreshSimSettings.Name = "btnRefreshSimSettings";
            this.btnRefreshSimSettings.Size = new System.Drawing.Size(75, 23);
            this.btnRefreshSimSettings.TabIndex = 8;
            this.btnRefreshSimSettings.Text = "Refresh";
            this.btnRefreshSimSettings.UseVisualStyleBackColor = true;
            this.btnRefreshSimSettings.Click += new System.EventHandler(this.btnRefreshSimSettings_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.txtSim1PinCode);
            this.groupBox4.Controls.Add(this.cmbSim1NetworkProvider);
            this.groupBox4.Controls.Add(this.cmbSim1CountryCode);
            this.groupBox4.Controls.Add(this.chkSim1UserDefinedProvider);
            this.groupBox4.Controls.Add(this.cmbSim1BandSelection);
            this.groupBox4.Controls.Add(this.txtSim1APN);
            this.groupBox4.Controls.Add(this.txtSim1Password);
            this.groupBox4.Controls.Add(this.txtSim1Login);
            this.groupBox4.Location = new System.Drawing.Point(116, 16);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(200, 189);
            this.groupBox4.TabIndex = 7;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "SIM 1";
            // 
            // txtSim1PinCode
            // 
            this.txtSim1PinCode.Location = new System.Drawing.Point(6, 124);
            this.txtSim1PinCode.Mask = "0000";
            this.txtSim1PinCode.Name = "txtSim1PinCode";
            this.txtSim1PinCode.Size = new System.Drawing.Size(41, 20);
            this.txtSim1PinCode.TabIndex = 5;
            // 
            // cmbSim1NetworkProvider
            // 
            this.cmbSim1NetworkProvider.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSim1NetworkProvider.FormattingEnabled = true;
            this.cmbSim1NetworkProvider.Location = new System.Drawing.Point(52, 19);
            this.cmbSim1NetworkProvider.Name = "cmbSim1NetworkProvider";
            this.cmbSim1NetworkProvider.Size = new System.Drawing.Size(121, 21);
            this.cmbSim1NetworkProvider.TabIndex = 1;
            this.cmbSim1NetworkProvider.SelectedIndexChanged += new System.EventHandler(this.cmbSim1NetworkProvider_SelectedIndexChanged);
            // 
            // cmbSim1CountryCode
            // 
            this.cmbSim1CountryCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSim1CountryCode.FormattingEnabled = true;
            this.cmbSim1CountryCode.Location = new System.Drawing.Point(6, 19);
            this.cmbSim1CountryCode.Name = "cmbSim1CountryCode";
            this.cmbSim1CountryCode.Size = new System.Drawing.Size(41, 21);
            this.cmbSim1CountryCode.TabIndex = 1;
            this.cmbSim1CountryCode.SelectedIndexChanged += new System.EventHandler(this.cmbSim1CountryCode_SelectedIndexChanged);
            // 
            // chkSim1UserDefinedProvider
            // 
            this.chkSim1UserDefinedProvider.Location = new System.Drawing.Point(178, 17);
            this.chkSim1UserDefinedProvider.Name = "chkSim1UserDefinedProvider";
            this.chkSim1UserDefinedProvider.Size = new System.Drawing.Size(16, 24);
            this.chkSim1UserDefinedProvider.TabIndex = 4;
            this.toolTip1.SetToolTip(this.chkSim1UserDefinedProvider, "User defined");
            this.chkSim1UserDefinedProvider.UseVisualStyleBackColor = true;
            this.chkSim1UserDefinedProvider.CheckedChanged += new System.EventHandler(this.chkSim1UserDefinedProvider_CheckedChanged);
            // 
            // cmbSim1BandSelection
            // 
            this.cmbSim1BandSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSim1BandSelection.FormattingEnabled = true;
            this.cmbSim1BandSelection.Location = new System.Drawing.Point(6, 150);
            this.cmbSim1BandSelection.Name = "cmbSim1BandSelection";
            this.cmbSim1BandSelection.Size = new System.Drawing.Size(100, 21);
            this.cmbSim1BandSelection.TabIndex = 1;
            // 
            // txtSim1APN
            // 
            this.txtSim1APN.Location = new System.Drawing.Point(6, 46);
            this.txtSim1APN.Name = "txtSim1APN";
            this.txtSim1APN.ReadOnly = true;
            this.txtSim1APN.Size = new System.Drawing.Size(100, 20);
            this.txtSim1APN.TabIndex = 3;
            // 
            // txtSim1Password
            // 
            this.txtSim1Password.Location = new System.Drawing.Point(6, 98);
            this.txtSim1Password.Name = "txtSim1Password";
            this.txtSim1Password.ReadOnly = true;
            this.txtSim1Password.Size = new System.Drawing.Size(100, 20);
            this.txtSim1Password.TabIndex = 3;
            // 
            // txtSim1Login
            // 
            this.txtSim1Login.Location = new System.Drawing.Point(6, 72);
            this.txtSim1Login.Name = "txtSim1Login";
            this.txtSim1Login.ReadOnly = true;
            this.txtSim1Login.Size = new System.Drawing.Size(100, 20);
            this.txtSim1Login.TabIndex = 3;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtSim2PinCode);
            this.groupBox3.Controls.Add(this.chkSim2UserDefinedProvider);
            this.groupBox3.Controls.Add(this.cmbSim2NetworkProvider);
            this.groupBox3.Controls.Add(this.cmbSim2CountryCode);
            this.groupBox3.Controls.Add(this.cmbSim2BandSelection);
            this.groupBox3.Controls.Add(this.txtSim2Password);
            this.groupBox3.Controls.Add(this.txtSim2APN);
            this.groupBox3.Controls.Add(this.txtSim2Login);
            this.groupBox3.Location = new System.Drawing.Point(322, 16);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(200, 189);
            this.groupBox3.TabIndex = 6;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "SIM 2";
            // 
            // txtSim2PinCode
            // 
            this.txtSim2PinCode.Location = new System.Drawing.Point(6, 123);
            this.txtSim2PinCode.Mask = "0000";
            this.txtSim2PinCode.Name = "txtSim2PinCode";
            this.txtSim2PinCode.Size = new System.Drawing.Size(41, 20);
            this.txtSim2PinCode.TabIndex = 5;
            // 
            // chkSim2UserDefinedProvider
            // 
            this.chkSim2UserDefinedProvider.Location = new System.Drawing.Point(178, 17);
            this.chkSim2UserDefinedProvider.Name = "chkSim2UserDefinedProvider";
            this.chkSim2UserDefinedProvider.Size = new System.Drawing.Size(16, 24);
            this.chkSim2UserDefinedProvider.TabIndex = 4;
            this.toolTip1.SetToolTip(this.chkSim2UserDefinedProvider, "User defined");
            this.chkSim2UserDefinedProvider.UseVisualStyleBackColor = true;
            this.chkSim2UserDefinedProvider.CheckedChanged += new System.EventHandler(this.chkSim2UserDefinedProvider_CheckedChanged);
            // 
            // cmbSim2NetworkProvider
            // 
            this.cmbSim2NetworkProvider.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSim2NetworkProvider.FormattingEnabled = true;
            this.cmbSim2NetworkProvider.Location = new System.Drawing.Point(52, 19);
            this.cmbSim2NetworkProvider.Name = "cmbSim2NetworkProvider";
            this.cmbSim2NetworkProvider.Size = new System.Drawing.Size(121, 21);
            this.cmbSim2NetworkProvider.TabIndex = 1;
            this.cmbSim2NetworkProvider.SelectedIndexChanged += new System.EventHandler(this.cmbSim2NetworkProvider_SelectedIndexChanged);
            // 
            // cmbSim2CountryCode
            // 
            this.cmbSim2CountryCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSim2CountryCode.FormattingEnabled = true;
            this.cmbSim2CountryCode.Location = new System.Drawing.Point(6, 19);
            this.cmbSim2CountryCode.Name = "cmbSim2CountryCode";
            this.cmbSim2CountryCode.Size = new System.Drawing.Size(41, 21);
            this.cmbSim2CountryCode.TabIndex = 1;
            this.cmbSim2CountryCode.SelectedIndexChanged += new System.EventHandler(this.cmbSim2CountryCode_SelectedIndexChanged);
            // 
            // cmbSim2BandSelection
            // 
            this.cmbSim2BandSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSim2BandSelection.FormattingEnabled = true;
            this.cmbSim2BandSelection.Location = new System.Drawing.Point(5, 150);
            this.cmbSim2BandSelection.Name = "cmbSim2BandSelection";
            this.cmbSim2BandSelection.Size = new System.Drawing.Size(100, 21);
            this.cmbSim2BandSelection.TabIndex = 1;
            // 
            // txtSim2Password
            // 
            this.txtSim2Password.Location = new System.Drawing.Point(6, 98);
            this.txtSim2Password.Name = "txtSim2Password";
            this.txtSim2Password.ReadOnly = true;
            this.txtSim2Password.Size = new System.Drawing.Size(100, 20);
            this.txtSim2Password.TabIndex = 3;
            // 
            // txtSim2APN
            // 
            this.txtSim2APN.Location = new System.Drawing.Point(6, 46);
            this.txtSim2APN.Name = "txtSim2APN";
            this.txtSim2APN.ReadOnly = true;
            this.txtSim2APN.Size = new System.Drawing.Size(100, 20);
            this.txtSim2APN.TabIndex = 3;
            // 
            // txtSim2Login
            // 
            this.txtSim2Login.Location = new System.Drawing.Point(6, 72);
            this.txtSim2Login.Name = "txtSim2Login";
            this.txtSim2Login.ReadOnly = true;
            this.txtSim2Login.Size = new System.Drawing.Size(100, 20);
            this.txtSim2Login.TabIndex = 3;
            // 
            // btnSaveSimSettings
            // 
            this.btnSaveSimSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveSimSettings.Enabled = false;
            this.btnSaveSimSettings.Location = new System.Drawing.Point(447, 269);
            this.btnSaveSimSettings.Name = "btnSaveSimSettings";
            this.btnSaveSimSettings.Size = new System.Drawing.Size(75, 23);
            this.btnSaveSimSettings.TabIndex = 5;
            this.btnSaveSimSettings.Text = "Save";
            this.btnSaveSimSettings.UseVisualStyleBackColor = true;
            this.btnSaveSimSettings.Click += new System.EventHandler(this.btnSaveSimSettings_Click);
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(16, 169);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(94, 16);
            this.label39.TabIndex = 2;
            this.label39.Text = "Band Selection:";
            this.label39.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(16, 142);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(94, 16);
            this.label38.TabIndex = 2;
            this.label38.Text = "PIN:";
            this.label38.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(16, 117);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(94, 16);
            this.label37.TabIndex = 2;
            this.label37.Text = "Password:";
            this.label37.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(16, 91);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(94, 16);
            this.label36.TabIndex = 2;
            this.label36.Text = "Login:";
            this.label36.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(16, 65);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(94, 16);
            this.label32.TabIndex = 2;
            this.label32.Text = "APN:";
            this.label32.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(16, 38);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(94, 16);
            this.label30.TabIndex = 2;
            this.label30.Text = "Network Provider:";
            this.label30.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tpSimSelection
            // 
            this.tpSimSelection.Controls.Add(this.btnDefaultSimSelectionSettings);
            this.tpSimSelection.Controls.Add(this.btnSaveSimSelectionSettings);
            this.tpSimSelection.Controls.Add(this.label50);
            this.tpSimSelection.Controls.Add(this.cmbSimSlot);
            this.tpSimSelection.Controls.Add(this.groupBox2);
            this.tpSimSelection.Controls.Add(this.groupBox1);
            this.tpSimSelection.Location = new System.Drawing.Point(4, 22);
            this.tpSimSelection.Name = "tpSimSelection";
            this.tpSimSelection.Size = new System.Drawing.Size(534, 303);
            this.tpSimSelection.TabIndex = 5;
            this.tpSimSelection.Text = "SIM Selection";
            this.tpSimSelection.UseVisualStyleBackColor = true;
            // 
            // btnDefaultSimSelectionSettings
            // 
            this.btnDefaultSimSelectionSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDefaultSimSelectionSettings.Location = new System.Drawing.Point(12, 269);
            this.btnDefaultSimSelectionSettings.Name = "btnDefaultSimSelectionSettings";
            this.btnDefaultSimSelectionSettings.Size = new System.Drawing.Size(75, 23);
            this.btnDefaultSimSelectionSettings.TabIndex = 6;
            this.btnDefaultSimSelectionSettings.Text = "Default";
            this.btnDefaultSimSelectionSettings.UseVisualStyleBackColor = true;
            this.btnDefaultSimSelectionSettings.Click += new System.EventHandler(this.btnDefaultSimSelectionSettings_Click);
            // 
            // btnSaveSimSelectionSettings
            // 
            this.btnSaveSimSelectionSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveSimSelectionSettings.Enabled = false;
            this.btnSaveSimSelectionSettings.Location = new System.Drawing.Point(447, 269);
            this.btnSaveSimSelectionSettings.Name = "btnSaveSimSelectionSettings";
            this.btnSaveSimSelectionSettings.Size = new System.Drawing.Size(75, 23);
            this.btnSaveSimSelectionSettings.TabIndex = 5;
            this.btnSaveSimSelectionSettings.Text = "Save";
            this.btnSaveSimSelectionSettings.UseVisualStyleBackColor = true;
            this.btnSaveSimSelectionSettings.Click += new System.EventHandler(this.btnSaveSimSelectionSettings_Click);
            // 
            // label50
            // 
            this.label50.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label50.Location = new System.Drawing.Point(9, 17);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(94, 16);
            this.label50.TabIndex = 4;
            this.label50.Text = "Primairy SIM:";
            this.label50.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmbSimSlot
            // 
            this.cmbSimSlot.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSimSlot.FormattingEnabled = true;
            this.cmbSimSlot.Location = new System.Drawing.Point(108, 15);
            this.cmbSimSlot.Name = "cmbSimSlot";
            this.cmbSimSlot.Size = new System.Drawing.Size(54, 21);
            this.cmbSimSlot.TabIndex = 3;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.chkSwitchMaxTime);
            this.groupBox2.Controls.Add(this.chkSwitchIdleTime);
            this.groupBox2.Controls.Add(this.label48);
            this.groupBox2.Controls.Add(this.label46);
            this.groupBox2.Controls.Add(this.chkSwitchDropped);
            this.groupBox2.Controls.Add(this.numSwitchMaxTime);
            this.groupBox2.Controls.Add(this.numSwitchIdleTime);
            this.groupBox2.Location = new System.Drawing.Point(12, 149);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(510, 111);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Disconnect the secondary SIM and return to the primairy SIM:";
            // 
            // chkSwitchMaxTime
            // 
            this.chkSwitchMaxTime.AutoSize = true;
            this.chkSwitchMaxTime.Location = new System.Drawing.Point(17, 77);
            this.chkSwitchMaxTime.Name = "chkSwitchMaxTime";
            this.chkSwitchMaxTime.Size = new System.Drawing.Size(115, 17);
            this.chkSwitchMaxTime.TabIndex = 0;
            this.chkSwitchMaxTime.Text = "After a maximum of";
            this.chkSwitchMaxTime.UseVisualStyleBackColor = true;
            this.chkSwitchMaxTime.CheckedChanged += new System.EventHandler(this.chkSwitchMaxTime_CheckedChanged);
            // 
            // chkSwitchIdleTime
            // 
            this.chkSwitchIdleTime.AutoSize = true;
            this.chkSwitchIdleTime.Location = new System.Drawing.Point(17, 50);
            this.chkSwitchIdleTime.Name = "chkSwitchIdleTime";
            this.chkSwitchIdleTime.Size = new System.Drawing.Size(153, 17);
            this.chkSwitchIdleTime.TabIndex = 0;
            this.chkSwitchIdleTime.Text = "If the connection is idle for ";
            this.chkSwitchIdleTime.UseVisualStyleBackColor = true;
            this.chkSwitchIdleTime.CheckedChanged += new System.EventHandler(this.chkSwitchIdleTime_CheckedChanged);
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(198, 78);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(47, 13);
            this.label48.TabIndex = 2;
            this.label48.Text = "seconds";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(235, 51);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(47, 13);
            this.label46.TabIndex = 2;
            this.label46.Text = "seconds";
            // 
            // chkSwitchDropped
            // 
            this.chkSwitchDropped.AutoSize = true;
            this.chkSwitchDropped.Location = new System.Drawing.Point(17, 24);
            this.chkSwitchDropped.Name = "chkSwitchDropped";
            this.chkSwitchDropped.Size = new System.Drawing.Size(181, 17);
            this.chkSwitchDropped.TabIndex = 0;
            this.chkSwitchDropped.Text = "When the connection is dropped";
            this.chkSwitchDropped.UseVisualStyleBackColor = true;
            // 
            // numSwitchMaxTime
            // 
            this.numSwitchMaxTime.Enabled = false;
            this.numSwitchMaxTime.Location = new System.Drawing.Point(138, 76);
            this.numSwitchMaxTime.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.numSwitchMaxTime.Name = "numSwitchMaxTime";
            this.numSwitchMaxTime.Size = new System.Drawing.Size(54, 20);
            this.numSwitchMaxTime.TabIndex = 1;
            // 
            // numSwitchIdleTime
            // 
            this.numSwitchIdleTime.Enabled = false;
            this.numSwitchIdleTime.Location = new System.Drawing.Point(175, 49);
            this.numSwitchIdleTime.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.numSwitchIdleTime.Name = "numSwitchIdleTime";
            this.numSwitchIdleTime.Size = new System.Drawing.Size(54, 20);
            this.numSwitchIdleTime.TabIndex = 1;
            this.numSwitchIdleTime.Value = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.label44);
            this.groupBox1.Controls.Add(this.label42);
            this.groupBox1.Controls.Add(this.numConnectionAttempts);
            this.groupBox1.Controls.Add(this.numRegisterTime);
            this.groupBox1.Controls.Add(this.chkConnectAttempts);
            this.groupBox1.Controls.Add(this.chkSwitchRoaming);
            this.groupBox1.Controls.Add(this.chkRegisterTime);
            this.groupBox1.Location = new System.Drawing.Point(12, 43);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(510, 100);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Stop using the active SIM and switch to the next SIM:";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(117, 72);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(151, 13);
            this.label44.TabIndex = 2;
            this.label44.Text = "connection failures on the SIM";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(256, 26);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(47, 13);
            this.label42.TabIndex = 2;
            this.label42.Text = "seconds";
            // 
            // numConnectionAttempts
            // 
            this.numConnectionAttempts.Enabled = false;
            this.numConnectionAttempts.Location = new System.Drawing.Point(71, 70);
            this.numConnectionAttempts.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numConnectionAttempts.Name = "numConnectionAttempts";
            this.numConnectionAttempts.Size = new System.Drawing.Size(40, 20);
            this.numConnectionAttempts.TabIndex = 1;
            this.numConnectionAttempts.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // numRegisterTime
            // 
            this.numRegisterTime.Enabled = false;
            this.numRegisterTime.Location = new System.Drawing.Point(196, 24);
            this.numRegisterTime.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numRegisterTime.Name = "numRegisterTime";
            this.numRegisterTime.Size = new System.Drawing.Size(54, 20);
            this.numRegisterTime.TabIndex = 1;
            this.numRegisterTime.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // chkConnectAttempts
            // 
            this.chkConnectAttempts.AutoSize = true;
            this.chkConnectAttempts.Location = new System.Drawing.Point(17, 71);
            this.chkConnectAttempts.Name = "chkConnectAttempts";
            this.chkConnectAttempts.Size = new System.Drawing.Size(48, 17);
            this.chkConnectAttempts.TabIndex = 0;
            this.chkConnectAttempts.Text = "After";
            this.chkConnectAttempts.UseVisualStyleBackColor = true;
            this.chkConnectAttempts.CheckedChanged += new System.EventHandler(this.chkConnectAttempts_CheckedChanged);
            // 
            // chkSwitchRoaming
            // 
            this.chkSwitchRoaming.AutoSize = true;
            this.chkSwitchRoaming.Location = new System.Drawing.Point(17, 48);
            this.chkSwitchRoaming.Name = "chkSwitchRoaming";
            this.chkSwitchRoaming.Size = new System.Drawing.Size(134, 17);
            this.chkSwitchRoaming.TabIndex = 0;
            this.chkSwitchRoaming.Text = "If roaming with the SIM";
            this.chkSwitchRoaming.UseVisualStyleBackColor = true;
            // 
            // chkRegisterTime
            // 
            this.chkRegisterTime.AutoSize = true;
            this.chkRegisterTime.Location = new System.Drawing.Point(17, 25);
            this.chkRegisterTime.Name = "chkRegisterTime";
            this.chkRegisterTime.Size = new System.Drawing.Size(173, 17);
            this.chkRegisterTime.TabIndex = 0;
            this.chkRegisterTime.Text = "If the SIM is not registered after";
            this.chkRegisterTime.UseVisualStyleBackColor = true;
            this.chkRegisterTime.CheckedChanged += new System.EventHandler(this.chkRegisterTime_CheckedChanged);
            // 
            // cmbDigiSelector
            // 
            this.cmbDigiSelector.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbDigiSelector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDigiSelector.FormattingEnabled = true;
            this.cmbDigiSelector.Location = new System.Drawing.Point(12, 356);
            this.cmbDigiSelector.Name = "cmbDigiSelector";
            this.cmbDigiSelector.Size = new System.Drawing.Size(161, 21);
            this.cmbDigiSelector.TabIndex = 3;
            // 
            // btnReboot
            // 
            this.btnReboot.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReboot.Enabled = false;
            this.btnReboot.Location = new System.Drawing.Point(479, 356);
            this.btnReboot.Name = "btnReboot";
            this.btnReboot.Size = new System.Drawing.Size(75, 23);
            this.btnReboot.TabIndex = 5;
            this.btnReboot.Text = "Reboot";
            this.btnReboot.UseVisualStyleBackColor = true;
            this.btnReboot.Click += new System.EventHandler(this.btnReboot_Click);
            // 
            // frmDigiConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(571, 390);
            this.Controls.Add(this.btnReboot);
            this.Controls.Add(this.cmbDigiSelector);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnConnectDigi1);
            this.Controls.Add(this.btnDisconnectDigi);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmDigiConfig";
            this.Text = "GeoConnect 3G Configurator";
            this.Load += new System.EventHandler(this.frmDigiConfig_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDigiConfig_FormClosing);
            this.tabControl1.ResumeLayout(false);
            this.tpMobileStats.ResumeLayout(false);
            this.tpPppStats.ResumeLayout(false);
            this.tpDeviceInfo.ResumeLayout(false);
            this.tpSimStats.ResumeLayout(false);
            this.gpbSim2.ResumeLayout(false);
            this.gpbSim1.ResumeLayout(false);
            this.tpSimSettings.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tpSimSelection.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSwitchMaxTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSwitchIdleTime)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numConnectionAttempts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRegisterTime)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnConnectDigi1;
        private System.Windows.Forms.Button btnDisconnectDigi;
        private System.Windows.Forms.Timer tmrRefresh;
        private System.Windows.Forms.Label lblSignalStrength;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblConnectionType;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblPinStatus;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblSimType;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblRegistrationStatus;
        private System.Windows.Forms.Label lblActiveSim;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblSimIccid;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblNetworkName;
        private System.Windows.Forms.Label lblTotalBytesSend;
        private System.Windows.Forms.Label lblMobileIPaddress;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblTotalBytesReceived;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lblFirmwareVersion;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblQuality;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lblMobileNetworkCode;
        private System.Windows.Forms.Label lblTemperature;
        private System.Windows.Forms.Label lblMultiSimEnabled;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lblUserCarrierSelection;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label lblUserBandSelection;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpMobileStats;
        private System.Windows.Forms.TabPage tpPppStats;
        private System.Windows.Forms.TabPage tpDeviceInfo;
        private System.Windows.Forms.TabPage tpSimSettings;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label lblMobilePeerAddress;
        private System.Windows.Forms.Label lblSessionUptime;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label lblLastResetReason;
        private System.Windows.Forms.Label lblSurelinkResets;
        private System.Windows.Forms.Label lblNonAdminResets;
        private System.Windows.Forms.Label lblAdminResets;
        private System.Windows.Forms.Label lblServiceResets;
        private System.Windows.Forms.Label lblCarrierResets;
        private System.Windows.Forms.Label lblIdleResets;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label lblMacAddress;
        private System.Windows.Forms.Label lblProduct;
        private System.Windows.Forms.Label lblSoftwareRevision;
        private System.Windows.Forms.ComboBox cmbDigiSelector;
        private System.Windows.Forms.TextBox txtSim1APN;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.ComboBox cmbSim1NetworkProvider;
        private System.Windows.Forms.TabPage tpSimSelection;
        private System.Windows.Forms.TextBox txtSim1Password;
        private System.Windows.Forms.TextBox txtSim1Login;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.ComboBox cmbSim1BandSelection;
        private System.Windows.Forms.ComboBox cmbSim1CountryCode;
        private System.Windows.Forms.CheckBox chkSim1UserDefinedProvider;
        private System.Windows.Forms.Button btnReboot;
        private System.Windows.Forms.TabPage tpSimStats;
        private System.Windows.Forms.GroupBox gpbSim2;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label lblSim2Installed;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label lblSim2PinStatus;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label lblSim2Imsi;
        private System.Windows.Forms.Label lblSim2Iccid;
        private System.Windows.Forms.Label lblSim2PhoneNumber;
        private System.Windows.Forms.GroupBox gpbSim1;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label lblSim1PhoneNumber;
        private System.Windows.Forms.Label lblSim1Iccid;
        private System.Windows.Forms.Label lblSim1Imsi;
        private System.Windows.Forms.Label lblSim1PinStatus;
        private System.Windows.Forms.Label lblSim1Installed;
        private System.Windows.Forms.Button btnSaveSimSettings;
        private System.Windows.Forms.CheckBox chkSim2UserDefinedProvider;
        private System.Windows.Forms.TextBox txtSim2Password;
        private System.Windows.Forms.TextBox txtSim2Login;
        private System.Windows.Forms.TextBox txtSim2APN;
        private System.Windows.Forms.ComboBox cmbSim2BandSelection;
        private System.Windows.Forms.ComboBox cmbSim2CountryCode;
        private System.Windows.Forms.ComboBox cmbSim2NetworkProvider;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.NumericUpDown numRegisterTime;
        private System.Windows.Forms.CheckBox chkConnectAttempts;
        private System.Windows.Forms.CheckBox chkSwitchRoaming;
        private System.Windows.Forms.CheckBox chkRegisterTime;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.NumericUpDown numConnectionAttempts;
        private System.Windows.Forms.CheckBox chkSwitchMaxTime;
        private System.Windows.Forms.CheckBox chkSwitchIdleTime;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.CheckBox chkSwitchDropped;
        private System.Windows.Forms.NumericUpDown numSwitchMaxTime;
        private System.Windows.Forms.NumericUpDown numSwitchIdleTime;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.ComboBox cmbSimSlot;
        private System.Windows.Forms.Button btnSaveSimSelectionSettings;
        private System.Windows.Forms.Button btnDefaultSimSelectionSettings;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnRefreshSimSettings;
        private System.Windows.Forms.MaskedTextBox txtSim1PinCode;
        private System.Windows.Forms.MaskedTextBox txtSim2PinCode;
    }
}
