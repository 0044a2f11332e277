/*
 * Lists each *.slf file found directly in the removable drives and then in the documents folder,
 * and lets the user pick one. files holds the full paths in the same order as the list box items,
 * so the selected index maps straight to a path. That path goes into SelectedFile and enables OK.
 * With no files, OK stays disabled and grey, so only Cancel can close the dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Mivatix.Common;

namespace ObroRix.Wizards
{
    /// <summary>
    /// Lets the user choose a licence file (*.slf) on a removable drive or in the documents folder;
    /// SelectedFile is the chosen file when the dialog returns OK.
    /// </summary>
    public partial class wizLoadLicenseFile : Form
    {
        private readonly Controller appController;
        /// <summary>
        /// Filled in the same loop as lstFiles.Items and never changed afterwards, so both keep the
        /// same indices.
        /// </summary>
        private readonly List<string> files = new List<string>();

        public wizLoadLicenseFile(Controller controller)
        {
            InitializeComponent();
            appController = controller;
            SetColors();
            SetWindowSize();
        }

        public string SelectedFile { get; private set; }

        private void wizLoadLicenseFile_Load(object sender, EventArgs e)
        {
            lblTitle.Text = Controller.GetResourceString("lblLicenseFile");
            btnOK.Image = Controller.GetResourceBitmap("pConfirm.png");
            btnCancel.Image = Controller.GetResourceBitmap("pCancel.png");

            List<string> folders = new List<string>(MivatixEnvironment.GetRemovableDrives());
            folders.Add(MivatixEnvironment.GetFolderPath(MivatixEnvironment.SpecialFolder.MyDocuments));
            foreach (string folder in folders)
            {
                // Drives or folders that do not exist are skipped instead of being passed to
                // GetFiles.
                if (!Directory.Exists(folder)) continue;
                // Only the folder itself is searched, not its subfolders.
                foreach (string file in Directory.GetFiles(folder, "*.slf"))
                {
                    files.Add(file);
                    lstFiles.Items.Add(file);
                }
            }
            btnOK.Enabled = false;
            btnOK.BackColor = Color.DimGray;
            // Setting index 0 fires SelectedIndexChanged, which enables OK for the first file.
            // With an empty list nothing fires, and OK stays off.
            if (lstFiles.Items.Count > 0) lstFiles.SelectedIndex = 0;
        }

        private void lstFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An index of -1 means nothing is selected, which clears SelectedFile and disables OK.
            SelectedFile = lstFiles.SelectedIndex >= 0 ? files[lstFiles.SelectedIndex] : null;
            btnOK.Enabled = SelectedFile != null;
            btnOK.BackColor = btnOK.Enabled ? Color.Maroon : Color.DimGray;
        }

        private void SetColors()
        {
            switch (appController.ActiveTheme)
            {
                case InterfaceTheme.Red: BackColor = Color.Red; lblTitle.BackColor = Color.MistyRose; break;
                case InterfaceTheme.Blue: BackColor = Color.SteelBlue; lblTitle.BackColor = Color.LightSteelBlue; break;
                case InterfaceTheme.Green: BackColor = Color.Green; lblTitle.BackColor = Color.DarkSeaGreen; break;
                default: BackColor = Color.Orange; lblTitle.BackColor = Color.Moccasin; break;
            }
        }

        private void SetWindowSize()
        {
            Rectangle rect = Screen.GetBounds(this);
            Width = (rect.Width > 1024 ? (appController.HighResDisplay ? 1024 : 800) : rect.Width) - 50;
            Height = (rect.Width > 1024 ? (appController.HighResDisplay ? 768 : 600) : rect.Height) - 50;
        }
    }
}
