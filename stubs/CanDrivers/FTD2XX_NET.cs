// Stand-in for FTDI's D2XX .NET wrapper (FTD2XX_NET.FTDI), which can't be had here. Only the members MivatixUsbCan
// calls. It answers as the D2XX driver does with no FTDI device attached: the device count is 0 and opening fails with
// FT_DEVICE_NOT_FOUND.
namespace FTD2XX_NET
{
    public class FTDI
    {
        public enum FT_STATUS
        {
            FT_OK = 0,
            FT_INVALID_HANDLE,
            FT_DEVICE_NOT_FOUND,
            FT_DEVICE_NOT_OPENED,
        }

        /// <summary>
        /// Carries only Flags, ID and SerialNumber, whereas the D2XX wrapper's node also has Type,
        /// LocId, Description and ftHandle.
        /// </summary>
        public class FT_DEVICE_INFO_NODE
        {
            public uint Flags;
            public uint ID;
            public string SerialNumber;
        }

        public class FT_DATA_BITS { public const byte FT_BITS_8 = 0x08; }
        public class FT_STOP_BITS { public const byte FT_STOP_BITS_1 = 0x00; }
        public class FT_PARITY { public const byte FT_PARITY_NONE = 0x00; }
        public class FT_FLOW_CONTROL { public const ushort FT_FLOW_NONE = 0x0000; }

        public FT_STATUS GetNumberOfDevices(ref uint devcount) { devcount = 0; return FT_STATUS.FT_OK; }
        /// <summary>
        /// Leaves the array untouched, whereas the real wrapper fills one node per device; with no
        /// device attached the result is the same.
        /// </summary>
        public FT_STATUS GetDeviceList(FT_DEVICE_INFO_NODE[] devicelist) { return FT_STATUS.FT_OK; }
        public FT_STATUS OpenByIndex(uint index) { return FT_STATUS.FT_DEVICE_NOT_FOUND; }
        public FT_STATUS Close() { return FT_STATUS.FT_INVALID_HANDLE; }
        public FT_STATUS SetLatency(byte Latency) { return FT_STATUS.FT_DEVICE_NOT_OPENED; }
        public FT_STATUS InTransferSize(uint InTransferSize) { return FT_STATUS.FT_DEVICE_NOT_OPENED; }
        public FT_STATUS SetBaudRate(uint BaudRate) { return FT_STATUS.FT_DEVICE_NOT_OPENED; }
        public FT_STATUS SetDataCharacteristics(byte DataBits, byte StopBits, byte Parity) { return FT_STATUS.FT_DEVICE_NOT_OPENED; }
        public FT_STATUS SetFlowControl(ushort FlowControl, byte Xon, byte Xoff) { return FT_STATUS.FT_DEVICE_NOT_OPENED; }
        public FT_STATUS SetCharacters(byte EventChar, bool EventCharEnable, byte ErrorChar, bool ErrorCharEnable) { return FT_STATUS.FT_DEVICE_NOT_OPENED; }
        public FT_STATUS GetRxBytesAvailable(ref uint RxQueue) { return FT_STATUS.FT_DEVICE_NOT_OPENED; }
        public FT_STATUS Read(byte[] dataBuffer, uint numBytesToRead, ref uint numBytesRead) { return FT_STATUS.FT_DEVICE_NOT_OPENED; }
        public FT_STATUS Write(byte[] dataBuffer, int numBytesToWrite, ref uint numBytesWritten) { return FT_STATUS.FT_DEVICE_NOT_OPENED; }
    }
}
