/*
 * Packs a non-negative float into three bytes and reads it back: a 16-bit mantissa in BitConverter
 * byte order, then a signed decimal exponent.
 */
using System;

namespace Mivatix.Scu
{
  public static class UnsignedFloatingNumber
  {
    public static byte[] GetBytes(float value)
    {
      var data = new byte[3];

      if (value != 0)
      {
        // Picks the smallest exponent that keeps the mantissa at or below 65535: 5 gives -4 and
        // 50000. Zero stays as three zero bytes.
        var exponent  = (int)Math.Ceiling(Math.Log10((value / 65535.0)));
        var mantissa  = (UInt16)Math.Round(value / Math.Pow(10, exponent), 0); 
        Array.Copy(BitConverter.GetBytes(mantissa), data, 2);
        data[2]       = (byte)exponent;
      }

      return data;
    }
    public static float GetValue(byte[] data, int startIndex)
    {
      var mantissa = BitConverter.ToUInt16(data, startIndex);
      var exponent = (sbyte)data[startIndex + 2];
      return (float)(mantissa * Math.Pow(10, exponent));
    }
  }
}
