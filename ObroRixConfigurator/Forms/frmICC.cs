/*
 * A small remote-support console built on one IceController. Three buttons call Connect,
 * RequestRemoteSupport and StopRemoteSupport. A one-second timer copies the controller's
 * connection state into a label, and diagnostic messages are appended to the log. Those messages
 * arrive off the UI thread, so they are marshalled with BeginInvoke. Closing the form stops the
 * timer and disconnects, so the controller's connection lasts only as long as the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Mivatix.Ice;

namespace ObroRix.Configurator.Forms
{
    /// <summary>
    /// ICE control channel: connects to the terminal's remote-support service through
    /// IceController, requests and stops a remote-support session and shows its state once a
    /// second, with the controller's messages in the log.
    /// </summary>
    public class frmICC : Form
    {
        private readonly Controller appController;
        private readonly IceController icc = new IceController();
        private readonly Label lblStatus = new Label();
        private readonly TextBox txtLog = new TextBox();
        private readonly Timer tmrUpdate = new Timer();

        public frmICC(Controller controller)
        {
            appController = controller;
            ClientSize = new Size(480, 320);
            Name = "frmICC";
            Text = "ICE Control Channel";

            lblStatus.SetBounds(8, 44, 464, 60);
            txtLog.SetBounds(8, 108, 464, 204);
            txtLog.Multiline = true;
            txtLog.ReadOnly = true;
            txtLog.ScrollBars = ScrollBars.Vertical;
            Controls.Add(lblStatus);
            Controls.Add(txtLog);
            addButton("Connect", 8, (s, e) => icc.Connect());
            // The requested session is given the primary screen's width and height in pixels.
            addButton("Request support", 128, (s, e) => icc.RequestRemoteSupport(Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height));
            addButton("Stop support", 248, (s, e) => icc.StopRemoteSupport());

            // The controller raises its messages on its request thread.
            icc.OnDiagnosticMessageReceived += (failure, message) =>
                BeginInvoke((MethodInvoker)(() => txtLog.AppendText((failure ? "FAILED: " : "") + message + Environment.NewLine)));

            tmrUpdate.Interval = 1000;
            tmrUpdate.Tick += tmrUpdate_Tick;
            tmrUpdate.Start();
            // Closing ends both the one-second polling and the connection; nothing else in this
            // form disconnects the controller.
            FormClosed += (s, e) => { tmrUpdate.Stop(); icc.Disconnect(); };
        }

        private void addButton(string text, int left, EventHandler click)
        {
            Button button = new Button();
            // All buttons sit in one row at y=8 and are 112 pixels wide; lefts of 8, 128 and 248
            // leave 8-pixel gaps between them.
            button.SetBounds(left, 8, 112, 28);
            button.Text = text;
            button.Click += click;
            Controls.Add(button);
        }

        private void tmrUpdate_Tick(object sender, EventArgs e)
        {
            // The session fields are read only while connected. The label shows five values over
            // four lines.
            lblStatus.Text = icc.IsConnected
                ? string.Format("Connected (status {0})\r\nState: {1}\r\nSession: {2}  Code: {3}\r\nViewers: {4}", icc.Status, icc.State, icc.SessionId, icc.Code, icc.Viewers)
                : "Not connected";
        }
    }
}
