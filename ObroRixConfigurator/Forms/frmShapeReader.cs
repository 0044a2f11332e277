/*
 * Loads a shapefile together with its same-named SHX index and DBF attribute table, shows their
 * header data, and draws the shapes scaled into a picture box. Opening a file runs Process, which
 * reads the SHP, then the SHX, then the DBF, and then refreshes the Extra tab. Each paint
 * recomputes mapScale and mapOffset, and the mouse handler inverts them to find the map point
 * under the cursor. That point is turned into a record index through a raster lookup grid, a
 * cached polygon hit test or a nearest-point search, and RecordValues supplies the value shown.
 * The conversion and reverse buttons write new "_converted" or "_rev" files beside the source.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Collections.Generic;
using Mivatix.Common;
using Mivatix.Crs;
using Mivatix.Shp;
using ObroRix.Configurator.Classes;

namespace ObroRix.Configurator.Forms
{
	/// <summary>
	/// The loaded files are kept in fields, so every handler works on whatever file the last Browse
	/// opened. Handlers that read shp or dbf rely on Process having run and on their buttons being
	/// enabled only for suitable files.
	/// </summary>
	public class frmShapeReader : Form
	{
        /// <summary>
        /// This is a relative tolerance of 5%, applied both to cell size and to how far a cell's
        /// corner may be from a whole number of cells.
        /// </summary>
        const double RASTER_TOLERANCE = 0.05;
        /// <summary>
        /// The raster check samples every 8th polygon instead of checking all of them.
        /// </summary>
        const int POLYGON_INCREMENT = 8;

        /// <summary>
        /// Set to a default shapefile folder when Browse is clicked and, once a file is chosen, to
        /// that file's directory. The save methods write their output files here.
        /// </summary>
        string dir;
        /// <summary>
        /// Full paths of the three files. shxFile and dbfFile are derived from shpFile and may name
        /// files that do not exist, so ReadSHX and ReadDBF check for them before loading.
        /// </summary>
        string shpFile, shxFile, dbfFile;
        /// <summary>
        /// Parsed SHP contents. It is null until the first file is read, and Paint and MouseMove
        /// test for that before drawing or hit testing.
        /// </summary>
        ShapeFile shp;
        /// <summary>
        /// Parsed attribute table, or null when the last opened SHP had no DBF beside it. The table
        /// view and both PointM conversions need it.
        /// </summary>
        DbaseFile dbf;
        /// <summary>
        /// Values of the one selected DBF field, indexed by record number so that entry i belongs
        /// to shape i. It is null until a field is chosen and is reset to null on each open.
        /// </summary>
        object[] RecordValues;

        /// <summary>
        /// True when ValidateRaster accepted the polygons as a regular grid. MouseMove then uses
        /// the raster lookup instead of testing polygons.
        /// </summary>
        Boolean isRasterMap;
        /// <summary>
        /// Grid description and cell-to-record table built by ValidateRaster. It is read only while
        /// isRasterMap is true.
        /// </summary>
        RasterMap raster;
        /// <summary>
        /// Index of the last polygon that contained the cursor, or -1 if there is none.
        /// </summary>
        int storedPolygonIndex; // For faster polygon lookup
        int iPolygon;
        /// <summary>
        /// Pixels per map unit, one value for both axes. It is set in Paint, used by every Draw
        /// method, and used by MouseMove to map pixels back to coordinates.
        /// </summary>
        double mapScale;
        /// <summary>
        /// Pixel offsets that centre the scaled extent horizontally ([0]) and vertically ([1]). The
        /// array is null until the first paint.
        /// </summary>
        double[] mapOffset;
        /// <summary>
        /// Colour legend built from RecordValues when a field is selected. Both are set in the same
        /// handler, so the Draw methods check RecordValues before reading it.
        /// </summary>
        ShapeLegend Legend;

        // Predefined LORNETIX color table
        readonly Dictionary<int, Color> lornetixColorTable = new System.Collections.Generic.Dictionary<int,Color>()
        {
            {Int32.Parse("2100"), ColorTranslator.FromHtml("#CDAA66")},
            
            {Int32.Parse("2900"), ColorTranslator.FromHtml("#808080")},  // grey
            {Int32.Parse("2901"), ColorTranslator.FromHtml("#800000")},  // maroon
            {Int32.Parse("2902"), ColorTranslator.FromHtml("#0000FF")},  // blue
            {Int32.Parse("2903"), ColorTranslator.FromHtml("#008080")},  // teal
            {Int32.Parse("2904"), ColorTranslator.FromHtml("#FFFF00")},  // yellow
            {Int32.Parse("2905"), ColorTranslator.FromHtml("#800080")},  // purple
            {Int32.Parse("2906"), ColorTranslator.FromHtml("#FFFFFF")},  // white
            {Int32.Parse("2999"), ColorTranslator.FromHtml("#000080")}   // navy
        };

        #region Controls
        private GroupBox groupBox1;
        private Label lblFileSize;
        private Label lblFileCreation;
        private Label label2;
        private TextBox txtFile;
        private Button btnBrowse;
        private Label label4;
        private Label label1;
        private Label lblFileExtension;
        private GroupBox groupBox3;
        private PictureBox pctOutput;
        private Label lblX;
        private Label lblY;
        private Label lblValue;
        private TabControl tabControl1;
        private TabPage tabPageShp;
        private GroupBox groupBox2;
        private Label lblShpFileCode;
        private Label lblShpFileLength;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label lblShpVersion;
        private Label label10;
        private Label lblShpShapeType;
        private Label label9;
        private Label label14;
        private TextBox txtShpXmin;
        private TextBox txtShpXmax;
        private TextBox txtShpYmin;
        private TextBox txtShpYmax;
        private TextBox txtShpZmin;
        private TextBox txtShpZmax;
        private TextBox txtShpMmin;
        private TextBox txtShpMmax;
        private Label label3;
        private Label label22;
        private Label label24;
        private Label label25;
        private GroupBox groupBox4;
        private Label lblnPoint;
        private Label lblnPolyLine;
        private Label label11;
        private Label label12;
        private Label label13;
        private Label lblnPolygon;
        private Label label5;
        private Label lblnPolygonM;
        private Label lblnPointM;
        private Label lblnPolyLineM;
        private Label label16;
        private Label label17;
        private Label lblnMulitPoint;
        private Label label32;
        private Label lblnMulitPatch;
        private Label label34;
        private Label label35;
        private Label lblnMulitPointM;
        private Label label37;
        private Label label42;
        private Label label43;
        private Label lblnPolygonZ;
        private Label lblnPointZ;
        private Label lblnPolyLineZ;
        private Label lblnMulitPointZ;
        private TabPage tabPageShx;
        private GroupBox groupBox6;
        private Label lblnCount;
        private Label label20;
        private GroupBox groupBox5;
        private Label label23;
        private Label label26;
        private TextBox txtShxXmax;
        private TextBox txtShxYmin;
        private TextBox txtShxYmax;
        private TextBox txtShxZmin;
        private TextBox txtShxZmax;
        private TextBox txtShxMmin;
        private TextBox txtShxMmax;
        private Label label27;
        private Label label28;
        private Label label29;
        private Label label30;
        private Label lblShxFileCode;
        private Label lblShxFileLength;
        private Label label15;
        private Label label18;
        private Label label19;
        private Label lblShxVersion;
        private Label label21;
        private Label lblShxShapeType;
        private TextBox txtShxXmin;
        private TabPage tabPageDbf;
        private GroupBox groupBox7;
        private Label lblDbfSignature;
        private Label lblDbfLastUpdate;
        private Label label39;
        private Label label40;
        private Label label41;
        private Label lblDbfnRecords;
        private GroupBox groupBox8;
        private CheckedListBox chklstFields;
        private Button btnShowTable;
        private TabPage tabPageExtra;
        private GroupBox gpbPolygon;
        private Button btnReverse;
        private Label lblPolygonArea;
        private Label label36;
        private CheckBox chkDrawOutlines;
        private Label lblVertexOrder;
        private Label label31;
        private TrackBar trkPolygonSelector;
        private CheckBox chkDrawSinglePolygon;
        private GroupBox grpPolygonTools;
        private Label lblPolygonIndex;
        private GroupBox gpbConversions;
        private Button btnConvertPolygonZ;
        private Button btnConvertPolylineZ;
        private Button btnConvertPointMToPoint;
        private Button btnConvertPointMToPointZ;
        /// <summary>
        /// Container for designer components, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

		public frmShapeReader()
		{
			// InitializeComponent must run first because the lines below set properties on the
			// controls it creates.
			InitializeComponent();

            this.isRasterMap = false;
            // Nothing can be reversed or converted until a file has been opened.
            this.gpbPolygon.Enabled = false;
            this.btnConvertPointMToPoint.Enabled = false;
            this.btnConvertPointMToPointZ.Enabled = false;
            this.btnConvertPolygonZ.Enabled = false;
            this.btnConvertPolylineZ.Enabled = false;
            // -1 means there is no cached polygon hit yet. The in-polygon searches then start at
            // index 0.
            this.storedPolygonIndex = -1;
		}

        #region Control events
        /// <summary>
        /// Asks for a .shp file and shows its size, creation time and extension. It then derives
        /// the companion paths, clears per-file state, reloads everything through Process and
        /// repaints.
        /// </summary>
        void btnBrowse_Click(object sender, EventArgs e)
        {
            // Open Shapefile
            dir = MivatixEnvironment.GetFolderPath(MivatixEnvironment.DataFolder.Shapefiles);
            OpenFileDialog f = new OpenFileDialog();
            f.Title = "Open Shapefile";
            // The first filter shows only .shp files. The second allows any file, which Process
            // still tries to load as a shapefile.
            f.Filter = "Shapefiles (*.shp)|*.shp|All files (*.*)|*.*";
            f.FilterIndex = 1;

            // Cancelling skips everything below, so the previously loaded file stays as it was.
            if (f.ShowDialog() == DialogResult.OK)
            {
                shpFile = f.FileName;
                string temp = shpFile;

                // Check length if too long
                if (shpFile.Length > 40)
                {
                    // Long paths are shortened to the root plus the file name. For example,
                    // C:\Maps\Region\North\Sub\parcels.shp becomes C:\...\parcels.shp, because the
                    // last substring starts at the last separator and so keeps it.
                    int ind0 = shpFile.IndexOf(Path.DirectorySeparatorChar);
                    int ind1 = shpFile.LastIndexOf(Path.DirectorySeparatorChar);

                    temp = shpFile.Substring(0, ind0 + 1) + "...";
                    temp += shpFile.Substring(ind1, shpFile.Length - ind1);
                }
                // The text box gets only this display form; shpFile keeps the full path that is
                // used for loading.
                txtFile.Text = temp;
                FileInfo info = new FileInfo(shpFile);
                dir = info.DirectoryName;
                long size = info.Length;
                // Example: a 2048-byte file shows "2048 bytes (2.0 kB)".
                lblFileSize.Text = string.Format("{0} bytes ({1:F1} kB)", size, (float)size / 1024);
                lblFileCreation.Text = info.CreationTime.ToString("d MMMM yyyy, HH:mm");
                // The extension is lower-cased for display only.
                lblFileExtension.Text = info.Extension.ToLower();

                // Generate filenames
                string filename = Path.GetFileNameWithoutExtension(info.Name);
                // The SHX and DBF companion files must share the SHP base name and folder. Either
                // one may be absent.
                shxFile = Path.Combine(dir, filename + ".shx");
                dbfFile = Path.Combine(dir, filename + ".dbf");
                // The old attribute values are cleared so they are never indexed against the new
                // file's shapes.
                RecordValues = null;
                // The shown value is reset and the polygon cache cleared, so lookups in the new
                // file start from index 0 rather than from an index left by the old one.
                lblValue.Text = "Value = 0";
                this.storedPolygonIndex = -1;

                // Process
                Process();

                // Refresh view
                pctOutput.Invalidate();
            }
        }
        /// <summary>
        /// Opens the attribute table in a separate window under the same MDI parent. It does
        /// nothing when no DBF was loaded.
        /// </summary>
        void btnShowTable_Click(object sender, EventArgs e)
        {
            if (dbf != null)
            {
                // With table
                frmDBaseTable f = new frmDBaseTable();
                f.MdiParent = this.MdiParent;
                f.SetDataTable(dbf);
                f.Show();
            }
        }
        /// <summary>
        /// Reverses the vertex order of every part of the only polygon, which flips its winding,
        /// and then writes the result. It acts only when the file holds exactly one polygon, the
        /// same case in which tabPageExtra_Update enables this group.
        /// </summary>
        void btnReverse_Click(object sender, EventArgs e)
        {
            if (shp.Polygons.Count == 1)
            {
                // The reversal is made in memory and saved under a "_rev" suffix. The source file
                // is left as it is.
                Polygon p0 = shp.Polygons[0];
                for (int k = 0; k < p0.NumParts; k++)
                {
                    int start = p0.Parts[k];
                    // Each part runs from its own start index up to the next part's start, or up
                    // to NumPoints for the last part. For Parts {0, 5} and 9 points, part 0
                    // reverses points 0..4 and part 1 reverses points 5..8.
                    int end = (k == p0.NumParts - 1) ? p0.NumPoints : p0.Parts[k + 1];
                    // The reversal changes shp itself, so the map and any later save use the
                    // reversed order. If a part's first and last points are equal, swapping them
                    // keeps the ring closed.
                    Array.Reverse(p0.Points, start, end - start);
                }

                // Save
                FileInfo info = new FileInfo(shpFile);
                // This drops the last four characters, which are the ".shp" extension.
                int j = info.Name.Length - 4;
                string filename = info.Name.Remove(j, 4);
                // The reversed file is written into the source folder. Opening that "_rev" file
                // and reversing it again therefore produces a "_rev_rev" file.
                shp.SavePolygonFile(dir, filename + "_rev");
                MessageBox.Show(this, filename + "_rev.shp has been saved!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion
        #region Picture Events
        /// <summary>
        /// Draws each shape list that has entries, in a fixed order from points to polygons, so
        /// polygons paint over points and lines. It returns before any file is loaded.
        /// </summary>
        void pctOutput_Paint(object sender, PaintEventArgs e)
        {
            if (shp == null)
                return;

            Graphics g = e.Graphics;
            // Determine scaling
            double xl = shp.FileHeader.Xmax - shp.FileHeader.Xmin;
            double yh = shp.FileHeader.Ymax - shp.FileHeader.Ymin;
            // x and y are the pixels per unit that would fill the box along each axis on its own.
            double x = pctOutput.Width / xl;
            double y = pctOutput.Height / yh;

            // A single uniform scale keeps the aspect ratio, and the spare space on the other axis
            // is split evenly. For example, an extent of 200 x 100 in a 465 x 454 box gives a
            // scale of min(2.325, 4.54) = 2.325, with offsets 0 and (454 - 232.5) / 2 = 110.75.
            mapScale = Math.Min(x, y);
            // mapScale and mapOffset are recomputed on every paint. The mouse handler reads them,
            // so it does nothing until the first paint has run.
            mapOffset = new double[2];
            mapOffset[0] = (pctOutput.Width - mapScale * xl) / 2;
            mapOffset[1] = (pctOutput.Height - mapScale * yh) / 2;

            // Lists that a file does not contain are empty, so their Draw methods are skipped.
            if (shp.Points.Count > 0)
                DrawPoints(g);

            if (shp.PointMs.Count > 0)
                DrawPointMs(g);

            if (shp.PointZs.Count > 0)
                DrawPointZs(g);

            if (shp.Polylines.Count > 0)
                DrawPolyLines(g);

            if (shp.PolylineZs.Count > 0)
                DrawPolyLineZs(g);

            if (shp.Polygons.Count > 0)
                DrawPolygons(g);

            if (shp.PolygonZs.Count > 0)
                DrawPolygonZs(g);
        }
        /// <summary>
        /// Converts the cursor to map coordinates with the inverse of the Paint transform and shows
        /// the attribute value of the record under it. The raster grid is tried first, then
        /// Polygons, then PolygonZs, then PointMs; anything else shows 0.
        /// </summary>
        void pctOutput_MouseMove(object sender, MouseEventArgs e)
        {
            if (shp == null)
                return;

            // mapOffset stays null until the first paint, and without it the pixel position cannot
            // be converted.
            if (mapOffset == null)
                return;

            // Position
            Cartesian point = new Cartesian(
                shp.FileHeader.Xmin + (e.X - mapOffset[0]) / mapScale,
                shp.FileHeader.Ymax - (e.Y - mapOffset[1]) / mapScale);

            // The point above inverts the draw transform. With Xmin 100, offset 0 and scale 2.325,
            // a cursor at x = 232.5 maps to 100 + 232.5 / 2.325 = 200. Y is subtracted from Ymax
            // because pixel rows grow downward.
            lblX.Text = string.Format("X = {0:F6}", point.X);
            lblY.Text = string.Format("Y = {0:F6}", point.Y);

            int recordIndex;

            // isRasterMap is set by ValidateRaster during ReadSHP, and only for Polygon-type
            // files.
            if (isRasterMap)
            {
                Cartesian p = new Cartesian();
                // Coordinates are made relative to the grid origin (header Xmin and Ymin), so cell
                // 0,0 is the bottom-left cell and the row index grows upward.
                p.X = point.X - raster.Offset.X;
                p.Y = point.Y - raster.Offset.Y;

                // The grid cell is found by truncating the offset from the origin divided by the
                // cell size. For example, with a resolution of 10, an offset of 37 falls in cell
                // 3.
                int index0 = (int)(p.X / raster.Resolution.X);
                int index1 = (int)(p.Y / raster.Resolution.Y);

                // The cast truncates toward zero, so an offset of -3 with resolution 10 gives
                // index 0 and is treated as cell 0. Only offsets of a whole cell or more below the
                // origin fail this test.
                if (index1 < 0 || index0 < 0 ||
                    index1 >= raster.Rows || index0 >= raster.Columns)
                    recordIndex = -1;
                else
                {
                    // Find in Polygon
                    recordIndex = raster.RecordIndices[index0, index1];
                }
            }
            else if (shp.Polygons.Count > 0)
            {
                // Polygons are tested before PolygonZs, so only one of the two lists is searched
                // on each move.
                recordIndex = InPolygonIndex(point);
            }
            else if (shp.PolygonZs.Count > 0)
            {
                recordIndex = InPolygonZIndex(point);
            }
            else if (shp.PointMs.Count > 0) // Point or PointM
            {
                // Point files have no area to hit, so the nearest point's record is shown instead.
                // This branch returns early because the index is always valid.
                int index = GetNearestNeighborIndex(point);

                // Set attributes
                if (RecordValues != null)
                    lblValue.Text = "Value = " + RecordValues[index];

                return;
            }
            else
            {
                // Files with only Points, PointZs or lines have no lookup here, so the value falls
                // back to 0.
                recordIndex = -1;
            }

            // Determine attribute based on in polygon
            if (recordIndex != -1 && RecordValues != null)
            {
                // recordIndex is a shape index used directly as a record index, so this relies on
                // the DBF rows being in shape order.
                this.lblValue.Text = "Value = " + RecordValues[recordIndex];
            }
            else
            {
                lblValue.Text = "Value = 0";
            }
        }
        #endregion
        #region Polygon view
        /// <summary>
        /// The label shows the one-based polygon number, so track bar value 0 reads "1". The
        /// repaint redraws only that polygon while single mode is on.
        /// </summary>
        void trkPolygonSelector_Scroll(object sender, EventArgs e)
        {
            lblPolygonIndex.Text = string.Format("{0}", (trkPolygonSelector.Value + 1));
            pctOutput.Invalidate();
        }
        /// <summary>
        /// The selector can be used only in single-polygon mode, and the repaint switches between
        /// drawing one polygon and drawing all of them.
        /// </summary>
        void chkDrawSinglePolygon_CheckedChanged(object sender, EventArgs e)
        {
            trkPolygonSelector.Enabled = chkDrawSinglePolygon.Checked;
            pctOutput.Invalidate();
        }
        /// <summary>
        /// Makes the selected field the only checked item, loads its values for every record and
        /// rebuilds the colour legend from them. It relies on dbf being loaded, because the list is
        /// filled only after ReadDBF loads a table.
        /// </summary>
        void chklstFields_SelectedIndexChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < chklstFields.Items.Count; i++)
            {
                // Only the selected field stays checked, so exactly one attribute drives the
                // colours.
                chklstFields.SetItemChecked(i, i == chklstFields.SelectedIndex);
            }

            RecordValues = new object[dbf.RecordCount];
            // The values are indexed by record number, which matches the shape index used when
            // drawing and in the mouse lookup.
            RecordValues = dbf.GetRecords(chklstFields.SelectedIndex);

            // A new legend is built from the selected values. Whether it can be used is read later
            // through Legend.IsValid.
            Legend = new ShapeLegend(RecordValues, -99f);

            pctOutput.Invalidate();
        }
        /// <summary>
        /// Only a repaint is needed, because the Draw methods read chkDrawOutlines.Checked
        /// directly.
        /// </summary>
        void chkDrawOutlines_CheckedChanged(object sender, EventArgs e)
        {
            pctOutput.Invalidate();
        }
        /// <summary>
        /// Refreshes the Extra tab after a load. It shows the area and winding of a lone polygon
        /// and sets which conversion buttons may run.
        /// </summary>
        private void tabPageExtra_Update()
        {
            // Area and reversal are offered only when the file holds exactly one polygon, because
            // CalculatePolygonArea and btnReverse_Click read Polygons[0].
            if (shp.Polygons.Count == 1)
            {
                float area = CalculatePolygonArea();

                lblPolygonArea.Text = string.Format("{0:F2} ha", area);
                // Example: a signed area of -1.5 shows "-1.50 ha" and "clockwise". The sign is
                // kept in the area label.
                lblVertexOrder.Text = area < 0 ? "clockwise" : "counter-clockwise";
                gpbPolygon.Enabled = true;
            }
            else
            {
                gpbPolygon.Enabled = false;
            }

            // Each conversion button is enabled only for the header type it reads from.
            btnConvertPointMToPoint.Enabled = (shp.FileHeader.Type == ShapeType.PointM) && (this.dbf != null);
            btnConvertPointMToPointZ.Enabled = (shp.FileHeader.Type == ShapeType.PointM) && (this.dbf != null);
            // The Z conversions copy the DBF by path with File.Copy rather than reading it through
            // dbf.
            btnConvertPolygonZ.Enabled = (shp.FileHeader.Type == ShapeType.PolygonZ);
            btnConvertPolylineZ.Enabled = (shp.FileHeader.Type == ShapeType.PolylineZ);
        }
        #endregion
        #region Conversions
        /// <summary>
        /// Writes the PointM features as plain Points, plus a new DBF that holds every old field
        /// and an "Altitude" field carrying each M value as text. Output goes to
        /// "&lt;name&gt;_converted" in the source folder, and output record i is built from DBF
        /// record i and PointM i.
        /// </summary>
        void btnConvertPointMToPoint_Click(object sender, EventArgs e)
        {
            /* Explanation:
             * There is no direct method in .NET to convert a double
             * to PackedDecimal or a byte array. Therefore, this code
             * is written in several steps:
             * 
             * 1. Convert M-value to string
             * 2. Ensure string has correct length (padding)
             * 3. Convert string to byte array (ASCIIcode)
             * 4. Insert bytes in end of DBF-record
             */

            // Construct new Dbase
            ASCIIEncoding enc = new ASCIIEncoding();
            // This descriptor's FieldLength sets the width each value is padded to below, and so
            // how many bytes are appended to each record.
            DbaseFile.FieldDescriptor newFieldD = new DbaseFile.FieldDescriptor("Altitude", "F", 8, 3);

            DbaseFile newDbase = new DbaseFile();
            // The array has one more slot than the source, so the existing descriptors keep their
            // positions and the new one goes last, matching where its bytes are appended.
            newDbase.Fields = new DbaseFile.FieldDescriptor[this.dbf.FieldCount + 1];

            for (int i = 0; i < this.dbf.FieldCount; i++)
            {
                newDbase.Fields[i] = this.dbf.Fields[i];
            }
            newDbase.Fields[this.dbf.FieldCount] = newFieldD;

            // Convert
            shp.Points = new List<Mivatix.Shp.Point>();
            for (int i = 0; i < shp.PointMs.Count; i++)
            {
                PointM temp = shp.PointMs[i];
                shp.Points.Add(new Mivatix.Shp.Point(temp.X, temp.Y));

                // Bound M-values
                double m = temp.M < -999 ? -999 : (temp.M > 999 ? 999 : temp.M);

                // Convert to string
                string s = m.ToString("00#.000");
                // Example: 12.5 formats as "012.500", seven characters, and PadRight adds one
                // space to reach 8. -5.25 formats as "-005.250", which is already 8.
                s = s.PadRight(newFieldD.FieldLength, ' ');
                // Replacing the comma keeps a "." decimal separator under cultures that format
                // doubles with ",".
                s = s.Replace(",", ".");
                // ASCII gives one byte per character, so ch.Length equals the length of the padded
                // string.
                byte[] ch = enc.GetBytes(s);

                // Create new record
                DbaseFile.Record newRecord = new DbaseFile.Record();
                // The new value's bytes are appended after the existing record bytes, which is why
                // the new field descriptor is added last. Record i is paired with point i, so the
                // DBF needs at least as many records as there are PointMs.
                newRecord.RecordData = new byte[this.dbf.Records[i].RecordData.Length + newFieldD.FieldLength];

                // Insert data
                Array.Copy(this.dbf.Records[i].RecordData, newRecord.RecordData, this.dbf.Records[i].RecordData.Length);
                // The value bytes go straight after the copied old bytes, starting at the source
                // record's RecordData.Length.
                Array.Copy(ch, 0, newRecord.RecordData, this.dbf.Records[i].RecordData.Length, ch.Length);
                newDbase.Records.Add(newRecord);
            }

            // Save
            string filename = Path.GetFileNameWithoutExtension(shpFile);
            // The points file and the DBF share the "_converted" base name, so they are written as
            // a pair.
            shp.SavePointFile(dir, filename + "_converted");
            newDbase.Save(dir, filename + "_converted");

            // The header type is PointM after this, the type these buttons are enabled for.
            shp.FileHeader.Type = Mivatix.Shp.ShapeType.PointM;
            MessageBox.Show(this, filename + "_converted.shp has been saved!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        /// <summary>
        /// Works like the PointM-to-Point conversion, except the features become PointZ with the M
        /// value as Z and an M of 0. The DBF gets the same appended text column.
        /// </summary>
        void btnConvertPointMToPointZ_Click(object sender, EventArgs e)
        {
            /* Explanation:
             * There is no direct method in .NET to convert a double
             * to PackedDecimal or a byte array. Therefore, this code
             * is written in several steps:
             * 
             * 1. Convert M-value to string
             * 2. Ensure string has correct length (padding)
             * 3. Convert string to byte array (ASCIIcode)
             * 4. Insert bytes in end of DBF-record
             */

            // Construct new Dbase
            ASCIIEncoding enc = new ASCIIEncoding();
            DbaseFile.FieldDescriptor newFieldD = new DbaseFile.FieldDescriptor("Altitude", "F", 8, 3);

            DbaseFile newDbase = new DbaseFile();
            newDbase.Fields = new DbaseFile.FieldDescriptor[this.dbf.FieldCount + 1];

            for (int i = 0; i < this.dbf.FieldCount; i++)
            {
                newDbase.Fields[i] = this.dbf.Fields[i];
            }
            newDbase.Fields[this.dbf.FieldCount] = newFieldD;

            // Convert
            shp.PointZs = new List<PointZ>();

            for (int i = 0; i < shp.PointMs.Count; i++)
            {
                PointM temp = shp.PointMs[i];

                // The M value becomes Z, and M is set to 0.
                shp.PointZs.Add(new PointZ(temp.X, temp.Y, temp.M, 0));

                // Bound M-values
                double m = temp.M < -999 ? -999 : (temp.M > 999 ? 999 : temp.M);

                // Convert to string
                string s = m.ToString("00#.000");
                s = s.PadRight(newFieldD.FieldLength, ' ');
                s = s.Replace(",", ".");
                byte[] ch = enc.GetBytes(s);

                // Create new record
                DbaseFile.Record newRecord = new DbaseFile.Record();
                // Same layout as above: the old record bytes are followed by the new field, so
                // record i must exist for every point i.
                newRecord.RecordData = new byte[this.dbf.Records[i].RecordData.Length + newFieldD.FieldLength];

                // Insert data
                Array.Copy(this.dbf.Records[i].RecordData, newRecord.RecordData, this.dbf.Records[i].RecordData.Length);
                Array.Copy(ch, 0, newRecord.RecordData, this.dbf.Records[i].RecordData.Length, ch.Length);
                newDbase.Records.Add(newRecord);
            }

            // Save
            string filename = Path.GetFileNameWithoutExtension(shpFile);
            // The PointZ file and the new DBF again share the "_converted" base name.
            shp.SavePointZFile(dir, filename + "_converted");
            newDbase.Save(dir, filename + "_converted");

            // The header type is PointM after this, as in the other PointM conversion.
            shp.FileHeader.Type = Mivatix.Shp.ShapeType.PointM;
            MessageBox.Show(this, filename + "_converted.shp has been saved!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        /// <summary>
        /// Copies each PolygonZ's box, parts and X/Y coordinates into a new Polygons list, dropping
        /// Z and M. It writes the list as a polygon file and copies the DBF next to it under the
        /// same "_converted" name.
        /// </summary>
        void btnConvertPolygonZ_Click(object sender, EventArgs e)
        {
            /* Explanation:
             * Create a 2D polygon from the required info from the 3D polygon
             */

            // Set Polygon
            this.shp.Polygons.Clear();
            // Because Polygons is cleared first, the saved file holds exactly one polygon per
            // PolygonZ.
            foreach (PolygonZ z in shp.PolygonZs)
            {
                Polygon p = new Polygon();

                p.Box = z.Box;
                p.NumParts = z.NumParts;
                p.NumPoints = z.NumPoints;
                p.Parts = z.Parts;

                // The point array is sized from NumPoints while the loop below runs over
                // z.Points.Length, so the two counts must agree.
                p.Points = new Mivatix.Shp.Point[p.NumPoints];

                for (int i = 0; i < z.Points.Length; i++)
                {
                    p.Points[i] = new Mivatix.Shp.Point(z.Points[i].X, z.Points[i].Y);
                }

                this.shp.Polygons.Add(p);
            }

            // Set DBF and polygon
            string filename = Path.GetFileNameWithoutExtension(shpFile);
            shp.SavePolygonFile(dir, filename + "_converted");

            // File.Copy with overwrite set to true replaces any "_converted.dbf" left by an
            // earlier run.
            string newDbasePath = Path.Combine(dir, filename + "_converted.dbf");
            // The attribute table is copied unchanged. Record order stays valid because one
            // polygon is written per PolygonZ, in the same order.
            File.Copy(dbfFile, newDbasePath, true);

            shp.FileHeader.Type = ShapeType.PolygonZ;

            // Show
            MessageBox.Show(this, filename + "_converted.shp has been saved!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        /// <summary>
        /// Uses the same approach as btnConvertPolygonZ_Click for PolylineZ records, writing a
        /// polyline file and copying the DBF beside it.
        /// </summary>
        void btnConvertPolylineZ_Click(object sender, EventArgs e)
        {
            /* Explanation:
             * Create a 2D polyline from the required info from the 3D polyline
             */

            // Set Polygon
            this.shp.Polylines.Clear();
            foreach (PolylineZ z in shp.PolylineZs)
            {
                Polyline p = new Polyline();

                p.Box = z.Box;
                p.NumParts = z.NumParts;
                p.NumPoints = z.NumPoints;
                p.Parts = z.Parts;

                p.Points = new Mivatix.Shp.Point[p.NumPoints];

                for (int i = 0; i < z.Points.Length; i++)
                {
                    p.Points[i] = new Mivatix.Shp.Point(z.Points[i].X, z.Points[i].Y);
                }

                this.shp.Polylines.Add(p);
            }

            // Set DBF and polygon
            string filename = Path.GetFileNameWithoutExtension(shpFile);
            shp.SavePolylineFile(dir, filename + "_converted");

            string newDbasePath = Path.Combine(dir, filename + "_converted.dbf");
            File.Copy(dbfFile, newDbasePath, true);

            shp.FileHeader.Type = ShapeType.PolylineZ;

            // Show
            MessageBox.Show(this, filename + "_converted.shp has been saved!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion

        #region Supporting functions
        /// <summary>
        /// Reads the three files in a fixed order, then updates the polygon tools and the Extra
        /// tab. ReadSHX must follow ReadSHP because it shows the SHP header's extent, and
        /// tabPageExtra_Update must follow ReadDBF because it tests dbf.
        /// </summary>
        private void Process()
        {
            // Without a chosen file there is nothing to read. Browse always sets shpFile before
            // calling this.
            if (shpFile == null)
                return;

            // Shape
            ReadSHP();
            // Index
            ReadSHX();
            // Records
            ReadDBF();

            // Polygons
            int nPolygons = Math.Max(shp.Polygons.Count, shp.PolygonZs.Count);
            // The polygon tools are available only when either polygon list has entries.
            // nPolygons, the larger of the two counts, sets the track bar range, which
            // DrawPolygonZs uses as its polygon count.
            this.grpPolygonTools.Enabled = nPolygons > 0;

            if (this.grpPolygonTools.Enabled)
            {
                // The selector is reset to the first polygon before its range is narrowed to the
                // new file.
                this.trkPolygonSelector.Value = 0;
                this.trkPolygonSelector.Maximum = nPolygons - 1;
                // If the box was checked, its CheckedChanged handler now disables the selector and
                // repaints all polygons.
                this.chkDrawSinglePolygon.Checked = false;
            }

            // Extra
            this.tabPageExtra_Update();
        }
        /// <summary>
        /// Loads the SHP and fills the SHP tab with the header fields, the extent boxes and a count
        /// for each shape list. Any exception is shown in a message box rather than passed on.
        /// ValidateRaster runs last, so isRasterMap describes the file just read.
        /// </summary>
        private void ReadSHP()
        {
            try
            {
                // Read shp
                shp = new ShapeFile();
                shp.Load(shpFile);

                lblShpFileCode.Text = shp.FileHeader.FileCode.ToString();
                // FileLength is shown as the header stores it, labelled in words.
                lblShpFileLength.Text = shp.FileHeader.FileLength + " words";
                lblShpVersion.Text = shp.FileHeader.Version.ToString();
                lblShpShapeType.Text = shp.FileHeader.Type.ToString();
                txtShpXmin.Text = shp.FileHeader.Xmin.ToString("F5");
                txtShpXmax.Text = shp.FileHeader.Xmax.ToString("F5");
                txtShpYmin.Text = shp.FileHeader.Ymin.ToString("F5");
                txtShpYmax.Text = shp.FileHeader.Ymax.ToString("F5");
                txtShpZmin.Text = shp.FileHeader.Zmin.ToString("F2");
                txtShpZmax.Text = shp.FileHeader.Zmax.ToString("F2");
                txtShpMmin.Text = shp.FileHeader.Mmin.ToString("F2");
                txtShpMmax.Text = shp.FileHeader.Mmax.ToString("F2");

                lblnPoint.Text = shp.Points.Count.ToString();
                lblnPolyLine.Text = shp.Polylines.Count.ToString();
                lblnPolyLineZ.Text = shp.PolylineZs.Count.ToString();
                lblnPolygon.Text = shp.Polygons.Count.ToString();
                lblnPolygonZ.Text = shp.PolygonZs.Count.ToString();
                lblnPointM.Text = shp.PointMs.Count.ToString();
                lblnPointZ.Text = shp.PointZs.Count.ToString();
                // These two counts are set to 0 rather than read from shp.
                lblnPolyLineM.Text = "0";
                lblnPolygonM.Text = "0";

                // Display warning if shape type is not supported
                if ((shp.FileHeader.Type == ShapeType.PolylineZ)
                    || (shp.FileHeader.Type == ShapeType.PolygonZ)
                    || (shp.FileHeader.Type == ShapeType.MultiPointZ)
                    || (shp.FileHeader.Type == ShapeType.PolylineM)
                    || (shp.FileHeader.Type == ShapeType.PolygonM)
                    || (shp.FileHeader.Type == ShapeType.MultiPointM)
                    || (shp.FileHeader.Type == ShapeType.MultiPatch))
                {
                    // After the message the load continues, and Paint still draws any PolylineZ or
                    // PolygonZ lists the file filled.
                    string s = string.Format("The following shape type is not supported in ObroRix: {0}", shp.FileHeader.Type);
                    MessageBox.Show(s, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // Verify raster map
                this.isRasterMap = this.ValidateRaster();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// Loads the SHX index if it exists and fills the SHX tab. When it is missing, the tab is
        /// blanked and the count set to 0. Errors are shown, not thrown.
        /// </summary>
        private void ReadSHX()
        {
            FileInfo info = new FileInfo(shxFile);
            if (info.Exists)
            {
                try
                {
                    // Index file
                    IndexFile shx = new IndexFile();
                    shx.Load(shxFile);

                    lblShxFileCode.Text = shx.FileHeader.FileCode.ToString();
                    lblShxFileLength.Text = shx.FileHeader.FileLength + " words";
                    lblShxVersion.Text = shx.FileHeader.Version.ToString();
                    lblShxShapeType.Text = shx.FileHeader.Type.ToString();
                    // The extent boxes on this tab show the SHP header's values, not the index
                    // file's, which is why shp must already be loaded.
                    txtShxXmin.Text = shp.FileHeader.Xmin.ToString("F5");
                    txtShxXmax.Text = shp.FileHeader.Xmax.ToString("F5");
                    txtShxYmin.Text = shp.FileHeader.Ymin.ToString("F5");
                    txtShxYmax.Text = shp.FileHeader.Ymax.ToString("F5");
                    txtShxZmin.Text = shp.FileHeader.Zmin.ToString("F2");
                    txtShxZmax.Text = shp.FileHeader.Zmax.ToString("F2");
                    txtShxMmin.Text = shp.FileHeader.Mmin.ToString("F2");
                    txtShxMmax.Text = shp.FileHeader.Mmax.ToString("F2");
                    // The count shown is the number of index records read from the SHX.
                    lblnCount.Text = shx.FileRecords.Length.ToString();
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            else
            {
                lblShxFileCode.Text = "";
                lblShxFileLength.Text = "";
                lblShxVersion.Text = "";
                lblShxShapeType.Text = "";
                txtShxXmin.Text = "";
                txtShxXmax.Text = "";
                txtShxYmin.Text = "";
                txtShxYmax.Text = "";
                txtShxZmin.Text = "";
                txtShxZmax.Text = "";
                txtShxMmin.Text = "";
                txtShxMmax.Text = "";
                lblnCount.Text = "0";
            }
        }
        /// <summary>
        /// Loads the DBF if it exists, shows its signature, last-update date and record count, and
        /// lists its field names for colouring. When it is missing, dbf becomes null, which turns
        /// off the table view and the PointM conversions.
        /// </summary>
        private void ReadDBF()
        {
            FileInfo info = new FileInfo(dbfFile);
            if (info.Exists)
            {
                try
                {
                    // Read dbase
                    dbf = new DbaseFile();
                    dbf.Load(dbfFile);

                    lblDbfSignature.Text = dbf.Signature;
                    lblDbfLastUpdate.Text = dbf.LastUpdate.ToShortDateString();
                    lblDbfnRecords.Text = dbf.RecordCount.ToString();

                    // Clearing first keeps the list to the new table's fields. List position i
                    // equals field index i, which chklstFields_SelectedIndexChanged passes to
                    // GetRecords.
                    chklstFields.Items.Clear();
                    for (int i = 0; i < dbf.FieldCount; i++)
                    {
                        chklstFields.Items.Add(dbf.Fields[i].FieldName);
                    }
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            else
            {
                dbf = null;
                lblDbfSignature.Text = "";
                lblDbfLastUpdate.Text = "";
                lblDbfnRecords.Text = "";
                chklstFields.Items.Clear();
            }
        }
        /// <summary>
        /// Returns the signed area of the first polygon in hectares. The vertices are projected
        /// onto a local tangent plane centred on the bounding box, and the signed area of those
        /// points keeps the winding sign that tabPageExtra_Update shows. The points of all parts
        /// are passed as one array.
        /// </summary>
        private float CalculatePolygonArea()
        {
            Geodetic datum0 = new Geodetic();

            // Center
            Polygon p = shp.Polygons[0];
            // The centre of the bounding box is used as the tangent point. Box[1] and Box[3] are
            // read as latitude and Box[0] and Box[2] as longitude, so X and Y are assumed to be
            // degrees.
            double lat = p.Box[1] + (p.Box[3] - p.Box[1]) / 2;
            // Example: a box from longitude 5.0 to 5.2 and latitude 52.0 to 52.1 gives a centre at
            // latitude 52.05 and longitude 5.1.
            double lon = p.Box[0] + (p.Box[2] - p.Box[0]) / 2;

            // Latitude is passed first, then longitude, both in radians, with a height of 0.
            datum0.FromRadians(lat * Constants.DEG2RAD, lon * Constants.DEG2RAD, 0);
            CoordinateConverter cc = new CoordinateConverter(CoordinateType.LTP);
            cc.SetTangentPlane(datum0);

            // There is one local point per vertex, in the same order, so the sign of the area
            // follows the stored vertex order.
            Cartesian[] cart = new Cartesian[p.NumPoints];

            // Due to numerical accuracy problems we must first get local cartesian coordinates
            // to calculate polygon area. Each point is done separately to avoid bad conditioned matrices.
            for (int i = 0; i < p.NumPoints; i++)
            {
                // Each vertex is projected onto the plane that touches the earth at the centre,
                // which gives local metres.
                datum0.FromRadians(p.Points[i].Y * Constants.DEG2RAD, p.Points[i].X * Constants.DEG2RAD, 0);
                // datum0 is reused for each vertex and converted at once, so it holds no point
                // between iterations. The area sum is in square metres and is multiplied by
                // 0.0001, so 25 000 m² returns 2.5 ha.
                cart[i] = cc.Convert(datum0);
            }

            // Calculate actual polygon area
            double area = CrsDefs.SignedPolygonArea(cart);

            // Convert [m2] => [ha]
            return (float)(area * 0.0001);
        }
        /// <summary>
        /// Draws each Point as a small crimson "°" glyph at its transformed position. DrawString
        /// places the glyph's top-left corner at that position, not its centre.
        /// </summary>
        private void DrawPoints(Graphics g)
        {
            SolidBrush br = new SolidBrush(Color.Crimson);
            Font f = new Font("Arial", 6);

            // With one point the header extent is zero and mapScale becomes infinite, so the
            // marker is placed at the centre of the box instead.
            if (shp.Points.Count == 1)
            {
                // Half the box's width and height gives the centre pixel, which is used because
                // mapScale is infinite in this case.
                g.DrawString("+", f, br, pctOutput.Width / 2.0f, pctOutput.Height / 2.0f);
            }
            else
            {
                Mivatix.Shp.Point p;
                for (int i = 0; i < shp.Points.Count; i++)
                {
                    p = shp.Points[i];

                    // Same transform as in pctOutput_Paint: x = scale * (X - Xmin) + offsetX, and
                    // y is measured down from Ymax.
                    float x = (float)(mapScale * (p.X - shp.FileHeader.Xmin) + mapOffset[0]);
                    float y = (float)(mapScale * (shp.FileHeader.Ymax - p.Y) + mapOffset[1]);
                    g.DrawString("°", f, br, x, y);
                }
            }
        }
        /// <summary>
        /// Draws the PointM list the same way as DrawPoints; M is not shown.
        /// </summary>
        private void DrawPointMs(Graphics g)
        {
            SolidBrush br = new SolidBrush(Color.Crimson);
            Font f = new Font("Arial", 6);

            // Same single-point case as DrawPoints: a zero extent gives an infinite scale.
            if (shp.PointMs.Count == 1)
            {
                g.DrawString("+", f, br, pctOutput.Width / 2.0f, pctOutput.Height / 2.0f);
            }
            else
            {
                PointM p;
                for (int i = 0; i < shp.PointMs.Count; i++)
                {
                    p = shp.PointMs[i];

                    float x = (float)(mapScale * (p.X - shp.FileHeader.Xmin) + mapOffset[0]);
                    float y = (float)(mapScale * (shp.FileHeader.Ymax - p.Y) + mapOffset[1]);
                    g.DrawString("°", f, br, x, y);
                }
            }
        }
        /// <summary>
        /// Draws the PointZ list the same way as DrawPoints; Z is not shown.
        /// </summary>
        private void DrawPointZs(Graphics g)
        {
            SolidBrush br = new SolidBrush(Color.Crimson);
            Font f = new Font("Arial", 6);

            // Same single-point case as DrawPoints: a zero extent gives an infinite scale.
            if (shp.PointZs.Count == 1)
            {
                g.DrawString("+", f, br, pctOutput.Width / 2.0f, pctOutput.Height / 2.0f);
            }
            else
            {
                PointZ p;
                for (int i = 0; i < shp.PointZs.Count; i++)
                {
                    p = shp.PointZs[i];

                    float x = (float)(mapScale * (p.X - shp.FileHeader.Xmin) + mapOffset[0]);
                    float y = (float)(mapScale * (shp.FileHeader.Ymax - p.Y) + mapOffset[1]);
                    g.DrawString("°", f, br, x, y);
                }
            }
        }
        /// <summary>
        /// Draws each polyline in blue. All vertices are first transformed into tmpPoint, and each
        /// part is then drawn as its own segments, so separate parts are not joined to each other.
        /// </summary>
        private void DrawPolyLines(Graphics g)
        {
            Pen ink = new Pen(Color.Blue, 1);
            Polyline p;

            for (int i = 0; i < shp.Polylines.Count; i++)
            {
                p = shp.Polylines[i];

                // Convert points
                PointF[] tmpPoint = new PointF[p.NumPoints];
                for (int j = 0; j < p.NumPoints; j++)
                {
                    // Position in pixels
                    tmpPoint[j].X = (float)(mapScale * (p.Points[j].X - shp.FileHeader.Xmin) + mapOffset[0]);
                    tmpPoint[j].Y = (float)(mapScale * (shp.FileHeader.Ymax - p.Points[j].Y) + mapOffset[1]);
                }

                // Draw part
                for (int j = 0; j < p.NumParts; j++)
                {
                    // a is the part's first vertex and b its end bound, with the last part ending
                    // at NumPoints. Example: Parts {0, 4} with 7 points gives part 0 b = 3, so
                    // segments 0-1 and 1-2 are drawn; part 1 gets b = 7, so segments 4-5 and 5-6
                    // are drawn.
                    int a = p.Parts[j];
                    int b;

                    if (j == p.NumParts - 1)
                        b = p.NumPoints;
                    else
                        b = p.Parts[j + 1] - 1;

                    for (int k = a; k < b - 1; k++)
                        g.DrawLine(ink, tmpPoint[k], tmpPoint[k + 1]);
                }
            }
        }
        /// <summary>
        /// Draws PolylineZ records the same way as DrawPolyLines, using X and Y only.
        /// </summary>
        private void DrawPolyLineZs(Graphics g)
        {
            Pen ink = new Pen(Color.Blue, 1);
            PolylineZ p;

            for (int i = 0; i < shp.PolylineZs.Count; i++)
            {
                p = shp.PolylineZs[i];

                // Convert points
                PointF[] tmpPoint = new PointF[p.NumPoints];
                for (int j = 0; j < p.NumPoints; j++)
                {
                    // Position in pixels
                    tmpPoint[j].X = (float)(mapScale * (p.Points[j].X - shp.FileHeader.Xmin) + mapOffset[0]);
                    tmpPoint[j].Y = (float)(mapScale * (shp.FileHeader.Ymax - p.Points[j].Y) + mapOffset[1]);
                }

                // Draw part
                for (int j = 0; j < p.NumParts; j++)
                {
                    int a = p.Parts[j];
                    int b;

                    if (j == p.NumParts - 1)
                        b = p.NumPoints;
                    else
                        b = p.Parts[j + 1] - 1;

                    for (int k = a; k < b - 1; k++)
                        g.DrawLine(ink, tmpPoint[k], tmpPoint[k + 1]);
                }
            }
        }
        /// <summary>
        /// Fills every polygon part, or only the selected polygon's parts in single mode, and then
        /// optionally outlines them. The colour is chosen per part: the winding colour by default,
        /// replaced by a legend colour or a colour from lornetixColorTable when a field is
        /// selected.
        /// </summary>
        private void DrawPolygons(Graphics g)
        {
            Pen ink = new Pen(Color.Black, 1);
            SolidBrush br = new SolidBrush(Color.Coral);
            Polygon p;

            // In single-polygon mode only the track bar's index is drawn. Otherwise every polygon
            // is drawn.
            int iMin = this.chkDrawSinglePolygon.Checked ? this.trkPolygonSelector.Value : 0;
            // Example: in single mode with Value 3, iMin is 3 and iMax is 4, so only Polygons[3]
            // is drawn.
            int iMax = this.chkDrawSinglePolygon.Checked ? this.trkPolygonSelector.Value + 1 : this.shp.Polygons.Count;

            for (int i = iMin; i < iMax; i++)
            {
                p = shp.Polygons[i];

                // Convert points
                PointF[] tmpPoint = new PointF[p.NumPoints];
                for (int j = 0; j < p.NumPoints; j++)
                {
                    // Position in pixels
                    tmpPoint[j].X = (float)(mapScale * (p.Points[j].X - shp.FileHeader.Xmin) + mapOffset[0]);
                    tmpPoint[j].Y = (float)(mapScale * (shp.FileHeader.Ymax - p.Points[j].Y) + mapOffset[1]);
                }

                // Draw part
                for (int j = 0; j < p.NumParts; j++)
                {
                    // from and to mark one part as in DrawPolyLines, and tmpArray receives the to
                    // - from points that start at from.
                    int from = p.Parts[j];
                    int to;

                    if (j == p.NumParts - 1)
                    {
                        to = p.NumPoints;
                    }
                    else
                    {
                        to = p.Parts[j + 1] - 1;
                    }

                    // Fill polygon
                    PointF[] tmpArray = new PointF[to - from];
                    // Each part is filled in its own call, so a hole is painted as a ring of its
                    // own rather than cut out. It gets the other winding colour when it is stored
                    // in the opposite direction.
                    Array.Copy(tmpPoint, from, tmpArray, 0, to - from);

                    // The area is computed in pixel space, where Y is flipped. Its sign therefore
                    // shows the ring's orientation mirrored compared with map coordinates, and
                    // that sign picks the default colour.
                    double area = SignedPolygonArea(tmpArray);

                    // Default colors
                    br.Color = area > 0 ? Color.Lime : Color.Red;

                    // Color by attribute? RecordValues
                    if (RecordValues != null)
                    {
                        // Legend color?
                        if (Legend.IsValid)
                        {
                            // The polygon index i is also the record index, so the legend colour
                            // comes from that polygon's value.
                            br.Color = Legend.GetColor(Convert.ToSingle(RecordValues[i]));
                        }
                        else
                        {
                            // Predefined LORNETIX color?
                            if (this.chklstFields.SelectedItem.ToString() == "TYPE")
                            {
                                try
                                {
                                    // A value that is not a number, or is not a key in the table,
                                    // throws. The catch keeps the winding colour set above and
                                    // writes the value to the console.
                                    int val = Convert.ToInt32(RecordValues[i]);
                                    br.Color = lornetixColorTable[val];
                                }
                                catch (Exception)
                                {
                                    // Continue..
                                    Console.WriteLine("Failed to get LORNETIX color for TYPE=" + RecordValues[i]);
                                }
                            }
                        }
                    }

                    // Winding fill mode fills self-overlapping parts solidly instead of leaving
                    // alternate regions empty.
                    g.FillPolygon(br, tmpArray, FillMode.Winding);

                    // Draw borders
                    if (chkDrawOutlines.Checked)
                    {
                        // The outline uses the original tmpPoint indexes with the same from and to
                        // bounds.
                        for (int k = from; k < to - 1; k++)
                        {
                            g.DrawLine(ink, tmpPoint[k], tmpPoint[k + 1]);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Draws PolygonZ records the same way as DrawPolygons, using X and Y only. Here only the
        /// legend can replace the winding colour; there is no TYPE table lookup.
        /// </summary>
        private void DrawPolygonZs(Graphics g)
        {
            Pen ink = new Pen(Color.Black, 1);
            SolidBrush br = new SolidBrush(Color.Coral);
            PolygonZ p;

            int iMin = this.chkDrawSinglePolygon.Checked ? this.trkPolygonSelector.Value : 0;
            // Maximum + 1 equals the PolygonZ count, because Process sets Maximum to nPolygons -
            // 1.
            int iMax = this.chkDrawSinglePolygon.Checked ? this.trkPolygonSelector.Value + 1 : this.trkPolygonSelector.Maximum + 1;

            for (int i = iMin; i < iMax; i++)
            {
                p = shp.PolygonZs[i];

                // Convert points
                PointF[] tmpPoint = new PointF[p.NumPoints];
                for (int j = 0; j < p.NumPoints; j++)
                {
                    // Position in pixels
                    tmpPoint[j].X = (float)(mapScale * (p.Points[j].X - shp.FileHeader.Xmin) + mapOffset[0]);
                    tmpPoint[j].Y = (float)(mapScale * (shp.FileHeader.Ymax - p.Points[j].Y) + mapOffset[1]);
                }

                // Draw part
                for (int j = 0; j < p.NumParts; j++)
                {
                    int from = p.Parts[j];
                    int to;

                    if (j == p.NumParts - 1)
                    {
                        to = p.NumPoints;
                    }
                    else
                    {
                        to = p.Parts[j + 1] - 1;
                    }

                    // Fill polygon
                    PointF[] tmpArray = new PointF[to - from];
                    Array.Copy(tmpPoint, from, tmpArray, 0, to - from);

                    // Here the orientation colour is computed only when no legend colour applies.
                    if (this.RecordValues != null && this.Legend.IsValid)
                    {
                        // RecordValues is tested first, so Legend is never read before a field has
                        // been chosen.
                        br.Color = Legend.GetColor(Convert.ToSingle(this.RecordValues[i]));
                    }
                    else
                    {
                        double area = SignedPolygonArea(tmpArray);
                        br.Color = area > 0 ? Color.Lime : Color.Red;
                    }


                    // Each part is filled separately, as in DrawPolygons.
                    g.FillPolygon(br, tmpArray, FillMode.Winding);

                    // Draw borders
                    if (chkDrawOutlines.Checked)
                    {
                        for (int k = from; k < to - 1; k++)
                        {
                            g.DrawLine(ink, tmpPoint[k], tmpPoint[k + 1]);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// This is the shoelace sum without a wrap-around term. Shapefile rings repeat their first
        /// point at the end, so the closing edge is already included. For example,
        /// (0,0),(1,0),(1,1),(0,1),(0,0) gives 1.
        /// </summary>
        private double SignedPolygonArea(PointF[] tmpArray)
        {
            // With fewer than two points the loop does not run and 0 is returned, which the
            // callers colour Red.
            double area = 0;

            for (int i = 0; i < tmpArray.Length - 1; i++)
            {
                area += tmpArray[i].X * tmpArray[i + 1].Y;
                area -= tmpArray[i].Y * tmpArray[i + 1].X;
            }

            return area / 2;
        }

        #endregion
        #region Attribute handling (polygon)
        /// <summary>
        /// Returns the index of the first polygon, starting from the cached one, whose outer ring
        /// contains the point and none of whose inner parts do, or -1 if there is none. On a hit
        /// the index stays in storedPolygonIndex for the next call.
        /// </summary>
        private int InPolygonIndex(Cartesian point)
        {
            // count is how many polygons have been tried, and the loop stops when it reaches the
            // polygon count.
            int count = 0;

            // handle default value
            if (this.storedPolygonIndex == -1)
                this.storedPolygonIndex = 0;

            // Search polygons
            int j = this.storedPolygonIndex;

            // Search starts at the last hit and wraps around with the modulo. Consecutive mouse
            // moves inside the same polygon then need only one point-in-polygon test. Every
            // polygon is tried at most once, then storedPolygonIndex is reset to -1.
            do
            {
                // Points: outer part
                Mivatix.Shp.Polygon p = this.shp.Polygons[this.storedPolygonIndex];
                int n;

                // Points: inner part
                List<Cartesian[]> inners = new List<Cartesian[]>();

                // Is simple?
                bool hasInner = p.NumParts > 1;

                // For a single-part polygon, all its points form the outer ring.
                if (!hasInner)
                {
                    // Use all points
                    n = p.NumPoints;
                }
                else
                {
                    // The outer ring is taken to be part 0, so it is the points before Parts[1].
                    n = p.Parts[1];

                    // Inner parts (reverse order)
                    int iPart = p.NumParts - 1;
                    // Collects the inner parts from the last one down to part 1, stepping back one
                    // part per pass. Example: Parts {0, 10, 15} with 20 points adds points 15..19,
                    // then 10..14, and stops when iFrom reaches Parts[0] = 0.
                    int iTo = p.NumPoints;
                    int iFrom = p.Parts[iPart];

                    do
                    {
                        int m = iTo - iFrom;
                        Cartesian[] tmpArray = new Cartesian[m];
                        for (int i = iFrom; i < iTo; i++)
                        {
                            tmpArray[i - iFrom] = new Cartesian(p.Points[i].X, p.Points[i].Y);
                        }

                        // Add item
                        inners.Add(tmpArray);

                        // Next
                        iTo = iFrom;
                        // The pre-decrement moves to the previous part's start before the loop
                        // test, so the loop ends on reaching part 0, which starts at index 0.
                        iFrom = p.Parts[--iPart];
                    }
                    while (iFrom > 0);
                }

                // Only the first n points go into the outer test: the whole ring for a single-part
                // polygon, and part 0 otherwise.
                Cartesian[] outer = new Cartesian[n];

                // Use whole polygon
                for (int i = 0; i < n; i++)
                {
                    outer[i] = new Cartesian(p.Points[i].X, p.Points[i].Y);
                }

                // Check if in outer polygon
                bool inOuter = CrsDefs.InPolygon(outer, point);

                // In?
                if (inOuter)
                {
                    // Need to test inner polygon (hole)
                    if (hasInner)
                    {
                        // Exclude holes
                        bool inInners = false;

                        // Check each polygon
                        for (int i = 0; i < inners.Count; i++)
                        {
                            // A point inside any hole does not count as inside the polygon, so the
                            // search moves on to the next polygon.
                            inInners = CrsDefs.InPolygon(inners[i], point);
                            if (inInners)
                            {
                                break;
                            }
                        }

                        // Return index if not inside any inner polygon
                        if (!inInners)
                        {
                            // On a hit, storedPolygonIndex keeps this polygon, so the next mouse
                            // move tests it first.
                            return this.storedPolygonIndex;
                        }
                    }
                    else
                    {
                        // It is in and there is not inner
                        return this.storedPolygonIndex;
                    }
                }

                // Not
                count++;
                // Example: with 5 polygons and a start j of 3, the polygons tried are 3, 4, 0, 1
                // and 2. j stays fixed, so the modulo walks forward from the starting polygon.
                this.storedPolygonIndex = (j + count) % this.shp.Polygons.Count;
            }
            while (count < this.shp.Polygons.Count);

            // Not found
            this.storedPolygonIndex = -1;
            // The value -1 also makes the next search start again at index 0.
            return this.storedPolygonIndex;
        }
        /// <summary>
        /// Runs the same search as InPolygonIndex over the PolygonZs list.
        /// </summary>
        private int InPolygonZIndex(Cartesian point)
        {
            int count = 0;

            // handle default value
            if (this.storedPolygonIndex == -1)
                this.storedPolygonIndex = 0;

            // Search polygons
            int j = this.storedPolygonIndex;

            // Same search as InPolygonIndex, but over PolygonZs, using only X and Y. It shares the
            // storedPolygonIndex cache, which is fine because a file yields either Polygons or
            // PolygonZs and the mouse handler tries Polygons first.
            do
            {
                // Points: outer part
                PolygonZ p = this.shp.PolygonZs[this.storedPolygonIndex];
                int n;

                // Points: inner part
                List<Cartesian[]> inners = new List<Cartesian[]>();

                // Is simple?
                bool hasInner = p.NumParts > 1;

                if (!hasInner)
                {
                    // Use all points
                    n = p.NumPoints;
                }
                else
                {
                    // The outer ring is taken to be part 0, as in InPolygonIndex.
                    n = p.Parts[1];

                    // Inner parts (reverse order)
                    int iPart = p.NumParts - 1;
                    int iTo = p.NumPoints;
                    int iFrom = p.Parts[iPart];

                    do
                    {
                        int m = iTo - iFrom;
                        Cartesian[] tmpArray = new Cartesian[m];
                        for (int i = iFrom; i < iTo; i++)
                        {
                            tmpArray[i - iFrom] = new Cartesian(p.Points[i].X, p.Points[i].Y);
                        }

                        // Add item
                        inners.Add(tmpArray);

                        // Next
                        iTo = iFrom;
                        iFrom = p.Parts[--iPart];
                    }
                    while (iFrom > 0);
                }

                Cartesian[] outer = new Cartesian[n];

                // Use whole polygon
                for (int i = 0; i < n; i++)
                {
                    outer[i] = new Cartesian(p.Points[i].X, p.Points[i].Y);
                }

                // Check if in outer polygon
                bool inOuter = CrsDefs.InPolygon(outer, point);

                // In?
                if (inOuter)
                {
                    // Need to test inner polygon (hole)
                    if (hasInner)
                    {
                        // Exclude holes
                        bool inInners = false;

                        // Check each polygon
                        for (int i = 0; i < inners.Count; i++)
                        {
                            inInners = CrsDefs.InPolygon(inners[i], point);
                            if (inInners)
                            {
                                break;
                            }
                        }

                        // Return index if not inside any inner polygon
                        if (!inInners)
                        {
                            return this.storedPolygonIndex;
                        }
                    }
                    else
                    {
                        // It is in and there is not inner
                        return this.storedPolygonIndex;
                    }
                }

                // Not
                count++;
                // Wraps around the PolygonZ count in the same way as the polygon search.
                this.storedPolygonIndex = (j + count) % this.shp.PolygonZs.Count;
            }
            while (count < this.shp.PolygonZs.Count);

            // Not found
            this.storedPolygonIndex = -1;
            return this.storedPolygonIndex;
        }
        #endregion

        /// <summary>
        /// Returns the index of the PointM closest to the point by squared distance. Ties keep the
        /// earlier index because the comparison is strict. Example: dx 3 and dy 4 give d2 = 25.
        /// </summary>
        private int GetNearestNeighborIndex(Cartesian point)
        {
            int iMin = 0;
            // Distances are compared squared, so no square root is taken. The start value of
            // 2000000 means that if every point is farther than about 1414 units, index 0 is
            // returned.
            double min = 2000000;
            for (int i = 0; i < shp.PointMs.Count; i++)
            {
                double dx = shp.PointMs[i].X - point.X;
                double dy = shp.PointMs[i].Y - point.Y;
                double d2 = dx * dx + dy * dy;

                if (d2 < min)
                {
                    min = d2;
                    iMin = i;
                }
            }

            return iMin;
        }

        /// <summary>
        /// Decides whether the polygon file is a regular grid of equal rectangles and, if so,
        /// builds raster with the cell size, grid dimensions, origin and a cell-to-record table.
        /// The first cell's shape is checked in full, the others are sampled for size and
        /// alignment, and then every polygon is mapped into the grid by its centre.
        /// </summary>
        private Boolean ValidateRaster()
        {
            /*
             * For each polygon/cell in the shapefile, the follow criteria
             * must be validated as true...
             * 
             * 1) Shape type  == POLYGON/CONTOUR
             * 2) Polygon     -> one polygon per record
             * 3) Points      -> exactly 4 vertices (first = last)
             * 4) Vertex 0.X == bounding box Xmin OR Xmax
             * 5) Vertex 0.Y == bounding box Ymin OR Ymax
             * 6) Polygons    -> have same vertex-extents (+/- tolerance)
             * 7) Offset      -> are integers
             * 8) Offset      -> are under given tolerance in width
             * 9) Offset      -> are under given tolerance in height
             */
            if (this.shp.FileHeader.Type != ShapeType.Polygon)
                return false;

            // An empty polygon list gives no cell to take a size from.
            if (this.shp.Polygons.Count == 0)
                return false;

            // properties of first cell
            Mivatix.Shp.Polygon p = this.shp.Polygons[0];

            // Five stored points, with the first repeated at the end, mean four distinct corners.
            bool one = p.NumPoints - 1 == 4;
            // If vertex 0 lies on the box's left edge, vertex 2 must lie on the right edge, and
            // otherwise on the left. Example: box 0,0,10,10 with points
            // (0,0),(0,10),(10,10),(10,0),(0,0) passes both this test and the Y test.
            bool two = (p.Points[0].X == p.Box[0]) ? (p.Points[2].X == p.Box[2]) : (p.Points[2].X == p.Box[0]);
            bool three = (p.Points[1].Y == p.Box[1]) ? (p.Points[3].Y == p.Box[3]) : (p.Points[3].Y == p.Box[1]);

            if (!one || two == false || three == false)
                return false;

            // width        : [m]
            // height       : [m]
            double cellWidth = p.Box[2] - p.Box[0];
            // Box is read as Xmin, Ymin, Xmax, Ymax, so these are the first cell's width and
            // height.
            double cellHeight = p.Box[3] - p.Box[1];

            // Sanity checks on the first cell only. It must have five stored points, with vertex 0
            // and vertex 2 on opposite sides of the box in X, and vertex 1 and vertex 3 on
            // opposite sides in Y. Together these say the ring is an axis-aligned rectangle.
            for (int i = 1; i < this.shp.Polygons.Count; i += POLYGON_INCREMENT)
            {
                // The sampled polygons are 1, 9, 17 and so on. The cell at index 0 was used to
                // seed the sizes.
                p = this.shp.Polygons[i];

                double width = p.Box[2] - p.Box[0];
                double dx = Math.Abs(width - cellWidth);
                // Example: with cellWidth 10, widths up to 10.5 pass. A width of 10.2 passes and
                // moves cellWidth to 10.1.
                if (dx > cellWidth * RASTER_TOLERANCE)
                    return false;

                // update with average
                cellWidth = (cellWidth + width) / 2;

                double height = p.Box[3] - p.Box[1];
                double dy = Math.Abs(height - cellHeight);
                if (dy > cellHeight * RASTER_TOLERANCE)
                    return false;

                // Each new sample gets half the weight, and all earlier ones together get the
                // other half.
                cellHeight = (cellHeight + height) / 2;

                // offset to origin
                double x1 = (p.Box[2] - this.shp.FileHeader.Xmin) / cellWidth;
                // The cell's right edge should lie a whole number of cells from Xmin, and the
                // distance to the nearest whole number is divided by that number. Example: 52
                // units at cell size 10 gives 5.2, which rounds to 5, a relative error of 0.04,
                // which passes.
                double ix1 = Math.Round(x1);
                x1 = Math.Abs((x1 - ix1) / ix1);

                double y1 = (p.Box[3] - this.shp.FileHeader.Ymin) / cellHeight;
                // The top edge is checked the same way, measured from Ymin.
                double iy1 = Math.Round(y1);
                y1 = Math.Abs((y1 - iy1) / iy1);

                if (x1 > RASTER_TOLERANCE || y1 > RASTER_TOLERANCE)
                    return false;
            }

            // Fill info
            this.raster = new RasterMap();
            // The averaged cell size from the samples, not the first cell's size, becomes the grid
            // resolution.
            this.raster.Resolution.X = cellWidth;
            this.raster.Resolution.Y = cellHeight;

            // The grid size comes from the header extent divided by the averaged cell size,
            // rounded. An extent of 500 with a cell size of 10.01 gives 49.95, which rounds to 50
            // columns.
            this.raster.Columns = (int)Math.Round((this.shp.FileHeader.Xmax-this.shp.FileHeader.Xmin)/this.raster.Resolution.X);
            // Rows come from the Y extent in the same way as columns from the X extent.
            this.raster.Rows = (int)Math.Round((this.shp.FileHeader.Ymax - this.shp.FileHeader.Ymin) / this.raster.Resolution.Y);
            this.raster.Offset.X = this.shp.FileHeader.Xmin;
            this.raster.Offset.Y = this.shp.FileHeader.Ymin;

            // Create look-up table
            this.raster.RecordIndices = new int[this.raster.Columns, this.raster.Rows];

            // Every cell starts at -1, the "no record" value that MouseMove checks for.
            for (int i = 0; i < this.raster.Columns; i++)
            {
                for (int j = 0; j < this.raster.Rows; j++)
                {
                    this.raster.RecordIndices[i, j] = -1;
                }
            }

            // For each polygon .. set rasterr indices
            for (int i = 0; i < this.shp.Polygons.Count; i++)
            {
                // Every polygon is placed into the grid, not only the sampled ones.
                p = this.shp.Polygons[i];

                // The cell centre is used, not a corner, so that truncating to an int cannot land
                // on the neighbouring cell when edges sit exactly on grid lines.
                double cx = (p.Box[0] + p.Box[2]) / 2.0;
                double cy = (p.Box[1] + p.Box[3]) / 2.0;

                // Example: a box from 20,30 to 30,40, with origin 0,0 and resolution 10, has its
                // centre at 25,35 and lands in column 2, row 3. If two polygons fall in the same
                // cell, the later index overwrites the earlier one.
                int ix = (int)((cx - this.raster.Offset.X) / this.raster.Resolution.X);
                int iy = (int)((cy - this.raster.Offset.Y) / this.raster.Resolution.Y);

                this.raster.RecordIndices[ix, iy] = i;
            }

            // It is a regular grid
            return true;
        }

        /// <summary>
        /// Disposes the designer container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Creates every control, lays them out and wires the event handlers this form reacts to.
        /// These are Browse, Show table, Reverse, the conversion buttons, the picture's Paint and
        /// MouseMove, the field list and the polygon tool controls. Layout is suspended while
        /// controls are added and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.lblFileSize = new Label();
            this.lblFileCreation = new Label();
            this.label2 = new Label();
            this.txtFile = new TextBox();
            this.btnBrowse = new Button();
            this.label4 = new Label();
            this.label1 = new Label();
            this.lblFileExtension = new Label();
            this.groupBox3 = new GroupBox();
            this.pctOutput = new PictureBox();
            this.lblX = new Label();
            this.lblY = new Label();
            this.lblValue = new Label();
            this.chkDrawOutlines = new CheckBox();
            this.tabControl1 = new TabControl();
            this.tabPageShp = new TabPage();
            this.groupBox2 = new GroupBox();
            this.lblShpFileCode = new Label();
            this.lblShpFileLength = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.lblShpVersion = new Label();
            this.label10 = new Label();
            this.lblShpShapeType = new Label();
            this.label9 = new Label();
            this.label14 = new Label();
            this.txtShpXmin = new TextBox();
            this.txtShpXmax = new TextBox();
            this.txtShpYmin = new TextBox();
            this.txtShpYmax = new TextBox();
            this.txtShpZmin = new TextBox();
            this.txtShpZmax = new TextBox();
            this.txtShpMmin = new TextBox();
            this.txtShpMmax = new TextBox();
            this.label3 = new Label();
            this.label22 = new Label();
            this.label24 = new Label();
            this.label25 = new Label();
            this.groupBox4 = new GroupBox();
            this.lblnPoint = new Label();
            this.lblnPolyLine = new Label();
            this.label11 = new Label();
            this.label12 = new Label();
            this.label13 = new Label();
            this.lblnPolygon = new Label();
            this.label5 = new Label();
            this.lblnPolygonM = new Label();
            this.lblnPointM = new Label();
            this.lblnPolyLineM = new Label();
            this.label16 = new Label();
            this.label17 = new Label();
            this.lblnMulitPoint = new Label();
            this.label32 = new Label();
            this.lblnMulitPatch = new Label();
            this.label34 = new Label();
            this.label35 = new Label();
            this.lblnMulitPointM = new Label();
            this.label37 = new Label();
            this.label42 = new Label();
            this.label43 = new Label();
            this.lblnPolygonZ = new Label();
            this.lblnPointZ = new Label();
            this.lblnPolyLineZ = new Label();
            this.lblnMulitPointZ = new Label();
            this.tabPageShx = new TabPage();
            this.groupBox6 = new GroupBox();
            this.lblnCount = new Label();
            this.label20 = new Label();
            this.groupBox5 = new GroupBox();
            this.label23 = new Label();
            this.label26 = new Label();
            this.txtShxXmax = new TextBox();
            this.txtShxYmin = new TextBox();
            this.txtShxYmax = new TextBox();
            this.txtShxZmin = new TextBox();
            this.txtShxZmax = new TextBox();
            this.txtShxMmin = new TextBox();
            this.txtShxMmax = new TextBox();
            this.label27 = new Label();
            this.label28 = new Label();
            this.label29 = new Label();
            this.label30 = new Label();
            this.lblShxFileCode = new Label();
            this.lblShxFileLength = new Label();
            this.label15 = new Label();
            this.label18 = new Label();
            this.label19 = new Label();
            this.lblShxVersion = new Label();
            this.label21 = new Label();
            this.lblShxShapeType = new Label();
            this.txtShxXmin = new TextBox();
            this.tabPageDbf = new TabPage();
            this.groupBox7 = new GroupBox();
            this.lblDbfSignature = new Label();
            this.lblDbfLastUpdate = new Label();
            this.label39 = new Label();
            this.label40 = new Label();
            this.label41 = new Label();
            this.lblDbfnRecords = new Label();
            this.groupBox8 = new GroupBox();
            this.chklstFields = new CheckedListBox();
            this.btnShowTable = new Button();
            this.tabPageExtra = new TabPage();
            this.gpbConversions = new GroupBox();
            this.btnConvertPointMToPoint = new Button();
            this.btnConvertPolylineZ = new Button();
            this.btnConvertPolygonZ = new Button();
            this.gpbPolygon = new GroupBox();
            this.lblVertexOrder = new Label();
            this.label31 = new Label();
            this.btnReverse = new Button();
            this.lblPolygonArea = new Label();
            this.label36 = new Label();
            this.trkPolygonSelector = new TrackBar();
            this.chkDrawSinglePolygon = new CheckBox();
            this.grpPolygonTools = new GroupBox();
            this.lblPolygonIndex = new Label();
            this.btnConvertPointMToPointZ = new Button();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctOutput)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPageShp.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tabPageShx.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tabPageDbf.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.tabPageExtra.SuspendLayout();
            this.gpbConversions.SuspendLayout();
            this.gpbPolygon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkPolygonSelector)).BeginInit();
            this.grpPolygonTools.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblFileSize);
            this.groupBox1.Controls.Add(this.lblFileCreation);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtFile);
            this.groupBox1.Controls.Add(this.btnBrowse);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.lblFileExtension);
            this.groupBox1.FlatStyle = FlatStyle.System;
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(344, 104);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "File";
            // 
            // lblFileSize
            // 
            this.lblFileSize.Location = new System.Drawing.Point(96, 46);
            this.lblFileSize.Name = "lblFileSize";
            this.lblFileSize.Size = new System.Drawing.Size(160, 16);
            this.lblFileSize.TabIndex = 0;
            this.lblFileSize.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblFileCreation
            // 
            this.lblFileCreation.Location = new System.Drawing.Point(96, 63);
            this.lblFileCreation.Name = "lblFileCreation";
            this.lblFileCreation.Size = new System.Drawing.Size(160, 16);
            this.lblFileCreation.TabIndex = 0;
            this.lblFileCreation.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 16);
            this.label2.TabIndex = 0;
            this.label2.Text = "File size:";
            this.label2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtFile
            // 
            this.txtFile.Location = new System.Drawing.Point(8, 22);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new System.Drawing.Size(232, 20);
            this.txtFile.TabIndex = 1;
            // 
            // btnBrowse
            // 
            this.btnBrowse.FlatStyle = FlatStyle.System;
            this.btnBrowse.Location = new System.Drawing.Point(256, 21);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 2;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 63);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 16);
            this.label4.TabIndex = 0;
            this.label4.Text = "File creation:";
            this.label4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 80);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "File extension:";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblFileExtension
            // 
            this.lblFileExtension.Location = new System.Drawing.Point(96, 80);
            this.lblFileExtension.Name = "lblFileExtension";
            this.lblFileExtension.Size = new System.Drawing.Size(160, 16);
            this.lblFileExtension.TabIndex = 0;
            this.lblFileExtension.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.pctOutput);
            this.groupBox3.Controls.Add(this.lblX);
            this.groupBox3.Controls.Add(this.lblY);
            this.groupBox3.Controls.Add(this.lblValue);
            this.groupBox3.FlatStyle = FlatStyle.System;
            this.groupBox3.Location = new System.Drawing.Point(358, 6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(481, 502);
            this.groupBox3.TabIndex = 6;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Map";
            // 
            // pctOutput
            // 
            this.pctOutput.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.pctOutput.BackColor = SystemColors.Control;
            this.pctOutput.Location = new System.Drawing.Point(8, 16);
            this.pctOutput.Name = "pctOutput";
            this.pctOutput.Size = new System.Drawing.Size(465, 454);
            this.pctOutput.TabIndex = 5;
            this.pctOutput.TabStop = false;
            this.pctOutput.Paint += new PaintEventHandler(this.pctOutput_Paint);
            this.pctOutput.MouseMove += new MouseEventHandler(this.pctOutput_MouseMove);
            // 
            // lblX
            // 
            this.lblX.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lblX.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblX.Location = new System.Drawing.Point(8, 478);
            this.lblX.Name = "lblX";
            this.lblX.Size = new System.Drawing.Size(96, 16);
            this.lblX.TabIndex = 0;
            this.lblX.Text = "X = 0.0";
            this.lblX.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblY
            // 
            this.lblY.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lblY.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblY.Location = new System.Drawing.Point(112, 478);
            this.lblY.Name = "lblY";
            this.lblY.Size = new System.Drawing.Size(96, 16);
            this.lblY.TabIndex = 0;
            this.lblY.Text = "Y = 0.0";
            this.lblY.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblValue
            // 
            this.lblValue.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lblValue.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblValue.Location = new System.Drawing.Point(216, 478);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(200, 16);
            this.lblValue.TabIndex = 0;
            this.lblValue.Text = "Value = 0";
            this.lblValue.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // chkDrawOutlines
            // 
            this.chkDrawOutlines.AutoSize = true;
            this.chkDrawOutlines.BackColor = Color.Transparent;
            this.chkDrawOutlines.Location = new System.Drawing.Point(214, 20);
            this.chkDrawOutlines.Name = "chkDrawOutlines";
            this.chkDrawOutlines.Size = new System.Drawing.Size(117, 17);
            this.chkDrawOutlines.TabIndex = 6;
            this.chkDrawOutlines.Text = "Display border lines";
            this.chkDrawOutlines.UseVisualStyleBackColor = false;
            this.chkDrawOutlines.CheckedChanged += new EventHandler(this.chkDrawOutlines_CheckedChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageShp);
            this.tabControl1.Controls.Add(this.tabPageShx);
            this.tabControl1.Controls.Add(this.tabPageDbf);
            this.tabControl1.Controls.Add(this.tabPageExtra);
            this.tabControl1.Location = new System.Drawing.Point(8, 116);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(344, 312);
            this.tabControl1.TabIndex = 7;
            // 
            // tabPageShp
            // 
            this.tabPageShp.BackColor = SystemColors.ControlLightLight;
            this.tabPageShp.Controls.Add(this.groupBox2);
            this.tabPageShp.Controls.Add(this.groupBox4);
            this.tabPageShp.Location = new System.Drawing.Point(4, 22);
            this.tabPageShp.Name = "tabPageShp";
            this.tabPageShp.Size = new System.Drawing.Size(336, 286);
            this.tabPageShp.TabIndex = 0;
            this.tabPageShp.Text = "SHP";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblShpFileCode);
            this.groupBox2.Controls.Add(this.lblShpFileLength);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.lblShpVersion);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.lblShpShapeType);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.txtShpXmin);
            this.groupBox2.Controls.Add(this.txtShpXmax);
            this.groupBox2.Controls.Add(this.txtShpYmin);
            this.groupBox2.Controls.Add(this.txtShpYmax);
            this.groupBox2.Controls.Add(this.txtShpZmin);
            this.groupBox2.Controls.Add(this.txtShpZmax);
            this.groupBox2.Controls.Add(this.txtShpMmin);
            this.groupBox2.Controls.Add(this.txtShpMmax);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label22);
            this.groupBox2.Controls.Add(this.label24);
            this.groupBox2.Controls.Add(this.label25);
            this.groupBox2.FlatStyle = FlatStyle.System;
            this.groupBox2.Location = new System.Drawing.Point(8, 8);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(320, 160);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "File Header";
            // 
            // lblShpFileCode
            // 
            this.lblShpFileCode.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblShpFileCode.Location = new System.Drawing.Point(96, 16);
            this.lblShpFileCode.Name = "lblShpFileCode";
            this.lblShpFileCode.Size = new System.Drawing.Size(160, 16);
            this.lblShpFileCode.TabIndex = 0;
            this.lblShpFileCode.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblShpFileLength
            // 
            this.lblShpFileLength.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblShpFileLength.Location = new System.Drawing.Point(96, 32);
            this.lblShpFileLength.Name = "lblShpFileLength";
            this.lblShpFileLength.Size = new System.Drawing.Size(160, 16);
            this.lblShpFileLength.TabIndex = 0;
            this.lblShpFileLength.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(8, 16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 16);
            this.label6.TabIndex = 0;
            this.label6.Text = "File code:";
            this.label6.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(8, 32);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 16);
            this.label7.TabIndex = 0;
            this.label7.Text = "File length:";
            this.label7.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(8, 48);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(80, 16);
            this.label8.TabIndex = 0;
            this.label8.Text = "Version:";
            this.label8.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblShpVersion
            // 
            this.lblShpVersion.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblShpVersion.Location = new System.Drawing.Point(96, 48);
            this.lblShpVersion.Name = "lblShpVersion";
            this.lblShpVersion.Size = new System.Drawing.Size(160, 16);
            this.lblShpVersion.TabIndex = 0;
            this.lblShpVersion.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(8, 64);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(80, 16);
            this.label10.TabIndex = 0;
            this.label10.Text = "Shape type:";
            this.label10.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblShpShapeType
            // 
            this.lblShpShapeType.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblShpShapeType.Location = new System.Drawing.Point(96, 64);
            this.lblShpShapeType.Name = "lblShpShapeType";
            this.lblShpShapeType.Size = new System.Drawing.Size(160, 16);
            this.lblShpShapeType.TabIndex = 0;
            this.lblShpShapeType.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(8, 106);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(32, 16);
            this.label9.TabIndex = 0;
            this.label9.Text = "Min:";
            this.label9.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label14
            // 
            this.label14.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(8, 130);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(32, 16);
            this.label14.TabIndex = 0;
            this.label14.Text = "Max:";
            this.label14.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtShpXmin
            // 
            this.txtShpXmin.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtShpXmin.Location = new System.Drawing.Point(56, 104);
            this.txtShpXmin.Name = "txtShpXmin";
            this.txtShpXmin.ReadOnly = true;
            this.txtShpXmin.Size = new System.Drawing.Size(56, 18);
            this.txtShpXmin.TabIndex = 1;
            // 
            // txtShpXmax
            // 
            this.txtShpXmax.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtShpXmax.Location = new System.Drawing.Point(56, 128);
            this.txtShpXmax.Name = "txtShpXmax";
            this.txtShpXmax.ReadOnly = true;
            this.txtShpXmax.Size = new System.Drawing.Size(56, 18);
            this.txtShpXmax.TabIndex = 2;
            // 
            // txtShpYmin
            // 
            this.txtShpYmin.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtShpYmin.Location = new System.Drawing.Point(120, 104);
            this.txtShpYmin.Name = "txtShpYmin";
            this.txtShpYmin.ReadOnly = true;
            this.txtShpYmin.Size = new System.Drawing.Size(56, 18);
            this.txtShpYmin.TabIndex = 3;
            // 
            // txtShpYmax
            // 
            this.txtShpYmax.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtShpYmax.Location = new System.Drawing.Point(120, 128);
            this.txtShpYmax.Name = "txtShpYmax";
            this.txtShpYmax.ReadOnly = true;
            this.txtShpYmax.Size = new System.Drawing.Size(56, 18);
            this.txtShpYmax.TabIndex = 4;
            // 
            // txtShpZmin
            // 
            this.txtShpZmin.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtShpZmin.Location = new System.Drawing.Point(184, 104);
            this.txtShpZmin.Name = "txtShpZmin";
            this.txtShpZmin.ReadOnly = true;
            this.txtShpZmin.Size = new System.Drawing.Size(56, 18);
            this.txtShpZmin.TabIndex = 5;
            // 
            // txtShpZmax
            // 
            this.txtShpZmax.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtShpZmax.Location = new System.Drawing.Point(184, 128);
            this.txtShpZmax.Name = "txtShpZmax";
            this.txtShpZmax.ReadOnly = true;
            this.txtShpZmax.Size = new System.Drawing.Size(56, 18);
            this.txtShpZmax.TabIndex = 6;
            // 
            // txtShpMmin
            // 
            this.txtShpMmin.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtShpMmin.Location = new System.Drawing.Point(248, 104);
            this.txtShpMmin.Name = "txtShpMmin";
            this.txtShpMmin.ReadOnly = true;
            this.txtShpMmin.Size = new System.Drawing.Size(56, 18);
            this.txtShpMmin.TabIndex = 7;
            // 
            // txtShpMmax
            // 
            this.txtShpMmax.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtShpMmax.Location = new System.Drawing.Point(248, 128);
            this.txtShpMmax.Name = "txtShpMmax";
            this.txtShpMmax.ReadOnly = true;
            this.txtShpMmax.Size = new System.Drawing.Size(56, 18);
            this.txtShpMmax.TabIndex = 8;
            // 
            // label3
            // 
            this.label3.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(56, 88);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 16);
            this.label3.TabIndex = 0;
            this.label3.Text = "X";
            this.label3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label22
            // 
            this.label22.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(120, 88);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(32, 16);
            this.label22.TabIndex = 0;
            this.label22.Text = "Y";
            this.label22.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label24
            // 
            this.label24.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label24.Location = new System.Drawing.Point(184, 88);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(32, 16);
            this.label24.TabIndex = 0;
            this.label24.Text = "Z";
            this.label24.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label25
            // 
            this.label25.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label25.Location = new System.Drawing.Point(248, 88);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(32, 16);
            this.label25.TabIndex = 0;
            this.label25.Text = "M";
            this.label25.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.lblnPoint);
            this.groupBox4.Controls.Add(this.lblnPolyLine);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Controls.Add(this.lblnPolygon);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.lblnPolygonM);
            this.groupBox4.Controls.Add(this.lblnPointM);
            this.groupBox4.Controls.Add(this.lblnPolyLineM);
            this.groupBox4.Controls.Add(this.label16);
            this.groupBox4.Controls.Add(this.label17);
            this.groupBox4.Controls.Add(this.lblnMulitPoint);
            this.groupBox4.Controls.Add(this.label32);
            this.groupBox4.Controls.Add(this.lblnMulitPatch);
            this.groupBox4.Controls.Add(this.label34);
            this.groupBox4.Controls.Add(this.label35);
            this.groupBox4.Controls.Add(this.lblnMulitPointM);
            this.groupBox4.Controls.Add(this.label37);
            this.groupBox4.Controls.Add(this.label42);
            this.groupBox4.Controls.Add(this.label43);
            this.groupBox4.Controls.Add(this.lblnPolygonZ);
            this.groupBox4.Controls.Add(this.lblnPointZ);
            this.groupBox4.Controls.Add(this.lblnPolyLineZ);
            this.groupBox4.Controls.Add(this.lblnMulitPointZ);
            this.groupBox4.FlatStyle = FlatStyle.System;
            this.groupBox4.Location = new System.Drawing.Point(8, 176);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(320, 104);
            this.groupBox4.TabIndex = 4;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Records";
            // 
            // lblnPoint
            // 
            this.lblnPoint.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblnPoint.Location = new System.Drawing.Point(64, 16);
            this.lblnPoint.Name = "lblnPoint";
            this.lblnPoint.Size = new System.Drawing.Size(32, 16);
            this.lblnPoint.TabIndex = 0;
            this.lblnPoint.Text = "0";
            this.lblnPoint.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblnPolyLine
            // 
            this.lblnPolyLine.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblnPolyLine.Location = new System.Drawing.Point(64, 32);
            this.lblnPolyLine.Name = "lblnPolyLine";
            this.lblnPolyLine.Size = new System.Drawing.Size(32, 16);
            this.lblnPolyLine.TabIndex = 0;
            this.lblnPolyLine.Text = "0";
            this.lblnPolyLine.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label11
            // 
            this.label11.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(8, 16);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(56, 16);
            this.label11.TabIndex = 0;
            this.label11.Text = "Point:";
            this.label11.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label12
            // 
            this.label12.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(8, 32);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(56, 16);
            this.label12.TabIndex = 0;
            this.label12.Text = "Polyline:";
            this.label12.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label13
            // 
            this.label13.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(8, 48);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(56, 16);
            this.label13.TabIndex = 0;
            this.label13.Text = "Polygon:";
            this.label13.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblnPolygon
            // 
            this.lblnPolygon.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblnPolygon.Location = new System.Drawing.Point(64, 48);
            this.lblnPolygon.Name = "lblnPolygon";
            this.lblnPolygon.Size = new System.Drawing.Size(32, 16);
            this.lblnPolygon.TabIndex = 0;
            this.lblnPolygon.Text = "0";
            this.lblnPolygon.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(216, 48);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 16);
            this.label5.TabIndex = 0;
            this.label5.Text = "PolygonM:";
            this.label5.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblnPolygonM
            // 
            this.lblnPolygonM.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblnPolygonM.Location = new System.Drawing.Point(272, 48);
            this.lblnPolygonM.Name = "lblnPolygonM";
            this.lblnPolygonM.Size = new System.Drawing.Size(40, 16);
            this.lblnPolygonM.TabIndex = 0;
            this.lblnPolygonM.Text = "0";
            this.lblnPolygonM.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblnPointM
            // 
            this.lblnPointM.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblnPointM.Location = new System.Drawing.Point(272, 16);
            this.lblnPointM.Name = "lblnPointM";
            this.lblnPointM.Size = new System.Drawing.Size(40, 16);
            this.lblnPointM.TabIndex = 0;
            this.lblnPointM.Text = "0";
            this.lblnPointM.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblnPolyLineM
            // 
            this.lblnPolyLineM.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblnPolyLineM.Location = new System.Drawing.Point(272, 32);
            this.lblnPolyLineM.Name = "lblnPolyLineM";
            this.lblnPolyLineM.Size = new System.Drawing.Size(40, 16);
            this.lblnPolyLineM.TabIndex = 0;
            this.lblnPolyLineM.Text = "0";
            this.lblnPolyLineM.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label16
            // 
            this.label16.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(216, 16);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(56, 16);
            this.label16.TabIndex = 0;
            this.label16.Text = "PointM:";
            this.label16.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label17
            // 
            this.label17.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(216, 32);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(56, 16);
            this.label17.TabIndex = 0;
            this.label17.Text = "PolylineM:";
            this.label17.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblnMulitPoint
            // 
            this.lblnMulitPoint.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblnMulitPoint.Location = new System.Drawing.Point(64, 64);
            this.lblnMulitPoint.Name = "lblnMulitPoint";
            this.lblnMulitPoint.Size = new System.Drawing.Size(32, 16);
            this.lblnMulitPoint.TabIndex = 0;
            this.lblnMulitPoint.Text = "0";
            this.lblnMulitPoint.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label32
            // 
            this.label32.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label32.Location = new System.Drawing.Point(8, 64);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(56, 16);
            this.label32.TabIndex = 0;
            this.label32.Text = "MultiPoint:";
            this.label32.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblnMulitPatch
            // 
            this.lblnMulitPatch.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblnMulitPatch.Location = new System.Drawing.Point(64, 80);
            this.lblnMulitPatch.Name = "lblnMulitPatch";
            this.lblnMulitPatch.Size = new System.Drawing.Size(32, 16);
            this.lblnMulitPatch.TabIndex = 0;
            this.lblnMulitPatch.Text = "0";
            this.lblnMulitPatch.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label34
            // 
            this.label34.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label34.Location = new System.Drawing.Point(8, 80);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(56, 16);
            this.label34.TabIndex = 0;
            this.label34.Text = "MultiPatch:";
            this.label34.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label35
            // 
            this.label35.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label35.Location = new System.Drawing.Point(216, 64);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(56, 16);
            this.label35.TabIndex = 0;
            this.label35.Text = "MultiPointM:";
            this.label35.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblnMulitPointM
            // 
            this.lblnMulitPointM.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblnMulitPointM.Location = new System.Drawing.Point(272, 64);
            this.lblnMulitPointM.Name = "lblnMulitPointM";
            this.lblnMulitPointM.Size = new System.Drawing.Size(40, 16);
            this.lblnMulitPointM.TabIndex = 0;
            this.lblnMulitPointM.Text = "0";
            this.lblnMulitPointM.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label37
            // 
            this.label37.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label37.Location = new System.Drawing.Point(112, 48);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(56, 16);
            this.label37.TabIndex = 0;
            this.label37.Text = "PolygonZ:";
            this.label37.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label42
            // 
            this.label42.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label42.Location = new System.Drawing.Point(112, 16);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(56, 16);
            this.label42.TabIndex = 0;
            this.label42.Text = "PointZ:";
            this.label42.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label43
            // 
            this.label43.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label43.Location = new System.Drawing.Point(112, 32);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(56, 16);
            this.label43.TabIndex = 0;
            this.label43.Text = "PolylineZ:";
            this.label43.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblnPolygonZ
            // 
            this.lblnPolygonZ.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblnPolygonZ.Location = new System.Drawing.Point(168, 48);
            this.lblnPolygonZ.Name = "lblnPolygonZ";
            this.lblnPolygonZ.Size = new System.Drawing.Size(40, 16);
            this.lblnPolygonZ.TabIndex = 0;
            this.lblnPolygonZ.Text = "0";
            this.lblnPolygonZ.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblnPointZ
            // 
            this.lblnPointZ.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblnPointZ.Location = new System.Drawing.Point(168, 16);
            this.lblnPointZ.Name = "lblnPointZ";
            this.lblnPointZ.Size = new System.Drawing.Size(40, 16);
            this.lblnPointZ.TabIndex = 0;
            this.lblnPointZ.Text = "0";
            this.lblnPointZ.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblnPolyLineZ
            // 
            this.lblnPolyLineZ.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblnPolyLineZ.Location = new System.Drawing.Point(168, 32);
            this.lblnPolyLineZ.Name = "lblnPolyLineZ";
            this.lblnPolyLineZ.Size = new System.Drawing.Size(40, 16);
            this.lblnPolyLineZ.TabIndex = 0;
            this.lblnPolyLineZ.Text = "0";
            this.lblnPolyLineZ.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblnMulitPointZ
            // 
            this.lblnMulitPointZ.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblnMulitPointZ.Location = new System.Drawing.Point(168, 64);
            this.lblnMulitPointZ.Name = "lblnMulitPointZ";
            this.lblnMulitPointZ.Size = new System.Drawing.Size(40, 16);
            this.lblnMulitPointZ.TabIndex = 0;
            this.lblnMulitPointZ.Text = "0";
            this.lblnMulitPointZ.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tabPageShx
            // 
            this.tabPageShx.BackColor = SystemColors.ControlLightLight;
            this.tabPageShx.Controls.Add(this.groupBox6);
            this.tabPageShx.Controls.Add(this.groupBox5);
            this.tabPageShx.Location = new System.Drawing.Point(4, 22);
            this.tabPageShx.Name = "tabPageShx";
            this.tabPageShx.Size = new System.Drawing.Size(336, 286);
            this.tabPageShx.TabIndex = 1;
            this.tabPageShx.Text = "SHX";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.lblnCount);
            this.groupBox6.Controls.Add(this.label20);
            this.groupBox6.FlatStyle = FlatStyle.System;
            this.groupBox6.Location = new System.Drawing.Point(8, 176);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(320, 104);
            this.groupBox6.TabIndex = 6;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Records";
            // 
            // lblnCount
            // 
            this.lblnCount.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblnCount.Location = new System.Drawing.Point(64, 16);
            this.lblnCount.Name = "lblnCount";
            this.lblnCount.Size = new System.Drawing.Size(48, 16);
            this.lblnCount.TabIndex = 0;
            this.lblnCount.Text = "0";
            this.lblnCount.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label20
            // 
            this.label20.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(8, 16);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(40, 16);
            this.label20.TabIndex = 0;
            this.label20.Text = "Count:";
            this.label20.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label23);
            this.groupBox5.Controls.Add(this.label26);
            this.groupBox5.Controls.Add(this.txtShxXmax);
            this.groupBox5.Controls.Add(this.txtShxYmin);
            this.groupBox5.Controls.Add(this.txtShxYmax);
            this.groupBox5.Controls.Add(this.txtShxZmin);
            this.groupBox5.Controls.Add(this.txtShxZmax);
            this.groupBox5.Controls.Add(this.txtShxMmin);
            this.groupBox5.Controls.Add(this.txtShxMmax);
            this.groupBox5.Controls.Add(this.label27);
            this.groupBox5.Controls.Add(this.label28);
            this.groupBox5.Controls.Add(this.label29);
            this.groupBox5.Controls.Add(this.label30);
            this.groupBox5.Controls.Add(this.lblShxFileCode);
            this.groupBox5.Controls.Add(this.lblShxFileLength);
            this.groupBox5.Controls.Add(this.label15);
            this.groupBox5.Controls.Add(this.label18);
            this.groupBox5.Controls.Add(this.label19);
            this.groupBox5.Controls.Add(this.lblShxVersion);
            this.groupBox5.Controls.Add(this.label21);
            this.groupBox5.Controls.Add(this.lblShxShapeType);
            this.groupBox5.Controls.Add(this.txtShxXmin);
            this.groupBox5.FlatStyle = FlatStyle.System;
            this.groupBox5.Location = new System.Drawing.Point(8, 8);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(320, 160);
            this.groupBox5.TabIndex = 5;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "File Header";
            // 
            // label23
            // 
            this.label23.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label23.Location = new System.Drawing.Point(8, 106);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(32, 16);
            this.label23.TabIndex = 12;
            this.label23.Text = "Min:";
            this.label23.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label26
            // 
            this.label26.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label26.Location = new System.Drawing.Point(8, 130);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(32, 16);
            this.label26.TabIndex = 13;
            this.label26.Text = "Max:";
            this.label26.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtShxXmax
            // 
            this.txtShxXmax.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtShxXmax.Location = new System.Drawing.Point(56, 128);
            this.txtShxXmax.Name = "txtShxXmax";
            this.txtShxXmax.ReadOnly = true;
            this.txtShxXmax.Size = new System.Drawing.Size(56, 18);
            this.txtShxXmax.TabIndex = 14;
            // 
            // txtShxYmin
            // 
            this.txtShxYmin.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtShxYmin.Location = new System.Drawing.Point(120, 104);
            this.txtShxYmin.Name = "txtShxYmin";
            this.txtShxYmin.ReadOnly = true;
            this.txtShxYmin.Size = new System.Drawing.Size(56, 18);
            this.txtShxYmin.TabIndex = 15;
            // 
            // txtShxYmax
            // 
            this.txtShxYmax.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtShxYmax.Location = new System.Drawing.Point(120, 128);
            this.txtShxYmax.Name = "txtShxYmax";
            this.txtShxYmax.ReadOnly = true;
            this.txtShxYmax.Size = new System.Drawing.Size(56, 18);
            this.txtShxYmax.TabIndex = 16;
            // 
            // txtShxZmin
            // 
            this.txtShxZmin.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtShxZmin.Location = new System.Drawing.Point(184, 104);
            this.txtShxZmin.Name = "txtShxZmin";
            this.txtShxZmin.ReadOnly = true;
            this.txtShxZmin.Size = new System.Drawing.Size(56, 18);
            this.txtShxZmin.TabIndex = 17;
            // 
            // txtShxZmax
            // 
            this.txtShxZmax.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtShxZmax.Location = new System.Drawing.Point(184, 128);
            this.txtShxZmax.Name = "txtShxZmax";
            this.txtShxZmax.ReadOnly = true;
            this.txtShxZmax.Size = new System.Drawing.Size(56, 18);
            this.txtShxZmax.TabIndex = 18;
            // 
            // txtShxMmin
            // 
            this.txtShxMmin.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtShxMmin.Location = new System.Drawing.Point(248, 104);
            this.txtShxMmin.Name = "txtShxMmin";
            this.txtShxMmin.ReadOnly = true;
            this.txtShxMmin.Size = new System.Drawing.Size(56, 18);
            this.txtShxMmin.TabIndex = 19;
            // 
            // txtShxMmax
            // 
            this.txtShxMmax.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtShxMmax.Location = new System.Drawing.Point(248, 128);
            this.txtShxMmax.Name = "txtShxMmax";
            this.txtShxMmax.ReadOnly = true;
            this.txtShxMmax.Size = new System.Drawing.Size(56, 18);
            this.txtShxMmax.TabIndex = 20;
            // 
            // label27
            // 
            this.label27.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label27.Location = new System.Drawing.Point(56, 88);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(32, 16);
            this.label27.TabIndex = 10;
            this.label27.Text = "X";
            this.label27.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label28
            // 
            this.label28.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label28.Location = new System.Drawing.Point(120, 88);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(32, 16);
            this.label28.TabIndex = 9;
            this.label28.Text = "Y";
            this.label28.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label29
            // 
            this.label29.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label29.Location = new System.Drawing.Point(184, 88);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(32, 16);
            this.label29.TabIndex = 8;
            this.label29.Text = "Z";
            this.label29.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label30
            // 
            this.label30.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label30.Location = new System.Drawing.Point(248, 88);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(32, 16);
            this.label30.TabIndex = 11;
            this.label30.Text = "M";
            this.label30.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblShxFileCode
            // 
            this.lblShxFileCode.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblShxFileCode.Location = new System.Drawing.Point(96, 16);
            this.lblShxFileCode.Name = "lblShxFileCode";
            this.lblShxFileCode.Size = new System.Drawing.Size(160, 16);
            this.lblShxFileCode.TabIndex = 0;
            this.lblShxFileCode.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblShxFileLength
            // 
            this.lblShxFileLength.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblShxFileLength.Location = new System.Drawing.Point(96, 32);
            this.lblShxFileLength.Name = "lblShxFileLength";
            this.lblShxFileLength.Size = new System.Drawing.Size(160, 16);
            this.lblShxFileLength.TabIndex = 0;
            this.lblShxFileLength.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label15
            // 
            this.label15.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(8, 16);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(80, 16);
            this.label15.TabIndex = 0;
            this.label15.Text = "File code:";
            this.label15.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label18
            // 
            this.label18.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(8, 32);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(80, 16);
            this.label18.TabIndex = 0;
            this.label18.Text = "File length:";
            this.label18.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label19
            // 
            this.label19.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(8, 48);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(80, 16);
            this.label19.TabIndex = 0;
            this.label19.Text = "Version:";
            this.label19.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblShxVersion
            // 
            this.lblShxVersion.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblShxVersion.Location = new System.Drawing.Point(96, 48);
            this.lblShxVersion.Name = "lblShxVersion";
            this.lblShxVersion.Size = new System.Drawing.Size(160, 16);
            this.lblShxVersion.TabIndex = 0;
            this.lblShxVersion.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label21
            // 
            this.label21.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(8, 64);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(80, 16);
            this.label21.TabIndex = 0;
            this.label21.Text = "Shape type:";
            this.label21.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblShxShapeType
            // 
            this.lblShxShapeType.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblShxShapeType.Location = new System.Drawing.Point(96, 64);
            this.lblShxShapeType.Name = "lblShxShapeType";
            this.lblShxShapeType.Size = new System.Drawing.Size(160, 16);
            this.lblShxShapeType.TabIndex = 0;
            this.lblShxShapeType.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtShxXmin
            // 
            this.txtShxXmin.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtShxXmin.Location = new System.Drawing.Point(56, 104);
            this.txtShxXmin.Name = "txtShxXmin";
            this.txtShxXmin.ReadOnly = true;
            this.txtShxXmin.Size = new System.Drawing.Size(56, 18);
            this.txtShxXmin.TabIndex = 14;
            // 
            // tabPageDbf
            // 
            this.tabPageDbf.BackColor = SystemColors.ControlLightLight;
            this.tabPageDbf.Controls.Add(this.groupBox7);
            this.tabPageDbf.Controls.Add(this.groupBox8);
            this.tabPageDbf.Location = new System.Drawing.Point(4, 22);
            this.tabPageDbf.Name = "tabPageDbf";
            this.tabPageDbf.Size = new System.Drawing.Size(336, 286);
            this.tabPageDbf.TabIndex = 2;
            this.tabPageDbf.Text = "DBF";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.lblDbfSignature);
            this.groupBox7.Controls.Add(this.lblDbfLastUpdate);
            this.groupBox7.Controls.Add(this.label39);
            this.groupBox7.Controls.Add(this.label40);
            this.groupBox7.Controls.Add(this.label41);
            this.groupBox7.Controls.Add(this.lblDbfnRecords);
            this.groupBox7.FlatStyle = FlatStyle.System;
            this.groupBox7.Location = new System.Drawing.Point(8, 8);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(320, 72);
            this.groupBox7.TabIndex = 6;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "File Header";
            // 
            // lblDbfSignature
            // 
            this.lblDbfSignature.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblDbfSignature.Location = new System.Drawing.Point(96, 16);
            this.lblDbfSignature.Name = "lblDbfSignature";
            this.lblDbfSignature.Size = new System.Drawing.Size(160, 16);
            this.lblDbfSignature.TabIndex = 0;
            this.lblDbfSignature.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblDbfLastUpdate
            // 
            this.lblDbfLastUpdate.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblDbfLastUpdate.Location = new System.Drawing.Point(96, 32);
            this.lblDbfLastUpdate.Name = "lblDbfLastUpdate";
            this.lblDbfLastUpdate.Size = new System.Drawing.Size(160, 16);
            this.lblDbfLastUpdate.TabIndex = 0;
            this.lblDbfLastUpdate.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label39
            // 
            this.label39.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label39.Location = new System.Drawing.Point(8, 16);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(80, 16);
            this.label39.TabIndex = 0;
            this.label39.Text = "Signature:";
            this.label39.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label40
            // 
            this.label40.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label40.Location = new System.Drawing.Point(8, 32);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(80, 16);
            this.label40.TabIndex = 0;
            this.label40.Text = "Last update:";
            this.label40.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label41
            // 
            this.label41.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label41.Location = new System.Drawing.Point(8, 48);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(80, 16);
            this.label41.TabIndex = 0;
            this.label41.Text = "Record count:";
            this.label41.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblDbfnRecords
            // 
            this.lblDbfnRecords.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblDbfnRecords.Location = new System.Drawing.Point(96, 48);
            this.lblDbfnRecords.Name = "lblDbfnRecords";
            this.lblDbfnRecords.Size = new System.Drawing.Size(160, 16);
            this.lblDbfnRecords.TabIndex = 0;
            this.lblDbfnRecords.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.chklstFields);
            this.groupBox8.Controls.Add(this.btnShowTable);
            this.groupBox8.FlatStyle = FlatStyle.System;
            this.groupBox8.Location = new System.Drawing.Point(8, 88);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(320, 192);
            this.groupBox8.TabIndex = 6;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Record fields";
            // 
            // chklstFields
            // 
            this.chklstFields.CheckOnClick = true;
            this.chklstFields.Location = new System.Drawing.Point(16, 24);
            this.chklstFields.Name = "chklstFields";
            this.chklstFields.Size = new System.Drawing.Size(208, 154);
            this.chklstFields.TabIndex = 8;
            this.chklstFields.SelectedIndexChanged += new EventHandler(this.chklstFields_SelectedIndexChanged);
            // 
            // btnShowTable
            // 
            this.btnShowTable.FlatStyle = FlatStyle.System;
            this.btnShowTable.Location = new System.Drawing.Point(232, 152);
            this.btnShowTable.Name = "btnShowTable";
            this.btnShowTable.Size = new System.Drawing.Size(75, 23);
            this.btnShowTable.TabIndex = 7;
            this.btnShowTable.Text = "Toon tabel";
            this.btnShowTable.Click += new EventHandler(this.btnShowTable_Click);
            // 
            // tabPageExtra
            // 
            this.tabPageExtra.BackColor = SystemColors.ControlLightLight;
            this.tabPageExtra.Controls.Add(this.gpbConversions);
            this.tabPageExtra.Controls.Add(this.gpbPolygon);
            this.tabPageExtra.Location = new System.Drawing.Point(4, 22);
            this.tabPageExtra.Name = "tabPageExtra";
            this.tabPageExtra.Size = new System.Drawing.Size(336, 286);
            this.tabPageExtra.TabIndex = 3;
            this.tabPageExtra.Text = "Extra";
            // 
            // gpbConversions
            // 
            this.gpbConversions.Controls.Add(this.btnConvertPointMToPointZ);
            this.gpbConversions.Controls.Add(this.btnConvertPointMToPoint);
            this.gpbConversions.Controls.Add(this.btnConvertPolylineZ);
            this.gpbConversions.Controls.Add(this.btnConvertPolygonZ);
            this.gpbConversions.Location = new System.Drawing.Point(8, 97);
            this.gpbConversions.Name = "gpbConversions";
            this.gpbConversions.Size = new System.Drawing.Size(320, 92);
            this.gpbConversions.TabIndex = 8;
            this.gpbConversions.TabStop = false;
            this.gpbConversions.Text = "Conversions";
            // 
            // btnConvertPointMToPoint
            // 
            this.btnConvertPointMToPoint.FlatStyle = FlatStyle.System;
            this.btnConvertPointMToPoint.Location = new System.Drawing.Point(192, 26);
            this.btnConvertPointMToPoint.Name = "btnConvertPointMToPoint";
            this.btnConvertPointMToPoint.Size = new System.Drawing.Size(112, 23);
            this.btnConvertPointMToPoint.TabIndex = 5;
            this.btnConvertPointMToPoint.Text = "PointM -> Point";
            this.btnConvertPointMToPoint.Click += new EventHandler(this.btnConvertPointMToPoint_Click);
            // 
            // btnConvertPolylineZ
            // 
            this.btnConvertPolylineZ.FlatStyle = FlatStyle.System;
            this.btnConvertPolylineZ.Location = new System.Drawing.Point(11, 55);
            this.btnConvertPolylineZ.Name = "btnConvertPolylineZ";
            this.btnConvertPolylineZ.Size = new System.Drawing.Size(112, 23);
            this.btnConvertPolylineZ.TabIndex = 4;
            this.btnConvertPolylineZ.Text = "PolylineZ -> Polyline";
            this.btnConvertPolylineZ.Click += new EventHandler(this.btnConvertPolylineZ_Click);
            // 
            // btnConvertPolygonZ
            // 
            this.btnConvertPolygonZ.FlatStyle = FlatStyle.System;
            this.btnConvertPolygonZ.Location = new System.Drawing.Point(11, 26);
            this.btnConvertPolygonZ.Name = "btnConvertPolygonZ";
            this.btnConvertPolygonZ.Size = new System.Drawing.Size(112, 23);
            this.btnConvertPolygonZ.TabIndex = 3;
            this.btnConvertPolygonZ.Text = "PolygonZ -> Polygon";
            this.btnConvertPolygonZ.Click += new EventHandler(this.btnConvertPolygonZ_Click);
            // 
            // gpbPolygon
            // 
            this.gpbPolygon.Controls.Add(this.lblVertexOrder);
            this.gpbPolygon.Controls.Add(this.label31);
            this.gpbPolygon.Controls.Add(this.btnReverse);
            this.gpbPolygon.Controls.Add(this.lblPolygonArea);
            this.gpbPolygon.Controls.Add(this.label36);
            this.gpbPolygon.FlatStyle = FlatStyle.System;
            this.gpbPolygon.Location = new System.Drawing.Point(8, 8);
            this.gpbPolygon.Name = "gpbPolygon";
            this.gpbPolygon.Size = new System.Drawing.Size(320, 83);
            this.gpbPolygon.TabIndex = 7;
            this.gpbPolygon.TabStop = false;
            this.gpbPolygon.Text = "Polygon";
            // 
            // lblVertexOrder
            // 
            this.lblVertexOrder.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblVertexOrder.Location = new System.Drawing.Point(88, 52);
            this.lblVertexOrder.Name = "lblVertexOrder";
            this.lblVertexOrder.Size = new System.Drawing.Size(107, 16);
            this.lblVertexOrder.TabIndex = 4;
            this.lblVertexOrder.Text = "Counter-clockwise";
            this.lblVertexOrder.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label31
            // 
            this.label31.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label31.Location = new System.Drawing.Point(8, 52);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(74, 16);
            this.label31.TabIndex = 3;
            this.label31.Text = "Vertex order:";
            this.label31.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnReverse
            // 
            this.btnReverse.FlatStyle = FlatStyle.System;
            this.btnReverse.Location = new System.Drawing.Point(192, 24);
            this.btnReverse.Name = "btnReverse";
            this.btnReverse.Size = new System.Drawing.Size(112, 23);
            this.btnReverse.TabIndex = 2;
            this.btnReverse.Text = "Reverse direction";
            this.btnReverse.Click += new EventHandler(this.btnReverse_Click);
            // 
            // lblPolygonArea
            // 
            this.lblPolygonArea.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblPolygonArea.Location = new System.Drawing.Point(55, 27);
            this.lblPolygonArea.Name = "lblPolygonArea";
            this.lblPolygonArea.Size = new System.Drawing.Size(96, 16);
            this.lblPolygonArea.TabIndex = 0;
            this.lblPolygonArea.Text = "0.00 ha";
            this.lblPolygonArea.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label36
            // 
            this.label36.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label36.Location = new System.Drawing.Point(8, 27);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(41, 16);
            this.label36.TabIndex = 0;
            this.label36.Text = "Area:";
            this.label36.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // trkPolygonSelector
            // 
            this.trkPolygonSelector.AutoSize = false;
            this.trkPolygonSelector.Enabled = false;
            this.trkPolygonSelector.LargeChange = 1;
            this.trkPolygonSelector.Location = new System.Drawing.Point(11, 42);
            this.trkPolygonSelector.Maximum = 100;
            this.trkPolygonSelector.Name = "trkPolygonSelector";
            this.trkPolygonSelector.Size = new System.Drawing.Size(285, 26);
            this.trkPolygonSelector.TabIndex = 8;
            this.trkPolygonSelector.TickFrequency = 10;
            this.trkPolygonSelector.TickStyle = TickStyle.None;
            this.trkPolygonSelector.Scroll += new EventHandler(this.trkPolygonSelector_Scroll);
            // 
            // chkDrawSinglePolygon
            // 
            this.chkDrawSinglePolygon.AutoSize = true;
            this.chkDrawSinglePolygon.Location = new System.Drawing.Point(18, 20);
            this.chkDrawSinglePolygon.Name = "chkDrawSinglePolygon";
            this.chkDrawSinglePolygon.Size = new System.Drawing.Size(152, 17);
            this.chkDrawSinglePolygon.TabIndex = 9;
            this.chkDrawSinglePolygon.Text = "Display individual polygons";
            this.chkDrawSinglePolygon.UseVisualStyleBackColor = true;
            this.chkDrawSinglePolygon.CheckedChanged += new EventHandler(this.chkDrawSinglePolygon_CheckedChanged);
            // 
            // grpPolygonTools
            // 
            this.grpPolygonTools.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.grpPolygonTools.Controls.Add(this.lblPolygonIndex);
            this.grpPolygonTools.Controls.Add(this.chkDrawSinglePolygon);
            this.grpPolygonTools.Controls.Add(this.trkPolygonSelector);
            this.grpPolygonTools.Controls.Add(this.chkDrawOutlines);
            this.grpPolygonTools.Enabled = false;
            this.grpPolygonTools.Location = new System.Drawing.Point(6, 436);
            this.grpPolygonTools.Name = "grpPolygonTools";
            this.grpPolygonTools.Size = new System.Drawing.Size(344, 72);
            this.grpPolygonTools.TabIndex = 10;
            this.grpPolygonTools.TabStop = false;
            this.grpPolygonTools.Text = "Polygon Tools";
            // 
            // lblPolygonIndex
            // 
            this.lblPolygonIndex.Location = new System.Drawing.Point(295, 44);
            this.lblPolygonIndex.Name = "lblPolygonIndex";
            this.lblPolygonIndex.Size = new System.Drawing.Size(42, 13);
            this.lblPolygonIndex.TabIndex = 10;
            this.lblPolygonIndex.Text = "0";
            this.lblPolygonIndex.TextAlign = ContentAlignment.TopCenter;
            // 
            // btnConvertPointMToPointZ
            // 
            this.btnConvertPointMToPointZ.FlatStyle = FlatStyle.System;
            this.btnConvertPointMToPointZ.Location = new System.Drawing.Point(192, 55);
            this.btnConvertPointMToPointZ.Name = "btnConvertPointMToPointZ";
            this.btnConvertPointMToPointZ.Size = new System.Drawing.Size(112, 23);
            this.btnConvertPointMToPointZ.TabIndex = 6;
            this.btnConvertPointMToPointZ.Text = "PointM -> PointZ";
            this.btnConvertPointMToPointZ.Click += new EventHandler(this.btnConvertPointMToPointZ_Click);
            // 
            // frmShapeReader
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(851, 521);
            this.Controls.Add(this.grpPolygonTools);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmShapeReader";
            this.Text = "ESRI Shapefile Reader";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctOutput)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPageShp.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.tabPageShx.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.tabPageDbf.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.tabPageExtra.ResumeLayout(false);
            this.gpbConversions.ResumeLayout(false);
            this.gpbPolygon.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trkPolygonSelector)).EndInit();
            this.grpPolygonTools.ResumeLayout(false);
            this.grpPolygonTools.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
	}
}
