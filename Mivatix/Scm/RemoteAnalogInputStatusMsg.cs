namespace Mivatix.Scm
{
    /// <summary>
    /// Four unsigned 16-bit ADC readings, each big-endian.
    /// </summary>
    public struct RemoteAnalogInputStatusMsg
    {

        public const byte DATA_LENGTH = 1;
        public ushort ADC1;
        public ushort ADC2;
        public ushort ADC3;
        public ushort ADC4;
        /// <summary>
        /// Read the message from the buffer, and store it into the corresponding
        /// element in results
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="index"></param>
        public void Read(ref byte[] buffer, int index)
        {
            // Index points at the sync word. Reading the four values needs 8 payload bytes.
            int i = index + Constants.MSG_OVERHEAD - 1;
            // Each value is reversed in place in the caller's buffer.
            System.Array.Reverse(buffer, i, 2);
            this.ADC1 = System.BitConverter.ToUInt16(buffer, i);
            i += 2;
            System.Array.Reverse(buffer, i, 2);
            this.ADC2 = System.BitConverter.ToUInt16(buffer, i);
            i += 2;
            System.Array.Reverse(buffer, i, 2);
            this.ADC3 = System.BitConverter.ToUInt16(buffer, i);
            i += 2;
            System.Array.Reverse(buffer, i, 2);
            this.ADC4 = System.BitConverter.ToUInt16(buffer, i);
        }
    }
}
