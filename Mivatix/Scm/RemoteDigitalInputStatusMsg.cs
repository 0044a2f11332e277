/*
 * Encodes and decodes remote digital input switch states packed as bit flags. Write sends one flag
 * byte holding only the main and aux switch bits. Read decodes up to three flag bytes and uses the
 * frame's length byte to decide how many. With a shorter frame, the later fields keep whatever
 * values the struct already held.
 */
using System;

namespace Mivatix.Scm
{
    public struct RemoteDigitalInputStatusMsg
    {
        public const byte DATA_LENGTH = 1;
        public bool MainSwitch;
        public bool AuxSwitch;
        public bool ManualLeft;
        public bool ManualRight;
        public bool ManualCenter;
        public bool ReverseSwitch;
        public bool DriveSwitch;
        public bool StopSwitch;
        public bool OpModeStatus;
        public bool DecrTractorD;
        public bool IncrTractorD;
        public bool DecrImplementD;
        public bool IncrImplementD;

        public byte[] Write(ScmMessageIds id)
        {
            int index = 0;
            // 5 header bytes, one flag byte and one trailing byte; the DATA_LENGTH of 1 tells Read
            // to decode only the first flag byte.
            var buffer = new byte[7];
            var bytes = System.BitConverter.GetBytes(Constants.MSG_SYNC);
            System.Array.Reverse(bytes);   //Message Sync
            System.Array.Copy(bytes, 0, buffer, index, 2);
            index += 2;
            bytes = System.BitConverter.GetBytes((short)id);  //message Id
            System.Array.Reverse(bytes);
            System.Array.Copy(bytes, 0, buffer, index, 2);
            index += 2;
            buffer[index++] = DATA_LENGTH;
            byte status = (byte)0x0000;
            // Only bits 0 and 1 are set; Write does not encode the other switch fields.
            if (MainSwitch) status |= (byte)0x01;
            if (AuxSwitch) status |= (byte)0x02;
            buffer[index] = status;
            return buffer;
        }

        /// <summary>
        /// Read the message from the buffer, and store it into the corresponding
        /// element in results
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="index"></param>
        public void Read(ref byte[] buffer, int index)
        {
            int i = index + Constants.MSG_OVERHEAD - 1;
            // The length byte sits just before the payload, at index + 4.
            int length = (int)buffer[i - 1];
            byte status = buffer[i];
            this.MainSwitch = Convert.ToBoolean(status & 0x01);
            // Each bit of the first byte maps to one switch, from MainSwitch at bit 0 to
            // StopSwitch at bit 7.
            this.AuxSwitch = Convert.ToBoolean((status >> 1) & 0x01);
            this.ManualLeft = Convert.ToBoolean((status >> 2) & 0x01);
            this.ManualRight = Convert.ToBoolean((status >> 3) & 0x01);
            this.ManualCenter = Convert.ToBoolean((status >> 4) & 0x01);
            this.ReverseSwitch = Convert.ToBoolean((status >> 5) & 0x01);
            this.DriveSwitch = Convert.ToBoolean((status >> 6) & 0x01);
            this.StopSwitch = Convert.ToBoolean((status >> 7) & 0x01);
            // A length of 2 adds the tractor and implement adjust flags from bits 0 to 3 of the
            // second byte. A length of 3 also reads OpModeStatus from bit 0 of the third byte.
            if (length > 1)
            {
                status = buffer[i + 1];
                this.DecrTractorD = Convert.ToBoolean(status & 0x01);
                this.IncrTractorD = Convert.ToBoolean((status >> 1) & 0x01);
                this.DecrImplementD = Convert.ToBoolean((status >> 2) & 0x01);
                this.IncrImplementD = Convert.ToBoolean((status >> 3) & 0x01);
            }
            if (length > 2)
            {
                status = buffer[i + 2];
                this.OpModeStatus = Convert.ToBoolean(status & 0x01);
            }
        }
    }
}
