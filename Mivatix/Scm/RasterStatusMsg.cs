/*
 * Encodes and decodes a raster status frame: one byte holding five flags, and a distance to NRC
 * sent as a signed 16-bit count of hundredths. Write packs the flags into bits 0 to 4, scales and
 * clamps the distance, and leaves the last payload bytes zero. Read reverses these steps, so the
 * decoded distance has at most two decimals.
 */
using System;

namespace Mivatix.Scm
{
    public struct RasterStatusMsg
    {
        public const byte DATA_LENGTH = 5;
        public bool ActiveState;
        public bool RasterEvent;
        public bool PrimaryEvent;
        public bool SecondaryEvent;
        public bool InHeadlandStatus;
        public float DistanceToNRC;

        public byte[] Write(ScmMessageIds id)
        {
            int index = 0;
            // 5 header bytes + 5 payload (1 flag byte, 2 distance bytes, 2 unused) + 1 checksum = 11.
            var buffer = new byte[11];
            var bytes = System.BitConverter.GetBytes(Constants.MSG_SYNC);
            System.Array.Reverse(bytes);
            System.Array.Copy(bytes, 0, buffer, index, 2);
            index += 2;
            bytes = System.BitConverter.GetBytes((short)id);
            System.Array.Reverse(bytes);
            System.Array.Copy(bytes, 0, buffer, index, 2);
            index += 2;
            buffer[index++] = DATA_LENGTH;
            // ActiveState is bit 0, up through InHeadlandStatus at bit 4; bits 5 to 7 stay 0.
            byte status = (byte)0x00;
            if (ActiveState) status |= (byte)0x01;
            if (RasterEvent) status |= (byte)0x02;
            if (PrimaryEvent) status |= (byte)0x04;
            if (SecondaryEvent) status |= (byte)0x08;
            if (InHeadlandStatus) status |= (byte)0x10;
            buffer[index++] = status;
            // The distance is scaled to hundredths and truncated toward zero: 12.345 gives 1234,
            // written as 04 D2. Values beyond ±327.67 are clamped to the short range, so the cast
            // cannot wrap; 400.0 is sent as 32767.
            int temp = (int)(DistanceToNRC * 100.0f);
            temp = Math.Min(short.MaxValue, temp);
            temp = Math.Max(short.MinValue, temp);
            bytes = System.BitConverter.GetBytes((short)temp);
            System.Array.Reverse(bytes);
            System.Array.Copy(bytes, 0, buffer, index, 2);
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
            byte status = buffer[i];
            this.ActiveState = Convert.ToBoolean(status & 0x01);
            this.RasterEvent = Convert.ToBoolean(status & 0x02);
            this.PrimaryEvent = Convert.ToBoolean(status & 0x04);
            this.SecondaryEvent = Convert.ToBoolean(status & 0x08);
            this.InHeadlandStatus = Convert.ToBoolean(status & 0x10);
            i++;
            System.Array.Reverse(buffer, i, 2);
            // Dividing restores the scale: 1234 reads back as 12.34, and a clamped 32767 reads
            // back as 327.67.
            this.DistanceToNRC = System.BitConverter.ToInt16(buffer, i) / 100.0f;
        }
    }
}
