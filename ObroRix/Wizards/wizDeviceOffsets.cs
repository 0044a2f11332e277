/*
 * Lets a user edit one DeviceSettings in a borderless, paged dialog. Page 1 holds the name and
 * offset values, page 2 two headland signal toggles with their ON and OFF distances, and page 3
 * help lines whose colours follow the device type. The Settings setter copies the caller's object
 * into devSettings, which every page handler reads and writes; the getter hands back a fresh copy.
 * Load sets the page count and then the active page, and the ActivePage setter hides every page
 * panel, sizes and shows the chosen one, and only then runs that page's Init method. Each numeric
 * field is edited through the controller's modal numeric input with its own range and shown again
 * with three decimals.
 */
using Mivatix.Common;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObroRix.Wizards
{
    /// <summary>
    /// A three-page wizard that edits one DeviceSettings: offsets and name on page 1, headland
    /// signal options on page 2, and help text with the same diagrams on page 3. Callers set
    /// Settings and Type before the form loads, and read Settings back afterwards.
    /// </summary>
    public class wizDeviceOffsets : Form
    {
        /// <summary>
        /// The working DeviceSettings created here is only a placeholder until the Settings setter
        /// replaces it. Load builds page 1 from whatever devSettings holds at that moment.
        /// </summary>
        public wizDeviceOffsets(Controller controller)
        {
            // InitializeComponent creates lblTitle and pnlBackground, which SetColors writes to,
            // so it has to run before every other step here.
            this.InitializeComponent();
            // Assigned before SetColors and SetWindowSize, because they read ActiveTheme and
            // HighResDisplay from it.
            this.appController = controller;
            this.devSettings = new DeviceSettings();
            this.SetColors();
            // The window size is set only here, so a later change of screen or display mode does
            // not resize an open dialog.
            this.SetWindowSize();
        }

        /// <summary>
        /// NumPages has to be set before ActivePage. The ActivePage setter clamps to pageCount, so
        /// with a count of 0 the page would stay 0 and no panel would be shown.
        /// </summary>
        private void wizDeviceOffsets_Load(object sender, EventArgs e)
        {
            // Label texts and button images are loaded at Load time, before page 1 is built, so
            // InitPage1 already finds the warning icon images in place.
            this.SetLabelCulture();
            this.SetButtonImages();
            this.NumPages = 3;
            // page starts at 0, so setting 1 gets past the "same page" early return and runs
            // InitPage1.
            this.ActivePage = 1;
        }

        /// <summary>
        /// The ActivePage setter clamps to 1..pageCount, so extra presses on the last or first page
        /// do nothing.
        /// </summary>
        private void btnNextPage_Click(object sender, EventArgs e)
        {
            this.ActivePage++;
        }

        private void btnPrevPage_Click(object sender, EventArgs e)
        {
            // On page 1 this passes 0, which the setter raises back to 1; because that equals the
            // current page, the setter returns early and page 1 is not rebuilt.
            this.ActivePage--;
        }

        /// <summary>
        /// btnOK has DialogResult.OK in the designer, so the form closes after this handler
        /// returns. The warning below does not stop the dialog from closing.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only the two implement editing types take this check; for TractorFromSettings and
            // TractorFromDevices the OK button closes with no side effect on the active machine.
            if (Type == EditingType.ImplementFromSettings || Type == EditingType.ImplementFromDevices)
            {
                // A side offset D of more than 0.5 m either way (for example -0.6 or 0.6) turns
                // line acquisition off. Attenuation is set to 0 on the active machine itself, not
                // on devSettings, so this takes effect even if the caller never reads Settings
                // back.
                if (Math.Abs(devSettings.Offsets.D) > 0.5f)
                {
                    appController.OrSettings.ActiveMachine.Steer.lineAcquistionCfg.Attenuation = 0;
                    // The same 0.5 limit is passed into the message text. Keep it equal to the
                    // threshold above.
                    string text = string.Format(Controller.GetResourceString("msgOffsetExceededForLineAcquisition"), 0.5f);
                    // By the time the user reads this message, the attenuation on the active
                    // machine has already been set to 0.
                    appController.ShowMessageBox(text, null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        /// <summary>
        /// Closing is handled by DialogResult.Cancel in the designer. Edits stay in the form's own
        /// copy of the settings and only reach the caller through the Settings getter.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The timer is enabled only for an Ibus machine controller (see InitPage1) and is never
        /// switched off here. The label is refreshed only while page 1 is showing.
        /// </summary>
        private void refreshTimer_Tick(object sender, EventArgs e)
        {
            if (this.pnlPage1.Visible)
            {
                this.UpdatePage1();
            }
        }

        /// <summary>
        /// Fills page 1 from devSettings. The ActivePage setter calls this after ShowPanel, because
        /// a child control reports Visible as false while its parent is hidden, and the warning
        /// icons and SetLayout below read pnlX.Visible.
        /// </summary>
        private void InitPage1()
        {
            // All eight offset boxes are filled whatever visibility the switch below chooses, so a
            // hidden row still holds the current value if it is shown later.
            this.txtDeviceName.Text = this.devSettings.Name;
            // Every offset field in this form passes meters in, meters out and 3 decimals, so
            // values are shown to the millimetre.
            this.txtA.Text = this.appController.DisplayNumericValue(this.devSettings.Offsets.A, LengthUnit.Meter, LengthUnit.Meter, 3);
            this.txtB.Text = this.appController.DisplayNumericValue(this.devSettings.Offsets.B, LengthUnit.Meter, LengthUnit.Meter, 3);
            this.txtCf.Text = this.appController.DisplayNumericValue(this.devSettings.Offsets.Cf, LengthUnit.Meter, LengthUnit.Meter, 3);
            this.txtCr.Text = this.appController.DisplayNumericValue(this.devSettings.Offsets.Cr, LengthUnit.Meter, LengthUnit.Meter, 3);
            this.txtD.Text = this.appController.DisplayNumericValue(this.devSettings.Offsets.D, LengthUnit.Meter, LengthUnit.Meter, 3);
            this.txtE.Text = this.appController.DisplayNumericValue(this.devSettings.Offsets.E, LengthUnit.Meter, LengthUnit.Meter, 3);
            this.txtL.Text = this.appController.DisplayNumericValue(this.devSettings.Offsets.L, LengthUnit.Meter, LengthUnit.Meter, 3);
            this.txtS.Text = this.appController.DisplayNumericValue(this.devSettings.Offsets.S, LengthUnit.Meter, LengthUnit.Meter, 3);
            // B and L are hidden for every device type. SetLayout therefore never gives them a
            // row, although their handlers and help labels still exist.
            this.pnlB.Visible = false;
            this.pnlL.Visible = false;
            // Each case decides which offset rows this device type can edit. A type not listed
            // keeps the visibility left from the designer or from an earlier call.
            DeviceType type = this.devSettings.Type;
            switch (type)
            {
                case DeviceType.Tractor:
                case DeviceType.TrackedTractor:
                    {
                        // For either tractor type, rows A, D and E are editable only when the
                        // tractor is edited from settings.
                        bool visible = Type == EditingType.TractorFromSettings;
                        pnlA.Visible = visible;
                        // Cf and Cr are shown for both tractor editing types. A tractor edited
                        // from devices therefore shows only Cf and Cr, which SetLayout stacks at
                        // 44 and 88.
                        pnlCf.Visible = true;
                        pnlCr.Visible = true;
                        visible = (Type == EditingType.TractorFromSettings);
                        pnlD.Visible = visible;
                        visible = (Type == EditingType.TractorFromSettings);
                        pnlE.Visible = visible;
                        // S is never offered for a tractor, so its zero warning can never appear
                        // for one.
                        pnlS.Visible = false;
                        break;
                    }
                // An unknown device shows only Cf and S, which land at 44 and 88.
                case DeviceType.Unknown:
                    this.pnlA.Visible = false;
                    this.pnlCf.Visible = true;
                    this.pnlCr.Visible = false;
                    this.pnlD.Visible = false;
                    this.pnlE.Visible = false;
                    this.pnlS.Visible = true;
                    break;
                // An implement edits Cf, D and S; D is the offset that btnOK_Click tests against
                // 0.5 m for the implement editing types.
                case DeviceType.Implement:
                    this.pnlA.Visible = false;
                    this.pnlCf.Visible = true;
                    this.pnlCr.Visible = false;
                    this.pnlD.Visible = true;
                    this.pnlE.Visible = false;
                    this.pnlS.Visible = true;
                    break;
                // A, D, E and S are always shown here. With Cf added, the rows run A 44, Cf 88, D
                // 132, E 176, S 220; without it, D moves up to 88.
                case DeviceType.MachineController:
                    {
                        pnlA.Visible = true;
                        // For a machine controller, Cf is shown only when the vehicles are set to
                        // implement guidance only.
                        bool visible = appController.OrVehicles.IsImplementGuidanceOnly;
                        pnlCf.Visible = visible;
                        pnlCr.Visible = false;
                        pnlD.Visible = true;
                        pnlE.Visible = true;
                        pnlS.Visible = true;
                        break;
                    }
                // Only Cf is editable. Because none of A, E or S is visible, none of the three
                // warning icons can appear for this type.
                case DeviceType.SteeringController:
                    this.pnlA.Visible = false;
                    this.pnlCf.Visible = true;
                    this.pnlCr.Visible = false;
                    this.pnlD.Visible = false;
                    this.pnlE.Visible = false;
                    this.pnlS.Visible = false;
                    break;
                // D, E and S are shown with every row above them hidden, so D lands at 44, E at 88
                // and S at 132.
                case DeviceType.EgnosControl:
                    this.pnlA.Visible = false;
                    this.pnlCf.Visible = false;
                    this.pnlCr.Visible = false;
                    this.pnlD.Visible = true;
                    this.pnlE.Visible = true;
                    this.pnlS.Visible = true;
                    break;
            }
            // A warning icon is shown only for a visible row whose offset is exactly 0. A hidden
            // row never shows its warning.
            this.pctOffsetAWarning.Visible = (this.pnlA.Visible && this.devSettings.Offsets.A == 0f);
            this.pctOffsetEWarning.Visible = (this.pnlE.Visible && this.devSettings.Offsets.E == 0f);
            this.pctOffsetSWarning.Visible = (this.pnlS.Visible && this.devSettings.Offsets.S == 0f);
            // Only an Ibus machine controller has a variable height offset. It is shown next to A
            // and updated by refreshTimer.
            bool visible2 = this.appController.OrSettings.ActiveMachine.IsoBus.MachineCtrl.Type == IbsMachineControllerType.Ibus;
            if (visible2)
            {
                // InitializeComponent sets no Interval, so the Timer default of 100 ms applies.
                this.refreshTimer.Enabled = true;
                this.lblVarHeighOffset.Visible = true;
            }
            else
            {
                this.lblVarHeighOffset.Visible = false;
            }
            // The rows have to be stacked after their visibility is final, because SetLayout skips
            // hidden rows.
            this.SetLayout();
            // These bitmaps also go into pctTopview2 and pctSideview2, so page 3 shows whatever
            // page 1 loaded last. Load always enters page 1 first, so page 3 never opens without
            // them.
            this.SetTopviewBitmap();
            this.SetSideviewBitmap();
        }

        /// <summary>
        /// Reads the live value from myTractor, not from devSettings, so the label follows the
        /// tractor rather than the settings being edited.
        /// </summary>
        private void UpdatePage1()
        {
            // The displayed value is prefixed with "+" as an addition to A, for example "+0.120
            // m".
            this.lblVarHeighOffset.Text = "+" + this.appController.DisplayNumericValue(this.appController.OrVehicles.myTractor.VariableHeightOffset, LengthUnit.Meter, LengthUnit.Meter, 3);
        }

        /// <summary>
        /// The keyboard allows at most 20 characters. A result shorter than 2 characters, including
        /// an empty one from a cancelled entry, is ignored and the old name is kept.
        /// </summary>
        private void txtDeviceName_MouseDown(object sender, MouseEventArgs e)
        {
            // The green colours mark the field while the modal keyboard is open and are reset to
            // white and black afterwards.
            this.txtDeviceName.BackColor = Color.FromName("PaleGreen");
            this.txtDeviceName.ForeColor = Color.FromName("DarkGreen");
            // The current name is the keyboard's starting text and 20 is its length cap.
            string text = this.appController.ShowAlphaNumericKeyboard(this.devSettings.Name, 20, "lblImplementName");
            // For example, "AB" has length 2 and is stored, while "A" is dropped and the text box
            // keeps the old name.
            if (text.Length >= 2)
            {
                this.devSettings.Name = text;
                this.txtDeviceName.Text = this.devSettings.Name;
                // Places the caret after the last character, as each field handler here does after
                // writing its text.
                this.txtDeviceName.SelectionStart = this.txtDeviceName.Text.Length;
            }
            this.txtDeviceName.BackColor = Color.FromName("White");
            this.txtDeviceName.ForeColor = Color.FromName("Black");
        }

        private void txtA_MouseDown(object sender, MouseEventArgs e)
        {
            this.txtA.BackColor = Color.FromName("PaleGreen");
            this.txtA.ForeColor = Color.FromName("DarkGreen");
            // A is limited to 0..5 m by the numeric input. Its warning icon follows the new value
            // at once, because it is not updated anywhere else until page 1 is rebuilt.
            this.devSettings.Offsets.A = this.appController.GetNumericValue(this.devSettings.Offsets.A, 0f, 5f, LengthUnit.Meter, LengthUnit.Meter, 3, "Offset A");
            // The box is redrawn from the stored value, so it shows exactly what the numeric input
            // returned, formatted to three decimals.
            this.txtA.Text = this.appController.DisplayNumericValue(this.devSettings.Offsets.A, LengthUnit.Meter, LengthUnit.Meter, 3);
            this.txtA.SelectionStart = this.txtA.Text.Length;
            this.txtA.BackColor = Color.FromName("White");
            this.txtA.ForeColor = Color.FromName("Black");
            // Unlike InitPage1, this test leaves out pnlA.Visible, because a click can only reach
            // txtA while its row is on screen.
            this.pctOffsetAWarning.Visible = (this.devSettings.Offsets.A == 0f);
        }

        private void txtB_MouseDown(object sender, MouseEventArgs e)
        {
            this.txtB.BackColor = Color.FromName("PaleGreen");
            this.txtB.ForeColor = Color.FromName("DarkGreen");
            // B shares A's 0..5 m range but has no zero warning icon.
            this.devSettings.Offsets.B = this.appController.GetNumericValue(this.devSettings.Offsets.B, 0f, 5f, LengthUnit.Meter, LengthUnit.Meter, 3, "Offset B");
            this.txtB.Text = this.appController.DisplayNumericValue(this.devSettings.Offsets.B, LengthUnit.Meter, LengthUnit.Meter, 3);
            this.txtB.SelectionStart = this.txtB.Text.Length;
            this.txtB.BackColor = Color.FromName("White");
            this.txtB.ForeColor = Color.FromName("Black");
        }

        private void txtCf_MouseDown(object sender, MouseEventArgs e)
        {
            this.txtCf.BackColor = Color.FromName("PaleGreen");
            this.txtCf.ForeColor = Color.FromName("DarkGreen");
            // Cf may be negative (down to -10 m) only for a front implement. Otherwise its range
            // is 0..10 m.
            float minimum = devSettings.IsFrontImplement ? -10 : 0;
            // minimum is -10 for a front implement and 0 otherwise, so a value such as -2.5 can be
            // entered only for a front implement.
            devSettings.Offsets.Cf = appController.GetNumericValue(devSettings.Offsets.Cf, minimum, 10f, LengthUnit.Meter, LengthUnit.Meter, 3, "Offset Cf");
            txtCf.Text = appController.DisplayNumericValue(devSettings.Offsets.Cf, LengthUnit.Meter, LengthUnit.Meter, 3);
            txtCf.SelectionStart = txtCf.Text.Length;
            txtCf.BackColor = Color.FromName("White");
            txtCf.ForeColor = Color.FromName("Black");
        }

        private void txtCr_MouseDown(object sender, MouseEventArgs e)
        {
            this.txtCr.BackColor = Color.FromName("PaleGreen");
            this.txtCr.ForeColor = Color.FromName("DarkGreen");
            // Cr has no front or rear distinction: its lower bound is always 0, unlike Cf.
            this.devSettings.Offsets.Cr = this.appController.GetNumericValue(this.devSettings.Offsets.Cr, 0f, 10f, LengthUnit.Meter, LengthUnit.Meter, 3, "Offset Cr");
            this.txtCr.Text = this.appController.DisplayNumericValue(this.devSettings.Offsets.Cr, LengthUnit.Meter, LengthUnit.Meter, 3);
            this.txtCr.SelectionStart = this.txtCr.Text.Length;
            this.txtCr.BackColor = Color.FromName("White");
            this.txtCr.ForeColor = Color.FromName("Black");
        }

        private void txtD_MouseDown(object sender, MouseEventArgs e)
        {
            this.txtD.BackColor = Color.FromName("PaleGreen");
            this.txtD.ForeColor = Color.FromName("DarkGreen");
            // D is rounded to 3 decimals, the same precision as the display, before the old value
            // is kept. This way the sign comparison below uses the value the user saw.
            this.devSettings.Offsets.D = (float)Math.Round((double)this.devSettings.Offsets.D, 3);
            float previousD = this.devSettings.Offsets.D;
            // For example, a stored D of 0.12345 is rounded to 0.123 and kept as previousD.
            // Entering -0.2 then changes the sign from 1 to -1, and the top view is reloaded.
            devSettings.Offsets.D = appController.GetNumericValue(devSettings.Offsets.D, -5f, 5f, LengthUnit.Meter, LengthUnit.Meter, 3, "Offset D");
            txtD.Text = appController.DisplayNumericValue(devSettings.Offsets.D, LengthUnit.Meter, LengthUnit.Meter, 3);
            txtD.SelectionStart = txtD.Text.Length;
            // The top view depends on the side of D, so it is reloaded only when the sign changes.
            // Math.Sign(0) is 0, so a change from 0 to a positive value also reloads, even though
            // both give the same bitmap.
            if (Math.Sign(previousD) != Math.Sign(this.devSettings.Offsets.D))
            {
                this.SetTopviewBitmap();
            }
            this.txtD.BackColor = Color.FromName("White");
            this.txtD.ForeColor = Color.FromName("Black");
        }

        private void txtE_MouseDown(object sender, MouseEventArgs e)
        {
            this.txtE.BackColor = Color.FromName("PaleGreen");
            this.txtE.ForeColor = Color.FromName("DarkGreen");
            // Of the page-1 offsets, only E and D accept negative values (both symmetric). E
            // covers -10..10 m.
            this.devSettings.Offsets.E = this.appController.GetNumericValue(this.devSettings.Offsets.E, -10f, 10f, LengthUnit.Meter, LengthUnit.Meter, 3, "Offset E");
            this.txtE.Text = this.appController.DisplayNumericValue(this.devSettings.Offsets.E, LengthUnit.Meter, LengthUnit.Meter, 3);
            this.txtE.SelectionStart = this.txtE.Text.Length;
            this.txtE.BackColor = Color.FromName("White");
            this.txtE.ForeColor = Color.FromName("Black");
            // As in txtA_MouseDown, the row's visibility is not part of this test.
            this.pctOffsetEWarning.Visible = (this.devSettings.Offsets.E == 0f);
        }

        private void txtL_MouseDown(object sender, MouseEventArgs e)
        {
            this.txtL.BackColor = Color.FromName("PaleGreen");
            this.txtL.ForeColor = Color.FromName("DarkGreen");
            // L is limited to 0..20 m. Its row is always hidden on page 1, so this handler is
            // reachable only if pnlL is shown.
            this.devSettings.Offsets.L = this.appController.GetNumericValue(this.devSettings.Offsets.L, 0f, 20f, LengthUnit.Meter, LengthUnit.Meter, 3, "Offset L");
            this.txtL.Text = this.appController.DisplayNumericValue(this.devSettings.Offsets.L, LengthUnit.Meter, LengthUnit.Meter, 3);
            this.txtL.SelectionStart = this.txtL.Text.Length;
            this.txtL.BackColor = Color.FromName("White");
            this.txtL.ForeColor = Color.FromName("Black");
        }

        private void txtS_MouseDown(object sender, MouseEventArgs e)
        {
            this.txtS.BackColor = Color.FromName("PaleGreen");
            this.txtS.ForeColor = Color.FromName("DarkGreen");
            // S has the widest range, 0..50 m, and keeps a warning icon for 0 just like A and E.
            this.devSettings.Offsets.S = this.appController.GetNumericValue(this.devSettings.Offsets.S, 0f, 50f, LengthUnit.Meter, LengthUnit.Meter, 3, "Offset S");
            this.txtS.Text = this.appController.DisplayNumericValue(this.devSettings.Offsets.S, LengthUnit.Meter, LengthUnit.Meter, 3);
            this.txtS.SelectionStart = this.txtS.Text.Length;
            this.txtS.BackColor = Color.FromName("White");
            this.txtS.ForeColor = Color.FromName("Black");
            this.pctOffsetSWarning.Visible = (this.devSettings.Offsets.S == 0f);
        }

        /// <summary>
        /// Tractors and tracked tractors get both headland buttons and both distance fields
        /// disabled, and the buttons turn grey instead of maroon.
        /// </summary>
        private void InitPage2()
        {
            bool isTractor = this.devSettings.Type == DeviceType.Tractor || this.devSettings.Type == DeviceType.TrackedTractor;
            btnHeadlandSignal.Enabled = !isTractor;
            btnHeadlandCanSignal.Enabled = !isTractor;
            txtOnHeadlandSignalOffset.Enabled = !isTractor;
            txtOffHeadlandSignalOffset.Enabled = !isTractor;
            // The colour is set on btnHeadlandSignal and then copied, so the two headland buttons
            // always share one colour.
            btnHeadlandSignal.BackColor = (isTractor ? Color.FromName("DimGray") : Color.FromName("Maroon"));
            btnHeadlandCanSignal.BackColor = btnHeadlandSignal.BackColor;
            // The button image shows the current state. The same image choice is repeated in the
            // click handler, so keep the two in step.
            btnHeadlandSignal.Image = (devSettings.HasHeadlandBeepSignal ? Controller.GetResourceBitmap("0807.png") : Controller.GetResourceBitmap("0806.png"));
            btnHeadlandCanSignal.Image = (devSettings.HasHeadlandCanSignal ? Controller.GetResourceBitmap("0085.png") : Controller.GetResourceBitmap("0086.png"));
            // Both distances are written even for a tractor, so the disabled fields still show the
            // stored values.
            txtOnHeadlandSignalOffset.Text = appController.DisplayNumericValue(devSettings.OnHeadlandSignalOffset, LengthUnit.Meter, LengthUnit.Meter, 3);
            txtOffHeadlandSignalOffset.Text = appController.DisplayNumericValue(devSettings.OffHeadlandSignalOffset, LengthUnit.Meter, LengthUnit.Meter, 3);
        }

        private void btnHeadlandSignal_Click(object sender, EventArgs e)
        {
            // The flag flips on each click. A disabled button raises no Click, so tractors cannot
            // change it here.
            devSettings.HasHeadlandBeepSignal = !devSettings.HasHeadlandBeepSignal;
            btnHeadlandSignal.Image = (devSettings.HasHeadlandBeepSignal ? Controller.GetResourceBitmap("0807.png") : Controller.GetResourceBitmap("0806.png"));
        }

        private void btnHeadlandCanSignal_Click(object sender, EventArgs e)
        {
            // Toggled the same way as the beep signal, with its own pair of images.
            devSettings.HasHeadlandCanSignal = !devSettings.HasHeadlandCanSignal;
            btnHeadlandCanSignal.Image = (devSettings.HasHeadlandCanSignal ? Controller.GetResourceBitmap("0085.png") : Controller.GetResourceBitmap("0086.png"));
        }

        private void txtOnHeadlandSignalOffset_MouseDown(object sender, MouseEventArgs e)
        {
            txtOnHeadlandSignalOffset.BackColor = Color.FromName("PaleGreen");
            txtOnHeadlandSignalOffset.ForeColor = Color.FromName("DarkGreen");
            // The ON and OFF distances are each limited to -6..6 m, independently of each other.
            devSettings.OnHeadlandSignalOffset = appController.GetNumericValue(devSettings.OnHeadlandSignalOffset, -6f, 6f, LengthUnit.Meter, LengthUnit.Meter, 3, "Offset");
            txtOnHeadlandSignalOffset.Text = appController.DisplayNumericValue(devSettings.OnHeadlandSignalOffset, LengthUnit.Meter, LengthUnit.Meter, 3);
            txtOnHeadlandSignalOffset.SelectionStart = txtOnHeadlandSignalOffset.Text.Length;
            txtOnHeadlandSignalOffset.BackColor = Color.FromName("White");
            txtOnHeadlandSignalOffset.ForeColor = Color.FromName("Black");
        }

        private void txtOffHeadlandSignalOffset_MouseDown(object sender, MouseEventArgs e)
        {
            txtOffHeadlandSignalOffset.BackColor = Color.FromName("PaleGreen");
            txtOffHeadlandSignalOffset.ForeColor = Color.FromName("DarkGreen");
            devSettings.OffHeadlandSignalOffset = appController.GetNumericValue(devSettings.OffHeadlandSignalOffset, -6f, 6f, LengthUnit.Meter, LengthUnit.Meter, 3, "Offset");
            txtOffHeadlandSignalOffset.Text = appController.DisplayNumericValue(devSettings.OffHeadlandSignalOffset, LengthUnit.Meter, LengthUnit.Meter, 3);
            txtOffHeadlandSignalOffset.SelectionStart = txtOffHeadlandSignalOffset.Text.Length;
            txtOffHeadlandSignalOffset.BackColor = Color.FromName("White");
            txtOffHeadlandSignalOffset.ForeColor = Color.FromName("Black");
        }

        /// <summary>
        /// Grey marks the help lines for offsets that page 1 does not offer for this device type.
        /// The choices mirror the switch in InitPage1, so keep the two in step. lblComment is shown
        /// only for tractors and tracked tractors.
        /// </summary>
        private void InitPage3()
        {
            DeviceType type = devSettings.Type;
            switch (type)
            {
                case DeviceType.Tractor:
                case DeviceType.TrackedTractor:
                    // Same rule as InitPage1: A, D and E are black only when a tractor is edited
                    // from settings. B, S and L stay grey for both tractor editing types.
                    lblHelpOffsetA.ForeColor = Type == EditingType.TractorFromSettings ? Color.Black : Color.DarkGray;
                    lblHelpOffsetB.ForeColor = Color.DarkGray;
                    lblHelpOffsetCf.ForeColor = Color.Black;
                    lblHelpOffsetCr.ForeColor = Color.Black;
                    lblHelpOffsetD.ForeColor = Type == EditingType.TractorFromSettings ? Color.Black : Color.DarkGray;
                    lblHelpOffsetE.ForeColor = Type == EditingType.TractorFromSettings ? Color.Black : Color.DarkGray;
                    lblHelpOffsetS.ForeColor = Color.DarkGray;
                    lblHelpOffsetL.ForeColor = Color.DarkGray;
                    lblComment.Visible = true;
                    return;
                // A type not matched here leaves all help label colours and lblComment as they
                // were before.
                default:
                    // Each listed non-tractor type sets all eight colours and hides lblComment, so
                    // nothing carries over from an earlier call.
                    switch (type)
                    {
                        case DeviceType.Unknown:
                            lblHelpOffsetA.ForeColor = Color.DarkGray;
                            lblHelpOffsetB.ForeColor = Color.DarkGray;
                            lblHelpOffsetCf.ForeColor = Color.Black;
                            lblHelpOffsetCr.ForeColor = Color.DarkGray;
                            lblHelpOffsetD.ForeColor = Color.DarkGray;
                            lblHelpOffsetE.ForeColor = Color.DarkGray;
                            lblHelpOffsetS.ForeColor = Color.Black;
                            lblHelpOffsetL.ForeColor = Color.DarkGray;
                            lblComment.Visible = false;
                            return;
                        case DeviceType.Implement:
                            lblHelpOffsetA.ForeColor = Color.DarkGray;
                            lblHelpOffsetB.ForeColor = Color.DarkGray;
                            lblHelpOffsetCf.ForeColor = Color.Black;
                            lblHelpOffsetCr.ForeColor = Color.DarkGray;
                            lblHelpOffsetD.ForeColor = Color.Black;
                            lblHelpOffsetE.ForeColor = Color.DarkGray;
                            lblHelpOffsetS.ForeColor = Color.Black;
                            lblHelpOffsetL.ForeColor = Color.DarkGray;
                            lblComment.Visible = false;
                            return;
                        case DeviceType.MachineController:
                            lblHelpOffsetA.ForeColor = Color.Black;
                            lblHelpOffsetB.ForeColor = Color.DarkGray;
                            lblHelpOffsetCf.ForeColor = Color.DarkGray;
                            lblHelpOffsetCr.ForeColor = Color.DarkGray;
                            lblHelpOffsetD.ForeColor = Color.Black;
                            lblHelpOffsetE.ForeColor = Color.Black;
                            lblHelpOffsetS.ForeColor = Color.Black;
                            lblHelpOffsetL.ForeColor = Color.DarkGray;
                            lblComment.Visible = false;
                            return;
                        case DeviceType.SteeringController:
                            lblHelpOffsetA.ForeColor = Color.DarkGray;
                            lblHelpOffsetB.ForeColor = Color.DarkGray;
                            lblHelpOffsetCf.ForeColor = Color.Black;
                            lblHelpOffsetCr.ForeColor = Color.DarkGray;
                            lblHelpOffsetD.ForeColor = Color.DarkGray;
                            lblHelpOffsetE.ForeColor = Color.DarkGray;
                            lblHelpOffsetS.ForeColor = Color.DarkGray;
                            lblHelpOffsetL.ForeColor = Color.DarkGray;
                            lblComment.Visible = false;
                            return;
                        // D, E and S are black, matching the rows InitPage1 shows for this type.
                        case DeviceType.EgnosControl:
                            lblHelpOffsetA.ForeColor = Color.DarkGray;
                            lblHelpOffsetB.ForeColor = Color.DarkGray;
                            lblHelpOffsetCf.ForeColor = Color.DarkGray;
                            lblHelpOffsetCr.ForeColor = Color.DarkGray;
                            lblHelpOffsetD.ForeColor = Color.Black;
                            lblHelpOffsetE.ForeColor = Color.Black;
                            lblHelpOffsetS.ForeColor = Color.Black;
                            lblHelpOffsetL.ForeColor = Color.DarkGray;
                            lblComment.Visible = false;
                            return;
                    }
                    break;
            }
        }

        /// <summary>
        /// Stacks the visible offset rows from y = 44 in steps of 44, in the order A, B, Cf, Cr, D,
        /// E, L, S. For example, with only Cf, D and S visible they land at 44, 88 and 132. Hidden
        /// rows keep their old Top.
        /// </summary>
        private void SetLayout()
        {
            // 44 is both the first row's top and the step: each row panel is 36 pixels high,
            // leaving 8 pixels between rows.
            int top = 44;
            if (this.pnlA.Visible)
            {
                this.pnlA.Top = top;
                top += 44;
            }
            if (this.pnlB.Visible)
            {
                this.pnlB.Top = top;
                top += 44;
            }
            if (this.pnlCf.Visible)
            {
                this.pnlCf.Top = top;
                top += 44;
            }
            if (this.pnlCr.Visible)
            {
                this.pnlCr.Top = top;
                top += 44;
            }
            if (this.pnlD.Visible)
            {
                this.pnlD.Top = top;
                top += 44;
            }
            if (this.pnlE.Visible)
            {
                this.pnlE.Top = top;
                top += 44;
            }
            if (this.pnlL.Visible)
            {
                this.pnlL.Top = top;
                top += 44;
            }
            if (this.pnlS.Visible)
            {
                this.pnlS.Top = top;
                top += 44;
            }
        }

        /// <summary>
        /// The top view file name packs the device type into the high bits and the side of D into
        /// bit 0. For example, type 3 with D = -0.2 gives 0x30, "vt030.png", and with D &gt;= 0
        /// gives 0x31, "vt031.png". D = 0 counts as the non-negative side.
        /// </summary>
        private void SetTopviewBitmap()
        {
            // Convert.ToByte(bool) gives 1 for true and 0 for false.
            byte side = Convert.ToByte(this.devSettings.Offsets.D >= 0f);
            // The shift binds tighter than |, so the type is shifted first and the side bit is
            // ORed in afterwards.
            int bitmapNumber = (int)this.devSettings.Type << 4 | side;
            // X3 pads to three uppercase hex digits, so type 10 with D >= 0 gives 0xA1, that is
            // "vt0A1.png".
            string resource = string.Format("vt{0:X3}.png", bitmapNumber);
            // A missing bitmap falls back to question.png, so Image is never null when it is
            // measured below.
            this.pctTopview.Image = (Controller.GetResourceBitmap(resource) ?? Controller.GetResourceBitmap("question.png"));
            // Page 3's top view is given the same Image object, not a separate one.
            this.pctTopview2.Image = this.pctTopview.Image;
            // A 72 x 72 image is centred instead of stretched. Other sizes keep the SizeMode
            // already set.
            if (this.pctTopview.Image.Size.Equals(new Size(72, 72)))
            {
                this.pctTopview.SizeMode = PictureBoxSizeMode.CenterImage;
                this.pctTopview2.SizeMode = PictureBoxSizeMode.CenterImage;
            }
        }

        private void SetSideviewBitmap()
        {
            // The side view depends only on the device type, written as two hex digits. For
            // example, type 5 gives "vs05.png".
            string resource = string.Format("vs{0:X2}.png", (byte)this.devSettings.Type);
            // Uses the same question.png fallback and the same 72 x 72 centring rule as
            // SetTopviewBitmap.
            this.pctSideview.Image = (Controller.GetResourceBitmap(resource) ?? Controller.GetResourceBitmap("question.png"));
            this.pctSideview2.Image = this.pctSideview.Image;
            if (this.pctSideview.Image.Size.Equals(new Size(72, 72)))
            {
                this.pctSideview.SizeMode = PictureBoxSizeMode.CenterImage;
                this.pctSideview2.SizeMode = PictureBoxSizeMode.CenterImage;
            }
        }

        /// <summary>
        /// Any theme other than red, green or blue gets the orange scheme, which matches the
        /// designer defaults.
        /// </summary>
        private void SetColors()
        {
            // The theme is read once, at construction, so changing the theme while the dialog is
            // open does not recolour it.
            InterfaceTheme activeTheme = this.appController.ActiveTheme;
            if (activeTheme != InterfaceTheme.Red)
            {
                if (activeTheme != InterfaceTheme.Green)
                {
                    if (activeTheme != InterfaceTheme.Blue)
                    {
                        this.BackColor = Color.Orange;
                        this.lblTitle.BackColor = Color.Moccasin;
                        this.pnlBackground.BackColor = Color.SeaShell;
                    }
                    else
                    {
                        this.BackColor = Color.SteelBlue;
                        this.lblTitle.BackColor = Color.LightSteelBlue;
                        this.pnlBackground.BackColor = Color.WhiteSmoke;
                    }
                }
                else
                {
                    this.BackColor = Color.Green;
                    this.lblTitle.BackColor = Color.DarkSeaGreen;
                    this.pnlBackground.BackColor = Color.Honeydew;
                }
            }
            else
            {
                this.BackColor = Color.Red;
                this.lblTitle.BackColor = Color.MistyRose;
                this.pnlBackground.BackColor = Color.SeaShell;
            }
        }

        /// <summary>
        /// A screen wider than 1024 pixels gets a fixed window: 1024 x 768 on a high-resolution
        /// display and 800 x 600 otherwise, each minus 50. For example, that gives 974 x 718. A
        /// smaller screen gets its own size minus 50.
        /// </summary>
        private void SetWindowSize()
        {
            // Screen.GetBounds(Control) returns the bounds of the screen that holds the largest
            // part of the control.
            Rectangle rectangle = Screen.GetBounds(this);
            int width;
            int height;
            if (rectangle.Width > 1024)
            {
                width = (this.appController.HighResDisplay ? 1024 : 800);
                height = (this.appController.HighResDisplay ? 768 : 600);
            }
            else
            {
                width = rectangle.Width;
                height = rectangle.Height;
            }
            // The border style is None, so outer size and client size agree. On a wide screen
            // without a high-resolution display this gives 750 x 550, the designer's ClientSize.
            this.Width = width - 50;
            this.Height = height - 50;
        }

        private void SetLabelCulture()
        {
            // The designer placeholders "Title" and "Comment" are replaced here. Labels not
            // listed, such as Name, Offset ON and OFF and the single-letter row labels, keep their
            // designer text.
            this.lblTitle.Text = Controller.GetResourceString("lblMachineOffsets");
            // The colon is added here, not taken from the resource text.
            this.Label11.Text = Controller.GetResourceString("lblHeadlandSignal") + ":";
            this.lblHelpOffsetA.Text = Controller.GetResourceString("lblHelpOffsetA");
            this.lblHelpOffsetB.Text = Controller.GetResourceString("lblHelpOffsetB");
            this.lblHelpOffsetCf.Text = Controller.GetResourceString("lblHelpOffsetCf");
            this.lblHelpOffsetCr.Text = Controller.GetResourceString("lblHelpOffsetCr");
            this.lblHelpOffsetD.Text = Controller.GetResourceString("lblHelpOffsetD");
            this.lblHelpOffsetE.Text = Controller.GetResourceString("lblHelpOffsetE");
            this.lblHelpOffsetL.Text = Controller.GetResourceString("lblHelpOffsetL");
            this.lblHelpOffsetS.Text = Controller.GetResourceString("lblHelpOffsetS");
            this.lblComment.Text = Controller.GetResourceString("lblHelpOffsetComment");
        }

        private void SetButtonImages()
        {
            this.btnOK.Image = Controller.GetResourceBitmap("pConfirm.png");
            this.btnCancel.Image = Controller.GetResourceBitmap("pCancel.png");
            this.btnPrevPage.Image = Controller.GetResourceBitmap("pBack.png");
            this.btnNextPage.Image = Controller.GetResourceBitmap("pNext.png");
            // The three warning icons share one image. They become visible only through InitPage1
            // and the A, E and S handlers.
            this.pctOffsetAWarning.Image = Controller.GetResourceBitmap("0032.png");
            this.pctOffsetEWarning.Image = Controller.GetResourceBitmap("0032.png");
            this.pctOffsetSWarning.Image = Controller.GetResourceBitmap("0032.png");
            this.pctSignalOffsets.Image = Controller.GetResourceBitmap("signal_offsets.png");
        }

        /// <summary>
        /// Hides only the three page panels; the navigation controls are set by ShowPanel and
        /// NumPages.
        /// </summary>
        private void HidePanels()
        {
            this.pnlPage1.Visible = false;
            this.pnlPage2.Visible = false;
            this.pnlPage3.Visible = false;
        }

        /// <summary>
        /// The page panel fills pnlBackground. The designer places the pages elsewhere, so they
        /// only get their real size here. The page buttons and label are hidden when there is only
        /// one page.
        /// </summary>
        private void ShowPanel(Control panel, bool hidePageBrowser)
        {
            // Position 0,0 and pnlBackground's size cover the whole background. This runs on every
            // page change, so the page follows the anchored background after a resize.
            panel.Left = 0;
            panel.Top = 0;
            panel.Width = this.pnlBackground.Width;
            panel.Height = this.pnlBackground.Height;
            panel.Visible = true;
            // The ActivePage setter always passes false, so with NumPages at 3 both buttons and
            // the label are visible on every page.
            this.btnNextPage.Visible = (!hidePageBrowser && this.NumPages > 1);
            this.btnPrevPage.Visible = (!hidePageBrowser && this.NumPages > 1);
            this.lblPage.Visible = (!hidePageBrowser && this.NumPages > 1);
        }

        private int NumPages
        {
            get
            {
                return this.pageCount;
            }
            // With one page or fewer, the navigation is hidden and the label text is left
            // unchanged.
            set
            {
                this.pageCount = value;
                if (this.pageCount <= 1)
                {
                    this.btnPrevPage.Visible = false;
                    this.btnNextPage.Visible = false;
                    this.lblPage.Visible = false;
                    return;
                }
                // Shows page 1 of the new count; the ActivePage setter overwrites this once a page
                // is chosen.
                this.lblPage.Text = string.Format("1 / {0}", this.pageCount);
            }
        }

        private int ActivePage
        {
            get
            {
                return this.page;
            }
            // The value is clamped to 1..pageCount, in that order. Setting the current page again
            // is a no-op, so the page is not rebuilt and edits made on it are not reloaded.
            set
            {
                // For example, with 3 pages a request for 4 becomes 3 and a request for 0 becomes
                // 1.
                value = Math.Max(1, value);
                value = Math.Min(this.pageCount, value);
                if (this.page == value)
                {
                    return;
                }
                this.page = value;
                // All pages are hidden first, so that exactly one is visible. The page is shown
                // before its Init method runs, because Init reads child visibility.
                this.HidePanels();
                switch (this.page)
                {
                    case 1:
                        this.ShowPanel(this.pnlPage1, false);
                        this.InitPage1();
                        break;
                    case 2:
                        this.ShowPanel(this.pnlPage2, false);
                        this.InitPage2();
                        break;
                    case 3:
                        this.ShowPanel(this.pnlPage3, false);
                        this.InitPage3();
                        break;
                }
                // Written only on a real page change, so the label always shows the page that was
                // just built.
                this.lblPage.Text = string.Format("{0} / {1}", this.page, this.pageCount);
            }
        }

        /// <summary>
        /// Getter and setter both copy the outer object, and give Offsets a ShallowCopy of its own
        /// as well. The form never hands out or keeps the very instances the caller passed in or
        /// receives.
        /// </summary>
        public DeviceSettings Settings
        {
            get
            {
                DeviceSettings deviceSettings = this.devSettings.ShallowCopy();
                deviceSettings.Offsets = this.devSettings.Offsets.ShallowCopy();
                return deviceSettings;
            }
            set
            {
                // A null value throws here, since ShallowCopy is called on it without a check.
                // Setting Settings while page 1 is showing does not refill the boxes, because
                // nothing calls InitPage1 until the page is entered again.
                this.devSettings = value.ShallowCopy();
                this.devSettings.Offsets = value.Offsets.ShallowCopy();
            }
        }

        /// <summary>
        /// Only settable from outside. If it is never set, it stays TractorFromSettings, the first
        /// enum value.
        /// </summary>
        public EditingType Type { private get; set; }
        /// <summary>
        /// components owns refreshTimer, so disposing the form also disposes the timer and stops
        /// its ticks.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control and wires each text box's MouseDown and each button's Click to the
        /// handlers above. The offset and name boxes are ReadOnly, so values change only through
        /// those MouseDown handlers. The page panels get small placeholder bounds that ShowPanel
        /// replaces.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlBackground = new System.Windows.Forms.Panel();
            this.pnlPage2 = new System.Windows.Forms.Panel();
            this.btnHeadlandCanSignal = new System.Windows.Forms.Button();
            this.pctSignalOffsets = new System.Windows.Forms.PictureBox();
            this.lblOffHeadland = new System.Windows.Forms.Label();
            this.txtOffHeadlandSignalOffset = new System.Windows.Forms.TextBox();
            this.txtOnHeadlandSignalOffset = new System.Windows.Forms.TextBox();
            this.LblOnHeadland = new System.Windows.Forms.Label();
            this.Label11 = new System.Windows.Forms.Label();
            this.btnHeadlandSignal = new System.Windows.Forms.Button();
            this.pnlPage1 = new System.Windows.Forms.Panel();
            this.txtDeviceName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pctTopview = new System.Windows.Forms.PictureBox();
            this.pnlS = new System.Windows.Forms.Panel();
            this.pctOffsetSWarning = new System.Windows.Forms.PictureBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtS = new System.Windows.Forms.TextBox();
            this.pnlL = new System.Windows.Forms.Panel();
            this.label17 = new System.Windows.Forms.Label();
            this.txtL = new System.Windows.Forms.TextBox();
            this.pnlE = new System.Windows.Forms.Panel();
            this.pctOffsetEWarning = new System.Windows.Forms.PictureBox();
            this.txtE = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.pnlD = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.txtD = new System.Windows.Forms.TextBox();
            this.pctSideview = new System.Windows.Forms.PictureBox();
            this.pnlCr = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.txtCr = new System.Windows.Forms.TextBox();
            this.pnlA = new System.Windows.Forms.Panel();
            this.lblVarHeighOffset = new System.Windows.Forms.Label();
            this.pctOffsetAWarning = new System.Windows.Forms.PictureBox();
            this.txtA = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlCf = new System.Windows.Forms.Panel();
            this.txtCf = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.pnlB = new System.Windows.Forms.Panel();
            this.label14 = new System.Windows.Forms.Label();
            this.txtB = new System.Windows.Forms.TextBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnPrevPage = new System.Windows.Forms.Button();
            this.lblPage = new System.Windows.Forms.Label();
            this.btnNextPage = new System.Windows.Forms.Button();
            this.refreshTimer = new System.Windows.Forms.Timer(this.components);
            this.pnlPage3 = new System.Windows.Forms.Panel();
            this.pctSideview2 = new System.Windows.Forms.PictureBox();
            this.pctTopview2 = new System.Windows.Forms.PictureBox();
            this.lblComment = new System.Windows.Forms.Label();
            this.lblHelpOffsetS = new System.Windows.Forms.Label();
            this.lblHelpOffsetL = new System.Windows.Forms.Label();
            this.lblHelpOffsetE = new System.Windows.Forms.Label();
            this.lblHelpOffsetD = new System.Windows.Forms.Label();
            this.lblHelpOffsetCr = new System.Windows.Forms.Label();
            this.lblHelpOffsetCf = new System.Windows.Forms.Label();
            this.lblHelpOffsetB = new System.Windows.Forms.Label();
            this.lblHelpOffsetA = new System.Windows.Forms.Label();
            this.pnlBackground.SuspendLayout();
            this.pnlPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctSignalOffsets)).BeginInit();
            this.pnlPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctTopview)).BeginInit();
            this.pnlS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctOffsetSWarning)).BeginInit();
            this.pnlL.SuspendLayout();
            this.pnlE.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctOffsetEWarning)).BeginInit();
            this.pnlD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctSideview)).BeginInit();
            this.pnlCr.SuspendLayout();
            this.pnlA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctOffsetAWarning)).BeginInit();
            this.pnlCf.SuspendLayout();
            this.pnlB.SuspendLayout();
            this.pnlPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctSideview2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctTopview2)).BeginInit();
            this.SuspendLayout();
            this.pnlBackground.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.pnlBackground.BackColor = System.Drawing.Color.SeaShell;
            this.pnlBackground.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBackground.Controls.Add(this.pnlPage3);
            this.pnlBackground.Controls.Add(this.pnlPage2);
            this.pnlBackground.Controls.Add(this.pnlPage1);
            this.pnlBackground.Location = new System.Drawing.Point(12, 64);
            this.pnlBackground.Name = "pnlBackground";
            this.pnlBackground.Size = new System.Drawing.Size(726, 420);
            this.pnlBackground.TabIndex = 0;
            this.pnlPage2.Controls.Add(this.btnHeadlandCanSignal);
            this.pnlPage2.Controls.Add(this.pctSignalOffsets);
            this.pnlPage2.Controls.Add(this.lblOffHeadland);
            this.pnlPage2.Controls.Add(this.txtOffHeadlandSignalOffset);
            this.pnlPage2.Controls.Add(this.txtOnHeadlandSignalOffset);
            this.pnlPage2.Controls.Add(this.LblOnHeadland);
            this.pnlPage2.Controls.Add(this.Label11);
            this.pnlPage2.Controls.Add(this.btnHeadlandSignal);
            this.pnlPage2.Location = new System.Drawing.Point(97, 307);
            this.pnlPage2.Name = "pnlPage2";
            this.pnlPage2.Size = new System.Drawing.Size(104, 108);
            this.pnlPage2.TabIndex = 111;
            this.btnHeadlandCanSignal.BackColor = System.Drawing.Color.Maroon;
            this.btnHeadlandCanSignal.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnHeadlandCanSignal.ForeColor = System.Drawing.Color.White;
            this.btnHeadlandCanSignal.Location = new System.Drawing.Point(249, 30);
            this.btnHeadlandCanSignal.Name = "btnHeadlandCanSignal";
            this.btnHeadlandCanSignal.Size = new System.Drawing.Size(48, 48);
            this.btnHeadlandCanSignal.TabIndex = 102;
            this.btnHeadlandCanSignal.UseVisualStyleBackColor = false;
            this.btnHeadlandCanSignal.Click += new System.EventHandler(this.btnHeadlandCanSignal_Click);
            this.pctSignalOffsets.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.pctSignalOffsets.BackColor = System.Drawing.Color.White;
            this.pctSignalOffsets.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pctSignalOffsets.Location = new System.Drawing.Point(-295, 16);
            this.pctSignalOffsets.Name = "pctSignalOffsets";
            this.pctSignalOffsets.Size = new System.Drawing.Size(385, 385);
            this.pctSignalOffsets.TabIndex = 101;
            this.pctSignalOffsets.TabStop = false;
            this.lblOffHeadland.BackColor = System.Drawing.Color.Transparent;
            this.lblOffHeadland.Font = new System.Drawing.Font("Trebuchet MS", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblOffHeadland.ForeColor = System.Drawing.Color.Black;
            this.lblOffHeadland.Location = new System.Drawing.Point(26, 126);
            this.lblOffHeadland.Name = "lblOffHeadland";
            this.lblOffHeadland.Size = new System.Drawing.Size(163, 26);
            this.lblOffHeadland.TabIndex = 100;
            this.lblOffHeadland.Text = "Offset OFF:";
            this.lblOffHeadland.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.txtOffHeadlandSignalOffset.BackColor = System.Drawing.SystemColors.Window;
            this.txtOffHeadlandSignalOffset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOffHeadlandSignalOffset.Font = new System.Drawing.Font("Trebuchet MS", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.txtOffHeadlandSignalOffset.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtOffHeadlandSignalOffset.Location = new System.Drawing.Point(195, 126);
            this.txtOffHeadlandSignalOffset.Name = "txtOffHeadlandSignalOffset";
            this.txtOffHeadlandSignalOffset.ReadOnly = true;
            this.txtOffHeadlandSignalOffset.Size = new System.Drawing.Size(102, 26);
            this.txtOffHeadlandSignalOffset.TabIndex = 99;
            this.txtOffHeadlandSignalOffset.Text = "0,000 m";
            this.txtOffHeadlandSignalOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtOffHeadlandSignalOffset.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtOffHeadlandSignalOffset_MouseDown);
            this.txtOnHeadlandSignalOffset.BackColor = System.Drawing.SystemColors.Window;
            this.txtOnHeadlandSignalOffset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOnHeadlandSignalOffset.Font = new System.Drawing.Font("Trebuchet MS", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.txtOnHeadlandSignalOffset.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtOnHeadlandSignalOffset.Location = new System.Drawing.Point(195, 94);
            this.txtOnHeadlandSignalOffset.Name = "txtOnHeadlandSignalOffset";
            this.txtOnHeadlandSignalOffset.ReadOnly = true;
            this.txtOnHeadlandSignalOffset.Size = new System.Drawing.Size(102, 26);
            this.txtOnHeadlandSignalOffset.TabIndex = 98;
            this.txtOnHeadlandSignalOffset.Text = "0,000 m";
            this.txtOnHeadlandSignalOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtOnHeadlandSignalOffset.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtOnHeadlandSignalOffset_MouseDown);
            this.LblOnHeadland.BackColor = System.Drawing.Color.Transparent;
            this.LblOnHeadland.Font = new System.Drawing.Font("Trebuchet MS", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.LblOnHeadland.ForeColor = System.Drawing.Color.Black;
            this.LblOnHeadland.Location = new System.Drawing.Point(26, 94);
            this.LblOnHeadland.Name = "LblOnHeadland";
            this.LblOnHeadland.Size = new System.Drawing.Size(163, 26);
            this.LblOnHeadland.TabIndex = 66;
            this.LblOnHeadland.Text = "Offset ON:";
            this.LblOnHeadland.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Label11.BackColor = System.Drawing.Color.Transparent;
            this.Label11.Font = new System.Drawing.Font("Trebuchet MS", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.Label11.ForeColor = System.Drawing.Color.Black;
            this.Label11.Location = new System.Drawing.Point(26, 30);
            this.Label11.Name = "Label11";
            this.Label11.Size = new System.Drawing.Size(163, 48);
            this.Label11.TabIndex = 66;
            this.Label11.Text = "Kopakker signaal:";
            this.Label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnHeadlandSignal.BackColor = System.Drawing.Color.Maroon;
            this.btnHeadlandSignal.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnHeadlandSignal.ForeColor = System.Drawing.Color.White;
            this.btnHeadlandSignal.Location = new System.Drawing.Point(195, 31);
            this.btnHeadlandSignal.Name = "btnHeadlandSignal";
            this.btnHeadlandSignal.Size = new System.Drawing.Size(48, 48);
            this.btnHeadlandSignal.TabIndex = 78;
            this.btnHeadlandSignal.UseVisualStyleBackColor = false;
            this.btnHeadlandSignal.Click += new System.EventHandler(this.btnHeadlandSignal_Click);
            this.pnlPage1.Controls.Add(this.txtDeviceName);
            this.pnlPage1.Controls.Add(this.label1);
            this.pnlPage1.Controls.Add(this.pctTopview);
            this.pnlPage1.Controls.Add(this.pnlS);
            this.pnlPage1.Controls.Add(this.pnlL);
            this.pnlPage1.Controls.Add(this.pnlE);
            this.pnlPage1.Controls.Add(this.pnlD);
            this.pnlPage1.Controls.Add(this.pctSideview);
            this.pnlPage1.Controls.Add(this.pnlCr);
            this.pnlPage1.Controls.Add(this.pnlA);
            this.pnlPage1.Controls.Add(this.pnlCf);
            this.pnlPage1.Controls.Add(this.pnlB);
            this.pnlPage1.Location = new System.Drawing.Point(3, 307);
            this.pnlPage1.Name = "pnlPage1";
            this.pnlPage1.Size = new System.Drawing.Size(88, 108);
            this.pnlPage1.TabIndex = 109;
            this.txtDeviceName.BackColor = System.Drawing.SystemColors.Window;
            this.txtDeviceName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDeviceName.Font = new System.Drawing.Font("Trebuchet MS", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.txtDeviceName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDeviceName.Location = new System.Drawing.Point(468, 11);
            this.txtDeviceName.Name = "txtDeviceName";
            this.txtDeviceName.ReadOnly = true;
            this.txtDeviceName.Size = new System.Drawing.Size(222, 26);
            this.txtDeviceName.TabIndex = 97;
            this.txtDeviceName.Text = "device name";
            this.txtDeviceName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtDeviceName_MouseDown);
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Trebuchet MS", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(360, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 26);
            this.label1.TabIndex = 66;
            this.label1.Text = "Name:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.pctTopview.BackColor = System.Drawing.Color.White;
            this.pctTopview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pctTopview.Location = new System.Drawing.Point(104, 11);
            this.pctTopview.Name = "pctTopview";
            this.pctTopview.Size = new System.Drawing.Size(250, 200);
            this.pctTopview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pctTopview.TabIndex = 0;
            this.pctTopview.TabStop = false;
            this.pnlS.Controls.Add(this.pctOffsetSWarning);
            this.pnlS.Controls.Add(this.label18);
            this.pnlS.Controls.Add(this.txtS);
            this.pnlS.Location = new System.Drawing.Point(424, 352);
            this.pnlS.Name = "pnlS";
            this.pnlS.Size = new System.Drawing.Size(181, 36);
            this.pnlS.TabIndex = 106;
            this.pctOffsetSWarning.Location = new System.Drawing.Point(143, 2);
            this.pctOffsetSWarning.Name = "pctOffsetSWarning";
            this.pctOffsetSWarning.Size = new System.Drawing.Size(32, 32);
            this.pctOffsetSWarning.TabIndex = 99;
            this.pctOffsetSWarning.TabStop = false;
            this.pctOffsetSWarning.Visible = false;
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Font = new System.Drawing.Font("Trebuchet MS", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label18.ForeColor = System.Drawing.Color.Black;
            this.label18.Location = new System.Drawing.Point(6, 5);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(38, 26);
            this.label18.TabIndex = 66;
            this.label18.Text = "S:";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.txtS.BackColor = System.Drawing.SystemColors.Window;
            this.txtS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtS.Font = new System.Drawing.Font("Trebuchet MS", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.txtS.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtS.Location = new System.Drawing.Point(44, 5);
            this.txtS.Name = "txtS";
            this.txtS.ReadOnly = true;
            this.txtS.Size = new System.Drawing.Size(94, 26);
            this.txtS.TabIndex = 98;
            this.txtS.Text = "0,000 m";
            this.txtS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtS.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtS_MouseDown);
            this.pnlL.Controls.Add(this.label17);
            this.pnlL.Controls.Add(this.txtL);
            this.pnlL.Location = new System.Drawing.Point(424, 308);
            this.pnlL.Name = "pnlL";
            this.pnlL.Size = new System.Drawing.Size(146, 36);
            this.pnlL.TabIndex = 105;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Font = new System.Drawing.Font("Trebuchet MS", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label17.ForeColor = System.Drawing.Color.Black;
            this.label17.Location = new System.Drawing.Point(6, 5);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(38, 26);
            this.label17.TabIndex = 66;
            this.label17.Text = "L:";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.txtL.BackColor = System.Drawing.SystemColors.Window;
            this.txtL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtL.Font = new System.Drawing.Font("Trebuchet MS", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.txtL.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtL.Location = new System.Drawing.Point(44, 5);
            this.txtL.Name = "txtL";
            this.txtL.ReadOnly = true;
            this.txtL.Size = new System.Drawing.Size(94, 26);
            this.txtL.TabIndex = 98;
            this.txtL.Text = "0,000 m";
            this.txtL.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtL.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtL_MouseDown);
            this.pnlE.Controls.Add(this.pctOffsetEWarning);
            this.pnlE.Controls.Add(this.txtE);
            this.pnlE.Controls.Add(this.label9);
            this.pnlE.Location = new System.Drawing.Point(424, 264);
            this.pnlE.Name = "pnlE";
            this.pnlE.Size = new System.Drawing.Size(178, 36);
            this.pnlE.TabIndex = 104;
            this.pctOffsetEWarning.Location = new System.Drawing.Point(143, 2);
            this.pctOffsetEWarning.Name = "pctOffsetEWarning";
            this.pctOffsetEWarning.Size = new System.Drawing.Size(32, 32);
            this.pctOffsetEWarning.TabIndex = 99;
            this.pctOffsetEWarning.TabStop = false;
            this.pctOffsetEWarning.Visible = false;
            this.txtE.BackColor = System.Drawing.SystemColors.Window;
            this.txtE.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtE.Font = new System.Drawing.Font("Trebuchet MS", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.txtE.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtE.Location = new System.Drawing.Point(44, 5);
            this.txtE.Name = "txtE";
            this.txtE.ReadOnly = true;
            this.txtE.Size = new System.Drawing.Size(94, 26);
            this.txtE.TabIndex = 98;
            this.txtE.Text = "0,000 m";
            this.txtE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtE.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtE_MouseDown);
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Trebuchet MS", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(6, 5);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(38, 26);
            this.label9.TabIndex = 66;
            this.label9.Text = "E:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.pnlD.Controls.Add(this.label8);
            this.pnlD.Controls.Add(this.txtD);
            this.pnlD.Location = new System.Drawing.Point(424, 220);
            this.pnlD.Name = "pnlD";
            this.pnlD.Size = new System.Drawing.Size(146, 36);
            this.pnlD.TabIndex = 103;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Trebuchet MS", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(6, 5);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(38, 26);
            this.label8.TabIndex = 66;
            this.label8.Text = "D:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.txtD.BackColor = System.Drawing.SystemColors.Window;
            this.txtD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtD.Font = new System.Drawing.Font("Trebuchet MS", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.txtD.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtD.Location = new System.Drawing.Point(44, 5);
            this.txtD.Name = "txtD";
            this.txtD.ReadOnly = true;
            this.txtD.Size = new System.Drawing.Size(94, 26);
            this.txtD.TabIndex = 97;
            this.txtD.Text = "0,000 m";
            this.txtD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtD.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtD_MouseDown);
            this.pctSideview.BackColor = System.Drawing.Color.White;
            this.pctSideview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pctSideview.Location = new System.Drawing.Point(104, 217);
            this.pctSideview.Name = "pctSideview";
            this.pctSideview.Size = new System.Drawing.Size(250, 167);
            this.pctSideview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pctSideview.TabIndex = 0;
            this.pctSideview.TabStop = false;
            this.pnlCr.Controls.Add(this.label15);
            this.pnlCr.Controls.Add(this.txtCr);
            this.pnlCr.Location = new System.Drawing.Point(424, 176);
            this.pnlCr.Name = "pnlCr";
            this.pnlCr.Size = new System.Drawing.Size(146, 36);
            this.pnlCr.TabIndex = 102;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Font = new System.Drawing.Font("Trebuchet MS", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Location = new System.Drawing.Point(6, 5);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(38, 26);
            this.label15.TabIndex = 66;
            this.label15.Text = "Cr:";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.txtCr.BackColor = System.Drawing.SystemColors.Window;
            this.txtCr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCr.Font = new System.Drawing.Font("Trebuchet MS", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.txtCr.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtCr.Location = new System.Drawing.Point(44, 5);
            this.txtCr.Name = "txtCr";
            this.txtCr.ReadOnly = true;
            this.txtCr.Size = new System.Drawing.Size(94, 26);
            this.txtCr.TabIndex = 97;
            this.txtCr.Text = "0,000 m";
            this.txtCr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCr.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtCr_MouseDown);
            this.pnlA.Controls.Add(this.lblVarHeighOffset);
            this.pnlA.Controls.Add(this.pctOffsetAWarning);
            this.pnlA.Controls.Add(this.txtA);
            this.pnlA.Controls.Add(this.label2);
            this.pnlA.Location = new System.Drawing.Point(424, 44);
            this.pnlA.Name = "pnlA";
            this.pnlA.Size = new System.Drawing.Size(266, 36);
            this.pnlA.TabIndex = 99;
            this.lblVarHeighOffset.BackColor = System.Drawing.Color.Transparent;
            this.lblVarHeighOffset.Font = new System.Drawing.Font("Trebuchet MS", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblVarHeighOffset.ForeColor = System.Drawing.Color.Black;
            this.lblVarHeighOffset.Location = new System.Drawing.Point(181, 5);
            this.lblVarHeighOffset.Name = "lblVarHeighOffset";
            this.lblVarHeighOffset.Size = new System.Drawing.Size(82, 26);
            this.lblVarHeighOffset.TabIndex = 100;
            this.lblVarHeighOffset.Text = "+0.000 m";
            this.lblVarHeighOffset.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.pctOffsetAWarning.Location = new System.Drawing.Point(143, 2);
            this.pctOffsetAWarning.Name = "pctOffsetAWarning";
            this.pctOffsetAWarning.Size = new System.Drawing.Size(32, 32);
            this.pctOffsetAWarning.TabIndex = 99;
            this.pctOffsetAWarning.TabStop = false;
            this.pctOffsetAWarning.Visible = false;
            this.txtA.BackColor = System.Drawing.SystemColors.Window;
            this.txtA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtA.Font = new System.Drawing.Font("Trebuchet MS", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.txtA.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtA.Location = new System.Drawing.Point(44, 5);
            this.txtA.Name = "txtA";
            this.txtA.ReadOnly = true;
            this.txtA.Size = new System.Drawing.Size(94, 26);
            this.txtA.TabIndex = 97;
            this.txtA.Text = "0,000 m";
            this.txtA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtA.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtA_MouseDown);
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Trebuchet MS", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(6, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 26);
            this.label2.TabIndex = 66;
            this.label2.Text = "A:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.pnlCf.Controls.Add(this.txtCf);
            this.pnlCf.Controls.Add(this.label7);
            this.pnlCf.Location = new System.Drawing.Point(424, 132);
            this.pnlCf.Name = "pnlCf";
            this.pnlCf.Size = new System.Drawing.Size(146, 36);
            this.pnlCf.TabIndex = 101;
            this.txtCf.BackColor = System.Drawing.SystemColors.Window;
            this.txtCf.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCf.Font = new System.Drawing.Font("Trebuchet MS", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.txtCf.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtCf.Location = new System.Drawing.Point(44, 5);
            this.txtCf.Name = "txtCf";
            this.txtCf.ReadOnly = true;
            this.txtCf.Size = new System.Drawing.Size(94, 26);
            this.txtCf.TabIndex = 97;
            this.txtCf.Text = "0,000 m";
            this.txtCf.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCf.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtCf_MouseDown);
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Trebuchet MS", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(6, 5);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(38, 26);
            this.label7.TabIndex = 66;
            this.label7.Text = "Cf:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.pnlB.Controls.Add(this.label14);
            this.pnlB.Controls.Add(this.txtB);
            this.pnlB.Location = new System.Drawing.Point(424, 88);
            this.pnlB.Name = "pnlB";
            this.pnlB.Size = new System.Drawing.Size(146, 36);
            this.pnlB.TabIndex = 100;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Font = new System.Drawing.Font("Trebuchet MS", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(6, 5);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(38, 26);
            this.label14.TabIndex = 66;
            this.label14.Text = "B:";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.txtB.BackColor = System.Drawing.SystemColors.Window;
            this.txtB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtB.Font = new System.Drawing.Font("Trebuchet MS", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.txtB.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtB.Location = new System.Drawing.Point(44, 5);
            this.txtB.Name = "txtB";
            this.txtB.ReadOnly = true;
            this.txtB.Size = new System.Drawing.Size(94, 26);
            this.txtB.TabIndex = 98;
            this.txtB.Text = "0,000 m";
            this.txtB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtB.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtB_MouseDown);
            this.lblTitle.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.lblTitle.AutoEllipsis = true;
            this.lblTitle.BackColor = System.Drawing.Color.Moccasin;
            this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 14.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblTitle.ForeColor = System.Drawing.Color.Black;
            this.lblTitle.Location = new System.Drawing.Point(12, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(726, 52);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "Title";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.btnCancel.BackColor = System.Drawing.Color.Maroon;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(12, 489);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(48, 48);
            this.btnCancel.TabIndex = 82;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnOK.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnOK.BackColor = System.Drawing.Color.Maroon;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(690, 490);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(48, 48);
            this.btnOK.TabIndex = 83;
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnPrevPage.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnPrevPage.BackColor = System.Drawing.Color.Maroon;
            this.btnPrevPage.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnPrevPage.ForeColor = System.Drawing.Color.White;
            this.btnPrevPage.Location = new System.Drawing.Point(279, 490);
            this.btnPrevPage.Name = "btnPrevPage";
            this.btnPrevPage.Size = new System.Drawing.Size(48, 48);
            this.btnPrevPage.TabIndex = 82;
            this.btnPrevPage.UseVisualStyleBackColor = false;
            this.btnPrevPage.Click += new System.EventHandler(this.btnPrevPage_Click);
            this.lblPage.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblPage.BackColor = System.Drawing.Color.Transparent;
            this.lblPage.Font = new System.Drawing.Font("Trebuchet MS", 14.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblPage.ForeColor = System.Drawing.Color.Black;
            this.lblPage.Location = new System.Drawing.Point(333, 490);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new System.Drawing.Size(85, 48);
            this.lblPage.TabIndex = 1;
            this.lblPage.Text = "1 / 3";
            this.lblPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnNextPage.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnNextPage.BackColor = System.Drawing.Color.Maroon;
            this.btnNextPage.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnNextPage.ForeColor = System.Drawing.Color.White;
            this.btnNextPage.Location = new System.Drawing.Point(424, 490);
            this.btnNextPage.Name = "btnNextPage";
            this.btnNextPage.Size = new System.Drawing.Size(48, 48);
            this.btnNextPage.TabIndex = 82;
            this.btnNextPage.UseVisualStyleBackColor = false;
            this.btnNextPage.Click += new System.EventHandler(this.btnNextPage_Click);
            this.refreshTimer.Tick += new System.EventHandler(this.refreshTimer_Tick);
            this.pnlPage3.Controls.Add(this.pctSideview2);
            this.pnlPage3.Controls.Add(this.pctTopview2);
            this.pnlPage3.Controls.Add(this.lblComment);
            this.pnlPage3.Controls.Add(this.lblHelpOffsetS);
            this.pnlPage3.Controls.Add(this.lblHelpOffsetL);
            this.pnlPage3.Controls.Add(this.lblHelpOffsetE);
            this.pnlPage3.Controls.Add(this.lblHelpOffsetD);
            this.pnlPage3.Controls.Add(this.lblHelpOffsetCr);
            this.pnlPage3.Controls.Add(this.lblHelpOffsetCf);
            this.pnlPage3.Controls.Add(this.lblHelpOffsetB);
            this.pnlPage3.Controls.Add(this.lblHelpOffsetA);
            this.pnlPage3.Location = new System.Drawing.Point(207, 307);
            this.pnlPage3.Name = "pnlPage3";
            this.pnlPage3.Size = new System.Drawing.Size(86, 108);
            this.pnlPage3.TabIndex = 110;
            this.pctSideview2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pctSideview2.BackColor = System.Drawing.Color.White;
            this.pctSideview2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pctSideview2.Location = new System.Drawing.Point(59, 12);
            this.pctSideview2.Name = "pctSideview2";
            this.pctSideview2.Size = new System.Drawing.Size(300, 200);
            this.pctSideview2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pctSideview2.TabIndex = 78;
            this.pctSideview2.TabStop = false;
            this.pctTopview2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pctTopview2.BackColor = System.Drawing.Color.White;
            this.pctTopview2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pctTopview2.Location = new System.Drawing.Point(-240, 12);
            this.pctTopview2.Name = "pctTopview2";
            this.pctTopview2.Size = new System.Drawing.Size(250, 200);
            this.pctTopview2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pctTopview2.TabIndex = 79;
            this.pctTopview2.TabStop = false;
            this.lblComment.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.lblComment.AutoEllipsis = true;
            this.lblComment.BackColor = System.Drawing.Color.Transparent;
            this.lblComment.Font = new System.Drawing.Font("Trebuchet MS", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblComment.ForeColor = System.Drawing.Color.Black;
            this.lblComment.Location = new System.Drawing.Point(12, 80);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(61, 18);
            this.lblComment.TabIndex = 74;
            this.lblComment.Text = "Comment";
            this.lblComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblHelpOffsetS.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.lblHelpOffsetS.AutoEllipsis = true;
            this.lblHelpOffsetS.BackColor = System.Drawing.Color.Transparent;
            this.lblHelpOffsetS.Font = new System.Drawing.Font("Trebuchet MS", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblHelpOffsetS.ForeColor = System.Drawing.Color.Black;
            this.lblHelpOffsetS.Location = new System.Drawing.Point(12, 358);
            this.lblHelpOffsetS.Name = "lblHelpOffsetS";
            this.lblHelpOffsetS.Size = new System.Drawing.Size(61, 18);
            this.lblHelpOffsetS.TabIndex = 77;
            this.lblHelpOffsetS.Text = "S:";
            this.lblHelpOffsetS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblHelpOffsetL.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.lblHelpOffsetL.AutoEllipsis = true;
            this.lblHelpOffsetL.BackColor = System.Drawing.Color.Transparent;
            this.lblHelpOffsetL.Font = new System.Drawing.Font("Trebuchet MS", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblHelpOffsetL.ForeColor = System.Drawing.Color.Black;
            this.lblHelpOffsetL.Location = new System.Drawing.Point(12, 338);
            this.lblHelpOffsetL.Name = "lblHelpOffsetL";
            this.lblHelpOffsetL.Size = new System.Drawing.Size(61, 18);
            this.lblHelpOffsetL.TabIndex = 76;
            this.lblHelpOffsetL.Text = "L:";
            this.lblHelpOffsetL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblHelpOffsetE.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.lblHelpOffsetE.AutoEllipsis = true;
            this.lblHelpOffsetE.BackColor = System.Drawing.Color.Transparent;
            this.lblHelpOffsetE.Font = new System.Drawing.Font("Trebuchet MS", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblHelpOffsetE.ForeColor = System.Drawing.Color.Black;
            this.lblHelpOffsetE.Location = new System.Drawing.Point(12, 318);
            this.lblHelpOffsetE.Name = "lblHelpOffsetE";
            this.lblHelpOffsetE.Size = new System.Drawing.Size(61, 18);
            this.lblHelpOffsetE.TabIndex = 75;
            this.lblHelpOffsetE.Text = "E:";
            this.lblHelpOffsetE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblHelpOffsetD.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.lblHelpOffsetD.AutoEllipsis = true;
            this.lblHelpOffsetD.BackColor = System.Drawing.Color.Transparent;
            this.lblHelpOffsetD.Font = new System.Drawing.Font("Trebuchet MS", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblHelpOffsetD.ForeColor = System.Drawing.Color.Black;
            this.lblHelpOffsetD.Location = new System.Drawing.Point(12, 298);
            this.lblHelpOffsetD.Name = "lblHelpOffsetD";
            this.lblHelpOffsetD.Size = new System.Drawing.Size(61, 18);
            this.lblHelpOffsetD.TabIndex = 69;
            this.lblHelpOffsetD.Text = "D:";
            this.lblHelpOffsetD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblHelpOffsetCr.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.lblHelpOffsetCr.AutoEllipsis = true;
            this.lblHelpOffsetCr.BackColor = System.Drawing.Color.Transparent;
            this.lblHelpOffsetCr.Font = new System.Drawing.Font("Trebuchet MS", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblHelpOffsetCr.ForeColor = System.Drawing.Color.Black;
            this.lblHelpOffsetCr.Location = new System.Drawing.Point(12, 278);
            this.lblHelpOffsetCr.Name = "lblHelpOffsetCr";
            this.lblHelpOffsetCr.Size = new System.Drawing.Size(61, 18);
            this.lblHelpOffsetCr.TabIndex = 71;
            this.lblHelpOffsetCr.Text = "Cr:";
            this.lblHelpOffsetCr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblHelpOffsetCf.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.lblHelpOffsetCf.AutoEllipsis = true;
            this.lblHelpOffsetCf.BackColor = System.Drawing.Color.Transparent;
            this.lblHelpOffsetCf.Font = new System.Drawing.Font("Trebuchet MS", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblHelpOffsetCf.ForeColor = System.Drawing.Color.Black;
            this.lblHelpOffsetCf.Location = new System.Drawing.Point(12, 258);
            this.lblHelpOffsetCf.Name = "lblHelpOffsetCf";
            this.lblHelpOffsetCf.Size = new System.Drawing.Size(61, 18);
            this.lblHelpOffsetCf.TabIndex = 73;
            this.lblHelpOffsetCf.Text = "Cf:";
            this.lblHelpOffsetCf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblHelpOffsetB.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.lblHelpOffsetB.AutoEllipsis = true;
            this.lblHelpOffsetB.BackColor = System.Drawing.Color.Transparent;
            this.lblHelpOffsetB.Font = new System.Drawing.Font("Trebuchet MS", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblHelpOffsetB.ForeColor = System.Drawing.Color.Black;
            this.lblHelpOffsetB.Location = new System.Drawing.Point(12, 238);
            this.lblHelpOffsetB.Name = "lblHelpOffsetB";
            this.lblHelpOffsetB.Size = new System.Drawing.Size(61, 18);
            this.lblHelpOffsetB.TabIndex = 72;
            this.lblHelpOffsetB.Text = "B:";
            this.lblHelpOffsetB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblHelpOffsetA.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.lblHelpOffsetA.AutoEllipsis = true;
            this.lblHelpOffsetA.BackColor = System.Drawing.Color.Transparent;
            this.lblHelpOffsetA.Font = new System.Drawing.Font("Trebuchet MS", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblHelpOffsetA.ForeColor = System.Drawing.Color.Black;
            this.lblHelpOffsetA.Location = new System.Drawing.Point(12, 218);
            this.lblHelpOffsetA.Name = "lblHelpOffsetA";
            this.lblHelpOffsetA.Size = new System.Drawing.Size(61, 18);
            this.lblHelpOffsetA.TabIndex = 70;
            this.lblHelpOffsetA.Text = "A:";
            this.lblHelpOffsetA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Orange;
            base.ClientSize = new System.Drawing.Size(750, 550);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.pnlBackground);
            base.Controls.Add(this.lblPage);
            base.Controls.Add(this.lblTitle);
            base.Controls.Add(this.btnNextPage);
            base.Controls.Add(this.btnPrevPage);
            base.Controls.Add(this.btnCancel);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            base.Name = "wizDeviceOffsets";
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "wizTuning";
            base.Load += new System.EventHandler(this.wizDeviceOffsets_Load);
            this.pnlBackground.ResumeLayout(false);
            this.pnlPage2.ResumeLayout(false);
            this.pnlPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctSignalOffsets)).EndInit();
            this.pnlPage1.ResumeLayout(false);
            this.pnlPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctTopview)).EndInit();
            this.pnlS.ResumeLayout(false);
            this.pnlS.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctOffsetSWarning)).EndInit();
            this.pnlL.ResumeLayout(false);
            this.pnlL.PerformLayout();
            this.pnlE.ResumeLayout(false);
            this.pnlE.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctOffsetEWarning)).EndInit();
            this.pnlD.ResumeLayout(false);
            this.pnlD.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctSideview)).EndInit();
            this.pnlCr.ResumeLayout(false);
            this.pnlCr.PerformLayout();
            this.pnlA.ResumeLayout(false);
            this.pnlA.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctOffsetAWarning)).EndInit();
            this.pnlCf.ResumeLayout(false);
            this.pnlCf.PerformLayout();
            this.pnlB.ResumeLayout(false);
            this.pnlB.PerformLayout();
            this.pnlPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctSideview2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctTopview2)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The same minimum name length of 2 is written as a literal in txtDeviceName_MouseDown.
        /// </summary>
        private const int MINIMUM_NAME_LENGTH = 2;
        
        /// <summary>
        /// Current page, 0 until Load sets it to 1. The ActivePage setter is its only writer.
        /// </summary>
        private int page;
        
        /// <summary>
        /// Page count, set to 3 by Load; the ActivePage setter clamps against it.
        /// </summary>
        private int pageCount;
        
        /// <summary>
        /// The form's own working copy. All page handlers edit it directly, and the Settings getter
        /// hands out copies of it.
        /// </summary>
        private DeviceSettings devSettings;
        
        /// <summary>
        /// Set by the constructor. It supplies value formatting, numeric and keyboard input, the
        /// theme, the display mode and the machine state that this form reads and writes.
        /// </summary>
        private readonly Controller appController;

        /// <summary>
        /// Parent of the three page panels; ShowPanel sizes each page to it.
        /// </summary>
        private Panel pnlBackground;

        private Label lblTitle;
        /// <summary>
        /// OK and Cancel close the dialog through the DialogResult set in InitializeComponent;
        /// their Click handlers run first.
        /// </summary>
        internal Button btnOK;
        internal Button btnPrevPage;
        private Label lblPage;
        internal Button btnNextPage;
        internal Button btnCancel;

        private Panel pnlPage1;
        private TextBox txtDeviceName;
        internal Label lblOffHeadland;
        private TextBox txtOffHeadlandSignalOffset;
        internal Label LblOnHeadland;
        internal Button btnHeadlandSignal;
        private TextBox txtOnHeadlandSignalOffset;
        /// <summary>
        /// Its text comes from SetLabelCulture with a colon appended.
        /// </summary>
        internal Label Label11;
        private Panel pnlS;
        private PictureBox pctOffsetSWarning;
        internal Label label18;
        private TextBox txtS;
        private Panel pnlL;
        internal Label label17;
        private TextBox txtL;
        private Panel pnlE;
        private PictureBox pctOffsetEWarning;
        private TextBox txtE;
        internal Label label9;
        private Panel pnlD;
        internal Label label8;
        private TextBox txtD;
        private Panel pnlCr;
        internal Label label15;
        private TextBox txtCr;
        private Panel pnlCf;
        private TextBox txtCf;
        internal Label label7;
        private Panel pnlB;
        internal Label label14;
        private TextBox txtB;
        private Panel pnlA;
        private PictureBox pctOffsetAWarning;
        private TextBox txtA;
        internal Label label2;
        private PictureBox pctSideview;
        private PictureBox pctTopview;

        private Panel pnlPage3;
        private PictureBox pctSideview2;
        private PictureBox pctTopview2;
        internal Label lblComment;
        internal Label lblHelpOffsetS;
        internal Label lblHelpOffsetL;
        internal Label lblHelpOffsetE;
        internal Label lblHelpOffsetD;
        internal Label lblHelpOffsetCr;
        internal Label lblHelpOffsetCf;
        internal Label lblHelpOffsetB;
        internal Label lblHelpOffsetA;
        internal Label label1;

        private Panel pnlPage2;
        /// <summary>
        /// Made visible only for an Ibus machine controller and written by UpdatePage1 on each
        /// timer tick while page 1 is showing.
        /// </summary>
        internal Label lblVarHeighOffset;
        private Timer refreshTimer;
        private PictureBox pctSignalOffsets;
        internal Button btnHeadlandCanSignal;

        /// <summary>
        /// Owns refreshTimer and is released in Dispose.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// The two Implement values trigger the D check in btnOK_Click. The two Tractor values
        /// decide which rows and help lines a tractor shows.
        /// </summary>
        public enum EditingType
        {
            /// <summary>
            /// Among the editing types, only this one shows rows A, D and E for tractors on page 1
            /// and draws their help lines in black on page 3.
            /// </summary>
            TractorFromSettings,
            TractorFromDevices,
            ImplementFromSettings,
            ImplementFromDevices
        }
    }
}
