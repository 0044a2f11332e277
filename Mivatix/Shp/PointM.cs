/*
 * Holds an X/Y pair with a measure M and converts it to and from bytes. Read accepts a bare
 * 24-byte X/Y/M buffer, or a 28-byte record body in which a 4-byte type comes first. Any other
 * length returns without changing the fields. Write always emits the 28-byte typed form tagged
 * PointM.
 */
using System;

namespace Mivatix.Shp
{
    public struct PointM
    {
        public double X, Y, M;
        public PointM(double x, double y, double m)
        {
            X = x;
            Y = y;
            M = m;
        }
        public void Read(byte[] data)
        {
            if (data.Length == 24)
            {
                X = BitConverter.ToDouble(data, 0);
                Y = BitConverter.ToDouble(data, 8);
                M = BitConverter.ToDouble(data, 16);
            }
            else if (data.Length == 28)
            {
                ShapeType type = (ShapeType)BitConverter.ToInt32(data, 0);
                X = BitConverter.ToDouble(data, 4);
                Y = BitConverter.ToDouble(data, 12);
                M = BitConverter.ToDouble(data, 20);
            }
            else
            {
                return;
            }
        }
        public byte[] Write()
        {
            byte[] arr = new byte[28];
            Array.Copy(BitConverter.GetBytes((int)ShapeType.PointM), 0, arr, 0, 4);
            Array.Copy(BitConverter.GetBytes(X), 0, arr, 4, 8);
            Array.Copy(BitConverter.GetBytes(Y), 0, arr, 12, 8);
            Array.Copy(BitConverter.GetBytes(M), 0, arr, 20, 8);
            return arr;
        }
    }
}
