/*
 * Keeps one polygon record (its bounding box, ring start indices and X/Y points) and converts it
 * to and from a flat byte layout. The layout is a 4-byte shape code, four box doubles from offset
 * 4, the part and point counts at 36 and 40, then 4 bytes per part index and 16 per point. Read
 * fills every field from that layout and Write rebuilds it, tagged Polygon. The two properties
 * work on Points as loaded or set, with Parts marking where rings begin.
 */
namespace Mivatix.Shp {
    using System;

    public struct Polygon {
        public double[] Box;
        public int      NumParts;
        public int      NumPoints;
        public int[]    Parts;
        public Point[]  Points;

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

            // The sizes are summed in long so that huge counts cannot wrap past int; for example,
            // 1 part and 4 points need 44 + 4 + 64 = 112 bytes. A record under 44 bytes fails
            // earlier, in the BitConverter reads above.
            if (NumParts < 0 || NumPoints < 0 ||
                44L + 4L * NumParts + 16L * NumPoints > data.Length)
                throw new ArgumentException("Record is shorter than its part and point counts require.", "data");

            Parts = new int[NumParts];
            Points = new Point[NumPoints];
            for (int i = 0; i < NumParts; ++i)
                Parts[i] = System.BitConverter.ToInt32(data, 44 + 4 * i);

            byte[] ptBytes = new byte[16];
            for (int i = 0; i < NumPoints; ++i) {
                Array.Copy(data, 44 + 4 * NumParts + 16 * i, ptBytes, 0, 16);
                Points[i].Read(ptBytes);
            }
        }

        /// <summary>
        /// The size and the loops follow NumParts and NumPoints, not the array lengths, so Box
        /// needs 4 entries and Parts and Points need at least as many items as the counts. Bytes
        /// come out in the machine's order, as BitConverter gives them.
        /// </summary>
        public byte[] Write() {
            int i;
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
            // Point i's X lies at start + 16i and its Y 8 bytes later; with 2 parts, point 3
            // starts at 52 + 48 = 100.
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
        /// Sums the edges' signed area (shoelace, positive when clockwise with Y up); a zero sum
        /// counts as clockwise. Rings in Parts are not separated, and with no points the sum is 0,
        /// so the result is true.
        /// </summary>
        public bool IsClockwise {
            get {
                Point A, B, C;
                double sum = 0;

                for (int i = 0; i < NumPoints; ++i) {
                    int idx1 = (i + 1) % NumPoints;
                    int idx2 = (i + 2) % NumPoints;

                    A = Points[i];
                    B = Points[idx1];
                    C = Points[idx2];

                    // Each edge adds its X step times the sum of its two Y values. For (0,0),
                    // (0,1), (1,1), (1,0) the edges add 0, 2, 0 and 0, so the sum is 2 and the
                    // ring counts as clockwise.
                    sum += (B.X - A.X) * (B.Y + A.Y);
                }
                return sum >= 0;
            }
        }

        /// <summary>
        /// Tests each edge against every later edge that is not its direct neighbour; the edge from
        /// the last point back to the first is not tested, nor the step from one ring in Parts to the
        /// next, which is no edge.
        /// </summary>
        public bool IsSelfintersecting {
            get {
                Point[] PT = new Point[4];
                for (int i = 0; i < NumPoints - 1; ++i) {
                    // IndexOf > 0 holds when point i+1 opens a ring other than the first one
                    // listed; with Parts {0, 5}, the pair from point 4 to point 5 is skipped.
                    if (Array.IndexOf(Parts, i + 1) > 0) continue;
                    PT[0] = Points[i];
                    PT[1] = Points[i + 1];
                    for (int j = i + 2; j < NumPoints - 1; ++j) {
                        if (Array.IndexOf(Parts, j + 1) > 0) continue;
                        PT[2] = Points[j];
                        PT[3] = Points[j + 1];

                        // d is the cross product of the two edge directions; a and b place the
                        // crossing along PT[0]-PT[1] and along PT[2]-PT[3], as fractions of each
                        // edge.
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
                        // The bounds are strict, so edges that meet only at an end do not count,
                        // and when d is 0 the divisions above gave infinity or NaN, which fail
                        // both tests. Example: (0,0)-(2,2) against (0,2)-(2,0) gives d = -8 and a
                        // = b = 0.5, so the result is true.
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
