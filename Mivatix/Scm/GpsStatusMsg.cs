/*
 * Encodes and decodes a 24-byte GPS status frame. The payload holds four big-endian floats
 * (latitude, longitude, altitude, speed), then one byte for the mode and one for the satellite
 * count. Write lays out the header and then these fields in that order. Read expects index at the
 * frame's first sync byte and walks the same order, so any field change must be made the same way
 * in both.
 */
namespace Mivatix.Scm
{
    public struct GpsStatusMsg
    {
        /// <summary>
        /// Payload only: 4 floats of 4 bytes plus 2 single bytes makes 18.
        /// </summary>
        public const byte DATA_LENGTH = 18;
        public float Latitude;
        public float Longitude;
        public float Altitude;
        public float Speed;
        public byte GpsMode;
        public byte NumberOfSatellites;

        public byte[] Write(ScmMessageIds id)
        {
            int index = 0;
            // 5 header bytes + 18 payload + 1 checksum byte = 24.
            var buffer = new byte[24];
            var bytes = System.BitConverter.GetBytes(Constants.MSG_SYNC);
            System.Array.Reverse(bytes);
            System.Array.Copy(bytes, 0, buffer, index, 2);
            index += 2;
            bytes = System.BitConverter.GetBytes((short)id);
            System.Array.Reverse(bytes);
            System.Array.Copy(bytes, 0, buffer, index, 2);
            index += 2;
            buffer[index++] = DATA_LENGTH;
            bytes = System.BitConverter.GetBytes(Latitude);
            System.Array.Reverse(bytes);
            System.Array.Copy(bytes, 0, buffer, index, 4);
            index += 4;
            bytes = System.BitConverter.GetBytes(Longitude);
            System.Array.Reverse(bytes);
            System.Array.Copy(bytes, 0, buffer, index, 4);
            index += 4;
            bytes = System.BitConverter.GetBytes(Altitude);
            System.Array.Reverse(bytes);
            System.Array.Copy(bytes, 0, buffer, index, 4);
            index += 4;
            bytes = System.BitConverter.GetBytes(Speed);
            System.Array.Reverse(bytes);
            System.Array.Copy(bytes, 0, buffer, index, 4);
            index += 4;
            // The single-byte fields need no reordering; they land at buffer offsets 21 and 22,
            // ahead of the final byte at 23.
            buffer[index++] = this.GpsMode;
            buffer[index] = this.NumberOfSatellites;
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
            // Reading starts at index + 5, the first payload byte. The floats are reversed in
            // place, so this call changes the caller's buffer.
            int i = index + Constants.MSG_OVERHEAD - 1;
            System.Array.Reverse(buffer, i, 4);
            this.Latitude = System.BitConverter.ToSingle(buffer, i);
            i += 4;
            System.Array.Reverse(buffer, i, 4);
            this.Longitude = System.BitConverter.ToSingle(buffer, i);
            i += 4;
            System.Array.Reverse(buffer, i, 4);
            this.Altitude = System.BitConverter.ToSingle(buffer, i);
            i += 4;
            System.Array.Reverse(buffer, i, 4);
            this.Speed = System.BitConverter.ToSingle(buffer, i);
            i += 4;
            this.GpsMode = buffer[i];
            i++;
            this.NumberOfSatellites = buffer[i];
        }
    }
}
