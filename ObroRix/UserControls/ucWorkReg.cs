/*
 * Shows the running statistics of one of three work recorders in a tabbed panel and lets the user
 * reset the selected one or switch between area and distance. The three tab buttons call
 * displayWorkReg, which stores a zero-based selectedRecorderIndex and recolors the tabs.
 * panel2_Paint, btnReset_Click and refreshTimer_Tick all read that shared index. A 500 ms timer
 * reads the controller's OrWorkRecorder at that index and writes the times, capacity, area or
 * distance and efficiency into labels, and it also blinks a pause icon. The controller supplies
 * the resources, colors, unit formatting, painting and message boxes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Mivatix.Common;

namespace ObroRix.UserControls {
    /// <summary>The work register control.</summary>
    public class ucWorkReg : UserControl {
        /// <summary>
        /// Flips on every timer tick, so together with the recorder's Pauzed flag it decides
        /// whether the pause icon shows on this tick.
        /// </summary>
        private bool flgBlinkOn;
        /// <summary>
        /// Zero-based recorder index from 0 to 2. Only displayWorkReg writes it, and its default of
        /// 0 means tab 1 before Load runs.
        /// </summary>
        private int selectedRecorderIndex;
        /// <summary>
        /// Set once in the constructor. Every recorder read, reset, unit choice and resource lookup
        /// goes through it.
        /// </summary>
        private readonly Controller appController;
        /// <summary>
        /// Created inside components with Interval 500 and Enabled true in InitializeComponent, so
        /// nothing else has to start it.
        /// </summary>
        internal Timer refreshTimer;
        /// <summary>
        /// Container that owns refreshTimer. Dispose disposes it.
        /// </summary>
        private IContainer components = null;
        internal Panel pnlWorkReg;
        internal Button btnReset;
        internal Label Label54;
        internal Label Label55;
        internal Label lblTotalArea;
        internal Label lblTotalTime;
        internal Label Label58;
        internal Label lblCapacity;
        internal Label label2;
        internal Label label1;
        internal Label lblTotalInactiveTime;
        internal Label lblTotalActiveTime;
        internal Label label4;
        internal Label lblEfficiency;
        private Panel panel2;
        private Button btnTAB2;
        private Button btnTAB3;
        private Button btnTAB1;
        private PictureBox pctPaused;
        internal Button btnToggleDisplayMode;
        private PictureBox pctCoverage;

        /// <summary>Initializes a new instance of the <see cref="ucWorkReg"/> class</summary>
        /// <param name="controller">The associated controller instance</param>
        public ucWorkReg(Controller controller) {
            // Must run first, because every setup call below and SetColors use the child controls
            // it creates.
            this.InitializeComponent();
            // setSize, setButtonImages and setLabelCulture all read appController, so it has to be
            // assigned before them.
            this.appController = controller;
            // The control starts hidden, and the host decides when to show it.
            this.Visible = false;
            // The height follows the designed panel height and the width follows the controller's
            // client area. The anchored panels then stretch to that width.
            this.setSize();
            // The toggle button image depends on the recorder's DisplayTotalArea at construction
            // time. Later changes go through btnToggleDisplayMode_Click.
            this.setButtonImages();
            this.setLabelCulture();
            // SetColors runs after InitializeComponent so every child control exists. panel2's
            // color is set afterwards so it overrides the shared scheme and matches the selected
            // tab's Moccasin.
            this.appController.SetColors(this.Controls);
            this.panel2.BackColor = Color.FromName("Moccasin");
        }

        /// <summary>
        /// Selecting tab 1 on load sets the zero-based index to 0 and the tab colors before the
        /// first timer tick reads them.
        /// </summary>
        private void ucWorkReg_Load(object sender, EventArgs e) {
            this.displayWorkReg(1);
        }

        private void pnlWorkReg_Paint(object sender, PaintEventArgs e) {
            // The panel's painting is handed to the controller, which gets the panel, the paint
            // arguments and the resource key of its caption.
            this.appController.PaintPanel(this.pnlWorkReg, e, "lblWorkData");
        }

        private void panel2_Paint(object sender, PaintEventArgs e) {
            // The light color is drawn with a 2 px pen. The same pen is later recolored black for
            // the right and bottom edges.
            Brush brush = new SolidBrush(Color.FromName("PapayaWhip"));
            Pen pen = new Pen(brush, 2f);
            float touchedTAB;
            float tabRight;

            // The switch uses the zero-based index: 1 is tab 2, 2 is tab 3, and anything else is
            // tab 1. The top border leaves a gap under the selected tab so the tab looks joined to
            // the panel. The tabs and panel2 share pnlWorkReg as parent, so subtracting
            // panel2.Left moves tab coordinates into panel2's space. For tab 2 that gives 108 - 15
            // = 93, and its right edge is 93 + 67 = 160.
            switch (this.selectedRecorderIndex) {
                case 1:
                    touchedTAB = this.btnTAB2.Left - this.panel2.Left;
                    tabRight = touchedTAB + this.btnTAB2.Width;
                    break;
                case 2:
                    touchedTAB = this.btnTAB3.Left - this.panel2.Left;
                    tabRight = touchedTAB + this.btnTAB3.Width;
                    break;
                default:
                    touchedTAB = this.btnTAB1.Left - this.panel2.Left;
                    tabRight = touchedTAB + this.btnTAB1.Width;
                    break;
            }

            // Draw light borders
            e.Graphics.DrawLine(pen, 0, 0, touchedTAB, 0);
            // The second top segment runs from the selected tab's right edge to the panel's width.
            // With tab 1 selected (26 - 15 = 11, right edge 78), the gap runs from 11 to 78.
            e.Graphics.DrawLine(pen, tabRight, 0, this.panel2.Width, 0);
            // Left edge from top to bottom, in the light color. Together with the black right and
            // bottom edges it gives a raised look.
            e.Graphics.DrawLine(pen, 0, 0, 0, this.panel2.Height);

            // Draw black borders
            pen.Color = Color.Black;
            // Width - 1 and Height - 1 keep the 2 px dark line inside the client area so it stays
            // visible.
            e.Graphics.DrawLine(pen, this.panel2.Width - 1, 0, this.panel2.Width - 1, this.panel2.Height);
            // Bottom edge, pulled up by 1 px for the same reason as the right edge above.
            e.Graphics.DrawLine(pen, 0, this.panel2.Height - 1, this.panel2.Width, this.panel2.Height - 1);
        }

        private void btnTAB1_Click(object sender, EventArgs e) {
            this.displayWorkReg(1);
            // Refresh repaints pnlWorkReg and its children at once, so panel2 redraws its
            // top-border gap under the newly selected tab.
            this.pnlWorkReg.Refresh();
        }

        private void btnTAB2_Click(object sender, EventArgs e) {
            this.displayWorkReg(2);
            this.pnlWorkReg.Refresh();
        }

        private void btnTAB3_Click(object sender, EventArgs e) {
            this.displayWorkReg(3);
            this.pnlWorkReg.Refresh();
        }

        private void btnReset_Click(object sender, EventArgs e) {
            // show a message box for confirmation
            var actionResourceId = this.selectedRecorderIndex == 0 ? "msgClearOverlapData" : "msgResetData";
            // The prompt text is the resource chosen above. No action follows unless the user
            // picks Yes.
            var result = this.appController.ShowMessageBox(
                actionResourceId,
                messageBoxButtons: MessageBoxButtons.YesNo,
                messageBoxIcon: MessageBoxIcon.Question);
            if (result == DialogResult.Yes) {
                // On tab 1 (index 0) only the field coverage is cleared and the recorder is not
                // reset. Tabs 2 and 3 reset their own recorder, so tab 2 calls Reset(1).
                if (this.selectedRecorderIndex == 0) {
                    this.appController.OrFields.ClearCoverage();
                } else {
                    // Reset gets the zero-based index, the same one used to read the recorder in
                    // refreshTimer_Tick.
                    this.appController.OrWorkRecorder.Reset(this.selectedRecorderIndex);
                }
            }
        }

        private void btnToggleDisplayMode_Click(object sender, EventArgs e) {
            // The area/distance mode lives on the shared recorder, not on this control. The button
            // image and caption are updated here to match, and setButtonImages and setLabelCulture
            // read the same flag at construction.
            this.appController.OrWorkRecorder.DisplayTotalArea = !this.appController.OrWorkRecorder.DisplayTotalArea;
            // Reads the flag after toggling, so image and caption show the new mode. These
            // expressions must stay the same as the ones in setButtonImages and setLabelCulture.
            this.btnToggleDisplayMode.Image = this.appController.OrWorkRecorder.DisplayTotalArea ?
                Controller.GetResourceBitmap("0066.png") : Controller.GetResourceBitmap("0067.png");
            this.Label54.Text = this.appController.OrWorkRecorder.DisplayTotalArea ?
                  Controller.GetResourceString("lblArea") + ":" : Controller.GetResourceString("lblDistance") + ":";
        }

        /// <summary>
        /// Rewrites every value label from the recorder at the current index. Because it runs every
        /// 500 ms, a tab switch or reset shows up within one tick.
        /// </summary>
        private void refreshTimer_Tick(object sender, EventArgs e) {
            float data;
            // Copied once, so all labels written in one tick come from the same recorder even if
            // the tab changes while the tick runs.
            var index = this.selectedRecorderIndex;

            // time values
            this.lblTotalTime.Text = string.Format("{0:00}:{1:00}:{2:00}",
                this.appController.OrWorkRecorder[index].TotalTime.Hours,
                this.appController.OrWorkRecorder[index].TotalTime.Minutes,
                this.appController.OrWorkRecorder[index].TotalTime.Seconds);
            // Same hh:mm:ss layout as the total time, built from the TimeSpan's hour, minute and
            // second parts.
            this.lblTotalActiveTime.Text = string.Format("{0:00}:{1:00}:{2:00}",
                this.appController.OrWorkRecorder[index].TotalActiveTime.Hours,
                this.appController.OrWorkRecorder[index].TotalActiveTime.Minutes,
                this.appController.OrWorkRecorder[index].TotalActiveTime.Seconds);
            this.lblTotalInactiveTime.Text = string.Format("{0:00}:{1:00}:{2:00}",
                this.appController.OrWorkRecorder[index].TotalInactiveTime.Hours,
                this.appController.OrWorkRecorder[index].TotalInactiveTime.Minutes,
                this.appController.OrWorkRecorder[index].TotalInactiveTime.Seconds);

            // Multiplying by 3600 turns a per-second rate into a per-hour rate. For example, 0.001
            // per second becomes 3.6 per hour.
            this.lblCapacity.Text = this.appController.DisplayNumericValue(3600 * this.appController.OrWorkRecorder[index].Capacity,
                AreaUnit.Ha, AreaUnit.Ac, 2);
            // The suffix is added after the controller formats the number, so the formatted text
            // always ends with "/hr" for imperial or "/h" otherwise.
            this.lblCapacity.Text += this.appController.IsImperial ? "/hr" : "/h";
            // DisplayTotalArea is stored on the shared recorder collection, so all three tabs use
            // the same mode.
            if (this.appController.OrWorkRecorder.DisplayTotalArea) {
                this.lblTotalArea.Text = this.appController.DisplayNumericValue(this.appController.OrWorkRecorder[index].TotalArea,
                AreaUnit.Ha, AreaUnit.Ac, 3);
            } else {
                data = this.appController.OrWorkRecorder[index].TotalDistance;
                if (this.appController.IsImperial) {
                    // Check if we should display in ft or miles
                    string unit;
                    // The converted feet value is kept only to pick the unit, and the label
                    // receives the unit string returned through the out parameter.
                    float feetTotal = UnitConverter.Convert(data, LengthUnit.Foot, out unit, numDigits: 2);
                    if (feetTotal > 1760) {  // more then 1/3 mile?
                        // display in miles
                        UnitConverter.Convert(data, LengthUnit.UsMile, out unit, 3);
                    }
                    // unit holds the out value of the last Convert call, so the miles call, when
                    // it runs, replaces the feet text.
                    this.lblTotalArea.Text = unit; // feet or mile label
                } else {
                    // Check if we should display the value in m or km
                    string unit;
                    data = UnitConverter.Convert(data, LengthUnit.Meter, out unit, numDigits: 2);    // in meters
                    // The threshold is tested against the value returned by the meter conversion.
                    if (data > 1000) { // more than 1000 meters?
                        UnitConverter.Convert(data, LengthUnit.Kilometer, out unit, 3);   // in kilometers
                    }
                    this.lblTotalArea.Text = unit; // meter or km label
                }
            }
            // efficiency
            data = this.appController.OrWorkRecorder[index].TotalTime.TotalSeconds > 0 ?
                (float)(100d * this.appController.OrWorkRecorder[index].TotalActiveTime.TotalSeconds / this.appController.OrWorkRecorder[index].TotalTime.TotalSeconds) : 0f;
            // Formatted with one decimal and a "%" sign. For example, 1800 s active out of 3600 s
            // total gives 50.
            this.lblEfficiency.Text = this.appController.DisplayNumericValue(data, "%", 1);
            // The timer ticks every 500 ms, so the flag flips twice a second. The pause icon is on
            // for one tick and off for the next, and only while the recorder is paused.
            this.flgBlinkOn = !this.flgBlinkOn;
            // set 'paused' icon visibility for this blink on/off
            this.pctPaused.Visible = this.flgBlinkOn && appController.OrWorkRecorder.Pauzed;
        }

        /// <summary>
        /// Callers pass tab numbers 1, 2 or 3. Any other value colors tab 1 but still stores index
        /// - 1.
        /// </summary>
        private void displayWorkReg(int index) {
            // Tabs are numbered 1 to 3, but the stored index is zero-based (0 to 2). panel2_Paint,
            // btnReset_Click and the recorder indexer all expect the zero-based value.
            this.selectedRecorderIndex = index - 1;
            // Writes the zero-based index to the controller's debug output, so tab 1 is logged as
            // 0.
            this.appController.OrDebug.Write(string.Format("UI - work recorder tab {0}", this.selectedRecorderIndex));

            // Reset the tab colors
            this.btnTAB1.BackColor = Color.FromName("DimGray");
            this.btnTAB2.BackColor = Color.FromName("DimGray");
            this.btnTAB3.BackColor = Color.FromName("DimGray");
            this.btnTAB1.ForeColor = Color.White;
            this.btnTAB2.ForeColor = Color.White;
            this.btnTAB3.ForeColor = Color.White;

            // The switch uses the one-based tab number, unlike panel2_Paint, which switches on the
            // stored zero-based index.
            switch (index) {
                case 2:  // working register 2 TAB
                    // The coverage icon appears only on tab 1, because only that tab's reset
                    // clears coverage.
                    this.pctCoverage.Visible = false;
                    this.btnTAB2.ForeColor = Color.Black;
                    this.btnTAB2.BackColor = Color.FromName("Moccasin");
                    break;
                case 3:  // working register 3 TAB
                    this.pctCoverage.Visible = false;
                    this.btnTAB3.ForeColor = Color.Black;
                    this.btnTAB3.BackColor = Color.FromName("Moccasin");
                    break;
                default: // working register 1 TAB
                    this.pctCoverage.Visible = true;
                    this.btnTAB1.ForeColor = Color.Black;
                    this.btnTAB1.BackColor = Color.FromName("Moccasin");
                    break;
            }
        }

        /// <summary>
        /// The height matches pnlWorkReg's 239 px, not the 274 px designed for the control. The
        /// width is read once from the controller's client area.
        /// </summary>
        private void setSize() {
            this.Height = this.pnlWorkReg.Height;
            this.Width = this.appController.ClientArea.Width;
        }

        /// <summary>
        /// Fills the captions from resource strings and adds a colon to each. Label54 follows
        /// DisplayTotalArea in the same way as the toggle handler.
        /// </summary>
        private void setLabelCulture() {
            this.Label55.Text = Controller.GetResourceString("lblTotalTime") + ":";
            this.label1.Text = Controller.GetResourceString("lblActiveTime") + ":";
            this.label2.Text = Controller.GetResourceString("lblInactiveTime") + ":";
            this.Label58.Text = Controller.GetResourceString("lblCapacity") + ":";
            this.label4.Text = Controller.GetResourceString("lblEfficiency") + ":";
            this.Label54.Text = this.appController.OrWorkRecorder.DisplayTotalArea ?
                  Controller.GetResourceString("lblArea") + ":" : Controller.GetResourceString("lblDistance") + ":";
        }

        /// <summary>
        /// Loads each image by resource name through the controller's static lookup. The toggle
        /// image uses the same DisplayTotalArea test as btnToggleDisplayMode_Click.
        /// </summary>
        private void setButtonImages() {
            this.btnTAB1.Image = Controller.GetResourceBitmap("0131.png");
            this.btnTAB2.Image = Controller.GetResourceBitmap("0132.png");
            this.btnTAB3.Image = Controller.GetResourceBitmap("0134.png");
            this.pctPaused.Image = Controller.GetResourceBitmap("0018.png");
            this.btnReset.Image = Controller.GetResourceBitmap("0068.png");
            this.pctCoverage.Image = Controller.GetResourceBitmap("0074.png");
            this.btnToggleDisplayMode.Image = this.appController.OrWorkRecorder.DisplayTotalArea ? 
                Controller.GetResourceBitmap("0066.png") : Controller.GetResourceBitmap("0067.png");
        }

        /// <summary>Clean up any resources being used.</summary>
        protected override void Dispose(bool disposing) {
            // components owns refreshTimer, so disposing it also stops the ticks that read the
            // recorders.
            if (disposing && (this.components != null)) {
                // Disposing the container stops the timer, so no tick reads the recorders after
                // disposal.
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree. pnlWorkReg holds the three tab buttons and panel2, and panel2
        /// holds the labels, the two icons and the reset and toggle buttons. panel2 sits at (15,
        /// 64) and the tabs span y 24 to 69, so each tab overlaps the panel's top by 5 px.
        /// panel2_Paint uses that 15 px offset. Layout is suspended while controls are added and
        /// resumed at the end.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.refreshTimer = new System.Windows.Forms.Timer(this.components);
            this.pnlWorkReg = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pctCoverage = new System.Windows.Forms.PictureBox();
            this.pctPaused = new System.Windows.Forms.PictureBox();
            this.Label58 = new System.Windows.Forms.Label();
            this.lblTotalTime = new System.Windows.Forms.Label();
            this.lblTotalActiveTime = new System.Windows.Forms.Label();
            this.lblCapacity = new System.Windows.Forms.Label();
            this.lblTotalInactiveTime = new System.Windows.Forms.Label();
            this.lblTotalArea = new System.Windows.Forms.Label();
            this.btnToggleDisplayMode = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.lblEfficiency = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.Label55 = new System.Windows.Forms.Label();
            this.Label54 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnTAB2 = new System.Windows.Forms.Button();
            this.btnTAB3 = new System.Windows.Forms.Button();
            this.btnTAB1 = new System.Windows.Forms.Button();
            this.pnlWorkReg.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctCoverage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctPaused)).BeginInit();
            this.SuspendLayout();
            // 
            // refreshTimer
            // 
            this.refreshTimer.Enabled = true;
            this.refreshTimer.Interval = 500;
            this.refreshTimer.Tick += new System.EventHandler(this.refreshTimer_Tick);
            // 
            // pnlWorkReg
            // 
            this.pnlWorkReg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlWorkReg.BackColor = System.Drawing.SystemColors.Control;
            this.pnlWorkReg.Controls.Add(this.panel2);
            this.pnlWorkReg.Controls.Add(this.btnTAB2);
            this.pnlWorkReg.Controls.Add(this.btnTAB3);
            this.pnlWorkReg.Controls.Add(this.btnTAB1);
            this.pnlWorkReg.Location = new System.Drawing.Point(0, 0);
            this.pnlWorkReg.Name = "pnlWorkReg";
            this.pnlWorkReg.Size = new System.Drawing.Size(600, 239);
            this.pnlWorkReg.TabIndex = 62;
            this.pnlWorkReg.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlWorkReg_Paint);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel2.Controls.Add(this.pctCoverage);
            this.panel2.Controls.Add(this.pctPaused);
            this.panel2.Controls.Add(this.Label58);
            this.panel2.Controls.Add(this.lblTotalTime);
            this.panel2.Controls.Add(this.lblTotalActiveTime);
            this.panel2.Controls.Add(this.lblCapacity);
            this.panel2.Controls.Add(this.lblTotalInactiveTime);
            this.panel2.Controls.Add(this.lblTotalArea);
            this.panel2.Controls.Add(this.btnToggleDisplayMode);
            this.panel2.Controls.Add(this.btnReset);
            this.panel2.Controls.Add(this.lblEfficiency);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.Label55);
            this.panel2.Controls.Add(this.Label54);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Location = new System.Drawing.Point(15, 64);
            this.panel2.Name = "panel2";
            this.panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.panel2.Size = new System.Drawing.Size(569, 155);
            this.panel2.TabIndex = 102;
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            // 
            // pctCoverage
            // 
            this.pctCoverage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pctCoverage.Location = new System.Drawing.Point(517, 58);
            this.pctCoverage.Name = "pctCoverage";
            this.pctCoverage.Size = new System.Drawing.Size(32, 32);
            this.pctCoverage.TabIndex = 63;
            this.pctCoverage.TabStop = false;
            // 
            // pctPaused
            // 
            this.pctPaused.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pctPaused.Location = new System.Drawing.Point(517, 17);
            this.pctPaused.Name = "pctPaused";
            this.pctPaused.Size = new System.Drawing.Size(32, 32);
            this.pctPaused.TabIndex = 62;
            this.pctPaused.TabStop = false;
            // 
            // Label58
            // 
            this.Label58.BackColor = System.Drawing.Color.Transparent;
            this.Label58.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label58.ForeColor = System.Drawing.Color.Black;
            this.Label58.Location = new System.Drawing.Point(236, 17);
            this.Label58.Name = "Label58";
            this.Label58.Size = new System.Drawing.Size(116, 36);
            this.Label58.TabIndex = 46;
            this.Label58.Text = "Capaciteit:";
            this.Label58.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTotalTime
            // 
            this.lblTotalTime.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalTime.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalTime.ForeColor = System.Drawing.Color.Black;
            this.lblTotalTime.Location = new System.Drawing.Point(134, 22);
            this.lblTotalTime.Name = "lblTotalTime";
            this.lblTotalTime.Size = new System.Drawing.Size(95, 24);
            this.lblTotalTime.TabIndex = 46;
            this.lblTotalTime.Text = "00:00:00";
            this.lblTotalTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTotalActiveTime
            // 
            this.lblTotalActiveTime.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalActiveTime.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalActiveTime.ForeColor = System.Drawing.Color.Black;
            this.lblTotalActiveTime.Location = new System.Drawing.Point(134, 63);
            this.lblTotalActiveTime.Name = "lblTotalActiveTime";
            this.lblTotalActiveTime.Size = new System.Drawing.Size(95, 24);
            this.lblTotalActiveTime.TabIndex = 46;
            this.lblTotalActiveTime.Text = "00:00:00";
            this.lblTotalActiveTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCapacity
            // 
            this.lblCapacity.BackColor = System.Drawing.Color.Transparent;
            this.lblCapacity.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCapacity.ForeColor = System.Drawing.Color.Black;
            this.lblCapacity.Location = new System.Drawing.Point(358, 23);
            this.lblCapacity.Name = "lblCapacity";
            this.lblCapacity.Size = new System.Drawing.Size(113, 24);
            this.lblCapacity.TabIndex = 46;
            this.lblCapacity.Text = "0,00 ha/u";
            this.lblCapacity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTotalInactiveTime
            // 
            this.lblTotalInactiveTime.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalInactiveTime.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalInactiveTime.ForeColor = System.Drawing.Color.Black;
            this.lblTotalInactiveTime.Location = new System.Drawing.Point(134, 104);
            this.lblTotalInactiveTime.Name = "lblTotalInactiveTime";
            this.lblTotalInactiveTime.Size = new System.Drawing.Size(95, 24);
            this.lblTotalInactiveTime.TabIndex = 46;
            this.lblTotalInactiveTime.Text = "00:00:00";
            this.lblTotalInactiveTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTotalArea
            // 
            this.lblTotalArea.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalArea.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalArea.ForeColor = System.Drawing.Color.Black;
            this.lblTotalArea.Location = new System.Drawing.Point(358, 64);
            this.lblTotalArea.Name = "lblTotalArea";
            this.lblTotalArea.Size = new System.Drawing.Size(113, 24);
            this.lblTotalArea.TabIndex = 46;
            this.lblTotalArea.Text = "0,000 ha";
            this.lblTotalArea.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnToggleDisplayMode
            // 
            this.btnToggleDisplayMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnToggleDisplayMode.BackColor = System.Drawing.Color.Maroon;
            this.btnToggleDisplayMode.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnToggleDisplayMode.ForeColor = System.Drawing.Color.White;
            this.btnToggleDisplayMode.Location = new System.Drawing.Point(455, 99);
            this.btnToggleDisplayMode.Name = "btnToggleDisplayMode";
            this.btnToggleDisplayMode.Size = new System.Drawing.Size(48, 48);
            this.btnToggleDisplayMode.TabIndex = 61;
            this.btnToggleDisplayMode.UseVisualStyleBackColor = false;
            this.btnToggleDisplayMode.Click += new System.EventHandler(this.btnToggleDisplayMode_Click);
            // 
            // btnReset
            // 
            this.btnReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReset.BackColor = System.Drawing.Color.Maroon;
            this.btnReset.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReset.ForeColor = System.Drawing.Color.White;
            this.btnReset.Location = new System.Drawing.Point(509, 99);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(48, 48);
            this.btnReset.TabIndex = 61;
            this.btnReset.UseVisualStyleBackColor = false;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // lblEfficiency
            // 
            this.lblEfficiency.BackColor = System.Drawing.Color.Transparent;
            this.lblEfficiency.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEfficiency.ForeColor = System.Drawing.Color.Black;
            this.lblEfficiency.Location = new System.Drawing.Point(358, 105);
            this.lblEfficiency.Name = "lblEfficiency";
            this.lblEfficiency.Size = new System.Drawing.Size(91, 24);
            this.lblEfficiency.TabIndex = 46;
            this.lblEfficiency.Text = "0,0 %";
            this.lblEfficiency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(236, 99);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(116, 36);
            this.label4.TabIndex = 46;
            this.label4.Text = "Efficientie:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label55
            // 
            this.Label55.BackColor = System.Drawing.Color.Transparent;
            this.Label55.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label55.ForeColor = System.Drawing.Color.Black;
            this.Label55.Location = new System.Drawing.Point(10, 17);
            this.Label55.Name = "Label55";
            this.Label55.Size = new System.Drawing.Size(118, 36);
            this.Label55.TabIndex = 46;
            this.Label55.Text = "Totale duur:";
            this.Label55.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label54
            // 
            this.Label54.BackColor = System.Drawing.Color.Transparent;
            this.Label54.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label54.ForeColor = System.Drawing.Color.Black;
            this.Label54.Location = new System.Drawing.Point(236, 58);
            this.Label54.Name = "Label54";
            this.Label54.Size = new System.Drawing.Size(116, 36);
            this.Label54.TabIndex = 46;
            this.Label54.Text = "Oppervlakte:";
            this.Label54.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(10, 58);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(118, 36);
            this.label1.TabIndex = 46;
            this.label1.Text = "Tijd actief:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(10, 99);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(118, 36);
            this.label2.TabIndex = 46;
            this.label2.Text = "Tijd inactief:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnTAB2
            // 
            this.btnTAB2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnTAB2.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTAB2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnTAB2.Location = new System.Drawing.Point(108, 24);
            this.btnTAB2.Name = "btnTAB2";
            this.btnTAB2.Size = new System.Drawing.Size(67, 45);
            this.btnTAB2.TabIndex = 101;
            this.btnTAB2.UseVisualStyleBackColor = false;
            this.btnTAB2.Click += new System.EventHandler(this.btnTAB2_Click);
            // 
            // btnTAB3
            // 
            this.btnTAB3.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnTAB3.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTAB3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnTAB3.Location = new System.Drawing.Point(190, 24);
            this.btnTAB3.Name = "btnTAB3";
            this.btnTAB3.Size = new System.Drawing.Size(67, 45);
            this.btnTAB3.TabIndex = 100;
            this.btnTAB3.UseVisualStyleBackColor = false;
            this.btnTAB3.Click += new System.EventHandler(this.btnTAB3_Click);
            // 
            // btnTAB1
            // 
            this.btnTAB1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnTAB1.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTAB1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnTAB1.Location = new System.Drawing.Point(26, 24);
            this.btnTAB1.Name = "btnTAB1";
            this.btnTAB1.Size = new System.Drawing.Size(67, 45);
            this.btnTAB1.TabIndex = 99;
            this.btnTAB1.UseVisualStyleBackColor = false;
            this.btnTAB1.Click += new System.EventHandler(this.btnTAB1_Click);
            // 
            // ucWorkReg
            // 
            this.Controls.Add(this.pnlWorkReg);
            this.Name = "ucWorkReg";
            this.Size = new System.Drawing.Size(600, 274);
            this.Load += new System.EventHandler(this.ucWorkReg_Load);
            this.pnlWorkReg.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctCoverage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctPaused)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
