using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Mivatix.Can.Resources.Peak
{
    /// <summary>
    /// Each value is a packed bit-timing register word, not a bit rate. Pass it unchanged.
    /// </summary>
    public enum TPCANBaudrate : ushort
    {
        PCAN_BAUD_1M = 0x0014,
        PCAN_BAUD_500K = 0x001C,
        PCAN_BAUD_250K = 0x011C,
        PCAN_BAUD_125K = 0x031C,
        PCAN_BAUD_100K = 0x432F,
        PCAN_BAUD_50K = 0x472F,
        PCAN_BAUD_20K = 0x532F,
        PCAN_BAUD_10K = 0x672F,
        PCAN_BAUD_5K = 0x7F7F,
    };

    // Represents a can message
    //
    [StructLayout(LayoutKind.Sequential)]
    public struct TPCANMsg
    {
        public uint ID; // 11/29 bit code
        /// <summary>
        /// Marshaled as one byte to match the byte-sized native field.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public TPCANMessageType MSGTYPE; // bits of type TPCANMessageType
        public byte LEN; // count of data bytes (0..8))
        /// <summary>
        /// The native side expects exactly 8 bytes. DATA must be a byte[8] before marshaling, even
        /// when LEN is smaller.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] DATA; // data bytes, up to 8
    };

    /// <summary>
    /// Byte-sized device identifiers. 0 means none was selected.
    /// </summary>
    public enum TPCANDevice : byte
    {
        PCAN_NONE = 0x00, // Undefined, unknown or not selected PCAN device value
        PCAN_PEAKCAN = 0x01, // PCAN Non-Plug&Play devices. NOT USED WITHIN PCAN-Light API!
        PCAN_ISA = 0x02, // PCAN-ISA, PCAN-PC/104
        PCAN_DNG = 0x03, // PCAN-Dongle
        PCAN_PCI = 0x04, // PCAN-PCI, PCAN-cPCI, PCAN-miniPCI, etc.
        PCAN_USB = 0x05, // PCAN-USB
        PCAN_PCC = 0x06, // PCAN-PC Card
    }

    [Flags]
    public enum TPCANMessageType : byte
    {
        /// <summary>
        /// Standard is 0, so no bit test can detect it. It is the absence of EXTENDED (0x02).
        /// </summary>
        PCAN_MESSAGE_STANDARD = 0x00, // The PCAN message is a CAN Standard Frame (11-bit identifier)
        PCAN_MESSAGE_RTR = 0x01, // The PCAN message is a CAN Remote-Transfer-Request Frame
        PCAN_MESSAGE_EXTENDED = 0x02, // The PCAN message is a CAN Extended Frame (29-bit identifier)
        /// <summary>
        /// A status message carries adapter status rather than bus data.
        /// </summary>
        PCAN_MESSAGE_STATUS = 0x80, // The PCAN message represents a PCAN status message
    }

    public enum TPCANMode : byte
    {
        /// <summary>
        /// Mode values reuse the message type codes, so STANDARD is 0 and EXTENDED is 2.
        /// </summary>
        PCAN_MODE_STANDARD = (int)TPCANMessageType.PCAN_MESSAGE_STANDARD,
        PCAN_MODE_EXTENDED = (int)TPCANMessageType.PCAN_MESSAGE_EXTENDED,
    };
}
