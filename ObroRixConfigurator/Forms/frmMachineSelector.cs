/*
 * Lists each subfolder of the application's internal settings folder as a machine profile, sorted,
 * with the first one selected. OK or a double-click stores the chosen name and its full path and
 * closes with OK. Cancel closes the dialog and leaves both properties empty.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Mivatix.Common;

namespace ObroRix.Configurator.Forms
{
    /// <summary>
    /// Modal list of the machine profiles: the folders under the machine settings folder. After
    /// ShowDialog, ProfileName and ProfilePath hold the chosen folder, or are empty when the dialog
    /// was cancelled.
    /// </summary>
    public class frmMachineSelector : Form
    {
        public string ProfileName { get; private set; }
        public string ProfilePath { get; private set; }

        public frmMachineSelector()
        {
            InitializeComponent();
            ProfileName = string.Empty;
            ProfilePath = string.Empty;
            foreach (string folder in Directory.GetDirectories(MivatixEnvironment.GetFolderPath(MivatixEnvironment.SettingsFolder.InternalApplication)))
            {
                lstMachines.Items.Add(Path.GetFileName(folder));
            }
            lstMachines.Sorted = true;
            if (lstMachines.Items.Count > 0) lstMachines.SelectedIndex = 0;
            // With no profile folders, OK stays disabled, so the dialog can only end without a
            // profile.
            btnOK.Enabled = lstMachines.Items.Count > 0;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A double-click on an empty part of the list reaches here with nothing selected and
            // is ignored.
            if (lstMachines.SelectedItem == null) return;
            ProfileName = lstMachines.SelectedItem.ToString();
            ProfilePath = Path.Combine(MivatixEnvironment.GetFolderPath(MivatixEnvironment.SettingsFolder.InternalApplication), ProfileName);
            // Setting DialogResult closes the modal dialog. Both properties are set before this,
            // so the caller can read them once ShowDialog returns.
            DialogResult = DialogResult.OK;
        }

        #region Designer Code

        internal ListBox lstMachines;
        internal Button btnOK;
        internal Button btnCancel;

        private void InitializeComponent()
        {
            this.lstMachines = new ListBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lstMachines
            // 
            this.lstMachines.Location = new Point(12, 12);
            this.lstMachines.Name = "lstMachines";
            this.lstMachines.Size = new Size(268, 186);
            this.lstMachines.TabIndex = 0;
            this.lstMachines.DoubleClick += new EventHandler(this.btnOK_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(124, 206);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 25);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(205, 206);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            // 
            // frmMachineSelector
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(292, 243);
            this.Controls.Add(this.lstMachines);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMachineSelector";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Machine";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
