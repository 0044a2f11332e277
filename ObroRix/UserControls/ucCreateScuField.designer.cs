using System.Windows.Forms;

namespace ObroRix.UserControls
{
    partial class ucCreateScuField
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
            this.pnlField = new System.Windows.Forms.Panel();
            this.label22 = new System.Windows.Forms.Label();
            this.lblDistance = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCenter = new System.Windows.Forms.Button();
            this.btnB = new System.Windows.Forms.Button();
            this.btnA = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtWorkWidth = new System.Windows.Forms.TextBox();
            this.pnlField.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlField
            // 
            this.pnlField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlField.Controls.Add(this.txtWorkWidth);
            this.pnlField.Controls.Add(this.label1);
            this.pnlField.Controls.Add(this.label22);
            this.pnlField.Controls.Add(this.lblDistance);
            this.pnlField.Controls.Add(this.panel1);
            this.pnlField.Controls.Add(this.btnClear);
            this.pnlField.Controls.Add(this.btnSave);
            this.pnlField.Controls.Add(this.btnCenter);
            this.pnlField.Controls.Add(this.btnB);
            this.pnlField.Controls.Add(this.btnA);
            this.pnlField.Location = new System.Drawing.Point(0, 23);
            this.pnlField.Name = "pnlField";
            this.pnlField.Size = new System.Drawing.Size(600, 163);
            this.pnlField.TabIndex = 65;
            this.pnlField.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlField_Paint);
            // 
            // label22
            // 
            this.label22.BackColor = System.Drawing.Color.Transparent;
            this.label22.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.label22.Location = new System.Drawing.Point(19, 112);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(124, 26);
            this.label22.TabIndex = 105;
            this.label22.Text = "Distance:";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDistance
            // 
            this.lblDistance.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDistance.Location = new System.Drawing.Point(149, 114);
            this.lblDistance.Name = "lblDistance";
            this.lblDistance.Size = new System.Drawing.Size(139, 23);
            this.lblDistance.TabIndex = 104;
            this.lblDistance.Text = "0,0 m";
            this.lblDistance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.Location = new System.Drawing.Point(121, 67);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(66, 4);
            this.panel1.TabIndex = 103;
            // 
            // btnClear
            // 
            this.btnClear.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnClear.BackColor = System.Drawing.Color.Maroon;
            this.btnClear.Enabled = false;
            this.btnClear.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.ForeColor = System.Drawing.Color.White;
            this.btnClear.Location = new System.Drawing.Point(523, 44);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(60, 48);
            this.btnClear.TabIndex = 77;
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSave.BackColor = System.Drawing.Color.Maroon;
            this.btnSave.Enabled = false;
            this.btnSave.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(442, 44);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(60, 48);
            this.btnSave.TabIndex = 77;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCenter
            // 
            this.btnCenter.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnCenter.BackColor = System.Drawing.Color.Maroon;
            this.btnCenter.Enabled = false;
            this.btnCenter.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCenter.ForeColor = System.Drawing.Color.White;
            this.btnCenter.Location = new System.Drawing.Point(322, 44);
            this.btnCenter.Name = "btnCenter";
            this.btnCenter.Size = new System.Drawing.Size(91, 48);
            this.btnCenter.TabIndex = 77;
            this.btnCenter.UseVisualStyleBackColor = false;
            this.btnCenter.Click += new System.EventHandler(this.btnCenter_Click);
            // 
            // btnB
            // 
            this.btnB.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnB.BackColor = System.Drawing.Color.Maroon;
            this.btnB.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnB.ForeColor = System.Drawing.Color.White;
            this.btnB.Location = new System.Drawing.Point(195, 44);
            this.btnB.Name = "btnB";
            this.btnB.Size = new System.Drawing.Size(91, 48);
            this.btnB.TabIndex = 77;
            this.btnB.Text = "B";
            this.btnB.UseVisualStyleBackColor = false;
            this.btnB.Click += new System.EventHandler(this.btnB_Click);
            // 
            // btnA
            // 
            this.btnA.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnA.BackColor = System.Drawing.Color.Maroon;
            this.btnA.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnA.ForeColor = System.Drawing.Color.White;
            this.btnA.Location = new System.Drawing.Point(23, 44);
            this.btnA.Name = "btnA";
            this.btnA.Size = new System.Drawing.Size(91, 48);
            this.btnA.TabIndex = 77;
            this.btnA.Text = "A";
            this.btnA.UseVisualStyleBackColor = false;
            this.btnA.Click += new System.EventHandler(this.btnA_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.label1.Location = new System.Drawing.Point(289, 112);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(166, 26);
            this.label1.TabIndex = 105;
            this.label1.Text = "Working width:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtWorkWidth
            // 
            this.txtWorkWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtWorkWidth.BackColor = System.Drawing.SystemColors.Window;
            this.txtWorkWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWorkWidth.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWorkWidth.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtWorkWidth.Location = new System.Drawing.Point(461, 110);
            this.txtWorkWidth.Name = "txtWorkWidth";
            this.txtWorkWidth.ReadOnly = true;
            this.txtWorkWidth.Size = new System.Drawing.Size(92, 30);
            this.txtWorkWidth.TabIndex = 130;
            this.txtWorkWidth.Text = "0,00 m";
            this.txtWorkWidth.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtWorkWidth_MouseDown);
            // 
            // ucCreateScuField
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlField);
            this.Name = "ucCreateScuField";
            this.Size = new System.Drawing.Size(600, 211);
            this.Load += new System.EventHandler(this.ucCreateScuField_Load);
            this.pnlField.ResumeLayout(false);
            this.pnlField.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Panel pnlField;
        internal Button btnA;
        internal Button btnCenter;
        internal Button btnB;
        private Label lblDistance;
        private Panel panel1;
        internal Button btnSave;
        internal System.Windows.Forms.Label label22;
        internal Button btnClear;
        internal System.Windows.Forms.Label label1;
        private TextBox txtWorkWidth;
    }
}
