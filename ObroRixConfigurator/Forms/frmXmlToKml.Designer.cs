using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Mivatix.Common;
using Mivatix.Crs;
using Mivatix.Field;
using Mivatix.Kml;
using DateTime = System.DateTime;

namespace ObroRix.Configurator.Forms
{
    partial class frmXmlToKml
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmXmlToKml));
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.txtAbXmlPath = new System.Windows.Forms.TextBox();
            this.btnBrowseAbXml = new System.Windows.Forms.Button();
            this.chkIncludeOperations = new System.Windows.Forms.CheckBox();
            this.btnConvert2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 91);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(386, 17);
            this.progressBar1.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Locatie AB.xml:";
            // 
            // txtAbXmlPath
            // 
            this.txtAbXmlPath.Location = new System.Drawing.Point(98, 13);
            this.txtAbXmlPath.Name = "txtAbXmlPath";
            this.txtAbXmlPath.ReadOnly = true;
            this.txtAbXmlPath.Size = new System.Drawing.Size(266, 20);
            this.txtAbXmlPath.TabIndex = 5;
            // 
            // btnBrowseAbXml
            // 
            this.btnBrowseAbXml.Location = new System.Drawing.Point(370, 12);
            this.btnBrowseAbXml.Name = "btnBrowseAbXml";
            this.btnBrowseAbXml.Size = new System.Drawing.Size(28, 23);
            this.btnBrowseAbXml.TabIndex = 6;
            this.btnBrowseAbXml.Text = "...";
            this.btnBrowseAbXml.UseVisualStyleBackColor = true;
            this.btnBrowseAbXml.Click += new System.EventHandler(this.btnBrowseAbXml_Click);
            // 
            // chkIncludeOperations
            // 
            this.chkIncludeOperations.AutoSize = true;
            this.chkIncludeOperations.Location = new System.Drawing.Point(98, 39);
            this.chkIncludeOperations.Name = "chkIncludeOperations";
            this.chkIncludeOperations.Size = new System.Drawing.Size(148, 17);
            this.chkIncludeOperations.TabIndex = 7;
            this.chkIncludeOperations.Text = "Bewerkingen converteren";
            this.chkIncludeOperations.UseVisualStyleBackColor = true;
            // 
            // btnConvert2
            // 
            this.btnConvert2.Location = new System.Drawing.Point(12, 62);
            this.btnConvert2.Name = "btnConvert2";
            this.btnConvert2.Size = new System.Drawing.Size(386, 23);
            this.btnConvert2.TabIndex = 1;
            this.btnConvert2.Text = "Conversie uitvoeren...";
            this.btnConvert2.UseVisualStyleBackColor = true;
            this.btnConvert2.Click += new System.EventHandler(this.btnConvert2_Click);
            // 
            // frmXmlToKml
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(410, 120);
            this.Controls.Add(this.chkIncludeOperations);
            this.Controls.Add(this.btnBrowseAbXml);
            this.Controls.Add(this.txtAbXmlPath);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.btnConvert2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmXmlToKml";
            this.Text = "XML To KML Converter";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtAbXmlPath;
        private System.Windows.Forms.Button btnBrowseAbXml;
        private System.Windows.Forms.CheckBox chkIncludeOperations;
        private System.Windows.Forms.Button btnConvert2;

        #endregion
    }
}
