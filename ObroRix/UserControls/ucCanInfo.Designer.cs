namespace ObroRix.UserControls
{
    partial class ucCanInfo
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
            this.pnlCanInfo = new System.Windows.Forms.Panel();
            this.lstDevices = new System.Windows.Forms.ListView();
            this.colAddress = new System.Windows.Forms.ColumnHeader();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colManufacturer = new System.Windows.Forms.ColumnHeader();
            this.colStatus = new System.Windows.Forms.ColumnHeader();
            this.tmrUpdate = new System.Windows.Forms.Timer(this.components);
            this.pnlCanInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlCanInfo
            // 
            this.pnlCanInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlCanInfo.BackColor = System.Drawing.SystemColors.Control;
            this.pnlCanInfo.Controls.Add(this.lstDevices);
            this.pnlCanInfo.Location = new System.Drawing.Point(0, 0);
            this.pnlCanInfo.Name = "pnlCanInfo";
            this.pnlCanInfo.Size = new System.Drawing.Size(600, 250);
            this.pnlCanInfo.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlCanInfo_Paint);
            // 
            // lstDevices
            // 
            this.lstDevices.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lstDevices.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colAddress, this.colName, this.colManufacturer, this.colStatus });
            this.lstDevices.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Bold);
            this.lstDevices.FullRowSelect = true;
            this.lstDevices.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstDevices.Location = new System.Drawing.Point(15, 32);
            this.lstDevices.Name = "lstDevices";
            this.lstDevices.Size = new System.Drawing.Size(570, 205);
            this.lstDevices.View = System.Windows.Forms.View.Details;
            // 
            // colAddress
            // 
            this.colAddress.Width = 80;
            // 
            // colName
            // 
            this.colName.Width = 220;
            // 
            // colManufacturer
            // 
            this.colManufacturer.Width = 150;
            // 
            // colStatus
            // 
            this.colStatus.Width = 110;
            // 
            // tmrUpdate
            // 
            this.tmrUpdate.Interval = 1000;
            this.tmrUpdate.Tick += new System.EventHandler(this.tmrUpdate_Tick);
            // 
            // ucCanInfo
            // 
            this.Controls.Add(this.pnlCanInfo);
            this.Name = "ucCanInfo";
            this.Size = new System.Drawing.Size(600, 250);
            this.Load += new System.EventHandler(this.ucCanInfo_Load);
            this.Disposed += new System.EventHandler(this.ucCanInfo_Disposed);
            this.pnlCanInfo.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlCanInfo;
        private System.Windows.Forms.ListView lstDevices;
        private System.Windows.Forms.ColumnHeader colAddress;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colManufacturer;
        private System.Windows.Forms.ColumnHeader colStatus;
        private System.Windows.Forms.Timer tmrUpdate;
    }
}
