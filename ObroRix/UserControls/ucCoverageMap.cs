/*
 * Loads the active field's coverage samples into a CoverageMap, renders that map into a cached
 * bitmap and paints a rotated vehicle arrow over it at the current position. Load builds the map,
 * adds the field's reference lines, loads Height data and starts the refresh timer. When the map
 * raises CoverageMapUpdate, the bitmap is redrawn and the picture box invalidated. The timer
 * repaints on every tick and reloads samples for the selected type after enough ticks without an
 * update. The marker-size and zoom buttons change the map directly, and marker size is written
 * back to the active user's settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

using Mivatix.Common;
using Mivatix.Veh;
using Mivatix.Scu;
using Mivatix.Reg;
using Mivatix.Nav;
using Mivatix.Eldavo;
using Mivatix.Lfi;
using Mivatix.Kml;
using Mivatix.Ice;
using Mivatix.Gps;
using Mivatix.Cov;
using Mivatix.Crs;

namespace ObroRix.UserControls
{
	/// <summary>
	/// Shows the recorded coverage of the active field.
	/// </summary>
	public class ucCoverageMap : System.Windows.Forms.UserControl
	{

		#region Private Members
		/// <summary>
		/// Set only at the end of Load; until then SelectedIndexChanged is ignored, because it
		/// fires from initCombos in the constructor before coverageMap exists.
		/// </summary>
		private bool		 initialised = false;
		/// <summary>
		/// Starts at 0 so that setting ActiveTabPage to 1 in Load passes the equality check and
		/// applies the layout.
		/// </summary>
		private int			 activeTabPage = 0;
		/// <summary>
		/// Timer ticks since the last reload or CoverageMapUpdate; tmrRefresh_Tick uses it to
		/// throttle reloads.
		/// </summary>
		private int			cntPaintEvents;
		
		private Bitmap bmpVehArrow;

		/// <summary>
		/// Cached rendering of coverageMap, replaced by generateCoverageBitmap and drawn first in
		/// every paint of pctMapContent.
		/// </summary>
		private Bitmap bmpCoverageMap;
		private CoverageMap coverageMap;
		#region Private Members
		private System.ComponentModel.IContainer components = null;
		private readonly Controller appController;
		private System.Windows.Forms.PictureBox pctMapContent;
		private System.Windows.Forms.Panel pnlBackground;
		internal System.Windows.Forms.ComboBox cbbCoverageType;
		internal System.Windows.Forms.Button btnMarkerSizePlus;
		internal System.Windows.Forms.Label lblSize;
		internal System.Windows.Forms.Button btnMarkerSizeMinus;
		internal System.Windows.Forms.Label lblMarkerSize;
		private System.Windows.Forms.Timer tmrRefresh;
		internal System.Windows.Forms.Label lblZoom;
		internal System.Windows.Forms.Label label1;
		internal System.Windows.Forms.Button btnZoomMinus;
		internal System.Windows.Forms.Button btnZoomPlus;
		#endregion
		#endregion
		public ucCoverageMap(Controller controller)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			this.appController = controller;
			// Setting SelectedIndex here raises SelectedIndexChanged, which returns early because
			// initialised is still false.
			this.initCombos();
		}
		private void ucCoverageMap_Load(object sender, EventArgs e)
		{
			this.setSize();
			this.setColors();
			this.setLabelCulture();
			this.setButtonImages();

			// Created in Load rather than the constructor, so handlers that can run earlier, such
			// as the resize handler, must check for null.
			coverageMap = new CoverageMap();
			coverageMap.BackColor = appController.OrSettings.ActiveUser.Nightview ? Color.Black : Color.White;
			coverageMap.CoverageMapUpdate += new EventHandler(onCoverageMapUpdate);
			// Restores the marker size stored by the plus and minus buttons.
			coverageMap.MarkerSize = appController.OrSettings.ActiveUser.Coverage.MarkerSize;
			lblMarkerSize.Text = coverageMap.MarkerSize.ToString(CultureInfo.InvariantCulture);
			lblZoom.Text = string.Format("{0}%",coverageMap.Zoom);

			bmpVehArrow = Controller.GetResourceBitmap("0407.png");
			
			this.ActiveTabPage = 1;
			this.showFieldBoundary();
			this.showCoverageMapContent(CoverageType.Height);
			// Replaces the designer's 1000 ms interval.
			tmrRefresh.Interval = 500;
			tmrRefresh.Enabled = true;
			initialised = true;
		}

		private void pnlBackground_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			appController.PaintPanel(pnlBackground, e, "lblCoverageMap");
		}

		private void pctMapContent_Paint(object sender, PaintEventArgs e)
		{
			e.Graphics.DrawImage(bmpCoverageMap,0,0);
			// Position comes from the rear implement when one exists, but heading comes from the
			// tractor when one exists, so the two can come from different vehicles.
			Cartesian drp = appController.OrVehicles.HasRearImplement ? appController.OrVehicles.myRearImplement.DRP : appController.OrVehicles.myTractor.DRP;
			float yaw = appController.OrVehicles.HasTractor ? appController.OrVehicles.myTractor.Yaw : appController.OrVehicles.myRearImplement.Yaw;
			// Radians to degrees for RotateTransform; for example, a yaw of π/2 becomes 90.
			yaw = (float)(yaw * (180.0 / Math.PI));

			// Local tangent-plane point to geodetic, then to a pixel on the map.
			Geodetic geo = appController.OrCrs.InverseTangentPlane(drp);
			System.Drawing.PointF pt = coverageMap.GetMapCoordinate(geo);
			e.Graphics.TranslateTransform(pt.X, pt.Y);
			// The offset of 16 px in each direction centres an image 32 px square on the vehicle
			// position.
			e.Graphics.DrawImage(rotateImage(bmpVehArrow, yaw ), new Point(-16,-16));
		}

		private void pctMapContent_Resize(object sender, EventArgs e)
		{
			if (coverageMap == null) return;
			// Keeps the map's drawing area equal to the picture box so its pixel coordinates
			// match.
			coverageMap.Size = pctMapContent.ClientRectangle.Size;
			this.pctMapContent.Invalidate();
		}

		private void cbbCoverageType_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!initialised) return;
            // The cast relies on the order of the combo items matching CoverageType's numeric
            // values.
            this.showCoverageMapContent((CoverageType)this.cbbCoverageType.SelectedIndex);
		}

		private void btnMarkerSizeMinus_Click(object sender, EventArgs e)
		{
			coverageMap.MarkerSize--;
			// Stored in the user settings so Load restores it next time.
			appController.OrSettings.ActiveUser.Coverage.MarkerSize = coverageMap.MarkerSize;
			lblMarkerSize.Text = coverageMap.MarkerSize.ToString(CultureInfo.InvariantCulture);
		}

		private void btnMarkerSizePlus_Click(object sender, EventArgs e)
		{
			coverageMap.MarkerSize++;
			appController.OrSettings.ActiveUser.Coverage.MarkerSize = coverageMap.MarkerSize;
			lblMarkerSize.Text = coverageMap.MarkerSize.ToString(CultureInfo.InvariantCulture);
		}

		private void btnZoomMinus_Click(object sender, EventArgs e)
		{
			// Zoom moves in steps of 5 percentage points.
			coverageMap.Zoom-=5;
			lblZoom.Text = string.Format("{0}%",coverageMap.Zoom);
		}

		private void btnZoomPlus_Click(object sender, EventArgs e)
		{
			coverageMap.Zoom+=5;
			lblZoom.Text = string.Format("{0}%",coverageMap.Zoom);
		}

		private void tmrRefresh_Tick(object sender, EventArgs e)
		{
			// Starting from 0, ticks with counts 0 to 10 only repaint; the twelfth tick sees 11,
			// reloads and restarts the count at 1, so later reloads come every 11 ticks, about 5.5
			// s at 500 ms.
			if (cntPaintEvents > 10)
			{
				this.showCoverageMapContent((CoverageType)this.cbbCoverageType.SelectedIndex);
				cntPaintEvents = 0;
			}
			cntPaintEvents++;
			pctMapContent.Invalidate();
		}


		private void onCoverageMapUpdate(object sender, EventArgs e)
		{
			// Restarting the count delays the next timer reload, because fresh data has just been
			// drawn.
			cntPaintEvents = 0;
			generateCoverageBitmap();
			pctMapContent.Invalidate();
		}

		private static Bitmap rotateImage(Image img, float angle)
		{
			// The output keeps the source size, so the rotated corners that fall outside it are
			// clipped; rotation is about the image centre.
			Bitmap rot = new Bitmap(img.Width, img.Height);
			using (Graphics rotg = Graphics.FromImage(rot))
			{
				rotg.TranslateTransform(img.Width / 2f, img.Height / 2f);
				rotg.RotateTransform(angle);
				rotg.TranslateTransform(-img.Width / 2f, -img.Height / 2f);
				rotg.DrawImage(img, new Point(0, 0));
			}
			return rot;
		}
		#region Private Method
		/// <summary>
		/// Initializes Combo Box
		/// </summary>
		private void initCombos()
		{
			//fill coverage type list box
			this.cbbCoverageType.BeginUpdate();
			// This order defines the index that is cast to CoverageType elsewhere.
			this.cbbCoverageType.Items.Add(Controller.GetResourceString("lblHeight"));
			this.cbbCoverageType.Items.Add(Controller.GetResourceString("lblSpeed"));
			this.cbbCoverageType.Items.Add("Diff. Age");
			this.cbbCoverageType.Items.Add("Autosteer");
			this.cbbCoverageType.Items.Add("Operation Mode");
			this.cbbCoverageType.Items.Add("GPS Mode");
			this.cbbCoverageType.Items.Add(Controller.GetResourceString("lblTemperature"));
			this.cbbCoverageType.Items.Add(Controller.GetResourceString("lblHumidity"));
			this.cbbCoverageType.EndUpdate();
			this.cbbCoverageType.SelectedIndex = 0;
		}

		/// <summary>
		/// Sets the size of Child Constols
		/// </summary>
		private void setSize()
		{
			//set size of background area
			this.Width = appController.ClientArea.Width;
			this.Height = appController.ClientArea.Height;
		}

		/// <summary>
		/// Sets the Color
		/// </summary>
		private void setColors()
		{
			this.appController.SetColors(this.Controls);
		}

		/// <summary>
		/// Sets the label texts
		/// </summary>
		private void setLabelCulture()
		{
			this.lblSize.Text = Controller.GetResourceString("lblSize") + ":";
		}

		/// <summary>
		/// Sets Button Images
		/// </summary>
		private void setButtonImages()
		{
		}

		
		
		/// <summary>
		/// Adds the reference lines of the active field to the coverage map
		/// </summary>
		private void showFieldBoundary()
		{
			//get the reference lines of my field
			for (int i = 0; i < appController.OrFields.ActiveField.ReferenceLines.Count; i++)
			{
				// Each reference line of the active field is added as a polyline of its
				// coordinates.
				this.coverageMap.AddReferenceLine (appController.OrFields.ActiveField.ReferenceLines[i].Coordinates);
			}//end for
		}

		/// <summary>
		/// Loads the coverage samples of the field into the coverage map
		/// for the given coverage type
		/// </summary>
		private void showCoverageMapContent(CoverageType type)
		{
			// All samples are reloaded and converted on each call; no incremental update is made.
			CovSample[] values = appController.OrFields.GetCoverage();
			CoverageMap.ValuePoint[] cov = new CoverageMap.ValuePoint[values.Length];
			for (int i = 0; i < values.Length; i++)
			{
				Geodetic geo = appController.OrCrs.InverseTangentPlane(values[i].XYZ);
				double[] ddd = geo.ToDegrees();
				// Element 1 of the degree array becomes X and element 0 becomes Y.
				cov[i].X = (float)ddd[1];
				cov[i].Y = (float)ddd[0];

				// Only one member of each ValuePoint is filled, chosen by type; the others keep
				// their defaults.
				switch (type)
				{
					case CoverageType.Speed:
						string c;
						// Speed is converted to mph or km/h depending on IsImperial; the unit
						// string returned through c is not used.
						cov[i].Value = appController.IsImperial ? UnitConverter.Convert(values[i].Speed, SpeedUnit.mph, out c, 2) : UnitConverter.Convert(values[i].Speed, SpeedUnit.kmh, out c, 2);
						break;
					case CoverageType.DiffAge:
						cov[i].Value = values[i].DiffAge;
						break;
					case CoverageType.Temperature:
						cov[i].Value = values[i].Temperature;
						break;
					case CoverageType.Humidity:
						cov[i].Value = values[i].Humidity;
						break;
					case CoverageType.Guidance:
						cov[i].Flag = values[i].SteeringMode;
						break;
					case CoverageType.Guidance2:
						cov[i].Flag = values[i].OperationMode;
						break;
					case CoverageType.GPSMode:
						cov[i].EnumValue = (int)values[i].GpsMode;
						break;
					case CoverageType.Height:
					default:
						// Height uses the Z of the local Cartesian sample; any unlisted type falls
						// back to this.
						cov[i].Value = (float)values[i].XYZ.Z;
						break;
				}
			}
			coverageMap.UpdateCoverageData(cov, type);
		}

		/// <summary>
		/// Draws thecoverage map
		/// </summary>
		private void generateCoverageBitmap()
		{
			// The new bitmap is assigned before the old one is disposed, so the field never refers
			// to a disposed bitmap during the swap.
			Bitmap oldBitmap = bmpCoverageMap;
			bmpCoverageMap = new Bitmap(pctMapContent.Width, pctMapContent.Height);
			if (oldBitmap != null) oldBitmap.Dispose();
			using (Graphics g = Graphics.FromImage(bmpCoverageMap))
			{
				coverageMap.Draw(g);
			}
		}

		#endregion
		#region Private Properties
		/// <summary>
		/// Property to arrange the map and the control panel
		/// </summary>
		private int ActiveTabPage
		{
			set
			{
                if (this.activeTabPage == value) return;
				this.activeTabPage = value;
				// The control panel is fixed at 125 px at the bottom and the map fills the rest;
				// with a Height of 600, the map is 475 high and the panel top is 475.
				this.pnlBackground.Height=125;
				this.pctMapContent.Height = this.Height-pnlBackground.Height;
                this.pctMapContent.Top = 0;
				this.pnlBackground.Top = this.pctMapContent.Height;
                this.pnlBackground.Invalidate();
			}
		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only components, which holds tmrRefresh, is disposed here.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.pctMapContent = new System.Windows.Forms.PictureBox();
			this.pnlBackground = new System.Windows.Forms.Panel();
			this.lblZoom = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.btnZoomMinus = new System.Windows.Forms.Button();
			this.btnZoomPlus = new System.Windows.Forms.Button();
			this.btnMarkerSizePlus = new System.Windows.Forms.Button();
			this.lblSize = new System.Windows.Forms.Label();
			this.cbbCoverageType = new System.Windows.Forms.ComboBox();
			this.btnMarkerSizeMinus = new System.Windows.Forms.Button();
			this.lblMarkerSize = new System.Windows.Forms.Label();
			this.tmrRefresh = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.pctMapContent)).BeginInit();
			this.pnlBackground.SuspendLayout();
			this.SuspendLayout();
			// 
			// pctMapContent
			// 
			this.pctMapContent.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.pctMapContent.BackColor = System.Drawing.Color.White;
			this.pctMapContent.Location = new System.Drawing.Point(0, 0);
			this.pctMapContent.Name = "pctMapContent";
			this.pctMapContent.Size = new System.Drawing.Size(600, 50);
			this.pctMapContent.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pctMapContent.TabIndex = 2;
			this.pctMapContent.TabStop = false;
			this.pctMapContent.Resize += new System.EventHandler(this.pctMapContent_Resize);
			this.pctMapContent.Paint += new System.Windows.Forms.PaintEventHandler(this.pctMapContent_Paint);
			// 
			// pnlBackground
			// 
			this.pnlBackground.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.pnlBackground.Controls.Add(this.lblZoom);
			this.pnlBackground.Controls.Add(this.label1);
			this.pnlBackground.Controls.Add(this.btnZoomMinus);
			this.pnlBackground.Controls.Add(this.btnZoomPlus);
			this.pnlBackground.Controls.Add(this.btnMarkerSizePlus);
			this.pnlBackground.Controls.Add(this.lblSize);
			this.pnlBackground.Controls.Add(this.cbbCoverageType);
			this.pnlBackground.Controls.Add(this.btnMarkerSizeMinus);
			this.pnlBackground.Controls.Add(this.lblMarkerSize);
			this.pnlBackground.Location = new System.Drawing.Point(0, 56);
			this.pnlBackground.Name = "pnlBackground";
			this.pnlBackground.Size = new System.Drawing.Size(600, 125);
			this.pnlBackground.TabIndex = 0;
			this.pnlBackground.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlBackground_Paint);
			// 
			// lblZoom
			// 
			this.lblZoom.BackColor = System.Drawing.Color.Transparent;
			this.lblZoom.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblZoom.ForeColor = System.Drawing.Color.Black;
			this.lblZoom.Location = new System.Drawing.Point(454, 73);
			this.lblZoom.Name = "lblZoom";
			this.lblZoom.Size = new System.Drawing.Size(56, 32);
			this.lblZoom.TabIndex = 76;
			this.lblZoom.Text = "0";
			this.lblZoom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label1
			// 
			this.label1.AutoEllipsis = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.Black;
			this.label1.Location = new System.Drawing.Point(291, 74);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(105, 32);
			this.label1.TabIndex = 75;
			this.label1.Text = "Zoom:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnZoomMinus
			// 
			this.btnZoomMinus.BackColor = System.Drawing.Color.Maroon;
			this.btnZoomMinus.Font = new System.Drawing.Font("Arial Black", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnZoomMinus.ForeColor = System.Drawing.Color.White;
			this.btnZoomMinus.Location = new System.Drawing.Point(399, 74);
			this.btnZoomMinus.Name = "btnZoomMinus";
			this.btnZoomMinus.Size = new System.Drawing.Size(48, 32);
			this.btnZoomMinus.TabIndex = 74;
			this.btnZoomMinus.Text = "-";
			this.btnZoomMinus.UseVisualStyleBackColor = false;
			this.btnZoomMinus.Click += new System.EventHandler(this.btnZoomMinus_Click);
			// 
			// btnZoomPlus
			// 
			this.btnZoomPlus.BackColor = System.Drawing.Color.Maroon;
			this.btnZoomPlus.Font = new System.Drawing.Font("Arial Black", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnZoomPlus.ForeColor = System.Drawing.Color.White;
			this.btnZoomPlus.Location = new System.Drawing.Point(519, 74);
			this.btnZoomPlus.Name = "btnZoomPlus";
			this.btnZoomPlus.Size = new System.Drawing.Size(48, 32);
			this.btnZoomPlus.TabIndex = 73;
			this.btnZoomPlus.Text = "+";
			this.btnZoomPlus.UseVisualStyleBackColor = false;
			this.btnZoomPlus.Click += new System.EventHandler(this.btnZoomPlus_Click);
			// 
			// btnMarkerSizePlus
			// 
			this.btnMarkerSizePlus.BackColor = System.Drawing.Color.Maroon;
			this.btnMarkerSizePlus.Font = new System.Drawing.Font("Arial Black", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnMarkerSizePlus.ForeColor = System.Drawing.Color.White;
			this.btnMarkerSizePlus.Location = new System.Drawing.Point(519, 33);
			this.btnMarkerSizePlus.Name = "btnMarkerSizePlus";
			this.btnMarkerSizePlus.Size = new System.Drawing.Size(48, 32);
			this.btnMarkerSizePlus.TabIndex = 64;
			this.btnMarkerSizePlus.Text = "+";
			this.btnMarkerSizePlus.UseVisualStyleBackColor = false;
			this.btnMarkerSizePlus.Click += new System.EventHandler(this.btnMarkerSizePlus_Click);
			// 
			// lblSize
			// 
			this.lblSize.AutoEllipsis = true;
			this.lblSize.BackColor = System.Drawing.Color.Transparent;
			this.lblSize.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblSize.ForeColor = System.Drawing.Color.Black;
			this.lblSize.Location = new System.Drawing.Point(291, 33);
			this.lblSize.Name = "lblSize";
			this.lblSize.Size = new System.Drawing.Size(105, 32);
			this.lblSize.TabIndex = 63;
			this.lblSize.Text = "Marker size:";
			this.lblSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbbCoverageType
			// 
			this.cbbCoverageType.BackColor = System.Drawing.SystemColors.Window;
			this.cbbCoverageType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbbCoverageType.Font = new System.Drawing.Font("Monospac821 BT", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cbbCoverageType.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cbbCoverageType.FormattingEnabled = true;
			this.cbbCoverageType.Location = new System.Drawing.Point(28, 31);
			this.cbbCoverageType.Name = "cbbCoverageType";
			this.cbbCoverageType.Size = new System.Drawing.Size(234, 37);
			this.cbbCoverageType.TabIndex = 72;
			this.cbbCoverageType.SelectedIndexChanged += new System.EventHandler(this.cbbCoverageType_SelectedIndexChanged);
			// 
			// btnMarkerSizeMinus
			// 
			this.btnMarkerSizeMinus.BackColor = System.Drawing.Color.Maroon;
			this.btnMarkerSizeMinus.Font = new System.Drawing.Font("Arial Black", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnMarkerSizeMinus.ForeColor = System.Drawing.Color.White;
			this.btnMarkerSizeMinus.Location = new System.Drawing.Point(399, 33);
			this.btnMarkerSizeMinus.Name = "btnMarkerSizeMinus";
			this.btnMarkerSizeMinus.Size = new System.Drawing.Size(48, 32);
			this.btnMarkerSizeMinus.TabIndex = 65;
			this.btnMarkerSizeMinus.Text = "-";
			this.btnMarkerSizeMinus.UseVisualStyleBackColor = false;
			this.btnMarkerSizeMinus.Click += new System.EventHandler(this.btnMarkerSizeMinus_Click);
			// 
			// lblMarkerSize
			// 
			this.lblMarkerSize.BackColor = System.Drawing.Color.Transparent;
			this.lblMarkerSize.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblMarkerSize.ForeColor = System.Drawing.Color.Black;
			this.lblMarkerSize.Location = new System.Drawing.Point(454, 33);
			this.lblMarkerSize.Name = "lblMarkerSize";
			this.lblMarkerSize.Size = new System.Drawing.Size(56, 32);
			this.lblMarkerSize.TabIndex = 62;
			this.lblMarkerSize.Text = "0";
			this.lblMarkerSize.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tmrRefresh
			// 
			this.tmrRefresh.Interval = 1000;
			this.tmrRefresh.Tick += new System.EventHandler(this.tmrRefresh_Tick);
			// 
			// ucCoverageMap
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pctMapContent);
			this.Controls.Add(this.pnlBackground);
			this.Name = "ucCoverageMap";
			this.Size = new System.Drawing.Size(600, 184);
			this.Load += new System.EventHandler(this.ucCoverageMap_Load);
			((System.ComponentModel.ISupportInitialize)(this.pctMapContent)).EndInit();
			this.pnlBackground.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
