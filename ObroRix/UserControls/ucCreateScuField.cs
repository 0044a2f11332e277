/*
 * Lets the operator record an A-B reference line by driving. A and B take the tractor's current
 * position, and a timer shows the live distance from A until the line reaches the user's minimum
 * length. A field and an operation are then built from the two points in the controller's shared
 * field state, which the buttons read and reset, and the line is drawn through the OpenGL polyline
 * list. Saving writes a KML file holding the reference point and lines, then reopens that file to
 * append the operation under an operations folder.
 */
using System.Drawing;
using System.Windows.Forms;
using System;
using Mivatix.Common;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using Mivatix.Dbg;


namespace ObroRix.UserControls
{
    /// <summary>
    /// This usercontrol will create a Section Controller field from an 
    /// interactive AB-Line. This new field will be created in the field data folder
    /// and will get a unique name.
    /// </summary>
    public partial class ucCreateScuField : UserControl
    {
        /// <summary>
        /// Set to true by either initABline overload; btnA_Click uses it to decide whether an
        /// existing field and operation must be torn down before a new A point is taken.
        /// </summary>
        bool initialized;
        /// <summary>
        /// Polyline for the A-B line; each initABline overload replaces it and makes it the only
        /// entry in the OpenGL polyline list.
        /// </summary>
        private Mivatix.Gfx.glPolyline ablineGfx;
        /// <summary>
        /// Working width in metres that createFieldAndOperation copies into the new operation; it
        /// comes from the active operation, the section controller, the machine settings or manual
        /// entry.
        /// </summary>
        private float totalBoomWidth;
        /// <summary>
        /// Created in the Load handler and switched on by validateABline only while the line is
        /// shorter than the minimum length.
        /// </summary>
        System.Windows.Forms.Timer tmrAutoUpdateDistance;
        #region Private parameters

        private readonly Controller appController;

        #endregion
        public ucCreateScuField(Controller controller)
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            appController = controller;
            // Color setup runs before panel1 is recoloured, so the strip starts in the control's
            // foreground color whatever SetColors assigns to it.
            setSize();
            setLabelCulture();
            setButtonImages();
            appController.SetColors(Controls);

            panel1.BackColor = this.ForeColor;

        }

        private void ucCreateScuField_Load(object sender, EventArgs e)
        {
            // The timer must exist before initABline runs below, because initABline calls
            // validateABline, which sets the timer's Enabled flag.
            tmrAutoUpdateDistance = new Timer {Interval = 200};
            tmrAutoUpdateDistance.Tick += new EventHandler(tmrAutoUpdateDistance_Tick);

            if (!appController.OrFields.IsScuField)
            {
                appController.OrDebug.Write("Field Controller is now running in Section Controller mode");
                appController.OrFields.IsScuField = true;
            }

            // An existing reference line means an operation is already set up, so its stored width
            // is reused; otherwise the width is derived from the section controller or the machine
            // settings.
            if (initABline())
            {
                totalBoomWidth = appController.OrFields.ActiveOperation.MachineWidth;
                txtWorkWidth.Text = string.Format("{0:F2} m", totalBoomWidth);
            }
            else
            {
                getTotalBoomWidth();
            }
            setButtonState();
            showPanel(pnlField);
        }
        private void pnlField_Paint(object sender, PaintEventArgs e)
        {
            appController.PaintPanel(pnlField, e, "lblFieldCreate");
        }

        private void btnA_Click(object sender, EventArgs e)
        {
            // A is only taken once auto steer has been disabled.
            if (!appController.DisableAutoSteer(true)) return;

            if (initialized)
                destroyFieldAndOperation();

            // A fresh two-point array is built with only A set, so validateABline sees no B yet
            // and starts the timer that tracks the distance from A.
            initABline(getVehiclePosition());
            validateABline();
        }

        private void btnB_Click(object sender, EventArgs e)
        {
            if (!appController.DisableAutoSteer(true)) return;
            Mivatix.Crs.Cartesian p2 = getVehiclePosition();
            // B is stored before validation so that validateABline measures A to this position; if
            // the line is too short, B stays stored and can be pressed again further on.
            appController.OrFields.ReferenceLine[1] = p2;

            if (validateABline())
            {
                createFieldAndOperation();
                // Only the stored second vertex moves to B; initABline(pos) added the polyline
                // with both vertices at A.
                ablineGfx.Points[1] = new PointF((float)p2.X, (float)p2.Y);
            }
        }

        private void btnCenter_Click(object sender, EventArgs e)
        {
		    // Shifts the line offset by the current off-track error so that the line passes
		    // through the vehicle; the sign depends on the driving direction. Example: offset
		    // 1.234 m, A to B, error 0.0237 m gives 1.2577 m, which becomes 1257.7 mm, drops 2.7
		    // to 1255 mm and is stored as 1.255 m.
		    float newOffset = appController.OrFields.ActiveOperation.Offset;
            
            if (appController.OrFields.AtoB)
            {
                newOffset += appController.OrFields.OffTrackError1_Main;
            }
            else
            {
                newOffset -= appController.OrFields.OffTrackError1_Main;
            }

            // round off to 5 mm
            newOffset *= 1000.0f;
            // The % operator keeps the sign of its left operand, so negative offsets are also
            // truncated toward zero, for example -1257.7 becomes -1255.
            newOffset -= newOffset % 5.0f;

            // Set new offset
            appController.OrFields.ActiveOperation.Offset = newOffset / 1000.0f;
        }

        /// <summary>
        /// Saves the field for Section Controller.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string fieldName;
		    // An empty file path marks a field that has never been saved, such as one just built
		    // by createFieldAndOperation. Later saves reuse the stored name and path, so they
		    // overwrite the same file.
		    if (string.IsNullOrEmpty(appController.OrFields.ActiveField.FilePath))
		    {
                // New field - ask for a field name.
                fieldName = appController.ShowAlphaNumericKeyboard("", 40, Controller.GetResourceString("lblFieldName"));
                // The keyboard is shown again, pre-filled with the rejected entry, until
                // validateFieldName accepts the name.
                while (!validateFieldName(fieldName))
                {
                    appController.ShowMessageBox("msgInvalidName", null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    fieldName = appController.ShowAlphaNumericKeyboard(fieldName, 40, Controller.GetResourceString("lblFieldName"));
                }
                appController.OrFields.ActiveField.Name = fieldName;
                appController.OrFields.ActiveField.FilePath = getFilePath(fieldName);
            }
            else
            {
                fieldName = appController.OrFields.ActiveField.Name;
            }

            // Kludge to initialize nextturndata for overlap detection
            string operationName = appController.OrFields.ActiveOperation.Name;
		    appController.OrFields.ActiveOperation.Name = "";
		    appController.OrFields.ActiveOperation.Name = operationName;

            // The KML is written first because saveOperationToFile reloads the file from disk and
            // appends to it. If either step throws, the path stays set, so a retry writes to the
            // same file.
            string path = appController.OrFields.ActiveField.FilePath;
		    try
		    {
                // Save the field
                byte[] data = generateKmlData(fieldName);
                FileStream fs = File.Create(path);
                fs.Write(data, 0, data.Length);
                fs.Close();

                // Save operation to the same file
				saveOperationToFile(path);

			    appController.OrDebug.Write("Field saved: " + path);

				appController.ShowMessageBox("msgSaved", null, MessageBoxButtons.OK, MessageBoxIcon.Information);
			} 
		    catch (Exception ex) 
		    {
                appController.OrDebug.Write("Failed to save field", EntryType.Error, EntryId.APP_FIELDS);
				appController.OrDebug.Write(ex.Message);
				appController.ShowMessageBox("lblErrorMessage", ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Clearing is refused while the section controller reports the vehicle as driving.
            if (appController.OrIBS.mySectionController.IsDriving)
            {
                appController.ShowMessageBox("msgZeroSpeed", null, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            
            DialogResult result = appController.ShowMessageBox("msgLeavingField", "msgContinue", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            appController.OrDebug.Write("User pressed: " + result);
            if (result == DialogResult.No) return;
            appController.DisableAutoSteer(false);

            // The second question only decides whether the section controller's coverage polygons
            // and field boundary are wiped as well; answering No keeps them after the field has
            // been cleared.
            destroyFieldAndOperation();

            result = appController.ShowMessageBox("lblSectionController", "msgClearOverlapData", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.No) return;
            appController.OrIBS.mySectionController.ClearPolygonData(true, true);
            appController.OrIBS.mySectionController.FieldControl.ClearFieldBoundary();
            appController.OrOpenGL.SetSectionControllerBoundary(null);
        }

        private void txtWorkWidth_MouseDown(object sender, MouseEventArgs e)
        {
            txtWorkWidth.BackColor = Color.FromName("PaleGreen");
            txtWorkWidth.ForeColor = Color.FromName("DarkGreen");

            // The keyboard limits entry to 0 to 100 m with two decimals; a result of zero or less
            // leaves the previous width unchanged.
            float newValue = appController.ShowDecimalKeyboard(totalBoomWidth, 0, 100, 2, false, "m", "lblWidth");
            if (newValue > 0)
            {
                totalBoomWidth = newValue;
                txtWorkWidth.Text = string.Format("{0:F2} m", totalBoomWidth);

                // Also save to active operation
                appController.OrFields.ActiveOperation.MachineWidth = totalBoomWidth;
            }
            // While the keyboard is open the box is shown in green; these lines put the caret at
            // the end of the text and restore the normal colors.
            txtWorkWidth.SelectionStart = txtWorkWidth.Text.Length;
            txtWorkWidth.BackColor = Color.FromName("White");
            txtWorkWidth.ForeColor = Color.FromName("Black");
        }

        void tmrAutoUpdateDistance_Tick(object sender, EventArgs e)
        {
            // Each tick measures the distance from A to the vehicle, so while recording the label
            // counts up as the tractor drives away from A.
            double distance = Mivatix.Crs.CrsDefs.Distance2D(appController.OrFields.ReferenceLine[0], getVehiclePosition());
            updateDistanceLabel(distance);
        }

        private Mivatix.Crs.Cartesian getVehiclePosition()
        {
            return appController.OrVehicles.myTractor.NRP;
        }
        private void updateDistanceLabel(double d)
        {
            // Get minimum distance for RefLine
            bool minimumDistance = d >= appController.OrSettings.ActiveUser.MinimumReflineLength;
            
            lblDistance.Text = appController.DisplayNumericValue(
                (float)d, LengthUnit.Meter, LengthUnit.Meter, 1);

            lblDistance.ForeColor = minimumDistance ? ForeColor : Color.Red;

            panel1.BackColor = lblDistance.ForeColor;
        }

        private void setSize()
        {
            // Only pnlField is ever shown, so the control takes that panel's height.
            this.Height = pnlField.Height; // whole height not neccessary because of panels
            this.Width = appController.ClientArea.Width;
        }

        private void setLabelCulture()
        {
            label22.Text = Controller.GetResourceString("lblLength") + ":";
            label1.Text = Controller.GetResourceString("lblWorkWidth") + ":";

        }

        private void setButtonImages()
        {
            btnSave.Image = Controller.GetResourceBitmap("0101.png");
            btnCenter.Image = Controller.GetResourceBitmap("0015.png");
            btnClear.Image = Controller.GetResourceBitmap("0078.png");
        }

        private void setButtonState()
		{
            // Center, Save and Clear are enabled together, and only while the active operation is
            // valid; disabled buttons turn dim gray.
            btnCenter.Enabled = !appController.OrFields.ActiveOperation.InValid;
            btnSave.Enabled = btnCenter.Enabled;
            btnClear.Enabled = btnCenter.Enabled;

            btnCenter.BackColor = btnCenter.Enabled ? Color.FromName("Maroon") : Color.FromName("DimGray");
            btnSave.BackColor = btnCenter.BackColor;
            btnClear.BackColor = btnCenter.BackColor;
        }

        #region Panel show/hide

        private void showPanel(Control panel)
        {
            // Only direct child Panels are matched, by Name; the matching one is moved to the
            // top-left corner and sets the control's height, and every other Panel is hidden.
            foreach (Control c in Controls)
            {
                if (!(c is Panel)) continue;
                if (c.Name.Equals(panel.Name))
                {
                    c.Location = new Point(0, 0);
                    c.Show();
                    Height = c.Height;
                }
                else
                {
                    c.Hide();
                }
            }
        }

        #endregion

        /// <summary>
        /// Reset A and B.
        /// </summary>
        private bool initABline()
        {
            // Without a reference line the buttons show that only A can be pressed, the distance
            // is reset to zero and false is returned, so the caller computes the boom width
            // itself.
            if (appController.OrFields.ReferenceLine == null)
            {
                btnA.BackColor = Color.FromName("Maroon");
                btnB.BackColor = Color.FromName("DimGray");
                btnB.Enabled = false;
                updateDistanceLabel(0);

                return false;
            }

            Mivatix.Crs.Cartesian p1 = appController.OrFields.ReferenceLine[0];
            // If B is still zero, A is used for both vertices, which draws a single point instead
            // of a line.
            Mivatix.Crs.Cartesian p2 = appController.OrFields.ReferenceLine[1].IsZero ? 
                appController.OrFields.ReferenceLine[0] : appController.OrFields.ReferenceLine[1];

            btnA.BackColor = Color.FromName("Green");
            btnB.Enabled = true;
            ablineGfx = new Mivatix.Gfx.glPolyline(Color.DodgerBlue);
            ablineGfx.PointSize = 1f;
            ablineGfx.PointColor = Color.Red;
            ablineGfx.Add(p1.X, p1.Y);
            ablineGfx.Add(p2.X, p2.Y);
            appController.OrOpenGL.PolylineList.Clear();
            appController.OrOpenGL.PolylineList.Add(ablineGfx);

            // Returns whether the stored line already meets the minimum length; this also starts
            // or stops the distance timer.
            bool result = validateABline();
            initialized = true;

            return result;
        }

        /// <summary>
        /// Reset A and B.
        /// </summary>
        private void initABline(Mivatix.Crs.Cartesian pos)
        {
            // Any previous line is replaced; slot 1 keeps its default value until btnB_Click
            // stores B.
            appController.OrFields.ReferenceLine = new Mivatix.Crs.Cartesian[2];
            appController.OrFields.ReferenceLine[0] = pos;

            Mivatix.Crs.Cartesian p1 = appController.OrFields.ReferenceLine[0];
            Mivatix.Crs.Cartesian p2 = appController.OrFields.ReferenceLine[0];
            btnA.BackColor = Color.FromName("Green");
            btnB.BackColor = Color.FromName("Maroon");
            btnB.Enabled = true;
            ablineGfx = new Mivatix.Gfx.glPolyline(Color.DodgerBlue);
            ablineGfx.PointSize = 1f;
            ablineGfx.PointColor = Color.Red;
            ablineGfx.Add(p1.X, p1.Y);
            ablineGfx.Add(p2.X, p2.Y);
            appController.OrOpenGL.PolylineList.Clear();
            appController.OrOpenGL.PolylineList.Add(ablineGfx);
            initialized = true;
        }

        /// <summary>
        /// Check the validation of the A-B line distance.
        /// </summary>
        private bool validateABline()
        {
            // An unset B counts as a distance of zero, which fails any positive minimum length.
            double distance = 0.0;
            if (!appController.OrFields.ReferenceLine[1].IsZero)
            {
                distance = Mivatix.Crs.CrsDefs.Distance2D(appController.OrFields.ReferenceLine[0], appController.OrFields.ReferenceLine[1]);
            }
            bool validDistance = distance >= appController.OrSettings.ActiveUser.MinimumReflineLength;

            // The timer runs only while the line is too short, so the label keeps tracking the
            // vehicle until a valid B is set.
            tmrAutoUpdateDistance.Enabled = !validDistance;
            btnB.BackColor = validDistance ? Color.FromName("Green") : Color.FromName("Maroon");
            updateDistanceLabel(distance);
        
            return validDistance;
        }

        private static bool validateFieldName(string name)
        {
            // Accepts names of at least two characters that contain none of the characters Windows
            // forbids in file names.
            if (string.IsNullOrEmpty(name)) return false;
            if (name.Length < 2) return false;
            if (name.Contains("\\")) return false;
            if (name.Contains("/")) return false;
            if (name.Contains(":")) return false;
            if (name.Contains("*")) return false;
            if (name.Contains("?")) return false;
            if (name.Contains("\"")) return false;
            if (name.Contains("<")) return false;
            if (name.Contains(">")) return false;
            if (name.Contains("|")) return false;
            return true;
        }
        
        /// <summary>
        /// Create new Field and Operation.
        /// </summary>
        private void createFieldAndOperation()
        {
            // The length is measured on the Cartesian points, and the stored reference line uses
            // geodetic coordinates obtained through InverseTangentPlane; the reference point is
            // the midpoint of those two geodetic points.
            float distance = (float)Mivatix.Crs.CrsDefs.Distance2D(
                appController.OrFields.ReferenceLine[0], 
                appController.OrFields.ReferenceLine[1]);
            Mivatix.Field.LineObject refLine = new Mivatix.Field.LineObject();
            refLine.Coordinates = new[]
            {
                appController.OrCrs.InverseTangentPlane(appController.OrFields.ReferenceLine[0]),
                appController.OrCrs.InverseTangentPlane(appController.OrFields.ReferenceLine[1])
            };

            appController.OrFields.ActiveField.Created = DateTime.Now;
            appController.OrFields.ActiveField.Creator = appController.OrSettings.ActiveUser.Name;
            // The name is a placeholder and the empty file path marks the field as unsaved, so the
            // next save asks for a real name.
            appController.OrFields.ActiveField.Name = "OBRORIX";
            appController.OrFields.ActiveField.FilePath = "";
            appController.OrFields.ActiveField.ReferenceLineLengths = new List<float>();
            appController.OrFields.ActiveField.ReferenceLineLengths.Add(distance);
            appController.OrFields.ActiveField.ReferenceLines = new List<Mivatix.Field.LineObject>();
            appController.OrFields.ActiveField.ReferenceLines.Add(refLine);
            appController.OrFields.ActiveField.ReferencePoint = Mivatix.Crs.CrsDefs.MidPoint(
                refLine.Coordinates[0], 
                refLine.Coordinates[1]);
            appController.OrFields.ActiveField.PointsOfInterest = new List<Mivatix.Field.PointObject>();

            appController.OrFields.ActiveOperation.Clear();
            appController.OrFields.ActiveOperation.Created = DateTime.Now;
            appController.OrFields.ActiveOperation.Creator = appController.OrSettings.ActiveUser.Name;
            appController.OrFields.ActiveOperation.Name = Controller.GetResourceString("lblSpraying").ToUpper();
            appController.OrFields.ActiveOperation.OperationMode = FieldType.Straight;
            // Operation ID 1 refers to reference line index 0, the only line added above.
            appController.OrFields.ActiveOperation.ID = 1;
            appController.OrFields.ActiveOperation.ReferenceIds.Clear();
            appController.OrFields.ActiveOperation.ReferenceIds.Add(0);
            appController.OrFields.ActiveOperation.MachineWidth = totalBoomWidth;

            appController.OrOpenGL.HideSwaths = false;

            setButtonState();
        }

        /// <summary>
        /// After the shared field state is cleared, initABline resets the buttons and the graphics
        /// from whatever reference line remains, and the button states follow the now cleared
        /// operation.
        /// </summary>
        private void destroyFieldAndOperation()
        {
            appController.OrFields.Clear();
            initABline();
            setButtonState();
        }

        /// <summary>
        /// Generates the Section Controller field KML file.
        /// </summary>
        private byte[] generateKmlData(string name)
        {
            Mivatix.Kml.geDocument kmlDocument = new Mivatix.Kml.geDocument();
            Mivatix.Kml.geDateTime kmlDate = new Mivatix.Kml.geDateTime { dateTime = DateTime.Now, useUTC = false };

            // Folder to contain reference- and track lines
            Mivatix.Kml.geFolder kmlFolder = new Mivatix.Kml.geFolder
                                             {
                                                 Name = "field", 
                                                 Snippet = name, 
                                                 Creator = appController.OrSettings.ActiveUser.Name,
                                                 TimePrimitive = new Mivatix.Kml.geTimeStamp(kmlDate)
                                             };
            // The description is HTML shown with the folder; the area is always written as zero
            // hectares.
            kmlFolder.Description += string.Format("<b>{0}:</b> {1}<br>", Controller.GetResourceString("lblName"), kmlFolder.Snippet);
            kmlFolder.Description += string.Format("<b>{0}:</b> {1}<br>", Controller.GetResourceString("lblDate"), ((Mivatix.Kml.geTimeStamp)kmlFolder.TimePrimitive).When.dateTime);
            kmlFolder.Description += string.Format("<b>{0}:</b> {1:F3} ha<br>", Controller.GetResourceString("lblArea"), 0.0f);
            kmlFolder.Description += string.Format("<b>{0}:</b> {1}<br>", Controller.GetResourceString("lblCreator"), kmlFolder.Creator);

            // Add a KML Point as ReferencePoint
            Mivatix.Kml.geCoordinates refPoint = convertToKmlCoordinate(appController.OrFields.ActiveField.ReferencePoint);
            Mivatix.Kml.gePlacemark refpointMark = new Mivatix.Kml.gePlacemark
                                                   {
                                                       ID = 0.ToString(), 
                                                       Name = "Reference point", 
                                                       Geometry = new Mivatix.Kml.gePoint(refPoint)
                                                   };
            kmlFolder.Features.Add(refpointMark);
                
                // Reference lines are numbered from 1 because ID 0 is used by the reference point
                // placemark.
                int i = 1;
                // Add KML LineString as Reference line
                foreach (Mivatix.Field.LineObject line in appController.OrFields.ActiveField.ReferenceLines)
                {
                    Mivatix.Kml.geLineString refline = convertToKmlLineString(line.Coordinates);
                    Mivatix.Kml.gePlacemark refMark = new Mivatix.Kml.gePlacemark
                                                      {
                                                          ID = i.ToString(), 
                                                          Name = string.Format("Reference line {0}", i), 
                                                          Geometry = refline
                                                      };
                    // Lines with two coordinates are written as AB-lines, longer ones as curves;
                    // lines with fewer points are left out of the folder, but the counter still
                    // advances, so IDs can skip numbers.
                    if (line.Coordinates.Length == 2)
                    {
                        refMark.Description = "AB-line";
                        kmlFolder.Features.Add(refMark);
                    }
                    else if (line.Coordinates.Length > 2)
                    {
                        refMark.Description = "Curve";
                        kmlFolder.Features.Add(refMark);
                    }
                    else
                    {
                        refMark.Description = "Do-not-use";
                    }
                    i++;
                }
            kmlDocument.Features.Add(kmlFolder);

            Mivatix.Kml.geKML kmlRoot = new Mivatix.Kml.geKML(kmlDocument);

            return kmlRoot.ToKML();
        }

        private static Mivatix.Kml.geCoordinates convertToKmlCoordinate(Mivatix.Crs.Geodetic coordinate)
        {
            // KML uses signed decimal degrees, so magnitudes in the southern or western hemisphere
            // are negated. Example: latitude 52.1 with hemisphere S becomes -52.1.
            Mivatix.Kml.geCoordinates ccordinate = new Mivatix.Kml.geCoordinates(new Mivatix.Kml.geAngle90(0), new Mivatix.Kml.geAngle180(0), 0.00f);

            ccordinate.Latitude.Value = coordinate.Latitude;
            if (coordinate.LatitudeHemisphere == 'S')
                ccordinate.Latitude.Value = -ccordinate.Latitude.Value;
            ccordinate.Longitude.Value = coordinate.Longitude;
            if (coordinate.LongitudeHemisphere == 'W')
                ccordinate.Longitude.Value = -ccordinate.Longitude.Value;
            ccordinate.Altitude = (float)coordinate.Height;

            return ccordinate;
        }

        private static Mivatix.Kml.geLineString convertToKmlLineString(IEnumerable<Mivatix.Crs.Geodetic> line)
        {
            List<Mivatix.Kml.geCoordinates> coordinates = new List<Mivatix.Kml.geCoordinates>();
            foreach (Mivatix.Crs.Geodetic coordinate in line)
            {
                coordinates.Add(convertToKmlCoordinate(coordinate));
            }
            return new Mivatix.Kml.geLineString(coordinates);
        }

        /// <summary>
        /// Overtake boom width setting from SC settings or use 21m as default
        /// </summary>
        private void getTotalBoomWidth()
        {
            // With a validated section controller the width is the sum of the sections not in the
            // off state for that controller type. Example: three 6 m sections with one off give 12
            // m; if every section is off, the full boom width is used.
            if (appController.OrIBS.mySectionController.Validated)
            {
                Mivatix.Scu.BoomEntity be = appController.OrIBS.mySectionController.Boom;
                OperationStatus currentState = (appController.OrIBS.mySectionController.Type == IbsSectionControllerType.Sprayer)
                            ? OperationStatus.Off : OperationStatus.ManualOff;

                totalBoomWidth = 0;
                for (int i = 0; i < be.NumberOfSections; i++)
                {
                    if (be.Sections[i].OpStatus != currentState)
                    {
                        totalBoomWidth += be.Sections[i].Width;
                    }
                }
                if (totalBoomWidth == 0) // Every section off
                {
                    totalBoomWidth = be.Width;
                }
            }
            else
            {
                // Without a validated section controller, the machine's sprayer work width is
                // used, or 21 m if that is not positive.
                totalBoomWidth = appController.OrSettings.ActiveMachine.Workwidth.Sprayer > 0 
                    ? appController.OrSettings.ActiveMachine.Workwidth.Sprayer : 21;
            }
            txtWorkWidth.Text = string.Format("{0:F2} m", totalBoomWidth);

        }

        private static string getFilePath(string name)
        {
            // Names shorter than three characters use the base name field; otherwise the name is
            // lowercased and spaces become underscores.
            var path = name.Length < 3 ?
                Path.Combine(MivatixEnvironment.GetFolderPath(MivatixEnvironment.DataFolder.Fields), "field") :
                Path.Combine(MivatixEnvironment.GetFolderPath(MivatixEnvironment.DataFolder.Fields), name.ToLower().Replace(" ", "_"));

            // validate the name. Try to increment when file is found.
            if (File.Exists(string.Format("{0}.kml", path)))
            {
                int count = 0;
                do
                {
                    count++;
                } while (File.Exists(string.Format("{0}_{1}.kml", path, count)));
                path = string.Format("{0}_{1}.kml", path, count);
            }
            else
            {
                path = string.Format("{0}.kml", path);
            }
            return path;
        }

        private void saveOperationToFile(string filePath)
        {
            string kmlFile = filePath;
			XmlDocument myXmlDoc = new XmlDocument();
			// With no resolver, Load does not fetch external resources such as DTDs referenced by
			// the file.
			myXmlDoc.XmlResolver = null;
			myXmlDoc.Load(kmlFile);
			// select operations node
            XmlNode operationsRoot = myXmlDoc.SelectSingleNode("//Document/Folder[name='operations']");
		    if (operationsRoot == null)
		    {
				// need to create folder element
				XmlElement folderElement = myXmlDoc.CreateElement("Folder");
				XmlElement nameElement = myXmlDoc.CreateElement("name");
				nameElement.InnerText = "operations";
				folderElement.AppendChild(nameElement);
				myXmlDoc.SelectSingleNode("//Document").AppendChild(folderElement);
				operationsRoot = myXmlDoc.SelectSingleNode("//Document/Folder[name='operations']");
			}
            XmlNode operationXml = appController.OrFields.ActiveOperation.SaveAsKml();
            // The operation node belongs to another XmlDocument, so it must be imported, with its
            // children, before it can be appended here.
            XmlNode fragment = myXmlDoc.ImportNode(operationXml, true);
			operationsRoot.AppendChild(fragment);
			myXmlDoc.Save(kmlFile);
        }
    }
}
