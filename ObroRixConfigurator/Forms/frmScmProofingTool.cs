/*
 * Drives an SCM over a serial port the way ObroRix would. Open (re)opens the typed port at 115200
 * baud and starts a one-second timer. Each tick sends a GPS status message and an ObroRix status
 * message with fixed values, then reads what has arrived and logs one line per complete frame.
 * Bytes of an unfinished frame wait in rxBuffer for the next tick. Any exception on a tick stops
 * the timer, and closing the form stops the timer and closes the port.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using Mivatix.Scm;

namespace ObroRix.Configurator.Forms
{
    /// <summary>
    /// Proofs an SCM on a serial port as ObroRix talks to it: once a second it sends the GPS and
    /// ObroRix status messages, and it lists every message frame the SCM sends back (sync 0x2440,
    /// big-endian id, length) with the name of its id.
    /// </summary>
    public class frmScmProofingTool : Form
    {
        private readonly SerialPort port = new SerialPort();
        private readonly TextBox txtPort = new TextBox();
        private readonly TextBox txtLog = new TextBox();
        private readonly Timer tmrSend = new Timer();
        /// <summary>
        /// Carries unparsed bytes from one tick to the next. It starts empty and holds at most a
        /// partial frame or the last few bytes scanned.
        /// </summary>
        private byte[] rxBuffer = new byte[0];

        public frmScmProofingTool()
        {
            ClientSize = new Size(480, 320);
            Name = "frmScmProofingTool";
            Text = "SCM Proofing Tool";

            txtPort.SetBounds(8, 10, 140, 20);
            // The default port name follows the OS: a Unix device path, otherwise COM1.
            txtPort.Text = Environment.OSVersion.Platform == PlatformID.Unix ? "/dev/ttyUSB0" : "COM1";
            Button btnOpen = new Button();
            btnOpen.SetBounds(156, 8, 100, 26);
            btnOpen.Text = "Open";
            btnOpen.Click += btnOpen_Click;
            txtLog.SetBounds(8, 42, 464, 270);
            txtLog.Multiline = true;
            txtLog.ReadOnly = true;
            txtLog.ScrollBars = ScrollBars.Vertical;
            Controls.AddRange(new Control[] { txtPort, btnOpen, txtLog });

            // The timer is started only by a successful Open, not here.
            tmrSend.Interval = 1000;
            tmrSend.Tick += tmrSend_Tick;
            FormClosed += (s, e) => { tmrSend.Stop(); port.Close(); };
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            try
            {
                // PortName cannot change while the port is open, so the port is closed first; this
                // also lets Open switch to another port.
                port.Close();
                port.PortName = txtPort.Text;
                port.BaudRate = 115200;
                port.Open();
                tmrSend.Start();
                txtLog.AppendText(port.PortName + " opened" + Environment.NewLine);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void tmrSend_Tick(object sender, EventArgs e)
        {
            if (!port.IsOpen) return;
            try
            {
                exchange();
            }
            catch (Exception ex)
            {
                // A port that went away (or an SCM that stopped reading) ends the proof.
                tmrSend.Stop();
                txtLog.AppendText(ex.Message + Environment.NewLine);
            }
        }

        private void exchange()
        {
            // The values are fixed, so the SCM sees the same GPS and field state every second.
            byte[] gps = new GpsStatusMsg { GpsMode = 4, NumberOfSatellites = 12 }.Write(ScmMessageIds.GpsStatus);
            byte[] status = new ObroRixStatusMsg { MainPositionFix = true, InField = true }.Write(ScmMessageIds.ObroRixStatus);
            port.Write(gps, 0, gps.Length);
            port.Write(status, 0, status.Length);

            // Mono raises no DataReceived: what came in is read here.
            int n = port.BytesToRead;
            // New bytes are appended to the carried-over ones, so a frame split across two ticks
            // is parsed whole.
            byte[] tmp = new byte[rxBuffer.Length + n];
            Array.Copy(rxBuffer, tmp, rxBuffer.Length);
            port.Read(tmp, rxBuffer.Length, n);
            int i = 0;
            // A header needs five bytes: two of sync, two of id and one of length.
            for (; i + 5 <= tmp.Length; i++)
            {
                // Bytes that do not start a sync are skipped one at a time and dropped with the
                // processed part.
                if (((tmp[i] << 8) | tmp[i + 1]) != Constants.MSG_SYNC) continue;
                short id = (short)((tmp[i + 2] << 8) | tmp[i + 3]);
                int length = tmp[i + 4];
                // An incomplete frame stops the scan with i still at its sync, so the frame is
                // kept for the next tick.
                if (i + Constants.MSG_OVERHEAD + length > tmp.Length) break;
                txtLog.AppendText(string.Format("{0:HH:mm:ss} Rx {1} ({2} bytes){3}", DateTime.Now,
                    Enum.IsDefined(typeof(ScmMessageIds), id) ? ((ScmMessageIds)id).ToString() : id.ToString(), length, Environment.NewLine));
                // The minus one makes up for the loop's i++: after a frame at i=3 whose overhead
                // plus length is 12, the scan resumes at 15.
                i += Constants.MSG_OVERHEAD + length - 1;
            }
            // Everything from i on is kept: an unfinished frame, or up to four trailing bytes that
            // could start the next frame. For example, 3 received bytes with no frame are all
            // kept.
            rxBuffer = new byte[tmp.Length - i];
            Array.Copy(tmp, i, rxBuffer, 0, rxBuffer.Length);
        }
    }
}
