/*
 * Runs a five-page wizard that brings up the CAN bus, scans for controllers, lets the user pick
 * one device, checks a firmware file against that device and then flashes it. Setting ActivePage
 * shows one page panel and runs that page's DoWorkPage method; the device buttons on page 3 jump
 * straight to page 4. The choice of device, the file path and the parser built while checking the
 * file are kept in fields and carry from page 3 into the call that starts the flash on page 5. A
 * one-shot watchdog timer ends the wait for the scan, and a 100 ms timer polls flash progress
 * until the flash fails or finishes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Mivatix.Common;
using Mivatix.Flash;
using Mivatix.Ibs;
using ObroRix.Configurator.Properties;


namespace ObroRix.Configurator.Wizards
{
    public partial class wizEcuFlash : wizTemplate
    {
        #region Initialization

        /// <summary>
        /// Each value indexes statusLabels, and MAX_STATUS is the count that sizes that array, so
        /// any new state must be placed before MAX_STATUS.
        /// </summary>
        private enum Status
        {
            NO_FILE_SELECTED,
            PARSING_FILE,
            FILE_OK,
            FILE_NOK,
            START_FLASH_MODE,
            FLASHING,
            FLASH_FAILED,
            SUCCESS,
            EMPTY_ECU_FOUND,
            EMPTY_ECU_SELECTED,
            MAX_STATUS,
        }

        /// <summary>
        /// Each value indexes deviceNames, and MAX_SUPPORTED sizes that array. Order matters:
        /// ValidateFirmwareFile checks the file's header name only for values below EMPTY, so EMPTY
        /// and UNKNOWN skip that check, and a device type added after EMPTY would accept a file
        /// with any header.
        /// </summary>
        private enum SupportedEcus
        {
            IMU_TRACTOR,
            IMU_IMPLEMENT,
            STU_DEFAULT,
            STU_JD6X,
            STU_JD6R,
            STU_DISK,
            STU_PLOUGH,
            STU_SIDESHIFT,
            SCU_ACTUATORBOX,
            SCU_SWITCHBOX,
            STU_PLOUGH_LEMKEN,
            STU_ONLAND_PLOUGH,
            EMPTY,
            UNKNOWN,
            MAX_SUPPORTED
        }

        // Channel details
        private bool flgTNCReady = false;
        /// <summary>
        /// ValidateBusScan needs all four flags. DoWorkPage2 sets a flag at once when its
        /// controller already exists, and OnDeviceStatusChanged sets it later when that controller
        /// reports online.
        /// </summary>
        private bool flgINCReady = false;
        private bool flgSCUReady = false;
        private bool flgDSTReady = false;

        // Flash info
        private SrecParser flashFileParser;
        /// <summary>
        /// Set by the device buttons on page 3. Until one is clicked it holds IMU_TRACTOR, the
        /// enum's zero value.
        /// </summary>
        private SupportedEcus selectedEcuType;
        /// <summary>
        /// Full path of the chosen file. It is kept across page changes, so coming back to page 4
        /// after picking another device checks the same file against the new device.
        /// </summary>
        private String selectedFirmwareFile = null;

        /// <summary>
        /// Single-shot wait for the bus scan: OnWatchdogTimeout stops it on its first tick. A Forms
        /// timer raises Tick on the UI thread.
        /// </summary>
        private readonly System.Windows.Forms.Timer tmrWatchdog;
        /// <summary>
        /// Polls the diagnostic tool while a flash is running; only the Failed and Finished
        /// branches of its tick handler turn it off.
        /// </summary>
        private readonly System.Windows.Forms.Timer tmrFlashStatusUpdate;
        private readonly string[] statusLabels;
        private readonly string[] deviceNames;
        private readonly Controller appController;

        /// <summary>
        /// appController must be assigned before ActivePage is set to 1, because that runs
        /// DoWorkPage1, which uses it. The label arrays and the timers are created later, which
        /// works only because page 1 work touches none of them.
        /// </summary>
        public wizEcuFlash(Controller controller)
        {
            InitializeComponent();

            appController = controller;

            Initialize("Device Update Wizard");
            // The template reports page numbers through this event, and OnPageChanged passes each
            // one into ActivePage, which then runs that page's work method.
            PageChanged += OnPageChanged;

            // Add initial page and set page to show
            ActivePage = 1;

            /* Status  */
            statusLabels = new string[(int)Status.MAX_STATUS];
            statusLabels[(int)Status.NO_FILE_SELECTED] = "No file selected.";
            statusLabels[(int)Status.PARSING_FILE] = "Parsing file";
            statusLabels[(int)Status.FILE_OK] = "File valid.";
            statusLabels[(int)Status.FILE_NOK] = "Invalid file selected";
            statusLabels[(int)Status.START_FLASH_MODE] = "Trying to enter flash mode.";
            statusLabels[(int)Status.FLASHING] = "Flash in progress...";
            statusLabels[(int)Status.FLASH_FAILED] = "Flash Failed";
            statusLabels[(int)Status.SUCCESS] = "Flash Success";
            statusLabels[(int)Status.EMPTY_ECU_FOUND] = "Found an empty ECU, click the exclamation mark to update it.";
            statusLabels[(int)Status.EMPTY_ECU_SELECTED] = "Update empty ecu.";

            /* Device names */
            deviceNames = new string[(int)SupportedEcus.MAX_SUPPORTED];
            deviceNames[(int)SupportedEcus.IMU_TRACTOR] = "IMU_TRACTOR";
            deviceNames[(int)SupportedEcus.IMU_IMPLEMENT] = "IMU_IMPLEMENT";
            deviceNames[(int)SupportedEcus.STU_DEFAULT] = "STU_DEFAULT";
            deviceNames[(int)SupportedEcus.STU_JD6X] = "STU_JD6X";
            deviceNames[(int)SupportedEcus.STU_JD6R] = "STU_JD6R";
            deviceNames[(int)SupportedEcus.STU_DISK] = "STU_DISK";
            deviceNames[(int)SupportedEcus.STU_PLOUGH] = "STU_PLOUGH";
            deviceNames[(int)SupportedEcus.STU_SIDESHIFT] = "STU_SIDESHIFT";
            deviceNames[(int)SupportedEcus.SCU_ACTUATORBOX] = "SCU_ABX";
            deviceNames[(int)SupportedEcus.SCU_SWITCHBOX] = "SCU_SBX";
            deviceNames[(int)SupportedEcus.STU_PLOUGH_LEMKEN] = "STU_PLOUGH_LEMKEN";
            deviceNames[(int)SupportedEcus.STU_ONLAND_PLOUGH] = "STU_ONLAND_PLOUGH";
            deviceNames[(int)SupportedEcus.EMPTY] = "";

            // watchdog
            tmrWatchdog = new System.Windows.Forms.Timer();
            // This interval is replaced by 3000 in DoWorkPage2 before the watchdog is started
            // there.
            tmrWatchdog.Interval = 1000;
            tmrWatchdog.Tick += OnWatchdogTimeout;

            // timer for updating the flash status
            tmrFlashStatusUpdate = new System.Windows.Forms.Timer();
            tmrFlashStatusUpdate.Interval = 100;
            tmrFlashStatusUpdate.Tick += tmrFlashStatusUpdate_Tick;
        }

        /// <summary>
        /// Points the diagnostic tool at the tractor steering controller's NAME, so the later flash
        /// goes to that device. The controller's application type decides the expected firmware
        /// name. A type not listed becomes UNKNOWN, and UNKNOWN skips the header-name check.
        /// Setting ActivePage to 4 runs DoWorkPage4, which checks any file already chosen against
        /// this new choice.
        /// </summary>
        void btnTractorStu_Click(object sender, EventArgs e)
        {
            // Set CAN name filter
            appController.OrCAN.myDST.SetPartnerName(appController.OrCAN.myTNC.mySTU.NAME);

            switch (appController.OrCAN.myTNC.mySTU.ApplicationType)
            {
                case IbsStuApplicationType.DEFAULT:
                    selectedEcuType = SupportedEcus.STU_DEFAULT;
                    lblSelectedDevice.Text = "Steering Controller (default)";
                    break;

                case IbsStuApplicationType.DEER6XSTEERING:
                    selectedEcuType = SupportedEcus.STU_JD6X;
                    lblSelectedDevice.Text = "Steering Controller (John Deere 6x20)";
                    break;

                case IbsStuApplicationType.DEER6RSTEERING:
                    selectedEcuType = SupportedEcus.STU_JD6R;
                    lblSelectedDevice.Text = "Steering Controller (John Deere 6R-series)";
                    break;

                default:
                    selectedEcuType = SupportedEcus.UNKNOWN;
                    lblSelectedDevice.Text = "Steering Controller (unknown)";
                    break;
            }

            ActivePage = 4;
        }

        void btnTractorDynamIQ_Click(object sender, EventArgs e)
        {
            // Set CAN name filter
            appController.OrCAN.myDST.SetPartnerName(appController.OrCAN.myTNC.myIMU.NAME);

            // Store selected ECU type
            selectedEcuType = SupportedEcus.IMU_TRACTOR;

            // Set status label
            lblSelectedDevice.Text = "DynamIQ (tractor)";

            // Go to next page
            ActivePage = 4;
        }

        /// <summary>
        /// Same flow as the tractor steering button, but it uses the implement controller's
        /// application types. The Lemken and onland plough types are mapped only here.
        /// </summary>
        void btnImplementStu_Click(object sender, EventArgs e)
        {
            // Set CAN name filter
            appController.OrCAN.myDST.SetPartnerName(appController.OrCAN.myINC.mySTU.NAME);

            switch (appController.OrCAN.myINC.mySTU.ApplicationType)
            {
                case IbsStuApplicationType.DISKSTEERING:
                    selectedEcuType = SupportedEcus.STU_DISK;
                    lblSelectedDevice.Text = "Steering Controller (disk)";
                    break;

                case IbsStuApplicationType.PLOUGHSTEERING:
                    selectedEcuType = SupportedEcus.STU_PLOUGH;
                    lblSelectedDevice.Text = "Steering Controller (plough)";
                    break;

                case IbsStuApplicationType.LEMKEN_PLOUGH:
                    selectedEcuType = SupportedEcus.STU_PLOUGH_LEMKEN;
                    lblSelectedDevice.Text = "Steering Controller (LEMKEN TurnControl Pro)";
                    break;

                case IbsStuApplicationType.MATROSOV_SIDESHIFTSTEERING:
                    selectedEcuType = SupportedEcus.STU_SIDESHIFT;
                    lblSelectedDevice.Text = "Steering Controller (side-shift)";
                    break;

                case IbsStuApplicationType.ONLAND_PLOUGH:
                    selectedEcuType = SupportedEcus.STU_ONLAND_PLOUGH;
                    lblSelectedDevice.Text = "Steering Controller (onland plough)";
                    break;

                default:
                    selectedEcuType = SupportedEcus.UNKNOWN;
                    lblSelectedDevice.Text = "Steering Controller (unknown)";
                    break;
            }

            ActivePage = 4;
        }

        void btnImplementDynamIQ_Click(object sender, EventArgs e)
        {
            // Set CAN name filter
            appController.OrCAN.myDST.SetPartnerName(appController.OrCAN.myINC.myIMU.NAME);

            // Store selected ECU type
            selectedEcuType = SupportedEcus.IMU_IMPLEMENT;

            // Set status label
            lblSelectedDevice.Text = "DynamIQ (implement)";

            // Go to next page
            ActivePage = 4;
        }

        /// <summary>
        /// The only path to an SCU type: a sprayer is always treated as SCU_ACTUATORBOX, whose
        /// expected header name is "SCU_ABX".
        /// </summary>
        void btnScu_Click(object sender, EventArgs e)
        {
            // Set CAN name filter
            appController.OrCAN.myDST.SetPartnerName(appController.OrCAN.mySCU.Sprayer.NAME);

            // Store selected ECU type
            selectedEcuType = SupportedEcus.SCU_ACTUATORBOX;

            // Set status label
            lblSelectedDevice.Text = "Section Controller (ActuatorBox)";

            // Go to next page
            ActivePage = 4;
        }

        /// <summary>
        /// Targets the device still running its bootloader. EMPTY skips the header-name check, so
        /// any file that parses passes validation.
        /// </summary>
        void btnEmptyEcu_Click(object sender, EventArgs e)
        {
            // Set CAN name filter
            appController.OrCAN.myDST.SetPartnerName(appController.OrCAN.myDST.BootloaderDevice.NAME);

            // Store selected ECU type
            selectedEcuType = SupportedEcus.EMPTY;

            // Set status label
            lblSelectedDevice.Text = "Empty ECU";

            // Go to next page
            ActivePage = 4;
        }

        /// <summary>
        /// Select firmware file.
        /// </summary>
        void btnSelectFirmwareFile_Click(object sender, EventArgs e)
        {
            // The "All files" entry lets other extensions through; SrecParser then decides whether
            // the content is valid.
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "Motorola Hex (*.srec;*.hex;*.mhx)|*.srec;*.hex;*.mhx|All files (*.*)|*.*";

            // On OK the new file replaces the old one and is checked at once. On cancel the
            // earlier choice and Next state stay as they were, unless no file name has been shown
            // yet; then the status is reset to "no file" and Next is disabled.
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                selectedFirmwareFile = fileDialog.FileName;
                txtFlashFileName.Text = Path.GetFileName(selectedFirmwareFile);
                // The result of this check, here and on entering the page, enables Next on the file page.
                EnableNextButton = ValidateFirmwareFile();
            }
            else
            if (String.IsNullOrEmpty(txtFlashFileName.Text))
            {
                lblFileStatus.Text = statusLabels[(int)Status.NO_FILE_SELECTED];
                pctFileStatus.Image = Resources.warning_16;
                EnableNextButton = false;
            }
        }

        /// <summary>
        /// Update the flash status.
        /// </summary>
        void tmrFlashStatusUpdate_Tick(object sender, EventArgs e)
        {
            // One snapshot is taken per tick, so mode and byte counts come from the same status.
            DiagnosticServiceController.FlashStatus flashStatus = appController.OrCAN.myDST.GetFlashStatus();
            DiagnosticServiceController.FlashMode flashMode = flashStatus.Mode;
            switch (flashMode)
            {
                // Closing is blocked only while the mode is Running; every other branch clears
                // PreventClosing again.
                case DiagnosticServiceController.FlashMode.Running:
                    PreventClosing = true;
                    // The multiply is done in double before the cast, so 3000 of 12000 bytes gives
                    // 100 * 3000 / 12000 = 25. Integer division would give 0 until the last byte.
                    pgbFlashProgress.Value = (int)(100d * flashStatus.NrOfBytesWritten / flashStatus.NrOfBytesToWrite);
                    lblFlashStatus.Text = statusLabels[(int)Status.FLASHING];
                    break;

                // Previous and Cancel come back so the user can return to the file page or leave;
                // Next stays disabled.
                case DiagnosticServiceController.FlashMode.Failed:
                    PreventClosing = false;
                    // The timer stops only on a final result. Idle and other modes keep
                    // polling.
                    tmrFlashStatusUpdate.Enabled = false;
                    pgbFlashProgress.Value = 100;
                    lblFlashStatus.Text = statusLabels[(int)Status.FLASH_FAILED];
                    EnablePreviousButton = true;
                    EnableCancelButton = true;
                    break;

                // A successful flash enables only Confirm; Previous and Cancel stay as DoWorkPage5
                // left them.
                case DiagnosticServiceController.FlashMode.Finished:
                    PreventClosing = false;
                    tmrFlashStatusUpdate.Enabled = false;
                    pgbFlashProgress.Value = 100;
                    lblFlashStatus.Text = statusLabels[(int)Status.SUCCESS];
                    EnableConfirmButton = true;
                    break;

                // The bar shows 0 and the timer keeps running, waiting for the flash to move on.
                case DiagnosticServiceController.FlashMode.Idle:
                    PreventClosing = false;
                    pgbFlashProgress.Value = 0;
                    break;

                // Any other mode shows a full bar, but the timer keeps polling until Failed or
                // Finished arrives.
                default:
                    PreventClosing = false;
                    pgbFlashProgress.Value = 100;
                    break;
            }
        }

        /// <summary>
        /// React to page changes.
        /// </summary>
        private void OnPageChanged(object sender, EventArgs e)
        {
            // The sender carries the page number as a boxed int. The assignment clamps it and runs
            // the page's work method, so raising the current page again runs that work a second
            // time.
            ActivePage = (int)sender;
        }

        /// <summary>
        /// React to a change in the device list.
        /// </summary>
        private void OnDeviceStatusChanged(object sender, EventArgs e)
        {
            // Label updates go through Invoke so they run on the UI thread even if the bus raises
            // this event on another thread. Only online reports have an effect; an offline report
            // changes neither the flags nor the labels.
            SetTextCallback d = SetText;
            IbsDevice _device = (IbsDevice)sender;

            // Labels are compared exactly with Equals. Each match also refreshes the total device
            // count shown on page 2.
            if (_device.Label.Equals("TNC"))
            {
                if (_device.Online == true)
                {
                    flgTNCReady = true;
                    this.Invoke(d, new object[] { lblTncStatus, "online" });
                    this.Invoke(d, new object[] { lblDeviceCount, appController.OrCAN.DeviceCount.ToString() });
                }
            }

            if (_device.Label.Equals("INC"))
            {
                if (_device.Online == true)
                {
                    flgINCReady = true;
                    this.Invoke(d, new object[] { lblIncStatus, "online" });
                    this.Invoke(d, new object[] { lblDeviceCount, appController.OrCAN.DeviceCount.ToString() });
                }
            }

            if (_device.Label.Equals("SCU"))
            {
                if (_device.Online == true)
                {
                    flgSCUReady = true;
                    this.Invoke(d, new object[] { lblScuStatus, "online" });
                    this.Invoke(d, new object[] { lblDeviceCount, appController.OrCAN.DeviceCount.ToString() });
                }
            }

            if (_device.Label.Equals("DST"))
            {
                if (_device.Online == true)
                {
                    flgDSTReady = true;
                    this.Invoke(d, new object[] { lblDstStatus, "online" });
                    this.Invoke(d, new object[] { lblDeviceCount, appController.OrCAN.DeviceCount.ToString() });
                }
            }
        }

        private void OnWatchdogTimeout(object sender, EventArgs e)
        {
            // Stopping first makes the watchdog fire once per Start.
            tmrWatchdog.Stop();

            // If the user has already left page 2, the timeout does nothing.
            if (ActivePage == 2)
            {
                if (ValidateBusScan())
                    EnableNextButton = true;
                else
                {
                    SetVisibleCallback d = SetVisibility;
                    Invoke(d, new object[] { pnlScanWarning, true }); 
                }

                // The scan bar is set to its maximum whether the scan passed or not, to show the
                // wait is over.
                SetProgressCallback e1 = SetProgress;
                this.Invoke(e1, new object[] { pgbScanning, pgbScanning.Maximum });
            }
        }

        #endregion

        #region Private Methods

        private bool ValidateBusScan()
        {
            // Example: if the tractor, implement and section controllers are online but the
            // diagnostic tool is not, this returns false and page 2 shows the scan warning. A
            // count of zero fails even with all four flags set.
            return flgTNCReady && flgINCReady && flgSCUReady && flgDSTReady && appController.OrCAN.DeviceCount > 0;
        }

        /// <summary>
        /// Returns true only when a file path is set, the file parses without error and, for device
        /// types below EMPTY, the header name matches. Each outcome also updates the status label
        /// and icon on page 4. flashFileParser is replaced before parsing, so it always holds the
        /// last file tried, and DoWorkPage5 flashes from it.
        /// </summary>
        private bool ValidateFirmwareFile()
        {
            if (String.IsNullOrEmpty(selectedFirmwareFile))
            {
                lblFileStatus.Text = statusLabels[(int)Status.NO_FILE_SELECTED];
                pctFileStatus.Image = Resources.warning_16;
                return false;
            }

            lblFileStatus.Text = statusLabels[(int)Status.PARSING_FILE];
            // The 8u argument is passed to SrecParser as it stands.
            flashFileParser = new SrecParser(selectedFirmwareFile, 8u);
            if (flashFileParser.Parse() != SrecParser.SrecParserErrorType.NoError)
            {
                lblFileStatus.Text = statusLabels[(int)Status.FILE_NOK];
                pctFileStatus.Image = Resources.warning_16;
                return false;
            }

            // Example: STU_JD6X comes before EMPTY, so a header record "STU_JD6X.srec" gives
            // "STU_JD6X" and matches deviceNames. The != comparison is ordinal, so "stu_jd6x"
            // fails. GetFileNameWithoutExtension also drops any directory part.
            if ((int)selectedEcuType < (int)SupportedEcus.EMPTY)
            {
                if (Path.GetFileNameWithoutExtension(flashFileParser.HeaderRecord) != deviceNames[(int)selectedEcuType])
                {
                    lblFileStatus.Text = statusLabels[(int)Status.FILE_NOK];
                    pctFileStatus.Image = Resources.warning_16;
                    return false;
                }
            }

            lblFileStatus.Text = statusLabels[(int)Status.FILE_OK];
            pctFileStatus.Image = Resources.check;
            return true;
        }

        #endregion

        #region wizEcuFlash Work methods

        /// <summary>
        /// The bus is initialized, and the status handler attached, only when not yet initialized,
        /// so coming back to page 1 does not attach the handler twice.
        /// </summary>
        private void DoWorkPage1()
        {
            // CAN bus initialized?
            if (!appController.OrCAN.Initialized)
            {
                appController.OrCAN.Initialize();
                appController.OrCAN.DeviceStatusChanged += OnDeviceStatusChanged;
            }

            // Next is enabled only when the bus reports initialized; on failure the warning icon
            // is shown.
            bool ok = appController.OrCAN.Initialized;
            lblIsobusReady.Text = (ok == true) ? "Ready" : "Failed";
            lblCanHardwareType.Text = appController.orSettings.ActiveSystem.CanHardware.ToString();
            pctHardwareWarning.Visible = !ok;

            EnableNextButton = ok;
        }

        /// <summary>
        /// Each controller that already exists is marked online at once. A missing one is asked to
        /// initialize and then reported later through OnDeviceStatusChanged. Next stays disabled
        /// until the scan is judged.
        /// </summary>
        private void DoWorkPage2()
        {
            bool isWaiting = false;

            EnableNextButton = false;

            // Tractor navigation controller
            if (appController.OrCAN.HasTractorController)
            {
                flgTNCReady = true;
                lblTncStatus.Text = "online";
            }
            else
            {
                appController.OrCAN.InitializeTractorNavigation();
                isWaiting = true;
            }

            // Implement navigation controller
            if (appController.OrCAN.HasImplementController)
            {
                flgINCReady = true;
                lblIncStatus.Text = "online";
            } 
            else
            {
                appController.OrCAN.InitializeImplementNavigation();
                isWaiting = true;
            }

            // Section controller
            if (appController.OrCAN.HasSectionController)
            {
                flgSCUReady = true;
                lblScuStatus.Text = "online";
            }
            else
            {
                appController.OrCAN.InitializeSectionController();
                isWaiting = true;
            }

            // Diagnostic service tool
            if (appController.OrCAN.HasDiagnosticController)
            {
                flgDSTReady = true;
                lblDstStatus.Text = "online";
            }
            else
            {
                appController.OrCAN.InitializeDiagnosticServiceTool();
                isWaiting = true;
            }

            lblDeviceCount.Text = appController.OrCAN.DeviceCount.ToString();

            // Wait for devices to come online
            if (isWaiting)
            {
                // The scan result is judged when the watchdog fires after 3000 ms, and devices
                // that report online in the meantime count.
                tmrWatchdog.Interval = 3000;
                tmrWatchdog.Start();
            }
            else
            {
                // With nothing to wait for, the result is judged at once on the UI thread, so no
                // Invoke is needed here.
                if (!ValidateBusScan())
                    pnlScanWarning.Visible = true;
                else
                    EnableNextButton = true;

                // Progressbar to maximum
                SetProgress(pgbScanning, pgbScanning.Maximum);
            }
        }

        /// <summary>
        /// Each button is enabled only when its controller reports ready, and the empty-ECU button
        /// appears only when a bootloader device was found. Next and Previous are disabled, so the
        /// wizard moves on only through a device button.
        /// </summary>
        private void DoWorkPage3()
        {
            // Controller types
            btnTractorStu.Enabled = appController.OrCAN.myTNC.IsStuReady;
            btnTractorDynamIQ.Enabled = appController.OrCAN.myTNC.IsImuReady;
            btnImplementDynamIQ.Enabled = appController.OrCAN.myINC.IsImuReady;
            btnImplementStu.Enabled = appController.OrCAN.myINC.IsStuReady;
            btnScu.Enabled = appController.OrCAN.mySCU.IsSprayerReady;
            btnEmptyEcu.Visible = appController.OrCAN.myDST.BootloaderDeviceFound;

            // Enabled buttons show the device's software version in their caption.
            if (btnTractorStu.Enabled)
                btnTractorStu.Text = string.Format("Tractor Steering {0}", appController.OrCAN.myTNC.mySTU.SoftwareVersion);

            if (btnTractorDynamIQ.Enabled)
                btnTractorDynamIQ.Text = string.Format("DynamIQ {0}", appController.OrCAN.myTNC.myIMU.SoftwareVersion);

            if (btnImplementStu.Enabled)
            {
                // Only the disk, side-shift and plough types get their own caption; every other
                // type, Lemken and onland included, shows the generic implement caption.
                switch (appController.OrCAN.myINC.mySTU.ApplicationType)
                {
                    case IbsStuApplicationType.DISKSTEERING:
                        btnImplementStu.Text = string.Format("Disk Steering {0}", appController.OrCAN.myINC.mySTU.SoftwareVersion);
                        break;

                    case IbsStuApplicationType.MATROSOV_SIDESHIFTSTEERING:
                        btnImplementStu.Text = string.Format("Side-Shift Steering {0}", appController.OrCAN.myINC.mySTU.SoftwareVersion);
                        break;

                    case IbsStuApplicationType.PLOUGHSTEERING:
                        btnImplementStu.Text = string.Format("Plough Steering {0}", appController.OrCAN.myINC.mySTU.SoftwareVersion);
                        break;

                    default:
                        btnImplementStu.Text = string.Format("Implement Steering {0}", appController.OrCAN.myINC.mySTU.SoftwareVersion);
                        break;
                }
            }

            if (btnImplementDynamIQ.Enabled)
                btnImplementDynamIQ.Text = string.Format("DynamIQ {0}", appController.OrCAN.myINC.myIMU.SoftwareVersion);

            if (btnScu.Enabled)
                btnScu.Text = string.Format("Sprayer Controller {0}", appController.OrCAN.mySCU.Sprayer.SoftwareVersion);

            // Next / previous
            EnableNextButton = false;
            EnablePreviousButton = false;
        }

        /// <summary>
        /// Checks the file again, because the device may have changed since the file was chosen.
        /// </summary>
        private void DoWorkPage4()
        {
            // Pre-check if something was selected before
            EnableNextButton = ValidateFirmwareFile();
            EnablePreviousButton = true;
        }

        /// <summary>
        /// StartFlash takes the parser left by the last ValidateFirmwareFile call. After this, the
        /// status timer enables the buttons again when the flash ends.
        /// </summary>
        private void DoWorkPage5()
        {
            // Update device info
            lblFlashStatus.Text = statusLabels[(int)Status.START_FLASH_MODE];

            appController.OrCAN.myDST.StartFlash(flashFileParser);
            tmrFlashStatusUpdate.Enabled = true;

            // Update GUI
            EnableNextButton = false;
            EnablePreviousButton = false;
            EnableCancelButton = false;
        }

        /// <summary>
        /// The getter returns the template's Page. The setter shows one panel, runs that page's
        /// work method and then stores the page number.
        /// </summary>
        public int ActivePage
        {
            get { return Page; }
            set
            {
                // Ensure page number is not below one or exceeds page count
                value = Math.Max(1, value);
                // Example: if PageCount is 5, a value of 0 becomes 1 and a value of 7 becomes 5.
                value = Math.Min(PageCount, value);

                // Set visible page
                pnlPage1.Visible = (value == 1);
                pnlPage2.Visible = (value == 2);
                pnlPage3.Visible = (value == 3);
                pnlPage4.Visible = (value == 4);
                pnlPage5.Visible = (value == 5);

                // The work method runs before Page is updated, so while a DoWorkPage method runs,
                // the getter still returns the previous page.
                switch (value)
                {
                    case 1:
                        DoWorkPage1();
                        break;

                    case 2:
                        DoWorkPage2();
                        break;

                    case 3:
                        DoWorkPage3();
                        break;

                    case 4:
                        DoWorkPage4();
                        break;

                    case 5:
                        DoWorkPage5();
                        break;
                }

                // Remember active page
                Page = value;
            }
        }

        #endregion
    }
}
