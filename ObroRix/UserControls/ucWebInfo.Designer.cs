namespace ObroRix.UserControls
{
	partial class ucWebInfo
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.pnlBackground = new System.Windows.Forms.Panel();
			this.pnlTab = new System.Windows.Forms.Panel();
			this.pnlTab2 = new System.Windows.Forms.Panel();
			this.btnMapType = new System.Windows.Forms.Button();
			this.btnMapZoomIn = new System.Windows.Forms.Button();
			this.btnMapZoomOut = new System.Windows.Forms.Button();
			this.btnMapRefresh = new System.Windows.Forms.Button();
			this.lblMyAddress = new System.Windows.Forms.Label();
			this.pnlTab1 = new System.Windows.Forms.Panel();
			this.btnDayAfterTomorrow = new System.Windows.Forms.Button();
			this.btnTomorrow = new System.Windows.Forms.Button();
			this.btnEvening = new System.Windows.Forms.Button();
			this.btnNoon = new System.Windows.Forms.Button();
			this.btnMorning = new System.Windows.Forms.Button();
			this.btnRadar = new System.Windows.Forms.Button();
			this.lblCountryCode = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.btnTab2 = new System.Windows.Forms.Button();
			this.btnTab1 = new System.Windows.Forms.Button();
			this.pctWebContent = new System.Windows.Forms.PictureBox();
			this.refreshTimer = new System.Windows.Forms.Timer(this.components);
			this.pnlBackground.SuspendLayout();
			this.pnlTab.SuspendLayout();
			this.pnlTab2.SuspendLayout();
			this.pnlTab1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pctWebContent)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlBackground
			// 
			this.pnlBackground.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlBackground.Controls.Add(this.pnlTab);
			this.pnlBackground.Controls.Add(this.btnTab2);
			this.pnlBackground.Controls.Add(this.btnTab1);
			this.pnlBackground.Location = new System.Drawing.Point(0, 57);
			this.pnlBackground.Name = "pnlBackground";
			this.pnlBackground.Size = new System.Drawing.Size(600, 438);
			this.pnlBackground.TabIndex = 0;
			this.pnlBackground.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlBackground_Paint);
			// 
			// pnlTab
			// 
			this.pnlTab.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlTab.BackColor = System.Drawing.SystemColors.ControlDark;
			this.pnlTab.Controls.Add(this.pnlTab2);
			this.pnlTab.Controls.Add(this.pnlTab1);
			this.pnlTab.Location = new System.Drawing.Point(14, 64);
			this.pnlTab.Name = "pnlTab";
			this.pnlTab.Size = new System.Drawing.Size(570, 354);
			this.pnlTab.TabIndex = 72;
			this.pnlTab.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlTab_Paint);
			// 
			// pnlTab2
			// 
			this.pnlTab2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlTab2.BackColor = System.Drawing.Color.Transparent;
			this.pnlTab2.Controls.Add(this.btnMapType);
			this.pnlTab2.Controls.Add(this.btnMapZoomIn);
			this.pnlTab2.Controls.Add(this.btnMapZoomOut);
			this.pnlTab2.Controls.Add(this.btnMapRefresh);
			this.pnlTab2.Controls.Add(this.lblMyAddress);
			this.pnlTab2.Location = new System.Drawing.Point(0, 211);
			this.pnlTab2.Name = "pnlTab2";
			this.pnlTab2.Size = new System.Drawing.Size(570, 129);
			this.pnlTab2.TabIndex = 67;
			// 
			// btnMapType
			// 
			this.btnMapType.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.btnMapType.BackColor = System.Drawing.Color.Maroon;
			this.btnMapType.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnMapType.ForeColor = System.Drawing.Color.White;
			this.btnMapType.Location = new System.Drawing.Point(397, 31);
			this.btnMapType.Name = "btnMapType";
			this.btnMapType.Size = new System.Drawing.Size(54, 54);
			this.btnMapType.TabIndex = 103;
			this.btnMapType.UseVisualStyleBackColor = false;
			this.btnMapType.Click += new System.EventHandler(this.btnMapType_Click);
			// 
			// btnMapZoomIn
			// 
			this.btnMapZoomIn.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.btnMapZoomIn.BackColor = System.Drawing.Color.Maroon;
			this.btnMapZoomIn.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnMapZoomIn.ForeColor = System.Drawing.Color.White;
			this.btnMapZoomIn.Location = new System.Drawing.Point(309, 31);
			this.btnMapZoomIn.Name = "btnMapZoomIn";
			this.btnMapZoomIn.Size = new System.Drawing.Size(54, 54);
			this.btnMapZoomIn.TabIndex = 103;
			this.btnMapZoomIn.UseVisualStyleBackColor = false;
			this.btnMapZoomIn.Click += new System.EventHandler(this.btnMapZoomIn_Click);
			// 
			// btnMapZoomOut
			// 
			this.btnMapZoomOut.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.btnMapZoomOut.BackColor = System.Drawing.Color.Maroon;
			this.btnMapZoomOut.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnMapZoomOut.ForeColor = System.Drawing.Color.White;
			this.btnMapZoomOut.Location = new System.Drawing.Point(218, 31);
			this.btnMapZoomOut.Name = "btnMapZoomOut";
			this.btnMapZoomOut.Size = new System.Drawing.Size(54, 54);
			this.btnMapZoomOut.TabIndex = 103;
			this.btnMapZoomOut.UseVisualStyleBackColor = false;
			this.btnMapZoomOut.Click += new System.EventHandler(this.btnMapZoomOut_Click);
			// 
			// btnMapRefresh
			// 
			this.btnMapRefresh.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.btnMapRefresh.BackColor = System.Drawing.Color.Maroon;
			this.btnMapRefresh.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnMapRefresh.ForeColor = System.Drawing.Color.White;
			this.btnMapRefresh.Location = new System.Drawing.Point(127, 31);
			this.btnMapRefresh.Name = "btnMapRefresh";
			this.btnMapRefresh.Size = new System.Drawing.Size(54, 54);
			this.btnMapRefresh.TabIndex = 103;
			this.btnMapRefresh.UseVisualStyleBackColor = false;
			this.btnMapRefresh.Click += new System.EventHandler(this.btnMapRefresh_Click);
			// 
			// lblMyAddress
			// 
			this.lblMyAddress.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.lblMyAddress.AutoEllipsis = true;
			this.lblMyAddress.BackColor = System.Drawing.Color.Transparent;
			this.lblMyAddress.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMyAddress.ForeColor = System.Drawing.Color.Black;
			this.lblMyAddress.Location = new System.Drawing.Point(3, 88);
			this.lblMyAddress.Name = "lblMyAddress";
			this.lblMyAddress.Size = new System.Drawing.Size(564, 32);
			this.lblMyAddress.TabIndex = 47;
			this.lblMyAddress.Text = "-";
			this.lblMyAddress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pnlTab1
			// 
			this.pnlTab1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlTab1.BackColor = System.Drawing.Color.Transparent;
			this.pnlTab1.Controls.Add(this.btnDayAfterTomorrow);
			this.pnlTab1.Controls.Add(this.btnTomorrow);
			this.pnlTab1.Controls.Add(this.btnEvening);
			this.pnlTab1.Controls.Add(this.btnNoon);
			this.pnlTab1.Controls.Add(this.btnMorning);
			this.pnlTab1.Controls.Add(this.btnRadar);
			this.pnlTab1.Controls.Add(this.lblCountryCode);
			this.pnlTab1.Controls.Add(this.label1);
			this.pnlTab1.Location = new System.Drawing.Point(0, 10);
			this.pnlTab1.Name = "pnlTab1";
			this.pnlTab1.Size = new System.Drawing.Size(570, 129);
			this.pnlTab1.TabIndex = 67;
			// 
			// btnDayAfterTomorrow
			// 
			this.btnDayAfterTomorrow.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.btnDayAfterTomorrow.BackColor = System.Drawing.Color.Maroon;
			this.btnDayAfterTomorrow.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnDayAfterTomorrow.ForeColor = System.Drawing.Color.White;
			this.btnDayAfterTomorrow.Location = new System.Drawing.Point(387, 27);
			this.btnDayAfterTomorrow.Name = "btnDayAfterTomorrow";
			this.btnDayAfterTomorrow.Size = new System.Drawing.Size(56, 44);
			this.btnDayAfterTomorrow.TabIndex = 103;
			this.btnDayAfterTomorrow.Text = "04-11";
			this.btnDayAfterTomorrow.UseVisualStyleBackColor = false;
			this.btnDayAfterTomorrow.Click += new System.EventHandler(this.btnDayAfterTomorrow_Click);
			// 
			// btnTomorrow
			// 
			this.btnTomorrow.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.btnTomorrow.BackColor = System.Drawing.Color.Maroon;
			this.btnTomorrow.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnTomorrow.ForeColor = System.Drawing.Color.White;
			this.btnTomorrow.Location = new System.Drawing.Point(306, 27);
			this.btnTomorrow.Name = "btnTomorrow";
			this.btnTomorrow.Size = new System.Drawing.Size(56, 44);
			this.btnTomorrow.TabIndex = 103;
			this.btnTomorrow.Text = "03-11";
			this.btnTomorrow.UseVisualStyleBackColor = false;
			this.btnTomorrow.Click += new System.EventHandler(this.btnTomorrow_Click);
			// 
			// btnEvening
			// 
			this.btnEvening.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.btnEvening.BackColor = System.Drawing.Color.Maroon;
			this.btnEvening.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnEvening.ForeColor = System.Drawing.Color.White;
			this.btnEvening.Location = new System.Drawing.Point(225, 27);
			this.btnEvening.Name = "btnEvening";
			this.btnEvening.Size = new System.Drawing.Size(56, 44);
			this.btnEvening.TabIndex = 103;
			this.btnEvening.Text = "02-11 21:00";
			this.btnEvening.UseVisualStyleBackColor = false;
			this.btnEvening.Click += new System.EventHandler(this.btnEvening_Click);
			// 
			// btnNoon
			// 
			this.btnNoon.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.btnNoon.BackColor = System.Drawing.Color.Maroon;
			this.btnNoon.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnNoon.ForeColor = System.Drawing.Color.White;
			this.btnNoon.Location = new System.Drawing.Point(144, 27);
			this.btnNoon.Name = "btnNoon";
			this.btnNoon.Size = new System.Drawing.Size(56, 44);
			this.btnNoon.TabIndex = 103;
			this.btnNoon.Text = "02-11 15:00";
			this.btnNoon.UseVisualStyleBackColor = false;
			this.btnNoon.Click += new System.EventHandler(this.btnNoon_Click);
			// 
			// btnMorning
			// 
			this.btnMorning.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.btnMorning.BackColor = System.Drawing.Color.Maroon;
			this.btnMorning.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnMorning.ForeColor = System.Drawing.Color.White;
			this.btnMorning.Location = new System.Drawing.Point(63, 27);
			this.btnMorning.Name = "btnMorning";
			this.btnMorning.Size = new System.Drawing.Size(56, 44);
			this.btnMorning.TabIndex = 103;
			this.btnMorning.Text = "02-11 09:00";
			this.btnMorning.UseVisualStyleBackColor = false;
			this.btnMorning.Click += new System.EventHandler(this.btnMorning_Click);
			// 
			// btnRadar
			// 
			this.btnRadar.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.btnRadar.BackColor = System.Drawing.Color.Maroon;
			this.btnRadar.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnRadar.ForeColor = System.Drawing.Color.White;
			this.btnRadar.Location = new System.Drawing.Point(482, 22);
			this.btnRadar.Name = "btnRadar";
			this.btnRadar.Size = new System.Drawing.Size(54, 54);
			this.btnRadar.TabIndex = 103;
			this.btnRadar.UseVisualStyleBackColor = false;
			this.btnRadar.Click += new System.EventHandler(this.btnRadar_Click);
			// 
			// lblCountryCode
			// 
			this.lblCountryCode.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.lblCountryCode.AutoEllipsis = true;
			this.lblCountryCode.BackColor = System.Drawing.Color.Transparent;
			this.lblCountryCode.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCountryCode.ForeColor = System.Drawing.Color.Black;
			this.lblCountryCode.Location = new System.Drawing.Point(13, 39);
			this.lblCountryCode.Name = "lblCountryCode";
			this.lblCountryCode.Size = new System.Drawing.Size(31, 21);
			this.lblCountryCode.TabIndex = 47;
			this.lblCountryCode.Text = "-";
			this.lblCountryCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.label1.AutoEllipsis = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.Black;
			this.label1.Location = new System.Drawing.Point(444, 79);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(123, 32);
			this.label1.TabIndex = 47;
			this.label1.Text = "buienradar";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// btnTab2
			// 
			this.btnTab2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.btnTab2.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnTab2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnTab2.Location = new System.Drawing.Point(108, 24);
			this.btnTab2.Name = "btnTab2";
			this.btnTab2.Size = new System.Drawing.Size(67, 45);
			this.btnTab2.TabIndex = 70;
			this.btnTab2.UseVisualStyleBackColor = false;
			this.btnTab2.Click += new System.EventHandler(this.btnTab2_Click);
			// 
			// btnTab1
			// 
			this.btnTab1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.btnTab1.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnTab1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnTab1.Location = new System.Drawing.Point(26, 24);
			this.btnTab1.Name = "btnTab1";
			this.btnTab1.Size = new System.Drawing.Size(67, 45);
			this.btnTab1.TabIndex = 69;
			this.btnTab1.UseVisualStyleBackColor = false;
			this.btnTab1.Click += new System.EventHandler(this.btnTab1_Click);
			// 
			// pctWebContent
			// 
			this.pctWebContent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.pctWebContent.BackColor = System.Drawing.Color.White;
			this.pctWebContent.Location = new System.Drawing.Point(0, 0);
			this.pctWebContent.Name = "pctWebContent";
			this.pctWebContent.Size = new System.Drawing.Size(241, 50);
			this.pctWebContent.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pctWebContent.TabIndex = 1;
			this.pctWebContent.TabStop = false;
			// 
			// refreshTimer
			// 
			this.refreshTimer.Tick += new System.EventHandler(this.refreshTimer_Tick);
			// 
			// ucWebInfo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pctWebContent);
			this.Controls.Add(this.pnlBackground);
			this.Name = "ucWebInfo";
			this.Size = new System.Drawing.Size(600, 533);
			this.Load += new System.EventHandler(this.ucWebInfo_Load);
			this.Disposed += new System.EventHandler(this.ucWebInfo_Disposed);
			this.pnlBackground.ResumeLayout(false);
			this.pnlTab.ResumeLayout(false);
			this.pnlTab2.ResumeLayout(false);
			this.pnlTab1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pctWebContent)).EndInit();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Panel pnlBackground;
		private System.Windows.Forms.Button btnTab2;
		private System.Windows.Forms.Button btnTab1;
		private System.Windows.Forms.Panel pnlTab;
		private System.Windows.Forms.Panel pnlTab2;
		private System.Windows.Forms.Panel pnlTab1;
		internal System.Windows.Forms.Label label1;
		internal System.Windows.Forms.Button btnMorning;
		internal System.Windows.Forms.Button btnRadar;
		internal System.Windows.Forms.Button btnDayAfterTomorrow;
		internal System.Windows.Forms.Button btnTomorrow;
		private System.Windows.Forms.PictureBox pctWebContent;
		internal System.Windows.Forms.Button btnMapZoomIn;
		internal System.Windows.Forms.Button btnMapZoomOut;
		internal System.Windows.Forms.Button btnMapRefresh;
		internal System.Windows.Forms.Button btnMapType;
		internal System.Windows.Forms.Label lblMyAddress;
		internal System.Windows.Forms.Label lblCountryCode;
		internal System.Windows.Forms.Button btnNoon;
		internal System.Windows.Forms.Button btnEvening;
		private System.Windows.Forms.Timer refreshTimer;
	}
}
