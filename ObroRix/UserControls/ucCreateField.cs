/*
 * Lets the user mark a reference line by pressing A and then B at two tractor positions, and draws
 * the line on the map. It shows the line's length against the active user's minimum and then saves
 * a field file. Both ends are read from the tractor's NRP in tangent-plane coordinates. Saving
 * turns them back into geodetic points and writes a KML document with a reference point at their
 * middle and the AB line. B stays disabled until A has been pressed, because B's handler writes
 * into the arrays that A creates.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Mivatix.Common;
using Mivatix.Crs;
using Mivatix.Gfx;
using Mivatix.Kml;
using ObroRix.Components;

namespace ObroRix.UserControls
{
    /// <summary>
    /// Creates a new field file (KML in the fields folder) from a name and an AB line marked at
    /// the vehicle's position. The field's reference point is the middle of the line.
    /// </summary>
    public partial class ucCreateField : UserControl
    {
        private readonly Controller appController;
        /// <summary>
        /// Tangent-plane ends of the line: null until A is pressed, then index 0 is A and index 1
        /// is B.
        /// </summary>
        private Cartesian[] abLine;
        private glPolyline ablineGfx;

        public ucCreateField(Controller controller)
        {
            InitializeComponent();
            appController = controller;
            this.Height = pnlCreateField.Height;
            this.Width = appController.ClientArea.Width;
            lblName.Text = Controller.GetResourceString("lblFieldName") + ":";
            lblLength.Text = Controller.GetResourceString("lblLength") + ":";
            appController.SetColors(this.Controls);
            btnB.Enabled = false;
        }

        private void pnlCreateField_Paint(object sender, PaintEventArgs e)
        {
            appController.PaintPanel(pnlCreateField, e, "lblFieldCreate");
        }

        private void txtName_MouseDown(object sender, MouseEventArgs e)
        {
            txtName.Text = appController.ShowAlphaNumericKeyboard(txtName.Text, 40, "lblFieldName");
        }

        private void btnA_Click(object sender, EventArgs e)
        {
            Cartesian a = appController.OrVehicles.myTractor.NRP;
            // Both ends start at A, so the length reads 0 until B is pressed; B only replaces
            // index 1.
            abLine = new[] { a, a };
            ablineGfx = new glPolyline(Color.DodgerBlue) { PointSize = 1f, PointColor = Color.Red };
            ablineGfx.Add(a.X, a.Y);
            // The second point is a placeholder that btnB_Click overwrites through Points[1].
            ablineGfx.Add(a.X, a.Y);
            appController.OrOpenGL.PolylineList.Add(ablineGfx);
            btnA.BackColor = Color.Green;
            btnB.Enabled = true;
            updateLength();
        }

        private void btnB_Click(object sender, EventArgs e)
        {
            // Pressing B again moves the end to the current position and updates the drawing in
            // place.
            abLine[1] = appController.OrVehicles.myTractor.NRP;
            ablineGfx.Points[1] = new PointF((float)abLine[1].X, (float)abLine[1].Y);
            updateLength();
        }

        private bool updateLength()
        {
            // Example: A at (0, 0) and B at (30, 40) give 50. With a minimum of 40 the value shows
            // normally and B turns green; with a minimum of 60 the value turns red and B maroon.
            // Before A is pressed, abLine is null and the length counts as 0.
            double length = abLine == null ? 0 : CrsDefs.Distance2D(abLine[0], abLine[1]);
            bool valid = length >= appController.OrSettings.ActiveUser.MinimumReflineLength;
            lblLengthValue.Text = appController.DisplayNumericValue((float)length, LengthUnit.Meter, LengthUnit.Foot, 1);
            lblLengthValue.ForeColor = valid ? ForeColor : Color.Red;
            btnB.BackColor = valid ? Color.Green : Color.Maroon;
            return valid;
        }

        public void L1_Update(Softkey s)
        {
            s.Update("sfkBack", "pBack.png");
        }

        public bool L1_MouseUp()
        {
            // Back discards the marked line: only the drawing is removed and nothing is written.
            if (ablineGfx != null) appController.OrOpenGL.PolylineList.Remove(ablineGfx);
            return true;
        }

        public void L2_Update(Softkey s)
        {
            s.Update("sfkSave", "0101.png");
        }

        /// <summary>
        /// Writes the field file. False (and a message) for an invalid name or a line shorter than
        /// the minimum reference line length.
        /// </summary>
        public bool L2_MouseUp()
        {
            if (!Controller.ValidateFileName(txtName.Text))
            {
                appController.ShowMessageBox("msgInvalidName", null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // updateLength also refreshes the length label and the button colour while it checks.
            if (!updateLength())
            {
                appController.ShowMessageBox("lblReferenceLine", "msgInvalidFieldType", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // The ends are converted from the tangent plane to geodetic before writing, and the
            // reference point is taken as the geodetic midpoint of the two.
            Geodetic a = appController.OrCrs.InverseTangentPlane(abLine[0]);
            Geodetic b = appController.OrCrs.InverseTangentPlane(abLine[1]);
            geFolder folder = new geFolder
            {
                Name = "field",
                Snippet = txtName.Text,
                Creator = appController.OrSettings.ActiveUser.Name,
                TimePrimitive = new geTimeStamp(new geDateTime { dateTime = DateTime.Now, useUTC = false })
            };
            folder.Features.Add(new gePlacemark { ID = "0", Name = "Reference point", Geometry = new gePoint(toKml(CrsDefs.MidPoint(a, b))) });
            folder.Features.Add(new gePlacemark { ID = "1", Name = "Reference line 1", Description = "AB-line", Geometry = new geLineString(new List<geCoordinates> { toKml(a), toKml(b) }) });
            geDocument document = new geDocument();
            document.Features.Add(folder);

            string path = appController.OrFields.GenerateKmlFilePath(txtName.Text, MivatixEnvironment.GetFolderPath(MivatixEnvironment.DataFolder.Fields));
            // WriteAllBytes replaces any file already at the returned path.
            File.WriteAllBytes(path, new geKML(document).ToKML());
            appController.OrDebug.Write("Field created: " + path);
            appController.ShowMessageBox("msgSaved", null, MessageBoxButtons.OK, MessageBoxIcon.Information);
            appController.OrOpenGL.PolylineList.Remove(ablineGfx);
            return true;
        }

        private static geCoordinates toKml(Geodetic g)
        {
            // The first two degree values fill the geAngle90 and geAngle180 parts, and the third
            // is narrowed to float.
            double[] d = g.ToDegrees();
            return new geCoordinates(new geAngle90(d[0]), new geAngle180(d[1]), (float)d[2]);
        }
    }
}
