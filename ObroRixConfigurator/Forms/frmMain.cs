namespace ObroRix.Configurator.Forms
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.IO;
    using System.Diagnostics;

    using Mivatix.Common;

    using Mivatix;

    using ObroRix.Configurator.Wizards;

    public partial class frmMain : System.Windows.Forms.Form
    {
        #region Member Variables

        // A string to hold the path to RfSt.
        private string rfstPath;
        // A string to hold the path to CANTool.
        private string cantoolPath;
        // A string to hold the path to Tera Term.
        private string teratermPath;
        // A string to hold the path to Septentrio RxControl.
        private string rxControlPath;
        // A string to hold the path to SATEL_Configuration_Manager.
        private string satelMgrPath;
        // A string to hold the path to NovAtel Connect.
        private string novatelConnectPath;

        // Controller
        private readonly Controller controller;

        #endregion

        #region GUI Setup

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="controller">Main controller</param>
        public frmMain(Controller controller)
        {
            // Controller
            this.controller = controller;

            // Start the controller.
            controller.Start();

            // Listen to the language changed callback.
            controller.LanguageChanged += SetLabels;

            // Initialize all UI components
            InitializeComponent();
        }

        // This method is run when the windows form is loaded.
        private void frmMain_Load(object sender, EventArgs e)
        {
            // Set title of the program.
            Version v = Controller.Version;
            Text = string.Format(
                "ObroRix Configurator {0}.{1}.{2}{3}", v.Major, v.Minor, v.Build, string.Empty);

            // Check if application is running in an embedded environment.
            bool isResolutionAvailable =
                Screen.PrimaryScreen.Bounds.Size.Equals(new Size(800, 600))
                || Screen.PrimaryScreen.Bounds.Size.Equals(new Size(1024, 768));

            // Borderless full screen applies only on the embedded platform and only at exactly
            // 800x600 or 1024x768. Every other case keeps the designer's sizable, maximized
            // window. Both operands are plain bools, so the non-short-circuit & evaluates nothing
            // extra.
            if ((MivatixEnvironment.RunningPlatform == MivatixEnvironment.Platform.Embedded) & isResolutionAvailable)
            {
                FormBorderStyle = FormBorderStyle.None;
                // With the border removed, bounds equal to the primary screen make the form fill
                // the whole display, including where the caption would be.
                this.Bounds = Screen.PrimaryScreen.Bounds;
            }

            // Set label texts.
            SetLabels();

            // Show the machine selector dialog if no machine is selected.
            string lastUsed = MivatixEnvironment.GetPath(MivatixEnvironment.SpecialFiles.MachineSettings);

            // Only a missing last-used file triggers selection here. When the file exists, no
            // profile is loaded now; the machine and add-on handlers load it when first opened.
            if (!File.Exists(lastUsed))
            {
                frmMachineSelector machineSelector = new frmMachineSelector();

                machineSelector.ShowDialog();

                // An empty or null profile name means nothing was chosen, so the application
                // closes instead of starting without a profile.
                if (string.IsNullOrEmpty(machineSelector.ProfileName))
                {
                    Close();

                    // Returning skips ToggleAppMenuItems on a form that is already closing.
                    return;
                }

                // Name and folder both come from the same selector result, which keeps the two
                // paired.
                MivatixEnvironment.ProfileName = machineSelector.ProfileName;
                MivatixEnvironment.MachineSettingsFolder = machineSelector.ProfilePath;

                // The start in the constructor found no machine; it is run again for the chosen one.
                controller.Start();
            }

            // Toggle application menu items.
            ToggleAppMenuItems();
        }

        // This method is called to close all ports and forms when the main window is closed.
        private void frmMain_Closing(object sender, CancelEventArgs e)
        {
            // If the Operation Receiver DAC application is running, halt that first.
            if ((controller.OrDAC != null) && controller.OrDAC.Running)
            {
                // Stop runs before the reference is dropped. Clearing it afterwards means a second
                // Closing pass finds nothing to stop.
                controller.OrDAC.Stop();
                controller.OrDAC = null;
            }

            // Stop the CAN monitor before closing the application, otherwise the
            // process will stay alive in the background.
            if (controller.OrCAN != null)
            {
                // Terminate is called whenever OrCAN exists, whether or not it is active, and the
                // reference is kept.
                controller.OrCAN.Terminate();
            }
        }

        #endregion

        #region Menu Events

        // This method shows the user settings window.
        private void MenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                // Reading Handle serves only as a liveness probe. It throws on a null field or a
                // disposed form, and either exception sends control to the catch, which builds a
                // new window. Any exception from these two lines leads to a new window. Most
                // window handlers below repeat this pattern.
                IntPtr test = controller.UserSettings.Handle;
                controller.UserSettings.BringToFront();
            }
            catch (Exception)
            {
                // The new window is kept on the controller, so the next click brings this instance
                // forward instead of creating another.
                controller.UserSettings = new frmUserSettings(controller);
                controller.UserSettings.MdiParent = this;
                controller.UserSettings.Show();
            }
        }

        // This method shows the serial port configuration window.
        private void MenuItem3_Click(object sender, EventArgs e)
        {
            try
            {
                IntPtr test = controller.gpsWindow.Handle;
                controller.gpsWindow.BringToFront();
            }
            catch (Exception)
            {
                controller.gpsWindow = new frmGPS();
                controller.gpsWindow.MdiParent = this;
                controller.gpsWindow.Show();
            }
        }

        // This method shows the "select profile" window.
        private void menuItem7_Click(object sender, EventArgs e)
        {
            // First, determine if the machine settings window is opened, and if so, then close it.
            // If it is not open, this method will simply cause an exception and continue.
            try
            {
                // Both windows are closed before a new profile is picked, because they were built
                // for the previous active machine. A null field or an already disposed form throws
                // here, and the exception is ignored.
                IntPtr test = controller.MachineSettings.Handle;
                controller.MachineSettings.Close();
            }
            catch (Exception)
            {
            }

            // Same for the Add-On window.
            try
            {
                IntPtr test = controller.addOnWindow.Handle;
                controller.addOnWindow.Close();
            }
            catch (Exception)
            {
            }

            // Show select profile window modally.
            frmMachineSelector machineSelector = new frmMachineSelector();

            // The selector is modal, so the profile change below happens only after it closes.
            machineSelector.ShowDialog();

            // Set the machine and profile names.
            if (!string.IsNullOrEmpty(machineSelector.ProfileName))
            {
                // On cancel the previous profile stays in place, but ActiveMachine is still
                // cleared afterwards. The next machine or add-on window therefore reloads the
                // last-used profile through Load.
                MivatixEnvironment.ProfileName = machineSelector.ProfileName;
                MivatixEnvironment.MachineSettingsFolder = machineSelector.ProfilePath;
            }

            // Set the settings controller active machine to null, for the next time when the user
            // chooses a new machine profile from this menu item. Otherwise, the ActiveMachine settings
            // will already be set to the profile the user chose the first time, and the
            // frmMachineSettings form will not be able to load the correct settings.
            controller.orSettings.ActiveMachine = null;
        }

        // This method shows the serial port configuration window.
        private void MenuItem9_Click(object sender, EventArgs e)
        {
            try
            {
                IntPtr test = controller.satelWindow.Handle;
                controller.satelWindow.BringToFront();
            }
            catch (Exception)
            {
                controller.satelWindow = new frmSatel(controller);
                controller.satelWindow.MdiParent = this;
                controller.satelWindow.Show();
            }
        }

        // This method shows the about window.
        private void MenuItem11_Click(object sender, EventArgs e)
        {
            // The about window is never stored, so each click opens a further instance instead of
            // reusing one.
            frmAbout aboutWindow = new frmAbout();

            aboutWindow.MdiParent = this;
            aboutWindow.Show();
        }

        // This method cascades all MDI child windows.
        private void MenuItem12_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.Cascade);
        }

        // This method sorts the MDI child windows horizontally.
        private void MenuItem13_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.TileHorizontal);
        }

        // This method sorts the MDI child windows vertically.
        private void MenuItem14_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.TileVertical);
        }

        // Exits the program.
        private void MenuItem15_Click(object sender, EventArgs e)
        {
            Close();
        }

        // This method shows the DAC error codes window.
        private void MenuItem16_Click(object sender, EventArgs e)
        {
            try
            {
                IntPtr test = controller.errorCodes.Handle;
                controller.errorCodes.BringToFront();
            }
            catch (Exception)
            {
                controller.errorCodes = new frmErrorCodes();
                controller.errorCodes.MdiParent = this;
                controller.errorCodes.Show();
            }
        }

        // This method shows the PDL configuration window.
        private void MenuItem17_Click(object sender, EventArgs e)
        {
            try
            {
                IntPtr test = controller.pdlWindow.Handle;
                controller.pdlWindow.BringToFront();
            }
            catch (Exception)
            {
                controller.pdlWindow = new frmPDLConfig(controller);
                controller.pdlWindow.MdiParent = this;
                controller.pdlWindow.Show();
            }
        }

        // This method deletes all messages from the status window.
        private void MenuItem18_Click(object sender, EventArgs e)
        {
            // Clearing works by assigning a new, empty StringWriter; the previous writer's text is
            // not emptied in place.
            controller.StatusMessage = new StringWriter();
        }

        // This method shows the status window.
        private void MenuItem19_Click(object sender, EventArgs e)
        {
            try
            {
                IntPtr test = controller.statusWindow.Handle;
                controller.statusWindow.BringToFront();
            }
            catch (Exception)
            {
                controller.statusWindow = new frmStatus(controller);
                controller.statusWindow.MdiParent = this;
                controller.statusWindow.Show();
            }
        }

        // This method shows the OR settings window.
        private void MenuItem21_Click(object sender, EventArgs e)
        {
            try
            {
                IntPtr test = controller.MachineSettings.Handle;
                controller.MachineSettings.BringToFront();
            }
            catch (Exception)
            {
                // If the ActiveMachine is not loaded yet, (frmMachineSelector was not opened yet)
                // then attempt to load it from the last used machine profile.
                if (controller.orSettings.ActiveMachine == null)
                {
                    // The error list is created inline and never kept, so any errors it collects
                    // are not examined here.
                    bool didLoadLastUsedProfile = controller.orSettings.Load(
                        new System.Collections.Generic.List<SettingsErrorHandler.SettingsError>(),
                        controller.StatusMessage,
                        SettingsController.SettingsType.Machine);

                    // When loading fails, the handler returns silently and no window is created.
                    if (!didLoadLastUsedProfile)
                        return;
                }

                // Construction happens only with a non-null ActiveMachine or after a successful
                // load.
                controller.MachineSettings = new frmMachineSettings(controller);
                controller.MachineSettings.MdiParent = this;
                controller.MachineSettings.Show();
            }
        }

        // This method shows the OR system settings window.
        private void MenuItem22_Click(object sender, EventArgs e)
        {
            try
            {
                IntPtr test = controller.SystemSettings.Handle;
                controller.SystemSettings.BringToFront();
            }
            catch (Exception)
            {
                controller.SystemSettings = new frmSystemSettings(controller);
                controller.SystemSettings.MdiParent = this;
                controller.SystemSettings.Show();
            }
        }

        /// <summary>
        /// Opens the NovAtel receivers window. Unlike most windows here, it is built without the
        /// controller.
        /// </summary>
        private void menuItem23_Click(object sender, EventArgs e)
        {
            try
            {
                IntPtr test = controller.novatelWindow.Handle;
                controller.novatelWindow.BringToFront();
            }
            catch (Exception)
            {
                controller.novatelWindow = new frmNovatel();
                controller.novatelWindow.MdiParent = this;
                controller.novatelWindow.Show();
            }
        }

        // This method shows the OR Add-On settings window.
        private void MenuItem24_Click(object sender, EventArgs e)
        {
            try
            {
                IntPtr test = controller.addOnWindow.Handle;
                controller.addOnWindow.BringToFront();
            }
            catch (Exception)
            {
                // If the ActiveMachine is not loaded yet, (frmMachineSelector was not opened yet)
                // then attempt to load it from the last used machine profile.
                if (controller.orSettings.ActiveMachine == null)
                {
                    // This is the same lazy load as for the machine window; a failed load likewise
                    // opens nothing.
                    bool didLoadLastUsedProfile = controller.orSettings.Load(
                        new System.Collections.Generic.List<SettingsErrorHandler.SettingsError>(),
                        controller.StatusMessage,
                        SettingsController.SettingsType.Machine);

                    if (!didLoadLastUsedProfile)
                        return;
                }

                controller.addOnWindow = new frmAddOns(controller);
                controller.addOnWindow.MdiParent = this;
                controller.addOnWindow.Show();
            }
        }

        // This method shows the bin converter window.
        private void menuItem27_Click(object sender, EventArgs e)
        {
            try
            {
                IntPtr test = controller.binConverter.Handle;
                controller.binConverter.BringToFront();
            }
            catch (Exception)
            {
                controller.binConverter = new frmBinConverter();
                controller.binConverter.MdiParent = this;
                controller.binConverter.Show();
            }
        }

        // This method shows the xml to kml converter window.
        private void menuItem28_Click(object sender, EventArgs e)
        {
            try
            {
                IntPtr test = controller.xml2kmlConverter.Handle;
                controller.xml2kmlConverter.BringToFront();
            }
            catch (Exception)
            {
                controller.xml2kmlConverter = new frmXmlToKml();
                controller.xml2kmlConverter.MdiParent = this;
                controller.xml2kmlConverter.Show();
            }
        }

        // This method shows the overlap xml to kml converter window.
        private void menuItem43_Click(object sender, EventArgs e)
        {
            try
            {
                IntPtr test = controller.overlap2kmlConverter.Handle;
                controller.overlap2kmlConverter.BringToFront();
            }
            catch (Exception)
            {
                controller.overlap2kmlConverter = new frmOverlapToKml();
                controller.overlap2kmlConverter.MdiParent = this;
                controller.overlap2kmlConverter.Show();
            }
        }

        // This method shows the ADL configuration window.
        private void menuItem29_Click(object sender, EventArgs e)
        {
            try
            {
                IntPtr test = controller.adlWindow.Handle;
                controller.adlWindow.BringToFront();
            }
            catch (Exception)
            {
                controller.adlWindow = new frmADLConfig(controller);
                controller.adlWindow.MdiParent = this;
                controller.adlWindow.Show();
            }
        }

        // This method shows the DigiWAN GeoConnect 3G modem application.
        private void menuItem30_Click(object sender, EventArgs e)
        {
            try
            {
                IntPtr test = controller.digiWindow.Handle;
                controller.digiWindow.BringToFront();
            }
            catch (Exception)
            {
                controller.digiWindow = new frmDigiConfig(controller);
                controller.digiWindow.MdiParent = this;
                controller.digiWindow.Show();
            }
        }

        // This method shows the ECU flash wizard.
        private void menuItem51_Click(object sender, EventArgs e)
        {
            try
            {
                IntPtr test = controller.ecuFlashWizard.Handle;
                controller.ecuFlashWizard.BringToFront();
            }
            catch (Exception)
            {
                controller.ecuFlashWizard = new wizEcuFlash(controller);
                controller.ecuFlashWizard.MdiParent = this;
                controller.ecuFlashWizard.Show();
            }
        }

        // This method shows the ESRI Shape file reader application.
        private void menuItem33_Click(object sender, EventArgs e)
        {
            try
            {
                IntPtr test = controller.shapeReaderWindow.Handle;
                controller.shapeReaderWindow.BringToFront();
            }
            catch (Exception)
            {
                controller.shapeReaderWindow = new frmShapeReader();
                controller.shapeReaderWindow.MdiParent = this;
                controller.shapeReaderWindow.Show();
            }
        }

        // This method shows the data structure upgrade tool.
        private void menuItem34_Click(object sender, EventArgs e)
        {
            // Created fresh and shown modally each time, not as an MDI child, so it blocks the
            // rest of the configurator until closed.
            frmUpgradeDataStructure dataStructureTool = new frmUpgradeDataStructure();

            dataStructureTool.ShowDialog();
        }

        // This method opens CAN tool.
        private void menuItem50_Click(object sender, EventArgs e)
        {
            // cantoolPath is resolved once in ToggleAppMenuItems, which disables the item when the
            // file is missing. No working directory is set for this launch.
            Process.Start(this.cantoolPath);
        }

        // This method opens the SCM Proofing Tool
        private void menuItem37_Click(object sender, EventArgs e)
        {
            try
            {
                IntPtr test = controller.scmProofingWindow.Handle;
                controller.scmProofingWindow.BringToFront();
            }
            catch (Exception)
            {
                controller.scmProofingWindow = new frmScmProofingTool();
                controller.scmProofingWindow.MdiParent = this;
                controller.scmProofingWindow.Show();
            }
        }

        // This method opens the Septentrio RxControl application.
        private void menuItem38_Click(object sender, EventArgs e)
        {
            // Started with this process's working directory, unlike the tools below that get their
            // own folder.
            Process.Start(rxControlPath);
        }

        // This method opens the Satel Configuration Manager application.
        private void menuItem39_Click(object sender, EventArgs e)
        {
            // The working directory needs to be set if the executable is in a different folder
            // than the application itself. The .exe needs to know what folder it is in to work correctly.
            ProcessStartInfo processInfo = new ProcessStartInfo();

            // The path is split into folder and file name. For example, C:\Program
            // Files\SATEL_Configuration_Manager\SATEL_Configuration_Manager.exe gives that folder
            // plus SATEL_Configuration_Manager.exe.
            processInfo.WorkingDirectory = Path.GetDirectoryName(satelMgrPath);
            processInfo.FileName = Path.GetFileName(satelMgrPath);
            
            Process.Start(processInfo);
        }

        // This method opens Windows Explorer on the computer.
        private void menuItem42_Click(object sender, EventArgs e)
        {
            // Built from the WINDIR variable; the item is enabled only on the Windows platform.
            Process.Start(Environment.GetEnvironmentVariable("WINDIR") + @"\explorer.exe");
        }

        // This method opens the NovAtel Connect application.
        private void menuItem44_Click(object sender, EventArgs e)
        {
            // The working directory needs to be set if the executable is in a different folder
            // than the application itself. The .exe needs to know what folder it is in to work correctly.
            ProcessStartInfo processInfo = new ProcessStartInfo();

            // If NovAtel Connect was not found, this field still holds the search folder, but the
            // item is then disabled.
            processInfo.WorkingDirectory = Path.GetDirectoryName(this.novatelConnectPath);
            processInfo.FileName = Path.GetFileName(this.novatelConnectPath);

            Process.Start(processInfo);
        }

        // This method opens Tera Term.
        private void menuItem45_Click(object sender, EventArgs e)
        {
            // The working directory needs to be set if the executable is in a different folder
            // than the application itself. The .exe needs to know what folder it is in to work correctly.
            ProcessStartInfo processInfo = new ProcessStartInfo();

            processInfo.WorkingDirectory = Path.GetDirectoryName(this.teratermPath);
            processInfo.FileName = Path.GetFileName(this.teratermPath);

            Process.Start(processInfo);
        }

        // This method shows the Data Acquisition window.
        private void menuItem48_Click(object sender, EventArgs e)
        {
            try
            {
                IntPtr test = controller.dacWindow.Handle;
                controller.dacWindow.BringToFront();
            }
            catch (Exception)
            {
                controller.dacWindow = new frmDAC(controller);
                controller.dacWindow.MdiParent = this;
                controller.dacWindow.Show();
            }
        }

        // This method shows the Micro-controller window.
        private void menuItem49_Click(object sender, EventArgs e)
        {
            try
            {
                IntPtr test = controller.microWindow.Handle;
                controller.microWindow.BringToFront();
            }
            catch (Exception)
            {
                controller.microWindow = new frmMicroCon(controller);
                controller.microWindow.MdiParent = this;
                controller.microWindow.Show();
            }
        }

        // This method shows the ICE Control Channel window.
        private void menuItem40_Click(object sender, EventArgs e)
        {
            try
            {
                IntPtr test = controller.iceWindow.Handle;
                controller.iceWindow.BringToFront();
            }
            catch (Exception)
            {
                controller.iceWindow = new frmICC(controller);
                controller.iceWindow.MdiParent = this;
                controller.iceWindow.Show();
            }
        }

        // This method shows the file lookup window.
        private void menuItem41_Click(object sender, EventArgs e)
        {
            try
            {
                IntPtr test = controller.lookupWindow.Handle;
                controller.lookupWindow.BringToFront();
            }
            catch (Exception)
            {
                controller.lookupWindow = new frmFileLookup();
                controller.lookupWindow.MdiParent = this;
                controller.lookupWindow.Show();
            }
        }

        // This method opens the Raven Field Service Tool executable.
        private void menuItem53_Click(object sender, EventArgs e)
        {
            // The working directory needs to be set, because the location
            // of the .exe is not contained within the Environment path,
            // and otherwise RFST won't show the com ports.
            ProcessStartInfo processInfo = new ProcessStartInfo();
            // rfstPath holds the found executable only when the item was enabled; otherwise it is
            // the search folder.
            processInfo.WorkingDirectory = Path.GetDirectoryName(rfstPath);
            processInfo.FileName = Path.GetFileName(rfstPath);
            Process.Start(processInfo);
        }

        private void menuItem54_Click(object sender, EventArgs e)
        {
            try
            {
                IntPtr test = controller.asterxUpgradeWindow.Handle;
                controller.asterxUpgradeWindow.BringToFront();
            }
            catch (Exception)
            {
                controller.asterxUpgradeWindow = new frmAsteRxUpgrade();
                controller.asterxUpgradeWindow.MdiParent = this;
                controller.asterxUpgradeWindow.Show();
            }
        }

        #endregion

        #region Misc Functions

        // This method toggles which menu items are enabled, based on what operating system the application is running on.
        private void ToggleAppMenuItems()
        {
            // Disable Windows-only features.
            menuItem42.Enabled = (MivatixEnvironment.RunningPlatform == MivatixEnvironment.Platform.Windows);
            // Item 51 opens the ECU flash wizard, item 34 the data structure upgrade and item 42
            // Explorer; all three are enabled only on the Windows platform.
            menuItem51.Enabled = (MivatixEnvironment.RunningPlatform == MivatixEnvironment.Platform.Windows);
            menuItem34.Enabled = (MivatixEnvironment.RunningPlatform == MivatixEnvironment.Platform.Windows);

            // Disable Embedded-only features.
            menuItem40.Enabled = (MivatixEnvironment.RunningPlatform == MivatixEnvironment.Platform.Embedded);

            // Attempt to determine if CANTool is installed.
            cantoolPath = Path.Combine(MivatixEnvironment.GetFolderPath(MivatixEnvironment.SpecialFolder.Programs), "CANTool");
            // For example, <Programs>\CANTool\CANTool.exe, where <Programs> is whatever
            // MivatixEnvironment returns for that folder.
            cantoolPath = Path.Combine(cantoolPath, "CANTool.exe");

            // Tool items are only ever disabled here, never re-enabled. This runs once from Load,
            // so the designer's enabled state is the starting point.
            if (!File.Exists(cantoolPath))
            {
                menuItem50.Enabled = false; // Don't allow the user to open CANTool.
            }

            // Attempt to determine if Septentrio RxControl is installed.
            rxControlPath = @"C:\Program Files (x86)\Septentrio\RxTools\bin\rxcontrol.exe";

            // The 32-bit Program Files folder is tried first, so it wins when both installs exist.
            // If neither exists, the field keeps the second, absent path.
            if (!File.Exists(rxControlPath))
            {
                rxControlPath = @"C:\Program Files\Septentrio\RxTools\bin\rxcontrol.exe";

                if (!File.Exists(rxControlPath))
                {
                    menuItem38.Enabled = false; // Don't allow the user to open Septentrio RxControl if not found.
                }
            }

            // Attempt to determine if Satel Configuration Manager is installed.
            satelMgrPath = @"C:\Program Files (x86)\SATEL_Configuration_Manager\SATEL_Configuration_Manager.exe";

            // This uses the same two-folder lookup as RxControl.
            if (!File.Exists(satelMgrPath))
            {
                satelMgrPath = @"C:\Program Files\SATEL_Configuration_Manager\SATEL_Configuration_Manager.exe";

                if (!File.Exists(satelMgrPath))
                {
                    menuItem39.Enabled = false; // Don't allow the user to open the Satel Configuration Manager if not found.
                }
            }

            // Attempt to determine if NovAtel Connect is installed.
            menuItem44.Enabled = false;
            // Environment.SpecialFolder.ProgramFiles gives Program Files (x86) for a 32-bit
            // process on 64-bit Windows, so which folder is searched depends on process bitness.
            novatelConnectPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + @"\NovAtel Inc";

            if (Directory.Exists(novatelConnectPath))
            {
                // The whole tree is searched and the first match is taken. GetFiles does not
                // guarantee order, so with several copies installed, which one launches is not
                // fixed.
                FileInfo[] executables = new DirectoryInfo(novatelConnectPath)
                    .GetFiles("NovAtelConnect.exe", SearchOption.AllDirectories);

                // The item was disabled above and is enabled only when a file was found.
                if (executables.Length > 0)
                {
                    menuItem44.Enabled = true;
                    novatelConnectPath = executables[0].FullName;
                }
            }

            // Attempt to determine if Tera Term is installed.
            teratermPath = @"C:\Program Files (x86)\TeraTerm\ttermpro.exe";

            // This uses the same two-folder lookup as RxControl.
            if (!File.Exists(teratermPath))
            {
                teratermPath = @"C:\Program Files\TeraTerm\ttermpro.exe";

                if (!File.Exists(teratermPath))
                {
                    menuItem45.Enabled = false; // Don't allow the user to open Tera Term if not found.
                }
            }

            // Attempt to determine if RFST is installed.
            menuItem53.Enabled = false;
            // This uses the same lookup as NovAtel Connect: a bitness-dependent Program Files
            // folder, a recursive search and the first match.
            rfstPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + @"\Raven Field Service Tool";
            if (Directory.Exists(rfstPath))
            {
                FileInfo[] executables = new DirectoryInfo(rfstPath)
                    .GetFiles("Raven Field Service Tool.exe", SearchOption.AllDirectories);

                if (executables.Length > 0)
                {
                    menuItem53.Enabled = true;
                    rfstPath = executables[0].FullName;
                }
            }
        }

        // This method sets all user interface labels based on what language is loaded.
        private void SetLabels()
        {
            // Settings menu.
            MenuItem2.Text = Controller.GetResourceString("mnuSettings");
            // This also runs on every LanguageChanged event. Items not listed here, such as the
            // Interfaces, CAN and Modems entries, keep their designer text in every language.
            MenuItem21.Text = Controller.GetResourceString("mnuMachine");
            MenuItem22.Text = Controller.GetResourceString("mnuSystem");
            MenuItem24.Text = Controller.GetResourceString("mnuAddOns");
            MenuItem1.Text = Controller.GetResourceString("mnuUser");
            MenuItem15.Text = Controller.GetResourceString("mnuQuit");

            // Interfaces menu.
            MenuItem20.Text = Controller.GetResourceString("mnuGPS");
            // MenuItem17 is the Pacific Crest modem entry, which sits under Modems although it is
            // set here with the interfaces labels.
            MenuItem17.Text = Controller.GetResourceString("mnuPacificCrest");

            // Help menu.
            MenuItem4.Text = Controller.GetResourceString("mnuHelp");
            MenuItem5.Text = Controller.GetResourceString("mnuStatusWindow");
            MenuItem19.Text = Controller.GetResourceString("mnuShow");
            MenuItem18.Text = Controller.GetResourceString("mnuDelete");
            MenuItem16.Text = Controller.GetResourceString("mnuDACErrors");
            MenuItem12.Text = Controller.GetResourceString("mnuCascade");
            MenuItem14.Text = Controller.GetResourceString("mnuSortVertical");
            MenuItem13.Text = Controller.GetResourceString("mnuSortHorizontal");
            MenuItem11.Text = Controller.GetResourceString("mnuAbout");

            // Tools menu.
            MenuItem25.Text = Controller.GetResourceString("mnuConvert");
            MenuItem27.Text = Controller.GetResourceString("mnuDiagnosticData");
            MenuItem28.Text = Controller.GetResourceString("mnuXmlToKml");
            MenuItem32.Text = Controller.GetResourceString("mnuTools");
        }

        // This method opens the INS info window.
        public void OpenInsInfoWindow(int InsInstance)
        {
            // Only main and aux are handled; any other instance number opens nothing. Each has its
            // own slot on the controller, so both windows can be open at once.
            if (InsInstance == (int)InsInfoController.instanseName.main)
            {
                try
                {
                    IntPtr test = controller.mainInsInfoWindow.Handle;
                    controller.mainInsInfoWindow.BringToFront();
                }
                catch (Exception)
                {
                    // The window receives the instance number it was opened for.
                    controller.mainInsInfoWindow = new frmInsInfo(controller, InsInstance);
                    controller.mainInsInfoWindow.MdiParent = this;
                    controller.mainInsInfoWindow.Show();
                }
            }

            if (InsInstance == (int)InsInfoController.instanseName.aux)
            {
                try
                {
                    IntPtr test = controller.auxInsInfoWindow.Handle;
                    controller.auxInsInfoWindow.BringToFront();
                }
                catch (Exception)
                {
                    controller.auxInsInfoWindow = new frmInsInfo(controller, InsInstance);
                    controller.auxInsInfoWindow.MdiParent = this;
                    controller.auxInsInfoWindow.Show();
                }
            }
        }

        #endregion
    }
}
