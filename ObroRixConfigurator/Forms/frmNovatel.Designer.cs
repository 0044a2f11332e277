namespace ObroRix.Configurator.Forms
{
    partial class frmNovatel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNovatel));
            this.btnConnect = new System.Windows.Forms.Button();
            this.lblDate = new System.Windows.Forms.Label();
            this.tmrUpdate = new System.Windows.Forms.Timer(this.components);
            this.btnDisconnect = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lblLatitude = new System.Windows.Forms.Label();
            this.lblLongitude = new System.Windows.Forms.Label();
            this.lblSpeed = new System.Windows.Forms.Label();
            this.lblSats = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblAltitude = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblHeading = new System.Windows.Forms.Label();
            this.btnSetupAsRover = new System.Windows.Forms.Button();
            this.txtStatus = new System.Windows.Forms.TextBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuClearStatusWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpInfo = new System.Windows.Forms.TabPage();
            this.label20 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.lblMode = new System.Windows.Forms.Label();
            this.lblDOP = new System.Windows.Forms.Label();
            this.tpConfig = new System.Windows.Forms.TabPage();
            this.numPPPThreshold = new System.Windows.Forms.NumericUpDown();
            this.cmbOpMode = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txtAuthCode = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.cmbDiffCorrType = new System.Windows.Forms.ComboBox();
            this.cmbChannelConfig = new System.Windows.Forms.ComboBox();
            this.cmbOmnistarRegion = new System.Windows.Forms.ComboBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnAuthCode = new System.Windows.Forms.Button();
            this.btnLBandInfo = new System.Windows.Forms.Button();
            this.btnVerionInfo = new System.Windows.Forms.Button();
            this.btnResetConfig = new System.Windows.Forms.Button();
            this.cmbReceiverType = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.cmbPort = new System.Windows.Forms.ComboBox();
            this.contextMenuStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tpInfo.SuspendLayout();
            this.tpConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPPPThreshold)).BeginInit();
            this.SuspendLayout();
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new System.Drawing.Point(294, 13);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(83, 23);
            this.btnConnect.TabIndex = 0;
            this.btnConnect.Text = "Connect";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(155, 13);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(10, 13);
            this.lblDate.TabIndex = 1;
            this.lblDate.Text = "-";
            // 
            // tmrUpdate
            // 
            this.tmrUpdate.Tick += new System.EventHandler(this.tmrUpdate_Tick);
            // 
            // btnDisconnect
            // 
            this.btnDisconnect.Enabled = false;
            this.btnDisconnect.Location = new System.Drawing.Point(294, 42);
            this.btnDisconnect.Name = "btnDisconnect";
            this.btnDisconnect.Size = new System.Drawing.Size(83, 23);
            this.btnDisconnect.TabIndex = 2;
            this.btnDisconnect.Text = "Disconnect";
            this.btnDisconnect.UseVisualStyleBackColor = true;
            this.btnDisconnect.Click += new System.EventHandler(this.btnDisconnect_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(348, 105);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(13, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "0";
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Location = new System.Drawing.Point(85, 13);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(64, 13);
            this.lblTime.TabIndex = 1;
            this.lblTime.Text = "00:00:00.00";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(348, 126);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(13, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "0";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(348, 145);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(13, 13);
            this.label5.TabIndex = 1;
            this.label5.Text = "0";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(291, 105);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(48, 13);
            this.label7.TabIndex = 3;
            this.label7.Text = "GPGGA:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(291, 126);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(47, 13);
            this.label8.TabIndex = 3;
            this.label8.Text = "GPGSV:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(291, 145);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(47, 13);
            this.label9.TabIndex = 3;
            this.label9.Text = "GPVTG:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 13);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(73, 13);
            this.label6.TabIndex = 3;
            this.label6.Text = "Satellite Time:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 36);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(48, 13);
            this.label10.TabIndex = 3;
            this.label10.Text = "Latitude:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 59);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(57, 13);
            this.label11.TabIndex = 3;
            this.label11.Text = "Longitude:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 105);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(41, 13);
            this.label12.TabIndex = 3;
            this.label12.Text = "Speed:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 151);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(52, 13);
            this.label13.TabIndex = 3;
            this.label13.Text = "Satellites:";
            // 
            // lblLatitude
            // 
            this.lblLatitude.AutoSize = true;
            this.lblLatitude.Location = new System.Drawing.Point(60, 36);
            this.lblLatitude.Name = "lblLatitude";
            this.lblLatitude.Size = new System.Drawing.Size(10, 13);
            this.lblLatitude.TabIndex = 1;
            this.lblLatitude.Text = "-";
            // 
            // lblLongitude
            // 
            this.lblLongitude.AutoSize = true;
            this.lblLongitude.Location = new System.Drawing.Point(69, 59);
            this.lblLongitude.Name = "lblLongitude";
            this.lblLongitude.Size = new System.Drawing.Size(10, 13);
            this.lblLongitude.TabIndex = 1;
            this.lblLongitude.Text = "-";
            // 
            // lblSpeed
            // 
            this.lblSpeed.AutoSize = true;
            this.lblSpeed.Location = new System.Drawing.Point(53, 105);
            this.lblSpeed.Name = "lblSpeed";
            this.lblSpeed.Size = new System.Drawing.Size(10, 13);
            this.lblSpeed.TabIndex = 1;
            this.lblSpeed.Text = "-";
            // 
            // lblSats
            // 
            this.lblSats.AutoSize = true;
            this.lblSats.Location = new System.Drawing.Point(64, 151);
            this.lblSats.Name = "lblSats";
            this.lblSats.Size = new System.Drawing.Size(10, 13);
            this.lblSats.TabIndex = 1;
            this.lblSats.Text = "-";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 82);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Altitude:";
            // 
            // lblAltitude
            // 
            this.lblAltitude.AutoSize = true;
            this.lblAltitude.Location = new System.Drawing.Point(57, 82);
            this.lblAltitude.Name = "lblAltitude";
            this.lblAltitude.Size = new System.Drawing.Size(10, 13);
            this.lblAltitude.TabIndex = 1;
            this.lblAltitude.Text = "-";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 128);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Heading:";
            // 
            // lblHeading
            // 
            this.lblHeading.AutoSize = true;
            this.lblHeading.Location = new System.Drawing.Point(62, 128);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(10, 13);
            this.lblHeading.TabIndex = 1;
            this.lblHeading.Text = "-";
            // 
            // btnSetupAsRover
            // 
            this.btnSetupAsRover.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSetupAsRover.Location = new System.Drawing.Point(240, 303);
            this.btnSetupAsRover.Name = "btnSetupAsRover";
            this.btnSetupAsRover.Size = new System.Drawing.Size(257, 23);
            this.btnSetupAsRover.TabIndex = 4;
            this.btnSetupAsRover.Text = "Setup as rover";
            this.btnSetupAsRover.UseVisualStyleBackColor = true;
            this.btnSetupAsRover.Click += new System.EventHandler(this.btnSetupAsRover_Click);
            // 
            // txtStatus
            // 
            this.txtStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtStatus.ContextMenuStrip = this.contextMenuStrip1;
            this.txtStatus.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtStatus.Location = new System.Drawing.Point(6, 6);
            this.txtStatus.Multiline = true;
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtStatus.Size = new System.Drawing.Size(535, 154);
            this.txtStatus.TabIndex = 2;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuClearStatusWindow});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.ShowImageMargin = false;
            this.contextMenuStrip1.Size = new System.Drawing.Size(77, 26);
            // 
            // mnuClearStatusWindow
            // 
            this.mnuClearStatusWindow.Name = "mnuClearStatusWindow";
            this.mnuClearStatusWindow.Size = new System.Drawing.Size(76, 22);
            this.mnuClearStatusWindow.Text = "Clear";
            this.mnuClearStatusWindow.Click += new System.EventHandler(this.mnuClearStatusWindow_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tpInfo);
            this.tabControl1.Controls.Add(this.tpConfig);
            this.tabControl1.Location = new System.Drawing.Point(5, 45);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(555, 409);
            this.tabControl1.TabIndex = 7;
            // 
            // tpInfo
            // 
            this.tpInfo.Controls.Add(this.label6);
            this.tpInfo.Controls.Add(this.btnDisconnect);
            this.tpInfo.Controls.Add(this.lblDate);
            this.tpInfo.Controls.Add(this.lblTime);
            this.tpInfo.Controls.Add(this.btnConnect);
            this.tpInfo.Controls.Add(this.label20);
            this.tpInfo.Controls.Add(this.label15);
            this.tpInfo.Controls.Add(this.label9);
            this.tpInfo.Controls.Add(this.label7);
            this.tpInfo.Controls.Add(this.label21);
            this.tpInfo.Controls.Add(this.label14);
            this.tpInfo.Controls.Add(this.lblLatitude);
            this.tpInfo.Controls.Add(this.label5);
            this.tpInfo.Controls.Add(this.label8);
            this.tpInfo.Controls.Add(this.label4);
            this.tpInfo.Controls.Add(this.lblLongitude);
            this.tpInfo.Controls.Add(this.label10);
            this.tpInfo.Controls.Add(this.label23);
            this.tpInfo.Controls.Add(this.label16);
            this.tpInfo.Controls.Add(this.label13);
            this.tpInfo.Controls.Add(this.label2);
            this.tpInfo.Controls.Add(this.lblAltitude);
            this.tpInfo.Controls.Add(this.label11);
            this.tpInfo.Controls.Add(this.label3);
            this.tpInfo.Controls.Add(this.lblMode);
            this.tpInfo.Controls.Add(this.lblDOP);
            this.tpInfo.Controls.Add(this.lblSats);
            this.tpInfo.Controls.Add(this.lblSpeed);
            this.tpInfo.Controls.Add(this.label12);
            this.tpInfo.Controls.Add(this.label1);
            this.tpInfo.Controls.Add(this.lblHeading);
            this.tpInfo.Location = new System.Drawing.Point(4, 22);
            this.tpInfo.Name = "tpInfo";
            this.tpInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tpInfo.Size = new System.Drawing.Size(547, 383);
            this.tpInfo.TabIndex = 0;
            this.tpInfo.Text = "Info";
            this.tpInfo.UseVisualStyleBackColor = true;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(291, 183);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(47, 13);
            this.label20.TabIndex = 3;
            this.label20.Text = "GPZDA:";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(291, 164);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(47, 13);
            this.label15.TabIndex = 3;
            this.label15.Text = "GPGSA:";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(348, 183);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(13, 13);
            this.label21.TabIndex = 1;
            this.label21.Text = "0";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(348, 164);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(13, 13);
            this.label14.TabIndex = 1;
            this.label14.Text = "0";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(6, 197);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(37, 13);
            this.label23.TabIndex = 3;
            this.label23.Text = "Mode:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(6, 174);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(33, 13);
            this.label16.TabIndex = 3;
            this.label16.Text = "DOP:";
            // 
            // lblMode
            // 
            this.lblMode.AutoSize = true;
            this.lblMode.Location = new System.Drawing.Point(49, 197);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(10, 13);
            this.lblMode.TabIndex = 1;
            this.lblMode.Text = "-";
            // 
            // lblDOP
            // 
            this.lblDOP.AutoSize = true;
            this.lblDOP.Location = new System.Drawing.Point(45, 174);
            this.lblDOP.Name = "lblDOP";
            this.lblDOP.Size = new System.Drawing.Size(10, 13);
            this.lblDOP.TabIndex = 1;
            this.lblDOP.Text = "-";
            // 
            // tpConfig
            // 
            this.tpConfig.Controls.Add(this.numPPPThreshold);
            this.tpConfig.Controls.Add(this.cmbOpMode);
            this.tpConfig.Controls.Add(this.label26);
            this.tpConfig.Controls.Add(this.txtAuthCode);
            this.tpConfig.Controls.Add(this.txtStatus);
            this.tpConfig.Controls.Add(this.label28);
            this.tpConfig.Controls.Add(this.label27);
            this.tpConfig.Controls.Add(this.label25);
            this.tpConfig.Controls.Add(this.label24);
            this.tpConfig.Controls.Add(this.label22);
            this.tpConfig.Controls.Add(this.label19);
            this.tpConfig.Controls.Add(this.cmbDiffCorrType);
            this.tpConfig.Controls.Add(this.cmbChannelConfig);
            this.tpConfig.Controls.Add(this.cmbOmnistarRegion);
            this.tpConfig.Controls.Add(this.btnClear);
            this.tpConfig.Controls.Add(this.btnAuthCode);
            this.tpConfig.Controls.Add(this.btnLBandInfo);
            this.tpConfig.Controls.Add(this.btnVerionInfo);
            this.tpConfig.Controls.Add(this.btnResetConfig);
            this.tpConfig.Controls.Add(this.btnSetupAsRover);
            this.tpConfig.Location = new System.Drawing.Point(4, 22);
            this.tpConfig.Name = "tpConfig";
            this.tpConfig.Padding = new System.Windows.Forms.Padding(3);
            this.tpConfig.Size = new System.Drawing.Size(547, 383);
            this.tpConfig.TabIndex = 1;
            this.tpConfig.Text = "Config";
            this.tpConfig.UseVisualStyleBackColor = true;
            // 
            // numPPPThreshold
            // 
            this.numPPPThreshold.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.numPPPThreshold.DecimalPlaces = 2;
            this.numPPPThreshold.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.numPPPThreshold.Location = new System.Drawing.Point(125, 279);
            this.numPPPThreshold.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numPPPThreshold.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.numPPPThreshold.Name = "numPPPThreshold";
            this.numPPPThreshold.Size = new System.Drawing.Size(54, 20);
            this.numPPPThreshold.TabIndex = 12;
            this.numPPPThreshold.Value = new decimal(new int[] {
            20,
            0,
            0,
            131072});
            // 
            // cmbOpMode
            // 
            this.cmbOpMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbOpMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOpMode.Enabled = false;
            this.cmbOpMode.FormattingEnabled = true;
            this.cmbOpMode.Items.AddRange(new object[] {
            "SBAS",
            "Satellite GS",
            "Slingshot GS",
            "Slingshot RTK"});
            this.cmbOpMode.Location = new System.Drawing.Point(125, 305);
            this.cmbOpMode.Name = "cmbOpMode";
            this.cmbOpMode.Size = new System.Drawing.Size(109, 21);
            this.cmbOpMode.TabIndex = 11;
            this.cmbOpMode.SelectedIndexChanged += new System.EventHandler(this.cmbOpMode_SelectedIndexChanged);
            // 
            // label26
            // 
            this.label26.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(6, 309);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(86, 13);
            this.label26.TabIndex = 10;
            this.label26.Text = "Operation Mode:";
            // 
            // txtAuthCode
            // 
            this.txtAuthCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAuthCode.Font = new System.Drawing.Font("Monospac821 BT", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAuthCode.Location = new System.Drawing.Point(125, 252);
            this.txtAuthCode.Name = "txtAuthCode";
            this.txtAuthCode.Size = new System.Drawing.Size(319, 21);
            this.txtAuthCode.TabIndex = 9;
            // 
            // label28
            // 
            this.label28.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(185, 283);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(15, 13);
            this.label28.TabIndex = 3;
            this.label28.Text = "m";
            // 
            // label27
            // 
            this.label27.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(6, 283);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(77, 13);
            this.label27.TabIndex = 3;
            this.label27.Text = "PPP threshold:";
            // 
            // label25
            // 
            this.label25.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(6, 256);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(99, 13);
            this.label25.TabIndex = 3;
            this.label25.Text = "Authorization Code:";
            // 
            // label24
            // 
            this.label24.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(6, 227);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(84, 13);
            this.label24.TabIndex = 3;
            this.label24.Text = "Diff. corrections:";
            // 
            // label22
            // 
            this.label22.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(6, 200);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(113, 13);
            this.label22.TabIndex = 3;
            this.label22.Text = "Channel configuration:";
            // 
            // label19
            // 
            this.label19.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(6, 173);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(113, 13);
            this.label19.TabIndex = 3;
            this.label19.Text = "OmniSTAR frequency:";
            // 
            // cmbDiffCorrType
            // 
            this.cmbDiffCorrType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbDiffCorrType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDiffCorrType.Enabled = false;
            this.cmbDiffCorrType.FormattingEnabled = true;
            this.cmbDiffCorrType.Items.AddRange(new object[] {
            "NONE",
            "AUTO",
            "RTCM",
            "RTCMv3",
            "CMR"});
            this.cmbDiffCorrType.Location = new System.Drawing.Point(125, 224);
            this.cmbDiffCorrType.Name = "cmbDiffCorrType";
            this.cmbDiffCorrType.Size = new System.Drawing.Size(80, 21);
            this.cmbDiffCorrType.TabIndex = 8;
            // 
            // cmbChannelConfig
            // 
            this.cmbChannelConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbChannelConfig.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChannelConfig.Enabled = false;
            this.cmbChannelConfig.FormattingEnabled = true;
            this.cmbChannelConfig.Items.AddRange(new object[] {
            "GPS (14)",
            "GPS/SBAS (12 + 2)",
            "GPS/GLONASS (10 + 4)",
            "GPS/GLONASS (8 + 6)",
            "GPS/GLONASS/SBAS (8 + 4 + 2)",
            "GPS/GLONASS (7 + 7)",
            "GLONASS (14)"});
            this.cmbChannelConfig.Location = new System.Drawing.Point(125, 197);
            this.cmbChannelConfig.Name = "cmbChannelConfig";
            this.cmbChannelConfig.Size = new System.Drawing.Size(247, 21);
            this.cmbChannelConfig.TabIndex = 8;
            this.cmbChannelConfig.SelectedIndexChanged += new System.EventHandler(this.cmbReceiverType_SelectedIndexChanged);
            // 
            // cmbOmnistarRegion
            // 
            this.cmbOmnistarRegion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbOmnistarRegion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOmnistarRegion.Enabled = false;
            this.cmbOmnistarRegion.FormattingEnabled = true;
            this.cmbOmnistarRegion.Items.AddRange(new object[] {
            "Eastern U.S. (MSV-E)",
            "Central U.S. (MSV-C)",
            "Western U.S. (MSV-W)",
            "North, Central and South America (ASAT)",
            "Athlantic Ocean West (AORW)",
            "Athlantic Ocean East (AORE)",
            "Europe, Africa, Middle East (ESAT)",
            "India, CIS, Middle-East (IOR)",
            "Asia (PASAT)",
            "Australia & Pacific Rim (AUSAT)"});
            this.cmbOmnistarRegion.Location = new System.Drawing.Point(125, 170);
            this.cmbOmnistarRegion.Name = "cmbOmnistarRegion";
            this.cmbOmnistarRegion.Size = new System.Drawing.Size(247, 21);
            this.cmbOmnistarRegion.TabIndex = 8;
            this.cmbOmnistarRegion.SelectedIndexChanged += new System.EventHandler(this.cmbReceiverType_SelectedIndexChanged);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.Location = new System.Drawing.Point(450, 168);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(91, 23);
            this.btnClear.TabIndex = 4;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnAuthCode
            // 
            this.btnAuthCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAuthCode.Location = new System.Drawing.Point(450, 251);
            this.btnAuthCode.Name = "btnAuthCode";
            this.btnAuthCode.Size = new System.Drawing.Size(91, 23);
            this.btnAuthCode.TabIndex = 4;
            this.btnAuthCode.Text = "Send";
            this.btnAuthCode.UseVisualStyleBackColor = true;
            this.btnAuthCode.Click += new System.EventHandler(this.btnAuthCode_Click);
            // 
            // btnLBandInfo
            // 
            this.btnLBandInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnLBandInfo.Location = new System.Drawing.Point(240, 346);
            this.btnLBandInfo.Name = "btnLBandInfo";
            this.btnLBandInfo.Size = new System.Drawing.Size(91, 23);
            this.btnLBandInfo.TabIndex = 4;
            this.btnLBandInfo.Text = "LBand info.";
            this.btnLBandInfo.UseVisualStyleBackColor = true;
            this.btnLBandInfo.Click += new System.EventHandler(this.btnLBandInfo_Click);
            // 
            // btnVerionInfo
            // 
            this.btnVerionInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnVerionInfo.Location = new System.Drawing.Point(352, 346);
            this.btnVerionInfo.Name = "btnVerionInfo";
            this.btnVerionInfo.Size = new System.Drawing.Size(91, 23);
            this.btnVerionInfo.TabIndex = 4;
            this.btnVerionInfo.Text = "Version info.";
            this.btnVerionInfo.UseVisualStyleBackColor = true;
            this.btnVerionInfo.Click += new System.EventHandler(this.btnVersionInfo_Click);
            // 
            // btnResetConfig
            // 
            this.btnResetConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnResetConfig.Location = new System.Drawing.Point(125, 346);
            this.btnResetConfig.Name = "btnResetConfig";
            this.btnResetConfig.Size = new System.Drawing.Size(91, 23);
            this.btnResetConfig.TabIndex = 4;
            this.btnResetConfig.Text = "Reset config.";
            this.btnResetConfig.UseVisualStyleBackColor = true;
            this.btnResetConfig.Click += new System.EventHandler(this.btnResetConfig_Click);
            // 
            // cmbReceiverType
            // 
            this.cmbReceiverType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReceiverType.FormattingEnabled = true;
            this.cmbReceiverType.Location = new System.Drawing.Point(97, 12);
            this.cmbReceiverType.Name = "cmbReceiverType";
            this.cmbReceiverType.Size = new System.Drawing.Size(191, 21);
            this.cmbReceiverType.TabIndex = 8;
            this.cmbReceiverType.SelectedIndexChanged += new System.EventHandler(this.cmbReceiverType_SelectedIndexChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(9, 15);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(80, 13);
            this.label17.TabIndex = 3;
            this.label17.Text = "Receiver Type:";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(301, 15);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(29, 13);
            this.label18.TabIndex = 3;
            this.label18.Text = "Port:";
            // 
            // cmbPort
            // 
            this.cmbPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPort.FormattingEnabled = true;
            this.cmbPort.Items.AddRange(new object[] {
            "COM1",
            "COM2",
            "COM3",
            "COM4"});
            this.cmbPort.Location = new System.Drawing.Point(335, 12);
            this.cmbPort.Name = "cmbPort";
            this.cmbPort.Size = new System.Drawing.Size(117, 21);
            this.cmbPort.TabIndex = 9;
            // 
            // frmNovatel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(564, 459);
            this.Controls.Add(this.cmbPort);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.cmbReceiverType);
            this.Controls.Add(this.tabControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(580, 498);
            this.Name = "frmNovatel";
            this.Text = "NovAtel Receiver Configurator";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmNovatel_Closing);
            this.Load += new System.EventHandler(this.frmNovatel_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tpInfo.ResumeLayout(false);
            this.tpInfo.PerformLayout();
            this.tpConfig.ResumeLayout(false);
            this.tpConfig.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPPPThreshold)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Timer tmrUpdate;
        private System.Windows.Forms.Button btnDisconnect;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lblLatitude;
        private System.Windows.Forms.Label lblLongitude;
        private System.Windows.Forms.Label lblSpeed;
        private System.Windows.Forms.Label lblSats;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblAltitude;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblHeading;
        private System.Windows.Forms.Button btnSetupAsRover;
        private System.Windows.Forms.TextBox txtStatus;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpInfo;
        private System.Windows.Forms.TabPage tpConfig;
        private System.Windows.Forms.Button btnResetConfig;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lblDOP;
        private System.Windows.Forms.ComboBox cmbReceiverType;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox cmbPort;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox cmbOmnistarRegion;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mnuClearStatusWindow;
        private System.Windows.Forms.Button btnVerionInfo;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox cmbChannelConfig;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label lblMode;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ComboBox cmbDiffCorrType;
        private System.Windows.Forms.Button btnLBandInfo;
        private System.Windows.Forms.Button btnAuthCode;
        private System.Windows.Forms.TextBox txtAuthCode;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.ComboBox cmbOpMode;
        private System.Windows.Forms.NumericUpDown numPPPThreshold;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
    }
}
