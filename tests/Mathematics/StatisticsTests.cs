/*
 * Checks Statistics over a sliding window of three samples: old samples drop out, and mean, RMS,
 * variance and standard deviation follow the samples that remain.
 */
using Mivatix.Mathematics;
using Xunit;

namespace Tests.Mathematics
{
    public class StatisticsTests
    {
        [Fact]
        public void MeanRmsAndVarianceOverAFullWindowDropTheOldestSample()
        {
            var stats = new Statistics(3);
            stats.Add(1f);
            stats.Add(3f);
            Assert.Equal(2f, stats.Mean, 4);
            // This is population variance: samples 1 and 3 around mean 2 give (1 + 1) / 2 = 1.
            Assert.Equal(1f, stats.Variance, 4);
            stats.Add(5f);
            stats.Add(7f); // window is now 3, 5, 7
            Assert.Equal(5f, stats.Mean, 4);
            Assert.Equal((float)System.Math.Sqrt((9 + 25 + 49) / 3.0), stats.RMS, 4);
            // Around mean 5 the squared deviations are 4, 0 and 4, so the variance is 8 / 3.
            Assert.Equal(8f / 3f, stats.Variance, 3);
        }

        [Fact]
        public void ASteadyHeadingHasAZeroStandardDeviation()
        {
            var stats = new Statistics(3);
            for (int i = 0; i < 3; i++) stats.Add(1.1f); // heading in radians, as Tractor adds it
            Assert.Equal(0f, stats.StDev, 3);
        }
    }
}
