/*
 * Shows a help panel with a top and a side picture of a device and a column of lettered offset
 * labels whose set depends on the device type. The constructor only stores the images and the
 * type, and the Load handler does the rest. It fills the label texts from resources, decides which
 * labels are visible for the type, stacks the visible ones downwards without gaps, then puts the
 * images into the picture boxes. The visibility step must come before the layout step, because the
 * layout reads each label's Visible flag.
 */
namespace ObroRix.UserControls
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.Windows.Forms;

    using Mivatix.Common;

    public partial class ucHelpDeviceOffsets : UserControl
    {
        /// <summary>
        /// Both images come from the constructor and reach the picture boxes only in the Load
        /// handler.
        /// </summary>
        private readonly Image imgTopview;
        private readonly Image imgSideview;
        /// <summary>
        /// Read only by hideLabels, so it decides which offset labels appear when the control
        /// loads.
        /// </summary>
        private DeviceType deviceType;

        /// <summary>
        /// Initializes a new instance of the <see cref="ucHelpDeviceOffsets"/> class.
        ///
        /// Device offsets help control.
        /// </summary>
        /// <param name="topview">Image of the device at topview.</param>
        /// <param name="sideview">Image of the device at sideview.</param>
        /// <param name="type">Type of the device.</param>
        public ucHelpDeviceOffsets(Image topview, Image sideview, DeviceType type)
        {
            // Creates the child controls and hooks the Load event; the type-dependent setup waits
            // for Load.
            this.InitializeComponent();

            this.imgTopview = topview;
            this.imgSideview = sideview;
            this.deviceType = type;
        }

        /// <summary>
        /// Handles the Load event of the ucHelpDeviceOffsets control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "<Pending>")]
        private void ucHelpDeviceOffsets_Load(object sender, EventArgs e)
        {
            this.setLabels();
            this.hideLabels();
            this.setLayout();

            this.pctTopview.Image = this.imgTopview;
            this.pctSideview.Image = this.imgSideview;
        }

        /// <summary>
        /// Sets the layout (positions).
        /// </summary>
        private void setLayout()
        {
            // 258 is the designer top of the first label and 26 is each label's height, so visible
            // labels sit directly under one another. For E_IG500NX, where A, Cf, D, E and S stay
            // visible, they land at 258, 284, 310, 336 and 362.
            int offset = 258;

            if (this.lblHelpOffsetA.Visible)
            {
                this.lblHelpOffsetA.Top = offset;
                offset += 26;
            }

            if (this.lblHelpOffsetB.Visible)
            {
                this.lblHelpOffsetB.Top = offset;
                offset += 26;
            }

            if (this.lblHelpOffsetCf.Visible)
            {
                this.lblHelpOffsetCf.Top = offset;
                offset += 26;
            }

            if (this.lblHelpOffsetCr.Visible)
            {
                this.lblHelpOffsetCr.Top = offset;
                offset += 26;
            }

            if (this.lblHelpOffsetD.Visible)
            {
                this.lblHelpOffsetD.Top = offset;
                offset += 26;
            }

            if (this.lblHelpOffsetE.Visible)
            {
                this.lblHelpOffsetE.Top = offset;
                offset += 26;
            }

            if (this.lblHelpOffsetL.Visible)
            {
                this.lblHelpOffsetL.Top = offset;
                offset += 26;
            }

            if (this.lblHelpOffsetS.Visible)
            {
                // Last in the column, so the offset is not advanced.
                this.lblHelpOffsetS.Top = offset;
            }
        }

        /// <summary>
        /// Sets the label texts.
        /// </summary>
        private void setLabels()
        {
            // Set texts
            this.lblHelpOffsetA.Text = Controller.GetResourceString("lblHelpOffsetA");
            this.lblHelpOffsetB.Text = Controller.GetResourceString("lblHelpOffsetB");
            this.lblHelpOffsetCf.Text = Controller.GetResourceString("lblHelpOffsetCf");
            this.lblHelpOffsetCr.Text = Controller.GetResourceString("lblHelpOffsetCr");
            this.lblHelpOffsetD.Text = Controller.GetResourceString("lblHelpOffsetD");
            this.lblHelpOffsetE.Text = Controller.GetResourceString("lblHelpOffsetE");
            this.lblHelpOffsetL.Text = Controller.GetResourceString("lblHelpOffsetL");
            this.lblHelpOffsetS.Text = Controller.GetResourceString("lblHelpOffsetS");
            // Unlike the eight keys above, this label's resource key does not match the control
            // name.
            this.lblComment.Text = Controller.GetResourceString("lblHelpOffsetComment");
        }

        /// <summary>
        /// Hides the labels.
        /// </summary>
        private void hideLabels()
        {
            // A and E share one rule: they are shown only for the magnetometer, accelerometer and
            // E_IG500NX types.
            this.lblHelpOffsetA.Visible = (this.deviceType == DeviceType.E_MAGNETOMETER) || (this.deviceType == DeviceType.E_ACCELEROMETER) || (this.deviceType == DeviceType.E_IG500NX);
            // B and L are hidden for every device type; Cf is not set here and keeps its designer
            // visibility.
            this.lblHelpOffsetB.Visible = false;
            // Cr is hidden for E_USBL, E_BEAM4 and E_IG500NX and shown for all other types.
            this.lblHelpOffsetCr.Visible = (this.deviceType != DeviceType.E_USBL) && (this.deviceType != DeviceType.E_BEAM4) && (this.deviceType != DeviceType.E_IG500NX);
            // D is hidden only for E_USBL.
            this.lblHelpOffsetD.Visible = (this.deviceType != DeviceType.E_USBL);
            this.lblHelpOffsetE.Visible = (this.deviceType == DeviceType.E_MAGNETOMETER) || (this.deviceType == DeviceType.E_ACCELEROMETER) || (this.deviceType == DeviceType.E_IG500NX);
            this.lblHelpOffsetL.Visible = false;
            // S appears only for E_BEAM4 and E_IG500NX.
            this.lblHelpOffsetS.Visible = (this.deviceType == DeviceType.E_BEAM4) || (this.deviceType == DeviceType.E_IG500NX);
        }
    }
}
