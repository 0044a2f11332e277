/*
 * Edits the active machine's settings through a tab control in which each page hosts a user
 * control bound to the shared controller. The constructor registers the form with the controller,
 * has every control load its values, and localises captions, which are rebuilt again on each
 * language change. Switching tabs resizes the selected page's control and shows or hides it
 * according to the active machine's Main and Aux guidance types.
 * cmbGuidance1Type_SelectedIndexChanged enables or disables pages by Main type and then refreshes
 * the disk control group. Saving runs every validator in a fixed order before stamping the
 * modified date and writing the machine file.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Mivatix.Common;

using sbgcommon = Mivatix.Common;
using System.Globalization;
using ObroRix.Configurator.UserControls;


namespace ObroRix.Configurator.Forms
{
    /// <summary>
    /// Class <c>frmMachineSettings</c> Form, editing of machine settings.
    /// </summary>
    public class frmMachineSettings : Form
    {
        #region Data members

        // Form(s)
        private frmHelp helpWindow;

        // References
        private readonly Controller appController;

        #endregion
        #region Constructor / destructor
        /// <summary>
        /// Constructor of form.
        /// </summary>
        public frmMachineSettings(Controller controller)
        {
            //
            // Required for Windows Forms designer support
            //
            InitializeComponent();

            // References
            appController = controller;

            // Handlers
            if (appController != null)
            {
                // Titles and tab captions are rebuilt whenever the application language changes.
                appController.LanguageChanged += new LanguageChangedHandler(SetLabels);

                // Set controller
                appController.MachineSettings = this;

                // Load settings
                ucAuto1.LoadSettings(appController);
                // Each tab's control reads its values from the controller before the form is
                // shown.
                ucControl1.LoadSettings(appController);
                ucDisk1.LoadSettings(appController);
                ucDevices1.LoadSettings(appController);
                ucINS1.LoadSettings(appController);
                ucHeading1.LoadSettings(appController);
                // Both plough controls load whatever the guidance type is. Which of them is shown
                // is decided only when the plough tab is selected.
                ucPlough1.LoadSettings(appController);
                ucOnlandPlough1.LoadSettings(appController);
                ucSideShift1.LoadSettings(appController);
                ucGrader1.LoadSettings(appController);
                ucTracks1.LoadSettings(appController);
                // The ISOBUS control loads here, but the defaults button never calls its
                // SetDefaults, either in the all-tabs branch or in the single-tab switch.
                ucIsoBus1.LoadSettings(appController);
                ucGeneral1.LoadSettings(appController);
            }

            // Set labels
            SetLabels();

        } // constructor

        /// <summary>
        /// Set labels
        /// </summary>
        private void SetLabels()
        {
            // The window title is the localised caption followed by the active profile name.
            Text = Controller.GetResourceString("txtMachineSettings");
            // SetLabels runs only from the constructor and the LanguageChanged handler, so the
            // profile name in the title is refreshed only at those moments.
            Text = Text + ": " + MivatixEnvironment.ProfileName;
            // The controller localises the default-values button and attaches its tooltip.
            appController.SetControlLabel(btnDefaultValues, toolTip1);
            // Nine page captions are localised here. tpGrader, tpIBS and tpHeading keep their
            // designer texts, as do lblLastChange and the save and help buttons.
            tpGeneral.Text = Controller.GetResourceString("tpGeneral");
            tpAuto.Text = Controller.GetResourceString("tpAuto");
            tpTracks.Text = Controller.GetResourceString("tpTracks");
            // The resource keys do not follow the field names: tpSchijf takes its caption from the
            // key tpDisk, and tpPloeg takes its caption from tpPlough.
            tpSchijf.Text = Controller.GetResourceString("tpDisk");
            tpControl.Text = Controller.GetResourceString("tpControl");
            tpSideShift.Text = Controller.GetResourceString("tpSideShift");
            tpPloeg.Text = Controller.GetResourceString("tpPlough");
            tpDevices.Text = Controller.GetResourceString("tpDevices");
            tpINS.Text = Controller.GetResourceString("tpINS");
            // The date uses the current culture's day and month names.
            txtModifiedDate.Text = appController.orSettings.ActiveMachine.Modified.ToString("ddd. d MMMM yyyy HH:mm");
        }

        /// <summary>
        /// Selected index changed of tab controls.
        /// </summary>
        private void TabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // disable default tab button
            btnDefaultValues.Enabled = TabControl1.SelectedTab.Enabled;

            //
            // Show / hide user controls
            if (tpAuto.Visible)
            {
                // Each user control is stretched to fill its tab page every time the selection
                // changes. Its visibility follows the active machine's guidance type, so a tab
                // that does not apply to that type shows an empty page instead of stale controls.
                ucAuto1.Location = new System.Drawing.Point(0, 0);
                ucAuto1.Size = tpAuto.Size;
                // For example, a Main type of TrackSteering leaves the auto page empty, because
                // only WheelSteering shows ucAuto1.
                ucAuto1.Visible = (appController.orSettings.ActiveMachine.Guidance.Main == GuidanceType.WheelSteering);
            }
            // The TabControl keeps only the selected page visible, so usually only the block for
            // the page being switched to runs. The other pages keep their last layout.
            if (tpSideShift.Visible)
            {
                ucSideShift1.Location = new System.Drawing.Point(0, 0);
                ucSideShift1.Size = tpSideShift.Size;
                // Side shift shows when either the Main or the Aux guidance type is side shift.
                ucSideShift1.Visible = (appController.orSettings.ActiveMachine.Guidance.Main == GuidanceType.CenterShift || appController.orSettings.ActiveMachine.Guidance.Main == GuidanceType.CenterShiftCan || appController.orSettings.ActiveMachine.Guidance.Aux == GuidanceType.CenterShift || appController.orSettings.ActiveMachine.Guidance.Aux == GuidanceType.CenterShiftCan);
            }
            if (tpSchijf.Visible)
            {
                ucDisk1.Location = new System.Drawing.Point(0, 0);
                ucDisk1.Size = tpSchijf.Size;
                // The disc control depends on the Aux type only.
                ucDisk1.Visible = (appController.orSettings.ActiveMachine.Guidance.Aux == GuidanceType.Disk || appController.orSettings.ActiveMachine.Guidance.Aux == GuidanceType.DiskCan);
            }
            if (tpTracks.Visible)
            {
                ucTracks1.Location = new System.Drawing.Point(0, 0);
                ucTracks1.Size = tpTracks.Size;
                // tpTracks is never disabled for IsobusSteering, yet ucTracks1 is hidden for that
                // type, so the page is enabled but empty.
                ucTracks1.Visible = (appController.orSettings.ActiveMachine.Guidance.Main == GuidanceType.DrainSteering || appController.orSettings.ActiveMachine.Guidance.Main == GuidanceType.TrackSteering);
            }
            // The ISOBUS control is only resized. Its visibility is never changed here, so it
            // stays as the designer left it.
            if (tpIBS.Visible)
            {
                ucIsoBus1.Location = new System.Drawing.Point(0, 0);
                ucIsoBus1.Size = tpIBS.Size;
            }
            // The general, control, devices, INS and heading pages have no block here. Their
            // controls keep their designer size, and ucDevices1 is anchored to follow the page.
            if (tpGrader.Visible)
            {
                ucGrader1.Location = new System.Drawing.Point(0, 0);
                ucGrader1.Size = tpGrader.Size;
                // tpGrader is never disabled by the Main type, so for types other than the two
                // drain-digger ones it stays selectable with an empty page.
                ucGrader1.Visible = (appController.orSettings.ActiveMachine.Guidance.Main == GuidanceType.DrainDigger ||  appController.orSettings.ActiveMachine.Guidance.Main == GuidanceType.DrainDiggerCan);
            }
            if (tpPloeg.Visible)
            {
                ucPlough1.Location = new System.Drawing.Point(0, 0);
                // Only the width comes from the page, and the height stays at the control's own.
                // With the designer size, Bottom is 0 + 159 = 159, so the onland control moves up
                // from its designer position of y = 175.
                ucPlough1.Size = new System.Drawing.Size(tpPloeg.Width, ucPlough1.Height);

                // Both plough controls are stretched to the page width and stacked. One follows the
                // Main guidance type and the other the Aux type, so both can be visible at once,
                // one below the other.
                ucOnlandPlough1.Location = new System.Drawing.Point(0, ucPlough1.Bottom);
                // The position is set even when ucPlough1 is hidden. A lone onland plough control
                // therefore still starts at y = 159, below an empty band, and with a height of 164
                // it ends at 323, inside the 397-pixel page.
                ucOnlandPlough1.Size = new System.Drawing.Size(tpPloeg.Width, ucOnlandPlough1.Height);
                
                // ucPlough1 is shown only for a Main type of HydraulicPlough or CanModulePlough.
                ucPlough1.Visible = (appController.orSettings.ActiveMachine.Guidance.Main == GuidanceType.HydraulicPlough || appController.orSettings.ActiveMachine.Guidance.Main == GuidanceType.CanModulePlough);
                // ucOnlandPlough1 is shown only for an Aux type of OnlandPlough or OnlandPloughCan.
                ucOnlandPlough1.Visible = (appController.orSettings.ActiveMachine.Guidance.Aux == GuidanceType.OnlandPlough || appController.orSettings.ActiveMachine.Guidance.Aux == GuidanceType.OnlandPloughCan);
            }
        }
        #endregion
        #region region User controls
        /// <summary>
        /// Event save settings to machine file
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            // The current culture's number format is passed to the validators that take one, so
            // decimals are read with the user's own separator.
            System.Globalization.NumberFormatInfo numberFormat = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;

            // The validators are chained with &&, so they stop at the first one that fails. The
            // later ones are not run, and the date is neither changed nor saved. The order of this
            // chain decides which tab reports first.
            try
            {
                //
                if (ucGeneral1.ValidateGeneralSettings(numberFormat)
                    && ucAuto1.ValidateTractorSettings()
                    && ucTracks1.ValidateTrackSettings()
                    && ucDisk1.ValidateDiskSettings()
                    && ucSideShift1.ValidateSideShiftSettings()
                    && ucPlough1.ValidatePloegSettings(numberFormat)
                    && ucOnlandPlough1.ValidateOnlandPloughSettings()
                    && ucIsoBus1.ValidateIsobusSettings()
                    && ucGrader1.ValidateGraderSettings()
                    && ucDevices1.ValidateDeviceSettings(numberFormat)
                    && ucINS1.ValidateInsSettings(numberFormat)
                    && ucHeading1.ValidateHeadingSettings(numberFormat)
                    && ucControl1.ValidateController1Parameters(numberFormat)
                    && ucControl1.ValidateController2Parameters(numberFormat)
                    && ucControl1.ValidateLookAheadSettings())
                {
                    //
                    // update modified date.
                    appController.orSettings.ActiveMachine.Modified = System.DateTime.Now;
                    // The format string must match the one in SetLabels, so the field looks the
                    // same after loading and after saving.
                    txtModifiedDate.Text = appController.orSettings.ActiveMachine.Modified.ToString("ddd. d MMMM yyyy HH:mm");
                    // The modified date is set before saving so that the stored machine file
                    // carries the new timestamp.
                    appController.orSettings.SaveMachineSettings(true);
                    // The status log gets this fixed English line, while the message box that
                    // follows uses localised resource text.
                    appController.StatusMessage.WriteLine("Machine settings saved");
                    string caption = Controller.GetResourceString("lblInformation");
                    string messageBoxText = Controller.GetResourceString("msgSettingsSaved");
                    MessageBox.Show(messageBoxText, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (System.Exception ex)
            {
                // Exceptions from any validator, the date update or SaveMachineSettings all end up
                // here. If the save itself throws, Modified and the date field already hold the
                // new time, because both were set before the call.
                string caption = Controller.GetResourceString("lblErrorMessage");
                string messageBoxText = Controller.GetResourceString("msgSettingsNotSaved");
                // The inner exception's message goes only to the status log. The user sees the
                // outer message and then the generic not-saved text.
                if (ex.InnerException != null)
                {
                    // For example, a caption of "Error" and an inner message of "Access denied"
                    // are logged as "Error: Access denied".
                    appController.StatusMessage.WriteLine(string.Format("{0}: {1}",caption, ex.InnerException.Message));
                }
                MessageBox.Show(ex.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                appController.StatusMessage.WriteLine(messageBoxText);
                MessageBox.Show(messageBoxText, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return;
        }

        /// <summary>
        /// Event default values.
        /// </summary>
        private void btnDefaults_Click(object sender, System.EventArgs e)
        {
            string caption = Controller.GetResourceString("lblQuestion");
            MessageBoxIcon icon = MessageBoxIcon.Question;
            // Yes resets every tab. No does not cancel, it resets only the selected tab.
            MessageBoxButtons FYbtns = MessageBoxButtons.YesNo; // yes, no
            // The second button, No, is the default, so pressing Enter resets just the current
            // tab.
            MessageBoxDefaultButton FFbtn = MessageBoxDefaultButton.Button2;

            // Only the caption is localised. The question itself is a fixed English string.
            DialogResult FYresult = MessageBox.Show("Reset all tabpages?", caption, FYbtns, icon, FFbtn);

            if (FYresult == DialogResult.Yes)
            {
                // This branch resets twelve controls, including disabled pages, and resets both
                // plough controls whatever their visibility, unlike the tpPloeg case below.
                ucGeneral1.SetDefaults();
                ucAuto1.SetDefaults();
                ucTracks1.SetDefaults();
                ucDisk1.SetDefaults();
                ucControl1.SetDefaults();
                ucSideShift1.SetDefaults();
                ucPlough1.SetDefaults();
                ucOnlandPlough1.SetDefaults();
                ucGrader1.SetDefaults();
                ucDevices1.SetDefaults();
                ucHeading1.SetDefaults();
                ucINS1.SetDefaults();
            }
            else
            {
                // This matches the designer Name strings of the tab pages. Renaming a page in the
                // designer means its case no longer matches, and nothing on it is reset. tpIBS has
                // no case here.
                switch (TabControl1.SelectedTab.Name)
                {
                    case "tpGeneral":
                        ucGeneral1.SetDefaults();
                        break;
                    case "tpAuto":
                        ucAuto1.SetDefaults();
                        break;
                    case "tpTracks":
                        ucTracks1.SetDefaults();
                        break;
                    case "tpSchijf":
                        ucDisk1.SetDefaults();
                        break;
                    case "tpControl":
                        ucControl1.SetDefaults();
                        break;
                    case "tpSideShift":
                        ucSideShift1.SetDefaults();
                        break;
                    // Visible here reflects the last layout pass for this page. The designer
                    // starts both plough controls hidden, so neither is reset until the page has
                    // been laid out once.
                    case "tpPloeg":
                        // Only the plough controls currently shown for this guidance type are
                        // reset.
                        if(ucPlough1.Visible) ucPlough1.SetDefaults();
                        if (ucOnlandPlough1.Visible) ucOnlandPlough1.SetDefaults();
                        break;
                    case "tpGrader":
                        ucGrader1.SetDefaults();
                        break;
                    case "tpDevices":
                        ucDevices1.SetDefaults();
                        break;
                    // tpHeading has its case here, although SetLabels never localises its caption.
                    case "tpHeading":
                        ucHeading1.SetDefaults();
                        break;
                    case "tpINS":
                        ucINS1.SetDefaults();
                        break;
                }
            }
        }

        /// <summary>
        /// Event Guidance Main type 1 selected
        /// </summary>
        public void cmbGuidance1Type_SelectedIndexChanged()
        {
            // Every page is enabled first, then pages are disabled per Main type. A type that is
            // not listed keeps all pages enabled.
            foreach (TabPage tp in TabControl1.TabPages) {tp.Enabled = true;}

            // A disabled page is still listed and can be selected. On such a page the
            // default-values button is disabled when the tab changes.
            switch (appController.orSettings.ActiveMachine.Guidance.Main)
            {
                // Only tpAuto, tpTracks and tpControl are ever disabled. For SteeringAssist all
                // three are disabled, so nine of the twelve pages stay enabled.
                case GuidanceType.SteeringAssist:
                    tpAuto.Enabled = false;
                    tpTracks.Enabled = false;
                    tpControl.Enabled = false;
                    break;
                case GuidanceType.WheelSteering:
                    tpTracks.Enabled = false;
                    break;
                case GuidanceType.CenterShiftCan:
                case GuidanceType.CenterShift:
                    tpAuto.Enabled = false;
                    tpTracks.Enabled = false;
                    tpControl.Enabled = false;
                    break;
                // The plough types disable the same three pages as SteeringAssist and the
                // centre-shift types, but they are kept as a separate case.
                case GuidanceType.HydraulicPlough:
                case GuidanceType.CanModulePlough:
                    tpAuto.Enabled = false;
                    tpTracks.Enabled = false;
                    tpControl.Enabled = false;
                    break;
                case GuidanceType.TrackSteering:
                    tpAuto.Enabled = false;
                    break;
                case GuidanceType.DrainDiggerCan:
                case GuidanceType.DrainDigger:
                    tpAuto.Enabled = false;
                    tpTracks.Enabled = false;
                    break;
                // IsobusSteeringDrain disables the same pages as the drain-digger types.
                // IsobusSteering is grouped with DrainSteering and keeps tpTracks enabled.
                case GuidanceType.IsobusSteeringDrain:
                    tpAuto.Enabled = false;
                    tpTracks.Enabled = false;
                    break;
                case GuidanceType.DrainSteering:
                case GuidanceType.IsobusSteering:
                    tpAuto.Enabled = false;
                    break;
            }

            // Initiate secondary settings.
            cmbGuidance2Type_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Event Guidance Main type 2 selected
        /// </summary>
        public void cmbGuidance2Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The disk control group in the control tab shows for an Aux type of Disk or DiskCan, or
            // for a Main type of DualAxleSteering.
            ucControl1.grpDiskControl.Visible = appController.orSettings.ActiveMachine.Guidance.Aux == GuidanceType.Disk || appController.orSettings.ActiveMachine.Guidance.Aux == GuidanceType.DiskCan ||
                                                    appController.orSettings.ActiveMachine.Guidance.Main == GuidanceType.DualAxleSteering;
        }
        #endregion
        #region Form controls
        /// <summary>
        /// The help content is chosen from the Name of the currently selected tab page.
        /// </summary>
        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            // Help form
            if (helpWindow == null || helpWindow.IsDisposed)
            {
                // One help window is kept and reused until the user closes it. Closing it disposes
                // it, and a new one is made on the next click.
                helpWindow = new frmHelp();
                // The help window joins the same MDI parent as this form.
                helpWindow.MdiParent = MdiParent;
            }

            // Set help text for the tab
            switch (TabControl1.SelectedTab.Name)
            {
              // Only the device offsets tab has its own help content. Every other tab gets the
              // general placeholder.
              case "tpDevices":
                // A new help user control is created on every click, even when the window is
                // reused, and is passed to SetUserControl together with a localised title.
                helpWindow.SetUserControl(new ObroRix.Configurator.UserControls.ucHelpDevices(),Controller.GetResourceString("lblDeviceOffsets"));
                break;
              default:
                // The title for the placeholder content is the localised caption of the help
                // button.
                helpWindow.SetUserControl(new ObroRix.Configurator.UserControls.ucHelpNone(),Controller.GetResourceString("btnHelp"));
                break;
            }

            // Show help window and bring it to the top
            helpWindow.Show();
            // The window is brought to the front because it may already be open behind other MDI
            // children.
            helpWindow.BringToFront();
        }
        #endregion
        #region Windows Form Designer generated code
        /// <summary>
        /// Designer - Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is true for an explicit Dispose, or when a non-modal form closes, so
            // managed parts are released only on that path.
            if (disposing)
            {
                // The controller's event holds a reference to this form. Removing the handler lets
                // the form be collected and stops SetLabels running against disposed controls.
                appController.LanguageChanged -= SetLabels;
                if (components != null)
                {
                    // components owns toolTip1, which was created with this container, so
                    // disposing the container releases the tooltip.
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        internal System.Windows.Forms.Button btnSaveChanges;
        /// <summary>
        /// SelectedIndexChanged on TabControl1 drives the layout of the user controls, and the Name
        /// of its SelectedTab drives both the defaults and help switches.
        /// </summary>
        internal System.Windows.Forms.TabControl TabControl1;
        internal System.Windows.Forms.TabPage tpGeneral;
        internal System.Windows.Forms.TabPage tpPloeg;
        internal System.Windows.Forms.TabPage tpTracks;
        internal System.Windows.Forms.TabPage tpControl;
        internal System.Windows.Forms.TabPage tpSideShift;
        internal System.Windows.Forms.TabPage tpAuto;
        internal System.Windows.Forms.TabPage tpINS;
        internal System.Windows.Forms.TabPage tpSchijf;
        /// <summary>
        /// btnDefaultValues is enabled or disabled to match the page selected in TabControl1.
        /// </summary>
        internal System.Windows.Forms.Button btnDefaultValues;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The internal user-control fields can be reached from other classes in the same assembly.
        /// The private ones can be used only by this form.
        /// </summary>
        internal ucGeneral ucGeneral1;
        internal ucAuto ucAuto1;
        internal ucTracks ucTracks1;
        internal ucDisk ucDisk1;
        /// <summary>
        /// cmbGuidance2Type_SelectedIndexChanged toggles grpDiskControl inside this control
        /// directly.
        /// </summary>
        internal ucControl ucControl1;
        internal ucSideShift ucSideShift1;
        /// <summary>
        /// ucPlough1 and ucOnlandPlough1 share tpPloeg and are stacked vertically during layout.
        /// </summary>
        internal ucPlough ucPlough1;
        internal ucINS ucINS1;
        private System.Windows.Forms.TabPage tpDevices;
        private ucDevices ucDevices1;
        private ToolTip toolTip1;
        internal System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.TabPage tpHeading;
        private ucHeading ucHeading1;
        /// <summary>
        /// The field is read-only and is written only by SetLabels and btnSave_Click, both using
        /// the same date format.
        /// </summary>
        internal System.Windows.Forms.TextBox txtModifiedDate;
        internal System.Windows.Forms.Label lblLastChange;
        private System.Windows.Forms.TabPage tpGrader;
        private ucGrader ucGrader1;
        private System.Windows.Forms.TabPage tpIBS;
        private ucIsoBus ucIsoBus1;
        /// <summary>
        /// This control is reset from the plough page only when it is visible, but the all-tabs
        /// reset always resets it.
        /// </summary>
        private ucOnlandPlough ucOnlandPlough1;

        /// <summary>
        /// Builds twelve pages in the order General, Auto, Tracks, Schijf, Control, SideShift,
        /// Ploeg, Grader, IBS, Devices, INS and Heading. Each page holds one user control, except
        /// tpPloeg, which holds two. Layout is suspended while children are added and resumed at
        /// the end. Here btnSaveChanges is wired to btnSave_Click, btnDefaultValues to
        /// btnDefaults_Click, and btnHelp to btnHelp_Click. The two guidance handlers are not wired
        /// here. A start position of Manual means the form opens at whatever Location it is given.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMachineSettings));
            this.TabControl1 = new System.Windows.Forms.TabControl();
            this.tpGeneral = new System.Windows.Forms.TabPage();
            this.ucGeneral1 = new ObroRix.Configurator.UserControls.ucGeneral();
            this.tpAuto = new System.Windows.Forms.TabPage();
            this.ucAuto1 = new ObroRix.Configurator.UserControls.ucAuto();
            this.tpTracks = new System.Windows.Forms.TabPage();
            this.ucTracks1 = new ObroRix.Configurator.UserControls.ucTracks();
            this.tpSchijf = new System.Windows.Forms.TabPage();
            this.ucDisk1 = new ObroRix.Configurator.UserControls.ucDisk();
            this.tpControl = new System.Windows.Forms.TabPage();
            this.ucControl1 = new ObroRix.Configurator.UserControls.ucControl();
            this.tpSideShift = new System.Windows.Forms.TabPage();
            this.ucSideShift1 = new ObroRix.Configurator.UserControls.ucSideShift();
            this.tpPloeg = new System.Windows.Forms.TabPage();
            this.ucOnlandPlough1 = new ObroRix.Configurator.UserControls.ucOnlandPlough();
            this.ucPlough1 = new ObroRix.Configurator.UserControls.ucPlough();
            this.tpGrader = new System.Windows.Forms.TabPage();
            this.ucGrader1 = new ObroRix.Configurator.UserControls.ucGrader();
            this.tpIBS = new System.Windows.Forms.TabPage();
            this.ucIsoBus1 = new ObroRix.Configurator.UserControls.ucIsoBus();
            this.tpDevices = new System.Windows.Forms.TabPage();
            this.ucDevices1 = new ObroRix.Configurator.UserControls.ucDevices();
            this.tpINS = new System.Windows.Forms.TabPage();
            this.ucINS1 = new ObroRix.Configurator.UserControls.ucINS();
            this.tpHeading = new System.Windows.Forms.TabPage();
            this.ucHeading1 = new ObroRix.Configurator.UserControls.ucHeading();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnDefaultValues = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnSaveChanges = new System.Windows.Forms.Button();
            this.txtModifiedDate = new System.Windows.Forms.TextBox();
            this.lblLastChange = new System.Windows.Forms.Label();
            this.TabControl1.SuspendLayout();
            this.tpGeneral.SuspendLayout();
            this.tpAuto.SuspendLayout();
            this.tpTracks.SuspendLayout();
            this.tpSchijf.SuspendLayout();
            this.tpControl.SuspendLayout();
            this.tpSideShift.SuspendLayout();
            this.tpPloeg.SuspendLayout();
            this.tpGrader.SuspendLayout();
            this.tpIBS.SuspendLayout();
            this.tpDevices.SuspendLayout();
            this.tpINS.SuspendLayout();
            this.tpHeading.SuspendLayout();
            this.SuspendLayout();
            // 
            // TabControl1
            // 
            this.TabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TabControl1.Controls.Add(this.tpGeneral);
            this.TabControl1.Controls.Add(this.tpAuto);
            this.TabControl1.Controls.Add(this.tpTracks);
            this.TabControl1.Controls.Add(this.tpSchijf);
            this.TabControl1.Controls.Add(this.tpControl);
            this.TabControl1.Controls.Add(this.tpSideShift);
            this.TabControl1.Controls.Add(this.tpPloeg);
            this.TabControl1.Controls.Add(this.tpGrader);
            this.TabControl1.Controls.Add(this.tpIBS);
            this.TabControl1.Controls.Add(this.tpDevices);
            this.TabControl1.Controls.Add(this.tpINS);
            this.TabControl1.Controls.Add(this.tpHeading);
            this.TabControl1.Location = new System.Drawing.Point(8, 8);
            this.TabControl1.Name = "TabControl1";
            this.TabControl1.SelectedIndex = 0;
            this.TabControl1.Size = new System.Drawing.Size(659, 423);
            this.TabControl1.TabIndex = 7;
            this.TabControl1.SelectedIndexChanged += new System.EventHandler(this.TabControl1_SelectedIndexChanged);
            // 
            // tpGeneral
            // 
            this.tpGeneral.Controls.Add(this.ucGeneral1);
            this.tpGeneral.Location = new System.Drawing.Point(4, 22);
            this.tpGeneral.Name = "tpGeneral";
            this.tpGeneral.Size = new System.Drawing.Size(651, 397);
            this.tpGeneral.TabIndex = 1;
            this.tpGeneral.Text = "Algemeen";
            this.tpGeneral.UseVisualStyleBackColor = true;
            // 
            // ucGeneral1
            // 
            this.ucGeneral1.Location = new System.Drawing.Point(0, 0);
            this.ucGeneral1.Name = "ucGeneral1";
            this.ucGeneral1.Size = new System.Drawing.Size(581, 333);
            this.ucGeneral1.TabIndex = 0;
            // 
            // tpAuto
            // 
            this.tpAuto.Controls.Add(this.ucAuto1);
            this.tpAuto.Location = new System.Drawing.Point(4, 22);
            this.tpAuto.Name = "tpAuto";
            this.tpAuto.Size = new System.Drawing.Size(651, 397);
            this.tpAuto.TabIndex = 5;
            this.tpAuto.Text = "Auto";
            this.tpAuto.UseVisualStyleBackColor = true;
            // 
            // ucAuto1
            // 
            this.ucAuto1.Location = new System.Drawing.Point(0, 0);
            this.ucAuto1.Name = "ucAuto1";
            this.ucAuto1.Size = new System.Drawing.Size(592, 362);
            this.ucAuto1.TabIndex = 0;
            // 
            // tpTracks
            // 
            this.tpTracks.Controls.Add(this.ucTracks1);
            this.tpTracks.Location = new System.Drawing.Point(4, 22);
            this.tpTracks.Name = "tpTracks";
            this.tpTracks.Size = new System.Drawing.Size(651, 397);
            this.tpTracks.TabIndex = 7;
            this.tpTracks.Text = "Tracks";
            this.tpTracks.UseVisualStyleBackColor = true;
            // 
            // ucTracks1
            // 
            this.ucTracks1.Location = new System.Drawing.Point(0, 0);
            this.ucTracks1.Name = "ucTracks1";
            this.ucTracks1.Size = new System.Drawing.Size(592, 362);
            this.ucTracks1.TabIndex = 0;
            // 
            // tpSchijf
            // 
            this.tpSchijf.Controls.Add(this.ucDisk1);
            this.tpSchijf.Location = new System.Drawing.Point(4, 22);
            this.tpSchijf.Name = "tpSchijf";
            this.tpSchijf.Size = new System.Drawing.Size(651, 397);
            this.tpSchijf.TabIndex = 11;
            this.tpSchijf.Text = "Schijf";
            this.tpSchijf.UseVisualStyleBackColor = true;
            // 
            // ucDisk1
            // 
            this.ucDisk1.Location = new System.Drawing.Point(0, 0);
            this.ucDisk1.Name = "ucDisk1";
            this.ucDisk1.Size = new System.Drawing.Size(592, 362);
            this.ucDisk1.TabIndex = 0;
            // 
            // tpControl
            // 
            this.tpControl.Controls.Add(this.ucControl1);
            this.tpControl.Location = new System.Drawing.Point(4, 22);
            this.tpControl.Name = "tpControl";
            this.tpControl.Size = new System.Drawing.Size(651, 397);
            this.tpControl.TabIndex = 8;
            this.tpControl.Text = "Regeling";
            this.tpControl.UseVisualStyleBackColor = true;
            // 
            // ucControl1
            // 
            this.ucControl1.Location = new System.Drawing.Point(0, 0);
            this.ucControl1.Name = "ucControl1";
            this.ucControl1.Size = new System.Drawing.Size(579, 350);
            this.ucControl1.TabIndex = 0;
            // 
            // tpSideShift
            // 
            this.tpSideShift.Controls.Add(this.ucSideShift1);
            this.tpSideShift.Location = new System.Drawing.Point(4, 22);
            this.tpSideShift.Name = "tpSideShift";
            this.tpSideShift.Size = new System.Drawing.Size(651, 397);
            this.tpSideShift.TabIndex = 4;
            this.tpSideShift.Text = "Side-Shift";
            this.tpSideShift.UseVisualStyleBackColor = true;
            // 
            // ucSideShift1
            // 
            this.ucSideShift1.Location = new System.Drawing.Point(0, 0);
            this.ucSideShift1.Name = "ucSideShift1";
            this.ucSideShift1.Size = new System.Drawing.Size(592, 362);
            this.ucSideShift1.TabIndex = 0;
            // 
            // tpPloeg
            // 
            this.tpPloeg.Controls.Add(this.ucOnlandPlough1);
            this.tpPloeg.Controls.Add(this.ucPlough1);
            this.tpPloeg.Location = new System.Drawing.Point(4, 22);
            this.tpPloeg.Name = "tpPloeg";
            this.tpPloeg.Size = new System.Drawing.Size(651, 397);
            this.tpPloeg.TabIndex = 6;
            this.tpPloeg.Text = "Ploegen";
            this.tpPloeg.UseVisualStyleBackColor = true;
            // 
            // ucOnlandPlough1
            // 
            this.ucOnlandPlough1.Location = new System.Drawing.Point(-4, 175);
            this.ucOnlandPlough1.Name = "ucOnlandPlough1";
            this.ucOnlandPlough1.Size = new System.Drawing.Size(580, 164);
            this.ucOnlandPlough1.TabIndex = 1;
            this.ucOnlandPlough1.Visible = false;
            // 
            // ucPlough1
            // 
            this.ucPlough1.Location = new System.Drawing.Point(0, 0);
            this.ucPlough1.Name = "ucPlough1";
            this.ucPlough1.Size = new System.Drawing.Size(582, 159);
            this.ucPlough1.TabIndex = 0;
            this.ucPlough1.Visible = false;
            // 
            // tpGrader
            // 
            this.tpGrader.Controls.Add(this.ucGrader1);
            this.tpGrader.Location = new System.Drawing.Point(4, 22);
            this.tpGrader.Name = "tpGrader";
            this.tpGrader.Size = new System.Drawing.Size(651, 397);
            this.tpGrader.TabIndex = 15;
            this.tpGrader.Text = "Grader";
            this.tpGrader.UseVisualStyleBackColor = true;
            // 
            // ucGrader1
            // 
            this.ucGrader1.Location = new System.Drawing.Point(0, 0);
            this.ucGrader1.Name = "ucGrader1";
            this.ucGrader1.Size = new System.Drawing.Size(580, 308);
            this.ucGrader1.TabIndex = 0;
            // 
            // tpIBS
            // 
            this.tpIBS.Controls.Add(this.ucIsoBus1);
            this.tpIBS.Location = new System.Drawing.Point(4, 22);
            this.tpIBS.Name = "tpIBS";
            this.tpIBS.Size = new System.Drawing.Size(651, 397);
            this.tpIBS.TabIndex = 17;
            this.tpIBS.Text = "ISOBUS";
            this.tpIBS.UseVisualStyleBackColor = true;
            // 
            // ucIsoBus1
            // 
            this.ucIsoBus1.Location = new System.Drawing.Point(0, 0);
            this.ucIsoBus1.Name = "ucIsoBus1";
            this.ucIsoBus1.Size = new System.Drawing.Size(592, 362);
            this.ucIsoBus1.TabIndex = 0;
            // 
            // tpDevices
            // 
            this.tpDevices.Controls.Add(this.ucDevices1);
            this.tpDevices.Location = new System.Drawing.Point(4, 22);
            this.tpDevices.Name = "tpDevices";
            this.tpDevices.Size = new System.Drawing.Size(651, 397);
            this.tpDevices.TabIndex = 12;
            this.tpDevices.Text = "Offsets";
            this.tpDevices.UseVisualStyleBackColor = true;
            // 
            // ucDevices1
            // 
            this.ucDevices1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucDevices1.Location = new System.Drawing.Point(0, 0);
            this.ucDevices1.Name = "ucDevices1";
            this.ucDevices1.Size = new System.Drawing.Size(648, 394);
            this.ucDevices1.TabIndex = 0;
            // 
            // tpINS
            // 
            this.tpINS.Controls.Add(this.ucINS1);
            this.tpINS.Location = new System.Drawing.Point(4, 22);
            this.tpINS.Name = "tpINS";
            this.tpINS.Size = new System.Drawing.Size(651, 397);
            this.tpINS.TabIndex = 10;
            this.tpINS.Text = "INS";
            this.tpINS.UseVisualStyleBackColor = true;
            // 
            // ucINS1
            // 
            this.ucINS1.Location = new System.Drawing.Point(0, 0);
            this.ucINS1.Name = "ucINS1";
            this.ucINS1.Size = new System.Drawing.Size(592, 362);
            this.ucINS1.TabIndex = 0;
            // 
            // tpHeading
            // 
            this.tpHeading.Controls.Add(this.ucHeading1);
            this.tpHeading.Location = new System.Drawing.Point(4, 22);
            this.tpHeading.Name = "tpHeading";
            this.tpHeading.Size = new System.Drawing.Size(651, 397);
            this.tpHeading.TabIndex = 13;
            this.tpHeading.Text = "Heading";
            this.tpHeading.UseVisualStyleBackColor = true;
            // 
            // ucHeading1
            // 
            this.ucHeading1.Location = new System.Drawing.Point(0, 0);
            this.ucHeading1.Name = "ucHeading1";
            this.ucHeading1.Size = new System.Drawing.Size(581, 333);
            this.ucHeading1.TabIndex = 0;
            // 
            // btnDefaultValues
            // 
            this.btnDefaultValues.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDefaultValues.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDefaultValues.Location = new System.Drawing.Point(8, 437);
            this.btnDefaultValues.Name = "btnDefaultValues";
            this.btnDefaultValues.Size = new System.Drawing.Size(136, 32);
            this.btnDefaultValues.TabIndex = 8;
            this.btnDefaultValues.Text = "Standaard waarden";
            this.btnDefaultValues.Click += new System.EventHandler(this.btnDefaults_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnHelp.Image = Properties.Resources.help;
            this.btnHelp.Location = new System.Drawing.Point(150, 437);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(64, 32);
            this.btnHelp.TabIndex = 6;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnSaveChanges
            // 
            this.btnSaveChanges.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveChanges.Image = Properties.Resources.save;
            this.btnSaveChanges.Location = new System.Drawing.Point(603, 437);
            this.btnSaveChanges.Name = "btnSaveChanges";
            this.btnSaveChanges.Size = new System.Drawing.Size(64, 32);
            this.btnSaveChanges.TabIndex = 6;
            this.btnSaveChanges.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtModifiedDate
            // 
            this.txtModifiedDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtModifiedDate.Location = new System.Drawing.Point(463, 443);
            this.txtModifiedDate.Name = "txtModifiedDate";
            this.txtModifiedDate.ReadOnly = true;
            this.txtModifiedDate.Size = new System.Drawing.Size(134, 20);
            this.txtModifiedDate.TabIndex = 13;
            // 
            // lblLastChange
            // 
            this.lblLastChange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLastChange.Location = new System.Drawing.Point(350, 445);
            this.lblLastChange.Name = "lblLastChange";
            this.lblLastChange.Size = new System.Drawing.Size(107, 16);
            this.lblLastChange.TabIndex = 12;
            this.lblLastChange.Text = "Last update:";
            this.lblLastChange.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // frmMachineSettings
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(676, 480);
            this.Controls.Add(this.txtModifiedDate);
            this.Controls.Add(this.lblLastChange);
            this.Controls.Add(this.btnDefaultValues);
            this.Controls.Add(this.TabControl1);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnSaveChanges);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmMachineSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "ObroRix Instellingen";
            this.TabControl1.ResumeLayout(false);
            this.tpGeneral.ResumeLayout(false);
            this.tpAuto.ResumeLayout(false);
            this.tpTracks.ResumeLayout(false);
            this.tpSchijf.ResumeLayout(false);
            this.tpControl.ResumeLayout(false);
            this.tpSideShift.ResumeLayout(false);
            this.tpPloeg.ResumeLayout(false);
            this.tpGrader.ResumeLayout(false);
            this.tpIBS.ResumeLayout(false);
            this.tpDevices.ResumeLayout(false);
            this.tpINS.ResumeLayout(false);
            this.tpHeading.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    } // class frmMachineSettings

} // namespace
