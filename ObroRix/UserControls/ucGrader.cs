/*
 * A WinForms control for grader leveling, split into three tabs: live height status, leveling
 * plane setup and steering settings. The ActiveTabPage setter is the single place where a tab is
 * chosen: it runs that tab's init method, which fills the fields and turns the refresh timer on or
 * off, and then resizes the control. The plane values (base point, heading, reference height,
 * slopes) live in appController.OrGrader, while the local orientation field holds a heading in
 * radians until setupLevelingPlane passes it on. The steering settings come from gs, which Load
 * takes from navigation, and the plane can be loaded from or saved to a "leveling" folder in the
 * active field's KML file.
 */
using System;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;

using Mivatix.Nav;
using Mivatix.Crs;
using Mivatix.Common;
using ObroRix.Classes;

namespace ObroRix.UserControls
{
	/// <summary>
	/// Bottom-docked grader panel with three tabs: live status (1), leveling plane setup (2) and
	/// steering adjustment (3). Only one tab panel is visible at a time, and the control's height
	/// follows that panel.
	/// </summary>
	public class ucGrader : UserControl
	{
		// local variables
		private int activeTabPage;
		/// <summary>
		/// Heading in radians, edited on tab 2. It reaches the grader only through
		/// setupLevelingPlane, and initTabPage2 can overwrite it with the line heading or the
		/// grader's stored heading.
		/// </summary>
		private float orientation;
		/// <summary>
		/// Steering object cast from the navigation's main component. Tab 3 and the status refresh
		/// read its Settings and IsCanPropSteering.
		/// </summary>
		private GraderSteering gs;
		private readonly Controller appController;

        private System.Windows.Forms.Panel pnlGrader;
		private System.Windows.Forms.Button btnTab1;
        private System.Windows.Forms.Button btnTab3;
		private System.Windows.Forms.Panel pnlTab;
		internal System.Windows.Forms.Panel pnlTab3;
		private System.Windows.Forms.Panel pnlTab1;
		private System.Windows.Forms.Timer refreshTimer;
		private System.Windows.Forms.Button btnTab2;
		private System.Windows.Forms.Panel pnlTab2;
		internal System.Windows.Forms.Label lblHeightDifference2;
		internal System.Windows.Forms.Label lblDesiredHeight;
		internal System.Windows.Forms.Label lblActualHeight2;
		internal System.Windows.Forms.Label lblBaseline2;
		internal System.Windows.Forms.Label lblBaseline1;
        internal System.Windows.Forms.Label label2;
        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox txtErrorLimitation;
        private System.Windows.Forms.TextBox txtMargin;
        internal System.Windows.Forms.Label label35;
        internal System.Windows.Forms.Label label36;
        internal System.Windows.Forms.Button btnRefHeightPlus;
        internal System.Windows.Forms.Button btnRefHeightMin;
        internal System.Windows.Forms.Button btnSetBasePoint;
        internal System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox txtOrientation;
        private System.Windows.Forms.TextBox txtReferenceHeight2;
        internal System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtSlope2;
        private System.Windows.Forms.TextBox txtSlope1;
        internal System.Windows.Forms.Label label27;
        internal System.Windows.Forms.Button btnSaveSettings;
        internal System.Windows.Forms.Button btnLoadSettings;
        internal System.Windows.Forms.Label label28;
        private System.Windows.Forms.PictureBox pctMovingDirection;
        internal System.Windows.Forms.Button btnWizard;
		/// <summary>
		/// Owns refreshTimer, so the Dispose override below also disposes the timer.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
	
		/// <summary>
		/// Constuctor for this control
		/// </summary>
		/// <param name="controller"></param>
		public ucGrader(Controller controller)
		{
			InitializeComponent();
			
			appController = controller;
            this.Visible = false;
            // activeTabPage starts at 0, so this assignment always passes the setter's equality
            // check and builds tab 1. It must come after appController is assigned, because the
            // setter and initTabPage1 use it.
            ActiveTabPage = 1;
			// Only the width is set here. The height is already set by the tab setter.
			setSize();
            setLabelCulture();
            setButtonImages();
			// SetColors runs before the Moccasin override below, so pnlTab keeps the override.
			appController.SetColors(this.Controls);

			// overrule some colors
			pnlTab.BackColor = Color.FromName("Moccasin");
		}
		
		/// <summary>
		/// On load, 
		/// </summary>
		private void ucGrader_Load(object sender, EventArgs e)
		{
			// gs stays null until Load. Tab 3 and the margin and limit handlers read gs.Settings,
			// so they depend on Load having run.
			gs = (GraderSteering)appController.OrNavigation.Main;
			
			if (appController.OrSettings.ActiveMachine.ExtEvents.UseRemoteUsbControl)
			{
				// Subscribes only when remote USB control is enabled. The Disposed handler checks
				// the same setting before unsubscribing.
				appController.OrExternalEvents.ExternalButtonPressed += new EventHandler(OnExternalExternalButtonPressed);
			}
			
            // pnlGrader is the only direct child panel, so this keeps it at the origin and sets
            // the height to pnlGrader's height.
            showPanel(pnlGrader);
            // Leaves the control one pixel taller than pnlGrader, whose height showPanel has just
            // copied.
            this.Height += 1;
		}
		
		/// <summary>
		/// On dispose, do clean up
		/// </summary>
		private void ucGrader_Disposed(object sender, EventArgs e)
		{
			if (appController.OrSettings.ActiveMachine.ExtEvents.UseRemoteUsbControl)
			{
				// Removing with a new delegate works because delegates compare equal by target and
				// method.
				appController.OrExternalEvents.ExternalButtonPressed -= new EventHandler(OnExternalExternalButtonPressed);
			}
		}

		private void pnlGrader_Paint(object sender, PaintEventArgs e)
		{
            // Draws the panel with the given title text through the shared controller routine.
            appController.PaintPanel(pnlGrader, e, "ObroRix Grader");
		}

		private void pnlTab_Paint(object sender, PaintEventArgs e)
		{
			// A new brush and pen are created on every paint.
			Brush highlightBrush = new SolidBrush(Color.FromName("PapayaWhip"));
			Pen highlightPen = new Pen(highlightBrush, 2);
			float x1, x2;
			
			// activeTabPage is 1, 2 or 3 once the constructor has run. Any other value falls back
			// to the tab 1 button.
			switch (activeTabPage)
			{
				case 1:
					// Positions are converted to pnlTab coordinates. For example, tab 1 gives x1 =
					// 26 - 14 = 12 and x2 = 12 + 67 = 79. The top edge is left open between x1 and
					// x2, so the active button appears joined to the panel.
					x1 = btnTab1.Left - pnlTab.Left;
					x2 = x1 + btnTab1.Width;
					break;
				case 2:
					x1 = btnTab2.Left - pnlTab.Left;
					x2 = x1 + btnTab2.Width;
					break;
				case 3:
					x1 = btnTab3.Left - pnlTab.Left;
					x2 = x1 + btnTab3.Width;
					break;
				default:
					x1 = btnTab1.Left - pnlTab.Left;
					x2 = x1 + btnTab1.Width;
					break;
			}
			
			// The first two lines form the top edge on each side of the gap [x1, x2], and the
			// third line forms the left edge.
			e.Graphics.DrawLine(highlightPen, 0, 0, x1, 0);
			e.Graphics.DrawLine(highlightPen, x2, 0, pnlTab.Width, 0);
			e.Graphics.DrawLine(highlightPen, 0, 0, 0, pnlTab.Height);
			// The light top and left edges and the black right and bottom edges give the panel a
			// raised look.
			highlightPen.Color = Color.Black;
			// Width - 1 and Height - 1 keep the 2 px line inside the panel's client area.
			e.Graphics.DrawLine(highlightPen, pnlTab.Width - 1, 0, pnlTab.Width - 1, pnlTab.Height);
			e.Graphics.DrawLine(highlightPen, 0, pnlTab.Height - 1, pnlTab.Width, pnlTab.Height - 1);
		}
		
		/// <summary>
		/// Timer event to refresh the data on the form
		/// </summary>
		private void refreshTimer_Tick(object sender, EventArgs e)
		{
			// Status labels are only refreshed while tab 1 is showing. Tabs 2 and 3 also stop the
			// timer.
			if (pnlTab1.Visible) updateGraderStatus();
		}

		/// <summary>
		/// Every tab button goes through the ActiveTabPage setter, which ignores a click on the tab
		/// already shown.
		/// </summary>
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
		
		private void btnRefHeightPlus_Click(object sender, EventArgs e)
		{
			// Each press changes the reference height by 5 mm (0.005 m).
			appController.OrGrader.ReferenceHeight += 0.005f;
			// Shows the value read back from the grader, with three decimals in the metre/foot
			// unit pair. The plane is not reinitialized and the marker is not redrawn.
			txtReferenceHeight2.Text = appController.DisplayNumericValue(appController.OrGrader.ReferenceHeight, LengthUnit.Meter, LengthUnit.Foot, 3);
		}
		
		private void btnRefHeightMin_Click(object sender, EventArgs e)
		{
			// Lowers the height by the same 5 mm step as the plus button.
			appController.OrGrader.ReferenceHeight -= 0.005f;
			txtReferenceHeight2.Text = appController.DisplayNumericValue(appController.OrGrader.ReferenceHeight, LengthUnit.Meter, LengthUnit.Foot, 3);
		}

		private void txtOrientation_MouseDown(object sender, MouseEventArgs e)
		{
            txtOrientation.BackColor = Color.FromName("PaleGreen");
			txtOrientation.ForeColor = Color.FromName("DarkGreen");

            // orientation is kept in radians, and the keyboard works in degrees from 0 to 360. For
            // example, 90° becomes 1.5708 rad.
            float val = appController.ShowDecimalKeyboard((float) (orientation * 180 / Math.PI), 0, 360, 2, false, "deg", "lblDirection");
            // The value is converted back to radians: 360° gives 2π and 0° gives 0.
            orientation = (float)(val * Math.PI / 180);

			// Before a base point exists, the new heading is only kept in the local field. It
			// takes effect when the plane is set up by btnSetBasePoint.
			if (appController.OrGrader.Initialized)
			{
				// The base point and reference height stay the same, and only the heading changes.
				// The plane is then rebuilt and the marker redrawn.
				setupLevelingPlane(appController.OrGrader.BasePoint, orientation, appController.OrGrader.ReferenceHeight);
			}
			
			txtOrientation.Text = appController.DisplayNumericValue((float)(orientation * 180 / Math.PI), "°", 2);
			// Puts the caret after the text.
			txtOrientation.SelectionStart = txtOrientation.Text.Length;

            txtOrientation.BackColor = Color.White;
			txtOrientation.ForeColor = Color.Black;
		}

		private void txtReferenceHeight2_MouseDown(object sender, MouseEventArgs e)
		{
            txtReferenceHeight2.BackColor = Color.FromName("PaleGreen");
			txtReferenceHeight2.ForeColor = Color.FromName("DarkGreen");

            // Input is limited to -999 to 999 in metres, with three decimals, and the current
            // height is offered as the starting value.
            float val = appController.GetNumericValue(appController.OrGrader.ReferenceHeight, -999, 999, LengthUnit.Meter, LengthUnit.Foot, 3, "lblHeight");
            // Stored directly in the grader. Unlike a heading edit, this does not rebuild the
            // plane or redraw the marker.
            appController.OrGrader.ReferenceHeight = val;
			
			txtReferenceHeight2.Text = appController.DisplayNumericValue(val, LengthUnit.Meter, LengthUnit.Foot, 3);
			txtReferenceHeight2.SelectionStart = txtReferenceHeight2.Text.Length;

            txtReferenceHeight2.BackColor = Color.White;
			txtReferenceHeight2.ForeColor = Color.Black;
		}

		private void txtMargin_MouseDown(object sender, MouseEventArgs e)
		{
            txtMargin.BackColor = Color.FromName("PaleGreen");
			txtMargin.ForeColor = Color.FromName("DarkGreen");

            // Stored in metres and limited to 0–0.2 m, which is shown as 0–20 cm with no decimals.
            gs.Settings.MinInputError = appController.GetNumericValue(gs.Settings.MinInputError, 0, 0.2f, LengthUnit.Centimeter, LengthUnit.Inch, 0, "lblMargin");
            // Redisplays the stored value, so the box shows what the keyboard returned after its
            // limits were applied.
            txtMargin.Text = appController.DisplayNumericValue(gs.Settings.MinInputError, LengthUnit.Centimeter, LengthUnit.Inch, 0);
			txtMargin.SelectionStart = txtMargin.Text.Length;

            txtMargin.BackColor = Color.White;
			txtMargin.ForeColor = Color.Black;
		}

		private void txtErrorLimitation_MouseDown(object sender, MouseEventArgs e)
		{
            txtErrorLimitation.BackColor = Color.FromName("PaleGreen");
			txtErrorLimitation.ForeColor = Color.FromName("DarkGreen");

            // Same range and units as the margin: 0–0.2 m, shown in whole centimetres.
            gs.Settings.ErrorLimitation = appController.GetNumericValue(gs.Settings.ErrorLimitation, 0, 0.2f, LengthUnit.Centimeter, LengthUnit.Inch, 0, "lblLimitation");
            txtErrorLimitation.Text = appController.DisplayNumericValue(gs.Settings.ErrorLimitation, LengthUnit.Centimeter, LengthUnit.Inch, 0);
			txtErrorLimitation.SelectionStart = txtErrorLimitation.Text.Length;

            txtErrorLimitation.BackColor = Color.White;
			txtErrorLimitation.ForeColor = Color.Black;
		}

		private void txtSlope1_MouseDown(object sender, MouseEventArgs e)
		{
            // Slopes are entered in percent, from -10 to 10 with three decimals. Only the laser
            // marker is redrawn; the plane is not reinitialized.
            float val = appController.ShowDecimalKeyboard(appController.OrGrader.Slope1, -10, 10, 3, true, "%", "lblSlope");
            // The slope must be stored before updateLevelingPlaneGfx runs, because the marker
            // reads Slope1 and Slope2 from the grader.
            appController.OrGrader.Slope1 = val;
            txtSlope1.Text = appController.DisplayNumericValue(val, "%", 3);
			txtSlope1.SelectionStart = txtSlope1.Text.Length;

			updateLevelingPlaneGfx();
		}

		private void txtSlope2_MouseDown(object sender, MouseEventArgs e)
		{
            float val = appController.ShowDecimalKeyboard(appController.OrGrader.Slope2, -10, 10, 3, true, "%", "lblSlope");
            appController.OrGrader.Slope2 = val;
            txtSlope2.Text = appController.DisplayNumericValue(val, "%", 3);
			txtSlope2.SelectionStart = txtSlope2.Text.Length;

			updateLevelingPlaneGfx();
		}

		private void btnSetBasePoint_Click(object sender, EventArgs e)
		{
			// A base point can only be set during a straight-line operation. initTabPage2 takes
			// the default heading from that line as well.
			if (appController.OrFields.ActiveOperation.OperationMode != FieldType.Straight)
			{
                // Shows an information box and leaves the grader unchanged.
                appController.ShowMessageBox("msgInvalidFieldType", "msgStraightOperationRequired", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			
			// A Yes answer sets the plane immediately at the tractor's position. No does nothing.
			DialogResult dlgResult = appController.ShowMessageBox("msgPlaceReferencePoint", null, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
			if (dlgResult == DialogResult.Yes)
			{
                // The plane is anchored at the tractor's current DRP, and its Z becomes the
                // reference height. The local orientation is used as the heading.
                setupLevelingPlane(appController.OrVehicles.myTractor.DRP, orientation, (float)appController.OrVehicles.myTractor.DRP.Z);
                // Shows the height that setupLevelingPlane has just taken from the DRP's Z value.
                txtReferenceHeight2.Text = appController.DisplayNumericValue(appController.OrGrader.ReferenceHeight, LengthUnit.Meter, LengthUnit.Foot, 3);
				
				// Saving becomes possible once a plane has been set.
				btnSaveSettings.Enabled = true;	
			}
		}

		private void btnLoadSettings_Click(object sender, EventArgs e)
		{
			XmlNode allData;

			// An empty or null path means no field file is loaded, so there is nowhere to read the
			// plane from.
			string filename = appController.OrFields.ActiveField.FilePath;
			if (string.IsNullOrEmpty(filename))
			{
				appController.ShowMessageBox("msgNoFieldLoaded", null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				
				return;
			}
			
			XmlDocument doc = new XmlDocument();		
			// With no resolver, external DTDs and entities in the field file are not fetched
			// during Load.
			doc.XmlResolver = null;
			doc.Load(filename);
			
			// Get the leveling data node
			allData = doc.SelectSingleNode("/kml/Document/Folder[name='leveling']");
			// The XPath matches the first Folder directly under /kml/Document whose name child
			// equals 'leveling'. Null means the file has no stored plane.
			if (allData != null)
			{
				// Load replaces the grader values. The plane is then rebuilt from those values,
				// and tab 2 is refreshed to show them.
				appController.OrGrader.Load(allData);
				// The plane is rebuilt from the values that were just loaded, not from the local
				// orientation field.
				setupLevelingPlane(appController.OrGrader.BasePoint, appController.OrGrader.Orientation, appController.OrGrader.ReferenceHeight);

                // Refreshes the text boxes and the local heading, and enables Save according to
                // the grader's Initialized state.
                initTabPage2();
			}
			else 
			{
                appController.ShowMessageBox("msgMissingData", null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}
		
		private void btnSaveSettings_Click(object sender, EventArgs e)
		{
			XmlNode allData;

			// Get the filename, save to file
			string filename = appController.OrFields.ActiveField.FilePath;
			if (string.IsNullOrEmpty(filename))
			{
				appController.ShowMessageBox("msgNoFieldLoaded", null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				
				return;
			}
			
			// Only the inner XML of this node is used below. Both the append path and the replace
			// path copy its children.
			allData = appController.OrGrader.Save();
			
			XmlDocument doc = new XmlDocument();		
			doc.XmlResolver = null;
			// The file is read again, so that the rest of its KML is kept and only the leveling
			// folder is added or replaced.
			doc.Load(filename);
			
			// Replace the old leveling data node with the new one
			XmlNode container = doc.SelectSingleNode("/kml/Document/Folder[name='leveling']");
			// Null means no leveling folder exists yet, so a new one is appended.
			if (container == null)
			{
				// Node does not exist, append node
				XmlNode root = doc.SelectSingleNode("/kml/Document");
				XmlElement newNode = doc.CreateElement("Folder");
				
				// Only the children of the Save() node are copied into the new Folder. The name
				// child therefore has to be part of that inner content.
				newNode.InnerXml = allData.InnerXml;
				
				// The new folder becomes the last child of Document.
				root.AppendChild(newNode);
				
                // When the file has no leveling folder, it is written without asking, and a
                // confirmation message is shown afterwards.
                doc.Save(filename);
                appController.ShowMessageBox("msgSaved", null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			else
			{
                // An existing leveling folder is only overwritten after the operator confirms.
                // Answering No leaves the file unchanged.
                DialogResult dlgResult = appController.ShowMessageBox("msgReplaceExisting", null, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (dlgResult == DialogResult.Yes)
				{
					// Only the children are replaced. The existing Folder element and its
					// attributes stay.
					container.InnerXml = allData.InnerXml;
					
					doc.Save(filename);
				}
			}
		}

		private void btnWizard_Click(object sender, EventArgs e)
		{
            // The wizard only opens if auto-steer could be disabled first.
            if (appController.DisableAutoSteer(true))
            {
                // ShowDialog blocks until the wizard closes.
                Wizards.wizGrader myWizard = new Wizards.wizGrader(appController);
                myWizard.ShowDialog();
                // Machine settings are saved whatever the wizard's dialog result was.
                appController.OrSettings.SaveMachineSettings(true);
            }		
		}

		private void setupLevelingPlane(Cartesian position, float rotation, float height)
		{
            // Initialize fixes the base point, heading and height. The marker is redrawn
            // afterwards so that it uses the new values.
            appController.OrGrader.Initialize(position, rotation, height);
			updateLevelingPlaneGfx();
		}
		
		private void updateLevelingPlaneGfx()
		{
            // The marker is drawn from the grader's stored orientation, not from the local field,
            // so an unsaved heading edit is not shown here.
            appController.OrOpenGL.SetLaserMarker(appController.OrGrader.BasePoint, appController.OrGrader.Orientation, appController.OrGrader.Slope1, appController.OrGrader.Slope2);
		}
		
		private void OnExternalExternalButtonPressed(object sender, EventArgs e)
		{
	       	// This handler only redisplays the current reference height and changes no value
	       	// itself.
	       	txtReferenceHeight2.Text = appController.DisplayNumericValue(appController.OrGrader.ReferenceHeight, LengthUnit.Meter, LengthUnit.Foot, 3);
		}

		// sub-procedures
		private void setSize()
		{
			// Matches the width of the controller's client area.
			this.Width = appController.ClientArea.Width;
		}

        private void setLabelCulture()
        {
            // Replaces the design-time label texts with resource strings.
            label37.Text = Controller.GetResourceString("lblActualHeight");
            label1.Text = Controller.GetResourceString("lblDesiredHeight");
            label2.Text = Controller.GetResourceString("lblHeightDifference");
            label3.Text = Controller.GetResourceString("lblReferenceHeight");
            // Both slope labels share one resource string and add their own number.
            label28.Text = Controller.GetResourceString("lblSlope") + " 1:";
            label27.Text = Controller.GetResourceString("lblSlope") + " 2:";
            label36.Text = Controller.GetResourceString("lblAllowedHeightDifference") + ":";
            label35.Text = Controller.GetResourceString("lblSteerLimitation") + ":";
        }

		private void setButtonImages()
		{
            // Tab 3 and the wizard button use the same image.
            btnTab1.Image = Controller.GetResourceBitmap("0084.png");
            btnTab2.Image = Controller.GetResourceBitmap("pAB.png");
            btnTab3.Image = Controller.GetResourceBitmap("pAdjust.png");

            btnSetBasePoint.Image = Controller.GetResourceBitmap("0059.png");
            btnLoadSettings.Image = Controller.GetResourceBitmap("0053.png");
            btnSaveSettings.Image = Controller.GetResourceBitmap("0103.png");

            btnWizard.Image = Controller.GetResourceBitmap("pAdjust.png");
		}

        /// <summary>
        /// Panels are matched by Name, not by reference.
        /// </summary>
        private void showPanel(Control panel)
        {
            // Only direct child panels are checked. The matching panel moves to the origin, and
            // the control takes on its height.
            foreach (Control comp in this.Controls)
            {
                // pnlTab1, pnlTab2 and pnlTab3 sit inside pnlTab, so this loop never reaches them.
                if (comp is Panel)
                {
                    if (comp.Name.Equals(panel.Name))
                    {
                        comp.Location = new Point(0, 0);
                        comp.Show();
                        this.Height = comp.Height;
                    }
                    else
                    {
                        // Any other direct child panel is hidden.
                        comp.Hide();
                    }
                }
            }
        }

		/// <summary>
		/// Init the form for the Grader Status panel.
		/// </summary>
		private void initTabPage1()
		{
			// Start refreshTimer, if applicable
			refreshTimer.Enabled = appController.OrGrader.Initialized;
		}
		
		/// <summary>
		/// Init the form values for the GraderSetup panel.
		/// </summary>
		private void initTabPage2()
		{
			// Every time tab 2 is selected, the fields are reloaded from the grader.
			txtReferenceHeight2.Text = appController.DisplayNumericValue(appController.OrGrader.ReferenceHeight, LengthUnit.Meter, LengthUnit.Foot, 3);
			txtSlope1.Text = appController.DisplayNumericValue(appController.OrGrader.Slope1, "%", 3);
			txtSlope2.Text = appController.DisplayNumericValue(appController.OrGrader.Slope2, "%", 3);
			
			// Saving is only offered once the plane has been initialized.
			btnSaveSettings.Enabled = appController.OrGrader.Initialized;
			
			// If the grader is not initialized and the operation is not straight, orientation
			// keeps its previous value, which is 0 the first time.
			if (!appController.OrGrader.Initialized)
			{
				// If we are navigating along a straight line, 
				// Default to the line's heading
				if (appController.OrFields.ActiveOperation.OperationMode == FieldType.Straight)
				{
					// Assumes the reference line holds at least two Cartesian points. The heading
					// runs from the first point to the second.
					Cartesian pt1 = appController.OrFields.ReferenceLine[0];
					Cartesian pt2 = appController.OrFields.ReferenceLine[1];
					// The result is stored unconverted, because orientation holds radians.
					orientation = (float) CrsDefs.LineHeading(pt1, pt2);
				}
			}
			else
			{
				// Once initialized, the grader's stored heading replaces any unsaved local value.
				orientation = appController.OrGrader.Orientation;
			}
			
			// Shown in degrees with two decimals. For example, π/2 rad is shown as 90.00°.
			txtOrientation.Text = appController.DisplayNumericValue((float)(orientation * 180 / Math.PI), "°", 2);
			
			// Stop refreshTimer
			refreshTimer.Enabled = false;
		}
		
		/// <summary>
		/// Reads gs, so this only works after Load has run.
		/// </summary>
		private void initTabPage3()
		{
			// Disable margin in case of CAN proportional steering
			txtMargin.Enabled = !gs.IsCanPropSteering;
			
			// Both values are stored in metres and shown in whole units of the centimetre/inch
			// pair.
			txtMargin.Text = appController.DisplayNumericValue(gs.Settings.MinInputError, LengthUnit.Centimeter, LengthUnit.Inch, 0);
			txtErrorLimitation.Text = appController.DisplayNumericValue(gs.Settings.ErrorLimitation, LengthUnit.Centimeter, LengthUnit.Inch, 0);
			
			// Stop refreshTimer
			refreshTimer.Enabled = false;
		}
		
		/// <summary>
		/// Called every 500 ms by refreshTimer while tab 1 is visible. The timer only runs when the
		/// grader was initialized as tab 1 opened.
		/// </summary>
		private void updateGraderStatus()
		{
			float height;
			
			// Actual and desired heights are shown relative to the reference height. For example,
			// 10.35 - 10.30 is shown as +0.05 m.
			height = appController.OrGrader.ActualHeight - appController.OrGrader.ReferenceHeight;
			// Rounded to two decimals.
			lblActualHeight2.Text = appController.DisplayNumericValue(height, LengthUnit.Meter, LengthUnit.Foot, 2);
			// Zero and positive values get an explicit "+" sign, so that they line up with the
			// negative values.
			if (height >= 0) lblActualHeight2.Text = "+" + lblActualHeight2.Text;
			
			height = appController.OrGrader.DesiredHeight - appController.OrGrader.ReferenceHeight;
			lblDesiredHeight.Text = appController.DisplayNumericValue(height, LengthUnit.Meter, LengthUnit.Foot, 2);
			if (height >= 0) lblDesiredHeight.Text = "+" + lblDesiredHeight.Text;
			
			// A positive difference shows the up arrow and a negative one the down arrow, once the
			// difference is larger than the margin.
			height = appController.OrGrader.HeightDifference;
			
			// Only the size of the difference is shown, in whole centimetres. Its sign is shown by
			// the arrow instead.
			lblHeightDifference2.Text = appController.DisplayNumericValue(Math.Abs(height), LengthUnit.Centimeter, LengthUnit.Inch, 0);
			
			// Within the margin, no arrow is shown. For example, with a margin of 0.02 m, a
			// difference of -0.03 m shows the down arrow, while -0.01 m shows nothing.
			if (Math.Abs(height) > gs.Settings.MinInputError)
			{
				if (height > 0)
				{
					pctMovingDirection.Image = Controller.GetResourceBitmap("pUp.png");
				}
				else
				{
					pctMovingDirection.Image = Controller.GetResourceBitmap("pDown.png");
				}
			}
			else
			{
				// Clearing the image hides the arrow while the difference is within the margin.
				pctMovingDirection.Image = null;
			}
			
			// Baseline location
			lblBaseline1.Text = String.Format("{0:F2} m", appController.OrGrader.DistanceToBaseLine1);
			// The designer creates both baseline labels with Visible set to false, and this
			// control never shows them.
			lblBaseline2.Text = String.Format("{0:F2} m", appController.OrGrader.DistanceToBaseLine2);
		}

		// properties
		private int ActiveTabPage
		{
			get { return activeTabPage;}
			set 
			{ 
				// Reselecting the current tab does nothing, so its init method is not run again
				// and its fields are not reloaded.
				if (value == activeTabPage) return;
				activeTabPage = value;
				
				// Logged only on a real tab change, after the equality check.
				appController.OrDebug.Write(string.Format("UI - grader tab {0}", activeTabPage));
				
				// Darken tab buttons
				btnTab1.BackColor = (ActiveTabPage == 1) ? Color.FromName("Moccasin") : Color.FromName("DimGray");
				btnTab2.BackColor = (ActiveTabPage == 2) ? Color.FromName("Moccasin") : Color.FromName("DimGray");
				btnTab3.BackColor = (ActiveTabPage == 3) ? Color.FromName("Moccasin") : Color.FromName("DimGray");
				
				btnTab1.ForeColor = (ActiveTabPage == 1) ? Color.Black : Color.White;
				btnTab2.ForeColor = (ActiveTabPage == 2) ? Color.Black : Color.White;
				btnTab3.ForeColor = (ActiveTabPage == 3) ? Color.Black : Color.White;
				
				// Show or hide different panels on the status screen
				if (activeTabPage == 1)
				{
					initTabPage1();
					
					pnlTab1.Top = 0;
					pnlTab1.Left = 0;
					// pnlTab's height follows the panel it shows: 105 px for tab 1, 167 for tab 2
					// and 105 for tab 3.
					pnlTab.Height = pnlTab1.Height;
					
					pnlTab1.Visible = true;
					pnlTab2.Visible = false;
					pnlTab3.Visible = false;
				}
				
				// Show or hide different panels on the setup screen
				if (activeTabPage == 2)
				{
					initTabPage2();
					
					pnlTab2.Top = 0;
					pnlTab2.Left = 0;
					pnlTab.Height = pnlTab2.Height;
					
					pnlTab1.Visible = false;
					pnlTab2.Visible = true;
					pnlTab3.Visible = false;
 				}
				
				// Show or hide different panels on the adjust screen
				if (activeTabPage == 3)
				{
					// A value outside 1–3 runs none of these branches. All buttons are then
					// colored as inactive, and the height is computed from pnlTab's current
					// height.
					initTabPage3();
					
					pnlTab3.Top = 0;
					pnlTab3.Left = 0;
					pnlTab.Height = pnlTab3.Height;
					
					pnlTab1.Visible = false;
					pnlTab2.Visible = false;
					pnlTab3.Visible = true;
				}
				
				// The 76 px covers the tab buttons above pnlTab, which sits at y = 64. For
				// example, tab 1 (105 px) gives pnlGrader 181 px.
				pnlGrader.Height = pnlTab.Height + 76;
				// For example, tab 2 gives 167 + 76 = 243 px for pnlGrader and the control.
				this.Height = pnlGrader.Height;
                // Keeps the control's bottom edge on the screen's bottom edge whenever the height
                // changes with the tab.
                this.Top = appController.ScreenArea.Height - this.Height;

				// Repaints the title panel after its height has changed.
				pnlGrader.Invalidate();
			}
		}

		#region Component Designer generated code
		/// <summary>
		/// Disposing components also disposes refreshTimer.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The design-time layout. The tab setter later moves pnlTab1, pnlTab2 and pnlTab3 to the
		/// origin and sets their visibility, and setLabelCulture replaces the label texts.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.pnlGrader = new System.Windows.Forms.Panel();
			this.pnlTab = new System.Windows.Forms.Panel();
			this.pnlTab2 = new System.Windows.Forms.Panel();
			this.txtSlope2 = new System.Windows.Forms.TextBox();
			this.txtSlope1 = new System.Windows.Forms.TextBox();
			this.label27 = new System.Windows.Forms.Label();
			this.btnSaveSettings = new System.Windows.Forms.Button();
			this.btnLoadSettings = new System.Windows.Forms.Button();
			this.label28 = new System.Windows.Forms.Label();
            this.btnRefHeightPlus = new System.Windows.Forms.Button();
            this.btnRefHeightMin = new System.Windows.Forms.Button();
            this.btnSetBasePoint = new System.Windows.Forms.Button();
			this.label32 = new System.Windows.Forms.Label();
			this.txtOrientation = new System.Windows.Forms.TextBox();
			this.txtReferenceHeight2 = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.pnlTab1 = new System.Windows.Forms.Panel();
            this.pctMovingDirection = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label37 = new System.Windows.Forms.Label();
			this.lblHeightDifference2 = new System.Windows.Forms.Label();
			this.lblDesiredHeight = new System.Windows.Forms.Label();
			this.lblActualHeight2 = new System.Windows.Forms.Label();
			this.lblBaseline2 = new System.Windows.Forms.Label();
			this.lblBaseline1 = new System.Windows.Forms.Label();
			this.pnlTab3 = new System.Windows.Forms.Panel();
			this.txtErrorLimitation = new System.Windows.Forms.TextBox();
			this.txtMargin = new System.Windows.Forms.TextBox();
			this.label35 = new System.Windows.Forms.Label();
			this.label36 = new System.Windows.Forms.Label();
			this.btnTab2 = new System.Windows.Forms.Button();
            this.btnTab3 = new System.Windows.Forms.Button();
            this.btnTab1 = new System.Windows.Forms.Button();
			this.refreshTimer = new System.Windows.Forms.Timer(this.components);
            this.btnWizard = new System.Windows.Forms.Button();
			this.pnlGrader.SuspendLayout();
			this.pnlTab.SuspendLayout();
			this.pnlTab2.SuspendLayout();
			this.pnlTab1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctMovingDirection)).BeginInit();
			this.pnlTab3.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlGrader
			// 
			this.pnlGrader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlGrader.Controls.Add(this.pnlTab);
			this.pnlGrader.Controls.Add(this.btnTab2);
			this.pnlGrader.Controls.Add(this.btnTab3);
			this.pnlGrader.Controls.Add(this.btnTab1);
			this.pnlGrader.Location = new System.Drawing.Point(0, 0);
			this.pnlGrader.Name = "pnlGrader";
			this.pnlGrader.Size = new System.Drawing.Size(600, 503);
			this.pnlGrader.TabIndex = 0;
			this.pnlGrader.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlGrader_Paint);
			// 
			// pnlTab
			// 
			this.pnlTab.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlTab.BackColor = System.Drawing.SystemColors.ControlDark;
			this.pnlTab.Controls.Add(this.pnlTab2);
			this.pnlTab.Controls.Add(this.pnlTab1);
			this.pnlTab.Controls.Add(this.pnlTab3);
			this.pnlTab.Location = new System.Drawing.Point(14, 64);
			this.pnlTab.Name = "pnlTab";
			this.pnlTab.Size = new System.Drawing.Size(570, 421);
			this.pnlTab.TabIndex = 69;
			this.pnlTab.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlTab_Paint);
			// 
			// pnlTab2
			// 
			this.pnlTab2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlTab2.BackColor = System.Drawing.Color.Transparent;
			this.pnlTab2.Controls.Add(this.txtSlope2);
			this.pnlTab2.Controls.Add(this.txtSlope1);
			this.pnlTab2.Controls.Add(this.label27);
			this.pnlTab2.Controls.Add(this.btnSaveSettings);
			this.pnlTab2.Controls.Add(this.btnLoadSettings);
			this.pnlTab2.Controls.Add(this.label28);
			this.pnlTab2.Controls.Add(this.btnRefHeightPlus);
			this.pnlTab2.Controls.Add(this.btnRefHeightMin);
			this.pnlTab2.Controls.Add(this.btnSetBasePoint);
			this.pnlTab2.Controls.Add(this.label32);
			this.pnlTab2.Controls.Add(this.txtOrientation);
			this.pnlTab2.Controls.Add(this.txtReferenceHeight2);
			this.pnlTab2.Controls.Add(this.label3);
			this.pnlTab2.Location = new System.Drawing.Point(0, 121);
			this.pnlTab2.Name = "pnlTab2";
			this.pnlTab2.Size = new System.Drawing.Size(570, 167);
			this.pnlTab2.TabIndex = 67;
			// 
			// txtSlope2
			// 
            this.txtSlope2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.txtSlope2.BackColor = System.Drawing.Color.DarkBlue;
			this.txtSlope2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSlope2.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtSlope2.ForeColor = System.Drawing.Color.White;
			this.txtSlope2.Location = new System.Drawing.Point(457, 62);
			this.txtSlope2.Name = "txtSlope2";
			this.txtSlope2.ReadOnly = true;
			this.txtSlope2.Size = new System.Drawing.Size(81, 26);
			this.txtSlope2.TabIndex = 138;
			this.txtSlope2.Text = "0,00 %";
			this.txtSlope2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtSlope2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtSlope2_MouseDown);
			// 
			// txtSlope1
			// 
            this.txtSlope1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.txtSlope1.BackColor = System.Drawing.Color.DarkGreen;
			this.txtSlope1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSlope1.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtSlope1.ForeColor = System.Drawing.Color.White;
			this.txtSlope1.Location = new System.Drawing.Point(457, 23);
			this.txtSlope1.Name = "txtSlope1";
			this.txtSlope1.ReadOnly = true;
			this.txtSlope1.Size = new System.Drawing.Size(81, 26);
			this.txtSlope1.TabIndex = 136;
			this.txtSlope1.Text = "0,00 %";
			this.txtSlope1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtSlope1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtSlope1_MouseDown);
			// 
			// label27
			// 
            this.label27.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label27.AutoEllipsis = true;
            this.label27.BackColor = System.Drawing.Color.Transparent;
            this.label27.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label27.ForeColor = System.Drawing.Color.Black;
			this.label27.Location = new System.Drawing.Point(321, 59);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(130, 32);
			this.label27.TabIndex = 134;
			this.label27.Text = "Afschot 2:";
			this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnSaveSettings
			// 
            this.btnSaveSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSaveSettings.BackColor = System.Drawing.Color.Maroon;
			this.btnSaveSettings.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnSaveSettings.ForeColor = System.Drawing.Color.White;
			this.btnSaveSettings.Location = new System.Drawing.Point(490, 101);
			this.btnSaveSettings.Name = "btnSaveSettings";
			this.btnSaveSettings.Size = new System.Drawing.Size(48, 48);
			this.btnSaveSettings.TabIndex = 139;
			this.btnSaveSettings.UseVisualStyleBackColor = false;
			this.btnSaveSettings.Click += new System.EventHandler(this.btnSaveSettings_Click);
			// 
			// btnLoadSettings
			// 
            this.btnLoadSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnLoadSettings.BackColor = System.Drawing.Color.Maroon;
			this.btnLoadSettings.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnLoadSettings.ForeColor = System.Drawing.Color.White;
			this.btnLoadSettings.Location = new System.Drawing.Point(427, 101);
			this.btnLoadSettings.Name = "btnLoadSettings";
			this.btnLoadSettings.Size = new System.Drawing.Size(48, 48);
			this.btnLoadSettings.TabIndex = 137;
			this.btnLoadSettings.UseVisualStyleBackColor = false;
			this.btnLoadSettings.Click += new System.EventHandler(this.btnLoadSettings_Click);
			// 
			// label28
			// 
            this.label28.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label28.AutoEllipsis = true;
            this.label28.BackColor = System.Drawing.Color.Transparent;
            this.label28.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label28.ForeColor = System.Drawing.Color.Black;
			this.label28.Location = new System.Drawing.Point(321, 20);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(130, 32);
			this.label28.TabIndex = 135;
			this.label28.Text = "Afschot 1:";
			this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnRefHeightPlus
			// 
			this.btnRefHeightPlus.BackColor = System.Drawing.Color.Maroon;
			this.btnRefHeightPlus.Font = new System.Drawing.Font("Arial", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnRefHeightPlus.ForeColor = System.Drawing.Color.White;
			this.btnRefHeightPlus.Location = new System.Drawing.Point(176, 101);
			this.btnRefHeightPlus.Name = "btnRefHeightPlus";
			this.btnRefHeightPlus.Size = new System.Drawing.Size(48, 48);
			this.btnRefHeightPlus.TabIndex = 132;
			this.btnRefHeightPlus.Text = "+";
			this.btnRefHeightPlus.UseVisualStyleBackColor = false;
			this.btnRefHeightPlus.Click += new System.EventHandler(this.btnRefHeightPlus_Click);
			// 
			// btnRefHeightMin
			// 
			this.btnRefHeightMin.BackColor = System.Drawing.Color.Maroon;
			this.btnRefHeightMin.Font = new System.Drawing.Font("Arial", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnRefHeightMin.ForeColor = System.Drawing.Color.White;
			this.btnRefHeightMin.Location = new System.Drawing.Point(23, 101);
			this.btnRefHeightMin.Name = "btnRefHeightMin";
			this.btnRefHeightMin.Size = new System.Drawing.Size(48, 48);
			this.btnRefHeightMin.TabIndex = 133;
			this.btnRefHeightMin.Text = "-";
			this.btnRefHeightMin.UseVisualStyleBackColor = false;
			this.btnRefHeightMin.Click += new System.EventHandler(this.btnRefHeightMin_Click);
			// 
			// btnSetBasePoint
			// 
			this.btnSetBasePoint.BackColor = System.Drawing.Color.Maroon;
			this.btnSetBasePoint.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnSetBasePoint.ForeColor = System.Drawing.Color.White;
			this.btnSetBasePoint.Location = new System.Drawing.Point(23, 26);
			this.btnSetBasePoint.Name = "btnSetBasePoint";
			this.btnSetBasePoint.Size = new System.Drawing.Size(48, 48);
			this.btnSetBasePoint.TabIndex = 131;
			this.btnSetBasePoint.UseVisualStyleBackColor = false;
			this.btnSetBasePoint.Click += new System.EventHandler(this.btnSetBasePoint_Click);
			// 
			// label32
			// 
            this.label32.AutoEllipsis = true;
            this.label32.BackColor = System.Drawing.Color.Transparent;
            this.label32.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label32.ForeColor = System.Drawing.Color.Black;
			this.label32.Location = new System.Drawing.Point(73, 37);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(18, 27);
			this.label32.TabIndex = 128;
			this.label32.Text = "+";
			this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtOrientation
			// 
			this.txtOrientation.BackColor = System.Drawing.SystemColors.Window;
			this.txtOrientation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOrientation.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtOrientation.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtOrientation.Location = new System.Drawing.Point(94, 37);
			this.txtOrientation.Name = "txtOrientation";
			this.txtOrientation.ReadOnly = true;
			this.txtOrientation.Size = new System.Drawing.Size(71, 26);
			this.txtOrientation.TabIndex = 129;
			this.txtOrientation.Text = "360,00°";
			this.txtOrientation.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtOrientation_MouseDown);
			// 
			// txtReferenceHeight2
			// 
			this.txtReferenceHeight2.BackColor = System.Drawing.SystemColors.Window;
			this.txtReferenceHeight2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtReferenceHeight2.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtReferenceHeight2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtReferenceHeight2.Location = new System.Drawing.Point(83, 112);
			this.txtReferenceHeight2.Name = "txtReferenceHeight2";
			this.txtReferenceHeight2.ReadOnly = true;
			this.txtReferenceHeight2.Size = new System.Drawing.Size(81, 26);
			this.txtReferenceHeight2.TabIndex = 130;
			this.txtReferenceHeight2.Text = "0,00 m";
			this.txtReferenceHeight2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtReferenceHeight2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtReferenceHeight2_MouseDown);
			// 
			// label3
			// 
            this.label3.AutoEllipsis = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.ForeColor = System.Drawing.Color.Black;
			this.label3.Location = new System.Drawing.Point(20, 79);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(204, 20);
			this.label3.TabIndex = 127;
			this.label3.Text = "Referentie hoogte:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pnlTab1
			// 
            this.pnlTab1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlTab1.BackColor = System.Drawing.Color.Transparent;
			this.pnlTab1.Controls.Add(this.pctMovingDirection);
			this.pnlTab1.Controls.Add(this.label2);
			this.pnlTab1.Controls.Add(this.label1);
			this.pnlTab1.Controls.Add(this.label37);
			this.pnlTab1.Controls.Add(this.lblHeightDifference2);
			this.pnlTab1.Controls.Add(this.lblDesiredHeight);
			this.pnlTab1.Controls.Add(this.lblActualHeight2);
			this.pnlTab1.Controls.Add(this.lblBaseline2);
			this.pnlTab1.Controls.Add(this.lblBaseline1);
			this.pnlTab1.Location = new System.Drawing.Point(0, 10);
			this.pnlTab1.Name = "pnlTab1";
			this.pnlTab1.Size = new System.Drawing.Size(570, 105);
			this.pnlTab1.TabIndex = 67;
            // 
            // pctMovingDirection
            // 
            this.pctMovingDirection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pctMovingDirection.Location = new System.Drawing.Point(379, 43);
            this.pctMovingDirection.Name = "pctMovingDirection";
            this.pctMovingDirection.Size = new System.Drawing.Size(32, 32);
            this.pctMovingDirection.TabIndex = 118;
            this.pctMovingDirection.TabStop = false;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label2.AutoEllipsis = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.ForeColor = System.Drawing.Color.Black;
			this.label2.Location = new System.Drawing.Point(391, 2);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(140, 44);
			this.label2.TabIndex = 117;
			this.label2.Text = "Hoogteverschil";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label1
			// 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.label1.AutoEllipsis = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.Black;
			this.label1.Location = new System.Drawing.Point(209, 2);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(140, 44);
			this.label1.TabIndex = 117;
			this.label1.Text = "Gewenste hoogte";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label37
			// 
            this.label37.AutoEllipsis = true;
            this.label37.BackColor = System.Drawing.Color.Transparent;
            this.label37.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label37.ForeColor = System.Drawing.Color.Black;
			this.label37.Location = new System.Drawing.Point(20, 2);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(140, 44);
			this.label37.TabIndex = 117;
			this.label37.Text = "Actuele hoogte";
			this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblHeightDifference2
			// 
            this.lblHeightDifference2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblHeightDifference2.AutoEllipsis = true;
            this.lblHeightDifference2.BackColor = System.Drawing.Color.Transparent;
            this.lblHeightDifference2.Font = new System.Drawing.Font("Trebuchet MS", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblHeightDifference2.ForeColor = System.Drawing.Color.Black;
			this.lblHeightDifference2.Location = new System.Drawing.Point(422, 36);
			this.lblHeightDifference2.Name = "lblHeightDifference2";
			this.lblHeightDifference2.Size = new System.Drawing.Size(124, 46);
			this.lblHeightDifference2.TabIndex = 114;
			this.lblHeightDifference2.Text = "0,00 m";
			this.lblHeightDifference2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblDesiredHeight
			// 
            this.lblDesiredHeight.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.lblDesiredHeight.AutoEllipsis = true;
            this.lblDesiredHeight.BackColor = System.Drawing.Color.Transparent;
            this.lblDesiredHeight.Font = new System.Drawing.Font("Trebuchet MS", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblDesiredHeight.ForeColor = System.Drawing.Color.Black;
			this.lblDesiredHeight.Location = new System.Drawing.Point(209, 36);
			this.lblDesiredHeight.Name = "lblDesiredHeight";
			this.lblDesiredHeight.Size = new System.Drawing.Size(141, 46);
			this.lblDesiredHeight.TabIndex = 115;
			this.lblDesiredHeight.Text = "+0,00 m";
			this.lblDesiredHeight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblActualHeight2
			// 
			this.lblActualHeight2.AutoEllipsis = true;
            this.lblActualHeight2.BackColor = System.Drawing.Color.Transparent;
            this.lblActualHeight2.Font = new System.Drawing.Font("Trebuchet MS", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblActualHeight2.ForeColor = System.Drawing.Color.Black;
			this.lblActualHeight2.Location = new System.Drawing.Point(20, 36);
			this.lblActualHeight2.Name = "lblActualHeight2";
			this.lblActualHeight2.Size = new System.Drawing.Size(141, 46);
			this.lblActualHeight2.TabIndex = 116;
			this.lblActualHeight2.Text = "+0,00 m";
			this.lblActualHeight2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblBaseline2
			// 
			this.lblBaseline2.AutoEllipsis = true;
            this.lblBaseline2.BackColor = System.Drawing.Color.Transparent;
            this.lblBaseline2.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblBaseline2.ForeColor = System.Drawing.Color.DimGray;
			this.lblBaseline2.Location = new System.Drawing.Point(91, 82);
			this.lblBaseline2.Name = "lblBaseline2";
			this.lblBaseline2.Size = new System.Drawing.Size(84, 16);
			this.lblBaseline2.TabIndex = 111;
			this.lblBaseline2.Text = "0,00 m";
			this.lblBaseline2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblBaseline2.Visible = false;
			// 
			// lblBaseline1
			// 
			this.lblBaseline1.AutoEllipsis = true;
            this.lblBaseline1.BackColor = System.Drawing.Color.Transparent;
            this.lblBaseline1.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblBaseline1.ForeColor = System.Drawing.Color.DimGray;
			this.lblBaseline1.Location = new System.Drawing.Point(20, 82);
			this.lblBaseline1.Name = "lblBaseline1";
			this.lblBaseline1.Size = new System.Drawing.Size(84, 16);
			this.lblBaseline1.TabIndex = 113;
			this.lblBaseline1.Text = "0,00 m";
			this.lblBaseline1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblBaseline1.Visible = false;
			// 
			// pnlTab3
			// 
            this.pnlTab3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlTab3.BackColor = System.Drawing.Color.Transparent;
            this.pnlTab3.Controls.Add(this.btnWizard);
			this.pnlTab3.Controls.Add(this.txtErrorLimitation);
			this.pnlTab3.Controls.Add(this.txtMargin);
			this.pnlTab3.Controls.Add(this.label35);
			this.pnlTab3.Controls.Add(this.label36);
			this.pnlTab3.ForeColor = System.Drawing.Color.White;
			this.pnlTab3.Location = new System.Drawing.Point(0, 294);
			this.pnlTab3.Name = "pnlTab3";
			this.pnlTab3.Size = new System.Drawing.Size(570, 105);
			this.pnlTab3.TabIndex = 66;
			this.pnlTab3.Visible = false;
			// 
			// txtErrorLimitation
			// 
			this.txtErrorLimitation.BackColor = System.Drawing.SystemColors.Window;
			this.txtErrorLimitation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtErrorLimitation.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtErrorLimitation.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtErrorLimitation.Location = new System.Drawing.Point(162, 62);
			this.txtErrorLimitation.Name = "txtErrorLimitation";
			this.txtErrorLimitation.ReadOnly = true;
			this.txtErrorLimitation.Size = new System.Drawing.Size(81, 26);
			this.txtErrorLimitation.TabIndex = 119;
			this.txtErrorLimitation.Text = "0 cm";
			this.txtErrorLimitation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtErrorLimitation.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtErrorLimitation_MouseDown);
			// 
			// txtMargin
			// 
			this.txtMargin.BackColor = System.Drawing.SystemColors.Window;
			this.txtMargin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMargin.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtMargin.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtMargin.Location = new System.Drawing.Point(162, 20);
			this.txtMargin.Name = "txtMargin";
			this.txtMargin.ReadOnly = true;
			this.txtMargin.Size = new System.Drawing.Size(81, 26);
			this.txtMargin.TabIndex = 118;
			this.txtMargin.Text = "0 cm";
			this.txtMargin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtMargin.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtMargin_MouseDown);
			// 
			// label35
			// 
            this.label35.AutoEllipsis = true;
            this.label35.BackColor = System.Drawing.Color.Transparent;
            this.label35.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label35.ForeColor = System.Drawing.Color.Black;
			this.label35.Location = new System.Drawing.Point(18, 55);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(138, 40);
			this.label35.TabIndex = 116;
			this.label35.Text = "Begrenzing stuuractie:";
			this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label36
			// 
            this.label36.AutoEllipsis = true;
            this.label36.BackColor = System.Drawing.Color.Transparent;
            this.label36.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label36.ForeColor = System.Drawing.Color.Black;
			this.label36.Location = new System.Drawing.Point(18, 13);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(138, 40);
			this.label36.TabIndex = 117;
			this.label36.Text = "Toegestaan hoogteverschil:";
			this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnTab2
			// 
			this.btnTab2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.btnTab2.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnTab2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnTab2.Location = new System.Drawing.Point(108, 24);
			this.btnTab2.Name = "btnTab2";
			this.btnTab2.Size = new System.Drawing.Size(67, 45);
			this.btnTab2.TabIndex = 68;
			this.btnTab2.UseVisualStyleBackColor = false;
			this.btnTab2.Click += new System.EventHandler(this.btnTab2_Click);
			// 
			// btnTab3
			// 
			this.btnTab3.BackColor = System.Drawing.SystemColors.ControlDark;
			this.btnTab3.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnTab3.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnTab3.Location = new System.Drawing.Point(190, 24);
			this.btnTab3.Name = "btnTab3";
			this.btnTab3.Size = new System.Drawing.Size(67, 45);
			this.btnTab3.TabIndex = 68;
			this.btnTab3.UseVisualStyleBackColor = false;
			this.btnTab3.Click += new System.EventHandler(this.btnTab3_Click);
			// 
			// btnTab1
			// 
			this.btnTab1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.btnTab1.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnTab1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnTab1.Location = new System.Drawing.Point(26, 24);
			this.btnTab1.Name = "btnTab1";
			this.btnTab1.Size = new System.Drawing.Size(67, 45);
			this.btnTab1.TabIndex = 67;
			this.btnTab1.UseVisualStyleBackColor = false;
			this.btnTab1.Click += new System.EventHandler(this.btnTab1_Click);
			// 
			// refreshTimer
			// 
			this.refreshTimer.Interval = 500;
			this.refreshTimer.Tick += new System.EventHandler(this.refreshTimer_Tick);
			// 
			// btnWizard
			// 
            this.btnWizard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnWizard.BackColor = System.Drawing.Color.Maroon;
			this.btnWizard.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnWizard.ForeColor = System.Drawing.Color.White;
			this.btnWizard.Location = new System.Drawing.Point(490, 40);
			this.btnWizard.Name = "btnWizard";
			this.btnWizard.Size = new System.Drawing.Size(48, 48);
			this.btnWizard.TabIndex = 140;
			this.btnWizard.UseVisualStyleBackColor = false;
			this.btnWizard.Click += new System.EventHandler(this.btnWizard_Click);
			// 
			// ucGrader
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pnlGrader);
            this.Name = "ucGrader";
			this.Size = new System.Drawing.Size(600, 524);
            this.Load += new System.EventHandler(this.ucGrader_Load);
            this.Disposed += new System.EventHandler(this.ucGrader_Disposed);
			this.pnlGrader.ResumeLayout(false);
			this.pnlTab.ResumeLayout(false);
			this.pnlTab2.ResumeLayout(false);
			this.pnlTab2.PerformLayout();
			this.pnlTab1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctMovingDirection)).EndInit();
			this.pnlTab3.ResumeLayout(false);
			this.pnlTab3.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
