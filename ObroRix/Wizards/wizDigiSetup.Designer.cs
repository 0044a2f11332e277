namespace ObroRix.Wizards
{
    partial class wizDigiSetup
    {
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
            this.pnlBackground = new System.Windows.Forms.Panel();
            this.pnlPage1 = new System.Windows.Forms.Panel();
            this.chkSim2UserDefined = new System.Windows.Forms.CheckBox();
            this.chkSim1UserDefined = new System.Windows.Forms.CheckBox();
            this.txtSim2Pin = new System.Windows.Forms.MaskedTextBox();
            this.txtSim1Pin = new System.Windows.Forms.MaskedTextBox();
            this.txtSim2Password = new System.Windows.Forms.TextBox();
            this.txtSim1Password = new System.Windows.Forms.TextBox();
            this.txtSim2Login = new System.Windows.Forms.TextBox();
            this.txtSim1Login = new System.Windows.Forms.TextBox();
            this.txtSim2Apn = new System.Windows.Forms.TextBox();
            this.txtSim1Apn = new System.Windows.Forms.TextBox();
            this.cmbSim2Provider = new System.Windows.Forms.ComboBox();
            this.cmbSim1Provider = new System.Windows.Forms.ComboBox();
            this.cmbSim2BandSelection = new System.Windows.Forms.ComboBox();
            this.cmbSim1BandSelection = new System.Windows.Forms.ComboBox();
            this.cmbSim2Country = new System.Windows.Forms.ComboBox();
            this.cmbSim1Country = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlPage2 = new System.Windows.Forms.Panel();
            this.cmbPrimairySim = new System.Windows.Forms.ComboBox();
            this.chkRoaming = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnPrevPage = new System.Windows.Forms.Button();
            this.lblPage = new System.Windows.Forms.Label();
            this.btnNextPage = new System.Windows.Forms.Button();
            this.pnlBackground.SuspendLayout();
            this.pnlPage1.SuspendLayout();
            this.pnlPage2.SuspendLayout();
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
            this.pnlBackground.Location = new System.Drawing.Point(12, 64);
            this.pnlBackground.Name = "pnlBackground";
            this.pnlBackground.Size = new System.Drawing.Size(726, 420);
            this.pnlBackground.TabIndex = 0;
            // 
            // pnlPage1
            // 
            this.pnlPage1.Controls.Add(this.chkSim2UserDefined);
            this.pnlPage1.Controls.Add(this.chkSim1UserDefined);
            this.pnlPage1.Controls.Add(this.txtSim2Pin);
            this.pnlPage1.Controls.Add(this.txtSim1Pin);
            this.pnlPage1.Controls.Add(this.txtSim2Password);
            this.pnlPage1.Controls.Add(this.txtSim1Password);
            this.pnlPage1.Controls.Add(this.txtSim2Login);
            this.pnlPage1.Controls.Add(this.txtSim1Login);
            this.pnlPage1.Controls.Add(this.txtSim2Apn);
            this.pnlPage1.Controls.Add(this.txtSim1Apn);
            this.pnlPage1.Controls.Add(this.cmbSim2Provider);
            this.pnlPage1.Controls.Add(this.cmbSim1Provider);
            this.pnlPage1.Controls.Add(this.cmbSim2BandSelection);
            this.pnlPage1.Controls.Add(this.cmbSim1BandSelection);
            this.pnlPage1.Controls.Add(this.cmbSim2Country);
            this.pnlPage1.Controls.Add(this.cmbSim1Country);
            this.pnlPage1.Controls.Add(this.label13);
            this.pnlPage1.Controls.Add(this.label16);
            this.pnlPage1.Controls.Add(this.label15);
            this.pnlPage1.Controls.Add(this.label14);
            this.pnlPage1.Controls.Add(this.label12);
            this.pnlPage1.Controls.Add(this.label5);
            this.pnlPage1.Controls.Add(this.label1);
            this.pnlPage1.Controls.Add(this.label18);
            this.pnlPage1.Controls.Add(this.label17);
            this.pnlPage1.Controls.Add(this.label3);
            this.pnlPage1.Location = new System.Drawing.Point(3, 253);
            this.pnlPage1.Name = "pnlPage1";
            this.pnlPage1.Size = new System.Drawing.Size(108, 112);
            this.pnlPage1.TabIndex = 111;
            // 
            // chkSim2UserDefined
            // 
            this.chkSim2UserDefined.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkSim2UserDefined.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkSim2UserDefined.BackColor = System.Drawing.Color.White;
            this.chkSim2UserDefined.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkSim2UserDefined.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold);
            this.chkSim2UserDefined.ForeColor = System.Drawing.Color.Black;
            this.chkSim2UserDefined.Location = new System.Drawing.Point(185, 143);
            this.chkSim2UserDefined.Name = "chkSim2UserDefined";
            this.chkSim2UserDefined.Size = new System.Drawing.Size(30, 30);
            this.chkSim2UserDefined.TabIndex = 113;
            this.chkSim2UserDefined.UseVisualStyleBackColor = false;
            this.chkSim2UserDefined.CheckedChanged += new System.EventHandler(this.chkSim2UserDefined_CheckedChanged);
            // 
            // chkSim1UserDefined
            // 
            this.chkSim1UserDefined.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkSim1UserDefined.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkSim1UserDefined.BackColor = System.Drawing.Color.White;
            this.chkSim1UserDefined.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkSim1UserDefined.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold);
            this.chkSim1UserDefined.ForeColor = System.Drawing.Color.Black;
            this.chkSim1UserDefined.Location = new System.Drawing.Point(-51, 143);
            this.chkSim1UserDefined.Name = "chkSim1UserDefined";
            this.chkSim1UserDefined.Size = new System.Drawing.Size(30, 30);
            this.chkSim1UserDefined.TabIndex = 113;
            this.chkSim1UserDefined.UseVisualStyleBackColor = false;
            this.chkSim1UserDefined.CheckedChanged += new System.EventHandler(this.chkSim1UserDefined_CheckedChanged);
            // 
            // txtSim2Pin
            // 
            this.txtSim2Pin.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtSim2Pin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSim2Pin.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSim2Pin.Location = new System.Drawing.Point(185, 281);
            this.txtSim2Pin.Mask = "0000";
            this.txtSim2Pin.Name = "txtSim2Pin";
            this.txtSim2Pin.Size = new System.Drawing.Size(61, 26);
            this.txtSim2Pin.TabIndex = 112;
            this.txtSim2Pin.Text = "0000";
            this.txtSim2Pin.ValidatingType = typeof(int);
            this.txtSim2Pin.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtSim2Pin_MouseDown);
            // 
            // txtSim1Pin
            // 
            this.txtSim1Pin.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtSim1Pin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSim1Pin.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSim1Pin.Location = new System.Drawing.Point(-51, 281);
            this.txtSim1Pin.Mask = "0000";
            this.txtSim1Pin.Name = "txtSim1Pin";
            this.txtSim1Pin.Size = new System.Drawing.Size(61, 26);
            this.txtSim1Pin.TabIndex = 112;
            this.txtSim1Pin.Text = "0000";
            this.txtSim1Pin.ValidatingType = typeof(int);
            this.txtSim1Pin.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtSim1Pin_MouseDown);
            // 
            // txtSim2Password
            // 
            this.txtSim2Password.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtSim2Password.BackColor = System.Drawing.SystemColors.Window;
            this.txtSim2Password.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSim2Password.Enabled = false;
            this.txtSim2Password.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSim2Password.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSim2Password.Location = new System.Drawing.Point(185, 247);
            this.txtSim2Password.Name = "txtSim2Password";
            this.txtSim2Password.ReadOnly = true;
            this.txtSim2Password.Size = new System.Drawing.Size(175, 26);
            this.txtSim2Password.TabIndex = 111;
            this.txtSim2Password.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtSim2Password_MouseDown);
            // 
            // txtSim1Password
            // 
            this.txtSim1Password.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtSim1Password.BackColor = System.Drawing.SystemColors.Window;
            this.txtSim1Password.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSim1Password.Enabled = false;
            this.txtSim1Password.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSim1Password.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSim1Password.Location = new System.Drawing.Point(-51, 247);
            this.txtSim1Password.Name = "txtSim1Password";
            this.txtSim1Password.ReadOnly = true;
            this.txtSim1Password.Size = new System.Drawing.Size(175, 26);
            this.txtSim1Password.TabIndex = 111;
            this.txtSim1Password.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtSim1Password_MouseDown);
            // 
            // txtSim2Login
            // 
            this.txtSim2Login.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtSim2Login.BackColor = System.Drawing.SystemColors.Window;
            this.txtSim2Login.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSim2Login.Enabled = false;
            this.txtSim2Login.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSim2Login.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSim2Login.Location = new System.Drawing.Point(185, 213);
            this.txtSim2Login.Name = "txtSim2Login";
            this.txtSim2Login.ReadOnly = true;
            this.txtSim2Login.Size = new System.Drawing.Size(175, 26);
            this.txtSim2Login.TabIndex = 111;
            this.txtSim2Login.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtSim2Login_MouseDown);
            // 
            // txtSim1Login
            // 
            this.txtSim1Login.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtSim1Login.BackColor = System.Drawing.SystemColors.Window;
            this.txtSim1Login.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSim1Login.Enabled = false;
            this.txtSim1Login.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSim1Login.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSim1Login.Location = new System.Drawing.Point(-51, 213);
            this.txtSim1Login.Name = "txtSim1Login";
            this.txtSim1Login.ReadOnly = true;
            this.txtSim1Login.Size = new System.Drawing.Size(175, 26);
            this.txtSim1Login.TabIndex = 111;
            this.txtSim1Login.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtSim1Login_MouseDown);
            // 
            // txtSim2Apn
            // 
            this.txtSim2Apn.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtSim2Apn.BackColor = System.Drawing.SystemColors.Window;
            this.txtSim2Apn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSim2Apn.Enabled = false;
            this.txtSim2Apn.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSim2Apn.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSim2Apn.Location = new System.Drawing.Point(185, 179);
            this.txtSim2Apn.Name = "txtSim2Apn";
            this.txtSim2Apn.ReadOnly = true;
            this.txtSim2Apn.Size = new System.Drawing.Size(175, 26);
            this.txtSim2Apn.TabIndex = 111;
            this.txtSim2Apn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtSim2Apn_MouseDown);
            // 
            // txtSim1Apn
            // 
            this.txtSim1Apn.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtSim1Apn.BackColor = System.Drawing.SystemColors.Window;
            this.txtSim1Apn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSim1Apn.Enabled = false;
            this.txtSim1Apn.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSim1Apn.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSim1Apn.Location = new System.Drawing.Point(-51, 179);
            this.txtSim1Apn.Name = "txtSim1Apn";
            this.txtSim1Apn.ReadOnly = true;
            this.txtSim1Apn.Size = new System.Drawing.Size(175, 26);
            this.txtSim1Apn.TabIndex = 111;
            this.txtSim1Apn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtSim1Apn_MouseDown);
            // 
            // cmbSim2Provider
            // 
            this.cmbSim2Provider.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cmbSim2Provider.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSim2Provider.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSim2Provider.FormattingEnabled = true;
            this.cmbSim2Provider.Location = new System.Drawing.Point(185, 105);
            this.cmbSim2Provider.Name = "cmbSim2Provider";
            this.cmbSim2Provider.Size = new System.Drawing.Size(175, 32);
            this.cmbSim2Provider.TabIndex = 110;
            this.cmbSim2Provider.SelectedIndexChanged += new System.EventHandler(this.cmbSim2Provider_SelectedIndexChanged);
            // 
            // cmbSim1Provider
            // 
            this.cmbSim1Provider.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cmbSim1Provider.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSim1Provider.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSim1Provider.FormattingEnabled = true;
            this.cmbSim1Provider.Location = new System.Drawing.Point(-51, 105);
            this.cmbSim1Provider.Name = "cmbSim1Provider";
            this.cmbSim1Provider.Size = new System.Drawing.Size(175, 32);
            this.cmbSim1Provider.TabIndex = 110;
            this.cmbSim1Provider.SelectedIndexChanged += new System.EventHandler(this.cmbSim1Provider_SelectedIndexChanged);
            // 
            // cmbSim2BandSelection
            // 
            this.cmbSim2BandSelection.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cmbSim2BandSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSim2BandSelection.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSim2BandSelection.FormattingEnabled = true;
            this.cmbSim2BandSelection.Location = new System.Drawing.Point(185, 315);
            this.cmbSim2BandSelection.Name = "cmbSim2BandSelection";
            this.cmbSim2BandSelection.Size = new System.Drawing.Size(104, 32);
            this.cmbSim2BandSelection.TabIndex = 110;
            // 
            // cmbSim1BandSelection
            // 
            this.cmbSim1BandSelection.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cmbSim1BandSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSim1BandSelection.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSim1BandSelection.FormattingEnabled = true;
            this.cmbSim1BandSelection.Location = new System.Drawing.Point(-51, 315);
            this.cmbSim1BandSelection.Name = "cmbSim1BandSelection";
            this.cmbSim1BandSelection.Size = new System.Drawing.Size(104, 32);
            this.cmbSim1BandSelection.TabIndex = 110;
            // 
            // cmbSim2Country
            // 
            this.cmbSim2Country.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cmbSim2Country.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSim2Country.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSim2Country.FormattingEnabled = true;
            this.cmbSim2Country.Location = new System.Drawing.Point(185, 65);
            this.cmbSim2Country.Name = "cmbSim2Country";
            this.cmbSim2Country.Size = new System.Drawing.Size(65, 32);
            this.cmbSim2Country.TabIndex = 110;
            this.cmbSim2Country.SelectedIndexChanged += new System.EventHandler(this.cmbSim2Country_SelectedIndexChanged);
            // 
            // cmbSim1Country
            // 
            this.cmbSim1Country.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cmbSim1Country.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSim1Country.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSim1Country.FormattingEnabled = true;
            this.cmbSim1Country.Location = new System.Drawing.Point(-51, 65);
            this.cmbSim1Country.Name = "cmbSim1Country";
            this.cmbSim1Country.Size = new System.Drawing.Size(65, 32);
            this.cmbSim1Country.TabIndex = 110;
            this.cmbSim1Country.SelectedIndexChanged += new System.EventHandler(this.cmbSim1Country_SelectedIndexChanged);
            // 
            // label13
            // 
            this.label13.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label13.AutoEllipsis = true;
            this.label13.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(-265, 181);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(208, 23);
            this.label13.TabIndex = 108;
            this.label13.Text = "APN:";
            this.label13.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label16
            // 
            this.label16.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label16.AutoEllipsis = true;
            this.label16.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(-265, 320);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(208, 23);
            this.label16.TabIndex = 108;
            this.label16.Text = "Mobile band selection:";
            this.label16.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label15
            // 
            this.label15.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label15.AutoEllipsis = true;
            this.label15.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(-265, 283);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(208, 23);
            this.label15.TabIndex = 108;
            this.label15.Text = "PIN:";
            this.label15.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label14
            // 
            this.label14.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label14.AutoEllipsis = true;
            this.label14.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(-265, 249);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(208, 23);
            this.label14.TabIndex = 108;
            this.label14.Text = "Password:";
            this.label14.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label12
            // 
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label12.AutoEllipsis = true;
            this.label12.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(-265, 215);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(208, 23);
            this.label12.TabIndex = 108;
            this.label12.Text = "Username:";
            this.label12.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label5.AutoEllipsis = true;
            this.label5.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(-265, 110);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(208, 23);
            this.label5.TabIndex = 108;
            this.label5.Text = "Mobile network provider:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.AutoEllipsis = true;
            this.label1.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(-265, 70);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(208, 23);
            this.label1.TabIndex = 108;
            this.label1.Text = "Country:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label18
            // 
            this.label18.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label18.AutoEllipsis = true;
            this.label18.Font = new System.Drawing.Font("Trebuchet MS", 15.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(185, 18);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(175, 29);
            this.label18.TabIndex = 108;
            this.label18.Text = "SIM 2";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label17
            // 
            this.label17.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label17.AutoEllipsis = true;
            this.label17.Font = new System.Drawing.Font("Trebuchet MS", 15.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(-51, 18);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(175, 29);
            this.label17.TabIndex = 108;
            this.label17.Text = "SIM 1";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label3.AutoEllipsis = true;
            this.label3.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(-265, 146);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(208, 23);
            this.label3.TabIndex = 108;
            this.label3.Text = "User defined APN:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // pnlPage2
            // 
            this.pnlPage2.Controls.Add(this.cmbPrimairySim);
            this.pnlPage2.Controls.Add(this.chkRoaming);
            this.pnlPage2.Controls.Add(this.label4);
            this.pnlPage2.Controls.Add(this.label2);
            this.pnlPage2.Controls.Add(this.label7);
            this.pnlPage2.Location = new System.Drawing.Point(117, 253);
            this.pnlPage2.Name = "pnlPage2";
            this.pnlPage2.Size = new System.Drawing.Size(99, 112);
            this.pnlPage2.TabIndex = 111;
            // 
            // cmbPrimairySim
            // 
            this.cmbPrimairySim.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cmbPrimairySim.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrimairySim.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbPrimairySim.FormattingEnabled = true;
            this.cmbPrimairySim.Location = new System.Drawing.Point(61, 57);
            this.cmbPrimairySim.Name = "cmbPrimairySim";
            this.cmbPrimairySim.Size = new System.Drawing.Size(65, 32);
            this.cmbPrimairySim.TabIndex = 111;
            // 
            // chkRoaming
            // 
            this.chkRoaming.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkRoaming.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkRoaming.BackColor = System.Drawing.Color.White;
            this.chkRoaming.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkRoaming.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold);
            this.chkRoaming.ForeColor = System.Drawing.Color.Black;
            this.chkRoaming.Location = new System.Drawing.Point(61, 106);
            this.chkRoaming.Name = "chkRoaming";
            this.chkRoaming.Size = new System.Drawing.Size(30, 30);
            this.chkRoaming.TabIndex = 113;
            this.chkRoaming.UseVisualStyleBackColor = false;
            this.chkRoaming.CheckedChanged += new System.EventHandler(this.chkRoaming_CheckedChanged);
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label4.Font = new System.Drawing.Font("Trebuchet MS", 15.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(-101, 14);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(307, 30);
            this.label4.TabIndex = 108;
            this.label4.Text = "SIM SELECTION";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label2.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(-157, 110);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(208, 23);
            this.label2.TabIndex = 108;
            this.label2.Text = "Switch when roaming:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label7.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(-153, 62);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(208, 23);
            this.label7.TabIndex = 108;
            this.label7.Text = "Primairy SIM:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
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
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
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
            // wizDigiSetup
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
            this.Name = "wizDigiSetup";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "wizDigiSetup";
            this.Load += new System.EventHandler(this.wizDigiSetup_Load);
            this.pnlBackground.ResumeLayout(false);
            this.pnlPage1.ResumeLayout(false);
            this.pnlPage1.PerformLayout();
            this.pnlPage2.ResumeLayout(false);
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
        private System.Windows.Forms.Panel pnlPage1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel pnlPage2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbSim1Provider;
        private System.Windows.Forms.ComboBox cmbSim1Country;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtSim1Password;
        private System.Windows.Forms.TextBox txtSim1Login;
        private System.Windows.Forms.TextBox txtSim1Apn;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.MaskedTextBox txtSim1Pin;
        private System.Windows.Forms.ComboBox cmbSim1BandSelection;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.MaskedTextBox txtSim2Pin;
        private System.Windows.Forms.TextBox txtSim2Password;
        private System.Windows.Forms.TextBox txtSim2Login;
        private System.Windows.Forms.TextBox txtSim2Apn;
        private System.Windows.Forms.ComboBox cmbSim2Provider;
        private System.Windows.Forms.ComboBox cmbSim2BandSelection;
        private System.Windows.Forms.ComboBox cmbSim2Country;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.CheckBox chkSim2UserDefined;
        private System.Windows.Forms.CheckBox chkSim1UserDefined;
        private System.Windows.Forms.ComboBox cmbPrimairySim;
        private System.Windows.Forms.CheckBox chkRoaming;
        private System.Windows.Forms.Label label4;
    }
}
