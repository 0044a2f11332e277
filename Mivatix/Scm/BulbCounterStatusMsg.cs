/*
 * Decodes a status message from a byte buffer into two 16-bit densities, swapping byte order in
 * place.
 */
namespace Mivatix.Scm
{
  public struct BulbCounterStatusMsg
  {
    public ushort DensityMeasured;
    public ushort DensityDesired;

    public void Read(ref byte[] buffer, int index)
    {
      int ptr = index + 4;
      byte payloadSize = buffer[ptr++];
      // This changes the caller's buffer, so reading it again sees the bytes already swapped.
      System.Array.Reverse(buffer, ptr, 2);
      DensityMeasured = System.BitConverter.ToUInt16(buffer, ptr);
      ptr += 2;
      // Otherwise DensityDesired keeps its previous value.
      if (payloadSize > 2)
      {
        System.Array.Reverse(buffer, ptr, 2);
        DensityDesired = System.BitConverter.ToUInt16(buffer, ptr);
      }
    }
  }
}
