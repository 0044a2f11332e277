using System;
using System.IO;
using System.Linq;
using Mivatix.Common;
using ObroRix.Configurator.Forms;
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
}
