namespace ObroRix.Configurator.UserControls
{
    partial class ucHelpDevices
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
            this.pctTractorSideview = new System.Windows.Forms.PictureBox();
            this.pctImplementSideview = new System.Windows.Forms.PictureBox();
            this.pctTractorTopview = new System.Windows.Forms.PictureBox();
            this.pctImplementTopview = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pctTractorSideview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctImplementSideview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctTractorTopview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctImplementTopview)).BeginInit();
            this.SuspendLayout();
            // 
            // pctTractorSideview
            // 
            this.pctTractorSideview.Location = new System.Drawing.Point(3, 3);
            this.pctTractorSideview.Name = "pctTractorSideview";
            this.pctTractorSideview.Size = new System.Drawing.Size(300, 200);
            this.pctTractorSideview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pctTractorSideview.TabIndex = 0;
            this.pctTractorSideview.TabStop = false;
            // 
            // pctImplementSideview
            // 
            this.pctImplementSideview.Location = new System.Drawing.Point(306, 3);
            this.pctImplementSideview.Name = "pctImplementSideview";
            this.pctImplementSideview.Size = new System.Drawing.Size(300, 200);
            this.pctImplementSideview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pctImplementSideview.TabIndex = 0;
            this.pctImplementSideview.TabStop = false;
            // 
            // pctTractorTopview
            // 
            this.pctTractorTopview.Location = new System.Drawing.Point(46, 206);
            this.pctTractorTopview.Name = "pctTractorTopview";
            this.pctTractorTopview.Size = new System.Drawing.Size(214, 240);
            this.pctTractorTopview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pctTractorTopview.TabIndex = 0;
            this.pctTractorTopview.TabStop = false;
            // 
            // pctImplementTopview
            // 
            this.pctImplementTopview.Location = new System.Drawing.Point(352, 206);
            this.pctImplementTopview.Name = "pctImplementTopview";
            this.pctImplementTopview.Size = new System.Drawing.Size(214, 240);
            this.pctImplementTopview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pctImplementTopview.TabIndex = 0;
            this.pctImplementTopview.TabStop = false;
            // 
            // ucHelpDevices
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pctImplementTopview);
            this.Controls.Add(this.pctTractorTopview);
            this.Controls.Add(this.pctImplementSideview);
            this.Controls.Add(this.pctTractorSideview);
            this.Name = "ucHelpDevices";
            this.Size = new System.Drawing.Size(609, 449);
            this.Load += new System.EventHandler(this.ucHelpDevices_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pctTractorSideview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctImplementSideview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctTractorTopview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctImplementTopview)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox pctTractorSideview;
        private System.Windows.Forms.PictureBox pctImplementSideview;
        private System.Windows.Forms.PictureBox pctTractorTopview;
        private System.Windows.Forms.PictureBox pctImplementTopview;
    }
}
