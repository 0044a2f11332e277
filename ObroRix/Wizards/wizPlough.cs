/*
 * Lets the user move the plough by hand, capture width-sensor readings as calibration points, and
 * watch live sensor and width values refreshed every 200 ms. The constructor takes the
 * navigation's main steering as one of two steering objects, chosen by the CAN flag, and every
 * handler branches on that flag to use the matching one. Local steering turns its two captured
 * readings into the linear coefficients in ps.Settings. CAN steering hands each reading to psc as
 * soon as it is captured. Captured values go straight into the live steering settings, and OK
 * persists the machine settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Mivatix.Common;
using Mivatix.Nav;

namespace ObroRix.Wizards
{
    /// <summary>
    /// Calibrates the width sensor of the plough while it is moved by hand with the contract and
    /// expand buttons. Local (I/O board) steering: the sensor readings at the minimum and maximum
    /// physical width give the straight line width = C * sensor + D (A and B zero). CAN steering:
    /// the left, centre and right readings are written to the steering unit. OK saves the
    /// machine settings.
    /// </summary>
    public class wizPlough : Form
    {
        private readonly Controller appController;
        private readonly bool flgCanBasedSteering;
        private readonly PloughSteering ps;
        private readonly PloughCanSteering psc;
        /// <summary>
        /// These stay NaN until captured, so the coefficients are only computed once both the
        /// minimum and the maximum buttons have been pressed while this form is open.
        /// </summary>
        private float sensorAtMin = float.NaN, sensorAtMax = float.NaN;

        private Label lblTitle, lblSensor, lblWidth, lblStatus;
        private Panel pnlBackground;
        private Button btnContract, btnExpand, btnPoint1, btnPoint2, btnPoint3;
        private CheckBox chkInvertSteering;
        private Timer tmrRefresh;

        public wizPlough(Controller controller, bool canBasedSteering)
        {
            appController = controller;
            flgCanBasedSteering = canBasedSteering;
            // The cast throws InvalidCastException if the main steering is not of the type the
            // flag names; only one of ps and psc is ever set.
            if (flgCanBasedSteering)
                psc = (PloughCanSteering)appController.OrNavigation.Main;
            else
                ps = (PloughSteering)appController.OrNavigation.Main;
            // The controls must exist before SetColors and UpdatePage run, because both write to
            // them.
            InitializeComponent();
            SetColors();
            UpdatePage();
        }

        private float SensorValue
        {
            get { return flgCanBasedSteering ? psc.myINC.mySTU.SensorValue : ps.SensorValue; }
        }

        private void UpdatePage()
        {
            lblSensor.Text = appController.DisplayNumericValue(SensorValue, "V", 2);
            lblWidth.Text = appController.DisplayNumericValue(flgCanBasedSteering ? psc.ActualWidth : ps.ActualWidth, LengthUnit.Meter, LengthUnit.Foot, 2);
            // The check box has AutoCheck off, so this refresh and the click handler are the only
            // ways its state changes.
            chkInvertSteering.Checked = flgCanBasedSteering ? psc.InvertSteering : ps.Settings.Inverted;
        }

        private void btnMove_MouseDown(object sender, MouseEventArgs e)
        {
            // The plough moves only while the button is held: MouseDown starts the manual override
            // in the chosen direction and MouseUp releases it.
            bool contract = sender == btnContract;
            if (flgCanBasedSteering) psc.ManualOverride(contract); else ps.ManualOverride(contract);
        }

        private void btnMove_MouseUp(object sender, MouseEventArgs e)
        {
            if (flgCanBasedSteering) psc.ManualRelease(); else ps.ManualRelease();
        }

        private void btnPoint_Click(object sender, EventArgs e)
        {
            float value = SensorValue;
            // A reading of exactly 0 (no sensor) never becomes a calibration point.
            if (value == 0) return;
            if (flgCanBasedSteering)
            {
                if (sender == btnPoint1) psc.SensorLeft = value;
                else if (sender == btnPoint2) psc.SensorCenter = value;
                else psc.SensorRight = value;
                lblStatus.Text = appController.DisplayNumericValue(value, "V", 2);
                return;
            }

            // Only the minimum and maximum buttons are visible for local steering, so the else
            // branch stores the maximum reading.
            if (sender == btnPoint1) sensorAtMin = value; else sensorAtMax = value;
            // Equal readings would divide by zero, so they leave the coefficients unchanged.
            if (!float.IsNaN(sensorAtMin) && !float.IsNaN(sensorAtMax) && sensorAtMax != sensorAtMin)
            {
                PloughSettings s = ps.Settings;
                s.A = 0;
                s.B = 0;
                // Example: MinWidth 1.0 and MaxWidth 2.0 captured at 1.0 V and 4.0 V give C = 1.0
                // / 3.0 ≈ 0.333 and D = 1.0 − 0.333 ≈ 0.667, so a reading of 4.0 V maps back to
                // 2.0.
                s.C = (s.MaxWidth - s.MinWidth) / (sensorAtMax - sensorAtMin);
                s.D = s.MinWidth - s.C * sensorAtMin;
                lblStatus.Text = string.Format("C = {0:F3}, D = {1:F3}", s.C, s.D);
            }
        }

        private void chkInvertSteering_Click(object sender, EventArgs e)
        {
            if (flgCanBasedSteering) psc.InvertSteering = !psc.InvertSteering; else ps.Settings.Inverted = !ps.Settings.Inverted;
            UpdatePage();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            appController.OrSettings.SaveMachineSettings(true);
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

        private void InitializeComponent()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            Size = appController.HighResDisplay ? new Size(974, 718) : new Size(750, 550);
            lblTitle = new Label { Dock = DockStyle.Top, Height = 40, TextAlign = ContentAlignment.MiddleCenter,
                Font = new Font("Trebuchet MS", 14.25F, FontStyle.Bold), Text = Controller.GetResourceString("lblPloughSteeringSetup") };
            pnlBackground = new Panel { Location = new Point(10, 50), Size = new Size(Width - 20, Height - 125) };
            pnlBackground.Controls.Add(newLabel(Controller.GetResourceString("lblSensorCalibration"), 10, 10, 400));
            btnContract = newButton("><", 60, 50);
            btnExpand = newButton("<>", 420, 50);
            foreach (Button b in new[] { btnContract, btnExpand })
            {
                b.MouseDown += btnMove_MouseDown;
                b.MouseUp += btnMove_MouseUp;
            }
            lblSensor = newLabel("", 140, 60, 130);
            lblWidth = newLabel("", 280, 60, 130);
            lblSensor.BorderStyle = lblWidth.BorderStyle = BorderStyle.FixedSingle;
            // Local steering: minimum and maximum width; CAN steering: left, centre and right.
            btnPoint1 = newButton(Controller.GetResourceString(flgCanBasedSteering ? "lblLeft" : "lblMinimum"), 60, 140);
            btnPoint2 = newButton(Controller.GetResourceString("lblMidPoint"), 240, 140);
            btnPoint3 = newButton(Controller.GetResourceString(flgCanBasedSteering ? "lblRight" : "lblMaximum"), 420, 140);
            btnPoint2.Visible = flgCanBasedSteering;
            foreach (Button b in new[] { btnPoint1, btnPoint2, btnPoint3 })
            {
                b.Width = 150;
                b.Click += btnPoint_Click;
            }
            lblStatus = newLabel("", 60, 205, 510);
            chkInvertSteering = new CheckBox { Location = new Point(60, 250), Size = new Size(48, 48), Appearance = Appearance.Button,
                BackColor = Color.White, FlatStyle = FlatStyle.Flat, AutoCheck = false };
            chkInvertSteering.Click += chkInvertSteering_Click;
            chkInvertSteering.CheckedChanged += (s, e) => chkInvertSteering.Image = chkInvertSteering.Checked ? Controller.GetResourceBitmap("preferences.png") : null;
            pnlBackground.Controls.AddRange(new Control[] { lblSensor, lblWidth, lblStatus, chkInvertSteering,
                newLabel(Controller.GetResourceString("lblInvertSteering"), 115, 260, 300) });

            Button btnOK = new Button { Location = new Point(Width - 140, Height - 65), Size = new Size(60, 54), BackColor = Color.Maroon,
                UseVisualStyleBackColor = false, DialogResult = DialogResult.OK, Image = Controller.GetResourceBitmap("pConfirm.png") };
            Button btnCancel = new Button { Location = new Point(Width - 75, Height - 65), Size = new Size(60, 54), BackColor = Color.Maroon,
                UseVisualStyleBackColor = false, DialogResult = DialogResult.Cancel, Image = Controller.GetResourceBitmap("pCancel.png") };
            btnOK.Click += btnOK_Click;
            Controls.AddRange(new Control[] { pnlBackground, lblTitle, btnOK, btnCancel });

            tmrRefresh = new Timer { Interval = 200, Enabled = true };
            tmrRefresh.Tick += (s, e) => UpdatePage();
            FormClosing += (s, e) => tmrRefresh.Enabled = false;
        }

        private static Label newLabel(string text, int x, int y, int w)
        {
            return new Label { Location = new Point(x, y), Size = new Size(w, 30), Text = text, TextAlign = ContentAlignment.MiddleCenter,
                BackColor = Color.Transparent, Font = new Font("Trebuchet MS", 11.25F, FontStyle.Bold) };
        }

        private Button newButton(string text, int x, int y)
        {
            Button b = new Button { Location = new Point(x, y), Size = new Size(60, 54), Text = text, BackColor = Color.Maroon,
                ForeColor = Color.White, UseVisualStyleBackColor = false, Font = new Font("Arial", 11.25F, FontStyle.Bold) };
            pnlBackground.Controls.Add(b);
            return b;
        }
    }
}
