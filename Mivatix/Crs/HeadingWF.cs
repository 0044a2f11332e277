using System;

namespace Mivatix.Crs
{
    /// <summary>
    /// Distance-weighted mean of the bearings from the oldest of N windowed positions to each newer
    /// one.
    /// </summary>
    public class HeadingWF
    {
        #region Constants
        const float SAMPLE_DISTANCE = 0.4f;         // unit: meters
        #endregion

        #region Private Variables
        int N = 10;

        bool initialized;
        Cartesian[] samples;                        // windowed positions, other than KalmanPos;
        float sampleDist;
       
        #endregion

        #region Constructor
        public HeadingWF()
        {
            Value = float.NaN;
            SampleDistance = SAMPLE_DISTANCE;
        }
        #endregion

        #region Public Methods
        public void Add(Cartesian pos, bool RTK)
        {
            if (RTK)
        {
            // The array is rebuilt here so a changed SampleCount takes effect after Reset.
            if (!this.initialized)
            {
                // first sample!
                samples = new Cartesian[N];   // create and initalize
                samples[0] = pos;
                initialized = true;
            }
            else
            {
                // discard/accept proposed pos based on minimum distance criterium
                int j;
                // Index 0 is always the newest accepted position; the distance is measured from
                // it.
                double dist = CrsDefs.Distance2D(pos, samples[0]);

                if (dist > SampleDistance)
                {   // The distance between the sample distance and the present one
                    // is large enough..
                    // Move old samples 1 spot.
                    for (j = N - 1; j > 0; j--)
                    {
                        samples[j] = samples[j-1];
                    }
                    // and add the new position.
                    samples[0] = pos;
                }

                // The last slot is only filled after N accepted positions; an X of exactly 0 also
                // counts as empty.
                if (N < 2 || samples[N-1].X == 0.0d)    // not filled yet
                    Value = float.NaN;
                else
                {
                    double[,] dists = new double[N - 1, 2];

                    // calculate polar coordinates of the difference vector between
                    // the proposed sample position and the windowed sample positions
                    for (j = N - 2; j >= 0; j--)
                    {
                        // Longer baselines get more weight, so the far, newer points dominate the
                        // average.
                        dists[j, 0] = CrsDefs.Distance2D(samples[N - 1], samples[j]);

                        double dEast = samples[N - 1].X - samples[j].X;
                        double dNorth = samples[N - 1].Y - samples[j].Y;

                        // With dEast = 0 and dNorth <= 0, the slot keeps its starting value of 0.
                        if (dEast == 0.0)
                        {
                            if (dNorth > 0.0)
                            {
                                dists[j, 1] = System.Math.PI;
                            }
                        }
                        else
                        {   
                            // Turns atan(dN/dE) into a bearing measured from the Y axis; the pi
                            // added below covers positive dEast.
                            dists[j, 1] = ((-1.0) * System.Math.Atan(dNorth / dEast)) + (System.Math.PI / 2.0);		// ang = -atan(y/x) + pi/2
                        }

                        if (dEast > 0.0)
                        {
                            dists[j, 1] += System.Math.PI;                           // [Radian] compensate for angle reference in the '3rd' and '4th' quadrant
                        }
                    }	// for-j

                    // determine minimum and maximum angle
                    double sumAng = dists[0, 1];
                    double minAng = dists[0, 1];

                    double correction = 0.0d;
                    for (j = 1; j <= N - 2; j++)
                    {
                        minAng = System.Math.Min(dists[j, 1], minAng);
                        sumAng = System.Math.Max(dists[j, 1], sumAng);
                    }

                    // A spread above 3pi/2 means the bearings straddle 0/2pi, so the largest ones
                    // are moved down by 2pi before averaging.
                    if ((sumAng - minAng) > (System.Math.PI * 3.0 / 2.0)) correction = (2.0 * System.Math.PI);             // compensate for boundaries of angle referencing system

                    double sumVal = 0.0d;
                    double sumWht = 0.0d;

                    for (j = 0; j <= N - 2; j++)
                    {
                        if (dists[j, 1] > ((3.0 / 2.0) * System.Math.PI)) dists[j, 1] = dists[j, 1] - correction;
                        // Weighted by distance. Example: bearings 0.1 and 0.3 with weights 1 and 3
                        // give (0.1 + 0.9) / 4 = 0.25.
                        sumVal += dists[j, 0] * dists[j, 1];
                        sumWht += dists[j, 0];
                    }	// for-j

                    // If all window points coincide, sumWht is 0 and the result is NaN.
                    sumVal = sumVal / sumWht;

                    // based on history, compute the target heading

                    Value = (float)((sumVal + (System.Math.PI * 2.0)) % (System.Math.PI * 2.0));		
                }	// not filled yet
            }	// not initialized
        }	// Using RTK
}
        /// <summary>
        /// Reset calculation
        /// </summary>
        public void Reset()
        {
            // Until N positions are collected again, Value stays NaN.
            this.Value = float.NaN;
            this.initialized = false;
        }

        #endregion

        #region Public Properties
        /// <summary>
        /// The heading value read-only.
        /// </summary>
        public float Value
        { get; private set; }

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
                    this.Reset();
                }
            }
        }

        public float SampleDistance
        {
            get
            {
                return this.sampleDist;
            }
            set
            {
                if (value > 0)
                {
                    this.sampleDist = value;
                }
            }
        }

        #endregion
    }
}
