using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using CanBus;
using Mivatix.Common;
using Mivatix.Das;
using System.Windows.Forms;
using ObroRix.Configurator;
using ObroRix.Configurator.Classes;
using ObroRix.Configurator.Forms;
using ObroRix.Configurator.UserControls;
using ObroRix.Configurator.Wizards;
using Xunit;

public class ConfiguratorTests
{
    [Fact]
    public void MachineSelectorListsTheMachineFolders()
    {
        string old = Environment.GetEnvironmentVariable("MIVATIX_ROOT");
        Environment.SetEnvironmentVariable("MIVATIX_ROOT", Path.Combine(Path.GetTempPath(), "cfgtest" + Guid.NewGuid().ToString("N")));
        try
        {
            string machines = MivatixEnvironment.GetFolderPath(MivatixEnvironment.SettingsFolder.InternalApplication);
            Directory.CreateDirectory(Path.Combine(machines, "Tractor 7"));
            Directory.CreateDirectory(Path.Combine(machines, "Grader"));
            using (frmMachineSelector selector = new frmMachineSelector())
                Assert.Equal(new[] { "Grader", "Tractor 7" }, selector.lstMachines.Items.Cast<string>());
        }
        finally
        {
            Environment.SetEnvironmentVariable("MIVATIX_ROOT", old);
        }
    }

    static Controller NewController()
    {
        return new Controller { orSettings = new SettingsController { ActiveSystem = new SystemSettings(), ActiveMachine = new MachineSettings() } };
    }

    // Save in the machine settings stops at the control tab when a gain is negative.
    [Fact]
    public void MachineSettingsRefuseANegativeGain()
    {
        var c = NewController();
        using (var uc = new ucControl())
        using (var closer = new Timer { Interval = 200 })
        {
            uc.LoadSettings(c);
            uc.grpSteerControl.Controls.OfType<TextBox>().First().Text = "-1";
            closer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Close(); };
            closer.Start();
            Assert.False(uc.ValidateController1Parameters(System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
            Assert.Equal(1f, c.orSettings.ActiveMachine.Steer.controllerCfg.PID2.pGain);
        }
    }

    // Save reads controller 1, controller 2 and the look-ahead in turn; none may refill the boxes of the others.
    [Fact]
    public void MachineSettingsKeepTheController2AndLookAheadEdits()
    {
        var c = NewController();
        var numFormat = System.Globalization.CultureInfo.InvariantCulture.NumberFormat;
        using (var uc = new ucControl())
        {
            uc.LoadSettings(c);
            uc.grpDiskControl.Controls.OfType<TextBox>().First().Text = "3";
            uc.grpLookAhead.Controls.OfType<TextBox>().First().Text = "4.5";
            Assert.True(uc.ValidateController1Parameters(numFormat) && uc.ValidateController2Parameters(numFormat) && uc.ValidateLookAheadSettings());
            Assert.Equal(3f, c.orSettings.ActiveMachine.Disk.controllerCfg.PID2.pGain);
            Assert.Equal(4.5f, c.orSettings.ActiveMachine.Steer.lookaheadCfg.Distance);
        }
    }

    // Loading a machine whose disk steering is digital keeps its stored valve calibration.
    [Fact]
    public void DiskTabKeepsTheStoredCalibrationOfDigitalSteering()
    {
        var c = NewController();
        c.OrDAC = new Mivatix.Das.DasController(c.orSettings.ActiveSystem.DasBoard);
        c.orSettings.ActiveMachine.Disk.manifoldCfg.IsDigital = true;
        c.orSettings.ActiveMachine.Disk.manifoldCfg.MaxLeft = 7;
        using (var uc = new ucDisk())
        {
            uc.LoadSettings(c);
            Assert.Equal(7f, c.orSettings.ActiveMachine.Disk.manifoldCfg.MaxLeft);
        }
    }

    // A language change after the machine settings window was closed leaves the closed window alone.
    [Fact]
    public void LanguageChangeAfterClosingTheMachineSettings()
    {
        var c = NewController();
        c.orSettings.ActiveUser = new UserSettings();
        c.OrDAC = new Mivatix.Das.DasController(c.orSettings.ActiveSystem.DasBoard);
        using (var main = new Form { IsMdiContainer = true })
        {
            main.Show();
            var f = new frmMachineSettings(c) { MdiParent = main };
            f.Show();
            f.Close();
            c.ChangeLanguage(Language.nl);
        }
    }

    // Main guidance Drainage locks the auxiliary and compensation boxes; Steering Assist chosen next unlocks them.
    [Fact]
    public void SteeringAssistAfterDrainageUnlocksTheAuxiliaryAndCompensationBoxes()
    {
        var c = NewController();
        c.orSettings.ActiveUser = new UserSettings();
        c.OrDAC = new Mivatix.Das.DasController(c.orSettings.ActiveSystem.DasBoard);
        c.orSettings.ActiveMachine.Guidance.Main = GuidanceType.WheelSteering;
        using (var f = new frmMachineSettings(c))
        {
            var guidance = (ComboBox)f.Controls.Find("cmbGuidance1Type", true)[0];
            guidance.SelectedIndex = 6;
            guidance.SelectedIndex = 0;
            Assert.Equal(GuidanceType.SteeringAssist, c.orSettings.ActiveMachine.Guidance.Main);
            foreach (string box in new[] { "cmbAttitude1Type", "cmbSystem2Type", "cmbGuidance2Type" })
                Assert.True(f.Controls.Find(box, true)[0].Enabled, box);
        }
    }

    // External signals ticked in the Add-ons form make the machine's external events active, as
    // ObroRix reads them.
    [Fact]
    public void ExternalSignalsTickedInTheAddOnsMakeTheExternalEventsActive()
    {
        var c = NewController();
        using (var f = new frmAddOns(c))
        {
            ((CheckBox)f.Controls.Find("chkExternalSignals", true)[0]).Checked = true;
            typeof(frmAddOns).GetMethod("validateExternalEvents", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(f, null);
        }
        Assert.True(new ObroRix.Classes.ExternalEventController(c.orSettings.ActiveMachine.ExtEvents).Active);
    }

    // The side-shift tab's connect check: the implement navigation finds a side-shift steering unit on the bus.
    [Fact]
    public void SideShiftCheckFindsTheImplementSteeringUnit()
    {
        var bus = new VirtualCanBus(29536);
        bus.Start();
        StandInEcu ecu = StandInEcu.Start(0x14, StandInEcu.ImplementSteeringUnit, IbsStuApplicationType.MATROSOV_SIDESHIFTSTEERING);
        var c = NewController();
        c.orSettings.ActiveSystem.CanHardware = CanManufacturer.SocketCAN;
        c.OrCAN = new CanController2(c);
        try
        {
            using (var f = new frmConnectToCanModule(c, frmConnectToCanModule.CanFunction.SideShiftController))
            {
                typeof(frmConnectToCanModule).GetMethod("worker_DoWork", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { f, null });
                Assert.True((bool)typeof(frmConnectToCanModule).GetField("success4", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
            }
        }
        finally
        {
            c.OrCAN.Terminate();
            ecu.Stop();
            bus.Stop();
        }
    }

    // Digi router, SIM settings tab refreshed: SIM2's stored provider (in the country first in the
    // list) is shown, and SIM1, stored as user-defined after its country was changed, keeps the
    // router's APN instead of a provider's.
    [Fact]
    public void DigiSimTabShowsTheStoredProviderAndKeepsAUserDefinedApn()
    {
        var c = NewController();
        c.orSettings.ActiveSystem.Digi.SIM1.Country = CountryCode.UserDefined;
        c.orSettings.ActiveSystem.Digi.SIM2.Country = CountryCode.NL;
        c.orSettings.ActiveSystem.Digi.SIM2.MobileProvider = "Move-RTK";
        using (var f = new frmDigiConfig(c))
        {
            f.Show();
            var modem = (Mivatix.Digi.GeoConnect3G)typeof(frmDigiConfig).GetField("myGeoConnectModem", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
            modem.Settings.SIM1.APN = "rtk.custom";
            f.Controls.Find("cmbSim1CountryCode", true)[0].Text = "BE";
            typeof(frmDigiConfig).GetMethod("btnRefreshSimSettings_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, EventArgs.Empty });
            Assert.Equal("rtk.custom", f.Controls.Find("txtSim1APN", true)[0].Text);
            Assert.Equal("Move-RTK", f.Controls.Find("cmbSim2NetworkProvider", true)[0].Text);
        }
    }

    // On the Ax10410 board a serial number is "T" + 3 digits + "-" + 4 digits; saving reads the box's colour.
    [Fact]
    public void SystemSettingsRefuseASerialNumberInTheWrongFormat()
    {
        using (var f = new frmSystemSettings(NewController()))
        {
            var box = (TextBox)f.Controls.Find("txtSerialNumber", true)[0];
            box.Text = "T01-12345";
            Assert.NotEqual(System.Drawing.Color.White, box.BackColor);
            box.Text = "T010-1234";
            Assert.Equal(System.Drawing.Color.White, box.BackColor);
        }
    }

    // The PDL and ADL radio forms list COM1-COM7 and open COM3, the device frmGPS's port list maps
    // it to here (/dev/ttyUSB2): going into command mode sends "+++" to the radio on that pty; what the
    // radio sends is counted on the form from the UI thread (not the serial read thread).
    [Theory]
    [InlineData(typeof(frmPDLConfig))]
    [InlineData(typeof(frmADLConfig))]
    public void RadioFormsOpenTheirComPortThroughTheGpsPortList(Type formType)
    {
        File.Delete("/dev/ttyUSB2");
        var socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=/dev/ttyUSB2 pty,raw,echo=0,link=/dev/ttyUSB86") { UseShellExecute = false });
        for (int i = 0; i < 50 && !File.Exists("/dev/ttyUSB86"); i++) System.Threading.Thread.Sleep(50);
        try
        {
            using (var radio = new SerialPort("/dev/ttyUSB86") { ReadTimeout = 5000 })
            using (var form = (Form)Activator.CreateInstance(formType, NewController()))
            {
                radio.Open();
                form.Show();
                foreach (string click in new[] { "btnConnect_Click", "btnCommandMode_Click" })
                    formType.GetMethod(click, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
                string received = "";
                while (received.Length < 3) received += (char)radio.ReadByte();
                Assert.Equal("+++", received);
                int writer = 0;
                form.Controls.Find("txtBytesReceived", true)[0].TextChanged += (s, e) => writer = System.Threading.Thread.CurrentThread.ManagedThreadId;
                Control rssi = form.Controls.Find("lblRSSI", true)[0];
                rssi.Text = ""; // the last control the received data is written to: the form closes after it
                radio.Write("x");
                for (int i = 0; i < 250 && (writer == 0 || rssi.Text == ""); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                form.Close();
                Assert.Equal(System.Threading.Thread.CurrentThread.ManagedThreadId, writer);
            }
        }
        finally
        {
            Process.Start("kill", socat.Id.ToString()).WaitForExit();
            socat.WaitForExit(2000);
        }
    }

    // Interfaces, Data Acquisition: the digital-out check box drives the channel the list shows (BEEP = bit 7).
    [Fact]
    public void DacDigitalOutSetsTheBitOfTheChannelShown()
    {
        string state = Path.GetTempFileName(), oldState = Environment.GetEnvironmentVariable("AXDRV_STATE");
        Environment.SetEnvironmentVariable("AXDRV_STATE", state);
        var c = NewController();
        c.OrDAC = new DasController(BoardType.Ax10410);
        c.OrDAC.Start();
        try
        {
            using (var f = new frmDAC(c))
            {
                f.Show(); // fills the channel list, BEEP shown
                f.chkDOut.Checked = true;
                Assert.NotEqual(0, int.Parse(File.ReadAllLines(state).Single(l => l.StartsWith("DO ")).Substring(3)) & 128);
            }
        }
        finally
        {
            c.OrDAC.Stop();
            Environment.SetEnvironmentVariable("AXDRV_STATE", oldState);
        }
    }

    // The grader's connect button: the tractor steering check finds the stand-in steering unit on the CAN bus stand-in.
    [Fact]
    public void TractorSteeringCheckFindsTheStandInSteeringUnit()
    {
        VirtualCanBus bus = new VirtualCanBus(29536);
        bus.Start();
        StandInEcu ecu = StandInEcu.Start(0x13);
        var c = NewController();
        c.orSettings.ActiveSystem.CanHardware = CanManufacturer.SocketCAN;
        c.OrCAN = new ObroRix.Configurator.Classes.CanController2(c);
        try
        {
            using (var f = new frmConnectToCanModule(c, frmConnectToCanModule.CanFunction.SteeringController))
            using (var closer = new Timer { Interval = 200 })
            {
                closer.Tick += (s, e) => f.Close(); // refused until the check is done
                closer.Start();
                f.ShowDialog();
                Assert.True((bool)typeof(frmConnectToCanModule).GetField("success4", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
            }
        }
        finally
        {
            c.OrCAN.Terminate();
            ecu.Stop();
            bus.Stop();
        }
    }

    // A CAN check whose hardware does not start marks the later steps failed: their pictures change on the UI thread only.
    [Fact]
    public void CanCheckWithoutHardwareMarksTheStepsOnTheUiThread()
    {
        var c = NewController();
        c.OrCAN = new CanController2(c);
        int ui = System.Threading.Thread.CurrentThread.ManagedThreadId, otherThread = 0;
        using (var f = new frmConnectToCanModule(c, frmConnectToCanModule.CanFunction.Scan))
        {
            foreach (string step in new[] { "pctStep2", "pctStep3", "pctStep4" })
                f.Controls.Find(step, true)[0].Invalidated += (s, e) => { if (System.Threading.Thread.CurrentThread.ManagedThreadId != ui) otherThread++; };
            f.ShowDialog(); // closes itself once the scan is done
            Assert.True((bool)typeof(frmConnectToCanModule).GetField("done", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
        }
        Assert.Equal(0, otherThread);
    }

    // A scan that throws (a damaged boomconfig.xml makes the section controller's start fail) shows
    // the error and finishes: the form closes.
    [Fact]
    public void CanCheckThatThrowsShowsTheErrorAndFinishes()
    {
        string old = Environment.GetEnvironmentVariable("MIVATIX_ROOT");
        Environment.SetEnvironmentVariable("MIVATIX_ROOT", Path.Combine(Path.GetTempPath(), "cfgtest" + Guid.NewGuid().ToString("N")));
        string common = MivatixEnvironment.GetFolderPath(MivatixEnvironment.SpecialFolder.CommonApplicationData);
        Directory.CreateDirectory(common);
        File.WriteAllText(Path.Combine(common, "boomconfig.xml"), "<Boom>");
        var bus = new VirtualCanBus(29536);
        bus.Start();
        var c = NewController();
        c.orSettings.ActiveSystem.CanHardware = CanManufacturer.SocketCAN;
        c.OrCAN = new CanController2(c);
        string shown = null;
        try
        {
            using (var f = new frmConnectToCanModule(c, frmConnectToCanModule.CanFunction.Scan))
            using (var closer = new Timer { Interval = 200 })
            {
                closer.Tick += (s, e) => { foreach (Form m in Application.OpenForms.Cast<Form>().ToArray()) if (m != f) { shown = m.Text; m.Close(); } };
                closer.Start();
                f.Show();
                for (int i = 0; i < 500 && f.Visible; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                Assert.False(f.Visible);
            }
            Assert.Equal(Controller.GetResourceString("lblErrorMessage"), shown);
        }
        finally
        {
            c.OrCAN.Terminate();
            bus.Stop();
            Environment.SetEnvironmentVariable("MIVATIX_ROOT", old);
        }
    }

    // The device update wizard, back on the file page (device chosen again) with a valid file chosen before: Next is on.
    [Fact]
    public void FlashWizardFilePageEnablesNextForTheFileChosenBefore()
    {
        string file = Path.GetTempFileName();
        File.WriteAllLines(file, new[] { "S00600004844521B", "S11310010102030405060708090A0B0C0D0E0F1066", "S9030000FC" });
        var c = NewController();
        c.OrCAN = new CanController2(c);
        using (var wiz = new wizEcuFlash(c))
        {
            typeof(wizEcuFlash).GetField("selectedFirmwareFile", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(wiz, file);
            FieldInfo ecu = typeof(wizEcuFlash).GetField("selectedEcuType", BindingFlags.NonPublic | BindingFlags.Instance);
            ecu.SetValue(wiz, Enum.Parse(ecu.FieldType, "EMPTY"));
            Assert.False(wiz.EnableNextButton);
            wiz.ActivePage = 4; // what the device buttons of page 3 do
            Assert.True(wiz.EnableNextButton);
        }
        File.Delete(file);
    }

    // A language change reloads the ISOBUS page: the unsaved LFI tick goes, the stored section controller stays.
    [Fact]
    public void IsoBusReloadKeepsTheStoredSectionController()
    {
        var c = NewController();
        c.orSettings.ActiveUser = new UserSettings();
        c.orSettings.ActiveMachine.IsoBus.SectionCtrl.Type = IbsSectionControllerType.SelvodexCondor;
        using (var f = new Form())
        using (var uc = new ucIsoBus())
        {
            f.Controls.Add(uc);
            uc.LoadSettings(c);
            ((CheckBox)uc.Controls.Find("chkLFI", true)[0]).Checked = true;
            c.ChangeLanguage(Language.en);
            Assert.Equal(IbsSectionControllerType.SelvodexCondor, ((ComboBox)uc.Controls.Find("cmbSectionControllerType", true)[0]).SelectedValue);
            Assert.True(uc.ValidateIsobusSettings());
            Assert.Equal(IbsSectionControllerType.SelvodexCondor, c.orSettings.ActiveMachine.IsoBus.SectionCtrl.Type);
        }
    }

    // Unticking the side-shift sensor reloads the page; the error range and pulse length typed before it stay.
    [Fact]
    public void SideShiftSensorUntickKeepsTheEditedFields()
    {
        var c = NewController();
        c.OrDAC = new DasController(c.orSettings.ActiveSystem.DasBoard);
        c.orSettings.ActiveMachine.Sideshift.HasSensor = true;
        using (var uc = new ucSideShift())
        {
            uc.LoadSettings(c);
            var max = (NumericUpDown)uc.Controls.Find("numSS_RangeMax", true)[0];
            var pulse = (NumericUpDown)uc.Controls.Find("numSS_PulseLengte", true)[0];
            max.Value = 70;
            pulse.Value = 500;
            ((CheckBox)uc.Controls.Find("chkSS_HasSensor", true)[0]).Checked = false;
            Assert.Equal(70m, max.Value);
            Assert.Equal(500m, pulse.Value);
        }
    }
}

// Started without -m: the machine chosen in the selector finishes the start.
[Collection("MIVATIX_ROOT")]
public class ConfiguratorStartTests : Tests.SampleSettingsRoot
{
    readonly string oldState = Environment.GetEnvironmentVariable("AXDRV_STATE");

    [Fact]
    public void MachineChosenAtStartFinishesTheStart()
    {
        MivatixEnvironment.MachineSettingsFolder = root;
        Environment.SetEnvironmentVariable("AXDRV_STATE", Path.Combine(root, "axdrv.state"));
        var c = new Controller();
        using (var answer = new Timer { Interval = 200 })
        {
            answer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) if (f is frmMachineSelector) ((frmMachineSelector)f).btnOK.PerformClick(); else if (!(f is frmMain)) f.Close(); };
            answer.Start();
            var main = new frmMain(c);
            main.Show();
            Assert.NotNull(c.OrDAC);
            Assert.Equal(2.8f, c.orSettings.ActiveMachine.Tractor.Offsets.L);
            main.Close();
        }
    }

    public override void Dispose()
    {
        base.Dispose();
        Environment.SetEnvironmentVariable("AXDRV_STATE", oldState);
        Directory.Delete(root, true);
    }
}
