/*
 * Base for serial-port GPS receivers: it opens and closes the port, sends queued text commands and
 * polls for received bytes, while subclasses supply the device commands, the parsing of the byte
 * buffer and the decoded values. Outgoing commands wait in a locked list; a 250 ms timer sends one
 * per tick and also runs the connection watchdog, and Disconnect writes the rest at once before
 * closing. The caller drives reception by calling Update repeatedly: it appends new bytes to
 * rxBuffer, may copy them to the SBF log, calls Parse and raises mode and fix events when a new
 * main epoch appears. Update does nothing until Connect has opened the port, and each Connect
 * resets the receive state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Text;
using Mivatix.Common;
using Mivatix.Dbg;
using System.Timers;
using System.Threading;

namespace Mivatix.Gps
{
    /// <summary>
    /// Subclasses implement the device commands, Parse and the decoded properties; this class owns
    /// the port, the command queue, the timer and the byte counters.
    /// </summary>
    public abstract class GpsReceiver : IDisposable, IReceiver
    {
        /// <summary>
        /// Used twice, in milliseconds: as the interval of transmitTimer and as the pause after
        /// each command written by flushCommandStack.
        /// </summary>
        private const int TRANSMIT_DELAY = 250;
        /// <summary>
        /// Milliseconds without received data after which the watchdog raises ConnectionLost.
        /// </summary>
        private const int WATCHDOG_TIMEOUT = 3000;
        private DateTime lastDataReceived;  // time of the last Update that read data, none since the connect: default
        private int totalBytesRead = 0;     // temporary counter used to calculate number of bytes received per second
        private int totalBytesSent = 0;     // temporary counter used to calculate number of bytes sent per second
        private int iterationCounter = 0;   // temporary counter used as a base for RxBytesPerSecond
        public int RxBytesPerSecond = 0;    // total Rx bytes read during previous 1-second interval
        public int TxBytesPerSecond = 0;    // total Tx bytes written during previous 1-second interval
        public int TotalBytesLogged = 0;    // total bytes written to SBF log file
        private bool debugLogging = false;
        /// <summary>
        /// Stays null when gps.log could not be opened; every write goes through WriteDebugInfo,
        /// which checks debugLogging first.
        /// </summary>
        private readonly StreamWriter debugFile = null;
        private readonly System.Timers.Timer transmitTimer;
        public readonly SpeedAndHeadingFromVelocity SpeedAndHeading_Main;
        public readonly SpeedAndHeadingFromVelocity SpeedAndHeading_Aux1;


        /// <summary>
        /// Created once in the constructor and reused by every Connect; only its settings change
        /// between connections.
        /// </summary>
        protected ExtSerialPort serialPort = null;
        /// <summary>
        /// FIFO of text commands: the timer sends and removes the head entry, and Disconnect sends
        /// and clears the whole list.
        /// </summary>
        protected CommandList commandStack;
        protected ASCIIEncoding encoding;
        protected SbfTrace sbfLog = null;       // used for logging Rx pakket
        /// <summary>
        /// Set to an empty array by each Connect and grown by Update with each batch of bytes read;
        /// Parse in the subclass works on its contents.
        /// </summary>
        protected byte[] rxBuffer;              // used for storing and parsing Rx data
        protected bool _isLogging = false;

        public event System.EventHandler GpsDataInvalidated;
        public event System.EventHandler PositionFixChanged;
        public event WatchdogEventHandler ConnectionLost;
        public event GpsModeChangedEventHandler GpsModeChanged;
        public event ConnectionChangedEventHandler BaseStationLinkChanged;
        public event ConnectionChangedEventHandler SerialConnectionChanged;

        /// <summary>
        /// Set while Update runs, so a call that arrives during a pass returns at once instead of
        /// reading the port a second time.
        /// </summary>
        private bool _isParsing = false;
        /// <summary>
        /// _isConnecting and _isDisconnecting make Connect, Disconnect and Update return early
        /// while either is in progress.
        /// </summary>
        private bool _isConnecting = false;
        private bool _isDisconnecting = false;
        
        /// <summary>
        /// True from a successful open until a successful close; if Connect still finds it true,
        /// the last connection was never closed, so the internal stream is disposed before
        /// reopening.
        /// </summary>
        private bool _disposeRequired = false;

        protected bool sbasEnabled;     // shall this receiver use the SBAS correction?
        /// <summary>
        /// The last TOW, mode and fix seen on each antenna; Update compares against them to detect
        /// a new epoch and to raise events only on changes.
        /// </summary>
        private int prevMainTOW;
        private int prevAux1TOW;
        private bool prevPositionFix = false;

        private SolutionType prevMainMode = SolutionType.Unknown;
        private SolutionType prevAux1Mode = SolutionType.Unknown;

        /// <summary>
        /// Disconnect logs the CRC and parse counts and resets all three counters to zero.
        /// </summary>
        protected int cntCrcErrors = 0;
        protected int cntParseErrors = 0;
        protected int cntBufferWarnings = 0;

        #region Public interface methods
        public abstract void Reset(ResetType Type);
        public abstract void SetupAsRover(DiffCorrType DiCoType, ChannelConfiguration ChannelConfig, string DiCoPort, int MaxAge, bool HighFixReliability, bool SBAS, bool GLONASS, bool GALILEO, bool PPP, bool VRS);
        public abstract void SetupNtripConnection(string DiCoPort, DiffCorrType DiCoType, string GgaPort, int GgaInterval);
        public abstract void SetupDiffCorr(string DiCoPort, DiffCorrType DiffCorrType);
        public abstract void SetupMaxDiffAge(int MaxAge);
        public abstract void SetupNMEAoutput(int Baudrate, float Interval, int Messages);
        public abstract void SaveCurrentConfiguration();
        public abstract void ChangeOperationMode(PositionFixMode Mode);
        public abstract void EnableMessages();
        public abstract void DisableMessages();
        public abstract void ResetMsgCounters();
        protected abstract void Parse();
        #endregion Public interface methods

        #region Public methods

        // add a custom command to the command stack
        public void Send(string command)
        {
            // The command is only queued; the transmit timer sends it later in arrival order, one
            // entry per 250 ms tick, or Disconnect sends it sooner.
            commandStack.Add(command);
        }

        /// <summary>
        /// Baudrate and Parity here are only defaults; they reach the port when Connect copies them
        /// over.
        /// </summary>
        protected GpsReceiver()
        {
            encoding = new ASCIIEncoding();            
            commandStack = new CommandList();

            Baudrate = 115200;
            Parity = Parity.None;
            serialPort = new ExtSerialPort();
            serialPort.ErrorReceived += new SerialErrorReceivedEventHandler(serialPort_ErrorReceived);

            SpeedAndHeading_Main = new SpeedAndHeadingFromVelocity(0.1f, 0.85f);
            SpeedAndHeading_Aux1 = new SpeedAndHeadingFromVelocity(0.1f, 0.85f);

            // The timer is created stopped; Connect starts it after the port opens and Disconnect
            // stops it before the queue is flushed.
            transmitTimer = new System.Timers.Timer(TRANSMIT_DELAY);
            transmitTimer.Elapsed += new ElapsedEventHandler(transmitTimer_Elapsed);

            // Appends to gps.log in the debug folder with AutoFlush; if it cannot be opened, debug
            // logging stays off and the receiver works without it.
            try
            {
                string logFile = Path.Combine(MivatixEnvironment.GetFolderPath(MivatixEnvironment.DiagnosticFolder.Debug), "gps.log");
                StreamWriter sw = new StreamWriter(logFile, true);
                sw.AutoFlush = true;

                debugFile = sw;
                debugLogging = true;

                WriteDebugInfo(string.Format("*** Session start {0:d}***", DateTime.Now));
            }
            catch (Exception ex)
            {
                debugLogging = false;
                System.Console.WriteLine("Can't start GPS debug file: {0}", ex.Message);
            }
        }

        // Invalidate the GPS receiver internal data, use this method when the connection is lost
        protected virtual void Invalidate()
        {
            BytesReceived = 0;
            RxBytesPerSecond = 0;
            TxBytesPerSecond = 0;

            if (GpsDataInvalidated != null)
                GpsDataInvalidated(this, System.EventArgs.Empty);
        }

        // returns true if the serial port as defined by 'Port' is available
        public bool IsPortAvailable
        {
            get
            {
                // A port named COM0 counts as present; any other name must match an entry of the
                // system port list exactly, since List.Contains compares strings ordinally.
                if (Port == "COM0")
                    return true;

                string[] SerialPortNames = MivatixEnvironment.GetSerialPortNames();

                List<string> ports = new List<string>();
                ports.AddRange(SerialPortNames);

                return ports.Contains(Port);
            }
        }

        // connect to GPS device. Use the 'Port' and 'Baudrate' settings for the connection.
        public void Connect()
        {
            if (Port == "COM0")     // mock usage, no GPS device avaible at this time
                return;             // use only devices discovered earlier to build a port list of choice.

            if (_isConnecting)      // already in the progress of connecting -> return
                return;

            if (_isDisconnecting)   // already disconnecting           
                return;

            // An open connection is closed first, which also flushes the queued commands and
            // invalidates the data.
            if (IsConnected)
                Disconnect();

            WriteDebugInfo(string.Format("Connecting to {0}...", Port));

            // The settings are copied to the port before the existence check, so a failed Connect
            // still leaves them on the port object; read and write time out after 10 ms.
            serialPort.PortName = Port;
            serialPort.BaudRate = Baudrate;
            serialPort.Parity = Parity;
            serialPort.DataBits = 8;
            serialPort.StopBits = StopBits.One;
            serialPort.Handshake = Handshake.None;
            serialPort.ReadTimeout = 10;
            serialPort.WriteTimeout = 10;

            if (!IsPortAvailable)
            {
                string str = string.Format("{0} does not exist.", Port);
                WriteDebugInfo(str);
                throw new Exception(str);
            }

            if (_disposeRequired)
            {
                WriteDebugInfo("Dispose a lost connection");
                serialPort.DisposeInternalSerialStream();
                _disposeRequired = false;
            }

            try
            {
                _isConnecting = true;
                WriteDebugInfo("Try to open serial port");
                serialPort.Open();
                WriteDebugInfo("SUCCESS (open)");
                _disposeRequired = true;
            }
            catch (Exception ex)
            {
                WriteDebugInfo(string.Format("FAILED (open): {0}", ex.Message));
                // The open error is rethrown with the same message; the finally block clears
                // _isConnecting before it leaves.
                throw new Exception(ex.Message);
            }
            finally
            {
                _isConnecting = false;
            }

            if (IsConnected)
            {
                // A new connection starts with an empty buffer and zeroed counters;
                // lastDataReceived goes back to its default so the watchdog waits for the first
                // data.
                WriteDebugInfo("Reset rx-buffer");
                _isParsing = false;
                BytesReceived = 0;
                lastDataReceived = default(DateTime);
                rxBuffer = new byte[0];

                WriteDebugInfo("Discard buffers");
                // Bytes queued by the driver before this connect are dropped, so Parse never sees
                // stale data.
                serialPort.DiscardInBuffer();
                serialPort.DiscardOutBuffer();

                if (SerialConnectionChanged != null)
                    SerialConnectionChanged(true);

                WriteDebugInfo("Enable message stream");
                // EnableMessages only queues commands, so the timer must start afterwards to send
                // them.
                EnableMessages();

                transmitTimer.Start();
            }
        }

        // disconnect from the GPS device
        public void Disconnect()
        {
            if (_isConnecting)      // already connecting...
                return;

            if (_isDisconnecting)   // already disconnecting
                return;
                
            WriteDebugInfo("Disconnecting...");

            if (!IsConnected)
            {
                WriteDebugInfo("Can't disconnect (not connected)");
                return;
            }

            _isDisconnecting = true;
            // The timer stops first so it cannot send a queued command while flushCommandStack
            // writes the rest of the queue.
            transmitTimer.Stop();
            
            WriteDebugInfo("Disable message stream");
            // These commands are queued and then sent by the flush below, before the port closes.
            DisableMessages();

            try
            {
                WriteDebugInfo("Flush command stack");
                flushCommandStack();

                WriteDebugInfo("Try to close serial port");
                serialPort.Close();
                WriteDebugInfo("Serial port is closed");
                _disposeRequired = false;

                if (SerialConnectionChanged != null)
                    SerialConnectionChanged(false);
            }
            catch (Exception ex)
            {
                // A failed close is only logged; _disposeRequired stays true, so the next Connect
                // disposes the stream before opening.
                WriteDebugInfo("FAILED (close): " + ex.Message);
            }
            finally
            {
                WriteDebugInfo("Invalidate receiver data");
                Invalidate();

                WriteDebugInfo(string.Format("CRC errors: {0}", cntCrcErrors));
                WriteDebugInfo(string.Format("Parse errors: {0}", cntParseErrors));

                cntCrcErrors = 0;
                cntParseErrors = 0;
                cntBufferWarnings = 0;

                _isDisconnecting = false;
            }
        }

        public void WriteDebugInfo(string message)
        {
            if (debugLogging)
            {
                // Each line starts with the local time as hours, minutes, seconds and
                // milliseconds.
                debugFile.WriteLine("{0:HH:mm:ss.fff}: {1}", System.DateTime.Now, message);
            }
        }

        /// <summary>
        /// Order matters: the SBF log stops first, Disconnect still writes its debug lines, and
        /// only then is the debug file closed; after that WriteDebugInfo does nothing because
        /// debugLogging is false.
        /// </summary>
        public void Dispose()
        {
            if (_isLogging && sbfLog != null)
            {
                sbfLog.Stop();
            }

            Disconnect();
            
            if (debugLogging && debugFile != null)
            {
                WriteDebugInfo("GPS receiver disposed");
                WriteDebugInfo("*** Session end ***");
                debugLogging = false;
                debugFile.Close();
                debugFile.Dispose();
            }
        }
        #endregion Public methods

        public void Write(byte[] data)
        {
            // Data is dropped without notice when the port is closed, and write errors, including
            // the 10 ms timeout, are logged rather than thrown.
            if (IsConnected)
            {
                try
                {
                    serialPort.Write(data, 0, data.Length);
                }
                catch (Exception ex)
                {
                    WriteDebugInfo("Failed to write to serial port!");
                    WriteDebugInfo(ex.Message);
                }
            }
        }

        /// <summary>
        /// Copies and clears the list under the lock, then writes outside it, so adding commands is
        /// not blocked during the pauses; each command is followed by a 250 ms sleep and by
        /// discarding whatever input arrived meanwhile. Three queued commands take about 750 ms.
        /// </summary>
        private void flushCommandStack()
        {
            string[] cArr;
            lock (commandStack)
            {
                cArr = commandStack.ToArray();
                commandStack.Clear();
            }

            for (int i = 0; i < cArr.Length; i++)
            {
                Write(encoding.GetBytes(cArr[i] + "\n\r"));
                // Counts only the command characters, not the line terminator; the total is
                // published as TxBytesPerSecond by Update.
                totalBytesSent += cArr[i].Length;

                WriteDebugInfo(cArr[i]);

                System.Threading.Thread.Sleep(TRANSMIT_DELAY);

                serialPort.DiscardInBuffer();
            }
        }

        private void serialPort_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            WriteDebugInfo(string.Format("Serial port error: {0}", e.EventType));
        }

        /// <summary>
        /// Runs on a timer thread every 250 ms; the timer switches itself off during the tick so a
        /// slow write cannot overlap the next tick, and switches on again at the end.
        /// </summary>
        private void transmitTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            transmitTimer.Enabled = false;

            // Once data has come since the connect, its stop raises ConnectionLost (on this
            // thread) and turns the watchdog off; the program turns it on again.
            if (Watchdog && lastDataReceived != default(DateTime) && (DateTime.Now - lastDataReceived).TotalMilliseconds > WATCHDOG_TIMEOUT)
            {
                Watchdog = false;
                if (ConnectionLost != null) ConnectionLost();
            }

            // The list is locked: callers queue commands and Disconnect flushes it on their own threads.
            lock (commandStack)
            if (commandStack.Count > 0)
            {
                // A null or empty entry is removed without being written, so it still uses up one
                // tick.
                string cmd = commandStack[0];
                if (!string.IsNullOrEmpty(cmd))
                {
                    Write(encoding.GetBytes(cmd + Environment.NewLine));
                    totalBytesSent += cmd.Length;

                    WriteDebugInfo(cmd);
                }
                commandStack.RemoveAt(0);
            }

            transmitTimer.Enabled = true;
        }

        #region Rx-data
        // use this method to continuously check the GPS receiver
        public void Update()
        {
            // id this receiver connected...
            if (_isConnecting || _isDisconnecting)
                return;

            if (_isParsing)
                return;

            if (IsConnected == false)
                return;

            _isParsing = true;

            // query how many bytes that are available in the serial port stream
            int available = 0;
            try
            {
                available = serialPort.BytesToRead;
            }
            catch (Exception ex)
            {
                WriteDebugInfo("Failed to get BytesToRead from serial port: " + ex.Message);
                Disconnect();
            }

            // Every 20th call publishes the sums as the Rx and Tx rates and starts a new window;
            // the new Rx sum begins with this call's byte count, not with zero.
            iterationCounter++;
            totalBytesRead += available;

            if (iterationCounter == 20)
            {
                RxBytesPerSecond = totalBytesRead;
                TxBytesPerSecond = totalBytesSent;

                totalBytesRead = available;
                totalBytesSent = 0;
                iterationCounter = 0;
            }

            if (available > 0)
            {
                // Only a pass that read data moves this time forward; the timer's watchdog
                // measures from it.
                lastDataReceived = DateTime.Now;

                // resize the receive buffer
                int startIndex = rxBuffer.Length;
                // The new array holds the old bytes followed by room for the new ones; for example
                // 30 buffered bytes plus 12 available give a 42-byte array, with the new bytes
                // from index 30.
                byte[] tmp = new byte[startIndex + available];

                try
                {
                    System.Array.Copy(rxBuffer, tmp, startIndex);
                    // Read may return fewer bytes than BytesToRead gave; only those are kept and
                    // counted, the rest wait for the next pass.
                    int read = serialPort.Read(tmp, startIndex, available);
                    Array.Resize(ref tmp, startIndex + read);
                    totalBytesRead -= available - read;
                    available = read;
                    // rxBuffer is replaced only after a successful read, so a failed read leaves
                    // the old data intact; the unread bytes wait for the next pass, which logs
                    // and parses them.
                    rxBuffer = tmp;
                }
                catch (Exception ex)
                {
                    WriteDebugInfo("Failed to read from serial port: " + ex.Message);
                    _isParsing = false;
                    return;
                }
                // This counts only the bytes actually read in this pass.
                BytesReceived += available;

                if (_isLogging)
                {
                    // Only this pass's new bytes, starting at the old buffer length, go to the
                    // log, so bytes already logged are not written twice.
                    sbfLog.Write(rxBuffer, startIndex, available);
                    TotalBytesLogged += available;
                }

                // parse the data in the receive buffer
                Parse();

                // A changed TOW marks a new main solution; mode and fix changes are only checked
                // then, and speed and heading are updated once per solution.
                if (Main.TOW != prevMainTOW)
                {
                    if (Main.Mode != prevMainMode)
                    {
                        prevMainMode = Main.Mode;
                        if (GpsModeChanged != null)
                            GpsModeChanged(Main.Mode, AntennaType.Main);
                    }

                    if (Main.PositionFix != prevPositionFix)
                    {
                        prevPositionFix = Main.PositionFix;
                        if (PositionFixChanged != null)
                            PositionFixChanged(Main.PositionFix, null);
                    }

                    SpeedAndHeading_Main.Update(Main.geoVel, Main.Mode);

                    prevMainTOW = Main.TOW;
                }

                // The Aux1 antenna is only tracked when IsMultiAntenna is set; it raises its own
                // mode events, marked AntennaType.Aux1, but no fix event.
                if (IsMultiAntenna)
                {
                    if (Aux1.TOW != prevAux1TOW)
                    {
                        if (Aux1.Mode != prevAux1Mode)
                        {
                            prevAux1Mode = Aux1.Mode;
                            if (GpsModeChanged != null)
                                GpsModeChanged(Aux1.Mode, AntennaType.Aux1);
                        }

                        SpeedAndHeading_Aux1.Update(Aux1.geoVel, Aux1.Mode);
                        prevAux1TOW = Aux1.TOW;
                    }
                }
            }

            _isParsing = false;
        }
        #endregion Rx-data

        #region SBF logger events
        /// <summary>
        /// Called when the SBF logger opens a new file: the logged-byte count restarts at zero and,
        /// if the port is open, the subclass's message commands are queued again.
        /// </summary>
        private void onLogFileCreated(object sender, string message)
        {
            WriteDebugInfo("New log file created");

            TotalBytesLogged = 0;

            // if the receiver is connected...
            if (serialPort.IsOpen)
            {
                EnableMessages();
            }
        }
        #endregion SBF logger events

        #region Position algorithms
        /// <summary>
        /// Takes x, y and z and returns lat and lon in radians, from Atan and Atan2, with alt
        /// computed from the same intermediate terms; lon covers the full circle, lat lies between
        /// -pi/2 and pi/2.
        /// </summary>
        protected static positionLLA ECEFtoLLA(positionXYZ input)
        {
            positionLLA retval;

            // courtesy of http://www.mathworks.se/help/toolbox/aeroblks/ecefpositiontolla.html

            double r = input.x * input.x + input.y * input.y;
            double s = Math.Sqrt(r);

            double ff = 2.182048199171718E+15 * input.z * input.z;

            double rr_pz2_eE2 = (r + 9.9330562000985867E-1 * input.z * input.z - 1.8230912546094608E+9);

            double P = 4.4814723452404452E-5 * ff * r / (rr_pz2_eE2 * rr_pz2_eE2 * rr_pz2_eE2);

            double temp = 1.0 + P + Math.Sqrt(P * P + 2.0 * P);

            double exp = 0.333333333333333333333333333333;

            double s1 = Math.Pow(temp, exp);

            double p = ff / (3 * (s1 + 1 / s1 + 1) * (s1 + 1 / s1 + 1) * rr_pz2_eE2 * rr_pz2_eE2);

            double q = Math.Sqrt(1 + 8.96294469048089E-5 * p);

            double r0 = (-6.6943799901413165E-3 * p * s / (1 + q)) + Math.Sqrt(2.03403157953845E+13 * (1 + 1 / q) - 9.9330562000985867E-1 * p * input.z * input.z / (q * (1 + q)) - p * r / 2);

            double U = Math.Pow(s - 6.6943799901413165E-3 * r0, 2);
            double V = Math.Sqrt(U + input.z * input.z);
            double z0 = Math.Sqrt(U + 9.9330562000985867E-1 * input.z * input.z);
            double z0_e = 4.0408299984661445E+13 * input.z / (6.378137E6 * z0);
            retval.alt = V * (1 - 4.0408299984661445E+13 / (6.378137E6 * z0));

            retval.lat = Math.Atan((input.z + 6.7394967422764341E-3 * z0_e) / s);

            retval.lon = Math.Atan2(input.y, input.x);

            return retval;
        }

        /// <summary>
        /// Haversine great-circle distance on a sphere of 6371 km, returned in metres; inputs are
        /// in radians. Example: two points 0.001 rad apart in latitude on the same meridian give c
        /// close to 0.001 and about 6371 m.
        /// </summary>
        protected static double calcDistance(positionLLA p1, positionLLA p2)
        {
            double dLat = p2.lat - p1.lat;
            double dLon = p2.lon - p1.lon;

            double a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) +
                        Math.Cos(p1.lat) * Math.Cos(p2.lat) *
                        Math.Sin(dLon / 2) * Math.Sin(dLon / 2);

            double c = 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));

            double d = 6371d * c * 1000d;

            return d;
        }
        #endregion Position algorithms

        #region Properties
        public string Port { get; set; }

        public Parity Parity { get; set; }

        public int Baudrate { get; set; }

        /// <summary>
        /// Setting true creates the SBF logger on first use, hooks its new-file event and cleans
        /// its history, then starts it; setting false stops it if it exists. Update checks the flag
        /// on every pass that reads data.
        /// </summary>
        public bool IsLogging
        {
            get { return _isLogging; }
            set
            {
                _isLogging = value;

                if (_isLogging)
                {
                    if (sbfLog == null)
                    {
                        // create a new SBF logger
                        sbfLog = new SbfTrace(MivatixEnvironment.GetFolderPath(MivatixEnvironment.DiagnosticFolder.GpsLog));
                        sbfLog.LogFileCreated += new TraceEventHandler(onLogFileCreated);
                        sbfLog.HistoryCleanUp();
                    }

                    sbfLog.Start();
                }
                else
                {
                    if (sbfLog != null)
                        sbfLog.Stop();
                }
            }
        }

        public string NmeaPort { get; set; }

        public string Version
        {
            get
            {
                // Built from the executing assembly, so it reports the version of the assembly
                // containing this class as major.minor.build.
                Version ver = Assembly.GetExecutingAssembly().GetName().Version;
                return string.Format("{0}.{1}.{2}", ver.Major, ver.Minor, ver.Build);
            }
        }

        /// <summary>
        /// Reads rxBuffer directly, which Connect first sets to an empty array.
        /// </summary>
        public int BytesInBuffer
        {
            get { return rxBuffer.Length; }
        }

        public int BytesReceived { get; private set; }

        /// <summary>
        /// Sum of the Rx and Tx figures last published by Update.
        /// </summary>
        public int DataRate
        {
            get { return RxBytesPerSecond + TxBytesPerSecond; }
        }

        public float DataRate2 { get; set; }

        public PositionFixMode FixMode { get; protected set; }

        public bool IsMultiAntenna { get; set; }

        /// <summary>
        /// A port error while reading IsOpen is logged with its stack trace and reported as not
        /// connected.
        /// </summary>
        public bool IsConnected
        {
            get
            {
                if (serialPort == null)
                    return false;

                bool connected = false;
                try
                {
                    connected = serialPort.IsOpen;
                }
                catch (Exception ex)
                {
                    WriteDebugInfo("Failed to check the IsConnected status");
                    WriteDebugInfo(ex.Message);
                    WriteDebugInfo(ex.StackTrace);
                }

                return connected;
            }
        }

        /// <summary>
        /// Reads the count without taking the list's lock.
        /// </summary>
        public int CommandsInQueue
        {
            get { return commandStack.Count; }
        }

        /// <summary>
        /// Checked by the transmit timer and cleared by it when ConnectionLost is raised.
        /// </summary>
        public bool Watchdog { get; set; }

        public abstract int Interval { get; set; }

        public abstract PVT Main { get; }
        public abstract PVT Aux1 { get; }

        public abstract float Heading_Main { get; }
        public abstract float Heading_Aux1 { get; }
        public abstract float Speed { get; }

        public abstract BaseInfo Base { get; }

        public abstract float[] DOP { get; }

        public abstract SatUsage Sats_Main { get; }
        public abstract SatUsage Sats_Aux { get; }

        public abstract byte CPULoad { get; }

        public abstract int RxState { get; }
        public abstract int RxError { get; }

        public abstract int CrcErrors { get; }

        public abstract DateTime UTC { get; }

        public abstract int ElevationMask { set; }

        public abstract float GeoidUndulation { get; }

        public abstract LBandInfo LBAS { get; }        

        #endregion

        // The commands the receivers queue (here and in their Setup methods) while the timer sends
        // them from a pool thread: each Add takes the list's lock, as the timer and the flush do.
        protected class CommandList : List<string>
        {
            /// <summary>
            /// Because this hides List.Add instead of overriding it, the lock only applies when Add
            /// is called through a CommandList reference; RemoveAt, Clear and ToArray are not
            /// locked here, so the timer and the flush lock the list around them.
            /// </summary>
            public new void Add(string command) { lock (this) base.Add(command); }
        }

    }
}
