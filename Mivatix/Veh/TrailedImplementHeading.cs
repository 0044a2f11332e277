/*
 * Estimates the heading of a trailed implement by integrating a kinematic heading rate. The rate
 * is driven by the vehicle's yaw rate, its speed and the angle between vehicle and implement. Each
 * Update either reinitializes to the vehicle heading or advances the heading by rate times elapsed
 * time; it reinitializes on the first call, after Reset, in reverse, or when the vehicle heading
 * is invalid. It then clamps the result to within 72° of the vehicle heading. With Implement
 * steering, a separate drawbar heading is integrated first and the implement follows it. Headings
 * are wrapped into 0..2π after each step.
 */
using System;

namespace Mivatix.Veh
{
    public class TrailedImplementHeading
    {
        private const float PI = 3.14159265f;
        private const float DOUBLE_PI = 2.0f * 3.14159265f;
        private const float ANGLE_LIMIT = 1.2566371f; // 72 deg

        private float heading = 0f;
        private float prevHeading = 0f;
        private float HeadingRate = 0f;

        private bool initialized = false;

        private float prevVehHeading = 0f;

        /// <summary>
        /// Implement drawbar swivel heading
        /// </summary>
        private float drawbarHeading = 0f;

        private int prevTOW = 0;
        private float vehHeadingRate = 0f;

        private bool inValid = false;

        /// <summary>
        /// These lever-arm defaults apply until they are set; the comment in the default case works
        /// them through.
        /// </summary>
        public TrailedImplementHeading()
        {
            ImplementCRPy = 3.0f;
            TractorCRPy = -0.5f;
            initialized = false;
        }

        public void Update(float vehHeading, float speed, int TOW, bool vehHeadingInvalid, bool reverse)
        {
            // Reverse travel is handled like an invalid vehicle heading; both force
            // reinitialization on this same call, so Invalid still reads false afterwards.
            inValid = reverse ? true : vehHeadingInvalid;

            if (inValid)
            {
                initialized = false;
            }

            // Reinitialization sets implement and drawbar to the vehicle heading, which assumes no
            // articulation, and restarts the clock at this TOW.
            if (!initialized)
            {
                prevVehHeading = vehHeading;
                prevHeading = vehHeading;
                heading = vehHeading;
                drawbarHeading = vehHeading;

                prevTOW = TOW;

                initialized = true;
            }
            else
            {
                // A TOW that goes backwards also gives a negative value here and is dropped by the
                // check below.
                float deltaT = (TOW - prevTOW) / 1000.0f;

                // Samples less than 100 ms apart return without advancing prevTOW, so later gaps are
                // measured from the last accepted sample.
                if (deltaT < 0.1)
                {
                    return; // rearImplement update frequency must be 10Hz
                }

                // Wrapped into -π..π so a turn across north stays small: 6.2 to 0.1 gives 6.1 - 2π
                // = -0.183.
                float diffHeading = (prevVehHeading - vehHeading);

                if (diffHeading > PI)
                    diffHeading -= DOUBLE_PI;
                if (diffHeading < -PI)
                    diffHeading += DOUBLE_PI;

                vehHeadingRate = diffHeading / deltaT;

                // Articulation angle: the vehicle heading minus the implement's last heading,
                // wrapped the same way.
                float diffImlmHeading = (vehHeading - prevHeading);

                if (diffImlmHeading > PI)
                    diffImlmHeading -= DOUBLE_PI;
                if (diffImlmHeading < -PI)
                    diffImlmHeading += DOUBLE_PI;

                switch (SteeringType)
                {
                    case Common.ImplementSteeringType.SelfCentered:

                        // Same as the default model except the speed term is doubled, so the
                        // implement pulls back into line twice as fast.
                        HeadingRate = vehHeadingRate * (-TractorCRPy / ImplementCRPy) +
                            2 * speed / ImplementCRPy * (float)Math.Sin(diffImlmHeading);

                        break;
                    case Common.ImplementSteeringType.Implement:

                        // The drawbar is integrated with DrawbarCRPy as its lever arm. DrawbarCRPy
                        // starts at 0 in this class, so it needs a nonzero value different from
                        // ImplementCRPy before this branch is used.
                        float drawbarHeadingRate = ((vehHeadingRate * (-TractorCRPy / DrawbarCRPy) +
                            speed / DrawbarCRPy * (float)Math.Sin(diffImlmHeading))) ;

                        drawbarHeading += drawbarHeadingRate * deltaT;
                        drawbarHeading = (drawbarHeading + DOUBLE_PI) % DOUBLE_PI;

                        float cr_cf = (ImplementCRPy - DrawbarCRPy);

                        // The implement turns toward the drawbar heading over the length left
                        // between the two points.
                        HeadingRate = speed / (cr_cf) *
                            (float)Math.Sin(this.drawbarHeading - prevHeading);

                        break;
                    default:

                        // With the defaults TractorCRPy −0.5 and ImplementCRPy 3.0, the implement
                        // turns at −1/6 of the vehicle yaw rate (vehHeadingRate is previous minus
                        // new heading, hence the negated TractorCRPy), plus v/3 · sin of the angle
                        // between them.
                        HeadingRate = vehHeadingRate * (-TractorCRPy / ImplementCRPy) +
                        speed / ImplementCRPy * (float)Math.Sin(diffImlmHeading);

                        break;
                }

                // The +2π before % matters because C# % keeps the dividend's sign: -0.1 becomes
                // 6.183 rather than staying negative; this holds for results above -2π.
                heading = prevHeading + HeadingRate * deltaT;
                heading = (heading + DOUBLE_PI) % DOUBLE_PI;

                // limit the maximum revolve angle to 72 deg
                diffImlmHeading = vehHeading - heading;

                if (diffImlmHeading > PI)
                    diffImlmHeading -= DOUBLE_PI;
                if (diffImlmHeading < -PI)
                    diffImlmHeading += DOUBLE_PI;

                // For example, vehicle 1.5 and integrated heading 0.1 differ by 1.4 > 1.2566, so
                // the heading becomes 1.5 - 1.2566 = 0.2434.
                if (diffImlmHeading > ANGLE_LIMIT)
                {
                    heading = vehHeading - ANGLE_LIMIT;
                    heading = (heading + DOUBLE_PI) % DOUBLE_PI;
                }

                if (diffImlmHeading < -ANGLE_LIMIT)
                {
                    heading = vehHeading + ANGLE_LIMIT;
                    heading = (heading + DOUBLE_PI) % DOUBLE_PI;
                }

                // Outside Implement steering the drawbar follows the implement, so DrawbarHeading
                // equals Value.
                if (SteeringType != Common.ImplementSteeringType.Implement)
                {
                    drawbarHeading = heading;
                }

                prevVehHeading = vehHeading;
                prevHeading = heading;

                prevTOW = TOW;
            }
        }

        /// <summary>
        /// Makes the next Update reinitialize from the vehicle heading.
        /// </summary>
        public void Reset()
        {
            vehHeadingRate = 0f;
            initialized = false;
        }

        /// <summary>
        /// True only before the first Update or after Reset, because every path through Update
        /// leaves initialized set.
        /// </summary>
        public bool Invalid
        {
            get
            {
                return !initialized;
            }
        }
        /// <summary>
        /// the Y axis distance from implement CRP to the hitch
        /// </summary>
        public float ImplementCRPy { get; set; }
        /// <summary>
        /// the Y axis distance from tractor CRP to the hitch
        /// </summary>
        public float TractorCRPy { get; set; }

        /// <summary>
        /// the Y axis distance from implement CRP to the drawbar connection point
        /// </summary>
        public float DrawbarCRPy { get; set; }

        public Common.ImplementSteeringType SteeringType { get; set; }

        /// <summary>
        /// Implement heading in radians; 0 before the first Update.
        /// </summary>
        public float Value
        {
            get
            {
                return heading;
            }
        }

        public float DrawbarHeading
        {
            get 
            {
                return SteeringType == Common.ImplementSteeringType.Implement ?
                drawbarHeading : heading;
            }
        }
    }
}
