/*
 * Reads and writes the body of a multipoint record. The layout is a 4-byte type, four bounding-box
 * doubles at bytes 4 to 35, a 4-byte point count at 36, then one 16-byte X/Y pair per point from
 * byte 40. Read checks the count against the buffer before it allocates anything. Write rebuilds
 * the same layout and always writes MultiPoint as the type.
 */
using System;
using System.Text;

namespace Mivatix.Shp
{
    public struct MultiPoint
    {
        public double[] Box;
        public int NumPoints;
        public Point[] Points;

        public void Read(byte[] data)
        {
            ShapeType type = (ShapeType)BitConverter.ToInt32(data, 0);
            Box = new double[4];
            Box[0] = BitConverter.ToDouble(data, 4);
            Box[1] = BitConverter.ToDouble(data, 12);
            Box[2] = BitConverter.ToDouble(data, 20);
            Box[3] = BitConverter.ToDouble(data, 28);

            NumPoints = BitConverter.ToInt32(data, 36);

            // The length check uses 64-bit arithmetic, so a huge stored count cannot wrap around
            // and slip past it. For example, NumPoints 3 needs 40 + 48 = 88 bytes.
            if (NumPoints < 0 || 40 + 16L * NumPoints > data.Length)
                throw new ArgumentException("Point count exceeds the record size.", "data");

            Points = new Point[NumPoints];

            byte[] pointData = new byte[16];

            for (int i = 0; i < NumPoints; i++)
            {
                // Point i starts at 40 + 16*i, so point 2 starts at byte 72. The 16-byte slice
                // sends Point.Read down its untyped X/Y branch.
                Array.Copy(data, 40 + 16 * i, pointData, 0, 16);
                Points[i].Read(pointData);
            }
        }
        public byte[] Write()
        {
            int i;
            int size;
            // NumPoints sets both the buffer size and the loop, so Points must hold at least that
            // many entries. Box must hold four values.
            size = 40 + 16 * NumPoints;

            byte[] arr = new byte[size];
            Array.Copy(BitConverter.GetBytes((int)ShapeType.MultiPoint), 0, arr, 0, 4);
            Array.Copy(BitConverter.GetBytes(Box[0]), 0, arr, 4, 8);
            Array.Copy(BitConverter.GetBytes(Box[1]), 0, arr, 12, 8);
            Array.Copy(BitConverter.GetBytes(Box[2]), 0, arr, 20, 8);
            Array.Copy(BitConverter.GetBytes(Box[3]), 0, arr, 28, 8);
            Array.Copy(BitConverter.GetBytes(NumPoints), 0, arr, 36, 4);
            for (i = 0;i < NumPoints;i++)
            {
                // 2 * (8 * i) equals 16 * i, which matches the offsets Read uses.
                Array.Copy(BitConverter.GetBytes(Points[i].X), 0, arr, 40 + 2 * ( 8 * i), 8);
                Array.Copy(BitConverter.GetBytes(Points[i].Y), 0, arr, 40 + 2 * (8 * i) + 8,8);
            }
            return arr;
        }
    }
}
