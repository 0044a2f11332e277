/*
 * Checks the folder and file paths MivatixEnvironment derives from the MIVATIX_ROOT variable, and
 * the conversions of UnitConverter. The path test points the variable at a new temporary folder
 * and restores the old value in finally. It also deletes the tree, since GetFolderPath creates the
 * folders it returns. The Collection attribute keeps this class apart from other tests that set
 * the same variable, which is shared by the whole process.
 */
using System;
using System.IO;
using Mivatix.Common;
using Xunit;

namespace Tests.Common
{
    [Collection("MIVATIX_ROOT")] // tests that set the variable run one at a time
    public class EnvironmentTests
    {
        [Fact]
        public void FoldersAreMadeUnderTheRootTheVariableNames()
        {
            // A GUID-named folder keeps folders left by earlier runs from being found.
            string root = Path.Combine(Path.GetTempPath(), "mivatix_env_" + Guid.NewGuid().ToString("N"));
            string old = Environment.GetEnvironmentVariable("MIVATIX_ROOT");
            Environment.SetEnvironmentVariable("MIVATIX_ROOT", root);
            try
            {
                string tasks = MivatixEnvironment.GetFolderPath(MivatixEnvironment.DataFolder.Registrations);
                // The folder path for Registrations ends in Data/Tasks plus a trailing separator.
                // The next assert shows that GetFolderPath has also created the folder.
                Assert.Equal(Path.Combine(root, "MIVATIX", "Data", "Tasks") + Path.DirectorySeparatorChar, tasks);
                Assert.True(Directory.Exists(tasks));
                Assert.True(Directory.Exists(MivatixEnvironment.GetFolderPath(MivatixEnvironment.DiagnosticFolder.GpsLog)));
                Assert.Equal(Path.Combine(root, "MIVATIX", "Settings", "devices.xml"), MivatixEnvironment.GetPath(MivatixEnvironment.SpecialFiles.DevicesXml));

                // "-m M1" puts the machine under the machines folder; its file is settings.xml there.
                MivatixEnvironment.MachineSettingsFolder = Path.Combine(MivatixEnvironment.GetFolderPath(MivatixEnvironment.SpecialFolders.SettingsFolder), "M1");
                Assert.Equal(Path.Combine(root, "MIVATIX", "Settings", "Machines", "M1", "settings.xml"), MivatixEnvironment.GetPath(MivatixEnvironment.SpecialFiles.MachineSettings));
                // The expected platform is Linux, so this test fails when run on Windows.
                Assert.Equal(MivatixEnvironment.Platform.Linux, MivatixEnvironment.RunningPlatform);
            }
            finally
            {
                Environment.SetEnvironmentVariable("MIVATIX_ROOT", old);
                if (Directory.Exists(root)) Directory.Delete(root, true);
            }
        }

        [Fact]
        public void UnitConverterConvertsToTheUnitAndBack()
        {
            string text;
            // 1 metre is 3.2808 feet. The last argument of Assert.Equal is the number of decimal
            // places compared.
            Assert.Equal(3.2808f, UnitConverter.Convert(1f, LengthUnit.Foot, out text, 2), 3);
            // The text is built in the current culture, so the expectation formats 3.28 with F2 as
            // well instead of hard-coding the decimal separator.
            Assert.Equal(3.28f.ToString("F2") + " ft", text);
            // Invert goes back from feet: 1 ft is 0.3048 m.
            Assert.Equal(0.3048f, UnitConverter.Invert(1f, LengthUnit.Foot), 4);
            // 25000 m² divided by 10000 m² per hectare gives 2.5 ha.
            Assert.Equal(2.5f, UnitConverter.Convert(25000f, AreaUnit.Ha, out text, 1), 4);
            // 10 m/s times 3.6 gives 36 km/h.
            Assert.Equal(36f, UnitConverter.Convert(10f, SpeedUnit.kmh, out text, 0), 3);
        }
    }
}
