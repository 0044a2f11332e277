/*
 * Shows the controller's status message in a read-only text box, re-reading it once a second on a
 * timer tick.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ObroRix.Configurator.Forms
{
    public class frmStatus: Form
    {
        private readonly Controller _controller;

		public frmStatus(Controller controller)
        {
			InitializeComponent();
			_controller = controller;
        }

        public void UpdateStatus()
        {
			txtStatus.Text = _controller.StatusMessage.ToString();
			// Puts the caret at the start with nothing selected after each refresh.
			txtStatus.Select(0,0);
        }

		private void TimerRefresh_Tick(object sender, EventArgs e)
		{
			// Fires every 1000 ms, because the timer is enabled inside InitializeComponent.
			UpdateStatus();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Designer Code

		private System.ComponentModel.IContainer components = null;
		internal TextBox txtStatus;
		internal Timer TimerRefresh;

		private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			this.txtStatus = new TextBox();
			this.TimerRefresh = new Timer(this.components);
			this.SuspendLayout();
			// 
			// txtStatus
			// 
			this.txtStatus.BorderStyle = BorderStyle.None;
			this.txtStatus.Dock = DockStyle.Fill;
			this.txtStatus.Location = new Point(0, 0);
			this.txtStatus.Multiline = true;
			this.txtStatus.Name = "txtStatus";
			this.txtStatus.ReadOnly = true;
			this.txtStatus.ScrollBars = ScrollBars.Vertical;
			this.txtStatus.Size = new Size(472, 350);
			this.txtStatus.TabIndex = 0;
			this.txtStatus.WordWrap = false;
			// 
			// TimerRefresh
			// 
			this.TimerRefresh.Enabled = true;
			this.TimerRefresh.Interval = 1000;
			this.TimerRefresh.Tick += new EventHandler(this.TimerRefresh_Tick);
			// 
			// frmStatus
			// 
			this.AutoScaleBaseSize = new Size(5, 13);
			this.ClientSize = new Size(472, 350);
			this.Controls.Add(this.txtStatus);
			this.Name = "frmStatus";
			this.Text = "Status";
			this.ResumeLayout(false);
			this.PerformLayout();
        }
		#endregion
	}
}
