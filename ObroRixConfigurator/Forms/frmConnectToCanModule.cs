/*
 * Runs one CAN connection check on a BackgroundWorker and shows its progress as four status lines,
 * each a message label with a gear, check or delete icon. The worker's check method writes the
 * message, step, success and done fields, and a 200 ms timer copies them into the controls on the
 * UI thread. Unreached steps whose icons must be cleared at once get them through BeginInvoke
 * instead. The form cannot be closed until done is set: then OK is enabled, or in Scan mode the
 * form closes itself.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Mivatix.Eldavo;
using ObroRix.Configurator.Properties;

namespace ObroRix.Configurator.Forms
{
    public partial class frmConnectToCanModule : Form
    {
        /// <summary>
        /// Opcodes that the CanFunction values map to; worker_DoWork switches on them after the
        /// cast in the constructor.
        /// </summary>
        private const byte OP_TSC = 0;
        private const byte OP_SSSC = 1;
        private const byte OP_OSPSC = 6;
        private const byte OP_Scan = 255;

        /// <summary>
        /// The check a caller asks for; the values are the OP_ constants.
        /// </summary>
        public enum CanFunction : byte
        {
            SteeringController = OP_TSC,
            SideShiftController = OP_SSSC,
            OnlandPloughController = OP_OSPSC,
            Scan = OP_Scan
        }

        /// <summary>
        /// CanFunction stored as its byte so the switch and the Scan tests can compare it with the
        /// OP_ constants.
        /// </summary>
        private readonly byte opMode;
        private readonly Controller appController;
        private readonly BackgroundWorker worker;
        /// <summary>
        /// Written by the background worker and read by the timer on the UI thread; done must be
        /// set last in every LookFor method so the final status is in place before OK is enabled
        /// (worker_RunWorkerCompleted sets it for a check that threw).
        /// </summary>
        private bool done;
        /// <summary>
        /// A step flag means the worker has reached that step. Until then refreshStatus leaves its
        /// icon alone, so it keeps the gear or any delete icon set through BeginInvoke.
        /// </summary>
        private bool step1;
        private bool step2;
        private bool step3;
        private bool step4;
        /// <summary>
        /// Result of each step once its step flag is set: true shows the check icon, false the
        /// delete icon.
        /// </summary>
        private bool success1;
        private bool success2;
        private bool success3;
        private bool success4;
        /// <summary>
        /// Status texts set by the running check method. They stay null until then, so the labels
        /// lose their designer placeholders and show blank at load.
        /// </summary>
        private string message1;
        private string message2;
        private string message3;
        private string message4;

        public frmConnectToCanModule(Controller controller, CanFunction modus)
        {
            InitializeComponent();

            appController = controller;

            opMode = (byte)modus;

            // Scan closes itself when finished, so there is no OK to press.
            if (opMode==OP_Scan)
            {
                btnOK.Visible = false;
            }

            // The checks sleep and wait on CAN hardware, so they run off the UI thread. Their
            // results reach the form only through the fields that the timer polls and through
            // BeginInvoke.
            worker = new BackgroundWorker();

            worker.DoWork += worker_DoWork;
            worker.RunWorkerCompleted += worker_RunWorkerCompleted;
        }

        private void frmConnectToCanModule_Load(object sender, System.EventArgs e)
        {
            // Draws the initial state before the worker has written anything.
            refreshStatus();

            worker.RunWorkerAsync();
        }

        private void frmConnectToCanModule_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Blocks every close, including the title-bar button, until refreshStatus has enabled
            // OK from done.
            e.Cancel = !btnOK.Enabled;
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void tmrUpdate_Tick(object sender, System.EventArgs e)
        {
            refreshStatus();
        }

        private void refreshStatus()
        {
            // Labels trail the worker by at most one timer tick (200 ms).
            lblMessage1.Text = message1;
            lblMessage2.Text = message2;
            lblMessage3.Text = message3;
            lblMessage4.Text = message4;

            if (step1) pctStep1.Image = success1 ? Resources.check : Resources.delete;
            if (step2) pctStep2.Image = success2 ? Resources.check : Resources.delete;
            if (step3) pctStep3.Image = success3 ? Resources.check : Resources.delete;
            if (step4) pctStep4.Image = success4 ? Resources.check : Resources.delete;

            // Must come before the Close below, because FormClosing cancels while OK is disabled.
            // This still works in Scan mode, where OK is hidden but its Enabled state still
            // follows done.
            btnOK.Enabled = done;

            if ((done)&&(opMode==OP_Scan))
            {
                Close();
            }
        }

        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The default branch is reached only for a byte that matches no OP_ constant, such as
            // (CanFunction)2.
            switch (opMode)
            {
                case OP_TSC:
                    LookForTractorSteering();
                    break;
                case OP_SSSC:
                    LookForSideShiftSteering();
                    break;
                case OP_OSPSC:
                    LookForOnlandPloughSteering();
                    break;
                case OP_Scan:
                    LookForAllAvailableDevices();
                    break;
                default:
                    LookForNothing();
                    break;
            }
        }

        /// <summary>
        /// A check that threw never reached its done = true: its error is shown, then the form may
        /// be closed; the steps it did not reach keep their gears.
        /// </summary>
        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show(this, e.Error.Message, Controller.GetResourceString("lblErrorMessage"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                done = true;
            }
        }

        /// <summary>
        /// Scan starts every module that is not already present and waits once. It then reports
        /// tractor navigation, implement navigation and section control as steps 2 to 4, each
        /// judged independently. The diagnostic tool is started but not reported.
        /// </summary>
        private void LookForAllAvailableDevices()
        {
            //
            // (1) initialize CAN communication
            //
            message1 = @"Initialize CAN hardware: " + appController.orSettings.ActiveSystem.CanHardware;
            message2 = @"Initialize Tractor navigation";
            message3 = @"Initialize Implement navigation";
            message4 = @"Initialize Section Controller";
            // Unlike lookForSteering, this calls Initialize even when CAN is already initialized.
            appController.OrCAN.Initialize();
            step1 = true;
            success1 = appController.OrCAN.Initialized;

            if (success1)
            {
                //
                // (2) initialize navigation modules
                //
                if (!appController.OrCAN.HasTractorController)
                {
                    appController.OrCAN.InitializeTractorNavigation();
                }
                if (!appController.OrCAN.HasImplementController)
                {
                    appController.OrCAN.InitializeImplementNavigation();
                }
                //
                // (3) initialize section controller module
                //
                if (!appController.OrCAN.HasSectionController)
                {
                    appController.OrCAN.InitializeSectionController();
                }
                //
                // (3b) initialize the DST module
                //
                if (!appController.OrCAN.HasDiagnosticController)
                {
                    appController.OrCAN.InitializeDiagnosticServiceTool();
                }
                // A single three-second wait after all the starts, so the modules have time to
                // come online before their Online flags are read.
                Thread.Sleep(3000);
                //
                // (4) check tractor navigation module
                //
                step2 = true;
                // A failed step does not stop the next one. Each later step is still checked.
                success2 = appController.OrCAN.myTNC.Online;

                // Posted to the UI thread so the icon changes at once rather than on the next
                // tick; refreshStatus later sets the same image.
                BeginInvoke((MethodInvoker)(() => pctStep2.Image = success2 ? Resources.check : Resources.delete));

                //
                // (5) check implement navigation module
                //
                step3 = true;
                success3 = appController.OrCAN.myINC.Online;

                BeginInvoke((MethodInvoker)(() => pctStep3.Image = success3 ? Resources.check : Resources.delete));

                //
                // (6) check section control module
                //
                step4 = true;
                success4 = appController.OrCAN.mySCU.Online;

                BeginInvoke((MethodInvoker)(() => pctStep4.Image = success4 ? Resources.check : Resources.delete));
            }
            else
            {
                // Steps 2 to 4 keep their flags false here, so refreshStatus never replaces these
                // delete icons.
                BeginInvoke((MethodInvoker)(() => pctStep2.Image = Resources.delete));
                BeginInvoke((MethodInvoker)(() => pctStep3.Image = Resources.delete));
                BeginInvoke((MethodInvoker)(() => pctStep4.Image = Resources.delete));
            }

            // Set last so the timer sees every result before OK is enabled or the Scan form
            // closes.
            done = true;
        }

        private void LookForTractorSteering()
        {
            message1 = @"Initialize CAN hardware: " + appController.orSettings.ActiveSystem.CanHardware;
            message2 = @"Initialize tractor navigation";
            message3 = @"Look for steering controller";
            message4 = @"Validate steering controller type";
            // Tractor check: the navigation is the tractor controller (myTNC), and the final test
            // is HasTractorSteeringController. Delegates are passed so lookForSteering reads the
            // live state at each step.
            lookForSteering(() => appController.OrCAN.HasTractorController, appController.OrCAN.InitializeTractorNavigation,
                            () => appController.OrCAN.myTNC, () => appController.OrCAN.HasTractorSteeringController);
        }

        private void LookForSideShiftSteering()
        {
            message1 = @"Initialize CAN hardware: " + appController.orSettings.ActiveSystem.CanHardware;
            message2 = @"Initialize implement navigation";
            message3 = @"Look for steering controller";
            message4 = @"Validate steering controller type (side-shift)";
            // Side-shift and onland plough share implement navigation (myINC) and differ only in
            // the controller-type test in step 4.
            lookForSteering(() => appController.OrCAN.HasImplementController, appController.OrCAN.InitializeImplementNavigation,
                            () => appController.OrCAN.myINC, () => appController.OrCAN.HasSideShiftController);
        }

        private void LookForOnlandPloughSteering()
        {
            message1 = @"Initialize CAN hardware: " + appController.orSettings.ActiveSystem.CanHardware;
            message2 = @"Initialize implement navigation";
            message3 = @"Look for steering controller";
            message4 = @"Validate steering controller type (onland plough)";
            lookForSteering(() => appController.OrCAN.HasImplementController, appController.OrCAN.InitializeImplementNavigation,
                            () => appController.OrCAN.myINC, () => appController.OrCAN.HasOnlandPloughController);
        }

        /// <summary>
        /// The four steps of a steering check: the CAN hardware, the navigation controller (started
        /// when it is not online), its steering controller, and that controller's type.
        /// </summary>
        private void lookForSteering(Func<bool> hasNavigation, Action initializeNavigation,
                                     Func<VehicleNavigationController> navigation, Func<bool> hasSteeringControllerType)
        {
            // Already initialized hardware is reused here, where Scan always initializes.
            if(!appController.OrCAN.Initialized)
            {
                appController.OrCAN.Initialize();
            }
            step1 = true;
            success1 = appController.OrCAN.Initialized;

            if (success1)
            {
                if (!hasNavigation())
                {
                    initializeNavigation();
                    // The wait happens only when this call started the navigation. An already
                    // present controller is read at once.
                    Thread.Sleep(3000);
                }

                step2 = true;
                // The delegate is invoked again here, so it returns whatever controller object CAN
                // holds after initialization.
                success2 = navigation().Online;

                if (success2)
                {
                    step3 = true;
                    // A steering controller is only looked for once the navigation reports it
                    // ready.
                    success3 = navigation().IsStuReady;

                    if (success3)
                    {
                        step4 = true;
                        // Reached only when the CAN hardware, navigation Online and IsStuReady all
                        // passed.
                        success4 = hasSteeringControllerType();
                    }
                    else
                    {
                        // Step 4 is never reached, so its flag stays false and this delete icon is
                        // kept.
                        BeginInvoke((MethodInvoker)(() => pctStep4.Image = Resources.delete));
                    }
                }
                else
                {
                    BeginInvoke((MethodInvoker)(() => pctStep3.Image = Resources.delete));
                    BeginInvoke((MethodInvoker)(() => pctStep4.Image = Resources.delete));
                }
            }
            else
            {
                BeginInvoke((MethodInvoker)(() => pctStep2.Image = Resources.delete));
                BeginInvoke((MethodInvoker)(() => pctStep3.Image = Resources.delete));
                BeginInvoke((MethodInvoker)(() => pctStep4.Image = Resources.delete));
            }
            done = true;
        }

        /// <summary>
        /// For an unknown opcode: all messages become "-", done is set immediately, and the gears
        /// remain while OK becomes usable.
        /// </summary>
        private void LookForNothing()
        {
            message1 = "-";
            message2 = "-";
            message3 = "-";
            message4 = "-";
            done = true;
        }
    }
}
