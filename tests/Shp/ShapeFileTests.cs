/*
 * Round-trips shapefile data through disk and checks it comes back unchanged. The first test
 * builds points, polylines and polygons in memory, saves each kind to its own .shp file in a fresh
 * temp folder, reloads them into a second ShapeFile and compares, then does the same for a dBase
 * table. The other tests read a PolygonZ record, check ring-aware self-intersection and read a
 * number wider than Int32.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Mivatix.Shp;
using Xunit;

namespace Tests.Shp
{
    public class ShapeFileTests
    {
        /// <summary>
        /// Pairs a flat x,y list into points: P(1, 2, 4, -3) gives (1,2) and (4,-3), and an odd
        /// trailing value is dropped by the integer division.
        /// </summary>
        static Point[] P(params double[] xy) => Enumerable.Range(0, xy.Length / 2).Select(i => new Point(xy[2 * i], xy[2 * i + 1])).ToArray();
        /// <summary>
        /// Struct equality compares array fields by reference, so the arrays are boxed into an
        /// object array for xUnit to compare by content.
        /// </summary>
        static object[] Rec(double[] box, int[] parts, Point[] points) => new object[] { box, parts, points };

        [Fact]
        public void PointsPolylinesPolygonsAndDbaseTableLoadBackAsSaved()
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            var shp = new ShapeFile();
            shp.Points.AddRange(P(1, 2, 4, -3));
            // The second shape reaches past the first one's box, so the file box grows while saving.
            var rings = new[] { P(0, 0, 1, 1, 0, 1, 1, 0), P(5, 5, 6, 5, 6, 6) };
            var parts = new[] { new[] { 0, 2 }, new[] { 0 } };
            for (int i = 0; i < 2; i++)
            {
                // Box order is Xmin, Ymin, Xmax, Ymax: {0,0,1,1} for the first ring and {5,5,6,6}
                // for the second.
                var box = new double[] { rings[i].Min(p => p.X), rings[i].Min(p => p.Y), rings[i].Max(p => p.X), rings[i].Max(p => p.Y) };
                shp.Polylines.Add(new Polyline { Box = box, NumParts = parts[i].Length, NumPoints = rings[i].Length, Parts = parts[i], Points = rings[i] });
                // The polygon gets its own copy of the box array, so the two shapes share no Box
                // array.
                shp.Polygons.Add(new Polygon { Box = (double[])box.Clone(), NumParts = parts[i].Length, NumPoints = rings[i].Length, Parts = parts[i], Points = rings[i] });
            }
            shp.SavePointFile(dir, "pt");
            shp.SavePolylineFile(dir, "ln");
            shp.SavePolygonFile(dir, "pg");

            var back = new ShapeFile();
            back.Load(Path.Combine(dir, "pt.shp"));
            back.Load(Path.Combine(dir, "ln.shp"));
            // The type is checked between loads because the next Load is of another shape type.
            Assert.Equal(ShapeType.Polyline, back.FileHeader.Type);
            back.Load(Path.Combine(dir, "pg.shp"));
            Assert.Equal(ShapeType.Polygon, back.FileHeader.Type);
            // The file box spans both shapes: mins 0,0 from the first and maxes 6,6 from the
            // second.
            Assert.Equal(new double[] { 0, 0, 6, 6 }, new[] { back.FileHeader.Xmin, back.FileHeader.Ymin, back.FileHeader.Xmax, back.FileHeader.Ymax });
            Assert.Equal(shp.Points, back.Points);
            Assert.Equal(shp.Polylines.Select(l => Rec(l.Box, l.Parts, l.Points)), back.Polylines.Select(l => Rec(l.Box, l.Parts, l.Points)));
            Assert.Equal(shp.Polygons.Select(g => Rec(g.Box, g.Parts, g.Points)), back.Polygons.Select(g => Rec(g.Box, g.Parts, g.Points)));

            var dbf = new DbaseFile { Fields = new[] { new DbaseFile.FieldDescriptor("NAME", "C", 5, 0), new DbaseFile.FieldDescriptor("RATE", "N", 3, 0) } };
            // Each record is one deletion-flag byte (a space) then the fields at their widths: 1 +
            // 5 + 3 = 9 characters.
            foreach (string s in new[] { " Alpha 12", " Beta  -7" })
                dbf.Records.Add(new DbaseFile.Record { RecordData = Encoding.ASCII.GetBytes(s) });
            dbf.Save(dir, "pg");
            var table = new DbaseFile();
            table.Load(Path.Combine(dir, "pg.dbf"));
            Assert.Equal("RATE", table.Fields[1].FieldName);
            // Text comes back trimmed to "Alpha", and the padded numbers parse to ints.
            Assert.Equal(new object[] { "Alpha", "Beta" }, table.GetRecords(0));
            Assert.Equal(new object[] { 12, -7 }, table.GetRecords(1));
        }

        [Fact]
        public void PolygonZRecordReadsItsZValues()
        {
            // A PolygonZ record has the PolylineZ layout: X/Y pairs, then the Z range and one Z per point.
            var pts = new[] { new PointZ(0, 0, 10.5, 0), new PointZ(1, 0, 11, 0), new PointZ(1, 1, 12.25, 0), new PointZ(0, 0, 10.5, 0) };
            byte[] rec = new PolylineZ { Box = new double[] { 0, 0, 1, 1 }, NumParts = 1, NumPoints = 4, Parts = new[] { 0 }, Points = pts }.Write();
            // Only the leading shape type differs, so the PolylineZ bytes are retyped to be read
            // as a PolygonZ.
            BitConverter.GetBytes((int)ShapeType.PolygonZ).CopyTo(rec, 0);
            var g = new PolygonZ();
            g.Read(rec);
            Assert.Equal(pts, g.Points);
        }

        [Fact]
        public void PolygonWithAHoleIsNotSelfintersectingUnlessItsRingsCross()
        {
            // The step from the outer ring's last point (0,5) to the hole's first (8,5) is no edge.
            Point[] outer = P(0, 5, 0, 10, 10, 10, 10, 0, 0, 0, 0, 5);
            // Parts {0, 6} starts the hole at point 6, and its 2..8 square lies inside the 0..10
            // outer ring.
            var holed = new Polygon { NumParts = 2, NumPoints = 12, Parts = new[] { 0, 6 }, Points = outer.Concat(P(8, 5, 8, 2, 2, 2, 2, 8, 8, 8, 8, 5)).ToArray() };
            // This hole reaches x = 12, so its edge (8,2)-(12,2) crosses the outer edge
            // (10,10)-(10,0) at (10,2).
            var crossed = new Polygon { NumParts = 2, NumPoints = 12, Parts = new[] { 0, 6 }, Points = outer.Concat(P(8, 5, 8, 2, 12, 2, 12, 8, 8, 8, 8, 5)).ToArray() };
            Assert.False(holed.IsSelfintersecting);
            Assert.True(crossed.IsSelfintersecting);
            var holedZ = new PolygonZ { NumParts = 2, NumPoints = 12, Parts = holed.Parts, Points = holed.Points.Select(p => new PointZ(p.X, p.Y, 0, 0)).ToArray() };
            Assert.False(holedZ.IsSelfintersecting);
        }

        [Fact]
        public void AWholeNumberBeyondInt32ReadsBackAsItsValue()
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            var dbf = new DbaseFile { Fields = new[] { new DbaseFile.FieldDescriptor("PARCEL", "N", 10, 0) } };
            // 1 flag byte + width 10 = 11 characters, and 3000000000 is above Int32.MaxValue
            // (2147483647).
            foreach (string s in new[] { "         42", " 3000000000" })
                dbf.Records.Add(new DbaseFile.Record { RecordData = Encoding.ASCII.GetBytes(s) });
            dbf.Save(dir, "ids");
            var table = new DbaseFile();
            table.Load(Path.Combine(dir, "ids.dbf"));
            object[] ids = table.GetRecords(0);
            // The small value must be a boxed int to equal 42, while the large one is only checked
            // by its value.
            Assert.Equal(42, ids[0]);
            Assert.Equal(3000000000L, Convert.ToInt64(ids[1]));
        }
    }
}
