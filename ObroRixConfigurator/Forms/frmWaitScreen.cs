/*
 * Shows a message above a marquee bar and closes itself once the timeout in milliseconds has
 * passed, counted from when the window loads.
 */
using System;
using System.Windows.Forms;

namespace ObroRix.Configurator.Forms
{
    public partial class frmWaitScreen : Form
    {
        int ticks;
        readonly int formTimeout;
        readonly string formCaption;

        private void frmWaitScreen_Load(object sender, EventArgs e)
        {
            Text = formCaption;
            myTimer.Start();
        }

        public frmWaitScreen(string message, string caption, int timeout)
        {
            InitializeComponent();

            formCaption = caption;
            formTimeout = timeout;
            lblMessage.Text = message;
        }

        private void myTimer_Tick(object sender, EventArgs e)
        {
            ticks++;
            // Elapsed time is ticks times the interval; with the default 100 ms interval and a
            // timeout of 1000, it closes on tick 11.
            if ((ticks * myTimer.Interval) > formTimeout)
            {
                myTimer.Stop();
                Close();
            }
        }
    }
}
