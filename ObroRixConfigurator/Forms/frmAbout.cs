/*
 * Shows the application's version in a fixed dialog and takes its window title from the resource
 * string of the About menu item.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ObroRix.Configurator.Forms
{
    /// <summary>
    /// Shows the program name and version.
    /// </summary>
    public class frmAbout : Form
    {
        public frmAbout()
        {
            InitializeComponent();
            Version v = Controller.Version;
            lblVersion.Text = string.Format("ObroRix Configurator {0}.{1}.{2}", v.Major, v.Minor, v.Build);
            Text = Controller.GetResourceString("mnuAbout");
        }

        #region Designer Code

        internal Label lblVersion;

        private void InitializeComponent()
        {
            this.lblVersion = new Label();
            this.SuspendLayout();
            // 
            // lblVersion
            // 
            this.lblVersion.Dock = DockStyle.Fill;
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // frmAbout
            // 
            this.ClientSize = new Size(300, 100);
            this.Controls.Add(this.lblVersion);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmAbout";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
