using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ObroRix.Classes;
using ObroRix.Components;

namespace ObroRix.Forms {
    public partial class frmDebug : System.Windows.Forms.Form {

		#region [VS Designer] Variable Declarations and Resources
		//NOTE: The following procedure is required by the VS.NET Windows Form Designer
		//It can be modified using the VS.NET Windows Form Designer.
		//Do not modify it using the code editor.
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.Panel1 = new System.Windows.Forms.Panel();
			this.rdSeries1 = new System.Windows.Forms.RadioButton();
			this.lblSeries1 = new System.Windows.Forms.Label();
			this.lblSeries2 = new System.Windows.Forms.Label();
			this.lblSeries3 = new System.Windows.Forms.Label();
			this.lblSeries4 = new System.Windows.Forms.Label();
			this.lblSeries5 = new System.Windows.Forms.Label();
			this.lblSeries6 = new System.Windows.Forms.Label();
			this.lblSeries7 = new System.Windows.Forms.Label();
			this.lblSeries8 = new System.Windows.Forms.Label();
			this.rdSeries2 = new System.Windows.Forms.RadioButton();
			this.rdSeries3 = new System.Windows.Forms.RadioButton();
			this.rdSeries4 = new System.Windows.Forms.RadioButton();
			this.rdSeries5 = new System.Windows.Forms.RadioButton();
			this.rdSeries6 = new System.Windows.Forms.RadioButton();
			this.rdSeries7 = new System.Windows.Forms.RadioButton();
			this.rdSeries8 = new System.Windows.Forms.RadioButton();
			this.Tabs = new System.Windows.Forms.TabControl();
			this.tpTuning = new System.Windows.Forms.TabPage();
			this.Label1 = new System.Windows.Forms.Label();
			this.Label2 = new System.Windows.Forms.Label();
			this.Label3 = new System.Windows.Forms.Label();
			this.lblGain = new System.Windows.Forms.Label();
			this.lblPeriod = new System.Windows.Forms.Label();
			this.lblSpeed = new System.Windows.Forms.Label();
			this.Label4 = new System.Windows.Forms.Label();
			this.lblZf = new System.Windows.Forms.Label();
			this.Label5 = new System.Windows.Forms.Label();
			this.Label6 = new System.Windows.Forms.Label();
			this.lblActualWheel = new System.Windows.Forms.Label();
			this.lblDesiredWheel = new System.Windows.Forms.Label();
			this.Label7 = new System.Windows.Forms.Label();
			this.Label8 = new System.Windows.Forms.Label();
			this.Label9 = new System.Windows.Forms.Label();
			this.Label11 = new System.Windows.Forms.Label();
			this.lblSteerAction = new System.Windows.Forms.Label();
			this.Label10 = new System.Windows.Forms.Label();
			this.lblINSOffset = new System.Windows.Forms.Label();
			this.Label12 = new System.Windows.Forms.Label();
			this.Label25 = new System.Windows.Forms.Label();
			this.lblMainRoll = new System.Windows.Forms.Label();
			this.tpTrack = new System.Windows.Forms.TabPage();
			this.numTrackCenterBackward = new System.Windows.Forms.NumericUpDown();
			this.numTrackCenterForward = new System.Windows.Forms.NumericUpDown();
			this.label64 = new System.Windows.Forms.Label();
			this.label65 = new System.Windows.Forms.Label();
			this.label66 = new System.Windows.Forms.Label();
			this.lblTrackGain = new System.Windows.Forms.Label();
			this.lblTrackPeriod = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.lblTrackSpeed = new System.Windows.Forms.Label();
			this.label68 = new System.Windows.Forms.Label();
			this.label116 = new System.Windows.Forms.Label();
			this.label71 = new System.Windows.Forms.Label();
			this.label69 = new System.Windows.Forms.Label();
			this.label70 = new System.Windows.Forms.Label();
			this.lblTrackValve2 = new System.Windows.Forms.Label();
			this.lblTrackValve1 = new System.Windows.Forms.Label();
			this.lblTrackZf = new System.Windows.Forms.Label();
			this.label76 = new System.Windows.Forms.Label();
			this.label77 = new System.Windows.Forms.Label();
			this.label78 = new System.Windows.Forms.Label();
			this.label81 = new System.Windows.Forms.Label();
			this.lblTrackINSOffset = new System.Windows.Forms.Label();
			this.label83 = new System.Windows.Forms.Label();
			this.label84 = new System.Windows.Forms.Label();
			this.lblTrackMainRoll = new System.Windows.Forms.Label();
			this.tpSchijf = new System.Windows.Forms.TabPage();
			this.btnGetStuPrmDisk = new System.Windows.Forms.Button();
			this.numDiskDealerGain = new System.Windows.Forms.NumericUpDown();
			this.numDiskD = new System.Windows.Forms.NumericUpDown();
			this.numDiskI = new System.Windows.Forms.NumericUpDown();
			this.numDiskP = new System.Windows.Forms.NumericUpDown();
			this.lblDiskControllerType = new System.Windows.Forms.Label();
			this.Label37 = new System.Windows.Forms.Label();
			this.Label21 = new System.Windows.Forms.Label();
			this.Label22 = new System.Windows.Forms.Label();
			this.Label24 = new System.Windows.Forms.Label();
			this.lblDiskGain = new System.Windows.Forms.Label();
			this.lblDiskPeriod = new System.Windows.Forms.Label();
			this.lblSpeed2 = new System.Windows.Forms.Label();
			this.Label28 = new System.Windows.Forms.Label();
			this.lblDiskZf = new System.Windows.Forms.Label();
			this.Label30 = new System.Windows.Forms.Label();
			this.lblDiskINSOffset = new System.Windows.Forms.Label();
			this.Label19 = new System.Windows.Forms.Label();
			this.Label20 = new System.Windows.Forms.Label();
			this.lblActualDisk = new System.Windows.Forms.Label();
			this.lblDesiredDisk = new System.Windows.Forms.Label();
			this.Label23 = new System.Windows.Forms.Label();
			this.lblDiskAction = new System.Windows.Forms.Label();
			this.CheckBox1 = new System.Windows.Forms.CheckBox();
			this.lblDiskError = new System.Windows.Forms.Label();
			this.lblAuxRoll = new System.Windows.Forms.Label();
			this.tpSideShift = new System.Windows.Forms.TabPage();
			this.label154 = new System.Windows.Forms.Label();
			this.label151 = new System.Windows.Forms.Label();
			this.label150 = new System.Windows.Forms.Label();
			this.label149 = new System.Windows.Forms.Label();
			this.label148 = new System.Windows.Forms.Label();
			this.label147 = new System.Windows.Forms.Label();
			this.label145 = new System.Windows.Forms.Label();
			this.lblSSIsPropSteering = new System.Windows.Forms.Label();
			this.lblSSValveOutput = new System.Windows.Forms.Label();
			this.lblSSHasAutoCenter = new System.Windows.Forms.Label();
			this.lblSSHasSensor = new System.Windows.Forms.Label();
			this.lblSSSensorCenter = new System.Windows.Forms.Label();
			this.lblSSSensorRight = new System.Windows.Forms.Label();
			this.lblSSSensorLeft = new System.Windows.Forms.Label();
			this.lblSSSensorValue = new System.Windows.Forms.Label();
			this.label36 = new System.Windows.Forms.Label();
			this.tpPloeg = new System.Windows.Forms.TabPage();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.label153 = new System.Windows.Forms.Label();
			this.lblOpsActual = new System.Windows.Forms.Label();
			this.lblOpsDesired = new System.Windows.Forms.Label();
			this.label152 = new System.Windows.Forms.Label();
			this.cmbOne = new System.Windows.Forms.ComboBox();
			this.Label44 = new System.Windows.Forms.Label();
			this.Label45 = new System.Windows.Forms.Label();
			this.Label46 = new System.Windows.Forms.Label();
			this.lblAI4 = new System.Windows.Forms.Label();
			this.lblAI6 = new System.Windows.Forms.Label();
			this.lblAI7 = new System.Windows.Forms.Label();
			this.cmbOperation = new System.Windows.Forms.ComboBox();
			this.cmbTwo = new System.Windows.Forms.ComboBox();
			this.lblResult = new System.Windows.Forms.Label();
			this.tpDualAxle = new System.Windows.Forms.TabPage();
			this.numFrontSampleTime = new System.Windows.Forms.NumericUpDown();
			this.chkFrontRangeLimiter = new System.Windows.Forms.CheckBox();
			this.lblFrontSteerRange = new System.Windows.Forms.Label();
			this.numFrontInputErrorMax = new System.Windows.Forms.NumericUpDown();
			this.numFrontSteerRangeMax = new System.Windows.Forms.NumericUpDown();
			this.numFrontSteerRangeMin = new System.Windows.Forms.NumericUpDown();
			this.label120 = new System.Windows.Forms.Label();
			this.label167 = new System.Windows.Forms.Label();
			this.label166 = new System.Windows.Forms.Label();
			this.label165 = new System.Windows.Forms.Label();
			this.label164 = new System.Windows.Forms.Label();
			this.label163 = new System.Windows.Forms.Label();
			this.label162 = new System.Windows.Forms.Label();
			this.label161 = new System.Windows.Forms.Label();
			this.label160 = new System.Windows.Forms.Label();
			this.label159 = new System.Windows.Forms.Label();
			this.label158 = new System.Windows.Forms.Label();
			this.label143 = new System.Windows.Forms.Label();
			this.label100 = new System.Windows.Forms.Label();
			this.label157 = new System.Windows.Forms.Label();
			this.label156 = new System.Windows.Forms.Label();
			this.lblRearSteeringAngle = new System.Windows.Forms.Label();
			this.label61 = new System.Windows.Forms.Label();
			this.lblFrontSteerAngle = new System.Windows.Forms.Label();
			this.label94 = new System.Windows.Forms.Label();
			this.lblRearLateralError = new System.Windows.Forms.Label();
			this.lblFrontLateralError = new System.Windows.Forms.Label();
			this.tpHeading = new System.Windows.Forms.TabPage();
			this.lblSteeringMode = new System.Windows.Forms.Label();
			this.numCrabAngle = new System.Windows.Forms.NumericUpDown();
			this.chk4WheelSteering = new System.Windows.Forms.CheckBox();
			this.lblImplementHeading = new System.Windows.Forms.Label();
			this.label35 = new System.Windows.Forms.Label();
			this.numFixedFrameYawOffset = new System.Windows.Forms.NumericUpDown();
			this.numVehTowDist = new System.Windows.Forms.NumericUpDown();
			this.numImplementLength = new System.Windows.Forms.NumericUpDown();
			this.label136 = new System.Windows.Forms.Label();
			this.label52 = new System.Windows.Forms.Label();
			this.lblTowDist = new System.Windows.Forms.Label();
			this.lblImplementLength = new System.Windows.Forms.Label();
			this.numPopulation = new System.Windows.Forms.NumericUpDown();
			this.chkINSLinked = new System.Windows.Forms.CheckBox();
			this.lblHeadingStats = new System.Windows.Forms.Label();
			this.numHeadingSampleDist = new System.Windows.Forms.NumericUpDown();
			this.Label47 = new System.Windows.Forms.Label();
			this.numAntennaOffset = new System.Windows.Forms.NumericUpDown();
			this.lblVarHeight = new System.Windows.Forms.Label();
			this.Label55 = new System.Windows.Forms.Label();
			this.lblHeading = new System.Windows.Forms.Label();
			this.Label49 = new System.Windows.Forms.Label();
			this.tpField = new System.Windows.Forms.TabPage();
			this.label194 = new System.Windows.Forms.Label();
			this.label188 = new System.Windows.Forms.Label();
			this.label182 = new System.Windows.Forms.Label();
			this.lblHasBoundary = new System.Windows.Forms.Label();
			this.lblInHeadlandRear = new System.Windows.Forms.Label();
			this.lblInHeadlandFront = new System.Windows.Forms.Label();
			this.lblInHeadlandZone = new System.Windows.Forms.Label();
			this.lblInBoundary = new System.Windows.Forms.Label();
			this.label181 = new System.Windows.Forms.Label();
			this.label180 = new System.Windows.Forms.Label();
			this.lblIsSprayerSwath = new System.Windows.Forms.Label();
			this.label127 = new System.Windows.Forms.Label();
			this.tpLookAhead = new System.Windows.Forms.TabPage();
			this.cmbLookAheadTypeAux = new System.Windows.Forms.ComboBox();
			this.cmbLookAheadTypeMain = new System.Windows.Forms.ComboBox();
			this.numLookAheadGain = new System.Windows.Forms.NumericUpDown();
			this.numFixedLookAheadAux = new System.Windows.Forms.NumericUpDown();
			this.numLookAheadOffset = new System.Windows.Forms.NumericUpDown();
			this.numLookAheadMax = new System.Windows.Forms.NumericUpDown();
			this.lblActualLookAheadAux1 = new System.Windows.Forms.Label();
			this.lblActualLookAheadMain = new System.Windows.Forms.Label();
			this.label101 = new System.Windows.Forms.Label();
			this.label128 = new System.Windows.Forms.Label();
			this.label105 = new System.Windows.Forms.Label();
			this.label56 = new System.Windows.Forms.Label();
			this.label62 = new System.Windows.Forms.Label();
			this.label104 = new System.Windows.Forms.Label();
			this.label32 = new System.Windows.Forms.Label();
			this.label31 = new System.Windows.Forms.Label();
			this.tpGuidanceController = new System.Windows.Forms.TabPage();
			this.lblCrabAngle = new System.Windows.Forms.Label();
			this.lblCrabOffset = new System.Windows.Forms.Label();
			this.label119 = new System.Windows.Forms.Label();
			this.numPisAg = new System.Windows.Forms.NumericUpDown();
			this.label155 = new System.Windows.Forms.Label();
			this.label146 = new System.Windows.Forms.Label();
			this.label138 = new System.Windows.Forms.Label();
			this.numPisGain = new System.Windows.Forms.NumericUpDown();
			this.lblPigOffset = new System.Windows.Forms.Label();
			this.chkZeroSpeedControl = new System.Windows.Forms.CheckBox();
			this.chkHeadingForSafeMode = new System.Windows.Forms.CheckBox();
			this.chkResetPI = new System.Windows.Forms.CheckBox();
			this.numOffTrackHeadingScale = new System.Windows.Forms.NumericUpDown();
			this.label26 = new System.Windows.Forms.Label();
			this.tpPID2 = new System.Windows.Forms.TabPage();
			this.cmbDualAxle = new System.Windows.Forms.ComboBox();
			this.chkEnableDriftComp = new System.Windows.Forms.CheckBox();
			this.label144 = new System.Windows.Forms.Label();
			this.lblDriftOffset = new System.Windows.Forms.Label();
			this.lblCenterOffset = new System.Windows.Forms.Label();
			this.label142 = new System.Windows.Forms.Label();
			this.lblDTerm = new System.Windows.Forms.Label();
			this.lblITerm = new System.Windows.Forms.Label();
			this.label140 = new System.Windows.Forms.Label();
			this.label139 = new System.Windows.Forms.Label();
			this.label141 = new System.Windows.Forms.Label();
			this.lblPTerm = new System.Windows.Forms.Label();
			this.btnPid2Defaults = new System.Windows.Forms.Button();
			this.numDiffGain = new System.Windows.Forms.NumericUpDown();
			this.numiMax = new System.Windows.Forms.NumericUpDown();
			this.numIntGain = new System.Windows.Forms.NumericUpDown();
			this.label54 = new System.Windows.Forms.Label();
			this.label60 = new System.Windows.Forms.Label();
			this.lblActualD = new System.Windows.Forms.Label();
			this.lblActualI = new System.Windows.Forms.Label();
			this.lblActualP = new System.Windows.Forms.Label();
			this.label42 = new System.Windows.Forms.Label();
			this.label38 = new System.Windows.Forms.Label();
			this.numPropGain = new System.Windows.Forms.NumericUpDown();
			this.tpEHV = new System.Windows.Forms.TabPage();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label63 = new System.Windows.Forms.Label();
			this.label79 = new System.Windows.Forms.Label();
			this.numGainP_disk = new System.Windows.Forms.NumericUpDown();
			this.label82 = new System.Windows.Forms.Label();
			this.numGainI_disk = new System.Windows.Forms.NumericUpDown();
			this.numGainD_disk = new System.Windows.Forms.NumericUpDown();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.numCorrectionScale = new System.Windows.Forms.NumericUpDown();
			this.label98 = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.lblDiff = new System.Windows.Forms.Label();
			this.label99 = new System.Windows.Forms.Label();
			this.label95 = new System.Windows.Forms.Label();
			this.numGainP = new System.Windows.Forms.NumericUpDown();
			this.label86 = new System.Windows.Forms.Label();
			this.numGainI = new System.Windows.Forms.NumericUpDown();
			this.numGainD = new System.Windows.Forms.NumericUpDown();
			this.tpIMU = new System.Windows.Forms.TabPage();
			this.lblHeadingType = new System.Windows.Forms.Label();
			this.lblMainYawDiff = new System.Windows.Forms.Label();
			this.lblImuTicks = new System.Windows.Forms.Label();
			this.label117 = new System.Windows.Forms.Label();
			this.lblImuRawMeanYaw = new System.Windows.Forms.Label();
			this.label114 = new System.Windows.Forms.Label();
			this.lblImuLpfYaw = new System.Windows.Forms.Label();
			this.rdbUpdateYaw = new System.Windows.Forms.RadioButton();
			this.label113 = new System.Windows.Forms.Label();
			this.lblImuYawRate = new System.Windows.Forms.Label();
			this.rdbRollCurve = new System.Windows.Forms.RadioButton();
			this.rdbYawCurve = new System.Windows.Forms.RadioButton();
			this.rdbFastUpdateYaw = new System.Windows.Forms.RadioButton();
			this.lbl1 = new System.Windows.Forms.Label();
			this.lblMainYaw = new System.Windows.Forms.Label();
			this.label80 = new System.Windows.Forms.Label();
			this.label75 = new System.Windows.Forms.Label();
			this.label74 = new System.Windows.Forms.Label();
			this.label73 = new System.Windows.Forms.Label();
			this.label72 = new System.Windows.Forms.Label();
			this.lblImuPitchRate = new System.Windows.Forms.Label();
			this.lblImuRollRate = new System.Windows.Forms.Label();
			this.lblImuYaw = new System.Windows.Forms.Label();
			this.lblImuPitch = new System.Windows.Forms.Label();
			this.lblImuRoll = new System.Windows.Forms.Label();
			this.lblImuStatus = new System.Windows.Forms.Label();
			this.label67 = new System.Windows.Forms.Label();
			this.tpGPS = new System.Windows.Forms.TabPage();
			this.btnSendGpsCommand = new System.Windows.Forms.Button();
			this.txtGpsCommand = new System.Windows.Forms.TextBox();
			this.label118 = new System.Windows.Forms.Label();
			this.tpPOS = new System.Windows.Forms.TabPage();
			this.lblPos_RearDRP = new System.Windows.Forms.Label();
			this.lblPos_RearNRP = new System.Windows.Forms.Label();
			this.lblPos_RearARP = new System.Windows.Forms.Label();
			this.lblPos_TractorDRP = new System.Windows.Forms.Label();
			this.lblPos_TractorNRP = new System.Windows.Forms.Label();
			this.lblPos_TractorARP = new System.Windows.Forms.Label();
			this.lblPos_FrontDRP = new System.Windows.Forms.Label();
			this.label179 = new System.Windows.Forms.Label();
			this.label172 = new System.Windows.Forms.Label();
			this.label171 = new System.Windows.Forms.Label();
			this.label170 = new System.Windows.Forms.Label();
			this.label169 = new System.Windows.Forms.Label();
			this.label168 = new System.Windows.Forms.Label();
			this.label121 = new System.Windows.Forms.Label();
			this.tpIbsSteering = new System.Windows.Forms.TabPage();
			this.lblScHwType = new System.Windows.Forms.Label();
			this.rdbRunLed = new System.Windows.Forms.RadioButton();
			this.lblScITS = new System.Windows.Forms.Label();
			this.lblScDC = new System.Windows.Forms.Label();
			this.lblScMSL = new System.Windows.Forms.Label();
			this.lblScSSR = new System.Windows.Forms.Label();
			this.lblScSIPS = new System.Windows.Forms.Label();
			this.lblScRRCS = new System.Windows.Forms.Label();
			this.lblScEC = new System.Windows.Forms.Label();
			this.label87 = new System.Windows.Forms.Label();
			this.label88 = new System.Windows.Forms.Label();
			this.label89 = new System.Windows.Forms.Label();
			this.label90 = new System.Windows.Forms.Label();
			this.label91 = new System.Windows.Forms.Label();
			this.label92 = new System.Windows.Forms.Label();
			this.label93 = new System.Windows.Forms.Label();
			this.tpCAN = new System.Windows.Forms.TabPage();
			this.label123 = new System.Windows.Forms.Label();
			this.label107 = new System.Windows.Forms.Label();
			this.label125 = new System.Windows.Forms.Label();
			this.label106 = new System.Windows.Forms.Label();
			this.lblTractorIMU = new System.Windows.Forms.Label();
			this.label103 = new System.Windows.Forms.Label();
			this.lblSprayerCtrlAddress = new System.Windows.Forms.Label();
			this.lblTractorMCU = new System.Windows.Forms.Label();
			this.lblSectionCtrlAddress = new System.Windows.Forms.Label();
			this.lblTractorSTU = new System.Windows.Forms.Label();
			this.lblTimeSlotsAvailable = new System.Windows.Forms.Label();
			this.lblBusload = new System.Windows.Forms.Label();
			this.lblCanbusStatus = new System.Windows.Forms.Label();
			this.lblImplementIMU = new System.Windows.Forms.Label();
			this.lblImplementSTU = new System.Windows.Forms.Label();
			this.lblImplementNAV = new System.Windows.Forms.Label();
			this.lblTractorNAV = new System.Windows.Forms.Label();
			this.label48 = new System.Windows.Forms.Label();
			this.label134 = new System.Windows.Forms.Label();
			this.label122 = new System.Windows.Forms.Label();
			this.label137 = new System.Windows.Forms.Label();
			this.label135 = new System.Windows.Forms.Label();
			this.label133 = new System.Windows.Forms.Label();
			this.label102 = new System.Windows.Forms.Label();
			this.tpSCU = new System.Windows.Forms.TabPage();
			this.btn150sections = new System.Windows.Forms.Button();
			this.btn48sections = new System.Windows.Forms.Button();
			this.btn15sections = new System.Windows.Forms.Button();
			this.label53 = new System.Windows.Forms.Label();
			this.label50 = new System.Windows.Forms.Label();
			this.label34 = new System.Windows.Forms.Label();
			this.lblPolygons = new System.Windows.Forms.Label();
			this.label59 = new System.Windows.Forms.Label();
			this.label112 = new System.Windows.Forms.Label();
			this.label111 = new System.Windows.Forms.Label();
			this.label110 = new System.Windows.Forms.Label();
			this.numOverlap = new System.Windows.Forms.NumericUpDown();
			this.numTDisable = new System.Windows.Forms.NumericUpDown();
			this.numTEnable = new System.Windows.Forms.NumericUpDown();
			this.btnScuXmlConfig = new System.Windows.Forms.Button();
			this.btnScuObjRef = new System.Windows.Forms.Button();
			this.tpMCU = new System.Windows.Forms.TabPage();
			this.lblMCU_WheelBasedSpeed = new System.Windows.Forms.Label();
			this.lblMCU_DayNightMode = new System.Windows.Forms.Label();
			this.lblMCU_SteeringMode = new System.Windows.Forms.Label();
			this.lblMCU_AutoSteerButton = new System.Windows.Forms.Label();
			this.label192 = new System.Windows.Forms.Label();
			this.label191 = new System.Windows.Forms.Label();
			this.label190 = new System.Windows.Forms.Label();
			this.label189 = new System.Windows.Forms.Label();
			this.lblMCU_Available = new System.Windows.Forms.Label();
			this.lblMCU_Type = new System.Windows.Forms.Label();
			this.label186 = new System.Windows.Forms.Label();
			this.label185 = new System.Windows.Forms.Label();
			this.lblMCU_DrivingDirection = new System.Windows.Forms.Label();
			this.label184 = new System.Windows.Forms.Label();
			this.tpExternalEvents = new System.Windows.Forms.TabPage();
			this.chkOperationMode = new System.Windows.Forms.CheckBox();
			this.label132 = new System.Windows.Forms.Label();
			this.label130 = new System.Windows.Forms.Label();
			this.label129 = new System.Windows.Forms.Label();
			this.label126 = new System.Windows.Forms.Label();
			this.lblExtStop = new System.Windows.Forms.Label();
			this.lblExtDrive = new System.Windows.Forms.Label();
			this.lblExtOpMode = new System.Windows.Forms.Label();
			this.lblExtGoAux = new System.Windows.Forms.Label();
			this.lblExtGoMain = new System.Windows.Forms.Label();
			this.label131 = new System.Windows.Forms.Label();
			this.label109 = new System.Windows.Forms.Label();
			this.tpDrainage = new System.Windows.Forms.TabPage();
			this.label57 = new System.Windows.Forms.Label();
			this.lblHeightDiff = new System.Windows.Forms.Label();
			this.label51 = new System.Windows.Forms.Label();
			this.lblDistanceBP = new System.Windows.Forms.Label();
			this.lblRequiredHeightRel = new System.Windows.Forms.Label();
			this.label43 = new System.Windows.Forms.Label();
			this.lblRequiredHeightAbs = new System.Windows.Forms.Label();
			this.label40 = new System.Windows.Forms.Label();
			this.lblActualHeightRel = new System.Windows.Forms.Label();
			this.label39 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.lblActualHeightAbs = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.lblReferenceHeight = new System.Windows.Forms.Label();
			this.lblPercentage = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.lblAB = new System.Windows.Forms.Label();
			this.tpRaster = new System.Windows.Forms.TabPage();
			this.lblRasterRowLine = new System.Windows.Forms.Label();
			this.lblRasterNRC = new System.Windows.Forms.Label();
			this.label58 = new System.Windows.Forms.Label();
			this.label115 = new System.Windows.Forms.Label();
			this.label124 = new System.Windows.Forms.Label();
			this.label107b = new System.Windows.Forms.Label();
			this.lblRasterDistanceToTarget = new System.Windows.Forms.Label();
			this.label41 = new System.Windows.Forms.Label();
			this.lblRasterCounters = new System.Windows.Forms.Label();
			this.lblRasterThreadAlive = new System.Windows.Forms.Label();
			this.lblRasterThreadRate = new System.Windows.Forms.Label();
			this.cTracker1 = new ObroRix.Configurator.Components.cTracker();
			this.tpGfx = new System.Windows.Forms.TabPage();
			this.lblZoomLevel = new System.Windows.Forms.Label();
			this.label187 = new System.Windows.Forms.Label();
			this.label183 = new System.Windows.Forms.Label();
			this.chkGLDepthTest = new System.Windows.Forms.CheckBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.lblAvailableRAM = new System.Windows.Forms.Label();
			this.label108 = new System.Windows.Forms.Label();
			this.lblCpuLoad = new System.Windows.Forms.Label();
			this.label97 = new System.Windows.Forms.Label();
			this.label96 = new System.Windows.Forms.Label();
			this.btnCpuLoadTest = new System.Windows.Forms.Button();
			this.numCpuLoadTest = new System.Windows.Forms.NumericUpDown();
			this.lblIsEnabledDepthTest = new System.Windows.Forms.Label();
			this.chkCoverageAsLines = new System.Windows.Forms.CheckBox();
			this.chkCompass = new System.Windows.Forms.CheckBox();
			this.numCamZ = new System.Windows.Forms.NumericUpDown();
			this.numCamY = new System.Windows.Forms.NumericUpDown();
			this.numCamX = new System.Windows.Forms.NumericUpDown();
			this.checkBox42 = new System.Windows.Forms.CheckBox();
			this.chkShowCursor = new System.Windows.Forms.CheckBox();
			this.chkDisableOpenGL = new System.Windows.Forms.CheckBox();
			this.tpSignals = new System.Windows.Forms.TabPage();
			this.Tracker1 = new ObroRix.Configurator.Components.cTracker();
			this.Label13 = new System.Windows.Forms.Label();
			this.Label14 = new System.Windows.Forms.Label();
			this.Label15 = new System.Windows.Forms.Label();
			this.label115b = new System.Windows.Forms.Label();
			this.tmrESRI = new System.Windows.Forms.Timer(this.components);
			this.tmrLabelUpdate = new System.Windows.Forms.Timer(this.components);
			this.tmrSignalUpdate = new System.Windows.Forms.Timer(this.components);
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.label173 = new System.Windows.Forms.Label();
			this.label174 = new System.Windows.Forms.Label();
			this.label175 = new System.Windows.Forms.Label();
			this.label176 = new System.Windows.Forms.Label();
			this.label177 = new System.Windows.Forms.Label();
			this.label178 = new System.Windows.Forms.Label();
			this.label85 = new System.Windows.Forms.Label();
			this.lblRCU = new System.Windows.Forms.Label();
			this.chkSmartSwitchActiveState = new System.Windows.Forms.CheckBox();
			this.Panel1.SuspendLayout();
			this.Tabs.SuspendLayout();
			this.tpTuning.SuspendLayout();
			this.tpTrack.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numTrackCenterBackward)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numTrackCenterForward)).BeginInit();
			this.tpSchijf.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numDiskDealerGain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numDiskD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numDiskI)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numDiskP)).BeginInit();
			this.tpSideShift.SuspendLayout();
			this.tpPloeg.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.tpDualAxle.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numFrontSampleTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numFrontInputErrorMax)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numFrontSteerRangeMax)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numFrontSteerRangeMin)).BeginInit();
			this.tpHeading.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numCrabAngle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numFixedFrameYawOffset)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numVehTowDist)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numImplementLength)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numPopulation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numHeadingSampleDist)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numAntennaOffset)).BeginInit();
			this.tpField.SuspendLayout();
			this.tpLookAhead.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numLookAheadGain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numFixedLookAheadAux)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numLookAheadOffset)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numLookAheadMax)).BeginInit();
			this.tpGuidanceController.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numPisAg)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numPisGain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numOffTrackHeadingScale)).BeginInit();
			this.tpPID2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numDiffGain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numiMax)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numIntGain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numPropGain)).BeginInit();
			this.tpEHV.SuspendLayout();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numGainP_disk)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numGainI_disk)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numGainD_disk)).BeginInit();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numCorrectionScale)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numGainP)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numGainI)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numGainD)).BeginInit();
			this.tpIMU.SuspendLayout();
			this.tpGPS.SuspendLayout();
			this.tpPOS.SuspendLayout();
			this.tpIbsSteering.SuspendLayout();
			this.tpCAN.SuspendLayout();
			this.tpSCU.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numOverlap)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numTDisable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numTEnable)).BeginInit();
			this.tpMCU.SuspendLayout();
			this.tpExternalEvents.SuspendLayout();
			this.tpDrainage.SuspendLayout();
			this.tpRaster.SuspendLayout();
			this.tpGfx.SuspendLayout();
			this.groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numCpuLoadTest)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numCamZ)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numCamY)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numCamX)).BeginInit();
			this.tpSignals.SuspendLayout();
			this.SuspendLayout();
			// 
			// Panel1
			// 
			this.Panel1.Controls.Add(this.rdSeries1);
			this.Panel1.Controls.Add(this.lblSeries1);
			this.Panel1.Controls.Add(this.lblSeries2);
			this.Panel1.Controls.Add(this.lblSeries3);
			this.Panel1.Controls.Add(this.lblSeries4);
			this.Panel1.Controls.Add(this.lblSeries5);
			this.Panel1.Controls.Add(this.lblSeries6);
			this.Panel1.Controls.Add(this.lblSeries7);
			this.Panel1.Controls.Add(this.lblSeries8);
			this.Panel1.Controls.Add(this.rdSeries2);
			this.Panel1.Controls.Add(this.rdSeries3);
			this.Panel1.Controls.Add(this.rdSeries4);
			this.Panel1.Controls.Add(this.rdSeries5);
			this.Panel1.Controls.Add(this.rdSeries6);
			this.Panel1.Controls.Add(this.rdSeries7);
			this.Panel1.Controls.Add(this.rdSeries8);
			this.Panel1.Location = new System.Drawing.Point(248, 8);
			this.Panel1.Name = "Panel1";
			this.Panel1.Size = new System.Drawing.Size(136, 144);
			this.Panel1.TabIndex = 1;
			// 
			// rdSeries1
			// 
			this.rdSeries1.Checked = true;
			this.rdSeries1.Location = new System.Drawing.Point(8, 8);
			this.rdSeries1.Name = "rdSeries1";
			this.rdSeries1.Size = new System.Drawing.Size(72, 16);
			this.rdSeries1.TabIndex = 53;
			this.rdSeries1.TabStop = true;
			this.rdSeries1.Text = "gyro";
			this.rdSeries1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.rdSeries1.CheckedChanged += new System.EventHandler(this.rdSeries1_CheckedChanged);
			// 
			// lblSeries1
			// 
			this.lblSeries1.BackColor = System.Drawing.SystemColors.Control;
			this.lblSeries1.Location = new System.Drawing.Point(88, 8);
			this.lblSeries1.Name = "lblSeries1";
			this.lblSeries1.Size = new System.Drawing.Size(48, 16);
			this.lblSeries1.TabIndex = 52;
			this.lblSeries1.Text = "0.000 V";
			this.lblSeries1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lblSeries2
			// 
			this.lblSeries2.BackColor = System.Drawing.SystemColors.Control;
			this.lblSeries2.Location = new System.Drawing.Point(88, 24);
			this.lblSeries2.Name = "lblSeries2";
			this.lblSeries2.Size = new System.Drawing.Size(48, 16);
			this.lblSeries2.TabIndex = 52;
			this.lblSeries2.Text = "0.000 V";
			this.lblSeries2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lblSeries3
			// 
			this.lblSeries3.BackColor = System.Drawing.SystemColors.Control;
			this.lblSeries3.Location = new System.Drawing.Point(88, 40);
			this.lblSeries3.Name = "lblSeries3";
			this.lblSeries3.Size = new System.Drawing.Size(48, 16);
			this.lblSeries3.TabIndex = 52;
			this.lblSeries3.Text = "0.000 V";
			this.lblSeries3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lblSeries4
			// 
			this.lblSeries4.BackColor = System.Drawing.SystemColors.Control;
			this.lblSeries4.Location = new System.Drawing.Point(88, 56);
			this.lblSeries4.Name = "lblSeries4";
			this.lblSeries4.Size = new System.Drawing.Size(48, 16);
			this.lblSeries4.TabIndex = 52;
			this.lblSeries4.Text = "0.000 V";
			this.lblSeries4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lblSeries5
			// 
			this.lblSeries5.BackColor = System.Drawing.SystemColors.Control;
			this.lblSeries5.Location = new System.Drawing.Point(88, 72);
			this.lblSeries5.Name = "lblSeries5";
			this.lblSeries5.Size = new System.Drawing.Size(48, 16);
			this.lblSeries5.TabIndex = 52;
			this.lblSeries5.Text = "0.000 V";
			this.lblSeries5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lblSeries6
			// 
			this.lblSeries6.BackColor = System.Drawing.SystemColors.Control;
			this.lblSeries6.Location = new System.Drawing.Point(88, 88);
			this.lblSeries6.Name = "lblSeries6";
			this.lblSeries6.Size = new System.Drawing.Size(48, 16);
			this.lblSeries6.TabIndex = 52;
			this.lblSeries6.Text = "0.000 V";
			this.lblSeries6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lblSeries7
			// 
			this.lblSeries7.BackColor = System.Drawing.SystemColors.Control;
			this.lblSeries7.Location = new System.Drawing.Point(88, 104);
			this.lblSeries7.Name = "lblSeries7";
			this.lblSeries7.Size = new System.Drawing.Size(48, 16);
			this.lblSeries7.TabIndex = 52;
			this.lblSeries7.Text = "0.000 V";
			this.lblSeries7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lblSeries8
			// 
			this.lblSeries8.BackColor = System.Drawing.SystemColors.Control;
			this.lblSeries8.Location = new System.Drawing.Point(88, 120);
			this.lblSeries8.Name = "lblSeries8";
			this.lblSeries8.Size = new System.Drawing.Size(48, 16);
			this.lblSeries8.TabIndex = 52;
			this.lblSeries8.Text = "0.000 V";
			this.lblSeries8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// rdSeries2
			// 
			this.rdSeries2.Location = new System.Drawing.Point(8, 24);
			this.rdSeries2.Name = "rdSeries2";
			this.rdSeries2.Size = new System.Drawing.Size(72, 16);
			this.rdSeries2.TabIndex = 53;
			this.rdSeries2.Text = "inclino";
			this.rdSeries2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.rdSeries2.CheckedChanged += new System.EventHandler(this.rdSeries2_CheckedChanged);
			// 
			// rdSeries3
			// 
			this.rdSeries3.Location = new System.Drawing.Point(8, 40);
			this.rdSeries3.Name = "rdSeries3";
			this.rdSeries3.Size = new System.Drawing.Size(72, 16);
			this.rdSeries3.TabIndex = 53;
			this.rdSeries3.Text = "wheel";
			this.rdSeries3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.rdSeries3.CheckedChanged += new System.EventHandler(this.rdSeries3_CheckedChanged);
			// 
			// rdSeries4
			// 
			this.rdSeries4.Location = new System.Drawing.Point(8, 56);
			this.rdSeries4.Name = "rdSeries4";
			this.rdSeries4.Size = new System.Drawing.Size(72, 16);
			this.rdSeries4.TabIndex = 53;
			this.rdSeries4.Text = "vdc";
			this.rdSeries4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.rdSeries4.CheckedChanged += new System.EventHandler(this.rdSeries4_CheckedChanged);
			// 
			// rdSeries5
			// 
			this.rdSeries5.Location = new System.Drawing.Point(8, 72);
			this.rdSeries5.Name = "rdSeries5";
			this.rdSeries5.Size = new System.Drawing.Size(72, 16);
			this.rdSeries5.TabIndex = 53;
			this.rdSeries5.Text = "side-shift";
			this.rdSeries5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.rdSeries5.CheckedChanged += new System.EventHandler(this.rdSeries5_CheckedChanged);
			// 
			// rdSeries6
			// 
			this.rdSeries6.Location = new System.Drawing.Point(8, 88);
			this.rdSeries6.Name = "rdSeries6";
			this.rdSeries6.Size = new System.Drawing.Size(72, 16);
			this.rdSeries6.TabIndex = 53;
			this.rdSeries6.Text = "status";
			this.rdSeries6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.rdSeries6.CheckedChanged += new System.EventHandler(this.rdSeries6_CheckedChanged);
			// 
			// rdSeries7
			// 
			this.rdSeries7.Location = new System.Drawing.Point(8, 104);
			this.rdSeries7.Name = "rdSeries7";
			this.rdSeries7.Size = new System.Drawing.Size(72, 16);
			this.rdSeries7.TabIndex = 53;
			this.rdSeries7.Text = "undefined";
			this.rdSeries7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.rdSeries7.CheckedChanged += new System.EventHandler(this.rdSeries7_CheckedChanged);
			// 
			// rdSeries8
			// 
			this.rdSeries8.Location = new System.Drawing.Point(8, 120);
			this.rdSeries8.Name = "rdSeries8";
			this.rdSeries8.Size = new System.Drawing.Size(72, 16);
			this.rdSeries8.TabIndex = 53;
			this.rdSeries8.Text = "undefined";
			this.rdSeries8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.rdSeries8.CheckedChanged += new System.EventHandler(this.rdSeries8_CheckedChanged);
			// 
			// Tabs
			// 
			this.Tabs.Controls.Add(this.tpTuning);
			this.Tabs.Controls.Add(this.tpTrack);
			this.Tabs.Controls.Add(this.tpSchijf);
			this.Tabs.Controls.Add(this.tpSideShift);
			this.Tabs.Controls.Add(this.tpPloeg);
			this.Tabs.Controls.Add(this.tpDualAxle);
			this.Tabs.Controls.Add(this.tpHeading);
			this.Tabs.Controls.Add(this.tpField);
			this.Tabs.Controls.Add(this.tpLookAhead);
			this.Tabs.Controls.Add(this.tpGuidanceController);
			this.Tabs.Controls.Add(this.tpPID2);
			this.Tabs.Controls.Add(this.tpEHV);
			this.Tabs.Controls.Add(this.tpIMU);
			this.Tabs.Controls.Add(this.tpGPS);
			this.Tabs.Controls.Add(this.tpPOS);
			this.Tabs.Controls.Add(this.tpIbsSteering);
			this.Tabs.Controls.Add(this.tpCAN);
			this.Tabs.Controls.Add(this.tpSCU);
			this.Tabs.Controls.Add(this.tpMCU);
			this.Tabs.Controls.Add(this.tpExternalEvents);
			this.Tabs.Controls.Add(this.tpDrainage);
			this.Tabs.Controls.Add(this.tpRaster);
			this.Tabs.Controls.Add(this.tpGfx);
			this.Tabs.Controls.Add(this.tpSignals);
			this.Tabs.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Tabs.Location = new System.Drawing.Point(0, 0);
			this.Tabs.Name = "Tabs";
			this.Tabs.SelectedIndex = 0;
			this.Tabs.Size = new System.Drawing.Size(429, 205);
			this.Tabs.TabIndex = 2;
			this.Tabs.SelectedIndexChanged += new System.EventHandler(this.Tabs_SelectedIndexChanged);
			// 
			// tpTuning
			// 
			this.tpTuning.Controls.Add(this.Label1);
			this.tpTuning.Controls.Add(this.Label2);
			this.tpTuning.Controls.Add(this.Label3);
			this.tpTuning.Controls.Add(this.lblGain);
			this.tpTuning.Controls.Add(this.lblPeriod);
			this.tpTuning.Controls.Add(this.lblSpeed);
			this.tpTuning.Controls.Add(this.Label4);
			this.tpTuning.Controls.Add(this.lblZf);
			this.tpTuning.Controls.Add(this.Label5);
			this.tpTuning.Controls.Add(this.Label6);
			this.tpTuning.Controls.Add(this.lblActualWheel);
			this.tpTuning.Controls.Add(this.lblDesiredWheel);
			this.tpTuning.Controls.Add(this.Label7);
			this.tpTuning.Controls.Add(this.Label8);
			this.tpTuning.Controls.Add(this.Label9);
			this.tpTuning.Controls.Add(this.Label11);
			this.tpTuning.Controls.Add(this.lblSteerAction);
			this.tpTuning.Controls.Add(this.Label10);
			this.tpTuning.Controls.Add(this.lblINSOffset);
			this.tpTuning.Controls.Add(this.Label12);
			this.tpTuning.Controls.Add(this.Label25);
			this.tpTuning.Controls.Add(this.lblMainRoll);
			this.tpTuning.Location = new System.Drawing.Point(4, 22);
			this.tpTuning.Name = "tpTuning";
			this.tpTuning.Size = new System.Drawing.Size(421, 179);
			this.tpTuning.TabIndex = 1;
			this.tpTuning.Text = "Tuning";
			this.tpTuning.UseVisualStyleBackColor = true;
			// 
			// Label1
			// 
			this.Label1.Location = new System.Drawing.Point(8, 24);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(72, 16);
			this.Label1.TabIndex = 51;
			this.Label1.Text = "Gain:";
			// 
			// Label2
			// 
			this.Label2.Location = new System.Drawing.Point(8, 40);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(72, 16);
			this.Label2.TabIndex = 51;
			this.Label2.Text = "Period:";
			// 
			// Label3
			// 
			this.Label3.Location = new System.Drawing.Point(8, 8);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(72, 16);
			this.Label3.TabIndex = 51;
			this.Label3.Text = "Speed:";
			// 
			// lblGain
			// 
			this.lblGain.BackColor = System.Drawing.SystemColors.Control;
			this.lblGain.Location = new System.Drawing.Point(88, 24);
			this.lblGain.Name = "lblGain";
			this.lblGain.Size = new System.Drawing.Size(144, 16);
			this.lblGain.TabIndex = 51;
			this.lblGain.Text = "-";
			// 
			// lblPeriod
			// 
			this.lblPeriod.BackColor = System.Drawing.SystemColors.Control;
			this.lblPeriod.Location = new System.Drawing.Point(88, 40);
			this.lblPeriod.Name = "lblPeriod";
			this.lblPeriod.Size = new System.Drawing.Size(144, 16);
			this.lblPeriod.TabIndex = 51;
			this.lblPeriod.Text = "-";
			// 
			// lblSpeed
			// 
			this.lblSpeed.BackColor = System.Drawing.SystemColors.Control;
			this.lblSpeed.Location = new System.Drawing.Point(88, 8);
			this.lblSpeed.Name = "lblSpeed";
			this.lblSpeed.Size = new System.Drawing.Size(144, 16);
			this.lblSpeed.TabIndex = 51;
			this.lblSpeed.Text = "-";
			// 
			// Label4
			// 
			this.Label4.Location = new System.Drawing.Point(8, 56);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(72, 16);
			this.Label4.TabIndex = 51;
			this.Label4.Text = "Manifold Zf:";
			// 
			// lblZf
			// 
			this.lblZf.BackColor = System.Drawing.SystemColors.Control;
			this.lblZf.Location = new System.Drawing.Point(88, 56);
			this.lblZf.Name = "lblZf";
			this.lblZf.Size = new System.Drawing.Size(144, 16);
			this.lblZf.TabIndex = 51;
			this.lblZf.Text = "-";
			// 
			// Label5
			// 
			this.Label5.Location = new System.Drawing.Point(8, 88);
			this.Label5.Name = "Label5";
			this.Label5.Size = new System.Drawing.Size(72, 16);
			this.Label5.TabIndex = 51;
			this.Label5.Text = "Actual wheel:";
			// 
			// Label6
			// 
			this.Label6.Location = new System.Drawing.Point(8, 104);
			this.Label6.Name = "Label6";
			this.Label6.Size = new System.Drawing.Size(80, 16);
			this.Label6.TabIndex = 51;
			this.Label6.Text = "Desired wheel:";
			// 
			// lblActualWheel
			// 
			this.lblActualWheel.BackColor = System.Drawing.SystemColors.Control;
			this.lblActualWheel.Location = new System.Drawing.Point(88, 88);
			this.lblActualWheel.Name = "lblActualWheel";
			this.lblActualWheel.Size = new System.Drawing.Size(144, 16);
			this.lblActualWheel.TabIndex = 51;
			this.lblActualWheel.Text = "-";
			// 
			// lblDesiredWheel
			// 
			this.lblDesiredWheel.BackColor = System.Drawing.SystemColors.Control;
			this.lblDesiredWheel.Location = new System.Drawing.Point(88, 104);
			this.lblDesiredWheel.Name = "lblDesiredWheel";
			this.lblDesiredWheel.Size = new System.Drawing.Size(144, 16);
			this.lblDesiredWheel.TabIndex = 51;
			this.lblDesiredWheel.Text = "-";
			// 
			// Label7
			// 
			this.Label7.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.Label7.Location = new System.Drawing.Point(232, 24);
			this.Label7.Name = "Label7";
			this.Label7.Size = new System.Drawing.Size(64, 16);
			this.Label7.TabIndex = 51;
			this.Label7.Text = "Keys: [I/O]";
			// 
			// Label8
			// 
			this.Label8.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.Label8.Location = new System.Drawing.Point(232, 40);
			this.Label8.Name = "Label8";
			this.Label8.Size = new System.Drawing.Size(64, 16);
			this.Label8.TabIndex = 51;
			this.Label8.Text = "Keys: [K/L]";
			// 
			// Label9
			// 
			this.Label9.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.Label9.Location = new System.Drawing.Point(232, 56);
			this.Label9.Name = "Label9";
			this.Label9.Size = new System.Drawing.Size(64, 16);
			this.Label9.TabIndex = 51;
			this.Label9.Text = "Keys: [V/B]";
			// 
			// Label11
			// 
			this.Label11.Location = new System.Drawing.Point(8, 120);
			this.Label11.Name = "Label11";
			this.Label11.Size = new System.Drawing.Size(80, 16);
			this.Label11.TabIndex = 51;
			this.Label11.Text = "Steeraction:";
			// 
			// lblSteerAction
			// 
			this.lblSteerAction.BackColor = System.Drawing.SystemColors.Control;
			this.lblSteerAction.Location = new System.Drawing.Point(88, 120);
			this.lblSteerAction.Name = "lblSteerAction";
			this.lblSteerAction.Size = new System.Drawing.Size(144, 16);
			this.lblSteerAction.TabIndex = 51;
			this.lblSteerAction.Text = "-";
			// 
			// Label10
			// 
			this.Label10.Location = new System.Drawing.Point(8, 72);
			this.Label10.Name = "Label10";
			this.Label10.Size = new System.Drawing.Size(80, 16);
			this.Label10.TabIndex = 51;
			this.Label10.Text = "INS offset:";
			// 
			// lblINSOffset
			// 
			this.lblINSOffset.BackColor = System.Drawing.SystemColors.Control;
			this.lblINSOffset.Location = new System.Drawing.Point(88, 72);
			this.lblINSOffset.Name = "lblINSOffset";
			this.lblINSOffset.Size = new System.Drawing.Size(144, 16);
			this.lblINSOffset.TabIndex = 51;
			this.lblINSOffset.Text = "-";
			// 
			// Label12
			// 
			this.Label12.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.Label12.Location = new System.Drawing.Point(232, 72);
			this.Label12.Name = "Label12";
			this.Label12.Size = new System.Drawing.Size(64, 16);
			this.Label12.TabIndex = 51;
			this.Label12.Text = "Keys: [F/G]";
			// 
			// Label25
			// 
			this.Label25.Location = new System.Drawing.Point(8, 136);
			this.Label25.Name = "Label25";
			this.Label25.Size = new System.Drawing.Size(80, 16);
			this.Label25.TabIndex = 51;
			this.Label25.Text = "Main Roll:";
			// 
			// lblMainRoll
			// 
			this.lblMainRoll.BackColor = System.Drawing.SystemColors.Control;
			this.lblMainRoll.Location = new System.Drawing.Point(88, 136);
			this.lblMainRoll.Name = "lblMainRoll";
			this.lblMainRoll.Size = new System.Drawing.Size(95, 16);
			this.lblMainRoll.TabIndex = 51;
			this.lblMainRoll.Text = "-";
			// 
			// tpTrack
			// 
			this.tpTrack.Controls.Add(this.numTrackCenterBackward);
			this.tpTrack.Controls.Add(this.numTrackCenterForward);
			this.tpTrack.Controls.Add(this.label64);
			this.tpTrack.Controls.Add(this.label65);
			this.tpTrack.Controls.Add(this.label66);
			this.tpTrack.Controls.Add(this.lblTrackGain);
			this.tpTrack.Controls.Add(this.lblTrackPeriod);
			this.tpTrack.Controls.Add(this.label27);
			this.tpTrack.Controls.Add(this.lblTrackSpeed);
			this.tpTrack.Controls.Add(this.label68);
			this.tpTrack.Controls.Add(this.label116);
			this.tpTrack.Controls.Add(this.label71);
			this.tpTrack.Controls.Add(this.label69);
			this.tpTrack.Controls.Add(this.label70);
			this.tpTrack.Controls.Add(this.lblTrackValve2);
			this.tpTrack.Controls.Add(this.lblTrackValve1);
			this.tpTrack.Controls.Add(this.lblTrackZf);
			this.tpTrack.Controls.Add(this.label76);
			this.tpTrack.Controls.Add(this.label77);
			this.tpTrack.Controls.Add(this.label78);
			this.tpTrack.Controls.Add(this.label81);
			this.tpTrack.Controls.Add(this.lblTrackINSOffset);
			this.tpTrack.Controls.Add(this.label83);
			this.tpTrack.Controls.Add(this.label84);
			this.tpTrack.Controls.Add(this.lblTrackMainRoll);
			this.tpTrack.Location = new System.Drawing.Point(4, 22);
			this.tpTrack.Name = "tpTrack";
			this.tpTrack.Size = new System.Drawing.Size(421, 179);
			this.tpTrack.TabIndex = 13;
			this.tpTrack.Text = "Track";
			this.tpTrack.UseVisualStyleBackColor = true;
			// 
			// numTrackCenterBackward
			// 
			this.numTrackCenterBackward.DecimalPlaces = 3;
			this.numTrackCenterBackward.Increment = new decimal(new int[] {
            5,
            0,
            0,
            196608});
			this.numTrackCenterBackward.Location = new System.Drawing.Point(208, 108);
			this.numTrackCenterBackward.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.numTrackCenterBackward.Name = "numTrackCenterBackward";
			this.numTrackCenterBackward.Size = new System.Drawing.Size(56, 20);
			this.numTrackCenterBackward.TabIndex = 74;
			this.numTrackCenterBackward.ValueChanged += new System.EventHandler(this.numTrackCenterBackward_ValueChanged);
			// 
			// numTrackCenterForward
			// 
			this.numTrackCenterForward.DecimalPlaces = 3;
			this.numTrackCenterForward.Increment = new decimal(new int[] {
            5,
            0,
            0,
            196608});
			this.numTrackCenterForward.Location = new System.Drawing.Point(91, 108);
			this.numTrackCenterForward.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.numTrackCenterForward.Name = "numTrackCenterForward";
			this.numTrackCenterForward.Size = new System.Drawing.Size(56, 20);
			this.numTrackCenterForward.TabIndex = 74;
			this.numTrackCenterForward.ValueChanged += new System.EventHandler(this.numTrackCenterForward_ValueChanged);
			// 
			// label64
			// 
			this.label64.Location = new System.Drawing.Point(8, 25);
			this.label64.Name = "label64";
			this.label64.Size = new System.Drawing.Size(72, 16);
			this.label64.TabIndex = 66;
			this.label64.Text = "Gain:";
			// 
			// label65
			// 
			this.label65.Location = new System.Drawing.Point(8, 41);
			this.label65.Name = "label65";
			this.label65.Size = new System.Drawing.Size(72, 16);
			this.label65.TabIndex = 67;
			this.label65.Text = "Period:";
			// 
			// label66
			// 
			this.label66.Location = new System.Drawing.Point(8, 9);
			this.label66.Name = "label66";
			this.label66.Size = new System.Drawing.Size(72, 16);
			this.label66.TabIndex = 65;
			this.label66.Text = "Speed:";
			// 
			// lblTrackGain
			// 
			this.lblTrackGain.BackColor = System.Drawing.SystemColors.Control;
			this.lblTrackGain.Location = new System.Drawing.Point(88, 25);
			this.lblTrackGain.Name = "lblTrackGain";
			this.lblTrackGain.Size = new System.Drawing.Size(144, 16);
			this.lblTrackGain.TabIndex = 63;
			this.lblTrackGain.Text = "-";
			// 
			// lblTrackPeriod
			// 
			this.lblTrackPeriod.BackColor = System.Drawing.SystemColors.Control;
			this.lblTrackPeriod.Location = new System.Drawing.Point(88, 41);
			this.lblTrackPeriod.Name = "lblTrackPeriod";
			this.lblTrackPeriod.Size = new System.Drawing.Size(144, 16);
			this.lblTrackPeriod.TabIndex = 64;
			this.lblTrackPeriod.Text = "-";
			// 
			// label27
			// 
			this.label27.Location = new System.Drawing.Point(266, 110);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(48, 16);
			this.label27.TabIndex = 72;
			this.label27.Text = "V (REV)";
			// 
			// lblTrackSpeed
			// 
			this.lblTrackSpeed.BackColor = System.Drawing.SystemColors.Control;
			this.lblTrackSpeed.Location = new System.Drawing.Point(88, 9);
			this.lblTrackSpeed.Name = "lblTrackSpeed";
			this.lblTrackSpeed.Size = new System.Drawing.Size(144, 16);
			this.lblTrackSpeed.TabIndex = 68;
			this.lblTrackSpeed.Text = "-";
			// 
			// label68
			// 
			this.label68.Location = new System.Drawing.Point(149, 110);
			this.label68.Name = "label68";
			this.label68.Size = new System.Drawing.Size(53, 16);
			this.label68.TabIndex = 72;
			this.label68.Text = "V (FWD)";
			// 
			// label116
			// 
			this.label116.Location = new System.Drawing.Point(8, 110);
			this.label116.Name = "label116";
			this.label116.Size = new System.Drawing.Size(72, 16);
			this.label116.TabIndex = 72;
			this.label116.Text = "Center:";
			// 
			// label71
			// 
			this.label71.Location = new System.Drawing.Point(8, 89);
			this.label71.Name = "label71";
			this.label71.Size = new System.Drawing.Size(72, 16);
			this.label71.TabIndex = 72;
			this.label71.Text = "Analog out 2:";
			// 
			// label69
			// 
			this.label69.Location = new System.Drawing.Point(8, 73);
			this.label69.Name = "label69";
			this.label69.Size = new System.Drawing.Size(72, 16);
			this.label69.TabIndex = 72;
			this.label69.Text = "Analog out 1:";
			// 
			// label70
			// 
			this.label70.Location = new System.Drawing.Point(8, 57);
			this.label70.Name = "label70";
			this.label70.Size = new System.Drawing.Size(72, 16);
			this.label70.TabIndex = 72;
			this.label70.Text = "Manifold Zf:";
			// 
			// lblTrackValve2
			// 
			this.lblTrackValve2.BackColor = System.Drawing.SystemColors.Control;
			this.lblTrackValve2.Location = new System.Drawing.Point(88, 89);
			this.lblTrackValve2.Name = "lblTrackValve2";
			this.lblTrackValve2.Size = new System.Drawing.Size(144, 16);
			this.lblTrackValve2.TabIndex = 73;
			this.lblTrackValve2.Text = "-";
			// 
			// lblTrackValve1
			// 
			this.lblTrackValve1.BackColor = System.Drawing.SystemColors.Control;
			this.lblTrackValve1.Location = new System.Drawing.Point(88, 73);
			this.lblTrackValve1.Name = "lblTrackValve1";
			this.lblTrackValve1.Size = new System.Drawing.Size(144, 16);
			this.lblTrackValve1.TabIndex = 73;
			this.lblTrackValve1.Text = "-";
			// 
			// lblTrackZf
			// 
			this.lblTrackZf.BackColor = System.Drawing.SystemColors.Control;
			this.lblTrackZf.Location = new System.Drawing.Point(88, 57);
			this.lblTrackZf.Name = "lblTrackZf";
			this.lblTrackZf.Size = new System.Drawing.Size(144, 16);
			this.lblTrackZf.TabIndex = 73;
			this.lblTrackZf.Text = "-";
			// 
			// label76
			// 
			this.label76.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.label76.Location = new System.Drawing.Point(232, 25);
			this.label76.Name = "label76";
			this.label76.Size = new System.Drawing.Size(64, 16);
			this.label76.TabIndex = 56;
			this.label76.Text = "Keys: [I/O]";
			// 
			// label77
			// 
			this.label77.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.label77.Location = new System.Drawing.Point(232, 41);
			this.label77.Name = "label77";
			this.label77.Size = new System.Drawing.Size(64, 16);
			this.label77.TabIndex = 54;
			this.label77.Text = "Keys: [K/L]";
			// 
			// label78
			// 
			this.label78.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.label78.Location = new System.Drawing.Point(232, 57);
			this.label78.Name = "label78";
			this.label78.Size = new System.Drawing.Size(64, 16);
			this.label78.TabIndex = 52;
			this.label78.Text = "Keys: [V/B]";
			// 
			// label81
			// 
			this.label81.Location = new System.Drawing.Point(8, 135);
			this.label81.Name = "label81";
			this.label81.Size = new System.Drawing.Size(80, 16);
			this.label81.TabIndex = 61;
			this.label81.Text = "INS offset:";
			// 
			// lblTrackINSOffset
			// 
			this.lblTrackINSOffset.BackColor = System.Drawing.SystemColors.Control;
			this.lblTrackINSOffset.Location = new System.Drawing.Point(88, 135);
			this.lblTrackINSOffset.Name = "lblTrackINSOffset";
			this.lblTrackINSOffset.Size = new System.Drawing.Size(144, 16);
			this.lblTrackINSOffset.TabIndex = 62;
			this.lblTrackINSOffset.Text = "-";
			// 
			// label83
			// 
			this.label83.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.label83.Location = new System.Drawing.Point(232, 135);
			this.label83.Name = "label83";
			this.label83.Size = new System.Drawing.Size(64, 16);
			this.label83.TabIndex = 60;
			this.label83.Text = "Keys: [F/G]";
			// 
			// label84
			// 
			this.label84.Location = new System.Drawing.Point(8, 151);
			this.label84.Name = "label84";
			this.label84.Size = new System.Drawing.Size(80, 16);
			this.label84.TabIndex = 58;
			this.label84.Text = "Main Roll:";
			// 
			// lblTrackMainRoll
			// 
			this.lblTrackMainRoll.BackColor = System.Drawing.SystemColors.Control;
			this.lblTrackMainRoll.Location = new System.Drawing.Point(88, 151);
			this.lblTrackMainRoll.Name = "lblTrackMainRoll";
			this.lblTrackMainRoll.Size = new System.Drawing.Size(144, 16);
			this.lblTrackMainRoll.TabIndex = 59;
			this.lblTrackMainRoll.Text = "-";
			// 
			// tpSchijf
			// 
			this.tpSchijf.Controls.Add(this.btnGetStuPrmDisk);
			this.tpSchijf.Controls.Add(this.numDiskDealerGain);
			this.tpSchijf.Controls.Add(this.numDiskD);
			this.tpSchijf.Controls.Add(this.numDiskI);
			this.tpSchijf.Controls.Add(this.numDiskP);
			this.tpSchijf.Controls.Add(this.lblDiskControllerType);
			this.tpSchijf.Controls.Add(this.Label37);
			this.tpSchijf.Controls.Add(this.Label21);
			this.tpSchijf.Controls.Add(this.Label22);
			this.tpSchijf.Controls.Add(this.Label24);
			this.tpSchijf.Controls.Add(this.lblDiskGain);
			this.tpSchijf.Controls.Add(this.lblDiskPeriod);
			this.tpSchijf.Controls.Add(this.lblSpeed2);
			this.tpSchijf.Controls.Add(this.Label28);
			this.tpSchijf.Controls.Add(this.lblDiskZf);
			this.tpSchijf.Controls.Add(this.Label30);
			this.tpSchijf.Controls.Add(this.lblDiskINSOffset);
			this.tpSchijf.Controls.Add(this.Label19);
			this.tpSchijf.Controls.Add(this.Label20);
			this.tpSchijf.Controls.Add(this.lblActualDisk);
			this.tpSchijf.Controls.Add(this.lblDesiredDisk);
			this.tpSchijf.Controls.Add(this.Label23);
			this.tpSchijf.Controls.Add(this.lblDiskAction);
			this.tpSchijf.Controls.Add(this.CheckBox1);
			this.tpSchijf.Controls.Add(this.lblDiskError);
			this.tpSchijf.Controls.Add(this.lblAuxRoll);
			this.tpSchijf.Location = new System.Drawing.Point(4, 22);
			this.tpSchijf.Name = "tpSchijf";
			this.tpSchijf.Size = new System.Drawing.Size(421, 179);
			this.tpSchijf.TabIndex = 3;
			this.tpSchijf.Text = "Schijf";
			this.tpSchijf.UseVisualStyleBackColor = true;
			// 
			// btnGetStuPrmDisk
			// 
			this.btnGetStuPrmDisk.Enabled = false;
			this.btnGetStuPrmDisk.Location = new System.Drawing.Point(353, 150);
			this.btnGetStuPrmDisk.Name = "btnGetStuPrmDisk";
			this.btnGetStuPrmDisk.Size = new System.Drawing.Size(47, 23);
			this.btnGetStuPrmDisk.TabIndex = 82;
			this.btnGetStuPrmDisk.Text = "get";
			this.btnGetStuPrmDisk.UseVisualStyleBackColor = true;
			this.btnGetStuPrmDisk.Click += new System.EventHandler(this.btnGetStuPrmDisk_Click);
			// 
			// numDiskDealerGain
			// 
			this.numDiskDealerGain.Enabled = false;
			this.numDiskDealerGain.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.numDiskDealerGain.Location = new System.Drawing.Point(265, 151);
			this.numDiskDealerGain.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
			this.numDiskDealerGain.Minimum = new decimal(new int[] {
            200,
            0,
            0,
            -2147483648});
			this.numDiskDealerGain.Name = "numDiskDealerGain";
			this.numDiskDealerGain.Size = new System.Drawing.Size(55, 20);
			this.numDiskDealerGain.TabIndex = 81;
			this.InitializeComponentPart2();
			this.InitializeComponentPart3();
			this.InitializeComponentPart4();
		}
		#endregion
	}
}
