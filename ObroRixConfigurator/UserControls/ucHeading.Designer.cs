namespace ObroRix.Configurator.UserControls
{
    partial class ucHeading
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip1;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlWarning;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox grpFixedFrame;
        internal System.Windows.Forms.Label label4;
        internal System.Windows.Forms.ComboBox cmbFixedFrameAntennaConfiguration;
        private System.Windows.Forms.NumericUpDown numFixedFramePitchOffset;
        internal System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown numFixedFrameRollOffset;
        internal System.Windows.Forms.Label label10;
        internal System.Windows.Forms.Label label9;
        internal System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox chkGpsHeadingXtend;
        private System.Windows.Forms.CheckBox chkEnablePitchMain;
        private System.Windows.Forms.NumericUpDown numFixedFrameYawOffset;
        internal System.Windows.Forms.Label label2;
        internal System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkEnableDriftComp;
        private System.Windows.Forms.CheckBox chkEnablePitchAux;
        private System.Windows.Forms.CheckBox chkIncludeDynamIQ;

        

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pnlWarning = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.grpFixedFrame = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbFixedFrameAntennaConfiguration = new System.Windows.Forms.ComboBox();
            this.numFixedFrameYawOffset = new System.Windows.Forms.NumericUpDown();
            this.numFixedFramePitchOffset = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.numFixedFrameRollOffset = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.chkGpsHeadingXtend = new System.Windows.Forms.CheckBox();
            this.chkEnablePitchMain = new System.Windows.Forms.CheckBox();
            this.chkEnableDriftComp = new System.Windows.Forms.CheckBox();
            this.chkEnablePitchAux = new System.Windows.Forms.CheckBox();
            this.chkIncludeDynamIQ = new System.Windows.Forms.CheckBox();
            this.pnlWarning.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.grpFixedFrame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numFixedFrameYawOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFixedFramePitchOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFixedFrameRollOffset)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlWarning
            // 
            this.pnlWarning.Controls.Add(this.pictureBox1);
            this.pnlWarning.Location = new System.Drawing.Point(3, 288);
            this.pnlWarning.Name = "pnlWarning";
            this.pnlWarning.Size = new System.Drawing.Size(360, 32);
            this.pnlWarning.TabIndex = 61;
            this.pnlWarning.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::ObroRix.Configurator.Properties.Resources.warning;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // grpFixedFrame
            // 
            this.grpFixedFrame.Controls.Add(this.label4);
            this.grpFixedFrame.Controls.Add(this.cmbFixedFrameAntennaConfiguration);
            this.grpFixedFrame.Controls.Add(this.numFixedFrameYawOffset);
            this.grpFixedFrame.Controls.Add(this.chkIncludeDynamIQ);
            this.grpFixedFrame.Controls.Add(this.numFixedFramePitchOffset);
            this.grpFixedFrame.Controls.Add(this.label2);
            this.grpFixedFrame.Controls.Add(this.label8);
            this.grpFixedFrame.Controls.Add(this.numFixedFrameRollOffset);
            this.grpFixedFrame.Controls.Add(this.label1);
            this.grpFixedFrame.Controls.Add(this.label10);
            this.grpFixedFrame.Controls.Add(this.label9);
            this.grpFixedFrame.Controls.Add(this.label5);
            this.grpFixedFrame.Enabled = false;
            this.grpFixedFrame.Location = new System.Drawing.Point(3, 3);
            this.grpFixedFrame.Name = "grpFixedFrame";
            this.grpFixedFrame.Size = new System.Drawing.Size(311, 159);
            this.grpFixedFrame.TabIndex = 62;
            this.grpFixedFrame.TabStop = false;
            this.grpFixedFrame.Text = "Fixed-Frame";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(6, 27);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 14);
            this.label4.TabIndex = 16;
            this.label4.Text = "Antenna positions:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmbFixedFrameAntennaConfiguration
            // 
            this.cmbFixedFrameAntennaConfiguration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFixedFrameAntennaConfiguration.DropDownWidth = 140;
            this.cmbFixedFrameAntennaConfiguration.Location = new System.Drawing.Point(112, 24);
            this.cmbFixedFrameAntennaConfiguration.Name = "cmbFixedFrameAntennaConfiguration";
            this.cmbFixedFrameAntennaConfiguration.Size = new System.Drawing.Size(184, 21);
            this.cmbFixedFrameAntennaConfiguration.TabIndex = 17;
            this.cmbFixedFrameAntennaConfiguration.SelectedIndexChanged += new System.EventHandler(this.cmbFixedFrameAntennaConfiguration_SelectedIndexChanged);
            // 
            // numFixedFrameYawOffset
            // 
            this.numFixedFrameYawOffset.DecimalPlaces = 2;
            this.numFixedFrameYawOffset.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numFixedFrameYawOffset.Location = new System.Drawing.Point(112, 103);
            this.numFixedFrameYawOffset.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.numFixedFrameYawOffset.Minimum = new decimal(new int[] {
            180,
            0,
            0,
            -2147483648});
            this.numFixedFrameYawOffset.Name = "numFixedFrameYawOffset";
            this.numFixedFrameYawOffset.Size = new System.Drawing.Size(61, 20);
            this.numFixedFrameYawOffset.TabIndex = 5;
            // 
            // numFixedFramePitchOffset
            // 
            this.numFixedFramePitchOffset.DecimalPlaces = 2;
            this.numFixedFramePitchOffset.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numFixedFramePitchOffset.Location = new System.Drawing.Point(112, 77);
            this.numFixedFramePitchOffset.Maximum = new decimal(new int[] {
            45,
            0,
            0,
            0});
            this.numFixedFramePitchOffset.Minimum = new decimal(new int[] {
            45,
            0,
            0,
            -2147483648});
            this.numFixedFramePitchOffset.Name = "numFixedFramePitchOffset";
            this.numFixedFramePitchOffset.Size = new System.Drawing.Size(61, 20);
            this.numFixedFramePitchOffset.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(13, 106);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(93, 14);
            this.label2.TabIndex = 16;
            this.label2.Text = "Heading offset:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(13, 80);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(93, 14);
            this.label8.TabIndex = 16;
            this.label8.Text = "Pitch offset:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // numFixedFrameRollOffset
            // 
            this.numFixedFrameRollOffset.DecimalPlaces = 2;
            this.numFixedFrameRollOffset.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numFixedFrameRollOffset.Location = new System.Drawing.Point(112, 51);
            this.numFixedFrameRollOffset.Maximum = new decimal(new int[] {
            45,
            0,
            0,
            0});
            this.numFixedFrameRollOffset.Minimum = new decimal(new int[] {
            45,
            0,
            0,
            -2147483648});
            this.numFixedFrameRollOffset.Name = "numFixedFrameRollOffset";
            this.numFixedFrameRollOffset.Size = new System.Drawing.Size(61, 20);
            this.numFixedFrameRollOffset.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(174, 106);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 14);
            this.label1.TabIndex = 16;
            this.label1.Text = "deg";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(174, 80);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 14);
            this.label10.TabIndex = 16;
            this.label10.Text = "deg";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(174, 54);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(29, 14);
            this.label9.TabIndex = 16;
            this.label9.Text = "deg";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(13, 54);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(93, 14);
            this.label5.TabIndex = 16;
            this.label5.Text = "Roll offset:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // chkGpsHeadingXtend
            // 
            this.chkGpsHeadingXtend.AutoSize = true;
            this.chkGpsHeadingXtend.Location = new System.Drawing.Point(12, 178);
            this.chkGpsHeadingXtend.Name = "chkGpsHeadingXtend";
            this.chkGpsHeadingXtend.Size = new System.Drawing.Size(139, 17);
            this.chkGpsHeadingXtend.TabIndex = 63;
            this.chkGpsHeadingXtend.Text = "Extended GPS Heading";
            this.chkGpsHeadingXtend.UseVisualStyleBackColor = true;
            // 
            // chkEnablePitchMain
            // 
            this.chkEnablePitchMain.AutoSize = true;
            this.chkEnablePitchMain.Location = new System.Drawing.Point(12, 201);
            this.chkEnablePitchMain.Name = "chkEnablePitchMain";
            this.chkEnablePitchMain.Size = new System.Drawing.Size(182, 17);
            this.chkEnablePitchMain.TabIndex = 64;
            this.chkEnablePitchMain.Text = "Enable Pitch Compensation Main";
            this.chkEnablePitchMain.UseVisualStyleBackColor = true;
            // 
            // chkEnableDriftComp
            // 
            this.chkEnableDriftComp.AutoSize = true;
            this.chkEnableDriftComp.Location = new System.Drawing.Point(12, 247);
            this.chkEnableDriftComp.Name = "chkEnableDriftComp";
            this.chkEnableDriftComp.Size = new System.Drawing.Size(151, 17);
            this.chkEnableDriftComp.TabIndex = 65;
            this.chkEnableDriftComp.Text = "Enable Drift Compensation";
            this.chkEnableDriftComp.UseVisualStyleBackColor = true;
            // 
            // chkEnablePitchAux
            // 
            this.chkEnablePitchAux.AutoSize = true;
            this.chkEnablePitchAux.Location = new System.Drawing.Point(12, 224);
            this.chkEnablePitchAux.Name = "chkEnablePitchAux";
            this.chkEnablePitchAux.Size = new System.Drawing.Size(177, 17);
            this.chkEnablePitchAux.TabIndex = 66;
            this.chkEnablePitchAux.Text = "Enable Pitch Compensation Aux";
            this.chkEnablePitchAux.UseVisualStyleBackColor = true;
            // 
            // chkIncludeDynamIQ
            // 
            this.chkIncludeDynamIQ.AutoSize = true;
            this.chkIncludeDynamIQ.Location = new System.Drawing.Point(9, 136);
            this.chkIncludeDynamIQ.Name = "chkIncludeDynamIQ";
            this.chkIncludeDynamIQ.Size = new System.Drawing.Size(108, 17);
            this.chkIncludeDynamIQ.TabIndex = 63;
            this.chkIncludeDynamIQ.Text = "Include DynamIQ";
            this.chkIncludeDynamIQ.UseVisualStyleBackColor = true;
            // 
            // ucHeading
            // 
            this.Controls.Add(this.chkEnablePitchAux);
            this.Controls.Add(this.chkEnableDriftComp);
            this.Controls.Add(this.chkEnablePitchMain);
            this.Controls.Add(this.chkGpsHeadingXtend);
            this.Controls.Add(this.grpFixedFrame);
            this.Controls.Add(this.pnlWarning);
            this.Name = "ucHeading";
            this.Size = new System.Drawing.Size(580, 333);
            this.VisibleChanged += new System.EventHandler(this.ucHeading_VisibleChanged);
            this.pnlWarning.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.grpFixedFrame.ResumeLayout(false);
            this.grpFixedFrame.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numFixedFrameYawOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFixedFramePitchOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFixedFrameRollOffset)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
