using System;

namespace Mivatix.Scm
{
    /// <summary>
    /// Steering and fix flags packed into bits, plus a signed 16-bit swath number and a second flag
    /// byte.
    /// </summary>
    public struct ObroRixStatusMsg
    {
        public const byte DATA_LENGTH = 4;
        public bool MainSteering;
        public bool AuxSteering;
        public bool MainPositionFix;
        public bool AuxPositionFix;
        public bool ReverseDriving;
        public bool HeadlandSignal;
        public bool IsSprayerSwath;
        public bool AtoB;
        public bool InField;
        public int SwathNumber;

        public byte[] Write(ScmMessageIds id)
        {
            int index = 0;
            // 5 header bytes + 4 payload (flags, swath high, swath low, second flags) + 1 checksum = 10.
            var buffer = new byte[10];
            var bytes = System.BitConverter.GetBytes(Constants.MSG_SYNC);
            System.Array.Reverse(bytes);   //Message Sync
            System.Array.Copy(bytes, 0, buffer, index, 2);
            index += 2;
            bytes = System.BitConverter.GetBytes((short)id);  //message Id
            System.Array.Reverse(bytes);
            System.Array.Copy(bytes, 0, buffer, index, 2);
            index += 2;
            buffer[index++] = DATA_LENGTH;
            // Bit 0 is MainSteering up to bit 7, which is AtoB. Read uses the same masks, so they
            // must stay in step.
            byte status = (byte)0x00;
            if (MainSteering) status |= (byte)0x01;
            if (AuxSteering) status |= (byte)0x02;
            if (MainPositionFix) status |= (byte)0x04;
            if (AuxPositionFix) status |= (byte)0x08;
            if (ReverseDriving) status |= (byte)0x10;
            if (HeadlandSignal) status |= (byte)0x20;
            if (IsSprayerSwath) status |= (byte)0x40;
            if (AtoB) status |= (byte)0x80;
            buffer[index++] = status;
            // Values outside the short range would wrap when cast, so they are sent as -20000.
            // This also overwrites the field on this copy of the struct.
            if (SwathNumber < short.MinValue) SwathNumber = -20000;    //If the value range is broken we return codes for "off"
            if (SwathNumber > short.MaxValue) SwathNumber = -20000;
            bytes = System.BitConverter.GetBytes((short)SwathNumber);
            System.Array.Reverse(bytes);
            System.Array.Copy(bytes, 0, buffer, index, 2);
            index += 2;
            //Second 16bits
            status = (byte)0x00;
            // Only bit 0 of the second flag byte is used.
            if (InField) status |= (byte)0x01;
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
            // Decodes the first flag byte, the swath number and the second flag byte.
            int i = index + Constants.MSG_OVERHEAD - 1;
            byte status = buffer[i];
            this.MainSteering = Convert.ToBoolean(status & 0x01);
            this.AuxSteering = Convert.ToBoolean(status & 0x02);
            this.MainPositionFix = Convert.ToBoolean(status & 0x04);
            this.AuxPositionFix = Convert.ToBoolean(status & 0x08);
            this.ReverseDriving = Convert.ToBoolean(status & 0x10);
            this.HeadlandSignal = Convert.ToBoolean(status & 0x20);
            this.IsSprayerSwath = Convert.ToBoolean(status & 0x40);
            this.AtoB = Convert.ToBoolean(status & 0x80);
            this.SwathNumber = (short)((buffer[i + 1] << 8) | buffer[i + 2]);
            this.InField = Convert.ToBoolean(buffer[i + 3] & 0x01);
        }
    }
}
