namespace ObroRix.Configurator.UserControls
{
    partial class ucHelpNone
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
            this.lblNoHelp = new System.Windows.Forms.Label();
            this.pctNoHelp = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pctNoHelp)).BeginInit();
            this.SuspendLayout();
            // 
            // lblNoHelp
            // 
            this.lblNoHelp.Location = new System.Drawing.Point(3, 134);
            this.lblNoHelp.Name = "lblNoHelp";
            this.lblNoHelp.Size = new System.Drawing.Size(354, 33);
            this.lblNoHelp.TabIndex = 0;
            this.lblNoHelp.Text = "label1";
            this.lblNoHelp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pctNoHelp
            // 
            this.pctNoHelp.Image = global::ObroRix.Configurator.Properties.Resources.executive;
            this.pctNoHelp.Location = new System.Drawing.Point(118, 3);
            this.pctNoHelp.Name = "pctNoHelp";
            this.pctNoHelp.Size = new System.Drawing.Size(128, 128);
            this.pctNoHelp.TabIndex = 1;
            this.pctNoHelp.TabStop = false;
            // 
            // ucHelpNone
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pctNoHelp);
            this.Controls.Add(this.lblNoHelp);
            this.Name = "ucHelpNone";
            this.Size = new System.Drawing.Size(360, 174);
            this.Load += new System.EventHandler(this.ucHelpNone_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pctNoHelp)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblNoHelp;
        private System.Windows.Forms.PictureBox pctNoHelp;
    }
}
