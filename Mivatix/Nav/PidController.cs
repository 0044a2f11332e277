using System;
using System.Drawing;
using Mivatix.Common;

namespace Mivatix.Nav
{
    public class PidController
    {
        #region Public events

        public event ParameterSetUpdateHandler ParameterSetUpdate;
        public delegate void ParameterSetUpdateHandler(object sender, int setNumber);
        #endregion

        #region Member variables

        public const int MAX_OUTPUT = 10;
        private const float SYSTEM_ERR_THRESHOLD = 0.2f;

        /// <summary>
        /// The current and previous sampled inputs; their difference is the input to the D term.
        /// </summary>
        private float controlInput_T;
        private float controlInput_T_minus_1;
        /// <summary>
        /// Index into Settings.Parameters chosen by speed; it persists between calls and is not
        /// changed by Reset.
        /// </summary>
        private int controlPrmIndex;
        private DateTime timeOfPrevSample;

        private float iState;
        private float dState;
        /// <summary>
        /// Filtered copy of ITerm, updated only while on track; it is read through CenterOffset and
        /// is not part of Output.
        /// </summary>
        private float centerOffset;

        private bool speedTableInitialized = false;

        /// <summary>
        /// Control points with speed on X, from 0 to 10, and a gain multiplier on Y; cubicBezier
        /// reads only the first four points.
        /// </summary>
        private static readonly PointF[] P_SPLINE =
        {
            new PointF(0, 2.3f),
            new PointF(1.4f, 0.16f),
            new PointF(1.4f, 0.16f),
            new PointF(10.0f, 0.05f)
        };

        private static readonly PointF[] I_SPLINE =
        {
            new PointF(0, 1),
            new PointF(0.8f, 0.2f),        
            new PointF(1.4f, .1f),
            new PointF(10f, .03f)
        };

        /// <summary>
        /// One entry per 0.5 of speed from 0 to 10 inclusive, hence 21 entries.
        /// </summary>
        private float[] speedTableP = new float[21];
        private float[] speedTableI = new float[21];
        
        public float  actualPgain;
        public float  actualIgain;
        public float  actualDgain;

        #endregion

        #region Constructor

        public PidController(ControllerSettings settings)
        {
            this.SampleTime = 100;
            timeOfPrevSample = DateTime.Now;
            this.Settings = settings;
            controlPrmIndex = 0;

            // Settings must hold at least one parameter set, or this throws; a null settings
            // object fails earlier with NullReferenceException.
            if (this.Settings.Parameters == null || this.Settings.Parameters.Count == 0)
            {
                throw new ArgumentException("Parameter set is empty.", "settings");
            }
        }

        #endregion

        #region Public methods

        public float Update(float controlInput, float speed)
        {
            // check sample time
            DateTime currentTime = DateTime.Now;
            // Above a speed of 0.01 both controller types run, but a new sample is taken only once
            // SampleTime has elapsed since the last one.
            TimeSpan timeDiff = currentTime.Subtract(this.timeOfPrevSample);

            // At or below 0.01 the output is only recalculated in zero-speed proportional mode,
            // and there it stores and uses the new controlInput. In every
            // other case the previous Output is returned unchanged.
            if (speed > 0.01f)
            {
                // Speed above threshold, update output when needed
                if (timeDiff.TotalMilliseconds >= SampleTime)
                {
                    // Store new Time & controlInputs
                    timeOfPrevSample = currentTime;
                    controlInput_T_minus_1 = controlInput_T;
                    controlInput_T = controlInput;

                    // Determine control parameter set
                    updateCtrlPrmIndex(speed);

                    // Determine output
                    float Amplifier = this.UseReverseGain ? this.Settings.ReverseGain * Gain : Gain_Amplifier * Gain;
                    switch (this.Settings.Type)
                    {
                        case ControllerType.ProportionalGain:
                            Output = Amplifier * controlInput_T;
                            break;
                        case ControllerType.PID2Controller:
                            Output = updatePID2(speed);
                            break;
                        // Type None, or any other type, gives 0.
                        default:
                            Output = 0;
                            break;
                    }

                    // Make sure output not out of range
                    if (Output > MAX_OUTPUT) Output = MAX_OUTPUT;
                    if (Output < -MAX_OUTPUT) Output = -MAX_OUTPUT;
                }
            }
            else
            {
                // Speed is within zero threshold range
                if (this.EnableZeroSpeedSteering && this.Settings.Type == ControllerType.ProportionalGain)
                {
                    // No parameter set update happens here, so the set chosen at the last sample
                    // above 0.01 stays active.
                    if (timeDiff.TotalMilliseconds >= SampleTime)
                    {
                        timeOfPrevSample = currentTime;
                        controlInput_T_minus_1 = controlInput_T;
                        controlInput_T = controlInput;
                        float Amplifier = UseReverseGain ? this.Settings.ReverseGain * Gain : Gain_Amplifier * Gain;
                        Output = Amplifier * controlInput_T;
                    }
                    // Make sure output not out of range
                    if (Output > MAX_OUTPUT) Output = MAX_OUTPUT;
                    // The clamps run even when no new sample was taken; they leave an already
                    // bounded Output unchanged.
                    if (Output < -MAX_OUTPUT) Output = -MAX_OUTPUT;
                }
            }

             return Output;
        }

        private float updatePID2(float speed)
        {
            // Calculate control gains based on speed, 
            // Use tables and interpolation for speed depedency
            if (!speedTableInitialized)
            {
                initSpeedTable();
                speedTableInitialized = true;
            }
  
            // Calculate new internal states
            iState += controlInput_T;     // in degrees
            // The integrator grows by the sampled input once per sample, whatever the real elapsed
            // time. The derivative is previous minus current, so it is positive while the input is
            // decreasing.
            dState = (controlInput_T_minus_1 - controlInput_T);     // in degrees
                                                                                 
            // Anti wind-up for integrator
            if (iState > this.Settings.PID2.iMax) iState = this.Settings.PID2.iMax;
            if (iState < -this.Settings.PID2.iMax) iState = -this.Settings.PID2.iMax;

            // Map SpeedTable
            float spd = (float)Math.Max(0, speed);
            // Capping at 9.99 keeps the index at most 19, so index + 1 is a valid entry. Example:
            // a speed of 3.3 gives index 6 and fraction 0.6, so the multiplier is table[6] + 0.6 *
            // (table[7] - table[6]).
            spd = (float)Math.Min(spd, 9.99F);
            int index = (int)(2 * spd);
            float fraction = 2 * spd - index;
            float dGainMultiplyer = speedTableP[index] + fraction * (speedTableP[index + 1] - speedTableP[index]);
            float iGainMultiplyer = speedTableI[index] + fraction * (speedTableI[index + 1] - speedTableI[index]);

            float pGain = Settings.PID2.pGain * dGainMultiplyer;
            float iGainPerSecond = Settings.PID2.iGain * 0.1f * iGainMultiplyer;
            float dGain = Settings.PID2.dGain / 0.1f * dGainMultiplyer;
            
            // No differential gain at low speed (unstable)
            if (spd <= 0.5f) dGain = 0;

            // Safe gain curves for debugging
            actualPgain = pGain;
            actualIgain = iGainPerSecond / 0.1f;      // Idiotic, because gain has 0.1s counter of SPROUT-VRI, simplifyy this to units of PER SECOND,
            actualDgain = dGain * 0.1f;               // Idiotic, because gain has 0.1s counter of SPROUT-VRI, simplify this to units of PER SECOND,

            // Use amplifier together with user parameters for calibration sensitivity
            float Amplifier = UseReverseGain ? this.Settings.ReverseGain : (Settings.Parameters[ActiveSet].Pid2Amp + Settings.Parameters[ActiveSet].Pid2Offset);

            // Calculate PID output
            PTerm = Amplifier * pGain * controlInput_T;     // in radians
            // Amplifier is ReverseGain alone in reverse, and otherwise Pid2Amp plus Pid2Offset of
            // the active set; it scales all three terms.
            ITerm = Amplifier * iGainPerSecond * iState;    // in ((1* no Sample time)/0.1*sample time) (degrees)
            DTerm = Amplifier * dGain * dState;             // in ((1/no Sample time)*0.1*sample time) (1/degrees)

            // Alternative I-term when vehicle is on track
            float error = Math.Abs(PTerm);
            // Counts as on track when |PTerm| < 0.2 and |DTerm| < 0.05. The weight 0.2 - |PTerm|
            // grows as the error shrinks: PTerm 0.05 gives a weight of 0.15, so centerOffset
            // becomes 0.85 * centerOffset + 0.15 * ITerm.
            if (error < SYSTEM_ERR_THRESHOLD && Math.Abs(DTerm) < 0.05f)
            {
                float weights = SYSTEM_ERR_THRESHOLD - error;
                centerOffset = (1 - weights) * centerOffset + weights * ITerm;
            }

            // Returned unclamped; Update applies the ±MAX_OUTPUT limit.
            return (PTerm + ITerm + DTerm);
        }

        public void Reset()
        {
            controlInput_T_minus_1 = 0;
            controlInput_T = 0;
            iState = 0;
            dState = 0;
            centerOffset = 0;

            Output = 0;
            // Set one second back, so with SampleTime at or below 1000 ms the next Update samples
            // at once. The speed tables, the active set and the PTerm, ITerm and DTerm values are
            // left as they are.
            TimeSpan ts = new TimeSpan(0,0,0,1);
            timeOfPrevSample = DateTime.Now.Subtract(ts);
        }

        private void updateCtrlPrmIndex(float speed)
        {
            // Walking down and overwriting picks the lowest index whose Speed is at least the
            // current speed. Example: set speeds 2, 5 and 10 at a speed of 3 end at index 1. Above
            // every set's Speed, the previous index is kept.
            int index = this.controlPrmIndex;

            // Determine Control parameter set order in reverse direction: from high to low
            for (int setIndex = Settings.Parameters.Count - 1; setIndex >= 0; setIndex--)
            {
                if (speed <= Settings.Parameters[setIndex].Speed)
                {
                    controlPrmIndex = setIndex;
                }
            }

            // Notify if prm set changed
            if (controlPrmIndex != index && this.ParameterSetUpdate != null)
            {
                // Raised only when the index actually changes.
                this.ParameterSetUpdate(this, controlPrmIndex);
            }
        }

        private void initSpeedTable()
        {
            // interpolate PParamTable for speeds 0 => 10 in steps of 0.5
            PointF[] points = cubicBezier(P_SPLINE, 20);
            // cubicBezier with resolution 20 returns 22 points. Each table entry at x = i / 2 is
            // linearly interpolated between the two curve points whose X values bracket it, and
            // the first and last entries take the curve's end points directly. An entry with no
            // bracketing pair keeps its previous value.
            speedTableP[0] = points[0].Y;                             // beginning of spline table
            speedTableP[speedTableP.Length - 1] = points[points.Length - 1].Y; // ending of spline table

            // Fill speed table with 0.5 steps
            for (int i = 1; i < speedTableP.Length - 1; i++)
            {
                float x = i / 2f;

                for (int j = 0; j < points.Length - 1; j++)
                {
                    // find correct couple of x values
                    if (x >= points[j].X && x < points[j + 1].X)
                    {
                        // interpolate y values
                        float f = (x - points[j].X) / (points[j + 1].X - points[j].X);
                        speedTableP[i] = (points[j].Y + f * (points[j + 1].Y - points[j].Y));
                        break;
                    }
                }
            }

            points = cubicBezier(I_SPLINE, 20);
            speedTableI[0] = points[0].Y;                               // beginning of spline table
            speedTableI[speedTableI.Length - 1] = points[points.Length - 1].Y; // ending of spline table

            // Fill speed table with 0.5 steps
            for (int i = 1; i < speedTableI.Length - 1; i++)
            {
                float x = i / 2f;
                for (int j = 0; j < points.Length - 1; j++)
                {
                    // find correct couple of x values
                    if (x >= points[j].X && x < points[j + 1].X)
                    {
                        // interpolate y values
                        float f = (x - points[j].X) / (points[j + 1].X - points[j].X);
                        speedTableI[i] = (points[j].Y + f * (points[j + 1].Y - points[j].Y));
                        break;
                    }
                }
            }
        }

        private static PointF[] cubicBezier(PointF[] controlPoints, int resolution)
        {
            // resolution + 1 steps produce resolution + 2 points, with t running from 0 to 1
            // inclusive in steps of 1 / (resolution + 1).
            int numberOfSteps = resolution + 1;

            // Calculate polynomial coefficients
            float cx = 3 * (controlPoints[1].X - controlPoints[0].X);
            // Power-basis coefficients of the cubic Bezier, so x(t) = ax t³ + bx t² + cx t + x0,
            // and likewise for y.
            float bx = 3 * (controlPoints[2].X - controlPoints[1].X) - cx;
            float ax = controlPoints[3].X - controlPoints[0].X - cx - bx;

            float cy = 3 * (controlPoints[1].Y - controlPoints[0].Y);
            float by = 3 * (controlPoints[2].Y - controlPoints[1].Y) - cy;
            float ay = controlPoints[3].Y - controlPoints[0].Y - cy - by;

            PointF[] curvePoints = new PointF[numberOfSteps + 1];

            // Fill array with points to draw
            for (int step = 0; step <= numberOfSteps; step++)
            {
                float t = step * 1f / numberOfSteps;

                curvePoints[step].X = ax * t * t * t + bx * t * t + cx * t + controlPoints[0].X;
                curvePoints[step].Y = ay * t * t * t + by * t * t + cy * t + controlPoints[0].Y;
            }

            return curvePoints;
        }

        #endregion

        #region Properties

        public bool Valid
        {
            get
            {
                // IsobusSteering.Engage refuses to start when this is false.
                if(this.Settings.Type == ControllerType.None)
                    return false;

                if (this.Settings.Parameters == null)
                    return false;

                if (this.Settings.Parameters.Count == 0)
                    return false;

                return true;
            }
        }

        public ControllerSettings Settings
        {
            get;
            set;
        }

        public float Gain
        {
            get
            {
                switch (this.Settings.Type)
                {
                    case ControllerType.ProportionalGain:
                        // Reads the active parameter set; for PID2Controller and other types the
                        // gain is 0.
                        return this.Settings.Parameters[this.controlPrmIndex].PGain; 
                    default:
                        return 0;
                }
            }
        }

        public float Gain_Amplifier
        {
             get
            {
                switch (this.Settings.Type)
                {
                    case ControllerType.ProportionalGain:
                        return this.Settings.Parameters[this.controlPrmIndex].PGainAmp;
                    case ControllerType.PID2Controller:
                        return this.Settings.Parameters[this.controlPrmIndex].Pid2Amp;
                    default:
                        return 1;
                }
            }
            set
            {
                // Clamped to 0.5..4 and stored in the active parameter set, so 5 becomes 4; for
                // other controller types nothing is stored.
                float tmpval = Math.Max(value, 0.5f);
                tmpval = Math.Min(tmpval, 4);

                switch (this.Settings.Type)
                {
                    case ControllerType.ProportionalGain:
                        this.Settings.Parameters[this.controlPrmIndex].PGainAmp = tmpval;
                        break;
                    case ControllerType.PID2Controller:
                        this.Settings.Parameters[this.controlPrmIndex].Pid2Amp = tmpval;
                        break;
                }
            }
        }

        public int ActiveSet
        {
            get
            {
                return this.controlPrmIndex;
            }
        }

        /// <summary>
        /// Milliseconds between samples, 100 by default from the constructor.
        /// </summary>
        public int SampleTime
        {
            get;
            set;
        }

        /// <summary>
        /// Held between samples and bounded to ±MAX_OUTPUT after each sample.
        /// </summary>
        public float Output
        {
            get;
            private set;
        }

        public bool UseReverseGain
        {
            get;
            set;
        }

        public bool EnableZeroSpeedSteering
        {
            get;
            set;
        }

        public float CenterOffset
        {
            get
            {
                // The filtered centre offset, scaled down by 10.
                return (this.centerOffset / 10);
            }
        }

        public float PTerm
        {
            get;
            private set;
        }

        public float ITerm
        {
            get;
            private set;
        }

        public float DTerm
        {
            get;
            private set;
        }

        #endregion
    }
}
