/*
 * Edits the name, comment and colour of a copy of a point of interest. Initialize must run before
 * any handler fires, because POI stays null until it is called; each edit then goes into both the
 * copy and its control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Mivatix.Field;
using ObroRix.Forms;

namespace ObroRix.UserControls
{
    /// <summary>
    /// Name, comment and colour of one point of interest, shown by ucPoint in an overlay window.
    /// It edits a copy: POI holds the result, and the caller keeps it only on OK.
    /// </summary>
    public partial class ucPointOfInterest : UserControl
    {
        private readonly Controller appController;

        public ucPointOfInterest(Controller controller)
        {
            InitializeComponent();
            appController = controller;
            lblName.Text = Controller.GetResourceString("lblName") + ":";
            lblComment.Text = Controller.GetResourceString("lblComment") + ":";
            lblColor.Text = Controller.GetResourceString("lblColor") + ":";
            appController.SetColors(this.Controls);
        }

        public PointObject POI { get; private set; }

        public void Initialize(PointObject poi)
        {
            // A new object is built so that edits never touch the caller's point; only the name
            // and the properties listed here are carried over.
            POI = new PointObject(poi.Name)
            {
                ID = poi.ID, Scale = poi.Scale, Comment = poi.Comment, ColorName = poi.ColorName,
                WarningThreshold = poi.WarningThreshold, Distance = poi.Distance,
                CoordinateLLA = poi.CoordinateLLA, CoordinateXYZ = poi.CoordinateXYZ
            };
            txtName.Text = POI.Name;
            txtComment.Text = POI.Comment;
            btnColor.BackColor = Color.FromName(POI.ColorName);
        }

        private void txtName_MouseDown(object sender, MouseEventArgs e)
        {
            // Assigned in one chain so the text box and POI always hold the same text.
            POI.Name = txtName.Text = appController.ShowAlphaNumericKeyboard(POI.Name, 40, "lblName");
        }

        private void txtComment_MouseDown(object sender, MouseEventArgs e)
        {
            POI.Comment = txtComment.Text = appController.ShowAlphaNumericKeyboard(POI.Comment, 80, "lblComment");
        }

        private void btnColor_Click(object sender, EventArgs e)
        {
            // The picker starts from the button's current colour.
            frmColorPicker picker = new frmColorPicker() { Theme = appController.ActiveTheme, MyColor = btnColor.BackColor };
            picker.ShowDialog(this.ParentForm);
            // The picker's colour is taken after the dialog closes, whatever way it was closed.
            btnColor.BackColor = picker.MyColor;
            // Stored by name, which Initialize turns back into a colour with Color.FromName.
            POI.ColorName = picker.MyColor.Name;
        }
    }
}
