/*
 * Encodes and decodes a 30-byte position frame that holds two 3D points, the antenna and the
 * navigation point, as six big-endian floats. Write fills the 5-byte header, then writes the
 * floats in X, Y, Z order, antenna first. Read takes a buffer and the index of that frame's first
 * sync byte and reads the values back in the same order. Nothing in the payload labels the fields,
 * so both methods must keep that order in step.
 */
namespace Mivatix.Scm
{
    public struct PositionStatusMsg
    {
        /// <summary>
        /// Payload only. Buffer size is 5 header bytes + 24 + 1 checksum byte = 30.
        /// </summary>
        public const byte DATA_LENGTH = 24;
        public float AntennaX;
        public float AntennaY;
        public float AntennaZ;
        public float NavPointX;
        public float NavPointY;
        public float NavPointZ;

        public byte[] Write(ScmMessageIds id)
        {
            int index = 0;
            // 2 sync + 2 id + 1 length + 24 payload + 1 checksum = 30 bytes.
            var buffer = new byte[30];
            var bytes = System.BitConverter.GetBytes(Constants.MSG_SYNC);
            System.Array.Reverse(bytes);   //Message Sync
            System.Array.Copy(bytes, 0, buffer, index, 2);
            index += 2;
            bytes = System.BitConverter.GetBytes((short)id);  //message Id
            System.Array.Reverse(bytes);
            System.Array.Copy(bytes, 0, buffer, index, 2);
            index += 2;
            buffer[index++] = DATA_LENGTH;
            // The floats occupy buffer offsets 5-8, 9-12, 13-16, 17-20, 21-24 and 25-28; offset 29
            // is left for the trailing byte.
            bytes = System.BitConverter.GetBytes(AntennaX);  //AntennaX
            System.Array.Reverse(bytes);
            System.Array.Copy(bytes, 0, buffer, index, 4);
            index += 4;
            bytes = System.BitConverter.GetBytes(AntennaY);  //AntennaY
            System.Array.Reverse(bytes);
            System.Array.Copy(bytes, 0, buffer, index, 4);
            index += 4;
            bytes = System.BitConverter.GetBytes(AntennaZ);  //AntennaZ
            System.Array.Reverse(bytes);
            System.Array.Copy(bytes, 0, buffer, index, 4);
            index += 4;
            bytes = System.BitConverter.GetBytes(NavPointX);  //NavPointX
            System.Array.Reverse(bytes);
            System.Array.Copy(bytes, 0, buffer, index, 4);
            index += 4;
            bytes = System.BitConverter.GetBytes(NavPointY);  //NavPointY
            System.Array.Reverse(bytes);
            System.Array.Copy(bytes, 0, buffer, index, 4);
            index += 4;
            bytes = System.BitConverter.GetBytes(NavPointZ);  //NavPointZ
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
            // index + MSG_OVERHEAD - 1 = index + 5 skips the sync word, the id and the length
            // byte. Each Array.Reverse rewrites the caller's buffer: it restores host byte order
            // for BitConverter, but the frame is then no longer big-endian.
            int i = index + Constants.MSG_OVERHEAD - 1;
            System.Array.Reverse(buffer, i, 4);
            this.AntennaX = System.BitConverter.ToSingle(buffer, i);
            i += 4;
            System.Array.Reverse(buffer, i, 4);
            this.AntennaY = System.BitConverter.ToSingle(buffer, i);
            i += 4;
            System.Array.Reverse(buffer, i, 4);
            this.AntennaZ = System.BitConverter.ToSingle(buffer, i);
            i += 4;
            System.Array.Reverse(buffer, i, 4);
            this.NavPointX = System.BitConverter.ToSingle(buffer, i);
            i += 4;
            System.Array.Reverse(buffer, i, 4);
            this.NavPointY = System.BitConverter.ToSingle(buffer, i);
            i += 4;
            System.Array.Reverse(buffer, i, 4);
            this.NavPointZ = System.BitConverter.ToSingle(buffer, i);
        }
    }
}
