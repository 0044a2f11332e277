namespace ObroRix.UserControls
{
    partial class ucVersionInfo
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        // <summary> 
        // Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        // le contenu de cette méthode avec l'éditeur de code.
        // </summary>
        private void InitializeComponent()
        {
            this.pnlVersionInfo = new System.Windows.Forms.Panel();
            this.lblSoftwareVersion = new System.Windows.Forms.Label();
            this.Label32 = new System.Windows.Forms.Label();
            this.Label35 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.Label36 = new System.Windows.Forms.Label();
            this.lblServiceId = new System.Windows.Forms.Label();
            this.lblTerminalId = new System.Windows.Forms.Label();
            this.lblHardwareId = new System.Windows.Forms.Label();
            this.pnlVersionInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlVersionInfo
            // 
            this.pnlVersionInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlVersionInfo.BackColor = System.Drawing.SystemColors.Control;
            this.pnlVersionInfo.Controls.Add(this.lblSoftwareVersion);
            this.pnlVersionInfo.Controls.Add(this.Label32);
            this.pnlVersionInfo.Controls.Add(this.Label35);
            this.pnlVersionInfo.Controls.Add(this.label2);
            this.pnlVersionInfo.Controls.Add(this.Label36);
            this.pnlVersionInfo.Controls.Add(this.lblServiceId);
            this.pnlVersionInfo.Controls.Add(this.lblTerminalId);
            this.pnlVersionInfo.Controls.Add(this.lblHardwareId);
            this.pnlVersionInfo.Location = new System.Drawing.Point(0, 0);
            this.pnlVersionInfo.Name = "pnlVersionInfo";
            this.pnlVersionInfo.Size = new System.Drawing.Size(600, 115);
            this.pnlVersionInfo.TabIndex = 63;
            this.pnlVersionInfo.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlVersionInfo_Paint);
            // 
            // lblSoftwareVersion
            // 
            this.lblSoftwareVersion.BackColor = System.Drawing.SystemColors.Control;
            this.lblSoftwareVersion.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSoftwareVersion.ForeColor = System.Drawing.Color.Black;
            this.lblSoftwareVersion.Location = new System.Drawing.Point(140, 32);
            this.lblSoftwareVersion.Name = "lblSoftwareVersion";
            this.lblSoftwareVersion.Size = new System.Drawing.Size(173, 24);
            this.lblSoftwareVersion.TabIndex = 46;
            this.lblSoftwareVersion.Text = "-";
            this.lblSoftwareVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label32
            // 
            this.Label32.BackColor = System.Drawing.SystemColors.Control;
            this.Label32.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label32.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.Label32.Location = new System.Drawing.Point(15, 32);
            this.Label32.Name = "Label32";
            this.Label32.Size = new System.Drawing.Size(119, 24);
            this.Label32.TabIndex = 46;
            this.Label32.Text = "Software ID:";
            this.Label32.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label35
            // 
            this.Label35.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Label35.BackColor = System.Drawing.SystemColors.Control;
            this.Label35.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label35.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.Label35.Location = new System.Drawing.Point(319, 32);
            this.Label35.Name = "Label35";
            this.Label35.Size = new System.Drawing.Size(111, 24);
            this.Label35.TabIndex = 46;
            this.Label35.Text = "Terminal ID:";
            this.Label35.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.SystemColors.Control;
            this.label2.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.label2.Location = new System.Drawing.Point(15, 73);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(119, 24);
            this.label2.TabIndex = 46;
            this.label2.Text = "Support ID:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label36
            // 
            this.Label36.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Label36.BackColor = System.Drawing.SystemColors.Control;
            this.Label36.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label36.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.Label36.Location = new System.Drawing.Point(319, 73);
            this.Label36.Name = "Label36";
            this.Label36.Size = new System.Drawing.Size(111, 24);
            this.Label36.TabIndex = 46;
            this.Label36.Text = "Hardware ID:";
            this.Label36.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblServiceId
            // 
            this.lblServiceId.BackColor = System.Drawing.SystemColors.Control;
            this.lblServiceId.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblServiceId.ForeColor = System.Drawing.Color.Black;
            this.lblServiceId.Location = new System.Drawing.Point(140, 73);
            this.lblServiceId.Name = "lblServiceId";
            this.lblServiceId.Size = new System.Drawing.Size(173, 24);
            this.lblServiceId.TabIndex = 46;
            this.lblServiceId.Text = "-";
            this.lblServiceId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTerminalId
            // 
            this.lblTerminalId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTerminalId.BackColor = System.Drawing.SystemColors.Control;
            this.lblTerminalId.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTerminalId.ForeColor = System.Drawing.Color.Black;
            this.lblTerminalId.Location = new System.Drawing.Point(436, 32);
            this.lblTerminalId.Name = "lblTerminalId";
            this.lblTerminalId.Size = new System.Drawing.Size(149, 24);
            this.lblTerminalId.TabIndex = 46;
            this.lblTerminalId.Text = "-";
            this.lblTerminalId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHardwareId
            // 
            this.lblHardwareId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHardwareId.BackColor = System.Drawing.SystemColors.Control;
            this.lblHardwareId.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHardwareId.ForeColor = System.Drawing.Color.Black;
            this.lblHardwareId.Location = new System.Drawing.Point(436, 73);
            this.lblHardwareId.Name = "lblHardwareId";
            this.lblHardwareId.Size = new System.Drawing.Size(149, 24);
            this.lblHardwareId.TabIndex = 46;
            this.lblHardwareId.Text = "-";
            this.lblHardwareId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ucVersionInfo
            // 
            this.Controls.Add(this.pnlVersionInfo);
            this.Name = "ucVersionInfo";
            this.Size = new System.Drawing.Size(600, 154);
            this.Load += new System.EventHandler(this.ucVersionInfo_Load);
            this.pnlVersionInfo.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.Panel pnlVersionInfo;
        internal System.Windows.Forms.Label lblSoftwareVersion;
        internal System.Windows.Forms.Label Label32;
        internal System.Windows.Forms.Label Label35;
        internal System.Windows.Forms.Label Label36;
        internal System.Windows.Forms.Label lblTerminalId;
        internal System.Windows.Forms.Label lblHardwareId;
        internal System.Windows.Forms.Label label2;
        internal System.Windows.Forms.Label lblServiceId;
    }
}
