/*
 * Builds and drives the steering instances for a main guidance channel and an optional auxiliary
 * one, chosen from the active machine settings. Initialize must run first. It records TypeOfMain
 * and TypeOfAux1, creates the matching instances into Main, Aux1 and the typed fields, and
 * subscribes to sensor box, driving direction, operator seat and steering events. Update is then
 * called each cycle: it feeds each ready instance its off-track error, safe mode flag and
 * diagnostics, then drives the NMEA simulator and the binary trace. MainSwitch and Aux1Switch
 * toggle engagement after an ordered chain of checks, and Terminate disengages on shutdown.
 */
using System;
using System.Linq;
using Mivatix.Common;
using Mivatix.Reg;
using Mivatix.Veh;
using Mivatix.Crs;
using Mivatix.Nav;
using Mivatix.Lic;
using Mivatix.Gps;
using Mivatix.Das;
using Mivatix.Dbg;
using Mivatix.Shp;
using Mivatix.Scm;
using System.Diagnostics;

namespace ObroRix.Classes
{
    /// <summary>
    /// Its state is shared by all its methods: TypeOfMain and TypeOfAux1 decide which typed field
    /// (ws, cs, ps and the rest) is live. Each typed field is assigned only by its own init method,
    /// and Initialize is the only caller of those, so most branches here assume the field matching
    /// the current type has been built.
    /// </summary>
    public class NavigationController
    {
        #region Constructor

        /// <summary>
        /// Stores the controller and creates the stopwatch that Update uses to time main
        /// engagement. No settings are read here, so Initialize has to be called before Update, the
        /// switch methods or Terminate.
        /// </summary>
        public NavigationController(Controller controller)
        {
            _controller = controller;
            engagedStopwatch = new Stopwatch();
        }

        #endregion // Constructor

        #region Methods

        /// <summary>
        /// Order matters here. TypeOfAux1 is read from settings first, and the main switch may then
        /// overwrite it: both drain main types force DrainSteering. Only after that does the aux
        /// switch run, so a drain main type always gets the drain depth instance as Aux1.
        /// initDrainSteering can itself reset TypeOfAux1 to None, and the None check further down
        /// relies on that. Each call adds the event handlers again.
        /// </summary>
        public void Initialize()
        {
            // TypeOfMain is set before the main switch because initGraderSteering reads it to
            // decide whether to use the CAN module and subscribe to INC changes.
            this.TypeOfMain = _controller.OrSettings.ActiveMachine.Guidance.Main;
            this.TypeOfAux1 = _controller.OrSettings.ActiveMachine.Guidance.Aux;

            // Determine if "fixed frame" guidance is to be used
            this.isFixedFrame = _controller.OrSettings.ActiveMachine.Guidance.MainAtt == Mivatix.Common.AttitudeDeterminationType.FixedFrame;

            // Twin
            this.AutoEnableTwin = _controller.OrSettings.ActiveMachine.AutoEnableTwin;
            this.AutoDisableTwin = _controller.OrSettings.ActiveMachine.AutoDisableTwin;

            // Heading invalid to place in safe mode
            this.UseHeadingInvalidForSafeMode = _controller.OrSettings.ActiveMachine.UseHeadingForSafeMode;

            // Main
            switch (this.TypeOfMain)
            {
                case GuidanceType.SteeringAssist:
                    Main = initSteeringAssist();
                    break;

                case GuidanceType.WheelSteering:
                    Main = initAutoSteering();
                    break;

                case GuidanceType.IsobusSteering:
                    Main = initIsobusSteering();
                    break;

                case GuidanceType.TrackSteering:
                    Main = initTrackSteering();
                    break;

                // Drain steering reuses the track steering instance for Main and replaces the
                // configured aux type with DrainSteering. The aux switch below then builds the
                // drain depth instance.
                case GuidanceType.DrainSteering:
                    Main = initTrackSteering();
                    this.TypeOfAux1 = GuidanceType.DrainSteering;
                    break;

                // The ISOBUS drain variant does the same, with the ISOBUS instance as Main.
                case GuidanceType.IsobusSteeringDrain:
                    Main = initIsobusSteering();
                    this.TypeOfAux1 = GuidanceType.DrainSteering;
                    break;

                // Side-shift main types clear heading-based safe mode, so Update decides their
                // safe mode from the main position fix alone unless fixed frame is configured.
                case GuidanceType.CenterShift:
                case GuidanceType.CenterShiftCan:
                    UseHeadingInvalidForSafeMode = false;
                    Main = initSideShiftSteering();
                    break;

                case GuidanceType.HydraulicPlough:
                    Main = initPloughSteering();
                    break;

                case GuidanceType.CanModulePlough:
                    Main = initPloughCanSteering();
                    break;

                // Both drain digger types share one grader instance; initGraderSteering tells them
                // apart through TypeOfMain.
                case GuidanceType.DrainDigger:
                case GuidanceType.DrainDiggerCan:
                    Main = initGraderSteering();
                    break;
                    
                case GuidanceType.DualAxleSteering:
                    Main = initDualAxleSteering();
                    break;
            }

            // Aux1
            switch (this.TypeOfAux1)
            {
                case GuidanceType.CenterShift:
                case GuidanceType.CenterShiftCan:
                    Aux1 = initSideShiftSteering();
                    break;

                case GuidanceType.Disk:
                    Aux1 = initDiskSteering();
                    break;
                    
                case GuidanceType.DiskCan:
                    Aux1 = initDiskCanSteering();
                    break;

                // Both onland plough types use one init method, which checks TypeOfAux1 itself to
                // turn on the CAN module.
                case GuidanceType.OnlandPlough:
                case GuidanceType.OnlandPloughCan:
                    Aux1 = initOnlandPloughSteering();
                    break;

                case GuidanceType.PassiveImplement:
                    Aux1 = initPassiveSteering();
                    break;

                // Reached either from the aux setting or from the two drain main types, which set
                // TypeOfAux1 to DrainSteering above.
                case GuidanceType.DrainSteering:
                    Aux1 = initDrainSteering();
                    break;
            }

            // SensorBox lock event
            _controller.OrDAC.SensorboxLocked += new Mivatix.Das.LockEventHandler(onSensorboxLock);

            // Reverse driving direction has changed
            _controller.OrVehicles.DrivingDirectionChanged += new EventHandler(onDrivingDirectionChanged);

            // Operator seat event
            _controller.OrExternalEvents.OperatorSeatEvent += new ExternalEventHandler(onOperatorSeatEvent);

            // Main steering events
            Main.AutoSteerChanged += new AutoSteerChangedEventHandler(onMainSteeringChanged);

            // Aux steering events
            if (this.TypeOfAux1 != GuidanceType.None)
            {
                // The aux handler is attached only when an aux type remains after initialisation.
                // Without an aux channel both twin flags are cleared, and onMainSteeringChanged
                // additionally skips its twin logic when TypeOfAux1 is None.
                Aux1.AutoSteerChanged += new AutoSteerChangedEventHandler(onAux1SteeringChanged);
            }
            else
            {
                this.AutoEnableTwin = false;
                this.AutoDisableTwin = false;
            }

            // Drift compensation
            this.EnableDriftCompensation = _controller.OrSettings.ActiveMachine.MainHeading.EnableDriftCompensation;
        }

        /// <summary>
        /// Main is disengaged first. The side-shift instance is terminated whether it serves main
        /// or aux. Then the aux channel is disengaged, the onland plough instance terminated, and
        /// ManualRelease called. ManualRelease is reached only when an aux type is configured, so a
        /// main-only setup such as a hydraulic plough gets no release call here.
        /// </summary>
        public void Terminate()
        {
            // Turn off steering
            if (Main.Engaged)
            {
                Main.Disengage();
                _controller.OrDebug.Write("Disengage main steering due to shut down");
            }

            if (this.TypeOfMain == GuidanceType.CenterShift ||
                this.TypeOfMain == GuidanceType.CenterShiftCan ||
                this.TypeOfAux1 == GuidanceType.CenterShift ||
                this.TypeOfAux1 == GuidanceType.CenterShiftCan)
            {
                // ss is built by initSideShiftSteering for any of these four cases, which is why
                // both channels are tested.
                ss.Terminate();
            }

            if (this.TypeOfAux1 != GuidanceType.None)
            {
                // Turn off steering
                if (Aux1.Engaged)
                {
                    Aux1.Disengage();
                    _controller.OrDebug.Write("Disengage aux steering due to shut down");
                }

                if (this.TypeOfAux1 == GuidanceType.OnlandPlough || this.TypeOfAux1 == GuidanceType.OnlandPloughCan)
                {
                    ops.Terminate();
                }

                // Turn off ManualSteering
                this.ManualRelease();
            }
        }

        /// <summary>
        /// Returns true in every case. Main is processed only while Main.Ready, and Aux1 only while
        /// an aux type is set and Aux1.Ready. A channel that is not ready gets no new error, safe
        /// mode or diagnostics that cycle. The simulator and trace updates run after both channels
        /// whatever their readiness.
        /// </summary>
        public bool Update()
        {
            // Default value for off track error
            float steeringError = 0.0f;

            // A steering mechanics is engaged
            SteeringChangedEventArgs e;
            if (Main.Ready)
            {
                if (this.TypeOfMain == GuidanceType.None)
                {
                    // No main steering configured
                }
                else if (this.TypeOfMain == GuidanceType.DrainDigger || this.TypeOfMain == GuidanceType.DrainDiggerCan)
                {
                    // Only vertical error
                    steeringError = -_controller.OrGrader.HeightDifference;

                    // Update diagnostics
                    Main.AtoB = false;
                    // Drain digger guidance is vertical only. The negated grader height difference
                    // is both the lateral diagnostic and the value steered on, with heading error
                    // 0 and AtoB false. For example, a height difference of 0.02 gives a steering
                    // error of -0.02. Safe mode follows only the main position fix.
                    Main.TrackingErrorStatus = OkayStatus.ValidData;
                    Main.LateralError = steeringError;
                    Main.HeadingError = 0.0f;

                    // Safe mode depends on GPS position fix
                    Main.SafeMode = !_controller.OrGPS.Main.PositionFix;

                    // Update main
                    Main.Update(steeringError, _controller.OrVehicles.Speed, _controller.OrVehicles.Reverse);
                }
                else
                {
                    // Check the heading error
                    if (Main.Engaged && this.TurnDetection && Math.Abs(_controller.OrFields.OffTrackHeading3_Main) > 80.0f)
                    {
                        // Turn detection: once main has been engaged for more than 30 seconds, a
                        // heading error beyond 80 in either direction disengages it. For example,
                        // 85 or -85 after 31 seconds disengages, while the same error 10 seconds
                        // after engaging is ignored. onMainSteeringChanged starts the stopwatch on
                        // engage and resets it on disengage, so the time covers only the current
                        // engagement. TurnDetection can turn this off only for the two plough
                        // types.
                        if (this.engagedStopwatch.Elapsed.TotalSeconds > 30)
                        {
                            Main.Disengage();

                            // Raise AutoSteerChanged event (saves the user having to reselect the track to see what the problem is)
                            if (this.AutoSteerChanged != null)
                            {
                                // Unlike the event from onMainSteeringChanged, this one sets
                                // ShowDisengageReason with InvalidTrackSelected, so a listener can
                                // show why steering dropped.
                                e = new SteeringChangedEventArgs() { Instance = 0, IsSteering = false, ShowDisengageReason = true, DisengageReason = EngageErrorType.InvalidTrackSelected };
                                AutoSteerChanged(this, e);
                            }
                        }
                    }

                    // Check online vs fieldbased guidance
                    switch (_controller.OrFields.ActiveOperation.OperationMode)
                    {
                        // Straight tracks steer on OffTrackError3_Main, curves and contours on
                        // OffTrackError2_Main. Any other operation mode leaves the error at 0
                        // before the offset is added.
                        case FieldType.Straight:
                            steeringError = _controller.OrFields.OffTrackError3_Main;
                            break;

                        case FieldType.Curve:
                        case FieldType.Contour:
                            steeringError = _controller.OrFields.OffTrackError2_Main;
                            break;
                    }

                    // Check safe mode normal or fixed frame
                    if (isFixedFrame)
                    {
                        // Fixed frame needs a position fix on both the main and the Aux1 receiver,
                        // so losing either puts Main in safe mode.
                        Main.SafeMode = !_controller.OrGPS.Main.PositionFix || !_controller.OrGPS.Aux1.PositionFix;
                    }
                    else
                    {
                        if (UseHeadingInvalidForSafeMode)
                        {
                            // Otherwise safe mode follows the main position fix, plus an invalid
                            // tractor GPS heading when that option is set. Initialize clears the
                            // option for side-shift main types.
                            Main.SafeMode = !_controller.OrGPS.Main.PositionFix || _controller.OrVehicles.myTractor.GpsHeading.Invalid;
                        }
                        else
                        {
                            Main.SafeMode = !_controller.OrGPS.Main.PositionFix;
                        }
                    }

                    // Implement offset
                    steeringError += CalcOffTrackErrorOffset(AntennaType.Main);

                    // Dog walk offset
                    if (TypeOfMain == GuidanceType.IsobusSteering)
                    {
                        // Only ISOBUS steering updates the tractor DogWalkOffset here. The call
                        // writes tractor state and does not change steeringError.
                        CalcDogWalkOffset();
                    }

                    // Wait until the last moment to assign MainError (as CalcOffTrackErrorOffset needs MainError for PassiveImplementSteering)
                    if (TypeOfAux1 == GuidanceType.PassiveImplement)
                    {
                        // pis exists only when the aux type is PassiveImplement, so the assignment
                        // is guarded by that type.
                        pis.MainError = steeringError;
                    }
                    
                    // Update Main Diagnostics
                    Main.TrackingErrorStatus = _controller.OrFields.TrackingErrorStatus_Main;
                    // The diagnostics show OffTrackError1_Main and OffTrackHeading3_Main, while
                    // the controller receives the mode-dependent error plus offsets. The displayed
                    // lateral error can therefore differ from the steered value.
                    Main.LateralError = _controller.OrFields.OffTrackError1_Main;
                    Main.HeadingError = _controller.OrFields.OffTrackHeading3_Main;
                    Main.AtoB = _controller.OrFields.AtoB;

                    // Update main
                    Main.Update(steeringError, _controller.OrVehicles.Speed, _controller.OrVehicles.Reverse);

                    // Update drift compensation
                    UpdateDriftCompensation();
                }
            }

            // Aux steering must also be ready
            if (this.TypeOfAux1 != GuidanceType.None && Aux1.Ready)
            {
                // Use a different calculation for drain depth sensor
                if (this.TypeOfAux1 == GuidanceType.DrainSteering)
                {
                    // Heigth error
                    Aux1.TrackingErrorStatus = OkayStatus.ValidData;
                    // The drain depth channel steers on height. The negated drainage height
                    // difference goes in as LateralError, and Aux1.Update gets zero error, zero
                    // speed and forward direction, so the height reaches the instance only through
                    // the LateralError property.
                    Aux1.LateralError = -_controller.OrDrainage.HeightDifference;
                    Aux1.HeadingError = 0.0f;
                    Aux1.AtoB = false;
                    // Drain depth safe mode depends on the Aux1 receiver position fix only.
                    Aux1.SafeMode = !_controller.OrGPS.Aux1.PositionFix;

                    Aux1.Update(0.0f, 0.0f, false);
                }
                else
                {
                    // First check to see if the heading error is exceeded
                    if (Aux1.Engaged && Math.Abs(_controller.OrFields.OffTrackHeading3_Aux1) > 80.0f)
                    {
                        // The aux heading check uses the same 80 limit as main, but without the 30
                        // second delay or TurnDetection, so it can disengage right after engaging.
                        Aux1.Disengage();

                        // Raise AutoSteerChanged event (saves the user having to reselect the track to see what the problem is)
                        if (this.AutoSteerChanged != null)
                        {
                            e = new SteeringChangedEventArgs() { Instance = 1, IsSteering = false, ShowDisengageReason = true, DisengageReason = EngageErrorType.InvalidTrackSelected };
                            AutoSteerChanged(this, e);
                        }
                    }

                    // Use the antenna configured to implement by default
                    steeringError = _controller.OrFields.OffTrackError2_Aux1;

                    // Implement offset
                    steeringError += CalcOffTrackErrorOffset(AntennaType.Aux1);

                    // Update Aux1 Diagnostics
                    Aux1.TrackingErrorStatus = _controller.OrFields.TrackingErrorStatus_Main;
                    // Aux1 reports the main tracking status, OffTrackError1_Aux1 and
                    // OffTrackHeading1_Aux1. It is steered on OffTrackError2_Aux1 plus the negated
                    // rear implement F value that CalcOffTrackErrorOffset returns for Aux1.
                    Aux1.LateralError = _controller.OrFields.OffTrackError1_Aux1;
                    Aux1.HeadingError = _controller.OrFields.OffTrackHeading1_Aux1;
                    Aux1.AtoB = _controller.OrFields.AtoB;
                    Aux1.SafeMode = !_controller.OrGPS.Aux1.PositionFix;

                    // Update aux steering
                    Aux1.Update(steeringError, _controller.OrVehicles.Speed, _controller.OrVehicles.Reverse);
                }
            }

            // Autosteering simulator
            updateSimulator();

            // DataLogger diagnostics
            updateDiagnostics();

            return true;
        }

        /// <summary>
        /// Toggles main steering. When engaged it disengages and returns NoError, with one
        /// exception: ISOBUS steering whose STU is not ready to steer sounds ALARM5, stores the STU
        /// error text and returns AuxImplementStuMissing, even though Main is already disengaged.
        /// When not engaged it runs the checks below in order and returns the first failing code
        /// without engaging. MainEngageErrorMessage is cleared first and set only by the STU
        /// readiness checks.
        /// </summary>
        public EngageErrorType MainSwitch()
        {
            this.MainEngageErrorMessage = string.Empty;

            if (Main.Engaged)
            {
                // Disengage
                Main.Disengage();

                _controller.OrDebug.Write("Disengage main steering");

                // Last warning is necessary if an IBS STU with an error code is switched off
                if (this.TypeOfMain == GuidanceType.IsobusSteering)
                {
                    if (!_controller.OrIBS.myTNC.mySTU.ReadyToSteer)
                    {
                        // IBS STU missing error beep
                        _controller.OrDAC.Beeper = DO_SEQ.ALARM5;

                        this.MainEngageErrorMessage = _controller.OrIBS.myTNC.mySTU.GetError();
                        return EngageErrorType.AuxImplementStuMissing;
                    }
                }

            }
            else
            {
                // Check conditions
                _controller.OrDebug.Write("Check main steering conditions");

                // License
                if (!licenseValid((int)SteeringInstance.Main))
                {
                    // License and accuracy are checked before anything else, so an unlicensed
                    // system reports NoLicenseValid even without a GPS position fix.
                    return EngageErrorType.NoLicenseValid;
                }

                // Accuracy level
                if (!this.accuracyUnlockValid())
                {
                    return EngageErrorType.AccuracyLevelInvalid;
                }

                // Operation
                if (_controller.OrFields.ActiveOperation.InValid)
                {
                    return EngageErrorType.NoOperationValid;
                }

                // Main antenna position fix
                if (!_controller.OrGPS.Main.PositionFix)
                {
                    return EngageErrorType.GpsMainInvalid;
                }

                // Check fixed frame
                if (this.isFixedFrame && (!_controller.OrGPS.Main.PositionFix || !_controller.OrGPS.Aux1.PositionFix))
                {
                    // The main fix was tested just above, so in practice this adds only the Aux1
                    // fix requirement under fixed frame, and it reports the same GpsMainInvalid
                    // code.
                    return EngageErrorType.GpsMainInvalid;
                }

                // Reverse driving direction check
                if (!_controller.OrSettings.ActiveUser.ActivateSteeringInReverse && _controller.OrVehicles.Reverse)
                {
                    // Engaging while reversing is allowed only when the active user has
                    // ActivateSteeringInReverse set.
                    return EngageErrorType.ReverseDrivingDirection;
                }

                // Speed
                if (!this.DisableSpeedLimitation && _controller.OrVehicles.Speed >= 4f)
                {
                    // The limit is inclusive: a speed of exactly 4 blocks engaging, while 3.9
                    // passes. DisableSpeedLimitation skips this check for main only; Aux1Switch
                    // has no such bypass.
                    return EngageErrorType.Speed;
                }

                // DynamIQ communication problem check
                if (!this.validateImuConnection())
                {
                    return EngageErrorType.ImuConnectionInvalid;
                }

                // Operator seat switch
                if (this.hasOperatorSeatSwitch && !this.isOperatorPresent)
                {
                    // The seat check applies only after the first operator seat event, because
                    // hasOperatorSeatSwitch starts false and only onOperatorSeatEvent sets it.
                    return EngageErrorType.OperatorAbsent;
                }

                // After the common checks come the type-specific ones; steering assist needs none
                // of them.
                if (TypeOfMain == GuidanceType.SteeringAssist)
                {
                    // No need to check anything for Steering assist
                }
                else if (this.TypeOfMain == GuidanceType.DrainDigger || TypeOfMain == GuidanceType.DrainDiggerCan)
                {
                    // Check grader
                    if (!_controller.OrGrader.Initialized)
                    {
                        // Drain digger types need an initialised grader. The CAN variant also
                        // needs Main and the INC STU ready, then STU readiness to steer, then a
                        // valid application type and version, in that order.
                        return EngageErrorType.TransducerInvalid;
                    }

                    if (this.TypeOfMain == GuidanceType.DrainDiggerCan)
                    {
                        // Check IBS status
                        if (!Main.Ready || !_controller.OrIBS.myINC.IsStuReady)
                        {
                            // The CAN implement types use myINC, while the ISOBUS tractor types
                            // below use myTNC.
                            return EngageErrorType.ImplementStuMissing;
                        }

                        // Check STU
                        if (!_controller.OrIBS.myINC.mySTU.ReadyToSteer)
                        {
                            this.MainEngageErrorMessage = _controller.OrIBS.myINC.mySTU.GetError();
                            return EngageErrorType.MainImplementStuMissing;
                        }

                        // Check STU type
                        if (!validateStuType())
                        {
                            return EngageErrorType.InvalidStuType;
                        }

                        // Check STU version
                        if (!validateStuVersion())
                        {
                            return EngageErrorType.InvalidStuVersion;
                        }
                    }
                }
                else if (TypeOfMain == GuidanceType.IsobusSteering || this.TypeOfMain == GuidanceType.IsobusSteeringDrain || this.TypeOfMain == GuidanceType.DualAxleSteering)
                {
                    // Check IBS status
                    if (!Main.Ready || !_controller.OrIBS.myTNC.IsStuReady)
                    {
                        // ISOBUS, ISOBUS drain and dual axle steering check the tractor STU in
                        // this order: presence, actuator power, readiness to steer, then hardware
                        // type. MultiToolTrac hardware is refused.
                        return EngageErrorType.ImplementStuMissing;
                    }

                    // Check the actuator power status
                    if (!_controller.OrIBS.myTNC.mySTU.ValidActuatorPower)
                    {
                        return EngageErrorType.LackingActuatorPower;
                    }

                    // Check STU
                    if (!_controller.OrIBS.myTNC.mySTU.ReadyToSteer)
                    {
                        this.MainEngageErrorMessage = _controller.OrIBS.myTNC.mySTU.GetError();
                        return EngageErrorType.MainImplementStuMissing;
                    }

                    // Check the hardware version of STU
                    if (_controller.OrIBS.myTNC.mySTU.HardwareType == IbsStuHardwareType.MultiToolTrac)
                    {
                        return EngageErrorType.InvalidStuHardware;
                    }
                }
                else if (this.TypeOfMain == GuidanceType.CenterShiftCan || this.TypeOfMain == GuidanceType.CanModulePlough)
                {
                    // Check IBS status
                    if (!Main.Ready || !_controller.OrIBS.myINC.IsStuReady)
                    {
                        // The side-shift CAN and CAN plough main types use the same INC checks as
                        // the CAN drain digger. validateStuType then chooses the instance to check
                        // from the configured types.
                        return EngageErrorType.ImplementStuMissing;
                    }

                    // Check STU
                    if (!_controller.OrIBS.myINC.mySTU.ReadyToSteer)
                    {
                        this.MainEngageErrorMessage = _controller.OrIBS.myINC.mySTU.GetError();
                        return EngageErrorType.MainImplementStuMissing;
                    }

                    // Check STU type
                    if (!validateStuType())
                    {
                        return EngageErrorType.InvalidStuType;
                    }

                    // Check STU version
                    if (!validateStuVersion())
                    {
                        return EngageErrorType.InvalidStuVersion;
                    }
                }
                else
                {
                    // Check hydraulics
                    if (_controller.OrDAC.Running && _controller.OrDAC.Vdc < 0.1f)
                    {
                        // The remaining types are checked for hydraulic supply. Engaging fails
                        // only when the DAC is running and Vdc is below 0.1, so a DAC that is not
                        // running passes.
                        return EngageErrorType.Hydraulics;
                    }
                }

                // Engage
                Main.Engage();

                _controller.OrDebug.Write("Engage main steering");
            }

            return EngageErrorType.NoError;
        }

        /// <summary>
        /// Checks that the STU seen by the instance for the configured CAN type reports the
        /// expected application type. Branches are tried in order and the first match decides. For
        /// example, a CanModulePlough main with a DiskCan aux is judged by the dsc branch, because
        /// DiskCan is tested before CanModulePlough. With no matching type it returns false, so the
        /// caller reports InvalidStuType.
        /// </summary>
        private bool validateStuType()
        {
            if (this.TypeOfMain == GuidanceType.CenterShiftCan || this.TypeOfAux1 == GuidanceType.CenterShiftCan)
            {
                return ss.myINC.IsStuReady && ss.myINC.mySTU.ApplicationType == IbsStuApplicationType.MATROSOV_SIDESHIFTSTEERING;
            }
            else if (this.TypeOfAux1 == GuidanceType.DiskCan)
            {
                return dsc.myINC.IsStuReady && dsc.myINC.mySTU.ApplicationType == IbsStuApplicationType.DISKSTEERING;
            }
            else if (this.TypeOfMain == GuidanceType.CanModulePlough)
            {
                // The CAN plough accepts either of two application types.
                return psc.myINC.IsStuReady && (psc.myINC.mySTU.ApplicationType == IbsStuApplicationType.PLOUGHSTEERING || psc.myINC.mySTU.ApplicationType == IbsStuApplicationType.LEMKEN_PLOUGH);
            }
            else if (this.TypeOfAux1 == GuidanceType.OnlandPloughCan)
			{
			    return ops.myINC.IsStuReady && ops.myINC.mySTU.ApplicationType == IbsStuApplicationType.ONLAND_PLOUGH;
			}
            else if (this.TypeOfMain == GuidanceType.DrainDiggerCan)
            {
                return gs.myINC.IsStuReady && gs.myINC.mySTU.ApplicationType == IbsStuApplicationType.MATROSOV_SIDESHIFTSTEERING;
            }
            else if (this.TypeOfAux1 == GuidanceType.DrainSteering)
            {
                return drs.myINC.IsStuReady && drs.myINC.mySTU.ApplicationType == IbsStuApplicationType.MATROSOV_SIDESHIFTSTEERING;
            }
          
            return false;
        }

        /// <summary>
        /// Requires a minimum STU software version for some CAN types, using Version.CompareTo.
        /// Side-shift CAN and drain steering need at least 2.0.30; the CAN drain digger and CAN
        /// onland plough need at least 1.2.0. So 2.0.29 fails and 2.1.0 passes for side-shift.
        /// Unlike validateStuType, it returns true for types with no branch, such as DiskCan or
        /// CanModulePlough.
        /// </summary>
        private bool validateStuVersion()
        {
            if (this.TypeOfMain == GuidanceType.CenterShiftCan || this.TypeOfAux1 == GuidanceType.CenterShiftCan)
            {
                return ss.myINC.IsStuReady && ((Mivatix.Ibs.IbsEcu)ss.myINC.mySTU).SoftwareVersion.CompareTo(new Version(2, 0, 30)) >= 0;
            }
            else if (this.TypeOfMain == GuidanceType.DrainDiggerCan)
            {
                return gs.myINC.IsStuReady && ((Mivatix.Ibs.IbsEcu)gs.myINC.mySTU).SoftwareVersion.CompareTo(new Version(1, 2, 0)) >= 0;
            }
            else if (this.TypeOfAux1 == GuidanceType.DrainSteering)
            {
                return drs.myINC.IsStuReady && ((Mivatix.Ibs.IbsEcu)drs.myINC.mySTU).SoftwareVersion.CompareTo(new Version(2, 0, 30)) >= 0;
            }
            else if (this.TypeOfAux1 == GuidanceType.OnlandPloughCan)
            {
                return ops.myINC.IsStuReady && ((Mivatix.Ibs.IbsEcu)ops.myINC.mySTU).SoftwareVersion.CompareTo(new Version(1, 2, 0)) >= 0;
            }
            return true;
        }

        /// <summary>
        /// Under DynamIQAuto an IMU must be present on the implement or the tractor, depending on
        /// the guidance mode; a DynamIQ communication problem fails in every mode.
        /// </summary>
        private bool validateImuConnection()
        {
            if (_controller.OrSettings.ActiveMachine.Guidance.MainAtt == AttitudeDeterminationType.DynamIQAuto)
            {
                if (_controller.OrVehicles.IsImplementGuidanceOnly)
                {
                    if (!_controller.OrIBS.HasImplementIMU) return false;
                }
                else
                {
                    if (!_controller.OrIBS.HasTractorIMU) return false;
                }
            }

            if (_controller.OrIBS.DynamIQCommunicationProblem) return false;

            return true;
        }

        /// <summary>
        /// Toggles aux steering like MainSwitch but with a shorter list of checks: there is no
        /// accuracy, reverse, IMU or operator seat check. The speed limit of 4 applies whatever
        /// DisableSpeedLimitation says. The disengage path returns NoError in every case, and
        /// AuxEngageErrorMessage is cleared at the start.
        /// </summary>
        public EngageErrorType Aux1Switch()
        {
            this.AuxEngageErrorMessage = string.Empty;

            if (Aux1.Engaged)
            {
                // Disengage
                Aux1.Disengage();

                _controller.OrDebug.Write("Disengage aux steering");
            }
            else
            {
                // Check conditions
                _controller.OrDebug.Write("Check aux steering conditions");

                // License
                if (!this.licenseValid((int)SteeringInstance.Aux))
                    return EngageErrorType.NoLicenseValid;

                // Operation
                if (_controller.OrFields.ActiveOperation.InValid)
                    return EngageErrorType.NoOperationValid;

                // Aux implement position fix
                if (!_controller.OrGPS.Aux1.PositionFix)
                    return EngageErrorType.GpsMainInvalid;

                // Speed
                if (_controller.OrVehicles.Speed >= 4f)
                    return EngageErrorType.Speed;

                // The drain depth sensor is required for the two drain main types, the same ones
                // Initialize forces onto DrainSteering aux.
                if (this.TypeOfMain == GuidanceType.DrainSteering || this.TypeOfMain == GuidanceType.IsobusSteeringDrain)
                {
                    // Check drain depth sensor
                    if (!_controller.OrDrainage.Initialized)
                    {
                        return EngageErrorType.TransducerInvalid;
                    }
                }

                // I/O Controller or Hydraulics systems
                if (this.ImplementSteeringUsingCan)
                {
                    // Check IBS status
                    if (!Aux1.Ready || !_controller.OrIBS.myINC.IsStuReady)
                    {
                        // For CAN implements the order is STU presence, application type, version,
                        // and readiness to steer last. MainSwitch instead checks readiness before
                        // type and version. The STU error text goes to AuxEngageErrorMessage, but
                        // the code returned is MainImplementStuMissing.
                        return EngageErrorType.ImplementStuMissing;
                    }

                    if (!validateStuType())
                    {
                        return EngageErrorType.InvalidStuType;
                    }

                    if (!validateStuVersion())
                    {
                        return EngageErrorType.InvalidStuVersion;
                    }

                    // Check STU
                    if (!_controller.OrIBS.myINC.mySTU.ReadyToSteer)
                    {
                        this.AuxEngageErrorMessage = _controller.OrIBS.myINC.mySTU.GetError();
                        return EngageErrorType.MainImplementStuMissing;
                    }
                }
                else
                {
                    // Passive implement steering has no hydraulics (see initPassiveSteering), so
                    // the voltage check is skipped for it.
                    if (this.TypeOfAux1 != GuidanceType.PassiveImplement)
                    {
                        // Check hydraulics
                        if (_controller.OrDAC.Running && _controller.OrDAC.Vdc < 0.1f)
                        {
                            return EngageErrorType.Hydraulics;
                        }
                    }
                }

                // Engage
                Aux1.Engage();

                _controller.OrDebug.Write("Engage aux steering");
            }

            return EngageErrorType.NoError;
        }

        /// <summary>
        /// Forwards a manual left or right command to one instance. Branches run in order and only
        /// the first matching type receives it, so while side-shift is on either channel no other
        /// instance is moved. Types without a branch, such as wheel, track or ISOBUS steering, only
        /// log the request.
        /// </summary>
        public void ManualOverride(bool left)
        {
            _controller.OrDebug.Write("Manual steering override: " + (left == true ? "left" : "right"));

            // Determine type of manual action
            if (this.TypeOfMain == GuidanceType.CenterShift ||
                this.TypeOfMain == GuidanceType.CenterShiftCan ||
                this.TypeOfAux1 == GuidanceType.CenterShift ||
                this.TypeOfAux1 == GuidanceType.CenterShiftCan)
            {
                ss.ManualOverride(left);
            }
            else if (this.TypeOfMain == GuidanceType.HydraulicPlough)
            {
                ps.ManualOverride(left);
            }
            else if (this.TypeOfMain == GuidanceType.CanModulePlough)
            {
                psc.ManualOverride(left);
            }
            else if (this.TypeOfAux1 == GuidanceType.Disk)
            {
                ds.ManualOverride(left);
            }
            else if (this.TypeOfAux1 == GuidanceType.DiskCan)
            {
                dsc.ManualOverride(left);
            }
            else if (this.TypeOfMain == GuidanceType.DrainDigger || this.TypeOfMain == GuidanceType.DrainDiggerCan)
            {
                gs.ManualOverride(left);
            }
            else if (this.TypeOfAux1 == GuidanceType.DrainSteering)
            {
                drs.ManualOverride(left);
            }
            else if (this.TypeOfAux1 == GuidanceType.OnlandPlough || this.TypeOfAux1 == GuidanceType.OnlandPloughCan)
            {
                ops.ManualOverride(left);
            }
        }

        /// <summary>
        /// Uses the same branch order and the same instances as ManualOverride, so a release
        /// reaches the instance that received the override.
        /// </summary>
        public void ManualRelease()
        {
            _controller.OrDebug.Write("Manual steering override: release");

            // Determine type of manual action
            if (this.TypeOfMain == GuidanceType.CenterShift ||
                this.TypeOfMain == GuidanceType.CenterShiftCan ||
                this.TypeOfAux1 == GuidanceType.CenterShift ||
                this.TypeOfAux1 == GuidanceType.CenterShiftCan)
            {
                ss.ManualRelease();
            }
            else if (this.TypeOfMain == GuidanceType.HydraulicPlough)
            {
                ps.ManualRelease();
            }
            else if (this.TypeOfMain == GuidanceType.CanModulePlough)
            {
                psc.ManualRelease();
            }
            else if (this.TypeOfAux1 == GuidanceType.Disk)
            {
                ds.ManualRelease();
            }
            else if (this.TypeOfAux1 == GuidanceType.DiskCan)
            {
                dsc.ManualRelease();
            }
            else if (this.TypeOfMain == GuidanceType.DrainDigger || this.TypeOfMain == GuidanceType.DrainDiggerCan)
            {
                gs.ManualRelease();
            }
            else if (this.TypeOfAux1 == GuidanceType.DrainSteering)
            {
                drs.ManualRelease();
            }
            else if (this.TypeOfAux1 == GuidanceType.OnlandPlough || this.TypeOfAux1 == GuidanceType.OnlandPloughCan)
            {
                ops.ManualRelease();
            }
        }

        /// <summary>
        /// Only side-shift, CAN disk, the two plough main types and onland plough are centred.
        /// Disk, drain digger and drain steering types get no call. The order also differs from
        /// ManualOverride: a DiskCan aux is tested before the plough main types.
        /// </summary>
        public void ManualCenter()
        {
            // Determine type of manual action
            if (this.TypeOfMain == GuidanceType.CenterShift ||
                this.TypeOfMain == GuidanceType.CenterShiftCan ||
                this.TypeOfAux1 == GuidanceType.CenterShift ||
                this.TypeOfAux1 == GuidanceType.CenterShiftCan)
            {
                ss.ManualCenter();
            }
            else if (this.TypeOfAux1 == GuidanceType.DiskCan)
            {
                dsc.ManualCenter();
            }
            else if (this.TypeOfMain == GuidanceType.HydraulicPlough)
            {
                ps.ManualCenter();
            }
            else if (this.TypeOfMain == GuidanceType.CanModulePlough)
            {
                psc.ManualCenter();
            }
            else if (this.TypeOfAux1 == GuidanceType.OnlandPlough || this.TypeOfAux1 == GuidanceType.OnlandPloughCan)
            {
                ops.ManualCenter();
            }
        }

        /// <summary>
        /// Returns the offset added to the off-track error. For Aux1, or when only the implement is
        /// guided, it is the negated rear implement F value. For the tractor it is the negated
        /// tractor F, plus the passive steering value when that aux type is set, plus the rear
        /// implement D value when UseRearImplementFromDevices is set. For example, F 0.2, passive
        /// value 0.05 and D 0.3 give -0.2 + 0.05 + 0.3 = 0.15.
        /// </summary>
        private float CalcOffTrackErrorOffset(AntennaType antenna)
        {
            float steeringError;

            if (_controller.OrVehicles.IsImplementGuidanceOnly || antenna == AntennaType.Aux1)
            {
                // Implement offset only has a forward offset
                steeringError = -_controller.OrVehicles.myRearImplement.Settings.Offsets.F;
            }
            else
            {
                steeringError = -_controller.OrVehicles.myTractor.Settings.Offsets.F;
                if (TypeOfAux1 == GuidanceType.PassiveImplement)
                {
                    steeringError += pis.PassiveSteeringValue;
                }

                if (_controller.OrVehicles.UseRearImplementFromDevices)
                {
                    steeringError += _controller.OrVehicles.myRearImplement.Settings.Offsets.D;
                }
            }

            return steeringError;
        }

        /// <summary>
        /// Sets the tractor DogWalkOffset from the rear axle angle, but only for a ready four-wheel
        /// steering STU. The early returns leave the previous offset untouched. Math.Sin takes
        /// rearAngle as radians.
        /// </summary>
        private void CalcDogWalkOffset()
        {
            // Simulator mode requires this
            if (!cs.myTNC.IsStuReady) return;

            if (!cs.myTNC.mySTU.IsFourWheelSteeringController) return;

            float rearAngle = cs.myTNC.mySTU.RearAxleSteeringAngle;

            switch (cs.myTNC.mySTU.WheelSteering)
            {
                case Mivatix.Eldavo.SteeringController.WheelSteeringType.Xerion:
                    // Smooth transition of all-wheel steering error to dog-walk
                    _controller.OrVehicles.myTractor.DogWalkOffset = (float)(-_controller.OrVehicles.myTractor.Settings.Offsets.L * Math.Sin(rearAngle));
                    break;

                case Mivatix.Eldavo.SteeringController.WheelSteeringType.Vredo:
                    // Update the dog walk position using the front and rear sensors
                    UpdateDogWalkPosition();
                    _controller.OrVehicles.myTractor.DogWalkOffset = -1 * _controller.OrVehicles.myTractor.DogWalkPosition * Math.Abs(_controller.OrVehicles.myTractor.Settings.Offsets.D);
                    break;

                case Mivatix.Eldavo.SteeringController.WheelSteeringType.Terragator:
                    // Offset is due to antenna and potentially also an implement
                    _controller.OrVehicles.myTractor.DogWalkOffset = (float)(-AntennaReferenceDistance * Math.Sin(rearAngle));
                    break;

                default:
                    // Any other wheel steering type clears the offset.
                    _controller.OrVehicles.myTractor.DogWalkOffset = 0.0f;
                    break;
            }

        }

        /// <summary>
        /// Keeps the tractor DogWalkPosition at -1, 0 or 1 using hysteresis. From centre it moves
        /// to the sign of the rear value once that value exceeds 0.25 in size. From either side it
        /// returns to centre only after the rear value crosses 0.05 towards the opposite side.
        /// </summary>
        void UpdateDogWalkPosition()
        {
            float frontSensor = _controller.OrIBS.myTNC.mySTU.FrontAxleSteeringAngle;
            float rearSensor = _controller.OrIBS.myTNC.mySTU.RearAxleSteeringAngle;

            // Don't allow dog-walk if front/rear sensor indicates a sensor problem
            rearSensor = Math.Abs(frontSensor - rearSensor) > 0.1f ? (frontSensor + rearSensor) / 2.0f : rearSensor;

            // Front and rear are averaged when they differ by more than 0.1. For example, front
            // 0.4 and rear 0.2 give 0.3, which from centre exceeds 0.25 and sets position 1. A
            // later rear value of 0.0 keeps position 1 until it drops below -0.05.
            float hysteresisThreshold = 0.25f;
            switch (_controller.OrVehicles.myTractor.DogWalkPosition)
            {
                case -1:
                    // Left -> Center: 0.05
                    hysteresisThreshold = 0.05f;
                    _controller.OrVehicles.myTractor.DogWalkPosition = rearSensor > hysteresisThreshold ? 0 : -1;
                    break;

                case 1:
                    // Right -> Center: -0.05
                    hysteresisThreshold = -0.05f;
                    _controller.OrVehicles.myTractor.DogWalkPosition = rearSensor < hysteresisThreshold ? 0 : 1;
                    break;

                default:
                    // Math.Sign yields -1 or 1 here, because the value already exceeds 0.25 in
                    // size.
                    _controller.OrVehicles.myTractor.DogWalkPosition = Math.Abs(rearSensor) > hysteresisThreshold ? Math.Sign(rearSensor) : 0;
                    break;
            }
            
        }

        /// <summary>
        /// Turns the PID centre offset into a lateral DriftOffset on the tractor. Centre offset
        /// times MaxSteeringAngle gives an angle, and its sine times AntennaReferenceDistance gives
        /// the distance. For example, 0.1 * 0.5 = 0.05 and 2 * sin(0.05) = about 0.10. The result
        /// is 0 unless drift compensation is on and main is steering, and also for types other than
        /// wheel and ISOBUS steering, whose centre offset reads 0.
        /// </summary>
        private void UpdateDriftCompensation()
        {
            // Convert the steering controller offset to a steering angle
            float steeringAngle = this.SteeringCtrlPidCenterOffset * _controller.OrVehicles.myTractor.Settings.Offsets.MaxSteeringAngle;

            // Convert the steering angle offset to a distance offset
            _controller.OrVehicles.myTractor.DriftOffset = this.EnableDriftCompensation && this.IsSteering_Main ? this.AntennaReferenceDistance * (float)Math.Sin(steeringAngle) : 0.0f;

        }

        #endregion // Methods

        #region Initializers

        /// <summary>
        /// Built on the tractor TNC with the steer controller, ISOBUS and tractor offset settings.
        /// cs is later read by CalcDogWalkOffset, the simulator and the PID properties.
        /// </summary>
        private Mivatix.Nav.IsobusSteering initIsobusSteering()
        {
            cs = new IsobusSteering(_controller.OrIBS.myTNC, _controller.OrSettings.ActiveMachine.Steer.controllerCfg, 
                _controller.OrSettings.ActiveMachine.IsoBus.SteerCtrl, _controller.OrSettings.ActiveMachine.Tractor.Offsets);

            return cs;
        }

        /// <summary>
        /// Builds wheel steering from the Steer settings, binds its controller to the WHEEL input,
        /// VALVE1 output and the STLEFT and UNLOCK outputs, then registers it as the DAC WheelUnit.
        /// </summary>
        private Mivatix.Nav.WheelSteering initAutoSteering()
        {
            ws = new WheelSteering(_controller.OrSettings.ActiveMachine.Steer, _controller.OrDAC);

            // WheelController interface
            ws.WheelController.inputChannel = AI.WHEEL;
            ws.WheelController.outputChannel = AO.VALVE1;
            ws.WheelController.leftRightChannel = DO.STLEFT;
            ws.WheelController.enableChannel = DO.UNLOCK;

            // Register DAC interface for wheelcontroller
            _controller.OrDAC.WheelUnit = ws.WheelController;

            // Information
            _controller.OrDebug.Write("Initialize wheel steering");

            return ws;
        }

        private Mivatix.Nav.TrackSteering initTrackSteering()
        {
            // Used for both the TrackSteering and DrainSteering main types, so ts is the instance
            // updateDiagnostics reads for either.
            ts = new TrackSteering(_controller.OrSettings.ActiveMachine.Track, _controller.OrSettings.ActiveMachine.Steer.controllerCfg, _controller.OrDAC);

            // Information
            _controller.OrDebug.Write("Initialize track steering");

            return ts;
        }

        /// <summary>
        /// Reuses the wheel steering class with the Disk settings on SS_POS, VALVE2, SSLEFT and SS,
        /// registers it as the DAC DiskUnit and sets HasDiskSteering on the DAC.
        /// </summary>
        private Mivatix.Nav.WheelSteering initDiskSteering()
        {
            ds = new WheelSteering(_controller.OrSettings.ActiveMachine.Disk, _controller.OrDAC);

            // WheelController interface
            ds.WheelController.inputChannel = AI.SS_POS;
            ds.WheelController.outputChannel = AO.VALVE2;
            ds.WheelController.leftRightChannel = DO.SSLEFT;
            ds.WheelController.enableChannel = DO.SS;

            // Register DAC interface for diskcontroller
            _controller.OrDAC.DiskUnit = ds.WheelController;

            // Use disk steering specific sensor box operations
            _controller.OrDAC.HasDiskSteering = true;

            // Information
            _controller.OrDebug.Write("Initialize disc steering");

            return ds;
        }

        /// <summary>
        /// The CAN disk instance is built without arguments. In this class its myINC is assigned
        /// only by onINCStatusChanged, when the IBS raises ImplementNavigationStatusChanged.
        /// </summary>
        private Mivatix.Nav.DiskCanSteering initDiskCanSteering()
        {
            dsc = new DiskCanSteering();

            // IBS changed event
            _controller.OrIBS.ImplementNavigationStatusChanged += new EventHandler(onINCStatusChanged);

            // Information
            _controller.OrDebug.Write("Initialize disc steering (CAN)");

            return dsc;
        }

        private Mivatix.Nav.SideShiftSteering initSideShiftSteering()
        {
            // The CAN flag is derived from the raw settings rather than from TypeOfMain and
            // TypeOfAux1. It is written into the Sideshift settings before the instance is built
            // from them, and the INC event is subscribed only in the CAN case.
            bool useCanModule = _controller.OrSettings.ActiveMachine.Guidance.Main == GuidanceType.CenterShiftCan || _controller.OrSettings.ActiveMachine.Guidance.Aux == GuidanceType.CenterShiftCan;
            _controller.OrSettings.ActiveMachine.Sideshift.UseCanModule = useCanModule;
            ss = new SideShiftSteering(_controller.OrSettings.ActiveMachine.Sideshift, _controller.OrDAC);

            // IBS changed event
            if (_controller.OrSettings.ActiveMachine.Sideshift.UseCanModule)
            {
                _controller.OrIBS.ImplementNavigationStatusChanged += new EventHandler(onINCStatusChanged);
            }

            // Information
            _controller.OrDebug.Write("Initialize side-shift steering");

            return ss;
        }

        /// <summary>
        /// For the CAN drain digger it sets UseCanModule on the Grader settings and subscribes to
        /// INC changes. It relies on TypeOfMain having been set earlier in Initialize.
        /// </summary>
        private Mivatix.Nav.GraderSteering initGraderSteering()
        {
            gs = new GraderSteering(_controller.OrSettings.ActiveMachine.Grader, _controller.OrDAC);

            // Use IBS
            if (TypeOfMain == GuidanceType.DrainDiggerCan)
            {
                _controller.OrSettings.ActiveMachine.Grader.UseCanModule = true;

                // IBS changed event
                _controller.OrIBS.ImplementNavigationStatusChanged += new EventHandler(onINCStatusChanged);
            }

            // Information
            _controller.OrDebug.Write("Initialize grader steering");

            return gs;
        }

        /// <summary>
        /// Without an initialised IBS it sets TypeOfAux1 to None and logs a warning. Initialize
        /// then skips the aux event and clears the twin flags, and Update skips the aux channel,
        /// although drs is still returned and stored in Aux1. With a TNC present it also switches
        /// on distance status in the TNC.
        /// </summary>
        private Mivatix.Nav.DrainSteering initDrainSteering()
        {
            drs = new DrainSteering();

            // Does the the IBS system exist?
            if (_controller.OrIBS.Initialized)
            {
                // IBS changed event
                _controller.OrIBS.ImplementNavigationStatusChanged += new EventHandler(onINCStatusChanged);

                // Information
                _controller.OrDebug.Write("Initialize drain depth steering");

                // Include distance status messages
                if (_controller.OrIBS.HasTNC)
                {
                    _controller.OrIBS.myTNC.IncludeDistanceStatus = true;

                    _controller.OrDebug.Write("Send Distance Status messages to I/O Controller");
                }
            }
            else
            {
                // Turn of drain sensor processing
                TypeOfAux1 = GuidanceType.None;

                // Warning
                _controller.OrDebug.Write("Failed to initialize depth steering", EntryType.Warning, EntryId.CanNotInitializeDepthSteering);
            }

            return drs;
        }

        private Mivatix.Nav.PloughSteering initPloughSteering()
        {
            // Subscribes onTrackSpacingChanged so the plough DesiredWidth follows the operation's
            // MachineWidth. No width is applied until that event fires.
            ps = new PloughSteering(_controller.OrSettings.ActiveMachine.Plough, _controller.OrDAC);

            // Operation changed event
            _controller.OrFields.ActiveOperation.OperationChanged += onTrackSpacingChanged;

            // Information
            _controller.OrDebug.Write("Initialize plough steering");

            return ps;
        }

        private Mivatix.Nav.PloughCanSteering initPloughCanSteering()
        {
            // Same as the hydraulic plough, plus the INC event, which hands psc its INC.
            psc = new PloughCanSteering();

            // IBS changed event
            _controller.OrIBS.ImplementNavigationStatusChanged += new EventHandler(onINCStatusChanged);

            // Operation changed event
            _controller.OrFields.ActiveOperation.OperationChanged += onTrackSpacingChanged;

            // Information
            _controller.OrDebug.Write("Initialize plough steering (CAN)");

            return psc;
        }

        private Mivatix.Nav.OnlandPloughSteering initOnlandPloughSteering()
        {
            // Reads TypeOfAux1 to decide on the CAN module, so it must run after TypeOfAux1 is
            // final. A plough main may have subscribed onTrackSpacingChanged too; the second call
            // then finds the width already stored and does nothing.
            ops = new OnlandPloughSteering(_controller.OrSettings.ActiveMachine.OnlandPlough, _controller.OrDAC);

            // Operation changed event
            _controller.OrFields.ActiveOperation.OperationChanged += onTrackSpacingChanged;

            if (this.TypeOfAux1 == GuidanceType.OnlandPloughCan)
            {
                // Use IBS
                _controller.OrSettings.ActiveMachine.OnlandPlough.UseCanModule = true;

                // IBS changed event
                _controller.OrIBS.ImplementNavigationStatusChanged += new EventHandler(onINCStatusChanged);
            }

            // Information
            _controller.OrDebug.Write("Initialize onland plough steering");

            return ops;
        }

        private Mivatix.Nav.SteeringAssist initSteeringAssist()
        {
            // Needs no settings or hardware binding, and licenseValid asks no license for it.
            sa = new SteeringAssist();

            // Information
            _controller.OrDebug.Write("Initialize steering assist");

            return sa;
        }

        /// <summary>
        /// Forces AutoDisableTwin on both here and in the active machine settings, overriding the
        /// value Initialize read earlier. As a result, main disengaging also disengages the passive
        /// aux channel.
        /// </summary>
        private Mivatix.Nav.PassiveImplementSteering initPassiveSteering()
        {
            // No hydraulics
            pis = new PassiveImplementSteering();

            // Twin
            this.AutoDisableTwin = true;

            _controller.OrSettings.ActiveMachine.AutoDisableTwin = true;

            return pis;
        }

        private Mivatix.Nav.DualAxleSteering initDualAxleSteering()
        {
            // Built on the tractor TNC with the Steer controller config first and the Disk
            // controller config second. The front PID sample time and range limiter come from the
            // DualAxle settings.
            dxs = new DualAxleSteering(_controller.OrIBS.myTNC, _controller.OrSettings.ActiveMachine.Steer.controllerCfg,
                _controller.OrSettings.ActiveMachine.Disk.controllerCfg);

            // Initialize front wheel pid
            dxs.frontAxlePid.SampleTime = _controller.OrSettings.ActiveMachine.DualAxle.FrontUpdateRate;
            dxs.frontRangeLimiter = _controller.OrSettings.ActiveMachine.DualAxle.FrontRangeLimiter;

            return dxs;
        }
        #endregion Initializers

        #region Configuration

        /// <summary>
        /// Maps the channel's guidance type to a license activation. Steering assist needs none. A
        /// type not listed for that channel, including None, returns false, as does an instance
        /// that is neither Main nor Aux.
        /// </summary>
        private bool licenseValid(int instance)
        {
            if (instance == (int)SteeringInstance.Main)
            {
                switch (this.TypeOfMain)
                {
                    case GuidanceType.SteeringAssist:
                        return true; // No license required

                    case GuidanceType.WheelSteering:
                    case GuidanceType.IsobusSteering:
                        return _controller.OrLic.HasActivation(CategoryId.Guidance, GuidanceId.AutoSteering);

                    case GuidanceType.TrackSteering:
                        return _controller.OrLic.HasActivation(CategoryId.Guidance, GuidanceId.TrackSteering);

                    case GuidanceType.DrainSteering:
                    case GuidanceType.IsobusSteeringDrain:
                        return _controller.OrLic.HasActivation(CategoryId.Guidance, GuidanceId.DrainSteering);

                    case GuidanceType.CenterShift:
                    case GuidanceType.CenterShiftCan:
                        return _controller.OrLic.HasActivation(CategoryId.Guidance, GuidanceId.SideShift);

                    case GuidanceType.HydraulicPlough:
                    case GuidanceType.CanModulePlough:
                        return _controller.OrLic.HasActivation(CategoryId.Guidance, GuidanceId.Plough);

                    case GuidanceType.DrainDigger:
                    case GuidanceType.DrainDiggerCan:
                        return _controller.OrLic.HasActivation(CategoryId.Guidance, GuidanceId.Grader);
                        
                    case GuidanceType.DualAxleSteering:
                        return _controller.OrLic.HasActivation(CategoryId.Guidance, GuidanceId.AutoSteering);
                }
            }
            else if (instance == (int)SteeringInstance.Aux)
            {
                switch (this.TypeOfAux1)
                {
                    case GuidanceType.Disk:
                    case GuidanceType.DiskCan:
                        return _controller.OrLic.HasActivation(CategoryId.Guidance, GuidanceId.DiscSteering);

                    case GuidanceType.CenterShift:
                    case GuidanceType.CenterShiftCan:
                        return _controller.OrLic.HasActivation(CategoryId.Guidance, GuidanceId.SideShift);

                    case GuidanceType.OnlandPlough:
                    case GuidanceType.OnlandPloughCan:
                        return _controller.OrLic.HasActivation(CategoryId.Guidance, GuidanceId.OnlandPlough);

                    case GuidanceType.PassiveImplement:
                        return _controller.OrLic.HasActivation(CategoryId.Guidance, GuidanceId.PassiveImplementSteering);

                    case GuidanceType.DrainSteering:
                    case GuidanceType.IsobusSteeringDrain:
                        return _controller.OrLic.HasActivation(CategoryId.Guidance, GuidanceId.DrainSteering);
                }
            }
            return false;
        }

        /// <summary>
        /// DecimeterOnly licences allow only the SBAS fix mode; SubDecimeter licences allow every
        /// mode except RTK; any other level allows everything.
        /// </summary>
        private bool accuracyUnlockValid()
        {
            // For example, a DecimeterOnly unlock with an RTK fix fails here, while SubDecimeter
            // with SBAS passes both tests.
            if (_controller.OrLic.AccuracyLevelUnlock == AccuracyLevel.DecimeterOnly && _controller.OrGPS.FixMode != PositionFixMode.SBAS)
            {
                return false;
            }
            else if (_controller.OrLic.AccuracyLevelUnlock == AccuracyLevel.SubDecimeter && _controller.OrGPS.FixMode == PositionFixMode.RTK)
            {
                return false;
            }

            return true;
        }

        #endregion // Configuration

        #region Event Handlers

        /// <summary>
        /// Pushes the operation's MachineWidth to each plough instance in use when it differs from
        /// the stored value. storedTrackSpacing starts at 0, so the first event with a non-zero
        /// width applies it, and repeated events with the same width do nothing.
        /// </summary>
        private void onTrackSpacingChanged()
        {
            // Only recalculate desiredwidth for plough based systems
            if (_controller.OrFields.ActiveOperation.MachineWidth != this.storedTrackSpacing)
            {
                this.storedTrackSpacing = _controller.OrFields.ActiveOperation.MachineWidth;

                if (TypeOfMain == GuidanceType.HydraulicPlough)
                {
                    ps.DesiredWidth = this.storedTrackSpacing;
                }

                if (this.TypeOfMain == GuidanceType.CanModulePlough)
                {
                    psc.DesiredWidth = this.storedTrackSpacing;
                }

                if (this.TypeOfAux1 == GuidanceType.OnlandPlough || this.TypeOfAux1 == GuidanceType.OnlandPloughCan)
                {
                    ops.DesiredWidth = this.storedTrackSpacing;
                }
            }
        }

        /// <summary>
        /// Subscribed only by updateSimulator after it has assigned sim, so sim is set whenever
        /// this runs. The reference coordinate is converted with ToRadians before sending.
        /// </summary>
        private void onTangentPlaneUpdate(object sender, TangentPlaneEventArgs e)
        {
            // Project system updated the tangentplane,
            // use wgs84 coordinate to send ref coordinate message to simulator
            sim.SendReferenceCoordMsg(e.reference.ToRadians());
        }

        /// <summary>
        /// Only wheel, track and drain main steering are disengaged on a sensor box lock; other
        /// engaged types ignore it.
        /// </summary>
        private void onSensorboxLock(object sender)
        {
            // Check if one of the thrust querying systems is engaged
            if (Main.Engaged)
            {
                switch (this.TypeOfMain)
                {
                    case GuidanceType.WheelSteering:
                    case GuidanceType.TrackSteering:
                    case GuidanceType.DrainSteering:
                        Main.Disengage();
                        _controller.OrDebug.Write("Sensorbox lock event");
                        break;
                }
            }
        }

        /// <summary>
        /// The sender carries the new direction as a boxed bool, and unboxing throws if any other
        /// object is passed. Engaged main steering is disengaged on a change to reverse, unless
        /// DynamIQ heading or fixed frame is in use. A change back to forward does nothing here.
        /// </summary>
        void onDrivingDirectionChanged(object sender, EventArgs e)
        {
            bool reverse = (bool)sender;

            // DynamIQ doesn't work in reverse driving direction
            // Do not terminate steering when Dynamiq is used
            if (_controller.OrSettings.ActiveMachine.MainHeading.UseDynamIQHeading) return;

            // Fixed frame heading is taken care of reverse driving direction
            if (this.isFixedFrame) return;

            // Only handle case automated steering is engaged
            if (Main.Engaged & reverse)
            {
                Main.Disengage();

                _controller.OrDebug.Write("Disable steering when driving in reverse direction");
            }
        }

        /// <summary>
        /// Records the main state, beeps on disengage, applies the twin rules and times the
        /// engagement, then forwards the change through AutoSteerChanged.
        /// </summary>
        private void onMainSteeringChanged(object sender, bool IsSteering)
        {
            // Save reference
            this.IsSteering_Main = IsSteering;

            // High beep when disengaged
            if (!IsSteering_Main)
            {
                // Disable beep input
                _controller.OrDAC.Beeper = DO_SEQ.BEEP_1000;
            }

            // The twin rules read IsSteering_Aux1 as last reported by onAux1SteeringChanged. Main
            // dropping takes aux down when AutoDisableTwin is set. Main engaging brings aux up
            // when AutoEnableTwin is set and licenseValid(1) passes, and this engage skips every
            // other Aux1Switch check.
            if (this.TypeOfAux1 != GuidanceType.None)
            {
                // Disable Aux1 
                if (!IsSteering_Main && IsSteering_Aux1 && this.AutoDisableTwin)
                {
                    Aux1.Disengage();
                }

                // Enable Aux1
                if (IsSteering_Main && !IsSteering_Aux1 && this.AutoEnableTwin && licenseValid(1))
                {
                    Aux1.Engage();
                }
            }

            if (IsSteering)
            {
                // Start resumes and Reset stops and zeroes, so the 30 second check in Update
                // measures only the current engagement.
                this.engagedStopwatch.Start();
            }
            else
            {
                this.engagedStopwatch.Reset();
            }

            // Send event
            if (this.AutoSteerChanged != null)
            {
                SteeringChangedEventArgs e = new SteeringChangedEventArgs() { Instance = (int)SteeringInstance.Main, IsSteering = IsSteering };
                AutoSteerChanged(this, e);
            }
        }

        /// <summary>
        /// Mirrors the main handler without the twin logic or stopwatch; the stored IsSteering_Aux1
        /// feeds the twin rules in onMainSteeringChanged.
        /// </summary>
        private void onAux1SteeringChanged(object sender, bool IsSteering)
        {
            // Save reference
            this.IsSteering_Aux1 = IsSteering;

            // High beep when disengaged
            if (!IsSteering_Aux1)
            {
                // Disable beep input
                _controller.OrDAC.Beeper = DO_SEQ.BEEP_1000;
            }

            // Send event
            if (this.AutoSteerChanged != null)
            {
                SteeringChangedEventArgs e = new SteeringChangedEventArgs() { Instance = (int)SteeringInstance.Aux, IsSteering = IsSteering };
                AutoSteerChanged(this, e);
            }
        }

        /// <summary>
        /// The first seat event marks the seat switch as present, and nothing here clears it again.
        /// From then on MainSwitch refuses to engage while the last event reported no operator.
        /// </summary>
        private void onOperatorSeatEvent(object sender, bool IsOperatorPresent)
        {
            this.hasOperatorSeatSwitch = true;
            this.isOperatorPresent = IsOperatorPresent;
        }

        /// <summary>
        /// Points each CAN instance at the IBS's current myINC. Both channels are checked, so a
        /// side-shift CAN type on either one updates ss. Every CAN init subscribes this handler, so
        /// with several CAN instances it can run more than once per IBS change, assigning the same
        /// INC each time.
        /// </summary>
        private void onINCStatusChanged(object sender, EventArgs e)
        {
            // Check whether new INC isn't used by their respective instaces
            switch (TypeOfMain)
            {
                case GuidanceType.CenterShiftCan:
                    ss.myINC = _controller.OrIBS.myINC;
                    break;

                case GuidanceType.CanModulePlough:
                    psc.myINC = _controller.OrIBS.myINC;
                    break;

                case GuidanceType.DrainDiggerCan:
                    gs.myINC = _controller.OrIBS.myINC;
                    break;
            }

            switch (TypeOfAux1)
            {
                case GuidanceType.CenterShiftCan:
                    ss.myINC = _controller.OrIBS.myINC;
                    break;

                case GuidanceType.DiskCan:
                    dsc.myINC = _controller.OrIBS.myINC;
                    break;

                case GuidanceType.OnlandPloughCan:
                    ops.myINC = _controller.OrIBS.myINC;
                    break;

                case GuidanceType.DrainSteering:
                    drs.myINC = _controller.OrIBS.myINC;
                    break;
            }
        }

        #endregion // Event Handlers

        #region Autosteering simulator

        /// <summary>
        /// Runs only when the configured receiver is the NMEA simulator. On first use it casts
        /// OrGPS to NmeaSimulator, which throws if OrGPS is another type, and subscribes to tangent
        /// plane updates once, guarded by simInitialized. It then simulates only wheel and ISOBUS
        /// steering.
        /// </summary>
        private void updateSimulator()
        {
            // Update only applies when simulator should be used
            if (_controller.OrSettings.ActiveSystem.Gps.Type != Mivatix.Common.ReceiverType.NmeaSimulator) return;

            // Set-up simulator
            if (!this.simInitialized)
            {
                // Obtain reference
                this.sim = (Mivatix.Gps.NmeaSimulator)_controller.OrGPS;

                // subscribe to Crs tangentplane event
                _controller.OrCrs.TangentPlaneUpdate += new Mivatix.Crs.CoordinateConverter.TangentPlaneEventHandler(onTangentPlaneUpdate);

                this.simInitialized = true;
            }

            // Only use AutoSteer for orientation steering
            if (this.TypeOfMain != GuidanceType.WheelSteering && this.TypeOfMain != GuidanceType.IsobusSteering) return;

            // Simulates steer angle
            float steerAngle = this.SteeringCtrlPidOutput * -10.0f;

            // Check engage state
            bool steerState = this.TypeOfMain == GuidanceType.WheelSteering ? ws.Engaged : cs.Engaged;
            // A simulator manual override while steering calls MainSwitch, which disengages
            // because main is engaged. The state is read again afterwards so the message carries
            // the new state.
            if (sim.ManualOverride & steerState) this.MainSwitch();  // Manual override is used to determine whether to disengage on high speed

            // Update simulator state
            steerState = this.TypeOfMain == GuidanceType.WheelSteering ? ws.Engaged : cs.Engaged;
            // The angle sent is the PID output scaled by -10, so 0.3 becomes -3.
            if (this.tickCounter % 2 == 0) sim.SendSteeringMsg(steerAngle, steerState); // Only automated steering process each 2nd cycle (as it typically runs at 10 Hz)

            // 100 is even, so wrapping from 99 to 0 keeps the send on every other tick.
            if (++this.tickCounter >= 100) this.tickCounter = 0; // Overflow protection

        }

        #endregion // Autosteering simulator

        #region DataLogger diagnostics

        private void updateDiagnostics()
        {
            // Trace fields are written only while a binary trace exists and is logging. Types
            // without a case below write nothing for that channel.
            if (_controller.OrBinTrace == null) return;
            if (!_controller.OrBinTrace.IsLogging) return;

            switch (this.TypeOfMain)
            {
                case GuidanceType.WheelSteering:

                    _controller.OrBinTrace.MainCtrlOut.Engaged = ws.Engaged;
                    _controller.OrBinTrace.MainCtrlOut.Current = ws.CurrentSensorValue;
                    _controller.OrBinTrace.MainCtrlOut.Desired = ws.DesiredSensorValue;
                    _controller.OrBinTrace.MainCtrlOut.InputError = ws.ErrorInput;
                    _controller.OrBinTrace.MainCtrlOut.ValveOutput1 = ws.WheelController.valveOutput;
                    _controller.OrBinTrace.MainCtrlOut.ControlOutput = ws.WheelController.controlOutput;
                    break;

                case GuidanceType.IsobusSteering:

                    _controller.OrBinTrace.MainCtrlOut.Engaged = cs.Engaged;
                    _controller.OrBinTrace.MainCtrlOut.Current = cs.EstimatedSteeringValue;
                    _controller.OrBinTrace.MainCtrlOut.Desired = cs.DesiredSteeringValue;
                    _controller.OrBinTrace.MainCtrlOut.LateralError = cs.LateralError;
                    _controller.OrBinTrace.MainCtrlOut.HeadingError = cs.HeadingError;
                    break;

                case GuidanceType.HydraulicPlough:

                    _controller.OrBinTrace.MainCtrlOut.Engaged = ps.Engaged;
                    _controller.OrBinTrace.MainCtrlOut.Current = ps.ActualWidth;
                    _controller.OrBinTrace.MainCtrlOut.Desired = ps.CalculatedWidthMean;
                    _controller.OrBinTrace.MainCtrlOut.InputError = ps.ErrorInput;
                    _controller.OrBinTrace.MainCtrlOut.SteeringFlag = ps.SteeringFlag;
                    break;

                case GuidanceType.TrackSteering:
                case GuidanceType.DrainSteering:

                    // Track and drain main types share ts.
                    _controller.OrBinTrace.MainCtrlOut.Engaged = ts.Engaged;
                    _controller.OrBinTrace.MainCtrlOut.ValveOutput1 = ts.dbgValve1Out;
                    _controller.OrBinTrace.MainCtrlOut.ValveOutput2 = ts.dbgValve2Out;
                    _controller.OrBinTrace.MainCtrlOut.LateralError = ts.LateralError;
                    _controller.OrBinTrace.MainCtrlOut.HeadingError = ts.HeadingError;
                    break;
                    
                case GuidanceType.DualAxleSteering:
                    
                    // Dual axle reuses the generic trace slots: the rear axle error goes in
                    // LateralError, and the rear estimated and desired values go in ValveOutput1
                    // and ValveOutput2.
                    _controller.OrBinTrace.MainCtrlOut.Engaged = dxs.Engaged;
                    _controller.OrBinTrace.MainCtrlOut.Current = dxs.EstimatedSteeringValueFront;
                    _controller.OrBinTrace.MainCtrlOut.Desired = dxs.DesiredSteeringValueFront;
                    _controller.OrBinTrace.MainCtrlOut.InputError = dxs.FrontAxleError;
                    _controller.OrBinTrace.MainCtrlOut.LateralError = dxs.RearAxleError;
                    _controller.OrBinTrace.MainCtrlOut.HeadingError = dxs.HeadingError;
                    _controller.OrBinTrace.MainCtrlOut.ValveOutput1 = dxs.EstimatedSteeringValueRear;
                    _controller.OrBinTrace.MainCtrlOut.ValveOutput2 = dxs.DesiredSteeringValueRear;
                    break;
            }

            switch (this.TypeOfAux1)
            {
                case GuidanceType.CenterShift:
                case GuidanceType.CenterShiftCan:

                    _controller.OrBinTrace.Aux1CtrlOut.Engaged = ss.Engaged;
                    _controller.OrBinTrace.Aux1CtrlOut.Current = ss.SensorValue;
                    _controller.OrBinTrace.Aux1CtrlOut.InputError = ss.ErrorInput;
                    _controller.OrBinTrace.Aux1CtrlOut.HeadingError = ss.HeadingError;
                    _controller.OrBinTrace.Aux1CtrlOut.LateralError = ss.LateralError;
                    _controller.OrBinTrace.Aux1CtrlOut.ValveOutput1 = ss.ValveOutput;

                    break;

                case GuidanceType.Disk:

                    _controller.OrBinTrace.Aux1CtrlOut.Engaged = ds.Engaged;
                    _controller.OrBinTrace.Aux1CtrlOut.Current = ds.CurrentSensorValue;    
                    _controller.OrBinTrace.Aux1CtrlOut.Desired = ds.DesiredSensorValue;
                    _controller.OrBinTrace.Aux1CtrlOut.InputError = ds.ErrorInput;
                    _controller.OrBinTrace.Aux1CtrlOut.ValveOutput1 = ds.WheelController.valveOutput;
                    _controller.OrBinTrace.Aux1CtrlOut.ControlOutput = ds.WheelController.controlOutput;
                    break;

                case GuidanceType.DiskCan:

                    _controller.OrBinTrace.Aux1CtrlOut.Engaged = dsc.Engaged;
                    _controller.OrBinTrace.Aux1CtrlOut.Current = dsc.CurrentSteeringValue;
                    _controller.OrBinTrace.Aux1CtrlOut.Desired = dsc.DesiredSteeringValue;
                    _controller.OrBinTrace.Aux1CtrlOut.LateralError = dsc.LateralError;
                    _controller.OrBinTrace.Aux1CtrlOut.HeadingError = dsc.HeadingError;
                    _controller.OrBinTrace.Aux1CtrlOut.ValveOutput1 = dsc.EhvOutput;
                    break;
            }
        }

        #endregion // DataLogger diagnostics

        #region Properties

        /// <summary>
        /// Set only inside this class. Initialize sets both, and the drain main cases and
        /// initDrainSteering may replace TypeOfAux1.
        /// </summary>
        public GuidanceType TypeOfMain { get; private set; }

        public GuidanceType TypeOfAux1 { get; private set; }

        /// <summary>
        /// Updated only by the steering-changed handlers, not directly by the Engage or Disengage
        /// calls in this class.
        /// </summary>
        public bool IsSteering_Main { get; private set; }

        public bool IsSteering_Aux1 { get; private set; }

        /// <summary>
        /// Both twin flags come from settings in Initialize and are cleared when there is no aux
        /// channel; initPassiveSteering forces AutoDisableTwin on.
        /// </summary>
        public bool AutoEnableTwin { get; set; }

        public bool AutoDisableTwin { get; set; }

        /// <summary>
        /// Holds the STU error text from the last MainSwitch call, empty when that call set none.
        /// </summary>
        public string MainEngageErrorMessage { get; private set; }

        public string AuxEngageErrorMessage { get; private set; }

        public bool UseHeadingInvalidForSafeMode { get; set; }

        /// <summary>
        /// Returns the sensor value of the instance in use, or 0. The checks do not stop at a
        /// match, so a later match wins; for example, side-shift main with a Disk aux returns the
        /// disk controller's relative value. The CAN types leave the value at 0 while their
        /// instance or STU is not ready.
        /// </summary>
        public float SensorValue
        {
            get
            {
                float sensorValue = 0.0f;

                // Get sensor value from the appropriate instance
                if (this.TypeOfMain == GuidanceType.CenterShift ||
                    this.TypeOfMain == GuidanceType.CenterShiftCan ||
                    this.TypeOfAux1 == GuidanceType.CenterShift ||
                    this.TypeOfAux1 == GuidanceType.CenterShiftCan)
                {
                    sensorValue = ss.SensorValue;
                }

                if (this.TypeOfMain == GuidanceType.HydraulicPlough)
                {
                    sensorValue = ps.SensorValue;
                }

                if (this.TypeOfMain == GuidanceType.CanModulePlough)
                {
                    // Need to check the ready state due to possible missing ECU
                    if (psc.Ready && psc.myINC.IsStuReady)
                    {
                        sensorValue = psc.myINC.mySTU.SensorValue;
                    }
                }

                if (this.TypeOfAux1 == GuidanceType.Disk)
                {
                    sensorValue = ds.WheelController.RelativeSensorValue;
                }

                if (this.TypeOfAux1 == GuidanceType.DiskCan)
                {
                    // Need to check the ready state due to possible missing ECU
                    if (dsc.Ready && dsc.myINC.IsStuReady)
                    {
                        sensorValue = dsc.myINC.mySTU.RelativeSensorValue;
                    }
                }

                if (this.TypeOfAux1 == GuidanceType.OnlandPlough || this.TypeOfAux1 == GuidanceType.OnlandPloughCan)
                {
                    sensorValue = ops.SensorValue;
                }

                return sensorValue;
            }
        }

        /// <summary>
        /// Only side-shift and onland plough report a sensor. Side-shift is chosen when both are
        /// configured, and every other type gives false.
        /// </summary>
        public bool HasSensor
        {
            get
            {
                if (this.TypeOfMain == GuidanceType.CenterShift ||
                    this.TypeOfMain == GuidanceType.CenterShiftCan ||
                    this.TypeOfAux1 == GuidanceType.CenterShift ||
                    this.TypeOfAux1 == GuidanceType.CenterShiftCan)
                {
                    return ss.HasSensor;
                }
                else if (this.TypeOfAux1 == GuidanceType.OnlandPlough || this.TypeOfAux1 == GuidanceType.OnlandPloughCan)
                {
                    return ops.HasSensor;
                }

                return false;
            }
        }
        
        /// <summary>
        /// True for the CAN onland plough, CAN disk and drain steering aux types. For side-shift
        /// CAN it follows the Sideshift UseCanModule flag. Aux1Switch uses it to choose the STU
        /// checks over the hydraulics check.
        /// </summary>
        public bool ImplementSteeringUsingCan
        {
            get
            {
                if (this.TypeOfMain == GuidanceType.CenterShiftCan || this.TypeOfAux1 == GuidanceType.CenterShiftCan)
                {
                    return ss.Settings.UseCanModule;
                }
                else if (this.TypeOfAux1 == GuidanceType.OnlandPloughCan)
                {
                    return true;
                }
                else if (this.TypeOfAux1 == GuidanceType.DiskCan)
                {
                    return true;
                }
                else if (this.TypeOfAux1 == GuidanceType.DrainSteering)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Returns the rear implement D value, negated when the onland plough reports FurrowLeft.
        /// For example, D 1.5 gives -1.5 for furrow left and 1.5 otherwise; other aux types get D
        /// unchanged.
        /// </summary>
        public float OnlandPloughOffset
        {
            get 
            {
                float offset = _controller.OrVehicles.myRearImplement.Settings.Offsets.D;

                // Negative direction for furrow_right is left
                if (this.TypeOfAux1 == GuidanceType.OnlandPlough || this.TypeOfAux1 == GuidanceType.OnlandPloughCan)
                {
                    int offsetSign = 1;
                    if (ops.FurrowLeft) offsetSign = -1;
                    offset = offsetSign * offset;
                }

                return offset;
            }
        }

        /// <summary>
        /// PID output of wheel or ISOBUS steering, 0 for any other type; updateSimulator scales it
        /// into the simulated steer angle.
        /// </summary>
        private float SteeringCtrlPidOutput
        {
            get 
            {
                switch (this.TypeOfMain)
                {
                    case GuidanceType.WheelSteering:
                        return ws.PID.Output;

                    case GuidanceType.IsobusSteering:
                        return cs.PID.Output;
                }

                return 0.0f;

            }
        }

        /// <summary>
        /// P term of the same PID, 0 for any other type.
        /// </summary>
        public float SteeringCtrlPOutput
        {
            get
            {
                switch (this.TypeOfMain)
                {
                    case GuidanceType.WheelSteering:
                        return ws.PID.PTerm;

                    case GuidanceType.IsobusSteering:
                        return cs.PID.PTerm;
                }

                return 0.0f;

            }
        }

        /// <summary>
        /// Centre offset of the same PID, used by UpdateDriftCompensation; the 0 returned for other
        /// types makes DriftOffset 0.
        /// </summary>
        private float SteeringCtrlPidCenterOffset
        {
            get
            {
                switch (this.TypeOfMain)
                {
                    case GuidanceType.WheelSteering:
                        return ws.PID.CenterOffset;

                    case GuidanceType.IsobusSteering:
                        return cs.PID.CenterOffset;
                }

                return 0.0f;
            }
        }

        /// <summary>
        /// Only the plough types make this configurable. Every other type returns true, so Update
        /// applies the 30 second heading check to it.
        /// </summary>
        private bool TurnDetection
        {
            get
            {
                switch (this.TypeOfMain)
                {
                    case GuidanceType.HydraulicPlough:
                        return ps.Settings.TurnDetection;

                    case GuidanceType.CanModulePlough:
                        return psc.TurnDetection;
                }

                return true;
            }
        }

        /// <summary>
        /// Reading this property has a side effect. When the rear implement D value exceeds 0.5 in
        /// size, such as -0.6, the Steer attenuation setting is overwritten with 0, and nothing
        /// here restores it. Only wheel, ISOBUS and track steering return the setting; others
        /// return 0.
        /// </summary>
        public int LineAcquisitionAttenuationTractor
        {
            get 
            {
                if (this.TypeOfMain == GuidanceType.WheelSteering || this.TypeOfMain == GuidanceType.IsobusSteering || this.TypeOfMain == GuidanceType.TrackSteering)
                {
                    if (Math.Abs(_controller.OrVehicles.myRearImplement.Settings.Offsets.D) > 0.5f)
                    {
                        _controller.OrSettings.ActiveMachine.Steer.lineAcquistionCfg.Attenuation = 0;
                    }

                    return _controller.OrSettings.ActiveMachine.Steer.lineAcquistionCfg.Attenuation;
                }
                return 0;
            }
        }

        /// <summary>
        /// Disk attenuation for either disk aux type, 0 otherwise.
        /// </summary>
        public int LineAcquisitionAttenuationImplement
        {
            get 
            {
                if (this.TypeOfAux1 == GuidanceType.Disk || this.TypeOfAux1 == GuidanceType.DiskCan)
                {
                    return _controller.OrSettings.ActiveMachine.Disk.lineAcquistionCfg.Attenuation;
                }

                return 0;
            }
        }

        /// <summary>
        /// Decided in order. ISOBUS with a continuous controller does not lock. An onland plough
        /// aux locks only while Aux1 is engaged and the plough asks for it. Track, drain and
        /// steering assist types do not lock. Plough main types need engagement plus their setting.
        /// Any other type locks whenever Main is engaged.
        /// </summary>
        public bool LockOnTrack
        {
            get
            {
                // Disable lock on track for isobus steering when using continuous setting (only experimental feature ...)
                if (this.TypeOfMain == GuidanceType.IsobusSteering && this.cs.PID.Settings.Type == ControllerType.Continuous)
                {
                    return false;
                }
                else if (this.TypeOfAux1 == GuidanceType.OnlandPlough || this.TypeOfAux1 == GuidanceType.OnlandPloughCan)
                    return this.Aux1.Engaged && this.ops.LockOnTrack;
                else
                {
                    switch (this.TypeOfMain)
                    {
                        case GuidanceType.TrackSteering:
                        case GuidanceType.DrainDigger:
                        case GuidanceType.DrainSteering:
                        case GuidanceType.DrainDiggerCan:
                        case GuidanceType.SteeringAssist:
                        case GuidanceType.IsobusSteeringDrain:
                            return false;

                        case GuidanceType.HydraulicPlough:
                            return this.Main.Engaged && ps.Settings.LockOnTrack;

                        case GuidanceType.CanModulePlough:
                            return this.Main.Engaged && psc.LockOnTrack;

                        default:
                            return this.Main.Engaged;
                    }
                }
            }
        }

        /// <summary>
        /// When true, MainSwitch skips its speed check; Aux1Switch ignores it.
        /// </summary>
        public bool DisableSpeedLimitation
        {
            get;
            set;
        }

        /// <summary>
        /// Starts at the tractor E value. With a rear implement it adds tractor Cr and implement
        /// Cf, for example 1 + 2 + 0.5 = 3.5. With only a front implement it subtracts tractor Cf
        /// plus the rear implement's Cr. Used by the Terragator dog walk and by drift compensation.
        /// </summary>
        public float AntennaReferenceDistance
        {
            get
            {
                float distance = _controller.OrVehicles.myTractor.Settings.Offsets.E;
                if (_controller.OrVehicles.HasRearImplement)
                {
                    distance += _controller.OrVehicles.myTractor.Settings.Offsets.Cr + _controller.OrVehicles.myRearImplement.Settings.Offsets.Cf;
                }
                else
                {
                    if (_controller.OrVehicles.HasFrontImplement)
                    {
                        distance -= _controller.OrVehicles.myTractor.Settings.Offsets.Cf + _controller.OrVehicles.myRearImplement.Settings.Offsets.Cr;
                    }
                }

                return distance;
            }
        }

        /// <summary>
        /// Copied from the MainHeading settings at the end of Initialize and read by
        /// UpdateDriftCompensation on each main update.
        /// </summary>
        public bool EnableDriftCompensation { get; set; }

        #endregion // Properties

        #region Events

        /// <summary>
        /// Raised for main and aux engage changes, and for the automatic disengages on heading
        /// error in Update.
        /// </summary>
        public event EventHandler<SteeringChangedEventArgs> AutoSteerChanged;

        #endregion // Events

        #region Attributes

        private readonly Controller _controller;

        /// <summary>
        /// Runs while main steering is engaged; started and reset in onMainSteeringChanged.
        /// </summary>
        private readonly Stopwatch engagedStopwatch;

        /// <summary>
        /// Last MachineWidth pushed to the plough instances; 0 until the first change.
        /// </summary>
        float storedTrackSpacing = 0.0f;

        bool isFixedFrame = false;

        /// <summary>
        /// False until an operator seat event arrives; from then on MainSwitch also requires
        /// isOperatorPresent.
        /// </summary>
        bool hasOperatorSeatSwitch = false;

        bool isOperatorPresent = false;

        #region Steering working copies

        /// <summary>
        /// Main and Aux1 hold the same objects as the matching typed fields. They are used for the
        /// common engage, update and diagnostics calls, while the typed fields serve members such
        /// as PID, Settings or myINC.
        /// </summary>
        public Mivatix.Nav.ISteering Main;
        public Mivatix.Nav.ISteering Aux1;

        private WheelSteering ws;
        private TrackSteering ts;
        private IsobusSteering cs;
        private WheelSteering ds;
        private DiskCanSteering dsc;
        private PloughSteering ps;
        private PloughCanSteering psc;
        private SideShiftSteering ss;
        private GraderSteering gs;
        private DrainSteering drs;
        private OnlandPloughSteering ops;
        private SteeringAssist sa;
        private PassiveImplementSteering pis;
        private DualAxleSteering dxs;

        #endregion // Steering working copies

        #region Autosteering simulator attributes

        /// <summary>
        /// simInitialized guards the one-time simulator set-up, tickCounter cycles from 0 to 99 so
        /// messages go out every other tick, and sim is OrGPS cast to NmeaSimulator.
        /// </summary>
        private bool simInitialized;
        private byte tickCounter;
        private NmeaSimulator sim;

        #endregion // Autosteering simulatory attributes

        #endregion // Attributes
    }
}
