using System;
using System.IO;
using System.Linq;
using System.Reflection;
using CanBus;
using Mivatix.Common;
using System.Windows.Forms;
using ObroRix.Configurator;
using ObroRix.Configurator.Classes;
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
}
