/*
 * Edits the NTRIP caster details in a dialog built in code, working on a separate copy of the
 * active network. Touching a field opens an on-screen keyboard, and all five fields are then
 * written back into the copy. Connect stores the copy as the active network, reconnects, and
 * starts a one-second timer that shows the connection state and the received bytes. On closing, OK
 * stores and saves the copy, while any other result disconnects and puts back the network read at
 * construction.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Mivatix.Common;

namespace ObroRix.Wizards
{
    /// <summary>
    /// The NTRIP network of the modem page (the default server): caster address and port, mount
    /// point, user and password; "connect" tries them through OrNtrip. OK keeps and saves them,
    /// Cancel puts the old ones back.
    /// </summary>
    public class wizNtripSetup : Form
    {
        private readonly Controller appController;
        /// <summary>
        /// The network as it was when the dialog opened. It is restored on every close other than
        /// OK.
        /// </summary>
        private readonly NtripSettings.NtripConnectionDetails oldNetwork;
        /// <summary>
        /// A separate object filled from oldNetwork field by field. Edits reach the settings only
        /// through Connect or OK.
        /// </summary>
        private readonly NtripSettings.NtripConnectionDetails network;
        /// <summary>
        /// The fields are caster, port, mount point, user and password, in that order;
        /// field_MouseDown and the password mask rely on these indices.
        /// </summary>
        private readonly TextBox[] fields = new TextBox[5];
        private readonly Label lblStatus = new Label();
        private readonly Timer statusTimer = new Timer { Interval = 1000 };

        public wizNtripSetup(Controller controller)
        {
            appController = controller;
            oldNetwork = activeNetwork;
            network = new NtripSettings.NtripConnectionDetails
            {
                Name = oldNetwork.Name, Address = oldNetwork.Address, Port = oldNetwork.Port, Stream = oldNetwork.Stream,
                Username = oldNetwork.Username, Password = oldNetwork.Password, DiCoType = oldNetwork.DiCoType, Country = oldNetwork.Country
            };

            Text = "NTRIP";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(620, 420);
            Font = new Font("Trebuchet MS", 12F, FontStyle.Bold);
            string[] captions = { "lblCaster", "lblPort", "lblMountPoint", "lblUser", "lblPassword" };
            string[] values = { network.Address, network.Port.ToString(), network.Stream, network.Username, network.Password };
            // Rows are 48 pixels apart: row i has its caption at y 24 + 48 * i and its box at 20 +
            // 48 * i, so the password row (i = 4) is at 212.
            for (int i = 0; i < fields.Length; i++)
            {
                Controls.Add(new Label { Text = Controller.GetResourceString(captions[i]) + ":", Bounds = new Rectangle(20, 24 + i * 48, 180, 30) });
                // The boxes are read-only, so their text comes only from the keyboards. Tag keeps
                // the caption key, which is passed to the keyboard.
                fields[i] = new TextBox { Text = values[i], Bounds = new Rectangle(200, 20 + i * 48, 380, 30), ReadOnly = true, Tag = captions[i] };
                fields[i].MouseDown += field_MouseDown;
                Controls.Add(fields[i]);
            }
            fields[4].PasswordChar = '*';
            Button btnConnect = new Button { Text = Controller.GetResourceString("lblConnect"), Bounds = new Rectangle(20, 270, 180, 50), BackColor = Color.Maroon, ForeColor = Color.White };
            btnConnect.Click += btnConnect_Click;
            lblStatus.Bounds = new Rectangle(220, 270, 380, 50);
            Button btnOK = new Button { Image = Controller.GetResourceBitmap("pConfirm.png"), Text = "OK", Bounds = new Rectangle(400, 350, 90, 50), DialogResult = DialogResult.OK };
            Button btnCancel = new Button { Image = Controller.GetResourceBitmap("pCancel.png"), Text = "Cancel", Bounds = new Rectangle(510, 350, 90, 50), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { btnConnect, lblStatus, btnOK, btnCancel });
            // The timer only starts with the first Connect.
            statusTimer.Tick += (s, e) => showStatus();
            FormClosed += wizNtripSetup_FormClosed;
        }

        /// <summary>
        /// Reads or replaces Network1 or Network2 in the active system's settings, depending on
        /// DefaultServer: 0 means Network1, and any other value means Network2.
        /// </summary>
        private NtripSettings.NtripConnectionDetails activeNetwork
        {
            get
            {
                NtripSettings ntrip = appController.OrSettings.ActiveSystem.Gps.Ntrip;
                return ntrip.DefaultServer == 0 ? ntrip.Network1 : ntrip.Network2;
            }
            set
            {
                NtripSettings ntrip = appController.OrSettings.ActiveSystem.Gps.Ntrip;
                if (ntrip.DefaultServer == 0) ntrip.Network1 = value; else ntrip.Network2 = value;
            }
        }

        private void field_MouseDown(object sender, MouseEventArgs e)
        {
            TextBox field = (TextBox)sender;
            // The port uses the numeric keyboard limited to 1 to 65535, so its text parses as an
            // int below. The other fields use the text keyboard with at most 64 characters.
            if (field == fields[1]) field.Text = appController.ShowNumericKeyboard(network.Port, 1, 65535, false, "", "lblPort").ToString();
            else field.Text = appController.ShowAlphaNumericKeyboard(field.Text, 64, (string)field.Tag);
            // All five boxes are copied back after any edit, so network always matches what is
            // shown.
            network.Address = fields[0].Text;
            network.Port = int.Parse(fields[1].Text);
            network.Stream = fields[2].Text;
            network.Username = fields[3].Text;
            network.Password = fields[4].Text;
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            // An open stream is closed first, so the next connection uses the new details.
            if (appController.OrNtrip.IsConnected) appController.OrNtrip.DisconnectFromNtripStream();
            // The details must be in the settings before connecting, because the connect call
            // receives only the server index.
            activeNetwork = network;
            appController.OrDebug.Write(string.Format("NTRIP setup: connect to {0}:{1}/{2}", network.Address, network.Port, network.Stream));
            appController.OrNtrip.ConnectToDigiUsingInternet(appController.OrSettings.ActiveSystem.Gps.Ntrip.DefaultServer);
            showStatus();
            statusTimer.Start();
        }

        private void showStatus()
        {
            lblStatus.Text = appController.OrNtrip.IsConnected ?
                string.Format("{0}: {1} bytes", Controller.GetResourceString("lblConnected"), appController.OrNtrip.RxBytes) :
                Controller.GetResourceString("lblNotConnected");
        }

        private void wizNtripSetup_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The timer is disposed first, so it stops updating lblStatus once the form has
            // closed.
            statusTimer.Dispose();
            // OK keeps network as the active one and saves it. Cancel, even after a Connect,
            // disconnects and restores the network read at opening.
            if (DialogResult == DialogResult.OK)
            {
                activeNetwork = network;
                appController.OrSettings.SaveSystemSettings(false);
            }
            else
            {
                if (appController.OrNtrip.IsConnected) appController.OrNtrip.DisconnectFromNtripStream();
                activeNetwork = oldNetwork;
            }
        }
    }
}
