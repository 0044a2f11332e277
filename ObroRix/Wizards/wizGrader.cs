/*
 * Runs a three-page setup wizard for grader steering, reading and writing the settings of the
 * GraderSteering object taken from the controller's navigation. Every page change goes through the
 * ActivePage property, which clamps the number to 1..NumPages, hides all page panels, runs that
 * page's Init method and stretches the chosen panel over pnlBackground. Page 2 edits error limits,
 * pulse length, sample distance and steering inversion through pop-up keypads and pickers, and
 * page 3 adjusts left and right PWM limits and drives the hydraulic outputs while a test button is
 * held. Values are written to gs as soon as they are entered, not when OK is pressed. A shared 500
 * ms timer calls the Update method of whichever page is active.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObroRix.Wizards
{
    /// <summary>
    /// Must be built with a controller whose OrNavigation.Main is a GraderSteering, because the
    /// constructor casts it.
    /// </summary>
    public class wizGrader : System.Windows.Forms.Form
    {
        #region Declarations

        /// <summary>
        /// Currently shown page. It starts at 0 so that the first ActivePage = 1 in Load differs
        /// from it and page 1 gets initialised.
        /// </summary>
        private int page = 0;
        /// <summary>
        /// Page total set through NumPages. ActivePage clamps against it, so it has to be set
        /// before any page is chosen.
        /// </summary>
        private int pageCount = 0;
        /// <summary>
        /// Steering object that every page reads from and writes to directly.
        /// </summary>
        private readonly Mivatix.Nav.GraderSteering gs;
        /// <summary>
        /// Read once in the constructor from Settings.UseCanModule. It decides whether page 3 shows
        /// the PWM panel and whether the timer runs on page 1.
        /// </summary>
        private readonly bool flgCanBasedSteering;
        private readonly Controller appController = null;

        #endregion
        #region Controls
        private System.Windows.Forms.Panel pnlBackground;
        private System.Windows.Forms.Label lblTitle;
        internal System.Windows.Forms.Button btnOK;
        internal System.Windows.Forms.Button btnPrevPage;
        private System.Windows.Forms.Label lblPage;
        internal System.Windows.Forms.Button btnNextPage;
        internal System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Timer tmrRefresh;
        private System.Windows.Forms.Panel pnlPage2;
        private System.Windows.Forms.PictureBox pctPage4;
        private System.Windows.Forms.Label lblPage4Title;
        private System.Windows.Forms.TextBox txtOffTrackErrorMax;
        private System.Windows.Forms.TextBox txtOffTrackErrorMin;
        internal System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel pnlPage3;
        internal System.Windows.Forms.Label label3;
        internal System.Windows.Forms.Button btnLeftMinDown;
        internal System.Windows.Forms.Label lblLeftMin;
        private System.Windows.Forms.PictureBox pctPage3;
        private System.Windows.Forms.Label lblPage3Title;
        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.Button btnRightMaxUp;
        internal System.Windows.Forms.Button btnLeftMaxUp;
        internal System.Windows.Forms.Button btnRightMinUp;
        internal System.Windows.Forms.Button btnLeftMinUp;
        internal System.Windows.Forms.Button btnRightMaxDown;
        internal System.Windows.Forms.Button btnLeftMaxDown;
        internal System.Windows.Forms.Label label13;
        internal System.Windows.Forms.Label label8;
        internal System.Windows.Forms.Button btnRightMinDown;
        internal System.Windows.Forms.Label lblRightMax;
        internal System.Windows.Forms.Label label11;
        internal System.Windows.Forms.Label lblLeftMax;
        internal System.Windows.Forms.Label lblRightMin;
        internal System.Windows.Forms.Label label2;
        internal System.Windows.Forms.Button btnRightMaxTest;
        internal System.Windows.Forms.Button btnLeftMaxTest;
        internal System.Windows.Forms.Button btnRightMinTest;
        internal System.Windows.Forms.Button btnLeftMinTest;
        private System.Windows.Forms.Panel pnlPage1;
        private System.Windows.Forms.Label lblPage1Title;
        internal System.Windows.Forms.Label lblMessage4;
        private System.Windows.Forms.PictureBox pctBullet4;
        internal System.Windows.Forms.Label lblMessage3;
        private System.Windows.Forms.PictureBox pctBullet3;
        internal System.Windows.Forms.Label lblMessage2;
        private System.Windows.Forms.PictureBox pctBullet2;
        internal System.Windows.Forms.Label lblMessage1;
        private System.Windows.Forms.PictureBox pctBullet1;
        private System.Windows.Forms.PictureBox pctPage1;
        internal System.Windows.Forms.Label label9;
        internal System.Windows.Forms.Label label4;
        internal System.Windows.Forms.Label lblSteeringType;
        internal System.Windows.Forms.Label lblSensorRate2;
        private System.Windows.Forms.Panel pnlPage3b;
        internal System.Windows.Forms.Label label12;
        private System.Windows.Forms.PictureBox pctInfo;
        private System.Windows.Forms.Label lblPage3bTitle;
        private System.Windows.Forms.PictureBox pctPage3b;
        internal System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox chkInvertSteering;
        internal System.Windows.Forms.Label label10;
        internal System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtSampleDistance;
        private System.Windows.Forms.TextBox txtPulseLength;

        /// <summary>
        /// Container that owns tmrRefresh, so disposing it in Dispose also disposes the timer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructor / Destructor
        public wizGrader(Controller controller)
        {
            // The controls must exist before SetColors and SetWindowSize below touch lblTitle,
            // pnlBackground and the form size.
            InitializeComponent();

            appController = controller;
            // Explicit cast: it throws InvalidCastException when the active navigation is not
            // grader steering, and the form is then not constructed.
            gs = (Mivatix.Nav.GraderSteering)appController.OrNavigation.Main;
            flgCanBasedSteering = gs.Settings.UseCanModule;

            // Now we can apply our custom theme to the form
            this.SetColors();
            this.SetWindowSize();
        }
        #endregion
        #region General Event Handler
        private void wizGrader_Load(object sender, EventArgs e)
        {
            this.SetLabelCulture();
            this.SetButtonImages();

            // NumPages must come first. With pageCount still 0, ActivePage = 1 would clamp to 0,
            // match page and return without showing anything.
            this.NumPages = 3;
            this.ActivePage = 1;
            // Only OK is offered. Edits already written to gs are not undone by any path in this
            // form.
            this.btnCancel.Visible = false;
        }
        /// <summary>
        /// Going below page 1 clamps back to 1, which equals the current page, so the setter
        /// returns without reinitialising. Next on page 3 behaves the same way.
        /// </summary>
        private void btnPrevPage_Click(System.Object sender, System.EventArgs e)
        {
            this.ActivePage -= 1;
        }
        private void btnNextPage_Click(System.Object sender, System.EventArgs e)
        {
            this.ActivePage += 1;
        }
        /// <summary>
        /// Refreshes only the active page. The timer's Enabled state is changed only by InitPage1,
        /// InitPage2 and InitPage3, so it keeps whatever state the last of those left.
        /// </summary>
        private void tmrRefresh_Tick(object sender, EventArgs e)
        {
            switch (this.ActivePage)
            {
                case 1:
                    // Page 1
                    this.UpdatePage1();
                    break;
                case 2:
                    // Page 2 is a fixed display, so no need to refresh
                    break;
                case 3:
                    // Page 3 : Hydraulic settings
                    this.UpdatePage3();
                    break;
                case 4:
                    // Page 4
                    this.UpdatePage4();
                    break;
                default:
                    break;
            }
        }
        #endregion
        #region Page 1
        /// <summary>
        /// Page 1 holds static calibration advice. Its timer runs only with CAN-based steering.
        /// </summary>
        private void InitPage1()
        {
            this.UpdatePage1();

            this.tmrRefresh.Interval = 500;
            this.tmrRefresh.Enabled = this.flgCanBasedSteering;
        }
        private void UpdatePage1()
        {
        }
        #endregion
        #region Page 2
        /// <summary>
        /// Fills page 2 from gs each time the page is entered. With proportional CAN steering, only
        /// the maximum error and inversion stay editable. The minimum error, pulse length and
        /// sample distance boxes are disabled, which also stops their MouseDown keypads.
        /// </summary>
        private void InitPage2()
        {
            this.lblSteeringType.Text = gs.IsCanPropSteering ? Controller.GetResourceString("lblProportional") : Controller.GetResourceString("lblPulse");

            this.txtOffTrackErrorMin.Enabled = !gs.IsCanPropSteering;
            this.txtPulseLength.Enabled = !gs.IsCanPropSteering;
            this.txtSampleDistance.Enabled = !gs.IsCanPropSteering;
            // The settings hold these lengths as one hundredth of the centimetre figure shown,
            // e.g. a stored 0.05 is displayed as "5 cm".
            this.txtOffTrackErrorMin.Text = String.Format("{0} cm", gs.Settings.MinInputError * 100.0f);
            this.txtOffTrackErrorMax.Text = String.Format("{0} cm", gs.Settings.MaxInputError * 100.0f);
            this.txtPulseLength.Text = String.Format("{0} msec", gs.Settings.PulseLength);
            this.txtSampleDistance.Text = String.Format("{0} cm", gs.Settings.SampleDistance * 100.0f);
            this.chkInvertSteering.Checked = gs.InvertSteering;

            this.UpdatePage4();

            this.tmrRefresh.Enabled = true;
            this.tmrRefresh.Interval = 500;
        }
        private void UpdatePage4()
        {
        }
        /// <summary>
        /// The read-only box works as a touch target. It turns green while the keypad is open, and
        /// the keypad is passed the current value in cm with 0 and 10 as the next two arguments.
        /// </summary>
        private void txtRangeMin_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            txtOffTrackErrorMin.BackColor = System.Drawing.Color.FromName("PaleGreen");
            txtOffTrackErrorMin.ForeColor = System.Drawing.Color.FromName("DarkGreen");
            // The keypad result is cast to int, so any fraction is dropped before the conversion
            // back: entering 7 stores 0.07.
            int value = (int)appController.ShowDecimalKeyboard(gs.Settings.MinInputError * 100.0f, 0.0f, 10.0f, 0, false, "cm", Controller.GetResourceString("lblMinimum"));
            gs.Settings.MinInputError = (float)value / 100.0f;
            txtOffTrackErrorMin.Text = string.Format("{0} cm", gs.Settings.MinInputError * 100.0f);
            txtOffTrackErrorMin.BackColor = System.Drawing.Color.FromName("White");
            txtOffTrackErrorMin.ForeColor = System.Drawing.Color.FromName("Black");
        }
        private void txtRangeMax_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            txtOffTrackErrorMax.BackColor = System.Drawing.Color.FromName("PaleGreen");
            txtOffTrackErrorMax.ForeColor = System.Drawing.Color.FromName("DarkGreen");
            // Passes 10 and 100 here. Together with the 0 and 10 of the minimum box, the two
            // ranges meet at 10 cm.
            int value = (int)appController.ShowDecimalKeyboard(gs.Settings.MaxInputError * 100.0f, 10.0f, 100.0f, 0, false, "cm", Controller.GetResourceString("lblMaximum"));
            gs.Settings.MaxInputError = (float)value / 100.0f;
            txtOffTrackErrorMax.Text = string.Format("{0} cm", gs.Settings.MaxInputError * 100.0f);
            txtOffTrackErrorMax.BackColor = System.Drawing.Color.FromName("White");
            txtOffTrackErrorMax.ForeColor = System.Drawing.Color.FromName("Black");
        }
        private void txtSampleDistance_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            txtSampleDistance.BackColor = System.Drawing.Color.FromName("PaleGreen");
            txtSampleDistance.ForeColor = System.Drawing.Color.FromName("DarkGreen");
            // Same pattern as the error boxes, with 0 and 200 passed as the range.
            int value = (int)appController.ShowDecimalKeyboard(gs.Settings.SampleDistance * 100, 0, 200, 0, false, "cm", Controller.GetResourceString("lblDistance"));
            gs.Settings.SampleDistance = (float)value / 100.0f;
            // Shows the keypad value itself (e.g. 35 cm, stored as 0.35) rather than reformatting
            // the stored float.
            txtSampleDistance.Text = String.Format("{0} cm", value);
            txtSampleDistance.BackColor = System.Drawing.Color.FromName("White");
            txtSampleDistance.ForeColor = System.Drawing.Color.FromName("Black");
        }
        /// <summary>
        /// Offers pulse lengths from a fixed list in a picker instead of a free keypad.
        /// </summary>
        private void txtPulseLength_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            int i = 0;
            int value = 100;
            string[] items = new string[20];
            int index;
            // Builds "100", "200", … "2000". The loop stops once value reaches 2100, after exactly
            // 20 entries, which fills the 20-slot array.
            do
            {
                items[i] = value.ToString();
                value = value + 100;
                i += 1;
            } while (!(value > 2000));
            // IndexOf returns -1 when the stored length is not one of these strings, e.g. 150, and
            // that -1 is passed to the picker as it is.
            index = Array.IndexOf(items, gs.Settings.PulseLength.ToString());

            ObroRix.Forms.frmNumeric frmNum = new ObroRix.Forms.frmNumeric(items, index, "msec");
            frmNum.Theme = appController.ActiveTheme;
            frmNum.ShowDialog();

            // The picker's ListValue is parsed and written back as soon as the dialog closes,
            // without checking how it was closed.
            gs.Settings.PulseLength = int.Parse(frmNum.ListValue);
            txtPulseLength.Text = String.Format("{0} msec", gs.Settings.PulseLength);
        }
        /// <summary>
        /// Takes the new state from gs.InvertSteering rather than from the box, then sets Checked
        /// to match, so the button face follows the stored flag.
        /// </summary>
        private void chkInvertSteering_Click(object sender, System.EventArgs e)
        {
            bool val = gs.InvertSteering;
            val = !val;
            gs.InvertSteering = val;
            chkInvertSteering.Checked = val;
        }
        /// <summary>
        /// With Appearance.Button there is no tick mark, so a checked box is shown by the
        /// preferences image and an unchecked one by no image.
        /// </summary>
        private void chkInvertSteering_CheckedChanged(object sender, System.EventArgs e)
        {
            chkInvertSteering.Image = chkInvertSteering.Checked ? (Image)Controller.GetResourceBitmap("preferences.png") : null;
        }

        #endregion
        #region Page 3
        /// <summary>
        /// Returns true when the PWM panel (pnlPage3) should be shown, and false for the message
        /// panel.
        /// </summary>
        private bool InitPage3()
        {
            if (this.flgCanBasedSteering)
            {
                // Only the min controls depend on proportional steering. The max buttons stay
                // enabled either way, and disabled buttons are greyed with DimGray instead of
                // Maroon.
                this.btnLeftMinUp.Enabled = this.gs.IsCanPropSteering;
                this.btnLeftMinDown.Enabled = this.gs.IsCanPropSteering;
                this.btnLeftMinTest.Enabled = this.gs.IsCanPropSteering;
                this.btnLeftMinUp.BackColor = this.gs.IsCanPropSteering ? System.Drawing.Color.FromName("Maroon") : System.Drawing.Color.FromName("DimGray");
                this.btnLeftMinDown.BackColor = this.btnLeftMinUp.BackColor;
                this.btnLeftMinTest.BackColor = this.btnLeftMinUp.BackColor;
                this.btnRightMinUp.Enabled = this.gs.IsCanPropSteering;
                this.btnRightMinDown.Enabled = this.gs.IsCanPropSteering;
                this.btnRightMinTest.Enabled = this.gs.IsCanPropSteering;
                this.btnRightMinUp.BackColor = this.gs.IsCanPropSteering ? System.Drawing.Color.FromName("Maroon") : System.Drawing.Color.FromName("DimGray");
                this.btnRightMinDown.BackColor = this.btnRightMinUp.BackColor;
                this.btnRightMinTest.BackColor = this.btnRightMinUp.BackColor;
                this.lblSensorRate2.Visible = false;

                this.tmrRefresh.Enabled = true;
                this.tmrRefresh.Interval = 500;

                // Fills the labels now rather than waiting for the first tick.
                UpdatePage3();
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Runs on each tick, so the labels follow the PWM buttons. Without proportional steering,
        /// the min labels read 0% and the max labels keep their previous text.
        /// </summary>
        private void UpdatePage3()
        {
            if (this.gs.IsCanPropSteering)
            {
                this.lblLeftMin.Text = string.Format("{0}%", gs.PwmLeftMin);
                this.lblLeftMax.Text = string.Format("{0}%", gs.PwmLeftMax);
                this.lblRightMin.Text = string.Format("{0}%", gs.PwmRightMin);
                this.lblRightMax.Text = string.Format("{0}%", gs.PwmRightMax);
            }
            else
            {
                this.lblLeftMin.Text = "0%";
                this.lblRightMin.Text = "0%";
            }
        }
        /// <summary>
        /// Prefix ++ writes the incremented value to gs first, then the result is clamped so min
        /// stays at least 5 below max. For example, with min 40 and max 45, ++ gives 41 and
        /// Math.Min(41, 40) writes 40 back.
        /// </summary>
        private void btnLeftMinUp_Click(object sender, System.EventArgs e)
        {
            gs.PwmLeftMin = Math.Min(++gs.PwmLeftMin, gs.PwmLeftMax - 5);
        }
        private void btnLeftMinDown_Click(object sender, System.EventArgs e)
        {
            // Floors at 0: a min of 0 becomes -1 for a moment, then 0 again.
            gs.PwmLeftMin = Math.Max(--gs.PwmLeftMin, 0);
        }
        private void btnLeftMaxUp_Click(object sender, System.EventArgs e)
        {
            // Caps at 100 percent.
            gs.PwmLeftMax = Math.Min(++gs.PwmLeftMax, 100);
        }
        private void btnLeftMaxDown_Click(object sender, System.EventArgs e)
        {
            // Keeps max at least 5 above min. With max 50 and min 45, -- gives 49 and Math.Max(49,
            // 50) restores 50.
            gs.PwmLeftMax = Math.Max(--gs.PwmLeftMax, gs.PwmLeftMin + 5);
        }
        /// <summary>
        /// Same rules as the left side: right min goes up to right max minus 5 and down to 0, and
        /// right max stays between right min plus 5 and 100.
        /// </summary>
        private void btnRightMinUp_Click(object sender, System.EventArgs e)
        {
            gs.PwmRightMin = Math.Min(++gs.PwmRightMin, gs.PwmRightMax - 5);
        }
        private void btnRightMinDown_Click(object sender, System.EventArgs e)
        {
            gs.PwmRightMin = Math.Max(--gs.PwmRightMin, 0);
        }
        private void btnRightMaxUp_Click(object sender, System.EventArgs e)
        {
            gs.PwmRightMax = Math.Min(++gs.PwmRightMax, 100);
        }
        private void btnRightMaxDown_Click(object sender, System.EventArgs e)
        {
            gs.PwmRightMax = Math.Max(--gs.PwmRightMax, gs.PwmRightMin + 5);
        }
        /// <summary>
        /// Test buttons drive an output only while pressed. MouseDown sends the chosen left PWM
        /// with right at 0, and MouseUp sends 0 on both sides.
        /// </summary>
        private void btnLeftMinTest_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            SteeringTest(gs.PwmLeftMin, 0);
        }
        private void btnLeftMinTest_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            SteeringTest(0, 0);
        }
        private void btnLeftMaxTest_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            SteeringTest(gs.PwmLeftMax, 0);
        }
        private void btnLeftMaxTest_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            SteeringTest(0, 0);
        }
        /// <summary>
        /// Right-side tests put the value on the second argument and 0 on the left.
        /// </summary>
        private void btnRightMinTest_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            SteeringTest(0, gs.PwmRightMin);
        }
        private void btnRightMinTest_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            SteeringTest(0, 0);
        }
        private void btnRightMaxTest_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            SteeringTest(0, gs.PwmRightMax);
        }
        private void btnRightMaxTest_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            SteeringTest(0, 0);
        }
        /// <summary>
        /// Writes the left value to Output1 and the right value to Output3 of gs.myINC.mySTU, then
        /// sends the command built by OutputCommandS0. Both values must be set before Send for the
        /// command to carry them.
        /// </summary>
        private void SteeringTest(int pwmLeft, int pwmRight)
        {
            gs.myINC.mySTU.Output1 = pwmLeft;
            gs.myINC.mySTU.Output3 = pwmRight;
            gs.myINC.Send(gs.myINC.mySTU.OutputCommandS0());
        }
        #endregion

        #region Apply Custom Theme
        /// <summary>
        /// Overrides the designer colours of the form, title bar and page background according to
        /// the controller's active theme.
        /// </summary>
        private void SetColors()
        {
            switch (appController.ActiveTheme)
            {
                case Mivatix.Common.InterfaceTheme.Blue:
                    this.BackColor = System.Drawing.Color.FromName("SteelBlue");
                    this.lblTitle.BackColor = System.Drawing.Color.FromName("LightSteelBlue");
                    this.pnlBackground.BackColor = System.Drawing.Color.FromName("WhiteSmoke");
                    break;
                case Mivatix.Common.InterfaceTheme.Red:
                    this.BackColor = System.Drawing.Color.FromName("Red");
                    this.lblTitle.BackColor = System.Drawing.Color.FromName("MistyRose");
                    this.pnlBackground.BackColor = System.Drawing.Color.FromName("SeaShell");
                    break;
                case Mivatix.Common.InterfaceTheme.Green:
                    this.BackColor = System.Drawing.Color.FromName("Green");
                    this.lblTitle.BackColor = System.Drawing.Color.FromName("DarkSeaGreen");
                    this.pnlBackground.BackColor = System.Drawing.Color.FromName("Honeydew");
                    break;
                // Any other theme gets the orange set, which matches the designer defaults.
                default:
                    this.BackColor = System.Drawing.Color.FromName("Orange");
                    this.lblTitle.BackColor = System.Drawing.Color.FromName("Moccasin");
                    this.pnlBackground.BackColor = System.Drawing.Color.FromName("SeaShell");
                    break;
            }
        }
        /// <summary>
        /// Screens wider than 1024 get a fixed base of 1024×768 or 800×600, chosen by
        /// HighResDisplay. Narrower screens use their own size. 50 px is then taken off each
        /// dimension: 800×600 gives 750×550, the designer ClientSize, and a 1024×768 screen (not
        /// wider than 1024) gives 974×718.
        /// </summary>
        private void SetWindowSize()
        {
            int w, h;
            System.Drawing.Rectangle rect = Screen.GetBounds(this);

            if (rect.Width > 1024)
            {
                w = this.appController.HighResDisplay ? 1024 : 800;
                h = this.appController.HighResDisplay ? 768 : 600;
            }
            else
            {
                w = rect.Width;
                h = rect.Height;
            }

            this.Width = w - 50;
            this.Height = h - 50;
        }
        /// <summary>
        /// Replaces placeholder text with resource strings, and both hydraulics titles use the same
        /// key. label2, label5, label8, label9, label11 and label13 keep their designer text.
        /// </summary>
        private void SetLabelCulture()
        {
            this.lblTitle.Text = Controller.GetResourceString("lblGraderSteeringSetup");
            this.lblPage1Title.Text = Controller.GetResourceString("lblImportant");
            this.lblPage3Title.Text = Controller.GetResourceString("lblHydraulics");
            this.lblPage3bTitle.Text = Controller.GetResourceString("lblHydraulics");
            this.lblPage4Title.Text = Controller.GetResourceString("lblConfiguration");

            this.label1.Text = Controller.GetResourceString("lblRight");
            this.label3.Text = Controller.GetResourceString("lblLeft");
            this.label4.Text = Controller.GetResourceString("lblSteeringType") + ":";
            this.label6.Text = Controller.GetResourceString("lblInvertSteering");
            this.label7.Text = Controller.GetResourceString("lblPulseLength") + ":";
            this.label10.Text = Controller.GetResourceString("lblPulseDistance") + ":";
            this.lblMessage1.Text = Controller.GetResourceString("msgCalibrateOnOpenField");
            this.lblMessage2.Text = Controller.GetResourceString("msgCalibrateWhileDriving");
            this.lblMessage3.Text = Controller.GetResourceString("msgCalibrateOperatingTemperature");
            this.lblMessage4.Text = Controller.GetResourceString("msgCalibrateEngineRpm");

            this.label12.Text = Controller.GetResourceString("msgNoSettingsAvailable");
        }
        /// <summary>
        /// The left test buttons share one image and the right test buttons another.
        /// </summary>
        private void SetButtonImages()
        {
            this.btnOK.Image = Controller.GetResourceBitmap("pConfirm.png");
            this.btnCancel.Image = Controller.GetResourceBitmap("pCancel.png");
            this.btnPrevPage.Image = Controller.GetResourceBitmap("pBack.png");
            this.btnNextPage.Image = Controller.GetResourceBitmap("pNext.png");

            this.pctPage1.Image = Controller.GetResourceBitmap("0032.png");
            this.pctPage3.Image = Controller.GetResourceBitmap("pSetting.png");
            this.pctPage3b.Image = Controller.GetResourceBitmap("pSetting.png");
            this.pctPage4.Image = Controller.GetResourceBitmap("pSetting.png");

            this.btnLeftMinUp.Image = Controller.GetResourceBitmap("pUp.png");
            this.btnLeftMaxUp.Image = Controller.GetResourceBitmap("pUp.png");
            this.btnRightMinUp.Image = Controller.GetResourceBitmap("pUp.png");
            this.btnRightMaxUp.Image = Controller.GetResourceBitmap("pUp.png");
            this.btnLeftMinDown.Image = Controller.GetResourceBitmap("pDown.png");
            this.btnLeftMaxDown.Image = Controller.GetResourceBitmap("pDown.png");
            this.btnRightMinDown.Image = Controller.GetResourceBitmap("pDown.png");
            this.btnRightMaxDown.Image = Controller.GetResourceBitmap("pDown.png");
            this.btnLeftMinTest.Image = Controller.GetResourceBitmap("0049.png");
            this.btnLeftMaxTest.Image = Controller.GetResourceBitmap("0049.png");
            this.btnRightMinTest.Image = Controller.GetResourceBitmap("0050.png");
            this.btnRightMaxTest.Image = Controller.GetResourceBitmap("0050.png");

            this.pctBullet1.Image = Controller.GetResourceBitmap("0056.png");
            this.pctBullet2.Image = Controller.GetResourceBitmap("0056.png");
            this.pctBullet3.Image = Controller.GetResourceBitmap("0056.png");
            this.pctBullet4.Image = Controller.GetResourceBitmap("0056.png");

            this.pctInfo.Image = Controller.GetResourceBitmap("0084.png");
        }
        #endregion

        #region SwitchPanels

        /// <summary>
        /// Hides all four page panels, including the alternative page 3 panel, so only the one
        /// passed to ShowPanel ends up visible.
        /// </summary>
        private void HidePanels()
        {
            this.pnlPage1.Visible = false;
            this.pnlPage3.Visible = false;
            this.pnlPage3b.Visible = false;
            this.pnlPage2.Visible = false;
        }
        /// <summary>
        /// The designer places the page panels small and scattered. This moves the chosen one to
        /// the top-left of pnlBackground and sizes it to fill it. Every call here passes false, so
        /// the page browser shows whenever there is more than one page.
        /// </summary>
        private void ShowPanel(Control panel, bool hidePageBrowser)
        {
            panel.Left = 0;
            panel.Top = 0;
            panel.Width = pnlBackground.Width;
            panel.Height = pnlBackground.Height;
            panel.Visible = true;
            this.btnNextPage.Visible = !hidePageBrowser && this.NumPages > 1;
            this.btnPrevPage.Visible = !hidePageBrowser && this.NumPages > 1;
            this.lblPage.Visible = !hidePageBrowser && this.NumPages > 1;
        }

        #endregion
        #region Properties

        private int NumPages
        {
            get { return pageCount; }
            set
            {
                pageCount = value;
                // With one page or none, the browser is hidden. Otherwise only the text is reset
                // to page 1; visibility is left to ShowPanel.
                if (pageCount <= 1)
                {
                    this.btnPrevPage.Visible = false;
                    this.btnNextPage.Visible = false;
                    this.lblPage.Visible = false;
                }
                else
                    this.lblPage.Text = string.Format("1 / {0}", pageCount);
            }
        }
        /// <summary>
        /// Clamps the request to 1..pageCount, so 4 on a three-page wizard becomes 3. Selecting the
        /// current page again is ignored, so an Init method runs only on an actual change.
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
                // The old page is hidden before the new one is initialised, so only one panel ends
                // visible.
                this.HidePanels();
                switch (page)
                {
                    case 1:
                        this.InitPage1();
                        this.ShowPanel(pnlPage1, false);
                        break;
                    case 2:
                        this.InitPage2();
                        this.ShowPanel(pnlPage2, false);
                        break;
                    case 3:
                        // InitPage3's result picks the panel: the PWM controls with CAN steering,
                        // otherwise the message panel whose text is set in SetLabelCulture.
                        this.ShowPanel(this.InitPage3() ? this.pnlPage3 : this.pnlPage3b, false);
                        break;
                    default:
                        break;
                }
                // Written after every change. The NumPages setter only ever writes page 1 into
                // this label.
                this.lblPage.Text = string.Format("{0} / {1}", page, pageCount);
            }
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components, among them the refresh timer, are disposed only on an explicit
            // Dispose, not from a finalizer.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlBackground = new System.Windows.Forms.Panel();
            this.pnlPage2 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtSampleDistance = new System.Windows.Forms.TextBox();
            this.txtPulseLength = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.chkInvertSteering = new System.Windows.Forms.CheckBox();
            this.txtOffTrackErrorMax = new System.Windows.Forms.TextBox();
            this.txtOffTrackErrorMin = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblSteeringType = new System.Windows.Forms.Label();
            this.pctPage4 = new System.Windows.Forms.PictureBox();
            this.lblPage4Title = new System.Windows.Forms.Label();
            this.pnlPage1 = new System.Windows.Forms.Panel();
            this.lblPage1Title = new System.Windows.Forms.Label();
            this.lblMessage4 = new System.Windows.Forms.Label();
            this.pctBullet4 = new System.Windows.Forms.PictureBox();
            this.lblMessage3 = new System.Windows.Forms.Label();
            this.pctBullet3 = new System.Windows.Forms.PictureBox();
            this.lblMessage2 = new System.Windows.Forms.Label();
            this.pctBullet2 = new System.Windows.Forms.PictureBox();
            this.lblMessage1 = new System.Windows.Forms.Label();
            this.pctBullet1 = new System.Windows.Forms.PictureBox();
            this.pctPage1 = new System.Windows.Forms.PictureBox();
            this.pnlPage3b = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.pctInfo = new System.Windows.Forms.PictureBox();
            this.lblPage3bTitle = new System.Windows.Forms.Label();
            this.pctPage3b = new System.Windows.Forms.PictureBox();
            this.pnlPage3 = new System.Windows.Forms.Panel();
            this.lblSensorRate2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnRightMaxUp = new System.Windows.Forms.Button();
            this.btnLeftMaxUp = new System.Windows.Forms.Button();
            this.btnRightMinUp = new System.Windows.Forms.Button();
            this.btnLeftMinUp = new System.Windows.Forms.Button();
            this.btnRightMaxDown = new System.Windows.Forms.Button();
            this.btnLeftMaxDown = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.btnRightMinDown = new System.Windows.Forms.Button();
            this.lblRightMax = new System.Windows.Forms.Label();
            this.btnRightMaxTest = new System.Windows.Forms.Button();
            this.btnLeftMaxTest = new System.Windows.Forms.Button();
            this.btnRightMinTest = new System.Windows.Forms.Button();
            this.btnLeftMinTest = new System.Windows.Forms.Button();
            this.btnLeftMinDown = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.lblLeftMax = new System.Windows.Forms.Label();
            this.lblRightMin = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblLeftMin = new System.Windows.Forms.Label();
            this.pctPage3 = new System.Windows.Forms.PictureBox();
            this.lblPage3Title = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnPrevPage = new System.Windows.Forms.Button();
            this.lblPage = new System.Windows.Forms.Label();
            this.btnNextPage = new System.Windows.Forms.Button();
            this.tmrRefresh = new System.Windows.Forms.Timer(this.components);
            this.pnlBackground.SuspendLayout();
            this.pnlPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctPage4)).BeginInit();
            this.pnlPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctBullet4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctBullet3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctBullet2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctBullet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctPage1)).BeginInit();
            this.pnlPage3b.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctPage3b)).BeginInit();
            this.pnlPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctPage3)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBackground
            // 
            this.pnlBackground.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBackground.BackColor = System.Drawing.Color.SeaShell;
            this.pnlBackground.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBackground.Controls.Add(this.pnlPage2);
            this.pnlBackground.Controls.Add(this.pnlPage1);
            this.pnlBackground.Controls.Add(this.pnlPage3b);
            this.pnlBackground.Controls.Add(this.pnlPage3);
            this.pnlBackground.Location = new System.Drawing.Point(12, 64);
            this.pnlBackground.Name = "pnlBackground";
            this.pnlBackground.Size = new System.Drawing.Size(726, 420);
            this.pnlBackground.TabIndex = 0;
            // 
            // pnlPage2
            // 
            this.pnlPage2.Controls.Add(this.label10);
            this.pnlPage2.Controls.Add(this.label7);
            this.pnlPage2.Controls.Add(this.txtSampleDistance);
            this.pnlPage2.Controls.Add(this.txtPulseLength);
            this.pnlPage2.Controls.Add(this.label6);
            this.pnlPage2.Controls.Add(this.chkInvertSteering);
            this.pnlPage2.Controls.Add(this.txtOffTrackErrorMax);
            this.pnlPage2.Controls.Add(this.txtOffTrackErrorMin);
            this.pnlPage2.Controls.Add(this.label9);
            this.pnlPage2.Controls.Add(this.label5);
            this.pnlPage2.Controls.Add(this.label4);
            this.pnlPage2.Controls.Add(this.lblSteeringType);
            this.pnlPage2.Controls.Add(this.pctPage4);
            this.pnlPage2.Controls.Add(this.lblPage4Title);
            this.pnlPage2.Location = new System.Drawing.Point(15, 3);
            this.pnlPage2.Name = "pnlPage2";
            this.pnlPage2.Size = new System.Drawing.Size(370, 387);
            this.pnlPage2.TabIndex = 113;
            // 
            // label10
            // 
            this.label10.AutoEllipsis = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(15, 222);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(268, 32);
            this.label10.TabIndex = 128;
            this.label10.Text = "Sample distance:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            this.label7.AutoEllipsis = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(18, 182);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(268, 32);
            this.label7.TabIndex = 127;
            this.label7.Text = "Pulse length:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSampleDistance
            // 
            this.txtSampleDistance.BackColor = System.Drawing.SystemColors.Window;
            this.txtSampleDistance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSampleDistance.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSampleDistance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSampleDistance.Location = new System.Drawing.Point(313, 225);
            this.txtSampleDistance.Name = "txtSampleDistance";
            this.txtSampleDistance.ReadOnly = true;
            this.txtSampleDistance.Size = new System.Drawing.Size(100, 26);
            this.txtSampleDistance.TabIndex = 126;
            this.txtSampleDistance.Text = "0 cm";
            this.txtSampleDistance.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSampleDistance.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtSampleDistance_MouseDown);
            // 
            // txtPulseLength
            // 
            this.txtPulseLength.BackColor = System.Drawing.SystemColors.Window;
            this.txtPulseLength.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPulseLength.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPulseLength.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPulseLength.Location = new System.Drawing.Point(313, 185);
            this.txtPulseLength.Name = "txtPulseLength";
            this.txtPulseLength.ReadOnly = true;
            this.txtPulseLength.Size = new System.Drawing.Size(100, 26);
            this.txtPulseLength.TabIndex = 125;
            this.txtPulseLength.Text = "0 msec";
            this.txtPulseLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPulseLength.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtPulseLength_MouseDown);
            // 
            // label6
            // 
            this.label6.AutoEllipsis = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(18, 265);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(268, 32);
            this.label6.TabIndex = 124;
            this.label6.Text = "Invert steering:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkInvertSteering
            // 
            this.chkInvertSteering.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkInvertSteering.BackColor = System.Drawing.Color.White;
            this.chkInvertSteering.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkInvertSteering.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold);
            this.chkInvertSteering.ForeColor = System.Drawing.Color.Black;
            this.chkInvertSteering.Location = new System.Drawing.Point(313, 266);
            this.chkInvertSteering.Name = "chkInvertSteering";
            this.chkInvertSteering.Size = new System.Drawing.Size(30, 30);
            this.chkInvertSteering.TabIndex = 123;
            this.chkInvertSteering.UseVisualStyleBackColor = false;
            this.chkInvertSteering.CheckedChanged += new System.EventHandler(this.chkInvertSteering_CheckedChanged);
            this.chkInvertSteering.Click += new System.EventHandler(this.chkInvertSteering_Click);
            // 
            // txtOffTrackErrorMax
            // 
            this.txtOffTrackErrorMax.BackColor = System.Drawing.SystemColors.Window;
            this.txtOffTrackErrorMax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOffTrackErrorMax.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOffTrackErrorMax.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtOffTrackErrorMax.Location = new System.Drawing.Point(313, 105);
            this.txtOffTrackErrorMax.Name = "txtOffTrackErrorMax";
            this.txtOffTrackErrorMax.ReadOnly = true;
            this.txtOffTrackErrorMax.Size = new System.Drawing.Size(100, 26);
            this.txtOffTrackErrorMax.TabIndex = 121;
            this.txtOffTrackErrorMax.Text = "0 cm";
            this.txtOffTrackErrorMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtOffTrackErrorMax.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtRangeMax_MouseDown);
            // 
            // txtOffTrackErrorMin
            // 
            this.txtOffTrackErrorMin.BackColor = System.Drawing.SystemColors.Window;
            this.txtOffTrackErrorMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOffTrackErrorMin.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOffTrackErrorMin.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtOffTrackErrorMin.Location = new System.Drawing.Point(313, 145);
            this.txtOffTrackErrorMin.Name = "txtOffTrackErrorMin";
            this.txtOffTrackErrorMin.ReadOnly = true;
            this.txtOffTrackErrorMin.Size = new System.Drawing.Size(100, 26);
            this.txtOffTrackErrorMin.TabIndex = 122;
            this.txtOffTrackErrorMin.Text = "0 cm";
            this.txtOffTrackErrorMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtOffTrackErrorMin.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtRangeMin_MouseDown);
            // 
            // label9
            // 
            this.label9.AutoEllipsis = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(18, 102);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(268, 32);
            this.label9.TabIndex = 120;
            this.label9.Text = "Max. error:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.AutoEllipsis = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(18, 142);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(268, 32);
            this.label5.TabIndex = 120;
            this.label5.Text = "Min. error:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.AutoEllipsis = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(18, 62);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(268, 32);
            this.label4.TabIndex = 114;
            this.label4.Text = "Steering Type:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSteeringType
            // 
            this.lblSteeringType.BackColor = System.Drawing.Color.Transparent;
            this.lblSteeringType.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSteeringType.ForeColor = System.Drawing.Color.Black;
            this.lblSteeringType.Location = new System.Drawing.Point(313, 62);
            this.lblSteeringType.Name = "lblSteeringType";
            this.lblSteeringType.Size = new System.Drawing.Size(195, 32);
            this.lblSteeringType.TabIndex = 112;
            this.lblSteeringType.Text = "pulse steering";
            this.lblSteeringType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pctPage4
            // 
            this.pctPage4.Location = new System.Drawing.Point(12, 11);
            this.pctPage4.Name = "pctPage4";
            this.pctPage4.Size = new System.Drawing.Size(32, 32);
            this.pctPage4.TabIndex = 110;
            this.pctPage4.TabStop = false;
            // 
            // lblPage4Title
            // 
            this.lblPage4Title.AutoEllipsis = true;
            this.lblPage4Title.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPage4Title.Location = new System.Drawing.Point(50, 11);
            this.lblPage4Title.Name = "lblPage4Title";
            this.lblPage4Title.Size = new System.Drawing.Size(236, 32);
            this.lblPage4Title.TabIndex = 109;
            this.lblPage4Title.Text = "Steering Settings";
            this.lblPage4Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlPage1
            // 
            this.pnlPage1.Controls.Add(this.lblPage1Title);
            this.pnlPage1.Controls.Add(this.lblMessage4);
            this.pnlPage1.Controls.Add(this.pctBullet4);
            this.pnlPage1.Controls.Add(this.lblMessage3);
            this.pnlPage1.Controls.Add(this.pctBullet3);
            this.pnlPage1.Controls.Add(this.lblMessage2);
            this.pnlPage1.Controls.Add(this.pctBullet2);
            this.pnlPage1.Controls.Add(this.lblMessage1);
            this.pnlPage1.Controls.Add(this.pctBullet1);
            this.pnlPage1.Controls.Add(this.pctPage1);
            this.pnlPage1.Location = new System.Drawing.Point(3, 277);
            this.pnlPage1.Name = "pnlPage1";
            this.pnlPage1.Size = new System.Drawing.Size(90, 112);
            this.pnlPage1.TabIndex = 116;
            // 
            // lblPage1Title
            // 
            this.lblPage1Title.AutoEllipsis = true;
            this.lblPage1Title.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPage1Title.Location = new System.Drawing.Point(50, 11);
            this.lblPage1Title.Name = "lblPage1Title";
            this.lblPage1Title.Size = new System.Drawing.Size(236, 32);
            this.lblPage1Title.TabIndex = 117;
            this.lblPage1Title.Text = "Info";
            this.lblPage1Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMessage4
            // 
            this.lblMessage4.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage4.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage4.ForeColor = System.Drawing.Color.Black;
            this.lblMessage4.Location = new System.Drawing.Point(123, 229);
            this.lblMessage4.Name = "lblMessage4";
            this.lblMessage4.Size = new System.Drawing.Size(485, 40);
            this.lblMessage4.TabIndex = 136;
            this.lblMessage4.Text = "Message 4";
            this.lblMessage4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pctBullet4
            // 
            this.pctBullet4.Location = new System.Drawing.Point(85, 233);
            this.pctBullet4.Name = "pctBullet4";
            this.pctBullet4.Size = new System.Drawing.Size(32, 32);
            this.pctBullet4.TabIndex = 118;
            this.pctBullet4.TabStop = false;
            // 
            // lblMessage3
            // 
            this.lblMessage3.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage3.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage3.ForeColor = System.Drawing.Color.Black;
            this.lblMessage3.Location = new System.Drawing.Point(123, 177);
            this.lblMessage3.Name = "lblMessage3";
            this.lblMessage3.Size = new System.Drawing.Size(485, 40);
            this.lblMessage3.TabIndex = 136;
            this.lblMessage3.Text = "Message 3";
            this.lblMessage3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pctBullet3
            // 
            this.pctBullet3.Location = new System.Drawing.Point(85, 181);
            this.pctBullet3.Name = "pctBullet3";
            this.pctBullet3.Size = new System.Drawing.Size(32, 32);
            this.pctBullet3.TabIndex = 118;
            this.pctBullet3.TabStop = false;
            // 
            // lblMessage2
            // 
            this.lblMessage2.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage2.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage2.ForeColor = System.Drawing.Color.Black;
            this.lblMessage2.Location = new System.Drawing.Point(123, 125);
            this.lblMessage2.Name = "lblMessage2";
            this.lblMessage2.Size = new System.Drawing.Size(485, 40);
            this.lblMessage2.TabIndex = 136;
            this.lblMessage2.Text = "Message 2";
            this.lblMessage2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pctBullet2
            // 
            this.pctBullet2.Location = new System.Drawing.Point(85, 129);
            this.pctBullet2.Name = "pctBullet2";
            this.pctBullet2.Size = new System.Drawing.Size(32, 32);
            this.pctBullet2.TabIndex = 118;
            this.pctBullet2.TabStop = false;
            // 
            // lblMessage1
            // 
            this.lblMessage1.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage1.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage1.ForeColor = System.Drawing.Color.Black;
            this.lblMessage1.Location = new System.Drawing.Point(123, 73);
            this.lblMessage1.Name = "lblMessage1";
            this.lblMessage1.Size = new System.Drawing.Size(485, 40);
            this.lblMessage1.TabIndex = 136;
            this.lblMessage1.Text = "Message 1";
            this.lblMessage1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pctBullet1
            // 
            this.pctBullet1.Location = new System.Drawing.Point(85, 77);
            this.pctBullet1.Name = "pctBullet1";
            this.pctBullet1.Size = new System.Drawing.Size(32, 32);
            this.pctBullet1.TabIndex = 118;
            this.pctBullet1.TabStop = false;
            // 
            // pctPage1
            // 
            this.pctPage1.Location = new System.Drawing.Point(12, 11);
            this.pctPage1.Name = "pctPage1";
            this.pctPage1.Size = new System.Drawing.Size(32, 32);
            this.pctPage1.TabIndex = 118;
            this.pctPage1.TabStop = false;
            // 
            // pnlPage3b
            // 
            this.pnlPage3b.Controls.Add(this.label12);
            this.pnlPage3b.Controls.Add(this.pctInfo);
            this.pnlPage3b.Controls.Add(this.lblPage3bTitle);
            this.pnlPage3b.Controls.Add(this.pctPage3b);
            this.pnlPage3b.Location = new System.Drawing.Point(391, 277);
            this.pnlPage3b.Name = "pnlPage3b";
            this.pnlPage3b.Size = new System.Drawing.Size(78, 113);
            this.pnlPage3b.TabIndex = 117;
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(123, 73);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(485, 40);
            this.label12.TabIndex = 136;
            this.label12.Text = "Message";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pctInfo
            // 
            this.pctInfo.Location = new System.Drawing.Point(85, 77);
            this.pctInfo.Name = "pctInfo";
            this.pctInfo.Size = new System.Drawing.Size(32, 32);
            this.pctInfo.TabIndex = 118;
            this.pctInfo.TabStop = false;
            // 
            // lblPage3bTitle
            // 
            this.lblPage3bTitle.AutoEllipsis = true;
            this.lblPage3bTitle.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPage3bTitle.Location = new System.Drawing.Point(51, 11);
            this.lblPage3bTitle.Name = "lblPage3bTitle";
            this.lblPage3bTitle.Size = new System.Drawing.Size(236, 32);
            this.lblPage3bTitle.TabIndex = 109;
            this.lblPage3bTitle.Text = "Hydraulics";
            this.lblPage3bTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pctPage3b
            // 
            this.pctPage3b.Location = new System.Drawing.Point(12, 11);
            this.pctPage3b.Name = "pctPage3b";
            this.pctPage3b.Size = new System.Drawing.Size(32, 32);
            this.pctPage3b.TabIndex = 110;
            this.pctPage3b.TabStop = false;
            // 
            // pnlPage3
            // 
            this.pnlPage3.Controls.Add(this.lblSensorRate2);
            this.pnlPage3.Controls.Add(this.label1);
            this.pnlPage3.Controls.Add(this.label3);
            this.pnlPage3.Controls.Add(this.btnRightMaxUp);
            this.pnlPage3.Controls.Add(this.btnLeftMaxUp);
            this.pnlPage3.Controls.Add(this.btnRightMinUp);
            this.pnlPage3.Controls.Add(this.btnLeftMinUp);
            this.pnlPage3.Controls.Add(this.btnRightMaxDown);
            this.pnlPage3.Controls.Add(this.btnLeftMaxDown);
            this.pnlPage3.Controls.Add(this.label13);
            this.pnlPage3.Controls.Add(this.label8);
            this.pnlPage3.Controls.Add(this.btnRightMinDown);
            this.pnlPage3.Controls.Add(this.lblRightMax);
            this.pnlPage3.Controls.Add(this.btnRightMaxTest);
            this.pnlPage3.Controls.Add(this.btnLeftMaxTest);
            this.pnlPage3.Controls.Add(this.btnRightMinTest);
            this.pnlPage3.Controls.Add(this.btnLeftMinTest);
            this.pnlPage3.Controls.Add(this.btnLeftMinDown);
            this.pnlPage3.Controls.Add(this.label11);
            this.pnlPage3.Controls.Add(this.lblLeftMax);
            this.pnlPage3.Controls.Add(this.lblRightMin);
            this.pnlPage3.Controls.Add(this.label2);
            this.pnlPage3.Controls.Add(this.lblLeftMin);
            this.pnlPage3.Controls.Add(this.pctPage3);
            this.pnlPage3.Controls.Add(this.lblPage3Title);
            this.pnlPage3.Location = new System.Drawing.Point(99, 277);
            this.pnlPage3.Name = "pnlPage3";
            this.pnlPage3.Size = new System.Drawing.Size(89, 113);
            this.pnlPage3.TabIndex = 113;
            // 
            // lblSensorRate2
            // 
            this.lblSensorRate2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblSensorRate2.BackColor = System.Drawing.Color.Transparent;
            this.lblSensorRate2.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensorRate2.ForeColor = System.Drawing.Color.Black;
            this.lblSensorRate2.Location = new System.Drawing.Point(11, 267);
            this.lblSensorRate2.Name = "lblSensorRate2";
            this.lblSensorRate2.Size = new System.Drawing.Size(122, 30);
            this.lblSensorRate2.TabIndex = 127;
            this.lblSensorRate2.Text = "0,00 V/sec";
            this.lblSensorRate2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.AutoEllipsis = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(141, 52);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(174, 19);
            this.label1.TabIndex = 120;
            this.label1.Text = "Rechts";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label3.AutoEllipsis = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(-176, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(174, 19);
            this.label3.TabIndex = 120;
            this.label3.Text = "Links";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnRightMaxUp
            // 
            this.btnRightMaxUp.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnRightMaxUp.BackColor = System.Drawing.Color.Maroon;
            this.btnRightMaxUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRightMaxUp.ForeColor = System.Drawing.Color.White;
            this.btnRightMaxUp.Location = new System.Drawing.Point(251, 97);
            this.btnRightMaxUp.Name = "btnRightMaxUp";
            this.btnRightMaxUp.Size = new System.Drawing.Size(48, 48);
            this.btnRightMaxUp.TabIndex = 121;
            this.btnRightMaxUp.UseVisualStyleBackColor = false;
            this.btnRightMaxUp.Click += new System.EventHandler(this.btnRightMaxUp_Click);
            // 
            // btnLeftMaxUp
            // 
            this.btnLeftMaxUp.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnLeftMaxUp.BackColor = System.Drawing.Color.Maroon;
            this.btnLeftMaxUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLeftMaxUp.ForeColor = System.Drawing.Color.White;
            this.btnLeftMaxUp.Location = new System.Drawing.Point(-66, 101);
            this.btnLeftMaxUp.Name = "btnLeftMaxUp";
            this.btnLeftMaxUp.Size = new System.Drawing.Size(48, 48);
            this.btnLeftMaxUp.TabIndex = 121;
            this.btnLeftMaxUp.UseVisualStyleBackColor = false;
            this.btnLeftMaxUp.Click += new System.EventHandler(this.btnLeftMaxUp_Click);
            // 
            // btnRightMinUp
            // 
            this.btnRightMinUp.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnRightMinUp.BackColor = System.Drawing.Color.Maroon;
            this.btnRightMinUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRightMinUp.ForeColor = System.Drawing.Color.White;
            this.btnRightMinUp.Location = new System.Drawing.Point(160, 97);
            this.btnRightMinUp.Name = "btnRightMinUp";
            this.btnRightMinUp.Size = new System.Drawing.Size(48, 48);
            this.btnRightMinUp.TabIndex = 121;
            this.btnRightMinUp.UseVisualStyleBackColor = false;
            this.btnRightMinUp.Click += new System.EventHandler(this.btnRightMinUp_Click);
            // 
            // btnLeftMinUp
            // 
            this.btnLeftMinUp.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnLeftMinUp.BackColor = System.Drawing.Color.Maroon;
            this.btnLeftMinUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLeftMinUp.ForeColor = System.Drawing.Color.White;
            this.btnLeftMinUp.Location = new System.Drawing.Point(-157, 101);
            this.btnLeftMinUp.Name = "btnLeftMinUp";
            this.btnLeftMinUp.Size = new System.Drawing.Size(48, 48);
            this.btnLeftMinUp.TabIndex = 121;
            this.btnLeftMinUp.UseVisualStyleBackColor = false;
            this.btnLeftMinUp.Click += new System.EventHandler(this.btnLeftMinUp_Click);
            // 
            // btnRightMaxDown
            // 
            this.btnRightMaxDown.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnRightMaxDown.BackColor = System.Drawing.Color.Maroon;
            this.btnRightMaxDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRightMaxDown.ForeColor = System.Drawing.Color.White;
            this.btnRightMaxDown.Location = new System.Drawing.Point(251, 183);
            this.btnRightMaxDown.Name = "btnRightMaxDown";
            this.btnRightMaxDown.Size = new System.Drawing.Size(48, 48);
            this.btnRightMaxDown.TabIndex = 121;
            this.btnRightMaxDown.UseVisualStyleBackColor = false;
            this.btnRightMaxDown.Click += new System.EventHandler(this.btnRightMaxDown_Click);
            // 
            // btnLeftMaxDown
            // 
            this.btnLeftMaxDown.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnLeftMaxDown.BackColor = System.Drawing.Color.Maroon;
            this.btnLeftMaxDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLeftMaxDown.ForeColor = System.Drawing.Color.White;
            this.btnLeftMaxDown.Location = new System.Drawing.Point(-66, 187);
            this.btnLeftMaxDown.Name = "btnLeftMaxDown";
            this.btnLeftMaxDown.Size = new System.Drawing.Size(48, 48);
            this.btnLeftMaxDown.TabIndex = 121;
            this.btnLeftMaxDown.UseVisualStyleBackColor = false;
            this.btnLeftMaxDown.Click += new System.EventHandler(this.btnLeftMaxDown_Click);
            // 
            // label13
            // 
            this.label13.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Location = new System.Drawing.Point(235, 71);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(80, 23);
            this.label13.TabIndex = 119;
            this.label13.Text = "max.";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(-82, 75);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(80, 23);
            this.label8.TabIndex = 119;
            this.label8.Text = "max.";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnRightMinDown
            // 
            this.btnRightMinDown.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnRightMinDown.BackColor = System.Drawing.Color.Maroon;
            this.btnRightMinDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRightMinDown.ForeColor = System.Drawing.Color.White;
            this.btnRightMinDown.Location = new System.Drawing.Point(160, 183);
            this.btnRightMinDown.Name = "btnRightMinDown";
            this.btnRightMinDown.Size = new System.Drawing.Size(48, 48);
            this.btnRightMinDown.TabIndex = 121;
            this.btnRightMinDown.UseVisualStyleBackColor = false;
            this.btnRightMinDown.Click += new System.EventHandler(this.btnRightMinDown_Click);
            // 
            // lblRightMax
            // 
            this.lblRightMax.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblRightMax.BackColor = System.Drawing.Color.Transparent;
            this.lblRightMax.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRightMax.ForeColor = System.Drawing.Color.Black;
            this.lblRightMax.Location = new System.Drawing.Point(235, 148);
            this.lblRightMax.Name = "lblRightMax";
            this.lblRightMax.Size = new System.Drawing.Size(80, 32);
            this.lblRightMax.TabIndex = 119;
            this.lblRightMax.Text = "0 %";
            this.lblRightMax.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnRightMaxTest
            // 
            this.btnRightMaxTest.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnRightMaxTest.BackColor = System.Drawing.Color.Maroon;
            this.btnRightMaxTest.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRightMaxTest.ForeColor = System.Drawing.Color.White;
            this.btnRightMaxTest.Location = new System.Drawing.Point(251, 259);
            this.btnRightMaxTest.Name = "btnRightMaxTest";
            this.btnRightMaxTest.Size = new System.Drawing.Size(48, 48);
            this.btnRightMaxTest.TabIndex = 121;
            this.btnRightMaxTest.UseVisualStyleBackColor = false;
            this.btnRightMaxTest.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnRightMaxTest_MouseDown);
            this.btnRightMaxTest.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnRightMaxTest_MouseUp);
            // 
            // btnLeftMaxTest
            // 
            this.btnLeftMaxTest.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnLeftMaxTest.BackColor = System.Drawing.Color.Maroon;
            this.btnLeftMaxTest.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLeftMaxTest.ForeColor = System.Drawing.Color.White;
            this.btnLeftMaxTest.Location = new System.Drawing.Point(-66, 259);
            this.btnLeftMaxTest.Name = "btnLeftMaxTest";
            this.btnLeftMaxTest.Size = new System.Drawing.Size(48, 48);
            this.btnLeftMaxTest.TabIndex = 121;
            this.btnLeftMaxTest.UseVisualStyleBackColor = false;
            this.btnLeftMaxTest.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnLeftMaxTest_MouseDown);
            this.btnLeftMaxTest.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnLeftMaxTest_MouseUp);
            // 
            // btnRightMinTest
            // 
            this.btnRightMinTest.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnRightMinTest.BackColor = System.Drawing.Color.Maroon;
            this.btnRightMinTest.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRightMinTest.ForeColor = System.Drawing.Color.White;
            this.btnRightMinTest.Location = new System.Drawing.Point(160, 259);
            this.btnRightMinTest.Name = "btnRightMinTest";
            this.btnRightMinTest.Size = new System.Drawing.Size(48, 48);
            this.btnRightMinTest.TabIndex = 121;
            this.btnRightMinTest.UseVisualStyleBackColor = false;
            this.btnRightMinTest.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnRightMinTest_MouseDown);
            this.btnRightMinTest.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnRightMinTest_MouseUp);
            // 
            // btnLeftMinTest
            // 
            this.btnLeftMinTest.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnLeftMinTest.BackColor = System.Drawing.Color.Maroon;
            this.btnLeftMinTest.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLeftMinTest.ForeColor = System.Drawing.Color.White;
            this.btnLeftMinTest.Location = new System.Drawing.Point(-157, 259);
            this.btnLeftMinTest.Name = "btnLeftMinTest";
            this.btnLeftMinTest.Size = new System.Drawing.Size(48, 48);
            this.btnLeftMinTest.TabIndex = 121;
            this.btnLeftMinTest.UseVisualStyleBackColor = false;
            this.btnLeftMinTest.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnLeftMinTest_MouseDown);
            this.btnLeftMinTest.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnLeftMinTest_MouseUp);
            // 
            // btnLeftMinDown
            // 
            this.btnLeftMinDown.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnLeftMinDown.BackColor = System.Drawing.Color.Maroon;
            this.btnLeftMinDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLeftMinDown.ForeColor = System.Drawing.Color.White;
            this.btnLeftMinDown.Location = new System.Drawing.Point(-157, 187);
            this.btnLeftMinDown.Name = "btnLeftMinDown";
            this.btnLeftMinDown.Size = new System.Drawing.Size(48, 48);
            this.btnLeftMinDown.TabIndex = 121;
            this.btnLeftMinDown.UseVisualStyleBackColor = false;
            this.btnLeftMinDown.Click += new System.EventHandler(this.btnLeftMinDown_Click);
            // 
            // label11
            // 
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(144, 71);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(80, 23);
            this.label11.TabIndex = 119;
            this.label11.Text = "min.";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLeftMax
            // 
            this.lblLeftMax.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblLeftMax.BackColor = System.Drawing.Color.Transparent;
            this.lblLeftMax.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLeftMax.ForeColor = System.Drawing.Color.Black;
            this.lblLeftMax.Location = new System.Drawing.Point(-82, 152);
            this.lblLeftMax.Name = "lblLeftMax";
            this.lblLeftMax.Size = new System.Drawing.Size(80, 32);
            this.lblLeftMax.TabIndex = 119;
            this.lblLeftMax.Text = "0 %";
            this.lblLeftMax.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRightMin
            // 
            this.lblRightMin.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblRightMin.BackColor = System.Drawing.Color.Transparent;
            this.lblRightMin.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRightMin.ForeColor = System.Drawing.Color.Black;
            this.lblRightMin.Location = new System.Drawing.Point(144, 148);
            this.lblRightMin.Name = "lblRightMin";
            this.lblRightMin.Size = new System.Drawing.Size(80, 32);
            this.lblRightMin.TabIndex = 119;
            this.lblRightMin.Text = "0 %";
            this.lblRightMin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(-173, 75);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 23);
            this.label2.TabIndex = 119;
            this.label2.Text = "min.";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLeftMin
            // 
            this.lblLeftMin.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblLeftMin.BackColor = System.Drawing.Color.Transparent;
            this.lblLeftMin.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLeftMin.ForeColor = System.Drawing.Color.Black;
            this.lblLeftMin.Location = new System.Drawing.Point(-173, 152);
            this.lblLeftMin.Name = "lblLeftMin";
            this.lblLeftMin.Size = new System.Drawing.Size(80, 32);
            this.lblLeftMin.TabIndex = 119;
            this.lblLeftMin.Text = "0 %";
            this.lblLeftMin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pctPage3
            // 
            this.pctPage3.Location = new System.Drawing.Point(12, 11);
            this.pctPage3.Name = "pctPage3";
            this.pctPage3.Size = new System.Drawing.Size(32, 32);
            this.pctPage3.TabIndex = 110;
            this.pctPage3.TabStop = false;
            // 
            // lblPage3Title
            // 
            this.lblPage3Title.AutoEllipsis = true;
            this.lblPage3Title.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPage3Title.Location = new System.Drawing.Point(51, 11);
            this.lblPage3Title.Name = "lblPage3Title";
            this.lblPage3Title.Size = new System.Drawing.Size(236, 32);
            this.lblPage3Title.TabIndex = 109;
            this.lblPage3Title.Text = "Hydraulics";
            this.lblPage3Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.AutoEllipsis = true;
            this.lblTitle.BackColor = System.Drawing.Color.Moccasin;
            this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.Black;
            this.lblTitle.Location = new System.Drawing.Point(12, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(726, 52);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "Title";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.BackColor = System.Drawing.Color.Maroon;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(12, 489);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(48, 48);
            this.btnCancel.TabIndex = 82;
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = System.Drawing.Color.Maroon;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(690, 490);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(48, 48);
            this.btnOK.TabIndex = 83;
            this.btnOK.UseVisualStyleBackColor = false;
            // 
            // btnPrevPage
            // 
            this.btnPrevPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnPrevPage.BackColor = System.Drawing.Color.Maroon;
            this.btnPrevPage.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrevPage.ForeColor = System.Drawing.Color.White;
            this.btnPrevPage.Location = new System.Drawing.Point(279, 490);
            this.btnPrevPage.Name = "btnPrevPage";
            this.btnPrevPage.Size = new System.Drawing.Size(48, 48);
            this.btnPrevPage.TabIndex = 82;
            this.btnPrevPage.UseVisualStyleBackColor = false;
            this.btnPrevPage.Click += new System.EventHandler(this.btnPrevPage_Click);
            // 
            // lblPage
            // 
            this.lblPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.lblPage.BackColor = System.Drawing.Color.Transparent;
            this.lblPage.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPage.ForeColor = System.Drawing.Color.Black;
            this.lblPage.Location = new System.Drawing.Point(333, 490);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new System.Drawing.Size(85, 48);
            this.lblPage.TabIndex = 1;
            this.lblPage.Text = "1 / 3";
            this.lblPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnNextPage
            // 
            this.btnNextPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnNextPage.BackColor = System.Drawing.Color.Maroon;
            this.btnNextPage.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNextPage.ForeColor = System.Drawing.Color.White;
            this.btnNextPage.Location = new System.Drawing.Point(424, 490);
            this.btnNextPage.Name = "btnNextPage";
            this.btnNextPage.Size = new System.Drawing.Size(48, 48);
            this.btnNextPage.TabIndex = 82;
            this.btnNextPage.UseVisualStyleBackColor = false;
            this.btnNextPage.Click += new System.EventHandler(this.btnNextPage_Click);
            // 
            // tmrRefresh
            // 
            this.tmrRefresh.Tick += new System.EventHandler(this.tmrRefresh_Tick);
            // 
            // wizGrader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Orange;
            this.ClientSize = new System.Drawing.Size(750, 550);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.pnlBackground);
            this.Controls.Add(this.lblPage);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnNextPage);
            this.Controls.Add(this.btnPrevPage);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "wizGrader";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "wizTemplate";
            this.Load += new System.EventHandler(this.wizGrader_Load);
            this.pnlBackground.ResumeLayout(false);
            this.pnlPage2.ResumeLayout(false);
            this.pnlPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctPage4)).EndInit();
            this.pnlPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctBullet4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctBullet3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctBullet2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctBullet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctPage1)).EndInit();
            this.pnlPage3b.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctPage3b)).EndInit();
            this.pnlPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctPage3)).EndInit();
            this.ResumeLayout(false);

        }




        #endregion
    }
}
