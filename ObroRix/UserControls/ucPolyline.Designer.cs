namespace ObroRix.UserControls
{
    partial class ucPolyLine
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlPolyline = new System.Windows.Forms.Panel();
            this.pnlTab = new System.Windows.Forms.Panel();
            this.pnlTab1 = new System.Windows.Forms.Panel();
            this.chkUseAuxAntenna = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cmbSaveAsType = new System.Windows.Forms.ComboBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnLineAddPoint = new System.Windows.Forms.Button();
            this.btnAutoSample = new System.Windows.Forms.Button();
            this.lblLineLength = new System.Windows.Forms.Label();
            this.btnRecordStartStop = new System.Windows.Forms.Button();
            this.pnlTab2 = new System.Windows.Forms.Panel();
            this.Label3 = new System.Windows.Forms.Label();
            this.btnPreviousLine = new System.Windows.Forms.Button();
            this.btnNextLine = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnTab2 = new System.Windows.Forms.Button();
            this.btnTab1 = new System.Windows.Forms.Button();
            this.refreshTimer = new System.Windows.Forms.Timer(this.components);
            this.pnlPolyline.SuspendLayout();
            this.pnlTab.SuspendLayout();
            this.pnlTab1.SuspendLayout();
            this.pnlTab2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlPolyline
            // 
            this.pnlPolyline.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlPolyline.BackColor = System.Drawing.SystemColors.Control;
            this.pnlPolyline.Controls.Add(this.pnlTab);
            this.pnlPolyline.Controls.Add(this.btnTab2);
            this.pnlPolyline.Controls.Add(this.btnTab1);
            this.pnlPolyline.Location = new System.Drawing.Point(0, 0);
            this.pnlPolyline.Name = "pnlPolyline";
            this.pnlPolyline.Size = new System.Drawing.Size(600, 494);
            this.pnlPolyline.TabIndex = 63;
            this.pnlPolyline.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlPolyline_Paint);
            // 
            // pnlTab
            // 
            this.pnlTab.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTab.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pnlTab.Controls.Add(this.pnlTab1);
            this.pnlTab.Controls.Add(this.pnlTab2);
            this.pnlTab.Location = new System.Drawing.Point(15, 64);
            this.pnlTab.Name = "pnlTab";
            this.pnlTab.Size = new System.Drawing.Size(570, 390);
            this.pnlTab.TabIndex = 74;
            this.pnlTab.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlTab_Paint);
            // 
            // pnlTab1
            // 
            this.pnlTab1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTab1.BackColor = System.Drawing.Color.Transparent;
            this.pnlTab1.Controls.Add(this.chkUseAuxAntenna);
            this.pnlTab1.Controls.Add(this.label13);
            this.pnlTab1.Controls.Add(this.cmbSaveAsType);
            this.pnlTab1.Controls.Add(this.btnSave);
            this.pnlTab1.Controls.Add(this.label1);
            this.pnlTab1.Controls.Add(this.btnLineAddPoint);
            this.pnlTab1.Controls.Add(this.btnAutoSample);
            this.pnlTab1.Controls.Add(this.lblLineLength);
            this.pnlTab1.Controls.Add(this.btnRecordStartStop);
            this.pnlTab1.Location = new System.Drawing.Point(0, 11);
            this.pnlTab1.Name = "pnlTab1";
            this.pnlTab1.Size = new System.Drawing.Size(570, 130);
            this.pnlTab1.TabIndex = 0;
            // 
            // chkUseAuxAntenna
            // 
            this.chkUseAuxAntenna.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkUseAuxAntenna.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkUseAuxAntenna.BackColor = System.Drawing.Color.White;
            this.chkUseAuxAntenna.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkUseAuxAntenna.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold);
            this.chkUseAuxAntenna.ForeColor = System.Drawing.Color.Black;
            this.chkUseAuxAntenna.Location = new System.Drawing.Point(512, 24);
            this.chkUseAuxAntenna.Name = "chkUseAuxAntenna";
            this.chkUseAuxAntenna.Size = new System.Drawing.Size(30, 30);
            this.chkUseAuxAntenna.TabIndex = 118;
            this.chkUseAuxAntenna.UseVisualStyleBackColor = false;
            this.chkUseAuxAntenna.CheckedChanged += new System.EventHandler(this.chkUseAuxAntenna_CheckedChanged);
            // 
            // label13
            // 
            this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Location = new System.Drawing.Point(382, 18);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(124, 42);
            this.label13.TabIndex = 119;
            this.label13.Text = "Use implement antenna";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbSaveAsType
            // 
            this.cmbSaveAsType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSaveAsType.BackColor = System.Drawing.SystemColors.Window;
            this.cmbSaveAsType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSaveAsType.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSaveAsType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbSaveAsType.FormattingEnabled = true;
            this.cmbSaveAsType.Location = new System.Drawing.Point(248, 78);
            this.cmbSaveAsType.Name = "cmbSaveAsType";
            this.cmbSaveAsType.Size = new System.Drawing.Size(224, 32);
            this.cmbSaveAsType.TabIndex = 115;
            this.cmbSaveAsType.SelectedIndexChanged += new System.EventHandler(this.cmbSaveAsType_SelectedIndexChanged);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.Color.Maroon;
            this.btnSave.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(494, 69);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(48, 48);
            this.btnSave.TabIndex = 61;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(140, 75);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(102, 36);
            this.label1.TabIndex = 114;
            this.label1.Text = "Save as:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnLineAddPoint
            // 
            this.btnLineAddPoint.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnLineAddPoint.BackColor = System.Drawing.Color.Maroon;
            this.btnLineAddPoint.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLineAddPoint.ForeColor = System.Drawing.Color.White;
            this.btnLineAddPoint.Location = new System.Drawing.Point(224, 15);
            this.btnLineAddPoint.Name = "btnLineAddPoint";
            this.btnLineAddPoint.Size = new System.Drawing.Size(48, 48);
            this.btnLineAddPoint.TabIndex = 61;
            this.btnLineAddPoint.UseVisualStyleBackColor = false;
            this.btnLineAddPoint.Click += new System.EventHandler(this.btnLineAddPoint_Click);
            // 
            // btnAutoSample
            // 
            this.btnAutoSample.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnAutoSample.BackColor = System.Drawing.Color.Maroon;
            this.btnAutoSample.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAutoSample.ForeColor = System.Drawing.Color.White;
            this.btnAutoSample.Location = new System.Drawing.Point(328, 15);
            this.btnAutoSample.Name = "btnAutoSample";
            this.btnAutoSample.Size = new System.Drawing.Size(48, 48);
            this.btnAutoSample.TabIndex = 61;
            this.btnAutoSample.UseVisualStyleBackColor = false;
            this.btnAutoSample.Click += new System.EventHandler(this.btnAutoSample_Click);
            // 
            // lblLineLength
            // 
            this.lblLineLength.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblLineLength.AutoEllipsis = true;
            this.lblLineLength.BackColor = System.Drawing.Color.Transparent;
            this.lblLineLength.Font = new System.Drawing.Font("Trebuchet MS", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLineLength.ForeColor = System.Drawing.Color.Black;
            this.lblLineLength.Location = new System.Drawing.Point(6, 75);
            this.lblLineLength.Name = "lblLineLength";
            this.lblLineLength.Size = new System.Drawing.Size(128, 36);
            this.lblLineLength.TabIndex = 46;
            this.lblLineLength.Text = "0,00 m";
            this.lblLineLength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnRecordStartStop
            // 
            this.btnRecordStartStop.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnRecordStartStop.BackColor = System.Drawing.Color.Maroon;
            this.btnRecordStartStop.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRecordStartStop.ForeColor = System.Drawing.Color.White;
            this.btnRecordStartStop.Location = new System.Drawing.Point(120, 15);
            this.btnRecordStartStop.Name = "btnRecordStartStop";
            this.btnRecordStartStop.Size = new System.Drawing.Size(48, 48);
            this.btnRecordStartStop.TabIndex = 61;
            this.btnRecordStartStop.Text = "A";
            this.btnRecordStartStop.UseVisualStyleBackColor = false;
            this.btnRecordStartStop.Click += new System.EventHandler(this.btnRecordStartStop_Click);
            // 
            // pnlTab2
            // 
            this.pnlTab2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTab2.BackColor = System.Drawing.Color.Transparent;
            this.pnlTab2.Controls.Add(this.Label3);
            this.pnlTab2.Controls.Add(this.btnPreviousLine);
            this.pnlTab2.Controls.Add(this.btnNextLine);
            this.pnlTab2.Controls.Add(this.btnDelete);
            this.pnlTab2.Location = new System.Drawing.Point(0, 159);
            this.pnlTab2.Name = "pnlTab2";
            this.pnlTab2.Size = new System.Drawing.Size(570, 130);
            this.pnlTab2.TabIndex = 85;
            // 
            // Label3
            // 
            this.Label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Label3.BackColor = System.Drawing.Color.Transparent;
            this.Label3.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label3.ForeColor = System.Drawing.Color.Black;
            this.Label3.Location = new System.Drawing.Point(184, 51);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(140, 24);
            this.Label3.TabIndex = 81;
            this.Label3.Text = "Lijn";
            this.Label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnPreviousLine
            // 
            this.btnPreviousLine.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnPreviousLine.BackColor = System.Drawing.Color.Maroon;
            this.btnPreviousLine.Font = new System.Drawing.Font("Webdings", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btnPreviousLine.ForeColor = System.Drawing.Color.White;
            this.btnPreviousLine.Location = new System.Drawing.Point(120, 39);
            this.btnPreviousLine.Name = "btnPreviousLine";
            this.btnPreviousLine.Size = new System.Drawing.Size(48, 48);
            this.btnPreviousLine.TabIndex = 80;
            this.btnPreviousLine.UseVisualStyleBackColor = false;
            this.btnPreviousLine.Click += new System.EventHandler(this.btnPreviousLine_Click);
            // 
            // btnNextLine
            // 
            this.btnNextLine.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnNextLine.BackColor = System.Drawing.Color.Maroon;
            this.btnNextLine.Font = new System.Drawing.Font("Webdings", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btnNextLine.ForeColor = System.Drawing.Color.White;
            this.btnNextLine.Location = new System.Drawing.Point(328, 39);
            this.btnNextLine.Name = "btnNextLine";
            this.btnNextLine.Size = new System.Drawing.Size(48, 48);
            this.btnNextLine.TabIndex = 79;
            this.btnNextLine.UseVisualStyleBackColor = false;
            this.btnNextLine.Click += new System.EventHandler(this.btnNextLine_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnDelete.BackColor = System.Drawing.Color.Maroon;
            this.btnDelete.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.Location = new System.Drawing.Point(494, 39);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(48, 48);
            this.btnDelete.TabIndex = 61;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnTab2
            // 
            this.btnTab2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnTab2.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTab2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnTab2.Location = new System.Drawing.Point(108, 24);
            this.btnTab2.Name = "btnTab2";
            this.btnTab2.Size = new System.Drawing.Size(67, 45);
            this.btnTab2.TabIndex = 73;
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
            this.btnTab1.TabIndex = 72;
            this.btnTab1.UseVisualStyleBackColor = false;
            this.btnTab1.Click += new System.EventHandler(this.btnTab1_Click);
            // 
            // refreshTimer
            // 
            this.refreshTimer.Interval = 200;
            this.refreshTimer.Tick += new System.EventHandler(this.refreshTimer_Tick);
            // 
            // ucPolyLine
            // 
            this.Controls.Add(this.pnlPolyline);
            this.Name = "ucPolyLine";
            this.Size = new System.Drawing.Size(600, 605);
            this.Load += new System.EventHandler(this.ucPolyline_Load);
            this.Disposed += new System.EventHandler(this.ucPolyline_Disposed);
            this.pnlPolyline.ResumeLayout(false);
            this.pnlTab.ResumeLayout(false);
            this.pnlTab1.ResumeLayout(false);
            this.pnlTab2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.Panel pnlPolyline;
        internal System.Windows.Forms.Label lblLineLength;
        internal System.Windows.Forms.Button btnRecordStartStop;
        internal System.Windows.Forms.Button btnAutoSample;
        internal System.Windows.Forms.Button btnLineAddPoint;
        internal System.Windows.Forms.Timer refreshTimer;
        internal System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Panel pnlTab;
        private System.Windows.Forms.Panel pnlTab1;
        private System.Windows.Forms.Panel pnlTab2;
        private System.Windows.Forms.Button btnTab2;
        private System.Windows.Forms.Button btnTab1;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.Button btnPreviousLine;
        internal System.Windows.Forms.Button btnNextLine;
        internal System.Windows.Forms.Button btnDelete;
        internal System.Windows.Forms.ComboBox cmbSaveAsType;
        internal System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkUseAuxAntenna;
        internal System.Windows.Forms.Label label13;
    }
}
