using System;

namespace Mivatix.Crs
{
    /// <summary>
    /// Same filter as HeadingLPF2011 but with a fixed coefficient from an RC time constant and a
    /// 0.1 s interval, independent of speed.
    /// </summary>
    public class HeadingLPF
    {
        #region Constants
        // Dynamic Sample distance is needed at higher speeds
        const float DEFAULT_SAMPLE_DISTANCE = 0.4f;           // meters
        // Constant LPF to smoothen the heading approach
        const float DEFAULT_FILTER_RC = 1.3f;                   // 0.5 <= x <= 1.5
        #endregion

        #region Private Variables
        float filter_a;
        float filter_interval;               // 10Hz
        float filter_one_minus_a;
        float filter_RC;

        bool initialized;
        double prevAngle;
        Cartesian prevSample;
        float sampleDist;
        float turnDist;
        float fValue;
        bool _reverse;
        bool isReady;

        bool overruleReverse;
        bool useRtkOnly;
        #endregion

        #region Constructor
        public HeadingLPF()
        {
            // defaults
            sampleDist = DEFAULT_SAMPLE_DISTANCE;
            turnDist = DEFAULT_SAMPLE_DISTANCE;
            filter_RC = DEFAULT_FILTER_RC;
            filter_interval = 0.1f;
            this.UseRtkOnly = true;
            this.IsReady = false;
            // filter_a has to be set before the first Add; otherwise it stays 0 and the filter
            // never moves.
            updateFilterSettings();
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
        /// Minimum distance between position samples, to take into account
        /// for heading calculation.
        /// </summary>
        public float UTurnDistance
        {
            get
            {
                return turnDist;
            }
            set
            {
                // Values below SampleDistance are ignored, so a jump is confirmed only over at
                // least one sample step.
                if (value >= sampleDist)
                {
                    turnDist = value;
                }
            }
        }

        /// <summary>
        /// Single pole LPF filter (IIR) constant (size: seconds) to smoothen the
        /// heading values during state estimation. 
        /// x = a*x + (1-a)*prev_x
        /// </summary>
        public float FilterConstant
        {
            get
            {
                return filter_RC;
            }
            set
            {
                if (value >= 0.50f)
                {
                    filter_RC = value;
                    updateFilterSettings();
                }
            }
        }

        /// <summary>
        /// The heading value (North = 0 rad, increasing clockwise).
        /// Range: 0..2*PI
        /// Resolution not relevant.
        /// </summary>
        public float Value
        {
            get
            {
                // fValue always holds the direction the filter tracks; reversal is applied only on
                // output.
                if (Reverse)
                {
                    return (float)((fValue + System.Math.PI) % (System.Math.PI * 2));
                }
                return fValue;
            }
        }

        public bool IsReady
        {
            get { return this.isReady; }
            private set { this.isReady = value; }
        }

        public bool Reverse
        {
            get
            {
                return _reverse;
            }
            set
            {

                // With detection overruled, an outside change of Reverse restarts the filter from
                // the flipped heading, so the reported Value stays the same across the toggle.
                if (value != _reverse && OverruleReverseDetection)
                {
                    // Add reverse factor to the heading
                    float oldHeading = (float)((fValue + System.Math.PI) % (System.Math.PI * 2));
                    Reset(oldHeading);
                }
                _reverse = value;
            }
        }

        public bool OverruleReverseDetection
        {
            get { return this.overruleReverse; }
            set { this.overruleReverse = value; }
        }


        public bool UseRtkOnly
        {
            get { return this.useRtkOnly; }
            set { this.useRtkOnly = value; }
        }

        #endregion
        #region Public Methods

        /// <summary>
        /// Add position sample as a cartesian coordinate.
        /// </summary>
        /// <param name="Sample"></param>
        /// <param name="speed"></param>
        /// <param name="RTK"></param>
        public void Add(Cartesian sample, float speed, bool RTK)
        {
            // Outside RTK the filter restarts from the tracked heading, keeping the last heading
            // instead of dropping to 0.
            if (UseRtkOnly && !RTK)
            {   // no valid RTK sample => if buffer is filled, feed forward the history data!
                // rather then Jump back to a 0 heading...
                Reset(fValue);
            }
            else
            {
                // Wait until an RTK signal has been made

                if (!initialized)
                {   // 1st sample => save + initialize
                    prevSample = sample;
                    initialized = true;
                }
                else
                {
                    double dx = sample.X - prevSample.X;
                    double dy = sample.Y - prevSample.Y;

                    double dist = System.Math.Sqrt(dx * dx + dy * dy);

                    // Is actually not moving, so don't update heading with noise.
                    if (dist == 0)
                        return;

                    double alpha;
                    Cartesian oldSample = prevSample;
                    double oldAngle = prevAngle;

                    // Short steps reuse the last measured angle, so the filter keeps pulling
                    // toward it without a new bearing.
                    if (dist > sampleDist)
                    {   // enough distance traveled => update heading !
                        alpha = System.Math.Asin(System.Math.Abs(dx) / dist);

                        if (dx >= 0 && dy >= 0) alpha = alpha;
                        if (dx >= 0 && dy < 0) alpha = System.Math.PI - alpha;
                        if (dx < 0 && dy < 0) alpha = System.Math.PI + alpha;
                        if (dx < 0 && dy >= 0) alpha = System.Math.PI * 2.0f - alpha;

                        // save sample for next heading calculation..
                        oldSample = prevSample;
                        prevSample = sample;
                        prevAngle = alpha;
                    }
                    else
                    {
                        // Less distant traveled use old angle
                        alpha = prevAngle;
                    }

                    double newvalue = alpha;
                    double calcvalue = this.fValue;

                    // Take care of going around 0/2*pi angle values
                    if (calcvalue - newvalue > System.Math.PI * 1.5f)
                        calcvalue -= (float)(System.Math.PI * 2.0);

                    if (newvalue - calcvalue > System.Math.PI * 1.5f)
                        calcvalue += (float)(System.Math.PI * 2.0);


                    // Compare new with previous heading:
                    // When new angle is within a reasonable bound (approx. 72 degr)
                    // then just filter with the LP Filter
                    if (System.Math.Abs(newvalue - calcvalue) < 72 * System.Math.PI / 180.0f)
                    {
                        // LP Filter
                        newvalue = filter_a * newvalue + filter_one_minus_a * calcvalue;
                    }
                    else
                    {
                        // New angle is different, check first if we have driven far 
                        // enough to bother
                        if (dist > turnDist)
                        {
                            newvalue = alpha;
                            if (!OverruleReverseDetection)
                            {
                                // Assume we have made an UTurn and reversed our direction.
                                Reverse = !Reverse;
                            }
                        }
                        else
                        {
                            // Not turned, so not driven far enough so we wait for further
                            // driving before we set a new direction...
                            // Restore previous position and angle and just go back.
                            prevSample = oldSample;
                            prevAngle = oldAngle;
                            return;
                        }
                    }
                    // done..
                    fValue = (float)((newvalue + (System.Math.PI * 2.0)) % (System.Math.PI * 2.0));
                    this.IsReady = true;

                } // Not Initialized
            }
        }

        public void Reset(float initialHeading)
        {

            fValue = initialHeading;
            prevAngle = initialHeading;

            this.IsReady = false;
            initialized = false;
        }



        #endregion

        #region Private Methods

        private void updateFilterSettings()
        {
            filter_a = filter_interval / (filter_interval + filter_RC);
            filter_one_minus_a = 1.0f - filter_a;
        }

        #endregion


    }
}
