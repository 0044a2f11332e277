/*
 * Represents one CAN message in the BeCAN driver's layout: flags, a CAN object number, identifier,
 * timestamp and data bytes. It converts between a send-side description, a flat byte record and
 * the driver's CAN_MSG structure, and it formats and compares messages by identifier and payload.
 * MessageEventArgs carries a message to MessageReceived subscribers.
 */
using System;
using System.Linq;
using System.IO;

namespace Mivatix.Can.Resources.Viper4
{
    #region MessageEventArgs

    public class MessageEventArgs : EventArgs
    {
        public BeMessage message;
        public MessageEventArgs(BeMessage msg)
        {
            message = msg;
        }
    }

    #endregion

    public class BeMessage
    {
        #region Flags 

        /// <summary>
        /// Bits reported by the driver. MSG_ERR_MASK equals MSG_BOVR, MSG_BUSOFF, MSG_PASSIVE and
        /// MSG_OVR combined (0x80 + 0x20 + 0x10 + 0x02 = 0xB2).
        /// </summary>
        [Flags()]
        public enum MessageFlags : int
        {
            MSG_BASE = 0x00,        // Base Frame  
            MSG_RTR = 0x01,         // Remote Transmit Request (RTR) 
            MSG_OVR = 0x02,         // Overrun flag 
            MSG_EXT = 0x04,         // Extended identifier 
            MSG_SELF = 0x08,        // Send Trigger 
            MSG_PASSIVE = 0x10,     // Error Passive 
            MSG_BUSOFF = 0x20,      // Bus off error status 
            MSG_WARNING = 0x40,     // Error Warning 
            MSG_BOVR = 0x80,        // Driver overrun 
            MSG_ERR_MASK = 0xB2,    // Error bits 
        }

        #endregion

        #region Public members

        public MessageFlags Flags;
        public uint CanObjNum;
        public uint Id;
        public ulong Timestamp;
        public byte[] Data;

        #endregion

        #region Public member methods

        /// <summary>
        /// The default is an extended-identifier message with identifier 0 and eight zeroed data
        /// bytes.
        /// </summary>
        public BeMessage()
        {
            Flags = MessageFlags.MSG_EXT;
            CanObjNum = 0;
            Id = 0;
            Timestamp = 0;
            Data = new byte[8];
        }

        /// <summary>
        /// Copies the first dlc bytes of data; data must hold at least dlc bytes or
        /// IndexOutOfRangeException is thrown. When extended is false, Flags is left at 0, which is
        /// MSG_BASE.
        /// </summary>
        public BeMessage(uint id, byte[] data, byte dlc, bool extended)
        {
            Flags = extended ? MessageFlags.MSG_EXT : 0;
            CanObjNum = 0;
            Id = id;
            Timestamp = 0;
            Data = new byte[dlc];

            for (int i = 0; i < dlc; i++)
                Data[i] = data[i];
        }

        /// <summary>
        /// Reads the record that ToByteArray writes, little-endian: 4-byte flags, 4-byte object
        /// number, 4-byte id, 8-byte timestamp, 2-byte length, then that many data bytes. The zero
        /// padding ToByteArray adds is left unread. A source too short for the header throws
        /// EndOfStreamException, while a short data section just yields fewer bytes.
        /// </summary>
        public BeMessage(byte[] source)
        {
            using (MemoryStream ms = new MemoryStream(source))
            {
                using (BinaryReader br = new BinaryReader(ms))
                {
                    Flags = (MessageFlags)br.ReadUInt32();
                    CanObjNum = br.ReadUInt32();
                    Id = br.ReadUInt32();
                    Timestamp = br.ReadUInt64();
                    UInt16 length = br.ReadUInt16();
                    Data = br.ReadBytes(length);
                }
            }
        }

        /// <summary>
        /// Builds a message from a driver read into a newly allocated Data array of its own.
        /// </summary>
        public BeMessage(BeCAN.CAN_MSG msg)
        {
            Flags = (MessageFlags)msg.Flags;
            CanObjNum = msg.CanObjNum;
            Id = msg.Id;
            Timestamp = msg.Timestamp;
            // Copies msg.Length bytes, limited to the size of the fixed array.
            Data = new byte[Math.Min(msg.Length, msg.Data.Length)];

            for (int i = 0; i < Data.Length; i++)
                Data[i] = msg.Data[i];
        }

        /// <summary>
        /// Writes a fixed 30-byte record: 20 header bytes, a 2-byte length holding the real data
        /// count, then exactly eight data bytes. For example, a 3-byte message writes length 3, its
        /// three bytes and five zero bytes.
        /// </summary>
        public byte[] ToByteArray()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (BinaryWriter bw = new BinaryWriter(ms))
                {
                    bw.Write((uint)Flags);
                    bw.Write(CanObjNum);
                    bw.Write(Id);
                    bw.Write(Timestamp);
                    bw.Write((UInt16)Data.Length);
                    for (int i = 0; i < 8; i++)
                    {
                        if (i < Data.Length)
                            bw.Write(Data[i]);
                        else
                            bw.Write((byte)0x00);
                    }
                    // ToArray copies the stream contents, so the returned array is unaffected when
                    // the using blocks dispose the stream.
                    return ms.ToArray();
                }
            }
        }

        /// <summary>
        /// Fills the driver structure used for sending. Its Data array is always eight zero-padded
        /// bytes, while Length keeps the real count, for example 2 for a two-byte payload.
        /// </summary>
        public BeCAN.CAN_MSG ToCAN_MSG()
        {
            BeCAN.CAN_MSG msg = new BeCAN.CAN_MSG();
            msg.Flags = (uint)Flags;
            msg.CanObjNum = CanObjNum;
            msg.Id = Id;
            msg.Timestamp = Timestamp;
            msg.Length = (UInt16)Data.Length;
            msg.Data = new byte[8];
            for (int i = 0; i < 8; i++)
                msg.Data[i] = (i < Data.Length ? Data[i] : (byte)0x00);
            return msg;
        }

        /// <summary>
        /// Formats Id as eight hex digits, then dash-separated hex bytes. For example, Id 0x123
        /// with data 01 AB gives "00000123: 01-AB".
        /// </summary>
        public override string ToString()
        {
            return String.Format("{0:X8}: {1}", Id, String.Join("-", Data.Select(x => String.Format("{0:X2}", x)).ToArray()));
        }

        /// <summary>
        /// Compares only the identifier and the payload bytes, ignoring flags, object number and
        /// timestamp, so the same frame received at different times compares equal. A null argument
        /// throws NullReferenceException.
        /// </summary>
        public bool IsEqual(BeMessage b)
        {
            if (this.Id != b.Id)
                return false;
            if (this.Data.Length != b.Data.Length)
                return false;
            for (int i = 0; i < this.Data.Length; i++)
                if (this.Data[i] != b.Data[i])
                    return false;
            return true;
        }

        #endregion
    }
}
