using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Mivatix.Common;
using Mivatix.Eldavo;
using Mivatix.Ibs;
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

        // An I/O controller reports its defined events by identifier (CanController hands them to
        // OrExternalEvents): the tractor autosteer switch (2) is the main GO key, whatever input 2 does,
        // and the operator seat switch (21) is the seat event.
        [Fact]
        public void IoControllerEventsReachTheGoKeyAndTheSeatEvent()
        {
            var events = new ExternalEventController(new ExternalEventSettings { AI2High = ExtEventType.GoBck });
            var ioc = new IOController(new IbsNAME(), new IbsMask());
            ioc.DinStatusChanged += events.OnDinStatusChanged_Tractor;
            string raised = "";
            events.ExternalMainGoEvent += (s, on) => raised += "go:" + on + " ";
            events.ExternalAuxGoEvent += (s, on) => raised += "aux:" + on + " ";
            events.OperatorSeatEvent += (s, on) => raised += "seat:" + on + " ";

            foreach (byte id in new byte[] { 2, 21 })
                ioc.Parse(new IbsMessage { DLC = 3, ParameterGroupNumber = new IbsParameterGroupNumber { PDU_Format = 0xFF }, Data = new byte[] { 3, 0x03, (byte)(id << 2 | 1) } });
            Assert.Equal("go:True seat:True ", raised);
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
