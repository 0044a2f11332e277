using System;
using System.IO;
using System.Linq;
using System.Reflection;
using CanBus;
using Mivatix.Common;
using Mivatix.Das;
using System.Windows.Forms;
using ObroRix.Configurator;
using ObroRix.Configurator.Forms;
using ObroRix.Configurator.UserControls;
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

    // Interfaces, Data Acquisition: the digital-out check box drives the channel the list shows (BEEP = bit 7).
    [Fact]
    public void DacDigitalOutSetsTheBitOfTheChannelShown()
    {
        string state = Path.GetTempFileName();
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
                Assert.Contains("DO 128", File.ReadAllLines(state));
            }
        }
        finally
        {
            c.OrDAC.Stop();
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
}
