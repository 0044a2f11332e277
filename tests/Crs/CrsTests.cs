/*
 * Checks CoordinateConverter against known points and round trips: the RD origin, UTM in two
 * hemispheres, Earth-centred WGS84, Gauss-Krüger against WGS84_in_GK, and a tangent plane with its
 * inverse.
 */
using Mivatix.Common;
using Mivatix.Crs;
using Xunit;

namespace Tests.Crs
{
    public class CrsTests
    {
        static Geodetic Deg(double lat, double lon, double h)
        {
            var g = new Geodetic();
            g.FromDegrees(lat, lon, h);
            return g;
        }

        [Fact]
        public void RdOriginAtAmersfoort()
        {
            // 52°09'22.178" N 5°23'15.500" E is the origin on Bessel 1841; on WGS84 it lies here.
            Cartesian rd = new CoordinateConverter(CoordinateType.RD).Convert(Deg(52.15517440, 5.38720621, 0));
            // A precision of 0 rounds both values to whole metres, so each coordinate may be off
            // by up to half a metre.
            Assert.Equal(155000, rd.X, 0);
            Assert.Equal(463000, rd.Y, 0);
        }

        [Theory]
        [InlineData(52.5, 5.25, 31)]
        [InlineData(-33.9, 18.4, 34)]
        public void UtmAndBack(double lat, double lon, int zone)
        {
            Cartesian utm = new CoordinateConverter(CoordinateType.UTM).Convert(Deg(lat, lon, 0));
            // The zone is passed by hand for the way back; 31 and 34 are the six-degree zones
            // holding 5.25° E and 18.4° E.
            double[] back = CoordinateConverter.UTMToLatLon(utm.X, utm.Y, zone).ToDegrees();
            Assert.Equal(lat, back[0], 6);
            Assert.Equal(lon, back[1], 6);
        }

        [Fact]
        public void Wgs84CartesianSouthWest()
        {
            Cartesian p = new CoordinateConverter(CoordinateType.WGS84).Convert(Deg(-33.9, -18.4, 0));
            Assert.Equal(5028523.786, p.X, 2);
            Assert.Equal(-1672767.222, p.Y, 2);
            Assert.Equal(-3537245.348, p.Z, 2);
        }

        [Fact]
        public void GaussKruegerNearestZone()
        {
            // 7.4 E lies nearer the 6 degree meridian (zone 2) than the 9 degree one (zone 3)
            Cartesian gk = new CoordinateConverter(CoordinateType.DE_GK).Convert(Deg(50, 7.4, 0));
            var reference = new WGS84_in_GK(50, 7.4, 0, "Automatische Ermittlung", "Deutschland Potsdamm 2001");
            Assert.Equal(reference.Rechtswert, gk.X, tolerance: 2);
            Assert.Equal(reference.Hochwert, gk.Y, tolerance: 2);
        }

        [Fact]
        public void TangentPlaneAndBack()
        {
            var crs = new CoordinateConverter(CoordinateType.LTP);
            crs.SetTangentPlane(Deg(-33.9, -18.4, 10));
            Cartesian p = crs.Convert(Deg(-33.901, -18.398, 12));
            // 0.001° south is about 111 m, giving Y -111, so Y points north; 0.002° east at 33.9°
            // S is about 0.002 × 111.3 km × cos 33.9° ≈ 185 m, so X points east.
            Assert.Equal(-111, p.Y, 0);
            Assert.Equal(185, p.X, 0);
            Assert.Equal(new[] { -33.901, -18.398, 12 }, crs.InverseTangentPlane(p).ToDegrees(), new Tol());
        }

        class Tol : System.Collections.Generic.IEqualityComparer<double>
        {
            public bool Equals(double a, double b) { return System.Math.Abs(a - b) < 1e-9; }
            /// <summary>
            /// Every value hashes to 0, so equality rests wholly on the 1e-9 difference in Equals.
            /// </summary>
            public int GetHashCode(double d) { return 0; }
        }
    }
}
