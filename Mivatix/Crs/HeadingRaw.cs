using System;

namespace Mivatix.Crs
{
    /// <summary>
    /// Heading from the last accepted RTK fix to the current one, with no smoothing; North = 0 rad,
    /// increasing clockwise.
    /// </summary>
    public class HeadingRaw
    {
        #region Constants
        const float DEFAULT_SAMPLE_DISTANCE = 0.4f;                     // meters
        #endregion

        #region Private Variables
        private bool initialized;
        private Cartesian prevSample;
        private float sampleDist;
        private float heading;
        private bool isReady;
        #endregion

        #region Constructor
        public HeadingRaw()
        {
            // defaults
            sampleDist = DEFAULT_SAMPLE_DISTANCE;
            this.IsReady = false;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Minimum distance between position samples, to take into account
        /// for heading calculation.
        /// </summary>
        public float SampleDistance
        {
            get
            {
                return sampleDist;
            }
            set
            {
                if (value > 0.0f)
                {
                    sampleDist = value;
                }
            }
        }

        /// <summary>
        /// The heading value (North = 0 rad, increasing clockwise).
        /// </summary>
        public float Value
        {
            get { return this.heading; }
            private set { this.heading = value; }
        }

        public bool IsReady
        {
            get { return this.isReady; }
            private set { this.isReady = value; }
        }

        #endregion
        #region Public Methods

        /// <summary>
        /// Add position sample as a cartesian coordinate.
        /// </summary>
        /// <param name="Sample"></param>
        /// <param name="speed"></param>
        /// <param name="RTK"></param>
        public void Add(Cartesian sample, float speed, bool RTK, bool Reverse)
        {
            // A non-RTK fix resets the estimator, so after an outage the next RTK fix becomes a
            // fresh reference and IsReady stays false until one more step longer than
            // SampleDistance.
            if (!RTK)
            {   // no valid RTK sample => reset and don't process
                this.Reset();
            }
            else
            {
                if (!this.initialized)
                {   // 1st sample => save + initialize
                    this.prevSample = sample;
                    this.initialized = true;
                }
                else
                {
                    double dx = sample.X - this.prevSample.X;
                    double dy = sample.Y - this.prevSample.Y;

                    double dist = System.Math.Sqrt(dx * dx + dy * dy);

                    // A zero step would divide by zero in the Asin below.
                    if (dist == 0)
                        return;     // is actually not moving, so don't update heading with noise.

                    // Steps at or below SampleDistance keep prevSample unchanged, so small moves
                    // add up until the total displacement passes the threshold.
                    if (dist > this.sampleDist)
                    {   // enough distance traveled => update heading !
                        // Asin(|dx|/dist) gives the angle from the Y axis in 0..pi/2; the quadrant
                        // tests below turn it into a full clockwise bearing. Example: dx = -1, dy
                        // = -1 gives pi/4, then pi + pi/4 = 5pi/4.
                        double alpha = System.Math.Asin(
                            System.Math.Abs(dx) / dist);

                        if (dx >= 0 && dy >= 0) alpha = alpha;
                        if (dx >= 0 && dy < 0) alpha = System.Math.PI - alpha;
                        if (dx < 0 && dy < 0) alpha = System.Math.PI + alpha;
                        if (dx < 0 && dy >= 0) alpha = System.Math.PI * 2.0f - alpha;

                        // save sample for next heading calculation..
                        this.prevSample = sample;

                        // done..
                        this.Value = (float)((alpha + (System.Math.PI * 2.0)) % (System.Math.PI * 2.0));
                        // Reverse adds pi so the result points along the direction of travel when
                        // driving backwards; the modulo keeps it in 0..2pi.
                        if (Reverse)
                            this.Value = (float)((this.Value + System.Math.PI) % (System.Math.PI * 2.0));

                        this.IsReady = true;
                    }
                    else
                    {   // not enough distance traveled ..

                        // wait ..
                    }
                }
            }
        }

        /// <summary>
        /// Only clears state; Value keeps its last figure until IsReady becomes true again.
        /// </summary>
        public void Reset()
        {
            this.IsReady = false;
            this.initialized = false;
        }

        #endregion
    }
}
