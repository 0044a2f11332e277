using System.Drawing;
using System.Windows.Forms;

namespace ObroRix.UserControls
{
    partial class ucTask
    {
        private System.ComponentModel.IContainer components = new System.ComponentModel.Container();

        private void InitializeComponent()
        {
            Font font = new Font("Arial", 11.25F, FontStyle.Bold);
            this.pnlTask = new Panel { Location = new Point(0, 0), Size = new Size(600, 152), Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
            this.lblTask = new Label { Location = new Point(24, 40), Size = new Size(550, 24), Font = font };
            this.btnNew = new Button { Location = new Point(24, 76), Size = new Size(120, 61), Font = font, BackColor = Color.Maroon, ForeColor = Color.White, UseVisualStyleBackColor = false };
            this.btnRecord = new Button { Location = new Point(180, 76), Size = new Size(61, 61), Text = "\u25CF", Font = font, ForeColor = Color.White, UseVisualStyleBackColor = false };
            this.btnStop = new Button { Location = new Point(250, 76), Size = new Size(61, 61), Text = "\u25A0", Font = font, ForeColor = Color.White, UseVisualStyleBackColor = false };
            this.btnSave = new Button { Location = new Point(340, 76), Size = new Size(120, 61), Font = font, ForeColor = Color.White, UseVisualStyleBackColor = false };
            this.tmrRefresh = new Timer(this.components) { Interval = 1000, Enabled = true };
            this.pnlTask.Paint += new PaintEventHandler(this.pnlTask_Paint);
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            this.btnRecord.Click += new System.EventHandler(this.btnRecord_Click);
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.tmrRefresh.Tick += new System.EventHandler(this.tmrRefresh_Tick);
            this.pnlTask.Controls.AddRange(new Control[] { this.lblTask, this.btnNew, this.btnRecord, this.btnStop, this.btnSave });
            this.Controls.Add(this.pnlTask);
            this.Name = "ucTask";
            this.Size = new Size(600, 152);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) components.Dispose();
            base.Dispose(disposing);
        }

        internal Panel pnlTask;
        internal Label lblTask;
        internal Button btnNew;
        internal Button btnRecord;
        internal Button btnStop;
        internal Button btnSave;
        private Timer tmrRefresh;
    }
}
