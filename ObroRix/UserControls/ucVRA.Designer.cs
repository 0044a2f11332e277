namespace ObroRix.UserControls
{
    partial class ucVRA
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Label118 = new System.Windows.Forms.Label();
            this.Label11 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pctVraMap = new System.Windows.Forms.PictureBox();
            this.btnShowHideMap = new System.Windows.Forms.Button();
            this.btnShowLayer = new System.Windows.Forms.Button();
            this.btnConnect = new System.Windows.Forms.Button();
            this.txtDefaultValue = new System.Windows.Forms.TextBox();
            this.txtUserValue = new System.Windows.Forms.TextBox();
            this.txtScale = new System.Windows.Forms.TextBox();
            this.lblVRAPort = new System.Windows.Forms.Label();
            this.lblVRAType = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblActualRating = new System.Windows.Forms.Label();
            this.lblDesiredRating = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnVRA2 = new System.Windows.Forms.Button();
            this.btnVRA3 = new System.Windows.Forms.Button();
            this.btnVRA4 = new System.Windows.Forms.Button();
            this.btnVRA1 = new System.Windows.Forms.Button();
            this.pnlVRADisabled = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.tmrRefresh = new System.Windows.Forms.Timer(this.components);
            this.btnConfig = new System.Windows.Forms.Button();
            this.pnlConfig = new System.Windows.Forms.Panel();
            this.pctAxis = new System.Windows.Forms.PictureBox();
            this.txtVra2OffsetY = new System.Windows.Forms.TextBox();
            this.txtVraOffsetX = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.pnlVRA = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctVraMap)).BeginInit();
            this.pnlVRADisabled.SuspendLayout();
            this.pnlConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctAxis)).BeginInit();
            this.pnlVRA.SuspendLayout();
            this.SuspendLayout();
            // 
            // Label118
            // 
            this.Label118.BackColor = System.Drawing.Color.Transparent;
            this.Label118.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label118.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label118.Location = new System.Drawing.Point(12, 13);
            this.Label118.Name = "Label118";
            this.Label118.Size = new System.Drawing.Size(78, 24);
            this.Label118.TabIndex = 46;
            this.Label118.Text = "Apparaat:";
            this.Label118.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label11
            // 
            this.Label11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Label11.AutoEllipsis = true;
            this.Label11.BackColor = System.Drawing.Color.Transparent;
            this.Label11.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label11.Location = new System.Drawing.Point(264, 13);
            this.Label11.Name = "Label11";
            this.Label11.Size = new System.Drawing.Size(121, 24);
            this.Label11.TabIndex = 46;
            this.Label11.Text = "Schaalfactor:";
            this.Label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.btnVRA2);
            this.panel1.Controls.Add(this.btnVRA3);
            this.panel1.Controls.Add(this.btnVRA4);
            this.panel1.Controls.Add(this.btnVRA1);
            this.panel1.Controls.Add(this.btnConfig);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(600, 756);
            this.panel1.TabIndex = 62;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel2.Controls.Add(this.pnlVRA);
            this.panel2.Controls.Add(this.pnlConfig);
            this.panel2.Location = new System.Drawing.Point(15, 64);
            this.panel2.Name = "panel2";
            this.panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.panel2.Size = new System.Drawing.Size(569, 678);
            this.panel2.TabIndex = 98;
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            // 
            // pctVraMap
            // 
            this.pctVraMap.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pctVraMap.BackColor = System.Drawing.Color.White;
            this.pctVraMap.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pctVraMap.Location = new System.Drawing.Point(15, 113);
            this.pctVraMap.Name = "pctVraMap";
            this.pctVraMap.Size = new System.Drawing.Size(542, 324);
            this.pctVraMap.TabIndex = 107;
            this.pctVraMap.TabStop = false;
            this.pctVraMap.Paint += new System.Windows.Forms.PaintEventHandler(this.pctVraMap_Paint);
            // 
            // btnShowHideMap
            // 
            this.btnShowHideMap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShowHideMap.BackColor = System.Drawing.Color.Maroon;
            this.btnShowHideMap.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnShowHideMap.ForeColor = System.Drawing.Color.White;
            this.btnShowHideMap.Location = new System.Drawing.Point(512, 70);
            this.btnShowHideMap.Name = "btnShowHideMap";
            this.btnShowHideMap.Size = new System.Drawing.Size(48, 34);
            this.btnShowHideMap.TabIndex = 106;
            this.btnShowHideMap.UseVisualStyleBackColor = false;
            this.btnShowHideMap.Click += new System.EventHandler(this.btnShowHideMap_Click);
            // 
            // btnShowLayer
            // 
            this.btnShowLayer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShowLayer.BackColor = System.Drawing.Color.Maroon;
            this.btnShowLayer.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnShowLayer.ForeColor = System.Drawing.Color.White;
            this.btnShowLayer.Location = new System.Drawing.Point(512, 16);
            this.btnShowLayer.Name = "btnShowLayer";
            this.btnShowLayer.Size = new System.Drawing.Size(48, 48);
            this.btnShowLayer.TabIndex = 106;
            this.btnShowLayer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnShowLayer.UseVisualStyleBackColor = false;
            this.btnShowLayer.Click += new System.EventHandler(this.btnShowLayer_Click);
            // 
            // btnConnect
            // 
            this.btnConnect.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnConnect.BackColor = System.Drawing.Color.Maroon;
            this.btnConnect.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConnect.ForeColor = System.Drawing.Color.White;
            this.btnConnect.Location = new System.Drawing.Point(214, 16);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(48, 48);
            this.btnConnect.TabIndex = 106;
            this.btnConnect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnConnect.UseVisualStyleBackColor = false;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // txtDefaultValue
            // 
            this.txtDefaultValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDefaultValue.BackColor = System.Drawing.Color.White;
            this.txtDefaultValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDefaultValue.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold);
            this.txtDefaultValue.Location = new System.Drawing.Point(391, 76);
            this.txtDefaultValue.Name = "txtDefaultValue";
            this.txtDefaultValue.ReadOnly = true;
            this.txtDefaultValue.Size = new System.Drawing.Size(105, 23);
            this.txtDefaultValue.TabIndex = 98;
            this.txtDefaultValue.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtDefaultValue_MouseDown);
            // 
            // txtUserValue
            // 
            this.txtUserValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUserValue.BackColor = System.Drawing.Color.White;
            this.txtUserValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUserValue.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold);
            this.txtUserValue.Location = new System.Drawing.Point(391, 45);
            this.txtUserValue.Name = "txtUserValue";
            this.txtUserValue.ReadOnly = true;
            this.txtUserValue.Size = new System.Drawing.Size(105, 23);
            this.txtUserValue.TabIndex = 98;
            this.txtUserValue.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtUserValue_MouseDown);
            // 
            // txtScale
            // 
            this.txtScale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtScale.BackColor = System.Drawing.Color.White;
            this.txtScale.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtScale.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold);
            this.txtScale.Location = new System.Drawing.Point(391, 14);
            this.txtScale.Name = "txtScale";
            this.txtScale.ReadOnly = true;
            this.txtScale.Size = new System.Drawing.Size(105, 23);
            this.txtScale.TabIndex = 98;
            this.txtScale.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtScale_MouseDown);
            // 
            // lblVRAPort
            // 
            this.lblVRAPort.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVRAPort.BackColor = System.Drawing.Color.Transparent;
            this.lblVRAPort.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVRAPort.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblVRAPort.Location = new System.Drawing.Point(93, 42);
            this.lblVRAPort.Name = "lblVRAPort";
            this.lblVRAPort.Size = new System.Drawing.Size(117, 24);
            this.lblVRAPort.TabIndex = 46;
            this.lblVRAPort.Text = "COM4: 9600";
            this.lblVRAPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblVRAType
            // 
            this.lblVRAType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVRAType.AutoEllipsis = true;
            this.lblVRAType.BackColor = System.Drawing.Color.Transparent;
            this.lblVRAType.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVRAType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblVRAType.Location = new System.Drawing.Point(93, 13);
            this.lblVRAType.Name = "lblVRAType";
            this.lblVRAType.Size = new System.Drawing.Size(117, 24);
            this.lblVRAType.TabIndex = 46;
            this.lblVRAType.Text = "Teejet 844";
            this.lblVRAType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoEllipsis = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(264, 75);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(121, 24);
            this.label1.TabIndex = 46;
            this.label1.Text = "Default value:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoEllipsis = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label6.Location = new System.Drawing.Point(264, 44);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(121, 24);
            this.label6.TabIndex = 46;
            this.label6.Text = "User value:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblActualRating
            // 
            this.lblActualRating.BackColor = System.Drawing.Color.Transparent;
            this.lblActualRating.Font = new System.Drawing.Font("Trebuchet MS", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblActualRating.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblActualRating.Location = new System.Drawing.Point(135, 68);
            this.lblActualRating.Name = "lblActualRating";
            this.lblActualRating.Size = new System.Drawing.Size(120, 39);
            this.lblActualRating.TabIndex = 68;
            this.lblActualRating.Text = "0,00";
            this.lblActualRating.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDesiredRating
            // 
            this.lblDesiredRating.BackColor = System.Drawing.Color.Transparent;
            this.lblDesiredRating.Font = new System.Drawing.Font("Trebuchet MS", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDesiredRating.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDesiredRating.Location = new System.Drawing.Point(9, 68);
            this.lblDesiredRating.Name = "lblDesiredRating";
            this.lblDesiredRating.Size = new System.Drawing.Size(120, 39);
            this.lblDesiredRating.TabIndex = 68;
            this.lblDesiredRating.Text = "0,00";
            this.lblDesiredRating.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(12, 42);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(78, 24);
            this.label4.TabIndex = 63;
            this.label4.Text = "Port:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnVRA2
            // 
            this.btnVRA2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnVRA2.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnVRA2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnVRA2.Location = new System.Drawing.Point(110, 24);
            this.btnVRA2.Name = "btnVRA2";
            this.btnVRA2.Size = new System.Drawing.Size(78, 45);
            this.btnVRA2.TabIndex = 65;
            this.btnVRA2.Text = "VRA 2";
            this.btnVRA2.UseVisualStyleBackColor = false;
            this.btnVRA2.Click += new System.EventHandler(this.btnVRA2_Click);
            // 
            // btnVRA3
            // 
            this.btnVRA3.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnVRA3.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnVRA3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnVRA3.Location = new System.Drawing.Point(194, 24);
            this.btnVRA3.Name = "btnVRA3";
            this.btnVRA3.Size = new System.Drawing.Size(78, 45);
            this.btnVRA3.TabIndex = 64;
            this.btnVRA3.Text = "VRA 3";
            this.btnVRA3.UseVisualStyleBackColor = false;
            this.btnVRA3.Click += new System.EventHandler(this.btnVRA3_Click);
            // 
            // btnVRA4
            // 
            this.btnVRA4.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnVRA4.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnVRA4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnVRA4.Location = new System.Drawing.Point(278, 24);
            this.btnVRA4.Name = "btnVRA4";
            this.btnVRA4.Size = new System.Drawing.Size(78, 45);
            this.btnVRA4.TabIndex = 63;
            this.btnVRA4.Text = "VRA 4";
            this.btnVRA4.UseVisualStyleBackColor = false;
            this.btnVRA4.Click += new System.EventHandler(this.btnVRA4_Click);
            // 
            // btnVRA1
            // 
            this.btnVRA1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnVRA1.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnVRA1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnVRA1.Location = new System.Drawing.Point(26, 24);
            this.btnVRA1.Name = "btnVRA1";
            this.btnVRA1.Size = new System.Drawing.Size(78, 45);
            this.btnVRA1.TabIndex = 62;
            this.btnVRA1.Text = "VRA 1";
            this.btnVRA1.UseVisualStyleBackColor = false;
            this.btnVRA1.Click += new System.EventHandler(this.btnVRA1_Click);
            // 
            // pnlVRADisabled
            // 
            this.pnlVRADisabled.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlVRADisabled.Controls.Add(this.label5);
            this.pnlVRADisabled.Location = new System.Drawing.Point(0, 818);
            this.pnlVRADisabled.Name = "pnlVRADisabled";
            this.pnlVRADisabled.Size = new System.Drawing.Size(600, 124);
            this.pnlVRADisabled.TabIndex = 63;
            this.pnlVRADisabled.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlVRADisabled_Paint);
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.BackColor = System.Drawing.SystemColors.Control;
            this.label5.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.label5.Location = new System.Drawing.Point(16, 50);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(569, 24);
            this.label5.TabIndex = 47;
            this.label5.Text = "disabled";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tmrRefresh
            // 
            this.tmrRefresh.Interval = 1000;
            this.tmrRefresh.Tick += new System.EventHandler(this.tmrRefresh_Tick);
            // 
            // btnConfig
            // 
            this.btnConfig.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnConfig.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConfig.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnConfig.Location = new System.Drawing.Point(362, 24);
            this.btnConfig.Name = "btnConfig";
            this.btnConfig.Size = new System.Drawing.Size(78, 45);
            this.btnConfig.TabIndex = 99;
            this.btnConfig.UseVisualStyleBackColor = false;
            this.btnConfig.Click += new System.EventHandler(this.btnConfig_Click);
            // 
            // pnlConfig
            // 
            this.pnlConfig.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlConfig.BackColor = System.Drawing.Color.Transparent;
            this.pnlConfig.Controls.Add(this.pctAxis);
            this.pnlConfig.Controls.Add(this.txtVra2OffsetY);
            this.pnlConfig.Controls.Add(this.txtVraOffsetX);
            this.pnlConfig.Controls.Add(this.label2);
            this.pnlConfig.Controls.Add(this.label12);
            this.pnlConfig.Controls.Add(this.label13);
            this.pnlConfig.Location = new System.Drawing.Point(0, 474);
            this.pnlConfig.Name = "pnlConfig";
            this.pnlConfig.Size = new System.Drawing.Size(569, 137);
            this.pnlConfig.TabIndex = 100;
            // 
            // pctAxis
            // 
            this.pctAxis.BackColor = System.Drawing.Color.White;
            this.pctAxis.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pctAxis.Location = new System.Drawing.Point(322, 33);
            this.pctAxis.Name = "pctAxis";
            this.pctAxis.Size = new System.Drawing.Size(70, 70);
            this.pctAxis.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pctAxis.TabIndex = 109;
            this.pctAxis.TabStop = false;
            // 
            // txtVra2OffsetY
            // 
            this.txtVra2OffsetY.BackColor = System.Drawing.Color.White;
            this.txtVra2OffsetY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtVra2OffsetY.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVra2OffsetY.Location = new System.Drawing.Point(208, 77);
            this.txtVra2OffsetY.Name = "txtVra2OffsetY";
            this.txtVra2OffsetY.ReadOnly = true;
            this.txtVra2OffsetY.Size = new System.Drawing.Size(79, 26);
            this.txtVra2OffsetY.TabIndex = 108;
            this.txtVra2OffsetY.Text = "0 cm";
            this.txtVra2OffsetY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtVra2OffsetY.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtNmea2OffsetY_MouseDown);
            // 
            // txtVraOffsetX
            // 
            this.txtVraOffsetX.BackColor = System.Drawing.Color.White;
            this.txtVraOffsetX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtVraOffsetX.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVraOffsetX.Location = new System.Drawing.Point(208, 33);
            this.txtVraOffsetX.Name = "txtVraOffsetX";
            this.txtVraOffsetX.ReadOnly = true;
            this.txtVraOffsetX.Size = new System.Drawing.Size(79, 26);
            this.txtVraOffsetX.TabIndex = 107;
            this.txtVraOffsetX.Text = "0 cm";
            this.txtVraOffsetX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtVraOffsetX.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtNmea2OffsetX_MouseDown);
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(15, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(93, 24);
            this.label2.TabIndex = 67;
            this.label2.Text = "VRA";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label12
            // 
            this.label12.AutoEllipsis = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label12.Location = new System.Drawing.Point(112, 78);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(90, 24);
            this.label12.TabIndex = 66;
            this.label12.Text = "Offset Y:";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label13
            // 
            this.label13.AutoEllipsis = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label13.Location = new System.Drawing.Point(112, 34);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(90, 24);
            this.label13.TabIndex = 66;
            this.label13.Text = "Offset X:";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlVRA
            // 
            this.pnlVRA.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlVRA.BackColor = System.Drawing.Color.Transparent;
            this.pnlVRA.Controls.Add(this.btnConnect);
            this.pnlVRA.Controls.Add(this.Label118);
            this.pnlVRA.Controls.Add(this.label4);
            this.pnlVRA.Controls.Add(this.pctVraMap);
            this.pnlVRA.Controls.Add(this.Label11);
            this.pnlVRA.Controls.Add(this.btnShowHideMap);
            this.pnlVRA.Controls.Add(this.lblDesiredRating);
            this.pnlVRA.Controls.Add(this.btnShowLayer);
            this.pnlVRA.Controls.Add(this.lblActualRating);
            this.pnlVRA.Controls.Add(this.label6);
            this.pnlVRA.Controls.Add(this.txtDefaultValue);
            this.pnlVRA.Controls.Add(this.label1);
            this.pnlVRA.Controls.Add(this.txtUserValue);
            this.pnlVRA.Controls.Add(this.lblVRAType);
            this.pnlVRA.Controls.Add(this.txtScale);
            this.pnlVRA.Controls.Add(this.lblVRAPort);
            this.pnlVRA.Location = new System.Drawing.Point(0, 0);
            this.pnlVRA.Name = "pnlVRA";
            this.pnlVRA.Size = new System.Drawing.Size(569, 452);
            this.pnlVRA.TabIndex = 108;
            // 
            // ucVRA
            // 
            this.Controls.Add(this.pnlVRADisabled);
            this.Controls.Add(this.panel1);
            this.Name = "ucVRA";
            this.Size = new System.Drawing.Size(600, 960);
            this.Load += new System.EventHandler(this.ucVRA_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctVraMap)).EndInit();
            this.pnlVRADisabled.ResumeLayout(false);
            this.pnlConfig.ResumeLayout(false);
            this.pnlConfig.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctAxis)).EndInit();
            this.pnlVRA.ResumeLayout(false);
            this.pnlVRA.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label Label11;
        private System.Windows.Forms.Label Label118;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnVRA1;
        private System.Windows.Forms.Button btnVRA4;
        private System.Windows.Forms.Button btnVRA3;
        private System.Windows.Forms.Button btnVRA2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox txtScale;
        private System.Windows.Forms.Panel pnlVRADisabled;
        internal System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblVRAPort;
        private System.Windows.Forms.Label lblVRAType;
        private System.Windows.Forms.TextBox txtUserValue;
        private System.Windows.Forms.Label label6;
        internal System.Windows.Forms.Button btnConnect;
        internal System.Windows.Forms.Button btnShowLayer;
        private System.Windows.Forms.PictureBox pctVraMap;
        private System.Windows.Forms.Timer tmrRefresh;
        private System.Windows.Forms.Label lblDesiredRating;
        internal System.Windows.Forms.Button btnShowHideMap;
        private System.Windows.Forms.TextBox txtDefaultValue;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblActualRating;
        private System.Windows.Forms.Button btnConfig;
        private System.Windows.Forms.Panel pnlVRA;
        private System.Windows.Forms.Panel pnlConfig;
        private System.Windows.Forms.PictureBox pctAxis;
        private System.Windows.Forms.TextBox txtVra2OffsetY;
        private System.Windows.Forms.TextBox txtVraOffsetX;
        internal System.Windows.Forms.Label label2;
        internal System.Windows.Forms.Label label12;
        internal System.Windows.Forms.Label label13;
    }
}
