using System;
using Mivatix.Crs;

namespace Mivatix.Veh
{
    /// <summary>
    /// Ground speed from successive positions: the horizontal distance over the last N position
    /// steps divided by the time they span, kept in a ring buffer. Unit: m/s, never negative.
    /// </summary>
    public class PositionBasedSpeed
    {
        private const int N = 5;                // averaging window size

        private readonly Cartesian[] positions = new Cartesian[N + 1];
        private readonly int[] tows = new int[N + 1];
        private int count;
        private int ptr;
        private float speed;

        /// <summary>
        /// Adds a position sample with its GPS time of week in milliseconds.
        /// </summary>
        public void Add(Cartesian sample, int TOW)
        {
            // A repeated time is skipped; a time going backwards (week rollover) restarts the
            // window.
            if (count > 0 && TOW == tows[ptr])
                return;
            if (count > 0 && TOW < tows[ptr])
                count = 0;

            ptr = (ptr + 1) % (N + 1);
            positions[ptr] = sample;
            tows[ptr] = TOW;
            count = Math.Min(count + 1, N + 1);

            if (count < 2)
                return;

            // The oldest sample in the window is count - 1 steps back.
            int oldest = (ptr + N + 2 - count) % (N + 1);
            float dT = (TOW - tows[oldest]) / 1000.0f;      // in seconds
            speed = (float)(sample.Distance2D(positions[oldest]) / dT);
        }

        /// <summary>
        /// No position arrived in the allotted time: the speed is unknown and reads 0 until two new
        /// samples have come in.
        /// </summary>
        public void TimeOut()
        {
            count = 0;
            speed = 0;
        }

        public float Value
        {
            get
            {
                return speed;
            }
        }
    }
}
