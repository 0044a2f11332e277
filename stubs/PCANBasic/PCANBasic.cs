// Stand-in for PEAK-System's PCAN-Basic .NET wrapper (PCANBasic class, TPCANStatus, TPCANParameter), which can't be
// had here. Only the members PeakCan calls. It answers as the driver does with no PCAN adapter attached: no channel is
// available and opening one fails with PCAN_ERROR_ILLHW. Like the vendor's PCANBasic.cs it is compiled into the
// library (Mivatix.csproj), since it takes 003's own message types (PCANStructs.cs, TPCANTimestamp.cs).
using System.Text;

namespace Mivatix.Can.Resources.Peak
{
    public enum TPCANStatus : uint
    {
        PCAN_ERROR_OK = 0x00000,
        PCAN_ERROR_QRCVEMPTY = 0x00020,
        PCAN_ERROR_ILLHW = 0x01400,
    }

    public enum TPCANParameter : byte
    {
        PCAN_CHANNEL_CONDITION = 0x0D,
    }

    public static class PCANBasic
    {
        public static TPCANStatus Initialize(byte Channel, TPCANBaudrate Btr0Btr1) { return TPCANStatus.PCAN_ERROR_ILLHW; }
        public static TPCANStatus Uninitialize(byte Channel) { return TPCANStatus.PCAN_ERROR_ILLHW; }
        public static TPCANStatus Reset(byte Channel) { return TPCANStatus.PCAN_ERROR_ILLHW; }
        public static TPCANStatus GetStatus(byte Channel) { return TPCANStatus.PCAN_ERROR_ILLHW; }

        public static TPCANStatus Read(byte Channel, out TPCANMsg MessageBuffer, out TPCANTimestamp TimestampBuffer)
        {
            MessageBuffer = new TPCANMsg();
            TimestampBuffer = new TPCANTimestamp();
            return TPCANStatus.PCAN_ERROR_ILLHW;
        }

        public static TPCANStatus Write(byte Channel, ref TPCANMsg MessageBuffer) { return TPCANStatus.PCAN_ERROR_ILLHW; }

        // Channel condition 0: PCAN_CHANNEL_UNAVAILABLE.
        public static TPCANStatus GetValue(byte Channel, TPCANParameter Parameter, out uint NumericBuffer, uint BufferLength)
        {
            NumericBuffer = 0;
            return TPCANStatus.PCAN_ERROR_OK;
        }

        public static TPCANStatus GetErrorText(TPCANStatus Error, ushort Language, StringBuilder Buffer)
        {
            Buffer.Append(Error == TPCANStatus.PCAN_ERROR_ILLHW ? "The PCAN channel handle is invalid (no PCAN hardware)" : Error.ToString());
            return TPCANStatus.PCAN_ERROR_OK;
        }
    }
}
