/*
 * Bridges CAN traffic over a TCP connection to a loopback server that speaks a text protocol of
 * bracketed commands such as open, rawmode, bcmmode, subscribe and send. Initialize must run
 * first: it blocks until ConnectCallback reports the outcome, opens the channel, selects raw mode,
 * arms the receive callback chain and starts a transmit thread and a receive thread. Incoming text
 * is joined in messageBuffer and cut into messages by Parse. Those messages become frames in a
 * ring buffer, which RxThread drains to raise CanFrameReceived, while Transmit fills a second ring
 * buffer that TxThread drains into send commands. Every send shares the sendDone event, the
 * Initialized flag keeps both thread loops and the receive chain running, and a 500 ms timer turns
 * the bit counters into a bus load figure.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Mivatix.Can.Resources.SocketCAN
{
    public class MivatixSocketCan : ICanHardware
    {
        private const int PORT = 29536;
        /// <summary>
        /// Slot counts of the two ring buffers. A write that would land on the read pointer counts
        /// as an overflow and overwrites the newest unread slot instead.
        /// </summary>
        private const int RX_BUFFER_SIZE = 2048;
        private const int TX_BUFFER_SIZE = 2048;

        /// <summary>
        /// Bits counted by SendCanFrame and ReceiveCanFrame since the last timer tick; the tick
        /// turns them into Busload and zeroes them.
        /// </summary>
        private uint receivedBits;
        private uint transmittedBits;
        /// <summary>
        /// Holds received text that does not yet form a complete message, so a message split across
        /// two receive callbacks is joined before parsing. It starts as null, which the first
        /// concatenation treats as empty.
        /// </summary>
        private string messageBuffer;
        /// <summary>
        /// Set by ConnectCallback and thrown as the exception message by Initialize when the
        /// connection did not come up.
        /// </summary>
        private string connectionFailure;
        private bool isInitialized;
        private bool bcmMode;
        /// <summary>
        /// Ring buffer indices. Each points at the last slot written or read, Initialize sets all
        /// of them to -1, and a read pointer equal to its write pointer means nothing is pending.
        /// </summary>
        private int ptrRxRead;
        private int ptrRxWrite;
        private int ptrTxRead;
        private int ptrTxWrite;
        private int dlcMismatchErrors;
        private int transmitBufferOverflow;
        private int receiveBufferOverflow;
        private Thread txThread;
        private Thread rxThread;
        private Socket client;
        private readonly Mivatix.Common.HiResStopwatch sw;
        private readonly CanFrame[] receiveBuffer;
        private readonly CanFrame[] transmitBuffer;
        private readonly List<CanFrame> canFrameBuffer;
        private readonly System.Timers.Timer tmrBusLoadUpdate;

        public event MessageEventHandler DiagnosticMessage;
        public event EventHandler HardwareStatusChanged;

        private readonly object rxLock = new object();
        private readonly object txLock = new object();
        /// <summary>
        /// Signalled by SendCallback, or by Send when it returns early, so a caller that waits on
        /// it after Send resumes once that send is over.
        /// </summary>
        private readonly AutoResetEvent sendDone = new AutoResetEvent(false);
        /// <summary>
        /// Signalled in ConnectCallback's finally block, releasing Initialize after each connect
        /// attempt.
        /// </summary>
        private readonly AutoResetEvent connectDone = new AutoResetEvent(false);

        public MivatixSocketCan()
        {
            receiveBuffer = new CanFrame[RX_BUFFER_SIZE];
            transmitBuffer = new CanFrame[TX_BUFFER_SIZE];
            canFrameBuffer = new List<CanFrame>();
            // The 500 ms interval is why the bus load formula divides the baud rate by two.
            tmrBusLoadUpdate = new System.Timers.Timer { Interval = 500 };
            tmrBusLoadUpdate.Elapsed += tmrBusLoadUpdate_Tick;
            sw = new Mivatix.Common.HiResStopwatch();
        }

        /// <summary>
        /// Blocks the caller until the connect completes, because BeginConnect is followed by a
        /// wait on connectDone with no timeout. On failure it throws with the text stored by
        /// ConnectCallback. On success, the open and rawmode commands each wait for their send
        /// before the receive chain and the worker threads start.
        /// </summary>
        public void Initialize(byte channel, uint baudrate, FrameType frameType)
        {
            Channel = channel;
            Baudrate = baudrate;
            CanFrameType = frameType;
            ptrTxRead = -1;
            ptrTxWrite = -1;
            ptrRxRead = -1;
            ptrRxWrite = -1;
            TxCount = 0;
            RxCount = 0;
            dlcMismatchErrors = 0;
            receiveBufferOverflow = 0;
            transmitBufferOverflow = 0;

            // Counters and pointers are reset before this check. Clearing the flag here stops
            // worker loops left from an earlier run, since they test Initialized on each pass.
            if (Initialized)
            {
                WriteDebugInfo("Call to Initialize() while the initialized flag was still set!");
                WriteDebugInfo("This might indicate that the tx/rx  is still running");
                Initialized = false;
            }

            client = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            client.BeginConnect(new IPEndPoint(IPAddress.Loopback, PORT), new AsyncCallback(ConnectCallback), client);
            connectDone.WaitOne();

            if (Initialized)
            {
                StartTime = DateTime.Now;
                tmrBusLoadUpdate.Start();

                // Channel 1 opens can0.
                string openCommand = string.Format("< open can{0} >", Channel - 1);
                WriteDebugInfo(openCommand);
                Send(client, openCommand);
                sendDone.WaitOne();

                // Setting the property sends the rawmode command and waits for it, so Parse treats
                // frames as raw until BCMMode is changed.
                BCMMode = false;
                Receive(client);

                txThread = new Thread(new ThreadStart(TxThread));
                // Background threads do not keep the process alive; both loops end once
                // Initialized becomes false.
                txThread.IsBackground = true;
                txThread.Priority = ThreadPriority.AboveNormal;
                txThread.Start();

                rxThread = new Thread(new ThreadStart(RxThread));
                rxThread.IsBackground = true;
                rxThread.Priority = ThreadPriority.Normal;
                rxThread.Start();
            }
            else
            {
                throw new Exception(connectionFailure);
            }

            WriteDebugInfo("Socket client connected: " + Initialized.ToString());
        }

        /// <summary>
        /// Only stops the timer and clears the flag. The worker loops exit on their next check, and
        /// ReceiveCallback shuts down and closes the socket when the next data arrives.
        /// </summary>
        public void Terminate()
        {
            if (!Initialized)
                return;

            tmrBusLoadUpdate.Stop();
            Initialized = false;

            WriteDebugInfo("DLC mismatch errors: " + dlcMismatchErrors);
            WriteDebugInfo("Transmit buffer overflows: " + transmitBufferOverflow);
            WriteDebugInfo("Receive buffer overflows: " + receiveBufferOverflow);
            WriteDebugInfo("Socket client connected: " + Initialized.ToString());
        }

        /// <summary>
        /// Queues a frame without waiting for the network; TxThread sends it later.
        /// </summary>
        public void Transmit(CanFrame Frame)
        {
            lock (txLock)
            {
                ptrTxWrite++;
                if (ptrTxWrite >= TX_BUFFER_SIZE)
                    ptrTxWrite = 0;

                // Landing on the read pointer means the ring is full. The write pointer steps
                // back, so this frame replaces the newest unread one and the overflow count rises.
                if (ptrTxWrite == ptrTxRead)
                {
                    transmitBufferOverflow++;
                    ptrTxWrite--;
                    if (ptrTxWrite < 0)
                        ptrTxWrite = TX_BUFFER_SIZE - 1;
                }

                transmitBuffer[ptrTxWrite] = Frame;
            }
        }

        public void Reset()
        {
        }

        /// <summary>
        /// The ID is written as eight hex digits, so 0x123 gives "&lt; subscribe 0 0 00000123
        /// &gt;". The call waits for the send, or returns at once when not connected because Send
        /// then signals sendDone itself.
        /// </summary>
        public void Subscribe(uint messageId)
        {
            string command = string.Format("< subscribe 0 0 {0:X8} >", messageId);
            WriteDebugInfo(command);
            Send(client, command);
            sendDone.WaitOne();
        }

        /// <summary>
        /// Runs on a thread pool thread. A failure leaves Initialized false and replaces the
        /// default failure text with the exception message. The finally block signals connectDone
        /// so Initialize resumes whether or not the connect succeeded.
        /// </summary>
        private void ConnectCallback(IAsyncResult ar)
        {
            connectionFailure = "Unknown connection failure";
            try
            {
                Socket socket = (Socket)ar.AsyncState;
                socket.EndConnect(ar);
                WriteDebugInfo("Socket connected to " + socket.RemoteEndPoint);
                Initialized = socket.Connected;
            }
            catch (Exception ex)
            {
                connectionFailure = ex.Message;
            }
            finally
            {
                connectDone.Set();
            }
        }

        /// <summary>
        /// Arms the first asynchronous receive; ReceiveCallback re-arms it with the same
        /// StateObject after each chunk.
        /// </summary>
        private void Receive(Socket _client)
        {
            try
            {
                StateObject state = new StateObject();
                state.workSocket = _client;
                _client.BeginReceive(state.buffer, 0, StateObject.BufferSize, SocketFlags.None, new AsyncCallback(ReceiveCallback), state);
            }
            catch (Exception ex)
            {
                WriteDebugInfo(ex.ToString());
            }
        }

        private void ReceiveCallback(IAsyncResult ar)
        {
            try
            {
                StateObject state = (StateObject)ar.AsyncState;
                Socket socket = state.workSocket;
                SocketError error;
                int bytesRead = socket.EndReceive(ar, out error);

                // An error clears Initialized, which also stops the worker threads; any bytes read
                // are still parsed below.
                if (error != SocketError.Success)
                {
                    WriteDebugInfo(string.Format("EndReceive() error: {0}", error.ToString()));
                    Initialized = false;
                }

                if (bytesRead > 0)
                {
                    Parse(Encoding.ASCII.GetString(state.buffer, 0, bytesRead));

                    // The chain continues only while connected. Once Initialized is false, this is
                    // where the socket is shut down and closed.
                    if (Initialized)
                    {
                        socket.BeginReceive(state.buffer, 0, StateObject.BufferSize, SocketFlags.None, new AsyncCallback(ReceiveCallback), state);
                    }
                    else
                    {
                        WriteDebugInfo("The connection was closed by the user");
                        socket.Shutdown(SocketShutdown.Both);
                        socket.Close();
                    }
                }
                else
                {
                    // Zero bytes ends the chain without re-arming it and leaves Initialized
                    // unchanged.
                    WriteDebugInfo("No bytes received");
                }
            }
            catch (Exception ex)
            {
                WriteDebugInfo(ex.ToString());
            }
        }

        /// <summary>
        /// Every path ends with sendDone signalled, either here or in SendCallback, which callers
        /// rely on when they wait after calling Send.
        /// </summary>
        private void Send(Socket _client, string data)
        {
            if (!Initialized)
            {
                sendDone.Set();
                return;
            }

            try
            {
                byte[] byteData = Encoding.ASCII.GetBytes(data);
                _client.BeginSend(byteData, 0, byteData.Length, SocketFlags.None, new AsyncCallback(SendCallback), _client);
            }
            catch (SocketException ex)
            {
                WriteDebugInfo(ex.Message);
                sendDone.Set();
            }
            catch (Exception ex)
            {
                WriteDebugInfo(ex.Message);
                sendDone.Set();
            }
        }

        private void SendCallback(IAsyncResult ar)
        {
            try
            {
                Socket socket = (Socket)ar.AsyncState;
                SocketError error;
                socket.EndSend(ar, out error);

                if (error != SocketError.Success)
                {
                    WriteDebugInfo(string.Format("EndSend() error: {0}", error.ToString()));
                    Initialized = false;
                }
            }
            catch (Exception ex)
            {
                WriteDebugInfo(ex.ToString());
            }
            finally
            {
                sendDone.Set();
            }
        }

        /// <summary>
        /// Appends the new chunk and consumes complete messages. Each message runs from a '&lt;' to
        /// the next '&gt;'. The substring stops before the '&gt;', so splitting on spaces gives
        /// '&lt;' as part 0 and the keyword as part 1. The loop stops when no complete message is
        /// left, keeping a partial one for the next call.
        /// </summary>
        private void Parse(string message)
        {
            messageBuffer += message;

            do
            {
                int start = messageBuffer.IndexOf('<', 0);
                if (start == -1)
                    break;

                int end = messageBuffer.IndexOf('>', start);
                if (end == -1)
                    break;

                int length = end - start;
                string response = messageBuffer.Substring(start, length);
                string[] parts = response.Split(new char[] { ' ' });

                // Messages with fewer than three parts are dropped without a log entry. A failing
                // frame parse is logged, so the rest of the chunk is still processed.
                if (parts.Length > 2)
                {
                    switch (parts[1])
                    {
                        case "hi":
                        case "ok":
                            break;
                        case "frame":
                            try
                            {
                                if (BCMMode)
                                    ParseBcmCanFrame(parts);
                                else
                                    ParseRawCanFrame(parts);
                            }
                            catch (Exception ex)
                            {
                                WriteDebugInfo(ex.Message);
                            }
                            break;
                        default:
                            WriteDebugInfo("Unknown responce: " + parts[1]);
                            break;
                    }
                }

                // Removes from the '<' through the '>' (length + 1 characters); text before the
                // '<' stays in the buffer.
                messageBuffer = messageBuffer.Remove(start, length + 1);
            }
            while (messageBuffer.Length != 0);
        }

        /// <summary>
        /// A raw frame must split into six parts: '&lt;', the keyword, the hex ID, a field not used
        /// here, the data as one hex string and the empty part after the last space. Data 11223344
        /// gives DLC 4 and bytes 0x11, 0x22, 0x33, 0x44; a string of odd length drops its last
        /// character.
        /// </summary>
        private void ParseRawCanFrame(string[] message)
        {
            if (message.Length != 6)
                return;

            CanFrame frame = default(CanFrame);
            // A malformed hex value throws, which Parse catches and logs.
            frame.ID = Convert.ToUInt32(message[2], 16);
            // Timestamps are time since the successful connect, taken when the text is parsed.
            frame.TimeStamp = TimeOnline;
            frame.DLC = (byte)(message[4].Length / 2);
            frame.Data = new byte[frame.DLC];
            frame.Direction = DirectionType.Rx;

            int offset = 0;
            for (int i = 0; i < frame.DLC; i++)
            {
                frame.Data[i] = Convert.ToByte(message[4].Substring(offset, 2), 16);
                offset += 2;
            }

            AddToReceiveBuffer(frame);
        }

        private void ParseBcmCanFrame(string[] message)
        {
            CanFrame frame = default(CanFrame);
            frame.ID = Convert.ToUInt32(message[2], 16);
            frame.TimeStamp = TimeOnline;
            // Subtracts the four leading fields and the trailing empty part.
            // With four data bytes, nine parts give DLC 4.
            frame.DLC = (byte)(message.Length - 5);
            frame.Data = new byte[frame.DLC];
            frame.Direction = DirectionType.Rx;

            for (int i = 0; i < frame.DLC; i++)
            {
                // Each data byte is its own hex part, starting after the unused field at index 3.
                frame.Data[i] = Convert.ToByte(message[4 + i], 16);
            }

            AddToReceiveBuffer(frame);
        }

        /// <summary>
        /// Called from the receive callback, and the lock keeps its pointer update apart from
        /// ReceiveCanFrame on RxThread. A full ring is handled as in Transmit.
        /// </summary>
        private void AddToReceiveBuffer(CanFrame frame)
        {
            lock (rxLock)
            {
                ptrRxWrite++;
                if (ptrRxWrite >= RX_BUFFER_SIZE)
                    ptrRxWrite = 0;

                if (ptrRxWrite == ptrRxRead)
                {
                    receiveBufferOverflow++;
                    ptrRxWrite--;
                    if (ptrRxWrite < 0)
                        ptrRxWrite = RX_BUFFER_SIZE - 1;
                }

                receiveBuffer[ptrRxWrite] = frame;
            }
        }

        private void WriteDebugInfo(string s)
        {
            if (DiagnosticMessage != null)
                DiagnosticMessage(s);
        }

        /// <summary>
        /// Takes the next slot under the lock and builds and sends the command outside it, so
        /// Transmit does not wait while the network send runs.
        /// </summary>
        private void SendCanFrame()
        {
            CanFrame frame;

            lock (txLock)
            {
                ptrTxRead++;
                if (ptrTxRead >= TX_BUFFER_SIZE)
                    ptrTxRead = 0;

                frame = transmitBuffer[ptrTxRead];
            }

            // Frames with DLC 0 are neither sent nor counted, and Data shorter than DLC counts as
            // a mismatch.
            if (frame.DLC == 0)
            {
                WriteDebugInfo("Frame DLC is 0");
            }
            else if (frame.Data.Length < frame.DLC)
            {
                dlcMismatchErrors++;
                WriteDebugInfo(string.Format("Frame DLC mismatch 0x{0:X8}: {1} < {2}", frame.ID, frame.Data.Length, frame.DLC));
            }
            else
            {
                frame.TimeStamp = TimeOnline;
                frame.Direction = DirectionType.Tx;

                // For ID 0x123 with data AB 01 the command is "< send 00000123 2 AB 01  >", with
                // the DLC in decimal and each byte as two hex digits.
                string command = "< send ";
                command += string.Format("{0:X8} ", frame.ID);
                command += string.Format("{0} ", frame.DLC);
                for (int i = 0; i < frame.DLC; i++)
                {
                    command += string.Format("{0:X2} ", frame.Data[i]);
                }
                command += " >";

                Send(client, command);
                // Waits at most 10 ms. On timeout the frame is still buffered and counted below,
                // and the pending send signals sendDone when it completes.
                if (!sendDone.WaitOne(10))
                {
                    WriteDebugInfo(string.Format("Timeout sending CAN frame 0x{0:X8} ", frame.ID));
                }

                if (BufferingCanFrames)
                {
                    lock (canFrameBuffer)
                    {
                        canFrameBuffer.Add(frame);
                    }
                }

                TxCount++;
                // IDs above 0x7FF, the largest 11-bit ID, use the extended header size, and each
                // data byte adds 8 bits.
                if (frame.ID > 0x7FF)
                    transmittedBits += Constants.HEADERSIZE_EXT + frame.DLC * 8u;
                else
                    transmittedBits += Constants.HEADERSIZE_STD + frame.DLC * 8u;
            }
        }

        /// <summary>
        /// Runs on RxThread, so CanFrameReceived handlers run on that thread and hold up the next
        /// frame until they return.
        /// </summary>
        private void ReceiveCanFrame()
        {
            CanFrame frame;

            lock (rxLock)
            {
                ptrRxRead++;
                if (ptrRxRead >= RX_BUFFER_SIZE)
                    ptrRxRead = 0;

                frame = receiveBuffer[ptrRxRead];
            }

            // Frames with DLC 0 are neither buffered, reported nor counted.
            if (frame.DLC == 0)
                return;

            if (BufferingCanFrames)
            {
                lock (canFrameBuffer)
                {
                    canFrameBuffer.Add(frame);
                }
            }

            if (CanFrameReceived != null)
                CanFrameReceived(frame);

            RxCount++;
            if (frame.ID > 0x7FF)
                receivedBits += Constants.HEADERSIZE_EXT + frame.DLC * 8u;
            else
                receivedBits += Constants.HEADERSIZE_STD + frame.DLC * 8u;
        }

        /// <summary>
        /// Checks the pointers without the lock and sleeps 1 ms after every pass, so one frame at
        /// most is sent per pass.
        /// </summary>
        private void TxThread()
        {
            while (Initialized)
            {
                if (ptrTxRead != ptrTxWrite)
                {
                    SendCanFrame();
                }
                Thread.Sleep(1);
            }
        }

        /// <summary>
        /// Drains frames back to back and sleeps only when the ring is empty.
        /// </summary>
        private void RxThread()
        {
            while (Initialized)
            {
                if (ptrRxRead != ptrRxWrite)
                    ReceiveCanFrame();
                else
                    Thread.Sleep(1);
            }
        }

        /// <summary>
        /// Baudrate / 2 is the number of bits the bus carries in one 500 ms tick, so Busload is in
        /// hundredths of a percent. At 500000 baud, 25000 bits in a window give 25000 * 10000 /
        /// 250000 = 1000, meaning 10.00%.
        /// </summary>
        private void tmrBusLoadUpdate_Tick(object sender, System.Timers.ElapsedEventArgs e)
        {
            Busload = (uint)((ulong)(receivedBits + transmittedBits) * 10000u / (Baudrate / 2u));
            receivedBits = 0;
            transmittedBits = 0;
        }

        public bool HighSpeedMode { get; set; }

        /// <summary>
        /// Raises HardwareStatusChanged only when the value changes; the worker loops and the
        /// receive chain stop once it is false.
        /// </summary>
        public bool Initialized
        {
            get { return isInitialized; }
            private set
            {
                if (value != isInitialized)
                {
                    isInitialized = value;
                    if (HardwareStatusChanged != null)
                        HardwareStatusChanged(this, EventArgs.Empty);
                }
            }
        }

        public uint Busload { get; private set; }

        public uint RxCount { get; private set; }

        public uint TxCount { get; private set; }

        public uint ErrorCount { get; private set; }

        public DateTime StartTime { get; private set; }

        /// <summary>
        /// Before a successful Initialize, StartTime holds DateTime's default value.
        /// </summary>
        public TimeSpan TimeOnline
        {
            get { return DateTime.Now - StartTime; }
        }

        public byte Channel { get; private set; }

        public uint Baudrate { get; private set; }

        public FrameType CanFrameType { get; private set; }

        public CanFrameReceived CanFrameReceived { get; set; }

        public bool BufferingCanFrames { get; set; }

        /// <summary>
        /// Each read returns the buffered frames and empties the list, so two reads never return
        /// the same frame.
        /// </summary>
        public CanFrame[] FrameBuffer
        {
            get
            {
                CanFrame[] frames;
                lock (canFrameBuffer)
                {
                    frames = canFrameBuffer.ToArray();
                    canFrameBuffer.Clear();
                }
                return frames;
            }
        }

        public string HardwareStatus
        {
            get { return Initialized ? "connected" : "disconnected"; }
        }

        public string HardwareVersionInfo
        {
            get { return "not available"; }
        }

        public Version SoftwareVersion
        {
            get { return new Version(0, 0, 1); }
        }

        /// <summary>
        /// The setter sends the matching command and waits for sendDone even when the value is
        /// unchanged; Parse picks the frame format from this flag.
        /// </summary>
        public bool BCMMode
        {
            get { return bcmMode; }
            set
            {
                bcmMode = value;
                string command = bcmMode ? "< bcmmode >" : "< rawmode >";
                WriteDebugInfo(command);
                Send(client, command);
                sendDone.WaitOne();
            }
        }

        /// <summary>
        /// Transmit overflows come first, then receive overflows.
        /// </summary>
        public string Overflows
        {
            get { return string.Format("{0} / {1}", transmitBufferOverflow, receiveBufferOverflow); }
        }
    }
}
