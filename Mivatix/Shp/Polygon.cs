/*
 * Reads and writes the body of a polygon record. The layout is a 4-byte type, four box doubles at
 * bytes 4 to 35, the part count at 36 and the point count at 40. A table of 4-byte part entries
 * starts at 44, and the 16-byte X/Y points follow that table. Read checks both counts against the
 * buffer before it allocates. Write produces the same layout with the type fixed to Polygon, so
 * the constructor or Read must set up the arrays first.
 */
using System;
using System.Text;

namespace Mivatix.Shp
{
    public struct Polygon
    {
        public double[] Box;
        public int NumParts;
        public int NumPoints;
        public int[] Parts;
        public Point[] Points;
        /// <summary>
        /// Allocates the arrays to match the counts so that a caller can fill Parts, Points and Box
        /// before calling Write. Box starts as four zeros.
        /// </summary>
        public Polygon(int nParts, int nPoints)
        {
            NumParts = nParts;
            NumPoints = nPoints;
            Parts = new int[nParts];
            Points = new Point[nPoints];
            Box = new double[4];
        }
        public void Read(byte[] data)
        {
            ShapeType type = (ShapeType)BitConverter.ToInt32(data, 0);
            Box = new double[4];
            Box[0] = BitConverter.ToDouble(data, 4);
            Box[1] = BitConverter.ToDouble(data, 12);
            Box[2] = BitConverter.ToDouble(data, 20);
            Box[3] = BitConverter.ToDouble(data, 28);

            NumParts = BitConverter.ToInt32(data, 36);
            NumPoints = BitConverter.ToInt32(data, 40);

            // The check uses 64-bit arithmetic so large counts cannot overflow. For example, 2
            // parts and 10 points need 44 + 8 + 160 = 212 bytes.
            if (NumParts < 0 || NumPoints < 0 || 44 + 4L * NumParts + 16L * NumPoints > data.Length)
                throw new ArgumentException("Part or point count exceeds the record size.", "data");

            Parts = new int[NumParts];
            Points = new Point[NumPoints];

            int i;

            byte[] pointData = new byte[16];

            for (i = 0;i < NumParts;i++)
                Parts[i] = BitConverter.ToInt32(data, 44 + 4 * i);

            for (i = 0;i < NumPoints;i++)
            {
                // Points start right after the part table. With 2 parts, point 0 starts at byte 52
                // and point 1 at byte 68.
                Array.Copy(data, 44 + 4 * NumParts + 16 * i, pointData, 0,16);
                Points[i].Read(pointData);
            }
        }
        public byte[] Write()
        {
            int i;
            int size;
            // NumParts and NumPoints drive both the size and the loops, so Parts and Points must
            // hold at least that many entries. Box must hold four values.
            size = 44 + 4 * NumParts + 16 * NumPoints;

            byte[] arr = new byte[size];
            Array.Copy(BitConverter.GetBytes((int)ShapeType.Polygon), 0, arr, 0, 4);
            Array.Copy(BitConverter.GetBytes(Box[0]), 0, arr, 4, 8);
            Array.Copy(BitConverter.GetBytes(Box[1]), 0, arr, 12, 8);
            Array.Copy(BitConverter.GetBytes(Box[2]), 0, arr, 20, 8);
            Array.Copy(BitConverter.GetBytes(Box[3]), 0, arr,28, 8);
            Array.Copy(BitConverter.GetBytes(NumParts), 0, arr, 36, 4);
            Array.Copy(BitConverter.GetBytes(NumPoints), 0, arr, 40, 4);

            for (i = 0;i < NumParts;i++)
             Array.Copy(BitConverter.GetBytes(Parts[i]), 0,arr, 44 + 4 * i, 4);
            // size is reused here as the byte offset where the point data begins.
            size = 44 + 4 * NumParts;
            for (i = 0;i < NumPoints;i++)
            {
                Array.Copy(BitConverter.GetBytes(Points[i].X), 0, arr, size + 2 * ( 8 * i), 8);
                Array.Copy(BitConverter.GetBytes(Points[i].Y), 0, arr, size + 2 * (8 * i) + 8,8);
            }
            return arr;
        }
    }
}
