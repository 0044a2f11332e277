/*
 * Declares the offset labels, a comment label and two picture boxes. InitializeComponent creates
 * them at fixed positions and wires the Load event to the handler in the other half, which later
 * sets texts, visibility and positions.
 */
namespace ObroRix.UserControls
{
    using System.Diagnostics.CodeAnalysis;

    public partial class ucHelpDeviceOffsets
    {
        /// <summary>
        /// The eight offset labels start at x 28 and y 258, spaced 26 apart, each 657 by 26;
        /// setLayout later moves the visible ones up to close gaps.
        /// </summary>
        [SuppressMessage("Microsoft.Style", "IDE1006:NamingStyle", Justification = "<Pending>")]
        internal System.Windows.Forms.Label lblHelpOffsetA;

        [SuppressMessage("Microsoft.Style", "IDE1006:NamingStyle", Justification = "<Pending>")]
        internal System.Windows.Forms.Label lblHelpOffsetB;

        [SuppressMessage("Microsoft.Style", "IDE1006:NamingStyle", Justification = "<Pending>")]
        internal System.Windows.Forms.Label lblHelpOffsetCf;

        [SuppressMessage("Microsoft.Style", "IDE1006:NamingStyle", Justification = "<Pending>")]
        internal System.Windows.Forms.Label lblHelpOffsetCr;

        [SuppressMessage("Microsoft.Style", "IDE1006:NamingStyle", Justification = "<Pending>")]
        internal System.Windows.Forms.Label lblHelpOffsetD;

        [SuppressMessage("Microsoft.Style", "IDE1006:NamingStyle", Justification = "<Pending>")]
        internal System.Windows.Forms.Label lblHelpOffsetE;

        [SuppressMessage("Microsoft.Style", "IDE1006:NamingStyle", Justification = "<Pending>")]
        internal System.Windows.Forms.Label lblHelpOffsetL;

        [SuppressMessage("Microsoft.Style", "IDE1006:NamingStyle", Justification = "<Pending>")]
        internal System.Windows.Forms.Label lblHelpOffsetS;

        /// <summary>
        /// Both picture boxes are 300 by 240 at y 12 and centre their image without scaling, so the
        /// labels from y 258 start just below them.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "<Ausstehend>")]
        private System.Windows.Forms.PictureBox pctTopview;

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "<Ausstehend>")]
        private System.Windows.Forms.PictureBox pctSideview;

        /// <summary>
        /// Anchored to the bottom edge at y 519, so it stays at the foot of the control and
        /// setLayout never moves it.
        /// </summary>
        [SuppressMessage("Microsoft.Style", "IDE1006:NamingStyle", Justification = "<Pending>")]
        internal System.Windows.Forms.Label lblComment;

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
            // With disposing false only the base cleanup runs; the components container is
            // released only on an explicit dispose.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblHelpOffsetA = new System.Windows.Forms.Label();
            this.lblHelpOffsetB = new System.Windows.Forms.Label();
            this.lblHelpOffsetCf = new System.Windows.Forms.Label();
            this.lblHelpOffsetCr = new System.Windows.Forms.Label();
            this.lblHelpOffsetD = new System.Windows.Forms.Label();
            this.lblHelpOffsetE = new System.Windows.Forms.Label();
            this.lblHelpOffsetL = new System.Windows.Forms.Label();
            this.lblHelpOffsetS = new System.Windows.Forms.Label();
            this.pctTopview = new System.Windows.Forms.PictureBox();
            this.pctSideview = new System.Windows.Forms.PictureBox();
            this.lblComment = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)this.pctTopview).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.pctSideview).BeginInit();
            this.SuspendLayout();
            //
            // lblHelpOffsetA
            //
            this.lblHelpOffsetA.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblHelpOffsetA.AutoEllipsis = true;
            this.lblHelpOffsetA.BackColor = System.Drawing.Color.Transparent;
            this.lblHelpOffsetA.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblHelpOffsetA.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblHelpOffsetA.Location = new System.Drawing.Point(28, 258);
            this.lblHelpOffsetA.Name = "lblHelpOffsetA";
            this.lblHelpOffsetA.Size = new System.Drawing.Size(657, 26);
            this.lblHelpOffsetA.TabIndex = 67;
            this.lblHelpOffsetA.Text = "A:";
            this.lblHelpOffsetA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblHelpOffsetB
            //
            this.lblHelpOffsetB.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblHelpOffsetB.AutoEllipsis = true;
            this.lblHelpOffsetB.BackColor = System.Drawing.Color.Transparent;
            this.lblHelpOffsetB.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblHelpOffsetB.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblHelpOffsetB.Location = new System.Drawing.Point(28, 284);
            this.lblHelpOffsetB.Name = "lblHelpOffsetB";
            this.lblHelpOffsetB.Size = new System.Drawing.Size(657, 26);
            this.lblHelpOffsetB.TabIndex = 67;
            this.lblHelpOffsetB.Text = "B:";
            this.lblHelpOffsetB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblHelpOffsetCf
            //
            this.lblHelpOffsetCf.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblHelpOffsetCf.AutoEllipsis = true;
            this.lblHelpOffsetCf.BackColor = System.Drawing.Color.Transparent;
            this.lblHelpOffsetCf.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblHelpOffsetCf.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblHelpOffsetCf.Location = new System.Drawing.Point(28, 310);
            this.lblHelpOffsetCf.Name = "lblHelpOffsetCf";
            this.lblHelpOffsetCf.Size = new System.Drawing.Size(657, 26);
            this.lblHelpOffsetCf.TabIndex = 67;
            this.lblHelpOffsetCf.Text = "Cf:";
            this.lblHelpOffsetCf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblHelpOffsetCr
            //
            this.lblHelpOffsetCr.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblHelpOffsetCr.AutoEllipsis = true;
            this.lblHelpOffsetCr.BackColor = System.Drawing.Color.Transparent;
            this.lblHelpOffsetCr.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblHelpOffsetCr.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblHelpOffsetCr.Location = new System.Drawing.Point(28, 336);
            this.lblHelpOffsetCr.Name = "lblHelpOffsetCr";
            this.lblHelpOffsetCr.Size = new System.Drawing.Size(657, 26);
            this.lblHelpOffsetCr.TabIndex = 67;
            this.lblHelpOffsetCr.Text = "Cr:";
            this.lblHelpOffsetCr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblHelpOffsetD
            //
            this.lblHelpOffsetD.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblHelpOffsetD.AutoEllipsis = true;
            this.lblHelpOffsetD.BackColor = System.Drawing.Color.Transparent;
            this.lblHelpOffsetD.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblHelpOffsetD.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblHelpOffsetD.Location = new System.Drawing.Point(28, 362);
            this.lblHelpOffsetD.Name = "lblHelpOffsetD";
            this.lblHelpOffsetD.Size = new System.Drawing.Size(657, 26);
            this.lblHelpOffsetD.TabIndex = 67;
            this.lblHelpOffsetD.Text = "D:";
            this.lblHelpOffsetD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblHelpOffsetE
            //
            this.lblHelpOffsetE.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblHelpOffsetE.AutoEllipsis = true;
            this.lblHelpOffsetE.BackColor = System.Drawing.Color.Transparent;
            this.lblHelpOffsetE.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblHelpOffsetE.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblHelpOffsetE.Location = new System.Drawing.Point(28, 388);
            this.lblHelpOffsetE.Name = "lblHelpOffsetE";
            this.lblHelpOffsetE.Size = new System.Drawing.Size(657, 26);
            this.lblHelpOffsetE.TabIndex = 67;
            this.lblHelpOffsetE.Text = "E:";
            this.lblHelpOffsetE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblHelpOffsetL
            //
            this.lblHelpOffsetL.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblHelpOffsetL.AutoEllipsis = true;
            this.lblHelpOffsetL.BackColor = System.Drawing.Color.Transparent;
            this.lblHelpOffsetL.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblHelpOffsetL.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblHelpOffsetL.Location = new System.Drawing.Point(28, 414);
            this.lblHelpOffsetL.Name = "lblHelpOffsetL";
            this.lblHelpOffsetL.Size = new System.Drawing.Size(657, 26);
            this.lblHelpOffsetL.TabIndex = 67;
            this.lblHelpOffsetL.Text = "L:";
            this.lblHelpOffsetL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblHelpOffsetS
            //
            this.lblHelpOffsetS.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblHelpOffsetS.AutoEllipsis = true;
            this.lblHelpOffsetS.BackColor = System.Drawing.Color.Transparent;
            this.lblHelpOffsetS.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblHelpOffsetS.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblHelpOffsetS.Location = new System.Drawing.Point(28, 440);
            this.lblHelpOffsetS.Name = "lblHelpOffsetS";
            this.lblHelpOffsetS.Size = new System.Drawing.Size(657, 26);
            this.lblHelpOffsetS.TabIndex = 67;
            this.lblHelpOffsetS.Text = "S:";
            this.lblHelpOffsetS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // pctTopview
            //
            this.pctTopview.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pctTopview.BackColor = System.Drawing.Color.White;
            this.pctTopview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pctTopview.Location = new System.Drawing.Point(28, 12);
            this.pctTopview.Name = "pctTopview";
            this.pctTopview.Size = new System.Drawing.Size(300, 240);
            this.pctTopview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pctTopview.TabIndex = 68;
            this.pctTopview.TabStop = false;
            //
            // pctSideview
            //
            this.pctSideview.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pctSideview.BackColor = System.Drawing.Color.White;
            this.pctSideview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pctSideview.Location = new System.Drawing.Point(393, 12);
            this.pctSideview.Name = "pctSideview";
            this.pctSideview.Size = new System.Drawing.Size(300, 240);
            this.pctSideview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pctSideview.TabIndex = 68;
            this.pctSideview.TabStop = false;
            //
            // lblComment
            //
            this.lblComment.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblComment.AutoEllipsis = true;
            this.lblComment.BackColor = System.Drawing.Color.Transparent;
            this.lblComment.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblComment.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblComment.Location = new System.Drawing.Point(28, 519);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(657, 26);
            this.lblComment.TabIndex = 67;
            this.lblComment.Text = "Comment";
            this.lblComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // ucHelpDeviceOffsets
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pctSideview);
            this.Controls.Add(this.pctTopview);
            this.Controls.Add(this.lblComment);
            this.Controls.Add(this.lblHelpOffsetS);
            this.Controls.Add(this.lblHelpOffsetL);
            this.Controls.Add(this.lblHelpOffsetE);
            this.Controls.Add(this.lblHelpOffsetD);
            this.Controls.Add(this.lblHelpOffsetCr);
            this.Controls.Add(this.lblHelpOffsetCf);
            this.Controls.Add(this.lblHelpOffsetB);
            this.Controls.Add(this.lblHelpOffsetA);
            this.Name = "ucHelpDeviceOffsets";
            this.Size = new System.Drawing.Size(726, 565);
            this.Load += new System.EventHandler(this.ucHelpDeviceOffsets_Load);
            ((System.ComponentModel.ISupportInitialize)this.pctTopview).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.pctSideview).EndInit();
            this.ResumeLayout(false);
        }
    }
}
