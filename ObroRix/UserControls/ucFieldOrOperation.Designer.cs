using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObroRix.UserControls
{
    partial class ucFieldOrOperation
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
            this.pnlFieldOrOperation = new System.Windows.Forms.Panel();
            this.Label4 = new System.Windows.Forms.Label();
            this.btnCreateOperation = new System.Windows.Forms.Button();
            this.btnCreateField = new System.Windows.Forms.Button();
            this.Label1 = new System.Windows.Forms.Label();
            this.pnlFieldOrOperation.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFieldOrOperation
            // 
            this.pnlFieldOrOperation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlFieldOrOperation.BackColor = System.Drawing.SystemColors.Control;
            this.pnlFieldOrOperation.Controls.Add(this.Label4);
            this.pnlFieldOrOperation.Controls.Add(this.btnCreateOperation);
            this.pnlFieldOrOperation.Controls.Add(this.btnCreateField);
            this.pnlFieldOrOperation.Controls.Add(this.Label1);
            this.pnlFieldOrOperation.Location = new System.Drawing.Point(0, 0);
            this.pnlFieldOrOperation.Name = "pnlFieldOrOperation";
            this.pnlFieldOrOperation.Size = new System.Drawing.Size(600, 152);
            this.pnlFieldOrOperation.TabIndex = 63;
            this.pnlFieldOrOperation.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlFieldOrOperation_Paint);
            // 
            // Label4
            // 
            this.Label4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Label4.BackColor = System.Drawing.SystemColors.Control;
            this.Label4.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label4.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.Label4.Location = new System.Drawing.Point(24, 96);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(232, 40);
            this.Label4.TabIndex = 78;
            this.Label4.Text = "Maak een nieuw perceel aan.";
            this.Label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnCreateOperation
            // 
            this.btnCreateOperation.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnCreateOperation.BackColor = System.Drawing.Color.Maroon;
            this.btnCreateOperation.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCreateOperation.ForeColor = System.Drawing.Color.White;
            this.btnCreateOperation.Location = new System.Drawing.Point(400, 32);
            this.btnCreateOperation.Name = "btnCreateOperation";
            this.btnCreateOperation.Size = new System.Drawing.Size(120, 61);
            this.btnCreateOperation.TabIndex = 77;
            this.btnCreateOperation.Text = "NIEUWE BEWERKING";
            this.btnCreateOperation.UseVisualStyleBackColor = false;
            this.btnCreateOperation.Click += new System.EventHandler(this.btnCreateOperation_Click);
            // 
            // btnCreateField
            // 
            this.btnCreateField.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnCreateField.BackColor = System.Drawing.Color.Maroon;
            this.btnCreateField.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCreateField.ForeColor = System.Drawing.Color.White;
            this.btnCreateField.Location = new System.Drawing.Point(80, 32);
            this.btnCreateField.Name = "btnCreateField";
            this.btnCreateField.Size = new System.Drawing.Size(120, 61);
            this.btnCreateField.TabIndex = 77;
            this.btnCreateField.Text = "NIEUW PERCEEL";
            this.btnCreateField.UseVisualStyleBackColor = false;
            this.btnCreateField.Click += new System.EventHandler(this.btnCreateField_Click);
            // 
            // Label1
            // 
            this.Label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Label1.BackColor = System.Drawing.SystemColors.Control;
            this.Label1.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label1.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.Label1.Location = new System.Drawing.Point(344, 96);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(232, 40);
            this.Label1.TabIndex = 78;
            this.Label1.Text = "Maak een nieuwe bewerking aan op basis van een bestaand perceel.";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ucFieldOrOperation
            // 
            this.Controls.Add(this.pnlFieldOrOperation);
            this.Name = "ucFieldOrOperation";
            this.Size = new System.Drawing.Size(600, 152);
            this.Load += new System.EventHandler(this.ucFieldOrOperation_Load);
            this.pnlFieldOrOperation.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
        internal Panel pnlFieldOrOperation;
        internal Button btnCreateOperation;
        internal Button btnCreateField;
        internal Label Label4;
        internal Label Label1;
    }
}
