using System;
using Mivatix.Common;
using Mivatix.Crs;
using Mivatix.Veh;
using Xunit;

namespace Tests.Veh
{
    public class VehTests
    {
        [Fact]
        public void TractorPlacesItsReferencePointsFromTheAntennaAndOffsets()
        {
            var tractor = new Tractor { HasGpsAntenna = true };
            var o = tractor.Settings.Offsets;
            o.A = 3; o.B = 0.4f; o.D = 0.5f; o.E = 2; o.Cr = 1; o.Cf = 1.5f; o.L = 2.5f;
            // Driving east at 10 m/s, one fix every 100 ms.
            for (int i = 0; i < 9; i++)
                tractor.Update(new GpsAntennaData { TOW = 1000 + 100 * i, cPos = new Cartesian(100 + i, 200, 3), Updated = true,
                    PositionFix = true, PVTMode = SolutionType.RTK_Fixed }, new InertialData());
            Assert.Equal(Math.PI / 2, tractor.Yaw, 5);
            Assert.Equal(10, tractor.Speed, 3);
            // Last fix at (108, 200, 3). Facing east, "behind" (E, Cr) is -X, ahead (Cf, L) is +X, and the points are shifted
            // D to the left of the antenna, which is north (+Y); NRP lies A below the antenna, the others B above the ground.
            AssertAt(106, 200.5, 0.4, tractor.DRP);
            AssertAt(108, 200.5, 0, tractor.NRP);
            AssertAt(105, 200.5, 0.4, tractor.CRP);
            AssertAt(108.5, 200.5, 0.4, tractor.FrontDRP);

            // The map's tangent plane moves to a field 300 m east and 700 m south, and a fix later the simulator restarts its
            // vehicle at the new origin: neither jump, nor the heading they turn, is driving.
            for (int i = 9; i < 30; i++)
            {
                tractor.Update(new GpsAntennaData { TOW = 1000 + 100 * i, cPos = i < 10 ? new Cartesian(i - 200, 900, 3) : new Cartesian(i - 10, 0, 3),
                    Updated = true, PositionFix = true, PVTMode = SolutionType.RTK_Fixed }, new InertialData());
                Assert.Equal(10, tractor.Speed, 3);
            }
        }

        // A pivot-hitch implement without its own antenna hangs on the tractor's hitch (its CRP): its wheels (DRP)
        // trail Cf behind it. When the tractor, its hitch Cr behind it, starts turning right, the hitch swings
        // left, so the implement first turns left.
        [Fact]
        public void APivotHitchImplementTrailsBehindTheHitchAndSwingsOutOnATurn()
        {
            var tractor = new Tractor { HasGpsAntenna = true };
            tractor.Settings.Offsets.E = 2;
            tractor.Settings.Offsets.Cr = 1;
            var implement = new RearImplement { myTractor = tractor };
            implement.Settings.ConnectionType = ImplementType.PivotHitch;
            implement.Settings.Offsets.Cf = 4;
            // Driving east at 10 m/s, one fix every 100 ms, long enough for the implement to line up.
            for (int i = 0; i < 60; i++)
            {
                tractor.Update(new GpsAntennaData { TOW = 1000 + 100 * i, cPos = new Cartesian(100 + i, 200, 3), Updated = true,
                    PositionFix = true, PVTMode = SolutionType.RTK_Fixed }, new InertialData());
                implement.CRP = tractor.CRP;
                implement.Update();
            }
            Assert.Equal(Math.PI / 2, implement.Yaw, 5);
            Assert.Equal(tractor.CRP.X - 4, implement.DRP.X, 4);

            // The next fix turns the tractor 0.1 rad right at 1 m/s: the implement turns about 0.02 rad left.
            implement.TrailedHeading.Update((float)Math.PI / 2 + 0.1f, 1, tractor.TOW + 100, false, false);
            Assert.InRange(implement.TrailedHeading.Value, Math.PI / 2 - 0.05, Math.PI / 2 - 0.01);
        }

        static void AssertAt(double x, double y, double z, Cartesian p)
        {
            Assert.Equal(x, p.X, 4);
            Assert.Equal(y, p.Y, 4);
            Assert.Equal(z, p.Z, 4);
        }
    }
}
