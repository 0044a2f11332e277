/*
 * Checks that one attitude sample written through BinTrace reaches the CSV export. A trace is
 * started for the AttitudeMain category, the time and attitude fields are set, Update records them
 * and Stop ends the trace, and the single .bin file is converted to an _att.csv whose header and
 * only row are compared.
 */
using System;
using System.IO;
using System.Linq;
using Mivatix.Dbg;
using Xunit;

namespace Tests.Dbg
{
    public class BinTraceTests
    {
        [Fact]
        public void AttitudeLoggedByUpdateIsExportedToCsv()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            var trace = new BinTrace();
            trace.Start(dir, 100, (int)BinTrace.Category.AttitudeMain);
            trace.Time.TOW = 1000;
            trace.TractorAttitude.Speed = 2.5f;
            trace.TractorAttitude.Roll = -1.25f;
            trace.TractorAttitude.Reverse = true;
            trace.Update();
            trace.Stop();

            string bin = Directory.GetFiles(dir, "*.bin").Single();
            trace.ConvertToAscii(bin, BinTrace.EpochId.Attitude);
            // Fields that were not set read 0.000 or False, and speed and roll are written with
            // three decimals.
            Assert.Equal(new[] { BinTrace.AttitudeEpoch_t.CSV_HEADER, "1000;0;2.500;-1.250;0.000;0.000;0.000;False;0.000;False;True;0.000;0.000" },
                File.ReadAllLines(Path.ChangeExtension(bin, null) + "_att.csv"));
        }
    }
}
