using System.Drawing;
using System.Windows.Forms;

namespace ObroRix.UserControls
{
    partial class ucSystemConfig
    {
        private System.ComponentModel.IContainer components = null;

        private Panel panel2;
        private Button btnTab1;
        private Panel pnlTab;
        private Panel pnlTab1;
        private Button btnContrast;
        private Label label8;
        private CheckBox chkHUD;
        internal Label label12;
        private Panel pnlTab3;
        private ComboBox ccbLanguage;
        private Label label6;
        private Label label19;
        private Button btnTab3;
        private Button btnTab2;
        private Panel pnlTab2;
        private CheckBox chkBeeper;
        internal Label label1;
        private ComboBox ccbUnitSystem;
        private Label lblBrightness;
        private Label label3;
        private Button btnBrightnessDecr;
        private Button btnBrightnessIncr;
        private ComboBox ccbUTC;
        private Label label2;
        private Button btnVolumeIncr;
        private Button btnVolumeDecr;
        private Label label4;
        private Label lblVolume;
        private Button btnTestAudio;
        private Panel pnlTab4;
        internal Label label5;
        private Button btnTab4;
        private TextBox txtUser;
        private ComboBox ccbTheme;
        private Label label7;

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
            this.panel2 = new Panel();
            this.pnlTab = new Panel();
            this.pnlTab4 = new Panel();
            this.ccbTheme = new ComboBox();
            this.label7 = new Label();
            this.txtUser = new TextBox();
            this.label5 = new Label();
            this.pnlTab1 = new Panel();
            this.chkHUD = new CheckBox();
            this.label12 = new Label();
            this.lblBrightness = new Label();
            this.label3 = new Label();
            this.label8 = new Label();
            this.btnBrightnessDecr = new Button();
            this.btnBrightnessIncr = new Button();
            this.btnContrast = new Button();
            this.pnlTab2 = new Panel();
            this.chkBeeper = new CheckBox();
            this.label1 = new Label();
            this.btnVolumeIncr = new Button();
            this.btnVolumeDecr = new Button();
            this.label4 = new Label();
            this.lblVolume = new Label();
            this.btnTestAudio = new Button();
            this.pnlTab3 = new Panel();
            this.ccbUnitSystem = new ComboBox();
            this.ccbUTC = new ComboBox();
            this.ccbLanguage = new ComboBox();
            this.label6 = new Label();
            this.label2 = new Label();
            this.label19 = new Label();
            this.btnTab2 = new Button();
            this.btnTab3 = new Button();
            this.btnTab1 = new Button();
            this.btnTab4 = new Button();
            this.panel2.SuspendLayout();
            this.pnlTab.SuspendLayout();
            this.pnlTab4.SuspendLayout();
            this.pnlTab1.SuspendLayout();
            this.pnlTab2.SuspendLayout();
            this.pnlTab3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panel2.Controls.Add(this.pnlTab);
            this.panel2.Controls.Add(this.btnTab2);
            this.panel2.Controls.Add(this.btnTab3);
            this.panel2.Controls.Add(this.btnTab1);
            this.panel2.Controls.Add(this.btnTab4);
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(600, 790);
            this.panel2.TabIndex = 87;
            this.panel2.Paint += new PaintEventHandler(this.panel2_Paint);
            // 
            // pnlTab
            // 
            this.pnlTab.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlTab.BackColor = SystemColors.ControlDark;
            this.pnlTab.Controls.Add(this.pnlTab4);
            this.pnlTab.Controls.Add(this.pnlTab1);
            this.pnlTab.Controls.Add(this.pnlTab2);
            this.pnlTab.Controls.Add(this.pnlTab3);
            this.pnlTab.Location = new Point(14, 64);
            this.pnlTab.Name = "pnlTab";
            this.pnlTab.Size = new Size(570, 688);
            this.pnlTab.TabIndex = 68;
            this.pnlTab.Paint += new PaintEventHandler(this.pnlTab_Paint);
            // 
            // pnlTab4
            // 
            this.pnlTab4.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlTab4.BackColor = Color.Transparent;
            this.pnlTab4.Controls.Add(this.ccbTheme);
            this.pnlTab4.Controls.Add(this.label7);
            this.pnlTab4.Controls.Add(this.txtUser);
            this.pnlTab4.Controls.Add(this.label5);
            this.pnlTab4.Location = new Point(0, 474);
            this.pnlTab4.Name = "pnlTab4";
            this.pnlTab4.Size = new Size(570, 132);
            this.pnlTab4.TabIndex = 86;
            // 
            // ccbTheme
            // 
            this.ccbTheme.BackColor = SystemColors.Window;
            this.ccbTheme.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ccbTheme.Font = new Font("Monospac821 BT", 18F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ccbTheme.ForeColor = SystemColors.WindowText;
            this.ccbTheme.FormattingEnabled = true;
            this.ccbTheme.Location = new Point(121, 75);
            this.ccbTheme.Name = "ccbTheme";
            this.ccbTheme.Size = new Size(196, 37);
            this.ccbTheme.TabIndex = 68;
            this.ccbTheme.SelectedIndexChanged += new System.EventHandler(this.ccbTheme_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.Font = new Font("Trebuchet MS", 9.75F, FontStyle.Bold);
            this.label7.ForeColor = Color.Black;
            this.label7.Location = new Point(26, 82);
            this.label7.Name = "label7";
            this.label7.Size = new Size(86, 23);
            this.label7.TabIndex = 69;
            this.label7.Text = "Theme:";
            this.label7.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtUser
            // 
            this.txtUser.BackColor = Color.White;
            this.txtUser.BorderStyle = BorderStyle.FixedSingle;
            this.txtUser.Font = new Font("Trebuchet MS", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtUser.Location = new Point(121, 28);
            this.txtUser.Name = "txtUser";
            this.txtUser.ReadOnly = true;
            this.txtUser.Size = new Size(196, 26);
            this.txtUser.TabIndex = 107;
            this.txtUser.MouseDown += new MouseEventHandler(this.txtUser_MouseDown);
            // 
            // label5
            // 
            this.label5.BackColor = Color.Transparent;
            this.label5.Font = new Font("Trebuchet MS", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label5.ForeColor = Color.Black;
            this.label5.Location = new Point(12, 23);
            this.label5.Name = "label5";
            this.label5.Size = new Size(103, 36);
            this.label5.TabIndex = 106;
            this.label5.Text = "Name:";
            this.label5.TextAlign = ContentAlignment.MiddleRight;
            // 
            // pnlTab1
            // 
            this.pnlTab1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlTab1.BackColor = Color.Transparent;
            this.pnlTab1.Controls.Add(this.chkHUD);
            this.pnlTab1.Controls.Add(this.label12);
            this.pnlTab1.Controls.Add(this.lblBrightness);
            this.pnlTab1.Controls.Add(this.label3);
            this.pnlTab1.Controls.Add(this.label8);
            this.pnlTab1.Controls.Add(this.btnBrightnessDecr);
            this.pnlTab1.Controls.Add(this.btnBrightnessIncr);
            this.pnlTab1.Controls.Add(this.btnContrast);
            this.pnlTab1.Location = new Point(0, 10);
            this.pnlTab1.Name = "pnlTab1";
            this.pnlTab1.Size = new Size(570, 132);
            this.pnlTab1.TabIndex = 0;
            // 
            // chkHUD
            // 
            this.chkHUD.Appearance = Appearance.Button;
            this.chkHUD.BackColor = Color.White;
            this.chkHUD.FlatStyle = FlatStyle.Flat;
            this.chkHUD.Font = new Font("Trebuchet MS", 9.75F, FontStyle.Bold);
            this.chkHUD.ForeColor = Color.Black;
            this.chkHUD.Location = new Point(224, 21);
            this.chkHUD.Name = "chkHUD";
            this.chkHUD.Size = new Size(30, 30);
            this.chkHUD.TabIndex = 105;
            this.chkHUD.UseVisualStyleBackColor = false;
            this.chkHUD.CheckedChanged += new System.EventHandler(this.chkHUD_CheckedChanged);
            // 
            // label12
            // 
            this.label12.BackColor = Color.Transparent;
            this.label12.Font = new Font("Trebuchet MS", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label12.ForeColor = Color.Black;
            this.label12.Location = new Point(21, 18);
            this.label12.Name = "label12";
            this.label12.Size = new Size(197, 36);
            this.label12.TabIndex = 106;
            this.label12.Text = "Weergave side-shift:";
            this.label12.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblBrightness
            // 
            this.lblBrightness.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblBrightness.Font = new Font("Trebuchet MS", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblBrightness.ForeColor = Color.Black;
            this.lblBrightness.Location = new Point(435, 72);
            this.lblBrightness.Name = "lblBrightness";
            this.lblBrightness.Size = new Size(47, 36);
            this.lblBrightness.TabIndex = 85;
            this.lblBrightness.Text = "100";
            this.lblBrightness.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label3.Font = new Font("Trebuchet MS", 9.75F, FontStyle.Bold);
            this.label3.ForeColor = Color.Black;
            this.label3.Location = new Point(260, 72);
            this.label3.Name = "label3";
            this.label3.Size = new Size(115, 36);
            this.label3.TabIndex = 85;
            this.label3.Text = "Brightness:";
            this.label3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label8
            // 
            this.label8.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label8.Font = new Font("Trebuchet MS", 9.75F, FontStyle.Bold);
            this.label8.ForeColor = Color.Black;
            this.label8.Location = new Point(340, 18);
            this.label8.Name = "label8";
            this.label8.Size = new Size(142, 36);
            this.label8.TabIndex = 85;
            this.label8.Text = "Constrast:";
            this.label8.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnBrightnessDecr
            // 
            this.btnBrightnessDecr.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnBrightnessDecr.BackColor = Color.Maroon;
            this.btnBrightnessDecr.Font = new Font("Arial", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnBrightnessDecr.ForeColor = Color.White;
            this.btnBrightnessDecr.Location = new Point(381, 66);
            this.btnBrightnessDecr.Name = "btnBrightnessDecr";
            this.btnBrightnessDecr.Size = new Size(48, 48);
            this.btnBrightnessDecr.TabIndex = 84;
            this.btnBrightnessDecr.Text = "-";
            this.btnBrightnessDecr.UseVisualStyleBackColor = false;
            this.btnBrightnessDecr.Click += new System.EventHandler(this.btnBrightnessDecr_Click);
            // 
            // btnBrightnessIncr
            // 
            this.btnBrightnessIncr.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnBrightnessIncr.BackColor = Color.Maroon;
            this.btnBrightnessIncr.Font = new Font("Arial", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnBrightnessIncr.ForeColor = Color.White;
            this.btnBrightnessIncr.Location = new Point(488, 66);
            this.btnBrightnessIncr.Name = "btnBrightnessIncr";
            this.btnBrightnessIncr.Size = new Size(48, 48);
            this.btnBrightnessIncr.TabIndex = 84;
            this.btnBrightnessIncr.Text = "+";
            this.btnBrightnessIncr.UseVisualStyleBackColor = false;
            this.btnBrightnessIncr.Click += new System.EventHandler(this.btnBrightnessIncr_Click);
            // 
            // btnContrast
            // 
            this.btnContrast.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnContrast.BackColor = Color.Maroon;
            this.btnContrast.Font = new Font("Arial", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnContrast.ForeColor = Color.White;
            this.btnContrast.Location = new Point(488, 12);
            this.btnContrast.Name = "btnContrast";
            this.btnContrast.Size = new Size(48, 48);
            this.btnContrast.TabIndex = 84;
            this.btnContrast.UseVisualStyleBackColor = false;
            this.btnContrast.Click += new System.EventHandler(this.btnContrast_Click);
            // 
            // pnlTab2
            // 
            this.pnlTab2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlTab2.BackColor = Color.Transparent;
            this.pnlTab2.Controls.Add(this.chkBeeper);
            this.pnlTab2.Controls.Add(this.label1);
            this.pnlTab2.Controls.Add(this.btnVolumeIncr);
            this.pnlTab2.Controls.Add(this.btnVolumeDecr);
            this.pnlTab2.Controls.Add(this.label4);
            this.pnlTab2.Controls.Add(this.lblVolume);
            this.pnlTab2.Controls.Add(this.btnTestAudio);
            this.pnlTab2.Location = new Point(0, 164);
            this.pnlTab2.Name = "pnlTab2";
            this.pnlTab2.Size = new Size(570, 132);
            this.pnlTab2.TabIndex = 85;
            // 
            // chkBeeper
            // 
            this.chkBeeper.Appearance = Appearance.Button;
            this.chkBeeper.BackColor = Color.White;
            this.chkBeeper.FlatStyle = FlatStyle.Flat;
            this.chkBeeper.Font = new Font("Trebuchet MS", 9.75F, FontStyle.Bold);
            this.chkBeeper.ForeColor = Color.Black;
            this.chkBeeper.Location = new Point(224, 21);
            this.chkBeeper.Name = "chkBeeper";
            this.chkBeeper.Size = new Size(30, 30);
            this.chkBeeper.TabIndex = 105;
            this.chkBeeper.UseVisualStyleBackColor = false;
            this.chkBeeper.CheckedChanged += new System.EventHandler(this.chkBeeper_CheckedChanged);
            // 
            // label1
            // 
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("Trebuchet MS", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(21, 18);
            this.label1.Name = "label1";
            this.label1.Size = new Size(197, 36);
            this.label1.TabIndex = 106;
            this.label1.Text = "Beeper:";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnVolumeIncr
            // 
            this.btnVolumeIncr.BackColor = Color.Maroon;
            this.btnVolumeIncr.Font = new Font("Arial", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnVolumeIncr.ForeColor = Color.White;
            this.btnVolumeIncr.Location = new Point(269, 66);
            this.btnVolumeIncr.Name = "btnVolumeIncr";
            this.btnVolumeIncr.Size = new Size(48, 48);
            this.btnVolumeIncr.TabIndex = 84;
            this.btnVolumeIncr.Text = "+";
            this.btnVolumeIncr.UseVisualStyleBackColor = false;
            this.btnVolumeIncr.Click += new System.EventHandler(this.btnVolumeIncr_Click);
            // 
            // btnVolumeDecr
            // 
            this.btnVolumeDecr.BackColor = Color.Maroon;
            this.btnVolumeDecr.Font = new Font("Arial", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnVolumeDecr.ForeColor = Color.White;
            this.btnVolumeDecr.Location = new Point(162, 66);
            this.btnVolumeDecr.Name = "btnVolumeDecr";
            this.btnVolumeDecr.Size = new Size(48, 48);
            this.btnVolumeDecr.TabIndex = 84;
            this.btnVolumeDecr.Text = "-";
            this.btnVolumeDecr.UseVisualStyleBackColor = false;
            this.btnVolumeDecr.Click += new System.EventHandler(this.btnVolumeDecr_Click);
            // 
            // label4
            // 
            this.label4.Font = new Font("Trebuchet MS", 9.75F, FontStyle.Bold);
            this.label4.ForeColor = Color.Black;
            this.label4.Location = new Point(41, 72);
            this.label4.Name = "label4";
            this.label4.Size = new Size(115, 36);
            this.label4.TabIndex = 85;
            this.label4.Text = "Volume:";
            this.label4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblVolume
            // 
            this.lblVolume.Font = new Font("Trebuchet MS", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblVolume.ForeColor = Color.Black;
            this.lblVolume.Location = new Point(216, 72);
            this.lblVolume.Name = "lblVolume";
            this.lblVolume.Size = new Size(47, 36);
            this.lblVolume.TabIndex = 85;
            this.lblVolume.Text = "100";
            this.lblVolume.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnTestAudio
            // 
            this.btnTestAudio.BackColor = Color.Maroon;
            this.btnTestAudio.Font = new Font("Arial", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnTestAudio.ForeColor = Color.White;
            this.btnTestAudio.Location = new Point(343, 66);
            this.btnTestAudio.Name = "btnTestAudio";
            this.btnTestAudio.Size = new Size(48, 48);
            this.btnTestAudio.TabIndex = 84;
            this.btnTestAudio.UseVisualStyleBackColor = false;
            this.btnTestAudio.Click += new System.EventHandler(this.btnTestAudio_Click);
            // 
            // pnlTab3
            // 
            this.pnlTab3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlTab3.BackColor = Color.Transparent;
            this.pnlTab3.Controls.Add(this.ccbUnitSystem);
            this.pnlTab3.Controls.Add(this.ccbUTC);
            this.pnlTab3.Controls.Add(this.ccbLanguage);
            this.pnlTab3.Controls.Add(this.label6);
            this.pnlTab3.Controls.Add(this.label2);
            this.pnlTab3.Controls.Add(this.label19);
            this.pnlTab3.Location = new Point(0, 316);
            this.pnlTab3.Name = "pnlTab3";
            this.pnlTab3.Size = new Size(570, 132);
            this.pnlTab3.TabIndex = 85;
            // 
            // ccbUnitSystem
            // 
            this.ccbUnitSystem.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ccbUnitSystem.BackColor = SystemColors.Window;
            this.ccbUnitSystem.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ccbUnitSystem.Font = new Font("Monospac821 BT", 18F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ccbUnitSystem.ForeColor = SystemColors.WindowText;
            this.ccbUnitSystem.FormattingEnabled = true;
            this.ccbUnitSystem.Location = new Point(121, 69);
            this.ccbUnitSystem.Name = "ccbUnitSystem";
            this.ccbUnitSystem.Size = new Size(196, 37);
            this.ccbUnitSystem.TabIndex = 63;
            this.ccbUnitSystem.SelectedIndexChanged += new System.EventHandler(this.ccbUnitSystem_SelectedIndexChanged);
            // 
            // ccbUTC
            // 
            this.ccbUTC.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.ccbUTC.BackColor = SystemColors.Window;
            this.ccbUTC.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ccbUTC.Font = new Font("Monospac821 BT", 18F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ccbUTC.ForeColor = SystemColors.WindowText;
            this.ccbUTC.FormattingEnabled = true;
            this.ccbUTC.Location = new Point(418, 19);
            this.ccbUTC.Name = "ccbUTC";
            this.ccbUTC.Size = new Size(118, 37);
            this.ccbUTC.TabIndex = 63;
            this.ccbUTC.SelectedIndexChanged += new System.EventHandler(this.cbbUTC_SelectedIndexChanged);
            // 
            // ccbLanguage
            // 
            this.ccbLanguage.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ccbLanguage.BackColor = SystemColors.Window;
            this.ccbLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ccbLanguage.Font = new Font("Monospac821 BT", 18F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ccbLanguage.ForeColor = SystemColors.WindowText;
            this.ccbLanguage.FormattingEnabled = true;
            this.ccbLanguage.Location = new Point(121, 19);
            this.ccbLanguage.Name = "ccbLanguage";
            this.ccbLanguage.Size = new Size(196, 37);
            this.ccbLanguage.TabIndex = 63;
            this.ccbLanguage.SelectedIndexChanged += new System.EventHandler(this.ccbLanguage_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.Font = new Font("Trebuchet MS", 9.75F, FontStyle.Bold);
            this.label6.ForeColor = Color.Black;
            this.label6.Location = new Point(9, 79);
            this.label6.Name = "label6";
            this.label6.Size = new Size(106, 23);
            this.label6.TabIndex = 65;
            this.label6.Text = "Unit system:";
            this.label6.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label2.Font = new Font("Trebuchet MS", 9.75F, FontStyle.Bold);
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(323, 26);
            this.label2.Name = "label2";
            this.label2.Size = new Size(86, 23);
            this.label2.TabIndex = 67;
            this.label2.Text = "UTC offset:";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label19
            // 
            this.label19.Font = new Font("Trebuchet MS", 9.75F, FontStyle.Bold);
            this.label19.ForeColor = Color.Black;
            this.label19.Location = new Point(9, 26);
            this.label19.Name = "label19";
            this.label19.Size = new Size(106, 23);
            this.label19.TabIndex = 67;
            this.label19.Text = "Taal:";
            this.label19.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnTab2
            // 
            this.btnTab2.BackColor = SystemColors.ControlDark;
            this.btnTab2.Font = new Font("Arial", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnTab2.ForeColor = SystemColors.ControlText;
            this.btnTab2.Location = new Point(108, 24);
            this.btnTab2.Name = "btnTab2";
            this.btnTab2.Size = new Size(67, 45);
            this.btnTab2.TabIndex = 67;
            this.btnTab2.UseVisualStyleBackColor = false;
            this.btnTab2.Click += new System.EventHandler(this.btnTab2_Click);
            // 
            // btnTab3
            // 
            this.btnTab3.BackColor = SystemColors.ControlDark;
            this.btnTab3.Font = new Font("Arial", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnTab3.ForeColor = SystemColors.ControlText;
            this.btnTab3.Location = new Point(190, 24);
            this.btnTab3.Name = "btnTab3";
            this.btnTab3.Size = new Size(67, 45);
            this.btnTab3.TabIndex = 67;
            this.btnTab3.UseVisualStyleBackColor = false;
            this.btnTab3.Click += new System.EventHandler(this.btnTab3_Click);
            // 
            // btnTab1
            // 
            this.btnTab1.BackColor = SystemColors.ControlDark;
            this.btnTab1.Font = new Font("Arial", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnTab1.ForeColor = SystemColors.ControlText;
            this.btnTab1.Location = new Point(26, 24);
            this.btnTab1.Name = "btnTab1";
            this.btnTab1.Size = new Size(67, 45);
            this.btnTab1.TabIndex = 67;
            this.btnTab1.UseVisualStyleBackColor = false;
            this.btnTab1.Click += new System.EventHandler(this.btnTab1_Click);
            // 
            // btnTab4
            // 
            this.btnTab4.BackColor = SystemColors.ControlDark;
            this.btnTab4.Font = new Font("Arial", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnTab4.ForeColor = SystemColors.ControlText;
            this.btnTab4.Location = new Point(272, 24);
            this.btnTab4.Name = "btnTab4";
            this.btnTab4.Size = new Size(67, 45);
            this.btnTab4.TabIndex = 69;
            this.btnTab4.UseVisualStyleBackColor = false;
            this.btnTab4.Click += new System.EventHandler(this.btnTab4_Click);
            // 
            // ucSystemConfig
            // 
            this.Controls.Add(this.panel2);
            this.Name = "ucSystemConfig";
            this.Size = new Size(600, 848);
            this.Load += new System.EventHandler(this.ucSystemConfig_Load);
            this.Disposed += new System.EventHandler(this.ucSystemConfig_Disposed);
            this.panel2.ResumeLayout(false);
            this.pnlTab.ResumeLayout(false);
            this.pnlTab4.ResumeLayout(false);
            this.pnlTab4.PerformLayout();
            this.pnlTab1.ResumeLayout(false);
            this.pnlTab2.ResumeLayout(false);
            this.pnlTab3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
