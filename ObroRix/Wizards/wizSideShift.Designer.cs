namespace ObroRix.Wizards
{
    partial class wizSideShift : System.Windows.Forms.Form
    {
        
        //Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;
        
        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlBackground = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnPrevPage = new System.Windows.Forms.Button();
            this.lblPage = new System.Windows.Forms.Label();
            this.btnNextPage = new System.Windows.Forms.Button();
            this.pnlPage2 = new System.Windows.Forms.Panel();
            this.chkAutoCenter = new System.Windows.Forms.CheckBox();
            this.label17 = new System.Windows.Forms.Label();
            this.pctPage2 = new System.Windows.Forms.PictureBox();
            this.lblPage2Title = new System.Windows.Forms.Label();
            this.chkHasSensor = new System.Windows.Forms.CheckBox();
            this.chkInvertSteering = new System.Windows.Forms.CheckBox();
            this.tmrRefresh = new System.Windows.Forms.Timer(this.components);
            this.lblSensorRate2 = new System.Windows.Forms.Label();
            this.lblValueRight = new System.Windows.Forms.Label();
            this.lblValueCenter = new System.Windows.Forms.Label();
            this.lblValueLeft = new System.Windows.Forms.Label();
            this.lblSensorVoltage = new System.Windows.Forms.Label();
            this.btnValueRight = new System.Windows.Forms.Button();
            this.btnValueCenter = new System.Windows.Forms.Button();
            this.btnValueLeft = new System.Windows.Forms.Button();
            this.btnSteerRight = new System.Windows.Forms.Button();
            this.btnSteerLeft = new System.Windows.Forms.Button();
            this.pnlPage4 = new System.Windows.Forms.Panel();
            this.chkEnablePulseSteering = new System.Windows.Forms.CheckBox();
            this.txtOffTrackErrorMax = new System.Windows.Forms.TextBox();
            this.txtThrottleValve = new System.Windows.Forms.TextBox();
            this.txtOffTrackErrorMin = new System.Windows.Forms.TextBox();
            this.chkSteerWithZeroSpeed = new System.Windows.Forms.CheckBox();
            this.pctPage4 = new System.Windows.Forms.PictureBox();
            this.lblPage4Title = new System.Windows.Forms.Label();
            this.pnlPage1 = new System.Windows.Forms.Panel();
            this.lblPage1Title = new System.Windows.Forms.Label();
            this.lblMessage4 = new System.Windows.Forms.Label();
            this.pctBullet4 = new System.Windows.Forms.PictureBox();
            this.lblMessage3 = new System.Windows.Forms.Label();
            this.pctBullet3 = new System.Windows.Forms.PictureBox();
            this.lblMessage2 = new System.Windows.Forms.Label();
            this.pctBullet2 = new System.Windows.Forms.PictureBox();
            this.lblMessage1 = new System.Windows.Forms.Label();
            this.pctBullet1 = new System.Windows.Forms.PictureBox();
            this.pctPage1 = new System.Windows.Forms.PictureBox();
            this.pnlPage3b = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.pctInfo = new System.Windows.Forms.PictureBox();
            this.lblPage3bTitle = new System.Windows.Forms.Label();
            this.pctPage3b = new System.Windows.Forms.PictureBox();
            this.pnlPage3 = new System.Windows.Forms.Panel();
            this.lblSensorRate = new System.Windows.Forms.Label();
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
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.Label5 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.pnlBackground.SuspendLayout();
            this.pnlPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctPage2)).BeginInit();
            this.pnlPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctPage4)).BeginInit();
            this.pnlPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctBullet4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctBullet3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctBullet2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctBullet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctPage1)).BeginInit();
            this.pnlPage3b.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctPage3b)).BeginInit();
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
            this.pnlBackground.Controls.Add(this.pnlPage4);
            this.pnlBackground.Controls.Add(this.pnlPage2);
            this.pnlBackground.Controls.Add(this.pnlPage1);
            this.pnlBackground.Controls.Add(this.pnlPage3b);
            this.pnlBackground.Controls.Add(this.pnlPage3);
            this.pnlBackground.Location = new System.Drawing.Point(12, 64);
            this.pnlBackground.Name = "pnlBackground";
            this.pnlBackground.Size = new System.Drawing.Size(726, 420);
            this.pnlBackground.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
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
            this.btnPrevPage.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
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
            this.lblPage.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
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
            this.btnNextPage.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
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
            // pnlPage2
            // 
            this.pnlPage2.Controls.Add(this.chkAutoCenter);
            this.pnlPage2.Controls.Add(this.label17);
            this.pnlPage2.Controls.Add(this.lblPage2Title);
            this.pnlPage2.Controls.Add(this.chkHasSensor);
            this.pnlPage2.Controls.Add(this.chkInvertSteering);
            this.pnlPage2.Controls.Add(this.lblValueRight);
            this.pnlPage2.Controls.Add(this.lblValueCenter);
            this.pnlPage2.Controls.Add(this.lblValueLeft);
            this.pnlPage2.Controls.Add(this.btnValueRight);
            this.pnlPage2.Controls.Add(this.btnValueCenter);
            this.pnlPage2.Controls.Add(this.btnValueLeft);
            this.pnlPage2.Controls.Add(this.lblSensorRate);
            this.pnlPage2.Controls.Add(this.lblSensorVoltage);
            this.pnlPage2.Controls.Add(this.btnSteerRight);
            this.pnlPage2.Controls.Add(this.btnSteerLeft);
            this.pnlPage2.Controls.Add(this.pctPage2);
            this.pnlPage2.Controls.Add(this.label6);
            this.pnlPage2.Controls.Add(this.label14);
            this.pnlPage2.Location = new System.Drawing.Point(99, 277);
            this.pnlPage2.Name = "pnlPage2";
            this.pnlPage2.Size = new System.Drawing.Size(94, 112);
            this.pnlPage2.TabIndex = 112;
            // 
            // chkAutoCenter
            // 
            this.chkAutoCenter.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkAutoCenter.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkAutoCenter.BackColor = System.Drawing.Color.White;
            this.chkAutoCenter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkAutoCenter.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAutoCenter.ForeColor = System.Drawing.Color.Black;
            this.chkAutoCenter.Location = new System.Drawing.Point(-52, 195);
            this.chkAutoCenter.Name = "chkAutoCenter";
            this.chkAutoCenter.Size = new System.Drawing.Size(30, 30);
            this.chkAutoCenter.TabIndex = 114;
            this.chkAutoCenter.UseVisualStyleBackColor = false;
            this.chkAutoCenter.CheckedChanged += new System.EventHandler(this.chkAutoCenter_CheckedChanged);
            this.chkAutoCenter.Click += new System.EventHandler(this.chkAutoCenter_Click);
            // 
            // label17
            // 
            this.label17.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.ForeColor = System.Drawing.Color.Black;
            this.label17.Location = new System.Drawing.Point(-16, 190);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(160, 40);
            this.label17.TabIndex = 112;
            this.label17.Text = "Auto-Center";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pctPage2
            // 
            this.pctPage2.Location = new System.Drawing.Point(12, 11);
            this.pctPage2.Name = "pctPage2";
            this.pctPage2.Size = new System.Drawing.Size(32, 32);
            this.pctPage2.TabIndex = 114;
            this.pctPage2.TabStop = false;
            // 
            // lblPage2Title
            // 
            this.lblPage2Title.AutoEllipsis = true;
            this.lblPage2Title.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPage2Title.Location = new System.Drawing.Point(50, 11);
            this.lblPage2Title.Name = "lblPage2Title";
            this.lblPage2Title.Size = new System.Drawing.Size(236, 32);
            this.lblPage2Title.TabIndex = 113;
            this.lblPage2Title.Text = "Calibrate";
            this.lblPage2Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkHasSensor
            // 
            this.chkHasSensor.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkHasSensor.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkHasSensor.BackColor = System.Drawing.Color.White;
            this.chkHasSensor.Checked = true;
            this.chkHasSensor.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkHasSensor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkHasSensor.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkHasSensor.ForeColor = System.Drawing.Color.Black;
            this.chkHasSensor.Location = new System.Drawing.Point(-52, 149);
            this.chkHasSensor.Name = "chkHasSensor";
            this.chkHasSensor.Size = new System.Drawing.Size(30, 30);
            this.chkHasSensor.TabIndex = 122;
            this.chkHasSensor.UseVisualStyleBackColor = false;
            this.chkHasSensor.CheckedChanged += new System.EventHandler(this.chkHasSensor_CheckedChanged);
            this.chkHasSensor.Click += new System.EventHandler(this.chkHasSensor_Click);
            // 
            // chkInvertSteering
            // 
            this.chkInvertSteering.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkInvertSteering.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkInvertSteering.BackColor = System.Drawing.Color.White;
            this.chkInvertSteering.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkInvertSteering.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkInvertSteering.ForeColor = System.Drawing.Color.Black;
            this.chkInvertSteering.Location = new System.Drawing.Point(-52, 242);
            this.chkInvertSteering.Name = "chkInvertSteering";
            this.chkInvertSteering.Size = new System.Drawing.Size(30, 30);
            this.chkInvertSteering.TabIndex = 122;
            this.chkInvertSteering.UseVisualStyleBackColor = false;
            this.chkInvertSteering.CheckedChanged += new System.EventHandler(this.chkInvertSteering_CheckedChanged);
            this.chkInvertSteering.Click += new System.EventHandler(this.chkInvertSteering_Click);
            // 
            // tmrRefresh
            // 
            this.tmrRefresh.Tick += new System.EventHandler(this.tmrRefresh_Tick);
            // 
            // lblSensorRate2
            // 
            this.lblSensorRate2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblSensorRate2.BackColor = System.Drawing.Color.Transparent;
            this.lblSensorRate2.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensorRate2.ForeColor = System.Drawing.Color.Black;
            this.lblSensorRate2.Location = new System.Drawing.Point(12, 267);
            this.lblSensorRate2.Name = "lblSensorRate2";
            this.lblSensorRate2.Size = new System.Drawing.Size(122, 30);
            this.lblSensorRate2.TabIndex = 127;
            this.lblSensorRate2.Text = "0,00 V/sec";
            this.lblSensorRate2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblValueRight
            // 
            this.lblValueRight.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblValueRight.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValueRight.Location = new System.Drawing.Point(196, 106);
            this.lblValueRight.Name = "lblValueRight";
            this.lblValueRight.Size = new System.Drawing.Size(89, 28);
            this.lblValueRight.TabIndex = 130;
            this.lblValueRight.Text = "0,00 V";
            this.lblValueRight.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblValueCenter
            // 
            this.lblValueCenter.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblValueCenter.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValueCenter.Location = new System.Drawing.Point(6, 106);
            this.lblValueCenter.Name = "lblValueCenter";
            this.lblValueCenter.Size = new System.Drawing.Size(89, 28);
            this.lblValueCenter.TabIndex = 131;
            this.lblValueCenter.Text = "0,00 V";
            this.lblValueCenter.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblValueLeft
            // 
            this.lblValueLeft.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblValueLeft.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValueLeft.Location = new System.Drawing.Point(-186, 106);
            this.lblValueLeft.Name = "lblValueLeft";
            this.lblValueLeft.Size = new System.Drawing.Size(89, 28);
            this.lblValueLeft.TabIndex = 132;
            this.lblValueLeft.Text = "0,00 V";
            this.lblValueLeft.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblSensorVoltage
            // 
            this.lblSensorVoltage.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblSensorVoltage.BackColor = System.Drawing.Color.Transparent;
            this.lblSensorVoltage.Font = new System.Drawing.Font("Trebuchet MS", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensorVoltage.ForeColor = System.Drawing.Color.Black;
            this.lblSensorVoltage.Location = new System.Drawing.Point(-13, 308);
            this.lblSensorVoltage.Name = "lblSensorVoltage";
            this.lblSensorVoltage.Size = new System.Drawing.Size(123, 30);
            this.lblSensorVoltage.TabIndex = 126;
            this.lblSensorVoltage.Text = "0,00 V";
            this.lblSensorVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnValueRight
            // 
            this.btnValueRight.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnValueRight.BackColor = System.Drawing.Color.Maroon;
            this.btnValueRight.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnValueRight.ForeColor = System.Drawing.Color.White;
            this.btnValueRight.Location = new System.Drawing.Point(181, 55);
            this.btnValueRight.Name = "btnValueRight";
            this.btnValueRight.Size = new System.Drawing.Size(118, 48);
            this.btnValueRight.TabIndex = 128;
            this.btnValueRight.Text = "rechts";
            this.btnValueRight.UseVisualStyleBackColor = false;
            this.btnValueRight.Click += new System.EventHandler(this.btnValueRight_Click);
            // 
            // btnValueCenter
            // 
            this.btnValueCenter.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnValueCenter.BackColor = System.Drawing.Color.Maroon;
            this.btnValueCenter.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnValueCenter.ForeColor = System.Drawing.Color.White;
            this.btnValueCenter.Location = new System.Drawing.Point(-9, 55);
            this.btnValueCenter.Name = "btnValueCenter";
            this.btnValueCenter.Size = new System.Drawing.Size(118, 48);
            this.btnValueCenter.TabIndex = 127;
            this.btnValueCenter.Text = "middelpunt";
            this.btnValueCenter.UseVisualStyleBackColor = false;
            this.btnValueCenter.Click += new System.EventHandler(this.btnValueCenter_Click);
            // 
            // btnValueLeft
            // 
            this.btnValueLeft.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnValueLeft.BackColor = System.Drawing.Color.Maroon;
            this.btnValueLeft.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnValueLeft.ForeColor = System.Drawing.Color.White;
            this.btnValueLeft.Location = new System.Drawing.Point(-201, 55);
            this.btnValueLeft.Name = "btnValueLeft";
            this.btnValueLeft.Size = new System.Drawing.Size(118, 48);
            this.btnValueLeft.TabIndex = 129;
            this.btnValueLeft.Text = "links";
            this.btnValueLeft.UseVisualStyleBackColor = false;
            this.btnValueLeft.Click += new System.EventHandler(this.btnValueLeft_Click);
            // 
            // btnSteerRight
            // 
            this.btnSteerRight.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSteerRight.BackColor = System.Drawing.Color.Maroon;
            this.btnSteerRight.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSteerRight.ForeColor = System.Drawing.Color.White;
            this.btnSteerRight.Location = new System.Drawing.Point(116, 308);
            this.btnSteerRight.Name = "btnSteerRight";
            this.btnSteerRight.Size = new System.Drawing.Size(142, 68);
            this.btnSteerRight.TabIndex = 125;
            this.btnSteerRight.UseVisualStyleBackColor = false;
            this.btnSteerRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnSteerRight_MouseDown);
            this.btnSteerRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnSteerRight_MouseUp);
            // 
            // btnSteerLeft
            // 
            this.btnSteerLeft.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSteerLeft.BackColor = System.Drawing.Color.Maroon;
            this.btnSteerLeft.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSteerLeft.ForeColor = System.Drawing.Color.White;
            this.btnSteerLeft.Location = new System.Drawing.Point(-161, 308);
            this.btnSteerLeft.Name = "btnSteerLeft";
            this.btnSteerLeft.Size = new System.Drawing.Size(142, 68);
            this.btnSteerLeft.TabIndex = 124;
            this.btnSteerLeft.UseVisualStyleBackColor = false;
            this.btnSteerLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnSteerLeft_MouseDown);
            this.btnSteerLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnSteerLeft_MouseUp);
            // 
            // pnlPage4
            // 
            this.pnlPage4.Controls.Add(this.chkEnablePulseSteering);
            this.pnlPage4.Controls.Add(this.txtOffTrackErrorMax);
            this.pnlPage4.Controls.Add(this.txtThrottleValve);
            this.pnlPage4.Controls.Add(this.txtOffTrackErrorMin);
            this.pnlPage4.Controls.Add(this.chkSteerWithZeroSpeed);
            this.pnlPage4.Controls.Add(this.label9);
            this.pnlPage4.Controls.Add(this.label7);
            this.pnlPage4.Controls.Add(this.Label5);
            this.pnlPage4.Controls.Add(this.label15);
            this.pnlPage4.Controls.Add(this.label10);
            this.pnlPage4.Controls.Add(this.pctPage4);
            this.pnlPage4.Controls.Add(this.lblPage4Title);
            this.pnlPage4.Location = new System.Drawing.Point(295, 277);
            this.pnlPage4.Name = "pnlPage4";
            this.pnlPage4.Size = new System.Drawing.Size(90, 113);
            this.pnlPage4.TabIndex = 113;
            // 
            // chkEnablePulseSteering
            // 
            this.chkEnablePulseSteering.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkEnablePulseSteering.BackColor = System.Drawing.Color.White;
            this.chkEnablePulseSteering.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkEnablePulseSteering.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkEnablePulseSteering.ForeColor = System.Drawing.Color.Black;
            this.chkEnablePulseSteering.Location = new System.Drawing.Point(313, 63);
            this.chkEnablePulseSteering.Name = "chkEnablePulseSteering";
            this.chkEnablePulseSteering.Size = new System.Drawing.Size(30, 30);
            this.chkEnablePulseSteering.TabIndex = 123;
            this.chkEnablePulseSteering.UseVisualStyleBackColor = false;
            this.chkEnablePulseSteering.CheckedChanged += new System.EventHandler(this.chkEnablePulseSteering_CheckedChanged);
            this.chkEnablePulseSteering.Click += new System.EventHandler(this.chkEnablePulseSteering_Click);
            // 
            // txtOffTrackErrorMax
            // 
            this.txtOffTrackErrorMax.BackColor = System.Drawing.SystemColors.Window;
            this.txtOffTrackErrorMax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOffTrackErrorMax.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOffTrackErrorMax.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtOffTrackErrorMax.Location = new System.Drawing.Point(313, 109);
            this.txtOffTrackErrorMax.Name = "txtOffTrackErrorMax";
            this.txtOffTrackErrorMax.ReadOnly = true;
            this.txtOffTrackErrorMax.Size = new System.Drawing.Size(66, 26);
            this.txtOffTrackErrorMax.TabIndex = 121;
            this.txtOffTrackErrorMax.Text = "0 cm";
            this.txtOffTrackErrorMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtOffTrackErrorMax.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtSSRangeMax_MouseDown);
            // 
            // txtThrottleValve
            // 
            this.txtThrottleValve.BackColor = System.Drawing.SystemColors.Window;
            this.txtThrottleValve.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtThrottleValve.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtThrottleValve.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtThrottleValve.Location = new System.Drawing.Point(313, 234);
            this.txtThrottleValve.Name = "txtThrottleValve";
            this.txtThrottleValve.ReadOnly = true;
            this.txtThrottleValve.Size = new System.Drawing.Size(66, 26);
            this.txtThrottleValve.TabIndex = 122;
            this.txtThrottleValve.Text = "9,9 V";
            this.txtThrottleValve.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtThrottleValve.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtThrottleValve_MouseDown);
            // 
            // txtOffTrackErrorMin
            // 
            this.txtOffTrackErrorMin.BackColor = System.Drawing.SystemColors.Window;
            this.txtOffTrackErrorMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOffTrackErrorMin.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOffTrackErrorMin.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtOffTrackErrorMin.Location = new System.Drawing.Point(313, 150);
            this.txtOffTrackErrorMin.Name = "txtOffTrackErrorMin";
            this.txtOffTrackErrorMin.ReadOnly = true;
            this.txtOffTrackErrorMin.Size = new System.Drawing.Size(66, 26);
            this.txtOffTrackErrorMin.TabIndex = 122;
            this.txtOffTrackErrorMin.Text = "0 cm";
            this.txtOffTrackErrorMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtOffTrackErrorMin.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtSSRangeMin_MouseDown);
            // 
            // chkSteerWithZeroSpeed
            // 
            this.chkSteerWithZeroSpeed.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkSteerWithZeroSpeed.BackColor = System.Drawing.Color.White;
            this.chkSteerWithZeroSpeed.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkSteerWithZeroSpeed.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSteerWithZeroSpeed.ForeColor = System.Drawing.Color.Black;
            this.chkSteerWithZeroSpeed.Location = new System.Drawing.Point(313, 188);
            this.chkSteerWithZeroSpeed.Name = "chkSteerWithZeroSpeed";
            this.chkSteerWithZeroSpeed.Size = new System.Drawing.Size(30, 30);
            this.chkSteerWithZeroSpeed.TabIndex = 122;
            this.chkSteerWithZeroSpeed.UseVisualStyleBackColor = false;
            this.chkSteerWithZeroSpeed.CheckedChanged += new System.EventHandler(this.chkSteerWithZeroSpeed_CheckedChanged);
            this.chkSteerWithZeroSpeed.Click += new System.EventHandler(this.chkSteerWithZeroSpeed_Click);
            // 
            // pctPage4
            // 
            this.pctPage4.Location = new System.Drawing.Point(12, 11);
            this.pctPage4.Name = "pctPage4";
            this.pctPage4.Size = new System.Drawing.Size(32, 32);
            this.pctPage4.TabIndex = 110;
            this.pctPage4.TabStop = false;
            // 
            // lblPage4Title
            // 
            this.lblPage4Title.AutoEllipsis = true;
            this.lblPage4Title.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPage4Title.Location = new System.Drawing.Point(50, 11);
            this.lblPage4Title.Name = "lblPage4Title";
            this.lblPage4Title.Size = new System.Drawing.Size(236, 32);
            this.lblPage4Title.TabIndex = 109;
            this.lblPage4Title.Text = "Steering Settings";
            this.lblPage4Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlPage1
            // 
            this.pnlPage1.Controls.Add(this.lblPage1Title);
            this.pnlPage1.Controls.Add(this.lblMessage4);
            this.pnlPage1.Controls.Add(this.pctBullet4);
            this.pnlPage1.Controls.Add(this.lblMessage3);
            this.pnlPage1.Controls.Add(this.pctBullet3);
            this.pnlPage1.Controls.Add(this.lblMessage2);
            this.pnlPage1.Controls.Add(this.pctBullet2);
            this.pnlPage1.Controls.Add(this.lblMessage1);
            this.pnlPage1.Controls.Add(this.pctBullet1);
            this.pnlPage1.Controls.Add(this.pctPage1);
            this.pnlPage1.Location = new System.Drawing.Point(3, 277);
            this.pnlPage1.Name = "pnlPage1";
            this.pnlPage1.Size = new System.Drawing.Size(90, 112);
            this.pnlPage1.TabIndex = 116;
            // 
            // lblPage1Title
            // 
            this.lblPage1Title.AutoEllipsis = true;
            this.lblPage1Title.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPage1Title.Location = new System.Drawing.Point(50, 11);
            this.lblPage1Title.Name = "lblPage1Title";
            this.lblPage1Title.Size = new System.Drawing.Size(236, 32);
            this.lblPage1Title.TabIndex = 117;
            this.lblPage1Title.Text = "Info";
            this.lblPage1Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMessage4
            // 
            this.lblMessage4.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage4.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage4.ForeColor = System.Drawing.Color.Black;
            this.lblMessage4.Location = new System.Drawing.Point(123, 229);
            this.lblMessage4.Name = "lblMessage4";
            this.lblMessage4.Size = new System.Drawing.Size(485, 40);
            this.lblMessage4.TabIndex = 136;
            this.lblMessage4.Text = "Message 4";
            this.lblMessage4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pctBullet4
            // 
            this.pctBullet4.Location = new System.Drawing.Point(85, 233);
            this.pctBullet4.Name = "pctBullet4";
            this.pctBullet4.Size = new System.Drawing.Size(32, 32);
            this.pctBullet4.TabIndex = 118;
            this.pctBullet4.TabStop = false;
            // 
            // lblMessage3
            // 
            this.lblMessage3.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage3.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage3.ForeColor = System.Drawing.Color.Black;
            this.lblMessage3.Location = new System.Drawing.Point(123, 177);
            this.lblMessage3.Name = "lblMessage3";
            this.lblMessage3.Size = new System.Drawing.Size(485, 40);
            this.lblMessage3.TabIndex = 136;
            this.lblMessage3.Text = "Message 3";
            this.lblMessage3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pctBullet3
            // 
            this.pctBullet3.Location = new System.Drawing.Point(85, 181);
            this.pctBullet3.Name = "pctBullet3";
            this.pctBullet3.Size = new System.Drawing.Size(32, 32);
            this.pctBullet3.TabIndex = 118;
            this.pctBullet3.TabStop = false;
            // 
            // lblMessage2
            // 
            this.lblMessage2.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage2.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage2.ForeColor = System.Drawing.Color.Black;
            this.lblMessage2.Location = new System.Drawing.Point(123, 125);
            this.lblMessage2.Name = "lblMessage2";
            this.lblMessage2.Size = new System.Drawing.Size(485, 40);
            this.lblMessage2.TabIndex = 136;
            this.lblMessage2.Text = "Message 2";
            this.lblMessage2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pctBullet2
            // 
            this.pctBullet2.Location = new System.Drawing.Point(85, 129);
            this.pctBullet2.Name = "pctBullet2";
            this.pctBullet2.Size = new System.Drawing.Size(32, 32);
            this.pctBullet2.TabIndex = 118;
            this.pctBullet2.TabStop = false;
            // 
            // lblMessage1
            // 
            this.lblMessage1.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage1.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage1.ForeColor = System.Drawing.Color.Black;
            this.lblMessage1.Location = new System.Drawing.Point(123, 73);
            this.lblMessage1.Name = "lblMessage1";
            this.lblMessage1.Size = new System.Drawing.Size(485, 40);
            this.lblMessage1.TabIndex = 136;
            this.lblMessage1.Text = "Message 1";
            this.lblMessage1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pctBullet1
            // 
            this.pctBullet1.Location = new System.Drawing.Point(85, 77);
            this.pctBullet1.Name = "pctBullet1";
            this.pctBullet1.Size = new System.Drawing.Size(32, 32);
            this.pctBullet1.TabIndex = 118;
            this.pctBullet1.TabStop = false;
            // 
            // pctPage1
            // 
            this.pctPage1.Location = new System.Drawing.Point(12, 11);
            this.pctPage1.Name = "pctPage1";
            this.pctPage1.Size = new System.Drawing.Size(32, 32);
            this.pctPage1.TabIndex = 118;
            this.pctPage1.TabStop = false;
            // 
            // pnlPage3b
            // 
            this.pnlPage3b.Controls.Add(this.label12);
            this.pnlPage3b.Controls.Add(this.pctInfo);
            this.pnlPage3b.Controls.Add(this.lblPage3bTitle);
            this.pnlPage3b.Controls.Add(this.pctPage3b);
            this.pnlPage3b.Location = new System.Drawing.Point(391, 277);
            this.pnlPage3b.Name = "pnlPage3b";
            this.pnlPage3b.Size = new System.Drawing.Size(80, 113);
            this.pnlPage3b.TabIndex = 117;
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(123, 73);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(485, 40);
            this.label12.TabIndex = 136;
            this.label12.Text = "Message";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pctInfo
            // 
            this.pctInfo.Location = new System.Drawing.Point(85, 77);
            this.pctInfo.Name = "pctInfo";
            this.pctInfo.Size = new System.Drawing.Size(32, 32);
            this.pctInfo.TabIndex = 118;
            this.pctInfo.TabStop = false;
            // 
            // lblPage3bTitle
            // 
            this.lblPage3bTitle.AutoEllipsis = true;
            this.lblPage3bTitle.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPage3bTitle.Location = new System.Drawing.Point(51, 11);
            this.lblPage3bTitle.Name = "lblPage3bTitle";
            this.lblPage3bTitle.Size = new System.Drawing.Size(236, 32);
            this.lblPage3bTitle.TabIndex = 109;
            this.lblPage3bTitle.Text = "Hydraulics";
            this.lblPage3bTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pctPage3b
            // 
            this.pctPage3b.Location = new System.Drawing.Point(12, 11);
            this.pctPage3b.Name = "pctPage3b";
            this.pctPage3b.Size = new System.Drawing.Size(32, 32);
            this.pctPage3b.TabIndex = 110;
            this.pctPage3b.TabStop = false;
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
            this.pnlPage3.Location = new System.Drawing.Point(199, 277);
            this.pnlPage3.Name = "pnlPage3";
            this.pnlPage3.Size = new System.Drawing.Size(90, 113);
            this.pnlPage3.TabIndex = 113;
            // 
            // lblSensorRate
            // 
            this.lblSensorRate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblSensorRate.BackColor = System.Drawing.Color.Transparent;
            this.lblSensorRate.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensorRate.ForeColor = System.Drawing.Color.Black;
            this.lblSensorRate.Location = new System.Drawing.Point(-13, 347);
            this.lblSensorRate.Name = "lblSensorRate";
            this.lblSensorRate.Size = new System.Drawing.Size(122, 30);
            this.lblSensorRate.TabIndex = 126;
            this.lblSensorRate.Text = "0,00 V/sec";
            this.lblSensorRate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.AutoEllipsis = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(142, 52);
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
            this.label3.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(-175, 56);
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
            this.btnRightMaxUp.Location = new System.Drawing.Point(252, 97);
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
            this.btnLeftMaxUp.Location = new System.Drawing.Point(-65, 101);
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
            this.btnRightMinUp.Location = new System.Drawing.Point(161, 97);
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
            this.btnLeftMinUp.Location = new System.Drawing.Point(-156, 101);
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
            this.btnRightMaxDown.Location = new System.Drawing.Point(252, 183);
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
            this.btnLeftMaxDown.Location = new System.Drawing.Point(-65, 187);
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
            this.label13.Location = new System.Drawing.Point(236, 71);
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
            this.label8.Location = new System.Drawing.Point(-81, 75);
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
            this.btnRightMinDown.Location = new System.Drawing.Point(161, 183);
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
            this.lblRightMax.Location = new System.Drawing.Point(236, 148);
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
            this.btnRightMaxTest.Location = new System.Drawing.Point(252, 259);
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
            this.btnLeftMaxTest.Location = new System.Drawing.Point(-65, 259);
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
            this.btnRightMinTest.Location = new System.Drawing.Point(161, 259);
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
            this.btnLeftMinTest.Location = new System.Drawing.Point(-156, 259);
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
            this.btnLeftMinDown.Location = new System.Drawing.Point(-156, 187);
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
            this.label11.Location = new System.Drawing.Point(145, 71);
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
            this.lblLeftMax.Location = new System.Drawing.Point(-81, 152);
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
            this.lblRightMin.Location = new System.Drawing.Point(145, 148);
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
            this.label2.Location = new System.Drawing.Point(-172, 75);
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
            this.lblLeftMin.Location = new System.Drawing.Point(-172, 152);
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
            this.lblPage3Title.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPage3Title.Location = new System.Drawing.Point(51, 11);
            this.lblPage3Title.Name = "lblPage3Title";
            this.lblPage3Title.Size = new System.Drawing.Size(236, 32);
            this.lblPage3Title.TabIndex = 109;
            this.lblPage3Title.Text = "Hydraulics";
            this.lblPage3Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label15
            // 
            this.label15.AutoEllipsis = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Location = new System.Drawing.Point(18, 62);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(268, 32);
            this.label15.TabIndex = 114;
            this.label15.Text = "Enable pulse steering:";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label14
            // 
            this.label14.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(-16, 237);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(160, 40);
            this.label14.TabIndex = 119;
            this.label14.Text = "Invert steering";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.AutoEllipsis = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(18, 104);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(268, 32);
            this.label9.TabIndex = 120;
            this.label9.Text = "Max. error:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            this.label7.AutoEllipsis = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(18, 229);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(268, 32);
            this.label7.TabIndex = 120;
            this.label7.Text = "Smoorventiel:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label5
            // 
            this.Label5.AutoEllipsis = true;
            this.Label5.BackColor = System.Drawing.Color.Transparent;
            this.Label5.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label5.ForeColor = System.Drawing.Color.Black;
            this.Label5.Location = new System.Drawing.Point(18, 146);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(268, 32);
            this.Label5.TabIndex = 120;
            this.Label5.Text = "Min. error:";
            this.Label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            this.label10.AutoEllipsis = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(18, 187);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(268, 32);
            this.label10.TabIndex = 119;
            this.label10.Text = "Allow steering when standing still:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(-16, 144);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(160, 40);
            this.label6.TabIndex = 119;
            this.label6.Text = "Sensor available";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // wizSideShift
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
            this.Name = "wizSideShift";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "wizTemplate";
            this.Load += new System.EventHandler(this.wizSideShift_Load);
            this.pnlBackground.ResumeLayout(false);
            this.pnlPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctPage2)).EndInit();
            this.pnlPage4.ResumeLayout(false);
            this.pnlPage4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctPage4)).EndInit();
            this.pnlPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctBullet4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctBullet3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctBullet2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctBullet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctPage1)).EndInit();
            this.pnlPage3b.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctPage3b)).EndInit();
            this.pnlPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctPage3)).EndInit();
            this.ResumeLayout(false);


        }
        private System.Windows.Forms.Panel pnlBackground;
        private System.Windows.Forms.Label lblTitle;
        internal System.Windows.Forms.Button btnOK;
        internal System.Windows.Forms.Button btnPrevPage;
        private System.Windows.Forms.Label lblPage;
        internal System.Windows.Forms.Button btnNextPage;
        internal System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel pnlPage2;
        private System.Windows.Forms.PictureBox pctPage2;
        private System.Windows.Forms.Label lblPage2Title;
        private System.Windows.Forms.CheckBox chkAutoCenter;
        internal System.Windows.Forms.Label label17;
        private System.Windows.Forms.Timer tmrRefresh;
        internal System.Windows.Forms.Label lblSensorVoltage;
        internal System.Windows.Forms.Label lblSensorRate;
        internal System.Windows.Forms.Button btnSteerRight;
        internal System.Windows.Forms.Button btnSteerLeft;
        private System.Windows.Forms.Label lblValueRight;
        private System.Windows.Forms.Label lblValueCenter;
        private System.Windows.Forms.Label lblValueLeft;
        internal System.Windows.Forms.Button btnValueRight;
        internal System.Windows.Forms.Button btnValueCenter;
        internal System.Windows.Forms.Button btnValueLeft;
        private System.Windows.Forms.Panel pnlPage4;
        private System.Windows.Forms.PictureBox pctPage4;
        private System.Windows.Forms.Label lblPage4Title;
        private System.Windows.Forms.TextBox txtOffTrackErrorMax;
        private System.Windows.Forms.TextBox txtOffTrackErrorMin;
        internal System.Windows.Forms.Label Label5;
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
        private System.Windows.Forms.CheckBox chkInvertSteering;
        internal System.Windows.Forms.Label label14;
        internal System.Windows.Forms.Button btnRightMaxTest;
        internal System.Windows.Forms.Button btnLeftMaxTest;
        internal System.Windows.Forms.Button btnRightMinTest;
        internal System.Windows.Forms.Button btnLeftMinTest;
        private System.Windows.Forms.CheckBox chkHasSensor;
        internal System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel pnlPage1;
        private System.Windows.Forms.Label lblPage1Title;
        internal System.Windows.Forms.Label lblMessage4;
        private System.Windows.Forms.PictureBox pctBullet4;
        internal System.Windows.Forms.Label lblMessage3;
        private System.Windows.Forms.PictureBox pctBullet3;
        internal System.Windows.Forms.Label lblMessage2;
        private System.Windows.Forms.PictureBox pctBullet2;
        internal System.Windows.Forms.Label lblMessage1;
        private System.Windows.Forms.PictureBox pctBullet1;
        private System.Windows.Forms.PictureBox pctPage1;
        internal System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtThrottleValve;
        internal System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox chkSteerWithZeroSpeed;
        internal System.Windows.Forms.Label label10;
        internal System.Windows.Forms.Label lblSensorRate2;
        private System.Windows.Forms.Panel pnlPage3b;
        internal System.Windows.Forms.Label label12;
        private System.Windows.Forms.PictureBox pctInfo;
        private System.Windows.Forms.Label lblPage3bTitle;
        private System.Windows.Forms.PictureBox pctPage3b;
        private System.Windows.Forms.CheckBox chkEnablePulseSteering;
        internal System.Windows.Forms.Label label15;
    }
}
