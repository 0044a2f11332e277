/*
 * Shows weather and map images fetched from the web in a picture box, above two button panels that
 * the tab buttons switch between. On load, a background worker reverse-geocodes the current GPS
 * position through the Google geocoding service into an address and country code. The first tab's
 * buttons use that country to choose a radar or forecast image URL. The second tab shows a static
 * map of the position with zoom, map type and an optional field boundary, and a timer redraws it
 * when the vehicle moves. Image requests go through ShowWebContent, which shows a placeholder and
 * passes the URL to one shared background worker; the image is displayed when that worker
 * completes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml;
using System.Globalization;
using Mivatix.Crs;
using Mivatix.Web;
using Mivatix.Common;

namespace ObroRix.UserControls
{		
public partial class ucWebInfo : UserControl
	{
		#region - Fields
		
		/// <summary>
		/// Toggled by the map-type button; when true, RefreshStaticMap requests a hybrid map
		/// instead of a roadmap.
		/// </summary>
		bool mapHybridType = false;
		/// <summary>
		/// Written by the download worker on its own thread and read by its completion handler on
		/// the UI thread. It holds the last downloaded image or a fallback resource bitmap.
		/// </summary>
		Bitmap imageFromWeb = null;
		/// <summary>
		/// Starts at 0 so that the first assignment of 1 at load gets past the setter's
		/// unchanged-value check and runs the initial layout.
		/// </summary>
		int activeTabPage = 0;
		String myAddress = null;
		String countryCode = null;
		/// <summary>
		/// Zoom level for the static map, kept between 8 and 18 by the zoom buttons.
		/// </summary>
		int mapZoom = 16;
		/// <summary>
		/// Position of the last timer-driven map refresh; the timer uses IsValid to tell whether it
		/// has been recorded yet.
		/// </summary>
		Geodetic prevVehPos = new Geodetic();
		/// <summary>
		/// Keeps the enum's default value until the geolocation lookup parses a defined code; both
		/// country switches fall back to their default case for codes they do not list.
		/// </summary>
		CountryCode myCountry;
		/// <summary>
		/// One worker shared by all downloads; a request made while it is busy is not queued.
		/// </summary>
		private BackgroundWorker webContentWorker;

		/// <summary>
		/// Selects browser display instead of image download for the radar button, and guards every
		/// use of myWebBrowser.
		/// </summary>
		bool hasWebBrowser = false;
		WebBrowser myWebBrowser;
		readonly Controller appController;
		
		#endregion
		
		#region - Constructors
			
        /// <summary>
        /// Controls exist only after InitializeComponent, and the setup helpers read appController,
        /// so both must come before them.
        /// </summary>
        public ucWebInfo(Controller controller)
		{
			InitializeComponent();
			appController = controller;
			
			SetColors();
			SetLabelCulture();
			SetButtonImages();
			SetCombos();
		}
        
		#endregion
		
		#region - Event-handlers
		
		void ucWebInfo_Load(object sender, EventArgs e)
		{
			
			if (MivatixEnvironment.RunningPlatform!=MivatixEnvironment.Platform.WinMobile)
			{
				hasWebBrowser = true;
				myWebBrowser = new WebBrowser(); //takes forever on winmobile
				this.Controls.Add(myWebBrowser);
			}

			// From this point the flag is false on every platform, so the radar button always
			// takes its image-download branch.
			hasWebBrowser = false; //buienradar kan niet via browser
			
            // The five forecast buttons are disabled and greyed, so user clicks do not reach their
            // handlers.
            btnMorning.Enabled = false;
            btnMorning.BackColor = Color.FromName("DimGray");
            btnNoon.Enabled = false;
            btnNoon.BackColor = Color.FromName("DimGray");
            btnEvening.Enabled = false;
            btnEvening.BackColor = Color.FromName("DimGray");
            btnTomorrow.Enabled = false;
            btnTomorrow.BackColor = Color.FromName("DimGray");
            btnDayAfterTomorrow.Enabled = false;
            btnDayAfterTomorrow.BackColor = Color.FromName("DimGray");
			
            // Must run before ActiveTabPage is set, because the tab layout sizes the picture box
            // from this control's height.
            SetSize();
            // The change from 0 to 1 lays out panel 1, writes the button captions and stops the
            // map timer.
            ActiveTabPage = 1;
			
			//get my country/address
			BackgroundWorker getGeoLocation = new BackgroundWorker();
			// The lookup runs off the UI thread; labels are changed only in the completed handler,
			// which runs on the UI thread.
			getGeoLocation.DoWork += new DoWorkEventHandler(getGeoLocation_DoWork);
			getGeoLocation.RunWorkerCompleted += new RunWorkerCompletedEventHandler(getGeoLocation_RunWorkerCompleted);
			getGeoLocation.RunWorkerAsync();

			
			//web content downloader
			webContentWorker = new BackgroundWorker();
			webContentWorker.WorkerSupportsCancellation = true;
			webContentWorker.DoWork += new DoWorkEventHandler(webContentWorker_DoWork);
			webContentWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(webContentWorker_RunWorkerCompleted);
			
			// A null URI shows the default placeholder image without starting a download.
			ShowWebContent(null);
		}
		
		void getGeoLocation_DoWork(object sender, DoWorkEventArgs e)
		{
			// The GPS stores radians; the geocoding query needs degrees.
			double lat = appController.OrGPS.Main.geoPos.lat*180/Math.PI;
			double lon = appController.OrGPS.Main.geoPos.lon*180/Math.PI;

			string url = "https://maps.googleapis.com/maps/api/geocode/xml?";
			// Invariant culture keeps a dot as decimal separator; F5 rounds to five decimals, e.g.
			// 52.1234567 becomes 52.12346.
			url += string.Format(CultureInfo.InvariantCulture, "latlng={0:F5},{1:F5}&sensor=false&key={2}", lat, lon, GoogleStaticMap.ApiKey);
			WebClient xmlClient = new WebClient();
			
			Stream xmlStream = xmlClient.OpenRead(url);
		
			XmlDocument xmlDoc = new XmlDocument();
			// With no resolver, the parser does not fetch external resources named in the
			// response.
			xmlDoc.XmlResolver = null;
			xmlDoc.Load(xmlStream);
			xmlStream.Close();
			
			// A street-address result is preferred and a route result is the fallback; if neither
			// exists, myAddress and countryCode stay null.
			XmlNode xmlNode = xmlDoc.SelectSingleNode("//result[type='street_address']");
			
			if(xmlNode!=null)
			{
				myAddress = xmlNode.SelectSingleNode("formatted_address").InnerText;
				// The path starts with "//", so it searches from the document root rather than
				// only within this result.
				XmlNode xmlNodCountry = xmlNode.SelectSingleNode("//address_component[type='country']");
				countryCode = xmlNodCountry.SelectSingleNode("short_name").InnerText;
			}
			else
			{
				xmlNode = xmlDoc.SelectSingleNode("//result[type='route']");
				if(xmlNode!=null)
				{
					myAddress = xmlNode.SelectSingleNode("formatted_address").InnerText;
					XmlNode xmlNodCountry = xmlNode.SelectSingleNode("//address_component[type='country']");
					countryCode = xmlNodCountry.SelectSingleNode("short_name").InnerText;
				}
			}
			
			// IsDefined with a string matches enum member names exactly, so an unknown code leaves
			// myCountry unchanged.
			if(countryCode != null && Enum.IsDefined(typeof(CountryCode), countryCode))
			{
				myCountry = (CountryCode)Enum.Parse(typeof(CountryCode), countryCode);
			}
		}
		
		/// <summary>
		/// If DoWork threw, the exception stays in e.Error, the fields keep their previous values
		/// and a null address shows the failure text.
		/// </summary>
		void getGeoLocation_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (!String.IsNullOrEmpty(myAddress))
			{
				this.lblMyAddress.Text = myAddress;
			}
			else
			{
				this.lblMyAddress.Text = "Failed to retrieve current address!";
			}
			
			this.lblCountryCode.Text = countryCode;
		}
		
		void ucWebInfo_Disposed(object sender, EventArgs e)
		{
			webContentWorker.Dispose();
		}
		
		private void pnlBackground_Paint(object sender, PaintEventArgs e)
		{
			// Background drawing and the panel caption are handled by the controller.
			appController.PaintPanel((Panel)sender, e, "On-line data");
		}
		
		/// <summary>
		/// Draws a tab-style border whose top edge leaves a gap under the active tab button, so
		/// that button appears joined to the panel.
		/// </summary>
		private void pnlTab_Paint(object sender, PaintEventArgs e)
		{
			Brush aBrush = new SolidBrush(Color.FromName("PapayaWhip"));
			Pen aPen = new Pen(aBrush, 2);
			float begin, end;
			
			// Any value other than 2, including 0 before load, puts the gap under tab 1.
			switch(activeTabPage)
			{
				case 2:
					begin = (float)this.btnTab2.Left - this.pnlTab.Left;
					end = (float)begin + this.btnTab2.Width;
					break;
				default:
					// Both Lefts are relative to pnlBackground, so the difference is in pnlTab
					// coordinates: btnTab1 at 26 and pnlTab at 14 give a gap from 12 to 79.
					begin = (float)this.btnTab1.Left - this.pnlTab.Left;
					end = (float)begin + this.btnTab1.Width;
					break;
			}

			e.Graphics.DrawLine(aPen, 0, 0, begin, 0);
			e.Graphics.DrawLine(aPen, end, 0, this.pnlTab.Width, 0);
			e.Graphics.DrawLine(aPen, 0, 0, 0, this.pnlTab.Height);
			// The right and bottom edges are black and drawn one pixel inside, so they fall within
			// the panel.
			aPen.Color = Color.Black;
			e.Graphics.DrawLine(aPen, this.pnlTab.Width-1, 0, this.pnlTab.Width-1, this.pnlTab.Height);
			e.Graphics.DrawLine(aPen, 0, this.pnlTab.Height-1, this.pnlTab.Width, this.pnlTab.Height-1);
		}
		
		void btnTab1_Click(object sender, EventArgs e)
		{
			ActiveTabPage = 1;
		}
		
		void btnTab2_Click(object sender, EventArgs e)
		{
			ActiveTabPage = 2;
		}
		
		void btnRadar_Click(object sender, EventArgs e)
		{
			if (!hasWebBrowser)
			{
				string srcID;
				DateTime date;
				
				switch(myCountry)
				{
					case CountryCode.NL:
						// Step back 30 minutes, then round down to a half hour: UTC 14:47 becomes
						// 14:17, then 14:00, which is used twice in the file name.
						date = DateTime.UtcNow.AddMinutes( -30);
						date = date.AddMinutes( -(date.Minute % 30));
						srcID = string.Format("https://image-cdn.buienradar.nl/br-processing/image-api/RadarMapRainNL/Animation/{0:yyyyMMddHHmm}__500x500_True_False_True_3_3_1_0_run{0:yyyyMMddHHmm}.gif", date);
						break;
					case CountryCode.BE:
						srcID = "https://api.buienradar.nl/image/1.0/radarmapbe?width=550";
						break;
					case CountryCode.DE:
						srcID = "http://www.niederschlagsradar.de/image.ashx?type=loop1stunde";
						break;
					case CountryCode.HU:
						// Same rounding after stepping back 15 minutes: 14:47 becomes 14:32, then
						// 14:30.
						date = DateTime.UtcNow.AddMinutes( -15);
						date = date.AddMinutes( -(date.Minute % 30));
						srcID = string.Format("http://www.met.hu/img/RccW/RccW{0:yyyyMMdd_HHmm}.jpg", date);
						break;
					default:
						// Local time is appended with unpadded month and day (yyyyMdHHmm).
						srcID = "http://www.meteox.com/images.aspx?jaar=-3&voor=&soort=loop1uur&c=&be=&tijdid=";
						srcID += DateTime.Now.ToString("yyyyMdHHmm");
						break;
				}
				
				ShowWebContent(srcID);
			}
			else
			{
				double lat = appController.OrGPS.Main.geoPos.lat*180/Math.PI;
				double lon = appController.OrGPS.Main.geoPos.lon*180/Math.PI;
				string uri = string.Format(CultureInfo.InvariantCulture, "https://www.rainviewer.com/map.html?loc={0:F1},{1:F1},7&rmt=3&oAP=1&lm=0", lat, lon);
				
				ShowWebContent2(uri);
			}
		}
		
		void btnMorning_Click(object sender, EventArgs e)
		{
			// The suffixes o, m and a are added to today's local date; GetWeatherReportUri puts
			// this tag between the country path and the size suffix.
			ShowWebContent(GetWeatherReportUri(DateTime.Now.ToString("yyyy_MM_dd_o")));
		}
		
		void btnNoon_Click(object sender, EventArgs e)
		{
			ShowWebContent(GetWeatherReportUri(DateTime.Now.ToString("yyyy_MM_dd_m")));
		}
		
		void btnEvening_Click(object sender, EventArgs e)
		{
			ShowWebContent(GetWeatherReportUri(DateTime.Now.ToString("yyyy_MM_dd_a")));
		}
		
		void btnTomorrow_Click(object sender, EventArgs e)
		{
			// The day-ahead tags use the date alone, with no time suffix.
			DateTime date = DateTime.Now;
			date = date.AddDays(1);
			ShowWebContent(GetWeatherReportUri(date.ToString("yyyy_MM_dd")));
		}
		
		void btnDayAfterTomorrow_Click(object sender, EventArgs e)
		{
			DateTime date = DateTime.Now;
			date = date.AddDays(2);
			ShowWebContent(GetWeatherReportUri(date.ToString("yyyy_MM_dd")));
		}
		
		void btnMapRefresh_Click(object sender, EventArgs e)
		{
			RefreshStaticMap();
		}
		
		void btnMapZoomOut_Click(object sender, EventArgs e)
		{
			// Decrement, then clamp: at 8 a click gives 7, which resets to 8, and the map is still
			// requested again.
			if (--mapZoom < 8) mapZoom = 8;
			RefreshStaticMap();
		}
		
		void btnMapZoomIn_Click(object sender, EventArgs e)
		{
			if (++mapZoom > 18) mapZoom = 18;
			RefreshStaticMap();
		}
		
		void btnMapType_Click(object sender, EventArgs e)
		{
			// The map is requested again at the current position with the other type.
			mapHybridType = !mapHybridType;
			RefreshStaticMap();
		}
        
        #endregion
		
		#region - BackgroundWorker
		/// <summary>
		/// Runs on the worker thread. A failure in download or decoding gives the warning bitmap
		/// and logs the URI, so the completed handler always has an image to show.
		/// </summary>
		void webContentWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			string uri = (string)e.Argument;
			imageFromWeb = Controller.GetResourceBitmap("0064.png");
		    try
		    {
				// This setting is process-wide, so it also affects every later connection the
				// process makes.
				System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                imageFromWeb = (Bitmap)Image.FromStream(new WebClient().OpenRead(uri));
		    }
		    catch (Exception)
		    {
				imageFromWeb = Controller.GetResourceBitmap("warning48.png");
				appController.OrDebug.Write("Failed to load: " + uri);
		    }
		}
		
		void webContentWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Runs on the UI thread, so the picture box can be updated here.
			ShowWebImage(imageFromWeb);
		}
		#endregion
		
		#region - Timer-handlers
		void refreshTimer_Tick(object sender, EventArgs e)
		{
			// Runs only while tab 2 is active, because tab 1 disables the timer.
			Geodetic crsPos = new Geodetic();
			crsPos.FromRadians(appController.OrGPS.Main.geoPos.lat,
		                       appController.OrGPS.Main.geoPos.lon,
		                       appController.OrGPS.Main.geoPos.alt);
			if( !crsPos.IsValid) return;

			// The first valid fix is only recorded and does not trigger a refresh.
			if( !prevVehPos.IsValid)
			{
				prevVehPos = crsPos;
			}
			else
			{
				double distance = CrsDefs.Distance2D(prevVehPos, crsPos);
				// The stored position changes only when a refresh happens, so small movements add
				// up until the distance from the last refresh reaches 10.0.
				if( distance < 10.0) return;
				
				RefreshStaticMap();
				prevVehPos = crsPos;
			}
		}
		
		#endregion
		
        #region - Private Helpers
		
		void SetSize()
		{
			this.Height = appController.ScreenArea.Height - 56;
			this.Width = appController.ClientArea.Width;
		}
		
		void SetColors()
		{
			// In night view, images are shown on black instead of white.
			this.pctWebContent.BackColor = ( appController.OrSettings.ActiveUser.Nightview?Color.Black:Color.White);
			this.pnlTab.BackColor = Color.FromName("Moccasin");
		}
		
        void SetLabelCulture()
        {
        	label1.Text = Controller.GetResourceString("lblRain");
        }
		
		void SetButtonImages()
		{
			btnTab1.Image = Controller.GetResourceBitmap("0027.png");
			btnTab2.Image = Controller.GetResourceBitmap("0043.png");
			btnRadar.Image = Controller.GetResourceBitmap("0027.png");
			
			btnMapRefresh.Image = Controller.GetResourceBitmap("Sync.png");
			btnMapZoomIn.Image = Controller.GetResourceBitmap("pViewmag+.png");
			btnMapZoomOut.Image = Controller.GetResourceBitmap("pViewmag-.png");
			btnMapType.Image = Controller.GetResourceBitmap("pLayers.png");
		}
		
		void SetCombos()
		{
		}
		
		void InitTabPage1()
		{
			DateTime date = DateTime.Now;
			btnMorning.Text = string.Format("{0:dd-MM} 09:00", date);
			btnNoon.Text = string.Format("{0:dd-MM} 15:00", date);
			btnEvening.Text = string.Format("{0:dd-MM} 21:00", date);
			date = date.AddDays(1);
			btnTomorrow.Text = date.ToString("dd-MM");
			date = date.AddDays(1);
			btnDayAfterTomorrow.Text = date.ToString("dd-MM");
			
			// Leaving the map tab stops the position timer.
			refreshTimer.Enabled = false;
		}
		
		void InitTabPage2()
		{
			// While the map tab is active, the position is checked every 5 seconds.
			refreshTimer.Interval = 5000;
			refreshTimer.Enabled = true;
		}

		/// <summary>
		/// Requests a Google static map centred on the current position with a blue marker; without
		/// a GPS fix it shows a message instead.
		/// </summary>
		void RefreshStaticMap()
		{
			Geodetic crsPos = new Geodetic();
			crsPos.FromRadians(appController.OrGPS.Main.geoPos.lat,
		                       appController.OrGPS.Main.geoPos.lon,
		                       appController.OrGPS.Main.geoPos.alt);
			
			if (crsPos.IsValid)
			{
				double[] v = crsPos.ToDegrees();
				string centerLatLon = string.Format(CultureInfo.InvariantCulture,
				                                    "{0:F6},{1:F6}", v[0], v[1]);
				
				GoogleStaticMap myMap = new GoogleStaticMap();
				myMap.Center = centerLatLon;
				myMap.Zoom = mapZoom.ToString();
				// The map is requested at the picture box's current pixel size, so it depends on
				// the layout done in ActiveTabPage.
				myMap.Size = string.Format("{0}x{1}", pctWebContent.Width, pctWebContent.Height);
				myMap.Format = "gif";
				myMap.Sensor = "true";
				myMap.Mobile = "true";
				// %7C is the URL-encoded "|" that separates the marker style from its location.
				myMap.Markers = "color:blue%7C" + centerLatLon;
				myMap.MapType = ( mapHybridType ? "hybrid" : "roadmap");
				if( appController.OrFields.HasField && appController.OrFields.ActiveField.HasContour)
				{
					// The boundary's last point is dropped before simplification; after the loop
					// below, the first vertex is appended again to close the ring.
					Geodetic[] myPoints = appController.OrFields.ActiveField.Boundary.ToArray();

					// Remove the Control point
					Geodetic[] points = new Geodetic[myPoints.Length - 1];
					for(int i = 0; i < points.Length; ++i)
					{
						points[i] = myPoints[i];
					}					
					// Cleanup the points
					points = CrsDefs.DouglasPeuckerReduction(points, 1.0e-6);
					
					// Add path
					myMap.Path = "";
					// Each vertex is written in degrees with six decimals followed by "|"; the
					// closing entry after the loop has no trailing separator.
					for(int i = 0; i < points.Length; ++i)
					{
						v = points[i].ToDegrees();
						myMap.Path += string.Format(CultureInfo.InvariantCulture, "{0:F6},{1:F6}|",
						                            v[0], v[1]);
					}

					// Close the ring
					v = points[0].ToDegrees();
					myMap.Path += string.Format(CultureInfo.InvariantCulture, "{0:F6},{1:F6}",
					                            v[0], v[1]);
				}

				string uri = myMap.ToUri().ToString();

				ShowWebContent(uri);
			}
			else
			{
				appController.ShowMessageBox("msgGpsPositionUnknown", null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}
		
		/// <summary>
		/// Hides the picture box and navigates the browser; the browser is disabled so it does not
		/// take input.
		/// </summary>
		void ShowWebContent2(string uri)
		{
			pctWebContent.Visible = false;
			myWebBrowser.Visible = true;

			appController.OrDebug.Write("Show content: " + uri);
			myWebBrowser.Navigate(uri);
			myWebBrowser.Enabled = false;
		}
		
		/// <summary>
		/// An empty URI shows the default image. Otherwise a wait image is shown; if the worker is
		/// busy, cancellation is requested and this URI is dropped, so the user has to repeat the
		/// action.
		/// </summary>
		void ShowWebContent(string uri)
		{
			pctWebContent.Visible = true;
			if( hasWebBrowser) myWebBrowser.Visible = false;
			
			if (String.IsNullOrEmpty(uri))
			{
				ShowWebImage(Controller.GetResourceBitmap("0064.png"));
			}
			else
			{
				ShowWebImage(Controller.GetResourceBitmap("wait.gif"));
				
				if( webContentWorker.IsBusy)
				{
					if(!webContentWorker.CancellationPending)webContentWorker.CancelAsync();
				}
				else
				{
					appController.OrDebug.Write("Show content: " + uri);
					webContentWorker.RunWorkerAsync(uri);
				}
			}
		}
		
		void ShowWebImage(Image bitmap)
		{
			// Images taller than the box are scaled to fit with their aspect ratio kept; others
			// are centred at their own size. For example, a 500-pixel-high radar image in a
			// 300-pixel box uses Zoom.
			this.pctWebContent.SizeMode = ( bitmap.Height > this.pctWebContent.Height ? PictureBoxSizeMode.Zoom : PictureBoxSizeMode.CenterImage);
			this.pctWebContent.Image = bitmap;
		}
		
		/// <summary>
		/// Builds base + country path + time tag + "/weather_map/metric/" + picture box height;
		/// unlisted countries, including the default myCountry, get the Nederland path.
		/// </summary>
		string GetWeatherReportUri(string timeTag)
		{
			var link = "http://webservice-nl-nl.weeronline.nl/digits_map";
			switch(myCountry)
			{
				case CountryCode.BE :
					link += "/Belgie/131/";
					break;
				case CountryCode.DE :
					link += "/Duitsland/134/";
					break;
				case CountryCode.DK :
					link += "/Denemarken/132/";
					break;
				case CountryCode.GB :
					link += "/Groot-Brittannie/165/";
					break;
				case CountryCode.PL :
					link += "/Polen/129/";
					break;
				case CountryCode.FR :
					link += "/Frankrijk/168/";
					break;
				case CountryCode.AT :
					link += "/Oostenrijk/142/";
					break;
				case CountryCode.HU :
					link += "/Hongarije/175/";
					break;
				case CountryCode.TR :
					link += "/Turkije/105/";
					break;
				case CountryCode.CZ :
					link += "/Tsjechie/137/";
					break;
				case CountryCode.SK :
					link += "/Slowakije/148/";
					break;
				case CountryCode.SI :
					link += "/Slovenië/150/";
					break;
				case CountryCode.RU :
					link += "/Rusland/152/";
					break;
				case CountryCode.JP :
					link += "/Japan/84/";
					break;
				case CountryCode.RO :
					link += "/Roemenie/139/";
					break;
				case CountryCode.RS :
					link += "/Servië/153/";
					break;
				case CountryCode.LT :
					link += "/Litouwen/163/";
					break;
				case CountryCode.LV :
					link += "/Letland/158/";
					break;
				case CountryCode.PT :
					link += "/Portugal/126/";
					break;
				case CountryCode.CH :
					link += "/Zwitserland/127/";
					break;
					
				default :
					link += "/Nederland/135/";
					break;
			}

			link += timeTag;
			link += string.Format("/weather_map/metric/{0}", pctWebContent.Height);

			return link;
		}
		#endregion
		
		#region - Public Interface
		
		/// <summary>
		/// Setting the current value does nothing, so clicking the active tab again neither
		/// reinitialises nor relayouts.
		/// </summary>
		int ActiveTabPage
		{
			get { return activeTabPage; }
			set
			{
				if (value == activeTabPage) return;
				activeTabPage = value;
				
				appController.OrDebug.Write(string.Format("UI - web tab {0}", activeTabPage));
				
				btnTab1.BackColor = (ActiveTabPage == 1 ? Color.FromName("Moccasin"): Color.FromName("DimGray"));
				btnTab2.BackColor = (ActiveTabPage == 2 ? Color.FromName("Moccasin"): Color.FromName("DimGray"));
				btnTab1.ForeColor = (ActiveTabPage == 1 ? Color.Black: Color.White);
				btnTab2.ForeColor = (ActiveTabPage == 2 ? Color.Black: Color.White);

				// Values other than 1 and 2 only recolour both buttons as inactive and lay out
				// using pnlTab's existing height.
				if (activeTabPage == 1)
				{
					this.InitTabPage1();
					pnlTab1.Top = 0;
					pnlTab1.Left = 0;
					pnlTab.Height = pnlTab1.Height;
					pnlTab1.Visible = true;
					pnlTab2.Visible = false;
				}
				if (activeTabPage == 2)
				{
					this.InitTabPage2();
					pnlTab2.Top = 0;
					pnlTab2.Left = 0;
					pnlTab.Height = pnlTab2.Height;
					pnlTab1.Visible = false;
					pnlTab2.Visible = true;
				}
				
				// Tab 1's panel is 129 high, giving a background of 205; at the designer height of
				// 533 the picture box gets the remaining 328.
				pnlBackground.Height = pnlTab.Height + 76;
				
				pctWebContent.Height = this.Height-pnlBackground.Height;
				pctWebContent.Width = this.Width;
				pctWebContent.Top = 0;
				pctWebContent.Left = 0;
				
				if( hasWebBrowser)
				{
					myWebBrowser.Size = pctWebContent.Size;
					myWebBrowser.Location = pctWebContent.Location;
				}
				
				// The button area sits directly below the picture box, filling the control to its
				// bottom.
				pnlBackground.Top = pctWebContent.Height;
				pnlBackground.Invalidate();
			}
		}
        
        #endregion
	}
}
