/*
 * Holds one X/Y pair and converts it to and from bytes. Read takes either a bare 16-byte pair, as
 * the multipoint and poly shapes pass it, or a 20-byte record body whose first four bytes are the
 * type. A buffer of any other length leaves X and Y unchanged. Write always produces the 20-byte
 * typed form tagged Point.
 */
using System;

namespace Mivatix.Shp
{
    public struct Point
    {
        public double X, Y;
        public Point(double x, double y)
        {
            X = x;
            Y = y;
        }
        public void Read(byte[] data)
        {
            if (data.Length == 16)
            {            
                X = BitConverter.ToDouble(data, 0);
                Y = BitConverter.ToDouble(data, 8);
            }
            else if (data.Length == 20)
            {
                ShapeType type = (ShapeType)BitConverter.ToInt32(data, 0);
                X = BitConverter.ToDouble(data, 4);
                Y = BitConverter.ToDouble(data, 12);
            }
            else
            {
                return;
            }
        }
        public byte[] Write()
        {
            byte[] arr = new byte[20];
            Array.Copy(BitConverter.GetBytes((int)ShapeType.Point), 0, arr, 0, 4);
            Array.Copy(BitConverter.GetBytes(X), 0, arr, 4, 8);
            Array.Copy(BitConverter.GetBytes(Y), 0, arr, 12, 8);
            return arr;
        }
    }
}
