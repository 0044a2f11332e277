using System;
using System.IO;
using System.Linq;
using Mivatix.Common;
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
