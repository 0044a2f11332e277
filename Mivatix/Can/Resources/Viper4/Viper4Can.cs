/*
 * Drives a BeCAN CAN adapter as an ICanHardware. Initialize opens the channel's device handle and
 * starts two background threads that block in driver reads for messages and error reports. Each
 * result is passed to the thread pool, which updates counters, buffers frames, and raises
 * callbacks and events. A half-second timer turns the bits counted by Transmit and the receive
 * path into a bus-load figure. Terminate sets the shared terminateEvent, whose handle is also
 * passed to every driver call, then joins both threads and closes the handle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using System.Runtime.InteropServices;
using System.Threading;
using System.Diagnostics;
using Microsoft.Win32.SafeHandles;
using System.IO;
using Mivatix.Common;

namespace Mivatix.Can.Resources.Viper4
{
    public class Viper4Can : ICanHardware
    {

        #region Events / Delegates

        public event MessageEventHandler DiagnosticMessage;
        public event EventHandler HardwareStatusChanged;
        public event MessageReceivedHandler MessageReceived;
        public event ErrorReceivedHandler ErrorReceived;

        #endregion

        #region Constructor / Destructor

        /// <summary>
        /// The timer is created here but started only by Initialize. Its Elapsed handler runs on a
        /// thread-pool thread.
        /// </summary>
        public Viper4Can()
        {
            tmrBusLoadUpdate = new System.Timers.Timer();
            tmrBusLoadUpdate.Interval = 500;
            tmrBusLoadUpdate.Elapsed += new ElapsedEventHandler(tmrBusLoadUpdate_Tick);
            canFrameBuffer = new List<CanFrame>();
        }

        /// <summary>
        /// Finalizer path; Dispose returns at once unless Initialize completed.
        /// </summary>
        ~Viper4Can()
        {
            Dispose(false);
        }

        #endregion

        #region ICANHardware members

        /// <summary>
        /// Order matters. Settings and counters are set first, then the log when enabled, then the
        /// device is opened. The stopwatch and terminateEvent must exist before the reader threads
        /// start, because both loops and the pool callbacks use them.
        /// </summary>
        public void Initialize(byte channel, uint baudrate, FrameType canFrameType)
        {
            Channel = channel;
            Baudrate = baudrate;
            CanFrameType = canFrameType;

            RxCount = 0;
            TxCount = 0;
            ErrorCount = 0;
            RemoteFrameCount = 0;

            if (isErrorLogging)
            {
                // When the debug folder is missing, logging is switched off rather than the folder
                // being created; otherwise beError.log is appended to.
                var errorLoggingFolder = MivatixEnvironment.GetFolderPath(MivatixEnvironment.DiagnosticFolder.Debug);

                if (!Directory.Exists(errorLoggingFolder))
                    isErrorLogging = false;
                else
                    logWriter = new StreamWriter(Path.Combine(errorLoggingFolder, "beError.log"), true) { AutoFlush = true };
            }

            writeDebugLog("open channel " + Channel);
            hDevice = BeCAN.BeCANOpen(Channel);

            if (hDevice.IsInvalid)
            {
                writeDebugLog("hDevice is invalid");
                // Throws from the last Win32 error, so Initialize stops before the stopwatch, the
                // threads or the timer are set up, and Initialized stays false.
                Marshal.ThrowExceptionForHR(Marshal.GetHRForLastWin32Error());
            }

            this.StartTime = DateTime.Now;
            myStopWatch = new Stopwatch();
            myStopWatch.Start();

            terminateEvent = new ManualResetEvent(false);
            // Background threads do not keep the process alive; each loop exits once
            // terminateEvent is set.
            messageThread = new Thread(new ThreadStart(MessageReaderLoop)) { Name = string.Format("CAN{0} Message Reader", Channel), IsBackground = true };
            messageThread.Start();
            errorThread = new Thread(new ThreadStart(ErrorReaderLoop)) { Name = string.Format("CAN{0} Error Reader", Channel), IsBackground = true };
            errorThread.Start();

            tmrBusLoadUpdate.Start();

            // Dispose checks Initialized, so Terminate releases the threads and handle only after
            // a completed Initialize.
            Initialized = true;
            if (HardwareStatusChanged != null) HardwareStatusChanged(this, EventArgs.Empty);

            writeDebugLog("hardware initialized");
        }

        /// <summary>
        /// Stops the timer and stopwatch, clears RxCount and TxCount, then disposes; ErrorCount and
        /// RemoteFrameCount keep their values. The log closes last, so the session-end line is
        /// still written.
        /// </summary>
        public void Terminate()
        {
            writeDebugLog("terminate session");
            tmrBusLoadUpdate.Stop();
            if (myStopWatch != null)
                myStopWatch.Stop();

            RxCount = 0;
            TxCount = 0;

            Dispose(true);
            GC.SuppressFinalize(this);
            writeDebugLog("*** session end ***");
            if (isErrorLogging)
                logWriter.Close();

        }

        /// <summary>
        /// Sends synchronously through the driver with a 1000 timeout argument and the
        /// terminateEvent handle. On a false result nothing is counted or buffered.
        /// </summary>
        public void Transmit(CanFrame Frame)
        {
            bool isExtended = Frame.Type == CanMsgType.Extended;
            BeMessage message = new BeMessage(Frame.ID, Frame.Data, Frame.DLC, isExtended);
            BeCAN.CAN_MSG msg = message.ToCAN_MSG();
            bool success = BeCAN.BeCANSendMessage(hDevice, terminateEvent.SafeWaitHandle, 1000, ref msg);
            if (success == true)
            {
                TxCount++;

                // Bits are counted by the session's CanFrameType, not by this frame's Type. For
                // example, an 8-byte frame on an EXTENDED session adds 86 + 64 = 150.
                if (this.CanFrameType == FrameType.EXTENDED)
                    transmittedBits += Constants.HEADERSIZE_EXT + (uint)Frame.DLC * 8;
                else
                    transmittedBits += Constants.HEADERSIZE_STD + (uint)Frame.DLC * 8;

                // Frame is a struct parameter, so the time and direction go only into the buffered
                // copy; the caller's value is unchanged.
                Frame.TimeStamp = myStopWatch.Elapsed;
                Frame.Direction = DirectionType.Tx;

                // The lock is shared with FrameBuffer and the receive path, which add to or drain
                // the list from other threads.
                if (this.BufferingCanFrames)
                    lock (this.canFrameBuffer)
                        this.canFrameBuffer.Add(Frame);
            }
        }

        /// <summary>
        /// Needs the handle opened by Initialize; the counters and reader threads are left running.
        /// </summary>
        public void Reset()
        {
            writeDebugLog("reset hardware");
            BeCAN.CancelIo(hDevice);
            BeCAN.BeCANReset(hDevice);
        }

        public void Dispose()
        {
            Terminate();
        }

        #endregion

        #region IDisposable members

        /// <summary>
        /// Setting terminateEvent before the joins lets each loop's WaitOne check see it. The event
        /// is closed only after both threads have stopped using its handle.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!Initialized) return;

            if (!isDisposed)
            {
                if (terminateEvent != null)
                    terminateEvent.Set();

                if (messageThread != null)
                    messageThread.Join();

                if (errorThread != null)
                    errorThread.Join();

                if (terminateEvent != null)
                    terminateEvent.Close();
            }
            isDisposed = true;
            hDevice.Close();
        }

        #endregion

        #region Private member methods

        private void MessageReaderLoop()
        {
            writeDebugLog("start MessageReaderLoop()");
            // WaitOne(0) polls without blocking. The real wait happens in the driver read, which
            // gets uint.MaxValue as its timeout along with the terminateEvent handle.
            while (!terminateEvent.WaitOne(0, false))
            {
                BeCAN.CAN_MSG m = new BeCAN.CAN_MSG();
                bool success = BeCAN.BeCANReadMessage(hDevice, terminateEvent.SafeWaitHandle, uint.MaxValue, ref m);

                if (success)
                {
                    BeMessage message = new BeMessage(m);
                    // Handling moves to the thread pool so the loop can return to the driver at
                    // once; as a result, callbacks can run concurrently and out of order.
                    ThreadPool.QueueUserWorkItem(new WaitCallback((param0) => OnMessageReceived(message)));
                }
            }
            writeDebugLog("exit MessageReaderLoop()");
        }

        /// <summary>
        /// Runs on a pool thread. Bits follow the session frame type, so a 2-byte frame on a
        /// standard session adds 43 + 16 = 59. DLC is taken from the received data length.
        /// </summary>
        private void OnMessageReceived(BeMessage message)
        {
            this.RxCount++;

            if (this.CanFrameType == FrameType.EXTENDED)
                this.receivedBits += Constants.HEADERSIZE_EXT + (uint)message.Data.Length * 8;
            else
                this.receivedBits += Constants.HEADERSIZE_STD + (uint)message.Data.Length * 8;

            // Type comes from the message's extended-identifier flag.
            CanFrame Frame = new CanFrame()
            {
                Type = (message.Flags & BeMessage.MessageFlags.MSG_EXT) != 0 ? CanMsgType.Extended : CanMsgType.Standard,
                ID = message.Id,
                Data = message.Data,
                Direction = DirectionType.Rx,
                TimeStamp = myStopWatch.Elapsed,
                DLC = (byte)message.Data.Length,
            };

            if (this.BufferingCanFrames)
                lock (this.canFrameBuffer)
                    this.canFrameBuffer.Add(Frame);

            // The CanFrameReceived callback runs before the MessageReceived event, both on the
            // same pool thread.
            if (this.CanFrameReceived != null)
                this.CanFrameReceived(Frame);

            if (MessageReceived != null)
                MessageReceived(this, new MessageEventArgs(message));
        }

        private void ErrorReaderLoop()
        {
            writeDebugLog("start ErrorReaderLoop()");
            while (!terminateEvent.WaitOne(0, false))
            {
                BeCAN.ERROR_REPORT r = new BeCAN.ERROR_REPORT();
                bool success = BeCAN.BeCANReadErrorReport(hDevice, terminateEvent.SafeWaitHandle, uint.MaxValue, ref r);

                if (success)
                {
                    BeErrorReport BeError = new BeErrorReport(r);
                    // Reports whose code is zero are dropped and never counted in ErrorCount.
                    if (BeError.Code != 0)
                        ThreadPool.QueueUserWorkItem(new WaitCallback((param0) => OnErrorReceived(BeError)));
                }
            }
            writeDebugLog("exit ErrorReaderLoop()");

        }

        private void OnErrorReceived(BeErrorReport BeError)
        {
            // ErrorCount is incremented as the line is built. The count is padded to four
            // characters, for example "7   ", and is followed by the local time and the decoded
            // report.
            string log = String.Format("{0}{1:G} {2}", (++ErrorCount).ToString().PadRight(4), DateTime.Now, BeError.ToString());

            writeDebugLog(log);
            if (ErrorReceived != null)
                ErrorReceived(this, new BeErrorEventArgs(BeError));
        }

        private void tmrBusLoadUpdate_Tick(object sender, ElapsedEventArgs e)
        {
            // Half the baud rate is the number of bits possible in the 500 ms window, and the
            // result is in parts per ten thousand. For 500000 baud and 25000 bits: 25000 * 10000 /
            // 250000 = 1000, which is 10%.
            Busload = (uint)((ulong)(receivedBits + transmittedBits) * 10000 / (Baudrate / 2));

            // The bit counters restart each tick, so the next value covers only the following
            // window.
            receivedBits = 0;
            transmittedBits = 0;
        }

        private void writeDebugLog(string message)
        {
            if (isErrorLogging)
                logWriter.WriteLine(message);

        }

        #endregion

        #region Private members
        Thread messageThread;
        Thread errorThread;
        ManualResetEvent terminateEvent;
        SafeFileHandle hDevice;

        bool isDisposed;

        uint receivedBits;
        uint transmittedBits;

        Stopwatch myStopWatch;

        readonly System.Timers.Timer tmrBusLoadUpdate;
        readonly List<CanFrame> canFrameBuffer;

        bool isErrorLogging;
        StreamWriter logWriter;
        #endregion

        #region ICanHardware Properties

        public bool Initialized { get; private set; }

        public uint Busload { get; private set; }

        public uint RxCount { get; private set; }

        public uint TxCount { get; private set; }

        public uint ErrorCount { get; private set; }

        public uint RemoteFrameCount { get; private set; }

        public DateTime StartTime { get; private set; }

        public bool HighSpeedMode { get; set; }

        /// <summary>
        /// Reading this before Initialize creates the stopwatch throws NullReferenceException.
        /// </summary>
        public TimeSpan TimeOnline { get { return myStopWatch.Elapsed; } }

        public byte Channel { get; private set; }

        public uint Baudrate { get; private set; }

        public FrameType CanFrameType { get; private set; }

        public CanFrameReceived CanFrameReceived { get; set; }

        public bool BufferingCanFrames { get; set; }

        /// <summary>
        /// Reading drains the buffer: it returns every frame collected since the last read and
        /// clears the list, or returns null when nothing is buffered. The count is checked again
        /// under the lock because another reader may have drained the list in between.
        /// </summary>
        public CanFrame[] FrameBuffer
        {
            get
            {
                CanFrame[] Result = null;

                if (canFrameBuffer.Count > 0)
                {
                    Monitor.Enter(canFrameBuffer);

                    try
                    {
                        if (canFrameBuffer.Count > 0)
                        {
                            Result = canFrameBuffer.ToArray();
                            canFrameBuffer.Clear();
                        }
                    }
                    finally
                    {
                        Monitor.Exit(canFrameBuffer);
                    }
                }
                return Result;

            }
        }

        public string HardwareStatus
        {
            get { return "NA"; }
        }

        public string HardwareVersionInfo
        {
            get { return "NA"; }
        }

        public Version SoftwareVersion
        {
            get { return new Version(0, 0, 0); }
        }

        #endregion
    }
}
