using System;

using Mivatix.Common;

namespace Mivatix.Das
{
    /// <summary>
    /// A PID steering loop for one valve manifold. Update runs only from the DAS control thread,
    /// once every 50 ms.
    /// </summary>
    public class ControlUnit
    {
        private const int IMAX = 1;                      // Max integral error

        private const int MAX_OUTPUT = 10;             // Max control output +/-

        private const int AUTOCENTER_TIMEOUT = 10;         // Max time in for autocentering in seconds
        private const float AUTOCENTER_THRESHOLD = 0.1f;   // Autocentering stops when value difference is less

        private readonly DasController dasController;

        private bool isSteering = false;

        public AI inputChannel;
        public AO outputChannel;
        public DO leftRightChannel;
        public DO enableChannel;


        public float actualSensorValue = 0.0f;
        public float desiredSensorValue = 0.0f;
        public float controlOutput = 0.0f;
        public float valveOutput = 0.0f;			// Valve output signal, 0 to 10V

        public AngleSensorSettings sensorCfg;		// Sensor settings (min, max, center etc.)
        public ManifoldSettings manifoldCfg;		// Manifold settings (valve ranges, type etc.)

        private float iState = 0;
        private float prevSensorValue = 0;

        private bool autoCentering = false;
        private DateTime autoCenterStartTime;

        public ControlUnit(DasController controller)
        {
            this.dasController = controller;
            this.sensorCfg = new AngleSensorSettings();
            this.manifoldCfg = new ManifoldSettings();
        }

        public void Update()
        {
            // Nothing is driven unless IsSteering was set true, and auto-centering alone does not
            // start steering.
            if (!this.isSteering)
                return;

            float sensorValue = this.SensorValue;

            if (this.autoCentering)
            {
                TimeSpan t = DateTime.Now.Subtract(autoCenterStartTime);
                // Auto-centering ends, and steering is switched off, after 10 s or once the sensor
                // is within 0.1 of center, whichever happens first.
                if (t.TotalSeconds >= ControlUnit.AUTOCENTER_TIMEOUT)
                {
                    this.autoCentering = false;
                    this.IsSteering = false;							// Stop steering if the timeout is reached
                    return;
                }

                float diff = Math.Abs(sensorValue - sensorCfg.Center);
                if (diff <= ControlUnit.AUTOCENTER_THRESHOLD)
                {
                    this.autoCentering = false;
                    this.IsSteering = false;							// Stop steering if the sensorvalue is within threshold				
                    return;
                }

                desiredSensorValue = sensorCfg.Center;					// Set the desired value to center position
            }

            // A desired value of 0 means "no target" and forces zero output. A setpoint of exactly
            // 0 V can therefore never be steered to.
            if (desiredSensorValue != 0)
            {
                float sensorSign = manifoldCfg.DelayCompensation;		// Use sensorSign as a signed delayCompensation

                // The autoCompensation is calculated as follows:

                // 1) convert the controlOutput to angles by:
                // compensation/2.0f*(float)MAX_OUTPUT*sensorCfg.Range
                // 2) Add the center to this. i.e compensation + sensorCfg.Center

                // this is the expected sensor angle.

                // 3) Multiply the result with the DelayCompensation

                float autoCompensation =
                    controlOutput / 2.0f * (float)MAX_OUTPUT * sensorCfg.Range
                    + sensorCfg.Center;

                autoCompensation = sensorSign * autoCompensation;

                float diff;
                // The sign of the error follows which side of center Left is, so a positive
                // control output always turns the same way physically.
                if (sensorCfg.Left < sensorCfg.Center)
                {
                    diff = desiredSensorValue - (sensorValue + autoCompensation);
                }
                else
                {
                    diff = sensorValue + autoCompensation - desiredSensorValue;
                }

                // Compute the new control output value based on desired and actual sensor values
                float POutput = manifoldCfg.PGain * diff;				// P controller

                // Compute anti-windup for integral controller
                this.iState += diff;							// I controller
                if (iState > IMAX) iState = IMAX;
                if (iState < -IMAX) iState = -IMAX;

                float IOutput = manifoldCfg.IGain * iState;

                // Compute differential control output
                float DOutput = manifoldCfg.DGain * (sensorCfg.Left < sensorCfg.Center ? sensorValue - prevSensorValue : prevSensorValue - sensorValue);
                prevSensorValue = sensorValue;

                float gain = manifoldCfg.UserGain * manifoldCfg.DealerGain;
                controlOutput = gain * (POutput + IOutput - DOutput);

                // The output is limited to ±10, which is the full-scale value convertToSteerSignal
                // maps onto the valve range.
                if (controlOutput > MAX_OUTPUT)
                    controlOutput = MAX_OUTPUT;

                if (controlOutput < -MAX_OUTPUT)
                    controlOutput = -MAX_OUTPUT;
            }
            else
            {
                this.controlOutput = 0.0f;
            }

            // The actual output can be calculated from this using:
            // actualOutput = (outputControl / MAX_OUTPUT * (valveMax - valveMin) + valveMin)
            convertToSteerSignal();

        }


        // converts the controlOutput to a proper output signal.
        private void convertToSteerSignal()
        {
            int c;					// Direction multiplier
            float m;
            float n;

            // 1) Calculate which direction and choose valvemin and valvemax according to this.
            // 2) if inverted, switch polarity
            // 3) Convert controloutput to actual units from valvemin/valvemax depending on controloutput
            // 4) set the output.

            float percentage = Math.Abs(controlOutput);
            if (controlOutput < 0)
            {
                m = manifoldCfg.MinLeft;
                n = manifoldCfg.MaxLeft;
            }
            else
            {
                m = manifoldCfg.MinRight;
                n = manifoldCfg.MaxRight;
            }

            // Left or right comes from the output sign, flipped when the manifold is Inverted.
            if ((controlOutput < 0) ^ manifoldCfg.Inverted)		// Xor. Turn if direction is opposite to inversion
            {
                c = -1;
                dasController.DOut(leftRightChannel, true);
            }
            else
            {
                c = 1;
                dasController.DOut(leftRightChannel, false);
            }


            if (manifoldCfg.IsDigital == false)
            {
                valveOutput = 0;

                // Outputs of 0.1 or less give 0 V rather than the valve minimum, which leaves a
                // small dead band. For example, an output of 5 with a range of 2..8 V gives 5 V.
                if (percentage > ControlUnit.AUTOCENTER_THRESHOLD)
                {
                    valveOutput = c * (((n - m) * percentage / MAX_OUTPUT) + m);
                }

                dasController.AOut(outputChannel, Math.Abs(valveOutput));

            }
            else
            {
                // Digital valves are only switched on or off. Any nonzero output enables the
                // valve.
                bool enable = controlOutput != 0 ? true : false;
                dasController.DOut(enableChannel, enable);
            }
        }

        public void InitiateAutoCenter()
        {
            this.autoCentering = true;
            this.autoCenterStartTime = DateTime.Now;
        }

        public bool IsSteering
        {
            get
            {
                if (this.autoCentering)
                    return false;
                else
                    return this.isSteering;
            }
            set
            {
                if (!value)
                {
                    dasController.DOut(this.enableChannel, false);
                    if (!this.manifoldCfg.IsDigital || this.manifoldCfg.Enable10V)
                    {
                        this.valveOutput = 0;
                        dasController.AOut(this.outputChannel, this.valveOutput);
                    }
                }
                else
                {
                    // A unit whose enable channel is UNLOCK starts the timed unlock pulse instead
                    // of holding the output high.
                    if (enableChannel == DO.UNLOCK)
                        dasController.Unlock();
                    else
                    {
                        dasController.DOut(enableChannel, true);

                        // Digital manifolds with Enable10V get a steady 10 V on the analog output
                        // while steering. Turning steering off sets it back to 0 V.
                        if (this.manifoldCfg.IsDigital && this.manifoldCfg.Enable10V)
                        {
                            this.valveOutput = 10.0f;
                            dasController.AOut(this.outputChannel, this.valveOutput);
                        }
                    }
                }

                this.isSteering = value;
            }
        }

        public float RawSensorValue
        {
            get
            {
                return dasController.Running? dasController.AD(inputChannel): 0;
            }
        }

        public float SensorValue
        {
            get
            {
                this.actualSensorValue = this.RawSensorValue;

                // constrain to max and min. constrain(x,a,b), x = a, a < x < b, x = b

                if (this.actualSensorValue < this.sensorCfg.Min)
                    this.actualSensorValue = this.sensorCfg.Min;
                if (this.actualSensorValue > this.sensorCfg.Max)
                    this.actualSensorValue = this.sensorCfg.Max;

                return this.actualSensorValue;
            }
            set
            {
                // Zero passes through as "no target". Other values are scaled around center. For
                // example, center 2.5, value 3 and scale 2 give 3.5, which is then clamped to
                // Min..Max.
                if (value != 0)
                {
                    float diff = sensorCfg.Center - value;		// Subtract diff from center to get the desired value
                    desiredSensorValue = sensorCfg.Center - diff * sensorCfg.Scale;
                }
                else
                {
                    desiredSensorValue = value;
                }

                if (desiredSensorValue < sensorCfg.Min && desiredSensorValue != 0)
                    desiredSensorValue = sensorCfg.Min;
                if (desiredSensorValue > sensorCfg.Max)
                    desiredSensorValue = sensorCfg.Max;
            }
        }

        public float RelativeSensorValue
        {
            get
            {
                float sensorValue;

                float rawValue = this.RawSensorValue;

                // The result is the percent of the travel from center to Min or Max, signed so
                // that positive always means Right. It is clamped to ±100. When Center equals Min
                // or Max, it divides by zero.
                if (rawValue < sensorCfg.Center)
                {
                    sensorValue = -(sensorCfg.Center - rawValue) / (sensorCfg.Center - sensorCfg.Min) * 100;
                }
                else
                {
                    sensorValue = (rawValue - sensorCfg.Center) / (sensorCfg.Max - sensorCfg.Center) * 100;
                }

                if (sensorCfg.Left > sensorCfg.Right)
                {
                    sensorValue = -sensorValue;
                }


                // constrain to max and min. constrain(x,a,b), x = a, a < x < b, x = b

                sensorValue = Math.Max(-100, sensorValue);
                sensorValue = Math.Min(100, sensorValue);

                return sensorValue;
            }
        }
    }
}
