/*
 * Runs a serial session with a radio modem, polls its frequency and field strength on a timer,
 * sends typed commands, and can log readings to a text file. The constructor builds the port and
 * command tables that the Load handler binds to the combo boxes; Load also creates the Satel
 * object on the shared controller and subscribes to its replies. Connecting enables the controls
 * and starts the timer, whose ticks alternate between the two requests and redraw the status
 * picture. Logging, disconnecting and closing the form all stop logging before the port is closed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using Mivatix.Common;
using Mivatix.Gps;

namespace ObroRix.Configurator.Forms
{
    public partial class frmSatel : Form
    {
        private readonly Controller controller;
        /// <summary>
        /// Open only while flgIsLogging is true; btnLogging_Click creates it and closes it again.
        /// </summary>
        private StreamWriter logFile;
        private bool flgDataReceived, flgIsLogging;
        /// <summary>
        /// Tick counter cycling 1, 2, 3 and back to 0; its value picks which request the next tick
        /// sends.
        /// </summary>
        private byte cntRequest;
        /// <summary>
        /// Maps display name to device name. On Windows both are the same port name; elsewhere,
        /// "COM5" is shown but "/dev/ttyUSB1" is opened.
        /// </summary>
        private Dictionary<string, string> serialPorts;
        /// <summary>
        /// Maps the command text sent to the modem to its description, which is the text shown in
        /// cmbCommandList.
        /// </summary>
        private Dictionary<string, string> satelCommands;

        internal GroupBox GroupBox1;
        internal Button btnConnect;
        internal GroupBox GroupBox2;
        internal GroupBox GroupBox3;
        internal Label Label1;
        internal TextBox txtFreq;
        internal Label Label2;
        internal TextBox txtFieldStrength;
        internal Timer tmrRequest;
        internal ComboBox cmbFrequency;
        internal ComboBox cmbPort;
        internal Button btnSetFrequency;
        internal Button btnSaveSettings;
        internal PictureBox pctSatel;
        internal GroupBox GroupBox4;
        internal Button btnSend;
        internal Label Label3;
        internal Label Label4;
        internal TextBox txtCommand;
        internal TextBox txtReceived;
        internal Button btnTimer;
        internal ComboBox cmbBaudrate;
        internal Label label5;
        private NumericUpDown numUpdateRate;
        internal Label label6;
        internal Button btnLogging;
        internal Label label7;
        internal ComboBox cmbCommandList;

        public frmSatel(Controller controller)
        {
            this.InitializeComponent();
            this.controller = controller;
            // Must run before Load, which binds both dictionaries as data sources.
            this.initDictionaries();
        }

        private void frmSatel_Load(object sender, System.EventArgs e)
        {
            this.SetLabels();

            // Creates a new Satel on each load and registers this form on the shared controller,
            // so the other handlers reach the modem through controller.orSatel.
            this.controller.satelWindow = this;
            this.controller.orSatel = new Satel();
            this.controller.orSatel.DataReceived += OrSatelDataReceived;

            // Populate port-combobox
            this.cmbPort.DataSource = new BindingSource(this.serialPorts, null);
            this.cmbPort.ValueMember = "Value";
            this.cmbPort.DisplayMember = "Key";

            // serialPorts always holds at least one entry, because initDictionaries adds a
            // fallback, so index 0 below is valid when COM3 is absent.
            if (this.serialPorts.ContainsValue("COM3"))
            {
                this.cmbPort.SelectedValue = "COM3";
            } 
            else
            {
                cmbPort.SelectedIndex = 0;
            }

            // Set 19200 as default Baudrate
            this.cmbBaudrate.SelectedIndex = 1;

            // Populate frequency-combobox
            for (var freq = 0; freq <= 240; ++freq)
            {
                // Builds 241 channels in 12.5 kHz steps from 438 MHz. For example, index 1 gives
                // "438.0125 MHz" and index 240 gives "441.0000 MHz". cmdSetFrequency recomputes
                // the value from SelectedIndex, so this list and that formula must stay in step.
                this.cmbFrequency.Items.Add($@"{438 + (freq * 0.0125):F4} MHz");
            }
            this.cmbFrequency.SelectedIndex = 0;

            // Populate commandList-combobox
            this.cmbCommandList.DataSource = new BindingSource(this.satelCommands, null);
            // Key holds the raw command and Value holds the description;
            // cmbCommandList_SelectedIndexChanged relies on the items being KeyValuePair entries
            // from this dictionary.
            this.cmbCommandList.ValueMember = "Key";
            this.cmbCommandList.DisplayMember = "Value";
        }

        private void frmSatel_Closing(object sender, CancelEventArgs e)
        {
            if (flgIsLogging)
            {
                // Closes the log file before the port goes away.
                btnLogging_Click(null, null);
            }
            if (this.controller.orSatel.IsOpen)
            {
                // Stops polling first, so no tick sends a request on a closed port.
                this.tmrRequest.Enabled = false;
                this.controller.orSatel.Disconnect();
            }
        }

        private void SetLabels()
        {
            GroupBox1.Text = Controller.GetResourceString("grpConnection");
            GroupBox2.Text = Controller.GetResourceString("grpFrequency");
            Label2.Text = $"{Controller.GetResourceString("lblFieldStrength")}:";
            Label1.Text = $"{Controller.GetResourceString("lblCurrentFrequency")}:";
            Label4.Text = $"{Controller.GetResourceString("lblResponse")}:";
        }

        private void OrSatelDataReceived()
        {
            // Decodes the raw reply bytes with the system default encoding.
            this.txtReceived.Text = System.Text.Encoding.Default.GetString(this.controller.orSatel.rxBuffer);
        }

        private void initDictionaries()
        {
            this.satelCommands = new Dictionary<string, string>
            {
                {"SL%S?", "Request serial number"},
                {"SL%V?", "Request firmware version"},
                {"SL%D?", "Request module type"},
                {"SL%H?", "Request logic hardware version"},
                {"SL%B=19200,8,N,1", "Set baudrate to 19200"}
            };

            this.serialPorts = new Dictionary<string, string>();

            // Get list from System
            if (MivatixEnvironment.RunningPlatform == MivatixEnvironment.Platform.Windows)
            {
                // Get a list of serial port names.
                string[] ports = System.IO.Ports.SerialPort.GetPortNames();
                Array.Sort(ports);

                foreach (string port in ports)
                {
                    this.serialPorts.Add(port, port);
                }

                if (this.serialPorts.Count == 0)
                {
                    this.serialPorts.Add("COM1", "COM1");
                }
            }
            else
            {
                this.serialPorts.Add("COM5", "/dev/ttyUSB1");
            }
        }

        private void tmrRequest_Tick(object sender, EventArgs e)
        {
            // Update blink
            flgDataReceived = !flgDataReceived;

            // Request data
            cntRequest += 1;

            // A full cycle takes three ticks: tick 1 asks for frequency, tick 2 for field
            // strength, and tick 3 only resets the counter. With a 100 ms interval, each value is
            // requested every 300 ms.
            switch (cntRequest)
            {
                case 1:
                    this.controller.orSatel.RequestFrequency();
                    break;
                case 2:
                    this.controller.orSatel.RequestFieldStrength();
                    break;
                default:
                    cntRequest = 0;
                    // Returns before the GUI and log update, so the third tick neither repaints
                    // nor writes a log line.
                    return;
            }

            // Update GUI widgets
            this.pctSatel.Invalidate();
            // Shows whatever values orSatel holds now, which need not be the answer to the request
            // just sent.
            this.txtFreq.Text = this.controller.orSatel.Frequency;
            this.txtFieldStrength.Text = this.controller.orSatel.FieldStrength;

            // Log to file
            if (this.flgIsLogging)
            {
                // Each line holds the time to tenths of a second, the frequency and the field
                // strength, separated by tabs.
                this.logFile.WriteLine($@"{DateTime.Now:HH:mm:ss.f}{'\t'}{this.txtFreq.Text}{'\t'}{this.txtFieldStrength.Text}");
            }
        }

        private void cmbCommandList_SelectedIndexChanged(object sender, EventArgs e)
        {
            var comItem = (KeyValuePair<string, string>)this.cmbCommandList.SelectedItem;
            this.txtCommand.Text = comItem.Key;
        }

        private void cmdConnect_Click(object sender, EventArgs e)
        {
            if (this.controller.orSatel.IsOpen)
            {
                if (this.flgIsLogging)
                {
                    // Ends logging before disconnecting, so the file is closed while the timer
                    // still holds its last state.
                    btnLogging_Click(null, null);
                }
                this.controller.orSatel.Disconnect();

                this.tmrRequest.Enabled = false;
                this.cmbFrequency.Enabled = false;
                this.cmbCommandList.Enabled = false;
                this.btnSaveSettings.Enabled = false;
                this.btnSetFrequency.Enabled = false;
                this.btnSend.Enabled = false;
                this.btnTimer.Enabled = false;
                this.numUpdateRate.Enabled = false;
                this.btnLogging.Enabled = false;

                this.btnConnect.Text = "CONNECT";
            }
            else
            {
                try
                {
                    var port = (string)this.cmbPort.SelectedValue;
                    // The baud rate comes from the displayed item text, such as "19200".
                    var baudrate = int.Parse(this.cmbBaudrate.Text);
                    this.controller.orSatel.Connect(port, baudrate);

                    this.btnConnect.Text = "DISCONNECT";
                    this.tmrRequest.Enabled = true;
                    this.cmbFrequency.Enabled = true;
                    this.cmbCommandList.Enabled = true;
                    this.btnSaveSettings.Enabled = true;
                    this.btnSetFrequency.Enabled = true;
                    this.btnSend.Enabled = true;
                    this.btnTimer.Enabled = true;
                    this.numUpdateRate.Enabled = true;
                    // Logging is offered only when the polling interval is at least 1000 ms.
                    this.btnLogging.Enabled = tmrRequest.Interval >= 1000;

                }
                catch (Exception)
                {
                    // If Connect or the parse throws, every control stays disabled and the button
                    // text is unchanged.
                    MessageBox.Show(
                        "Failed to open serial port. Count to 10 and try again.",
                        "Satel Commander Help", MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                }
            }
        }

        private void cmdSetFrequency_Click(object sender, EventArgs e)
        {
            // Uses the same step formula as the list, but formats with five decimals in the
            // invariant culture so the decimal separator is always a dot. For example, index 2
            // gives "438.02500".
            this.controller.orSatel.Frequency = (438 + (this.cmbFrequency.SelectedIndex * 0.0125)).ToString("F5", CultureInfo.InvariantCulture);
        }

        private void cmdSaveSettings_Click(object sender, EventArgs e)
        {
            this.controller.orSatel.Program();
        }

        private void cmdSend_Click(object sender, EventArgs e)
        {
            // Clears the text box and the receive buffer first, so the reply shown belongs only to
            // this command.
            this.txtReceived.Text = "";
            this.controller.orSatel.ClearBuffer();
            this.controller.orSatel.Request(this.txtCommand.Text);
        }

        private void cmdTimer_Click(object sender, EventArgs e)
        {
            if (this.tmrRequest.Enabled)
            {
                this.tmrRequest.Enabled = false;
                this.btnTimer.Text = "START UPDATES";
            }
            else
            {
                this.tmrRequest.Enabled = true;
                this.btnTimer.Text = "STOP UPDATES";
            }
        }

        /// <summary>
        /// The LED shape switches with flgDataReceived, which tmrRequest_Tick toggles on every
        /// tick. When the flag is true, one lime dot is drawn; when it is false, two red dots are
        /// drawn. Each dot is 4 by 4 pixels, placed over the bitmap.
        /// </summary>
        private void pctSatel_Paint(object sender, PaintEventArgs e)
        {
            // The lime brush draws the data LED.
            var brushLime = new SolidBrush(Color.Lime);
            var brushRed = new SolidBrush(Color.Red);

            // Draw main image
            e.Graphics.DrawImage(Controller.GetResourceBitmap("3AS.gif"), 0, 0);

            // Draw leds
            if (this.flgDataReceived)
            {
                e.Graphics.FillEllipse(brushLime, 70, 164, 4, 4);
            }
            else
            {
                e.Graphics.FillEllipse(brushRed, 54, 165, 4, 4);
                e.Graphics.FillEllipse(brushRed, 58, 165, 4, 4);
            }

            // Free memory
            brushLime.Dispose();
            brushRed.Dispose();
        }

        private void numUpdateRate_ValueChanged(object sender, EventArgs e)
        {
            // The spinner allows 100 to 10000 ms in steps of 100. Crossing 1000 ms turns the
            // logging button on or off.
            this.tmrRequest.Interval = (int) this.numUpdateRate.Value;
            this.btnLogging.Enabled = tmrRequest.Interval >= 1000;
        }

        private void btnLogging_Click(object sender, EventArgs e)
        {
            if (!this.flgIsLogging)
            {
                // The name changes once a minute and the file opens in append mode, so restarting
                // within the same minute adds to the same file. AutoFlush writes each line to disk
                // at once.
                var logName = $@"satel_{DateTime.Now:yyyyMMdd_HHmm}.txt";
                var logPath = Path.Combine(MivatixEnvironment.GetFolderPath(MivatixEnvironment.DiagnosticFolder.Debug), logName);
                this.logFile = new StreamWriter(logPath, true) {AutoFlush = true};

                this.flgIsLogging = true;
                this.btnLogging.Text = "STOP LOG";
            } 
            else
            {
                this.flgIsLogging = false;
                this.logFile.Close();
                this.logFile.Dispose();
                this.btnLogging.Text = "START LOG";
            }
            // The rate is locked while logging, so the interval cannot drop below the 1000 ms that
            // logging requires.
            this.numUpdateRate.Enabled = !this.flgIsLogging;
        }
    }
}
