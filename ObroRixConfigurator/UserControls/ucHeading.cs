/*
 * A user control that shows and edits the heading settings of the controller's active machine.
 * LoadSettings stores the controller and copies MainHeading and AuxHeading values into the
 * controls. ValidateHeadingSettings writes them back, and SetDefaults resets both headings and
 * reloads the controls. Whenever visibility changes, the controls are enabled or disabled from the
 * guidance and attitude modes, and any disabled check box is cleared. LoadSettings must run before
 * SetDefaults or ValidateHeadingSettings, because both use the controller without a null check.
 */
using System;
using System.Windows.Forms;
using System.Globalization;

using ObroRix.Configurator.Forms;

using Mivatix.Common;

namespace ObroRix.Configurator.UserControls
{
    public partial class ucHeading : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Stays null until LoadSettings; the VisibleChanged handler returns early while it is
        /// null.
        /// </summary>
        private Controller appController;

        public ucHeading()
        {
            InitializeComponent();
            // The combo must have its items before setLabels assigns SelectedIndex, or that
            // assignment has nothing to index.
            this.initCombos();
        }

        private void initCombos()
        {
            // The order must match the FixedFrameConfiguration values, because setLabels and
            // ValidateHeadingSettings convert between the enum and SelectedIndex by a plain int
            // cast.
            var stringKeys = new[]
                             {
                                 "LEFT/RIGHT (main/aux)",
                                 "RIGHT/LEFT (main/aux)", 
                                 "FRONT/REAR (main/aux)",
                                 "REAR/FRONT (main/aux)"
                             };
            cmbFixedFrameAntennaConfiguration.DataSource = stringKeys.Clone();   
        }

        private void setLabels()
        {
            // Changing the index raises SelectedIndexChanged, which overwrites the yaw offset with
            // a preset. The stored yaw is therefore assigned on the next line so that it wins.
            cmbFixedFrameAntennaConfiguration.SelectedIndex = (int)appController.orSettings.ActiveMachine.MainHeading.AntennaConfiguration;
            // NumericUpDown.Value throws if the stored value is outside the designer range (±180
            // for yaw, ±45 for roll and pitch), and nothing here catches it.
            numFixedFrameYawOffset.Value = (decimal)appController.orSettings.ActiveMachine.MainHeading.YawOffset;
            numFixedFrameRollOffset.Value = (decimal)appController.orSettings.ActiveMachine.MainHeading.RollOffset;
            numFixedFramePitchOffset.Value = (decimal)appController.orSettings.ActiveMachine.MainHeading.PitchOffset;
            chkIncludeDynamIQ.Checked = appController.orSettings.ActiveMachine.MainHeading.IncludeDynamIQ;

            chkGpsHeadingXtend.Checked = appController.orSettings.ActiveMachine.MainHeading.GpsHeadingXTend;
            chkEnablePitchMain.Checked = appController.orSettings.ActiveMachine.MainHeading.EnablePitch;
            chkEnablePitchAux.Checked = appController.orSettings.ActiveMachine.AuxHeading.EnablePitch;
            chkEnableDriftComp.Checked = appController.orSettings.ActiveMachine.MainHeading.EnableDriftCompensation;
        }

        public void LoadSettings(Controller controller)
        {
            this.appController = controller;
            this.setLabels();
        }

        public void SetDefaults()
        {
            appController.orSettings.ActiveMachine.MainHeading.SetDefaults();
            appController.StatusMessage.WriteLine("Default values for heading (main)");

            appController.orSettings.ActiveMachine.AuxHeading.SetDefaults();
            appController.StatusMessage.WriteLine("Default values for heading (aux)");

            // Only the DynamIQAuto attitude mode keeps the default for UseDynamIQHeading.
            if (appController.orSettings.ActiveMachine.Guidance.MainAtt != AttitudeDeterminationType.DynamIQAuto)
            {
                appController.orSettings.ActiveMachine.MainHeading.UseDynamIQHeading = false;
            }

            // Only the controls are refreshed; the enable and clear rules are applied again only
            // when visibility next changes.
            this.setLabels();
        }

        /// <summary>
        /// Copies control values into the settings and returns false if an exception occurs; any
        /// fields assigned before the exception keep their new values.
        /// </summary>
        public bool ValidateHeadingSettings(System.Globalization.NumberFormatInfo numFormat)
        {
            bool res = true;

            try
            {
                // The fixed-frame fields are written only in FixedFrame mode; in other modes they
                // keep their previous values and only Type changes.
                if (appController.orSettings.ActiveMachine.Guidance.MainAtt == AttitudeDeterminationType.FixedFrame)
                {
                    appController.orSettings.ActiveMachine.MainHeading.Type = HeadingType.FixedFrame;
                    appController.orSettings.ActiveMachine.MainHeading.AntennaConfiguration = (FixedFrameConfiguration)(cmbFixedFrameAntennaConfiguration.SelectedIndex);
                    // The decimal-to-float cast stays within the control's range, so yaw is within
                    // ±180 and roll and pitch within ±45.
                    appController.orSettings.ActiveMachine.MainHeading.YawOffset = (float)numFixedFrameYawOffset.Value;
                    appController.orSettings.ActiveMachine.MainHeading.RollOffset = (float)numFixedFrameRollOffset.Value;
                    appController.orSettings.ActiveMachine.MainHeading.PitchOffset = (float)numFixedFramePitchOffset.Value;
                    appController.orSettings.ActiveMachine.MainHeading.IncludeDynamIQ = chkIncludeDynamIQ.Checked;
                }
                else
                {
                    appController.orSettings.ActiveMachine.MainHeading.Type = HeadingType.Standard;
                }

                // These four check boxes are saved in every attitude mode, so a box cleared
                // because it was disabled is stored as false.
                appController.orSettings.ActiveMachine.MainHeading.GpsHeadingXTend = chkGpsHeadingXtend.Checked;
                appController.orSettings.ActiveMachine.MainHeading.EnablePitch = chkEnablePitchMain.Checked;
                appController.orSettings.ActiveMachine.AuxHeading.EnablePitch = chkEnablePitchAux.Checked;
                appController.orSettings.ActiveMachine.MainHeading.EnableDriftCompensation = chkEnableDriftComp.Checked;
            }
            catch (Exception ex)
            {
                res = false;
                appController.StatusMessage.WriteLine("Error: " + ex.Message);
                System.Windows.Forms.MessageBox.Show("An error occured on tab: HEADING.\r\nLook for details in the status window.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return res;
        }

        /// <summary>
        /// Each antenna layout fixes the yaw offset and leaves only one tilt axis editable. For
        /// example, index 2 (FRONT/REAR) sets yaw to 90, disables roll and enables pitch. A
        /// disabled field keeps its value and is still saved.
        /// </summary>
        private void cmbFixedFrameAntennaConfiguration_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cmbFixedFrameAntennaConfiguration.SelectedIndex)
            {
                case 0: // left/right
                    numFixedFrameYawOffset.Value = 0;
                    numFixedFrameRollOffset.Enabled = true;
                    numFixedFramePitchOffset.Enabled = false;
                    break;
                case 1: // right/left
                    numFixedFrameYawOffset.Value = 180;
                    numFixedFrameRollOffset.Enabled = true;
                    numFixedFramePitchOffset.Enabled = false;
                    break;
                case 2: // front/rear
                    numFixedFrameYawOffset.Value = 90;
                    numFixedFrameRollOffset.Enabled = false;
                    numFixedFramePitchOffset.Enabled = true;
                    break;
                case 3: // rear/front
                    numFixedFrameYawOffset.Value = -90;
                    numFixedFrameRollOffset.Enabled = false;
                    numFixedFramePitchOffset.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// Runs on both show and hide, so the rules are reapplied each time the tab is shown after
        /// the modes have changed elsewhere.
        /// </summary>
        private void ucHeading_VisibleChanged(object sender, EventArgs e)
        {
            if (appController == null)
                return;

            // The designer starts this group disabled; it is enabled only in FixedFrame attitude
            // mode.
            grpFixedFrame.Enabled = (appController.orSettings.ActiveMachine.Guidance.MainAtt == AttitudeDeterminationType.FixedFrame);
            // Drift compensation is only offered for IsobusSteering and WheelSteering guidance; a disabled box is also
            // cleared, so the false value gets saved.
            chkEnableDriftComp.Enabled = appController.orSettings.ActiveMachine.Guidance.Main == GuidanceType.IsobusSteering || 
                                         appController.orSettings.ActiveMachine.Guidance.Main == GuidanceType.WheelSteering;

            if (!chkEnableDriftComp.Enabled)
                chkEnableDriftComp.Checked = false;

            // With DualAxleSteering and DynamIQAuto, only aux pitch compensation is offered, whatever the aux
            // attitude mode is.
            if (appController.orSettings.ActiveMachine.Guidance.Main == GuidanceType.DualAxleSteering && appController.orSettings.ActiveMachine.Guidance.MainAtt == AttitudeDeterminationType.DynamIQAuto)
            {
                chkEnablePitchMain.Enabled = false;
                chkEnablePitchAux.Enabled = true;
            }
            else
            {
                // Example: MainAtt is DynamIQAuto and AuxAtt is not, so main is enabled while aux
                // is disabled and then cleared below.
                chkEnablePitchMain.Enabled = (appController.orSettings.ActiveMachine.Guidance.MainAtt == AttitudeDeterminationType.DynamIQAuto);
                chkEnablePitchAux.Enabled = (appController.orSettings.ActiveMachine.Guidance.AuxAtt == AttitudeDeterminationType.DynamIQAuto);
            }

            // Only the check box is cleared here; the stored setting changes when
            // ValidateHeadingSettings runs.
            if (!chkEnablePitchMain.Enabled)
                chkEnablePitchMain.Checked = false;

            if (!chkEnablePitchAux.Enabled)
                chkEnablePitchAux.Checked = false;
        }
    }
}
