/*
 * Encodes and decodes a fixed 22-byte attitude frame that carries roll, pitch, yaw and speed as
 * four big-endian floats. Write builds the header (sync word, message id, length byte) and then
 * the payload. Read expects index to point at the frame's first sync byte, skips the header and
 * decodes the payload in place. The two methods share only this byte layout, so a field change
 * must be made the same way in both.
 */
namespace Mivatix.Scm
{
    public struct AttitudeStatusMsg
    {
        /// <summary>
        /// Payload size only, four floats of 4 bytes each; it is written as the frame's length
        /// byte.
        /// </summary>
        private const byte DATA_LENGTH = 16;
        public float Roll;
        public float Pitch;
        public float Yaw;
        public float Speed;

        public byte[] Write(ScmMessageIds id)
        {
            int index = 0;
            // 5 header bytes + 16 payload + 1 checksum byte = 22.
            var buffer = new byte[22];
            // On a little-endian host, reversing each GetBytes result puts the most significant
            // byte first, so 0x2440 goes out as 0x24, 0x40.
            var bytes = System.BitConverter.GetBytes(Constants.MSG_SYNC);
            System.Array.Reverse(bytes);
            System.Array.Copy(bytes, 0, buffer, index, 2);
            index += 2;
            bytes = System.BitConverter.GetBytes((short)id);
            System.Array.Reverse(bytes);
            System.Array.Copy(bytes, 0, buffer, index, 2);
            index += 2;
            buffer[index++] = DATA_LENGTH;
            // Roll = 1.0f is 0x3F800000, so buffer bytes 5 to 8 become 3F 80 00 00.
            bytes = System.BitConverter.GetBytes(Roll);
            System.Array.Reverse(bytes);
            System.Array.Copy(bytes, 0, buffer, index, 4);
            index += 4;
            bytes = System.BitConverter.GetBytes(Pitch);
            System.Array.Reverse(bytes);
            System.Array.Copy(bytes, 0, buffer, index, 4);
            index += 4;
            bytes = System.BitConverter.GetBytes(Yaw);
            System.Array.Reverse(bytes);
            System.Array.Copy(bytes, 0, buffer, index, 4);
            index += 4;
            bytes = System.BitConverter.GetBytes(Speed);
            System.Array.Reverse(bytes);
            System.Array.Copy(bytes, 0, buffer, index, 4);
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
            // index + 6 - 1 is the first payload byte after the 5 header bytes. Each field is
            // reversed inside the caller's buffer before conversion, so reading the same frame
            // twice gives byte-swapped values.
            int i = index + Constants.MSG_OVERHEAD - 1;
            System.Array.Reverse(buffer, i, 4);
            this.Roll = System.BitConverter.ToSingle(buffer, i);
            i += 4;
            System.Array.Reverse(buffer, i, 4);
            this.Pitch = System.BitConverter.ToSingle(buffer, i);
            i += 4;
            System.Array.Reverse(buffer, i, 4);
            this.Yaw = System.BitConverter.ToSingle(buffer, i);
            i += 4;
            System.Array.Reverse(buffer, i, 4);
            this.Speed = System.BitConverter.ToSingle(buffer, i);
        }
    }
}
