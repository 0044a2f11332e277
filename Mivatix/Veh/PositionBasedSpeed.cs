using System;
using Mivatix.Crs;

namespace Mivatix.Veh
{
    /// <summary>
    /// Ground speed from successive positions: the median of the horizontal speeds of the last N
    /// position steps, kept in a ring buffer. Unit: m/s, never negative.
    /// </summary>
    public class PositionBasedSpeed
    {
        private const int N = 9;                // window size: a jump spoils up to four steps

        private readonly Cartesian[] positions = new Cartesian[N + 1];
        private readonly int[] tows = new int[N + 1];
        private readonly float[] steps = new float[N];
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

            // The lower median of the speeds of the count - 1 steps in the window, so that steps that are
            // no driving don't move it: the map's tangent plane moved, the simulator restarted its
            // vehicle there, and the heading such a jump turns shifts the point away and back.
            for (int i = 0, p = ptr, q = (ptr + N) % (N + 1); i < count - 1; i++, p = q, q = (q + N) % (N + 1))
                steps[i] = (float)(positions[p].Distance2D(positions[q]) / ((tows[p] - tows[q]) / 1000.0f));
            Array.Sort(steps, 0, count - 1);
            speed = steps[(count - 2) / 2];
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
