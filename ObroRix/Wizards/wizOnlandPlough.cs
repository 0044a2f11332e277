/*
 * A three-page settings wizard for onland plough steering. It edits the steering object taken from
 * the controller's navigation Aux1 slot, plus the controller's hitch-signal inversion flag.
 * Setting ActivePage hides every page panel, runs that page's Init method (load controls, set and
 * start the refresh timer), then stretches and shows the page's panel. Each timer tick calls the
 * active page's Update method so live values keep refreshing. Every edit is written to the
 * steering object as soon as the user makes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Mivatix.Common;

namespace ObroRix.Wizards {
    public partial class wizOnlandPlough : Form {
        /// <summary>
        /// Current page number. It stays 0 until the Load handler sets ActivePage to 1, and the
        /// setter compares against it so the same page is not initialised twice.
        /// </summary>
        int page = 0;
        /// <summary>
        /// Upper bound for ActivePage. It is written only through NumPages so the navigation
        /// controls stay in step with it.
        /// </summary>
        int pageCount = 0;
        /// <summary>
        /// Shared by all three pages; every handler reads and writes it directly, with no local
        /// copy to commit later.
        /// </summary>
        private readonly Mivatix.Nav.OnlandPloughSteering ops;
        private readonly Controller appController;

        #region Constructor

        /// <summary>
        /// InitializeComponent must run first because SetColors touches lblTitle and pnlBackground.
        /// appController must be assigned before SetWindowSize reads HighResDisplay.
        /// </summary>
        public wizOnlandPlough(Controller controller) {
            InitializeComponent();

            appController = controller;

            // An explicit cast, so construction throws InvalidCastException if Aux1 holds an
            // object of another type.
            this.ops = (Mivatix.Nav.OnlandPloughSteering) appController.OrNavigation.Aux1;

            SetColors();

            SetWindowSize();
        }

        #endregion

        #region Events

        /// <summary>
        /// Text and images are applied before any page is shown.
        /// </summary>
        private void wizOnlandPlough_Load(object sender, EventArgs e) {
            SetLabelCulture();

            SetButtonImages();

            // NumPages must be set before ActivePage. With pageCount still 0, setting page 1
            // clamps to 0, equals page, and returns without showing any panel.
            NumPages = 3;

            ActivePage = 1;

            btnCancel.Visible = false;
        }

        /// <summary>
        /// No bounds check is needed here. On page 1 the setter clamps 0 back to 1, sees the page
        /// unchanged and returns.
        /// </summary>
        private void btnPrevPage_Click(object sender, EventArgs e) {
            ActivePage--;
        }

        private void btnNextPage_Click(object sender, EventArgs e) {
            ActivePage++;
        }

        /// <summary>
        /// The timer is never disabled when pages change; each Init only resets its interval, so it
        /// runs for the life of the form.
        /// </summary>
        private void tmrRefresh_Tick(object sender, EventArgs e) {
            switch (ActivePage) {
                case 1:
                    UpdatePage1();
                    break;
                case 2:
                    UpdatePage2();
                    break;
                case 3:
                    UpdatePage3();
                    break;
                case 4:
                    UpdatePage1();
                    break;
            }
        }

        #endregion

        #region Methods

        #region Page 1

        /// <summary>
        /// The steering-type text depends only on IsCanPropSteering. Assigning Checked here raises
        /// CheckedChanged, which sets the button image; the Click handlers are not triggered.
        /// </summary>
        private void InitPage1() {
            lblSteeringType.Text = ops.IsCanPropSteering ? Controller.GetResourceString("lblProportional") : Controller.GetResourceString("lblPulse");
            chkInvertOpMode.Checked = appController.OrExternalEvents.InvertOpMode;
            chkLockOnTrack.Checked = ops.LockOnTrack;

            UpdatePage1();

            tmrRefresh.Enabled = true;
            // A 500 ms refresh is enough on this page because nothing on it shows live sensor
            // data.
            tmrRefresh.Interval = 500;
        }

        /// <summary>
        /// The user widths are stored in whole centimetres and printed directly. The auto-center
        /// width goes through DisplayNumericValue so it follows the cm/inch setting. HasAutoCenter
        /// is re-read on every tick, which keeps the button in step with the model.
        /// </summary>
        private void UpdatePage1() {
            txtMinUserWidth.Text = String.Format("{0:F0} cm", ops.MinUserWidth);
            txtMaxUserWidth.Text = String.Format("{0:F0} cm", ops.MaxUserWidth);
            chkPloughAutoCenter.Checked = ops.HasAutoCenter;

            string s = appController.DisplayNumericValue(ops.AutoCenterWidth, LengthUnit.Centimeter, LengthUnit.Inch, 0);
            lblPloughAutoCenterWidth.Text = String.Format("({0})", s);
        }

        #endregion

        #region Events

        /// <summary>
        /// The stored centimetres are divided by 100 because GetNumericValue works on the same
        /// scale as its 0.5–7.5 bounds. Example: 250 cm becomes 2.5; an entry of 3.1 is stored as
        /// Convert.ToInt32(310.0) = 310. The box turns green before the request and returns to
        /// white and black afterwards.
        /// </summary>
        private void txtMinUserWidth_MouseDown(object sender, MouseEventArgs e) {
            float v = ops.MinUserWidth / 100.0f;

            txtMinUserWidth.BackColor = Color.FromName("PaleGreen");
            txtMinUserWidth.ForeColor = Color.FromName("DarkGreen");
            v = appController.GetNumericValue(v, (float)0.5, (float)7.5, LengthUnit.Centimeter, LengthUnit.Inch, 0, "lblWidth");

            ops.MinUserWidth = Convert.ToInt32(v * 100); // [cm]
            txtMinUserWidth.Text = appController.DisplayNumericValue(v, LengthUnit.Centimeter, LengthUnit.Inch, 0);
            // Puts the caret after the new text instead of leaving a selection.
            txtMinUserWidth.SelectionStart = txtMinUserWidth.Text.Length;

            txtMinUserWidth.BackColor = Color.FromName("White");
            txtMinUserWidth.ForeColor = Color.FromName("Black");
        }

        /// <summary>
        /// Same conversion and 0.5–7.5 range as the minimum user width, applied to MaxUserWidth.
        /// </summary>
        private void txtMaxUserWidth_MouseDown(object sender, MouseEventArgs e) {
            float v = ops.MaxUserWidth / 100.0f;

            txtMaxUserWidth.BackColor = Color.FromName("PaleGreen");
            txtMaxUserWidth.ForeColor = Color.FromName("DarkGreen");
            v = appController.GetNumericValue(v, (float)0.5, (float)7.5, LengthUnit.Centimeter, LengthUnit.Inch, 0, "lblWidth");

            ops.MaxUserWidth = Convert.ToInt32(v * 100); // [cm]
            txtMaxUserWidth.Text = appController.DisplayNumericValue(v, LengthUnit.Centimeter, LengthUnit.Inch, 0);
            txtMaxUserWidth.SelectionStart = txtMaxUserWidth.Text.Length;

            txtMaxUserWidth.BackColor = Color.FromName("White");
            txtMaxUserWidth.ForeColor = Color.FromName("Black");
        }

        /// <summary>
        /// Toggles the model flag rather than trusting the button's own state. When auto-center is
        /// switched on and no width is stored yet, the width is seeded from DesiredWidth. The
        /// prompt is then bounded by the physical widths in centimetres divided by 100, so 150 cm
        /// and 450 cm give a range of 1.5 to 4.5. Switching it off keeps the stored width.
        /// </summary>
        private void chkPloughAutoCenter_Click(object sender, EventArgs e) {
            bool b = ops.HasAutoCenter;
            b = !b;
            ops.HasAutoCenter = b;
            if (b) {
                int minValue = ops.MinPhysicalWidth; // [cm]
                int maxValue = ops.MaxPhysicalWidth; // [cm]

                if (ops.AutoCenterWidth == 0) ops.AutoCenterWidth = (float) ops.DesiredWidth;

                ops.AutoCenterWidth = appController.GetNumericValue(ops.AutoCenterWidth, (float) minValue / 100, (float) maxValue / 100, LengthUnit.Centimeter, LengthUnit.Inch, 0, "lblWidth");

                lblPloughAutoCenterWidth.Text = appController.DisplayNumericValue(ops.AutoCenterWidth, LengthUnit.Centimeter, LengthUnit.Inch, 0);
            }

            // Writing the model value back makes the button mirror the model.
            chkPloughAutoCenter.Checked = b;
        }

        /// <summary>
        /// Checked buttons carry an image and unchecked ones have none; the same pattern is used
        /// for every toggle button here.
        /// </summary>
        private void chkPloughAutoCenter_CheckedChanged(object sender, EventArgs e) {
            chkPloughAutoCenter.Image = chkPloughAutoCenter.Checked ? Controller.GetResourceBitmap("preferences.png") : null;
        }

        /// <summary>
        /// This flag lives on the controller's external-events object, not on the steering object.
        /// </summary>
        private void chkInvertOpMode_Click(object sender, EventArgs e) {
            appController.OrExternalEvents.InvertOpMode = !appController.OrExternalEvents.InvertOpMode;
            chkInvertOpMode.Checked = appController.OrExternalEvents.InvertOpMode;
        }

        private void chkInvertOpMode_CheckedChanged(object sender, EventArgs e) {
            chkInvertOpMode.Image = chkInvertOpMode.Checked ? Controller.GetResourceBitmap("preferences.png") : null;
        }

        /// <summary>
        /// Same toggle-then-mirror pattern as auto-center, with no further prompt.
        /// </summary>
        private void chkLockOnTrack_Click(object sender, EventArgs e) {
            bool b = ops.LockOnTrack;
            b = !b;
            ops.LockOnTrack = b;
            chkLockOnTrack.Checked = b;
        }

        private void chkLockOnTrack_CheckedChanged(object sender, EventArgs e) {
            chkLockOnTrack.Image = chkLockOnTrack.Checked ? Controller.GetResourceBitmap("preferences.png") : null;
        }

        #endregion

        #region Page 2

        /// <summary>
        /// A 100 ms refresh keeps the live sensor voltage and actual width responsive while
        /// calibrating.
        /// </summary>
        private void InitPage2() {
            chkInvertSteering.Checked = ops.InvertSteering;

            UpdatePage2();

            tmrRefresh.Interval = 100;
            tmrRefresh.Enabled = true;
        }

        /// <summary>
        /// SensorLeft and SensorRight are shown as the min and max calibration voltages. Physical
        /// widths are stored in centimetres and divided by 100 for display. The warning panel
        /// appears whenever ValidateSensorCalibration returns false.
        /// </summary>
        private void UpdatePage2() {
            lblMinValue.Text = appController.DisplayNumericValue(ops.SensorLeft, "V", 2);
            lblMaxValue.Text = appController.DisplayNumericValue(ops.SensorRight, "V", 2);
            txtMinWidth.Text = appController.DisplayNumericValue((float) ops.MinPhysicalWidth / 100, LengthUnit.Centimeter, LengthUnit.Inch, 0);
            txtMaxWidth.Text = appController.DisplayNumericValue((float) ops.MaxPhysicalWidth / 100, LengthUnit.Centimeter, LengthUnit.Inch, 0);
            lblSensorVoltage.Text = appController.DisplayNumericValue(ops.SensorValue, "V", 2);
            lblActualWidth.Text = appController.DisplayNumericValue(ops.ActualWidth, LengthUnit.Centimeter, LengthUnit.Inch, 0);
            pnlCalibrationWarning.Visible = !ops.ValidateSensorCalibration();
        }

        #endregion

        #region Events

        /// <summary>
        /// The entry is bounded to 0.5–4 and then scaled back to centimetres. A value at or above
        /// the current maximum is rejected: the old minimum is restored and a message is shown.
        /// Example: with a maximum of 400, an entry of 4.0 gives 400, which is rejected. The
        /// assignment below runs in both cases.
        /// </summary>
        private void txtMinWidth_Click(object sender, EventArgs e) {
            float v = (float) ops.MinPhysicalWidth / 100;

            txtMinWidth.BackColor = Color.FromName("PaleGreen");
            txtMinWidth.ForeColor = Color.FromName("DarkGreen");
            v = appController.GetNumericValue(v, (float) 0.5, (float) 4, LengthUnit.Centimeter, LengthUnit.Inch, 0, "lblWidth");

            v *= 100; // [cm]
            if (v >= ops.MaxPhysicalWidth) {
                v = ops.MinPhysicalWidth;
                appController.ShowMessageBox("msgInvalidWidth", null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            txtMinWidth.BackColor = Color.FromName("White");
            txtMinWidth.ForeColor = Color.FromName("Black");

            ops.MinPhysicalWidth = Convert.ToInt32(v);
        }

        /// <summary>
        /// The entry is bounded to 0.1–7. A result at or below the current minimum keeps the old
        /// maximum and shows the same message.
        /// </summary>
        private void txtMaxWidth_Click(object sender, EventArgs e) {
            float v = (float) ops.MaxPhysicalWidth / 100;

            txtMaxWidth.BackColor = Color.FromName("PaleGreen");
            txtMaxWidth.ForeColor = Color.FromName("DarkGreen");
            v = appController.GetNumericValue(v, (float) 0.1, (float) 7, LengthUnit.Centimeter, LengthUnit.Inch, 0, "lblWidth");

            v *= 100; // [cm]
            if (v <= ops.MinPhysicalWidth) {
                v = ops.MaxPhysicalWidth;
                appController.ShowMessageBox("msgInvalidWidth", null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            txtMaxWidth.BackColor = Color.FromName("White");
            txtMaxWidth.ForeColor = Color.FromName("Black");
            ops.MaxPhysicalWidth = Convert.ToInt32(v);
        }

        /// <summary>
        /// Takes the present sensor reading as the left (min) calibration point. A reading of
        /// exactly 0 is ignored and the previous value is kept.
        /// </summary>
        private void btnSetMinValue_Click(object sender, EventArgs e) {
            if (appController.OrIBS.myINC.mySTU.SensorValue != 0) {
                ops.SensorLeft = appController.OrIBS.myINC.mySTU.SensorValue;
            }
        }

        /// <summary>
        /// Same capture for the right (max) calibration point, with the same zero guard.
        /// </summary>
        private void btnSetMaxValue_Click(object sender, EventArgs e) {
            if (appController.OrIBS.myINC.mySTU.SensorValue != 0) {
                ops.SensorRight = appController.OrIBS.myINC.mySTU.SensorValue;
            }
        }

        /// <summary>
        /// The override lasts only while the button is held; MouseUp releases it. Broaden passes
        /// false and Contract passes true.
        /// </summary>
        private void btnBroaden_MouseDown(object sender, MouseEventArgs e) {
            ops.ManualOverride(false);
        }

        private void btnBroaden_MouseUp(object sender, MouseEventArgs e) {
            ops.ManualRelease();
        }

        private void btnContract_MouseDown(object sender, MouseEventArgs e) {
            ops.ManualOverride(true);
        }

        private void btnContract_MouseUp(object sender, MouseEventArgs e) {
            ops.ManualRelease();
        }

        /// <summary>
        /// Toggles InvertSteering and mirrors it onto the button.
        /// </summary>
        private void chkInvertSteering_Click(object sender, EventArgs e) {
            bool b = ops.InvertSteering;
            b = !b;
            ops.InvertSteering = b;
            chkInvertSteering.Checked = b;
        }

        private void chkInvertSteering_CheckedChanged(object sender, EventArgs e) {
            chkInvertSteering.Image = chkInvertSteering.Checked ? Controller.GetResourceBitmap("preferences.png") : null;
        }

        #endregion
        #region Page 3

        /// <summary>
        /// Min-PWM up, down and test buttons work only with proportional steering; otherwise they
        /// are disabled and greyed.
        /// </summary>
        private void InitPage3() {
            btnLeftMinUp.Enabled = ops.IsCanPropSteering;
            btnLeftMinDown.Enabled = ops.IsCanPropSteering;
            btnLeftMinTest.Enabled = ops.IsCanPropSteering;
            btnLeftMinUp.BackColor = ops.IsCanPropSteering ? Color.FromName("Maroon") : Color.FromName("DimGray");
            // The down and test buttons copy the up button's colour so each group changes
            // together.
            btnLeftMinDown.BackColor = btnLeftMinUp.BackColor;
            btnLeftMinTest.BackColor = btnLeftMinUp.BackColor;

            btnRightMinUp.Enabled = ops.IsCanPropSteering;
            btnRightMinDown.Enabled = ops.IsCanPropSteering;
            btnRightMinTest.Enabled = ops.IsCanPropSteering;
            btnRightMinUp.BackColor = ops.IsCanPropSteering ? Color.FromName("Maroon") : Color.FromName("DimGray");
            btnRightMinDown.BackColor = btnRightMinUp.BackColor;
            btnRightMinTest.BackColor = btnRightMinUp.BackColor;

            // The sensor-rate label is shown only when a sensor exists, and the timer polls every
            // 100 ms with a sensor and every 500 ms without one.
            lblSensorRate2.Visible = ops.HasSensor;

            tmrRefresh.Enabled = true;
            tmrRefresh.Interval = ops.HasSensor ? 100 : 500;
            UpdatePage3();
        }

        /// <summary>
        /// Without proportional steering both minimums are displayed as 0% whatever value is
        /// stored.
        /// </summary>
        private void UpdatePage3() {
            if (ops.IsCanPropSteering) {
                lblLeftMin.Text = String.Format("{0}%", ops.PwmLeftMin);
                lblLeftMax.Text = String.Format("{0}%", ops.PwmLeftMax);
                lblRightMin.Text = String.Format("{0}%", ops.PwmRightMin);
                lblRightMax.Text = String.Format("{0}%", ops.PwmRightMax);
            } else {
                lblLeftMin.Text = "0%";
                lblLeftMax.Text = String.Format("{0}%", ops.PwmLeftMax);
                lblRightMin.Text = "0%";
                lblRightMax.Text = String.Format("{0}%", ops.PwmRightMax);
            }

            lblSensorRate2.Text = String.Format("{0:F2} V/sec", ops.SensorRate);
        }

        #region Events

        /// <summary>
        /// The prefix increment writes the raised value to the property first, then Math.Min caps
        /// it at PwmLeftMax − 5. Example: min 40, max 45 gives 41, which is capped back to 40, so a
        /// gap of at least 5 points remains.
        /// </summary>
        private void btnLeftMinUp_Click(object sender, EventArgs e) {
            ops.PwmLeftMin = Math.Min(++ops.PwmLeftMin, ops.PwmLeftMax - 5);
        }

        /// <summary>
        /// Lowers the value by one with a floor of 0.
        /// </summary>
        private void btnLeftMinDown_Click(object sender, EventArgs e) {
            ops.PwmLeftMin = Math.Max(--ops.PwmLeftMin, 0);
        }

        /// <summary>
        /// Raises the value by one with a ceiling of 100 percent.
        /// </summary>
        private void btnLeftMaxUp_Click(object sender, EventArgs e) {
            ops.PwmLeftMax = Math.Min(++ops.PwmLeftMax, 100);
        }

        /// <summary>
        /// The maximum cannot drop below PwmLeftMin + 5, mirroring the cap on the minimum.
        /// </summary>
        private void btnLeftMaxDown_Click(object sender, EventArgs e) {
            ops.PwmLeftMax = Math.Max(--ops.PwmLeftMax, ops.PwmLeftMin + 5);
        }

        /// <summary>
        /// Same 5-point gap rule as the left minimum, applied to the right side.
        /// </summary>
        private void btnRightMinUp_Click(object sender, EventArgs e) {
            ops.PwmRightMin = Math.Min(++ops.PwmRightMin, ops.PwmRightMax - 5);
        }

        private void btnRightMinDown_Click(object sender, EventArgs e) {
            ops.PwmRightMin = Math.Max(--ops.PwmRightMin, 0);
        }

        private void btnRightMaxUp_Click(object sender, EventArgs e) {
            ops.PwmRightMax = Math.Min(++ops.PwmRightMax, 100);
        }

        private void btnRightMaxDown_Click(object sender, EventArgs e) {
            ops.PwmRightMax = Math.Max(--ops.PwmRightMax, ops.PwmRightMin + 5);
        }

        /// <summary>
        /// Drives only the left output at the stored minimum while the button is held; releasing
        /// the button sends 0 on both outputs.
        /// </summary>
        private void btnLeftMinTest_MouseDown(object sender, MouseEventArgs e) {
            SteeringTest(ops.PwmLeftMin, 0);
        }

        private void btnLeftMinTest_MouseUp(object sender, MouseEventArgs e) {
            SteeringTest(0, 0);
        }

        private void btnLeftMaxTest_MouseDown(object sender, MouseEventArgs e) {
            SteeringTest(ops.PwmLeftMax, 0);
        }

        private void btnLeftMaxTest_MouseUp(object sender, MouseEventArgs e) {
            SteeringTest(0, 0);
        }

        /// <summary>
        /// The right-side tests put their value in the second argument and 0 in the first.
        /// </summary>
        private void btnRightMinTest_MouseDown(object sender, MouseEventArgs e) {
            SteeringTest(0, ops.PwmRightMin);
        }

        private void btnRightMinTest_MouseUp(object sender, MouseEventArgs e) {
            SteeringTest(0, 0);
        }

        private void btnRightMaxTest_MouseDown(object sender, MouseEventArgs e) {
            SteeringTest(0, ops.PwmRightMax);
        }

        private void btnRightMaxTest_MouseUp(object sender, MouseEventArgs e) {
            SteeringTest(0, 0);
        }
        #endregion
        #endregion

        /// <summary>
        /// Both outputs are written on every call, so the (0, 0) sent on release clears whichever
        /// side was driven. The command built by OutputCommandS0 is then sent through ops.myINC.
        /// </summary>
        private void SteeringTest(int pwmLeft, int pwmRight) {
            ops.myINC.mySTU.Output1 = pwmLeft;
            ops.myINC.mySTU.Output3 = pwmRight;
            ops.myINC.Send(ops.myINC.mySTU.OutputCommandS0());
        }

        /// <summary>
        /// The default branch repeats the designer colours, so an unknown theme looks the same as
        /// no theme.
        /// </summary>
        private void SetColors() {
            switch (appController.ActiveTheme) {
                case InterfaceTheme.Blue:
                    BackColor = Color.SteelBlue;
                    lblTitle.BackColor = Color.LightSteelBlue;
                    pnlBackground.BackColor = Color.WhiteSmoke;
                    break;
                case InterfaceTheme.Red:
                    BackColor = Color.Red;
                    lblTitle.BackColor = Color.MistyRose;
                    pnlBackground.BackColor = Color.SeaShell;
                    break;
                case InterfaceTheme.Green:
                    BackColor = Color.Green;
                    lblTitle.BackColor = Color.DarkSeaGreen;
                    pnlBackground.BackColor = Color.Honeydew;
                    break;
                default:
                    BackColor = Color.Orange;
                    lblTitle.BackColor = Color.Moccasin;
                    pnlBackground.BackColor = Color.SeaShell;
                    break;
            }
        }

        /// <summary>
        /// Screens wider than 1024 pixels get a fixed size: 1024×768 with HighResDisplay, otherwise
        /// 800×600. Smaller screens use their full bounds. 50 pixels are then taken off each side.
        /// Example: a 1920-wide screen without HighResDisplay gives 750×550.
        /// </summary>
        private void SetWindowSize() {
            int w, h;
            Rectangle bounds = Screen.GetBounds(this);

            if (bounds.Width > 1024) {
                w = appController.HighResDisplay ? 1024 : 800;
                h = appController.HighResDisplay ? 768 : 600;
            } else {
                w = bounds.Width;
                h = bounds.Height;
            }
            Width = w - 50;
            Height = h - 50;
        }

        /// <summary>
        /// Most field labels get a colon appended after the resource text; the invert-steering
        /// label and the warning text do not.
        /// </summary>
        private void SetLabelCulture() {
            lblTitle.Text = Controller.GetResourceString("lblOnlandPloughSteeringSetup");

            lblPage1Title.Text = Controller.GetResourceString("lblConfiguration");
            lblPage2Title.Text = Controller.GetResourceString("lblSensorCalibration");
            lblPage3Title.Text = Controller.GetResourceString("lblHydraulics");

            label1.Text = Controller.GetResourceString("lblRight");
            label3.Text = Controller.GetResourceString("lblLeft");

            label4.Text = Controller.GetResourceString("lblSteeringType") + ":";
            label5.Text = Controller.GetResourceString("lblMinWidth") + ":";
            label9.Text = Controller.GetResourceString("lblMaxWidth") + ":";
            label15.Text = Controller.GetResourceString("lblMinPloughWidth") + ":";
            label14.Text = Controller.GetResourceString("lblMaxPloughWidth") + ":";
            label6.Text = Controller.GetResourceString("lblInvertSteering");
            label10.Text = Controller.GetResourceString("lblInvertHitchSignal") + ":";
            label12.Text = Controller.GetResourceString("lblLockOnTrack") + ":";

            lblCalibrationWarning.Text = Controller.GetResourceString("msgSensorCalibrationWarning");

            btnContract.Text = Controller.GetResourceString("lblContract");
            btnBroaden.Text = Controller.GetResourceString("lblBroaden");
        }

        /// <summary>
        /// Buttons with the same role share one bitmap: all up buttons, all down buttons, both left
        /// tests, both right tests and both capture buttons.
        /// </summary>
        private void SetButtonImages() {
            btnOK.Image = Controller.GetResourceBitmap("pConfirm.png");
            btnCancel.Image = Controller.GetResourceBitmap("pCancel.png");

            btnPrevPage.Image = Controller.GetResourceBitmap("pBack.png");
            btnNextPage.Image = Controller.GetResourceBitmap("pNext.png");

            pctPage1.Image = Controller.GetResourceBitmap("pSetting.png");
            pctPage2.Image = Controller.GetResourceBitmap("pSetting.png");
            pctPage3.Image = Controller.GetResourceBitmap("pSetting.png");

            btnLeftMinUp.Image = Controller.GetResourceBitmap("pUp.png");
            btnLeftMaxUp.Image = Controller.GetResourceBitmap("pUp.png");
            btnRightMinUp.Image = Controller.GetResourceBitmap("pUp.png");
            btnRightMaxUp.Image = Controller.GetResourceBitmap("pUp.png");

            btnLeftMinDown.Image = Controller.GetResourceBitmap("pDown.png");
            btnLeftMaxDown.Image = Controller.GetResourceBitmap("pDown.png");
            btnRightMinDown.Image = Controller.GetResourceBitmap("pDown.png");
            btnRightMaxDown.Image = Controller.GetResourceBitmap("pDown.png");

            btnLeftMinTest.Image = Controller.GetResourceBitmap("0049.png");
            btnLeftMaxTest.Image = Controller.GetResourceBitmap("0049.png");
            btnRightMinTest.Image = Controller.GetResourceBitmap("0050.png");
            btnRightMaxTest.Image = Controller.GetResourceBitmap("0050.png");

            btnSetMinValue.Image = Controller.GetResourceBitmap("0103.png");
            btnSetMaxValue.Image = Controller.GetResourceBitmap("0103.png");

            pctWarning.Image = Controller.GetResourceBitmap("0032.png");
        }

        /// <summary>
        /// All three panels are hidden first so only the chosen page is visible afterwards.
        /// </summary>
        private void HidePanels() {
            pnlPage1.Visible = false;
            pnlPage2.Visible = false;
            pnlPage3.Visible = false;
        }

        /// <summary>
        /// Page panels sit elsewhere in the designer, so each is moved to the origin and stretched
        /// to fill pnlBackground when shown. Navigation is hidden if the caller asks for it or
        /// there is only one page; every caller here passes false.
        /// </summary>
        private void ShowPanel(Control panel, bool hidePageBrowser) {
            panel.Left = 0;
            panel.Top = 0;
            panel.Width = pnlBackground.Width;
            panel.Height = pnlBackground.Height;
            panel.Visible = true;
            btnNextPage.Visible = !hidePageBrowser && NumPages > 1;
            btnPrevPage.Visible = !hidePageBrowser && NumPages > 1;
            lblPage.Visible = !hidePageBrowser && NumPages > 1;
        }

        /// <summary>
        /// With one page or fewer, all navigation controls are hidden. Otherwise the page label is
        /// reset to start at 1.
        /// </summary>
        private int NumPages {
            get {
                return pageCount;
            }
            set {
                pageCount = value;
                if (pageCount <= 1) {
                    btnPrevPage.Visible = false;
                    btnNextPage.Visible = false;
                    lblPage.Visible = false;
                } else {
                    lblPage.Text = String.Format("1 / {0}", pageCount);
                }
            }
        }

        /// <summary>
        /// Clamps to 1..pageCount and ignores a repeat of the current page, so pressing Next on
        /// page 3 (3 → 4 → 3) re-initialises nothing. A real change hides every panel, runs the
        /// page's Init (which restarts the timer) and shows its panel.
        /// </summary>
        private int ActivePage {
            get {
                return page;
            }
            set {
                if (value < 1) value = 1;
                if (value > pageCount) value = pageCount;

                if (page == value) return;

                page = value;

                HidePanels();

                switch (page) {
                    case 1:
                        InitPage1();
                        ShowPanel(pnlPage1, false);
                        break;
                    case 2:
                        InitPage2();
                        ShowPanel(pnlPage2, false);
                        break;
                    case 3:
                        InitPage3();
                        ShowPanel(pnlPage3, false);
                        break;
                }
                // Updated after the switch so the label always shows the clamped page number.
                lblPage.Text = String.Format("{0} / {1}", page, pageCount);
            }
        }

        #endregion
    }
}
