/*
 * Drives a CAN channel through the PCANBasic API and exposes it as an ICanHardware, with the same
 * counters, buffering and bus load reporting as the LAWICEL adapter. Initialize maps channel 1 or
 * 2 to a PCAN handle that reports itself available and opens it at the nearest supported bitrate.
 * It then starts a background receive thread and a 500 ms bus load timer. The handle is kept in
 * ActiveHardware and used by every later call. Terminate stops the thread and timer before
 * uninitializing the channel, and Reset restarts the receive thread after a PCANBasic.Reset.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Timers;
using System.Threading;

namespace Mivatix.Can.Resources.Peak
{
    public class PeakCan : Mivatix.Can.ICanHardware
    {
        private uint receivedBits = 0;
        private uint transmittedBits = 0;

        private Thread rxThread;
        private readonly System.Timers.Timer tmrBusLoadUpdate;

        readonly List<Mivatix.Can.CanFrame> canFrameBuffer = new List<Mivatix.Can.CanFrame>();

        public event Mivatix.Can.MessageEventHandler DiagnosticMessage;
        public event EventHandler HardwareStatusChanged;

        /// <summary>
        /// PCAN handle opened by Initialize; it is zero until a channel is open and again after a
        /// successful Terminate.
        /// </summary>
        private byte ActiveHardware { get; set; }
        public bool Initialized { get; private set; }
        public bool HighSpeedMode { get; set; }
        public uint Busload { get; private set; }
        public uint RxCount { get; private set; }
        public uint TxCount { get; private set; }
        public uint ErrorCount { get; private set; }
        public uint RemoteFrameCount { get; private set; }
        public DateTime StartTime { get; private set; }
        public TimeSpan TimeOnline
        {
            get { return DateTime.Now - StartTime; }
        }
        public byte Channel { get; private set; }
        public uint Baudrate { get; private set; }
        public Mivatix.Can.FrameType CanFrameType { get; private set; }
        public Mivatix.Can.CanFrameReceived CanFrameReceived { get; set; }
        public bool BufferingCanFrames { get; set; }
        /// <summary>
        /// Drains the buffer: all buffered frames are returned and the list is emptied, or null is
        /// returned when it is empty. The count is tested again under the lock because another
        /// reader may have drained the list in between.
        /// </summary>
        public Mivatix.Can.CanFrame[] FrameBuffer
        {
            get
            {
                Mivatix.Can.CanFrame[] frames = null;

                if (canFrameBuffer.Count > 0)
                {
                    Monitor.Enter(canFrameBuffer);

                    try
                    {
                        if (canFrameBuffer.Count > 0)
                        {
                            frames = canFrameBuffer.ToArray();
                            canFrameBuffer.Clear();
                        }
                    }
                    finally
                    {
                        Monitor.Exit(canFrameBuffer);
                    }
                }

                return frames;
            }
        }

        public PeakCan()
        {
            ActiveHardware = 0;
            CanFrameType = Mivatix.Can.FrameType.STANDARD;

            tmrBusLoadUpdate = new System.Timers.Timer() { Interval = 500 };
            tmrBusLoadUpdate.Elapsed += (tmrBusLoadUpdate_Tick);
        }

        /// <summary>
        /// Counters are reset before the handle lookup, so they are cleared even when the channel
        /// is refused or the hardware fails to open.
        /// </summary>
        public void Initialize(byte channel, uint baudrate, Mivatix.Can.FrameType canFrameType)
        {
            Channel = channel;
            Baudrate = baudrate;
            CanFrameType = canFrameType;

            RxCount = 0;
            TxCount = 0;
            ErrorCount = 0;

            byte handle;

            // Each channel tries its first handle and falls back to the second; if neither reports
            // available, handle 0 is still passed to PCANBasic.Initialize, and any status other
            // than PCAN_ERROR_OK throws. Channels other than 1 and 2 throw at once.
            if (channel == 1)
            {
                if (interfaceAvailable(0x51))
                {
                    handle = 0x51;
                }
                else
                {
                    if (interfaceAvailable(0x41))
                    {
                        handle = 0x41;
                    }
                    else
                    {
                        handle = 0;
                    }
                }
            }
            else if (channel == 2)
            {
                if (interfaceAvailable(0x52))
                {
                    handle = 0x52;
                }
                else
                {
                    if (interfaceAvailable(0x42))
                    {
                        handle = 0x42;
                    }
                    else
                    {
                        handle = 0;
                    }
                }
            }
            else
                throw new Exception("The requested channel " + channel + " doesn't exist.");

            // The requested rate is rounded to a PCAN preset by convertBaudrate, for example
            // 500000 to PCAN_BAUD_500K; Baudrate keeps the requested value, which the bus load
            // calculation uses.
            TPCANStatus stsResult = PCANBasic.Initialize(handle, convertBaudrate(baudrate));
            if (stsResult == TPCANStatus.PCAN_ERROR_OK)
            {
                // ActiveHardware is set only after a successful open, so a failed Initialize
                // leaves the previous handle in place.
                ActiveHardware = handle;

                // Background thread, so it does not keep the process alive.
                rxThread = new Thread(RxThread) { IsBackground = true };
                rxThread.Start();

                tmrBusLoadUpdate.Start();

                Initialized = true;
                if (HardwareStatusChanged != null) HardwareStatusChanged(this, EventArgs.Empty);
            }
            else
            {
                throw new Exception(string.Format("The hardware initialization error: {0}", stsResult));
            }
        }

        /// <summary>
        /// Clears Initialized and notifies subscribers first, then aborts the receive thread and
        /// stops the timer before Uninitialize. It runs whether or not a channel is open. A failing
        /// Uninitialize throws and leaves ActiveHardware unchanged.
        /// </summary>
        public void Terminate()
        {
            Initialized = false;
            if (HardwareStatusChanged != null) HardwareStatusChanged(this, EventArgs.Empty);

            if (rxThread != null)
                rxThread.Abort();

            tmrBusLoadUpdate.Stop();

            TPCANStatus stsResult = PCANBasic.Uninitialize(ActiveHardware);
            if (stsResult != TPCANStatus.PCAN_ERROR_OK)
                throw new Exception(string.Format("Hardware termination error: {0}", stsResult));

            ActiveHardware = 0;
        }

        public string HardwareStatus
        {
            get
            {
                StringBuilder strMsg = new StringBuilder(256);
                // The status of ActiveHardware is turned into readable text by GetErrorText; it is
                // queried even when no channel is open.
                PCANBasic.GetErrorText(PCANBasic.GetStatus(ActiveHardware), 0x09, strMsg);

                return strMsg.ToString();
            }
        }

        /// <summary>
        /// Builds a TPCANMsg, writes it, and on success timestamps, buffers and counts the frame;
        /// any other status raises ErrorCount and throws with that status.
        /// </summary>
        public void Transmit(Mivatix.Can.CanFrame Frame)
        {
            // MSGTYPE is the numeric value of CanFrameType cast to TPCANMessageType, so the values
            // carry straight across and every frame uses the configured type.
            TPCANMsg canMessage = new TPCANMsg
            {
                DATA = new byte[8],
                ID = Frame.ID,
                LEN = (byte)Frame.DLC,
                MSGTYPE = (TPCANMessageType)CanFrameType
            };

            // DLC bytes are copied, so Data must hold at least DLC bytes and DLC may be at most 8,
            // or indexing throws; the rest of the 8-byte block stays zero.
            for (int i = 0; i < Frame.DLC; ++i)
            {
                canMessage.DATA[i] = Frame.Data[i];
            }

            TPCANStatus stsResult = PCANBasic.Write(ActiveHardware, ref canMessage);

            if (stsResult == TPCANStatus.PCAN_ERROR_OK)
            {
                Frame.TimeStamp = DateTime.Now - StartTime;
                Frame.Direction = Mivatix.Can.DirectionType.Tx;

                // The caller's Frame object itself is stored, with its TimeStamp and Direction
                // already set.
                if (BufferingCanFrames)
                {
                    lock (canFrameBuffer)
                        canFrameBuffer.Add(Frame);
                }


                TxCount++;
                // Bits are counted only after a successful write, using the configured frame type
                // and DLC.
                if (CanFrameType == Mivatix.Can.FrameType.EXTENDED)
                {
                    transmittedBits += (uint)(Constants.HEADERSIZE_EXT + Frame.DLC * 8);
                }
                else
                {
                    transmittedBits += (uint)(Constants.HEADERSIZE_STD + Frame.DLC * 8);
                }

            }
            else
            {
                ErrorCount++;
                throw new Exception("Message not send (error code: " + stsResult + ")");
            }
        }

        public string HardwareVersionInfo
        {
            get
            {
                // Fixed text; nothing is read from the hardware.
                return "Function not implemented";
            }
        }


        public Version SoftwareVersion
        {
            get
            {
                // Always 0.0.0, whatever the hardware.
                return new Version(0, 0, 0);
            }
        }

        /// <summary>
        /// Aborts the receive thread and asks PCANBasic to reset the channel. On success the buffer
        /// and counters are cleared and a new receive thread starts, which sets a new StartTime. On
        /// failure the channel is terminated and the exception carries the status. rxThread must
        /// already exist, so a prior Initialize is needed.
        /// </summary>
        public void Reset()
        {
            rxThread.Abort();

            TPCANStatus stsReturn = PCANBasic.Reset(ActiveHardware);
            if (stsReturn == TPCANStatus.PCAN_ERROR_OK)
            {
                rxThread = new Thread(RxThread) { IsBackground = true };
                canFrameBuffer.Clear();
                RxCount = 0;
                TxCount = 0;
                ErrorCount = 0;

                rxThread.Start();
            }
            else
            {
                Terminate();
                ActiveHardware = 0;
                throw new Exception("The hardware gives the error " + stsReturn);
            }
        }

        /// <summary>
        /// Polls until aborted: the inner loop reads until the returned status includes the
        /// PCAN_ERROR_QRCVEMPTY flag, then sleeps 40 ms. Only standard and extended messages become
        /// frames; other message types are read and skipped. Failures other than an empty queue add
        /// to ErrorCount.
        /// </summary>
        private void RxThread()
        {
            // A single CanFrame instance is refilled for each message and handed to the buffer and
            // the callback each time.
            Mivatix.Can.CanFrame canFrame = new Mivatix.Can.CanFrame();

            StartTime = DateTime.Now;

            while (true)
            {
                TPCANStatus stsResult;

                do
                {
                    TPCANMsg CANMsg;
                    TPCANTimestamp CANTimeStamp;

                    stsResult = PCANBasic.Read(ActiveHardware, out CANMsg, out CANTimeStamp);
                    if (stsResult == TPCANStatus.PCAN_ERROR_OK && (CANMsg.MSGTYPE == TPCANMessageType.PCAN_MESSAGE_EXTENDED || CANMsg.MSGTYPE == TPCANMessageType.PCAN_MESSAGE_STANDARD))
                    {
                        //Timer does not have a valid reference point; there are some overflows induced and it is not reliable!!
                        //Thus: For generating a valid TimeStamp, we can only use Windows time stamp class (DateTime.Now) and set it 
                        //      to zero relative to the time, where the hardware is initialized.
                        canFrame.TimeStamp = DateTime.Now - StartTime;
                        canFrame.ID = CANMsg.ID;
                        canFrame.DLC = CANMsg.LEN;
                        // The DATA array of the read message becomes the frame's Data as it is;
                        // Type is not set on this path.
                        canFrame.Data = CANMsg.DATA;
                        canFrame.Direction = Mivatix.Can.DirectionType.Rx;

                        if (BufferingCanFrames)
                            lock (canFrameBuffer)
                                canFrameBuffer.Add(canFrame);

                        // The callback runs on this receive thread, so a slow handler delays
                        // further reads.
                        if (CanFrameReceived != null)
                            CanFrameReceived(canFrame);

                        RxCount++;

                        // Bits use the configured frame type and the received LEN, whatever the
                        // message's own type.
                        if (CanFrameType == Mivatix.Can.FrameType.EXTENDED)
                            receivedBits += (uint)(Constants.HEADERSIZE_EXT + CANMsg.LEN * 8);
                        else
                            receivedBits += (uint)(Constants.HEADERSIZE_STD + CANMsg.LEN * 8);
                    }
                    else if ((stsResult != TPCANStatus.PCAN_ERROR_OK) && (stsResult != TPCANStatus.PCAN_ERROR_QRCVEMPTY))
                    {
                        ErrorCount++;
                    }
                } while (!Convert.ToBoolean(stsResult & TPCANStatus.PCAN_ERROR_QRCVEMPTY));

                Thread.Sleep(40);
            }
        }

        /// <summary>
        /// Bits gathered in the last 500 ms are divided by half a second's capacity and scaled by
        /// 10000: at 250000 bit/s with 12500 bits, 12500 * 10000 / 125000 = 1000. The counters then
        /// restart at zero.
        /// </summary>
        private void tmrBusLoadUpdate_Tick(object sender, ElapsedEventArgs e)
        {
            Busload = (uint)(((ulong)(receivedBits + transmittedBits) * 10000) / (Baudrate / 2));
            receivedBits = 0;
            transmittedBits = 0;
        }

        /// <summary>
        /// Maps a requested rate to the PCAN preset whose range contains it, using open intervals
        /// around each preset: 300000 gives PCAN_BAUD_250K and 100000 gives PCAN_BAUD_100K. A value
        /// outside every range, including anything up to 4000, ends at PCAN_BAUD_1M.
        /// </summary>
        private static TPCANBaudrate convertBaudrate(uint Baudrate)
        {
            TPCANBaudrate ethBittrate;
            if (Baudrate > 4000 && Baudrate < 7500)
                ethBittrate = TPCANBaudrate.PCAN_BAUD_5K;
            else if (Baudrate > 7500 && Baudrate < 15000)
                ethBittrate = TPCANBaudrate.PCAN_BAUD_10K;
            else if (Baudrate > 15000 && Baudrate < 35000)
                ethBittrate = TPCANBaudrate.PCAN_BAUD_20K;
            else if (Baudrate > 35000 && Baudrate < 75000)
                ethBittrate = TPCANBaudrate.PCAN_BAUD_50K;
            else if (Baudrate > 75000 && Baudrate < 112500)
                ethBittrate = TPCANBaudrate.PCAN_BAUD_100K;
            else if (Baudrate > 112500 && Baudrate < 187500)
                ethBittrate = TPCANBaudrate.PCAN_BAUD_125K;
            else if (Baudrate > 187500 && Baudrate < 375000)
                ethBittrate = TPCANBaudrate.PCAN_BAUD_250K;
            else if (Baudrate > 375000 && Baudrate < 750000)
                ethBittrate = TPCANBaudrate.PCAN_BAUD_500K;
            else
                ethBittrate = TPCANBaudrate.PCAN_BAUD_1M;

            return ethBittrate;
        }

        /// <summary>
        /// Queries PCAN_CHANNEL_CONDITION into a 4-byte buffer and reports the handle available
        /// only when the call succeeds and the lowest bit of the result is set. The handle is
        /// narrowed to a byte for the call.
        /// </summary>
        private static bool interfaceAvailable(ushort handle)
        {
            uint iBuffer;

            TPCANStatus stsReturn = PCANBasic.GetValue((byte)handle, TPCANParameter.PCAN_CHANNEL_CONDITION, out iBuffer, 4);
            return stsReturn == TPCANStatus.PCAN_ERROR_OK && (iBuffer & 1u) == 1u;
        }
    }
}
