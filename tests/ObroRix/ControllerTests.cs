using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Mivatix.Common;
using Mivatix.Crs;
using Mivatix.Veh;
using Mivatix.Lic;
using ObroRix;
using ObroRix.Classes;
using ObroRix.Forms;
using Xunit;

namespace Tests.ObroRix
{
    /// <summary>
    /// The ObroRix start on a copy of the sample settings (027_ObroRix/settings, machine Sample).
    /// </summary>
    [Collection("MIVATIX_ROOT")]
    public class ControllerTests : SampleSettingsRoot
    {
        Controller controller;

        public override void Dispose()
        {
            base.Dispose();
            // its I/O thread would write the board stand-in's outputs, the NMEA output thread would
            // keep the test process alive, the main form's map would render in other tests
            controller?.OrDAC?.Stop();
            controller?.OrNmeaOutput?.Terminate();
            foreach (Form f in Application.OpenForms.OfType<frmMain>().ToArray()) f.Hide();
        }

        [Fact]
        public void StartWithTheSampleSettingsCreatesTheSubControllers()
        {
            controller = new Controller();
            Assert.True(controller.Start(new frmSplash(controller)));
            Assert.Equal(GuidanceType.WheelSteering, controller.OrSettings.ActiveMachine.Guidance.Main);
            Assert.NotNull(controller.OrVehicles.myTractor);
            Assert.NotNull(controller.OrWorkRecorder[2]);
            Assert.NotNull(controller.OrExternalEvents);
            Assert.False(controller.OrLic.Valid);
            Assert.True(File.Exists(Path.Combine(root, "MIVATIX", "Diagnostics", "Debug", "debug.log")));
        }

        [Fact]
        public void WithoutALicenceMainSteeringDoesNotEngage()
        {
            controller = new Controller();
            Assert.True(controller.Start(new frmSplash(controller)));
            Assert.Equal(EngageErrorType.NoLicenseValid, controller.OrNavigation.MainSwitch());
            Assert.False(controller.OrNavigation.Main.Engaged);
        }

        // An implement without its own antenna hangs on the tractor's hitch and takes its heading (the section
        // boom's heading), here driving east.
        [Fact]
        public void AnImplementWithoutAntennaFollowsTheTractor()
        {
            var machine = new MachineSettings();
            machine.Guidance.Main = GuidanceType.WheelSteering;
            machine.Tractor.Offsets.E = 3;
            machine.Implement.Offsets.Cf = 4;
            var vehicles = new VehicleController(machine);
            for (int i = 0; i < 9; i++)
                vehicles.Update(new GpsAntennaData { TOW = 1000 + 100 * i, cPos = new Cartesian(100 + i, 200, 3), Updated = true,
                    PositionFix = true, PVTMode = SolutionType.RTK_Fixed }, new GpsAntennaData(), new InertialData(), new InertialData());
            Assert.Equal(Math.PI / 2, vehicles.myRearImplement.Yaw, 5);
            Assert.Equal(vehicles.myTractor.CRP.X - 4, vehicles.myRearImplement.DRP.X, 4);
        }

        [Fact]
        public void AnUnknownResourceStringIsItsKey()
        {
            Assert.Equal("msgNoSuchKey", Controller.GetResourceString("msgNoSuchKey"));
        }

        [Fact]
        public void WithoutALicenceFileNothingIsActivated()
        {
            var lic = new LicenseManager();
            Assert.False(lic.HasLicenseFile);
            Assert.False(lic.HasActivation(CategoryId.Guidance, GuidanceId.AutoSteering));
        }
    }
}
