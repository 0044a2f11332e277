using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Mivatix.Common;
using Mivatix.Shp;

namespace ObroRix.Wizards
{
    /// <summary>
    /// Chooses a shapefile of the given shape type from a folder of the data folder (e.g.
    /// Data/VRA); with ratings required, only maps whose dBase table has a numeric field named in
    /// the machine's DBF filter are offered, and that field gives the ratings, one per shape.
    /// (The newer form of wizLoadVRAMap.)
    /// </summary>
    public class wizLoadShapefile : Form
    {
        public enum MapMode { Polygon }

        private readonly Controller appController;
        private readonly MapMode mode;
        private readonly bool ratingRequired;
        private readonly string folder;
        private readonly ListBox lstMaps = new ListBox();
        private readonly Label lblInfo = new Label();

        public wizLoadShapefile(Controller controller, MapMode mapMode, string dataFolder, bool requireRating)
        {
            appController = controller;
            mode = mapMode;
            ratingRequired = requireRating;
            folder = Path.Combine(Path.GetDirectoryName(MivatixEnvironment.GetFolderPath(MivatixEnvironment.DataFolder.Shapefiles)), dataFolder);

            Text = dataFolder;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(620, 440);
            Font = new Font("Trebuchet MS", 12F, FontStyle.Bold);
            lstMaps.SetBounds(20, 20, 580, 280);
            lstMaps.SelectedIndexChanged += (s, e) => selectMap();
            lblInfo.SetBounds(20, 310, 580, 30);
            Button btnOK = new Button { Image = Controller.GetResourceBitmap("pConfirm.png"), Text = "OK", Bounds = new Rectangle(400, 370, 90, 50), DialogResult = DialogResult.OK };
            Button btnCancel = new Button { Image = Controller.GetResourceBitmap("pCancel.png"), Text = "Cancel", Bounds = new Rectangle(510, 370, 90, 50), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { lstMaps, lblInfo, btnOK, btnCancel });

            if (Directory.Exists(folder))
                foreach (string file in Directory.GetFiles(folder, "*.shp", SearchOption.AllDirectories))
                    if (load(file)) lstMaps.Items.Add(file.Substring(folder.Length + 1));
            if (lstMaps.Items.Count > 0) lstMaps.SelectedIndex = 0;
            else lblInfo.Text = Controller.GetResourceString("msgNoFilesFound");
        }

        /// <summary>Fully qualified name of the chosen shapefile</summary>
        public string shpFile { get; private set; }
        public ShapeFile MyShapeFile { get; private set; }
        public bool HasRating { get; private set; }
        public float[] Ratings { get; private set; }
        /// <summary>A grid of rectangles (more than 250 four-cornered polygons)</summary>
        public bool IsRaster { get; private set; }

        public string MyDirectory
        {
            get { return string.IsNullOrEmpty(shpFile) ? "" : Path.GetDirectoryName(shpFile); }
        }

        public string MyFileName
        {
            get { return string.IsNullOrEmpty(shpFile) ? "" : Path.GetFileNameWithoutExtension(shpFile); }
        }

        private void selectMap()
        {
            load(Path.Combine(folder, (string)lstMaps.SelectedItem));
            lblInfo.Text = string.Format("{0} ({1})", MyFileName, MyShapeFile.Polygons.Count);
        }

        /// <summary>
        /// Reads the shapefile and its ratings; true when it fits the mode and, if asked, has ratings.
        /// </summary>
        private bool load(string file)
        {
            shpFile = file;
            MyShapeFile = new ShapeFile();
            MyShapeFile.Load(file);
            HasRating = false;
            Ratings = null;
            IsRaster = MyShapeFile.Polygons.Count > 250 && MyShapeFile.Polygons[0].NumPoints == 5;
            if (mode == MapMode.Polygon && MyShapeFile.FileHeader.Type != ShapeType.Polygon) return false;

            string dbf = Path.ChangeExtension(file, ".dbf");
            if (File.Exists(dbf))
            {
                string[] filter = appController.OrSettings.ActiveMachine.VRA.DbfFilter.Split(',');
                DbaseFile table = new DbaseFile();
                table.Load(dbf);
                for (int i = 0; i < table.FieldCount && !HasRating; i++)
                {
                    if (table.Fields[i].FieldType != "N" || Array.IndexOf(filter, table.Fields[i].FieldName.ToLower()) < 0) continue;
                    object[] records = table.GetRecords(i);
                    Ratings = Array.ConvertAll(records, r => Convert.ToSingle(r));
                    HasRating = true;
                }
            }
            return HasRating || !ratingRequired;
        }
    }
}
