namespace ObroRix.UserControls
{
    partial class ucLoadOperationFast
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
            this.pnlFastLoad = new System.Windows.Forms.Panel();
            this.lblSelectedOperation = new System.Windows.Forms.Label();
            this.btnPreviousOperation = new System.Windows.Forms.Button();
            this.btnNextOperation = new System.Windows.Forms.Button();
            this.pnlFastLoad.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFastLoad
            // 
            this.pnlFastLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlFastLoad.Controls.Add(this.lblSelectedOperation);
            this.pnlFastLoad.Controls.Add(this.btnPreviousOperation);
            this.pnlFastLoad.Controls.Add(this.btnNextOperation);
            this.pnlFastLoad.Location = new System.Drawing.Point(0, 0);
            this.pnlFastLoad.Name = "pnlFastLoad";
            this.pnlFastLoad.Size = new System.Drawing.Size(600, 116);
            this.pnlFastLoad.TabIndex = 66;
            this.pnlFastLoad.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlFastLoad_Paint);
            // 
            // lblSelectedOperation
            // 
            this.lblSelectedOperation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSelectedOperation.AutoEllipsis = true;
            this.lblSelectedOperation.BackColor = System.Drawing.SystemColors.Control;
            this.lblSelectedOperation.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectedOperation.ForeColor = System.Drawing.Color.Black;
            this.lblSelectedOperation.Location = new System.Drawing.Point(78, 30);
            this.lblSelectedOperation.Name = "lblSelectedOperation";
            this.lblSelectedOperation.Size = new System.Drawing.Size(441, 64);
            this.lblSelectedOperation.TabIndex = 80;
            this.lblSelectedOperation.Text = "-";
            this.lblSelectedOperation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnPreviousOperation
            // 
            this.btnPreviousOperation.BackColor = System.Drawing.Color.Maroon;
            this.btnPreviousOperation.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPreviousOperation.ForeColor = System.Drawing.Color.White;
            this.btnPreviousOperation.Location = new System.Drawing.Point(24, 30);
            this.btnPreviousOperation.Name = "btnPreviousOperation";
            this.btnPreviousOperation.Size = new System.Drawing.Size(48, 64);
            this.btnPreviousOperation.TabIndex = 77;
            this.btnPreviousOperation.UseVisualStyleBackColor = false;
            this.btnPreviousOperation.Click += new System.EventHandler(this.btnPreviousOperation_Click);
            // 
            // btnNextOperation
            // 
            this.btnNextOperation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNextOperation.BackColor = System.Drawing.Color.Maroon;
            this.btnNextOperation.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNextOperation.ForeColor = System.Drawing.Color.White;
            this.btnNextOperation.Location = new System.Drawing.Point(525, 30);
            this.btnNextOperation.Name = "btnNextOperation";
            this.btnNextOperation.Size = new System.Drawing.Size(48, 64);
            this.btnNextOperation.TabIndex = 77;
            this.btnNextOperation.UseVisualStyleBackColor = false;
            this.btnNextOperation.Click += new System.EventHandler(this.btnNextOperation_Click);
            // 
            // ucLoadOperationFast
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlFastLoad);
            this.Name = "ucLoadOperationFast";
            this.Size = new System.Drawing.Size(600, 162);
            this.Load += new System.EventHandler(this.ucLoadOperationFast_Load);
            this.pnlFastLoad.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        internal System.Windows.Forms.Panel pnlFastLoad;
        internal System.Windows.Forms.Label lblSelectedOperation;
        internal System.Windows.Forms.Button btnPreviousOperation;
        internal System.Windows.Forms.Button btnNextOperation;
    }
}
