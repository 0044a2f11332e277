/*
 * Decodes frames from a steering controller into state the caller can read, and builds the command
 * frames that the controller needs. The set of message formats depends on the hardware type fixed
 * at construction. Parse routes each frame by its format byte and then by a command byte or id
 * into small structs that unpack bit fields. Some of those paths raise the engage, disengage,
 * failure and diagnostic events, and some restart a one-shot 2000 ms watchdog. When the watchdog
 * expires, initMessageHandlers replaces the decoded structs with fresh defaults, so readiness
 * falls back to its default reading until new frames arrive. Outgoing frames are built on demand
 * from values set through properties, and properties tied to configuration read a controller
 * parameter on every access, falling back to a fixed value when that throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Mivatix.Common;
using System.Timers;
using Mivatix.Ibs;

namespace Mivatix.Eldavo
{
    /// <summary>
    /// Holds one struct field per decoded or outgoing message. Parse and ToIbsMessage are called
    /// directly on these fields rather than on copies, so any change they make to the struct's own
    /// members stays in the field.
    /// </summary>
    public class SteeringController : IbsEcu
    {
        /// <summary>
        /// Event die wordt gegenereerd wanneer er gevraagd wordt om de autosteer aan te zetten
        /// </summary>
        public event EventHandler EngageAutoSteer;
        /// <summary>
        /// Event die wordt gegenereerd wanneer er gevraagd wordt om de autosteer uit te zetten
        /// Deze bevindt zich op fendt wheel
        /// </summary>
        public event EventHandler DisengageAutoSteer;
        /// <summary>
        /// Event die wordt gegenereerd wanneer de tractor van richting wisselt
        /// </summary>
        public event EventHandler MachineDirectionChanged;

        /// <summary>
        /// Raised from monitorEcuStatus with FailureType.stu_ActuatorPower when actuator power
        /// drops to or below ACTPWR_THRESHOLD. It fires at most once per drop, until a reading
        /// above the threshold clears the latch.
        /// </summary>
        public event EventHandler<FailureEventArgs> FailureDetected;

        /// <summary>
        /// Raised with the decoded text of every Diagnostics frame, whatever its id. This happens
        /// before that text is added to the disengage history.
        /// </summary>
        public event EventHandler<MessageEventArgs> DiagnosticMessageReceived;

        #region Messages

        /// <summary>
        /// Refreshed by BoardStatus frames in parsePropAMsg. monitorEcuStatus reads its
        /// ActuatorPower right after each refresh.
        /// </summary>
        public EcuStatusMessage EcuStatus;
        /// <summary>
        /// Updated in place by frames whose format byte equals MSG_GUIDANCE_STATUS. It feeds
        /// ReadyToSteer, GetError and EstimatedCurvature for hardware types that have no status
        /// struct of their own.
        /// </summary>
        public GuidanceMachineStatus GuidanceStatus;
        private DiagnosticMessage msgDiagnostics;
        private InputStatusMessageS0 msgInputStatusS0;
        private InputStatusMessageS2 msgInputStatusS2;
        private MeasurementResultsMessage msgMeasResults;
        private OutputCommandMessageS0 msgOutputCommandS0;
        /// <summary>
        /// Outgoing implement tracking frame, filled by the LateralError, HeadingError,
        /// TrackingErrorStatus, AtoB and ImplementSteeringCommand setters and sent by
        /// ImplementTrackingState. Its ToIbsMessage may rewrite Command and TrackingErrorOkay, and
        /// because it is called on this field those rewrites persist.
        /// </summary>
        private ImplementTrackingStatus msgImplementGuidanceCommand;
        /// <summary>
        /// Incoming implement status. ReadyToSteer reads it for disk and plough controllers, and
        /// RemoteEngageCommand reads it for every type.
        /// </summary>
        private ImplementGuidanceStatus msgImplementGuidanceStatus;
        private ControllerIoStatusMessage msgControllerIoStatus;
        private SteeringAngleStatusMessage msgSteeringAngleStatus;
        private GlobalSwitchStatus msgGlobalSwitchStatus;
        public CalibrationStatusMessage msgCalibrationStatus;
        private MttSteeringCommand msgMttSteeringCommand;
        private MttSteeringStatus msgMttSteeringStatus;
        private MttTrackingStatus msgMttTrackingStatus;

        /// <summary>
        /// Compared with ActuatorPower.Value, which is the raw byte times 0.1, so 10 corresponds to
        /// a raw reading of 100.
        /// </summary>
        private const byte ACTPWR_THRESHOLD = 10;
        /// <summary>
        /// Reading from the previous BoardStatus frame. monitorEcuStatus compares against it to
        /// detect the moment power crosses down through the threshold, rather than every frame in
        /// which it stays low.
        /// </summary>
        private float prevActPower;
        /// <summary>
        /// Latched when FailureDetected is raised and cleared by the next reading above the
        /// threshold. ValidActuatorPower reports its inverse.
        /// </summary>
        private bool actFailureHasFired;
        /// <summary>
        /// Created lazily by the first diagnostic frame, so it is null until then. DisengageReasons
        /// handles both the null and the empty case.
        /// </summary>
        private Queue<string> disengageReasonsQueue;

        /// <summary>
        /// Matched against the format byte in Parse. Frames with this format restart the watchdog.
        /// </summary>
        private const byte MSG_GUIDANCE_STATUS = 0xAC;
        /// <summary>
        /// Format byte written by GuidanceSystemCommand.ToIbsMessage, which as a nested struct can
        /// read this private constant.
        /// </summary>
        private const byte MSG_GUIDANCE_COMMAND = 0xAD;
        /// <summary>
        /// Created only for the MIVATIX type in initMessageHandlers. As a struct it still exists
        /// with default values for every other type, and GuidanceCommand's default branch fills it
        /// before serialising.
        /// </summary>
        private GuidanceSystemCommand msgGuidanceCommand;
        private GuidanceSystemCommand_MTxxxB msgMTxxxBGuidanceCommand;
        public GuidanceMachineStatus_MTxxxB msgMTxxxBGuidanceStatus;
        
        /// <summary>
        /// Shared by both FendtVarioGuide hardware types. GuidanceCommand rewrites both of its
        /// fields before every serialisation, so no earlier value leaks into a frame.
        /// </summary>
        private FendtValveControl msgFendtVarioGuide;
        private FendtWheelStatus msgFendtWheelStatus;
        /// <summary>
        /// initMessageHandlers sets HydraulicsStatus to -1 each time it runs. An engage edge in
        /// parseFendtAutoGuide therefore needs a real 0 reading first.
        /// </summary>
        private FendtValveStatus msgFendtValveStatus;
        private FendtAutoGuideStatus msgFendtGuidanceStatus;

        #endregion

        /// <summary>
        /// One-shot timer of 2000 ms. resetWatchdog restarts it on status frames, and its Elapsed
        /// handler calls initMessageHandlers to discard all decoded state when those frames stop.
        /// </summary>
        private readonly Timer tmrWatchdog;

        public SteeringController(IbsNAME name, IbsMask mask, IbsStuHardwareType hardwareType) : base(name, mask)
        {
            // Must be set before initMessageHandlers, which picks the structs to create and their
            // initial values from HardwareType.
            HardwareType = hardwareType;
            initMessageHandlers();
            // Starting above ACTPWR_THRESHOLD means a first BoardStatus frame that already reads
            // 10 or less counts as a drop and can raise FailureDetected.
            prevActPower = 12.0f;
            // AutoReset false makes the timer fire once per restart. It is not started here, so
            // the watchdog only arms when the first status frame calls resetWatchdog.
            tmrWatchdog = new Timer(2000) { AutoReset = false };
            tmrWatchdog.Elapsed += tmrWatchdog_Elapsed;
            // Parameter updates from the base class reach onParameterReceived, which is the only
            // place IsPropSideShiftSteering changes.
            ParameterReceived += onParameterReceived;
        }

        /// <summary>
        /// Entry point for each received frame. Only three format bytes are handled, and frames
        /// with any other format are dropped without error.
        /// </summary>
        public override void Parse(Ibs.IbsMessage message)
        {
            var pgn = message.ParameterGroupNumber;

            switch (pgn.PDU_Format)
            {
                case MSG_GUIDANCE_STATUS:
                    // Parse runs on the field itself, so GuidanceStatus is updated in place. The
                    // watchdog restart that follows keeps this status for another 2000 ms.
                    GuidanceStatus.Parse(message);
                    resetWatchdog();
                    break;
                // Frames with format 0xEF carry a command byte or an id in their data bytes and
                // are sorted further in parsePropAMsg.
                case 0xEF:
                    parsePropAMsg(message);
                    break;
                // Frames with format 0xFF only have an effect for the GUSS_TMA_2_3_4_PLUS type;
                // see parsePropBMsg.
                case 0xFF:
                    parsePropBMsg(message);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Builds the steering command for the current hardware from CommandStatus,
        /// CommandStatusRear and DesiredCurvature. Side shift, disk and plough controllers get the
        /// implement tracking frame instead. That check comes first because all three are MIVATIX
        /// types, which would otherwise reach the default branch.
        /// </summary>
        public IbsMessage GuidanceCommand()
        {
            if (IsSideShiftController || IsDiskController || IsPloughController)
                return ImplementTrackingState();
            switch (HardwareType)
            {
                case IbsStuHardwareType.ChallengerMtBseries:
                    // The MTxxxB frame sends curvature high byte first and puts the command in the
                    // low two bits of byte 4; see GuidanceSystemCommand_MTxxxB.
                    msgMTxxxBGuidanceCommand.CurvatureCommand = CommandStatus;
                    msgMTxxxBGuidanceCommand.DesiredCurvature = DesiredCurvature;
                    return msgMTxxxBGuidanceCommand.ToIbsMessage(MasterAddress, this.SourceAddress);
                case IbsStuHardwareType.FendtVarioGuideContainer:
                    // Only IntendedToSteer turns guidance on. NotIntendedToSteer, Reserved and
                    // NotAvailable all send the off code.
                    msgFendtVarioGuide.GuidanceOn = CommandStatus == CurvatureCommandStatus.IntendedToSteer;
                    // Subtracts 0x7D80 (32128) from the unsigned word and narrows the result to
                    // short. For example, DesiredCurvature 32628 gives ValvePosition 500, and
                    // 31628 gives -500.
                    msgFendtVarioGuide.ValvePosition = (short)(DesiredCurvature - 0x7D80);
                    return msgFendtVarioGuide.ToIbsMessage(MasterAddress, this.SourceAddress);
                case IbsStuHardwareType.FendtVarioGuideIntegrated:
                    // The integrated variant always sends guidance on, whatever CommandStatus
                    // holds. Only the valve position follows the caller.
                    msgFendtVarioGuide.GuidanceOn = true;
                    msgFendtVarioGuide.ValvePosition = (short)(DesiredCurvature - 0x7D80);
                    return msgFendtVarioGuide.ToIbsMessage(MasterAddress, this.SourceAddress);
                case IbsStuHardwareType.MultiToolTrac:
                    // Front and rear commands are sent separately. The axle angles come from the
                    // FrontAxleSteeringAngle and RearAxleSteeringAngle setters, not from
                    // DesiredCurvature.
                    msgMttSteeringCommand.FrontAxleSteeringCommand = CommandStatus;
                    msgMttSteeringCommand.RearAxleSteeringCommand = CommandStatusRear;
                    return msgMttSteeringCommand.ToIbsMessage(MasterAddress, this.SourceAddress);
                default:
                    // Any hardware type not listed above uses the standard curvature command. This
                    // includes MIVATIX when ApplicationType is not an implement type.
                    msgGuidanceCommand.CurvatureCommand = CommandStatus;
                    msgGuidanceCommand.DesiredCurvature = DesiredCurvature;
                    return msgGuidanceCommand.ToIbsMessage(MasterAddress, this.SourceAddress);
            }
        }

        /// <summary>
        /// Serialises the stored tracking errors. Each call may replace a pending OnRequest command
        /// with Off and may mark the data invalid, and since the struct field itself is used, both
        /// changes remain for the next call.
        /// </summary>
        public IbsMessage ImplementTrackingState()
        {
            if (HardwareType == IbsStuHardwareType.MultiToolTrac)
                return msgMttTrackingStatus.ToIbsMessage(MasterAddress, this.SourceAddress);
            else
                return msgImplementGuidanceCommand.ToIbsMessage(MasterAddress, this.SourceAddress);
        }

        /// <summary>
        /// Sends the duty cycles last set through Output1 and Output3. Nothing in this class clears
        /// them between calls, and the watchdog reset does not touch them.
        /// </summary>
        public IbsMessage OutputCommandS0()
        {
            return msgOutputCommandS0.ToIbsMessage(MasterAddress, this.SourceAddress);
        }

        /// <summary>
        /// Returns a readable reason why steering is not available, or an empty string. The checks
        /// run in a fixed order and each match overwrites error, so the last match wins. For
        /// example, an MTxxxB status with the steering wheel used and road mode active returns
        /// 'Road mode active'.
        /// </summary>
        public string GetError() 
        {
            string error = "";
            // Ready comes from the base class and is tested before ReadyToSteer, so an
            // uninitialised controller reports that even when the status fields would say more.
            if (!Ready)
                return "Steering controller not initialised";
            // When ReadyToSteer holds there is no message, even if a status field would match one
            // of the cases below.
            if (ReadyToSteer)
                return "";
            // Gearbox is not inspected here although ReadyToSteer requires Forward. A non-forward
            // gear with every other field fine therefore gives an empty string while ReadyToSteer
            // is false.
            if(HardwareType == IbsStuHardwareType.ChallengerMtBseries)
            {
                switch(msgMTxxxBGuidanceStatus.SteeringWheel) 
                {
                    case MTxxxB_SteeringWheel.Used : error = "Steering wheel used";
                        break;
                    case MTxxxB_SteeringWheel.ErrorIndication : error = "Error indicated by steering wheel";
                        break;
                }
                switch(msgMTxxxBGuidanceStatus.GearCorrect)
                {
                    case MTxxxB_GearCorrect.Wrong : error = "No guidance available in this gear";
                        break;
                    case MTxxxB_GearCorrect.ErrorIndication : error = "Error indicated by the gear";
                        break;
                }
                switch(msgMTxxxBGuidanceStatus.SystemReadiness)
                {
                    case MTxxxB_SystemReadiness.SystemIsNotReady : error = "Steering system is not ready to steer";
                        break;
                    case MTxxxB_SystemReadiness.ErrorIndication : error = "Error indicated by system readiness";
                        break;
                }
                switch(msgMTxxxBGuidanceStatus.RoadModes)
                {
                    case MTxxxB_RoadModes.Active : error = "Road mode active";
                        break;
                    case MTxxxB_RoadModes.ErrorIndication : error = "Error indicated by road mode status";
                        break;
                }
            }
            else
            {
                // Every type other than MTxxxB is explained from GuidanceStatus, including the
                // FendtVarioGuide and MultiToolTrac types, whose ReadyToSteer branches read other
                // structs.
                switch (GuidanceStatus.RequestResetCommand)
                {
                    case RequestResetCommandStatus.ResetRequired: error = "Steering wheel used (reset required)";
                        break;
                    case RequestResetCommandStatus.ErrorIndication: error = "Error indicated by Steering wheel (reset required)";
                        break;
                }
                switch (GuidanceStatus.SteeringInputPosition)
                {
                    case SteeringInputPositionStatus.NotTheCorrectPosition: error = "Steering input position not correct";
                        break;
                    case SteeringInputPositionStatus.ErrorIndication: error = "Error indidated by steering input position";
                        break;
                }
                // A NotAvailable readiness matches no case here and leaves any earlier message in
                // place.
                switch (GuidanceStatus.SteeringSystemReadiness)
                {
                    case SteeringSystemReadinessType.SystemIsNotReady: error = "Steering system is not ready to steer";
                        break;
                    case SteeringSystemReadinessType.ErrorIndication: error = "Error indicated by system readiness";
                        break;
                }
                switch (GuidanceStatus.MechanicalSystemLockout)
                {
                    case MechanicalSystemLockoutType.Active: error = "Road mode active";
                        break;
                    case MechanicalSystemLockoutType.ErrorIndication: error = "Error indicated by road mode status";
                        break;
                }
            }
            // Can be empty even though steering is not ready, for instance when every field reads
            // NotAvailable and so matches none of the cases.
            return error;
        }

        /// <summary>
        /// Runs after each BoardStatus frame and raises FailureDetected on the falling edge of
        /// actuator power through ACTPWR_THRESHOLD. Trace: readings of 12.3 then 9.8 fire once. A
        /// following 9.5 does not fire, because the previous reading is no longer above 10. A later
        /// 11.0 clears the latch, so the next drop fires again.
        /// </summary>
        private void monitorEcuStatus()
        {
            //Check if power monitoring is necessary
            if (!MonitorActuatorPower)
                return;
            // This hardware and actuator pair skips power monitoring. Short-circuiting means the
            // ActuatorType parameter lookup is only done for the MIVATIX type.
            if (HardwareType == IbsStuHardwareType.MIVATIX && ActuatorType == IbsActuatorType.Viatronic_TMX)
                return;

            // A reading of exactly 10.0 (raw 100) counts as low. AnalogInputSignal_8Bit.Value
            // returns 0 for the not-available and error codes, so those readings also count as a
            // drop.
            if (prevActPower > ACTPWR_THRESHOLD
                && EcuStatus.ActuatorPower.Value <= ACTPWR_THRESHOLD)
            {
                // Without a subscriber the latch is not set either, so ValidActuatorPower stays
                // true while power is low.
                if (!actFailureHasFired && FailureDetected != null)
                {
                    actFailureHasFired = true;
                    var args = new FailureEventArgs()
                                   {
                                       Type = FailureType.stu_ActuatorPower,
                                       TimeRaised = DateTime.Now,
                                       Message = String.Format("ACT POWER FAILURE: {0:F1}!", EcuStatus.ActuatorPower.Value)
                                   };
                    // Raised synchronously on the thread that called Parse.
                    FailureDetected(this, args);
                }
            }
            //Check if failure is still there
            if (actFailureHasFired && EcuStatus.ActuatorPower.Value > ACTPWR_THRESHOLD)
            {
                // Only a reading strictly above 10 clears the latch, which arms the edge check for
                // the next drop.
                actFailureHasFired = false;
            }
            // Stored last, so the next BoardStatus frame compares against this reading.
            prevActPower = EcuStatus.ActuatorPower.Value;
        }

        /// <summary>
        /// Creates the decoded and outgoing structs, and also serves as the watchdog's reset: every
        /// field assigned here returns to its default, dropping all status received so far. The
        /// type-specific blocks matter mostly for initial values, since the fields of other types
        /// still exist as default structs. CommandStatus, CommandStatusRear, DesiredCurvature and
        /// msgOutputCommandS0 are not assigned here, so they survive a reset.
        /// </summary>
        private void initMessageHandlers()
        {
            if (HardwareType == IbsStuHardwareType.MIVATIX)
            {
                EcuStatus = new EcuStatusMessage();
                msgGuidanceCommand = new GuidanceSystemCommand();
                msgInputStatusS0 = new InputStatusMessageS0();
                msgInputStatusS2 = new InputStatusMessageS2();
                msgMeasResults = new MeasurementResultsMessage();
            }
            if (HardwareType == IbsStuHardwareType.FendtVarioGuideContainer
                || HardwareType == IbsStuHardwareType.FendtVarioGuideIntegrated)
            {
                msgFendtVarioGuide = new FendtValveControl();
                msgFendtWheelStatus = new FendtWheelStatus();
                // Starts at -1 rather than 0, so parseFendtAutoGuide does not see a 0-to-nonzero
                // change right after initialisation unless a real 0 has arrived first.
                msgFendtValveStatus = new FendtValveStatus() { HydraulicsStatus = -1 };
                msgFendtGuidanceStatus = new FendtAutoGuideStatus();
            }
            if (HardwareType == IbsStuHardwareType.ChallengerMtBseries)
            {
                msgMTxxxBGuidanceCommand = new GuidanceSystemCommand_MTxxxB();
                msgMTxxxBGuidanceStatus = new GuidanceMachineStatus_MTxxxB();
            }
            if (HardwareType == IbsStuHardwareType.MultiToolTrac)
            {
                msgMttSteeringStatus = new MttSteeringStatus();
                msgMttSteeringCommand = new MttSteeringCommand();
                msgMttTrackingStatus = new MttTrackingStatus();
            }
            if (HardwareType == IbsStuHardwareType.GUSS_TMA_2_3_4_PLUS)
            {
                msgGlobalSwitchStatus = new GlobalSwitchStatus();
            }
            // These fields are reset for every hardware type. A watchdog expiry therefore also
            // clears the lateral error, heading error and steering command the caller stored in
            // the implement tracking frame.
            GuidanceStatus = new GuidanceMachineStatus();
            msgDiagnostics = new DiagnosticMessage();
            msgImplementGuidanceCommand = new ImplementTrackingStatus();
            msgImplementGuidanceStatus = new ImplementGuidanceStatus();
            msgControllerIoStatus = new ControllerIoStatusMessage();
            msgCalibrationStatus = new CalibrationStatusMessage();
            msgSteeringAngleStatus = new SteeringAngleStatusMessage();

        }

        /// <summary>
        /// Handles parameter updates from the base class. The sender must be an EcuParameter,
        /// otherwise the cast throws InvalidCastException inside the event.
        /// </summary>
        private void onParameterReceived(object sender, EventArgs e)
        {
            var parameter = (EcuParameter) sender;
            var parameterId = (ParameterId)parameter.ID;
            // Only SteerControllerType is acted on, and only for side shift or plough controllers.
            // A value of 0 sets IsPropSideShiftSteering and any other value clears it.
            if (parameterId == ParameterId.SteerControllerType && (IsSideShiftController || IsPloughController))
                IsPropSideShiftSteering = (byte)parameter.Value == 0;
        }

        #region Proprietary messages

        /// <summary>
        /// Routes a 0xEF frame by hardware type. MTxxxB and MultiToolTrac each accept one status
        /// frame and ignore the rest, and every other type dispatches on byte 0 as a CommandByteId.
        /// </summary>
        private void parsePropAMsg(IbsMessage message)
        {
            if (HardwareType == IbsStuHardwareType.ChallengerMtBseries)
            {
                // BitConverter reads bytes 0 and 1 in host order. On a little-endian host the
                // match therefore needs Data[0] to be 0xF0 and Data[1] to be 0x20.
                var id = BitConverter.ToUInt16(message.Data, 0);
                if (id == 0x20F0)
                {
                    msgMTxxxBGuidanceStatus.Parse(message);
                    // Only this frame keeps the MTxxxB watchdog running. If it stops for 2000 ms
                    // the status resets and ReadyToSteer turns false.
                    resetWatchdog();
                }
            }
            else if (HardwareType == IbsStuHardwareType.MultiToolTrac)
            {
                // MultiToolTrac status frames start with 0x01, which is the same first byte
                // MttSteeringCommand writes. Only these frames restart the watchdog for this type.
                if(message.Data[0] == 0x01)
                {
                    msgMttSteeringStatus.Parse(message);
                    resetWatchdog();
                }
            }
            else
            {
                // Byte values that are not members of CommandByteId fall through to default and
                // are ignored.
                switch ((CommandByteId)message.Data[0])
                {
                    case CommandByteId.Configuration:
                        // Configuration frames are decoded by the inherited
                        // ParseConfigurationMessage.
                        ParseConfigurationMessage(message);
                        break;
                    case CommandByteId.BoardStatus:
                        EcuStatus.Parse(message);
                        // The order matters: monitorEcuStatus reads the actuator power that Parse
                        // has just stored.
                        monitorEcuStatus();
                        break;
                    case CommandByteId.InputS0:
                        msgInputStatusS0.Parse(message);
                        break;
                    case CommandByteId.InputS2:
                        msgInputStatusS2.Parse(message);
                        break;
                    case CommandByteId.Diagnostics:
                        // Decodes the text, raises DiagnosticMessageReceived and records the text
                        // in the disengage history.
                        parseDiagnosticMessage(message);
                        break;
                    case CommandByteId.Measurements:
                        msgMeasResults.Parse(message);
                        break;
                    case CommandByteId.FendtVarioGuide:
                        // Byte 0 matched FendtVarioGuide; byte 1 then selects the status layout in
                        // parseFendtAutoGuide.
                        parseFendtAutoGuide(message);
                        break;
                    case CommandByteId.ImplementGuidanceStatus:
                        msgImplementGuidanceStatus.Parse(message);
                        // Implement status frames are what keep the watchdog running for disk and
                        // plough controllers.
                        resetWatchdog();
                        break;
                    case CommandByteId.ControllerIOStatus:
                        msgControllerIoStatus.Parse(message);
                        break;
                    case CommandByteId.SteeringAngleStatus:
                        msgSteeringAngleStatus.Parse(message);
                        break;
                    case CommandByteId.CalibrationStatus:
                        // CalibrationStatusMessage.Parse throws ArgumentOutOfRangeException for
                        // any sequence id other than MinimumValveOutput. Nothing here catches it,
                        // so it leaves Parse to the caller.
                        msgCalibrationStatus.Parse(message);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Only the GUSS_TMA_2_3_4_PLUS type reads 0xFF frames. It raises EngageAutoSteer on a
        /// rising edge of the resume switch.
        /// </summary>
        private void parsePropBMsg(IbsMessage message)
        {
            if (HardwareType == IbsStuHardwareType.GUSS_TMA_2_3_4_PLUS)
            {
                // Frames from any other PDU_Specific value are ignored before byte 0 is read.
                if (message.ParameterGroupNumber.PDU_Specific != 0x3F)
                    return;
                switch ((CommandByteSGC)message.Data[0])
                {
                    case CommandByteSGC.GlobalSwitchStatus:
                        // The state is captured before Parse so the edge can be seen. Off then On
                        // raises the event. NotAvailable or ErrorIndication followed by On does
                        // not, and neither does On staying On.
                        var oldState = msgGlobalSwitchStatus.TractorAutomationResumeSwitch;
                        msgGlobalSwitchStatus.Parse(message);
                        var newState = msgGlobalSwitchStatus.TractorAutomationResumeSwitch;
                        // These frames do not restart the watchdog, but a watchdog reset returns
                        // this struct to Off. The first On after a reset therefore counts as an
                        // edge.
                        if (oldState == DigitalInputOutputStatus.Off
                            && newState == DigitalInputOutputStatus.On
                            && EngageAutoSteer != null)
                            EngageAutoSteer(this, EventArgs.Empty);
                        break;
                }

            }
        }


        /// <summary>
        /// Every Diagnostics frame, whatever its id, becomes a history entry: the local time as
        /// hours, minutes and seconds, a dash, then the decoded text.
        /// </summary>
        private void parseDiagnosticMessage(IbsMessage msg)
        {
            var str = msgDiagnostics.Parse(msg);
            // The event is raised before the entry is queued, so a handler that reads
            // DisengageReasons does not yet see the current message.
            if (DiagnosticMessageReceived != null)
            {
                var args = new MessageEventArgs()
                               {
                                   Message = str
                               };
                DiagnosticMessageReceived(this, args);
            }

            //Keep history of disengage reasons
            if(disengageReasonsQueue == null)
                disengageReasonsQueue = new Queue<string>();
            // The queue holds the 10 most recent entries, and the oldest is dropped first.
            disengageReasonsQueue.Enqueue(String.Format("{0:HH:mm:ss} - {1}", DateTime.Now, str));
            // Each call adds one entry, so Count can exceed 10 by at most one, and a single
            // Dequeue keeps the limit.
            if (disengageReasonsQueue.Count > 10)
                disengageReasonsQueue.Dequeue();
        }

        /// <summary>
        /// Builds a new heartbeat frame on every call. No cached message state is involved, unlike
        /// the command builders above.
        /// </summary>
        public IbsMessage FendtHeartBeatAutoSteer()
        {
            var m = new FendtHeartBeatAutoGuideStatus();
            return m.ToIbsMessage(MasterAddress, SourceAddress);
        }

        /// <summary>
        /// Builds a new wheel heartbeat frame on every call.
        /// </summary>
        public IbsMessage FendtHeartBeatWheel()
        {
            var m = new FendtHeartBeatWheelStatus();
            return m.ToIbsMessage(MasterAddress, SourceAddress);
        }

        /// <summary>
        /// The position becomes byte 3 of the frame: Left 0, Right 1, Centre 2.
        /// </summary>
        public IbsMessage FendtChangeSteering(FendtChangeSteeringSetting.ChangeWheelPosition_t position)
        {
            var m = new FendtChangeSteeringSetting()
                        {
                            ChangeWheelPosition = position,
                        };
            return m.ToIbsMessage(MasterAddress, SourceAddress);
        }

        /// <summary>
        /// Builds a new two-byte frame on every call.
        /// </summary>
        public IbsMessage FendtChangeSteeringSave()
        {
            var m = new FendtSaveSteeringSetting();
            return m.ToIbsMessage(MasterAddress, SourceAddress);
        }

        /// <summary>
        /// Byte 0 already matched FendtVarioGuide in parsePropAMsg. Byte 1 selects one of three
        /// layouts here, and any other value is ignored.
        /// </summary>
        private void parseFendtAutoGuide(IbsMessage message)
        {
            switch ((CommandByteFendt)message.Data[1])
            {
                case CommandByteFendt.CurvatureStatus:
                    // HydraulicsStatus is read before and after Parse. Only the integrated variant
                    // raises EngageAutoSteer, and only when the value moves from 0 to any non-zero
                    // value, for example from 0 to 3. Starting from -1, as after initialisation,
                    // there is no event.
                    var prevValveStatus = msgFendtValveStatus.HydraulicsStatus;
                    msgFendtValveStatus.Parse(message);
                    var valveStatus = msgFendtValveStatus.HydraulicsStatus;
                    if (HardwareType == IbsStuHardwareType.FendtVarioGuideIntegrated
                        && prevValveStatus == 0
                        && valveStatus != 0 && EngageAutoSteer != null)
                        EngageAutoSteer(this, EventArgs.Empty);
                    break;
                case CommandByteFendt.AutoGuideStatus:
                    msgFendtGuidanceStatus.Parse(message);
                    // Not an edge: every AutoGuideStatus frame that reads false raises
                    // DisengageAutoSteer again.
                    if (!msgFendtGuidanceStatus.AutoGuideStatus && DisengageAutoSteer != null)
                        DisengageAutoSteer(this, EventArgs.Empty);
                    // For the FendtVarioGuide types only this frame restarts the watchdog. Valve
                    // or wheel frames alone do not keep ReadyToSteer alive.
                    resetWatchdog();
                    break;
                case CommandByteFendt.WheelStatus:
                    msgFendtWheelStatus.Parse(message);
                    break;
                default:
                    break;
            }
        }

        #endregion

        #region Watchdog

        /// <summary>
        /// Stop followed by Start restarts the 2000 ms countdown from now. The timer only elapses
        /// after 2000 ms without any status frame that calls this.
        /// </summary>
        private void resetWatchdog()
        {
            tmrWatchdog.Stop();
            tmrWatchdog.Start();
        }

        /// <summary>
        /// System.Timers raises Elapsed on a thread-pool thread, not on the thread that calls
        /// Parse. Here it reinitialises all decoded state.
        /// </summary>
        private void tmrWatchdog_Elapsed(object sender, ElapsedEventArgs e)
        {
            initMessageHandlers();
        }
        #endregion

        /// <summary>
        /// False only between a reported actuator power drop and the next reading above the
        /// threshold.
        /// </summary>
        public bool ValidActuatorPower
        {
            get
            {
                return !actFailureHasFired;
            }
        }

        #region Properties

        /// <summary>
        /// Decides whether steering can be engaged, going from general to hardware-specific checks.
        /// Without a SourceAddress other than SOURCE_ADDRESS_NULL it is false. Side shift
        /// controllers are ready once they have an address, disk and plough controllers use the
        /// implement status, and every other type uses its own status struct.
        /// </summary>
        public bool ReadyToSteer
        {
            get
            {
                if (SourceAddress == SOURCE_ADDRESS_NULL)
                    return false;
                if (IsSideShiftController)
                    return true;
                if (IsDiskController || IsPloughController)
                {
                    return msgImplementGuidanceStatus.SteeringSystemReadiness == SteeringSystemReadinessType.SystemIsReady
                           && msgImplementGuidanceStatus.RequestResetCommand == RequestResetCommandStatus.ResetNotRequired;
                }
                // Default struct values make each branch below return false, as happens right
                // after a watchdog reset. For example, an all-zero GuidanceMachineStatus reads
                // SystemIsNotReady, and an all-zero MTxxxB status reads SteeringWheel Used.
                switch (HardwareType)
                {
                    case IbsStuHardwareType.MultiToolTrac:
                        return msgMttSteeringStatus.FrontAxleReadiness == SteeringSystemReadinessType.SystemIsReady
                               && msgMttSteeringStatus.RearAxleReadiness == SteeringSystemReadinessType.SystemIsReady;
                    case IbsStuHardwareType.ChallengerMtBseries:
                        // All five conditions must hold. ClutchPedal is decoded but plays no part
                        // in this decision.
                        return msgMTxxxBGuidanceStatus.Gearbox == MTxxxB_Gearbox.Forward
                               && msgMTxxxBGuidanceStatus.GearCorrect == MTxxxB_GearCorrect.Correct
                               && msgMTxxxBGuidanceStatus.RoadModes == MTxxxB_RoadModes.NotActive
                               && msgMTxxxBGuidanceStatus.SteeringWheel == MTxxxB_SteeringWheel.NotUsed
                               && msgMTxxxBGuidanceStatus.SystemReadiness == MTxxxB_SystemReadiness.SystemIsReady;
                    case IbsStuHardwareType.FendtVarioGuideContainer:
                    case IbsStuHardwareType.FendtVarioGuideIntegrated:
                        // Readiness follows the last AutoGuideStatus frame, and the watchdog
                        // resets it to false.
                        return msgFendtGuidanceStatus.AutoGuideStatus;
                    case IbsStuHardwareType.GUSS_TMA_2_3_4_CAC:
                    case IbsStuHardwareType.GUSS_TMA_2_3_4_DEREK_BULLENS:
                    case IbsStuHardwareType.GUSS_TMA_2_3_4_JBW:
                    case IbsStuHardwareType.GUSS_TMA_2_3_4_MORTH:
                    case IbsStuHardwareType.GUSS_TMA_2_3_4_SYN:
                    case IbsStuHardwareType.GUSS_TMA_2_3_4_ISO:
                        // These GUSS types accept readiness values SystemIsNotReady and
                        // NotAvailable and reject only ErrorIndication, unlike the default branch.
                        return GuidanceStatus.MechanicalSystemLockout == MechanicalSystemLockoutType.NotActive
                               && GuidanceStatus.SteeringSystemReadiness != SteeringSystemReadinessType.ErrorIndication
                               && GuidanceStatus.SteeringInputPosition == SteeringInputPositionStatus.CorrectPosition
                               && GuidanceStatus.RequestResetCommand == RequestResetCommandStatus.ResetNotRequired;
                    case IbsStuHardwareType.CASED_HARVESTER_IBS:
                        // Readiness is not checked at all for this type; only lockout, input
                        // position and reset request count.
                        return GuidanceStatus.MechanicalSystemLockout == MechanicalSystemLockoutType.NotActive
                               && GuidanceStatus.SteeringInputPosition == SteeringInputPositionStatus.CorrectPosition
                               && GuidanceStatus.RequestResetCommand == RequestResetCommandStatus.ResetNotRequired;
                    default:
                        // Trace: a guidance status byte 2 of 0x14 decodes to lockout NotActive,
                        // SystemIsReady, CorrectPosition and ResetNotRequired, so this returns
                        // true. A byte of 0x15 sets lockout Active and returns false.
                        return GuidanceStatus.MechanicalSystemLockout == MechanicalSystemLockoutType.NotActive
                               && GuidanceStatus.SteeringSystemReadiness == SteeringSystemReadinessType.SystemIsReady
                               && GuidanceStatus.SteeringInputPosition == SteeringInputPositionStatus.CorrectPosition
                               && GuidanceStatus.RequestResetCommand == RequestResetCommandStatus.ResetNotRequired;
                }
            }
        }

        /// <summary>
        /// Looks up the StuType parameter (342) on every read. Any exception from the lookup or
        /// from Convert.ToByte, such as a value outside 0 to 255, gives NONE_UNDEFINED.
        /// </summary>
        public IbsStuApplicationType ApplicationType
        {
            get
            {
                try
                {
                    var val = Convert.ToByte(GetParameterValue((ushort)ParameterId.StuType));
                    return (IbsStuApplicationType)val;
                }
                catch (Exception)
                {
                    return IbsStuApplicationType.NONE_UNDEFINED;
                }
            }
        }

        /// <summary>
        /// Reads the ValveSteeringType parameter (341) on every access. Any exception gives
        /// Invalid.
        /// </summary>
        public IbsActuatorType ActuatorType
        {
            get
            {
                try
                {
                    var val = Convert.ToByte(GetParameterValue((ushort)ParameterId.ValveSteeringType));
                    return (IbsActuatorType)val;
                }
                catch (Exception)
                {
                    return IbsActuatorType.Invalid;
                }
            }
        }

        /// <summary>
        /// Set once in the constructor. Parse routing, command building and readiness all branch on
        /// it.
        /// </summary>
        public IbsStuHardwareType HardwareType { get; private set; }

        /// <summary>
        /// Each Is*Controller property reads ApplicationType again. It follows StuType changes at
        /// once and is false whenever the parameter lookup fails.
        /// </summary>
        public bool IsSideShiftController
        {
            get { return HardwareType == IbsStuHardwareType.MIVATIX && ApplicationType == IbsStuApplicationType.SUPEREASY; }
        }

        public bool IsDiskController
        {
            get { return HardwareType == IbsStuHardwareType.MIVATIX && ApplicationType == IbsStuApplicationType.IMPLEMENT; }
        }

        /// <summary>
        /// The GRUBBER, PLOUGH and SPADER applications are all treated as plough controllers.
        /// </summary>
        public bool IsPloughController
        {
            get
            {
                return HardwareType == IbsStuHardwareType.MIVATIX && 
                    (ApplicationType == IbsStuApplicationType.GRUBBER || ApplicationType == IbsStuApplicationType.PLOUGH ||
                    ApplicationType == IbsStuApplicationType.SPADER);
            }
        }

        /// <summary>
        /// Requires the FOURWHEEL application and a WheelSteeringType parameter other than Default.
        /// A failed lookup of that parameter counts as Default.
        /// </summary>
        public bool IsFourWheelSteeringController
        {
            get { return HardwareType == IbsStuHardwareType.MIVATIX && (ApplicationType == IbsStuApplicationType.FOURWHEEL && WheelSteering != WheelSteeringType.Default); }
        }


        /// <summary>
        /// Read only when GuidanceCommand builds a frame. The watchdog reset does not touch these
        /// values.
        /// </summary>
        public CurvatureCommandStatus CommandStatus{set;get;}
        public CurvatureCommandStatus CommandStatusRear { set; get; }

        /// <summary>
        /// Raw curvature word. It is sent unchanged in the standard and MTxxxB commands and offset
        /// by 0x7D80 for the FendtVarioGuide types.
        /// </summary>
        public ushort DesiredCurvature { set; get; }

        /// <summary>
        /// MTxxxB reads curvature from its own status frame, and every other type reads it from
        /// GuidanceStatus. After a watchdog reset the value is 0.
        /// </summary>
        public ushort EstimatedCurvature
        {
            get
            {
                if (HardwareType == IbsStuHardwareType.ChallengerMtBseries)
                {
                    return msgMTxxxBGuidanceStatus.EstimatedCurvature;
                }                
                else return GuidanceStatus.EstimatedCurvature;
            }
        }

        /// <summary>
        /// A 10-bit value, 0 to 1023, from analog input 0 of the InputS0 frame.
        /// </summary>
        public ushort RawSensorValue
        {
            get
            {
                return msgInputStatusS0.Ain0;
            }
        }

        /// <summary>
        /// Raw times 0.01, so raw 1234 reads 12.34. The not-available and error codes read 0.
        /// </summary>
        public float SensorValue
        {
            get
            {
                return msgInputStatusS2.PositionSensor.Value;
            }
        }

        /// <summary>
        /// Product of the SteerInput1AdcFactor parameter and the measured ADC rate. For example,
        /// factor 0.5 and rate 200 give 100. Any lookup or conversion failure returns 0.
        /// </summary>
        public float SensorRate
        {
            get
            {
                try
                {
                    var rate = Convert.ToSingle(GetParameterValue((ushort)ParameterId.SteerInput1AdcFactor));
                    return rate*msgMeasResults.CurrentAdcRate;
                }
                catch (Exception)
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Position centred on raw 2048; see InputStatusMessageS2 for the scaling and range.
        /// </summary>
        public float RelativeSensorValue
        {
            get
            {
                return msgInputStatusS2.RelativeSensorPosition;
            }
        }

        /// <summary>
        /// Reads the SteerDetectionType parameter (336). Any exception gives None.
        /// </summary>
        public SteerDetectionSensorType SteerDetectionSensor
        {
            get
            {
                try
                {
                    var val = Convert.ToByte(GetParameterValue((ushort)ParameterId.SteerDetectionType));
                    return (SteerDetectionSensorType)val;
                }
                catch (Exception)
                {
                    return SteerDetectionSensorType.None;
                }
            }
        }

        /// <summary>
        /// A 10-bit value from analog input 2 of the InputS0 frame.
        /// </summary>
        public ushort SteerDetectionValue
        {
            get
            {
                return msgInputStatusS0.Ain2;
            }
        }

        /// <summary>
        /// Write-only duty cycle in percent. Values above 0 up to 100 enable output 1 with PWM
        /// value times 100, so 37.5 gives 3750 and 100 gives 10000. Zero, negative values, values
        /// over 100 and NaN switch the output off.
        /// </summary>
        public float Output1 { set {
            if(value <= 100 && value > 0)
            {
                msgOutputCommandS0.Out1 = true;
                // The cast truncates, so 12.345 becomes 1234 rather than 1235.
                msgOutputCommandS0.PWM1 = (ushort) (value*100);
            }
            else
            {
                msgOutputCommandS0.Out1 = false;
                msgOutputCommandS0.PWM1 = 0;
            }}
        }

        /// <summary>
        /// Same rule as Output1, applied to output 3 and PWM3.
        /// </summary>
        public float Output3 {  set {
            if(value <=100 && value > 0)
            {
                msgOutputCommandS0.Out3 = true;
                msgOutputCommandS0.PWM3 = (ushort)(value*100);
            }
            else
            {
                msgOutputCommandS0.Out3 = false;
                msgOutputCommandS0.PWM3 = 0;
            }    
        }
        }

        /// <summary>
        /// Stored in the implement tracking frame. An OnRequest value is sent in one frame, after
        /// which ToIbsMessage replaces it with Off.
        /// </summary>
        public IbsSteeringCommand ImplementSteeringCommand
        {
            get
            {
                return msgImplementGuidanceCommand.Command;
            }
            set
            {
                msgImplementGuidanceCommand.Command = value;
            }
        }

        /// <summary>
        /// True only when the last implement status frame carried On in byte 3. A frame shorter
        /// than four bytes leaves the earlier value.
        /// </summary>
        public bool RemoteEngageCommand
        {
            get { return msgImplementGuidanceStatus.RemoteEngageCommand == DigitalInputOutputStatus.On; }
        }

        /// <summary>
        /// Lateral error for implements other than MultiToolTrac. It is multiplied by 1000 and
        /// offset when sent; see ImplementTrackingStatus.ToIbsMessage.
        /// </summary>
        public float LateralError 
        { 
            get
            {
                return msgImplementGuidanceCommand.LateralError;
            }
            set
            {
                msgImplementGuidanceCommand.LateralError = value;
            }
        }

        /// <summary>
        /// MultiToolTrac only. It is encoded in the same way as the implement lateral error.
        /// </summary>
        public float LateralErrorFront
        {
            get
            {
                return msgMttTrackingStatus.FrontLateralError;
            }
            set
            {
                msgMttTrackingStatus.FrontLateralError = value;
            }
        }

        public float LateralErrorRear
        {
            get
            {
                return msgMttTrackingStatus.RearLateralError;
            }
            set
            {
                msgMttTrackingStatus.RearLateralError = value;
            }
        }

        /// <summary>
        /// Routed by hardware type: MultiToolTrac uses the MTT tracking frame and every other type
        /// uses the implement tracking frame.
        /// </summary>
        public float HeadingError 
        { 
            get
            {
                return HardwareType == IbsStuHardwareType.MultiToolTrac ? msgMttTrackingStatus.HeadingError : msgImplementGuidanceCommand.HeadingError;
            }
            set
            {
                if(HardwareType == IbsStuHardwareType.MultiToolTrac)
                {
                    msgMttTrackingStatus.HeadingError = value;
                }
                else
                {
                    msgImplementGuidanceCommand.HeadingError = value;
                }
            }
        }

        /// <summary>
        /// Same routing as HeadingError. ToIbsMessage may change this to InvalidData when a value
        /// is out of range, and that change persists.
        /// </summary>
        public OkayStatus TrackingErrorStatus 
        { 
            get
            {
                return HardwareType == IbsStuHardwareType.MultiToolTrac ? msgMttTrackingStatus.TrackingErrorOkay : msgImplementGuidanceCommand.TrackingErrorOkay;
            }
            set
            {
                if(HardwareType == IbsStuHardwareType.MultiToolTrac)
                {
                    msgMttTrackingStatus.TrackingErrorOkay = value;
                }
                else
                {
                    msgImplementGuidanceCommand.TrackingErrorOkay = value;
                }
            }
        }
        /// <summary>
        /// True maps to AtoB and false to BtoA. Any other stored direction reads false.
        /// </summary>
        public bool AtoB 
        { 
            get
            {
                return msgImplementGuidanceCommand.FieldDrivingDirection == ABDrivingDirection.AtoB;
            }
            set
            {
                msgImplementGuidanceCommand.FieldDrivingDirection = value ? ABDrivingDirection.AtoB : ABDrivingDirection.BtoA;
            }
        }

        /// <summary>
        /// Decoded from the ControllerIOStatus frame as raw times 0.0005 minus 10.
        /// </summary>
        public float CurrentSteeringValue
        {
            get
            {
                return msgControllerIoStatus.CurrentSteeringValue;
            }
        }

        public float DesiredSteeringValue
        {
            get
            {
                return msgControllerIoStatus.DesiredSteeringValue;
            }
        }

        public float EhvOutput
        {
            get
            {
                return msgControllerIoStatus.EhvOutput;
            }
        }

        /// <summary>
        /// Reads the MTT status for MultiToolTrac and SteeringAngleStatus otherwise. The setter
        /// only has an effect for MultiToolTrac, where it feeds the next steering command.
        /// </summary>
        public float FrontAxleSteeringAngle
        {
            get
            {
                return HardwareType == IbsStuHardwareType.MultiToolTrac ? msgMttSteeringStatus.FrontAxleSteeringAngle : msgSteeringAngleStatus.FrontAxleSteeringAngle;
            }
            set
            {
                if(HardwareType == IbsStuHardwareType.MultiToolTrac)
                {
                    msgMttSteeringCommand.FrontAxleSteeringAngle = value;
                }
            }
        }

        /// <summary>
        /// Same routing and setter rule as FrontAxleSteeringAngle, for the rear axle.
        /// </summary>
        public float RearAxleSteeringAngle
        {
            get
            {
                return HardwareType == IbsStuHardwareType.MultiToolTrac ? msgMttSteeringStatus.RearAxleSteeringAngle : msgSteeringAngleStatus.RearAxleSteeringAngle;
            }
            set
            {
                if(HardwareType == IbsStuHardwareType.MultiToolTrac)
                {
                    msgMttSteeringCommand.RearAxleSteeringAngle = value;
                }
            }
        }

        /// <summary>
        /// Reads the WheelSteeringType parameter (385). Any exception gives Default.
        /// </summary>
        public WheelSteeringType WheelSteering
        {
            get
            {
                try
                {
                    var val = Convert.ToByte(GetParameterValue((ushort)ParameterId.WheelSteeringType));
                    return (WheelSteeringType)val;
                }
                catch (Exception)
                {
                    return WheelSteeringType.Default;
                }
            }
        }

        /// <summary>
        /// Set only by onParameterReceived. It stays false until a SteerControllerType of 0 arrives
        /// for a side shift or plough controller.
        /// </summary>
        public bool IsPropSideShiftSteering
        {
            get; private set;
        }

        /// <summary>
        /// True for every hardware type outside the listed FendtVarioGuide and GUSS types,
        /// including MIVATIX, ChallengerMtBseries and MultiToolTrac. CASED_HARVESTER_IBS is true
        /// either way.
        /// </summary>
        public bool IsSauerDanfoss
        {
            get
            {
                return (HardwareType != IbsStuHardwareType.FendtVarioGuideIntegrated
                       && HardwareType != IbsStuHardwareType.GUSS_TMA_2_3_4_CAC
                       && HardwareType != IbsStuHardwareType.GUSS_TMA_2_3_4_DEREK_BULLENS
                       && HardwareType != IbsStuHardwareType.GUSS_TMA_2_3_4_JBW
                       && HardwareType != IbsStuHardwareType.GUSS_TMA_2_3_4_MORTH
                       && HardwareType != IbsStuHardwareType.GUSS_TMA_2_3_4_PLUS
                       && HardwareType != IbsStuHardwareType.FendtVarioGuideContainer
                       && HardwareType != IbsStuHardwareType.GUSS_TMA_2_3_4_SYN
                       && HardwareType != IbsStuHardwareType.GUSS_TMA_2_3_4_ISO)
                       || HardwareType == IbsStuHardwareType.CASED_HARVESTER_IBS;
            }
        }

        /// <summary>
        /// Returns a new array with the newest entry first, because Reverse walks the queue from
        /// its tail. Before any diagnostic frame the result is an empty array, never null.
        /// </summary>
        public String[] DisengageReasons
        {
            get
            {
                if(disengageReasonsQueue == null || disengageReasonsQueue.Count == 0)
                {
                    return new String[0];
                }
                else return disengageReasonsQueue.Reverse().ToArray();
            }
        }

        /// <summary>
        /// Defaults to false, so actuator power is not monitored until a caller enables it.
        /// </summary>
        public Boolean MonitorActuatorPower { get; set; }
        #endregion

        #region struct
        /// <summary>
        /// Guidance status holding a 16-bit curvature and four 2-bit status fields packed into one
        /// byte.
        /// </summary>
        public struct GuidanceMachineStatus
        {
            private ushort estimatedCurvature;
            private MechanicalSystemLockoutType mechanicalSystemLockoutType;
            private SteeringSystemReadinessType steeringSystemReadinessType;
            private SteeringInputPositionStatus steeringInputPositionStatus;
            private RequestResetCommandStatus requestResetCommandStatus;

            public ushort EstimatedCurvature
            {
                get
                {
                    return estimatedCurvature;
                }
                set
                {
                    estimatedCurvature = value;
                }
            }

            public MechanicalSystemLockoutType MechanicalSystemLockout
            {
                get
                {
                    return mechanicalSystemLockoutType;
                }
                set
                {
                    mechanicalSystemLockoutType = value;
                }
            }

            public SteeringSystemReadinessType SteeringSystemReadiness
            {
                get
                {
                    return steeringSystemReadinessType;
                }
                set
                {
                    steeringSystemReadinessType = value;
                }
            }


            public SteeringInputPositionStatus SteeringInputPosition
            {
                get
                {
                    return steeringInputPositionStatus;
                }
                set
                {
                    steeringInputPositionStatus = value;
                }
            }

            public RequestResetCommandStatus RequestResetCommand
            {
                get
                {
                    return requestResetCommandStatus;
                }
                set
                {
                    requestResetCommandStatus = value;
                }
            }

            /// <summary>
            /// Parse a received command
            /// </summary>
            /// <param name="message"></param>
            public void Parse(IbsMessage message)
            {
                // Little-endian: Data[0] is the low byte, so bytes 0x34 and 0x12 give 0x1234.
                EstimatedCurvature = (ushort)((message.Data[1] << 8) | message.Data[0]);
                // Byte 2 holds four 2-bit fields, from the low bits up: lockout in bits 0-1,
                // readiness in 2-3, input position in 4-5 and reset request in 6-7.
                MechanicalSystemLockout = (MechanicalSystemLockoutType)(message.Data[2] & 0x03);
                SteeringSystemReadiness = (SteeringSystemReadinessType)((message.Data[2] & 0x0C) >> 2);
                SteeringInputPosition = (SteeringInputPositionStatus)((message.Data[2] & 0x30) >> 4);
                RequestResetCommand = (RequestResetCommandStatus)((message.Data[2] & 0xC0) >> 6);
            }

            /// <summary>
            /// Packs the same layout back into a frame. It sets no address, priority or format, and
            /// bytes 3 to 7 stay 0. BitConverter follows host order, which puts the curvature
            /// little-endian on a little-endian host.
            /// </summary>
            public IbsMessage ToIbsMessage()
            {
                var msg = new IbsMessage();
                msg.DLC = (Byte)8;
                msg.Data = new Byte[msg.DLC];
                Array.Copy(BitConverter.GetBytes(EstimatedCurvature), 0, msg.Data, 0, 2);
                msg.Data[2] = (Byte)(((Byte)RequestResetCommand & 0x03) << 6
                                     | ((Byte)SteeringInputPosition & 0x03) << 4
                                     | ((Byte)SteeringSystemReadiness & 0x03) << 2
                                     | ((Byte)MechanicalSystemLockout & 0x03));
                return msg;
            }

        }

        /// <summary>
        /// MTxxxB curvature command, sent as a 0xEF frame whose first two bytes are fixed.
        /// </summary>
        public struct GuidanceSystemCommand_MTxxxB
        {
            private ushort desiredCurvature;
            private CurvatureCommandStatus curvatureCommandStatus;
            public ushort DesiredCurvature
            {
                get
                {
                    return desiredCurvature;
                }
                set
                {
                    desiredCurvature = value;
                }
            }

            public CurvatureCommandStatus CurvatureCommand
            {
                get
                {
                    return curvatureCommandStatus;
                }
                set
                {
                    curvatureCommandStatus = value;
                }
            }
            /// <summary>
            /// sa becomes SourceAddress and da goes into PDU_Specific. GuidanceCommand passes
            /// MasterAddress as sa and the controller's own SourceAddress as da.
            /// </summary>
            public IbsMessage ToIbsMessage(Byte sa, Byte da)
            {
                var msg = new IbsMessage();
                msg.Data = new Byte[8];
                msg.DLC = (Byte)msg.Data.Length;
                msg.SourceAddress = sa;
                msg.Priority = IbsPriority.VeryLow;
                msg.ParameterGroupNumber = new IbsParameterGroupNumber()
                {
                    PDU_Format = 0xEF,
                    PDU_Specific = da
                };

                // Written high byte first. On a little-endian host curvature[1] is the high byte,
                // so 0x1234 becomes 0x12 followed by 0x34.
                var curvature = BitConverter.GetBytes(DesiredCurvature);

                msg.Data[0] = 0xF0;
                msg.Data[1] = 0x1F;
                msg.Data[2] = curvature[1];
                msg.Data[3] = curvature[0];
                // The upper six bits are set to 1 and the command takes the low two, so
                // IntendedToSteer gives 0xFD.
                msg.Data[4] = (Byte)(0xFC | (Byte)CurvatureCommand);
                msg.Data[5] = 0xFF;
                msg.Data[6] = 0xFF;
                msg.Data[7] = 0xFF;

                return msg;
            }
        }
        /// <summary>
        /// MTxxxB status, decoded from the 0xEF frame that parsePropAMsg matches by its first two
        /// bytes.
        /// </summary>
        public struct GuidanceMachineStatus_MTxxxB
        {
            private ushort estimatedCurvature;
            private MTxxxB_ClutchPedal clutchPedal;
            private MTxxxB_GearCorrect gearCorrect;
            private MTxxxB_SteeringWheel steeringWheel;
            private MTxxxB_RoadModes roadModes;
            private MTxxxB_SystemReadiness systemReadiness;
            private MTxxxB_Gearbox gearbox;

            public ushort EstimatedCurvature
            {
                get
                {
                    return estimatedCurvature;
                }
                set
                {
                    estimatedCurvature = value;
                }
            }

            public MTxxxB_ClutchPedal ClutchPedal
            {
                get
                {
                    return clutchPedal;
                }
                set
                {
                    clutchPedal = value;
                }
            }

            public MTxxxB_GearCorrect GearCorrect
            {
                get
                {
                    return gearCorrect;
                }
                set
                {
                    gearCorrect = value;
                }
            }
            public MTxxxB_SteeringWheel SteeringWheel
            {
                get
                {
                    return steeringWheel;
                }
                set
                {
                    steeringWheel = value;
                }
            }
            public MTxxxB_RoadModes RoadModes
            {
                get
                {
                    return roadModes;
                }
                set
                {
                    roadModes = value;
                }
            }
            public MTxxxB_SystemReadiness SystemReadiness
            {
                get
                {
                    return systemReadiness;
                }
                set
                {
                    systemReadiness = value;
                }
            }
            public MTxxxB_Gearbox Gearbox
            {
                get
                {
                    return gearbox;
                }
                set
                {
                    gearbox = value;
                }
            }

            /// <summary>
            /// Parse a received command
            /// </summary>
            /// <param name="message"></param>
            public void Parse(IbsMessage message)
            {
                // Curvature is big-endian here, byte 2 high and byte 3 low, matching the command
                // frame.
                EstimatedCurvature = (ushort)((message.Data[2] << 8) | message.Data[3]);
                // Byte 4 bits 0-1 are not read. Bits 2-3 give the steering wheel, 4-5 the clutch
                // and 6-7 gear correctness. In byte 5, the low nibble is the gearbox, bits 4-5
                // road mode and 6-7 readiness. Trace: byte 4 0x04 with byte 5 0x40 gives NotUsed,
                // Pressed, Correct, Forward, NotActive and SystemIsReady, which passes
                // ReadyToSteer.
                SteeringWheel = (MTxxxB_SteeringWheel)((message.Data[4] & 0x0C) >> 2);
                ClutchPedal = (MTxxxB_ClutchPedal)((message.Data[4] & 0x30) >> 4);
                GearCorrect = (MTxxxB_GearCorrect)((message.Data[4] & 0xC0) >> 6);
                Gearbox = (MTxxxB_Gearbox)(message.Data[5] & 0x0F);
                RoadModes = (MTxxxB_RoadModes)((message.Data[5] & 0x30) >> 4);
                SystemReadiness = (MTxxxB_SystemReadiness)((message.Data[5] & 0xC0) >> 6);
            }
        }
            /// <summary>
            /// Standard curvature command, used by GuidanceCommand's default branch.
            /// </summary>
            public struct GuidanceSystemCommand
            {
                private ushort desiredCurvature;
                private CurvatureCommandStatus curvatureCommandStatus;
                public ushort DesiredCurvature
                {
                    get
                    {
                        return desiredCurvature;
                    }
                    set
                    {
                        desiredCurvature = value;
                    }
                }

                public CurvatureCommandStatus CurvatureCommand
                {
                    get
                    {
                        return curvatureCommandStatus;
                    }
                    set
                    {
                        curvatureCommandStatus = value;
                    }
                }
                /// <summary>
                /// Curvature goes little-endian into bytes 0-1 on a little-endian host, the command
                /// into the low two bits of byte 2, and bytes 3-7 stay 0. MSG_GUIDANCE_COMMAND is
                /// the outer class's private constant, visible here because the struct is nested.
                /// </summary>
                public IbsMessage ToIbsMessage(Byte sa, Byte da)
                {
                    var msg = new IbsMessage();
                    msg.DLC = (Byte)8;
                    msg.SourceAddress = sa;
                    msg.Priority = IbsPriority.VeryLow;
                    msg.ParameterGroupNumber = new IbsParameterGroupNumber()
                    {
                        PDU_Format = MSG_GUIDANCE_COMMAND,
                        PDU_Specific = da
                    };
                    msg.Data = new Byte[msg.DLC];
                    var curvature = BitConverter.GetBytes(DesiredCurvature);
                    msg.Data[0] = curvature[0];
                    msg.Data[1] = curvature[1];
                    msg.Data[2] = (Byte)((Byte)CurvatureCommand & 0x03);
                    return msg;
                }
            }

        /// <summary>
        /// Tracking errors, direction and steering command for implement controllers. ToIbsMessage
        /// rewrites its own status, mode and command members, so those changes persist only when it
        /// is called on a stored variable, as ImplementTrackingState does.
        /// </summary>
        public struct ImplementTrackingStatus
        {
            //  Rule:
            //  ----
            //  1.  For better course detection field side shift correction controller MID 16 (IMPLEMENT TRACKING STATUS)
            //      must be asynchronously transmitted every 50 ms from the steering administration function.
            //      The data should be valid for thirty seconds.

            private const int LATERAL_ERROR_OFFSET = 160000; 
            /// <summary>
            /// Lateral error is offset by 160000 and divided by 5, so -160000 to 160000 maps to 0
            /// to 64000. Heading is offset by 200 and multiplied by 128, so -200 to 200 maps to 0
            /// to 51200.
            /// </summary>
            private const int HEADING_ERROR_OFFSET = 200;

            /// <summary>
            /// Thresholds for choosing SmarTraxMode. They apply to the unscaled LateralError and
            /// HeadingError, not to the encoded words.
            /// </summary>
            private const int HEADING_THRESHOLD_DM_MODE = 2;
            private const float XTE_THRESHOLD_DM_MODE = 0.3f;
            private const int HEADING_THRESHOLD_ONLINE = 5;
            private const float XTE_THRESHOLD_ONLINE = 1.0f;


            private IbsSteeringCommand command;
            private float lateralError;
            private float headingError;
            private OkayStatus trackingErrorOkay;
            private ABDrivingDirection fieldDrivingDirection;
            private RavenSteeringMode raveSteeringMode;

            public IbsSteeringCommand Command
            {
                get { return command; }
                set { command = value; }
            }

            public float LateralError
            {
                get { return lateralError; }
                set { lateralError = value; }
            }

            public float HeadingError
            {
                get { return headingError; }
                set { headingError = value; }
            }

            public OkayStatus TrackingErrorOkay
            {
                get { return trackingErrorOkay; }
                set { trackingErrorOkay = value; }
            }

            public ABDrivingDirection FieldDrivingDirection
            {
                get { return fieldDrivingDirection; }
                set { fieldDrivingDirection = value; }
            }

            public RavenSteeringMode SmarTraxMode
            {
                get { return raveSteeringMode; }
                set { raveSteeringMode = value; }
            }

            /// <summary>
            /// Encodes lateral error and heading, chooses a mode, then writes an 8-byte 0xEF frame.
            /// Trace: LateralError 0.1234 becomes 123, truncated to 120, and (160000 + 120) / 5 =
            /// 32024. An error of -0.1234 gives 31976. HeadingError 1.5 gives 201.5 × 128 = 25792.
            /// </summary>
            public IbsMessage ToIbsMessage(Byte sa, Byte da)
            {
                UInt16 lErr = 0;
                UInt16 hErr = 0;

                //Lateral Error
                if (TrackingErrorOkay == OkayStatus.ValidData)
                {
                    // The absolute value is taken before the uint cast, which truncates toward
                    // zero. The sign is restored separately with Math.Sign.
                    uint lateralErrInMm = (uint) Math.Abs(this.LateralError*1000);
                    //check limit to prevent "wrap around"
                    if (lateralErrInMm <= LATERAL_ERROR_OFFSET)
                    {
                        // With a zero error both terms vanish and the encoding is 160000 / 5 =
                        // 32000, the same word used for invalid data.
                        int mult = Math.Sign(this.LateralError);
                        //Truncate 
                        lateralErrInMm = (lateralErrInMm/5)*5;
                        // At the 160000 limit the largest encoding is 320000 / 5 = 64000, which
                        // still fits a UInt16.
                        lErr = (UInt16)((LATERAL_ERROR_OFFSET + (mult * (long)lateralErrInMm)) / 5);
                    }
                    else
                    {
                        //technical limit of ECU reached -> invalid data
                        this.TrackingErrorOkay = OkayStatus.InvalidData; 
                    }


                    //Heading Error
                    if (Math.Abs(this.HeadingError) <= HEADING_ERROR_OFFSET)
                    {
                        // The limits encode as 0 for -200 and 51200 for 200. The cast truncates
                        // the float product.
                        hErr = (UInt16)((HEADING_ERROR_OFFSET + this.HeadingError) * 128);
                    }
                    else
                    {
                        //technical limit of ECU reached -> invalid data
                        this.TrackingErrorOkay = OkayStatus.InvalidData;
                    }
                }
                else if (this.TrackingErrorOkay != OkayStatus.ValidData)
                {
                    //not valid        
                    lErr = 32000;
                    // The placeholders equal the encodings of zero lateral error and zero heading.
                    // They are used only when the status was already not valid on entry; a value
                    // that fails a range check above leaves its own word at 0, and only the status
                    // bits mark the frame.
                    hErr = 25600;
                } 

                // Chose between modes
                if (this.Command == IbsSteeringCommand.On)
                {
                    // A mode is chosen only while Command is On; Off and OnRequest both give
                    // NoSmarTrax. Trace: XTE 0.2 with heading 1 gives DiskMode, 0.5 with 3 gives
                    // OnlineMode, and 1.2 with 1 gives HeadlandMode.
                    double dblHeadErr = Math.Abs(this.HeadingError);
                    double dblXte = Math.Abs(this.LateralError);
                    //DiskMode: XTE below 30cm and Heading between -2 and +2
                    if (dblXte < XTE_THRESHOLD_DM_MODE && dblHeadErr < HEADING_THRESHOLD_DM_MODE)
                    {
                        this.SmarTraxMode = RavenSteeringMode.DiskMode;
                    }
                    //OnlineMode: XTE and heading smaller than threshold but bigger than diskmode
                    else if (dblXte < XTE_THRESHOLD_ONLINE && dblHeadErr < HEADING_THRESHOLD_ONLINE)
                    {
                        this.SmarTraxMode = RavenSteeringMode.OnlineMode;
                    }
                    //HeadlandMode: XTE and heading larger than threshold
                    else
                    {
                        this.SmarTraxMode = RavenSteeringMode.HeadlandMode;
                    }
                }
                else
                {
                    this.SmarTraxMode = RavenSteeringMode.NoSmarTrax;
                }



                IbsMessage msg = new IbsMessage();
                msg.DLC = (Byte)8;
                msg.SourceAddress = sa;
                msg.Priority = IbsPriority.Lowest;
                msg.ParameterGroupNumber = new IbsParameterGroupNumber()
                {
                    PDU_Format = 0xEF,
                    PDU_Specific = da
                };
                msg.Data = new Byte[msg.DLC];
                // Byte 0 is 0x7F and byte 1 is 0x00. Byte 2 holds the command in its low nibble
                // and the status in bits 4-5.
                msg.Data[0] = 0x7F;
                msg.Data[1] = 0x00;
                msg.Data[2] = (Byte)(((Byte)Command & 0x0F) | ((Byte)TrackingErrorOkay & 0x03) << 4);
                // Both words are little-endian on a little-endian host: lateral error in bytes
                // 3-4, heading in 5-6. Byte 7 holds the driving direction in bits 0-1 and the mode
                // in bits 2-3.
                Array.Copy(BitConverter.GetBytes(lErr), 0, msg.Data, 3, 2);
                Array.Copy(BitConverter.GetBytes(hErr), 0, msg.Data, 5, 2);
                msg.Data[7] = (Byte)(((Byte)FieldDrivingDirection & 0x03) | (((Byte)SmarTraxMode & 0x03) << 2));

                // reset an "on request" steering command to "off" so the autosteer function is not enabled again next time.
                if (this.Command == IbsSteeringCommand.OnRequest)
                {
                    // The frame is built before this reset, so exactly one frame carries
                    // OnRequest.
                    this.Command = IbsSteeringCommand.Off;
                }

                return msg;
            }
        }
        /// <summary>
        /// Implement controller status, decoded from ImplementGuidanceStatus frames.
        /// </summary>
        public struct ImplementGuidanceStatus
        {
            private SteeringSystemReadinessType steeringSystemReadiness;
            private SteeringInputPositionStatus steeringInputPosition;
            private RequestResetCommandStatus requestResetCommand;
            private DigitalInputOutputStatus remoteEngageCommand;
            private Boolean leftValveSteering;
            private Boolean rightValveSteering;

            public SteeringSystemReadinessType SteeringSystemReadiness
            {
                get { return steeringSystemReadiness; }
                set { steeringSystemReadiness = value; }
            }
            public SteeringInputPositionStatus SteeringInputPosition
            {
                get { return steeringInputPosition; }
                set { steeringInputPosition = value; }
            }
            public RequestResetCommandStatus RequestResetCommand
            {
                get { return requestResetCommand; }
                set { requestResetCommand = value; }
            }

            public DigitalInputOutputStatus RemoteEngageCommand
            {
                get { return remoteEngageCommand; }
                set { remoteEngageCommand = value; }
            }

            public Boolean LeftValveSteering
            {
                get { return leftValveSteering; }
                set { leftValveSteering = value; }
            }

            public Boolean RightValveSteering
            {
                get { return rightValveSteering; }
                set { rightValveSteering = value; }
            }

            public void Parse(IbsMessage message)
            {
                // Byte 1 holds readiness in bits 2-3, input position in 4-5 and reset request in
                // 6-7; bits 0-1 are not read. Byte 2 has the left valve in bits 0-1 and the right
                // valve in 2-3, and each is true only when its two bits read exactly 1.
                SteeringSystemReadiness = (SteeringSystemReadinessType)((message.Data[1] >> 2) & 0x03);
                SteeringInputPosition = (SteeringInputPositionStatus)((message.Data[1] >> 4) & 0x03);
                RequestResetCommand = (RequestResetCommandStatus)((message.Data[1] >> 6) & 0x03);
                LeftValveSteering = ((message.Data[2] & 0x03) == 1);
                RightValveSteering = ((message.Data[2] >> 2 & 0x03) == 1);
                // Byte 3 is optional. A three-byte frame leaves RemoteEngageCommand at its earlier
                // value.
                if(message.Data.Length > 3)
                    RemoteEngageCommand = (DigitalInputOutputStatus)(message.Data[3] & 0x03);
            }
        }

        /// <summary>
        /// Board status: run state, output error, LED and three supply readings, with a heartbeat
        /// timeout on the run state.
        /// </summary>
        public struct EcuStatusMessage
        {
            /// <summary>
            /// Status reports Error once more than 2000 ms have passed since the last Parse.
            /// </summary>
            private const int WATCHDOG_TIMEOUT = 2000;
            private RunStatus runStatus;
            public Boolean OutputError;
            public Boolean RunLed;
            public AnalogInputSignal_8Bit EcuPower;
            public AnalogInputSignal_8Bit SensorPower;
            public AnalogInputSignal_8Bit ActuatorPower;

            /// <summary>
            /// Static, so every EcuStatusMessage value shares it and any BoardStatus frame
            /// refreshes it. It starts at the time the type is initialised, so Status shows the
            /// stored run state for up to 2000 ms before any frame arrives.
            /// </summary>
            private static DateTime heartbeatTime = DateTime.Now;
            public RunStatus Status
            {
                get
                {
                    return ((DateTime.Now) - heartbeatTime).TotalMilliseconds > WATCHDOG_TIMEOUT ? RunStatus.Error : runStatus;
                }
            }

            /// <summary>
            /// Byte 1 non-zero means output error and byte 2 is the RunStatus. Byte 4 holds the run
            /// LED in bit 7 and sensor power in the low seven bits. Bytes 6 and 7 are actuator and
            /// ECU power, and bytes 3 and 5 are not read.
            /// </summary>
            public void Parse(IbsMessage message)
            {
                OutputError = Convert.ToBoolean(message.Data[1]);
                runStatus = (RunStatus)message.Data[2];
                heartbeatTime = DateTime.Now;
                RunLed = Convert.ToBoolean((message.Data[4] & 0x80) >> 7);
                // Masking to seven bits keeps sensor power below 128, so it can never equal the
                // 0xFE or 0xFF codes of AnalogInputSignal_8Bit.
                SensorPower.RawValue = (byte)(message.Data[4] & 0x7F);
                // Actuator power uses the whole byte: 123 reads 12.3, and 0xFF reads 0 as not
                // available.
                ActuatorPower.RawValue = message.Data[6];
                EcuPower.RawValue = message.Data[7];
            }
            
        }

        /// <summary>
        /// Four digital and four 10-bit analog inputs from the InputS0 frame.
        /// </summary>
        public struct InputStatusMessageS0
        {
            private Boolean din0;
            private Boolean din1;
            private Boolean din2;
            private Boolean din3;
            private ushort ain0;
            private ushort ain1;
            private ushort ain2;
            private ushort ain3;

            public Boolean Din0
            {
                get
                {
                    return din0;
                }
                set
                {
                    din0 = value;
                }
            }

            public Boolean Din1
            {
                get
                {
                    return din1;
                }
                set
                {
                    din1 = value;
                }
            }

            public Boolean Din2
            {
                get
                {
                    return din2;
                }
                set
                {
                    din2 = value;
                }
            }

            public Boolean Din3
            {
                get
                {
                    return din3;
                }
                set
                {
                    din3 = value;
                }
            }

            public ushort Ain0
            {
                get
                {
                    return ain0;
                }
                set
                {
                    ain0 = value;
                }
            }

            public ushort Ain1
            {
                get
                {
                    return ain1;
                }
                set
                {
                    ain1 = value;
                }
            }

            public ushort Ain2
            {
                get
                {
                    return ain2;
                }
                set
                {
                    ain2 = value;
                }
            }

            public ushort Ain3
            {
                get
                {
                    return ain3;
                }
                set
                {
                    ain3 = value;
                }
            }

            public void Parse(IbsMessage message)
            {
                // The four digital inputs sit at bits 0, 2, 4 and 6 of byte 1.
                Din0 = Convert.ToBoolean(message.Data[1] & 0x01);
                Din1 = Convert.ToBoolean(message.Data[1] & 0x04);
                Din2 = Convert.ToBoolean(message.Data[1] & 0x10);
                Din3 = Convert.ToBoolean(message.Data[1] & 0x40);

                // Each analog input takes its low eight bits from one of bytes 2 to 5 and its top
                // two bits from a 2-bit slice of byte 6, moved to bits 8-9. Trace: byte 6 0x02
                // with byte 2 0x10 gives Ain0 0x210, which is 528.
                Ain0 = Convert.ToUInt16(((message.Data[6] & 0x03) << 8) | message.Data[2]);
                // Bits 2-3 of byte 6 shifted left by 6 land on bits 8-9. The next two inputs use
                // shifts of 4 and 2 for the same reason.
                Ain1 = Convert.ToUInt16(((message.Data[6] & 0x0C) << 6) | message.Data[3]);
                Ain2 = Convert.ToUInt16(((message.Data[6] & 0x30) << 4) | message.Data[4]);
                Ain3 = Convert.ToUInt16(((message.Data[6] & 0xC0) << 2) | message.Data[5]);
            }
        }

        /// <summary>
        /// Position, detection and relative position from the InputS2 frame.
        /// </summary>
        public struct InputStatusMessageS2
        {
            public AnalogInputSignal_12Bit PositionSensor;
            public DigitalInputSignal DetectionSensor;
            public float RelativeSensorPosition;

            /// <summary>
            /// Parse a received command
            /// </summary>
            /// <param name="message"></param>
            public void Parse(IbsMessage message)
            {
                // 12-bit position, with byte 1 as the low byte and the low nibble of byte 2 on
                // top. For example, bytes 0xD2 and 0x04 give 0x4D2, which is 1234.
                PositionSensor.RawValue = (short)((message.Data[1] | ((message.Data[2] & 0x0F) << 8)) & 0xFFF);
                // The detection sensor sits in bits 4-5 of byte 2 and is read through
                // DigitalInputSignal.
                DetectionSensor.RawValue = (byte)((message.Data[2] >> 4) & 0x03);
                // Frames shorter than five bytes update only position and detection.
                // RelativeSensorPosition keeps its earlier value.
                if (message.Data.Length < 5)
                    return;
                var relative = (short) ((message.Data[3] | ((message.Data[4] & 0x0F) << 8)) & 0xFFF);
                // Steps of 0.05 around raw 2048: 2048 gives 0 and 2148 gives 5. The 12-bit range
                // spans -102.4 to 102.35.
                RelativeSensorPosition = 0.05f*(relative - 2048);

            }
        }

        /// <summary>
        /// Current and maximum ADC rate from the Measurements frame.
        /// </summary>
        public struct MeasurementResultsMessage
        {
            private short currentAdcRate;
            private short maxAdcRate;

            public short CurrentAdcRate
            {
                get
                {
                    return currentAdcRate;
                }
                set
                {
                    currentAdcRate = value;
                }
            }

            public short MaxAdcRate
            {
                get
                {
                    return maxAdcRate;
                }
                set
                {
                    maxAdcRate = value;
                }
            }

            /// <summary>
            /// Parse a received message
            /// </summary>
            /// <param name="message"></param>
            public void Parse(IbsMessage message)
            {
                // Signed little-endian words from bytes 2-3 and 4-5. A high byte of 0xFF with a
                // low byte of 0x38 gives -200.
                CurrentAdcRate = (short)((message.Data[3] << 8) | message.Data[2]);
                MaxAdcRate = (short)((message.Data[5] << 8) | message.Data[4]);
            }

        }

        /// <summary>
        /// Suggested implement steering controller msg, page 29-30
        /// </summary>
        public struct ControllerIoStatusMessage
        {
            /// <summary>
            /// Value is raw × 0.0005 − 10, so raw 0 gives −10, 20000 gives 0 and 65535 gives
            /// 22.7675.
            /// </summary>
            private const float RESOLUTION = 0.0005f;
            private const int OFFSET = 10;

            public float DesiredSteeringValue;
            public float CurrentSteeringValue;
            public float EhvOutput;

            /// <summary>
            /// Parse a received message
            /// </summary>
            /// <param name="message"></param>
            public void Parse(IbsMessage message)
            {
                // The last word needs bytes 5 and 6, so a frame with fewer than seven bytes leaves
                // all three values unchanged.
                if (message.Data.Length < 7)
                    return;

                // BitConverter reads in host order, giving little-endian words on a little-endian
                // host.
                DesiredSteeringValue = BitConverter.ToUInt16(message.Data, 1) * RESOLUTION - OFFSET;
                CurrentSteeringValue = BitConverter.ToUInt16(message.Data, 3) * RESOLUTION - OFFSET;
                EhvOutput = BitConverter.ToUInt16(message.Data, 5) * RESOLUTION - OFFSET;
            }
        }

        /// <summary>
        /// Suggested implement steering controller msg, page 30-31
        /// </summary>
        public struct SteeringAngleStatusMessage
        {
            /// <summary>
            /// Angle is raw × 0.00314 − 1.57: raw 500 gives 0, and raw 1023 gives about 1.642.
            /// </summary>
            private const float RESOLUTION = 0.00314f; //πrad/1000
            private const float OFFSET = 1.57f;

            public float FrontAxleSteeringAngle;
            public float RearAxleSteeringAngle;

            public void Parse(IbsMessage message)
            {
                // Front is 10 bits: byte 1 plus bits 0-1 of byte 2 on top. Rear is 10 bits: bits
                // 2-7 of byte 2 as its low six bits and the low nibble of byte 3 as its top four.
                var front = (ushort)((message.Data[2] & 0x03) << 8 | message.Data[1] & 0xFF);
                var rear = (ushort)((message.Data[3] & 0x0f) << 6 | (message.Data[2] & 0xfc) >> 2);

                FrontAxleSteeringAngle = front * RESOLUTION - OFFSET;
                RearAxleSteeringAngle = rear * RESOLUTION - OFFSET;
            }

        }


        /// <summary>
        /// Output flags and two PWM values for the OutputS0 command. The Output1 and Output3
        /// setters set Out1, PWM1, Out3 and PWM3.
        /// </summary>
        public struct OutputCommandMessageS0
        {
            public Boolean Out1;
            public Boolean Out2;
            public Boolean Out3;
            public Boolean Out4;
            private ushort pwm1;
            private ushort pwm3;

            public ushort PWM1
            {
                get
                {
                    return pwm1;
                }
                set
                {
                    pwm1 = value;
                }
            }

            public ushort PWM3
            {
                get
                {
                    return pwm3;
                }
                set
                {
                    pwm3 = value;
                }
            }

            /// <summary>
            /// Create command message with the given parameters
            /// </summary>
            /// <param name="sa"></param>
            /// <param name="da"></param>
            /// <returns></returns>
            public IbsMessage ToIbsMessage(Byte sa, Byte da)
            {
                IbsMessage msg = new IbsMessage();
                msg.DLC = (Byte)8;
                msg.SourceAddress = sa;
                msg.Priority = IbsPriority.Lowest;
                msg.ParameterGroupNumber = new IbsParameterGroupNumber()
                {
                    PDU_Format = 0xEF,
                    PDU_Specific = da
                };
                msg.Data = new Byte[msg.DLC];
                msg.Data[0] = (Byte)CommandByteId.OutputS0;
                // Each output flag takes the low bit of a 2-bit slot: Out1 is bit 0, Out2 bit 2,
                // Out3 bit 4 and Out4 bit 6. The other bits stay 0.
                msg.Data[1] = (Byte)(Convert.ToByte(Out1) | (Convert.ToByte(Out2) << 2) | (Convert.ToByte(Out3) << 4) | (Convert.ToByte(Out4) << 6));
                // The PWM values are little-endian on a little-endian host, PWM1 in bytes 2-3 and
                // PWM3 in 4-5. Bytes 6-7 are filled with 0xFF.
                Array.Copy(BitConverter.GetBytes(PWM1), 0, msg.Data, 2, 2);
                Array.Copy(BitConverter.GetBytes(PWM3), 0, msg.Data, 4, 2);
                msg.Data[6] = 0xFF;
                msg.Data[7] = 0xFF;

                return msg;
            }
        }

        /// <summary>
        /// Three-byte calibration command: the command byte, the command id in the low nibble of
        /// byte 1 and the sequence id in byte 2.
        /// </summary>
        public struct CalibrationCommandMessage
        {
            public CalibrationCommandId CommandId;
            public CalibrationSequenceId CalSequenceId;

            public IbsMessage ToIbsMessage(Byte sa, Byte da)
            {
                IbsMessage msg = new IbsMessage();
                msg.DLC = (Byte)3;
                msg.SourceAddress = sa;
                msg.Priority = IbsPriority.Lowest;
                msg.ParameterGroupNumber = new IbsParameterGroupNumber()
                {
                    PDU_Format = 0xEF,
                    PDU_Specific = da
                };
                msg.Data = new Byte[msg.DLC];
                msg.Data[0] = (Byte)CommandByteId.CalibrationCommand;
                msg.Data[1] = (Byte)((Byte)CommandId & 0x0F);
                msg.Data[2] = (Byte)CalSequenceId;

                return msg;
            }

        }

        /// <summary>
        /// Result of a calibration sequence from the CalibrationStatus frame.
        /// </summary>
        public struct CalibrationStatusMessage
        {
            public CalibrationStatus Status;
            public CalibrationSequenceId SequenceId;
            public byte ValveLeftMin;
            public byte ValveRightMin;
            public bool ValveLeftActive;
            public bool ValveRightActive;
            public float ValveLeftRate;
            public float ValveRightRate;

            /// <summary>
            /// Status and sequence id are stored before the switch. They are therefore updated even
            /// when an unknown sequence id then throws ArgumentOutOfRangeException.
            /// </summary>
            public void Parse(IbsMessage message)
            {
                Status = (CalibrationStatus)(message.Data[1] & 0x0F);
                SequenceId = (CalibrationSequenceId)message.Data[2];
                switch (SequenceId)
                {
                    case CalibrationSequenceId.MinimumValveOutput:
                        ParseMinimumValveOutputResults(message);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }

            /// <summary>
            /// Byte 3 holds the right valve and byte 4 the left, each as a 7-bit minimum with an
            /// active flag in bit 7, so 0x8A reads minimum 10 and active. Byte 5 divided by 100
            /// goes to the left rate if the left valve is active, otherwise to the right rate if
            /// that one is; 150 gives 1.5. An inactive valve keeps its earlier rate.
            /// </summary>
            private void ParseMinimumValveOutputResults(IbsMessage message)
            {
                var rightValveData = message.Data[3];
                ValveRightMin = (byte)(rightValveData & 0x7F);
                ValveRightActive = (rightValveData >> 7) > 0;
                var leftValveData = message.Data[4];
                ValveLeftMin = (byte)(leftValveData & 0x7F);
                ValveLeftActive = (leftValveData >> 7) > 0;

                if(ValveLeftActive)
                {
                    ValveLeftRate = message.Data[5] / 100f;
                }
                else if (ValveRightActive)
                {
                    ValveRightRate = message.Data[5] / 100f;
                }
            }
        }
        /// <summary>
        /// Turns a Diagnostics frame into the text used for events and the disengage history.
        /// </summary>
        public struct DiagnosticMessage
        {
            /// <summary>
            /// Maps byte 1 to text. Voltage failure and watchdog ids read more bytes from byte 2
            /// on. Ids without a case, Debug among them, get the default text with the enum name,
            /// or with the number for an undefined byte, for example 'Unknown disengage reason:
            /// 12'.
            /// </summary>
            public String Parse(IbsMessage message)
            {
                var diagnosticId = (DiagnosticMessageId)message.Data[1];
                string str;
                switch (diagnosticId)
                {
                    case DiagnosticMessageId.VoltageFailure:
                        str = parseVoltageFailure(message.Data);
                        break;
                    case DiagnosticMessageId.Watchdog:
                        str = parseWatchdog(message.Data);
                        break;
                    case DiagnosticMessageId.InputPositionError:
                        str = "Input position error";
                        break;
                    case DiagnosticMessageId.CalibrationStarted:
                        str = "Calibration started";
                        break;
                    case DiagnosticMessageId.ConfigurationChange:
                        str = "Configuration changed";
                        break;
                    case DiagnosticMessageId.MechanicalSystemLock:
                        str = "Mechanical system lock";
                        break;
                    case DiagnosticMessageId.SteerSensorNotReady:
                        str = "Steer sensor not ready";
                        break;
                    case DiagnosticMessageId.UserInteraction:
                        str = "User interaction";
                        break;
                    default:
                        str = String.Format("Unknown disengage reason: {0}", diagnosticId);
                        break;
                }
                return str;
            }
            
            /// <summary>
            /// Channel byte 0, 1 or 2 names the supply, and any other value gives 'Unknown'. The
            /// voltage is a UInt16 from bytes 3-4 in host order, divided by 100 and shown with one
            /// decimal. Trace: channel 1 with value 1180 gives 'ACT voltage failure: 11.8V'.
            /// </summary>
            private String parseVoltageFailure(byte[] messageData)
            {
                var channel = messageData[2];
                //Voltage failure: xy is given as a UInt16 representing one 100th Volt --> 98 = 0.98V
                var voltageFailure = BitConverter.ToUInt16(messageData, 3);
                string channelName;
                switch (channel)
                {
                    case 0:
                        channelName = "ECU";
                        break;
                    case 1:
                        channelName = "ACT";
                        break;
                    case 2:
                        channelName = "Sensor";
                        break;
                    default:
                        channelName = "Unknown";
                        break;
                }
                return String.Format("{0} voltage failure: {1:F1}V", channelName, voltageFailure/100.0f);
            }

            /// <summary>
            /// Only watchdog id 0 has a name; any other id gives 'Unknown watchdog failure'.
            /// </summary>
            private String parseWatchdog(byte[] messageData)
            {
                var watchdogId = messageData[2];
                string id;
                switch (watchdogId)
                {
                    case 0: id = "Partner"; break;
                    default: id = "Unknown"; break;
                }
                return String.Format("{0} watchdog failure", id);
            }
        }

        /// <summary>
        /// Valve feedback, vehicle curvature and hydraulics state, decoded from the CurvatureStatus
        /// frame.
        /// </summary>
        public struct FendtValveStatus
        {
            /// <summary>
            /// In 100ths of a volt
            /// </summary>
            public Int16 ValveFeedback;
            /// <summary>
            /// In 100ths of a percent over 645.36 degrees per seconds
            /// </summary>
            public Int16 VehicleCurvature;
            /// <summary>
            /// <para>-1: Not Activated </para>
            /// <para>0: Turning</para>
            /// <para>1: Hydraulics can not be activated (PWM out of range)</para>
            /// <para>2: Vehicle speed too high</para>
            /// <para>3: Hydraulic safetyswitch off</para>
            /// </summary>
            public sbyte HydraulicsStatus;

            /// <summary>
            /// Parse a received command, TSC1 (page 23 FENDT_GUIDE_Schnittstelle_v1.7)
            /// </summary>
            /// <param name="message"></param>
            public void Parse(IbsMessage message)
            {
                // Each signed 16-bit field is big-endian in the frame. The bytes are swapped into
                // a buffer so that BitConverter, reading little-endian on a little-endian host,
                // gets the right value; bytes 0xFF then 0x38 give -200.
                var data = new byte[2];
                data[1] = message.Data[2];
                data[0] = message.Data[3];
                ValveFeedback = BitConverter.ToInt16(data, 0);

                data[1] = message.Data[4];
                data[0] = message.Data[5];
                VehicleCurvature = BitConverter.ToInt16(data, 0);

                // Byte 6 is reinterpreted as signed, so 0xFF reads -1, the value
                // initMessageHandlers also starts from.
                HydraulicsStatus = (sbyte)message.Data[6];
            }

            /// <summary>
            /// Create a command message, SCT1 (page 23)
            /// </summary>
            /// <returns></returns>
            public IbsMessage ToIbsMessage()
            {
                // Mirror of Parse for the same layout, with byte 0 set to 0x05 and byte 1 to
                // CurvatureStatus. No source, destination or format is set.
                var msg = new IbsMessage();
                msg.Data = new byte[8];
                msg.DLC = (Byte)8;
                msg.Priority = IbsPriority.VeryLow;
                msg.Data[0] = 0x05;
                msg.Data[1] = (Byte)CommandByteFendt.CurvatureStatus;
                var data = BitConverter.GetBytes(ValveFeedback);
                msg.Data[2] = data[1];
                msg.Data[3] = data[0];
                data = BitConverter.GetBytes(VehicleCurvature);
                msg.Data[4] = data[1];
                msg.Data[5] = data[0];

                msg.Data[6] = (byte)HydraulicsStatus;
                msg.Data[7] = 0x00;

                return msg;
            }

        }

        /// <summary>
        /// Single on or off flag, decoded from the AutoGuideStatus frame.
        /// </summary>
        public struct FendtAutoGuideStatus
        {
            public Boolean AutoGuideStatus;

            /// <summary>
            /// Parse a received command (page 25 FENDT_GUIDE_Schnittstelle_v1.7)
            /// </summary>
            /// <param name="message"></param>
            public void Parse(IbsMessage message)
            {
                // Any non-zero byte 2 reads as on.
                AutoGuideStatus = Convert.ToBoolean(message.Data[2]);
            }

            /// <summary>
            /// Create a command message (page 25)
            /// </summary>
            /// <returns></returns>
            public IbsMessage ToIbsMessage()
            {
                // Three-byte form of the same status, with no addressing.
                var msg = new IbsMessage();
                msg.Data = new byte[3];
                msg.DLC = (Byte)3;
                msg.Priority = IbsPriority.VeryLow;
                msg.Data[0] = 0x05;
                msg.Data[1] = (Byte)CommandByteFendt.AutoGuideStatus;
                msg.Data[2] = Convert.ToByte(AutoGuideStatus);

                return msg;
            }
        }

        /// <summary>
        /// Steering wheel position expressed as a voltage.
        /// </summary>
        public struct FendtWheelStatus
        {
            private const float BIT_TO_VOLT = 0.00023f;

            /// <summary>
            /// Full left = 0.3V, full right = 4.696V
            /// </summary>
            public float WheelVoltage;

            /// <summary>
            /// Parse a received command (page 26 FENDT_GUIDE_Schnittstelle_v1.7)
            /// </summary>
            /// <param name="message"></param>
            public void Parse(IbsMessage message)
            {
                // Big-endian 16-bit reading from bytes 3-4 at 0.00023 per step, so raw 10000 gives
                // 2.3.
                var data = new byte[2];
                data[0] = message.Data[4];
                data[1] = message.Data[3];

                WheelVoltage = BitConverter.ToUInt16(data, 0)*BIT_TO_VOLT;
            }

            /// <summary>
            /// Create a command message (page 27)
            /// </summary>
            /// <returns></returns>
            public IbsMessage ToIbsMessage()
            {
                var msg = new IbsMessage();
                msg.Data = new byte[5];
                msg.DLC = (Byte)5;
                msg.Priority = IbsPriority.VeryLow;
                msg.Data[0] = 0x05;
                msg.Data[1] = (Byte)CommandByteFendt.WheelStatus;
                msg.Data[2] = (Byte)0x00;
                var data = BitConverter.GetBytes(WheelVoltage/BIT_TO_VOLT);
                msg.Data[3] = data[1];
                msg.Data[4] = data[0];

                return msg;
            }

        }
    

        /// <summary>
        /// Sent from GS3 to Fendt Guide, asynchronous with 25 ms timeouth (page 29)
        /// </summary>
        public struct FendtValveControl
        {
            /// <summary>
            /// Offset position that GuidanceCommand derives from DesiredCurvature.
            /// </summary>
            public Int16 ValvePosition;
            public Boolean GuidanceOn;

            /// <summary>
            /// Create command message from given parameters (page 30 FENDT_GUIDE_Schnittstelle_v1.7)
            /// </summary>
            /// <param name="sa"></param>
            /// <param name="da"></param>
            /// <returns></returns>
            public IbsMessage ToIbsMessage(Byte sa, Byte da)
            {
                // Six-byte 0xEF frame. GuidanceOn selects code 3 or code 2 for byte 2, so codes 0
                // and 1 are never sent from here.
                IbsMessage msg = new IbsMessage();
                msg.DLC = (Byte)6;
                msg.SourceAddress = sa;
                msg.Priority = IbsPriority.VeryLow;
                msg.ParameterGroupNumber = new IbsParameterGroupNumber()
                {
                    PDU_Format = 0xEF,
                    PDU_Specific = da
                };
                msg.Data = new Byte[msg.DLC];
                //IBS Command
                msg.Data[0] = 0x05;
                msg.Data[1] = 0x09;
                //Enable guidance (0..off, 1..start guidence, 2..end guidition, 3..guidance on)
                if (GuidanceOn)
                    msg.Data[2] = 0x03;
                else
                    msg.Data[2] = 0x02;
                //Vehicle-Speed limit: because we are communicating on the vehicles IBS which does not have individual speeds, fixed to 10kph
                msg.Data[3] = 0x0A;
                //PositionValue (0x00 = reference)
                var data = BitConverter.GetBytes(ValvePosition);
                //range is [-5000:5000] 
                msg.Data[4] = data[1];
                // Position is big-endian on a little-endian host: -500, which is 0xFE0C, gives
                // byte 4 0xFE and byte 5 0x0C.
                msg.Data[5] = data[0];

                return msg;
            }
        }

        /// <summary>
        /// Heartbeat command message (page 32 FENDT_GUIDE_Schnittstelle_v1.7)
        /// </summary>
        public struct FendtHeartBeatAutoGuideStatus
        {
            /// <summary>
            /// Two fixed bytes; sa and da only fill the addressing fields.
            /// </summary>
            public IbsMessage ToIbsMessage(Byte sa, Byte da)
            {
                IbsMessage msg = new IbsMessage();
                msg.DLC = (Byte)2;
                msg.SourceAddress = sa;
                msg.Priority = IbsPriority.VeryLow;
                msg.ParameterGroupNumber = new IbsParameterGroupNumber()
                {
                    PDU_Format = 0xEF,
                    PDU_Specific = da
                };
                msg.Data = new Byte[msg.DLC];
                msg.Data[0] = 0x05;
                msg.Data[1] = 0x19;
                return msg;
            }
        }

        /// <summary>
        /// Heartbeat command message (page 33 FENDT_GUIDE_Schnittstelle_v1.7)
        /// </summary>
        public struct FendtHeartBeatWheelStatus
        {
            /// <summary>
            /// Three fixed bytes; sa and da only fill the addressing fields.
            /// </summary>
            public IbsMessage ToIbsMessage(Byte sa, Byte da)
            {
                IbsMessage msg = new IbsMessage();
                msg.DLC = (Byte)3;
                msg.SourceAddress = sa;
                msg.Priority = IbsPriority.VeryLow;
                msg.ParameterGroupNumber = new IbsParameterGroupNumber()
                {
                    PDU_Format = 0xEF,
                    PDU_Specific = da
                };
                msg.Data = new Byte[msg.DLC];
                msg.Data[0] = 0x05;
                msg.Data[1] = 0x04;
                //Virtual terminal
                msg.Data[2] = 0x00;
                return msg;
            }
        }

        /// <summary>
        /// Preselection: wheel position with power(page 33 FENDT_GUIDE_Schnittstelle_v1.7)
        /// </summary>
        public struct FendtChangeSteeringSetting
        {
            /// <summary>
            /// Each value is written directly as byte 3 of the frame built below.
            /// </summary>
            public enum ChangeWheelPosition_t
            {
                Left = 0,
                Right,
                Centre
            }
            public ChangeWheelPosition_t ChangeWheelPosition;
            
            public IbsMessage ToIbsMessage(Byte sa, Byte da)
            {
                IbsMessage msg = new IbsMessage();
                msg.DLC = (Byte)6;
                msg.SourceAddress = sa;
                msg.Priority = IbsPriority.VeryLow;
                msg.ParameterGroupNumber = new IbsParameterGroupNumber()
                {
                    PDU_Format = 0xEF,
                    PDU_Specific = da
                };
                msg.Data = new Byte[msg.DLC];
                msg.Data[0] = 0x05;
                msg.Data[1] = 0x07;
                //unused byte
                msg.Data[2] = 0x00;
                //Action
                msg.Data[3] = Convert.ToByte(ChangeWheelPosition);
                //Virtual terminal
                msg.Data[4] = 0x08;
                //Unused byte, not set = 0
                msg.Data[5] = 0x00;
                return msg;
            }
        }

        /// <summary>
        /// Saves the reference values of the preselection data to flash memory (page 33 FENDT_GUIDE_Schnittstelle_v1.7)
        /// </summary>
        public struct FendtSaveSteeringSetting
        {
            public IbsMessage ToIbsMessage(Byte sa, Byte da)
            {
                IbsMessage msg = new IbsMessage();
                msg.DLC = (Byte)2;
                msg.SourceAddress = sa;
                msg.Priority = IbsPriority.VeryLow;
                msg.ParameterGroupNumber = new IbsParameterGroupNumber()
                {
                    PDU_Format = 0xEF,
                    PDU_Specific = da
                };
                msg.Data = new Byte[msg.DLC];
                msg.Data[0] = 0x05;
                msg.Data[1] = 0x17;
                return msg;
            }
        }

        /// <summary>
        /// Front and rear axle angles and commands for MultiToolTrac steering.
        /// </summary>
        public struct MttSteeringCommand
        {
            private float frontAxleSteeringAngle;
            private CurvatureCommandStatus frontAxleSteeringCommand;
            private float rearAxleSteeringAngle;
            private CurvatureCommandStatus rearAxleSteeringCommand;

            public float FrontAxleSteeringAngle
            {
                get { return frontAxleSteeringAngle; }
                set { frontAxleSteeringAngle = value; }
            }

            public CurvatureCommandStatus FrontAxleSteeringCommand
            {
                get { return frontAxleSteeringCommand; }
                set { frontAxleSteeringCommand = value; }
            }

            public float RearAxleSteeringAngle
            {
                get { return rearAxleSteeringAngle; }
                set { rearAxleSteeringAngle = value; }
            }

            public CurvatureCommandStatus RearAxleSteeringCommand
            {
                get { return rearAxleSteeringCommand; }
                set { rearAxleSteeringCommand = value; }
            }

            public IbsMessage ToIbsMessage(Byte sa, Byte da)
            {
                IbsMessage msg = new IbsMessage();
                msg.DLC = (Byte)5;
                msg.SourceAddress = sa;
                msg.Priority = IbsPriority.Lowest;
                msg.ParameterGroupNumber = new IbsParameterGroupNumber()
                {
                    PDU_Format = 0xEF,
                    PDU_Specific = da
                };
                msg.Data = new Byte[msg.DLC];
                // PGN describing automatic steering function
                msg.Data[0] = 0x01;
                // The angle is encoded as 20 × (angle + 100), the inverse of MttSteeringStatus's
                // 0.05 resolution and offset of 100. Trace: 5.0 gives 2100, which is 0x0834,
                // written as 0x34 then 0x08 into bytes 1-2 on a little-endian host.
                ushort val = (ushort)(20 * (this.FrontAxleSteeringAngle + 100));
                Array.Copy(BitConverter.GetBytes(val), 0, msg.Data, 1, 2);
                // The command goes into the upper nibble of byte 2, above the angle's top four
                // bits, so IntendedToSteer turns 0x08 into 0x18. The angle must stay within -100
                // to 104.75 for its word to fit 12 bits and leave that nibble free.
                msg.Data[2] = (Byte)(msg.Data[2] | (Byte)this.FrontAxleSteeringCommand << 4);
                // The rear axle uses bytes 3-4 the same way, with its command in the upper nibble
                // of byte 4.
                val = (ushort)(20 * (this.RearAxleSteeringAngle + 100));
                Array.Copy(BitConverter.GetBytes(val), 0, msg.Data, 3, 2);
                msg.Data[4] = (Byte)(msg.Data[4] | (Byte)this.RearAxleSteeringCommand << 4);             

                return msg;
            }
        }
        /// <summary>
        /// Front and rear axle angles, readiness and reset requests for MultiToolTrac.
        /// </summary>
        public struct MttSteeringStatus
        {
            private const int OFFSET = 100;
            private const float RESOLUTION = 0.05f;

            private float frontAxleSteeringAngle;
            private SteeringSystemReadinessType frontAxleReadiness;
            private RequestResetCommandStatus frontAxleResetCommand;
            private float rearAxleSteeringAngle;
            private SteeringSystemReadinessType rearAxleReadiness;
            private RequestResetCommandStatus rearAxleResetCommand;

            public float FrontAxleSteeringAngle
            {
                get { return frontAxleSteeringAngle; }
                set { frontAxleSteeringAngle = value; }
            }

            public SteeringSystemReadinessType FrontAxleReadiness
            {
                get { return frontAxleReadiness; }
                set { frontAxleReadiness = value; }
            }

            public RequestResetCommandStatus FrontAxleResetCommand
            {
                get { return frontAxleResetCommand; }
                set { frontAxleResetCommand = value; }
            }

            public float RearAxleSteeringAngle
            {
                get { return rearAxleSteeringAngle; }
                set { rearAxleSteeringAngle = value; }
            }

            public SteeringSystemReadinessType RearAxleReadiness
            {
                get { return rearAxleReadiness; }
                set { rearAxleReadiness = value; }
            }

            public RequestResetCommandStatus RearAxleResetCommand
            {
                get { return rearAxleResetCommand; }
                set { rearAxleResetCommand = value; }
            }

            public void Parse(IbsMessage message)
            {
                // 12-bit angles: the low bytes come from bytes 1 and 3 and the top four bits from
                // the low nibbles of bytes 2 and 4. The upper nibbles of those bytes are ignored.
                var front = (ushort)((message.Data[2] & 0x0F) << 8 | message.Data[1]);
                var rear = (ushort)((message.Data[4] & 0x0F) << 8 | message.Data[3]);
                // Angle is raw × 0.05 − 100, so raw 2000 reads 0 and 2100 reads 5.
                FrontAxleSteeringAngle = front * RESOLUTION - OFFSET;
                // Bytes 5 and 6 hold front and rear readiness in bits 0-1 and the reset request in
                // bits 2-3. ReadyToSteer needs both axles ready.
                FrontAxleReadiness = (SteeringSystemReadinessType)((message.Data[5] & 0x03));
                FrontAxleResetCommand = (RequestResetCommandStatus)((message.Data[5] >> 2) & 0x03);
                RearAxleSteeringAngle = rear * RESOLUTION - OFFSET;
                RearAxleReadiness = (SteeringSystemReadinessType)((message.Data[6] & 0x03));
                RearAxleResetCommand = (RequestResetCommandStatus)((message.Data[6] >> 2) & 0x03);
            }
        }
        /// <summary>
        /// Front and rear lateral error and heading error for MultiToolTrac tracking.
        /// </summary>
        public struct MttTrackingStatus
        {
            private const int LATERAL_ERROR_OFFSET = 160000;
            private const int HEADING_ERROR_OFFSET = 200;

            private float frontLateralError;
            private float rearLateralError;
            private float headingError;
            private OkayStatus trackingErrorOkay;

            public float FrontLateralError
            {
                get { return frontLateralError; }
                set { frontLateralError = value; }
            }

            public float RearLateralError
            {
                get { return rearLateralError; }
                set { rearLateralError = value; }
            }

            public float HeadingError
            {
                get { return headingError; }
                set { headingError = value; }
            }

            public OkayStatus TrackingErrorOkay
            {
                get { return trackingErrorOkay; }
                set { trackingErrorOkay = value; }
            }

            /// <summary>
            /// Encodes both lateral errors and the heading with the same offsets, truncation and
            /// scaling as ImplementTrackingStatus.
            /// </summary>
            public IbsMessage ToIbsMessage(byte sa, byte da)
            {
                UInt16 fLErr = 0;
                UInt16 rLErr = 0;
                UInt16 hErr = 0;

                if (TrackingErrorOkay == OkayStatus.ValidData)
                {
                    // Front, lateral error
                    uint lateralErrInMm = (uint)Math.Abs(this.FrontLateralError * 1000);
                    if (lateralErrInMm <= LATERAL_ERROR_OFFSET)
                    {
                        int mult = Math.Sign(this.FrontLateralError);
                        //Truncate 
                        lateralErrInMm = (lateralErrInMm / 5) * 5;
                        fLErr = (UInt16)((LATERAL_ERROR_OFFSET + (mult * (long)lateralErrInMm)) / 5);
                    }
                    else
                    {
                        //technical limit of ECU reached -> invalid data
                        this.TrackingErrorOkay = OkayStatus.InvalidData;
                    }
                    // Rear, lateral error
                    lateralErrInMm = (uint)Math.Abs(this.RearLateralError * 1000);
                    if (lateralErrInMm <= LATERAL_ERROR_OFFSET)
                    {
                        int mult = Math.Sign(this.RearLateralError);
                        //Truncate 
                        lateralErrInMm = (lateralErrInMm / 5) * 5;
                        rLErr = (UInt16)((LATERAL_ERROR_OFFSET + (mult * (long)lateralErrInMm)) / 5);
                    }
                    else
                    {
                        //technical limit of ECU reached -> invalid data
                        this.TrackingErrorOkay = OkayStatus.InvalidData;
                    }


                    //Heading Error
                    if (Math.Abs(this.HeadingError) <= HEADING_ERROR_OFFSET)
                    {
                        hErr = (UInt16)((HEADING_ERROR_OFFSET + this.HeadingError) * 128);
                    }
                    else
                    {
                        //technical limit of ECU reached -> invalid data
                        this.TrackingErrorOkay = OkayStatus.InvalidData;
                    }
                }
                // This check also runs after the valid branch. Any failed range check above
                // therefore replaces all three words with the placeholders 32000, 32000 and 25600.
                if (this.TrackingErrorOkay != OkayStatus.ValidData)
                {
                    //not valid        
                    fLErr = 32000;
                    rLErr = 32000;
                    hErr = 25600;
                }

                IbsMessage msg = new IbsMessage();
                msg.DLC = (Byte)8;
                msg.SourceAddress = sa;
                msg.Priority = IbsPriority.Lowest;
                msg.ParameterGroupNumber = new IbsParameterGroupNumber()
                {
                    PDU_Format = 0xEF,
                    PDU_Specific = da
                };
                msg.Data = new Byte[msg.DLC];
                // Byte 0 is 0x7F, and byte 1 holds only the status in bits 4-5. The three words
                // follow little-endian on a little-endian host in bytes 2-3, 4-5 and 6-7. There is
                // no command, direction or mode in this frame.
                msg.Data[0] = 0x7F;
                msg.Data[1] = (Byte)(((Byte)TrackingErrorOkay & 0x03) << 4);
                Array.Copy(BitConverter.GetBytes(fLErr), 0, msg.Data, 2, 2);
                Array.Copy(BitConverter.GetBytes(rLErr), 0, msg.Data, 4, 2);
                Array.Copy(BitConverter.GetBytes(hErr), 0, msg.Data, 6, 2);

                return msg;
            }

        }

        // Global Switch Status (SGC Message)
		public struct GlobalSwitchStatus
		{
			private MechanicalSystemLockoutType mechanicalSystemLockoutType;
			private DigitalInputOutputStatus operatorSeatSwitch;
            private DigitalInputOutputStatus tractorAutomationResumeSwitch;
			
			public MechanicalSystemLockoutType MechanicalSystemLockout {
				get {
					return mechanicalSystemLockoutType;
				}
                set {
					mechanicalSystemLockoutType = value;
				}
			}

			public DigitalInputOutputStatus OperatorSeatSwitch {
				get {
					return operatorSeatSwitch;
				}
                set {
					operatorSeatSwitch = value;
				}
			}
			/// <summary>
			/// parsePropBMsg compares this value before and after Parse to detect the Off-to-On
			/// edge.
			/// </summary>
			public DigitalInputOutputStatus TractorAutomationResumeSwitch {
				get {
					return tractorAutomationResumeSwitch;
				}
                set {
					tractorAutomationResumeSwitch = value;
				}
			}

			/// <summary>
			/// Parse a received command
			/// </summary>
			/// <param name="message"></param>
			public void Parse (IbsMessage message)
			{
				// Byte 1 holds lockout in bits 0-1, the seat switch in 2-3 and the resume switch
				// in 6-7. Bits 4-5 are not read.
				MechanicalSystemLockout = (MechanicalSystemLockoutType) (message.Data [1] & 0x03);
				OperatorSeatSwitch = (DigitalInputOutputStatus)((message.Data[1] >> 2) & 0x03);
				TractorAutomationResumeSwitch = (DigitalInputOutputStatus)((message.Data[1] >> 6) & 0x03);
			}
		}
        #region Analog/Digital Inputs

        /// <summary>
        /// Steps of 0.1 over a raw byte, so 120 reads 12.0. The codes 0xFF and 0xFE read 0, which
        /// only NotAvailable and ErrorIndication tell apart from a true zero.
        /// </summary>
        public struct AnalogInputSignal_8Bit
        {
            public Byte RawValue;

            public float Value
            {
                get
                {
                    return NotAvailable || ErrorIndication ? 0 : (RawValue * 0.1f);
                }
            }

            public Boolean NotAvailable
            {
                get
                {
                    return RawValue == 0xFF;
                }
            }

            public Boolean ErrorIndication
            {
                get
                {
                    return RawValue == 0xFE;
                }
            }

        }

        /// <summary>
        /// Steps of 0.01; the codes 0xFFF and 0xFFE read 0. RawValue is an Int16, but
        /// InputStatusMessageS2 only stores 12-bit values from 0 to 4095.
        /// </summary>
        public struct AnalogInputSignal_12Bit
        {
            public Int16 RawValue;

            public float Value
            {
                get
                {
                    return NotAvailable || ErrorIndication ? 0 : (RawValue * 0.01f);
                }
            }

            public Boolean NotAvailable
            {
                get
                {
                    return RawValue == 0xFFF;
                }
            }

            public Boolean ErrorIndication
            {
                get
                {
                    return RawValue == 0xFFE;
                }
            }

        }

        /// <summary>
        /// Two-bit signal: 1 is true, 0 false, 2 error and 3 not available. Only 1 reads true.
        /// </summary>
        public struct DigitalInputSignal
        {
            public Byte RawValue;

            public Boolean Value
            {
                get
                {
                    return !NotAvailable && !ErrorIndication && RawValue == 1;
                }
            }

            public Boolean NotAvailable
            {
                get
                {
                    return RawValue == 3;
                }
            }

            public Boolean ErrorIndication
            {
                get
                {
                    return RawValue == 2;
                }
            }
        }
        #endregion

        /// <summary>
        /// Value holder for valve settings with no behaviour of its own.
        /// </summary>
        public struct ValveConfig
        {
            private ushort pwmFrequentie;
            private float leftMin;
            private float rightMin;
            private float leftMax;
            private float rightMax;
            private Boolean invertLeftRight;
            private float propThresholdMax;
            private float propThresholdMin;
            private Byte mininumAmp;

            public ushort PwmFrequentie
            {
                get
                {
                    return pwmFrequentie;
                }
                set
                {
                    pwmFrequentie = value;
                }
            }

            public float LeftMin
            {
                get
                {
                    return leftMin;
                }
                set
                {
                    leftMin = value;
                }
            }

            public float RightMin
            {
                get
                {
                    return rightMin;
                }
                set
                {
                    rightMin = value;
                }
            }

            public float LeftMax
            {
                get
                {
                    return leftMax;
                }
                set
                {
                    leftMax = value;
                }
            }

            public float RightMax
            {
                get
                {
                    return rightMax;
                }
                set
                {
                    rightMax = value;
                }
            }

            public bool InvertLeftRight
            {
                get
                {
                    return invertLeftRight;
                }
                set
                {
                    invertLeftRight = value;
                }
            }

            public float PropThresholdMax
            {
                get
                {
                    return propThresholdMax;
                }
                set
                {
                    propThresholdMax = value;
                }
            }

            public float PropThresholdMin
            {
                get
                {
                    return propThresholdMin;
                }
                set
                {
                    propThresholdMin = value;
                }
            }

            public byte MininumAmp
            {
                get
                {
                    return mininumAmp;
                }
                set
                {
                    mininumAmp = value;
                }
            }
        }

        /// <summary>
        /// Value holder for wheelbase and track width.
        /// </summary>
        public struct VehicleConfig
        {
            private float wheelBase;
            private float trackWidth;


            public float WheelBase
            {
                get
                {
                    return wheelBase;
                }
                set
                {
                    wheelBase = value;
                }
            }

            public float TrackWidth
            {
                get
                {
                    return trackWidth;
                }
                set
                {
                    trackWidth = value;
                }
            }
        }

        /// <summary>
        /// Value holder with public fields for tuning values.
        /// </summary>
        public struct TuningConfig
        {
            public float speed;
            public float gainP;
            public float gainPI;
            public float periodPI;
        }
        #endregion

        #region Enum
        /// <summary>
        /// Two-bit code whose values match the 2-bit slices read for switches and remote engage.
        /// </summary>
        public enum DigitalInputOutputStatus
        {
            Off = 0x00,
            On = 0x01,
            ErrorIndication = 0x02,
            NotAvailable = 0x03
        }

        /// <summary>
        /// Two-bit readiness code. Most readiness checks accept only SystemIsReady.
        /// </summary>
        public enum SteeringSystemReadinessType
        {
            SystemIsNotReady = 0x00,
            SystemIsReady = 0x01,
            ErrorIndication = 0x02,
            NotAvailable = 0x03
        }

        public enum SteeringInputPositionStatus
        {
            NotTheCorrectPosition = 0x00,
            CorrectPosition = 0x01,
            ErrorIndication = 0x02,
            NotAvailable = 0x03
        }

        /// <summary>
        /// ResetNotRequired is 0, so an all-zero status passes this part of the readiness checks.
        /// </summary>
        public enum RequestResetCommandStatus
        {
            ResetNotRequired = 0x00,
            ResetRequired = 0x01,
            ErrorIndication = 0x02,
            NotAvailable = 0x03
        }
        
        // Global Switch Status (SGC Message)
		public enum MechanicalSystemLockoutType {

			/// <summary>
			/// NotActive is 0, so a default or reset struct reads as no lockout.
			/// </summary>
			NotActive = 0x00,
			Active = 0x01,
			ErrorIndication = 0x02,
			NotAvailable = 0x03
		}



        public enum MTxxxB_ClutchPedal {
			Pressed = 0x00,
			Released = 0x01,
			ErrorIndication = 0x02,
			NotAvailable = 0x03
		}

		public enum MTxxxB_GearCorrect {
			Correct = 0x00,
			Wrong = 0x01,
			ErrorIndication = 0x02,
			NotAvailable = 0x03
		}

		/// <summary>
		/// Used is 0, so a default or reset MTxxxB status reads as steering wheel used and fails
		/// ReadyToSteer.
		/// </summary>
		public enum MTxxxB_SteeringWheel {
			Used = 0x00,
			NotUsed = 0x01,
			ErrorIndication = 0x02,
			NotAvailable = 0x03
		}

		public enum MTxxxB_RoadModes {
			NotActive = 0x00,
			Active = 0x01,
			ErrorIndication = 0x02,
			NotAvailable = 0x03
		}

		public enum MTxxxB_SystemReadiness {
			SystemIsNotReady = 0x00,
			SystemIsReady = 0x01,
			ErrorIndication = 0x02,
			NotAvailable = 0x03
		}

		/// <summary>
		/// Values of the 4-bit gearbox nibble. Only Forward lets ReadyToSteer pass.
		/// </summary>
		public enum MTxxxB_Gearbox {
			Forward = 0x00, 
			Neutral = 0x01, 
			Back = 0x02, 
			ParkingPosition = 0x03
		}

        /// <summary>
        /// Curvature steering command status
        /// </summary>

        public enum CurvatureCommandStatus
        {
            /// <summary>
            /// Steering command is off
            /// </summary>
            NotIntendedToSteer = 0x00,

            /// <summary>
            /// Steering command is on
            /// </summary>
            IntendedToSteer = 0x01,

            /// <summary>
            /// Reserved for other use
            /// </summary>
            Reserved = 0x02,

            /// <summary>
            /// Information not available
            /// </summary>
            NotAvailable = 0x03
        }
        #endregion

        #region Protocol

        /// <summary>
        /// Byte identifier for parsing incoming messages
        /// </summary>
        private enum CommandByteId
        {
            /// <summary>
            /// Values are byte 0 of 0xEF frames. OutputS0 and CalibrationCommand are written to
            /// outgoing frames, and the others are matched in parsePropAMsg.
            /// </summary>
            Configuration = 0x00,

            FendtVarioGuide = 0x05,
            
            ImplementGuidanceStatus = 0x70, //or 112

            BoardStatus = 0x80, //or 128

            InputS0 = 0x81, //or 129
            InputS2 = 0x83,

            Diagnostics = 0x84,

            OutputS0 = 0x88, //or 136

            Measurements = 0x90, //or 144

            ControllerIOStatus = 0x91,

            CalibrationCommand = 0xA0,
            CalibrationStatus = 0xA1,

            SteeringAngleStatus = 0xB0
        }

        /// <summary>
        /// Byte 1 of frames whose byte 0 is FendtVarioGuide (0x05).
        /// </summary>
        private enum CommandByteFendt
        {
            CurvatureStatus = 0x0A,
            AutoGuideStatus = 0x1A,
            WheelStatus = 0x05,
        }

        /// <summary>
        /// Byte 0 of 0xFF frames with PDU_Specific 0x3F.
        /// </summary>
        private enum CommandByteSGC
        {
            GlobalSwitchStatus = 0x01
        }
        /// <summary>
        /// Written to the low nibble of byte 1 of the calibration command.
        /// </summary>
        public enum CalibrationCommandId
        {
            Start = 0x00,
            Abort = 0x01,
            Store = 0x02
        }

        /// <summary>
        /// Only MinimumValveOutput can be parsed; any other value makes
        /// CalibrationStatusMessage.Parse throw.
        /// </summary>
        public enum CalibrationSequenceId
        {
            MinimumValveOutput = 0x00,
            Reserved = 0x01
        }

        /// <summary>
        /// Read from the low nibble of byte 1 of the calibration status frame.
        /// </summary>
        public enum CalibrationStatus
        {
            Idle = 0x00,
            Failed = 0x01,
            Passed = 0x02,
            Running = 0x03,
        }

        /// <summary>
        /// Normal is 0, and the following names take 1 to 5. Error is 0xFF, and
        /// EcuStatusMessage.Status also returns it after a heartbeat timeout.
        /// </summary>
        public enum RunStatus
        {
            Normal = 0x00, Calibration, CalibrationFailed, ManualControl, NoPartnerLink, Resetting, Error = 0xFF
        }

        /// <summary>
        /// Pwm is 0, Dac 1 and OnOff 2.
        /// </summary>
        public enum ValveSteeringType
        {
            Pwm = 0x00, Dac, OnOff
        }

        /// <summary>
        /// None, value 6, is what SteerDetectionSensor returns when the parameter lookup fails.
        /// </summary>
        public enum SteerDetectionSensorType
        {
            AtosMap160 = 0x00, SauerDanfossMBS = 0x01, AgroHytosPSC = 0x02, PulseEncoder = 0x03, PwmEncoder = 0x04, FootPedal = 0x05, None = 0x06
        }

        /// <summary>
        /// Debug is 0, and the rest run from 1 to 8 in order. DiagnosticMessage.Parse has no case
        /// for Debug, so it gets the unknown text.
        /// </summary>
        public enum DiagnosticMessageId
        {
           Debug = 0x00, VoltageFailure, UserInteraction, Watchdog, ConfigurationChange, InputPositionError, MechanicalSystemLock, CalibrationStarted, SteerSensorNotReady
        }

        /// <summary>
        /// Implicit members continue from the previous explicit value: SteerInput1AdcFactor is 329,
        /// SteerDetectionType 336, StuType 342 and WheelSteeringType 385. SteerControllerType is
        /// set to 388 directly.
        /// </summary>
        public enum ParameterId
        {
            ValveOutPwmFreq = 306, ValveOutMinLeft, ValveOutMinRight, ValveOutMaxLeft, ValveOutMaxRight, ValveOutInvert, SensorLeftValue, SensorRightValue,
            SensorCenterValue, SensorPosition, SteerWheelBase, SteerTrackWidth, SteerExternalButton, SteerPidPropGain, SteerPidIntGain, SteerPidDifGain,
            SteerPidIntMax, SteerPidIntMin, SteerDitherFrequency, SteerDitherAmplitude, SteerMaxSteerAngle, SteerEnable5VOutput, SteerInput1Type,
            SteerInput1AdcFactor, SteerInput2Type, SteerInput2AdcFactor, SteerInput3Type, SteerInput3AdcFactor, SteerInput4Type, SteerInput4AdcFactor,
            SteerDetectionType, SteerDetectionThreshold,
            
            ValveSteeringType = 341, StuType, HasSensor, HasAutoCenter,
            
            SampleDistance = 345, PulseLength, OffTrackErrorMin, OffTrackErrorMax,

            LineControlP = 351, LineControlI, LineControlD, LineControlIMax, LineControlIMin, EhvUserGain, EhvDealerGain, LineUserGain,
            LineDealerGain,
            
            AutoCenterOnManualRelease = 360, MinimumWidth, MaximumWidth, AutoCenterWidth, DesiredWidth, MinimumUserWidth, MaximumUserWidth,
            
            /// <summary>
            /// FirstFurrowCorrection2 is set to 401 and HasPloughDirectionSensor is set back to
            /// 368. The members after it therefore count on from 368: LockOnTrack is 369 and
            /// PloughDirection 371.
            /// </summary>
            FirstFurrowCorrection = 367, FirstFurrowCorrection2 = 401, HasPloughDirectionSensor = 368, LockOnTrack, InvertPloughDirection, PloughDirection,
            
            RearSensorLeftValue = 380, RearSensorRightValue, RearSensorCenterValue, RearSensorPosition, MaxSteerAngleRear, WheelSteeringType,
            
            SteerControllerType = 388, SteerAtZeroSpeed = 390,
        }

        /// <summary>
        /// Default is 0. Any other value lets the FOURWHEEL application count as a four-wheel
        /// steering controller.
        /// </summary>
        public enum WheelSteeringType
        {
            Default = 0x00,
            Vredo, Xerion, Terragator
        }
        #endregion
    }
}
