/*
 * Runs the receiver upgrade tool rxupgrade.exe with a serial port and an upgrade file that the
 * user picks. The constructor looks for the tool in two install folders. It enables the Upgrade
 * button and shows the tool's path only when the tool is found; otherwise the label says it is
 * missing. Browse fills the file box. Upgrade checks that the file exists and then starts the
 * tool, which runs on its own.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ObroRix.Configurator.Forms
{
    /// <summary>
    /// Upgrades an AsteRx receiver: the user picks the receiver's port and the upgrade file
    /// (*.suf), and Septentrio's RxUpgrade of RxTools (beside RxControl, which frmMain looks for
    /// in the same folders) writes it. Without RxTools the upgrade button stays disabled.
    /// </summary>
    public class frmAsteRxUpgrade : Form
    {
        private readonly TextBox txtPort = new TextBox();
        private readonly TextBox txtFile = new TextBox();
        private readonly Button btnUpgrade = new Button();
        /// <summary>
        /// Set once in the constructor: the x86 Program Files path when it exists, otherwise the
        /// Program Files path, which may not exist either.
        /// </summary>
        private readonly string rxUpgradePath;

        public frmAsteRxUpgrade()
        {
            ClientSize = new Size(400, 130);
            Name = "frmAsteRxUpgrade";
            Text = "AsteRx Upgrade Tool";

            // The 32-bit install folder is tried first, so it wins when both folders hold the
            // tool.
            rxUpgradePath = @"C:\Program Files (x86)\Septentrio\RxTools\bin\rxupgrade.exe";
            if (!File.Exists(rxUpgradePath))
                rxUpgradePath = @"C:\Program Files\Septentrio\RxTools\bin\rxupgrade.exe";

            txtPort.SetBounds(8, 8, 120, 20);
            txtPort.Text = "COM1";
            txtFile.SetBounds(8, 40, 300, 20);
            Button btnBrowse = new Button();
            btnBrowse.SetBounds(316, 38, 76, 24);
            btnBrowse.Text = "Browse";
            btnBrowse.Click += btnBrowse_Click;
            btnUpgrade.SetBounds(8, 72, 120, 28);
            btnUpgrade.Text = "Upgrade";
            // The button and label state are fixed at construction, so a tool installed while the
            // form is open is only seen once the form is reopened.
            btnUpgrade.Enabled = File.Exists(rxUpgradePath);
            btnUpgrade.Click += btnUpgrade_Click;
            Label lblTool = new Label();
            lblTool.SetBounds(136, 78, 256, 44);
            lblTool.Text = btnUpgrade.Enabled ? rxUpgradePath : "Septentrio RxTools (RxUpgrade) not found.";
            Controls.AddRange(new Control[] { txtPort, txtFile, btnBrowse, btnUpgrade, lblTool });
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Septentrio upgrade file (*.suf)|*.suf|All files (*.*)|*.*";
            if (ofd.ShowDialog() == DialogResult.OK)
                txtFile.Text = ofd.FileName;
        }

        private void btnUpgrade_Click(object sender, EventArgs e)
        {
            // An empty box fails this check too, so no process starts without an existing file.
            if (!File.Exists(txtFile.Text))
            {
                MessageBox.Show("Select an upgrade file first.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            ProcessStartInfo processInfo = new ProcessStartInfo();
            // The working directory plus the bare file name start the tool from its own folder.
            processInfo.WorkingDirectory = Path.GetDirectoryName(rxUpgradePath);
            processInfo.FileName = Path.GetFileName(rxUpgradePath);
            // Port COM3 and file C:\fw\a.suf give the arguments -p COM3 "C:\fw\a.suf"; the quotes
            // keep a path with spaces as one argument.
            processInfo.Arguments = string.Format("-p {0} \"{1}\"", txtPort.Text, txtFile.Text);
            // The process is not waited on: the form stays usable and reports nothing about the
            // upgrade's outcome.
            Process.Start(processInfo);
        }
    }
}
