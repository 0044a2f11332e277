namespace ObroRix.UserControls
{
    partial class ucErrorInfo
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.refreshTimer = new System.Windows.Forms.Timer(this.components);
            this.pnlErrorInfo = new System.Windows.Forms.Panel();
            this.pctIconRight = new System.Windows.Forms.PictureBox();
            this.pctIconLeft = new System.Windows.Forms.PictureBox();
            this.lblErrorCount = new System.Windows.Forms.Label();
            this.lblWarningCount = new System.Windows.Forms.Label();
            this.lblTotalErrorCount = new System.Windows.Forms.Label();
            this.lblErrorMessage = new System.Windows.Forms.Label();
            this.btnNextErrorMessage = new System.Windows.Forms.Button();
            this.btnPrevErrorMessage = new System.Windows.Forms.Button();
            this.btnDelErrorMessage = new System.Windows.Forms.Button();
            this.pnlErrorInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctIconRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctIconLeft)).BeginInit();
            this.SuspendLayout();
            // 
            // refreshTimer
            // 
            this.refreshTimer.Enabled = true;
            this.refreshTimer.Interval = 500;
            // 
            // pnlErrorInfo
            // 
            this.pnlErrorInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlErrorInfo.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pnlErrorInfo.Controls.Add(this.pctIconRight);
            this.pnlErrorInfo.Controls.Add(this.pctIconLeft);
            this.pnlErrorInfo.Controls.Add(this.lblErrorCount);
            this.pnlErrorInfo.Controls.Add(this.lblWarningCount);
            this.pnlErrorInfo.Controls.Add(this.lblTotalErrorCount);
            this.pnlErrorInfo.Controls.Add(this.lblErrorMessage);
            this.pnlErrorInfo.Controls.Add(this.btnNextErrorMessage);
            this.pnlErrorInfo.Controls.Add(this.btnPrevErrorMessage);
            this.pnlErrorInfo.Controls.Add(this.btnDelErrorMessage);
            this.pnlErrorInfo.Location = new System.Drawing.Point(0, 0);
            this.pnlErrorInfo.Name = "pnlErrorInfo";
            this.pnlErrorInfo.Size = new System.Drawing.Size(600, 179);
            this.pnlErrorInfo.TabIndex = 63;
            this.pnlErrorInfo.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlErrorInfo_Paint);
            // 
            // pctIconRight
            // 
            this.pctIconRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.pctIconRight.Location = new System.Drawing.Point(488, 73);
            this.pctIconRight.Name = "pctIconRight";
            this.pctIconRight.Size = new System.Drawing.Size(32, 32);
            this.pctIconRight.TabIndex = 62;
            this.pctIconRight.TabStop = false;
            // 
            // pctIconLeft
            // 
            this.pctIconLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.pctIconLeft.Location = new System.Drawing.Point(78, 73);
            this.pctIconLeft.Name = "pctIconLeft";
            this.pctIconLeft.Size = new System.Drawing.Size(32, 32);
            this.pctIconLeft.TabIndex = 62;
            this.pctIconLeft.TabStop = false;
            // 
            // lblErrorCount
            // 
            this.lblErrorCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.lblErrorCount.BackColor = System.Drawing.SystemColors.Control;
            this.lblErrorCount.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblErrorCount.ForeColor = System.Drawing.Color.Black;
            this.lblErrorCount.Location = new System.Drawing.Point(44, 32);
            this.lblErrorCount.Name = "lblErrorCount";
            this.lblErrorCount.Size = new System.Drawing.Size(172, 24);
            this.lblErrorCount.TabIndex = 46;
            this.lblErrorCount.Text = "Foutmeldingen: 0";
            // 
            // lblWarningCount
            // 
            this.lblWarningCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.lblWarningCount.BackColor = System.Drawing.SystemColors.Control;
            this.lblWarningCount.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWarningCount.ForeColor = System.Drawing.Color.Black;
            this.lblWarningCount.Location = new System.Drawing.Point(384, 32);
            this.lblWarningCount.Name = "lblWarningCount";
            this.lblWarningCount.Size = new System.Drawing.Size(179, 24);
            this.lblWarningCount.TabIndex = 46;
            this.lblWarningCount.Text = "Waarschuwingen: 0";
            this.lblWarningCount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblTotalErrorCount
            // 
            this.lblTotalErrorCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.lblTotalErrorCount.BackColor = System.Drawing.SystemColors.Control;
            this.lblTotalErrorCount.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalErrorCount.ForeColor = System.Drawing.Color.Black;
            this.lblTotalErrorCount.Location = new System.Drawing.Point(256, 32);
            this.lblTotalErrorCount.Name = "lblTotalErrorCount";
            this.lblTotalErrorCount.Size = new System.Drawing.Size(88, 24);
            this.lblTotalErrorCount.TabIndex = 46;
            this.lblTotalErrorCount.Text = "0/0";
            this.lblTotalErrorCount.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblErrorMessage
            // 
            this.lblErrorMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.lblErrorMessage.BackColor = System.Drawing.SystemColors.Control;
            this.lblErrorMessage.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblErrorMessage.ForeColor = System.Drawing.Color.Black;
            this.lblErrorMessage.Location = new System.Drawing.Point(116, 59);
            this.lblErrorMessage.Name = "lblErrorMessage";
            this.lblErrorMessage.Size = new System.Drawing.Size(366, 61);
            this.lblErrorMessage.TabIndex = 46;
            this.lblErrorMessage.Text = "error message";
            this.lblErrorMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblErrorMessage.Paint += new System.Windows.Forms.PaintEventHandler(this.lblErrorMessage_Paint);
            // 
            // btnNextErrorMessage
            // 
            this.btnNextErrorMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.btnNextErrorMessage.BackColor = System.Drawing.Color.Maroon;
            this.btnNextErrorMessage.Font = new System.Drawing.Font("Webdings", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btnNextErrorMessage.ForeColor = System.Drawing.Color.White;
            this.btnNextErrorMessage.Location = new System.Drawing.Point(384, 126);
            this.btnNextErrorMessage.Name = "btnNextErrorMessage";
            this.btnNextErrorMessage.Size = new System.Drawing.Size(40, 40);
            this.btnNextErrorMessage.TabIndex = 61;
            this.btnNextErrorMessage.UseVisualStyleBackColor = false;
            this.btnNextErrorMessage.Click += new System.EventHandler(this.btnNextErrorMessage_Click);
            // 
            // btnPrevErrorMessage
            // 
            this.btnPrevErrorMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.btnPrevErrorMessage.BackColor = System.Drawing.Color.Maroon;
            this.btnPrevErrorMessage.Font = new System.Drawing.Font("Webdings", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btnPrevErrorMessage.ForeColor = System.Drawing.Color.White;
            this.btnPrevErrorMessage.Location = new System.Drawing.Point(176, 126);
            this.btnPrevErrorMessage.Name = "btnPrevErrorMessage";
            this.btnPrevErrorMessage.Size = new System.Drawing.Size(40, 40);
            this.btnPrevErrorMessage.TabIndex = 61;
            this.btnPrevErrorMessage.UseVisualStyleBackColor = false;
            this.btnPrevErrorMessage.Click += new System.EventHandler(this.btnPrevErrorMessage_Click);
            // 
            // btnDelErrorMessage
            // 
            this.btnDelErrorMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.btnDelErrorMessage.BackColor = System.Drawing.Color.Maroon;
            this.btnDelErrorMessage.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelErrorMessage.ForeColor = System.Drawing.Color.White;
            this.btnDelErrorMessage.Location = new System.Drawing.Point(260, 126);
            this.btnDelErrorMessage.Name = "btnDelErrorMessage";
            this.btnDelErrorMessage.Size = new System.Drawing.Size(80, 40);
            this.btnDelErrorMessage.TabIndex = 61;
            this.btnDelErrorMessage.UseVisualStyleBackColor = false;
            this.btnDelErrorMessage.Click += new System.EventHandler(this.btnDelErrorMessage_Click);
            // 
            // ucErrorInfo
            // 
            this.Controls.Add(this.pnlErrorInfo);
            this.Name = "ucErrorInfo";
            this.Size = new System.Drawing.Size(600, 208);
            this.Load += new System.EventHandler(this.ucErrorInfo_Load);
            this.Disposed += new System.EventHandler(this.ucErrorInfo_Disposed);
            this.pnlErrorInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctIconRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctIconLeft)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.Timer refreshTimer;
        internal System.Windows.Forms.Panel pnlErrorInfo;
        internal System.Windows.Forms.Label lblErrorCount;
        internal System.Windows.Forms.Label lblWarningCount;
        internal System.Windows.Forms.Label lblTotalErrorCount;
        internal System.Windows.Forms.Label lblErrorMessage;
        internal System.Windows.Forms.Button btnNextErrorMessage;
        internal System.Windows.Forms.Button btnPrevErrorMessage;
        internal System.Windows.Forms.Button btnDelErrorMessage;
        private System.Windows.Forms.PictureBox pctIconLeft;
        private System.Windows.Forms.PictureBox pctIconRight;

    }
}
