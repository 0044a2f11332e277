using System;
using System.Drawing;
using System.Windows.Forms;
using Mivatix.Common;

namespace ObroRix.Forms
{
    /// <summary>
    /// Modal wait window: a message and a progress bar (or a running bar when Marquee is set).
    /// The caller closes it when its work is done; TimeOut shows how many seconds it will take.
    /// </summary>
    public partial class frmWait : Form
    {
        private int secondsLeft;

        public frmWait()
        {
            InitializeComponent();
        }

        /// <summary>Progress in percent, 0..100.</summary>
        public int Progress
        {
            get { return pgbProgress.Value; }
            set { pgbProgress.Value = Math.Max(0, Math.Min(100, value)); }
        }

        public string Message
        {
            get { return lblMessage.Text; }
            set { lblMessage.Text = value; }
        }

        public bool Marquee
        {
            get { return pgbProgress.Style == ProgressBarStyle.Marquee; }
            set { pgbProgress.Style = value ? ProgressBarStyle.Marquee : ProgressBarStyle.Continuous; }
        }

        /// <summary>Seconds the wait lasts; counted down on the window.</summary>
        public int TimeOut
        {
            get { return secondsLeft; }
            set
            {
                secondsLeft = value;
                lblTimeOut.Text = String.Format("{0} s", secondsLeft);
                lblTimeOut.Visible = secondsLeft > 0;
                tmrTimeOut.Enabled = secondsLeft > 0;
            }
        }

        public InterfaceTheme Theme
        {
            set
            {
                switch (value)
                {
                    case InterfaceTheme.Red: BackColor = Color.Red; pnlBackground.BackColor = Color.SeaShell; break;
                    case InterfaceTheme.Blue: BackColor = Color.SteelBlue; pnlBackground.BackColor = Color.WhiteSmoke; break;
                    case InterfaceTheme.Green: BackColor = Color.Green; pnlBackground.BackColor = Color.Honeydew; break;
                    default: BackColor = Color.Orange; pnlBackground.BackColor = Color.SeaShell; break;
                }
            }
        }

        private void tmrTimeOut_Tick(object sender, EventArgs e)
        {
            if (secondsLeft > 0) TimeOut = secondsLeft - 1;
        }
    }
}
