/*
 * Shows details of the active field and the active operation in two side-by-side panels. Captions
 * are localized once in the constructor. The value labels are refilled from appController.OrFields
 * each time their panel paints, so they show whatever state is current at repaint time. On Load
 * the control is resized to the controller's client area.
 */
using System;

namespace ObroRix.UserControls
{
    public partial class ucOperationInfo : System.Windows.Forms.UserControl
    {
        #region Constructor and destructor

        private readonly Controller appController;

        public ucOperationInfo(Controller controller)
        {
            // InitializeComponent creates the labels, so it must run before setLabelCulture and
            // SetColors touch them.
            InitializeComponent();

            appController = controller;

            setLabelCulture();
            // The controller is used right away, so a null controller throws here.
            appController.SetColors(this.Controls);
        }

        #endregion

        private void ucFieldInfo_Load(object sender, EventArgs e)
        {
            (this).setSize();
        }

        private void pnlFieldInfo_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            appController.PaintPanel(pnlField, e, "lblField");

            lblFieldName.Text = appController.OrFields.ActiveField.Name;
            lblFieldCreator.Text = appController.OrFields.ActiveField.Creator;
            // Uses the current culture's abbreviated month name and a 24-hour clock.
            lblFieldDate.Text = appController.OrFields.ActiveField.Created.ToString("d MMM. yyyy - HH:mm");
            lblStraightCount.Text = appController.OrFields.ActiveField.NumberOfStraightLines.ToString();
            lblCurveCount.Text = appController.OrFields.ActiveField.NumberOfCurvedLines.ToString();
            lblIsContour.Text = (appController.OrFields.ActiveField.HasContour ? Controller.GetResourceString("lblYes") : Controller.GetResourceString("lblNo"));

            // An area is only shown for a field with a contour; otherwise it shows "-".
            if (appController.OrFields.ActiveField.HasContour)
            {
                lblArea.Text = appController.DisplayNumericValue(appController.OrFields.ActiveField.Area,
                                                                 Mivatix.Common.AreaUnit.MetricAre, Mivatix.Common.AreaUnit.Ha,
                                                                 3);
            } 
            else
            {
                lblArea.Text = "-";
            }

            // A heading is only shown in Straight mode. It is taken from the first two points of
            // ReferenceLine, so that list needs at least two entries.
            if (appController.OrFields.ActiveOperation.OperationMode == Mivatix.Common.FieldType.Straight)
            {
                double headingDeg = Mivatix.Crs.CrsDefs.LineHeading(appController.OrFields.ReferenceLine[0], appController.OrFields.ReferenceLine[1]);
                // The LineHeading result is multiplied by 180/π, so it is treated as radians. It
                // is then scaled by 1000, converted to an integer and divided back to keep three
                // decimals. For example, 0.5 rad becomes 28.6478898°, then 28647.89, then 28648,
                // and finally 28.648. Convert.ToInt32 rounds halves to even.
                float heading = Convert.ToInt32(headingDeg * (180 / Math.PI) * 1000) / 1000f;

                lblDirection.Text = appController.DisplayNumericValue(heading, "°", 3);
            } 
            else
            {
                lblDirection.Text = "-";
            }
        }

        private void pnlOperationInfo_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            appController.PaintPanel(pnlOperation, e, "lblOperation");

            // Name, creator and date are only overwritten when present; otherwise the label keeps
            // its earlier text, either the designer "-" or the previous operation's value. A date
            // with zero Ticks is the default DateTime and counts as absent.
            if (!string.IsNullOrEmpty(appController.OrFields.ActiveOperation.Name))
                lblOperationName.Text = appController.OrFields.ActiveOperation.Name;
            
            if (!string.IsNullOrEmpty(appController.OrFields.ActiveOperation.Creator))
                lblOperationCreator.Text = appController.OrFields.ActiveOperation.Creator;
            
            if (appController.OrFields.ActiveOperation.Created.Ticks != 0)
                lblOperationDate.Text = appController.OrFields.ActiveOperation.Created.ToString("d MMM. yyyy - HH:mm");
            
            // Any mode other than these three leaves the previous mode text in place.
            switch (appController.OrFields.ActiveOperation.OperationMode)
            {
                case Mivatix.Common.FieldType.Straight:
                    lblOperationMode.Text = Controller.GetResourceString("lblStraight");
                    break;
                case Mivatix.Common.FieldType.Curve:
                    lblOperationMode.Text = Controller.GetResourceString("lblCurve");
                    break;
                case Mivatix.Common.FieldType.Contour:
                    lblOperationMode.Text = Controller.GetResourceString("lblContour");
                    break;
            }

            // Offset and MachineWidth are passed with millimetre and kilometre units and three
            // decimals.
            lblOffset.Text = appController.DisplayNumericValue(appController.OrFields.ActiveOperation.Offset,
                                                               Mivatix.Common.LengthUnit.Millimeter, Mivatix.Common.LengthUnit.Kilometer,
                                                               3);
            lblWorkWidth.Text = appController.DisplayNumericValue(appController.OrFields.ActiveOperation.MachineWidth,
                                                                  Mivatix.Common.LengthUnit.Millimeter, Mivatix.Common.LengthUnit.Kilometer,
                                                                  3);

            // A sprayer width of zero blanks both the width and the pattern labels; Pattern is
            // only read when a width is set.
            if (appController.OrFields.ActiveOperation.SprayerWidth == 0)
            {
                lblSprayerWidth.Text = "-";
                lblHasPattern.Text = "-";
            } 
            else
            {
                lblSprayerWidth.Text = appController.DisplayNumericValue(appController.OrFields.ActiveOperation.SprayerWidth,
                                                                         Mivatix.Common.LengthUnit.Millimeter, Mivatix.Common.LengthUnit.Kilometer,
                                                                         3);
                lblHasPattern.Text = (appController.OrFields.ActiveOperation.Pattern.Enabled ? Controller.GetResourceString("lblYes") : Controller.GetResourceString("lblNo"));
            }

            lblHeadlandCount.Text = appController.OrFields.ActiveOperation.HeadlandList.Count.ToString();
        }

        /// <summary>
        /// The softkey hooks R1 and R2 do nothing for this control.
        /// </summary>
        public void R1_Update(Components.Softkey s) { }

        public void R1_MouseUp() { }

        public void R2_Update(Components.Softkey s) { }

        public void R2_MouseUp() { }

        /// <summary>
        /// The height follows the field panel (222 px) rather than the designer's 276. The
        /// operation panel starts at x=288, which is 280 plus an 8 px gap, so subtracting both
        /// makes it end at the right edge. For example, a client width of 800 gives 800 − 280 − 8 =
        /// 512.
        /// </summary>
        private void setSize()
        {
            (this).Height = pnlField.Height;
            (this).Width = appController.ClientArea.Width;
            pnlOperation.Width = (this).Width - pnlField.Width - 8;
        }

        /// <summary>
        /// Both panels have Name, Creator and Date captions. The operation panel's copies take
        /// their text from the field panel's labels, so those three resources are looked up once.
        /// </summary>
        private void setLabelCulture()
        {
            Label1.Text = Controller.GetResourceString("lblName") + ":";
            Label4.Text = Label1.Text;
            Label2.Text = Controller.GetResourceString("lblCreator") + ":";
            Label5.Text = Label2.Text;
            Label25.Text = Controller.GetResourceString("lblDate") + ":";
            Label28.Text = Label25.Text;

            Label48.Text = Controller.GetResourceString("lblABLines") + ":";
            Label29.Text = Controller.GetResourceString("lblCurves") + ":";
            Label3.Text = Controller.GetResourceString("lblContour") + ":";
            Label6.Text = Controller.GetResourceString("lblArea") + ":";

            Label26.Text = Controller.GetResourceString("lblMode") + ":";
            Label10.Text = Controller.GetResourceString("lblOffset") + ":";
            Label7.Text = Controller.GetResourceString("lblWorkWidth") + ":";
            Label9.Text = Controller.GetResourceString("lblSprayerWidth") + ":";
            Label11.Text = Controller.GetResourceString("lblSprayerPath") + ":";
            Label8.Text = Controller.GetResourceString("lblHeadlands") + ":";
            Label12.Text = Controller.GetResourceString("lblDirection") + ":";
        }
    }
}
