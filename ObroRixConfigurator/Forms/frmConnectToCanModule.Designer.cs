namespace ObroRix.Configurator.Forms
{
    partial class frmConnectToCanModule
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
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
            this.components = new System.ComponentModel.Container();
            this.btnOK = new System.Windows.Forms.Button();
            this.lblMessage1 = new System.Windows.Forms.Label();
            this.pctStep1 = new System.Windows.Forms.PictureBox();
            this.pctStep2 = new System.Windows.Forms.PictureBox();
            this.lblMessage2 = new System.Windows.Forms.Label();
            this.lblMessage3 = new System.Windows.Forms.Label();
            this.pctStep3 = new System.Windows.Forms.PictureBox();
            this.lblMessage4 = new System.Windows.Forms.Label();
            this.pctStep4 = new System.Windows.Forms.PictureBox();
            this.tmrUpdate = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pctStep1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep4)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(127, 117);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblMessage1
            // 
            this.lblMessage1.Location = new System.Drawing.Point(42, 22);
            this.lblMessage1.Name = "lblMessage1";
            this.lblMessage1.Size = new System.Drawing.Size(275, 16);
            this.lblMessage1.TabIndex = 1;
            this.lblMessage1.Text = "1. Message 1";
            this.lblMessage1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pctStep1
            // 
            this.pctStep1.Image = global::ObroRix.Configurator.Properties.Resources.gear;
            this.pctStep1.Location = new System.Drawing.Point(20, 22);
            this.pctStep1.Name = "pctStep1";
            this.pctStep1.Size = new System.Drawing.Size(16, 16);
            this.pctStep1.TabIndex = 2;
            this.pctStep1.TabStop = false;
            // 
            // pctStep2
            // 
            this.pctStep2.Image = global::ObroRix.Configurator.Properties.Resources.gear;
            this.pctStep2.Location = new System.Drawing.Point(20, 44);
            this.pctStep2.Name = "pctStep2";
            this.pctStep2.Size = new System.Drawing.Size(16, 16);
            this.pctStep2.TabIndex = 2;
            this.pctStep2.TabStop = false;
            // 
            // lblMessage2
            // 
            this.lblMessage2.Location = new System.Drawing.Point(42, 44);
            this.lblMessage2.Name = "lblMessage2";
            this.lblMessage2.Size = new System.Drawing.Size(275, 16);
            this.lblMessage2.TabIndex = 1;
            this.lblMessage2.Text = "2. Message 2";
            this.lblMessage2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMessage3
            // 
            this.lblMessage3.Location = new System.Drawing.Point(42, 66);
            this.lblMessage3.Name = "lblMessage3";
            this.lblMessage3.Size = new System.Drawing.Size(275, 16);
            this.lblMessage3.TabIndex = 1;
            this.lblMessage3.Text = "3. Message 3";
            this.lblMessage3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pctStep3
            // 
            this.pctStep3.Image = global::ObroRix.Configurator.Properties.Resources.gear;
            this.pctStep3.Location = new System.Drawing.Point(20, 66);
            this.pctStep3.Name = "pctStep3";
            this.pctStep3.Size = new System.Drawing.Size(16, 16);
            this.pctStep3.TabIndex = 2;
            this.pctStep3.TabStop = false;
            // 
            // lblMessage4
            // 
            this.lblMessage4.Location = new System.Drawing.Point(42, 88);
            this.lblMessage4.Name = "lblMessage4";
            this.lblMessage4.Size = new System.Drawing.Size(275, 16);
            this.lblMessage4.TabIndex = 1;
            this.lblMessage4.Text = "4. Message 4";
            this.lblMessage4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pctStep4
            // 
            this.pctStep4.Image = global::ObroRix.Configurator.Properties.Resources.gear;
            this.pctStep4.Location = new System.Drawing.Point(20, 88);
            this.pctStep4.Name = "pctStep4";
            this.pctStep4.Size = new System.Drawing.Size(16, 16);
            this.pctStep4.TabIndex = 2;
            this.pctStep4.TabStop = false;
            // 
            // tmrUpdate
            // 
            this.tmrUpdate.Enabled = true;
            this.tmrUpdate.Interval = 200;
            this.tmrUpdate.Tick += new System.EventHandler(this.tmrUpdate_Tick);
            // 
            // frmConnectToCanModule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(329, 152);
            this.Controls.Add(this.pctStep4);
            this.Controls.Add(this.pctStep3);
            this.Controls.Add(this.pctStep2);
            this.Controls.Add(this.pctStep1);
            this.Controls.Add(this.lblMessage4);
            this.Controls.Add(this.lblMessage3);
            this.Controls.Add(this.lblMessage2);
            this.Controls.Add(this.lblMessage1);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConnectToCanModule";
            this.Text = "CAN Connection Interface";
            this.Load += new System.EventHandler(this.frmConnectToCanModule_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmConnectToCanModule_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pctStep1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctStep4)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label lblMessage1;
        private System.Windows.Forms.PictureBox pctStep1;
        private System.Windows.Forms.PictureBox pctStep2;
        private System.Windows.Forms.Label lblMessage2;
        private System.Windows.Forms.Label lblMessage3;
        private System.Windows.Forms.PictureBox pctStep3;
        private System.Windows.Forms.Label lblMessage4;
        private System.Windows.Forms.PictureBox pctStep4;
        private System.Windows.Forms.Timer tmrUpdate;
    }
}
