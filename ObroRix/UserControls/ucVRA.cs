/*
 * Shows a tabbed page for up to four VRA devices plus an offset configuration page, and keeps a
 * rendered map of the selected device's rating file with a live vehicle marker. displayVRAinfo is
 * the hub: the Load handler and the tab buttons call it with an index (0 for config, 1–4 for
 * devices). It stores selectedDeviceIndex and selectedDevice, fills the labels, then calls setSize
 * and generateVraBitmap. generateVraBitmap renders the file name, legend and polygons into
 * bmpVraMap, and drawShapefile stores the fitting Scale and Offset on the device. pctVraMap_Paint
 * then copies that bitmap and places the vehicle with the same transform on every timer tick.
 */
#region

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using Mivatix.Common;
using Mivatix.Shp;
using ObroRix.Classes;
using ObroRix.Wizards;
using Point = System.Drawing.Point;

#endregion

namespace ObroRix.UserControls
{
    public partial class ucVRA : UserControl
    {
        ////////////////////////////////////////////////////////////////////////////////
        #region [private fields]

        private const int MapBorder = 40;
        /// <summary>
        /// Upper limit on legend swatches; when the legend has more values, drawLegend samples them
        /// evenly instead of listing all.
        /// </summary>
        private const int MaxLegendValues = 10;
        /// <summary>
        /// Cached rendering of the map, rebuilt only by generateVraBitmap so that each timer-driven
        /// repaint only has to blit it and draw the marker.
        /// </summary>
        private Bitmap bmpVraMap;
        /// <summary>
        /// 0 means the config tab and 1–4 the device tabs; panel2_Paint and setSize both branch on
        /// it.
        /// </summary>
        private int selectedDeviceIndex;
        /// <summary>
        /// Set only for indexes above 0, so while the config tab is open it still holds the last
        /// device shown; the value boxes, connect, map and timer handlers all read it.
        /// </summary>
        private VRADevice selectedDevice;
        private readonly Controller appController;

        #endregion

        ////////////////////////////////////////////////////////////////////////////////
        #region [constructor]
        public ucVRA(Controller controller)
        {
            InitializeComponent();
            appController = controller;
            // The control starts hidden; nothing in this file sets its own Visible back to true.
            Visible = false;
            setLabelCulture();
            setButtonImages();
            appController.SetColors(Controls);
        }
        #endregion

        ////////////////////////////////////////////////////////////////////////////////
        #region [event handling]
        private void ucVRA_Load(Object sender, EventArgs e)
        {
            // When VRA is active, a tab button is enabled only if enough devices exist: with two
            // external devices VRA 2 is enabled and VRA 3 and VRA 4 are not. Device 1 is always
            // opened first; otherwise only the disabled panel is shown.
            if (appController.OrSettings.ActiveMachine.VRA.IsActive)
            {
                btnVRA2.Enabled = appController.OrSettings.ActiveMachine.VRA.ExternalDevices.Count > 1;
                btnVRA3.Enabled = appController.OrSettings.ActiveMachine.VRA.ExternalDevices.Count > 2;
                btnVRA4.Enabled = appController.OrSettings.ActiveMachine.VRA.ExternalDevices.Count > 3;
                // Matches the Moccasin color that displayVRAinfo gives the selected tab button.
                panel2.BackColor = Color.FromName("Moccasin");
                displayVRAinfo(1);
                // The disabled panel sits below the main panel in the designer layout, so in
                // active mode it is simply hidden.
                pnlVRADisabled.Visible = false;
            }
            else showPanel(pnlVRADisabled);
        }

        private void panel1_Paint(Object sender, PaintEventArgs e)
        {
            // Painting of the outer panel is handed to the controller together with the resource
            // key "lblVRA".
            appController.PaintPanel(panel1, e, "lblVRA");
        }

        private void panel2_Paint(Object sender, PaintEventArgs e)
        {
            // Draws a tab-style frame: a light top edge with a gap under the selected button, a
            // light left edge, and black right and bottom edges. Buttons and panel2 are both
            // children of panel1, so the gap is the button's X minus panel2's X. Example: VRA 2 at
            // x=110 with panel2 at x=15 leaves the gap from 95 to 173. Index 0 and any other value
            // use the config button.
            Brush brush = new SolidBrush(Color.FromName("PapayaWhip"));
            Pen pen = new Pen(brush, 2);
            float left, right;
            switch (selectedDeviceIndex)
            {
                case 1:
                    left = btnVRA1.Left - panel2.Left;
                    right = left + btnVRA1.Width;
                    break;
                case 2:
                    left = btnVRA2.Left - panel2.Left;
                    right = left + btnVRA2.Width;
                    break;
                case 3:
                    left = btnVRA3.Left - panel2.Left;
                    right = left + btnVRA3.Width;
                    break;
                case 4:
                    left = btnVRA4.Left - panel2.Left;
                    right = left + btnVRA4.Width;
                    break;
                default:
                    left = btnConfig.Left - panel2.Left;
                    right = left + btnConfig.Width;
                    break;
            }
            // The top edge is drawn as two segments, skipping the span under the selected button.
            e.Graphics.DrawLine(pen, 0, 0, left, 0);
            e.Graphics.DrawLine(pen, right, 0, panel2.Width, 0);
            e.Graphics.DrawLine(pen, 0, 0, 0, panel2.Height);
            // The pen turns black for the shadow edges, which are drawn at Width-1 and Height-1 so
            // they fall inside the panel.
            pen.Color = Color.Black;
            e.Graphics.DrawLine(pen, panel2.Width - 1, 0, panel2.Width - 1, panel2.Height);
            e.Graphics.DrawLine(pen, 0, panel2.Height - 1, panel2.Width, panel2.Height - 1);
        }

        private void pnlVRADisabled_Paint(object sender, PaintEventArgs e)
        {
            appController.PaintPanel(pnlVRADisabled, e, "lblVRA");
        }

        #endregion

        ////////////////////////////////////////////////////////////////////////////////
        #region [button handling]

        private void btnVRA1_Click(Object sender, EventArgs e)
        {
            // Each tab reruns displayVRAinfo, then refreshes panel1, which also repaints its child
            // panel2 so the border gap moves to the new button.
            displayVRAinfo(1);
            panel1.Refresh();
        }
        private void btnVRA2_Click(Object sender, EventArgs e)
        {
            displayVRAinfo(2);
            panel1.Refresh();
        }
        private void btnVRA3_Click(Object sender, EventArgs e)
        {
            displayVRAinfo(3);
            panel1.Refresh();
        }
        private void btnVRA4_Click(Object sender, EventArgs e)
        {
            displayVRAinfo(4);
            panel1.Refresh();
        }
        private void btnConfig_Click(Object sender, EventArgs e)
        {
            // Index 0 selects the configuration page instead of a device.
            displayVRAinfo(0);
            panel1.Refresh();
        }

        private void btnShowHideMap_Click(Object sender, EventArgs e)
        {
            // The show/hide state lives on the controller. setSize must run first so the picture
            // box has its new size and visibility before the bitmap is built at that size.
            appController.HideVraMap = !appController.HideVraMap;
            setSize();
            if (!appController.HideVraMap) generateVraBitmap();
            panel1.Refresh();
        }
        #endregion

        ////////////////////////////////////////////////////////////////////////////////
        #region [valuebox handling]

        private void txtScale_MouseDown(Object sender, MouseEventArgs e)
        {
            // The box is tinted green while the keyboard dialog is open and reset afterwards. The
            // scale is limited to 0.0001–100 with 4 decimals, and the device and text are updated
            // only when the value changed.
            txtScale.BackColor = Color.FromName("PaleGreen");
            txtScale.ForeColor = Color.FromName("DarkGreen");
            var temp = appController.ShowDecimalKeyboard(selectedDevice.DeviceSettings.Scale, 0.0001f, 100f, 4, false, "", Controller.GetResourceString("lblScaleFactor"));
            if (temp != selectedDevice.DeviceSettings.Scale)
            {
                selectedDevice.DeviceSettings.Scale = temp;
                txtScale.Text = selectedDevice.DeviceSettings.Scale.ToString("F4", appController.DisplayCulture);
            }
            txtScale.BackColor = Color.FromName("White");
            txtScale.ForeColor = Color.FromName("Black");
        }

        private void txtUserValue_MouseDown(Object sender, MouseEventArgs e)
        {
            txtUserValue.BackColor = Color.FromName("PaleGreen");
            txtUserValue.ForeColor = Color.FromName("DarkGreen");
            // Same flow as the scale box, with a range of 0–5000 and 2 decimals, writing to the
            // device's UserValue.
            var temp = appController.ShowDecimalKeyboard(selectedDevice.UserValue, 0, 5000, 2, false, "", Controller.GetResourceString("lblUserValue"));
            if (temp != selectedDevice.UserValue)
            {
                selectedDevice.UserValue = temp;
                txtUserValue.Text = selectedDevice.UserValue.ToString("F2", appController.DisplayCulture);
            }
            txtUserValue.BackColor = Color.FromName("White");
            txtUserValue.ForeColor = Color.FromName("Black");
        }

        private void txtDefaultValue_MouseDown(Object sender, MouseEventArgs e)
        {
            txtDefaultValue.BackColor = Color.FromName("PaleGreen");
            txtDefaultValue.ForeColor = Color.FromName("DarkGreen");
            // Same flow again for DefaultValue, with a range of 0–5000 and 2 decimals.
            float temp = appController.ShowDecimalKeyboard(selectedDevice.DefaultValue, 0, 5000, 2, false, "", Controller.GetResourceString("lblDefaultValue"));
            if (temp != selectedDevice.DefaultValue)
            {
                selectedDevice.DefaultValue = temp;
                txtDefaultValue.Text = selectedDevice.DefaultValue.ToString("F2", appController.DisplayCulture);
            }
            txtDefaultValue.BackColor = Color.FromName("White");
            txtDefaultValue.ForeColor = Color.FromName("Black");
        }

        #endregion

        ////////////////////////////////////////////////////////////////////////////////
        #region [display marked layer]

        private void btnConnect_Click(Object sender, EventArgs e)
        {
            // Acts as a toggle. Connecting requires a rating map; without one a message is shown
            // and the method returns before the button colors are touched.
            if (!selectedDevice.Device.IsConnected)
            {
                if (!selectedDevice.HasRatingMap)
                {
                    appController.ShowMessageBox("msgMapNotLoaded", null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                selectedDevice.Connect();
            }
            else selectedDevice.Disconnect();

            // The button reflects the device's actual state after the call, so if Connect leaves
            // the device unconnected the button stays maroon.
            if (selectedDevice.Device.IsConnected)
            {
                btnConnect.BackColor = Color.FromName("Green");
                btnConnect.Image = Controller.GetResourceBitmap("0030.png");
            }
            else
            {
                btnConnect.BackColor = Color.FromName("Maroon");
                btnConnect.Image = Controller.GetResourceBitmap("0031.png");
            }
        }

        private void btnShowLayer_Click(Object sender, EventArgs e)
        {
            // A new map can be loaded only while the device is disconnected.
            if (selectedDevice.Device.IsConnected)
            {
                appController.ShowMessageBox("msgDisconnectExternalDevice", null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // Opens the shapefile wizard in polygon mode as a modal dialog over the parent
                // form.
                var dlg = new wizLoadShapefile(appController, wizLoadShapefile.MapMode.Polygon, "VRA", true);
                var res = dlg.ShowDialog(ParentForm);
                if (res == DialogResult.OK)
                {
                    // Raster files are checked by the device first; if the check fails, the
                    // current map fields are left as they were and the method returns.
                    if (dlg.IsRaster)
                    {
                        selectedDevice.IsRaster = selectedDevice.ValidateRaster(dlg.MyShapeFile);
                        if (!selectedDevice.IsRaster)
                        {
                            appController.OrDebug.Write("Invalid VRA raster file " + dlg.shpFile);
                            appController.ShowMessageBox("msgMapNotLoaded", null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                    }
                    // On a file with ratings, the map, ratings, directory, name, legend and saved
                    // path are stored, and the as-applied map is loaded. The bitmap is then
                    // rebuilt, and because the device is known to be disconnected here, calling
                    // btnConnect_Click connects it at once.
                    if (dlg.HasRating)
                    {
                        appController.OrDebug.Write("Loaded VRA file: " + dlg.shpFile);
                        selectedDevice.Map = dlg.MyShapeFile;
                        selectedDevice.Ratings = dlg.Ratings;
                        selectedDevice.Dir = dlg.MyDirectory;
                        selectedDevice.Name = dlg.MyFileName;
                        selectedDevice.Legend = new ColorLegend(selectedDevice.Ratings);
                        selectedDevice.DeviceSettings.Map = dlg.shpFile;
                        selectedDevice.LoadAsAppliedMap();
                        generateVraBitmap();
                        btnConnect_Click(null, null);
                    }
                    else
                    {
                        // On a file without ratings, the device's map data, legend, saved path and
                        // as-applied data are all cleared before the message is shown.
                        selectedDevice.Map = null;
                        selectedDevice.Ratings = null;
                        selectedDevice.Dir = null;
                        selectedDevice.Name = null;
                        selectedDevice.Legend = null;
                        selectedDevice.DeviceSettings.Map = "";
                        selectedDevice.AsAppliedData = null;
                        appController.OrDebug.Write("User selected VRA file without ratings: " + dlg.shpFile);
                        appController.ShowMessageBox("msgMapWithoutRating", null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
        }
        #endregion

        ////////////////////////////////////////////////////////////////////////////////
        #region [refresh information]
        private void tmrRefresh_Tick(Object sender, EventArgs e)
        {
            // Runs at the designer interval of 1000 ms. It updates both rate labels and
            // invalidates the map so the marker moves; the bitmap itself is not rebuilt.
            lblDesiredRating.Text = selectedDevice.DesiredRating.ToString("F2", appController.DisplayCulture);
            lblActualRating.Text = selectedDevice.ActualRating.ToString("F2", appController.DisplayCulture);
            pctVraMap.Invalidate();
        }

        private void pctVraMap_Paint(Object sender, PaintEventArgs e)
        {
            e.Graphics.DrawImage(bmpVraMap, 0, 0);
            if (selectedDevice.HasRatingMap)
            {
                // Uses the same transform as drawPolygons: element 1 of the position is X against
                // Xmin, and element 0 is Y measured down from Ymax because screen Y grows
                // downward. Example: Scale 1000, Xmin 5.00, position X 5.01 and Offset[0] 20 give
                // a pixel X of 1000*0.01+20 = 30. The marker is a 10×10 square centred there.
                var rate = appController.OrVRA.VehiclePosition.ToDegrees();
                PointF pos = new PointF();
                pos.X = (float)(selectedDevice.Scale * (rate[1] - selectedDevice.Map.FileHeader.Xmin) + selectedDevice.Offset[0]);
                pos.Y = (float)(selectedDevice.Scale * (selectedDevice.Map.FileHeader.Ymax - rate[0]) + selectedDevice.Offset[1]);
                e.Graphics.FillRectangle(Brushes.Cyan, pos.X - 5, pos.Y - 5, 10, 10);
                e.Graphics.DrawRectangle(Pens.Black, pos.X - 5, pos.Y - 5, 10, 10);
            }
        }
        #endregion

        ////////////////////////////////////////////////////////////////////////////////
        #region [graphics handling]
        private void generateVraBitmap()
        {
            // While the map is hidden the method returns at once and the previous bitmap is kept;
            // otherwise the bitmap matches the picture box's current size.
            if (!pctVraMap.Visible) return;
            bmpVraMap = new Bitmap(pctVraMap.Width, pctVraMap.Height);
            var fnt = new Font("Verdana", 9, FontStyle.Bold);
            var written = new SolidBrush(Color.Black);
            var rect = new RectangleF(0, 0, pctVraMap.Width, pctVraMap.Height);
            var sf = new StringFormat { Alignment = StringAlignment.Center };
            var gr = Graphics.FromImage(bmpVraMap);
            gr.InterpolationMode = InterpolationMode.High;
            gr.SmoothingMode = SmoothingMode.AntiAlias;
            gr.TextRenderingHint = TextRenderingHint.AntiAlias;
            // With a map, the file path is written top-centred, then the legend and polygons are
            // drawn and the refresh timer is enabled. Without one, a centred message is written
            // and the timer is left as it was.
            if (selectedDevice.HasRatingMap)
            {
                sf.LineAlignment = StringAlignment.Near;
                gr.DrawString(selectedDevice.DeviceSettings.Map, fnt, written, rect, sf);
                drawLegend(gr);
                drawShapefile(gr);
                tmrRefresh.Enabled = selectedDevice.HasRatingMap;
            }
            else
            {
                sf.LineAlignment = StringAlignment.Center;
                gr.DrawString(Controller.GetResourceString("msgMapNotLoaded"), fnt, written, rect, sf);
            }
        }

        private void drawLegend(Graphics g)
        {
            // A legend is drawn only when it has at least two values.
            if (selectedDevice.Legend == null) return;
            if (selectedDevice.Legend.Values.Count < 2) return;

            var blackPen = new Pen(Color.Black);
            var fnt = new Font("Monospac821 BT", 8);
            var brush = new SolidBrush(Color.Coral);

            // Example: 25 values gives numItems 10 and step 2.5, so the truncated indexes are
            // 0,2,5,7,10,12,15,17,20,22. Five values gives step 1, showing all five.
            var numItems = Math.Min(MaxLegendValues, selectedDevice.Legend.Values.Count);
            var step = selectedDevice.Legend.Values.Count > MaxLegendValues ? selectedDevice.Legend.Values.Count / 10f : 1;

            for (var i = 0; i < numItems; i++)
            {
                // Rows are 21 px apart and the block is centred vertically. With a height of 324
                // and 10 rows, the first top is 162-105 = 57. Each swatch is 20×16, placed 80 px
                // in from the right edge.
                var top = pctVraMap.Height / 2 - 21 * numItems / 2;
                top += i * 21;
                var left = pctVraMap.Width;
                left -= 80;
                var index = (i * step);
                brush.Color = selectedDevice.Legend.GetColor(selectedDevice.Legend.Values[(int)index]);
                g.FillRectangle(brush, left, top, 20, 16);
                g.DrawRectangle(blackPen, left, top, 20, 16);
                brush.Color = Color.Black;
                // Float values are printed with two decimals in the display culture; any other
                // type uses its ToString.
                if (selectedDevice.Legend.Values[(int)index] is float)
                {
                    var val = (float)selectedDevice.Legend.Values[(int)index];
                    g.DrawString(val.ToString("F2", appController.DisplayCulture), fnt, brush, left + 25, top);
                }
                else
                {
                    g.DrawString(selectedDevice.Legend.Values[(int)index].ToString(), fnt, brush, 25, top);
                }
            }
        }

        private void drawShapefile(Graphics g)
        {
            // The map is fitted into the area left of the legend (width minus 100, full height),
            // with MapBorder pixels of margin in total. The smaller scale keeps the aspect ratio,
            // and the offsets centre the map. Example: area 442×324 and extent 0.02×0.01 give
            // scaleX 20100 and scaleY 28400, so Scale is 20100, Offset[0] is 20 and Offset[1] is
            // 61.5. These are stored on the device for the marker in pctVraMap_Paint.
            int cx = pctVraMap.Width - 100, cy = pctVraMap.Height;

            var sizeX = selectedDevice.Map.FileHeader.Xmax - selectedDevice.Map.FileHeader.Xmin;
            var sizeY = selectedDevice.Map.FileHeader.Ymax - selectedDevice.Map.FileHeader.Ymin;

            var scaleX = (cx - MapBorder) / sizeX;
            var scaleY = (cy - MapBorder) / sizeY;

            selectedDevice.Scale = (float)Math.Min(scaleX, scaleY);
            selectedDevice.Offset = new float[2];
            selectedDevice.Offset[0] = (float)((cx - selectedDevice.Scale * sizeX) / 2d);
            selectedDevice.Offset[1] = (float)((cy - selectedDevice.Scale * sizeY) / 2d);
            if (selectedDevice.Map.Polygons.Count > 0) drawPolygons(g);
        }

        private void drawPolygons(Graphics g)
        {
            var pen = new Pen(Color.Black, 1);
            var brush = new SolidBrush(Color.Coral);

            for (var i = 0; i < selectedDevice.Map.Polygons.Count; i++)
            {
                // All points of a polygon are transformed once, then split into parts. Each part
                // runs from its Parts entry to the next, and the last part ends at NumPoints.
                // Example: Parts [0,5] with 9 points gives parts 0–4 and 5–8.
                var shapePolygon = (Polygon)selectedDevice.Map.Polygons[i];
                var pt = new PointF[shapePolygon.NumPoints];
                for (var j = 0; j < shapePolygon.NumPoints; j++)
                {
                    pt[j].X = (float)(selectedDevice.Scale * (shapePolygon.Points[j].X - selectedDevice.Map.FileHeader.Xmin) + selectedDevice.Offset[0]);
                    pt[j].Y = (float)(selectedDevice.Scale * (selectedDevice.Map.FileHeader.Ymax - shapePolygon.Points[j].Y) + selectedDevice.Offset[1]);
                }

                for (var j = 0; j < shapePolygon.NumParts; j++)
                {
                    var start = shapePolygon.Parts[j];
                    int finish;
                    if (j == shapePolygon.NumParts - 1) finish = shapePolygon.NumPoints;
                    else finish = shapePolygon.Parts[j + 1];
                    var ptp = new PointF[finish - start];
                    Array.Copy(pt, start, ptp, 0, finish - start);

                    if (selectedDevice.Ratings != null)
                    {
                        // The fill color comes from the legend using the rating at polygon index
                        // i, so Ratings must follow the order of Polygons. Without ratings the
                        // brush keeps its previous color, which starts as Coral.
                        brush.Color = selectedDevice.Legend.GetColor(selectedDevice.Ratings[i]);
                    }
                    g.FillPolygon(brush, ptp, FillMode.Winding);
                    // For raster maps the outline uses the fill color so neighbouring cells show
                    // no black grid; otherwise the pen stays black.
                    if (selectedDevice.IsRaster) pen.Color = brush.Color;
                    // The outline is drawn as separate segments between consecutive points, from
                    // start up to finish-1.
                    for (var k = start; k < finish - 1; k++)
                    {
                        g.DrawLine(pen, pt[k], pt[k + 1]);
                    }
                }
            }

            // The pen and brush are disposed once, after all polygons have been drawn.
            brush.Dispose();
            pen.Dispose();
        }
        #endregion

        ////////////////////////////////////////////////////////////////////////////////
        #region [generate labels]
        private void setSize()
        {
            // Heights are 200 for the config tab, 184 with the map hidden, and the controller's
            // full client height with the map shown. The inner panels follow from panel1.
            if (appController.OrSettings.ActiveMachine.VRA.IsActive)
            {
                if (selectedDeviceIndex == 0)
                {
                    Height = 200;
                }
                else
                {
                    if (appController.HideVraMap)
                    {
                        Height = 184;
                        pctVraMap.Visible = false;
                        btnShowHideMap.Image = Controller.GetResourceBitmap("pUp.png");
                    }
                    else
                    {
                        Height = appController.ClientArea.Height;
                        pctVraMap.Visible = true;
                        btnShowHideMap.Image = Controller.GetResourceBitmap("pDown.png");
                    }
                }
                panel1.Height = Height;
                // panel2 is 76 px shorter than panel1, matching its offset below the row of tab
                // buttons.
                panel2.Height = panel1.Height - 76;
                pnlVRA.Height = panel2.Height;
            }
            else
            {
                Height = pnlVRADisabled.Height;
            }
            // Keeps the control's bottom edge aligned with the bottom of the screen area.
            Top = appController.ScreenArea.Height - Height;
            Width = appController.ClientArea.Width;
            // While the map is not hidden, the picture box fills panel2 less 28 px horizontally
            // and 128 px vertically, which leaves room for the value rows above it.
            if (!appController.HideVraMap)
            {
                pctVraMap.Width = panel2.Width - 28;
                pctVraMap.Height = panel2.Height - 128;
            }
        }

        private void setLabelCulture()
        {
            // Captions come from resource keys in the current language, with a colon added to the
            // field labels.
            Label118.Text = Controller.GetResourceString("lblDevice") + ":";
            Label11.Text = Controller.GetResourceString("lblScaleFactor") + ":";
            label4.Text = Controller.GetResourceString("lblPort") + ":";
            label5.Text = Controller.GetResourceString("lblDisabled");
            label6.Text = Controller.GetResourceString("lblUserValue") + ":";
            label1.Text = Controller.GetResourceString("lblDefaultValue") + ":";
        }

        private void setButtonImages()
        {
            // The connect button starts with the same image that displayVRAinfo uses for a
            // disconnected device.
            btnShowLayer.Image = Controller.GetResourceBitmap("pLayers.png");
            btnConnect.Image = Controller.GetResourceBitmap("0031.png");
            btnConfig.Image = Controller.GetResourceBitmap("pSetting.png");
            pctAxis.Image = Controller.GetResourceBitmap("pAxis.png");
        }
        #endregion

        ////////////////////////////////////////////////////////////////////////////////
        #region [display panel and data]

        private void showPanel(Control panel)
        {
            // Only the control's direct child Panels are considered. The one whose Name matches is
            // moved to the origin, shown, and gives the control its height; every other Panel is
            // hidden, and non-panel children are left alone.
            foreach (Control ctl in Controls)
            {
                if (ctl is Panel)
                {
                    if (ctl.Name.Equals(panel.Name))
                    {
                        ctl.Location = new Point(0, 0);
                        ctl.Show();
                        Height = ctl.Height;
                    }
                    else ctl.Hide();
                }
            }
        }

        private void displayVRAinfo(int index)
        {
            // Resets all tab buttons to DimGray with white text, then marks the chosen one in
            // Moccasin with black text.
            pnlConfig.Visible = false;
            selectedDeviceIndex = index;
            appController.OrDebug.Write($"UI - VRA tab {index}");
            btnVRA1.BackColor = Color.FromName("DimGray");
            btnVRA2.BackColor = Color.FromName("DimGray");
            btnVRA3.BackColor = Color.FromName("DimGray");
            btnVRA4.BackColor = Color.FromName("DimGray");
            btnConfig.BackColor = Color.FromName("DimGray");
            btnVRA1.ForeColor = Color.White;
            btnVRA2.ForeColor = Color.White;
            btnVRA3.ForeColor = Color.White;
            btnVRA4.ForeColor = Color.White;
            btnConfig.ForeColor = Color.White;
            switch (index)
            {
                case 0:
                    btnConfig.ForeColor = Color.Black;
                    btnConfig.BackColor = Color.FromName("Moccasin");
                    break;
                case 1:
                    btnVRA1.ForeColor = Color.Black;
                    btnVRA1.BackColor = Color.FromName("Moccasin");
                    break;
                case 2:
                    btnVRA2.ForeColor = Color.Black;
                    btnVRA2.BackColor = Color.FromName("Moccasin");
                    break;
                case 3:
                    btnVRA3.ForeColor = Color.Black;
                    btnVRA3.BackColor = Color.FromName("Moccasin");
                    break;
                case 4:
                    btnVRA4.ForeColor = Color.Black;
                    btnVRA4.BackColor = Color.FromName("Moccasin");
                    break;
            }

            if (index > 0)
            {
                // Tab index 1–4 maps to myVRADevices position 0–3; the Load handler disables tabs
                // beyond the configured device count.
                selectedDevice = appController.OrVRA.myVRADevices[index - 1];
                string port;
                // Four specific serial device paths are shown as COM labels; any other port string
                // is shown unchanged.
                switch (selectedDevice.DeviceSettings.Port)
                {
                    case "/dev/ttyS2":
                        port = "COM3";
                        break;
                    case "/dev/ttymxc0":
                        port = "COM4";
                        break;
                    case "/dev/ttyS1":
                        port = "COM5";
                        break;
                    case "/dev/ttyS0":
                        port = "COM6";
                        break;
                    default:
                        port = selectedDevice.DeviceSettings.Port;
                        break;
                }
                lblVRAType.Text = getVRAtype(selectedDevice.DeviceSettings.Type);
                // CAN devices show "CAN" instead of the port and baud rate.
                lblVRAPort.Text = selectedDevice.Device.IsCanDevice ? "CAN" : $"{port}: {selectedDevice.DeviceSettings.BaudRate}";
                txtScale.Text = selectedDevice.DeviceSettings.Scale.ToString("F4", appController.DisplayCulture);
                txtUserValue.Text = selectedDevice.UserValue.ToString("F2", appController.DisplayCulture);
                txtDefaultValue.Text = selectedDevice.DefaultValue.ToString("F2", appController.DisplayCulture);
                lblDesiredRating.Text = selectedDevice.DesiredRating.ToString("F2", appController.DisplayCulture);
                if (selectedDevice.Device.IsConnected)
                {
                    btnConnect.BackColor = Color.FromName("Green");
                    btnConnect.Image = Controller.GetResourceBitmap("0030.png");
                }
                else
                {
                    btnConnect.BackColor = Color.FromName("Maroon");
                    btnConnect.Image = Controller.GetResourceBitmap("0031.png");
                }
                // setSize runs before generateVraBitmap so the bitmap uses the updated picture-box
                // size and visibility; setSize runs again at the end for both branches.
                setSize();
                generateVraBitmap();
                pnlConfig.Visible = false;
                pnlVRA.Visible = true;
                pnlVRA.Location = new Point(0, 0);
            }
            else
            {
                // The configuration page shows the machine-wide offsets, which are not tied to any
                // single device.
                pnlConfig_Init();
                pnlVRA.Visible = false;
                pnlConfig.Visible = true;
                pnlConfig.Location = new Point(0, 0);
            }

            setSize();
        }

        /// <summary>
        /// Maps the external device type to the name shown in the type label; the two rate/distance
        /// variants append a localized suffix, and unknown types show "?".
        /// </summary>
        private static string getVRAtype(ExtDevType type)
        {
            switch (type)
            {
                case ExtDevType.Teejet844VRC:
                    return "Teejet 844";
                case ExtDevType.FertilizerInjector:
                    return "LFI";
                case ExtDevType.LH_Agro:
                    return "LH-Agro";
                case ExtDevType.Hassia:
                    return "Bollenplanter";
                case ExtDevType.AmazoneAmatronSpreader:
                    return "Amazone Amatron+ (spreader)";
                case ExtDevType.AmazoneAmatronSprayer:
                    return "Amazone Amatron+ (sprayer)";
                case ExtDevType.AmazoneAmatronSeeder:
                    return "Amazone Amatron+ (seeder)";
                case ExtDevType.Raven:
                    return "Raven SCS4000";
                case ExtDevType.Miedema:
                    return "Miedema";
                case ExtDevType.RCU:
                    return "Remote Control Unit";
                case ExtDevType.Rauch:
                    return "Kuhn/Rauch";
                case ExtDevType.Kverneland:
                    return "Kverneland";
                case ExtDevType.StartecVRC:
                    return "Startec P530";
                case ExtDevType.Selvodex:
                    return "Selvodex Condor";
                case ExtDevType.ZaltetixSC_FertilizerRate:
                    return $"Zaltetix ({Controller.GetResourceString("lblRate")})";
                case ExtDevType.ZaltetixSC_PlantDistance:
                    return $"Zaltetix ({Controller.GetResourceString("lblDistance")})";
                default:
                    return "?";
            }
        }
        #endregion

        ////////////////////////////////////////////////////////////////////////////////
        #region [panel Config handling]
        private void pnlConfig_Init()
        {
            // Offsets are stored in centimetres and shown by the controller in either centimetres
            // or inches.
            txtVraOffsetX.Text = appController.DisplayNumericValue(appController.OrSettings.ActiveMachine.VRA.OffsetX, LengthUnit.Centimeter, LengthUnit.Inch);
            txtVra2OffsetY.Text = appController.DisplayNumericValue(appController.OrSettings.ActiveMachine.VRA.OffsetY, LengthUnit.Centimeter, LengthUnit.Inch);
        }

        private void txtNmea2OffsetX_MouseDown(Object sender, MouseEventArgs e)
        {
            txtVraOffsetX.BackColor = Color.FromName("PaleGreen");
            txtVraOffsetX.ForeColor = Color.FromName("DarkGreen");
            // Unlike the device value boxes, the result is written to the machine settings and the
            // text box every time, within a range of -10 to 10 with no decimals.
            var org = appController.OrSettings.ActiveMachine.VRA.OffsetX;
            var temp = appController.GetNumericValue(org, -10, 10, LengthUnit.Centimeter, LengthUnit.Inch, 0, "lblOffset");
            appController.OrSettings.ActiveMachine.VRA.OffsetX = temp;
            txtVraOffsetX.Text = appController.DisplayNumericValue(temp, LengthUnit.Centimeter, LengthUnit.Inch);
            txtVraOffsetX.BackColor = Color.FromName("White");
            txtVraOffsetX.ForeColor = Color.FromName("Black");
        }

        private void txtNmea2OffsetY_MouseDown(Object sender, MouseEventArgs e)
        {
            txtVra2OffsetY.BackColor = Color.FromName("PaleGreen");
            txtVra2OffsetY.ForeColor = Color.FromName("DarkGreen");
            // Same flow as the X offset, for OffsetY.
            var org = appController.OrSettings.ActiveMachine.VRA.OffsetY;
            var temp = appController.GetNumericValue(org, -10, 10, LengthUnit.Centimeter, LengthUnit.Inch, 0, "lblOffset");
            appController.OrSettings.ActiveMachine.VRA.OffsetY = temp;
            txtVra2OffsetY.Text = appController.DisplayNumericValue(temp, LengthUnit.Centimeter, LengthUnit.Inch);
            txtVra2OffsetY.BackColor = Color.FromName("White");
            txtVra2OffsetY.ForeColor = Color.FromName("Black");
        }
        #endregion
    }
}
