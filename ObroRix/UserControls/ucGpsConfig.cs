/*
 * Builds a four-tab settings panel for the position receiver and its two position outputs, and
 * writes each user change both to the live receiver or output object and to the active settings
 * held by the controller. The ActiveTabPage setter is the hub: every tab button sets it, and it
 * runs that tab's Init to refresh controls from settings, moves the chosen panel to the top of
 * pnlTab and resizes the whole control. The constructor must store the controller before it sets
 * ActiveTabPage, and the Load handler then enables, colours and labels options by receiver type
 * once. Tab 1 handlers change modes and correction formats on OrGPS, tab 2 edits the first output
 * through nmea1Cfg and SetupNMEAoutput, and tabs 3 and 4 share nmea2Cfg and write straight to
 * OrNmeaOutput properties. The flag flgDiffCorrSelectionAllowed is set when tab 1 is built and is
 * read again by the SBAS and TerraSTAR handlers.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Mivatix.Crs;
using Mivatix.Gps;
using Mivatix.Common;
using Mivatix.Dbg;
using ObroRix.Forms;

namespace ObroRix.UserControls
{
    /// <summary>
    /// Touch-screen settings panel with four tabs: receiver and correction options, the first
    /// position output, the second position output and the second output's antenna offset. Every
    /// change is written to both the live receiver or output object and the active settings.
    /// </summary>
    public class ucGpsConfig : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Takes the controller that supplies settings, the receiver and output objects, resources,
        /// colours and dialogs; every handler in this class reaches them through appController.
        /// </summary>
        public ucGpsConfig(Controller controller)
        {
            //This call is required by the ControlDesigner.
            InitializeComponent();

            // The controller must be assigned before ActiveTabPage is set below, because the
            // setter logs through it and initialises tab 1 from it.
            appController = controller;

            // No code in this class sets Visible back to true, so making the control visible is
            // left to whatever hosts it.
            Visible = false;
            // activeTabPage starts at 0, so this assignment gets past the equal-value guard in the
            // setter and really builds tab 1. Tab 1 is built here, before the Load handler runs
            // the enable* methods.
            ActiveTabPage = 1;

            // Runs after tab 1 has been laid out, so the height taken from pnlGpsConfig already
            // includes the tab 1 content.
            setSize();
            // Images are loaded by resource name through Controller; btnTab4 has no text in the
            // designer, so the image set here is its only face.
            setButtonImages();
            // Replaces the designer's fixed English captions with resource strings; the reference
            // caption gets its trailing colon added here rather than in the resource.
            setLabelCulture();
            // Runs after tab 1 has already been built and coloured by ActiveTabPage, and is given
            // the control's top-level Controls collection.
            appController.SetColors(Controls);

            // Same colour as the active tab button in ActiveTabPage, so the active button and the
            // panel read as one surface.
            pnlTab.BackColor = Color.FromName("Moccasin");
        }

        #region General things

        /// <summary>
        /// Enabling and labelling depend on the receiver type in the active system. These checks
        /// run once, when the control loads, not on every tab switch.
        /// </summary>
        private void ucGpsConfig_Load(object sender, System.EventArgs e)
        {
            // Each enable method reads ActiveSystem.Gps.Type and sets Enabled, colour or caption
            // on its own controls; none reads a result of another, so their order here does not
            // matter.
            enableRebootOption();
            enableSbasOption();
            // Sets btnTerraSTAR, which the designer starts as disabled, and also label7's caption
            // when the button is enabled.
            enableTerraSTAROption();
            // Overwrites the designer's "0°" in the elevation mask box, either with the stored
            // mask or with "-".
            enableMaskOption();
            // Tab 1 was already built by the constructor with all tab buttons enabled; this is
            // where tabs 2 to 4 may become unavailable.
            enableNmeaOption();

            // Changes the control's height by one pixel after loading, which raises a size change
            // once everything is enabled and labelled.
            Height += 1;
        }

        /// <summary>
        /// Painting of the outer panel is handed to the controller, together with the resource key
        /// of the panel's caption.
        /// </summary>
        private void pnlGpsConfig_Paint(object sender, PaintEventArgs e)
        {
            appController.PaintPanel(pnlGpsConfig, e, "lblGPSReceiver");
        }

        /// <summary>
        /// Draws a frame around the tab content. The top edge has a gap under the active tab button
        /// so that button looks joined to the panel. Light left and top edges with black right and
        /// bottom edges give a raised look.
        /// </summary>
        private void pnlTab_Paint(object sender, PaintEventArgs e)
        {
            // PapayaWhip is the light colour used for the left and top edges.
            Brush brush = new SolidBrush(Color.FromName("PapayaWhip"));
            // A 2-pixel pen, so each line covers about one pixel on either side of its coordinate.
            Pen p = new Pen(brush, 2);

            // Left and right ends of the gap in the top edge, in pnlTab coordinates.
            float x1, x2;
            // Reads the backing field, which holds the same value the ActiveTabPage getter
            // returns.
            switch (activeTabPage)
            {
                // Any value other than 2, 3 or 4 places the gap under tab 1, so x1 and x2 are
                // always assigned.
                default:
                    // The tab buttons are siblings of pnlTab inside pnlGpsConfig, so their Left is
                    // turned into pnlTab coordinates. For example, a button at 26 minus a panel at
                    // 15 puts the gap from 11 to 11 + 78 = 89.
                    x1 = btnTab1.Left - pnlTab.Left;
                    x2 = x1 + btnTab1.Width;
                    break;
                // With the designer positions, tab 2 gives 110 − 15 = 95, so the gap runs from 95
                // to 95 + 78 = 173.
                case 2:
                    x1 = btnTab2.Left - pnlTab.Left;
                    x2 = x1 + btnTab2.Width;
                    break;
                // Tab 3 gives 192 − 15 = 177, so the gap runs from 177 to 255.
                case 3:
                    x1 = btnTab3.Left - pnlTab.Left;
                    x2 = x1 + btnTab3.Width;
                    break;
                // Tab 4 is narrower: 276 − 15 = 261, and its width of 67 ends the gap at 328.
                case 4:
                    x1 = btnTab4.Left - pnlTab.Left;
                    x2 = x1 + btnTab4.Width;
                    break;
            }

            // Top edge left of the gap, from the corner to x1.
            e.Graphics.DrawLine(p, 0, 0, x1, 0);
            // Top edge right of the gap, from x2 to the panel's right end.
            e.Graphics.DrawLine(p, x2, 0, pnlTab.Width, 0);

            // Left edge, still in the light colour, over the full panel height.
            e.Graphics.DrawLine(p, 0, 0, 0, pnlTab.Height);

            // The same pen is reused in black for the right and bottom shadow edges.
            p.Color = Color.Black;
            // Drawn one pixel in from the edge so the 2-pixel pen is not clipped entirely by the
            // panel bounds.
            e.Graphics.DrawLine(p, (pnlTab.Width - 1), 0, (pnlTab.Width - 1), pnlTab.Height);
            // Bottom edge, drawn one pixel up for the same reason as the right edge.
            e.Graphics.DrawLine(p, 0, (pnlTab.Height - 1), pnlTab.Width, (pnlTab.Height - 1));
        }

        /// <summary>
        /// All four tab buttons only assign ActiveTabPage, which does the Init, layout, colouring
        /// and logging.
        /// </summary>
        private void btnTab1_Click(object sender, System.EventArgs e)
        {
            ActiveTabPage = 1;
        }

        /// <summary>
        /// enableNmeaOption can disable this button, and a disabled button raises no Click, so tab
        /// 2 can only be opened on supported receiver types.
        /// </summary>
        private void btnTab2_Click(object sender, System.EventArgs e)
        {
            ActiveTabPage = 2;
        }

        /// <summary>
        /// Opens the second output's settings, which share nmea2Cfg with tab 4.
        /// </summary>
        private void btnTab3_Click(object sender, System.EventArgs e)
        {
            ActiveTabPage = 3;
        }

        /// <summary>
        /// Opens the second output's antenna offset editor.
        /// </summary>
        private void btnTab4_Click(object sender, System.EventArgs e)
        {
            ActiveTabPage = 4;
        }

        /// <summary>
        /// Height follows the outer panel, which ActiveTabPage has already sized. Width fills the
        /// controller's client area.
        /// </summary>
        private void setSize()
        {
            // Example: a 180-pixel tab makes pnlGpsConfig 256 high, so the control becomes 256
            // high rather than the designer's 953.
            Height = pnlGpsConfig.Height;
            // pnlGpsConfig is anchored left and right, so widening the control stretches the outer
            // panel with it.
            Width = appController.ClientArea.Width;
        }

        private void setButtonImages()
        {
            btnGpsConnect.Image = Controller.GetResourceBitmap("0031.png");
            btnGpsRestart.Image = Controller.GetResourceBitmap("pRestart.png");
            btnSBAS.Image = Controller.GetResourceBitmap("0045.png");
            btnTerraSTAR.Image = Controller.GetResourceBitmap("0044.png");
            btnToggleDiffCorrType.Image = Controller.GetResourceBitmap("pNext.png");

            // The same edit image is used for all five edit buttons on tabs 2 and 3.
            btnBaudrate1.Image = Controller.GetResourceBitmap("pEdit.png");
            btnInterval1.Image = Controller.GetResourceBitmap("pEdit.png");
            btnBaudrate2.Image = Controller.GetResourceBitmap("pEdit.png");
            btnInterval2.Image = Controller.GetResourceBitmap("pEdit.png");
            btnAntenna.Image = Controller.GetResourceBitmap("pEdit.png");

            btnTab4.Image = Controller.GetResourceBitmap("pSetting.png");
            // The axis picture sits on tab 4 beside the offset boxes.
            pctAxis.Image = Controller.GetResourceBitmap("pAxis.png");
        }

        private void setLabelCulture()
        {
            // label2 and label9 caption the connect and reboot buttons on tab 1; label6 captions
            // the reference row on tab 3.
            label2.Text = Controller.GetResourceString("lblConnect");
            label9.Text = Controller.GetResourceString("lblReboot");
            label6.Text = Controller.GetResourceString("lblReference") + ":";
        }

        #endregion

        #region Tab 1 - GPS configurations

        /// <summary>
        /// Assigned once in the constructor and read by every handler; readonly so it cannot be
        /// swapped after construction.
        /// </summary>
        private readonly Controller appController;
        /// <summary>
        /// True when the receiver type allows a format choice and no NTRIP network supplies the
        /// format; combined with the current mode to enable the toggle button.
        /// </summary>
        private bool flgDiffCorrSelectionAllowed;

        /// <summary>
        /// Reboot is offered only for MB2, MB2b, SF3i, SF3ih, ProPakV3 and OEM540. The negated
        /// chain of != is true exactly when the type is one of the listed values.
        /// </summary>
        private void enableRebootOption()
        {
            // OEM540 is added after the || instead of inside the negated chain; either form puts a
            // type into the enabled set.
            btnGpsRestart.Enabled = !(appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.MB2 &&
                appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.MB2b &&
                appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.SF3i &&
                appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.SF3ih &&
                appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.ProPakV3) || 
                appController.OrSettings.ActiveSystem.Gps.Type == ReceiverType.OEM540;

            // A disabled button gets grey so its state can be seen on the touch screen.
            btnGpsRestart.BackColor = btnGpsRestart.Enabled ? Color.FromName("Maroon") : Color.FromName("DimGray");
        }

        /// <summary>
        /// The SBAS button is offered for the listed types and DLeP32. It is green while the
        /// receiver runs SBAS, or StarFire for OEM729. The caption names the service that button
        /// toggles.
        /// </summary>
        private void enableSbasOption()
        {
            // Enabled for MB2b, SF3ih, ProPakV3, OEM540, GBX_GR3, SF1_SF2i, SF1_SF2ih, DLeP35,
            // DLeP35h, DLeP31P_H28, DLeP35h_SF2i, DLeP31P, DLeP35_SF2i, OEM729 and, after the ||,
            // DLeP32; MB2 and SF3i are not among them.
            btnSBAS.Enabled = !(appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.MB2b &&
                appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.SF3ih &&
                appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.ProPakV3 &&
                appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.OEM540 &&
                appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.GBX_GR3 &&
                appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.SF1_SF2i &&
                appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.SF1_SF2ih &&
                appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.DLeP35 &&
                appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.DLeP35h && 
                appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.DLeP31P_H28 &&
                appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.DLeP35h_SF2i && 
                appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.DLeP31P && 
                appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.DLeP35_SF2i && 
                appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.OEM729) || appController.OrSettings.ActiveSystem.Gps.Type == ReceiverType.DLeP32;

            // Colour and caption are set only when the button is enabled; otherwise label5 keeps
            // the designer's "EGNOS / WAAS".
            if (btnSBAS.Enabled)
            {
                // StarFire counts as on as well, because on OEM729 this same button toggles
                // StarFire.
                btnSBAS.BackColor = appController.OrGPS.FixMode == PositionFixMode.SBAS || appController.OrGPS.FixMode == PositionFixMode.STARFIRE ? Color.FromName("Green") : Color.FromName("Maroon");
                // On OEM729 this button switches to StarFire instead of SBAS (see btnSBAS_Click),
                // so the caption changes with it.
                label5.Text = appController.OrSettings.ActiveSystem.Gps.Type == ReceiverType.OEM729 ? "SF1/SF2" : "EGNOS / WAAS";
            }
            else
            {
                // Grey alone marks the button as unavailable; the caption is left unchanged.
                btnSBAS.BackColor = Color.FromName("DimGray");
            }
        }

        /// <summary>
        /// The TerraSTAR button is offered only for SF3i, SF3ih, DLeP35_SF2i, DLeP31P and
        /// DLeP31P_H28. This must match the guard in btnTerraSTAR_Click.
        /// </summary>
        private void enableTerraSTAROption()
        {
            btnTerraSTAR.Enabled = !(appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.SF3i &&
                appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.SF3ih &&
                appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.DLeP35_SF2i &&
                appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.DLeP31P) || appController.OrSettings.ActiveSystem.Gps.Type == ReceiverType.DLeP31P_H28;

            // The designer starts this button disabled, and within this class only the assignment
            // above can enable it.
            if (btnTerraSTAR.Enabled)
            {
                // Green only for TERRASTAR; any other mode, SBAS included, shows Maroon.
                btnTerraSTAR.BackColor = appController.OrGPS.FixMode == PositionFixMode.TERRASTAR ? Color.FromName("Green") : Color.FromName("Maroon");
                // The three DLe types show "SATELLITE GS". SF3i and SF3ih show "TERRASTAR".
                label7.Text = !(appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.DLeP35_SF2i && 
                    appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.DLeP31P &&
                    appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.DLeP31P_H28) ? "SATELLITE GS" : "TERRASTAR";
            }
            else
            {
                // Grey marks the button as unavailable; label7 keeps whatever caption it had.
                btnTerraSTAR.BackColor = Color.FromName("DimGray");
            }
        }

        /// <summary>
        /// The elevation mask can be edited only for the listed types. For the others the box shows
        /// "-" and the MouseDown handler is not reached, because the box is disabled.
        /// </summary>
        private void enableMaskOption()
        {
            // Enabled for MB2, MB2b, SF3i, SF3ih, ProPakV3, OEM540, MB3, GPS175, DLeP35, DLeP35h,
            // DLeP31P_H28, DLeP35h_SF2i, DLeP31P and, after the ||, DLeP35_SF2i.
            txtElevationMask.Enabled = !(appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.MB2 &&
                appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.MB2b &&
                appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.SF3i &&
                appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.SF3ih &&
                appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.ProPakV3 &&
                appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.OEM540 &&
                appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.MB3 &&
                appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.GPS175 &&
                appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.DLeP35 &&
                appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.DLeP35h &&
                appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.DLeP31P_H28 &&
                appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.DLeP35h_SF2i &&
                appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.DLeP31P) || appController.OrSettings.ActiveSystem.Gps.Type == ReceiverType.DLeP35_SF2i;
            
            // The stored mask is shown as a whole number with a degree sign, for example 10 as
            // "10°".
            txtElevationMask.Text = txtElevationMask.Enabled ? $"{appController.OrSettings.ActiveUser.ElevationMask}°" : "-";
        }

        /// <summary>
        /// Both position output tabs depend on receiver support. Tab 3 is also hidden on an
        /// IsSelvodexTerminal controller. Tab 4 edits the second output's offset, so it always
        /// follows tab 3.
        /// </summary>
        private void enableNmeaOption()
        {
            // Enabled for MB2, MB2b, SF3i, SF3ih, ProPakV3, OEM540, DLeP35_SF2i, DLeP35h_SF2i,
            // DLeP31P, DLeP35h and, after the ||, DLeP31P_H28.
            btnTab2.Enabled = !(appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.MB2 &&
                appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.MB2b &&
                appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.SF3i &&
                appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.SF3ih &&
                appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.ProPakV3 &&
                appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.OEM540 &&
                appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.DLeP35_SF2i &&
                appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.DLeP35h_SF2i &&
                appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.DLeP31P &&
                appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.DLeP35h) || appController.OrSettings.ActiveSystem.Gps.Type == ReceiverType.DLeP31P_H28;

            // Reads btnTab2.Enabled set just above, so the tab 2 assignment must stay before this
            // one.
            btnTab3.Enabled = !appController.IsSelvodexTerminal && btnTab2.Enabled;
            // Copies the final tab 3 state; moving it above the tab 3 assignment would copy the
            // old value.
            btnTab4.Enabled = btnTab3.Enabled;
        }

        /// <summary>
        /// Rebuilds tab 1 from the current settings each time the tab is opened.
        /// </summary>
        private void pnlTab1_Init()
        {
            // Read once into locals; the NTRIP branch below may replace diffCorrType for display
            // without touching the radio's stored InputType.
            ReceiverType receiverType = appController.OrSettings.ActiveSystem.Gps.Type;
            DiffCorrType diffCorrType = appController.OrSettings.ActiveSystem.Gps.Radio.InputType;

            // Only these types let the user switch between RTCM and CMR input.
            bool hasDiffCorrTypeSelection = 
                receiverType == ReceiverType.MB2 || 
                receiverType == ReceiverType.MB2b || 
                receiverType == ReceiverType.SF3i || 
                receiverType == ReceiverType.SF3ih || 
                receiverType == ReceiverType.DLeP35h_SF2i || 
                receiverType == ReceiverType.DLeP35h || 
                receiverType == ReceiverType.DLeP35_SF2i;

            // These types allow the maximum correction age to be edited.
            bool hasWingNtripNetwork =
                receiverType == ReceiverType.MB2 ||
                receiverType == ReceiverType.MB2b ||
                receiverType == ReceiverType.SF3i ||
                receiverType == ReceiverType.SF3ih ||
                receiverType == ReceiverType.ProPakV3 ||
                receiverType == ReceiverType.OEM540 ||
                receiverType == ReceiverType.DLeP35h_SF2i ||
                receiverType == ReceiverType.DLeP35h ||
                receiverType == ReceiverType.DLeP35_SF2i;
            
            // Starts true, so without active NTRIP, or with a source other than 1 or 2, selection
            // depends only on the receiver type.
            bool hasOmnistarNetwork = true;
            
            // When NTRIP is active with source 1 or 2, the correction format comes from that
            // network's settings and cannot be toggled here. Any other source value keeps the
            // radio's input type and leaves selection allowed.
            if (appController.OrSettings.ActiveSystem.Gps.Ntrip.IsActive)
            {
                // IsActive comes from the settings, while DiffCorrSource is read from the live
                // NTRIP object.
                switch (appController.OrNtrip.DiffCorrSource)
                {
                    case 1:
                        hasOmnistarNetwork = false;
                        // Only the displayed format changes; Radio.InputType keeps its stored
                        // value.
                        diffCorrType = appController.OrSettings.ActiveSystem.Gps.Ntrip.Network1.DiCoType;
                        break;
                    case 2:
                        hasOmnistarNetwork = false;
                        // Same as source 1, but taken from the second network's settings.
                        diffCorrType = appController.OrSettings.ActiveSystem.Gps.Ntrip.Network2.DiCoType;
                        break;
                }
            }
            
            // Cached so the SBAS and TerraSTAR handlers can re-evaluate the toggle button after a
            // mode change without running this method again.
            flgDiffCorrSelectionAllowed = hasOmnistarNetwork && hasDiffCorrTypeSelection;

            // The format can be toggled only while the receiver is in RTK mode.
            btnToggleDiffCorrType.Enabled = flgDiffCorrSelectionAllowed && appController.OrGPS.FixMode == PositionFixMode.RTK;
            // Grey marks the disabled state, as for the other buttons on this tab.
            btnToggleDiffCorrType.BackColor = btnToggleDiffCorrType.Enabled ? Color.FromName("Maroon") : Color.FromName("DimGray");

            // Shows the enum name, for example RTCMv3 or CMR.
            lblDiffCorrType.Text = diffCorrType.ToString();
            // Only the box's Enabled state depends on the type; its text below is set for every
            // type.
            txtMaxDiffAge.Enabled = hasWingNtripNetwork;
            // Example: a stored age of 120 is shown as "120 sec".
            txtMaxDiffAge.Text = string.Format("{0} sec", appController.OrSettings.ActiveSystem.Gps.MaxDiffAge);
        }
        
        /// <summary>
        /// On success the GPS watchdog is re-armed. On failure only a log entry is written, and the
        /// watchdog flag keeps its previous value.
        /// </summary>
        private void btnGpsConnect_Click(object sender, System.EventArgs e)
        {
            // Connect may throw; the catch keeps the failure inside this handler and turns it into
            // log entries.
            try
            {
                appController.OrGPS.Connect();
                // Reached only when Connect returned without an exception.
                appController.DisableGpsWatchdog = false;
            }
            catch (Exception exception)
            {
                // Written as an error with a fixed entry id, followed by the exception text as a
                // separate entry.
                appController.OrDebug.Write("Connection to GPS failed!", EntryType.Error, (EntryId)500);
                appController.OrDebug.Write(exception.Message);
            }
        }

        /// <summary>
        /// The reboot request is sent first. The message box only tells the user to wait; it does
        /// not block or confirm the reboot.
        /// </summary>
        private void btnGpsRestart_Click(object sender, System.EventArgs e)
        {
            // A soft reset of the receiver, unlike the RTK reset the mode handlers use.
            appController.OrGPS.Reset(ResetType.Soft);
            appController.ShowMessageBox("msgRebootDelayGps", "msgWaitAMoment", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Acts as a toggle. Leaving SBAS goes back to the type's normal mode, leaving StarFire
        /// goes to RTK, and any other mode switches SBAS or StarFire on. The mode is sent to the
        /// receiver and stored in the settings, in that order.
        /// </summary>
        private void btnSBAS_Click(object sender, System.EventArgs e)
        {
            // The current mode is read from the live receiver, not from settings, so the toggle
            // follows what the receiver reports.
            if (appController.OrGPS.FixMode == PositionFixMode.SBAS)
            {
                // These are separate ifs, not else-ifs. A type that matches none of them keeps its
                // mode, but the Kalman restart, colour update and settings-changed flag below
                // still run.
                if (!(appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.MB2 &&
                    appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.MB2b &&
                    appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.SF3i &&
                    appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.SF3ih &&
                    appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.ProPakV3 &&
                    appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.OEM540 &&
                    appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.DLeP35h_SF2i &&
                    appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.DLeP35h &&
                    appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.DLeP35_SF2i &&
                    appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.GBX_GR3 &&
                    appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.SF1_SF2i &&
                    appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.SF1_SF2ih) || appController.OrSettings.ActiveSystem.Gps.Type == ReceiverType.DLeP32)
                {
                    // Returns to RTK for MB2, MB2b, SF3i, SF3ih, ProPakV3, OEM540, DLeP35h_SF2i,
                    // DLeP35h, DLeP35_SF2i, GBX_GR3, SF1_SF2i, SF1_SF2ih and DLeP32.
                    appController.OrDebug.Write("User changed fix mode to RTK");
                    // The receiver is told first and the settings follow, the same order used in
                    // every branch of this handler.
                    appController.OrGPS.ChangeOperationMode(PositionFixMode.RTK);
                    appController.OrSettings.ActiveSystem.Gps.FixMode = PositionFixMode.RTK;
                }
                // DLeP35 falls back to OmniSTAR instead of RTK when SBAS is switched off.
                if (appController.OrSettings.ActiveSystem.Gps.Type == ReceiverType.DLeP35)
                {
                    appController.OrDebug.Write("User changed fix mode to OmniSTAR");
                    appController.OrGPS.ChangeOperationMode(PositionFixMode.OMNISTAR);
                    appController.OrSettings.ActiveSystem.Gps.FixMode = PositionFixMode.OMNISTAR;
                }
                // These two types fall back to TerraSTAR (PPP) when SBAS is switched off.
                if (appController.OrSettings.ActiveSystem.Gps.Type == ReceiverType.DLeP31P || 
                    appController.OrSettings.ActiveSystem.Gps.Type == ReceiverType.DLeP31P_H28)
                {
                    appController.OrDebug.Write("User changed fix mode to PPP");
                    appController.OrGPS.ChangeOperationMode(PositionFixMode.TERRASTAR);
                    appController.OrSettings.ActiveSystem.Gps.FixMode = PositionFixMode.TERRASTAR;
                }
            }
            else if (appController.OrGPS.FixMode == PositionFixMode.STARFIRE)
            {
                // Within this class only the OEM729 branch below requests StarFire, so this is the
                // way back from it.
                appController.OrDebug.Write("User changed fix mode to RTK");
                appController.OrGPS.ChangeOperationMode(PositionFixMode.RTK);
                appController.OrSettings.ActiveSystem.Gps.FixMode = PositionFixMode.RTK;
            }
            else
            {
                // OEM729 is not in this list, so for OEM729 only the StarFire branch below
                // applies.
                if (!(appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.MB2b &&
                        appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.SF3i &&
                        appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.SF3ih &&
                        appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.ProPakV3 &&
                        appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.OEM540 &&
                        appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.GBX_GR3 &&
                        appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.SF1_SF2i &&
                        appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.SF1_SF2ih &&
                        appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.DLeP35 &&
                        appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.DLeP35h_SF2i &&
                        appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.DLeP31P &&
                        appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.DLeP35h &&
                        appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.DLeP31P_H28 &&
                        appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.DLeP35_SF2i) || appController.OrSettings.ActiveSystem.Gps.Type == ReceiverType.DLeP32)
                {
                    // Turns SBAS on for MB2b, SF3i, SF3ih, ProPakV3, OEM540, GBX_GR3, SF1_SF2i,
                    // SF1_SF2ih, DLeP35, DLeP35h_SF2i, DLeP31P, DLeP35h, DLeP31P_H28, DLeP35_SF2i
                    // and DLeP32; MB2 is not in this list.
                    appController.OrDebug.Write("User changed fix mode to SBAS");
                    appController.OrGPS.ChangeOperationMode(PositionFixMode.SBAS);
                    appController.OrSettings.ActiveSystem.Gps.FixMode = PositionFixMode.SBAS;
                }
                // OEM729 takes StarFire in place of SBAS, which is why enableSbasOption captions
                // the button "SF1/SF2" for it.
                if (appController.OrSettings.ActiveSystem.Gps.Type == ReceiverType.OEM729)
                {
                    appController.OrDebug.Write("User changed fix mode to StarFire");
                    appController.OrGPS.ChangeOperationMode(PositionFixMode.STARFIRE);
                    appController.OrSettings.ActiveSystem.Gps.FixMode = PositionFixMode.STARFIRE;
                }
            }

            // The filter is restarted after every mode change so the new correction source takes
            // effect.
            appController.OrGPS.Reset(ResetType.RTK);

            // Colours are read back from the receiver's FixMode, not from the value just
            // requested, so the buttons show what the receiver reports.
            var activeSbas = appController.OrGPS.FixMode == PositionFixMode.SBAS || 
                appController.OrGPS.FixMode == PositionFixMode.STARFIRE;
            
            // Example: if FixMode still reads RTK after the request, the button stays Maroon.
            btnSBAS.BackColor = activeSbas ? Color.FromName("Green") : Color.FromName("Maroon");

            // SBAS and TerraSTAR exclude each other, so turning one on shows the other as off.
            if (activeSbas && btnTerraSTAR.Enabled)
            {
                // Only an enabled TerraSTAR button is recoloured, so a disabled one keeps its
                // grey.
                btnTerraSTAR.BackColor = Color.FromName("Maroon");
            }

            // Same rule as in pnlTab1_Init: toggling is allowed only in RTK.
            btnToggleDiffCorrType.Enabled = flgDiffCorrSelectionAllowed && appController.OrGPS.FixMode == PositionFixMode.RTK;
            // Grey when disabled, Maroon when enabled, matching pnlTab1_Init.
            btnToggleDiffCorrType.BackColor = btnToggleDiffCorrType.Enabled ? Color.FromName("Maroon") : Color.FromName("DimGray");
            // Set on every click, even when no branch matched the receiver type and the mode
            // stayed the same.
            appController.OrSettings.SystemSettingsChanged = true;
        }

        /// <summary>
        /// The guard repeats the enable condition of enableTerraSTAROption. Keep the two in sync.
        /// </summary>
        private void btnTerraSTAR_Click(object sender, System.EventArgs e)
        {
            // On any other type the click does nothing at all: no mode change, no reset and no
            // settings flag.
            if (!(appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.SF3i &&
                appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.SF3ih &&
                appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.DLeP35_SF2i &&
                appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.DLeP31P) || appController.OrSettings.ActiveSystem.Gps.Type == ReceiverType.DLeP31P_H28)
            {
                // Toggle: TERRASTAR goes back to RTK, and any other mode, SBAS included, goes to
                // TERRASTAR.
                if (appController.OrGPS.FixMode == PositionFixMode.TERRASTAR)
                {
                    appController.OrDebug.Write("User changed fix mode to RTK");
                    appController.OrGPS.ChangeOperationMode(PositionFixMode.RTK);
                    appController.OrSettings.ActiveSystem.Gps.FixMode = PositionFixMode.RTK;
                    // Returning to RTK re-configures correction input. Port COM1 is used only for
                    // OEM540 with a radio; otherwise COM2.
                    string diffCorrPort = appController.OrSettings.ActiveSystem.Gps.Type == ReceiverType.OEM540 && appController.OrSettings.ActiveSystem.Gps.HasRadio ? "COM1" : "COM2";
                    // The correction input is set up again with the radio's stored InputType, not
                    // with an NTRIP network's type.
                    appController.OrGPS.SetupDiffCorr(diffCorrPort, appController.OrSettings.ActiveSystem.Gps.Radio.InputType);
                }
                else
                {
                    // Switching to TerraSTAR needs no correction port setup, only the mode change.
                    appController.OrDebug.Write("User changed fix mode to TerraSTAR");
                    appController.OrGPS.ChangeOperationMode(PositionFixMode.TERRASTAR);
                    appController.OrSettings.ActiveSystem.Gps.FixMode = PositionFixMode.TERRASTAR;
                }
                // The RTK reset runs in both directions, as in btnSBAS_Click.
                appController.OrGPS.Reset(ResetType.RTK);

                // Read back from the receiver after the reset, so the colour shows the reported
                // mode.
                var active = appController.OrGPS.FixMode == PositionFixMode.TERRASTAR;
                btnTerraSTAR.BackColor = active ? Color.FromName("Green") : Color.FromName("Maroon");

                if (active && btnSBAS.Enabled)
                {
                    // Turning TerraSTAR on shows SBAS as off; turning it off leaves the SBAS
                    // colour as it was.
                    btnSBAS.BackColor = Color.FromName("Maroon");
                }

                // Same rule as after an SBAS change: enabled only when selection is allowed and
                // FixMode reads RTK.
                btnToggleDiffCorrType.Enabled = flgDiffCorrSelectionAllowed && appController.OrGPS.FixMode == PositionFixMode.RTK;
                btnToggleDiffCorrType.BackColor = btnToggleDiffCorrType.Enabled ? Color.FromName("Maroon") : Color.FromName("DimGray");
                // Set only inside the type guard, unlike the SBAS handler, which sets it on every
                // click.
                appController.OrSettings.SystemSettingsChanged = true;
            }
        }

        /// <summary>
        /// Rtcm switches to Cmr; any other value, including an unset one, switches to Rtcm. The new
        /// format is applied to the receiver straight away.
        /// </summary>
        private void btnToggleDiffCorrType_Click(object sender, System.EventArgs e)
        {
            // The button is enabled only when no NTRIP network supplies the format, so the radio's
            // stored type is the one on show.
            switch (appController.OrSettings.ActiveSystem.Gps.Radio.InputType)
            {
                case DiffCorrType.RTCMv3:
                    // Example: RTCMv3 becomes CMR; a second click sees CMR, falls to the default
                    // case and returns to RTCMv3.
                    appController.OrSettings.ActiveSystem.Gps.Radio.InputType = DiffCorrType.CMR;
                    break;
                default:
                    appController.OrSettings.ActiveSystem.Gps.Radio.InputType = DiffCorrType.RTCMv3;
                    break;
            }
            // The label is refreshed from settings after the switch, so it always shows the stored
            // value.
            lblDiffCorrType.Text = appController.OrSettings.ActiveSystem.Gps.Radio.InputType.ToString();
            // The double negation is the same as "OEM540 and has radio" giving COM1; anything else
            // gets COM2.
            string diffCorrPort = !(appController.OrSettings.ActiveSystem.Gps.Type != ReceiverType.OEM540 || !appController.OrSettings.ActiveSystem.Gps.HasRadio) ? "COM1" : "COM2";
            // The receiver is reconfigured at once with the new format on the chosen port.
            appController.OrGPS.SetupDiffCorr(diffCorrPort, appController.OrSettings.ActiveSystem.Gps.Radio.InputType);

            // The settings flag and log entry follow the receiver call.
            appController.OrSettings.SystemSettingsChanged = true;
            appController.OrDebug.Write("User changed diff. corr. type: " + appController.OrSettings.ActiveSystem.Gps.Radio.InputType);
        }

        /// <summary>
        /// The green colours mark the box as being edited while the keyboard dialog is open. They
        /// are reset afterwards, whether or not the value changed.
        /// </summary>
        private void txtElevationMask_MouseDown(object sender, MouseEventArgs e)
        {
            txtElevationMask.BackColor = Color.FromName("PaleGreen");
            txtElevationMask.ForeColor = Color.FromName("DarkGreen");

            // The keyboard opens at the stored value, so cancelling returns an unchanged mask.
            int mask = appController.OrSettings.ActiveUser.ElevationMask;
            // The keyboard limits the mask to 5 through 30 degrees. Its result is cast to int.
            mask = (int)appController.ShowDecimalKeyboard(mask, 5, 30, 0, false, "°", "Elevation Mask");

            // Nothing is sent or logged when the value is unchanged, for example when the dialog
            // is cancelled and returns the old value.
            if (mask != appController.OrSettings.ActiveUser.ElevationMask)
            {
                // Receiver first, then the stored user setting, then the box text.
                appController.OrGPS.ElevationMask = mask;
                appController.OrSettings.ActiveUser.ElevationMask = mask;
                txtElevationMask.Text = $"{mask}°";
                // The log shows the formatted text, for example "15°".
                appController.OrDebug.Write("User changed elevation mask: " + txtElevationMask.Text);
            }

            txtElevationMask.BackColor = Color.FromName("White");
            txtElevationMask.ForeColor = Color.FromName("Black");
        }

        /// <summary>
        /// Edits the maximum correction age in seconds. The receiver is updated only when the value
        /// changes.
        /// </summary>
        private void txtMaxDiffAge_MouseDown(object sender, MouseEventArgs e)
        {
            txtMaxDiffAge.BackColor = Color.FromName("PaleGreen");
            txtMaxDiffAge.ForeColor = Color.FromName("DarkGreen");

            // Stored value in seconds, also used as the keyboard's start value.
            var maxDiffAge = appController.OrSettings.ActiveSystem.Gps.MaxDiffAge;

            // Default range is 20 to 180 seconds. The three DLeP35 variants below accept only 5 to
            // 60.
            var low = 20;
            var high = 180;

            if (appController.OrSettings.ActiveSystem.Gps.Type == ReceiverType.DLeP35_SF2i ||
                appController.OrSettings.ActiveSystem.Gps.Type == ReceiverType.DLeP35h_SF2i ||
                appController.OrSettings.ActiveSystem.Gps.Type == ReceiverType.DLeP35h)
            {
                low = 5;
                high = 60;
            }

            // The returned value is compared with the stored one below; nothing is written when
            // they match.
            maxDiffAge = appController.ShowNumericKeyboard(maxDiffAge, low, high, false, "sec", "lblMaximum");

            // Colours are restored before the change is applied, whereas the elevation mask
            // handler restores them last.
            txtMaxDiffAge.BackColor = Color.FromName("White");
            txtMaxDiffAge.ForeColor = Color.FromName("Black");

            if (maxDiffAge != appController.OrSettings.ActiveSystem.Gps.MaxDiffAge)
            {
                // Settings are updated before the receiver call, so the stored value changes even
                // if SetupMaxDiffAge fails.
                appController.OrSettings.SystemSettingsChanged = true;
                appController.OrSettings.ActiveSystem.Gps.MaxDiffAge = maxDiffAge;
                // Text is built from the setting just written, for example "60 sec".
                txtMaxDiffAge.Text = string.Format("{0} sec", appController.OrSettings.ActiveSystem.Gps.MaxDiffAge);
                appController.OrGPS.SetupMaxDiffAge(maxDiffAge);
                // Logged only when the value changed, with the same text shown in the box.
                appController.OrDebug.Write("User changed max. diff. age: " + txtMaxDiffAge.Text);
            }
        }

        #endregion

        #region Tab 2 - NMEA 1 output

        /// <summary>
        /// Settings of the first position output. Assigned on each visit to tab 2, and used by all
        /// tab 2 handlers.
        /// </summary>
        private NMEASettings nmea1Cfg;

        /// <summary>
        /// Refreshes tab 2 from the machine's first output settings and sends them to the receiver.
        /// </summary>
        private void pnlTab2_Init()
        {
            nmea1Cfg = appController.OrSettings.ActiveMachine.Nmea1;

            // A zero baud rate or rate is treated as unset and replaced with 38400 baud and 1 Hz.
            // This also prevents a division by zero in 1 / Interval.
            if (nmea1Cfg.Baudrate == 0) nmea1Cfg.Baudrate = 38400;
            // Example: a stored 0 becomes 1.0, which the receiver gets as a period of 1 second.
            if (nmea1Cfg.Interval == 0) nmea1Cfg.Interval = 1.0f;

            // Plain integer text, in the same form as the baud rate list entries, so its index can
            // be found later.
            lblBaudrate.Text = nmea1Cfg.Baudrate.ToString();
            // Interval holds a rate in Hz. The receiver gets its reciprocal, the period in
            // seconds: 5 Hz is sent as 0.2 and 0.5 Hz as 2.
            lblInterval.Text = nmea1Cfg.Interval + " Hz";

            // Messages is a bit mask of NmeaMessageType values. Buttons for set bits turn green;
            // the others keep their current colour.
            if (nmea1Cfg.Messages > 0)
            {
                // Each button is driven by its own bit, so a mask holding both GGA and GNS would
                // turn both green.
                if ((nmea1Cfg.Messages & (int)NmeaMessageType.GGA) != 0) btnGGA.BackColor = Color.FromName("Green");
                if ((nmea1Cfg.Messages & (int)NmeaMessageType.VTG) != 0) btnVTG.BackColor = Color.FromName("Green");
                if ((nmea1Cfg.Messages & (int)NmeaMessageType.GSV) != 0) btnGSV.BackColor = Color.FromName("Green");
                if ((nmea1Cfg.Messages & (int)NmeaMessageType.GSA) != 0) btnGSA.BackColor = Color.FromName("Green");
                if ((nmea1Cfg.Messages & (int)NmeaMessageType.GNS) != 0) btnGNS.BackColor = Color.FromName("Green");
                if ((nmea1Cfg.Messages & (int)NmeaMessageType.ZDA) != 0) btnZDA.BackColor = Color.FromName("Green");
                if ((nmea1Cfg.Messages & (int)NmeaMessageType.RMC) != 0) btnRMC.BackColor = Color.FromName("Green");
            }

            // The output is re-sent to the receiver every time tab 2 is opened, even when nothing
            // changed.
            appController.OrGPS.SetupNMEAoutput(nmea1Cfg.Baudrate, 1 / nmea1Cfg.Interval, nmea1Cfg.Messages);
        }

        /// <summary>
        /// Picks a baud rate for the first output from a fixed list, then lowers the rate to what
        /// that baud rate allows.
        /// </summary>
        private void btnBaudrate_Click(object sender, System.EventArgs e)
        {
            // The same six entries are offered for the second output.
            string[] list = { "4800", "9600", "19200", "38400", "57600", "115200" };
            // IndexOf returns -1 when the label text is not in the list, for example before any
            // value has been shown.
            int selectedIndex = Array.IndexOf(list, lblBaudrate.Text);

            // The index found above, possibly -1, is handed to the dialog as the initial
            // selection.
            frmNumeric frmNumeric = new frmNumeric(list, selectedIndex, "") { Theme = appController.ActiveTheme };
            frmNumeric.ShowDialog();

            // The label is set from the dialog's value before that value is parsed.
            lblBaudrate.Text = frmNumeric.ListValue;
            // Parsed with the invariant culture, so list values such as "115200" read the same
            // under any regional setting.
            nmea1Cfg.Baudrate = (int)float.Parse(frmNumeric.ListValue, CultureInfo.InvariantCulture);

            // Each baud rate caps the output rate: 4800 and 9600 at 1 Hz, 19200 and 38400 at 5 Hz,
            // 57600 and 115200 at 10 Hz. For example, 10 Hz drops to 5 Hz when the baud rate is
            // lowered to 38400. The caps match GetIntervalList.
            switch (nmea1Cfg.Baudrate)
            {
                case 4800:
                case 9600:
                    nmea1Cfg.Interval = Math.Min(nmea1Cfg.Interval, 1);
                    break;
                case 19200:
                case 38400:
                    nmea1Cfg.Interval = Math.Min(nmea1Cfg.Interval, 5);
                    break;
                case 57600:
                case 115200:
                    nmea1Cfg.Interval = Math.Min(nmea1Cfg.Interval, 10);
                    break;
                default:
                    // Any unlisted value gets the lowest cap, 1 Hz.
                    nmea1Cfg.Interval = Math.Min(nmea1Cfg.Interval, 1);
                    break;
            }

            // Shown and sent after the cap is applied, so label, settings and receiver agree.
            lblInterval.Text = nmea1Cfg.Interval + " Hz";
            // Example: 10 Hz is sent as a period of 0.1.
            appController.OrGPS.SetupNMEAoutput(nmea1Cfg.Baudrate, 1 / nmea1Cfg.Interval, nmea1Cfg.Messages);
        }

        /// <summary>
        /// Offers only the rates the current baud rate allows, taken from GetIntervalList.
        /// </summary>
        private void btnInterval_Click(object sender, EventArgs e)
        {
            string[] intervalList = GetIntervalList(nmea1Cfg.Baudrate);
            // Removes the trailing " Hz" (three characters) so the label text can be matched
            // against the list entries.
            int selectedIndex = Array.IndexOf(intervalList, lblInterval.Text.Remove(lblInterval.Text.Length - 3, 3));

            frmNumeric frmNumeric = new frmNumeric(intervalList, selectedIndex, "Hz") { Theme = appController.ActiveTheme };
            frmNumeric.ShowDialog();

            // en-US parsing reads "0.5" as one half, whatever the current culture's decimal
            // separator.
            nmea1Cfg.Interval = float.Parse(frmNumeric.ListValue, NumberStyles.Float, new CultureInfo("en-US"));
            // Float concatenation uses the current culture's formatting; for example 2 Hz shows as
            // "2 Hz".
            lblInterval.Text = nmea1Cfg.Interval + " Hz";
            // The new rate is sent together with the unchanged baud rate and message mask.
            appController.OrGPS.SetupNMEAoutput(nmea1Cfg.Baudrate, 1 / nmea1Cfg.Interval, nmea1Cfg.Messages);
        }

        /// <summary>
        /// Rates offered for a baud rate. The highest entry equals the cap applied in the baud rate
        /// handlers. Unknown baud rates get the 1 Hz list.
        /// </summary>
        private string[] GetIntervalList(int baudrate)
        {
            // Each list is the previous one plus higher rates: four entries up to 1 Hz, six up to
            // 5 Hz and seven up to 10 Hz.
            switch (baudrate)
            {
                case 4800:
                case 9600:
                    return new[] { "0.1", "0.2", "0.5", "1" };
                case 19200:
                case 38400:
                    return new[] { "0.1", "0.2", "0.5", "1", "2", "5" };
                case 57600:
                case 115200:
                    return new[] { "0.1", "0.2", "0.5", "1", "2", "5", "10" };
            }
            // Fallback for any other baud rate, the same list as 4800 and 9600.
            return new[] { "0.1", "0.2", "0.5", "1" };
        }

        /// <summary>
        /// GGA and GNS exclude each other. The other one is cleared before this one is toggled.
        /// </summary>
        private void btnGGA_Click(object sender, System.EventArgs e)
        {
            // The GNS change is not sent on its own; it reaches the receiver in the single
            // SetupNMEAoutput call made for the GGA change.
            disableNMEAMessage(NmeaMessageType.GNS);
            // Colour is reset here because disableNMEAMessage changes only the mask.
            btnGNS.BackColor = Color.FromName("Maroon");
            onMessageButtonClick(btnGGA, NmeaMessageType.GGA);
        }

        /// <summary>
        /// The remaining message buttons toggle on their own, with no exclusion.
        /// </summary>
        private void btnVTG_Click(object sender, System.EventArgs e)
        {
            onMessageButtonClick(btnVTG, NmeaMessageType.VTG);
        }

        private void btnGSV_Click(object sender, System.EventArgs e)
        {
            onMessageButtonClick(btnGSV, NmeaMessageType.GSV);
        }

        private void btnGSA_Click(object sender, System.EventArgs e)
        {
            onMessageButtonClick(btnGSA, NmeaMessageType.GSA);
        }

        /// <summary>
        /// Mirror of btnGGA_Click: GGA is cleared before GNS is toggled.
        /// </summary>
        private void btnGNS_Click(object sender, System.EventArgs e)
        {
            disableNMEAMessage(NmeaMessageType.GGA);
            btnGGA.BackColor = Color.FromName("Maroon");
            onMessageButtonClick(btnGNS, NmeaMessageType.GNS);
        }

        private void btnZDA_Click(object sender, System.EventArgs e)
        {
            onMessageButtonClick(btnZDA, NmeaMessageType.ZDA);
        }

        private void btnRMC_Click(object sender, System.EventArgs e)
        {
            onMessageButtonClick(btnRMC, NmeaMessageType.RMC);
        }

        /// <summary>
        /// The button colour is the toggle state: green means on. The receiver is reconfigured only
        /// when the bit mask actually changed.
        /// </summary>
        private void onMessageButtonClick(Control button, NmeaMessageType msgType)
        {
            // Snapshot taken after any GGA or GNS clearing already done by the caller.
            int oldMsgArray = nmea1Cfg.Messages;

            // Every place that turns a message button green uses Color.FromName("Green"), the
            // value this comparison expects.
            if (button.BackColor.Equals(Color.FromName("Green")))
            {
                disableNMEAMessage(msgType);
                button.BackColor = Color.FromName("Maroon");
            }
            else
            {
                enableNMEAMessage(msgType);
                button.BackColor = Color.FromName("Green");
            }

            if (oldMsgArray != nmea1Cfg.Messages)
            {
                // Sends the whole mask with the current baud rate and period, not just the changed
                // message.
                appController.OrGPS.SetupNMEAoutput(nmea1Cfg.Baudrate, 1 / nmea1Cfg.Interval, nmea1Cfg.Messages);
            }
        }

        /// <summary>
        /// Checking the bit first makes the addition a set operation, so a repeated call does not
        /// double-count. This relies on each message type being a single bit.
        /// </summary>
        private void enableNMEAMessage(NmeaMessageType message)
        {
            // Example: a mask of 5 and a type value of 2 gives 7; a second call sees the bit set
            // and leaves 7.
            if ((nmea1Cfg.Messages & (int)message) == 0)
                nmea1Cfg.Messages += (int)message;
        }

        /// <summary>
        /// Checking the bit first makes the subtraction a clear operation, so the mask can never go
        /// negative or borrow into other bits.
        /// </summary>
        private void disableNMEAMessage(NmeaMessageType message)
        {
            // Example: a mask of 7 minus a set bit of value 2 gives 5; with that bit already
            // clear, 5 stays 5.
            if ((nmea1Cfg.Messages & (int)message) != 0)
                nmea1Cfg.Messages -= (int)message;
        }

        #endregion

        #region Tab 3 - NMEA 2 output

        /// <summary>
        /// Settings of the second position output, shared by tabs 3 and 4.
        /// </summary>
        private NMEASettings nmea2Cfg;

        /// <summary>
        /// Message button states come from the live output object, not from nmea2Cfg.Messages.
        /// </summary>
        private void pnlTab3_Init()
        {
            // Assigned on each visit; pnlTab4_Init assigns it from the same source, so either tab
            // may be opened first.
            nmea2Cfg = appController.OrSettings.ActiveMachine.Nmea2;

            // Labels come from settings, while the message buttons below come from the live output
            // object.
            lblBaudrate2.Text = nmea2Cfg.Baudrate.ToString();
            lblInterval2.Text = nmea2Cfg.Interval + " Hz";
            // Caption is a resource string for implement or tractor.
            lblPositionReference.Text = nmea2Cfg.UseImplementAntenna ? Controller.GetResourceString("lblImplement") : Controller.GetResourceString("lblTractor");
            
            // SetButtonColor greys any disabled button whatever its state.
            SetButtonColor(btnGGA2, appController.OrNmeaOutput.IsMessageEnabled(NmeaMessageType.GGA));
            SetButtonColor(btnVTG2, appController.OrNmeaOutput.IsMessageEnabled(NmeaMessageType.VTG));
            SetButtonColor(btnGSA2, appController.OrNmeaOutput.IsMessageEnabled(NmeaMessageType.GSA));
            SetButtonColor(btnGSV2, appController.OrNmeaOutput.IsMessageEnabled(NmeaMessageType.GSV));
            SetButtonColor(btnZDA2, appController.OrNmeaOutput.IsMessageEnabled(NmeaMessageType.ZDA));
            SetButtonColor(btnRMC2, appController.OrNmeaOutput.IsMessageEnabled(NmeaMessageType.RMC));
            SetButtonColor(btnMIVATIX2, appController.OrNmeaOutput.IsMessageEnabled(NmeaMessageType.MIVATIX));
        }
        
        /// <summary>
        /// Works like the first output's baud rate handler but writes each value straight to
        /// OrNmeaOutput.
        /// </summary>
        private void btnBaudrate2_Click(object sender, System.EventArgs e)
        {
            string[] list = { "4800", "9600", "19200", "38400", "57600", "115200" };
            int selectedIndex = Array.IndexOf(list, lblBaudrate2.Text);

            frmNumeric frmNumeric = new frmNumeric(list, selectedIndex, "") { Theme = appController.ActiveTheme };
            frmNumeric.ShowDialog();

            lblBaudrate2.Text = frmNumeric.ListValue;
            // Parsed with the invariant culture, as for the first output.
            nmea2Cfg.Baudrate = (int)float.Parse(frmNumeric.ListValue, CultureInfo.InvariantCulture);
            // The second output is reconfigured through its properties as soon as they are set; no
            // separate setup call is made.
            appController.OrNmeaOutput.Baudrate = nmea2Cfg.Baudrate;

            // The cap starts from the output's current Interval rather than from
            // nmea2Cfg.Interval.
            switch (nmea2Cfg.Baudrate)
            {
                case 4800:
                case 9600:
                    // Clamps using the output's current rate, with the same caps as the first
                    // output.
                    nmea2Cfg.Interval = Math.Min(appController.OrNmeaOutput.Interval, 1);
                    break;
                case 19200:
                case 38400:
                    nmea2Cfg.Interval = Math.Min(appController.OrNmeaOutput.Interval, 5);
                    break;
                case 57600:
                case 115200:
                    nmea2Cfg.Interval = Math.Min(appController.OrNmeaOutput.Interval, 10);
                    break;
                default:
                    // Any unlisted baud rate is capped at 1 Hz.
                    nmea2Cfg.Interval = Math.Min(appController.OrNmeaOutput.Interval, 1);
                    break;
            }

            // Set on the output even when the cap left the rate unchanged.
            appController.OrNmeaOutput.Interval = nmea2Cfg.Interval;
            // Example: 10 Hz at 19200 baud becomes 5 and shows "5 Hz".
            lblInterval2.Text = nmea2Cfg.Interval + " Hz";
        }

        private void btnInterval2_Click(object sender, System.EventArgs e)
        {
            // The list is chosen from the output's baud rate, which btnBaudrate2_Click keeps equal
            // to nmea2Cfg.Baudrate.
            string[] intervalList = GetIntervalList(appController.OrNmeaOutput.Baudrate);
            // Strips " Hz" as in btnInterval_Click to find the current entry in the list.
            int selectedIndex = Array.IndexOf(intervalList, lblInterval2.Text.Remove(lblInterval2.Text.Length - 3, 3));

            frmNumeric frmNumeric = new frmNumeric(intervalList, selectedIndex, "Hz") { Theme = appController.ActiveTheme };
            frmNumeric.ShowDialog();

            // Built from the dialog's text, so the label keeps the list entry's exact spelling,
            // such as "0.5 Hz".
            lblInterval2.Text = frmNumeric.ListValue + " Hz";
            nmea2Cfg.Interval = float.Parse(frmNumeric.ListValue, NumberStyles.Float, new CultureInfo("en-US"));
            // No cap is applied here, because the offered list already stops at the cap for the
            // output's baud rate.
            appController.OrNmeaOutput.Interval = nmea2Cfg.Interval;
        }

        /// <summary>
        /// Switches the reference point of the second output between implement and tractor antenna.
        /// </summary>
        private void btnAntennaReference_Click(object sender, System.EventArgs e)
        {
            // The stored flag is flipped first and then copied to the output.
            nmea2Cfg.UseImplementAntenna = !nmea2Cfg.UseImplementAntenna;
            appController.OrNmeaOutput.UseImplementAntenna = nmea2Cfg.UseImplementAntenna;
            // The caption is read back from the output, not from nmea2Cfg.
            lblPositionReference.Text = appController.OrNmeaOutput.UseImplementAntenna ? Controller.GetResourceString("lblImplement") : Controller.GetResourceString("lblTractor");
        }

        private void btnGGA2_Click(object sender, System.EventArgs e)
        {
            // All seven tab 3 buttons share ToggleNmeaMessage; tab 3 has no GNS button and no
            // GGA/GNS exclusion.
            ToggleNmeaMessage(btnGGA2, NmeaMessageType.GGA);
        }

        private void btnZDA2_Click(object sender, System.EventArgs e)
        {
            ToggleNmeaMessage(btnZDA2, NmeaMessageType.ZDA);
        }

        private void btnGSV2_Click(object sender, System.EventArgs e)
        {
            ToggleNmeaMessage(btnGSV2, NmeaMessageType.GSV);
        }

        private void btnVTG2_Click(object sender, System.EventArgs e)
        {
            ToggleNmeaMessage(btnVTG2, NmeaMessageType.VTG);
        }

        private void btnGSA2_Click(object sender, System.EventArgs e)
        {
            ToggleNmeaMessage(btnGSA2, NmeaMessageType.GSA);
        }

        private void btnRMC2_Click(object sender, System.EventArgs e)
        {
            ToggleNmeaMessage(btnRMC2, NmeaMessageType.RMC);
        }

        /// <summary>
        /// The MIVATIX message is offered only on tab 3 in this control.
        /// </summary>
        private void btnMIVATIX2_Click(object sender, System.EventArgs e)
        {
            ToggleNmeaMessage(btnMIVATIX2, NmeaMessageType.MIVATIX);
        }

        /// <summary>
        /// A disabled button is grey whatever its state.
        /// </summary>
        private static void SetButtonColor(Control button, bool active)
        {
            // Enabled is checked at each call, so the colour follows the button's current state.
            if (button.Enabled)
            {
                button.BackColor = active ? Color.FromName("Green") : Color.FromName("Maroon");
            }
            else
            {
                button.BackColor = Color.FromName("DimGray");
            }
        }

        /// <summary>
        /// The stored mask changes only after the output call returns without an exception. If
        /// enabling fails, the mask is left as it was and the user sees the error.
        /// </summary>
        private void ToggleNmeaMessage(Control button, NmeaMessageType type)
        {
            // State is read from the output, not from the button colour as on tab 2.
            if (appController.OrNmeaOutput.IsMessageEnabled(type))
            {
                // Output first, then the stored mask.
                appController.OrNmeaOutput.DisableMessage(type);
                // No bit check here; this relies on IsMessageEnabled and the stored mask agreeing.
                nmea2Cfg.Messages -= (int)type;
            }
            else
            {
                try
                {
                    // If EnableMessage throws, the next line is skipped and the mask keeps the bit
                    // clear.
                    appController.OrNmeaOutput.EnableMessage(type);
                    nmea2Cfg.Messages += (int)type;
                }
                catch (Exception ex)
                {
                    // Shows the exception's message with a warning icon; the handler then carries
                    // on to recolour the button.
                    appController.ShowMessageBox("msgConnectionProblem", ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            // The colour is re-read from the output, so after a failed enable the button stays
            // off.
            SetButtonColor(button, appController.OrNmeaOutput.IsMessageEnabled(type));
        }

        #endregion

        #region Tab 4 - NMEA 2 Offset

        /// <summary>
        /// Offsets are stored in centimetres and shown in inches when the display unit is inches,
        /// with no decimals.
        /// </summary>
        private void pnlTab4_Init()
        {
            // Same assignment as in pnlTab3_Init, so tab 4 works even if tab 3 was never opened.
            nmea2Cfg = appController.OrSettings.ActiveMachine.Nmea2;
            // Example: a stored 2.54 cm shows as 1 when the display unit is inches.
            txtNmea2OffsetX.Text = appController.DisplayNumericValue((float)nmea2Cfg.AntennaOffset.X, LengthUnit.Centimeter, LengthUnit.Inch, 0);
            txtNmea2OffsetY.Text = appController.DisplayNumericValue((float)nmea2Cfg.AntennaOffset.Y, LengthUnit.Centimeter, LengthUnit.Inch, 0);
        }

        private void txtNmea2OffsetX_MouseDown(object sender, MouseEventArgs e)
        {
            txtNmea2OffsetX.BackColor = Color.FromName("PaleGreen");
            txtNmea2OffsetX.ForeColor = Color.FromName("DarkGreen");
            // Both coordinates are read before the edit, since the offset is replaced as a whole
            // below.
            var x = appController.OrSettings.ActiveMachine.Nmea2.AntennaOffset.X;
            var y = appController.OrSettings.ActiveMachine.Nmea2.AntennaOffset.Y;
            // The value is limited to -5 to 5 in the display unit and returned in centimetres.
            float xCm = appController.GetNumericValue((float)x, -5, 5, LengthUnit.Centimeter, LengthUnit.Inch, 0, "lblOffset");
            // Rebuilt from the stored Y so that editing X keeps the Y value.
            appController.OrSettings.ActiveMachine.Nmea2.AntennaOffset = new PointF(xCm, (float)y);
            // The output gets the same numbers as the settings, as a Cartesian rather than a
            // PointF.
            appController.OrNmeaOutput.AntennaOffset = new Cartesian(xCm, y);
            // Shown from the returned centimetre value, converted for display as in pnlTab4_Init.
            txtNmea2OffsetX.Text = appController.DisplayNumericValue(xCm, LengthUnit.Centimeter, LengthUnit.Inch, 0);
            // Colours are restored once the new value is stored and shown.
            txtNmea2OffsetX.BackColor = Color.FromName("White");
            txtNmea2OffsetX.ForeColor = Color.FromName("Black");
        }

        private void txtNmea2OffsetY_MouseDown(object sender, MouseEventArgs e)
        {
            txtNmea2OffsetY.BackColor = Color.FromName("PaleGreen");
            txtNmea2OffsetY.ForeColor = Color.FromName("DarkGreen");
            var x = appController.OrSettings.ActiveMachine.Nmea2.AntennaOffset.X;
            var y = appController.OrSettings.ActiveMachine.Nmea2.AntennaOffset.Y;
            // Same limits, units and keyboard caption as the X edit.
            float yCm = appController.GetNumericValue((float)y, -5, 5, LengthUnit.Centimeter, LengthUnit.Inch, 0, "lblOffset");
            // Rebuilt from the stored X so that editing Y keeps the X value.
            appController.OrSettings.ActiveMachine.Nmea2.AntennaOffset = new PointF((float)x, yCm);
            // The output gets the stored X and the new Y, matching the settings just written.
            appController.OrNmeaOutput.AntennaOffset = new Cartesian(x, yCm);
            // Display conversion as in pnlTab4_Init.
            txtNmea2OffsetY.Text = appController.DisplayNumericValue(yCm, LengthUnit.Centimeter, LengthUnit.Inch, 0);
            txtNmea2OffsetY.BackColor = Color.FromName("White");
            txtNmea2OffsetY.ForeColor = Color.FromName("Black");
        }

        #endregion

        #region Properties
        
        /// <summary>
        /// 0 until the constructor first sets the property; after that it holds one of 1 to 4, the
        /// only values this class assigns.
        /// </summary>
        private int activeTabPage;
        /// <summary>
        /// Switches the visible tab. Setting the current value again does nothing, so clicking the
        /// active tab does not re-run its Init.
        /// </summary>
        private int ActiveTabPage
        {
            // Read by the colour lines in the setter and, through the backing field, by
            // pnlTab_Paint.
            get => activeTabPage;
            set
            {
                // Returns before any logging or layout, so a repeated click leaves the panel
                // exactly as it is.
                if (value == activeTabPage) 
                    return;

                // Stored before the colouring and Init below, since they read the new value.
                activeTabPage = value;
                
                // Logged once for each real switch.
                appController.OrDebug.Write($"UI - GPS config tab {activeTabPage}");

                // The active tab button matches pnlTab's Moccasin back colour; inactive ones are
                // grey.
                btnTab1.BackColor = ActiveTabPage == 1 ? Color.FromName("Moccasin") : Color.FromName("DimGray");
                btnTab2.BackColor = ActiveTabPage == 2 ? Color.FromName("Moccasin") : Color.FromName("DimGray");
                btnTab3.BackColor = ActiveTabPage == 3 ? Color.FromName("Moccasin") : Color.FromName("DimGray");
                btnTab4.BackColor = ActiveTabPage == 4 ? Color.FromName("Moccasin") : Color.FromName("DimGray");

                // Black on the light active button, white on the grey ones.
                btnTab1.ForeColor = ActiveTabPage == 1 ? Color.Black : Color.White;
                btnTab2.ForeColor = ActiveTabPage == 2 ? Color.Black : Color.White;
                btnTab3.ForeColor = ActiveTabPage == 3 ? Color.Black : Color.White;
                btnTab4.ForeColor = ActiveTabPage == 4 ? Color.Black : Color.White;

                // Each branch runs the tab's Init, moves its panel to the top-left of pnlTab,
                // sizes pnlTab to it and hides the other three panels. The designer stacks the
                // panels at different heights, so Top must be reset.
                if (activeTabPage == 1)
                {
                    // Init runs before the panel is made visible, so the tab opens with fresh
                    // values.
                    pnlTab1_Init();

                    // The designer places pnlTab1 at y 10; this moves it to the top.
                    pnlTab1.Top = 0;
                    pnlTab1.Left = 0;

                    // pnlTab shrinks from the designer's 844 to the 180 of one tab panel.
                    pnlTab.Height = pnlTab1.Height;

                    pnlTab1.Visible = true;
                    pnlTab2.Visible = false;
                    pnlTab3.Visible = false;
                    pnlTab4.Visible = false;
                }

                if (activeTabPage == 2)
                {
                    // Tab 2's Init also sends the first output's configuration to the receiver.
                    pnlTab2_Init();

                    // The designer places pnlTab2 at y 211.
                    pnlTab2.Top = 0;
                    pnlTab2.Left = 0;

                    pnlTab.Height = pnlTab2.Height;

                    pnlTab1.Visible = false;
                    pnlTab2.Visible = true;
                    pnlTab3.Visible = false;
                    pnlTab4.Visible = false;
                }
                if (activeTabPage == 3)
                {
                    // Tab 3's Init reads message states from the live output.
                    pnlTab3_Init();

                    // The designer places pnlTab3 at y 412.
                    pnlTab3.Top = 0;
                    pnlTab3.Left = 0;

                    pnlTab.Height = pnlTab3.Height;

                    pnlTab1.Visible = false;
                    pnlTab2.Visible = false;
                    pnlTab3.Visible = true;
                    pnlTab4.Visible = false;
                }

                if (activeTabPage == 4)
                {
                    // Tab 4's Init assigns nmea2Cfg as well as filling the offset boxes.
                    pnlTab4_Init();

                    // The designer places pnlTab4 at y 613.
                    pnlTab4.Top = 0;
                    pnlTab4.Left = 0;

                    pnlTab.Height = pnlTab4.Height;

                    pnlTab1.Visible = false;
                    pnlTab2.Visible = false;
                    pnlTab3.Visible = false;
                    pnlTab4.Visible = true;
                }

                // 76 pixels are added for the tab buttons and margins above and below the tab
                // content. For example, a 180-pixel tab gives 256.
                pnlGpsConfig.Height = pnlTab.Height + 76;
                // The control takes the same height, as setSize does.
                Height = pnlGpsConfig.Height;

                // Repaints the frame gap under the newly active tab button.
                pnlTab.Invalidate();
                // The outer panel, which the controller paints, is redrawn too.
                pnlGpsConfig.Invalidate();
            }
        }
        #endregion

        #region designer bullshit

        //Control overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            // Frees the designer's component container, then the base control.
            if (disposing && components != null)
            {
                // InitializeComponent never assigns components, so it stays null and this call is
                // skipped.
                components.Dispose();
            }
            // Runs on both the disposing and finalizer paths.
            base.Dispose(disposing);
        }
        /// <summary>
        /// Read-only; edits go through its MouseDown handler and the keyboard dialog.
        /// </summary>
        private System.Windows.Forms.TextBox txtElevationMask;

        internal System.Windows.Forms.Button btnGpsConnect;
        internal System.Windows.Forms.Button btnSBAS;
        internal System.Windows.Forms.Button btnGpsRestart;
        internal System.Windows.Forms.Label Label8;
        /// <summary>
        /// Outer panel that holds the tab buttons and pnlTab; its height sets the control's height.
        /// </summary>
        private System.Windows.Forms.Panel pnlGpsConfig;
        private System.Windows.Forms.Button btnTab2;
        private System.Windows.Forms.Button btnTab1;
        /// <summary>
        /// Tab 2 content: the first output's baud rate, rate and message buttons.
        /// </summary>
        private System.Windows.Forms.Panel pnlTab2;
        /// <summary>
        /// Holds the four tab panels; its height follows the active one and pnlTab_Paint draws its
        /// frame.
        /// </summary>
        private System.Windows.Forms.Panel pnlTab;
        /// <summary>
        /// Tab 1 content: connect, reboot, correction services, elevation mask, maximum age and
        /// correction format.
        /// </summary>
        private System.Windows.Forms.Panel pnlTab1;
        internal System.Windows.Forms.Button btnBaudrate1;
        /// <summary>
        /// Its text is also used as the current selection when the baud rate list opens.
        /// </summary>
        internal System.Windows.Forms.Label lblBaudrate;
        internal System.Windows.Forms.Button btnGGA;
        internal System.Windows.Forms.Label Label118;
        internal System.Windows.Forms.Label Label1;
        /// <summary>
        /// Its text without " Hz" is matched against the rate list.
        /// </summary>
        internal System.Windows.Forms.Label lblInterval;
        internal System.Windows.Forms.Button btnVTG;
        internal System.Windows.Forms.Button btnGSV;
        internal System.Windows.Forms.Button btnGSA;
        internal System.Windows.Forms.Button btnGNS;
        internal System.Windows.Forms.Button btnZDA;
        internal System.Windows.Forms.Button btnInterval1;
        internal System.Windows.Forms.Button btnRMC;
        /// <summary>
        /// Tab 3 content: the second output's baud rate, rate, reference point and message buttons.
        /// </summary>
        private System.Windows.Forms.Panel pnlTab3;
        internal System.Windows.Forms.Button btnBaudrate2;
        internal System.Windows.Forms.Label lblBaudrate2;
        internal System.Windows.Forms.Button btnGGA2;
        internal System.Windows.Forms.Label label3;
        internal System.Windows.Forms.Label label4;
        internal System.Windows.Forms.Label lblInterval2;
        internal System.Windows.Forms.Button btnVTG2;
        internal System.Windows.Forms.Button btnInterval2;
        internal System.Windows.Forms.Label label6;
        internal System.Windows.Forms.Label lblPositionReference;
        internal System.Windows.Forms.Button btnAntenna;
        private System.Windows.Forms.Button btnTab3;
        internal System.Windows.Forms.Button btnGSV2;
        internal System.Windows.Forms.Button btnGSA2;
        internal System.Windows.Forms.Button btnZDA2;
        internal System.Windows.Forms.Button btnRMC2;
        internal System.Windows.Forms.Button btnMIVATIX2;
        /// <summary>
        /// Read-only; pnlTab1_Init disables it for receiver types without an editable age.
        /// </summary>
        private System.Windows.Forms.TextBox txtMaxDiffAge;
        internal System.Windows.Forms.Label label36;
        /// <summary>
        /// The designer starts it disabled; pnlTab1_Init and the mode handlers decide its state.
        /// </summary>
        internal System.Windows.Forms.Button btnToggleDiffCorrType;
        internal System.Windows.Forms.Label label34;
        /// <summary>
        /// Shows the correction format name once pnlTab1_Init has run.
        /// </summary>
        internal System.Windows.Forms.Label lblDiffCorrType;
        /// <summary>
        /// Starts disabled; only enableTerraSTAROption can turn it on.
        /// </summary>
        internal System.Windows.Forms.Button btnTerraSTAR;
        internal System.Windows.Forms.Label label7;
        internal System.Windows.Forms.Label label5;
        internal System.Windows.Forms.Label label9;
        internal System.Windows.Forms.Label label2;
        /// <summary>
        /// Has no text in the designer; setButtonImages gives it an image.
        /// </summary>
        private System.Windows.Forms.Button btnTab4;
        /// <summary>
        /// Tab 4 content: offset X and Y boxes beside the axis picture.
        /// </summary>
        private System.Windows.Forms.Panel pnlTab4;
        /// <summary>
        /// Read-only; edited only through its MouseDown handler.
        /// </summary>
        private System.Windows.Forms.TextBox txtNmea2OffsetY;
        private System.Windows.Forms.TextBox txtNmea2OffsetX;
        internal System.Windows.Forms.Label label11;
        internal System.Windows.Forms.Label label12;
        internal System.Windows.Forms.Label label13;
        /// <summary>
        /// Its image is set in setButtonImages.
        /// </summary>
        private PictureBox pctAxis;
        /// <summary>
        /// Stays null; see Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        // NOTE: The following procedure is required by the ControlDesigner
        // It can be modified using the ControlDesigner.  
        // Do not modify it using the code editor.
        private void InitializeComponent()
        {
            txtElevationMask = new System.Windows.Forms.TextBox();
            btnGpsConnect = new System.Windows.Forms.Button();
            btnSBAS = new System.Windows.Forms.Button();
            btnGpsRestart = new System.Windows.Forms.Button();
            Label8 = new System.Windows.Forms.Label();
            pnlGpsConfig = new System.Windows.Forms.Panel();
            pnlTab = new System.Windows.Forms.Panel();
            pnlTab3 = new System.Windows.Forms.Panel();
            btnBaudrate2 = new System.Windows.Forms.Button();
            lblBaudrate2 = new System.Windows.Forms.Label();
            btnGGA2 = new System.Windows.Forms.Button();
            label3 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            lblPositionReference = new System.Windows.Forms.Label();
            btnRMC2 = new System.Windows.Forms.Button();
            lblInterval2 = new System.Windows.Forms.Label();
            btnGSV2 = new System.Windows.Forms.Button();
            btnVTG2 = new System.Windows.Forms.Button();
            btnGSA2 = new System.Windows.Forms.Button();
            btnMIVATIX2 = new System.Windows.Forms.Button();
            btnZDA2 = new System.Windows.Forms.Button();
            btnAntenna = new System.Windows.Forms.Button();
            btnInterval2 = new System.Windows.Forms.Button();
            pnlTab2 = new System.Windows.Forms.Panel();
            btnBaudrate1 = new System.Windows.Forms.Button();
            lblBaudrate = new System.Windows.Forms.Label();
            btnGGA = new System.Windows.Forms.Button();
            Label118 = new System.Windows.Forms.Label();
            Label1 = new System.Windows.Forms.Label();
            lblInterval = new System.Windows.Forms.Label();
            btnVTG = new System.Windows.Forms.Button();
            btnRMC = new System.Windows.Forms.Button();
            btnGSV = new System.Windows.Forms.Button();
            btnGSA = new System.Windows.Forms.Button();
            btnGNS = new System.Windows.Forms.Button();
            btnZDA = new System.Windows.Forms.Button();
            btnInterval1 = new System.Windows.Forms.Button();
            pnlTab1 = new System.Windows.Forms.Panel();
            btnToggleDiffCorrType = new System.Windows.Forms.Button();
            label34 = new System.Windows.Forms.Label();
            lblDiffCorrType = new System.Windows.Forms.Label();
            txtMaxDiffAge = new System.Windows.Forms.TextBox();
            label7 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            label36 = new System.Windows.Forms.Label();
            btnTerraSTAR = new System.Windows.Forms.Button();
            label9 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            btnTab3 = new System.Windows.Forms.Button();
            btnTab2 = new System.Windows.Forms.Button();
            btnTab1 = new System.Windows.Forms.Button();
            pnlTab4 = new System.Windows.Forms.Panel();
            label11 = new System.Windows.Forms.Label();
            label12 = new System.Windows.Forms.Label();
            label13 = new System.Windows.Forms.Label();
            txtNmea2OffsetX = new System.Windows.Forms.TextBox();
            txtNmea2OffsetY = new System.Windows.Forms.TextBox();
            btnTab4 = new System.Windows.Forms.Button();
            pctAxis = new System.Windows.Forms.PictureBox();
            pnlGpsConfig.SuspendLayout();
            pnlTab.SuspendLayout();
            pnlTab3.SuspendLayout();
            pnlTab2.SuspendLayout();
            pnlTab1.SuspendLayout();
            pnlTab4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pctAxis)).BeginInit();
            SuspendLayout();
            // 
            // txtElevationMask
            // 
            txtElevationMask.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            txtElevationMask.BackColor = Color.White;
            txtElevationMask.BorderStyle = BorderStyle.FixedSingle;
            txtElevationMask.Font = new Font("Trebuchet MS", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            txtElevationMask.Location = new Point(442, 33);
            txtElevationMask.Name = "txtElevationMask";
            txtElevationMask.ReadOnly = true;
            txtElevationMask.Size = new Size(79, 26);
            txtElevationMask.TabIndex = 106;
            txtElevationMask.Text = "0°";
            txtElevationMask.TextAlign = HorizontalAlignment.Center;
            txtElevationMask.MouseDown += new MouseEventHandler(txtElevationMask_MouseDown);
            // 
            // btnGpsConnect
            // 
            btnGpsConnect.BackColor = Color.Maroon;
            btnGpsConnect.Font = new Font("Arial", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnGpsConnect.ForeColor = Color.White;
            btnGpsConnect.Location = new Point(37, 20);
            btnGpsConnect.Name = "btnGpsConnect";
            btnGpsConnect.Size = new Size(64, 42);
            btnGpsConnect.TabIndex = 61;
            btnGpsConnect.UseVisualStyleBackColor = false;
            btnGpsConnect.Click += new EventHandler(btnGpsConnect_Click);
            // 
            // btnSBAS
            // 
            btnSBAS.BackColor = Color.Maroon;
            btnSBAS.Font = new Font("Arial", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnSBAS.ForeColor = Color.White;
            btnSBAS.Location = new Point(37, 107);
            btnSBAS.Name = "btnSBAS";
            btnSBAS.Size = new Size(64, 42);
            btnSBAS.TabIndex = 61;
            btnSBAS.UseVisualStyleBackColor = false;
            btnSBAS.Click += new EventHandler(btnSBAS_Click);
            // 
            // btnGpsRestart
            // 
            btnGpsRestart.BackColor = Color.Maroon;
            btnGpsRestart.Font = new Font("Arial", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnGpsRestart.ForeColor = Color.White;
            btnGpsRestart.Location = new Point(161, 20);
            btnGpsRestart.Name = "btnGpsRestart";
            btnGpsRestart.Size = new Size(64, 42);
            btnGpsRestart.TabIndex = 61;
            btnGpsRestart.UseVisualStyleBackColor = false;
            btnGpsRestart.Click += new EventHandler(btnGpsRestart_Click);
            // 
            // Label8
            // 
            Label8.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            Label8.BackColor = Color.Transparent;
            Label8.Font = new Font("Trebuchet MS", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            Label8.ForeColor = SystemColors.ControlText;
            Label8.Location = new Point(296, 27);
            Label8.Name = "Label8";
            Label8.Size = new Size(140, 40);
            Label8.TabIndex = 65;
            Label8.Text = "Elevation mask:";
            Label8.TextAlign = ContentAlignment.MiddleRight;
            // 
            // pnlGpsConfig
            // 
            pnlGpsConfig.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            pnlGpsConfig.Controls.Add(pnlTab);
            pnlGpsConfig.Controls.Add(btnTab3);
            pnlGpsConfig.Controls.Add(btnTab2);
            pnlGpsConfig.Controls.Add(btnTab1);
            pnlGpsConfig.Controls.Add(btnTab4);
            pnlGpsConfig.Location = new Point(0, 0);
            pnlGpsConfig.Name = "pnlGpsConfig";
            pnlGpsConfig.Size = new Size(600, 930);
            pnlGpsConfig.TabIndex = 63;
            pnlGpsConfig.Paint += new PaintEventHandler(pnlGpsConfig_Paint);
            // 
            // pnlTab
            // 
            pnlTab.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            pnlTab.BackColor = SystemColors.ControlDark;
            pnlTab.Controls.Add(pnlTab4);
            pnlTab.Controls.Add(pnlTab3);
            pnlTab.Controls.Add(pnlTab2);
            pnlTab.Controls.Add(pnlTab1);
            pnlTab.Location = new Point(15, 64);
            pnlTab.Name = "pnlTab";
            pnlTab.RightToLeft = RightToLeft.No;
            pnlTab.Size = new Size(569, 844);
            pnlTab.TabIndex = 98;
            pnlTab.Paint += new PaintEventHandler(pnlTab_Paint);
            // 
            // pnlTab3
            // 
            pnlTab3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            pnlTab3.BackColor = Color.Transparent;
            pnlTab3.Controls.Add(btnBaudrate2);
            pnlTab3.Controls.Add(lblBaudrate2);
            pnlTab3.Controls.Add(btnGGA2);
            pnlTab3.Controls.Add(label3);
            pnlTab3.Controls.Add(label6);
            pnlTab3.Controls.Add(label4);
            pnlTab3.Controls.Add(lblPositionReference);
            pnlTab3.Controls.Add(btnRMC2);
            pnlTab3.Controls.Add(lblInterval2);
            pnlTab3.Controls.Add(btnGSV2);
            pnlTab3.Controls.Add(btnVTG2);
            pnlTab3.Controls.Add(btnGSA2);
            pnlTab3.Controls.Add(btnMIVATIX2);
            pnlTab3.Controls.Add(btnZDA2);
            pnlTab3.Controls.Add(btnAntenna);
            pnlTab3.Controls.Add(btnInterval2);
            pnlTab3.Location = new Point(0, 412);
            pnlTab3.Name = "pnlTab3";
            pnlTab3.Size = new Size(569, 180);
            pnlTab3.TabIndex = 1;
            // 
            // btnBaudrate2
            // 
            btnBaudrate2.Anchor = AnchorStyles.Top;
            btnBaudrate2.BackColor = Color.Maroon;
            btnBaudrate2.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btnBaudrate2.ForeColor = Color.White;
            btnBaudrate2.Location = new Point(208, 25);
            btnBaudrate2.Name = "btnBaudrate2";
            btnBaudrate2.Size = new Size(64, 40);
            btnBaudrate2.TabIndex = 77;
            btnBaudrate2.UseVisualStyleBackColor = false;
            btnBaudrate2.Click += new EventHandler(btnBaudrate2_Click);
            // 
            // lblBaudrate2
            // 
            lblBaudrate2.Anchor = AnchorStyles.Top;
            lblBaudrate2.BackColor = Color.Transparent;
            lblBaudrate2.Font = new Font("Trebuchet MS", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblBaudrate2.ForeColor = SystemColors.ControlText;
            lblBaudrate2.Location = new Point(114, 33);
            lblBaudrate2.Name = "lblBaudrate2";
            lblBaudrate2.Size = new Size(88, 24);
            lblBaudrate2.TabIndex = 74;
            lblBaudrate2.Text = "115200";
            lblBaudrate2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnGGA2
            // 
            btnGGA2.Anchor = AnchorStyles.Top;
            btnGGA2.BackColor = Color.Maroon;
            btnGGA2.Font = new Font("Arial", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnGGA2.ForeColor = Color.White;
            btnGGA2.Location = new Point(322, 25);
            btnGGA2.Name = "btnGGA2";
            btnGGA2.Size = new Size(64, 40);
            btnGGA2.TabIndex = 72;
            btnGGA2.Text = "GGA";
            btnGGA2.UseVisualStyleBackColor = false;
            btnGGA2.Click += new EventHandler(btnGGA2_Click);
            // 
            // label3
            // 
            label3.Anchor = AnchorStyles.Top;
            label3.AutoEllipsis = true;
            label3.BackColor = Color.Transparent;
            label3.Font = new Font("Trebuchet MS", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label3.ForeColor = SystemColors.ControlText;
            label3.Location = new Point(15, 33);
            label3.Name = "label3";
            label3.Size = new Size(93, 24);
            label3.TabIndex = 67;
            label3.Text = "Baudrate:";
            label3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            label6.Anchor = AnchorStyles.Top;
            label6.AutoEllipsis = true;
            label6.BackColor = Color.Transparent;
            label6.Font = new Font("Trebuchet MS", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label6.ForeColor = SystemColors.ControlText;
            label6.Location = new Point(18, 125);
            label6.Name = "label6";
            label6.Size = new Size(90, 24);
            label6.TabIndex = 66;
            label6.Text = "Reference:";
            label6.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            label4.Anchor = AnchorStyles.Top;
            label4.AutoEllipsis = true;
            label4.BackColor = Color.Transparent;
            label4.Font = new Font("Trebuchet MS", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label4.ForeColor = SystemColors.ControlText;
            label4.Location = new Point(18, 79);
            label4.Name = "label4";
            label4.Size = new Size(90, 24);
            label4.TabIndex = 66;
            label4.Text = "Interval:";
            label4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblPositionReference
            // 
            lblPositionReference.Anchor = AnchorStyles.Top;
            lblPositionReference.AutoEllipsis = true;
            lblPositionReference.BackColor = Color.Transparent;
            lblPositionReference.Font = new Font("Trebuchet MS", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblPositionReference.ForeColor = SystemColors.ControlText;
            lblPositionReference.Location = new Point(114, 125);
            lblPositionReference.Name = "lblPositionReference";
            lblPositionReference.Size = new Size(88, 24);
            lblPositionReference.TabIndex = 75;
            lblPositionReference.Text = "tractor";
            lblPositionReference.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnRMC2
            // 
            btnRMC2.Anchor = AnchorStyles.Top;
            btnRMC2.BackColor = Color.Maroon;
            btnRMC2.Font = new Font("Arial", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnRMC2.ForeColor = Color.White;
            btnRMC2.Location = new Point(478, 24);
            btnRMC2.Name = "btnRMC2";
            btnRMC2.Size = new Size(64, 40);
            btnRMC2.TabIndex = 70;
            btnRMC2.Text = "RMC";
            btnRMC2.UseVisualStyleBackColor = false;
            btnRMC2.Click += new EventHandler(btnRMC2_Click);
            // 
            // lblInterval2
            // 
            lblInterval2.Anchor = AnchorStyles.Top;
            lblInterval2.BackColor = Color.Transparent;
            lblInterval2.Font = new Font("Trebuchet MS", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblInterval2.ForeColor = SystemColors.ControlText;
            lblInterval2.Location = new Point(114, 79);
            lblInterval2.Name = "lblInterval2";
            lblInterval2.Size = new Size(88, 24);
            lblInterval2.TabIndex = 75;
            lblInterval2.Text = "10 Hz";
            lblInterval2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnGSV2
            // 
            btnGSV2.Anchor = AnchorStyles.Top;
            btnGSV2.BackColor = Color.Maroon;
            btnGSV2.Font = new Font("Arial", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnGSV2.ForeColor = Color.White;
            btnGSV2.Location = new Point(322, 71);
            btnGSV2.Name = "btnGSV2";
            btnGSV2.Size = new Size(64, 40);
            btnGSV2.TabIndex = 70;
            btnGSV2.Text = "GSV";
            btnGSV2.UseVisualStyleBackColor = false;
            btnGSV2.Click += new EventHandler(btnGSV2_Click);
            // 
            // btnVTG2
            // 
            btnVTG2.Anchor = AnchorStyles.Top;
            btnVTG2.BackColor = Color.Maroon;
            btnVTG2.Font = new Font("Arial", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnVTG2.ForeColor = Color.White;
            btnVTG2.Location = new Point(400, 25);
            btnVTG2.Name = "btnVTG2";
            btnVTG2.Size = new Size(64, 40);
            btnVTG2.TabIndex = 68;
            btnVTG2.Text = "VTG";
            btnVTG2.UseVisualStyleBackColor = false;
            btnVTG2.Click += new EventHandler(btnVTG2_Click);
            // 
            // btnGSA2
            // 
            btnGSA2.Anchor = AnchorStyles.Top;
            btnGSA2.BackColor = Color.Maroon;
            btnGSA2.Font = new Font("Arial", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnGSA2.ForeColor = Color.White;
            btnGSA2.Location = new Point(400, 71);
            btnGSA2.Name = "btnGSA2";
            btnGSA2.Size = new Size(64, 40);
            btnGSA2.TabIndex = 69;
            btnGSA2.Text = "GSA";
            btnGSA2.UseVisualStyleBackColor = false;
            btnGSA2.Click += new EventHandler(btnGSA2_Click);
            // 
            // btnMIVATIX2
            // 
            btnMIVATIX2.Anchor = AnchorStyles.Top;
            btnMIVATIX2.BackColor = Color.Maroon;
            btnMIVATIX2.Font = new Font("Arial", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnMIVATIX2.ForeColor = Color.White;
            btnMIVATIX2.Location = new Point(400, 116);
            btnMIVATIX2.Name = "btnMIVATIX2";
            btnMIVATIX2.Size = new Size(64, 40);
            btnMIVATIX2.TabIndex = 73;
            btnMIVATIX2.Text = "MIVATIX";
            btnMIVATIX2.UseVisualStyleBackColor = false;
            btnMIVATIX2.Click += new EventHandler(btnMIVATIX2_Click);
            // 
            // btnZDA2
            // 
            btnZDA2.Anchor = AnchorStyles.Top;
            btnZDA2.BackColor = Color.Maroon;
            btnZDA2.Font = new Font("Arial", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnZDA2.ForeColor = Color.White;
            btnZDA2.Location = new Point(322, 116);
            btnZDA2.Name = "btnZDA2";
            btnZDA2.Size = new Size(64, 40);
            btnZDA2.TabIndex = 73;
            btnZDA2.Text = "ZDA";
            btnZDA2.UseVisualStyleBackColor = false;
            btnZDA2.Click += new EventHandler(btnZDA2_Click);
            // 
            // btnAntenna
            // 
            btnAntenna.Anchor = AnchorStyles.Top;
            btnAntenna.BackColor = Color.Maroon;
            btnAntenna.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btnAntenna.ForeColor = Color.White;
            btnAntenna.Location = new Point(208, 117);
            btnAntenna.Name = "btnAntenna";
            btnAntenna.Size = new Size(64, 40);
            btnAntenna.TabIndex = 76;
            btnAntenna.UseVisualStyleBackColor = false;
            btnAntenna.Click += new EventHandler(btnAntennaReference_Click);
            // 
            // btnInterval2
            // 
            btnInterval2.Anchor = AnchorStyles.Top;
            btnInterval2.BackColor = Color.Maroon;
            btnInterval2.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btnInterval2.ForeColor = Color.White;
            btnInterval2.Location = new Point(208, 71);
            btnInterval2.Name = "btnInterval2";
            btnInterval2.Size = new Size(64, 40);
            btnInterval2.TabIndex = 76;
            btnInterval2.UseVisualStyleBackColor = false;
            btnInterval2.Click += new EventHandler(btnInterval2_Click);
            // 
            // pnlTab2
            // 
            pnlTab2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            pnlTab2.BackColor = Color.Transparent;
            pnlTab2.Controls.Add(btnBaudrate1);
            pnlTab2.Controls.Add(lblBaudrate);
            pnlTab2.Controls.Add(btnGGA);
            pnlTab2.Controls.Add(Label118);
            pnlTab2.Controls.Add(Label1);
            pnlTab2.Controls.Add(lblInterval);
            pnlTab2.Controls.Add(btnVTG);
            pnlTab2.Controls.Add(btnRMC);
            pnlTab2.Controls.Add(btnGSV);
            pnlTab2.Controls.Add(btnGSA);
            pnlTab2.Controls.Add(btnGNS);
            pnlTab2.Controls.Add(btnZDA);
            pnlTab2.Controls.Add(btnInterval1);
            pnlTab2.Location = new Point(0, 211);
            pnlTab2.Name = "pnlTab2";
            pnlTab2.Size = new Size(569, 180);
            pnlTab2.TabIndex = 1;
            // 
            // btnBaudrate1
            // 
            btnBaudrate1.Anchor = AnchorStyles.Top;
            btnBaudrate1.BackColor = Color.Maroon;
            btnBaudrate1.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btnBaudrate1.ForeColor = Color.White;
            btnBaudrate1.Location = new Point(208, 25);
            btnBaudrate1.Name = "btnBaudrate1";
            btnBaudrate1.Size = new Size(64, 40);
            btnBaudrate1.TabIndex = 77;
            btnBaudrate1.UseVisualStyleBackColor = false;
            btnBaudrate1.Click += new EventHandler(btnBaudrate_Click);
            // 
            // lblBaudrate
            // 
            lblBaudrate.Anchor = AnchorStyles.Top;
            lblBaudrate.BackColor = Color.Transparent;
            lblBaudrate.Font = new Font("Trebuchet MS", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblBaudrate.ForeColor = SystemColors.ControlText;
            lblBaudrate.Location = new Point(114, 33);
            lblBaudrate.Name = "lblBaudrate";
            lblBaudrate.Size = new Size(88, 24);
            lblBaudrate.TabIndex = 74;
            lblBaudrate.Text = "115200";
            lblBaudrate.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnGGA
            // 
            btnGGA.Anchor = AnchorStyles.Top;
            btnGGA.BackColor = Color.Maroon;
            btnGGA.Font = new Font("Arial", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnGGA.ForeColor = Color.White;
            btnGGA.Location = new Point(322, 25);
            btnGGA.Name = "btnGGA";
            btnGGA.Size = new Size(64, 40);
            btnGGA.TabIndex = 72;
            btnGGA.Text = "GGA";
            btnGGA.UseVisualStyleBackColor = false;
            btnGGA.Click += new EventHandler(btnGGA_Click);
            // 
            // Label118
            // 
            Label118.Anchor = AnchorStyles.Top;
            Label118.AutoEllipsis = true;
            Label118.BackColor = Color.Transparent;
            Label118.Font = new Font("Trebuchet MS", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            Label118.ForeColor = SystemColors.ControlText;
            Label118.Location = new Point(15, 33);
            Label118.Name = "Label118";
            Label118.Size = new Size(93, 24);
            Label118.TabIndex = 67;
            Label118.Text = "Baudrate:";
            Label118.TextAlign = ContentAlignment.MiddleRight;
            // 
            // Label1
            // 
            Label1.Anchor = AnchorStyles.Top;
            Label1.AutoEllipsis = true;
            Label1.BackColor = Color.Transparent;
            Label1.Font = new Font("Trebuchet MS", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            Label1.ForeColor = SystemColors.ControlText;
            Label1.Location = new Point(32, 78);
            Label1.Name = "Label1";
            Label1.Size = new Size(76, 24);
            Label1.TabIndex = 66;
            Label1.Text = "Interval:";
            Label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblInterval
            // 
            lblInterval.Anchor = AnchorStyles.Top;
            lblInterval.BackColor = Color.Transparent;
            lblInterval.Font = new Font("Trebuchet MS", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblInterval.ForeColor = SystemColors.ControlText;
            lblInterval.Location = new Point(114, 79);
            lblInterval.Name = "lblInterval";
            lblInterval.Size = new Size(88, 24);
            lblInterval.TabIndex = 75;
            lblInterval.Text = "10 Hz";
            lblInterval.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnVTG
            // 
            btnVTG.Anchor = AnchorStyles.Top;
            btnVTG.BackColor = Color.Maroon;
            btnVTG.Font = new Font("Arial", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnVTG.ForeColor = Color.White;
            btnVTG.Location = new Point(400, 25);
            btnVTG.Name = "btnVTG";
            btnVTG.Size = new Size(64, 40);
            btnVTG.TabIndex = 68;
            btnVTG.Text = "VTG";
            btnVTG.UseVisualStyleBackColor = false;
            btnVTG.Click += new EventHandler(btnVTG_Click);
            // 
            // btnRMC
            // 
            btnRMC.Anchor = AnchorStyles.Top;
            btnRMC.BackColor = Color.Maroon;
            btnRMC.Font = new Font("Arial", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnRMC.ForeColor = Color.White;
            btnRMC.Location = new Point(478, 25);
            btnRMC.Name = "btnRMC";
            btnRMC.Size = new Size(64, 40);
            btnRMC.TabIndex = 70;
            btnRMC.Text = "RMC";
            btnRMC.UseVisualStyleBackColor = false;
            btnRMC.Click += new EventHandler(btnRMC_Click);
            // 
            // btnGSV
            // 
            btnGSV.Anchor = AnchorStyles.Top;
            btnGSV.BackColor = Color.Maroon;
            btnGSV.Font = new Font("Arial", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnGSV.ForeColor = Color.White;
            btnGSV.Location = new Point(322, 71);
            btnGSV.Name = "btnGSV";
            btnGSV.Size = new Size(64, 40);
            btnGSV.TabIndex = 70;
            btnGSV.Text = "GSV";
            btnGSV.UseVisualStyleBackColor = false;
            btnGSV.Click += new EventHandler(btnGSV_Click);
            // 
            // btnGSA
            // 
            btnGSA.Anchor = AnchorStyles.Top;
            btnGSA.BackColor = Color.Maroon;
            btnGSA.Font = new Font("Arial", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnGSA.ForeColor = Color.White;
            btnGSA.Location = new Point(400, 71);
            btnGSA.Name = "btnGSA";
            btnGSA.Size = new Size(64, 40);
            btnGSA.TabIndex = 69;
            btnGSA.Text = "GSA";
            btnGSA.UseVisualStyleBackColor = false;
            btnGSA.Click += new EventHandler(btnGSA_Click);
            // 
            // btnGNS
            // 
            btnGNS.Anchor = AnchorStyles.Top;
            btnGNS.BackColor = Color.Maroon;
            btnGNS.Font = new Font("Arial", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnGNS.ForeColor = Color.White;
            btnGNS.Location = new Point(478, 71);
            btnGNS.Name = "btnGNS";
            btnGNS.Size = new Size(64, 40);
            btnGNS.TabIndex = 71;
            btnGNS.Text = "GNS";
            btnGNS.UseVisualStyleBackColor = false;
            btnGNS.Click += new EventHandler(btnGNS_Click);
            // 
            // btnZDA
            // 
            btnZDA.Anchor = AnchorStyles.Top;
            btnZDA.BackColor = Color.Maroon;
            btnZDA.Font = new Font("Arial", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnZDA.ForeColor = Color.White;
            btnZDA.Location = new Point(322, 117);
            btnZDA.Name = "btnZDA";
            btnZDA.Size = new Size(64, 40);
            btnZDA.TabIndex = 73;
            btnZDA.Text = "ZDA";
            btnZDA.UseVisualStyleBackColor = false;
            btnZDA.Click += new EventHandler(btnZDA_Click);
            // 
            // btnInterval1
            // 
            btnInterval1.Anchor = AnchorStyles.Top;
            btnInterval1.BackColor = Color.Maroon;
            btnInterval1.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btnInterval1.ForeColor = Color.White;
            btnInterval1.Location = new Point(208, 71);
            btnInterval1.Name = "btnInterval1";
            btnInterval1.Size = new Size(64, 40);
            btnInterval1.TabIndex = 76;
            btnInterval1.UseVisualStyleBackColor = false;
            btnInterval1.Click += new EventHandler(btnInterval_Click);
            // 
            // pnlTab1
            // 
            pnlTab1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            pnlTab1.BackColor = Color.Transparent;
            pnlTab1.Controls.Add(btnToggleDiffCorrType);
            pnlTab1.Controls.Add(label34);
            pnlTab1.Controls.Add(lblDiffCorrType);
            pnlTab1.Controls.Add(txtMaxDiffAge);
            pnlTab1.Controls.Add(label7);
            pnlTab1.Controls.Add(label5);
            pnlTab1.Controls.Add(label36);
            pnlTab1.Controls.Add(txtElevationMask);
            pnlTab1.Controls.Add(Label8);
            pnlTab1.Controls.Add(btnGpsConnect);
            pnlTab1.Controls.Add(btnGpsRestart);
            pnlTab1.Controls.Add(btnTerraSTAR);
            pnlTab1.Controls.Add(btnSBAS);
            pnlTab1.Controls.Add(label9);
            pnlTab1.Controls.Add(label2);
            pnlTab1.Location = new Point(0, 10);
            pnlTab1.Name = "pnlTab1";
            pnlTab1.Size = new Size(569, 180);
            pnlTab1.TabIndex = 1;
            // 
            // btnToggleDiffCorrType
            // 
            btnToggleDiffCorrType.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnToggleDiffCorrType.BackColor = Color.Maroon;
            btnToggleDiffCorrType.Enabled = false;
            btnToggleDiffCorrType.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btnToggleDiffCorrType.ForeColor = Color.White;
            btnToggleDiffCorrType.Location = new Point(478, 120);
            btnToggleDiffCorrType.Name = "btnToggleDiffCorrType";
            btnToggleDiffCorrType.Size = new Size(48, 40);
            btnToggleDiffCorrType.TabIndex = 111;
            btnToggleDiffCorrType.UseVisualStyleBackColor = false;
            btnToggleDiffCorrType.Click += new EventHandler(btnToggleDiffCorrType_Click);
            // 
            // label34
            // 
            label34.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label34.BackColor = Color.Transparent;
            label34.Font = new Font("Trebuchet MS", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label34.ForeColor = SystemColors.ControlText;
            label34.Location = new Point(272, 120);
            label34.Name = "label34";
            label34.Size = new Size(112, 40);
            label34.TabIndex = 110;
            label34.Text = "Diff. corr. type:";
            label34.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblDiffCorrType
            // 
            lblDiffCorrType.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblDiffCorrType.BackColor = Color.Transparent;
            lblDiffCorrType.Font = new Font("Trebuchet MS", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblDiffCorrType.ForeColor = SystemColors.ControlText;
            lblDiffCorrType.Location = new Point(388, 119);
            lblDiffCorrType.Name = "lblDiffCorrType";
            lblDiffCorrType.Size = new Size(84, 40);
            lblDiffCorrType.TabIndex = 109;
            lblDiffCorrType.Text = "-";
            lblDiffCorrType.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtMaxDiffAge
            // 
            txtMaxDiffAge.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            txtMaxDiffAge.BackColor = Color.White;
            txtMaxDiffAge.BorderStyle = BorderStyle.FixedSingle;
            txtMaxDiffAge.Font = new Font("Trebuchet MS", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            txtMaxDiffAge.Location = new Point(442, 77);
            txtMaxDiffAge.Name = "txtMaxDiffAge";
            txtMaxDiffAge.ReadOnly = true;
            txtMaxDiffAge.Size = new Size(79, 26);
            txtMaxDiffAge.TabIndex = 108;
            txtMaxDiffAge.Text = "120 sec";
            txtMaxDiffAge.TextAlign = HorizontalAlignment.Center;
            txtMaxDiffAge.MouseDown += new MouseEventHandler(txtMaxDiffAge_MouseDown);
            // 
            // label7
            // 
            label7.BackColor = Color.Transparent;
            label7.Font = new Font("Trebuchet MS", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label7.ForeColor = SystemColors.ControlText;
            label7.Location = new Point(139, 149);
            label7.Name = "label7";
            label7.Size = new Size(108, 20);
            label7.TabIndex = 107;
            label7.Text = "TERRASTAR";
            label7.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            label5.BackColor = Color.Transparent;
            label5.Font = new Font("Trebuchet MS", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label5.ForeColor = SystemColors.ControlText;
            label5.Location = new Point(15, 149);
            label5.Name = "label5";
            label5.Size = new Size(108, 20);
            label5.TabIndex = 107;
            label5.Text = "EGNOS / WAAS";
            label5.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label36
            // 
            label36.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label36.BackColor = Color.Transparent;
            label36.Font = new Font("Trebuchet MS", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label36.ForeColor = SystemColors.ControlText;
            label36.Location = new Point(296, 71);
            label36.Name = "label36";
            label36.Size = new Size(140, 40);
            label36.TabIndex = 107;
            label36.Text = "Max. diff. age:";
            label36.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnTerraSTAR
            // 
            btnTerraSTAR.BackColor = Color.Maroon;
            btnTerraSTAR.Enabled = false;
            btnTerraSTAR.Font = new Font("Arial", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnTerraSTAR.ForeColor = Color.White;
            btnTerraSTAR.Location = new Point(161, 107);
            btnTerraSTAR.Name = "btnTerraSTAR";
            btnTerraSTAR.Size = new Size(64, 42);
            btnTerraSTAR.TabIndex = 61;
            btnTerraSTAR.UseVisualStyleBackColor = false;
            btnTerraSTAR.Click += new EventHandler(btnTerraSTAR_Click);
            // 
            // label9
            // 
            label9.BackColor = Color.Transparent;
            label9.Font = new Font("Trebuchet MS", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label9.ForeColor = SystemColors.ControlText;
            label9.Location = new Point(139, 55);
            label9.Name = "label9";
            label9.Size = new Size(108, 42);
            label9.TabIndex = 107;
            label9.Text = "reboot";
            label9.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            label2.BackColor = Color.Transparent;
            label2.Font = new Font("Trebuchet MS", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label2.ForeColor = SystemColors.ControlText;
            label2.Location = new Point(15, 55);
            label2.Name = "label2";
            label2.Size = new Size(108, 42);
            label2.TabIndex = 107;
            label2.Text = "connect";
            label2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnTab3
            // 
            btnTab3.BackColor = SystemColors.ControlDark;
            btnTab3.Font = new Font("Arial", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnTab3.ForeColor = SystemColors.ControlText;
            btnTab3.Location = new Point(192, 24);
            btnTab3.Name = "btnTab3";
            btnTab3.Size = new Size(78, 45);
            btnTab3.TabIndex = 65;
            btnTab3.Text = "NMEA 2";
            btnTab3.UseVisualStyleBackColor = false;
            btnTab3.Click += new EventHandler(btnTab3_Click);
            // 
            // btnTab2
            // 
            btnTab2.BackColor = SystemColors.ControlDark;
            btnTab2.Font = new Font("Arial", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnTab2.ForeColor = SystemColors.ControlText;
            btnTab2.Location = new Point(110, 24);
            btnTab2.Name = "btnTab2";
            btnTab2.Size = new Size(78, 45);
            btnTab2.TabIndex = 65;
            btnTab2.Text = "NMEA 1";
            btnTab2.UseVisualStyleBackColor = false;
            btnTab2.Click += new EventHandler(btnTab2_Click);
            // 
            // btnTab1
            // 
            btnTab1.BackColor = SystemColors.ControlDark;
            btnTab1.Font = new Font("Arial", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnTab1.ForeColor = SystemColors.ControlText;
            btnTab1.Location = new Point(26, 24);
            btnTab1.Name = "btnTab1";
            btnTab1.Size = new Size(78, 45);
            btnTab1.TabIndex = 62;
            btnTab1.Text = "GPS";
            btnTab1.UseVisualStyleBackColor = false;
            btnTab1.Click += new EventHandler(btnTab1_Click);
            // 
            // pnlTab4
            // 
            pnlTab4.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            pnlTab4.BackColor = Color.Transparent;
            pnlTab4.Controls.Add(pctAxis);
            pnlTab4.Controls.Add(txtNmea2OffsetY);
            pnlTab4.Controls.Add(txtNmea2OffsetX);
            pnlTab4.Controls.Add(label11);
            pnlTab4.Controls.Add(label12);
            pnlTab4.Controls.Add(label13);
            pnlTab4.Location = new Point(0, 613);
            pnlTab4.Name = "pnlTab4";
            pnlTab4.Size = new Size(569, 180);
            pnlTab4.TabIndex = 2;
            // 
            // label11
            // 
            label11.AutoEllipsis = true;
            label11.BackColor = Color.Transparent;
            label11.Font = new Font("Trebuchet MS", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label11.ForeColor = SystemColors.ControlText;
            label11.Location = new Point(15, 34);
            label11.Name = "label11";
            label11.Size = new Size(93, 24);
            label11.TabIndex = 67;
            label11.Text = "NMEA 2";
            label11.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label12
            // 
            label12.AutoEllipsis = true;
            label12.BackColor = Color.Transparent;
            label12.Font = new Font("Trebuchet MS", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label12.ForeColor = SystemColors.ControlText;
            label12.Location = new Point(112, 78);
            label12.Name = "label12";
            label12.Size = new Size(90, 24);
            label12.TabIndex = 66;
            label12.Text = "Offset Y:";
            label12.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label13
            // 
            label13.AutoEllipsis = true;
            label13.BackColor = Color.Transparent;
            label13.Font = new Font("Trebuchet MS", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label13.ForeColor = SystemColors.ControlText;
            label13.Location = new Point(112, 34);
            label13.Name = "label13";
            label13.Size = new Size(90, 24);
            label13.TabIndex = 66;
            label13.Text = "Offset X:";
            label13.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtNmea2OffsetX
            // 
            txtNmea2OffsetX.BackColor = Color.White;
            txtNmea2OffsetX.BorderStyle = BorderStyle.FixedSingle;
            txtNmea2OffsetX.Font = new Font("Trebuchet MS", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            txtNmea2OffsetX.Location = new Point(208, 33);
            txtNmea2OffsetX.Name = "txtNmea2OffsetX";
            txtNmea2OffsetX.ReadOnly = true;
            txtNmea2OffsetX.Size = new Size(79, 26);
            txtNmea2OffsetX.TabIndex = 107;
            txtNmea2OffsetX.Text = "0 cm";
            txtNmea2OffsetX.TextAlign = HorizontalAlignment.Center;
            txtNmea2OffsetX.MouseDown += new MouseEventHandler(txtNmea2OffsetX_MouseDown);
            // 
            // txtNmea2OffsetY
            // 
            txtNmea2OffsetY.BackColor = Color.White;
            txtNmea2OffsetY.BorderStyle = BorderStyle.FixedSingle;
            txtNmea2OffsetY.Font = new Font("Trebuchet MS", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            txtNmea2OffsetY.Location = new Point(208, 77);
            txtNmea2OffsetY.Name = "txtNmea2OffsetY";
            txtNmea2OffsetY.ReadOnly = true;
            txtNmea2OffsetY.Size = new Size(79, 26);
            txtNmea2OffsetY.TabIndex = 108;
            txtNmea2OffsetY.Text = "0 cm";
            txtNmea2OffsetY.TextAlign = HorizontalAlignment.Center;
            txtNmea2OffsetY.MouseDown += new MouseEventHandler(txtNmea2OffsetY_MouseDown);
            // 
            // btnTab4
            // 
            btnTab4.BackColor = SystemColors.ControlDark;
            btnTab4.Font = new Font("Arial", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnTab4.ForeColor = SystemColors.ControlText;
            btnTab4.Location = new Point(276, 24);
            btnTab4.Name = "btnTab4";
            btnTab4.Size = new Size(67, 45);
            btnTab4.TabIndex = 99;
            btnTab4.UseVisualStyleBackColor = false;
            btnTab4.Click += new EventHandler(btnTab4_Click);
            // 
            // pctAxis
            // 
            pctAxis.BackColor = Color.White;
            pctAxis.BorderStyle = BorderStyle.FixedSingle;
            pctAxis.Location = new Point(322, 33);
            pctAxis.Name = "pctAxis";
            pctAxis.Size = new Size(70, 70);
            pctAxis.SizeMode = PictureBoxSizeMode.CenterImage;
            pctAxis.TabIndex = 109;
            pctAxis.TabStop = false;
            // 
            // ucGpsConfig
            // 
            Controls.Add(pnlGpsConfig);
            Name = "ucGpsConfig";
            Size = new Size(600, 953);
            Load += new EventHandler(ucGpsConfig_Load);
            pnlGpsConfig.ResumeLayout(false);
            pnlTab.ResumeLayout(false);
            pnlTab3.ResumeLayout(false);
            pnlTab2.ResumeLayout(false);
            pnlTab1.ResumeLayout(false);
            pnlTab1.PerformLayout();
            pnlTab4.ResumeLayout(false);
            pnlTab4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(pctAxis)).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
