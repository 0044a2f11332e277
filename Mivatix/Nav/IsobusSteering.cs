/*
 * Turns a cross-track error into a curvature command for the steering unit reached through the
 * navigation controller's mySTU. Each Update call runs the error through the PID controller, whose
 * output is bounded to ±10. It then maps that output onto the unit's command scale with
 * steeringRange and steeringOffset, and writes the command status, desired curvature and front
 * axle angle according to engaged state and speed. Engage and Disengage switch the unit's
 * implement steering command and raise AutoSteerChanged; some hardware types also engage or
 * disengage through controller events wired in the constructor. Most members check Ready first and
 * otherwise fall back to a default or do nothing.
 */
using System;
using Mivatix.Common;
using Mivatix.Ibs;

namespace Mivatix.Nav
{
    public class IsobusSteering : ISteering
    {
        #region Member variables
        // Curvature globals (see IsoBus NOAA Conforamnce Protocol v4, F.55
        private const float CURVATURE_RES = 0.25F; // 1/m
        /// <summary>
        /// Default zero-curvature command value; only the NEXAT branch of the constructor replaces
        /// it.
        /// </summary>
        private const ushort CURVATURE_OFFSET = 32128;

        /// <summary>
        /// Scale from PID output to command units: a PID output of 10 moves the command by exactly
        /// this amount away from steeringOffset.
        /// </summary>
        private readonly float steeringRange;
        /// <summary>
        /// Command value sent for straight ahead, and also whenever steering is not engaged or the
        /// default output is forced.
        /// </summary>
        private readonly ushort steeringOffset;

        public PidController PID;
        public Mivatix.Eldavo.VehicleNavigationController myTNC;

        /// <summary>
        /// Set on the first Update that finds the unit ready, so the parameter request in Update is
        /// made once per instance.
        /// </summary>
        private bool initialized = false;
        /// <summary>
        /// Set by ManualCenter and cleared by Disengage; while set, the next engaged Update at
        /// non-zero speed latches useDefaultOutput.
        /// </summary>
        private bool flgManualCenter = false;             // used for manual steering

        /// <summary>
        /// When true, engaged cycles at non-zero speed send steeringOffset instead of the PID
        /// result; only the SafeMode setter clears it.
        /// </summary>
        private bool useDefaultOutput = false;
        #endregion

        #region Public events

        public event AutoSteerChangedEventHandler AutoSteerChanged;

        #endregion

        #region Constructors

        /// <summary>
        /// The range is first derived from the minimum turning radius: a radius of 5 m gives K =
        /// 0.2 and steeringRange = -1000 * 0.2 / 0.25 = -800. The hardware switch then replaces it
        /// for the listed types. Building the PidController throws ArgumentException when the
        /// settings hold no parameter sets.
        /// </summary>
        public IsobusSteering(Mivatix.Eldavo.VehicleNavigationController navigationController, ControllerSettings settings, IsobusSettings.SteerCtrlSettings scuSettings, OffsetSettings vehicleOffsets)
        {
            // Initialize local variables
            this.myTNC = navigationController;

            // Initialize curvature range & offset
            float K = 1 / vehicleOffsets.MinimumRadius;
            // should be always have same sign, this is confusing:
            this.steeringRange = -1000F * K / CURVATURE_RES;
            this.steeringOffset = CURVATURE_OFFSET;

            // because of the designtesults of mivatix.tnc and ISO11783-7:
            // if K = 0m => FrontAxleSteeringAngle = steeringoffset = 32128 
            // if steeringOffset then actuator tries to turn towards lock position
            // if K > 0m => FrontAxleSteeringAngle moves up towards 64255
            // if K < 0m => FrontAxleSteeringAngle moves down towards 0

            switch (scuSettings.Type)
            {
                // Types without a case keep the radius-derived range and the default offset, and
                // get no event subscription. ISOBUS follows only disengage requests from the
                // controller, while FENDT follows both engage and disengage requests.
                case IbsStuHardwareType.ISOBUS:
                    this.steeringRange = -32128;
                    myTNC.DisengageAutoSteerRequest += new EventHandler(OnDisengageAutoSteerRequest);
                    break;
                case IbsStuHardwareType.FENDT:
                    this.steeringRange = -32128;
                    myTNC.EngageAutoSteerRequest += new EventHandler(OnEngageAutoSteerRequest);
                    myTNC.DisengageAutoSteerRequest += new EventHandler(OnDisengageAutoSteerRequest);
                    break;
                case IbsStuHardwareType.CHCNAV:
                    this.steeringRange = -32128;
                    break;
                 // NEXAT uses a scale centred on zero, so a PID output of 10 maps to 100 and -10
                 // maps to -100.
                 case IbsStuHardwareType.NEXAT:
                    this.steeringOffset = 0;
                    this.steeringRange = 100;
                    break;
            }          

            // Create PID Controller
            this.PID = new PidController(settings);
        }

        #endregion

        #region Public methods

        public void Update(float InputError, float Speed, bool Reverse)
        {
            if (!this.Ready) return;

            // On the first ready cycle only, and only for a MIVATIX steering unit, this asks the unit
            // for all its parameters (ALL). The request is sent once and is not repeated.
            if (!this.initialized)
            {
                this.initialized = true;
                if (this.myTNC.StuType == IbsStuHardwareType.MIVATIX)
                {
                    myTNC.Send(myTNC.mySTU.RequestParameter((ushort)IbsEcu.SharedParameterId.ALL));
                }
            }
            
            // Set before PID.Update so this cycle's gain choice matches the travel direction.
            this.PID.UseReverseGain = Reverse;

            var calculatedSteeringValue = this.PID.Update(InputError, Speed);

            // The sign flip in reverse applies to JOHNDEERE units and to MIVATIX units with SU or
            // H_Pump actuators; every other type keeps the PID sign.
            if (Reverse)
            {
                // Этот нужен для доведения к линии в обратную.
                if (this.myTNC.mySTU.HardwareType == IbsStuHardwareType.JOHNDEERE)
                {
                    calculatedSteeringValue = calculatedSteeringValue * (-1); 
                }
                if (this.myTNC.mySTU.HardwareType == IbsStuHardwareType.MIVATIX && (this.myTNC.mySTU.ActuatorType == IbsActuatorType.SU || this.myTNC.mySTU.ActuatorType == IbsActuatorType.H_Pump))
                {
                    calculatedSteeringValue = calculatedSteeringValue * (-1);
                }

            }
            // Example with range -32128 and offset 32128: a PID output of 5 gives 5 / 10 * -32128
            // + 32128 = 16064, an output of -10 gives 64256, and 0 gives the offset itself.
            calculatedSteeringValue = calculatedSteeringValue / 10 * this.steeringRange + this.steeringOffset;

            if (Engaged)
            {
                // Disengage clears Engaged, but the rest of this block still runs for the current
                // cycle; the monitoring branch takes over on the next call.
                if (!this.myTNC.mySTU.ReadyToSteer)
                    Disengage();

                // Only an exact zero takes this branch; the PID already treats speeds up to 0.01
                // as standing still.
                if (Speed == 0)
                {
                    // For these bus types nothing is written at zero speed, so the unit keeps the
                    // status and curvature from the previous cycle.
                    if ((myTNC.StuType == IbsStuHardwareType.ISOBUS || myTNC.StuType == IbsStuHardwareType.FENDT || myTNC.StuType == IbsStuHardwareType.ISOBUSFLO) ||    
                        myTNC.StuType == IbsStuHardwareType.TA)
                    {
                        // ISO/JD bus does not support zero speed steering mode
                    }
                    else
                    {
                        // STU/SCU does not support zero speed steering mode
                        this.myTNC.mySTU.CommandStatus = Mivatix.Eldavo.SteeringController.CurvatureCommandStatus.NotIntendedToSteer;                     
                        // Echoing the estimated curvature as the desired one, and leaving the axle
                        // angle at its current value, asks for no change while stationary.
                        this.myTNC.mySTU.DesiredCurvature = this.myTNC.mySTU.EstimatedCurvature;
                        this.myTNC.mySTU.FrontAxleSteeringAngle = this.myTNC.mySTU.FrontAxleSteeringAngle;
                    }        
                        
                }
                else
                {
                    // This latches: useDefaultOutput stays true in later cycles until SafeMode is
                    // set false, even after Disengage clears flgManualCenter.
                    if (flgManualCenter == true) useDefaultOutput = true;  

                    this.myTNC.mySTU.CommandStatus = Mivatix.Eldavo.SteeringController.CurvatureCommandStatus.IntendedToSteer;
                    // Casting through int keeps the ushort result defined; a negative scaled value,
                    // as on the zero-centred NEXAT scale, is kept as its 16-bit two's complement.
                    this.myTNC.mySTU.DesiredCurvature = (ushort)(int)(useDefaultOutput ? this.steeringOffset : calculatedSteeringValue);
                    // Receives the same value as DesiredCurvature, but as a float without the
                    // ushort conversion.
                    this.myTNC.mySTU.FrontAxleSteeringAngle = (useDefaultOutput ? this.steeringOffset : calculatedSteeringValue);
                }
            }
            else
            {
                // Monitoring mode: send same curvature as SteerCommand is omitted
                this.myTNC.mySTU.CommandStatus = Mivatix.Eldavo.SteeringController.CurvatureCommandStatus.NotIntendedToSteer;
                // Monitoring sends the straight-ahead value with status NotIntendedToSteer.
                this.myTNC.mySTU.DesiredCurvature = this.steeringOffset;
                this.myTNC.mySTU.FrontAxleSteeringAngle = (float)this.steeringOffset;
            }
        }

        public void Engage()
        {
            // The checks run in order; when any of them fails, nothing changes and no event is
            // raised.
            if (!this.PID.Valid) return;
            if (!this.Ready) return;

            if (!this.myTNC.mySTU.ReadyToSteer) return;

            // Reset clears the PID state and backdates its sample time, so the first Update after
            // engaging computes a fresh output at once.
            this.PID.Reset();

            this.Engaged = true;
            this.myTNC.mySTU.ImplementSteeringCommand = IbsSteeringCommand.On;

            if (this.AutoSteerChanged != null) this.AutoSteerChanged(this, true);
        }

        public void Disengage()
        {
            // When not Ready this does nothing: Engaged stays true and no event is raised.
            if (!this.Ready) return;

            flgManualCenter = false;
            this.Engaged = false;
            this.myTNC.mySTU.ImplementSteeringCommand = IbsSteeringCommand.Off;

            if (this.AutoSteerChanged != null) this.AutoSteerChanged(this, false);
        }

        public void ManualOverride(bool left)
        {
        }

        public void ManualRelease()
        {
        }

        public void ManualCenter()
        {
            // The flag is set even when Engage fails. A later successful Engage then centres on
            // its first cycle at non-zero speed, unless Disengage has cleared the flag first.
            flgManualCenter = true;
            if (!this.Engaged) this.Engage(); // if not engaged - engage it
        }

        #endregion

        #region IsobusSteering specific functionality

        /// <summary>
        /// The guards keep a repeated controller request from resetting the PID or raising
        /// AutoSteerChanged a second time.
        /// </summary>
        private void OnEngageAutoSteerRequest(object sender, EventArgs e)
        {
            if (!this.Engaged) this.Engage();
        }

        private void OnDisengageAutoSteerRequest(object sender, EventArgs e)
        {
            if (this.Engaged)
                this.Disengage();
        }

        #endregion

        #region Properties

        public bool Engaged
        {
            get;
            private set;
        }

        public OkayStatus TrackingErrorStatus
        {
            get
            {
                // The error and status properties pass through to the unit while Ready; otherwise
                // the getters return NotAvailable or 0 and the setters drop the value.
                return this.Ready ? this.myTNC.mySTU.TrackingErrorStatus : OkayStatus.NotAvailable;
            }
            set
            {
                if (this.Ready)
                {
                    this.myTNC.mySTU.TrackingErrorStatus = value;
                }
            }
        }

        public float LateralError
        {
            get
            {
                return this.Ready ? this.myTNC.mySTU.LateralError : 0 ;
            }
            set
            {
                if (this.Ready)
                {
                    this.myTNC.mySTU.LateralError = value;
                }
            }
        }

        public float HeadingError
        {
            get
            {
                return this.Ready ? this.myTNC.mySTU.HeadingError : 0;
            }
            set
            {
                if (this.Ready)
                {
                    this.myTNC.mySTU.HeadingError = value;
                }
            }
        }

        public bool AtoB
        {
            set
            {
                if (this.Ready)
                {
                    this.myTNC.mySTU.AtoB = value;
                }
            }
        }

        public bool SafeMode
        {
            set 
            {
                // Leaving safe mode resets the PID, so control resumes from a zero state. This
                // setter does not check Ready.
                if (this.useDefaultOutput && !value)
                {
                    this.PID.Reset();
                }

                this.useDefaultOutput = value;
            }
        }

        public float EstimatedSteeringValue
        {
            get
            {
                // Inverse of the mapping in Update: with range -32128 and offset 32128, an
                // estimated curvature of 16064 reads back as (16064 - 32128) * 10 / -32128 = 5.
                return (this.Ready ? (this.myTNC.mySTU.EstimatedCurvature - this.steeringOffset) * 10 / this.steeringRange : 0);
            }
        }

        public float DesiredSteeringValue
        {
            get
            {
                // The same inverse mapping, applied to the last desired curvature.
                return (this.Ready ? (this.myTNC.mySTU.DesiredCurvature - this.steeringOffset) * 10 / this.steeringRange : 0);
            }
        }

        public Mivatix.Eldavo.SteeringController.CurvatureCommandStatus CommandStatus
        {
            get
            {
                return this.Ready ? this.myTNC.mySTU.CommandStatus : Mivatix.Eldavo.SteeringController.CurvatureCommandStatus.NotAvailable;
            }
        }

        public float EhvUserGain
        {
            get
            {
                if (this.Ready)
                {
                    try
                    {
                        // Parameter 356 on the unit. A failed query or conversion yields 100, the
                        // same value returned when not Ready.
                        return Convert.ToSingle(
                            this.myTNC.QueryParameter(this.myTNC.mySTU, 356, typeof(float)));
                    }
                    catch (Exception)
                    {
                        return 100;
                    }
                }
                else
                    return 100;
            }
            set
            {
                if (this.Ready)
                {
                    // default only...
                    value = Math.Max(value, 50);
                    value = Math.Min(value, 150);

                    // The value is clamped to 50..150 before sending, so 200 is sent as 150 and 20
                    // as 50.
                    this.myTNC.Send(this.myTNC.mySTU.SetParameterValue(356, IbsEcu.ParameterType.FLOAT, value));
                }
            }
        }

        public bool Ready
        {
            get
            {
                // All three conditions must hold; a null controller short-circuits before Status
                // is read.
                return this.myTNC != null
                    && this.myTNC.Status == IbsDeviceStatus.Online
                    && this.myTNC.IsStuReady;
            }
        }

        #endregion
    }    
}
