/*
 * Drives a grader blade up or down from a signed height error. Output goes either over CAN or
 * through dasController outputs, chosen per call by UseCanModule, meaning Settings.UseCanModule
 * together with Ready. When the unit reports prop side-shift steering, the unit runs the loop and
 * this class only switches its steering command On or Off. Otherwise Update runs a small state
 * machine each cycle. Using flgSetpointReached and flgMovingDown, it holds still near the setpoint
 * and stops whenever the wanted direction reverses. It then hands off to pulse or proportional
 * output according to Settings.Type. All output passes through steer and stopSteering. The PWM and
 * inversion values are unit parameters, with inversion falling back to Settings.Inverted without
 * CAN.
 */
using System;
using System.Linq;
using Mivatix.Eldavo;
using Mivatix.Common;
using Mivatix.Ibs;
using Mivatix.Das;

namespace Mivatix.Nav
{
    public class GraderSteering : ISteering
    {
        /// <summary>
        /// The reference is readonly but its contents are not; the InvertSteering setter writes
        /// Settings.Inverted outside CAN mode.
        /// </summary>
        public readonly GraderSettings Settings;

        public event AutoSteerChangedEventHandler AutoSteerChanged;

        
        public VehicleNavigationController myINC;
        
        /// <summary>
        /// Direction of the current movement, compared each cycle with the direction the error asks
        /// for; a mismatch means the setpoint was crossed.
        /// </summary>
        private bool flgMovingDown = false;

        /// <summary>
        /// True while holding still. Engage sets it and so does a direction reversal, and it clears
        /// once the deviation reaches MinInputError.
        /// </summary>
        private bool flgSetpointReached = false;


        /// <summary>
        /// Both start as default DateTime values, so the first pulse check finds the pulse long
        /// expired, and with positive speed the first sample is taken at once.
        /// </summary>
        private DateTime pulseStartTime;
        private DateTime prevSampleTime;

        private readonly DasController dasController;

        public GraderSteering(GraderSettings param, DasController das)
        {
            this.dasController = das;
            this.Settings = param;
        }

        /// <summary>
        /// One-time latch for the full parameter request, checked only while UseCanModule is true.
        /// </summary>
        private bool flgRequestPrms = false;

        public void Update(float InputError, float Speed, bool Reverse)
        {
            //Auslesen der CAN Parameter, falls Steuerung per CAN
            if (UseCanModule && !flgRequestPrms)
            {
                flgRequestPrms = true;
                IbsMessage request_params = myINC.mySTU.RequestParameter((ushort)IbsEcu.SharedParameterId.ALL);
                myINC.Send(request_params);
            }

            // Disengage automatically when the mySTU IBS isn't in Status Ready
            if (UseCanModule && Engaged)
            {
                if (!myINC.mySTU.ReadyToSteer)
                {
                    Disengage();
                }
            }

            if (IsCanPropSteering)
            {
                // An ErrorLimitation of 0 or below disables the limit. Here an error beyond the
                // limit turns the command Off instead of being clamped.
                bool error_in_range = Settings.ErrorLimitation <= 0 || Math.Abs(InputError) <= Settings.ErrorLimitation;

                if (Engaged)
                    myINC.mySTU.ImplementSteeringCommand = ((SafeMode | Reverse) | !error_in_range) ? IbsSteeringCommand.Off : IbsSteeringCommand.On;
            }
            else
            {
                if (Engaged)
                {
                    // Exact float comparison: only a speed of exactly 0 stops here; other values
                    // go on to the checks below.
                    if (Speed == 0)
                    {
                        stopSteering();
                    }
                    else if (SafeMode | Reverse)
                    {
                        stopSteering();
                    }
                    else
                    {
                        float InputDeviation = Math.Abs(InputError);

                        // Clamping comes before the MaxInputError test. With ErrorLimitation 0.05
                        // and InputError -0.08, steering uses -0.05, so a limit below
                        // MaxInputError keeps large errors steering instead of stopping.
                        if (Settings.ErrorLimitation > 0 && InputDeviation > Settings.ErrorLimitation)
                        {
                            InputError = Math.Sign(InputError) * Settings.ErrorLimitation;
                            InputDeviation = Settings.ErrorLimitation;
                        }

                        if (InputDeviation > Settings.MaxInputError)
                        {
                            // Stops without touching the flags, so the previous direction state
                            // still applies when the error returns to range.
                            stopSteering();
                            return;
                        }

                        //Input Error innerhalb Grenze
                        //Der Sollwert wird erreicht, daher wird die vorherige Bewegungsrichtung umgedreht, sobald die 
                        //	          Abweichung groesser als der InputError wird.
                        if (flgSetpointReached)
                        {
                            // Leaving the hold picks the direction from the error sign, positive
                            // meaning down unless inverted, and output starts in this same cycle.
                            if (InputDeviation >= Settings.MinInputError)
                            {

                                flgSetpointReached = false;
                                flgMovingDown = InputError > 0;

                                if (InvertSteering)
                                    flgMovingDown = !flgMovingDown;
                            }
                            else
                            {
                                // Outputs stay as they were last set, stopped, while the deviation
                                // is below MinInputError.
                                return;
                            }
                        }
                        else
                        {
                            //Steerdir ist die gewuenschte Lenkrichgung, advice ist die tatsaechliche
                            bool wantedDirection = InputError > 0;

                            if (InvertSteering)
                                wantedDirection = !wantedDirection;

                            // For example, moving down and the error turns from +0.03 to -0.01, so
                            // up is wanted: stop and hold. With MinInputError 0.02, motion resumes
                            // only once |error| reaches 0.02 again.
                            if (flgMovingDown != wantedDirection)
                            {
                                flgSetpointReached = true;
                                stopSteering();
                                return;
                            }
                        }

                        // Digital and OnOff share timed pulses at full output; Prop gets an output
                        // scaled to the error.
                        switch (Settings.Type)
                        {
                            case SteeringType.Digital:
                            case SteeringType.OnOff:
                                updatePulseSteering(InputError, Speed);
                                break;
                            case SteeringType.Prop:
                                updatePropSteering(InputError);
                                break;
                        }
                    }

                }
            }
        } //Update

        /// <summary>
        /// Only the CAN prop path requires ReadyToSteer. The local path engages without checks and
        /// starts in the hold state, so the blade does not move until the deviation reaches
        /// MinInputError.
        /// </summary>
        public void Engage()
        {
            if (IsCanPropSteering)
            {
                if (!Engaged && myINC.mySTU.ReadyToSteer)
                {
                    Engaged = true;
                    myINC.mySTU.ImplementSteeringCommand = IbsSteeringCommand.On;
                }
            }
            else
            {
                Engaged = true;
                flgSetpointReached = true;
            }

            // Fires whenever Engaged is true afterwards, including repeated Engage calls while
            // already engaged.
            if (Engaged && AutoSteerChanged != null)
                AutoSteerChanged.Invoke(this, Engaged);
        }

        public void Disengage()
        {
            if (!Engaged) return;

            Engaged = false;

            // In CAN prop mode the unit owns the outputs, so only its command is switched Off;
            // otherwise the outputs are zeroed or centered directly.
            if (IsCanPropSteering)
            {
                myINC.mySTU.ImplementSteeringCommand = IbsSteeringCommand.Off;
            }
            else
            {
                stopSteering();
            }

            if (AutoSteerChanged != null) AutoSteerChanged.Invoke(this, false);
        }

        public void ManualOverride(bool down)
        {
            if (!Ready)
                return;
            if (Engaged) Disengage();

            if (IsCanPropSteering)
            {
                // Down maps to ManualLeft and up to ManualRight on the unit.
                myINC.mySTU.ImplementSteeringCommand = down ? IbsSteeringCommand.ManualLeft : IbsSteeringCommand.ManualRight;
            }
            else
            {
                manualSteering(down);
            }
        }

        /// <summary>
        /// No Ready test; outside CAN mode stopSteering then drives dasController outputs directly.
        /// </summary>
        public void ManualRelease()
        {
            if (IsCanPropSteering)
            {
                myINC.mySTU.ImplementSteeringCommand = IbsSteeringCommand.Off;
            }
            else
            {
                stopSteering();
            }
        }

        private void stopSteering()
        {
            // CAN mode zeroes both direction outputs in one command. Locally DO.SS is cleared,
            // OnOff drops to 0, and Prop moves to mid-range, e.g. 5 with AnalogOutRange 10, which
            // matches the center that updatePropSteering steers around.
            if (UseCanModule)
            {
                myINC.mySTU.Output1 = 0;
                myINC.mySTU.Output3 = 0;
                myINC.Send(myINC.mySTU.OutputCommandS0());
            }
            else
            {
                AO analogOutChannel = (AO)Settings.AnalogOutChannel;

                dasController.DOut(DO.SS, false);

                switch (Settings.Type)
                {
                    case SteeringType.Digital:
                        break;
                    case SteeringType.OnOff:
                        dasController.AOut(analogOutChannel, 0.0f);
                        break;
                    case SteeringType.Prop:
                        float mittelwert = Settings.AnalogOutRange / 2;
                        dasController.AOut(analogOutChannel, mittelwert);
                        break;
                }
            }
        }

        /// <summary>
        /// Steer the grader
        /// </summary>
        /// <param name="valveOutput">Valve output in [V]</param>
        /// <param name="down">Move the blade down</param>
        private void steer(float valveOutput, bool down)
        {
            if (UseCanModule)
            {
                // Exactly one of the two outputs carries the value: Output1 for down and Output3
                // for up, with the other set to 0.
                myINC.mySTU.Output1 = down ? valveOutput : 0;
                myINC.mySTU.Output3 = down ? 0 : valveOutput;

                IbsMessage ibsMessage = myINC.mySTU.OutputCommandS0();
                myINC.Send(ibsMessage);
            }
            else
            {
                AO analogOutChannel = (AO)Settings.AnalogOutChannel;

                // ACHTUNG!! Dies ist die Ausgabe der "KORREKTEN"Lenkrichtung, nicht der typischen. Der Wert down bleibt so.
                dasController.DOut(DO.SS, true);

                if (down)
                {
                    dasController.DOut(DO.SSLEFT, true);
                }
                else
                {
                    dasController.DOut(DO.SSLEFT, false);
                }


                switch (Settings.Type)
                {
                    // No analog value is written for Digital; only DO.SS and DO.SSLEFT are set
                    // above.
                    case SteeringType.Digital:
                        // versorgungsspannung an OutD005. Die erforderlichen Ausgaenge auf OutD003 und OutD004  
                        break;
                    case SteeringType.OnOff:
                    case SteeringType.Prop:
                        dasController.AOut(analogOutChannel, valveOutput);
                        break;
                }
            }
        }

        /// <summary>
        /// grader steering in manual mode.
        /// </summary>
        /// <param name="down">Move the blade down</param>
        private void manualSteering(bool down)
        {
            float valve = 0;
            if (UseCanModule)
            {
                // PwmLeftMax or PwmRightMax is queried from the unit on each call and scaled to
                // three quarters, e.g. 80 gives 60 and 81 gives 60.75.
                valve = down ? PwmLeftMax : PwmRightMax;
                valve = 3 * valve / 4; // Feinfühlige Höhensteuerung im manuellen Modus
            }
            else
            {
                switch (Settings.Type)
                {
                    case SteeringType.Digital:    // versorgungsspannung an OutD005. Die erforderlichen Ausgaenge auf OutD003 und OutD004
                        break;
                    case SteeringType.OnOff: // Versorgungsspannung an OutD005. Im Manuellen Modus ist der OutD003 gestellt an den Verteiler zu geben
                        // OnOff runs at the full analog range in manual mode.
                        valve = Settings.AnalogOutRange;     // volle Spannung an OutD003 vom Analoge D/A Ausgang 4mA (0V) an A04-GND, 20mA (10V) an A04+ 
                        break;
                    case SteeringType.Prop:               // Hydraulikanlage schaltet Proportionalwege ein
                        float center = Settings.AnalogOutRange / 2; // Versorgungsspannung AA AOut07+ 5V Mittelwert
                        // XOR with InvertSteering picks the side of center, plus dead band and 1.5
                        // more. With range 10 and dead bands 0.5, this gives 3.0 or 7.0. steer
                        // still receives the raw down value for DO.SSLEFT.
                        valve = (down ^ InvertSteering) ? center - Settings.AnalogOutDBLeft - 1.5f : center + Settings.AnalogOutDBRight + 1.5f;
                        break;
                }
            }

            steer(valve, down);
        }

        private void updatePropSteering(float error)
        {
            float range = Settings.AnalogOutRange;
            float center = range / 2;
            float dbRight = Settings.AnalogOutDBRight;
            float dbLeft = Settings.AnalogOutDBLeft;
            // Centimetres of error per volt, so at gain 1 MaxInputError maps to a full half-range.
            // With MaxInputError 0.1 and center 5, the result is 2.
            float maxError = Settings.MaxInputError * 100 / center;
            float gain = Settings.PropGain;


            float errorcm = error * 100;
            bool down = false;

            // Outside the hold state Update applies no lower bound, so small errors are stopped
            // here without setting flgSetpointReached.
            if (Math.Abs(error) < Settings.MinInputError)
            {
                stopSteering();
                return;
            }

            // For example, with gain 0.1, error -0.04 (-4 cm) and maxError 2, wert = 5 + 0.2 = 5.2.
            // That is above center, so the result is up unless inverted, and wert becomes 5.7 with
            // DBRight 0.5.
            float wert = center - gain * errorcm / maxError;

            // Exactly center counts as the down side. A large error can go past the range: gain 1,
            // error +0.1 and maxError 2 give 0, minus DBLeft, which is then clamped to 0.
            if (wert > center)
            {
                down = InvertSteering;
                wert += dbRight;
            }
            else
            {
                down = !InvertSteering;
                wert -= dbLeft;
            }

            wert = Math.Max(wert, 0);
            wert = Math.Min(wert, range);

            steer(wert, down);
        }

        private void updatePulseSteering(float error, float speed)
        {
            DateTime currentTime = DateTime.Now;
            // Länge des Impulses
            if (currentTime.Subtract(pulseStartTime).TotalMilliseconds >= Settings.PulseLength)
            {
                stopSteering();
            }

            TimeSpan timeSinceLastSample = currentTime.Subtract(prevSampleTime);
            // Distance is speed times the seconds since the last sample, so with speed 2 and
            // SampleDistance 1 a new sample comes about every 0.5 s.
            float currentDist = (float)(speed * timeSinceLastSample.TotalSeconds);

            if (currentDist >= Settings.SampleDistance)
            {
                // Reset only when a sample is taken, so the distance builds up across cycles until
                // it reaches SampleDistance.
                prevSampleTime = currentTime;

                if (Math.Abs(error) >= Settings.MinInputError && Math.Abs(error) <= Settings.MaxInputError)
                {
                    bool down = (error > 0);

                    if (InvertSteering) down = !down;

                    // Pulses always use the full analog range; the error size only decides whether
                    // a pulse is given at all.
                    steer(Settings.AnalogOutRange, down);
                    pulseStartTime = currentTime;
                }
                else
                {
                    stopSteering();
                }
            }
        }

        private bool UseCanModule
        {
            // False when CAN is configured but not Ready, so steer and stopSteering then fall back
            // to dasController outputs.
            get { return Settings.UseCanModule && Ready; }
        }


        public int PwmLeftMin
        {
            get
            {
                try
                {
                    // The unit stores the value times 100. The getter divides as an integer, so
                    // raw 7550 reads as 75, and the setter stores 75 as 7500. The getter returns 0
                    // on any failure, while the setters can throw.
                    int wert = Convert.ToUInt16(myINC.QueryParameter(myINC.mySTU, 307, typeof(ushort)));
                    return wert / 100;
                }
                catch (Exception e)
                {
                    return 0;
                }
            }
            set
            {
                ushort paramValue = (ushort)(value * 100);
                myINC.Send(myINC.mySTU.SetParameterValue(307, IbsEcu.ParameterType.UINT16, paramValue));
            }
        }

        public int PwmLeftMax
        {
            get
            {
                try
                {
                    int wert = Convert.ToUInt16(myINC.QueryParameter(myINC.mySTU, 309, typeof(ushort)));
                    wert = wert / 100;
                    return wert;
                }
                catch (Exception e)
                {
                    return 0;
                }
            }
            set
            {
                ushort paramValue = (ushort)(value * 100);
                myINC.Send(myINC.mySTU.SetParameterValue(309, IbsEcu.ParameterType.UINT16, paramValue));
            }
        }

        public int PwmRightMin
        {
            get {
                try
                {
                    int wert = Convert.ToUInt16(myINC.QueryParameter(myINC.mySTU, 308, typeof(ushort)));
                    wert = wert/100; 
                    return wert;
                }
                catch (Exception e)
                {
                    return 0;
                }       
            }
            set
            {
                ushort paramValue = (ushort)(value * 100);
                myINC.Send(myINC.mySTU.SetParameterValue(308, IbsEcu.ParameterType.UINT16, paramValue));
            }
        }

        public int PwmRightMax
        {
            get
            {
                try
                {
                    int wert = Convert.ToUInt16(myINC.QueryParameter(myINC.mySTU, 310, typeof(ushort)));
                    wert = wert / 100;
                    return wert;
                }
                catch (Exception e)
                {
                    return 0;
                }
            }
            set
            {
                ushort paramValue = (ushort)(value * 100);
                myINC.Send(myINC.mySTU.SetParameterValue(310, IbsEcu.ParameterType.UINT16, paramValue));
            }
        }

        public bool Engaged { get; private set; }

        public bool SafeMode { get; set; }

        public float LateralError
        {
            get
            {
                return UseCanModule ? myINC.mySTU.LateralError : 0;
            }
            set
            {
                if (UseCanModule)
                {

                    // Da hier schon ein vorgerechneter Wert vorliegt, soll der CAN-Knoten der System-Schnittstelle den Wert nur weiter senden
                    myINC.mySTU.LateralError = value;
                }
            }
        }

        public float HeadingError
        {
            get
            {
                return UseCanModule ? myINC.mySTU.HeadingError : 0;
            }
            set
            {
                if (UseCanModule)
                {
                    myINC.mySTU.HeadingError = value;
                }
            }
        }

        public OkayStatus TrackingErrorStatus
        {
            get
            {
                return UseCanModule ? myINC.mySTU.TrackingErrorStatus : OkayStatus.NotInitialized;
            }
            set
            {
                if (UseCanModule)
                {
                    myINC.mySTU.TrackingErrorStatus = value;
                }
            }
        }

        /// <summary>
        /// Plain stored value that is not forwarded to the unit, unlike in the other steering
        /// classes.
        /// </summary>
        public bool AtoB { get; set; }

        public bool Ready
        {
            get
            {
                // Without CAN this is always true, so the Ready test in ManualOverride passes and
                // local outputs are used.
                if (Settings.UseCanModule)
                    return myINC != null && myINC.Status == IbsDeviceStatus.Online && myINC.IsStuReady;
                else
                    return true;
            }
        }

        public bool IsCanPropSteering
        {
            // UseCanModule is tested first, so mySTU is only read when the unit is ready.
            get { return UseCanModule && myINC.mySTU.IsPropSideShiftSteering; }
        }

        /// <summary>
        /// Tell the steering to invert its operation.
        /// </summary>
        public bool InvertSteering
        {
            get
            {
                if (UseCanModule)
                {
                    try
                    {
                        // Queried from the unit each time it is read; Update and manualSteering
                        // may read it more than once per cycle.
                        return Convert.ToBoolean(myINC.QueryParameter(myINC.mySTU, 311, typeof(bool)));
                    }
                    catch (Exception e)
                    {
                        return false;
                    }
                }
                else
                {
                    // Without CAN the direction comes from Settings.Inverted, which the setter
                    // writes back.
                    return Settings.Inverted;
                }
            }
            set
            {
                if (UseCanModule)
                {
                    IbsMessage paramMessage = myINC.mySTU.SetParameterValue
                        (
                            311,
                            IbsEcu.ParameterType.UINT8,
                            Convert.ToByte(value)
                        );
                    myINC.Send(paramMessage);
                }
                else
                {
                    Settings.Inverted = value;
                }
            }
        }
    }
}
