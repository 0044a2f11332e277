/*
 * Checks one NTRIP caster from a background thread so the form shows at once. The thread connects,
 * sends a single GET for the mount point with Basic authorization and reads one block of the
 * reply. It then puts the address, the byte count and the first reply line into the text box, or
 * the exception message if anything failed.
 */
using System;
using System.Drawing;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Mivatix.Common;

namespace ObroRix.Configurator.Forms
{
    /// <summary>
    /// Tests one NTRIP caster: connects to it, asks for the stream with the user's credentials
    /// (the request NTRIP sends) and shows what came back.
    /// </summary>
    public class frmNtripSelfTest : Form
    {
        private readonly NtripSettings.NtripConnectionDetails settings;

        public frmNtripSelfTest(NtripSettings.NtripConnectionDetails settings)
        {
            InitializeComponent();
            this.settings = settings;
            Text = string.Format("NTRIP: {0}:{1}/{2}", settings.Address, settings.Port, settings.Stream);
            Thread t = new Thread(run);
            // As a background thread it does not keep the process alive if the form is closed
            // while the caster is still answering.
            t.IsBackground = true;
            t.Start();
        }

        private void run()
        {
            string result;
            try
            {
                using (TcpClient client = new TcpClient())
                {
                    // Bounds the wait for the reply to 5 seconds; a timeout ends in the catch,
                    // which shows its message.
                    client.ReceiveTimeout = 5000;
                    client.Connect(settings.Address, settings.Port);
                    NetworkStream stream = client.GetStream();
                    // The Basic authorization value is the base64 of "username:password".
                    string credentials = Convert.ToBase64String(Encoding.ASCII.GetBytes(settings.Username + ":" + settings.Password));
                    string request = "GET /" + settings.Stream + " HTTP/1.1\r\n" +
                        "User-Agent: NTRIP ObroRixConfigurator\r\n" +
                        "Authorization: Basic " + credentials + "\r\n\r\n";
                    byte[] bytes = Encoding.ASCII.GetBytes(request);
                    stream.Write(bytes, 0, bytes.Length);
                    byte[] buffer = new byte[4096];
                    // Only one Read is made, so the result covers whatever the first block brings,
                    // at most 4096 bytes.
                    int n = stream.Read(buffer, 0, buffer.Length);
                    string answer = Encoding.ASCII.GetString(buffer, 0, n);
                    // Only the status line is shown: a reply of "ICY 200 OK\r\n..." shows "ICY 200
                    // OK". A reply without a line break is shown whole.
                    int end = answer.IndexOf("\r\n");
                    result = string.Format("Connected to {0}:{1}\r\n{2} bytes received\r\n{3}", settings.Address, settings.Port, n,
                        end >= 0 ? answer.Substring(0, end) : answer);
                }
            }
            catch (Exception ex)
            {
                result = ex.Message;
            }
            // BeginInvoke hands the text to the UI thread.
            if (IsHandleCreated) BeginInvoke(new Action(() => txtResult.Text = result));
            else txtResult.Text = result;
        }

        #region Designer Code

        internal TextBox txtResult;

        private void InitializeComponent()
        {
            this.txtResult = new TextBox();
            this.SuspendLayout();
            this.txtResult.Dock = DockStyle.Fill;
            this.txtResult.Multiline = true;
            this.txtResult.Name = "txtResult";
            this.txtResult.ReadOnly = true;
            this.txtResult.Text = "...";
            this.ClientSize = new Size(360, 120);
            this.Controls.Add(this.txtResult);
            this.Name = "frmNtripSelfTest";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
