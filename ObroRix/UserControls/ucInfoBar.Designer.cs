using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Mivatix.Common;
using Mivatix.Das;
using Mivatix.Dbg;
using Mivatix.Field;
using Mivatix.Gps;
using Mivatix.Reg;
using ObroRix.Classes;
using ObroRix.Forms;

namespace ObroRix.UserControls
{
    [DesignerCategory("UserControl")]
    public class ucInfoBar : System.Windows.Forms.UserControl
    {
        #region Definitions

        private const int MIN_HEIGHT = 126;
        private const int MAX_HEIGHT = 152;
        private const int N = 10;
        private const int INVALID_SWATH = -2000000;

        #endregion

        #region Members

        private Controller controller;
        private SolutionType gpsModeMain;
        private SolutionType gpsModeAux1;
        private byte mobileQuality;
        private int prevGpsRxBytes;
        private bool showOperationInfo;
        private bool prevDrivingDirection;
        private bool flgTaskIconUpdate;
        private Bitmap bmpTaskIcon;
        private bool blinkTaskIcon;
        private bool blinkSteeringMode;
        private DateTime prevGpsFreezeWatch;
        private int ptr;

        #endregion

        #region Properties

        public SolutionType GpsModeMain
        {
            get { return gpsModeMain; }
            set
            {
                if (gpsModeMain == value) return;
                gpsModeMain = value;
                DoOnUIThread(delegate { lblGpsModeMain.Invalidate(); });
            }
        }

        public SolutionType GpsModeAux1
        {
            get { return gpsModeAux1; }
            set
            {
                if (gpsModeAux1 == value) return;
                gpsModeAux1 = value;
                DoOnUIThread(delegate { lblGpsModeAux1.Invalidate(); });
            }
        }

        public float Speed
        {
            set
            {
                float speedOut;
                string speedTexOut;
                if (controller.IsImperial)
                {
                    speedOut = Mivatix.Common.UnitConverter.Convert(value, SpeedUnit.mph, out speedTexOut, 1);
                    if (speedOut < 0.1)
                    {
                        Mivatix.Common.UnitConverter.Convert(value, SpeedUnit.ft_s, out speedTexOut, 0);
                    }
                }
                else
                {
                    speedOut = Mivatix.Common.UnitConverter.Convert(value, SpeedUnit.kmh, out speedTexOut, 1);
                    if (speedOut < 1)
                    {
                        Mivatix.Common.UnitConverter.Convert(value, SpeedUnit.m_s, out speedTexOut, 0);
                    }
                }

                lblSpeed.Text = speedTexOut;
            }
        }

        public float ErrorMain
        {
            set
            {
                if(float.IsNaN(value)) return;

                float v = this.controller.OrVehicles.UseRearImplementFromDevices ? 
                          this.controller.OrVehicles.myTractor.Settings.Offsets.F - this.controller.OrVehicles.myRearImplement.Settings.Offsets.D :
                          this.controller.OrVehicles.myTractor.Settings.Offsets.F;
                int k = Math.Sign(value - v);
                float err1 = (float)(Math.Floor(Math.Abs(value - v) * 100.0F));
                err1 = k * err1 / 100.0F + v;

                float mainOut;
                string mainText;
                if(this.controller.IsImperial)
                {
                    mainOut = Mivatix.Common.UnitConverter.Convert(err1, LengthUnit.Inch, out mainText, 0);

                    if(Math.Abs(mainOut) > 100)
                    {
                        mainOut = Mivatix.Common.UnitConverter.Convert(err1, LengthUnit.Foot, out mainText, 1);

                        if(Math.Abs(mainOut) > 100)
                        {
                            mainText = ">100 ft";
                        }
                    }
                }
                else
                {
                    mainOut = Mivatix.Common.UnitConverter.Convert(err1, LengthUnit.Centimeter, out mainText,0);

                    if (Math.Abs(mainOut) > 100)
                    {
                        mainOut = Mivatix.Common.UnitConverter.Convert(err1, LengthUnit.Meter, out mainText, 1);

                        if (Math.Abs(mainOut) > 100)
                        {
                            mainText = ">100 m";
                        }
                    }
                }

                this.lblMainError.Text = mainText;
            }
        }

        public float ErrorAux
        {
            set
            {
                if(float.IsNaN(value)) return;

                float v = this.controller.OrVehicles.myRearImplement.Settings.Offsets.F;
                int k = Math.Sign(value - v);
                float err1 = (float)(Math.Floor(Math.Abs(value - v) * 100.0F));
                err1 = k * err1 / 100.0F + v;

                float auxOut;
                string auxText;
                if(this.controller.IsImperial)
                {
                    auxOut = Mivatix.Common.UnitConverter.Convert(err1, LengthUnit.Inch, out auxText, 0);

                    if(Math.Abs(auxOut) > 100)
                    {
                        auxOut = Mivatix.Common.UnitConverter.Convert(err1, LengthUnit.Foot, out auxText, 1);

                        if(Math.Abs(auxOut) > 100)
                        {
                            auxText = ">100 ft";
                        }
                    }
                }
                else
                {
                    auxOut = Mivatix.Common.UnitConverter.Convert(err1, LengthUnit.Centimeter, out auxText, 0);

                    if (Math.Abs(auxOut) > 100)
                    {
                        auxOut = Mivatix.Common.UnitConverter.Convert(err1, LengthUnit.Meter, out auxText, 1);

                        if (Math.Abs(auxOut) > 100)
                        {
                            auxText = ">100 m";
                        }
                    }
                }

                this.lblAuxError.Text = auxText;
            }
        }

        public float HeadlandDistance
        {
            set
            {
                if (float.IsNaN(value))
                {
                    lblHeadingDist.Text = "-";
                }
                else
                {
                    float disOut;
                    string disTextOut;
                    if (controller.IsImperial)
                    {
                        disOut = Mivatix.Common.UnitConverter.Convert(value, LengthUnit.Yard, out disTextOut, 2);
                        if (disOut >= 500)
                        {
                            Mivatix.Common.UnitConverter.Convert(value, LengthUnit.UsMile, out disTextOut, 3);
                        }
                    }
                    else
                    {
                        disOut = Mivatix.Common.UnitConverter.Convert(value, LengthUnit.Meter, out disTextOut, 2);
                        if (disOut >= 1000)
                        {
                            Mivatix.Common.UnitConverter.Convert(value, LengthUnit.Kilometer, out disTextOut, 3);
                        }
                    }

                    lblHeadingDist.Text = disTextOut;
                }
            }
        }

        public Controller Controller
        {
            get { return controller; }
            set { controller = value; }
        }

        #endregion

        #region Methods

        public ucInfoBar()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        private string sTrack = "-";

        private void ucInfoBar_Load(object sender, EventArgs e)
        {
            SetColors();
            SetButtonImage();
            SetDefaultStatusIcons();
            OnTraceEventRaised(null, null);

            if (controller != null)
            {
                // attach to event
                controller.OrDebug.EventRaised += OnTraceEventRaised;
                controller.OrDebug.EventDeleted += OnTraceEventDeleted;
                controller.OrFields.ActiveOperation.OperationChanged += OnOperationChanged;
                controller.OrFields.InHeadlandDetection.ZoneReached += OnHeadlandReached;
                controller.OrFields.ActiveSwathChanged += OnActiveSwathUpdate;
                controller.OrTask.TaskStatusChanged += OnTaskStatusChanged;
                controller.InternetConnectionChanged += OnInternetConnectionChanged;
                controller.OrIBS.SteeringModeChanged += OnSteeringModeChanged;

                ucLedBar1.StepSize = controller.OrSettings.ActiveUser.LightBarScale;

                setDrivingDirectionBitmap();

                oneSecondTimer.Start();

                prevGpsFreezeWatch = DateTime.Now;
            }
        }

        private void ucInfoBar_SizeChanged(object sender, EventArgs e)
        {
            if(controller == null) return;

            var dual = (controller.OrSettings.ActiveMachine.Guidance.Aux != GuidanceType.None
                    || controller.OrSettings.ActiveMachine.Guidance.Main == GuidanceType.DualAxleSteering
                    || controller.OrSettings.ActiveMachine.Guidance.Main == GuidanceType.DrainSteering
                    || controller.OrSettings.ActiveMachine.Guidance.Main == GuidanceType.IsobusSteeringDrain);

            this.Height = dual ? MAX_HEIGHT : MIN_HEIGHT;

            var y = 2;
            var hgt = 24;
            lblBetaVersionWarning.Top = y;
            lblBetaVersionWarning.Height = hgt;
            lblFieldName.Top = y;
            lblFieldName.Height = hgt;
            lblMobileConnectionType.Top = y;
            lblMobileConnectionType.Height = hgt;
            lblMobileConnectionType.Visible = controller.HasDigi;
            pctInternet.Top = y;
            pctInternet.Height = hgt;
            pctDiffAge.Top = y;
            pctDiffAge.Height = hgt;
            lblDiffAge.Top = y;
            lblDiffAge.Height = hgt;

            y = 28;
            hgt = 28;
            ucLedBar1.Top = y;
            ucLedBar1.Height = hgt;

            y = 56;
            hgt = 30;
            lblSpeed.Top = y;
            lblSpeed.Height = hgt;
            lblTrack.Top = y;
            lblTrack.Height = hgt;
            pnlMainAnt.Top = y;
            pnlMainAnt.Height = hgt;

            y = 88;
            hgt = 30;
            lblHa.Top = y;
            lblHa.Height = hgt;
            pnlAuxAnt.Top = y;
            pnlAuxAnt.Height = hgt;

            y = 120;
            hgt = 30;
            lblHaH.Top = y;
            lblHaH.Height = hgt;
            lblTime.Top = dual ? y : 88;
            lblTime.Height = hgt;

            pnlAuxAnt.Visible = dual;
            lblHaH.Visible = dual;

            y = 64;
            hgt = 52;
            btnDrivingDirection.Top = y;
            btnDrivingDirection.Left = this.Width / 4;
            btnDrivingDirection.Height = hgt;
            btnWarning.Top = y;
            btnWarning.Left = (this.Width * 3) / 4 - btnWarning.Width;
            btnWarning.Height = hgt;

            pnlHeadland.Top = 90;
            pnlHeadland.Left = (this.Width - pnlHeadland.Width) / 2;
            pctRegStatus.Top = lblTrack.Top;
            pctFourWheel.Top = lblTrack.Top;
        }

        private void ucLedBar1_Click(object sender, EventArgs e)
        {
            string[] stepSizeList = { "2", "5", "10", "20" };
            int index = Array.IndexOf(stepSizeList, ucLedBar1.StepSize.ToString());

            frmNumeric frmNumeric = new frmNumeric(stepSizeList, index, "cm") { Theme = controller.ActiveTheme};
            frmNumeric.ShowDialog();

            // New stepSize
            ucLedBar1.StepSize = int.Parse(frmNumeric.ListValue);
            controller.OrSettings.ActiveUser.LightBarScale = ucLedBar1.StepSize;
        }

        private void pnlHeadlandIcon_Paint(object sender, PaintEventArgs e)
        {
            if (controller == null) return;

            if (this.BackColor.Equals(Color.Black))
            {
                e.Graphics.DrawImage(Controller.GetResourceBitmap("0201.png"), 0,0,47,16);
            }
            else
            {
                e.Graphics.DrawImage(Controller.GetResourceBitmap("0202.png"), 0,0,47,16);
            }
        }

        private readonly float[] _speedHist = new float[N],
                        _errMainHist = new float[N],
                        _errAux1Hist = new float[N],
                        _errMainAvgHist = new float[N/2];

        private float   _speedSum = 0,
                        _errMainSum = 0,
                        _errAux1Sum = 0;

        private void refreshTimer_Tick(object sender, EventArgs e)
        {
            if (controller == null) return;
            if (!Visible) return;
            if (controller.OrGPS == null) return;
            if (controller.OrFields == null) return;

            // Cache history
            _speedHist[ptr] = controller.OrVehicles.Speed;
            if (controller.OrNavigation.TypeOfMain == GuidanceType.DualAxleSteering)
            {
                _errMainHist[ptr] = controller.OrFields.OffTrackError2_Main;
                _errAux1Hist[ptr] = controller.OrFields.OffTrackError1_Main;
            }
            else
            {
                _errMainHist[ptr] = controller.OrFields.OffTrackError1_Main;
                _errAux1Hist[ptr] = controller.OrFields.OffTrackError1_Aux1;
            }

            if (0 == (ptr % 2))
            {
                _speedSum = 0;
                _errMainSum = 0;
                _errAux1Sum = 0;
                for (int i = 0; i < N; ++i)
                {
                    _speedSum += _speedHist[i];
                    _errMainSum += _errMainHist[i];
                    _errAux1Sum += _errAux1Hist[i];
                }

                this.Speed = _speedSum / N;

                if ((controller.OrSettings.ActiveMachine.Guidance.Main == GuidanceType.DrainDigger
                || controller.OrSettings.ActiveMachine.Guidance.Main == GuidanceType.DrainDiggerCan) && controller.OrGrader != null)
                {
                    ErrorMain = -controller.OrGrader.HeightDifference;
                }
                else
                {
                    _errMainAvgHist[ptr / 2] = _errMainSum / N;
                    float[] tmpErrAvg = new float[5];
                    _errMainAvgHist.CopyTo(tmpErrAvg, 0);
                    Array.Sort(tmpErrAvg);
                    ErrorMain = tmpErrAvg[2];
                }

                ErrorAux = _errAux1Sum / N;
                ucLedBar1.Error = _errMainSum / N;

                blinkSteeringMode = controller.OrVehicles.myTractor.SteeringType != SteeringStatus.Normal;
                if (!blinkSteeringMode && pctFourWheel.Visible == true)
                {
                    pctFourWheel.Visible = false;
                }

            // display time
            var utcTime = controller.OrGPS.Main.UTC;
            if (utcTime.Year != 1980)
            {
                utcTime = utcTime.AddHours(controller.OrSettings.ActiveUser.UtcOffset);
            }
            lblTime.Text = controller.IsImperial ? utcTime.ToString("h:mm:ss tt", System.Globalization.CultureInfo.InvariantCulture) : utcTime.ToString("HH:mm:ss");
                
                if (controller.OrGPS.IsMultiAntenna)
                {
                    if (pnlAuxAnt.Visible)
                    {
                        GpsModeMain = controller.OrGPS.Main.Mode;
                        GpsModeAux1 = getLowestGpsMode(controller.OrGPS.Aux1.Mode, gpsModeMain);
                    }
                    else
                    {
                        GpsModeMain = getLowestGpsMode(controller.OrGPS.Aux1.Mode, controller.OrGPS.Main.Mode);
                    }
                }
                else
                {
                    GpsModeMain = controller.OrGPS.Main.Mode;
                }

                lblTrack.Text = sTrack;
                lblDiffAge.Text = string.Format("{0:F0}", Math.Min(99,controller.OrGPS.Base.DiffCorrAge));
                // Show correct distance
                if (controller.OrRaster.Enabled && controller.OrSettings.ActiveMachine.Raster.LinkToHeadlandDetection)
                {
                    // Headland distance from raster
                    this.HeadlandDistance = controller.OrRaster.Primary.DistanceToHeadland;
                }
                else
                {
                    // Headland distance from GPS base info wintin headland
                    this.HeadlandDistance = controller.OrFields.InHeadlandDetection.DistanceToZone;
                }

                //NOTE: GpsModeMain may change ahead of time of the images outside the event handler - force redraw
                if (controller.OrSettings.ActiveSystem.Gps.Type == ReceiverType.Resolute && controller.OrGPS.Main.Mode != gpsModeMain)
                    GpsModeMain = controller.OrGPS.Main.Mode;
            }

            // blink
            if (0 == (ptr % 5))
            {
                if (blinkSteeringMode)
                    pctFourWheel.Visible = !pctFourWheel.Visible;

                if (prevDrivingDirection != controller.OrVehicles.Reverse)
                {
                    prevDrivingDirection = controller.OrVehicles.Reverse;
                    setDrivingDirectionBitmap();
                }

                if (controller.OrVehicles.Reverse)
                {
                    btnDrivingDirection.BackColor = btnDrivingDirection.BackColor.Equals(Color.Red) ? Color.Maroon : Color.Red;
                }

                // Field Operation box
                string areaLabel = controller.IsImperial ? "- ac" : "- ha";
                string capacityLabel = controller.IsImperial ? "- ac/hr" : "- ha/h";

                if (controller.OrIBS.HasValidSectionControl)
                {
                    if (controller.OrIBS.mySectionController.FieldControl.HasFieldBoundary)
                    {
                        string s1, s2;

                        float fUntreatedArea = controller.OrIBS.mySectionController.UntreatedArea;
                        float fFieldArea = controller.OrIBS.mySectionController.FieldControl.FieldArea;
                        if (controller.OrIBS.mySectionController.ExcludeHeadlands)
                        {
                            fUntreatedArea -= controller.OrIBS.mySectionController.FieldControl.TotalHeadlandArea;
                            fFieldArea -= controller.OrIBS.mySectionController.FieldControl.TotalHeadlandArea;
                        }
                        if (controller.IsImperial)
                        {
                            UnitConverter.Convert(fFieldArea, AreaUnit.Ac, out s2, 2);
                            UnitConverter.Convert(fUntreatedArea, AreaUnit.Ac, out s1, 2);
                        }
                        else
                        {
                            UnitConverter.Convert(fFieldArea, AreaUnit.Ha, out s2, 2);
                            UnitConverter.Convert(fUntreatedArea, AreaUnit.Ha, out s1, 2);
                        }
                        areaLabel = string.Format("{0} / {1}", s1, s2);
                    }
                    else
                    {
                        UnitConverter.Convert(controller.OrIBS.mySectionController.TreatedArea, controller.IsImperial ? AreaUnit.Ac : AreaUnit.Ha, out areaLabel, 3);
                    }
                }
                else
                {
                    if (showOperationInfo)
                    {
                        if (controller.IsImperial)
                        {
                            UnitConverter.Convert(controller.OrWorkRecorder[0].Capacity * 3600, AreaUnit.Ac, out capacityLabel, 2);
                            capacityLabel += "/hr";
                            UnitConverter.Convert(controller.OrWorkRecorder[0].TotalArea, AreaUnit.Ac, out areaLabel, 3);
                        }
                        else
                        {
                            UnitConverter.Convert(controller.OrWorkRecorder[0].Capacity * 3600, AreaUnit.Ha, out capacityLabel, 2);
                            capacityLabel += "/h";
                            UnitConverter.Convert(controller.OrWorkRecorder[0].TotalArea, AreaUnit.Ha, out areaLabel, 3);
                        }
                    }
                }

                lblHa.Text = areaLabel;
                lblHaH.Text = capacityLabel;
            }

            if (0 == (ptr % N))
            {
                if (blinkTaskIcon)
                {
                    if (flgTaskIconUpdate)
                    {
                        flgTaskIconUpdate = false;
                        pctRegStatus.Image = bmpTaskIcon;
                    }
                    pctRegStatus.Visible = !pctRegStatus.Visible;
                }
                else
                {
                    pctRegStatus.Visible = false;
                }
            }
            ptr++;
            ptr %= N;
        }

        private void oneSecondTimer_Tick(object sender, EventArgs e)
        {
            if (this.Controller.Done) return;

            oneSecondTimer.Stop();

            // GPS freeze detect
            int rxBytes = controller.OrGPS.BytesReceived;

            if (rxBytes != 0)
            {
                TimeSpan tsIdle = DateTime.Now.Subtract(prevGpsFreezeWatch);
                if (tsIdle.TotalMilliseconds > 900)
                {
                    prevGpsFreezeWatch = DateTime.Now;

                    if (rxBytes == prevGpsRxBytes)
                    {
                        if (!lblTime.ForeColor.Equals(Color.Red))
                        {
                            controller.OrDebug.Write("GPS freeze detected. Invalidating GPS...");
                            controller.OrDebug.Write(string.Format("GPS Rx Bytes: {0}", rxBytes));
                            controller.OrDebug.Write(string.Format("Stored value: {0}", prevGpsRxBytes));
                            lblTime.ForeColor = Color.Red;
                            // invalidate MIVATIX communicator with GPS
                            controller.OrGPS.Reset(ResetType.Invalidate);
                            // Prepare for another freeze
                            prevGpsRxBytes = 0;
                            prevGpsFreezeWatch = prevGpsFreezeWatch.AddSeconds(30d);
                        }
                    }
                    else
                    {
                        if (!lblTime.ForeColor.Equals(ForeColor)) lblTime.ForeColor = ForeColor;
                        prevGpsRxBytes = rxBytes;
                    }
                }
                else
                {
                    controller.OrDebug.Write("Concurrent timer event detected in the GPS freeze detector");
                }
            }

            if (controller.HasDigi)
            {
                try
                {
                    // Display mobile connection status
                    lblMobileConnectionType.Text = $"{controller.OrDigi.Status.MobileStatus.ActiveSim}:{controller.OrDigi.Status.MobileStatus.ConnectionType}";
                    if (lblMobileConnectionType.Text.Length > 7)
                    {
                        lblMobileConnectionType.Text = lblMobileConnectionType.Text.Substring(0, 7).ToUpper();
                    }
                    byte quality;
                    if (byte.TryParse(controller.OrDigi.Status.MobileStatus.Quality, out quality) && !mobileQuality.Equals(quality))
                    {
                        mobileQuality = quality;
                        lblMobileConnectionType.Invalidate();
                    }
                }
                catch (Exception exc)
                {
                    controller.OrDebug.Write("Failed to display DIGI status: " + exc.Message, EntryType.Warning, EntryId._521_DIGI_DISPLAY_DISP_STATUS_FAILED);
                }
            }

            oneSecondTimer.Start();
        }

        public void Terminate()
        {
            refreshTimer.Stop();
            controller.OrDebug.EventRaised -= OnTraceEventRaised;
            controller.OrDebug.EventDeleted -= OnTraceEventDeleted;
            controller.OrFields.ActiveOperation.OperationChanged -= OnOperationChanged;
            controller.OrFields.InHeadlandDetection.ZoneReached -= OnHeadlandReached;
            controller.OrFields.ActiveSwathChanged -= OnActiveSwathUpdate;
            controller.OrTask.TaskStatusChanged -= OnTaskStatusChanged;
            controller.InternetConnectionChanged -= OnInternetConnectionChanged;
        }

        public void SetColors()
        {
            // Themes
            foreach (Control control in Controls)
            {
                if (control is Button) continue;

                control.BackColor = BackColor;
                if (control is Label)
                {
                    if (control.Name.StartsWith("lbl")) control.ForeColor = ForeColor;
                }
                foreach (Control child in control.Controls)
                {
                    if (child is Label)
                    {
                        child.BackColor = BackColor;
                        if (child.Name.StartsWith("lbl")) child.ForeColor = ForeColor;
                    }
                }
            }

            // Special labels overrides
            if (controller != null)
            {
                if (controller.IsBetaVersion)
                {
                    lblBetaVersionWarning.Visible = true;
                    lblBetaVersionWarning.BackColor = Color.Red;
                    lblBetaVersionWarning.ForeColor = Color.White;
                    lblBetaVersionWarning.Text = "Warning: Bèta version!";
                }

                if (controller.IsReleaseCandidate)
                {
                    lblBetaVersionWarning.Visible = true;
                    lblBetaVersionWarning.BackColor = Color.Orange;
                    lblBetaVersionWarning.ForeColor = Color.White;
                    lblBetaVersionWarning.Text = "Release candidate";
                }

                // Simulator
                if (controller.IsSimulation)
                {
                    lblBetaVersionWarning.Visible = true;
                    lblBetaVersionWarning.Text = "Simulator mode!";
                }
            }

            // Redraw GPS indicator too
            lblGpsModeMain.Invalidate();
        }

        private void SetButtonImage()
        {
            btnWarning.Image = Controller.GetResourceBitmap("warning48.png");
        }

        private void SetDefaultStatusIcons()
        {
            pctInternet.Image = Controller.GetResourceBitmap("0108.png");
            pctDiffAge.Image = Controller.GetResourceBitmap("0069.png");
            pctFourWheel.Image = Controller.GetResourceBitmap("0072s.png");
        }

        private void DoOnUIThread(MethodInvoker d)
        {
            if (InvokeRequired)
            {
                this.Invoke(d);
            }
            else
            {
                d();
            }
        }

        private void OnOperationChanged()
        {
            var activeOperation = controller.OrFields.ActiveOperation;
            if (activeOperation.InValid)
            {
                // Operation is invalid, draw default
                showOperationInfo = false;
                pnlHeadland.Visible = false;
                lblFieldName.Text = "-";
                lblHaH.Text = controller.IsImperial ? "- ac/hr" : "- ha/h";
                lblHa.Text = controller.IsImperial ? "- ac" : "- ha";
                if (pnlAuxAnt.Visible == false)
                    this.Height = MIN_HEIGHT;
            }
            else
            {
                // Get field / operation info
                showOperationInfo = true;
                lblFieldName.Text = controller.OrFields.ActiveField.Name;
                pnlHeadland.Visible = controller.OrFields.ActiveOperation.HeadlandList.Count > 0;
                if (pnlAuxAnt.Visible == false)
                    this.Height = MIN_HEIGHT;
            }
        }

        public void OnHeadlandReached(object sender, ZoneReachedEventArgs e)
        {
            // Handled by raster controller if raster based headland detection is activated
            if (controller.OrRaster.Enabled && controller.OrSettings.ActiveMachine.Raster.LinkToHeadlandDetection)
            {
                // Do nothing, raster controller handles this
            }
            else
            {
                if (e.HasBeep)
                    controller.OrDAC.Beeper = DO_SEQ.BEEP;
            }
        }

        public void OnTraceEventRaised(object sender, string message)
        {
            if (controller != null)
            {
                var num = controller.OrDebug.EntryCount;
                if (num > 0)
                {
                    var entry = controller.OrDebug[num - 1];
                    var flag = entry.Type == EntryType.Error || entry.Type == EntryType.Warning;
                    if (btnWarning.Visible != flag)
                    {
                        DoOnUIThread(delegate { btnWarning.Visible = flag; });
                    }
                }
            }
        }
        
        public void OnTraceEventDeleted(object sender, EventArgs e)
        {
            if (controller != null)
            {
                btnWarning.Visible = controller.OrDebug.SessionErrors != 0 || controller.OrDebug.SessionWarnings != 0;
            }
        }

        public void OnActiveSwathUpdate(int swathNumber)
        {
            string text;
            if (swathNumber == INVALID_SWATH)
            {
                text = "-";
            }
            else if (swathNumber == 0)
            {
                text = "1";
            }
            else
            {
                text = swathNumber < 0 ? string.Format("{0}L", -swathNumber + 1) : string.Format("{0}R", swathNumber + 1);
            }
            sTrack = text;
        }

        private void OnTaskStatusChanged(object sender, EventArgs e)
        {
            switch ((TaskStatus)sender)
            {
                case TaskStatus.Pauzed:
                    blinkTaskIcon = true;
                    bmpTaskIcon = Controller.GetResourceBitmap("0018s.png");
                    flgTaskIconUpdate = true;
                    break;
                case TaskStatus.Outage:
                    blinkTaskIcon = true;
                    bmpTaskIcon = Controller.GetResourceBitmap("0103s.png");
                    flgTaskIconUpdate = true;
                    break;
                default:
                    blinkTaskIcon = false;
                    break;
            }
        }

        private void OnInternetConnectionChanged(bool connected)
        {
            pctInternet.Image = connected ? Controller.GetResourceBitmap("0107.png") : Controller.GetResourceBitmap("0108.png");
        }

        private void OnSteeringModeChanged(object sender, EventArgs e)
        {
            pctFourWheel.Image = controller.OrVehicles.myTractor.SteeringType == SteeringStatus.FourWheelSteering ? Controller.GetResourceBitmap("0073s.png") : Controller.GetResourceBitmap("0072s.png");
        }

        private static Bitmap ConvertToGrayscale(Bitmap source)
        {
            // make an empty bitmap the same size as original
            Bitmap output = new Bitmap(source.Width, source.Height);

            // iterate over every pixel and manipulate its color
            for (int i = 0; i < output.Height; ++i)
            {
                for (int j = 0; j < output.Width; ++j)
                {
                    var pixel = source.GetPixel(j, i);
                    int y = (int)((pixel.R * 0.3) + (pixel.G * 0.59) + (pixel.B * 0.11));
                    output.SetPixel(j, i, Color.FromArgb(pixel.A, y, y, y));
                }
            }
            return output;
        }

        private void setDrivingDirectionBitmap()
        {
            if (controller == null) return;
            if (controller.OrVehicles == null) return;

            btnDrivingDirection.Image = controller.OrVehicles.Reverse
                ? Controller.GetResourceBitmap("0800.png")  // arrow left
                : Controller.GetResourceBitmap("0801.png"); // arrow right
            btnDrivingDirection.BackColor = Color.FromName("Maroon");
        }

        private static SolutionType getLowestGpsMode(SolutionType mode1, SolutionType mode2)
        {
            return rank(mode1) < rank(mode2) ? mode1 : mode2;
        }

        // RTK float ranks below RTK fixed, though their GGA codes (5, 4) run the other way.
        private static int rank(SolutionType mode)
        {
            return mode == SolutionType.RTK_Fixed ? (int)SolutionType.RTK_Float : mode == SolutionType.RTK_Float ? (int)SolutionType.RTK_Fixed : (int)mode;
        }

        #endregion

        #region Button Events

        private void btnDrivingDirection_Click(object sender, EventArgs e)
        {
            if (controller.OrVehicles.MechanicalReverseDetection) return;
            controller.OrVehicles.Reverse = !controller.OrVehicles.Reverse;
            prevDrivingDirection = controller.OrVehicles.Reverse;
            setDrivingDirectionBitmap();
        }

        private void btnWarning_Click(object sender, EventArgs e)
        {
            var allowWarningWindow = ((int)controller.CurrAppSts >> 8) != 2;
            if (allowWarningWindow)
            {
                controller.ChangeAppSts(frmMain.AppSts.INFO_ERROR);
            }
            else
            {
                controller.ShowMessageBox("msgNotAllowed", null, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #region Indicator Draw Events
        /// <summary>
        /// Label OnPaint used to draw array of connection quality indicators
        /// </summary>
        /// <see cref="lblGpsModeMain.Paint " />
        private void lblGpsModeMain_Paint(object sender, PaintEventArgs e)
        {
            if (controller == null) return;
            switch(controller.OrGPS.FixMode)
            {
                case PositionFixMode.SBAS:
                    DrawSbasModeIndicator(e.Graphics, this.gpsModeMain);
                break;
                case PositionFixMode.OmniStarHP:
                case PositionFixMode.OmniStarVBS:
                    DrawOmnistarModeIndicator(e.Graphics, this.gpsModeMain);
                break;
                case PositionFixMode.STARFIRE:
                    DrawStarFireModeIndicator(e.Graphics, this.gpsModeMain);
                break;
                default:
                    DrawRtkModeIndicator(e.Graphics, this.gpsModeMain);
                break;
            }
        }

        private void lblGpsModeAux_Paint(object sender, PaintEventArgs e)
        {
            if (controller == null) return;
            switch (controller.OrGPS.FixMode)
            {
                case PositionFixMode.SBAS:
                    DrawSbasModeIndicator(e.Graphics, this.gpsModeAux1);
                    break;
                case PositionFixMode.OmniStarHP:
                case PositionFixMode.OmniStarVBS:
                    DrawOmnistarModeIndicator(e.Graphics, this.gpsModeAux1);
                    break;
                default:
                    DrawRtkModeIndicator(e.Graphics, this.gpsModeAux1);
                    break;
            }
        }

        private void lblMobileConnectionType_Paint(object sender, PaintEventArgs e)
        {
            Color col;
            string connType = "-";
            if (lblMobileConnectionType.Text.Length > 2)
            {
                connType = lblMobileConnectionType.Text.Substring(2);
            }

            switch (connType)
            {
                case "GPRS":
                case "EDGE":
                    col = Color.Orange;
                    break;
                case "UMTS":
                case "HSDPA":
                case "HUSDPA":
                case "WCDMA":
                    col = Color.Lime;
                    break;
                default:
                    col = Color.CornflowerBlue;
                    break;
            }

            Pen pen = new Pen(col);
            SolidBrush br = new SolidBrush(col);

            const int y = 17;
            const int w = 6;
            const int h = 6;

            var r1 = new Rectangle(1 * w + 7, y, w, h);
            var r2 = new Rectangle(2 * w + 9, y, w, h);
            var r3 = new Rectangle(3 * w + 11, y, w, h);
            var r4 = new Rectangle(4 * w + 13, y, w, h);
            var r5 = new Rectangle(5 * w + 15, y, w, h);

            switch (mobileQuality)
            {
                case 1:
                    e.Graphics.FillRectangle(br, r1);
                    break;
                case 2:
                    e.Graphics.FillRectangle(br, r1);
                    e.Graphics.FillRectangle(br, r2);
                    break;
                case 3:
                    e.Graphics.FillRectangle(br, r1);
                    e.Graphics.FillRectangle(br, r2);
                    e.Graphics.FillRectangle(br, r3);
                    break;
                case 4:
                    e.Graphics.FillRectangle(br, r1);
                    e.Graphics.FillRectangle(br, r2);
                    e.Graphics.FillRectangle(br, r3);
                    e.Graphics.FillRectangle(br, r4);
                    break;
                case 5:
                    e.Graphics.FillRectangle(br, r1);
                    e.Graphics.FillRectangle(br, r2);
                    e.Graphics.FillRectangle(br, r3);
                    e.Graphics.FillRectangle(br, r4);
                    e.Graphics.FillRectangle(br, r5);
                    break;
            }
            e.Graphics.DrawRectangle(pen, r1);
            e.Graphics.DrawRectangle(pen, r2);
            e.Graphics.DrawRectangle(pen, r3);
            e.Graphics.DrawRectangle(pen, r4);
            e.Graphics.DrawRectangle(pen, r5);
        }

        private void lblBetaVersionWarning_Click(object sender, EventArgs e)
        {
            lblBetaVersionWarning.Hide();
        }

        private void lblTime_Click(object sender, EventArgs e)
        {
            #region Screen Capture
            try
            {
                var bmp = new Bitmap(Parent.Bounds.Width, Parent.Bounds.Height);
                try
                {
                    using (var g = Graphics.FromImage(bmp))
                    {
                        g.CopyFromScreen(Parent.Location, Point.Empty, Parent.Bounds.Size);
                    }

                    var fileName = string.Format("capture_{0:yyyy_MM_dd_HHmmss}.jpg", DateTime.Now);
                    var filePath = System.IO.Path.Combine(MivatixEnvironment.GetFolderPath(MivatixEnvironment.DiagnosticFolder.ScreenshotLog), fileName);

                    bmp.Save(filePath, System.Drawing.Imaging.ImageFormat.Jpeg);
                    controller.ShowMessageBox("msgScreenshotSaved", null, 2, true, false, MessageBoxIcon.Information);
                }
                finally
                {
                    if(bmp != null) ((IDisposable)bmp).Dispose();
                }
            }
            catch (Exception ex)
            {
                controller.OrDebug.Write("Failed to take a screenshot: " + ex.Message, EntryType.Error, EntryId._522_SCREEN_CAPTURE_SAVE_FAILED);
            }
            #endregion
        }

        private static void DrawStarFireModeIndicator(Graphics g, SolutionType mode)
        {
            Pen yellowPen = new Pen(Color.Yellow);
            Pen darkGreenPen = new Pen(Color.DarkGreen);
            Pen limePen = new Pen(Color.Lime);
            Pen redPen = new Pen(Color.Red);
            SolidBrush yellowBrush = new SolidBrush(Color.Yellow);
            SolidBrush darkGreenBrush = new SolidBrush(Color.DarkGreen);
            SolidBrush limeBrush = new SolidBrush(Color.Lime);
            SolidBrush redBrush = new SolidBrush(Color.Red);

            Rectangle r1 = new Rectangle(4, 19, 8, 4);
            Rectangle r2 = new Rectangle(16, 13, 8, 10);
            Rectangle r3 = new Rectangle(28, 7, 8, 16);

            switch (mode)
            {
                case SolutionType.Refraction:
                    g.DrawRectangle(yellowPen, r1);
                    g.DrawRectangle(darkGreenPen, r2);
                    g.DrawRectangle(limePen, r3);
                    break;
                case SolutionType.DeadReckoning:
                    g.DrawRectangle(yellowPen, r1);
                    g.FillRectangle(yellowBrush, r1);
                    g.DrawRectangle(darkGreenPen, r2);
                    g.DrawRectangle(limePen, r3);
                    break;
                case SolutionType.L2Float:
                    g.DrawRectangle(yellowPen, r1);
                    g.FillRectangle(yellowBrush, r1);
                    g.DrawRectangle(darkGreenPen, r2);
                    g.FillRectangle(darkGreenBrush, r2);
                    g.DrawRectangle(limePen, r3);
                    break;
                case SolutionType.StarFire:
                    g.DrawRectangle(yellowPen, r1);
                    g.FillRectangle(yellowBrush, r1);
                    g.DrawRectangle(darkGreenPen, r2);
                    g.FillRectangle(darkGreenBrush, r2);
                    g.DrawRectangle(limePen, r3);
                    g.FillRectangle(limeBrush, r3);
                    break;
                default:
                    g.DrawRectangle(redPen, r1);
                    g.FillRectangle(redBrush, r1);
                    g.DrawRectangle(redPen, r2);
                    g.FillRectangle(redBrush, r2);
                    g.DrawRectangle(redPen, r3);
                    g.FillRectangle(redBrush, r3);
                    break;
            }

            yellowPen.Dispose();
            darkGreenPen.Dispose();
            limePen.Dispose();
            redPen.Dispose();
            yellowBrush.Dispose();
            darkGreenBrush.Dispose();
            limeBrush.Dispose();
            redBrush.Dispose();
        }

        private static void DrawSbasModeIndicator(Graphics g, SolutionType mode)
        {
            Pen redPen = new Pen(Color.Red);
            Pen orangePen = new Pen(Color.Orange);
            Pen skyBluePen = new Pen(Color.Lime);

            SolidBrush redBrush = new SolidBrush(Color.Red);
            SolidBrush orangeBrush = new SolidBrush(Color.Orange);
            SolidBrush skyBlueBrush = new SolidBrush(Color.Lime);

            Rectangle r1 = new Rectangle(4, 19, 8, 4);
            Rectangle r2 = new Rectangle(16, 13, 8, 10);
            Rectangle r3 = new Rectangle(28, 7, 8, 16);

            switch (mode)
            {
                case SolutionType.Refraction:
                    g.DrawRectangle(redPen, r1);
                    g.DrawRectangle(orangePen, r2);
                    g.DrawRectangle(skyBluePen, r3);
                    break;
                case SolutionType.DeadReckoning:
                    g.DrawRectangle(redPen, r1);
                    g.FillRectangle(redBrush, r1);
                    g.DrawRectangle(orangePen, r2);
                    g.DrawRectangle(skyBluePen, r3);
                    break;
                case SolutionType.L1Float:
                case SolutionType.L1FloatStarFire:
                case SolutionType.RTK_Float:
                    g.DrawRectangle(redPen, r1);
                    g.FillRectangle(redBrush, r1);
                    g.DrawRectangle(orangePen, r2);
                    g.FillRectangle(orangeBrush, r2);
                    g.DrawRectangle(skyBluePen, r3);
                    g.FillRectangle(skyBlueBrush, r3);
                    break;
                default:
                    g.DrawRectangle(redPen, r1);
                    g.FillRectangle(redBrush, r1);
                    g.DrawRectangle(redPen, r2);
                    g.FillRectangle(redBrush, r2);
                    g.DrawRectangle(redPen, r3);
                    g.FillRectangle(redBrush, r3);
                    break;
            }

            redPen.Dispose();
            orangePen.Dispose();
            skyBluePen.Dispose();
            redBrush.Dispose();
            orangeBrush.Dispose();
            skyBlueBrush.Dispose();
        }

        private static void DrawOmnistarModeIndicator(Graphics g, SolutionType mode)
        {
            Pen redPen = new Pen(Color.Red);
            Pen orangePen = new Pen(Color.Orange);
            Pen mediumBluePen = new Pen(Color.MediumBlue);
            Pen skyBluePen = new Pen(Color.DeepSkyBlue);

            SolidBrush redBrush = new SolidBrush(Color.Red);
            SolidBrush orangeBrush = new SolidBrush(Color.Orange);
            SolidBrush mediumBlueBrush = new SolidBrush(Color.MediumBlue);
            SolidBrush skyBlueBrush = new SolidBrush(Color.DeepSkyBlue);

            Rectangle r1 = new Rectangle(4, 19, 8, 4);
            Rectangle r2 = new Rectangle(16, 13, 8, 10);
            Rectangle r3 = new Rectangle(28, 7, 8, 16);
            Rectangle r4 = new Rectangle(40, 1, 8, 22);

            switch (mode) // not much information known about availability of omnistar - fill light blue bar
            {
                case SolutionType.Refraction:
                    g.DrawRectangle(redPen, r1);
                    g.DrawRectangle(orangePen, r2);
                    g.DrawRectangle(mediumBluePen, r3);
                    g.DrawRectangle(skyBluePen, r4);
                    break;
                case SolutionType.DeadReckoning:
                    g.DrawRectangle(redPen, r1);
                    g.FillRectangle(redBrush, r1);
                    g.DrawRectangle(orangePen, r2);
                    g.DrawRectangle(mediumBluePen, r3);
                    g.DrawRectangle(skyBluePen, r4);
                    break;
                case SolutionType.RTK_Float:
                    g.DrawRectangle(redPen, r1);
                    g.FillRectangle(redBrush, r1);
                    g.DrawRectangle(orangePen, r2);
                    g.FillRectangle(orangeBrush, r2);
                    g.DrawRectangle(mediumBluePen, r3);
                    g.DrawRectangle(skyBluePen, r4);
                    break;
                case SolutionType.L1Float:
                    g.DrawRectangle(redPen, r1);
                    g.FillRectangle(redBrush, r1);
                    g.DrawRectangle(orangePen, r2);
                    g.FillRectangle(orangeBrush, r2);
                    g.DrawRectangle(mediumBluePen, r3);
                    g.FillRectangle(mediumBlueBrush, r3);
                    g.DrawRectangle(skyBluePen, r4);
                    break;
                case SolutionType.L1FloatSBAS:
                case SolutionType.L1FloatStarFire:
                    g.DrawRectangle(redPen, r1);
                    g.FillRectangle(redBrush, r1);
                    g.DrawRectangle(orangePen, r2);
                    g.FillRectangle(orangeBrush, r2);
                    g.DrawRectangle(mediumBluePen, r3);
                    g.FillRectangle(mediumBlueBrush, r3);
                    g.DrawRectangle(skyBluePen, r4);
                    g.FillRectangle(skyBlueBrush, r4);
                    break;
                default:
                    g.DrawRectangle(redPen, r1);
                    g.FillRectangle(redBrush, r1);
                    break;
            }

            redPen.Dispose();
            orangePen.Dispose();
            skyBluePen.Dispose();
            mediumBluePen.Dispose();
            skyBluePen.Dispose();
            redBrush.Dispose();
            orangeBrush.Dispose();
            skyBlueBrush.Dispose();
            mediumBlueBrush.Dispose();
            skyBlueBrush.Dispose();
        }

        private static void DrawRtkModeIndicator(Graphics g, SolutionType mode)
        {
            Pen redPen = new Pen(Color.Red);
            Pen orangePen = new Pen(Color.Orange);
            Pen yellowPen = new Pen(Color.Yellow);
            Pen skyBluePen = new Pen(Color.Lime);

            SolidBrush redBrush = new SolidBrush(Color.Red);
            SolidBrush orangeBrush = new SolidBrush(Color.Orange);
            SolidBrush yellowBrush = new SolidBrush(Color.Yellow);
            SolidBrush skyBlueBrush = new SolidBrush(Color.Lime);

            Rectangle r1 = new Rectangle(4, 19, 8, 4);
            Rectangle r2 = new Rectangle(16, 13, 8, 10);
            Rectangle r3 = new Rectangle(28, 7, 8, 16);
            Rectangle r4 = new Rectangle(40, 1, 8, 22);

            switch (mode)
            {
                case SolutionType.Refraction:
                    g.DrawRectangle(redPen, r1);
                    g.DrawRectangle(orangePen, r2);
                    g.DrawRectangle(yellowPen, r3);
                    g.DrawRectangle(skyBluePen, r4);
                    break;
                case SolutionType.DeadReckoning:
                    g.DrawRectangle(redPen, r1);
                    g.FillRectangle(redBrush, r1);
                    g.DrawRectangle(orangePen, r2);
                    g.DrawRectangle(yellowPen, r3);
                    g.DrawRectangle(skyBluePen, r4);
                    break;
                case SolutionType.RTK_Float:
                    g.DrawRectangle(redPen, r1);
                    g.FillRectangle(redBrush, r1);
                    g.DrawRectangle(orangePen, r2);
                    g.FillRectangle(orangeBrush, r2);
                    g.DrawRectangle(yellowPen, r3);
                    g.DrawRectangle(skyBluePen, r4);
                    break;
                case SolutionType.L1Float:
                case SolutionType.L1FloatSBAS:
                case SolutionType.L2Float:
                case SolutionType.StarFire:
                    g.DrawRectangle(redPen, r1);
                    g.FillRectangle(redBrush, r1);
                    g.DrawRectangle(orangePen, r2);
                    g.FillRectangle(orangeBrush, r2);
                    g.DrawRectangle(yellowPen, r3);
                    g.FillRectangle(yellowBrush, r3);
                    g.DrawRectangle(skyBluePen, r4);
                    break;
                case SolutionType.RTK_Fixed:
                case SolutionType.WideLane:
                    g.DrawRectangle(redPen, r1);
                    g.FillRectangle(redBrush, r1);
                    g.DrawRectangle(orangePen, r2);
                    g.FillRectangle(orangeBrush, r2);
                    g.DrawRectangle(yellowPen, r3);
                    g.FillRectangle(yellowBrush, r3);
                    g.DrawRectangle(skyBluePen, r4);
                    g.FillRectangle(skyBlueBrush, r4);
                    break;
                default:
                    g.DrawRectangle(redPen, r1);
                    g.FillRectangle(redBrush, r1);
                    break;
            }

            redPen.Dispose();
            orangePen.Dispose();
            yellowPen.Dispose();
            skyBluePen.Dispose();
            redBrush.Dispose();
            orangeBrush.Dispose();
            yellowBrush.Dispose();
            skyBlueBrush.Dispose();
        }
        #endregion

        #endregion

        #region Designer

        internal System.Windows.Forms.Label lblAuxError;
        internal System.Windows.Forms.Label lblGpsModeMain;
        internal System.Windows.Forms.Label lblHeadingDist;
        internal System.Windows.Forms.Label lblMainError;
        internal System.Windows.Forms.Label lblSpeed;
        internal System.Windows.Forms.Label lblTime;
        internal System.Windows.Forms.Label lblTrack;
        internal System.Windows.Forms.Panel pnlHeadland;
        internal System.Windows.Forms.Panel pnlHeadlandIcon;
        internal System.Windows.Forms.Timer refreshTimer;
        private ucLedBar ucLedBar1;
        internal System.Windows.Forms.Label lblGpsModeAux1;
        private System.Windows.Forms.Panel pnlMainAnt;
        private System.Windows.Forms.Panel pnlAuxAnt;
        internal System.Windows.Forms.Label lblHaH;
        internal System.Windows.Forms.Label lblFieldName;
        internal System.Windows.Forms.Label lblHa;
        private System.Windows.Forms.Button btnDrivingDirection;
        private System.Windows.Forms.Button btnWarning;
        private System.Windows.Forms.Label lblBetaVersionWarning;
        private System.Windows.Forms.PictureBox pctInternet;
        private System.Windows.Forms.Label lblMobileConnectionType;
        private System.Windows.Forms.PictureBox pctRegStatus;
        private System.Windows.Forms.PictureBox pctDiffAge;
        private System.Windows.Forms.Label lblDiffAge;
        private System.Windows.Forms.PictureBox pctFourWheel;
        private System.Windows.Forms.Timer oneSecondTimer;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblSpeed = new System.Windows.Forms.Label();
            this.lblGpsModeMain = new System.Windows.Forms.Label();
            this.lblAuxError = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            this.lblMainError = new System.Windows.Forms.Label();
            this.lblTrack = new System.Windows.Forms.Label();
            this.pnlHeadlandIcon = new System.Windows.Forms.Panel();
            this.lblHeadingDist = new System.Windows.Forms.Label();
            this.pnlHeadland = new System.Windows.Forms.Panel();
            this.refreshTimer = new System.Windows.Forms.Timer(this.components);
            this.lblGpsModeAux1 = new System.Windows.Forms.Label();
            this.pnlMainAnt = new System.Windows.Forms.Panel();
            this.pnlAuxAnt = new System.Windows.Forms.Panel();
            this.lblHaH = new System.Windows.Forms.Label();
            this.lblFieldName = new System.Windows.Forms.Label();
            this.lblHa = new System.Windows.Forms.Label();
            this.btnDrivingDirection = new System.Windows.Forms.Button();
            this.btnWarning = new System.Windows.Forms.Button();
            this.lblBetaVersionWarning = new System.Windows.Forms.Label();
            this.pctInternet = new System.Windows.Forms.PictureBox();
            this.lblMobileConnectionType = new System.Windows.Forms.Label();
            this.pctRegStatus = new System.Windows.Forms.PictureBox();
            this.pctDiffAge = new System.Windows.Forms.PictureBox();
            this.lblDiffAge = new System.Windows.Forms.Label();
            this.pctFourWheel = new System.Windows.Forms.PictureBox();
            this.ucLedBar1 = new ucLedBar();
            this.oneSecondTimer = new System.Windows.Forms.Timer(this.components);
            this.pnlHeadland.SuspendLayout();
            this.pnlMainAnt.SuspendLayout();
            this.pnlAuxAnt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctInternet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctRegStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctDiffAge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctFourWheel)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSpeed
            // 
            this.lblSpeed.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblSpeed.Font = new System.Drawing.Font("Trebuchet MS", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSpeed.ForeColor = System.Drawing.Color.White;
            this.lblSpeed.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lblSpeed.Location = new System.Drawing.Point(0, 56);
            this.lblSpeed.Name = "lblSpeed";
            this.lblSpeed.Size = new System.Drawing.Size(139, 30);
            this.lblSpeed.TabIndex = 11;
            this.lblSpeed.Text = "0,0 km/u";
            // 
            // lblGpsModeMain
            // 
            this.lblGpsModeMain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGpsModeMain.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblGpsModeMain.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGpsModeMain.ForeColor = System.Drawing.Color.White;
            this.lblGpsModeMain.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lblGpsModeMain.Location = new System.Drawing.Point(103, -1);
            this.lblGpsModeMain.Name = "lblGpsModeMain";
            this.lblGpsModeMain.Size = new System.Drawing.Size(52, 30);
            this.lblGpsModeMain.TabIndex = 14;
            this.lblGpsModeMain.Paint += new System.Windows.Forms.PaintEventHandler(this.lblGpsModeMain_Paint);
            // 
            // lblAuxError
            // 
            this.lblAuxError.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAuxError.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblAuxError.Font = new System.Drawing.Font("Trebuchet MS", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAuxError.ForeColor = System.Drawing.Color.White;
            this.lblAuxError.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblAuxError.Location = new System.Drawing.Point(5, 0);
            this.lblAuxError.Name = "lblAuxError";
            this.lblAuxError.Size = new System.Drawing.Size(96, 30);
            this.lblAuxError.TabIndex = 17;
            this.lblAuxError.Text = "0 cm";
            this.lblAuxError.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblTime
            // 
            this.lblTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTime.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblTime.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTime.ForeColor = System.Drawing.Color.White;
            this.lblTime.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lblTime.Location = new System.Drawing.Point(488, 120);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(112, 30);
            this.lblTime.TabIndex = 18;
            this.lblTime.Text = "00:00:00";
            this.lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTime.Click += new System.EventHandler(this.lblTime_Click);
            // 
            // lblMainError
            // 
            this.lblMainError.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMainError.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblMainError.Font = new System.Drawing.Font("Trebuchet MS", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMainError.ForeColor = System.Drawing.Color.White;
            this.lblMainError.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblMainError.Location = new System.Drawing.Point(5, -1);
            this.lblMainError.Name = "lblMainError";
            this.lblMainError.Size = new System.Drawing.Size(96, 30);
            this.lblMainError.TabIndex = 16;
            this.lblMainError.Text = "0 cm";
            this.lblMainError.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblTrack
            // 
            this.lblTrack.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblTrack.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblTrack.Font = new System.Drawing.Font("Trebuchet MS", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTrack.ForeColor = System.Drawing.Color.White;
            this.lblTrack.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblTrack.Location = new System.Drawing.Point(263, 56);
            this.lblTrack.Name = "lblTrack";
            this.lblTrack.Size = new System.Drawing.Size(75, 30);
            this.lblTrack.TabIndex = 62;
            this.lblTrack.Text = "-";
            this.lblTrack.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pnlHeadlandIcon
            // 
            this.pnlHeadlandIcon.Location = new System.Drawing.Point(0, 4);
            this.pnlHeadlandIcon.Name = "pnlHeadlandIcon";
            this.pnlHeadlandIcon.Size = new System.Drawing.Size(48, 16);
            this.pnlHeadlandIcon.TabIndex = 64;
            this.pnlHeadlandIcon.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlHeadlandIcon_Paint);
            // 
            // lblHeadingDist
            // 
            this.lblHeadingDist.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblHeadingDist.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeadingDist.ForeColor = System.Drawing.Color.White;
            this.lblHeadingDist.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblHeadingDist.Location = new System.Drawing.Point(56, 0);
            this.lblHeadingDist.Name = "lblHeadingDist";
            this.lblHeadingDist.Size = new System.Drawing.Size(96, 24);
            this.lblHeadingDist.TabIndex = 18;
            this.lblHeadingDist.Text = "0,00 m";
            // 
            // pnlHeadland
            // 
            this.pnlHeadland.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlHeadland.Controls.Add(this.lblHeadingDist);
            this.pnlHeadland.Controls.Add(this.pnlHeadlandIcon);
            this.pnlHeadland.Location = new System.Drawing.Point(224, 91);
            this.pnlHeadland.Name = "pnlHeadland";
            this.pnlHeadland.Size = new System.Drawing.Size(152, 24);
            this.pnlHeadland.TabIndex = 65;
            this.pnlHeadland.Visible = false;
            // 
            // refreshTimer
            // 
            this.refreshTimer.Enabled = true;
            this.refreshTimer.Tick += new System.EventHandler(this.refreshTimer_Tick);
            // 
            // lblGpsModeAux1
            // 
            this.lblGpsModeAux1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGpsModeAux1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblGpsModeAux1.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGpsModeAux1.ForeColor = System.Drawing.Color.White;
            this.lblGpsModeAux1.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lblGpsModeAux1.Location = new System.Drawing.Point(103, 0);
            this.lblGpsModeAux1.Name = "lblGpsModeAux1";
            this.lblGpsModeAux1.Size = new System.Drawing.Size(52, 30);
            this.lblGpsModeAux1.TabIndex = 14;
            this.lblGpsModeAux1.Paint += new System.Windows.Forms.PaintEventHandler(this.lblGpsModeAux_Paint);
            // 
            // pnlMainAnt
            // 
            this.pnlMainAnt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMainAnt.Controls.Add(this.lblGpsModeMain);
            this.pnlMainAnt.Controls.Add(this.lblMainError);
            this.pnlMainAnt.Location = new System.Drawing.Point(445, 56);
            this.pnlMainAnt.Name = "pnlMainAnt";
            this.pnlMainAnt.Size = new System.Drawing.Size(155, 30);
            this.pnlMainAnt.TabIndex = 69;
            // 
            // pnlAuxAnt
            // 
            this.pnlAuxAnt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlAuxAnt.Controls.Add(this.lblGpsModeAux1);
            this.pnlAuxAnt.Controls.Add(this.lblAuxError);
            this.pnlAuxAnt.Location = new System.Drawing.Point(445, 88);
            this.pnlAuxAnt.Name = "pnlAuxAnt";
            this.pnlAuxAnt.Size = new System.Drawing.Size(155, 30);
            this.pnlAuxAnt.TabIndex = 70;
            this.pnlAuxAnt.Visible = false;
            // 
            // lblHaH
            // 
            this.lblHaH.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblHaH.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHaH.ForeColor = System.Drawing.Color.White;
            this.lblHaH.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lblHaH.Location = new System.Drawing.Point(0, 120);
            this.lblHaH.Name = "lblHaH";
            this.lblHaH.Size = new System.Drawing.Size(139, 30);
            this.lblHaH.TabIndex = 18;
            this.lblHaH.Text = "- ha/u";
            this.lblHaH.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFieldName
            // 
            this.lblFieldName.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblFieldName.AutoEllipsis = true;
            this.lblFieldName.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblFieldName.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFieldName.ForeColor = System.Drawing.Color.White;
            this.lblFieldName.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lblFieldName.Location = new System.Drawing.Point(168, 2);
            this.lblFieldName.Name = "lblFieldName";
            this.lblFieldName.Size = new System.Drawing.Size(264, 24);
            this.lblFieldName.TabIndex = 18;
            this.lblFieldName.Text = "-";
            this.lblFieldName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHa
            // 
            this.lblHa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHa.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblHa.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHa.ForeColor = System.Drawing.Color.White;
            this.lblHa.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lblHa.Location = new System.Drawing.Point(0, 88);
            this.lblHa.Name = "lblHa";
            this.lblHa.Size = new System.Drawing.Size(139, 30);
            this.lblHa.TabIndex = 18;
            this.lblHa.Text = "- ha";
            this.lblHa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnDrivingDirection
            // 
            this.btnDrivingDirection.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnDrivingDirection.BackColor = System.Drawing.Color.Maroon;
            this.btnDrivingDirection.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDrivingDirection.ForeColor = System.Drawing.Color.White;
            this.btnDrivingDirection.Location = new System.Drawing.Point(145, 64);
            this.btnDrivingDirection.Name = "btnDrivingDirection";
            this.btnDrivingDirection.Size = new System.Drawing.Size(58, 52);
            this.btnDrivingDirection.TabIndex = 85;
            this.btnDrivingDirection.UseVisualStyleBackColor = false;
            this.btnDrivingDirection.Click += new System.EventHandler(this.btnDrivingDirection_Click);
            // 
            // btnWarning
            // 
            this.btnWarning.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnWarning.BackColor = System.Drawing.Color.Maroon;
            this.btnWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnWarning.ForeColor = System.Drawing.Color.White;
            this.btnWarning.Location = new System.Drawing.Point(381, 64);
            this.btnWarning.Name = "btnWarning";
            this.btnWarning.Size = new System.Drawing.Size(58, 52);
            this.btnWarning.TabIndex = 85;
            this.btnWarning.UseVisualStyleBackColor = false;
            this.btnWarning.Visible = false;
            this.btnWarning.Click += new System.EventHandler(this.btnWarning_Click);
            // 
            // lblBetaVersionWarning
            // 
            this.lblBetaVersionWarning.Font = new System.Drawing.Font("Monospac821 BT", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBetaVersionWarning.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblBetaVersionWarning.Location = new System.Drawing.Point(0, 2);
            this.lblBetaVersionWarning.Name = "lblBetaVersionWarning";
            this.lblBetaVersionWarning.Size = new System.Drawing.Size(161, 24);
            this.lblBetaVersionWarning.TabIndex = 0;
            this.lblBetaVersionWarning.Text = "Warning: Bèta version!";
            this.lblBetaVersionWarning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblBetaVersionWarning.Visible = false;
            this.lblBetaVersionWarning.Click += new System.EventHandler(this.lblBetaVersionWarning_Click);
            // 
            // pctInternet
            // 
            this.pctInternet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pctInternet.Location = new System.Drawing.Point(523, 2);
            this.pctInternet.Name = "pctInternet";
            this.pctInternet.Size = new System.Drawing.Size(24, 24);
            this.pctInternet.TabIndex = 1;
            this.pctInternet.TabStop = false;
            // 
            // lblMobileConnectionType
            // 
            this.lblMobileConnectionType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMobileConnectionType.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMobileConnectionType.Location = new System.Drawing.Point(459, 2);
            this.lblMobileConnectionType.Name = "lblMobileConnectionType";
            this.lblMobileConnectionType.Size = new System.Drawing.Size(62, 24);
            this.lblMobileConnectionType.TabIndex = 87;
            this.lblMobileConnectionType.Text = "-";
            this.lblMobileConnectionType.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblMobileConnectionType.Paint += new System.Windows.Forms.PaintEventHandler(this.lblMobileConnectionType_Paint);
            // 
            // pctRegStatus
            // 
            this.pctRegStatus.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pctRegStatus.Location = new System.Drawing.Point(233, 59);
            this.pctRegStatus.Name = "pctRegStatus";
            this.pctRegStatus.Size = new System.Drawing.Size(24, 24);
            this.pctRegStatus.TabIndex = 88;
            this.pctRegStatus.TabStop = false;
            // 
            // pctDiffAge
            // 
            this.pctDiffAge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pctDiffAge.Location = new System.Drawing.Point(553, 2);
            this.pctDiffAge.Name = "pctDiffAge";
            this.pctDiffAge.Size = new System.Drawing.Size(24, 24);
            this.pctDiffAge.TabIndex = 1;
            this.pctDiffAge.TabStop = false;
            // 
            // lblDiffAge
            // 
            this.lblDiffAge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDiffAge.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiffAge.Location = new System.Drawing.Point(578, 2);
            this.lblDiffAge.Name = "lblDiffAge";
            this.lblDiffAge.Size = new System.Drawing.Size(20, 24);
            this.lblDiffAge.TabIndex = 87;
            this.lblDiffAge.Text = "-";
            this.lblDiffAge.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pctFourWheel
            // 
            this.pctFourWheel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pctFourWheel.Location = new System.Drawing.Point(344, 59);
            this.pctFourWheel.Name = "pctFourWheel";
            this.pctFourWheel.Size = new System.Drawing.Size(24, 24);
            this.pctFourWheel.TabIndex = 89;
            this.pctFourWheel.TabStop = false;
            // 
            // ucLedBar1
            // 
            this.ucLedBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ucLedBar1.Location = new System.Drawing.Point(0, 28);
            this.ucLedBar1.Name = "ucLedBar1";
            this.ucLedBar1.Size = new System.Drawing.Size(600, 28);
            this.ucLedBar1.StepSize = 2;
            this.ucLedBar1.TabIndex = 66;
            this.ucLedBar1.Click += new System.EventHandler(this.ucLedBar1_Click);
            // 
            // oneSecondTimer
            // 
            this.oneSecondTimer.Interval = 1000;
            this.oneSecondTimer.Tick += new System.EventHandler(this.oneSecondTimer_Tick);
            // 
            // ucInfoBar
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnWarning);
            this.Controls.Add(this.btnDrivingDirection);
            this.Controls.Add(this.pctFourWheel);
            this.Controls.Add(this.pctRegStatus);
            this.Controls.Add(this.lblDiffAge);
            this.Controls.Add(this.lblMobileConnectionType);
            this.Controls.Add(this.lblBetaVersionWarning);
            this.Controls.Add(this.pctDiffAge);
            this.Controls.Add(this.pctInternet);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.pnlAuxAnt);
            this.Controls.Add(this.pnlMainAnt);
            this.Controls.Add(this.ucLedBar1);
            this.Controls.Add(this.pnlHeadland);
            this.Controls.Add(this.lblTrack);
            this.Controls.Add(this.lblFieldName);
            this.Controls.Add(this.lblHa);
            this.Controls.Add(this.lblHaH);
            this.Controls.Add(this.lblSpeed);
            this.Name = "ucInfoBar";
            this.Size = new System.Drawing.Size(600, 152);
            this.Load += new System.EventHandler(this.ucInfoBar_Load);
            this.SizeChanged += new System.EventHandler(this.ucInfoBar_SizeChanged);
            this.pnlHeadland.ResumeLayout(false);
            this.pnlMainAnt.ResumeLayout(false);
            this.pnlAuxAnt.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctInternet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctRegStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctDiffAge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctFourWheel)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
