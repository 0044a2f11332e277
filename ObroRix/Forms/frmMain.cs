/*
 * Runs the main window: an OpenGL map view framed by two columns of six softkeys, an info bar
 * across the top, and pages (user controls) docked to the bottom edge. ChangeAppSts is the only
 * place CurrentAppSts changes. It disposes the page of the old state and shows the page of the new
 * one, then calls InvalidateButtons. InvalidateButtons asks each softkey's OnAppStatusChange
 * handler for a caption and image, then sets key statuses through activateSoftkeys. Softkey
 * MouseDown and MouseUp handlers read CurrentAppSts to decide what a press does: usually another
 * ChangeAppSts, or a call into the controller's navigation, section control or OpenGL objects. The
 * Set*EventHandlers methods subscribe handlers to controller events (GPS, INS, steering, section
 * controller); these refresh softkeys, beep or show message boxes, and DoOnUIThread moves work
 * onto the UI thread once Initialized is set. The map renders from the idle loop on Windows or
 * from a 50 ms timer elsewhere.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using OpenTK.Graphics;
using Mivatix.Common;
using Mivatix.Das;
using Mivatix.Dbg;
using Mivatix.Gps;
using Mivatix.Ibs;
using Mivatix.Lfi;
using Mivatix.Lic;
using Mivatix.Nav;
using Mivatix.Scm;
using ObroRix.UserControls;
using ObroRix.Components;
using Mivatix.Can;
using Timer = System.Windows.Forms.Timer;

namespace ObroRix.Forms
{
	/// <summary>
	/// Main form
	/// </summary>
	public class frmMain : Form
	{
		#region class,enum,delegate

		/// <summary>
		/// Different application states
		/// </summary>
		public enum AppSts
		{
			/// <summary>
			/// The high byte of each value names a screen group (0x100 main, 0x200 field, 0x300
			/// info, 0x400 registration, 0x500 config, 0x600 extra, 0x800 CAN) and the low bits a
			/// page inside it. The code finds the group with &amp; 0xFF00 or &gt;&gt; 8, so a new
			/// page must keep its group's high byte. For example, REG_TASK (0x403) &amp; 0xFF00
			/// gives REG, and 0x403 &gt;&gt; 8 gives 0x04.
			/// </summary>
			CLEAR = 0x0000,
			/// <summary>
			/// CLEAR and CLEAR_BUTTONS both mask to CLEAR; ChangeAppSts shows no page for them and
			/// L1 is left blank.
			/// </summary>
			CLEAR_BUTTONS = 0x0001,
			/// <summary>
			/// Plain MAIN is turned into MAIN2D or MAIN3D by ChangeAppSts according to the current
			/// TopView, so CurrentAppSts holds one of those two instead.
			/// </summary>
			MAIN = 0x100,
			MAIN3D = 0x110,
			MAIN2D = 0x120,
			FIELD = 0x200,
			FIELD_LOAD = 0x202,
			FIELD_CREATE = 0x210,
			FIELD_CREATE_SCU = 0x212,
			FIELD_CREATE_KML = 0x213,
			OPERATION_CREATE = 0x214,
			OPERATION_LOAD = 0x217,
			OPERATION_EDIT = 0x218,
			OPERATION_LOADFAST = 0x219,
			/// <summary>
			/// FIELD_EDIT is the only member whose value shifted right by 4 gives 0x22, which is
			/// what pctL3_OnAppStatusChange tests for its edit caption.
			/// </summary>
			FIELD_EDIT = 0x221,
			INFO = 0x300,
			INFO_GPS = 0x301,
			INFO_FIELD = 0x302,
			INFO_VERSION = 0x303,
			INFO_MAP = 0x304,
			INFO_WORKLOG = 0x305,
			INFO_ERROR = 0x306,
			INFO_DIAGNOSTICS = 0x308,
			INFO_WEB = 0x309,
			INFO_LICENSE = 0x30A,
			INFO_INS = 0x30B,
			/// <summary>
			/// INFO_CAN (0x310) sits outside the 0x30x run but still masks to INFO, so every INFO
			/// group check covers it.
			/// </summary>
			INFO_CAN = 0x310,
            INFO_OUTDOOR = 0x30C,
			REG = 0x400,
			REG_POI = 0x401,
			REG_LINE = 0x402,
			REG_AREA = 0x405,
			REG_TASK = 0x403,
			REG_BROWSETASK = 0x406,
			REG_HEIGHT = 0x407,
			CONFIG = 0x500,
			CONFIG_SCREEN = 0x501,
			CONFIG_GPS = 0x502,
			CONFIG_TUNE = 0x503,
			CONFIG_ANTENNA = 0x504,
			CONFIG_MODEM = 0x506,
			CONFIG_TUNE_AUX = 0x507,
			CONFIG_VRA = 0x508,
			CONFIG_SECTION_CTRL = 0x509,
			CONFIG_LFI_CTRL = 0x50A,
			EXTRA = 0x600,
			EXTRA_EVENTMARKER = 0x601,
			EXTRA_EVENTMARKER2 = 0x602,
			EXTRA_RASTER = 0x603,
			EXTRA_DRAINAGE = 0x604,
			/// <summary>
			/// The CAN group has no page in ChangeAppSts; only the L3 caption and activateSoftkeys
			/// react to it.
			/// </summary>
			CAN = 0x800,
			CAN_NAV_CTRL = 0x801
		}

		/// <summary>
		/// Lets onGpsConnectionLost pass itself to Control.Invoke, which needs a delegate whose
		/// signature matches the parameterless handler.
		/// </summary>
		private delegate void ShowMessageDelegate();

		#endregion

		#region Constants

		/// <summary>
		/// Used in three roles: the 100-pixel softkey size of the 800-wide and small windowed
		/// layouts, the map height at or below which onUserControlSizeChanged hides the map, and
		/// the 100 ms pause between zoom steps in Zoom.
		/// </summary>
		private const int MINIMUM_OPENGL_HEIGHT = 100;

		#endregion
		
		#region Variables

		/// <summary>
		/// Map view. It is created in the constructor rather than by the designer, with a 16-bit
		/// colour mode and no depth, stencil or multisample buffers, and initForm sizes it to the
		/// client area.
		/// </summary>
		private readonly GLControl glControl1;
		/// <summary>
		/// Shared application controller; settings, devices, navigation, OpenGL and the page
		/// constructors are all reached through it.
		/// </summary>
		private readonly Controller _controller;

		/// <summary>
		/// Colours of the current day or night scheme. SetDayNightMode sets them, and
		/// setPanelContrast reuses them for nested panels.
		/// </summary>
		private Color backColor;
		private Color foreColor;

		/// <summary>
		/// Time of the last quality-loss beep. Because it starts at construction time, no beep can
		/// sound within the first 10 seconds.
		/// </summary>
		private DateTime prevQualityLossAlarm = DateTime.Now;
		/// <summary>
		/// Started in glControl1_Load; ComputeTimeSlice reads it and restarts it to measure the
		/// milliseconds between calls.
		/// </summary>
		private readonly Stopwatch sw = new Stopwatch();

		/// <summary>
		/// Set while the exit softkey is held on a main screen. The GPS, INS and emergency-stop
		/// handlers return early while it is true, so no dialog opens during the hold that leads to
		/// shutdown.
		/// </summary>
		private bool isShuttingDown;
		/// <summary>
		/// True after a Shift+L6 press has hidden the map; disposeUserControl and
		/// onUserControlSizeChanged then leave the map hidden.
		/// </summary>
		private bool flgHideGLControl;
		/// <summary>
		/// Set by pctR3_OnAppStatusChange and pctR4_OnAppStatusChange when the key carries a
		/// manual-steering caption. The matching MouseDown and MouseUp handlers call ManualOverride
		/// and ManualRelease only while the flag is true.
		/// </summary>
		private bool manualRightButton;
		private bool manualLeftButton;
		/// <summary>
		/// True while R4 shows the field-boundary record key. activateSoftkeys then keeps R4's
		/// status, and pctR4_MouseUp toggles boundary recording instead of manual steering.
		/// </summary>
		private bool hasSelvodexBoundaryRecordSoftkey = false;

		/// <summary>
		/// Created in frmMain_Load; fires a single time, 5 s after load, to attempt restoring the
		/// last operation.
		/// </summary>
		private Timer tmrRestoreField;
		/// <summary>
		/// Created in frmMain_Load with a 2 s interval. It is started on the exit-key press and
		/// stopped on release, so its tick only comes when the key is held for the full 2 s.
		/// </summary>
		private Timer tmrShutdown;
		private Size softKeySize;
		/// <summary>
		/// Last main-antenna solution seen by onGpsModeChanged; each new solution is compared with
		/// it to detect an accuracy drop.
		/// </summary>
		private SolutionType prevGpsMode;

		/// <summary>
		/// Mouse points on the map. p2 keeps the press position and p1 the latest drag position, so
		/// their distance tells glControl1_Click whether the press was a pan.
		/// </summary>
		private Point p1, p2;
		/// <summary>
		/// True between MouseDown and MouseUp on the map; MouseMove pans only while it is set.
		/// </summary>
		private bool mouseDwn;
		/// <summary>
		/// Angle advanced by Animate.
		/// </summary>
		private float rotation;
		/// <summary>
		/// Render timer used instead of Application.Idle on non-Windows platforms; glControl1_Load
		/// sets its interval to 50 ms.
		/// </summary>
		private readonly Timer glRenderTimer = new Timer();
		/// <summary>
		/// Counters for Accumulate: calls and milliseconds counted within the current second.
		/// </summary>
		private int idleCounter;
		private double accumulator = 0;
		/// <summary>
		/// True while glRenderTimer_Tick is inside Render.
		/// </summary>
		private bool flgRenderScene;
		/// <summary>
		/// Written by the R1 and R2 MouseDown and MouseUp handlers on the UI thread and read by the
		/// Zoom thread, which keeps stepping while either is true.
		/// </summary>
		private bool zoomIn;
		private bool zoomOut;

		/// <summary>
		/// Top bar spanning the gap between the two softkey columns; internal, so other classes of
		/// the assembly can reach it.
		/// </summary>
		internal ucInfoBar ucInfoBar1;
		/// <summary>
		/// Softkeys: the L column on the left edge and the R column on the right, numbered 1 to 6
		/// from top to bottom as initForm places them.
		/// </summary>
		private Softkey pctL1;
		private Softkey pctL2;
		private Softkey pctL3;
		private Softkey pctL4;
		private Softkey pctL5;
		private Softkey pctL6;
		private Softkey pctR1;
		private Softkey pctR2;
		private Softkey pctR3;
		private Softkey pctR4;
		private Softkey pctR5;
		private Softkey pctR6;

		/// <summary>
		/// Designer component container, disposed in Dispose.
		/// </summary>
		private IContainer components = null;

		#endregion

		#region Constructor

		public frmMain(Controller controller)
		{
			_controller = controller;
			InitializeComponent();
			
			// The GL control is built here, outside the designer. Its Load handler sets up OpenGL
			// and starts the render loop; the other handlers cover painting, resizing, panning and
			// click toggles.
			glControl1 = new GLControl(new GraphicsMode(16, 0, 0, 0));
            // With VSync off, SwapBuffers does not wait for the display refresh; the 10 ms sleep
            // in Application_Idle and the 50 ms timer set the pace instead.
            glControl1.VSync = false;
		    glControl1.Load += glControl1_Load;
			glControl1.Paint += glControl1_Paint;
			glControl1.Click += glControl1_Click;
			glControl1.MouseMove += glControl1_MouseMove;
			glControl1.MouseDown += glControl1_MouseDown;
			glControl1.Resize += glControl1_Resize;
			glControl1.MouseUp += glControl1_MouseUp;
			// Added after the designer controls; initForm later places it below the info bar
			// between the softkey columns.
			Controls.Add(glControl1);
			
			// Relies on InitializeComponent above having created ucInfoBar1; the designer leaves
			// its Controller null.
			ucInfoBar1.Controller = _controller;
		}
		
		#endregion

		#region Form Methods

		/// <summary>
		/// Initialize the form
		/// </summary>
		private void initForm()
		{
			// Runs from frmMain_Load once ActiveScreenType is known. IsTerminal defaults to true,
			// and only the OTHER layout clears it.
			_controller.IsTerminal = true;
			softKeySize = new Size(MINIMUM_OPENGL_HEIGHT, MINIMUM_OPENGL_HEIGHT);

			// Screens exactly 800 or 1024 pixels wide get a borderless window at the origin that
			// fills the screen. Any other width gets a sizable window whose size depends on
			// whether Shift is held.
			switch (_controller.ActiveScreenType)
			{
                case ScreenType.RES800:
                    FormBorderStyle = FormBorderStyle.None;
					Size = new Size(800, 600);
					Location = new Point(0, 0);
					softKeySize = new Size(MINIMUM_OPENGL_HEIGHT, MINIMUM_OPENGL_HEIGHT);
					break;
                case ScreenType.RES1024:
                    FormBorderStyle = FormBorderStyle.None;
					Size = new Size(1024, 768);
					Location = new Point(0, 0);
					softKeySize = new Size(128, 128);
					break;
				case ScreenType.OTHER:
					_controller.IsTerminal = false;
					FormBorderStyle = FormBorderStyle.Sizable;

                    // Holding Shift while the form loads picks the small 816x640 window with
                    // 100-pixel keys; otherwise the 1040x808 window with 128-pixel keys is used,
                    // and HighResDisplay records the choice.
                    if (Control.ModifierKeys == Keys.Shift)
                    {
                        _controller.HighResDisplay = false;
                        Size = new Size(816, 640);
                        softKeySize = new Size(MINIMUM_OPENGL_HEIGHT, MINIMUM_OPENGL_HEIGHT);
                    }
                    else
                    {
                        _controller.HighResDisplay = true;
                        Size = new Size(1040, 808);
                        softKeySize = new Size(128, 128);
                    }
				    break;
			}

			// In a window the usable area is the window size less 16 pixels of width and 40 of
			// height. So 1040x808 yields 1024x768, and 816x640 yields 800x600: the same areas as
			// the full-screen layouts.
			_controller.ScreenArea = (_controller.ActiveScreenType == ScreenType.OTHER) ? 
                new Size(this.Width - 16, this.Height - 40) : new Size(this.Width, this.Height);

            // On terminals the mouse cursor is hidden unless the active system settings enable it.
            if (_controller.IsTerminal && !_controller.OrSettings.ActiveSystem.Cursor)
                Cursor.Hide();

            // Additional infobar settings
            ucInfoBar1.Top = 0;
            // The info bar sits between the columns: with 128-pixel keys on a 1024 area it starts
            // at x 128 and is 1024 - 2 x 128 = 768 pixels wide.
            ucInfoBar1.Left = softKeySize.Width;
            ucInfoBar1.Width = _controller.ScreenArea.Width - (2 * softKeySize.Width);

			// Define the size of the client area
			_controller.ClientArea = new Size(ucInfoBar1.Width, _controller.ScreenArea.Height - ucInfoBar1.Height);
			
			// Additional softkey settings
			pctL1.Left = 0;
			// Each left key is placed directly below the previous one. Six 100-pixel keys fill 600
			// pixels and six 128-pixel keys fill 768, which is the full screen-area height in both
			// layouts.
			pctL1.Top = 0;
            pctL1.Size = softKeySize;
			pctL1.Theme = _controller.ActiveTheme;
			
			pctL2.Left = 0;
			pctL2.Top = pctL1.Top + pctL1.Height;
            pctL2.Size = softKeySize;
            pctL2.Theme = _controller.ActiveTheme;
			
			pctL3.Left = 0;
			pctL3.Top = pctL2.Top + pctL2.Height;
            pctL3.Size = softKeySize;
            pctL3.Theme = _controller.ActiveTheme;
			
			pctL4.Left = 0;
			pctL4.Top = pctL3.Top + pctL3.Height;
            pctL4.Size = softKeySize;
            pctL4.Theme = _controller.ActiveTheme;
			
			pctL5.Left = 0;
			pctL5.Top = pctL4.Top + pctL4.Height;
            pctL5.Size = softKeySize;
            pctL5.Theme = _controller.ActiveTheme;
			
			pctL6.Left = 0;
			pctL6.Top = pctL5.Top + pctL5.Height;
            pctL6.Size = softKeySize;
            pctL6.Theme = _controller.ActiveTheme;
			
			// The right column starts one key width short of the area's right edge, e.g. 800 - 100
			// = 700, the same x the designer uses.
			pctR1.Left = _controller.ScreenArea.Width - softKeySize.Width;
			pctR1.Top = 0;
            pctR1.Size = softKeySize;
            pctR1.Theme = _controller.ActiveTheme;
			
			pctR2.Left = pctR1.Left;
			pctR2.Top = pctR1.Top + pctR1.Height;
            pctR2.Size = softKeySize;
            pctR2.Theme = _controller.ActiveTheme;
			
			pctR3.Left = pctR2.Left;
			pctR3.Top = pctR2.Top + pctR2.Height;
            pctR3.Size = softKeySize;
            pctR3.Theme = _controller.ActiveTheme;
			
			pctR4.Left = pctR3.Left;
			pctR4.Top = pctR3.Top + pctR3.Height;
            pctR4.Size = softKeySize;
            pctR4.Theme = _controller.ActiveTheme;
			
			pctR5.Left = pctR4.Left;
			pctR5.Top = pctR4.Top + pctR4.Height;
            pctR5.Size = softKeySize;
            pctR5.Theme = _controller.ActiveTheme;
			
			pctR6.Left = pctR5.Left;
			pctR6.Top = pctR5.Top + pctR5.Height;
            pctR6.Size = softKeySize;
            pctR6.Theme = _controller.ActiveTheme;

            // Update softkey font based in language and size
            UpdateSoftkeyFont();
			
			// Size and position openGL control
			glControl1.Width = _controller.ClientArea.Width;
			// The map takes the whole client area below the info bar and between the columns;
			// pages shown later shrink it from the bottom.
			glControl1.Height = _controller.ClientArea.Height;
			glControl1.Top = ucInfoBar1.Height;
			glControl1.Left = softKeySize.Width;

			// Set the day / night visibility mode according to system configuration
			SetDayNightMode(_controller.OrSettings.ActiveUser.Nightview);
		}

		/// <summary>
		/// Destroy the form
		/// </summary>
		private void destroyForm()
		{

			// Only the info bar is disposed here; the other controls stay, since
			// frmMain_FormClosing cancels the close.
			ucInfoBar1.Dispose();

		}

		/// <summary>
		/// Show a usercontrol on the mainform
		/// </summary>
		/// <param name="usrControl">User control to be visualized</param>
        /// <param name="name">Name of the usercontrol defined for querying later on</param>
		private void showUserControl(Control usrControl, string name)
		{
			// Pages are keyed by Name. If a control with this name is already on the form, the
			// instance passed in is not added and the existing page stays as it is.
			foreach (Control control in Controls)
			{
				if (control.Name == name)
				{
					// Do not add to controls again if already in place
					return;
				}
			}

			// Calculate position for inserting usercontrol
            int y = (_controller.ActiveScreenType == ScreenType.OTHER) ? this.Height - 40 : this.Height;
		
			// Position the usercontrol
            usrControl.SizeChanged += onUserControlSizeChanged;
			// Through SizeChanged, each later resize of the page re-anchors it to the bottom edge
			// and shrinks the map in onUserControlSizeChanged; this method does not touch the map
			// size itself.
			Controls.Add(usrControl);
            usrControl.Name = name;
            // The page's bottom edge sits on the bottom of the usable area, right of the left
            // column. For example, a 300-pixel page on an 800x600 terminal gets its top at 600 -
            // 300 = 300.
            usrControl.Location = new Point(softKeySize.Width, y - usrControl.Height);
			usrControl.Visible = true;
			usrControl.BringToFront();
		}

        /// <summary>
        /// Asks the page whether it may be left. Only the polyline page has a rule: its L1_MouseUp
        /// result decides, so leaving it runs the same logic as its L1 release. Every other name is
        /// allowed.
        /// </summary>
        private bool disposeUserControlAllowed(string name)
        {          
            switch (name)
            {
                // These pages are dependend on the active work report and cannot be exit without ending work
                case "ucPolyline1":
                    ucPolyLine _ucPolyLine = (ucPolyLine)getUserControl("ucPolyline1");
                    return _ucPolyLine.L1_MouseUp();
                default:
                    // By default it is enough to get out
                    return true;
            }
        }

		/// <summary>
		/// Disposes a usercontrol identified by the name
		/// </summary>
		/// <param name="name">The name of the usercontrol to dispose</param>
		private void disposeUserControl(string name)
		{
			// Disposes the first control with the name, then restores the map to full height below
			// the info bar and shows it unless the Shift+L6 hide is active. An unknown name does
			// nothing, which lets ChangeAppSts dispose both CONFIG_TUNE page names when only one
			// exists.
			foreach (Control control in Controls)
			{
				if (control.Name == name)
				{
					// Dispose the control
					control.Dispose();

                    // Do not resize when it stays the same
                    int y = (_controller.ActiveScreenType == ScreenType.OTHER) ? this.Height - 40 : this.Height;                   
                    // The map is resized only when its height actually changes or it was hidden (Mono
                    // keeps the height of a map a full-height page hid). This avoids a needless viewport
                    // reset when the page did not shrink the map.
                    if (glControl1.Height != y - ucInfoBar1.Height || !glControl1.Visible)
                    {
                        // Resize the main GL control
                        glControl1.Height = y - ucInfoBar1.Height;
                        glControl1.Top = ucInfoBar1.Height;
                        if (!flgHideGLControl) // Show again if no confusing manual test mode
                            glControl1.Visible = true;
                    }

					return;
				}
			}
		}

		/// <summary>
		/// Retrieve a usercontrol identified by the corresponding string
		/// </summary>
		/// <param name="name">The name of the usercontrol to retrieve</param>
		/// <returns>The retrieved control</returns>
		private Control getUserControl(string name)
		{
			// Linear search by Name that returns null when nothing matches. Callers cast the
			// result and call it at once, so they assume the page of the current state is on the
			// form.
			foreach (Control control in Controls)
			{
				// Check if controlname equals the request name
				if (control.Name == name) return control;
			}

			// Nothing found
			return null;
		}

		/// <summary>
		/// Retrieve a usercontrol identified by the corresponding user type
		/// </summary>
		/// <param name="obj">The usercontrol to retrieve</param>
		/// <returns>The retrieved control</returns>
		private Control getUserControl(object obj)
		{
			// Matches on exact runtime type, not on the instance, so it returns the first control
			// of the argument's type. With one page per type on the form, that is the page that
			// raised the event.
			foreach (Control control in Controls)
			{
				Type objType = obj.GetType();
				// Check if the two types are identical
				if (objType == control.GetType()) return control;
			}

			// Nothing found
			return null;
		}

        /// <summary>
        /// Adapt the foreground and background colors of all controls within the panel according to the user settings
        /// </summary>
        /// <param name="pnlControl">The panel to adapt the colors for</param>
        private void setPanelContrast(Control pnlControl)
        {
            // Applies the scheme to the panel, then walks its children: buttons keep white text,
            // and every label takes the background colour, but only lbl-prefixed labels take the
            // text colour.
            pnlControl.BackColor = backColor;
            pnlControl.ForeColor = foreColor;

            foreach (Control control in pnlControl.Controls)
            {
                // The recursion reaches panels nested inside panels at any depth.
                if (control is Panel)
                    setPanelContrast(control);

                // Be aware of buttons because they always have a black background for better visibility
                if (control is Button)
                    control.ForeColor = Color.White;

                if (control is Label)
                {
                    // Changing the color of standard labels
                    if (control.Name.StartsWith("lbl"))
                        control.ForeColor = foreColor;

                    control.BackColor = backColor;
                }
            }
        }

		#endregion

		#region Form-Related methods

		/// <summary>
		/// The 'Form Load' event
		/// </summary>
		private void frmMain_Load(object sender, EventArgs e)
		{
            // The exact screen width picks the layout. 800 or 1024 gives the full-screen terminal
            // layouts; any other width, e.g. 1920, gives a windowed layout.
            switch (Screen.GetBounds(this).Width){
                case 800:
                    _controller.ActiveScreenType = ScreenType.RES800;
                    break;
                case 1024:
                    _controller.ActiveScreenType = ScreenType.RES1024;
                    break;
                default:
                    _controller.ActiveScreenType = ScreenType.OTHER;
                    break;
            }

			// initForm needs the ActiveScreenType set just above.
			initForm();

			// CurrentAppSts starts as CLEAR, so the first call always switches to MAIN3D and sets
			// TopView to false. The second call moves to MAIN2D when the user prefers top view,
			// and otherwise returns at once because MAIN3D is already current.
			ChangeAppSts(AppSts.MAIN3D);
			ChangeAppSts(_controller.OrSettings.ActiveUser.Topview ? AppSts.MAIN2D : AppSts.MAIN3D);

			// The restore attempt waits 5 s after load and runs once, because its tick handler
			// stops the timer first.
			tmrRestoreField = new Timer { Interval = 5000 };
			tmrRestoreField.Tick += tmrRestoreField_Tick;
			tmrRestoreField.Start();

            // Timer invoked when button is pressed
            tmrShutdown = new Timer { Interval = 2000 };
            // Not started here; pctL1_MouseDown starts it and pctL1_MouseUp stops it.
            tmrShutdown.Tick += tmrShutdown_Tick;

			// Set last, so DoOnUIThread ignores calls until the layout and the first screen state
			// are in place.
			Initialized = true;
		}

		/// <summary>
		/// The 'key down' event
		/// </summary>
		private void frmMain_KeyDown(object sender, KeyEventArgs e)
		{
			// Keys reach these handlers before focused child controls because InitializeComponent
			// sets KeyPreview.
			_controller.OrExternalEvents.OnKeyDown(e);
		}

		/// <summary>
		/// The 'key up' event
		/// </summary>
		private void frmMain_KeyUp(object sender, KeyEventArgs e)
		{
			_controller.OrExternalEvents.OnKeyUp(e);
		}

		/// <summary>
		/// The 'form closing' event
		/// </summary>
		private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The close is cancelled every time this handler runs, so the window is not closed by
			// it. The info bar is disposed and Initialized is cleared, which stops DoOnUIThread
			// from dispatching further work.
			e.Cancel = true;

			destroyForm();
			Initialized = false;
		}

        /// <summary>
        /// The 'shutdown' timer event
        /// This event is only invoked when the button is pressed for a minimum time interval
        /// </summary>
        private void tmrShutdown_Tick(object sender, EventArgs e)
        {
            // Stopped first so the tick is handled once. Then the info bar and the controller are
            // terminated, the controller getting the modifier keys held at that moment, before
            // Close.
            tmrShutdown.Stop();

            ucInfoBar1.Terminate();
            _controller.Terminate(Control.ModifierKeys);
            Close();
        }

		/// <summary>
		/// The 'restore field' timer event
		/// </summary>
		private void tmrRestoreField_Tick(object sender, EventArgs e)
		{
			// Each check below that fails logs its reason (except the empty-settings case) and
			// returns; there is no retry, since the timer is already stopped.
			tmrRestoreField.Stop();
			// Try to restore the last operation once after startup
            if (!_controller.OrSettings.ActiveUser.AutoRestoreOperation)
                return;

			if (!_controller.OrLic.Valid)
			{
				_controller.OrDebug.Write("Can't restore last operation (licenses not validated)");
				return;
			}

			// An operation counts as already loaded when ActiveOperation.InValid is false.
			if (!_controller.OrFields.ActiveOperation.InValid)
			{
				_controller.OrDebug.Write("Can't restore last operation (operation already loaded)");
				return;
			}

			// Masking with 0xFF00 keeps only the group, so MAIN2D and MAIN3D (both mask to MAIN)
			// and any INFO or CONFIG page allow the restore; field, registration and extra pages
			// block it.
			var currentScreen = CurrentAppSts & (AppSts)0xFF00;
			bool allowed = (currentScreen == AppSts.MAIN || currentScreen == AppSts.INFO || currentScreen == AppSts.CONFIG);
			if (!allowed)
			{
				_controller.OrDebug.Write("Can't restore last operation (user left main screen)");
				return;
			}

			// An empty file name or an operation id of 0 means there is nothing to restore, and
			// the method returns without logging.
			string fileName = _controller.OrSettings.ActiveUser.LastField;
			int operationId = _controller.OrSettings.ActiveUser.LastOperationId;
            if (string.IsNullOrEmpty(fileName) || operationId == 0)
                return;

            // The field file named in the settings must still exist, and the main antenna must
            // report a valid position, before loading starts.
            if (!System.IO.File.Exists(fileName))
            {
                _controller.OrDebug.Write("Can't restore last operation (file is missing)", EntryType.Error, EntryId.FILE_FIELD_97);
                return;
            }
		    
            if (!_controller.OrVehicles.MainAntennaData.Valid)
		    {
		        _controller.OrDebug.Write("Can't restore last operation (invalid GPS position)", EntryType.Error, EntryId.FieldError_Startup);
                return;
		    }

			// The load page is created only to run LoadAtStartup. It is not added to the form, and
			// no state change happens here.
			var uc = new ucLoadOperation(_controller);
			uc.LoadAtStartup(fileName, operationId);
		}

		#endregion

        #region Change Appsts and Event handlers

        /// <summary>
        /// Activate the right softkeys based on the current appsts.
        /// </summary>
        private void activateSoftkeys()
        {
            // Each case picks one left key (1 to 6) and one right key (1 to 5) whose Status
            // becomes DEFAULT, while the others in the column get DISABLED; 0 picks none. The
            // picked keys are the ones whose press opens the current page: CONFIG_GPS picks L3 and
            // R1, both of which lead to CONFIG_GPS.
            byte leftHighlightedKey;
            byte rightHighlightedKey = 0;
            // True for registration pages; the right column's statuses are then left as they are.
            bool editRightSoftkey = false;
            bool leftHighlighted = false;

            switch (CurrentAppSts)
            {
                // 1 softkey buttons
                case AppSts.CAN_NAV_CTRL:
                    leftHighlightedKey = 2;
                    rightHighlightedKey = 0;
                    editRightSoftkey = false;
                    break;
                case AppSts.CONFIG_SECTION_CTRL:
                    leftHighlightedKey = 5;
                    rightHighlightedKey = 0;
                    editRightSoftkey = false;
                    break;
                case AppSts.CONFIG_VRA:
                    leftHighlightedKey = 6;
                    rightHighlightedKey = 0;
                    editRightSoftkey = false;
                    break;
                case AppSts.CONFIG_SCREEN:
                    leftHighlightedKey = 4;
                    rightHighlightedKey = 0;
                    leftHighlighted = false;
                    break;

                // 2 softkey buttons
                case AppSts.CONFIG_TUNE:
                    leftHighlightedKey = 2;
                    rightHighlightedKey = 1;
                    leftHighlighted = false;
                    break;
                case AppSts.CONFIG_ANTENNA:
                    leftHighlightedKey = 2;
                    rightHighlightedKey = 2;
                    leftHighlighted = false;
                    break;
                case AppSts.CONFIG_GPS:
                    leftHighlightedKey = 3;
                    rightHighlightedKey = 1;
                    leftHighlighted = false;
                    break;
                case AppSts.CONFIG_MODEM:
                    leftHighlightedKey = 3;
                    rightHighlightedKey = 2;
                    leftHighlighted = false;
                    break;

                // 3 Softkey buttons
                case AppSts.INFO_FIELD:
                    leftHighlightedKey = 3;
                    rightHighlightedKey = 1;
                    leftHighlighted = false;
                    break;
                case AppSts.INFO_WORKLOG:
                    leftHighlightedKey = 3;
                    rightHighlightedKey = 2;
                    leftHighlighted = false;
                    break;
                case AppSts.INFO_MAP:
                    leftHighlightedKey = 3;
                    rightHighlightedKey = 3;
                    leftHighlighted = false;
                    break;

                // 4 softkey buttons
                case AppSts.INFO_GPS:
                    leftHighlightedKey = 2;
                    rightHighlightedKey = 1;
                    leftHighlighted = false;
                    break;
                case AppSts.INFO_INS:
                    leftHighlightedKey = 2;
                    rightHighlightedKey = 2;
                    leftHighlighted = false;
                    break;
                case AppSts.INFO_OUTDOOR:
                    leftHighlightedKey = 2;
                    rightHighlightedKey = 3;
                    leftHighlighted = false;
                    break;
                case AppSts.INFO_ERROR:
                    leftHighlightedKey = 4;
                    rightHighlightedKey = 1;
                    leftHighlighted = false;
                    break;
                case AppSts.INFO_VERSION:
                    leftHighlightedKey = 4;
                    rightHighlightedKey = 2;
                    leftHighlighted = false;
                    break;
                case AppSts.INFO_DIAGNOSTICS:
                    leftHighlightedKey = 4;
                    rightHighlightedKey = 3;
                    leftHighlighted = false;
                    break;
                case AppSts.INFO_LICENSE:
                    leftHighlightedKey = 4;
                    rightHighlightedKey = 4;
                    leftHighlighted = false;
                    break;

                // 5 softkey buttons
                case AppSts.INFO_WEB:
                    leftHighlightedKey = 5;
                    rightHighlightedKey = 0;
                    editRightSoftkey = false;
                    break;

                // 6 softkey buttons
                case AppSts.INFO_CAN:
                    leftHighlightedKey = 6;
                    rightHighlightedKey = 0;
                    editRightSoftkey = false;
                    break;

                // registration
                case AppSts.REG_POI:
                    // Registration pages set editRightSoftkey, so only the left column is
                    // rewritten for them.
                    leftHighlightedKey = 2;
                    editRightSoftkey = true;
                    break;
                case AppSts.REG_LINE:
                    leftHighlightedKey = 3;
                    editRightSoftkey = true;
                    break;
                case AppSts.REG_HEIGHT:
                    leftHighlightedKey = 4;
                    editRightSoftkey = true;
                    break;
                case AppSts.REG_TASK:
                    leftHighlightedKey = 5;
                    editRightSoftkey = true;
                    break;
                // A state without a case, such as MAIN2D or FIELD, gives DISABLED to L1 to L6 and
                // R1 to R3, and to R4 and R5 unless they are kept below.
                default:
                    leftHighlightedKey = 0;
                    editRightSoftkey = false;
                    rightHighlightedKey = 0;
                    leftHighlighted = false;
                    break;
            }

            if (!leftHighlighted)
            {
                pctL1.Status = (leftHighlightedKey == 1) ?
                    SoftkeyType.DEFAULT : SoftkeyType.DISABLED;
                pctL2.Status = (leftHighlightedKey == 2) ?
                    SoftkeyType.DEFAULT : SoftkeyType.DISABLED;
                pctL3.Status = (leftHighlightedKey == 3) ?
                    SoftkeyType.DEFAULT : SoftkeyType.DISABLED;
                pctL4.Status = (leftHighlightedKey == 4) ?
                    SoftkeyType.DEFAULT : SoftkeyType.DISABLED;
                pctL5.Status = (leftHighlightedKey == 5) ?
                    SoftkeyType.DEFAULT : SoftkeyType.DISABLED;
                pctL6.Status = (leftHighlightedKey == 6) ?
                    SoftkeyType.DEFAULT : SoftkeyType.DISABLED;
            }

            // R6 is never changed here; its status comes from pctR6_OnAppStatusChange alone.
            if (!editRightSoftkey)
            {
                pctR1.Status = (rightHighlightedKey == 1) ?
                    SoftkeyType.DEFAULT:SoftkeyType.DISABLED;
                pctR2.Status = (rightHighlightedKey == 2) ?
                    SoftkeyType.DEFAULT : SoftkeyType.DISABLED;
                pctR3.Status = (rightHighlightedKey == 3) ?
                    SoftkeyType.DEFAULT : SoftkeyType.DISABLED;

                // Keep the status of the field boundary softkey
                if (!hasSelvodexBoundaryRecordSoftkey)
                {
                    pctR4.Status = (rightHighlightedKey == 4) ?
                        SoftkeyType.DEFAULT : SoftkeyType.DISABLED;
                }

                // Keep the status of the main valve softkey
                if (pctR5.Status != SoftkeyType.ON && pctR5.Status != SoftkeyType.OFF)
                {
                    // An R5 status of ON or OFF, set by pctR5_OnAppStatusChange for section
                    // control or implement engage, is kept; only other values are rewritten.
                    pctR5.Status = (rightHighlightedKey == 5) ?
                        SoftkeyType.DEFAULT : SoftkeyType.DISABLED;
                }
            }			
        }

        /// <summary>
        /// Invalidate the pictureboxes related to buttons.
        /// </summary>
        public void InvalidateButtons()
        {
            // Order matters. The per-key handlers run first because they set
            // hasSelvodexBoundaryRecordSoftkey and R5's ON or OFF status, which activateSoftkeys
            // reads when deciding which statuses to keep.
            pctL1_OnAppStatusChange(); pctL2_OnAppStatusChange();
            pctL3_OnAppStatusChange(); pctL4_OnAppStatusChange();
            pctL5_OnAppStatusChange(); pctL6_OnAppStatusChange();
            pctR1_OnAppStatusChange(); pctR2_OnAppStatusChange();
            pctR3_OnAppStatusChange(); pctR4_OnAppStatusChange();
            pctR5_OnAppStatusChange(); pctR6_OnAppStatusChange();

            activateSoftkeys();
        }

        /// <summary>
        /// Pushes the controller's active theme to all twelve softkeys; UpdateSoftkeyFont calls it
        /// after setting fonts.
        /// </summary>
        public void UpdateInterfaceTheme()
        {
            pctL1.Theme = _controller.ActiveTheme;
            pctL2.Theme = _controller.ActiveTheme;
            pctL3.Theme = _controller.ActiveTheme;
            pctL4.Theme = _controller.ActiveTheme;
            pctL5.Theme = _controller.ActiveTheme;
            pctL6.Theme = _controller.ActiveTheme;
            pctR1.Theme = _controller.ActiveTheme;
            pctR2.Theme = _controller.ActiveTheme;
            pctR3.Theme = _controller.ActiveTheme;
            pctR4.Theme = _controller.ActiveTheme;
            pctR5.Theme = _controller.ActiveTheme;
            pctR6.Theme = _controller.ActiveTheme;
        }

        /// <summary>
        /// Update softkeys font (based in language and softkey size) and theme. 
        /// To be invoked publicly from Controller after changing language or switching theme, 
        /// and internally upon panel initialization.
        /// </summary>
        public void UpdateSoftkeyFont()
        {
            // The key width tells the layout: 100-pixel keys get 10 pt and any other width, i.e.
            // 128-pixel keys, gets 12 pt. Japanese and Korean then replace this with 9 pt
            // Trebuchet MS at either size.
            float fontSize = pctL1.Size.Width == MINIMUM_OPENGL_HEIGHT ? 10.0f : 12.0f; // applies for R800 and R1024, respectively
            Font fontForSoftkeys = new Font("Monospac821 BT", fontSize, FontStyle.Bold);

            // Asian languages get a different font
            if (_controller.OrSettings.ActiveUser.Language == Language.ja ||
                _controller.OrSettings.ActiveUser.Language == Language.ko)
            {
                fontForSoftkeys = new Font("Trebuchet MS", 9, FontStyle.Bold);
            }

            // One Font instance is shared by all twelve keys.
            pctL1.sfkFont = fontForSoftkeys;
            pctL2.sfkFont = fontForSoftkeys;
            pctL3.sfkFont = fontForSoftkeys;
            pctL4.sfkFont = fontForSoftkeys;
            pctL5.sfkFont = fontForSoftkeys;
            pctL6.sfkFont = fontForSoftkeys;

            pctR1.sfkFont = fontForSoftkeys;
            pctR2.sfkFont = fontForSoftkeys;
            pctR3.sfkFont = fontForSoftkeys;
            pctR4.sfkFont = fontForSoftkeys;
            pctR5.sfkFont = fontForSoftkeys;
            pctR6.sfkFont = fontForSoftkeys;

            // Load theme too
            UpdateInterfaceTheme();
        }

        /// <summary>
        /// Usercontrol's size changed event
        /// </summary>
        /// <param name="sender">The usercontrol generated the event</param>
        /// <param name="e">The supplied eventargs</param>
        public void onUserControlSizeChanged(object sender, EventArgs e)
        {
            // Update position of usercontrol
            int y = (_controller.ActiveScreenType == ScreenType.OTHER) ? this.Height - 40 : this.Height;
            // The page is found by type through getUserControl(object). y is the bottom of the
            // usable area: 600 on an 800x600 terminal, or the window height less 40 in a window.
            Control control = getUserControl(sender);
            // Set after the resize has finished: Mono keeps the stale top of a move made while the control is still resizing.
            BeginInvoke((MethodInvoker)delegate { control.Top = y - control.Height; });

            // Resize and reposition the main GLControl
            glControl1.Height = y - ucInfoBar1.Height - control.Height;

            // The map gets the height left between info bar and page, and is hidden at 100 pixels
            // or less. On a 600-pixel area with a 92-pixel info bar, a 300-pixel page leaves 208
            // (shown) and a 420-pixel page leaves 88 (hidden). The Shift+L6 hide takes precedence.
            if (!flgHideGLControl) glControl1.Visible = glControl1.Height > MINIMUM_OPENGL_HEIGHT;
        }

        /// <summary>
        /// Change the application's state
        /// </summary>
        /// <param name="desiredAppSts">The desired state</param>
        public void ChangeAppSts(AppSts desiredAppSts)
        {
            // Re-entering the current state does nothing, so its page is not rebuilt. The new
            // state is stored only at the end, after the old page is gone and the new one is
            // shown.
            if (CurrentAppSts == desiredAppSts) return;

            // Dispose previous AppSts
            switch (CurrentAppSts)
            {
                // Each page state disposes its page by the name it was shown under in the second
                // switch. A new page state needs matching entries in both switches and in the
                // softkey handlers.
                case AppSts.INFO_GPS:
                    disposeUserControl("ucGpsInfo1"); break;
                case AppSts.INFO_INS:
                    disposeUserControl("ucInsInfo1"); break;
                case AppSts.INFO_OUTDOOR:
                    disposeUserControl("ucOutdoorSensor1"); break;
                case AppSts.INFO_FIELD:
                    disposeUserControl("ucOperationInfo1"); break;
                case AppSts.INFO_VERSION:
                    disposeUserControl("ucVersionInfo1"); break;
                case AppSts.INFO_ERROR:
                    disposeUserControl("ucErrorInfo1"); break;
                case AppSts.INFO_DIAGNOSTICS:
                    disposeUserControl("ucDiagnostics1"); break;
                case AppSts.INFO_LICENSE:
                    disposeUserControl("ucLicenseInfo1"); break;
                case AppSts.INFO_WORKLOG:
                    disposeUserControl("ucWorkReg1"); break;
                case AppSts.INFO_MAP:
                    disposeUserControl("ucCoverageMap1"); break;
                case AppSts.INFO_WEB:
                    disposeUserControl("ucWebInfo1"); break;
                case AppSts.INFO_CAN:
                    disposeUserControl("ucCanInfo1"); break;
                case AppSts.CONFIG_MODEM:
                    disposeUserControl("ucModemConfig1"); break;
                case AppSts.CONFIG_ANTENNA:
                    disposeUserControl("ucAntennaSetup1"); break;
                case AppSts.CONFIG_GPS:
                    disposeUserControl("ucGpsConfig1"); break;
                // Either ucTuning1 or ucGrader1 may have been shown for CONFIG_TUNE, depending on
                // the main guidance type, so both names are disposed.
                case AppSts.CONFIG_TUNE:
                    disposeUserControl("ucTuning1");
                    disposeUserControl("ucGrader1");
                    break;
                case AppSts.CONFIG_TUNE_AUX:
                    disposeUserControl("ucTuning1");
                    break;
                case AppSts.FIELD_CREATE:
                    disposeUserControl("ucFieldOrOperation1"); break;
                case AppSts.FIELD_CREATE_KML:
                    disposeUserControl("ucCreateField1"); break;
                case AppSts.FIELD_CREATE_SCU:
                    disposeUserControl("ucCreateScuField1"); break;
                case AppSts.OPERATION_CREATE:
                    disposeUserControl("ucCreateOperation1"); break;
                case AppSts.OPERATION_LOAD:
                    disposeUserControl("ucLoadOperation1"); break;
                case AppSts.OPERATION_LOADFAST:
                    disposeUserControl("ucLoadOperationFast1"); break;
                case AppSts.OPERATION_EDIT:
                    disposeUserControl("ucEditOperation1"); break;
                case AppSts.EXTRA_RASTER:
                    disposeUserControl("ucRaster1"); break;
                case AppSts.EXTRA_DRAINAGE:
                    disposeUserControl("ucDrainage1"); break;
                case AppSts.REG_POI:
                    disposeUserControl("ucPoint1"); break;
                // If the polyline page refuses, ChangeAppSts returns before anything else happens,
                // leaving CurrentAppSts, the page and the softkeys unchanged.
                case AppSts.REG_LINE:
                    // Do not destroy the usercontrol when not allowed
                    if (!disposeUserControlAllowed("ucPolyline1")) return;
                    disposeUserControl("ucPolyline1"); break;
                case AppSts.REG_AREA:
                    disposeUserControl("ucPolygon1"); break;
                case AppSts.REG_TASK:
                    disposeUserControl("ucTask1"); break;
                case AppSts.REG_HEIGHT:
                    disposeUserControl("ucHeightMap1"); break;
                case AppSts.REG_BROWSETASK:
                    disposeUserControl("ucBrowseTask1"); break;
                case AppSts.CONFIG_VRA:
                    disposeUserControl("ucVRA1"); break;
                case AppSts.CONFIG_SCREEN:
                    disposeUserControl("ucScreenConfig1"); break;
                case AppSts.CONFIG_SECTION_CTRL:
                    disposeUserControl("ucSectionController1"); break;
                case AppSts.CONFIG_LFI_CTRL:
                    disposeUserControl("ucLiquidFertilizerController1"); break;
            }

            // Show new AppSts
            switch (desiredAppSts & (AppSts)0xFF00)
            {
                // Dispatches on the group: INFO_WEB (0x309) lands in case INFO. States with no
                // page of their own, such as FIELD, INFO or CONFIG, only update flags and
                // softkeys.
                case AppSts.MAIN:
                    // Main screens clear MinimalInterface. Field pages set it, except SCU field
                    // creation and fast load, which clear it again below.
                    _controller.OrOpenGL.MinimalInterface = false;
                    _controller.OrOpenGL.KeepVehicleInTopView = true;
                    // Check if previous state was terminal (2D) or display (2/3D)
                    switch (desiredAppSts)
                    {
                        // Example: pressing Back from INFO_GPS asks for MAIN; with TopView true
                        // this becomes MAIN2D, which is what gets stored and logged.
                        case AppSts.MAIN:
                            if (_controller.OrOpenGL.TopView) desiredAppSts = AppSts.MAIN2D;
                            if (!_controller.OrOpenGL.TopView) desiredAppSts = AppSts.MAIN3D;
                            break;
                        case AppSts.MAIN2D:
                            _controller.OrOpenGL.TopView = true;
                            break;
                        case AppSts.MAIN3D:
                            _controller.OrOpenGL.TopView = false;
                            break;
                    }
                    break;
                case AppSts.FIELD:
                    _controller.OrOpenGL.MinimalInterface = true;
                    switch (desiredAppSts)
                    {
                        case AppSts.FIELD_CREATE:
                            showUserControl(new ucFieldOrOperation(_controller), "ucFieldOrOperation1");
                            break;
                        case AppSts.FIELD_CREATE_KML:
                            showUserControl(new ucCreateField(_controller), "ucCreateField1");
                            break;
                        case AppSts.FIELD_CREATE_SCU:
                            _controller.OrOpenGL.MinimalInterface = false;
                            showUserControl(new ucCreateScuField(_controller), "ucCreateScuField1"); 
                            break;
                        case AppSts.OPERATION_CREATE:
                            showUserControl(new ucCreateOperation(_controller), "ucCreateOperation1");
                            break;
                        case AppSts.OPERATION_LOAD:
                            showUserControl(new ucLoadOperation(_controller), "ucLoadOperation1");
                            break;
                        case AppSts.OPERATION_LOADFAST:
                            _controller.OrOpenGL.MinimalInterface = false;
                            showUserControl(new ucLoadOperationFast(_controller), "ucLoadOperationFast1");
                            break;
                        case AppSts.OPERATION_EDIT:
                            showUserControl(new ucEditOperation(_controller), "ucEditOperation1");
                            break;
                    }
                    break;
                case AppSts.INFO:
                    switch (desiredAppSts)
                    {
                        case AppSts.INFO_GPS:
                            showUserControl(new ucGpsInfo(_controller), "ucGpsInfo1");
                            break;
                        case AppSts.INFO_INS:
                            showUserControl(new ucInsInfo(_controller), "ucInsInfo1");
                            break;
                        case AppSts.INFO_OUTDOOR:
                            showUserControl(new ucOutdoorSensor(_controller), "ucOutdoorSensor1");
                            break;
                        case AppSts.INFO_FIELD:
                            showUserControl(new ucOperationInfo(_controller), "ucOperationInfo1");
                            break;
                        case AppSts.INFO_ERROR:
                            showUserControl(new ucErrorInfo(_controller), "ucErrorInfo1");
                            break;
                        case AppSts.INFO_VERSION:
                            showUserControl(new ucVersionInfo(_controller), "ucVersionInfo1");
                            break;
                        case AppSts.INFO_DIAGNOSTICS:
                            showUserControl(new ucDiagnostics(_controller), "ucDiagnostics1"); 
                            break;
                        case AppSts.INFO_LICENSE:
                            showUserControl(new ucLicenseInfo(_controller), "ucLicenseInfo1");
                            break;
                        case AppSts.INFO_WEB:
                            showUserControl(new ucWebInfo(_controller), "ucWebInfo1");
                            break;
                        case AppSts.INFO_CAN:
                            showUserControl(new ucCanInfo(_controller), "ucCanInfo1");
                            break;
                        case AppSts.INFO_MAP:
                            showUserControl(new ucCoverageMap(_controller), "ucCoverageMap1");
                            break;
                        case AppSts.INFO_WORKLOG:
                            showUserControl(new ucWorkReg(_controller), "ucWorkReg1");
                            break;
                    }
                    break;
                case AppSts.REG:
                    switch (desiredAppSts)
                    {
                        case AppSts.REG_POI:
                            showUserControl(new ucPoint(_controller), "ucPoint1");
                            break;
                        case AppSts.REG_LINE:
                            showUserControl(new ucPolyLine(_controller), "ucPolyline1");
                            break;
                        case AppSts.REG_AREA:
                            showUserControl(new ucPolygon(_controller), "ucPolygon1");
                            break;
                        case AppSts.REG_HEIGHT:
                            showUserControl(new ucHeightMap(_controller), "ucHeightMap1");
                            break;
                        case AppSts.REG_TASK:
                            showUserControl(new ucTask(_controller), "ucTask1");
                            break;
                    }
                    break;
                case AppSts.CONFIG:
                    switch (desiredAppSts)
                    {
                        case AppSts.CONFIG_GPS:
                            showUserControl(new ucGpsConfig(_controller), "ucGpsConfig1");
                            break;
                        case AppSts.CONFIG_MODEM:
                            showUserControl(new ucModemConfig(_controller), "ucModemConfig1");
                            break;
                        case AppSts.CONFIG_ANTENNA:
                            showUserControl(new ucAntennaSetup(_controller), "ucAntennaSetup1");
                            break;
                        case AppSts.CONFIG_TUNE:
                            // The tuning page follows the main guidance type. Steering and plough
                            // types get ucTuning, the two drain digger types get ucGrader, and any
                            // other type gets no page, though the state still changes.
                            switch (_controller.OrNavigation.TypeOfMain)
                            {
                                case GuidanceType.WheelSteering:
                                case GuidanceType.CenterShift:
                                case GuidanceType.IsobusSteering:
                                case GuidanceType.HydraulicPlough:
                                case GuidanceType.CanModulePlough:
                                case GuidanceType.IsobusSteeringDrain:
                                case GuidanceType.DrainSteering:
                                case GuidanceType.CenterShiftCan:
                                case GuidanceType.DualAxleSteering:
                                case GuidanceType.TrackSteering:
                                    showUserControl(new ucTuning(_controller), "ucTuning1");
                                    break;
                                case GuidanceType.DrainDiggerCan:
                                case GuidanceType.DrainDigger:
                                    showUserControl(new ucGrader(_controller), "ucGrader1"); 
                                    break;
                            }
                            break;
                        case AppSts.CONFIG_TUNE_AUX:
                            // Auxiliary tuning shows ucTuning only for the listed side-shift and
                            // disk implement types; other types change state without a page.
                            switch (_controller.OrNavigation.TypeOfAux1)
                            {
                                case GuidanceType.CenterShift:
                                case GuidanceType.Disk:
                                case GuidanceType.CenterShiftCan:
                                    showUserControl(new ucTuning(_controller), "ucTuning1");
                                    break;
                            }
                            break;
                        case AppSts.CONFIG_VRA:
                            showUserControl(new ucVRA(_controller), "ucVRA1");
                            break;
                        case AppSts.CONFIG_SCREEN:
                            showUserControl(new ucSystemConfig(_controller), "ucScreenConfig1");
                            break;
                        case AppSts.CONFIG_SECTION_CTRL:
                            showUserControl(new ucSectionController(_controller), "ucSectionController1");
                            break;
                        case AppSts.CONFIG_LFI_CTRL:
                            showUserControl(new ucLiquidFertilizerController(_controller), "ucLiquidFertilizerController1");
                            break;
                    }
                    break;
                case AppSts.EXTRA:
                    switch (desiredAppSts)
                    {
                        // Event marker states have no page; their softkey captions come from the R
                        // key handlers.
                        case AppSts.EXTRA_EVENTMARKER:
                        case AppSts.EXTRA_EVENTMARKER2:
                            break;
                        case AppSts.EXTRA_RASTER:
                            showUserControl(new ucRaster(_controller), "ucRaster1");
                            break;
                        case AppSts.EXTRA_DRAINAGE:
                            showUserControl(new ucDrainage(_controller), "ucDrainage1");
                            break;
                    }
                    break;
                case AppSts.CLEAR:
                case AppSts.CLEAR_BUTTONS:
                default:
                    break;
            }

            // Stored only after the page swap, so the softkey handlers called by InvalidateButtons
            // see the new state and can find its page by name.
            CurrentAppSts = desiredAppSts;
            _controller.OrDebug.Write(String.Format("UI - screen: {0}", CurrentAppSts));
            InvalidateButtons();
        }

        #endregion

        #region EventHandlers

        /// <summary>
        /// Sets the corresponding events to the debugger
        /// </summary>
        public void SetDebugEventHandlers()
        { }

        /// <summary>
        /// Sets the corresponding events to the GPS communication channel
        /// </summary>
        public void SetGpsEventHandlers()
        {
            // Handle mode changes
            _controller.OrGPS.GpsModeChanged += onGpsModeChanged;
            // Keep track of GPS connection losses to warn the user
            _controller.OrGPS.ConnectionLost += onGpsConnectionLost;

            // Invalidated GPS data is handled as a drop to NoSolution; see onGpsDataInvalidated.
            _controller.OrGPS.GpsDataInvalidated += onGpsDataInvalidated;
        }

        /// <summary>
        /// Sets the corresponding events to the Controller events
        /// </summary>
        public void SetCrsEventHandlers()
        { }

        /// <summary>
        /// Sets the corresponding events to the DAS channel
        /// </summary>
        public void SetDasEventHandlers()
        {
            // Invoke DAC warning events
            var sett = _controller.OrSettings.ActiveMachine;
            // The INS auto-disable warning is subscribed only for INS modules active in the
            // machine settings. Both share one handler, which tells them apart by instance.
            if (sett.MainINS.IsActive) _controller.OrDAC.MainINS.AutoDisableEvent += onInsDisableEvent;
            if (sett.AuxINS.IsActive) _controller.OrDAC.AuxINS.AutoDisableEvent += onInsDisableEvent;
        }

        /// <summary>
        /// Sets the corresponding events to the CAN communication channel
        /// </summary>
        public void SetCanEventHandlers()
        {
            // Subscribe to section controller status changed events
            _controller.OrIBS.SectionControllerStatusChanged += onSectionControllerStatusChanged;
        }

        /// <summary>
        /// Sets the correspondin events to the control devices
        /// </summary>
        public void SetControlEventHandlers()
        {
            // The aux engage handler is wired only when TypeOfAux1 is not None.
            _controller.OrNavigation.Main.AutoSteerChanged += OnMainSteeringChanged;
            
            if (_controller.OrNavigation.TypeOfAux1 != GuidanceType.None)
                _controller.OrNavigation.Aux1.AutoSteerChanged += OnAux1SteeringChanged;
        }

        #endregion

        #region UI & User Interface Methods

        /// <summary>
        /// Set the day / night vision mode
        /// </summary>
        /// <param name="nightVisionMode">Night vision isn't it?</param>
        public void SetDayNightMode(bool nightVisionMode)
        {
            // A false argument means day (white background, black text); true gives black
            // background and white text, and OpenGL NightView follows the argument.
            const bool DAY = false;

            if (nightVisionMode == DAY)
            {
                backColor = Color.White;
                foreColor = Color.Black;
            }
            else
            {
                backColor = Color.Black;
                foreColor = Color.White;
            }

            //Set the form's own colors
            BackColor = backColor;
            ForeColor = foreColor;

            ucInfoBar1.SetColors();

            // Set the color of controls
            foreach (Control control in Controls)
            {
                // Only direct children are handled in this loop; panels pass the scheme on to
                // nested controls through setPanelContrast.
                if (control is Label)
                {
                    // Changing the color of standard labels
                    if (control.Name.StartsWith("lbl"))
                        control.ForeColor = foreColor;

                    control.BackColor = backColor;
                }
                
                if (control is PictureBox)
                    control.BackColor = backColor;

                // Allow buttons and standard panels to change colors
                if (control is Panel)
                    setPanelContrast(control);
                
            }

            // Set the mode for the 3D interface
            _controller.OrOpenGL.NightView = nightVisionMode;

        }

        /// <summary>
        /// Show a messagebox type1 on the GUI
        /// </summary>
        /// <param name="message">The message to display</param>
        /// <param name="delay">The ammount of milliseconds to wait before fading out</param>
        /// <param name="autoClose">Automatically close the messagebox</param>
        /// <param name="forceWait">Force the calling thread to wait untill the interface has been updated (only used when autoclose = false)</param>
        /// <param name="icon">The icon to display on the messagebox</param>
        public void InvokeMessageType1(string message, int delay, bool autoClose, bool forceWait, MessageBoxIcon icon)
        {
            // Create a new messagebox
            var msgBox = new frmMsgBox(message, delay, autoClose, forceWait, icon, _controller.ActiveTheme);
            // Shown modeless with this form as owner, so the caller continues at once; the map is
            // invalidated right after.
            msgBox.Show(this);
            InvalidateGL();
        }

        /// <summary>
        /// Show a messagebox type2 on the GUI
        /// </summary>
        /// <param name="message">The message to show in the center of the messagebox</param>
        /// <param name="buttons">The buttons to use</param>
        /// <param name="icon">The icon to display on the messagebox</param>
        /// <returns>The dialogresult for the corresponding button that was pressed</returns>
        public DialogResult InvokeMessageType2(string message, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // Texts start empty and results start as None; button slots a case does not set keep
            // these values.
            var leftButtonText = String.Empty;
            var rightButtonText = String.Empty;
            var middleButtonText = String.Empty;
            DialogResult leftDialogResult = DialogResult.None;
            DialogResult rightDialogResult = DialogResult.None;
            DialogResult middleDialogResult = DialogResult.None;

            // Set the default buttons
            if (buttons.GetType() == typeof(MessageBoxButtons))
                 switch (buttons)
                     {
                         // OKCancel and YesNo fill the left and right buttons, and YesNoCancel
                         // adds Cancel in the middle. Any other value, e.g. AbortRetryIgnore, gets
                         // only OK on the left.
                         case MessageBoxButtons.OKCancel:
                             leftButtonText = Controller.GetResourceString("lblOK");
                             leftDialogResult = DialogResult.OK;
                             rightButtonText = Controller.GetResourceString("lblCancel");
                             rightDialogResult = DialogResult.Cancel;
                             break;
                         case MessageBoxButtons.YesNo:
                             leftButtonText = Controller.GetResourceString("lblYes");
                             leftDialogResult = DialogResult.Yes;
                             rightButtonText = Controller.GetResourceString("lblNo");
                             rightDialogResult = DialogResult.No;
                             break;
                         case MessageBoxButtons.YesNoCancel:
                             leftButtonText = Controller.GetResourceString("lblYes");
                             leftDialogResult = DialogResult.Yes;
                             rightButtonText = Controller.GetResourceString("lblNo");
                             rightDialogResult = DialogResult.No;
                             middleButtonText = Controller.GetResourceString("lblCancel");
                             middleDialogResult = DialogResult.Cancel;
                             break;
                         default:
                             leftButtonText = Controller.GetResourceString("lblOK");
                             leftDialogResult = DialogResult.OK;
                             rightButtonText = string.Empty;
                             rightDialogResult = DialogResult.None;
                             break;

                     }

            // Create the messagebox
            var msgBox = new frmMsgBox(message, leftButtonText, leftDialogResult, rightButtonText,
                rightDialogResult, middleButtonText, middleDialogResult, icon, _controller.ActiveTheme);
            // Modal: blocks until a button closes the box and returns that button's result.
            var dlgResult = msgBox.ShowDialog(this);
            InvalidateGL();

            return dlgResult;
        }
        
        /// <summary>
        /// Delegates an delegate to the UI thread
        /// </summary>
        /// <param name="d">The method to invoke on the UI thread</param>
        public void DoOnUIThread(MethodInvoker d)
        {
            // Calls before frmMain_Load finishes, or after the closing handler has run, are
            // dropped silently. From another thread, Invoke blocks the caller until d has run on
            // the UI thread; on the UI thread d runs directly.
            if (!Initialized) return;
            if (InvokeRequired)
            {
                Invoke(d);
            }
            else
            {
                d();
            }
        }

        #endregion

        #region pictureboxes
        /// <summary>
        /// The state of the leftmost upper button has changed
        /// </summary>
        private void pctL1_OnAppStatusChange()
        {
            // Main screens show the exit key, the load, create and edit pages supply their own
            // caption through L1_Update, fast load shows Ready, and everything else shows Back.
            switch (CurrentAppSts)
            {
                case AppSts.CLEAR:
                case AppSts.CLEAR_BUTTONS:
                    pctL1.Update(null, null);
                    break;
                case AppSts.MAIN3D:
                case AppSts.MAIN2D:
                    pctL1.Update("sfkExit", "pShutdown.png");
                    break;
                case AppSts.FIELD_CREATE_KML:
                    // Get the corresponding user control
                    var mainUserControl1 = (ucCreateField)getUserControl("ucCreateField1");	// Get the user control
                    mainUserControl1.L1_Update(pctL1);
                    break;
                case AppSts.OPERATION_CREATE:
                    var mainUserControl2 = (ucCreateOperation)getUserControl("ucCreateOperation1");	// Get the user control
                    mainUserControl2.L1_Update(pctL1);
                    break;
                case AppSts.OPERATION_LOAD:
                    var mainUserControl3 = (ucLoadOperation)getUserControl("ucLoadOperation1");	// Get the user control
                    mainUserControl3.L1_Update(pctL1);
                    break;
                case AppSts.OPERATION_EDIT:
                    var mainUserControl4 = (ucEditOperation)getUserControl("ucEditOperation1");	// Get the user control
                    mainUserControl4.L1_Update(pctL1);
                    break;
                case AppSts.OPERATION_LOADFAST:
                    pctL1.Update("sfkReady", "0093.png");
                    break;
                default:
                    // Back
                    pctL1.Update("sfkBack", "pBack.png");
                    break;
            }
        }

        /// <summary>
        /// The user pressed the leftmost upper button
        /// </summary>
        private void pctL1_MouseDown(object sender, MouseEventArgs e)
        {
            // Pressing exit on a main screen starts the 2 s shutdown timer and sets
            // isShuttingDown, so device warnings stay quiet; releasing before the tick cancels
            // both.
            if (CurrentAppSts == AppSts.MAIN3D || CurrentAppSts == AppSts.MAIN2D)
            {
                tmrShutdown.Start();
                isShuttingDown = true;
            }
        }

        /// <summary>
        /// The user released the leftmost upper button
        /// </summary>
        private void pctL1_MouseUp(object sender, MouseEventArgs e)
        {
            // Release either cancels a pending shutdown or leaves the page. Pages with their own
            // L1 logic return true from L1_MouseUp when they may be left, and only then does the
            // state change.
            switch (CurrentAppSts)
            {
                case AppSts.CLEAR:
                case AppSts.CLEAR_BUTTONS:
                    break;
                case AppSts.MAIN3D:
                case AppSts.MAIN2D:
                    tmrShutdown.Stop();
                    isShuttingDown = false;
                    break;
                case AppSts.FIELD_LOAD:
                    ChangeAppSts(AppSts.FIELD);
                    break;
                case AppSts.FIELD_CREATE:
                    ChangeAppSts(AppSts.FIELD);
                    break;
                case AppSts.FIELD_CREATE_KML:
                    var ucCreateField = (ucCreateField)getUserControl("ucCreateField1");
                    if (ucCreateField.L1_MouseUp())
                    {
                        ChangeAppSts(AppSts.FIELD);
                    }
                    break;
                case AppSts.OPERATION_CREATE:
                    var ucCreateOperation = (ucCreateOperation)getUserControl("ucCreateOperation1");
                    if (ucCreateOperation.L1_MouseUp()) ChangeAppSts(AppSts.FIELD);
                    break;
                case AppSts.OPERATION_LOAD:
                    var ucLoadOperation = (ucLoadOperation)getUserControl("ucLoadOperation1");
                    if (ucLoadOperation.L1_MouseUp()) ChangeAppSts(AppSts.MAIN3D);
                    break;
                case AppSts.OPERATION_EDIT:
                    var ucEditOperation = (ucEditOperation)getUserControl("ucEditOperation1");
                    if(ucEditOperation.L1_MouseUp()) ChangeAppSts(AppSts.MAIN3D);
                    break;
                case AppSts.REG_LINE:
                    // ChangeAppSts asks the page itself through disposeUserControlAllowed
                    ChangeAppSts(AppSts.MAIN);
                    break;
                case AppSts.OPERATION_LOADFAST:
                    ChangeAppSts(AppSts.MAIN3D);
                    break;
                case AppSts.EXTRA_RASTER:
                    ChangeAppSts(AppSts.MAIN);
                    break;
                default:
                    // Back
                    ChangeAppSts(AppSts.MAIN);
                    break;
            }
        }

        /// <summary>
        /// The state of the leftmost second button has changed
        /// </summary>
        private void pctL2_OnAppStatusChange()
        {
            // The group switch covers whole screen groups and returns. Only the field group
            // (0x200) and groups without a case fall through to the per-state switch below.
            switch ((int)CurrentAppSts & 0xFF00)
            {
                case 0x100:
                    pctL2.Update("sfkField", "pField.png");
                    return;
                case 0x300:
                    pctL2.Update("sfkGPS", "0045.png");
                    return;
                case 0x400:
                    pctL2.Update("sfkPOI", "0622.png");
                    return;
                case 0x500:
                    pctL2.Update("sfkVehicle", "pSetting.png");
                    return;
                default:
                    break;
            }

            switch (CurrentAppSts)
            {
                case AppSts.FIELD:
                    pctL2.Update("sfkNewField", "0404.png");
                    break;
                case AppSts.FIELD_LOAD:
                    pctL2.Update("sfkABLine", "0628.png");
                    break;
                case AppSts.FIELD_CREATE_KML:
                    // Get the corresponding user control
                    var mainUserControl1 = (ucCreateField)getUserControl("ucCreateField1");	// Get the user control
                    mainUserControl1.L2_Update(pctL2);
                    break;
                case AppSts.OPERATION_CREATE:
                    var mainUserControl2 = (ucCreateOperation)getUserControl("ucCreateOperation1");	// Get the user control
                    mainUserControl2.L2_Update(pctL2);
                    break;
                case AppSts.OPERATION_LOAD:
                    var mainUserControl3 = (ucLoadOperation)getUserControl("ucLoadOperation1");	// Get the user control
                    mainUserControl3.L2_Update(pctL2);
                    break;
                default:
                    pctL2.Update(null, null);
                    break;
            }
        }

        /// <summary>
        /// The user relased the leftmost second button
        /// </summary>
        private void pctL2_MouseUp(object sender, MouseEventArgs e)
        {
            // From a main screen: with no valid GPS position a warning is shown. An active section
            // controller with an SCU field or no field leads to SCU field creation; otherwise the
            // field menu opens.
            switch ((int)CurrentAppSts & 0xFF00)
            {
                case 0x100:

                    if (!_controller.OrVehicles.MainAntennaData.Valid)
                    {
                        _controller.ShowMessageBox("msgGpsPositionUnknown", null,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else if (!detectSectionControllerState())
                    {
                        ChangeAppSts(AppSts.FIELD);
                    }
                    else
                    {
                        ChangeAppSts(AppSts.FIELD_CREATE_SCU);
                    }
                    return;
                case 0x300:
                    ChangeAppSts(AppSts.INFO_GPS);
                    return;
                case 0x400:
                    if (_controller.CheckField())
                    {
                        ChangeAppSts(AppSts.REG_POI);
                    }
                    return;

                case 0x500:
                    ChangeAppSts(AppSts.CONFIG_TUNE);
                    return;
                default:
                    break;
            }

            switch (CurrentAppSts)
            {
                case AppSts.FIELD:
                    // LeaveField(true) must succeed before a new field is started; a false result
                    // keeps the field menu.
                    if (_controller.LeaveField(true))
                    {
                        ChangeAppSts(AppSts.FIELD_CREATE_KML);
                    }

                    break;
                case AppSts.FIELD_CREATE_KML:
                    // Get the corresponding user control
                    var ucCreateField = (ucCreateField)getUserControl("ucCreateField1");	// Get the user control
                    if (ucCreateField.L2_MouseUp())
                    {
                        ChangeAppSts(AppSts.FIELD_CREATE);
                    }
                    break;
                case AppSts.OPERATION_CREATE:
                    // Get the corresponding user control
                    var ucCreateOperation = (ucCreateOperation)getUserControl("ucCreateOperation1");	// Get the user control
                    if (ucCreateOperation.L2_MouseUp()) ChangeAppSts(AppSts.MAIN3D);
                    break;
                case AppSts.OPERATION_LOAD:
                    var ucLoadOperation = (ucLoadOperation)getUserControl("ucLoadOperation1");	// Get the user control
                    if (ucLoadOperation.L2_MouseUp()) ChangeAppSts(AppSts.MAIN3D);
                    break;
            }
        }

        /// <summary>
        /// The state of the leftmost third button has changed
        /// </summary>
        private void pctL3_OnAppStatusChange()
        {
            // In the field group only FIELD_EDIT gets the edit caption, because 0x221 >> 4 is
            // 0x22; FIELD and FIELD_LOAD fall through to the per-state switch.
            switch ((int)CurrentAppSts & 0xFF00)
            {
                case 0x100:
                    pctL3.Update("sfkRegistration", "0101.png");
                    return;
                case 0x200:
                    // Edit field options
                    if ((int)CurrentAppSts >> 4 == 0x22)
                    {
                        pctL3.Update("sfkEditField", "0401.png");
                        return;
                    }
                    break;
                case 0x300:
                    pctL3.Update("sfkField", "pField.png");
                    return;
                case 0x400:
                    pctL3.Update("sfkLines", "0626.png");
                    return;
                case 0x500:
                    pctL3.Update("sfkGPS", "0045.png");
                    return;
                case 0x800:
                    pctL3.Update("sfkSectionController", "pSetting.png");
                    return;
                default:
                    break;
            }

            switch (CurrentAppSts)
            {
                case AppSts.FIELD:
                    pctL3.Update("sfkNewOperation", "0402.png");
                    return;
                case AppSts.FIELD_LOAD:
                    pctL3.Update("sfkCurve", "0629.png");
                    return;
                default:
                    pctL3.Update(null, null);
                    return;
            }
        }

        /// <summary>
        /// The user released the leftmost third button
        /// </summary>
        private void pctL3_MouseUp(object sender, MouseEventArgs e)
        {

            // Outside the listed groups only the FIELD menu reacts, opening operation creation
            // after LeaveField(true) succeeds; L3 presses elsewhere do nothing.
            switch ((int)CurrentAppSts & 0xFF00)
            {
                case 0x100:
                    ChangeAppSts(AppSts.REG);
                    return;
                case 0x300:
                    if (_controller.CheckField()) ChangeAppSts(AppSts.INFO_FIELD);
                    return;
                case 0x400:
                    ChangeAppSts(AppSts.REG_LINE);
                    return;
                case 0x500:
                    ChangeAppSts(AppSts.CONFIG_GPS);
                    return;
                default:
                    break;
            }


            switch (CurrentAppSts)
            {
                case AppSts.FIELD:
                    if (_controller.LeaveField(true))
                    {
                        ChangeAppSts(AppSts.OPERATION_CREATE);
                    }
                    break;

            }
        }

        /// <summary>
        /// The state of the leftmost fourth button has changed
        /// </summary>
        private void pctL4_OnAppStatusChange()
        {
            switch ((int)CurrentAppSts & 0xFF00)
            {
                case 0x100:
                    pctL4.Update("sfkSetup", "pConfig.png");
                    return;
                case 0x300:
                    pctL4.Update("sfkSystem", "0081.png");
                    return;
                case 0x400:
                    pctL4.Update("sfkHeight", "0026.png");
                    return;
                case 0x500:
                    pctL4.Update("sfkSystem", "0081.png");
                    return;
                default:
                    break;
            }

            switch (CurrentAppSts)
            {
                case AppSts.FIELD:
                    pctL4.Update("sfkLoad", "0403.png");
                    break;
                case AppSts.FIELD_LOAD:
                    pctL4.Update("sfkContour", "0630.png");
                    break;
                case AppSts.FIELD_EDIT:
                    pctL4.Update("sfkEditABLine", "pAB.png");
                    break;
                default:
                    pctL4.Update(null, null);
                    break;
            }
        }

        /// <summary>
        /// The user released the leftmost fourth button
        /// </summary>
        private void pctL4_MouseUp(object sender, MouseEventArgs e)
        {
            // In the field group only the FIELD menu reacts, opening the operation loader after
            // LeaveField(true) succeeds; FIELD_LOAD and FIELD_EDIT ignore L4.
            switch ((int)CurrentAppSts & 0xFF00)
            {
                case 0x100:
                    ChangeAppSts(AppSts.CONFIG_TUNE);
                    return;
                case 0x200:
                    if (CurrentAppSts == AppSts.FIELD && _controller.LeaveField(true))
                        ChangeAppSts(AppSts.OPERATION_LOAD);             
                    return;
                case 0x300:
                    ChangeAppSts(AppSts.INFO_ERROR);
                    return;
                case 0x400:
                    if (_controller.CheckField())
                    {
                        ChangeAppSts(AppSts.REG_HEIGHT);

                    }
                    return;
                case 0x500:
                    ChangeAppSts(AppSts.CONFIG_SCREEN);
                    return;
                default:
                    break;
            }
        }

        /// <summary>
        /// The state of the leftmost fifth button has changed
        /// </summary>
        private void pctL5_OnAppStatusChange()
        {
            // In the config group the caption depends on the machine: LFI when IsoBus LFI is
            // active, otherwise sfkSectionController for SelvodexCondor controllers or a fixed
            // caption for other types.
            switch ((int)CurrentAppSts & 0xFF00)
            {
                case 0x100:
                    pctL5.Update("sfkInfo", "0084.png");
                    return;
                case 0x200:
                    // Button used to load a field
                    if (CurrentAppSts == AppSts.FIELD)
                    {
                        pctL5.Update("sfkLoadFast", "0406.png");
                        return;
                    }
                    break;
                case 0x500:
                    // Button used to open section controller page
                    if (_controller.OrSettings.ActiveMachine.IsoBus.Lfi.Active)
                    {
                        pctL5.Update("LFI", "0095.png");
                        return;
                    }
                    string bottomRigthButtonCaption = _controller.OrSettings.ActiveMachine.IsoBus.SectionCtrl.Type == IbsSectionControllerType.SelvodexCondor ?
                        "sfkSectionController" : "Smart@Switch";
                    pctL5.Update(bottomRigthButtonCaption, "0095.png");
                    return;
                case 0x300:
                    pctL5.Update("sfkInternet", "0047.png");
                    return;
                case 0x400:
                    pctL5.Update("sfkTask", "0053.png");
                    return;
                default:
                    break;
            }

            switch (CurrentAppSts)
            {
                default:
                    pctL5.Update(null, null);
                    break;
            }
        }

        /// <summary>
        /// The user released the leftmost fifth button
        /// </summary>
        private void pctL5_MouseUp(object sender, MouseEventArgs e)
        {
            switch ((int)CurrentAppSts & 0xFF00)
            {
                case 0x100:
                    ChangeAppSts(AppSts.INFO_GPS);
                    return;
                case 0x200:
                    // Fast load works from the FIELD menu only. It is refused while the raster
                    // module is both configured and enabled, and otherwise needs a field and an
                    // active operation that is not temporary.
                    if (CurrentAppSts != AppSts.FIELD)
                        return;

                    // Button used to load a field
                    if (_controller.OrSettings.ActiveMachine.Raster.IsActive && _controller.OrRaster.Enabled)
                    {
                        string reason = Controller.GetResourceString("lblReason") + ": " + Controller.GetResourceString("lblGridModule");
                        _controller.ShowMessageBox("msgFeatureDisabled", reason,
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    if (_controller.CheckField())
                    {
                        if (!_controller.OrFields.ActiveOperation.IsTemporary)
                        {
                            ChangeAppSts(AppSts.OPERATION_LOADFAST);
                        }
                        else
                        {
                            _controller.ShowMessageBox("lblTempOperation", "msgFeatureDisabled",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }

                    return;
                case 0x300:
                    if (_controller.CheckInternetConnection()) ChangeAppSts(AppSts.INFO_WEB);
                    return;
                case 0x400:
                    // Control whether the registration is enabled or not.
                    if (!_controller.OrSettings.ActiveMachine.Registration.IsActive)
                    {
                        _controller.ShowMessageBox("msgFeatureDisabled", null, 
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    // Tasks also need the TASK module licence and then a field; each failed check
                    // shows its own message or none.
                    if (!_controller.OrLic.HasActivation(CategoryId.AAM, ModuleId.TASK))
                    {
                        _controller.ShowMessageBox("msgInvalidLicense", null, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    if (_controller.CheckField())
                    {
                        ChangeAppSts(AppSts.REG_TASK);
                    }
                    return;

                case 0x500:
                    // Button used to open section controller /LFI page
                    AppSts contr = _controller.OrSettings.ActiveMachine.IsoBus.Lfi.Active ? AppSts.CONFIG_LFI_CTRL : AppSts.CONFIG_SECTION_CTRL;
                    ChangeAppSts(contr); 
                    return;
                default:
                    break;
            }
        }

        /// <summary>
        /// The state of the leftmost sixth button has changed
        /// </summary>
        private void pctL6_OnAppStatusChange()
        {
            // >> 8 == 0x01 selects the main group (0x100 to 0x1FF). Drain steering on the
            // implement takes precedence over raster, the same order pctL6_MouseUp follows.
            if ((int)CurrentAppSts >> 8 == 0x01)
            {
                // Edit implement options
                if ((int)_controller.OrNavigation.TypeOfAux1 == (int)GuidanceType.DrainSteering)
                    pctL6.Update("sfkDrainage", "0091.png");
                else if (_controller.OrSettings.ActiveMachine.Raster.IsActive)
                    pctL6.Update("sfkRaster", "0092.png");
                else
                    pctL6.Update(null, null);
            }
            else if (CurrentAppSts == AppSts.FIELD)
                pctL6.Update("sfkEdit", "0401.png");
            else if ((int)CurrentAppSts >> 8 == 0x03)
                pctL6.Update("CAN", "pCAN.png");
            else if ((int)CurrentAppSts >> 8 == 0x05)
                pctL6.Update("VRA", "pLayers.png");
            else
                pctL6.Update(null, null);
        }

        /// <summary>
        /// The user released the leftmost sixth button
        /// </summary>
        private void pctL6_MouseUp(object sender, MouseEventArgs e)
        {
            switch ((int)CurrentAppSts & 0xFF00)
            {
                // ModifierKeys is compared for equality, so only Ctrl alone opens the debug window
                // and only Shift alone toggles the map; Ctrl+Shift does neither and falls through
                // to the normal drainage or raster action.
                case 0x100:
                    // Show debugger window
                    if (ModifierKeys == Keys.Control)
                    {
                        _controller.ControlDebugWindow();
                        return;
                    }

                    // Show hidden interface
                    if (ModifierKeys == Keys.Shift)
                    {
                        ShowHideGLControl();
                        return;
                    }

                    // Open the corresponding AppSts
                    if ((int)_controller.OrNavigation.TypeOfAux1 == (int)GuidanceType.DrainSteering)
                    {
                        if (_controller.CheckField())
                        {
                            ChangeAppSts(AppSts.EXTRA_DRAINAGE);
                        }
                    }
                    else if (_controller.OrSettings.ActiveMachine.Raster.IsActive)
                    {
                        // Raster needs the RASTER licence before the field check; without it the
                        // licence message is shown.
                        if (_controller.OrLic.HasActivation(CategoryId.AAM, ModuleId.RASTER))
                        {
                            if (_controller.CheckField())
                            {
                                ChangeAppSts(AppSts.EXTRA_RASTER);
                            }
                        }
                        else
                        {
                            _controller.ShowMessageBox("msgInvalidLicense", null, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    return;
                case 0x200:
                    if (CurrentAppSts == AppSts.FIELD && _controller.CheckField())
                    {
                        ChangeAppSts(AppSts.OPERATION_EDIT);
                    }
                    return;
                case 0x300:
                    ChangeAppSts(AppSts.INFO_CAN);
                    return;
                case 0x400:
                    return;
                case 0x500:
                    // VRA configuration needs the VRA module licence.
                    if (_controller.OrLic.HasActivation(CategoryId.AAM, ModuleId.VRA))
                    {
                        ChangeAppSts(AppSts.CONFIG_VRA);
                    }
                    else
                    {
                        _controller.ShowMessageBox("msgInvalidLicense", null, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    return;

                default:
                    break;
            }
        }

        /// <summary>
        /// The state of the rightmost upper button has changed
        /// </summary>
        private void pctR1_OnAppStatusChange()
        {
            // The zoom state list here must match the ones in pctR1_MouseDown, pctR1_MouseUp and
            // the three R2 handlers. Otherwise a key could show zoom without acting, or a press
            // could start a zoom thread whose flag no release clears.
            switch (CurrentAppSts)
            {
                case AppSts.MAIN3D:
                case AppSts.MAIN2D:
                case AppSts.FIELD_CREATE_SCU:
                case AppSts.FIELD_CREATE_KML:
                case AppSts.OPERATION_EDIT:						
                case AppSts.OPERATION_LOADFAST:
                case AppSts.REG_POI:
                case AppSts.REG_LINE:
                case AppSts.REG_TASK:
                case AppSts.REG_HEIGHT:
				case AppSts.CONFIG_SCREEN:
                case AppSts.CONFIG_VRA:
                case AppSts.CONFIG_SECTION_CTRL:
				case AppSts.EXTRA_RASTER:
				case AppSts.EXTRA_DRAINAGE:
                    pctR1.Update("sfkZoomIn", "pViewmag+.png");
                    break;
                case AppSts.MAIN:
                    pctR1.Update(null, null);
                    break;

                case AppSts.FIELD_EDIT:
                    pctR1.Update("sfkChangeName", "pEdit.png");
                    break;

                case AppSts.INFO_VERSION:
                case AppSts.INFO_ERROR:
                case AppSts.INFO_DIAGNOSTICS:
                case AppSts.INFO_LICENSE:
                    pctR1.Update("sfkErrorMessage", "0032.png");
                    break;

                case AppSts.INFO_FIELD:
                case AppSts.INFO_MAP:
                case AppSts.INFO_WORKLOG:
                    pctR1.Update("sfkDetails", "0084.png");
                    break;

                case AppSts.CONFIG_TUNE:
                case AppSts.CONFIG_ANTENNA:
                    pctR1.Update("sfkTuning", "pAdjust.png");
                    break;

                case AppSts.CONFIG_GPS:
                case AppSts.CONFIG_MODEM:
                    pctR1.Update("sfkReceiver", "1454.png");
                    break;

                case AppSts.INFO_GPS:
                case AppSts.INFO_INS:
                case AppSts.INFO_OUTDOOR:
                    pctR1.Update("sfkPosition", "pPoint.png");
                    break;

                case AppSts.EXTRA_EVENTMARKER:
                    pctR1.Update("sfkMarkerMargin", "pAdjust.png");
                    break;

                case AppSts.EXTRA_EVENTMARKER2:
                    pctR1.Update("sfkDistance1", "pAdjust.png");
                    break;

                case AppSts.REG_AREA:
                    pctR1.Update("sfkTopview", "pView.png");
                    break;

                case AppSts.REG_BROWSETASK:
                    pctR1.Update("sfkLoad", "pConfirm.png");
                    break;

                default:
                    pctR1.Update(null, null);
                    break;
            }
        }

        /// <summary>
        /// The user pressed the rightmost upper button
        /// </summary>
        private void pctR1_MouseDown(object sender, MouseEventArgs e)
        {
            // Zoom keys act on press and release, not on click. In top view with ZoomExtend on,
            // zooming in first turns ZoomExtend off.
            switch (CurrentAppSts)
            {
                case AppSts.MAIN3D:
                case AppSts.MAIN2D:
                case AppSts.FIELD_CREATE_SCU:
                case AppSts.FIELD_CREATE_KML:
                case AppSts.OPERATION_EDIT:
                case AppSts.OPERATION_LOADFAST:
                case AppSts.REG_POI:
                case AppSts.REG_LINE:
                case AppSts.REG_TASK:
                case AppSts.REG_HEIGHT:
				case AppSts.CONFIG_SCREEN:
                case AppSts.CONFIG_VRA:
                case AppSts.CONFIG_SECTION_CTRL:
				case AppSts.EXTRA_RASTER:
				case AppSts.EXTRA_DRAINAGE:
                    // Zoom in
                    if (_controller.OrOpenGL.TopView && _controller.OrOpenGL.ZoomExtend) _controller.OrOpenGL.ZoomExtend = false;
                    
                    
                    // Each press starts a new thread running Zoom. zoomIn must be true before
                    // Start, or the loop could test it first and exit at once; after that it zooms
                    // in every 100 ms until pctR1_MouseUp clears the flag.
                    Thread zoomInThread = new Thread(Zoom);
                    zoomIn = true;
                    zoomInThread.Start();
                    return;
            }
        }

        /// <summary>
        /// The user released the rightmost upper button
        /// </summary>
        private void pctR1_MouseUp(object sender, MouseEventArgs e)
        {
            switch (CurrentAppSts)
            {
                case AppSts.MAIN3D:
                case AppSts.MAIN2D:
                case AppSts.FIELD_CREATE_SCU:
                case AppSts.FIELD_CREATE_KML:
                case AppSts.OPERATION_EDIT:
                case AppSts.OPERATION_LOADFAST:
                case AppSts.REG_POI:
                case AppSts.REG_LINE:
                case AppSts.REG_TASK:
                case AppSts.REG_HEIGHT:
				case AppSts.CONFIG_SCREEN:
                case AppSts.CONFIG_VRA:
                case AppSts.CONFIG_SECTION_CTRL:
				case AppSts.EXTRA_RASTER:
				case AppSts.EXTRA_DRAINAGE:
                    // Clearing the flag ends the zoom thread after at most one more 100 ms step.
                    zoomIn = false;
                    return;
                // On info and config pages R1 opens the first page of the current row: any of
                // INFO_GPS, INFO_INS or INFO_OUTDOOR leads to INFO_GPS. This matches the right key
                // number that activateSoftkeys picks for each page.
                case AppSts.INFO_GPS:
                case AppSts.INFO_INS:
                case AppSts.INFO_OUTDOOR:
                    ChangeAppSts(AppSts.INFO_GPS);
                    return;

                case AppSts.INFO_FIELD:
                case AppSts.INFO_MAP:
                case AppSts.INFO_WORKLOG:
                    ChangeAppSts(AppSts.INFO_FIELD);
                    return;

                case AppSts.INFO_VERSION:
                case AppSts.INFO_ERROR:
                case AppSts.INFO_DIAGNOSTICS:
                case AppSts.INFO_LICENSE:
                    ChangeAppSts(AppSts.INFO_ERROR);
                    return;

                case AppSts.INFO_WEB:
                    return;

                case AppSts.CONFIG_TUNE:
                case AppSts.CONFIG_ANTENNA:
                    ChangeAppSts(AppSts.CONFIG_TUNE); return;

                case AppSts.CONFIG_GPS:
                case AppSts.CONFIG_MODEM:
                    ChangeAppSts(AppSts.CONFIG_GPS); return;

                // On the area page R1 toggles TopView with no state change.
                case AppSts.REG_AREA:
                    // Change the view of the GL screen
                    _controller.OrOpenGL.TopView = !_controller.OrOpenGL.TopView;
                    break;

                case AppSts.OPERATION_LOAD:
                case AppSts.CONFIG_TUNE_AUX:
                default:
                    return;
            }
        }

        /// <summary>
        /// The state of the rightmost second button has changed
        /// </summary>
        private void pctR2_OnAppStatusChange()
        {
            switch (CurrentAppSts)
            {
                case AppSts.MAIN3D:
                case AppSts.MAIN2D:
                case AppSts.FIELD_CREATE_SCU:
                case AppSts.FIELD_CREATE_KML:
                case AppSts.OPERATION_EDIT:
                case AppSts.OPERATION_LOADFAST:
                case AppSts.REG_POI:
                case AppSts.REG_LINE:
                case AppSts.REG_TASK:
                case AppSts.REG_HEIGHT:
				case AppSts.CONFIG_SCREEN:
                case AppSts.CONFIG_VRA:
                case AppSts.CONFIG_SECTION_CTRL:
				case AppSts.EXTRA_RASTER:
				case AppSts.EXTRA_DRAINAGE:
                   pctR2.Update("sfkZoomOut", "pViewmag-.png");
                    break;
                case AppSts.MAIN:
                    pctR2.Update(null, null);
                    break;

                case AppSts.FIELD_EDIT:
                    pctR2.Update("sfkMachineWidth", "pEdit.png");
                    break;

                case AppSts.INFO_FIELD:
                case AppSts.INFO_MAP:
                case AppSts.INFO_WORKLOG:
                    pctR2.Update("sfkWorkData", "0130.png");
                    break;

                case AppSts.INFO_VERSION:
                case AppSts.INFO_ERROR:
                case AppSts.INFO_DIAGNOSTICS:
                case AppSts.INFO_LICENSE:
                    pctR2.Update("sfkVersion", "0084.png");
                    break;

                case AppSts.CONFIG_TUNE:
                case AppSts.CONFIG_ANTENNA:
                    pctR2.Update("sfkOffsets", "pAB.png");
                    break;

                case AppSts.CONFIG_GPS:
                case AppSts.CONFIG_MODEM:
                    pctR2.Update("sfkModem", "0065.png");
                    break;

                case AppSts.INFO_GPS:
                case AppSts.INFO_INS:
                case AppSts.INFO_OUTDOOR:
                    pctR2.Update("sfkOrientation", "0046.png");
                    break;

                case AppSts.EXTRA_EVENTMARKER:
                    pctR2.Update("sfkMarkerSignal", "pAdjust.png");
                    break;

                case AppSts.EXTRA_EVENTMARKER2:
                    pctR2.Update("sfkDistance2", "pAdjust.png");
                    break;

                case AppSts.REG_AREA:
                    pctR2.Update("sfkContourOffset", "pAdjust.png");
                    break;

                case AppSts.REG_BROWSETASK:
                    pctR2.Update("sfkNewTask", "0625.png");
                    break;
                default:
                    pctR2.Update(null, null);
                    break;
            }
        }

        /// <summary>
        /// The user pressed the rightmost second button
        /// </summary>
        private void pctR2_MouseDown(object sender, MouseEventArgs e)
        {
            // At maximum zoom-out in top view no thread starts; ZoomExtend is turned on instead
            // when allowed, so the release only clears a zoomOut that is already false.
            switch (CurrentAppSts)
            {
                case AppSts.MAIN3D:
                case AppSts.MAIN2D:
                case AppSts.FIELD_CREATE_SCU:
                case AppSts.FIELD_CREATE_KML:
                case AppSts.OPERATION_EDIT:
                case AppSts.OPERATION_LOADFAST:
                case AppSts.REG_POI:
                case AppSts.REG_LINE:
                case AppSts.REG_TASK:
                case AppSts.REG_HEIGHT:
				case AppSts.CONFIG_SCREEN:
                case AppSts.CONFIG_VRA:
                case AppSts.CONFIG_SECTION_CTRL:
				case AppSts.EXTRA_RASTER:
				case AppSts.EXTRA_DRAINAGE:
                    // Zoom out
                    if (_controller.OrOpenGL.TopView && _controller.OrOpenGL.MaxZoomOut)
                    {
                        if (_controller.OrOpenGL.AllowExtendedZoom)
                        {                            
                            _controller.OrOpenGL.ZoomExtend = true;
                         }
                    }
                    else
                    {
                        // As with R1, the flag is set before Start so the loop sees it on its
                        // first check.
                        Thread zoomOutThread = new Thread(Zoom);
                        zoomOut = true;
                        zoomOutThread.Start();
                    }
                    return;
            }
        }

        /// <summary>
        /// The user released the rightmost second button
        /// </summary>
        private void pctR2_MouseUp(object sender, MouseEventArgs e)
        {
            switch (CurrentAppSts)
            {
                case AppSts.MAIN3D:
                case AppSts.MAIN2D:
                case AppSts.FIELD_CREATE_SCU:
                case AppSts.FIELD_CREATE_KML:
                case AppSts.OPERATION_EDIT:
                case AppSts.OPERATION_LOADFAST:
                case AppSts.REG_POI:
                case AppSts.REG_LINE:
                case AppSts.REG_TASK:
                case AppSts.REG_HEIGHT:
				case AppSts.CONFIG_SCREEN:
                case AppSts.CONFIG_VRA:
                case AppSts.CONFIG_SECTION_CTRL:
				case AppSts.EXTRA_RASTER:
				case AppSts.EXTRA_DRAINAGE:
                    zoomOut = false;
                    return;

                // R2 opens the second page of each row: INS, work log, version, antenna or modem.
                case AppSts.INFO_GPS:
                case AppSts.INFO_INS:
                case AppSts.INFO_OUTDOOR:
                    ChangeAppSts(AppSts.INFO_INS);
                    return;

                case AppSts.INFO_FIELD:
                case AppSts.INFO_MAP:
                case AppSts.INFO_WORKLOG:
                    ChangeAppSts(AppSts.INFO_WORKLOG);
                    return;

                case AppSts.INFO_VERSION:
                case AppSts.INFO_ERROR:
                case AppSts.INFO_DIAGNOSTICS:
                case AppSts.INFO_LICENSE:
                    ChangeAppSts(AppSts.INFO_VERSION);
                    return;

                case AppSts.INFO_WEB:
                    return;

                case AppSts.CONFIG_TUNE:
                case AppSts.CONFIG_ANTENNA:
                    // Antenna setup is refused in basic operation mode with a power-user message.
                    if (_controller.OrSettings.ActiveUser.BasicOpMode)
                    {
                        _controller.ShowMessageBox("msgPowerUserRequired", null,
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        ChangeAppSts(AppSts.CONFIG_ANTENNA);
                    }
                    return;
                case AppSts.CONFIG_GPS:
                case AppSts.CONFIG_MODEM:
                    ChangeAppSts(AppSts.CONFIG_MODEM);
                    return;

                // On the area page R2 calls the polygon page's EditExpansion instead of changing
                // state.
                case AppSts.REG_AREA:
                    var ucPolygon = (ucPolygon)getUserControl("ucPolygon1");
                    ucPolygon.EditExpansion();
                    return;
                case AppSts.OPERATION_LOAD:
                case AppSts.CONFIG_TUNE_AUX:
                default:
                    return;
            }
        }

        /// <summary>
        /// The state of the rightmost third button has changed
        /// </summary>
        private void pctR3_OnAppStatusChange()
        {
            // The flag is cleared first and set again only when a manual-steering caption is
            // chosen. A value left from an earlier screen therefore cannot drive ManualOverride
            // where R3 means something else.
            manualRightButton = false;

            switch (CurrentAppSts)
            {
                // On these screens the caption follows the first matching guidance type in this
                // order: side shift, disk, plough, drain digger, drain steering.
                // pctR4_OnAppStatusChange uses the same order for the opposite direction.
                case AppSts.MAIN3D:
                case AppSts.MAIN2D:
                case AppSts.OPERATION_LOADFAST:
                case AppSts.CONFIG_TUNE:
                    // Move Right
                    if (_controller.OrNavigation.TypeOfMain == GuidanceType.CenterShift || _controller.OrNavigation.TypeOfMain == GuidanceType.CenterShiftCan || _controller.OrNavigation.TypeOfAux1 == GuidanceType.CenterShift || _controller.OrNavigation.TypeOfAux1 == GuidanceType.CenterShiftCan)
                    {
                        pctR3.Update("sfkSideShiftRight", "0050.png");
                        manualRightButton = true;
                    }
                    else if (_controller.OrNavigation.TypeOfAux1 == GuidanceType.Disk || _controller.OrNavigation.TypeOfAux1 == GuidanceType.DiskCan)
                    {
                        pctR3.Update("sfkDiskRight", "0050.png");
                        manualRightButton = true;
                    }
                    else if (_controller.OrNavigation.TypeOfMain == GuidanceType.HydraulicPlough || _controller.OrNavigation.TypeOfMain == GuidanceType.CanModulePlough || _controller.OrNavigation.TypeOfAux1 == GuidanceType.OnlandPlough || _controller.OrNavigation.TypeOfAux1 == GuidanceType.OnlandPloughCan)
                    {
                        pctR3.Update("sfkPloughWiden", "pSideShift.png");
                        manualRightButton = true;
                    }
                    else if (_controller.OrNavigation.TypeOfMain == GuidanceType.DrainDiggerCan || _controller.OrNavigation.TypeOfMain == GuidanceType.DrainDigger)
                    {
                        pctR3.Update("sfkUp", "0052.png");
                        manualRightButton = true;
                    }
                    else if ((_controller.OrNavigation.TypeOfAux1) == GuidanceType.DrainSteering)
                    {
                        pctR3.Update("sfkUp", "0052.png");
                        manualRightButton = true;
                    }
                    else pctR3.Update(null, null);
                    break;

                case AppSts.INFO_VERSION:
                case AppSts.INFO_ERROR:
                case AppSts.INFO_DIAGNOSTICS:
                case AppSts.INFO_LICENSE:
                    pctR3.Update("sfkDebug", "heart.png");
                    break;

                case AppSts.INFO_FIELD:
                case AppSts.INFO_MAP:
                case AppSts.INFO_WORKLOG:
                    pctR3.Update("sfkMap", "0091.png");
                    break;

                case AppSts.INFO_GPS:
                case AppSts.INFO_INS:
                case AppSts.INFO_OUTDOOR:
                    pctR3.Update("sfkOutdoor", "0098.png");
                    break;

                case AppSts.EXTRA_EVENTMARKER:
                    pctR3.Update("sfkMarkerSnap", "pAdjust.png");
                    break;

                case AppSts.EXTRA_EVENTMARKER2:
                    pctR3.Update("sfkMargin", "pAdjust.png");
                    break;
				case AppSts.EXTRA_DRAINAGE:
					pctR3.Update("sfkUp", "0052.png");
					manualRightButton = true;
					break;
                default:
                    pctR3.Update(null, null);
                    break;
            }
        }

        /// <summary>
        /// The user pressed the rightmost third button
        /// </summary>
        private void pctR3_MouseDown(object sender, MouseEventArgs e)
        {
            switch (CurrentAppSts)
            {
                case AppSts.MAIN3D:
                case AppSts.MAIN2D:
                case AppSts.OPERATION_LOADFAST:
                case AppSts.CONFIG_TUNE:
				case AppSts.EXTRA_DRAINAGE:
                    // Press and release pair up: ManualOverride(false) here and ManualRelease on
                    // release. R4 does the same with ManualOverride(true).
                    if (manualRightButton) _controller.OrNavigation.ManualOverride(false);
                    return;
            }
        }

        /// <summary>
        /// The user released the rightmost third button
        /// </summary>
        private void pctR3_MouseUp(object sender, MouseEventArgs e)
        {
            switch (CurrentAppSts)
            {
                case AppSts.MAIN3D:
                case AppSts.MAIN2D:
                case AppSts.OPERATION_LOADFAST:
                case AppSts.CONFIG_TUNE:
				case AppSts.EXTRA_DRAINAGE:
                    if (manualRightButton) _controller.OrNavigation.ManualRelease();
                    return;
                // R3 opens the third page of each row: map, outdoor sensor or diagnostics.
                case AppSts.INFO_FIELD:
                case AppSts.INFO_MAP:
                case AppSts.INFO_WORKLOG:
                    ChangeAppSts(AppSts.INFO_MAP);
                    return;
                case AppSts.INFO_GPS:
                case AppSts.INFO_INS:
                case AppSts.INFO_OUTDOOR:
                    ChangeAppSts(AppSts.INFO_OUTDOOR);
                    return;
                case AppSts.INFO_VERSION:
                case AppSts.INFO_ERROR:
                case AppSts.INFO_DIAGNOSTICS:
                case AppSts.INFO_LICENSE:
                    ChangeAppSts(AppSts.INFO_DIAGNOSTICS);
                    return;
                case AppSts.INFO_WEB:
                    return;
            }
        }

        /// <summary>
        /// The state of the rightmost fourth button has changed
        /// </summary>
        private void pctR4_OnAppStatusChange()
        {
            // Both flags are cleared first. The boundary branch returns before manualLeftButton
            // can be set, so pctR4_MouseDown does nothing while the boundary key is shown.
            manualLeftButton = false;

            // Field boundary recording softkey takes precedence
            hasSelvodexBoundaryRecordSoftkey = false;
            if (displaySelvodexBoundaryRecordSoftkey())
            {
                pctR4.Update("sfkFieldBoundary", "0623.png");
                // Status is set here and kept by activateSoftkeys, because
                // hasSelvodexBoundaryRecordSoftkey is true.
                pctR4.Status = getSelvodexBoundaryRecordStatus();
                hasSelvodexBoundaryRecordSoftkey = true;
                return;
            }

            switch (CurrentAppSts)
            {
                case AppSts.MAIN3D:
                case AppSts.MAIN2D:
                case AppSts.OPERATION_LOADFAST:
                case AppSts.CONFIG_TUNE:
                    // Default steering                   
                    // Move Left
                    if (_controller.OrNavigation.TypeOfMain == GuidanceType.CenterShift || _controller.OrNavigation.TypeOfMain == GuidanceType.CenterShiftCan || _controller.OrNavigation.TypeOfAux1 == GuidanceType.CenterShift || _controller.OrNavigation.TypeOfAux1 == GuidanceType.CenterShiftCan)
                    {
                        pctR4.Update("sfkSideShiftLeft", "0049.png");
                        manualLeftButton = true;
                    }
                    else if (_controller.OrNavigation.TypeOfAux1 == GuidanceType.Disk || _controller.OrNavigation.TypeOfAux1 == GuidanceType.DiskCan)
                    {
                        pctR4.Update("sfkDiskLeft", "0049.png");
                        manualLeftButton = true;
                    }
                    else if (_controller.OrNavigation.TypeOfMain == GuidanceType.HydraulicPlough || _controller.OrNavigation.TypeOfMain == GuidanceType.CanModulePlough || _controller.OrNavigation.TypeOfAux1 == GuidanceType.OnlandPlough || _controller.OrNavigation.TypeOfAux1 == GuidanceType.OnlandPloughCan)
                    {
                        pctR4.Update("sfkPloughNarrow", "pSideShift.png");
                        manualLeftButton = true;
                    }
                    else if (_controller.OrNavigation.TypeOfMain == GuidanceType.DrainDiggerCan || _controller.OrNavigation.TypeOfMain == GuidanceType.DrainDigger)
                    {
                        pctR4.Update("sfkDown", "0051.png");
                        manualLeftButton = true;
                    }
                    else if ((_controller.OrNavigation.TypeOfAux1) == GuidanceType.DrainSteering)
                    {
                        pctR4.Update("sfkDown", "0051.png");
                        manualLeftButton = true;
                    }
                    else pctR4.Update(null, null);
                    break;

                case AppSts.FIELD_EDIT:
                    pctR4.Update("sfkSprayerPath", "pEdit.png");
                    break;

                case AppSts.INFO_FIELD:
                case AppSts.INFO_MAP:
                case AppSts.INFO_WORKLOG:
                    pctR4.Update("sfkEdit", "0401.png");
                    break;

                case AppSts.INFO_VERSION:
                case AppSts.INFO_ERROR:
                case AppSts.INFO_DIAGNOSTICS:
                case AppSts.INFO_LICENSE:
                    pctR4.Update("sfkLicense", "0029.png");
                    break;

                case AppSts.EXTRA_EVENTMARKER2:
                    pctR4.Update("sfkSignalType", "pAdjust.png");
                    break;
                case AppSts.EXTRA_DRAINAGE:
					pctR4.Update("sfkDown", "0051.png");
					manualLeftButton = true;
					break;
                default:
                    pctR4.Update(null, null);
                    break;
            }
        }

        /// <summary>
        /// The user pressed the rightmost fourth button
        /// </summary>
        private void pctR4_MouseDown(object sender, MouseEventArgs e)
        {
            switch (CurrentAppSts)
            {
                case AppSts.MAIN3D:
                case AppSts.MAIN2D:
                case AppSts.OPERATION_LOADFAST:
                case AppSts.CONFIG_TUNE:
				case AppSts.EXTRA_DRAINAGE:
                    if (manualLeftButton) _controller.OrNavigation.ManualOverride(true);
                    return;
            }
        }

        /// <summary>
        /// The user released the rightmost fourth button
        /// </summary>
        private void pctR4_MouseUp(object sender, MouseEventArgs e)
        {
            // While the boundary key is shown, release toggles recording and skips ManualRelease;
            // no ManualOverride was issued, since manualLeftButton is false in that mode.
            if (hasSelvodexBoundaryRecordSoftkey)
            {
                handleSelvodexBoundarySoftkeyPress();
                return;
            }

            switch (CurrentAppSts)
            {
                case AppSts.MAIN3D:
                case AppSts.MAIN2D:
                case AppSts.OPERATION_LOADFAST:
                case AppSts.CONFIG_TUNE:
				case AppSts.EXTRA_DRAINAGE:
                    if (manualLeftButton) _controller.OrNavigation.ManualRelease();
                    return;

                case AppSts.INFO_FIELD:
                case AppSts.INFO_MAP:
                case AppSts.INFO_WORKLOG:
                    // From the information screen you jump directly to the operation editor
                    ChangeAppSts(AppSts.OPERATION_EDIT);
                    return;

                case AppSts.INFO_VERSION:
                case AppSts.INFO_ERROR:
                case AppSts.INFO_DIAGNOSTICS:
                case AppSts.INFO_LICENSE:
                    ChangeAppSts(AppSts.INFO_LICENSE);
                    return;
                case AppSts.INFO_WEB:
                    return;

            }
        }

        /// <summary>
        /// The state of the rightmost fifth button has changed
        /// </summary>
        private void pctR5_OnAppStatusChange()
        {
            //if the section controller is active, the button functionality differs
            if (_controller.OrNavigation.TypeOfAux1 == GuidanceType.None)
            {
                // Without implement guidance, R5 becomes the section controller's switch.
                // Controllers with IsSelvodexSprayer report their Active flag, others their main
                // switch status, shown as ON or OFF. Without valid section control R5 is blank.
                if (_controller.OrIBS.HasValidSectionControl)
                {
                    //set the desired bool according to used section controller type
                    bool status = (_controller.OrIBS.mySectionController.IsSelvodexSprayer) ?
                         _controller.OrIBS.mySectionController.Active :
                         _controller.OrIBS.mySectionController.MainSwitchStatus;

                    if (status)
                    {
                        pctR5.Update("sfkSectionController", "0095.png");
                        pctR5.Status = SoftkeyType.ON;
                    }
                    else
                    {
                        pctR5.Update("sfkSectionController", "0095.png");
                        pctR5.Status = SoftkeyType.OFF;
                    }

                    return;
                }
                else
                {
                    pctR5.Update(null, null);
                    return;
                }
            }

            // With implement guidance, R5 is the implement engage key: engaged shows only the
            // image with status ON, and otherwise a caption for the implement type with status
            // OFF.
            if (_controller.OrNavigation.Aux1.Engaged)
            {
                pctR5.Update(null, "1453.png");
                pctR5.Status = SoftkeyType.ON;
            }
            else
            {
                switch (_controller.OrNavigation.TypeOfAux1)
                {
                    case GuidanceType.Disk:
                    case GuidanceType.DiskCan:
                        pctR5.Update("sfkDisk", "1453.png"); break;
                    case GuidanceType.CenterShift:
                    case GuidanceType.CenterShiftCan:
                        pctR5.Update("sfkSideShift", "1453.png"); break;
                    case GuidanceType.OnlandPlough:
                    case GuidanceType.OnlandPloughCan:
                        pctR5.Update("sfkPlough", "1453.png"); break;
                    case GuidanceType.PassiveImplement:
                        pctR5.Update("sfkMachine", "1453.png"); break;
                    case GuidanceType.DrainSteering:
                        pctR5.Update("sfkDrain", "1453.png"); break;
                }

                pctR5.Status = SoftkeyType.OFF;
            }
        }

        /// <summary>
        /// The user pressed the rightmost fifth button
        /// </summary>
        private void pctR5_MouseDown(object sender, MouseEventArgs e)
        {
            // Return to normal state
            bool allowDirectives = false;

            // Section control path: except on the FIELD menu, it toggles the activate switch
            // (IsSelvodexSprayer controllers, unless PreventSmartSwitchActivation blocks it) or
            // the main valve. R5 is then refreshed at once so its ON or OFF status follows.
            if (_controller.OrNavigation.TypeOfAux1 == GuidanceType.None)
            {
                if (_controller.OrIBS.HasValidSectionControl)
                {
                    allowDirectives = true;

                    // Prevent when tractor guidance page
                    if (CurrentAppSts == AppSts.FIELD)
                        allowDirectives = false;

                    if (allowDirectives)
                    {
                        // To control the main valve based on section controller in use
                        if (_controller.OrIBS.mySectionController.IsSelvodexSprayer)
                        {
                            if (_controller.PreventSmartSwitchActivation)
                            {
                                _controller.ShowMessageBox("msgSectionControlActivationNotAllowed", null, 
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }

                            _controller.OrIBS.SectionControllerActivateSwitch();
                        }
                        else
                        {
                            _controller.OrIBS.SectionControllerMainValveSwitch();
                        }

                        pctR5_OnAppStatusChange();
                    }

                }
            }
            else
            {
                // Implement engage is allowed on every screen of the main, info, registration,
                // config and extra groups (>> 8 gives 0x01 or 0x03 to 0x06), and on the FIELD
                // menu, operation edit and fast load. Elsewhere, e.g. FIELD_CREATE, the press is
                // ignored.
                if ((int)CurrentAppSts >> 8 == 0x01) allowDirectives = true;
                if ((int)CurrentAppSts >> 8 == 0x03) allowDirectives = true;
                if ((int)CurrentAppSts >> 8 == 0x04) allowDirectives = true;
                if ((int)CurrentAppSts >> 8 == 0x05) allowDirectives = true;
                if ((int)CurrentAppSts >> 8 == 0x06) allowDirectives = true;
                if (CurrentAppSts == AppSts.FIELD) allowDirectives = true;
                if (CurrentAppSts == AppSts.OPERATION_EDIT) allowDirectives = true;
                if (CurrentAppSts == AppSts.OPERATION_LOADFAST) allowDirectives = true;

                // Toggle implement guidance automatic
                if (allowDirectives)
                {
                    // A failed Aux1Switch is reported with the navigation's aux engage error
                    // message.
                    EngageErrorType error = _controller.OrNavigation.Aux1Switch();
                    if (error != EngageErrorType.NoError)
                    {
                        _controller.DisplayEngageError(error, _controller.OrNavigation.AuxEngageErrorMessage);
                    }
                }
            }
        }

        /// <summary>
        /// The user released the rightmost fifth button
        /// </summary>
        private void pctR5_MouseUp(object sender, MouseEventArgs e)
        {
            // Release only refreshes the caption and status, reflecting any change made on press.
            pctR5_OnAppStatusChange();
        }

        /// <summary>
        /// The state of the rightmost sixth button has changed
        /// </summary>
        private void pctR6_OnAppStatusChange()
        {
            // Main engage key: while main guidance is engaged it shows only the image with status
            // ON. Otherwise it shows GO when there is no implement guidance, or the tractor
            // caption when there is, with status OFF.
            if (_controller.OrNavigation.Main.Engaged)
            {
                pctR6.Update(null, "1453.png");
                pctR6.Status = SoftkeyType.ON;
            }
            else
            {

                if (_controller.OrNavigation.TypeOfAux1 == GuidanceType.None)
                {
                    pctR6.Update("GO", "1453.png");
                }
                else
                {
                    pctR6.Update("sfkTractor", "1453.png");
                }

                pctR6.Status = SoftkeyType.OFF;
            }
        }

        /// <summary>
        /// The user pressed the rightmost sixth button
        /// </summary>
        private void pctR6_MouseDown(object sender, MouseEventArgs e)
        {
            // Same screens as implement engage, plus FIELD_CREATE_SCU (CONFIG_SECTION_CTRL already
            // falls in the 0x05 group). External GO, operation mode and seat events call this
            // handler with null arguments, so the same screen rule applies to them.
            bool allowDirectives = (int)CurrentAppSts >> 8 == 0x01
                                   || (int)CurrentAppSts >> 8 == 0x03
                                   || (int)CurrentAppSts >> 8 == 0x04
                                   || (int)CurrentAppSts >> 8 == 0x05
                                   || (int)CurrentAppSts >> 8 == 0x06
                                   || CurrentAppSts == AppSts.FIELD
                                   || CurrentAppSts == AppSts.OPERATION_EDIT
                                   || CurrentAppSts == AppSts.FIELD_CREATE_SCU
                                   || CurrentAppSts == AppSts.CONFIG_SECTION_CTRL
                                   || CurrentAppSts == AppSts.OPERATION_LOADFAST;

            // We are on one of the previous screens
            if (allowDirectives)
            {                
                // MainSwitch is used as a toggle: OnOperationModeEvent and OnOperatorSeatEvent
                // call this handler both to engage and to disengage.
                EngageErrorType error = _controller.OrNavigation.MainSwitch();
                if (error != EngageErrorType.NoError)
                {
                    _controller.DisplayEngageError(error, _controller.OrNavigation.MainEngageErrorMessage);
                }
            }
        }

        /// <summary>
        /// The user released the rightmost sixth button
        /// </summary>
        private void pctR6_MouseUp(object sender, MouseEventArgs e)
        {
            pctR6_OnAppStatusChange();
        }
        
        #endregion

		#region Main form certain events

		/// <summary>
		/// The status of the GPS connection has changed. Alert the user on high accuracy breaks.
		/// </summary>
        private void onGpsDataInvalidated(object sender, EventArgs e)
        {
            // A data invalidation is replayed as a main-antenna drop to NoSolution, so losing RTK
            // fixed this way also beeps and is logged.
            onGpsModeChanged(SolutionType.NoSolution, AntennaType.Main);
        }
		/// <summary>
		/// Beeps when the main antenna's solution drops from a high-accuracy mode. The &lt;= tests
		/// use the numeric order of SolutionType, treating every value up to IonoFreeFloat as a
		/// loss from IonoFreeHighPrecision or TerraStar3. Unknown is ignored without updating
		/// prevGpsMode, and other antennas are ignored entirely.
		/// </summary>
		private void onGpsModeChanged(SolutionType gpsMode, AntennaType antenna)
        {
            if (isShuttingDown) return;

            // We only monitor the GPS mode of the main antenna
            if (antenna == AntennaType.Main)
            {
                // Keep phantoms out
                if (gpsMode == SolutionType.Unknown) return;

                // Detect high signal accuracy disturbance
                bool soundAlarm = ((prevGpsMode == SolutionType.RTK_Fixed && gpsMode != SolutionType.RTK_Fixed) ||
                                   (prevGpsMode == SolutionType.IonoFreeHighPrecision && gpsMode <= SolutionType.IonoFreeFloat) ||
                                   (prevGpsMode == SolutionType.TerraStar4 && gpsMode == SolutionType.TerraStar3) ||
                                   (prevGpsMode == SolutionType.TerraStar3 && gpsMode <= SolutionType.IonoFreeFloat));
				// Beeps are limited to one per 10 s, yet the log still marks every detected drop
				// with (beep). RTK fixed lost at t=0 beeps; regained and lost again at t=6 s, it
				// is logged with (beep) but stays silent.
				if (soundAlarm)
				{
					if (((DateTime.Now - prevQualityLossAlarm).TotalSeconds > 10)) {
                        prevQualityLossAlarm = DateTime.Now;
                        _controller.OrDAC.Beeper = DO_SEQ.BEEP;
                        // The MCU beeper also sounds when a TNC is present and its MCU reports
                        // ready.
                        if(_controller.OrIBS.HasTNC && _controller.OrIBS.myTNC.IsMcuReady) {
                            // Also sound MCU beeper
                            _controller.OrIBS.myTNC.myMCU.Beeper = BeeperType.On;
                        }
                    }
					
				}

                // Remember current mode
                prevGpsMode = gpsMode;

                // On every mode change write to debugger
                string feedback = soundAlarm ? " (beep)" : "";
                // {0} prints the mode name and {0:D} its numeric value.
                _controller.OrDebug.Write(String.Format("GPS mode changed: {0} ({0:D}){1}", gpsMode, feedback));
            }
        }

		/// <summary>
		/// Marshals itself to the UI thread through Invoke, then logs and asks whether to
		/// reconnect. Yes calls Connect and re-enables the GPS watchdog; No leaves both unchanged.
		/// </summary>
		private void onGpsConnectionLost()
		{
            if (isShuttingDown) return;
            
		    if (InvokeRequired)
			{
				Invoke(new ShowMessageDelegate(onGpsConnectionLost));
			}
			else
			{
				_controller.OrDebug.Write("Connection with GPS lost", EntryType.Error, EntryId.GPS_Connection_Lost);
				DialogResult answer = _controller.ShowMessageBox("msgGpsConnectionLost", "msgReconnect",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (answer == DialogResult.Yes)
                {
                    _controller.OrGPS.Connect();
                    _controller.DisableGpsWatchdog = false;
                    _controller.OrDebug.Write("User restored GPS connection");
                }
			}
		}

        /// <summary>
        /// Called on auto disable event
        /// </summary>
        /// <param name="sender">The object initiating the event</param>
        /// <param name="instance">The device number</param>
        /// <param name="eventType">The type of event</param>
        private void onInsDisableEvent(object sender, byte instance, byte eventType)
        {
            // Ignored while shutting down. Instance 0 is reported as MAIN and any other instance
            // as AUX.
            if (isShuttingDown) return;

            _controller.OrDebug.Write(String.Format("INS module disabled ({0}). Check voltage!", instance));

            var instanceType = (instance == 0) ? "MAIN" : "AUX";
            _controller.ShowMessageBox("msgInsAutoDisabled", instanceType,
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        // Called whenever auto steer has been toggled manually or due to field setup
        public void OnAutoSteerChanged(GuidanceType Type, bool IsSteering)
        {}

        // Called whenever the main guidance engage state changes
        public void OnMainSteeringChanged(object sender, bool IsSteering)
        {
            // Allow main INS calibration only while steering
            if (_controller.OrDAC.MainINS.Enabled)
            {
                // Main INS calibration follows the engage state: allowed while steering, withdrawn
                // when steering stops.
                _controller.OrDAC.MainINS.AllowCalibration = IsSteering;
            }

            // DoOnUIThread runs the refresh on the UI thread whatever thread raised the event, and
            // drops it before the form is initialized.
            DoOnUIThread(pctR6_OnAppStatusChange);
        }

        // Called whenever the implement guidance engage state changes
        public void OnAux1SteeringChanged(object sender, bool IsSteering)
        {
            // Allow aux INS calibration only while steering
            if (_controller.OrDAC.AuxINS.Enabled)
            {
                _controller.OrDAC.AuxINS.AllowCalibration = IsSteering;
            }

            DoOnUIThread(pctR5_OnAppStatusChange);
        }
		
		/// <summary>
		/// Only informs the user; no guidance state changes here, and the dialog result is not
		/// used.
		/// </summary>
		public void OnEmergencyStopDetection()
		{
            if (isShuttingDown) return;

			DialogResult answer = _controller.ShowMessageBox("msgEmergencyStop", null,
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

        /// <summary>
        /// Only the press edge acts; the release is ignored. The press goes through
        /// pctR6_MouseDown, so it follows the same screen rule as the softkey.
        /// </summary>
        public void OnExternalMainGoEvent(object sender, bool isPressed)
        {
            if (isPressed)
            {
                _controller.OrDebug.Write(String.Format("External GO button pressed (main: {0})", 
                    _controller.OrNavigation.Main.Engaged));

                pctR6_MouseDown(null, null);
            }
        }

        /// <summary>
        /// Routes to R6 when the vehicle has implement guidance only, otherwise to R5.
        /// </summary>
        public void OnExternalAuxGoEvent(object sender, bool isPressed)
        {
            if (isPressed)
            {
                _controller.OrDebug.Write(String.Format("External GO button pressed (aux: {0})",
                    _controller.OrNavigation.Aux1.Engaged));

                // When only an implement is installed, we use the main GO button only
                if (_controller.OrVehicles.IsImplementGuidanceOnly)
                {
                    pctR6_MouseDown(null, null);
                }
                else
                {
                    pctR5_MouseDown(null, null);
                }
            }
        }

        /// <summary>
        /// Keeps plough guidance engagement in line with the operation mode. The press handlers
        /// toggle, so they are called only when the engage state differs from the mode: mode on
        /// while not steering engages, mode off while steering disengages. Main and implement
        /// ploughs are checked independently.
        /// </summary>
        public void OnOperationModeEvent(object sender, bool operationModeStatus)
        {
	        if (_controller.OrNavigation.TypeOfMain == GuidanceType.HydraulicPlough || _controller.OrNavigation.TypeOfMain == GuidanceType.CanModulePlough)
	        {
                if (operationModeStatus && !_controller.OrNavigation.IsSteering_Main)
                {   
                    // triggered if box is selected and fs is not already engaged
                    pctR6_MouseDown(null, null);
                }
                if (!operationModeStatus && _controller.OrNavigation.IsSteering_Main)
                {
                    // triggered if box is deselected and fs is already engaged
                    pctR6_MouseDown(null, null);
                }
	        }

            if (_controller.OrNavigation.TypeOfAux1 == GuidanceType.OnlandPlough || _controller.OrNavigation.TypeOfAux1 == GuidanceType.OnlandPloughCan)
            {
                if (operationModeStatus && !_controller.OrNavigation.IsSteering_Aux1)
                {
                    // triggered if box is selected and fs is not already engaged
                    pctR5_MouseDown(null, null);
                }
                if (!operationModeStatus && _controller.OrNavigation.IsSteering_Aux1)
                {
                    // triggered if box is deselected and fs is already engaged
                    pctR5_MouseDown(null, null);
                }
            }
        }

        /// <summary>
        /// Leaving the seat while main guidance is engaged shows a warning box that does not close
        /// itself. R6 is then pressed from the calling thread, subject to the screen rule in
        /// pctR6_MouseDown.
        /// </summary>
        public void OnOperatorSeatEvent(object sender, bool operatorPresent)
        {
            if (!operatorPresent && _controller.OrNavigation.Main.Engaged)
            {
                DoOnUIThread(() =>
                {
                    InvokeMessageType1(Controller.GetResourceString("msgOperatorPresenceLost"),
                        0, false, false, MessageBoxIcon.Exclamation);
                });

                pctR6_MouseDown(null, null);
            }
        }

        /// <summary>
        /// The boundary record key replaces R4 only on main screens and SCU field creation. It also
        /// needs a valid SelvodexCondor section controller, no implement guidance, and either no
        /// field or a field without contour.
        /// </summary>
        private bool displaySelvodexBoundaryRecordSoftkey()
        {
            bool displayFieldBound = (CurrentAppSts == AppSts.MAIN2D || CurrentAppSts == AppSts.MAIN3D ||
                                      CurrentAppSts == AppSts.FIELD_CREATE_SCU);

            return (displayFieldBound &&
                    _controller.OrIBS.HasValidSectionControl &&
                    _controller.OrIBS.mySectionController.Type == IbsSectionControllerType.SelvodexCondor &&
                    _controller.OrNavigation.TypeOfAux1 == GuidanceType.None &&
                    (!_controller.OrFields.HasField || _controller.OrFields.ActiveField.HasContour == false));
        }

        /// <summary>
        /// A loaded field with contour gives DEFAULT; otherwise the status is ON while boundary
        /// recording runs and OFF when it does not.
        /// </summary>
        private SoftkeyType getSelvodexBoundaryRecordStatus()
        {
            //if a field is loaded, the GPS status is not relevant to the softkey status
            if (_controller.OrFields.HasField && _controller.OrFields.ActiveField.HasContour)
            {
                return SoftkeyType.DEFAULT;
            }

            return (_controller.OrIBS.mySectionController.FieldControl.IsRecordingFieldBoundary) ?
                SoftkeyType.ON : SoftkeyType.OFF;

        }

        /// <summary>
        /// Toggles boundary recording: stopping generates the boundary from the record, starting
        /// clears the previous record first. With a contoured field loaded, a not-available message
        /// is shown instead. R4 is refreshed after a toggle so its status follows.
        /// </summary>
        private void handleSelvodexBoundarySoftkeyPress()
        {
            //with a field loaded, we shouldnt start section controller bounds
            if (_controller.OrFields.HasField && _controller.OrFields.ActiveField.HasContour)
            {
                DoOnUIThread(() =>
                {
                    InvokeMessageType2(Controller.GetResourceString("lblNotAvailable"), 
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                });
            }
            //toggle bounds based on current state
            else
            {
                if (_controller.OrIBS.mySectionController.FieldControl.IsRecordingFieldBoundary)
                {
                    _controller.OrIBS.mySectionController.FieldControl.IsRecordingFieldBoundary = false;
                    _controller.OrIBS.mySectionController.FieldControl.GenerateFieldBoundary();
                }
                else
                {
                    _controller.OrIBS.mySectionController.FieldControl.ClearFieldBoundaryRecord();
                    _controller.OrIBS.mySectionController.FieldControl.IsRecordingFieldBoundary = true;
                }

                //based on current and updated state
                pctR4_OnAppStatusChange();
            }
        }

        /// <summary>
        /// Determines if the section controller field screen will be displayed
        /// </summary>
        /// <returns>returns true when the section controller field screen should be displayed, false if not</returns>
        private bool detectSectionControllerState()
        {

            // True only with a valid, active section controller and either an SCU field or no
            // field loaded; pctL2_MouseUp then opens FIELD_CREATE_SCU instead of the field menu.
            if (_controller.OrIBS.HasValidSectionControl && _controller.OrIBS.mySectionController.Active)
            {
                return (_controller.OrFields.IsScuField || !_controller.OrFields.HasField);
            }

            return false;
        }

        /// <summary>
        /// Section controller status has changed, update the Section&Fan speed softkeys
        /// </summary>
        private void onSectionControllerStatusChanged(object sender, EventArgs e)
        {
            // Both keys depend on section controller state: R4 for the boundary key, R5 for the
            // main switch.
            pctR4_OnAppStatusChange();
            pctR5_OnAppStatusChange();
        }

        #endregion

		#region Mivatix.OpenGL control event

        /// <summary>
        /// OpenGL load-event
        /// </summary>
        private void glControl1_Load(object sender, EventArgs e)
        {

            // The OpenGL objects are initialized before the first viewport setup, and the render
            // loop starts only after both.
            _controller.OrOpenGL.Initialize();
            _controller.OrOpenGL.SetupViewport(glControl1.Width, glControl1.Height);

			// Windows renders from Application.Idle. Other platforms use a 50 ms timer, which
			// allows at most 20 frames per second.
			if (MivatixEnvironment.RunningPlatform == MivatixEnvironment.Platform.Windows)
			{
				Application.Idle += Application_Idle;
			}
			else
			{
				// Use a timer on other platforms
				glRenderTimer.Tick += glRenderTimer_Tick;
				glRenderTimer.Interval = 50;
				glRenderTimer.Start();
			}

	        sw.Start();			
        }

        /// <summary>
        /// OpenGL paint-event
        /// </summary>
        private void glControl1_Paint(object sender, PaintEventArgs e)
        {
            // Render scene
            Render();
        }

        /// <summary>
        /// OpenGL resize-event
        /// </summary>
        private void glControl1_Resize(object sender, EventArgs e)
        {
            // Resize viewport
            _controller.OrOpenGL.SetupViewport(glControl1.Width, glControl1.Height);

            // Redraw scene
            glControl1.Invalidate();
        }

		/// <summary>
		/// OpenGL click-event to handle map zoom reset
		/// </summary>
		private void glControl1_Click(object sender, EventArgs e)
		{
			// While panning, a click event follows mouse up. Avoid confusion by checking if mouse moved more than 5 pixels.
			int mouseDistX = Math.Abs(p2.X - p1.X);
			int mouseDistY = Math.Abs(p2.Y - p1.Y);
			// Example: a press at (100,100) dragged to (130,100) gives 30 pixels, so the click is
			// ignored; a press without movement gives 0 and toggles.
			if (mouseDistX > 5 || mouseDistY > 5) return;

            // Shift+click toggles OpenGL Enabled; a plain click toggles TopView.
            if (Control.ModifierKeys == Keys.Shift)
            {
                _controller.OrOpenGL.Enabled = !_controller.OrOpenGL.Enabled;
            }
            else _controller.OrOpenGL.TopView = !_controller.OrOpenGL.TopView;
		}

		/// <summary>
		/// OpenGL mouse down-event
		/// </summary>
		private void glControl1_MouseDown(object sender, MouseEventArgs e)
		{
			// p2 keeps the press point for glControl1_Click; p1 follows the drag.
			mouseDwn = true;
			p1.X = e.X;
			p1.Y = e.Y;
			p2 = p1;
		}

		/// <summary>
		/// OpenGL Mouse move-event
		/// </summary>
		private void glControl1_MouseMove(object sender, MouseEventArgs e)
		{
			if (mouseDwn)
			{
				Point p3 = new Point(e.X, e.Y);
				int dx = p3.X - p1.X;
				int dy = p3.Y - p1.Y;

				// Pans by the step since the previous move event, then advances p1, so consecutive
				// events add up to the total drag.
				_controller.OrOpenGL.Pan(dx, dy);
				p1 = p3;
			}
		}

        /// <summary>
        /// Ending the press stops panning; p1 and p2 keep their values for the Click event that
        /// follows.
        /// </summary>
        void glControl1_MouseUp(object sender, MouseEventArgs e)
        { mouseDwn = false; }

        /// <summary>
        /// Application idle event
        /// </summary>
        private void Application_Idle(object sender, EventArgs e)
        {
            // Render continuously when the application is idle
            while (glControl1.IsIdle)
            {
                // Render scene
                Render();

                // Avoid too fast rendering
                Thread.Sleep(10);
            }
        }

		/// <summary>
		/// Timer-driven render for non-Windows platforms. A tick that arrives while a previous
		/// Render has not returned is skipped.
		/// </summary>
		private void glRenderTimer_Tick(object sender, EventArgs e)
		{
            if (flgRenderScene) return;
            flgRenderScene = true;
			Render();
            flgRenderScene = false;
		}

        /// <summary>
        /// Animation in 3D (not used, just for testing purposes)
        /// </summary>
        private void Animate(double milliseconds)
        {
            // Rotate
            const float STEP = 50;
            // STEP is 50 units per second: 40 ms of elapsed time gives 40 / (1000 / 50) = 2 added
            // to rotation.
            float step = (float)milliseconds / (1000 / STEP);
            rotation += step;

            // Render scene
            Render();

        }

        /// <summary>
        /// For debugging purposes only.
        /// </summary>
        private void Accumulate(double milliseconds)
        {
            // Counts calls per second: once more than 1000 ms have accumulated, one second is
            // subtracted and the count restarts from 0.
            idleCounter++;
            accumulator += milliseconds;
            if (accumulator > 1000)
            {
                accumulator -= 1000;
                idleCounter = 0; // display FPS
            }
        }
        /// <summary>
        /// Returns the milliseconds since the previous call, or since glControl1_Load for the first
        /// call, and restarts the stopwatch.
        /// </summary>
        private double ComputeTimeSlice()
        {
            sw.Stop();
            double timeslice = sw.Elapsed.TotalMilliseconds;
            sw.Reset();
            sw.Start();
            return timeslice;
        }

        /// <summary>
        /// Render the GLObjects
        /// </summary>
        private void Render()
        {
            // A hidden map (Shift+L6, or a page leaving 100 pixels or less) is not rendered.
            // Buffers are swapped only when RenderScene reports that it drew a frame.
            if (!glControl1.Visible) return;

            // Swap buffers only when the scene is rendered
            if (_controller.OrOpenGL.RenderScene())
            {
                glControl1.SwapBuffers();
            }
        }



		/// <summary>
		/// In/decrease the zoom level
		/// </summary>
		private void Zoom()
		{
			// Runs on its own thread while a zoom key is held, one step every 100 ms. Both flags
			// can be true when both keys are held, giving one zoom-out and one zoom-in per step.
			while (zoomOut || zoomIn)
			{
                if (zoomOut)
                    _controller.OrOpenGL.ZoomOut();

                if (zoomIn)
                    _controller.OrOpenGL.ZoomIn();
					
				Thread.Sleep(MINIMUM_OPENGL_HEIGHT);
			}
		}
		
        /// <summary>
        /// Show or hide the GL control
        /// </summary>
        private void ShowHideGLControl()
        {
            // Toggles the manual hide. Pages leaving or resizing later keep the map hidden while
            // flgHideGLControl is true.
            if (flgHideGLControl)
            {
                flgHideGLControl = false;
                glControl1.Visible = true;
            }
            else
            {
                flgHideGLControl = true;
                glControl1.Visible = false;
            }
        }

        /// <summary>
        /// Requests a repaint, which raises glControl1_Paint and so Render; the message box methods
        /// call it after showing a box.
        /// </summary>
        public void InvalidateGL()
		{
			glControl1.Invalidate();
		}
		
		#endregion

        #region Properties
        /// <summary>
		/// Gets or sets the initialized state
		/// </summary>
		public bool Initialized { get; set; }

		/// <summary>
		/// Changed only by ChangeAppSts; the softkey handlers, the restore timer and the external
		/// event handlers all read it.
		/// </summary>
		public AppSts CurrentAppSts { get; private set; }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout for an 800x600 form: twelve 100-pixel softkeys at x 0 and x 700 with the
        /// info bar between them. L1 and every R key get MouseDown and MouseUp handlers, L2 to L6
        /// only MouseUp; initForm repositions everything at load.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmMain));
            this.pctL6 = new Softkey();
            this.pctL5 = new Softkey();
            this.pctL4 = new Softkey();
            this.pctL3 = new Softkey();
            this.pctL2 = new Softkey();
            this.pctR6 = new Softkey();
            this.pctR5 = new Softkey();
            this.pctR4 = new Softkey();
            this.pctR3 = new Softkey();
            this.pctR2 = new Softkey();
            this.pctR1 = new Softkey();
            this.pctL1 = new Softkey();
            this.ucInfoBar1 = new ucInfoBar();
            ((ISupportInitialize)(this.pctL6)).BeginInit();
            ((ISupportInitialize)(this.pctL5)).BeginInit();
            ((ISupportInitialize)(this.pctL4)).BeginInit();
            ((ISupportInitialize)(this.pctL3)).BeginInit();
            ((ISupportInitialize)(this.pctL2)).BeginInit();
            ((ISupportInitialize)(this.pctR6)).BeginInit();
            ((ISupportInitialize)(this.pctR5)).BeginInit();
            ((ISupportInitialize)(this.pctR4)).BeginInit();
            ((ISupportInitialize)(this.pctR3)).BeginInit();
            ((ISupportInitialize)(this.pctR2)).BeginInit();
            ((ISupportInitialize)(this.pctR1)).BeginInit();
            ((ISupportInitialize)(this.pctL1)).BeginInit();
            this.SuspendLayout();
            // 
            // pctL6
            // 
            this.pctL6.Location = new Point(0, 500);
            this.pctL6.Name = "pctL6";
            this.pctL6.Size = new Size(100, 100);
            this.pctL6.Status = SoftkeyType.DEFAULT;
            this.pctL6.TabIndex = 63;
            this.pctL6.TabStop = false;
            this.pctL6.MouseUp += new MouseEventHandler(this.pctL6_MouseUp);
            // 
            // pctL5
            // 
            this.pctL5.Location = new Point(0, 400);
            this.pctL5.Name = "pctL5";
            this.pctL5.Size = new Size(100, 100);
            this.pctL5.Status = SoftkeyType.DEFAULT;
            this.pctL5.TabIndex = 63;
            this.pctL5.TabStop = false;
            this.pctL5.MouseUp += new MouseEventHandler(this.pctL5_MouseUp);
            // 
            // pctL4
            // 
            this.pctL4.Location = new Point(0, 300);
            this.pctL4.Name = "pctL4";
            this.pctL4.Size = new Size(100, 100);
            this.pctL4.Status = SoftkeyType.DEFAULT;
            this.pctL4.TabIndex = 63;
            this.pctL4.TabStop = false;
            this.pctL4.MouseUp += new MouseEventHandler(this.pctL4_MouseUp);
            // 
            // pctL3
            // 
            this.pctL3.Location = new Point(0, 200);
            this.pctL3.Name = "pctL3";
            this.pctL3.Size = new Size(100, 100);
            this.pctL3.Status = SoftkeyType.DEFAULT;
            this.pctL3.TabIndex = 63;
            this.pctL3.TabStop = false;
            this.pctL3.MouseUp += new MouseEventHandler(this.pctL3_MouseUp);
            // 
            // pctL2
            // 
            this.pctL2.Location = new Point(0, 100);
            this.pctL2.Name = "pctL2";
            this.pctL2.Size = new Size(100, 100);
            this.pctL2.Status = SoftkeyType.DEFAULT;
            this.pctL2.TabIndex = 63;
            this.pctL2.TabStop = false;
            this.pctL2.MouseUp += new MouseEventHandler(this.pctL2_MouseUp);
            // 
            // pctR6
            // 
            this.pctR6.Location = new Point(700, 500);
            this.pctR6.Name = "pctR6";
            this.pctR6.Size = new Size(100, 100);
            this.pctR6.Status = SoftkeyType.DEFAULT;
            this.pctR6.TabIndex = 63;
            this.pctR6.TabStop = false;
            this.pctR6.MouseDown += new MouseEventHandler(this.pctR6_MouseDown);
            this.pctR6.MouseUp += new MouseEventHandler(this.pctR6_MouseUp);
            // 
            // pctR5
            // 
            this.pctR5.Location = new Point(700, 400);
            this.pctR5.Name = "pctR5";
            this.pctR5.Size = new Size(100, 100);
            this.pctR5.Status = SoftkeyType.DEFAULT;
            this.pctR5.TabIndex = 63;
            this.pctR5.TabStop = false;
            this.pctR5.MouseDown += new MouseEventHandler(this.pctR5_MouseDown);
            this.pctR5.MouseUp += new MouseEventHandler(this.pctR5_MouseUp);
            // 
            // pctR4
            // 
            this.pctR4.Location = new Point(700, 300);
            this.pctR4.Name = "pctR4";
            this.pctR4.Size = new Size(100, 100);
            this.pctR4.Status = SoftkeyType.DEFAULT;
            this.pctR4.TabIndex = 63;
            this.pctR4.TabStop = false;
            this.pctR4.MouseDown += new MouseEventHandler(this.pctR4_MouseDown);
            this.pctR4.MouseUp += new MouseEventHandler(this.pctR4_MouseUp);
            // 
            // pctR3
            // 
            this.pctR3.Location = new Point(700, 200);
            this.pctR3.Name = "pctR3";
            this.pctR3.Size = new Size(100, 100);
            this.pctR3.Status = SoftkeyType.DEFAULT;
            this.pctR3.TabIndex = 63;
            this.pctR3.TabStop = false;
            this.pctR3.MouseDown += new MouseEventHandler(this.pctR3_MouseDown);
            this.pctR3.MouseUp += new MouseEventHandler(this.pctR3_MouseUp);
            // 
            // pctR2
            // 
            this.pctR2.Location = new Point(700, 100);
            this.pctR2.Name = "pctR2";
            this.pctR2.Size = new Size(100, 100);
            this.pctR2.Status = SoftkeyType.DEFAULT;
            this.pctR2.TabIndex = 63;
            this.pctR2.TabStop = false;
            this.pctR2.MouseDown += new MouseEventHandler(this.pctR2_MouseDown);
            this.pctR2.MouseUp += new MouseEventHandler(this.pctR2_MouseUp);
            // 
            // pctR1
            // 
            this.pctR1.Location = new Point(700, 0);
            this.pctR1.Name = "pctR1";
            this.pctR1.Size = new Size(100, 100);
            this.pctR1.Status = SoftkeyType.DEFAULT;
            this.pctR1.TabIndex = 63;
            this.pctR1.TabStop = false;
            this.pctR1.MouseDown += new MouseEventHandler(this.pctR1_MouseDown);
            this.pctR1.MouseUp += new MouseEventHandler(this.pctR1_MouseUp);
            // 
            // pctL1
            // 
            this.pctL1.Location = new Point(0, 0);
            this.pctL1.Name = "pctL1";
            this.pctL1.Size = new Size(100, 100);
            this.pctL1.Status = SoftkeyType.DEFAULT;
            this.pctL1.TabIndex = 63;
            this.pctL1.TabStop = false;
            this.pctL1.MouseDown += new MouseEventHandler(this.pctL1_MouseDown);
            this.pctL1.MouseUp += new MouseEventHandler(this.pctL1_MouseUp);
            // 
            // ucInfoBar1
            // 
            this.ucInfoBar1.Controller = null;
            this.ucInfoBar1.GpsModeAux1 = SolutionType.NoSolution;
            this.ucInfoBar1.GpsModeMain = SolutionType.NoSolution;
            this.ucInfoBar1.Location = new Point(100, 0);
            this.ucInfoBar1.Name = "ucInfoBar1";
            this.ucInfoBar1.Size = new Size(599, 92);
            this.ucInfoBar1.TabIndex = 62;
            // 
            // frmMain
            // 
            this.AutoScaleBaseSize = new Size(5, 13);
            this.BackColor = Color.Black;
            this.ClientSize = new Size(800, 600);
            this.Controls.Add(this.pctL6);
            this.Controls.Add(this.pctL5);
            this.Controls.Add(this.pctL4);
            this.Controls.Add(this.pctL3);
            this.Controls.Add(this.pctL2);
            this.Controls.Add(this.pctR6);
            this.Controls.Add(this.pctR5);
            this.Controls.Add(this.pctR4);
            this.Controls.Add(this.pctR3);
            this.Controls.Add(this.pctR2);
            this.Controls.Add(this.pctR1);
            this.Controls.Add(this.pctL1);
            this.Controls.Add(this.ucInfoBar1);
            this.ForeColor = Color.White;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ObroRix";
            this.FormClosing += new FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new EventHandler(this.frmMain_Load);
            this.KeyDown += new KeyEventHandler(this.frmMain_KeyDown);
            this.KeyUp += new KeyEventHandler(this.frmMain_KeyUp);
            ((ISupportInitialize)(this.pctL6)).EndInit();
            ((ISupportInitialize)(this.pctL5)).EndInit();
            ((ISupportInitialize)(this.pctL4)).EndInit();
            ((ISupportInitialize)(this.pctL3)).EndInit();
            ((ISupportInitialize)(this.pctL2)).EndInit();
            ((ISupportInitialize)(this.pctR6)).EndInit();
            ((ISupportInitialize)(this.pctR5)).EndInit();
            ((ISupportInitialize)(this.pctR4)).EndInit();
            ((ISupportInitialize)(this.pctR3)).EndInit();
            ((ISupportInitialize)(this.pctR2)).EndInit();
            ((ISupportInitialize)(this.pctR1)).EndInit();
            ((ISupportInitialize)(this.pctL1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
