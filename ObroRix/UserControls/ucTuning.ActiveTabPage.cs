/*
 * Handles part of the tuning control's UI: stepping an implement offset, drawing five-LED strips
 * for a parameter set and for line-acquisition attenuation, opening tuning dialogs for the front
 * and rear dual-axle PID settings, toggling twin-link and speed-limit options, and switching
 * between three tab pages. The ActiveTabPage setter does most of the work. It clears the tuning
 * flags, picks one panel from the tab number and the tractorGuidance or implementGuidance field,
 * and initializes and sizes that panel. It then resizes the whole control and moves it to the
 * bottom of the screen area. The check-box handlers first update the check-box icon, then return
 * early when the stored value already matches.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Mivatix.Common;
using Mivatix.Nav;
using ObroRix.Forms;
using ObroRix.Wizards;

namespace ObroRix.UserControls {
    public partial class ucTuning : UserControl {
        /// <summary>
        /// Each click moves offset D by 0.005, and the label is rebuilt from the stored value after
        /// every step. For example, 0.100 followed by two clicks here gives 0.090.
        /// </summary>
        private void button14_Click(object sender, EventArgs e) {
            appController.OrSettings.ActiveMachine.Implement.Offsets.D -= 0.005f;
            lblRearCenterOffset.Text = appController.DisplayNumericValue(appController.OrSettings.ActiveMachine.Implement.Offsets.D, LengthUnit.Meter, LengthUnit.Inch, 3);
        }

        /// <summary>
        /// This mirrors the decrement handler, so one click here and one there bring D back to
        /// where it started.
        /// </summary>
        private void button16_Click(object sender, EventArgs e) {
            appController.OrSettings.ActiveMachine.Implement.Offsets.D += 0.005f;
            lblRearCenterOffset.Text = appController.DisplayNumericValue(appController.OrSettings.ActiveMachine.Implement.Offsets.D, LengthUnit.Meter, LengthUnit.Inch, 3);
        }

        /// <summary>
        /// Draws five LEDs 16 pixels apart (x = 0, 16, 32, 48, 64) at y = 8. Only the LED whose
        /// 1-based index equals prmSetNumber is lime, so a prmSetNumber outside 1..5 leaves all
        /// five dark green.
        /// </summary>
        private void lblDualAxlePrmSet_Paint(object sender, PaintEventArgs e) {
            for (int n = 1; n <= 5; n++) {
                float x = (n - 1) * 16;
                Brush b = n == prmSetNumber ? Brushes.Lime : Brushes.DarkGreen;
                e.Graphics.FillRectangle(b, x, 8, LED_W, LED_H);
            }
        }

        /// <summary>
        /// The wizard receives the front-axle PID object itself. The gain label is refreshed only
        /// on OK, and a cancel leaves its text unchanged. Gain_Amplifier is shown as a whole
        /// percentage, so 0.35 displays as 35%.
        /// </summary>
        private void lblDualAxleFrontPrmSet_Click(object sender, EventArgs e) {
            wizTuning w = new wizTuning(appController, dxs.frontAxlePid);
            DialogResult r = w.ShowDialog();
            if (r == DialogResult.OK) {
                lblDualAxleFrontGain.Text = appController.DisplayNumericValue(dxs.frontAxlePid.Gain_Amplifier * 100, "%", 0);
            }
        }

        /// <summary>
        /// Same flow as the front axle, but it acts on rearAxlePid and the rear gain label.
        /// </summary>
        private void lblDualAxleRearPrmSet_Click(object sender, EventArgs e) {
            wizTuning w = new wizTuning(appController, dxs.rearAxlePid);
            DialogResult r = w.ShowDialog();
            if (r == DialogResult.OK) {
                lblDualAxleRearGain.Text = appController.DisplayNumericValue(dxs.rearAxlePid.Gain_Amplifier * 100, "%", 0);
            }
        }

        /// <summary>
        /// The dialog starts from the stored attenuation and uses the active theme.
        /// </summary>
        private void lblDualAxleLineAcquisition_Click(object sender, EventArgs e) {
            frmLineAttentuation frm = new frmLineAttentuation {
                Theme = appController.ActiveTheme,
                LineAttentuation = appController.OrSettings.ActiveMachine.Steer.lineAcquistionCfg.Attenuation
            };
            frm.ShowDialog(ParentForm);

            // The dialog result is not checked, so whatever LineAttentuation holds when the dialog
            // closes is written back. Invalidate then repaints the LED strip through its Paint
            // handler.
            appController.OrSettings.ActiveMachine.Steer.lineAcquistionCfg.Attenuation = frm.LineAttentuation;
            lblDualAxleLineAcquisition.Invalidate();
        }

        /// <summary>
        /// The lit LED is Attenuation + 1, so attenuation 0 lights the first LED and attenuation 4
        /// lights the fifth. Values outside 0..4 light none.
        /// </summary>
        private void lblDualAxleLineAcquisition_Paint(object sender, PaintEventArgs e) {
            for (int n = 1; n <= 5; n++) {
                float x = (n - 1) * 16;
                Brush b;
                bool isActive = n == appController.OrSettings.ActiveMachine.Steer.lineAcquistionCfg.Attenuation + 1;
                // The first LED uses a red/maroon pair instead of lime/dark green, so the zero
                // setting stands out from the others.
                if (n == 1) {
                    b = isActive ? Brushes.Red : Brushes.Maroon;
                }
                else {
                    b = isActive ? Brushes.Lime : Brushes.DarkGreen;
                }

                e.Graphics.FillRectangle(b, x, 8, LED_W, LED_H);
            }
        }

        /// <summary>
        /// The icon is updated before the early return, so it always follows the check state. When
        /// the box is set to the value already in settings, nothing more happens. Otherwise the new
        /// state goes to both the machine settings and navigation.
        /// </summary>
        private void chkTwinLinkEnable_CheckedChanged(object sender, EventArgs e) {
            chkTwinLinkEnable.Image = chkTwinLinkEnable.Checked ? Controller.GetResourceBitmap("preferences.png") : null;
            if (appController.OrSettings.ActiveMachine.AutoEnableTwin == chkTwinLinkEnable.Checked) return;
            appController.OrSettings.ActiveMachine.AutoEnableTwin = chkTwinLinkEnable.Checked;
            appController.OrNavigation.AutoEnableTwin = chkTwinLinkEnable.Checked;
        }

        /// <summary>
        /// Same pattern as the enable box, applied to AutoDisableTwin.
        /// </summary>
        private void chkTwinLinkDisable_CheckedChanged(object sender, EventArgs e) {
            chkTwinLinkDisable.Image = chkTwinLinkDisable.Checked ? Controller.GetResourceBitmap("preferences.png") : null;
            if (appController.OrSettings.ActiveMachine.AutoDisableTwin == chkTwinLinkDisable.Checked) return;
            appController.OrSettings.ActiveMachine.AutoDisableTwin = chkTwinLinkDisable.Checked;
            appController.OrNavigation.AutoDisableTwin = chkTwinLinkDisable.Checked;
        }

        /// <summary>
        /// Unlike the twin-link boxes, this writes only to OrNavigation, not to the machine
        /// settings. The early return compares against the navigation value.
        /// </summary>
        private void chkDisableSpeedLimitation_CheckedChanged(object sender, EventArgs e) {
            chkDisableSpeedLimitation.Image = chkDisableSpeedLimitation.Checked ? Controller.GetResourceBitmap("preferences.png") : null;
            if (appController.OrNavigation.DisableSpeedLimitation == chkDisableSpeedLimitation.Checked) return;
            appController.OrNavigation.DisableSpeedLimitation = chkDisableSpeedLimitation.Checked;
            // The warning appears only when the limitation is switched off, not when it is
            // restored.
            if (appController.OrNavigation.DisableSpeedLimitation) {
                appController.ShowMessageBox("msgSafetyRisk", "msgSettingNotStored", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The button highlighting maps 1 to btnTractor, 2 to btnImplement and 3 to btnOptions.
        /// </summary>
        private int ActiveTabPage {
            get {
                return activeTabPage;
            }
            set {
                // Setting the same tab again returns here, so its panel is not initialized a
                // second time.
                if (value == activeTabPage) return;
                activeTabPage = value;
                appController.OrDebug.Write($"UI - tuning tab {activeTabPage}");
                // The selected button gets Moccasin with black text, and the others get DimGray
                // with white text.
                btnTractor.BackColor = ActiveTabPage == 1 ? Color.FromName("Moccasin") : Color.FromName("DimGray");
                btnImplement.BackColor = ActiveTabPage == 2 ? Color.FromName("Moccasin") : Color.FromName("DimGray");
                btnOptions.BackColor = ActiveTabPage == 3 ? Color.FromName("Moccasin") : Color.FromName("DimGray");
                btnTractor.ForeColor = ActiveTabPage == 1 ? Color.Black : Color.White;
                btnImplement.ForeColor = ActiveTabPage == 2 ? Color.Black : Color.White;
                btnOptions.ForeColor = ActiveTabPage == 3 ? Color.Black : Color.White;

                // All flags are cleared first, so at most one is set afterwards. The hydraulic
                // plough, onland plough and options pages set none.
                flgDiskTuning = false;
                flgTrackTuning = false;
                flgTractorTuning = false;
                flgSideShiftTuning = false;
                flgIsoBusTuning = false;
                flgDualAxleTuning = false;

                // Each block below shows exactly one panel and hides the rest. If the tab and
                // guidance type match no block, the panels keep their previous visibility and
                // pnlTab keeps its old height.
                if (activeTabPage == 1 && tractorGuidance == GuidanceType.WheelSteering) {
                    flgTractorTuning = true;
                    pnlTuningWheel_Init();
                    // The panel fills pnlTab's width, and pnlTab takes the panel's height as read
                    // after its Init call.
                    pnlTuningWheel.Top = 0;
                    pnlTuningWheel.Left = 0;
                    pnlTuningWheel.Width = pnlTab.Width;
                    pnlTab.Height = pnlTuningWheel.Height;
                    pnlTuningWheel.Visible = true;
                    pnlTuningSideShift.Visible = false;
                    pnlTuningPloeg.Visible = false;
                    pnlTuningOnlandPlough.Visible = false;
                    pnlTuningTrack.Visible = false;
                    pnlTuningDisk.Visible = false;
                    pnlTuningDualAxle.Visible = false;
                    pnlOptions.Visible = false;
                }

                if (activeTabPage == 1 && tractorGuidance == GuidanceType.TrackSteering) {
                    flgTrackTuning = true;
                    pnlTuningTrack_Init();
                    pnlTuningTrack.Top = 0;
                    pnlTuningTrack.Left = 0;
                    pnlTuningTrack.Width = pnlTab.Width;
                    pnlTab.Height = pnlTuningTrack.Height;
                    pnlTuningWheel.Visible = false;
                    pnlTuningSideShift.Visible = false;
                    pnlTuningPloeg.Visible = false;
                    pnlTuningOnlandPlough.Visible = false;
                    pnlTuningTrack.Visible = true;
                    pnlTuningDisk.Visible = false;
                    pnlTuningDualAxle.Visible = false;
                    pnlOptions.Visible = false;
                }

                // The IsoBus case runs its own Init but lays out and shows pnlTuningWheel.
                if (activeTabPage == 1 && tractorGuidance == GuidanceType.IsobusSteering) {
                    flgIsoBusTuning = true;
                    pnlTuningIsoBus_Init();
                    pnlTuningWheel.Top = 0;
                    pnlTuningWheel.Left = 0;
                    pnlTuningWheel.Width = pnlTab.Width;
                    pnlTab.Height = pnlTuningWheel.Height;
                    pnlTuningWheel.Visible = true;
                    pnlTuningSideShift.Visible = false;
                    pnlTuningPloeg.Visible = false;
                    pnlTuningOnlandPlough.Visible = false;
                    pnlTuningTrack.Visible = false;
                    pnlTuningDisk.Visible = false;
                    pnlTuningDualAxle.Visible = false;
                    pnlOptions.Visible = false;
                }

                if (activeTabPage == 1 && tractorGuidance == GuidanceType.DualAxleSteering) {
                    flgDualAxleTuning = true;
                    pnlTuningDualAxle_Init();
                    pnlTuningDualAxle.Top = 0;
                    pnlTuningDualAxle.Left = 0;
                    pnlTuningDualAxle.Width = pnlTab.Width;
                    pnlTab.Height = pnlTuningDualAxle.Height;
                    pnlTuningWheel.Visible = false;
                    pnlTuningSideShift.Visible = false;
                    pnlTuningPloeg.Visible = false;
                    pnlTuningOnlandPlough.Visible = false;
                    pnlTuningTrack.Visible = false;
                    pnlTuningDisk.Visible = false;
                    pnlTuningDualAxle.Visible = true;
                    pnlOptions.Visible = false;
                }

                // From here on, the cases use implementGuidance instead of tractorGuidance.
                if (activeTabPage == 2 && implementGuidance == GuidanceType.CenterShift) {
                    flgSideShiftTuning = true;
                    pnlTuningSideShift_Init();
                    pnlTuningSideShift.Top = 0;
                    pnlTuningSideShift.Left = 0;
                    pnlTuningSideShift.Width = pnlTab.Width;
                    pnlTab.Height = pnlTuningSideShift.Height;
                    pnlTuningWheel.Visible = false;
                    pnlTuningSideShift.Visible = true;
                    pnlTuningPloeg.Visible = false;
                    pnlTuningOnlandPlough.Visible = false;
                    pnlTuningTrack.Visible = false;
                    pnlTuningDisk.Visible = false;
                    pnlTuningDualAxle.Visible = false;
                    pnlOptions.Visible = false;
                }

                if (activeTabPage == 2 && implementGuidance == GuidanceType.HydraulicPlough) {
                    pnlTuningPloeg_Init();
                    pnlTuningPloeg.Top = 0;
                    pnlTuningPloeg.Left = 0;
                    pnlTuningPloeg.Width = pnlTab.Width;
                    pnlTab.Height = pnlTuningPloeg.Height;
                    pnlTuningWheel.Visible = false;
                    pnlTuningSideShift.Visible = false;
                    pnlTuningPloeg.Visible = true;
                    pnlTuningOnlandPlough.Visible = false;
                    pnlTuningTrack.Visible = false;
                    pnlTuningDisk.Visible = false;
                    pnlTuningDualAxle.Visible = false;
                    pnlOptions.Visible = false;
                }

                if (activeTabPage == 2 && implementGuidance == GuidanceType.OnlandPlough) {
                    pnlTuningOnlandPlough_Init();
                    pnlTuningOnlandPlough.Top = 0;
                    pnlTuningOnlandPlough.Left = 0;
                    pnlTuningOnlandPlough.Width = pnlTab.Width;
                    pnlTab.Height = pnlTuningOnlandPlough.Height;
                    pnlTuningWheel.Visible = false;
                    pnlTuningSideShift.Visible = false;
                    pnlTuningPloeg.Visible = false;
                    pnlTuningOnlandPlough.Visible = true;
                    pnlTuningTrack.Visible = false;
                    pnlTuningDisk.Visible = false;
                    pnlTuningDualAxle.Visible = false;
                    pnlOptions.Visible = false;
                }

                if (activeTabPage == 2 && implementGuidance == GuidanceType.Disk) {
                    flgDiskTuning = true;
                    pnlTuningDisk_Init();
                    pnlTuningDisk.Top = 0;
                    pnlTuningDisk.Left = 0;
                    pnlTuningDisk.Width = pnlTab.Width;
                    pnlTab.Height = pnlTuningDisk.Height;
                    pnlTuningWheel.Visible = false;
                    pnlTuningSideShift.Visible = false;
                    pnlTuningPloeg.Visible = false;
                    pnlTuningOnlandPlough.Visible = false;
                    pnlTuningTrack.Visible = false;
                    pnlTuningDisk.Visible = true;
                    pnlTuningDualAxle.Visible = false;
                    pnlOptions.Visible = false;
                }

                // The options page does not depend on any guidance type.
                if (activeTabPage == 3) {
                    pnlOptions_Init();
                    pnlOptions.Top = 0;
                    pnlOptions.Left = 0;
                    pnlOptions.Width = pnlTab.Width;
                    pnlTab.Height = pnlOptions.Height;
                    pnlTuningWheel.Visible = false;
                    pnlTuningSideShift.Visible = false;
                    pnlTuningPloeg.Visible = false;
                    pnlTuningOnlandPlough.Visible = false;
                    pnlTuningTrack.Visible = false;
                    pnlTuningDisk.Visible = false;
                    pnlTuningDualAxle.Visible = false;
                    pnlOptions.Visible = true;
                }

                // The outer panel is pnlTab plus a fixed 76 pixels, so a pnlTab height of 300
                // gives 376.
                pnlTuning.Height = pnlTab.Height + 76;
                Height = pnlTuning.Height; // Updating control size doesn't resize user control to fit content, so resize user control itself.
                // This keeps the bottom edge of the control on the bottom of the screen area. For
                // example, a screen-area height of 600 and a control height of 376 give Top = 224.
                Top = appController.ScreenArea.Height - Height;
                pnlTab.Invalidate();
                pnlTuning.Invalidate();
            }
        }

        /// <summary>
        /// components is disposed only on the explicit dispose path and only if it exists. The base
        /// class then releases the control itself.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
