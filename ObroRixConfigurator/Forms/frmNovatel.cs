/*
 * Lets the user pick a GNSS receiver model and serial port, then either stream live position data
 * from it or configure it with text commands over the serial link. Connect builds one receiver
 * object for the chosen model, and the timer polls it and fills the Info tab. Rover setup, config
 * reset, version info, L-band info and the auth code each open their own SerialPort to the
 * receiver. They first send "com" and treat an "ERROR" reply as proof the receiver is there, and
 * they act only if the reply names GPS_PORT. Each of these first runs the Disconnect handler when
 * a live connection exists, so the port is released for the raw SerialPort. selectedReceiverType,
 * set by the receiver-type combo, picks the receiver object, the command set and which controls
 * are enabled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;

namespace ObroRix.Configurator.Forms
{
    using Mivatix.Gps;
    using Mivatix.Common;

    public partial class frmNovatel : Form
    {
        #region Private variables

        ///
        /// GPS receivers
        ///
        private OEM628 oem628rcv;
        /// <summary>
        /// Each typed field is set by Connect only when its model is chosen, so the others can stay
        /// null; the disconnect, poll and counter switches read the field that matches
        /// selectedReceiverType.
        /// </summary>
        private Smart6L smart6Lrcv;
        private SmartAG smartAGrcv;
        private SmartMR10 smartMR10rcv;
        /// <summary>
        /// Connect points this at the same instance as the typed field it just created, so the
        /// timer can read the common position, speed, DOP and satellite values through one
        /// reference.
        /// </summary>
        private NmeaReceiver myNMEArcv;

        /// <summary>
        /// Maps a port key to its display text. cmbPort binds ValueMember to the key, so
        /// SelectedValue gives the key: the COM name on Windows, or a device path such as
        /// /dev/ttymxc2 elsewhere.
        /// </summary>
        private Dictionary<string, string> serialPorts;
        /// <summary>
        /// Display names for the receiver-type combo, keyed by the enum value that the handlers
        /// switch on.
        /// </summary>
        private Dictionary<ReceiverType, string> gpsReceivers;
        /// <summary>
        /// Set only in cmbReceiverType_SelectedIndexChanged. The receiver-type combo is disabled
        /// while connected, so this stays equal to the model whose object Connect created until
        /// Disconnect runs.
        /// </summary>
        private ReceiverType selectedReceiverType;

        /// <summary>
        /// Compared with the port name found in the receiver's reply to "com". Configuration
        /// commands are sent only when the reply names this port.
        /// </summary>
        private const string GPS_PORT = "COM1";
        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public frmNovatel()
        {
            // initDictionaries must run before initCombos, because initCombos binds the combos to
            // the dictionaries it fills.
            InitializeComponent();
            initDictionaries();
            initCombos();
        }

        #endregion

        #region Events

        private void frmNovatel_Load(object sender, EventArgs e)
        {
            // The receiver type is set first, so its handler has enabled or disabled the dependent
            // combos before their defaults are chosen. Region and channel-config changes are wired
            // to the same handler, which can reset cmbOpMode; the op mode is therefore set last,
            // to SBAS.
            cmbReceiverType.SelectedIndex = 0;
            cmbOmnistarRegion.SelectedIndex = 6;
            cmbChannelConfig.SelectedIndex = 1;   
            cmbDiffCorrType.SelectedIndex = 1;
            cmbOpMode.SelectedIndex = 0;
        }

        /// <summary>
        /// Releases an open receiver connection before the form closes. Disconnect is enabled only
        /// while connected, so it serves as the connected flag.
        /// </summary>
        private void frmNovatel_Closing(object sender, FormClosingEventArgs e)
        {
            if (btnDisconnect.Enabled)
                btnDisconnect_Click(null, null);
        }

        /// <summary>
        /// Creates and connects the receiver object for the selected model at 115200 baud with no
        /// parity. If Connect throws, the message is shown and the buttons and timer stay as they
        /// were.
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            // SelectedValue is the dictionary key, so on non-Windows platforms this is a device
            // path rather than the "COMn" text shown.
            string port = (string)cmbPort.SelectedValue;

            try
            {
                // Raven6L and Raven7 share the Smart6L class. Every model not tested here, such as
                // AgStar and SmartAG, falls to the SmartAG branch.
                if (selectedReceiverType == ReceiverType.OmniSTAR)
                {
                    smartMR10rcv = new SmartMR10();
                    smartMR10rcv.Port = port;
                    smartMR10rcv.Parity = Parity.None;
                    smartMR10rcv.Baudrate = 115200;
                    smartMR10rcv.Connect();
                    myNMEArcv = smartMR10rcv;
                }
                else if (selectedReceiverType == ReceiverType.Raven6L || selectedReceiverType == ReceiverType.Raven7)
                {
                    smart6Lrcv = new Smart6L(false);
                    smart6Lrcv.Port = port;
                    smart6Lrcv.Parity = Parity.None;
                    smart6Lrcv.Baudrate = 115200;
                    smart6Lrcv.Connect();
                    myNMEArcv = smart6Lrcv;
                }
                else if (selectedReceiverType == ReceiverType.Viper4)
                {
                    oem628rcv = new OEM628();
                    oem628rcv.Port = port;
                    oem628rcv.Parity = Parity.None;
                    oem628rcv.Baudrate = 115200;
                    oem628rcv.Connect();
                    myNMEArcv = oem628rcv;
                }
                else
                {
                    smartAGrcv = new SmartAG();
                    smartAGrcv.Port = port;
                    smartAGrcv.Parity = Parity.None;
                    smartAGrcv.Baudrate = 115200;
                    // AgStar gets an Interval of 100 and every other model reaching this branch
                    // gets 200.
                    smartAGrcv.Interval = (selectedReceiverType == ReceiverType.AgStar) ? 100 : 200;
                    smartAGrcv.Connect();
                    myNMEArcv = smartAGrcv;
                }

                // Reached only after Connect returned, so polling starts only on a live
                // connection. Locking the receiver-type combo keeps selectedReceiverType matched
                // to the object that was created.
                tmrUpdate.Enabled = true;
                btnConnect.Enabled = false;
                btnDisconnect.Enabled = true;
                cmbReceiverType.Enabled = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Disconnects the object that Connect created for selectedReceiverType and restores the
        /// idle button state. Other handlers call it with null arguments whenever btnDisconnect is
        /// enabled.
        /// </summary>
        private void btnDisconnect_Click(object sender, EventArgs e)
        {
            // This switch groups the models exactly as Connect's if-chain does, so the object
            // called here is the one that was created.
            switch (selectedReceiverType)
            {
                case ReceiverType.OmniSTAR:
                    smartMR10rcv.Disconnect();
                    break;
                case ReceiverType.Raven6L:
                case ReceiverType.Raven7:
                    smart6Lrcv.Disconnect();
                    break;
                case ReceiverType.Viper4:
                    oem628rcv.Disconnect();
                    break;
                default:
                    smartAGrcv.Disconnect();
                    break;
            }
            
            tmrUpdate.Enabled = false;
            btnConnect.Enabled = true;
            btnDisconnect.Enabled = false;
            cmbReceiverType.Enabled = true;
        }

        /// <summary>
        /// Each tick calls Update on the active receiver object, then copies its values into the
        /// Info tab labels.
        /// </summary>
        private void tmrUpdate_Tick(object sender, EventArgs e)
        {
            // Update runs before anything is read, so the labels show the values from this tick.
            switch (selectedReceiverType)
            {
                case ReceiverType.OmniSTAR:
                    smartMR10rcv.Update();
                    break;
                case ReceiverType.Raven6L:
                case ReceiverType.Raven7:
                    smart6Lrcv.Update();
                    break;
                case ReceiverType.Viper4:
                    oem628rcv.Update();
                    break;
                default:
                    smartAGrcv.Update();
                    break;
            }

            // UTC is converted to local time before display, so the date and time labels follow
            // the machine's time zone.
            DateTime dt = myNMEArcv.UTC.ToLocalTime();
            lblDate.Text = dt.ToShortDateString();
            lblTime.Text = dt.ToString("HH:mm:ss.ff");
            // Latitude, longitude and heading come in radians and MathUtil.rad2deg is 180/π. For
            // example, 0.8 rad × 57.2958 = 45.8366°.
            lblLatitude.Text = string.Format("{0:F7}", myNMEArcv.Main.geoPos.lat * MathUtil.rad2deg);
            lblLongitude.Text = string.Format("{0:F7}", myNMEArcv.Main.geoPos.lon * MathUtil.rad2deg);
            lblAltitude.Text = string.Format("{0:F3}", myNMEArcv.Main.geoPos.alt);
            lblSpeed.Text = string.Format("{0:F2} m/s", myNMEArcv.Speed);
            lblHeading.Text = string.Format("{0:F2} deg", myNMEArcv.Heading_Main * MathUtil.rad2deg);
            lblSats.Text = string.Format("{0} GPS + {1} GLONASS + {2} SBAS", myNMEArcv.Sats_Main.gpsUsed, myNMEArcv.Sats_Main.gloUsed, myNMEArcv.Sats_Main.sbasUsed);
            // The labels read DOP[0], DOP[1] and DOP[2] as PDOP, HDOP and VDOP, in that order.
            lblDOP.Text = string.Format("PDOP:{0:F1} - HDOP:{1:F1} - VDOP:{2:F1}", myNMEArcv.DOP[0], myNMEArcv.DOP[1], myNMEArcv.DOP[2]);
            // The "D" format prints the enum's numeric value rather than its name, so a mode whose
            // value is 4 shows as "4".
            lblMode.Text = ((Enum)myNMEArcv.Main.Mode).ToString("D");

            // The sentence counters are read from the typed field because they are reached through
            // the concrete class, not through myNMEArcv.
            switch (selectedReceiverType)
            {
                case ReceiverType.OmniSTAR:
                    label2.Text = smartMR10rcv.GGACount.ToString();
                    label4.Text = smartMR10rcv.GSVCount.ToString();
                    label5.Text = smartMR10rcv.VTGCount.ToString();
                    label14.Text = smartMR10rcv.GSACount.ToString();
                    label21.Text = smartMR10rcv.ZDACount.ToString();
                    break;
                case ReceiverType.Raven6L:
                case ReceiverType.Raven7:
                    label2.Text = smart6Lrcv.GGACount.ToString();
                    label4.Text = smart6Lrcv.GSVCount.ToString();
                    label5.Text = smart6Lrcv.VTGCount.ToString();
                    label14.Text = smart6Lrcv.GSACount.ToString();
                    label21.Text = smart6Lrcv.ZDACount.ToString();
                    break;
                case ReceiverType.Viper4:
                    label2.Text = oem628rcv.GGACount.ToString();
                    label4.Text = oem628rcv.GSVCount.ToString();
                    label5.Text = oem628rcv.VTGCount.ToString();
                    label14.Text = oem628rcv.GSACount.ToString();
                    label21.Text = oem628rcv.ZDACount.ToString();
                    break;
                default:
                    label2.Text = smartAGrcv.GGACount.ToString();
                    label4.Text = smartAGrcv.GSVCount.ToString();
                    label5.Text = smartAGrcv.VTGCount.ToString();
                    label14.Text = smartAGrcv.GSACount.ToString();
                    label21.Text = smartAGrcv.ZDACount.ToString();
                    break;
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            txtStatus.Text = "";
        }

        /// <summary>
        /// Finds the receiver's baud rate by trial, switches it to 115200 if needed, then writes
        /// the command set for the chosen receiver and op mode. The action buttons are disabled for
        /// the whole run and re-enabled on every exit path.
        /// </summary>
        private void btnSetupAsRover_Click(object sender, EventArgs e)
        {
            // Frees the port from the polling connection so the raw SerialPort can open it.
            if (btnDisconnect.Enabled)
                btnDisconnect_Click(null, null);

            btnConnect.Enabled = false;
            btnSetupAsRover.Enabled = false;
            btnResetConfig.Enabled = false;

            string port = (string)cmbPort.SelectedValue;

            // A single SerialPort object is reused for every attempt. The baud rate is changed
            // only while it is closed, because the port is closed at the end of each pass.
            SerialPort p = new SerialPort(port);
            int i = 0;

            string sPort = "";
            bool bConnected = false;

            // Tries 4800, 9600, 19200, 38400, 57600, 115200, 230400 and 460800 in turn. The loop
            // stops at the first rate where the receiver answers, or after all 8.
            while (bConnected == false && i < 8)
            {
                switch (i)
                {
                    case 0:
                        p.BaudRate = 4800;
                        break;
                    case 1:
                        p.BaudRate = 9600;
                        break;
                    case 2:
                        p.BaudRate = 19200;
                        break;
                    case 3:
                        p.BaudRate = 38400;
                        break;
                    case 4:
                        p.BaudRate = 57600;
                        break;
                    case 5:
                        p.BaudRate = 115200;
                        break;
                    case 6:
                        p.BaudRate = 230400;
                        break;
                    case 7:
                        p.BaudRate = 460800;
                        break;
                }

                txtStatus.AppendText(string.Format("Trying {0}...\r\n", p.BaudRate));

                try
                {
                    // If the port cannot be opened, the whole probe stops at once rather than
                    // trying the next rate, because another rate would not help.
                    p.Open();
                }
                catch(Exception ex)
                {
                    txtStatus.AppendText("FAILED!\r\n");
                    txtStatus.AppendText(ex.Message);
                    txtStatus.AppendText("\r\n");

                    btnConnect.Enabled = true;
                    btnSetupAsRover.Enabled = true;
                    btnResetConfig.Enabled = true;
                    return;
                }

                // WriteLine adds SerialPort.NewLine, which is "\n" by default, after the explicit
                // "\r\n". The bare "com" is treated only as a probe: any reply containing "ERROR"
                // counts as an answer.
                p.WriteLine("com\r\n");

                // Gives the receiver 200 ms to reply before BytesToRead is checked. No reply
                // leaves bConnected false, and the next rate is tried.
                Thread.Sleep(200);

                if (p.BytesToRead != 0)
                {
                    string ret = p.ReadExisting();

                    // Finding "ERROR" anywhere in the reply is enough to mark the receiver as
                    // reached at this rate.
                    if (ret.Contains("ERROR"))
                        bConnected = true;

                    // The port name is taken from the reply text. When several names appear, the
                    // last test that matches wins, so a reply holding both COM1 and COM3 gives
                    // "COM3".
                    if (ret.Contains("COM1"))
                        sPort = "COM1";
                    if (ret.Contains("COM2"))
                        sPort = "COM2";
                    if (ret.Contains("COM3"))
                        sPort = "COM3";
                }
                
                if (bConnected)
                {
                    txtStatus.AppendText(string.Format("Success: connected to {0}!\r\n", sPort));
                }

                // i is 5 only at 115200. At any other rate the receiver is told to switch to
                // 115200; for example, a hit at 9600 (i = 1) sends the rebaud command, and the
                // setup block then opens at 115200.
                if (bConnected == true && sPort == GPS_PORT && i != 5)
                {
                    // The Raven7 (Is700S) takes the serialconfig syntax, and all other models take
                    // the com syntax with framing and handshake settings.
                    string cmd = Is700S ? "serialconfig com1 115200\r\n" : "com 115200 n 8 1 n off on\r\n";
                    p.WriteLine(cmd);
                    txtStatus.AppendText(" > " + cmd);
                    Thread.Sleep(100); 
                }
                
                i++;

                // The port is closed every pass, including the one that succeeded. After the
                // rebaud above the old rate no longer matches, so the setup block reopens at
                // 115200.
                p.Close();

                Thread.Sleep(200);
            }

            // An answer from a port other than GPS_PORT also ends the loop, because bConnected is
            // true, and it leads here as an error without any commands sent.
            if (bConnected == false || sPort != GPS_PORT)
            {
                txtStatus.AppendText(string.Format("Error connecting to {0} of the GPS receiver for configuration!\r\n", GPS_PORT));
                txtStatus.AppendText("Connection closed.\r\n");
            }
            else
            {
                // The receiver is at 115200 here, either found at that rate or just switched to
                // it.
                p.BaudRate = 115200;
                p.Open();

                txtStatus.AppendText("Write configuration...\r\n");

                string[] cmds;
                // OmniSTAR always gets the OmniSTAR set whatever cmbOpMode shows. The other models
                // are chosen by op mode index, and an unexpected index falls back to the SBAS set.
                if (selectedReceiverType == ReceiverType.OmniSTAR)
                    cmds = GetOmnistarCommands();
                else
                {
                    switch (cmbOpMode.SelectedIndex)
                    {
                        case 0:
                        default:
                            cmds = GetSbasCommands();
                            break;
                        case 1:
                            cmds = GetSmart6LCommands(false);
                            break;
                        case 2:
                            cmds = GetSmart6LCommands(true);
                            break;
                        case 3:
                            cmds = GetRtkCommands();
                            break;
                    }
                }

                // Each command is echoed to the status box before it is sent, so the log shows
                // what was attempted even if a write throws.
                foreach (string cmd in cmds)
                {
                    txtStatus.AppendText(" > " + cmd + "\r\n");
                    p.WriteLine(cmd + "\r\n");
                    // A 100 ms gap after each command gives the receiver time to take one line
                    // before the next arrives.
                    Thread.Sleep(100);
                }

                p.Close();
                txtStatus.AppendText("Connection closed.\r\n");
            }

            // Buttons are restored on both the error and success paths.
            btnConnect.Enabled = true;
            btnSetupAsRover.Enabled = true;
            btnResetConfig.Enabled = true;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Fills the receiver-type map and the serial-port map that initCombos binds to the combos.
        /// </summary>
        private void initDictionaries()
        {
            gpsReceivers = new Dictionary<ReceiverType, string>()
            {
                { ReceiverType.AgStar, "Ag-Star (EGNOS)" },
                { ReceiverType.SmartAG, "Smart-AG (EGNOS)" },
                { ReceiverType.OmniSTAR, "Smart-MR10 (OmniStar)" },
                { ReceiverType.Raven6L, "Smart-6L (Raven 600S)" },
                { ReceiverType.Raven7, "Smart-7 (Raven 700S)" },
                { ReceiverType.Viper4, "OEM628 (Viper4)" },
            };

            serialPorts = new Dictionary<string, string>();

            // On Windows the ports are sorted by name and COM1 is added when none are found, so the
            // port combo is never empty. Other platforms get a fixed map from device path to
            // display name.
            if (MivatixEnvironment.RunningPlatform == MivatixEnvironment.Platform.Windows)
            {
                string[] ports = MivatixEnvironment.GetSerialPortNames();

                Array.Sort(ports);

                foreach (string p in ports)
                {
                    serialPorts.Add(p, p);
                }

                if (serialPorts.Count == 0)
                {
                    serialPorts.Add("COM1", "COM1");
                }
            }
            else
            {
                serialPorts.Add("/dev/ttymxc2", "COM1");
                serialPorts.Add("/dev/ttyUSB2", "COM3 (VRA2)");
                serialPorts.Add("/dev/ttymxc0", "COM4 (VRA/NMEA2)");
                serialPorts.Add("/dev/ttyUSB1", "COM5 (RADIO)");
                serialPorts.Add("/dev/ttyUSB0", "COM6");
            }
        }

        private void initCombos()
        {
            // A BindingSource over a Dictionary exposes KeyValuePair items, which is why
            // ValueMember is "Key" and the receiver-type handler casts SelectedItem to
            // KeyValuePair.
            cmbPort.DataSource = new BindingSource(serialPorts, null);
            cmbPort.ValueMember = "Key";
            cmbPort.DisplayMember = "Value";

            cmbReceiverType.DataSource = new BindingSource(gpsReceivers, null);
            cmbReceiverType.ValueMember = "Key";
            cmbReceiverType.DisplayMember = "Value";
        }

        /// <summary>
        /// Builds the OmniSTAR rover command list. A common SBAS, filter and elevation-cutoff
        /// prefix is saved, then the L-band assignment is added, then the cutoff and save are
        /// repeated.
        /// </summary>
        private string[] GetOmnistarCommands()
        {
            List<string> cmds = new List<string>();
            cmds.Add("unlogall true");
            cmds.Add("sbascontrol enable auto 0");
            cmds.Add("pdpfilter enable");
            cmds.Add("pdpmode normal auto");
            cmds.Add("ecutoff 5");
            cmds.Add("saveconfig");
            // The Raven7 lets the receiver pick the L-band beam. Other models get a fixed
            // frequency chosen by the region combo.
            if (Is700S)
            {
                cmds.Add("assignlbandbeam auto");
            }
            else
            {
                // Cases follow the item order of cmbOmnistarRegion, index 0 "Eastern U.S." through
                // 9 "Australia & Pacific Rim". Index 6 and any index not listed, including -1 with
                // no selection, both give the ESAT command.
                switch (cmbOmnistarRegion.SelectedIndex)
                {
                    default:
                    case 6: // EU/ME/AF (ESAT)
                        cmds.Add("assignlband omnistar 1539912500 1200");
                        break;
                    case 0: // EAST US (MSV-E)
                        cmds.Add("assignlband omnistar 1557845000 1200");
                        break;
                    case 1: // CENTRAL US (MSV-C)
                        cmds.Add("assignlband omnistar 1557835000 1200");
                        break;
                    case 2: // MSV-W (MSV-W)
                        cmds.Add("assignlband omnistar 1557855000 1200");
                        break;
                    case 3: // NA/CA/SA (ASAT)
                        cmds.Add("assignlband omnistar 1539932500 1200");
                        break;
                    case 4: // AOR-W (AOR-W)
                        cmds.Add("assignlband omnistar 1539962500 600");
                        break;
                    case 5: // AOR-E (AOR-E)
                        cmds.Add("assignlband omnistar 1539972500 600");
                        break;
                    case 7: // IOR Narrowband (IOR)
                        cmds.Add("assignlband omnistar 1539932500 600");
                        break;
                    case 8: // PASIAT (PASAT)
                        cmds.Add("assignlband omnistar 1539922500 1200");
                        break;
                    case 9: // AUSTAT (AUSAT)
                        cmds.Add("assignlband omnistar 1539962500 1200");
                        break;
                }
            }
            // These run after the L-band assignment, so the cutoff and saveconfig are sent again
            // once the beam is set.
            cmds.Add("ecutoff 5");
            cmds.Add("saveconfig");

            return cmds.ToArray();
        }
        /// <summary>
        /// Builds the SBAS rover list, used by the non-OmniSTAR branch for op mode 0 and for any
        /// unexpected index.
        /// </summary>
        private string[] GetSbasCommands()
        {
            List<string> cmds = new List<string>();
            cmds.Add("unlogall true");
            cmds.Add("sbascontrol enable auto 0");
            cmds.Add("pdpfilter enable");
            cmds.Add("pdpmode normal auto");
            cmds.Add("ecutoff 5");
            cmds.Add("saveconfig");
            // The channel-config index is 0-based and the command number is 1-based; for example,
            // "GPS/SBAS (12 + 2)" at index 1 becomes "selectchanconfig 2".
            cmds.Add(string.Format("selectchanconfig {0}", cmbChannelConfig.SelectedIndex + 1));

            return cmds.ToArray();
        }
        /// <summary>
        /// Builds the RTK rover list. The correction type shown in cmbDiffCorrType is used for the
        /// pseudorange source, the RTK source and the port interface mode.
        /// </summary>
        private string[] GetRtkCommands()
        {
            List<string> cmds = new List<string>();
            // Raven6L and Raven7 take corrections on com3, and every other model on com2.
            string board = (selectedReceiverType == ReceiverType.Raven6L || selectedReceiverType == ReceiverType.Raven7) ? "com3" : "com2";

            cmds.Add("unlogall true");
            cmds.Add("sbascontrol enable auto 0");
            // The combo text is lower-cased into the command, so "RTCMv3" gives "psrdiffsource
            // rtcmv3 any". The 19200 serialconfig below applies to the same correction port.
            cmds.Add(string.Format("psrdiffsource {0} any", cmbDiffCorrType.Text.ToLower()));
            cmds.Add(string.Format("rtksource {0} any", cmbDiffCorrType.Text.ToLower()));
            cmds.Add(string.Format("interfacemode {0} {1} none off", board, cmbDiffCorrType.Text.ToLower()));
            cmds.Add(string.Format("serialconfig {0} 19200", board));
            cmds.Add("ecutoff 5");
            cmds.Add("saveconfig");

            return cmds.ToArray();
        }
        /// <summary>
        /// Builds the L-band PPP rover list for op modes 1 and 2. slingshotGS picks how com3 and
        /// the L-band beam are set up, and all other commands are shared.
        /// </summary>
        private string[] GetSmart6LCommands(bool slingshotGS)
        {
            List<string> cmds = new List<string>();

            cmds.Add("unlogall true");
            cmds.Add("sbascontrol enable auto 0");
            cmds.Add("psrdiffsource auto any");
            cmds.Add("rtksource auto any");
            cmds.Add("serialconfig com3 19200");
            cmds.Add("pdpfilter enable");
            cmds.Add("pdpmode relative auto");
            cmds.Add("pdpvelocityout psr");

            // With slingshotGS, the L-band beam is set idle and com3 takes novatelx input.
            // Otherwise the beam is automatic and com3 takes no input.
            if (slingshotGS)
            {
                cmds.Add("assignlbandbeam idle");
                cmds.Add("interfacemode com3 novatelx novatel off");
            }
            else
            {
                cmds.Add("assignlbandbeam auto");
                cmds.Add("interfacemode com3 none novatel off");
            }

            cmds.Add("pppdynamics auto");
            // InvariantCulture forces a '.' decimal separator whatever the machine locale. The
            // control allows 0.05 to 1.00 in 0.05 steps, so the default 0.20 gives
            // "pppconvergedcriteria horizontal_stddev 0.20".
            cmds.Add(string.Format(System.Globalization.CultureInfo.InvariantCulture, "pppconvergedcriteria horizontal_stddev {0:F2}", numPPPThreshold.Value));
            cmds.Add("ppptimeout 300");
            cmds.Add("pppseed auto");
            cmds.Add("ggaquality 3 ppp 10 ppp_converging 2 waas 9");
            cmds.Add("saveconfig");

            return cmds.ToArray();
        }
         
        /// <summary>
        /// Uses the same baud-rate search as rover setup, but sends "freset command" at whatever
        /// rate answered, with no rebaud first. A reply from a port other than GPS_PORT only prints
        /// a warning.
        /// </summary>
        private void btnResetConfig_Click(object sender, EventArgs e)
        {
            if (btnDisconnect.Enabled)
                btnDisconnect_Click(null, null);

            btnConnect.Enabled = false;
            btnSetupAsRover.Enabled = false;
            btnResetConfig.Enabled = false;

            string port = (string)cmbPort.SelectedValue;

            SerialPort p = new SerialPort(port);
            int i = 0;

            string sPort = "";
            bool bConnected = false;

            // As in rover setup, the loop ends at the first rate where the receiver answers,
            // whether or not the port matches GPS_PORT.
            while (bConnected == false && i < 8)
            {
                switch (i)
                {
                    case 0:
                        p.BaudRate = 4800;
                        break;
                    case 1:
                        p.BaudRate = 9600;
                        break;
                    case 2:
                        p.BaudRate = 19200;
                        break;
                    case 3:
                        p.BaudRate = 38400;
                        break;
                    case 4:
                        p.BaudRate = 57600;
                        break;
                    case 5:
                        p.BaudRate = 115200;
                        break;
                    case 6:
                        p.BaudRate = 230400;
                        break;
                    case 7:
                        p.BaudRate = 460800;
                        break;
                }

                txtStatus.AppendText(string.Format("Trying {0}...\r\n", p.BaudRate));

                try
                {
                    p.Open();
                }
                catch (Exception ex)
                {
                    txtStatus.AppendText("FAILED!\r\n");
                    txtStatus.AppendText(ex.Message);
                    txtStatus.AppendText("\r\n");

                    btnConnect.Enabled = true;
                    btnSetupAsRover.Enabled = true;
                    btnResetConfig.Enabled = true;
                    return;
                }

                // Sent as "com" plus NewLine, without the extra "\r\n" that rover setup adds.
                p.WriteLine("com");

                Thread.Sleep(200);

                if (p.BytesToRead != 0)
                {
                    string ret = p.ReadExisting();

                    if (ret.Contains("ERROR"))
                        bConnected = true;

                    if (ret.Contains("COM1"))
                        sPort = "COM1";
                    if (ret.Contains("COM2"))
                        sPort = "COM2";
                    if (ret.Contains("COM3"))
                        sPort = "COM3";
                }

                if (bConnected)
                {
                    txtStatus.AppendText(string.Format("Success: connected to {0}!\r\n", sPort));
                }

                // The reset goes only to GPS_PORT; for any other port the loop still ends, because
                // bConnected is true.
                if (bConnected)
                {
                    if (sPort == GPS_PORT)
                    {
                        txtStatus.AppendText(" > freset command\r\n");
                        p.WriteLine("freset command\r\n");
                        Thread.Sleep(100);
                    }
                    else
                    {
                        txtStatus.AppendText(string.Format("You need to use {0} of the GPS receiver for configuration!\r\n", GPS_PORT));
                    }
                }

                i++;

                p.Close();
            }

            txtStatus.AppendText("Connection closed.\r\n");

            btnConnect.Enabled = true;
            btnSetupAsRover.Enabled = true;
            btnResetConfig.Enabled = true;
        }

        /// <summary>
        /// Queries the receiver at a fixed 115200 with no baud search, so it expects the receiver
        /// to have been set to that rate, for example by rover setup. It does not disable the other
        /// buttons while it runs.
        /// </summary>
        private void btnVersionInfo_Click(object sender, EventArgs e)
        {
            if (btnDisconnect.Enabled)
                btnDisconnect_Click(null, null);

            // SelectedValue is the port key, matching what Connect and the setup handlers use.
            string port = (string)cmbPort.SelectedValue;

            SerialPort p = new SerialPort(port);

            string sPort = "";
            bool bConnected = false;

            p.BaudRate = 115200;

            try
            {
                p.Open();
            }
            catch(Exception ex)
            {
                txtStatus.AppendText("FAILED!\r\n");
                txtStatus.AppendText(ex.Message);
                txtStatus.AppendText("\r\n");
                return;
            }

            p.WriteLine("com");

            Thread.Sleep(200);

            // Each log command is followed by two 200 ms wait-and-read rounds, so a reply that
            // arrives in parts after the first read is still shown.
            if (p.BytesToRead != 0)
            {
                string ret = p.ReadExisting();

                if (ret.Contains("ERROR"))
                    bConnected = true;

                if (ret.Contains("COM1"))
                    sPort = "COM1";
                if (ret.Contains("COM2"))
                    sPort = "COM2";
                if (ret.Contains("COM3"))
                    sPort = "COM3";
            }

            if (bConnected)
            {
                txtStatus.AppendText(string.Format("Success: connected to {0}!\r\n", sPort));
                if (sPort == GPS_PORT)
                {
                    txtStatus.AppendText(" > log version once\r\n");
                    p.WriteLine("log version once\r\n");
                    Thread.Sleep(200);
                    if (p.BytesToRead != 0)
                        txtStatus.AppendText(p.ReadExisting());

                    Thread.Sleep(200);
                    if (p.BytesToRead != 0)
                        txtStatus.AppendText(p.ReadExisting());

                    // The Raven7 is asked for L-band tracking status, and the other models for a
                    // one-off L-band info log.
                    string cmd = Is700S ? "log lbandtrackstat\r\n" : "log lbandinfo once\r\n";
                    txtStatus.AppendText(" > " + cmd);
                    p.WriteLine(cmd);
                    Thread.Sleep(200);
                    if (p.BytesToRead != 0)
                        txtStatus.AppendText(p.ReadExisting());

                    Thread.Sleep(200);
                    if (p.BytesToRead != 0)
                        txtStatus.AppendText(p.ReadExisting());

                    txtStatus.AppendText(" > log pdpfilter\r\n");
                    p.WriteLine("log pdpfilter\r\n");
                    Thread.Sleep(200);
                    if (p.BytesToRead != 0)
                        txtStatus.AppendText(p.ReadExisting());

                    Thread.Sleep(200);
                    if (p.BytesToRead != 0)
                        txtStatus.AppendText(p.ReadExisting());

                    txtStatus.AppendText(" > log pdpmode\r\n");
                    p.WriteLine("log pdpmode\r\n");
                    Thread.Sleep(200);
                    if (p.BytesToRead != 0)
                        txtStatus.AppendText(p.ReadExisting());

                    Thread.Sleep(200);
                    if (p.BytesToRead != 0)
                        txtStatus.AppendText(p.ReadExisting());
                }
                else
                {
                    txtStatus.AppendText(string.Format("You need to use {0} of the GPS receiver for configuration!\r\n", GPS_PORT));
                }
            }
            else
            {
                txtStatus.AppendText("Communication with receiver failed!\r\n");
            }

            p.Close();

            txtStatus.AppendText("Connection closed.\r\n");
        }

        /// <summary>
        /// Same single-rate handshake as version info, then logs L-band status plus the two
        /// terrastar logs from GPS_PORT.
        /// </summary>
        private void btnLBandInfo_Click(object sender, EventArgs e)
        {
            if (btnDisconnect.Enabled)
                btnDisconnect_Click(null, null);

            string port = (string)cmbPort.SelectedValue;

            SerialPort p = new SerialPort(port);

            string sPort = "";
            bool bConnected = false;

            p.BaudRate = 115200;

            try
            {
                p.Open();
            }
            catch (Exception ex)
            {
                txtStatus.AppendText("FAILED!\r\n");
                txtStatus.AppendText(ex.Message);
                txtStatus.AppendText("\r\n");
                return;
            }

            p.WriteLine("com");

            Thread.Sleep(200);

            if (p.BytesToRead != 0)
            {
                string ret = p.ReadExisting();

                if (ret.Contains("ERROR"))
                    bConnected = true;

                if (ret.Contains("COM1"))
                    sPort = "COM1";
                if (ret.Contains("COM2"))
                    sPort = "COM2";
                if (ret.Contains("COM3"))
                    sPort = "COM3";
            }

            if (bConnected)
            {
                txtStatus.AppendText(string.Format("Success: connected to {0}!\r\n", sPort));
                if (sPort == GPS_PORT)
                {
                    string cmd = Is700S ? "log lbandtrackstat\r\n" : "log lbandinfo once\r\n";
                    txtStatus.AppendText(" > " + cmd);
                    p.WriteLine(cmd);
                    Thread.Sleep(200);
                    if (p.BytesToRead != 0)
                        txtStatus.AppendText(p.ReadExisting());

                    Thread.Sleep(200);
                    if (p.BytesToRead != 0)
                        txtStatus.AppendText(p.ReadExisting());

                    txtStatus.AppendText(" > log terrastarinfo\r\n");
                    p.WriteLine("log terrastarinfo\r\n");
                    Thread.Sleep(200);
                    if (p.BytesToRead != 0)
                        txtStatus.AppendText(p.ReadExisting());

                    Thread.Sleep(200);
                    if (p.BytesToRead != 0)
                        txtStatus.AppendText(p.ReadExisting());

                    txtStatus.AppendText(" > log terrastarstatus\r\n");
                    p.WriteLine("log terrastarstatus\r\n");
                    Thread.Sleep(200);
                    if (p.BytesToRead != 0)
                        txtStatus.AppendText(p.ReadExisting());

                    Thread.Sleep(200);
                    if (p.BytesToRead != 0)
                        txtStatus.AppendText(p.ReadExisting());
                }
                else
                {
                    txtStatus.AppendText(string.Format("You need to use {0} of the GPS receiver for configuration!\r\n", GPS_PORT));
                }
            }
            else
            {
                txtStatus.AppendText("Communication with receiver failed!\r\n");
            }

            p.Close();

            txtStatus.AppendText("Connection closed.\r\n");
        }

        /// <summary>
        /// Sends the typed auth code to the receiver at 115200 after the same "com" handshake.
        /// Empty text, or text not starting with "AUTH", is rejected with a message box before any
        /// port is opened.
        /// </summary>
        private void btnAuthCode_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtAuthCode.Text))
            {
                // StartsWith with a plain string is case-sensitive, so "auth..." is rejected.
                if (txtAuthCode.Text.StartsWith("AUTH"))
                {
                    if (btnDisconnect.Enabled)
                        btnDisconnect_Click(null, null);

                    string port = (string)cmbPort.SelectedValue;

                    SerialPort p = new SerialPort(port);

                    string sPort = "";
                    bool bConnected = false;

                    p.BaudRate = 115200;

                    try
                    {
                        p.Open();
                    }
                    catch (Exception ex)
                    {
                        txtStatus.AppendText("FAILED!\r\n");
                        txtStatus.AppendText(ex.Message);
                        txtStatus.AppendText("\r\n");
                        return;
                    }

                    p.WriteLine("com");

                    Thread.Sleep(200);

                    if (p.BytesToRead != 0)
                    {
                        string ret = p.ReadExisting();

                        if (ret.Contains("ERROR"))
                            bConnected = true;

                        if (ret.Contains("COM1"))
                            sPort = "COM1";
                        if (ret.Contains("COM2"))
                            sPort = "COM2";
                        if (ret.Contains("COM3"))
                            sPort = "COM3";
                    }

                    if (bConnected)
                    {
                        txtStatus.AppendText(string.Format("Success: connected to {0}!\r\n", sPort));
                        if (sPort == GPS_PORT)
                        {
                            txtStatus.AppendText(string.Format(" > {0}\r\n", txtAuthCode.Text));
                            // The code is sent exactly as typed, followed by "\r\n" and the port's
                            // NewLine.
                            p.WriteLine(string.Format("{0}\r\n", txtAuthCode.Text));
                            Thread.Sleep(200);

                            if (p.BytesToRead != 0)
                                txtStatus.AppendText(p.ReadExisting());

                            Thread.Sleep(200);

                            if (p.BytesToRead != 0)
                                txtStatus.AppendText(p.ReadExisting());
                        }
                        else
                        {
                            txtStatus.AppendText(string.Format("You need to use {0} of the GPS receiver for configuration!\r\n", GPS_PORT));
                        }
                    }
                    else
                    {
                        txtStatus.AppendText("Communication with receiver failed!\r\n");
                    }

                    p.Close();

                    txtStatus.AppendText("Connection closed.\r\n");
                }
                else
                {
                    MessageBox.Show("Text input should start with 'AUTH'!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("Enter a valid AUTH code!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Region and channel-config changes are also wired here. They re-read the receiver-type
        /// selection, so they can reset cmbOpMode and the setup button text as well.
        /// </summary>
        private void cmbReceiverType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cast works because the combo is bound to the gpsReceivers dictionary through a
            // BindingSource.
            selectedReceiverType = ((KeyValuePair<ReceiverType, string>)cmbReceiverType.SelectedItem).Key;

            // Per model, this sets which options may be changed and a default op mode. Changing
            // cmbOpMode.SelectedIndex fires cmbOpMode_SelectedIndexChanged, which can overwrite
            // the button text and toggle the correction type and threshold controls.
            switch (selectedReceiverType)
            {
                case ReceiverType.OmniSTAR:
                    btnSetupAsRover.Text = "Setup as Satellite GS rover";
                    cmbOmnistarRegion.Enabled = true;
                    cmbChannelConfig.Enabled = false;
                    cmbOpMode.SelectedIndex = 1;
                    cmbOpMode.Enabled = false;
                    btnLBandInfo.Enabled = true;
                    break;
                case ReceiverType.Raven6L:
                case ReceiverType.Raven7:
                    btnSetupAsRover.Text = "Setup as Satellite GS rover";
                    cmbOmnistarRegion.Enabled = false;
                    cmbChannelConfig.Enabled = false;
                    cmbOpMode.SelectedIndex = 1;
                    cmbOpMode.Enabled = true;
                    btnLBandInfo.Enabled = true;
                    break;
                case ReceiverType.Viper4:
                    btnSetupAsRover.Text = "Setup as Slingshot RTK rover";
                    cmbOmnistarRegion.Enabled = false;
                    cmbChannelConfig.Enabled = false;
                    cmbOpMode.SelectedIndex = 2;
                    cmbOpMode.Enabled = true;
                    btnLBandInfo.Enabled = true;
                    break;
                default:
                    btnSetupAsRover.Text = "Setup as SBAS rover";
                    cmbOmnistarRegion.Enabled = false;
                    cmbChannelConfig.Enabled = true;
                    cmbOpMode.SelectedIndex = 0;
                    cmbOpMode.Enabled = false;
                    btnLBandInfo.Enabled = false;
                    break;
            }

            // Platform.Embedded differs from Platform.Windows, so the fixed device map from
            // initDictionaries is in use. Index 0 is its first entry, /dev/ttymxc2, chosen for
            // Viper4, and index 1 is the next one for every other model.
            if (MivatixEnvironment.RunningPlatform == MivatixEnvironment.Platform.Embedded)
            {
                cmbPort.SelectedIndex = selectedReceiverType == ReceiverType.Viper4 ? 0 : 1;
            }
        }

        /// <summary>
        /// Keeps the setup button text and the mode-specific inputs in line with the op mode. The
        /// correction type is enabled only for Slingshot RTK (3), and the PPP threshold only for
        /// the two GS modes (1 and 2).
        /// </summary>
        private void cmbOpMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cmbOpMode.SelectedIndex)
            {
                case 0:
                    btnSetupAsRover.Text = "Setup as SBAS rover";
                    cmbDiffCorrType.Enabled = false;
                    numPPPThreshold.Enabled = false;
                    break;
                case 1:
                    btnSetupAsRover.Text = "Setup as Satellite GS rover";
                    cmbDiffCorrType.Enabled = false;
                    numPPPThreshold.Enabled = true;
                    break;
                case 2:
                    btnSetupAsRover.Text = "Setup as Slingshot GS rover";
                    cmbDiffCorrType.Enabled = false;
                    numPPPThreshold.Enabled = true;
                    break;
                case 3:
                    btnSetupAsRover.Text = "Setup as Slingshot RTK rover";
                    cmbDiffCorrType.Enabled = true;
                    numPPPThreshold.Enabled = false;
                    break;
            }
        }

        private void mnuClearStatusWindow_Click(object sender, EventArgs e)
        {
            txtStatus.Text = "";
        }

        #endregion

        #region Properties

        /// <summary>
        /// True only for Raven7. It picks the 700S command variants for rebaud, L-band beam and
        /// L-band status.
        /// </summary>
        private bool Is700S
        {
            get { return selectedReceiverType == ReceiverType.Raven7; }
        }

        #endregion
    }
}
