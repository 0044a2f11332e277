namespace ObroRix.Forms
{
    partial class frmTrialKey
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
            this.pnlBackground = new System.Windows.Forms.Panel();
            this.lblTrialKey = new System.Windows.Forms.Label();
            this.txtTrialKey = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlBackground.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBackground
            // 
            this.pnlBackground.BackColor = System.Drawing.Color.SeaShell;
            this.pnlBackground.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBackground.Controls.Add(this.lblTrialKey);
            this.pnlBackground.Controls.Add(this.txtTrialKey);
            this.pnlBackground.Controls.Add(this.btnOK);
            this.pnlBackground.Controls.Add(this.btnCancel);
            this.pnlBackground.Location = new System.Drawing.Point(8, 8);
            this.pnlBackground.Name = "pnlBackground";
            this.pnlBackground.Size = new System.Drawing.Size(484, 134);
            // 
            // lblTrialKey
            // 
            this.lblTrialKey.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold);
            this.lblTrialKey.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblTrialKey.Location = new System.Drawing.Point(10, 10);
            this.lblTrialKey.Name = "lblTrialKey";
            this.lblTrialKey.Size = new System.Drawing.Size(460, 24);
            // 
            // txtTrialKey
            // 
            this.txtTrialKey.Font = new System.Drawing.Font("Trebuchet MS", 14F, System.Drawing.FontStyle.Bold);
            this.txtTrialKey.Location = new System.Drawing.Point(10, 40);
            this.txtTrialKey.MaxLength = 40;
            this.txtTrialKey.Name = "txtTrialKey";
            this.txtTrialKey.Size = new System.Drawing.Size(460, 30);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Maroon;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(422, 80);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(48, 48);
            this.btnOK.UseVisualStyleBackColor = false;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Maroon;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(368, 80);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(48, 48);
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // frmTrialKey
            // 
            this.AcceptButton = this.btnOK;
            this.BackColor = System.Drawing.Color.Orange;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(500, 150);
            this.ControlBox = false;
            this.Controls.Add(this.pnlBackground);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmTrialKey";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmTrialKey";
            this.pnlBackground.ResumeLayout(false);
            this.pnlBackground.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlBackground;
        private System.Windows.Forms.Label lblTrialKey;
        private System.Windows.Forms.TextBox txtTrialKey;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
