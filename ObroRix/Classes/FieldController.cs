/*
 * Keeps the active field, operation and reference line for a vehicle guidance system and turns
 * vehicle positions into guidance outputs once per Update cycle. Update does work only after
 * Initialize, and only while a reference line and a valid operation exist. It feeds the tractor or
 * implement position to the straight, curve or contour guidance object for the operation mode and
 * stores the resulting off-track errors and headings. It then picks the active swath, runs
 * in-field and headland zone detection, raises point-of-interest warnings and records a coverage
 * sample. Swaths are offset copies of the reference line that a BackgroundWorker builds around the
 * vehicle and hands to the OpenGL layer; two flags keep one run at a time and replay a reset
 * requested mid-run. Headlands are closed polygons built from an offset reference line, joined at
 * corners with neighbouring headlands and mirrored by index in an OpenGL list.
 */
namespace ObroRix.Classes
{
    using OpenTK;
    using Mivatix.Common;
    using Mivatix.Crs;
    using Mivatix.Field;
    using Mivatix.Gfx;
    using Mivatix.Nav;
    using Mivatix.Reg;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;

    public class FieldController
    {
        /// <summary>
        /// Set only by Initialize; until then Update takes its invalid branch, zeroes the outputs
        /// and returns false.
        /// </summary>
        private bool isInitialised;
        /// <summary>
        /// Backing field for ReferenceLine. Clear nulls it directly, so the property setter's
        /// orientation update and swath reset do not run at that point.
        /// </summary>
        private Cartesian[] _referenceLine;
        /// <summary>
        /// -2000000 marks "no active swath". DoWork writes this field directly on the worker
        /// thread, and RunWorkerCompleted later pushes the value through the ActiveSwathNumber
        /// setter so the OpenGL state and the event follow.
        /// </summary>
        private int _activeSwathNumber;
        /// <summary>
        /// Set by DoWork when sprayer swaths were generated in the last run; OnActiveSwathChanged
        /// reads it to choose how IsSprayerSwath is decided.
        /// </summary>
        private bool _hasActiveSprayerSwath;
        /// <summary>
        /// Sprayer swath number chosen by DoWork as nearest to the centre swath of its range; only
        /// meaningful while _hasActiveSprayerSwath is true.
        /// </summary>
        private int _activeSprayerSwathNumber;
        /// <summary>
        /// Lets CheckSwathLimits log an out-of-range swath number only once per run of such
        /// results; it is cleared again as soon as a number is back within range.
        /// </summary>
        private bool flgExceedingRangeWarning;
        /// <summary>
        /// Records a swath reset that was requested while the worker was busy; RunWorkerCompleted
        /// consumes it and calls resetSwaths once more.
        /// </summary>
        private bool flgResetSwathsAgain;
        /// <summary>
        /// Set just before RunWorkerAsync and cleared in RunWorkerCompleted, so it also covers the
        /// gap between the end of DoWork and the completion handler. Callers check it to avoid
        /// starting the BackgroundWorker while a run is pending, since RunWorkerAsync throws when
        /// the worker is busy.
        /// </summary>
        private bool flgSwathWorkerIsActive;
        /// <summary>
        /// Scratch value written by the three look-ahead calculators; calcTractorPNP copies it into
        /// ActualLookAheadDistanceMain right after each call.
        /// </summary>
        private float actualLookAheadDistance;
        /// <summary>
        /// Inclusive bounds on swath numbers, ±999 by default after Initialize and
        /// OnActiveOperationChanged. Update narrows them from SwathLimit, and addSwathToList
        /// narrows them for contours whose offset polygon no longer matches the field direction.
        /// </summary>
        private int swathUpperLimit;
        private int swathLowerLimit;
        /// <summary>
        /// Rebuilt by OnActiveOperationChanged with one entry per ActiveOperation.SprayerOffsets
        /// element, in ascending order. The swath and sprayer calculations scan it for the last
        /// entry whose threshold does not exceed their value.
        /// </summary>
        private SprayerOffsetInfo[] sprayerOffsetTable;
        private readonly Controller appController;
        private readonly CurveGuidance curveGuidance;
        private readonly ContourGuidance contourGuidance;
        private readonly StraightGuidance straightGuidance;
        /// <summary>
        /// Builds swaths off the calling thread; DoWork receives a list of lower bound, upper bound
        /// and centre swath number in that order.
        /// </summary>
        private readonly BackgroundWorker addSwathWorker;
        /// <summary>
        /// Holds coverage samples for the active field; fed by updateCoverage each valid Update and
        /// saved by Clear.
        /// </summary>
        private readonly Mivatix.Cov.CoverageManager covManager;
        public HeadlandDetector InHeadlandDetection;
        public InFieldDetector InFieldDetection;
        /// <summary>
        /// Raised by updatePoiWarnings with the PointObject that crossed its warning distance as
        /// sender.
        /// </summary>
        public event EventHandler PointOfInterestWarning;
        /// <summary>
        /// Raised from the ActiveSwathNumber setter after each change, including a change to the
        /// no-swath marker. The constructor subscribes OnActiveSwathChanged to it, so the guidance
        /// objects always receive the new ActiveSwath.
        /// </summary>
        public event OnActiveSwathChangedEventHandler ActiveSwathChanged;
        public delegate void OnActiveSwathChangedEventHandler(int swathNumber);

        public int ActiveSwathNumber
        {
            get
            {
                return _activeSwathNumber;
            }
            set
            {
                // Setting the no-swath marker when it is already set returns early without raising
                // ActiveSwathChanged. Setting the same real number again still runs the full path
                // and raises the event.
                if ((_activeSwathNumber == -2000000 && value == -2000000))
                {
                    return;
                }
                // Clears the highlight of the previously active swath in the OpenGL swath list
                // before switching. A swath that is no longer in the list gives index -1 and is
                // skipped.
                if ((_activeSwathNumber != -2000000))
                {
                    int swathIndex = appController.OrOpenGL.GetSwathIndex(_activeSwathNumber);
                    if ((swathIndex != -1))
                    {
                        appController.OrOpenGL.SetSwathActiveState(swathIndex, false);
                    }
                }
                if ((value == -2000000))
                {
                    _activeSwathNumber = -2000000;
                    this.ActiveSwath = null;
                }
                else
                {
                    _activeSwathNumber = value;
                    int swathIndex = appController.OrOpenGL.GetSwathIndex(_activeSwathNumber);
                    if ((swathIndex != -1))
                    {
                        appController.OrOpenGL.SetSwathActiveState(swathIndex, true);
                        // Copies the swath's OpenGL points into Cartesian form for the guidance
                        // objects; Z stays at its default because the OpenGL list holds only X and
                        // Y.
                        PointF[] swathCoordinates = appController.OrOpenGL.GetSwathCoordinates(swathIndex);
                        ActiveSwath = new Mivatix.Crs.Cartesian[swathCoordinates.Length];
                        int i = 0;
                        while (i < swathCoordinates.Length)
                        {
                            ActiveSwath[i] = new Mivatix.Crs.Cartesian { X = swathCoordinates[i].X, Y = swathCoordinates[i].Y };
                            i++;
                        }
                    }
                    else
                    {
                        // Reached when the requested swath has not been added to the OpenGL list,
                        // for example while the worker is still building it. The log records the
                        // number and whether the worker is busy, and the state falls back to no
                        // active swath.
                        string errorMsg = string.Format("Error getting swath coordinates from OpenGL ({0}): {1}", _activeSwathNumber, addSwathWorker.IsBusy);
                        appController.OrDebug.Write(errorMsg);
                        if (appController.OrOpenGL.SwathList.Count == 0)
                        {
                            appController.OrDebug.Write("Swathlist is empty");
                        }
                        ActiveSwath = null;
                        _activeSwathNumber = -2000000;
                    }
                }
                // Handlers get the stored number, which after a failed lookup is the no-swath
                // marker rather than the value that was requested.
                if ((this.ActiveSwathChanged != null))
                {
                    this.ActiveSwathChanged(ActiveSwathNumber);
                }
            }
        }
        public FieldObject ActiveField { get; set; }
        public OperationInfo ActiveOperation { get; private set; }
        /// <summary>
        /// Setting this property updates FieldOrientation and rebuilds all swaths, so assigning it
        /// is comparatively expensive.
        /// </summary>
        public Cartesian[] ReferenceLine
        {
            get
            {
                return _referenceLine;
            }
            set
            {
                _referenceLine = value;
                // In straight mode the heading of the first two points defines FieldOrientation,
                // so a straight reference line needs at least two points. The null check comes
                // first, so ActiveOperation is consulted only for a non-null line.
                if (((ReferenceLine != null) && (ActiveOperation.OperationMode == FieldType.Straight)))
                {
                    FieldOrientation = CrsDefs.LineHeading(ReferenceLine[0], ReferenceLine[1]);
                }
                else
                {
                    FieldOrientation = 0D;
                }
                // Runs on every assignment, including null; with a null line resetSwaths only
                // clears the OpenGL swaths and sets the no-swath marker.
                resetSwaths();
            }
        }
        public Cartesian[] ActiveSwath { get; private set; }

        /// <summary>
        /// Wires the guidance objects, the swath worker and the event handlers. The OpenGL layer
        /// must already be reachable through the controller.
        /// </summary>
        public FieldController(Controller controller)
        {
            appController = controller;
            ActiveField = new FieldObject();
            ActiveOperation = new OperationInfo();
            // Each operation change rebuilds the sprayer offset table and resets the swaths
            // through OnActiveOperationChanged.
            ActiveOperation.OperationChanged += new OperationInfo.OperationEventHandler(OnActiveOperationChanged);
            // Runs through the setter while the backing field is still 0, so it asks OpenGL to
            // clear swath 0's active state. OnActiveSwathChanged is subscribed only at the end of
            // the constructor, so no guidance object is touched here.
            ActiveSwathNumber = -2000000;
            straightGuidance = new StraightGuidance();
            contourGuidance = new ContourGuidance();
            // Both curve and contour guidance report nearest-line changes to the same handler,
            // which may reset steering PID controllers.
            contourGuidance.ContourIndexChanged += new NearestLineIndexChangedEventHandler(OnNearestLineIndexChanged);
            curveGuidance = new CurveGuidance();
            curveGuidance.CurveIndexChanged += new NearestLineIndexChangedEventHandler(OnNearestLineIndexChanged); 
            BackgroundWorker addSwathWorker = new BackgroundWorker();
            addSwathWorker.WorkerSupportsCancellation = true;
            this.addSwathWorker = addSwathWorker;
            // DoWork builds the swath geometry; RunWorkerCompleted clears the busy flag and
            // publishes the resulting active swath number.
            addSwathWorker.DoWork += new DoWorkEventHandler(addSwathWorker_DoWork);
            addSwathWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(addSwathWorker_RunWorkerCompleted);
            InFieldDetection = new InFieldDetector();
            InHeadlandDetection = new HeadlandDetector();
            covManager = new Mivatix.Cov.CoverageManager();
            // Self-subscription that forwards each new ActiveSwath to the guidance object for the
            // current mode and recomputes IsSprayerSwath.
            ActiveSwathChanged += new OnActiveSwathChangedEventHandler(OnActiveSwathChanged);
        }

        /// <summary>
        /// Signed lateral distance from the chosen vehicle reference point to the reference line;
        /// calcSwathNumber turns it into a swath number. It requires a non-null ReferenceLine, and
        /// its callers run only when InValid is false.
        /// </summary>
        public float ReferenceLineOffset_Main
        {
            get
            {
                double offset;
                Cartesian dRP;
                // Picks the reference point with the same rule as updateOffTrackError and
                // calcSwathNumberLF. With implement-only guidance it uses the rear implement NRP;
                // otherwise OfftrackErrorReference 1 selects the tractor DRP, 2 selects FrontDRP
                // and any other value selects NRP.
                if ((appController.OrVehicles.IsImplementGuidanceOnly))
                {
                    dRP = appController.OrVehicles.myRearImplement.NRP;
                }
                else
                {
                    switch (appController.OrSettings.ActiveMachine.OfftrackErrorReference)
                    {
                    case 1:
                        dRP = appController.OrVehicles.myTractor.DRP;
                        break;
                    case 2:
                        dRP = appController.OrVehicles.myTractor.FrontDRP;
                        break;
                    default:
                        dRP = appController.OrVehicles.myTractor.NRP;
                        break;
                    }
                }
                switch (ActiveOperation.OperationMode)
                {
                // Straight mode measures against the segment through the first two points only;
                // any further points are ignored.
                case FieldType.Straight:
                    offset = CrsDefs.SignedDistanceToLineSegment(dRP, ReferenceLine[0], ReferenceLine[1]);
                    break;
                case FieldType.Curve:
                    offset = CrsDefs.SignedDistanceToPolyline(ReferenceLine, dRP);
                    break;
                case FieldType.Contour:
                    offset = CrsDefs.SignedDistanceToPolygon(ReferenceLine, dRP);
                    break;
                default:
                    // Modes other than the three guidance shapes report no offset.
                    offset = 0;
                    break;
                }
                return Convert.ToSingle(offset);
            }
        }
        /// <summary>
        /// Same distance as ReferenceLineOffset_Main but always measured from the rear implement
        /// DRP, whatever guidance type or reference setting is active.
        /// </summary>
        public float ReferenceLineOffset_Aux1
        {
            get
            {
                double offset;
                Cartesian dRP = appController.OrVehicles.myRearImplement.DRP;
                switch (ActiveOperation.OperationMode)
                {
                case FieldType.Straight:
                    offset = CrsDefs.SignedDistanceToLineSegment(dRP, ReferenceLine[0], ReferenceLine[1]);
                    break;
                case FieldType.Curve:
                    offset = CrsDefs.SignedDistanceToPolyline(ReferenceLine, dRP);
                    break;
                case FieldType.Contour:
                    offset = CrsDefs.SignedDistanceToPolygon(ReferenceLine, dRP);
                    break;
                default:
                    offset = 0;
                    break;
                }
                return Convert.ToSingle(offset);
            }
        }
        /// <summary>
        /// Travel direction relative to the line, taken from the Main update. outOfSwathBounds uses
        /// it to flip the error sign, and each coverage sample logs it.
        /// </summary>
        public bool AtoB { get; private set; }
        public bool InField { get; private set; }
        /// <summary>
        /// Heading of the first reference segment in straight mode, otherwise 0; set only by the
        /// ReferenceLine setter.
        /// </summary>
        public double FieldOrientation { get; private set; }
        /// <summary>
        /// Updated by updateOffTrackError on each valid Update and zeroed by the invalid branch.
        /// Heading 1 is scaled by OffTrackHeadingScale, while headings 2 and 3 are converted from
        /// radians to degrees.
        /// </summary>
        public float OffTrackError1_Main { get; private set; }
        public float OffTrackError2_Main { get; private set; }
        public float OffTrackError3_Main { get; private set; }
        public float OffTrackError4_Main { get; private set; }
        public float OffTrackHeading1_Main { get; private set; }
        public float OffTrackHeading2_Main { get; private set; }
        public float OffTrackHeading3_Main { get; private set; }
        public float OffTrackError1_Aux1 { get; private set; }
        public float OffTrackError2_Aux1 { get; private set; }
        public float OffTrackHeading1_Aux1 { get; private set; }
        public float OffTrackHeading2_Aux1 { get; private set; }
        public float OffTrackHeading3_Aux1 { get; private set; }
        public float ActualLookAheadDistanceMain { get; private set; }
        public float ActualLookAheadDistanceAux1 { get; private set; }
        /// <summary>
        /// ValidData only when the Main error and heading stay within the limits checked in
        /// updateOffTrackError; InvalidData otherwise and while Update is invalid.
        /// </summary>
        public OkayStatus TrackingErrorStatus_Main { get; private set; }
        public OkayStatus TrackingErrorStatus_Aux1 { get; private set; }
        /// <summary>
        /// When true, a change of nearest curve or contour line resets the PID of the matching
        /// steering controller.
        /// </summary>
        public bool ResetControllerOnEvent { get; set; }
        /// <summary>
        /// Multiplier applied to OffTrackHeading1 for both antennas; Initialize sets it to 1.
        /// </summary>
        public float OffTrackHeadingScale { get; set; }

        /// <summary>
        /// True once the field has at least one reference line; updateInFieldDetection requires it
        /// together with a contour.
        /// </summary>
        public bool HasField
        {
            get
            {
                return ActiveField.ReferenceLines != null && ActiveField.ReferenceLines.Count > 0;
            }
        }

        /// <summary>
        /// Settable flag that nothing in this class reads.
        /// </summary>
        public bool IsScuField { get; set; }

        /// <summary>
        /// Whether the active swath coincides with a sprayer swath; recomputed by
        /// OnActiveSwathChanged.
        /// </summary>
        public bool IsSprayerSwath { get; private set; }

        /// <summary>
        /// True when there is no reference line or the operation reports itself invalid. It gates
        /// Update's main branch and resetSwaths' rebuild.
        /// </summary>
        private bool InValid
        {
            get
            {
                if ((ReferenceLine == null))
                {
                    return (true);
                }
                else if ((ActiveOperation.InValid))
                {
                    return (true);
                }
                else
                {
                    return (false);
                }
            }
        }

        /// <summary>
        /// Sets default scale, reset behaviour and the ±999 swath limits, then enables Update. With
        /// dual-axle main guidance it also forces OfftrackErrorReference to 1 in the machine
        /// settings, so every reference-point switch uses the tractor DRP.
        /// </summary>
        public void Initialize()
        {
            OffTrackHeadingScale = 1f;
            ResetControllerOnEvent = true;
            swathLowerLimit = -999;
            this.swathUpperLimit = 999;
            if (appController.OrSettings.ActiveMachine.Guidance.Main == GuidanceType.DualAxleSteering)
            {
                appController.OrSettings.ActiveMachine.OfftrackErrorReference = 1;
            }
            isInitialised = true;
        }
        /// <summary>
        /// Logs how many swath worker runs happened and their mean and longest duration in
        /// milliseconds.
        /// </summary>
        public void Terminate()
        {
            appController.OrDebug.Write(string.Format("Swath background worker stats:{0}|{1:F0}|{2:F0}", statCount, statMean, statMax));
        }
        /// <summary>
        /// One guidance cycle; returns true when outputs were computed and false when they were
        /// zeroed.
        /// </summary>
        public bool Update()
        {
            if ((this.isInitialised && !InValid))
            {
                // A positive SwathLimit allows swaths 0 to limit-1 and a negative one allows
                // limit+1 to 0; for example 5 gives 0..4 and -5 gives -4..0. Zero keeps the
                // current limits, and contour mode is excluded because its limits are set by the
                // direction check in addSwathToList.
                if ((ActiveOperation.SwathLimit != 0 && ActiveOperation.OperationMode != FieldType.Contour))
                {
                    if (ActiveOperation.SwathLimit > 0)
                    {
                        this.swathLowerLimit = 0;
                        this.swathUpperLimit = ActiveOperation.SwathLimit - 1;
                    }
                    else
                    {
                        this.swathLowerLimit = ActiveOperation.SwathLimit + 1;
                        this.swathUpperLimit = 0;
                    }
                }
                // Main must be computed before updateActiveSwath, which reads OffTrackError1_Main
                // and AtoB from this cycle.
                updateOffTrackError(AntennaType.Main);
                if (appController.OrNavigation.TypeOfAux1 != GuidanceType.None || appController.OrNavigation.TypeOfAux1 == GuidanceType.DrainSteering || appController.OrNavigation.TypeOfMain == GuidanceType.DualAxleSteering)
                {
                    // The Aux1 antenna is also computed for dual-axle main guidance, whose Main
                    // error is taken from it next.
                    updateOffTrackError(AntennaType.Aux1);
                }
                if ((appController.OrNavigation.TypeOfMain == GuidanceType.DualAxleSteering))
                {
                    // With dual-axle steering only the first Main error is replaced by the Aux1
                    // value; the other Main errors and headings keep their own results.
                    OffTrackError1_Main = OffTrackError1_Aux1;
                }
                // While LockOnTrack is set the active swath is frozen, even if the vehicle drifts
                // into a neighbouring swath.
                if ((!appController.OrNavigation.LockOnTrack))
                {
                    updateActiveSwath();
                }
                // In-field detection runs before updateCoverage, which uses the freshly computed
                // InField to decide whether to record.
                updateInFieldDetection();
                updateHeadlandDetection();
                updatePoiWarnings();
                updateCoverage();
                return true;
            }
            else
            {
                // Zeroes the outputs and marks both statuses invalid so steering consumers get no
                // guidance; no detection, warning or coverage step runs in this branch.
                InField = false;
                TrackingErrorStatus_Main = OkayStatus.InvalidData;
                OffTrackError1_Main = 0;
                OffTrackError2_Main = 0;
                OffTrackHeading1_Main = 0;
                OffTrackHeading2_Main = 0;
                OffTrackHeading3_Main = 0;
                TrackingErrorStatus_Main = OkayStatus.InvalidData;
                OffTrackError1_Aux1 = 0;
                OffTrackError2_Aux1 = 0;
                OffTrackHeading1_Aux1 = 0;
                OffTrackHeading2_Aux1 = 0;
                OffTrackHeading3_Aux1 = 0;
                TrackingErrorStatus_Aux1 = OkayStatus.InvalidData;
                return false;
            }
        }
        /// <summary>
        /// Saves and closes the active field. Point-of-interest updates are saved before
        /// ActiveField is replaced, and coverage is saved before the OpenGL coverage is cleared.
        /// The OpenGL lists are emptied last.
        /// </summary>
        public void Clear()
        {
            appController.OrDebug.Write("Clear active field and operation:");
            ActiveField.UpdateLastTimeUsed();
            if (ActiveField.HasPoiUpdates)
            {
                ActiveField.SavePointsOfInterest();
            }
            ActiveField = new FieldObject();
            ActiveOperation.Clear();
            // Runs while _referenceLine still holds the old line; the line is then nulled through
            // the field so the setter's second reset is avoided.
            resetSwaths();
            _referenceLine = null;
            appController.OrDebug.Write("1/3: Clearing headlands...");
            ClearHeadlands();
            appController.OrDebug.Write("2/3: Saving coverage data...");
            saveCoverage();
            appController.OrDebug.Write("3/3: Cleaning OpenGL objects...");
            appController.OrOpenGL.ClearCoverage();
            appController.OrOpenGL.PoiMarkers.Clear();
            appController.OrOpenGL.PolylineList.Clear();
            appController.OrOpenGL.MiniGisPlots.Clear();
            appController.OrOpenGL.PartFieldList.Clear();
            appController.OrOpenGL.LocationMarkers.Clear();
            appController.OrOpenGL.GuidanceLineList.Clear();
        }
        /// <summary>
        /// Builds a unique .kml path. The name is lower-cased with spaces turned into underscores,
        /// and names shorter than three characters get a "field_" prefix. If the file exists, _1,
        /// _2 and so on are appended until a free name is found. For example, "My Field" becomes
        /// my_field.kml, or my_field_1.kml when that file exists, and "ab" becomes field_ab.kml.
        /// </summary>
        public string GenerateKmlFilePath(string name, string folder)
        {
            name = name.ToLower().Replace(" ", "_");
            if ((name.Length < 3))
            {
                name = "field_" + name;
            }
            string filePath = Path.Combine(folder, name + ".kml");
            if (File.Exists(filePath))
            {
                int copyId = 0;
                do
                {
                    filePath = Path.Combine(folder, string.Format("{0}_{1}.kml", name, ++copyId));
                } while (File.Exists(filePath));
            }
            return (filePath);
        }
        /// <summary>
        /// Lateral offset of the active swath relative to the operation Offset. With the pattern
        /// off, swath 3 and machine width 6, calcSwathOffset gives Offset+18, so 18 is returned.
        /// </summary>
        public float CreateSprayerSwathOffset()
        {
            float swathOffset = 0;
            bool isSprayer = false;
            calcSwathOffset(ActiveSwathNumber, ref swathOffset, ref isSprayer);
            return (swathOffset - ActiveOperation.Offset);
        }
        /// <summary>
        /// Computes errors for one antenna. It chooses a position and heading, runs the guidance
        /// object for the operation mode, and copies its results into the Main or Aux1 properties
        /// with a status check. For Main it also pushes the carrot point and, in straight mode, the
        /// line-acquisition path to OpenGL.
        /// </summary>
        private void updateOffTrackError(AntennaType antenna)
        {
            bool atoB = false;
            double offTrackError;
            double offTrackError2;
            double offTrackError3 = 0;
            double offTrackHeading;
            double offTrackHeading2 = 0;
            double offTrackHeading3 = 0;
            bool reverse = appController.OrVehicles.Reverse;
            float speed = appController.OrVehicles.Speed;
            float headingTT;
            Cartesian currentPosition;
            Cartesian currentPositionMain;
            int lineAcquistionAttenuation;
            // Aux1 and implement-only guidance use the tractor NRPaux when the main type is drain,
            // ISOBUS drain or dual-axle steering, and the rear implement NRP otherwise.
            if ((antenna == AntennaType.Aux1 || appController.OrVehicles.IsImplementGuidanceOnly))
            {
                if ((appController.OrNavigation.TypeOfMain == GuidanceType.DrainSteering || appController.OrNavigation.TypeOfMain == GuidanceType.IsobusSteeringDrain || appController.OrNavigation.TypeOfMain == GuidanceType.DualAxleSteering))
                {
                    headingTT = appController.OrVehicles.myTractor.Yaw;
                    currentPosition = appController.OrVehicles.myTractor.NRPaux;
                }
                else
                {
                    headingTT = appController.OrVehicles.myRearImplement.Yaw;
                    currentPosition = appController.OrVehicles.myRearImplement.NRP;
                }
                // No look-ahead is applied on this path, so the guidance objects receive the same
                // point twice.
                currentPositionMain = currentPosition;
                lineAcquistionAttenuation = appController.OrNavigation.LineAcquisitionAttenuationImplement;
            }
            else
            {
                headingTT = appController.OrVehicles.myTractor.Yaw;
                switch (appController.OrSettings.ActiveMachine.OfftrackErrorReference)
                {
                case 1:
                    currentPosition = appController.OrVehicles.myTractor.DRP;
                    break;
                case 2:
                    currentPosition = appController.OrVehicles.myTractor.FrontDRP;
                    break;
                default:
                    currentPosition = appController.OrVehicles.myTractor.NRP;
                    break;
                }
                lineAcquistionAttenuation = appController.OrNavigation.LineAcquisitionAttenuationTractor;
                // Main guidance gets a look-ahead point derived from the tractor NRP, whichever
                // reference point OfftrackErrorReference selected for the error itself.
                currentPositionMain = calcTractorPNP(appController.OrVehicles.myTractor.NRP);
            }
            switch (ActiveOperation.OperationMode)
            {
            case FieldType.Straight:
                // Only straight guidance receives speed, reverse and line-acquisition attenuation;
                // curve and contour guidance get the heading alone.
                straightGuidance.Speed = speed;
                straightGuidance.Heading = headingTT;
                straightGuidance.Reverse = reverse;
                straightGuidance.LineAcquisitionAttenuation = lineAcquistionAttenuation;
                // Straight guidance takes the antenna type itself; curve and contour take a bool
                // that is true for Main.
                straightGuidance.Update(currentPosition, currentPositionMain, antenna);
                offTrackError = straightGuidance.OffTrackError;
                offTrackError2 = straightGuidance.OffTrackError2;
                offTrackError3 = straightGuidance.OffTrackError3;
                offTrackHeading = straightGuidance.OffTrackHeading;
                offTrackHeading2 = straightGuidance.OffTrackHeading2;
                offTrackHeading3 = straightGuidance.OffTrackHeading3;
                atoB = straightGuidance.AtoB;
                if ((antenna == AntennaType.Main))
                {
                    appController.OrOpenGL.UpdateLineAcquisitionPath(straightGuidance.LineAcquistionPathMain);
                    appController.OrOpenGL.VehNavPos.X = Convert.ToSingle(straightGuidance.CarrotPos.X);
                    appController.OrOpenGL.VehNavPos.Y = Convert.ToSingle(straightGuidance.CarrotPos.Y);
                    appController.OrOpenGL.VehNavPosProj.X = Convert.ToSingle(straightGuidance.CarrotPosProj.X);
                    appController.OrOpenGL.VehNavPosProj.Y = Convert.ToSingle(straightGuidance.CarrotPosProj.Y);
                }
                break;
            case FieldType.Curve:
                curveGuidance.Heading = headingTT;
                curveGuidance.Update(currentPosition, currentPositionMain, antenna == AntennaType.Main);
                offTrackError = curveGuidance.OffTrackError;
                // Curve and contour report no third error or second heading, so those values stay
                // 0 in the outputs.
                offTrackError2 = curveGuidance.OffTrackError2;
                offTrackHeading = curveGuidance.OffTrackHeading;
                offTrackHeading3 = curveGuidance.OffTrackHeading3;
                atoB = curveGuidance.AtoB;
                if ((antenna == AntennaType.Main))
                {
                    appController.OrOpenGL.VehNavPos.X = Convert.ToSingle(curveGuidance.CarrotPos.X);
                    appController.OrOpenGL.VehNavPos.Y = Convert.ToSingle(curveGuidance.CarrotPos.Y);
                    appController.OrOpenGL.VehNavPosProj.X = Convert.ToSingle(curveGuidance.CarrotPosProj.X);
                    appController.OrOpenGL.VehNavPosProj.Y = Convert.ToSingle(curveGuidance.CarrotPosProj.Y);
                }
                break;
            case FieldType.Contour:
                contourGuidance.Heading = headingTT;
                contourGuidance.Update(currentPosition, currentPositionMain, antenna == AntennaType.Main);
                offTrackError = contourGuidance.OffTrackError;
                offTrackError2 = contourGuidance.OffTrackError2;
                offTrackHeading = contourGuidance.OffTrackHeading;
                offTrackHeading3 = contourGuidance.OffTrackHeading3;
                atoB = contourGuidance.AtoB;
                if ((antenna == AntennaType.Main))
                {
                    appController.OrOpenGL.VehNavPos.X = Convert.ToSingle(contourGuidance.CarrotPos.X);
                    appController.OrOpenGL.VehNavPos.Y = Convert.ToSingle(contourGuidance.CarrotPos.Y);
                    appController.OrOpenGL.VehNavPosProj.X = Convert.ToSingle(contourGuidance.CarrotPosProj.X);
                    appController.OrOpenGL.VehNavPosProj.Y = Convert.ToSingle(contourGuidance.CarrotPosProj.Y);
                }
                break;
            default:
                // Unknown modes produce zero errors and headings, and AtoB becomes false.
                offTrackError = 0;
                offTrackError2 = 0;
                offTrackError3 = 0;
                offTrackHeading = 0;
                break;
            }
            if ((antenna == AntennaType.Main))
            {
                OffTrackError1_Main = Convert.ToSingle(offTrackError);
                OffTrackError2_Main = Convert.ToSingle(offTrackError2);
                OffTrackError3_Main = Convert.ToSingle(offTrackError3);
                OffTrackHeading1_Main = OffTrackHeadingScale * Convert.ToSingle(offTrackHeading);
                // The guidance objects return headings 2 and 3 in radians and these are stored in
                // degrees; heading 1 is only scaled by OffTrackHeadingScale.
                OffTrackHeading2_Main = Convert.ToSingle(offTrackHeading2 * (180 / System.Math.PI));
                OffTrackHeading3_Main = Convert.ToSingle(offTrackHeading3 * (180 / System.Math.PI));
                AtoB = atoB;
                // Main is valid when the second error is within 40% of the machine width and
                // heading 3 is within 80 degrees. For a width of 6 the error limit is 2.4.
                if ((System.Math.Abs(OffTrackError2_Main) <= (0.4 * ActiveOperation.MachineWidth) && System.Math.Abs(OffTrackHeading3_Main) <= 80))
                {
                    TrackingErrorStatus_Main = OkayStatus.ValidData;
                }
                else
                {
                    TrackingErrorStatus_Main = OkayStatus.InvalidData;
                }
            }
            else
            {
                OffTrackError1_Aux1 = Convert.ToSingle(offTrackError);
                OffTrackError2_Aux1 = Convert.ToSingle(offTrackError2);
                OffTrackHeading1_Aux1 = OffTrackHeadingScale * Convert.ToSingle(offTrackHeading);
                OffTrackHeading2_Aux1 = Convert.ToSingle(offTrackHeading2 * (180 / System.Math.PI));
                OffTrackHeading3_Aux1 = Convert.ToSingle( offTrackHeading3 * (180 / System.Math.PI));
                // Aux1 checks its first error, not its second, against the same 40% width and 80
                // degree limits.
                if ((System.Math.Abs(OffTrackError1_Aux1) <= (0.4 * ActiveOperation.MachineWidth) && System.Math.Abs(OffTrackHeading3_Aux1) <= 80))
                {
                    TrackingErrorStatus_Aux1 = OkayStatus.ValidData;
                }
                else
                {
                    TrackingErrorStatus_Aux1 = OkayStatus.InvalidData;
                }
            }
        }
        /// <summary>
        /// Keeps the active swath in step with the vehicle. Guidance-line mode picks the nearest
        /// predefined line synchronously. Otherwise the swath is recalculated only after the
        /// vehicle has left the current swath's band, and the new active number is set when the
        /// worker finishes.
        /// </summary>
        private void updateActiveSwath()
        {
            if ((ActiveOperation.IsGuidanceLine))
            {
                int swathNumber = calcSwathNumberLF();
                if ((swathNumber != ActiveSwathNumber))
                {
                    ActiveSwathNumber = swathNumber;
                }
            }
            else
            {
                // The no-swath marker also counts as out of bounds, so the first valid cycle after
                // a reset starts a search.
                if ((outOfSwathBounds(ActiveSwathNumber, OffTrackError1_Main)))
                {
                    int swathNumber = calcSwathNumber(ReferenceLineOffset_Main);
                    // The old swath's highlight is removed at once, before the worker has produced
                    // or activated the new one.
                    int index = appController.OrOpenGL.GetSwathIndex(ActiveSwathNumber);
                    if ((index != -1))
                    {
                        appController.OrOpenGL.SetSwathActiveState(index, false);
                    }
                    int[] range = getSwathRange(swathNumber);
                    // If a run is already pending nothing starts now; the active number is
                    // unchanged, so the same out-of-bounds test fires again on the next Update.
                    if (!flgSwathWorkerIsActive)
                    {
                        try
                        {
                            flgSwathWorkerIsActive = true;
                            // The list order is lower bound, upper bound, centre, which DoWork
                            // reads back by position.
                            addSwathWorker.RunWorkerAsync(new List<int> { range[0], range[1], swathNumber});
                        }
                        catch (Exception)
                        {
                            appController.OrDebug.Write("Failed to start swath worker thread!");
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Sets InField from the field boundary when a field with a contour and a valid operation
        /// is loaded; otherwise InField is false. With raster enabled only the rear zone is used,
        /// placed at the raster primary TCP with the raster heading.
        /// </summary>
        private void updateInFieldDetection()
        {
            if ((HasField && ActiveField.HasContour && !ActiveOperation.InValid))
            {
                ActiveField.LoadBoundaryXyz();
                if (appController.OrRaster.Enabled)
                {
                    InFieldDetection.Front.Active = false;
                    InFieldDetection.Tractor.Active = false;
                    InFieldDetection.Rear.Active = true;
                    InFieldDetection.Rear.DRP = appController.OrRaster.Primary.TCP.Global;
                    InFieldDetection.Heading = appController.OrRaster.VehicleHeading;
                }
                else
                {
                    InFieldDetection.Tractor.Active = false;
                    // Front and rear zones follow the presence of the matching implement. Each
                    // implement's OffHeadlandSignalOffset feeds the activation point and its
                    // OnHeadlandSignalOffset feeds the deactivation point.
                    InFieldDetection.Front.Active = appController.OrVehicles.HasFrontImplement;
                    InFieldDetection.Rear.Active = appController.OrVehicles.HasRearImplement;
                    if (InFieldDetection.Tractor.Active)
                    {
                        InFieldDetection.Tractor.DRP = appController.OrVehicles.myTractor.DRP;
                        InFieldDetection.Tractor.ActivationPoint.Offset = appController.OrVehicles.myTractor.Settings.OffHeadlandSignalOffset;
                        InFieldDetection.Tractor.DeactivationPoint.Offset = appController.OrVehicles.myTractor.Settings.OnHeadlandSignalOffset;
                    }
                    if (InFieldDetection.Front.Active)
                    {
                        InFieldDetection.Front.DRP = appController.OrVehicles.myFrontImplement.DRP;
                        InFieldDetection.Front.ActivationPoint.Offset = appController.OrVehicles.myFrontImplement.Settings.OffHeadlandSignalOffset;
                        InFieldDetection.Front.DeactivationPoint.Offset = appController.OrVehicles.myFrontImplement.Settings.OnHeadlandSignalOffset;
                    }
                    if (InFieldDetection.Rear.Active)
                    {
                        InFieldDetection.Rear.DRP = appController.OrVehicles.myRearImplement.DRP;
                        InFieldDetection.Rear.ActivationPoint.Offset = appController.OrVehicles.myRearImplement.Settings.OffHeadlandSignalOffset;
                        InFieldDetection.Rear.DeactivationPoint.Offset = appController.OrVehicles.myRearImplement.Settings.OnHeadlandSignalOffset;
                    }
                    // Heading comes from the rear implement under implement-only guidance and from
                    // the tractor otherwise.
                    InFieldDetection.Heading = appController.OrVehicles.IsImplementGuidanceOnly ? appController.OrVehicles.myRearImplement.Yaw : appController.OrVehicles.myTractor.Yaw;
                }
                InFieldDetection.Update(ActiveField.BoundaryXyz);
                InField = InFieldDetection.InsideZone;
            }
            else
            {
                InField = false;
            }
        }
        /// <summary>
        /// Clears and rebuilds the OpenGL swaths around the current position. Guidance-line mode
        /// adds all predefined lines synchronously and releases the busy flag at once. Other modes
        /// hand the range to the worker. A request while the worker is pending is remembered in
        /// flgResetSwathsAgain and replayed on completion.
        /// </summary>
        private void resetSwaths()
        {
            if ((!InValid))
            {
                if ((!flgSwathWorkerIsActive))
                {
                    flgSwathWorkerIsActive = true;
                    // The swath number is computed from the current position before the list is
                    // cleared; with the pattern enabled this needs the sprayer table built by
                    // OnActiveOperationChanged.
                    int swathNumber = ActiveOperation.IsGuidanceLine ? calcSwathNumberLF() : calcSwathNumber(ReferenceLineOffset_Main);
                    int[] range = getSwathRange(swathNumber);
                    appController.OrDebug.Write("Reset swath locations");
                    appController.OrOpenGL.ClearSwaths();
                    if ((ActiveOperation.IsGuidanceLine))
                    {
                        populateStaticSwathList();
                        flgSwathWorkerIsActive = false;
                    }
                    else
                    {
                        addSwathWorker.RunWorkerAsync(new List<int> { range[0], range[1], swathNumber} );
                    }
                }
                else
                {
                    appController.OrDebug.Write("Can't reset swath - worker is busy");
                    flgResetSwathsAgain = true;
                }
            }
            else
            {
                // Without a valid line or operation, the swaths are removed and the active swath
                // is cleared, which raises ActiveSwathChanged.
                appController.OrOpenGL.ClearSwaths();
                ActiveSwathNumber = -2000000;
            }
        }
        /// <summary>
        /// Adds each guidance line as a swath whose number is its list index, with offset 0 and not
        /// a sprayer swath. This lets the index returned by calcSwathNumberLF be used directly as a
        /// swath number.
        /// </summary>
        private void populateStaticSwathList()
        {
            int i = 0;
            while ((i < ActiveField.GuidanceLines.Count))
            {
                Cartesian[] glLine = ActiveField.GuidanceLines[i];
                int j = glLine.Length;
                PointF[] pointFArray = new PointF[j];
                int k = 0;
                while (k < j)
                {
                    pointFArray[k].X = Convert.ToSingle(glLine[k].X);
                    pointFArray[k].Y = Convert.ToSingle(glLine[k].Y);
                    k++;
                }
                appController.OrOpenGL.AddSwath(pointFArray, i, 0, false);
                i++;
            }
        }
        /// <summary>
        /// Lateral offset of a swath from the reference line. With the pattern off it is Offset +
        /// swath × width; for example Offset 0.5, width 6 and swath -2 give -11.5. With the pattern
        /// on, negative swaths mirror positive ones through the sign n, and extra path widths are
        /// added per pattern boundary crossed.
        /// </summary>
        private void calcSwathOffset(int swathNumber, ref float swathOffset, ref bool isSprayer)
        {
            float offset = ActiveOperation.Offset;
            float machineWidth = ActiveOperation.MachineWidth;
            if (ActiveOperation.Pattern.Enabled)
            {
                int n = System.Math.Sign(swathNumber);
                int absSwathNumber = System.Math.Abs(swathNumber);
                int m = ActiveOperation.Pattern.M + 1;
                float pathLeft = ActiveOperation.Pattern.PathLeft;
                float pathRight = ActiveOperation.Pattern.PathRight;
                int sprayerOffsetIndex = 0;
                // Finds the last table entry whose swathNumber is not above |swath|. The entries
                // ascend because OnActiveOperationChanged adds at least 1 per entry, so the scan
                // can stop at the first larger one.
                if (sprayerOffsetTable.Length > 1)
                {
                    for (int i = 1; i < sprayerOffsetTable.Length; i++)
                    {
                        if (absSwathNumber < sprayerOffsetTable[i].swathNumber)
                        {
                            break;
                        }
                        sprayerOffsetIndex++;
                    }
                }
                int cmpSprayerSwath = absSwathNumber - sprayerOffsetTable[sprayerOffsetIndex].swathNumber;
                // Swaths below the first threshold are plain multiples of the width; beyond it,
                // the entry's offset is the base and the remaining swaths are added at machine
                // width each.
                if (cmpSprayerSwath < 0)
                {
                    swathOffset = offset + n * (absSwathNumber * machineWidth);
                }
                else
                {
                    swathOffset = offset + n * (sprayerOffsetTable[sprayerOffsetIndex].spraySwathOffset + cmpSprayerSwath * machineWidth);
                }
                // Example with table entry swathNumber 2 and offset 12, m 3, width 6, path widths
                // 1 each and Offset 0. Swath 2 gives a difference of 0, left count 1 and right
                // count 0, so it is a sprayer swath at 12+1 = 13. Swath 4 gives a difference of 2,
                // both counts 1, so it is not a sprayer swath and sits at 24+2 = 26. Swath 5 gives
                // counts 2 and 1, so it is a sprayer swath at 30+3 = 33.
                int iLeftBoundary = (cmpSprayerSwath >= 0 ? 1 + cmpSprayerSwath / m : 0);
                int iRightBoundary = 0;
                cmpSprayerSwath--;
                iRightBoundary = (cmpSprayerSwath >= 0 ? 1 + cmpSprayerSwath / m : 0);
                // The two counts differ exactly when the difference is a non-negative multiple of
                // m, which marks the swaths that sit on a sprayer path.
                isSprayer = (iLeftBoundary != iRightBoundary);
                swathOffset = swathOffset + n * (iLeftBoundary * pathLeft + iRightBoundary * pathRight);
            }
            else
            {
                swathOffset = offset + (swathNumber * machineWidth);
            }
        }
        /// <summary>
        /// Lateral offset of a sprayer swath, where sprayer swaths are numbered ±1, ±2 and so on,
        /// and 0 maps to offset 0. The last entry whose spraySwathNumber is not above |k| gives the
        /// base. Each further sprayer swath adds one sprayer width, and in the first segment with a
        /// non-zero base, half a machine width is taken off.
        /// </summary>
        private float calcSprayerSwathOffset(int sprayerSwathNumber)
        {
            if ((sprayerSwathNumber == 0))
            {
                return 0.0f;
            }
            else
            {
                float machineWidth = ActiveOperation.MachineWidth;
                float sprayerWidth = ActiveOperation.SprayerWidth;
                int sign = System.Math.Sign(sprayerSwathNumber);
                int nearestOffsetIndex = 0;
                for (int i = 1; i < sprayerOffsetTable.Length; i++)
                {
                    if (sign * sprayerSwathNumber < sprayerOffsetTable[i].spraySwathNumber)
                    {
                        break;
                    }
                    nearestOffsetIndex = i;
                }
                // Example with base offset 3, sprayer width 24, machine width 6 and Offset 0.
                // Sprayer swath 2 gives 3 + 24×(2−1) = 27, minus the half width 3, so 24. Sprayer
                // swath 1 gives 0.
                float sprayerSwathOffset = ActiveOperation.Offset + sign * (sprayerOffsetTable[nearestOffsetIndex].spraySwathOffset + sprayerWidth * (sign * sprayerSwathNumber - sprayerOffsetTable[nearestOffsetIndex].spraySwathNumber));
                if ((nearestOffsetIndex == 0) && sprayerOffsetTable[0].spraySwathOffset != 0.0f)
                {
                    sprayerSwathOffset -= sign * machineWidth / 2;
                }
                return sprayerSwathOffset;
            }
        }
        /// <summary>
        /// Maps an ordinary swath number to the nearest sprayer swath number through its distance
        /// |swath| × machine width, measured without the operation Offset. Swath 0 is treated as
        /// positive. The first segment uses Floor with a half-width shift, and later segments
        /// round.
        /// </summary>
        private int calcNearestSprayerSwathNumber(int swathNumber)
        {
            float machineWidth = ActiveOperation.MachineWidth;
            float sprayerWidth = ActiveOperation.SprayerWidth;
            int sign = (swathNumber == 0 ? 1 : System.Math.Sign(swathNumber));
            int nearestOffsetIndex = 0;
            float offset = sign * swathNumber * machineWidth;
            for (int i = 1; i < sprayerOffsetTable.Length; i++)
            {
                if (offset < sprayerOffsetTable[i].spraySwathOffset)
                {
                    break;
                }
                nearestOffsetIndex = i;
            }
            // Example with base offset 3, sprayer width 24 and machine width 6. Swath 4 is at 24,
            // giving (24−3)/24 = 0.875, plus 6/48 = 1.0, Floor 1, so sprayer swath 2. Swath 0
            // gives −0.125+0.125, Floor 0, so sprayer swath 1.
            float sprayerNumber = (offset - sprayerOffsetTable[nearestOffsetIndex].spraySwathOffset) / sprayerWidth;
            int sprayerSwathNumber = 0;
            if ((nearestOffsetIndex == 0))
            {
                if ((sprayerOffsetTable[nearestOffsetIndex].spraySwathOffset != 0.0f))
                {
                    sprayerNumber += (machineWidth / (2 * sprayerWidth));
                }
                sprayerSwathNumber = sign * (sprayerOffsetTable[nearestOffsetIndex].spraySwathNumber + (int)System.Math.Floor(sprayerNumber));
            }
            else
            {
                sprayerSwathNumber = sign * (sprayerOffsetTable[nearestOffsetIndex].spraySwathNumber + (int)System.Math.Round(sprayerNumber));
            }
            return sprayerSwathNumber;
        }
        /// <summary>
        /// Turns a signed lateral offset into a swath number and then clamps it with
        /// CheckSwathLimits. side is -1 when the vehicle is below the operation Offset and +1
        /// otherwise.
        /// </summary>
        private int calcSwathNumber(float vehicleOffset)
        {
            int swathNum;
            int side = (ActiveOperation.Offset > vehicleOffset ? -1 : 1);
            if (!ActiveOperation.Pattern.Enabled)
            {
                // Adding half a width in the direction of side, then truncating toward zero,
                // rounds to the nearest swath. For example, with Offset 0 and width 6, an offset
                // of 8 gives 11/6 → 1, 9.5 gives 12.5/6 → 2, and -8 gives -11/6 → -1.
                swathNum = (int)((vehicleOffset - ActiveOperation.Offset + (side * (ActiveOperation.MachineWidth / 2))) / ActiveOperation.MachineWidth);
                CheckSwathLimits(ref swathNum, vehicleOffset);
                return swathNum;
            }
            else
            {
                int n = ActiveOperation.Pattern.N;
                int m = ActiveOperation.Pattern.M + 1;
                float pathLeft = ActiveOperation.Pattern.PathLeft;
                float pathRight = ActiveOperation.Pattern.PathRight;
                // A full pattern spans m machine widths plus both path widths. patternStart is
                // where the first pattern begins, after n plain swaths and the left path.
                float patternWidth = (m * ActiveOperation.MachineWidth) + pathLeft + pathRight;
                float patternStart = (n * ActiveOperation.MachineWidth) + pathLeft + (side * ActiveOperation.Offset);
                float offsetFromCenterLine = System.Math.Abs(vehicleOffset - ActiveOperation.Offset);
                int nearestOffsetIndex = 0;
                for (int i = 1; i < sprayerOffsetTable.Length; i++)
                {
                    if (offsetFromCenterLine < sprayerOffsetTable[i].spraySwathOffset)
                    {
                        break;
                    }
                    nearestOffsetIndex = i;
                }
                // Convert.ToInt32 on a float rounds to the nearest integer, with halves going to
                // even, while the (int) casts truncate; both kinds are used below.
                if ((nearestOffsetIndex == 0))
                {
                    // Example with N 2, m 3, width 6, path widths 1 and Offset 0, giving a pattern
                    // width of 20 and a start of 13. An offset of 10 is before the start, so it
                    // rounds 10/6 to swath 2. An offset of 26 gives 0 whole patterns and a
                    // remainder of 13−1 = 12, which is 2 more swaths, so swath 2+2 = 4. That
                    // matches calcSwathOffset(4) = 26.
                    if ((side * vehicleOffset) < patternStart)
                    {
                        swathNum = System.Convert.ToInt32((side * offsetFromCenterLine / ActiveOperation.MachineWidth));
                    }
                    else
                    {
                        swathNum = side * n;
                        float patternCount = (vehicleOffset - (side * patternStart)) / patternWidth;
                        swathNum += ((int)patternCount * m);
                        float remainder = (patternCount - ((int)patternCount)) * patternWidth;
                        remainder -= (side * pathRight);
                        int extraSwaths = (side * remainder < 0.0f ? 0 : System.Convert.ToInt32((remainder / ActiveOperation.MachineWidth)));
                        swathNum += extraSwaths;
                    }
                }
                else
                {
                    // Past the first table entry, the distance is measured from that entry's
                    // offset plus the left path. Whole patterns count m swaths each, and the
                    // remainder is biased by the right path in the direction of the current Main
                    // error sign.
                    float distance = offsetFromCenterLine - (sprayerOffsetTable[nearestOffsetIndex].spraySwathOffset + pathLeft);
                    float patternFraction = distance / patternWidth;
                    int swathCount = System.Convert.ToInt32(patternFraction) * m;
                    patternFraction -= System.Convert.ToInt32(patternFraction);
                    int errorSign = System.Math.Sign(OffTrackError1_Main);
                    swathCount += (System.Convert.ToInt32(System.Math.Round((patternFraction * patternWidth + (errorSign * pathRight)) / ActiveOperation.MachineWidth)));
                    swathNum = side * ((sprayerOffsetTable[nearestOffsetIndex].swathNumber) + swathCount);
                }
                CheckSwathLimits(ref swathNum, vehicleOffset);
                return swathNum;
            }
        }
        /// <summary>
        /// Index of the guidance line nearest to the vehicle reference point, chosen with the same
        /// rule as ReferenceLineOffset_Main. Because of &lt;= a tie goes to the later line, and an
        /// empty list returns 0.
        /// </summary>
        private int calcSwathNumberLF()
        {
            Cartesian currentPosition;
            if (appController.OrVehicles.IsImplementGuidanceOnly)
            {
                currentPosition = appController.OrVehicles.myRearImplement.NRP;
            }
            else
            {
                switch (appController.OrSettings.ActiveMachine.OfftrackErrorReference)
                {
                case 1:
                    currentPosition = appController.OrVehicles.myTractor.DRP;
                    break;
                case 2:
                    currentPosition = appController.OrVehicles.myTractor.FrontDRP;
                    break;
                default:
                    currentPosition = appController.OrVehicles.myTractor.NRP;
                    break;
                }
            }
            int nearestIndex = 0;
            float minDistance = float.MaxValue;
            for (int i = 0; (i < ActiveField.GuidanceLines.Count); i++)
            {
                float distance = Convert.ToSingle(CrsDefs.DistanceToPolyline(currentPosition, ActiveField.GuidanceLines[i]));
                if ((distance <= minDistance))
                {
                    minDistance = distance;
                    nearestIndex = i;
                }
            }
            return nearestIndex;
        }
        /// <summary>
        /// Clamps into the current limits, then replaces any number beyond ±999 with 0, logging the
        /// offset and the GPS fix once. With the default ±999 limits the second step can only
        /// trigger after the limits were widened, for example by a SwathLimit above 1000.
        /// </summary>
        private void CheckSwathLimits(ref int swathNum, float vehOffset)
        {
            if ((swathNum < swathLowerLimit))
            {
                swathNum = swathLowerLimit;
            }
            if ((swathNum > swathUpperLimit))
            {
                swathNum = swathUpperLimit;
            }
            if ((System.Math.Abs(swathNum) > 999))
            {
                if ((!flgExceedingRangeWarning))
                {
                    flgExceedingRangeWarning = true;
                    appController.OrDebug.Write(string.Format("Exceeded {0} when calculating swath number ({1:F2}).", 999, vehOffset));
                    appController.OrDebug.Write(string.Format("{0:F7} {1:F7} {2:F2} {3}", appController.OrGPS.Main.geoPos.lat, appController.OrGPS.Main.geoPos.lon, appController.OrGPS.Main.geoPos.alt, appController.OrGPS.Main.Mode));
                }
                swathNum = 0;
            }
            else
            {
                flgExceedingRangeWarning = false;
            }
        }
        /// <summary>
        /// Builds one swath by translating the reference line by the swath's offset and adds it to
        /// OpenGL unless the contour check marks the range as limited. Errors are logged per swath,
        /// so one failing swath does not stop the rest of the range.
        /// </summary>
        private void addSwathToList(int swathNumber, ref bool limited, ref int lower, ref int upper)
        {
            float swathOfffset = 0f;
            bool isSprayer = false;
            try
            {
                calcSwathOffset(swathNumber, ref swathOfffset, ref isSprayer);
                Cartesian[] translatedLine = LineTranslocator.Translocate(ReferenceLine, swathOfffset);
                // For contours the signed area of the offset polygon gives its winding. If this
                // differs from the field's direction, the limits are narrowed to exclude this
                // swath and everything past it. For example, with a counterclockwise field and a
                // mismatch at swath 5, the limits become 6..999.
                if ((ActiveOperation.OperationMode == FieldType.Contour))
                {
                    double areaSign = CrsDefs.SignedPolygonArea(translatedLine);
                    PolygonDirection direction = (areaSign >= 0 ? PolygonDirection.CounterClockwise : PolygonDirection.Clockwise);
                    if ((direction != ActiveField.Direction))
                    {
                        if ((ActiveField.Direction == PolygonDirection.CounterClockwise))
                        {
                            swathLowerLimit = swathNumber + 1;
                            swathUpperLimit = 999;
                        }
                        else
                        {
                            swathLowerLimit = -999;
                            swathUpperLimit = swathNumber - 1;
                        }
                        limited = true;
                        lower = swathLowerLimit;
                        upper = swathUpperLimit;
                    }
                }
                // Once limited is set it stays true for the rest of the worker run, so every later
                // swath in that run is skipped as well.
                if ((!limited))
                {
                    PointF[] pointFArray = new PointF[translatedLine.Length];
                    int k = 0;
                    while (k < translatedLine.Length)
                    {
                        pointFArray[k] = new PointF(Convert.ToSingle(translatedLine[k].X), Convert.ToSingle(translatedLine[k].Y));
                        k++;
                    }
                    appController.OrOpenGL.AddSwath(pointFArray, swathNumber, swathOfffset, isSprayer);
                }
            }
            catch (Exception ex)
            {
                appController.OrDebug.Write(string.Format("Error adding swath {1}: {0}", ex.Message, swathNumber));
            }
        }
        /// <summary>
        /// Builds one sprayer swath at calcSprayerSwathOffset and adds it to the OpenGL sprayer
        /// list; failures are logged and skipped.
        /// </summary>
        private void addSprayerSwathToList(int sprayerSwathNumber)
        {
            try
            {
                float swathOffset = calcSprayerSwathOffset(sprayerSwathNumber);
                Cartesian[] translatedLine = LineTranslocator.Translocate(ReferenceLine, swathOffset);
                PointF[] pointFArray = new PointF[translatedLine.Length];
                int i = 0;
                while ((i < translatedLine.Length))
                {
                    pointFArray[i] = new PointF(Convert.ToSingle(translatedLine[i].X), Convert.ToSingle(translatedLine[i].Y));
                    i++;
                }
                appController.OrOpenGL.AddSprayerSwath(pointFArray, sprayerSwathNumber, swathOffset);
            }
            catch (Exception ex)
            {
                appController.OrDebug.Write(string.Format("Error adding swath {1}: {0}", ex.Message, sprayerSwathNumber));
            }
        }
        /// <summary>
        /// Runs on a worker thread. It adds every swath in the range that OpenGL does not yet hold
        /// and enables that range. With the pattern off and a sprayer width set, it also adds and
        /// enables the matching sprayer swaths. It then stores the centre as the pending active
        /// number and updates the timing statistics.
        /// </summary>
        private void addSwathWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The hourglass is cleared by RunWorkerCompleted, unless a replayed reset starts
            // another run first.
            appController.OrOpenGL.Hourglass = true;
            int[] linfo = ((List<int>)e.Argument).ToArray();
            bool limited = false;
            // Extreme starting values keep the clamps below inactive unless addSwathToList reports
            // a limit.
            int llimit = int.MinValue;
            int ulimit = int.MaxValue;
            DateTime startTime = DateTime.Now;
            for (int i = linfo[0]; i <= linfo[1]; i++)
            {
                int index = appController.OrOpenGL.GetSwathIndex(i);
                if ((index == -1))
                {
                    addSwathToList(i, ref limited, ref llimit, ref ulimit);
                }
            }
            appController.OrOpenGL.EnableSwathRange(linfo[0], linfo[1]);
            if ((!ActiveOperation.Pattern.Enabled && ActiveOperation.SprayerWidth != 0))
            {
                // Clamps the range to limits found during this run. For example, with a found
                // lower limit of 6, a range -20..20 and centre 3 become 6..20 with centre 6.
                int lower = (limited && linfo[0] < llimit ? llimit : linfo[0]);
                int upper = (limited && linfo[1] > ulimit ? ulimit : linfo[1]);
                int center = (limited && linfo[2] < llimit ? llimit : linfo[2]);
                center = (limited && linfo[2] > ulimit ? ulimit : center);
                int lowerSprayerSwath = calcNearestSprayerSwathNumber(lower);
                int upperSprayerSwath = calcNearestSprayerSwathNumber(upper);
                int activeSprayerSwath = calcNearestSprayerSwathNumber(center);
                for (int i = lowerSprayerSwath; (i <= upperSprayerSwath); i++)
                {
                    // There is no sprayer swath 0; the numbering runs ±1, ±2 and so on away from
                    // the reference line.
                    if ((i == 0))
                    {
                        continue;
                    } 
                    int index = appController.OrOpenGL.GetSprayerSwathIndex(i);
                    if ((index == -1))
                    {
                        addSprayerSwathToList(i);
                    }
                }
                _hasActiveSprayerSwath = true;
                _activeSprayerSwathNumber = activeSprayerSwath;
                appController.OrOpenGL.EnableSprayerSwathRange(lowerSprayerSwath, upperSprayerSwath);
                appController.OrOpenGL.SetActiveSprayerSwath(activeSprayerSwath);
            }
            else
            {
                _hasActiveSprayerSwath = false;
            }
            // Written straight to the backing field so that no OpenGL activation or event happens
            // on the worker thread; the completion handler applies it.
            _activeSwathNumber = linfo[2];
            TimeSpan threadRunTime = DateTime.Now.Subtract(startTime);
            statCount++;
            statSum += threadRunTime.TotalMilliseconds;
            statMean = statSum / statCount;
            statMax = System.Math.Max(statMax, threadRunTime.TotalMilliseconds);
        }
        /// <summary>
        /// BackgroundWorker raises this on the thread that started the run when that thread has a
        /// synchronization context. It releases the busy flag, then either replays a pending reset
        /// or activates the swath chosen by DoWork.
        /// </summary>
        private void addSwathWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            flgSwathWorkerIsActive = false;
            if ((flgResetSwathsAgain))
            {
                flgResetSwathsAgain = false;
                resetSwaths();
            }
            else
            {
                // DoWork already stored this number in the backing field, so the setter's
                // deactivate step hits this same swath and then activates it again, fills
                // ActiveSwath and raises ActiveSwathChanged.
                ActiveSwathNumber = _activeSwathNumber;
                appController.OrOpenGL.Hourglass = false;
            }
        }
        /// <summary>
        /// Decides whether the vehicle has left the band around the given swath. The band is half a
        /// machine width on each side, plus the pattern path widths when the pattern is on and the
        /// swath is a sprayer swath. The no-swath marker always counts as outside.
        /// </summary>
        private bool outOfSwathBounds(int swathNumber, float offTrackError)
        {
            if (swathNumber == -2000000)
            {
                return true;
            }
            else
            {
                float offset = 0;
                bool enablePattern = false;
                calcSwathOffset(swathNumber, ref offset, ref enablePattern);
                // For swaths below the operation Offset the sign flips and the band is mirrored.
                // When AtoB is false the error is negated so it is compared in the line's
                // direction.
                int offsetSign = (ActiveOperation.Offset > offset ? -1 : 1);
                float machineWidth = ActiveOperation.MachineWidth / 2;
                bool flgPattern = ActiveOperation.Pattern.Enabled & enablePattern;
                float pathLeft = flgPattern ? ActiveOperation.Pattern.PathLeft : 0;
                float pathRight = flgPattern ? ActiveOperation.Pattern.PathRight : 0;
                float lowerBound = -offsetSign * (pathLeft + machineWidth);
                float upperBound = offsetSign * (pathRight + machineWidth);
                float error = (AtoB ? offTrackError : -offTrackError);
                // Example with width 6, no pattern and Offset 0. Swath 2 has bounds -3..3, so an
                // error of 3.5 returns true. Swath -2 has a "lower" bound of 3 and an "upper"
                // bound of -3, so the first branch treats an error above 3 as leaving toward
                // higher numbers. Leaving outward from a swath at the limit returns false, which
                // keeps the vehicle on the edge swath.
                if (lowerBound > upperBound)
                {
                    if (error > lowerBound && swathNumber != swathUpperLimit)
                        return true;
                    if (error < upperBound && swathNumber != swathLowerLimit)
                        return true;
                }
                else
                {
                    if (error > upperBound && swathNumber != swathUpperLimit)
                        return true;
                    if (error < lowerBound && swathNumber != swathLowerLimit)
                        return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Range of swath numbers the worker should build. A non-zero SwathLimit gives the full
        /// allowed range, the same one Update sets as limits.
        /// </summary>
        private int[] getSwathRange(int swathNumber)
        {
            int[] ranges = new int[2];
            if (ActiveOperation.SwathLimit != 0)
            {
                bool bForward = ActiveOperation.SwathLimit > 0;
                ranges[0] = (bForward ? 0 : ActiveOperation.SwathLimit + 1);
                ranges[1] = (bForward ? ActiveOperation.SwathLimit - 1 : 0);
            }
            else
            {
                // Otherwise the range spans ±20 swaths in straight mode and ±2 in other modes. For
                // a swath closer to 0 than that, the side toward 0 stays at 0. For example, in
                // straight mode 5 gives 0..25, -5 gives -25..0, 0 gives -20..20 and 25 gives
                // 5..45, before clamping to the limits.
                int rangeSize = (ActiveOperation.OperationMode == FieldType.Straight ? 20 : 2);
                if (swathNumber == 0 || System.Math.Abs(swathNumber) >= rangeSize)
                {
                    ranges[0] = swathNumber - rangeSize;
                    ranges[1] = swathNumber + rangeSize;
                }
                else
                {
                    if (swathNumber > 0)
                    {
                        ranges[1] = swathNumber + rangeSize;
                    }
                    else
                    {
                        ranges[0] = swathNumber - rangeSize;
                    }
                }
                if ((ranges[0] < swathLowerLimit)) ranges[0] = swathLowerLimit;
                if ((ranges[1] > swathUpperLimit)) ranges[1] = swathUpperLimit;
            }
            return ranges;
        }
        /// <summary>
        /// Moves a point along a yaw in radians, where yaw 0 steps along +Y and π/2 along +X. For
        /// example, distance 2 at yaw 0 adds 2 to Y; Z is kept.
        /// </summary>
        private static Cartesian calcLookAheadPosition(Cartesian navigationPoint, float distance, float yaw)
        {
            Cartesian lookAheadPoint;
            double cosHeading = System.Math.Cos(yaw);
            double sinHeading = System.Math.Sin(yaw);
            lookAheadPoint.X = navigationPoint.X + sinHeading * distance;
            lookAheadPoint.Y = navigationPoint.Y + cosHeading * distance;
            lookAheadPoint.Z = navigationPoint.Z;
            return lookAheadPoint;
        }
        /// <summary>
        /// Fixed look-ahead is capped at 1.5 below speed 0.3. In reverse it is mirrored and shifted
        /// by twice the tractor's Offsets.E. For example, 3 at speed 0.2 becomes 1.5, and in
        /// reverse with an E of 0.5 it becomes -1.5−1 = -2.5.
        /// </summary>
        private Cartesian calcFixedLookAheadPosition(Cartesian navigationPoint, float distance, float offsetE)
        {
            if ((distance > 1.5f && appController.OrVehicles.Speed < 0.3f))
            {
                distance = 1.5f;
            }
            if ((appController.OrVehicles.Reverse))
            {
                distance = -distance - (2 * offsetE);
            }
            actualLookAheadDistance = distance;
            return calcLookAheadPosition(navigationPoint, distance, appController.OrVehicles.myTractor.Yaw);
        }
        /// <summary>
        /// Look-ahead grows with speed. Forward it is gain×speed + offset − E, clamped to 0..max.
        /// In reverse it is −(E + gain×speed + offset), floored at −(max + 2E). For example, gain
        /// 1, speed 3, offset 2, E 0.5 and max 4 give 4.5, clamped to 4 forward, and −5.5, floored
        /// to −5, in reverse.
        /// </summary>
        private Cartesian calcAdaptiveLookAheadPosition(Cartesian navigationPoint, float offset, float gain, float max, float offsetE)
        {
            float distance = (gain * appController.OrVehicles.Speed + offset);
            if ((appController.OrVehicles.Reverse))
            {
                distance = -(offsetE + distance);
                max += (2 * offsetE);
                distance = System.Math.Max(-max, distance);
            }
            else
            {
                distance -= offsetE;
                distance = System.Math.Min(max, distance);
                distance = System.Math.Max(0, distance);
            }
            actualLookAheadDistance = distance;
            return calcLookAheadPosition(navigationPoint, distance, appController.OrVehicles.myTractor.Yaw);
        }
        /// <summary>
        /// Two-step look-ahead. It first steps straight ahead by min(max, offset − E), then steps
        /// by speed×gain along the yaw turned by the clamped steering output scaled to the maximum
        /// steering angle. The gain is capped so the total cannot exceed max.
        /// </summary>
        private Cartesian calcPredictiveLookAheadPosition(Cartesian navigationPoint, float offset, float gain, float max, float offsetE)
        {
            float steeringAngle = System.Math.Min(appController.OrNavigation.SteeringCtrlPOutput, 10F);
            steeringAngle = System.Math.Max(steeringAngle, -10F);
            float direction = -(steeringAngle / 10f) * appController.OrVehicles.myTractor.Settings.Offsets.MaxSteeringAngle;
            // Example with max 6, offset 2 and E 0.5: the first step is 1.5, leaving 4.5. At speed
            // 3 with gain 2 the gain cap is 1.5, so the second step is 4.5 and the stored
            // look-ahead is 6. At speeds up to 0.1 the cap is 10.
            float traditionalLookAhead = System.Math.Min(max, (offset - offsetE));
            navigationPoint = calcLookAheadPosition(navigationPoint, traditionalLookAhead, appController.OrVehicles.myTractor.Yaw);
            float predictiveMax = max - traditionalLookAhead;
            float speed = appController.OrVehicles.Speed;
            float maxGain = speed > 0.1f ? (predictiveMax / speed) : (10.0f);
            gain = System.Math.Min(gain, maxGain);
            float predictiveDistanceSigned = (appController.OrVehicles.Speed * gain);
            // The steering-derived angle is added directly to the yaw, so both must be in the same
            // angle unit.
            float headingSigned = appController.OrVehicles.myTractor.Yaw + (direction);
            Cartesian result = new Cartesian();
            result.X = predictiveDistanceSigned * System.Math.Sin(headingSigned);
            result.Y = predictiveDistanceSigned * System.Math.Cos(headingSigned);
            result.Z = 0;
            actualLookAheadDistance = predictiveDistanceSigned + traditionalLookAhead;
            return result + navigationPoint;
        }
        /// <summary>
        /// Look-ahead point for the Main antenna. It applies only to wheel, ISOBUS, track, drain,
        /// ISOBUS drain and dual-axle steering, using the tractor's Offsets.E and Offsets.L and the
        /// steer look-ahead settings. Other types return the point unchanged with a look-ahead of
        /// 0.
        /// </summary>
        private Cartesian calcTractorPNP(Cartesian np)
        {
            float eOffset = 0;
            float lOffset = 0;
            Cartesian result;
            LookAheadSettings oLookAhead = null;
            if (!(appController.OrSettings.ActiveMachine.Guidance.Main != GuidanceType.WheelSteering && appController.OrSettings.ActiveMachine.Guidance.Main != GuidanceType.IsobusSteering && appController.OrSettings.ActiveMachine.Guidance.Main != GuidanceType.TrackSteering && appController.OrSettings.ActiveMachine.Guidance.Main != GuidanceType.DrainSteering && appController.OrSettings.ActiveMachine.Guidance.Main != GuidanceType.IsobusSteeringDrain) || appController.OrSettings.ActiveMachine.Guidance.Main == GuidanceType.DualAxleSteering)
            {
                eOffset = appController.OrSettings.ActiveMachine.Tractor.Offsets.E;
                lOffset = appController.OrSettings.ActiveMachine.Tractor.Offsets.L;
                oLookAhead = appController.OrSettings.ActiveMachine.Steer.lookaheadCfg;
            }
            if (oLookAhead != null)
            {
                // The adaptive and predictive modes start from the configured bias plus Offsets.L;
                // the fixed mode uses the configured distance instead.
                float adaptiveOffset = oLookAhead.Bias + lOffset;
                switch (oLookAhead.Type)
                {
                case LookAheadType.Fixed:
                    {
                        result = calcFixedLookAheadPosition(np, oLookAhead.Distance, eOffset);
                        ActualLookAheadDistanceMain = actualLookAheadDistance;
                        break;
                    }
                case LookAheadType.Adaptive:
                    {
                        result = calcAdaptiveLookAheadPosition(np, adaptiveOffset, oLookAhead.Gain, oLookAhead.Max, eOffset);
                        ActualLookAheadDistanceMain = actualLookAheadDistance;
                        break;
                    }
                case LookAheadType.Predictive:
                    {
                        result = calcPredictiveLookAheadPosition(np, adaptiveOffset, oLookAhead.Gain, oLookAhead.Max, eOffset);
                        ActualLookAheadDistanceMain = actualLookAheadDistance;
                        break;
                    }
                default:
                    {
                        result = np;
                        ActualLookAheadDistanceMain = 0;
                        break;
                    }
                }
            }
            else
            {
                result = np;
                ActualLookAheadDistanceMain = 0;
            }
            return (result);
        }
        /// <summary>
        /// Creates or replaces the headland for one reference line, with one headland per reference
        /// id. A repeat call with the same offset returns at once. The geodetic reference line is
        /// converted to local coordinates and offset. Its ends are joined to the neighbouring
        /// headlands, and the line is closed back along the reference line into a polygon shown in
        /// OpenGL.
        /// </summary>
        public void AddHeadland(int refId, float offset)
        {
            if (ActiveOperation.HeadlandList == null)
            {
                ActiveOperation.HeadlandList = new List<HeadlandObject>();
            }
            int i = 0;
            int headlandListIndex = -1;
            foreach (HeadlandObject hl in ActiveOperation.HeadlandList)
            {
                if ((hl.ReferenceId == refId))
                {
                    headlandListIndex = i;
                    if ((hl.Offset == offset))
                        return;
                    break;
                }
                i++;
            }

            // An existing entry is edited in place and keeps its list index, which must match its
            // OpenGL polyline index.
            HeadlandObject headland = (headlandListIndex == -1 ? new HeadlandObject() : ActiveOperation.HeadlandList[headlandListIndex]);
            headland.ReferenceId = refId;
            headland.Offset = offset;
            // Transform the geodetic field boundary into cartesian coordinates
            // and compute the translated polyline
            Geodetic[] gcoords = ActiveField.ReferenceLines[refId].Coordinates;
            int count = gcoords.Length;
            Cartesian[] refline = new Cartesian[count];
            for (i = 0; i < count; i++)
            {
                refline[i] = appController.OrCrs.Convert(gcoords[i]);
            }
            List<Cartesian> headlandLine = new List<Cartesian>(LineTranslocator.Translocate(refline, offset));
            // Marks the last point of the offset part before the reference points are appended. A
            // neighbour's later alignment moves this point. For example, a 10-point offset line
            // gives 9.
            headland.LastIndexOfHeadlandLine = (headlandLine.Count - 1);
            int predecessor = -1, successor = -1;
            alignHeadlands(ref headlandLine, refId, ref predecessor, ref successor, refline, offset);
            // Appending the reference line in reverse, then the first point again, closes the
            // polygon: out along the offset line, back along the reference line.
            for (i = count - 1; 0 <= i; i--)
            {
                headlandLine.Add(refline[i]);
            }
            headlandLine.Add(headlandLine[0]);
            headland.Coordinates = headlandLine.ToArray();

            // New headlands are appended to both lists at the same time, which keeps the
            // operation's list and the OpenGL list index-parallel.
            if (headlandListIndex == -1)
            {
                ActiveOperation.HeadlandList.Add(headland);
            }
            else
            {
                ActiveOperation.HeadlandList[headlandListIndex] = headland;
            }
            if (headlandListIndex == -1)
            {
                glPolyline hl = new glPolyline(Color.FromName("Magenta"));
                hl.LineWidth = 4;
                hl.Transparency = 25;
                hl.Points = new PointF[headland.Coordinates.Length];

                i = 0;
                foreach (Cartesian p in headland.Coordinates)
                {
                    hl.Points[i++] = new PointF(Convert.ToSingle(p.X), Convert.ToSingle(p.Y));
                }
                appController.OrOpenGL.HeadlandList.Add(hl);
            }
            else
            {
                updateHeadlandInOpenGL(headlandListIndex, headland.Coordinates);
            }
            // Neighbours whose end points alignHeadlands moved are redrawn at their own indexes.
            if (predecessor != -1)
            {
                updateHeadlandInOpenGL(predecessor, ActiveOperation.HeadlandList[predecessor].Coordinates);
            }
            if (successor != -1)
            {
                updateHeadlandInOpenGL(successor, ActiveOperation.HeadlandList[successor].Coordinates);
            }
        }
        /// <summary>
        /// Removes the first headland with the given id from both lists at the same index; the
        /// immediate break avoids continuing a foreach over a list that was just changed.
        /// </summary>
        public void RemoveHeadland(int refId)
        {
            if (ActiveOperation.HeadlandList == null)
                return;

            int count = 0;
            foreach (HeadlandObject h in ActiveOperation.HeadlandList)
            {
                if ((h.ReferenceId == refId))
                {
                    ActiveOperation.HeadlandList.RemoveAt(count);
                    appController.OrOpenGL.HeadlandList.RemoveAt(count);
                    break;
                }
                count++;
            }
        }
        /// <summary>
        /// The OpenGL list is emptied only when the operation has a headland list.
        /// </summary>
        public void ClearHeadlands()
        {
            if (ActiveOperation.HeadlandList == null)
                return;

            ActiveOperation.HeadlandList.Clear();
            appController.OrOpenGL.HeadlandList.Clear();
        }
        /// <summary>
        /// Sets up and runs headland zone detection. In raster mode the front zone follows the
        /// secondary raster signal and the rear zone the primary, and the activation and
        /// intersection results are copied back to the raster objects. Otherwise implements with a
        /// headland signal are used with their own offsets and beep and output settings.
        /// </summary>
        private void updateHeadlandDetection()
        {
            if (appController.OrRaster.Enabled && appController.OrSettings.ActiveMachine.Raster.LinkToHeadlandDetection)
            {
                InHeadlandDetection.Front.Active = appController.OrRaster.HasSecondarySignal;
                InHeadlandDetection.Tractor.Active = false;
                InHeadlandDetection.Rear.Active = appController.OrRaster.HasPrimarySignal;
                InHeadlandDetection.Front.DRP = appController.OrRaster.Secondary.TCP.Global;
                InHeadlandDetection.Rear.DRP = appController.OrRaster.Primary.TCP.Global;
                float offset = appController.OrSettings.ActiveMachine.Raster.SecondaryHeadlandOffset;
                // While the detector reports being inside the zone, the configured secondary
                // offset is used with the opposite sign.
                if (InHeadlandDetection.InsideZone)
                    offset = -appController.OrSettings.ActiveMachine.Raster.SecondaryHeadlandOffset;
                // The activation point is pushed one unit further out in the offset's direction.
                // Example: an offset of 2 becomes 3, and -2 becomes -3.
                InHeadlandDetection.Front.ActivationPoint.Offset = System.Math.Sign(offset) * (System.Math.Abs(offset) + 1);
                if (InHeadlandDetection.InsideZone)
                    offset = -appController.OrSettings.ActiveMachine.Raster.SecondaryHeadlandOffset;
                InHeadlandDetection.Rear.ActivationPoint.Offset = System.Math.Sign(offset) * (System.Math.Abs(offset) + 1);
                // In raster mode deactivation uses the same offset as activation for each zone.
                InHeadlandDetection.Front.DeactivationPoint.Offset = InHeadlandDetection.Front.ActivationPoint.Offset;
                InHeadlandDetection.Rear.DeactivationPoint.Offset = InHeadlandDetection.Rear.ActivationPoint.Offset;
                InHeadlandDetection.Heading = appController.OrRaster.VehicleHeading;
                InHeadlandDetection.Update(ActiveOperation.HeadlandList);
                appController.OrRaster.Secondary.InsideHeadlandZone = InHeadlandDetection.Front.ActivationPoint.InsideZone;
                appController.OrRaster.Secondary.HIP1.Global = InHeadlandDetection.Front.ActivationPoint.IntersectionCoordinate;
                appController.OrRaster.Primary.InsideHeadlandZone = InHeadlandDetection.Rear.ActivationPoint.InsideZone;
                appController.OrRaster.Primary.HIP1.Global = InHeadlandDetection.Rear.ActivationPoint.IntersectionCoordinate;
            }
            else
            {
                InHeadlandDetection.Tractor.Active = false;
                // A zone is active only when the implement is present and its settings enable a
                // headland signal.
                InHeadlandDetection.Front.Active = appController.OrVehicles.HasFrontImplement && appController.OrVehicles.myFrontImplement.Settings.HasHeadlandSignal;
                InHeadlandDetection.Rear.Active = appController.OrVehicles.HasRearImplement && appController.OrVehicles.myRearImplement.Settings.HasHeadlandSignal;
                if (InHeadlandDetection.Tractor.Active)
                {
                    InHeadlandDetection.Tractor.DRP = appController.OrVehicles.myTractor.DRP;
                    InHeadlandDetection.Tractor.ActivationPoint.Offset = appController.OrVehicles.myTractor.Settings.OffHeadlandSignalOffset;
                    InHeadlandDetection.Tractor.DeactivationPoint.Offset = appController.OrVehicles.myTractor.Settings.OnHeadlandSignalOffset;
                    InHeadlandDetection.Tractor.HasBeep = appController.OrVehicles.myTractor.Settings.HasHeadlandBeepSignal;
                    InHeadlandDetection.Tractor.HasOutput = appController.OrVehicles.myTractor.Settings.HasHeadlandCanSignal;
                }
                if (InHeadlandDetection.Front.Active)
                {
                    InHeadlandDetection.Front.DRP = appController.OrVehicles.myFrontImplement.DRP;
                    InHeadlandDetection.Front.ActivationPoint.Offset = appController.OrVehicles.myFrontImplement.Settings.OffHeadlandSignalOffset;
                    InHeadlandDetection.Front.DeactivationPoint.Offset = appController.OrVehicles.myFrontImplement.Settings.OnHeadlandSignalOffset;
                    InHeadlandDetection.Front.HasBeep = appController.OrVehicles.myFrontImplement.Settings.HasHeadlandBeepSignal;
                    InHeadlandDetection.Front.HasOutput = appController.OrVehicles.myFrontImplement.Settings.HasHeadlandCanSignal;
                }
                if (InHeadlandDetection.Rear.Active)
                {
                    InHeadlandDetection.Rear.DRP = appController.OrVehicles.myRearImplement.DRP;
                    InHeadlandDetection.Rear.ActivationPoint.Offset = appController.OrVehicles.myRearImplement.Settings.OffHeadlandSignalOffset;
                    InHeadlandDetection.Rear.DeactivationPoint.Offset = appController.OrVehicles.myRearImplement.Settings.OnHeadlandSignalOffset;
                    InHeadlandDetection.Rear.HasBeep = appController.OrVehicles.myRearImplement.Settings.HasHeadlandBeepSignal;
                    InHeadlandDetection.Rear.HasOutput = appController.OrVehicles.myRearImplement.Settings.HasHeadlandCanSignal;
                }
                InHeadlandDetection.Heading = appController.OrVehicles.IsImplementGuidanceOnly ? appController.OrVehicles.myRearImplement.Yaw : appController.OrVehicles.myTractor.Yaw;
                InHeadlandDetection.Update(ActiveOperation.HeadlandList);
            }
        }
        /// <summary>
        /// Replaces the points of the OpenGL headland at the given index, which must be the same
        /// index as in the operation's headland list.
        /// </summary>
        private void updateHeadlandInOpenGL(int index, Cartesian[] coordinates)
        {
            glPolyline hl = appController.OrOpenGL.HeadlandList[index];
            hl.Points = new PointF[coordinates.Length];
            int pI = 0;
            foreach (Cartesian p in coordinates)
            {
                hl.Points[pI++] = new PointF(Convert.ToSingle(p.X), Convert.ToSingle(p.Y));
            }
            appController.OrOpenGL.HeadlandList[index] = hl;
        }
        /// <summary>
        /// Joins this headland to the headlands of the previous and next contour edges, with edge
        /// ids wrapping so edge 0 follows the last edge. Only neighbours whose offset has the same
        /// sign count, and zero counts as positive. Both sides edit this line's points and the
        /// neighbour's stored coordinates, and report -1 when no neighbour was changed.
        /// </summary>
        private void alignHeadlands(ref List<Cartesian> currentHeadlandLine, int headlandRefId, ref int predecessorIndex, ref int successorIndex, Cartesian[] refLine, float offset)
        {
            int contourCount = ActiveField.NumContourLines;
            // Reference ids at or above the contour line count are not contour edges and get no
            // joining.
            if ((headlandRefId < contourCount))
            {
                int previousContourRef = (headlandRefId == 0 ? contourCount - 1 : headlandRefId - 1);
                int nextContourRef = (headlandRefId == contourCount - 1 ? 0 : headlandRefId + 1);
                int i = 0;
                foreach (HeadlandObject h in ActiveOperation.HeadlandList)
                {
                    if ((h.ReferenceId == previousContourRef))
                    {
                        // When several headlands match the same neighbour id, the last one in the
                        // list decides the index.
                        bool equalSigns = (offset >= 0 ? h.Offset >= 0 : h.Offset < 0);
                        predecessorIndex = (equalSigns ? i : -1);
                    }
                    if ((h.ReferenceId == nextContourRef))
                    {
                        bool equalSigns = (offset >= 0 ? h.Offset >= 0 : h.Offset < 0);
                        successorIndex = (equalSigns ? i : -1);
                    }
                    i++;
                }
                if ((predecessorIndex != -1))
                {
                    int predecesorLastIndex = ActiveOperation.HeadlandList[predecessorIndex].LastIndexOfHeadlandLine;
                    Cartesian vecHeadlandLine = currentHeadlandLine[0] - refLine[0];
                    int idxHline = (ActiveOperation.HeadlandList[predecessorIndex].HeadlandLine.Length) - 1;
                    int idxRline = (ActiveOperation.HeadlandList[predecessorIndex].ReferenceLine.Length) - 1;
                    Cartesian vecHeadlandLinePred = ActiveOperation.HeadlandList[predecessorIndex].HeadlandLine[idxHline] - ActiveOperation.HeadlandList[predecessorIndex].ReferenceLine[idxRline];
                    // When the start offset vector of this line is not aligned with the
                    // predecessor's end offset vector there is a corner. The point where this
                    // line's first segment meets the predecessor's last reference segment, offset
                    // by the predecessor's offset, becomes the new shared corner.
                    bool isCollinear = CrsDefs.CompareVectorAlignment(vecHeadlandLine, vecHeadlandLinePred);
                    if ((!isCollinear))
                    {
                        Cartesian[] currentLineSegment = new Cartesian[2];
                        currentLineSegment[0] = ActiveOperation.HeadlandList[predecessorIndex].ReferenceLine[idxRline - 1];
                        currentLineSegment[1] = ActiveOperation.HeadlandList[predecessorIndex].ReferenceLine[idxRline];
                        currentLineSegment = CrsDefs.TranslateLineSegment(currentLineSegment, ActiveOperation.HeadlandList[predecessorIndex].Offset);
                        Cartesian newIntersection = CrsDefs.Intersection2D(currentHeadlandLine[0], currentHeadlandLine[1], currentLineSegment[0], currentLineSegment[1]);
                        Cartesian vecLineSegment = currentLineSegment[1] - newIntersection;
                        Cartesian vecNewHeadlandLine = currentHeadlandLine[0] - newIntersection;
                        bool reverseDir = CrsDefs.CompareVectorAlignment(vecLineSegment, vecNewHeadlandLine);
                        if ((reverseDir))
                        {
                            // The predecessor's end point, at its LastIndexOfHeadlandLine, moves
                            // to the intersection, except when reverseDir holds and this offset is
                            // smaller. In that case it moves to the end of the translated segment
                            // instead. This line's start always moves to the intersection.
                            if ((offset < ActiveOperation.HeadlandList[predecessorIndex].Offset))
                            {
                                currentHeadlandLine[0] = newIntersection;
                                ActiveOperation.HeadlandList[predecessorIndex].Coordinates[predecesorLastIndex] = currentLineSegment[1];
                            }
                            else
                            {
                                currentHeadlandLine[0] = newIntersection;
                                ActiveOperation.HeadlandList[predecessorIndex].Coordinates[predecesorLastIndex] = newIntersection;
                            }
                        }
                        else
                        {
                            currentHeadlandLine[0] = newIntersection;
                            ActiveOperation.HeadlandList[predecessorIndex].Coordinates[predecesorLastIndex] = newIntersection;
                        }
                    }
                    else
                    {
                        predecessorIndex = -1;
                    }
                }
                if ((successorIndex != -1))
                {
                    int currentLastIndex = currentHeadlandLine.Count - 1;
                    int currentRefLastIndex = refLine.Length - 1;
                    Cartesian vecHeadlandLine = currentHeadlandLine[currentLastIndex] - refLine[currentRefLastIndex];
                    int idxHline = (ActiveOperation.HeadlandList[successorIndex].HeadlandLine.Length) - 1;
                    int idxRline = (ActiveOperation.HeadlandList[successorIndex].ReferenceLine.Length) - 1;
                    Cartesian vecHeadlandLineSucc = ActiveOperation.HeadlandList[successorIndex].HeadlandLine[idxHline] - ActiveOperation.HeadlandList[successorIndex].ReferenceLine[idxRline];
                    // On the successor side, the end offset vectors are compared, and this line's
                    // first segment is intersected with the successor's first reference segment
                    // offset by the successor's offset.
                    bool isCollinear = CrsDefs.CompareVectorAlignment(vecHeadlandLine, vecHeadlandLineSucc);
                    if ((!isCollinear))
                    {
                        Cartesian[] currentLineSegment = new Cartesian[2];
                        currentLineSegment[0] = ActiveOperation.HeadlandList[successorIndex].ReferenceLine[0];
                        currentLineSegment[1] = ActiveOperation.HeadlandList[successorIndex].ReferenceLine[1];
                        currentLineSegment = CrsDefs.TranslateLineSegment(currentLineSegment, ActiveOperation.HeadlandList[successorIndex].Offset);
                        Cartesian newIntersection = CrsDefs.Intersection2D(currentHeadlandLine[0], currentHeadlandLine[1], currentLineSegment[0], currentLineSegment[1]);
                        Cartesian vecLineSegment = currentLineSegment[0] - newIntersection;
                        Cartesian vecNewHeadlandLine = currentHeadlandLine[1] - newIntersection;
                        bool sameDir = CrsDefs.CompareVectorAlignment(vecLineSegment, vecNewHeadlandLine);
                        // In every branch point 1 of this line and both the first and the closing
                        // point of the successor move to the intersection, keeping the successor
                        // polygon closed.
                        if ((sameDir))
                        {
                            if ((offset < ActiveOperation.HeadlandList[successorIndex].Offset))
                            {
                                currentHeadlandLine[1] = newIntersection;
                                int lastIdx = ActiveOperation.HeadlandList[successorIndex].Coordinates.Length - 1;
                                ActiveOperation.HeadlandList[successorIndex].Coordinates[0] = newIntersection;
                                ActiveOperation.HeadlandList[successorIndex].Coordinates[lastIdx] = newIntersection;
                            }
                            else
                            {
                                currentHeadlandLine[1] = newIntersection;
                                int lastIdx = ActiveOperation.HeadlandList[successorIndex].Coordinates.Length - 1;
                                ActiveOperation.HeadlandList[successorIndex].Coordinates[0] = newIntersection;
                                ActiveOperation.HeadlandList[successorIndex].Coordinates[lastIdx] = newIntersection;
                            }
                        }
                        else
                        {
                            currentHeadlandLine[1] = newIntersection;
                            int lastIdx = ActiveOperation.HeadlandList[successorIndex].Coordinates.Length - 1;
                            ActiveOperation.HeadlandList[successorIndex].Coordinates[0] = newIntersection;
                            ActiveOperation.HeadlandList[successorIndex].Coordinates[lastIdx] = newIntersection;
                        }

                    }
                    else
                    {
                        // Set index to -1, so the update is not neccessary
                        successorIndex = -1;
                    }
                }

            }
        }
        public bool PauzePoiUpdates { get; set; }
        /// <summary>
        /// Reloads the field's points of interest into OpenGL. Drawing is disabled during the load,
        /// which also makes updatePoiWarnings skip its checks. Each point's LLA coordinate is
        /// converted to local XYZ before it is registered with the controller.
        /// </summary>
        public void LoadPOIs()
        {
            appController.OrOpenGL.Enabled = false;
            appController.OrOpenGL.PoiMarkers.Clear();
            ActiveField.LoadPointsOfInterest();
            for (int i = 0; (i < ActiveField.PointsOfInterest.Count); i++)
            {
                PointObject p = ActiveField.PointsOfInterest[i];
                p.CoordinateXYZ = appController.OrCrs.Convert(p.CoordinateLLA);
                appController.AddPointOfInterest(p);
                ActiveField.PointsOfInterest[i] = p;
            }
            appController.OrOpenGL.Enabled = true;
        }
        /// <summary>
        /// Runs each cycle while OpenGL is enabled. It refreshes each point's warning distance from
        /// the user settings and raises PointOfInterestWarning for every point whose UpdateDistance
        /// from the tractor DRP returns true.
        /// </summary>
        private void updatePoiWarnings()
        {
            if ((!appController.OrOpenGL.Enabled))
                return;
            if ((ActiveField.PointsOfInterest == null))
                return;
            foreach (PointObject p in ActiveField.PointsOfInterest)
            {
                p.WarningThreshold = appController.OrSettings.ActiveUser.PoiWarningDistance;
                if ((p.UpdateDistance(appController.OrVehicles.myTractor.DRP)))
                {
                    if (PointOfInterestWarning != null) PointOfInterestWarning(p, EventArgs.Empty);
                }
            }
        }
        /// <summary>
        /// A field without a coverage id gets a new one stored on the field, so later saves use the
        /// same id. The loaded samples are then drawn in OpenGL.
        /// </summary>
        public void LoadCoverage()
        {
            string id = ActiveField.CoverageID;
            if (string.IsNullOrEmpty(id))
            {
                id = covManager.GenerateCoverageId();
                ActiveField.CoverageID = id;
            }
            Mivatix.Cov.CovSample[] coverage = covManager.Load(id, ActiveField.FilePath, appController.OrCrs);
            appController.OrOpenGL.ImportCoverage(coverage);
        }
        /// <summary>
        /// Empties the coverage store and its drawing, and resets the work recorder to 0.
        /// </summary>
        public void ClearCoverage()
        {
            appController.OrDebug.Write("User cleared coverage data");
            covManager.Clear();
            appController.OrOpenGL.ClearCoverage();
            appController.OrWorkRecorder.Reset(0);
        }
        public int CoverageSampleCount
        {
            get { return covManager.SampleCount; }
        }
        public Mivatix.Cov.CovSample[] GetCoverage()
        {
            return covManager.Data;
        }
        /// <summary>
        /// Records one coverage sample per valid cycle, at the rear implement DRP when present and
        /// the tractor DRP otherwise. Heading is stored in degrees, and AtoB from this cycle is
        /// stored with it.
        /// </summary>
        private void updateCoverage()
        {
            Cartesian c = appController.OrVehicles.HasRearImplement ? appController.OrVehicles.myRearImplement.DRP : appController.OrVehicles.myTractor.DRP;
            float yaw = appController.OrVehicles.HasTractor ? appController.OrVehicles.myTractor.Yaw : appController.OrVehicles.myRearImplement.Yaw;
            Mivatix.Cov.CovSample data = new Mivatix.Cov.CovSample
            {
                TimeStamp = DateTime.UtcNow,
                XYZ = c,
                LLA = appController.OrCrs.InverseTangentPlane(c),
                Heading = (float)(yaw * (180 / System.Math.PI)),
                DrivingDirection = (appController.OrVehicles.Reverse ? DirectionStatus.Reverse : DirectionStatus.Forward),
                Speed = appController.OrVehicles.Speed,
                NrSV = appController.OrGPS.Main.NrSV,
                GpsMode = appController.OrGPS.Main.Mode,
                DiffAge = appController.OrGPS.Base.DiffCorrAge,
                WorkWidth = ActiveOperation.MachineWidth,
                DrivingAtoB = AtoB,
                SteeringMode = appController.OrNavigation.IsSteering_Main,
                OperationMode = appController.OrExternalEvents.OperationMode,
                Temperature = appController.OrWeatherSensor.Temperature,
                Humidity = appController.OrWeatherSensor.Humidity
            };
            bool implementVehicle = appController.OrVehicles.HasFrontImplement || appController.OrVehicles.HasRearImplement;
            // With a field contour and a front or rear implement, samples are kept only while
            // InField is true; in all other cases every sample is kept.
            if ((ActiveField.HasContour & implementVehicle))
            {
                if ((InField))
                {
                    covManager.Update(data);
                }
            }
            else
            {
                covManager.Update(data);
            }
        }
        private void saveCoverage()
        {
            covManager.Save();
        }
        /// <summary>
        /// Handles an operation change. It resets the swath limits to ±999 and rebuilds the sprayer
        /// offset table, then rebuilds the swaths, or defers the rebuild when the worker is
        /// pending. ActiveOperation.SprayerOffsets must hold at least one entry.
        /// </summary>
        private void OnActiveOperationChanged()
        {
            swathLowerLimit = -999;
            swathUpperLimit = 999;
            // update sprayer offset LUT
            int n = ActiveOperation.Pattern.N;
            int m = ActiveOperation.Pattern.M + 1;
            float machineWidth = ActiveOperation.MachineWidth;
            float pathLeft = ActiveOperation.Pattern.PathLeft;
            float pathRight = ActiveOperation.Pattern.PathRight;
            float sprayerWidth = ActiveOperation.SprayerWidth;
            sprayerOffsetTable = new SprayerOffsetInfo[ActiveOperation.SprayerOffsets.Length];
            // Entry 0 starts at N machine widths when the pattern is on, and otherwise at the
            // first configured sprayer offset. It is sprayer swath 1 and ordinary swath number
            // Pattern.N.
            sprayerOffsetTable[0].spraySwathOffset = ActiveOperation.Pattern.Enabled ? n * machineWidth : ActiveOperation.SprayerOffsets[0];
            sprayerOffsetTable[0].spraySwathNumber = 1;
            sprayerOffsetTable[0].swathNumber = n;
            for (int s = 1; s < ActiveOperation.SprayerOffsets.Length; s++)
            {
                sprayerOffsetTable[s].spraySwathOffset = ActiveOperation.SprayerOffsets[s];
                // Each later entry converts the gap since the previous offset into whole sprayer
                // swaths and then into ordinary swaths, at least 1. For example, with m 1, no
                // paths, width 6, sprayer width 24 and offsets 3 and 51, the gap is 2 sprayer
                // swaths. The entry then gets a swathNumber 2 above the previous one and a
                // spraySwathNumber 3 above it.
                float numSwaths = (sprayerOffsetTable[s].spraySwathOffset - sprayerOffsetTable[s - 1].spraySwathOffset) / sprayerWidth;
                int numSp = (int)numSwaths;
                float partial = ((numSwaths - numSp) * sprayerWidth - pathRight + machineWidth / 2) / machineWidth;
                int numSw = System.Math.Max(1, numSp * m + (int)partial - (int)(pathLeft / (machineWidth / 2)));
                sprayerOffsetTable[s].swathNumber = numSw + sprayerOffsetTable[s - 1].swathNumber;
                int spraySwath = (int)((sprayerOffsetTable[s].spraySwathOffset - sprayerOffsetTable[s - 1].spraySwathOffset) / sprayerWidth) + 1;
                sprayerOffsetTable[s].spraySwathNumber = spraySwath + sprayerOffsetTable[s - 1].spraySwathNumber;
            }
            // IsBusy is checked as well as the flag, so a rebuild is deferred through
            // flgResetSwathsAgain whenever a run is still pending.
            if (flgSwathWorkerIsActive || addSwathWorker.IsBusy)
            {
                flgResetSwathsAgain = true;
                appController.OrDebug.Write("Crash prevented because background worker is busy. Set flag to reset swaths again.");
            }
            else
            {
                resetSwaths();
            }
        }
        /// <summary>
        /// Gives the new ActiveSwath to the guidance object for the current mode and recomputes
        /// IsSprayerSwath. When sprayer swaths exist, the swath and the active sprayer swath match
        /// if their offsets agree to the hundredth after truncation; for example 24.004 and 24.009
        /// both give 2400. Otherwise the swath's own IsSprayer flag from calcSwathOffset decides.
        /// </summary>
        private void OnActiveSwathChanged(int swathNumber)
        {
            switch (ActiveOperation.OperationMode)
            {
            case FieldType.Straight:
                straightGuidance.Swath = ActiveSwath;
                break;
            case FieldType.Curve:
                curveGuidance.Swath = ActiveSwath;
                break;
            case FieldType.Contour:
                contourGuidance.Swath = ActiveSwath;
                break;
            default:
                break;
            }
            IsSprayerSwath = false;
            int swathIndex = appController.OrOpenGL.GetSwathIndex(_activeSwathNumber);
            if ((swathIndex != -1))
            {
                if ((_hasActiveSprayerSwath))
                {
                    int sprayerSwathIndex = appController.OrOpenGL.GetSprayerSwathIndex(_activeSprayerSwathNumber);
                    if ((sprayerSwathIndex != -1))
                    {
                        int offI = (int)(100 * appController.OrOpenGL.GetSwathOffset(swathIndex));
                        int offS = (int)(100 * appController.OrOpenGL.GetSprayerSwathOffset(sprayerSwathIndex));
                        IsSprayerSwath = (offI == offS);
                    }
                }
                else
                {
                    IsSprayerSwath = appController.OrOpenGL.SwathList[swathIndex].IsSprayer;
                }
            }
        }
        /// <summary>
        /// When ResetControllerOnEvent is set, a change of nearest curve or contour line resets the
        /// PID of the Main wheel or ISOBUS steering. For Aux1 it resets the PID when the aux type
        /// is Disk, so the controllers do not carry error history across lines.
        /// </summary>
        private void OnNearestLineIndexChanged(object sender, bool isMain)
        {
            if ((ResetControllerOnEvent))
            {
                if ((isMain && appController.OrNavigation.TypeOfMain == GuidanceType.WheelSteering))
                {
                    WheelSteering iSteering = (WheelSteering)appController.OrNavigation.Main;
                    iSteering.PID.Reset();
                }
                if ((isMain && appController.OrNavigation.TypeOfMain == GuidanceType.IsobusSteering))
                {
                    IsobusSteering iSteering = (IsobusSteering)appController.OrNavigation.Main;
                    iSteering.PID.Reset();
                }
                if ((!isMain && appController.OrNavigation.TypeOfAux1 == GuidanceType.Disk))
                {
                    WheelSteering iSteering = (WheelSteering)appController.OrNavigation.Aux1;
                    iSteering.PID.Reset();
                }
            }
        }
        /// <summary>
        /// In straight mode, engaging steering passes the event's instance to the straight guidance
        /// line-acquisition path.
        /// </summary>
        public void OnAutoSteerChanged(object sender, SteeringChangedEventArgs e)
        {
            if ((ActiveOperation.OperationMode == FieldType.Straight && e.IsSteering))
            {
                straightGuidance.UpdateLineAcquisitionPath(e.Instance);
            }
        }
        /// <summary>
        /// One entry of the sprayer table: the lateral offset where a segment starts, the first
        /// sprayer swath number there, and the first ordinary swath number there.
        /// </summary>
        private struct SprayerOffsetInfo
        {
            public float spraySwathOffset;
            public int spraySwathNumber;
            public int swathNumber;
        }
        /// <summary>
        /// Timing statistics updated at the end of each DoWork run, in milliseconds, and logged by
        /// Terminate.
        /// </summary>
        private int statCount = 0;
        private double statMax = 0;
        private double statSum = 0;
        private double statMean = 0;
    }
}
