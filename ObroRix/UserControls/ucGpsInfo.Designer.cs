namespace ObroRix.UserControls
{
    partial class ucGpsInfo
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlAntennaInfo = new System.Windows.Forms.Panel();
            this.btnResetRtk = new System.Windows.Forms.Button();
            this.lblZ = new System.Windows.Forms.Label();
            this.lblLatitude = new System.Windows.Forms.Label();
            this.Label4 = new System.Windows.Forms.Label();
            this.Label8 = new System.Windows.Forms.Label();
            this.Label10 = new System.Windows.Forms.Label();
            this.lblLongitude = new System.Windows.Forms.Label();
            this.lblGpsMode = new System.Windows.Forms.Label();
            this.lblAltitude = new System.Windows.Forms.Label();
            this.Label6 = new System.Windows.Forms.Label();
            this.lblY = new System.Windows.Forms.Label();
            this.Label25 = new System.Windows.Forms.Label();
            this.lblX = new System.Windows.Forms.Label();
            this.Label24 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.Label12 = new System.Windows.Forms.Label();
            this.lblSats = new System.Windows.Forms.Label();
            this.lblGpsError = new System.Windows.Forms.Label();
            this.lblLBASStatus = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.Label22 = new System.Windows.Forms.Label();
            this.lblLoad = new System.Windows.Forms.Label();
            this.pnlBaseInfo = new System.Windows.Forms.Panel();
            this.lblNtripStream = new System.Windows.Forms.Label();
            this.lblNtripDuration = new System.Windows.Forms.Label();
            this.lblNtripRxTx = new System.Windows.Forms.Label();
            this.lblBaseline = new System.Windows.Forms.Label();
            this.lblBaseName = new System.Windows.Forms.Label();
            this.lblBaseID = new System.Windows.Forms.Label();
            this.Label13 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.Label15 = new System.Windows.Forms.Label();
            this.Label16 = new System.Windows.Forms.Label();
            this.lblDiCoAccepted = new System.Windows.Forms.Label();
            this.lblDiffAge = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.Label17 = new System.Windows.Forms.Label();
            this.lblLinkQuality = new System.Windows.Forms.Label();
            this.Label37 = new System.Windows.Forms.Label();
            this.lblLBASPAC = new System.Windows.Forms.Label();
            this.lblLBASAccess = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.refreshTimer = new System.Windows.Forms.Timer(this.components);
            this.pnlReceiverInfo = new System.Windows.Forms.Panel();
            this.btnEraseError = new System.Windows.Forms.Button();
            this.lblCrcError = new System.Windows.Forms.Label();
            this.lblDataRate = new System.Windows.Forms.Label();
            this.lblRxError = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.lblRxState = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.lblNetworkDelay = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlGpsInfo2 = new System.Windows.Forms.Panel();
            this.pnlTab = new System.Windows.Forms.Panel();
            this.pnlRxControl = new System.Windows.Forms.Panel();
            this.lblRfPowerLevelAux = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.lblRfPowerLevelMain = new System.Windows.Forms.Label();
            this.lblGnssSignalsAux = new System.Windows.Forms.Label();
            this.lblOverallQuality = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.lblCpuHeadroom = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.lblGnssSignalsMain = new System.Windows.Forms.Label();
            this.pnlDigi = new System.Windows.Forms.Panel();
            this.btnDigiMoreInfo = new System.Windows.Forms.Button();
            this.btnDigiConfig = new System.Windows.Forms.Button();
            this.lblDigiTemperature = new System.Windows.Forms.Label();
            this.lblDigiBandSelection = new System.Windows.Forms.Label();
            this.lblDigiCarrierSelection = new System.Windows.Forms.Label();
            this.lblDigiRegistrationStatus = new System.Windows.Forms.Label();
            this.lblDigiNetworkName = new System.Windows.Forms.Label();
            this.lblDigiConnectionType = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.lblDigiQuality = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblDigiActiveSim = new System.Windows.Forms.Label();
            this.lblDigiPinStatus = new System.Windows.Forms.Label();
            this.lblDigiSimType = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.lblDigiSignalStrength = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.pnlTerrastar = new System.Windows.Forms.Panel();
            this.label32 = new System.Windows.Forms.Label();
            this.lblTerrastarReady = new System.Windows.Forms.Label();
            this.btnTerrastar = new System.Windows.Forms.Button();
            this.btnDigi = new System.Windows.Forms.Button();
            this.btnInfo = new System.Windows.Forms.Button();
            this.btnBase = new System.Windows.Forms.Button();
            this.btnAux1 = new System.Windows.Forms.Button();
            this.btnMain = new System.Windows.Forms.Button();
            this.btnRxControl = new System.Windows.Forms.Button();
            this.lblOverallQualityValue = new System.Windows.Forms.Label();
            this.lblCpuHeadroomValue = new System.Windows.Forms.Label();
            this.lblGnssSignalsMainValue = new System.Windows.Forms.Label();
            this.lblRfPowerLevelMainValue = new System.Windows.Forms.Label();
            this.lblGnssSignalsAuxValue = new System.Windows.Forms.Label();
            this.lblRfPowerLevelAuxValue = new System.Windows.Forms.Label();
            this.pnlAntennaInfo.SuspendLayout();
            this.pnlBaseInfo.SuspendLayout();
            this.pnlReceiverInfo.SuspendLayout();
            this.pnlGpsInfo2.SuspendLayout();
            this.pnlTab.SuspendLayout();
            this.pnlRxControl.SuspendLayout();
            this.pnlDigi.SuspendLayout();
            this.pnlTerrastar.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlAntennaInfo
            // 
            this.pnlAntennaInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlAntennaInfo.BackColor = System.Drawing.Color.Transparent;
            this.pnlAntennaInfo.Controls.Add(this.btnResetRtk);
            this.pnlAntennaInfo.Controls.Add(this.lblZ);
            this.pnlAntennaInfo.Controls.Add(this.lblLatitude);
            this.pnlAntennaInfo.Controls.Add(this.Label4);
            this.pnlAntennaInfo.Controls.Add(this.Label8);
            this.pnlAntennaInfo.Controls.Add(this.Label10);
            this.pnlAntennaInfo.Controls.Add(this.lblLongitude);
            this.pnlAntennaInfo.Controls.Add(this.lblGpsMode);
            this.pnlAntennaInfo.Controls.Add(this.lblAltitude);
            this.pnlAntennaInfo.Controls.Add(this.Label6);
            this.pnlAntennaInfo.Controls.Add(this.lblY);
            this.pnlAntennaInfo.Controls.Add(this.Label25);
            this.pnlAntennaInfo.Controls.Add(this.lblX);
            this.pnlAntennaInfo.Controls.Add(this.Label24);
            this.pnlAntennaInfo.Controls.Add(this.label7);
            this.pnlAntennaInfo.Controls.Add(this.label20);
            this.pnlAntennaInfo.Controls.Add(this.Label12);
            this.pnlAntennaInfo.Controls.Add(this.lblSats);
            this.pnlAntennaInfo.Controls.Add(this.lblGpsError);
            this.pnlAntennaInfo.Location = new System.Drawing.Point(0, 10);
            this.pnlAntennaInfo.Name = "pnlAntennaInfo";
            this.pnlAntennaInfo.Size = new System.Drawing.Size(570, 160);
            this.pnlAntennaInfo.TabIndex = 48;
            // 
            // btnResetRtk
            // 
            this.btnResetRtk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnResetRtk.BackColor = System.Drawing.Color.Maroon;
            this.btnResetRtk.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnResetRtk.ForeColor = System.Drawing.Color.White;
            this.btnResetRtk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnResetRtk.Location = new System.Drawing.Point(455, 20);
            this.btnResetRtk.Name = "btnResetRtk";
            this.btnResetRtk.Size = new System.Drawing.Size(99, 40);
            this.btnResetRtk.TabIndex = 79;
            this.btnResetRtk.Text = "reset";
            this.btnResetRtk.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnResetRtk.UseVisualStyleBackColor = false;
            this.btnResetRtk.Click += new System.EventHandler(this.btnResetRtk_Click);
            // 
            // lblZ
            // 
            this.lblZ.BackColor = System.Drawing.Color.Transparent;
            this.lblZ.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblZ.ForeColor = System.Drawing.Color.Black;
            this.lblZ.Location = new System.Drawing.Point(335, 56);
            this.lblZ.Name = "lblZ";
            this.lblZ.Size = new System.Drawing.Size(112, 24);
            this.lblZ.TabIndex = 46;
            this.lblZ.Text = "0";
            // 
            // lblLatitude
            // 
            this.lblLatitude.BackColor = System.Drawing.Color.Transparent;
            this.lblLatitude.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLatitude.ForeColor = System.Drawing.Color.Black;
            this.lblLatitude.Location = new System.Drawing.Point(117, 8);
            this.lblLatitude.Name = "lblLatitude";
            this.lblLatitude.Size = new System.Drawing.Size(178, 24);
            this.lblLatitude.TabIndex = 46;
            this.lblLatitude.Text = "0";
            // 
            // Label4
            // 
            this.Label4.AutoEllipsis = true;
            this.Label4.BackColor = System.Drawing.Color.Transparent;
            this.Label4.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label4.ForeColor = System.Drawing.Color.Black;
            this.Label4.Location = new System.Drawing.Point(16, 8);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(80, 24);
            this.Label4.TabIndex = 46;
            this.Label4.Text = "Latitude:";
            // 
            // Label8
            // 
            this.Label8.AutoEllipsis = true;
            this.Label8.BackColor = System.Drawing.Color.Transparent;
            this.Label8.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label8.ForeColor = System.Drawing.Color.Black;
            this.Label8.Location = new System.Drawing.Point(16, 32);
            this.Label8.Name = "Label8";
            this.Label8.Size = new System.Drawing.Size(80, 24);
            this.Label8.TabIndex = 46;
            this.Label8.Text = "Longitude:";
            // 
            // Label10
            // 
            this.Label10.AutoEllipsis = true;
            this.Label10.BackColor = System.Drawing.Color.Transparent;
            this.Label10.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label10.ForeColor = System.Drawing.Color.Black;
            this.Label10.Location = new System.Drawing.Point(16, 56);
            this.Label10.Name = "Label10";
            this.Label10.Size = new System.Drawing.Size(80, 24);
            this.Label10.TabIndex = 46;
            this.Label10.Text = "Hoogte:";
            // 
            // lblLongitude
            // 
            this.lblLongitude.BackColor = System.Drawing.Color.Transparent;
            this.lblLongitude.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLongitude.ForeColor = System.Drawing.Color.Black;
            this.lblLongitude.Location = new System.Drawing.Point(117, 32);
            this.lblLongitude.Name = "lblLongitude";
            this.lblLongitude.Size = new System.Drawing.Size(178, 24);
            this.lblLongitude.TabIndex = 46;
            this.lblLongitude.Text = "0";
            // 
            // lblGpsMode
            // 
            this.lblGpsMode.BackColor = System.Drawing.Color.Transparent;
            this.lblGpsMode.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGpsMode.ForeColor = System.Drawing.Color.Black;
            this.lblGpsMode.Location = new System.Drawing.Point(117, 104);
            this.lblGpsMode.Name = "lblGpsMode";
            this.lblGpsMode.Size = new System.Drawing.Size(325, 24);
            this.lblGpsMode.TabIndex = 46;
            this.lblGpsMode.Text = "-";
            // 
            // lblAltitude
            // 
            this.lblAltitude.BackColor = System.Drawing.Color.Transparent;
            this.lblAltitude.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAltitude.ForeColor = System.Drawing.Color.Black;
            this.lblAltitude.Location = new System.Drawing.Point(117, 56);
            this.lblAltitude.Name = "lblAltitude";
            this.lblAltitude.Size = new System.Drawing.Size(178, 24);
            this.lblAltitude.TabIndex = 46;
            this.lblAltitude.Text = "0";
            // 
            // Label6
            // 
            this.Label6.BackColor = System.Drawing.Color.Transparent;
            this.Label6.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label6.ForeColor = System.Drawing.Color.Black;
            this.Label6.Location = new System.Drawing.Point(311, 56);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(32, 24);
            this.Label6.TabIndex = 46;
            this.Label6.Text = "Z:";
            // 
            // lblY
            // 
            this.lblY.BackColor = System.Drawing.Color.Transparent;
            this.lblY.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblY.ForeColor = System.Drawing.Color.Black;
            this.lblY.Location = new System.Drawing.Point(335, 32);
            this.lblY.Name = "lblY";
            this.lblY.Size = new System.Drawing.Size(112, 24);
            this.lblY.TabIndex = 46;
            this.lblY.Text = "0";
            // 
            // Label25
            // 
            this.Label25.BackColor = System.Drawing.Color.Transparent;
            this.Label25.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label25.ForeColor = System.Drawing.Color.Black;
            this.Label25.Location = new System.Drawing.Point(311, 32);
            this.Label25.Name = "Label25";
            this.Label25.Size = new System.Drawing.Size(32, 24);
            this.Label25.TabIndex = 46;
            this.Label25.Text = "Y:";
            // 
            // lblX
            // 
            this.lblX.BackColor = System.Drawing.Color.Transparent;
            this.lblX.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblX.ForeColor = System.Drawing.Color.Black;
            this.lblX.Location = new System.Drawing.Point(335, 8);
            this.lblX.Name = "lblX";
            this.lblX.Size = new System.Drawing.Size(112, 24);
            this.lblX.TabIndex = 46;
            this.lblX.Text = "0";
            // 
            // Label24
            // 
            this.Label24.BackColor = System.Drawing.Color.Transparent;
            this.Label24.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label24.ForeColor = System.Drawing.Color.Black;
            this.Label24.Location = new System.Drawing.Point(311, 8);
            this.Label24.Name = "Label24";
            this.Label24.Size = new System.Drawing.Size(32, 24);
            this.Label24.TabIndex = 46;
            this.Label24.Text = "X:";
            // 
            // label7
            // 
            this.label7.AutoEllipsis = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(16, 130);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(119, 24);
            this.label7.TabIndex = 46;
            this.label7.Text = "Message d'erreur:";
            // 
            // label20
            // 
            this.label20.AutoEllipsis = true;
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Location = new System.Drawing.Point(16, 104);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(80, 24);
            this.label20.TabIndex = 46;
            this.label20.Text = "GPS mode:";
            // 
            // Label12
            // 
            this.Label12.AutoEllipsis = true;
            this.Label12.BackColor = System.Drawing.Color.Transparent;
            this.Label12.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label12.ForeColor = System.Drawing.Color.Black;
            this.Label12.Location = new System.Drawing.Point(16, 80);
            this.Label12.Name = "Label12";
            this.Label12.Size = new System.Drawing.Size(80, 24);
            this.Label12.TabIndex = 46;
            this.Label12.Text = "Satellieten:";
            // 
            // lblSats
            // 
            this.lblSats.BackColor = System.Drawing.Color.Transparent;
            this.lblSats.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSats.ForeColor = System.Drawing.Color.Black;
            this.lblSats.Location = new System.Drawing.Point(121, 78);
            this.lblSats.Name = "lblSats";
            this.lblSats.Size = new System.Drawing.Size(256, 24);
            this.lblSats.TabIndex = 46;
            this.lblSats.Paint += new System.Windows.Forms.PaintEventHandler(this.lblSats_Paint);
            // 
            // lblGpsError
            // 
            this.lblGpsError.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGpsError.AutoEllipsis = true;
            this.lblGpsError.BackColor = System.Drawing.Color.Transparent;
            this.lblGpsError.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGpsError.ForeColor = System.Drawing.Color.Red;
            this.lblGpsError.Location = new System.Drawing.Point(141, 130);
            this.lblGpsError.Name = "lblGpsError";
            this.lblGpsError.Size = new System.Drawing.Size(413, 24);
            this.lblGpsError.TabIndex = 46;
            this.lblGpsError.Text = "error message";
            // 
            // lblLBASStatus
            // 
            this.lblLBASStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblLBASStatus.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLBASStatus.ForeColor = System.Drawing.Color.Black;
            this.lblLBASStatus.Location = new System.Drawing.Point(144, 39);
            this.lblLBASStatus.Name = "lblLBASStatus";
            this.lblLBASStatus.Size = new System.Drawing.Size(132, 24);
            this.lblLBASStatus.TabIndex = 81;
            this.lblLBASStatus.Text = "-";
            // 
            // label9
            // 
            this.label9.AutoEllipsis = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(16, 39);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(122, 24);
            this.label9.TabIndex = 80;
            this.label9.Text = "L-Band Status:";
            // 
            // Label22
            // 
            this.Label22.BackColor = System.Drawing.Color.Transparent;
            this.Label22.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label22.ForeColor = System.Drawing.Color.Black;
            this.Label22.Location = new System.Drawing.Point(16, 8);
            this.Label22.Name = "Label22";
            this.Label22.Size = new System.Drawing.Size(73, 18);
            this.Label22.TabIndex = 46;
            this.Label22.Text = "Load:";
            // 
            // lblLoad
            // 
            this.lblLoad.BackColor = System.Drawing.Color.Transparent;
            this.lblLoad.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoad.ForeColor = System.Drawing.Color.Black;
            this.lblLoad.Location = new System.Drawing.Point(124, 8);
            this.lblLoad.Name = "lblLoad";
            this.lblLoad.Size = new System.Drawing.Size(112, 18);
            this.lblLoad.TabIndex = 46;
            this.lblLoad.Text = "-";
            // 
            // pnlBaseInfo
            // 
            this.pnlBaseInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBaseInfo.BackColor = System.Drawing.Color.Transparent;
            this.pnlBaseInfo.Controls.Add(this.lblNtripStream);
            this.pnlBaseInfo.Controls.Add(this.lblNtripDuration);
            this.pnlBaseInfo.Controls.Add(this.lblNtripRxTx);
            this.pnlBaseInfo.Controls.Add(this.lblBaseline);
            this.pnlBaseInfo.Controls.Add(this.lblBaseName);
            this.pnlBaseInfo.Controls.Add(this.lblBaseID);
            this.pnlBaseInfo.Controls.Add(this.Label13);
            this.pnlBaseInfo.Controls.Add(this.label28);
            this.pnlBaseInfo.Controls.Add(this.label14);
            this.pnlBaseInfo.Controls.Add(this.label11);
            this.pnlBaseInfo.Controls.Add(this.Label15);
            this.pnlBaseInfo.Controls.Add(this.Label16);
            this.pnlBaseInfo.Controls.Add(this.lblDiCoAccepted);
            this.pnlBaseInfo.Controls.Add(this.lblDiffAge);
            this.pnlBaseInfo.Controls.Add(this.label5);
            this.pnlBaseInfo.Controls.Add(this.Label17);
            this.pnlBaseInfo.Controls.Add(this.lblLinkQuality);
            this.pnlBaseInfo.Controls.Add(this.Label37);
            this.pnlBaseInfo.Location = new System.Drawing.Point(0, 182);
            this.pnlBaseInfo.Name = "pnlBaseInfo";
            this.pnlBaseInfo.Size = new System.Drawing.Size(570, 160);
            this.pnlBaseInfo.TabIndex = 49;
            // 
            // lblNtripStream
            // 
            this.lblNtripStream.BackColor = System.Drawing.Color.Transparent;
            this.lblNtripStream.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNtripStream.ForeColor = System.Drawing.Color.Black;
            this.lblNtripStream.Location = new System.Drawing.Point(107, 128);
            this.lblNtripStream.Name = "lblNtripStream";
            this.lblNtripStream.Size = new System.Drawing.Size(248, 24);
            this.lblNtripStream.TabIndex = 46;
            this.lblNtripStream.Text = "-";
            // 
            // lblNtripDuration
            // 
            this.lblNtripDuration.BackColor = System.Drawing.Color.Transparent;
            this.lblNtripDuration.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNtripDuration.ForeColor = System.Drawing.Color.Black;
            this.lblNtripDuration.Location = new System.Drawing.Point(107, 104);
            this.lblNtripDuration.Name = "lblNtripDuration";
            this.lblNtripDuration.Size = new System.Drawing.Size(149, 24);
            this.lblNtripDuration.TabIndex = 46;
            this.lblNtripDuration.Text = "-";
            // 
            // lblNtripRxTx
            // 
            this.lblNtripRxTx.BackColor = System.Drawing.Color.Transparent;
            this.lblNtripRxTx.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNtripRxTx.ForeColor = System.Drawing.Color.Black;
            this.lblNtripRxTx.Location = new System.Drawing.Point(107, 80);
            this.lblNtripRxTx.Name = "lblNtripRxTx";
            this.lblNtripRxTx.Size = new System.Drawing.Size(149, 24);
            this.lblNtripRxTx.TabIndex = 46;
            this.lblNtripRxTx.Text = "-";
            // 
            // lblBaseline
            // 
            this.lblBaseline.BackColor = System.Drawing.Color.Transparent;
            this.lblBaseline.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBaseline.ForeColor = System.Drawing.Color.Black;
            this.lblBaseline.Location = new System.Drawing.Point(107, 56);
            this.lblBaseline.Name = "lblBaseline";
            this.lblBaseline.Size = new System.Drawing.Size(149, 24);
            this.lblBaseline.TabIndex = 46;
            this.lblBaseline.Text = "-";
            // 
            // lblBaseName
            // 
            this.lblBaseName.BackColor = System.Drawing.Color.Transparent;
            this.lblBaseName.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBaseName.ForeColor = System.Drawing.Color.Black;
            this.lblBaseName.Location = new System.Drawing.Point(107, 32);
            this.lblBaseName.Name = "lblBaseName";
            this.lblBaseName.Size = new System.Drawing.Size(149, 24);
            this.lblBaseName.TabIndex = 46;
            this.lblBaseName.Text = "-";
            // 
            // lblBaseID
            // 
            this.lblBaseID.BackColor = System.Drawing.Color.Transparent;
            this.lblBaseID.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBaseID.ForeColor = System.Drawing.Color.Black;
            this.lblBaseID.Location = new System.Drawing.Point(107, 8);
            this.lblBaseID.Name = "lblBaseID";
            this.lblBaseID.Size = new System.Drawing.Size(149, 24);
            this.lblBaseID.TabIndex = 46;
            this.lblBaseID.Text = "-";
            // 
            // Label13
            // 
            this.Label13.AutoEllipsis = true;
            this.Label13.BackColor = System.Drawing.Color.Transparent;
            this.Label13.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label13.ForeColor = System.Drawing.Color.Black;
            this.Label13.Location = new System.Drawing.Point(16, 8);
            this.Label13.Name = "Label13";
            this.Label13.Size = new System.Drawing.Size(85, 24);
            this.Label13.TabIndex = 46;
            this.Label13.Text = "ID:";
            // 
            // label28
            // 
            this.label28.AutoEllipsis = true;
            this.label28.BackColor = System.Drawing.Color.Transparent;
            this.label28.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.ForeColor = System.Drawing.Color.Black;
            this.label28.Location = new System.Drawing.Point(16, 128);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(85, 24);
            this.label28.TabIndex = 46;
            this.label28.Text = "Stream:";
            // 
            // label14
            // 
            this.label14.AutoEllipsis = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(16, 104);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(85, 24);
            this.label14.TabIndex = 46;
            this.label14.Text = "Online:";
            // 
            // label11
            // 
            this.label11.AutoEllipsis = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(16, 80);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(85, 24);
            this.label11.TabIndex = 46;
            this.label11.Text = "Rx/Tx:";
            // 
            // Label15
            // 
            this.Label15.AutoEllipsis = true;
            this.Label15.BackColor = System.Drawing.Color.Transparent;
            this.Label15.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label15.ForeColor = System.Drawing.Color.Black;
            this.Label15.Location = new System.Drawing.Point(16, 56);
            this.Label15.Name = "Label15";
            this.Label15.Size = new System.Drawing.Size(85, 24);
            this.Label15.TabIndex = 46;
            this.Label15.Text = "Afstand:";
            // 
            // Label16
            // 
            this.Label16.BackColor = System.Drawing.Color.Transparent;
            this.Label16.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label16.ForeColor = System.Drawing.Color.Black;
            this.Label16.Location = new System.Drawing.Point(275, 8);
            this.Label16.Name = "Label16";
            this.Label16.Size = new System.Drawing.Size(80, 24);
            this.Label16.TabIndex = 46;
            this.Label16.Text = "Ontvangen:";
            // 
            // lblDiCoAccepted
            // 
            this.lblDiCoAccepted.BackColor = System.Drawing.Color.Transparent;
            this.lblDiCoAccepted.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiCoAccepted.ForeColor = System.Drawing.Color.Black;
            this.lblDiCoAccepted.Location = new System.Drawing.Point(355, 8);
            this.lblDiCoAccepted.Name = "lblDiCoAccepted";
            this.lblDiCoAccepted.Size = new System.Drawing.Size(120, 24);
            this.lblDiCoAccepted.TabIndex = 46;
            this.lblDiCoAccepted.Text = "-";
            // 
            // lblDiffAge
            // 
            this.lblDiffAge.BackColor = System.Drawing.Color.Transparent;
            this.lblDiffAge.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiffAge.ForeColor = System.Drawing.Color.Black;
            this.lblDiffAge.Location = new System.Drawing.Point(355, 56);
            this.lblDiffAge.Name = "lblDiffAge";
            this.lblDiffAge.Size = new System.Drawing.Size(120, 24);
            this.lblDiffAge.TabIndex = 46;
            this.lblDiffAge.Text = "-";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(275, 56);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 24);
            this.label5.TabIndex = 46;
            this.label5.Text = "Diff. age:";
            // 
            // Label17
            // 
            this.Label17.BackColor = System.Drawing.Color.Transparent;
            this.Label17.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label17.ForeColor = System.Drawing.Color.Black;
            this.Label17.Location = new System.Drawing.Point(275, 32);
            this.Label17.Name = "Label17";
            this.Label17.Size = new System.Drawing.Size(80, 24);
            this.Label17.TabIndex = 46;
            this.Label17.Text = "Link ratio:";
            // 
            // lblLinkQuality
            // 
            this.lblLinkQuality.BackColor = System.Drawing.Color.Transparent;
            this.lblLinkQuality.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLinkQuality.ForeColor = System.Drawing.Color.Black;
            this.lblLinkQuality.Location = new System.Drawing.Point(355, 32);
            this.lblLinkQuality.Name = "lblLinkQuality";
            this.lblLinkQuality.Size = new System.Drawing.Size(120, 24);
            this.lblLinkQuality.TabIndex = 46;
            this.lblLinkQuality.Text = "-";
            // 
            // Label37
            // 
            this.Label37.AutoEllipsis = true;
            this.Label37.BackColor = System.Drawing.Color.Transparent;
            this.Label37.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label37.ForeColor = System.Drawing.Color.Black;
            this.Label37.Location = new System.Drawing.Point(16, 32);
            this.Label37.Name = "Label37";
            this.Label37.Size = new System.Drawing.Size(85, 24);
            this.Label37.TabIndex = 46;
            this.Label37.Text = "Naam:";
            // 
            // lblLBASPAC
            // 
            this.lblLBASPAC.BackColor = System.Drawing.Color.Transparent;
            this.lblLBASPAC.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLBASPAC.ForeColor = System.Drawing.Color.Black;
            this.lblLBASPAC.Location = new System.Drawing.Point(144, 87);
            this.lblLBASPAC.Name = "lblLBASPAC";
            this.lblLBASPAC.Size = new System.Drawing.Size(132, 24);
            this.lblLBASPAC.TabIndex = 81;
            this.lblLBASPAC.Text = "-";
            // 
            // lblLBASAccess
            // 
            this.lblLBASAccess.BackColor = System.Drawing.Color.Transparent;
            this.lblLBASAccess.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLBASAccess.ForeColor = System.Drawing.Color.Black;
            this.lblLBASAccess.Location = new System.Drawing.Point(144, 63);
            this.lblLBASAccess.Name = "lblLBASAccess";
            this.lblLBASAccess.Size = new System.Drawing.Size(132, 24);
            this.lblLBASAccess.TabIndex = 81;
            this.lblLBASAccess.Text = "-";
            // 
            // label30
            // 
            this.label30.AutoEllipsis = true;
            this.label30.BackColor = System.Drawing.Color.Transparent;
            this.label30.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label30.ForeColor = System.Drawing.Color.Black;
            this.label30.Location = new System.Drawing.Point(16, 87);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(122, 24);
            this.label30.TabIndex = 80;
            this.label30.Text = "Activation Code:";
            // 
            // label23
            // 
            this.label23.AutoEllipsis = true;
            this.label23.BackColor = System.Drawing.Color.Transparent;
            this.label23.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.ForeColor = System.Drawing.Color.Black;
            this.label23.Location = new System.Drawing.Point(16, 63);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(122, 24);
            this.label23.TabIndex = 80;
            this.label23.Text = "L-Band Access:";
            // 
            // refreshTimer
            // 
            this.refreshTimer.Enabled = true;
            this.refreshTimer.Interval = 500;
            this.refreshTimer.Tick += new System.EventHandler(this.refreshTimer_Tick);
            // 
            // pnlReceiverInfo
            // 
            this.pnlReceiverInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlReceiverInfo.BackColor = System.Drawing.Color.Transparent;
            this.pnlReceiverInfo.Controls.Add(this.btnEraseError);
            this.pnlReceiverInfo.Controls.Add(this.lblCrcError);
            this.pnlReceiverInfo.Controls.Add(this.lblDataRate);
            this.pnlReceiverInfo.Controls.Add(this.lblRxError);
            this.pnlReceiverInfo.Controls.Add(this.label34);
            this.pnlReceiverInfo.Controls.Add(this.lblRxState);
            this.pnlReceiverInfo.Controls.Add(this.label21);
            this.pnlReceiverInfo.Controls.Add(this.lblLoad);
            this.pnlReceiverInfo.Controls.Add(this.label19);
            this.pnlReceiverInfo.Controls.Add(this.label18);
            this.pnlReceiverInfo.Controls.Add(this.Label22);
            this.pnlReceiverInfo.Controls.Add(this.lblNetworkDelay);
            this.pnlReceiverInfo.Controls.Add(this.label2);
            this.pnlReceiverInfo.Location = new System.Drawing.Point(0, 348);
            this.pnlReceiverInfo.Name = "pnlReceiverInfo";
            this.pnlReceiverInfo.Size = new System.Drawing.Size(570, 160);
            this.pnlReceiverInfo.TabIndex = 51;
            // 
            // btnEraseError
            // 
            this.btnEraseError.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEraseError.BackColor = System.Drawing.Color.Maroon;
            this.btnEraseError.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEraseError.ForeColor = System.Drawing.Color.White;
            this.btnEraseError.Location = new System.Drawing.Point(506, 32);
            this.btnEraseError.Name = "btnEraseError";
            this.btnEraseError.Size = new System.Drawing.Size(48, 48);
            this.btnEraseError.TabIndex = 79;
            this.btnEraseError.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEraseError.UseVisualStyleBackColor = false;
            this.btnEraseError.Click += new System.EventHandler(this.btnEraseError_Click);
            // 
            // lblCrcError
            // 
            this.lblCrcError.BackColor = System.Drawing.Color.Transparent;
            this.lblCrcError.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCrcError.ForeColor = System.Drawing.Color.Black;
            this.lblCrcError.Location = new System.Drawing.Point(124, 104);
            this.lblCrcError.Name = "lblCrcError";
            this.lblCrcError.Size = new System.Drawing.Size(112, 18);
            this.lblCrcError.TabIndex = 46;
            this.lblCrcError.Text = "-";
            // 
            // lblDataRate
            // 
            this.lblDataRate.BackColor = System.Drawing.Color.Transparent;
            this.lblDataRate.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDataRate.ForeColor = System.Drawing.Color.Black;
            this.lblDataRate.Location = new System.Drawing.Point(124, 80);
            this.lblDataRate.Name = "lblDataRate";
            this.lblDataRate.Size = new System.Drawing.Size(112, 18);
            this.lblDataRate.TabIndex = 46;
            this.lblDataRate.Text = "-";
            // 
            // lblRxError
            // 
            this.lblRxError.BackColor = System.Drawing.Color.Transparent;
            this.lblRxError.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRxError.ForeColor = System.Drawing.Color.Black;
            this.lblRxError.Location = new System.Drawing.Point(124, 56);
            this.lblRxError.Name = "lblRxError";
            this.lblRxError.Size = new System.Drawing.Size(112, 18);
            this.lblRxError.TabIndex = 46;
            this.lblRxError.Text = "-";
            // 
            // label34
            // 
            this.label34.BackColor = System.Drawing.Color.Transparent;
            this.label34.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label34.ForeColor = System.Drawing.Color.Black;
            this.label34.Location = new System.Drawing.Point(16, 104);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(73, 18);
            this.label34.TabIndex = 46;
            this.label34.Text = "CRC Error:";
            // 
            // lblRxState
            // 
            this.lblRxState.BackColor = System.Drawing.Color.Transparent;
            this.lblRxState.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRxState.ForeColor = System.Drawing.Color.Black;
            this.lblRxState.Location = new System.Drawing.Point(124, 32);
            this.lblRxState.Name = "lblRxState";
            this.lblRxState.Size = new System.Drawing.Size(112, 18);
            this.lblRxState.TabIndex = 46;
            this.lblRxState.Text = "-";
            // 
            // label21
            // 
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.ForeColor = System.Drawing.Color.Black;
            this.label21.Location = new System.Drawing.Point(16, 80);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(73, 18);
            this.label21.TabIndex = 46;
            this.label21.Text = "Data:";
            // 
            // label19
            // 
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.ForeColor = System.Drawing.Color.Black;
            this.label19.Location = new System.Drawing.Point(16, 56);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(73, 18);
            this.label19.TabIndex = 46;
            this.label19.Text = "RxError:";
            // 
            // label18
            // 
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.ForeColor = System.Drawing.Color.Black;
            this.label18.Location = new System.Drawing.Point(16, 32);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(73, 18);
            this.label18.TabIndex = 46;
            this.label18.Text = "RxState:";
            // 
            // lblNetworkDelay
            // 
            this.lblNetworkDelay.BackColor = System.Drawing.Color.Transparent;
            this.lblNetworkDelay.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNetworkDelay.ForeColor = System.Drawing.Color.Black;
            this.lblNetworkDelay.Location = new System.Drawing.Point(124, 128);
            this.lblNetworkDelay.Name = "lblNetworkDelay";
            this.lblNetworkDelay.Size = new System.Drawing.Size(112, 18);
            this.lblNetworkDelay.TabIndex = 46;
            this.lblNetworkDelay.Text = "-";
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(16, 128);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(103, 18);
            this.label2.TabIndex = 46;
            this.label2.Text = "Network Delay:";
            // 
            // pnlGpsInfo2
            // 
            this.pnlGpsInfo2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlGpsInfo2.Controls.Add(this.pnlTab);
            this.pnlGpsInfo2.Controls.Add(this.btnTerrastar);
            this.pnlGpsInfo2.Controls.Add(this.btnDigi);
            this.pnlGpsInfo2.Controls.Add(this.btnInfo);
            this.pnlGpsInfo2.Controls.Add(this.btnBase);
            this.pnlGpsInfo2.Controls.Add(this.btnAux1);
            this.pnlGpsInfo2.Controls.Add(this.btnMain);
            this.pnlGpsInfo2.Controls.Add(this.btnRxControl);
            this.pnlGpsInfo2.Location = new System.Drawing.Point(0, 0);
            this.pnlGpsInfo2.Name = "pnlGpsInfo2";
            this.pnlGpsInfo2.Size = new System.Drawing.Size(600, 1163);
            this.pnlGpsInfo2.TabIndex = 52;
            this.pnlGpsInfo2.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlGpsInfo2_Paint);
            // 
            // pnlTab
            // 
            this.pnlTab.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTab.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pnlTab.Controls.Add(this.pnlRxControl);
            this.pnlTab.Controls.Add(this.pnlDigi);
            this.pnlTab.Controls.Add(this.pnlBaseInfo);
            this.pnlTab.Controls.Add(this.pnlTerrastar);
            this.pnlTab.Controls.Add(this.pnlReceiverInfo);
            this.pnlTab.Controls.Add(this.pnlAntennaInfo);
            this.pnlTab.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pnlTab.Location = new System.Drawing.Point(14, 64);
            this.pnlTab.Name = "pnlTab";
            this.pnlTab.Size = new System.Drawing.Size(570, 1073);
            this.pnlTab.TabIndex = 70;
            this.pnlTab.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlTab_Paint);
            // 
            // pnlRxControl
            // 
            this.pnlRxControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlRxControl.BackColor = System.Drawing.Color.Transparent;
            this.pnlRxControl.Controls.Add(this.lblRfPowerLevelAuxValue);
            this.pnlRxControl.Controls.Add(this.lblGnssSignalsAuxValue);
            this.pnlRxControl.Controls.Add(this.lblRfPowerLevelMainValue);
            this.pnlRxControl.Controls.Add(this.lblGnssSignalsMainValue);
            this.pnlRxControl.Controls.Add(this.lblCpuHeadroomValue);
            this.pnlRxControl.Controls.Add(this.lblOverallQualityValue);
            this.pnlRxControl.Controls.Add(this.lblRfPowerLevelAux);
            this.pnlRxControl.Controls.Add(this.label46);
            this.pnlRxControl.Controls.Add(this.label48);
            this.pnlRxControl.Controls.Add(this.lblRfPowerLevelMain);
            this.pnlRxControl.Controls.Add(this.lblGnssSignalsAux);
            this.pnlRxControl.Controls.Add(this.lblOverallQuality);
            this.pnlRxControl.Controls.Add(this.label41);
            this.pnlRxControl.Controls.Add(this.label36);
            this.pnlRxControl.Controls.Add(this.lblCpuHeadroom);
            this.pnlRxControl.Controls.Add(this.label44);
            this.pnlRxControl.Controls.Add(this.label45);
            this.pnlRxControl.Controls.Add(this.lblGnssSignalsMain);
            this.pnlRxControl.ForeColor = System.Drawing.Color.Transparent;
            this.pnlRxControl.Location = new System.Drawing.Point(0, 855);
            this.pnlRxControl.Name = "pnlRxControl";
            this.pnlRxControl.Size = new System.Drawing.Size(570, 160);
            this.pnlRxControl.TabIndex = 52;
            // 
            // lblRfPowerLevelAux
            // 
            this.lblRfPowerLevelAux.BackColor = System.Drawing.Color.Transparent;
            this.lblRfPowerLevelAux.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRfPowerLevelAux.ForeColor = System.Drawing.Color.Transparent;
            this.lblRfPowerLevelAux.Location = new System.Drawing.Point(187, 136);
            this.lblRfPowerLevelAux.Name = "lblRfPowerLevelAux";
            this.lblRfPowerLevelAux.Size = new System.Drawing.Size(160, 16);
            this.lblRfPowerLevelAux.TabIndex = 87;
            this.lblRfPowerLevelAux.Text = "0";
            this.lblRfPowerLevelAux.Paint += new System.Windows.Forms.PaintEventHandler(this.lblRfPowerLevelAux_Paint);
            // 
            // label46
            // 
            this.label46.AutoEllipsis = true;
            this.label46.BackColor = System.Drawing.Color.Transparent;
            this.label46.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label46.ForeColor = System.Drawing.Color.Black;
            this.label46.Location = new System.Drawing.Point(16, 135);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(165, 18);
            this.label46.TabIndex = 86;
            this.label46.Text = "RF Power Level (GPS 2):";
            // 
            // label48
            // 
            this.label48.AutoEllipsis = true;
            this.label48.BackColor = System.Drawing.Color.Transparent;
            this.label48.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label48.ForeColor = System.Drawing.Color.Black;
            this.label48.Location = new System.Drawing.Point(16, 87);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(165, 18);
            this.label48.TabIndex = 84;
            this.label48.Text = "RF Power Level (GPS 1):";
            // 
            // lblRfPowerLevelMain
            // 
            this.lblRfPowerLevelMain.BackColor = System.Drawing.Color.Transparent;
            this.lblRfPowerLevelMain.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRfPowerLevelMain.ForeColor = System.Drawing.Color.Transparent;
            this.lblRfPowerLevelMain.Location = new System.Drawing.Point(187, 88);
            this.lblRfPowerLevelMain.Name = "lblRfPowerLevelMain";
            this.lblRfPowerLevelMain.Size = new System.Drawing.Size(160, 16);
            this.lblRfPowerLevelMain.TabIndex = 85;
            this.lblRfPowerLevelMain.Text = "0";
            this.lblRfPowerLevelMain.Paint += new System.Windows.Forms.PaintEventHandler(this.lblRfPowerLevelMain_Paint);
            // 
            // lblGnssSignalsAux
            // 
            this.lblGnssSignalsAux.BackColor = System.Drawing.Color.Transparent;
            this.lblGnssSignalsAux.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGnssSignalsAux.ForeColor = System.Drawing.Color.Transparent;
            this.lblGnssSignalsAux.Location = new System.Drawing.Point(187, 112);
            this.lblGnssSignalsAux.Name = "lblGnssSignalsAux";
            this.lblGnssSignalsAux.Size = new System.Drawing.Size(160, 16);
            this.lblGnssSignalsAux.TabIndex = 83;
            this.lblGnssSignalsAux.Text = "0";
            this.lblGnssSignalsAux.Paint += new System.Windows.Forms.PaintEventHandler(this.lblGnssSignalsAux_Paint);
            // 
            // lblOverallQuality
            // 
            this.lblOverallQuality.BackColor = System.Drawing.Color.Transparent;
            this.lblOverallQuality.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOverallQuality.ForeColor = System.Drawing.Color.Transparent;
            this.lblOverallQuality.Location = new System.Drawing.Point(187, 16);
            this.lblOverallQuality.Name = "lblOverallQuality";
            this.lblOverallQuality.Size = new System.Drawing.Size(160, 16);
            this.lblOverallQuality.TabIndex = 81;
            this.lblOverallQuality.Text = "0";
            this.lblOverallQuality.Paint += new System.Windows.Forms.PaintEventHandler(this.lblOverallQuality_Paint);
            // 
            // label41
            // 
            this.label41.AutoEllipsis = true;
            this.label41.BackColor = System.Drawing.Color.Transparent;
            this.label41.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label41.ForeColor = System.Drawing.Color.Black;
            this.label41.Location = new System.Drawing.Point(16, 63);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(165, 18);
            this.label41.TabIndex = 80;
            this.label41.Text = "GNSS Signals (GPS 1):";
            // 
            // label36
            // 
            this.label36.AutoEllipsis = true;
            this.label36.BackColor = System.Drawing.Color.Transparent;
            this.label36.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label36.ForeColor = System.Drawing.Color.Black;
            this.label36.Location = new System.Drawing.Point(16, 111);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(165, 18);
            this.label36.TabIndex = 82;
            this.label36.Text = "GNSS Signals (GPS 2):";
            // 
            // lblCpuHeadroom
            // 
            this.lblCpuHeadroom.BackColor = System.Drawing.Color.Transparent;
            this.lblCpuHeadroom.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCpuHeadroom.ForeColor = System.Drawing.Color.Transparent;
            this.lblCpuHeadroom.Location = new System.Drawing.Point(187, 40);
            this.lblCpuHeadroom.Name = "lblCpuHeadroom";
            this.lblCpuHeadroom.Size = new System.Drawing.Size(160, 16);
            this.lblCpuHeadroom.TabIndex = 81;
            this.lblCpuHeadroom.Text = "0";
            this.lblCpuHeadroom.Paint += new System.Windows.Forms.PaintEventHandler(this.lblCpuHeadroom_Paint);
            // 
            // label44
            // 
            this.label44.AutoEllipsis = true;
            this.label44.BackColor = System.Drawing.Color.Transparent;
            this.label44.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label44.ForeColor = System.Drawing.Color.Black;
            this.label44.Location = new System.Drawing.Point(16, 39);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(165, 18);
            this.label44.TabIndex = 80;
            this.label44.Text = "CPU Headroom:";
            // 
            // label45
            // 
            this.label45.AutoEllipsis = true;
            this.label45.BackColor = System.Drawing.Color.Transparent;
            this.label45.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label45.ForeColor = System.Drawing.Color.Black;
            this.label45.Location = new System.Drawing.Point(16, 15);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(165, 18);
            this.label45.TabIndex = 80;
            this.label45.Text = "Overall Quality:";
            // 
            // lblGnssSignalsMain
            // 
            this.lblGnssSignalsMain.BackColor = System.Drawing.Color.Transparent;
            this.lblGnssSignalsMain.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGnssSignalsMain.ForeColor = System.Drawing.Color.Transparent;
            this.lblGnssSignalsMain.Location = new System.Drawing.Point(187, 64);
            this.lblGnssSignalsMain.Name = "lblGnssSignalsMain";
            this.lblGnssSignalsMain.Size = new System.Drawing.Size(160, 16);
            this.lblGnssSignalsMain.TabIndex = 81;
            this.lblGnssSignalsMain.Text = "0";
            this.lblGnssSignalsMain.Paint += new System.Windows.Forms.PaintEventHandler(this.lblGnssSignalsMain_Paint);
            // 
            // pnlDigi
            // 
            this.pnlDigi.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlDigi.BackColor = System.Drawing.Color.Transparent;
            this.pnlDigi.Controls.Add(this.btnDigiMoreInfo);
            this.pnlDigi.Controls.Add(this.btnDigiConfig);
            this.pnlDigi.Controls.Add(this.lblDigiTemperature);
            this.pnlDigi.Controls.Add(this.lblDigiBandSelection);
            this.pnlDigi.Controls.Add(this.lblDigiCarrierSelection);
            this.pnlDigi.Controls.Add(this.lblDigiRegistrationStatus);
            this.pnlDigi.Controls.Add(this.lblDigiNetworkName);
            this.pnlDigi.Controls.Add(this.lblDigiConnectionType);
            this.pnlDigi.Controls.Add(this.label38);
            this.pnlDigi.Controls.Add(this.label33);
            this.pnlDigi.Controls.Add(this.label31);
            this.pnlDigi.Controls.Add(this.label29);
            this.pnlDigi.Controls.Add(this.label27);
            this.pnlDigi.Controls.Add(this.lblDigiQuality);
            this.pnlDigi.Controls.Add(this.label3);
            this.pnlDigi.Controls.Add(this.label1);
            this.pnlDigi.Controls.Add(this.lblDigiActiveSim);
            this.pnlDigi.Controls.Add(this.lblDigiPinStatus);
            this.pnlDigi.Controls.Add(this.lblDigiSimType);
            this.pnlDigi.Controls.Add(this.label42);
            this.pnlDigi.Controls.Add(this.label40);
            this.pnlDigi.Controls.Add(this.lblDigiSignalStrength);
            this.pnlDigi.Controls.Add(this.label35);
            this.pnlDigi.Controls.Add(this.label26);
            this.pnlDigi.Location = new System.Drawing.Point(0, 514);
            this.pnlDigi.Name = "pnlDigi";
            this.pnlDigi.Size = new System.Drawing.Size(570, 160);
            this.pnlDigi.TabIndex = 49;
            // 
            // btnDigiMoreInfo
            // 
            this.btnDigiMoreInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDigiMoreInfo.BackColor = System.Drawing.Color.Maroon;
            this.btnDigiMoreInfo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDigiMoreInfo.ForeColor = System.Drawing.Color.White;
            this.btnDigiMoreInfo.Location = new System.Drawing.Point(427, 100);
            this.btnDigiMoreInfo.Name = "btnDigiMoreInfo";
            this.btnDigiMoreInfo.Size = new System.Drawing.Size(48, 48);
            this.btnDigiMoreInfo.TabIndex = 79;
            this.btnDigiMoreInfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDigiMoreInfo.UseVisualStyleBackColor = false;
            this.btnDigiMoreInfo.Click += new System.EventHandler(this.btnDigiMoreInfo_Click);
            // 
            // btnDigiConfig
            // 
            this.btnDigiConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDigiConfig.BackColor = System.Drawing.Color.Maroon;
            this.btnDigiConfig.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDigiConfig.ForeColor = System.Drawing.Color.White;
            this.btnDigiConfig.Location = new System.Drawing.Point(506, 100);
            this.btnDigiConfig.Name = "btnDigiConfig";
            this.btnDigiConfig.Size = new System.Drawing.Size(48, 48);
            this.btnDigiConfig.TabIndex = 79;
            this.btnDigiConfig.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDigiConfig.UseVisualStyleBackColor = false;
            this.btnDigiConfig.Click += new System.EventHandler(this.btnDigiConfig_Click);
            // 
            // lblDigiTemperature
            // 
            this.lblDigiTemperature.BackColor = System.Drawing.Color.Transparent;
            this.lblDigiTemperature.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDigiTemperature.ForeColor = System.Drawing.Color.Black;
            this.lblDigiTemperature.Location = new System.Drawing.Point(144, 134);
            this.lblDigiTemperature.Name = "lblDigiTemperature";
            this.lblDigiTemperature.Size = new System.Drawing.Size(112, 18);
            this.lblDigiTemperature.TabIndex = 46;
            this.lblDigiTemperature.Text = "-";
            // 
            // lblDigiBandSelection
            // 
            this.lblDigiBandSelection.BackColor = System.Drawing.Color.Transparent;
            this.lblDigiBandSelection.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDigiBandSelection.ForeColor = System.Drawing.Color.Black;
            this.lblDigiBandSelection.Location = new System.Drawing.Point(144, 116);
            this.lblDigiBandSelection.Name = "lblDigiBandSelection";
            this.lblDigiBandSelection.Size = new System.Drawing.Size(112, 18);
            this.lblDigiBandSelection.TabIndex = 46;
            this.lblDigiBandSelection.Text = "-";
            // 
            // lblDigiCarrierSelection
            // 
            this.lblDigiCarrierSelection.BackColor = System.Drawing.Color.Transparent;
            this.lblDigiCarrierSelection.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDigiCarrierSelection.ForeColor = System.Drawing.Color.Black;
            this.lblDigiCarrierSelection.Location = new System.Drawing.Point(144, 98);
            this.lblDigiCarrierSelection.Name = "lblDigiCarrierSelection";
            this.lblDigiCarrierSelection.Size = new System.Drawing.Size(112, 18);
            this.lblDigiCarrierSelection.TabIndex = 46;
            this.lblDigiCarrierSelection.Text = "-";
            // 
            // lblDigiRegistrationStatus
            // 
            this.lblDigiRegistrationStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblDigiRegistrationStatus.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDigiRegistrationStatus.ForeColor = System.Drawing.Color.Black;
            this.lblDigiRegistrationStatus.Location = new System.Drawing.Point(144, 80);
            this.lblDigiRegistrationStatus.Name = "lblDigiRegistrationStatus";
            this.lblDigiRegistrationStatus.Size = new System.Drawing.Size(233, 18);
            this.lblDigiRegistrationStatus.TabIndex = 46;
            this.lblDigiRegistrationStatus.Text = "-";
            // 
            // lblDigiNetworkName
            // 
            this.lblDigiNetworkName.BackColor = System.Drawing.Color.Transparent;
            this.lblDigiNetworkName.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDigiNetworkName.ForeColor = System.Drawing.Color.Black;
            this.lblDigiNetworkName.Location = new System.Drawing.Point(144, 62);
            this.lblDigiNetworkName.Name = "lblDigiNetworkName";
            this.lblDigiNetworkName.Size = new System.Drawing.Size(112, 18);
            this.lblDigiNetworkName.TabIndex = 46;
            this.lblDigiNetworkName.Text = "-";
            // 
            // lblDigiConnectionType
            // 
            this.lblDigiConnectionType.BackColor = System.Drawing.Color.Transparent;
            this.lblDigiConnectionType.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDigiConnectionType.ForeColor = System.Drawing.Color.Black;
            this.lblDigiConnectionType.Location = new System.Drawing.Point(144, 44);
            this.lblDigiConnectionType.Name = "lblDigiConnectionType";
            this.lblDigiConnectionType.Size = new System.Drawing.Size(112, 18);
            this.lblDigiConnectionType.TabIndex = 46;
            this.lblDigiConnectionType.Text = "-";
            // 
            // label38
            // 
            this.label38.AutoEllipsis = true;
            this.label38.BackColor = System.Drawing.Color.Transparent;
            this.label38.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label38.ForeColor = System.Drawing.Color.Black;
            this.label38.Location = new System.Drawing.Point(16, 134);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(122, 18);
            this.label38.TabIndex = 46;
            this.label38.Text = "Temperature:";
            // 
            // label33
            // 
            this.label33.AutoEllipsis = true;
            this.label33.BackColor = System.Drawing.Color.Transparent;
            this.label33.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label33.ForeColor = System.Drawing.Color.Black;
            this.label33.Location = new System.Drawing.Point(16, 116);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(122, 18);
            this.label33.TabIndex = 46;
            this.label33.Text = "Band selection:";
            // 
            // label31
            // 
            this.label31.AutoEllipsis = true;
            this.label31.BackColor = System.Drawing.Color.Transparent;
            this.label31.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label31.ForeColor = System.Drawing.Color.Black;
            this.label31.Location = new System.Drawing.Point(16, 98);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(122, 18);
            this.label31.TabIndex = 46;
            this.label31.Text = "Carrier selection:";
            // 
            // label29
            // 
            this.label29.AutoEllipsis = true;
            this.label29.BackColor = System.Drawing.Color.Transparent;
            this.label29.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label29.ForeColor = System.Drawing.Color.Black;
            this.label29.Location = new System.Drawing.Point(16, 80);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(122, 18);
            this.label29.TabIndex = 46;
            this.label29.Text = "Registr. Status:";
            // 
            // label27
            // 
            this.label27.AutoEllipsis = true;
            this.label27.BackColor = System.Drawing.Color.Transparent;
            this.label27.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.ForeColor = System.Drawing.Color.Black;
            this.label27.Location = new System.Drawing.Point(16, 62);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(122, 18);
            this.label27.TabIndex = 46;
            this.label27.Text = "Network Name:";
            // 
            // lblDigiQuality
            // 
            this.lblDigiQuality.BackColor = System.Drawing.Color.Transparent;
            this.lblDigiQuality.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDigiQuality.ForeColor = System.Drawing.Color.Black;
            this.lblDigiQuality.Location = new System.Drawing.Point(144, 26);
            this.lblDigiQuality.Name = "lblDigiQuality";
            this.lblDigiQuality.Size = new System.Drawing.Size(112, 18);
            this.lblDigiQuality.TabIndex = 46;
            this.lblDigiQuality.Text = "-";
            // 
            // label3
            // 
            this.label3.AutoEllipsis = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(16, 44);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(122, 18);
            this.label3.TabIndex = 46;
            this.label3.Text = "Connection Type:";
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(16, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(122, 18);
            this.label1.TabIndex = 46;
            this.label1.Text = "Quality:";
            // 
            // lblDigiActiveSim
            // 
            this.lblDigiActiveSim.BackColor = System.Drawing.Color.Transparent;
            this.lblDigiActiveSim.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDigiActiveSim.ForeColor = System.Drawing.Color.Black;
            this.lblDigiActiveSim.Location = new System.Drawing.Point(398, 8);
            this.lblDigiActiveSim.Name = "lblDigiActiveSim";
            this.lblDigiActiveSim.Size = new System.Drawing.Size(112, 18);
            this.lblDigiActiveSim.TabIndex = 46;
            this.lblDigiActiveSim.Text = "-";
            // 
            // lblDigiPinStatus
            // 
            this.lblDigiPinStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblDigiPinStatus.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDigiPinStatus.ForeColor = System.Drawing.Color.Black;
            this.lblDigiPinStatus.Location = new System.Drawing.Point(398, 26);
            this.lblDigiPinStatus.Name = "lblDigiPinStatus";
            this.lblDigiPinStatus.Size = new System.Drawing.Size(112, 18);
            this.lblDigiPinStatus.TabIndex = 46;
            this.lblDigiPinStatus.Text = "-";
            // 
            // lblDigiSimType
            // 
            this.lblDigiSimType.BackColor = System.Drawing.Color.Transparent;
            this.lblDigiSimType.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDigiSimType.ForeColor = System.Drawing.Color.Black;
            this.lblDigiSimType.Location = new System.Drawing.Point(398, 44);
            this.lblDigiSimType.Name = "lblDigiSimType";
            this.lblDigiSimType.Size = new System.Drawing.Size(112, 18);
            this.lblDigiSimType.TabIndex = 46;
            this.lblDigiSimType.Text = "-";
            // 
            // label42
            // 
            this.label42.AutoEllipsis = true;
            this.label42.BackColor = System.Drawing.Color.Transparent;
            this.label42.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label42.ForeColor = System.Drawing.Color.Black;
            this.label42.Location = new System.Drawing.Point(289, 8);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(103, 18);
            this.label42.TabIndex = 46;
            this.label42.Text = "Active SIM:";
            // 
            // label40
            // 
            this.label40.AutoEllipsis = true;
            this.label40.BackColor = System.Drawing.Color.Transparent;
            this.label40.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label40.ForeColor = System.Drawing.Color.Black;
            this.label40.Location = new System.Drawing.Point(289, 26);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(103, 18);
            this.label40.TabIndex = 46;
            this.label40.Text = "Pin Status:";
            // 
            // lblDigiSignalStrength
            // 
            this.lblDigiSignalStrength.BackColor = System.Drawing.Color.Transparent;
            this.lblDigiSignalStrength.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDigiSignalStrength.ForeColor = System.Drawing.Color.Black;
            this.lblDigiSignalStrength.Location = new System.Drawing.Point(144, 8);
            this.lblDigiSignalStrength.Name = "lblDigiSignalStrength";
            this.lblDigiSignalStrength.Size = new System.Drawing.Size(112, 18);
            this.lblDigiSignalStrength.TabIndex = 46;
            this.lblDigiSignalStrength.Text = "-";
            // 
            // label35
            // 
            this.label35.AutoEllipsis = true;
            this.label35.BackColor = System.Drawing.Color.Transparent;
            this.label35.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label35.ForeColor = System.Drawing.Color.Black;
            this.label35.Location = new System.Drawing.Point(289, 44);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(103, 18);
            this.label35.TabIndex = 46;
            this.label35.Text = "SIM Type:";
            // 
            // label26
            // 
            this.label26.AutoEllipsis = true;
            this.label26.BackColor = System.Drawing.Color.Transparent;
            this.label26.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.ForeColor = System.Drawing.Color.Black;
            this.label26.Location = new System.Drawing.Point(16, 8);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(122, 18);
            this.label26.TabIndex = 46;
            this.label26.Text = "Signal Strength:";
            // 
            // pnlTerrastar
            // 
            this.pnlTerrastar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTerrastar.BackColor = System.Drawing.Color.Transparent;
            this.pnlTerrastar.Controls.Add(this.lblLBASPAC);
            this.pnlTerrastar.Controls.Add(this.label32);
            this.pnlTerrastar.Controls.Add(this.label9);
            this.pnlTerrastar.Controls.Add(this.lblLBASAccess);
            this.pnlTerrastar.Controls.Add(this.label23);
            this.pnlTerrastar.Controls.Add(this.label30);
            this.pnlTerrastar.Controls.Add(this.lblTerrastarReady);
            this.pnlTerrastar.Controls.Add(this.lblLBASStatus);
            this.pnlTerrastar.Location = new System.Drawing.Point(0, 689);
            this.pnlTerrastar.Name = "pnlTerrastar";
            this.pnlTerrastar.Size = new System.Drawing.Size(570, 160);
            this.pnlTerrastar.TabIndex = 51;
            // 
            // label32
            // 
            this.label32.AutoEllipsis = true;
            this.label32.BackColor = System.Drawing.Color.Transparent;
            this.label32.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label32.ForeColor = System.Drawing.Color.Black;
            this.label32.Location = new System.Drawing.Point(16, 15);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(209, 24);
            this.label32.TabIndex = 80;
            this.label32.Text = "Satellite GS / Terrastar Ready:";
            // 
            // lblTerrastarReady
            // 
            this.lblTerrastarReady.BackColor = System.Drawing.Color.Transparent;
            this.lblTerrastarReady.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTerrastarReady.ForeColor = System.Drawing.Color.Black;
            this.lblTerrastarReady.Location = new System.Drawing.Point(231, 15);
            this.lblTerrastarReady.Name = "lblTerrastarReady";
            this.lblTerrastarReady.Size = new System.Drawing.Size(132, 24);
            this.lblTerrastarReady.TabIndex = 81;
            this.lblTerrastarReady.Text = "-";
            // 
            // btnTerrastar
            // 
            this.btnTerrastar.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnTerrastar.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTerrastar.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnTerrastar.Location = new System.Drawing.Point(342, 24);
            this.btnTerrastar.Name = "btnTerrastar";
            this.btnTerrastar.Size = new System.Drawing.Size(66, 45);
            this.btnTerrastar.TabIndex = 69;
            this.btnTerrastar.UseVisualStyleBackColor = false;
            this.btnTerrastar.Click += new System.EventHandler(this.btnTerrastar_Click);
            // 
            // btnDigi
            // 
            this.btnDigi.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnDigi.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDigi.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDigi.Location = new System.Drawing.Point(416, 24);
            this.btnDigi.Name = "btnDigi";
            this.btnDigi.Size = new System.Drawing.Size(66, 45);
            this.btnDigi.TabIndex = 69;
            this.btnDigi.UseVisualStyleBackColor = false;
            this.btnDigi.Click += new System.EventHandler(this.btnDigi_Click);
            // 
            // btnInfo
            // 
            this.btnInfo.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnInfo.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnInfo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnInfo.Location = new System.Drawing.Point(268, 24);
            this.btnInfo.Name = "btnInfo";
            this.btnInfo.Size = new System.Drawing.Size(66, 45);
            this.btnInfo.TabIndex = 69;
            this.btnInfo.UseVisualStyleBackColor = false;
            this.btnInfo.Click += new System.EventHandler(this.btnInfo_Click);
            // 
            // btnBase
            // 
            this.btnBase.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnBase.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBase.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnBase.Location = new System.Drawing.Point(194, 24);
            this.btnBase.Name = "btnBase";
            this.btnBase.Size = new System.Drawing.Size(66, 45);
            this.btnBase.TabIndex = 69;
            this.btnBase.UseVisualStyleBackColor = false;
            this.btnBase.Click += new System.EventHandler(this.btnBase_Click);
            // 
            // btnAux1
            // 
            this.btnAux1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnAux1.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAux1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnAux1.Location = new System.Drawing.Point(110, 24);
            this.btnAux1.Name = "btnAux1";
            this.btnAux1.Size = new System.Drawing.Size(76, 45);
            this.btnAux1.TabIndex = 69;
            this.btnAux1.Text = "GPS 2";
            this.btnAux1.UseVisualStyleBackColor = false;
            this.btnAux1.Click += new System.EventHandler(this.btnAux1_Click);
            // 
            // btnMain
            // 
            this.btnMain.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnMain.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMain.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnMain.Location = new System.Drawing.Point(26, 24);
            this.btnMain.Name = "btnMain";
            this.btnMain.Size = new System.Drawing.Size(76, 45);
            this.btnMain.TabIndex = 69;
            this.btnMain.Text = "GPS 1";
            this.btnMain.UseVisualStyleBackColor = false;
            this.btnMain.Click += new System.EventHandler(this.btnMain_Click);
            // 
            // btnRxControl
            // 
            this.btnRxControl.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnRxControl.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRxControl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnRxControl.Location = new System.Drawing.Point(490, 24);
            this.btnRxControl.Name = "btnRxControl";
            this.btnRxControl.Size = new System.Drawing.Size(66, 45);
            this.btnRxControl.TabIndex = 71;
            this.btnRxControl.UseVisualStyleBackColor = false;
            this.btnRxControl.Click += new System.EventHandler(this.btnRxControl_Click);
            // 
            // lblOverallQualityValue
            // 
            this.lblOverallQualityValue.AutoEllipsis = true;
            this.lblOverallQualityValue.BackColor = System.Drawing.Color.Transparent;
            this.lblOverallQualityValue.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOverallQualityValue.ForeColor = System.Drawing.Color.Black;
            this.lblOverallQualityValue.Location = new System.Drawing.Point(353, 16);
            this.lblOverallQualityValue.Name = "lblOverallQualityValue";
            this.lblOverallQualityValue.Size = new System.Drawing.Size(165, 18);
            this.lblOverallQualityValue.TabIndex = 88;
            this.lblOverallQualityValue.Text = "0/10";
            // 
            // lblCpuHeadroomValue
            // 
            this.lblCpuHeadroomValue.AutoEllipsis = true;
            this.lblCpuHeadroomValue.BackColor = System.Drawing.Color.Transparent;
            this.lblCpuHeadroomValue.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCpuHeadroomValue.ForeColor = System.Drawing.Color.Black;
            this.lblCpuHeadroomValue.Location = new System.Drawing.Point(353, 39);
            this.lblCpuHeadroomValue.Name = "lblCpuHeadroomValue";
            this.lblCpuHeadroomValue.Size = new System.Drawing.Size(165, 18);
            this.lblCpuHeadroomValue.TabIndex = 89;
            this.lblCpuHeadroomValue.Text = "0/10";
            // 
            // lblGnssSignalsMainValue
            // 
            this.lblGnssSignalsMainValue.AutoEllipsis = true;
            this.lblGnssSignalsMainValue.BackColor = System.Drawing.Color.Transparent;
            this.lblGnssSignalsMainValue.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGnssSignalsMainValue.ForeColor = System.Drawing.Color.Black;
            this.lblGnssSignalsMainValue.Location = new System.Drawing.Point(355, 64);
            this.lblGnssSignalsMainValue.Name = "lblGnssSignalsMainValue";
            this.lblGnssSignalsMainValue.Size = new System.Drawing.Size(165, 18);
            this.lblGnssSignalsMainValue.TabIndex = 90;
            this.lblGnssSignalsMainValue.Text = "0/10";
            // 
            // lblRfPowerLevelMainValue
            // 
            this.lblRfPowerLevelMainValue.AutoEllipsis = true;
            this.lblRfPowerLevelMainValue.BackColor = System.Drawing.Color.Transparent;
            this.lblRfPowerLevelMainValue.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRfPowerLevelMainValue.ForeColor = System.Drawing.Color.Black;
            this.lblRfPowerLevelMainValue.Location = new System.Drawing.Point(355, 88);
            this.lblRfPowerLevelMainValue.Name = "lblRfPowerLevelMainValue";
            this.lblRfPowerLevelMainValue.Size = new System.Drawing.Size(165, 18);
            this.lblRfPowerLevelMainValue.TabIndex = 91;
            this.lblRfPowerLevelMainValue.Text = "0/10";
            // 
            // lblGnssSignalsAuxValue
            // 
            this.lblGnssSignalsAuxValue.AutoEllipsis = true;
            this.lblGnssSignalsAuxValue.BackColor = System.Drawing.Color.Transparent;
            this.lblGnssSignalsAuxValue.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGnssSignalsAuxValue.ForeColor = System.Drawing.Color.Black;
            this.lblGnssSignalsAuxValue.Location = new System.Drawing.Point(355, 112);
            this.lblGnssSignalsAuxValue.Name = "lblGnssSignalsAuxValue";
            this.lblGnssSignalsAuxValue.Size = new System.Drawing.Size(165, 18);
            this.lblGnssSignalsAuxValue.TabIndex = 92;
            this.lblGnssSignalsAuxValue.Text = "0/10";
            // 
            // lblRfPowerLevelAuxValue
            // 
            this.lblRfPowerLevelAuxValue.AutoEllipsis = true;
            this.lblRfPowerLevelAuxValue.BackColor = System.Drawing.Color.Transparent;
            this.lblRfPowerLevelAuxValue.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRfPowerLevelAuxValue.ForeColor = System.Drawing.Color.Black;
            this.lblRfPowerLevelAuxValue.Location = new System.Drawing.Point(355, 135);
            this.lblRfPowerLevelAuxValue.Name = "lblRfPowerLevelAuxValue";
            this.lblRfPowerLevelAuxValue.Size = new System.Drawing.Size(165, 18);
            this.lblRfPowerLevelAuxValue.TabIndex = 93;
            this.lblRfPowerLevelAuxValue.Text = "0/10";
            // 
            // ucGpsInfo
            // 
            this.Controls.Add(this.pnlGpsInfo2);
            this.Name = "ucGpsInfo";
            this.Size = new System.Drawing.Size(600, 1180);
            this.Load += new System.EventHandler(this.ucGpsInfo_Load);
            this.Disposed += new System.EventHandler(this.ucGpsInfo_Disposed);
            this.pnlAntennaInfo.ResumeLayout(false);
            this.pnlBaseInfo.ResumeLayout(false);
            this.pnlReceiverInfo.ResumeLayout(false);
            this.pnlGpsInfo2.ResumeLayout(false);
            this.pnlTab.ResumeLayout(false);
            this.pnlRxControl.ResumeLayout(false);
            this.pnlDigi.ResumeLayout(false);
            this.pnlTerrastar.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        internal System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.Label Label8;
        internal System.Windows.Forms.Label Label10;
        internal System.Windows.Forms.Label Label6;
        internal System.Windows.Forms.Label Label24;
        internal System.Windows.Forms.Label Label12;
        internal System.Windows.Forms.Label lblGpsError;
        internal System.Windows.Forms.Label Label22;
        internal System.Windows.Forms.Label Label13;
        internal System.Windows.Forms.Label Label15;
        internal System.Windows.Forms.Label Label16;
        internal System.Windows.Forms.Label Label17;
        internal System.Windows.Forms.Label Label37;
        internal System.Windows.Forms.Label lblLatitude;
        internal System.Windows.Forms.Label lblLongitude;
        internal System.Windows.Forms.Label lblAltitude;
        internal System.Windows.Forms.Label lblY;
        internal System.Windows.Forms.Label lblZ;
        internal System.Windows.Forms.Label lblSats;
        internal System.Windows.Forms.Label lblLoad;
        internal System.Windows.Forms.Label lblBaseID;
        internal System.Windows.Forms.Label lblBaseline;
        internal System.Windows.Forms.Label lblGpsMode;
        internal System.Windows.Forms.Label lblDiCoAccepted;
        internal System.Windows.Forms.Label lblDiffAge;
        internal System.Windows.Forms.Label lblLinkQuality;
        internal System.Windows.Forms.Label lblBaseName;
        internal System.Windows.Forms.Label lblX;
        internal System.Windows.Forms.Panel pnlAntennaInfo;
        internal System.Windows.Forms.Panel pnlBaseInfo;
        internal System.Windows.Forms.Timer refreshTimer;
        internal System.Windows.Forms.Label Label25;
        private System.Windows.Forms.Panel pnlReceiverInfo;
        internal System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel pnlGpsInfo2;
        private System.Windows.Forms.Button btnBase;
        private System.Windows.Forms.Button btnAux1;
        private System.Windows.Forms.Button btnMain;
        private System.Windows.Forms.Panel pnlTab;
        private System.Windows.Forms.Button btnInfo;
        internal System.Windows.Forms.Label label7;
        internal System.Windows.Forms.Label lblNtripRxTx;
        internal System.Windows.Forms.Label label14;
        internal System.Windows.Forms.Label label11;
        internal System.Windows.Forms.Label lblNtripDuration;
        internal System.Windows.Forms.Button btnResetRtk;
        internal System.Windows.Forms.Label lblRxError;
        internal System.Windows.Forms.Label lblRxState;
        internal System.Windows.Forms.Label label19;
        internal System.Windows.Forms.Label label18;
        internal System.Windows.Forms.Label lblDataRate;
        internal System.Windows.Forms.Label label20;
        internal System.Windows.Forms.Label label21;
        internal System.Windows.Forms.Button btnEraseError;
        internal System.Windows.Forms.Panel pnlDigi;
        internal System.Windows.Forms.Label lblDigiSignalStrength;
        internal System.Windows.Forms.Label label26;
        private System.Windows.Forms.Button btnDigi;
        internal System.Windows.Forms.Label lblDigiTemperature;
        internal System.Windows.Forms.Label lblDigiBandSelection;
        internal System.Windows.Forms.Label lblDigiCarrierSelection;
        internal System.Windows.Forms.Label lblDigiRegistrationStatus;
        internal System.Windows.Forms.Label lblDigiNetworkName;
        internal System.Windows.Forms.Label lblDigiConnectionType;
        internal System.Windows.Forms.Label label38;
        internal System.Windows.Forms.Label label33;
        internal System.Windows.Forms.Label label31;
        internal System.Windows.Forms.Label label29;
        internal System.Windows.Forms.Label label27;
        internal System.Windows.Forms.Label lblDigiQuality;
        internal System.Windows.Forms.Label label3;
        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.Label lblDigiSimType;
        internal System.Windows.Forms.Label label35;
        internal System.Windows.Forms.Button btnDigiConfig;
        internal System.Windows.Forms.Label lblDigiActiveSim;
        internal System.Windows.Forms.Label lblDigiPinStatus;
        internal System.Windows.Forms.Label label42;
        internal System.Windows.Forms.Label label40;
        internal System.Windows.Forms.Button btnDigiMoreInfo;
        internal System.Windows.Forms.Label lblNetworkDelay;
        internal System.Windows.Forms.Label label2;
        internal System.Windows.Forms.Label lblLBASStatus;
        internal System.Windows.Forms.Label label9;
        internal System.Windows.Forms.Label lblLBASPAC;
        internal System.Windows.Forms.Label lblLBASAccess;
        internal System.Windows.Forms.Label label30;
        internal System.Windows.Forms.Label label23;
        internal System.Windows.Forms.Label lblNtripStream;
        internal System.Windows.Forms.Label label28;
        private System.Windows.Forms.Button btnTerrastar;
        private System.Windows.Forms.Panel pnlTerrastar;
        internal System.Windows.Forms.Label label32;
        internal System.Windows.Forms.Label lblTerrastarReady;
        internal System.Windows.Forms.Label lblCrcError;
        internal System.Windows.Forms.Label label34;
        private System.Windows.Forms.Button btnRxControl;
        private System.Windows.Forms.Panel pnlRxControl;
        internal System.Windows.Forms.Label lblOverallQuality;
        internal System.Windows.Forms.Label label41;
        internal System.Windows.Forms.Label lblCpuHeadroom;
        internal System.Windows.Forms.Label label44;
        internal System.Windows.Forms.Label label45;
        internal System.Windows.Forms.Label lblGnssSignalsMain;
        internal System.Windows.Forms.Label lblRfPowerLevelAux;
        internal System.Windows.Forms.Label label46;
        internal System.Windows.Forms.Label label48;
        internal System.Windows.Forms.Label lblRfPowerLevelMain;
        internal System.Windows.Forms.Label lblGnssSignalsAux;
        internal System.Windows.Forms.Label label36;
        internal System.Windows.Forms.Label lblRfPowerLevelAuxValue;
        internal System.Windows.Forms.Label lblGnssSignalsAuxValue;
        internal System.Windows.Forms.Label lblRfPowerLevelMainValue;
        internal System.Windows.Forms.Label lblGnssSignalsMainValue;
        internal System.Windows.Forms.Label lblCpuHeadroomValue;
        internal System.Windows.Forms.Label lblOverallQualityValue;
    }
}
