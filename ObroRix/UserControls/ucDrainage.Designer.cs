namespace ObroRix.UserControls
{
    partial class ucDrainage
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
            this.pnlDrainage = new System.Windows.Forms.Panel();
            this.pnlTab = new System.Windows.Forms.Panel();
            this.pnlTab4 = new System.Windows.Forms.Panel();
            this.chkInvertImplementSwitch = new System.Windows.Forms.CheckBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtLengthThreshold = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.chkOperationMode = new System.Windows.Forms.CheckBox();
            this.lblLineLength = new System.Windows.Forms.Label();
            this.btnStartPoi = new System.Windows.Forms.Button();
            this.btnStopPoi = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.pnlTab2 = new System.Windows.Forms.Panel();
            this.lblSlope = new System.Windows.Forms.Label();
            this.txtSlope1 = new System.Windows.Forms.TextBox();
            this.btnSaveSettings = new System.Windows.Forms.Button();
            this.btnLoadSettings = new System.Windows.Forms.Button();
            this.lblRefHeightRaw = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.btnRefHeightPlus = new System.Windows.Forms.Button();
            this.btnRefHeightMin = new System.Windows.Forms.Button();
            this.btnSetBasePoint = new System.Windows.Forms.Button();
            this.txtRefHeightOffset = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlTab1 = new System.Windows.Forms.Panel();
            this.lblGndDepth = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.lblHeightDifference2 = new System.Windows.Forms.Label();
            this.lblDesiredHeight = new System.Windows.Forms.Label();
            this.lblActualHeight2 = new System.Windows.Forms.Label();
            this.lblBaseline2 = new System.Windows.Forms.Label();
            this.lblBaseline1 = new System.Windows.Forms.Label();
            this.pnlTab3 = new System.Windows.Forms.Panel();
            this.btnSSUserGainMin = new System.Windows.Forms.Button();
            this.btnSSUserGainPlus = new System.Windows.Forms.Button();
            this.lblSSUserGain = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.btnTab2 = new System.Windows.Forms.Button();
            this.btnTab4 = new System.Windows.Forms.Button();
            this.btnTab3 = new System.Windows.Forms.Button();
            this.btnTab1 = new System.Windows.Forms.Button();
            this.refreshTimer = new System.Windows.Forms.Timer(this.components);
            this.pnlDrainage.SuspendLayout();
            this.pnlTab.SuspendLayout();
            this.pnlTab4.SuspendLayout();
            this.pnlTab2.SuspendLayout();
            this.pnlTab1.SuspendLayout();
            this.pnlTab3.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlDrainage
            // 
            this.pnlDrainage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlDrainage.Controls.Add(this.pnlTab);
            this.pnlDrainage.Controls.Add(this.btnTab2);
            this.pnlDrainage.Controls.Add(this.btnTab4);
            this.pnlDrainage.Controls.Add(this.btnTab3);
            this.pnlDrainage.Controls.Add(this.btnTab1);
            this.pnlDrainage.Location = new System.Drawing.Point(0, 0);
            this.pnlDrainage.Name = "pnlDrainage";
            this.pnlDrainage.Size = new System.Drawing.Size(600, 735);
            this.pnlDrainage.TabIndex = 0;
            this.pnlDrainage.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlDrainage_Paint);
            // 
            // pnlTab
            // 
            this.pnlTab.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTab.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pnlTab.Controls.Add(this.pnlTab4);
            this.pnlTab.Controls.Add(this.pnlTab2);
            this.pnlTab.Controls.Add(this.pnlTab1);
            this.pnlTab.Controls.Add(this.pnlTab3);
            this.pnlTab.Location = new System.Drawing.Point(14, 64);
            this.pnlTab.Name = "pnlTab";
            this.pnlTab.Size = new System.Drawing.Size(570, 616);
            this.pnlTab.TabIndex = 69;
            this.pnlTab.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlTab_Paint);
            // 
            // pnlTab4
            // 
            this.pnlTab4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTab4.BackColor = System.Drawing.Color.Transparent;
            this.pnlTab4.Controls.Add(this.chkInvertImplementSwitch);
            this.pnlTab4.Controls.Add(this.label16);
            this.pnlTab4.Controls.Add(this.txtLengthThreshold);
            this.pnlTab4.Controls.Add(this.label10);
            this.pnlTab4.Controls.Add(this.label11);
            this.pnlTab4.Controls.Add(this.chkOperationMode);
            this.pnlTab4.Controls.Add(this.lblLineLength);
            this.pnlTab4.Controls.Add(this.btnStartPoi);
            this.pnlTab4.Controls.Add(this.btnStopPoi);
            this.pnlTab4.Controls.Add(this.label9);
            this.pnlTab4.Controls.Add(this.label7);
            this.pnlTab4.Controls.Add(this.label8);
            this.pnlTab4.ForeColor = System.Drawing.Color.White;
            this.pnlTab4.Location = new System.Drawing.Point(0, 432);
            this.pnlTab4.Name = "pnlTab4";
            this.pnlTab4.Size = new System.Drawing.Size(570, 167);
            this.pnlTab4.TabIndex = 68;
            this.pnlTab4.Visible = false;
            // 
            // chkInvertImplementSwitch
            // 
            this.chkInvertImplementSwitch.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkInvertImplementSwitch.BackColor = System.Drawing.Color.White;
            this.chkInvertImplementSwitch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkInvertImplementSwitch.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold);
            this.chkInvertImplementSwitch.ForeColor = System.Drawing.Color.Black;
            this.chkInvertImplementSwitch.Location = new System.Drawing.Point(26, 129);
            this.chkInvertImplementSwitch.Name = "chkInvertImplementSwitch";
            this.chkInvertImplementSwitch.Size = new System.Drawing.Size(30, 30);
            this.chkInvertImplementSwitch.TabIndex = 140;
            this.chkInvertImplementSwitch.UseVisualStyleBackColor = false;
            this.chkInvertImplementSwitch.CheckedChanged += new System.EventHandler(this.chkInvertImplementSwitch_CheckedChanged);
            // 
            // label16
            // 
            this.label16.AutoEllipsis = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Location = new System.Drawing.Point(67, 132);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(230, 24);
            this.label16.TabIndex = 139;
            this.label16.Text = "Invert hitch signal";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtLengthThreshold
            // 
            this.txtLengthThreshold.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLengthThreshold.BackColor = System.Drawing.SystemColors.Window;
            this.txtLengthThreshold.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLengthThreshold.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLengthThreshold.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtLengthThreshold.Location = new System.Drawing.Point(420, 88);
            this.txtLengthThreshold.Name = "txtLengthThreshold";
            this.txtLengthThreshold.ReadOnly = true;
            this.txtLengthThreshold.Size = new System.Drawing.Size(81, 26);
            this.txtLengthThreshold.TabIndex = 138;
            this.txtLengthThreshold.Text = "0 m";
            this.txtLengthThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtLengthThreshold.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtLengthThreshold_MouseDown);
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label10.AutoEllipsis = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(284, 85);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(130, 32);
            this.label10.TabIndex = 137;
            this.label10.Text = "Waarschuwing:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(66, 89);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(230, 24);
            this.label11.TabIndex = 122;
            this.label11.Text = "Link to OperationMode";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkOperationMode
            // 
            this.chkOperationMode.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkOperationMode.BackColor = System.Drawing.Color.White;
            this.chkOperationMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkOperationMode.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold);
            this.chkOperationMode.ForeColor = System.Drawing.Color.Black;
            this.chkOperationMode.Location = new System.Drawing.Point(26, 86);
            this.chkOperationMode.Name = "chkOperationMode";
            this.chkOperationMode.Size = new System.Drawing.Size(30, 30);
            this.chkOperationMode.TabIndex = 121;
            this.chkOperationMode.UseVisualStyleBackColor = false;
            this.chkOperationMode.CheckedChanged += new System.EventHandler(this.chkOperationMode_CheckedChanged);
            // 
            // lblLineLength
            // 
            this.lblLineLength.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLineLength.AutoEllipsis = true;
            this.lblLineLength.BackColor = System.Drawing.Color.Transparent;
            this.lblLineLength.Font = new System.Drawing.Font("Trebuchet MS", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLineLength.ForeColor = System.Drawing.Color.Black;
            this.lblLineLength.Location = new System.Drawing.Point(414, 26);
            this.lblLineLength.Name = "lblLineLength";
            this.lblLineLength.Size = new System.Drawing.Size(141, 48);
            this.lblLineLength.TabIndex = 119;
            this.lblLineLength.Text = "0,00 m";
            this.lblLineLength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnStartPoi
            // 
            this.btnStartPoi.BackColor = System.Drawing.Color.Maroon;
            this.btnStartPoi.Font = new System.Drawing.Font("Arial Black", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStartPoi.ForeColor = System.Drawing.Color.White;
            this.btnStartPoi.Location = new System.Drawing.Point(23, 26);
            this.btnStartPoi.Name = "btnStartPoi";
            this.btnStartPoi.Size = new System.Drawing.Size(48, 48);
            this.btnStartPoi.TabIndex = 119;
            this.btnStartPoi.UseVisualStyleBackColor = false;
            this.btnStartPoi.Click += new System.EventHandler(this.btnStartPoi_Click);
            // 
            // btnStopPoi
            // 
            this.btnStopPoi.BackColor = System.Drawing.Color.Maroon;
            this.btnStopPoi.Font = new System.Drawing.Font("Arial Black", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStopPoi.ForeColor = System.Drawing.Color.White;
            this.btnStopPoi.Location = new System.Drawing.Point(176, 26);
            this.btnStopPoi.Name = "btnStopPoi";
            this.btnStopPoi.Size = new System.Drawing.Size(48, 48);
            this.btnStopPoi.TabIndex = 120;
            this.btnStopPoi.UseVisualStyleBackColor = false;
            this.btnStopPoi.Click += new System.EventHandler(this.btnStopPoi_Click);
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(230, 34);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(93, 32);
            this.label9.TabIndex = 117;
            this.label9.Text = "STOP";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(77, 34);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(93, 32);
            this.label7.TabIndex = 117;
            this.label7.Text = "START";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(312, 39);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(96, 25);
            this.label8.TabIndex = 118;
            this.label8.Text = "Length:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlTab2
            // 
            this.pnlTab2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTab2.BackColor = System.Drawing.Color.Transparent;
            this.pnlTab2.Controls.Add(this.lblSlope);
            this.pnlTab2.Controls.Add(this.txtSlope1);
            this.pnlTab2.Controls.Add(this.btnSaveSettings);
            this.pnlTab2.Controls.Add(this.btnLoadSettings);
            this.pnlTab2.Controls.Add(this.lblRefHeightRaw);
            this.pnlTab2.Controls.Add(this.label4);
            this.pnlTab2.Controls.Add(this.label28);
            this.pnlTab2.Controls.Add(this.btnRefHeightPlus);
            this.pnlTab2.Controls.Add(this.btnRefHeightMin);
            this.pnlTab2.Controls.Add(this.btnSetBasePoint);
            this.pnlTab2.Controls.Add(this.txtRefHeightOffset);
            this.pnlTab2.Controls.Add(this.label3);
            this.pnlTab2.Location = new System.Drawing.Point(0, 121);
            this.pnlTab2.Name = "pnlTab2";
            this.pnlTab2.Size = new System.Drawing.Size(570, 167);
            this.pnlTab2.TabIndex = 67;
            // 
            // lblSlope
            // 
            this.lblSlope.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSlope.AutoEllipsis = true;
            this.lblSlope.BackColor = System.Drawing.Color.Transparent;
            this.lblSlope.Font = new System.Drawing.Font("Trebuchet MS", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSlope.ForeColor = System.Drawing.Color.Black;
            this.lblSlope.Location = new System.Drawing.Point(376, 53);
            this.lblSlope.Name = "lblSlope";
            this.lblSlope.Size = new System.Drawing.Size(78, 21);
            this.lblSlope.TabIndex = 120;
            this.lblSlope.Text = "0,00 %";
            this.lblSlope.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtSlope1
            // 
            this.txtSlope1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSlope1.BackColor = System.Drawing.SystemColors.Window;
            this.txtSlope1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSlope1.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSlope1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSlope1.Location = new System.Drawing.Point(374, 26);
            this.txtSlope1.Name = "txtSlope1";
            this.txtSlope1.ReadOnly = true;
            this.txtSlope1.Size = new System.Drawing.Size(81, 26);
            this.txtSlope1.TabIndex = 136;
            this.txtSlope1.Text = "0";
            this.txtSlope1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSlope1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtSlope1_MouseDown);
            // 
            // btnSaveSettings
            // 
            this.btnSaveSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveSettings.BackColor = System.Drawing.Color.Maroon;
            this.btnSaveSettings.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveSettings.ForeColor = System.Drawing.Color.White;
            this.btnSaveSettings.Location = new System.Drawing.Point(490, 101);
            this.btnSaveSettings.Name = "btnSaveSettings";
            this.btnSaveSettings.Size = new System.Drawing.Size(48, 48);
            this.btnSaveSettings.TabIndex = 139;
            this.btnSaveSettings.UseVisualStyleBackColor = false;
            this.btnSaveSettings.Click += new System.EventHandler(this.btnSaveSettings_Click);
            // 
            // btnLoadSettings
            // 
            this.btnLoadSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLoadSettings.BackColor = System.Drawing.Color.Maroon;
            this.btnLoadSettings.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLoadSettings.ForeColor = System.Drawing.Color.White;
            this.btnLoadSettings.Location = new System.Drawing.Point(427, 101);
            this.btnLoadSettings.Name = "btnLoadSettings";
            this.btnLoadSettings.Size = new System.Drawing.Size(48, 48);
            this.btnLoadSettings.TabIndex = 137;
            this.btnLoadSettings.UseVisualStyleBackColor = false;
            this.btnLoadSettings.Click += new System.EventHandler(this.btnLoadSettings_Click);
            // 
            // lblRefHeightRaw
            // 
            this.lblRefHeightRaw.AutoEllipsis = true;
            this.lblRefHeightRaw.BackColor = System.Drawing.Color.Transparent;
            this.lblRefHeightRaw.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRefHeightRaw.ForeColor = System.Drawing.Color.Black;
            this.lblRefHeightRaw.Location = new System.Drawing.Point(80, 34);
            this.lblRefHeightRaw.Name = "lblRefHeightRaw";
            this.lblRefHeightRaw.Size = new System.Drawing.Size(84, 32);
            this.lblRefHeightRaw.TabIndex = 135;
            this.lblRefHeightRaw.Text = "- m";
            this.lblRefHeightRaw.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoEllipsis = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(461, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(94, 32);
            this.label4.TabIndex = 135;
            this.label4.Text = "cm per 100m";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label28
            // 
            this.label28.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label28.AutoEllipsis = true;
            this.label28.BackColor = System.Drawing.Color.Transparent;
            this.label28.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.ForeColor = System.Drawing.Color.Black;
            this.label28.Location = new System.Drawing.Point(238, 23);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(130, 32);
            this.label28.TabIndex = 135;
            this.label28.Text = "Afschot:";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnRefHeightPlus
            // 
            this.btnRefHeightPlus.BackColor = System.Drawing.Color.Maroon;
            this.btnRefHeightPlus.Font = new System.Drawing.Font("Arial", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefHeightPlus.ForeColor = System.Drawing.Color.White;
            this.btnRefHeightPlus.Location = new System.Drawing.Point(176, 101);
            this.btnRefHeightPlus.Name = "btnRefHeightPlus";
            this.btnRefHeightPlus.Size = new System.Drawing.Size(48, 48);
            this.btnRefHeightPlus.TabIndex = 132;
            this.btnRefHeightPlus.Text = "+";
            this.btnRefHeightPlus.UseVisualStyleBackColor = false;
            this.btnRefHeightPlus.Click += new System.EventHandler(this.btnRefHeightPlus_Click);
            // 
            // btnRefHeightMin
            // 
            this.btnRefHeightMin.BackColor = System.Drawing.Color.Maroon;
            this.btnRefHeightMin.Font = new System.Drawing.Font("Arial", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefHeightMin.ForeColor = System.Drawing.Color.White;
            this.btnRefHeightMin.Location = new System.Drawing.Point(23, 101);
            this.btnRefHeightMin.Name = "btnRefHeightMin";
            this.btnRefHeightMin.Size = new System.Drawing.Size(48, 48);
            this.btnRefHeightMin.TabIndex = 133;
            this.btnRefHeightMin.Text = "-";
            this.btnRefHeightMin.UseVisualStyleBackColor = false;
            this.btnRefHeightMin.Click += new System.EventHandler(this.btnRefHeightMin_Click);
            // 
            // btnSetBasePoint
            // 
            this.btnSetBasePoint.BackColor = System.Drawing.Color.Maroon;
            this.btnSetBasePoint.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSetBasePoint.ForeColor = System.Drawing.Color.White;
            this.btnSetBasePoint.Location = new System.Drawing.Point(23, 26);
            this.btnSetBasePoint.Name = "btnSetBasePoint";
            this.btnSetBasePoint.Size = new System.Drawing.Size(48, 48);
            this.btnSetBasePoint.TabIndex = 131;
            this.btnSetBasePoint.UseVisualStyleBackColor = false;
            this.btnSetBasePoint.Click += new System.EventHandler(this.btnSetBasePoint_Click);
            // 
            // txtRefHeightOffset
            // 
            this.txtRefHeightOffset.BackColor = System.Drawing.SystemColors.Window;
            this.txtRefHeightOffset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRefHeightOffset.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRefHeightOffset.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtRefHeightOffset.Location = new System.Drawing.Point(83, 112);
            this.txtRefHeightOffset.Name = "txtRefHeightOffset";
            this.txtRefHeightOffset.ReadOnly = true;
            this.txtRefHeightOffset.Size = new System.Drawing.Size(81, 26);
            this.txtRefHeightOffset.TabIndex = 130;
            this.txtRefHeightOffset.Text = "- m";
            this.txtRefHeightOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtRefHeightOffset.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtReferenceHeight2_MouseDown);
            // 
            // label3
            // 
            this.label3.AutoEllipsis = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(20, 79);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(204, 20);
            this.label3.TabIndex = 127;
            this.label3.Text = "Drain diepte:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlTab1
            // 
            this.pnlTab1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTab1.BackColor = System.Drawing.Color.Transparent;
            this.pnlTab1.Controls.Add(this.lblGndDepth);
            this.pnlTab1.Controls.Add(this.label5);
            this.pnlTab1.Controls.Add(this.label2);
            this.pnlTab1.Controls.Add(this.label1);
            this.pnlTab1.Controls.Add(this.label37);
            this.pnlTab1.Controls.Add(this.lblHeightDifference2);
            this.pnlTab1.Controls.Add(this.lblDesiredHeight);
            this.pnlTab1.Controls.Add(this.lblActualHeight2);
            this.pnlTab1.Controls.Add(this.lblBaseline2);
            this.pnlTab1.Controls.Add(this.lblBaseline1);
            this.pnlTab1.Location = new System.Drawing.Point(0, 10);
            this.pnlTab1.Name = "pnlTab1";
            this.pnlTab1.Size = new System.Drawing.Size(570, 105);
            this.pnlTab1.TabIndex = 67;
            // 
            // lblGndDepth
            // 
            this.lblGndDepth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGndDepth.AutoEllipsis = true;
            this.lblGndDepth.BackColor = System.Drawing.Color.Transparent;
            this.lblGndDepth.Font = new System.Drawing.Font("Trebuchet MS", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGndDepth.ForeColor = System.Drawing.Color.Black;
            this.lblGndDepth.Location = new System.Drawing.Point(427, 36);
            this.lblGndDepth.Name = "lblGndDepth";
            this.lblGndDepth.Size = new System.Drawing.Size(140, 46);
            this.lblGndDepth.TabIndex = 119;
            this.lblGndDepth.Text = "+0,00 m";
            this.lblGndDepth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoEllipsis = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(427, 2);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(140, 44);
            this.label5.TabIndex = 118;
            this.label5.Text = "Diepte tov maaiveld";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label2.AutoEllipsis = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(294, 2);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(140, 44);
            this.label2.TabIndex = 117;
            this.label2.Text = "Hoogteverschil";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.AutoEllipsis = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(149, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(140, 44);
            this.label1.TabIndex = 117;
            this.label1.Text = "Gewenste hoogte";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label37
            // 
            this.label37.AutoEllipsis = true;
            this.label37.BackColor = System.Drawing.Color.Transparent;
            this.label37.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label37.ForeColor = System.Drawing.Color.Black;
            this.label37.Location = new System.Drawing.Point(6, 2);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(140, 44);
            this.label37.TabIndex = 117;
            this.label37.Text = "Actuele hoogte";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHeightDifference2
            // 
            this.lblHeightDifference2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblHeightDifference2.AutoEllipsis = true;
            this.lblHeightDifference2.BackColor = System.Drawing.Color.Transparent;
            this.lblHeightDifference2.Font = new System.Drawing.Font("Trebuchet MS", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeightDifference2.ForeColor = System.Drawing.Color.Black;
            this.lblHeightDifference2.Location = new System.Drawing.Point(294, 36);
            this.lblHeightDifference2.Name = "lblHeightDifference2";
            this.lblHeightDifference2.Size = new System.Drawing.Size(140, 46);
            this.lblHeightDifference2.TabIndex = 114;
            this.lblHeightDifference2.Text = "+0,00 m";
            this.lblHeightDifference2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDesiredHeight
            // 
            this.lblDesiredHeight.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblDesiredHeight.AutoEllipsis = true;
            this.lblDesiredHeight.BackColor = System.Drawing.Color.Transparent;
            this.lblDesiredHeight.Font = new System.Drawing.Font("Trebuchet MS", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDesiredHeight.ForeColor = System.Drawing.Color.Black;
            this.lblDesiredHeight.Location = new System.Drawing.Point(149, 36);
            this.lblDesiredHeight.Name = "lblDesiredHeight";
            this.lblDesiredHeight.Size = new System.Drawing.Size(140, 46);
            this.lblDesiredHeight.TabIndex = 115;
            this.lblDesiredHeight.Text = "+0,00 m";
            this.lblDesiredHeight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblActualHeight2
            // 
            this.lblActualHeight2.AutoEllipsis = true;
            this.lblActualHeight2.BackColor = System.Drawing.Color.Transparent;
            this.lblActualHeight2.Font = new System.Drawing.Font("Trebuchet MS", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblActualHeight2.ForeColor = System.Drawing.Color.Black;
            this.lblActualHeight2.Location = new System.Drawing.Point(6, 36);
            this.lblActualHeight2.Name = "lblActualHeight2";
            this.lblActualHeight2.Size = new System.Drawing.Size(140, 46);
            this.lblActualHeight2.TabIndex = 116;
            this.lblActualHeight2.Text = "+0,00 m";
            this.lblActualHeight2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBaseline2
            // 
            this.lblBaseline2.AutoEllipsis = true;
            this.lblBaseline2.BackColor = System.Drawing.Color.Transparent;
            this.lblBaseline2.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBaseline2.ForeColor = System.Drawing.Color.DimGray;
            this.lblBaseline2.Location = new System.Drawing.Point(91, 82);
            this.lblBaseline2.Name = "lblBaseline2";
            this.lblBaseline2.Size = new System.Drawing.Size(84, 16);
            this.lblBaseline2.TabIndex = 111;
            this.lblBaseline2.Text = "0,00 m";
            this.lblBaseline2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblBaseline2.Visible = false;
            // 
            // lblBaseline1
            // 
            this.lblBaseline1.AutoEllipsis = true;
            this.lblBaseline1.BackColor = System.Drawing.Color.Transparent;
            this.lblBaseline1.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBaseline1.ForeColor = System.Drawing.Color.DimGray;
            this.lblBaseline1.Location = new System.Drawing.Point(20, 82);
            this.lblBaseline1.Name = "lblBaseline1";
            this.lblBaseline1.Size = new System.Drawing.Size(84, 16);
            this.lblBaseline1.TabIndex = 113;
            this.lblBaseline1.Text = "0,00 m";
            this.lblBaseline1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlTab3
            // 
            this.pnlTab3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTab3.BackColor = System.Drawing.Color.Transparent;
            this.pnlTab3.Controls.Add(this.btnSSUserGainMin);
            this.pnlTab3.Controls.Add(this.btnSSUserGainPlus);
            this.pnlTab3.Controls.Add(this.lblSSUserGain);
            this.pnlTab3.Controls.Add(this.label6);
            this.pnlTab3.ForeColor = System.Drawing.Color.White;
            this.pnlTab3.Location = new System.Drawing.Point(0, 294);
            this.pnlTab3.Name = "pnlTab3";
            this.pnlTab3.Size = new System.Drawing.Size(570, 105);
            this.pnlTab3.TabIndex = 66;
            this.pnlTab3.Visible = false;
            // 
            // btnSSUserGainMin
            // 
            this.btnSSUserGainMin.BackColor = System.Drawing.Color.Maroon;
            this.btnSSUserGainMin.Font = new System.Drawing.Font("Arial Black", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSSUserGainMin.ForeColor = System.Drawing.Color.White;
            this.btnSSUserGainMin.Location = new System.Drawing.Point(23, 41);
            this.btnSSUserGainMin.Name = "btnSSUserGainMin";
            this.btnSSUserGainMin.Size = new System.Drawing.Size(48, 48);
            this.btnSSUserGainMin.TabIndex = 119;
            this.btnSSUserGainMin.Text = "-";
            this.btnSSUserGainMin.UseVisualStyleBackColor = false;
            this.btnSSUserGainMin.Click += new System.EventHandler(this.btnSSUserGainMin_Click);
            // 
            // btnSSUserGainPlus
            // 
            this.btnSSUserGainPlus.BackColor = System.Drawing.Color.Maroon;
            this.btnSSUserGainPlus.Font = new System.Drawing.Font("Arial Black", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSSUserGainPlus.ForeColor = System.Drawing.Color.White;
            this.btnSSUserGainPlus.Location = new System.Drawing.Point(176, 41);
            this.btnSSUserGainPlus.Name = "btnSSUserGainPlus";
            this.btnSSUserGainPlus.Size = new System.Drawing.Size(48, 48);
            this.btnSSUserGainPlus.TabIndex = 120;
            this.btnSSUserGainPlus.Text = "+";
            this.btnSSUserGainPlus.UseVisualStyleBackColor = false;
            this.btnSSUserGainPlus.Click += new System.EventHandler(this.btnSSUserGainPlus_Click);
            // 
            // lblSSUserGain
            // 
            this.lblSSUserGain.BackColor = System.Drawing.Color.Transparent;
            this.lblSSUserGain.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSSUserGain.ForeColor = System.Drawing.Color.Black;
            this.lblSSUserGain.Location = new System.Drawing.Point(77, 49);
            this.lblSSUserGain.Name = "lblSSUserGain";
            this.lblSSUserGain.Size = new System.Drawing.Size(93, 32);
            this.lblSSUserGain.TabIndex = 117;
            this.lblSSUserGain.Text = "100 %";
            this.lblSSUserGain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(23, 21);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(201, 25);
            this.label6.TabIndex = 118;
            this.label6.Text = "Response Rate";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnTab2
            // 
            this.btnTab2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnTab2.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTab2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnTab2.Location = new System.Drawing.Point(108, 24);
            this.btnTab2.Name = "btnTab2";
            this.btnTab2.Size = new System.Drawing.Size(67, 45);
            this.btnTab2.TabIndex = 68;
            this.btnTab2.UseVisualStyleBackColor = false;
            this.btnTab2.Click += new System.EventHandler(this.btnTab2_Click);
            // 
            // btnTab4
            // 
            this.btnTab4.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnTab4.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTab4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnTab4.Location = new System.Drawing.Point(272, 24);
            this.btnTab4.Name = "btnTab4";
            this.btnTab4.Size = new System.Drawing.Size(67, 45);
            this.btnTab4.TabIndex = 68;
            this.btnTab4.UseVisualStyleBackColor = false;
            this.btnTab4.Click += new System.EventHandler(this.btnTab4_Click);
            // 
            // btnTab3
            // 
            this.btnTab3.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnTab3.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTab3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnTab3.Location = new System.Drawing.Point(190, 24);
            this.btnTab3.Name = "btnTab3";
            this.btnTab3.Size = new System.Drawing.Size(67, 45);
            this.btnTab3.TabIndex = 68;
            this.btnTab3.UseVisualStyleBackColor = false;
            this.btnTab3.Click += new System.EventHandler(this.btnTab3_Click);
            // 
            // btnTab1
            // 
            this.btnTab1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnTab1.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTab1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnTab1.Location = new System.Drawing.Point(26, 24);
            this.btnTab1.Name = "btnTab1";
            this.btnTab1.Size = new System.Drawing.Size(67, 45);
            this.btnTab1.TabIndex = 67;
            this.btnTab1.UseVisualStyleBackColor = false;
            this.btnTab1.Click += new System.EventHandler(this.btnTab1_Click);
            // 
            // refreshTimer
            // 
            this.refreshTimer.Interval = 500;
            this.refreshTimer.Tick += new System.EventHandler(this.refreshTimer_Tick);
            // 
            // ucDrainage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlDrainage);
            this.Name = "ucDrainage";
            this.Size = new System.Drawing.Size(600, 766);
            this.Load += new System.EventHandler(this.ucDrainage_Load);
            this.Disposed += new System.EventHandler(this.ucDrainage_Disposed);
            this.pnlDrainage.ResumeLayout(false);
            this.pnlTab.ResumeLayout(false);
            this.pnlTab4.ResumeLayout(false);
            this.pnlTab4.PerformLayout();
            this.pnlTab2.ResumeLayout(false);
            this.pnlTab2.PerformLayout();
            this.pnlTab1.ResumeLayout(false);
            this.pnlTab3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlDrainage;
        private System.Windows.Forms.Button btnTab1;
        private System.Windows.Forms.Button btnTab3;
        private System.Windows.Forms.Panel pnlTab;
        internal System.Windows.Forms.Panel pnlTab3;
        private System.Windows.Forms.Panel pnlTab1;
        private System.Windows.Forms.Timer refreshTimer;
        private System.Windows.Forms.Button btnTab2;
        private System.Windows.Forms.Panel pnlTab2;
        internal System.Windows.Forms.Label lblHeightDifference2;
        internal System.Windows.Forms.Label lblDesiredHeight;
        internal System.Windows.Forms.Label lblActualHeight2;
        internal System.Windows.Forms.Label lblBaseline2;
        internal System.Windows.Forms.Label lblBaseline1;
        internal System.Windows.Forms.Label label2;
        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.Label label37;
        internal System.Windows.Forms.Button btnRefHeightPlus;
        internal System.Windows.Forms.Button btnRefHeightMin;
        internal System.Windows.Forms.Button btnSetBasePoint;
        private System.Windows.Forms.TextBox txtRefHeightOffset;
        internal System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtSlope1;
        internal System.Windows.Forms.Button btnSaveSettings;
        internal System.Windows.Forms.Button btnLoadSettings;
        internal System.Windows.Forms.Label label28;
        internal System.Windows.Forms.Label label4;
        internal System.Windows.Forms.Label lblGndDepth;
        internal System.Windows.Forms.Label label5;
        internal System.Windows.Forms.Label lblSlope;
        internal System.Windows.Forms.Label lblRefHeightRaw;
        internal System.Windows.Forms.Label label6;
        internal System.Windows.Forms.Button btnSSUserGainMin;
        internal System.Windows.Forms.Button btnSSUserGainPlus;
        internal System.Windows.Forms.Label lblSSUserGain;
        internal System.Windows.Forms.Panel pnlTab4;
        internal System.Windows.Forms.Button btnStartPoi;
        internal System.Windows.Forms.Button btnStopPoi;
        internal System.Windows.Forms.Label label7;
        internal System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnTab4;
        internal System.Windows.Forms.Label lblLineLength;
        internal System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtLengthThreshold;
        internal System.Windows.Forms.Label label10;
        internal System.Windows.Forms.Label label11;
        private System.Windows.Forms.CheckBox chkOperationMode;
        private System.Windows.Forms.CheckBox chkInvertImplementSwitch;
        internal System.Windows.Forms.Label label16;
    }
}
