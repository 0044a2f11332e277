#pragma warning disable CS0108, CS1591
namespace ObroRix.Forms {
    using System;
    using System.ComponentModel;
    using System.Threading;
    using System.Windows.Forms;
    using Mivatix.Common;
    using Mivatix.Nav;
    using Mivatix.Das;
    using Mivatix.Gps;

    
    public partial class frmDebug : System.Windows.Forms.Form {

        /// <summary>
        /// Fixed nine-slot buffer. Because the field is readonly, the array reference cannot be
        /// replaced, but its elements can still be written, and all of them start at 0.
        /// </summary>
        private readonly float[] AnalogInValues = new float[9];

        private int iADC;

        /// <summary>
        /// Typed views of the active guidance objects. Each one is null until frmDebug_Load assigns
        /// it, and it stays null when its guidance type is not in use. Code that reads these fields
        /// must therefore check for null. ws and ds share the WheelSteering type but come from
        /// different channels: ws from Main, ds from Aux1.
        /// </summary>
        private Mivatix.Nav.WheelSteering ws;
        private Mivatix.Nav.IsobusSteering ibs;
        private Mivatix.Nav.TrackSteering ts;
        private Mivatix.Nav.WheelSteering ds;
        private Mivatix.Nav.SideShiftSteering ss;
        private Mivatix.Nav.DiskCanSteering dsc;
        private Mivatix.Nav.DualAxleSteering dxs;
        private Mivatix.Nav.PassiveImplementSteering pis;
        private Mivatix.Nav.OnlandPloughSteering ops;

        


        /// <summary>
        /// Set once in the constructor and never reassigned. Both frmDebug_Load and
        /// frmDebug_FormClosing read OrNavigation and OrExternalEvents through it, so it must be
        /// set before either handler runs.
        /// </summary>
        private readonly Controller _controller;


        /// <summary>
        /// loadLevel, loadTestOngoing and cpuLoadThread keep their language defaults (0, false and
        /// null) until some member assigns them. None of the handlers here touches them.
        /// </summary>
        private int loadLevel;
        private bool loadTestOngoing;
        private Thread[] cpuLoadThread;

        private float centerScale;

        /// <summary>
        /// Holds null until some member assigns it, so any access must allow for that.
        /// </summary>
        private Mivatix.Scu.SectionController scu;

        /// <summary>
        /// Controls declared for the form's layout. Fields marked internal can be reached from
        /// other code in the same assembly, while private ones can be reached only inside frmDebug.
        /// Their instances come into being when InitializeComponent runs in the constructor, so
        /// they are null before that call.
        /// </summary>
        internal CheckBox CheckBox1;
        internal CheckBox chkINSLinked;
        internal ComboBox cmbOne;
        internal ComboBox cmbOperation;
        internal ComboBox cmbTwo;
        internal Label Label1;
        internal Label Label10;
        internal Label Label11;
        internal Label Label12;
        internal Label Label13;
        internal Label Label14;
        internal Label Label15;
        internal Label Label19;
        internal Label Label2;
        internal Label Label20;
        internal Label Label21;
        internal Label Label22;
        internal Label Label23;
        internal Label Label24;
        internal Label Label25;
        internal Label Label28;
        internal Label Label3;
        internal Label Label30;
        internal Label Label37;
        internal Label Label4;
        internal Label Label44;
        internal Label Label45;
        internal Label Label46;
        internal Label Label47;
        internal Label Label49;
        internal Label Label5;
        internal Label Label55;
        internal Label Label6;
        internal Label Label7;
        internal Label Label8;
        internal Label Label9;
        internal Label lblActualDisk;
        internal Label lblActualWheel;
        internal Label lblAI4;
        internal Label lblAI6;
        internal Label lblAI7;
        internal Label lblAuxRoll;
        internal Label lblDesiredDisk;
        internal Label lblDesiredWheel;
        internal Label lblDiskAction;
        internal Label lblDiskError;
        internal Label lblDiskGain;
        internal Label lblDiskINSOffset;
        internal Label lblDiskPeriod;
        internal Label lblDiskZf;
        internal Label lblGain;
        internal Label lblHeading;
        internal Label lblHeadingStats;
        internal Label lblINSOffset;
        internal Label lblMainRoll;
        internal Label lblPeriod;
        internal Label lblResult;
        internal Label lblSeries1;
        internal Label lblSeries2;
        internal Label lblSeries3;
        internal Label lblSeries4;
        internal Label lblSeries5;
        internal Label lblSeries6;
        internal Label lblSeries7;
        internal Label lblSeries8;
        internal Label lblSpeed;
        internal Label lblSpeed2;
        internal Label lblSteerAction;
        internal Label lblZf;
        internal NumericUpDown numAntennaOffset;
        internal NumericUpDown numHeadingSampleDist;
        internal NumericUpDown numPopulation;
        internal Panel Panel1;
        internal RadioButton rdSeries1;
        internal RadioButton rdSeries2;
        internal RadioButton rdSeries3;
        internal RadioButton rdSeries4;
        internal RadioButton rdSeries5;
        internal RadioButton rdSeries6;
        internal RadioButton rdSeries7;
        internal RadioButton rdSeries8;
        internal TabControl Tabs;
        internal System.Windows.Forms.Timer tmrESRI;
        internal System.Windows.Forms.Timer tmrLabelUpdate;
        internal TabPage tpGuidanceController;
        internal TabPage tpHeading;
        internal TabPage tpPloeg;
        internal TabPage tpSchijf;
        internal TabPage tpSignals;
        internal TabPage tpEHV;
        internal TabPage tpPID2;
        internal TabPage tpTuning;
        internal ObroRix.Configurator.Components.cTracker Tracker1;
        private CheckBox chkResetPI;
        private NumericUpDown numOffTrackHeadingScale;
        internal Label label26;
        private TabPage tpGfx;
        private System.Windows.Forms.Timer tmrSignalUpdate;
        private TabPage tpDrainage;
        internal Label label33;
        internal Label lblPercentage;
        internal Label label17;
        internal Label lblAB;
        internal Label label51;
        internal Label lblDistanceBP;
        internal Label lblRequiredHeightRel;
        internal Label label43;
        internal Label lblRequiredHeightAbs;
        internal Label label40;
        internal Label lblActualHeightRel;
        internal Label label39;
        internal Label label18;
        internal Label lblActualHeightAbs;
        internal Label label57;
        internal Label lblHeightDiff;
        internal Label label16;
        internal Label lblReferenceHeight;
        private TabPage tpRaster;
        internal Label label58;
        internal Label lblRasterNRC;
        internal Label label41;
        internal Label lblRasterRowLine;
        private TabPage tpTrack;
        internal Label label64;
        internal Label label65;
        internal Label label66;
        internal Label lblTrackGain;
        internal Label lblTrackPeriod;
        internal Label lblTrackSpeed;
        internal Label label70;
        internal Label lblTrackZf;
        internal Label label76;
        internal Label label77;
        internal Label label78;
        internal Label label81;
        internal Label lblTrackINSOffset;
        internal Label label83;
        internal Label label84;
        internal Label lblTrackMainRoll;
        internal Label label71;
        internal Label label69;
        internal Label lblTrackValve2;
        internal Label lblTrackValve1;
        internal NumericUpDown numTrackCenterForward;
        internal Label label68;
        internal Label label116;
        private CheckBox chkDisableOpenGL;
        internal CheckBox chkShowCursor;
        private TabPage tpIMU;
        private Label label74;
        private Label label73;
        private Label label72;
        private Label lblImuYaw;
        private Label lblImuPitch;
        private Label lblImuRoll;
        private Label lblImuStatus;
        private Label label67;
        private Label label80;
        private Label label75;
        private Label lblImuPitchRate;
        private Label lblImuRollRate;
        private Label lblMainYaw;
        private Label lbl1;
        private TabPage tpIbsSteering;
        private Label label87;
        private Label label88;
        private Label label89;
        private Label label90;
        private Label label91;
        private Label label92;
        private Label label93;
        private Label lblScRRCS;
        private Label lblScEC;
        private Label lblScITS;
        private Label lblScDC;
        private Label lblScMSL;
        private Label lblScSSR;
        private Label lblScSIPS;
        private RadioButton rdbRunLed;
        private TabPage tpSCU;
        private Button btnScuXmlConfig;
        private NumericUpDown numTEnable;
        private Label label112;
        private Label label111;
        private Label label110;
        private NumericUpDown numOverlap;
        private NumericUpDown numTDisable;
        private RadioButton rdbRollCurve;
        private RadioButton rdbYawCurve;
        private RadioButton rdbFastUpdateYaw;
        private Label label113;
        private Label lblImuYawRate;
        private RadioButton rdbUpdateYaw;
        private TabPage tpGPS;
        private Label label117;
        private Label lblImuRawMeanYaw;
        private Label label114;
        private Label lblImuLpfYaw;
        private Label lblImuTicks;
        private Label lblMainYawDiff;
        private Label lblHeadingType;
        private NumericUpDown numCamY;
        private NumericUpDown numCamX;
        private NumericUpDown numCamZ;
        private CheckBox chkCompass;
        internal Label lblDiskControllerType;
        internal CheckBox checkBox42;
        private Label label95;
        private Label label86;
        private Label label29;
        private NumericUpDown numGainD;
        private NumericUpDown numGainI;
        private NumericUpDown numGainP;
        private Label label38;
        private NumericUpDown numPropGain;
        private Label label54;
        private Label label42;
        private NumericUpDown numIntGain;
        private NumericUpDown numDiffGain;
        private NumericUpDown numiMax;
        private Label label60;
        private Label lblActualD;
        private Label lblActualI;
        private Label lblActualP;
        private GroupBox groupBox3;
        private Label label63;
        private Label label79;
        private NumericUpDown numGainP_disk;
        private Label label82;
        private NumericUpDown numGainI_disk;
        private NumericUpDown numGainD_disk;
        private GroupBox groupBox2;
        private Label lblDiff;
        private Label label99;
        private ToolTip toolTip1;
        private NumericUpDown numCorrectionScale;
        private Label label98;
        private TabPage tpLookAhead;
        private ComboBox cmbLookAheadTypeMain;
        private NumericUpDown numLookAheadGain;
        private NumericUpDown numLookAheadMax;
        internal Label lblActualLookAheadMain;
        internal Label label101;
        internal Label label128;
        internal Label label56;
        internal Label label31;
        private NumericUpDown numLookAheadOffset;
        internal Label lblActualLookAheadAux1;
        internal Label label62;
        internal Label label32;
        private ComboBox cmbLookAheadTypeAux;
        private NumericUpDown numFixedLookAheadAux;
        internal Label label105;
        internal Label label104;
        private Button btnPid2Defaults;
        private Label lblPolygons;
        private Label label59;
        private TabPage tpCAN;
        private Label label107;
        private Label label107b;
        private Label label106;
        private Label label103;
        private Label lblTractorMCU;
        private Label lblSectionCtrlAddress;
        private Label lblTractorSTU;
        private Label lblTractorNAV;
        private Label label102;
        internal Label lblRasterThreadRate;
        internal Label lblRasterThreadAlive;
        internal Label label124;
        internal Label lblRasterDistanceToTarget;
        internal Label lblRasterCounters;
        private Label lblCanbusStatus;
        private Label label115;
        private Label label115b;
        private Label label123;
        private Label lblTractorIMU;
        private Label lblBusload;
        private Label label122;
        internal Label lblImplementLength;
        internal Label label52;
        internal Label lblTowDist;
        internal NumericUpDown numImplementLength;
        internal NumericUpDown numVehTowDist;
        internal Label lblImplementHeading;
        internal Label label35;
        private CheckBox chkHeadingForSafeMode;
        internal NumericUpDown numTrackCenterBackward;
        internal Label label27;
        private CheckBox chkZeroSpeedControl;
        private Label lblTimeSlotsAvailable;
        private Label label48;
        private Label label125;
        private Label lblSprayerCtrlAddress;
        internal NumericUpDown numDiskP;
        internal NumericUpDown numDiskDealerGain;
        internal NumericUpDown numDiskD;
        internal NumericUpDown numDiskI;
        private Button btnGetStuPrmDisk;
        private CheckBox chk4WheelSteering;
        private Label label50;
        private Label label34;
        private Button btn48sections;
        private Button btn15sections;
        private Label label53;
        private Button btnScuObjRef;
        private Label label96;
        private NumericUpDown numCpuLoadTest;
        private Button btnCpuLoadTest;
        private GroupBox groupBox4;
        private Label lblCpuLoad;
        private Label label97;
        private Label lblAvailableRAM;
        private Label label108;
        private TabPage tpField;
        internal Label lblIsSprayerSwath;
        internal Label label127;
        private TabPage tpExternalEvents;
        private Label label126;
        private Label lblExtGoMain;
        private Label label109;
        private Label lblExtGoAux;
        private Label label130;
        private Label label129;
        private Label lblExtOpMode;
        private Label label131;
        private Label label132;
        private Label lblExtStop;
        private Label lblExtDrive;
        private Label label134;
        private Label lblImplementIMU;
        private Label lblImplementSTU;
        private Label lblImplementNAV;
        private Label label137;
        private Label label135;
        private Label label133;
        internal Label lblVarHeight;
        internal NumericUpDown numFixedFrameYawOffset;
        internal Label label136;
        internal Label lblPigOffset;
        private NumericUpDown numPisGain;
        internal Label label138;
        internal Label lblDTerm;
        internal Label lblITerm;
        private Label label141;
        private Label label140;
        private Label label139;
        internal Label lblPTerm;
        internal Label lblCenterOffset;
        private Label label142;
        internal Label lblDriftOffset;
        private CheckBox chkEnableDriftComp;
        private Label label144;
        internal Label label146;
        private ComboBox cmbDualAxle;
        private TabPage tpSideShift;
        internal Label label148;
        internal Label label147;
        internal Label label145;
        internal Label lblSSSensorCenter;
        internal Label lblSSSensorRight;
        internal Label lblSSSensorLeft;
        internal Label lblSSSensorValue;
        internal Label label36;
        internal Label label150;
        internal Label label149;
        internal Label lblSSHasAutoCenter;
        internal Label lblSSHasSensor;
        internal Label label151;
        internal Label lblSSValveOutput;
        private GroupBox groupBox5;
        internal Label label153;
        internal Label lblOpsActual;
        internal Label lblOpsDesired;
        internal Label label152;
        internal Label label154;
        internal Label lblSSIsPropSteering;
        internal Label label155;
        private NumericUpDown numPisAg;
        private TabPage tpDualAxle;
        internal Label lblRearSteeringAngle;
        internal Label label61;
        internal Label lblFrontSteerAngle;
        internal Label label94;
        internal Label lblRearLateralError;
        internal Label lblFrontLateralError;
        internal Label label157;
        internal Label label156;
        internal Label label159;
        internal Label label158;
        internal Label label143;
        internal Label label100;
        internal Label label160;
        internal Label label161;
        internal Label label164;
        internal Label label163;
        internal Label label162;
        internal Label label167;
        internal Label label166;
        internal Label label165;
        internal ObroRix.Configurator.Components.cTracker cTracker1;
        private Button btnSendGpsCommand;
        private TextBox txtGpsCommand;
        private Label label118;
        internal Label label119;
        internal Label lblCrabOffset;
        private CheckBox chkCoverageAsLines;
        private CheckBox chkOperationMode;
        internal NumericUpDown numFrontInputErrorMax;
        internal NumericUpDown numFrontSteerRangeMax;
        internal NumericUpDown numFrontSteerRangeMin;
        internal Label label120;
        internal Label lblFrontSteerRange;
        private CheckBox chkFrontRangeLimiter;
        internal NumericUpDown numFrontSampleTime;
        private TabPage tpPOS;
        private Label lblPos_RearDRP;
        private Label lblPos_RearNRP;
        private Label lblPos_RearARP;
        private Label lblPos_TractorDRP;
        private Label lblPos_TractorNRP;
        private Label lblPos_TractorARP;
        private Label lblPos_FrontDRP;
        private Label label179;
        private Label label172;
        private Label label171;
        private Label label170;
        private Label label169;
        private Label label168;
        private Label label121;
        private Label label173;
        private Label label174;
        private Label label175;
        private Label label176;
        private Label label177;
        private Label label178;
        internal Label label180;
        internal Label lblInBoundary;
        private Label lblIsEnabledDepthTest;
        private CheckBox chkGLDepthTest;
        internal NumericUpDown numCrabAngle;
        internal Label label181;
        internal Label lblCrabAngle;
        internal Label lblInHeadlandZone;
        internal Label lblHasBoundary;
        internal Label label182;
        private TabPage tpMCU;
        private Label lblMCU_DrivingDirection;
        private Label label184;
        private Label label189;
        private Label lblMCU_Available;
        private Label lblMCU_Type;
        private Label label186;
        private Label label185;
        private Label label190;
        private Label label191;
        private Label lblMCU_WheelBasedSpeed;
        private Label lblMCU_DayNightMode;
        private Label lblMCU_SteeringMode;
        private Label lblMCU_AutoSteerButton;
        private Label label192;
        private Label lblZoomLevel;
        private Label label187;
        private Label label183;
        internal Label label188;
        internal Label label194;
        internal Label lblInHeadlandRear;
        internal Label lblInHeadlandFront;
        private Label lblScHwType;
        private Button btn150sections;
        internal Label lblSteeringMode;
        private Label label85;
        private Label lblRCU;
        private CheckBox chkSmartSwitchActiveState;

        /// <summary>
        /// Starts as null. In the WinForms designer pattern, InitializeComponent creates this
        /// container when the form has non-control components, such as the Timer fields and
        /// toolTip1. These components are then disposed along with the form.
        /// </summary>
        private IContainer components = null;

        #region own data

        /// <summary>
        /// InitializeComponent must run first because it creates the controls the form needs. The
        /// controller is stored after that, and the Load handler depends on it being in place when
        /// the form is first shown.
        /// </summary>
        public frmDebug(Controller controller)
        {
            InitializeComponent();
            _controller = controller;
        }


        /// <summary>
        /// Runs once when the form is first loaded. It does three things in order: it fills the
        /// look-ahead combos, it binds typed steering fields from the controller's guidance types,
        /// and it subscribes to external events. No combo selection is set here, so both look-ahead
        /// combos start with SelectedIndex -1.
        /// </summary>
        private void frmDebug_Load(object sender, EventArgs e) {
            // BeginUpdate and EndUpdate stop the list from repainting while items are added. The
            // item order fixes the index meaning for the main combo: 0 is Fixed, 1 is Adaptive and
            // 2 is Predictive.
            cmbLookAheadTypeMain.BeginUpdate();
            cmbLookAheadTypeMain.Items.Add("Fixed");
            cmbLookAheadTypeMain.Items.Add("Adaptive");
            cmbLookAheadTypeMain.Items.Add("Predictive");
            cmbLookAheadTypeMain.EndUpdate();

            // The auxiliary combo offers only one choice, Fixed, at index 0.
            cmbLookAheadTypeAux.BeginUpdate();
            cmbLookAheadTypeAux.Items.Add("Fixed");
            cmbLookAheadTypeAux.EndUpdate();

            // Each check compares TypeOfMain or TypeOfAux1 with a GuidanceType and, on a match,
            // uses an explicit cast. If the runtime object is not of the cast type, the cast
            // throws InvalidCastException, and the rest of Load is skipped, including the event
            // subscriptions.
            if (_controller.OrNavigation.TypeOfMain == GuidanceType.WheelSteering) {
                ws = (Mivatix.Nav.WheelSteering)_controller.OrNavigation.Main;
            }
            // IsobusSteering and IsobusSteeringDrain share one class, so both are cast to
            // IsobusSteering.
            if (_controller.OrNavigation.TypeOfMain == GuidanceType.IsobusSteering
                || _controller.OrNavigation.TypeOfMain == GuidanceType.IsobusSteeringDrain) {
                ibs = (Mivatix.Nav.IsobusSteering)_controller.OrNavigation.Main;
            }
            // TrackSteering and DrainSteering are both handled as TrackSteering.
            if (_controller.OrNavigation.TypeOfMain == GuidanceType.TrackSteering
                || _controller.OrNavigation.TypeOfMain == GuidanceType.DrainSteering) {
                ts = (Mivatix.Nav.TrackSteering)_controller.OrNavigation.Main;
            }

            // Disk guidance on Aux1 is viewed through the WheelSteering type but kept in ds, which
            // is separate from ws. A main wheel-steering object and a disk object can therefore
            // both be held at the same time without overwriting each other.
            if (_controller.OrNavigation.TypeOfAux1 == GuidanceType.Disk) {
                ds = (Mivatix.Nav.WheelSteering)_controller.OrNavigation.Aux1;
            }
            // CenterShift and CenterShiftCan share one class, so one field serves
            // both.
            if (_controller.OrNavigation.TypeOfAux1 == GuidanceType.CenterShift
                || _controller.OrNavigation.TypeOfAux1 == GuidanceType.CenterShiftCan) {
                ss = (Mivatix.Nav.SideShiftSteering)_controller.OrNavigation.Aux1;
            }
            // This check runs after the Aux1 check, so it wins when both channels report a
            // CenterShift type. For example, if TypeOfAux1 is CenterShiftCan and TypeOfMain is
            // CenterShift, ss first gets Aux1 and then ends up holding Main.
            if (_controller.OrNavigation.TypeOfMain == GuidanceType.CenterShift
                || _controller.OrNavigation.TypeOfMain == GuidanceType.CenterShiftCan) {
                ss = (Mivatix.Nav.SideShiftSteering)_controller.OrNavigation.Main;
            }
            // Set only for PassiveImplement on Aux1. A PassiveImplement type on Main leaves pis
            // null.
            if (_controller.OrNavigation.TypeOfAux1 == GuidanceType.PassiveImplement) {
                pis = (Mivatix.Nav.PassiveImplementSteering)_controller.OrNavigation.Aux1;
            }
            // Both OnlandPlough variants are cast to OnlandPloughSteering.
            if (_controller.OrNavigation.TypeOfAux1 == GuidanceType.OnlandPlough
                || _controller.OrNavigation.TypeOfAux1 == GuidanceType.OnlandPloughCan) {
                ops = (Mivatix.Nav.OnlandPloughSteering)_controller.OrNavigation.Aux1;
            }

            // The dual-axle selector is enabled only in this mode. Selecting index 0 gives it a
            // defined starting choice, which assumes the combo already holds at least one item.
            // Setting SelectedIndex raises SelectedIndexChanged if a handler is attached.
            if (_controller.OrNavigation.TypeOfMain == GuidanceType.DualAxleSteering) {
                dxs = (Mivatix.Nav.DualAxleSteering)_controller.OrNavigation.Main;
                cmbDualAxle.Enabled = true;
                cmbDualAxle.SelectedIndex = 0;
            }

            // The disk CAN gain inputs and the fetch button are enabled only when Aux1 is DiskCan;
            // otherwise they keep the state set in InitializeComponent.
            if (_controller.OrNavigation.TypeOfAux1 == GuidanceType.DiskCan) {
                dsc = (Mivatix.Nav.DiskCanSteering)_controller.OrNavigation.Aux1;
                numDiskP.Enabled = true;
                numDiskI.Enabled = true;
                numDiskD.Enabled = true;
                numDiskDealerGain.Enabled = true;
                btnGetStuPrmDisk.Enabled = true;

                // Called last in this block, after dsc is assigned and the controls are enabled,
                // so anything it touches on dsc or these inputs is already in place.
                requestDiskSteeringParameters();
            }


            // The five handlers are attached only while OrExternalEvents reports Active at load
            // time. If it is inactive, the form receives none of these events.
            if (_controller.OrExternalEvents.Active) {
                _controller.OrExternalEvents.ExternalMainGoEvent += OnExternalMainGoEvent;
                _controller.OrExternalEvents.ExternalAuxGoEvent += OnExternalAuxGoEvent;
                _controller.OrExternalEvents.OperationModeEvent += OnOperationModeEvent;
                _controller.OrExternalEvents.ExternalDriveEvent += OnExternalDriveEvent;
                _controller.OrExternalEvents.ExternalStopEvent += OnExternalStopEvent;
            }
        }

        /// <summary>
        /// Detaches the same five handlers that Load attached. This is needed because the
        /// controller's event source holds references to the form's handlers. Without removing
        /// them, the closed form would stay reachable and its handlers would keep being called.
        /// </summary>
        private void frmDebug_FormClosing(object sender, FormClosingEventArgs e) {
            // This uses the same Active condition as Load, so the handlers are removed under the
            // same test that added them. Removing a handler that was never added has no effect in
            // .NET.
            if (_controller.OrExternalEvents.Active) {
                _controller.OrExternalEvents.ExternalMainGoEvent -= OnExternalMainGoEvent;
                _controller.OrExternalEvents.ExternalAuxGoEvent -= OnExternalAuxGoEvent;
                _controller.OrExternalEvents.OperationModeEvent -= OnOperationModeEvent;
                _controller.OrExternalEvents.ExternalDriveEvent -= OnExternalDriveEvent;
                _controller.OrExternalEvents.ExternalStopEvent -= OnExternalStopEvent;
            }
        }

        #endregion
    }
}
