/*
 * Shows live height-map figures for the active field and lets the user start or pause recording,
 * refresh the statistics, set a reference height, change the colour-legend step and switch the 3D
 * view to the height-map layer. All height data, view state and resources go through the
 * Controller passed to the constructor. Setting ActiveTabPage to 1 runs pnlHeightMap_Init, which
 * shows the height panel when the field has a contour and the not-available panel when it does
 * not. The height map starts uninitialized; loadHeightMap initializes it the first time the
 * show-heightmap toggle changes. The 500 ms timer calls updateHeightStatus, which only refreshes
 * the labels once the map is initialized.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ObroRix.UserControls
{
    public partial class ucHeightMap : UserControl
    {
        private readonly Controller appController;
        /// <summary>
        /// Starts at 0 so that the constructor's assignment of 1 differs, and the setter's early
        /// return for an unchanged value does not skip the first panel setup.
        /// </summary>
        private int activeTabPage = 0;
        /// <summary>
        /// Last reference height written to txtReferenceHeight, so updateHeightStatus rewrites the
        /// box only when OrHeightMap.ReferenceHeight changes. While that value stays at its
        /// starting 0, the box keeps its designer text.
        /// </summary>
        private float refHeight;

        #region +++++ UserControl Constructor +++++
        /// <summary>
        /// The designer controls must exist before any later step, so InitializeComponent comes
        /// first. ActiveTabPage = 1 lays out the panels, and setSize then copies that height and
        /// takes the width from the controller's client area. The tab panel colour is set after
        /// SetColors, so Moccasin is what remains on pnlTab.
        /// </summary>
        public ucHeightMap(Controller controller)
        {
            InitializeComponent();
            this.appController = controller;
            this.Visible = false;
            this.ActiveTabPage = 1;
            this.setSize();
            this.setLabelCulture();
            this.setButtonImages();
            this.appController.SetColors(this.Controls);
            this.pnlTab.BackColor = Color.FromName("Moccasin");
        }
        #endregion +++++ UserControl Constructor +++++

        /// <summary>
        /// Grows the control by one pixel each time Load fires.
        /// </summary>
        private void ucHeightMap_Load(object sender, EventArgs e)
        {
            this.Height += 1;
        }
        #region +++++++++++++++++++++ pnlHeightMap_Paint +++++++++++++++++++
        private void pnlHeightMap_Paint(object sender, PaintEventArgs e)
        {
            this.appController.PaintPanel(this.pnlHeightMap, e, "lblHeightRegistration");
        }
        #endregion +++++++++++++++++++++ pnlHeightMap_Paint +++++++++++++++++++
        #region +++++++++++++++++++++ pnlTab_Paint +++++++++++++++++++
        /// <summary>
        /// Draws a tab-style frame 2 px wide around pnlTab. The top edge is PapayaWhip but leaves a
        /// gap under btnHeight, so the button appears joined to the panel. The left edge is also
        /// PapayaWhip, while the right and bottom edges are black and drawn at Width-1 and Height-1
        /// so they stay inside the client area. Both controls sit in pnlHeightMap, so their Left
        /// values share coordinates. With btnHeight.Left 26, pnlTab.Left 14 and width 118, x1 = 12
        /// and x2 = 130, so the top line covers 0–12 and 130–570.
        /// </summary>
        private void pnlTab_Paint(object sender, PaintEventArgs e)
        {
            Brush b = new SolidBrush(Color.FromName("PapayaWhip"));
            Pen pn = new Pen(b, 2);
            float x1, x2;
            int index = this.activeTabPage;
            x1 = this.btnHeight.Left - this.pnlTab.Left;
            x2 = x1 + this.btnHeight.Width;
            e.Graphics.DrawLine(pn, 0, 0, x1, 0);
            e.Graphics.DrawLine(pn, x2, 0, (float)this.pnlTab.Width, 0);
            e.Graphics.DrawLine(pn, 0, 0, 0, (float)this.pnlTab.Height);
            pn.Color = Color.Black;
            e.Graphics.DrawLine(pn, this.pnlTab.Width - 1, 0, this.pnlTab.Width - 1, (float)this.pnlTab.Height);
            e.Graphics.DrawLine(pn, 0, this.pnlTab.Height - 1, (float)this.pnlTab.Width, this.pnlTab.Height - 1);
        }
        #endregion +++++++++++++++++++++ pnlTab_Paint +++++++++++++++++++
        #region +++++++++++++++++++++ btnHeight_Click +++++++++++++++++++
        /// <summary>
        /// If tab 1 is already active, the setter returns early, so a repeated click does nothing.
        /// </summary>
        private void btnHeight_Click(object sender, EventArgs e)
        {
            this.ActiveTabPage = 1;
        }
        #endregion +++++++++++++++++++++ btnHeight_Click +++++++++++++++++++

        /// <summary>
        /// Runs every 500 ms. It only updates the labels while the height tab is the active page.
        /// </summary>
        private void tmrUpdate_Tick(object sender, EventArgs e)
        {
            if (this.ActiveTabPage == 1)
            {
                this.updateHeightStatus();
            }
        }

        #region **************** setSize ****************
        /// <summary>
        /// Must run after ActiveTabPage is set, because that setter sizes pnlHeightMap from the tab
        /// contents.
        /// </summary>
        private void setSize()
        {
            this.Height = this.pnlHeightMap.Height;
            this.Width = this.appController.ClientArea.Width;
        }
        #endregion **************** setSize ****************
        #region **************** setLabelCulture ****************
        private void setLabelCulture()
        {
            this.btnHeight.Text = Controller.GetResourceString("lblHeight").ToUpper();
            this.lblMessage.Text = Controller.GetResourceString("msgHeightMapInvalidField");
            this.label13.Text = Controller.GetResourceString("lblDisplayHeightMap") + ":";
            this.Label14.Text = Controller.GetResourceString("lblReferenceHeight") + ":";
        }
        #endregion **************** setLabelCulture ****************
        #region **************** setButtonImages ****************
        private void setButtonImages()
        {
            this.btnRecord.Image = Controller.GetResourceBitmap("0013.png");
            this.btnRefresh.Image = Controller.GetResourceBitmap("0021.png");
            this.pctExclamation.Image = Controller.GetResourceBitmap("0032.png");
        }
        #endregion **************** setButtonImages ****************

        #region **************** pnlHeightMap_Init ****************
        /// <summary>
        /// Without a contour, the height panel is hidden and the not-available panel moves to Top 0
        /// to take its place. With a contour and an uninitialized map, the buttons stay disabled as
        /// the designer left them and are only greyed. An initialized map enables them and syncs
        /// the toggle with the current OpenGL layer. Assigning Checked raises CheckedChanged when
        /// the value differs, which re-applies the view settings. The record button is Maroon when
        /// paused and Green when recording. The legend labels use one and two steps from the mean:
        /// a step of 5 gives -10 cm, -5 cm, +5 cm and +10 cm.
        /// </summary>
        private void pnlHeightMap_Init()
        {
            if(this.appController.OrFields.ActiveField.HasContour)
            {
                if (!this.appController.OrHeightMap.Initialized)
                {
                    this.txtReferenceHeight.Enabled = false;
                    this.btnRefresh.BackColor = Color.FromName("DimGray");
                    this.btnRecord.BackColor = Color.FromName("DimGray");
                }
                else
                {
                    this.chkShowHeightmap.Enabled = true;
                    this.chkShowHeightmap.Checked = this.appController.OrOpenGL.ActiveLayer == Mivatix.Gfx.Layer.HeightMap;
                    this.btnRefresh.Enabled = true;
                    this.btnRefresh.BackColor = Color.FromName("Maroon");
                    this.btnRecord.Enabled = true;
                    this.btnRecord.BackColor = appController.OrHeightMap.Pauzed ? Color.FromName("Maroon") : Color.FromName("Green");
                }
                int stepSize = this.appController.OrOpenGL.heightMap.StepSize;
                this.lblMeanMinusStDev2.Text = String.Format("-{0} cm", 2 * stepSize);
                this.lblMeanMinusStDev.Text = String.Format("-{0} cm", stepSize);
                this.lblMeanPlusStDev.Text = String.Format("+{0} cm", stepSize);
                this.lblMeanPlusStDev2.Text = String.Format("+{0} cm", 2 * stepSize);
                this.pnlHeight.Visible = true;
            }
            else
            {
                this.pnlHeight.Visible = false;
                this.pnlNotAvailable.Top = 0;
                this.pnlNotAvailable.Visible = true;
            }
        }
        #endregion **************** pnlHeightMap_Init ****************

        #region **************** btnRecord_Click ****************
        /// <summary>
        /// Before the map is initialized the click is ignored. After that it toggles between paused
        /// and recording and sets the matching button colour.
        /// </summary>
        private void btnRecord_Click(object sender, EventArgs e)
        {
            if (!this.appController.OrHeightMap.Initialized) return;

            this.appController.OrHeightMap.Pauzed = !this.appController.OrHeightMap.Pauzed;
            this.btnRecord.BackColor = appController.OrHeightMap.Pauzed ? Color.FromName("Maroon") : Color.FromName("Green");
        }
        #endregion **************** btnRecord_Click ****************
        #region **************** btnRefresh_Click ****************
        /// <summary>
        /// Recomputes the map statistics first, so the message box shows fresh values. Mean,
        /// minimum and maximum are stored in metres and shown with two decimals, in metres or
        /// inches as DisplayNumericValue chooses.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            this.appController.OrHeightMap.Refresh();
            String mean = String.Format(Controller.GetResourceString("msgMeanHeight"), this.appController.DisplayNumericValue(this.appController.OrHeightMap.Mean, Mivatix.Common.LengthUnit.Meter, Mivatix.Common.LengthUnit.Inch, 2));
            String minmax = String.Format(Controller.GetResourceString("msgMinMaxHeight"), this.appController.DisplayNumericValue(this.appController.OrHeightMap.Minimum, Mivatix.Common.LengthUnit.Meter, Mivatix.Common.LengthUnit.Inch, 2), this.appController.DisplayNumericValue(this.appController.OrHeightMap.Maximum, Mivatix.Common.LengthUnit.Meter, Mivatix.Common.LengthUnit.Inch, 2));
            appController.ShowMessageBox(mean, minmax, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        #endregion **************** btnRefresh_Click ****************

        #region === General Methods ===
        /// <summary>
        /// The box turns pale green while GetNumericValue collects a new reference height, limited
        /// to -999..999, starting from the current value. It then shows the result with the caret
        /// at the end and returns to white and black. The stored value changes here, so the next
        /// timer tick also sees it differ from refHeight.
        /// </summary>
        private void txtReferenceHeight_MouseDown(object sender, MouseEventArgs e)
        {
            this.txtReferenceHeight.BackColor = Color.FromName("PaleGreen");
            this.txtReferenceHeight.ForeColor = Color.FromName("DarkGreen");
            this.appController.OrHeightMap.ReferenceHeight = this.appController.GetNumericValue(
                this.appController.OrHeightMap.ReferenceHeight, -999, 999, Mivatix.Common.LengthUnit.Meter, Mivatix.Common.LengthUnit.Inch, 2, "lblHeight");
            this.txtReferenceHeight.Text = this.appController.DisplayNumericValue(this.appController.OrHeightMap.ReferenceHeight, Mivatix.Common.LengthUnit.Meter, Mivatix.Common.LengthUnit.Inch, 2);
            this.txtReferenceHeight.SelectionStart = this.txtReferenceHeight.Text.Length;
            this.txtReferenceHeight.BackColor = Color.FromName("White");
            this.txtReferenceHeight.ForeColor = Color.FromName("Black");
        }
        #endregion === General Methods ===

        /// <summary>
        /// The first change of the toggle on an uninitialized map asks the user whether to start a
        /// new map or load the existing one, and only then switches layers. Checked shows the
        /// height-map layer from above, zoomed to extent, with swaths hidden. Unchecked returns to
        /// the overlap layer in the normal view with swaths shown. An image marks the checked
        /// state.
        /// </summary>
        private void chkShowHeightmap_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.appController.OrHeightMap.Initialized)
            {
                this.loadHeightMap();
            }
            if (this.chkShowHeightmap.Checked)
            {
                this.appController.OrOpenGL.ActiveLayer = Mivatix.Gfx.Layer.HeightMap;
                this.appController.OrOpenGL.HideActiveLayer = false;
                this.appController.OrOpenGL.TopView = true;
                this.appController.OrOpenGL.ZoomExtend = true;
                this.appController.OrOpenGL.HideSwaths = true;
            }
            else
            {
                this.appController.OrOpenGL.ActiveLayer = Mivatix.Gfx.Layer.Overlap;
                this.appController.OrOpenGL.TopView = false;
                this.appController.OrOpenGL.HideSwaths = false;
            }
            this.chkShowHeightmap.Image = this.chkShowHeightmap.Checked ? Controller.GetResourceBitmap("preferences.png") : null;
        }

        /// <summary>
        /// Offers the fixed step choices in centimetres, preselecting the current step. IndexOf
        /// returns -1 when the current step is not in the list. The chosen value becomes the new
        /// step, and the four legend labels are rewritten from it in the same way as
        /// pnlHeightMap_Init.
        /// </summary>
        private void lblColorLegend_Click(object sender, EventArgs e)
        {
            string[] stepSizes = { "1", "2", "5", "10", "20", "50", "100" };
            int selected = Array.IndexOf(stepSizes, this.appController.OrOpenGL.heightMap.StepSize.ToString());
            ObroRix.Forms.frmNumeric frmNumber = new ObroRix.Forms.frmNumeric(stepSizes, selected, "cm");
            frmNumber.Theme = this.appController.ActiveTheme;
            frmNumber.ShowDialog();
            this.appController.OrOpenGL.heightMap.StepSize = int.Parse(frmNumber.ListValue);
            int stepSize = this.appController.OrOpenGL.heightMap.StepSize;
            this.lblMeanMinusStDev2.Text = String.Format("-{0} cm", 2 * stepSize);
            this.lblMeanMinusStDev.Text = String.Format("-{0} cm", stepSize);
            this.lblMeanPlusStDev.Text = String.Format("+{0} cm", stepSize);
            this.lblMeanPlusStDev2.Text = String.Format("+{0} cm", 2 * stepSize);
        }

        /// <summary>
        /// A new map starts paused, so recording only begins once btnRecord is pressed. A loaded
        /// map keeps whatever paused state Initialize leaves. Afterwards every height control is
        /// enabled and coloured to match that state.
        /// </summary>
        private void loadHeightMap()
        {
            DialogResult dr = appController.ShowMessageBox("msgStartNewHeightMap", "msgNoToLoadExistingMap", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // Answering Yes starts a new map, and any other answer loads the existing one.
            bool startNewMap = (dr == System.Windows.Forms.DialogResult.Yes);

            this.appController.OrHeightMap.Initialize(startNewMap);
            if (startNewMap)
            {
                this.appController.OrHeightMap.Pauzed = true;
            }
            this.btnRefresh.Enabled = true;
            this.btnRecord.Enabled = true;
            this.chkShowHeightmap.Enabled = true;
            this.txtReferenceHeight.Enabled = true;
            this.btnRefresh.BackColor = Color.FromName("Maroon");
            this.btnRecord.BackColor = this.appController.OrHeightMap.Pauzed ? Color.FromName("Maroon") : Color.FromName("Green");
        }

        /// <summary>
        /// Takes the actual height from the Z of the tractor's NRP point and adds a "+" when it is
        /// zero or above, so the sign is always shown. The difference label is maximum minus
        /// minimum: 12.40 and 11.85 give 0.55. The reference box is rewritten only when the stored
        /// value changed since the last tick.
        /// </summary>
        private void updateHeightStatus()
        {
            if (this.appController.OrHeightMap.Initialized)
            {
                float actualHeight = (float) this.appController.OrVehicles.myTractor.NRP.Z;
                this.lblActualHeight.Text = this.appController.DisplayNumericValue(actualHeight, Mivatix.Common.LengthUnit.Meter, Mivatix.Common.LengthUnit.Inch, 2);
                if (actualHeight >= 0) this.lblActualHeight.Text = "+" + this.lblActualHeight.Text;
                this.lblMinHeight.Text = this.appController.DisplayNumericValue(this.appController.OrHeightMap.Minimum, Mivatix.Common.LengthUnit.Meter, Mivatix.Common.LengthUnit.Inch, 2);
                this.lblMaxHeight.Text = this.appController.DisplayNumericValue(this.appController.OrHeightMap.Maximum, Mivatix.Common.LengthUnit.Meter, Mivatix.Common.LengthUnit.Inch, 2);
                float maxmin = this.appController.OrHeightMap.Maximum - this.appController.OrHeightMap.Minimum;
                this.lblHeightDifference.Text = this.appController.DisplayNumericValue(maxmin, Mivatix.Common.LengthUnit.Meter, Mivatix.Common.LengthUnit.Inch, 2);
                if (this.refHeight != this.appController.OrHeightMap.ReferenceHeight)
                {
                    this.refHeight = this.appController.OrHeightMap.ReferenceHeight;
                    this.txtReferenceHeight.Text = this.appController.DisplayNumericValue(this.refHeight, Mivatix.Common.LengthUnit.Meter, Mivatix.Common.LengthUnit.Inch, 2);
                }
                this.lblMean.Text = this.appController.DisplayNumericValue(this.appController.OrHeightMap.Mean, Mivatix.Common.LengthUnit.Meter, Mivatix.Common.LengthUnit.Inch, 2);
            }
        }

        #region === Properties ===
        /// <summary>
        /// An unchanged value returns at once, so panel layout and pnlHeightMap_Init only run on a
        /// real switch. For tab 1, the tab panel takes pnlHeight's height of 180, pnlHeightMap
        /// becomes 180 + 76 = 256 and the control matches it. Invalidate repaints the frame drawn
        /// in pnlTab_Paint and pnlHeightMap_Paint for the new size and button colours.
        /// </summary>
        private int ActiveTabPage
        {
            get
            {
                return activeTabPage;
            }
            set
            {
                if (value == this.activeTabPage) return;
                this.activeTabPage = value;
                this.btnHeight.BackColor = (this.ActiveTabPage == 1) ? Color.FromName("Moccasin") : Color.FromName("DimGray");
                this.btnHeight.ForeColor = (this.ActiveTabPage == 1) ? Color.Black : Color.White;
                if (this.activeTabPage == 1)
                {
                    this.pnlHeightMap_Init();
                    this.pnlHeight.Top = 0;
                    this.pnlHeight.Left = 0;
                    this.pnlTab.Height = this.pnlHeight.Height;
                }
                this.pnlHeightMap.Height = this.pnlTab.Height + 76;
                this.Height = this.pnlHeightMap.Height;
                this.pnlHeightMap.Invalidate();
            }
        }
        #endregion === Properties ===
    }
}
