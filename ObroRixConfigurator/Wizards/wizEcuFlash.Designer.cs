namespace ObroRix.Configurator.Wizards {
	partial class wizEcuFlash {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		protected System.Windows.Forms.Panel pnlPage3;
		private System.Windows.Forms.Button btnEmptyEcu;
		private System.Windows.Forms.Button btnImplementDynamIQ;
		private System.Windows.Forms.Button btnImplementStu;
		private System.Windows.Forms.Button btnScu;
		private System.Windows.Forms.Button btnTractorDynamIQ;
		private System.Windows.Forms.Button btnTractorStu;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel pnlPage1;
		private System.Windows.Forms.Label lblIsobusReady;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblCanHardwareType;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Panel pnlPage2;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.ProgressBar pgbScanning;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.PictureBox pctHardwareWarning;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label lblDeviceCount;
		private System.Windows.Forms.Panel pnlScanWarning;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label lblDstStatus;
		private System.Windows.Forms.Label lblScuStatus;
		private System.Windows.Forms.Label lblIncStatus;
		private System.Windows.Forms.Label lblTncStatus;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label8;
		protected System.Windows.Forms.Panel pnlPage4;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Button btnSelectFirmwareFile;
		private System.Windows.Forms.TextBox txtFlashFileName;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.PictureBox pctFileStatus;
		private System.Windows.Forms.Label lblFileStatus;
		protected System.Windows.Forms.Panel pnlPage5;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.ProgressBar pgbFlashProgress;
		private System.Windows.Forms.Label lblFlashStatus;
		private System.Windows.Forms.Label lblSelectedDevice;
		private System.Windows.Forms.Label label16;
		#region Component Designer generated code
		private void InitializeComponent() {
			this.pnlPage3 = new System.Windows.Forms.Panel();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.btnImplementStu = new System.Windows.Forms.Button();
			this.btnScu = new System.Windows.Forms.Button();
			this.btnImplementDynamIQ = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnTractorStu = new System.Windows.Forms.Button();
			this.btnTractorDynamIQ = new System.Windows.Forms.Button();
			this.btnEmptyEcu = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.pnlPage1 = new System.Windows.Forms.Panel();
			this.pctHardwareWarning = new System.Windows.Forms.PictureBox();
			this.lblIsobusReady = new System.Windows.Forms.Label();
			this.lblCanHardwareType = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.pnlPage2 = new System.Windows.Forms.Panel();
			this.pnlScanWarning = new System.Windows.Forms.Panel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label7 = new System.Windows.Forms.Label();
			this.pgbScanning = new System.Windows.Forms.ProgressBar();
			this.label9 = new System.Windows.Forms.Label();
			this.lblDstStatus = new System.Windows.Forms.Label();
			this.lblScuStatus = new System.Windows.Forms.Label();
			this.lblIncStatus = new System.Windows.Forms.Label();
			this.lblTncStatus = new System.Windows.Forms.Label();
			this.lblDeviceCount = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.pnlPage4 = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.pctFileStatus = new System.Windows.Forms.PictureBox();
			this.lblFileStatus = new System.Windows.Forms.Label();
			this.btnSelectFirmwareFile = new System.Windows.Forms.Button();
			this.txtFlashFileName = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.lblSelectedDevice = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.pnlPage5 = new System.Windows.Forms.Panel();
			this.pgbFlashProgress = new System.Windows.Forms.ProgressBar();
			this.lblFlashStatus = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.pnlPage3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.pnlPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pctHardwareWarning)).BeginInit();
			this.pnlPage2.SuspendLayout();
			this.pnlScanWarning.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.pnlPage4.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pctFileStatus)).BeginInit();
			this.pnlPage5.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.pnlPage2);
			this.splitContainer1.Panel1.Controls.Add(this.pnlPage1);
			this.splitContainer1.Panel1.Controls.Add(this.pnlPage5);
			this.splitContainer1.Panel1.Controls.Add(this.pnlPage4);
			this.splitContainer1.Panel1.Controls.Add(this.pnlPage3);
			this.splitContainer1.Size = new System.Drawing.Size(900, 748);
			this.splitContainer1.SplitterDistance = 682;
			// 
			// pnlPage3
			// 
			this.pnlPage3.Controls.Add(this.groupBox2);
			this.pnlPage3.Controls.Add(this.groupBox1);
			this.pnlPage3.Controls.Add(this.btnEmptyEcu);
			this.pnlPage3.Controls.Add(this.label1);
			this.pnlPage3.Location = new System.Drawing.Point(3, 388);
			this.pnlPage3.Name = "pnlPage3";
			this.pnlPage3.Size = new System.Drawing.Size(438, 282);
			this.pnlPage3.TabIndex = 3;
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox2.Controls.Add(this.btnImplementStu);
			this.groupBox2.Controls.Add(this.btnScu);
			this.groupBox2.Controls.Add(this.btnImplementDynamIQ);
			this.groupBox2.Location = new System.Drawing.Point(229, 48);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(200, 166);
			this.groupBox2.TabIndex = 37;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Implement";
			// 
			// btnImplementStu
			// 
			this.btnImplementStu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.btnImplementStu.Enabled = false;
			this.btnImplementStu.Location = new System.Drawing.Point(6, 19);
			this.btnImplementStu.Name = "btnImplementStu";
			this.btnImplementStu.Size = new System.Drawing.Size(188, 40);
			this.btnImplementStu.TabIndex = 33;
			this.btnImplementStu.Text = "Implement Steering";
			this.btnImplementStu.UseVisualStyleBackColor = true;
			this.btnImplementStu.Click += new System.EventHandler(this.btnImplementStu_Click);
			// 
			// btnScu
			// 
			this.btnScu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.btnScu.Enabled = false;
			this.btnScu.Location = new System.Drawing.Point(6, 111);
			this.btnScu.Name = "btnScu";
			this.btnScu.Size = new System.Drawing.Size(188, 40);
			this.btnScu.TabIndex = 32;
			this.btnScu.Text = "Sprayer Controller";
			this.btnScu.UseVisualStyleBackColor = true;
			this.btnScu.Click += new System.EventHandler(this.btnScu_Click);
			// 
			// btnImplementDynamIQ
			// 
			this.btnImplementDynamIQ.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.btnImplementDynamIQ.Enabled = false;
			this.btnImplementDynamIQ.Location = new System.Drawing.Point(6, 65);
			this.btnImplementDynamIQ.Name = "btnImplementDynamIQ";
			this.btnImplementDynamIQ.Size = new System.Drawing.Size(188, 40);
			this.btnImplementDynamIQ.TabIndex = 34;
			this.btnImplementDynamIQ.Text = "DynamIQ";
			this.btnImplementDynamIQ.UseVisualStyleBackColor = true;
			this.btnImplementDynamIQ.Click += new System.EventHandler(this.btnImplementDynamIQ_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.btnTractorStu);
			this.groupBox1.Controls.Add(this.btnTractorDynamIQ);
			this.groupBox1.Location = new System.Drawing.Point(9, 48);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(200, 166);
			this.groupBox1.TabIndex = 36;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Tractor";
			// 
			// btnTractorStu
			// 
			this.btnTractorStu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.btnTractorStu.Enabled = false;
			this.btnTractorStu.Location = new System.Drawing.Point(18, 19);
			this.btnTractorStu.Name = "btnTractorStu";
			this.btnTractorStu.Size = new System.Drawing.Size(173, 40);
			this.btnTractorStu.TabIndex = 30;
			this.btnTractorStu.Text = "Tractor Steering";
			this.btnTractorStu.UseVisualStyleBackColor = true;
			this.btnTractorStu.Click += new System.EventHandler(this.btnTractorStu_Click);
			// 
			// btnTractorDynamIQ
			// 
			this.btnTractorDynamIQ.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.btnTractorDynamIQ.Enabled = false;
			this.btnTractorDynamIQ.Location = new System.Drawing.Point(18, 65);
			this.btnTractorDynamIQ.Name = "btnTractorDynamIQ";
			this.btnTractorDynamIQ.Size = new System.Drawing.Size(173, 40);
			this.btnTractorDynamIQ.TabIndex = 31;
			this.btnTractorDynamIQ.Text = "DynamIQ";
			this.btnTractorDynamIQ.UseVisualStyleBackColor = true;
			this.btnTractorDynamIQ.Click += new System.EventHandler(this.btnTractorDynamIQ_Click);
			// 
			// btnEmptyEcu
			// 
			this.btnEmptyEcu.BackColor = System.Drawing.Color.Transparent;
			this.btnEmptyEcu.ForeColor = System.Drawing.Color.Red;
			this.btnEmptyEcu.Location = new System.Drawing.Point(27, 224);
			this.btnEmptyEcu.Name = "btnEmptyEcu";
			this.btnEmptyEcu.Size = new System.Drawing.Size(173, 40);
			this.btnEmptyEcu.TabIndex = 35;
			this.btnEmptyEcu.Text = "Empty ECU";
			this.btnEmptyEcu.UseVisualStyleBackColor = false;
			this.btnEmptyEcu.Visible = false;
			this.btnEmptyEcu.Click += new System.EventHandler(this.btnEmptyEcu_Click);
			// 
			// label1
			// 
			this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(28, 7);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(383, 29);
			this.label1.TabIndex = 28;
			this.label1.Text = "Select device";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pnlPage1
			// 
			this.pnlPage1.Controls.Add(this.pctHardwareWarning);
			this.pnlPage1.Controls.Add(this.lblIsobusReady);
			this.pnlPage1.Controls.Add(this.lblCanHardwareType);
			this.pnlPage1.Controls.Add(this.label4);
			this.pnlPage1.Controls.Add(this.label3);
			this.pnlPage1.Controls.Add(this.label2);
			this.pnlPage1.Location = new System.Drawing.Point(3, 12);
			this.pnlPage1.Name = "pnlPage1";
			this.pnlPage1.Size = new System.Drawing.Size(438, 108);
			this.pnlPage1.TabIndex = 4;
			// 
			// pctHardwareWarning
			// 
			this.pctHardwareWarning.Image = global::ObroRix.Configurator.Properties.Resources.warning_16;
			this.pctHardwareWarning.Location = new System.Drawing.Point(184, 68);
			this.pctHardwareWarning.Name = "pctHardwareWarning";
			this.pctHardwareWarning.Size = new System.Drawing.Size(16, 16);
			this.pctHardwareWarning.TabIndex = 31;
			this.pctHardwareWarning.TabStop = false;
			// 
			// lblIsobusReady
			// 
			this.lblIsobusReady.AutoSize = true;
			this.lblIsobusReady.Location = new System.Drawing.Point(125, 71);
			this.lblIsobusReady.Name = "lblIsobusReady";
			this.lblIsobusReady.Size = new System.Drawing.Size(53, 13);
			this.lblIsobusReady.TabIndex = 30;
			this.lblIsobusReady.Text = "Unknown";
			// 
			// lblCanHardwareType
			// 
			this.lblCanHardwareType.AutoSize = true;
			this.lblCanHardwareType.Location = new System.Drawing.Point(94, 53);
			this.lblCanHardwareType.Name = "lblCanHardwareType";
			this.lblCanHardwareType.Size = new System.Drawing.Size(53, 13);
			this.lblCanHardwareType.TabIndex = 30;
			this.lblCanHardwareType.Text = "Unknown";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(9, 53);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(79, 13);
			this.label4.TabIndex = 30;
			this.label4.Text = "CAN hardware:";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(9, 71);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(110, 13);
			this.label3.TabIndex = 30;
			this.label3.Text = "CAN hardware status:";
			// 
			// label2
			// 
			this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(28, 7);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(383, 29);
			this.label2.TabIndex = 29;
			this.label2.Text = "Connect to CAN bus";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pnlPage2
			// 
			this.pnlPage2.Controls.Add(this.pnlScanWarning);
			this.pnlPage2.Controls.Add(this.pgbScanning);
			this.pnlPage2.Controls.Add(this.label9);
			this.pnlPage2.Controls.Add(this.lblDstStatus);
			this.pnlPage2.Controls.Add(this.lblScuStatus);
			this.pnlPage2.Controls.Add(this.lblIncStatus);
			this.pnlPage2.Controls.Add(this.lblTncStatus);
			this.pnlPage2.Controls.Add(this.lblDeviceCount);
			this.pnlPage2.Controls.Add(this.label12);
			this.pnlPage2.Controls.Add(this.label11);
			this.pnlPage2.Controls.Add(this.label10);
			this.pnlPage2.Controls.Add(this.label8);
			this.pnlPage2.Controls.Add(this.label6);
			this.pnlPage2.Controls.Add(this.label5);
			this.pnlPage2.Location = new System.Drawing.Point(3, 126);
			this.pnlPage2.Name = "pnlPage2";
			this.pnlPage2.Size = new System.Drawing.Size(438, 256);
			this.pnlPage2.TabIndex = 5;
			// 
			// pnlScanWarning
			// 
			this.pnlScanWarning.Controls.Add(this.pictureBox1);
			this.pnlScanWarning.Controls.Add(this.label7);
			this.pnlScanWarning.Location = new System.Drawing.Point(12, 211);
			this.pnlScanWarning.Name = "pnlScanWarning";
			this.pnlScanWarning.Size = new System.Drawing.Size(200, 21);
			this.pnlScanWarning.TabIndex = 32;
			this.pnlScanWarning.Visible = false;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = global::ObroRix.Configurator.Properties.Resources.warning_16;
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(16, 16);
			this.pictureBox1.TabIndex = 31;
			this.pictureBox1.TabStop = false;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(22, 3);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(118, 13);
			this.label7.TabIndex = 30;
			this.label7.Text = "Something went wrong!";
			// 
			// pgbScanning
			// 
			this.pgbScanning.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.pgbScanning.Location = new System.Drawing.Point(12, 59);
			this.pgbScanning.MarqueeAnimationSpeed = 50;
			this.pgbScanning.Name = "pgbScanning";
			this.pgbScanning.Size = new System.Drawing.Size(417, 18);
			this.pgbScanning.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
			this.pgbScanning.TabIndex = 30;
			// 
			// label9
			// 
			this.label9.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label9.Location = new System.Drawing.Point(28, 7);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(383, 29);
			this.label9.TabIndex = 29;
			this.label9.Text = "Search devices...";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblDstStatus
			// 
			this.lblDstStatus.AutoSize = true;
			this.lblDstStatus.Location = new System.Drawing.Point(138, 162);
			this.lblDstStatus.Name = "lblDstStatus";
			this.lblDstStatus.Size = new System.Drawing.Size(38, 13);
			this.lblDstStatus.TabIndex = 30;
			this.lblDstStatus.Text = "off-line";
			// 
			// lblScuStatus
			// 
			this.lblScuStatus.AutoSize = true;
			this.lblScuStatus.Location = new System.Drawing.Point(108, 142);
			this.lblScuStatus.Name = "lblScuStatus";
			this.lblScuStatus.Size = new System.Drawing.Size(38, 13);
			this.lblScuStatus.TabIndex = 30;
			this.lblScuStatus.Text = "off-line";
			// 
			// lblIncStatus
			// 
			this.lblIncStatus.AutoSize = true;
			this.lblIncStatus.Location = new System.Drawing.Point(125, 122);
			this.lblIncStatus.Name = "lblIncStatus";
			this.lblIncStatus.Size = new System.Drawing.Size(38, 13);
			this.lblIncStatus.TabIndex = 30;
			this.lblIncStatus.Text = "off-line";
			// 
			// lblTncStatus
			// 
			this.lblTncStatus.AutoSize = true;
			this.lblTncStatus.Location = new System.Drawing.Point(111, 102);
			this.lblTncStatus.Name = "lblTncStatus";
			this.lblTncStatus.Size = new System.Drawing.Size(38, 13);
			this.lblTncStatus.TabIndex = 30;
			this.lblTncStatus.Text = "off-line";
			// 
			// lblDeviceCount
			// 
			this.lblDeviceCount.AutoSize = true;
			this.lblDeviceCount.Location = new System.Drawing.Point(94, 182);
			this.lblDeviceCount.Name = "lblDeviceCount";
			this.lblDeviceCount.Size = new System.Drawing.Size(13, 13);
			this.lblDeviceCount.TabIndex = 30;
			this.lblDeviceCount.Text = "0";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(9, 162);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(123, 13);
			this.label12.TabIndex = 30;
			this.label12.Text = "Diagnostic Service Tool:";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(9, 142);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(93, 13);
			this.label11.TabIndex = 30;
			this.label11.Text = "Section Controller:";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(9, 122);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(112, 13);
			this.label10.TabIndex = 30;
			this.label10.Text = "Implement Navigation:";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(9, 102);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(98, 13);
			this.label8.TabIndex = 30;
			this.label8.Text = "Tractor Navigation:";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(9, 182);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(79, 13);
			this.label6.TabIndex = 30;
			this.label6.Text = "Devices found:";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(10, 43);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(178, 13);
			this.label5.TabIndex = 30;
			this.label5.Text = "Please wait while we scan the bus...";
			// 
			// pnlPage4
			// 
			this.pnlPage4.Controls.Add(this.panel1);
			this.pnlPage4.Controls.Add(this.btnSelectFirmwareFile);
			this.pnlPage4.Controls.Add(this.txtFlashFileName);
			this.pnlPage4.Controls.Add(this.label13);
			this.pnlPage4.Controls.Add(this.lblSelectedDevice);
			this.pnlPage4.Controls.Add(this.label16);
			this.pnlPage4.Location = new System.Drawing.Point(447, 12);
			this.pnlPage4.Name = "pnlPage4";
			this.pnlPage4.Size = new System.Drawing.Size(438, 154);
			this.pnlPage4.TabIndex = 3;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.pctFileStatus);
			this.panel1.Controls.Add(this.lblFileStatus);
			this.panel1.Location = new System.Drawing.Point(13, 122);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(352, 21);
			this.panel1.TabIndex = 33;
			// 
			// pctFileStatus
			// 
			this.pctFileStatus.Image = global::ObroRix.Configurator.Properties.Resources.warning_16;
			this.pctFileStatus.Location = new System.Drawing.Point(0, 0);
			this.pctFileStatus.Name = "pctFileStatus";
			this.pctFileStatus.Size = new System.Drawing.Size(16, 16);
			this.pctFileStatus.TabIndex = 31;
			this.pctFileStatus.TabStop = false;
			// 
			// lblFileStatus
			// 
			this.lblFileStatus.AutoSize = true;
			this.lblFileStatus.Location = new System.Drawing.Point(22, 3);
			this.lblFileStatus.Name = "lblFileStatus";
			this.lblFileStatus.Size = new System.Drawing.Size(83, 13);
			this.lblFileStatus.TabIndex = 30;
			this.lblFileStatus.Text = "No file selected.";
			// 
			// btnSelectFirmwareFile
			// 
			this.btnSelectFirmwareFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSelectFirmwareFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSelectFirmwareFile.Image = global::ObroRix.Configurator.Properties.Resources.folder_open;
			this.btnSelectFirmwareFile.Location = new System.Drawing.Point(371, 79);
			this.btnSelectFirmwareFile.Name = "btnSelectFirmwareFile";
			this.btnSelectFirmwareFile.Size = new System.Drawing.Size(56, 46);
			this.btnSelectFirmwareFile.TabIndex = 30;
			this.btnSelectFirmwareFile.UseVisualStyleBackColor = true;
			this.btnSelectFirmwareFile.Click += new System.EventHandler(this.btnSelectFirmwareFile_Click);
			// 
			// txtFlashFileName
			// 
			this.txtFlashFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txtFlashFileName.Enabled = false;
			this.txtFlashFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtFlashFileName.Location = new System.Drawing.Point(13, 87);
			this.txtFlashFileName.MinimumSize = new System.Drawing.Size(250, 29);
			this.txtFlashFileName.Name = "txtFlashFileName";
			this.txtFlashFileName.Size = new System.Drawing.Size(352, 29);
			this.txtFlashFileName.TabIndex = 29;
			// 
			// label13
			// 
			this.label13.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label13.Location = new System.Drawing.Point(28, 7);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(383, 29);
			this.label13.TabIndex = 28;
			this.label13.Text = "Select firmware file";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblSelectedDevice
			// 
			this.lblSelectedDevice.AutoSize = true;
			this.lblSelectedDevice.Location = new System.Drawing.Point(103, 53);
			this.lblSelectedDevice.Name = "lblSelectedDevice";
			this.lblSelectedDevice.Size = new System.Drawing.Size(53, 13);
			this.lblSelectedDevice.TabIndex = 30;
			this.lblSelectedDevice.Text = "Unknown";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(10, 53);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(87, 13);
			this.label16.TabIndex = 30;
			this.label16.Text = "Selected device:";
			// 
			// pnlPage5
			// 
			this.pnlPage5.Controls.Add(this.pgbFlashProgress);
			this.pnlPage5.Controls.Add(this.lblFlashStatus);
			this.pnlPage5.Controls.Add(this.label15);
			this.pnlPage5.Location = new System.Drawing.Point(447, 172);
			this.pnlPage5.Name = "pnlPage5";
			this.pnlPage5.Size = new System.Drawing.Size(438, 154);
			this.pnlPage5.TabIndex = 3;
			// 
			// pgbFlashProgress
			// 
			this.pgbFlashProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.pgbFlashProgress.Location = new System.Drawing.Point(12, 76);
			this.pgbFlashProgress.Name = "pgbFlashProgress";
			this.pgbFlashProgress.Size = new System.Drawing.Size(417, 18);
			this.pgbFlashProgress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.pgbFlashProgress.TabIndex = 32;
			// 
			// lblFlashStatus
			// 
			this.lblFlashStatus.AutoSize = true;
			this.lblFlashStatus.Location = new System.Drawing.Point(10, 60);
			this.lblFlashStatus.Name = "lblFlashStatus";
			this.lblFlashStatus.Size = new System.Drawing.Size(231, 13);
			this.lblFlashStatus.TabIndex = 31;
			this.lblFlashStatus.Text = "Please wait while the device is being updated...";
			// 
			// label15
			// 
			this.label15.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label15.Location = new System.Drawing.Point(28, 7);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(383, 29);
			this.label15.TabIndex = 28;
			this.label15.Text = "Updating device...";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// wizEcuFlash
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(900, 748);
			this.Name = "wizEcuFlash";
			this.Text = "wizEcuFlash";
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.pnlPage3.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.pnlPage1.ResumeLayout(false);
			this.pnlPage1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pctHardwareWarning)).EndInit();
			this.pnlPage2.ResumeLayout(false);
			this.pnlPage2.PerformLayout();
			this.pnlScanWarning.ResumeLayout(false);
			this.pnlScanWarning.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.pnlPage4.ResumeLayout(false);
			this.pnlPage4.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pctFileStatus)).EndInit();
			this.pnlPage5.ResumeLayout(false);
			this.pnlPage5.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
