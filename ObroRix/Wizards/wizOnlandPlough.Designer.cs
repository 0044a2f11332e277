namespace ObroRix.Wizards {
    partial class wizOnlandPlough {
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.pnlBackground = new System.Windows.Forms.Panel();
            this.pnlPage1 = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.chkLockOnTrack = new System.Windows.Forms.CheckBox();
            this.chkPloughAutoCenter = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.lblPloughAutoCenterWidth = new System.Windows.Forms.Label();
            this.chkInvertOpMode = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtMaxUserWidth = new System.Windows.Forms.TextBox();
            this.txtMinUserWidth = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblSteeringType = new System.Windows.Forms.Label();
            this.pctPage1 = new System.Windows.Forms.PictureBox();
            this.lblPage1Title = new System.Windows.Forms.Label();
            this.pnlPage2 = new System.Windows.Forms.Panel();
            this.lblActualWidth = new System.Windows.Forms.Label();
            this.pnlCalibrationWarning = new System.Windows.Forms.Panel();
            this.pctWarning = new System.Windows.Forms.PictureBox();
            this.lblCalibrationWarning = new System.Windows.Forms.Label();
            this.chkInvertSteering = new System.Windows.Forms.CheckBox();
            this.txtMaxWidth = new System.Windows.Forms.TextBox();
            this.txtMinWidth = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.lblMaxValue = new System.Windows.Forms.Label();
            this.lblMinValue = new System.Windows.Forms.Label();
            this.lblSensorVoltage = new System.Windows.Forms.Label();
            this.pctPage2 = new System.Windows.Forms.PictureBox();
            this.btnBroaden = new System.Windows.Forms.Button();
            this.btnContract = new System.Windows.Forms.Button();
            this.btnSetMaxValue = new System.Windows.Forms.Button();
            this.btnSetMinValue = new System.Windows.Forms.Button();
            this.lblPage2Title = new System.Windows.Forms.Label();
            this.pnlPage3 = new System.Windows.Forms.Panel();
            this.lblSensorRate2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnRightMaxUp = new System.Windows.Forms.Button();
            this.btnLeftMaxUp = new System.Windows.Forms.Button();
            this.btnRightMinUp = new System.Windows.Forms.Button();
            this.btnLeftMinUp = new System.Windows.Forms.Button();
            this.btnRightMaxDown = new System.Windows.Forms.Button();
            this.btnLeftMaxDown = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.btnRightMinDown = new System.Windows.Forms.Button();
            this.lblRightMax = new System.Windows.Forms.Label();
            this.btnRightMaxTest = new System.Windows.Forms.Button();
            this.btnLeftMaxTest = new System.Windows.Forms.Button();
            this.btnRightMinTest = new System.Windows.Forms.Button();
            this.btnLeftMinTest = new System.Windows.Forms.Button();
            this.btnLeftMinDown = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.lblLeftMax = new System.Windows.Forms.Label();
            this.lblRightMin = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblLeftMin = new System.Windows.Forms.Label();
            this.pctPage3 = new System.Windows.Forms.PictureBox();
            this.lblPage3Title = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnPrevPage = new System.Windows.Forms.Button();
            this.lblPage = new System.Windows.Forms.Label();
            this.btnNextPage = new System.Windows.Forms.Button();
            this.tmrRefresh = new System.Windows.Forms.Timer(this.components);
            this.pnlBackground.SuspendLayout();
            this.pnlPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctPage1)).BeginInit();
            this.pnlPage2.SuspendLayout();
            this.pnlCalibrationWarning.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctWarning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctPage2)).BeginInit();
            this.pnlPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctPage3)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBackground
            // 
            this.pnlBackground.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBackground.BackColor = System.Drawing.Color.SeaShell;
            this.pnlBackground.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBackground.Controls.Add(this.pnlPage1);
            this.pnlBackground.Controls.Add(this.pnlPage2);
            this.pnlBackground.Controls.Add(this.pnlPage3);
            this.pnlBackground.Location = new System.Drawing.Point(12, 64);
            this.pnlBackground.Name = "pnlBackground";
            this.pnlBackground.Size = new System.Drawing.Size(726, 420);
            this.pnlBackground.TabIndex = 0;
            // 
            // pnlPage1
            // 
            this.pnlPage1.Controls.Add(this.label12);
            this.pnlPage1.Controls.Add(this.chkLockOnTrack);
            this.pnlPage1.Controls.Add(this.chkPloughAutoCenter);
            this.pnlPage1.Controls.Add(this.label7);
            this.pnlPage1.Controls.Add(this.lblPloughAutoCenterWidth);
            this.pnlPage1.Controls.Add(this.chkInvertOpMode);
            this.pnlPage1.Controls.Add(this.label10);
            this.pnlPage1.Controls.Add(this.txtMaxUserWidth);
            this.pnlPage1.Controls.Add(this.txtMinUserWidth);
            this.pnlPage1.Controls.Add(this.label9);
            this.pnlPage1.Controls.Add(this.label5);
            this.pnlPage1.Controls.Add(this.label4);
            this.pnlPage1.Controls.Add(this.lblSteeringType);
            this.pnlPage1.Controls.Add(this.pctPage1);
            this.pnlPage1.Controls.Add(this.lblPage1Title);
            this.pnlPage1.Location = new System.Drawing.Point(12, 273);
            this.pnlPage1.Name = "pnlPage1";
            this.pnlPage1.Size = new System.Drawing.Size(89, 117);
            this.pnlPage1.TabIndex = 113;
            // 
            // label12
            // 
            this.label12.AutoEllipsis = true;
            this.label12.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(70, 281);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(216, 24);
            this.label12.TabIndex = 130;
            this.label12.Text = "Lock on track:";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkLockOnTrack
            // 
            this.chkLockOnTrack.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkLockOnTrack.BackColor = System.Drawing.Color.White;
            this.chkLockOnTrack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkLockOnTrack.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold);
            this.chkLockOnTrack.ForeColor = System.Drawing.Color.Black;
            this.chkLockOnTrack.Location = new System.Drawing.Point(313, 278);
            this.chkLockOnTrack.Name = "chkLockOnTrack";
            this.chkLockOnTrack.Size = new System.Drawing.Size(30, 30);
            this.chkLockOnTrack.TabIndex = 129;
            this.chkLockOnTrack.UseVisualStyleBackColor = false;
            this.chkLockOnTrack.Click += new System.EventHandler(this.chkLockOnTrack_Click);
            this.chkLockOnTrack.CheckedChanged += new System.EventHandler(this.chkLockOnTrack_CheckedChanged);
            // 
            // chkPloughAutoCenter
            // 
            this.chkPloughAutoCenter.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkPloughAutoCenter.BackColor = System.Drawing.Color.White;
            this.chkPloughAutoCenter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkPloughAutoCenter.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold);
            this.chkPloughAutoCenter.ForeColor = System.Drawing.Color.Black;
            this.chkPloughAutoCenter.Location = new System.Drawing.Point(313, 188);
            this.chkPloughAutoCenter.Name = "chkPloughAutoCenter";
            this.chkPloughAutoCenter.Size = new System.Drawing.Size(30, 30);
            this.chkPloughAutoCenter.TabIndex = 128;
            this.chkPloughAutoCenter.UseVisualStyleBackColor = false;
            this.chkPloughAutoCenter.Click += new System.EventHandler(this.chkPloughAutoCenter_Click);
            this.chkPloughAutoCenter.CheckedChanged += new System.EventHandler(this.chkPloughAutoCenter_CheckedChanged);
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(70, 191);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(216, 24);
            this.label7.TabIndex = 127;
            this.label7.Text = "Auto-Center:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPloughAutoCenterWidth
            // 
            this.lblPloughAutoCenterWidth.BackColor = System.Drawing.Color.Transparent;
            this.lblPloughAutoCenterWidth.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPloughAutoCenterWidth.ForeColor = System.Drawing.Color.Black;
            this.lblPloughAutoCenterWidth.Location = new System.Drawing.Point(350, 191);
            this.lblPloughAutoCenterWidth.Name = "lblPloughAutoCenterWidth";
            this.lblPloughAutoCenterWidth.Size = new System.Drawing.Size(128, 24);
            this.lblPloughAutoCenterWidth.TabIndex = 126;
            this.lblPloughAutoCenterWidth.Text = "(0 cm)";
            this.lblPloughAutoCenterWidth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkInvertOpMode
            // 
            this.chkInvertOpMode.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkInvertOpMode.BackColor = System.Drawing.Color.White;
            this.chkInvertOpMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkInvertOpMode.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold);
            this.chkInvertOpMode.ForeColor = System.Drawing.Color.Black;
            this.chkInvertOpMode.Location = new System.Drawing.Point(313, 233);
            this.chkInvertOpMode.Name = "chkInvertOpMode";
            this.chkInvertOpMode.Size = new System.Drawing.Size(30, 30);
            this.chkInvertOpMode.TabIndex = 125;
            this.chkInvertOpMode.UseVisualStyleBackColor = false;
            this.chkInvertOpMode.Click += new System.EventHandler(this.chkInvertOpMode_Click);
            this.chkInvertOpMode.CheckedChanged += new System.EventHandler(this.chkInvertOpMode_CheckedChanged);
            // 
            // label10
            // 
            this.label10.AutoEllipsis = true;
            this.label10.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(70, 236);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(216, 24);
            this.label10.TabIndex = 124;
            this.label10.Text = "Invert hitch signal:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMaxUserWidth
            // 
            this.txtMaxUserWidth.BackColor = System.Drawing.SystemColors.Window;
            this.txtMaxUserWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMaxUserWidth.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMaxUserWidth.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtMaxUserWidth.Location = new System.Drawing.Point(313, 146);
            this.txtMaxUserWidth.Name = "txtMaxUserWidth";
            this.txtMaxUserWidth.ReadOnly = true;
            this.txtMaxUserWidth.Size = new System.Drawing.Size(66, 26);
            this.txtMaxUserWidth.TabIndex = 121;
            this.txtMaxUserWidth.Text = "0 cm";
            this.txtMaxUserWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtMaxUserWidth.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtMaxUserWidth_MouseDown);
            // 
            // txtMinUserWidth
            // 
            this.txtMinUserWidth.BackColor = System.Drawing.SystemColors.Window;
            this.txtMinUserWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMinUserWidth.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMinUserWidth.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtMinUserWidth.Location = new System.Drawing.Point(313, 105);
            this.txtMinUserWidth.Name = "txtMinUserWidth";
            this.txtMinUserWidth.ReadOnly = true;
            this.txtMinUserWidth.Size = new System.Drawing.Size(66, 26);
            this.txtMinUserWidth.TabIndex = 122;
            this.txtMinUserWidth.Text = "0 cm";
            this.txtMinUserWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtMinUserWidth.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtMinUserWidth_MouseDown);
            // 
            // label9
            // 
            this.label9.AutoEllipsis = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(18, 144);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(268, 32);
            this.label9.TabIndex = 120;
            this.label9.Text = "Max. width:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.AutoEllipsis = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(18, 103);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(268, 32);
            this.label5.TabIndex = 120;
            this.label5.Text = "Min. width:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.AutoEllipsis = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(18, 62);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(268, 32);
            this.label4.TabIndex = 114;
            this.label4.Text = "Steering Type:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSteeringType
            // 
            this.lblSteeringType.BackColor = System.Drawing.Color.Transparent;
            this.lblSteeringType.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSteeringType.ForeColor = System.Drawing.Color.Black;
            this.lblSteeringType.Location = new System.Drawing.Point(313, 62);
            this.lblSteeringType.Name = "lblSteeringType";
            this.lblSteeringType.Size = new System.Drawing.Size(195, 32);
            this.lblSteeringType.TabIndex = 112;
            this.lblSteeringType.Text = "pulse steering";
            this.lblSteeringType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pctPage1
            // 
            this.pctPage1.Location = new System.Drawing.Point(12, 11);
            this.pctPage1.Name = "pctPage1";
            this.pctPage1.Size = new System.Drawing.Size(32, 32);
            this.pctPage1.TabIndex = 110;
            this.pctPage1.TabStop = false;
            // 
            // lblPage1Title
            // 
            this.lblPage1Title.AutoEllipsis = true;
            this.lblPage1Title.Font = new System.Drawing.Font("Trebuchet MS", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPage1Title.Location = new System.Drawing.Point(50, 11);
            this.lblPage1Title.Name = "lblPage1Title";
            this.lblPage1Title.Size = new System.Drawing.Size(236, 32);
            this.lblPage1Title.TabIndex = 109;
            this.lblPage1Title.Text = "Steering Settings";
            this.lblPage1Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlPage2
            // 
            this.pnlPage2.Controls.Add(this.lblActualWidth);
            this.pnlPage2.Controls.Add(this.pnlCalibrationWarning);
            this.pnlPage2.Controls.Add(this.chkInvertSteering);
            this.pnlPage2.Controls.Add(this.txtMaxWidth);
            this.pnlPage2.Controls.Add(this.txtMinWidth);
            this.pnlPage2.Controls.Add(this.label6);
            this.pnlPage2.Controls.Add(this.label14);
            this.pnlPage2.Controls.Add(this.label15);
            this.pnlPage2.Controls.Add(this.label16);
            this.pnlPage2.Controls.Add(this.label17);
            this.pnlPage2.Controls.Add(this.lblMaxValue);
            this.pnlPage2.Controls.Add(this.lblMinValue);
            this.pnlPage2.Controls.Add(this.lblSensorVoltage);
            this.pnlPage2.Controls.Add(this.pctPage2);
            this.pnlPage2.Controls.Add(this.btnBroaden);
            this.pnlPage2.Controls.Add(this.btnContract);
            this.pnlPage2.Controls.Add(this.btnSetMaxValue);
            this.pnlPage2.Controls.Add(this.btnSetMinValue);
            this.pnlPage2.Controls.Add(this.lblPage2Title);
            this.pnlPage2.Location = new System.Drawing.Point(107, 273);
            this.pnlPage2.Name = "pnlPage2";
            this.pnlPage2.Size = new System.Drawing.Size(86, 117);
            this.pnlPage2.TabIndex = 118;
            // 
            // lblActualWidth
            // 
            this.lblActualWidth.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblActualWidth.BackColor = System.Drawing.Color.Transparent;
            this.lblActualWidth.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblActualWidth.ForeColor = System.Drawing.Color.Black;
            this.lblActualWidth.Location = new System.Drawing.Point(10, 310);
            this.lblActualWidth.Name = "lblActualWidth";
            this.lblActualWidth.Size = new System.Drawing.Size(123, 24);
            this.lblActualWidth.TabIndex = 123;
            this.lblActualWidth.Text = "0 cm";
            this.lblActualWidth.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pnlCalibrationWarning
            // 
            this.pnlCalibrationWarning.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlCalibrationWarning.Controls.Add(this.pctWarning);
            this.pnlCalibrationWarning.Controls.Add(this.lblCalibrationWarning);
            this.pnlCalibrationWarning.Location = new System.Drawing.Point(-156, 193);
            this.pnlCalibrationWarning.Name = "pnlCalibrationWarning";
            this.pnlCalibrationWarning.Size = new System.Drawing.Size(464, 46);
            this.pnlCalibrationWarning.TabIndex = 122;
            this.pnlCalibrationWarning.Visible = false;
            // 
            // pctWarning
            // 
            this.pctWarning.Location = new System.Drawing.Point(3, 3);
            this.pctWarning.Name = "pctWarning";
            this.pctWarning.Size = new System.Drawing.Size(32, 32);
            this.pctWarning.TabIndex = 0;
            this.pctWarning.TabStop = false;
            // 
            // lblCalibrationWarning
            // 
            this.lblCalibrationWarning.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblCalibrationWarning.BackColor = System.Drawing.Color.Transparent;
            this.lblCalibrationWarning.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCalibrationWarning.ForeColor = System.Drawing.Color.Black;
            this.lblCalibrationWarning.Location = new System.Drawing.Point(37, 3);
            this.lblCalibrationWarning.Name = "lblCalibrationWarning";
            this.lblCalibrationWarning.Size = new System.Drawing.Size(424, 40);
            this.lblCalibrationWarning.TabIndex = 115;
            this.lblCalibrationWarning.Text = "Calibration warning";
            // 
            // chkInvertSteering
            // 
            this.chkInvertSteering.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkInvertSteering.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkInvertSteering.BackColor = System.Drawing.Color.White;
            this.chkInvertSteering.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkInvertSteering.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold);
            this.chkInvertSteering.ForeColor = System.Drawing.Color.Black;
            this.chkInvertSteering.Location = new System.Drawing.Point(16, 72);
            this.chkInvertSteering.Name = "chkInvertSteering";
            this.chkInvertSteering.Size = new System.Drawing.Size(30, 30);
            this.chkInvertSteering.TabIndex = 121;
            this.chkInvertSteering.UseVisualStyleBackColor = false;
            this.chkInvertSteering.Click += new System.EventHandler(this.chkInvertSteering_Click);
            this.chkInvertSteering.CheckedChanged += new System.EventHandler(this.chkInvertSteering_CheckedChanged);
            // 
            // txtMaxWidth
            // 
            this.txtMaxWidth.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtMaxWidth.BackColor = System.Drawing.SystemColors.Window;
            this.txtMaxWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMaxWidth.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMaxWidth.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtMaxWidth.Location = new System.Drawing.Point(39, 147);
            this.txtMaxWidth.Name = "txtMaxWidth";
            this.txtMaxWidth.ReadOnly = true;
            this.txtMaxWidth.Size = new System.Drawing.Size(90, 26);
            this.txtMaxWidth.TabIndex = 120;
            this.txtMaxWidth.Text = "0 cm";
            this.txtMaxWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtMaxWidth.Click += new System.EventHandler(this.txtMaxWidth_Click);
            // 
            // txtMinWidth
            // 
            this.txtMinWidth.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtMinWidth.BackColor = System.Drawing.SystemColors.Window;
            this.txtMinWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMinWidth.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMinWidth.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtMinWidth.Location = new System.Drawing.Point(39, 76);
            this.txtMinWidth.Name = "txtMinWidth";
            this.txtMinWidth.ReadOnly = true;
            this.txtMinWidth.Size = new System.Drawing.Size(90, 26);
            this.txtMinWidth.TabIndex = 120;
            this.txtMinWidth.Text = "0 cm";
            this.txtMinWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtMinWidth.Click += new System.EventHandler(this.txtMinWidth_Click);
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(50, 75);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(261, 24);
            this.label6.TabIndex = 115;
            this.label6.Text = "Invert steering";
            // 
            // label14
            // 
            this.label14.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(-228, 149);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(261, 24);
            this.label14.TabIndex = 115;
            this.label14.Text = "Maximum plough width:";
            this.label14.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label15
            // 
            this.label15.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Location = new System.Drawing.Point(-228, 78);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(261, 24);
            this.label15.TabIndex = 115;
            this.label15.Text = "Minimum plough width:";
            this.label15.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label16
            // 
            this.label16.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Location = new System.Drawing.Point(135, 78);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(44, 24);
            this.label16.TabIndex = 115;
            this.label16.Text = "=";
            this.label16.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label17
            // 
            this.label17.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.ForeColor = System.Drawing.Color.Black;
            this.label17.Location = new System.Drawing.Point(135, 149);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(44, 24);
            this.label17.TabIndex = 115;
            this.label17.Text = "=";
            this.label17.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblMaxValue
            // 
            this.lblMaxValue.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblMaxValue.BackColor = System.Drawing.Color.Transparent;
            this.lblMaxValue.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaxValue.ForeColor = System.Drawing.Color.Black;
            this.lblMaxValue.Location = new System.Drawing.Point(185, 149);
            this.lblMaxValue.Name = "lblMaxValue";
            this.lblMaxValue.Size = new System.Drawing.Size(71, 24);
            this.lblMaxValue.TabIndex = 115;
            this.lblMaxValue.Text = "0,00 V";
            // 
            // lblMinValue
            // 
            this.lblMinValue.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblMinValue.BackColor = System.Drawing.Color.Transparent;
            this.lblMinValue.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMinValue.ForeColor = System.Drawing.Color.Black;
            this.lblMinValue.Location = new System.Drawing.Point(185, 78);
            this.lblMinValue.Name = "lblMinValue";
            this.lblMinValue.Size = new System.Drawing.Size(71, 24);
            this.lblMinValue.TabIndex = 115;
            this.lblMinValue.Text = "0,00 V";
            // 
            // lblSensorVoltage
            // 
            this.lblSensorVoltage.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblSensorVoltage.BackColor = System.Drawing.Color.Transparent;
            this.lblSensorVoltage.Font = new System.Drawing.Font("Trebuchet MS", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensorVoltage.ForeColor = System.Drawing.Color.Black;
            this.lblSensorVoltage.Location = new System.Drawing.Point(28, 263);
            this.lblSensorVoltage.Name = "lblSensorVoltage";
            this.lblSensorVoltage.Size = new System.Drawing.Size(90, 47);
            this.lblSensorVoltage.TabIndex = 115;
            this.lblSensorVoltage.Text = "0,00 V";
            this.lblSensorVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pctPage2
            // 
            this.pctPage2.Location = new System.Drawing.Point(12, 11);
            this.pctPage2.Name = "pctPage2";
            this.pctPage2.Size = new System.Drawing.Size(32, 32);
            this.pctPage2.TabIndex = 112;
            this.pctPage2.TabStop = false;
            // 
            // btnBroaden
            // 
            this.btnBroaden.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnBroaden.BackColor = System.Drawing.Color.Maroon;
            this.btnBroaden.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBroaden.ForeColor = System.Drawing.Color.White;
            this.btnBroaden.Location = new System.Drawing.Point(139, 263);
            this.btnBroaden.Name = "btnBroaden";
            this.btnBroaden.Size = new System.Drawing.Size(142, 68);
            this.btnBroaden.TabIndex = 82;
            this.btnBroaden.Text = "BROADEN";
            this.btnBroaden.UseVisualStyleBackColor = false;
            this.btnBroaden.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnBroaden_MouseDown);
            this.btnBroaden.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnBroaden_MouseUp);
            // 
            // btnContract
            // 
            this.btnContract.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnContract.BackColor = System.Drawing.Color.Maroon;
            this.btnContract.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnContract.ForeColor = System.Drawing.Color.White;
            this.btnContract.Location = new System.Drawing.Point(-138, 263);
            this.btnContract.Name = "btnContract";
            this.btnContract.Size = new System.Drawing.Size(142, 68);
            this.btnContract.TabIndex = 82;
            this.btnContract.Text = "CONTRACT";
            this.btnContract.UseVisualStyleBackColor = false;
            this.btnContract.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnContract_MouseDown);
            this.btnContract.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnContract_MouseUp);
            // 
            // btnSetMaxValue
            // 
            this.btnSetMaxValue.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSetMaxValue.BackColor = System.Drawing.Color.Maroon;
            this.btnSetMaxValue.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSetMaxValue.ForeColor = System.Drawing.Color.White;
            this.btnSetMaxValue.Location = new System.Drawing.Point(262, 137);
            this.btnSetMaxValue.Name = "btnSetMaxValue";
            this.btnSetMaxValue.Size = new System.Drawing.Size(48, 48);
            this.btnSetMaxValue.TabIndex = 82;
            this.btnSetMaxValue.UseVisualStyleBackColor = false;
            this.btnSetMaxValue.Click += new System.EventHandler(this.btnSetMaxValue_Click);
            // 
            // btnSetMinValue
            // 
            this.btnSetMinValue.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSetMinValue.BackColor = System.Drawing.Color.Maroon;
            this.btnSetMinValue.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSetMinValue.ForeColor = System.Drawing.Color.White;
            this.btnSetMinValue.Location = new System.Drawing.Point(260, 66);
            this.btnSetMinValue.Name = "btnSetMinValue";
            this.btnSetMinValue.Size = new System.Drawing.Size(48, 48);
            this.btnSetMinValue.TabIndex = 82;
            this.btnSetMinValue.UseVisualStyleBackColor = false;
            this.btnSetMinValue.Click += new System.EventHandler(this.btnSetMinValue_Click);
            // 
            // lblPage2Title
            // 
            this.lblPage2Title.AutoEllipsis = true;
            this.lblPage2Title.Font = new System.Drawing.Font("Trebuchet MS", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPage2Title.Location = new System.Drawing.Point(50, 11);
            this.lblPage2Title.Name = "lblPage2Title";
            this.lblPage2Title.Size = new System.Drawing.Size(236, 32);
            this.lblPage2Title.TabIndex = 111;
            this.lblPage2Title.Text = "Calibrate";
            this.lblPage2Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlPage3
            // 
            this.pnlPage3.Controls.Add(this.lblSensorRate2);
            this.pnlPage3.Controls.Add(this.label1);
            this.pnlPage3.Controls.Add(this.label3);
            this.pnlPage3.Controls.Add(this.btnRightMaxUp);
            this.pnlPage3.Controls.Add(this.btnLeftMaxUp);
            this.pnlPage3.Controls.Add(this.btnRightMinUp);
            this.pnlPage3.Controls.Add(this.btnLeftMinUp);
            this.pnlPage3.Controls.Add(this.btnRightMaxDown);
            this.pnlPage3.Controls.Add(this.btnLeftMaxDown);
            this.pnlPage3.Controls.Add(this.label13);
            this.pnlPage3.Controls.Add(this.label8);
            this.pnlPage3.Controls.Add(this.btnRightMinDown);
            this.pnlPage3.Controls.Add(this.lblRightMax);
            this.pnlPage3.Controls.Add(this.btnRightMaxTest);
            this.pnlPage3.Controls.Add(this.btnLeftMaxTest);
            this.pnlPage3.Controls.Add(this.btnRightMinTest);
            this.pnlPage3.Controls.Add(this.btnLeftMinTest);
            this.pnlPage3.Controls.Add(this.btnLeftMinDown);
            this.pnlPage3.Controls.Add(this.label11);
            this.pnlPage3.Controls.Add(this.lblLeftMax);
            this.pnlPage3.Controls.Add(this.lblRightMin);
            this.pnlPage3.Controls.Add(this.label2);
            this.pnlPage3.Controls.Add(this.lblLeftMin);
            this.pnlPage3.Controls.Add(this.pctPage3);
            this.pnlPage3.Controls.Add(this.lblPage3Title);
            this.pnlPage3.Location = new System.Drawing.Point(199, 273);
            this.pnlPage3.Name = "pnlPage3";
            this.pnlPage3.Size = new System.Drawing.Size(78, 117);
            this.pnlPage3.TabIndex = 113;
            // 
            // lblSensorRate2
            // 
            this.lblSensorRate2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblSensorRate2.BackColor = System.Drawing.Color.Transparent;
            this.lblSensorRate2.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensorRate2.ForeColor = System.Drawing.Color.Black;
            this.lblSensorRate2.Location = new System.Drawing.Point(6, 267);
            this.lblSensorRate2.Name = "lblSensorRate2";
            this.lblSensorRate2.Size = new System.Drawing.Size(122, 30);
            this.lblSensorRate2.TabIndex = 127;
            this.lblSensorRate2.Text = "0,00 V/sec";
            this.lblSensorRate2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.AutoEllipsis = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(136, 52);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(174, 19);
            this.label1.TabIndex = 120;
            this.label1.Text = "Rechts";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label3.AutoEllipsis = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(-181, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(174, 19);
            this.label3.TabIndex = 120;
            this.label3.Text = "Links";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnRightMaxUp
            // 
            this.btnRightMaxUp.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnRightMaxUp.BackColor = System.Drawing.Color.Maroon;
            this.btnRightMaxUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRightMaxUp.ForeColor = System.Drawing.Color.White;
            this.btnRightMaxUp.Location = new System.Drawing.Point(246, 97);
            this.btnRightMaxUp.Name = "btnRightMaxUp";
            this.btnRightMaxUp.Size = new System.Drawing.Size(48, 48);
            this.btnRightMaxUp.TabIndex = 121;
            this.btnRightMaxUp.UseVisualStyleBackColor = false;
            this.btnRightMaxUp.Click += new System.EventHandler(this.btnRightMaxUp_Click);
            // 
            // btnLeftMaxUp
            // 
            this.btnLeftMaxUp.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnLeftMaxUp.BackColor = System.Drawing.Color.Maroon;
            this.btnLeftMaxUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLeftMaxUp.ForeColor = System.Drawing.Color.White;
            this.btnLeftMaxUp.Location = new System.Drawing.Point(-71, 101);
            this.btnLeftMaxUp.Name = "btnLeftMaxUp";
            this.btnLeftMaxUp.Size = new System.Drawing.Size(48, 48);
            this.btnLeftMaxUp.TabIndex = 121;
            this.btnLeftMaxUp.UseVisualStyleBackColor = false;
            this.btnLeftMaxUp.Click += new System.EventHandler(this.btnLeftMaxUp_Click);
            // 
            // btnRightMinUp
            // 
            this.btnRightMinUp.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnRightMinUp.BackColor = System.Drawing.Color.Maroon;
            this.btnRightMinUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRightMinUp.ForeColor = System.Drawing.Color.White;
            this.btnRightMinUp.Location = new System.Drawing.Point(155, 97);
            this.btnRightMinUp.Name = "btnRightMinUp";
            this.btnRightMinUp.Size = new System.Drawing.Size(48, 48);
            this.btnRightMinUp.TabIndex = 121;
            this.btnRightMinUp.UseVisualStyleBackColor = false;
            this.btnRightMinUp.Click += new System.EventHandler(this.btnRightMinUp_Click);
            // 
            // btnLeftMinUp
            // 
            this.btnLeftMinUp.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnLeftMinUp.BackColor = System.Drawing.Color.Maroon;
            this.btnLeftMinUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLeftMinUp.ForeColor = System.Drawing.Color.White;
            this.btnLeftMinUp.Location = new System.Drawing.Point(-162, 101);
            this.btnLeftMinUp.Name = "btnLeftMinUp";
            this.btnLeftMinUp.Size = new System.Drawing.Size(48, 48);
            this.btnLeftMinUp.TabIndex = 121;
            this.btnLeftMinUp.UseVisualStyleBackColor = false;
            this.btnLeftMinUp.Click += new System.EventHandler(this.btnLeftMinUp_Click);
            // 
            // btnRightMaxDown
            // 
            this.btnRightMaxDown.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnRightMaxDown.BackColor = System.Drawing.Color.Maroon;
            this.btnRightMaxDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRightMaxDown.ForeColor = System.Drawing.Color.White;
            this.btnRightMaxDown.Location = new System.Drawing.Point(246, 183);
            this.btnRightMaxDown.Name = "btnRightMaxDown";
            this.btnRightMaxDown.Size = new System.Drawing.Size(48, 48);
            this.btnRightMaxDown.TabIndex = 121;
            this.btnRightMaxDown.UseVisualStyleBackColor = false;
            this.btnRightMaxDown.Click += new System.EventHandler(this.btnRightMaxDown_Click);
            // 
            // btnLeftMaxDown
            // 
            this.btnLeftMaxDown.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnLeftMaxDown.BackColor = System.Drawing.Color.Maroon;
            this.btnLeftMaxDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLeftMaxDown.ForeColor = System.Drawing.Color.White;
            this.btnLeftMaxDown.Location = new System.Drawing.Point(-71, 187);
            this.btnLeftMaxDown.Name = "btnLeftMaxDown";
            this.btnLeftMaxDown.Size = new System.Drawing.Size(48, 48);
            this.btnLeftMaxDown.TabIndex = 121;
            this.btnLeftMaxDown.UseVisualStyleBackColor = false;
            this.btnLeftMaxDown.Click += new System.EventHandler(this.btnLeftMaxDown_Click);
            // 
            // label13
            // 
            this.label13.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Location = new System.Drawing.Point(230, 71);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(80, 23);
            this.label13.TabIndex = 119;
            this.label13.Text = "max.";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(-87, 75);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(80, 23);
            this.label8.TabIndex = 119;
            this.label8.Text = "max.";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnRightMinDown
            // 
            this.btnRightMinDown.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnRightMinDown.BackColor = System.Drawing.Color.Maroon;
            this.btnRightMinDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRightMinDown.ForeColor = System.Drawing.Color.White;
            this.btnRightMinDown.Location = new System.Drawing.Point(155, 183);
            this.btnRightMinDown.Name = "btnRightMinDown";
            this.btnRightMinDown.Size = new System.Drawing.Size(48, 48);
            this.btnRightMinDown.TabIndex = 121;
            this.btnRightMinDown.UseVisualStyleBackColor = false;
            this.btnRightMinDown.Click += new System.EventHandler(this.btnRightMinDown_Click);
            // 
            // lblRightMax
            // 
            this.lblRightMax.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblRightMax.BackColor = System.Drawing.Color.Transparent;
            this.lblRightMax.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRightMax.ForeColor = System.Drawing.Color.Black;
            this.lblRightMax.Location = new System.Drawing.Point(230, 148);
            this.lblRightMax.Name = "lblRightMax";
            this.lblRightMax.Size = new System.Drawing.Size(80, 32);
            this.lblRightMax.TabIndex = 119;
            this.lblRightMax.Text = "0 %";
            this.lblRightMax.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnRightMaxTest
            // 
            this.btnRightMaxTest.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnRightMaxTest.BackColor = System.Drawing.Color.Maroon;
            this.btnRightMaxTest.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRightMaxTest.ForeColor = System.Drawing.Color.White;
            this.btnRightMaxTest.Location = new System.Drawing.Point(246, 259);
            this.btnRightMaxTest.Name = "btnRightMaxTest";
            this.btnRightMaxTest.Size = new System.Drawing.Size(48, 48);
            this.btnRightMaxTest.TabIndex = 121;
            this.btnRightMaxTest.UseVisualStyleBackColor = false;
            this.btnRightMaxTest.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnRightMaxTest_MouseDown);
            this.btnRightMaxTest.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnRightMaxTest_MouseUp);
            // 
            // btnLeftMaxTest
            // 
            this.btnLeftMaxTest.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnLeftMaxTest.BackColor = System.Drawing.Color.Maroon;
            this.btnLeftMaxTest.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLeftMaxTest.ForeColor = System.Drawing.Color.White;
            this.btnLeftMaxTest.Location = new System.Drawing.Point(-71, 259);
            this.btnLeftMaxTest.Name = "btnLeftMaxTest";
            this.btnLeftMaxTest.Size = new System.Drawing.Size(48, 48);
            this.btnLeftMaxTest.TabIndex = 121;
            this.btnLeftMaxTest.UseVisualStyleBackColor = false;
            this.btnLeftMaxTest.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnLeftMaxTest_MouseDown);
            this.btnLeftMaxTest.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnLeftMaxTest_MouseUp);
            // 
            // btnRightMinTest
            // 
            this.btnRightMinTest.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnRightMinTest.BackColor = System.Drawing.Color.Maroon;
            this.btnRightMinTest.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRightMinTest.ForeColor = System.Drawing.Color.White;
            this.btnRightMinTest.Location = new System.Drawing.Point(155, 259);
            this.btnRightMinTest.Name = "btnRightMinTest";
            this.btnRightMinTest.Size = new System.Drawing.Size(48, 48);
            this.btnRightMinTest.TabIndex = 121;
            this.btnRightMinTest.UseVisualStyleBackColor = false;
            this.btnRightMinTest.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnRightMinTest_MouseDown);
            this.btnRightMinTest.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnRightMinTest_MouseUp);
            // 
            // btnLeftMinTest
            // 
            this.btnLeftMinTest.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnLeftMinTest.BackColor = System.Drawing.Color.Maroon;
            this.btnLeftMinTest.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLeftMinTest.ForeColor = System.Drawing.Color.White;
            this.btnLeftMinTest.Location = new System.Drawing.Point(-162, 259);
            this.btnLeftMinTest.Name = "btnLeftMinTest";
            this.btnLeftMinTest.Size = new System.Drawing.Size(48, 48);
            this.btnLeftMinTest.TabIndex = 121;
            this.btnLeftMinTest.UseVisualStyleBackColor = false;
            this.btnLeftMinTest.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnLeftMinTest_MouseDown);
            this.btnLeftMinTest.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnLeftMinTest_MouseUp);
            // 
            // btnLeftMinDown
            // 
            this.btnLeftMinDown.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnLeftMinDown.BackColor = System.Drawing.Color.Maroon;
            this.btnLeftMinDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLeftMinDown.ForeColor = System.Drawing.Color.White;
            this.btnLeftMinDown.Location = new System.Drawing.Point(-162, 187);
            this.btnLeftMinDown.Name = "btnLeftMinDown";
            this.btnLeftMinDown.Size = new System.Drawing.Size(48, 48);
            this.btnLeftMinDown.TabIndex = 121;
            this.btnLeftMinDown.UseVisualStyleBackColor = false;
            this.btnLeftMinDown.Click += new System.EventHandler(this.btnLeftMinDown_Click);
            // 
            // label11
            // 
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(139, 71);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(80, 23);
            this.label11.TabIndex = 119;
            this.label11.Text = "min.";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLeftMax
            // 
            this.lblLeftMax.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblLeftMax.BackColor = System.Drawing.Color.Transparent;
            this.lblLeftMax.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLeftMax.ForeColor = System.Drawing.Color.Black;
            this.lblLeftMax.Location = new System.Drawing.Point(-87, 152);
            this.lblLeftMax.Name = "lblLeftMax";
            this.lblLeftMax.Size = new System.Drawing.Size(80, 32);
            this.lblLeftMax.TabIndex = 119;
            this.lblLeftMax.Text = "0 %";
            this.lblLeftMax.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRightMin
            // 
            this.lblRightMin.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblRightMin.BackColor = System.Drawing.Color.Transparent;
            this.lblRightMin.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRightMin.ForeColor = System.Drawing.Color.Black;
            this.lblRightMin.Location = new System.Drawing.Point(139, 148);
            this.lblRightMin.Name = "lblRightMin";
            this.lblRightMin.Size = new System.Drawing.Size(80, 32);
            this.lblRightMin.TabIndex = 119;
            this.lblRightMin.Text = "0 %";
            this.lblRightMin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(-178, 75);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 23);
            this.label2.TabIndex = 119;
            this.label2.Text = "min.";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLeftMin
            // 
            this.lblLeftMin.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblLeftMin.BackColor = System.Drawing.Color.Transparent;
            this.lblLeftMin.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLeftMin.ForeColor = System.Drawing.Color.Black;
            this.lblLeftMin.Location = new System.Drawing.Point(-178, 152);
            this.lblLeftMin.Name = "lblLeftMin";
            this.lblLeftMin.Size = new System.Drawing.Size(80, 32);
            this.lblLeftMin.TabIndex = 119;
            this.lblLeftMin.Text = "0 %";
            this.lblLeftMin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pctPage3
            // 
            this.pctPage3.Location = new System.Drawing.Point(12, 11);
            this.pctPage3.Name = "pctPage3";
            this.pctPage3.Size = new System.Drawing.Size(32, 32);
            this.pctPage3.TabIndex = 110;
            this.pctPage3.TabStop = false;
            // 
            // lblPage3Title
            // 
            this.lblPage3Title.AutoEllipsis = true;
            this.lblPage3Title.Font = new System.Drawing.Font("Trebuchet MS", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPage3Title.Location = new System.Drawing.Point(51, 11);
            this.lblPage3Title.Name = "lblPage3Title";
            this.lblPage3Title.Size = new System.Drawing.Size(236, 32);
            this.lblPage3Title.TabIndex = 109;
            this.lblPage3Title.Text = "Hydraulics";
            this.lblPage3Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.AutoEllipsis = true;
            this.lblTitle.BackColor = System.Drawing.Color.Moccasin;
            this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.Black;
            this.lblTitle.Location = new System.Drawing.Point(12, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(726, 52);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "Title";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.BackColor = System.Drawing.Color.Maroon;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(12, 489);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(48, 48);
            this.btnCancel.TabIndex = 82;
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = System.Drawing.Color.Maroon;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(690, 490);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(48, 48);
            this.btnOK.TabIndex = 83;
            this.btnOK.UseVisualStyleBackColor = false;
            // 
            // btnPrevPage
            // 
            this.btnPrevPage.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnPrevPage.BackColor = System.Drawing.Color.Maroon;
            this.btnPrevPage.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrevPage.ForeColor = System.Drawing.Color.White;
            this.btnPrevPage.Location = new System.Drawing.Point(279, 490);
            this.btnPrevPage.Name = "btnPrevPage";
            this.btnPrevPage.Size = new System.Drawing.Size(48, 48);
            this.btnPrevPage.TabIndex = 82;
            this.btnPrevPage.UseVisualStyleBackColor = false;
            this.btnPrevPage.Click += new System.EventHandler(this.btnPrevPage_Click);
            // 
            // lblPage
            // 
            this.lblPage.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblPage.BackColor = System.Drawing.Color.Transparent;
            this.lblPage.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPage.ForeColor = System.Drawing.Color.Black;
            this.lblPage.Location = new System.Drawing.Point(333, 490);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new System.Drawing.Size(85, 48);
            this.lblPage.TabIndex = 1;
            this.lblPage.Text = "1 / 3";
            this.lblPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnNextPage
            // 
            this.btnNextPage.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnNextPage.BackColor = System.Drawing.Color.Maroon;
            this.btnNextPage.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNextPage.ForeColor = System.Drawing.Color.White;
            this.btnNextPage.Location = new System.Drawing.Point(424, 490);
            this.btnNextPage.Name = "btnNextPage";
            this.btnNextPage.Size = new System.Drawing.Size(48, 48);
            this.btnNextPage.TabIndex = 82;
            this.btnNextPage.UseVisualStyleBackColor = false;
            this.btnNextPage.Click += new System.EventHandler(this.btnNextPage_Click);
            // 
            // tmrRefresh
            // 
            this.tmrRefresh.Tick += new System.EventHandler(this.tmrRefresh_Tick);
            // 
            // wizOnlandPlough
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Orange;
            this.ClientSize = new System.Drawing.Size(750, 550);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.pnlBackground);
            this.Controls.Add(this.lblPage);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnNextPage);
            this.Controls.Add(this.btnPrevPage);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "wizOnlandPlough";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "wizTemplate";
            this.Load += new System.EventHandler(this.wizOnlandPlough_Load);
            this.pnlBackground.ResumeLayout(false);
            this.pnlPage1.ResumeLayout(false);
            this.pnlPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctPage1)).EndInit();
            this.pnlPage2.ResumeLayout(false);
            this.pnlPage2.PerformLayout();
            this.pnlCalibrationWarning.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctWarning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctPage2)).EndInit();
            this.pnlPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctPage3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlBackground;
        private System.Windows.Forms.Label lblTitle;
        internal System.Windows.Forms.Button btnOK;
        internal System.Windows.Forms.Button btnPrevPage;
        private System.Windows.Forms.Label lblPage;
        internal System.Windows.Forms.Button btnNextPage;
        internal System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Timer tmrRefresh;
        private System.Windows.Forms.Panel pnlPage1;
        private System.Windows.Forms.PictureBox pctPage1;
        private System.Windows.Forms.Label lblPage1Title;
        private System.Windows.Forms.TextBox txtMaxUserWidth;
        private System.Windows.Forms.TextBox txtMinUserWidth;
        internal System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel pnlPage3;
        internal System.Windows.Forms.Label label3;
        internal System.Windows.Forms.Button btnLeftMinDown;
        internal System.Windows.Forms.Label lblLeftMin;
        private System.Windows.Forms.PictureBox pctPage3;
        private System.Windows.Forms.Label lblPage3Title;
        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.Button btnRightMaxUp;
        internal System.Windows.Forms.Button btnLeftMaxUp;
        internal System.Windows.Forms.Button btnRightMinUp;
        internal System.Windows.Forms.Button btnLeftMinUp;
        internal System.Windows.Forms.Button btnRightMaxDown;
        internal System.Windows.Forms.Button btnLeftMaxDown;
        internal System.Windows.Forms.Label label13;
        internal System.Windows.Forms.Label label8;
        internal System.Windows.Forms.Button btnRightMinDown;
        internal System.Windows.Forms.Label lblRightMax;
        internal System.Windows.Forms.Label label11;
        internal System.Windows.Forms.Label lblLeftMax;
        internal System.Windows.Forms.Label lblRightMin;
        internal System.Windows.Forms.Label label2;
        internal System.Windows.Forms.Button btnRightMaxTest;
        internal System.Windows.Forms.Button btnLeftMaxTest;
        internal System.Windows.Forms.Button btnRightMinTest;
        internal System.Windows.Forms.Button btnLeftMinTest;
        internal System.Windows.Forms.Label label9;
        internal System.Windows.Forms.Label label4;
        internal System.Windows.Forms.Label lblSteeringType;
        internal System.Windows.Forms.Label lblSensorRate2;
        private System.Windows.Forms.CheckBox chkPloughAutoCenter;
        internal System.Windows.Forms.Label label7;
        internal System.Windows.Forms.Label lblPloughAutoCenterWidth;
        private System.Windows.Forms.CheckBox chkInvertOpMode;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel pnlPage2;
        private System.Windows.Forms.Panel pnlCalibrationWarning;
        private System.Windows.Forms.PictureBox pctWarning;
        internal System.Windows.Forms.Label lblCalibrationWarning;
        private System.Windows.Forms.CheckBox chkInvertSteering;
        private System.Windows.Forms.TextBox txtMaxWidth;
        private System.Windows.Forms.TextBox txtMinWidth;
        internal System.Windows.Forms.Label label6;
        internal System.Windows.Forms.Label label14;
        internal System.Windows.Forms.Label label15;
        internal System.Windows.Forms.Label label16;
        internal System.Windows.Forms.Label label17;
        internal System.Windows.Forms.Label lblMaxValue;
        internal System.Windows.Forms.Label lblMinValue;
        internal System.Windows.Forms.Label lblSensorVoltage;
        private System.Windows.Forms.PictureBox pctPage2;
        internal System.Windows.Forms.Button btnBroaden;
        internal System.Windows.Forms.Button btnContract;
        internal System.Windows.Forms.Button btnSetMaxValue;
        internal System.Windows.Forms.Button btnSetMinValue;
        private System.Windows.Forms.Label lblPage2Title;
        internal System.Windows.Forms.Label lblActualWidth;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.CheckBox chkLockOnTrack;
    }
}
