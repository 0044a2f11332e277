/*
 * Walks the user through a two-step sensor calibration driven by a half-second timer. The
 * constructor picks the sensor of the chosen module. showStep sets the instruction and the buttons
 * for a step from 0 to 4. The next button sends the request for step 1 or 2 and advances the step,
 * and the timer moves on from the waiting steps 1 and 3 once the sensor status allows. Without a
 * ready sensor, imu stays null, the page says it is not available, and no request can be sent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Mivatix.Common;
using Mivatix.Eldavo;

namespace ObroRix.Wizards
{
    /// <summary>
    /// Two-step calibration of the Dynam-IQ sensor of a navigation controller (module 0: the
    /// tractor's TNC, 1: the implement's INC): step 1 with the vehicle standing still, step 2 after
    /// it was turned 180 degrees on the same spot. The sensor reports its progress in its status.
    /// </summary>
    public partial class wizImuCalibration : Form
    {
        private readonly Controller appController;
        /// <summary>
        /// Null when the controller is missing or its sensor is not ready.
        /// </summary>
        private readonly DynamIQ imu;
        private int step;

        public wizImuCalibration(Controller controller, byte module)
        {
            InitializeComponent();
            appController = controller;
            // Module 0 selects the tractor controller, any other value the implement one.
            var navigation = module == 0 ? appController.OrIBS.myTNC : appController.OrIBS.myINC;
            if (navigation != null && navigation.IsImuReady) imu = navigation.myIMU;
            SetColors();
            SetWindowSize();
        }

        private void wizImuCalibration_Load(object sender, EventArgs e)
        {
            lblTitle.Text = @"Dynam-IQ";
            btnOK.Image = Controller.GetResourceBitmap("pConfirm.png");
            btnCancel.Image = Controller.GetResourceBitmap("pCancel.png");
            btnNextPage.Image = Controller.GetResourceBitmap("pNext.png");
            showStep(0);
            tmrUpdate.Start();
        }

        private void btnNextPage_Click(object sender, EventArgs e)
        {
            // step 1 starts standing still, step 2 after the half turn
            send(step == 0 ? DynamIQ.CalibrationType.CalibrateStep1 : DynamIQ.CalibrationType.CalibrateStep2);
            // A click on step 0 moves to step 1, and on step 2 to step 3. The button is hidden on
            // every other step.
            showStep(step + 1);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The button also closes the form with Cancel. An abort request goes out only while
            // the step is 1 or 2.
            if (step > 0 && step < 3) send(DynamIQ.CalibrationType.Abort);
        }

        private void tmrUpdate_Tick(object sender, EventArgs e)
        {
            if (imu == null) return;
            lblStatus.Text = imu.Status.ToString();
            // Each tick shows the status. On step 1, CalibrationWaiting asks the user to turn the
            // vehicle; on step 3, Normal ends the wizard.
            if (step == 1 && imu.Status == DynamIQ.OperatingStatus.CalibrationWaiting) showStep(2);
            else if (step == 3 && imu.Status == DynamIQ.OperatingStatus.Normal) showStep(4);
        }

        private void send(DynamIQ.CalibrationType type)
        {
            // imu is not null here, because both callers need a step reached through the next
            // button, which is shown only when a sensor exists.
            appController.OrIBS.myIsoBus.Send(imu.RequestCalibration(type));
            appController.OrDebug.Write("IMU calibration request: " + type);
        }

        /// <summary>
        /// 0: park on level ground; 1: step 1 running; 2: turn 180 degrees; 3: step 2 running; 4: done.
        /// </summary>
        private void showStep(int value)
        {
            step = value;
            switch (step)
            {
                case 0: lblInstruction.Text = imu == null ? Controller.GetResourceString("lblNotAvailable") : Controller.GetResourceString("msgImuCalibrationStep1"); break;
                case 2: lblInstruction.Text = Controller.GetResourceString("msgImuCalibrationStep2"); break;
                case 4: lblInstruction.Text = Controller.GetResourceString("msgImuCalibrationDone"); break;
                default: lblInstruction.Text = Controller.GetResourceString("msgWaitAMoment"); break;
            }
            // OK is enabled only on step 4, so before then only Cancel can close the dialog.
            btnNextPage.Visible = imu != null && (step == 0 || step == 2);
            btnOK.Enabled = step == 4;
            btnOK.BackColor = btnOK.Enabled ? Color.Maroon : Color.DimGray;
        }

        private void SetColors()
        {
            switch (appController.ActiveTheme)
            {
                case InterfaceTheme.Red: BackColor = Color.Red; lblTitle.BackColor = Color.MistyRose; pnlBackground.BackColor = Color.SeaShell; break;
                case InterfaceTheme.Blue: BackColor = Color.SteelBlue; lblTitle.BackColor = Color.LightSteelBlue; pnlBackground.BackColor = Color.WhiteSmoke; break;
                case InterfaceTheme.Green: BackColor = Color.Green; lblTitle.BackColor = Color.DarkSeaGreen; pnlBackground.BackColor = Color.Honeydew; break;
                default: BackColor = Color.Orange; lblTitle.BackColor = Color.Moccasin; pnlBackground.BackColor = Color.SeaShell; break;
            }
        }

        private void SetWindowSize()
        {
            Rectangle rect = Screen.GetBounds(this);
            // Screens wider than 1024 get a fixed base size and other screens their own size, each
            // less 50 pixels; for example, 1920 wide with HighResDisplay gives 974 by 718.
            Width = (rect.Width > 1024 ? (appController.HighResDisplay ? 1024 : 800) : rect.Width) - 50;
            Height = (rect.Width > 1024 ? (appController.HighResDisplay ? 768 : 600) : rect.Height) - 50;
        }
    }
}
