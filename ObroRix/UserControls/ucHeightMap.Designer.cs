namespace ObroRix.UserControls
{
    partial class ucHeightMap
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlHeightMap = new System.Windows.Forms.Panel();
            this.pnlTab = new System.Windows.Forms.Panel();
            this.pnlNotAvailable = new System.Windows.Forms.Panel();
            this.pctExclamation = new System.Windows.Forms.PictureBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.pnlHeight = new System.Windows.Forms.Panel();
            this.chkShowHeightmap = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.lblHeightDifference = new System.Windows.Forms.Label();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnRecord = new System.Windows.Forms.Button();
            this.txtReferenceHeight = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblActualHeight = new System.Windows.Forms.Label();
            this.lblMaxHeight = new System.Windows.Forms.Label();
            this.lblMeanMinusStDev2 = new System.Windows.Forms.Label();
            this.lblMeanMinusStDev = new System.Windows.Forms.Label();
            this.lblMeanPlusStDev2 = new System.Windows.Forms.Label();
            this.lblMeanPlusStDev = new System.Windows.Forms.Label();
            this.lblMean = new System.Windows.Forms.Label();
            this.lblMinHeight = new System.Windows.Forms.Label();
            this.Label14 = new System.Windows.Forms.Label();
            this.btnHeight = new System.Windows.Forms.Button();
            this.tmrUpdate = new System.Windows.Forms.Timer(this.components);
            this.pnlHeightMap.SuspendLayout();
            this.pnlTab.SuspendLayout();
            this.pnlNotAvailable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctExclamation)).BeginInit();
            this.pnlHeight.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHeightMap
            // 
            this.pnlHeightMap.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlHeightMap.Controls.Add(this.pnlTab);
            this.pnlHeightMap.Controls.Add(this.btnHeight);
            this.pnlHeightMap.Location = new System.Drawing.Point(0, 0);
            this.pnlHeightMap.Name = "pnlHeightMap";
            this.pnlHeightMap.Size = new System.Drawing.Size(600, 550);
            this.pnlHeightMap.TabIndex = 0;
            this.pnlHeightMap.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlHeightMap_Paint);
            // 
            // pnlTab
            // 
            this.pnlTab.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTab.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pnlTab.Controls.Add(this.pnlNotAvailable);
            this.pnlTab.Controls.Add(this.pnlHeight);
            this.pnlTab.Location = new System.Drawing.Point(14, 60);
            this.pnlTab.Name = "pnlTab";
            this.pnlTab.Size = new System.Drawing.Size(570, 453);
            this.pnlTab.TabIndex = 68;
            this.pnlTab.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlTab_Paint);
            // 
            // pnlNotAvailable
            // 
            this.pnlNotAvailable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlNotAvailable.BackColor = System.Drawing.Color.Transparent;
            this.pnlNotAvailable.Controls.Add(this.pctExclamation);
            this.pnlNotAvailable.Controls.Add(this.lblMessage);
            this.pnlNotAvailable.Location = new System.Drawing.Point(0, 211);
            this.pnlNotAvailable.Name = "pnlNotAvailable";
            this.pnlNotAvailable.Size = new System.Drawing.Size(570, 180);
            this.pnlNotAvailable.TabIndex = 63;
            this.pnlNotAvailable.Visible = false;
            // 
            // pctExclamation
            // 
            this.pctExclamation.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pctExclamation.Location = new System.Drawing.Point(146, 75);
            this.pctExclamation.Name = "pctExclamation";
            this.pctExclamation.Size = new System.Drawing.Size(32, 32);
            this.pctExclamation.TabIndex = 0;
            this.pctExclamation.TabStop = false;
            // 
            // lblMessage
            // 
            this.lblMessage.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblMessage.AutoEllipsis = true;
            this.lblMessage.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.ForeColor = System.Drawing.Color.Black;
            this.lblMessage.Location = new System.Drawing.Point(181, 75);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(336, 32);
            this.lblMessage.TabIndex = 46;
            this.lblMessage.Text = "Message";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlHeight
            // 
            this.pnlHeight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlHeight.BackColor = System.Drawing.Color.Transparent;
            this.pnlHeight.Controls.Add(this.chkShowHeightmap);
            this.pnlHeight.Controls.Add(this.label13);
            this.pnlHeight.Controls.Add(this.lblHeightDifference);
            this.pnlHeight.Controls.Add(this.btnRefresh);
            this.pnlHeight.Controls.Add(this.btnRecord);
            this.pnlHeight.Controls.Add(this.txtReferenceHeight);
            this.pnlHeight.Controls.Add(this.label1);
            this.pnlHeight.Controls.Add(this.lblActualHeight);
            this.pnlHeight.Controls.Add(this.lblMaxHeight);
            this.pnlHeight.Controls.Add(this.lblMeanMinusStDev2);
            this.pnlHeight.Controls.Add(this.lblMeanMinusStDev);
            this.pnlHeight.Controls.Add(this.lblMeanPlusStDev2);
            this.pnlHeight.Controls.Add(this.lblMeanPlusStDev);
            this.pnlHeight.Controls.Add(this.lblMean);
            this.pnlHeight.Controls.Add(this.lblMinHeight);
            this.pnlHeight.Controls.Add(this.Label14);
            this.pnlHeight.ForeColor = System.Drawing.Color.White;
            this.pnlHeight.Location = new System.Drawing.Point(0, 10);
            this.pnlHeight.Name = "pnlHeight";
            this.pnlHeight.Size = new System.Drawing.Size(570, 180);
            this.pnlHeight.TabIndex = 62;
            this.pnlHeight.Visible = false;
            // 
            // chkShowHeightmap
            // 
            this.chkShowHeightmap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkShowHeightmap.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkShowHeightmap.BackColor = System.Drawing.Color.White;
            this.chkShowHeightmap.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkShowHeightmap.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold);
            this.chkShowHeightmap.ForeColor = System.Drawing.Color.Black;
            this.chkShowHeightmap.Location = new System.Drawing.Point(523, 128);
            this.chkShowHeightmap.Name = "chkShowHeightmap";
            this.chkShowHeightmap.Size = new System.Drawing.Size(30, 30);
            this.chkShowHeightmap.TabIndex = 107;
            this.chkShowHeightmap.UseVisualStyleBackColor = false;
            this.chkShowHeightmap.CheckedChanged += new System.EventHandler(this.chkShowHeightmap_CheckedChanged);
            // 
            // label13
            // 
            this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Location = new System.Drawing.Point(334, 122);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(183, 42);
            this.label13.TabIndex = 108;
            this.label13.Text = "Toon hoogtekaart:";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHeightDifference
            // 
            this.lblHeightDifference.AutoEllipsis = true;
            this.lblHeightDifference.BackColor = System.Drawing.Color.Transparent;
            this.lblHeightDifference.Font = new System.Drawing.Font("Trebuchet MS", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeightDifference.ForeColor = System.Drawing.Color.Black;
            this.lblHeightDifference.Location = new System.Drawing.Point(204, 9);
            this.lblHeightDifference.Name = "lblHeightDifference";
            this.lblHeightDifference.Size = new System.Drawing.Size(137, 46);
            this.lblHeightDifference.TabIndex = 46;
            this.lblHeightDifference.Text = "0,00 m";
            this.lblHeightDifference.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnRefresh.BackColor = System.Drawing.Color.Maroon;
            this.btnRefresh.Enabled = false;
            this.btnRefresh.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.ForeColor = System.Drawing.Color.White;
            this.btnRefresh.Location = new System.Drawing.Point(280, 119);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(48, 48);
            this.btnRefresh.TabIndex = 101;
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnRecord
            // 
            this.btnRecord.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnRecord.BackColor = System.Drawing.Color.Maroon;
            this.btnRecord.Enabled = false;
            this.btnRecord.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRecord.ForeColor = System.Drawing.Color.White;
            this.btnRecord.Location = new System.Drawing.Point(188, 120);
            this.btnRecord.Name = "btnRecord";
            this.btnRecord.Size = new System.Drawing.Size(70, 47);
            this.btnRecord.TabIndex = 101;
            this.btnRecord.UseVisualStyleBackColor = false;
            this.btnRecord.Click += new System.EventHandler(this.btnRecord_Click);
            // 
            // txtReferenceHeight
            // 
            this.txtReferenceHeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtReferenceHeight.BackColor = System.Drawing.SystemColors.Window;
            this.txtReferenceHeight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtReferenceHeight.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtReferenceHeight.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtReferenceHeight.Location = new System.Drawing.Point(472, 19);
            this.txtReferenceHeight.Name = "txtReferenceHeight";
            this.txtReferenceHeight.ReadOnly = true;
            this.txtReferenceHeight.Size = new System.Drawing.Size(81, 26);
            this.txtReferenceHeight.TabIndex = 99;
            this.txtReferenceHeight.Text = "0,00 m";
            this.txtReferenceHeight.Visible = false;
            this.txtReferenceHeight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtReferenceHeight_MouseDown);
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Wingdings 3", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(183, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(28, 46);
            this.label1.TabIndex = 46;
            this.label1.Text = "o";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblActualHeight
            // 
            this.lblActualHeight.AutoEllipsis = true;
            this.lblActualHeight.BackColor = System.Drawing.Color.Transparent;
            this.lblActualHeight.Font = new System.Drawing.Font("Trebuchet MS", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblActualHeight.ForeColor = System.Drawing.Color.Black;
            this.lblActualHeight.Location = new System.Drawing.Point(30, 9);
            this.lblActualHeight.Name = "lblActualHeight";
            this.lblActualHeight.Size = new System.Drawing.Size(153, 46);
            this.lblActualHeight.TabIndex = 46;
            this.lblActualHeight.Text = "+0,00 m";
            this.lblActualHeight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMaxHeight
            // 
            this.lblMaxHeight.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblMaxHeight.AutoEllipsis = true;
            this.lblMaxHeight.BackColor = System.Drawing.Color.Transparent;
            this.lblMaxHeight.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaxHeight.ForeColor = System.Drawing.Color.Black;
            this.lblMaxHeight.Location = new System.Drawing.Point(472, 72);
            this.lblMaxHeight.Name = "lblMaxHeight";
            this.lblMaxHeight.Size = new System.Drawing.Size(84, 26);
            this.lblMaxHeight.TabIndex = 46;
            this.lblMaxHeight.Text = "0,00 m";
            this.lblMaxHeight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMeanMinusStDev2
            // 
            this.lblMeanMinusStDev2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblMeanMinusStDev2.AutoEllipsis = true;
            this.lblMeanMinusStDev2.BackColor = System.Drawing.Color.Blue;
            this.lblMeanMinusStDev2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMeanMinusStDev2.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMeanMinusStDev2.ForeColor = System.Drawing.Color.White;
            this.lblMeanMinusStDev2.Location = new System.Drawing.Point(112, 72);
            this.lblMeanMinusStDev2.Name = "lblMeanMinusStDev2";
            this.lblMeanMinusStDev2.Size = new System.Drawing.Size(66, 26);
            this.lblMeanMinusStDev2.TabIndex = 46;
            this.lblMeanMinusStDev2.Text = "-0,10";
            this.lblMeanMinusStDev2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMeanMinusStDev2.Click += new System.EventHandler(this.lblColorLegend_Click);
            // 
            // lblMeanMinusStDev
            // 
            this.lblMeanMinusStDev.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblMeanMinusStDev.AutoEllipsis = true;
            this.lblMeanMinusStDev.BackColor = System.Drawing.Color.DodgerBlue;
            this.lblMeanMinusStDev.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMeanMinusStDev.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMeanMinusStDev.ForeColor = System.Drawing.Color.White;
            this.lblMeanMinusStDev.Location = new System.Drawing.Point(184, 72);
            this.lblMeanMinusStDev.Name = "lblMeanMinusStDev";
            this.lblMeanMinusStDev.Size = new System.Drawing.Size(66, 26);
            this.lblMeanMinusStDev.TabIndex = 46;
            this.lblMeanMinusStDev.Text = "-0,05";
            this.lblMeanMinusStDev.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMeanMinusStDev.Click += new System.EventHandler(this.lblColorLegend_Click);
            // 
            // lblMeanPlusStDev2
            // 
            this.lblMeanPlusStDev2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblMeanPlusStDev2.AutoEllipsis = true;
            this.lblMeanPlusStDev2.BackColor = System.Drawing.Color.Red;
            this.lblMeanPlusStDev2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMeanPlusStDev2.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMeanPlusStDev2.ForeColor = System.Drawing.Color.White;
            this.lblMeanPlusStDev2.Location = new System.Drawing.Point(400, 72);
            this.lblMeanPlusStDev2.Name = "lblMeanPlusStDev2";
            this.lblMeanPlusStDev2.Size = new System.Drawing.Size(66, 26);
            this.lblMeanPlusStDev2.TabIndex = 46;
            this.lblMeanPlusStDev2.Text = "+0,10";
            this.lblMeanPlusStDev2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMeanPlusStDev2.Click += new System.EventHandler(this.lblColorLegend_Click);
            // 
            // lblMeanPlusStDev
            // 
            this.lblMeanPlusStDev.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblMeanPlusStDev.AutoEllipsis = true;
            this.lblMeanPlusStDev.BackColor = System.Drawing.Color.Orange;
            this.lblMeanPlusStDev.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMeanPlusStDev.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMeanPlusStDev.ForeColor = System.Drawing.Color.White;
            this.lblMeanPlusStDev.Location = new System.Drawing.Point(328, 72);
            this.lblMeanPlusStDev.Name = "lblMeanPlusStDev";
            this.lblMeanPlusStDev.Size = new System.Drawing.Size(66, 26);
            this.lblMeanPlusStDev.TabIndex = 46;
            this.lblMeanPlusStDev.Text = "+0,05";
            this.lblMeanPlusStDev.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMeanPlusStDev.Click += new System.EventHandler(this.lblColorLegend_Click);
            // 
            // lblMean
            // 
            this.lblMean.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblMean.AutoEllipsis = true;
            this.lblMean.BackColor = System.Drawing.Color.Green;
            this.lblMean.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMean.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMean.ForeColor = System.Drawing.Color.White;
            this.lblMean.Location = new System.Drawing.Point(256, 72);
            this.lblMean.Name = "lblMean";
            this.lblMean.Size = new System.Drawing.Size(66, 26);
            this.lblMean.TabIndex = 46;
            this.lblMean.Text = "0,00";
            this.lblMean.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMean.Click += new System.EventHandler(this.lblColorLegend_Click);
            // 
            // lblMinHeight
            // 
            this.lblMinHeight.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblMinHeight.AutoEllipsis = true;
            this.lblMinHeight.BackColor = System.Drawing.Color.Transparent;
            this.lblMinHeight.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMinHeight.ForeColor = System.Drawing.Color.Black;
            this.lblMinHeight.Location = new System.Drawing.Point(22, 72);
            this.lblMinHeight.Name = "lblMinHeight";
            this.lblMinHeight.Size = new System.Drawing.Size(84, 26);
            this.lblMinHeight.TabIndex = 46;
            this.lblMinHeight.Text = "0,00 m";
            this.lblMinHeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label14
            // 
            this.Label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Label14.AutoEllipsis = true;
            this.Label14.BackColor = System.Drawing.Color.Transparent;
            this.Label14.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label14.ForeColor = System.Drawing.Color.Black;
            this.Label14.Location = new System.Drawing.Point(313, 16);
            this.Label14.Name = "Label14";
            this.Label14.Size = new System.Drawing.Size(153, 32);
            this.Label14.TabIndex = 46;
            this.Label14.Text = "Referentie hoogte:";
            this.Label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Label14.Visible = false;
            // 
            // btnHeight
            // 
            this.btnHeight.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnHeight.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHeight.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnHeight.Location = new System.Drawing.Point(26, 24);
            this.btnHeight.Name = "btnHeight";
            this.btnHeight.Size = new System.Drawing.Size(118, 40);
            this.btnHeight.TabIndex = 67;
            this.btnHeight.Text = "HOOGTE";
            this.btnHeight.UseVisualStyleBackColor = false;
            this.btnHeight.Click += new System.EventHandler(this.btnHeight_Click);
            // 
            // tmrUpdate
            // 
            this.tmrUpdate.Enabled = true;
            this.tmrUpdate.Interval = 500;
            this.tmrUpdate.Tick += new System.EventHandler(this.tmrUpdate_Tick);
            // 
            // ucHeightMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlHeightMap);
            this.Name = "ucHeightMap";
            this.Size = new System.Drawing.Size(600, 580);
            this.Load += new System.EventHandler(this.ucHeightMap_Load);
            this.pnlHeightMap.ResumeLayout(false);
            this.pnlTab.ResumeLayout(false);
            this.pnlNotAvailable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctExclamation)).EndInit();
            this.pnlHeight.ResumeLayout(false);
            this.pnlHeight.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlHeightMap;
        private System.Windows.Forms.Button btnHeight;
        private System.Windows.Forms.Panel pnlTab;
        internal System.Windows.Forms.Panel pnlHeight;
        internal System.Windows.Forms.Label Label14;
        private System.Windows.Forms.TextBox txtReferenceHeight;
        internal System.Windows.Forms.Label lblActualHeight;
        private System.Windows.Forms.Timer tmrUpdate;
        internal System.Windows.Forms.Label lblMaxHeight;
        internal System.Windows.Forms.Label lblMinHeight;
        internal System.Windows.Forms.Button btnRecord;
        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.Label lblHeightDifference;
        private System.Windows.Forms.CheckBox chkShowHeightmap;
        internal System.Windows.Forms.Label label13;
        internal System.Windows.Forms.Label lblMeanMinusStDev2;
        internal System.Windows.Forms.Label lblMeanMinusStDev;
        internal System.Windows.Forms.Label lblMeanPlusStDev;
        internal System.Windows.Forms.Label lblMean;
        internal System.Windows.Forms.Label lblMeanPlusStDev2;
        internal System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Panel pnlNotAvailable;
        private System.Windows.Forms.PictureBox pctExclamation;
        internal System.Windows.Forms.Label lblMessage;
    }
}
