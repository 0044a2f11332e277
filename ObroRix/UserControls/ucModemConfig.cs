/*
 * Builds a three-page modem settings panel. The ActiveTabPage setter runs each page's init, sizes
 * the control to that page and pins it to the bottom of the screen area. Page 1 shows one radio
 * panel chosen from the active GPS settings and opens that radio's link: a PDL or ADL config
 * object on the radio port, a Satel serial link after re-routing receiver ports with text
 * commands, or the ISOBUS machine controller for the AgGPS262. Leaving page 1, or disposing the
 * control, runs pnlTab1_Dispose, which closes that link and unsubscribes its handlers. A timer
 * polls whichever radio has its poll flag set and refreshes NTRIP counters while page 3 is
 * visible. NTRIP and internet events recolour the connect buttons, and their updates are
 * marshalled to the UI thread where needed.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO.Ports;
using System.Windows.Forms;
using ObroRix.Classes;
using Mivatix.Common;
using Mivatix.Digi;
using Mivatix.Dbg;
using Mivatix.Gps;
using Mivatix.Ibs;
using Mivatix.Eldavo;

namespace ObroRix.UserControls
{
    public partial class ucModemConfig : UserControl
    {
        /// <summary>
        /// Shared application controller. Every method reads settings, GPS, NTRIP, ISOBUS, debug
        /// logging and message boxes through it, so it must be non-null from the constructor on.
        /// </summary>
        private readonly Controller appController;
        /// <summary>
        /// Assigned only by setupAgGPS262Comm when the machine controller type is SelvodexCondor.
        /// Until then it is null, and displayAgGPS262RadioChannel and setAgGPS262RadioChannel
        /// dereference it.
        /// </summary>
        private SelvodexMachineController selvodexMcu;
        /// <summary>
        /// Channel chosen with button5/button6 and kept in 1..40. It reaches the radio only when
        /// btnSendChannelCommand is clicked.
        /// </summary>
        private byte desiredAgGPS262Channel = 1;
        /// <summary>
        /// Backing field for ActiveTabPage. It is 0 until the constructor runs, so the
        /// constructor's assignment of 1 counts as a change.
        /// </summary>
        private int activeTabPage;

        // Property PDL
        private byte prevChannel;
        /// <summary>
        /// Last values written to the labels. The poll writes a label only when the modem value
        /// differs, so a first reading equal to the starting 0 leaves the designer text in place.
        /// </summary>
        private int prevSignalStrength;
        private int prevLinkSpeed;
        private PdlProtocol prevProtocol;
        /// <summary>
        /// Created on the first PDL setup and reused afterwards. It is never set back to null, only
        /// disconnected.
        /// </summary>
        private PDLConfig myPdl;

        // Property ADL
        private ADLConfig myAdl;
        /// <summary>
        /// Reset to UnKnown by setupAdlComm so the first ADL poll always writes the protocol label.
        /// </summary>
        private AdlProtocol prevAdlProtocol;
        private AdlBandwidth prevAdlBandwidth;

        // Property SATEL
        Satel mySatel;
        /// <summary>
        /// Poll flags for refreshTimer_Tick. Setup methods set them once a link is up, and
        /// pnlTab1_Dispose clears them.
        /// </summary>
        bool pollAdlModem;
        bool pollPdlModem;
        bool pollSatelModem;
        /// <summary>
        /// Set at the end of pnlTab1_Init and cleared by pnlTab1_Dispose, so the dispose work runs
        /// once for each init.
        /// </summary>
        bool flgDisposeTab1;
        /// <summary>
        /// Receiver port names used in the Satel routing commands. setupSatelComm switches them to
        /// the Ncs09 names, and nothing switches them back for the rest of the control's life.
        /// </summary>
        string dcPort = "USB2";
        string dicoPort = "COM2";
        string satelPort = "COM6";

        /// <summary>
        /// Strings compared by value with the Satel readings. Both start null, so the first
        /// non-null reading updates its label.
        /// </summary>
        private string prevFieldStrength;
        private string prevFrequency;
        bool flgRemoveAgGPS262EventHandler;
        bool flgRemoveNtripEventHandlers;
        /// <summary>
        /// Frequencies from settings for the Satel Up/Down buttons. satelFreqIndex stays in
        /// -1..Length-1.
        /// </summary>
        float[] satelFreqList;
        int satelFreqIndex;
        /// <summary>
        /// Last parsed Satel field strength in dBm. 0 means nothing parsed yet.
        /// </summary>
        int satelRSSI = 0;

        //Radio Settings
        Size radioPanel;

        /// <summary>
        /// Delegate instance to force the command to the correct thread 
        /// when using control.Invoke(..)
        /// </summary>
        /// <param name="control"></param>
        /// <param name="text"></param>
        private delegate void SetTextCallback(Label control, string text);

        /// <summary>
        /// See <see cref="SetTextCallback"></see> 
        /// </summary>
        /// <param name="control"></param>
        /// <param name="colorName"></param>
        private delegate void SetBackColorCallback(Button control, string colorName);

        /// <summary>
        /// See <see cref="SetTextCallback"></see> 
        /// </summary>
        /// <param name="control"></param>
        /// <param name="visible"></param>
        private delegate void SetVisibilityCallback(Panel control, bool visible);

        /// <summary>
        /// InitializeComponent must come first, because the ActiveTabPage assignment below already
        /// touches the tab buttons and panels and may open a radio link during construction.
        /// </summary>
        public ucModemConfig(Controller controller)
        {
            InitializeComponent();

            appController = controller;

            // The control starts hidden; nothing in this class makes it visible.
            Visible = false;
            // activeTabPage starts at 0, so this assignment runs the tab-1 setter logic and opens
            // the radio page.
            ActiveTabPage = 1;

            // setSize copies the height the tab setter just computed and sets the width to the
            // client area, replacing the width SetBounds kept.
            setSize();
            setButtonImages();
            setLabelCulture();

            // Colours are applied to all child controls first. pnlTab's colour is set afterwards
            // so it keeps the Moccasin that matches the active tab button.
            appController.SetColors(Controls);
            pnlTab.BackColor = Color.FromName("Moccasin");
        }

        /// <summary>
        /// Pages are 1, 2 and 3. Any other value only recolours all tab buttons DimGray and resizes
        /// the control with the previous pnlTab height.
        /// </summary>
        private int ActiveTabPage
        {
            get { return activeTabPage; }
            set
            {
                // Setting the current page again does nothing, so clicking the active tab does not
                // re-run its init.
                if (value == activeTabPage) return;
                
                activeTabPage = value;
                appController.OrDebug.Write(String.Format("UI - modem config tab {0}", activeTabPage));

                // The active button takes pnlTab's Moccasin background with black text, and the
                // others are DimGray with white text, so the active tab looks joined to the page.
                btnTab1.BackColor = ActiveTabPage == 1 ? Color.FromName("Moccasin") : Color.FromName("DimGray");
                btnTab2.BackColor = ActiveTabPage == 2 ? Color.FromName("Moccasin") : Color.FromName("DimGray");
                btnTab3.BackColor = ActiveTabPage == 3 ? Color.FromName("Moccasin") : Color.FromName("DimGray");

                btnTab1.ForeColor = ActiveTabPage == 1 ? Color.Black : Color.White;
                btnTab2.ForeColor = ActiveTabPage == 2 ? Color.Black : Color.White;
                btnTab3.ForeColor = ActiveTabPage == 3 ? Color.Black : Color.White;

                if (activeTabPage == 1)
                {
                    // Init must run before pnlTab.Height is read, because pnlTab1_Init sets
                    // radioPanel.
                    pnlTab1_Init();
                    pnlTab.Height = radioPanel.Height;
                    pnlTab2.Visible = false;
                    pnlTab3.Visible = false;
                }

                if (activeTabPage == 2)
                {
                    // Pages 2 and 3 start by closing any page-1 radio link, then move their own
                    // panel to pnlTab's origin.
                    pnlTab2_Init();
                    pnlTab2.Top = 0;
                    pnlTab2.Left = 0;
                    pnlTab.Height = pnlTab2.Height;
                    // The radio panels share pnlTab's origin with pages 2 and 3, so they must be
                    // hidden or they would cover the new page.
                    hideRadioPanels();
                    pnlTab2.Visible = true;
                    pnlTab3.Visible = false;
                }

                if (activeTabPage == 3)
                {
                    pnlTab3_Init();
                    pnlTab3.Top = 0;
                    pnlTab3.Left = 0;
                    pnlTab.Height = pnlTab3.Height;
                    hideRadioPanels();
                    pnlTab2.Visible = false;
                    pnlTab3.Visible = true;
                }

                // The control is resized to fit the active page and kept at the bottom of the
                // screen area.
                pnlModemConfig.Height = (pnlTab.Height + 76);
                // Example: a pnlTab height of 300 gives a pnlModemConfig height of 376, and the
                // top becomes ScreenArea.Height - 376, so the bottom edge meets the bottom of the
                // screen area. Left and Width are unchanged.
                SetBounds(Left, appController.ScreenArea.Height - pnlModemConfig.Height, Width, pnlModemConfig.Height);

                // Both panels are repainted so the gap in the top border moves under the newly
                // active tab button.
                pnlTab.Invalidate();
                pnlModemConfig.Invalidate();
            }
        }

        #region Init & Dispose

        /// <summary>
        /// These enable rules affect only later clicks; page 1 was already opened by the
        /// constructor. Page 3 needs active NTRIP and is also blocked when the provider is External
        /// without an internet connection.
        /// </summary>
        private void ucModemConfig_Load(object sender, EventArgs e)
        {
            btnTab2.Enabled = appController.HasDigi;
            btnTab3.Enabled = appController.OrSettings.ActiveSystem.Gps.Ntrip.IsActive;
            if (appController.OrSettings.ActiveSystem.Gps.Ntrip.InternetProvider == InternetProviderHardware.External
                && !appController.OrSettings.ActiveSystem.Gps.Ntrip.UseInternetConnection)
            {
                btnTab3.Enabled = false;
            }

            // Both NTRIP handlers are wired only when the internet connection is used. Otherwise
            // the settings button is greyed out and disabled.
            if (appController.OrSettings.ActiveSystem.Gps.Ntrip.UseInternetConnection)
            {
                btnNtripSettings.Enabled = true;
                btnNtripSettings.BackColor = Color.FromName("Maroon");
                // Handlers are subscribed only in this case, and the flag makes Disposed remove
                // exactly these.
                appController.OrNtrip.ConnectionChanged += onNtripConnectionChanged;
                appController.InternetConnectionChanged += onInternetConnectionChanged;
                flgRemoveNtripEventHandlers = true;
            }
            else
            {
                btnNtripSettings.Enabled = false;
                btnNtripSettings.BackColor = Color.FromName("DimGray");
            }

            // Changing the height by one pixel forces a size change after load.
            Height = Height + 1;
        }

        /// <summary>
        /// Closes the page-1 radio link, whichever page is showing; pnlTab1_Dispose does nothing if
        /// page 1 was already closed.
        /// </summary>
        void ucModemConfig_Disposed(object sender, EventArgs e)
        {
            pnlTab1_Dispose();
            if (flgRemoveNtripEventHandlers)
            {
                appController.OrNtrip.ConnectionChanged -= onNtripConnectionChanged;
                appController.InternetConnectionChanged -= onInternetConnectionChanged;
            }
        }

        void pnlModemConfig_Paint(object sender, PaintEventArgs e)
        {
            appController.PaintPanel(pnlModemConfig, e, "Modem");
        }

        /// <summary>
        /// Coordinates are relative to pnlTab, so the button's Left is reduced by pnlTab.Left.
        /// Example: btnTab2.Left 120, pnlTab.Left 10 and width 100 leave the top border open from
        /// 110 to 210.
        /// </summary>
        private void pnlTab_Paint(object sender, PaintEventArgs e)
        {
            Brush brush = new SolidBrush(Color.FromName("PapayaWhip"));
            Pen pen = new Pen(brush, 2);
            float leftMost;
            float rightMost;

            // Neat splitline
            switch (activeTabPage)
            {
                case 2:
                    leftMost = btnTab2.Left - pnlTab.Left;
                    rightMost = leftMost + btnTab2.Width;
                    break;

                case 3:
                    leftMost = btnTab3.Left - pnlTab.Left;
                    rightMost = leftMost + btnTab3.Width;
                    break;

                default:
                    leftMost = btnTab1.Left - pnlTab.Left;
                    rightMost = leftMost + btnTab1.Width;
                    break;
            }
            
            // The top border is left open under the active tab button, so the tab appears joined
            // to the panel.
            e.Graphics.DrawLine(pen, 0, 0, leftMost, 0);
            e.Graphics.DrawLine(pen, rightMost, 0, pnlTab.Width, 0);
            e.Graphics.DrawLine(pen, 0, 0, 0, pnlTab.Height);
            // The right and bottom edges switch to black and are drawn at Width-1 and Height-1, so
            // they stay inside the panel.
            pen.Color = Color.Black;
            e.Graphics.DrawLine(pen, pnlTab.Width - 1, 0, pnlTab.Width - 1, pnlTab.Height);
            e.Graphics.DrawLine(pen, 0, pnlTab.Height - 1, pnlTab.Width, pnlTab.Height - 1);

        }

        /// <summary>
        /// The three tab buttons only set the page. A click on the active tab does nothing because
        /// the setter ignores an unchanged value.
        /// </summary>
        private void btnTab1_Click(object sender, EventArgs e)
        {
            ActiveTabPage = 1;
        }

        private void btnTab2_Click(object sender, EventArgs e)
        {
            ActiveTabPage = 2;
        }

        private void btnTab3_Click(object sender, EventArgs e)
        {
            ActiveTabPage = 3;
        }

        /// <summary>
        /// Checks in a fixed priority: AgGPS262 receiver type, then PDL, ADL, Satel on a Selvodex
        /// terminal, Satel on a Viper4 terminal with an AsteRx4 receiver, else the no-radio panel.
        /// Only the first match is shown, and its size goes into radioPanel.
        /// </summary>
        private void pnlTab1_Init()
        {
            hideRadioPanels();

            if (appController.OrSettings.ActiveSystem.Gps.Type == ReceiverType.AgGPS262)
            {
                setupAgGPS262Comm();
                pnlAgGPS262.Top = 0;
                pnlAgGPS262.Left = 0;
                pnlAgGPS262.Visible = true;
                radioPanel = pnlAgGPS262.Size;
            }
            else
            {
                if (appController.OrSettings.ActiveSystem.Gps.Radio.Pdl)
                {
                    setupPdlComm();
                    pnlPdlRadio.Top = 0;
                    pnlPdlRadio.Left = 0;
                    pnlPdlRadio.Visible = true;
                    radioPanel = pnlPdlRadio.Size;
                }
                else
                {
                    if (appController.OrSettings.ActiveSystem.Gps.Radio.Adl)
                    {
                        setupAdlComm();
                        pnlAdlRadio.Top = 0;
                        pnlAdlRadio.Left = 0;
                        pnlAdlRadio.Visible = true;
                        radioPanel = pnlAdlRadio.Size;
                    }
                    else
                    {
                        // Satel needs a Selvodex terminal here. On a Viper4 terminal with an
                        // AsteRx4 receiver, the same Satel setting shows the GPIO panel instead,
                        // and no serial link is opened.
                        if (appController.OrSettings.ActiveSystem.Gps.Radio.Satel && appController.IsSelvodexTerminal)
                        {
                            setupSatelComm();
                            pnlSatelRadio.Top = 0;
                            pnlSatelRadio.Left = 0;
                            pnlSatelRadio.Visible = true;
                            radioPanel = pnlSatelRadio.Size;
                        }
                        else
                        {
                            if (
                                (appController.IsViper4Terminal || appController.IsViper4PlusTerminal)
                                && appController.OrSettings.ActiveSystem.Gps.Radio.Satel
                                && appController.OrSettings.ActiveSystem.Gps.Type == ReceiverType.AsteRx4)
                            {
                                // This panel opens no modem link; it offers only the GPIO
                                // checkbox, loaded from the stored setting.
                                chkEnableGPIO.Checked = appController.OrSettings.ActiveSystem.Gps.Radio.EnableGPIO;
                                pnlViper4Radio.Top = 0;
                                pnlViper4Radio.Left = 0;
                                pnlViper4Radio.Visible = true;
                                radioPanel = pnlViper4Radio.Size;
                            }
                            else
                            {
                                // No modem configuration is enabled
                                pnlNoRadio.Top = 0;
                                pnlNoRadio.Left = 0;
                                pnlNoRadio.Visible = true;
                                radioPanel = pnlNoRadio.Size;
                            }
                        }
                    }
                }
            }

            // The flag is set even when no link was opened, so the dispose step still runs; it
            // checks each radio object for null and connection state itself.
            flgDisposeTab1 = true;
        }

        /// <summary>
        /// Page 2 only closes the page-1 radio link.
        /// </summary>
        private void pnlTab2_Init()
        {
            pnlTab1_Dispose();
        }

        private void pnlTab3_Init()
        {
            pnlTab1_Dispose();

            // A disabled radio button turns DimGray. The colour routines check Enabled for this
            // button, so it stays grey.
            btnRadioConnect.Enabled = appController.OrSettings.ActiveSystem.Gps.HasRadio;
            if (!btnRadioConnect.Enabled) btnRadioConnect.BackColor = Color.FromName("DimGray");

            // Without an internet connection, the socket info and warning panels keep their
            // earlier visibility.
            if (appController.OrSettings.ActiveSystem.Gps.Ntrip.UseInternetConnection)
            {
                pnlSocketInfo.Visible = true;
                pnlInternetWarning.Visible = !appController.HasInternetAccess;
            }

            btnNtrip1Connect.Text = appController.OrSettings.ActiveSystem.Gps.Ntrip.Network1.Name;
            // Names longer than 6 characters get a smaller font so they fit on the button.
            if (btnNtrip1Connect.Text.Length>6) btnNtrip1Connect.Font= new System.Drawing.Font("Arial",12,System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            
            // Network 2 is offered only when a secondary network is configured. Otherwise its
            // button shows "-" in DimGray and cannot be clicked.
            btnNtrip2Connect.Enabled = appController.OrSettings.ActiveSystem.Gps.Ntrip.UseSecundaryNetwork;
           
            if (!btnNtrip2Connect.Enabled)
            {
                btnNtrip2Connect.Text = "-";
                btnNtrip2Connect.BackColor = Color.FromName("DimGray");
            }
            else
            {
                btnNtrip2Connect.Text = appController.OrSettings.ActiveSystem.Gps.Ntrip.Network2.Name;
                if (btnNtrip2Connect.Text.Length > 6) btnNtrip2Connect.Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            }
            
            // Button colours are set from the current NTRIP state, because ConnectionChanged may
            // have fired while this page was hidden.
            setActiveNtripButton();

            chkAutoStartNtrip.Checked = appController.OrSettings.ActiveSystem.Gps.Ntrip.AutoStart;
        }

        private void pnlTab1_Dispose()
        {
            // This method is a no-op unless tab 1 was initialised, so switching between tabs 2 and
            // 3 never disconnects a modem twice.
            if (!flgDisposeTab1) return;
            flgDisposeTab1 = false;

            // The PDL object is kept for reuse. Only its link and handlers are dropped, so the
            // next setupPdlComm starts from a disconnected instance.
            if (myPdl != null)
            {
                pollPdlModem = false;
                if (myPdl.IsConnected)
                {
                    myPdl.Disconnect();
                    appController.OrDebug.Write("PDL: Disconnect");
                }
                myPdl.CommandModeChanged -= onPDLCommandModeChanged;
                myPdl.StatusMessageReceived -= onPDLStatusMessageReceived;
            }
            // The Satel link is disconnected whenever the object exists, even if it never
            // connected, and the receiver ports are re-routed in any case.
            if (mySatel != null)
            {
                pollSatelModem = false;
                mySatel.Disconnect();
                // Gives the dc port back to command use and restores the correction input type on
                // dicoPort that setupSatelComm changed. For any InputType not listed, dicoPort is
                // left routed to the Satel radio.
                appController.OrGPS.Send(String.Format("sdio,{0},cmd,none", dcPort));
                switch (appController.OrSettings.ActiveSystem.Gps.Radio.InputType)
                {
                    case DiffCorrType.None:
                        appController.OrGPS.Send(String.Format("sdio,{0},none,none", dicoPort));
                        break;
                    case DiffCorrType.RTCMv2:
                        appController.OrGPS.Send(String.Format("sdio,{0},RTCMv2,none", dicoPort));
                        break;
                    case DiffCorrType.RTCMv3:
                        appController.OrGPS.Send(String.Format("sdio,{0},RTCMv3,none", dicoPort));
                        break;
                    case DiffCorrType.CMR:
                        appController.OrGPS.Send(String.Format("sdio,{0},CMRv2,none", dicoPort));
                        break;
                }
            }
            // The ADL object is kept for reuse. Only its link, polling and handlers are dropped.
            if (myAdl != null)
            {
                pollAdlModem = false;
                if (myAdl.IsConnected)
                {
                    myAdl.Disconnect();
                    appController.OrDebug.Write("ADL: Disconnect");
                }
                myAdl.CommandModeChanged -= onADLCommandModeChanged;
                myAdl.StatusMessageReceived -= onADLStatusMessageReceived;
            }
            // The flag is never reset, so a later dispose unsubscribes again. Removing a handler
            // that is not subscribed does nothing.
            if (flgRemoveAgGPS262EventHandler)
            {
                selvodexMcu.RadioChannelChanged -= onRadioChannelChanged;
            }
        }

        /// <summary>
        /// Hides all six radio panels so the caller can show exactly one of them.
        /// </summary>
        private void hideRadioPanels()
        {
            pnlNoRadio.Visible = false;
            pnlPdlRadio.Visible = false;
            pnlAdlRadio.Visible = false;
            pnlAgGPS262.Visible = false;
            pnlSatelRadio.Visible = false;
            pnlViper4Radio.Visible = false;
        }

        private void setSize()
        {
            Height = pnlModemConfig.Height;
            Width = appController.ClientArea.Width;
        }

		/// <summary>
		/// Several labels copy text from labels set just above them (label10 from label4, label18
		/// from label87, and so on), so each copy must stay below its source or it would copy
		/// designer text.
		/// </summary>
		private void setLabelCulture()
        {
            label86.Text = Controller.GetResourceString("lblChannel") + ":";
            label87.Text = Controller.GetResourceString("lblStatus") + ":";
            label1.Text = Controller.GetResourceString("lblProtocol") + ":";
            label2.Text = Controller.GetResourceString("lblSave");
            label5.Text = Controller.GetResourceString("lblBaudrate") + ":";
            label3.Text = Controller.GetResourceString("msgRadioWithoutSetup");

            // Trimble
            label4.Text = Controller.GetResourceString("lblCurrentChannel") + ":";
            label10.Text = label4.Text;
            label6.Text = Controller.GetResourceString("lblFrequency") + ":";

            // Satel
            label7.Text = Controller.GetResourceString("lblType") + ":";
            label9.Text = Controller.GetResourceString("lblChannel") + ":";
            label11.Text = label9.Text;

            //Pacrest ADL
            label18.Text = label87.Text;
            label8.Text = label5.Text;
            label12.Text = label1.Text;
            label15.Text = label86.Text;
            label21.Text = label2.Text;

            // NTRIP
            label27.Text = Controller.GetResourceString("lblEditSettings") + "...";
            label26.Text = Controller.GetResourceString("lblNtripAutoStart");
            label24.Text = Controller.GetResourceString("msgNoInternetConnection");
            btnRadioConnect.Text = Controller.GetResourceString("lblRadio").ToUpper();
        }

        /// <summary>
        /// Images are looked up by resource file name. The three program buttons share one image,
        /// and the NTRIP and GeoConnect settings buttons share another.
        /// </summary>
        private void setButtonImages()
        {
            btnAdlProgram.Image = (Image) Controller.GetResourceBitmap("0101.png");
            btnPdlProgram.Image = (Image)Controller.GetResourceBitmap("0101.png");
            btnSatelProgram.Image = (Image)Controller.GetResourceBitmap("0101.png");
            btnSendChannelCommand.Image = (Image)Controller.GetResourceBitmap("0093.png");
            pctWarning.Image = (Image)Controller.GetResourceBitmap("0032.png");
            btnRadioConnect.Image = (Image)Controller.GetResourceBitmap("0065.png");
            btnNtrip1Connect.Image = (Image)Controller.GetResourceBitmap("0064.png");
            btnNtrip2Connect.Image = (Image)Controller.GetResourceBitmap("0064.png");
            btnNtripSettings.Image = (Image)Controller.GetResourceBitmap("pAdjust.png");
            btnGeoConnect.Image = (Image)Controller.GetResourceBitmap("pAdjust.png");
        }

        #endregion

        #region Thread Safe Methods

        /// <summary>
        /// Invoke blocks until the UI thread runs setText again. There InvokeRequired is false, so
        /// the label is written on the UI thread.
        /// </summary>
        private void setText(Label control, string text)
        {
            // Status messages may come from the modem's receive thread, so the call is marshalled
            // to the UI thread.
            if (control.InvokeRequired)
            {
                SetTextCallback d = setText;
                Invoke(d, new object[] { control, text });
            }
            else
            {
                control.Text = text;
            }
        }

        /// <summary>
        /// Same marshalling pattern as setText. The colour is looked up by name, so callers pass
        /// known colour names such as "Green" or "Maroon".
        /// </summary>
        private void setBackColor(Control control, string colorName)
        {
            if (control.InvokeRequired)
            {
                SetBackColorCallback d = setBackColor;
                Invoke(d, new object[] { control, colorName });
            }
            else
            {
                control.BackColor = Color.FromName(colorName);
            }
        }

        /// <summary>
        /// Static so it can be the target of SetVisibilityCallback. onInternetConnectionChanged
        /// invokes it on the UI thread.
        /// </summary>
        private static void setVisibility(Panel control, bool visible)
        {
            control.Visible = visible;
        }

        #endregion

        /// <summary>
        /// Each tick polls only the radios whose flags are set. The NTRIP counters are refreshed
        /// only while page 3's panel is visible.
        /// </summary>
        private void refreshTimer_Tick(object sender, EventArgs e)
        {
            if (pollPdlModem) updatePdlData();
            if (pollAdlModem) updateAdlData();
            if (pollSatelModem) updateSatelData();
            
            if (pnlTab3.Visible) updateNtripData();
        }

        #region Pacrest PDL

        /// <summary>
        /// The config object is built with ParentForm. On the call from the constructor the control
        /// has no parent yet, so ParentForm is null then. The port comes from settings and always
        /// opens at 19200 baud.
        /// </summary>
        private void setupPdlComm()
        {
            if (myPdl == null) myPdl = new PDLConfig(ParentForm);
            
            bool flg3 = false;
            // Loops at most twice: the first pass connects, and the second sees IsConnected and
            // enters command mode. If the connection fails, the method returns and polling stays
            // off.
            do
            {
                if (myPdl.IsConnected)
                {
                    myPdl.CommandMode = true;
                    // Removed first, so a repeated setup with the same myPdl keeps one subscription.
                    myPdl.CommandModeChanged -= onPDLCommandModeChanged;
                    myPdl.StatusMessageReceived -= onPDLStatusMessageReceived;
                    myPdl.CommandModeChanged += onPDLCommandModeChanged;
                    myPdl.StatusMessageReceived += onPDLStatusMessageReceived;
                    flg3 = true;
                }
                else
                {
                    string port = appController.OrSettings.ActiveSystem.Gps.Radio.Port;
                    appController.OrDebug.Write(String.Format("Try to connect to PDL on {0}", port));
                    myPdl.Connect(port, 19200);
                    if (!myPdl.IsConnected) return;
                }
            } while (!flg3);

            // Setting the cached protocol to UnKnown makes the first poll rewrite the protocol label
            // even if the modem reports the same value as before.
            prevProtocol = PdlProtocol.UnKnown;
            pollPdlModem = true;
        }

        /// <summary>
        /// Reads the modem's current values every tick but writes a label only when a value differs
        /// from its cached field.
        /// </summary>
        private void updatePdlData()
        {
            if (myPdl == null) return;
            if (!myPdl.IsConnected) return;

            // The cached prev* fields are shared with the ADL poll. Only one of the two polls runs
            // at a time because pnlTab1_Init selects a single radio panel.
            if (prevChannel != myPdl.Channel)
            {
                prevChannel = myPdl.Channel;
                lblRadioChannel.Text = prevChannel.ToString();
            }

            if (prevSignalStrength != myPdl.SignalStrength)
            {
                prevSignalStrength = myPdl.SignalStrength;
                // The RSSI text and bar are updated together; the bar's Paint handler reads
                // myPdl.SignalStrength directly.
                lblRadioRSSI.Text = String.Format("{0} dBm", myPdl.SignalStrength);
                lblRadioRSSIDraw.Invalidate();
            }

            if (prevLinkSpeed != myPdl.LinkSpeed)
            {
                prevLinkSpeed = myPdl.LinkSpeed;
                lblLinkSpeed.Text = myPdl.LinkSpeed.ToString();
            }

            // Only Transparent and TrimTalk have names here; any other protocol shows "-".
            if (prevProtocol != myPdl.Protocol)
            {
                prevProtocol = myPdl.Protocol;
                switch (prevProtocol)
                {
                    case PdlProtocol.TransparentEOTtimeout:
                        lblProtocol.Text = "Transparent";
                        break;
                   
                    case PdlProtocol.TrimTalk:
                        lblProtocol.Text = "TrimTalk";
                        break;
                    
                    default:
                        lblProtocol.Text = "-";
                        break;
                }
            }
        }

        /// <summary>
        /// Toggles between the two known protocols, so the Previous and Next buttons do the same
        /// thing. For any other protocol nothing is changed, but the wait message is still shown.
        /// </summary>
        private void changePdlProtocol()
        {
            // Scrambling is switched off only when the protocol moves to Transparent, and only
            // after the wait dialog has been shown.
            bool igCheck = false;
            switch (myPdl.Protocol)
            {
                case PdlProtocol.TransparentEOTtimeout:
                    myPdl.Protocol = PdlProtocol.TrimTalk;
                    break;
                case PdlProtocol.TrimTalk:
                    myPdl.Protocol = PdlProtocol.TransparentEOTtimeout;
                    igCheck = true;
                    break;
            }
            // ShowMessageBox is called with a count argument, so it presumably shows a timed wait
            // message while the modem applies the protocol change.
            appController.ShowMessageBox("msgEvenGeduld", "msgEvenGeduld2", 4, false, true);
            if (igCheck) myPdl.Scrambling = false;
        }

        private void changePdlLinkSpeed()
        {
            // Only 4800 and 9600 toggle. Any other link speed is left unchanged, so both baud
            // buttons do nothing in that case.
            switch (myPdl.LinkSpeed)
            {
                case 4800:
                    myPdl.LinkSpeed = 9600;
                    break;
                case 9600:
                    myPdl.LinkSpeed = 4800;
                    break;
            }
        }

        /// <summary>
        /// Raised by the PDL object, so the label is written through setText, which marshals to the
        /// UI thread. Reset(true) is logged as a cold reset, and the label shows the reboot text
        /// only if Reset returns true.
        /// </summary>
        private void onPDLStatusMessageReceived(string message)
        {
            setText(lblRadioErrorMsg, message);
            // The radio reports completion with this exact text, and only that text triggers the
            // cold reset. The match is case-sensitive.
            if (message == "Programming done!")
            {
                appController.OrDebug.Write("PDL: Programming done!");
                bool reseted = myPdl.Reset(true);
                if (reseted)
                {
                    appController.OrDebug.Write("PDL: Cold reset");
                    setText(lblRadioErrorMsg, Controller.GetResourceString("msgRadioRebooted"));
                }
            }
        }

        /// <summary>
        /// Enables or disables all seven PDL edit buttons together, so edits are possible only
        /// while the modem is in command mode.
        /// </summary>
        private void onPDLCommandModeChanged(bool isCommandMode)
        {
            // All settings are read back each time command mode is entered, so the labels show the
            // modem's state rather than the last values set here.
            if (isCommandMode)
            {
                myPdl.RequestAllSettings();
                appController.OrDebug.Write("PDL: Entered command mode");
            }

            btnPDLChannelIncr.Enabled = isCommandMode;
            btnPDLChannelDecr.Enabled = isCommandMode;
            btnNextProtocol.Enabled = isCommandMode;
            btnPreviousProtocol.Enabled = isCommandMode;
            btnPrevBaudrate.Enabled = isCommandMode;
            btnNextBaudrate.Enabled = isCommandMode;
            btnPdlProgram.Enabled = isCommandMode;
        }

        /// <summary>
        /// The logged channel and protocol are label texts, so they show the values last read back
        /// by the poll.
        /// </summary>
        private void btnPDLProgram_Click(object sender, EventArgs e)
        {
            appController.OrDebug.Write("PDL: Programming...");
            appController.OrDebug.Write(String.Format("PDL: Channel: {0}...", lblRadioChannel.Text));
            appController.OrDebug.Write(String.Format("PDL: Protocol: {0}", lblProtocol.Text));
            bool programmed = myPdl.Program();
            // After a successful Program the edit buttons stay disabled until command mode is
            // entered again.
            if (programmed)
            {
                btnPDLChannelIncr.Enabled = false;
                btnPDLChannelDecr.Enabled = false;
                btnNextProtocol.Enabled = false;
                btnPreviousProtocol.Enabled = false;
                btnPrevBaudrate.Enabled = false;
                btnNextBaudrate.Enabled = false;
                btnPdlProgram.Enabled = false;
                appController.ShowMessageBox("msgEvenGeduld", "msgEvenGeduld2", 5, false, true);
                appController.OrDebug.Write("PDL: Programming done...");
            }
            else
            {
                appController.OrDebug.Write("PDL: Failed to program...");
            }
        }

        private void btnPDLChannelDecr_Click(object sender, EventArgs e)
        {
            // Channel cannot go below 0 here. Incrementing has no upper bound in this control.
            if (myPdl.Channel != 0)
            {
                myPdl.Channel -= 1;
            }
        }

        private void btnPDLChannelIncr_Click(object sender, EventArgs e)
        {
            myPdl.Channel += 1;
        }

        /// <summary>
        /// Both protocol buttons and both baud buttons call the same toggle, because each setting
        /// has only two values here.
        /// </summary>
        private void btnPreviousProtocol_Click(object sender, EventArgs e)
        {
            changePdlProtocol();
        }

        private void btnNextProtocol_Click(object sender, EventArgs e)
        {
            changePdlProtocol();
        }

        private void btnNextBaudrate_Click(object sender, EventArgs e)
        {
            changePdlLinkSpeed();
        }

        private void btnPrevBaudrate_Click(object sender, EventArgs e)
        {
            changePdlLinkSpeed();
        }

        /// <summary>
        /// Example: height 20 gives a segment width of 10 and a step of 12. A width of 180 gives
        /// count 15. With the range -125..-95, slope is 0.5 and intercept 62.5, so -110 gives y 7.
        /// Segments 0-4 are red and 5-7 orange. Segments 8-14 are grey.
        /// </summary>
        private void lblRadioRSSIDraw_Paint(object sender, PaintEventArgs e)
        {
            float currentX;
            float height = lblRadioRSSIDraw.Height;
            float width = height / 2;
            int minStrength = -125;
            int maxStrength = -95;
            int rssi = 0;
            if (myPdl != null) rssi = myPdl.SignalStrength;
            // A reading of 0 is taken to mean no value yet and is drawn as an empty bar at the
            // bottom of the range.
            if (rssi == 0) rssi = minStrength;

            // Keep range within boundaries
            if (rssi < minStrength) minStrength = rssi;
            if (rssi > maxStrength) maxStrength = rssi;

            int count = (int)(lblRadioRSSIDraw.Width / (width + 2));

            // Linear equation: y = slope * x + intercept 
            float slope = ((float)count / (float)(maxStrength - minStrength));
            float intercept = -slope * minStrength;
            int y = (int) (slope * rssi + intercept);

            int i = 0;
            // The test comes after drawing, so the segment that crosses Width - 2*width is still
            // drawn. With width 180 the loop stops after i = 14 (x = 168), giving 15 segments.
            do
            {
                currentX = i * (width + 2);

                if (i > y)
                {
                    e.Graphics.FillRectangle(Brushes.Gray, currentX, 0, width, height);
                }
                else
                {
                    // The lit segments are coloured by position: the top third is green, the
                    // middle third orange and the bottom third red, whatever the actual dBm value.
                    if (i >= count * 2 / 3)
                    {
                        e.Graphics.FillRectangle(Brushes.Lime, currentX, 0, width, height);
                    }
                    else
                    {
                        if (i >= count * 1 / 3)
                        {
                            e.Graphics.FillRectangle(Brushes.Orange, currentX, 0, width, height);
                        }
                        else
                        {
                            e.Graphics.FillRectangle(Brushes.Red, currentX, 0, width, height);
                        }
                    }
                }

                i++;
            } while (currentX < lblRadioRSSIDraw.Width - (width * 2));

        }

        #endregion

        #region Satel Dumo Radio
        
        /// <summary>
        /// Order matters: both receiver ports are set to 19200 baud and cross-routed before the
        /// serial link to the radio opens. dicoPort and dcPort get mirror-image DC1/DC2 arguments.
        /// </summary>
        private void setupSatelComm()
        {
            //Update ports
            if (appController.OrSettings.ActiveSystem.Gps.Type == ReceiverType.Ncs09)
            {
                dcPort = "COM2";
                dicoPort = "COM1";
                satelPort = "COM12";
            }

            //Set Baudrate on port that is connected to Satel Dumo UI
            appController.OrGPS.Send(String.Format("scs,{0},baud19200", dicoPort));
            appController.OrGPS.Send(String.Format("scs,{0},baud19200", dcPort));

            //Set the correcte Data Input and output for the UI radio
            appController.OrGPS.Send(String.Format("sdio,{0},DC2,DC1", dicoPort));
            appController.OrGPS.Send(String.Format("sdio,{0},DC1,DC2", dcPort));
            
            //Setup Satel Dumo UI
            lblSatelInputType.Text = appController.OrSettings.ActiveSystem.Gps.Radio.InputType.ToString();

            bool connected;
            // A new Satel instance is created on every init. The previous one was disconnected in
            // pnlTab1_Dispose.
            mySatel = new Satel{ AutoPollFrequency = true, AutoPollFieldStrength = true, IsSatelM3TR1 = true };
            // Any exception from Connect is caught and logged. The routing commands already sent
            // stay in effect until pnlTab1_Dispose restores them.
            try
            {
                mySatel.Connect(satelPort, 19200);
                connected = true;
            }
            catch (Exception ex)
            {
                connected = false;
                appController.OrDebug.Write(String.Format("Failed to connect to Satel on {0}", satelPort));
                appController.OrDebug.Write(ex.Message);
            }

            satelFreqList = appController.OrSettings.ActiveSystem.Gps.Radio.SatelFrequencies;
            // -1 means no channel has been chosen yet. The first Up click selects index 0; Down
            // does nothing until a channel has been picked.
            satelFreqIndex = -1;
            // An empty frequency list disables the controls even when the radio is connected,
            // because Up/Down would have nothing to index.
            if (connected && satelFreqList.Length!=0)
            {
                btnFreqUp.Enabled = true;
                btnFreqDown.Enabled = true;
                btnSatelProgram.Enabled = true;
                btnFreqUp.BackColor = Color.FromName("Maroon");
                btnFreqDown.BackColor = Color.FromName("Maroon");
                btnSatelProgram.BackColor = Color.FromName("Maroon");
                pollSatelModem = true;
            }
            else
            {
                btnFreqUp.Enabled = false;
                btnFreqDown.Enabled = false;
                btnSatelProgram.Enabled = false;
                btnFreqUp.BackColor = Color.FromName("DimGray");
                btnFreqDown.BackColor = Color.FromName("DimGray");
                btnSatelProgram.BackColor = Color.FromName("DimGray");
            }
        }

        /// <summary>
        /// Called only while pollSatelModem is true. The string comparisons use value equality, so
        /// the labels change only when the readings change.
        /// </summary>
        private void updateSatelData()
        {
            if (prevFrequency != mySatel.Frequency)
            {
                prevFrequency = mySatel.Frequency;
                lblSatelCurrent.Text = mySatel.Frequency;
            }
            if (prevFieldStrength != mySatel.FieldStrength)
            {
                prevFieldStrength = mySatel.FieldStrength;
                lblSatelRSSI.Text = mySatel.FieldStrength;
                // FieldStrength is expected to hold a number followed by a space (e.g. "-97 dBm"
                // gives -97); with no space IndexOf returns -1 and Substring throws.
                satelRSSI = int.Parse(mySatel.FieldStrength.Substring(0, mySatel.FieldStrength.IndexOf(' ')));
                lblSatelRSSIDraw.Invalidate();
            }
        }

        /// <summary>
        /// Up moves from -1 to index 0 on the first click. Both buttons are enabled only when the
        /// link is up and the list is non-empty.
        /// </summary>
        private void btnFreqUp_Click(object sender, EventArgs e)
        {
            // Stops at the last entry. The label shows a 1-based channel number, for example index
            // 0 shows "1: 450.1250 MHz".
            if (satelFreqIndex == satelFreqList.Length - 1) return;
            satelFreqIndex += 1;
            lblSatelDesired.Text = String.Format(appController.DisplayCulture, "{0}: {1:F4} MHz", satelFreqIndex + 1, satelFreqList[satelFreqIndex]);
            // The frequency is sent in invariant culture so the decimal separator is always a dot,
            // whatever the display culture.
            mySatel.Frequency = String.Format(CultureInfo.InvariantCulture, "{0:F4}", satelFreqList[satelFreqIndex]);
        }

        private void btnFreqDown_Click(object sender, EventArgs e)
        {
            // Stops at index 0, and a -1 index also returns here.
            if (satelFreqIndex <= 0) return;
            satelFreqIndex -= 1;
            lblSatelDesired.Text = String.Format(appController.DisplayCulture, "{0}: {1:F4} MHz", satelFreqIndex + 1, satelFreqList[satelFreqIndex]);
            mySatel.Frequency = String.Format(CultureInfo.InvariantCulture, "{0:F4}", satelFreqList[satelFreqIndex]);
        }

        /// <summary>
        /// Programs whatever frequency was last assigned through Up/Down. If neither was clicked,
        /// the radio's current settings are programmed.
        /// </summary>
        private void btnSatelProgram_Click(object sender, EventArgs e)
        {
            mySatel.Program();
        }

        /// <summary>
        /// Same bar as the PDL meter, over -118..-80. Example: count 15 and satelRSSI -97 give
        /// slope 0.3947 and intercept 46.58, so y is 8. Segments 0-4 are red and 5-8 orange.
        /// Segments 9-14 are grey. At the floor value y is 0, so segment 0 is still drawn red.
        /// </summary>
        private void lblSatelRSSIDraw_Paint(object sender, PaintEventArgs e)
        {
            float currentX;
            float height = lblSatelRSSIDraw.Height;
            float width = height / 2;
            int minStrength = -118;
            int maxStrength = -80;
            int rssi = satelRSSI;
            // satelRSSI stays 0 until the first field-strength reading has been parsed, so an
            // unpolled radio shows an empty bar.
            if (rssi == 0) rssi = minStrength;

            // Keep range within boundaries
            if (rssi < minStrength) minStrength = rssi;
            if (rssi > maxStrength) maxStrength = rssi;

            int count = (int)(lblSatelRSSIDraw.Width / (width + 2));

            // Linear equation: y = slope * x + intercept 
            float slope = ((float)count / (float)(maxStrength - minStrength));
            float intercept = -slope * minStrength;
            int y = (int)(slope * rssi + intercept);

            int i = 0;
            do
            {
                currentX = i * (width + 2);

                if (i > y)
                {
                    e.Graphics.FillRectangle(Brushes.Gray, currentX, 0, width, height);
                }
                else
                {
                    if (i >= count * 2 / 3)
                    {
                        e.Graphics.FillRectangle(Brushes.Lime, currentX, 0, width, height);
                    }
                    else
                    {
                        if (i >= count * 1 / 3)
                        {
                            e.Graphics.FillRectangle(Brushes.Orange, currentX, 0, width, height);
                        }
                        else
                        {
                            e.Graphics.FillRectangle(Brushes.Red, currentX, 0, width, height);
                        }
                    }
                }

                i++;
            } while (currentX < lblSatelRSSIDraw.Width - (width * 2));

        }

        #endregion

        #region Trimble AgGPS262

        /// <summary>
        /// Only a SelvodexCondor machine controller can carry the channel commands. Any other type
        /// shows a warning, and the two channel buttons stay disabled.
        /// </summary>
        private void setupAgGPS262Comm()
        {
            // Without an ISOBUS link, or before it is ready, the panel stays visible but its
            // buttons remain disabled.
            if (appController.OrIBS == null) return;
            
            if (!appController.OrIBS.myIsoBus.Ready) return;
            
            if (appController.OrSettings.ActiveMachine.IsoBus.MachineCtrl.Type == IbsMachineControllerType.SelvodexCondor)
            {
                // The cast assumes that the settings type Selvodex means myMCU really is a
                // SelvodexMachineController.
                selvodexMcu = (SelvodexMachineController)appController.OrIBS.myTNC.myMCU;
                // The handler is removed in pnlTab1_Dispose, which checks
                // flgRemoveAgGPS262EventHandler.
                selvodexMcu.RadioChannelChanged += onRadioChannelChanged;
                flgRemoveAgGPS262EventHandler = true;
                // Sends channel 255 first. displayAgGPS262RadioChannel treats 255 (and 0) as
                // unknown and shows "?".
                setAgGPS262RadioChannel(255);
                displayAgGPS262RadioChannel();
                button5.Enabled = true;
                button6.Enabled = true;
            }
            else
            {
                appController.ShowMessageBox("Failed to setup com-link.",
                    "You need a Selvodex Condor machine controller.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Re-reads channel and frequency from selvodexMcu on every change event.
        /// </summary>
        private void onRadioChannelChanged(object sender, EventArgs e)
        {
            displayAgGPS262RadioChannel();
        }

        /// <summary>
        /// button5 lowers and button6 raises the desired channel. Only the label changes; nothing
        /// is sent until btnSendChannelCommand is clicked.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            // The desired channel is limited to 1..40 by the two buttons.
            if (desiredAgGPS262Channel > 1)
            {
                desiredAgGPS262Channel -= 1;
            }
            lblAg262DesiredChannel.Text = desiredAgGPS262Channel.ToString();
        }

        private void button6_Click(object sender, EventArgs e)
        {
            if (desiredAgGPS262Channel < 40)
            {
                desiredAgGPS262Channel += 1;
            }
            lblAg262DesiredChannel.Text = desiredAgGPS262Channel.ToString();
        }

        private void btnSendChannelCommand_Click(object sender, EventArgs e)
        {
            setAgGPS262RadioChannel(desiredAgGPS262Channel);
        }

        /// <summary>
        /// The frequency uses the display culture with four decimals, for example "450.1250 MHz"
        /// where the decimal separator is a dot.
        /// </summary>
        private void displayAgGPS262RadioChannel()
        {
            // 0 and 255 are shown as an unknown channel rather than as a number.
            if (selvodexMcu.RadioChannel == 0 || selvodexMcu.RadioChannel == 255)
            {
                lblAg262CurrentChannel.Text = "?";
                lblAg262Frequency.Text = "-";
            }
            else
            {
                lblAg262CurrentChannel.Text = selvodexMcu.RadioChannel.ToString();
                lblAg262Frequency.Text = String.Format(appController.DisplayCulture, "{0:F4} MHz", selvodexMcu.RadioFrequency);
            }
        }

        /// <summary>
        /// Writes a status line for the machine controller label, then sends the command that
        /// selvodexMcu builds for the channel, including the 255 sent during setup.
        /// </summary>
        private void setAgGPS262RadioChannel(byte channel)
        {
            // Repeats the ready check because the bus may go offline after setup. Calling this
            // when OrIBS is null throws.
            if (appController.OrIBS.myIsoBus.Ready)
            {
                appController.OrIBS.myIsoBus.WriteStatusUpdate(selvodexMcu.Label,
                    String.Format("Send Channel Command: {0}", channel));
                appController.OrIBS.myIsoBus.Send(selvodexMcu.ChannelCommand(channel));
            }
            else
            {
                appController.OrIBS.myIsoBus.WriteStatusUpdate("CAN-Bus is OFF-LINE");
            }
        }

        #endregion

        #region Pacrest ADL

        /// <summary>
        /// Same connect-then-command-mode loop as setupPdlComm: at most two passes, an early return
        /// if Connect fails, and handlers removed before they are added so only one subscription
        /// exists.
        /// </summary>
        private void setupAdlComm()
        {
            if (myAdl == null) myAdl = new ADLConfig(ParentForm);

            bool flg3 = false;
            do
            {
                if (myAdl.IsConnected)
                {
                    myAdl.CommandMode = true;
                    myAdl.CommandModeChanged -= onADLCommandModeChanged;
                    myAdl.StatusMessageReceived -= onADLStatusMessageReceived;
                    myAdl.CommandModeChanged += onADLCommandModeChanged;
                    myAdl.StatusMessageReceived += onADLStatusMessageReceived;
                    flg3 = true;
                }
                else
                {
                    string port = appController.OrSettings.ActiveSystem.Gps.Radio.Port;
                    appController.OrDebug.Write(String.Format("Try to connect to ADL on {0}", port));
                    myAdl.Connect(port, 19200);
                    if (!myAdl.IsConnected) return;
                }
            } while (!flg3);

            prevAdlProtocol = AdlProtocol.UnKnown;
            pollAdlModem = true;
        }

        /// <summary>
        /// Follows the PDL poll, but the frequency label is rewritten on every tick. Any bandwidth
        /// other than kHz25_0 shows as "12.5 kHz".
        /// </summary>
        private void updateAdlData()
        {
            if (myAdl == null) return;
            if (!myAdl.IsConnected) return;

            if (prevChannel != myAdl.Channel)
            {
                prevChannel = myAdl.Channel;
                lblAdlChannel.Text = prevChannel.ToString();
            }

            if (prevSignalStrength != myAdl.SignalStrength)
            {
                prevSignalStrength = myAdl.SignalStrength;
                lblAdlRSSI.Text = String.Format("{0} dBm", myAdl.SignalStrength);
                lblAdlRSSIDraw.Invalidate();
            }

            if (prevLinkSpeed != myAdl.LinkSpeed)
            {
                prevLinkSpeed = myAdl.LinkSpeed;
                lblAdlLinkSpeed.Text = myAdl.LinkSpeed.ToString();
            }

            // Frequency is in Hz; dividing by 1e6 gives MHz with five decimals. Example: 450125000
            // shows "450.12500 MHz".
            lblAdlCurrentFrequency.Text = String.Format(appController.DisplayCulture, "{0:F5} MHz", myAdl.Frequency / 1000000.0f);

            if (prevAdlBandwidth != myAdl.Bandwidth)
            {
                prevAdlBandwidth = myAdl.Bandwidth;
                lblAdlBandwidth.Text = prevAdlBandwidth == AdlBandwidth.kHz25_0 ? "25.0 kHz" : "12.5 kHz";
            }

            if (prevAdlProtocol != myAdl.Protocol)
            {
                prevAdlProtocol = myAdl.Protocol;
                switch (prevAdlProtocol)
                {
                    case AdlProtocol.TransparentEOTtimeout:
                        lblAdlProtocol.Text = "Transparent";
                        break;

                    case AdlProtocol.TrimTalk:
                        lblAdlProtocol.Text = "TrimTalk";
                        break;

                    case AdlProtocol.Satel:
                        lblAdlProtocol.Text = "Satel";
                        break;

                    default:
                        lblAdlProtocol.Text = "-";
                        break;
                }
            }
        }

        private void changeAdlProtocol(bool previous = false)
        {
            bool igCheck = false;
            // Cycles Transparent, TrimTalk, Satel and back to Transparent, setting the modulation
            // and 9600 baud each time; "previous" starts from the next one, which lands one back.
            AdlProtocol current = myAdl.Protocol;
            // Example: from TrimTalk, Next sets Satel, while Previous first maps TrimTalk to
            // Satel, whose case sets Transparent. From an unknown protocol, Next changes nothing
            // and Previous maps to Transparent, whose case sets TrimTalk.
            if (previous) current = current == AdlProtocol.TransparentEOTtimeout ? AdlProtocol.TrimTalk : current == AdlProtocol.TrimTalk ? AdlProtocol.Satel : AdlProtocol.TransparentEOTtimeout;
            switch (current)
            {
                case AdlProtocol.TransparentEOTtimeout:
                    myAdl.Protocol = AdlProtocol.TrimTalk;
                    myAdl.Modulation = PdlModulation.GMSK;
                    myAdl.LinkSpeed = 9600;
                    break;
                    
                case AdlProtocol.TrimTalk:
                    myAdl.Protocol = AdlProtocol.Satel;
                    myAdl.Modulation = PdlModulation.FSK_4Level;
                    myAdl.LinkSpeed = 9600;
                    // Scrambling is switched off after moving to Satel or to Transparent, never
                    // after moving to TrimTalk.
                    igCheck = true;
                    break;

                case AdlProtocol.Satel:
                    myAdl.Protocol = AdlProtocol.TransparentEOTtimeout;
                    myAdl.Modulation = PdlModulation.GMSK;
                    myAdl.LinkSpeed = 9600;
                    igCheck = true;
                    break;
            }

            appController.ShowMessageBox("msgEvenGeduld", "msgEvenGeduld2", 4, false, true);
            if (igCheck) myAdl.Scrambling = false;
        }

        private void changeAdlLinkSpeed()
        {
            // GFSK cycles 4800, 9600, 19200. BPSK only toggles 9600 and 19200. An unknown current
            // speed restarts at 9600.
            if (myAdl.Modulation == PdlModulation.GMSK)
            {
                switch (myAdl.LinkSpeed)
                {
                    case 4800: myAdl.LinkSpeed = 9600; break;
                    case 9600: myAdl.LinkSpeed = 19200; break;
                    case 19200: myAdl.LinkSpeed = 4800; break;
                    default: myAdl.LinkSpeed = 9600; break;
                }
            }
            else if (myAdl.Modulation == PdlModulation.FSK_4Level)
            {
                switch (myAdl.LinkSpeed)
                {
                    case 9600: myAdl.LinkSpeed = 19200; break;
                    case 19200: myAdl.LinkSpeed = 9600; break;
                    default: myAdl.LinkSpeed = 9600; break;
                }
            }
            else
            {
                // Any other modulation is only logged, and the link speed stays as it is.
                appController.OrDebug.Write("Unknown modulation type (ADL)", EntryType.Information, EntryId.P2BinLib_General_2);
            }
        }

        /// <summary>
        /// Toggles the bandwidth. Any value other than kHz25_0 becomes kHz25_0.
        /// </summary>
        private void changeAdlBandwidth()
        {
            myAdl.Bandwidth = myAdl.Bandwidth == AdlBandwidth.kHz25_0 ? AdlBandwidth.kHz12_5 : AdlBandwidth.kHz25_0;
        }

        private void onADLStatusMessageReceived(string message)
        {
            setText(lblAdlStatusMsg, message);
            if (message == "Programming done!")
            {
                appController.OrDebug.Write("ADL: Programming done!");
                bool reseted = myAdl.Reset((byte)2); // 1 Soft Reset, 2 Hard Reset
                if (reseted)
                {
                    appController.OrDebug.Write("ADL: Hard reset");
                    setText(lblAdlStatusMsg, Controller.GetResourceString("msgRadioRebooted"));
                }
            }
        }

        /// <summary>
        /// Enables all nine ADL edit buttons together while in command mode, after asking the modem
        /// for all settings.
        /// </summary>
        private void onADLCommandModeChanged(bool isCommandMode)
        {
            if (isCommandMode)
            {
                myAdl.RequestAllSettings();
                appController.OrDebug.Write("ADL: Entered command mode");
            }

            btnAdlChannelPlus.Enabled = isCommandMode;
            btnAdlChannelMin.Enabled = isCommandMode;
            btnAdlNextProtocol.Enabled = isCommandMode;
            btnAdlPreviousProtocol.Enabled = isCommandMode;
            btnAdlPreviousBaudrate.Enabled = isCommandMode;
            btnAdlNextBaudrate.Enabled = isCommandMode;
            btnAdlPreviousBandwidth.Enabled = isCommandMode;
            btnAdlNextBandwidth.Enabled = isCommandMode;
            btnAdlProgram.Enabled = isCommandMode;
        }

        private void btnAdlChannelMin_Click(object sender, EventArgs e)
        {
            if (myAdl.Channel > 0)
            {
                myAdl.Channel -= 1;
            }
        }

        private void btnAdlChannelPlus_Click(object sender, EventArgs e)
        {
            // The ADL channel is kept within 0..31.
            if (myAdl.Channel < 31)
            {
                myAdl.Channel += 1;
            }
        }

        private void btnAdlPreviousProtocol_Click(object sender, EventArgs e)
        {
            changeAdlProtocol(true);
        }

        private void btnAdlNextProtocol_Click(object sender, EventArgs e)
        {
            changeAdlProtocol();
        }

        /// <summary>
        /// Both baud buttons and both bandwidth buttons call the same cycle. With three GMSK
        /// speeds, Previous still moves forward.
        /// </summary>
        private void btnAdlPreviousBaudrate_Click(object sender, EventArgs e)
        {
            changeAdlLinkSpeed();
        }

        private void btnAdlNextBaudrate_Click(object sender, EventArgs e)
        {
            changeAdlLinkSpeed();
        }

        private void btnAdlPreviousBandwidth_Click(object sender, EventArgs e)
        {
            changeAdlBandwidth();
        }

        private void btnAdlNextBandwidth_Click(object sender, EventArgs e)
        {
            changeAdlBandwidth();
        }

        /// <summary>
        /// After a successful Program all nine edit buttons are disabled until command mode is
        /// entered again. The logged values are the last polled label texts.
        /// </summary>
        private void btnADLProgram_Click(object sender, EventArgs e)
        {
            appController.OrDebug.Write("ADL: Programming...");
            appController.OrDebug.Write(String.Format("ADL: Channel: {0}...", lblAdlChannel.Text));
            appController.OrDebug.Write(String.Format("ADL: Protocol: {0}", lblAdlProtocol.Text));
            bool programmed = myAdl.Program();
            if (programmed)
            {
                btnAdlChannelPlus.Enabled = false;
                btnAdlChannelMin.Enabled = false;
                btnAdlPreviousProtocol.Enabled = false;
                btnAdlNextProtocol.Enabled = false;
                btnAdlPreviousBaudrate.Enabled = false;
                btnAdlNextBaudrate.Enabled = false;
                btnAdlPreviousBandwidth.Enabled = false;
                btnAdlNextBandwidth.Enabled = false;
                btnAdlProgram.Enabled = false;
                appController.ShowMessageBox("msgEvenGeduld", "msgEvenGeduld2", 5, false, true);
                appController.OrDebug.Write("ADL: Programming done...");
            }
            else
            {
                appController.OrDebug.Write("ADL: Failed to program...");
            }
        }

        /// <summary>
        /// Same bar over -110..-90. Example: count 10 gives slope 0.5 and intercept 55, so -100
        /// gives y 5. Segments 0-2 are red (10/3 = 3) and 3-5 orange (20/3 = 6). Segments 6-9 are
        /// grey.
        /// </summary>
        private void lblAdlRSSIDraw_Paint(object sender, PaintEventArgs e)
        {
            float currentX;
            float height = lblAdlRSSIDraw.Height;
            float width = height / 2;
            int minStrength = -110;
            int maxStrength = -90;
            int rssi = 0;
            if (myAdl != null) rssi = myAdl.SignalStrength;
            if (rssi == 0) rssi = minStrength;

            // Keep range within boundaries
            if (rssi < minStrength) minStrength = rssi;
            if (rssi > maxStrength) maxStrength = rssi;

            int count = (int)(lblAdlRSSIDraw.Width / (width + 2));

            // Linear equation: y = slope * x + intercept 
            float slope = ((float)count / (float)(maxStrength - minStrength));
            float intercept = -slope * minStrength;
            int y = (int)(slope * rssi + intercept);
            
            int i = 0;
            do
            {
                currentX = i * (width + 2);

                if (i > y)
                {
                    e.Graphics.FillRectangle(Brushes.Gray, currentX, 0, width, height);
                }    
                else
                {
                    if (i >= count * 2 / 3)
                    {
                        e.Graphics.FillRectangle(Brushes.Lime, currentX, 0, width, height);
                    }
                    else
                    {
                        if (i >= count * 1 / 3)
                        {
                            e.Graphics.FillRectangle(Brushes.Orange, currentX, 0, width, height);
                        }
                        else
                        {
                            e.Graphics.FillRectangle(Brushes.Red, currentX, 0, width, height);
                        }
                    }
                }

                i++;
            } while (currentX < lblAdlRSSIDraw.Width - (width * 2));

        }

        #endregion

        #region GeoConnect

        /// <summary>
        /// Steps run in order: disable auto-steer, ping the device, pause NTRIP auto-reconnect, run
        /// the wizard modally, then restore auto-reconnect.
        /// </summary>
        private void btnGeoConnect_Click(object sender, EventArgs e)
        {
            // The wizard opens only after auto-steer has been disabled.
            if (!appController.DisableAutoSteer(true)) return;

            if (!appController.OrDigi.Ping()) // this one is checking for a connection
            {
                appController.ShowMessageBox("msgNoDeviceResponce", null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Auto-reconnect is held off while the wizard runs and then restored to its earlier
            // value. An exception thrown by ShowDialog would skip the restore.
            bool autoReconnect = appController.OrNtrip.AutoReconnect;
            appController.OrNtrip.AutoReconnect = false;
            appController.OrDebug.Write("Display GeoConnect Configuration Wizard");
            ObroRix.Wizards.wizDigiSetup wizSetup = new ObroRix.Wizards.wizDigiSetup(appController);

            DialogResult dr = wizSetup.ShowDialog();
            appController.OrNtrip.AutoReconnect = autoReconnect;
        }

        #endregion


        #region NTRIP

        /// <summary>
        /// Any DiffCorrSource other than 0 or 1 is treated as network 2. The radio button is
        /// coloured only if enabled, so a disabled one keeps its DimGray.
        /// </summary>
        private void setActiveNtripButton()
        {
            // DiffCorrSource 0 is the radio and 1 and 2 are networks 1 and 2. A network button
            // turns green only while the stream is connected.
            if (appController.OrNtrip.DiffCorrSource == 0)
            {
                if (btnRadioConnect.Enabled) setBackColor(btnRadioConnect, "Green");
                setBackColor(btnNtrip1Connect, "Maroon");
                if (btnNtrip2Connect.Enabled) setBackColor(btnNtrip2Connect, "Maroon");
            }
            else if (appController.OrNtrip.DiffCorrSource == 1)
            {
                if (btnRadioConnect.Enabled) setBackColor(btnRadioConnect, "Maroon");
                if (appController.OrNtrip.IsConnected)
                {
                    setBackColor(btnNtrip1Connect, "Green");
                }
                else
                {
                    setBackColor(btnNtrip1Connect, "Maroon");
                }
                if (btnNtrip2Connect.Enabled) setBackColor(btnNtrip2Connect, "Maroon");
            }
            else
            {
                if (btnRadioConnect.Enabled) setBackColor(btnRadioConnect, "Maroon");
                setBackColor(btnNtrip1Connect, "Maroon");
                if (appController.OrNtrip.IsConnected)
                {
                    setBackColor(btnNtrip2Connect, "Green");
                }
                else
                {
                    setBackColor(btnNtrip2Connect, "Maroon");
                }
            }
        }

        /// <summary>
        /// The server index is 0-based (0 for network 1, 1 for network 2), while the DiffCorrSource
        /// checks use 1 and 2 for the same networks. The settings are marked changed only when the
        /// index actually differs.
        /// </summary>
        private void setDefaultNtripServer(byte instance)
        {
            if (instance != appController.OrSettings.ActiveSystem.Gps.Ntrip.DefaultServer)
            {
                appController.OrSettings.ActiveSystem.Gps.Ntrip.DefaultServer = instance;
                appController.OrSettings.SystemSettingsChanged = true;
                appController.OrDebug.Write(String.Format("Changed NTRIP default server: {0}", instance));
            }
        }

        /// <summary>
        /// Runs every tick while page 3 is visible. These strings use the current thread culture,
        /// unlike the frequency labels, which use the display culture.
        /// </summary>
        private void updateNtripData()
        {
            lblTimeOnline.Text = appController.OrNtrip.Duration;
            // Below 1 MiB (1048576) the count is shown in KB, otherwise in MB. Example: 2097152
            // bytes shows "2.00 MB".
            lblBytesSent.Text = appController.OrNtrip.TxBytes < 1048576f ? String.Format("{0:F1} KB", appController.OrNtrip.TxBytes / 1024f) : String.Format("{0:F2} MB", appController.OrNtrip.TxBytes / 1048576f);
            lblBytesReceived.Text = appController.OrNtrip.RxBytes < 1048576f ? String.Format("{0:F1} KB", appController.OrNtrip.RxBytes / 1024f) : String.Format("{0:F2} MB", appController.OrNtrip.RxBytes / 1048576f);
            // Example for the lines above: 512000 bytes is below 1048576, so it shows "500.0 KB".
            lblBpsReceived.Text = String.Format("{0} bps", appController.OrNtrip.RxBps);
        }

        /// <summary>
        /// The warning shows while there is no connection.
        /// </summary>
        private void onInternetConnectionChanged(bool connected)
        {
            if (pnlInternetWarning.InvokeRequired)
            {
                SetVisibilityCallback d = setVisibility;
                // This event may arrive on a non-UI thread, so the visibility change is marshalled
                // to the UI thread first.
                Invoke(d,
                       new object[]
                           {
                               pnlInternetWarning, !connected
                           });
            }
            else
            {
                pnlInternetWarning.Visible = !connected;
            }
        }

        private void onNtripConnectionChanged(object sender, EventArgs e)
        {
            // All buttons are reset to Maroon first, so at most one button is green afterwards.
            // Disabled buttons keep their DimGray colour.
            if (btnNtrip1Connect.Enabled) setBackColor(btnNtrip1Connect, "Maroon");
            if (btnNtrip2Connect.Enabled) setBackColor(btnNtrip2Connect, "Maroon");
            if (btnRadioConnect.Enabled) setBackColor(btnRadioConnect, "Maroon");
            if (appController.OrNtrip.IsConnected)
            {
                // A DiffCorrSource of 0 leaves every button Maroon here, even while connected.
                // Only setActiveNtripButton paints the radio button green.
                if (appController.OrNtrip.DiffCorrSource == 1) setBackColor(btnNtrip1Connect, "Green");
                if (appController.OrNtrip.DiffCorrSource == 2) setBackColor(btnNtrip2Connect, "Green");
            }
        }

        /// <summary>
        /// Switches the correction source to the radio with the configured input type, recolours
        /// the buttons, then tells the user to disconnect the external modem.
        /// </summary>
        private void btnRadioConnect_Click(object sender, EventArgs e)
        {
            appController.OrNtrip.ConnectToRadio(appController.OrSettings.ActiveSystem.Gps.Radio.InputType);
            setActiveNtripButton();
            appController.ShowMessageBox("msgDisconnectExternalModem", null, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnNtrip1Connect_Click(object sender, EventArgs e)
        {
            if (appController.OrSettings.ActiveSystem.Gps.Ntrip.UseInternetConnection)
            {
                // A second click on the active network disconnects and stops auto-reconnect. Any
                // other click connects and makes that network the default.
                if (appController.OrNtrip.IsConnected && appController.OrNtrip.DiffCorrSource == 1)
                {
                    appController.OrNtrip.AutoReconnect = false;
                    appController.OrNtrip.DisconnectFromNtripStream();
                }
                else
                {
                    appController.OrNtrip.AutoReconnect = true;
                    appController.OrNtrip.ConnectToDigiUsingInternet(0);
                    setDefaultNtripServer(0);
                }
            }
            else
            {
                // Without an internet connection, only Digi hardware is connected over serial.
                // Other providers make this button do nothing.
                if (appController.OrSettings.ActiveSystem.Gps.Ntrip.InternetProvider == InternetProviderHardware.GEO_CONNECT)
                {
                    appController.OrNtrip.ConnectToDigiUsingSerial();
                    setActiveNtripButton();
                }
            }
        }

        /// <summary>
        /// Has no internet-connection check; the button can be clicked only when a secondary
        /// network is configured.
        /// </summary>
        private void btnNtrip2Connect_Click(object sender, EventArgs e)
        {
            if (appController.OrNtrip.IsConnected && appController.OrNtrip.DiffCorrSource == 2)
            {
                appController.OrNtrip.AutoReconnect = false;
                appController.OrNtrip.DisconnectFromNtripStream();
            }
            else
            {
                appController.OrNtrip.AutoReconnect = true;
                appController.OrNtrip.ConnectToDigiUsingInternet(1);
                setDefaultNtripServer(1);
            }
        }

        /// <summary>
        /// The wizard opens only with auto-steer off and no active NTRIP stream; otherwise the user
        /// is told to disconnect first.
        /// </summary>
        private void btnNtripSettings_Click(object sender, EventArgs e)
        {
            if (!appController.DisableAutoSteer(true)) return;

            if (appController.OrNtrip.IsConnected)
            {
                appController.ShowMessageBox("msgDisconnectRequired", null, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            ObroRix.Wizards.wizNtripSetup wizSetup = new ObroRix.Wizards.wizNtripSetup(appController);
            appController.OrDebug.Write("Display NTRIP Configuration Wizard");
            
            DialogResult dr = wizSetup.ShowDialog();
            // The tab is reinitialised only after OK, so the network names and buttons pick up the
            // new settings.
            if (dr == DialogResult.OK) { pnlTab3_Init(); }
        }


        /// <summary>
        /// The icon follows the checked state, so it is also set when pnlTab3_Init loads the stored
        /// value.
        /// </summary>
        private void chkAutoStartNtrip_CheckedChanged(object sender, EventArgs e)
        {
            chkAutoStartNtrip.Image = chkAutoStartNtrip.Checked ? (Image)Controller.GetResourceBitmap("preferences.png") : null;
            // Saves only on a real change, so setting Checked from the stored value in
            // pnlTab3_Init does not mark the settings dirty.
            if (appController.OrSettings.ActiveSystem.Gps.Ntrip.AutoStart != chkAutoStartNtrip.Checked)
            {
                // Save changes
                appController.OrSettings.ActiveSystem.Gps.Ntrip.AutoStart = chkAutoStartNtrip.Checked;
                appController.OrSettings.SystemSettingsChanged = true;
            }
        }

        #endregion

        #region Viper 4

        /// <summary>
        /// The cast to AsteRx relies on this panel being shown only for an AsteRx4 receiver. A real
        /// change is saved and sent to the receiver at once, with no Program step.
        /// </summary>
        private void chkEnableGPIO_CheckedChanged(object sender, EventArgs e)
        {
            chkEnableGPIO.Image = chkEnableGPIO.Checked ? (Image)Controller.GetResourceBitmap("preferences.png") : null;
            // Comparing with the stored value keeps the init in pnlTab1_Init from writing the GPIO
            // setting to the receiver again.
            if (appController.OrSettings.ActiveSystem.Gps.Radio.EnableGPIO != chkEnableGPIO.Checked)
            {
                // Save changes
                appController.OrSettings.ActiveSystem.Gps.Radio.EnableGPIO = chkEnableGPIO.Checked;
                appController.OrSettings.SystemSettingsChanged = true;

                // Update AsteRx GPIO setting
                AsteRx receiver = (AsteRx)appController.OrGPS;
                receiver.SetGPIO(chkEnableGPIO.Checked);
                appController.OrDebug.Write("Set AsteRx4 GPIO: " + chkEnableGPIO.Checked);
            }
        }

        #endregion
    }
}
