/*
 * Maps PID output onto a target steering-sensor value for a ControlUnit, which holds the sensor
 * and manifold settings and whose IsSteering flag is the engaged state. Update runs the PID every
 * call and, while engaged, writes the target to WheelController.SensorValue after checking the
 * settings. Engage requires valid sensor, manifold and PID settings; Disengage either starts
 * auto-centering or clears IsSteering. ManualOverride and ManualRelease drive the manifold
 * directly through DAS outputs.
 */
using System;
using Mivatix.Common;
using Mivatix.Das;
using vc_single = System.Single;
using vc_bool = System.Boolean;

namespace Mivatix.Nav
{
    public class WheelSteering: ISteering
    {
        #region Private Variables
            /// <summary>
            /// PID output treated as full deflection toward the sensor's Max or Min.
            /// </summary>
            private const int PID_MAX_OUTPUT = 10;
            private readonly DasController dasController;
            private bool _useDefaultOutput = false;
            /// <summary>
            /// Flips the PID output sign when the sensor's Left reading is below its Center; fixed
            /// at construction.
            /// </summary>
            private readonly int invertGain;
        #endregion Private Variables

        #region Public Properties
            public event AutoSteerChangedEventHandler AutoSteerChanged;

            public vc_single CurrentSensorValue 
            { 
                get; 
                private set; 
            }

            public vc_single DesiredSensorValue 
            { 
                get; 
                private set; 
            }

            public vc_single ErrorInput 
            { 
                get; 
                private set; 
            }

            public bool Engaged              
            { 
                get { return WheelController.IsSteering; } 
            }

            public bool SafeMode             
            { 
                set 
                { 
                    if (_useDefaultOutput && !value) PID.Reset();
                    _useDefaultOutput = value; 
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
            public ControlUnit WheelController;
            public PidController PID;
        #endregion Input Public Fields

        #region Constructor
            public WheelSteering(ControlUnitSettings param, DasController das)
            {
                dasController = das;
                WheelController = new ControlUnit(dasController);
                WheelController.sensorCfg = param.sensorCfg;
                WheelController.manifoldCfg = param.manifoldCfg;
                invertGain = param.sensorCfg.Left < param.sensorCfg.Center ? -1 : 1;
                PID = new PidController(param.controllerCfg);
            }
        #endregion Constructor

        #region Public Methods
            public void Update(vc_single InputError, vc_single Speed, vc_bool Reverse)
            {
                ErrorInput = InputError;
                // Controller type B shifts the center by the sensor's CenterOffset.
                vc_single Center = (PID.Settings.Type == ControllerType.B) ? WheelController.sensorCfg.Center + WheelController.sensorCfg.CenterOffset : WheelController.sensorCfg.Center;

                PID.UseReverseGain = Reverse;
                vc_single PidOutput = invertGain * PID.Update(InputError, Speed);

                vc_single DesiredValue;
                // Each side scales by its own span; e.g. Center 2.5, Max 4.5 and PID 5 give 2.5 +
                // 2 × 0.5 = 3.5, and Min 0.5 with PID -10 gives 0.5.
                if (PidOutput >= 0)
                {
                    DesiredValue = ((WheelController.sensorCfg.Max - WheelController.sensorCfg.Center) * (PidOutput / PID_MAX_OUTPUT)) + Center;
                }
                else
                {
                    DesiredValue = ((WheelController.sensorCfg.Center - WheelController.sensorCfg.Min) * (PidOutput / PID_MAX_OUTPUT)) + Center;
                }

                if (Engaged)
                {
                    // Invalid configuration disengages and writes no target this cycle.
                    if (!WheelController.sensorCfg.Valid || !WheelController.manifoldCfg.Valid)
                    {
                        Disengage();
                        return;
                    }

                    CurrentSensorValue = WheelController.SensorValue;

                    // Zero speed writes a target of 0, not Center; safe mode otherwise targets
                    // Center.
                    if (Speed == 0)
                    {
                        DesiredSensorValue = 0;
                    }
                    else
                    {
                        DesiredSensorValue = _useDefaultOutput ? Center : DesiredValue;
                    }

                    WheelController.SensorValue = DesiredSensorValue;
                }
            }

            public void Engage()
            {
                // All checks run before any state changes, so a refused Engage raises no event.
                if (!WheelController.sensorCfg.Valid) return;
                if (!WheelController.manifoldCfg.Valid) return;
                if (!PID.Valid) return;

                PID.Reset();
                WheelController.IsSteering = true;
                if (this.AutoSteerChanged != null) this.AutoSteerChanged(this, true);
            }

            public void Disengage()
            {
                // With auto-centering, IsSteering is not cleared here, so Engaged can still read
                // true afterwards; the event reports false in both cases.
                if (WheelController.manifoldCfg.HasAutoCenter)
                {
                    WheelController.InitiateAutoCenter();
                }
                else
                {
                    WheelController.IsSteering = false;
                }

                if (this.AutoSteerChanged != null) this.AutoSteerChanged(this, false);
            }

            public void ManualOverride(bool left)
            {
                // Automatic steering is dropped first, and an inverted manifold swaps the
                // requested side.
                if (Engaged) Disengage();	// disengage if engaged

                if (WheelController.manifoldCfg.Inverted) left = !left;

                dasController.DOut(WheelController.enableChannel, true);
                dasController.DOut(WheelController.leftRightChannel, left);

                // Analog manifolds also get a drive level one unit above that side's minimum;
                // digital ones use only the enable and direction outputs.
                if (!WheelController.manifoldCfg.IsDigital)
                {
                    vc_single value;

                    if (left)
                    {
                        value = WheelController.manifoldCfg.MinLeft + 1;
                    }
                    else
                    {
                        value = WheelController.manifoldCfg.MinRight + 1;
                    }

                    dasController.AOut(WheelController.outputChannel, value);
                }
            }

            public void ManualRelease()
            {
                // IsSteering is set true together with InitiateAutoCenter, so Engaged reads true
                // afterwards; no AutoSteerChanged event is raised here.
                if (WheelController.manifoldCfg.HasManualReleaseCenter)
                {
                    WheelController.IsSteering = true;
                    WheelController.InitiateAutoCenter();    // Use automatic return of manifold to center
                }
                else
                {
                    WheelController.IsSteering = false;
                }
            }
        #endregion Public Methods
    }
}
