namespace ObroRix.Configurator.Forms
{
	partial class frmOverlapToKml
	{
		public struct PointD
		{
			public double X;
			public double Y;
		}

		public struct PolygonData
		{
			public PointD[] Coordinates;
		}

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
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOverlapToKml));
			this.txtInputFile = new System.Windows.Forms.TextBox();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.btnConvert = new System.Windows.Forms.Button();
			this.pctColor = new System.Windows.Forms.PictureBox();
			this.numTransparency = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.chkDrawBorders = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.pctColor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numTransparency)).BeginInit();
			this.SuspendLayout();
			// 
			// txtInputFile
			// 
			this.txtInputFile.Location = new System.Drawing.Point(12, 12);
			this.txtInputFile.Name = "txtInputFile";
			this.txtInputFile.ReadOnly = true;
			this.txtInputFile.Size = new System.Drawing.Size(361, 20);
			this.txtInputFile.TabIndex = 0;
			// 
			// btnBrowse
			// 
			this.btnBrowse.Location = new System.Drawing.Point(379, 11);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(37, 23);
			this.btnBrowse.TabIndex = 1;
			this.btnBrowse.Text = "...";
			this.btnBrowse.UseVisualStyleBackColor = true;
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// btnConvert
			// 
			this.btnConvert.Location = new System.Drawing.Point(315, 47);
			this.btnConvert.Name = "btnConvert";
			this.btnConvert.Size = new System.Drawing.Size(101, 52);
			this.btnConvert.TabIndex = 2;
			this.btnConvert.Text = "Converteer naar Google Earth";
			this.btnConvert.UseVisualStyleBackColor = true;
			this.btnConvert.Click += new System.EventHandler(this.btnConvert_Click);
			// 
			// pctColor
			// 
			this.pctColor.BackColor = System.Drawing.Color.Yellow;
			this.pctColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pctColor.Location = new System.Drawing.Point(55, 47);
			this.pctColor.Name = "pctColor";
			this.pctColor.Size = new System.Drawing.Size(50, 20);
			this.pctColor.TabIndex = 3;
			this.pctColor.TabStop = false;
			this.pctColor.Click += new System.EventHandler(this.pctColor_Click);
			// 
			// numTransparency
			// 
			this.numTransparency.Location = new System.Drawing.Point(214, 47);
			this.numTransparency.Name = "numTransparency";
			this.numTransparency.Size = new System.Drawing.Size(50, 20);
			this.numTransparency.TabIndex = 4;
			this.numTransparency.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(15, 51);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(34, 13);
			this.label1.TabIndex = 5;
			this.label1.Text = "Kleur:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(133, 51);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(75, 13);
			this.label2.TabIndex = 5;
			this.label2.Text = "Transparantie:";
			// 
			// chkDrawBorders
			// 
			this.chkDrawBorders.AutoSize = true;
			this.chkDrawBorders.Checked = true;
			this.chkDrawBorders.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkDrawBorders.Location = new System.Drawing.Point(18, 82);
			this.chkDrawBorders.Name = "chkDrawBorders";
			this.chkDrawBorders.Size = new System.Drawing.Size(93, 17);
			this.chkDrawBorders.TabIndex = 6;
			this.chkDrawBorders.Text = "Teken randen";
			this.chkDrawBorders.UseVisualStyleBackColor = true;
			// 
			// frmOverlapToKml
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(428, 110);
			this.Controls.Add(this.chkDrawBorders);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.numTransparency);
			this.Controls.Add(this.pctColor);
			this.Controls.Add(this.btnConvert);
			this.Controls.Add(this.btnBrowse);
			this.Controls.Add(this.txtInputFile);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "frmOverlapToKml";
			this.Text = "Overlap Converter";
			((System.ComponentModel.ISupportInitialize)(this.pctColor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numTransparency)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.TextBox txtInputFile;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.Button btnConvert;
		private System.Windows.Forms.PictureBox pctColor;
		private System.Windows.Forms.NumericUpDown numTransparency;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckBox chkDrawBorders;
	}
}
