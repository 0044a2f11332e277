/*
 * A touchscreen panel for drain laying, built as four tab pages: live height readouts,
 * leveling-plane setup, side-shift gain, and drain length recording. The ActiveTabPage setter
 * switches pages: it runs that page's init method, shows only its panel, sizes the control to fit
 * and pins it to the bottom of the screen area. Most state lives in appController.OrDrainage:
 * handlers write the offset, slope, threshold and link flag there and read heights back, while the
 * 500 ms refreshTimer redraws the readouts on tab 1 or tab 4. ucDrainage_Load must run before tab
 * 3 or the gain buttons are used, because it fetches the DrainSteering object they depend on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Mivatix.Dbg;
using Mivatix.Nav;
using ObroRix.Classes;
using Mivatix.Common;
using Mivatix.Crs;
using System.Xml;

namespace ObroRix.UserControls
{
    public partial class ucDrainage : UserControl
    {
        /// <summary>
        /// Starts at 0, so the constructor's ActiveTabPage = 1 gets past the setter's equality
        /// guard and lays out tab 1.
        /// </summary>
        int activeTabPage;
        /// <summary>
        /// Plane heading used by btnSetBasePoint_Click; initTabPage2 fills it from the reference
        /// line or from OrDrainage, and that method runs whenever tab 2, which holds the button, is
        /// shown.
        /// </summary>
        float orientation;
        /// <summary>
        /// Null until ucDrainage_Load assigns it; initTabPage3 and both gain handlers dereference
        /// it.
        /// </summary>
        DrainSteering drs;
        readonly Controller appController;

        /// <summary>
        /// The statement order matters: appController must be set before ActiveTabPage = 1, because
        /// the setter and initTabPage1 read OrDrainage, OrDebug and ScreenArea through it.
        /// </summary>
        public ucDrainage(Controller controller)
        {
            InitializeComponent();

            appController = controller;
            
            Visible = false;
            // Enables refreshTimer only if the leveling plane is already initialized, and sets
            // Height and Top for tab 1.
            ActiveTabPage = 1;
            setSize();
            setLabelCulture();
            setButtonImages();
            appController.SetColors(Controls);
            // Assigned after SetColors, so this color is the one pnlTab keeps, whatever SetColors
            // did.
            pnlTab.BackColor = Color.FromName("Moccasin");
        }

        private void ucDrainage_Load(object sender, EventArgs e)
        {
            // A plain cast, so an InvalidCastException is thrown if Aux1 holds some other type.
            drs = (DrainSteering)appController.OrNavigation.Aux1;
            drs.RequestParameters();

            // The subscription depends on the remote USB setting; ucDrainage_Disposed checks the
            // same flag to remove it.
            if (appController.OrSettings.ActiveMachine.ExtEvents.UseRemoteUsbControl)
            {
                appController.OrExternalEvents.ExternalButtonPressed += OnExternalButtonPressed;
            }
            // The control's only direct child panel is pnlDrainage, so this moves it to the origin
            // and sets Height from it.
            showPanel(pnlDrainage);
            Height += 1;
        }

        private void ucDrainage_Disposed(object sender, EventArgs e)
        {
            if (appController.OrSettings.ActiveMachine.ExtEvents.UseRemoteUsbControl)
            {
                appController.OrExternalEvents.ExternalButtonPressed -= OnExternalButtonPressed;
            }
        }

        private void pnlDrainage_Paint(object sender, PaintEventArgs e)
        {
            appController.PaintPanel(pnlDrainage, e, "SmartDrain");
        }

        /// <summary>
        /// Draws the tab frame: a PapayaWhip top edge with a gap over the active tab button, a
        /// PapayaWhip left edge, then black right and bottom edges. Tab button positions are
        /// relative to pnlDrainage, so subtracting pnlTab.Left converts them into pnlTab
        /// coordinates. Example for tab 1: 26 - 14 = 12, giving a gap from x=12 to x=79.
        /// </summary>
        private void pnlTab_Paint(object sender, PaintEventArgs e)
        {
            Brush brush = new SolidBrush(Color.FromName("PapayaWhip"));
            Pen pen = new Pen(brush, 2);
            float left1;
            float left2;
            switch (activeTabPage)
            {
                case 2:
                    left1 = btnTab2.Left - pnlTab.Left;
                    left2 = left1 + btnTab2.Width;
                    break;
                case 3:
                    left1 = btnTab3.Left - pnlTab.Left;
                    left2 = left1 + btnTab3.Width;
                    break;
                case 4:
                    left1 = btnTab4.Left - pnlTab.Left;
                    left2 = left1 + btnTab4.Width;
                    break;
                // Covers page 1 and also the initial 0.
                default:
                    left1 = btnTab1.Left - pnlTab.Left;
                    left2 = left1 + btnTab1.Width;
                    break;
            }
            e.Graphics.DrawLine(pen, 0, 0, left1, 0);
            e.Graphics.DrawLine(pen, left2, 0, pnlTab.Width, 0);
            e.Graphics.DrawLine(pen, 0, 0, 0, pnlTab.Height);
            // Same pen with its color changed, so the right and bottom edges keep the 2-pixel
            // width.
            pen.Color = Color.Black;
            e.Graphics.DrawLine(pen, pnlTab.Width - 1, 0, pnlTab.Width - 1, pnlTab.Height);
            e.Graphics.DrawLine(pen, 0, pnlTab.Height - 1, pnlTab.Width, pnlTab.Height - 1);
        }

        /// <summary>
        /// Only the visible page is refreshed; pages 2 and 3 show no live data.
        /// </summary>
        private void refreshTimer_Tick(object sender, EventArgs e)
        {
            if (pnlTab1.Visible) updateDrainageStatus();
            if (pnlTab4.Visible) updateLengthStatus();
        }

        private void btnTab1_Click(object sender, EventArgs e)
        {
            ActiveTabPage = 1;
        }

        private void btnTab2_Click(object sender, EventArgs e)
        {
            ActiveTabPage = 2;
        }

        private void btnTab3_Click(object sender, EventArgs e)
        {
            ActiveTabPage = 3;
        }

        private void btnTab4_Click(object sender, EventArgs e)
        {
            ActiveTabPage = 4;
        }

        /// <summary>
        /// Steps of 0.01 m. Unlike the keyboard entry, these buttons do not clamp the offset to
        /// ±99.
        /// </summary>
        private void btnRefHeightPlus_Click(object sender, EventArgs e)
        {
            appController.OrDrainage.UserOffset += 0.01f;
            txtRefHeightOffset.Text = string.Format("{0:F2} m", appController.OrDrainage.UserOffset);
        }

        private void btnRefHeightMin_Click(object sender, EventArgs e)
        {
            appController.OrDrainage.UserOffset -= 0.01f;
            txtRefHeightOffset.Text = string.Format("{0:F2} m", appController.OrDrainage.UserOffset);
        }

        /// <summary>
        /// Fires on the txtRefHeightOffset box. The box is highlighted green while the keyboard
        /// call runs and reset to white/black afterwards. The entry is limited to -99..99 m with
        /// two decimals.
        /// </summary>
        private void txtReferenceHeight2_MouseDown(object sender, MouseEventArgs e)
        {
            txtRefHeightOffset.BackColor = Color.FromName("PaleGreen");
            txtRefHeightOffset.ForeColor = Color.FromName("DarkGreen");
            appController.OrDrainage.UserOffset = appController.ShowDecimalKeyboard(appController.OrDrainage.UserOffset, -99, 99, 2, true, "m", "lblHeight");
            txtRefHeightOffset.Text = string.Format("{0:F2} m", appController.OrDrainage.UserOffset);
            // Puts the caret after the text.
            txtRefHeightOffset.SelectionStart = txtRefHeightOffset.Text.Length;
            txtRefHeightOffset.BackColor = Color.FromName("White");
            txtRefHeightOffset.ForeColor = Color.FromName("Black");
        }

        /// <summary>
        /// OrDrainage.Slope is a percentage, but the keyboard edits whole cm per 100 m, so the
        /// value is multiplied by 100 going in and divided by 100 coming back. Example: 50 cm/100m
        /// gives 0.50 %. The range -500..500 corresponds to ±5 %.
        /// </summary>
        private void txtSlope1_MouseDown(object sender, MouseEventArgs e)
        {
            var caption = Controller.GetResourceString("lblSlope");
            var value = appController.ShowNumericKeyboard(Convert.ToInt32(appController.OrDrainage.Slope * 100), -500, 500, true, "cm", caption + " [cm/100m]");
            appController.OrDrainage.Slope = value / 100.0f;
            txtSlope1.Text = value.ToString();
            txtSlope1.SelectionStart = txtSlope1.Text.Length;
            lblSlope.Text = string.Format("{0:F2} %", appController.OrDrainage.Slope);
            // Redraws the plane marker so it reflects the new slope.
            updateLevelingPlaneGfx();
        }

        /// <summary>
        /// Accepts 0..500 m with no decimals.
        /// </summary>
        private void txtLengthThreshold_MouseDown(object sender, MouseEventArgs e)
        {
            var caption = Controller.GetResourceString("lblLength");
            appController.OrDrainage.LengthThreshold = appController.ShowDecimalKeyboard(
                    appController.OrDrainage.LengthThreshold, 
                    0, 500, 0,
                    false, "m", caption);

            // Anything below 1 m becomes exactly 0. Example: an entry of 0.4 is stored as 0.
            if (appController.OrDrainage.LengthThreshold < 1.0f)
            {
                appController.OrDrainage.LengthThreshold = 0.0f;
            }

            // The same threshold goes to three places: the machine settings (which persist it for
            // initTabPage4 and btnSetBasePoint_Click), the line recorder, and the text box.
            appController.OrSettings.ActiveMachine.Drain.LengthThreshold = appController.OrDrainage.LengthThreshold;
            appController.OrLineRecorder.DistanceThreshold = appController.OrDrainage.LengthThreshold;
            txtLengthThreshold.Text = string.Format("{0:F0} m", appController.OrDrainage.LengthThreshold);
        }

        /// <summary>
        /// The image acts as the check mark. While linked to the operation mode, the manual
        /// start/stop buttons are disabled and turned DimGray. initTabPage4 setting Checked also
        /// runs this handler when the value changes.
        /// </summary>
        private void chkOperationMode_CheckedChanged(object sender, EventArgs e)
        {
            chkOperationMode.Image = chkOperationMode.Checked ? Controller.GetResourceBitmap("preferences.png") : null;
            appController.OrDrainage.LinkToOperationMode = chkOperationMode.Checked;
            appController.OrSettings.ActiveMachine.Drain.MachineLink = chkOperationMode.Checked;
            btnStartPoi.Enabled = !appController.OrDrainage.LinkToOperationMode;
            btnStopPoi.Enabled = !appController.OrDrainage.LinkToOperationMode;
            btnStartPoi.BackColor = btnStartPoi.Enabled ? Color.FromName("Maroon") : Color.FromName("DimGray");
            btnStopPoi.BackColor = btnStopPoi.Enabled ? Color.FromName("Maroon") : Color.FromName("DimGray");
        }

        /// <summary>
        /// Only flips the InvertOpMode flag on the external-events object; the image acts as the
        /// check mark.
        /// </summary>
        private void chkInvertImplementSwitch_CheckedChanged(object sender, EventArgs e)
        {
            chkInvertImplementSwitch.Image = chkInvertImplementSwitch.Checked ? Controller.GetResourceBitmap("preferences.png") : null;
            appController.OrExternalEvents.InvertOpMode = chkInvertImplementSwitch.Checked;
        }

        /// <summary>
        /// A base point is only allowed in Straight operation mode, and the user must confirm with
        /// Yes.
        /// </summary>
        private void btnSetBasePoint_Click(object sender, EventArgs e)
        {
            if (appController.OrFields.ActiveOperation.OperationMode != FieldType.Straight)
            {
                appController.ShowMessageBox("msgInvalidFieldType", "msgStraightOperationRequired",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            var result = appController.ShowMessageBox("msgPlaceReferencePoint", null, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            if (result == DialogResult.Yes)
            {
                // A new plane starts flat. The threshold and link flag are reset from the machine
                // settings, discarding values that were loaded or edited earlier.
                appController.OrDrainage.Slope = 0;
                appController.OrDrainage.LengthThreshold = appController.OrSettings.ActiveMachine.Drain.LengthThreshold;
                appController.OrDrainage.LinkToOperationMode = appController.OrSettings.ActiveMachine.Drain.MachineLink;

                // The plane is anchored at the current Aux1 antenna position, with that antenna's
                // Z as the reference height and a zero user offset.
                setupLevelingPlane(
                    appController.OrVehicles.Aux1AntennaData.cPos,
                    orientation,
                    (float)appController.OrVehicles.Aux1AntennaData.cPos.Z,
                    0.0f);

                // These labels read back from OrDrainage after Initialize, so they show what was
                // actually stored.
                lblRefHeightRaw.Text = string.Format("{0:F2} m", appController.OrDrainage.ReferenceHeight);
                txtRefHeightOffset.Text = string.Format("{0:F2} m", appController.OrDrainage.UserOffset);
                txtSlope1.Text = Convert.ToInt32(appController.OrDrainage.Slope * 100).ToString();
                lblSlope.Text = string.Format("{0:F2} %", appController.OrDrainage.Slope);
                // Saving becomes possible once a plane exists; initTabPage2 applies the same rule
                // through Initialized.
                btnSaveSettings.Enabled = true;
            }
        }

        /// <summary>
        /// Reads the plane from the active field's file. Exceptions from XmlDocument.Load, such as
        /// a missing or malformed file, are not caught here.
        /// </summary>
        private void btnLoadSettings_Click(object sender, EventArgs e)
        {
            var path = appController.OrFields.ActiveField.FilePath;
            if (string.IsNullOrEmpty(path))
            {
                appController.ShowMessageBox("msgNoFieldLoaded", null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                var doc = new XmlDocument();
                doc.Load(path);
                // The XPath selects the Folder under /kml/Document whose child name element has
                // the text 'leveling'; btnSaveSettings_Click writes to the same location.
                var node = doc.SelectSingleNode("/kml/Document/Folder[name='leveling']");
                if (node != null)
                {
                    appController.OrDrainage.Load(node);
                    // Rebuilds the plane from the loaded base point, orientation, height and
                    // offset, and refreshes the marker.
                    setupLevelingPlane(appController.OrDrainage.BasePoint,
                        appController.OrDrainage.Orientation,
                        appController.OrDrainage.ReferenceHeight,
                        appController.OrDrainage.UserOffset);
                    appController.OrLineRecorder.DistanceThreshold = appController.OrDrainage.LengthThreshold;

                    // Refreshes the tab 2 and tab 4 controls from the loaded data. initTabPage2
                    // disables the timer and initTabPage4 then enables it, but the tick does
                    // nothing while only pnlTab2 is visible.
                    initTabPage2();
                    initTabPage4();
                }
                else
                {
                    appController.ShowMessageBox("msgMissingData", null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Writes the plane into the active field's file, either appending a new leveling Folder
        /// or, after confirmation, overwriting the existing one.
        /// </summary>
        private void btnSaveSettings_Click(object sender, EventArgs e)
        {
            var fin = appController.OrFields.ActiveField.FilePath;
            if (string.IsNullOrEmpty(fin))
            {
                appController.ShowMessageBox("msgNoFieldLoaded", null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            var drainNode = appController.OrDrainage.Save();
            var doc = new XmlDocument();
            doc.Load(fin);
            var node = doc.SelectSingleNode("/kml/Document/Folder[name='leveling']");
            if (node == null)
            {
                var document = doc.SelectSingleNode("/kml/Document");
                var elem = doc.CreateElement("Folder");
                // Only the children of drainNode are copied into the new Folder element.
                elem.InnerXml = drainNode.InnerXml;
                document.AppendChild(elem);
                doc.Save(fin);
                appController.ShowMessageBox("msgSaved", null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // Replacing an existing folder needs a Yes, and no saved message is shown
                // afterwards.
                var result = appController.ShowMessageBox("msgReplaceExisting", null, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    node.InnerXml = drainNode.InnerXml;
                    doc.Save(fin);
                }
            }
        }

        /// <summary>
        /// Initialize must run first, because updateLevelingPlaneGfx reads BasePoint, Orientation
        /// and Slope back from OrDrainage.
        /// </summary>
        private void setupLevelingPlane(Cartesian position, float rotation, float height, float userOffset)
        {
            appController.OrDrainage.Initialize(position, rotation, height, userOffset);
            updateLevelingPlaneGfx();
        }
        
        private void updateLevelingPlaneGfx()
        {
            appController.OrOpenGL.SetLaserMarker2(
                appController.OrDrainage.BasePoint,
                appController.OrDrainage.Orientation,
                appController.OrDrainage.Slope);
        }

        /// <summary>
        /// Lowers the gain by 5 with a floor of 5. Example: 5 stays 5. Any exception from reading
        /// or writing drs.UserGain is logged, and the label is left unchanged.
        /// </summary>
        private void btnSSUserGainMin_Click(object sender, EventArgs e)
        {
            try
            {
                float ssGain = drs.UserGain;
                ssGain -= 5.0f;
                ssGain = Math.Max(ssGain, 5.0f);
                drs.UserGain = ssGain;
                lblSSUserGain.Text = string.Format("{0:F0} %", ssGain);
            }
            catch (Exception)
            {
                appController.OrDebug.Write("Failed to get/set side-shift gain", EntryType.Error, EntryId.FailureToSetProperty);
            }
        }

        private void btnSSUserGainPlus_Click(object sender, EventArgs e)
        {
            try
            {
                float ssGain = drs.UserGain;
                ssGain += 5.0f;
                // Caps the gain at 500. Example: 495 + 5 gives 500, and pressing again at 500
                // stays 500.
                ssGain = Math.Min(ssGain, 100.0f * 5);
                drs.UserGain = ssGain;
                lblSSUserGain.Text = string.Format("{0:F0} %", ssGain);
            }
            catch (Exception)
            {
                appController.OrDebug.Write("Failed to get/set side-shift gain", EntryType.Error, EntryId.FailureToSetProperty);
            }
        }

        /// <summary>
        /// Start adds the POI first and then switches the length recorder on. btnStopPoi_Click does
        /// the same steps in reverse order.
        /// </summary>
        private void btnStartPoi_Click(object sender, EventArgs e)
        {
            appController.AddDrainPoi(true);
            appController.ToggleDrainLengthRecorder(true);
        }

        private void btnStopPoi_Click(object sender, EventArgs e)
        {
            appController.ToggleDrainLengthRecorder(false);
            appController.AddDrainPoi(false);
        }

        /// <summary>
        /// Raised by the remote USB button. It shows the current reference height and clears the
        /// user offset to zero.
        /// </summary>
        private void OnExternalButtonPressed(object sender, EventArgs e)
        {
            lblRefHeightRaw.Text = string.Format("{0:F2} m", appController.OrDrainage.ReferenceHeight );
            appController.OrDrainage.UserOffset = 0.0f;
            txtRefHeightOffset.Text = string.Format("{0:F2} m", 0);
        }
        
        private void setSize()
        {
            Width = appController.ClientArea.Width;
        }

        private void setLabelCulture()
        {
            // Tab 1
            label37.Text = Controller.GetResourceString("lblActualHeight");
            label1.Text = Controller.GetResourceString("lblDesiredHeight");
            label2.Text = Controller.GetResourceString("lblHeightDifference");
            // Tab 2
            label10.Text = Controller.GetResourceString("lblSignalAt") + ":";
            label11.Text = Controller.GetResourceString("lblMachineLink");
            label28.Text = Controller.GetResourceString("lblSlope") + ":";
            // Tab 3
            label6.Text = Controller.GetResourceString("lblHydraulics");
            // Tab 4
            label16.Text = Controller.GetResourceString("lblInvertHitchSignal");
        }

        private void setButtonImages()
        {
            // Tab selection panel
            btnTab1.Image = Controller.GetResourceBitmap("0084.png");
            btnTab2.Image = Controller.GetResourceBitmap("pAB.png");
            btnTab3.Image = Controller.GetResourceBitmap("pAdjust.png");
            btnTab4.Image = Controller.GetResourceBitmap("0143.png");
            // Tab 2
            btnSetBasePoint.Image = Controller.GetResourceBitmap("0059.png");
            btnLoadSettings.Image = Controller.GetResourceBitmap("0053.png");
            btnSaveSettings.Image = Controller.GetResourceBitmap("0103.png");
            // Tab 4
            btnStartPoi.Image = Controller.GetResourceBitmap("0141.png");
            btnStopPoi.Image = Controller.GetResourceBitmap("0142.png");
        }

        /// <summary>
        /// Looks only at direct children that are Panel and matches them by Name. The match is
        /// shown at the origin and sets the control's Height; every other panel is hidden.
        /// </summary>
        private void showPanel(Control panel)
        {
            foreach (Control control in Controls)
            {
                if (control is Panel)
                {
                    if (control.Name.Equals(panel.Name))
                    {
                        control.Location = new Point(0, 0);
                        control.Show();
                        Height = control.Height;
                    }
                    else
                    {
                        control.Hide();
                    }
                }
            }
        }

        private void initTabPage1()
        {
            // The tab 1 readouts only refresh once a plane has been set up.
            refreshTimer.Enabled = appController.OrDrainage.Initialized;
        }

        /// <summary>
        /// Fills tab 2 from OrDrainage. Before a plane exists, the slope shows 0 and, in Straight
        /// mode, orientation is taken from the heading of the first two reference line points.
        /// </summary>
        private void initTabPage2()
        {
            lblRefHeightRaw.Text = string.Format("{0:F2} m", appController.OrDrainage.ReferenceHeight);
            txtRefHeightOffset.Text = string.Format("{0:F2} m", appController.OrDrainage.UserOffset);
            btnSaveSettings.Enabled = appController.OrDrainage.Initialized;

            var slope = 0.0f;
            if (!appController.OrDrainage.Initialized)
            {
                // Set orientation based on reference line
                if (appController.OrFields.ActiveOperation.OperationMode == FieldType.Straight)
                {
                    Cartesian pos1 = appController.OrFields.ReferenceLine[0];
                    Cartesian pos2 = appController.OrFields.ReferenceLine[1];
                    orientation = (float)CrsDefs.LineHeading(pos1, pos2);
                }
            }
            else
            {
                slope = appController.OrDrainage.Slope;
                orientation = appController.OrDrainage.Orientation;
            }
            // The slope appears twice: in the text box as whole cm per 100 m (slope × 100), and in
            // the label as a percentage.
            txtSlope1.Text = Convert.ToInt32(slope * 100).ToString();
            lblSlope.Text = string.Format("{0:F2} %", slope);
            refreshTimer.Enabled = false;
        }

        private void initTabPage3()
        {
            lblSSUserGain.Text = string.Format("{0:F0} %", drs.UserGain);
            refreshTimer.Enabled = false;
        }

        /// <summary>
        /// Setting the two Checked properties runs their CheckedChanged handlers when the value
        /// changes, which also writes back to settings.
        /// </summary>
        private void initTabPage4()
        {
            chkOperationMode.Checked = appController.OrSettings.ActiveMachine.Drain.MachineLink;
            chkInvertImplementSwitch.Checked = appController.OrExternalEvents.InvertOpMode;
            // Only take value from setting when no leveling plane is set up
            var threshold = !appController.OrDrainage.Initialized ? 
                appController.OrSettings.ActiveMachine.Drain.LengthThreshold : 
                appController.OrDrainage.LengthThreshold ;
            // The threshold comes from the machine settings until a plane is initialized, then
            // from OrDrainage.
            txtLengthThreshold.Text = string.Format("{0:F0} m", threshold);
            refreshTimer.Enabled = true;
        }

        /// <summary>
        /// The first two readouts are measured against ReferenceHeight + UserOffset. Example: an
        /// actual height of 10.30 with a reference of 10.00 and an offset of 0.10 shows +0.20 m.
        /// Non-negative values get an explicit '+'; negative values already carry '-'.
        /// </summary>
        private void updateDrainageStatus()
        {
            // Actual ground height above reference height
            double value = (appController.OrDrainage.ActualHeight - (appController.OrDrainage.ReferenceHeight + appController.OrDrainage.UserOffset));
            lblActualHeight2.Text = value >= 0 ? string.Format("+{0:F2} m", value) : string.Format("{0:F2} m", value);

            // Desired drain height above reference height
            value = (appController.OrDrainage.DesiredHeight - (appController.OrDrainage.ReferenceHeight + appController.OrDrainage.UserOffset));
            lblDesiredHeight.Text = value >= 0 ? string.Format("+{0:F2} m", value) : string.Format("{0:F2} m", value);

            // Height difference between actual ground height and drain height above base
            value = appController.OrDrainage.HeightDifference;
            lblHeightDifference2.Text = value >= 0 ? string.Format("+{0:F2} m", value) : string.Format("{0:F2} m", value);

            // Actual ground depth relative to the tractor reference point
            var frontHeight = appController.OrDrainage.ActualHeight - (float)appController.OrVehicles.myTractor.NRP.Z;
            // This readout is the difference from the tractor's NRP height and gets no '+' prefix.
            lblGndDepth.Text = string.Format("{0:F2} m", frontHeight );

            // Baseline
            lblBaseline1.Text = string.Format("{0:F2} m", appController.OrDrainage.BaselineOffset.Y);
        }

        private void updateLengthStatus()
        {
            lblLineLength.Text = appController.OrLineRecorder.DistanceLabel(appController.IsImperial);
        }

        /// <summary>
        /// Switching to the current page does nothing. Otherwise the setter recolors the four tab
        /// buttons, runs the page's init method, moves its panel to the top of pnlTab and shows
        /// only that panel.
        /// </summary>
        private int ActiveTabPage
        {
            get { return activeTabPage; }
            set
            {
                if (value == activeTabPage) return;

                activeTabPage = value;
                appController.OrDebug.Write(string.Format("UI - drainage tab {0}", activeTabPage));
                btnTab1.BackColor = ActiveTabPage == 1 ? Color.FromName("Moccasin") : Color.FromName("DimGray");
                btnTab2.BackColor = ActiveTabPage == 2 ? Color.FromName("Moccasin") : Color.FromName("DimGray");
                btnTab3.BackColor = ActiveTabPage == 3 ? Color.FromName("Moccasin") : Color.FromName("DimGray");
                btnTab4.BackColor = ActiveTabPage == 4 ? Color.FromName("Moccasin") : Color.FromName("DimGray");
                btnTab1.ForeColor = ActiveTabPage == 1 ? Color.Black : Color.White;
                btnTab2.ForeColor = ActiveTabPage == 2 ? Color.Black : Color.White;
                btnTab3.ForeColor = ActiveTabPage == 3 ? Color.Black : Color.White;
                btnTab4.ForeColor = ActiveTabPage == 4 ? Color.Black : Color.White;

                if (activeTabPage == 1)
                {
                    initTabPage1();
                    pnlTab1.Top = 0;
                    pnlTab1.Left = 0;
                    pnlTab.Height = pnlTab1.Height;
                    pnlTab1.Visible = true;
                    pnlTab2.Visible = false;
                    pnlTab3.Visible = false;
                    pnlTab4.Visible = false;

                }
                if (activeTabPage == 2)
                {
                    initTabPage2();
                    pnlTab2.Top = 0;
                    pnlTab2.Left = 0;
                    pnlTab.Height = pnlTab2.Height;
                    pnlTab1.Visible = false;
                    pnlTab2.Visible = true; ;
                    pnlTab3.Visible = false;
                    pnlTab4.Visible = false;
                }
                if (activeTabPage == 3)
                {
                    initTabPage3();
                    pnlTab3.Top = 0;
                    pnlTab3.Left = 0;
                    pnlTab.Height = pnlTab3.Height;
                    pnlTab1.Visible = false;
                    pnlTab2.Visible = false;
                    pnlTab3.Visible = true;
                    pnlTab4.Visible = false;
                }
                if (activeTabPage==4)
                {
                    initTabPage4();
                    pnlTab4.Top = 0;
                    pnlTab4.Left = 0;
                    pnlTab.Height = pnlTab4.Height;
                    pnlTab1.Visible = false;
                    pnlTab2.Visible = false;
                    pnlTab3.Visible = false;
                    pnlTab4.Visible = true;
                }
                // pnlTab sits at y=64 inside pnlDrainage, so adding 76 leaves a 12-pixel margin
                // below it. Example: tab 1 (105) makes pnlDrainage 181 high.
                pnlDrainage.Height = pnlTab.Height + 76;
                Height = pnlDrainage.Height;
                // Places the control so its bottom edge meets the bottom of the screen area.
                Top = appController.ScreenArea.Height - Height;
                pnlDrainage.Invalidate();
            }
        }
    }
}
