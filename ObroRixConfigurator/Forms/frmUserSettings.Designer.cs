namespace ObroRix.Configurator.Forms
{
    partial class frmUserSettings
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                appController.LanguageChanged -= setLabelCulture;
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUserSettings));
            this.lblUsername = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.cmbKeyboard = new System.Windows.Forms.ComboBox();
            this.cmbLanguage = new System.Windows.Forms.ComboBox();
            this.lblKeyboard = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cmbFieldSorting = new System.Windows.Forms.ComboBox();
            this.lblSortFields = new System.Windows.Forms.Label();
            this.lblSortOperations = new System.Windows.Forms.Label();
            this.cmbOperationSorting = new System.Windows.Forms.ComboBox();
            this.chkBasicOpModus = new System.Windows.Forms.CheckBox();
            this.chkAutoRestoreOperation = new System.Windows.Forms.CheckBox();
            this.numMinRefLength = new System.Windows.Forms.NumericUpDown();
            this.lblMinReflineLength = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbTheme = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chkDisablePointReduction = new System.Windows.Forms.CheckBox();
            this.chkActivateSteeringInReverse = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.numMinRefLength)).BeginInit();
            this.SuspendLayout();
            // 
            // lblUsername
            // 
            this.lblUsername.Location = new System.Drawing.Point(9, 14);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Size = new System.Drawing.Size(118, 16);
            this.lblUsername.TabIndex = 5;
            this.lblUsername.Text = "Eigenaar:";
            this.lblUsername.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtUserName
            // 
            this.txtUserName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtUserName.Location = new System.Drawing.Point(132, 12);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(125, 20);
            this.txtUserName.TabIndex = 6;
            this.txtUserName.TextChanged += new System.EventHandler(this.txtOwner_TextChanged);
            // 
            // lblLanguage
            // 
            this.lblLanguage.Location = new System.Drawing.Point(9, 40);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(118, 16);
            this.lblLanguage.TabIndex = 3;
            this.lblLanguage.Text = "Taal:";
            this.lblLanguage.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmbKeyboard
            // 
            this.cmbKeyboard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKeyboard.Location = new System.Drawing.Point(132, 65);
            this.cmbKeyboard.Name = "cmbKeyboard";
            this.cmbKeyboard.Size = new System.Drawing.Size(125, 21);
            this.cmbKeyboard.TabIndex = 7;
            // 
            // cmbLanguage
            // 
            this.cmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLanguage.Location = new System.Drawing.Point(132, 38);
            this.cmbLanguage.Name = "cmbLanguage";
            this.cmbLanguage.Size = new System.Drawing.Size(125, 21);
            this.cmbLanguage.TabIndex = 8;
            this.cmbLanguage.SelectedIndexChanged += new System.EventHandler(this.cmbLanguage_SelectedIndexChanged);
            // 
            // lblKeyboard
            // 
            this.lblKeyboard.Location = new System.Drawing.Point(9, 67);
            this.lblKeyboard.Name = "lblKeyboard";
            this.lblKeyboard.Size = new System.Drawing.Size(118, 16);
            this.lblKeyboard.TabIndex = 4;
            this.lblKeyboard.Text = "Toetsenbord:";
            this.lblKeyboard.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Image = global::ObroRix.Configurator.Properties.Resources.save;
            this.btnSave.Location = new System.Drawing.Point(265, 254);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(38, 38);
            this.btnSave.TabIndex = 9;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // cmbFieldSorting
            // 
            this.cmbFieldSorting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFieldSorting.Location = new System.Drawing.Point(132, 92);
            this.cmbFieldSorting.Name = "cmbFieldSorting";
            this.cmbFieldSorting.Size = new System.Drawing.Size(125, 21);
            this.cmbFieldSorting.TabIndex = 13;
            // 
            // lblSortFields
            // 
            this.lblSortFields.Location = new System.Drawing.Point(9, 94);
            this.lblSortFields.Name = "lblSortFields";
            this.lblSortFields.Size = new System.Drawing.Size(118, 16);
            this.lblSortFields.TabIndex = 11;
            this.lblSortFields.Text = "Percelen sorteren:";
            this.lblSortFields.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSortOperations
            // 
            this.lblSortOperations.Location = new System.Drawing.Point(9, 121);
            this.lblSortOperations.Name = "lblSortOperations";
            this.lblSortOperations.Size = new System.Drawing.Size(118, 16);
            this.lblSortOperations.TabIndex = 10;
            this.lblSortOperations.Text = "Bewerkingen sorteren:";
            this.lblSortOperations.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmbOperationSorting
            // 
            this.cmbOperationSorting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOperationSorting.Location = new System.Drawing.Point(132, 119);
            this.cmbOperationSorting.Name = "cmbOperationSorting";
            this.cmbOperationSorting.Size = new System.Drawing.Size(125, 21);
            this.cmbOperationSorting.TabIndex = 12;
            // 
            // chkBasicOpModus
            // 
            this.chkBasicOpModus.AutoSize = true;
            this.chkBasicOpModus.Location = new System.Drawing.Point(12, 206);
            this.chkBasicOpModus.Name = "chkBasicOpModus";
            this.chkBasicOpModus.Size = new System.Drawing.Size(87, 17);
            this.chkBasicOpModus.TabIndex = 14;
            this.chkBasicOpModus.Text = "BASIC Mode";
            this.chkBasicOpModus.UseVisualStyleBackColor = true;
            // 
            // chkAutoRestoreOperation
            // 
            this.chkAutoRestoreOperation.AutoSize = true;
            this.chkAutoRestoreOperation.Location = new System.Drawing.Point(12, 230);
            this.chkAutoRestoreOperation.Name = "chkAutoRestoreOperation";
            this.chkAutoRestoreOperation.Size = new System.Drawing.Size(177, 17);
            this.chkAutoRestoreOperation.TabIndex = 14;
            this.chkAutoRestoreOperation.Text = "Auto-restore operation at startup";
            this.chkAutoRestoreOperation.UseVisualStyleBackColor = true;
            // 
            // numMinRefLength
            // 
            this.numMinRefLength.Location = new System.Drawing.Point(213, 173);
            this.numMinRefLength.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numMinRefLength.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMinRefLength.Name = "numMinRefLength";
            this.numMinRefLength.Size = new System.Drawing.Size(44, 20);
            this.numMinRefLength.TabIndex = 15;
            this.numMinRefLength.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // lblMinReflineLength
            // 
            this.lblMinReflineLength.AutoEllipsis = true;
            this.lblMinReflineLength.Location = new System.Drawing.Point(8, 175);
            this.lblMinReflineLength.Name = "lblMinReflineLength";
            this.lblMinReflineLength.Size = new System.Drawing.Size(199, 16);
            this.lblMinReflineLength.TabIndex = 10;
            this.lblMinReflineLength.Text = "Min. length reference line:";
            this.lblMinReflineLength.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(257, 176);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 16);
            this.label2.TabIndex = 10;
            this.label2.Text = "m";
            // 
            // cmbTheme
            // 
            this.cmbTheme.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTheme.Location = new System.Drawing.Point(132, 146);
            this.cmbTheme.Name = "cmbTheme";
            this.cmbTheme.Size = new System.Drawing.Size(125, 21);
            this.cmbTheme.TabIndex = 12;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(9, 148);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(118, 16);
            this.label1.TabIndex = 10;
            this.label1.Text = "Theme:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // chkDisablePointReduction
            // 
            this.chkDisablePointReduction.AutoSize = true;
            this.chkDisablePointReduction.Location = new System.Drawing.Point(12, 253);
            this.chkDisablePointReduction.Name = "chkDisablePointReduction";
            this.chkDisablePointReduction.Size = new System.Drawing.Size(206, 17);
            this.chkDisablePointReduction.TabIndex = 16;
            this.chkDisablePointReduction.Text = "Disable point reduction in line recorder";
            this.chkDisablePointReduction.UseVisualStyleBackColor = true;
            // 
            // chkActivateSteeringInReverse
            // 
            this.chkActivateSteeringInReverse.AutoSize = true;
            this.chkActivateSteeringInReverse.Location = new System.Drawing.Point(12, 276);
            this.chkActivateSteeringInReverse.Name = "chkActivateSteeringInReverse";
            this.chkActivateSteeringInReverse.Size = new System.Drawing.Size(154, 17);
            this.chkActivateSteeringInReverse.TabIndex = 17;
            this.chkActivateSteeringInReverse.Text = "Activate steering in reverse";
            this.chkActivateSteeringInReverse.UseVisualStyleBackColor = true;
            // 
            // frmUserSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(315, 304);
            this.Controls.Add(this.chkActivateSteeringInReverse);
            this.Controls.Add(this.chkDisablePointReduction);
            this.Controls.Add(this.numMinRefLength);
            this.Controls.Add(this.chkAutoRestoreOperation);
            this.Controls.Add(this.chkBasicOpModus);
            this.Controls.Add(this.cmbFieldSorting);
            this.Controls.Add(this.lblSortFields);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblMinReflineLength);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblSortOperations);
            this.Controls.Add(this.cmbTheme);
            this.Controls.Add(this.cmbOperationSorting);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lblUsername);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.lblLanguage);
            this.Controls.Add(this.cmbKeyboard);
            this.Controls.Add(this.cmbLanguage);
            this.Controls.Add(this.lblKeyboard);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmUserSettings";
            this.Text = "Gebruikersinstellingen";
            ((System.ComponentModel.ISupportInitialize)(this.numMinRefLength)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        internal System.Windows.Forms.Label lblUsername;
        internal System.Windows.Forms.TextBox txtUserName;
        internal System.Windows.Forms.Label lblLanguage;
        internal System.Windows.Forms.ComboBox cmbKeyboard;
        internal System.Windows.Forms.ComboBox cmbLanguage;
        internal System.Windows.Forms.Label lblKeyboard;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.ToolTip toolTip1;
        internal System.Windows.Forms.ComboBox cmbFieldSorting;
        internal System.Windows.Forms.Label lblSortFields;
        internal System.Windows.Forms.Label lblSortOperations;
        internal System.Windows.Forms.ComboBox cmbOperationSorting;
        private System.Windows.Forms.CheckBox chkBasicOpModus;
        private System.Windows.Forms.CheckBox chkAutoRestoreOperation;
        private System.Windows.Forms.NumericUpDown numMinRefLength;
        internal System.Windows.Forms.Label lblMinReflineLength;
        internal System.Windows.Forms.Label label2;
        internal System.Windows.Forms.ComboBox cmbTheme;
        internal System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkDisablePointReduction;
        private System.Windows.Forms.CheckBox chkActivateSteeringInReverse;
    }
}
