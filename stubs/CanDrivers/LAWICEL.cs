// Stand-in for the LAWICEL CANUSB .NET wrapper (class LAWICEL over canusbdrv.dll), which can't be had here. Only the
// members LawicelCan calls. It answers as the driver does with no CANUSB adapter attached: no adapter is found, opening
// gives handle 0, and every call on a handle fails (ERROR_CANUSB_GENERAL, -1).
using System.Text;

namespace Mivatix.Can.Resources.Lawicel
{
    public class LAWICEL
    {
        public struct CANMsg
        {
            public uint id;
            public uint timestamp;
            public byte flags;
            public byte len;
            public ulong data;
        }

        const int ERROR_CANUSB_GENERAL = -1;

        public static int canusb_getFirstAdapter(StringBuilder szAdapter, int size) { return 0; }
        public static int canusb_getNextAdapter(StringBuilder szAdapter, int size) { return 0; }
        public static uint canusb_Open(string szID, string szBitrate, uint acceptance_code, uint acceptance_mask, uint flags) { return 0; }
        public static int canusb_Close(uint h) { return ERROR_CANUSB_GENERAL; }
        public static int canusb_Status(uint h) { return ERROR_CANUSB_GENERAL; }
        public static int canusb_VersionInfo(uint h, StringBuilder verinfo) { return ERROR_CANUSB_GENERAL; }
        public static int canusb_Write(uint h, ref CANMsg msg) { return ERROR_CANUSB_GENERAL; }

        public static int canusb_Read(uint h, out CANMsg msg)
        {
            msg = new CANMsg();
            return ERROR_CANUSB_GENERAL;
        }
    }
}
