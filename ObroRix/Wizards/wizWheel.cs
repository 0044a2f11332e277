/*
 * Runs a paged calibration of the wheel steering, with live values refreshed every 200 ms. The
 * constructor takes the navigation's main steering as a WheelSteering or an IsobusSteering object,
 * and the handlers branch on that flag. Page 1 stores raw angle-sensor readings as the left,
 * centre and right points and toggles the valve inversion, all in ws's WheelController configs.
 * With ISOBUS only the live value, the steer buttons and centring are shown, and only one page
 * exists. Page 2 steps the minimum valve outputs and drives the valve directly through OrDAC;
 * every page change, OK and closing switch that output off.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Mivatix.Common;
using Mivatix.Nav;

namespace ObroRix.Wizards
{
    /// <summary>
    /// Calibrates the wheel steering of the tractor. Page 1: the steering angle sensor (store the
    /// left, centre and right readings while steering by hand with the two steer buttons, invert
    /// the valve). Page 2: the minimum valve outputs, driven on the I/O board while set. With an
    /// ISOBUS steering unit the angle is the unit's own: page 1 then steers and centres it.
    /// OK saves the machine settings.
    /// </summary>
    public class wizWheel : Form
    {
        private readonly Controller appController;
        private readonly bool flgIsoBusSteering;
        private readonly WheelSteering ws;
        private readonly IsobusSteering ibs;
        /// <summary>
        /// The current page, counted from 1; it is set only through ActivePage, which clamps it.
        /// </summary>
        private int page;

        private Label lblTitle, lblPage, lblSensorVoltage, lblValueLeft, lblValueCenter, lblValueRight, lblLeftOut, lblRightOut;
        private Panel pnlBackground, pnlPage1, pnlPage2;
        private Button btnPrevPage, btnNextPage, btnOK, btnCancel, btnSteerLeft, btnSteerRight, btnValueLeft, btnValueCenter, btnValueRight;
        private CheckBox chkInvertSteering;
        private Timer tmrRefresh;

        public wizWheel(Controller controller, bool isoBusSteering)
        {
            appController = controller;
            flgIsoBusSteering = isoBusSteering;
            if (flgIsoBusSteering)
                ibs = (IsobusSteering)appController.OrNavigation.Main;
            else
                ws = (WheelSteering)appController.OrNavigation.Main;

            InitializeComponent();
            SetColors();
            // Set through the property so that page 1 is shown, the output is switched off and the
            // labels are filled; this needs the controls made by InitializeComponent.
            ActivePage = 1;
        }

        private int ActivePage
        {
            get { return page; }
            set
            {
                // The ISOBUS unit keeps its valve settings itself, so it has one page.
                int count = flgIsoBusSteering ? 1 : 2;
                // Clamped so the page buttons cannot step past the ends: ActivePage++ on page 2 of
                // 2 gives 3, which becomes 2 again.
                page = Math.Max(1, Math.Min(count, value));
                // Switching off here keeps a value driven on page 2 from staying on once another
                // page shows.
                SetSteeringOutput(0f, 0f);
                pnlPage1.Visible = page == 1;
                pnlPage2.Visible = page == 2;
                btnPrevPage.Visible = btnNextPage.Visible = lblPage.Visible = count > 1;
                lblPage.Text = string.Format("{0} / {1}", page, count);
                if (page == 2)
                {
                    lblLeftOut.Text = appController.DisplayNumericValue(ws.WheelController.manifoldCfg.MinLeft, "V", 1);
                    lblRightOut.Text = appController.DisplayNumericValue(ws.WheelController.manifoldCfg.MinRight, "V", 1);
                }
                UpdatePage1();
            }
        }

        private void UpdatePage1()
        {
            if (flgIsoBusSteering)
            {
                lblSensorVoltage.Text = appController.DisplayNumericValue(ibs.EstimatedSteeringValue, "", 2);
                return;
            }
            lblSensorVoltage.Text = appController.DisplayNumericValue(ws.WheelController.RawSensorValue, "V", 2);
            lblValueLeft.Text = appController.DisplayNumericValue(ws.WheelController.sensorCfg.Left, "V", 2);
            lblValueCenter.Text = appController.DisplayNumericValue(ws.WheelController.sensorCfg.Center, "V", 2);
            lblValueRight.Text = appController.DisplayNumericValue(ws.WheelController.sensorCfg.Right, "V", 2);
            chkInvertSteering.Checked = ws.WheelController.manifoldCfg.Inverted;
        }

        private void tmrRefresh_Tick(object sender, EventArgs e)
        {
            // Only page 1 shows live values; the page 2 labels change only when the step buttons
            // are pressed.
            if (page == 1) UpdatePage1();
        }

        /// <summary>
        /// The wheels steer only while the button is held: MouseDown starts the manual override to
        /// the chosen side and MouseUp releases it.
        /// </summary>
        private void btnSteer_MouseDown(object sender, MouseEventArgs e)
        {
            bool left = sender == btnSteerLeft;
            if (flgIsoBusSteering) ibs.ManualOverride(left); else ws.ManualOverride(left);
        }

        private void btnSteer_MouseUp(object sender, MouseEventArgs e)
        {
            if (flgIsoBusSteering) ibs.ManualRelease(); else ws.ManualRelease();
        }

        private void btnValue_Click(object sender, EventArgs e)
        {
            // With ISOBUS only the centre button is visible, and it asks the unit to centre
            // instead of storing a reading.
            if (flgIsoBusSteering)
            {
                // The unit centres on its own sensor.
                if (sender == btnValueCenter) ibs.ManualCenter();
                return;
            }
            // A reading of exactly 0 (no sensor) never overwrites a calibration point.
            float rvdt = ws.WheelController.RawSensorValue;
            if (rvdt == 0) return;
            // Each point is stored as the raw reading, and the labels are refreshed at once
            // instead of waiting for the timer.
            if (sender == btnValueLeft) ws.WheelController.sensorCfg.Left = rvdt;
            else if (sender == btnValueCenter) ws.WheelController.sensorCfg.Center = rvdt;
            else ws.WheelController.sensorCfg.Right = rvdt;
            UpdatePage1();
        }

        private void chkInvertSteering_Click(object sender, EventArgs e)
        {
            ws.WheelController.manifoldCfg.Inverted = !ws.WheelController.manifoldCfg.Inverted;
            // AutoCheck is off, so the check box follows the setting here, which fires
            // CheckedChanged and swaps its image.
            chkInvertSteering.Checked = ws.WheelController.manifoldCfg.Inverted;
        }

        private void chkInvertSteering_CheckedChanged(object sender, EventArgs e)
        {
            chkInvertSteering.Image = chkInvertSteering.Checked ? Controller.GetResourceBitmap("preferences.png") : null;
        }

        /// <summary>
        /// Steps a minimum valve output by 0.1 V (kept 2 V below its maximum and above 0) and
        /// drives it on the valve so its effect shows.
        /// </summary>
        private void btnMinOut_Click(object sender, EventArgs e)
        {
            ManifoldSettings m = ws.WheelController.manifoldCfg;
            // The sender tells both side and direction, so one handler serves all four buttons.
            bool left = sender == btnLeftUp || sender == btnLeftDown;
            float step = (sender == btnLeftUp || sender == btnRightUp) ? 0.1f : -0.1f;
            float val = (left ? m.MinLeft : m.MinRight) + step;
            // Example: with MaxLeft at 10 V, stepping up from 7.9 V gives 8.0 V, which is
            // accepted; the next step, to 8.1 V, exceeds 10 − 2 = 8 V and is ignored, as is any
            // step below 0 V.
            if (val < 0f || val > (left ? m.MaxLeft : m.MaxRight) - 2.0f) return;
            if (left) m.MinLeft = val; else m.MinRight = val;
            // The stepped side is driven alone with the other side at 0, so only the new minimum
            // shows on the valve.
            SetSteeringOutput(left ? val : 0f, left ? 0f : val);
            (left ? lblLeftOut : lblRightOut).Text = appController.DisplayNumericValue(val, "V", 1);
        }

        /// <summary>
        /// Drives the valve through the I/O board: the direction output (flipped when inverted)
        /// and the magnitude on the analog output, with the enable output set but not the control loop,
        /// which would drive it back to 0; (0, 0) switches it off.
        /// </summary>
        private void SetSteeringOutput(float outLeft, float outRight)
        {
            if (flgIsoBusSteering) return;
            // The direction comes from whether outLeft is positive, and inversion swaps it.
            // Example: (0, 1.5) without inversion sets the direction output false, the enable
            // output on and the analog output to 1.5.
            bool left = outLeft > 0;
            if (ws.WheelController.manifoldCfg.Inverted) left = !left;
            // With (0, 0) the enable output goes off and the analog output goes to 0.
            appController.OrDAC.DOut(ws.WheelController.enableChannel, outLeft > 0 || outRight > 0);
            appController.OrDAC.DOut(ws.WheelController.leftRightChannel, left);
            appController.OrDAC.AOut(ws.WheelController.outputChannel, outLeft > 0 ? outLeft : outRight);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            SetSteeringOutput(0f, 0f);
            appController.OrSettings.SaveMachineSettings(true);
        }

        private void wizWheel_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This runs for every close, OK and Cancel included, so the timer stops and the valve
            // is switched off whichever way the dialog ends.
            tmrRefresh.Enabled = false;
            SetSteeringOutput(0f, 0f);
        }

        private void SetColors()
        {
            switch (appController.ActiveTheme)
            {
                case InterfaceTheme.Blue: BackColor = Color.SteelBlue; lblTitle.BackColor = Color.LightSteelBlue; pnlBackground.BackColor = Color.WhiteSmoke; break;
                case InterfaceTheme.Red: BackColor = Color.Red; lblTitle.BackColor = Color.MistyRose; pnlBackground.BackColor = Color.SeaShell; break;
                case InterfaceTheme.Green: BackColor = Color.Green; lblTitle.BackColor = Color.DarkSeaGreen; pnlBackground.BackColor = Color.Honeydew; break;
                default: BackColor = Color.Orange; lblTitle.BackColor = Color.Moccasin; pnlBackground.BackColor = Color.SeaShell; break;
            }
        }

        private Button btnLeftUp, btnLeftDown, btnRightUp, btnRightDown;

        /// <summary>
        /// Size is set before anything else because the panel and the bottom buttons are placed
        /// from Width and Height.
        /// </summary>
        private void InitializeComponent()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            Size = appController.HighResDisplay ? new Size(974, 718) : new Size(750, 550);
            lblTitle = new Label { Dock = DockStyle.Top, Height = 40, TextAlign = ContentAlignment.MiddleCenter,
                Font = new Font("Trebuchet MS", 14.25F, FontStyle.Bold), Text = Controller.GetResourceString("lblWheelSteeringSetup") };
            pnlBackground = new Panel { Location = new Point(10, 50), Size = new Size(Width - 20, Height - 125) };
            pnlPage1 = new Panel { Dock = DockStyle.Fill };
            pnlPage2 = new Panel { Dock = DockStyle.Fill };
            pnlBackground.Controls.AddRange(new Control[] { pnlPage1, pnlPage2 });

            // Page 1: sensor calibration
            pnlPage1.Controls.Add(newLabel(Controller.GetResourceString("lblSensorCalibration"), 10, 10, 400));
            lblSensorVoltage = newLabel("", 230, 60, 150);
            lblSensorVoltage.BorderStyle = BorderStyle.FixedSingle;
            btnSteerLeft = newButton("", 120, 50, pnlPage1);
            btnSteerRight = newButton("", 400, 50, pnlPage1);
            btnSteerLeft.Image = Controller.GetResourceBitmap("0049.png");
            btnSteerRight.Image = Controller.GetResourceBitmap("0050.png");
            btnSteerLeft.MouseDown += btnSteer_MouseDown;
            btnSteerRight.MouseDown += btnSteer_MouseDown;
            btnSteerLeft.MouseUp += btnSteer_MouseUp;
            btnSteerRight.MouseUp += btnSteer_MouseUp;
            btnValueLeft = newButton(Controller.GetResourceString("lblLeft"), 60, 140, pnlPage1);
            btnValueCenter = newButton(Controller.GetResourceString("lblMidPoint"), 230, 140, pnlPage1);
            btnValueRight = newButton(Controller.GetResourceString("lblRight"), 400, 140, pnlPage1);
            foreach (Button b in new[] { btnValueLeft, btnValueCenter, btnValueRight })
            {
                b.Width = 150;
                b.Click += btnValue_Click;
            }
            lblValueLeft = newLabel("", 60, 200, 150);
            lblValueCenter = newLabel("", 230, 200, 150);
            lblValueRight = newLabel("", 400, 200, 150);
            chkInvertSteering = new CheckBox { Location = new Point(60, 250), Size = new Size(48, 48), Appearance = Appearance.Button,
                BackColor = Color.White, FlatStyle = FlatStyle.Flat, AutoCheck = false };
            chkInvertSteering.Click += chkInvertSteering_Click;
            chkInvertSteering.CheckedChanged += chkInvertSteering_CheckedChanged;
            pnlPage1.Controls.AddRange(new Control[] { lblSensorVoltage, lblValueLeft, lblValueCenter, lblValueRight, chkInvertSteering,
                newLabel(Controller.GetResourceString("lblInvertSteering"), 115, 260, 300) });
            // Only the unit's own angle and the steer/centre buttons apply to ISOBUS steering.
            lblValueLeft.Visible = lblValueCenter.Visible = lblValueRight.Visible = !flgIsoBusSteering;
            btnValueLeft.Visible = btnValueRight.Visible = chkInvertSteering.Visible = !flgIsoBusSteering;

            // Page 2: minimum valve outputs
            pnlPage2.Controls.Add(newLabel(Controller.GetResourceString("lblMinimumOutput"), 10, 10, 400));
            pnlPage2.Controls.Add(newLabel(Controller.GetResourceString("lblLeft"), 60, 60, 150));
            pnlPage2.Controls.Add(newLabel(Controller.GetResourceString("lblRight"), 300, 60, 150));
            btnLeftUp = newButton("", 60, 100, pnlPage2);
            btnLeftDown = newButton("", 60, 210, pnlPage2);
            btnRightUp = newButton("", 300, 100, pnlPage2);
            btnRightDown = newButton("", 300, 210, pnlPage2);
            btnLeftUp.Image = btnRightUp.Image = Controller.GetResourceBitmap("pUp.png");
            btnLeftDown.Image = btnRightDown.Image = Controller.GetResourceBitmap("pDown.png");
            foreach (Button b in new[] { btnLeftUp, btnLeftDown, btnRightUp, btnRightDown })
                b.Click += btnMinOut_Click;
            lblLeftOut = newLabel("", 60, 165, 100);
            lblRightOut = newLabel("", 300, 165, 100);
            pnlPage2.Controls.AddRange(new Control[] { lblLeftOut, lblRightOut });

            // Page browser and OK/Cancel
            int y = Height - 65;
            btnPrevPage = newButton("", 10, y, this);
            btnNextPage = newButton("", 140, y, this);
            lblPage = newLabel("", 75, y + 10, 60);
            btnOK = newButton("", Width - 140, y, this);
            btnCancel = newButton("", Width - 75, y, this);
            btnPrevPage.Image = Controller.GetResourceBitmap("pBack.png");
            btnNextPage.Image = Controller.GetResourceBitmap("pNext.png");
            btnOK.Image = Controller.GetResourceBitmap("pConfirm.png");
            btnCancel.Image = Controller.GetResourceBitmap("pCancel.png");
            btnPrevPage.Click += (s, e) => ActivePage--;
            btnNextPage.Click += (s, e) => ActivePage++;
            btnOK.DialogResult = DialogResult.OK;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnOK.Click += btnOK_Click;
            Controls.AddRange(new Control[] { pnlBackground, lblTitle, lblPage });

            tmrRefresh = new Timer { Interval = 200, Enabled = true };
            tmrRefresh.Tick += tmrRefresh_Tick;
            FormClosing += wizWheel_FormClosing;
        }

        private static Label newLabel(string text, int x, int y, int w)
        {
            return new Label { Location = new Point(x, y), Size = new Size(w, 30), Text = text, TextAlign = ContentAlignment.MiddleCenter,
                BackColor = Color.Transparent, Font = new Font("Trebuchet MS", 11.25F, FontStyle.Bold) };
        }

        private static Button newButton(string text, int x, int y, Control parent)
        {
            Button b = new Button { Location = new Point(x, y), Size = new Size(60, 54), Text = text, BackColor = Color.Maroon,
                ForeColor = Color.White, UseVisualStyleBackColor = false, Font = new Font("Arial", 11.25F, FontStyle.Bold) };
            parent.Controls.Add(b);
            return b;
        }
    }
}
