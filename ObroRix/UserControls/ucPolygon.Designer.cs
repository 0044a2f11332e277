namespace ObroRix.UserControls
{
	partial class ucPolygon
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

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.pnlMeasArea = new System.Windows.Forms.Panel();
			this.btnSave = new System.Windows.Forms.Button();
			this.lblContourArea = new System.Windows.Forms.Label();
			this.Label84 = new System.Windows.Forms.Label();
			this.btnContourABDetect = new System.Windows.Forms.Button();
			this.btnContourStart = new System.Windows.Forms.Button();
			this.btnContourStop = new System.Windows.Forms.Button();
			this.Label1 = new System.Windows.Forms.Label();
			this.lblContourLength = new System.Windows.Forms.Label();
			this.Label2 = new System.Windows.Forms.Label();
			this.lblContourOffset = new System.Windows.Forms.Label();
			this.pnlMeasArea.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlMeasArea
			// 
			this.pnlMeasArea.BackColor = System.Drawing.SystemColors.Control;
			this.pnlMeasArea.Controls.Add(this.btnSave);
			this.pnlMeasArea.Controls.Add(this.lblContourArea);
			this.pnlMeasArea.Controls.Add(this.Label84);
			this.pnlMeasArea.Controls.Add(this.btnContourABDetect);
			this.pnlMeasArea.Controls.Add(this.btnContourStart);
			this.pnlMeasArea.Controls.Add(this.btnContourStop);
			this.pnlMeasArea.Controls.Add(this.Label1);
			this.pnlMeasArea.Controls.Add(this.lblContourLength);
			this.pnlMeasArea.Controls.Add(this.Label2);
			this.pnlMeasArea.Controls.Add(this.lblContourOffset);
			this.pnlMeasArea.Location = new System.Drawing.Point(0, 0);
			this.pnlMeasArea.Name = "pnlMeasArea";
			this.pnlMeasArea.Size = new System.Drawing.Size(600, 104);
			this.pnlMeasArea.TabIndex = 64;
			this.pnlMeasArea.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlMeasArea_Paint);
			// 
			// btnSave
			// 
			this.btnSave.BackColor = System.Drawing.Color.Maroon;
			this.btnSave.Enabled = false;
			this.btnSave.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSave.ForeColor = System.Drawing.Color.White;
			this.btnSave.Location = new System.Drawing.Point(504, 32);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(56, 48);
			this.btnSave.TabIndex = 64;
			this.btnSave.UseVisualStyleBackColor = false;
			this.btnSave.Paint += new System.Windows.Forms.PaintEventHandler(this.btnSave_Paint);
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// lblContourArea
			// 
			this.lblContourArea.BackColor = System.Drawing.SystemColors.ControlDark;
			this.lblContourArea.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblContourArea.ForeColor = System.Drawing.Color.White;
			this.lblContourArea.Location = new System.Drawing.Point(120, 48);
			this.lblContourArea.Name = "lblContourArea";
			this.lblContourArea.Size = new System.Drawing.Size(96, 24);
			this.lblContourArea.TabIndex = 46;
			this.lblContourArea.Text = "0,00 ha";
			this.lblContourArea.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Label84
			// 
			this.Label84.BackColor = System.Drawing.SystemColors.ControlDark;
			this.Label84.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label84.ForeColor = System.Drawing.Color.CornflowerBlue;
			this.Label84.Location = new System.Drawing.Point(24, 48);
			this.Label84.Name = "Label84";
			this.Label84.Size = new System.Drawing.Size(88, 24);
			this.Label84.TabIndex = 46;
			this.Label84.Text = "Oppervlakte:";
			this.Label84.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnContourABDetect
			// 
			this.btnContourABDetect.BackColor = System.Drawing.Color.Maroon;
			this.btnContourABDetect.Enabled = false;
			this.btnContourABDetect.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnContourABDetect.ForeColor = System.Drawing.Color.White;
			this.btnContourABDetect.Location = new System.Drawing.Point(344, 8);
			this.btnContourABDetect.Name = "btnContourABDetect";
			this.btnContourABDetect.Size = new System.Drawing.Size(208, 16);
			this.btnContourABDetect.TabIndex = 61;
			this.btnContourABDetect.Text = "TEMP: AB-LIJNEN";
			this.btnContourABDetect.UseVisualStyleBackColor = false;
			this.btnContourABDetect.Visible = false;
			this.btnContourABDetect.Click += new System.EventHandler(this.btnContourABDetect_Click);
			// 
			// btnContourStart
			// 
			this.btnContourStart.BackColor = System.Drawing.Color.Maroon;
			this.btnContourStart.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnContourStart.ForeColor = System.Drawing.Color.White;
			this.btnContourStart.Location = new System.Drawing.Point(248, 32);
			this.btnContourStart.Name = "btnContourStart";
			this.btnContourStart.Size = new System.Drawing.Size(88, 48);
			this.btnContourStart.TabIndex = 61;
			this.btnContourStart.Text = "START";
			this.btnContourStart.UseVisualStyleBackColor = false;
			this.btnContourStart.Click += new System.EventHandler(this.btnContourStart_Click);
			// 
			// btnContourStop
			// 
			this.btnContourStop.BackColor = System.Drawing.Color.Maroon;
			this.btnContourStop.Enabled = false;
			this.btnContourStop.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnContourStop.ForeColor = System.Drawing.Color.White;
			this.btnContourStop.Location = new System.Drawing.Point(376, 32);
			this.btnContourStop.Name = "btnContourStop";
			this.btnContourStop.Size = new System.Drawing.Size(88, 48);
			this.btnContourStop.TabIndex = 61;
			this.btnContourStop.Text = "STOP";
			this.btnContourStop.UseVisualStyleBackColor = false;
			this.btnContourStop.Click += new System.EventHandler(this.btnContourStop_Click);
			// 
			// Label1
			// 
			this.Label1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.Label1.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label1.ForeColor = System.Drawing.Color.CornflowerBlue;
			this.Label1.Location = new System.Drawing.Point(24, 24);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(88, 24);
			this.Label1.TabIndex = 46;
			this.Label1.Text = "Lengte:";
			this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblContourLength
			// 
			this.lblContourLength.BackColor = System.Drawing.SystemColors.ControlDark;
			this.lblContourLength.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblContourLength.ForeColor = System.Drawing.Color.White;
			this.lblContourLength.Location = new System.Drawing.Point(120, 24);
			this.lblContourLength.Name = "lblContourLength";
			this.lblContourLength.Size = new System.Drawing.Size(96, 24);
			this.lblContourLength.TabIndex = 46;
			this.lblContourLength.Text = "0,00 m";
			this.lblContourLength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Label2
			// 
			this.Label2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.Label2.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label2.ForeColor = System.Drawing.Color.CornflowerBlue;
			this.Label2.Location = new System.Drawing.Point(24, 72);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(88, 24);
			this.Label2.TabIndex = 46;
			this.Label2.Text = "Offset:";
			this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblContourOffset
			// 
			this.lblContourOffset.BackColor = System.Drawing.SystemColors.ControlDark;
			this.lblContourOffset.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblContourOffset.ForeColor = System.Drawing.Color.White;
			this.lblContourOffset.Location = new System.Drawing.Point(120, 72);
			this.lblContourOffset.Name = "lblContourOffset";
			this.lblContourOffset.Size = new System.Drawing.Size(96, 24);
			this.lblContourOffset.TabIndex = 46;
			this.lblContourOffset.Text = "0,00 m";
			this.lblContourOffset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ucPolygon
			// 
			this.Controls.Add(this.pnlMeasArea);
			this.Name = "ucPolygon";
			this.Size = new System.Drawing.Size(600, 104);
			this.Load += new System.EventHandler(this.ucPolygon_Load);
			this.pnlMeasArea.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		internal System.Windows.Forms.Panel pnlMeasArea;
		internal System.Windows.Forms.Label Label84;
		internal System.Windows.Forms.Label lblContourArea;
		internal System.Windows.Forms.Button btnContourABDetect;
		internal System.Windows.Forms.Button btnContourStart;
		internal System.Windows.Forms.Button btnContourStop;
		internal System.Windows.Forms.Label Label1;
		internal System.Windows.Forms.Label lblContourLength;
		internal System.Windows.Forms.Button btnSave;
		internal System.Windows.Forms.Label Label2;
		internal System.Windows.Forms.Label lblContourOffset;
	}
}
