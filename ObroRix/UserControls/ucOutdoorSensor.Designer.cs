namespace ObroRix.UserControls
{
    partial class ucOutdoorSensor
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
            this.pnlOutdoorSensor = new System.Windows.Forms.Panel();
            this.lblResource1 = new System.Windows.Forms.Label();
            this.lblSensor = new System.Windows.Forms.Label();
            this.lblResource2 = new System.Windows.Forms.Label();
            this.lblPort = new System.Windows.Forms.Label();
            this.lblResource3 = new System.Windows.Forms.Label();
            this.lblTemperature = new System.Windows.Forms.Label();
            this.lblResource4 = new System.Windows.Forms.Label();
            this.lblHumidity = new System.Windows.Forms.Label();
            this.tmrUpdate = new System.Windows.Forms.Timer(this.components);
            this.pnlOutdoorSensor.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlOutdoorSensor
            // 
            this.pnlOutdoorSensor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlOutdoorSensor.BackColor = System.Drawing.SystemColors.Control;
            this.pnlOutdoorSensor.Controls.Add(this.lblResource1);
            this.pnlOutdoorSensor.Controls.Add(this.lblSensor);
            this.pnlOutdoorSensor.Controls.Add(this.lblResource2);
            this.pnlOutdoorSensor.Controls.Add(this.lblPort);
            this.pnlOutdoorSensor.Controls.Add(this.lblResource3);
            this.pnlOutdoorSensor.Controls.Add(this.lblTemperature);
            this.pnlOutdoorSensor.Controls.Add(this.lblResource4);
            this.pnlOutdoorSensor.Controls.Add(this.lblHumidity);
            this.pnlOutdoorSensor.Location = new System.Drawing.Point(0, 0);
            this.pnlOutdoorSensor.Name = "pnlOutdoorSensor";
            this.pnlOutdoorSensor.Size = new System.Drawing.Size(600, 160);
            this.pnlOutdoorSensor.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlOutdoorSensor_Paint);
            // 
            // lblResource1
            // 
            this.lblResource1.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold);
            this.lblResource1.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblResource1.Location = new System.Drawing.Point(15, 32);
            this.lblResource1.Name = "lblResource1";
            this.lblResource1.Size = new System.Drawing.Size(180, 24);
            this.lblResource1.Text = "-";
            this.lblResource1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSensor
            // 
            this.lblSensor.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold);
            this.lblSensor.ForeColor = System.Drawing.Color.Black;
            this.lblSensor.Location = new System.Drawing.Point(200, 32);
            this.lblSensor.Name = "lblSensor";
            this.lblSensor.Size = new System.Drawing.Size(260, 24);
            this.lblSensor.Text = "-";
            this.lblSensor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblResource2
            // 
            this.lblResource2.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold);
            this.lblResource2.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblResource2.Location = new System.Drawing.Point(15, 62);
            this.lblResource2.Name = "lblResource2";
            this.lblResource2.Size = new System.Drawing.Size(180, 24);
            this.lblResource2.Text = "-";
            this.lblResource2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPort
            // 
            this.lblPort.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold);
            this.lblPort.ForeColor = System.Drawing.Color.Black;
            this.lblPort.Location = new System.Drawing.Point(200, 62);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(260, 24);
            this.lblPort.Text = "-";
            this.lblPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblResource3
            // 
            this.lblResource3.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold);
            this.lblResource3.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblResource3.Location = new System.Drawing.Point(15, 92);
            this.lblResource3.Name = "lblResource3";
            this.lblResource3.Size = new System.Drawing.Size(180, 24);
            this.lblResource3.Text = "-";
            this.lblResource3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTemperature
            // 
            this.lblTemperature.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold);
            this.lblTemperature.ForeColor = System.Drawing.Color.Black;
            this.lblTemperature.Location = new System.Drawing.Point(200, 92);
            this.lblTemperature.Name = "lblTemperature";
            this.lblTemperature.Size = new System.Drawing.Size(260, 24);
            this.lblTemperature.Text = "-";
            this.lblTemperature.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblResource4
            // 
            this.lblResource4.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold);
            this.lblResource4.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblResource4.Location = new System.Drawing.Point(15, 122);
            this.lblResource4.Name = "lblResource4";
            this.lblResource4.Size = new System.Drawing.Size(180, 24);
            this.lblResource4.Text = "-";
            this.lblResource4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHumidity
            // 
            this.lblHumidity.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold);
            this.lblHumidity.ForeColor = System.Drawing.Color.Black;
            this.lblHumidity.Location = new System.Drawing.Point(200, 122);
            this.lblHumidity.Name = "lblHumidity";
            this.lblHumidity.Size = new System.Drawing.Size(260, 24);
            this.lblHumidity.Text = "-";
            this.lblHumidity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tmrUpdate
            // 
            this.tmrUpdate.Interval = 1000;
            this.tmrUpdate.Tick += new System.EventHandler(this.tmrUpdate_Tick);
            // 
            // ucOutdoorSensor
            // 
            this.Controls.Add(this.pnlOutdoorSensor);
            this.Name = "ucOutdoorSensor";
            this.Size = new System.Drawing.Size(600, 160);
            this.Load += new System.EventHandler(this.ucOutdoorSensor_Load);
            this.Disposed += new System.EventHandler(this.ucOutdoorSensor_Disposed);
            this.pnlOutdoorSensor.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlOutdoorSensor;
        private System.Windows.Forms.Label lblResource1;
        private System.Windows.Forms.Label lblSensor;
        private System.Windows.Forms.Label lblResource2;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.Label lblResource3;
        private System.Windows.Forms.Label lblTemperature;
        private System.Windows.Forms.Label lblResource4;
        private System.Windows.Forms.Label lblHumidity;
        private System.Windows.Forms.Timer tmrUpdate;
    }
}
