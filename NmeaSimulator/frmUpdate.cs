/*
 * A fixed-size dialog, built in code, that names the available version and offers to download it.
 * Download passes the stored path to the shell and closes the dialog with OK. Close, or Escape
 * through CancelButton, closes it with Cancel, and Enter presses Download as the AcceptButton.
 */
using System;
using System.Windows.Forms;

namespace NmeaSimulator
{
    /// <summary>
    /// offers the newer version that the update check found
    /// </summary>
    public class frmUpdate : Form
    {
        private string downloadPath;

        public frmUpdate(string path, string version)
        {
            downloadPath = path;

            Label lblInfo = new Label();
            // With AutoSize off, the label keeps its 300 by 40 bounds for the two-line text.
            lblInfo.AutoSize = false;
            lblInfo.SetBounds(12, 12, 300, 40);
            lblInfo.Text = String.Format("Version {0} of the NMEA Simulator is available.\nDownload it now?", version);

            Button btnDownload = new Button();
            btnDownload.SetBounds(156, 60, 75, 23);
            btnDownload.Text = "Download";
            btnDownload.Click += new EventHandler(btnDownload_Click);

            Button btnClose = new Button();
            btnClose.SetBounds(237, 60, 75, 23);
            btnClose.Text = "Close";
            btnClose.DialogResult = DialogResult.Cancel;

            this.Controls.Add(lblInfo);
            this.Controls.Add(btnDownload);
            this.Controls.Add(btnClose);
            this.AcceptButton = btnDownload;
            this.CancelButton = btnClose;
            this.ClientSize = new System.Drawing.Size(324, 95);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Software update";
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            // The path is the download address from the version list; the shell opens it.
            System.Diagnostics.Process.Start(downloadPath);
            // Setting DialogResult closes a form shown with ShowDialog, so the caller receives OK.
            this.DialogResult = DialogResult.OK;
        }
    }
}
