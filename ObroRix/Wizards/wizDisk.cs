/*
 * Runs a paged setup dialog for disk steering. It works with one of two steering objects from the
 * controller's navigation: a CAN-based one, or a wheel-steering one with analog outputs, chosen by
 * a constructor flag. The Load handler sets two or three pages and opens page 1. The ActivePage
 * setter runs that page's Init method, which fills its controls and sets the shared refresh timer,
 * and each timer tick then calls the matching Update method. Page 1 toggles centring options, page
 * 2 shows the live sensor reading as rotated disks and captures left, centre and right calibration
 * points, and page 3 steps the minimum valve outputs. The Prev, Next and OK handlers call
 * ClosePage3 before leaving page 3.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using Mivatix.Common;
using Mivatix.Nav;
using Mivatix.Eldavo;
using Mivatix.Ibs;
using SteeringController = Mivatix.Eldavo.SteeringController;

namespace ObroRix.Wizards
{
    /// <summary>
    /// Build it only after the controller's navigation Aux1 holds a steering object of the type
    /// that matches the flag. The constructor casts it directly, so a mismatched type throws
    /// InvalidCastException.
    /// </summary>
    public class wizDisk : Form
    {
        /// <summary>
        /// Half the swing of the drawn bar in degrees. UpdatePage2 maps the full relative sensor
        /// range onto -30..+30.
        /// </summary>
        private const float MAX_ANGLE = 30.0f;

        /// <summary>
        /// Number of disks that pctDisk_Paint draws. The picture width is split into NUM_DISKS + 1
        /// equal steps, so each disk sits at a step boundary. Nothing in this class changes it.
        /// </summary>
        private byte NUM_DISKS = 2;
		/// <summary>
		/// Current page, counted from 1. It starts at 0, so the first ActivePage = 1 in the Load
		/// handler counts as a change and runs InitPage1.
		/// </summary>
		private int page;
		/// <summary>
		/// Page total used by ActivePage as its upper clamp. It is written only through NumPages.
		/// </summary>
		private int pageCount;
		/// <summary>
		/// Rotation of the disk bar in degrees, already truncated to a whole number. UpdatePage2
		/// writes it and pctDisk_Paint reads it.
		/// </summary>
		private float diskAngle;

		/// <summary>
		/// Right valve limits in hundredths of a percent, read from the controller in InitPage3.
		/// The step buttons change only the minimum, and ClosePage3 writes it back.
		/// </summary>
		private ushort minPwmRight, maxPwmRight, minPwmRightBackup;
		/// <summary>
		/// Left valve limits, in the same units and with the same life cycle as the right ones.
		/// </summary>
		private ushort minPwmLeft, maxPwmLeft, minPwmLeftBackup;
		
		/// <summary>
		/// Updated on every page 3 tick in CAN mode and true while the calibration status is
		/// Passed. When it is set, ClosePage3 asks the user and sends a calibration command instead
		/// of writing the parameters.
		/// </summary>
		private bool isWaitingForConfirmation;

		private readonly Pen myPen;
        private readonly WheelSteering ds;
		private readonly DiskCanSteering dsc;
		/// <summary>
		/// Fixed for the life of the form. It picks dsc or ds in every handler and decides whether
		/// page 3 exists.
		/// </summary>
		private readonly bool flgCanBasedSteering;
		private readonly Controller appController;
		#region Initialize Components
        
        /// <summary>
        /// Owns the refresh timer, so Dispose releases the timer along with the container.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlBackground;
        private System.Windows.Forms.Label lblTitle;
        internal System.Windows.Forms.Button btnOK;
        internal System.Windows.Forms.Button btnPrevPage;
        private System.Windows.Forms.Label lblPage;
        internal System.Windows.Forms.Button btnNextPage;
        internal System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel pnlPage2;
        private System.Windows.Forms.Panel pnlPage1;
        private PictureBox pctPage1;
        private Label lblPage1Title;
        private PictureBox pctPage2;
        private Label lblPage2Title;
        private CheckBox chkDiskManualReleaseCenter;
        private CheckBox chkDiskAutoCenter;
        internal Label label38;
        internal Label label17;
        /// <summary>
        /// One timer shared by all pages. Each Init method sets its interval and enabled state, and
        /// each tick refreshes only the page that is active.
        /// </summary>
        private Timer tmrRefresh;
        private CheckBox chkInvertSteering;
        internal Label lblInvertSteering;
        internal Label lblSensorVoltage;
        internal Button btnSteerRight;
        internal Button btnSteerLeft;
        private Label lblValueRight;
        private Label lblValueCenter;
        private Label lblValueLeft;
        internal Button btnValueRight;
        internal Button btnValueCenter;
        internal Button btnValueLeft;
        private PictureBox pctDisk;
        private Panel pnlPage3;
        private Label lblPage3Title;
        private Label lblRightOut;
        private Label lblLeftOut;
        private PictureBox pctPage3;
        private Label label2;
        private Label label6;
        private Label lblCalibrationStatus;
        private Label label1;
        private Label label4;
        internal Button btnRightDown;
        internal Button btnAutoCalibration;
        internal Button btnLeftDown;
        internal Button btnRightUp;
        internal Button btnLeftUp;
        
        #endregion

		public wizDisk(Controller controller, bool canBasedSteering)
        {
			// The controls must exist before SetColors and SetWindowSize touch them, so
			// InitializeComponent runs first.
			InitializeComponent();
			this.myPen = new Pen(Color.Gray, 2.0f);

			this.appController = controller;
			this.flgCanBasedSteering = canBasedSteering;

			// Exactly one of dsc and ds is set, depending on the flag. Every later use of either
			// one is guarded by the same flag.
			if (this.flgCanBasedSteering)
			{
				// A plain cast. If Aux1 is some other type, it throws here rather than on first
				// use.
				this.dsc = (DiskCanSteering) this.appController.OrNavigation.Aux1;
			}
			else
			{
				this.ds = (WheelSteering) this.appController.OrNavigation.Aux1;
			}

            this.SetColors();
			// Sizes the form from the screen it is on, before the Load handler fills the pages.
			this.SetWindowSize();
        }

    	/// <summary>
    	/// Setting it also updates the page browser. It must be set before ActivePage, because
    	/// ActivePage clamps against the stored count.
    	/// </summary>
    	private int NumPages
		{
			get { return this.pageCount; }
			set
			{
				// Stored first, so the label text below and later clamps use the new count.
				this.pageCount = value;
				// With one page or fewer, the page browser is hidden altogether.
				if (this.pageCount <= 1)
				{
					this.btnPrevPage.Visible = false;
					this.btnNextPage.Visible = false;
					this.lblPage.Visible = false;
				}
				else
				{
					// Culture is unimportant...
					this.lblPage.Text = string.Format("1 / {0}", this.pageCount);
				}
			}
		}

		/// <summary>
		/// Reading it returns the stored page. Setting it hides all panels, runs the new page's
		/// Init method and shows that page's panel.
		/// </summary>
		private int ActivePage
		{
			get { return this.page; }
			set
			{
				// Clamps to 1..pageCount, so the Prev and Next handlers can step past either end
				// without any check.
				if (value < 1) value = 1;
				// This upper bound is applied after the lower bound. So with a pageCount of 0, a
				// request for page 1 becomes 0, and no page is shown.
				if (value > this.pageCount) value = this.pageCount;

				// Setting the page it is already on does nothing, so the Init method is not rerun
				// and the timer is not reset.
				if (this.page != value)
				{
					this.page = value;
					// All three panels are hidden first, so only the panel shown below stays
					// visible, whichever page was active before.
					this.HidePanels();

					// A page number outside 1..3 runs no Init method and shows no panel, but the
					// page label is still updated.
					switch (this.page)
					{
						case 1:
							this.InitPage1();
							// Passing false keeps the page browser visible, subject to the page
							// count check inside ShowPanel.
							this.ShowPanel(this.pnlPage1, false);
							break;
						case 2:
							this.InitPage2();
							this.ShowPanel(this.pnlPage2, false);
							break;
						case 3:
							this.InitPage3();
							this.ShowPanel(this.pnlPage3, false);
							break;
					}

					// Culture is unimportant...
					this.lblPage.Text = string.Format("{0} / {1}", this.page, this.pageCount);
				}
			}
		}

        #region frmEvents

        /// <summary>
        /// Runs once, when the form first loads. Labels and images are loaded from resources before
        /// the first page is filled.
        /// </summary>
        private void wizDisk_Load(object sender, EventArgs e)
        {
            this.SetLabelCulture();
            this.SetButtonImages();

			// The third page, for the minimum valve outputs, exists only for CAN-based steering.
			this.NumPages = this.flgCanBasedSteering ? 3 : 2;
            // page is still 0 here, so this counts as a change and runs InitPage1, which also
            // configures the timer.
            this.ActivePage = 1;
            // Cancel stays hidden, so OK is the only exit button on screen.
            this.btnCancel.Visible = false;
        }

        /// <summary>
        /// The designer gives this button a DialogResult of OK, so a dialog opened with ShowDialog
        /// closes after this handler returns.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
			// OK on page 3 commits or confirms the minimums before the dialog closes. The other
			// pages have nothing pending to commit.
			if (this.ActivePage == 3)
			{
				this.ClosePage3();
			}
		}

		private void btnPrevPage_Click(object sender, EventArgs e)
        {
            // Leaving page 3 in either direction commits it first, so that page's valve outputs
            // are stopped before another page shows.
            if (this.ActivePage == 3)
            {
                this.ClosePage3();
            }

            // ActivePage clamps at 1, so Prev on page 1 leaves the value unchanged and reruns
            // nothing.
            this.ActivePage--;
        }

        private void btnNextPage_Click(object sender, EventArgs e)
        {
            if (this.ActivePage == 3)
            {
                this.ClosePage3();
            }

            // On page 3 the new value clamps back to 3, so no page reloads. ClosePage3 has still
            // run by then, so the minimums are sent anyway.
            this.ActivePage++;
        }
        #endregion

        #region Page 1

        /// <summary>
        /// Steering lasts as long as the button is held down. MouseDown starts a manual override
        /// with true for left, and MouseUp releases it. The right button differs only by passing
        /// false.
        /// </summary>
        private void btnSteerLeft_MouseDown(object sender, MouseEventArgs e)
        {
			if (this.flgCanBasedSteering)
			{
				this.dsc.ManualOverride(true);
			}
			else
			{
				this.ds.ManualOverride(true);
			}
        }

        /// <summary>
        /// In this form, ManualRelease is called only from the two MouseUp handlers. The override
        /// therefore stays on until the button is let go.
        /// </summary>
        private void btnSteerLeft_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.flgCanBasedSteering)
			{
				this.dsc.ManualRelease();	
			}
			else
			{
				this.ds.ManualRelease();
			}
        }

        private void btnSteerRight_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.flgCanBasedSteering)
			{
				this.dsc.ManualOverride(false);
			}
			else
			{
				this.ds.ManualOverride(false);
			}
        }

        private void btnSteerRight_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.flgCanBasedSteering)
			{
				this.dsc.ManualRelease();
			}
			else
			{
				this.ds.ManualRelease();
			}
        }

        private void btnValueLeft_Click(object sender, EventArgs e)
        {
            // A reading of exactly 0 is ignored, so a missing or zero sensor value never
            // overwrites a stored calibration point.
            float rvdt = this.flgCanBasedSteering ? this.dsc.SensorValue : this.ds.WheelController.RawSensorValue;
            
            if (rvdt != 0)
            {
                // CAN mode stores the point on dsc, while analog mode stores it in the wheel
                // controller's sensor configuration. UpdatePage2 reads the same fields back on the
                // next 100 ms tick, so the label under the button updates.
                if (this.flgCanBasedSteering)
                {
                    this.dsc.SensorLeft = rvdt;
                }
                else
                {
                    this.ds.WheelController.sensorCfg.Left = rvdt;
                }
            }
        }

        /// <summary>
        /// Same capture rule as the left button, for the centre point. A reading of exactly 0 is
        /// skipped.
        /// </summary>
        private void btnValueCenter_Click(object sender, EventArgs e)
        {
			float rvdt = this.flgCanBasedSteering ? this.dsc.SensorValue : this.ds.WheelController.RawSensorValue;

            if (rvdt != 0)
            {
                if (this.flgCanBasedSteering)
                {
                    this.dsc.SensorCenter = rvdt;
                }
                else
                {
                    this.ds.WheelController.sensorCfg.Center = rvdt;
                }
            }
        }

        /// <summary>
        /// Same capture rule as the left button, for the right point.
        /// </summary>
        private void btnValueRight_Click(object sender, EventArgs e)
        {
            float rvdt = this.flgCanBasedSteering ? this.dsc.SensorValue : this.ds.WheelController.RawSensorValue;

            if (rvdt != 0)
            {
                if (this.flgCanBasedSteering)
                {
                    this.dsc.SensorRight = rvdt;
                }
                else
                {
                    this.ds.WheelController.sensorCfg.Right = rvdt;
                }
            }
        }

        /// <summary>
        /// Toggles the stored setting, then copies it back to the checkbox. Afterwards the checkbox
        /// shows the configuration value rather than its own click state.
        /// </summary>
        private void chkInvertSteering_Click(object sender, EventArgs e)
        {
            bool state;
            if (this.flgCanBasedSteering)
            {
                state = this.dsc.InvertSteering;
                state = !state;
                this.dsc.InvertSteering = state;
            }
            else
            {
                this.ds.WheelController.manifoldCfg.Inverted = !this.ds.WheelController.manifoldCfg.Inverted;
                state = this.ds.WheelController.manifoldCfg.Inverted;
            }

            // Setting Checked fires CheckedChanged, which swaps the image. UpdatePage2 also
            // rewrites Checked from the same setting on every tick, so the box keeps following the
            // stored value.
            this.chkInvertSteering.Checked = state;
        }

        private void chkInvertSteering_CheckedChanged(object sender, EventArgs e)
        {
            // A checked box shows the resource image, and an unchecked box shows no image. The
            // bitmap is fetched again on each change.
            this.chkInvertSteering.Image = this.chkInvertSteering.Checked ? (Image)Controller.GetResourceBitmap("preferences.png") : null;
        }

        /// <summary>
        /// Same toggle-then-copy pattern as the invert checkbox, for the auto-centre option. In CAN
        /// mode, UpdatePage1 also copies the setting back every 500 ms.
        /// </summary>
        private void chkDiskAutoCenter_Click(object sender, EventArgs e)
        {
            bool state;
            if (this.flgCanBasedSteering)
            {
                state = this.dsc.HasAutoCenter;
                state = !state;
                this.dsc.HasAutoCenter = state;
            }
            else
            {
                this.ds.WheelController.manifoldCfg.HasAutoCenter = !this.ds.WheelController.manifoldCfg.HasAutoCenter;
                state = this.ds.WheelController.manifoldCfg.HasAutoCenter;
            }
            
            this.chkDiskAutoCenter.Checked = state;
        }

        private void chkDiskAutoCenter_CheckedChanged(object sender, EventArgs e)
        {
            this.chkDiskAutoCenter.Image = this.chkDiskAutoCenter.Checked ? (Image)Controller.GetResourceBitmap("preferences.png") : null;
        }

        /// <summary>
        /// Same toggle-then-copy pattern, for centring on manual release. CAN mode uses
        /// dsc.AutoCenterOnManualRelease, and analog mode uses the manifold configuration's
        /// HasManualReleaseCenter.
        /// </summary>
        private void chkDiskManualReleaseCenter_Click(object sender, EventArgs e)
        {
            bool state;
            if (this.flgCanBasedSteering)
            {
                state = this.dsc.AutoCenterOnManualRelease;
                state = !state;
                this.dsc.AutoCenterOnManualRelease = state;
            }
            else
            {
                this.ds.WheelController.manifoldCfg.HasManualReleaseCenter = !this.ds.WheelController.manifoldCfg.HasManualReleaseCenter;
                state = this.ds.WheelController.manifoldCfg.HasManualReleaseCenter;
            }

            this.chkDiskManualReleaseCenter.Checked = state;
        }

        private void chkDiskManualReleaseCenter_CheckedChanged(object sender, EventArgs e)
        {
            this.chkDiskManualReleaseCenter.Image = this.chkDiskManualReleaseCenter.Checked ? (Image)Controller.GetResourceBitmap("preferences.png") : null;
        }

        /// <summary>
        /// Draws NUM_DISKS disks spread evenly across the picture. Each has short grey marks at the
        /// top and bottom, and a black bar rotated by diskAngle. Since one Pen is reused for both,
        /// width, colour and caps are set again before each line.
        /// </summary>
        private void pctDisk_Paint(object sender, PaintEventArgs e)
        {
            // High-quality smoothing anti-aliases the rotated bar, whose edges are rarely on whole
            // pixels.
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;

            // Starts from the identity transform, so translations left over from an earlier paint
            // do not add up.
            e.Graphics.ResetTransform();
            float yCenter = pctDisk.Height / 2.0f;
            // The bar is shortened by 5 % of the height at each end. For a height of 81, r is 4.05
            // and yCenter is 40.5.
            float r = pctDisk.Height * 0.05f;
            // For example, with two disks and a width of 135, step is 45, so the disks sit at x =
            // 45 and 90.
            int step = pctDisk.Width / (NUM_DISKS + 1);
            for (int i = 1; i <= NUM_DISKS; i++)
            {
                // Horizontal centre of disk i. With a width of 135 and two disks, i = 2 gives x =
                // 90.
                int x = step * i;
                this.myPen.Width = 2.0f;
                this.myPen.Color = Color.Gray;
                // The origin moves to the disk centre, so the marks drawn at ±yCenter land on the
                // bottom and top edges. For a height of 81, the bottom mark runs from y 81 to
                // 76.95, and the top mark from 0 to 4.05.
                e.Graphics.TranslateTransform(x, yCenter);
                e.Graphics.DrawLine(this.myPen, 0, yCenter, 0, yCenter - r);
                e.Graphics.DrawLine(this.myPen, 0, -yCenter, 0, -yCenter + r);

                // The transform is reset before rotating, so the grey marks stay upright and only
                // the bar turns.
                e.Graphics.ResetTransform();

                e.Graphics.TranslateTransform(x, yCenter);
                // The rotation turns about the disk centre because the translation comes first. In
                // GDI+ screen coordinates a positive angle turns clockwise, so a positive
                // diskAngle leans the bar's top to the right.
                e.Graphics.RotateTransform(this.diskAngle);
                this.myPen.Width = 5.0f;
                this.myPen.Color = Color.Black;
                this.myPen.EndCap = LineCap.Triangle;
                this.myPen.StartCap = LineCap.Triangle;
                // The bar runs from yCenter - r down to r - yCenter. Its length is the height
                // minus 2r, which is 72.9 for a height of 81.
                e.Graphics.DrawLine(this.myPen, 0, yCenter - r, 0, r - yCenter);
                // Reset so that the next disk's translation starts from the origin again.
                e.Graphics.ResetTransform();
            }
        }

        private void btnLeftUp_Click(object sender, EventArgs e)
        {
            if (this.flgCanBasedSteering)
            {
                // Computed as an int, so the sum cannot wrap at the ushort limit before the check.
                int newVal = this.minPwmLeft + 100;
                // PWM values are in hundredths of a percent, so one step of 100 is 1 % and 50 * 20
                // = 1000 is 10 %. The minimum is never raised above the maximum minus 10 %. For
                // example, if maxPwmLeft is 8000 (80 %), minPwmLeft stops at 7000 (70 %).
                if (newVal > this.maxPwmLeft - 50 * 20)
                    return;
            
                // The cast stays in range, because newVal passed the check against the maximum
                // minus 1000.
                this.minPwmLeft = (ushort)newVal;
                // The new minimum is driven straight onto the left valve so the operator can see
                // its effect, while the right output stays at zero.
                this.SetOutputCommand(this.minPwmLeft, 0);
                this.lblLeftOut.Text = string.Format("{0:F0} %", this.minPwmLeft / 100.0f);
            }
            else
            {
                // In analog mode the configuration changes straight away. In CAN mode only the
                // form field changes until ClosePage3 sends it.
                float val = this.ds.WheelController.manifoldCfg.MinLeft + 0.1f;
                // In analog mode the minimum moves in steps of 0.1 V and always stays at least 2.0
                // V below the configured maximum.
                if (val > this.ds.WheelController.manifoldCfg.MaxLeft - 2.0f)
                    return;
            
                this.ds.WheelController.manifoldCfg.MinLeft = val;
                // Drives the new minimum onto the left side so its effect can be seen.
                // SetSteeringOutput takes the direction from which argument is positive.
                this.SetSteeringOutput(this.ds.WheelController.manifoldCfg.MinLeft, 0.0f);
                // Shown with one decimal, through the controller's display helper.
                this.lblLeftOut.Text = this.appController.DisplayNumericValue(val, "V", 1);
            }
        }

        private void btnLeftDown_Click(object sender, EventArgs e)
        {
            if (this.flgCanBasedSteering)
            {
                // This guard keeps the ushort from wrapping round below zero. Without it, 50 - 100
                // would become 65486.
                if (this.minPwmLeft < 100)
                    return;
            
                // Only the form field changes here. The controller parameter is written later, by
                // ClosePage3.
                this.minPwmLeft -= 100;
                this.SetOutputCommand(this.minPwmLeft, 0);
                this.lblLeftOut.Text = string.Format("{0:F0} %", this.minPwmLeft / 100.0f);
            }
            else
            {
                float val = this.ds.WheelController.manifoldCfg.MinLeft - 0.1f;
                // The voltage minimum is never stepped below 0 V.
                if (val < 0.0f)
                    return;
                
                // The analog minimum is stored immediately, with no backup copy to return to.
                this.ds.WheelController.manifoldCfg.MinLeft = val;
                this.SetSteeringOutput(this.ds.WheelController.manifoldCfg.MinLeft, 0.0f);
                this.lblLeftOut.Text = this.appController.DisplayNumericValue(val, "V", 1);
            }
        }

        private void btnRightUp_Click(object sender, EventArgs e)
        {
            if (this.flgCanBasedSteering)
            {
                // Also computed as an int, so the bound check runs before any narrowing.
                int newVal = this.minPwmRight + 100;
                // The minimum is never raised above the maximum minus 10 %, using the same units
                // as the left side.
                if (newVal > this.maxPwmRight - 50 * 20)
                    return;

                this.minPwmRight = (ushort)newVal;
                // Right valve only. The left PWM is 0, so the left valve is off while the right
                // minimum is adjusted.
                this.SetOutputCommand(0, this.minPwmRight);
                this.lblRightOut.Text = string.Format("{0:F0} %", this.minPwmRight / 100.0f);
            }
            else
            {
                // Same 0.1 V step, and the same 2.0 V gap below MaxRight, as the left side.
                float val = this.ds.WheelController.manifoldCfg.MinRight + 0.1f;
                if (val > this.ds.WheelController.manifoldCfg.MaxRight - 2.0f)
                    return;
            
                this.ds.WheelController.manifoldCfg.MinRight = val;
                this.SetSteeringOutput(0.0f, this.ds.WheelController.manifoldCfg.MinRight);
                this.lblRightOut.Text = this.appController.DisplayNumericValue(val, "V", 1);
            }
        }

        private void btnRightDown_Click(object sender, EventArgs e)
        {
            if (this.flgCanBasedSteering)
            {
                // This guard keeps the ushort from wrapping round below zero, the same as on the
                // left side.
                if (this.minPwmRight < 100)
                    return;
            
                // As on the left, only the field changes until ClosePage3 writes parameter 308.
                this.minPwmRight -= 100;
                this.SetOutputCommand(0, this.minPwmRight);

                // Culture is unimportant...
                this.lblRightOut.Text = string.Format("{0:F0} %", this.minPwmRight / 100.0f);
            }
            else
            {
                // The voltage is never stepped below 0 V, as on the left side.
                float val = this.ds.WheelController.manifoldCfg.MinRight - 0.1f;
                if (val < 0.0f)
                    return;

                this.ds.WheelController.manifoldCfg.MinRight = val;
                this.SetSteeringOutput(0.0f, this.ds.WheelController.manifoldCfg.MinRight);
                this.lblRightOut.Text = this.appController.DisplayNumericValue(val, "V", 1);
            }
        }

        #endregion
        #region Methods

        /// <summary>
        /// Each tick refreshes only the page on screen. A page that leaves the timer disabled gets
        /// no ticks.
        /// </summary>
        private void tmrRefresh_Tick(object sender, EventArgs e)
        {
            switch (this.ActivePage)
            {
                case 1:
                    {
                        this.UpdatePage1();
                        break;
                    }
                case 2:
                    {
                        this.UpdatePage2();
                        break;
                    }
                case 3:
                    {
                        this.UpdatePage3();
                        break;
                    }
            }
        }

        /// <summary>
        /// Runs on each switch to page 1. It fills the checkboxes before the timer state is set.
        /// </summary>
        private void InitPage1()
        {
            this.UpdatePage1();
            
            this.tmrRefresh.Interval = 500;
            // On page 1 the timer runs only in CAN mode, where the options can change outside this
            // form. In analog mode the page is filled once here.
            this.tmrRefresh.Enabled = this.flgCanBasedSteering;
        }

        private void InitPage2()
        {
            this.UpdatePage2();

            // 100 ms keeps the live sensor reading and the disk drawing responsive.
            this.tmrRefresh.Interval = 100;
            this.tmrRefresh.Enabled = true;
        }

        /// <summary>
        /// Runs on each switch to page 3. In CAN mode it re-reads all four limits, so a step that
        /// was not sent is lost when the page is reopened.
        /// </summary>
        private void InitPage3()
        {
			bool showAutoCalibration = false;

			if (this.flgCanBasedSteering)
            {
                // Reads the limits in hundredths of a percent. 307 and 308 are the left and right
                // minimums, and 309 and 310 the left and right maximums. The maximums are only
                // used as upper bounds for the step buttons.
                this.minPwmRight = (ushort)this.dsc.myINC.QueryParameter(this.dsc.myINC.mySTU, 308, typeof(ushort));
                this.maxPwmRight = (ushort)this.dsc.myINC.QueryParameter(this.dsc.myINC.mySTU, 310, typeof(ushort));
                this.minPwmLeft = (ushort)this.dsc.myINC.QueryParameter(this.dsc.myINC.mySTU, 307, typeof(ushort));
                this.maxPwmLeft = (ushort)this.dsc.myINC.QueryParameter(this.dsc.myINC.mySTU, 309, typeof(ushort));
            
                // These backups are taken only when page 3 opens. They are what
                // RestoreBackupValues returns to after a declined calibration.
                this.minPwmLeftBackup = minPwmLeft;
                this.minPwmRightBackup = minPwmRight;

                // Uses the same format as the step buttons, so a value of 1200 shows as 12 %.
                this.lblLeftOut.Text = string.Format("{0:F0} %", this.minPwmLeft / 100.0f);
                this.lblRightOut.Text = string.Format("{0:F0} %", this.minPwmRight / 100.0f);
            }
            else
            {
                // Analog mode shows the stored minimum voltages with one decimal. No backup is
                // taken, because changes go straight into the configuration.
                this.lblLeftOut.Text = this.appController.DisplayNumericValue(this.ds.WheelController.manifoldCfg.MinLeft, "V", 1);
                this.lblRightOut.Text = this.appController.DisplayNumericValue(this.ds.WheelController.manifoldCfg.MinRight, "V", 1);
            }
            
			this.label6.Visible = showAutoCalibration;
			this.btnAutoCalibration.Visible = showAutoCalibration;
			this.lblCalibrationStatus.Visible = showAutoCalibration;

			// 100 ms keeps the calibration status and the live minimums current.
			this.tmrRefresh.Interval = 100;
	        this.tmrRefresh.Enabled = true;
        }

        /// <summary>
        /// Copies the two centring settings into the checkboxes. Setting Checked fires
        /// CheckedChanged, so the images follow.
        /// </summary>
        private void UpdatePage1()
        {
            if (this.flgCanBasedSteering)
            {
                this.chkDiskAutoCenter.Checked = this.dsc.HasAutoCenter;
                this.chkDiskManualReleaseCenter.Checked = this.dsc.AutoCenterOnManualRelease;
            }
            else
            {
                this.chkDiskAutoCenter.Checked = this.ds.WheelController.manifoldCfg.HasAutoCenter;
                this.chkDiskManualReleaseCenter.Checked = this.ds.WheelController.manifoldCfg.HasManualReleaseCenter;
            }
        }

        private void UpdatePage2()
        {
            float wheelAngle;
            if (this.flgCanBasedSteering)
            {
                this.lblSensorVoltage.Text = this.appController.DisplayNumericValue(this.dsc.SensorValue, "V", 2);
                this.lblValueLeft.Text = this.appController.DisplayNumericValue(this.dsc.SensorLeft, "V", 2);
                this.lblValueCenter.Text = this.appController.DisplayNumericValue(this.dsc.SensorCenter, "V", 2);
                this.lblValueRight.Text = this.appController.DisplayNumericValue(this.dsc.SensorRight, "V", 2);
                this.chkInvertSteering.Checked = this.dsc.InvertSteering;

                // In CAN mode the angle comes from the steering unit's relative sensor value, not
                // from dsc itself.
                wheelAngle = this.dsc.myINC.mySTU.RelativeSensorValue;
            }
            else
            {
                this.lblSensorVoltage.Text = this.appController.DisplayNumericValue(this.ds.WheelController.RawSensorValue, "V", 2);
                this.lblValueLeft.Text = this.appController.DisplayNumericValue(this.ds.WheelController.sensorCfg.Left, "V", 2);
                this.lblValueCenter.Text = this.appController.DisplayNumericValue(this.ds.WheelController.sensorCfg.Center, "V", 2);
                this.lblValueRight.Text = this.appController.DisplayNumericValue(this.ds.WheelController.sensorCfg.Right, "V", 2);
                this.chkInvertSteering.Checked = this.ds.WheelController.manifoldCfg.Inverted;
                wheelAngle = this.ds.WheelController.RelativeSensorValue;
            }
            
			// Maps the relative sensor value from -100..100 onto -MAX_ANGLE..+MAX_ANGLE degrees,
			// then truncates it to whole degrees. For example, 50 gives -30 + 150 / 200 * 60 = 15,
			// and -100 gives -30. Values outside -100..100 are not clamped, so the drawn angle can
			// go beyond ±30.
			this.diskAngle = (int) (-MAX_ANGLE + (wheelAngle + 100.0f) / 200.0 * 2.0 * MAX_ANGLE);

			// Invalidate queues a repaint, so pctDisk_Paint draws the bar at the new angle.
			this.pctDisk.Invalidate();
        }

		/// <summary>
		/// Only CAN mode does anything here. In analog mode, page 3 stays as InitPage3 filled it.
		/// </summary>
		private void UpdatePage3()
		{
			if (this.flgCanBasedSteering)
			{
	            // The label shows the status enum's name as its text.
	            this.lblCalibrationStatus.Text = this.dsc.myINC.mySTU.msgCalibrationStatus.Status.ToString();
	            
				// Passed offers saving, Running offers aborting, and any other status offers
				// starting. The button text is upper-cased resource text.
				switch (this.dsc.myINC.mySTU.msgCalibrationStatus.Status)
				{
					case SteeringController.CalibrationStatus.Passed:
						this.btnAutoCalibration.Text = Controller.GetResourceString("lblSave").ToUpper();
						break;
					case SteeringController.CalibrationStatus.Running:
						this.btnAutoCalibration.Text = Controller.GetResourceString("lblAbort").ToUpper();
						break;
					default:
						this.btnAutoCalibration.Text = Controller.GetResourceString("lblStart").ToUpper();
						break;
				}

				bool calibrationRunning = this.dsc.myINC.mySTU.msgCalibrationStatus.Status
						== SteeringController.CalibrationStatus.Running;
				// A Passed status leaves this flag set, which makes the next ClosePage3 ask the
				// user instead of writing the parameters.
				this.isWaitingForConfirmation = this.dsc.myINC.mySTU.msgCalibrationStatus.Status
						== SteeringController.CalibrationStatus.Passed;
		        
				if (calibrationRunning)
				{
					// While calibration runs, the labels show the controller's live minimums in
					// whole percent. The side being tested is shown in red.
					this.lblLeftOut.Text = string.Format("{0} %", this.dsc.myINC.mySTU.msgCalibrationStatus.ValveLeftMin);
					this.lblRightOut.Text = string.Format("{0} %", this.dsc.myINC.mySTU.msgCalibrationStatus.ValveRightMin);
					// Set before the branch below, which then sets both colours again whenever one
					// side is reported active.
					this.lblRightOut.ForeColor = (this.dsc.myINC.mySTU.msgCalibrationStatus.ValveRightActive) ? Color.Red : Color.Black;
					
					if (this.dsc.myINC.mySTU.msgCalibrationStatus.ValveLeftActive)
					{
						// The calibration status reports the minimum in whole percent. Multiplying
						// by 100 turns it into the hundredths-of-a-percent units that are saved,
						// so 12 % becomes 1200.
						this.minPwmLeft = (ushort) (this.dsc.myINC.mySTU.msgCalibrationStatus.ValveLeftMin * 100);
						this.lblLeftOut.ForeColor = Color.Red;
						this.lblRightOut.ForeColor = Color.Black;
					}
					else if (this.dsc.myINC.mySTU.msgCalibrationStatus.ValveRightActive)
					{
						// Right-side copy, in the same hundredths-of-a-percent units as the left.
						this.minPwmRight = (ushort) (this.dsc.myINC.mySTU.msgCalibrationStatus.ValveRightMin * 100);
						this.lblLeftOut.ForeColor = Color.Black;
						this.lblRightOut.ForeColor = Color.Red;
					}
		        }
		        else 
		        {
					// Outside a run both labels go back to black. Their text keeps the last values
					// shown.
					this.lblLeftOut.ForeColor = Color.Black;
					this.lblRightOut.ForeColor = Color.Black;
		        }
				
				// While a calibration is running, the step buttons, page navigation and OK are
				// disabled. This keeps ClosePage3 from sending outputs or parameters at the same
				// time.
				this.SetWizardFormState(!calibrationRunning);
			}
        }

        /// <summary>
        /// Commits or ends page 3 in CAN mode. If the controller is waiting for confirmation, it
        /// sends an acknowledge or abort. Otherwise it stops the valve outputs and writes the two
        /// minimums into memory parameters.
        /// </summary>
        private void ClosePage3()
        {
			// In CAN mode the result depends on isWaitingForConfirmation, as set by the last page
			// 3 tick.
			if (this.flgCanBasedSteering)
			{
				// The user's Yes or No decides between ACKNOWLEDGE and ABORT. The same sequence id
				// is sent for both answers.
				if (this.isWaitingForConfirmation)
				{
					DialogResult answer = this.appController.ShowMessageBox("msgSaveCalibrationResults", null,
							MessageBoxButtons.YesNo, MessageBoxIcon.Question);
	    
					SteeringController.CalibrationCommandMessage msg = new SteeringController.CalibrationCommandMessage();
					msg.CalSequenceId = SteeringController.CalibrationSequenceId.MinimumValveOutput;
					// Yes stores the results. Any other answer sends Abort.
					msg.CommandId = (answer == DialogResult.Yes) ? SteeringController.CalibrationCommandId.Store
							: SteeringController.CalibrationCommandId.Abort;
					// Addressed with the steering unit's master and source addresses, then sent on
					// the controller's ISOBUS instance.
					IbsMessage ibsMsg = msg.ToIbsMessage(
							this.dsc.myINC.mySTU.MasterAddress, this.dsc.myINC.mySTU.SourceAddress);
					this.appController.OrIBS.myIsoBus.Send(ibsMsg);
    
					// On No, only this form's minimums revert to the values read when page 3
					// opened.
					if (answer == DialogResult.No)
					{
						this.RestoreBackupValues();
					}
				}
				else
				{
					// The valves are switched off before the parameters are written, so neither
					// side is left driven after the page is left.
					this.SetOutputCommand(0, 0);
			
					// Parameter 307 holds the left minimum and 308 the right minimum, matching the
					// reads in InitPage3.
					IbsMessage m = this.dsc.myINC.mySTU.SetParameterValue(307, IbsEcu.ParameterType.UINT16, this.minPwmLeft);
					// Each parameter goes out as its own message: left first, then right.
					this.appController.OrIBS.myIsoBus.Send(m);
					m = this.dsc.myINC.mySTU.SetParameterValue(308, IbsEcu.ParameterType.UINT16, this.minPwmRight);
					this.appController.OrIBS.myIsoBus.Send(m);
				}
			}
			else
			{
				// Analog mode only switches the outputs off. The step buttons have already saved
				// the minimums into the configuration.
				this.SetSteeringOutput(0.0f, 0.0f);
			}
        }

        /// <summary>
        /// Only valid in CAN mode, because it uses dsc. PWM1 drives the left valve and PWM3 the
        /// right.
        /// </summary>
        private void SetOutputCommand(ushort pwmLeft, ushort pwmRight)
        {
            // Send a PWM directly to the STU.
            SteeringController.OutputCommandMessageS0 cmd = new SteeringController.OutputCommandMessageS0();
            // Both PWM values use the same hundredths-of-a-percent units as the stored minimums.
            cmd.PWM1 = pwmLeft;
            cmd.PWM3 = pwmRight;
            // Out2 is on whenever either PWM is non-zero, so SetOutputCommand(0, 0) also clears
            // it.
            cmd.Out2 = (pwmLeft != 0) || (pwmRight != 0);

            // Built with the INC source address and the steering unit's address, and sent through
            // the INC's own Send.
            IbsMessage m = cmd.ToIbsMessage(this.dsc.myINC.SourceAddress, this.dsc.myINC.mySTU.SourceAddress);
            this.dsc.myINC.Send(m);
        }

        /// <summary>
        /// Only valid in analog mode, because it uses ds. The direction comes from which side is
        /// non-zero, and the Inverted flag flips it. One analog channel carries the magnitude.
        /// </summary>
        private void SetSteeringOutput(float outLeft, float outRight)
        {
            // A positive left value selects left. Zero or a negative left value selects right.
            bool left = (outLeft > 0);
            if (this.ds.WheelController.manifoldCfg.Inverted)
                left = !left;

            // Marks the wheel controller as steering before the outputs are written.
            this.ds.WheelController.IsSteering = true;

            // When both values are zero, outRight (0) is written, which turns the analog output
            // off.
            float outVal = (outLeft > 0) ? outLeft : outRight;
            // For example, (0.5, 0) with Inverted false writes left = true and 0.5 to the analog
            // channel. With Inverted true, the same call writes left = false.
            this.appController.OrDAC.DOut(this.ds.WheelController.leftRightChannel, left);
            this.appController.OrDAC.AOut(this.ds.WheelController.outputChannel, outVal);
        }

        /// <summary>
        /// Sets the form, title and background colours from the active theme. Any theme not listed
        /// gets the orange set, which matches the designer defaults.
        /// </summary>
        private void SetColors()
        {
            switch (this.appController.ActiveTheme)
            {
                case InterfaceTheme.Blue:
                    this.BackColor = Color.SteelBlue;
                    this.lblTitle.BackColor = Color.LightSteelBlue;
                    this.pnlBackground.BackColor = Color.WhiteSmoke;
                    break;
                case InterfaceTheme.Red:
                    this.BackColor = Color.Red;
                    this.lblTitle.BackColor = Color.MistyRose;
                    this.pnlBackground.BackColor = Color.SeaShell;
                    break;
                case InterfaceTheme.Green:
                    this.BackColor = Color.Green;
                    this.lblTitle.BackColor = Color.DarkSeaGreen;
                    this.pnlBackground.BackColor = Color.Honeydew;
                    break;
                default:
                    this.BackColor = Color.Orange;
                    this.lblTitle.BackColor = Color.Moccasin;
                    this.pnlBackground.BackColor = Color.SeaShell;
                    break;
            }
        }

        /// <summary>
        /// On screens wider than 1024 pixels, the form uses a fixed 1024x768 or 800x600 base.
        /// Otherwise it uses the screen size. In both cases 50 pixels are taken off each dimension.
        /// For example, a 800x600 screen gives a 750x550 form.
        /// </summary>
        private void SetWindowSize()
        {
            int w, h;
            // Bounds of the screen that holds this form, which is not necessarily the primary
            // screen.
            Rectangle scrBounds = Screen.GetBounds(this);
            if (scrBounds.Width > 1024)
            {
                // HighResDisplay chooses the 1024x768 base over 800x600. For example, a 1280-wide
                // screen with HighResDisplay false gives a 750x550 form.
                w = this.appController.HighResDisplay ? 1024 : 800;
                h = this.appController.HighResDisplay ? 768 : 600;
            }
            else
            {
                w = scrBounds.Width;
                h = scrBounds.Height;
            }

            this.Width = w - 50;
            this.Height = h - 50;
        }

        /// <summary>
        /// Only these texts come from resources. Every other label, including those on page 3,
        /// keeps its designer text.
        /// </summary>
        private void SetLabelCulture()
        {
            this.lblTitle.Text = Controller.GetResourceString("lblDiskSteeringSetup");
            this.lblPage1Title.Text = Controller.GetResourceString("lblOptions");
            this.lblPage2Title.Text = Controller.GetResourceString("lblSensorCalibration");

            this.btnValueLeft.Text = Controller.GetResourceString("lblLeft");
            this.btnValueCenter.Text = Controller.GetResourceString("lblMidPoint");
            this.btnValueRight.Text = Controller.GetResourceString("lblRight");

            this.lblInvertSteering.Text = Controller.GetResourceString("lblInvertSteering");
        }

        /// <summary>
        /// Runs once, from the Load handler. Both up buttons share one image name, and so do both
        /// down buttons.
        /// </summary>
        private void SetButtonImages()
        {
            this.btnOK.Image = Controller.GetResourceBitmap("pConfirm.png");
            this.btnCancel.Image = Controller.GetResourceBitmap("pCancel.png");
            this.btnPrevPage.Image = Controller.GetResourceBitmap("pBack.png");
            this.btnNextPage.Image = Controller.GetResourceBitmap("pNext.png");
            this.btnSteerLeft.Image = Controller.GetResourceBitmap("0049.png");
            this.btnSteerRight.Image = Controller.GetResourceBitmap("0050.png");

            this.btnLeftUp.Image = Controller.GetResourceBitmap("pUp.png");
            this.btnLeftDown.Image = Controller.GetResourceBitmap("pDown.png");
            this.btnRightUp.Image = Controller.GetResourceBitmap("pUp.png");
            this.btnRightDown.Image = Controller.GetResourceBitmap("pDown.png");

            this.pctPage1.Image = Controller.GetResourceBitmap("0631.png");
            this.pctPage2.Image = Controller.GetResourceBitmap("pSetting.png");
            this.pctPage3.Image = Controller.GetResourceBitmap("pSetting.png");
        }

		/// <summary>
		/// Turns the page 3 step buttons, the invert checkbox, page navigation and OK on or off
		/// together. Their back colour is maroon when enabled and dim grey when not.
		/// </summary>
		private void SetWizardFormState(bool enabled)
		{
			// Returns early when the buttons are already in the requested state. This method runs
			// on every 100 ms tick, and the early return avoids resetting properties on each one.
			if (this.btnLeftUp.Enabled == enabled)
			{
				return;
			}

			// btnLeftUp stands for all eight controls in the check above. They should be switched
			// only through this method, or the early return could skip a needed change.
			this.btnLeftUp.Enabled = enabled;
			this.btnLeftDown.Enabled = enabled;
			this.btnRightUp.Enabled = enabled;
			this.btnRightDown.Enabled = enabled;
			this.chkInvertSteering.Enabled = enabled;
			this.btnPrevPage.Enabled = enabled;
			this.btnNextPage.Enabled = enabled;
			this.btnOK.Enabled = enabled;

			this.btnLeftUp.BackColor = (enabled) ? Color.FromName("Maroon") : Color.FromName("DimGray");
			// Each button copies btnLeftUp's colour, so the colour is chosen only once.
			this.btnLeftDown.BackColor = this.btnLeftUp.BackColor;
			this.btnRightUp.BackColor = this.btnLeftUp.BackColor;
			this.btnRightDown.BackColor = this.btnLeftUp.BackColor;
			this.btnPrevPage.BackColor = this.btnLeftUp.BackColor;
			this.btnNextPage.BackColor = this.btnLeftUp.BackColor;
			this.btnOK.BackColor = this.btnLeftUp.BackColor;
		}

		/// <summary>
		/// Puts back the minimums read when page 3 opened and refreshes both labels to match.
		/// </summary>
		private void RestoreBackupValues()
		{
			// Only the form fields change here. Nothing is sent until ClosePage3 next runs in its
			// non-confirmation branch.
			this.minPwmLeft = this.minPwmLeftBackup;
			this.minPwmRight = this.minPwmRightBackup;

			this.lblLeftOut.Text = string.Format("{0:F0} %", this.minPwmLeft / 100.0f);
			this.lblRightOut.Text = string.Format("{0:F0} %", this.minPwmRight / 100.0f);
		}

		/// <summary>
		/// Called before each page change, so that only one page panel is visible at a time.
		/// </summary>
		private void HidePanels()
        {
            this.pnlPage1.Visible = false;
            this.pnlPage2.Visible = false;
            this.pnlPage3.Visible = false;
        }

        /// <summary>
        /// Moves the panel to the top left of pnlBackground and stretches it to fill it, replacing
        /// the small placeholder bounds set in InitializeComponent.
        /// </summary>
        private void ShowPanel(Control panel, bool hidePageBrowser)
        {
            panel.Left = 0;
            panel.Top = 0;
            panel.Width = this.pnlBackground.Width;
            panel.Height = this.pnlBackground.Height;

            panel.Visible = true;
            // The browser is shown only when there is more than one page and the caller allows it.
            this.btnNextPage.Visible = !hidePageBrowser && NumPages > 1;
            this.btnPrevPage.Visible = !hidePageBrowser && NumPages > 1;
            this.lblPage.Visible = !hidePageBrowser && NumPages > 1;
        }
        #endregion
        #region InitializeComponent

        /// <summary>
        /// components holds the refresh timer, so disposing it stops and frees the timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, sets its layout and wires the event handlers. The page panels
        /// start small and placed off to the side, and ShowPanel gives them their real bounds when
        /// a page is shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlBackground = new System.Windows.Forms.Panel();
            this.pnlPage3 = new System.Windows.Forms.Panel();
            this.lblPage3Title = new System.Windows.Forms.Label();
            this.lblRightOut = new System.Windows.Forms.Label();
            this.lblLeftOut = new System.Windows.Forms.Label();
            this.pctPage3 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblCalibrationStatus = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnRightDown = new System.Windows.Forms.Button();
            this.btnAutoCalibration = new System.Windows.Forms.Button();
            this.btnLeftDown = new System.Windows.Forms.Button();
            this.btnRightUp = new System.Windows.Forms.Button();
            this.btnLeftUp = new System.Windows.Forms.Button();
            this.pnlPage2 = new System.Windows.Forms.Panel();
            this.pctDisk = new System.Windows.Forms.PictureBox();
            this.lblValueRight = new System.Windows.Forms.Label();
            this.lblValueCenter = new System.Windows.Forms.Label();
            this.lblValueLeft = new System.Windows.Forms.Label();
            this.btnValueRight = new System.Windows.Forms.Button();
            this.btnValueCenter = new System.Windows.Forms.Button();
            this.btnValueLeft = new System.Windows.Forms.Button();
            this.lblSensorVoltage = new System.Windows.Forms.Label();
            this.btnSteerRight = new System.Windows.Forms.Button();
            this.btnSteerLeft = new System.Windows.Forms.Button();
            this.chkInvertSteering = new System.Windows.Forms.CheckBox();
            this.lblInvertSteering = new System.Windows.Forms.Label();
            this.pctPage2 = new System.Windows.Forms.PictureBox();
            this.lblPage2Title = new System.Windows.Forms.Label();
            this.pnlPage1 = new System.Windows.Forms.Panel();
            this.chkDiskManualReleaseCenter = new System.Windows.Forms.CheckBox();
            this.chkDiskAutoCenter = new System.Windows.Forms.CheckBox();
            this.label38 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.pctPage1 = new System.Windows.Forms.PictureBox();
            this.lblPage1Title = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnPrevPage = new System.Windows.Forms.Button();
            this.lblPage = new System.Windows.Forms.Label();
            this.btnNextPage = new System.Windows.Forms.Button();
            this.tmrRefresh = new System.Windows.Forms.Timer(this.components);
            this.pnlBackground.SuspendLayout();
            this.pnlPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctPage3)).BeginInit();
            this.pnlPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctDisk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctPage2)).BeginInit();
            this.pnlPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctPage1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBackground
            // 
            this.pnlBackground.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBackground.BackColor = System.Drawing.Color.SeaShell;
            this.pnlBackground.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBackground.Controls.Add(this.pnlPage3);
            this.pnlBackground.Controls.Add(this.pnlPage2);
            this.pnlBackground.Controls.Add(this.pnlPage1);
            this.pnlBackground.Location = new System.Drawing.Point(12, 64);
            this.pnlBackground.Name = "pnlBackground";
            this.pnlBackground.Size = new System.Drawing.Size(726, 420);
            this.pnlBackground.TabIndex = 0;
            // 
            // pnlPage3
            // 
            this.pnlPage3.Controls.Add(this.lblPage3Title);
            this.pnlPage3.Controls.Add(this.lblRightOut);
            this.pnlPage3.Controls.Add(this.lblLeftOut);
            this.pnlPage3.Controls.Add(this.pctPage3);
            this.pnlPage3.Controls.Add(this.label2);
            this.pnlPage3.Controls.Add(this.label6);
            this.pnlPage3.Controls.Add(this.lblCalibrationStatus);
            this.pnlPage3.Controls.Add(this.label1);
            this.pnlPage3.Controls.Add(this.label4);
            this.pnlPage3.Controls.Add(this.btnRightDown);
            this.pnlPage3.Controls.Add(this.btnAutoCalibration);
            this.pnlPage3.Controls.Add(this.btnLeftDown);
            this.pnlPage3.Controls.Add(this.btnRightUp);
            this.pnlPage3.Controls.Add(this.btnLeftUp);
            this.pnlPage3.Location = new System.Drawing.Point(201, 278);
            this.pnlPage3.Name = "pnlPage3";
            this.pnlPage3.Size = new System.Drawing.Size(101, 137);
            this.pnlPage3.TabIndex = 114;
            // 
            // lblPage3Title
            // 
            this.lblPage3Title.AutoEllipsis = true;
            this.lblPage3Title.Font = new System.Drawing.Font("Trebuchet MS", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPage3Title.Location = new System.Drawing.Point(50, 11);
            this.lblPage3Title.Name = "lblPage3Title";
            this.lblPage3Title.Size = new System.Drawing.Size(236, 32);
            this.lblPage3Title.TabIndex = 113;
            this.lblPage3Title.Text = "Hydraulics";
            this.lblPage3Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRightOut
            // 
            this.lblRightOut.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblRightOut.Font = new System.Drawing.Font("Trebuchet MS", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRightOut.Location = new System.Drawing.Point(96, 177);
            this.lblRightOut.Name = "lblRightOut";
            this.lblRightOut.Size = new System.Drawing.Size(74, 28);
            this.lblRightOut.TabIndex = 131;
            this.lblRightOut.Text = "0 %";
            this.lblRightOut.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLeftOut
            // 
            this.lblLeftOut.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblLeftOut.Font = new System.Drawing.Font("Trebuchet MS", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLeftOut.Location = new System.Drawing.Point(-72, 177);
            this.lblLeftOut.Name = "lblLeftOut";
            this.lblLeftOut.Size = new System.Drawing.Size(74, 28);
            this.lblLeftOut.TabIndex = 131;
            this.lblLeftOut.Text = "0 %";
            this.lblLeftOut.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pctPage3
            // 
            this.pctPage3.Location = new System.Drawing.Point(12, 11);
            this.pctPage3.Name = "pctPage3";
            this.pctPage3.Size = new System.Drawing.Size(32, 32);
            this.pctPage3.TabIndex = 114;
            this.pctPage3.TabStop = false;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label2.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(74, 95);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(119, 28);
            this.label2.TabIndex = 132;
            this.label2.Text = "Right";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label6.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(-275, 288);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(240, 28);
            this.label6.TabIndex = 132;
            this.label6.Text = "Automatic calibration:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label6.Visible = false;
            // 
            // lblCalibrationStatus
            // 
            this.lblCalibrationStatus.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblCalibrationStatus.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCalibrationStatus.Location = new System.Drawing.Point(125, 288);
            this.lblCalibrationStatus.Name = "lblCalibrationStatus";
            this.lblCalibrationStatus.Size = new System.Drawing.Size(202, 28);
            this.lblCalibrationStatus.TabIndex = 132;
            this.lblCalibrationStatus.Text = "Idle";
            this.lblCalibrationStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCalibrationStatus.Visible = false;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(-94, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(287, 28);
            this.label1.TabIndex = 132;
            this.label1.Text = "Minimum steering values:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label4.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(-94, 95);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(119, 28);
            this.label4.TabIndex = 132;
            this.label4.Text = "Left";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnRightDown
            // 
            this.btnRightDown.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnRightDown.BackColor = System.Drawing.Color.Maroon;
            this.btnRightDown.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRightDown.ForeColor = System.Drawing.Color.White;
            this.btnRightDown.Location = new System.Drawing.Point(96, 208);
            this.btnRightDown.Name = "btnRightDown";
            this.btnRightDown.Size = new System.Drawing.Size(74, 48);
            this.btnRightDown.TabIndex = 82;
            this.btnRightDown.UseVisualStyleBackColor = false;
            this.btnRightDown.Click += new System.EventHandler(this.btnRightDown_Click);
            // 
            // btnAutoCalibration
            // 
            this.btnAutoCalibration.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnAutoCalibration.AutoEllipsis = true;
            this.btnAutoCalibration.BackColor = System.Drawing.Color.Maroon;
            this.btnAutoCalibration.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAutoCalibration.ForeColor = System.Drawing.Color.White;
            this.btnAutoCalibration.Location = new System.Drawing.Point(-29, 283);
            this.btnAutoCalibration.Name = "btnAutoCalibration";
            this.btnAutoCalibration.Size = new System.Drawing.Size(148, 40);
            this.btnAutoCalibration.TabIndex = 82;
            this.btnAutoCalibration.Text = "START";
            this.btnAutoCalibration.UseVisualStyleBackColor = false;
            this.btnAutoCalibration.Visible = false;
            // 
            // btnLeftDown
            // 
            this.btnLeftDown.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnLeftDown.BackColor = System.Drawing.Color.Maroon;
            this.btnLeftDown.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLeftDown.ForeColor = System.Drawing.Color.White;
            this.btnLeftDown.Location = new System.Drawing.Point(-72, 208);
            this.btnLeftDown.Name = "btnLeftDown";
            this.btnLeftDown.Size = new System.Drawing.Size(74, 48);
            this.btnLeftDown.TabIndex = 82;
            this.btnLeftDown.UseVisualStyleBackColor = false;
            this.btnLeftDown.Click += new System.EventHandler(this.btnLeftDown_Click);
            // 
            // btnRightUp
            // 
            this.btnRightUp.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnRightUp.BackColor = System.Drawing.Color.Maroon;
            this.btnRightUp.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRightUp.ForeColor = System.Drawing.Color.White;
            this.btnRightUp.Location = new System.Drawing.Point(96, 126);
            this.btnRightUp.Name = "btnRightUp";
            this.btnRightUp.Size = new System.Drawing.Size(74, 48);
            this.btnRightUp.TabIndex = 82;
            this.btnRightUp.UseVisualStyleBackColor = false;
            this.btnRightUp.Click += new System.EventHandler(this.btnRightUp_Click);
            // 
            // btnLeftUp
            // 
            this.btnLeftUp.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnLeftUp.BackColor = System.Drawing.Color.Maroon;
            this.btnLeftUp.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLeftUp.ForeColor = System.Drawing.Color.White;
            this.btnLeftUp.Location = new System.Drawing.Point(-72, 126);
            this.btnLeftUp.Name = "btnLeftUp";
            this.btnLeftUp.Size = new System.Drawing.Size(74, 48);
            this.btnLeftUp.TabIndex = 82;
            this.btnLeftUp.UseVisualStyleBackColor = false;
            this.btnLeftUp.Click += new System.EventHandler(this.btnLeftUp_Click);
            // 
            // pnlPage2
            // 
            this.pnlPage2.Controls.Add(this.pctDisk);
            this.pnlPage2.Controls.Add(this.lblValueRight);
            this.pnlPage2.Controls.Add(this.lblValueCenter);
            this.pnlPage2.Controls.Add(this.lblValueLeft);
            this.pnlPage2.Controls.Add(this.btnValueRight);
            this.pnlPage2.Controls.Add(this.btnValueCenter);
            this.pnlPage2.Controls.Add(this.btnValueLeft);
            this.pnlPage2.Controls.Add(this.lblSensorVoltage);
            this.pnlPage2.Controls.Add(this.btnSteerRight);
            this.pnlPage2.Controls.Add(this.btnSteerLeft);
            this.pnlPage2.Controls.Add(this.chkInvertSteering);
            this.pnlPage2.Controls.Add(this.lblInvertSteering);
            this.pnlPage2.Controls.Add(this.pctPage2);
            this.pnlPage2.Controls.Add(this.lblPage2Title);
            this.pnlPage2.Location = new System.Drawing.Point(99, 278);
            this.pnlPage2.Name = "pnlPage2";
            this.pnlPage2.Size = new System.Drawing.Size(96, 137);
            this.pnlPage2.TabIndex = 112;
            // 
            // pctDisk
            // 
            this.pctDisk.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pctDisk.Location = new System.Drawing.Point(11, 191);
            this.pctDisk.Name = "pctDisk";
            this.pctDisk.Size = new System.Drawing.Size(135, 81);
            this.pctDisk.TabIndex = 133;
            this.pctDisk.TabStop = false;
            this.pctDisk.Paint += new System.Windows.Forms.PaintEventHandler(this.pctDisk_Paint);
            // 
            // lblValueRight
            // 
            this.lblValueRight.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblValueRight.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValueRight.Location = new System.Drawing.Point(224, 140);
            this.lblValueRight.Name = "lblValueRight";
            this.lblValueRight.Size = new System.Drawing.Size(89, 28);
            this.lblValueRight.TabIndex = 130;
            this.lblValueRight.Text = "0,00 V";
            this.lblValueRight.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblValueCenter
            // 
            this.lblValueCenter.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblValueCenter.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValueCenter.Location = new System.Drawing.Point(34, 140);
            this.lblValueCenter.Name = "lblValueCenter";
            this.lblValueCenter.Size = new System.Drawing.Size(89, 28);
            this.lblValueCenter.TabIndex = 131;
            this.lblValueCenter.Text = "0,00 V";
            this.lblValueCenter.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblValueLeft
            // 
            this.lblValueLeft.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblValueLeft.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValueLeft.Location = new System.Drawing.Point(-158, 140);
            this.lblValueLeft.Name = "lblValueLeft";
            this.lblValueLeft.Size = new System.Drawing.Size(89, 28);
            this.lblValueLeft.TabIndex = 132;
            this.lblValueLeft.Text = "0,00 V";
            this.lblValueLeft.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnValueRight
            // 
            this.btnValueRight.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnValueRight.BackColor = System.Drawing.Color.Maroon;
            this.btnValueRight.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnValueRight.ForeColor = System.Drawing.Color.White;
            this.btnValueRight.Location = new System.Drawing.Point(209, 89);
            this.btnValueRight.Name = "btnValueRight";
            this.btnValueRight.Size = new System.Drawing.Size(118, 48);
            this.btnValueRight.TabIndex = 128;
            this.btnValueRight.Text = "rechts";
            this.btnValueRight.UseVisualStyleBackColor = false;
            this.btnValueRight.Click += new System.EventHandler(this.btnValueRight_Click);
            // 
            // btnValueCenter
            // 
            this.btnValueCenter.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnValueCenter.BackColor = System.Drawing.Color.Maroon;
            this.btnValueCenter.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnValueCenter.ForeColor = System.Drawing.Color.White;
            this.btnValueCenter.Location = new System.Drawing.Point(19, 89);
            this.btnValueCenter.Name = "btnValueCenter";
            this.btnValueCenter.Size = new System.Drawing.Size(118, 48);
            this.btnValueCenter.TabIndex = 127;
            this.btnValueCenter.Text = "middelpunt";
            this.btnValueCenter.UseVisualStyleBackColor = false;
            this.btnValueCenter.Click += new System.EventHandler(this.btnValueCenter_Click);
            // 
            // btnValueLeft
            // 
            this.btnValueLeft.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnValueLeft.BackColor = System.Drawing.Color.Maroon;
            this.btnValueLeft.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnValueLeft.ForeColor = System.Drawing.Color.White;
            this.btnValueLeft.Location = new System.Drawing.Point(-173, 89);
            this.btnValueLeft.Name = "btnValueLeft";
            this.btnValueLeft.Size = new System.Drawing.Size(118, 48);
            this.btnValueLeft.TabIndex = 129;
            this.btnValueLeft.Text = "links";
            this.btnValueLeft.UseVisualStyleBackColor = false;
            this.btnValueLeft.Click += new System.EventHandler(this.btnValueLeft_Click);
            // 
            // lblSensorVoltage
            // 
            this.lblSensorVoltage.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblSensorVoltage.BackColor = System.Drawing.Color.Transparent;
            this.lblSensorVoltage.Font = new System.Drawing.Font("Trebuchet MS", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensorVoltage.ForeColor = System.Drawing.Color.Black;
            this.lblSensorVoltage.Location = new System.Drawing.Point(33, 292);
            this.lblSensorVoltage.Name = "lblSensorVoltage";
            this.lblSensorVoltage.Size = new System.Drawing.Size(90, 68);
            this.lblSensorVoltage.TabIndex = 126;
            this.lblSensorVoltage.Text = "0,00 V";
            this.lblSensorVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSteerRight
            // 
            this.btnSteerRight.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSteerRight.BackColor = System.Drawing.Color.Maroon;
            this.btnSteerRight.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSteerRight.ForeColor = System.Drawing.Color.White;
            this.btnSteerRight.Location = new System.Drawing.Point(144, 292);
            this.btnSteerRight.Name = "btnSteerRight";
            this.btnSteerRight.Size = new System.Drawing.Size(142, 68);
            this.btnSteerRight.TabIndex = 125;
            this.btnSteerRight.UseVisualStyleBackColor = false;
            this.btnSteerRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnSteerRight_MouseDown);
            this.btnSteerRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnSteerRight_MouseUp);
            // 
            // btnSteerLeft
            // 
            this.btnSteerLeft.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSteerLeft.BackColor = System.Drawing.Color.Maroon;
            this.btnSteerLeft.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSteerLeft.ForeColor = System.Drawing.Color.White;
            this.btnSteerLeft.Location = new System.Drawing.Point(-133, 292);
            this.btnSteerLeft.Name = "btnSteerLeft";
            this.btnSteerLeft.Size = new System.Drawing.Size(142, 68);
            this.btnSteerLeft.TabIndex = 124;
            this.btnSteerLeft.UseVisualStyleBackColor = false;
            this.btnSteerLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnSteerLeft_MouseDown);
            this.btnSteerLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnSteerLeft_MouseUp);
            // 
            // chkInvertSteering
            // 
            this.chkInvertSteering.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkInvertSteering.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkInvertSteering.BackColor = System.Drawing.Color.White;
            this.chkInvertSteering.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkInvertSteering.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold);
            this.chkInvertSteering.ForeColor = System.Drawing.Color.Black;
            this.chkInvertSteering.Location = new System.Drawing.Point(16, 92);
            this.chkInvertSteering.Name = "chkInvertSteering";
            this.chkInvertSteering.Size = new System.Drawing.Size(30, 30);
            this.chkInvertSteering.TabIndex = 123;
            this.chkInvertSteering.UseVisualStyleBackColor = false;
            this.chkInvertSteering.CheckedChanged += new System.EventHandler(this.chkInvertSteering_CheckedChanged);
            this.chkInvertSteering.Click += new System.EventHandler(this.chkInvertSteering_Click);
            // 
            // lblInvertSteering
            // 
            this.lblInvertSteering.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblInvertSteering.BackColor = System.Drawing.Color.Transparent;
            this.lblInvertSteering.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInvertSteering.ForeColor = System.Drawing.Color.Black;
            this.lblInvertSteering.Location = new System.Drawing.Point(50, 95);
            this.lblInvertSteering.Name = "lblInvertSteering";
            this.lblInvertSteering.Size = new System.Drawing.Size(261, 24);
            this.lblInvertSteering.TabIndex = 122;
            this.lblInvertSteering.Text = "Invert steering";
            // 
            // pctPage2
            // 
            this.pctPage2.Location = new System.Drawing.Point(12, 11);
            this.pctPage2.Name = "pctPage2";
            this.pctPage2.Size = new System.Drawing.Size(32, 32);
            this.pctPage2.TabIndex = 114;
            this.pctPage2.TabStop = false;
            // 
            // lblPage2Title
            // 
            this.lblPage2Title.AutoEllipsis = true;
            this.lblPage2Title.Font = new System.Drawing.Font("Trebuchet MS", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPage2Title.Location = new System.Drawing.Point(50, 11);
            this.lblPage2Title.Name = "lblPage2Title";
            this.lblPage2Title.Size = new System.Drawing.Size(236, 32);
            this.lblPage2Title.TabIndex = 113;
            this.lblPage2Title.Text = "Calibrate";
            this.lblPage2Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlPage1
            // 
            this.pnlPage1.Controls.Add(this.chkDiskManualReleaseCenter);
            this.pnlPage1.Controls.Add(this.chkDiskAutoCenter);
            this.pnlPage1.Controls.Add(this.label38);
            this.pnlPage1.Controls.Add(this.label17);
            this.pnlPage1.Controls.Add(this.pctPage1);
            this.pnlPage1.Controls.Add(this.lblPage1Title);
            this.pnlPage1.Location = new System.Drawing.Point(3, 278);
            this.pnlPage1.Name = "pnlPage1";
            this.pnlPage1.Size = new System.Drawing.Size(90, 137);
            this.pnlPage1.TabIndex = 112;
            // 
            // chkDiskManualReleaseCenter
            // 
            this.chkDiskManualReleaseCenter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkDiskManualReleaseCenter.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkDiskManualReleaseCenter.BackColor = System.Drawing.Color.White;
            this.chkDiskManualReleaseCenter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkDiskManualReleaseCenter.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold);
            this.chkDiskManualReleaseCenter.ForeColor = System.Drawing.Color.Black;
            this.chkDiskManualReleaseCenter.Location = new System.Drawing.Point(-322, 125);
            this.chkDiskManualReleaseCenter.Name = "chkDiskManualReleaseCenter";
            this.chkDiskManualReleaseCenter.Size = new System.Drawing.Size(30, 30);
            this.chkDiskManualReleaseCenter.TabIndex = 113;
            this.chkDiskManualReleaseCenter.UseVisualStyleBackColor = false;
            this.chkDiskManualReleaseCenter.CheckedChanged += new System.EventHandler(this.chkDiskManualReleaseCenter_CheckedChanged);
            this.chkDiskManualReleaseCenter.Click += new System.EventHandler(this.chkDiskManualReleaseCenter_Click);
            // 
            // chkDiskAutoCenter
            // 
            this.chkDiskAutoCenter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkDiskAutoCenter.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkDiskAutoCenter.BackColor = System.Drawing.Color.White;
            this.chkDiskAutoCenter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkDiskAutoCenter.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold);
            this.chkDiskAutoCenter.ForeColor = System.Drawing.Color.Black;
            this.chkDiskAutoCenter.Location = new System.Drawing.Point(-322, 76);
            this.chkDiskAutoCenter.Name = "chkDiskAutoCenter";
            this.chkDiskAutoCenter.Size = new System.Drawing.Size(30, 30);
            this.chkDiskAutoCenter.TabIndex = 114;
            this.chkDiskAutoCenter.UseVisualStyleBackColor = false;
            this.chkDiskAutoCenter.CheckedChanged += new System.EventHandler(this.chkDiskAutoCenter_CheckedChanged);
            this.chkDiskAutoCenter.Click += new System.EventHandler(this.chkDiskAutoCenter_Click);
            // 
            // label38
            // 
            this.label38.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label38.BackColor = System.Drawing.Color.Transparent;
            this.label38.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label38.ForeColor = System.Drawing.Color.Black;
            this.label38.Location = new System.Drawing.Point(-526, 128);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(200, 24);
            this.label38.TabIndex = 111;
            this.label38.Text = "Auto-Center (manual control):";
            this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label17
            // 
            this.label17.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.ForeColor = System.Drawing.Color.Black;
            this.label17.Location = new System.Drawing.Point(-476, 79);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(150, 24);
            this.label17.TabIndex = 112;
            this.label17.Text = "Auto-Center:";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pctPage1
            // 
            this.pctPage1.Location = new System.Drawing.Point(12, 11);
            this.pctPage1.Name = "pctPage1";
            this.pctPage1.Size = new System.Drawing.Size(32, 32);
            this.pctPage1.TabIndex = 110;
            this.pctPage1.TabStop = false;
            // 
            // lblPage1Title
            // 
            this.lblPage1Title.AutoEllipsis = true;
            this.lblPage1Title.Font = new System.Drawing.Font("Trebuchet MS", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPage1Title.Location = new System.Drawing.Point(50, 11);
            this.lblPage1Title.Name = "lblPage1Title";
            this.lblPage1Title.Size = new System.Drawing.Size(236, 32);
            this.lblPage1Title.TabIndex = 109;
            this.lblPage1Title.Text = "Options";
            this.lblPage1Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.AutoEllipsis = true;
            this.lblTitle.BackColor = System.Drawing.Color.Moccasin;
            this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.Black;
            this.lblTitle.Location = new System.Drawing.Point(12, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(726, 52);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "Title";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.BackColor = System.Drawing.Color.Maroon;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(12, 489);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(48, 48);
            this.btnCancel.TabIndex = 82;
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = System.Drawing.Color.Maroon;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(690, 490);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(48, 48);
            this.btnOK.TabIndex = 83;
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnPrevPage
            // 
            this.btnPrevPage.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnPrevPage.BackColor = System.Drawing.Color.Maroon;
            this.btnPrevPage.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrevPage.ForeColor = System.Drawing.Color.White;
            this.btnPrevPage.Location = new System.Drawing.Point(279, 490);
            this.btnPrevPage.Name = "btnPrevPage";
            this.btnPrevPage.Size = new System.Drawing.Size(48, 48);
            this.btnPrevPage.TabIndex = 82;
            this.btnPrevPage.UseVisualStyleBackColor = false;
            this.btnPrevPage.Click += new System.EventHandler(this.btnPrevPage_Click);
            // 
            // lblPage
            // 
            this.lblPage.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblPage.BackColor = System.Drawing.Color.Transparent;
            this.lblPage.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPage.ForeColor = System.Drawing.Color.Black;
            this.lblPage.Location = new System.Drawing.Point(333, 490);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new System.Drawing.Size(85, 48);
            this.lblPage.TabIndex = 1;
            this.lblPage.Text = "1 / 3";
            this.lblPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnNextPage
            // 
            this.btnNextPage.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnNextPage.BackColor = System.Drawing.Color.Maroon;
            this.btnNextPage.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNextPage.ForeColor = System.Drawing.Color.White;
            this.btnNextPage.Location = new System.Drawing.Point(424, 490);
            this.btnNextPage.Name = "btnNextPage";
            this.btnNextPage.Size = new System.Drawing.Size(48, 48);
            this.btnNextPage.TabIndex = 82;
            this.btnNextPage.UseVisualStyleBackColor = false;
            this.btnNextPage.Click += new System.EventHandler(this.btnNextPage_Click);
            // 
            // tmrRefresh
            // 
            this.tmrRefresh.Tick += new System.EventHandler(this.tmrRefresh_Tick);
            // 
            // wizDisk
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Orange;
            this.ClientSize = new System.Drawing.Size(750, 550);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.pnlBackground);
            this.Controls.Add(this.lblPage);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnNextPage);
            this.Controls.Add(this.btnPrevPage);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "wizDisk";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "wizTemplate";
            this.Load += new System.EventHandler(this.wizDisk_Load);
            this.pnlBackground.ResumeLayout(false);
            this.pnlPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctPage3)).EndInit();
            this.pnlPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctDisk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctPage2)).EndInit();
            this.pnlPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctPage1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
