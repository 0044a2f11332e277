/*
 * Edits the active machine's main and auxiliary guidance types and their terrain compensation
 * types through linked combo boxes, writing every choice straight into the controller's settings.
 * LoadSettings must come first: it supplies the controller and runs SetLabels, which pushes the
 * stored values into the boxes. Each SelectedIndex change sets off a chain of handlers. A system
 * box rebuilds its guidance list, and a guidance handler maps the index to a GuidanceType, adjusts
 * device types, locks dependent boxes and refreshes three warning icons. ValidateGeneralSettings
 * turns those icon states into messages, and the settingsLoaded flag decides whether attitude
 * choices are stored.
 */
namespace ObroRix.Configurator.UserControls
{
    using Mivatix.Common;
    using System;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;

    public class ucGeneral : UserControl
    {
        /// <summary>
        /// Set to true by LoadSettings when it gets a controller, or by SetDefaults, and never
        /// cleared in this class. While it is false, the attitude handlers store nothing,
        /// ValidateGeneralSettings passes without checks and Dispose skips the event
        /// unsubscription.
        /// </summary>
        private bool settingsLoaded;
        /// <summary>
        /// Gives access to the settings tree, status output, localized labels and the
        /// LanguageChanged event. It stays null until LoadSettings, and every handler and validator
        /// dereferences it without a check.
        /// </summary>
        private Controller appController;
        internal Label lblGuidanceMAIN;
        internal ComboBox cmbGuidance1Type;
        internal ComboBox cmbGuidance2Type;
        internal Label lblGuidanceAUX;
        private ToolTip toolTip1;
        private HelpProvider helpProvider1;
        internal ComboBox cmbAttitude1Type;
        internal Label lblAttitudeDetermination;
        internal ComboBox cmbAttitude2Type;
        private Panel panel1;
        private Panel panel2;
        /// <summary>
        /// The three warning icons double as the validation state: the Validate methods set their
        /// Visible flags, and ValidateGeneralSettings only reads those flags instead of evaluating
        /// the rules again.
        /// </summary>
        private PictureBox pctAdsWarning1;
        private PictureBox pctAdsWarning2;
        internal Label label1;
        internal ComboBox cmbSystem1Type;
        internal Label label2;
        internal ComboBox cmbSystem2Type;
        private PictureBox pctComboWarning;
        /// <summary>
        /// Container that owns toolTip1; Dispose releases it together with this control.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The system boxes start with no selection (index -1). Because of this, the first
        /// SelectedIndex assignment in SetLabels always counts as a change and fills the guidance
        /// lists.
        /// </summary>
        public ucGeneral()
        {
            // InitializeComponent wires the SelectedIndexChanged handlers before any items exist.
            // No SelectedIndex is assigned in this constructor, and every handler dereferences
            // appController, which stays null until LoadSettings.
            this.InitializeComponent();
            // BeginUpdate and EndUpdate only suspend repainting while items are added. Both system
            // boxes get the same two entries. Every handler tests only for index 0 (conventional)
            // and treats any other index as CAN.
            this.cmbSystem1Type.BeginUpdate();
            this.cmbSystem1Type.Items.Add("Conventional");
            this.cmbSystem1Type.Items.Add("CAN");
            this.cmbSystem1Type.Text = "";
            this.cmbSystem1Type.EndUpdate();
            this.cmbSystem2Type.BeginUpdate();
            this.cmbSystem2Type.Items.Add("Conventional");
            this.cmbSystem2Type.Items.Add("CAN");
            this.cmbSystem2Type.Text = "";
            this.cmbSystem2Type.EndUpdate();
            // The attitude lists are filled once here and never rebuilt, unlike the guidance
            // lists, so their indexes stay stable for the direct enum casts in SetLabels and the
            // attitude handlers.
            this.cmbAttitude1Type.BeginUpdate();
            this.cmbAttitude1Type.Items.Clear();
            this.cmbAttitude1Type.Items.Add("-");
            this.cmbAttitude1Type.Items.Add("ObroRix INS");
            this.cmbAttitude1Type.Items.Add("DynamIQ");
            this.cmbAttitude1Type.Items.Add("Dual-Antenna Fixed-Frame");
            this.cmbAttitude1Type.EndUpdate();
            // The auxiliary list stops before a fourth entry. So index 3, which the main handler
            // forces for DrainSteering, IsobusSteeringDrain and DualAxleSteering, can only be
            // selected on the main side.
            this.cmbAttitude2Type.BeginUpdate();
            this.cmbAttitude2Type.Items.Clear();
            this.cmbAttitude2Type.Items.Add("-");
            this.cmbAttitude2Type.Items.Add("ObroRix INS");
            this.cmbAttitude2Type.Items.Add("DynamIQ");
            this.cmbAttitude2Type.EndUpdate();
        }

        /// <summary>
        /// Nothing is bound and the tab stays unloaded when the controller is null. While SetLabels
        /// runs here, settingsLoaded is still false, so the attitude handlers do not write the
        /// combo indexes back into the settings.
        /// </summary>
        public void LoadSettings(Controller controller)
        {
            // The controller is stored even when it is null, replacing any earlier one. In that
            // case settingsLoaded keeps whatever value it had.
            this.appController = controller;
            if (this.appController != null)
            {
                // On a first load the guidance handlers triggered from here still write Main, Aux
                // and the device types. Only the attitude write-back is held off, so the attitude
                // assignments at the end of SetLabels read the MainAtt and AuxAtt values as they
                // were stored.
                this.SetLabels();
                // SetLabels runs again on each language change and reapplies the stored
                // selections.
                this.appController.LanguageChanged += new LanguageChangedHandler(this.SetLabels);
                // Set only after the first SetLabels and the subscription, so later user picks and
                // later SetLabels runs do store attitude choices.
                this.settingsLoaded = true;
            }
        }

        /// <summary>
        /// Needs LoadSettings to have supplied a controller, because appController is used without
        /// a null check. Guidance defaults are reset first, then the machine, then the work width
        /// offsets. After that the combos are resynced from the new values.
        /// </summary>
        public void SetDefaults()
        {
            this.appController.orSettings.ActiveMachine.Guidance.SetDefaults();
            this.appController.StatusMessage.WriteLine("Set default values for steering");
            this.appController.orSettings.ActiveMachine.SetDefaults(false);
            this.appController.StatusMessage.WriteLine("Set default values for machine configuration");
            this.appController.orSettings.ActiveMachine.Workwidth.SetDefaults();
            this.appController.StatusMessage.WriteLine("Set default values for machine offsets");
            // SetLabels reads the new defaults back and, through the handlers, may rewrite some of
            // them. For example, if the default Main is CenterShift, the main handler stores None
            // as Aux. With settingsLoaded already true, the attitude handlers also store whatever
            // these chains select.
            this.SetLabels();
            this.settingsLoaded = true;
        }

        /// <summary>
        /// Moves the combo boxes to match the stored settings. Each SelectedIndex assignment raises
        /// the handlers below, and those handlers write back into the settings. So the system box
        /// must be set before the guidance box: changing the system index rebuilds the guidance
        /// list and selects item 1. Only after that rebuild can the guidance index set here stick.
        /// </summary>
        private void SetLabels()
        {
            // Only the two row labels go through SetControlLabel, together with the shared
            // tooltip. The other labels keep the text given in InitializeComponent.
            this.appController.SetControlLabel(this.lblGuidanceMAIN, this.toolTip1);
            this.appController.SetControlLabel(this.lblGuidanceAUX, this.toolTip1);
            // Several guidance types share one guidance index and differ only by system index. For
            // example, WheelSteering and IsobusSteering both use index 1, with system index 0 and 1. These pairs
            // must match the index-to-type tables in cmbGuidance1Type_SelectedIndexChanged, or a
            // reload would change the stored type.
            switch (this.appController.orSettings.ActiveMachine.Guidance.Main)
            {
                // The switch reads Main once, before any assignment below, so the temporary
                // WheelSteering or IsobusSteering written by a list rebuild is overwritten by the
                // guidance index set next. A Main value with no case here leaves both main boxes
                // where they are.
                case GuidanceType.SteeringAssist:
                    this.cmbSystem1Type.SelectedIndex = 0;
                    this.cmbGuidance1Type.SelectedIndex = 0;
                    break;

                // If the system box is already at 0 and the guidance box at 1, neither assignment
                // is a change. No handler runs, and the stored settings stay untouched.
                case GuidanceType.WheelSteering:
                    this.cmbSystem1Type.SelectedIndex = 0;     
                    this.cmbGuidance1Type.SelectedIndex = 1;
                    break;

                // Example: stored IsobusSteering while the system box shows 0. Index 1 triggers
                // the system handler, which builds the CAN list and selects item 1, storing
                // IsobusSteering. The guidance assignment of 1 that follows changes nothing, so
                // the guidance handler does not run a second time.
                case GuidanceType.IsobusSteering:
                    this.cmbSystem1Type.SelectedIndex = 1;
                    this.cmbGuidance1Type.SelectedIndex = 1;
                    break;

                case GuidanceType.CenterShift:
                    this.cmbSystem1Type.SelectedIndex = 0;
                    this.cmbGuidance1Type.SelectedIndex = 2;
                    break;

                case GuidanceType.CenterShiftCan:
                    this.cmbSystem1Type.SelectedIndex = 1;
                    this.cmbGuidance1Type.SelectedIndex = 2;
                    break;

                case GuidanceType.HydraulicPlough:
                    this.cmbSystem1Type.SelectedIndex = 0;
                    this.cmbGuidance1Type.SelectedIndex = 3;
                    break;

                case GuidanceType.CanModulePlough:
                    this.cmbSystem1Type.SelectedIndex = 1;
                    this.cmbGuidance1Type.SelectedIndex = 3;
                    break;

                case GuidanceType.TrackSteering:
                    this.cmbSystem1Type.SelectedIndex = 0;
                    this.cmbGuidance1Type.SelectedIndex = 4;
                    break;

                case GuidanceType.DrainDigger:
                    this.cmbSystem1Type.SelectedIndex = 0;
                    this.cmbGuidance1Type.SelectedIndex = 5;
                    break;

                // DrainDiggerCan sits at index 4 of the CAN list, the Grader entry, while
                // conventional DrainDigger uses Grader at index 5. The CAN table in the guidance
                // handler maps 4 back to DrainDiggerCan.
                case GuidanceType.DrainDiggerCan:
                    this.cmbSystem1Type.SelectedIndex = 1;
                    this.cmbGuidance1Type.SelectedIndex = 4;
                    break;

                case GuidanceType.DrainSteering:
                    this.cmbSystem1Type.SelectedIndex = 0;
                    this.cmbGuidance1Type.SelectedIndex = 6;
                    break;

                // DualAxleSteering and IsobusSteeringDrain use indexes that exist only with system
                // index 1, just as TrackSteering at index 4 exists only in the conventional table.
                case GuidanceType.DualAxleSteering:
                    this.cmbSystem1Type.SelectedIndex = 1;
                    this.cmbGuidance1Type.SelectedIndex = 5;
                    break;

                case GuidanceType.IsobusSteeringDrain:
                    this.cmbSystem1Type.SelectedIndex = 1;
                    this.cmbGuidance1Type.SelectedIndex = 6;
                    break;
            }
            // The auxiliary pairs must match cmbGuidance2Type_SelectedIndexChanged in the same
            // way. An auxiliary type with no case here leaves the boxes where they are.
            switch (this.appController.orSettings.ActiveMachine.Guidance.Aux)
            {
                // Aux is read only after the main assignments, and those may already have stored
                // None there: when the main type forces the auxiliary side off, the main handler's
                // system reset stores None. In that case this switch sees None, not the value
                // stored before SetLabels began.
                case GuidanceType.None:
                    this.cmbSystem2Type.SelectedIndex = 0;
                    this.cmbGuidance2Type.SelectedIndex = 0;
                    break;

                case GuidanceType.Disk:
                    this.cmbSystem2Type.SelectedIndex = 0;
                    this.cmbGuidance2Type.SelectedIndex = 1;
                    break;

                case GuidanceType.DiskCan:
                    this.cmbSystem2Type.SelectedIndex = 1;
                    this.cmbGuidance2Type.SelectedIndex = 1;
                    break;

                case GuidanceType.CenterShift:
                    this.cmbSystem2Type.SelectedIndex = 0;
                    this.cmbGuidance2Type.SelectedIndex = 2;
                    break;

                case GuidanceType.CenterShiftCan:
                    this.cmbSystem2Type.SelectedIndex = 1;
                    this.cmbGuidance2Type.SelectedIndex = 2;
                    break;

                case GuidanceType.OnlandPlough:
                    this.cmbSystem2Type.SelectedIndex = 0;
                    this.cmbGuidance2Type.SelectedIndex = 3;
                    break;

                case GuidanceType.OnlandPloughCan:
                    this.cmbSystem2Type.SelectedIndex = 1;
                    this.cmbGuidance2Type.SelectedIndex = 3;
                    break;

                // PassiveImplement has only a conventional pair because the CAN auxiliary list has
                // no fifth entry.
                case GuidanceType.PassiveImplement:
                    this.cmbSystem2Type.SelectedIndex = 0;
                    this.cmbGuidance2Type.SelectedIndex = 4;
                    break;
            }
            // The attitude lists are filled in enum order, so a combo index and an
            // AttitudeDeterminationType value convert straight into each other. The main list has
            // four entries and the auxiliary list has three. A stored auxiliary value of 3 or more
            // is outside that list's range.
            this.cmbAttitude1Type.SelectedIndex = (int)this.appController.orSettings.ActiveMachine.Guidance.MainAtt;
            this.cmbAttitude2Type.SelectedIndex = (int)this.appController.orSettings.ActiveMachine.Guidance.AuxAtt;
        }

        /// <summary>
        /// Shows a warning icon next to the main terrain compensation box when the chosen
        /// compensation type does not support the main guidance type. "None" is accepted with every
        /// guidance type. Any compensation type not tested below leaves the result false.
        /// </summary>
        private void ValidateMainAdt()
        {
            // Starts false, so the result is the OR of the listed matches for the selected
            // compensation type.
            bool valid = false;
            // Reads the stored MainAtt, not the combo, so the check follows whatever the handlers
            // last wrote into the settings.
            AttitudeDeterminationType sel = this.appController.orSettings.ActiveMachine.Guidance.MainAtt;
            if (sel == AttitudeDeterminationType.None)
            {
                valid = true;
            }
            // Example: Ins with Main HydraulicPlough matches none of the six lines, so valid stays
            // false and the icon shows. DynamIQAuto accepts that same guidance type through its
            // two extra plough lines.
            if (sel == AttitudeDeterminationType.Ins)
            {
                valid |= this.appController.orSettings.ActiveMachine.Guidance.Main == GuidanceType.SteeringAssist;
                valid |= this.appController.orSettings.ActiveMachine.Guidance.Main == GuidanceType.WheelSteering;
                valid |= this.appController.orSettings.ActiveMachine.Guidance.Main == GuidanceType.IsobusSteering;
                valid |= this.appController.orSettings.ActiveMachine.Guidance.Main == GuidanceType.TrackSteering;
                valid |= this.appController.orSettings.ActiveMachine.Guidance.Main == GuidanceType.CenterShift;
                valid |= this.appController.orSettings.ActiveMachine.Guidance.Main == GuidanceType.CenterShiftCan;
            }
            if (sel == AttitudeDeterminationType.DynamIQAuto)
            {
                valid |= this.appController.orSettings.ActiveMachine.Guidance.Main == GuidanceType.SteeringAssist;
                valid |= this.appController.orSettings.ActiveMachine.Guidance.Main == GuidanceType.WheelSteering;
                valid |= this.appController.orSettings.ActiveMachine.Guidance.Main == GuidanceType.IsobusSteering;
                valid |= this.appController.orSettings.ActiveMachine.Guidance.Main == GuidanceType.TrackSteering;
                valid |= this.appController.orSettings.ActiveMachine.Guidance.Main == GuidanceType.CenterShift;
                valid |= this.appController.orSettings.ActiveMachine.Guidance.Main == GuidanceType.CenterShiftCan;
                valid |= this.appController.orSettings.ActiveMachine.Guidance.Main == GuidanceType.HydraulicPlough;
                valid |= this.appController.orSettings.ActiveMachine.Guidance.Main == GuidanceType.CanModulePlough;
            }
            // Example: FixedFrame with Main WheelSteering and Aux Disk. The OR lines set valid to
            // true, and the AND with Aux == None then turns it back to false.
            if (sel == AttitudeDeterminationType.FixedFrame)
            {
                valid |= this.appController.orSettings.ActiveMachine.Guidance.Main == GuidanceType.SteeringAssist;
                valid |= this.appController.orSettings.ActiveMachine.Guidance.Main == GuidanceType.WheelSteering;
                valid |= this.appController.orSettings.ActiveMachine.Guidance.Main == GuidanceType.IsobusSteering;
                valid |= this.appController.orSettings.ActiveMachine.Guidance.Main == GuidanceType.TrackSteering;
                valid |= this.appController.orSettings.ActiveMachine.Guidance.Main == GuidanceType.DrainSteering;
                valid |= this.appController.orSettings.ActiveMachine.Guidance.Main == GuidanceType.IsobusSteeringDrain;
                valid |= this.appController.orSettings.ActiveMachine.Guidance.Main == GuidanceType.DualAxleSteering;
                // This AND has to stay after the OR lines above. Fixed-frame compensation passes
                // only when the guidance type is in the list and the auxiliary steering is also
                // None. If an OR line were placed after it, a guidance type could pass while an
                // auxiliary system is set.
                valid &= this.appController.orSettings.ActiveMachine.Guidance.Aux == GuidanceType.None;
            }
            // A hidden icon means the pair is valid; ValidateGeneralSettings relies on this
            // inversion.
            this.pctAdsWarning1.Visible = !valid;
        }

        /// <summary>
        /// Auxiliary check: both compensation types tested here accept the same auxiliary guidance
        /// types. Any other compensation type except "None" always shows the warning.
        /// </summary>
        private void ValidateAuxAdt()
        {
            bool valid = false;
            AttitudeDeterminationType sel = this.appController.orSettings.ActiveMachine.Guidance.AuxAtt;
            if (sel == AttitudeDeterminationType.None)
            {
                valid = true;
            }
            // Example: Ins with Aux OnlandPlough matches none of the five lines, so the auxiliary
            // icon shows. The same Ins with Aux Disk hides it.
            if ((sel == AttitudeDeterminationType.Ins) || (sel == AttitudeDeterminationType.DynamIQAuto))
            {
                valid |= this.appController.orSettings.ActiveMachine.Guidance.Aux == GuidanceType.CenterShift;
                valid |= this.appController.orSettings.ActiveMachine.Guidance.Aux == GuidanceType.CenterShiftCan;
                valid |= this.appController.orSettings.ActiveMachine.Guidance.Aux == GuidanceType.Disk;
                valid |= this.appController.orSettings.ActiveMachine.Guidance.Aux == GuidanceType.DiskCan;
                valid |= this.appController.orSettings.ActiveMachine.Guidance.Aux == GuidanceType.PassiveImplement;
            }
            this.pctAdsWarning2.Visible = !valid;
        }

        /// <summary>
        /// Steering Assist on the main side together with the PassiveImplement auxiliary type is the only
        /// pair this check rejects.
        /// </summary>
        private void ValidateSteeringCombo()
        {
            // Example: Main SteeringAssist with Aux PassiveImplement makes both sides of the OR
            // false, so the icon shows. Changing either side to any other type hides it again.
            bool valid = (this.appController.orSettings.ActiveMachine.Guidance.Main != GuidanceType.SteeringAssist) ||
                (this.appController.orSettings.ActiveMachine.Guidance.Aux != GuidanceType.PassiveImplement);
            this.pctComboWarning.Visible = !valid;
        }

        /// <summary>
        /// Returns true without any checks before settings are loaded, so an unused tab never
        /// blocks saving. The checks run in order, and the first one that fails shows its message
        /// and returns false. Those early returns skip the final SetLabels.
        /// </summary>
        public bool ValidateGeneralSettings(NumberFormatInfo numFormat)
        {
            if (!this.settingsLoaded)
            {
                return true;
            }
            bool result = true;
            try
            {
                string caption;
                string message;
                // The validation reads the visible state of the warning icons, so the icons must
                // already have been refreshed by the selection handlers.
                if (this.pctComboWarning.Visible)
                {
                    caption = Controller.GetResourceString("lblInformation");
                    message = Controller.GetResourceString("msgInvalidSteeringCombination");
                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
                // The checks stop at the first failure. If both attitude icons show, only the main
                // message appears here, and the auxiliary one is reported only on a later call
                // once the main side passes.
                if (this.pctAdsWarning1.Visible)
                {
                    caption = Controller.GetResourceString("lblInformation");
                    message = Controller.GetResourceString("msgInvalidAttitudeDeterminationSystem");
                    // The resource text is used as a composite format string, and its placeholder
                    // receives the main guidance entry currently shown in the box.
                    message = string.Format(message, this.cmbGuidance1Type.Text);
                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
                if (this.pctAdsWarning2.Visible)
                {
                    caption = Controller.GetResourceString("lblInformation");
                    message = Controller.GetResourceString("msgInvalidAttitudeDeterminationSystem");
                    message = string.Format(message, this.cmbGuidance2Type.Text);
                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
                // DynamIQ auto compensation on the main side needs CAN hardware to be configured
                // on the active system.
                if ((this.appController.orSettings.ActiveSystem.CanHardware == CanManufacturer.None) &&
                    (this.appController.orSettings.ActiveMachine.Guidance.MainAtt == AttitudeDeterminationType.DynamIQAuto))
                {
                    // This rule is read from the stored settings rather than from an icon, so the
                    // tab shows no warning for it until this method runs.
                    caption = Controller.GetResourceString("lblInformation");
                    message = Controller.GetResourceString("msgSpecifyCanHardware");
                    message = string.Format(message, this.cmbGuidance2Type.Text);
                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Exceptions raised inside the try end up here. The exception text goes only to
                // the status output, while the dialog shows the localized tab-error text with the
                // uppercased General label and a pointer to the status window.
                string errorCaption = Controller.GetResourceString("lblErrorMessage");
                string messageText = String.Format(
                    Controller.GetResourceString("msgErrorOnTabPage"), 
                    Controller.GetResourceString("lblGeneral").ToUpper()
                );
                string additionalText = Controller.GetResourceString("msgGoToStatusWindow");
                string messageBoxText = $"{messageText}\r\n{additionalText}";
                this.appController.StatusMessage.WriteLine($"{errorCaption}: {ex.Message}");
                MessageBox.Show(messageBoxText, errorCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                result = false;
            }
            // Reloads the combos from the stored settings after a successful or failed check.
            this.SetLabels();
            return result;
        }

        /// <summary>
        /// Rebuilds the main guidance list for the chosen system type, then selects item 1. That
        /// selection raises cmbGuidance1Type_SelectedIndexChanged, which stores the matching WheelSteering
        /// or IsobusSteering type. Both lists have seven entries, so indexes 0 to 6 stay valid after a
        /// switch.
        /// </summary>
        private void cmbSystem1Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.cmbGuidance1Type.BeginUpdate();
            this.cmbGuidance1Type.Items.Clear();

            // Any system index other than 0, including -1, builds the CAN list.
            if (this.cmbSystem1Type.SelectedIndex == 0)
            {
                this.cmbGuidance1Type.Items.Add("Steering Assist");
                this.cmbGuidance1Type.Items.Add("ObroRix Auto");
                this.cmbGuidance1Type.Items.Add("ObroRix Side-Shift");
                this.cmbGuidance1Type.Items.Add("ObroRix Plough");
                this.cmbGuidance1Type.Items.Add("ObroRix Track");
                this.cmbGuidance1Type.Items.Add("ObroRix Grader");
                this.cmbGuidance1Type.Items.Add("ObroRix Drainage");
            }
            else
            {
                this.cmbGuidance1Type.Items.Add("Steering Assist");
                this.cmbGuidance1Type.Items.Add("ObroRix Auto");
                this.cmbGuidance1Type.Items.Add("ObroRix Side-Shift");
                this.cmbGuidance1Type.Items.Add("ObroRix Plough");
                this.cmbGuidance1Type.Items.Add("ObroRix Grader");
                this.cmbGuidance1Type.Items.Add("ObroRix Dual-Axle");
                this.cmbGuidance1Type.Items.Add("ObroRix Drainage");
            }
            this.cmbGuidance1Type.EndUpdate();
            // After Clear the box has no selected item, so assigning 1 is always a change. The
            // guidance handler therefore runs on every rebuild, even if item 1 was selected
            // before.
            this.cmbGuidance1Type.SelectedIndex = 1;
        }

        /// <summary>
        /// Rebuilds the auxiliary list and selects "None", which stores None through the
        /// auxiliary handler. The conventional list has five entries and the CAN list has four, so
        /// index 4 exists only for a conventional system.
        /// </summary>
        private void cmbSystem2Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.cmbGuidance2Type.BeginUpdate();
            this.cmbGuidance2Type.Items.Clear();

            // Any index other than 0 builds the shorter CAN list.
            if (this.cmbSystem2Type.SelectedIndex == 0)
            {
                this.cmbGuidance2Type.Items.Add("None");
                this.cmbGuidance2Type.Items.Add("ObroRix Disk");
                this.cmbGuidance2Type.Items.Add("ObroRix Side-Shift");
                this.cmbGuidance2Type.Items.Add("ObroRix Onland Plough");
                this.cmbGuidance2Type.Items.Add("ObroRix Passive");
            }
            else
            {
                this.cmbGuidance2Type.Items.Add("None");
                this.cmbGuidance2Type.Items.Add("ObroRix Disk");
                this.cmbGuidance2Type.Items.Add("ObroRix Side-Shift");
                this.cmbGuidance2Type.Items.Add("ObroRix Onland Plough");
            }
            this.cmbGuidance2Type.EndUpdate();
            // Selecting 0 after Clear is always a change. So every rebuild resets Aux to None and,
            // through the auxiliary handler, sets the auxiliary attitude box to "-" and locks it.
            this.cmbGuidance2Type.SelectedIndex = 0;
        }

        /// <summary>
        /// Turns the guidance index into a GuidanceType according to the system type. It then sets
        /// the machine and implement types and locks or unlocks the dependent boxes.
        /// </summary>
        private void cmbGuidance1Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The system box is read when the event fires, so during a rebuild the new system type
            // already picks the table. An index of -1, or 7 and above, falls to the default.
            if (this.cmbSystem1Type.SelectedIndex == 0)
            {
                switch (this.cmbGuidance1Type.SelectedIndex)
                {
                    case 0:
                        this.appController.orSettings.ActiveMachine.Guidance.Main = GuidanceType.SteeringAssist;
                        break;

                    case 1:
                        this.appController.orSettings.ActiveMachine.Guidance.Main = GuidanceType.WheelSteering;
                        break;

                    case 2:
                        this.appController.orSettings.ActiveMachine.Guidance.Main = GuidanceType.CenterShift;
                        break;

                    case 3:
                        this.appController.orSettings.ActiveMachine.Guidance.Main = GuidanceType.HydraulicPlough;
                        break;

                    case 4:
                        this.appController.orSettings.ActiveMachine.Guidance.Main = GuidanceType.TrackSteering;
                        break;

                    case 5:
                        this.appController.orSettings.ActiveMachine.Guidance.Main = GuidanceType.DrainDigger;
                        break;

                    case 6:
                        this.appController.orSettings.ActiveMachine.Guidance.Main = GuidanceType.DrainSteering;
                        break;

                    default:
                        this.appController.orSettings.ActiveMachine.Guidance.Main = GuidanceType.WheelSteering;
                        break;
                }
            }
            else
            {
                // Example: a CAN system with index 4 stores DrainDiggerCan, while the same index
                // on a conventional system stores TrackSteering.
                switch (this.cmbGuidance1Type.SelectedIndex)
                {
                    case 0:
                        this.appController.orSettings.ActiveMachine.Guidance.Main = GuidanceType.SteeringAssist;
                        break;

                    case 1:
                        this.appController.orSettings.ActiveMachine.Guidance.Main = GuidanceType.IsobusSteering;
                        break;

                    case 2:
                        this.appController.orSettings.ActiveMachine.Guidance.Main = GuidanceType.CenterShiftCan;
                        break;

                    case 3:
                        this.appController.orSettings.ActiveMachine.Guidance.Main = GuidanceType.CanModulePlough;
                        break;

                    case 4:
                        this.appController.orSettings.ActiveMachine.Guidance.Main = GuidanceType.DrainDiggerCan;
                        break;

                    case 5:
                        this.appController.orSettings.ActiveMachine.Guidance.Main = GuidanceType.DualAxleSteering;
                        break;

                    case 6:
                        this.appController.orSettings.ActiveMachine.Guidance.Main = GuidanceType.IsobusSteeringDrain;
                        break;

                    default:
                        this.appController.orSettings.ActiveMachine.Guidance.Main = GuidanceType.IsobusSteering;
                        break;
                }
            }
            // Types that force the auxiliary side off set cmbSystem2Type to 0. That assignment
            // rebuilds the auxiliary list and, through the auxiliary handler, stores None. The
            // explicit guidance and attitude resets that follow take effect only when the index
            // actually changes.
            switch (this.appController.orSettings.ActiveMachine.Guidance.Main)
            {
                // SteeringAssist writes no device types. It only unlocks boxes that other main
                // types may have disabled. cmbAttitude2Type is left alone, so its state still
                // comes from the auxiliary handler.
                case GuidanceType.SteeringAssist:
                    this.cmbAttitude1Type.Enabled = true;
                    this.cmbSystem2Type.Enabled = true;
                    this.cmbGuidance2Type.Enabled = true;
                    break;

                case GuidanceType.WheelSteering:
                case GuidanceType.IsobusSteering:
                    this.appController.orSettings.ActiveMachine.Tractor.Type = DeviceType.Tractor;
                    this.cmbAttitude1Type.Enabled = true;
                    this.cmbSystem2Type.Enabled = true;
                    this.cmbGuidance2Type.Enabled = true;
                    break;

                case GuidanceType.CenterShift:
                case GuidanceType.CenterShiftCan:
                    this.appController.orSettings.ActiveMachine.Implement.Type = DeviceType.Implement;
                    this.appController.orSettings.ActiveMachine.Implement.ConnectionType = ImplementType.Hitch;
                    this.cmbAttitude1Type.Enabled = true;
                    this.cmbSystem2Type.SelectedIndex = 0;
                    this.cmbSystem2Type.Enabled = false;
                    this.cmbGuidance2Type.SelectedIndex = 0;
                    this.cmbGuidance2Type.Enabled = false;
                    this.cmbAttitude2Type.SelectedIndex = 0;
                    this.cmbAttitude2Type.Enabled = false;
                    break;

                case GuidanceType.HydraulicPlough:
                case GuidanceType.CanModulePlough:
                    // The plough types differ from the side-shift types only in the implement type
                    // they write. The auxiliary row is locked the same way.
                    this.appController.orSettings.ActiveMachine.Implement.Type = DeviceType.Plough;
                    this.appController.orSettings.ActiveMachine.Implement.ConnectionType = ImplementType.Hitch;
                    this.cmbAttitude1Type.Enabled = true;
                    this.cmbSystem2Type.SelectedIndex = 0;
                    this.cmbSystem2Type.Enabled = false;
                    this.cmbGuidance2Type.SelectedIndex = 0;
                    this.cmbGuidance2Type.Enabled = false;
                    this.cmbAttitude2Type.SelectedIndex = 0;
                    this.cmbAttitude2Type.Enabled = false;
                    break;

                case GuidanceType.TrackSteering:
                    // TrackSteering changes only the tractor type and leaves the implement
                    // settings as they were.
                    this.appController.orSettings.ActiveMachine.Tractor.Type = DeviceType.TrackedTractor;
                    this.cmbAttitude1Type.Enabled = true;
                    this.cmbSystem2Type.Enabled = true;
                    this.cmbGuidance2Type.Enabled = true;
                    break;

                case GuidanceType.DrainDigger:
                case GuidanceType.DrainDiggerCan:
                    this.appController.orSettings.ActiveMachine.Tractor.Type = DeviceType.Tractor;
                    // DrainDigger and DrainDiggerCan lock the main attitude to index 0 and disable the
                    // auxiliary row.
                    this.cmbAttitude1Type.SelectedIndex = 0;
                    this.cmbAttitude1Type.Enabled = false;
                    this.cmbSystem2Type.SelectedIndex = 0;
                    this.cmbSystem2Type.Enabled = false;
                    this.cmbGuidance2Type.SelectedIndex = 0;
                    this.cmbGuidance2Type.Enabled = false;
                    this.cmbAttitude2Type.SelectedIndex = 0;
                    this.cmbAttitude2Type.Enabled = false;
                    break;

                case GuidanceType.DrainSteering:
                case GuidanceType.IsobusSteeringDrain:
                    // These two types also set the implement type to None while keeping the hitch
                    // connection.
                    this.appController.orSettings.ActiveMachine.Tractor.Type = DeviceType.TrackedTractor;
                    this.appController.orSettings.ActiveMachine.Implement.Type = DeviceType.None;
                    this.appController.orSettings.ActiveMachine.Implement.ConnectionType = ImplementType.Hitch;
                    // Index 3 exists only in the main attitude list. Setting it here raises
                    // cmbAttitude1Type_SelectedIndexChanged, which stores it as MainAtt once
                    // settings are loaded.
                    this.cmbAttitude1Type.SelectedIndex = 3;
                    this.cmbAttitude1Type.Enabled = false;
                    this.cmbSystem2Type.SelectedIndex = 0;
                    this.cmbSystem2Type.Enabled = false;
                    this.cmbGuidance2Type.SelectedIndex = 0;
                    this.cmbGuidance2Type.Enabled = false;
                    this.cmbAttitude2Type.SelectedIndex = 0;
                    this.cmbAttitude2Type.Enabled = false;
                    break;

                case GuidanceType.DualAxleSteering:
                    this.appController.orSettings.ActiveMachine.Tractor.Type = DeviceType.Tractor;
                    // DualAxleSteering forces main compensation to index 3 like the drain steering
                    // types, but keeps a plain Tractor and does not touch the implement.
                    this.cmbAttitude1Type.SelectedIndex = 3;
                    this.cmbAttitude1Type.Enabled = false;
                    this.cmbSystem2Type.SelectedIndex = 0;
                    this.cmbSystem2Type.Enabled = false;
                    this.cmbGuidance2Type.SelectedIndex = 0;
                    this.cmbGuidance2Type.Enabled = false;
                    this.cmbAttitude2Type.SelectedIndex = 0;
                    this.cmbAttitude2Type.Enabled = false;
                    break;

            }
            // A missing name, or one shorter than three characters, is replaced by the localized
            // default. For example, "T1" becomes the lblMyTractor text.
            if ((this.appController.orSettings.ActiveMachine.Tractor.Name == null) || 
                (this.appController.orSettings.ActiveMachine.Tractor.Name.Length < 3))
            {
                this.appController.orSettings.ActiveMachine.Tractor.Name = Controller.GetResourceString("lblMyTractor");
            }
            if ((this.appController.orSettings.ActiveMachine.Implement.Name == null) || 
                (this.appController.orSettings.ActiveMachine.Implement.Name.Length < 3))
            {
                this.appController.orSettings.ActiveMachine.Implement.Name = Controller.GetResourceString("lblMyImplement");
            }
            // The controller hook runs after the settings are updated. The three checks run last
            // so the icons reflect the final state.
            this.appController.cmbGuidance1Type_SelectedIndexChanged();
            // ValidateMainAdt reads MainAtt. A forced attitude index above updates MainAtt only
            // when settingsLoaded is true, so on a first load the icon reflects the stored
            // compensation value.
            this.ValidateMainAdt();
            this.ValidateAuxAdt();
            this.ValidateSteeringCombo();
        }

        /// <summary>
        /// Turns the auxiliary index into a GuidanceType according to the auxiliary system type.
        /// Index 1 stores Disk on a conventional system and DiskCan on CAN.
        /// Out-of-range indexes, including -1 while a list is being rebuilt, fall back to None.
        /// </summary>
        private void cmbGuidance2Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            // As in the main table, only system index 0 means conventional. On a CAN system, index
            // 4 falls to the default and stores None.
            if (this.cmbSystem2Type.SelectedIndex == 0)
            {
                switch (this.cmbGuidance2Type.SelectedIndex)
                {
                    case 0:
                        this.appController.orSettings.ActiveMachine.Guidance.Aux = GuidanceType.None;
                        break;

                    case 1:
                        this.appController.orSettings.ActiveMachine.Guidance.Aux = GuidanceType.Disk;
                        break;

                    case 2:
                        this.appController.orSettings.ActiveMachine.Guidance.Aux = GuidanceType.CenterShift;
                        break;

                    case 3:
                        this.appController.orSettings.ActiveMachine.Guidance.Aux = GuidanceType.OnlandPlough;
                        break;

                    case 4:
                        this.appController.orSettings.ActiveMachine.Guidance.Aux = GuidanceType.PassiveImplement;
                        break;

                    default:
                        this.appController.orSettings.ActiveMachine.Guidance.Aux = GuidanceType.None;
                        break;
                }
            }
            else
            {
                switch (this.cmbGuidance2Type.SelectedIndex)
                {
                    case 0:
                        this.appController.orSettings.ActiveMachine.Guidance.Aux = GuidanceType.None;
                        break;

                    case 1:
                        this.appController.orSettings.ActiveMachine.Guidance.Aux = GuidanceType.DiskCan;
                        break;

                    case 2:
                        this.appController.orSettings.ActiveMachine.Guidance.Aux = GuidanceType.CenterShiftCan;
                        break;

                    case 3:
                        this.appController.orSettings.ActiveMachine.Guidance.Aux = GuidanceType.OnlandPloughCan;
                        break;

                    default:
                        this.appController.orSettings.ActiveMachine.Guidance.Aux = GuidanceType.None;
                        break;
                }
            }
            // With no auxiliary steering, or an active side-shift, auxiliary compensation is
            // forced to "-" and locked. Every other auxiliary type leaves the implement as a
            // hitched Implement and enables the box.
            switch (this.appController.orSettings.ActiveMachine.Guidance.Aux)
            {
                // With settingsLoaded true, selecting index 0 here also stores the cast of 0 in
                // AuxAtt through the attitude handler. Before loading, only the box changes.
                case GuidanceType.None:
                    this.cmbAttitude2Type.SelectedIndex = 0;
                    this.cmbAttitude2Type.Enabled = false;
                    break;

                case GuidanceType.OnlandPlough:
                case GuidanceType.OnlandPloughCan:
                    // Onland ploughs write PloughSide instead of Implement, yet they lock the
                    // auxiliary compensation box just as None does.
                    this.appController.orSettings.ActiveMachine.Implement.Type = DeviceType.PloughSide;
                    this.appController.orSettings.ActiveMachine.Implement.ConnectionType = ImplementType.Hitch;
                    this.cmbAttitude2Type.SelectedIndex = 0;
                    this.cmbAttitude2Type.Enabled = false;
                    break;

                default:
                    this.appController.orSettings.ActiveMachine.Implement.Type = DeviceType.Implement;
                    this.appController.orSettings.ActiveMachine.Implement.ConnectionType = ImplementType.Hitch;
                    this.cmbAttitude2Type.Enabled = true;
                    break;
            }
            if ((this.appController.orSettings.ActiveMachine.Implement.Name == null) || 
                (this.appController.orSettings.ActiveMachine.Implement.Name.Length < 3))
            {
                this.appController.orSettings.ActiveMachine.Implement.Name = Controller.GetResourceString("lblMyImplement");
            }
            // The controller hook receives this handler's own sender and arguments, and it runs
            // before the three checks.
            this.appController.cmbGuidance2Type_SelectedIndexChanged(sender, e);
            // The main check depends on the auxiliary type as well (fixed-frame compensation
            // requires None), so it is rerun here too.
            this.ValidateMainAdt();
            this.ValidateAuxAdt();
            this.ValidateSteeringCombo();
        }

        /// <summary>
        /// Stores the compensation choice only after loading. This way the programmatic assignments
        /// made during the first SetLabels do not overwrite the stored value.
        /// </summary>
        private void cmbAttitude1Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.settingsLoaded)
            {
                // Example: picking the third entry (index 2) stores the enum value 2, and only the
                // main icon is refreshed. The combination icon does not depend on MainAtt.
                this.appController.orSettings.ActiveMachine.Guidance.MainAtt = (AttitudeDeterminationType)this.cmbAttitude1Type.SelectedIndex;
                this.ValidateMainAdt();
            }
        }

        /// <summary>
        /// Works like the main attitude handler for the auxiliary box: it stores AuxAtt only once
        /// settings are loaded and refreshes only the auxiliary icon. A change here never updates
        /// the main or combination warnings.
        /// </summary>
        private void cmbAttitude2Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.settingsLoaded)
            {
                this.appController.orSettings.ActiveMachine.Guidance.AuxAtt = (AttitudeDeterminationType)this.cmbAttitude2Type.SelectedIndex;
                this.ValidateAuxAdt();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                // Removes the LanguageChanged subscription that LoadSettings added, so the
                // controller's event no longer holds this control. settingsLoaded becomes true
                // only on paths that required a controller.
                if (this.settingsLoaded) this.appController.LanguageChanged -= this.SetLabels;
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a four-column layout: row labels at x 15, system boxes at 117, guidance boxes at
        /// 224 and compensation boxes at 404, with the main row at y 40 and the auxiliary row at y
        /// 70. Every box uses the DropDownList style, so only list entries can be chosen and
        /// SelectedIndex alone drives the handlers wired here. The three warning icons start
        /// hidden. The combination icon sits on the auxiliary row, beside the black connector panel
        /// between the guidance and compensation boxes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblGuidanceMAIN = new System.Windows.Forms.Label();
            this.cmbGuidance1Type = new System.Windows.Forms.ComboBox();
            this.cmbGuidance2Type = new System.Windows.Forms.ComboBox();
            this.lblGuidanceAUX = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.cmbAttitude1Type = new System.Windows.Forms.ComboBox();
            this.lblAttitudeDetermination = new System.Windows.Forms.Label();
            this.cmbAttitude2Type = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pctAdsWarning2 = new System.Windows.Forms.PictureBox();
            this.pctAdsWarning1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbSystem1Type = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbSystem2Type = new System.Windows.Forms.ComboBox();
            this.pctComboWarning = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pctAdsWarning2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctAdsWarning1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctComboWarning)).BeginInit();
            this.SuspendLayout();
            // 
            // lblGuidanceMAIN
            // 
            this.lblGuidanceMAIN.AutoEllipsis = true;
            this.lblGuidanceMAIN.Location = new System.Drawing.Point(15, 41);
            this.lblGuidanceMAIN.Name = "lblGuidanceMAIN";
            this.lblGuidanceMAIN.Size = new System.Drawing.Size(96, 16);
            this.lblGuidanceMAIN.TabIndex = 0;
            this.lblGuidanceMAIN.Text = "MAIN:";
            this.lblGuidanceMAIN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbGuidance1Type
            // 
            this.cmbGuidance1Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGuidance1Type.Location = new System.Drawing.Point(224, 40);
            this.cmbGuidance1Type.Name = "cmbGuidance1Type";
            this.cmbGuidance1Type.Size = new System.Drawing.Size(148, 21);
            this.cmbGuidance1Type.TabIndex = 2;
            this.cmbGuidance1Type.SelectedIndexChanged += new System.EventHandler(this.cmbGuidance1Type_SelectedIndexChanged);
            // 
            // cmbGuidance2Type
            // 
            this.cmbGuidance2Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGuidance2Type.Location = new System.Drawing.Point(224, 70);
            this.cmbGuidance2Type.Name = "cmbGuidance2Type";
            this.cmbGuidance2Type.Size = new System.Drawing.Size(148, 21);
            this.cmbGuidance2Type.TabIndex = 2;
            this.cmbGuidance2Type.SelectedIndexChanged += new System.EventHandler(this.cmbGuidance2Type_SelectedIndexChanged);
            // 
            // lblGuidanceAUX
            // 
            this.lblGuidanceAUX.AutoEllipsis = true;
            this.lblGuidanceAUX.Location = new System.Drawing.Point(15, 72);
            this.lblGuidanceAUX.Name = "lblGuidanceAUX";
            this.lblGuidanceAUX.Size = new System.Drawing.Size(96, 16);
            this.lblGuidanceAUX.TabIndex = 0;
            this.lblGuidanceAUX.Text = "AUX:";
            this.lblGuidanceAUX.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbAttitude1Type
            // 
            this.cmbAttitude1Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAttitude1Type.Location = new System.Drawing.Point(404, 40);
            this.cmbAttitude1Type.Name = "cmbAttitude1Type";
            this.cmbAttitude1Type.Size = new System.Drawing.Size(149, 21);
            this.cmbAttitude1Type.TabIndex = 2;
            this.cmbAttitude1Type.SelectedIndexChanged += new System.EventHandler(this.cmbAttitude1Type_SelectedIndexChanged);
            // 
            // lblAttitudeDetermination
            // 
            this.lblAttitudeDetermination.AutoEllipsis = true;
            this.lblAttitudeDetermination.Location = new System.Drawing.Point(401, 21);
            this.lblAttitudeDetermination.Name = "lblAttitudeDetermination";
            this.lblAttitudeDetermination.Size = new System.Drawing.Size(166, 16);
            this.lblAttitudeDetermination.TabIndex = 0;
            this.lblAttitudeDetermination.Text = "Terrain compensation type:";
            this.lblAttitudeDetermination.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbAttitude2Type
            // 
            this.cmbAttitude2Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAttitude2Type.Location = new System.Drawing.Point(404, 70);
            this.cmbAttitude2Type.Name = "cmbAttitude2Type";
            this.cmbAttitude2Type.Size = new System.Drawing.Size(149, 21);
            this.cmbAttitude2Type.TabIndex = 2;
            this.cmbAttitude2Type.SelectedIndexChanged += new System.EventHandler(this.cmbAttitude2Type_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.Location = new System.Drawing.Point(378, 48);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(20, 2);
            this.panel1.TabIndex = 60;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Black;
            this.panel2.Location = new System.Drawing.Point(378, 79);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(20, 2);
            this.panel2.TabIndex = 61;
            // 
            // pctAdsWarning2
            // 
            this.pctAdsWarning2.Image = global::ObroRix.Configurator.Properties.Resources.warning_16;
            this.pctAdsWarning2.Location = new System.Drawing.Point(559, 72);
            this.pctAdsWarning2.Name = "pctAdsWarning2";
            this.pctAdsWarning2.Size = new System.Drawing.Size(16, 16);
            this.pctAdsWarning2.TabIndex = 62;
            this.pctAdsWarning2.TabStop = false;
            this.pctAdsWarning2.Visible = false;
            // 
            // pctAdsWarning1
            // 
            this.pctAdsWarning1.Image = global::ObroRix.Configurator.Properties.Resources.warning_16;
            this.pctAdsWarning1.Location = new System.Drawing.Point(559, 42);
            this.pctAdsWarning1.Name = "pctAdsWarning1";
            this.pctAdsWarning1.Size = new System.Drawing.Size(16, 16);
            this.pctAdsWarning1.TabIndex = 62;
            this.pctAdsWarning1.TabStop = false;
            this.pctAdsWarning1.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.Location = new System.Drawing.Point(221, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(134, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Guidance type:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbSystem1Type
            // 
            this.cmbSystem1Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSystem1Type.Location = new System.Drawing.Point(117, 40);
            this.cmbSystem1Type.Name = "cmbSystem1Type";
            this.cmbSystem1Type.Size = new System.Drawing.Size(101, 21);
            this.cmbSystem1Type.TabIndex = 2;
            this.cmbSystem1Type.SelectedIndexChanged += new System.EventHandler(this.cmbSystem1Type_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.Location = new System.Drawing.Point(114, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(78, 16);
            this.label2.TabIndex = 0;
            this.label2.Text = "System type:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbSystem2Type
            // 
            this.cmbSystem2Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSystem2Type.Location = new System.Drawing.Point(117, 70);
            this.cmbSystem2Type.Name = "cmbSystem2Type";
            this.cmbSystem2Type.Size = new System.Drawing.Size(101, 21);
            this.cmbSystem2Type.TabIndex = 2;
            this.cmbSystem2Type.SelectedIndexChanged += new System.EventHandler(this.cmbSystem2Type_SelectedIndexChanged);
            // 
            // pctComboWarning
            // 
            this.pctComboWarning.Image = global::ObroRix.Configurator.Properties.Resources.warning_16;
            this.pctComboWarning.Location = new System.Drawing.Point(380, 72);
            this.pctComboWarning.Name = "pctComboWarning";
            this.pctComboWarning.Size = new System.Drawing.Size(16, 16);
            this.pctComboWarning.TabIndex = 63;
            this.pctComboWarning.TabStop = false;
            this.pctComboWarning.Visible = false;
            // 
            // ucGeneral
            // 
            this.Controls.Add(this.pctComboWarning);
            this.Controls.Add(this.pctAdsWarning2);
            this.Controls.Add(this.pctAdsWarning1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblAttitudeDetermination);
            this.Controls.Add(this.lblGuidanceMAIN);
            this.Controls.Add(this.cmbAttitude2Type);
            this.Controls.Add(this.cmbAttitude1Type);
            this.Controls.Add(this.cmbSystem2Type);
            this.Controls.Add(this.cmbSystem1Type);
            this.Controls.Add(this.cmbGuidance1Type);
            this.Controls.Add(this.cmbGuidance2Type);
            this.Controls.Add(this.lblGuidanceAUX);
            this.Name = "ucGeneral";
            this.Size = new System.Drawing.Size(585, 240);
            ((System.ComponentModel.ISupportInitialize)(this.pctAdsWarning2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctAdsWarning1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctComboWarning)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
