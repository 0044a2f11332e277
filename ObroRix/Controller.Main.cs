using System;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;
using Mivatix.Common;
using Mivatix.Crs;
using Mivatix.Field;
using Mivatix.Gps;
using Mivatix.Veh;
using ObroRix.Classes;
using ObroRix.Forms;

namespace ObroRix
{
    /// <summary>
    /// The controller's part that runs ObroRix: the sub-controllers of ObroRix.Classes and the
    /// receiver, their wiring, the update loop, the main form and what the screens ask of it.
    /// </summary>
    public partial class Controller
    {
        /// <summary>
        /// The receiver's Update counts 20 calls as one second.
        /// </summary>
        const int UPDATE_INTERVAL = 50;

        public NavigationController OrNavigation;
        public FieldController OrFields;
        public OpenGLController OrOpenGL;
        public RasterController OrRaster;
        public SCMController OrSCM;
        public TaskController OrTask;
        public CanController OrIBS;
        public GpsReceiver OrGPS;
        public NmeaTransmitter OrNmeaOutput;
        public NtripController OrNtrip;

        frmMain mainForm;
        AutonomousDriving autonomousDriving;
        readonly System.Windows.Forms.Timer updateTimer = new System.Windows.Forms.Timer { Interval = UPDATE_INTERVAL };
        int prevTow;

        partial void startSubControllers(frmSplash splash)
        {
            GpsSettings gps = OrSettings.ActiveSystem.Gps;
            splash.ShowStatus("Connecting to the GPS receiver...");
            OrGPS = createReceiver(gps.Type);
            OrGPS.Port = gps.Port;
            OrGPS.IsMultiAntenna = OrSettings.ActiveMachine.Guidance.Aux != GuidanceType.None && OrSettings.ActiveMachine.Guidance.MainAtt != AttitudeDeterminationType.Ins;
            try
            {
                OrGPS.Connect();
                DisableGpsWatchdog = false;
            }
            catch (Exception e)
            {
                OrDebug.Write("GPS: " + e.Message);
            }
            OrNtrip = new NtripController(OrGPS, gps);
            OrNmeaOutput = new NmeaTransmitter(String.IsNullOrEmpty(OrGPS.NmeaPort) ? gps.Port : OrGPS.NmeaPort, false);
            // The NMEA 2 output as the machine settings left it (ucGpsConfig reads its state back from the output)
            NMEASettings nmea2 = OrSettings.ActiveMachine.Nmea2;
            OrNmeaOutput.Baudrate = nmea2.Baudrate;
            OrNmeaOutput.Interval = nmea2.Interval;
            OrNmeaOutput.UseImplementAntenna = nmea2.UseImplementAntenna;
            OrNmeaOutput.AntennaOffset = new Cartesian(nmea2.AntennaOffset.X, nmea2.AntennaOffset.Y);
            try
            {
                foreach (NmeaMessageType message in Enum.GetValues(typeof(NmeaMessageType)))
                    if (message != NmeaMessageType.OFF && (nmea2.Messages & (int)message) != 0) OrNmeaOutput.EnableMessage(message);
            }
            catch (Exception e)
            {
                OrDebug.Write("NMEA 2: " + e.Message);
            }

            splash.ShowStatus("Starting the controllers...");
            OrIBS = new CanController(this);
            OrNavigation = new NavigationController(this);
            OrOpenGL = new OpenGLController(this, new Size(800, 600));
            OrFields = new FieldController(this);
            OrRaster = new RasterController(this);
            OrTask = new TaskController(this);
            OrSCM = new SCMController(this);
            if (OrSettings.ActiveMachine.SCM.IsActive) OrSCM.Connect(OrSettings.ActiveMachine.SCM.Port, OrSettings.ActiveMachine.SCM.Baudrate);
            OrExternalEvents.Attach(OrDAC);
            OrDAC.Start();

            // CanController.Update runs before Initialize ("usually before Initialize")
            OrIBS.Update();
            OrIBS.Initialize();
            OrNavigation.Initialize();
            OrFields.Initialize();
            OrIBS.SetEventHandlers();

            // The wiring no sub-controller does itself
            OrRaster.SignalRaised += OrOpenGL.OnRasterSignalRaised;
            OrRaster.SignalRaised += OrTask.OnRasterSignalRaised;
            OrFields.ActiveSwathChanged += OrOpenGL.OnActiveSwathChanged;
            OrFields.ActiveSwathChanged += OrRaster.OnActiveSwathChanged;
            OrFields.ActiveOperation.OperationConfirmed += OrOpenGL.OnOperationConfirmed;
            OrFields.ActiveOperation.OperationConfirmed += OrRaster.OnOperationConfirmed;
            OrFields.ActiveOperation.OperationConfirmed += OrFields.LoadPOIs;
            OrFields.ActiveOperation.OperationConfirmed += OrFields.LoadCoverage;
            // The last operation, for the restore at the next start (SaveUserSettings writes it)
            OrFields.ActiveOperation.OperationConfirmed += delegate { OrSettings.ActiveUser.LastField = OrFields.ActiveField.FilePath; OrSettings.ActiveUser.LastOperationId = OrFields.ActiveOperation.ID; };
            OrVehicles.DrivingDirectionChanged += OrRaster.OnDrivingDirectionChanged;
            OrNavigation.AutoSteerChanged += OrFields.OnAutoSteerChanged;
            OrExternalEvents.OperationModeEvent += OrTask.OnOperationModeEvent;
            OrExternalEvents.OperationModeEvent += (s, operating) => OrWorkRecorder.Pauzed = !operating;
            OrExternalEvents.OperationModeEvent += OrIBS.OnOperationModeEvent;
            OrSCM.OperationModeEvent += OrIBS.OnExternalMainValveSwitchEvent;
            // A lost GPS (the info bar's freeze detector) leaves no speed or heading standing
            OrGPS.GpsDataInvalidated += delegate { OrVehicles.myTractor.TimeOut(); OrVehicles.myRearImplement.TimeOut(); };

            autonomousDriving = new AutonomousDriving(this);
            autonomousDriving.SetEventHandlers();

            updateTimer.Tick += onUpdateTimerTick;
            updateTimer.Start();
        }

        partial void showMainForm()
        {
            mainForm = new frmMain(this);
            mainForm.SetDebugEventHandlers();
            mainForm.SetGpsEventHandlers();
            mainForm.SetCrsEventHandlers();
            mainForm.SetDasEventHandlers();
            mainForm.SetCanEventHandlers();
            mainForm.SetControlEventHandlers();
            OrExternalEvents.ExternalMainGoEvent += mainForm.OnExternalMainGoEvent;
            OrExternalEvents.ExternalAuxGoEvent += mainForm.OnExternalAuxGoEvent;
            OrExternalEvents.OperationModeEvent += mainForm.OnOperationModeEvent;
            OrExternalEvents.OperatorSeatEvent += mainForm.OnOperatorSeatEvent;
            mainForm.Show();
        }

        /// <summary>
        /// The receiver the settings name.
        /// </summary>
        static GpsReceiver createReceiver(ReceiverType type)
        {
            switch (type)
            {
                case ReceiverType.LegacyE: return new LegacyE();
                case ReceiverType.TOPCON_HIPER_M: return new HiPerM();
                case ReceiverType.PolaRx: return new PolaRx();
                case ReceiverType.SmartAG: return new SmartAG();
                case ReceiverType.Raven6L: return new Smart6L(false);
                case ReceiverType.OEM729: return new OEM628();
                default: return new Mivatix.Gps.NmeaSimulator();
            }
        }

        /// <summary>
        /// Every 50 ms: the receiver is read, a new fix moves the vehicles and the work
        /// registers, then guidance, fields, raster, task, CAN and the map scene follow.
        /// </summary>
        void onUpdateTimerTick(object sender, EventArgs e)
        {
            try
            {
                OrGPS.Update();
                PVT main = OrGPS.Main;
                PVT aux1 = OrGPS.Aux1;
                bool updated = main.TOW != prevTow;
                prevTow = main.TOW;
                OrVehicles.Update(antennaData(main, updated), antennaData(aux1, updated), new InertialData(), new InertialData());
                if (updated)
                {
                    OrWorkRecorder.Update(OrVehicles.myTractor.DRP, OrVehicles.Speed, OrSettings.ActiveMachine.Workwidth.Machine);
                    // The NMEA output repeats the main antenna's fix (degrees).
                    OrNmeaOutput.UTC = main.UTC;
                    OrNmeaOutput.GGA = new GPGGA { Latitude = main.geoPos.lat * 180 / Math.PI, Longitude = main.geoPos.lon * 180 / Math.PI, Altitude = main.geoPos.alt, NrSV = main.NrSV, Mode = main.Mode };
                    OrLineRecorder.Update(OrLineRecorder.UseAuxAntenna ? OrVehicles.Aux1AntennaData.gPos : OrVehicles.MainAntennaData.gPos);
                    OrNmeaOutput.Transmit(main.TOW);
                }
                OrNavigation.Update();
                OrFields.Update();
                OrRaster.Update();
                OrTask.Update();
                OrIBS.Update();
                OrOpenGL.UpdateScene();
                // Once a second the softkeys are drawn again: screens change their keys without changing the screen state.
                if (++ticks % (1000 / UPDATE_INTERVAL) == 0 && mainForm != null) mainForm.InvalidateButtons();
            }
            catch (Exception ex)
            {
                OrDebug.Write("Update: " + ex.Message);
            }
        }

        GpsAntennaData antennaData(PVT pvt, bool updated)
        {
            Geodetic g = new Geodetic();
            g.FromRadians(pvt.geoPos.lat, pvt.geoPos.lon, pvt.geoPos.alt);
            // The map's tangent plane starts at the first fix (the simulator's aux1 lies 3 m off 0,0 before it); a loaded field moves it.
            if (updated && g.IsValid && pvt.Mode != SolutionType.NoSolution && OrSettings.ActiveSystem.Gps.Crs == CoordinateType.LTP && !tangentPlaneSet) tangentPlaneSet = OrCrs.SetTangentPlane(g);
            return new GpsAntennaData
            {
                TOW = pvt.TOW,
                gPos = g,
                cPos = g.IsValid ? OrCrs.Convert(g) : new Cartesian(),
                Updated = updated && g.IsValid,
                PositionFix = pvt.PositionFix,
                PVTMode = pvt.Mode
            };
        }
        bool tangentPlaneSet;
        int ticks;

        /// <summary>
        /// Converts the last fix again on the current tangent plane, for a screen that moves the plane and measures at once.
        /// </summary>
        public void UpdateVehiclePosition()
        {
            OrVehicles.Update(antennaData(OrGPS.Main, true), antennaData(OrGPS.Aux1, true), new InertialData(), new InertialData());
        }

        #region Main form

        public frmMain.AppSts CurrAppSts
        {
            get { return mainForm.CurrentAppSts; }
        }

        public void ChangeAppSts(frmMain.AppSts desiredAppSts)
        {
            mainForm.ChangeAppSts(desiredAppSts);
        }

        public void SetDayNightMode(bool night)
        {
            OrSettings.ActiveUser.Nightview = night;
            mainForm.DoOnUIThread(delegate { mainForm.SetDayNightMode(night); });
        }

        public void UpdateInterfaceTheme()
        {
            mainForm.UpdateSoftkeyFont();
            mainForm.UpdateInterfaceTheme();
        }

        /// <summary>
        /// Ctrl+L6: opens the debug window, or closes it when it is open.
        /// </summary>
        public void ControlDebugWindow()
        {
            openOrCloseDebugWindow();
        }

        /// <summary>
        /// Controller.Debug.cs (with frmDebug).
        /// </summary>
        partial void openOrCloseDebugWindow();

        /// <summary>
        /// L1 held 2 s: steering off, the open field left (its coverage saved; the last operation
        /// stays recorded for the restore at the next start), the sub-controllers stopped, the
        /// settings saved, and the process ended (frmMain cancels every close).
        /// </summary>
        public void Terminate(Keys modifierKeys)
        {
            Done = true;
            updateTimer.Stop();
            OrDebug.Write(String.Format("Terminate ({0})", modifierKeys));
            try
            {
                LeaveField(false);
                OrNavigation.Terminate();
                OrFields.Terminate();
                OrRaster.Terminate();
                OrIBS.Terminate();
                OrOpenGL.Terminate();
                OrNmeaOutput.Terminate();
                OrDAC.Stop();
                OrGPS.Disconnect();
                OrWeatherSensor.Disconnect();
                OrSettings.SaveUserSettings();
                OrSettings.SaveMachineSettings(false);
                if (OrSettings.SystemSettingsChanged) OrSettings.SaveSystemSettings(false);
            }
            catch (Exception e)
            {
                OrDebug.Write("Terminate: " + e.Message);
            }
            OrDebug.Dispose();
            Environment.Exit(0);
        }

        #endregion

        #region Checks

        /// <summary>
        /// True when an operation is loaded; otherwise the user is told.
        /// </summary>
        public bool CheckField()
        {
            if (!OrFields.ActiveOperation.InValid) return true;
            ShowMessageBox("msgNoOperationSelected", null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return false;
        }

        /// <summary>
        /// Closes the field and its operation (after the user agreed, when asked); steering must
        /// be off first.
        /// </summary>
        public bool LeaveField(bool askUser)
        {
            if (!DisableAutoSteer(askUser)) return false;
            if (askUser && !OrFields.ActiveOperation.InValid &&
                ShowMessageBox("msgCloseField", null, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return false;
            OrIBS.LeaveField();
            OrRaster.LeaveField();
            OrFields.Clear();
            return true;
        }

        /// <summary>
        /// True when no steering is engaged, or after it was switched off (the user agreeing, when
        /// asked).
        /// </summary>
        public bool DisableAutoSteer(bool askUser)
        {
            bool main = OrNavigation.Main != null && OrNavigation.Main.Engaged;
            bool aux = OrNavigation.Aux1 != null && OrNavigation.Aux1.Engaged;
            if (!main && !aux) return true;
            if (askUser && ShowMessageBox("msgDisableAutoSteer", null, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return false;
            if (main) OrNavigation.Main.Disengage();
            if (aux) OrNavigation.Aux1.Disengage();
            return true;
        }

        public void DisplayEngageError(EngageErrorType error, string detail)
        {
            if (error == EngageErrorType.NoError) return;
            OrDebug.Write(String.Format("Engage error: {0} {1}", error, detail));
            ShowMessageBox("msg" + error, detail, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public bool CheckInternetConnection()
        {
            if (HasInternetAccess) return true;
            ShowMessageBox("msgNoInternetConnection", null, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return false;
        }

        /// <summary>
        /// After a licence import: the licence is read again.
        /// </summary>
        public void CheckSoftwareActivations()
        {
            OrLic = new Mivatix.Lic.LicenseManager(OrSettings.ActiveSystem.TrialKey);
            OrDebug.Write(String.Format("Licence: valid {0}, {1} {2}", OrLic.Valid, OrLic.LicenseFileError, OrLic.TrialKeyError));
        }

        #endregion

        #region Points and contours

        /// <summary>
        /// The map marker of a point of the active field (FieldController.LoadPOIs).
        /// </summary>
        public void AddPointOfInterest(PointObject point)
        {
            OrOpenGL.AddPointOfInterest(point);
        }

        /// <summary>
        /// A point at the drain's start (true) or end, where the implement antenna is.
        /// </summary>
        public void AddDrainPoi(bool start)
        {
            PointObject point = new PointObject { Name = GetResourceString(start ? "lblStart" : "lblStop"), CoordinateLLA = OrVehicles.Aux1AntennaData.gPos };
            point.CoordinateXYZ = OrCrs.Convert(point.CoordinateLLA);
            OrFields.ActiveField.PointsOfInterest.Add(point);
            OrFields.ActiveField.HasPoiUpdates = true;
            AddPointOfInterest(point);
        }

        /// <summary>
        /// Starts or stops measuring the drain's length at the implement antenna, where its points are put.
        /// </summary>
        public void ToggleDrainLengthRecorder(bool start)
        {
            if (start) { OrLineRecorder.UseAuxAntenna = true; OrLineRecorder.Start(); OrLineRecorder.Update(OrVehicles.Aux1AntennaData.gPos); OrLineRecorder.Add(); }
            else { OrLineRecorder.Update(OrVehicles.Aux1AntennaData.gPos); OrLineRecorder.Add(); OrLineRecorder.Stop(); }
        }

        /// <summary>
        /// The contour being recorded takes the main antenna's position at each sample time (as
        /// ucPolygon starts it), while the vehicle moves.
        /// </summary>
        public void OnContourSample(object sender, ElapsedEventArgs e)
        {
            Geodetic geo = new Geodetic();
            geo.FromRadians(OrGPS.Main.geoPos.lat, OrGPS.Main.geoPos.lon, OrGPS.Main.geoPos.alt);
            OrOpenGL.contour.Add(geo, OrVehicles.Speed);
        }

        public void OnContourClosed(object sender, EventArgs e)
        {
            OrDebug.Write("Contour closed");
        }

        #endregion

        #region Message boxes and keypads

        public DialogResult ShowMessageBox(string messageKey, string extraKey = null, MessageBoxButtons messageBoxButtons = MessageBoxButtons.OK, MessageBoxIcon messageBoxIcon = MessageBoxIcon.None)
        {
            string text = messageText(messageKey, extraKey);
            if (mainForm == null || !mainForm.Initialized) return MessageBox.Show(text, "ObroRix", messageBoxButtons, messageBoxIcon);
            if (mainForm.InvokeRequired) return (DialogResult)mainForm.Invoke(new Func<DialogResult>(() => mainForm.InvokeMessageType2(text, messageBoxButtons, messageBoxIcon)));
            return mainForm.InvokeMessageType2(text, messageBoxButtons, messageBoxIcon);
        }

        /// <summary>
        /// The timed message box: it closes after the given seconds when autoClose is set.
        /// </summary>
        public void ShowMessageBox(string msgKey, string extraKey, int seconds, bool autoClose, bool forceWait, MessageBoxIcon icon = MessageBoxIcon.None)
        {
            string text = messageText(msgKey, extraKey);
            if (mainForm == null) { MessageBox.Show(text, "ObroRix", MessageBoxButtons.OK, icon); return; }
            mainForm.DoOnUIThread(delegate { mainForm.InvokeMessageType1(text, seconds * 1000, autoClose, forceWait, icon); });
        }

        /// <summary>
        /// CanController's form: no buttons beyond OK, shown as the timed box without closing.
        /// </summary>
        public void ShowMessageBox(string msgKey, string extraKey, MessageBoxButtons buttons, bool autoClose, bool forceWait, MessageBoxIcon icon)
        {
            ShowMessageBox(msgKey, extraKey, 0, autoClose, forceWait, icon);
        }

        static string messageText(string messageKey, string extraKey)
        {
            string text = GetResourceString(messageKey);
            if (!String.IsNullOrEmpty(extraKey)) text += Environment.NewLine + GetResourceString(extraKey);
            return text;
        }

        /// <summary>
        /// Shows a control (e.g. ucPointOfInterest) in a dialog with the buttons.
        /// </summary>
        public DialogResult ShowOverlayWindow(Control content, MessageBoxButtons buttons, bool fullScreen)
        {
            using (Form form = new Form { FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.CenterParent, BackColor = Color.Black })
            {
                FlowLayoutPanel bar = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 60, FlowDirection = FlowDirection.RightToLeft };
                foreach (DialogResult result in buttons == MessageBoxButtons.OKCancel ? new[] { DialogResult.Cancel, DialogResult.OK } : new[] { DialogResult.OK })
                    bar.Controls.Add(new Button { Text = GetResourceString(result == DialogResult.OK ? "lblOK" : "lblCancel"), DialogResult = result, Size = new Size(120, 50), ForeColor = Color.White, BackColor = Color.DimGray });
                Size size = content.Size;   // before docking fits it to the form
                content.Dock = DockStyle.Fill;
                form.Controls.Add(content);
                form.Controls.Add(bar);
                form.ClientSize = fullScreen ? ClientArea : new Size(size.Width, size.Height + bar.Height);
                return form.ShowDialog(mainForm);
            }
        }

        public float ShowDecimalKeyboard(float value, float min, float max, int decimals, bool allowNegative, string unit, string captionKey)
        {
            if (!allowNegative) min = Math.Max(min, 0);
            using (frmNumeric keypad = new frmNumeric(value, min, max, decimals, unit) { Theme = ActiveTheme, Text = GetResourceString(captionKey) })
                return keypad.ShowDialog(mainForm) == DialogResult.OK ? keypad.Value : value;
        }

        public int ShowNumericKeyboard(int value, int min, int max, bool allowNegative, string unit, string caption)
        {
            return (int)Math.Round(ShowDecimalKeyboard(value, min, max, 0, allowNegative, unit, caption));
        }

        /// <summary>
        /// A value kept in metres entered in the user's unit.
        /// </summary>
        public float GetNumericValue(float value, float min, float max, LengthUnit metric, LengthUnit imperial, int decimals, string captionKey)
        {
            LengthUnit unit = IsImperial ? imperial : metric;
            string text;
            UnitConverter.Convert(0, unit, out text, 0);
            string symbol = text.Substring(text.IndexOf(' ') + 1);
            float entered = ShowDecimalKeyboard(UnitConverter.Convert(value, unit, out text, decimals), UnitConverter.Convert(min, unit, out text, decimals),
                UnitConverter.Convert(max, unit, out text, decimals), decimals, min < 0, symbol, captionKey);
            return UnitConverter.Invert(entered, unit);
        }

        /// <summary>
        /// Text entry; the value is returned unchanged when the user cancels.
        /// </summary>
        public string ShowAlphaNumericKeyboard(string value, int maxLength, string captionKey)
        {
            using (Form form = new Form { Text = GetResourceString(captionKey), FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, ClientSize = new Size(420, 100) })
            {
                TextBox box = new TextBox { Text = value, MaxLength = maxLength, Location = new Point(10, 10), Width = 400 };
                Button ok = new Button { Text = GetResourceString("lblOK"), DialogResult = DialogResult.OK, Location = new Point(220, 50), Size = new Size(90, 40) };
                Button cancel = new Button { Text = GetResourceString("lblCancel"), DialogResult = DialogResult.Cancel, Location = new Point(320, 50), Size = new Size(90, 40) };
                form.Controls.AddRange(new Control[] { box, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                return form.ShowDialog(mainForm) == DialogResult.OK ? box.Text : value;
            }
        }

        #endregion
    }
}
