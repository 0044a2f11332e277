using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Mivatix.Common;
using Mivatix.Das;
using Mivatix.Lic;
using ObroRix;
using ObroRix.Forms;
using ObroRix.UserControls;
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

        // A Viper4+ terminal (its board in system.xml): the diagnostics page's remote-support tab
        // connects to the remote-support service and shows its state.
        [Fact]
        public void RemoteSupportTabOfAViper4PlusTerminalShowsTheServiceState()
        {
            string system = Path.Combine(root, "MIVATIX", "Settings", "system.xml");
            File.WriteAllText(system, File.ReadAllText(system).Replace("<DasBoard>Ax10410</DasBoard>", "<DasBoard>Viper4Plus</DasBoard>"));
            controller = new Controller { OrSettings = new SettingsController(), OrDebug = new Mivatix.Dbg.EventTrace(Path.GetTempFileName()) };
            Assert.True(controller.OrSettings.Load(new System.Collections.Generic.List<SettingsErrorHandler.SettingsError>(), null, SettingsController.SettingsType.System));
            controller.OrDAC = new DasController(controller.OrSettings.ActiveSystem.DasBoard);
            var handler = new IceService.IceHandler();
            handler.requestRemoteSupport(800, 480);
            var listener = new TcpListener(IPAddress.Loopback, 9090);
            listener.Start();
            new Thread(() => IceService.Program.Serve(listener, handler)) { IsBackground = true }.Start();
            try
            {
                using (var uc = new ucDiagnostics(controller))
                {
                    Func<string, object> field = name => typeof(ucDiagnostics).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(uc);
                    Action<string> call = name => typeof(ucDiagnostics).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(uc, new object[] { uc, EventArgs.Empty });
                    call("ucDiagnostics_Load");
                    Assert.True(((Button)field("btnTab4")).Enabled);
                    call("btnTab4_Click");
                    Assert.True(SpinWait.SpinUntil(() => { call("tmrUpdate_Tick"); return ((Label)field("lblRSStatus")).Text == "SUPPORT_ACTIVE"; }, 5000));
                    Assert.Equal(handler.remoteSupportStatus().Session_id, ((Label)field("lblRSSessionId")).Text);
                }
            }
            finally
            {
                listener.Stop();
            }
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
