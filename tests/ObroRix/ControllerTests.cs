using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Mivatix.Common;
using Mivatix.Crs;
using Mivatix.Das;
using Mivatix.Eldavo;
using Mivatix.Gps;
using Mivatix.Ibs;
using Mivatix.Veh;
using ObroRix;
using ObroRix.Classes;
using ObroRix.Forms;
using ObroRix.UserControls;
using Tests.Gps;
using Xunit;

namespace Tests.ObroRix
{
    /// <summary>
    /// The ObroRix start on a copy of the sample settings (ObroRix/settings, machine Sample).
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
            // ActiveSystem.Beeper (on unless set off): ucSystemConfig's box and the beeps follow it
            Assert.True(controller.OrDAC.HasBeeper);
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

        // L1 held 2 s: a machine setting changed on a screen is in the machine file afterwards, and the
        // operation worked comes back at the next start with its coverage. Terminate ends the process,
        // so a second runner starts ObroRix on this test's settings and ends it, also while the outdoor
        // sensor of the machine file sends nothing (on a pty of its own: the restart here would read
        // another test's port).
        [Fact]
        public void TerminateSavesTheMachineSettingsAndTheCoverage()
        {
            string childRoot = Environment.GetEnvironmentVariable("TERMINATE_ROOT");
            if (childRoot != null)
            {
                Environment.SetEnvironmentVariable("MIVATIX_ROOT", childRoot);
                MivatixEnvironment.MachineSettingsFolder = Path.Combine(MivatixEnvironment.GetFolderPath(MivatixEnvironment.SpecialFolders.SettingsFolder), "Sample");
                controller = new Controller();
                Assert.True(controller.Start(new frmSplash(controller)));
                controller.OrSettings.ActiveMachine.Nmea2.Baudrate = 115200;
                FixBesideTheSampleField(controller);
                var screen = new ucCreateOperation(controller);
                ((TextBox)typeof(ucCreateOperation).GetField("txtName", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(screen)).Text = "Rolling";
                Assert.True(screen.L2_MouseUp());
                Assert.True(controller.OrFields.Update());
                Assert.Equal(1, controller.OrFields.CoverageSampleCount);
                controller.Terminate(Keys.None);
            }
            Process socat = GpsTests.PtyPair(78);
            SettingsController settings = loadSettings();
            settings.ActiveMachine.WeatherSensor.Type = ExtSensorType.Aviosys;
            settings.ActiveMachine.WeatherSensor.Port = "/dev/ttyUSB78";
            settings.SaveMachineSettings(true);
            var info = new ProcessStartInfo("mono", $"\"{Environment.GetCommandLineArgs()[0]}\" \"{GetType().Assembly.Location}\" -noappdomain -method {GetType().FullName}.{nameof(TerminateSavesTheMachineSettingsAndTheCoverage)}") { UseShellExecute = false, RedirectStandardOutput = true };
            info.EnvironmentVariables["TERMINATE_ROOT"] = root;
            using (Process runner = Process.Start(info))
            {
                bool ended = runner.WaitForExit(30000);
                if (!ended) runner.Kill();
                GpsTests.Stop(socat);
                Assert.True(ended);
                Assert.Equal(0, runner.ExitCode);
            }
            Assert.Equal(115200, loadSettings().ActiveMachine.Nmea2.Baudrate);
            controller = new Controller();
            Assert.True(controller.Start(new frmSplash(controller)));
            FixBesideTheSampleField(controller);
            using (var loader = new ucLoadOperation(controller)) loader.LoadAtStartup(controller.OrSettings.ActiveUser.LastField, controller.OrSettings.ActiveUser.LastOperationId);
            Assert.Equal(1, controller.OrFields.CoverageSampleCount);
        }

        // An RTK fix beside the sample field, decoded by the controller's receiver (an operation is loaded only within 950 m of it).
        internal static void FixBesideTheSampleField(Controller c)
        {
            ((NmeaDecoder)typeof(NmeaReceiver).GetField("nmea", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(c.OrGPS))
                .Parse(new GPGGA { SatelliteTime = DateTime.UtcNow, Latitude = 52.81, Longitude = 5.0075, Altitude = 43, NrSV = 9, Mode = SolutionType.RTK_Fixed }.Encode());
        }

        // INFO > Internet (a page of the full height, which hides the map) and Back: the main 3D view is shown again.
        [Fact]
        public void TheMapIsShownAgainAfterTheInternetPage()
        {
            controller = new Controller();
            Assert.True(controller.Start(new frmSplash(controller)));
            controller.OrSettings.ActiveSystem.HasInternet = true;
            frmMain main = Application.OpenForms.OfType<frmMain>().Last();
            var map = (Control)typeof(frmMain).GetField("glControl1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
            Action<string> press = key => typeof(frmMain).GetMethod(key, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { main, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
            press("pctL5_MouseUp");   // INFO
            press("pctL5_MouseUp");   // Internet
            Assert.Equal(frmMain.AppSts.INFO_WEB, main.CurrentAppSts);
            Assert.False(map.Visible);
            // Mono's X11 driver puts the height the page set (0) back to the full height
            for (int i = 0; i < 100 && map.Height == 0; i++) { Application.DoEvents(); Thread.Sleep(10); }
            press("pctL1_MouseUp");
            Assert.True(map.Visible);
        }

        // The NMEA 2 output starts as the machine settings left it (ucGpsConfig reads its state back from the output).
        [Fact]
        public void NmeaOutputStartsFromTheMachineSettings()
        {
            Process socat = GpsTests.PtyPair(60);
            try
            {
                SettingsController settings = loadSettings();
                settings.ActiveSystem.Gps.Port = "/dev/ttyUSB60";
                settings.ActiveMachine.Nmea2.Baudrate = 115200;
                settings.ActiveMachine.Nmea2.Messages = (int)(NmeaMessageType.GGA | NmeaMessageType.ZDA);
                settings.SaveSystemSettings(true);
                settings.SaveMachineSettings(true);
                controller = new Controller();
                Assert.True(controller.Start(new frmSplash(controller)));
                Assert.Equal(115200, controller.OrNmeaOutput.Baudrate);
                Assert.True(controller.OrNmeaOutput.IsMessageEnabled(NmeaMessageType.ZDA));
                Assert.True(controller.OrNmeaOutput.IsTransmitting);
            }
            finally
            {
                controller?.OrGPS?.Disconnect();
                GpsTests.Stop(socat);
            }
        }

        // The outdoor sensor of the machine settings is read from its port (INFO, outdoor sensor page).
        [Fact]
        public void WeatherSensorIsReadFromItsPort()
        {
            Process socat = GpsTests.PtyPair(62);
            try
            {
                SettingsController settings = loadSettings();
                settings.ActiveMachine.WeatherSensor.Type = ExtSensorType.Aviosys;
                settings.ActiveMachine.WeatherSensor.Port = "/dev/ttyUSB62";
                settings.SaveMachineSettings(true);
                controller = new Controller();
                Assert.True(controller.Start(new frmSplash(controller)));
                using (var end = new FileStream("/dev/ttyUSB63", FileMode.Open, FileAccess.Write))
                    end.Write(Encoding.ASCII.GetBytes("45%,+23.50C\r\n"), 0, 13);
                for (int i = 0; i < 50 && controller.OrWeatherSensor.Humidity == 0; i++) Thread.Sleep(50);
                Assert.Equal(45, controller.OrWeatherSensor.Humidity);
                Assert.Equal(23.5f, controller.OrWeatherSensor.Temperature);
            }
            finally
            {
                controller?.OrWeatherSensor?.Disconnect();
                GpsTests.Stop(socat);
            }
        }

        // ObroRix.exe -postinstall -selvodex: the steering controller's defaults leave the lookahead the installer set.
        [Fact]
        public void SelvodexPostInstallSavesTheAdaptiveLookahead()
        {
            string cwd = Environment.CurrentDirectory;
            Environment.CurrentDirectory = root;    // its install.log
            try { new PostInstaller().DoUpgrade(true); }
            finally { Environment.CurrentDirectory = cwd; }
            LookAheadSettings lookahead = loadSettings().ActiveMachine.Steer.lookaheadCfg;
            Assert.Equal(LookAheadType.Adaptive, lookahead.Type);
            Assert.Equal(1.4f, lookahead.Gain);
            Assert.Equal(6.0f, lookahead.Max);
        }

        static SettingsController loadSettings()
        {
            var settings = new SettingsController();
            var errors = new List<SettingsErrorHandler.SettingsError>();
            Assert.True(settings.Load(errors, null, SettingsController.SettingsType.System) && settings.Load(errors, null, SettingsController.SettingsType.Machine));
            return settings;
        }

        // An implement without its own antenna hangs on the tractor's hitch and takes its heading (the section
        // boom's heading), here driving east; a front implement (the sample's, by its id) on the front hitch.
        [Fact]
        public void AnImplementWithoutAntennaFollowsTheTractor()
        {
            var machine = new MachineSettings();
            machine.Guidance.Main = GuidanceType.WheelSteering;
            machine.Tractor.Offsets.E = 3;
            machine.Implement.Offsets.Cf = 4;
            machine.AttachedDevices.FrontImplementId = 1;
            var vehicles = new VehicleController(machine);
            for (int i = 0; i < 9; i++)
                vehicles.Update(new GpsAntennaData { TOW = 1000 + 100 * i, cPos = new Cartesian(100 + i, 200, 3), Updated = true,
                    PositionFix = true, PVTMode = SolutionType.RTK_Fixed }, new GpsAntennaData(), new InertialData(), new InertialData());
            Assert.Equal(Math.PI / 2, vehicles.myRearImplement.Yaw, 5);
            Assert.Equal(vehicles.myTractor.CRP.X - 4, vehicles.myRearImplement.DRP.X, 4);
            Assert.Equal(vehicles.myTractor.FrontCRP.X, vehicles.myFrontImplement.DRP.X, 4);
        }

        // The tractor and implements chosen on the antenna setup page (their ids in the machine file) are the
        // vehicles' and the page's at the next start.
        [Fact]
        public void DevicesChosenOnTheAntennaSetupPageComeBackAtTheStart()
        {
            string devices = Path.Combine(root, "MIVATIX", "Settings", "devices.xml"), machine = Path.Combine(root, "MIVATIX", "Settings", "Machines", "Sample", "settings.xml");
            File.WriteAllText(devices, File.ReadAllText(devices).Replace("</tractors>", "<tractor ID=\"2\"><Name>Second tractor</Name></tractor></tractors>")
                .Replace("</implements>", "<implement ID=\"2\"><Name>Front mower</Name><ConnectionType>FrontImplement</ConnectionType></implement><implement ID=\"3\"><Name>Rear harrow</Name><ConnectionType>Hitch</ConnectionType></implement></implements>"));
            File.WriteAllText(machine, File.ReadAllText(machine).Replace("<machine>", "<machine><AttachedDevices><TractorId>2</TractorId><FrontImplementId>2</FrontImplementId><RearImplementId>3</RearImplementId></AttachedDevices>"));
            controller = new Controller();
            Assert.True(controller.Start(new frmSplash(controller)));
            string[] chosen = { "Second tractor", "Front mower", "Rear harrow" };
            VehicleController v = controller.OrVehicles;
            Assert.Equal(chosen, new[] { v.myTractor.Settings.Name, v.myFrontImplement.Settings.Name, v.myRearImplement.Settings.Name });
            using (var page = new ucAntennaSetup(controller))
                Assert.Equal(chosen, new[] { "cmbTractors", "cmbFrontImplement", "cmbRearImplement" }.Select(c => ((DeviceSettings)((ComboBox)page.Controls.Find(c, true)[0]).SelectedItem).Name));
        }

        // A tractor id in the machine file that devices.xml no longer holds (the tractor was removed):
        // the machine's own tractor, not in the devices list, is used, and the antenna setup page
        // opens with no tractor chosen.
        [Fact]
        public void AntennaSetupPageOpensWithoutTheRemovedTractor()
        {
            string machine = Path.Combine(root, "MIVATIX", "Settings", "Machines", "Sample", "settings.xml");
            File.WriteAllText(machine, File.ReadAllText(machine).Replace("<Name>Sample tractor</Name>", "<Name>Own tractor</Name>")
                .Replace("<machine>", "<machine><AttachedDevices><TractorId>2</TractorId></AttachedDevices>"));
            controller = new Controller();
            Assert.True(controller.Start(new frmSplash(controller)));
            using (var page = new ucAntennaSetup(controller))
                Assert.Equal(0, ((ComboBox)page.Controls.Find("cmbTractors", true)[0]).SelectedIndex);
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

        // A Viper4+ terminal (its board in system.xml): the diagnostics page's remote-support tab
        // connects to the remote-support service and shows its state, session and viewers (none: "-").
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
                    Assert.Equal("-", ((Label)field("lblRSViewers")).Text);
                }
            }
            finally
            {
                listener.Stop();
            }
        }

        // The user's remote-support calls while the client's polling thread asks for the status on
        // the same connection: every call is answered and the polling follows the session.
        [Fact]
        public void RemoteSupportCallsWhileTheClientPollsAreAllAnswered()
        {
            var listener = new TcpListener(IPAddress.Loopback, 9090);
            listener.Start();
            new Thread(() => IceService.Program.Serve(listener, new IceService.IceHandler())) { IsBackground = true }.Start();
            try
            {
                var icc = new Mivatix.Ice.IceController();
                var failures = new List<string>();
                icc.OnDiagnosticMessageReceived += (failure, message) => { if (failure) lock (failures) failures.Add(message); };
                Assert.True(icc.Connect());
                foreach (var state in new[] { eRemoteSupportState.SUPPORT_ACTIVE, eRemoteSupportState.NO_SUPPORT_VNC_STOPPED, eRemoteSupportState.SUPPORT_ACTIVE })
                {
                    if (state == eRemoteSupportState.SUPPORT_ACTIVE) icc.RequestRemoteSupport(800, 480); else icc.StopRemoteSupport();
                    Assert.True(SpinWait.SpinUntil(() => { icc.GetRemoteFiles(); return icc.State == state; }, 5000));
                }
                Assert.Empty(failures);
                icc.Disconnect();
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
    }
}
