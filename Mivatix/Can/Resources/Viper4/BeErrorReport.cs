/*
 * Decodes a four-byte error report from the BeCAN driver into status flags, an error code, an
 * error count and an arbitration-lost byte, and renders it as readable text. A report can be built
 * from a byte array, a packed uint or the driver's ERROR_REPORT structure, and BeErrorEventArgs
 * carries one to ErrorReceived subscribers. ToString splits the code byte into three fields: the
 * error type, the direction and the position in the frame.
 */
using System;
using System.Text;

namespace Mivatix.Can.Resources.Viper4
{
    #region BeErrorEventArgs

    public class BeErrorEventArgs : EventArgs
    {
        public BeErrorReport Error;
        public BeErrorEventArgs(BeErrorReport e)
        {
            Error = e;
        }
    }

    #endregion

    public class BeErrorReport
    {
        #region Public Consts / Enum

        /// <summary>
        /// Bits of the first report byte. Several can be set at once, and ToString tests three of
        /// them independently; ERR_IN_USE is not rendered.
        /// </summary>
        [Flags]
        public enum ErrorFlags : int
        {
            ERR_STATUS_BUS_OFF = 0x02,		// BUSOFF state 
            ERR_STATUS_BUS_ERR = 0x04,		// Bus error state 
            ERR_BUF_OVERRUN = 0x40,			// CAN driver overrun 
            ERR_IN_USE = 0x80,				// Exclusive in use 
        }

        #endregion

        public byte Code { get; private set; }
        public byte Count { get; private set; }
        public ErrorFlags Flags { get; private set; }
        public byte ArbitrationLost { get; private set; }

        /// <summary>
        /// Byte layout: 0 is the flags, 1 the code, 2 the count and 3 arbitration lost. Bytes
        /// beyond the fourth are ignored, fewer than four throw ApplicationException, and a null
        /// array throws NullReferenceException at the Length check.
        /// </summary>
        public BeErrorReport(byte[] source)
        {
            if (source.Length < 4) throw (new ApplicationException("Invalid parameter"));

            Flags = (ErrorFlags)source[0];
            Code = source[1];
            Count = source[2];
            ArbitrationLost = source[3];
        }

        /// <summary>
        /// BitConverter uses the machine's byte order, so on little-endian hosts the low byte
        /// becomes the flags. For example, 0x00011A04 gives Flags 0x04, Code 0x1A, Count 0x01 and
        /// ArbitrationLost 0x00.
        /// </summary>
        public BeErrorReport(uint value)
            : this(System.BitConverter.GetBytes(value))
        { }

        /// <summary>
        /// Copies the driver structure field by field. Flags is cast without masking, so bits
        /// without a named value stay in the enum value.
        /// </summary>
        public BeErrorReport(BeCAN.ERROR_REPORT report)
        {
            Flags = (ErrorFlags)report.Flags;
            Code = report.ErrorCode;
            Count = report.ErrorCount;
            ArbitrationLost = report.ArbitrationLost;
        }

        /// <summary>
        /// Builds "Code: n, Count: n, " and then the flag texts, then decodes Code: bits 7-6 give
        /// the error type, bit 5 the direction and bits 4-0 the frame position. For example, Code
        /// 0x99 masks to 0x80 (Stuff Error), has bit 5 clear (Tx) and leaves 0x19 (acknowledge
        /// slot).
        /// </summary>
        public override string ToString()
        {
            string result = "Code: " + Code + ", Count: " + Count + ", ";

            if ((Flags & ErrorFlags.ERR_BUF_OVERRUN) != 0)
                result += "Driver Error overflow, ";

            if ((Flags & ErrorFlags.ERR_STATUS_BUS_OFF) != 0)
                result += "Off Bus, ";

            if ((Flags & ErrorFlags.ERR_STATUS_BUS_ERR) != 0)
                result += "Bus Error, ";


            // The four cases cover every value of the two masked bits, so an error type is always
            // appended.
            switch ((Code & 0xC0))
            {
                case 0x80:
                    result += "Stuff Error, ";
                    break;

                case 0xC0:
                    result += "Other Error, ";
                    break;

                case 0x00:
                    result += "Bit Error, ";
                    break;

                case 0x40:
                    result += "Form Error, ";
                    break;
            }

            // Bit 5 set marks an error during reception; clear marks one during transmission.
            if ((Code & 0x20) != 0)
                result += "Rx, ";
            else
                result += "Tx, ";

            // Positions without a case, such as 0x00, 0x01 or 0x10, get the default text. This
            // last field carries no trailing separator.
            switch ((Code & 0x1F))
            {
                case 0x02:
                    result += "ID.28 to ID.21";
                    break;

                case 0x03:
                    result += "Start of Frame";
                    break;

                case 0x04:
                    result += "bit SRTR";
                    break;

                case 0x05:
                    result += "bit IDE";
                    break;

                case 0x06:
                    result += "ID.20 to ID.18";
                    break;

                case 0x07:
                    result += "ID.17 to ID.13";
                    break;

                case 0x08:
                    result += "CRC sequence";
                    break;

                case 0x09:
                    result += "reserved bit 0";
                    break;

                case 0x0A:
                    result += "data field";
                    break;

                case 0x0B:
                    result += "data length code";
                    break;

                case 0x0C:
                    result += "bit RTR";
                    break;

                case 0x0D:
                    result += "reserved bit 1";
                    break;

                case 0x0E:
                    result += "ID.4 to ID.0";
                    break;

                case 0x0F:
                    result += "ID.12 to ID.5";
                    break;

                case 0x11:
                    result += "active error flag";
                    break;

                case 0x12:
                    result += "intermission";
                    break;

                case 0x13:
                    result += "tolerate dominant bits";
                    break;

                case 0x16:
                    result += "passive error flag";
                    break;

                case 0x17:
                    result += "error delimiter";
                    break;

                case 0x18:
                    result += "CRC delimiter";
                    break;

                case 0x19:
                    result += "acknowledge slot";
                    break;

                case 0x1A:
                    result += "end of frame";
                    break;

                case 0x1B:
                    result += "acknowledge delimiter";
                    break;

                case 0x1C:
                    result += "overload flag";
                    break;

                default:
                    result += "unknown code";
                    break;
            }
            return result;
        }
    }
}
