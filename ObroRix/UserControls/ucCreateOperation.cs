/*
 * Builds a new operation for a field chosen from the fields folder, appends it to that field's KML
 * file and makes it the active operation. The constructor loads every readable KML there, newest
 * first, into a list kept in step with the list box. It also starts the width at the active
 * machine's work width. On save, the field's reference lines are read and the next free operation
 * id is computed from the file. An operation following the first reference line is added under the
 * operations folder, and the file is saved before the tangent plane, the vehicle position and the
 * loaded operation are switched to it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Mivatix.Common;
using Mivatix.Field;
using Mivatix.Reg;
using ObroRix.Components;

namespace ObroRix.UserControls
{
    /// <summary>
    /// Creates a new operation on a field of the fields folder (newest first), guiding on the
    /// field's first reference line, writes it into the field file and loads it as the active
    /// operation.
    /// </summary>
    public partial class ucCreateOperation : UserControl
    {
        private readonly Controller appController;
        /// <summary>
        /// Loaded fields in the same order as the lstFields items, so a list index selects the
        /// matching field.
        /// </summary>
        private readonly List<FieldObject> fields = new List<FieldObject>();
        private float machineWidth;

        public ucCreateOperation(Controller controller)
        {
            InitializeComponent();
            appController = controller;
            this.Height = pnlCreateOperation.Height;
            this.Width = appController.ClientArea.Width;
            lblField.Text = Controller.GetResourceString("lblField") + ":";
            lblName.Text = Controller.GetResourceString("lblOperationName") + ":";
            lblWidth.Text = Controller.GetResourceString("lblWorkWidth") + ":";
            appController.SetColors(this.Controls);
            lstFields.BackColor = Color.White;
            lstFields.ForeColor = Color.Black;

            foreach (string path in Directory.GetFiles(MivatixEnvironment.GetFolderPath(MivatixEnvironment.DataFolder.Fields), "*.kml"))
            {
                FieldObject field = new FieldObject();
                // A file that fails to load is left out of the list instead of stopping the
                // control.
                try { field.Load(path); } catch (Exception) { continue; }
                fields.Add(field);
            }
            // Sorted by Created in descending order, so index 0, which is selected below, is the
            // newest field.
            fields.Sort((x, y) => y.Created.CompareTo(x.Created));
            foreach (FieldObject field in fields) lstFields.Items.Add(field.Name);
            if (fields.Count > 0) lstFields.SelectedIndex = 0;

            machineWidth = appController.OrSettings.ActiveMachine.Workwidth.Machine;
            txtWidth.Text = appController.DisplayNumericValue(machineWidth, LengthUnit.Meter, LengthUnit.Foot, 2);
        }

        private void pnlCreateOperation_Paint(object sender, PaintEventArgs e)
        {
            appController.PaintPanel(pnlCreateOperation, e, "sfkNewOperation");
        }

        private void txtName_MouseDown(object sender, MouseEventArgs e)
        {
            txtName.Text = appController.ShowAlphaNumericKeyboard(txtName.Text, 40, "lblOperationName");
        }

        private void txtWidth_MouseDown(object sender, MouseEventArgs e)
        {
            // The keypad limits the entry to 0..100; 0 is accepted here and rejected on save.
            machineWidth = appController.GetNumericValue(machineWidth, 0, 100, LengthUnit.Meter, LengthUnit.Foot, 2, "lblWorkWidth");
            txtWidth.Text = appController.DisplayNumericValue(machineWidth, LengthUnit.Meter, LengthUnit.Foot, 2);
        }

        public void L1_Update(Softkey s)
        {
            s.Update("sfkBack", "pBack.png");
        }

        public bool L1_MouseUp()
        {
            return true;
        }

        public void L2_Update(Softkey s)
        {
            s.Update("sfkReady", "0093.png");
        }

        /// <summary>
        /// Saves the new operation in its field file and loads it. False (and a message) when no
        /// field is chosen, the name is invalid or the width is zero.
        /// </summary>
        public bool L2_MouseUp()
        {
            if (lstFields.SelectedIndex < 0)
            {
                appController.ShowMessageBox("msgNoFieldSelected", null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            if (!Controller.ValidateFileName(txtName.Text))
            {
                appController.ShowMessageBox("msgInvalidName", null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            if (machineWidth <= 0)
            {
                appController.ShowMessageBox("msgInvalidWidth", null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            FieldObject field = fields[lstFields.SelectedIndex];
            // Reference lines are read only at this point; a field file without any cannot take an
            // operation.
            field.LoadReferenceLines();
            if (field.ReferenceLines.Count == 0)
            {
                appController.ShowMessageBox("msgInvalidFieldType", null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            XmlDocument doc = new XmlDocument();
            // With no resolver, external DTDs and entities are not fetched while loading.
            doc.XmlResolver = null;
            doc.Load(field.FilePath);
            int id = 1;
            // The id is one past the largest existing Operation id, and at least 1: ids 1 and 3
            // give 4, and no operations give 1. A non-numeric id makes int.Parse throw.
            foreach (XmlNode n in doc.SelectNodes("//Operation/@id")) id = Math.Max(id, int.Parse(n.Value) + 1);

            OperationInfo operation = new OperationInfo
            {
                ID = id,
                Name = txtName.Text,
                Creator = appController.OrSettings.ActiveUser.Name,
                Created = DateTime.Now,
                OperationMode = field.ReferenceLines[0].Coordinates.Length > 2 ? FieldType.Curve : FieldType.Straight,
                MachineWidth = machineWidth
            };
            // The stored reference id is one less than the line's ID.
            operation.ReferenceIds.Add(field.ReferenceLines[0].ID - 1);

            // Operations go into the Folder whose name child is 'operations'; one is created under
            // Document when the file has none.
            XmlNode operations = doc.SelectSingleNode("//Document/Folder[name='operations']");
            if (operations == null)
            {
                operations = doc.CreateElement("Folder");
                operations.AppendChild(doc.CreateElement("name")).InnerText = "operations";
                doc.SelectSingleNode("//Document").AppendChild(operations);
            }
            // ImportNode copies the node into doc, because a node owned by another XmlDocument
            // cannot be appended to it.
            operations.AppendChild(doc.ImportNode(operation.SaveAsKml(), true));
            doc.Save(field.FilePath);
            appController.OrDebug.Write(string.Format("Operation {0} created in {1}", id, field.FilePath));

            // The vehicle is measured against the line on the field's tangent plane, so it moves there first.
            appController.OrCrs.UpdateTangentPlane(field.ReferencePoint);
            appController.UpdateVehiclePosition();
            // The loader control is used only to load the new operation by file and id, and it is
            // disposed right after.
            using (ucLoadOperation loader = new ucLoadOperation(appController)) loader.LoadAtStartup(field.FilePath, id);
            return true;
        }
    }
}
