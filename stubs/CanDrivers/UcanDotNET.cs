// Stand-in for SYS TEC's USB-CAN .NET library (UcanDotNET.USBcanServer), which can't be had here. Only the members
// SysWorxxCan calls. It answers as the library does with no USB-CANmodul attached: InitHardware fails with
// ErrHwNotInit ("module is not connected") and no channel is ever initialized. Return code values are this
// stand-in's own, grouped like the library's (errors 0x00.., command errors 0x40.., warnings 0x80..).
namespace UcanDotNET
{
    public class USBcanServer
    {
        public enum eUcanReturn : byte
        {
            Success = 0x00, ErrResource = 0x01, ErrMaxModules = 0x02, ErrHwInUse = 0x03, ErrVersion = 0x04,
            ErrHwNotInit = 0x05, ErrInvalidHw = 0x06, ErrIllegalParam = 0x07, ErrIllegalCmd = 0x08, ErrTimeoutCmd = 0x09,
            ErrRegTest = 0x0A, ErrIllegalBuffer = 0x0B, ErrMaxInstances = 0x0C, ErrCanNotInit = 0x0D, ErrHwDisconnect = 0x0E,
            ErrNoDeviceClass = 0x0F, ErrIllegalChannel = 0x10, ErrFeatureNotSupported = 0x12,
            ErrSetBaudrateTimeout = 0x40, ErrCanDirReadWriteError = 0x41, ErrIllegalCanCommand = 0x42, ErrEeprom = 0x43,
            ErrIllegalCanBaudrate = 0x47, ErrCanNotBeResetted = 0x48, ErrIsAlreadyInitialized = 0x49, ErrIllegalSubCmd = 0x4A,
            ErrIllegalIndex = 0x4B, ErrCannotStartCyclicMsg = 0x4C, ErrBusy = 0x4D,
            ErrNoMoreCanMsgs = 0x80, ErrRcvFifoFull = 0x81, ErrRcvLibFifoFull = 0x82, ErrCanTransmitPassive = 0x85,
            ErrCanReceivePassive = 0x86, ErrCanBusOff = 0x87, ErrPointerIsNull = 0x90, ErrCouldNotTransmitAll = 0x91,
        }

        public enum eUcanBaudrate : short
        {
            B1000kBaud = 0x0014, B500kBaud = 0x001C, B250kBaud = 0x011C, B125kBaud = 0x031C,
            B100kBaud = 0x432F, B50kBaud = 0x472F, B20kBaud = 0x532F, B10kBaud = 0x672F,
        }

        public enum eUcanChannel : byte { Channel0 = 0, Channel1 = 1 }

        public enum eUcanMsgFrameFormat : byte { Standard = 0x00, Echo = 0x20, RTR = 0x40, Extended = 0x80 }

        public enum eUcanCanStatus : short
        {
            Ok = 0x0000, TransmitBufferFull = 0x0001, ReceiveBufferFull = 0x0002, BusError = 0x0004, CanError = 0x0008,
            BusOff = 0x0010, BufferEmpty = 0x0020, ReceiveOverrun = 0x0040, NoMsgToSend = 0x0080,
            RegisterTestFailed = 0x0100, MemoryTestFailed = 0x0200, MsgLost = 0x0400,
        }

        public struct tCanMsgStruct
        {
            public int m_dwID;
            public byte m_bFF;
            public byte m_bDLC;
            public byte[] m_bData;
            public int m_dwTime;
        }

        public struct tUcanHardwareInfoEx
        {
            public int m_dwProductCode;
            public int m_dwSerialNr;
        }

        public struct tUcanChannelInfo { }

        public struct tStatusStruct
        {
            public short m_wCanStatus;
        }

        public delegate void InitHwEventHandler();
        public delegate void CanMsgReceivedEventHandler(byte bDeviceNr_p, byte bChannel_p);

        /// <summary>
        /// Neither event is ever raised in this stub, where the library raises CanMsgReceivedEvent
        /// when CAN messages arrive and InitHwEvent when a module has been initialized.
        /// </summary>
        public event InitHwEventHandler InitHwEvent;
        public event CanMsgReceivedEventHandler CanMsgReceivedEvent;

        const byte NotConnected = (byte)eUcanReturn.ErrHwNotInit;

        public bool IsHardwareInitialized { get { return false; } }
        public bool IsCan0Initialized { get { return false; } }
        public bool IsCan1Initialized { get { return false; } }

        public byte InitHardware(byte bDeviceNr_p) { return NotConnected; }

        public byte GetHardwareInfo(ref tUcanHardwareInfoEx pHwInfoEx_p, ref tUcanChannelInfo pCanInfoCh0_p, ref tUcanChannelInfo pCanInfoCh1_p)
        {
            return NotConnected;
        }

        /// <summary>
        /// The argument is ignored and the answer is always false, where the library decides from
        /// the product code in the hardware info whether the module has two channels.
        /// </summary>
        public static bool CheckSupportTwoChannel(tUcanHardwareInfoEx pHwInfoEx_p) { return false; }

        public byte InitCan(byte bChannel_p, short wBTR_p, int dwBaudrate_p, int dwAMR_p, int dwACR_p, byte bMode_p, byte bOCR_p)
        {
            return NotConnected;
        }

        public byte Shutdown(byte bChannel_p, bool fShutDownHardware_p) { return NotConnected; }
        public byte ResetCan(byte bChannel_p, int dwResetFlags_p) { return NotConnected; }
        public byte GetMsgPending(byte bChannel_p, int dwFlags_p, ref int pdwCount_p) { return NotConnected; }
        public byte ReadCanMsg(ref byte pbChannel_p, ref tCanMsgStruct[] pCanMsg_p, ref int pdwCount_p) { return NotConnected; }
        public byte WriteCanMsg(byte bChannel_p, ref tCanMsgStruct[] pCanMsg_p, ref int pdwCount_p) { return NotConnected; }
        public byte GetMsgCountInfo(byte bChannel_p, ref short pwRecvMsgCount_p, ref short pwSendMsgCount_p) { return NotConnected; }
        public byte GetCanErrorCounter(byte bChannel_p, ref int pdwTxErrorCounter_p, ref int pdwRxErrorCounter_p) { return NotConnected; }
        public byte GetStatus(byte bChannel_p, ref tStatusStruct pStatus_p) { return NotConnected; }
        public int GetFwVersion() { return 0; }
    }
}
