/*
 * Lets the user record a contour from the GPS position, follow its length, area and offset, and
 * save it as a shapefile. The contour object is kept on appController.OrOpenGL rather than in this
 * control, so Load can pick up a contour that is still sampling and restore the buttons to match.
 * startContour builds a new contour at the current position and subscribes both the controller and
 * this control to its sample and close events. onContourClosed removes this control's handlers and
 * enables saving. btnSave_Click asks for a name, writes a .dat dump, calls Save and turns its
 * result code into a message.
 */
using System;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;
using Mivatix;
using Mivatix.Common;
using Mivatix.Ice;
using Mivatix.Gps;
using Mivatix.Dbg;
using Mivatix.Nav;
using Mivatix.Crs;
using Mivatix.Shp;
using Mivatix.Gfx;
using Mivatix.Eldavo;

namespace ObroRix.UserControls
{
	public partial class ucPolygon : UserControl
	{
		/// <summary>
		/// Shared controller that supplies GPS, coordinate system, OpenGL scene, dialogs, resources
		/// and logging; set once in the constructor.
		/// </summary>
		private readonly Controller appController;

		public ucPolygon(Controller controller)
		{
			InitializeComponent();
			appController = controller;
			// Must run after InitializeComponent, which creates the labels; it replaces their
			// designer text with resource strings.
			setLabelCulture();
			appController.SetColors(this.Controls);
		}

		private void ucPolygon_Load(object sender, EventArgs e)
		{
			// With no contour the buttons keep their designer state, where only Start is enabled.
			if (appController.OrOpenGL.contour != null)
			{
				if (appController.OrOpenGL.contour.IsSampling)
				{
					// Only this control's handlers are added here; the controller's handlers were
					// attached once in startContour.
					appController.OrOpenGL.contour.SampleTimeElapsed += new ElapsedEventHandler(onContourSample);
					appController.OrOpenGL.contour.ContourClosed += new EventHandler(onContourClosed);
					// gui
					btnContourStart.Enabled = false;
					btnContourStop.Enabled = true;
					btnContourABDetect.Enabled = false;
					btnSave.Enabled = false;
				}
				else
				{
					btnContourStart.Enabled = true;
					btnContourStop.Enabled = false;
					btnContourABDetect.Enabled = true;
					btnSave.Enabled = true;
				}
				// Area is given in square metres and shown in hectares with three decimals; the
				// offset is given in metres and shown in centimetres.
				lblContourLength.Text = appController.DisplayNumericValue(appController.OrOpenGL.contour.Length, LengthUnit.Meter, LengthUnit.Meter, 2);
				lblContourArea.Text = appController.DisplayNumericValue(appController.OrOpenGL.contour.Area, AreaUnit.Sqm, AreaUnit.Ha, 3);
				lblContourOffset.Text = appController.DisplayNumericValue(appController.OrOpenGL.contour.Expansion, LengthUnit.Meter, LengthUnit.Centimeter, 2);
			}
		}

		// region begin: event handlers

		private void pnlMeasArea_Paint(object sender, PaintEventArgs e)
		{
			string s = Controller.GetResourceString("lblContour") + " & " + Controller.GetResourceString("lblArea");
			appController.PaintPanel(pnlMeasArea, e, s);
		}

		private void btnContourStart_Click(object sender, EventArgs e)
		{
			// When the active field operation is not marked invalid, the user must confirm leaving
			// it; answering No leaves everything as it was.
			if (!appController.OrFields.ActiveOperation.InValid)
			{
				DialogResult dlgRes = appController.ShowMessageBox("msgLeavingField", "msgContinue", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
				if (dlgRes == DialogResult.Yes)
				{
					appController.OrDebug.Write("Leaving field for contour");
					startContour();
				}
			}
			else
				startContour();
		}

		private void btnContourStop_Click(object sender, EventArgs e)
		{
			appController.OrDebug.Write("Contour stopped by user");
			// Buttons are not reset here; that happens only in onContourClosed.
			appController.OrOpenGL.contour.Stop();
		}

		private void btnContourABDetect_Click(object sender, EventArgs e)
		{
			// The button is created hidden in the designer, so this handler runs only if the
			// button is made visible elsewhere.
			appController.OrOpenGL.contour.GetReferencePoints();
		}

		private void btnSave_Paint(object sender, PaintEventArgs e)
		{
			// paintButton centres a 32 by 32 icon on the button face.
			paintButton(btnSave, e, "0101.png");
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			// The name is limited to 25 characters; an empty result is treated as no name.
			string name = appController.ShowAlphaNumericKeyboard(null, 25, "lblContourName");
			// invalid name
			if (name.Length == 0)
			{
				appController.ShowMessageBox("msgContourNotSaved", "msgNoName", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				appController.OrDebug.Write("Contour not saved (no name)");
			}
			else
			{
				// replace spaces with underscores
				string path = MivatixEnvironment.GetFolderPath(MivatixEnvironment.DataFolder.Shapefiles);
				// Lower-casing and replacing spaces gives, for example, "North Field" the file
				// name "north_field.shp".
				name = name.ToLower();
				name = name.Replace(" ", "_");

				// create folder if needed
				if (!System.IO.Directory.Exists(path))
				{
					System.IO.Directory.CreateDirectory(path);
					appController.OrDebug.Write("Shapefiles directory created");
				}

				// overwrite existing file?
				string file = path + "\\" + name + ".shp";
				// Answering Yes only logs the approval; the file is then overwritten by Save.
				if (System.IO.File.Exists(file))
				{
					DialogResult dlgRes = appController.ShowMessageBox("msgFileExist", "msgContinue", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
					if (dlgRes == DialogResult.No)
					{
						appController.OrDebug.Write("Shapefile <" + name + "> exist already. Exit save().");
						return;
					}
					else
						appController.OrDebug.Write("User approved overwriting shapefile <" + name + ">!");
				}

				// save contour
				writeDebugLog(name);
				// The .dat dump is written before Save, so it exists even when Save then rejects
				// the contour.
				int nRes = appController.OrOpenGL.contour.Save(name, path);
				// route message
				string message = null;
				// Result codes as logged here: 0 saved, -1 no contour, -2 fewer than 3 points, -3
				// self-intersecting.
				switch (nRes)
				{
					case 0:
						appController.OrDebug.Write("Contour <" + name + "> saved");
						message = Controller.GetResourceString("msgContourSaved");
						break;
					case -1:
						appController.OrDebug.Write("Contour not saved (no contour)");
						message = Controller.GetResourceString("msgContourNotSaved") + "\n" +
							Controller.GetResourceString("msgNoContour");
						break;
					case -2:
						appController.OrDebug.Write("Contour not saved (< 3 points)");
						message = Controller.GetResourceString("msgContourNotSaved") + "\n" +
							Controller.GetResourceString("msgNoPoints");
						break;
					case -3:
						appController.OrDebug.Write("Contour not saved (self-intersecting)");
						message = Controller.GetResourceString("msgContourNotSaved") + "\n" +
							Controller.GetResourceString("msgContourIntersecting");
						break;
				}
				appController.ShowMessageBox(message, (string)null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}
		// region end: event handlers

		private void setLabelCulture()
		{
			Label1.Text = Controller.GetResourceString("lblLength") + ":";
			Label84.Text = Controller.GetResourceString("lblArea") + ":";
			Label2.Text = Controller.GetResourceString("lblOffset") + ":";
		}
		
		private void startContour()
		{
			// reference coordinate
			if (btnSave.Enabled)		// contour has been made (hot start). previous one not yet saved
			{
				// Save is enabled only after a contour has been closed, so the unsaved check
				// applies only then; answering No keeps the old contour and does not start a new
				// one.
				if (!appController.OrOpenGL.contour.IsSaved)
				{
					DialogResult dlgRes = appController.ShowMessageBox("De vorige contour is nog niet opgeslagen.", "msgContinue", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
					if (dlgRes == DialogResult.No)
						return;
				}
			}

			Geodetic geo = new Geodetic();
			// The GPS position is given in radians; the tangent plane is moved to this point
			// before the new contour starts from it.
			geo.FromRadians(appController.OrGPS.Main.geoPos.lat, appController.OrGPS.Main.geoPos.lon, appController.OrGPS.Main.geoPos.alt);
			appController.OrCrs.UpdateTangentPlane(geo);

			// create new contour
			appController.OrOpenGL.contour = new glContour();
			// Assigning a new glContour replaces the previous one on the shared OpenGL object.
			appController.OrOpenGL.contour.Start(geo);
			appController.OrOpenGL.ActiveScene = Scene.CONTOUR;

			// subscribe to contour events
			appController.OrOpenGL.contour.SampleTimeElapsed += new ElapsedEventHandler(appController.OnContourSample);
			appController.OrOpenGL.contour.ContourClosed += new EventHandler(appController.OnContourClosed);
			// These two handlers are removed again in onContourClosed; the controller's handlers
			// are not removed anywhere in this control.
			appController.OrOpenGL.contour.SampleTimeElapsed += new ElapsedEventHandler(onContourSample);
			appController.OrOpenGL.contour.ContourClosed += new EventHandler(onContourClosed);
			// gui
			lblContourLength.Text = appController.DisplayNumericValue(0.0f, LengthUnit.Meter, LengthUnit.Meter, 2);
			lblContourArea.Text = appController.DisplayNumericValue(0.0f, AreaUnit.Sqm, AreaUnit.Ha, 3);
			lblContourOffset.Text = appController.DisplayNumericValue(0.0f, LengthUnit.Meter, LengthUnit.Centimeter, 2);
			btnContourStart.Enabled = false;
			btnContourStop.Enabled = true;
			btnContourABDetect.Enabled = false;
			btnSave.Enabled = false;
			appController.OrDebug.Write("Contour started");
		}

		private void writeDebugLog(string name)
		{
			if (appController.OrOpenGL.contour == null) return;

			// The dump has the shapefile's name with a .dat extension in the same folder; it holds
			// the samples, then the contour, then the expanded outline, in that order.
			string path = string.Format("{0}\\{1}.dat", MivatixEnvironment.GetFolderPath(MivatixEnvironment.DataFolder.Shapefiles), name);
			if (System.IO.File.Exists(path))
				System.IO.File.Delete(path);
			
			System.IO.TextWriter tw = new System.IO.StreamWriter(path);
			appController.OrOpenGL.contour.Samples2Console(ref tw);
			appController.OrOpenGL.contour.Contour2Console(ref tw);
			appController.OrOpenGL.contour.Expanded2Console(ref tw);
			tw.Flush();
			tw.Close();
		}

		private void paintButton(Control btnControl, PaintEventArgs e, string icon)
		{
			// For btnSave at 56 by 48 pixels, the icon is drawn at (12, 8).
			PointF centerIcon = new PointF((btnControl.Width - 32) / 2f, (btnControl.Height - 32) / 2f);
			e.Graphics.DrawImage(Controller.GetResourceBitmap(icon), centerIcon);
		}

		// opengl events
		private void onContourSample(object sender, ElapsedEventArgs e)
		{
			// Only the length is updated per sample, formatted directly with two decimals and "
			// m"; the area is refreshed when the contour closes.
			lblContourLength.Text = String.Format("{0:F2} m", appController.OrOpenGL.contour.Length);
		}

		private void onContourClosed(object sender, EventArgs e)
		{
			// unsubscribe
			appController.OrOpenGL.contour.SampleTimeElapsed -= new ElapsedEventHandler(onContourSample);
			appController.OrOpenGL.contour.ContourClosed -= new EventHandler(onContourClosed);
			// gui
			lblContourLength.Text = appController.DisplayNumericValue(appController.OrOpenGL.contour.Length, LengthUnit.Meter, LengthUnit.Meter, 2);
			// The offset label is not refreshed here; it changes only in Load and EditExpansion.
			lblContourArea.Text = appController.DisplayNumericValue(appController.OrOpenGL.contour.Area, AreaUnit.Sqm, AreaUnit.Ha, 3);
			btnContourStart.Enabled = true;
			btnContourStop.Enabled = false;
			btnContourABDetect.Enabled = true;
			btnSave.Enabled = true;
		}

		public void EditExpansion()
		{
			// Without a contour nothing happens; while sampling the user is only told to close the
			// contour first.
			if (appController.OrOpenGL.contour == null) return;

			if (appController.OrOpenGL.contour.IsSampling)
				appController.ShowMessageBox("msgCloseContour", (string)null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			else
			{
				// The current expansion is offered for editing within -30 to 30 metres, shown in
				// centimetres with two decimals.
				appController.OrOpenGL.contour.Expansion = appController.GetNumericValue(appController.OrOpenGL.contour.Expansion, -30.0f, 30.0f, LengthUnit.Meter, LengthUnit.Centimeter, 2, "lblDistance");
				// All three labels are re-read from the contour after the new expansion is set.
				lblContourLength.Text = appController.DisplayNumericValue(appController.OrOpenGL.contour.Length, LengthUnit.Meter, LengthUnit.Meter, 2);
				lblContourArea.Text = appController.DisplayNumericValue(appController.OrOpenGL.contour.Area, AreaUnit.Sqm, AreaUnit.Ha, 3);
				lblContourOffset.Text = appController.DisplayNumericValue(appController.OrOpenGL.contour.Expansion, LengthUnit.Meter, LengthUnit.Centimeter, 2);
				appController.OrDebug.Write(String.Format("Contour expanded {0}", lblContourOffset.Text));
			}
		}
	}
}
