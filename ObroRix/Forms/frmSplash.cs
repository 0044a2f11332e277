using System;
using System.Drawing;
using System.Windows.Forms;

namespace ObroRix.Forms
{
    /// <summary>
    /// The start screen: shows the splash image and a status line while it runs the controller's
    /// initialization (Controller.Start), which ends by showing the main form. When the settings
    /// can't be loaded the program ends.
    /// </summary>
    public class frmSplash : Form
    {
        readonly Controller controller;
        readonly Label lblStatus;

        public frmSplash(Controller c)
        {
            controller = c;
            Image splash = Properties.Resources.splashscreen;
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(Math.Max(splash.Width, 400), Math.Max(splash.Height, 300));
            BackgroundImage = splash;
            BackgroundImageLayout = ImageLayout.Stretch;
            BackColor = Color.Black;
            Text = "ObroRix";
            lblStatus = new Label { Dock = DockStyle.Bottom, Height = 24, ForeColor = Color.White, BackColor = Color.Black, TextAlign = ContentAlignment.MiddleLeft };
            Controls.Add(lblStatus);
            Shown += frmSplash_Shown;
        }

        public void ShowStatus(string text)
        {
            lblStatus.Text = text;
            lblStatus.Refresh();
        }

        void frmSplash_Shown(object sender, EventArgs e)
        {
            Refresh();
            bool started = controller.Start(this);
            Close();
            if (!started) Environment.Exit(1);
        }
    }
}
