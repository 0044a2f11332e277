/*
 * Keeps a polyline with a Z value per point and converts it to and from a byte layout. The layout
 * holds the Polygon-style header and part indices, X/Y pairs at 16 bytes each, a Z minimum and
 * maximum, then 8 bytes of Z per point. Write produces exactly the size that Read checks for, tags
 * it PolylineZ and derives the Z range from the points.
 */
namespace Mivatix.Shp {
    using System;

    public struct PolylineZ {
        public double[] Box;
        public int NumParts;
        public int NumPoints;
        public int[] Parts;
        public PointZ[] Points;

        /// <summary>
        /// Sizes Parts and Points to the counts and sets Box to four zeros, so the arrays match
        /// what Write indexes.
        /// </summary>
        public PolylineZ(int nParts, int nPoints) {
            NumParts = nParts;
            NumPoints = nPoints;
            Parts = new int[nParts];
            Points = new PointZ[nPoints];
            Box = new double[4];
        }

#region Serialization
        public void Read(byte[] data) {
            ShapeType type = (ShapeType) System.BitConverter.ToInt32(data, 0);

            Box = new double[4];
            Box[0] = System.BitConverter.ToDouble(data, 4);
            Box[1] = System.BitConverter.ToDouble(data, 12);
            Box[2] = System.BitConverter.ToDouble(data, 20);
            Box[3] = System.BitConverter.ToDouble(data, 28);
            NumParts = System.BitConverter.ToInt32(data, 36);
            NumPoints = System.BitConverter.ToInt32(data, 40);

            // The long sums stop huge counts from wrapping; for example, 2 parts and 3 points need
            // 60 + 8 + 72 = 140 bytes.
            if (NumParts < 0 || NumPoints < 0 ||
                60L + 4L * NumParts + 24L * NumPoints > data.Length)
                throw new ArgumentException("Record is shorter than its part and point counts require.", "data");

            Parts = new int[NumParts];
            Points = new PointZ[NumPoints];
            for (int i = 0; i < NumParts; ++i) {
                Parts[i] = System.BitConverter.ToInt32(data, 44 + 4*i);
            }
            byte[] ptBytes = new byte[16];
            for (int i = 0; i < NumPoints; ++i) {
                Array.Copy(data, 44 + 4 * NumParts + 16 * i, ptBytes, 0, 16);
                Points[i].Read(ptBytes);
            }
            int start = 44 + 4 * NumParts;
            // length is where the X/Y block ends and the Z range begins. With 2 parts and 3 points
            // that is 52 + 48 = 100, so Z[0] sits at 116.
            int length = start + (16 * NumPoints);
            int end = length + 16 + 8 * NumPoints;
            double min = System.BitConverter.ToDouble(data, length);
            double max = System.BitConverter.ToDouble(data, length + 8);
            for (int i = 0; i < NumPoints; ++i) {
                Points[i].Z = System.BitConverter.ToDouble(data, length + 16 + i*8);
            }
        }

        public byte[] Write() {
            int i;
            // This equals 60 + 4P + 24N, the size Read requires; NumParts and NumPoints drive it,
            // not the array lengths.
            int rawData_size = 44 + 4 * NumParts + 16 * NumPoints + 16 + 8 * NumPoints;
            byte[] rawData = new byte[rawData_size];

            Array.Copy(System.BitConverter.GetBytes((int) ShapeType.PolylineZ), 0, rawData, 0, 4);

            // Bounding Box
            Array.Copy(System.BitConverter.GetBytes(Box[0]), 0, rawData, 4,  8);
            Array.Copy(System.BitConverter.GetBytes(Box[1]), 0, rawData, 12, 8);
            Array.Copy(System.BitConverter.GetBytes(Box[2]), 0, rawData, 20, 8);
            Array.Copy(System.BitConverter.GetBytes(Box[3]), 0, rawData, 28, 8);

            // Number of Parts
            Array.Copy(System.BitConverter.GetBytes(NumParts), 0, rawData, 36, 4);
            // Number of Points
            Array.Copy(System.BitConverter.GetBytes(NumPoints), 0, rawData, 40, 4);

            for (i = 0; i < NumParts; ++i) {
                Array.Copy(System.BitConverter.GetBytes(Parts[i]), 0, rawData, 44 + 4 * i, 4);
            }
            int start = 44 + 4 * NumParts;
            int zStart = start + 16 * NumPoints;
            // The range is seeded from the first point, or from 0 when there are none, so an empty
            // record stores a Z range of 0 to 0. For example, Z values 5, 2 and 9 give 2 and 9.
            double zMin = NumPoints > 0 ? Points[0].Z : 0;
            double zMax = zMin;
            for (i = 0; i < NumPoints; ++i) {
                Array.Copy(System.BitConverter.GetBytes(Points[i].X), 0, rawData, start + 2 * (8 * i), 8);
                Array.Copy(System.BitConverter.GetBytes(Points[i].Y), 0, rawData, start + 2 * (8 * i) + 8, 8);
                Array.Copy(System.BitConverter.GetBytes(Points[i].Z), 0, rawData, zStart + 16 + 8 * i, 8);
                zMin = Math.Min(zMin, Points[i].Z);
                zMax = Math.Max(zMax, Points[i].Z);
            }
            // Written only after the loop, because the range is known only once every Z has been
            // seen.
            Array.Copy(System.BitConverter.GetBytes(zMin), 0, rawData, zStart, 8);
            Array.Copy(System.BitConverter.GetBytes(zMax), 0, rawData, zStart + 8, 8);
            return rawData;
        }
#endregion
    }
}
