/*
 * Decides whether the vehicle is travelling backwards from successive RTK positions and toggles
 * one reverse flag when the course jumps. Update skips calls while an external signal is in use or
 * the TOW is unchanged, then runs one of two detectors. The single-antenna detector compares the
 * course over successive steps longer than 0.4 m with the previous course. The dual-antenna
 * detector compares that course with the direction of the baseline between the antennas. Both keep
 * the last accepted position in prevSample and raise ReverseStatusChanged on each toggle.
 */
using System;
using Mivatix.Crs;

namespace Mivatix.Veh
{
    public class ReverseDetector
    {
        // Sample distance for detecting reverse state changes
        const float SAMPLE_DISTANCE = 0.4f;        

        // full turn, in single precision
        const float DOUBLE_PI = 6.2831855f;

        // 72 deg
        const double MAX_COURSE_CHANGE = 1.2566370614359172;

        // 90 deg
        const double MAX_COURSE_DEVIATION = Math.PI / 2.0;

        /// <summary>
        /// Raised with null event args after each toggle by a detector; assigning Reverse from
        /// outside does not raise it.
        /// </summary>
        public event EventHandler ReverseStatusChanged;

        /// <summary>
        /// Initialize Status
        /// </summary>
		bool positionInitialized = false;
        /// <summary>
        /// Set once the single-antenna detector has its first course. Losing RTK clears only
        /// positionInitialized, so the old course stays as the reference after a dropout.
        /// </summary>
        bool headingInitialized = false;
        bool reverseStatus = false;
        /// <summary>        
        /// Previous output value
        /// </summary>
        double prevHeading = 0;
        /// <summary>
        /// Previous sample value
        /// </summary>
        Cartesian prevSample;

        /// <summary>
        /// TOW of the last processed call in milliseconds, used only to skip repeated TOW values.
        /// </summary>
        int prevTOW = 0;
      

        public ReverseDetector()
        {
            prevHeading = 0.0;
        }

        public bool Reverse
        {
            get
            {
                return reverseStatus;
            }
            set
            {
                // While UseExternalSignal is set, writes here are ignored and Update returns at
                // once, so the flag keeps its earlier value.
                if (!UseExternalSignal)
                {
                    reverseStatus = value;
                }
            }
        }

        public bool UseExternalSignal { get; set; }

        public bool UseDualAntenna { get; set; }

        public void Update(int TOW, Cartesian main, bool isRTKmain, Cartesian aux, bool isRTKaux)
        {
            if (UseExternalSignal)
                return;

            // Only a repeated TOW is filtered out, and the seconds value is used for nothing else;
            // because prevTOW starts at 0, a first call with TOW 0 is skipped too.
            double deltaTime = (TOW - prevTOW) / 1000.0;

            if(deltaTime == 0)
                return;             

            if (UseDualAntenna)
            {
                updateDualAntennaDetector(main, isRTKmain, aux, isRTKaux);
            }
            else
            {
                updateSingleAntennaDetector(main, isRTKmain);
            }

            prevTOW = TOW;
        }

        void updateSingleAntennaDetector(Cartesian main, bool isRTK)
        {
            if (!isRTK)
            {
                positionInitialized = false;
            }
            else
            {        
                // The first RTK sample after start or after a dropout only stores the position.
                if (!positionInitialized)
                {
                    prevSample = main;
                    positionInitialized = true;
                }
                else
                {			
                    double diffX, diffY, length, heading;

                    diffX = main.X - prevSample.X;
                    diffY = main.Y - prevSample.Y;
                    length = Math.Sqrt(diffX * diffX + diffY * diffY);

                    // prevSample moves only on steps over 0.4 m, so slow movement builds up over
                    // several calls until the distance is covered.
                    if (length > SAMPLE_DISTANCE)
                    {
                        // Course clockwise from +Y in 0..2π: asin gives the angle inside the
                        // quadrant and the signs choose the quadrant. For example, dx -0.3 and dy
                        // -0.4 give length 0.5 and asin 0.6 = 0.6435; both are negative, so the
                        // course is π + 0.6435 = 3.785.
                        heading = Math.Asin(Math.Abs(diffX) / length);

						if (diffX >= 0 & diffY < 0)
                            heading = Math.PI - heading;
						if (diffX < 0 & diffY < 0)
                            heading = Math.PI + heading;
						if (diffX < 0 & diffY >= 0)
                            heading = 2 * Math.PI - heading;

                        if (!headingInitialized)
                        {
                            prevHeading = heading;
                            prevSample = main;
                            headingInitialized = true;
                        }
                        else
                        {
                            // Unwraps across north: with a previous course of 6.2 and a new one of
                            // 0.1 the gap is 6.1 > 1.5π, so the previous course becomes -0.083 and
                            // the change is 0.183, under the 72° limit.
                            if (prevHeading - heading > 1.5 * Math.PI)
                                prevHeading -= DOUBLE_PI;
                            if (heading - prevHeading > 1.5 * Math.PI)
                                prevHeading += DOUBLE_PI;

                            // A jump over 72° between two accepted steps counts as a change of
                            // travel direction, because reversing turns the measured course by
                            // about 180°.
                            if (Math.Abs(heading - prevHeading) > MAX_COURSE_CHANGE)
                            {
                                Reverse = !Reverse;
                                if (ReverseStatusChanged != null)
                                    ReverseStatusChanged(this, null);
                            }

                            prevHeading = heading;
                            prevSample = main;
                        }
                    }
                }
            }
        }

        void updateDualAntennaDetector(Cartesian main, bool isRTKmain, Cartesian aux, bool isRTKaux)
        {
            // Both antennas need RTK, and the course is always taken from the main
            // antenna.
            if (!isRTKmain || !isRTKaux)
            {
                positionInitialized = false;
            }
            else
            {        
                if (!positionInitialized)
                {
                    prevSample = main;
                    positionInitialized = true;
                }
                else
                {			
                    double diffX, diffY, length, mainHeading, auxHeading;

                    // main Heading calculation start
                    diffX = main.X - prevSample.X;
                    diffY = main.Y - prevSample.Y;
                    length = Math.Sqrt(diffX * diffX + diffY * diffY);

                    if (length > SAMPLE_DISTANCE)
                    {
                        // Same clockwise-from-+Y course as the single-antenna detector, computed
                        // with Atan2 and lifted into 0..2π.
                        mainHeading = Math.Atan2(diffX, diffY);

                        if (mainHeading < 0)
                            mainHeading += 2 * Math.PI;

                        // main Heading calculation end

                        //aux Heading calculation start
                        diffX = main.X - aux.X;
                        // The baseline direction points from aux to main.
                        diffY = main.Y - aux.Y;
                        auxHeading = Math.Atan2(diffX, diffY);

                        if (auxHeading < 0)
                            auxHeading += 2 * Math.PI;
                        //aux Heading calculation end

                        if (Reverse) auxHeading += Math.PI;

                        // While reversed, the baseline is turned by π and can exceed 2π, which
                        // this unwrap handles. For example, course 0.1 and baseline 3.0 give 6.14;
                        // the 6.04 gap lifts the course to 6.383, and the 0.24 difference leaves
                        // the state unchanged.
                        if (mainHeading - auxHeading > 1.5 * Math.PI)
                            mainHeading -= DOUBLE_PI;
                        if (auxHeading - mainHeading > 1.5 * Math.PI)
                            mainHeading += DOUBLE_PI;

                        // More than 90° between the course and the possibly turned baseline
                        // toggles Reverse; the previous course plays no part here.
                        if (Math.Abs(mainHeading - auxHeading) > MAX_COURSE_DEVIATION)
                        {
                            Reverse = !Reverse;

                            if (ReverseStatusChanged != null)
                                ReverseStatusChanged(this, null);
                        }
                        
                        // Only accepted steps move the reference position.
                        prevSample = main;
                    }
                }
            }
        }
        
    }
}
