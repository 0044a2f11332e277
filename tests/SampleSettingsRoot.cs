using System;
using System.IO;
using Mivatix.Common;

namespace Tests
{
    /// <summary>
    /// A copy of the sample settings that ship with ObroRix (ObroRix/settings) as MIVATIX_ROOT,
    /// with the sample machine's settings folder; Dispose sets the old root back.
    /// </summary>
    public abstract class SampleSettingsRoot : IDisposable
    {
        protected readonly string root = Path.Combine(Path.GetTempPath(), "mivatix_" + Guid.NewGuid().ToString("N"));
        protected readonly string oldRoot = Environment.GetEnvironmentVariable("MIVATIX_ROOT");

        protected SampleSettingsRoot()
        {
            string sample = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(SampleSettingsRoot).Assembly.Location), "../../../../ObroRix/settings"));
            foreach (string file in Directory.GetFiles(sample, "*", SearchOption.AllDirectories))
            {
                string target = Path.Combine(root, file.Substring(sample.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            Environment.SetEnvironmentVariable("MIVATIX_ROOT", root);
            MivatixEnvironment.MachineSettingsFolder = Path.Combine(MivatixEnvironment.GetFolderPath(MivatixEnvironment.SpecialFolders.SettingsFolder), "Sample");
        }

        public virtual void Dispose()
        {
            Environment.SetEnvironmentVariable("MIVATIX_ROOT", oldRoot);
        }
    }
}
