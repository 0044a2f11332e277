/*
 * Holds X, Y, Z and M and converts them to and from bytes. Read chooses a layout by buffer length:
 * 16 bytes for X/Y only, 32 bytes for all four values, or 36 bytes with a leading type integer.
 * Any other length leaves the struct untouched. Write always emits the 36-byte typed form tagged
 * PointZ, so its output can be read back through the third branch.
 */
using System;
using System.Text;

namespace Mivatix.Shp
{
    public struct PointZ
    {
        public double X, Y, Z, M;
        public PointZ(double x, double y, double z, double m)
        {
            X = x;
            Y = y;
            Z = z;
            M = m;
        }
        public void Read(byte[] data)
        {
            // A 16-byte buffer sets only X and Y. Z and M keep their earlier values, which are
            // zero for a freshly created struct.
            if (data.Length == 16)
            {
                X = BitConverter.ToDouble(data, 0);
                Y = BitConverter.ToDouble(data, 8);
            }
            else if (data.Length == 32)
            {
                X = BitConverter.ToDouble(data, 0);
                Y = BitConverter.ToDouble(data, 8);
                Z = BitConverter.ToDouble(data, 16);
                M = BitConverter.ToDouble(data, 24);
            }
            else if (data.Length == 36)
            {
                ShapeType type = (ShapeType)BitConverter.ToInt32(data, 0);
                X = BitConverter.ToDouble(data, 4);
                Y = BitConverter.ToDouble(data, 12);
                Z = BitConverter.ToDouble(data, 20);
                M = BitConverter.ToDouble(data, 28);
            }
            else
            {
                return;
            }
        }
        public byte[] Write()
        {
            byte[] arr = new byte[36];
            Array.Copy(BitConverter.GetBytes((int)ShapeType.PointZ), 0, arr, 0, 4);
            Array.Copy(BitConverter.GetBytes(X), 0, arr, 4, 8);
            Array.Copy(BitConverter.GetBytes(Y), 0, arr, 12, 8);
            Array.Copy(BitConverter.GetBytes(Z), 0, arr, 20, 8);
            Array.Copy(BitConverter.GetBytes(M), 0, arr, 28, 8);
            return arr;
        }
    }
}
