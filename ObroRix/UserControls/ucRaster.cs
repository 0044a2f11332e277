/*
 * Shows the grid module as a control pinned to the bottom of the screen, with a settings tab, a
 * live signal tab, a plot info tab and an error page that blocks the other tabs. The ActiveTabPage
 * setter is the hub: it runs the chosen page's init, shows only that page's panel, resizes the
 * control to fit and moves it back to the bottom of the screen. Raster events arrive through
 * onRasterSignalRaised, which only stores flags and the latest errors. The refresh timer reads
 * these fields, writes the labels and clears the flags. Skew and offset are typed in, set through
 * the raster controller, or worked out from the field's border lines; the handler added in Load is
 * removed again when the control is disposed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Mivatix.Common;
using Mivatix.Crs;
using Mivatix.Field;
using ObroRix.Classes;
using ObroRix.Wizards;

namespace ObroRix.UserControls {
	/// <summary>
	/// Page numbers are 1 to 3 for the tab buttons and 4 for the error page; 0 means no page has
	/// been chosen yet.
	/// </summary>
	public class ucRaster : UserControl {

#region constructors

		public ucRaster(Controller controller) {
			InitializeComponent();
			// The controller has to be stored before ActiveTabPage is set, because the setter
			// writes to OrDebug and pnlTab1_Init reads OrRaster.
			this.appController = controller;
			Visible = false;
			// This sets page 1 before the load handler picks the real page. Because activeTabPage
			// starts at 0, this first set is not skipped by the equality check.
			ActiveTabPage = 1;  // Active page not initialized yet.
			// The page setter has already sized pnlRaster, so Height copies that value and only
			// the width comes from the controller's client area.
			setSize();

			// Load images from resources.
			setButtonImages();

			// setUiBasedOnMode enables btnTab2 and btnTab3 here; if the load handler later picks
			// the error page, pnlErrorTab_Init disables them again.
			setLabelCulture();
			setUiBasedOnMode();
			// The tab panel colour is assigned after SetColors, so this later assignment is the
			// one that remains.
			appController.SetColors(Controls);

			// Override color for tabs.
			pnlTab.BackColor = Color.FromName("Moccasin");
		}

#endregion constructors

#region methods

		/// <summary>
		/// Called once from the constructor. Later height changes are made by the ActiveTabPage
		/// setter, which keeps pnlRaster 76 px taller than the tab area.
		/// </summary>
		private void setSize() {
			// This control is located on MDI-child.
			Height = pnlRaster.Height;
			Width = appController.ClientArea.Width;
		}

		/// <summary>
		/// Every text comes from Controller.GetResourceString. label3 and label4 get no trailing
		/// colon, unlike the others.
		/// </summary>
		private void setLabelCulture() {
			lblMessage1.Text = Controller.GetResourceString("msgRasterNotInitialised");
			label1.Text      = Controller.GetResourceString("lblStatus")      + ":";
			label2.Text      = Controller.GetResourceString("lblDistance")    + ":";
			label3.Text      = Controller.GetResourceString("lblStartOffset");
			label8.Text      = Controller.GetResourceString("lblConfiguration") + ":";
			label6.Text      = Controller.GetResourceString("lblRow")         + ":";
			label9.Text      = Controller.GetResourceString("lblPlant")       + ":";
			label10.Text     = Controller.GetResourceString("lblSignal")      + " 1:";
			label7.Text      = Controller.GetResourceString("lblSignal")      + " 2:";
			label5.Text      = Controller.GetResourceString("lblError")       + ":";
			label13.Text     = Controller.GetResourceString("lblMeanError")   + ":";
			label4.Text      = Controller.GetResourceString("lblSkewAngle");
			// The signal 2 column reuses the texts just set for the signal 1 column, so these
			// copies have to come after those assignments.
			label19.Text     = label6.Text;
			label18.Text     = label9.Text;
			label17.Text     = label2.Text;
			label16.Text     = label5.Text;
			label11.Text     = label13.Text;
		}

		/// <summary>
		/// btnTab1 and btnRasterSetup share one bitmap, and both arrows share another.
		/// </summary>
		private void setButtonImages() {
			btnTab1.Image       = Controller.GetResourceBitmap("pSetting.png");
			btnTab2.Image       = Controller.GetResourceBitmap("0084.png");
			btnTab3.Image       = Controller.GetResourceBitmap("0090.png");
			btnSkew.Image       = Controller.GetResourceBitmap("0028.png");
			btnRasterSetup.Image = Controller.GetResourceBitmap("pSetting.png");
			btnReset.Image      = Controller.GetResourceBitmap("0034.png");
			btnSetOffset.Image  = Controller.GetResourceBitmap("0011.png");
			pctArrow1.Image     = Controller.GetResourceBitmap("0052.png");
			pctArrow2.Image     = Controller.GetResourceBitmap("0052.png");
			pctConfigError.Image = Controller.GetResourceBitmap("0032.png");
		}

		/// <summary>
		/// Called from the constructor, after the on/off toggle and after the setup wizard closes
		/// with OK, because each of these can change the mode or the enabled state it reads.
		/// </summary>
		private void setUiBasedOnMode() {
			// Skew and offset are adjusted by hand or from the border only when the mode is not
			// GridFromFile; in that mode all their controls are disabled.
			bool flgGuidanceTilted = (appController.OrRaster.Mode != RasterMode.GridFromFile);
			btnSkew.Enabled = flgGuidanceTilted;
			// The background colour follows the enabled state, Maroon when usable and DimGray when
			// not, and the offset button copies it so both look alike.
			btnSkew.BackColor = flgGuidanceTilted ? Color.FromName("Maroon") : Color.FromName("DimGray");
			
			btnSetOffset.Enabled = flgGuidanceTilted;
			btnSetOffset.BackColor = btnSkew.BackColor;
			
			txtOffset.Enabled = flgGuidanceTilted;
			txtSkew.Enabled = flgGuidanceTilted;

			// The signal tab is reachable only while the grid is switched on.
			btnTab2.Enabled = appController.OrRaster.Enabled;
			// The plot-info tab also needs area features. Without them the timer would have
			// nothing to show there.
			btnTab3.Enabled = appController.OrRaster.Enabled && appController.OrRaster.HasAreaFeatures;
		}

		/// <summary>
		/// Runs on every switch to tab 1, so the offset, skew and on/off image always show the
		/// raster's current values. The offset is shown with 3 decimals.
		/// </summary>
		private void pnlTab1_Init() {
			txtOffset.Text = appController.DisplayNumericValue(appController.OrRaster.OffsetY, LengthUnit.Meter, LengthUnit.Inch, 3);
			txtSkew.Text = appController.DisplayNumericValue(appController.OrRaster.SkewAngle, "°", 3);
			btnRasterOnOff.Image = (appController.OrRaster.Enabled ? Controller.GetResourceBitmap("on.png") : Controller.GetResourceBitmap("off.png"));
			// The warning icon appears when the grid itself is invalid or when signal 1 refers to
			// hardware that is not present.
			pctConfigError.Visible = !appController.OrRaster.Valid || !validateConfiguration();
			// Tab 1 shows only static values, so the refresh timer is stopped.
			refreshTimer.Enabled = false;
		}

		private void pnlTab2_Init() {
			// The signal tab refreshes every 100 ms to show live readings; the plot tab only needs
			// 500 ms.
			refreshTimer.Interval = 100;
			refreshTimer.Enabled = true;
		}

		private void pnlTab3_Init() {
			// Same pattern as tab 2, with the slower plot refresh interval.
			refreshTimer.Interval = 500;
			refreshTimer.Enabled = true;
		}

		/// <summary>
		/// The error page disables all tab buttons, so the user cannot leave it from this panel.
		/// </summary>
		private void pnlErrorTab_Init() {
			btnTab1.Enabled = false;
			btnTab2.Enabled = false;
			btnTab3.Enabled = false;
			
			// A non-AB operation mode has its own message; any other cause gets the generic text.
			if (appController.OrFields.ActiveOperation.OperationMode != FieldType.Straight) {
				lblMessage2.Text = Controller.GetResourceString("msgABrequired");
			} else {
				lblMessage2.Text = Controller.GetResourceString("lblUnknownError");
			}
		}

		/// <summary>
		/// Process event from Raster Controller.
		/// </summary>
		private void onRasterSignalRaised(object sender, RasterEventArgs e) {
			// Stops work once disposal has begun. The handler touches no controls, and the refresh
			// timer turns the stored fields into label text.
			if (Disposing) return;

			// Main events carry no error that is kept here. Any other event type falls through the
			// switch and changes nothing.
			switch (e.Type) {
				case RasterEventType.Main:
					flgLedOn = true;
					break;
				case RasterEventType.Primary:
					flgPrimaryLedOn = true;
					lastErrorPrimary = e.Error;
					break;
				case RasterEventType.Secondary:
					flgSecondaryLedOn = true;
					lastErrorSecondary = e.Error;
					break;
			}
		}

		/// <summary>
		/// Called by the refresh timer once for each signal. The row and line strings are built the
		/// same way for both signals; only the target labels differ.
		/// </summary>
		private void displaySignalInfo(RasterEventType type) {
			if (Disposing) return;

			// Secondary reads the secondary NRC. Any other type reads the primary one.
			RasterCoord nrc = (type == RasterEventType.Secondary) ? appController.OrRaster.Secondary.NRC : appController.OrRaster.Primary.NRC;
			string strRow, strPlant;
			
			// In GridFromFile mode there is no row, and the line number is shown from 1.
			if (appController.OrRaster.Mode == RasterMode.GridFromFile) {
				// Row = section and plant = line.
				strRow = "-";
				strPlant = string.Format("{0}", nrc.LineNumber + 1);
			} else {
				// Numbers are zero-based with a sign for the side. Row 0 shows "1", row 2 shows
				// "3R" and row -2 shows "3L". Lines use F and B the same way.
				if (nrc.RowNumber == 0) { strRow = "1";
				} else if (nrc.RowNumber > 0) { strRow = string.Format("{0}R", nrc.RowNumber + 1);
				} else { strRow = string.Format("{0}L", -nrc.RowNumber + 1);
				}

				if (nrc.LineNumber == 0) { strPlant = "1";
				} else if (nrc.LineNumber > 0) { strPlant = string.Format("{0}F", nrc.LineNumber + 1);
				} else { strPlant = string.Format("{0}B", -nrc.LineNumber + 1);
				}
			}

			// Local X goes next to the row number and local Y next to the plant number, each with
			// 2 decimals.
			string strGlobalX = appController.DisplayNumericValue((float)nrc.Local.X, LengthUnit.Meter, LengthUnit.Inch, 2);
			string strGlobalY = appController.DisplayNumericValue((float)nrc.Local.Y, LengthUnit.Meter, LengthUnit.Inch, 2);

			if (type == RasterEventType.Primary) {
				lblRowNumber1.Text    = string.Format("{0} ({1})", strRow, strGlobalX);
				lblPlantNumber1.Text  = string.Format("{0} ({1})", strPlant, strGlobalY);
				// Distance and the current error use 0 decimals and the mean error uses 1. The
				// current error is the value stored from the last event, while distance and mean
				// error are read live from the raster.
				lblDistanceToNRC1.Text = appController.DisplayNumericValue(appController.OrRaster.Primary.DistanceToNRC, LengthUnit.Centimeter, LengthUnit.Millimeter, 0);
				lblError1.Text         = appController.DisplayNumericValue(lastErrorPrimary, LengthUnit.Centimeter, LengthUnit.Millimeter, 0);
				lblMeanError1.Text     = appController.DisplayNumericValue(appController.OrRaster.Primary.MeanRasterError, LengthUnit.Centimeter, LengthUnit.Millimeter, 1);
			}else if (type == RasterEventType.Secondary) {
				lblRowNumber2.Text     = string.Format("{0} ({1})", strRow, strGlobalX);
				lblPlantNumber2.Text   = string.Format("{0} ({1})", strPlant, strGlobalY);
				lblDistanceToNRC2.Text = appController.DisplayNumericValue(appController.OrRaster.Secondary.DistanceToNRC, LengthUnit.Centimeter, LengthUnit.Millimeter, 0);
				lblError2.Text         = appController.DisplayNumericValue(lastErrorSecondary, LengthUnit.Centimeter, LengthUnit.Millimeter, 0);
				lblMeanError2.Text     = appController.DisplayNumericValue(appController.OrRaster.Secondary.MeanRasterError, LengthUnit.Centimeter, LengthUnit.Millimeter, 1);
			}
		}

		/// <summary>
		/// Steps through the field's reference lines cyclically, starting just after the last one
		/// used, so each press picks the next suitable border. The loop ends after one full turn
		/// back to the starting index. With no reference lines the grid values are reset.
		/// </summary>
		private void getSkewAndOffsetFromFieldBorder() {
			// The reference lines of the active field define the border candidates; only the first
			// two coordinates of each line are used further on.
			int numberOfRefLines = appController.OrFields.ActiveField.ReferenceLines.Count;
			if (numberOfRefLines == 0) {
				this.skewRefIndex = 0;
				appController.OrRaster.OffsetY = 0;
				appController.OrRaster.SkewAngle = 0;
				return;
			}
			// Brings a stored index that is too large back into range. For example, index 5 with 3
			// lines becomes 2.
			this.skewRefIndex = this.skewRefIndex % numberOfRefLines;
			// The search copy starts at the last used index and is advanced before each test. With
			// 3 lines and a last index of 2, it tries 0, then 1, then 2, and the loop ends on 2.
			int skewRef = this.skewRefIndex;
			do {
				skewRef++;
				skewRef = skewRef % numberOfRefLines;

				// The index used last time is skipped, so with only one suitable border the search
				// wraps round, finds nothing new and falls through to the reset at the end.
				if (appController.OrFields.ActiveField.IsValidStraightLine(skewRef) && skewRef != this.skewRefIndex) {  // Check if the found reference is valid and not the same reference as last time.
					// Get the reference line of the active AB-line.
					Cartesian refLinePt1 = appController.OrFields.ReferenceLine[0];
					Cartesian refLinePt2 = appController.OrFields.ReferenceLine[1];

					// Convert the reference line from the field border.
					LineObject refLine = appController.OrFields.ActiveField.ReferenceLines[skewRef];
					Cartesian fldRefElem0 = appController.OrCrs.Convert(refLine.Coordinates[0]);
					Cartesian fldRefElem1 = appController.OrCrs.Convert(refLine.Coordinates[1]);

					// Find the angle between the AB and reference line (in radians).
					double activeRefLineHeading = CrsDefs.LineHeading(refLinePt1, refLinePt2);
					double fieldBorderHeading   = CrsDefs.LineHeading(fldRefElem0, fldRefElem1);
					// The heading difference is converted to degrees. Example: AB heading 1.0 rad
					// and border heading -0.6 rad give 1.6 rad, about 91.7°.
					double gridTilt = (activeRefLineHeading - fieldBorderHeading) * 180.0 / Math.PI;

					// Determine it's sign.
					int sign = Math.Sign(gridTilt);

					// Get the positive angle between lines (-180 .. 180).
					gridTilt = Math.Abs(gridTilt) % 180.0;

					// check if fieldBorderHeading is within plus or minus one right angle (90 degrees).
					if (gridTilt >= 45.0 && gridTilt <= 135.0) {  // Valid
						// This is the right one!!
						this.skewRefIndex = skewRef;

						// Get signed skew angle between Guidance and Reference line rel. X=0 (-45..45).
						gridTilt = sign * (gridTilt - 90.0);  // sign * ((angle in degrees) - 90°)
						// Worked example: a tilt of 91.7 with a positive sign gives 1.7 degrees;
						// the same tilt with a negative sign gives -1.7.
						appController.OrRaster.SkewAngle = (float)gridTilt;

						// intersection of planes.
						Cartesian intersection = CrsDefs.Intersection2D(refLinePt1, refLinePt2, fldRefElem0, fldRefElem1);
						// The offset is the distance along the AB line from its first point to
						// where the border crosses it. It is negative when the crossing lies on
						// the far side of that first point, compared against the AB direction.
						double distance = CrsDefs.Distance2D(refLinePt1, intersection);

						// Check for the direction of the offset.
						Cartesian vectorGuideToRef = refLinePt1 - refLinePt2;
						Cartesian vectorInterSectionToRef = refLinePt1 - intersection;
						if (!CrsDefs.CompareVectorAlignment(vectorGuideToRef, vectorInterSectionToRef)) {
							distance = -distance;
						}

						// Check, get and add (field) borders working width(s) if exist (additive with plot offset).
						for (int w = 0; w < appController.OrFields.ActiveOperation.HeadlandList.Count; w++) {
							if (appController.OrFields.ActiveOperation.HeadlandList[w].ReferenceId == skewRefIndex) {
								// Solving the right triangle (3 point method).
								double cosBeta = Math.Cos(activeRefLineHeading - fieldBorderHeading - Math.PI / 2.0);
								distance += appController.OrFields.ActiveOperation.HeadlandList[w].Offset / cosBeta;
							}
						}

						// Stored as float in the raster, like the skew angle.
						appController.OrRaster.OffsetY = (float)distance;
						// The operation offset is cleared so it does not add to the new grid
						// offset. A locked operation keeps its own value.
						if (!appController.OrFields.ActiveOperation.Locked) {
							appController.OrFields.ActiveOperation.Offset = 0f;
						}

						// No need to loop anymore. 
						return;
					}
				}
			} while (skewRef != this.skewRefIndex);  // If we ever get here no reference was found.

			// No valid borders found          
			this.skewRefIndex = 0;
			appController.OrRaster.OffsetY = 0;
			appController.OrRaster.SkewAngle = 0;
		}

		/// <summary>
		/// Check signal reference against current GPS antenna/vehicle configuration.
		/// </summary>
		private bool validateConfiguration() {
			// Only the Signal1 reference is checked. Each hardware reference needs the matching
			// GPS or implement to be present, and any other reference passes.
			if (appController.OrSettings.ActiveMachine.Raster.Signal1.Reference == RasterReference.SecondAntenna && !appController.OrGPS.IsMultiAntenna) {
				return false;
			}else if (appController.OrSettings.ActiveMachine.Raster.Signal1.Reference == RasterReference.FrontImplement
				&& !appController.OrVehicles.HasFrontImplement) {
				return false;
			}else if (appController.OrSettings.ActiveMachine.Raster.Signal1.Reference == RasterReference.RearImplement
				&& !appController.OrVehicles.HasRearImplement) {
				return false;
			} else {
				return true;
			}
		}

#endregion methods

#region user events

		/// <summary>
		/// The constructor has already chosen page 1, so picking 1 here is skipped by the equality
		/// check and pnlTab1_Init does not run a second time. Picking 4 runs the error init, which
		/// disables all tab buttons.
		/// </summary>
		private void ucRaster_Load(object sender, EventArgs e) {
			// The page starts with the settings tab when the grid is initialised, and the error
			// page otherwise.
			ActiveTabPage = (appController.OrRaster.Initialized) ? 1 : 4;
			// Subscribing here, rather than in the constructor, means events reach the control
			// only once it is loaded. ucRaster_Disposed removes this handler.
			appController.OrRaster.SignalRaised += new Classes.RasterController.RasterEventHandler(onRasterSignalRaised);

			// Make sure raster panel is repainted at startup.
			this.Height++;
		}

		/// <summary>
		/// The handler is removed so the raster controller no longer holds on to a disposed
		/// control.
		/// </summary>
		private void ucRaster_Disposed(object sender, EventArgs e) { appController.OrRaster.SignalRaised -= new Classes.RasterController.RasterEventHandler(onRasterSignalRaised); }
		/// <summary>
		/// The outer panel is drawn by the controller's shared PaintPanel with the localized module
		/// title.
		/// </summary>
		private void pnlRaster_Paint(object sender, PaintEventArgs e) { appController.PaintPanel(pnlRaster, e, Controller.GetResourceString("lblGridModule")); }
		private void pnlTab_Paint(object sender, PaintEventArgs e) {
			// Drawing in the background colour wipes the border along the top edge, except under
			// the selected tab button, so that tab looks joined to the panel. The right and bottom
			// edges are drawn black.
			Brush brush = new SolidBrush(Color.FromName("PapayaWhip"));  // Use same color as background.
			// One 2 px pen draws every edge. It is recoloured to black partway through, so the
			// order of the DrawLine calls matters.
			Pen pen = new Pen(brush, 2);

			float startX, endX;
			// The tab buttons and pnlTab share pnlRaster as parent, so subtracting pnlTab.Left
			// gives pnlTab coordinates. Example: btnTab2 at 108 with pnlTab at 15 gives a gap from
			// 93 to 160. Pages 1 and 4 both use the btnTab1 gap, from 11 to 78.
			switch (activeTabPage) {  // Highlight selected tab by invisible line within panel border.
				case 2: { startX = btnTab2.Left - pnlTab.Left; endX = startX + btnTab2.Width; break; }
				case 3: { startX = btnTab3.Left - pnlTab.Left; endX = startX + btnTab3.Width; break; }
				default: { startX = btnTab1.Left - pnlTab.Left; endX = startX + btnTab1.Width; break; }
			}
			e.Graphics.DrawLine(pen, 0, 0, startX, 0);
			e.Graphics.DrawLine(pen, endX, 0, pnlTab.Width, 0);
 			// The left edge is also drawn in the background colour.
 			e.Graphics.DrawLine(pen, 0, 0, 0, pnlTab.Height);
			pen.Color = Color.Black;
			// Width - 1 and Height - 1 are the last pixel column and row, so the black lines fall
			// inside the panel.
			e.Graphics.DrawLine(pen, pnlTab.Width - 1, 0, pnlTab.Width - 1, pnlTab.Height);
			e.Graphics.DrawLine(pen, 0, pnlTab.Height - 1, pnlTab.Width, pnlTab.Height - 1);
		}

		/// <summary>
		/// Clicking the button of the page already shown does nothing, because the setter ignores
		/// an unchanged value.
		/// </summary>
		private void btnTab1_Click(object sender, EventArgs e) { ActiveTabPage = 1; }
		private void btnTab2_Click(object sender, EventArgs e) { ActiveTabPage = 2; }
		private void btnTab3_Click(object sender, EventArgs e) { ActiveTabPage = 3; }

		/// <summary>
		/// The text box is read-only, so a mouse press is the only way to edit. The green colours
		/// are set before the entry call and reset after it returns.
		/// </summary>
		private void txtOffset_MouseDown(object sender, MouseEventArgs e) {
			// Highlight field while editing.
			txtOffset.BackColor = Color.FromName("PaleGreen");
			txtOffset.ForeColor = Color.FromName("DarkGreen");

			// The value is limited to -999..999 in meters. It is written straight back to the
			// grid, so a change takes effect at once.
			appController.OrRaster.OffsetY = appController.GetNumericValue(appController.OrRaster.OffsetY, -999F, 999F, LengthUnit.Meter, LengthUnit.Inch, 3, "lblOffset");
			// The text is rebuilt from the stored raster value, and the caret is placed at the
			// end.
			txtOffset.Text = appController.DisplayNumericValue(appController.OrRaster.OffsetY, LengthUnit.Meter, LengthUnit.Inch, 3);
			txtOffset.SelectionStart = txtOffset.Text.Length;

			txtOffset.BackColor = Color.FromName("White");
			txtOffset.ForeColor = Color.FromName("Black");
		}

		private void txtSkew_MouseDown(object sender, MouseEventArgs e) {
			// Highlight field while editing.
			txtSkew.BackColor = Color.FromName("PaleGreen");
			txtSkew.ForeColor = Color.FromName("DarkGreen");

			// The skew is rounded to 2 decimals before it is shown in the keyboard, which limits
			// input to -45..45 degrees.
			float newSkew = (float)Math.Round(appController.OrRaster.SkewAngle, 2);
			// The returned value is written to the raster without any further check here, so the
			// keyboard's -45..45 range is the only limit.
			newSkew = appController.ShowDecimalKeyboard(newSkew, -45.0F, 45.0F, 3, true, "°", Controller.GetResourceString("lblAngle"));
			appController.OrRaster.SkewAngle = newSkew;
			txtSkew.Text = appController.DisplayNumericValue(appController.OrRaster.SkewAngle, "°", 3);
			txtSkew.SelectionStart = txtSkew.Text.Length;

			txtSkew.BackColor = Color.FromName("White");
			txtSkew.ForeColor = Color.FromName("Black");
		}

		/// <summary>
		/// The raster controller works out the offset itself. Only the text is refreshed here, and
		/// the skew text is left alone.
		/// </summary>
		private void btnSetOffset_Click(object sender, EventArgs e) {
			appController.OrRaster.SetOffsetY();
			txtOffset.Text = appController.DisplayNumericValue(appController.OrRaster.OffsetY, LengthUnit.Meter, LengthUnit.Inch, 3);
		}

		private void btnRasterOnOff_Click(object sender, EventArgs e) {
			// The grid can always be switched off, but it can only be switched on when it is
			// valid.
			if (!appController.OrRaster.Enabled && !appController.OrRaster.Valid) return;

			appController.OrRaster.Enabled = !appController.OrRaster.Enabled;
			btnRasterOnOff.Image = (appController.OrRaster.Enabled ? Controller.GetResourceBitmap("on.png") : Controller.GetResourceBitmap("off.png"));

			// The active coverage layer is hidden only while the grid is on and the machine
			// setting asks for it.
			appController.OrOpenGL.HideActiveLayer = appController.OrRaster.Enabled && appController.OrSettings.ActiveMachine.Raster.HideCoverage;

			// Refreshes tab availability, since btnTab2 and btnTab3 depend on the new Enabled
			// value.
			setUiBasedOnMode();
		}

		/// <summary>
		/// Show raster wizard.
		/// </summary>
		private void btnRasterSetup_Click(object sender, EventArgs e) {
			// Show form.
			wizRasterSetup frm = new wizRasterSetup(appController);
			// ShowDialog blocks until the wizard closes. Any result other than OK leaves
			// everything as it was.
			DialogResult result = frm.ShowDialog();

			if (result == DialogResult.OK) {
				if (appController.OrRaster.Enabled) {
					// While the grid is on, the task mode follows the registration link set in the
					// wizard.
					appController.OrTask.Mode = (appController.OrSettings.ActiveMachine.Raster.LinkToRegistration ? TaskMode.Manual : TaskMode.AutoSave);
				}

				// In GridFromFile mode the grid is reloaded after every confirmed setup.
				if (appController.OrRaster.Mode == RasterMode.GridFromFile) {
					appController.OrRaster.LoadGridFromFile();
				}

				// The mode and the Signal1 reference may have changed in the wizard, so enabled
				// states and the warning icon are worked out again, as pnlTab1_Init does.
				setUiBasedOnMode();
				pctConfigError.Visible = !appController.OrRaster.Valid || !validateConfiguration();
			}
		}

		/// <summary>
		/// Get skew angle and offset from field boundary.
		/// </summary>
		private void btnSkew_Click(object sender, EventArgs e) {
			// Starts as Yes so that later presses, which skip the question, go straight to the
			// calculation.
			DialogResult result = DialogResult.Yes;
			// The reset warning is shown only on the first press. Any later press runs without
			// asking, even if the first answer was No.
			if (!this.flgUserWarning) {
				this.flgUserWarning = true;
				result = appController.ShowMessageBox("msgRasterReset", "msgContinue", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			}

			if (result == DialogResult.Yes) {
				// Both text boxes are refreshed afterwards, because the search can set new values
				// or reset both to zero.
				getSkewAndOffsetFromFieldBorder();
				txtSkew.Text = appController.DisplayNumericValue(appController.OrRaster.SkewAngle, "°", 3);
				txtOffset.Text = appController.DisplayNumericValue(appController.OrRaster.OffsetY, LengthUnit.Meter, LengthUnit.Inch, 3);
			}
		}

		private void btnReset_Click(object sender, EventArgs e) {
			// The labels show the reset values on the next timer tick.
			appController.OrRaster.ResetCounters();
		}

		private void refreshTimer_Tick(object sender, EventArgs e) {
			// Update information.
			if (pnlTab2.Visible) {
				displaySignalInfo(RasterEventType.Primary);
				displaySignalInfo(RasterEventType.Secondary);

				// Each tick shows whether any event arrived since the previous tick and then
				// clears the flags, so an indicator stays lit only while events keep coming.
				pctNRCEvent.BackColor = (flgLedOn ? Color.Lime : Color.Red);
				pctSignal1.BackColor = (flgPrimaryLedOn ? Color.Blue : Color.Gray);
				pctSignal2.BackColor = (flgSecondaryLedOn ? Color.Cyan : Color.Gray);

				flgLedOn = false;
				flgPrimaryLedOn = false;
				flgSecondaryLedOn = false;
			}

			if (pnlTab3.Visible) {
				// All plot fields are copied from MiniGISInfo again on every tick, whether or not
				// they have changed.
				lblMiniGisPlotCount.Text = "N = " + appController.OrRaster.MiniGISInfo.PlotCount;

				pnlPlot1.BackColor = appController.OrRaster.MiniGISInfo.Plot1.Color;
				lblPlot1No.Text    = appController.OrRaster.MiniGISInfo.Plot1.No;
				lblPlot1Trial.Text = appController.OrRaster.MiniGISInfo.Plot1.Trial;
				lblPlot1Name.Text  = appController.OrRaster.MiniGISInfo.Plot1.Name;
				lblPlot1Loc.Text   = appController.OrRaster.MiniGISInfo.Plot1.Location;
				
				pnlPlot2.BackColor = appController.OrRaster.MiniGISInfo.Plot2.Color;
				lblPlot2No.Text    = appController.OrRaster.MiniGISInfo.Plot2.No;
				lblPlot2Trial.Text = appController.OrRaster.MiniGISInfo.Plot2.Trial;
				lblPlot2Name.Text  = appController.OrRaster.MiniGISInfo.Plot2.Name;
				lblPlot2Loc.Text   = appController.OrRaster.MiniGISInfo.Plot2.Location;
		
				pnlNextPlot1.BackColor = appController.OrRaster.MiniGISInfo.NextPlot1.Color;
				lblNextPlot1Loc.Text   = appController.OrRaster.MiniGISInfo.NextPlot1.Location;
				lblNextPlot1Trial.Text = appController.OrRaster.MiniGISInfo.NextPlot1.Trial;
				lblNextPlot1Name.Text  = appController.OrRaster.MiniGISInfo.NextPlot1.Name;
				lblNextPlot1No.Text    = appController.OrRaster.MiniGISInfo.NextPlot1.No;

				pnlNextPlot2.BackColor = appController.OrRaster.MiniGISInfo.NextPlot2.Color;
				lblNextPlot2No.Text    = appController.OrRaster.MiniGISInfo.NextPlot2.No;
				lblNextPlot2Trial.Text = appController.OrRaster.MiniGISInfo.NextPlot2.Trial;
				lblNextPlot2Name.Text  = appController.OrRaster.MiniGISInfo.NextPlot2.Name;
				lblNextPlot2Loc.Text   = appController.OrRaster.MiniGISInfo.NextPlot2.Location;
			}
		}
		#endregion user events

#region properties

		/// <summary>
		/// Values other than 1 to 4 match no branch, so the page panels and the tab area height
		/// stay as they were.
		/// </summary>
		private int ActiveTabPage {
			get { return activeTabPage; }
			set {
				// Setting the same page again does nothing, so the init methods only run on a real
				// tab change.
				if (value == activeTabPage) return;

				activeTabPage = value;
                // Each real page change is written to the debug log.
                appController.OrDebug.Write(string.Format("UI - grid tab {0}", activeTabPage));

				// Page 4 is the error page; it highlights the first tab button.
				btnTab1.BackColor = (ActiveTabPage == 1 || ActiveTabPage == 4) ? Color.FromName("Moccasin") : Color.FromName("DimGray");
				btnTab2.BackColor = (ActiveTabPage == 2) ? Color.FromName("Moccasin") : Color.FromName("DimGray");
				btnTab3.BackColor = (ActiveTabPage == 3) ? Color.FromName("Moccasin") : Color.FromName("DimGray");
				btnTab1.ForeColor = (ActiveTabPage == 1 || ActiveTabPage == 4) ? Color.Black : Color.White;
				btnTab2.ForeColor = (ActiveTabPage == 2) ? Color.Black : Color.White;
				btnTab3.ForeColor = (ActiveTabPage == 3) ? Color.Black : Color.White;

				// Each branch runs the page init before the panel is shown. In the designer the
				// four panels are stacked at different heights, so each branch moves its panel to
				// the top-left and sizes pnlTab to that panel.
				if (activeTabPage == 1) {
					pnlTab1_Init();

					pnlTab1.Top = 0;
					pnlTab1.Left = 0;
					pnlTab.Height = pnlTab1.Height;
					pnlTab1.Visible = true;
					pnlTab2.Visible = false;
					pnlTab3.Visible = false;
					pnlErrorTab.Visible = false;
				}

				if (activeTabPage == 2) {
					pnlTab2_Init();

					pnlTab2.Top = 0;
					pnlTab2.Left = 0;
					pnlTab.Height = pnlTab2.Height;
					pnlTab1.Visible = false;
					pnlTab2.Visible = true;
					pnlTab3.Visible = false;
					pnlErrorTab.Visible = false;
				}

				if (activeTabPage == 3) {
					pnlTab3_Init();

					pnlTab3.Top = 0;
					pnlTab3.Left = 0;
					pnlTab.Height = pnlTab3.Height;
					pnlTab1.Visible = false;
					pnlTab2.Visible = false;
					pnlTab3.Visible = true;
					pnlErrorTab.Visible = false;
				}

				if (activeTabPage == 4) {
					pnlErrorTab_Init();

					pnlErrorTab.Top = 0;
					pnlErrorTab.Left = 0;
					pnlTab.Height = pnlErrorTab.Height;
					pnlTab1.Visible = false;
					pnlTab2.Visible = false;
					pnlTab3.Visible = false;
					pnlErrorTab.Visible = true;
				}

				// The outer panel is 76 px taller than the tab area, leaving room for the tab
				// buttons. The control stays pinned to the bottom of the screen.
				pnlRaster.Height = pnlTab.Height + 76;
				// Worked example: tab 1 is 180 px high, so pnlRaster becomes 256 and Top becomes
				// the screen height minus 256.
				Height = pnlRaster.Height;
				Top = appController.ScreenArea.Height - Height;

				// Repainting pnlTab redraws the gap in its top edge under the newly selected tab
				// button.
				pnlTab.Invalidate();
				pnlRaster.Invalidate();
			}
		}

#endregion properties

#region fields

		/// <summary>
		/// Indicator flags set by the event handler and cleared by every tick on the signal tab.
		/// </summary>
		private bool flgLedOn = false;
		private bool flgPrimaryLedOn = false;
		private bool flgSecondaryLedOn = false;
		/// <summary>
		/// The error from the latest event of each signal. It keeps its old value between events.
		/// </summary>
		private float lastErrorPrimary = 0;
		private float lastErrorSecondary = 0;

		/// <summary>
		/// Index into the active field's reference lines of the border used last. It is set back to
		/// 0 whenever the skew and offset are reset.
		/// </summary>
		private int skewRefIndex = 0;  // Field/User Border index.
		/// <summary>
		/// Starts at 0 so that the constructor's first page choice is never skipped.
		/// </summary>
		private int activeTabPage = 0;
		/// <summary>
		/// Set on the first skew press, whatever the user answers.
		/// </summary>
		private bool flgUserWarning = false;  // _Don't_show_this_again_flag.

		/// <summary>
		/// The shared controller: every raster, field, settings and display call goes through it.
		/// </summary>
		private readonly Controller appController;
#endregion fields

		/// <summary>
		/// Disposing components also disposes refreshTimer, which was created with that container.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region Windows Form Designer generated code

		/// <summary>
		/// Holds refreshTimer; it is created in InitializeComponent.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.pnlRaster = new System.Windows.Forms.Panel();
            this.pnlTab = new System.Windows.Forms.Panel();
            this.pnlTab3 = new System.Windows.Forms.Panel();
            this.pnlNextPlot2 = new System.Windows.Forms.Panel();
            this.lblNextPlot2Loc = new System.Windows.Forms.Label();
            this.lblNextPlot2Name = new System.Windows.Forms.Label();
            this.lblNextPlot2No = new System.Windows.Forms.Label();
            this.lblNextPlot2Trial = new System.Windows.Forms.Label();
            this.pnlNextPlot1 = new System.Windows.Forms.Panel();
            this.lblNextPlot1No = new System.Windows.Forms.Label();
            this.lblNextPlot1Name = new System.Windows.Forms.Label();
            this.lblNextPlot1Loc = new System.Windows.Forms.Label();
            this.lblNextPlot1Trial = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.pctArrow2 = new System.Windows.Forms.PictureBox();
            this.pctArrow1 = new System.Windows.Forms.PictureBox();
            this.pnlPlot2 = new System.Windows.Forms.Panel();
            this.lblPlot2Loc = new System.Windows.Forms.Label();
            this.lblPlot2Name = new System.Windows.Forms.Label();
            this.lblPlot2No = new System.Windows.Forms.Label();
            this.lblPlot2Trial = new System.Windows.Forms.Label();
            this.pnlPlot1 = new System.Windows.Forms.Panel();
            this.lblPlot1Loc = new System.Windows.Forms.Label();
            this.lblPlot1Name = new System.Windows.Forms.Label();
            this.lblPlot1No = new System.Windows.Forms.Label();
            this.lblPlot1Trial = new System.Windows.Forms.Label();
            this.lblMiniGisPlotCount = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.pnlTab1 = new System.Windows.Forms.Panel();
            this.pctConfigError = new System.Windows.Forms.PictureBox();
            this.txtSkew = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtOffset = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.btnSetOffset = new System.Windows.Forms.Button();
            this.btnRasterOnOff = new System.Windows.Forms.Button();
            this.btnSkew = new System.Windows.Forms.Button();
            this.btnRasterSetup = new System.Windows.Forms.Button();
            this.pnlErrorTab = new System.Windows.Forms.Panel();
            this.lblMessage2 = new System.Windows.Forms.Label();
            this.lblMessage1 = new System.Windows.Forms.Label();
            this.pnlTab2 = new System.Windows.Forms.Panel();
            this.lblMeanError2 = new System.Windows.Forms.Label();
            this.lblError2 = new System.Windows.Forms.Label();
            this.lblDistanceToNRC2 = new System.Windows.Forms.Label();
            this.lblPlantNumber2 = new System.Windows.Forms.Label();
            this.lblRowNumber2 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.pctSignal2 = new System.Windows.Forms.PictureBox();
            this.pctSignal1 = new System.Windows.Forms.PictureBox();
            this.pctNRCEvent = new System.Windows.Forms.PictureBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblMeanError1 = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.lblError1 = new System.Windows.Forms.Label();
            this.lblDistanceToNRC1 = new System.Windows.Forms.Label();
            this.lblPlantNumber1 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblRowNumber1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.btnTab2 = new System.Windows.Forms.Button();
            this.btnTab1 = new System.Windows.Forms.Button();
            this.btnTab3 = new System.Windows.Forms.Button();
            this.refreshTimer = new System.Windows.Forms.Timer(this.components);
            this.pnlRaster.SuspendLayout();
            this.pnlTab.SuspendLayout();
            this.pnlTab3.SuspendLayout();
            this.pnlNextPlot2.SuspendLayout();
            this.pnlNextPlot1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctArrow2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctArrow1)).BeginInit();
            this.pnlPlot2.SuspendLayout();
            this.pnlPlot1.SuspendLayout();
            this.pnlTab1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctConfigError)).BeginInit();
            this.pnlErrorTab.SuspendLayout();
            this.pnlTab2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctSignal2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctSignal1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctNRCEvent)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlRaster
            // 
            this.pnlRaster.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlRaster.Controls.Add(this.pnlTab);
            this.pnlRaster.Controls.Add(this.btnTab2);
            this.pnlRaster.Controls.Add(this.btnTab1);
            this.pnlRaster.Controls.Add(this.btnTab3);
            this.pnlRaster.Location = new System.Drawing.Point(0, 0);
            this.pnlRaster.Name = "pnlRaster";
            this.pnlRaster.Size = new System.Drawing.Size(600, 889);
            this.pnlRaster.TabIndex = 0;
            this.pnlRaster.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlRaster_Paint);
            // 
            // pnlTab
            // 
            this.pnlTab.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTab.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pnlTab.Controls.Add(this.pnlTab3);
            this.pnlTab.Controls.Add(this.pnlTab1);
            this.pnlTab.Controls.Add(this.pnlErrorTab);
            this.pnlTab.Controls.Add(this.pnlTab2);
            this.pnlTab.Location = new System.Drawing.Point(15, 64);
            this.pnlTab.Name = "pnlTab";
            this.pnlTab.Size = new System.Drawing.Size(570, 811);
            this.pnlTab.TabIndex = 71;
            this.pnlTab.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlTab_Paint);
            // 
            // pnlTab3
            // 
            this.pnlTab3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTab3.BackColor = System.Drawing.Color.Transparent;
            this.pnlTab3.Controls.Add(this.pnlNextPlot2);
            this.pnlTab3.Controls.Add(this.pnlNextPlot1);
            this.pnlTab3.Controls.Add(this.label15);
            this.pnlTab3.Controls.Add(this.label14);
            this.pnlTab3.Controls.Add(this.pctArrow2);
            this.pnlTab3.Controls.Add(this.pctArrow1);
            this.pnlTab3.Controls.Add(this.pnlPlot2);
            this.pnlTab3.Controls.Add(this.pnlPlot1);
            this.pnlTab3.Controls.Add(this.lblMiniGisPlotCount);
            this.pnlTab3.Controls.Add(this.label12);
            this.pnlTab3.Location = new System.Drawing.Point(0, 388);
            this.pnlTab3.Name = "pnlTab3";
            this.pnlTab3.Size = new System.Drawing.Size(570, 224);
            this.pnlTab3.TabIndex = 86;
            // 
            // pnlNextPlot2
            // 
            this.pnlNextPlot2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlNextPlot2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlNextPlot2.Controls.Add(this.lblNextPlot2Loc);
            this.pnlNextPlot2.Controls.Add(this.lblNextPlot2Name);
            this.pnlNextPlot2.Controls.Add(this.lblNextPlot2No);
            this.pnlNextPlot2.Controls.Add(this.lblNextPlot2Trial);
            this.pnlNextPlot2.Location = new System.Drawing.Point(324, 37);
            this.pnlNextPlot2.Name = "pnlNextPlot2";
            this.pnlNextPlot2.Size = new System.Drawing.Size(200, 58);
            this.pnlNextPlot2.TabIndex = 118;
            // 
            // lblNextPlot2Loc
            // 
            this.lblNextPlot2Loc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNextPlot2Loc.AutoEllipsis = true;
            this.lblNextPlot2Loc.BackColor = System.Drawing.Color.Transparent;
            this.lblNextPlot2Loc.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNextPlot2Loc.ForeColor = System.Drawing.Color.Black;
            this.lblNextPlot2Loc.Location = new System.Drawing.Point(71, 28);
            this.lblNextPlot2Loc.Name = "lblNextPlot2Loc";
            this.lblNextPlot2Loc.Size = new System.Drawing.Size(124, 24);
            this.lblNextPlot2Loc.TabIndex = 111;
            this.lblNextPlot2Loc.Text = "-";
            this.lblNextPlot2Loc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblNextPlot2Name
            // 
            this.lblNextPlot2Name.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNextPlot2Name.AutoEllipsis = true;
            this.lblNextPlot2Name.BackColor = System.Drawing.Color.Transparent;
            this.lblNextPlot2Name.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNextPlot2Name.ForeColor = System.Drawing.Color.Black;
            this.lblNextPlot2Name.Location = new System.Drawing.Point(71, 4);
            this.lblNextPlot2Name.Name = "lblNextPlot2Name";
            this.lblNextPlot2Name.Size = new System.Drawing.Size(124, 24);
            this.lblNextPlot2Name.TabIndex = 110;
            this.lblNextPlot2Name.Text = "-";
            this.lblNextPlot2Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblNextPlot2No
            // 
            this.lblNextPlot2No.BackColor = System.Drawing.Color.Transparent;
            this.lblNextPlot2No.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNextPlot2No.ForeColor = System.Drawing.Color.Black;
            this.lblNextPlot2No.Location = new System.Drawing.Point(3, 4);
            this.lblNextPlot2No.Name = "lblNextPlot2No";
            this.lblNextPlot2No.Size = new System.Drawing.Size(62, 24);
            this.lblNextPlot2No.TabIndex = 48;
            this.lblNextPlot2No.Text = "-";
            this.lblNextPlot2No.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNextPlot2Trial
            // 
            this.lblNextPlot2Trial.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNextPlot2Trial.BackColor = System.Drawing.Color.Transparent;
            this.lblNextPlot2Trial.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNextPlot2Trial.ForeColor = System.Drawing.Color.Black;
            this.lblNextPlot2Trial.Location = new System.Drawing.Point(3, 28);
            this.lblNextPlot2Trial.Name = "lblNextPlot2Trial";
            this.lblNextPlot2Trial.Size = new System.Drawing.Size(62, 24);
            this.lblNextPlot2Trial.TabIndex = 48;
            this.lblNextPlot2Trial.Text = "-";
            this.lblNextPlot2Trial.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlNextPlot1
            // 
            this.pnlNextPlot1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlNextPlot1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlNextPlot1.Controls.Add(this.lblNextPlot1No);
            this.pnlNextPlot1.Controls.Add(this.lblNextPlot1Name);
            this.pnlNextPlot1.Controls.Add(this.lblNextPlot1Loc);
            this.pnlNextPlot1.Controls.Add(this.lblNextPlot1Trial);
            this.pnlNextPlot1.Location = new System.Drawing.Point(57, 37);
            this.pnlNextPlot1.Name = "pnlNextPlot1";
            this.pnlNextPlot1.Size = new System.Drawing.Size(200, 58);
            this.pnlNextPlot1.TabIndex = 117;
            // 
            // lblNextPlot1No
            // 
            this.lblNextPlot1No.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNextPlot1No.AutoEllipsis = true;
            this.lblNextPlot1No.BackColor = System.Drawing.Color.Transparent;
            this.lblNextPlot1No.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNextPlot1No.ForeColor = System.Drawing.Color.Black;
            this.lblNextPlot1No.Location = new System.Drawing.Point(3, 4);
            this.lblNextPlot1No.Name = "lblNextPlot1No";
            this.lblNextPlot1No.Size = new System.Drawing.Size(62, 24);
            this.lblNextPlot1No.TabIndex = 111;
            this.lblNextPlot1No.Text = "-";
            this.lblNextPlot1No.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNextPlot1Name
            // 
            this.lblNextPlot1Name.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNextPlot1Name.AutoEllipsis = true;
            this.lblNextPlot1Name.BackColor = System.Drawing.Color.Transparent;
            this.lblNextPlot1Name.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNextPlot1Name.ForeColor = System.Drawing.Color.Black;
            this.lblNextPlot1Name.Location = new System.Drawing.Point(71, 4);
            this.lblNextPlot1Name.Name = "lblNextPlot1Name";
            this.lblNextPlot1Name.Size = new System.Drawing.Size(124, 24);
            this.lblNextPlot1Name.TabIndex = 110;
            this.lblNextPlot1Name.Text = "-";
            this.lblNextPlot1Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblNextPlot1Loc
            // 
            this.lblNextPlot1Loc.BackColor = System.Drawing.Color.Transparent;
            this.lblNextPlot1Loc.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNextPlot1Loc.ForeColor = System.Drawing.Color.Black;
            this.lblNextPlot1Loc.Location = new System.Drawing.Point(71, 28);
            this.lblNextPlot1Loc.Name = "lblNextPlot1Loc";
            this.lblNextPlot1Loc.Size = new System.Drawing.Size(124, 24);
            this.lblNextPlot1Loc.TabIndex = 48;
            this.lblNextPlot1Loc.Text = "-";
            this.lblNextPlot1Loc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblNextPlot1Trial
            // 
            this.lblNextPlot1Trial.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNextPlot1Trial.BackColor = System.Drawing.Color.Transparent;
            this.lblNextPlot1Trial.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNextPlot1Trial.ForeColor = System.Drawing.Color.Black;
            this.lblNextPlot1Trial.Location = new System.Drawing.Point(3, 28);
            this.lblNextPlot1Trial.Name = "lblNextPlot1Trial";
            this.lblNextPlot1Trial.Size = new System.Drawing.Size(62, 24);
            this.lblNextPlot1Trial.TabIndex = 48;
            this.lblNextPlot1Trial.Text = "-";
            this.lblNextPlot1Trial.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label15
            // 
            this.label15.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(328, 109);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(32, 16);
            this.label15.TabIndex = 116;
            this.label15.Text = "sig.2";
            // 
            // label14
            // 
            this.label14.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(61, 109);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(32, 16);
            this.label14.TabIndex = 115;
            this.label14.Text = "sig.1";
            // 
            // pctArrow2
            // 
            this.pctArrow2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pctArrow2.Location = new System.Drawing.Point(408, 101);
            this.pctArrow2.Name = "pctArrow2";
            this.pctArrow2.Size = new System.Drawing.Size(32, 32);
            this.pctArrow2.TabIndex = 114;
            this.pctArrow2.TabStop = false;
            // 
            // pctArrow1
            // 
            this.pctArrow1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pctArrow1.Location = new System.Drawing.Point(141, 101);
            this.pctArrow1.Name = "pctArrow1";
            this.pctArrow1.Size = new System.Drawing.Size(32, 32);
            this.pctArrow1.TabIndex = 113;
            this.pctArrow1.TabStop = false;
            // 
            // pnlPlot2
            // 
            this.pnlPlot2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlPlot2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlPlot2.Controls.Add(this.lblPlot2Loc);
            this.pnlPlot2.Controls.Add(this.lblPlot2Name);
            this.pnlPlot2.Controls.Add(this.lblPlot2No);
            this.pnlPlot2.Controls.Add(this.lblPlot2Trial);
            this.pnlPlot2.Location = new System.Drawing.Point(304, 139);
            this.pnlPlot2.Name = "pnlPlot2";
            this.pnlPlot2.Size = new System.Drawing.Size(240, 68);
            this.pnlPlot2.TabIndex = 112;
            // 
            // lblPlot2Loc
            // 
            this.lblPlot2Loc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPlot2Loc.AutoEllipsis = true;
            this.lblPlot2Loc.BackColor = System.Drawing.Color.Transparent;
            this.lblPlot2Loc.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPlot2Loc.ForeColor = System.Drawing.Color.Black;
            this.lblPlot2Loc.Location = new System.Drawing.Point(111, 36);
            this.lblPlot2Loc.Name = "lblPlot2Loc";
            this.lblPlot2Loc.Size = new System.Drawing.Size(124, 24);
            this.lblPlot2Loc.TabIndex = 111;
            this.lblPlot2Loc.Text = "-";
            this.lblPlot2Loc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPlot2Name
            // 
            this.lblPlot2Name.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPlot2Name.AutoEllipsis = true;
            this.lblPlot2Name.BackColor = System.Drawing.Color.Transparent;
            this.lblPlot2Name.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPlot2Name.ForeColor = System.Drawing.Color.Black;
            this.lblPlot2Name.Location = new System.Drawing.Point(95, 4);
            this.lblPlot2Name.Name = "lblPlot2Name";
            this.lblPlot2Name.Size = new System.Drawing.Size(140, 24);
            this.lblPlot2Name.TabIndex = 110;
            this.lblPlot2Name.Text = "-";
            this.lblPlot2Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPlot2No
            // 
            this.lblPlot2No.BackColor = System.Drawing.Color.Transparent;
            this.lblPlot2No.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPlot2No.ForeColor = System.Drawing.Color.Black;
            this.lblPlot2No.Location = new System.Drawing.Point(3, 4);
            this.lblPlot2No.Name = "lblPlot2No";
            this.lblPlot2No.Size = new System.Drawing.Size(84, 24);
            this.lblPlot2No.TabIndex = 48;
            this.lblPlot2No.Text = "-";
            this.lblPlot2No.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPlot2Trial
            // 
            this.lblPlot2Trial.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPlot2Trial.BackColor = System.Drawing.Color.Transparent;
            this.lblPlot2Trial.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPlot2Trial.ForeColor = System.Drawing.Color.Black;
            this.lblPlot2Trial.Location = new System.Drawing.Point(3, 36);
            this.lblPlot2Trial.Name = "lblPlot2Trial";
            this.lblPlot2Trial.Size = new System.Drawing.Size(102, 24);
            this.lblPlot2Trial.TabIndex = 48;
            this.lblPlot2Trial.Text = "-";
            this.lblPlot2Trial.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlPlot1
            // 
            this.pnlPlot1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlPlot1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlPlot1.Controls.Add(this.lblPlot1Loc);
            this.pnlPlot1.Controls.Add(this.lblPlot1Name);
            this.pnlPlot1.Controls.Add(this.lblPlot1No);
            this.pnlPlot1.Controls.Add(this.lblPlot1Trial);
            this.pnlPlot1.Location = new System.Drawing.Point(37, 139);
            this.pnlPlot1.Name = "pnlPlot1";
            this.pnlPlot1.Size = new System.Drawing.Size(240, 68);
            this.pnlPlot1.TabIndex = 111;
            // 
            // lblPlot1Loc
            // 
            this.lblPlot1Loc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPlot1Loc.AutoEllipsis = true;
            this.lblPlot1Loc.BackColor = System.Drawing.Color.Transparent;
            this.lblPlot1Loc.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPlot1Loc.ForeColor = System.Drawing.Color.Black;
            this.lblPlot1Loc.Location = new System.Drawing.Point(111, 36);
            this.lblPlot1Loc.Name = "lblPlot1Loc";
            this.lblPlot1Loc.Size = new System.Drawing.Size(124, 24);
            this.lblPlot1Loc.TabIndex = 111;
            this.lblPlot1Loc.Text = "-";
            this.lblPlot1Loc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPlot1Name
            // 
            this.lblPlot1Name.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPlot1Name.AutoEllipsis = true;
            this.lblPlot1Name.BackColor = System.Drawing.Color.Transparent;
            this.lblPlot1Name.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPlot1Name.ForeColor = System.Drawing.Color.Black;
            this.lblPlot1Name.Location = new System.Drawing.Point(95, 4);
            this.lblPlot1Name.Name = "lblPlot1Name";
            this.lblPlot1Name.Size = new System.Drawing.Size(140, 24);
            this.lblPlot1Name.TabIndex = 110;
            this.lblPlot1Name.Text = "-";
            this.lblPlot1Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPlot1No
            // 
            this.lblPlot1No.BackColor = System.Drawing.Color.Transparent;
            this.lblPlot1No.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPlot1No.ForeColor = System.Drawing.Color.Black;
            this.lblPlot1No.Location = new System.Drawing.Point(3, 4);
            this.lblPlot1No.Name = "lblPlot1No";
            this.lblPlot1No.Size = new System.Drawing.Size(84, 24);
            this.lblPlot1No.TabIndex = 48;
            this.lblPlot1No.Text = "-";
            this.lblPlot1No.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPlot1Trial
            // 
            this.lblPlot1Trial.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPlot1Trial.BackColor = System.Drawing.Color.Transparent;
            this.lblPlot1Trial.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPlot1Trial.ForeColor = System.Drawing.Color.Black;
            this.lblPlot1Trial.Location = new System.Drawing.Point(3, 36);
            this.lblPlot1Trial.Name = "lblPlot1Trial";
            this.lblPlot1Trial.Size = new System.Drawing.Size(102, 24);
            this.lblPlot1Trial.TabIndex = 48;
            this.lblPlot1Trial.Text = "-";
            this.lblPlot1Trial.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMiniGisPlotCount
            // 
            this.lblMiniGisPlotCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMiniGisPlotCount.BackColor = System.Drawing.Color.Transparent;
            this.lblMiniGisPlotCount.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMiniGisPlotCount.ForeColor = System.Drawing.Color.Black;
            this.lblMiniGisPlotCount.Location = new System.Drawing.Point(84, 10);
            this.lblMiniGisPlotCount.Name = "lblMiniGisPlotCount";
            this.lblMiniGisPlotCount.Size = new System.Drawing.Size(473, 24);
            this.lblMiniGisPlotCount.TabIndex = 48;
            this.lblMiniGisPlotCount.Text = "N = 0";
            this.lblMiniGisPlotCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(8, 10);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(70, 24);
            this.label12.TabIndex = 48;
            this.label12.Text = "Plot Info:";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlTab1
            // 
            this.pnlTab1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTab1.BackColor = System.Drawing.Color.Transparent;
            this.pnlTab1.Controls.Add(this.pctConfigError);
            this.pnlTab1.Controls.Add(this.txtSkew);
            this.pnlTab1.Controls.Add(this.label4);
            this.pnlTab1.Controls.Add(this.txtOffset);
            this.pnlTab1.Controls.Add(this.label3);
            this.pnlTab1.Controls.Add(this.label1);
            this.pnlTab1.Controls.Add(this.label8);
            this.pnlTab1.Controls.Add(this.btnSetOffset);
            this.pnlTab1.Controls.Add(this.btnRasterOnOff);
            this.pnlTab1.Controls.Add(this.btnSkew);
            this.pnlTab1.Controls.Add(this.btnRasterSetup);
            this.pnlTab1.Location = new System.Drawing.Point(0, 10);
            this.pnlTab1.Name = "pnlTab1";
            this.pnlTab1.Size = new System.Drawing.Size(570, 180);
            this.pnlTab1.TabIndex = 0;
            // 
            // pctConfigError
            // 
            this.pctConfigError.Location = new System.Drawing.Point(194, 108);
            this.pctConfigError.Name = "pctConfigError";
            this.pctConfigError.Size = new System.Drawing.Size(32, 32);
            this.pctConfigError.TabIndex = 106;
            this.pctConfigError.TabStop = false;
            // 
            // txtSkew
            // 
            this.txtSkew.BackColor = System.Drawing.SystemColors.Window;
            this.txtSkew.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSkew.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSkew.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSkew.Location = new System.Drawing.Point(365, 112);
            this.txtSkew.Name = "txtSkew";
            this.txtSkew.ReadOnly = true;
            this.txtSkew.Size = new System.Drawing.Size(93, 26);
            this.txtSkew.TabIndex = 105;
            this.txtSkew.Text = "0,00 °";
            this.txtSkew.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSkew.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtSkew_MouseDown);
            // 
            // label4
            // 
            this.label4.AutoEllipsis = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(352, 94);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(120, 20);
            this.label4.TabIndex = 48;
            this.label4.Text = "Skew";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtOffset
            // 
            this.txtOffset.BackColor = System.Drawing.SystemColors.Window;
            this.txtOffset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOffset.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOffset.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtOffset.Location = new System.Drawing.Point(365, 39);
            this.txtOffset.Name = "txtOffset";
            this.txtOffset.ReadOnly = true;
            this.txtOffset.Size = new System.Drawing.Size(93, 26);
            this.txtOffset.TabIndex = 105;
            this.txtOffset.Text = "0,00 m";
            this.txtOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtOffset.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtOffset_MouseDown);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(365, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(93, 20);
            this.label3.TabIndex = 48;
            this.label3.Text = "Offset";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(22, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(109, 24);
            this.label1.TabIndex = 48;
            this.label1.Text = "Status:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(22, 112);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(109, 24);
            this.label8.TabIndex = 48;
            this.label8.Text = "Configuratie:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnSetOffset
            // 
            this.btnSetOffset.BackColor = System.Drawing.Color.Maroon;
            this.btnSetOffset.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSetOffset.ForeColor = System.Drawing.Color.White;
            this.btnSetOffset.Location = new System.Drawing.Point(478, 28);
            this.btnSetOffset.Name = "btnSetOffset";
            this.btnSetOffset.Size = new System.Drawing.Size(48, 48);
            this.btnSetOffset.TabIndex = 104;
            this.btnSetOffset.UseVisualStyleBackColor = false;
            this.btnSetOffset.Click += new System.EventHandler(this.btnSetOffset_Click);
            // 
            // btnRasterOnOff
            // 
            this.btnRasterOnOff.BackColor = System.Drawing.Color.Maroon;
            this.btnRasterOnOff.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRasterOnOff.ForeColor = System.Drawing.Color.White;
            this.btnRasterOnOff.Location = new System.Drawing.Point(137, 28);
            this.btnRasterOnOff.Name = "btnRasterOnOff";
            this.btnRasterOnOff.Size = new System.Drawing.Size(48, 48);
            this.btnRasterOnOff.TabIndex = 104;
            this.btnRasterOnOff.UseVisualStyleBackColor = false;
            this.btnRasterOnOff.Click += new System.EventHandler(this.btnRasterOnOff_Click);
            // 
            // btnSkew
            // 
            this.btnSkew.BackColor = System.Drawing.Color.Maroon;
            this.btnSkew.Font = new System.Drawing.Font("Webdings", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btnSkew.ForeColor = System.Drawing.Color.White;
            this.btnSkew.Location = new System.Drawing.Point(478, 100);
            this.btnSkew.Name = "btnSkew";
            this.btnSkew.Size = new System.Drawing.Size(48, 48);
            this.btnSkew.TabIndex = 104;
            this.btnSkew.UseVisualStyleBackColor = false;
            this.btnSkew.Click += new System.EventHandler(this.btnSkew_Click);
            // 
            // btnRasterSetup
            // 
            this.btnRasterSetup.BackColor = System.Drawing.Color.Maroon;
            this.btnRasterSetup.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRasterSetup.ForeColor = System.Drawing.Color.White;
            this.btnRasterSetup.Location = new System.Drawing.Point(137, 100);
            this.btnRasterSetup.Name = "btnRasterSetup";
            this.btnRasterSetup.Size = new System.Drawing.Size(48, 48);
            this.btnRasterSetup.TabIndex = 104;
            this.btnRasterSetup.UseVisualStyleBackColor = false;
            this.btnRasterSetup.Click += new System.EventHandler(this.btnRasterSetup_Click);
            // 
            // pnlErrorTab
            // 
            this.pnlErrorTab.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlErrorTab.BackColor = System.Drawing.Color.Transparent;
            this.pnlErrorTab.Controls.Add(this.lblMessage2);
            this.pnlErrorTab.Controls.Add(this.lblMessage1);
            this.pnlErrorTab.Location = new System.Drawing.Point(0, 618);
            this.pnlErrorTab.Name = "pnlErrorTab";
            this.pnlErrorTab.Size = new System.Drawing.Size(570, 120);
            this.pnlErrorTab.TabIndex = 85;
            // 
            // lblMessage2
            // 
            this.lblMessage2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMessage2.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage2.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage2.ForeColor = System.Drawing.Color.Black;
            this.lblMessage2.Location = new System.Drawing.Point(22, 69);
            this.lblMessage2.Name = "lblMessage2";
            this.lblMessage2.Size = new System.Drawing.Size(527, 24);
            this.lblMessage2.TabIndex = 47;
            this.lblMessage2.Text = "Error Message";
            this.lblMessage2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMessage1
            // 
            this.lblMessage1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMessage1.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage1.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage1.ForeColor = System.Drawing.Color.Black;
            this.lblMessage1.Location = new System.Drawing.Point(22, 30);
            this.lblMessage1.Name = "lblMessage1";
            this.lblMessage1.Size = new System.Drawing.Size(527, 24);
            this.lblMessage1.TabIndex = 47;
            this.lblMessage1.Text = "De raster module is niet geïnitialiseerd.";
            this.lblMessage1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlTab2
            // 
            this.pnlTab2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTab2.BackColor = System.Drawing.Color.Transparent;
            this.pnlTab2.Controls.Add(this.lblMeanError2);
            this.pnlTab2.Controls.Add(this.lblError2);
            this.pnlTab2.Controls.Add(this.lblDistanceToNRC2);
            this.pnlTab2.Controls.Add(this.lblPlantNumber2);
            this.pnlTab2.Controls.Add(this.lblRowNumber2);
            this.pnlTab2.Controls.Add(this.label7);
            this.pnlTab2.Controls.Add(this.label11);
            this.pnlTab2.Controls.Add(this.label16);
            this.pnlTab2.Controls.Add(this.label17);
            this.pnlTab2.Controls.Add(this.label18);
            this.pnlTab2.Controls.Add(this.label19);
            this.pnlTab2.Controls.Add(this.label10);
            this.pnlTab2.Controls.Add(this.pctSignal2);
            this.pnlTab2.Controls.Add(this.pctSignal1);
            this.pnlTab2.Controls.Add(this.pctNRCEvent);
            this.pnlTab2.Controls.Add(this.label13);
            this.pnlTab2.Controls.Add(this.label5);
            this.pnlTab2.Controls.Add(this.label2);
            this.pnlTab2.Controls.Add(this.lblMeanError1);
            this.pnlTab2.Controls.Add(this.btnReset);
            this.pnlTab2.Controls.Add(this.lblError1);
            this.pnlTab2.Controls.Add(this.lblDistanceToNRC1);
            this.pnlTab2.Controls.Add(this.lblPlantNumber1);
            this.pnlTab2.Controls.Add(this.label9);
            this.pnlTab2.Controls.Add(this.lblRowNumber1);
            this.pnlTab2.Controls.Add(this.label6);
            this.pnlTab2.Location = new System.Drawing.Point(0, 200);
            this.pnlTab2.Name = "pnlTab2";
            this.pnlTab2.Size = new System.Drawing.Size(570, 180);
            this.pnlTab2.TabIndex = 85;
            // 
            // lblMeanError2
            // 
            this.lblMeanError2.BackColor = System.Drawing.Color.Transparent;
            this.lblMeanError2.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMeanError2.ForeColor = System.Drawing.Color.Black;
            this.lblMeanError2.Location = new System.Drawing.Point(374, 141);
            this.lblMeanError2.Name = "lblMeanError2";
            this.lblMeanError2.Size = new System.Drawing.Size(119, 24);
            this.lblMeanError2.TabIndex = 116;
            this.lblMeanError2.Text = "0,0 cm";
            this.lblMeanError2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblError2
            // 
            this.lblError2.BackColor = System.Drawing.Color.Transparent;
            this.lblError2.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblError2.ForeColor = System.Drawing.Color.Black;
            this.lblError2.Location = new System.Drawing.Point(374, 115);
            this.lblError2.Name = "lblError2";
            this.lblError2.Size = new System.Drawing.Size(119, 24);
            this.lblError2.TabIndex = 117;
            this.lblError2.Text = "0 cm";
            this.lblError2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDistanceToNRC2
            // 
            this.lblDistanceToNRC2.BackColor = System.Drawing.Color.Transparent;
            this.lblDistanceToNRC2.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDistanceToNRC2.ForeColor = System.Drawing.Color.Black;
            this.lblDistanceToNRC2.Location = new System.Drawing.Point(374, 89);
            this.lblDistanceToNRC2.Name = "lblDistanceToNRC2";
            this.lblDistanceToNRC2.Size = new System.Drawing.Size(120, 24);
            this.lblDistanceToNRC2.TabIndex = 118;
            this.lblDistanceToNRC2.Text = "0 cm";
            this.lblDistanceToNRC2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPlantNumber2
            // 
            this.lblPlantNumber2.BackColor = System.Drawing.Color.Transparent;
            this.lblPlantNumber2.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPlantNumber2.ForeColor = System.Drawing.Color.Black;
            this.lblPlantNumber2.Location = new System.Drawing.Point(374, 63);
            this.lblPlantNumber2.Name = "lblPlantNumber2";
            this.lblPlantNumber2.Size = new System.Drawing.Size(120, 24);
            this.lblPlantNumber2.TabIndex = 119;
            this.lblPlantNumber2.Text = "0";
            this.lblPlantNumber2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRowNumber2
            // 
            this.lblRowNumber2.BackColor = System.Drawing.Color.Transparent;
            this.lblRowNumber2.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRowNumber2.ForeColor = System.Drawing.Color.Black;
            this.lblRowNumber2.Location = new System.Drawing.Point(374, 37);
            this.lblRowNumber2.Name = "lblRowNumber2";
            this.lblRowNumber2.Size = new System.Drawing.Size(120, 24);
            this.lblRowNumber2.TabIndex = 120;
            this.lblRowNumber2.Text = "0";
            this.lblRowNumber2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(277, 11);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(94, 24);
            this.label7.TabIndex = 115;
            this.label7.Text = "Signal 2:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label11
            // 
            this.label11.AutoEllipsis = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(277, 141);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(94, 24);
            this.label11.TabIndex = 110;
            this.label11.Text = "Mean error:";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Location = new System.Drawing.Point(277, 115);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(94, 24);
            this.label16.TabIndex = 111;
            this.label16.Text = "Fout:";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label17
            // 
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.ForeColor = System.Drawing.Color.Black;
            this.label17.Location = new System.Drawing.Point(277, 89);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(94, 24);
            this.label17.TabIndex = 112;
            this.label17.Text = "Distance:";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label18
            // 
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.ForeColor = System.Drawing.Color.Black;
            this.label18.Location = new System.Drawing.Point(277, 63);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(94, 24);
            this.label18.TabIndex = 113;
            this.label18.Text = "Plant:";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label19
            // 
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.ForeColor = System.Drawing.Color.Black;
            this.label19.Location = new System.Drawing.Point(277, 37);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(94, 24);
            this.label19.TabIndex = 114;
            this.label19.Text = "Rij:";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(33, 11);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(94, 24);
            this.label10.TabIndex = 109;
            this.label10.Text = "Signal 1:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pctSignal2
            // 
            this.pctSignal2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pctSignal2.Location = new System.Drawing.Point(377, 15);
            this.pctSignal2.Name = "pctSignal2";
            this.pctSignal2.Size = new System.Drawing.Size(16, 16);
            this.pctSignal2.TabIndex = 108;
            this.pctSignal2.TabStop = false;
            // 
            // pctSignal1
            // 
            this.pctSignal1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pctSignal1.Location = new System.Drawing.Point(137, 15);
            this.pctSignal1.Name = "pctSignal1";
            this.pctSignal1.Size = new System.Drawing.Size(16, 16);
            this.pctSignal1.TabIndex = 107;
            this.pctSignal1.TabStop = false;
            // 
            // pctNRCEvent
            // 
            this.pctNRCEvent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pctNRCEvent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pctNRCEvent.Location = new System.Drawing.Point(533, 19);
            this.pctNRCEvent.Name = "pctNRCEvent";
            this.pctNRCEvent.Size = new System.Drawing.Size(16, 16);
            this.pctNRCEvent.TabIndex = 106;
            this.pctNRCEvent.TabStop = false;
            // 
            // label13
            // 
            this.label13.AutoEllipsis = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Location = new System.Drawing.Point(33, 141);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(94, 24);
            this.label13.TabIndex = 47;
            this.label13.Text = "Mean error:";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(33, 115);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(94, 24);
            this.label5.TabIndex = 47;
            this.label5.Text = "Fout:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(33, 89);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(94, 24);
            this.label2.TabIndex = 47;
            this.label2.Text = "Distance:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMeanError1
            // 
            this.lblMeanError1.BackColor = System.Drawing.Color.Transparent;
            this.lblMeanError1.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMeanError1.ForeColor = System.Drawing.Color.Black;
            this.lblMeanError1.Location = new System.Drawing.Point(134, 141);
            this.lblMeanError1.Name = "lblMeanError1";
            this.lblMeanError1.Size = new System.Drawing.Size(119, 24);
            this.lblMeanError1.TabIndex = 47;
            this.lblMeanError1.Text = "0,0 cm";
            this.lblMeanError1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnReset
            // 
            this.btnReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReset.BackColor = System.Drawing.Color.Maroon;
            this.btnReset.Font = new System.Drawing.Font("Webdings", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btnReset.ForeColor = System.Drawing.Color.White;
            this.btnReset.Location = new System.Drawing.Point(501, 118);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(48, 48);
            this.btnReset.TabIndex = 104;
            this.btnReset.UseVisualStyleBackColor = false;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // lblError1
            // 
            this.lblError1.BackColor = System.Drawing.Color.Transparent;
            this.lblError1.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblError1.ForeColor = System.Drawing.Color.Black;
            this.lblError1.Location = new System.Drawing.Point(134, 115);
            this.lblError1.Name = "lblError1";
            this.lblError1.Size = new System.Drawing.Size(119, 24);
            this.lblError1.TabIndex = 47;
            this.lblError1.Text = "0 cm";
            this.lblError1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDistanceToNRC1
            // 
            this.lblDistanceToNRC1.BackColor = System.Drawing.Color.Transparent;
            this.lblDistanceToNRC1.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDistanceToNRC1.ForeColor = System.Drawing.Color.Black;
            this.lblDistanceToNRC1.Location = new System.Drawing.Point(134, 89);
            this.lblDistanceToNRC1.Name = "lblDistanceToNRC1";
            this.lblDistanceToNRC1.Size = new System.Drawing.Size(120, 24);
            this.lblDistanceToNRC1.TabIndex = 47;
            this.lblDistanceToNRC1.Text = "0 cm";
            this.lblDistanceToNRC1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPlantNumber1
            // 
            this.lblPlantNumber1.BackColor = System.Drawing.Color.Transparent;
            this.lblPlantNumber1.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPlantNumber1.ForeColor = System.Drawing.Color.Black;
            this.lblPlantNumber1.Location = new System.Drawing.Point(134, 63);
            this.lblPlantNumber1.Name = "lblPlantNumber1";
            this.lblPlantNumber1.Size = new System.Drawing.Size(120, 24);
            this.lblPlantNumber1.TabIndex = 47;
            this.lblPlantNumber1.Text = "0";
            this.lblPlantNumber1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(33, 63);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(94, 24);
            this.label9.TabIndex = 47;
            this.label9.Text = "Plant:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRowNumber1
            // 
            this.lblRowNumber1.BackColor = System.Drawing.Color.Transparent;
            this.lblRowNumber1.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRowNumber1.ForeColor = System.Drawing.Color.Black;
            this.lblRowNumber1.Location = new System.Drawing.Point(134, 37);
            this.lblRowNumber1.Name = "lblRowNumber1";
            this.lblRowNumber1.Size = new System.Drawing.Size(120, 24);
            this.lblRowNumber1.TabIndex = 47;
            this.lblRowNumber1.Text = "0";
            this.lblRowNumber1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(33, 37);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(94, 24);
            this.label6.TabIndex = 47;
            this.label6.Text = "Rij:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnTab2
            // 
            this.btnTab2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnTab2.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTab2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnTab2.Location = new System.Drawing.Point(108, 24);
            this.btnTab2.Name = "btnTab2";
            this.btnTab2.Size = new System.Drawing.Size(67, 45);
            this.btnTab2.TabIndex = 70;
            this.btnTab2.UseVisualStyleBackColor = false;
            this.btnTab2.Click += new System.EventHandler(this.btnTab2_Click);
            // 
            // btnTab1
            // 
            this.btnTab1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnTab1.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTab1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnTab1.Location = new System.Drawing.Point(26, 24);
            this.btnTab1.Name = "btnTab1";
            this.btnTab1.Size = new System.Drawing.Size(67, 45);
            this.btnTab1.TabIndex = 70;
            this.btnTab1.UseVisualStyleBackColor = false;
            this.btnTab1.Click += new System.EventHandler(this.btnTab1_Click);
            // 
            // btnTab3
            // 
            this.btnTab3.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnTab3.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTab3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnTab3.Location = new System.Drawing.Point(190, 24);
            this.btnTab3.Name = "btnTab3";
            this.btnTab3.Size = new System.Drawing.Size(67, 45);
            this.btnTab3.TabIndex = 72;
            this.btnTab3.UseVisualStyleBackColor = false;
            this.btnTab3.Click += new System.EventHandler(this.btnTab3_Click);
            // 
            // refreshTimer
            // 
            this.refreshTimer.Tick += new System.EventHandler(this.refreshTimer_Tick);
            // 
            // ucRaster
            // 
            this.Controls.Add(this.pnlRaster);
            this.Name = "ucRaster";
            this.Size = new System.Drawing.Size(600, 892);
            this.Load += new System.EventHandler(this.ucRaster_Load);
            this.Disposed += new System.EventHandler(this.ucRaster_Disposed);
            this.pnlRaster.ResumeLayout(false);
            this.pnlTab.ResumeLayout(false);
            this.pnlTab3.ResumeLayout(false);
            this.pnlTab3.PerformLayout();
            this.pnlNextPlot2.ResumeLayout(false);
            this.pnlNextPlot1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctArrow2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctArrow1)).EndInit();
            this.pnlPlot2.ResumeLayout(false);
            this.pnlPlot1.ResumeLayout(false);
            this.pnlTab1.ResumeLayout(false);
            this.pnlTab1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctConfigError)).EndInit();
            this.pnlErrorTab.ResumeLayout(false);
            this.pnlTab2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctSignal2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctSignal1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctNRCEvent)).EndInit();
            this.ResumeLayout(false);

		}

		/// <summary>
		/// The outer panel. Its height sets the control's height, and it holds the tab buttons and
		/// pnlTab.
		/// </summary>
		internal System.Windows.Forms.Panel pnlRaster;
		/// <summary>
		/// Holds the four page panels. Only one is visible at a time, and this panel's height
		/// follows the visible one.
		/// </summary>
		private System.Windows.Forms.Panel pnlTab;
		private System.Windows.Forms.Panel pnlTab1;
		internal System.Windows.Forms.Label label8;
		internal System.Windows.Forms.Button btnRasterSetup;
		private System.Windows.Forms.Panel pnlTab2;
		internal System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button btnTab1;
		private System.Windows.Forms.TextBox txtOffset;
		internal System.Windows.Forms.Label label3;
		internal System.Windows.Forms.Button btnSetOffset;
		internal System.Windows.Forms.Label lblRowNumber1;
		internal System.Windows.Forms.Label lblPlantNumber1;
		internal System.Windows.Forms.Label label9;
		private System.Windows.Forms.Button btnTab2;
		internal System.Windows.Forms.Label label1;
		internal System.Windows.Forms.Button btnRasterOnOff;
		private System.Windows.Forms.Panel pnlErrorTab;
		internal System.Windows.Forms.Label lblMessage2;
		internal System.Windows.Forms.Label lblMessage1;
		/// <summary>
		/// Enabled only for the signal and plot tabs; pnlTab1_Init stops it.
		/// </summary>
		private System.Windows.Forms.Timer refreshTimer;
		internal System.Windows.Forms.Label label2;
		internal System.Windows.Forms.Label lblDistanceToNRC1;
		private System.Windows.Forms.TextBox txtSkew;
		internal System.Windows.Forms.Label label4;
		internal System.Windows.Forms.Button btnSkew;
		/// <summary>
		/// Indicator boxes: each tick paints this one Lime or Red according to whether a Main event
		/// arrived since the previous tick.
		/// </summary>
		private System.Windows.Forms.PictureBox pctNRCEvent;
		internal System.Windows.Forms.Label lblError1;
		internal System.Windows.Forms.Label label5;
		internal System.Windows.Forms.Label label13;
		internal System.Windows.Forms.Label lblMeanError1;
		internal System.Windows.Forms.Button btnReset;
		/// <summary>
		/// The warning icon on tab 1, shown when the grid is invalid or the Signal1 reference has
		/// no matching hardware.
		/// </summary>
		private System.Windows.Forms.PictureBox pctConfigError;
		private System.Windows.Forms.Button btnTab3;
		private System.Windows.Forms.Panel pnlTab3;
		internal System.Windows.Forms.Label lblPlot1Trial;
		internal System.Windows.Forms.Label lblPlot1No;
		internal System.Windows.Forms.Label lblMiniGisPlotCount;
		internal System.Windows.Forms.Label label12;
		/// <summary>
		/// Signal indicators, Blue or Cyan while events arrive and Gray otherwise.
		/// </summary>
		private System.Windows.Forms.PictureBox pctSignal2;
		private System.Windows.Forms.PictureBox pctSignal1;
		internal System.Windows.Forms.Label label10;
		internal System.Windows.Forms.Label lblMeanError2;
		internal System.Windows.Forms.Label lblError2;
		internal System.Windows.Forms.Label lblDistanceToNRC2;
		internal System.Windows.Forms.Label lblPlantNumber2;
		internal System.Windows.Forms.Label lblRowNumber2;
		internal System.Windows.Forms.Label label7;
		internal System.Windows.Forms.Label label11;
		internal System.Windows.Forms.Label label16;
		internal System.Windows.Forms.Label label17;
		internal System.Windows.Forms.Label label18;
		internal System.Windows.Forms.Label label19;
		internal System.Windows.Forms.Label lblPlot1Name;
		/// <summary>
		/// Plot panels whose background takes the colour of the matching MiniGISInfo plot on every
		/// tick.
		/// </summary>
		private System.Windows.Forms.Panel pnlPlot1;
		private System.Windows.Forms.Panel pnlPlot2;
		internal System.Windows.Forms.Label lblPlot2Loc;
		internal System.Windows.Forms.Label lblPlot2Name;
		internal System.Windows.Forms.Label lblPlot2No;
		internal System.Windows.Forms.Label lblPlot2Trial;
		internal System.Windows.Forms.Label lblPlot1Loc;
		private System.Windows.Forms.PictureBox pctArrow1;
		private System.Windows.Forms.PictureBox pctArrow2;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Panel pnlNextPlot2;
		internal System.Windows.Forms.Label lblNextPlot2Loc;
		internal System.Windows.Forms.Label lblNextPlot2Name;
		internal System.Windows.Forms.Label lblNextPlot2No;
		internal System.Windows.Forms.Label lblNextPlot2Trial;
		private System.Windows.Forms.Panel pnlNextPlot1;
		internal System.Windows.Forms.Label lblNextPlot1No;
		internal System.Windows.Forms.Label lblNextPlot1Name;
		internal System.Windows.Forms.Label lblNextPlot1Loc;
		internal System.Windows.Forms.Label lblNextPlot1Trial;
		#endregion Windows Form Designer generated code
	}
}
