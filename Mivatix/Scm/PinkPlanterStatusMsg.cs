namespace Mivatix.Scm
{
    /// <summary>
    /// Planter density. The measured value is always present, and the desired value is present only
    /// when the payload is longer than 2 bytes.
    /// </summary>
    public struct PinkPlanterStatusMsg
    {
        public ushort DensityMeasured;
        public ushort DensityDesired;

        /// <summary>
        /// Read the message from the buffer, and store it into the corresponding
        /// element in results
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="index"></param>
        public void Read(ref byte[] buffer, int index)
        {
            // This starts at the length byte, not at the payload.
            int i = index + Constants.MSG_OVERHEAD - 2;
            byte dataLength = buffer[i];
            i++;
            System.Array.Reverse(buffer, i, 2);
            this.DensityMeasured = System.BitConverter.ToUInt16(buffer, i);
            i += 2;
            // A 2-byte payload holds only the measured density, so DensityDesired keeps its
            // previous value.
            if (dataLength > 2)
            {
                System.Array.Reverse(buffer, i, 2);
                this.DensityDesired = System.BitConverter.ToUInt16(buffer, i);
            }
        }
    }
}
