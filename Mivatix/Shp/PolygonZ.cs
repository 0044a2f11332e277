/*
 * Keeps a polygon with a Z value per point. Read parses a layout that holds the Polygon header and
 * part indices, then 16-byte X/Y pairs, a 16-byte Z range and 8 bytes of Z per point. Write emits
 * the shorter X/Y-only Polygon layout. The properties repeat the Polygon tests on X and Y, with
 * Parts marking where rings begin.
 */
namespace Mivatix.Shp {
    using System;

    public struct PolygonZ {
        public double[] Box;
        public int      NumParts;
        public int      NumPoints;
        public int[]    Parts;
        public PointZ[] Points;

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

            // X/Y pairs take 16 bytes per point, then come the 16-byte Z range and 8 bytes of Z
            // per point, as in PolylineZ.
            if (NumParts < 0 || NumPoints < 0 ||
                60L + 4L * NumParts + 24L * NumPoints > data.Length)
                throw new ArgumentException("Record is shorter than its part and point counts require.", "data");

            // Once the check has passed, every offset read below lies inside data; for example, 1
            // part and 4 points need 60 + 4 + 96 = 160 bytes. The long arithmetic in the check
            // stops huge counts from wrapping past int.
            Parts = new int[NumParts];
            Points = new PointZ[NumPoints];
            for (int i = 0; i < NumParts; ++i) {
                Parts[i] = System.BitConverter.ToInt32(data, 44 + 4 * i);
            }
            byte[] ptBytes = new byte[16];
            for (int i = 0; i < NumPoints; ++i) {
                // Read takes X and Y from the 16 bytes; Z follows the X/Y block and its Z range.
                Array.Copy(data, 44 + 4 * NumParts + 16 * i, ptBytes, 0, 16);
                Points[i].Read(ptBytes);
                // The offset is the end of the X/Y block (44 + 4P + 16N) plus 16 for the Z range.
                // For P = 1 and N = 4, Z[0] sits at 128 and Z[3] at 152, ending at byte 160. The Z
                // range itself is not read.
                Points[i].Z = System.BitConverter.ToDouble(data, 60 + 4 * NumParts + 16 * NumPoints + 8 * i);
            }
        }

        /// <summary>
        /// The size and the loops follow NumParts and NumPoints, not the array lengths, so Box
        /// needs 4 entries and Parts and Points need at least as many items as the counts.
        /// </summary>
        public byte[] Write() {
            int i;
            // 16 bytes per point: the record is written as a plain Polygon (X, Y), without Z.
            int rawData_size = 44 + 4 * NumParts + 16 * NumPoints;
            byte[] rawData = new byte[rawData_size];

            Array.Copy(System.BitConverter.GetBytes((int) ShapeType.Polygon), 0, rawData, 0, 4);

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
            // Point i's X is at start + 16i, and its Y is 8 bytes later.
            int start = 44 + 4 * NumParts;
            for (i = 0; i < NumPoints; ++i) {
                Array.Copy(System.BitConverter.GetBytes(Points[i].X), 0, rawData, start + 2 * (8 * i), 8);
                Array.Copy(System.BitConverter.GetBytes(Points[i].Y), 0, rawData, start + 2 * (8 * i) + 8, 8);
            }
            return rawData;
        }
        #endregion

        #region Attributes
        /// <summary>
        /// Same signed-area test as Polygon; Z is ignored.
        /// </summary>
        public bool IsClockwise {
            get {
                PointZ A, B, C;
                double sum = 0;

                // With no points the loop does not run, so the modulo never divides by zero and
                // the result is true.
                for (int i = 0; i < NumPoints; ++i) {
                    int idx1 = (i + 1) % NumPoints;
                    int idx2 = (i + 2) % NumPoints;

                    A = Points[i];
                    B = Points[idx1];
                    C = Points[idx2];

                    sum += (B.X - A.X) * (B.Y + A.Y);
                }
                return sum >= 0;
            }
        }

        /// <summary>
        /// Runs the same edge-pair test as Polygon.IsSelfintersecting on X and Y only; Z never
        /// enters it.
        /// </summary>
        public bool IsSelfintersecting {
            get {
                PointZ[] PT = new PointZ[4];
                for (int i = 0; i < NumPoints - 1; ++i) {
                    // Skips the pair whose end point i+1 starts a ring other than the first
                    // (IndexOf > 0), so the jump between rings is not treated as an edge.
                    if (Array.IndexOf(Parts, i + 1) > 0) continue;
                    PT[0] = Points[i];
                    PT[1] = Points[i + 1];
                    for (int j = i + 2; j < NumPoints - 1; ++j) {
                        if (Array.IndexOf(Parts, j + 1) > 0) continue;
                        PT[2] = Points[j];
                        PT[3] = Points[j + 1];

                        // d is the cross product of the two edge directions; a and b give where
                        // the crossing falls as fractions along the first and the second edge.
                        double d = (PT[3].Y - PT[2].Y) * (PT[1].X - PT[0].X) - (PT[3].X - PT[2].X) * (PT[1].Y - PT[0].Y);
                        double a = (PT[3].X - PT[2].X) * (PT[0].Y - PT[2].Y) - (PT[3].Y - PT[2].Y) * (PT[0].X - PT[2].X);
                        a /= d;
                        double b = (PT[1].X - PT[0].X) * (PT[0].Y - PT[2].Y) - (PT[1].Y - PT[0].Y) * (PT[0].X - PT[2].X);
                        b /= d;

                        if (d == 0) {
                            System.Diagnostics.Debug.WriteLine("Parallel");
                        }
                        if (d == a && a == b) {
                            System.Diagnostics.Debug.WriteLine("Colline");
                        }
                        // Only a crossing strictly inside both edges counts. When d is 0 the
                        // divisions give infinity or NaN, which fail these tests, so parallel
                        // edges never count.
                        if (a > 0 && a < 1)
                            if (b > 0 && b < 1)
                                return true;
                    }
                }
                return false;
            }
        }
        #endregion
    }
}
