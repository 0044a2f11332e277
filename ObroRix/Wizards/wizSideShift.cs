/*
 * A four-page setup wizard that edits the side-shift steering object taken from the controller.
 * The ActivePage setter drives every page change: it clamps the page number, hides all panels,
 * runs that page's InitPageN and shows one panel. One shared tmrRefresh timer is set up again by
 * each InitPageN, and each tick calls the UpdatePageN for the current page. Buttons, check boxes
 * and keyboard fields write straight into ss as the user works. Load must set NumPages before
 * ActivePage, and SetColors needs InitializeComponent to have run.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Mivatix.Common;
using Mivatix.Nav;

namespace ObroRix.Wizards
{
    public partial class wizSideShift : Form
    {
        #region " Constructor "

        /// <summary>
        /// The controls must exist before SetColors runs, so InitializeComponent comes first. The
        /// steering object and the CAN flag are fixed here for the life of the form.
        /// </summary>
        public wizSideShift(Controller controller)
        {
            //ondersteunt normale Windows Form Design logica 
            InitializeComponent();

            //voeg alle benodigde initialisatien toe achter InitializeComponent()
            appController = controller;

            // Het zijverplaatsings object 
            if (appController.OrVehicles.IsImplementGuidanceOnly)
            {
                // In implement-only guidance the side-shift steering sits in the Main slot,
                // otherwise in Aux1. The explicit cast throws InvalidCastException if that slot
                // holds another type.
                ss = (SideShiftSteering)appController.OrNavigation.Main;
            }
            else
            {
                ss = (SideShiftSteering)appController.OrNavigation.Aux1;
            }

            // This is read once into a readonly field, so pages 1 and 3 and the throttle-valve
            // check on page 4 use the value from construction time. InitPage4 reads
            // ss.Settings.UseCanModule again directly.
            flgCanBasedSteering = ss.Settings.UseCanModule;

            SetColors();
            SetWindowSize();
        }

        #endregion

        #region " Events "

        /// <summary>
        /// Load sets the culture texts and images first, then the page count, then page 1, which
        /// runs InitPage1 and shows pnlPage1.
        /// </summary>
        private void wizSideShift_Load(object sender, System.EventArgs e)
        {
            SetLabelCulture();
            SetButtonImages();

            //kies het aantal pagina's dat in deze wizard aanwezig is.
            NumPages = 4;
            //kies de pagina dat de gebruiker ziet bij activatie van deze wizard.
            ActivePage = 1;

            // With Cancel hidden, the OK button is the only button that closes the wizard.
            btnCancel.Visible = false;

        }


        /// <summary>
        /// The ActivePage setter clamps the value. On page 1, 1 - 1 = 0 becomes 1, which equals the
        /// current page, so nothing is rebuilt.
        /// </summary>
        private void btnPrevPage_Click(object sender, System.EventArgs e)
        {
            ActivePage -= 1;
        }

        private void btnNextPage_Click(object sender, System.EventArgs e)
        {
            ActivePage += 1;
        }

        /// <summary>
        /// Each page's Init method sets the interval and on/off state of this timer. The tick only
        /// refreshes the values shown. Case 3 calls UpdatePage3 whether pnlPage3 or pnlPage3b is on
        /// screen.
        /// </summary>
        private void tmrRefresh_Tick(object sender, System.EventArgs e)
        {
            switch (ActivePage)
            {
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
                    UpdatePage4();
                    break;
            }
        }

        #endregion

        #region " Pagina functions "

        /// <summary>
        /// Page 1 has nothing to refresh. The timer is switched on at 500 ms only for CAN-based
        /// steering, and otherwise switched off.
        /// </summary>
        private void InitPage1()
        {
            UpdatePage1();

            // activate refresh 
            tmrRefresh.Interval = 500;
            tmrRefresh.Enabled = flgCanBasedSteering;
        }

        private void UpdatePage1()
        {
        }

        /// <summary>
        /// Page 2 shows live sensor voltage and rate, so it refreshes every 100 ms.
        /// </summary>
        private void InitPage2()
        {
            // activate refresh 
            tmrRefresh.Enabled = true;
            tmrRefresh.Interval = 100;

            // Is sensor available
            chkHasSensor.Image = chkHasSensor.Checked ? Controller.GetResourceBitmap("preferences.png") : null;
            // Setting this to false fires chkHasSensor_CheckedChanged, which hides the calibration
            // controls and disables chkAutoCenter before its state is loaded on the next lines.
            chkHasSensor.Checked = ss.HasSensor;
            chkInvertSteering.Checked = ss.InvertSteering;
            chkAutoCenter.Checked = ss.HasAutoCenter;

            UpdatePage2();
        }

        /// <summary>
        /// The F2 format gives two decimals in the current culture's notation. For example, 2.456
        /// is shown as 2.46 with that culture's decimal separator.
        /// </summary>
        private void UpdatePage2()
        {
            lblSensorVoltage.Text = string.Format("{0:F2} V", ss.SensorValue);
            lblSensorRate.Text = string.Format("{0:F2} V/sec", ss.SensorRate);

            lblValueLeft.Text = string.Format("{0:F2} V", ss.SensorLeft);
            lblValueCenter.Text = string.Format("{0:F2} V", ss.SensorCenter);
            lblValueRight.Text = string.Format("{0:F2} V", ss.SensorRight);
        }

        /// <summary>
        /// Manual steering lasts only while the button is held. MouseDown starts the override (true
        /// for left, false for right) and MouseUp releases it.
        /// </summary>
        private void btnSteerLeft_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ss.ManualOverride(true);
        }

        private void btnSteerLeft_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ss.ManualRelease();
        }

        private void btnSteerRight_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ss.ManualOverride(false);
        }

        private void btnSteerRight_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ss.ManualRelease();
        }

        /// <summary>
        /// Stores the live sensor reading as the left end point. A reading of exactly 0 is ignored
        /// and the stored value is kept.
        /// </summary>
        private void btnValueLeft_Click(object sender, System.EventArgs e)
        {
            float value = ss.SensorValue;
            if (value != 0)
            {
                ss.SensorLeft = value;
            }
        }

        /// <summary>
        /// Same capture rule as the left end point: a zero reading leaves SensorCenter unchanged.
        /// </summary>
        private void btnValueCenter_Click(object sender, System.EventArgs e)
        {
            float value = ss.SensorValue;
            if (value != 0)
            {
                ss.SensorCenter = value;
            }
        }

        /// <summary>
        /// Same capture rule: a zero reading leaves SensorRight unchanged.
        /// </summary>
        private void btnValueRight_Click(object sender, System.EventArgs e)
        {
            float value = ss.SensorValue;
            if (value != 0)
            {
                ss.SensorRight = value;
            }
        }

        /// <summary>
        /// The new value comes from ss rather than from the box, and the box is then set from it.
        /// This way the button always ends up showing what ss now holds.
        /// </summary>
        private void chkHasSensor_Click(object sender, System.EventArgs e)
        {
            bool value = ss.HasSensor;
            value = !value;
            ss.HasSensor = value;
            chkHasSensor.Checked = value;
        }

        /// <summary>
        /// All sensor calibration controls follow this box. If the sensor is switched off while
        /// auto-center is on, auto-center is toggled through its click handler, which flips
        /// ss.HasAutoCenter, and the box is then disabled.
        /// </summary>
        private void chkHasSensor_CheckedChanged(object sender, System.EventArgs e)
        {
            chkHasSensor.Image = chkHasSensor.Checked ? Controller.GetResourceBitmap("preferences.png") : null;
            lblSensorVoltage.Visible = chkHasSensor.Checked;
            lblSensorRate.Visible = chkHasSensor.Checked;
            lblValueLeft.Visible = chkHasSensor.Checked;
            lblValueCenter.Visible = chkHasSensor.Checked;
            lblValueRight.Visible = chkHasSensor.Checked;
            btnValueLeft.Visible = chkHasSensor.Checked;
            btnValueCenter.Visible = chkHasSensor.Checked;
            btnValueRight.Visible = chkHasSensor.Checked;
            if (!chkHasSensor.Checked && chkAutoCenter.Checked)
            {
                chkAutoCenter_Click(null, null);
            }
            chkAutoCenter.Enabled = chkHasSensor.Checked;
        }

        /// <summary>
        /// Uses the same toggle-from-ss pattern as chkHasSensor_Click.
        /// </summary>
        private void chkInvertSteering_Click(object sender, System.EventArgs e)
        {
            bool value = ss.InvertSteering;
            value = !value;
            ss.InvertSteering = value;
            chkInvertSteering.Checked = value;
        }

        private void chkInvertSteering_CheckedChanged(object sender, System.EventArgs e)
        {
            chkInvertSteering.Image = chkInvertSteering.Checked ? Controller.GetResourceBitmap("preferences.png") : null;
        }

        /// <summary>
        /// This also runs with null arguments from chkHasSensor_CheckedChanged, and neither
        /// argument is used. It flips ss.HasAutoCenter and sets the box to the new value.
        /// </summary>
        private void chkAutoCenter_Click(object sender, System.EventArgs e)
        {
            bool value = ss.HasAutoCenter;
            value = !value;
            ss.HasAutoCenter = value;
            chkAutoCenter.Checked = value;
        }

        private void chkAutoCenter_CheckedChanged(object sender, System.EventArgs e)
        {
            chkAutoCenter.Image = chkAutoCenter.Checked ? Controller.GetResourceBitmap("preferences.png") : null;
        }

        /// <summary>
        /// Returns false when the steering is not CAN-based. The ActivePage setter then shows the
        /// info panel pnlPage3b instead of pnlPage3. The minimum buttons work only for proportional
        /// CAN steering, and they turn DimGray when disabled.
        /// </summary>
        private bool InitPage3()
        {
            if (flgCanBasedSteering)
            {
                // Stuur instellingen
                // ------------------

                btnLeftMinUp.Enabled = ss.IsCanPropSteering;
                btnLeftMinDown.Enabled = ss.IsCanPropSteering;
                btnLeftMinTest.Enabled = ss.IsCanPropSteering;
                btnLeftMinUp.BackColor = ss.IsCanPropSteering ? Color.FromName("Maroon") : Color.FromName("DimGray");
                // The Down and Test buttons copy the Up button's colour so all three in the group
                // match.
                btnLeftMinDown.BackColor = btnLeftMinUp.BackColor;
                btnLeftMinTest.BackColor = btnLeftMinUp.BackColor;

                btnRightMinUp.Enabled = ss.IsCanPropSteering;
                btnRightMinDown.Enabled = ss.IsCanPropSteering;
                btnRightMinTest.Enabled = ss.IsCanPropSteering;
                btnRightMinUp.BackColor = ss.IsCanPropSteering ? Color.FromName("Maroon") : Color.FromName("DimGray");
                btnRightMinDown.BackColor = btnRightMinUp.BackColor;
                btnRightMinTest.BackColor = btnRightMinUp.BackColor;

                lblSensorRate2.Visible = ss.HasSensor;

                // activate refresh 
                tmrRefresh.Enabled = true;
                // With a sensor, the rate label refreshes every 100 ms, and otherwise every 500
                // ms.
                tmrRefresh.Interval = ss.HasSensor ? 100 : 500;

                UpdatePage3();

                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Without proportional steering the minimum labels always read 0%, whatever PwmLeftMin and
        /// PwmRightMin hold.
        /// </summary>
        private void UpdatePage3()
        {
            if (ss.IsCanPropSteering)
            {
                lblLeftMin.Text = string.Format("{0}%", ss.PwmLeftMin);
                lblLeftMax.Text = string.Format("{0}%", ss.PwmLeftMax);
                lblRightMin.Text = string.Format("{0}%", ss.PwmRightMin);
                lblRightMax.Text = string.Format("{0}%", ss.PwmRightMax);
            }
            else
            {
                // Force zero minimum print
                lblLeftMin.Text = "0%";
                lblLeftMax.Text = string.Format("{0}%", ss.PwmLeftMax);
                lblRightMin.Text = "0%";
                lblRightMax.Text = string.Format("{0}%", ss.PwmRightMax);
            }

            lblSensorRate2.Text = string.Format("{0:F2} V/sec", ss.SensorRate);
        }

        /// <summary>
        /// The prefix increment writes PwmLeftMin once, then the clamped result is written again.
        /// This keeps the minimum at least 5 below the maximum. For example, Min 10 and Max 50 give
        /// 11, while Min 45 and Max 50 give Min(46, 45) = 45.
        /// </summary>
        private void btnLeftMinUp_Click(object sender, System.EventArgs e)
        {
            ss.PwmLeftMin = Math.Min(++ss.PwmLeftMin, ss.PwmLeftMax - 5);
        }

        /// <summary>
        /// Decrements, but never below 0.
        /// </summary>
        private void btnLeftMinDown_Click(object sender, System.EventArgs e)
        {
            ss.PwmLeftMin = Math.Max(--ss.PwmLeftMin, 0);
        }

        /// <summary>
        /// Increments, capped at 100.
        /// </summary>
        private void btnLeftMaxUp_Click(object sender, System.EventArgs e)
        {
            ss.PwmLeftMax = Math.Min(++ss.PwmLeftMax, 100);
        }

        /// <summary>
        /// The floor is min + 5 for proportional steering and 5 otherwise. For example, Min 20 and
        /// Max 25 give Max(24, 25) = 25, so the value stays put.
        /// </summary>
        private void btnLeftMaxDown_Click(object sender, System.EventArgs e)
        {
            int minValue = ss.IsCanPropSteering ? ss.PwmLeftMin + 5 : 5;
            ss.PwmLeftMax = Math.Max(--ss.PwmLeftMax, minValue);
        }

        /// <summary>
        /// Same rule as the left side: the minimum stays at least 5 below PwmRightMax.
        /// </summary>
        private void btnRightMinUp_Click(object sender, System.EventArgs e)
        {
            ss.PwmRightMin = Math.Min(++ss.PwmRightMin, ss.PwmRightMax - 5);
        }

        private void btnRightMinDown_Click(object sender, System.EventArgs e)
        {
            ss.PwmRightMin = Math.Max(--ss.PwmRightMin, 0);
        }

        /// <summary>
        /// Increments, capped at 100.
        /// </summary>
        private void btnRightMaxUp_Click(object sender, System.EventArgs e)
        {
            ss.PwmRightMax = Math.Min(++ss.PwmRightMax, 100);
        }

        /// <summary>
        /// The floor is PwmRightMin + 5 for proportional steering and 5 otherwise, as on the left
        /// side.
        /// </summary>
        private void btnRightMaxDown_Click(object sender, System.EventArgs e)
        {
            int minValue = ss.IsCanPropSteering ? ss.PwmRightMin + 5 : 5;
            ss.PwmRightMax = Math.Max(--ss.PwmRightMax, minValue);
        }

        /// <summary>
        /// Each test button drives one side at its stored PWM value only while pressed. Its MouseUp
        /// sends 0 on both sides.
        /// </summary>
        private void btnLeftMinTest_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            SteeringTest(ss.PwmLeftMin, 0);
        }

        private void btnLeftMinTest_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            SteeringTest(0, 0);
        }

        private void btnLeftMaxTest_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            SteeringTest(ss.PwmLeftMax, 0);
        }

        private void btnLeftMaxTest_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            SteeringTest(0, 0);
        }

        private void btnRightMinTest_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            SteeringTest(0, ss.PwmRightMin);
        }

        private void btnRightMinTest_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            SteeringTest(0, 0);
        }

        private void btnRightMaxTest_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            SteeringTest(0, ss.PwmRightMax);
        }

        private void btnRightMaxTest_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            SteeringTest(0, 0);
        }

        /// <summary>
        /// Output1 carries the left value and Output3 the right value. Both are written before
        /// OutputCommandS0 builds the command, so the command that is sent carries them.
        /// </summary>
        private void SteeringTest(int pwmLeft, int pwmRight)
        {
            ss.myINC.mySTU.Output1 = pwmLeft;
            ss.myINC.mySTU.Output3 = pwmRight;
            ss.myINC.Send(ss.myINC.mySTU.OutputCommandS0());
        }

        /// <summary>
        /// The pulse-steering box shows the inverse of IsCanPropSteering. The minimum-error field
        /// applies only to pulse steering. The throttle valve field appears only for non-CAN on/off
        /// steering.
        /// </summary>
        private void InitPage4()
        {
            chkEnablePulseSteering.Checked = !ss.IsCanPropSteering;
            chkEnablePulseSteering.Enabled = ss.Settings.UseCanModule;

            Label5.Visible = !ss.IsCanPropSteering;
            txtOffTrackErrorMin.Visible = !ss.IsCanPropSteering;

            bool flgFound = (!flgCanBasedSteering) && (ss.Settings.Type == SteeringType.OnOff);
            txtThrottleValve.Visible = flgFound;
            label7.Visible = flgFound;

            chkSteerWithZeroSpeed.Checked = ss.SteerWithZeroSpeed;
            UpdatePage4();

            // activate refresh 
            tmrRefresh.Enabled = true;
            // Page 4 values change only through the keyboard dialogs, so a 500 ms refresh is used.
            tmrRefresh.Interval = 500;
        }

        private void UpdatePage4()
        {
            // F0 rounds to whole centimetres, so 7.6 is shown as "8 cm".
            txtOffTrackErrorMin.Text = string.Format("{0:F0} cm", ss.MinInputError);
            txtOffTrackErrorMax.Text = string.Format("{0:F0} cm", ss.MaxInputError);

            txtThrottleValve.Text = string.Format("{0:F1} V", ss.Settings.AnalogOutRange);

        }

        /// <summary>
        /// The field is highlighted before the keyboard call and reset after it returns. Input is
        /// limited to 0–10 cm with no decimals. The cast to int truncates the fractional part.
        /// </summary>
        private void txtSSRangeMin_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            txtOffTrackErrorMin.BackColor = Color.FromName("PaleGreen");
            txtOffTrackErrorMin.ForeColor = Color.FromName("DarkGreen");
            ss.MinInputError = (int)appController.ShowDecimalKeyboard(ss.MinInputError, 0.0f, 10f, 0, false, "cm", Controller.GetResourceString("lblMinimum"));
            txtOffTrackErrorMin.BackColor = Color.FromName("White");
            txtOffTrackErrorMin.ForeColor = Color.FromName("Black");
        }

        private void txtSSRangeMax_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            txtOffTrackErrorMax.BackColor = Color.FromName("PaleGreen");
            txtOffTrackErrorMax.ForeColor = Color.FromName("DarkGreen");
            // Same pattern as the minimum field, with a range of 10–100 cm.
            ss.MaxInputError = (int)appController.ShowDecimalKeyboard(ss.MaxInputError, 10f, 100f, 0, false, "cm", Controller.GetResourceString("lblMaximum"));
            txtOffTrackErrorMax.BackColor = Color.FromName("White");
            txtOffTrackErrorMax.ForeColor = Color.FromName("Black");
        }

        private void txtThrottleValve_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            txtThrottleValve.BackColor = Color.FromName("PaleGreen");
            txtThrottleValve.ForeColor = Color.FromName("DarkGreen");
            // Limited to 0.1–9.9 V with one decimal. The value is stored as a float with no cast.
            ss.Settings.AnalogOutRange = appController.ShowDecimalKeyboard(ss.Settings.AnalogOutRange, 0.1f, 9.9f, 1, false, "V", Controller.GetResourceString("lblValue"));
            txtThrottleValve.BackColor = Color.FromName("White");
            txtThrottleValve.ForeColor = Color.FromName("Black");
        }

        /// <summary>
        /// Uses the same toggle-from-ss pattern as the other check boxes.
        /// </summary>
        private void chkSteerWithZeroSpeed_Click(object sender, System.EventArgs e)
        {
            bool value = ss.SteerWithZeroSpeed;
            value = !value;
            ss.SteerWithZeroSpeed = value;
            chkSteerWithZeroSpeed.Checked = value;
        }

        private void chkSteerWithZeroSpeed_CheckedChanged(object sender, System.EventArgs e)
        {
            chkSteerWithZeroSpeed.Image = chkSteerWithZeroSpeed.Checked ? Controller.GetResourceBitmap("preferences.png") : null;
        }

        private void chkEnablePulseSteering_CheckedChanged(object sender, System.EventArgs e)
        {
            chkEnablePulseSteering.Image = chkEnablePulseSteering.Checked ? Controller.GetResourceBitmap("preferences.png") : null;
        }

        /// <summary>
        /// A checked box means pulse steering, so it shows the inverse of IsCanPropSteering. The
        /// minimum-error controls follow it right away. The page 3 minimum buttons pick up the
        /// change the next time InitPage3 runs.
        /// </summary>
        private void chkEnablePulseSteering_Click(object sender, System.EventArgs e)
        {
            bool value = ss.IsCanPropSteering;
            value = !value;
            ss.IsCanPropSteering = value;
            chkEnablePulseSteering.Checked = !value;
            Label5.Visible = !value;
            txtOffTrackErrorMin.Visible = !value;
        }


        #endregion

        #region " Private functions "

        /// <summary>
        /// The default branch repeats the colours set in the designer.
        /// </summary>
        private void SetColors()
        {
            switch (appController.ActiveTheme)
            {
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
        /// Screens wider than 1024 pixels get a fixed 1024x768 or 800x600 size. Smaller screens use
        /// their full bounds. For example, a 1280-wide screen without a high-resolution display
        /// gives 800 - 50 by 600 - 50 = 750x550, the designed size, since the form has no border.
        /// </summary>
        private void SetWindowSize()
        {
            int newWidth, newHeight;

            // Respect breedte maximum van 800 bij 1280 breed TFT scherm
            Rectangle rec = Screen.GetBounds(this);
            if (rec.Width > 1024)
            {
                newWidth = appController.HighResDisplay ? 1024 : 800;
                newHeight = appController.HighResDisplay ? 768 : 600;
            }
            else
            {
                newWidth = rec.Width;
                newHeight = rec.Height;
            }

            this.Width = newWidth - 50;
            this.Height = newHeight - 50;
        }


        /// <summary>
        /// Pages 3 and 3b share the same title key.
        /// </summary>
        private void SetLabelCulture()
        {
            lblTitle.Text = Controller.GetResourceString("lblSideShiftSteeringSetup");
            lblPage1Title.Text = Controller.GetResourceString("lblImportant");
            lblPage2Title.Text = Controller.GetResourceString("lblSensorCalibration");
            lblPage3Title.Text = Controller.GetResourceString("lblHydraulics");
            lblPage3bTitle.Text = Controller.GetResourceString("lblHydraulics");
            lblPage4Title.Text = Controller.GetResourceString("lblConfiguration");

            btnValueLeft.Text = Controller.GetResourceString("lblLeft");
            btnValueCenter.Text = Controller.GetResourceString("lblMidPoint");
            btnValueRight.Text = Controller.GetResourceString("lblRight");

            label1.Text = Controller.GetResourceString("lblRight");
            label3.Text = Controller.GetResourceString("lblLeft");
            label15.Text = Controller.GetResourceString("lblPulse") + ":";

            label14.Text = Controller.GetResourceString("lblInvertSteering");
            label6.Text = Controller.GetResourceString("lblEnableSensor");
            label7.Text = Controller.GetResourceString("lblSteeringSpeed") + ":";
            label10.Text = Controller.GetResourceString("lblSteerAtZeroSpeed") + ":";

            lblMessage1.Text = Controller.GetResourceString("msgCalibrateOnOpenField");
            lblMessage2.Text = Controller.GetResourceString("msgCalibrateWhileDriving");
            lblMessage3.Text = Controller.GetResourceString("msgCalibrateOperatingTemperature");
            lblMessage4.Text = Controller.GetResourceString("msgCalibrateEngineRpm");

            label12.Text = Controller.GetResourceString("msgNoSettingsAvailable");
        }

        private void SetButtonImages()
        {
            btnOK.Image = Controller.GetResourceBitmap("pConfirm.png");
            btnCancel.Image = Controller.GetResourceBitmap("pCancel.png");
            btnPrevPage.Image = Controller.GetResourceBitmap("pBack.png");
            btnNextPage.Image = Controller.GetResourceBitmap("pNext.png");

            // Page 1
            pctPage1.Image = Controller.GetResourceBitmap("0032.png");

            // Page 2, 3, 3b, 4
            pctPage2.Image = Controller.GetResourceBitmap("pSetting.png");
            pctPage3.Image = Controller.GetResourceBitmap("pSetting.png");
            pctPage3b.Image = Controller.GetResourceBitmap("pSetting.png");
            pctPage4.Image = Controller.GetResourceBitmap("pSetting.png");

            // Page 3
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

            // Page 2
            btnSteerLeft.Image = Controller.GetResourceBitmap("0049.png");
            btnSteerRight.Image = Controller.GetResourceBitmap("0050.png");

            // Bullets
            pctBullet1.Image = Controller.GetResourceBitmap("0056.png");
            pctBullet2.Image = Controller.GetResourceBitmap("0056.png");
            pctBullet3.Image = Controller.GetResourceBitmap("0056.png");
            pctBullet4.Image = Controller.GetResourceBitmap("0056.png");

            // Page 3b
            pctInfo.Image = Controller.GetResourceBitmap("0084.png");
        }

        /// <summary>
        /// Called before each ShowPanel so that only one page panel is visible at a time.
        /// </summary>
        private void HidePanels()
        {
            pnlPage1.Visible = false;
            pnlPage2.Visible = false;
            pnlPage3.Visible = false;
            pnlPage3b.Visible = false;
            pnlPage4.Visible = false;
        }

        /// <summary>
        /// In the designer the page panels are small and scattered, so each one is moved to the
        /// origin and stretched over pnlBackground here. The page browser shows only when it is not
        /// suppressed and there is more than one page.
        /// </summary>
        private void ShowPanel(System.Windows.Forms.Control panel, bool hidePageBrowser)
        {
            panel.Left = 0;
            panel.Top = 0;
            panel.Width = pnlBackground.Width;
            panel.Height = pnlBackground.Height;
            panel.Visible = true;

            btnNextPage.Visible = (!hidePageBrowser && NumPages > 1);
            btnPrevPage.Visible = (!hidePageBrowser && NumPages > 1);
            lblPage.Visible = (!hidePageBrowser && NumPages > 1);
        }

        /// <summary>
        /// With one page or fewer the browser is hidden. Otherwise the label is reset to "1 / n",
        /// and the ActivePage setter then overwrites it.
        /// </summary>
        private int NumPages
        {
            get { return pageCount; }
            set
            {
                pageCount = value;
                if (pageCount <= 1)
                {
                    btnPrevPage.Visible = false;
                    btnNextPage.Visible = false;
                    lblPage.Visible = false;
                }
                else
                {
                    lblPage.Text = string.Format("1 / {0}", pageCount);
                }
            }

        }

        /// <summary>
        /// Clamps to 1..pageCount and does nothing if the page is unchanged. If pageCount is still
        /// 0, setting 1 is clamped to 0, which equals the initial page, so nothing is shown. Page 2
        /// shows its panel before InitPage2 runs, while pages 1 and 4 run their Init first.
        /// </summary>
        private int ActivePage
        {
            get { return page; }
            set
            {
                if (value < 1)
                    value = 1;

                if (value > pageCount)
                    value = pageCount;

                if (page == value)
                    return;

                page = value;

                HidePanels();
                switch (page)
                {
                    case 1:
                        InitPage1();
                        ShowPanel(pnlPage1, false);
                        break;
                    case 2:
                        ShowPanel(pnlPage2, false);
                        InitPage2();
                        break;
                    case 3:
                        // Which panel is shown depends on InitPage3's return value, so InitPage3
                        // must run before ShowPanel.
                        ShowPanel(InitPage3() ? pnlPage3 : pnlPage3b, false);
                        break;
                    case 4:
                        InitPage4();
                        ShowPanel(pnlPage4, false);
                        break;
                }
                lblPage.Text = string.Format("{0} / {1}", page, pageCount);
            }
        }
        #endregion

        #region " Private data "
        private readonly SideShiftSteering ss;
        private readonly bool flgCanBasedSteering;
        /// <summary>
        /// Starts at 0, so the first assignment of ActivePage = 1 differs from it and builds page
        /// 1.
        /// </summary>
        private int page;
        private int pageCount;

        private readonly Controller appController;
        #endregion

    }

}
