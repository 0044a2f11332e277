// ReSharper disable CheckNamespace

using System;
using System.Collections.Generic;
using UcanDotNET;
using Timer = System.Timers.Timer;

namespace Mivatix.Can.Resources.Systec
{
    /// <summary>
    /// Adapts the USBcanServer library to ICanHardware for a single CAN channel. Initialize opens
    /// the module, initializes one channel and starts the bus-load timer. The library's receive
    /// callback turns each message into a CanFrame, hands it to CanFrameReceived and, if buffering
    /// is on, to the frame list. Transmit and that callback both add estimated bit counts, which
    /// the timer turns into Busload every 500 ms. Terminate, also reached through Dispose, stops
    /// the timer and shuts all channels down.
    /// </summary>
    public class SysWorxxCan : ICanHardware, IDisposable
    {
        #region Constants
        /// <summary>
        /// Module number passed to InitHardware; it also appears in the in-use and not-connected
        /// error texts.
        /// </summary>
        private const byte UsbcanDeviceNumber = 0;
        /// <summary>
        /// Channel value passed to Shutdown by Terminate, so that one call covers every channel.
        /// </summary>
        private const byte UsbcanChannelAll = 254;
        /// <summary>
        /// Product codes for HardwareVersionInfo; they are compared against the low 16 bits of the
        /// reported product code.
        /// </summary>
        private const int ProductCodeGw001 = 0x1100;
        private const int ProductCodeGw002 = 0x1102;
        private const int ProductCodeMultiportG3 = 0x1103;
        private const int ProductCodeModul1G3 = 0x1104;
        private const int ProductCodeModul2G3 = 0x1105;
        private const int ProductCodeModul8G3 = 0x1107;
        private const int ProductCodeModul16G3 = 0x1109;
        private const int ProductCodeModul2G4 = 0x1121;
        private const int ProductCodeModul1G4 = 0x1122;
        #endregion
        #region Fields
        private bool isDisposed;
        /// <summary>
        /// Estimated bits seen on the bus since the last timer tick; each tick reads both counters
        /// and then sets them back to zero.
        /// </summary>
        private uint receivedBits, transmittedBits;
        /// <summary>
        /// Filled by GetHardwareInfo in Initialize. Until then it holds default values, so
        /// HardwareVersionInfo reports an unknown product.
        /// </summary>
        private USBcanServer.tUcanHardwareInfoEx hwInfo;
        private USBcanServer.tUcanChannelInfo ch0Info, ch1Info;
        /// <summary>
        /// Library channel chosen by Initialize. Transmit, Reset and the status properties address
        /// the library through it, so before Initialize they use the enum's default value.
        /// </summary>
        private USBcanServer.eUcanChannel activeChannel;
        private readonly Timer tmrBusLoadUpdate;
        private readonly USBcanServer myUSBCanServer;
        /// <summary>
        /// Shared between the receive callback, Transmit and the FrameBuffer getter, and only
        /// touched under a lock on the list itself.
        /// </summary>
        private readonly List<CanFrame> canFrameBuffer;
        #endregion
        #region Events
        public event MessageEventHandler DiagnosticMessage;
        public event EventHandler HardwareStatusChanged; 
        #endregion
        #region Constructors
        /// <summary>
        /// Subscribes to the library's events before anything is opened. The timer is created here
        /// but not started; Initialize starts it.
        /// </summary>
        public SysWorxxCan()
        {
            // One library instance per object; every hardware call in this class goes through it.
            myUSBCanServer = new USBcanServer();
            myUSBCanServer.InitHwEvent += myUSBCanServer_onInitHwEvent;
            myUSBCanServer.CanMsgReceivedEvent += myUSBCanServer_onCanMessageReceived;

            canFrameBuffer = new List<CanFrame>();
            hwInfo = new USBcanServer.tUcanHardwareInfoEx();
            ch0Info = new USBcanServer.tUcanChannelInfo();
            ch1Info = new USBcanServer.tUcanChannelInfo();

            // Interval of 500 ms. The bus-load formula in the tick handler divides by Baudrate / 2
            // because of this interval, so the two must change together.
            tmrBusLoadUpdate = new Timer { Interval = 500 };
            tmrBusLoadUpdate.Elapsed += tmrBusLoadUpdate_Tick;
        } 
        #endregion
        #region Private Methods
        /// <summary>
        /// Maps a library return code to readable text. Codes not listed fall to the default
        /// branch, which appends the enum's string form (its name, or the number if undefined).
        /// </summary>
        private static string GetErrorDescription(USBcanServer.eUcanReturn value)
        {
            switch (value)
            {
                case USBcanServer.eUcanReturn.Success:			  
                    return "Success";
                case USBcanServer.eUcanReturn.ErrResource: 
                    return "Could not create a resource (memory, handle, ...)";
                case USBcanServer.eUcanReturn.ErrMaxModules: 
                    return "The maximum number of opened modules is reached.";
                case USBcanServer.eUcanReturn.ErrHwInUse: 
                    return "The specified module " + UsbcanDeviceNumber +" is already in use.";
                case USBcanServer.eUcanReturn.ErrVersion: 
                    return "The software versions of the module and library are incompatible.";
                case USBcanServer.eUcanReturn.ErrHwNotInit: 
                    return "The specified module " + UsbcanDeviceNumber +"  is not connected (or used by an other application)";
                case USBcanServer.eUcanReturn.ErrInvalidHw: 
                    return "Wrong USB-CAN-Handle handed over to the function";
                case USBcanServer.eUcanReturn.ErrIllegalParam:  
                    return "Wrong parameter handed over to the function";
                case USBcanServer.eUcanReturn.ErrIllegalCmd:    
                    return "Instruction can not be processed at this time";
                case USBcanServer.eUcanReturn.ErrTimeoutCmd:    
                    return "No answer from module";
                case USBcanServer.eUcanReturn.ErrRegTest:       
                    return "A request to the driver failed";
                case USBcanServer.eUcanReturn.ErrIllegalBuffer: 
                    return "A CAN message did not fit into the transmit buffer.";
                case USBcanServer.eUcanReturn.ErrMaxInstances:  
                    return "Maximum number of applications is reached";
                case USBcanServer.eUcanReturn.ErrCanNotInit:    
                    return "CAN interface is not yet initialized";
                case USBcanServer.eUcanReturn.ErrHwDisconnect:  
                    return "USB-CAN module was disconnected";
                case USBcanServer.eUcanReturn.ErrNoDeviceClass: 
                    return "The device class needed does not exist";
                case USBcanServer.eUcanReturn.ErrIllegalChannel:
                    return "Illegal CAN channel";
                case USBcanServer.eUcanReturn.ErrFeatureNotSupported:
                    return "The API function can not be used with this hardware";

                /// <summary>CAN status commands</summary>
                case USBcanServer.eUcanReturn.ErrSetBaudrateTimeout:
                    return "The received response does not match to the transmitted command";
                case USBcanServer.eUcanReturn.ErrCanDirReadWriteError:      
                    return "No access to the CAN controller";
                case USBcanServer.eUcanReturn.ErrIllegalCanCommand:         
                    return "The module could not interpret the command";
                case USBcanServer.eUcanReturn.ErrEeprom:
                    return "Error while reading the EEPROM";
                case USBcanServer.eUcanReturn.ErrIllegalCanBaudrate:
                    return "illegal baud rate value specified in BTR0/BTR1 for sysWORXX USB-CANmoduls";
                case USBcanServer.eUcanReturn.ErrCanNotBeResetted:
                    return "CAN channel is not initialized";
                case USBcanServer.eUcanReturn.ErrIsAlreadyInitialized:  
                    return "CAN channel is already initialized";
                case USBcanServer.eUcanReturn.ErrIllegalSubCmd:            
                    return "Illegal sub-command specified";
                case USBcanServer.eUcanReturn.ErrIllegalIndex:           
                    return "Illegal index specified (e.g. index for cyclic CAN messages)";
                case USBcanServer.eUcanReturn.ErrCannotStartCyclicMsg:    
                    return "Cyclic CAN message(s) can not be defined because transmission of cyclic CAN messages is already running";

                /// <summary>CAN and LIB status messages</summary>
                case USBcanServer.eUcanReturn.ErrNoMoreCanMsgs:           
                    return "No CAN messages received";
                case USBcanServer.eUcanReturn.ErrRcvFifoFull:
                    return "Overrun in receive buffer of the kernel driver";
                case USBcanServer.eUcanReturn.ErrRcvLibFifoFull:          
                    return "Overrun in receive buffer of the USB-CAN-library";
                case USBcanServer.eUcanReturn.ErrCanTransmitPassive:      
                    return "Overrun in transmit buffer of the firmware";
                case USBcanServer.eUcanReturn.ErrCanReceivePassive: 
                    return "Overrun in receive buffer of the firmware";
                case USBcanServer.eUcanReturn.ErrCanBusOff:          
                    return "Transmit message Lost";

                /// <summary>Internal library errors</summary>
                case USBcanServer.eUcanReturn.ErrPointerIsNull:           
                    return "Pointer is Null";
                case USBcanServer.eUcanReturn.ErrCouldNotTransmitAll:       
                    return "Not all CAN messages could be stored to the transmit buffer in USB-CAN-library";
                case USBcanServer.eUcanReturn.ErrBusy:
                    return "Busy Error";

                default:
                    return "Unknown error code " + value;
            }
        }
        /// <summary>
        /// Accepts only the eight exact bit rates listed. Any other value, for example 800000 or 0,
        /// throws an Exception carrying the illegal-baud-rate text, so Initialize fails before
        /// InitCan is reached.
        /// </summary>
        private static USBcanServer.eUcanBaudrate TranslateBaudrate(uint baudrate)
        {
            switch (baudrate)
            {
                case 1000000: return USBcanServer.eUcanBaudrate.B1000kBaud;
                case 500000: return USBcanServer.eUcanBaudrate.B500kBaud;
                case 250000: return USBcanServer.eUcanBaudrate.B250kBaud;
                case 125000: return USBcanServer.eUcanBaudrate.B125kBaud;
                case 100000: return USBcanServer.eUcanBaudrate.B100kBaud;
                case 50000: return USBcanServer.eUcanBaudrate.B50kBaud;
                case 20000: return USBcanServer.eUcanBaudrate.B20kBaud;
                case 10000: return USBcanServer.eUcanBaudrate.B10kBaud;
                default: throw new Exception(GetErrorDescription(USBcanServer.eUcanReturn.ErrIllegalCanBaudrate));
            }
        }
        /// <summary>
        /// Handler for the library's hardware-init event; it only writes a line to the console.
        /// </summary>
        private void myUSBCanServer_onInitHwEvent() { Console.WriteLine(@"myUSBCanServer.InitEvent()"); }
        /// <summary>
        /// Called by the library when messages arrive on a channel. It asks how many are pending,
        /// reads them into an array of that size, then converts, distributes and counts each one.
        /// Library errors are written to the console and not thrown, and a pending count of zero
        /// does nothing.
        /// </summary>
        private void myUSBCanServer_onCanMessageReceived(byte deviceNr, byte channel)
        {
            Byte chNr;
            int pendingCnt = 0;
            USBcanServer.eUcanReturn Status = (USBcanServer.eUcanReturn)myUSBCanServer.GetMsgPending(channel, 1, ref pendingCnt);
                if (Status == USBcanServer.eUcanReturn.Success)
                {
                    if (pendingCnt > 0)
                    {
                        int rdCnt = 0;

                        // The array is sized to the pending count just reported, so one read takes
                        // everything that was waiting at that moment.
                        USBcanServer.tCanMsgStruct[] received = new USBcanServer.tCanMsgStruct[pendingCnt];
                        chNr = channel;
                        Status = (USBcanServer.eUcanReturn)myUSBCanServer.ReadCanMsg(ref chNr, ref received, ref rdCnt);
                        if (Status == USBcanServer.eUcanReturn.Success)
                        {
                            foreach (USBcanServer.tCanMsgStruct msg in received)
                            {
                                // Timestamp units become 10 ticks each, since a TimeSpan tick is
                                // 100 ns. A raw value of 1500 gives 15000 ticks, or 1.5 ms.
                                var frame = new CanFrame
                                                {
                                                    DLC = msg.m_bDLC,
                                                    Data = msg.m_bData,
                                                    Direction = DirectionType.Rx,
                                                    ID = (UInt32)msg.m_dwID,
                                                    TimeStamp = new TimeSpan(msg.m_dwTime*10)
                                                };

                                // Translates the library frame-format byte into CanMsgType by
                                // exact match. Any other byte throws, which ends the loop and
                                // loses the remaining messages of this read.
                                switch (msg.m_bFF)
                                {
                                    case (byte)USBcanServer.eUcanMsgFrameFormat.Standard: frame.Type = CanMsgType.Standard;
                                        break;
                                    case (byte)USBcanServer.eUcanMsgFrameFormat.Echo: frame.Type = CanMsgType.Echo;
                                        break;
                                    case (byte)USBcanServer.eUcanMsgFrameFormat.RTR: frame.Type = CanMsgType.RTR;
                                        break;
                                    case (byte)USBcanServer.eUcanMsgFrameFormat.Extended: frame.Type = CanMsgType.Extended;
                                        break;
                                    default: throw new ArgumentOutOfRangeException();
                                }

                                // The list is filled from the receive callback and emptied by
                                // FrameBuffer under the same lock.
                                if (BufferingCanFrames) lock (canFrameBuffer) canFrameBuffer.Add(frame);
                                // The callback runs on the thread the library raises its event on,
                                // not on the caller's thread.
                                if (CanFrameReceived != null) CanFrameReceived(frame);

                                // The header size is picked from the configured CanFrameType, not
                                // from this frame's own type. In standard mode, a frame with DLC 8
                                // adds HEADERSIZE_STD + 64 bits.
                                if (CanFrameType == FrameType.EXTENDED)
                                {
                                    receivedBits += Constants.HEADERSIZE_EXT + ((uint)frame.DLC * 8);
                                }
                                else
                                {
                                    receivedBits += Constants.HEADERSIZE_STD + ((uint)frame.DLC * 8);
                                }
                            }
                        }
                        else
                        {
                            Console.WriteLine(GetErrorDescription(Status));
                        }
                    }
                }
                else
                {
                    Console.WriteLine(GetErrorDescription(Status));
                }
        }
        /// <summary>
        /// Runs on a thread-pool thread, since System.Timers.Timer raises Elapsed there rather than
        /// on the thread that started it.
        /// </summary>
        private void tmrBusLoadUpdate_Tick(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Bus load in hundredths of a percent of the bit rate, over the 500 ms tick (half a
            // second carries Baudrate / 2 bits). At 500000 bit/s, 25000 counted bits give 25000 *
            // 10000 / 250000 = 1000, that is 10.00 %. Baudrate is zero until Initialize sets it,
            // so the timer must not run before then. The product is taken as ulong, so it does not
            // wrap at high load.
            this.Busload = (uint)((ulong)(receivedBits + transmittedBits) * 10000 / (Baudrate / 2));
            // The counters are cleared after each reading, so each Busload value covers only the
            // bits counted during the last interval.
            receivedBits = 0; transmittedBits = 0;
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Opens the module if needed, reads its hardware info and initializes one CAN channel at
        /// the given rate. It then records the start time, starts the bus-load timer and raises
        /// HardwareStatusChanged. Each failing library call throws an Exception with the mapped
        /// description.
        /// </summary>
        public void Initialize(
            byte channel,
            uint baudrate,
            FrameType msgType)
        {
            #region Open USB-CAN
            USBcanServer.eUcanReturn Success;
            // The module is opened once; later calls to Initialize reuse it and only set up the
            // channel again.
            if (!myUSBCanServer.IsHardwareInitialized)
            {
                Success = (USBcanServer.eUcanReturn)myUSBCanServer.InitHardware(UsbcanDeviceNumber);
                if (Success != USBcanServer.eUcanReturn.Success)
                {
                    throw new Exception(GetErrorDescription(Success));
                }
            }

            /// <summary>General information about the hardware and the channels</summary>
            Success = (USBcanServer.eUcanReturn)myUSBCanServer.GetHardwareInfo(ref hwInfo, ref ch0Info, ref ch1Info);
            if (Success != USBcanServer.eUcanReturn.Success)
            {
                throw new Exception(GetErrorDescription(Success));
            }
            // Channel numbers above 1 are allowed only when CheckSupportTwoChannel accepts the
            // hardware info read just before.
            if (channel > 1)
            {
                if (!USBcanServer.CheckSupportTwoChannel(hwInfo))
                {
                    throw new Exception(GetErrorDescription(USBcanServer.eUcanReturn.ErrIllegalChannel));
                } 
            }

            // These properties are set before the channel is initialized, so a later failure still
            // leaves the new values in Baudrate, Channel and CanFrameType.
            Baudrate = baudrate;
            Channel = channel;
            CanFrameType = msgType;
            #endregion
            #region Init. selected channel
            if (channel == 1)
            {	// initialize port 0
                // The shutdown comes before TranslateBaudrate. An unsupported rate therefore
                // throws after a running channel has already been shut down.
                if (myUSBCanServer.IsCan0Initialized)
                    myUSBCanServer.Shutdown((byte)USBcanServer.eUcanChannel.Channel0, false);
                Success = (USBcanServer.eUcanReturn)myUSBCanServer.InitCan(
                                        (byte)USBcanServer.eUcanChannel.Channel0,
                                        (short)TranslateBaudrate(baudrate),
                                        0,
                                        -1,
                                        0,
                                        (byte)0,
                                        (byte)26);
                // activeChannel is changed only after InitCan succeeds; on failure it keeps its
                // earlier value.
                if (Success != USBcanServer.eUcanReturn.Success) throw new Exception(GetErrorDescription(Success));
                else activeChannel = USBcanServer.eUcanChannel.Channel0;
            }
            else
            {	// initialize port 1
                // An already running Channel1 is shut down first so InitCan does not fail with an
                // already-initialized error.
                if (myUSBCanServer.IsCan1Initialized)
                    myUSBCanServer.Shutdown((byte)USBcanServer.eUcanChannel.Channel1, false);
                Success = (USBcanServer.eUcanReturn)myUSBCanServer.InitCan(
                                        (byte)USBcanServer.eUcanChannel.Channel1,
                                        (short)TranslateBaudrate(baudrate),
                                        0,
                                        -1,
                                        0,
                                        (byte)0,
                                        (byte)26);
                if (Success != USBcanServer.eUcanReturn.Success) throw new Exception(GetErrorDescription(Success));
                else activeChannel = USBcanServer.eUcanChannel.Channel1;
            }
            #endregion
            #region Start Time Measurement
            // Resets the reference point for TimeOnline, and starts the timer only now that
            // Baudrate is non-zero.
            StartTime = DateTime.Now;
            tmrBusLoadUpdate.Start();
            if (HardwareStatusChanged != null) HardwareStatusChanged(this, EventArgs.Empty);
            #endregion
        }
        /// <summary>
        /// The timer is stopped first so that no bus-load tick runs against a shut-down module. All
        /// channels are then shut down and listeners are told the status changed.
        /// </summary>
        public void Terminate()
        {
            tmrBusLoadUpdate.Stop();
            myUSBCanServer.Shutdown(UsbcanChannelAll, true);
            if (HardwareStatusChanged != null) HardwareStatusChanged(this, EventArgs.Empty);
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Copies the frame into a single library message and writes it on activeChannel. Once it
        /// is accepted, the frame is marked Tx, buffered if enabled and counted for bus load. The
        /// caller's CanFrame object is itself changed by setting its Direction.
        /// </summary>
        public void Transmit(CanFrame Frame)
        {
            var msgs = new USBcanServer.tCanMsgStruct[1];
            msgs[0].m_bDLC = Frame.DLC;
            // The data buffer is always 8 bytes and only the first DLC are copied. Frame.Data must
            // hold at least DLC bytes, and a DLC above 8 goes past the buffer and throws.
            msgs[0].m_bData = new byte[8];
            for (int i = 0; i < Frame.DLC; i++ )
            {
                msgs[0].m_bData[i] = Frame.Data[i];
            }
            // Same four-way mapping as on receive, in the other direction; an unknown CanMsgType
            // throws before anything is sent.
            switch (Frame.Type)
            {
                case CanMsgType.Extended: msgs[0].m_bFF = (byte)USBcanServer.eUcanMsgFrameFormat.Extended;
                    break;
                case CanMsgType.Standard: msgs[0].m_bFF = (byte)USBcanServer.eUcanMsgFrameFormat.Standard;
                    break;
                case CanMsgType.RTR: msgs[0].m_bFF = (byte)USBcanServer.eUcanMsgFrameFormat.RTR;
                    break;
                case CanMsgType.Echo: msgs[0].m_bFF = (byte)USBcanServer.eUcanMsgFrameFormat.Echo;
                    break;
                default: throw new ArgumentOutOfRangeException();
            }
            msgs[0].m_dwID = (int)Frame.ID;
            // The timestamp field is set to zero for outgoing messages.
            msgs[0].m_dwTime = 0;
            int msgCount = 0;
            USBcanServer.eUcanReturn Status = (USBcanServer.eUcanReturn)myUSBCanServer.WriteCanMsg((byte)activeChannel, ref msgs, ref msgCount);
            // Success is judged by the count of messages accepted, not by the return code. A
            // failure is thrown as an Exception with its description.
            if (msgCount != 1)
            {
                throw new Exception(GetErrorDescription(Status));
            }
            // Set only after the write was accepted, so buffered frames with Direction Tx are
            // frames the library took.
            Frame.Direction = DirectionType.Tx;
            if (BufferingCanFrames)
            {
                lock (canFrameBuffer) canFrameBuffer.Add(Frame);
            }

            if (CanFrameType == FrameType.EXTENDED)
            {
                // Same estimate as on receive: 86 overhead bits plus 8 per data byte, counted only
                // when WriteCanMsg accepted the frame.
                transmittedBits += Constants.HEADERSIZE_EXT + ((uint)Frame.DLC * 8);
            }
            else
            {
                transmittedBits += Constants.HEADERSIZE_STD + ((uint)Frame.DLC * 8);
            }
        }
        /// <summary>
        /// Resets activeChannel through the library; the return code is not checked, so this never
        /// throws on a library error.
        /// </summary>
        public void Reset()
        {
            myUSBCanServer.ResetCan((byte)activeChannel, 0);
        }
        /// <summary>
        /// Dispose and Terminate do the same work, so calling either one shuts the hardware down.
        /// </summary>
        public void Dispose()
        {
            Terminate();
        }
        /// <summary>
        /// Sets isDisposed only when Initialized is true at the moment of the call.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!Initialized) return;
            isDisposed = true;
        } 
        #endregion
        #region Properties
        /// <summary>
        /// True while either library channel reports itself initialized, whichever one Initialize
        /// chose.
        /// </summary>
        public bool Initialized
        {
            get
            {
                return myUSBCanServer.IsCan0Initialized || myUSBCanServer.IsCan1Initialized;
            }
        }
        public bool HighSpeedMode { get; set; }
        public uint Busload { get; private set; }
        /// <summary>
        /// Read fresh from the library on each get: the library's receive count for activeChannel,
        /// turned from short into uint.
        /// </summary>
        public uint RxCount {
            get
            {
                short RcvCnt = 0;
                short TrmCnt = 0;
                myUSBCanServer.GetMsgCountInfo((byte)activeChannel, ref RcvCnt, ref TrmCnt);
                return (uint)RcvCnt;
            }
        }
        /// <summary>
        /// Same library query as RxCount, returning the transmit count instead.
        /// </summary>
        public uint TxCount
        {
            get
            {
                short RcvCnt = 0;
                short TrmCnt = 0;
                myUSBCanServer.GetMsgCountInfo((byte)activeChannel, ref RcvCnt, ref TrmCnt);
                return (uint)TrmCnt;
            }
        }
        /// <summary>
        /// Sum of the library's transmit and receive error counters for activeChannel, read on each
        /// get.
        /// </summary>
        public uint ErrorCount
        {
            get
            {
                int RcvErrCnt = 0;
                int TrmErrCnt = 0;
                myUSBCanServer.GetCanErrorCounter((byte)activeChannel, ref TrmErrCnt, ref RcvErrCnt);
                return (uint)(RcvErrCnt + TrmErrCnt);
            }
        }
        public DateTime StartTime { get; private set; }
        /// <summary>
        /// Measured from the last Initialize. Before any Initialize, StartTime is
        /// DateTime.MinValue, so the span is very large.
        /// </summary>
        public TimeSpan TimeOnline { get { return DateTime.Now - StartTime; } }
        public byte Channel { get; private set; }
        public uint Baudrate { get; private set; }
        public FrameType CanFrameType { get; private set; }
        /// <summary>
        /// Delegate called synchronously for each received frame, inside the library's receive
        /// callback.
        /// </summary>
        public CanFrameReceived CanFrameReceived { get; set; }
        public bool BufferingCanFrames { get; set; }
        /// <summary>
        /// Drains the buffer. Each get returns all frames collected since the last get and empties
        /// the list, or returns null when nothing was collected. Copy and clear happen under the
        /// same lock, so no frame is returned twice or dropped between them.
        /// </summary>
        public CanFrame[] FrameBuffer
        {
            get
            {
                CanFrame[] framesInBuffer = null;
                lock (canFrameBuffer)
                {
                    if(canFrameBuffer.Count > 0)
                    {
                        framesInBuffer = canFrameBuffer.ToArray();
                        canFrameBuffer.Clear();
                    }
                }
                return framesInBuffer;
            }
        }
        /// <summary>
        /// Queries the library status of activeChannel on each get and maps the CAN status word to
        /// text.
        /// </summary>
        public string HardwareStatus
        {
            get
            {
                string errorInfo;
                USBcanServer.tStatusStruct status = new USBcanServer.tStatusStruct();
                USBcanServer.eUcanReturn result = (USBcanServer.eUcanReturn)myUSBCanServer.GetStatus((byte)activeChannel, ref status);
                // A failing GetStatus returns its error description instead of the status text.
                errorInfo = GetErrorDescription(result);
                if (result != USBcanServer.eUcanReturn.Success) return errorInfo;
                // The status word is matched against single enum members; a value equal to none of
                // them gives "Unknown Error.".
                switch ((USBcanServer.eUcanCanStatus)status.m_wCanStatus)
                {
                    case USBcanServer.eUcanCanStatus.Ok:
                        return "No Error";
                    case USBcanServer.eUcanCanStatus.TransmitBufferFull:  
                        return "Transmit buffer of the CAN controller is full.";
                    case USBcanServer.eUcanCanStatus.ReceiveBufferFull:
                        return "Receive buffer of the CAN controller is full.";
                    case USBcanServer.eUcanCanStatus.BusError:
                        return "Bus error: Error Limit 1 exceeded (Warning Limit reached).";
                    case USBcanServer.eUcanCanStatus.CanError:
                        return "Bus error: Error Limit 2 exceeded (Warning Limit reached).";
                    case USBcanServer.eUcanCanStatus.BusOff:
                        return "Bus error: CAN controller has gone into Bus-Off state";
                    case USBcanServer.eUcanCanStatus.BufferEmpty:
                        return "No CAN message is available in the receive buffer";
                    case USBcanServer.eUcanCanStatus.ReceiveOverrun:
                        return "Receive buffer is full. CAN messages has been lost.";
                    case USBcanServer.eUcanCanStatus.NoMsgToSend:
                        return "Transmit buffer is full.";
                    case USBcanServer.eUcanCanStatus.RegisterTestFailed:
                        return "Register test of the CAN controller failed.";
                    case USBcanServer.eUcanCanStatus.MemoryTestFailed:
                        return "Memory test on hardware failed.";
                    case USBcanServer.eUcanCanStatus.MsgLost:
                        return "Transmit CAN message(s) was/were automatically deleted by firmware (transmit timeout).";
                    default:
                        return "Unknown Error.";
                }
            }
        }
        
        /// <summary>
        /// Builds a product name from the low 16 bits of the stored product code and appends the
        /// serial number. A product code of 0x00011104 masks to 0x1104 and matches
        /// ProductCodeModul1G3.
        /// </summary>
        public string HardwareVersionInfo
        {
            get
            {
                string result;
                switch ((int)(0xFFFF & hwInfo.m_dwProductCode))
                {
                    case ProductCodeGw001:
                        result = "GW-001";
                        break;
                    case ProductCodeGw002:
                        result = "GW-002";
                        break;
                    case ProductCodeMultiportG3:
                        result = "Multiport CAN-to-USB G3";
                        break;
                    case ProductCodeModul1G3:
                        result = "USB-CANmodul1 G3";
                        break;
                    case ProductCodeModul2G3:
                        result = "USB-CANmodul2 G3";
                        break;
                    case ProductCodeModul8G3:
                        result = "USB-CANmodul8 G3";
                        break;
                    case ProductCodeModul16G3:
                        result = "USB-CANmodul16 G3";
                        break;
                    case ProductCodeModul1G4:
                        result = "USB-CANmodul1 G4";
                        break;
                    case ProductCodeModul2G4:
                        result = "USB-CANmodul2 G4";
                        break;
                    default:
                        result = "Unknown HW";
                        break;
                }

                result += string.Format(" - Serial Number: {0}", hwInfo.m_dwSerialNr);

                return result;
            }
        }
        /// <summary>
        /// Asks the library for the firmware version on each get and splits its low 16 bits into
        /// three parts. Bits 15 to 12 give Major, bits 11 to 8 Minor and bits 7 to 0 Release, so
        /// 0x3A05 becomes 3.10.5.
        /// </summary>
        public Version SoftwareVersion
        {
            get
            {
                int version = myUSBCanServer.GetFwVersion();
                var Major = (byte)((version & 0xf000) >> 12);
                var Minor = (byte)((version & 0x0f00) >> 8);
                var Release = (byte)(version & 0x00ff);
                return new Version(Major, Minor, Release);
            }
        }
        #endregion
    }
}
// ReSharper restore CheckNamespace
