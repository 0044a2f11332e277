/*
 * Turns a tracking error into valve drive levels for a steering manifold through a PID controller
 * and writes them to the DAS analog outputs. Update applies a dead zone to the error, runs the PID
 * on every call, scales its output separately for left and right, and only while engaged computes
 * two valve values around a direction-dependent center, clamped to center ± MaxOutput. Engage and
 * Disengage both park the valves at center, switch the STLEFT digital output and raise
 * AutoSteerChanged. The reverse flag saved by Update selects which center Engage and Disengage
 * use.
 */
using System;
using Mivatix.Common;
using Mivatix.Das;
using vc_single = System.Single;
using vc_bool = System.Boolean;

namespace Mivatix.Nav
{
    public class TrackSteering : ISteering
    {
        #region Private Member Variables
            private readonly DasController dasController;

            /// <summary>
            /// Last Reverse passed to Update; Engage and Disengage read it to choose CenterBackward
            /// or CenterForward, so before the first Update they use the forward center.
            /// </summary>
            private vc_bool flgReverse = false;

            /// <summary>
            /// Set through SafeMode; while true, engaged updates hold both valves at center.
            /// </summary>
            private bool flgUseDefaultOutput = false;
        #endregion Private Member Variables

        #region Public Properties
            public event AutoSteerChangedEventHandler AutoSteerChanged;

            public bool Engaged 
            { 
                get; 
                private set; 
            }

            public bool SafeMode
            {
                set
                {
                    // Leaving safe mode (true to false) resets the PID before its output is used
                    // for the valves again.
                    if (flgUseDefaultOutput && !value)
                    {
                        PID.Reset();
                    }
                    flgUseDefaultOutput = value;
                }
            }

            public vc_single LateralError 
            { 
                get; 
                set; 
            }

            public vc_single HeadingError 
            { 
                get; 
                set; 
            }

            public OkayStatus TrackingErrorStatus 
            { 
                get; 
                set; 
            }

            public bool AtoB 
            { 
                get; 
                set; 
            }

            public bool Ready         
            { 
                get { return true; } 
            }
        #endregion Public Properties

        #region Input Public Fields
            public TrackSettings Settings;
            public PidController PID;
        #endregion Input Public Fields

        #region Output Public Fields
            /// <summary>
            /// Copies of the last values sent to VALVE1, VALVE2 and the center in use.
            /// </summary>
            public vc_single dbgValve1Out;
            public vc_single dbgValve2Out;
            public vc_single dbgValveCenter;
        #endregion Output Public Fields

        #region Constructor
            public TrackSteering(TrackSettings param, ControllerSettings ctrl, DasController das)
            {
                dasController = das;
                Settings = param;
                PID = new PidController(ctrl);
            }
        #endregion Constructor

        #region Public Methods
            public void Update(vc_single InputError, vc_single Speed, vc_bool Reverse)
            {
                flgReverse = Reverse;
                vc_single PidOutput;

                //if no steering zone is set to something else then 0
                if (Settings.NoSteeringZone != 0)
                {
                    // Errors within ±NoSteeringZone become 0 and larger ones move toward zero by
                    // the zone width; e.g. zone 0.1 turns 0.35 into 0.25 and -0.05 into 0.
                    vc_single sign = (vc_single)Math.Sign(InputError);

                    //if inputError is within dead zone set to 0, otherwise...
                    if (Math.Abs(InputError) <= Settings.NoSteeringZone)
                    {
                        InputError = 0;
                    }
                    else
                    {
                        //... subtract dead zone from inputError
                        InputError -= (sign * Settings.NoSteeringZone);
                    }
                }

                PID.UseReverseGain = Reverse;
                // The PID runs every call whether or not steering is engaged; only the valve
                // writes below depend on Engaged.
                PidOutput = PID.Update(InputError, Speed);

                if (flgReverse && Settings.InvertBackwardSteering)
                {
                    PidOutput = -PidOutput;
                }

                // A PID output of ±10 maps to the span between that side's minimum and MaxOutput;
                // e.g. MaxOutput 4, MinOutputRight 1 and PID 5 give 3 × 0.5 = 1.5.
                if (PidOutput < 0)
                {
                    PidOutput = (Settings.MaxOutput - Settings.MinOutputLeft) * (PidOutput / 10);
                }
                else
                {
                    PidOutput = (Settings.MaxOutput - Settings.MinOutputRight) * (PidOutput / 10);
                }

                if (Engaged)
                {
                    vc_single Center = flgReverse ? Settings.CenterBackward : Settings.CenterForward;
                    vc_single maxVal = Center + Settings.MaxOutput;
                    vc_single minVal = Center - Settings.MaxOutput;
                    vc_single Valve1Value = Center;
                    vc_single Valve2Value = Center;

                    // Safe mode, like zero speed, leaves both valves at Center.
                    if (flgUseDefaultOutput)
                    {
                        // do nothing
                    }
                    else if (Speed != 0)
                    {
                        // Added to the side minimum; a Zf of 1 adds nothing.
                        vc_single centeringOffset = (Settings.Zf - 1) / 5;

                        vc_single limitedOutput;
                        // A zero output keeps both valves at center instead of applying the side
                        // minimum.
                        if (PidOutput == 0)
                        {
                            //do nothing
                        }
                        else if (PidOutput < 0)
                        {
                            // Steer Left
                            limitedOutput = Settings.MinOutputLeft + centeringOffset - PidOutput;

                            // PidOutput is negative here, so subtracting it adds its magnitude;
                            // valve 1 rises and valve 2 falls by the same step.
                            Valve1Value += limitedOutput;
                            Valve2Value -= limitedOutput;
                        }
                        else
                        {
                            //Steer Right
                            limitedOutput = Settings.MinOutputRight + centeringOffset + PidOutput;

                            // Example: Center 5, MinOutputRight 1, Zf 1 and scaled output 1.5 give
                            // a step of 2.5, so valve 1 is 2.5 and valve 2 is 7.5, inside the
                            // clamp range 1 to 9 when MaxOutput is 4.
                            Valve1Value -= limitedOutput;
                            Valve2Value += limitedOutput;
                        }

                        Valve1Value = Math.Max(Valve1Value, minVal);
                        Valve1Value = Math.Min(Valve1Value, maxVal);

                        Valve2Value = Math.Max(Valve2Value, minVal);
                        Valve2Value = Math.Min(Valve2Value, maxVal);
                    }

                    dbgValveCenter = Center;

                    // Inverted sends the values as computed, otherwise the two are swapped between
                    // outputs; with SingleOutput only VALVE1 is written.
                    if (Settings.Inverted)
                    {
                        dbgValve1Out = Valve1Value;
                        dasController.AOut(AO.VALVE1, Valve1Value);
                        if (!Settings.SingleOutput)
                        {
                            dbgValve2Out = Valve2Value;
                            dasController.AOut(AO.VALVE2, Valve2Value);
                        }
                    }
                    else
                    {
                        dbgValve1Out = Valve2Value;
                        dasController.AOut(AO.VALVE1, Valve2Value);
                        if (!Settings.SingleOutput)
                        {
                            dbgValve2Out = Valve1Value;
                            dasController.AOut(AO.VALVE2, Valve1Value);
                        }
                    }
                }
            }

            public void Engage()
            {
                // Refused without an event when the PID settings are not valid; the valves are
                // written at center before Unlock and STLEFT are set.
                if (!PID.Valid) return;

                PID.Reset();
                dbgValve1Out = flgReverse ? Settings.CenterBackward : Settings.CenterForward;
                dasController.AOut(AO.VALVE1, dbgValve1Out);
                if (!Settings.SingleOutput)
                {
                    dbgValve2Out = dbgValve1Out;
                    dasController.AOut(AO.VALVE2, dbgValve2Out);
                }
                dasController.Unlock();
                dasController.DOut(DO.STLEFT, true);
                Engaged = true;
                if (this.AutoSteerChanged != null) this.AutoSteerChanged(this, this.Engaged);
            }

            public void Disengage()
            {
                // Not gated on PID validity; the PID reset happens on the next Engage.
                dbgValve1Out = flgReverse ? Settings.CenterBackward : Settings.CenterForward;
                dasController.AOut(AO.VALVE1, dbgValve1Out);
                if (!Settings.SingleOutput)
                {
                    dbgValve2Out = dbgValve1Out;
                    dasController.AOut(AO.VALVE2, dbgValve2Out);
                }
                dasController.DOut(DO.STLEFT, false);
                Engaged = false;
                if (this.AutoSteerChanged != null) this.AutoSteerChanged(this, this.Engaged);
            }

            public void ManualOverride(bool left)
            {
            }

            public void ManualRelease()
            {
            }
        #endregion Public Methods
    }
}
