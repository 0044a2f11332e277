using System;
using System.IO;
using System.Linq;
using System.Threading;
using Mivatix.Common;
using Mivatix.Crs;
using Mivatix.Das;
using Mivatix.Nav;
using Xunit;

namespace Tests.Nav
{
    public class NavTests
    {
        [Fact]
        public void StraightGuidanceGivesTheLateralAndHeadingErrorBesideAnABLine()
        {
            // A-B runs north; the vehicle stands 1.5 m east of it, its carrot 5 m ahead.
            var g = new StraightGuidance { Swath = new[] { new Cartesian(0, 0), new Cartesian(0, 100) }, Heading = 0.1f };
            g.Update(new Cartesian(1.5, 50), new Cartesian(1.5, 55), AntennaType.Main);
            Assert.True(g.AtoB);
            Assert.Equal(1.5, g.OffTrackError, 6);
            Assert.Equal(-0.1, g.OffTrackHeading3, 6);
            Assert.Equal(-Math.Atan(1.5 / 5), g.OffTrackHeading, 6);

            // Driving B to A the same spot lies on the other side of travel.
            g.Heading = (float)Math.PI;
            g.Update(new Cartesian(1.5, 50), new Cartesian(1.5, 45), AntennaType.Main);
            Assert.False(g.AtoB);
            Assert.Equal(-1.5, g.OffTrackError, 6);
        }

        [Fact]
        public void CurveGuidanceFollowsTheCurveIndex()
        {
            var g = new CurveGuidance { Swath = new[] { new Cartesian(0, 0), new Cartesian(0, 10), new Cartesian(10, 10) } };
            int changes = 0;
            g.CurveIndexChanged += (s, isMain) => changes++;
            g.Update(new Cartesian(0.5, 5), new Cartesian(0.5, 8), true);
            Assert.Equal(0, changes);
            Assert.Equal(0.5, g.OffTrackError, 6);

            // On the second segment, heading east, 1 m south of it (right of travel).
            g.Heading = (float)(Math.PI / 2);
            g.Update(new Cartesian(5, 9), new Cartesian(8, 9), true);
            Assert.Equal(1, changes);
            Assert.Equal(1.0, g.OffTrackError, 6);
        }

        // Right after the first point of a curve or contour is recorded the swath holds one point.
        [Fact]
        public void GuidanceOnASwathOfOnePointGivesNoError()
        {
            var curve = new CurveGuidance { Swath = new[] { new Cartesian(0, 0) } };
            curve.Update(new Cartesian(0.5, 5), new Cartesian(0.5, 8), true);
            Assert.Equal(0, curve.OffTrackError);
            var contour = new ContourGuidance { Swath = new[] { new Cartesian(0, 0) } };
            contour.Update(new Cartesian(0.5, 5), new Cartesian(0.5, 8), true);
            Assert.Equal(0, contour.OffTrackError);
        }

        // A closed 10 m square (north, east, south, west). The look-ahead point walks past the next
        // segment at a corner, or back past the previous one when driving against the contour; its
        // foot point lies on the segment it walked to.
        [Fact]
        public void ContourGuidanceOldProjectsTheLookAheadOntoTheSegmentItWalkedTo()
        {
            var g = new ContourGuidance_old(new Cartesian()) { Coordinates = new[] { new Cartesian(0, 0), new Cartesian(0, 10), new Cartesian(10, 10), new Cartesian(10, 0), new Cartesian(0, 0) } };
            g.Update(new Cartesian(9, 9.5), (float)(Math.PI / 2), 0);
            Assert.Equal(10, g.VehicleNavPosProjection.X, 4);
            Assert.Equal(9.5, g.VehicleNavPosProjection.Y, 4);

            g.TranslationDistance = 15;
            g.Update(new Cartesian(2, 9), (float)Math.PI, 0);
            Assert.Equal(2, g.VehicleNavPosProjection.X, 4);
            Assert.Equal(0, g.VehicleNavPosProjection.Y, 4);
        }

        // The same square; 1 m east of its north-going west side is right of travel heading north.
        [Fact]
        public void ContourGuidanceOldGivesTheOffTrackErrorRightOfTravel()
        {
            var g = new ContourGuidance_old(new Cartesian()) { Coordinates = new[] { new Cartesian(0, 0), new Cartesian(0, 10), new Cartesian(10, 10), new Cartesian(10, 0), new Cartesian(0, 0) } };
            // Heading just west of north (near 2 pi) against the side's heading 0.
            g.Update(new Cartesian(1, 5), -0.01f, 0);
            Assert.Equal(1, g.OffTrackError, 2);

            // A 1 m center offset lies right of travel: west when driving south on the same side.
            g.CenterOffset = 1;
            g.Update(new Cartesian(0, 5), (float)Math.PI, 0);
            Assert.Equal(-1, g.VehiclePosAfterIns.X, 4);
            Assert.Equal(1, g.OffTrackError, 4);
        }

        static ControllerSettings Sets()
        {
            var s = new ControllerSettings();
            s.Parameters[0] = new ControllerSettings.Set { Speed = 2, PGain = 1 };
            s.Parameters.Add(new ControllerSettings.Set { Speed = 10, PGain = 3 });
            return s;
        }

        [Fact]
        public void PidControllerOutputUsesTheParameterSetOfTheSpeed()
        {
            var pid = new PidController(Sets());
            pid.Reset();
            Assert.Equal(1.5f, pid.Update(0.5f, 5f), 4);
            Assert.Equal(1, pid.ActiveSet);
            pid.Reset();
            Assert.Equal(0.5f, pid.Update(0.5f, 1f), 4);
            Assert.Equal(0, pid.ActiveSet);
            pid.Reset();
            Assert.Equal(PidController.MAX_OUTPUT, pid.Update(5f, 5f), 4);
        }

        [Fact]
        public void PidControllerSteersOnTheNewErrorAtZeroSpeed()
        {
            var pid = new PidController(Sets()) { EnableZeroSpeedSteering = true };
            pid.Reset();
            Assert.Equal(0.5f, pid.Update(0.5f, 0f), 4);
        }

        // Proportional side shift with the default gain 1: MaxInputError (50 %) gives the full half
        // range, so an error of 5 % moves the 0..10 V valve 0.5 V left of its 5 V centre.
        [Fact]
        public void SideShiftPropSteeringIsProportionalToTheError()
        {
            var settings = new SideShiftSettings { Type = SteeringType.Prop, AnalogOutRange = 10 };
            var ss = new SideShiftSteering(settings, new DasController(BoardType.Ax10410));
            ss.Engage();
            ss.Update(0.05f, 5f, false);
            Assert.Equal(4.5f, ss.ValveOutput, 3);
        }

        // On the Ax10410 board of the axDrv32 stand-in (stubs/axdrv32), driven by DasController's control loop.
        [Fact]
        public void WheelSteeringWritesAValveOutputAndStopsWhenDisengaged()
        {
            string state = Path.GetTempFileName();
            File.WriteAllText(state, "AI 0 0 2.5 0 0 0 0 0\n");
            Environment.SetEnvironmentVariable("AXDRV_STATE", state);
            var das = new DasController(BoardType.Ax10410);
            das.Start();
            try
            {
                var cfg = new ControlUnitSettings { controllerCfg = Sets() };
                cfg.sensorCfg.Valid = true;
                cfg.manifoldCfg = new ManifoldSettings { Valid = true, MinLeft = 2, MaxLeft = 8, MinRight = 2, MaxRight = 8 };
                var ws = new WheelSteering(cfg, das);
                ws.WheelController.inputChannel = AI.WHEEL;
                ws.WheelController.outputChannel = AO.VALVE1;
                ws.WheelController.leftRightChannel = DO.STLEFT;
                ws.WheelController.enableChannel = DO.UNLOCK;
                das.WheelUnit = ws.WheelController;
                Func<string> ao = () => File.ReadAllLines(state).FirstOrDefault(l => l.StartsWith("AO"));

                ws.Engage();
                Assert.True(ws.Engaged);
                // Error 2 at 5 km/h (gain 3): output -6 of 10 sets the wheel 1.2 V left of centre; the valve
                // opens 1.2 / 10 of its 2..8 V range to the left.
                ws.Update(2f, 5f, false);
                Assert.Equal(1.3f, ws.DesiredSensorValue, 4);
                Assert.True(SpinWait.SpinUntil(() => ao() == "AO 2.72 0", 3000), ao());

                ws.Disengage();
                Assert.False(ws.Engaged);
                Assert.True(SpinWait.SpinUntil(() => ao() == "AO 0 0", 3000), ao());
            }
            finally
            {
                das.DOut(DO.STLEFT, false); // the stand-in keeps its outputs for the next board
                das.Stop();
            }
        }
    }
}
