namespace ObroRix.UserControls
{
    partial class ucModemConfig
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlPdlRadio = new System.Windows.Forms.Panel();
            this.btnNextBaudrate = new System.Windows.Forms.Button();
            this.btnNextProtocol = new System.Windows.Forms.Button();
            this.btnPrevBaudrate = new System.Windows.Forms.Button();
            this.btnPreviousProtocol = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblLinkSpeed = new System.Windows.Forms.Label();
            this.lblProtocol = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label86 = new System.Windows.Forms.Label();
            this.btnPDLChannelDecr = new System.Windows.Forms.Button();
            this.btnPDLChannelIncr = new System.Windows.Forms.Button();
            this.lblRadioChannel = new System.Windows.Forms.Label();
            this.lblRadioRSSI = new System.Windows.Forms.Label();
            this.label87 = new System.Windows.Forms.Label();
            this.lblRadioErrorMsg = new System.Windows.Forms.Label();
            this.lblRadioRSSIDraw = new System.Windows.Forms.Label();
            this.btnPdlProgram = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.refreshTimer = new System.Windows.Forms.Timer(this.components);
            this.pnlNoRadio = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlAgGPS262 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.lblAg262Frequency = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.button5 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.lblAg262CurrentChannel = new System.Windows.Forms.Label();
            this.lblAg262DesiredChannel = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.btnSendChannelCommand = new System.Windows.Forms.Button();
            this.pnlSatelRadio = new System.Windows.Forms.Panel();
            this.lblSatelRSSI = new System.Windows.Forms.Label();
            this.lblSatelRSSIDraw = new System.Windows.Forms.Label();
            this.lblSatelCurrent = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.btnFreqDown = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lblSatelInputType = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.btnFreqUp = new System.Windows.Forms.Button();
            this.lblSatelDesired = new System.Windows.Forms.Label();
            this.btnSatelProgram = new System.Windows.Forms.Button();
            this.pnlAdlRadio = new System.Windows.Forms.Panel();
            this.btnAdlNextBandwidth = new System.Windows.Forms.Button();
            this.btnAdlNextBaudrate = new System.Windows.Forms.Button();
            this.btnAdlPreviousBandwidth = new System.Windows.Forms.Button();
            this.btnAdlNextProtocol = new System.Windows.Forms.Button();
            this.btnAdlPreviousBaudrate = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.btnAdlPreviousProtocol = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.lblAdlBandwidth = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lblAdlLinkSpeed = new System.Windows.Forms.Label();
            this.lblAdlProtocol = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.btnAdlChannelMin = new System.Windows.Forms.Button();
            this.btnAdlChannelPlus = new System.Windows.Forms.Button();
            this.lblAdlCurrentFrequency = new System.Windows.Forms.Label();
            this.lblAdlChannel = new System.Windows.Forms.Label();
            this.lblAdlRSSI = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.lblAdlStatusMsg = new System.Windows.Forms.Label();
            this.lblAdlRSSIDraw = new System.Windows.Forms.Label();
            this.btnAdlProgram = new System.Windows.Forms.Button();
            this.label21 = new System.Windows.Forms.Label();
            this.pnlModemConfig = new System.Windows.Forms.Panel();
            this.pnlTab = new System.Windows.Forms.Panel();
            this.pnlViper4Radio = new System.Windows.Forms.Panel();
            this.label25 = new System.Windows.Forms.Label();
            this.chkEnableGPIO = new System.Windows.Forms.CheckBox();
            this.pnlTab3 = new System.Windows.Forms.Panel();
            this.pnlSocketInfo = new System.Windows.Forms.Panel();
            this.label20 = new System.Windows.Forms.Label();
            this.Label102 = new System.Windows.Forms.Label();
            this.lblBytesReceived = new System.Windows.Forms.Label();
            this.lblBpsReceived = new System.Windows.Forms.Label();
            this.lblBytesSent = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.lblTimeOnline = new System.Windows.Forms.Label();
            this.pnlInternetWarning = new System.Windows.Forms.Panel();
            this.pctWarning = new System.Windows.Forms.PictureBox();
            this.label24 = new System.Windows.Forms.Label();
            this.chkAutoStartNtrip = new System.Windows.Forms.CheckBox();
            this.label26 = new System.Windows.Forms.Label();
            this.btnNtrip2Connect = new System.Windows.Forms.Button();
            this.btnNtrip1Connect = new System.Windows.Forms.Button();
            this.btnNtripSettings = new System.Windows.Forms.Button();
            this.btnRadioConnect = new System.Windows.Forms.Button();
            this.pnlTab2 = new System.Windows.Forms.Panel();
            this.btnGeoConnect = new System.Windows.Forms.Button();
            this.label27 = new System.Windows.Forms.Label();
            this.btnTab2 = new System.Windows.Forms.Button();
            this.btnTab3 = new System.Windows.Forms.Button();
            this.btnTab1 = new System.Windows.Forms.Button();
            this.pnlPdlRadio.SuspendLayout();
            this.pnlNoRadio.SuspendLayout();
            this.pnlAgGPS262.SuspendLayout();
            this.pnlSatelRadio.SuspendLayout();
            this.pnlAdlRadio.SuspendLayout();
            this.pnlModemConfig.SuspendLayout();
            this.pnlTab.SuspendLayout();
            this.pnlViper4Radio.SuspendLayout();
            this.pnlTab3.SuspendLayout();
            this.pnlSocketInfo.SuspendLayout();
            this.pnlInternetWarning.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.pctWarning)).BeginInit();
            this.pnlTab2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlPdlRadio
            // 
            this.pnlPdlRadio.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlPdlRadio.BackColor = System.Drawing.Color.Transparent;
            this.pnlPdlRadio.Controls.Add(this.btnNextBaudrate);
            this.pnlPdlRadio.Controls.Add(this.btnNextProtocol);
            this.pnlPdlRadio.Controls.Add(this.btnPrevBaudrate);
            this.pnlPdlRadio.Controls.Add(this.btnPreviousProtocol);
            this.pnlPdlRadio.Controls.Add(this.label5);
            this.pnlPdlRadio.Controls.Add(this.label1);
            this.pnlPdlRadio.Controls.Add(this.lblLinkSpeed);
            this.pnlPdlRadio.Controls.Add(this.lblProtocol);
            this.pnlPdlRadio.Controls.Add(this.label13);
            this.pnlPdlRadio.Controls.Add(this.label86);
            this.pnlPdlRadio.Controls.Add(this.btnPDLChannelDecr);
            this.pnlPdlRadio.Controls.Add(this.btnPDLChannelIncr);
            this.pnlPdlRadio.Controls.Add(this.lblRadioChannel);
            this.pnlPdlRadio.Controls.Add(this.lblRadioRSSI);
            this.pnlPdlRadio.Controls.Add(this.label87);
            this.pnlPdlRadio.Controls.Add(this.lblRadioErrorMsg);
            this.pnlPdlRadio.Controls.Add(this.lblRadioRSSIDraw);
            this.pnlPdlRadio.Controls.Add(this.btnPdlProgram);
            this.pnlPdlRadio.Controls.Add(this.label2);
            this.pnlPdlRadio.ForeColor = System.Drawing.Color.White;
            this.pnlPdlRadio.Location = new System.Drawing.Point(0, 148);
            this.pnlPdlRadio.Name = "pnlPdlRadio";
            this.pnlPdlRadio.Size = new System.Drawing.Size(569, 233);
            this.pnlPdlRadio.TabIndex = 61;
            // 
            // btnNextBaudrate
            // 
            this.btnNextBaudrate.BackColor = System.Drawing.Color.Maroon;
            this.btnNextBaudrate.Enabled = false;
            this.btnNextBaudrate.Font = new System.Drawing.Font("Webdings", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (2)));
            this.btnNextBaudrate.ForeColor = System.Drawing.Color.White;
            this.btnNextBaudrate.Location = new System.Drawing.Point(313, 126);
            this.btnNextBaudrate.Name = "btnNextBaudrate";
            this.btnNextBaudrate.Size = new System.Drawing.Size(48, 40);
            this.btnNextBaudrate.TabIndex = 78;
            this.btnNextBaudrate.Text = "4";
            this.btnNextBaudrate.UseVisualStyleBackColor = false;
            this.btnNextBaudrate.Click += new System.EventHandler(this.btnNextBaudrate_Click);
            // 
            // btnNextProtocol
            // 
            this.btnNextProtocol.BackColor = System.Drawing.Color.Maroon;
            this.btnNextProtocol.Enabled = false;
            this.btnNextProtocol.Font = new System.Drawing.Font("Webdings", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (2)));
            this.btnNextProtocol.ForeColor = System.Drawing.Color.White;
            this.btnNextProtocol.Location = new System.Drawing.Point(313, 79);
            this.btnNextProtocol.Name = "btnNextProtocol";
            this.btnNextProtocol.Size = new System.Drawing.Size(48, 40);
            this.btnNextProtocol.TabIndex = 78;
            this.btnNextProtocol.Text = "4";
            this.btnNextProtocol.UseVisualStyleBackColor = false;
            this.btnNextProtocol.Click += new System.EventHandler(this.btnNextProtocol_Click);
            // 
            // btnPrevBaudrate
            // 
            this.btnPrevBaudrate.BackColor = System.Drawing.Color.Maroon;
            this.btnPrevBaudrate.Enabled = false;
            this.btnPrevBaudrate.Font = new System.Drawing.Font("Webdings", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (2)));
            this.btnPrevBaudrate.ForeColor = System.Drawing.Color.White;
            this.btnPrevBaudrate.Location = new System.Drawing.Point(144, 126);
            this.btnPrevBaudrate.Name = "btnPrevBaudrate";
            this.btnPrevBaudrate.Size = new System.Drawing.Size(48, 40);
            this.btnPrevBaudrate.TabIndex = 77;
            this.btnPrevBaudrate.Text = "3";
            this.btnPrevBaudrate.UseVisualStyleBackColor = false;
            this.btnPrevBaudrate.Click += new System.EventHandler(this.btnPrevBaudrate_Click);
            // 
            // btnPreviousProtocol
            // 
            this.btnPreviousProtocol.BackColor = System.Drawing.Color.Maroon;
            this.btnPreviousProtocol.Enabled = false;
            this.btnPreviousProtocol.Font = new System.Drawing.Font("Webdings", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (2)));
            this.btnPreviousProtocol.ForeColor = System.Drawing.Color.White;
            this.btnPreviousProtocol.Location = new System.Drawing.Point(144, 79);
            this.btnPreviousProtocol.Name = "btnPreviousProtocol";
            this.btnPreviousProtocol.Size = new System.Drawing.Size(48, 40);
            this.btnPreviousProtocol.TabIndex = 77;
            this.btnPreviousProtocol.Text = "3";
            this.btnPreviousProtocol.UseVisualStyleBackColor = false;
            this.btnPreviousProtocol.Click += new System.EventHandler(this.btnPreviousProtocol_Click);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Location = new System.Drawing.Point(24, 126);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(112, 40);
            this.label5.TabIndex = 63;
            this.label5.Text = "Baudrate:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(24, 79);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 40);
            this.label1.TabIndex = 63;
            this.label1.Text = "Protocol:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLinkSpeed
            // 
            this.lblLinkSpeed.BackColor = System.Drawing.Color.Transparent;
            this.lblLinkSpeed.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lblLinkSpeed.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblLinkSpeed.Location = new System.Drawing.Point(200, 126);
            this.lblLinkSpeed.Name = "lblLinkSpeed";
            this.lblLinkSpeed.Size = new System.Drawing.Size(107, 40);
            this.lblLinkSpeed.TabIndex = 62;
            this.lblLinkSpeed.Text = "-";
            this.lblLinkSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblProtocol
            // 
            this.lblProtocol.BackColor = System.Drawing.Color.Transparent;
            this.lblProtocol.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lblProtocol.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblProtocol.Location = new System.Drawing.Point(200, 79);
            this.lblProtocol.Name = "lblProtocol";
            this.lblProtocol.Size = new System.Drawing.Size(107, 40);
            this.lblProtocol.TabIndex = 62;
            this.lblProtocol.Text = "-";
            this.lblProtocol.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label13
            // 
            this.label13.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.label13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label13.Location = new System.Drawing.Point(422, 4);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(142, 21);
            this.label13.TabIndex = 46;
            this.label13.Text = "Pacific Crest - PDL";
            this.label13.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label86
            // 
            this.label86.BackColor = System.Drawing.Color.Transparent;
            this.label86.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.label86.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label86.Location = new System.Drawing.Point(24, 32);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(112, 40);
            this.label86.TabIndex = 46;
            this.label86.Text = "Current channel:";
            this.label86.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnPDLChannelDecr
            // 
            this.btnPDLChannelDecr.BackColor = System.Drawing.Color.Maroon;
            this.btnPDLChannelDecr.Enabled = false;
            this.btnPDLChannelDecr.Font = new System.Drawing.Font("Arial Black", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.btnPDLChannelDecr.ForeColor = System.Drawing.Color.White;
            this.btnPDLChannelDecr.Location = new System.Drawing.Point(144, 32);
            this.btnPDLChannelDecr.Name = "btnPDLChannelDecr";
            this.btnPDLChannelDecr.Size = new System.Drawing.Size(48, 40);
            this.btnPDLChannelDecr.TabIndex = 61;
            this.btnPDLChannelDecr.Text = "-";
            this.btnPDLChannelDecr.UseVisualStyleBackColor = false;
            this.btnPDLChannelDecr.Click += new System.EventHandler(this.btnPDLChannelDecr_Click);
            // 
            // btnPDLChannelIncr
            // 
            this.btnPDLChannelIncr.BackColor = System.Drawing.Color.Maroon;
            this.btnPDLChannelIncr.Enabled = false;
            this.btnPDLChannelIncr.Font = new System.Drawing.Font("Arial Black", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.btnPDLChannelIncr.ForeColor = System.Drawing.Color.White;
            this.btnPDLChannelIncr.Location = new System.Drawing.Point(313, 32);
            this.btnPDLChannelIncr.Name = "btnPDLChannelIncr";
            this.btnPDLChannelIncr.Size = new System.Drawing.Size(48, 40);
            this.btnPDLChannelIncr.TabIndex = 61;
            this.btnPDLChannelIncr.Text = "+";
            this.btnPDLChannelIncr.UseVisualStyleBackColor = false;
            this.btnPDLChannelIncr.Click += new System.EventHandler(this.btnPDLChannelIncr_Click);
            // 
            // lblRadioChannel
            // 
            this.lblRadioChannel.BackColor = System.Drawing.Color.Transparent;
            this.lblRadioChannel.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lblRadioChannel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblRadioChannel.Location = new System.Drawing.Point(200, 32);
            this.lblRadioChannel.Name = "lblRadioChannel";
            this.lblRadioChannel.Size = new System.Drawing.Size(107, 40);
            this.lblRadioChannel.TabIndex = 46;
            this.lblRadioChannel.Text = "0";
            this.lblRadioChannel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRadioRSSI
            // 
            this.lblRadioRSSI.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRadioRSSI.BackColor = System.Drawing.Color.Transparent;
            this.lblRadioRSSI.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lblRadioRSSI.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblRadioRSSI.Location = new System.Drawing.Point(465, 204);
            this.lblRadioRSSI.Name = "lblRadioRSSI";
            this.lblRadioRSSI.Size = new System.Drawing.Size(88, 14);
            this.lblRadioRSSI.TabIndex = 46;
            this.lblRadioRSSI.Text = "0 dBm";
            this.lblRadioRSSI.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label87
            // 
            this.label87.BackColor = System.Drawing.Color.Transparent;
            this.label87.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.label87.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label87.Location = new System.Drawing.Point(24, 171);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(112, 24);
            this.label87.TabIndex = 46;
            this.label87.Text = "Status bericht:";
            this.label87.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRadioErrorMsg
            // 
            this.lblRadioErrorMsg.BackColor = System.Drawing.Color.Transparent;
            this.lblRadioErrorMsg.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lblRadioErrorMsg.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblRadioErrorMsg.Location = new System.Drawing.Point(144, 171);
            this.lblRadioErrorMsg.Name = "lblRadioErrorMsg";
            this.lblRadioErrorMsg.Size = new System.Drawing.Size(415, 24);
            this.lblRadioErrorMsg.TabIndex = 46;
            this.lblRadioErrorMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRadioRSSIDraw
            // 
            this.lblRadioRSSIDraw.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRadioRSSIDraw.BackColor = System.Drawing.Color.Transparent;
            this.lblRadioRSSIDraw.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lblRadioRSSIDraw.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblRadioRSSIDraw.Location = new System.Drawing.Point(24, 204);
            this.lblRadioRSSIDraw.Name = "lblRadioRSSIDraw";
            this.lblRadioRSSIDraw.Size = new System.Drawing.Size(433, 14);
            this.lblRadioRSSIDraw.TabIndex = 46;
            this.lblRadioRSSIDraw.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRadioRSSIDraw.Paint += new System.Windows.Forms.PaintEventHandler(this.lblRadioRSSIDraw_Paint);
            // 
            // btnPdlProgram
            // 
            this.btnPdlProgram.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPdlProgram.BackColor = System.Drawing.Color.Maroon;
            this.btnPdlProgram.Enabled = false;
            this.btnPdlProgram.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.btnPdlProgram.ForeColor = System.Drawing.Color.White;
            this.btnPdlProgram.Location = new System.Drawing.Point(469, 126);
            this.btnPdlProgram.Name = "btnPdlProgram";
            this.btnPdlProgram.Size = new System.Drawing.Size(56, 40);
            this.btnPdlProgram.TabIndex = 61;
            this.btnPdlProgram.UseVisualStyleBackColor = false;
            this.btnPdlProgram.Click += new System.EventHandler(this.btnPDLProgram_Click);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(441, 103);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(112, 24);
            this.label2.TabIndex = 46;
            this.label2.Text = "Aufbewahren";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // refreshTimer
            // 
            this.refreshTimer.Enabled = true;
            this.refreshTimer.Tick += new System.EventHandler(this.refreshTimer_Tick);
            // 
            // pnlNoRadio
            // 
            this.pnlNoRadio.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlNoRadio.BackColor = System.Drawing.Color.Transparent;
            this.pnlNoRadio.Controls.Add(this.label3);
            this.pnlNoRadio.Location = new System.Drawing.Point(0, 10);
            this.pnlNoRadio.Name = "pnlNoRadio";
            this.pnlNoRadio.Size = new System.Drawing.Size(569, 132);
            this.pnlNoRadio.TabIndex = 62;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(12, 55);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(547, 24);
            this.label3.TabIndex = 46;
            this.label3.Text = "No radio configuration available!";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlAgGPS262
            // 
            this.pnlAgGPS262.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlAgGPS262.BackColor = System.Drawing.Color.Transparent;
            this.pnlAgGPS262.Controls.Add(this.label6);
            this.pnlAgGPS262.Controls.Add(this.lblAg262Frequency);
            this.pnlAgGPS262.Controls.Add(this.label4);
            this.pnlAgGPS262.Controls.Add(this.label9);
            this.pnlAgGPS262.Controls.Add(this.button5);
            this.pnlAgGPS262.Controls.Add(this.button6);
            this.pnlAgGPS262.Controls.Add(this.lblAg262CurrentChannel);
            this.pnlAgGPS262.Controls.Add(this.lblAg262DesiredChannel);
            this.pnlAgGPS262.Controls.Add(this.label16);
            this.pnlAgGPS262.Controls.Add(this.btnSendChannelCommand);
            this.pnlAgGPS262.ForeColor = System.Drawing.Color.White;
            this.pnlAgGPS262.Location = new System.Drawing.Point(0, 387);
            this.pnlAgGPS262.Name = "pnlAgGPS262";
            this.pnlAgGPS262.Size = new System.Drawing.Size(569, 213);
            this.pnlAgGPS262.TabIndex = 61;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label6.Location = new System.Drawing.Point(27, 148);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(100, 40);
            this.label6.TabIndex = 63;
            this.label6.Text = "Frequency:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAg262Frequency
            // 
            this.lblAg262Frequency.BackColor = System.Drawing.Color.Transparent;
            this.lblAg262Frequency.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lblAg262Frequency.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAg262Frequency.Location = new System.Drawing.Point(133, 148);
            this.lblAg262Frequency.Name = "lblAg262Frequency";
            this.lblAg262Frequency.Size = new System.Drawing.Size(217, 40);
            this.lblAg262Frequency.TabIndex = 62;
            this.lblAg262Frequency.Text = "-";
            this.lblAg262Frequency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(27, 99);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 40);
            this.label4.TabIndex = 46;
            this.label4.Text = "Current channel:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.label9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label9.Location = new System.Drawing.Point(27, 34);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(109, 40);
            this.label9.TabIndex = 46;
            this.label9.Text = "Desired channel:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button5
            // 
            this.button5.BackColor = System.Drawing.Color.Maroon;
            this.button5.Enabled = false;
            this.button5.Font = new System.Drawing.Font("Arial Black", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.button5.ForeColor = System.Drawing.Color.White;
            this.button5.Location = new System.Drawing.Point(144, 34);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(48, 40);
            this.button5.TabIndex = 61;
            this.button5.Text = "-";
            this.button5.UseVisualStyleBackColor = false;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button6
            // 
            this.button6.BackColor = System.Drawing.Color.Maroon;
            this.button6.Enabled = false;
            this.button6.Font = new System.Drawing.Font("Arial Black", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.button6.ForeColor = System.Drawing.Color.White;
            this.button6.Location = new System.Drawing.Point(313, 34);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(48, 40);
            this.button6.TabIndex = 61;
            this.button6.Text = "+";
            this.button6.UseVisualStyleBackColor = false;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // lblAg262CurrentChannel
            // 
            this.lblAg262CurrentChannel.BackColor = System.Drawing.Color.Transparent;
            this.lblAg262CurrentChannel.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lblAg262CurrentChannel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAg262CurrentChannel.Location = new System.Drawing.Point(133, 99);
            this.lblAg262CurrentChannel.Name = "lblAg262CurrentChannel";
            this.lblAg262CurrentChannel.Size = new System.Drawing.Size(217, 40);
            this.lblAg262CurrentChannel.TabIndex = 46;
            this.lblAg262CurrentChannel.Text = "-";
            this.lblAg262CurrentChannel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAg262DesiredChannel
            // 
            this.lblAg262DesiredChannel.BackColor = System.Drawing.Color.Transparent;
            this.lblAg262DesiredChannel.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lblAg262DesiredChannel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAg262DesiredChannel.Location = new System.Drawing.Point(204, 33);
            this.lblAg262DesiredChannel.Name = "lblAg262DesiredChannel";
            this.lblAg262DesiredChannel.Size = new System.Drawing.Size(103, 40);
            this.lblAg262DesiredChannel.TabIndex = 46;
            this.lblAg262DesiredChannel.Text = "1";
            this.lblAg262DesiredChannel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label16
            // 
            this.label16.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.label16.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label16.Location = new System.Drawing.Point(422, 4);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(142, 21);
            this.label16.TabIndex = 46;
            this.label16.Text = "Trimble AgGPS262";
            this.label16.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnSendChannelCommand
            // 
            this.btnSendChannelCommand.BackColor = System.Drawing.Color.Maroon;
            this.btnSendChannelCommand.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.btnSendChannelCommand.ForeColor = System.Drawing.Color.White;
            this.btnSendChannelCommand.Location = new System.Drawing.Point(469, 26);
            this.btnSendChannelCommand.Name = "btnSendChannelCommand";
            this.btnSendChannelCommand.Size = new System.Drawing.Size(56, 48);
            this.btnSendChannelCommand.TabIndex = 61;
            this.btnSendChannelCommand.UseVisualStyleBackColor = false;
            this.btnSendChannelCommand.Click += new System.EventHandler(this.btnSendChannelCommand_Click);
            // 
            // pnlSatelRadio
            // 
            this.pnlSatelRadio.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlSatelRadio.BackColor = System.Drawing.Color.Transparent;
            this.pnlSatelRadio.Controls.Add(this.lblSatelRSSI);
            this.pnlSatelRadio.Controls.Add(this.lblSatelRSSIDraw);
            this.pnlSatelRadio.Controls.Add(this.lblSatelCurrent);
            this.pnlSatelRadio.Controls.Add(this.label10);
            this.pnlSatelRadio.Controls.Add(this.btnFreqDown);
            this.pnlSatelRadio.Controls.Add(this.label7);
            this.pnlSatelRadio.Controls.Add(this.label11);
            this.pnlSatelRadio.Controls.Add(this.lblSatelInputType);
            this.pnlSatelRadio.Controls.Add(this.label17);
            this.pnlSatelRadio.Controls.Add(this.btnFreqUp);
            this.pnlSatelRadio.Controls.Add(this.lblSatelDesired);
            this.pnlSatelRadio.Controls.Add(this.btnSatelProgram);
            this.pnlSatelRadio.ForeColor = System.Drawing.Color.White;
            this.pnlSatelRadio.Location = new System.Drawing.Point(0, 606);
            this.pnlSatelRadio.Name = "pnlSatelRadio";
            this.pnlSatelRadio.Size = new System.Drawing.Size(569, 221);
            this.pnlSatelRadio.TabIndex = 61;
            // 
            // lblSatelRSSI
            // 
            this.lblSatelRSSI.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSatelRSSI.BackColor = System.Drawing.Color.Transparent;
            this.lblSatelRSSI.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lblSatelRSSI.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSatelRSSI.Location = new System.Drawing.Point(456, 189);
            this.lblSatelRSSI.Name = "lblSatelRSSI";
            this.lblSatelRSSI.Size = new System.Drawing.Size(88, 14);
            this.lblSatelRSSI.TabIndex = 64;
            this.lblSatelRSSI.Text = "0 dBm";
            this.lblSatelRSSI.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSatelRSSIDraw
            // 
            this.lblSatelRSSIDraw.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSatelRSSIDraw.BackColor = System.Drawing.Color.Transparent;
            this.lblSatelRSSIDraw.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lblSatelRSSIDraw.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSatelRSSIDraw.Location = new System.Drawing.Point(15, 189);
            this.lblSatelRSSIDraw.Name = "lblSatelRSSIDraw";
            this.lblSatelRSSIDraw.Size = new System.Drawing.Size(433, 14);
            this.lblSatelRSSIDraw.TabIndex = 63;
            this.lblSatelRSSIDraw.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSatelRSSIDraw.Paint += new System.Windows.Forms.PaintEventHandler(this.lblSatelRSSIDraw_Paint);
            // 
            // lblSatelCurrent
            // 
            this.lblSatelCurrent.BackColor = System.Drawing.Color.Transparent;
            this.lblSatelCurrent.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lblSatelCurrent.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSatelCurrent.Location = new System.Drawing.Point(133, 134);
            this.lblSatelCurrent.Name = "lblSatelCurrent";
            this.lblSatelCurrent.Size = new System.Drawing.Size(217, 40);
            this.lblSatelCurrent.TabIndex = 62;
            this.lblSatelCurrent.Text = "-";
            this.lblSatelCurrent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.label10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label10.Location = new System.Drawing.Point(27, 134);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(100, 40);
            this.label10.TabIndex = 46;
            this.label10.Text = "Current frequency:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnFreqDown
            // 
            this.btnFreqDown.BackColor = System.Drawing.Color.Maroon;
            this.btnFreqDown.Enabled = false;
            this.btnFreqDown.Font = new System.Drawing.Font("Webdings", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (2)));
            this.btnFreqDown.ForeColor = System.Drawing.Color.White;
            this.btnFreqDown.Location = new System.Drawing.Point(133, 34);
            this.btnFreqDown.Name = "btnFreqDown";
            this.btnFreqDown.Size = new System.Drawing.Size(48, 40);
            this.btnFreqDown.TabIndex = 61;
            this.btnFreqDown.Text = "3";
            this.btnFreqDown.UseVisualStyleBackColor = false;
            this.btnFreqDown.Click += new System.EventHandler(this.btnFreqDown_Click);
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label7.Location = new System.Drawing.Point(27, 84);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(100, 40);
            this.label7.TabIndex = 46;
            this.label7.Text = "Input type:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.label11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label11.Location = new System.Drawing.Point(27, 34);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(100, 40);
            this.label11.TabIndex = 46;
            this.label11.Text = "Desired channel:";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSatelInputType
            // 
            this.lblSatelInputType.BackColor = System.Drawing.Color.Transparent;
            this.lblSatelInputType.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lblSatelInputType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSatelInputType.Location = new System.Drawing.Point(133, 84);
            this.lblSatelInputType.Name = "lblSatelInputType";
            this.lblSatelInputType.Size = new System.Drawing.Size(217, 40);
            this.lblSatelInputType.TabIndex = 46;
            this.lblSatelInputType.Text = "-";
            this.lblSatelInputType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label17
            // 
            this.label17.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.label17.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label17.Location = new System.Drawing.Point(424, 4);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(142, 21);
            this.label17.TabIndex = 46;
            this.label17.Text = "Satel";
            this.label17.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnFreqUp
            // 
            this.btnFreqUp.BackColor = System.Drawing.Color.Maroon;
            this.btnFreqUp.Enabled = false;
            this.btnFreqUp.Font = new System.Drawing.Font("Webdings", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (2)));
            this.btnFreqUp.ForeColor = System.Drawing.Color.White;
            this.btnFreqUp.Location = new System.Drawing.Point(356, 34);
            this.btnFreqUp.Name = "btnFreqUp";
            this.btnFreqUp.Size = new System.Drawing.Size(48, 40);
            this.btnFreqUp.TabIndex = 61;
            this.btnFreqUp.Text = "4";
            this.btnFreqUp.UseVisualStyleBackColor = false;
            this.btnFreqUp.Click += new System.EventHandler(this.btnFreqUp_Click);
            // 
            // lblSatelDesired
            // 
            this.lblSatelDesired.BackColor = System.Drawing.Color.Transparent;
            this.lblSatelDesired.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lblSatelDesired.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSatelDesired.Location = new System.Drawing.Point(187, 34);
            this.lblSatelDesired.Name = "lblSatelDesired";
            this.lblSatelDesired.Size = new System.Drawing.Size(163, 40);
            this.lblSatelDesired.TabIndex = 46;
            this.lblSatelDesired.Text = "-";
            this.lblSatelDesired.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSatelProgram
            // 
            this.btnSatelProgram.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSatelProgram.BackColor = System.Drawing.Color.Maroon;
            this.btnSatelProgram.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.btnSatelProgram.ForeColor = System.Drawing.Color.White;
            this.btnSatelProgram.Location = new System.Drawing.Point(469, 30);
            this.btnSatelProgram.Name = "btnSatelProgram";
            this.btnSatelProgram.Size = new System.Drawing.Size(56, 48);
            this.btnSatelProgram.TabIndex = 61;
            this.btnSatelProgram.UseVisualStyleBackColor = false;
            this.btnSatelProgram.Click += new System.EventHandler(this.btnSatelProgram_Click);
            // 
            // pnlAdlRadio
            // 
            this.pnlAdlRadio.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlAdlRadio.BackColor = System.Drawing.Color.Transparent;
            this.pnlAdlRadio.Controls.Add(this.btnAdlNextBandwidth);
            this.pnlAdlRadio.Controls.Add(this.btnAdlNextBaudrate);
            this.pnlAdlRadio.Controls.Add(this.btnAdlPreviousBandwidth);
            this.pnlAdlRadio.Controls.Add(this.btnAdlNextProtocol);
            this.pnlAdlRadio.Controls.Add(this.btnAdlPreviousBaudrate);
            this.pnlAdlRadio.Controls.Add(this.label14);
            this.pnlAdlRadio.Controls.Add(this.btnAdlPreviousProtocol);
            this.pnlAdlRadio.Controls.Add(this.label8);
            this.pnlAdlRadio.Controls.Add(this.label19);
            this.pnlAdlRadio.Controls.Add(this.lblAdlBandwidth);
            this.pnlAdlRadio.Controls.Add(this.label12);
            this.pnlAdlRadio.Controls.Add(this.lblAdlLinkSpeed);
            this.pnlAdlRadio.Controls.Add(this.lblAdlProtocol);
            this.pnlAdlRadio.Controls.Add(this.label15);
            this.pnlAdlRadio.Controls.Add(this.btnAdlChannelMin);
            this.pnlAdlRadio.Controls.Add(this.btnAdlChannelPlus);
            this.pnlAdlRadio.Controls.Add(this.lblAdlCurrentFrequency);
            this.pnlAdlRadio.Controls.Add(this.lblAdlChannel);
            this.pnlAdlRadio.Controls.Add(this.lblAdlRSSI);
            this.pnlAdlRadio.Controls.Add(this.label18);
            this.pnlAdlRadio.Controls.Add(this.lblAdlStatusMsg);
            this.pnlAdlRadio.Controls.Add(this.lblAdlRSSIDraw);
            this.pnlAdlRadio.Controls.Add(this.btnAdlProgram);
            this.pnlAdlRadio.Controls.Add(this.label21);
            this.pnlAdlRadio.ForeColor = System.Drawing.Color.White;
            this.pnlAdlRadio.Location = new System.Drawing.Point(0, 833);
            this.pnlAdlRadio.Name = "pnlAdlRadio";
            this.pnlAdlRadio.Size = new System.Drawing.Size(569, 283);
            this.pnlAdlRadio.TabIndex = 63;
            // 
            // btnAdlNextBandwidth
            // 
            this.btnAdlNextBandwidth.BackColor = System.Drawing.Color.Maroon;
            this.btnAdlNextBandwidth.Enabled = false;
            this.btnAdlNextBandwidth.Font = new System.Drawing.Font("Webdings", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (2)));
            this.btnAdlNextBandwidth.ForeColor = System.Drawing.Color.White;
            this.btnAdlNextBandwidth.Location = new System.Drawing.Point(313, 173);
            this.btnAdlNextBandwidth.Name = "btnAdlNextBandwidth";
            this.btnAdlNextBandwidth.Size = new System.Drawing.Size(48, 40);
            this.btnAdlNextBandwidth.TabIndex = 78;
            this.btnAdlNextBandwidth.Text = "4";
            this.btnAdlNextBandwidth.UseVisualStyleBackColor = false;
            this.btnAdlNextBandwidth.Click += new System.EventHandler(this.btnAdlNextBandwidth_Click);
            // 
            // btnAdlNextBaudrate
            // 
            this.btnAdlNextBaudrate.BackColor = System.Drawing.Color.Maroon;
            this.btnAdlNextBaudrate.Enabled = false;
            this.btnAdlNextBaudrate.Font = new System.Drawing.Font("Webdings", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (2)));
            this.btnAdlNextBaudrate.ForeColor = System.Drawing.Color.White;
            this.btnAdlNextBaudrate.Location = new System.Drawing.Point(313, 126);
            this.btnAdlNextBaudrate.Name = "btnAdlNextBaudrate";
            this.btnAdlNextBaudrate.Size = new System.Drawing.Size(48, 40);
            this.btnAdlNextBaudrate.TabIndex = 78;
            this.btnAdlNextBaudrate.Text = "4";
            this.btnAdlNextBaudrate.UseVisualStyleBackColor = false;
            this.btnAdlNextBaudrate.Click += new System.EventHandler(this.btnAdlNextBaudrate_Click);
            // 
            // btnAdlPreviousBandwidth
            // 
            this.btnAdlPreviousBandwidth.BackColor = System.Drawing.Color.Maroon;
            this.btnAdlPreviousBandwidth.Enabled = false;
            this.btnAdlPreviousBandwidth.Font = new System.Drawing.Font("Webdings", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (2)));
            this.btnAdlPreviousBandwidth.ForeColor = System.Drawing.Color.White;
            this.btnAdlPreviousBandwidth.Location = new System.Drawing.Point(144, 173);
            this.btnAdlPreviousBandwidth.Name = "btnAdlPreviousBandwidth";
            this.btnAdlPreviousBandwidth.Size = new System.Drawing.Size(48, 40);
            this.btnAdlPreviousBandwidth.TabIndex = 77;
            this.btnAdlPreviousBandwidth.Text = "3";
            this.btnAdlPreviousBandwidth.UseVisualStyleBackColor = false;
            this.btnAdlPreviousBandwidth.Click += new System.EventHandler(this.btnAdlPreviousBandwidth_Click);
            // 
            // btnAdlNextProtocol
            // 
            this.btnAdlNextProtocol.BackColor = System.Drawing.Color.Maroon;
            this.btnAdlNextProtocol.Enabled = false;
            this.btnAdlNextProtocol.Font = new System.Drawing.Font("Webdings", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (2)));
            this.btnAdlNextProtocol.ForeColor = System.Drawing.Color.White;
            this.btnAdlNextProtocol.Location = new System.Drawing.Point(313, 79);
            this.btnAdlNextProtocol.Name = "btnAdlNextProtocol";
            this.btnAdlNextProtocol.Size = new System.Drawing.Size(48, 40);
            this.btnAdlNextProtocol.TabIndex = 78;
            this.btnAdlNextProtocol.Text = "4";
            this.btnAdlNextProtocol.UseVisualStyleBackColor = false;
            this.btnAdlNextProtocol.Click += new System.EventHandler(this.btnAdlNextProtocol_Click);
            // 
            // btnAdlPreviousBaudrate
            // 
            this.btnAdlPreviousBaudrate.BackColor = System.Drawing.Color.Maroon;
            this.btnAdlPreviousBaudrate.Enabled = false;
            this.btnAdlPreviousBaudrate.Font = new System.Drawing.Font("Webdings", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (2)));
            this.btnAdlPreviousBaudrate.ForeColor = System.Drawing.Color.White;
            this.btnAdlPreviousBaudrate.Location = new System.Drawing.Point(144, 126);
            this.btnAdlPreviousBaudrate.Name = "btnAdlPreviousBaudrate";
            this.btnAdlPreviousBaudrate.Size = new System.Drawing.Size(48, 40);
            this.btnAdlPreviousBaudrate.TabIndex = 77;
            this.btnAdlPreviousBaudrate.Text = "3";
            this.btnAdlPreviousBaudrate.UseVisualStyleBackColor = false;
            this.btnAdlPreviousBaudrate.Click += new System.EventHandler(this.btnAdlPreviousBaudrate_Click);
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.label14.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label14.Location = new System.Drawing.Point(24, 173);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(112, 40);
            this.label14.TabIndex = 63;
            this.label14.Text = "Bandwidth:";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnAdlPreviousProtocol
            // 
            this.btnAdlPreviousProtocol.BackColor = System.Drawing.Color.Maroon;
            this.btnAdlPreviousProtocol.Enabled = false;
            this.btnAdlPreviousProtocol.Font = new System.Drawing.Font("Webdings", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (2)));
            this.btnAdlPreviousProtocol.ForeColor = System.Drawing.Color.White;
            this.btnAdlPreviousProtocol.Location = new System.Drawing.Point(144, 79);
            this.btnAdlPreviousProtocol.Name = "btnAdlPreviousProtocol";
            this.btnAdlPreviousProtocol.Size = new System.Drawing.Size(48, 40);
            this.btnAdlPreviousProtocol.TabIndex = 77;
            this.btnAdlPreviousProtocol.Text = "3";
            this.btnAdlPreviousProtocol.UseVisualStyleBackColor = false;
            this.btnAdlPreviousProtocol.Click += new System.EventHandler(this.btnAdlPreviousProtocol_Click);
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.label8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label8.Location = new System.Drawing.Point(24, 126);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(112, 40);
            this.label8.TabIndex = 63;
            this.label8.Text = "Baudrate:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label19
            // 
            this.label19.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.label19.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label19.Location = new System.Drawing.Point(424, 4);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(142, 21);
            this.label19.TabIndex = 46;
            this.label19.Text = "Pacific Crest - ADL";
            this.label19.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblAdlBandwidth
            // 
            this.lblAdlBandwidth.BackColor = System.Drawing.Color.Transparent;
            this.lblAdlBandwidth.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lblAdlBandwidth.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAdlBandwidth.Location = new System.Drawing.Point(200, 173);
            this.lblAdlBandwidth.Name = "lblAdlBandwidth";
            this.lblAdlBandwidth.Size = new System.Drawing.Size(107, 40);
            this.lblAdlBandwidth.TabIndex = 62;
            this.lblAdlBandwidth.Text = "12.5 kHz";
            this.lblAdlBandwidth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.label12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label12.Location = new System.Drawing.Point(24, 79);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(112, 40);
            this.label12.TabIndex = 63;
            this.label12.Text = "Protocol:";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAdlLinkSpeed
            // 
            this.lblAdlLinkSpeed.BackColor = System.Drawing.Color.Transparent;
            this.lblAdlLinkSpeed.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lblAdlLinkSpeed.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAdlLinkSpeed.Location = new System.Drawing.Point(200, 126);
            this.lblAdlLinkSpeed.Name = "lblAdlLinkSpeed";
            this.lblAdlLinkSpeed.Size = new System.Drawing.Size(107, 40);
            this.lblAdlLinkSpeed.TabIndex = 62;
            this.lblAdlLinkSpeed.Text = "-";
            this.lblAdlLinkSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAdlProtocol
            // 
            this.lblAdlProtocol.BackColor = System.Drawing.Color.Transparent;
            this.lblAdlProtocol.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lblAdlProtocol.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAdlProtocol.Location = new System.Drawing.Point(200, 79);
            this.lblAdlProtocol.Name = "lblAdlProtocol";
            this.lblAdlProtocol.Size = new System.Drawing.Size(107, 40);
            this.lblAdlProtocol.TabIndex = 62;
            this.lblAdlProtocol.Text = "-";
            this.lblAdlProtocol.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.label15.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label15.Location = new System.Drawing.Point(24, 32);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(112, 40);
            this.label15.TabIndex = 46;
            this.label15.Text = "Current channel:";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnAdlChannelMin
            // 
            this.btnAdlChannelMin.BackColor = System.Drawing.Color.Maroon;
            this.btnAdlChannelMin.Enabled = false;
            this.btnAdlChannelMin.Font = new System.Drawing.Font("Arial Black", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.btnAdlChannelMin.ForeColor = System.Drawing.Color.White;
            this.btnAdlChannelMin.Location = new System.Drawing.Point(144, 32);
            this.btnAdlChannelMin.Name = "btnAdlChannelMin";
            this.btnAdlChannelMin.Size = new System.Drawing.Size(48, 40);
            this.btnAdlChannelMin.TabIndex = 61;
            this.btnAdlChannelMin.Text = "-";
            this.btnAdlChannelMin.UseVisualStyleBackColor = false;
            this.btnAdlChannelMin.Click += new System.EventHandler(this.btnAdlChannelMin_Click);
            // 
            // btnAdlChannelPlus
            // 
            this.btnAdlChannelPlus.BackColor = System.Drawing.Color.Maroon;
            this.btnAdlChannelPlus.Enabled = false;
            this.btnAdlChannelPlus.Font = new System.Drawing.Font("Arial Black", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.btnAdlChannelPlus.ForeColor = System.Drawing.Color.White;
            this.btnAdlChannelPlus.Location = new System.Drawing.Point(313, 32);
            this.btnAdlChannelPlus.Name = "btnAdlChannelPlus";
            this.btnAdlChannelPlus.Size = new System.Drawing.Size(48, 40);
            this.btnAdlChannelPlus.TabIndex = 61;
            this.btnAdlChannelPlus.Text = "+";
            this.btnAdlChannelPlus.UseVisualStyleBackColor = false;
            this.btnAdlChannelPlus.Click += new System.EventHandler(this.btnAdlChannelPlus_Click);
            // 
            // lblAdlCurrentFrequency
            // 
            this.lblAdlCurrentFrequency.BackColor = System.Drawing.Color.Transparent;
            this.lblAdlCurrentFrequency.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lblAdlCurrentFrequency.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAdlCurrentFrequency.Location = new System.Drawing.Point(367, 32);
            this.lblAdlCurrentFrequency.Name = "lblAdlCurrentFrequency";
            this.lblAdlCurrentFrequency.Size = new System.Drawing.Size(142, 40);
            this.lblAdlCurrentFrequency.TabIndex = 46;
            this.lblAdlCurrentFrequency.Text = "0,00000 Mhz";
            this.lblAdlCurrentFrequency.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAdlChannel
            // 
            this.lblAdlChannel.BackColor = System.Drawing.Color.Transparent;
            this.lblAdlChannel.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lblAdlChannel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAdlChannel.Location = new System.Drawing.Point(200, 32);
            this.lblAdlChannel.Name = "lblAdlChannel";
            this.lblAdlChannel.Size = new System.Drawing.Size(107, 40);
            this.lblAdlChannel.TabIndex = 46;
            this.lblAdlChannel.Text = "0";
            this.lblAdlChannel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAdlRSSI
            // 
            this.lblAdlRSSI.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAdlRSSI.BackColor = System.Drawing.Color.Transparent;
            this.lblAdlRSSI.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lblAdlRSSI.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAdlRSSI.Location = new System.Drawing.Point(465, 254);
            this.lblAdlRSSI.Name = "lblAdlRSSI";
            this.lblAdlRSSI.Size = new System.Drawing.Size(88, 14);
            this.lblAdlRSSI.TabIndex = 46;
            this.lblAdlRSSI.Text = "0 dBm";
            this.lblAdlRSSI.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label18
            // 
            this.label18.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.label18.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label18.Location = new System.Drawing.Point(24, 221);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(112, 24);
            this.label18.TabIndex = 46;
            this.label18.Text = "Status bericht:";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAdlStatusMsg
            // 
            this.lblAdlStatusMsg.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblAdlStatusMsg.BackColor = System.Drawing.Color.Transparent;
            this.lblAdlStatusMsg.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lblAdlStatusMsg.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAdlStatusMsg.Location = new System.Drawing.Point(144, 221);
            this.lblAdlStatusMsg.Name = "lblAdlStatusMsg";
            this.lblAdlStatusMsg.Size = new System.Drawing.Size(415, 24);
            this.lblAdlStatusMsg.TabIndex = 46;
            this.lblAdlStatusMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAdlRSSIDraw
            // 
            this.lblAdlRSSIDraw.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAdlRSSIDraw.BackColor = System.Drawing.Color.Transparent;
            this.lblAdlRSSIDraw.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lblAdlRSSIDraw.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAdlRSSIDraw.Location = new System.Drawing.Point(24, 254);
            this.lblAdlRSSIDraw.Name = "lblAdlRSSIDraw";
            this.lblAdlRSSIDraw.Size = new System.Drawing.Size(433, 14);
            this.lblAdlRSSIDraw.TabIndex = 46;
            this.lblAdlRSSIDraw.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAdlRSSIDraw.Paint += new System.Windows.Forms.PaintEventHandler(this.lblAdlRSSIDraw_Paint);
            // 
            // btnAdlProgram
            // 
            this.btnAdlProgram.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdlProgram.BackColor = System.Drawing.Color.Maroon;
            this.btnAdlProgram.Enabled = false;
            this.btnAdlProgram.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.btnAdlProgram.ForeColor = System.Drawing.Color.White;
            this.btnAdlProgram.Location = new System.Drawing.Point(469, 173);
            this.btnAdlProgram.Name = "btnAdlProgram";
            this.btnAdlProgram.Size = new System.Drawing.Size(56, 40);
            this.btnAdlProgram.TabIndex = 61;
            this.btnAdlProgram.UseVisualStyleBackColor = false;
            this.btnAdlProgram.Click += new System.EventHandler(this.btnADLProgram_Click);
            // 
            // label21
            // 
            this.label21.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.label21.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label21.Location = new System.Drawing.Point(441, 150);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(112, 24);
            this.label21.TabIndex = 46;
            this.label21.Text = "Aufbewahren";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlModemConfig
            // 
            this.pnlModemConfig.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlModemConfig.Controls.Add(this.pnlTab);
            this.pnlModemConfig.Controls.Add(this.btnTab2);
            this.pnlModemConfig.Controls.Add(this.btnTab3);
            this.pnlModemConfig.Controls.Add(this.btnTab1);
            this.pnlModemConfig.Location = new System.Drawing.Point(0, 0);
            this.pnlModemConfig.Name = "pnlModemConfig";
            this.pnlModemConfig.Size = new System.Drawing.Size(600, 1833);
            this.pnlModemConfig.TabIndex = 64;
            this.pnlModemConfig.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlModemConfig_Paint);
            // 
            // pnlTab
            // 
            this.pnlTab.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTab.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pnlTab.Controls.Add(this.pnlViper4Radio);
            this.pnlTab.Controls.Add(this.pnlPdlRadio);
            this.pnlTab.Controls.Add(this.pnlTab3);
            this.pnlTab.Controls.Add(this.pnlTab2);
            this.pnlTab.Controls.Add(this.pnlAdlRadio);
            this.pnlTab.Controls.Add(this.pnlNoRadio);
            this.pnlTab.Controls.Add(this.pnlSatelRadio);
            this.pnlTab.Controls.Add(this.pnlAgGPS262);
            this.pnlTab.Location = new System.Drawing.Point(15, 60);
            this.pnlTab.Name = "pnlTab";
            this.pnlTab.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pnlTab.Size = new System.Drawing.Size(569, 1735);
            this.pnlTab.TabIndex = 98;
            this.pnlTab.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlTab_Paint);
            // 
            // pnlViper4Radio
            // 
            this.pnlViper4Radio.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlViper4Radio.BackColor = System.Drawing.Color.Transparent;
            this.pnlViper4Radio.Controls.Add(this.label25);
            this.pnlViper4Radio.Controls.Add(this.chkEnableGPIO);
            this.pnlViper4Radio.ForeColor = System.Drawing.Color.White;
            this.pnlViper4Radio.Location = new System.Drawing.Point(0, 1521);
            this.pnlViper4Radio.Name = "pnlViper4Radio";
            this.pnlViper4Radio.Size = new System.Drawing.Size(569, 132);
            this.pnlViper4Radio.TabIndex = 64;
            // 
            // label25
            // 
            this.label25.BackColor = System.Drawing.Color.Transparent;
            this.label25.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.label25.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label25.Location = new System.Drawing.Point(54, 56);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(294, 24);
            this.label25.TabIndex = 46;
            this.label25.Text = "Enable internal SATEL radio";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkEnableGPIO
            // 
            this.chkEnableGPIO.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkEnableGPIO.BackColor = System.Drawing.Color.White;
            this.chkEnableGPIO.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chkEnableGPIO.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold);
            this.chkEnableGPIO.Location = new System.Drawing.Point(18, 53);
            this.chkEnableGPIO.Name = "chkEnableGPIO";
            this.chkEnableGPIO.Size = new System.Drawing.Size(30, 30);
            this.chkEnableGPIO.TabIndex = 116;
            this.chkEnableGPIO.UseVisualStyleBackColor = false;
            this.chkEnableGPIO.CheckedChanged += new System.EventHandler(this.chkEnableGPIO_CheckedChanged);
            // 
            // pnlTab3
            // 
            this.pnlTab3.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTab3.BackColor = System.Drawing.Color.Transparent;
            this.pnlTab3.Controls.Add(this.pnlSocketInfo);
            this.pnlTab3.Controls.Add(this.pnlInternetWarning);
            this.pnlTab3.Controls.Add(this.chkAutoStartNtrip);
            this.pnlTab3.Controls.Add(this.label26);
            this.pnlTab3.Controls.Add(this.btnNtrip2Connect);
            this.pnlTab3.Controls.Add(this.btnNtrip1Connect);
            this.pnlTab3.Controls.Add(this.btnNtripSettings);
            this.pnlTab3.Controls.Add(this.btnRadioConnect);
            this.pnlTab3.ForeColor = System.Drawing.Color.White;
            this.pnlTab3.Location = new System.Drawing.Point(0, 1279);
            this.pnlTab3.Name = "pnlTab3";
            this.pnlTab3.Size = new System.Drawing.Size(569, 236);
            this.pnlTab3.TabIndex = 63;
            // 
            // pnlSocketInfo
            // 
            this.pnlSocketInfo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlSocketInfo.Controls.Add(this.label20);
            this.pnlSocketInfo.Controls.Add(this.Label102);
            this.pnlSocketInfo.Controls.Add(this.lblBytesReceived);
            this.pnlSocketInfo.Controls.Add(this.lblBpsReceived);
            this.pnlSocketInfo.Controls.Add(this.lblBytesSent);
            this.pnlSocketInfo.Controls.Add(this.label22);
            this.pnlSocketInfo.Controls.Add(this.label23);
            this.pnlSocketInfo.Controls.Add(this.lblTimeOnline);
            this.pnlSocketInfo.Location = new System.Drawing.Point(183, 17);
            this.pnlSocketInfo.Name = "pnlSocketInfo";
            this.pnlSocketInfo.Size = new System.Drawing.Size(373, 69);
            this.pnlSocketInfo.TabIndex = 120;
            this.pnlSocketInfo.Visible = false;
            // 
            // label20
            // 
            this.label20.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.label20.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label20.Location = new System.Drawing.Point(185, 36);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(92, 18);
            this.label20.TabIndex = 105;
            this.label20.Text = "Receiving:";
            // 
            // Label102
            // 
            this.Label102.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Label102.BackColor = System.Drawing.Color.Transparent;
            this.Label102.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.Label102.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label102.Location = new System.Drawing.Point(3, 13);
            this.Label102.Name = "Label102";
            this.Label102.Size = new System.Drawing.Size(106, 18);
            this.Label102.TabIndex = 105;
            this.Label102.Text = "Bytes received:";
            // 
            // lblBytesReceived
            // 
            this.lblBytesReceived.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblBytesReceived.BackColor = System.Drawing.Color.Transparent;
            this.lblBytesReceived.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lblBytesReceived.ForeColor = System.Drawing.Color.Black;
            this.lblBytesReceived.Location = new System.Drawing.Point(115, 13);
            this.lblBytesReceived.Name = "lblBytesReceived";
            this.lblBytesReceived.Size = new System.Drawing.Size(64, 18);
            this.lblBytesReceived.TabIndex = 104;
            this.lblBytesReceived.Text = "-";
            // 
            // lblBpsReceived
            // 
            this.lblBpsReceived.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblBpsReceived.BackColor = System.Drawing.Color.Transparent;
            this.lblBpsReceived.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lblBpsReceived.ForeColor = System.Drawing.Color.Black;
            this.lblBpsReceived.Location = new System.Drawing.Point(283, 36);
            this.lblBpsReceived.Name = "lblBpsReceived";
            this.lblBpsReceived.Size = new System.Drawing.Size(87, 18);
            this.lblBpsReceived.TabIndex = 106;
            this.lblBpsReceived.Text = "-";
            // 
            // lblBytesSent
            // 
            this.lblBytesSent.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblBytesSent.BackColor = System.Drawing.Color.Transparent;
            this.lblBytesSent.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lblBytesSent.ForeColor = System.Drawing.Color.Black;
            this.lblBytesSent.Location = new System.Drawing.Point(115, 36);
            this.lblBytesSent.Name = "lblBytesSent";
            this.lblBytesSent.Size = new System.Drawing.Size(64, 18);
            this.lblBytesSent.TabIndex = 106;
            this.lblBytesSent.Text = "-";
            // 
            // label22
            // 
            this.label22.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label22.BackColor = System.Drawing.Color.Transparent;
            this.label22.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.label22.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label22.Location = new System.Drawing.Point(185, 13);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(92, 18);
            this.label22.TabIndex = 109;
            this.label22.Text = "Time online:";
            // 
            // label23
            // 
            this.label23.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label23.BackColor = System.Drawing.Color.Transparent;
            this.label23.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.label23.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label23.Location = new System.Drawing.Point(3, 36);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(106, 18);
            this.label23.TabIndex = 107;
            this.label23.Text = "Bytes sent:";
            // 
            // lblTimeOnline
            // 
            this.lblTimeOnline.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblTimeOnline.BackColor = System.Drawing.Color.Transparent;
            this.lblTimeOnline.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lblTimeOnline.ForeColor = System.Drawing.Color.Black;
            this.lblTimeOnline.Location = new System.Drawing.Point(283, 13);
            this.lblTimeOnline.Name = "lblTimeOnline";
            this.lblTimeOnline.Size = new System.Drawing.Size(87, 18);
            this.lblTimeOnline.TabIndex = 108;
            this.lblTimeOnline.Text = "00:00:00";
            // 
            // pnlInternetWarning
            // 
            this.pnlInternetWarning.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlInternetWarning.BackColor = System.Drawing.Color.Transparent;
            this.pnlInternetWarning.Controls.Add(this.pctWarning);
            this.pnlInternetWarning.Controls.Add(this.label24);
            this.pnlInternetWarning.Location = new System.Drawing.Point(237, 87);
            this.pnlInternetWarning.Name = "pnlInternetWarning";
            this.pnlInternetWarning.Size = new System.Drawing.Size(283, 40);
            this.pnlInternetWarning.TabIndex = 119;
            this.pnlInternetWarning.Visible = false;
            // 
            // pctWarning
            // 
            this.pctWarning.Location = new System.Drawing.Point(0, 4);
            this.pctWarning.Name = "pctWarning";
            this.pctWarning.Size = new System.Drawing.Size(32, 32);
            this.pctWarning.TabIndex = 101;
            this.pctWarning.TabStop = false;
            // 
            // label24
            // 
            this.label24.BackColor = System.Drawing.Color.Transparent;
            this.label24.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.label24.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label24.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label24.Location = new System.Drawing.Point(38, 0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(242, 40);
            this.label24.TabIndex = 100;
            this.label24.Text = "This is a warning message!";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkAutoStartNtrip
            // 
            this.chkAutoStartNtrip.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkAutoStartNtrip.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkAutoStartNtrip.BackColor = System.Drawing.Color.White;
            this.chkAutoStartNtrip.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chkAutoStartNtrip.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold);
            this.chkAutoStartNtrip.Location = new System.Drawing.Point(237, 128);
            this.chkAutoStartNtrip.Name = "chkAutoStartNtrip";
            this.chkAutoStartNtrip.Size = new System.Drawing.Size(30, 30);
            this.chkAutoStartNtrip.TabIndex = 116;
            this.chkAutoStartNtrip.UseVisualStyleBackColor = false;
            this.chkAutoStartNtrip.CheckedChanged += new System.EventHandler(this.chkAutoStartNtrip_CheckedChanged);
            // 
            // label26
            // 
            this.label26.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label26.BackColor = System.Drawing.Color.Transparent;
            this.label26.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.label26.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label26.Location = new System.Drawing.Point(272, 122);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(245, 42);
            this.label26.TabIndex = 117;
            this.label26.Text = "NTRIP automatisch starten";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnNtrip2Connect
            // 
            this.btnNtrip2Connect.BackColor = System.Drawing.Color.Maroon;
            this.btnNtrip2Connect.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.btnNtrip2Connect.ForeColor = System.Drawing.Color.White;
            this.btnNtrip2Connect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNtrip2Connect.Location = new System.Drawing.Point(18, 68);
            this.btnNtrip2Connect.Name = "btnNtrip2Connect";
            this.btnNtrip2Connect.Size = new System.Drawing.Size(138, 45);
            this.btnNtrip2Connect.TabIndex = 112;
            this.btnNtrip2Connect.Text = "WALCORS";
            this.btnNtrip2Connect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNtrip2Connect.UseVisualStyleBackColor = false;
            this.btnNtrip2Connect.Click += new System.EventHandler(this.btnNtrip2Connect_Click);
            // 
            // btnNtrip1Connect
            // 
            this.btnNtrip1Connect.BackColor = System.Drawing.Color.Maroon;
            this.btnNtrip1Connect.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.btnNtrip1Connect.ForeColor = System.Drawing.Color.White;
            this.btnNtrip1Connect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNtrip1Connect.Location = new System.Drawing.Point(18, 17);
            this.btnNtrip1Connect.Name = "btnNtrip1Connect";
            this.btnNtrip1Connect.Size = new System.Drawing.Size(138, 45);
            this.btnNtrip1Connect.TabIndex = 113;
            this.btnNtrip1Connect.Text = "FLEPOS";
            this.btnNtrip1Connect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNtrip1Connect.UseVisualStyleBackColor = false;
            this.btnNtrip1Connect.Click += new System.EventHandler(this.btnNtrip1Connect_Click);
            // 
            // btnNtripSettings
            // 
            this.btnNtripSettings.BackColor = System.Drawing.Color.Maroon;
            this.btnNtripSettings.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.btnNtripSettings.ForeColor = System.Drawing.Color.White;
            this.btnNtripSettings.Location = new System.Drawing.Point(18, 170);
            this.btnNtripSettings.Name = "btnNtripSettings";
            this.btnNtripSettings.Size = new System.Drawing.Size(138, 45);
            this.btnNtripSettings.TabIndex = 114;
            this.btnNtripSettings.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNtripSettings.UseVisualStyleBackColor = false;
            this.btnNtripSettings.Click += new System.EventHandler(this.btnNtripSettings_Click);
            // 
            // btnRadioConnect
            // 
            this.btnRadioConnect.BackColor = System.Drawing.Color.Maroon;
            this.btnRadioConnect.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.btnRadioConnect.ForeColor = System.Drawing.Color.White;
            this.btnRadioConnect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRadioConnect.Location = new System.Drawing.Point(18, 119);
            this.btnRadioConnect.Name = "btnRadioConnect";
            this.btnRadioConnect.Size = new System.Drawing.Size(138, 45);
            this.btnRadioConnect.TabIndex = 114;
            this.btnRadioConnect.Text = "RADIO";
            this.btnRadioConnect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRadioConnect.UseVisualStyleBackColor = false;
            this.btnRadioConnect.Click += new System.EventHandler(this.btnRadioConnect_Click);
            // 
            // pnlTab2
            // 
            this.pnlTab2.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTab2.BackColor = System.Drawing.Color.Transparent;
            this.pnlTab2.Controls.Add(this.btnGeoConnect);
            this.pnlTab2.Controls.Add(this.label27);
            this.pnlTab2.ForeColor = System.Drawing.Color.White;
            this.pnlTab2.Location = new System.Drawing.Point(0, 1133);
            this.pnlTab2.Name = "pnlTab2";
            this.pnlTab2.Size = new System.Drawing.Size(569, 132);
            this.pnlTab2.TabIndex = 63;
            // 
            // btnGeoConnect
            // 
            this.btnGeoConnect.BackColor = System.Drawing.Color.Maroon;
            this.btnGeoConnect.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.btnGeoConnect.ForeColor = System.Drawing.Color.White;
            this.btnGeoConnect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGeoConnect.Location = new System.Drawing.Point(18, 42);
            this.btnGeoConnect.Name = "btnGeoConnect";
            this.btnGeoConnect.Size = new System.Drawing.Size(48, 48);
            this.btnGeoConnect.TabIndex = 113;
            this.btnGeoConnect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnGeoConnect.UseVisualStyleBackColor = false;
            this.btnGeoConnect.Click += new System.EventHandler(this.btnGeoConnect_Click);
            // 
            // label27
            // 
            this.label27.BackColor = System.Drawing.Color.Transparent;
            this.label27.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.label27.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label27.Location = new System.Drawing.Point(83, 56);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(294, 24);
            this.label27.TabIndex = 46;
            this.label27.Text = "Edit settings...";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnTab2
            // 
            this.btnTab2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnTab2.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.btnTab2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnTab2.Location = new System.Drawing.Point(110, 24);
            this.btnTab2.Name = "btnTab2";
            this.btnTab2.Size = new System.Drawing.Size(134, 40);
            this.btnTab2.TabIndex = 65;
            this.btnTab2.Text = "GEOCONNECT";
            this.btnTab2.UseVisualStyleBackColor = false;
            this.btnTab2.Click += new System.EventHandler(this.btnTab2_Click);
            // 
            // btnTab3
            // 
            this.btnTab3.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnTab3.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.btnTab3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnTab3.Location = new System.Drawing.Point(250, 24);
            this.btnTab3.Name = "btnTab3";
            this.btnTab3.Size = new System.Drawing.Size(78, 40);
            this.btnTab3.TabIndex = 62;
            this.btnTab3.Text = "NTRIP";
            this.btnTab3.UseVisualStyleBackColor = false;
            this.btnTab3.Click += new System.EventHandler(this.btnTab3_Click);
            // 
            // btnTab1
            // 
            this.btnTab1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnTab1.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.btnTab1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnTab1.Location = new System.Drawing.Point(26, 24);
            this.btnTab1.Name = "btnTab1";
            this.btnTab1.Size = new System.Drawing.Size(78, 40);
            this.btnTab1.TabIndex = 62;
            this.btnTab1.Text = "RADIO";
            this.btnTab1.UseVisualStyleBackColor = false;
            this.btnTab1.Click += new System.EventHandler(this.btnTab1_Click);
            // 
            // ucModemConfig
            // 
            this.Controls.Add(this.pnlModemConfig);
            this.Name = "ucModemConfig";
            this.Size = new System.Drawing.Size(600, 1864);
            this.Load += new System.EventHandler(this.ucModemConfig_Load);
            this.Disposed += new System.EventHandler(this.ucModemConfig_Disposed);
            this.pnlPdlRadio.ResumeLayout(false);
            this.pnlNoRadio.ResumeLayout(false);
            this.pnlAgGPS262.ResumeLayout(false);
            this.pnlSatelRadio.ResumeLayout(false);
            this.pnlAdlRadio.ResumeLayout(false);
            this.pnlModemConfig.ResumeLayout(false);
            this.pnlTab.ResumeLayout(false);
            this.pnlViper4Radio.ResumeLayout(false);
            this.pnlTab3.ResumeLayout(false);
            this.pnlSocketInfo.ResumeLayout(false);
            this.pnlInternetWarning.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.pctWarning)).EndInit();
            this.pnlTab2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.Panel pnlPdlRadio;
        internal System.Windows.Forms.Label label86;
        internal System.Windows.Forms.Button btnPDLChannelDecr;
        internal System.Windows.Forms.Button btnPDLChannelIncr;
        internal System.Windows.Forms.Label lblRadioChannel;
        internal System.Windows.Forms.Label lblRadioRSSI;
        internal System.Windows.Forms.Label label87;
        internal System.Windows.Forms.Label lblRadioErrorMsg;
        internal System.Windows.Forms.Label lblRadioRSSIDraw;
        internal System.Windows.Forms.Button btnPdlProgram;
        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.Label lblProtocol;
        internal System.Windows.Forms.Button btnPreviousProtocol;
        internal System.Windows.Forms.Button btnNextProtocol;
        internal System.Windows.Forms.Label label2;
        private System.Windows.Forms.Timer refreshTimer;
        private System.Windows.Forms.Panel pnlNoRadio;
        internal System.Windows.Forms.Label label3;
        internal System.Windows.Forms.Button btnNextBaudrate;
        internal System.Windows.Forms.Button btnPrevBaudrate;
        internal System.Windows.Forms.Label label5;
        internal System.Windows.Forms.Label lblLinkSpeed;
        internal System.Windows.Forms.Panel pnlAgGPS262;
        internal System.Windows.Forms.Label label6;
        internal System.Windows.Forms.Label lblAg262Frequency;
        internal System.Windows.Forms.Label label9;
        internal System.Windows.Forms.Button button5;
        internal System.Windows.Forms.Button button6;
        internal System.Windows.Forms.Label lblAg262DesiredChannel;
        internal System.Windows.Forms.Label label4;
        internal System.Windows.Forms.Label lblAg262CurrentChannel;
        internal System.Windows.Forms.Button btnSendChannelCommand;
        internal System.Windows.Forms.Panel pnlSatelRadio;
        internal System.Windows.Forms.Label lblSatelCurrent;
        internal System.Windows.Forms.Label label10;
        internal System.Windows.Forms.Label label11;
        internal System.Windows.Forms.Label lblSatelDesired;
        internal System.Windows.Forms.Button btnSatelProgram;
        internal System.Windows.Forms.Label lblSatelRSSI;
        internal System.Windows.Forms.Label lblSatelRSSIDraw;
        internal System.Windows.Forms.Button btnFreqDown;
        internal System.Windows.Forms.Button btnFreqUp;
        internal System.Windows.Forms.Label label7;
        internal System.Windows.Forms.Label lblSatelInputType;
        internal System.Windows.Forms.Panel pnlAdlRadio;
        internal System.Windows.Forms.Button btnAdlNextBaudrate;
        internal System.Windows.Forms.Button btnAdlNextProtocol;
        internal System.Windows.Forms.Button btnAdlPreviousBaudrate;
        internal System.Windows.Forms.Button btnAdlPreviousProtocol;
        internal System.Windows.Forms.Label label8;
        internal System.Windows.Forms.Label label12;
        internal System.Windows.Forms.Label lblAdlLinkSpeed;
        internal System.Windows.Forms.Label lblAdlProtocol;
        internal System.Windows.Forms.Label label15;
        internal System.Windows.Forms.Button btnAdlChannelMin;
        internal System.Windows.Forms.Button btnAdlChannelPlus;
        internal System.Windows.Forms.Label lblAdlChannel;
        internal System.Windows.Forms.Label lblAdlRSSI;
        internal System.Windows.Forms.Label label18;
        internal System.Windows.Forms.Label lblAdlStatusMsg;
        internal System.Windows.Forms.Label lblAdlRSSIDraw;
        internal System.Windows.Forms.Button btnAdlProgram;
        internal System.Windows.Forms.Label label21;
        internal System.Windows.Forms.Label lblAdlCurrentFrequency;
        internal System.Windows.Forms.Button btnAdlNextBandwidth;
        internal System.Windows.Forms.Button btnAdlPreviousBandwidth;
        internal System.Windows.Forms.Label label14;
        internal System.Windows.Forms.Label lblAdlBandwidth;
        private System.Windows.Forms.Panel pnlModemConfig;
        private System.Windows.Forms.Panel pnlTab;
        private System.Windows.Forms.Button btnTab2;
        private System.Windows.Forms.Button btnTab3;
        private System.Windows.Forms.Button btnTab1;
        internal System.Windows.Forms.Panel pnlTab2;
        internal System.Windows.Forms.Panel pnlTab3;
        internal System.Windows.Forms.Label label13;
        internal System.Windows.Forms.Label label16;
        internal System.Windows.Forms.Label label17;
        internal System.Windows.Forms.Label label19;
        private System.Windows.Forms.Panel pnlSocketInfo;
        internal System.Windows.Forms.Label label20;
        internal System.Windows.Forms.Label Label102;
        internal System.Windows.Forms.Label lblBytesReceived;
        internal System.Windows.Forms.Label lblBpsReceived;
        internal System.Windows.Forms.Label lblBytesSent;
        internal System.Windows.Forms.Label label22;
        internal System.Windows.Forms.Label label23;
        internal System.Windows.Forms.Label lblTimeOnline;
        private System.Windows.Forms.Panel pnlInternetWarning;
        private System.Windows.Forms.PictureBox pctWarning;
        internal System.Windows.Forms.Label label24;
        private System.Windows.Forms.CheckBox chkAutoStartNtrip;
        internal System.Windows.Forms.Label label26;
        internal System.Windows.Forms.Button btnNtrip2Connect;
        internal System.Windows.Forms.Button btnNtrip1Connect;
        internal System.Windows.Forms.Button btnRadioConnect;
        internal System.Windows.Forms.Button btnGeoConnect;
        internal System.Windows.Forms.Label label27;
        internal System.Windows.Forms.Button btnNtripSettings;
        internal System.Windows.Forms.Panel pnlViper4Radio;
        internal System.Windows.Forms.Label label25;
        private System.Windows.Forms.CheckBox chkEnableGPIO;
    }
}
