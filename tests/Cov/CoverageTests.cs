/*
 * Records three coverage samples under a German culture into a temporary MIVATIX_ROOT, then loads
 * them back under an English culture and checks that each sample and the coverage creation time
 * come back unchanged. The test sets the environment variable and the culture itself and restores
 * both in finally.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using Mivatix.Common;
using Mivatix.Cov;
using Mivatix.Crs;
using Xunit;

namespace Tests.Cov
{
    [Collection("MIVATIX_ROOT")] // tests that set the variable run one at a time
    public class CoverageTests
    {
        /// <summary>
        /// NoInlining keeps Record a call of its own, so the recording manager is referenced only
        /// from its frame and not from the test's locals once it returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static CovSample[] Record(CoordinateConverter crs, out string id, out DateTime created)
        {
            var rec = new CoverageManager();
            id = rec.GenerateCoverageId();
            // Load with the new id opens the coverage that the samples are added to; the same id,
            // file name and converter read it back later.
            rec.Load(id, "field.xml", crs);
            for (int i = 0; i < 3; i++)
            {
                var s = new CovSample { TimeStamp = new DateTime(2024, 5, 3, 12, 0, i), Heading = 90.25f, Speed = 2.5f, WorkWidth = 6.5f, GpsMode = SolutionType.RTK_Fixed, NrSV = 11, OperationMode = true };
                s.LLA.FromDegrees(52.0, 5.0 + i * 0.0002, 10.0); // about 14 m apart, each one recorded
                s.XYZ = crs.Convert(s.LLA);
                rec.Update(s);
            }
            // Data and Created are taken before Save, so the test compares what was held in memory
            // with what comes back from disk.
            CovSample[] recorded = rec.Data;
            created = rec.Created;
            rec.Save();
            return recorded;
        }

        [Fact]
        public void SamplesSavedInOneLanguageLoadBackInAnother()
        {
            string root = Path.Combine(Path.GetTempPath(), "mivatix_cov_" + Guid.NewGuid().ToString("N"));
            string oldRoot = Environment.GetEnvironmentVariable("MIVATIX_ROOT");
            CultureInfo oldCulture = Thread.CurrentThread.CurrentCulture;
            Environment.SetEnvironmentVariable("MIVATIX_ROOT", root);
            try
            {
                var other = new CoverageManager(); // a manager still alive shares cov.log with the next ones
                var crs = new CoordinateConverter(CoordinateType.LTP);
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                DateTime created;
                string id;
                CovSample[] recorded = Record(crs, out id, out created);
                Assert.Equal(3, recorded.Length);
                Thread.Sleep(1100); // a creation time not read back would become the load time

                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                var load = new CoverageManager();
                CovSample[] back = load.Load(id, "field.xml", crs);
                // Longitude is rounded to 9 decimals, while latitude and the other fields must
                // match exactly; NrSV and XYZ are not part of the key.
                Func<CovSample, object> key = s => Tuple.Create(s.TimeStamp, s.LLA.ToDegrees()[0], Math.Round(s.LLA.ToDegrees()[1], 9), s.Heading, s.Speed, s.WorkWidth, s.GpsMode, s.OperationMode);
                Assert.Equal(recorded.Select(key), back.Select(key));
                // The "s" format drops fractions of a second, so the times need only agree to the
                // second, which the 1.1 s sleep above still tells apart.
                Assert.Equal(created.ToString("s"), load.Created.ToString("s"));
                GC.KeepAlive(other);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = oldCulture;
                Environment.SetEnvironmentVariable("MIVATIX_ROOT", oldRoot);
                if (Directory.Exists(root)) Directory.Delete(root, true);
            }
        }
    }
}
