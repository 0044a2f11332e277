using System.Drawing;
using Mivatix.Common;
using Mivatix.Cov;
using Xunit;

namespace Tests.Cov
{
    public class CoverageMapTests
    {
        [Fact]
        public void TrackDrivenDueNorthIsDrawn()
        {
            var map = new CoverageMap { BackColor = Color.White, MarkerSize = 5 };
            map.Size = new Size(200, 200);
            var track = new CoverageMap.ValuePoint[3];
            for (int i = 0; i < 3; i++) track[i] = new CoverageMap.ValuePoint { X = 5.0f, Y = 52.0f + i * 0.0001f, Value = i };
            map.UpdateCoverageData(track, CoverageType.Speed);
            var bmp = new Bitmap(200, 200);
            using (Graphics g = Graphics.FromImage(bmp)) map.Draw(g);
            // the middle sample lies at the centre of the map
            Assert.Equal(Color.Lime.ToArgb(), bmp.GetPixel(102, 102).ToArgb());
            // by GPS mode: a dead-reckoning sample (GGA quality 6) has no colour of its own
            track[1].EnumValue = (int)SolutionType.DeadReckoning;
            map.UpdateCoverageData(track, CoverageType.GPSMode);
            using (Graphics g = Graphics.FromImage(bmp)) map.Draw(g);
            Assert.Equal(Color.DarkGray.ToArgb(), bmp.GetPixel(102, 102).ToArgb());
        }
    }
}
