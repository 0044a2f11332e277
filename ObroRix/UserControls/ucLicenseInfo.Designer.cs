namespace ObroRix.UserControls
{
    partial class ucLicenseInfo
    {
        internal System.Windows.Forms.Panel pnlLicenseInfo;
        internal System.Windows.Forms.Label lblResource1;
        internal System.Windows.Forms.Label lblRemainingDays;
        internal System.Windows.Forms.Label lblResource2;
        internal System.Windows.Forms.Label lblLicenseFile;
        internal System.Windows.Forms.Button btnImport;
        internal System.Windows.Forms.Label lblLicenseError;
        internal System.Windows.Forms.Label lblResource3;
        internal System.Windows.Forms.Button btnInfo;
        internal System.Windows.Forms.Button btnTrialKey;
        internal System.Windows.Forms.Label lblTrialKey;
        internal System.Windows.Forms.Label lblResource4;
        internal System.Windows.Forms.Label lblTrialKeyError;
        internal System.Windows.Forms.Label lblResource5;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.pnlLicenseInfo = new System.Windows.Forms.Panel();
            this.btnTrialKey = new System.Windows.Forms.Button();
            this.btnInfo = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.lblTrialKeyError = new System.Windows.Forms.Label();
            this.lblLicenseError = new System.Windows.Forms.Label();
            this.lblLicenseFile = new System.Windows.Forms.Label();
            this.lblTrialKey = new System.Windows.Forms.Label();
            this.lblRemainingDays = new System.Windows.Forms.Label();
            this.lblResource3 = new System.Windows.Forms.Label();
            this.lblResource5 = new System.Windows.Forms.Label();
            this.lblResource4 = new System.Windows.Forms.Label();
            this.lblResource2 = new System.Windows.Forms.Label();
            this.lblResource1 = new System.Windows.Forms.Label();
            this.pnlLicenseInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlLicenseInfo
            // 
            this.pnlLicenseInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlLicenseInfo.BackColor = System.Drawing.SystemColors.Control;
            this.pnlLicenseInfo.Controls.Add(this.btnTrialKey);
            this.pnlLicenseInfo.Controls.Add(this.btnInfo);
            this.pnlLicenseInfo.Controls.Add(this.btnImport);
            this.pnlLicenseInfo.Controls.Add(this.lblTrialKeyError);
            this.pnlLicenseInfo.Controls.Add(this.lblLicenseError);
            this.pnlLicenseInfo.Controls.Add(this.lblLicenseFile);
            this.pnlLicenseInfo.Controls.Add(this.lblTrialKey);
            this.pnlLicenseInfo.Controls.Add(this.lblRemainingDays);
            this.pnlLicenseInfo.Controls.Add(this.lblResource3);
            this.pnlLicenseInfo.Controls.Add(this.lblResource5);
            this.pnlLicenseInfo.Controls.Add(this.lblResource4);
            this.pnlLicenseInfo.Controls.Add(this.lblResource2);
            this.pnlLicenseInfo.Controls.Add(this.lblResource1);
            this.pnlLicenseInfo.Location = new System.Drawing.Point(0, 0);
            this.pnlLicenseInfo.Name = "pnlLicenseInfo";
            this.pnlLicenseInfo.Size = new System.Drawing.Size(600, 207);
            this.pnlLicenseInfo.TabIndex = 65;
            this.pnlLicenseInfo.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlLicenseInfo_Paint);
            // 
            // btnTrialKey
            // 
            this.btnTrialKey.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTrialKey.BackColor = System.Drawing.Color.Maroon;
            this.btnTrialKey.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTrialKey.ForeColor = System.Drawing.Color.White;
            this.btnTrialKey.Location = new System.Drawing.Point(517, 87);
            this.btnTrialKey.Name = "btnTrialKey";
            this.btnTrialKey.Size = new System.Drawing.Size(48, 48);
            this.btnTrialKey.TabIndex = 111;
            this.btnTrialKey.UseVisualStyleBackColor = false;
            this.btnTrialKey.Click += new System.EventHandler(this.btnTrialKey_Click);
            // 
            // btnInfo
            // 
            this.btnInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInfo.BackColor = System.Drawing.Color.Maroon;
            this.btnInfo.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnInfo.ForeColor = System.Drawing.Color.White;
            this.btnInfo.Location = new System.Drawing.Point(517, 141);
            this.btnInfo.Name = "btnInfo";
            this.btnInfo.Size = new System.Drawing.Size(48, 48);
            this.btnInfo.TabIndex = 111;
            this.btnInfo.UseVisualStyleBackColor = false;
            this.btnInfo.Click += new System.EventHandler(this.btnInfo_Click);
            // 
            // btnImport
            // 
            this.btnImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImport.BackColor = System.Drawing.Color.Maroon;
            this.btnImport.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImport.ForeColor = System.Drawing.Color.White;
            this.btnImport.Location = new System.Drawing.Point(517, 32);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(48, 48);
            this.btnImport.TabIndex = 111;
            this.btnImport.UseVisualStyleBackColor = false;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // lblTrialKeyError
            // 
            this.lblTrialKeyError.AutoEllipsis = true;
            this.lblTrialKeyError.BackColor = System.Drawing.SystemColors.Control;
            this.lblTrialKeyError.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTrialKeyError.ForeColor = System.Drawing.Color.Black;
            this.lblTrialKeyError.Location = new System.Drawing.Point(205, 131);
            this.lblTrialKeyError.Name = "lblTrialKeyError";
            this.lblTrialKeyError.Size = new System.Drawing.Size(275, 24);
            this.lblTrialKeyError.TabIndex = 47;
            this.lblTrialKeyError.Text = "no";
            this.lblTrialKeyError.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLicenseError
            // 
            this.lblLicenseError.AutoEllipsis = true;
            this.lblLicenseError.BackColor = System.Drawing.SystemColors.Control;
            this.lblLicenseError.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLicenseError.ForeColor = System.Drawing.Color.Black;
            this.lblLicenseError.Location = new System.Drawing.Point(205, 65);
            this.lblLicenseError.Name = "lblLicenseError";
            this.lblLicenseError.Size = new System.Drawing.Size(275, 24);
            this.lblLicenseError.TabIndex = 47;
            this.lblLicenseError.Text = "no";
            this.lblLicenseError.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLicenseFile
            // 
            this.lblLicenseFile.AutoEllipsis = true;
            this.lblLicenseFile.BackColor = System.Drawing.SystemColors.Control;
            this.lblLicenseFile.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLicenseFile.ForeColor = System.Drawing.Color.Black;
            this.lblLicenseFile.Location = new System.Drawing.Point(205, 32);
            this.lblLicenseFile.Name = "lblLicenseFile";
            this.lblLicenseFile.Size = new System.Drawing.Size(275, 24);
            this.lblLicenseFile.TabIndex = 47;
            this.lblLicenseFile.Text = "no";
            this.lblLicenseFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTrialKey
            // 
            this.lblTrialKey.AutoEllipsis = true;
            this.lblTrialKey.BackColor = System.Drawing.SystemColors.Control;
            this.lblTrialKey.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTrialKey.ForeColor = System.Drawing.Color.Black;
            this.lblTrialKey.Location = new System.Drawing.Point(205, 98);
            this.lblTrialKey.Name = "lblTrialKey";
            this.lblTrialKey.Size = new System.Drawing.Size(117, 24);
            this.lblTrialKey.TabIndex = 47;
            this.lblTrialKey.Text = "000-000-000";
            this.lblTrialKey.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRemainingDays
            // 
            this.lblRemainingDays.AutoEllipsis = true;
            this.lblRemainingDays.BackColor = System.Drawing.SystemColors.Control;
            this.lblRemainingDays.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRemainingDays.ForeColor = System.Drawing.Color.Black;
            this.lblRemainingDays.Location = new System.Drawing.Point(205, 164);
            this.lblRemainingDays.Name = "lblRemainingDays";
            this.lblRemainingDays.Size = new System.Drawing.Size(117, 24);
            this.lblRemainingDays.TabIndex = 47;
            this.lblRemainingDays.Text = "0";
            this.lblRemainingDays.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblResource3
            // 
            this.lblResource3.AutoEllipsis = true;
            this.lblResource3.BackColor = System.Drawing.SystemColors.Control;
            this.lblResource3.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResource3.ForeColor = System.Drawing.Color.Black;
            this.lblResource3.Location = new System.Drawing.Point(34, 65);
            this.lblResource3.Name = "lblResource3";
            this.lblResource3.Size = new System.Drawing.Size(165, 24);
            this.lblResource3.TabIndex = 47;
            this.lblResource3.Text = "License file error:";
            this.lblResource3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblResource5
            // 
            this.lblResource5.AutoEllipsis = true;
            this.lblResource5.BackColor = System.Drawing.SystemColors.Control;
            this.lblResource5.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResource5.ForeColor = System.Drawing.Color.Black;
            this.lblResource5.Location = new System.Drawing.Point(34, 131);
            this.lblResource5.Name = "lblResource5";
            this.lblResource5.Size = new System.Drawing.Size(165, 24);
            this.lblResource5.TabIndex = 47;
            this.lblResource5.Text = "Trial key error:";
            this.lblResource5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblResource4
            // 
            this.lblResource4.AutoEllipsis = true;
            this.lblResource4.BackColor = System.Drawing.SystemColors.Control;
            this.lblResource4.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResource4.ForeColor = System.Drawing.Color.Black;
            this.lblResource4.Location = new System.Drawing.Point(34, 98);
            this.lblResource4.Name = "lblResource4";
            this.lblResource4.Size = new System.Drawing.Size(165, 24);
            this.lblResource4.TabIndex = 47;
            this.lblResource4.Text = "Trial key:";
            this.lblResource4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblResource2
            // 
            this.lblResource2.AutoEllipsis = true;
            this.lblResource2.BackColor = System.Drawing.SystemColors.Control;
            this.lblResource2.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResource2.ForeColor = System.Drawing.Color.Black;
            this.lblResource2.Location = new System.Drawing.Point(34, 32);
            this.lblResource2.Name = "lblResource2";
            this.lblResource2.Size = new System.Drawing.Size(165, 24);
            this.lblResource2.TabIndex = 47;
            this.lblResource2.Text = "License file:";
            this.lblResource2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblResource1
            // 
            this.lblResource1.AutoEllipsis = true;
            this.lblResource1.BackColor = System.Drawing.SystemColors.Control;
            this.lblResource1.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResource1.ForeColor = System.Drawing.Color.Black;
            this.lblResource1.Location = new System.Drawing.Point(34, 164);
            this.lblResource1.Name = "lblResource1";
            this.lblResource1.Size = new System.Drawing.Size(165, 24);
            this.lblResource1.TabIndex = 47;
            this.lblResource1.Text = "Remaining days:";
            this.lblResource1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ucLicenseInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlLicenseInfo);
            this.Name = "ucLicenseInfo";
            this.Size = new System.Drawing.Size(600, 246);
            this.Load += new System.EventHandler(this.ucLicenseInfo_Load);
            this.pnlLicenseInfo.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
