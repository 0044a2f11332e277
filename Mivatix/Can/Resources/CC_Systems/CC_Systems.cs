using System;
using System.Collections.Generic;
using System.Timers;

namespace Mivatix.Can.Resources.CC_Systems
{
    /// <summary>
    /// Managed view of one CAN message. The native block in mCanMsg is passed by reference to
    /// can.dll, while the length and timestamp are kept beside it.
    /// </summary>
    public struct CC_CanMsg
    {
        internal CC_CanMsgMngt mCanMsg;

        internal CC_CanTimeStamp dwTimeStamp;   //< timestamp when message was received
        internal byte dwDataLen;				//< length of the data in bytes (0 to 8)

        /// <summary>
        ///  Set or get Can Identifier
        /// </summary>
        public uint Identifier { get { return mCanMsg.dwMsgId; } set { mCanMsg.dwMsgId = value; } }
        /// <summary>
        /// Last Timestamp acquired
        /// </summary>
        public CC_CanTimeStamp TimeStamp { get { return dwTimeStamp; } }
        /// <summary>
        /// Set or get Can message length
        /// </summary>
        public byte DataLength { get { return dwDataLen; } set { if (value > 8) throw (new System.IndexOutOfRangeException()); dwDataLen = value; } }

        public byte this[int index]
        {
            get
            {
                // Only indexes 0 to 7 are accepted, whatever DataLength says, so bytes past
                // DataLength can still be read and written.
                if ((index < 0) || (index > 7)) throw (new System.IndexOutOfRangeException());
                switch (index)
                {
                    case 0: return mCanMsg.data0;
                    case 1: return mCanMsg.data1;
                    case 2: return mCanMsg.data2;
                    case 3: return mCanMsg.data3;
                    case 4: return mCanMsg.data4;
                    case 5: return mCanMsg.data5;
                    case 6: return mCanMsg.data6;
                    case 7: return mCanMsg.data7;
                }
                // Not reached, since the range check above throws for every index the switch does
                // not cover.
                return 0;
            }
            set
            {
                if ((index < 0) || (index > 7)) throw (new System.IndexOutOfRangeException());
                switch (index)
                {
                    case 0: mCanMsg.data0 = value; break;
                    case 1: mCanMsg.data1 = value; break;
                    case 2: mCanMsg.data2 = value; break;
                    case 3: mCanMsg.data3 = value; break;
                    case 4: mCanMsg.data4 = value; break;
                    case 5: mCanMsg.data5 = value; break;
                    case 6: mCanMsg.data6 = value; break;
                    case 7: mCanMsg.data7 = value; break;
                }
            }
        }



    }

    /// <summary>
    /// Gives access to most CanControl functionality.
    /// </summary>
    public class CC_Systems : ICanHardware
    {
        /// <summary>
        /// Adapts CanControl to ICanHardware. A background thread reads and counts frames, and a
        /// timer turns the counted bits into Busload every 500 ms.
        /// </summary>
        public event MessageEventHandler DiagnosticMessage;

        #region ICanHardware


        public event EventHandler HardwareStatusChanged;

        /// <summary>
        /// Initializes a new instance of the <see cref="CC_Systems"/> class.
        /// </summary>
        public CC_Systems() {
            // -1 matches no FrameType member, so CanFrameType is neither STANDARD nor EXTENDED
            // until Initialize sets it.
            this.CanFrameType = (FrameType)(-1);
            this.canFrameBuffer = new List<CanFrame>();
            tmrBusLoadUpdate = new System.Timers.Timer();
            // 500 ms gives two busload samples per second, and the tick handler divides by
            // Baudrate / 2 to match this half-second window. Only Initialize starts the timer.
            tmrBusLoadUpdate.Interval = 500;
            tmrBusLoadUpdate.Elapsed += tmrBusLoadUpdate_Tick;

        }

        /// <summary>
        /// Gets a value indicating whether this <see cref="CC_Systems"/> is initialized.
        /// </summary>
        /// <value><c>true</c> if initialized; otherwise, <c>false</c>.</value>
        public bool Initialized { get; private set; }

        /// <summary>
        /// Current busload in hundredths of a percent.
        /// </summary>
        public UInt32 Busload { get; private set; }

        /// <summary>
        /// Gets the rx count.
        /// </summary>
        /// <value>The rx count.</value>
        public UInt32 RxCount { get; private set; }

        /// <summary>
        /// Gets the tx count.
        /// </summary>
        /// <value>The tx count.</value>
        public UInt32 TxCount { get; private set; }

        /// <summary>
        /// Gets the error count.
        /// </summary>
        /// <value>
        /// The error count.
        /// </value>
        public UInt32 ErrorCount { get; private set; }

        /// <summary>
        /// Gets the remote frame count.
        /// </summary>
        /// <value>
        /// The remote frame count.
        /// </value>
        public UInt32 RemoteFrameCount { get; private set; }

        /// <summary>
        /// Gets the start time.
        /// </summary>
        /// <value>The start time.</value>
        public DateTime StartTime { get; private set; }

        /// <summary>
        /// Gets the time online.
        /// </summary>
        /// <value>The time online.</value>
        public TimeSpan TimeOnline {
            get {
                // StartTime is first set when the receive thread starts, so before that this
                // measures from DateTime.MinValue.
                return (DateTime.Now - this.StartTime);
            }
        }

        /// <summary>
        /// Gets the channel.
        /// </summary>
        /// <value>The channel.</value>
        public byte Channel { get; private set; }

        /// <summary>
        /// Gets the baudrate.
        /// </summary>
        /// <value>The baudrate.</value>
        public UInt32 Baudrate { get; private set; }

        /// <summary>
        /// Gets the type of the can frame.
        /// </summary>
        /// <value>The type of the can frame.</value>
        public FrameType CanFrameType { get; private set; }

        /// <summary>
        /// Raised when a CAN frame is received.
        /// </summary>
        public CanFrameReceived CanFrameReceived { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether can frames need to be buffered.
        /// </summary>
        /// <value>
        ///   <c>true</c> if can frames should be buffered; otherwise, <c>false</c>.
        /// </value>
        public bool BufferingCanFrames { get; set; }

        /// <summary>
        /// Gets and clears the can frame buffer.
        /// </summary>
        /// <value>The frame buffer.</value>
        public CanFrame[] FrameBuffer {
            get {
                CanFrame[] ret = null;

                // Copy and clear happen under one lock, so a frame added by the receive thread or
                // by Transmit cannot fall between them.
                lock (this.canFrameBuffer) {
                    if (this.canFrameBuffer.Count > 0) {
                        ret = this.canFrameBuffer.ToArray();
                        this.canFrameBuffer.Clear();
                    }
                }
                // Returns null, not an empty array, when nothing has been buffered.
                return ret;
            }
        }

        /// <summary>
        /// Initializes the specified hardware.
        /// </summary>
        /// <param name="channel">The channel.</param>
        /// <param name="baudrate">The baudrate.</param>
        /// <param name="canFrameType">The can frame type.</param>
        public void Initialize(byte channel, UInt32 baudrate, FrameType canFrameType) {
            this.Channel = channel;
            this.Baudrate = baudrate;
            this.CanFrameType = canFrameType;

            // A new CanControl is made on every call, so Reset opens the interface again with a
            // new handle.
            CC_CanBus = new CanControl();

            // Counters restart at zero on every Initialize, including one made by Reset.
            this.RxCount = 0;
            this.TxCount = 0;
            this.ErrorCount = 0;
            this.RemoteFrameCount = 0;

            string CanNetName;

            // Only channels 1 and 2 map to a net name. Any other value throws before the hardware
            // is touched and leaves Initialized unchanged.
            switch (this.Channel)
            {
                case 1:
                    CanNetName = "CAN1";
                    break;
                case 2:
                    CanNetName = "CAN2";
                    break;
                default:
                    throw new Exception("The requested channel " + this.Channel + " doesn't exist.");
            }


            try {
                CC_CanBus.CanOpenW(CanNetName);


                // Reached only if CanOpenW did not throw. The thread then polls this interface
                // until Terminate aborts it.
                rxThread = new System.Threading.Thread(new System.Threading.ThreadStart(this.RxThread));
                rxThread.IsBackground = true;
                rxThread.Start();

                tmrBusLoadUpdate.Start();

                this.Initialized = true;
                EventHandler statusHandler = this.HardwareStatusChanged;
                if (statusHandler != null) statusHandler(this, EventArgs.Empty);

            } catch (Exception ex) {
                // Any failure, including a missing can.dll, is rethrown as a plain Exception whose
                // message holds the text of the original exception.
                throw new Exception(string.Format("Hardware initialization error: {0}", ex));
            }
        }

        /// <summary>
        /// Terminates this instance.
        /// </summary>
        public void Terminate() {
            // Cleared first, so HardwareStatus reports disconnected even if the close below
            // throws.
            this.Initialized = false;
            EventHandler statusHandler = this.HardwareStatusChanged;
            if (statusHandler != null) statusHandler(this, EventArgs.Empty);

            if (CC_CanBus != null) {
                try {
                    CC_CanBus.CanClose();
                    if (rxThread != null) rxThread.Abort();
                    tmrBusLoadUpdate.Stop();
                    canFrameBuffer.Clear();
                } catch (Exception ex) {
                    throw new Exception(string.Format("Hardware termination error: {0}", ex));
                }
            } else {
                // Reached only when Initialize never created a CanControl, because Terminate does
                // not set CC_CanBus back to null.
                throw new Exception("Hardware already terminated");
            }
        }


        /// <summary>
        /// Gets the hardware status.
        /// </summary>
        /// <value>The hardware status.</value>
        public string HardwareStatus {
            get {
                return this.Initialized ? "connected" : "disconnected";
            }
        }

        /// <summary>
        /// Gets the hardware version info.
        /// </summary>
        /// <value>The hardware version info.</value>
        public string HardwareVersionInfo {
            get {
                // This is the interface version the wrapper requests when it opens, built from
                // CanControl constants, e.g. "5.40". It is not read from the card. Throws before
                // the first Initialize.
                return CC_CanBus.Version;
            }
        }

        /// <summary>
        /// Gets the software version.
        /// </summary>
        /// <value>The software version.</value>
        public Version SoftwareVersion {
            get
            {
                return new Version(0, 0, 0);
            }
        }

        /// <summary>
        /// Transmits the specified CAN frame.
        /// </summary>
        /// <param name="Frame">The frame.</param>
        public void Transmit(CanFrame Frame)
        {
            try {
                this.CC_CanData.Identifier = Frame.ID;
                // The DataLength setter throws for DLC above 8, and the catch below turns that
                // into a send error before anything reaches the bus.
                this.CC_CanData.DataLength = Frame.DLC;
                // Only the first DLC bytes are rewritten. The shared block keeps the bytes of an
                // earlier frame past that point.
                for (int i = 0; i < Frame.DLC; i++) this.CC_CanData[i] = Frame.Data[i];

                if (this.CC_CanBus.CanSendEx(ref this.CC_CanData, false, this.CanFrameType == FrameType.EXTENDED ? CC_CanFrame.ExtFrame : CC_CanFrame.StdFrame))
                {
                    // Bit estimate per frame is 86 bits of overhead for extended or 43 for
                    // standard, plus 8 per data byte. An extended frame with DLC 8 adds 86 + 64 =
                    // 150.
                    if (this.CanFrameType == FrameType.EXTENDED)
                    {
                        this.transmittedBits += Constants.HEADERSIZE_EXT + ((UInt32)Frame.DLC * 8);
                    }
                    else
                    {
                        this.transmittedBits += Constants.HEADERSIZE_STD + ((UInt32)Frame.DLC * 8);
                    }
                    // Direction and timestamp are set only after the driver accepted the frame, so
                    // the buffer holds only sent frames.
                    Frame.Direction = DirectionType.Tx;
                    Frame.TimeStamp = DateTime.Now - this.StartTime;
                    if (this.BufferingCanFrames) lock (this.canFrameBuffer) this.canFrameBuffer.Add(Frame);
                    this.TxCount++;
                }
                else
                {
                    // A refused send counts as an error. The exception thrown here is caught just
                    // below and wrapped again, so callers see both messages nested.
                    this.ErrorCount++;
                    throw new System.Exception("Message not send");
                }


            }
            catch (Exception Ex)
            {
                throw new System.Exception("Message not send errorcode: " + Ex);
            }
        }


        /// <summary>
        /// Reuses the channel, baudrate and frame type of the last Initialize. Terminate throws if
        /// Initialize has never run.
        /// </summary>
        public void Reset() {
            this.Terminate();
            this.Initialize(this.Channel, this.Baudrate, this.CanFrameType);
        }
        #endregion

        /// <summary>
        /// Receive loop of the rx-thread.
        /// </summary>
        private void RxThread() {
            // One CanFrame and one message block serve every received frame. Only Data gets a new
            // array per frame.
            CanFrame Frame = new CanFrame();
            CC_CanMsg Message = new CC_CanMsg();

            // CanReceiveEx overwrites this with the type of each received frame.
            CC_CanFrame frameType = CC_CanFrame.StdFrame;

            // Set on the receive thread, so it lags the open call slightly and restarts on every
            // Reset.
            this.StartTime = DateTime.Now;

            while (true) {
                // The selector follows CanFrameType, so only frames of the configured type pass. The inner loop drains waiting
                // frames with a 30 ms wait each, and the 40 ms sleep follows only a wait that
                // ended empty.
                while (CC_CanBus.CanReceiveEx(ref Message, null,  this.CanFrameType == FrameType.EXTENDED ? CC_CanFrame.ExtFrame : CC_CanFrame.StdFrame, ref frameType, 30)) {
                    Frame.TimeStamp = (DateTime.Now - this.StartTime);
                    Frame.ID = Message.Identifier;
                    Frame.DLC = Message.DataLength;
                    Frame.Direction = DirectionType.Rx;

                    // A new array per frame, so a handler or buffer that kept an earlier Data
                    // array does not see it overwritten.
                    Frame.Data = new byte[8];

                    Frame.Data[0] = Message.mCanMsg.data0;
                    Frame.Data[1] = Message.mCanMsg.data1;
                    Frame.Data[2] = Message.mCanMsg.data2;
                    Frame.Data[3] = Message.mCanMsg.data3;
                    Frame.Data[4] = Message.mCanMsg.data4;
                    Frame.Data[5] = Message.mCanMsg.data5;
                    Frame.Data[6] = Message.mCanMsg.data6;
                    Frame.Data[7] = Message.mCanMsg.data7;

                    if (this.BufferingCanFrames) lock (canFrameBuffer) canFrameBuffer.Add(Frame);

                    // The handler runs on this receive thread, and a slow handler delays the next
                    // receive.
                    if (CanFrameReceived!=null) CanFrameReceived(Frame);

                    this.RxCount++;
                    // Same estimate as Transmit, chosen by the type the driver reports: 43 + 8 ×
                    // DLC for standard, 86 + 8 × DLC for extended.
                    if (frameType == CC_CanFrame.StdFrame) {
                        this.receivedBits += Constants.HEADERSIZE_STD + ((uint)Frame.DLC) * 8;
                    } else {
                        this.receivedBits += Constants.HEADERSIZE_EXT + ((uint)Frame.DLC) * 8;
                    }
                     
                }

                System.Threading.Thread.Sleep(40);
            }
             
        }
        
#region fields
        /// <summary>
        /// Both counters are zeroed on each timer tick, so they hold only the bits of the current
        /// half-second window.
        /// </summary>
        UInt32 receivedBits = 0;              //counter for the number of received bits      
        UInt32 transmittedBits = 0;           //counter for the number of transmitted bits

        /// <summary>
        /// receive thread
        /// </summary>
        System.Threading.Thread rxThread;

        private CanControl CC_CanBus;
        /// <summary>
        /// Send-side message block that every Transmit call reuses.
        /// </summary>
        private CC_CanMsg CC_CanData;

        /// <summary>
        /// timer to calculate busload.
        /// </summary>
        private readonly Timer tmrBusLoadUpdate;

        /// <summary>
        /// frame buffer
        /// </summary>
        private readonly List<CanFrame> canFrameBuffer;
#endregion

        /// <summary>
        /// Samples the busload.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Timers.ElapsedEventArgs"/> instance containing the event data.</param>
        void tmrBusLoadUpdate_Tick(object sender, ElapsedEventArgs e) {
            // Baudrate must be at least 2, or the divisor is zero. Example: at 500000 baud, 25000
            // bits in one window gives 25000 × 10000 / 250000 = 1000.
            this.Busload = (uint)((ulong)(receivedBits + transmittedBits) * 10000 / (this.Baudrate / 2));
            // Zeroed after sampling, so each tick covers only the last 500 ms.
            receivedBits = 0;
            transmittedBits = 0;
        }

        public bool HighSpeedMode { get; set; }
    }
}
