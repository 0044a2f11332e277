/*
 * Drives a CAN adapter through the LAWICEL canusb_* calls and exposes it as an ICanHardware.
 * Initialize opens the adapter chosen by channel, then starts a background thread that polls for
 * received frames and a 500 ms timer that turns the bit counts gathered by receive and transmit
 * into Busload. Received and sent frames are timestamped relative to StartTime and can be copied
 * into a locked list that FrameBuffer drains. Received frames are also passed to the
 * CanFrameReceived callback. Terminate stops the thread and timer before closing the handle, and
 * Reset runs Terminate and then Initialize with the stored settings.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Timers;
using System.Threading;

namespace Mivatix.Can.Resources.Lawicel
{
    public class LawicelCan : Mivatix.Can.ICanHardware
    {
        /// <summary>
        /// Frame bits counted since the last timer tick, on the receive thread and in Transmit; the
        /// tick folds both into Busload and sets them back to zero.
        /// </summary>
        private uint receivedBits = 0;
        private uint transmittedBits = 0;

        private Thread rxThread;
        private readonly System.Timers.Timer tmrBusLoadUpdate;

        /// <summary>
        /// Frames from both directions, kept while BufferingCanFrames is set; the list itself is
        /// the lock object shared by the receive thread, Transmit and FrameBuffer.
        /// </summary>
        readonly List<Mivatix.Can.CanFrame> canFrameBuffer = new List<Mivatix.Can.CanFrame>();

        /// <summary>
        /// Handle returned by canusb_Open; zero means no adapter is open, and the hardware methods
        /// test it before use.
        /// </summary>
        private uint hwHandle;

        /// <summary>
        /// Flags byte written into each outgoing message: 0x80 for extended, 0x00 for standard, the
        /// same 0x80 bit the receive thread tests to mark frames as Extended.
        /// </summary>
        private byte frameType;

        public event Mivatix.Can.MessageEventHandler DiagnosticMessage;
        public event EventHandler HardwareStatusChanged;

        public LawicelCan()
        {
            hwHandle = 0;
            CanFrameType = Mivatix.Can.FrameType.STANDARD;

            // The timer is only created here; Initialize starts it once the adapter is open, and
            // Elapsed runs on a thread pool thread.
            tmrBusLoadUpdate = new System.Timers.Timer() { Interval = 500 };
            tmrBusLoadUpdate.Elapsed += (tmrBusLoadUpdate_Tick);
        }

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
            // StartTime is set when the receive thread starts, so before the first Initialize this
            // is measured from DateTime.MinValue.
            get { return DateTime.Now - StartTime; }
        }
        public byte Channel { get; private set; }
        public uint Baudrate { get; private set; }
        public Mivatix.Can.FrameType CanFrameType { get; private set; }
        public Mivatix.Can.CanFrameReceived CanFrameReceived { get; set; }
        public bool BufferingCanFrames { get; set; }
        public Mivatix.Can.CanFrame[] FrameBuffer
        {
            // Drains the buffer: returns every frame gathered so far and empties the list, or
            // returns null, not an empty array, when nothing is buffered. The unlocked Count test
            // skips the lock when the list is empty, and the test is repeated under the lock
            // because another reader may have drained the list in between.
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


        /// <summary>
        /// Stores the settings and resets the counters before touching the hardware, so they change
        /// even if opening fails and an exception is thrown. On success the receive thread and bus
        /// load timer run until Terminate.
        /// </summary>
        public void Initialize(byte channel, uint baudrate, Mivatix.Can.FrameType MsgType)
        {
            Channel = channel;
            Baudrate = baudrate;
            CanFrameType = MsgType;

            // Any frame type other than STANDARD sends with the extended flag.
            switch (MsgType)
            {
                case Mivatix.Can.FrameType.EXTENDED:
                    frameType = 0x80;
                    break;
                case Mivatix.Can.FrameType.STANDARD:
                    frameType = 0x00;
                    break;
                default:
                    frameType = 0x80;
                    break;
            }

            RxCount = 0;
            TxCount = 0;
            ErrorCount = 0;

            // The bitrate is passed as text in thousands: 500000 becomes "500" and 125000 becomes
            // "125"; integer division drops the remainder, so 83333 becomes "83".
            string strBitrate = (baudrate / 1000).ToString();
            StringBuilder strAdapter = new StringBuilder(32);

            //Search for available adapter
            int bFirstAdapter = LAWICEL.canusb_getFirstAdapter(strAdapter, 32);
            // The result of canusb_getFirstAdapter is compared with the 1-based channel number; if
            // it is smaller the channel is refused before anything is opened.
            if (bFirstAdapter < channel)
            {
                throw new Exception("Channel not available");
            }

            if (channel == 1)
            {
                hwHandle = LAWICEL.canusb_Open(strAdapter.ToString(), strBitrate, 0, 0xFFFFFFFF, 1);
            }
            else
            {
                // Channel n steps through the adapter list n-1 times, so channel 3 calls
                // canusb_getNextAdapter twice and opens the third name written into strAdapter.
                for (int bAdapterChange = 1; bAdapterChange < channel; bAdapterChange++)
                {
                    LAWICEL.canusb_getNextAdapter(strAdapter, 32);
                }
                hwHandle = LAWICEL.canusb_Open(strAdapter.ToString(), strBitrate, 0, 0xFFFFFFFF, 1);
            }

            if (hwHandle != 0)
            {
                // The receive thread is a background thread, so it does not keep the process
                // alive.
                rxThread = new Thread(RxThread);
                rxThread.Name = "Lawicel RxThread";
                rxThread.IsBackground = true;
                rxThread.Start();
                
                tmrBusLoadUpdate.Start();

                Initialized = true;
                // Subscribers already see Initialized as true when the event is raised.
                if (HardwareStatusChanged != null) HardwareStatusChanged(this, EventArgs.Empty);
            }
            else
            {
                throw new Exception("Can not connect to hardware");
            }
        }

        /// <summary>
        /// Clears Initialized and notifies subscribers first, then aborts the receive thread and
        /// stops the timer so neither uses the handle while it is closed. A canusb_Close result
        /// other than 1 throws, and so does calling this with no open handle.
        /// </summary>
        public void Terminate()
        {
            if (hwHandle != 0)
            {
                Initialized = false;
                if (HardwareStatusChanged != null) HardwareStatusChanged(this, EventArgs.Empty);

                if (rxThread != null)
                    rxThread.Abort();

                tmrBusLoadUpdate.Stop();

                int ret = LAWICEL.canusb_Close(hwHandle);
                if (1 != ret)
                {
                    throw new Exception("Failed to terminate CAN hardware");
                }
            }
            else
            {
                throw new Exception("No hardware initialized");
            }
        }

        public string HardwareStatus
        {
            get
            {
                if (hwHandle != 0)
                {
                    // The canusb_Status result is returned as its numeric text.
                    return LAWICEL.canusb_Status(hwHandle).ToString();
                } 
                else
                    return "No hardware initialized";
            }
        }


        /// <summary>
        /// Packs the frame into a LAWICEL message, writes it, and on success timestamps, buffers
        /// and counts it as Tx. A failed write raises ErrorCount and throws, with a separate
        /// message for return -5.
        /// </summary>
        public void Transmit(Mivatix.Can.CanFrame Frame)
        {
            if (hwHandle != 0)
            {
                LAWICEL.CANMsg canMessage = new LAWICEL.CANMsg();

                canMessage.id = Frame.ID;
                canMessage.len = (byte)Frame.DLC;
                canMessage.flags = frameType;

                // Data is copied into a zeroed 8-byte block, so shorter payloads are padded with
                // zeros. The loop runs over Data.Length, while DLC alone sets the length sent.
                byte[] data = new byte[8];

                for (int i = 0; i < Frame.Data.Length; ++i)
                {
                    data[i] = Frame.Data[i];
                }

                // The 8 bytes become one 64-bit value in the machine's byte order; on a
                // little-endian machine Data[0] lands in the lowest byte, and the receive thread
                // unpacks it with BitConverter.GetBytes the same way.
                canMessage.data = BitConverter.ToUInt64(data, 0);

                // Bits are counted by the configured frame type, not by the individual frame, and
                // are added before the write result is known; with DLC 8 the payload adds 64 bits
                // to the header size.
                if (CanFrameType == Mivatix.Can.FrameType.EXTENDED)
                {
                    transmittedBits += (uint)(Constants.HEADERSIZE_EXT + Frame.DLC * 8);
                }
                else
                {
                    transmittedBits += (uint)(Constants.HEADERSIZE_STD + Frame.DLC * 8);
                }

                int ret = LAWICEL.canusb_Write(hwHandle, ref canMessage);

                if (1 == ret)
                {
                    //Timer does not have a valid reference point; there are some overflows induced and it is not reliable!!
                    //Thus: For generating a valid TimeStamp, we can only use Windows time stamp class (DateTime.Now) and set it 
                    //      to zero relative to the time, where the hardware is initialized.
                    Frame.TimeStamp = DateTime.Now - StartTime;
                    Frame.Direction = Mivatix.Can.DirectionType.Tx;

                    // The caller's Frame object is stored, after its TimeStamp and Direction have
                    // been changed on it.
                    if (BufferingCanFrames)
                        lock (canFrameBuffer)
                            canFrameBuffer.Add(Frame);

                    TxCount++;
                }
                else
                    if (-5 == ret)
                    {
                        ErrorCount++;
                        throw new Exception("FIFO full. Can't send message.");
                    }
                    else
                    {
                        ErrorCount++;
                        throw new Exception("Failed to send message.");
                    }
            }
            else
            {
                throw new Exception("No hardware initialized");
            }
        }

        /// <summary>
        /// Reads canusb_VersionInfo, splits it on ';' and builds a Version from the third and
        /// fourth fields as major and minor. With no open handle, a failed call or fewer than four
        /// fields it returns 0.0.0; a field that is not a 16-bit number makes Convert.ToInt16
        /// throw.
        /// </summary>
        public Version SoftwareVersion
        {
            get
            {
                if (hwHandle != 0)
                {
                    StringBuilder VersionInfo = new StringBuilder(256);
                    int ret = LAWICEL.canusb_VersionInfo(hwHandle, VersionInfo);

                    if (1 == ret)
                    {
                        string[] strlist = VersionInfo.ToString().Split(new char[] { ';' });
                        if (strlist.Length >= 4)
                        {
                            return new Version(Convert.ToInt16(strlist[2]), Convert.ToInt16(strlist[3]));
                        }
                        else
                        {
                            return new Version(0,0,0);
                        }
                    }
                    else
                    {
                        return new Version(0,0,0);
                    }
                }
                else
                {
                    return new Version(0,0,0);
                }
            }
        }

        /// <summary>
        /// Unlike SoftwareVersion, this throws when no adapter is open, and it returns the raw
        /// version text unparsed.
        /// </summary>
        public String HardwareVersionInfo
        {
            get
            {
                if (hwHandle != 0)
                {
                    StringBuilder VersionInfo = new StringBuilder(256);
                    int ret = LAWICEL.canusb_VersionInfo(hwHandle, VersionInfo);

                    if (1 == ret)
                    {
                        return VersionInfo.ToString();
                    }
                    else
                    {
                        return "Failed to get version information";
                    }
                }
                else
                {
                    throw new Exception("No hardware initialized");
                }
            }
        }


        /// <summary>
        /// Runs Terminate and then Initialize with the stored Channel, Baudrate and CanFrameType,
        /// so it throws if no adapter is open; the fresh Initialize starts a new receive thread,
        /// which sets a new StartTime.
        /// </summary>
        public void Reset()
        {
            Terminate();

            RxCount = 0;
            TxCount = 0;
            ErrorCount = 0;

            Initialize(Channel, Baudrate, CanFrameType);
        }


        /// <summary>
        /// Polls the adapter until aborted: the inner loop keeps calling canusb_Read while it
        /// returns 1, and the first other result ends the burst, after which the thread sleeps 40
        /// ms. Frames arriving after a burst wait up to about 40 ms before they are read.
        /// </summary>
        private void RxThread()
        {
            bool lastMessageIsRemote = true;
            // One CanFrame instance is refilled for every message, so the buffer and the callback
            // receive that same object each time.
            Mivatix.Can.CanFrame canFrame = new Mivatix.Can.CanFrame();
            LAWICEL.CANMsg CANMsg = new LAWICEL.CANMsg();

            // Timestamps from both directions are measured from this moment.
            StartTime = DateTime.Now;

            while (true)
            {
                do
                {
                    int ret = LAWICEL.canusb_Read(hwHandle, out CANMsg);
                    if (1 == ret)
                    {
                        // Messages with flag bit 0x40 set are read and dropped without counting,
                        // and the loop goes on to the next read.
                        if ((CANMsg.flags & 0x40) == 0)
                        {
                            lastMessageIsRemote = true;
                            //Timer does not have a valid reference point; there are some overflows induced and it is not reliable!!
                            //Thus: For generating a valid TimeStamp, we can only use Windows time stamp class (DateTime.Now) and set it 
                            //      to zero relative to the time, where the hardware is initialized.
                            canFrame.TimeStamp = DateTime.Now - StartTime;
                            canFrame.ID = CANMsg.id;
                            // Flag bit 0x80 marks an extended identifier, the same bit Transmit
                            // sets.
                            canFrame.Type = (CANMsg.flags & 0x80) != 0 ? Mivatix.Can.CanMsgType.Extended : Mivatix.Can.CanMsgType.Standard;
                            canFrame.DLC = CANMsg.len;
                            // Data is always 8 bytes unpacked from the 64-bit value, whatever DLC
                            // says.
                            canFrame.Data = BitConverter.GetBytes(CANMsg.data);
                            canFrame.Direction = Mivatix.Can.DirectionType.Rx;

                            if (BufferingCanFrames)
                            {
                                lock (canFrameBuffer)
                                    canFrameBuffer.Add(canFrame);
                            }

                            // The callback runs on this receive thread, so a slow handler delays
                            // further reads.
                            if (CanFrameReceived != null)
                            {
                                CanFrameReceived(canFrame);
                            }

                            RxCount++;
                            if (CanFrameType == Mivatix.Can.FrameType.EXTENDED)
                            {
                                receivedBits += (uint)(Constants.HEADERSIZE_EXT + canFrame.DLC * 8);
                            }
                            else
                            {
                                receivedBits += (uint)(Constants.HEADERSIZE_STD + canFrame.DLC * 8);
                            }
                        }
                    }
                    else
                    {
                        // Return -7 is not counted as an error; any other failure is. Both end the
                        // read burst.
                        if (-7 != ret)
                        {
                            ErrorCount++;
                        }
                        lastMessageIsRemote = false;
                    }
                } while (lastMessageIsRemote == true);

                Thread.Sleep(40);
            }
        }


        /// <summary>
        /// Every 500 ms the bits gathered since the last tick are divided by the bits the bus can
        /// carry in half a second, then scaled by 10000. At 500000 bit/s with 25000 bits counted:
        /// 25000 * 10000 / 250000 = 1000, a tenth of the capacity. The counters then restart at
        /// zero.
        /// </summary>
        private void tmrBusLoadUpdate_Tick(object sender, ElapsedEventArgs e)
        {
            Busload = (uint)(((ulong)(receivedBits + transmittedBits) * 10000) / (Baudrate / 2));
            receivedBits = 0;
            transmittedBits = 0;
        }
    }
}
