namespace ObroRix.UserControls
{
  partial class ucEditOperation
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
      this.pnlTab2 = new System.Windows.Forms.Panel();
      this.btnRemoveSprayOffset = new System.Windows.Forms.Button();
      this.btnAddSprayOffset = new System.Windows.Forms.Button();
      this.btnPattern = new System.Windows.Forms.Button();
      this.txtSprayerOffset = new System.Windows.Forms.TextBox();
      this.txtSprayerWidth = new System.Windows.Forms.TextBox();
      this.txtWorkWidth = new System.Windows.Forms.TextBox();
      this.pnlPattern = new System.Windows.Forms.Panel();
      this.btnTracksBefore = new System.Windows.Forms.Button();
      this.btnPathLeft = new System.Windows.Forms.Button();
      this.btnPathRight = new System.Windows.Forms.Button();
      this.btnTracksAfter = new System.Windows.Forms.Button();
      this.Label69 = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.Label70 = new System.Windows.Forms.Label();
      this.Label60 = new System.Windows.Forms.Label();
      this.pnlTab1 = new System.Windows.Forms.Panel();
      this.txtNumSwaths = new System.Windows.Forms.TextBox();
      this.lblNumSwaths = new System.Windows.Forms.Label();
      this.lblLimitSwaths = new System.Windows.Forms.Label();
      this.chkLimitSwaths = new System.Windows.Forms.CheckBox();
      this.btnShiftRightLarge = new System.Windows.Forms.Button();
      this.Label76 = new System.Windows.Forms.Label();
      this.txtUserShift = new System.Windows.Forms.TextBox();
      this.txtOffset = new System.Windows.Forms.TextBox();
      this.btnShiftLeftLarge = new System.Windows.Forms.Button();
      this.Label71 = new System.Windows.Forms.Label();
      this.btnShiftRightMedium = new System.Windows.Forms.Button();
      this.btnResetOffset = new System.Windows.Forms.Button();
      this.btnShiftLeftMedium = new System.Windows.Forms.Button();
      this.btnCenterOffset = new System.Windows.Forms.Button();
      this.btnShiftRightSmall = new System.Windows.Forms.Button();
      this.btnShiftLeftSmall = new System.Windows.Forms.Button();
      this.Label72 = new System.Windows.Forms.Label();
      this.Label73 = new System.Windows.Forms.Label();
      this.Label74 = new System.Windows.Forms.Label();
      this.Label75 = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.Label10 = new System.Windows.Forms.Label();
      this.pnlTab4 = new System.Windows.Forms.Panel();
      this.txtHeadlandDistance = new System.Windows.Forms.TextBox();
      this.lstHeadland = new System.Windows.Forms.ListBox();
      this.btnHeadlandDown = new System.Windows.Forms.Button();
      this.btnHeadlandUp = new System.Windows.Forms.Button();
      this.btnUpdateHeadland = new System.Windows.Forms.Button();
      this.Label12 = new System.Windows.Forms.Label();
      this.pnlTab3 = new System.Windows.Forms.Panel();
      this.txtFieldName = new System.Windows.Forms.TextBox();
      this.txtOperationName = new System.Windows.Forms.TextBox();
      this.txtCreator = new System.Windows.Forms.TextBox();
      this.Label2 = new System.Windows.Forms.Label();
      this.Label3 = new System.Windows.Forms.Label();
      this.Label1 = new System.Windows.Forms.Label();
      this.btnLock = new System.Windows.Forms.Button();
      this.pnlEditOperation = new System.Windows.Forms.Panel();
      this.pnlTab = new System.Windows.Forms.Panel();
      this.pnlTab5 = new System.Windows.Forms.Panel();
      this.btnCoverageColor = new System.Windows.Forms.Button();
      this.cbbCoverageTrigger = new System.Windows.Forms.ComboBox();
      this.label8 = new System.Windows.Forms.Label();
      this.chkInvertOpMode = new System.Windows.Forms.CheckBox();
      this.chkOverlapDirection = new System.Windows.Forms.CheckBox();
      this.label6 = new System.Windows.Forms.Label();
      this.chkHideOverlap = new System.Windows.Forms.CheckBox();
      this.label9 = new System.Windows.Forms.Label();
      this.label13 = new System.Windows.Forms.Label();
      this.label11 = new System.Windows.Forms.Label();
      this.btnClearOverlap = new System.Windows.Forms.Button();
      this.pnlTab6 = new System.Windows.Forms.Panel();
      this.label7 = new System.Windows.Forms.Label();
      this.btnTab5 = new System.Windows.Forms.Button();
      this.btnTab4 = new System.Windows.Forms.Button();
      this.btnTab3 = new System.Windows.Forms.Button();
      this.btnTab2 = new System.Windows.Forms.Button();
      this.btnTab1 = new System.Windows.Forms.Button();
      this.btnTab6 = new System.Windows.Forms.Button();
      this.lblManualSprayOffsets = new System.Windows.Forms.Label();
      this.pnlTab2.SuspendLayout();
      this.pnlPattern.SuspendLayout();
      this.pnlTab1.SuspendLayout();
      this.pnlTab4.SuspendLayout();
      this.pnlTab3.SuspendLayout();
      this.pnlEditOperation.SuspendLayout();
      this.pnlTab.SuspendLayout();
      this.pnlTab5.SuspendLayout();
      this.pnlTab6.SuspendLayout();
      this.SuspendLayout();
      // 
      // pnlTab2
      // 
      this.pnlTab2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlTab2.BackColor = System.Drawing.Color.Transparent;
      this.pnlTab2.Controls.Add(this.lblManualSprayOffsets);
      this.pnlTab2.Controls.Add(this.btnRemoveSprayOffset);
      this.pnlTab2.Controls.Add(this.btnAddSprayOffset);
      this.pnlTab2.Controls.Add(this.btnPattern);
      this.pnlTab2.Controls.Add(this.txtSprayerOffset);
      this.pnlTab2.Controls.Add(this.txtSprayerWidth);
      this.pnlTab2.Controls.Add(this.txtWorkWidth);
      this.pnlTab2.Controls.Add(this.pnlPattern);
      this.pnlTab2.Controls.Add(this.Label69);
      this.pnlTab2.Controls.Add(this.label4);
      this.pnlTab2.Controls.Add(this.Label70);
      this.pnlTab2.Controls.Add(this.Label60);
      this.pnlTab2.Location = new System.Drawing.Point(0, 178);
      this.pnlTab2.Name = "pnlTab2";
      this.pnlTab2.Size = new System.Drawing.Size(570, 245);
      this.pnlTab2.TabIndex = 66;
      // 
      // btnRemoveSprayOffset
      // 
      this.btnRemoveSprayOffset.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.btnRemoveSprayOffset.BackColor = System.Drawing.Color.Maroon;
      this.btnRemoveSprayOffset.Font = new System.Drawing.Font("Webdings", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
      this.btnRemoveSprayOffset.ForeColor = System.Drawing.Color.White;
      this.btnRemoveSprayOffset.Location = new System.Drawing.Point(487, 109);
      this.btnRemoveSprayOffset.Name = "btnRemoveSprayOffset";
      this.btnRemoveSprayOffset.Size = new System.Drawing.Size(48, 40);
      this.btnRemoveSprayOffset.TabIndex = 99;
      this.btnRemoveSprayOffset.UseVisualStyleBackColor = false;
      this.btnRemoveSprayOffset.Click += new System.EventHandler(this.btnRemoveSprayOffset_Click);
      // 
      // btnAddSprayOffset
      // 
      this.btnAddSprayOffset.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.btnAddSprayOffset.BackColor = System.Drawing.Color.Maroon;
      this.btnAddSprayOffset.Font = new System.Drawing.Font("Webdings", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
      this.btnAddSprayOffset.ForeColor = System.Drawing.Color.White;
      this.btnAddSprayOffset.Location = new System.Drawing.Point(425, 109);
      this.btnAddSprayOffset.Name = "btnAddSprayOffset";
      this.btnAddSprayOffset.Size = new System.Drawing.Size(48, 40);
      this.btnAddSprayOffset.TabIndex = 98;
      this.btnAddSprayOffset.UseVisualStyleBackColor = false;
      this.btnAddSprayOffset.Click += new System.EventHandler(this.btnAddSprayOffset_Click);
      // 
      // btnPattern
      // 
      this.btnPattern.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.btnPattern.BackColor = System.Drawing.Color.Maroon;
      this.btnPattern.Font = new System.Drawing.Font("Webdings", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
      this.btnPattern.ForeColor = System.Drawing.Color.White;
      this.btnPattern.Location = new System.Drawing.Point(291, 109);
      this.btnPattern.Name = "btnPattern";
      this.btnPattern.Size = new System.Drawing.Size(96, 40);
      this.btnPattern.TabIndex = 97;
      this.btnPattern.UseVisualStyleBackColor = false;
      this.btnPattern.Click += new System.EventHandler(this.btnPattern_Click);
      // 
      // txtSprayerOffset
      // 
      this.txtSprayerOffset.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.txtSprayerOffset.BackColor = System.Drawing.Color.White;
      this.txtSprayerOffset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.txtSprayerOffset.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txtSprayerOffset.Location = new System.Drawing.Point(291, 74);
      this.txtSprayerOffset.Name = "txtSprayerOffset";
      this.txtSprayerOffset.ReadOnly = true;
      this.txtSprayerOffset.Size = new System.Drawing.Size(96, 26);
      this.txtSprayerOffset.TabIndex = 96;
      this.txtSprayerOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.txtSprayerOffset.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtSprayerOffset_MouseDown);
      // 
      // txtSprayerWidth
      // 
      this.txtSprayerWidth.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.txtSprayerWidth.BackColor = System.Drawing.Color.White;
      this.txtSprayerWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.txtSprayerWidth.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txtSprayerWidth.Location = new System.Drawing.Point(291, 42);
      this.txtSprayerWidth.Name = "txtSprayerWidth";
      this.txtSprayerWidth.ReadOnly = true;
      this.txtSprayerWidth.Size = new System.Drawing.Size(96, 26);
      this.txtSprayerWidth.TabIndex = 96;
      this.txtSprayerWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.txtSprayerWidth.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtSprayerWidth_MouseDown);
      // 
      // txtWorkWidth
      // 
      this.txtWorkWidth.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.txtWorkWidth.BackColor = System.Drawing.Color.White;
      this.txtWorkWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.txtWorkWidth.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txtWorkWidth.Location = new System.Drawing.Point(291, 10);
      this.txtWorkWidth.Name = "txtWorkWidth";
      this.txtWorkWidth.ReadOnly = true;
      this.txtWorkWidth.Size = new System.Drawing.Size(96, 26);
      this.txtWorkWidth.TabIndex = 96;
      this.txtWorkWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.txtWorkWidth.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtWorkWidth_MouseDown);
      // 
      // pnlPattern
      // 
      this.pnlPattern.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.pnlPattern.Controls.Add(this.btnTracksBefore);
      this.pnlPattern.Controls.Add(this.btnPathLeft);
      this.pnlPattern.Controls.Add(this.btnPathRight);
      this.pnlPattern.Controls.Add(this.btnTracksAfter);
      this.pnlPattern.Location = new System.Drawing.Point(39, 155);
      this.pnlPattern.Name = "pnlPattern";
      this.pnlPattern.Size = new System.Drawing.Size(496, 88);
      this.pnlPattern.TabIndex = 84;
      this.pnlPattern.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlPattern_Paint);
      // 
      // btnTracksBefore
      // 
      this.btnTracksBefore.BackColor = System.Drawing.Color.Maroon;
      this.btnTracksBefore.Font = new System.Drawing.Font("Monospac821 BT", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnTracksBefore.ForeColor = System.Drawing.Color.White;
      this.btnTracksBefore.Location = new System.Drawing.Point(48, 48);
      this.btnTracksBefore.Name = "btnTracksBefore";
      this.btnTracksBefore.Size = new System.Drawing.Size(56, 32);
      this.btnTracksBefore.TabIndex = 87;
      this.btnTracksBefore.Text = "0";
      this.btnTracksBefore.UseVisualStyleBackColor = false;
      this.btnTracksBefore.Click += new System.EventHandler(this.btnTracksBefore_Click);
      // 
      // btnPathLeft
      // 
      this.btnPathLeft.BackColor = System.Drawing.Color.Maroon;
      this.btnPathLeft.Font = new System.Drawing.Font("Monospac821 BT", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnPathLeft.ForeColor = System.Drawing.Color.White;
      this.btnPathLeft.Location = new System.Drawing.Point(138, 48);
      this.btnPathLeft.Name = "btnPathLeft";
      this.btnPathLeft.Size = new System.Drawing.Size(70, 32);
      this.btnPathLeft.TabIndex = 88;
      this.btnPathLeft.Text = "0 in";
      this.btnPathLeft.UseVisualStyleBackColor = false;
      this.btnPathLeft.Click += new System.EventHandler(this.btnPathLeft_Click);
      // 
      // btnPathRight
      // 
      this.btnPathRight.BackColor = System.Drawing.Color.Maroon;
      this.btnPathRight.Font = new System.Drawing.Font("Monospac821 BT", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnPathRight.ForeColor = System.Drawing.Color.White;
      this.btnPathRight.Location = new System.Drawing.Point(216, 48);
      this.btnPathRight.Name = "btnPathRight";
      this.btnPathRight.Size = new System.Drawing.Size(70, 32);
      this.btnPathRight.TabIndex = 85;
      this.btnPathRight.Text = "0 in";
      this.btnPathRight.UseVisualStyleBackColor = false;
      this.btnPathRight.Click += new System.EventHandler(this.btnPathRight_Click);
      // 
      // btnTracksAfter
      // 
      this.btnTracksAfter.BackColor = System.Drawing.Color.Maroon;
      this.btnTracksAfter.Font = new System.Drawing.Font("Monospac821 BT", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnTracksAfter.ForeColor = System.Drawing.Color.White;
      this.btnTracksAfter.Location = new System.Drawing.Point(344, 48);
      this.btnTracksAfter.Name = "btnTracksAfter";
      this.btnTracksAfter.Size = new System.Drawing.Size(56, 32);
      this.btnTracksAfter.TabIndex = 86;
      this.btnTracksAfter.Text = "0";
      this.btnTracksAfter.UseVisualStyleBackColor = false;
      this.btnTracksAfter.Click += new System.EventHandler(this.btnTracksAfter_Click);
      // 
      // Label69
      // 
      this.Label69.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.Label69.BackColor = System.Drawing.Color.Transparent;
      this.Label69.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Label69.ForeColor = System.Drawing.Color.Black;
      this.Label69.Location = new System.Drawing.Point(41, 11);
      this.Label69.Name = "Label69";
      this.Label69.Size = new System.Drawing.Size(245, 24);
      this.Label69.TabIndex = 82;
      this.Label69.Text = "Werkbreedte:";
      this.Label69.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // label4
      // 
      this.label4.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.label4.BackColor = System.Drawing.Color.Transparent;
      this.label4.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label4.ForeColor = System.Drawing.Color.Black;
      this.label4.Location = new System.Drawing.Point(68, 75);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(218, 24);
      this.label4.TabIndex = 83;
      this.label4.Text = "Offset:";
      this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // Label70
      // 
      this.Label70.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.Label70.BackColor = System.Drawing.Color.Transparent;
      this.Label70.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Label70.ForeColor = System.Drawing.Color.Black;
      this.Label70.Location = new System.Drawing.Point(44, 43);
      this.Label70.Name = "Label70";
      this.Label70.Size = new System.Drawing.Size(242, 24);
      this.Label70.TabIndex = 83;
      this.Label70.Text = "Spuitbreedte:";
      this.Label70.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // Label60
      // 
      this.Label60.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.Label60.BackColor = System.Drawing.Color.Transparent;
      this.Label60.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Label60.ForeColor = System.Drawing.Color.Black;
      this.Label60.Location = new System.Drawing.Point(41, 117);
      this.Label60.Name = "Label60";
      this.Label60.Size = new System.Drawing.Size(245, 24);
      this.Label60.TabIndex = 81;
      this.Label60.Text = "Afwijkend spuitspoor:";
      this.Label60.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // pnlTab1
      // 
      this.pnlTab1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlTab1.BackColor = System.Drawing.Color.Transparent;
      this.pnlTab1.Controls.Add(this.txtNumSwaths);
      this.pnlTab1.Controls.Add(this.lblNumSwaths);
      this.pnlTab1.Controls.Add(this.lblLimitSwaths);
      this.pnlTab1.Controls.Add(this.chkLimitSwaths);
      this.pnlTab1.Controls.Add(this.btnShiftRightLarge);
      this.pnlTab1.Controls.Add(this.Label76);
      this.pnlTab1.Controls.Add(this.txtUserShift);
      this.pnlTab1.Controls.Add(this.txtOffset);
      this.pnlTab1.Controls.Add(this.btnShiftLeftLarge);
      this.pnlTab1.Controls.Add(this.Label71);
      this.pnlTab1.Controls.Add(this.btnShiftRightMedium);
      this.pnlTab1.Controls.Add(this.btnResetOffset);
      this.pnlTab1.Controls.Add(this.btnShiftLeftMedium);
      this.pnlTab1.Controls.Add(this.btnCenterOffset);
      this.pnlTab1.Controls.Add(this.btnShiftRightSmall);
      this.pnlTab1.Controls.Add(this.btnShiftLeftSmall);
      this.pnlTab1.Controls.Add(this.Label72);
      this.pnlTab1.Controls.Add(this.Label73);
      this.pnlTab1.Controls.Add(this.Label74);
      this.pnlTab1.Controls.Add(this.Label75);
      this.pnlTab1.Controls.Add(this.label5);
      this.pnlTab1.Controls.Add(this.Label10);
      this.pnlTab1.Location = new System.Drawing.Point(0, 3);
      this.pnlTab1.Name = "pnlTab1";
      this.pnlTab1.Size = new System.Drawing.Size(570, 160);
      this.pnlTab1.TabIndex = 67;
      // 
      // txtNumSwaths
      // 
      this.txtNumSwaths.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.txtNumSwaths.BackColor = System.Drawing.SystemColors.Window;
      this.txtNumSwaths.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.txtNumSwaths.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txtNumSwaths.ForeColor = System.Drawing.SystemColors.WindowText;
      this.txtNumSwaths.Location = new System.Drawing.Point(432, 121);
      this.txtNumSwaths.Name = "txtNumSwaths";
      this.txtNumSwaths.ReadOnly = true;
      this.txtNumSwaths.Size = new System.Drawing.Size(61, 26);
      this.txtNumSwaths.TabIndex = 117;
      this.txtNumSwaths.Text = "0";
      this.txtNumSwaths.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.txtNumSwaths.Visible = false;
      this.txtNumSwaths.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtNumSwaths_MouseDown);
      // 
      // lblNumSwaths
      // 
      this.lblNumSwaths.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.lblNumSwaths.BackColor = System.Drawing.Color.Transparent;
      this.lblNumSwaths.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblNumSwaths.ForeColor = System.Drawing.Color.Black;
      this.lblNumSwaths.Location = new System.Drawing.Point(335, 122);
      this.lblNumSwaths.Name = "lblNumSwaths";
      this.lblNumSwaths.Size = new System.Drawing.Size(91, 24);
      this.lblNumSwaths.TabIndex = 116;
      this.lblNumSwaths.Text = "Aantal:";
      this.lblNumSwaths.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lblNumSwaths.Visible = false;
      // 
      // lblLimitSwaths
      // 
      this.lblLimitSwaths.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.lblLimitSwaths.BackColor = System.Drawing.Color.Transparent;
      this.lblLimitSwaths.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblLimitSwaths.ForeColor = System.Drawing.Color.Black;
      this.lblLimitSwaths.Location = new System.Drawing.Point(108, 122);
      this.lblLimitSwaths.Name = "lblLimitSwaths";
      this.lblLimitSwaths.Size = new System.Drawing.Size(191, 24);
      this.lblLimitSwaths.TabIndex = 115;
      this.lblLimitSwaths.Text = "Werkgangen limiteren";
      this.lblLimitSwaths.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // chkLimitSwaths
      // 
      this.chkLimitSwaths.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.chkLimitSwaths.Appearance = System.Windows.Forms.Appearance.Button;
      this.chkLimitSwaths.BackColor = System.Drawing.Color.White;
      this.chkLimitSwaths.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.chkLimitSwaths.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold);
      this.chkLimitSwaths.ForeColor = System.Drawing.Color.Black;
      this.chkLimitSwaths.Location = new System.Drawing.Point(68, 119);
      this.chkLimitSwaths.Name = "chkLimitSwaths";
      this.chkLimitSwaths.Size = new System.Drawing.Size(30, 30);
      this.chkLimitSwaths.TabIndex = 111;
      this.chkLimitSwaths.UseVisualStyleBackColor = false;
      this.chkLimitSwaths.CheckedChanged += new System.EventHandler(this.chkLimitSwaths_CheckedChanged);
      // 
      // btnShiftRightLarge
      // 
      this.btnShiftRightLarge.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.btnShiftRightLarge.BackColor = System.Drawing.Color.Maroon;
      this.btnShiftRightLarge.Font = new System.Drawing.Font("Webdings", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
      this.btnShiftRightLarge.ForeColor = System.Drawing.Color.White;
      this.btnShiftRightLarge.Location = new System.Drawing.Point(442, 56);
      this.btnShiftRightLarge.Name = "btnShiftRightLarge";
      this.btnShiftRightLarge.Size = new System.Drawing.Size(48, 40);
      this.btnShiftRightLarge.TabIndex = 87;
      this.btnShiftRightLarge.UseVisualStyleBackColor = false;
      this.btnShiftRightLarge.Click += new System.EventHandler(this.btnShiftRightLarge_Click);
      // 
      // Label76
      // 
      this.Label76.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.Label76.BackColor = System.Drawing.Color.Transparent;
      this.Label76.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Label76.ForeColor = System.Drawing.Color.Black;
      this.Label76.Location = new System.Drawing.Point(442, 96);
      this.Label76.Name = "Label76";
      this.Label76.Size = new System.Drawing.Size(48, 24);
      this.Label76.TabIndex = 83;
      this.Label76.Text = "X";
      this.Label76.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // txtUserShift
      // 
      this.txtUserShift.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.txtUserShift.BackColor = System.Drawing.Color.White;
      this.txtUserShift.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.txtUserShift.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txtUserShift.Location = new System.Drawing.Point(479, 16);
      this.txtUserShift.Name = "txtUserShift";
      this.txtUserShift.ReadOnly = true;
      this.txtUserShift.Size = new System.Drawing.Size(79, 26);
      this.txtUserShift.TabIndex = 96;
      this.txtUserShift.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.txtUserShift.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtUserShift_MouseDown);
      // 
      // txtOffset
      // 
      this.txtOffset.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.txtOffset.BackColor = System.Drawing.Color.White;
      this.txtOffset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.txtOffset.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txtOffset.Location = new System.Drawing.Point(232, 16);
      this.txtOffset.Name = "txtOffset";
      this.txtOffset.ReadOnly = true;
      this.txtOffset.Size = new System.Drawing.Size(96, 26);
      this.txtOffset.TabIndex = 96;
      this.txtOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.txtOffset.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtOffset_MouseDown);
      // 
      // btnShiftLeftLarge
      // 
      this.btnShiftLeftLarge.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.btnShiftLeftLarge.BackColor = System.Drawing.Color.Maroon;
      this.btnShiftLeftLarge.Font = new System.Drawing.Font("Webdings", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
      this.btnShiftLeftLarge.ForeColor = System.Drawing.Color.White;
      this.btnShiftLeftLarge.Location = new System.Drawing.Point(78, 56);
      this.btnShiftLeftLarge.Name = "btnShiftLeftLarge";
      this.btnShiftLeftLarge.Size = new System.Drawing.Size(48, 40);
      this.btnShiftLeftLarge.TabIndex = 86;
      this.btnShiftLeftLarge.UseVisualStyleBackColor = false;
      this.btnShiftLeftLarge.Click += new System.EventHandler(this.btnShiftLeftLarge_Click);
      // 
      // Label71
      // 
      this.Label71.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.Label71.BackColor = System.Drawing.Color.Transparent;
      this.Label71.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Label71.ForeColor = System.Drawing.Color.Black;
      this.Label71.Location = new System.Drawing.Point(78, 96);
      this.Label71.Name = "Label71";
      this.Label71.Size = new System.Drawing.Size(48, 24);
      this.Label71.TabIndex = 81;
      this.Label71.Text = "X";
      this.Label71.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // btnShiftRightMedium
      // 
      this.btnShiftRightMedium.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.btnShiftRightMedium.BackColor = System.Drawing.Color.Maroon;
      this.btnShiftRightMedium.Font = new System.Drawing.Font("Webdings", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
      this.btnShiftRightMedium.ForeColor = System.Drawing.Color.White;
      this.btnShiftRightMedium.Location = new System.Drawing.Point(388, 56);
      this.btnShiftRightMedium.Name = "btnShiftRightMedium";
      this.btnShiftRightMedium.Size = new System.Drawing.Size(48, 40);
      this.btnShiftRightMedium.TabIndex = 88;
      this.btnShiftRightMedium.UseVisualStyleBackColor = false;
      this.btnShiftRightMedium.Click += new System.EventHandler(this.btnShiftRightMedium_Click);
      // 
      // btnResetOffset
      // 
      this.btnResetOffset.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.btnResetOffset.BackColor = System.Drawing.Color.Maroon;
      this.btnResetOffset.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnResetOffset.ForeColor = System.Drawing.Color.White;
      this.btnResetOffset.Location = new System.Drawing.Point(334, 10);
      this.btnResetOffset.Name = "btnResetOffset";
      this.btnResetOffset.Size = new System.Drawing.Size(48, 40);
      this.btnResetOffset.TabIndex = 76;
      this.btnResetOffset.Text = "CE";
      this.btnResetOffset.UseVisualStyleBackColor = false;
      this.btnResetOffset.Click += new System.EventHandler(this.btnResetOffset_Click);
      // 
      // btnShiftLeftMedium
      // 
      this.btnShiftLeftMedium.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.btnShiftLeftMedium.BackColor = System.Drawing.Color.Maroon;
      this.btnShiftLeftMedium.Font = new System.Drawing.Font("Webdings", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
      this.btnShiftLeftMedium.ForeColor = System.Drawing.Color.White;
      this.btnShiftLeftMedium.Location = new System.Drawing.Point(132, 56);
      this.btnShiftLeftMedium.Name = "btnShiftLeftMedium";
      this.btnShiftLeftMedium.Size = new System.Drawing.Size(48, 40);
      this.btnShiftLeftMedium.TabIndex = 90;
      this.btnShiftLeftMedium.UseVisualStyleBackColor = false;
      this.btnShiftLeftMedium.Click += new System.EventHandler(this.btnShiftLeftMedium_Click);
      // 
      // btnCenterOffset
      // 
      this.btnCenterOffset.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.btnCenterOffset.BackColor = System.Drawing.Color.Maroon;
      this.btnCenterOffset.Font = new System.Drawing.Font("Webdings", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
      this.btnCenterOffset.ForeColor = System.Drawing.Color.White;
      this.btnCenterOffset.Location = new System.Drawing.Point(260, 56);
      this.btnCenterOffset.Name = "btnCenterOffset";
      this.btnCenterOffset.Size = new System.Drawing.Size(48, 40);
      this.btnCenterOffset.TabIndex = 89;
      this.btnCenterOffset.UseVisualStyleBackColor = false;
      this.btnCenterOffset.Click += new System.EventHandler(this.btnCenterOffset_Click);
      // 
      // btnShiftRightSmall
      // 
      this.btnShiftRightSmall.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.btnShiftRightSmall.BackColor = System.Drawing.Color.Maroon;
      this.btnShiftRightSmall.Font = new System.Drawing.Font("Webdings", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
      this.btnShiftRightSmall.ForeColor = System.Drawing.Color.White;
      this.btnShiftRightSmall.Location = new System.Drawing.Point(334, 56);
      this.btnShiftRightSmall.Name = "btnShiftRightSmall";
      this.btnShiftRightSmall.Size = new System.Drawing.Size(48, 40);
      this.btnShiftRightSmall.TabIndex = 89;
      this.btnShiftRightSmall.UseVisualStyleBackColor = false;
      this.btnShiftRightSmall.Click += new System.EventHandler(this.btnShiftRightSmall_Click);
      // 
      // btnShiftLeftSmall
      // 
      this.btnShiftLeftSmall.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.btnShiftLeftSmall.BackColor = System.Drawing.Color.Maroon;
      this.btnShiftLeftSmall.Font = new System.Drawing.Font("Webdings", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
      this.btnShiftLeftSmall.ForeColor = System.Drawing.Color.White;
      this.btnShiftLeftSmall.Location = new System.Drawing.Point(186, 56);
      this.btnShiftLeftSmall.Name = "btnShiftLeftSmall";
      this.btnShiftLeftSmall.Size = new System.Drawing.Size(48, 40);
      this.btnShiftLeftSmall.TabIndex = 85;
      this.btnShiftLeftSmall.UseVisualStyleBackColor = false;
      this.btnShiftLeftSmall.Click += new System.EventHandler(this.btnShiftLeftSmall_Click);
      // 
      // Label72
      // 
      this.Label72.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.Label72.BackColor = System.Drawing.Color.Transparent;
      this.Label72.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Label72.ForeColor = System.Drawing.Color.Black;
      this.Label72.Location = new System.Drawing.Point(132, 96);
      this.Label72.Name = "Label72";
      this.Label72.Size = new System.Drawing.Size(48, 24);
      this.Label72.TabIndex = 80;
      this.Label72.Text = "0,25";
      this.Label72.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // Label73
      // 
      this.Label73.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.Label73.BackColor = System.Drawing.Color.Transparent;
      this.Label73.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Label73.ForeColor = System.Drawing.Color.Black;
      this.Label73.Location = new System.Drawing.Point(186, 96);
      this.Label73.Name = "Label73";
      this.Label73.Size = new System.Drawing.Size(48, 24);
      this.Label73.TabIndex = 78;
      this.Label73.Text = "0,005";
      this.Label73.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // Label74
      // 
      this.Label74.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.Label74.BackColor = System.Drawing.Color.Transparent;
      this.Label74.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Label74.ForeColor = System.Drawing.Color.Black;
      this.Label74.Location = new System.Drawing.Point(334, 96);
      this.Label74.Name = "Label74";
      this.Label74.Size = new System.Drawing.Size(48, 24);
      this.Label74.TabIndex = 84;
      this.Label74.Text = "0,005";
      this.Label74.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // Label75
      // 
      this.Label75.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.Label75.BackColor = System.Drawing.Color.Transparent;
      this.Label75.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Label75.ForeColor = System.Drawing.Color.Black;
      this.Label75.Location = new System.Drawing.Point(388, 96);
      this.Label75.Name = "Label75";
      this.Label75.Size = new System.Drawing.Size(48, 24);
      this.Label75.TabIndex = 82;
      this.Label75.Text = "0,25";
      this.Label75.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // label5
      // 
      this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.label5.BackColor = System.Drawing.Color.Transparent;
      this.label5.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label5.ForeColor = System.Drawing.Color.Black;
      this.label5.Location = new System.Drawing.Point(427, 18);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(46, 24);
      this.label5.TabIndex = 92;
      this.label5.Text = "X:";
      this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // Label10
      // 
      this.Label10.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.Label10.BackColor = System.Drawing.Color.Transparent;
      this.Label10.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Label10.ForeColor = System.Drawing.Color.Black;
      this.Label10.Location = new System.Drawing.Point(81, 16);
      this.Label10.Name = "Label10";
      this.Label10.Size = new System.Drawing.Size(145, 24);
      this.Label10.TabIndex = 92;
      this.Label10.Text = "Verschuiven:";
      this.Label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // pnlTab4
      // 
      this.pnlTab4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlTab4.BackColor = System.Drawing.Color.Transparent;
      this.pnlTab4.Controls.Add(this.txtHeadlandDistance);
      this.pnlTab4.Controls.Add(this.lstHeadland);
      this.pnlTab4.Controls.Add(this.btnHeadlandDown);
      this.pnlTab4.Controls.Add(this.btnHeadlandUp);
      this.pnlTab4.Controls.Add(this.btnUpdateHeadland);
      this.pnlTab4.Controls.Add(this.Label12);
      this.pnlTab4.Location = new System.Drawing.Point(0, 602);
      this.pnlTab4.Name = "pnlTab4";
      this.pnlTab4.Size = new System.Drawing.Size(570, 160);
      this.pnlTab4.TabIndex = 68;
      // 
      // txtHeadlandDistance
      // 
      this.txtHeadlandDistance.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.txtHeadlandDistance.BackColor = System.Drawing.Color.White;
      this.txtHeadlandDistance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.txtHeadlandDistance.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txtHeadlandDistance.Location = new System.Drawing.Point(439, 10);
      this.txtHeadlandDistance.Name = "txtHeadlandDistance";
      this.txtHeadlandDistance.ReadOnly = true;
      this.txtHeadlandDistance.Size = new System.Drawing.Size(96, 26);
      this.txtHeadlandDistance.TabIndex = 97;
      this.txtHeadlandDistance.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtHeadlandDistance_MouseDown);
      // 
      // lstHeadland
      // 
      this.lstHeadland.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.lstHeadland.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lstHeadland.ItemHeight = 18;
      this.lstHeadland.Location = new System.Drawing.Point(37, 10);
      this.lstHeadland.Name = "lstHeadland";
      this.lstHeadland.Size = new System.Drawing.Size(152, 130);
      this.lstHeadland.TabIndex = 94;
      this.lstHeadland.TabStop = false;
      this.lstHeadland.SelectedIndexChanged += new System.EventHandler(this.lstHeadland_SelectedIndexChanged);
      // 
      // btnHeadlandDown
      // 
      this.btnHeadlandDown.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.btnHeadlandDown.BackColor = System.Drawing.Color.Maroon;
      this.btnHeadlandDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnHeadlandDown.ForeColor = System.Drawing.Color.White;
      this.btnHeadlandDown.Location = new System.Drawing.Point(206, 100);
      this.btnHeadlandDown.Name = "btnHeadlandDown";
      this.btnHeadlandDown.Size = new System.Drawing.Size(56, 40);
      this.btnHeadlandDown.TabIndex = 93;
      this.btnHeadlandDown.UseVisualStyleBackColor = false;
      this.btnHeadlandDown.Click += new System.EventHandler(this.btnHeadlandDown_Click);
      // 
      // btnHeadlandUp
      // 
      this.btnHeadlandUp.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.btnHeadlandUp.BackColor = System.Drawing.Color.Maroon;
      this.btnHeadlandUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnHeadlandUp.ForeColor = System.Drawing.Color.White;
      this.btnHeadlandUp.Location = new System.Drawing.Point(206, 10);
      this.btnHeadlandUp.Name = "btnHeadlandUp";
      this.btnHeadlandUp.Size = new System.Drawing.Size(56, 40);
      this.btnHeadlandUp.TabIndex = 92;
      this.btnHeadlandUp.UseVisualStyleBackColor = false;
      this.btnHeadlandUp.Click += new System.EventHandler(this.btnHeadlandUp_Click);
      // 
      // btnUpdateHeadland
      // 
      this.btnUpdateHeadland.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.btnUpdateHeadland.BackColor = System.Drawing.Color.Maroon;
      this.btnUpdateHeadland.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnUpdateHeadland.ForeColor = System.Drawing.Color.White;
      this.btnUpdateHeadland.Location = new System.Drawing.Point(348, 64);
      this.btnUpdateHeadland.Name = "btnUpdateHeadland";
      this.btnUpdateHeadland.Size = new System.Drawing.Size(136, 40);
      this.btnUpdateHeadland.TabIndex = 76;
      this.btnUpdateHeadland.Text = "BIJWERKEN";
      this.btnUpdateHeadland.UseVisualStyleBackColor = false;
      this.btnUpdateHeadland.Click += new System.EventHandler(this.btnUpdateHeadland_Click);
      // 
      // Label12
      // 
      this.Label12.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.Label12.BackColor = System.Drawing.Color.Transparent;
      this.Label12.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Label12.ForeColor = System.Drawing.Color.Black;
      this.Label12.Location = new System.Drawing.Point(266, 11);
      this.Label12.Name = "Label12";
      this.Label12.Size = new System.Drawing.Size(170, 24);
      this.Label12.TabIndex = 78;
      this.Label12.Text = "Breite Vorgewendes:";
      this.Label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // pnlTab3
      // 
      this.pnlTab3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlTab3.BackColor = System.Drawing.Color.Transparent;
      this.pnlTab3.Controls.Add(this.txtFieldName);
      this.pnlTab3.Controls.Add(this.txtOperationName);
      this.pnlTab3.Controls.Add(this.txtCreator);
      this.pnlTab3.Controls.Add(this.Label2);
      this.pnlTab3.Controls.Add(this.Label3);
      this.pnlTab3.Controls.Add(this.Label1);
      this.pnlTab3.Location = new System.Drawing.Point(0, 436);
      this.pnlTab3.Name = "pnlTab3";
      this.pnlTab3.Size = new System.Drawing.Size(570, 160);
      this.pnlTab3.TabIndex = 69;
      // 
      // txtFieldName
      // 
      this.txtFieldName.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.txtFieldName.BackColor = System.Drawing.Color.White;
      this.txtFieldName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.txtFieldName.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txtFieldName.Location = new System.Drawing.Point(255, 33);
      this.txtFieldName.Name = "txtFieldName";
      this.txtFieldName.ReadOnly = true;
      this.txtFieldName.Size = new System.Drawing.Size(218, 26);
      this.txtFieldName.TabIndex = 96;
      this.txtFieldName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtFieldName_MouseDown);
      // 
      // txtOperationName
      // 
      this.txtOperationName.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.txtOperationName.BackColor = System.Drawing.Color.White;
      this.txtOperationName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.txtOperationName.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txtOperationName.Location = new System.Drawing.Point(255, 65);
      this.txtOperationName.Name = "txtOperationName";
      this.txtOperationName.ReadOnly = true;
      this.txtOperationName.Size = new System.Drawing.Size(218, 26);
      this.txtOperationName.TabIndex = 96;
      this.txtOperationName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtOperationName_MouseDown);
      // 
      // txtCreator
      // 
      this.txtCreator.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.txtCreator.BackColor = System.Drawing.Color.White;
      this.txtCreator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.txtCreator.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txtCreator.Location = new System.Drawing.Point(255, 97);
      this.txtCreator.Name = "txtCreator";
      this.txtCreator.ReadOnly = true;
      this.txtCreator.Size = new System.Drawing.Size(218, 26);
      this.txtCreator.TabIndex = 96;
      this.txtCreator.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtCreator_MouseDown);
      // 
      // Label2
      // 
      this.Label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.Label2.BackColor = System.Drawing.Color.Transparent;
      this.Label2.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Label2.ForeColor = System.Drawing.Color.Black;
      this.Label2.Location = new System.Drawing.Point(39, 98);
      this.Label2.Name = "Label2";
      this.Label2.Size = new System.Drawing.Size(210, 24);
      this.Label2.TabIndex = 95;
      this.Label2.Text = "Aangemaakt door:";
      this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // Label3
      // 
      this.Label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.Label3.BackColor = System.Drawing.Color.Transparent;
      this.Label3.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Label3.ForeColor = System.Drawing.Color.Black;
      this.Label3.Location = new System.Drawing.Point(39, 34);
      this.Label3.Name = "Label3";
      this.Label3.Size = new System.Drawing.Size(210, 24);
      this.Label3.TabIndex = 95;
      this.Label3.Text = "Perceel:";
      this.Label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // Label1
      // 
      this.Label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.Label1.BackColor = System.Drawing.Color.Transparent;
      this.Label1.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Label1.ForeColor = System.Drawing.Color.Black;
      this.Label1.Location = new System.Drawing.Point(39, 66);
      this.Label1.Name = "Label1";
      this.Label1.Size = new System.Drawing.Size(210, 24);
      this.Label1.TabIndex = 95;
      this.Label1.Text = "Bewerking:";
      this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // btnLock
      // 
      this.btnLock.BackColor = System.Drawing.Color.Maroon;
      this.btnLock.Font = new System.Drawing.Font("Webdings", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
      this.btnLock.ForeColor = System.Drawing.Color.White;
      this.btnLock.Location = new System.Drawing.Point(183, 21);
      this.btnLock.Name = "btnLock";
      this.btnLock.Size = new System.Drawing.Size(48, 48);
      this.btnLock.TabIndex = 89;
      this.btnLock.UseVisualStyleBackColor = false;
      this.btnLock.Click += new System.EventHandler(this.btnLock_Click);
      // 
      // pnlEditOperation
      // 
      this.pnlEditOperation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlEditOperation.Controls.Add(this.pnlTab);
      this.pnlEditOperation.Controls.Add(this.btnTab5);
      this.pnlEditOperation.Controls.Add(this.btnTab4);
      this.pnlEditOperation.Controls.Add(this.btnTab3);
      this.pnlEditOperation.Controls.Add(this.btnTab2);
      this.pnlEditOperation.Controls.Add(this.btnTab1);
      this.pnlEditOperation.Controls.Add(this.btnTab6);
      this.pnlEditOperation.Location = new System.Drawing.Point(0, 0);
      this.pnlEditOperation.Name = "pnlEditOperation";
      this.pnlEditOperation.Size = new System.Drawing.Size(600, 1261);
      this.pnlEditOperation.TabIndex = 70;
      this.pnlEditOperation.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlEditOperation_Paint);
      // 
      // pnlTab
      // 
      this.pnlTab.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlTab.BackColor = System.Drawing.SystemColors.ControlDark;
      this.pnlTab.Controls.Add(this.pnlTab5);
      this.pnlTab.Controls.Add(this.pnlTab1);
      this.pnlTab.Controls.Add(this.pnlTab2);
      this.pnlTab.Controls.Add(this.pnlTab4);
      this.pnlTab.Controls.Add(this.pnlTab6);
      this.pnlTab.Controls.Add(this.pnlTab3);
      this.pnlTab.Location = new System.Drawing.Point(16, 64);
      this.pnlTab.Name = "pnlTab";
      this.pnlTab.Size = new System.Drawing.Size(570, 1155);
      this.pnlTab.TabIndex = 70;
      this.pnlTab.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlTab_Paint);
      // 
      // pnlTab5
      // 
      this.pnlTab5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlTab5.BackColor = System.Drawing.Color.Transparent;
      this.pnlTab5.Controls.Add(this.btnCoverageColor);
      this.pnlTab5.Controls.Add(this.cbbCoverageTrigger);
      this.pnlTab5.Controls.Add(this.label8);
      this.pnlTab5.Controls.Add(this.chkInvertOpMode);
      this.pnlTab5.Controls.Add(this.chkOverlapDirection);
      this.pnlTab5.Controls.Add(this.label6);
      this.pnlTab5.Controls.Add(this.chkHideOverlap);
      this.pnlTab5.Controls.Add(this.label9);
      this.pnlTab5.Controls.Add(this.label13);
      this.pnlTab5.Controls.Add(this.label11);
      this.pnlTab5.Controls.Add(this.btnClearOverlap);
      this.pnlTab5.Location = new System.Drawing.Point(0, 969);
      this.pnlTab5.Name = "pnlTab5";
      this.pnlTab5.Size = new System.Drawing.Size(570, 160);
      this.pnlTab5.TabIndex = 70;
      // 
      // btnCoverageColor
      // 
      this.btnCoverageColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnCoverageColor.BackColor = System.Drawing.Color.Maroon;
      this.btnCoverageColor.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnCoverageColor.ForeColor = System.Drawing.Color.White;
      this.btnCoverageColor.Location = new System.Drawing.Point(501, 21);
      this.btnCoverageColor.Name = "btnCoverageColor";
      this.btnCoverageColor.Size = new System.Drawing.Size(48, 48);
      this.btnCoverageColor.TabIndex = 111;
      this.btnCoverageColor.UseVisualStyleBackColor = false;
      this.btnCoverageColor.Click += new System.EventHandler(this.btnCoverageColor_Click);
      // 
      // cbbCoverageTrigger
      // 
      this.cbbCoverageTrigger.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.cbbCoverageTrigger.BackColor = System.Drawing.SystemColors.Window;
      this.cbbCoverageTrigger.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbbCoverageTrigger.Font = new System.Drawing.Font("Monospac821 BT", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cbbCoverageTrigger.ForeColor = System.Drawing.SystemColors.WindowText;
      this.cbbCoverageTrigger.FormattingEnabled = true;
      this.cbbCoverageTrigger.Location = new System.Drawing.Point(269, 88);
      this.cbbCoverageTrigger.Name = "cbbCoverageTrigger";
      this.cbbCoverageTrigger.Size = new System.Drawing.Size(150, 37);
      this.cbbCoverageTrigger.TabIndex = 71;
      this.cbbCoverageTrigger.SelectedIndexChanged += new System.EventHandler(this.cbbCoverageTrigger_SelectedIndexChanged);
      // 
      // label8
      // 
      this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.label8.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold);
      this.label8.ForeColor = System.Drawing.Color.Black;
      this.label8.Location = new System.Drawing.Point(177, 82);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(86, 48);
      this.label8.TabIndex = 72;
      this.label8.Text = "Trigger:";
      this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // chkInvertOpMode
      // 
      this.chkInvertOpMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.chkInvertOpMode.Appearance = System.Windows.Forms.Appearance.Button;
      this.chkInvertOpMode.BackColor = System.Drawing.Color.White;
      this.chkInvertOpMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.chkInvertOpMode.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold);
      this.chkInvertOpMode.ForeColor = System.Drawing.Color.Black;
      this.chkInvertOpMode.Location = new System.Drawing.Point(519, 91);
      this.chkInvertOpMode.Name = "chkInvertOpMode";
      this.chkInvertOpMode.Size = new System.Drawing.Size(30, 30);
      this.chkInvertOpMode.TabIndex = 109;
      this.chkInvertOpMode.UseVisualStyleBackColor = false;
      this.chkInvertOpMode.CheckedChanged += new System.EventHandler(this.chkInvertOpMode_CheckedChanged);
      // 
      // chkOverlapDirection
      // 
      this.chkOverlapDirection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.chkOverlapDirection.Appearance = System.Windows.Forms.Appearance.Button;
      this.chkOverlapDirection.BackColor = System.Drawing.Color.White;
      this.chkOverlapDirection.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.chkOverlapDirection.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold);
      this.chkOverlapDirection.ForeColor = System.Drawing.Color.Black;
      this.chkOverlapDirection.Location = new System.Drawing.Point(454, 30);
      this.chkOverlapDirection.Name = "chkOverlapDirection";
      this.chkOverlapDirection.Size = new System.Drawing.Size(30, 30);
      this.chkOverlapDirection.TabIndex = 109;
      this.chkOverlapDirection.UseVisualStyleBackColor = false;
      this.chkOverlapDirection.CheckedChanged += new System.EventHandler(this.chkOverlapDirection_CheckedChanged);
      // 
      // label6
      // 
      this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.label6.BackColor = System.Drawing.Color.Transparent;
      this.label6.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label6.ForeColor = System.Drawing.Color.Black;
      this.label6.Location = new System.Drawing.Point(206, 21);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(242, 48);
      this.label6.TabIndex = 110;
      this.label6.Text = "Color based on driving direction:";
      this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // chkHideOverlap
      // 
      this.chkHideOverlap.Appearance = System.Windows.Forms.Appearance.Button;
      this.chkHideOverlap.BackColor = System.Drawing.Color.White;
      this.chkHideOverlap.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.chkHideOverlap.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold);
      this.chkHideOverlap.ForeColor = System.Drawing.Color.Black;
      this.chkHideOverlap.Location = new System.Drawing.Point(111, 91);
      this.chkHideOverlap.Name = "chkHideOverlap";
      this.chkHideOverlap.Size = new System.Drawing.Size(30, 30);
      this.chkHideOverlap.TabIndex = 109;
      this.chkHideOverlap.UseVisualStyleBackColor = false;
      this.chkHideOverlap.CheckedChanged += new System.EventHandler(this.chkHideOverlap_CheckedChanged);
      // 
      // label9
      // 
      this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.label9.AutoEllipsis = true;
      this.label9.BackColor = System.Drawing.Color.Transparent;
      this.label9.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label9.ForeColor = System.Drawing.Color.Black;
      this.label9.Location = new System.Drawing.Point(436, 82);
      this.label9.Name = "label9";
      this.label9.Size = new System.Drawing.Size(82, 48);
      this.label9.TabIndex = 110;
      this.label9.Text = "Inverteren:";
      this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // label13
      // 
      this.label13.AutoEllipsis = true;
      this.label13.BackColor = System.Drawing.Color.Transparent;
      this.label13.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label13.ForeColor = System.Drawing.Color.Black;
      this.label13.Location = new System.Drawing.Point(23, 82);
      this.label13.Name = "label13";
      this.label13.Size = new System.Drawing.Size(82, 48);
      this.label13.TabIndex = 110;
      this.label13.Text = "Verbergen:";
      this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // label11
      // 
      this.label11.AutoEllipsis = true;
      this.label11.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold);
      this.label11.ForeColor = System.Drawing.Color.Black;
      this.label11.Location = new System.Drawing.Point(23, 21);
      this.label11.Name = "label11";
      this.label11.Size = new System.Drawing.Size(75, 48);
      this.label11.TabIndex = 108;
      this.label11.Text = "Wissen:";
      this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // btnClearOverlap
      // 
      this.btnClearOverlap.BackColor = System.Drawing.Color.Maroon;
      this.btnClearOverlap.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnClearOverlap.ForeColor = System.Drawing.Color.White;
      this.btnClearOverlap.Location = new System.Drawing.Point(104, 21);
      this.btnClearOverlap.Name = "btnClearOverlap";
      this.btnClearOverlap.Size = new System.Drawing.Size(48, 48);
      this.btnClearOverlap.TabIndex = 107;
      this.btnClearOverlap.UseVisualStyleBackColor = false;
      this.btnClearOverlap.Click += new System.EventHandler(this.btnClearOverlap_Click);
      // 
      // pnlTab6
      // 
      this.pnlTab6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlTab6.BackColor = System.Drawing.Color.Transparent;
      this.pnlTab6.Controls.Add(this.label7);
      this.pnlTab6.Controls.Add(this.btnLock);
      this.pnlTab6.Location = new System.Drawing.Point(0, 787);
      this.pnlTab6.Name = "pnlTab6";
      this.pnlTab6.Size = new System.Drawing.Size(570, 160);
      this.pnlTab6.TabIndex = 69;
      // 
      // label7
      // 
      this.label7.BackColor = System.Drawing.Color.Transparent;
      this.label7.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label7.ForeColor = System.Drawing.Color.Black;
      this.label7.Location = new System.Drawing.Point(23, 21);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(154, 48);
      this.label7.TabIndex = 95;
      this.label7.Text = "Lock operation:";
      this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // btnTab5
      // 
      this.btnTab5.BackColor = System.Drawing.SystemColors.ControlDark;
      this.btnTab5.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnTab5.ForeColor = System.Drawing.SystemColors.ControlText;
      this.btnTab5.Location = new System.Drawing.Point(354, 24);
      this.btnTab5.Name = "btnTab5";
      this.btnTab5.Size = new System.Drawing.Size(67, 45);
      this.btnTab5.TabIndex = 69;
      this.btnTab5.UseVisualStyleBackColor = false;
      this.btnTab5.Click += new System.EventHandler(this.btnTab5_Click);
      // 
      // btnTab4
      // 
      this.btnTab4.BackColor = System.Drawing.SystemColors.ControlDark;
      this.btnTab4.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnTab4.ForeColor = System.Drawing.SystemColors.ControlText;
      this.btnTab4.Location = new System.Drawing.Point(272, 24);
      this.btnTab4.Name = "btnTab4";
      this.btnTab4.Size = new System.Drawing.Size(67, 45);
      this.btnTab4.TabIndex = 69;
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
      this.btnTab3.TabIndex = 69;
      this.btnTab3.UseVisualStyleBackColor = false;
      this.btnTab3.Click += new System.EventHandler(this.btnTab3_Click);
      // 
      // btnTab2
      // 
      this.btnTab2.BackColor = System.Drawing.SystemColors.ControlDark;
      this.btnTab2.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnTab2.ForeColor = System.Drawing.SystemColors.ControlText;
      this.btnTab2.Location = new System.Drawing.Point(108, 24);
      this.btnTab2.Name = "btnTab2";
      this.btnTab2.Size = new System.Drawing.Size(67, 45);
      this.btnTab2.TabIndex = 69;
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
      this.btnTab1.TabIndex = 68;
      this.btnTab1.UseVisualStyleBackColor = false;
      this.btnTab1.Click += new System.EventHandler(this.btnTab1_Click);
      // 
      // btnTab6
      // 
      this.btnTab6.BackColor = System.Drawing.SystemColors.ControlDark;
      this.btnTab6.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnTab6.ForeColor = System.Drawing.SystemColors.ControlText;
      this.btnTab6.Location = new System.Drawing.Point(436, 24);
      this.btnTab6.Name = "btnTab6";
      this.btnTab6.Size = new System.Drawing.Size(67, 45);
      this.btnTab6.TabIndex = 71;
      this.btnTab6.UseVisualStyleBackColor = false;
      this.btnTab6.Click += new System.EventHandler(this.btnTab6_Click);
      // 
      // lblManualSprayOffsets
      // 
      this.lblManualSprayOffsets.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.lblManualSprayOffsets.BackColor = System.Drawing.Color.Transparent;
      this.lblManualSprayOffsets.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblManualSprayOffsets.ForeColor = System.Drawing.Color.Black;
      this.lblManualSprayOffsets.Location = new System.Drawing.Point(535, 117);
      this.lblManualSprayOffsets.Name = "lblManualSprayOffsets";
      this.lblManualSprayOffsets.Size = new System.Drawing.Size(32, 24);
      this.lblManualSprayOffsets.TabIndex = 100;
      this.lblManualSprayOffsets.Text = "(0)";
      this.lblManualSprayOffsets.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // ucEditOperation
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.pnlEditOperation);
      this.Name = "ucEditOperation";
      this.Size = new System.Drawing.Size(600, 1330);
      this.Load += new System.EventHandler(this.ucEditOperation_Load);
      this.Disposed += new System.EventHandler(this.ucEditOperation_Disposed);
      this.pnlTab2.ResumeLayout(false);
      this.pnlTab2.PerformLayout();
      this.pnlPattern.ResumeLayout(false);
      this.pnlTab1.ResumeLayout(false);
      this.pnlTab1.PerformLayout();
      this.pnlTab4.ResumeLayout(false);
      this.pnlTab4.PerformLayout();
      this.pnlTab3.ResumeLayout(false);
      this.pnlTab3.PerformLayout();
      this.pnlEditOperation.ResumeLayout(false);
      this.pnlTab.ResumeLayout(false);
      this.pnlTab5.ResumeLayout(false);
      this.pnlTab6.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion

    internal System.Windows.Forms.Panel pnlTab2;
    internal System.Windows.Forms.Panel pnlPattern;
    internal System.Windows.Forms.Button btnTracksBefore;
    internal System.Windows.Forms.Button btnPathLeft;
    internal System.Windows.Forms.Button btnPathRight;
    internal System.Windows.Forms.Button btnTracksAfter;
    internal System.Windows.Forms.Label Label69;
    internal System.Windows.Forms.Label Label70;
    internal System.Windows.Forms.Label Label60;
    internal System.Windows.Forms.Panel pnlTab1;
    internal System.Windows.Forms.Button btnShiftRightLarge;
    internal System.Windows.Forms.Label Label76;
    internal System.Windows.Forms.Button btnShiftLeftLarge;
    internal System.Windows.Forms.Label Label71;
    internal System.Windows.Forms.Button btnShiftRightMedium;
    internal System.Windows.Forms.Button btnShiftLeftMedium;
    internal System.Windows.Forms.Button btnCenterOffset;
    internal System.Windows.Forms.Button btnShiftRightSmall;
    internal System.Windows.Forms.Button btnShiftLeftSmall;
    internal System.Windows.Forms.Label Label72;
    internal System.Windows.Forms.Label Label73;
    internal System.Windows.Forms.Label Label74;
    internal System.Windows.Forms.Label Label75;
    internal System.Windows.Forms.Label Label10;
    internal System.Windows.Forms.Panel pnlTab4;
    internal System.Windows.Forms.ListBox lstHeadland;
    internal System.Windows.Forms.Button btnHeadlandDown;
    internal System.Windows.Forms.Button btnHeadlandUp;
    internal System.Windows.Forms.Button btnUpdateHeadland;
    internal System.Windows.Forms.Panel pnlTab3;
    internal System.Windows.Forms.Label Label2;
    internal System.Windows.Forms.Label Label1;
    internal System.Windows.Forms.Label Label12;
    internal System.Windows.Forms.Label Label3;
    private System.Windows.Forms.TextBox txtCreator;
    private System.Windows.Forms.TextBox txtFieldName;
    private System.Windows.Forms.TextBox txtOperationName;
    private System.Windows.Forms.TextBox txtWorkWidth;
    private System.Windows.Forms.TextBox txtSprayerWidth;
    internal System.Windows.Forms.Button btnPattern;
    private System.Windows.Forms.TextBox txtHeadlandDistance;
    private System.Windows.Forms.Panel pnlEditOperation;
    private System.Windows.Forms.Button btnTab2;
    private System.Windows.Forms.Button btnTab1;
    private System.Windows.Forms.Button btnTab4;
    private System.Windows.Forms.Button btnTab3;
    private System.Windows.Forms.Panel pnlTab;
    internal System.Windows.Forms.Button btnResetOffset;
    private System.Windows.Forms.TextBox txtSprayerOffset;
    internal System.Windows.Forms.Label label4;
    private System.Windows.Forms.TextBox txtOffset;
    private System.Windows.Forms.TextBox txtUserShift;
    internal System.Windows.Forms.Label label5;
    private System.Windows.Forms.CheckBox chkLimitSwaths;
    internal System.Windows.Forms.Label lblLimitSwaths;
    internal System.Windows.Forms.Label lblNumSwaths;
    private System.Windows.Forms.TextBox txtNumSwaths;
    internal System.Windows.Forms.Button btnLock;
    private System.Windows.Forms.Button btnTab5;
    internal System.Windows.Forms.Panel pnlTab6;
    internal System.Windows.Forms.Label label7;
    internal System.Windows.Forms.Button btnAddSprayOffset;
    internal System.Windows.Forms.Button btnRemoveSprayOffset;
    private System.Windows.Forms.Button btnTab6;
    internal System.Windows.Forms.Panel pnlTab5;
    private System.Windows.Forms.CheckBox chkHideOverlap;
    internal System.Windows.Forms.Label label13;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.Button btnClearOverlap;
    private System.Windows.Forms.CheckBox chkOverlapDirection;
    internal System.Windows.Forms.Label label6;
    internal System.Windows.Forms.ComboBox cbbCoverageTrigger;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.Button btnCoverageColor;
    private System.Windows.Forms.CheckBox chkInvertOpMode;
    internal System.Windows.Forms.Label label9;
    internal System.Windows.Forms.Label lblManualSprayOffsets;
  }
}
