using System;

namespace Mivatix.Crs
{
    /// <summary>
    /// Low-pass filtered heading in which the filter coefficient depends on speed, with U-turn
    /// detection that flips Reverse when the raw angle jumps.
    /// </summary>
    public class HeadingLPF2011
    {
        #region Constants
        // Dynamic Sample distance is needed at higher speeds
        const float DefaultSampleDistance = 0.1f;           // meters
        // Constant LPF to smoothen the heading approach
        const float DefaultFilterConstant = 0.85f;          // 0.5 <= x <= 1.0
        #endregion

        #region Private Variables
        float _filter_a;
        float _filterOneMinusA;
        /// <summary>
        /// Also used as the time interval in updateFilterSettings, multiplied by speed, so the
        /// filter weight grows with distance per interval.
        /// </summary>
        readonly float _filterInterval;               // 10Hz

        /// <summary>
        /// Distance-like constant of the filter; a = d / (L + d) with d = speed * interval.
        /// </summary>
        float _L;

        bool _initialized;
        double _prevAngle;
        Cartesian _prevSample;
        float _sampleDist;
        float _turnDist;
        float _fValue;
        bool _reverse;
        bool isReady;

        bool overruleReverse;
        bool useRtkOnly;
        #endregion

        #region Constructor
        public HeadingLPF2011()
        {
            // defaults
            _sampleDist = DefaultSampleDistance;
            _turnDist = DefaultSampleDistance;
            _L = DefaultFilterConstant;
            _filterInterval = DefaultSampleDistance;
            this.UseRtkOnly = true;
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
                return _sampleDist;
            }
            set
            {
                if (value > 0.0f)
                {
                    _sampleDist = value;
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
                return _turnDist;
            }
            set
            {
                // Values below SampleDistance are ignored, so a jump is confirmed only over at
                // least one sample step.
                if (value >= _sampleDist)
                {
                    _turnDist = value;
                }
            }
        }

        /// <summary>
        /// Single pole LPF filter (IIR) constant (size: seconds) to smoothen the
        /// heading values during state estimation. 
        /// x = a*x + (1-a)*prev_x
        /// </summary>
        public float LConstant
        {
            get
            {
                return _L;
            }
            set
            {
                // Values below 0.5 are ignored.
                if (value >= 0.50f)
                {
                    _L = value;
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
                // _fValue always holds the direction the filter tracks; reversal is applied only
                // on output.
                if (Reverse)
                {
                    return (float)((_fValue + System.Math.PI) % (System.Math.PI * 2));
                }
                return _fValue;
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
                    float oldHeading = (float)((_fValue + System.Math.PI) % (System.Math.PI * 2));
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
                Reset(_fValue);
            }
            else
            {
                // Wait until an RTK signal has been made
                float fSpeed = speed;

                if (!_initialized)
                {   // 1st sample => save + initialize
                    _prevSample = sample;
                    _initialized = true;
                }
                else
                {
                    double dx = sample.X - _prevSample.X;
                    double dy = sample.Y - _prevSample.Y;

                    double dist = System.Math.Sqrt(dx * dx + dy * dy);

                    // Is actually not moving, so don't update heading with noise.
                    if (dist == 0)
                        return;

                    double alpha;
                    Cartesian oldSample = _prevSample;
                    double oldAngle = _prevAngle;

                    // Short steps reuse the last measured angle, so the filter keeps pulling
                    // toward it without a new bearing.
                    if (dist > _sampleDist)
                    {   // enough distance traveled => update heading !
                        alpha = System.Math.Asin(System.Math.Abs(dx) / dist);

                        if (dx >= 0 && dy >= 0) alpha = alpha;
                        if (dx >= 0 && dy < 0) alpha = System.Math.PI - alpha;
                        if (dx < 0 && dy < 0) alpha = System.Math.PI + alpha;
                        if (dx < 0 && dy >= 0) alpha = System.Math.PI * 2.0f - alpha;

                        // save sample for next heading calculation..
                        oldSample = _prevSample;
                        _prevSample = sample;
                        _prevAngle = alpha;
                    }
                    else
                    {
                        // Less distant traveled use old angle
                        alpha = _prevAngle;
                    }

                    double newvalue = alpha;
                    double calcvalue = this._fValue;

                    // Take care of going around 0/2*pi angle values
                    if (calcvalue - newvalue > System.Math.PI * 1.5f)
                        calcvalue -= (float)(System.Math.PI * 2.0);

                    if (newvalue - calcvalue > System.Math.PI * 1.5f)
                        calcvalue += (float)(System.Math.PI * 2.0);

                    // Reset filter update frequency.
                    updateFilterSettings(fSpeed);

                    // Compare new with previous heading:
                    // When new angle is within a reasonable bound (approx. 72 degr)
                    // then just filter with the LP Filter
                    if (System.Math.Abs(newvalue - calcvalue) < 72 * System.Math.PI / 180.0f)
                    {
                        // LP Filter
                        newvalue = _filter_a * newvalue + _filterOneMinusA * calcvalue;
                    }
                    else
                    {
                        // New angle is different, check first if we have driven far 
                        // enough to bother
                        if (dist > _turnDist)
                        {
                            newvalue = alpha;
                            // When overruled, Reverse is left to the caller and the jump only
                            // resets the tracked angle.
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
                            _prevSample = oldSample;
                            _prevAngle = oldAngle;
                            return;
                        }
                    }
                    // done..
                    _fValue = (float)((newvalue + (System.Math.PI * 2.0)) % (System.Math.PI * 2.0));
                    this.IsReady = true;

                } // Not Initialized
            }
        }

        /// <summary>
        /// initialHeading seeds both the filter state and the fallback angle; the next sample only
        /// re-establishes the reference position.
        /// </summary>
        public void Reset(float initialHeading)
        {

            _fValue = initialHeading;
            _prevAngle = initialHeading;

            this.IsReady = false;
            _initialized = false;
        }



        #endregion

        #region Private Methods

        private void updateFilterSettings(float speed)
        {
            // Zero speed gives a = 0, which freezes the filtered value.
            float d = speed * _filterInterval;
            _filter_a = d / (_L + d);
            _filterOneMinusA = 1.0f - _filter_a;
        }

        #endregion


    }
}
