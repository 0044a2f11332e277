/*
 * Shows the software, terminal, remote-support and hardware identifiers in one panel sized to the
 * controller's client area. The constructor builds the designer controls, then sizes and colours
 * them. The Load handler fills the labels: it reads the support ID from the registry directly and
 * gets the hardware ID on a background worker, whose completion handler writes that label. The
 * hostId field carries the value from the worker thread to the completion handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using Mivatix.Common;

namespace ObroRix.UserControls
{
    public partial class ucVersionInfo : UserControl
    {
        /// <summary>
        /// Written by the worker's DoWork handler and read only in its completion handler, so it is
        /// null until the worker finishes.
        /// </summary>
        private string hostId;
        private readonly Controller appController;

        public ucVersionInfo(Controller controller)
        {
            // Must run first, because setSize reads pnlVersionInfo, which exists only after
            // designer initialisation.
            InitializeComponent();

            // Good practice : Keep a reference on the current controller
            appController = controller;

            setSize();
            setButtonImages();
            setLabelCulture();

            appController.SetColors(Controls);
        }

        private void ucVersionInfo_Load(object sender, EventArgs e)
        {
            // The fourth placeholder gets an empty string, so version 2.5.113 shows as "2.5.113"
            // and the revision is never shown.
            lblSoftwareVersion.Text = string.Format("{0}.{1}.{2}{3}", Controller.Version.Major, Controller.Version.Minor, Controller.Version.Build, "");
            lblTerminalId.Text = appController.OrSettings.ActiveSystem.SerialNumber;
            lblServiceId.Text = getTeamviewerId();
            var getHostIdWorker = new BackgroundWorker();
            getHostIdWorker.DoWork += getHostIdWorker_DoWork;
            getHostIdWorker.RunWorkerCompleted += getHostIdWorker_RunWorkerCompleted;
            // GetHardwareId runs off the UI thread, and RunWorkerCompleted is raised through the
            // UI thread's synchronization context, where the label can be set.
            getHostIdWorker.RunWorkerAsync();

            showPanel(pnlVersionInfo);
        }

        private void getHostIdWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            hostId = appController.OrLic.GetHardwareId();
        }

        private void getHostIdWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            lblHardwareId.Text = hostId;
        }

        private void pnlVersionInfo_Paint(object sender, PaintEventArgs e)
        {
            appController.PaintPanel(pnlVersionInfo, e, "lblSystemInfo");
        }

        /// <summary>
        /// Only Panel children are checked. The one whose Name matches is moved to the origin and
        /// shown, and this control takes its height. Every other panel is hidden.
        /// </summary>
        private void showPanel(Control panel)
        {
            foreach (Control control in Controls)
            {
                if (control is Panel)
                {
                    if (control.Name.Equals(panel.Name))
                    {
                        control.Location = new Point(0, 0);
                        control.Show();
                        Height = control.Height;
                    }
                    else
                    {
                        control.Hide();
                    }
                }
            }
        }

        private void setSize()
        {
            // One pixel shorter than the panel. showPanel, called later in Load, sets Height back
            // to the full panel height of 115.
            Height = pnlVersionInfo.Height - 1;
            Width = appController.ClientArea.Width;
        }

        private void setLabelCulture()
        {
        }

        private void setButtonImages()
        {
        }

        /// <summary>
        /// Returns ClientID with spaces after the third and sixth characters, or "000 000 000" when
        /// not on Windows or when no candidate key exists.
        /// </summary>
        private static String getTeamviewerId()
        {
            var tvId = "000 000 000";
            if (MivatixEnvironment.RunningPlatform == MivatixEnvironment.Platform.Windows)
            {
                var t = new[] { "Version11", "Version10", "Version9", "Version8", "Version7" };

                var keySearch = String.Format(@"HKEY_LOCAL_MACHINE\SOFTWARE\TeamViewer");

                // Registry.GetValue returns null only when the key is absent. If the key exists
                // without ClientID, it returns the default "000000000", so the search stops at the
                // first key that exists.
                var value = Registry.GetValue(keySearch, "ClientID", "000000000");
                if (value != null)
                {
                    tvId = value.ToString();
                    // The two inserts group nine digits: "123456789" becomes "123 456789", then
                    // "123 456 789".
                    tvId = tvId.Insert(3, " ");
                    tvId = tvId.Insert(7, " ");
                    return tvId;
                }

                keySearch = String.Format(@"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\TeamViewer");

                value = Registry.GetValue(keySearch, "ClientID", "000000000");
                if (value != null)
                {
                    tvId = value.ToString();
                    tvId = tvId.Insert(3, " ");
                    tvId = tvId.Insert(7, " ");
                    return tvId;
                }

                // Version subkeys are tried newest first, under the native key here and then under
                // Wow6432Node in the next loop.
                for (int i = 0; i < t.Length; i++)
                {
                    keySearch = String.Format(@"HKEY_LOCAL_MACHINE\SOFTWARE\TeamViewer\{0}", t[i]);

                    value = Registry.GetValue(keySearch, "ClientID", "000000000");
                    if (value != null)
                    {
                        tvId = value.ToString();
                        tvId = tvId.Insert(3, " ");
                        tvId = tvId.Insert(7, " ");
                        return tvId;
                    }
                }

                for (int i = 0; i < t.Length; i++)
                {
                    keySearch = String.Format(@"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\TeamViewer\{0}", t[i]);

                    value = Registry.GetValue(keySearch, "ClientID", "000000000");
                    if (value != null)
                    {
                        tvId = value.ToString();
                        tvId = tvId.Insert(3, " ");
                        tvId = tvId.Insert(7, " ");
                        return tvId;
                    }
                }
            }
            return tvId;
        }

    }
}
