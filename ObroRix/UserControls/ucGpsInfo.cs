/*
 * Shows live GPS receiver diagnostics in seven tabs that share six content panels; the two antenna
 * tabs use one panel. A row of buttons sets ActiveTabPage. Its setter hides every content panel,
 * shows the chosen one, resizes the tab area and the outer panel to fit it, and runs that panel's
 * update method once. After that, the 500 ms refresh timer calls only the update method whose
 * panel is visible. Data comes from the controller's GPS, NTRIP, Digi and settings objects, and
 * from the cast AsteRx instance for receivers of that family. Its info streams are switched on
 * when their tab is opened and off again on dispose.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using MIVATIX = Mivatix.Gps;
using ObroRix.Wizards;
using Mivatix.Common;
using Mivatix.Crs;

namespace ObroRix.UserControls
{
    public partial class ucGpsInfo : System.Windows.Forms.UserControl
    {

        /// <summary>
        /// The value 10 has three uses. It is the differential age in seconds above which that
        /// label turns red. In lblSats_Paint it is the satellite index after which a second 4 px
        /// gap is added. In drawQualityIndicator it is the top of the 0 to 10 quality scale.
        /// </summary>
        private const int DIFFAGE_THRESHOLD = 10;
        /// <summary>
        /// The controller is passed into the constructor, and every update, paint and click handler
        /// reads receiver, vehicle, NTRIP, Digi and settings state through it.
        /// </summary>
        private Controller appController;
        /// <summary>
        /// Converts geodetic positions into the coordinate system chosen in the active settings;
        /// the antenna updates use it only when coordType is 0.
        /// </summary>
        private Mivatix.Crs.CoordinateConverter userCrs;
        /// <summary>
        /// Assigned only when IsAsteRxReceiver holds at construction. It is used for the channel
        /// and base info streams and for the Rx control quality values.
        /// </summary>
        private Mivatix.Gps.AsteRx asx;
        /// <summary>
        /// Starts at 0, so the constructor's assignment of 1 counts as a change and the setter does
        /// its full panel setup.
        /// </summary>
        private int activeTabPage;
        /// <summary>
        /// 1 means the main antenna and 2 the aux antenna. It chooses which update method the timer
        /// calls for the shared antenna panel, and which reset btnResetRtk sends.
        /// </summary>
        private int activeAntenna = 1;
        /// <summary>
        /// Last satellite usage that was painted; it is replaced and lblSats repainted only when
        /// the receiver reports a different value.
        /// </summary>
        private MIVATIX.SatUsage sats;
        /// <summary>
        /// Set once base info streaming has been requested, so reopening the base tab does not send
        /// the request again.
        /// </summary>
        private bool flgEnableBaseInfo = false;
        /// <summary>
        /// Set once channel info streaming has been requested, so reopening the main antenna tab
        /// does not send the request again.
        /// </summary>
        private bool flgEnableChannelInfo = false;
        /// <summary>
        /// Static, shared by every instance of this control; each new instance sets it from its
        /// own target.
        /// </summary>
        private static byte coordType;

        /// <summary>
        /// Builds the control for the receiver configured in the controller's active system; the
        /// control starts hidden.
        /// </summary>
        public ucGpsInfo(Controller controller)
        {
            this.InitializeComponent();
            this.appController = controller;
            this.userCrs = new Mivatix.Crs.CoordinateConverter();
            // The target has to be set before coordType is derived from it and before the first
            // antenna update runs below.
            this.userCrs.Target = this.appController.OrSettings.ActiveSystem.Gps.Crs;
            // Set on every construction: 1 for an INTERNAL target, otherwise 0.
            coordType = (this.userCrs.Target == CoordinateType.INTERNAL) ? (byte)1 : (byte)0;
            this.Visible = false;
            // asx must be set before ActiveTabPage is assigned, because selecting tab 1 calls
            // initChannelInfo, which talks to asx on AsteRx receivers.
            if (this.IsAsteRxReceiver) { this.asx = (MIVATIX.AsteRx)this.appController.OrGPS; }
            // Selecting tab 1 here colors the buttons, shows the antenna panel, requests channel
            // info and fills the labels from the main antenna right away.
            this.ActiveTabPage = 1;
            this.setSize();
            this.setLabelCulture();
            this.setButtonImages();
            this.appController.SetColors(this.Controls);
            // Comes after SetColors, so this color replaces whatever that call gave the tab area.
            this.pnlTab.BackColor = Color.FromName("Moccasin");
        }

        // unit event handler methods
        private void ucGpsInfo_Load(object sender, EventArgs e)
        {
            // A button is enabled only when the hardware it reports on is present: a multi-antenna
            // receiver, a Digi device, or an AsteRx-family receiver.
            this.btnAux1.Enabled = this.appController.OrGPS.IsMultiAntenna;
            this.btnDigi.Enabled = this.appController.HasDigi;
            this.btnRxControl.Enabled = this.IsAsteRxReceiver;
            // pnlGpsInfo2 is the only direct child, so this moves it to the origin, shows it and
            // sets the control's height to match.
            this.showPanel(this.pnlGpsInfo2);
            //force recalculation of tabControl height
            this.Height += 1;
        }

        /// <summary>
        /// Turns the receiver info streams off when the control goes away, so they do not stay
        /// enabled after it closes.
        /// </summary>
        private void ucGpsInfo_Disposed(object sender, EventArgs e)
        {
            this.disableInfoStreams();
        }

        /// <summary>
        /// Draws one 12 px wide bar per satellite in 16 px columns. GPS satellites are drawn in the
        /// top band and GLONASS satellites in the lower band of the same columns, both counted from
        /// index 1. Used satellites are bright and satellites that are available but unused are
        /// dark.
        /// </summary>
        private void lblSats_Paint(object sender, PaintEventArgs e)
        {
            byte i;
            float h = 14;
            // With no GLONASS satellites the GPS bars use the full 14 px height. Otherwise they
            // shrink to 6 px (y 4 to 10), leaving y 12 to 18 for the GLONASS bars.
            if (this.sats.gloAvail > 0) { h = 6; };
            // The loop runs to the sum of both counts, so the column count can exceed either
            // constellation alone; any column past both counts stays empty.
            int n = this.sats.gpsAvail + this.sats.gloAvail;

            // paint satellites
            for (i = 1; i <= n; i++)
            {
                // Columns are grouped in fives and tens with extra gaps. Example: i = 6 gives x =
                // 80 + 4 = 84, and i = 11 gives x = 160 + 4 + 4 = 168.
                float x = (i - 1) * 16;
                if (i > 5) { x += 4; }
                if (i > DIFFAGE_THRESHOLD) { x += 4; }
                if (i <= this.sats.gpsUsed)
                {
                    e.Graphics.FillRectangle(Brushes.Lime, x, 4, 12, h);
                }
                if ((i > this.sats.gpsUsed) && (i <= this.sats.gpsAvail))
                {
                    e.Graphics.FillRectangle(Brushes.DarkGreen, x, 4, 12, h);
                }
                if (i <= this.sats.gloUsed)
                {
                    e.Graphics.FillRectangle(Brushes.Gold, x, 12, 12, 6);
                }
                if ((i > this.sats.gloUsed) && (i <= this.sats.gloAvail))
                {
                    e.Graphics.FillRectangle(Brushes.SaddleBrown, x, 12, 12, 6);
                }
            }
        }

        /// <summary>
        /// Fires every 500 ms. Only the visible panel is refreshed, so hidden tabs cost nothing.
        /// Both antenna tabs share pnlAntennaInfo, and activeAntenna decides which antenna feeds
        /// it.
        /// </summary>
        private void refreshTimer_Tick(object sender, EventArgs e)
        {
            // update GPS diagnostic info
            if (this.pnlAntennaInfo.Visible && this.activeAntenna == 1) { this.updateMainAntennaInfo(); }
            if (this.pnlAntennaInfo.Visible && this.activeAntenna == 2) { this.updateAux1AntennaInfo(); }
            if (this.pnlBaseInfo.Visible) { this.updateBaseInfo(); }
            if (this.pnlReceiverInfo.Visible) { this.updateReceiverInfo(); }
            if (this.pnlDigi.Visible) { this.updateDigiInfo(); }
            if (this.pnlTerrastar.Visible) { this.updateTerrastarInfo(); }
            if (this.pnlRxControl.Visible) { this.updateRxControlInfo(); }
        }

        /// <summary>
        /// Gives the average CPU use since the process started: total processor time divided by
        /// wall time, times 100. Example: 30 s of CPU over 600 s of run time gives 5. On several
        /// cores the result can go above 100.
        /// </summary>
        private float GetAverageCPULoad()
        {
            Process p = Process.GetCurrentProcess();
            TimeSpan runTime = DateTime.Now - p.StartTime;
            double cpu = (p.TotalProcessorTime.TotalMilliseconds / runTime.TotalMilliseconds) * 100;
            return (float)cpu;
        }

        // user interface methods

        private void setSize()
        {
            // The height follows the outer panel and the width follows the controller's client
            // area; ActiveTabPage later shrinks the height to the active tab.
            this.Height = this.pnlGpsInfo2.Height;
            this.Width = this.appController.ClientArea.Width;
        }

        /// <summary>
        /// Swaps the designer's fixed texts for resource strings in the display language, each
        /// ending in a colon. Labels not listed here keep their designer text.
        /// </summary>
        private void setLabelCulture()
        {
            this.Label10.Text = Controller.GetResourceString("lblHeight") + ":";
            this.Label12.Text = Controller.GetResourceString("lblSatellites") + ":";
            this.Label37.Text = Controller.GetResourceString("lblName") + ":";
            this.Label15.Text = Controller.GetResourceString("lblDistance") + ":";
            this.Label16.Text = Controller.GetResourceString("lblReceived") + ":";
            this.label7.Text = Controller.GetResourceString("lblErrorMessage") + ":";
            this.label26.Text = Controller.GetResourceString("lblSignalStrength") + ":";
            this.label1.Text = Controller.GetResourceString("lblQuality") + ":";
            this.label3.Text = Controller.GetResourceString("lblConnectionType") + ":";
            this.label27.Text = Controller.GetResourceString("lblNetworkName") + ":";
            this.label29.Text = Controller.GetResourceString("lblRegistrationStatus") + ":";
            this.label31.Text = Controller.GetResourceString("lblCarrierSelection") + ":";
            this.label33.Text = Controller.GetResourceString("lblBandSelection") + ":";
            this.label38.Text = Controller.GetResourceString("lblTemperature") + ":";
            this.label42.Text = Controller.GetResourceString("lblActiveSIM") + ":";
            this.label40.Text = Controller.GetResourceString("lblPinStatus") + ":";
            this.label35.Text = Controller.GetResourceString("lblSIMType") + ":";
        }

        /// <summary>
        /// Loads the button icons by resource file name; the base info and Digi more-info buttons
        /// use the same image.
        /// </summary>
        private void setButtonImages()
        {
            this.btnBase.Image = (Bitmap)Controller.GetResourceBitmap("0042.png");
            this.btnInfo.Image = (Bitmap)Controller.GetResourceBitmap("0084.png");

            this.btnDigi.Image = (Bitmap)Controller.GetResourceBitmap("0065.png");
            this.btnTerrastar.Image = (Bitmap)Controller.GetResourceBitmap("0044.png");
            this.btnRxControl.Image = (Bitmap)Controller.GetResourceBitmap("0809.png");
            this.btnResetRtk.Image = (Bitmap)Controller.GetResourceBitmap("pRestart.png");
            this.btnEraseError.Image = (Bitmap)Controller.GetResourceBitmap("0034.png");
            this.btnDigiConfig.Image = (Bitmap)Controller.GetResourceBitmap("pAdjust.png");
            this.btnDigiMoreInfo.Image = (Bitmap)Controller.GetResourceBitmap("0084.png");
        }

        /// <summary>
        /// Hides the six content panels inside pnlTab. The ActiveTabPage setter then shows the
        /// chosen one, so exactly one is visible after each tab change.
        /// </summary>
        private void hidePanels()
        {
            this.pnlAntennaInfo.Visible = false;
            this.pnlBaseInfo.Visible = false;
            this.pnlReceiverInfo.Visible = false;
            this.pnlDigi.Visible = false;
            this.pnlTerrastar.Visible = false;
            this.pnlRxControl.Visible = false;
        }

        /// <summary>
        /// Shows the direct child panel whose Name matches and hides every other direct child
        /// panel. The control then takes that panel's height.
        /// </summary>
        private void showPanel(Control panel)
        {
            foreach (Control c in this.Controls)
            {
                if (c is Panel)
                {
                    if (c.Name.Equals(panel.Name))
                    {
                        c.Location = new Point(0, 0);
                        c.Show();
                        this.Height = c.Height;
                    }
                    else
                    {
                        c.Hide();
                    }
                }
            }
        }

        // user interface logic methods

        private void disableInfoStreams()
        {
            // Runs only when one of the streams was requested. It clears both flags, so the next
            // tab selection asks again, and sends one SetChannelInfo(false).
            if (this.flgEnableChannelInfo || this.flgEnableBaseInfo)
            {
                this.flgEnableBaseInfo = false;
                this.flgEnableChannelInfo = false;
                this.asx.SetChannelInfo(false);
            }
        }

        private void initChannelInfo()
        {
            // Non-AsteRx receivers have no channel stream, so nothing is sent and the flag stays
            // false.
            if (this.IsAsteRxReceiver)
            {
                if (!this.flgEnableChannelInfo)
                {
                    this.flgEnableChannelInfo = true;
                    this.asx.SetChannelInfo(true);
                }
            }
        }

        private void initBaseInfo()
        {
            // NTRIP counts as active only when a client exists and reports a connection. This
            // decides both which rows are shown and whether NTRIP names are filled in.
            bool flgNtrip = this.appController.OrNtrip != null && this.appController.OrNtrip.IsConnected;

            // setup UI
            this.label11.Visible = flgNtrip;
            // Hiding these rows also turns off the NTRIP traffic block in updateBaseInfo, which
            // checks whether lblNtripRxTx is visible.
            this.label14.Visible = flgNtrip;
            this.label28.Visible = flgNtrip;
            this.lblNtripRxTx.Visible = flgNtrip;
            this.lblNtripDuration.Visible = flgNtrip;
            this.lblNtripStream.Visible = flgNtrip;

            // set channel SBF streaming
            if (this.IsAsteRxReceiver)
            {
                if (!this.flgEnableBaseInfo)
                {
                    this.flgEnableBaseInfo = true;
                    this.asx.SetBaseInfo(true);
                }
            }

            // display Ntrip info
            if (flgNtrip)
            {
                // The name and stream come from network 1 or network 2 in the settings, whichever
                // is the current correction source. Any other source value leaves the labels as
                // they were.
                if (this.appController.OrNtrip.DiffCorrSource == 1)
                {
                    this.lblBaseName.Text = this.appController.OrSettings.ActiveSystem.Gps.Ntrip.Network1.Name;
                    this.lblNtripStream.Text = this.appController.OrSettings.ActiveSystem.Gps.Ntrip.Network1.Stream;
                }
                if (this.appController.OrNtrip.DiffCorrSource == 2)
                {
                    this.lblBaseName.Text = this.appController.OrSettings.ActiveSystem.Gps.Ntrip.Network2.Name;
                    this.lblNtripStream.Text = this.appController.OrSettings.ActiveSystem.Gps.Ntrip.Network2.Stream;
                }
            }
        }

        /// <summary>
        /// Fills the antenna panel from the main antenna's position data and the tractor's
        /// reference point, then repaints the satellite bars if the counts changed.
        /// </summary>
        private void updateMainAntennaInfo()
        {
            // pvt data
            MIVATIX.PVT pvt = this.appController.OrGPS.Main;
            Cartesian drp = this.appController.OrVehicles.myTractor.DRP;
            byte errorCode = this.appController.OrGPS.Main.pError;
            // Latitude and longitude arrive in radians and are converted to degrees before
            // formatting with 4 decimals; the aux antenna uses 2.
            this.lblLatitude.Text = CrsDefs.GeoString(pvt.geoPos.lat * (180 / Math.PI), true, 4, this.appController.DisplayCulture);
            this.lblLongitude.Text = CrsDefs.GeoString(pvt.geoPos.lon * (180 / Math.PI), false, 4, this.appController.DisplayCulture);
            this.lblAltitude.Text = this.appController.DisplayNumericValue((float)pvt.geoPos.alt, "m", 2);
            // When the user's system is not the internal one, the reference point is mapped back
            // to geodetic coordinates and converted into that system. If the inverse yields an
            // invalid point, the raw reference point is shown instead.
            if (coordType == 0)
            {
                Geodetic gtcIndividual = this.appController.OrCrs.InverseTangentPlane(drp);
                if (gtcIndividual.IsValid) { drp = this.userCrs.Convert(gtcIndividual); }
            }
            this.lblX.Text = this.appController.DisplayNumericValue((float)drp.X, "m", 2);
            this.lblY.Text = this.appController.DisplayNumericValue((float)drp.Y, "m", 2);
            this.lblZ.Text = this.appController.DisplayNumericValue((float)drp.Z, "m", 2);
            this.lblGpsMode.Text = this.getGpsModeDescription(this.appController.OrGPS.Main.Mode);
            // Error codes 1 to 9 map to resource keys errGPS001 to errGPS009. Any other code,
            // including 0, clears the error label.
            switch (errorCode)
            {
                case 1:
                    this.lblGpsError.Text = Controller.GetResourceString("errGPS001");
                    break;
                case 2:
                    this.lblGpsError.Text = Controller.GetResourceString("errGPS002");
                    break;
                case 3:
                    this.lblGpsError.Text = Controller.GetResourceString("errGPS003");
                    break;
                case 4:
                    this.lblGpsError.Text = Controller.GetResourceString("errGPS004");
                    break;
                case 5:
                    this.lblGpsError.Text = Controller.GetResourceString("errGPS005");
                    break;
                case 6:
                    this.lblGpsError.Text = Controller.GetResourceString("errGPS006");
                    break;
                case 7:
                    this.lblGpsError.Text = Controller.GetResourceString("errGPS007");
                    break;
                case 8:
                    this.lblGpsError.Text = Controller.GetResourceString("errGPS008");
                    break;
                case 9:
                    this.lblGpsError.Text = Controller.GetResourceString("errGPS009");
                    break;
                default:
                    this.lblGpsError.Text = "";
                    break;
            }
            // satellites status
            if (!this.sats.Equals(this.appController.OrGPS.Sats_Main))
            {
                this.sats = this.appController.OrGPS.Sats_Main;
                this.lblSats.Invalidate();
            }
        }

        /// <summary>
        /// Mirrors updateMainAntennaInfo, but reads the aux antenna's position data, the rear
        /// implement's reference point and the aux satellite counts.
        /// </summary>
        private void updateAux1AntennaInfo()
        {
            // pvt data
            MIVATIX.PVT pvt = this.appController.OrGPS.Aux1;
            Cartesian drp = this.appController.OrVehicles.myRearImplement.DRP;
            byte errorCode = this.appController.OrGPS.Aux1.pError;
            this.lblLatitude.Text = CrsDefs.GeoString(pvt.geoPos.lat * (180 / Math.PI), true, 2, this.appController.DisplayCulture);
            this.lblLongitude.Text = CrsDefs.GeoString(pvt.geoPos.lon * (180 / Math.PI), false, 2, this.appController.DisplayCulture);
            this.lblAltitude.Text = this.appController.DisplayNumericValue((float)pvt.geoPos.alt, "m", 2);
            if (coordType == 0)
            {
                Geodetic gtcIndividual = this.appController.OrCrs.InverseTangentPlane(drp);
                if (gtcIndividual.IsValid) { drp = this.userCrs.Convert(gtcIndividual); }
            }
            this.lblX.Text = this.appController.DisplayNumericValue((float)drp.X, "m", 2);
            this.lblY.Text = this.appController.DisplayNumericValue((float)drp.Y, "m", 2);
            this.lblZ.Text = this.appController.DisplayNumericValue((float)drp.Z, "m", 2);
            this.lblGpsMode.Text = this.getGpsModeDescription(this.appController.OrGPS.Aux1.Mode);
            switch (errorCode)
            {
                case 1:
                    this.lblGpsError.Text = Controller.GetResourceString("errGPS001");
                    break;
                case 2:
                    this.lblGpsError.Text = Controller.GetResourceString("errGPS002");
                    break;
                case 3:
                    this.lblGpsError.Text = Controller.GetResourceString("errGPS003");
                    break;
                case 4:
                    this.lblGpsError.Text = Controller.GetResourceString("errGPS004");
                    break;
                case 5:
                    this.lblGpsError.Text = Controller.GetResourceString("errGPS005");
                    break;
                case 6:
                    this.lblGpsError.Text = Controller.GetResourceString("errGPS006");
                    break;
                case 7:
                    this.lblGpsError.Text = Controller.GetResourceString("errGPS007");
                    break;
                case 8:
                    this.lblGpsError.Text = Controller.GetResourceString("errGPS008");
                    break;
                case 9:
                    this.lblGpsError.Text = Controller.GetResourceString("errGPS009");
                    break;
                default:
                    this.lblGpsError.Text = "";
                    break;
            }
            // satellites status
            if (!this.sats.Equals(this.appController.OrGPS.Sats_Aux))
            {
                this.sats = this.appController.OrGPS.Sats_Aux;
                this.lblSats.Invalidate();
            }
        }

        private void updateBaseInfo()
        {
            // A time of week of 0 means no base data has arrived yet, so placeholders are shown
            // instead of values.
            if (this.appController.OrGPS.Base.TOW == 0)
            {
                // set initial values
                this.lblBaseline.Text = this.appController.IsImperial ? "- mi" : "- km";
                this.lblDiffAge.Text = "- sec";
                this.lblBaseID.Text = "-";
                this.lblBaseName.Text = "-";
                this.lblDiCoAccepted.Text = "-";
                this.lblLinkQuality.Text = "- %";
                this.lblDiffAge.Text = "- sec";
            }
            else
            {
                // baseline info
                float baseLineMeter = this.appController.OrGPS.Base.BaseLine;
                // The baseline is stored in meters and shown in metric or US miles with 3
                // decimals, depending on the controller's unit setting.
                this.lblBaseline.Text = this.appController.DisplayNumericValue(baseLineMeter, LengthUnit.Meter, LengthUnit.UsMile, 3);
                // The warning setting is multiplied by 1000 before it is compared with the meter
                // value. Example: a setting of 20 turns the label red above 20000 m.
                this.lblBaseline.ForeColor = baseLineMeter > this.appController.OrSettings.ActiveSystem.Gps.BaselineWarning * 1000 ? Color.Red : Color.Black;
                // diff age
                float diffAge = this.appController.OrGPS.Base.DiffCorrAge;
                this.lblDiffAge.Text = String.Format("{0:F1} sec", diffAge);
                // Example: an age of 10.0 s stays black and 10.5 s turns red, because the check is
                // strictly greater than DIFFAGE_THRESHOLD.
                this.lblDiffAge.ForeColor = diffAge > DIFFAGE_THRESHOLD ? Color.Red : Color.Black;
                // Ntrip info
                this.lblBaseID.Text = this.appController.OrGPS.Base.BaseID.ToString();
                this.lblDiCoAccepted.Text = (this.appController.OrGPS.Base.DiffCorrReceived == 0) ? "-" : this.appController.OrGPS.Base.DiffCorrReceived.ToString();
                // Link ratio is the share of received corrections that were accepted. Example: 45
                // of 50 gives "90 %". With nothing received it shows "-", which also avoids
                // dividing by zero.
                this.lblLinkQuality.Text = (this.appController.OrGPS.Base.DiffCorrReceived == 0) ? "-" : String.Format("{0:F0} %", 100 * this.appController.OrGPS.Base.DiffCorrAccepted / (float)this.appController.OrGPS.Base.DiffCorrReceived);
            }
            // This block runs only when initBaseInfo found a connected NTRIP client and made these
            // rows visible.
            if (this.lblNtripRxTx.Visible)
            {
                // Below 1 048 576 bytes the count is shown in KB with one decimal; otherwise it is
                // shown in MB with two decimals.
                String rxKB = (this.appController.OrNtrip.RxBytes < 1024 * 1024) ?
                    String.Format("{0:F1} KB", this.appController.OrNtrip.RxBytes / 1024) :
                    String.Format("{0:F2} MB", this.appController.OrNtrip.RxBytes / (1024 * 1024));
                String txKB = (this.appController.OrNtrip.TxBytes < 1024 * 1024) ?
                    String.Format("{0:F1} KB", this.appController.OrNtrip.TxBytes / 1024) :
                    String.Format("{0:F2} MB", this.appController.OrNtrip.TxBytes / (1024 * 1024));
                this.lblNtripDuration.Text = this.appController.OrNtrip.Duration;
                this.lblNtripRxTx.Text = String.Format("{0}/{1}", rxKB, txKB);
            }
        }

        private void updateReceiverInfo()
        {
            // The erase button is offered only for AsteRx-family receivers, which receive the raw
            // error command.
            this.btnEraseError.Visible = this.IsAsteRxReceiver;
            // CPU load check
            if (this.appController.OrGPS.CPULoad < 95)
            {
                this.lblLoad.ForeColor = Color.Black;
            }
            else
            {
                // A debug entry is written on every tick while the load stays at 95 % or above,
                // which is twice a second.
                this.lblLoad.ForeColor = Color.Red;
                this.appController.OrDebug.Write("High GPS load detected", Mivatix.Dbg.EntryType.HIGH_LOAD, Mivatix.Dbg.EntryId.PERFORMANCE_500);
            }
            this.lblLoad.Text = String.Format("{0} %", this.appController.OrGPS.CPULoad);
            // Receiver state and error words are shown as four hex digits, for example 0x00A3.
            this.lblRxState.Text = String.Format("0x{0:X4}", this.appController.OrGPS.RxState);
            this.lblRxError.Text = String.Format("0x{0:X4}", this.appController.OrGPS.RxError);
            // DataRate is divided by 1024 to give KB/s. Example: 2048 gives "2.00 KB/s".
            this.lblDataRate.Text = String.Format("{0:F2} KB/s", this.appController.OrGPS.DataRate / 1024f);
            this.lblCrcError.Text = this.appController.OrGPS.CrcErrors.ToString();
            // Without internet access the delay label is not updated and keeps its last text.
            if (this.appController.HasInternetAccess)
            {
                this.lblNetworkDelay.Text = this.appController.DisplayNumericValue(this.appController.OrInternetWatchdog.NetworkDelay, "sec", 3);
            }
        }

        private void updateDigiInfo()
        {
            // Copies the Digi device's mobile status strings straight into the labels, without
            // formatting.
            this.lblDigiSignalStrength.Text = this.appController.OrDigi.Status.MobileStatus.SignalStrength;
            this.lblDigiQuality.Text = this.appController.OrDigi.Status.MobileStatus.Quality;
            this.lblDigiConnectionType.Text = this.appController.OrDigi.Status.MobileStatus.ConnectionType;
            this.lblDigiNetworkName.Text = this.appController.OrDigi.Status.MobileStatus.NetworkName;
            this.lblDigiRegistrationStatus.Text = this.appController.OrDigi.Status.MobileStatus.RegistrationStatus;
            this.lblDigiCarrierSelection.Text = this.appController.OrDigi.Status.MobileStatus.UserCarrierSelection;
            this.lblDigiBandSelection.Text = this.appController.OrDigi.Status.MobileStatus.UserBandSelection;
            this.lblDigiTemperature.Text = this.appController.OrDigi.Status.MobileStatus.Temperature;
            this.lblDigiSimType.Text = this.appController.OrDigi.Status.MobileStatus.SimType;
            this.lblDigiPinStatus.Text = this.appController.OrDigi.Status.MobileStatus.PinStatus;
            this.lblDigiActiveSim.Text = this.appController.OrDigi.Status.MobileStatus.ActiveSim;
        }

        private void updateRxControlInfo()
        {
            // The bar labels have a transparent fore color in the designer, so this number is not
            // visible text. Setting Text triggers their Paint handlers, which parse it to draw the
            // bars. The Value labels beside them show the same number as "n/10".
            this.lblOverallQuality.Text = this.asx.OverallQuality.ToString();
            this.lblCpuHeadroom.Text = this.asx.CpuHeadroom.ToString();
            this.lblRfPowerLevelMain.Text = this.asx.RFPowerLevelMain.ToString();
            this.lblRfPowerLevelAux.Text = this.asx.RFPowerLevelAux.ToString();
            this.lblGnssSignalsMain.Text = this.asx.GnssSignalsMain.ToString();
            this.lblGnssSignalsAux.Text = this.asx.GnssSignalsAux.ToString();
            this.lblOverallQualityValue.Text = string.Format("{0}/10", this.asx.OverallQuality);
            this.lblCpuHeadroomValue.Text = string.Format("{0}/10", this.asx.CpuHeadroom);
            this.lblRfPowerLevelMainValue.Text = string.Format("{0}/10", this.asx.RFPowerLevelMain);
            this.lblRfPowerLevelAuxValue.Text = string.Format("{0}/10", this.asx.RFPowerLevelAux);
            this.lblGnssSignalsMainValue.Text = string.Format("{0}/10", this.asx.GnssSignalsMain);
            this.lblGnssSignalsAuxValue.Text = string.Format("{0}/10", this.asx.GnssSignalsAux);
        }

        private void updateTerrastarInfo()
        {
            // The Ready label says yes only for these listed receiver types, and then includes the
            // type name.
            bool isTerrastar = (this.appController.OrSettings.ActiveSystem.Gps.Type == ReceiverType.RX_FBS_GS10 ||
                                this.appController.OrSettings.ActiveSystem.Gps.Type == ReceiverType.RX_FBS_GS10F ||
                                this.appController.OrSettings.ActiveSystem.Gps.Type == ReceiverType.RX_FBS_GS10P ||
                                this.appController.OrSettings.ActiveSystem.Gps.Type == ReceiverType.RX_FBS_GS10PF ||
                                this.appController.OrSettings.ActiveSystem.Gps.Type == ReceiverType.RX_FBS_GS10M ||
                                this.appController.OrSettings.ActiveSystem.Gps.Type == ReceiverType.RX_FBS_GS10MF ||
                                this.appController.OrSettings.ActiveSystem.Gps.Type == ReceiverType.RX_FBS_GS09GPS);

            this.lblTerrastarReady.Text = (!isTerrastar) ? Controller.GetResourceString("lblNo") : String.Format("{0} ({1})", Controller.GetResourceString("lblYes"), this.appController.OrSettings.ActiveSystem.Gps.Type);
            // L-band status, access and activation code are updated only while the fix mode is
            // RTK; in other modes the labels keep their previous text.
            if (this.appController.OrGPS.FixMode == MIVATIX.PositionFixMode.RTK)
            {
                switch (this.appController.OrGPS.LBAS.Status)
                {
                    case (MIVATIX.LBandDecoderStatus.Searching):
                        this.lblLBASStatus.Text = "Searching";
                        break;
                    case (MIVATIX.LBandDecoderStatus.Locked):
                        this.lblLBASStatus.Text = "Locked";
                        break;
                    default:
                        this.lblLBASStatus.Text = "No Signal";
                        break;
                }
                this.lblLBASAccess.Text = (this.appController.OrGPS.LBAS.Access == MIVATIX.LBandAccessStatus.Enabled) ? "Enabled" : "Disabled";
                this.lblLBASPAC.Text = String.IsNullOrEmpty(this.appController.OrGPS.LBAS.ProductActivationCode) ? "-" : this.appController.OrGPS.LBAS.ProductActivationCode;
            }
        }

        /// <summary>
        /// Returns a label for the solution type, with a leading numeric class. DGPS and RTK float
        /// on an OEMV receiver are named after the OmniSTAR service picked by the base ID. Any
        /// other mode falls through to a generic text built from the main antenna's mode.
        /// </summary>
        private String getGpsModeDescription(SolutionType mode)
        {
            if (mode == SolutionType.NoSolution)
            {
                return "0: No solution";
            }
            if (mode == SolutionType.Autonomous)
            {
                return "1: Stand-Alone GPS";
            }
            if (mode == SolutionType.SBAS)
            {
                return "6: SBAS (EGNOS/WAAS/MSAS)";
            }
            if (mode == SolutionType.RTK_Fixed)
            {
                return "4: RTK-Fixed";
            }
            if (mode == SolutionType.PPP)
            {
                return "5: PPP";
            }
            if (mode == SolutionType.StarFireSF1)
            {
                return "2: SF1";
            }
            if (mode == SolutionType.StarFireSF2)
            {
                return "2: SF2";
            }
            if (mode == SolutionType.StarFireRtk)
            {
                return "2: RTK-X";
            }
            // On an OEMV receiver the base ID selects the OmniSTAR service name, and an unlisted
            // ID is shown in brackets. Other receiver types get a plain DGPS text.
            if (mode == SolutionType.DGPS)
            {
                if (this.appController.OrSettings.ActiveSystem.Gps.Type == ReceiverType.OEMV)
                {
                    switch (this.appController.OrGPS.Base.BaseID)
                    {
                        case 100:
                            return "2: OmniSTAR VBS";
                        case 1000:
                            return "2: OmniSTAR HP (no orbits)";
                        case 1001:
                            return "2: OmniSTAR HP (XP orbits)";
                        case 1002:
                            return "2: OmniSTAR HP (G2 GPS orbits)";
                        case 1008:
                            return "2: OmniSTAR XP (GPS)";
                        case 1009:
                            return "2: OmniSTAR XP (GPS+GLONASS)";
                        case 1012:
                            return "2: OmniSTAR G2 (GPS)";
                        case 1013:
                            return "2: OmniSTAR G2 (GPS+GLONASS)";
                        case 1016:
                            return "2: OmniSTAR HP/XP (GPS)";
                        case 1017:
                            return "2: OmniSTAR HP/XP (GPS+GLONASS)";
                        case 1020:
                            return "2: OmniSTAR HP/G2 (GPS)";
                        case 1021:
                            return "2: OmniSTAR HP/G2 (GPS+GLONASS)";
                        default:
                            return String.Format("2: Unknown OmniSTAR source ({0})", this.appController.OrGPS.Base.BaseID);
                    }
                }
                else
                {
                    return "2: DGPS";
                }
            }
            if (mode == SolutionType.RTK_Float)
            {
                // Uses the same base ID table as the DGPS branch but with prefix 3. Receivers
                // other than OEMV fall through to the plain RTK-Float text.
                if (this.appController.OrSettings.ActiveSystem.Gps.Type == ReceiverType.OEMV)
                {
                    switch (this.appController.OrGPS.Base.BaseID)
                    {
                        case 100:
                            return "3: OmniSTAR VBS";
                        case 1000:
                            return "3: OmniSTAR HP (no orbits)";
                        case 1001:
                            return "3: OmniSTAR HP (XP orbits)";
                        case 1002:
                            return "3: OmniSTAR HP (G2 GPS orbits)";
                        case 1008:
                            return "3: OmniSTAR XP (GPS)";
                        case 1009:
                            return "3: OmniSTAR XP (GPS+GLONASS)";
                        case 1012:
                            return "3: OmniSTAR G2 (GPS)";
                        case 1013:
                            return "3: OmniSTAR G2 (GPS+GLONASS)";
                        case 1016:
                            return "3: OmniSTAR HP/XP (GPS)";
                        case 1017:
                            return "3: OmniSTAR HP/XP (GPS+GLONASS)";
                        case 1020:
                            return "3: OmniSTAR HP/G2 (GPS)";
                        case 1021:
                            return "3: OmniSTAR HP/G2 (GPS+GLONASS)";
                        default:
                            return String.Format("3: Unknown OmniSTAR source ({0})", this.appController.OrGPS.Base.BaseID);
                    }
                }
                return "3: RTK-Float";
            }
            return String.Format("Unknown GPS mode ({0})", this.appController.OrGPS.Main.Mode);
        }

        // graphic methods

        private void pnlGpsInfo2_Paint(object sender, PaintEventArgs e)
        {
            this.appController.PaintPanel(this.pnlGpsInfo2, e, "GPS");
        }

        /// <summary>
        /// Draws a frame around pnlTab with a gap in the light top edge under the active tab
        /// button, so that button appears joined to the panel. The right and bottom edges are
        /// black.
        /// </summary>
        private void pnlTab_Paint(object sender, PaintEventArgs e)
        {
            // paint UI borders
            Brush br = new SolidBrush(Color.FromName("PapayaWhip"));
            Pen p = new Pen(br, 2);
            float tabX1, tabX2;
            // Button positions and pnlTab.Left are in the same parent's coordinates, so
            // subtracting gives an x inside pnlTab. Example: GPS 1 gives 26 - 14 = 12 to 12 + 76 =
            // 88. Tab 1 and any unknown value use the GPS 1 button.
            switch (this.activeTabPage)
            {
                case 2:
                    tabX1 = this.btnAux1.Left - this.pnlTab.Left; tabX2 = tabX1 + this.btnAux1.Width; break;
                case 3:
                    tabX1 = this.btnBase.Left - this.pnlTab.Left; tabX2 = tabX1 + this.btnBase.Width; break;
                case 4:
                    tabX1 = this.btnInfo.Left - this.pnlTab.Left; tabX2 = tabX1 + this.btnInfo.Width; break;
                case 5:
                    tabX1 = this.btnDigi.Left - this.pnlTab.Left; tabX2 = tabX1 + this.btnDigi.Width; break;
                case 6:
                    tabX1 = this.btnTerrastar.Left - this.pnlTab.Left; tabX2 = tabX1 + this.btnTerrastar.Width; break;
                case 7:
                    tabX1 = this.btnRxControl.Left - this.pnlTab.Left; tabX2 = tabX1 + this.btnRxControl.Width; break;
                default:
                    tabX1 = this.btnMain.Left - this.pnlTab.Left; tabX2 = tabX1 + this.btnMain.Width; break;
            }
            e.Graphics.DrawLine(p, 0, 0, tabX1, 0);
            e.Graphics.DrawLine(p, tabX2, 0, this.pnlTab.Width, 0);
            e.Graphics.DrawLine(p, 0, 0, 0, this.pnlTab.Height);
            p.Color = Color.Black;
            e.Graphics.DrawLine(p, this.pnlTab.Width - 1, 0, this.pnlTab.Width - 1, this.pnlTab.Height);
            e.Graphics.DrawLine(p, 0, this.pnlTab.Height - 1, this.pnlTab.Width, this.pnlTab.Height - 1);
        }

        /// <summary>
        /// Tab numbers: 1 main antenna, 2 aux antenna, 3 base, 4 receiver, 5 Digi, 6 Terrastar, 7
        /// Rx control.
        /// </summary>
        private void btnMain_Click(object sender, EventArgs e)
        {
            this.ActiveTabPage = 1;
        }

        private void btnAux1_Click(object sender, EventArgs e)
        {
            this.ActiveTabPage = 2;
        }

        private void btnBase_Click(object sender, EventArgs e)
        {
            this.ActiveTabPage = 3;
        }

        private void btnInfo_Click(object sender, EventArgs e)
        {
            this.ActiveTabPage = 4;
        }

        private void btnDigi_Click(object sender, EventArgs e)
        {
            this.ActiveTabPage = 5;
        }

        private void btnRxControl_Click(object sender, EventArgs e)
        {
            this.ActiveTabPage = 7;
        }

        private void btnTerrastar_Click(object sender, EventArgs e)
        {
            this.ActiveTabPage = 6;
        }

        /// <summary>
        /// The reset depends on the antenna shown: an RTK reset for the main antenna and an
        /// attitude reset for the aux antenna. Each is logged.
        /// </summary>
        private void btnResetRtk_Click(object sender, EventArgs e)
        {
            if (this.activeAntenna == 1)
            {
                this.appController.OrGPS.Reset(MIVATIX.ResetType.RTK);
                this.appController.OrDebug.Write("Reset RTK (main antenna)");
            }
            if (this.activeAntenna == 2)
            {
                this.appController.OrGPS.Reset(MIVATIX.ResetType.Attitude);
                this.appController.OrDebug.Write("Reset Attitude (aux antenna)");
            }
        }

        private void btnEraseError_Click(object sender, EventArgs e)
        {
            // Sends this fixed command text to the receiver as it is.
            this.appController.OrGPS.Send("lif,error");
        }

        private void btnDigiMoreInfo_Click(object sender, EventArgs e)
        {
            // Opens the Digi information wizard as a modal dialog.
            wizDigiInfo wiz = new wizDigiInfo(this.appController);
            DialogResult reply = wiz.ShowDialog();
            if (reply == DialogResult.OK)
            {
            }
        }

        private void btnDigiConfig_Click(object sender, EventArgs e)
        {
            // Goes on only if the controller agrees to disable autosteer, and only if the Digi
            // device answers a ping; otherwise it stops, with a warning in the ping case.
            if (!this.appController.DisableAutoSteer(true)) { return; }
            if (!this.appController.OrDigi.Ping())
            {
                this.appController.ShowMessageBox("msgNoDeviceResponce", null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // disable Ntrip connection
            bool isAutoReconnect = this.appController.OrNtrip.AutoReconnect;
            this.appController.OrNtrip.AutoReconnect = false;
            // display Digi configuration wizard
            this.appController.OrDebug.Write("Display GeoConnect Configuration Wizard");
            wizDigiSetup wiz = new wizDigiSetup(this.appController);
            wiz.ShowDialog();
            // restore Ntrip connection
            this.appController.OrNtrip.AutoReconnect = isAutoReconnect;
        }

        private void lblOverallQuality_Paint(object sender, PaintEventArgs e)
        {
            // The label's Text, set by updateRxControlInfo and "0" in the designer, is parsed as a
            // byte and drawn as a bar.
            this.drawQualityIndicator(e, this.lblOverallQuality.Size, Convert.ToByte(this.lblOverallQuality.Text));
        }

        private void lblCpuHeadroom_Paint(object sender, PaintEventArgs e)
        {
            this.drawQualityIndicator(e, this.lblCpuHeadroom.Size, Convert.ToByte(this.lblCpuHeadroom.Text));
        }

        private void lblGnssSignalsMain_Paint(object sender, PaintEventArgs e)
        {
            this.drawQualityIndicator(e, this.lblGnssSignalsMain.Size, Convert.ToByte(this.lblGnssSignalsMain.Text));
        }

        private void lblGnssSignalsAux_Paint(object sender, PaintEventArgs e)
        {
            this.drawQualityIndicator(e, this.lblGnssSignalsAux.Size, Convert.ToByte(this.lblGnssSignalsAux.Text));
        }

        private void lblRfPowerLevelMain_Paint(object sender, PaintEventArgs e)
        {
            this.drawQualityIndicator(e, this.lblRfPowerLevelMain.Size, Convert.ToByte(this.lblRfPowerLevelMain.Text));
        }

        private void lblRfPowerLevelAux_Paint(object sender, PaintEventArgs e)
        {
            this.drawQualityIndicator(e, this.lblRfPowerLevelAux.Size, Convert.ToByte(this.lblRfPowerLevelAux.Text));
        }

        /// <summary>
        /// Draws a row of segments across the label. Filled segments are red for the lowest fifth,
        /// orange up to three fifths and lime above that; unfilled segments are gray. Values above
        /// 10 are treated as 0.
        /// </summary>
        private void drawQualityIndicator(PaintEventArgs e, Size size, byte value)
        {
            float i, h = size.Height;
            // Example for a 160 x 16 label: w = 160 / 12 = 13 in integer division, and n = 160 /
            // 15 = 10 segments.
            float w = size.Width / 12;
            byte inMin = (byte)0;
            byte inMax = DIFFAGE_THRESHOLD;
            if (value > inMax) { value = inMin; }
            int n = (int)(size.Width / (w + 2));
            // k and b map the 0 to 10 range onto n segments. With n = 10, k = 1 and b = 0, so m
            // equals the value.
            float k = (float)n / (inMax - inMin);
            float b = -k * inMin;
            int m = (int)(k * value + b);
            int j = 0;
            // The loop draws before it checks, so at least one segment is drawn. For width 160 it
            // stops after j = 9, whose x is 135 and not below 134, giving 10 segments. A value of
            // 7 gives red 0 and 1, orange 2 to 5, lime 6, and gray 7 to 9.
            do
            {
                i = j * (w + 2);
                if (j < m)
                {
                    if (j >= (n * 3 / 5))
                    {
                        e.Graphics.FillRectangle(Brushes.Lime, i, 0, w, h);
                    }
                    else if (j >= (n * 1 / 5))
                    {
                        e.Graphics.FillRectangle(Brushes.Orange, i, 0, w, h);
                    }
                    else
                    {
                        e.Graphics.FillRectangle(Brushes.Red, i, 0, w, h);
                    }
                }
                else
                {
                    e.Graphics.FillRectangle(Brushes.Gray, i, 0, w, h);
                }
                j++;
            } while (i < size.Width - 2 * w);
        }

        // user interface properties

        private bool IsAsteRxReceiver
        {
            // True for the listed AsteRx-family and related types. It gates the asx cast, the info
            // streams, the erase button and the Rx control tab.
            get
            {
                return (this.appController.OrSettings.ActiveSystem.Gps.Type == ReceiverType.RX_ASTERX2 ||
                        this.appController.OrSettings.ActiveSystem.Gps.Type == ReceiverType.RX_ASTERX2I ||
                        this.appController.OrSettings.ActiveSystem.Gps.Type == ReceiverType.RX_FBS_GS10 ||
                        this.appController.OrSettings.ActiveSystem.Gps.Type == ReceiverType.RX_FBS_GS10F ||
                        this.appController.OrSettings.ActiveSystem.Gps.Type == ReceiverType.RX_STG_BASE);
            }
        }

        private int ActiveTabPage
        {
            get { return this.activeTabPage; }
            // Does nothing when the tab is already active. Otherwise it logs the change, colors
            // the active button, shows only its panel at the origin, fits the heights to it and
            // refreshes the labels once.
            set
            {
                if (value != this.activeTabPage)
                {
                    this.activeTabPage = value;
                    this.appController.OrDebug.Write(String.Format("UI - GPS info tab {0}", this.activeTabPage));
                    this.btnMain.BackColor = this.ActiveTabPage == 1 ? Color.FromName("Moccasin") : Color.FromName("DimGray");
                    this.btnAux1.BackColor = this.ActiveTabPage == 2 ? Color.FromName("Moccasin") : Color.FromName("DimGray");
                    this.btnBase.BackColor = this.ActiveTabPage == 3 ? Color.FromName("Moccasin") : Color.FromName("DimGray");
                    this.btnInfo.BackColor = this.ActiveTabPage == 4 ? Color.FromName("Moccasin") : Color.FromName("DimGray");
                    this.btnDigi.BackColor = this.ActiveTabPage == 5 ? Color.FromName("Moccasin") : Color.FromName("DimGray");
                    this.btnTerrastar.BackColor = this.ActiveTabPage == 6 ? Color.FromName("Moccasin") : Color.FromName("DimGray");
                    this.btnRxControl.BackColor = this.ActiveTabPage == 7 ? Color.FromName("Moccasin") : Color.FromName("DimGray");
                    this.btnMain.ForeColor = this.ActiveTabPage == 1 ? Color.Black : Color.White;
                    this.btnAux1.ForeColor = this.ActiveTabPage == 2 ? Color.Black : Color.White;
                    this.btnBase.ForeColor = this.ActiveTabPage == 3 ? Color.Black : Color.White;
                    this.btnInfo.ForeColor = this.ActiveTabPage == 4 ? Color.Black : Color.White;
                    this.btnDigi.ForeColor = this.ActiveTabPage == 5 ? Color.Black : Color.White;
                    this.btnTerrastar.ForeColor = this.ActiveTabPage == 6 ? Color.Black : Color.White;
                    this.btnRxControl.ForeColor = this.ActiveTabPage == 7 ? Color.Black : Color.White;

                    // make all panels invisible
                    this.hidePanels();
                    // switch panels
                    if (this.activeTabPage == 1)
                    {
                        // Only the main antenna tab requests channel info; the aux tab reuses the
                        // panel without doing so.
                        this.initChannelInfo();
                        this.activeAntenna = 1;
                        this.pnlAntennaInfo.Top = 0;
                        this.pnlAntennaInfo.Left = 0;
                        this.pnlTab.Height = this.pnlAntennaInfo.Height;
                        this.pnlAntennaInfo.Visible = true;
                        this.updateMainAntennaInfo();
                    }
                    if (this.activeTabPage == 2)
                    {
                        this.activeAntenna = 2;
                        this.pnlAntennaInfo.Top = 0;
                        this.pnlAntennaInfo.Left = 0;
                        this.pnlTab.Height = this.pnlAntennaInfo.Height;
                        this.pnlAntennaInfo.Visible = true;
                        this.updateAux1AntennaInfo();
                    }
                    if (this.activeTabPage == 3)
                    {
                        // Runs each time the base tab opens, so NTRIP row visibility and names
                        // follow the current connection.
                        this.initBaseInfo();
                        this.pnlBaseInfo.Top = 0;
                        this.pnlBaseInfo.Left = 0;
                        this.pnlTab.Height = this.pnlBaseInfo.Height;
                        this.pnlBaseInfo.Visible = true;
                        this.updateBaseInfo();
                    }
                    if (this.activeTabPage == 4)
                    {
                        this.pnlReceiverInfo.Top = 0;
                        this.pnlReceiverInfo.Left = 0;
                        this.pnlTab.Height = this.pnlReceiverInfo.Height;
                        this.pnlReceiverInfo.Visible = true;
                        this.updateReceiverInfo();
                    }
                    if (this.activeTabPage == 5)
                    {
                        this.pnlDigi.Top = 0;
                        this.pnlDigi.Left = 0;
                        this.pnlTab.Height = this.pnlDigi.Height;
                        this.pnlDigi.Visible = true;
                        this.updateDigiInfo();
                    }
                    if (this.activeTabPage == 6)
                    {
                        this.pnlTerrastar.Top = 0;
                        this.pnlTerrastar.Left = 0;
                        this.pnlTab.Height = this.pnlTerrastar.Height;
                        this.pnlTerrastar.Visible = true;
                        this.updateTerrastarInfo();
                    }
                    if (this.activeTabPage == 7)
                    {
                        this.pnlRxControl.Top = 0;
                        this.pnlRxControl.Left = 0;
                        this.pnlTab.Height = this.pnlRxControl.Height;
                        this.pnlRxControl.Visible = true;
                        this.updateRxControlInfo();
                    }

                    // Adds 76 px for the button row above pnlTab. Example: a 160 px panel gives an
                    // outer height of 236, which the control then adopts.
                    this.pnlGpsInfo2.Height = this.pnlTab.Height + 76;
                    this.Height = this.pnlGpsInfo2.Height;
                    // Forces a repaint so the gap in pnlTab's border moves under the newly active
                    // button.
                    this.pnlTab.Invalidate();
                }
            }
        }
    }
}
