/*
 * Lets the user pick a field and then one of its operations in two steps, each step on its own
 * panel, and loads the chosen pair into the controller's active field and active operation. Step 1
 * fills a field list from the KML files in the fields folder on a background worker, started from
 * the first panel's paint handler. Selecting a field draws its reference and guidance lines and
 * marks the operation list stale. Entering step 2 reparses that field's file for operations. Each
 * operation selection is copied into the active operation, and the L2 soft key confirms it.
 * LoadAtStartup skips the UI and restores one field and operation by path and id.
 */
#region Imports
using System;
using System.IO;
using System.Xml;
using System.Drawing;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;

using Mivatix.Common;
using Mivatix.Crs;
using Mivatix.Dbg;
using Mivatix.Field;
using Mivatix.Gfx;
using Mivatix.Reg;
using Mivatix.Veh;
#endregion

namespace ObroRix.UserControls
{
    public partial class ucLoadOperation
        : UserControl
    {
        #region Attributes
        /// <summary>
        /// Shared controller through which every field, GPS, OpenGL, settings and debug access in
        /// this control goes.
        /// </summary>
        private readonly Controller appController;

        /// <summary>
        /// Set only after the worker finishes without error, so a failed load is retried on the
        /// next paint of the field panel.
        /// </summary>
        private bool initFieldsLoaded = false;

        /// <summary>
        /// Set whenever a field is selected and cleared after loadOperationsFromMemory runs, so the
        /// field file is reparsed only when the field changed since the operation list was last
        /// built.
        /// </summary>
        private bool reloadOperations = false;
        /// <summary>
        /// Index into fields, kept in step with the list view's selection; -1 means no field has
        /// been chosen yet.
        /// </summary>
        private int selectedField = -1;
        /// <summary>
        /// Index into operations as sorted by populateOperationList, because it is taken straight
        /// from the list box index; -1 means none is selected.
        /// </summary>
        private int selectedOperation = -1;

        /// <summary>
        /// Replaced as a whole by the background worker, or by LoadAtStartup with a one-element
        /// list.
        /// </summary>
        private List<FieldObject> fields;
        private List<OperationInfo> operations;
        /// <summary>
        /// Working copies of the user's sort preferences, read in the Load handler and written back
        /// whenever a sort dialog closes.
        /// </summary>
        SortMethod fieldSorting;
        SortMethod operationSorting;

        /// <summary>
        /// Reads the field files off the UI thread; its completion handler fills the list on the UI
        /// thread.
        /// </summary>
        private readonly BackgroundWorker loadFieldsWorker;
        #endregion

        #region Constructor
        public ucLoadOperation(Controller controller)
        {
            // Must run first, because every later step touches designer-created controls.
            InitializeComponent();
            // Assigned before the helpers below, which read the controller for sizes, resources
            // and colors.
            appController = controller;

            // Configure contents
            setSize();
            // Button bitmaps and localized label texts replace the designer defaults.
            setButtonImages();
            setLabelCulture();

            // Set layout
            appController.SetColors(Controls);
            // Set after SetColors so the controller's theme does not override the black-on-white
            // operation list.
            lstOperations.ForeColor = Color.Black;
            lstOperations.BackColor = Color.White;

            // BackgroundWorker
            loadFieldsWorker = new BackgroundWorker();
            // Progress and cancellation are enabled, but the ProgressChanged handler is empty, so
            // the reported percentages have no visible effect.
            loadFieldsWorker.WorkerReportsProgress = true;
            loadFieldsWorker.WorkerSupportsCancellation = true;
            loadFieldsWorker.DoWork += loadFieldsWorker_DoWork;
            loadFieldsWorker.RunWorkerCompleted += loadFieldsWorker_RunWorkerCompleted;
            loadFieldsWorker.ProgressChanged += loadFieldsWorker_ProgressChanged;
        }
        #endregion

        /// <summary>
        /// Restores a field file and one of its operations without user interaction, provided the
        /// field's reference point lies within 950 of the current GPS position. Any exception
        /// clears the controller's fields and is only logged.
        /// </summary>
        public void LoadAtStartup(String path, int operationId)
        {
            try
            {
                // Reference lines are loaded explicitly here, since displayField iterates them and
                // the step 1 path would otherwise load them lazily on selection.
                FieldObject f = new FieldObject();
                f.Load(path);
                f.LoadReferenceLines();

                // A one-element list with selectedField 0 lets the shared helpers, which index
                // fields[selectedField], work unchanged.
                fields = new List<FieldObject>() { f };
                selectedField = 0;

                Geodetic geoPos = new Geodetic();
                geoPos.FromRadians(
                    appController.OrGPS.Main.geoPos.lat,
                    appController.OrGPS.Main.geoPos.lon,
                    appController.OrGPS.Main.geoPos.alt);
                // Distance between the field's reference point and the live GPS fix; the fix
                // arrives in radians and is converted into a Geodetic first.
                double distance = CrsDefs.Distance2D(f.ReferencePoint, geoPos);
                
                // Beyond 950 the restore is abandoned with a log entry, leaving the active field
                // and operation as they were.
                if (distance > 950)
                {
                    appController.OrDebug.Write("Can't restore last operation (too far away)", EntryType.Error, EntryId.Ignore);
                    return;
                }

                // displayField takes its tangent-plane origin from fields[selectedField], so
                // selectedField must already point at this field.
                appController.OrFields.ActiveField = fields[selectedField];
                displayField(fields[selectedField]);

                // Reads operation operationId from the same file; as a one-element list it becomes
                // selectedOperation 0 for displayOperation.
                OperationInfo info = new OperationInfo();
                info.Load(path, operationId);
                operations = new List<OperationInfo>() { info };
                selectedOperation = 0;
                displayOperation();

                // Confirms the operation straight away, which step 2 would otherwise do through
                // the L2 soft key.
                appController.OrOpenGL.KeepVehicleInTopView = true;
                appController.OrFields.ActiveOperation.Confirm();
            }
            catch (Exception exception)
            {
                // Any failure in loading, drawing or confirming leaves the controller without a
                // field rather than half-loaded.
                appController.OrFields.Clear();
                appController.OrDebug.Write("Failed to load operation on startup");
                appController.OrDebug.Write(exception.Message);
            }
        }

        #region Events
        /// <summary>
        /// Runs when the control is first shown: it copies the user's sort preferences and
        /// auto-restore flag into the UI and opens step 1.
        /// </summary>
        private void ucLoadOperation_Load(object sender, EventArgs e)
        {
            fieldSorting = appController.OrSettings.ActiveUser.FieldSorting;
            operationSorting = appController.OrSettings.ActiveUser.OperationSorting;

            // Setting Checked fires chkAutoRestoreOp_CheckedChanged when the value differs from
            // the designer default, which also sets the checkbox image.
            chkAutoRestoreOp.Checked = appController.OrSettings.ActiveUser.AutoRestoreOperation;

            appController.OrFields.IsScuField = false;
            // Shows the field panel, which in turn starts field loading through its first Paint.
            showPanel(pnlChooseField.Name);
        }
        #endregion

        #region Helpers
        /// <summary>
        /// Draws an icon, optionally preceded by a caption, onto a control of size s. The icon is
        /// always centered vertically. Without text it is also centered horizontally. For example,
        /// s 48x64 with a 32x32 icon gives Y = 16 and X = 8.
        /// </summary>
        private static void paintButton(Size s, PaintEventArgs e, string text, string icon, int iconWidth, int iconHeight)
        {
            RectangleF rect;

            rect = new RectangleF
                {
                    Y = (s.Height - iconHeight) / 2f,
                    Width = iconWidth,
                    Height = iconHeight,
                };
            
            if (text == null)
            {
                // Centers the icon horizontally, for example (48 - 32) / 2 = 8.
                rect.X = (s.Width - iconWidth) / 2f;                
            }
            else
            {
                Font f      = new Font("Arial", 26, FontStyle.Bold, GraphicsUnit.Point);
                SolidBrush b = new SolidBrush(Color.White);

                // With a caption, the icon sits 8 px from the left edge and the text starts 8 px
                // past the icon's right edge, at y = 4.
                rect.X = 8;

                e.Graphics.DrawString(text, f, b, rect.X + iconWidth + 8, 4);
            }

            // Drawn after the caption, at the rectangle computed above.
            e.Graphics.DrawImage(Controller.GetResourceBitmap(icon), rect);
        }

        /// <summary>
        /// Shows the direct child panel whose Name matches and hides every other panel. The visible
        /// panel is moved to the top-left, so the operation panel, placed at y 304 in the designer,
        /// ends up at the same spot as the field panel. The control then shrinks to that panel's
        /// height.
        /// </summary>
        private void showPanel(string panelName)
        {
            foreach (Control c in Controls)
            {
                if (c is Panel)
                {
                    if (c.Name.Equals(panelName))
                    {
                        c.Location = new Point(0, 0);
                        c.Show();

                        // The control's own height follows the visible panel, for example 256 for
                        // either designer panel.
                        Height = c.Height;
                    }
                    else
                    {
                        c.Hide();
                    }
                }
            }
        }
        private void setSize()
        {
            // One pixel shorter than the field panel (255 for the designer's 256); the width
            // follows the controller's client area.
            Height = pnlChooseField.Height - 1;
            Width = appController.ClientArea.Width;
        }
        private void setLabelCulture()
        {
            Label7.Text = Controller.GetResourceString("lblDate") + ":";
            Label8.Text = Controller.GetResourceString("lblCreator") + ":";
            Label6.Text = Controller.GetResourceString("lblFile") + ":";

            Label4.Text = Controller.GetResourceString("lblDate") + ":";
            Label9.Text = Controller.GetResourceString("lblWorkWidth") + ":";
            Label10.Text = Controller.GetResourceString("lblSprayerWidth") + ":";
            Label13.Text = Controller.GetResourceString("lblOffset") + ":";
            Label14.Text = Controller.GetResourceString("lblNumber") + ":";

            // The auto-restore caption has no colon, unlike the other captions.
            label26.Text = Controller.GetResourceString("lblAutoRestoreOperatore");
        }
        private void setButtonImages()
        {
            btnReturnToStep1.Image      = Controller.GetResourceBitmap("pBack.png");
            btnContinueToStep2.Image    = Controller.GetResourceBitmap("pNext.png");
            btnFieldSort.Image          = Controller.GetResourceBitmap("0016.png");
            btnOperationSort.Image      = Controller.GetResourceBitmap("0016.png");
            btnFieldUp.Image            = Controller.GetResourceBitmap("pUp.png");
            btnFieldDown.Image          = Controller.GetResourceBitmap("pDown.png");
            btnOperationUp.Image        = Controller.GetResourceBitmap("pUp.png");
            btnOperationDown.Image      = Controller.GetResourceBitmap("pDown.png");
        }
        #endregion

        /// <summary>
        /// Goes back from step 2 to step 1, dropping the operation selection and restoring guidance
        /// line display that step 2 turned off. It relies on selectedField being valid, which step
        /// 2 is only entered with.
        /// </summary>
        private void btnReturnToStep1_Click(object sender, EventArgs e)
        {
            // Clearing the list box selection raises SelectedIndexChanged when an item was
            // selected, so selectedOperation becomes -1 and the operation labels reset.
            lstOperations.SelectedIndex = -1;
            
            if (fields[selectedField].HasGuidanceLines)
            {
                appController.OrOpenGL.ShowGuidanceLines = true;
            }            

            // With selectedOperation at -1 this clears the active operation, the reference line
            // and the headlands.
            displayOperation();
            showPanel(pnlChooseField.Name);
        }

        /// <summary>
        /// Advances to step 2 only when a field is selected; otherwise it shows a message and stays
        /// on step 1.
        /// </summary>
        private void btnContinueToStep2_Click(object sender, EventArgs e)
        {
            if (selectedField != -1)
            {
                showPanel(pnlChooseOperation.Name);
                // Reparses the field's operations only if the field changed since the last visit,
                // because of the reloadOperations flag.
                loadOperationsFromMemory();

                // Undoes the swath hiding that the field panel's paint handler applies.
                appController.OrOpenGL.HideSwaths = false;
                
                // Guidance lines are hidden in step 2; btnReturnToStep1_Click turns them back on.
                if (fields[selectedField].HasGuidanceLines)
                {
                    appController.OrOpenGL.ShowGuidanceLines = false;
                }

                // Selects the next operation in the list box. After a reload or a return from step
                // 2 the selection is -1, so this picks the first operation, (-1 + 1) % count = 0.
                btnOperationDown_Click(null, null);
            }
            else
            {
                appController.ShowMessageBox("msgNoFieldSelected", null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        #region Step 1
        /// <summary>
        /// Runs on every repaint of the field panel, so the view settings below are reapplied each
        /// time. The field load it starts is guarded by initFieldsLoaded and the worker's busy
        /// state.
        /// </summary>
        private void pnlChooseField_Paint(object sender, PaintEventArgs e)
        {
            string mess = string.Format("{0} 1. {1}",
                                        Controller.GetResourceString("lblStep"),
                                        Controller.GetResourceString("lblField"));

            appController.PaintPanel(pnlChooseField, e, mess);
            loadFieldsFromMemory();

            appController.OrOpenGL.TopView = true;
            appController.OrOpenGL.ZoomExtend = true;
            appController.OrOpenGL.HideSwaths = true;
        }

        /// <summary>
        /// Reacts to a new field selection. It shows the field's details, sets it as the
        /// controller's active field, draws it, and marks the operation list for reloading.
        /// Deselection events, where nothing is selected, are ignored by the early return.
        /// </summary>
        private void lstFields_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstFields.SelectedIndices.Count == 0) return;

            selectedField = lstFields.SelectedIndices[0];

            if (selectedField > -1)
            {
                lblFieldDate.Text = fields[selectedField].Created.ToString("f");
                lblFieldCreator.Text = fields[selectedField].Creator;
                lblFieldPath.Text = fields[selectedField].FilePath;

                // The background load reads only the field file, so reference lines are loaded
                // lazily the first time a field is selected.
                if (fields[selectedField].ReferenceLines == null)
                {
                    fields[selectedField].LoadReferenceLines();
                }

                // Fields with a contour show their area; length and orientation don't apply and
                // stay as unit placeholders.
                if (fields[selectedField].HasContour)
                {
                    lblArea.Text = appController.DisplayNumericValue(fields[selectedField].Area, AreaUnit.Ha, AreaUnit.Ac, 3);
                    lblLength.Text = (appController.IsImperial) ? "- yd" : "- m";
                    lblOrientation.Text = "- °";
                }
                else if (fields[selectedField].IsABLine)
                {
                    lblArea.Text = (appController.IsImperial) ? "- ac" : "- ha";
                    // Element 0 is shown as a length in meters or yards, and element 1 is
                    // converted from radians to degrees; for example π/2 displays as 90°.
                    double[] lengthAndOrientation = fields[selectedField].GetLengthAndOrientation();
                    lblLength.Text = appController.DisplayNumericValue((float)lengthAndOrientation[0], LengthUnit.Meter, LengthUnit.Yard, 2);
                    lblOrientation.Text = appController.DisplayNumericValue((float)(lengthAndOrientation[1] * (180.0 / Math.PI)), "°", 2);
                }
                else
                {
                    lblArea.Text = (appController.IsImperial) ? "- ac" : "- ha";
                    lblLength.Text = (appController.IsImperial) ? "- yd" : "- m";
                    lblOrientation.Text = "- °";
                }

                // Active field set
                appController.OrFields.ActiveField = fields[selectedField];
                
                displayField(fields[selectedField]);
            }
            else
            {
                lblFieldDate.Text = "-";
                lblFieldCreator.Text = "-";
                lblArea.Text = "-";
                lblFieldPath.Text = "-";

                appController.OrFields.Clear();
                displayField(null);
            }

            // Forces loadOperationsFromMemory to reparse the newly selected field's file when step
            // 2 is entered.
            reloadOperations = true;
        }

        /// <summary>
        /// Lets the user choose how fields are sorted, saves the choice in the user's settings and
        /// rebuilds the list. The option order in the array must match the index mapping in both
        /// switches.
        /// </summary>
        private void btnFieldSort_Click(object sender, EventArgs e)
        {
            string[] options = 
            {
                Controller.GetResourceString("lblName"),
                Controller.GetResourceString("lblCreated"),
                Controller.GetResourceString("lblRecentlyUsed"),
                Controller.GetResourceString("lblDistance")
            };

            ObroRix.Forms.frmNumeric f;
            // Preselects the current method in the dialog; any method outside the three listed,
            // including Name, preselects index 0.
            switch (fieldSorting)
            {
                case SortMethod.CreationDate:
                    f = new Forms.frmNumeric(options, 1, "");
                    break;
                case SortMethod.ModifiedDate:
                    f = new Forms.frmNumeric(options, 2, "");
                    break;
                case SortMethod.Distance:
                    f = new Forms.frmNumeric(options, 3, "");
                    break;
                default:
                    f = new Forms.frmNumeric(options, 0, "");
                    break;
            }
            f.Theme = appController.ActiveTheme;
            f.ShowDialog();

            // An index outside 0–3 leaves fieldSorting unchanged, though it is still saved and the
            // list still rebuilt.
            switch (f.SelectedIndex)
            {
                case 0:
                    fieldSorting = SortMethod.Name;
                    break;
                case 1:
                    fieldSorting = SortMethod.CreationDate;
                    break;
                case 2:
                    fieldSorting = SortMethod.ModifiedDate;
                    break;
                case 3:
                    fieldSorting = SortMethod.Distance;
                    break;
            }
            appController.OrSettings.ActiveUser.FieldSorting = fieldSorting;
            populateFieldList();
        }

        /// <summary>
        /// Moves the field selection up one row, wrapping from the first row to the last. With
        /// nothing selected the index starts at 1, so the first row gets selected. For example,
        /// with 5 items and row 0 selected the new index is 4.
        /// </summary>
        private void btnFieldUp_Click(object sender, EventArgs e)
        {
            if (lstFields.Items.Count > 0)
            {
                int index = (lstFields.SelectedIndices.Count == 0) ? 1 : lstFields.SelectedIndices[0];
                lstFields.SelectedIndices.Clear();

                int newIndex = (index > 0) ? --index : lstFields.Items.Count - 1;
                
                lstFields.SelectedIndices.Add(newIndex);

                // Selecting the item raises SelectedIndexChanged, which loads and draws the field.
                lstFields.Items[newIndex].Selected = true;
                lstFields.Items[newIndex].EnsureVisible();
                lstFields.Focus();
            }
        }

        /// <summary>
        /// Moves the field selection down one row, wrapping from the last row to the first. With
        /// nothing selected the index starts at -1, so the first row gets selected. For example,
        /// with 5 items and row 4 selected, (4 + 1) % 5 = 0.
        /// </summary>
        private void btnFieldDown_Click(object sender, EventArgs e)
        {
            if (lstFields.Items.Count > 0)
            {
                int index = (lstFields.SelectedIndices.Count == 0) ? -1 : lstFields.SelectedIndices[0];
                lstFields.SelectedIndices.Clear();

                int newIndex = ++index % lstFields.Items.Count;
                
                lstFields.SelectedIndices.Add(newIndex);

                lstFields.Items[newIndex].Selected = true;
                lstFields.Items[newIndex].EnsureVisible();
                lstFields.Focus();
            }
        }

        /// <summary>
        /// Starts the one-time background field load and shows the hourglass; the completion
        /// handler hides it again.
        /// </summary>
        private void loadFieldsFromMemory()
        {
            if (!initFieldsLoaded)
            {
                appController.OrOpenGL.Hourglass = true;

                // Paints can arrive while the worker still runs; those calls only log and do not
                // start a second load.
                if (!loadFieldsWorker.IsBusy)
                {
                    loadFieldsWorker.RunWorkerAsync();
                }
                else
                {
                    appController.OrDebug.Write("BackgroundWorker busy (load fields)");
                }
            }
        }

        /// <summary>
        /// Rebuilds the field list view from fields in the chosen sort order, with a distance
        /// column, and selects the first row. With an empty field list nothing is changed.
        /// </summary>
        private void populateFieldList()
        {
            Geodetic geoPos = new Geodetic();
            geoPos.FromRadians(
                appController.OrGPS.Main.geoPos.lat,
                appController.OrGPS.Main.geoPos.lon,
                appController.OrGPS.Main.geoPos.alt);

            if (fields.Count > 0)
            {
                lstFields.Items.Clear();

                // Distance sorting needs a valid fix; otherwise sorting falls back to Name for
                // this control, while the saved user setting stays as it was.
                if (!geoPos.IsValid && fieldSorting == SortMethod.Distance)
                {
                    appController.OrDebug.Write("Fields sorted by name because of invalid GPS position");
                    fieldSorting = SortMethod.Name;
                }

                foreach (FieldObject f in fields)
                {
                    // fields.Sort() uses FieldObject's own comparison, so every element gets the
                    // sort method first, and distances are refreshed only when the fix is valid.
                    f.SortOrder = fieldSorting;

                    if (geoPos.IsValid)
						{ f.UpdateDistance(geoPos); }
                }

                fields.Sort();
                lstFields.BeginUpdate();

                foreach (FieldObject f in fields)
                {
                    float dist;
                    string unit;

                    if (appController.IsImperial)
                    {
                        // The out string, not the returned number, is what goes into the Distance
                        // column; the number only picks the range.
                        dist = UnitConverter.Convert(
                            (float)f.Distance,
                            LengthUnit.UsMile,
                            out unit,
                            1);

                        // Above 50 miles a fixed ">50 mi" text is shown; below 1 mile the text is
                        // rebuilt in whole yards.
                        if (dist > 50)
                        {
                            unit = ">50 mi";
                        }
                        else if (dist < 1)
                        {
                            UnitConverter.Convert((float)f.Distance, LengthUnit.Yard, out unit, 0);
                        }
                    }
                    else
                    {
                        dist = UnitConverter.Convert(
                            (float)f.Distance,
                            LengthUnit.Kilometer,
                            out unit,
                            1);

                        // The same ranges apply in metric: over 50 km shows ">50 km", and under 1
                        // km, for example 0.4 km, is rebuilt in whole meters.
                        if (dist > 50)
                        {
                            unit = ">50 km";
                        }
                        else if (dist < 1)
                        {
                            UnitConverter.Convert((float)f.Distance, LengthUnit.Meter, out unit, 0);
                        }
                    }

                    // A field without a name is still listed, as "???".
                    string text = f.Name ?? "???";
                    lstFields.Items.Add(new ListViewItem(new string[] { text, unit }));
                }

                lstFields.EndUpdate();

                // Columns are rebuilt after filling; the name column takes the list width minus 90
                // px, and the distance column gets 60 px.
                lstFields.Columns.Clear();
                lstFields.Columns.Add("Name", lstFields.Width - 90, HorizontalAlignment.Left);
                lstFields.Columns.Add("Distance", 60, HorizontalAlignment.Right);

                lstFields.SelectedIndices.Clear();
                // Selecting row 0 raises SelectedIndexChanged, which makes the first field in sort
                // order active and draws it.
                lstFields.SelectedIndices.Add(0);

                lstFields.Items[0].Selected = true;
                lstFields.Items[0].EnsureVisible();
                lstFields.Focus();
            }
        }

        /// <summary>
        /// Replaces the OpenGL overlay with the given field's lines, or just clears it for null.
        /// The tangent plane comes from fields[selectedField], not from the argument, so callers
        /// must pass that same field.
        /// </summary>
        private void displayField(FieldObject field)
        {
            // These four lists are cleared first, so a redraw never stacks on a previous field's
            // graphics.
            appController.OrOpenGL.HeadlandList.Clear();
            appController.OrOpenGL.PolylineList.Clear();
            appController.OrOpenGL.LocationMarkers.Clear();
            appController.OrOpenGL.GuidanceLineList.Clear();

            if (field == null) { return; }

            // Create polylines
            PointF anchor = new PointF();

            // Makes the field's reference point the origin for the Geodetic-to-Cartesian
            // conversions below.
            appController.OrCrs.UpdateTangentPlane(fields[selectedField].ReferencePoint);
            appController.OrOpenGL.ActiveScene = Scene.MAIN;
            appController.OrOpenGL.KeepVehicleInTopView = false;

            for (int i = 0; i < field.ReferenceLines.Count; i++)
            {
                Geodetic[] coords = field.ReferenceLines[i].Coordinates;
                // A line with fewer than two points can't form a polyline and gets no start marker
                // either.
                if (coords.Length < 2) { continue; }

                glPolyline pl = new glPolyline(Color.FromName("DodgerBlue"))
                {
                    LineWidth = 2f,
                    Transparency = 25,
                    Points = new PointF[coords.Length]
                };

                for (int j = 0; j < coords.Length; j++)
                {
                    Cartesian point = appController.OrCrs.Convert(coords[j]);
                    pl.Points[j] = new PointF((float)point.X, (float)point.Y);
                }
                appController.OrOpenGL.PolylineList.Add(pl);

                // Each drawn reference line gets a red marker at its first point.
                glLocationMarker lm = new glLocationMarker(MarkerType.Circle2D, Color.Red);
                lm.Render();
                lm.Location.X = pl.Points[0].X;
                lm.Location.Y = pl.Points[0].Y;
                appController.OrOpenGL.LocationMarkers.Add(lm);

                // Ends as the last point of the last drawn reference line, or stays (0,0) when
                // none was drawn.
                anchor = pl.Points[pl.Points.Length - 1];
            }

            // Create guidance lines
            for (int i = 0; i < field.GuidanceLines.Count; i++)
            {
                // Guidance lines are already Cartesian, so their points are copied without
                // conversion.
                Cartesian[] coords = field.GuidanceLines[i];

                glPolyline pl = new glPolyline(Color.FromName("DodgerBlue"))
                {
                    LineWidth = 2f,
                    Transparency = 25,
                    Points = new PointF[coords.Length]
                };

                for (int j = 0; j < coords.Length; j++)
                {
                    pl.Points[j] = new PointF((float)coords[j].X, (float)coords[j].Y);
                }

                appController.OrOpenGL.GuidanceLineList.Add(pl);
            }
            
            appController.OrOpenGL.ShowGuidanceLines = field.HasGuidanceLines;

            // No field boundary? Add marker
            if (!field.HasContour)
            {
                // A field without a boundary gets an extra marker at the end of its last reference
                // line.
                glLocationMarker lm = new glLocationMarker(MarkerType.Circle2D, Color.Red);
                lm.Render();
                lm.Location.X = anchor.X;
                lm.Location.Y = anchor.Y;
                appController.OrOpenGL.LocationMarkers.Add(lm);
            }
        }

        /// <summary>
        /// Kept only to receive the worker's progress reports; it updates nothing.
        /// </summary>
        void loadFieldsWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Runs on the UI thread after DoWork. On error it logs, hides the hourglass and leaves
        /// initFieldsLoaded false, so the next paint of the field panel retries the load.
        /// </summary>
        void loadFieldsWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                appController.OrDebug.Write("Failed to load fields: " + e.Error.Message, EntryType.Error, EntryId.Ignore);
                appController.OrOpenGL.Hourglass = false;
                return;
            }

            populateFieldList();
            // Set after the list is filled, which stops later paints from starting new loads.
            initFieldsLoaded = true;

            appController.OrOpenGL.Hourglass = false;
        }

        /// <summary>
        /// Runs on the worker thread. It loads each *.kml file in the fields folder into a fresh
        /// fields list. Files that throw on load are copied to a .bak backup and deleted, so they
        /// are not retried on later starts.
        /// </summary>
        void loadFieldsWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            string fieldDir = MivatixEnvironment.GetFolderPath(MivatixEnvironment.DataFolder.Fields);
            DirectoryInfo dir = new DirectoryInfo(fieldDir);
            FileInfo[] infos = dir.GetFiles("*.kml");

            List<corruptFile> corruptFiles = new List<corruptFile>();

            fields = new List<FieldObject>();
            for (int i = 0; i < infos.Length; i++)
            {
                FieldObject f = new FieldObject();

                try
                {
                    f.Load(infos[i].FullName);
                    fields.Add(f);

                    // Progress runs from 0 to 80 during loading; for example, with 10 files, file
                    // 5 reports 80 * 5 / 10 = 40.
                    loadFieldsWorker.ReportProgress(0 + 80 * i / infos.Length);
                }
                catch (Exception)
                {
                    // The failing file's index into infos and its full path are kept for the
                    // backup step below.
                    corruptFile cf = new corruptFile();
                    cf.reference = i;
                    cf.name = infos[i].FullName;
                    corruptFiles.Add(cf);
                }
            }

            // Back up and remove corrupt file(s)
            for (int i = 0; i < corruptFiles.Count; i++)
            {
                // The backup name swaps the extension, for example "field.kml" becomes
                // "field.bak". An existing backup is not overwritten, but the KML is deleted
                // either way.
                string destFileName = corruptFiles[i].name.Replace(".kml", ".bak");
                if (!File.Exists(destFileName))
                    File.Copy(infos[corruptFiles[i].reference].FullName, destFileName);
                File.Delete(corruptFiles[i].name);

                appController.OrDebug.Write("Failed to load " + corruptFiles[i].name, EntryType.Error, EntryId.Cancelled);
                appController.OrDebug.Write("Saved a backup of the corrupt file");
            }
            loadFieldsWorker.ReportProgress(100);
        }

        /// <summary>
        /// Pairs a failed file's index into the worker's FileInfo array with its full path.
        /// </summary>
        private struct corruptFile
        {
            public int reference;
            public string name;
        }
        #endregion

        #region Step 2
        /// <summary>
        /// Unlike the field panel's handler, this only paints the panel header.
        /// </summary>
        private void pnlChooseOperation_Paint(object sender, PaintEventArgs e)
        {
            string mess = string.Format("{0} 2. {1}",
                                        Controller.GetResourceString("lblStep"),
                                        Controller.GetResourceString("lblOperation"));

            appController.PaintPanel(pnlChooseOperation, e, mess);
        }

        /// <summary>
        /// Copies the newly selected operation into the active operation and shows its details, or
        /// resets every label to "-" when nothing is selected. It is also called directly with null
        /// arguments when the list is empty.
        /// </summary>
        private void lstOperations_SelectedIndexChanged(object sender, EventArgs e)
        {
            selectedOperation = lstOperations.SelectedIndex;

            // Runs before the labels update, so the active operation changes even if a label
            // lookup fails.
            displayOperation();
            if (selectedOperation > -1)
            {
                lblOperationDate.Text = operations[selectedOperation].Created.ToString("f");
                lblMachineWidth.Text = appController.DisplayNumericValue(
                    operations[selectedOperation].MachineWidth,
                    LengthUnit.Meter, LengthUnit.Inch,
                    3);
                lblSprayerWidth.Text = appController.DisplayNumericValue(
                    operations[selectedOperation].SprayerWidth,
                    LengthUnit.Meter, LengthUnit.Inch,
                    3);

                // Operations with an enabled pattern get a localized suffix on the sprayer width
                // label.
                if (operations[selectedOperation].Pattern.Enabled)
                {
                    lblSprayerWidth.Text += string.Format(" ({0} {1})",
                                                Controller.GetResourceString("lblWith"),
                                                Controller.GetResourceString("lblSprayerPath"));
                }

                lblOffset.Text = appController.DisplayNumericValue(
                    operations[selectedOperation].Offset,
                    LengthUnit.Meter, LengthUnit.Inch,
                    3);

                // A swath limit of 0 is shown as "-", any other value as its number.
                lblSwathLimit.Text = (operations[selectedOperation].SwathLimit == 0) ?
                        "-" :
                        string.Format("{0}", operations[selectedOperation].SwathLimit);
            }
            else
            {
                lblOperationDate.Text = "-";
                lblMachineWidth.Text = "-";
                lblSprayerWidth.Text = "-";
                lblOffset.Text = "-";
                lblSwathLimit.Text = "-";
            }
        }

        /// <summary>
        /// Lets the user choose name or creation-date sorting for operations, saves it and rebuilds
        /// the list. operations must already be loaded, which holds because the sort button sits on
        /// the step 2 panel.
        /// </summary>
        private void btnOperationSort_Click(object sender, EventArgs e)
        {
            string[] options = 
            {
                Controller.GetResourceString("lblName"),
                Controller.GetResourceString("lblDate")
            };

            ObroRix.Forms.frmNumeric f;
            switch (operationSorting)
            {
                case SortMethod.CreationDate:
                    f = new Forms.frmNumeric(options, 1, "");
                    break;
                default:
                    f = new Forms.frmNumeric(options, 0, "");
                    break;
            }
            f.Theme = appController.ActiveTheme;
            f.ShowDialog();

            // Any other dialog index leaves operationSorting unchanged.
            switch (f.SelectedIndex)
            {
                case 0:
                    operationSorting = SortMethod.Name;
                    break;
                case 1:
                    operationSorting = SortMethod.CreationDate;
                    break;
            }
            appController.OrSettings.ActiveUser.OperationSorting = operationSorting;
            populateOperationList();
        }

        /// <summary>
        /// Moves the operation selection up one row; from the first row or from no selection (-1)
        /// it wraps to the last row.
        /// </summary>
        private void btnOperationUp_Click(object sender, EventArgs e)
        {
            if (lstOperations.Items.Count > 0)
            {
                if (lstOperations.SelectedIndex > 0)
                {
                    lstOperations.SelectedIndex -= 1;
                }
                else
                {
                    lstOperations.SelectedIndex = lstOperations.Items.Count - 1;
                }
            }
        }

        /// <summary>
        /// Moves the operation selection down, wrapping at the end; from no selection, (-1 + 1) %
        /// count selects row 0.
        /// </summary>
        private void btnOperationDown_Click(object sender, EventArgs e)
        {
            if (lstOperations.Items.Count > 0)
            {
                lstOperations.SelectedIndex = (lstOperations.SelectedIndex + 1) % lstOperations.Items.Count;
            }
        }

        /// <summary>
        /// Shows the preferences icon only while checked, and writes the setting only when it
        /// actually differs. The Load handler's assignment of Checked therefore doesn't write back
        /// the value it just read.
        /// </summary>
        private void chkAutoRestoreOp_CheckedChanged(object sender, EventArgs e)
        {
            chkAutoRestoreOp.Image = (chkAutoRestoreOp.Checked) ? Controller.GetResourceBitmap("preferences.png") : null;

            if (appController.OrSettings.ActiveUser.AutoRestoreOperation != chkAutoRestoreOp.Checked)
            {
                appController.OrSettings.ActiveUser.AutoRestoreOperation = chkAutoRestoreOp.Checked;
            }
        }

        /// <summary>
        /// Rebuilds operations from the selected field's file when reloadOperations is set.
        /// Duplicate operation ids in the file are renumbered first and the file rewritten. Contour
        /// operations are rejected when the field boundary is invalid. Nodes that throw are logged
        /// and skipped.
        /// </summary>
        private void loadOperationsFromMemory()
        {
            if (!reloadOperations) return;

            operations = new List<OperationInfo>();

            if (selectedField > -1)
            {
                int count = 0;
                int failedCount = 0;
                string fileName = Path.GetFileName(fields[selectedField].FilePath);
                appController.OrDebug.Write(string.Format("Loading operations of {0}", fileName));

                // Checked once per field rather than once per node.
                bool validContour = fields[selectedField].IsValidContour();
                
                XmlTextReader reader = new XmlTextReader(fields[selectedField].FilePath);
                reader.WhitespaceHandling = WhitespaceHandling.None;
                // No resolver is set, so external resources referenced by the file are not fetched
                // while parsing.
                reader.XmlResolver = null;
                
                XmlDocument doc = new XmlDocument();
                doc.Load(reader);
                reader.Close();

                // May renumber ids and save the file before the operations are read, so the ids
                // loaded below are unique.
                validateOperationIds(doc, fields[selectedField].FilePath);
                
                XmlNodeList nodeList = doc.SelectNodes("//Operation");
                foreach (XmlNode node in nodeList)
                {
                    OperationInfo oi = new OperationInfo();

                    try
                    {
                        oi.Load(node);                        

                        if (oi.OperationMode == FieldType.Contour && !validContour)
                        {
                            // Rejected contour operations skip count++, unlike those that throw.
                            // For example, with three nodes where one is ok, one is a rejected
                            // contour and one throws, the log reads "Found 2 operations (2 failed
                            // to load)".
                            failedCount++;
                            appController.OrDebug.Write("Loading operation failed: Invalid field boundary");
                            continue;
                        }

                        operations.Add(oi);
                    }
                    catch (Exception except)
                    {
                        failedCount++;
                        appController.OrDebug.Write(string.Format("Loading operation failed: {0}", except.Message));
                    }

                    count++;
                }
                appController.OrDebug.Write(string.Format("Found {0} operations ({1} failed to load)", count, failedCount));
            }

            // Runs even when no field is selected, so the list box is emptied along with
            // operations.
            populateOperationList();
            reloadOperations = false;
        }

        private void validateOperationIds(XmlDocument doc, string file)
        {
            bool fileChanged = false;

            XmlNodeList operations = doc.SelectNodes("//Operation");
            foreach (XmlNode r in operations)
            {
                if (r.Attributes.Count > 0)
                {
                    int orginalId = int.Parse(r.Attributes[0].InnerText);
                    int newId = orginalId;
                    
                    // Each increment is written back right away so the next uniqueness check sees
                    // it. For example, with ids 3, 3, 4 the first becomes 4, then 5; the second 3
                    // is now unique, giving 5, 3, 4.
                    while (!isUniqueOperationID(newId, doc))
                    {
                        newId++;
                        r.Attributes[0].InnerText = newId.ToString();
                    }

                    if (orginalId != newId)
                    {
                        fileChanged = true;
                        appController.OrDebug.Write(string.Format("Fixed duplicate operation id: {0} -> {1}", orginalId, newId));
                        r.Attributes[0].InnerText = newId.ToString();
                    }
                }
            }

            if (fileChanged)
                doc.Save(file);
        }

        /// <summary>
        /// An id counts as unique when at most one Operation under Document/Folder carries it; the
        /// node being checked is itself one of them.
        /// </summary>
        private bool isUniqueOperationID(int operationId, XmlDocument doc)
        {
            string xPath = string.Format("//Document/Folder/Operation[@id='{0}']", operationId);
            XmlNodeList nodes = doc.SelectNodes(xPath);

            return (nodes.Count < 2);
        }

        /// <summary>
        /// Sorts operations with the chosen method and fills the list box in that order, so list
        /// box indices are valid indices into operations. An empty list goes through the selection
        /// handler directly to reset labels and the active operation.
        /// </summary>
        private void populateOperationList()
        {
            lstOperations.Items.Clear();
            if (operations.Count > 0)
            {
                foreach (OperationInfo oi in operations)
                {
                    // OperationInfo's own comparison uses SortOrder, so every element gets it
                    // before operations.Sort().
                    oi.SortOrder = operationSorting;                    
                }

                operations.Sort();
                lstOperations.BeginUpdate();

                foreach (OperationInfo oi in operations)
                {
                    if (oi.Name == null)
                    {
                        // A nameless operation still takes a row, so list rows and operations stay
                        // aligned.
                        lstOperations.Items.Add("Error getting name");
                    }
                    else
                    {
                        lstOperations.Items.Add(oi.Name);
                    }
                }

                lstOperations.EndUpdate();
            }
            else
            {
                // Called explicitly because an already empty list raises no selection change; with
                // SelectedIndex -1 this clears the labels and the active operation.
                lstOperations_SelectedIndexChanged(null, null);
            }
        }

        /// <summary>
        /// Copies the selected operation into the controller's active operation and sets the
        /// reference line and headlands to match, or clears all three when nothing is selected. It
        /// indexes fields[selectedField], so a valid field selection is required.
        /// </summary>
        private void displayOperation()
        {
            if (selectedOperation != -1)
            {
                // Cleared first so no value from the previous operation survives in a property
                // copied below.
                appController.OrFields.ActiveOperation.Clear();
                appController.OrFields.ActiveOperation.OperationMode = operations[selectedOperation].OperationMode;
                appController.OrFields.ActiveOperation.SprayerWidth = operations[selectedOperation].SprayerWidth;
                appController.OrFields.ActiveOperation.Pattern = operations[selectedOperation].Pattern;
                appController.OrFields.ActiveOperation.Offset = operations[selectedOperation].Offset;
                appController.OrFields.ActiveOperation.SprayerOffsets = operations[selectedOperation].SprayerOffsets;
                appController.OrFields.ActiveOperation.SwathLimit = operations[selectedOperation].SwathLimit;
                appController.OrFields.ActiveOperation.ID = operations[selectedOperation].ID;
                appController.OrFields.ActiveOperation.Name = operations[selectedOperation].Name;
                appController.OrFields.ActiveOperation.IsGuidanceLine = operations[selectedOperation].IsGuidanceLine;
                appController.OrFields.ActiveOperation.Creator = operations[selectedOperation].Creator;
                appController.OrFields.ActiveOperation.Created = operations[selectedOperation].Created;
				appController.OrFields.ActiveOperation.ReferenceIds = operations[selectedOperation].ReferenceIds;
                appController.OrFields.ActiveOperation.Locked = operations[selectedOperation].Locked;

                // Guidance-line operations use the field's first guidance line; others build the
                // line from the field's reference lines. ReferenceLineOffset_Main is read only
                // after this assignment.
                appController.OrFields.ReferenceLine = (operations[selectedOperation].IsGuidanceLine) ? 
                    fields[selectedField].GuidanceLines[0] :
                    getReferenceLineCoordinates();
				
				// Guidance-line and Curve operations skip the distance check. For all
				// others, an offset beyond ±950 clears the operation, the reference line and the
				// headlands, and the method returns before the headlands are rebuilt and
				// MachineWidth is set.
				if (!operations[selectedOperation].IsGuidanceLine && operations[selectedOperation].OperationMode != FieldType.Curve)
                {
                    float refLineOffsetMain = appController.OrFields.ReferenceLineOffset_Main;
                    if (Math.Abs(refLineOffsetMain) > 950)
                    {
                        string text = string.Format(Controller.GetResourceString("msgTooFarAway"), 950f);
                        appController.ShowMessageBox(text, null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                        appController.OrFields.ActiveOperation.Clear();
                        appController.OrFields.ReferenceLine = null;
                        appController.OrFields.ClearHeadlands();
                        return;
                    }                    
                }

                // Headlands are rebuilt from scratch for each selection, one per stored reference
                // id and offset.
                appController.OrFields.ClearHeadlands();
                foreach (HeadlandObject h in operations[selectedOperation].HeadlandList)
                {
                    appController.OrFields.AddHeadland(h.ReferenceId, h.Offset);
                }

                // Set last, after headlands, and skipped entirely when the distance check above
                // clears the operation.
                appController.OrFields.ActiveOperation.MachineWidth = operations[selectedOperation].MachineWidth;
            }
            else
            {
                appController.OrFields.ActiveOperation.Clear();
                appController.OrFields.ReferenceLine = null;
                appController.OrFields.ClearHeadlands();
            }
        }

        private Cartesian[] getReferenceLineCoordinates()
        {
            List<Cartesian> points = new List<Cartesian>();

            if (operations[selectedOperation].OperationMode == FieldType.Contour)
            {
                for (int i = 0; i <= fields[selectedField].ContourIndex; i++)
                {
                    Geodetic[] coords = fields[selectedField].ReferenceLines[i].Coordinates;

                    int j;
                    // Each line's last point is left out except on the final line. For example,
                    // with ContourIndex 1, a 4-point line followed by a 3-point line gives 3 + 3 =
                    // 6 points.
                    for (j = 0; j < coords.Length - 1; j++)
                    {
                        points.Add(appController.OrCrs.Convert(coords[j]));
                    }
                    if (i == fields[selectedField].ContourIndex) { points.Add(appController.OrCrs.Convert(coords[j])); }
                }
            }
            else
            {
                int refId = 0;
                // Without a stored reference id, the error is logged and refId stays 0.
                if (operations[selectedOperation].ReferenceIds.Count == 0)
				{
					appController.OrDebug.Write("Missing ReferenceId", EntryType.Error, EntryId.FS_INVALID_REFERENCE);
				}
				else
                {
					refId = operations[selectedOperation].ReferenceIds[0];
				}

                // Reference line IDs run one above the stored reference ids; for example, refId 2
                // selects the line with ID 3.
                LineObject lineObject = fields[selectedField].ReferenceLines.Find(pm => pm.ID == refId + 1);
                for (int i = 0; i < lineObject.Coordinates.Length; i++)
                    {
                        points.Add(appController.OrCrs.Convert(lineObject.Coordinates[i]));
                    }
                }
            
            return points.ToArray();
        }
        #endregion

        #region Soft keys + Options
        /// <summary>
        /// The Ready soft key exists only while step 2's panel is visible.
        /// </summary>
        private bool ShowSoftKey_Ready
        {
            get { return pnlChooseOperation.Visible; }
        }

        public void L1_Update(ObroRix.Components.Softkey s)
        {
            s.Update("sfkCancel", "pCancel.png");
        }
        /// <summary>
        /// Reports the key as handled in every case, after clearing what this control loaded.
        /// </summary>
        public bool L1_MouseUp()
        {
            Cancel();
            return true;
        }

        public void L2_Update(ObroRix.Components.Softkey s)
        {
            if (ShowSoftKey_Ready)
            { s.Update("sfkReady", "0093.png"); }
            else
            { s.Update(null, null); }
        }
        /// <summary>
        /// Confirms the active operation only in step 2 with an operation selected, returning true;
        /// otherwise it returns false, showing a message when in step 2 without a selection.
        /// </summary>
        public bool L2_MouseUp()
        {
            if (ShowSoftKey_Ready)
            {
                if (selectedOperation != -1)
                {
                    appController.OrFields.ActiveOperation.Confirm();
                    return true;
                }
                else
                {
                    appController.ShowMessageBox("msgNoOperationSelected", null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            return false;
        }
        #endregion

        #region Cancel
        /// <summary>
        /// Exit from loading an operation and clear all displayed objects.
        /// </summary>
        private void Cancel()
        {
            // Besides the controller's fields and swaths, this clears the same four OpenGL lists
            // that displayField fills.
            appController.OrFields.Clear();
            appController.OrOpenGL.ClearSwaths();

            appController.OrOpenGL.HeadlandList.Clear();
            appController.OrOpenGL.PolylineList.Clear();
            appController.OrOpenGL.LocationMarkers.Clear();
            appController.OrOpenGL.GuidanceLineList.Clear();
        }
        #endregion
    }
}
