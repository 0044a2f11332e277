/*
 * glContour is fed a recorded square path until it raises ContourClosed, then saves it as a
 * shapefile. ShapeFile reads the file back, and the test checks that the ring closes, runs
 * clockwise, and matches the square's corners.
 */
using System;
using System.IO;
using System.Linq;
using Mivatix.Crs;
using Mivatix.Gfx;
using Mivatix.Shp;
using Xunit;

namespace Tests.Gfx
{
    public class GfxTests
    {
        [Fact]
        public void ContourOfARecordedSquareIsSavedAsAClockwisePolygon()
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            // A 30 m square driven counter-clockwise (east, north, west, south), a sample every metre.
            double dLat = 1 / 111250.0, dLon = 1 / 68600.0;
            // The function maps whole metres east and north to degrees from 52°N 5°E, using dLat
            // and dLon as degrees per metre.
            Func<int, int, Geodetic> at = (e, n) => { var g = new Geodetic(); g.FromDegrees(52 + n * dLat, 5 + e * dLon, 0); return g; };
            using (var contour = new glContour())
            {
                bool closed = false;
                contour.ContourClosed += (s, e) => closed = true;
                contour.Start(at(0, 0));
                // m / 30 picks the side and m % 30 the metre along it. For example, m = 75 is side
                // 2, d = 15, which gives at(15, 30). The loop stops once the contour closes.
                for (int m = 1; m < 120 && !closed; m++)
                {
                    int side = m / 30, d = m % 30;
                    contour.Add(side == 0 ? at(d, 0) : side == 1 ? at(30, d) : side == 2 ? at(30 - d, 30) : at(0, 30 - d), 1f);
                }
                Assert.True(closed);
                Assert.Equal(0, contour.Save("square", dir));
            }
            var shp = new ShapeFile();
            shp.Load(Path.Combine(dir, "square.shp"));
            Point[] ring = shp.Polygons.Single().Points;
            Assert.Equal(ring[0], ring[ring.Length - 1]);
            double twiceArea = 0; // shoelace: positive for a clockwise ring (x east, y north)
            for (int i = 0; i + 1 < ring.Length; i++)
                twiceArea += (ring[i + 1].X - ring[i].X) * (ring[i + 1].Y + ring[i].Y);
            // The path was driven counter-clockwise, so a positive sum shows that Save wrote the
            // ring in the opposite direction.
            Assert.True(twiceArea > 0);
            Assert.Equal(5, ring.Min(p => p.X), 6);
            Assert.Equal(5 + 30 * dLon, ring.Max(p => p.X), 6);
            Assert.Equal(52, ring.Min(p => p.Y), 6);
            Assert.Equal(52 + 30 * dLat, ring.Max(p => p.Y), 6);
        }
    }
}
