/*
 * Shows and adjusts steering tuning values for the active machine's tractor and rear implement.
 * The constructor sets up and localizes the control. Load enables the tab buttons, picks the start
 * page from the machine's Main and Aux guidance types, and subscribes to external button and SCM
 * offset events. Each panel Init method fills its labels either from a steering object's PID and
 * controller settings or, for CAN-based steering, from parameters queried over the module, and
 * most of them record the current center offset in prevCenterOffset. On disposal the control stops
 * the refresh timer, writes the tractor or implement settings back into the machine settings XML
 * when the offset has moved from that recorded value, and removes its event handlers. pnlTab_Paint
 * draws a tab frame whose top edge is left open above the active tab button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using Mivatix.Common;
using Mivatix.Dbg;
using Mivatix.Ibs;
using Mivatix.Nav;
using Mivatix.Veh;
using ObroRix.Classes;

namespace ObroRix.UserControls
{
    public partial class ucTuning : UserControl
    {
        private const float STEPSIZE_GAIN = 0.05f;
        private const float LED_Y = 8;
        private const float LED_W = 12;
        private const float LED_H = 14;
        private const float LED_S = 4;

        private readonly Controller appController;
        /// <summary>
        /// Read by ucTuning_Disposed to decide whether the tractor node, the implement node, or
        /// both are written back to the machine settings file.
        /// </summary>
        private GuidanceType    tractorGuidance;
        private GuidanceType    implementGuidance;
        private TrackSteering   ts;
        private WheelSteering   ws;
        private IsobusSteering  ibs;
        private WheelSteering   ds;
        private DiskCanSteering dsc;
        private PloughSteering  ps;
        private PloughCanSteering psc;
        private OnlandPloughSteering ops;
        private SideShiftSteering ss;
        private DualAxleSteering dxs;
        /// <summary>
        /// When true, the disk and plough Init methods read gains through QueryParameter on dsc and
        /// psc instead of from a PID and wheel controller. It also decides which hydraulics
        /// controls the plough panel starts with.
        /// </summary>
        private bool flgCanBasedSteering;
        /// <summary>
        /// One-based number of the active PID parameter set, stored as ActiveSet + 1 by the wheel,
        /// disk and track Init methods, so ActiveSet 0 becomes 1.
        /// </summary>
        private int prmSetNumber;
        /// <summary>
        /// Read by pnlTab_Paint to choose which tab button gets a gap in the top border: 2 selects
        /// the implement button, 3 the options button, and any other value the tractor button.
        /// </summary>
        private int activeTabPage;
        /// <summary>
        /// Center offset Offsets.D captured by the wheel, track, disk and side-shift Init methods,
        /// and compared with the live offset in ucTuning_Disposed to decide whether to save. The
        /// tractor and the implement share this one field, so it holds the value from whichever of
        /// those Init methods ran last.
        /// </summary>
        private float prevCenterOffset;
        private bool flgDiskTuning, flgTrackTuning, flgTractorTuning,
            flgSideShiftTuning, flgIsoBusTuning, flgMivatixIbsSteering, flgDualAxleTuning;
        private bool flgLeanToLeft, flgFurrowLeft;

        #region Controls

        internal System.Windows.Forms.Timer refreshTimer;
        internal Label lblWheelCenter;
        internal Button btnWheelCenterMin;
        internal Button lblWheelCenterPlus;
        internal Label lblHydraulics;
        internal Button btnEhvUserGainMin;
        internal Button btnEhvUserGainPlus;
        internal Label lblSpeedGroup;
        internal Button Button59;
        internal Label lblGain;
        internal Button Button60;
        internal Panel pnlTuningWheel;
        internal Label lblCenterOffset;
        internal Label lblWheelZf;
        internal Label lblWheelPrmSet;
        internal Label lblWheelKuAmp;
        internal Panel pnlTuningPloeg;
        internal Button btnPloughDirection;
        internal Panel pnlTuningSideShift;
        internal Panel pnlTuningTrack;
        internal Button button3;
        internal Button button4;
        internal Label lblTrackNoSteeringZone;
        internal Label label4;
        internal Button button5;
        internal Button button6;
        internal Label lblTrackZf;
        internal Label label8;
        internal Label lblTrackPrmSet;
        internal Button button17;
        internal Label label11;
        internal Button button18;
        internal Label lblTrackKuAmp;
        internal Label label13;
        internal Label lblWheelControllerType;
        internal Label lblControllerType;
        private PictureBox pctPlough;
        internal Button button9;
        internal Label label3;
        internal Button button8;
        internal Label lblTrackCenterOffset;
        internal Button button10;
        internal Label lblSSCenterOffset;
        internal Label label12;
        internal Button button11;
        internal Button Button24;
        internal Label lblCenterOffset2;
        internal Button Button23;
        internal Label lblTractorCenterOffset;
        private Panel pnlTuning;
        private Button btnImplement;
        private Button btnTractor;
        private Panel pnlTab;
        internal Button btnSSCenter;
        private Panel pnlOptions;
        private Button btnOptions;
        private CheckBox chkTwinLinkDisable;
        internal Button btnPloughCenter;
        internal Label label7;
        internal Label lblDiskPrmSet;
        internal Label label19;
        internal Button btnDiskZfMin;
        internal Button btnDiskZfPlus;
        internal Label lblDiskZf;
        internal Label label22;
        internal Button btnDiskCenterRight;
        internal Label label23;
        internal Button btnDiskGainPlus;
        internal Button btnDiskCenterLeft;
        internal Label label24;
        internal Label lblDiskCenterOffset;
        internal Button btnDiskGainMin;
        internal Label lblDiskKuAmp;
        internal Button btnDiskCenterMin;
        internal Button btnDiskCenterPlus;
        internal Label lblDiskCenter;
        internal Label label20;
        internal Button btnSSCalibrate;
        internal Label label34;
        private PictureBox pctOnlandPlough;
        private CheckBox chkTwinLinkEnable;
        internal Label label26;
        internal Label label25;
        private Panel pnlTuningDisk;
        private Panel pnlTuningOnlandPlough;
        internal Label lblWheelLineAcquisition;
        internal Label Label39;
        internal Label label40;
        internal Label lblDiskLineAcquisition;
        internal Button btnPloughWizard;
        internal Label label2;
        internal Button btnPloughZfMin;
        internal Button btnPloughZfPlus;
        internal Label lblPloughZf;
        internal Button btnDiskWizard;
        internal Label label6;
        internal Label lblPloughAverageWidth;
        private CheckBox chkDisableSpeedLimitation;
        internal Label label10;
        internal Button btnWheelCalibration;
        internal Label label1;
        internal Button btnSSUserGainMin;
        internal Button btnSSUserGainPlus;
        internal Label lblSSUserGain;
        private TextBox txtSSSampleDistance;
        internal Label label9;
        internal Label label5;
        internal Button btnSSPulseLengthMin;
        internal Button btnSSPulseLengthPlus;
        internal Label txtSSPulseLength;
        private Panel pnlTuningDualAxle;
        internal Label lblDualAxleLineAcquisition;
        internal Label label15;
        internal Label lblDualAxleFrontPrmSet;
        internal Label label32;
        internal Button button15;
        internal Label label35;
        internal Button button19;
        internal Label lblDualAxleFrontGain;
        internal Button button2;
        internal Label label17;
        internal Button button1;
        internal Label lblDualAxleRearGain;
        internal Label lblDualAxleRearPrmSet;
        internal Label label16;
        internal Button button12;
        internal Label label14;
        internal Button button16;
        internal Button button7;
        internal Button button14;
        internal Label label27;
        internal Label lblRearCenterOffset;
        internal Button button13;
        internal Label lblFrontCenterOffset;
        internal Button button28;
        internal Button btnOPWizard;
        internal Button btnOPCenter;
        internal Button button21;
        internal Label label21;
        internal Label label29;
        internal Button button25;
        internal Button button22;
        internal Label label28;
        internal Button button27;
        internal Label label30;
        internal Button button26;
        internal Label label31;
        internal Label lblPloughCenterOffset;
        internal Label label18;
        internal Button btnPloughAutoCal;

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Host support

        /// <summary>
        /// Leaves the control hidden once constructed. The start page is set to 1 here, and Load
        /// may change it once the machine settings have been checked. Colors are applied to the
        /// whole Controls tree before the plough pictures and the tab strip get their own fixed
        /// colors, so those later assignments take effect.
        /// </summary>
        public ucTuning(Controller controller)
        {
            // Form Designer / Host support 
            InitializeComponent();

            // Store data           
            appController = controller;
            setObjectReferences();

            // Hide
            this.Visible = false;

            // Standard settings
            ActiveTabPage = 1;

            // Set size
            setSize();

            // Set localization
            setLabelCulture();

            // Set images
            setButtonImages();

            // Set colors
            appController.SetColors(this.Controls);

            // Specific settings
            pctPlough.BackColor = Color.White;
            pctOnlandPlough.BackColor = Color.White;
            pnlTab.BackColor = Color.FromName("Moccasin");
        }

        /// <summary>
        /// Chooses which tab buttons are enabled and which page the control starts on. The three
        /// Main checks test different GuidanceType members. For example, Main = CenterShift enables
        /// btnImplement and selects page 2, Main = WheelSteering enables btnTractor and selects
        /// page 1, and Main = HydraulicPlough also relabels btnImplement. The Aux check only
        /// enables btnImplement.
        /// </summary>
        private void ucTuning_Load(object sender, EventArgs e)
        {
            // Execute dependening on settings
            if (appController.OrSettings.ActiveMachine.Guidance.Main == GuidanceType.HydraulicPlough ||
                appController.OrSettings.ActiveMachine.Guidance.Main == GuidanceType.CanModulePlough)
            {
                btnImplement.Enabled = true;
                // The resource text is upper-cased to match the other tab captions set in code.
                btnImplement.Text = Controller.GetResourceString("lblPlough").ToUpper();

                ActiveTabPage = 2;
            }

            // By De Morgan this is true when Main is one of WheelSteering, TrackSteering,
            // DrainSteering, DualAxleSteering or IsobusSteering, or is IsobusSteeringDrain.
            if (!((appController.OrSettings.ActiveMachine.Guidance.Main != GuidanceType.WheelSteering) &&
                (appController.OrSettings.ActiveMachine.Guidance.Main != GuidanceType.TrackSteering) &&
                (appController.OrSettings.ActiveMachine.Guidance.Main != GuidanceType.DrainSteering) &&
                (appController.OrSettings.ActiveMachine.Guidance.Main != GuidanceType.DualAxleSteering) &&
                (appController.OrSettings.ActiveMachine.Guidance.Main != GuidanceType.IsobusSteering)) ||
                (appController.OrSettings.ActiveMachine.Guidance.Main == GuidanceType.IsobusSteeringDrain))
            {
                btnTractor.Enabled = true;
                ActiveTabPage = 1;
            }

            if (appController.OrSettings.ActiveMachine.Guidance.Main == GuidanceType.CenterShift ||
                appController.OrSettings.ActiveMachine.Guidance.Main == GuidanceType.CenterShiftCan)
            {
                btnImplement.Enabled = true;
                ActiveTabPage = 2;
            }

            // Enables the implement tab when Aux is one of CenterShift, CenterShiftCan, Disk,
            // DiskCan or OnlandPlough, or is OnlandPloughCan; the start page stays as it is.
            if (!((appController.OrSettings.ActiveMachine.Guidance.Aux != GuidanceType.CenterShift) &&
                (appController.OrSettings.ActiveMachine.Guidance.Aux != GuidanceType.CenterShiftCan) &&
                (appController.OrSettings.ActiveMachine.Guidance.Aux != GuidanceType.Disk) &&
                (appController.OrSettings.ActiveMachine.Guidance.Aux != GuidanceType.DiskCan) &&
                (appController.OrSettings.ActiveMachine.Guidance.Aux != GuidanceType.OnlandPlough)) ||
                (appController.OrSettings.ActiveMachine.Guidance.Aux == GuidanceType.OnlandPloughCan))
            {
                btnImplement.Enabled = true;
            }

            // Trainer mode
            if (appController.OrSettings.ActiveUser.BasicOpMode)
            {
                btnWheelCalibration.Visible = false;
                btnSSCalibrate.Visible = false;
                btnPloughWizard.Visible = false;
                btnDiskWizard.Visible = false;
            }

            // External events
            if (appController.OrSettings.ActiveMachine.ExtEvents.IsActive)
            {
                // The handler is added under the same IsActive check that ucTuning_Disposed uses
                // to remove it, so the add and the remove stay paired while that setting stays the
                // same.
                appController.OrExternalEvents.ExternalButtonPressed += OnExternalExternalButtonPressed;
            }

            // SCM     
            if (appController.OrSettings.ActiveMachine.SCM.IsActive)
            {
                appController.OrSCM.ExternalOffsetEvent += onExternalOffsetEvent;
            }

            // Initial display the tractor/vehicle settings
            showPanel(pnlTuning);
            // Changing Height by one pixel raises the control's Resize and Layout events after the
            // first panel has been shown.
            this.Height += 1;
        }

        /// <summary>
        /// Reloads the settings file from disk and replaces only the tractor or implement node.
        /// Other machine settings in the file keep whatever is already stored there.
        /// </summary>
        private void ucTuning_Disposed(object sender, EventArgs e)
        {
            // Stop data refresh
            refreshTimer.Enabled = false;

            string Path = MivatixEnvironment.GetPath(MivatixEnvironment.SpecialFiles.MachineSettings);

            if ((tractorGuidance == GuidanceType.WheelSteering) ||
                (tractorGuidance == GuidanceType.TrackSteering) ||
                (tractorGuidance == GuidanceType.IsobusSteering))
            {
                // Saves only when the offset has moved since the panel Init captured it. For
                // example, captured 20 and now 25 rewrites the tractor node; still 20 leaves the
                // file untouched.
                if (prevCenterOffset != appController.OrVehicles.myTractor.Settings.Offsets.D)
                {
                    XmlDocument doc = new XmlDocument();
                    // A null XmlResolver keeps Load from fetching any external DTD or entity that
                    // the file refers to.
                    doc.XmlResolver = null;
                    doc.Load(Path);
                    XmlNode settings = doc.SelectSingleNode("settings/machine");
                    XmlNode Item = settings.SelectSingleNode("tractor");

                    if (Item != null)
                    {
                        // The newly serialized tractor settings take the old node's place. If the
                        // file has no tractor node, nothing is replaced and the file is not saved.
                        settings.ReplaceChild(appController.OrVehicles.myTractor.Settings.ToXmlElement(doc), Item);
                        doc.Save(Path);
                    }
                }
            }

            // Runs independently of the tractor branch, with its own load and save, so both nodes
            // can be written when both guidance types match.
            if ((implementGuidance == GuidanceType.Disk) ||
                (implementGuidance == GuidanceType.CenterShift) ||
                (implementGuidance == GuidanceType.OnlandPlough))
            {
                // Compares against the same shared prevCenterOffset that the tractor branch uses.
                if (prevCenterOffset != appController.OrVehicles.myRearImplement.Settings.Offsets.D)
                {
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(Path);
                    XmlNode settings = doc.SelectSingleNode("settings/machine");
                    XmlNode Item = settings.SelectSingleNode("implement");

                    if (Item != null)
                    {
                        settings.ReplaceChild(appController.OrVehicles.myRearImplement.Settings.ToXmlElement(doc), Item);
                        doc.Save(Path);
                    }
                }
            }

            // Remove PID parameter event handler
            if (ws != null) ws.PID.ParameterSetUpdate -= onParameterSetUpdate;
            // Removing a handler that was never attached has no effect in C#, so each line can run
            // whether or not the handler was attached. The null checks skip steering objects that
            // are not set.
            if (ts != null) ts.PID.ParameterSetUpdate -= onParameterSetUpdate;
            if (ds != null) ds.PID.ParameterSetUpdate -= onParameterSetUpdate;
            if (ibs != null) ibs.PID.ParameterSetUpdate -= onParameterSetUpdate;
            // Only the front axle PID of dxs is detached here.
            if (dxs != null) dxs.frontAxlePid.ParameterSetUpdate -= onParameterSetUpdate;

            // External events
            if (appController.OrSettings.ActiveMachine.ExtEvents.IsActive)
            {
                appController.OrExternalEvents.ExternalButtonPressed -= OnExternalExternalButtonPressed;
            }

            // SCM     
            if (appController.OrSettings.ActiveMachine.SCM.IsActive)
            {
                appController.OrSCM.ExternalOffsetEvent -= onExternalOffsetEvent;
            }
        }

        #endregion

        #region Painting

        /// <summary>
        /// Hands the border drawing to the controller's shared panel painter, passing the string
        /// "Tuning".
        /// </summary>
        private void pnlTuning_Paint(object sender, PaintEventArgs e)
        {
            // Draw black border
            appController.PaintPanel(pnlTuning, e, "Tuning");
        }

        /// <summary>
        /// Draws the tab frame around the panel: a 2-pixel light top edge with a gap as wide as the
        /// active tab button, a light left edge, and black right and bottom edges.
        /// </summary>
        private void pnlTab_Paint(object sender, PaintEventArgs e)
        {
            Brush myBrushPapayaWhip = new SolidBrush(Color.FromName("PapayaWhip"));
            Pen Pen = new Pen(myBrushPapayaWhip, 2);

            float x1, x2;
            // Button positions are measured from pnlTab's Left. For example, with
            // btnImplement.Left 120, pnlTab.Left 10 and width 100, x1 is 110 and x2 is 210, so the
            // top edge is drawn from 0 to 110 and from 210 to the panel width.
            switch (activeTabPage)
            {
                case 2:
                    x1 = btnImplement.Left - pnlTab.Left;
                    x2 = x1 + btnImplement.Width;
                    break;
                case 3:
                    x1 = btnOptions.Left - pnlTab.Left;
                    x2 = x1 + btnOptions.Width;
                    break;
                default:
                    x1 = btnTractor.Left - pnlTab.Left;
                    x2 = x1 + btnTractor.Width;
                    break;
            }

            e.Graphics.DrawLine(Pen, 0, 0, x1, 0);
            e.Graphics.DrawLine(Pen, x2, 0, pnlTab.Width, 0);
            e.Graphics.DrawLine(Pen, 0, 0, 0, pnlTab.Height);

            // The same pen is recolored black for the right and bottom edges. These are drawn at
            // Width - 1 and Height - 1 so they stay inside the panel.
            Pen.Color = Color.Black;
            e.Graphics.DrawLine(Pen, pnlTab.Width - 1, 0, pnlTab.Width - 1, pnlTab.Height);
            e.Graphics.DrawLine(Pen, 0, pnlTab.Height - 1, pnlTab.Width, pnlTab.Height - 1);
        }

        #endregion

        /// <summary>
        /// Fills the wheel panel from ws, which must already be set because its PID and
        /// WheelController are read without a null check. Fractional gains are multiplied by 100
        /// and shown with no decimals, so 0.8 is displayed as 80 %.
        /// </summary>
        private void pnlTuningWheel_Init()
        {
            // Localization
            lblCenterOffset2.Text = Controller.GetResourceString("lblCenterOffset") + ":";
            lblGain.Text = Controller.GetResourceString("lblGain") + ":";
            lblHydraulics.Text = Controller.GetResourceString("lblHydraulics") + ":";
            lblWheelCenter.Text = Controller.GetResourceString("lblWheelOffset") + ":";
            lblSpeedGroup.Text = string.Format("{0} ({1}):", Controller.GetResourceString("lblSet"),
               Controller.GetResourceString("lblSpeed"));
            Label39.Text = Controller.GetResourceString("lblLineAcquisition") + ":";

            // Images on buttens
            btnWheelCalibration.Image = Controller.GetResourceBitmap("pAdjust.png");

            // Content
            bool adjustAllowed = true;
            lblTractorCenterOffset.Text = appController.DisplayNumericValue(appController.OrVehicles.myTractor.Settings.Offsets.D,
                    LengthUnit.Millimeter, LengthUnit.Foot, 3);
            lblWheelKuAmp.Text = appController.DisplayNumericValue(ws.PID.Gain_Amplifier * 100, "%", 0);
            lblWheelZf.Text = appController.DisplayNumericValue(ws.WheelController.manifoldCfg.UserGain * 100, "%", 0);
            lblCenterOffset.Text = appController.DisplayNumericValue(ws.WheelController.sensorCfg.CenterOffset, "V", 2);
            // adjustAllowed ends up false only for a ProportionalGain controller. The center
            // controls below use !adjustAllowed, so they are shown for exactly that controller
            // type.
            if (ws.PID.Settings.Type == ControllerType.ProportionalGain) adjustAllowed = false;
            prmSetNumber = ws.PID.ActiveSet + 1;
            // The set and line-acquisition labels are emptied, and the set label is invalidated so
            // it repaints after prmSetNumber has been updated.
            lblWheelPrmSet.Text = "";
            lblWheelLineAcquisition.Text = "";
            lblWheelPrmSet.Invalidate();

            // Controller type
            switch (ws.PID.Settings.Type)
            {
                case ControllerType.ProportionalGain:
                    lblWheelControllerType.Text = "front"; break;
                case ControllerType.PID2Controller:
                    lblWheelControllerType.Text = "advanced"; break;
                default:
                    lblWheelControllerType.Text = "?"; break;
            }
            lblControllerType.Visible = true;
            lblWheelControllerType.Visible = true;
            // Captures the tractor offset so that ucTuning_Disposed can tell whether it changed.
            prevCenterOffset = appController.OrVehicles.myTractor.Settings.Offsets.D;

            // GUI
            btnWheelCenterMin.Visible = !adjustAllowed;
            lblWheelCenterPlus.Visible = !adjustAllowed;
            lblWheelCenter.Visible = !adjustAllowed;
            lblCenterOffset.Visible = !adjustAllowed;
            lblWheelZf.Visible = true;
            btnEhvUserGainMin.Visible = true;
            btnEhvUserGainPlus.Visible = true;
            lblHydraulics.Visible = true;
        }

        /// <summary>
        /// Takes gains from one of two sources: with flgCanBasedSteering they come from dsc through
        /// QueryParameter, otherwise from the PID and wheel controller of ds. adjustAllowed becomes
        /// true only in the second case with a ProportionalGain controller, and it alone decides
        /// whether the disk-center controls are shown.
        /// </summary>
        private void pnlTuningDisk_Init()
        {
            // Localization
            label23.Text = Controller.GetResourceString("lblCenterOffset") + ":";
            label24.Text = Controller.GetResourceString("lblGain") + ":";
            label19.Text = Controller.GetResourceString("lblHydraulics") + ":";
            label20.Text = Controller.GetResourceString("lblDiskCenter") + ":";
            label22.Text = string.Format("{0} ({1}):", Controller.GetResourceString("lblSet"),
               Controller.GetResourceString("lblSpeed"));
            label40.Text = Controller.GetResourceString("lblLineAcquisition") + ":";
            lblDiskLineAcquisition.Text = "";

            // Content
            bool adjustAllowed = false;
            lblDiskCenterOffset.Text = appController.DisplayNumericValue(appController.OrVehicles.myRearImplement.Settings.Offsets.D, LengthUnit.Millimeter,
              LengthUnit.Foot, 3);
            prevCenterOffset = appController.OrVehicles.myRearImplement.Settings.Offsets.D;

            // In the CAN path flgDiskTuning is cleared and the parameter-set labels are hidden.
            // The center controls also stay hidden because adjustAllowed remains false.
            if (flgCanBasedSteering)
            {
                flgDiskTuning = false;
                lblDiskPrmSet.Visible = false;
                label22.Visible = false;
                try
                {
                    float ZF, KU;
                    // Both queried values are converted to float and shown as percentages without
                    // scaling, whereas the PID path below multiplies by 100.
                    ZF = Convert.ToSingle(dsc.myINC.QueryParameter(dsc.myINC.mySTU, (ushort)356, typeof(float)));
                    KU = Convert.ToSingle(dsc.myINC.QueryParameter(dsc.myINC.mySTU, (ushort)358, typeof(float)));
                    lblDiskZf.Text = appController.DisplayNumericValue(ZF, "%", 0); ;
                    lblDiskKuAmp.Text = appController.DisplayNumericValue(KU, "%", 0); ;
                }
                catch (Exception)
                {
                    // A failed query leaves the gain labels with their previous text and only
                    // writes a system error to the debug log. The rest of Init still runs.
                    appController.OrDebug.Write("Failed to get disk steering settings", EntryType.SysError, EntryId.IBL_TUNING);
                }
            }
            else
            {
                lblDiskKuAmp.Text = appController.DisplayNumericValue(ds.PID.Gain_Amplifier * 100, "%", 0);
                lblDiskZf.Text = appController.DisplayNumericValue(ds.WheelController.manifoldCfg.UserGain * 100, "%", 0);
                lblDiskCenter.Text = appController.DisplayNumericValue(ds.WheelController.sensorCfg.Center, "V", 2);
                adjustAllowed = ds.PID.Settings.Type == ControllerType.ProportionalGain;
                prmSetNumber = ds.PID.ActiveSet + 1;
                lblDiskPrmSet.Text = "";
                lblDiskPrmSet.Invalidate();

                // Controller type
                switch (ds.PID.Settings.Type)
                {
                    case ControllerType.ProportionalGain:
                        lblWheelControllerType.Text = "front"; break;
                    case ControllerType.PID2Controller:
                        lblWheelControllerType.Text = "advanced"; break;
                    default:
                        lblWheelControllerType.Text = "?"; break;
                }
            }

            // GUI
            btnDiskCenterMin.Visible = adjustAllowed;
            btnDiskCenterPlus.Visible = adjustAllowed;
            label20.Visible = adjustAllowed;
            lblDiskCenter.Visible = adjustAllowed;
        }

        /// <summary>
        /// The hydraulics gain controls start visible only for CAN-based steering. Inside the CAN
        /// branch they are narrowed further to showEhv, which also requires steering that is
        /// neither on/off nor the turn-control type.
        /// </summary>
        private void pnlTuningPloeg_Init()
        {
            // Localization
            label2.Text = Controller.GetResourceString("lblHydraulics") + ":";
            label6.Text = Controller.GetResourceString("lblMeanWidth") + ":";
            label18.Text = Controller.GetResourceString("lblFirstFurrowCorrection") + ":";
            label7.Text = Controller.GetResourceString("lblPloughingDirection");
            btnPloughCenter.Text = Controller.GetResourceString("lblCenter").ToUpper();
            btnPloughDirection.Text = Controller.GetResourceString("lblInvert").ToUpper();

            // Show local hydraulics as default
            label2.Visible = flgCanBasedSteering;
            lblPloughZf.Visible = flgCanBasedSteering;
            btnPloughZfMin.Visible = flgCanBasedSteering;
            btnPloughZfPlus.Visible = flgCanBasedSteering;

            // Only show autocal when settings are available or can be set
            btnPloughAutoCal.Visible = !flgCanBasedSteering || psc.HasFirstFurrowCorrection2;
            
            if (flgCanBasedSteering)
            {
                try
                {
                    // User gain
                    bool showEhv = !psc.IsOnOffSteering && !psc.IsMivotraTurnControlPro;
                    if (showEhv)
                    {
                        float ZF = Convert.ToSingle(psc.myINC.QueryParameter(psc.myINC.mySTU, (ushort)356, typeof(float)));
                        lblPloughZf.Text = appController.DisplayNumericValue(ZF, "%", 0);
                    }

                    label2.Visible = showEhv;
                    lblPloughZf.Visible = showEhv;
                    btnPloughZfMin.Visible = showEhv;
                    btnPloughZfPlus.Visible = showEhv;

                    // When call direction settable
                    btnPloughDirection.Enabled = !psc.IsMivotraTurnControlPro;
                    // The button's color follows its enabled state, Maroon when enabled and
                    // DimGray when disabled.
                    btnPloughDirection.BackColor = btnPloughDirection.Enabled ? Color.FromName("Maroon") : Color.FromName("DimGray");
                }
                catch (Exception)
                {
                    // If a query or a property read throws, the hydraulics controls keep the
                    // visibility set from flgCanBasedSteering, and the direction button keeps its
                    // earlier state.
                    appController.OrDebug.Write("Failed to get plough steering settings", EntryType.SysError, EntryId.IBL_TUNING);
                }
            }

            // Picture
            setPloughPicture();

            // Start data refresh
            refreshTimer.Enabled = true;
        }

        /// <summary>
        /// The implement center offset is always shown. Gain and hydraulics values are queried only
        /// when ops.IsCanPropSteering is true. Otherwise button25, button22, button26, button27 and
        /// btnOPWizard are disabled and shown in DimGray.
        /// </summary>
        private void pnlTuningOnlandPlough_Init()
        {
            // Localization
            label29.Text = Controller.GetResourceString("lblHydraulics") + ":";
            label31.Text = Controller.GetResourceString("lblGain") + ":";
            label34.Text = Controller.GetResourceString("lblCenterOffset") + ":";
            btnOPCenter.Text = Controller.GetResourceString("lblCenter").ToUpper();

            // Values
            label21.Text = appController.DisplayNumericValue(appController.OrVehicles.myRearImplement.Settings.Offsets.D, LengthUnit.Millimeter,
               LengthUnit.Foot, 3);

            // Online controls when enabled
            if (ops.IsCanPropSteering)
            {
                try
                {
                    float ZF, KU;
                    ZF = Convert.ToSingle(ops.myINC.QueryParameter(ops.myINC.mySTU, (ushort)356, typeof(float)));
                    KU = Convert.ToSingle(ops.myINC.QueryParameter(ops.myINC.mySTU, (ushort)358, typeof(float)));
                    label28.Text = appController.DisplayNumericValue(ZF, "%", 0);
                    label30.Text = appController.DisplayNumericValue(KU, "%", 0);
                }
                catch (Exception)
                {
                    // A failed query leaves label28 and label30 unchanged and logs a system error;
                    // the picture and the timer are still set up.
                    appController.OrDebug.Write("Failed to get onland plough steering settings", EntryType.SysError, EntryId.IBL_TUNING);
                }
            }
            else
            {
                button25.Enabled = false;
                button22.Enabled = false;
                button26.Enabled = false;
                button27.Enabled = false;
                btnOPWizard.Enabled = false;
                button25.BackColor = Color.FromName("DimGray");
                button22.BackColor = Color.FromName("DimGray");
                button26.BackColor = Color.FromName("DimGray");
                button27.BackColor = Color.FromName("DimGray");
                btnOPWizard.BackColor = Color.FromName("DimGray");
            }

            // Picture
            setOnlandPloughPicture();

            // Start data refresh
            refreshTimer.Enabled = true;
        }

        /// <summary>
        /// Fills the track panel from ts, which must already be set. Zf comes from ts.Settings
        /// rather than from a manifold config, and both gains are scaled by 100. The no-steering
        /// zone is shown in centimeters or inches with no decimals.
        /// </summary>
        private void pnlTuningTrack_Init()
        {
            // Localization
            label3.Text = Controller.GetResourceString("lblCenterOffset") + ":";
            label11.Text = Controller.GetResourceString("lblGain") + ":";
            label4.Text = Controller.GetResourceString("lblHydraulics") + ":";
            label13.Text = Controller.GetResourceString("lblAllowedError") + ":";
            label8.Text = string.Format("{0} ({1}):", Controller.GetResourceString("lblSet"),
               Controller.GetResourceString("lblSpeed"));

            // Content
            lblTrackZf.Text = appController.DisplayNumericValue(ts.Settings.Zf * 100, "%", 0);
            lblTrackKuAmp.Text = appController.DisplayNumericValue(ts.PID.Gain_Amplifier * 100, "%", 0);
            lblTrackNoSteeringZone.Text = appController.DisplayNumericValue(ts.Settings.NoSteeringZone, LengthUnit.Centimeter, LengthUnit.Inch, 0);
            lblTrackCenterOffset.Text = appController.DisplayNumericValue(appController.OrVehicles.myTractor.Settings.Offsets.D,
             LengthUnit.Millimeter, LengthUnit.Foot, 3);
            prmSetNumber = ts.PID.ActiveSet + 1;
            lblTrackPrmSet.Text = "";
            lblTrackPrmSet.Invalidate();
            // Captures the tractor offset for the save check in ucTuning_Disposed.
            prevCenterOffset = appController.OrVehicles.myTractor.Settings.Offsets.D;
        }

        /// <summary>
        /// Fills the side-shift panel from ss. It shows either the user-gain controls or the
        /// pulse-length and sample-distance controls, chosen by ss.IsCanPropSteering, never both.
        /// </summary>
        private void pnlTuningSideShift_Init()
        {
            // Localization
            label12.Text = Controller.GetResourceString("lblCenterOffset") + ":";
            label1.Text = Controller.GetResourceString("lblHydraulics") + ":";
            label5.Text = Controller.GetResourceString("lblPulseLength") + ":";
            label9.Text = Controller.GetResourceString("lblPulseDistance") + ":";
            btnSSCenter.Text = Controller.GetResourceString("lblCenter").ToUpper();

            // Content
            lblSSCenterOffset.Text = appController.DisplayNumericValue(appController.OrVehicles.myRearImplement.Settings.Offsets.D, LengthUnit.Millimeter,
               LengthUnit.Foot, 3);
            prevCenterOffset = appController.OrVehicles.myRearImplement.Settings.Offsets.D;
            // Centering is enabled only when navigation reports a sensor, and the button's color
            // follows that enabled state.
            btnSSCenter.Enabled = appController.OrNavigation.HasSensor;
            btnSSCenter.BackColor = btnSSCenter.Enabled ? Color.FromName("Maroon") : Color.FromName("DimGray");

            // User gain
            btnSSUserGainMin.Visible = ss.IsCanPropSteering;
            btnSSUserGainPlus.Visible = ss.IsCanPropSteering;
            lblSSUserGain.Visible = ss.IsCanPropSteering;
            label1.Visible = ss.IsCanPropSteering;
            // UserGain is printed as it is with no decimals, so 85 shows as "85 %". Non-CAN
            // steering gets a fixed "100 %" in a label that is hidden in that case.
            lblSSUserGain.Text = ss.IsCanPropSteering ? string.Format("{0:F0} %", ss.UserGain) : "100 %";
            
            // Pulse settings
            label5.Visible = !ss.IsCanPropSteering;
            label9.Visible = !ss.IsCanPropSteering;
            btnSSPulseLengthMin.Visible = !ss.IsCanPropSteering;
            btnSSPulseLengthPlus.Visible = !ss.IsCanPropSteering;
            txtSSPulseLength.Visible = !ss.IsCanPropSteering;
            txtSSSampleDistance.Visible = !ss.IsCanPropSteering;
            // PulseLength is treated as milliseconds. For example, 1500 gives "1.5 sec", because
            // the 1000f divisor makes the division floating point, and 800 gives "800 msec".
            txtSSPulseLength.Text = ss.PulseLength >= 1000 ? string.Format("{0:F1} sec",ss.PulseLength / 1000f) : string.Format("{0:F0} msec", ss.PulseLength);
            txtSSSampleDistance.Text = string.Format("{0} cm", ss.SampleDistance);
        }
    }
}
