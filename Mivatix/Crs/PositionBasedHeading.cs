using System;

namespace Mivatix.Crs
{
    /// <summary>
    /// Heading from the mean velocity of the last N accepted steps, kept in a ring buffer with a
    /// running sum.
    /// </summary>
    public class PositionBasedHeading
    {
        #region Constants
        const float MINIMUM_SAMPLE_DISTANCE = 0.4f;
        #endregion

        #region Private Variables
        int N = 6;                              // averaging window size
        Cartesian[] history;
        Cartesian sum;
        Cartesian mean;

        Cartesian prevSample;
        int prevSampleTOW;

        double heading;
        int ptr;

        bool initialized;
        bool cycleComplete;

        float sampleDist;
        #endregion

        #region Constructor
        public PositionBasedHeading()
        {
            this.SampleDistance = MINIMUM_SAMPLE_DISTANCE;
            history = new Cartesian[N];
        }
        #endregion

        #region Public Functions
        /// <summary>
        /// Add position sample as a cartesian coordinate.
        /// </summary>
        /// <param name="sample"></param>
        /// <param name="TOW"></param>
        /// <param name="RTK"></param>
        public void Add(Cartesian sample, int TOW, bool RTK)
        {
            if (RTK)
            {   // only valid RTK samples are processed
                if (!initialized)
                {   // 1st sample => save + initialize
                    ptr = 0;
                    // Rebuilt here so a changed SampleCount takes effect after Reset.
                    history = new Cartesian[N];
                    sum = new Cartesian();
                    mean = new Cartesian();
                    prevSample = sample;
                    prevSampleTOW = TOW;
                    cycleComplete = false;
                    initialized = true;
                }
                else
                {
                    double dx = sample.X - prevSample.X;
                    double dy = sample.Y - prevSample.Y;

                    double dist = System.Math.Sqrt(dx * dx + dy * dy);

                    // Steps below SampleDistance are skipped and prevSample is kept, so the
                    // velocity spans the whole accumulated step.
                    if (dist > this.SampleDistance)
                    {
                        // TOW is in milliseconds; dT is the time between accepted fixes.
                        float dT = (float)(TOW - prevSampleTOW) / 1000.0f;      // in seconds

                        // The slot being overwritten is read first so its value can be taken out
                        // of the running sum.
                        Cartesian prev_v = history[ptr];
                        Cartesian v = new Cartesian(dx / dT, dy / dT);
                        history[ptr] = v;       // overwrite oldest value!

                        ptr++;                  // make ptr move 0 .. N-1 .. 0 .. N-1 ..
                        ptr %= N;
                        // Before the first full wrap, empty slots count as zero, so Value reports
                        // NaN until all N slots hold real velocities.
                        if (ptr == 0)
                            cycleComplete = true;

                        prevSample = sample;
                        prevSampleTOW = TOW;

                        // now incrementally calc the new heading..
                        // first update the averaging sum..

                        sum.X -= prev_v.X;                  // remove old value
                        sum.Y -= prev_v.Y;
                        sum.X += v.X;                       // add in new value
                        sum.Y += v.Y;

                        // then calculate the mean value
                        mean.X = sum.X / (float)N;
                        mean.Y = sum.Y / (float)N;

                        // heading = arctan(mean_x / mean_y)
                        heading = System.Math.Atan2(mean.X, mean.Y);

                        // valid range = 0 .. 2*pi
                        heading = heading + 2.0 * System.Math.PI;
                        heading = heading % (2.0 * System.Math.PI);
                    }
                }
            }
        }

        #endregion

        #region Public Properties
        /// <summary>
        /// The heading value read-only.
        /// </summary>
        public float Value
        {
            get
            {
                if (!cycleComplete)
                    return float.NaN;    // not valid yet
                else
                    return (float)heading;
            }
        }

        /// <summary>
        /// Minimum distance between position samples, to take into account
        /// for heading calculation.
        /// </summary>
        public float SampleDistance
        {
            get { return this.sampleDist; }
            set { this.sampleDist = value; }
        }

        /// <summary>
        /// Number of samples used to calculate the heading.
        /// <see cref="Value"/> will be ready after <see cref="SampleCount"/> * <see cref="SampleDistance"/>.
        /// </summary>
        public int SampleCount
        {
            get
            {
                return this.N;
            }
            set
            {
                if (value > 0)
                {
                    this.N = value;
                    // Resizing only takes effect through the reinitialisation on the next RTK
                    // sample.
                    this.Reset();
                }
            }
        }

        #endregion

        public void Reset()
        {
            initialized = false;
        }
    }
}
