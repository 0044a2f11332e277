/*
 * Lets the user record polylines from positions while driving, keep each finished recording in
 * memory, save the recordings to the active field as reference or guidance lines, and browse and
 * delete the field's stored lines. Tab page 1 drives the controller's line recorder and an
 * on-screen polyline at lineIndex in the OpenGL recorder list; tab page 2 loads the field's lines
 * once and highlights the selected one through an extra polyline kept as the last entry of the
 * OpenGL polyline list. flgRemoveHighLightedLine records whether that extra polyline is present,
 * so saving, deleting and disposal can remove it. recordedLines is created in the Load handler, so
 * saving and L1_MouseUp need Load to have run first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Mivatix.Crs;
using Mivatix.Gfx;
using Mivatix.Dbg;
using Mivatix.Field;

namespace ObroRix.UserControls
{
    public partial class ucPolyLine : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Auto-sampling adds a point only when the recorder's SampleDistance is strictly greater
        /// than this, so a distance of exactly 1.0 adds nothing.
        /// </summary>
        private const float MIN_SAMPLE_DIST = 1.0f;

        /// <summary>
        /// Index into fieldLines of the highlighted line; the next and previous buttons wrap it,
        /// and each delete resets it to 0.
        /// </summary>
        int selectedLine;
        int activeTabPage;
        /// <summary>
        /// Index in the OpenGL polyline list where the field's additional reference lines start, so
        /// fieldLines index i maps to PolylineList[borderLines + i].
        /// </summary>
        int borderLines;
        /// <summary>
        /// Number of fieldLines whose name contains "Reference"; deleting a guidance line takes the
        /// guidance index as selectedLine minus this count, which assumes reference lines come
        /// first in fieldLines.
        /// </summary>
        int numAdditionalRefLines;
        /// <summary>
        /// Set by setTab2Buttons; also decides the top view, zoom and swath hiding when tab 2
        /// opens.
        /// </summary>
        bool flgTab2InUse;
        /// <summary>
        /// True while the highlight polyline sits at the end of the OpenGL polyline list and must
        /// be removed before that list is changed or the control goes away.
        /// </summary>
        bool flgRemoveHighLightedLine;
        /// <summary>
        /// Keeps loadLinesFromFile from running again until a save clears it.
        /// </summary>
        bool flgLoadLinesFromFile;
        List<LineObject> fieldLines;
        /// <summary>
        /// Finished recordings, each already point-reduced unless the user disabled reduction,
        /// waiting for btnSave_Click.
        /// </summary>
        List<Geodetic[]> recordedLines;
        /// <summary>
        /// Index in the OpenGL recorder list of the polyline drawn for the current recording.
        /// </summary>
        int lineIndex;
        readonly Controller appController;

        public ucPolyLine(Controller controller)
        {
            // Must run first, because every later call touches the designer's controls.
            InitializeComponent();

            appController = controller;

            // Fills the combo before the tab page is set, because pnlTab1_Init assigns
            // SelectedIndex, which needs the items to exist.
            initCombos();

            this.Visible = false;
            // activeTabPage starts at 0, so this passes the setter's equality check and runs the
            // tab 1 setup and sizing.
            ActiveTabPage = 1;

            setSize();
            setLabelCulture();
            setButtonImages();

            appController.SetColors(this.Controls);

            // Assigned after SetColors, so this colour is the one that stays on the tab frame.
            pnlTab.BackColor = Color.FromName("Moccasin");
        }

        /// <summary>
        /// Gets and Sets active tab page
        /// </summary>
        private int ActiveTabPage
        {
            get {return activeTabPage; }
            set
            {
                // Re-selecting the current page does nothing, so its init method does not run
                // twice.
                if (value == activeTabPage)
                    return;

                activeTabPage = value;

                appController.OrDebug.Write(string.Format("UI - LOI tab {0}", activeTabPage));

                // Page 3 colours the first tab button as active, but only pages 1 and 2 show a
                // panel below.
                btnTab1.BackColor = ActiveTabPage == 1 || ActiveTabPage == 3 ? Color.FromName("Moccasin") : Color.FromName("DimGray");
                btnTab2.BackColor = ActiveTabPage == 2 ? Color.FromName("Moccasin") : Color.FromName("DimGray");
                btnTab1.ForeColor = ActiveTabPage == 1 || ActiveTabPage == 3 ? Color.Black : Color.White;
                btnTab2.ForeColor = ActiveTabPage == 2 ? Color.Black : Color.White;

                if (activeTabPage == 1)
                {
                    pnlTab1_Init();
                    pnlTab1.Top = 0;
                    pnlTab1.Left = 0;
                    pnlTab.Height = pnlTab1.Height;
                    pnlTab1.Visible = true;
                    pnlTab2.Visible = false;
                }

                if (activeTabPage == 2)
                {
                    pnlTab2_Init();
                    pnlTab2.Top = 0;
                    pnlTab2.Left = 0;
                    pnlTab.Height = pnlTab2.Height;
                    pnlTab1.Visible = false;
                    pnlTab2.Visible = true;
                }

                // The outer panel and the control grow with the shown page plus a fixed 78; with
                // the 130-high page 1 the control becomes 208 high.
                pnlPolyline.Height = pnlTab.Height + 78;
                this.Height = pnlPolyline.Height;
                
                pnlTab.Invalidate();
                pnlPolyline.Invalidate();
            }
        }

        /// <summary>
        /// Convert an array of geodetical coordinates to an array of Cartesian coordinates
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        Cartesian[] convertCoordinates(Geodetic[] source)
        {
            // Converts each point in order through the controller's coordinate system; the result
            // has the same length as the input, and an empty input gives an empty array.
            List<Cartesian> list = new List<Cartesian>();

            for (int i = 0; i < source.Length; i++)
            {
                list.Add(appController.OrCrs.Convert(source[i]));
            }

            return list.ToArray();
        }

        /// <summary>
        /// Returns whether the control may be left: false while recording, otherwise true, after
        /// offering to save unsaved recordings when a field is open; answering No keeps them
        /// unsaved.
        /// </summary>
        public bool L1_MouseUp()
        {
            // If recording in progress stop and return false
            if (appController.OrLineRecorder.IsRecording)
            {
                appController.ShowMessageBox("msgRecordingInProgress", "msgStopSampling", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            // If there is a field and a new line was recorded ask to save the line
            if (appController.OrFields.HasField && recordedLines.Count > 0)
            {
                DialogResult dlgResult = appController.ShowMessageBox("msgSaveRecordedLines", null, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                // if we ask to save line, save line before
                if (dlgResult == System.Windows.Forms.DialogResult.Yes)
                {
                    // Calls the save handler directly; it ignores both arguments, so nulls are
                    // accepted.
                    btnSave_Click(null, null);
                }
            }
            return true;
        }

        #region PAINT
        /// <summary>
        /// Paint main panel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlPolyline_Paint(object sender, PaintEventArgs e)
        {
            string backPanelText = Controller.GetResourceString("lblLine") + " & " + Controller.GetResourceString("lblDistance");

            appController.PaintPanel(pnlPolyline, e, backPanelText);
        }

        private void pnlTab_Paint(object sender, PaintEventArgs e)
        {
            // Frames pnlTab with light top and left edges and dark right and bottom edges, leaving
            // a gap in the top edge under the active tab button so the button looks joined to the
            // page.
            Brush penBrush = new SolidBrush(Color.FromName("PapayaWhip"));
            Pen pen = new Pen(penBrush, 2.0f);

            float left, right;

            switch (activeTabPage)
            {
                case 2:
                    // Button positions are in pnlPolyline coordinates, so subtracting pnlTab.Left
                    // moves them into pnlTab's; for tab 1 that is 26 - 15 = 11, giving a gap from
                    // 11 to 78.
                    left = btnTab2.Left - pnlTab.Left;
                    right = left + btnTab2.Width;
                    break;
                default:
                    left = btnTab1.Left - pnlTab.Left;
                    right = left + btnTab1.Width;
                    break;
            }

            e.Graphics.DrawLine(pen, 0.0f, 0.0f, left, 0.0f);
            e.Graphics.DrawLine(pen, right, 0.0f, pnlTab.Width, 0.0f);

            e.Graphics.DrawLine(pen, 0.0f, 0.0f, 0.0f, pnlTab.Height);

            pen.Color = Color.Black;
            // Drawn at Width - 1 and Height - 1 so the dark edges fall inside the panel's drawable
            // area.
            e.Graphics.DrawLine(pen, pnlTab.Width - 1, 0.0f, pnlTab.Width - 1, pnlTab.Height);
            e.Graphics.DrawLine(pen, 0.0f, pnlTab.Height - 1, pnlTab.Width, pnlTab.Height - 1);
        }
        
        private void setTab1Buttons()
        {
            // Saving is allowed only with an open field and no recording running.
            bool flgEnable = appController.OrFields.HasField && !appController.OrLineRecorder.IsRecording;

            cmbSaveAsType.Enabled = flgEnable;
            btnSave.Enabled = flgEnable;
            // Manual point adding is only offered while recording with auto-sampling off.
            btnLineAddPoint.Enabled = appController.OrLineRecorder.IsRecording && !appController.OrLineRecorder.AutoSample;
            btnAutoSample.Enabled = appController.OrLineRecorder.IsRecording;

            // The button text is "B" while recording and "A" otherwise.
            btnRecordStartStop.Text = appController.OrLineRecorder.IsRecording == true ? "B" : "A";

            if (btnAutoSample.Enabled)
            {
                // Green shows that auto-sampling is on; a disabled button is always grey.
                btnAutoSample.BackColor = appController.OrLineRecorder.AutoSample == true ? Color.FromName("Green") : Color.FromName("Maroon");
            }
            else
            {
                btnAutoSample.BackColor = Color.FromName("DimGray");
            }

            //set colors
            btnLineAddPoint.Enabled = appController.OrLineRecorder.IsRecording && !appController.OrLineRecorder.AutoSample;
            btnRecordStartStop.BackColor = btnRecordStartStop.Enabled ? Color.FromName("Maroon") : Color.FromName("DimGray");
            btnLineAddPoint.BackColor = btnLineAddPoint.Enabled ? Color.FromName("Maroon") : Color.FromName("DimGray");
            btnSave.BackColor = btnSave.Enabled ? Color.FromName("Maroon") : Color.FromName("DimGray");
        }

        private void setTab2Buttons()
        {
            // Tab 2 is usable only when no recording is running and the field has lines to browse.
            flgTab2InUse = !appController.OrLineRecorder.IsRecording && fieldLines.Count > 0;

            btnPreviousLine.Enabled = flgTab2InUse;
            btnNextLine.Enabled = flgTab2InUse;
            btnDelete.Enabled = flgTab2InUse;

            //set colors
            btnPreviousLine.BackColor = btnPreviousLine.Enabled ? Color.FromName("Maroon") : Color.FromName("DimGray");
            btnNextLine.BackColor = btnNextLine.Enabled ? Color.FromName("Maroon") : Color.FromName("DimGray");
            btnDelete.BackColor = btnDelete.Enabled ? Color.FromName("Maroon") : Color.FromName("DimGray");
        }

        private void updateDistanceLabel()
        {
            lblLineLength.Text = appController.OrLineRecorder.DistanceLabel(appController.IsImperial);
            // Red until the recorded distance strictly exceeds the user's minimum reference line
            // length.
            lblLineLength.ForeColor = appController.OrLineRecorder.Distance > appController.OrSettings.ActiveUser.MinimumReflineLength ? Color.Black : Color.Red;
        }

        void setButtonImages()
        {
            btnTab1.Image = Controller.GetResourceBitmap("0626.png");
            btnTab2.Image = Controller.GetResourceBitmap("0053.png");

            btnAutoSample.Image = Controller.GetResourceBitmap("0058.png");
            btnLineAddPoint.Image = Controller.GetResourceBitmap("pPlus.png");
            btnSave.Image = Controller.GetResourceBitmap("0101.png");

            btnPreviousLine.Image = Controller.GetResourceBitmap("pBack.png");
            btnNextLine.Image = Controller.GetResourceBitmap("pNext.png");
            btnDelete.Image = Controller.GetResourceBitmap("0039.png");
        }
        #endregion

        #region TAB1

        private void pnlTab1_Init()
        {
            setTab1Buttons();

            // Restores the saved-as choice from the recorder, so reopening the tab shows the last
            // line type used.
            cmbSaveAsType.SelectedIndex = appController.OrLineRecorder.LineType;
            chkUseAuxAntenna.Visible = appController.OrGPS.IsMultiAntenna;
            label13.Visible = appController.OrGPS.IsMultiAntenna;
            chkUseAuxAntenna.Checked = appController.OrLineRecorder.UseAuxAntenna;
            updateDistanceLabel();

            // The timer runs only during a recording, so returning to tab 1 mid-recording resumes
            // label and auto-sample updates.
            refreshTimer.Enabled = appController.OrLineRecorder.IsRecording;
            appController.OrOpenGL.HideSwaths = false;
        }

        private void btnRecordStartStop_Click(object sender, EventArgs e)
        {
            // One button toggles recording; the recorder's IsRecording decides the direction.
            if (appController.OrLineRecorder.IsRecording)
                stopRecording();
            else
                startRecording();
        }

        private void btnLineAddPoint_Click(object sender, EventArgs e)
        {
            // Stores a sample in the recorder, then appends a copy of the on-screen polyline's
            // last point; that polyline needs at least one point, or the index becomes -1 and the
            // lookup throws.
            appController.OrLineRecorder.Add();

            int i = appController.OrOpenGL.lineRecorder[lineIndex].Points.Length - 1;
            appController.OrOpenGL.lineRecorder[lineIndex].Add(appController.OrOpenGL.lineRecorder[lineIndex].Points[i]);
        }
 
        private void btnAutoSample_Click(object sender, EventArgs e)
        {
            appController.OrLineRecorder.AutoSample = !appController.OrLineRecorder.AutoSample;
            setTab1Buttons();
        }

        private void startRecording()
        {
            // Started before the buttons update, so setTab1Buttons already sees IsRecording as
            // true.
            appController.OrLineRecorder.Start();
            setTab1Buttons();

            // One extra added!
            appController.OrOpenGL.lineRecorder.Add(new glPolyline(Color.ForestGreen));
            // Each recording gets its own new polyline at the end of the recorder list, and
            // lineIndex follows it.
            lineIndex = appController.OrOpenGL.lineRecorder.Count - 1;

            appController.OrOpenGL.lineRecorder[lineIndex].PointSize = 1.5f;
            appController.OrOpenGL.lineRecorder[lineIndex].PointColor = Color.OrangeRed;
            appController.OrOpenGL.lineRecorder[lineIndex].Enabled = true;

            appController.OrOpenGL.IsRecordingLine = true;

            if (chkUseAuxAntenna.Visible)
            {
                // The antenna choice is locked while a recording runs and unlocked in
                // stopRecording.
                chkUseAuxAntenna.Enabled = false;
            }

            refreshTimer.Enabled = true;
        }

        private void stopRecording()
        {
            // Takes one last sample before stopping, so the end position is part of the line.
            appController.OrLineRecorder.Add();

            int i = appController.OrOpenGL.lineRecorder[lineIndex].Points.Length - 1;
            appController.OrOpenGL.lineRecorder[lineIndex].Add(appController.OrOpenGL.lineRecorder[lineIndex].Points[i]);

            // Auto-sampling is switched off, so the next recording starts in manual mode.
            appController.OrLineRecorder.AutoSample = false;
            appController.OrLineRecorder.Stop();
            refreshTimer.Enabled = false;
            setTab1Buttons();

            if (chkUseAuxAntenna.Visible)
            {
                chkUseAuxAntenna.Enabled = true;
            }

            // Don't de-sample the synthesising line recorded by eg LIB_RIDDER
            // because it will kill the look-ahead functions further onwards!
            Geodetic[] result;
            if (appController.OrSettings.ActiveUser.DisablePointReductionInLineRecorder)
            {
                result = appController.OrLineRecorder.GetCoordinates();
            }
            else
            {
                // Douglas-Peucker removes points that lie within the 0.000001 tolerance of a
                // straighter line, keeping the shape with fewer points.
                result = CrsDefs.DouglasPeuckerReduction(appController.OrLineRecorder.GetCoordinates(), 0.000001);
            }

            recordedLines.Add(result);

            // Cleared only after the coordinates are copied out above, so the next recording
            // starts empty.
            appController.OrLineRecorder.Clear();

            appController.OrOpenGL.IsRecordingLine = false;
        }
        #endregion

        #region TAB2

        private void loadLinesFromFile()
        {
            if (flgLoadLinesFromFile)
                return;

            flgLoadLinesFromFile = true;

            // Without a field the list is empty, so tab 2 stays disabled.
            fieldLines = appController.OrFields.HasField ? appController.OrFields.ActiveField.LoadAdditionalLines() : new List<LineObject>();

            if (fieldLines.Count > 0)
            {
                numAdditionalRefLines = 0;

                for (int i = 0; i < fieldLines.Count; i++)
                {
                    if (fieldLines[i].Name.Contains("Reference"))
                    {
                        numAdditionalRefLines++;
                    }
                }

                // One more has been added earlier!
                borderLines = appController.OrOpenGL.PolylineList.Count - numAdditionalRefLines;

                // The highlight polyline starts empty and is appended last; highlightLine fills
                // its points, and it is added only when there are lines to show.
                var refLine = new glPolyline(Color.FromName("Lime"));
                refLine.LineWidth = 4.0f;
                refLine.Transparency = 15;
                refLine.Points = new PointF[0];

                appController.OrOpenGL.PolylineList.Add(refLine);
                flgRemoveHighLightedLine = true;
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Only the exact name "Guidance line" takes the guidance path; any other name is
            // deleted as a reference line.
            if (fieldLines[selectedLine].Name == "Guidance line")
            {
                deleteGuidanceLine();
            }
            else
            {
                deleteReferenceLine();
            }
        }

        private void highlightLine()
        {
            if (fieldLines.Count == 0)
                return;

            // Relies on the highlight polyline being the last entry of the list.
            int idx = appController.OrOpenGL.PolylineList.Count - 1;
            glPolyline glp = appController.OrOpenGL.PolylineList[idx];
            // A fresh array sized to the selected line, so no points from the previously
            // highlighted line remain.
            glp.Points = new PointF[fieldLines[selectedLine].Coordinates.Length];

            for (int i = 0; i < fieldLines[selectedLine].Coordinates.Length; i++)
            {
                Cartesian c = appController.OrCrs.Convert(fieldLines[selectedLine].Coordinates[i]);
                glp.Points[i] = new PointF((float)c.X, (float)c.Y);
            }

            appController.OrOpenGL.PolylineList[idx] = glp;
        }

        bool isCurrentlyInUse(int refId)
        {
            // Line IDs are one higher than the IDs stored by the operation, so line ID 3 matches
            // ReferenceId 2.
            refId--;

            if (appController.OrFields.ActiveOperation.ReferenceIds.Contains(refId))
            {
                return true;
            }
            else
            {
                // A line also counts as in use when any headland refers to it.
                for (int i = 0; i < appController.OrFields.ActiveOperation.HeadlandList.Count; i++)
                {
                    if (appController.OrFields.ActiveOperation.HeadlandList[i].ReferenceId == refId)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        #endregion

        private void ucPolyline_Load(object sender, EventArgs e)
        {
            // Created here rather than in the constructor, so L1_MouseUp and saving depend on Load
            // having run.
            recordedLines = new List<Geodetic[]>();
            appController.OrOpenGL.ShowGuidanceLines = true;
            this.Height += 1;
        }

        private void ucPolyline_Disposed(object sender, EventArgs e)
        {
            // Removes the highlight only if it is still there; save and the last delete already
            // take it out and clear the flag.
            if (flgRemoveHighLightedLine)
            {
                appController.OrOpenGL.PolylineList.RemoveAt(appController.OrOpenGL.PolylineList.Count - 1);
            }

            // Also drops the on-screen recordings and resets the display flags this control
            // changed.
            appController.OrOpenGL.lineRecorder.Clear();
            appController.OrOpenGL.HideSwaths = false;
            appController.OrOpenGL.ShowGuidanceLines = false;
        }
        private void btnTab1_Click(object sender, EventArgs e)
        {
            ActiveTabPage = 1;
        }

        private void btnTab2_Click(object sender, EventArgs e)
        {
            ActiveTabPage = 2;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Stops when the controller's field check fails, leaving the recordings buffered.
            if (!(appController.CheckField()))
                return;

            // The highlight is taken out before new polylines are appended, and the second tab
            // adds it again when it reloads the lines.
            if (flgRemoveHighLightedLine)
            {
                appController.OrOpenGL.PolylineList.RemoveAt(appController.OrOpenGL.PolylineList.Count - 1);
                flgRemoveHighLightedLine = false;
            }

            int counter = 0;
            short discarededLines = 0;

            // Index 0 is the reference line entry, given by the item order in initCombos.
            bool refLine = (cmbSaveAsType.SelectedIndex == 0);

            foreach (Geodetic[] lineCoordinates in recordedLines)
            {
                Cartesian[] coordinates = convertCoordinates(lineCoordinates);

                double length = CrsDefs.LineLength(coordinates);
                // Lines shorter than the user's minimum are counted and dropped; with a minimum of
                // 50 and lengths 60 and 30, one is saved and one discarded.
                bool longEnough = length >= appController.OrSettings.ActiveUser.MinimumReflineLength;
                if (longEnough)
                {
                    // The ID returned by the field is kept on the new reference LineObject.
                    int id = appController.OrFields.ActiveField.SaveLine(lineCoordinates, refLine, appController.OrSettings.ActiveMachine.Workwidth.Machine, appController.OrSettings.ActiveUser.Name);

                    glPolyline polyline = new glPolyline(Color.FromName("DodgerBlue"));
                    polyline.LineWidth = 2.0f;
                    polyline.Transparency = 25;
                    polyline.Points = new PointF[coordinates.Length];
                    for (int i = 0; i < coordinates.Length; i++)
                    {
                        polyline.Points[i] = new PointF((float)coordinates[i].X, (float)coordinates[i].Y);
                    }

                    if (refLine)
                    {
                        // Add LineObject to active field
                        LineObject line = new LineObject()
                        {
                            ID = id,
                            Coordinates = lineCoordinates,
                            Name = "Reference line"
                        };

                        appController.OrFields.ActiveField.ReferenceLines.Add(line);

                        float refLineLength = (float)CrsDefs.LineLength(line.Coordinates);
                        appController.OrFields.ActiveField.ReferenceLineLengths.Add(refLineLength);

                        // Appended after the highlight was removed, so a later reload can again
                        // put the highlight last.
                        appController.OrOpenGL.PolylineList.Add(polyline);
                    }
                    else
                    {
                        // Add line coordinates to active field
                        appController.OrFields.ActiveField.GuidanceLines.Add(coordinates);
                        // Guidance lines are kept as Cartesian coordinates in the field and drawn
                        // from a separate list.
                        appController.OrOpenGL.GuidanceLineList.Add(polyline);
                    }
                    counter++;
                }
                else
                {
                    discarededLines++;
                }
            }

            string caption = string.Format(Controller.GetResourceString("msgLinesSaved"), counter);
            string text = discarededLines > 0 ? string.Format(Controller.GetResourceString("msgLinesDiscarded"), discarededLines) : null;

            appController.ShowMessageBox(caption, text, MessageBoxButtons.OK, MessageBoxIcon.Information);

            // Only when a line has been saved as a guidance line the reference line must be updated!
            if (!refLine)
            {
                // Assigning the property to itself runs its setter again with the current value.
                appController.OrFields.ReferenceLine = appController.OrFields.ReferenceLine;
            }

            // All buffered recordings are dropped, saved or not, together with their on-screen
            // polylines.
            recordedLines = new List<Geodetic[]>();
            appController.OrOpenGL.lineRecorder.Clear();
            setTab1Buttons();

            // Lets tab 2 reload the field's lines, including the ones just saved.
            flgLoadLinesFromFile = false;
        }

        private void btnNextLine_Click(object sender, EventArgs e)
        {
            selectedLine++;
            // Wraps past the end; with 3 lines, index 2 moves to 0.
            selectedLine %= fieldLines.Count;

            highlightLine();
        }

        private void btnPreviousLine_Click(object sender, EventArgs e)
        {
            selectedLine--;
            // Wraps before the start to the last line.
            if (selectedLine < 0) selectedLine = fieldLines.Count - 1;

            highlightLine();
        }

        private void deleteReferenceLine()
        {
            // A line used by the active operation or a headland cannot be deleted.
            if (isCurrentlyInUse(fieldLines[selectedLine].ID))
            {
                appController.ShowMessageBox("msgNotAllowed", "msgSelectedLineInUse", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // Ask if user is sure to delete
                DialogResult dlgResult = appController.ShowMessageBox("msgConfirm", null, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dlgResult != System.Windows.Forms.DialogResult.Yes)
                    return;

                appController.OrFields.ActiveField.RemoveAdditionalLine(fieldLines[selectedLine].ID);
                numAdditionalRefLines--;

                if (fieldLines.Count == 1)
                {
                    fieldLines = new List<LineObject>();
                    // Removes the only reference polyline at borderLines, then the highlight,
                    // which is still the last entry.
                    appController.OrOpenGL.PolylineList.RemoveAt(borderLines);
                    appController.OrOpenGL.PolylineList.RemoveAt(appController.OrOpenGL.PolylineList.Count - 1);
                    flgRemoveHighLightedLine = false;
                    setTab2Buttons();
                }
                else
                {
                    fieldLines.RemoveAt(selectedLine);
                    // With borderLines 4 and selectedLine 1 this removes PolylineList[5].
                    appController.OrOpenGL.PolylineList.RemoveAt(borderLines + selectedLine);
                    selectedLine = 0;

                    highlightLine();
                }
            }
        }

        private void deleteGuidanceLine()
        {
            // The count of guidance lines among fieldLines; deleting is refused when the operation
            // uses a guidance line and fewer than two remain.
            int refLineNum = fieldLines.Count - numAdditionalRefLines;

            if (appController.OrFields.ActiveOperation.IsGuidanceLine && refLineNum < 2)
            {
                appController.ShowMessageBox("msgNotAllowed", "msgSelectedLineInUse", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // Ask if user is sure to delete
                DialogResult dlgResult = appController.ShowMessageBox("msgConfirm", null, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dlgResult != System.Windows.Forms.DialogResult.Yes)
                    return;

                appController.OrFields.ActiveField.RemoveGuidanceLine(fieldLines[selectedLine].ID);

                if (fieldLines.Count == 1)
                {
                    fieldLines = new List<LineObject>();
                    appController.OrOpenGL.GuidanceLineList.Clear();
                    appController.OrOpenGL.PolylineList.RemoveAt(appController.OrOpenGL.PolylineList.Count - 1);
                    flgRemoveHighLightedLine = false;
                    setTab2Buttons();
                }
                else
                {
                    fieldLines.RemoveAt(selectedLine);
                    // With 2 reference lines and selectedLine 3, guidance index 1 is removed from
                    // both the drawn list and the field.
                    int selectGuidLine = selectedLine - numAdditionalRefLines;
                    appController.OrOpenGL.GuidanceLineList.RemoveAt(selectGuidLine);
                    appController.OrFields.ActiveField.GuidanceLines.RemoveAt(selectGuidLine);
                    selectedLine = 0;

                    highlightLine();
                }

                // Runs the ReferenceLine setter again so guidance depends on the remaining lines.
                if (appController.OrFields.ActiveOperation.IsGuidanceLine)
                {
                    appController.OrFields.ReferenceLine = appController.OrFields.ReferenceLine;
                }
            }
        }

        private void refreshTimer_Tick(object sender, EventArgs e)
        {
            // Runs every 200 ms while a recording is active.
            updateDistanceLabel();

            if (appController.OrLineRecorder.AutoSample && appController.OrLineRecorder.SampleDistance > MIN_SAMPLE_DIST)
            {
                // Same sampling as the add-point button, done automatically once the distance
                // threshold is exceeded.
                appController.OrLineRecorder.Add();

                int i = appController.OrOpenGL.lineRecorder[lineIndex].Points.Length - 1;
                appController.OrOpenGL.lineRecorder[lineIndex].Add(appController.OrOpenGL.lineRecorder[lineIndex].Points[i]);
            }
        }

        private void cmbSaveAsType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps the recorder's line type in step with the combo, so pnlTab1_Init can restore
            // it.
            appController.OrLineRecorder.LineType = (byte)cmbSaveAsType.SelectedIndex;
        }
        
        private void initCombos()
        {
            cmbSaveAsType.BeginUpdate();

            // The order fixes the meaning of the indexes: 0 is reference line, 1 is navigation
            // line.
            cmbSaveAsType.Items.Add(Controller.GetResourceString("lblReferenceLine"));
            cmbSaveAsType.Items.Add(Controller.GetResourceString("lblNavigationLine"));

            cmbSaveAsType.EndUpdate();
        }

        private void pnlTab2_Init()
        {
            // Stops live updates, since tab 2 only browses stored lines.
            refreshTimer.Enabled = false;

            loadLinesFromFile();
            highlightLine();

            setTab2Buttons();
            // Uses the flag that setTab2Buttons just set, so these lines must follow that call.
            appController.OrOpenGL.TopView = flgTab2InUse;
            appController.OrOpenGL.ZoomExtend = flgTab2InUse;
            appController.OrOpenGL.HideSwaths = flgTab2InUse;
        }

        private void setSize()
        {
            this.Height = pnlPolyline.Height;
            // Fills the controller's client width; the height follows the outer panel.
            this.Width = appController.ClientArea.Width;
        }

        private void setLabelCulture()
        {
            Label3.Text = Controller.GetResourceString("lblLine");
            label1.Text = Controller.GetResourceString("lblSaveAs") + ":";
            label13.Text = Controller.GetResourceString("lblUseImplementAntenna");
        }

        private void chkUseAuxAntenna_CheckedChanged(object sender, EventArgs e)
        {
            appController.OrLineRecorder.UseAuxAntenna = chkUseAuxAntenna.Checked;
            // Convert.ToByte turns true into 1 and false into 0 for the display's reference
            // choice.
            appController.OrOpenGL.LineRecorderReference = Convert.ToByte(appController.OrLineRecorder.UseAuxAntenna);

            // The image shows when the box is checked; unchecked leaves the button without an
            // image.
            chkUseAuxAntenna.Image = chkUseAuxAntenna.Checked ? Controller.GetResourceBitmap("preferences.png") : null;
        }
     }
}
