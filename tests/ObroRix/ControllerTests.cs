using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Mivatix.Common;
using ObroRix;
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

        [Fact]
        public void AnUnknownResourceStringIsItsKey()
        {
            Assert.Equal("msgNoSuchKey", Controller.GetResourceString("msgNoSuchKey"));
        }
    }
}
