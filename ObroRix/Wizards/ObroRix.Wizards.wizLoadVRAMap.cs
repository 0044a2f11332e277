/*
 * Shows a picker form that lists polygon shapefiles found under a PC data folder or on a removable
 * drive and previews the selected one with a coloured map, a legend, its distance from the
 * vehicle, its size and its date. Load sets the PC folder, binds the drive list and starts a
 * background scan. The worker fills shapefiles with maps whose dbf has a numeric field named in
 * the machine's filter, and its completion fills the list box. Each selection change reloads the
 * per-map state in DisplayShapefileInfo and invalidates both picture boxes, whose paint handlers
 * draw from that state. The shapefiles array must stay index-aligned with the list box items, and
 * the public properties describe whichever entry was selected last.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Drawing2D;

using Mivatix.Common;
using Mivatix.Shp;
using Mivatix.Crs;
using Mivatix.Nav;
namespace ObroRix.Wizards
{
    /// <summary>
    /// The public path, rating and raster properties are written only by DisplayShapefileInfo. They
    /// are reset together whenever the selection changes, including to -1.
    /// </summary>
    public class wizLoadShapefile : Form
    {
        public enum MapMode { Polygon }

        /// <summary>
        /// Total margin in pixels taken off the picture box before scaling. Along the axis that
        /// limits the scale, the centring offsets then leave 20 px on each side.
        /// </summary>
        private const int MAP_BORDER = 40;
        /// <summary>
        /// Polygon maps with more polygons than this are listed only if ValidateRaster accepts
        /// them. The same threshold decides when IsRaster is evaluated for the selected map.
        /// </summary>
        private const int MAX_POLYGON_COUNT = 250;
        /// <summary>
        /// The legend never draws more rows than this, however many distinct values it holds.
        /// </summary>
        private const int MAX_LEGEND_VALUES = 8;

        /// <summary>
        /// Field names taken from the machine's VRA setting. They are compared as whole strings
        /// against lowercased dbf field names, so an entry with a stray space never matches.
        /// </summary>
        private readonly string[] dbfFilter;
        /// <summary>
        /// The data folder is resolved relative to the parent of the shapefiles folder, and
        /// GetFullPath removes the "..". Example: a shapefiles folder X\Data\Shapefiles and
        /// dataFolder "VRA" give X\Data\VRA.
        /// </summary>
        private readonly string pcFolder;

        /// <summary>
        /// The worker runs GetShapefiles off the UI thread. StartVraSearch is the only place that
        /// starts or cancels it.
        /// </summary>
        private readonly BackgroundWorker worker;
        private readonly Controller appController;

        /// <summary>
        /// InitializeComponent must run first, because SetColors and SetWindowSize set properties
        /// on controls that it creates. The drive filter is read once here, so a change to the
        /// machine settings is picked up only by a new form.
        /// </summary>
        public wizLoadShapefile(Controller controller, MapMode mapMode, string dataFolder, bool requireRating)
        {
            InitializeComponent();
            appController = controller;
            pcFolder = Path.GetFullPath(Path.Combine(MivatixEnvironment.GetFolderPath(MivatixEnvironment.DataFolder.Shapefiles), "..", dataFolder));
            dbfFilter = appController.OrSettings.ActiveMachine.VRA.DbfFilter.Split(',');
            worker = new BackgroundWorker { WorkerSupportsCancellation = true };
            worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
            SetColors();
            SetWindowSize();
        }

        #region Events

        /// <summary>
        /// The order matters: paths and images are set before the drive combo is bound, and the
        /// first scan starts only after removableDrive has its first value.
        /// </summary>
        private void wizLoadVRAMap_Load(object sender, EventArgs e)
        {
            // removableDrive must be set before GetRemovableDrives, because binding the combo box
            // fires its change handler, which compares against removableDrive.
            removableDrive = "";
            selectedPath = pcFolder;
            SetLabelCulture();
            SetButtonImages();
            // A value of 1 hides the paging buttons and label, because the setter only shows a
            // count when it is above 1.
            NumPages = 1;
            GetRemovableDrives();
            StartVraSearch();
        }

        /// <summary>
        /// The worker is created in code rather than added to components, so it is disposed here
        /// instead of in Dispose.
        /// </summary>
        private void wizLoadVRAMap_Disposed(object sender, EventArgs e)
        {
            worker.Dispose();
        }

        /// <summary>
        /// This also fires for programmatic assignments to SelectedIndex. That is how
        /// PopulateListbox, btnDelete and the arrow buttons refresh the info panel.
        /// </summary>
        private void lstMaps_SelectedIndexChanged(object sender, EventArgs e)
        {
            DisplayShapefileInfo(lstMaps.SelectedIndex);
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            if (lstMaps.SelectedIndex > 0) {
                lstMaps.SelectedIndex -= 1;
            }
            else {
                // Up wraps from the first item to the last. On an empty list this sets the
                // selection to -1.
                lstMaps.SelectedIndex = lstMaps.Items.Count - 1;
            }
        }

        /// <summary>
        /// Down wraps from the last item to the first. The early return keeps an empty list from
        /// being given index 0, which the list box would reject.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            if (!(lstMaps.Items.Count > 0)) return;
            if (lstMaps.SelectedIndex < lstMaps.Items.Count - 1) {
                lstMaps.SelectedIndex += 1;
            }
            else {
                lstMaps.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Switches the scan root back to the PC folder. It restores the copy image and re-enables
        /// OK, which USB mode disabled.
        /// </summary>
        private void btnPC_Click(object sender, EventArgs e)
        {
            if (worker.IsBusy) return;
            // Pressing PC again while already on the PC folder does nothing. Both source buttons
            // are ignored while a scan is running.
            if (selectedPath != pcFolder) {
                usbMode = false;
                btnPC.BackColor = Color.FromName("Green");
                btnUSB.BackColor = Color.FromName("Maroon");
                btnCopy.Image = Controller.GetResourceBitmap("0050.png");
                btnOK.Enabled = true;
                btnOK.BackColor = Color.FromName("Maroon");
                selectedPath = pcFolder;
                StartVraSearch();
            }
        }

        /// <summary>
        /// Switches the scan root to the drive chosen in the combo box. The list is then refilled
        /// asynchronously by StartVraSearch.
        /// </summary>
        private void btnUSB_Click(object sender, EventArgs e)
        {
            if (worker.IsBusy) return;
            if (selectedPath != removableDrive) {
                usbMode = true;
                btnPC.BackColor = Color.FromName("Maroon");
                btnUSB.BackColor = Color.FromName("Green");
                btnCopy.Image = Controller.GetResourceBitmap("0049.png");
                // OK is disabled in USB mode, so a map has to be copied to the PC before it can be
                // chosen.
                btnOK.Enabled = false;
                btnOK.BackColor = Color.FromName("DimGray");
                selectedPath = removableDrive;
                StartVraSearch();
            }
        }

        /// <summary>
        /// Works on the file paths stored by DisplayShapefileInfo for the current selection, not on
        /// the list text. The copy direction is chosen by comparing selectedPath with pcFolder.
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            if (lstMaps.SelectedIndex > -1) {
                string folder;
                bool isUsbMode = false;
                string shpFolder = Path.GetDirectoryName(shpFile);
                string shpName = Path.GetFileName(shpFile);
                string filename = Path.GetFileNameWithoutExtension(shpFile);

                // Copying goes from the PC folder to "Shapefiles\" on the USB drive, or from the
                // USB drive to the PC folder.
                if (selectedPath == pcFolder) {
                    if (!Directory.Exists(removableDrive)) {
                        appController.ShowMessageBox("msgUSBNotFound", null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    isUsbMode = true;
                    // Drive names from DriveInfo end in a backslash, so a drive "E:\" gives
                    // "E:\Shapefiles\".
                    folder = removableDrive + "Shapefiles\\";
                    if (!Directory.Exists(folder)) Directory.CreateDirectory(folder);
                }
                else {
                    // Maps copied from USB always land directly in the PC folder, whatever
                    // subfolder they came from.
                    folder = pcFolder + "\\";
                    if (!Directory.Exists(folder)) Directory.CreateDirectory(folder);
                }

                // Only the .shp name is checked before asking, so existing .shx, .dbf and _applied
                // files at the target are replaced without a separate prompt.
                if (File.Exists(folder + shpName)) {
                    DialogResult dr = appController.ShowMessageBox("msgOverwriteFile", null, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                    if (dr == DialogResult.No) return;
                }

                // Overwrite is passed as true because the user has already confirmed replacing the
                // file.
                if (File.Exists(shpFile)) File.Copy(shpFile, (folder + shpName), true);
                if (File.Exists(shxFile)) File.Copy(shxFile, (folder + filename + ".shx"), true);
                if (File.Exists(dbfFile)) File.Copy(dbfFile, (folder + filename + ".dbf"), true);

                // The "_applied" companion files are copied only in the PC-to-USB direction.
                if (isUsbMode) {
                    // The _applied names are built from the source folder, and each one is copied
                    // only if it exists there.
                    string shpAppliedName = string.Format("{0}\\{1}_applied.shp", shpFolder, filename);
                    string shxAppliedName = string.Format("{0}\\{1}_applied.shx", shpFolder, filename);
                    string dbfAppliedName = string.Format("{0}\\{1}_applied.dbf", shpFolder, filename);
                    if (File.Exists(shpAppliedName)) File.Copy(shpAppliedName, folder + filename + "_applied.shp", true);
                    if (File.Exists(shxAppliedName)) File.Copy(shxAppliedName, folder + filename + "_applied.shx", true);
                    if (File.Exists(dbfAppliedName)) File.Copy(dbfAppliedName, folder + filename + "_applied.dbf", true);
                }
                // This message is shown once the copies finish, even when some companion files
                // were absent and skipped.
                appController.ShowMessageBox("msgMapCopied", null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Deletes the selected map's files from whichever source is active, after a Yes/No prompt.
        /// It then removes the entry from both the array and the list box.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            int selectedIndex = lstMaps.SelectedIndex;
            if (selectedIndex == -1) return;

            DialogResult dr = appController.ShowMessageBox("msgDeleteMap", null, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            if (!(dr == DialogResult.Yes)) return;

            // These paths come from DisplayShapefileInfo for the same selected index, so they name
            // the files of the entry being removed.
            if (File.Exists(shpFile)) File.Delete(shpFile);
            if (File.Exists(shxFile)) File.Delete(shxFile);
            if (File.Exists(dbfFile)) File.Delete(dbfFile);

            string shpFolder = Path.GetDirectoryName(shpFile);
            string filename = Path.GetFileNameWithoutExtension(shpFile);

            string shpAppliedName = string.Format("{0}\\{1}_applied.shp", shpFolder, filename);
            string shxAppliedName = string.Format("{0}\\{1}_applied.shx", shpFolder, filename);
            string dbfAppliedName = string.Format("{0}\\{1}_applied.dbf", shpFolder, filename);
            if (File.Exists(shpAppliedName)) File.Delete(shpAppliedName);
            if (File.Exists(shxAppliedName)) File.Delete(shxAppliedName);
            if (File.Exists(dbfAppliedName)) File.Delete(dbfAppliedName);


            // The array is rebuilt without the deleted entry so that shapefiles stays
            // index-aligned with the list box items.
            List<FileInfo> newList = new List<FileInfo>(shapefiles);
            newList.RemoveAt(selectedIndex);
            shapefiles = newList.ToArray();
            lstMaps.Items.RemoveAt(selectedIndex);

            // After a delete, the same index stays selected when possible; otherwise the new last
            // item is selected, or -1 when the list is empty. Each assignment here redraws the
            // info panel.
            if (selectedIndex < lstMaps.Items.Count) {
                lstMaps.SelectedIndex = selectedIndex;
            }
            else {
                if (lstMaps.Items.Count > 0) {
                    lstMaps.SelectedIndex = lstMaps.Items.Count - 1;
                }
                else {
                    lstMaps.SelectedIndex = -1;
                }
            }
        }

        /// <summary>
        /// Opens a choice dialog with the two sort names, preselecting the current setting (0 for
        /// name, 1 for date, and 0 when unsorted). The choice is stored in the active user's
        /// settings.
        /// </summary>
        private void btnSort_Click(object sender, EventArgs e)
        {
            ObroRix.Forms.frmNumeric frm;
            string[] names = new string[] { Controller.GetResourceString("lblName"), Controller.GetResourceString("lblDate") };
            switch (appController.OrSettings.ActiveUser.MapSorting) {
                case SortMethod.Name:
                    frm = new ObroRix.Forms.frmNumeric(names, 0, "");
                    break;
                case SortMethod.CreationDate:
                    frm = new ObroRix.Forms.frmNumeric(names, 1, "");
                    break;
                case SortMethod.None:
                default:
                    frm = new ObroRix.Forms.frmNumeric(names, 0, "");
                    break;
            }
            frm.ShowDialog();
            // Any other result from the dialog leaves the current sort setting unchanged, but the
            // list is still repopulated.
            switch (frm.SelectedIndex) {
                case 0:
                    appController.OrSettings.ActiveUser.MapSorting = SortMethod.Name;
                    break;
                case 1:
                    appController.OrSettings.ActiveUser.MapSorting = SortMethod.CreationDate;
                    break;
            }
            // Re-sorting reorders shapefiles and rebuilds the list, and selecting index 0 reloads
            // the info panel.
            PopulateListbox();
        }

        /// <summary>
        /// Fits the shapefile's header extent into the picture box and draws each shape kind in
        /// turn. Every draw method reads mapScale and mapOffset, so those must be set here first.
        /// </summary>
        private void pctMap_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.Clear(pnlBackground.BackColor);
            if (MyShapeFile == null) return;

            double shpWidth = MyShapeFile.FileHeader.Xmax - MyShapeFile.FileHeader.Xmin;
            double shpHeight = MyShapeFile.FileHeader.Ymax - MyShapeFile.FileHeader.Ymin;
            double scaleX = (pctMap.Width - MAP_BORDER) / shpWidth;
            double scaleY = (pctMap.Height - MAP_BORDER) / shpHeight;

            // The smaller of the two scales keeps the aspect ratio so the whole extent fits.
            // Example: a 568x213 box and a 1000x500 extent give scaleX = 528/1000 = 0.528 and
            // scaleY = 173/500 = 0.346, so 0.346 is used.
            mapScale = (float)Math.Min(scaleY, scaleX);
            mapOffset = new float[2];
            // The offsets centre the scaled extent. Continuing the example: x = (568 - 346) / 2 =
            // 111 and y = (213 - 173) / 2 = 20.
            mapOffset[0] = (float)((pctMap.Width - mapScale * shpWidth) / 2);
            mapOffset[1] = (float)((pctMap.Height - mapScale * shpHeight) / 2);

            // Each draw method returns at once when its collection is empty, so only the kinds
            // present in the file are drawn.
            DrawPoints(e.Graphics);
            DrawPointMs(e.Graphics);
            DrawPolyLines(e.Graphics);
            DrawPolygons(e.Graphics);
        }

        /// <summary>
        /// Draws up to MAX_LEGEND_VALUES colour swatches with their values, stacked and centred
        /// vertically. Nothing is drawn until DisplayShapefileInfo has built a legend.
        /// </summary>
        private void pctLegend_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.Clear(pnlBackground.BackColor);
            if (legend == null) return;
            // A legend needs at least two record values to show a range.
            if (recordValues.Length < 2) return;

            // The pen, font and brush are created on every paint. The brush is reused for both
            // swatch fill and text by changing its colour.
            Pen p = new Pen(Color.Black);
            Font font = new Font("Trebushet MS", 11, FontStyle.Bold);
            SolidBrush br = new SolidBrush(Color.Coral);
            int numValues = Math.Min(MAX_LEGEND_VALUES, legend.Values.Count);
            // When there are more than 8 legend values, the values are sampled evenly. Example:
            // with 20 values the step is 2.5, so indices 0, 2, 5, 7, 10, 12, 15 and 17 are drawn.
            float modulo = legend.Values.Count > MAX_LEGEND_VALUES ? legend.Values.Count / (float)MAX_LEGEND_VALUES : 1f;

            for (int i = 0; i < numValues; i++) {
                // Rows are 25 px apart and the block is centred vertically. Example: a 213 px box
                // with 8 rows starts at 106 - 100 = 6.
                int y = (pctLegend.Height / 2) - (25 * numValues / 2) + (i * 25);
                int j = (int)(i * modulo);

                // The swatch colour comes from the legend for the sampled value j, not for row i.
                br.Color = legend.GetColor(legend.Values[j]);
                e.Graphics.FillRectangle(br, 0, y, 50, 20);
                e.Graphics.DrawRectangle(p, 0, y, 50, 20);
                br.Color = Color.Black;

                // Values stored as float get two decimals, for example 12.5 shows as "12.50". Any
                // other type uses its own ToString.
                if (legend.Values[j] is float) {
                    float value = (float)legend.Values[j];
                    e.Graphics.DrawString(value.ToString("F2"), font, br, 55, y);
                }
                else {
                    e.Graphics.DrawString(legend.Values[j].ToString(), font, br, 55, y);
                }
            }
        }

        /// <summary>
        /// Also raised when GetRemovableDrives assigns the DataSource, which is why removableDrive
        /// must already be non-null then. In PC mode only the stored drive changes, and it is used
        /// by the next USB click or copy.
        /// </summary>
        private void cmbRemovableDrive_SelectedIndexChanged(object sender, EventArgs e)
        {
            string tempPath = (string)cmbRemovableDrive.SelectedItem;
            // A new drive selection triggers a rescan only while in USB mode.
            if (!removableDrive.Equals(tempPath)) {
                removableDrive = tempPath;
                if (usbMode) {
                    selectedPath = removableDrive;
                    StartVraSearch();
                }
            }
        }

        /// <summary>
        /// Runs on a worker thread and only writes the shapefiles field. The UI thread reads that
        /// field in the completion handler.
        /// </summary>
        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            GetShapefiles();
        }

        /// <summary>
        /// Runs on the UI thread, so it can hide the wait image and fill the list box directly.
        /// </summary>
        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            pctWait.Visible = false;
            PopulateListbox();
        }
        #endregion Events

        #region Helpers

        /// <summary>
        /// Shows the wait image and restarts the scan for selectedPath. Any scan already running is
        /// cancelled and waited out first.
        /// </summary>
        private void StartVraSearch(){
            pctWait.Visible = true;
            lstMaps.Items.Clear();
            if (worker.IsBusy) {
                if (!worker.CancellationPending) {
                    worker.CancelAsync();
                }
                while (worker.IsBusy) Application.DoEvents();
            }
            // RunWorkerAsync throws if the worker is still busy, which is why the wait loop above
            // must finish first.
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Fills the list box from shapefiles in the user's chosen order. Sorting the array itself,
        /// not just the list, keeps the two index-aligned.
        /// </summary>
        private void PopulateListbox(){
            lstMaps.Items.Clear();
            if (shapefiles.Length > 0) {
                // With SortMethod.None the scan order is kept. GetFiles visits subfolders before a
                // folder's own files, so deeper maps come first.
                if (shapefiles.Length > 1) {
                    switch (appController.OrSettings.ActiveUser.MapSorting) {
                        case SortMethod.Name:
                            Array.Sort(shapefiles, (FileInfo f1, FileInfo f2) => f1.Name.CompareTo(f2.Name));
                            break;
                        case SortMethod.CreationDate:
                            // Sorting by date puts the newest file first, because f2 is compared
                            // against f1.
                            Array.Sort(shapefiles, (FileInfo f1, FileInfo f2) => f2.LastWriteTime.CompareTo(f1.LastWriteTime));
                            break;
                    }
                }
                // Only file names are shown. Two maps with the same name in different subfolders
                // look alike, but their indices still point to different array entries.
                foreach (FileInfo file in shapefiles) {
                    lstMaps.Items.Add(file.Name);
                }
                // Selecting index 0 raises SelectedIndexChanged, which fills the info panel.
                lstMaps.SelectedIndex = 0;
            }
            else {
                // An empty result clears the info panel and invalidates both pictures, so the
                // previous map is no longer drawn.
                DisplayShapefileInfo(-1);
            }
        }

        /// <summary>
        /// Only the red theme changes colours; every other theme keeps the designer colours.
        /// </summary>
        private void SetColors()
        {
            if (appController.OrSettings.ActiveUser.Theme == InterfaceTheme.Red) {
                BackColor = Color.Red;
                lblTitle.BackColor = Color.FromArgb(255, 192, 192);
            }
        }

        /// <summary>
        /// Example: on a 1280 px wide screen without high-res display the form becomes 750x550. On
        /// a 1024x768 screen it becomes 974x718.
        /// </summary>
        private void SetWindowSize()
        {
            int maxWidth, maxHeight;
            Rectangle r = Screen.GetBounds(this);

            // On screens wider than 1024 px the window is fixed at 800x600 or 1024x768, depending
            // on the display setting. Smaller screens use their full size. In both cases 50 px is
            // taken off.
            if (r.Width > 1024) {
                maxWidth = appController.HighResDisplay ? 1024 : 800;
                maxHeight = appController.HighResDisplay ? 768 : 600;
            }
            else {
                maxWidth = r.Width;
                maxHeight = r.Height;
            }
            Width = maxWidth - 50;
            Height = maxHeight - 50;
        }

        private void SetLabelCulture()
        {
            lblTitle.Text = "VRA";
        }

        /// <summary>
        /// Images are looked up by resource name through the controller. The copy image set here is
        /// the PC-mode one, matching the initial PC selection.
        /// </summary>
        private void SetButtonImages()
        {
            btnOK.Image = Controller.GetResourceBitmap("pConfirm.png");
            btnCancel.Image = Controller.GetResourceBitmap("pCancel.png");
            btnPrevPage.Image = Controller.GetResourceBitmap("pBack.png");
            btnNextPage.Image = Controller.GetResourceBitmap("pNext.png");
            btnSort.Image = Controller.GetResourceBitmap("0016.png");
            btnUSB.Image = Controller.GetResourceBitmap("0087.png");
            btnPC.Image = Controller.GetResourceBitmap("0088.png");
            btnDelete.Image = Controller.GetResourceBitmap("0019.png");
            btnCopy.Image = Controller.GetResourceBitmap("0050.png");
            pctWait.Image = Controller.GetResourceBitmap("wait.gif");
        }

        #region DriveInfo

        /// <summary>
        /// Fills the drive combo with ready removable drives other than C:. Binding it picks the
        /// first entry as removableDrive through the change handler.
        /// </summary>
        private void GetRemovableDrives(){
            cmbRemovableDrive.Items.Clear();
            List<string> driveList = new List<string>();
            foreach (DriveInfo driveInfo in DriveInfo.GetDrives()) {
                if (driveInfo.DriveType != DriveType.Removable) continue;
                // The C: drive is never offered as a removable drive, even if it reports as
                // removable.
                if (driveInfo.Name.ToUpper().IndexOf("C:") != -1) continue;
                // Drives that are not ready, such as empty card readers, are skipped because their
                // contents cannot be listed.
                if (!driveInfo.IsReady) continue;
                driveList.Add(driveInfo.Name);
            }
            // If no ready removable drive is found, "D:\" is offered so the list is never empty.
            if (driveList.Count == 0) {
                driveList.Add("D:\\");
            }
            // Assigning DataSource selects the first drive and raises SelectedIndexChanged.
            cmbRemovableDrive.DataSource = driveList;
        }

        #endregion DriveInfo

        #region Dbf handling

        /// <summary>
        /// Result of the last scan. After PopulateListbox its order matches the list box items, and
        /// btnDelete keeps that match.
        /// </summary>
        private FileInfo[] shapefiles;
        /// <summary>
        /// The dbf of the selected map, loaded by DisplayShapefileInfo. It is null when there is
        /// none.
        /// </summary>
        private DbaseFile myDbasefile;
        /// <summary>
        /// Maps each rating value to a colour, and is used by both the legend and the polygon fill.
        /// </summary>
        private ColorLegend legend;
        /// <summary>
        /// One value per dbf record, read from the first numeric filter field. Entry i colours
        /// polygon i.
        /// </summary>
        private object[] recordValues;
        /// <summary>
        /// World-to-pixel factor from the last map paint. It is applied after subtracting Xmin, or
        /// before subtracting from Ymax.
        /// </summary>
        private float mapScale;
        /// <summary>
        /// Pixel offsets x and y that centre the scaled extent, set in the paint handler before any
        /// draw method runs.
        /// </summary>
        private float[] mapOffset;

        /// <summary>
        /// Runs on the worker thread and replaces shapefiles wholesale rather than adding to it.
        /// </summary>
        private void GetShapefiles(){
            // The array is set to empty before the scan so it is never null, even if the scan
            // finds nothing.
            shapefiles = new FileInfo[0];
            shapefiles = GetFiles(selectedPath);
        }

        /// <summary>
        /// Returns file references which refer to existing files in the selected directory
        /// </summary>
        private FileInfo[] GetFiles(string path){
            List<FileInfo> files = new List<FileInfo>();
            if (Directory.Exists(selectedPath)) {
                GetFiles(path, files);
            }
            return files.ToArray();
        }

        /// <summary>
        /// Recursively scans a directory structure and collects all valid VRA shapefiles. Calling function must supply collection to fill
        /// </summary>
        private void GetFiles(string path, ICollection<FileInfo> files){
            try {
                string[] subdirs = Directory.GetDirectories(path);
                for (int i = 0; i <= subdirs.Length - 1; i++) {
                    GetFiles(subdirs[i], files);
                }

                string[] subfiles = Directory.GetFiles(path, "*.shp");
                for (int i = 0; i < subfiles.Length; i++) {
                    if (ValidateVraMap(subfiles[i])) {
                        files.Add(new FileInfo(subfiles[i]));
                    }
                }
            }
            catch (Exception ex) {
                appController.OrDebug.Write("Error getting files: " + ex.Message);
            }
        }

        /// <summary>
        /// A map qualifies only if it is a polygon shapefile with a same-named dbf beside it that
        /// holds a numeric field whose lowercased name is in dbfFilter. Large polygon maps must
        /// also pass ValidateRaster. Each candidate is fully loaded to check this.
        /// </summary>
        private bool ValidateVraMap(string shapeFile){
            ShapeFile shpFile = new ShapeFile();
            DbaseFile dbfFile = new DbaseFile();
            FileInfo fileInfo = new FileInfo(shapeFile);
            // The dbf is expected in the same folder with the same base name. Example:
            // fields\a.shp looks for fields\a.dbf.
            string dbfFileName = fileInfo.DirectoryName + "\\" + Path.GetFileNameWithoutExtension(shapeFile) + ".dbf";
            shpFile.Load(shapeFile);

            if (shpFile.FileHeader.Type == ShapeType.Polygon) {
                // More than MAX_POLYGON_COUNT polygons are accepted only when the map passes the
                // raster shape check. Smaller polygon maps skip this check.
                if (shpFile.Polygons.Count > MAX_POLYGON_COUNT) {
                    if (!ValidateRaster(shpFile)) return false;
                }

                if (File.Exists(dbfFileName)) {
                    dbfFile.Load(dbfFileName);
                    for (int i = 0; i <= dbfFile.FieldCount - 1; i++) {
                        // Field names are lowercased before lookup, so filter entries must be
                        // lowercase. The entries come from a plain comma split and are not
                        // trimmed. Only numeric ("N") fields count as a rate field.
                        int index = Array.IndexOf(dbfFilter, dbfFile.Fields[i].FieldName.ToLower());
                        if (index != -1 && dbfFile.Fields[i].FieldType == "N") {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Accepts a polygon map as a raster when its first two polygons are axis-aligned
        /// rectangles. Box holds the bounding box as xmin, ymin, xmax, ymax.
        /// </summary>
        private static bool ValidateRaster(ShapeFile shp){
            if (shp.FileHeader.Type != ShapeType.Polygon) return false;                 // polygon shape
            // Exactly MAX_POLYGON_COUNT polygons passes this test, but the callers only call here
            // when there are more.
            if (shp.Polygons.Count < MAX_POLYGON_COUNT) return false;                   // at least [MAX_POLYGON_COUNT] polygons

            Polygon plg = shp.Polygons[0];                                              // legend rectangle
            // A closed four-cornered ring repeats its first point, so it holds 5 points.
            bool shapeIsValid = plg.NumPoints - 1 == 4;                                 // four points (NumPoints = 5)
            if (!shapeIsValid) return false;
            // Points 0 and 2 are opposite corners. If one lies on Box[0] the other must lie on
            // Box[2], and likewise for y with Box[1] and Box[3]. Points 1 and 3 are checked the
            // same way.
            bool x1 = plg.Points[0].X == plg.Box[0] ? plg.Points[2].X == plg.Box[2] : plg.Points[2].X == plg.Box[0];
            bool y1 = plg.Points[0].Y == plg.Box[1] ? plg.Points[2].Y == plg.Box[3] : plg.Points[2].Y == plg.Box[1];
            bool x2 = plg.Points[1].X == plg.Box[0] ? plg.Points[3].X == plg.Box[2] : plg.Points[3].X == plg.Box[0];
            bool y2 = plg.Points[1].Y == plg.Box[1] ? plg.Points[3].Y == plg.Box[3] : plg.Points[3].Y == plg.Box[1];
            if (!(x1 && y1 && x2 && y2)) return false;                                  // rectangle is a rectangle

            // Only the first two polygons are checked; the rest are assumed to follow the same
            // grid.
            plg = shp.Polygons[1];                                                      // other polygon
            shapeIsValid = plg.NumPoints - 1 == 4;                                      // four points (NumPoints = 5)
            if (!shapeIsValid) return false;
            x1 = plg.Points[0].X == plg.Box[0] ? plg.Points[2].X == plg.Box[2] : plg.Points[2].X == plg.Box[0];
            y1 = plg.Points[0].Y == plg.Box[1] ? plg.Points[2].Y == plg.Box[3] : plg.Points[2].Y == plg.Box[1];
            x2 = plg.Points[1].X == plg.Box[0] ? plg.Points[3].X == plg.Box[2] : plg.Points[3].X == plg.Box[0];
            y2 = plg.Points[1].Y == plg.Box[1] ? plg.Points[3].Y == plg.Box[3] : plg.Points[3].Y == plg.Box[1];
            if (!(x1 && y1 && x2 && y2)) return false;                                  // rectangle is a rectangle

            return true;
        }
        #endregion Dbf handling

        #region Info panel

        /// <summary>
        /// Loads everything shown for list entry index, or clears it all for -1. The index must
        /// refer to the current shapefiles array, which the list box guarantees.
        /// </summary>
        private void DisplayShapefileInfo(int index)
        {
            // All per-map state is reset first, so an index of -1 leaves nothing from the previous
            // map.
            shpFile = "";
            shxFile = "";
            dbfFile = "";
            legend = null;
            recordValues = null;
            MyShapeFile = null;
            myDbasefile = null;
            HasRating = false;
            IsRaster = false;

            if (index == -1) {
                lblDistance.Text = "-";
                lblFileSize.Text = "-";
                lblCreated.Text = "-";

            }
            else {
                // The companion paths share the shp's folder and base name. They are stored even
                // if those files do not exist.
                shpFile = shapefiles[index].FullName;
                FileInfo fileInfo = new FileInfo(shpFile);
                long fileSize = fileInfo.Length;
                shxFile = fileInfo.DirectoryName + "\\" + Path.GetFileNameWithoutExtension(shpFile) + ".shx";
                dbfFile = fileInfo.DirectoryName + "\\" + Path.GetFileNameWithoutExtension(shpFile) + ".dbf";

                MyShapeFile = new ShapeFile();
                MyShapeFile.Load(shpFile);

                // Ratings and the raster flag exist only for polygon maps with a dbf. For other
                // maps, HasRating and IsRaster stay false from the reset above.
                if (MyShapeFile.FileHeader.Type == ShapeType.Polygon && File.Exists(dbfFile)) {
                    myDbasefile = new DbaseFile();
                    myDbasefile.Load(dbfFile);

                    int index2 = -1;
                    // The first field that matches the filter and is numeric is used for the
                    // ratings. Any later matching field is ignored.
                    for (int i = 0; i <= myDbasefile.FieldCount - 1; i++) {
                        int temp = Array.IndexOf(dbfFilter, myDbasefile.Fields[i].FieldName.ToLower());
                        if (temp != -1 && myDbasefile.Fields[i].FieldType == "N") {
                            index2 = i;
                            break;
                        }
                    }
                    if (index2 != -1) {
                        HasRating = true;
                        recordValues = new object[myDbasefile.RecordCount];
                        recordValues = myDbasefile.GetRecords(index2);
                        // The legend is built from every record value, so its colour scale spans
                        // the whole rating column.
                        legend = new ColorLegend(recordValues);
                    }

                    // IsRaster is only evaluated for polygon maps that have a dbf file.
                    if (MyShapeFile.Polygons.Count > MAX_POLYGON_COUNT) {
                        IsRaster = ValidateRaster(MyShapeFile);
                    }
                }

                // The map's position is taken as the centre of its bounding box, not of its
                // shapes.
                Geodetic geoCenter = new Geodetic {
                    Longitude = MyShapeFile.FileHeader.Xmin + (MyShapeFile.FileHeader.Xmax - MyShapeFile.FileHeader.Xmin)/2,
                    Latitude = MyShapeFile.FileHeader.Ymin + (MyShapeFile.FileHeader.Ymax - MyShapeFile.FileHeader.Ymin)/2
                };
                // The GPS position is in radians; multiplying by 180/pi gives degrees to match the
                // shapefile extent.
                Geodetic vehCenter = new Geodetic {
                    Latitude = appController.OrGPS.Main.geoPos.lat * Constants.RAD2DEG,
                    Longitude = appController.OrGPS.Main.geoPos.lon * Constants.RAD2DEG
                };
                // The vehicle position is read once per selection, so the distance shown does not
                // update while the vehicle moves.
                double distance = CrsDefs.Distance2D(vehCenter, geoCenter);

                // Distance2D is in metres, so dividing by 1000 gives km. Example: 2500 m shows as
                // "2.50 km".
                lblDistance.Text = String.Format("{0:F2} km", distance / 1000);
                // Example: 5120 bytes shows as "5.0 kB".
                lblFileSize.Text = String.Format("{0:F1} kB", fileSize / 1024f);
                // Shows the last write time as day, abbreviated month, four-digit year and 24-hour
                // time.
                lblCreated.Text = fileInfo.LastWriteTime.ToString("d MMM. yyyy - HH:mm");
            }
            // Both boxes are invalidated even on -1, so their paint handlers clear the stale
            // drawing.
            pctMap.Invalidate();
            pctLegend.Invalidate();
        }

        #endregion Info panel

        #region Map rendering

        /// <summary>
        /// Draws each point as a small degree sign at its scaled position, or one centred plus sign
        /// for a single point.
        /// </summary>
        private void DrawPoints(Graphics g)
        {
            if (MyShapeFile.Points.Count <= 0) return;
            SolidBrush br = new SolidBrush(Color.Black);
            Font font = new Font("Arial", 6);

            // A single point has zero extent, which makes the scale computed in the paint handler
            // unusable, so the point is drawn at the centre of the box instead.
            if (MyShapeFile.Points.Count == 1) {
                g.DrawString("+", font, br, pctMap.Width / 2f, pctMap.Height / 2f);
                return;
            }
            for (int i = 0; i < MyShapeFile.Points.Count; i++) {
                Mivatix.Shp.Point point = MyShapeFile.Points[i];
                float x = (float)(mapScale * (point.X - MyShapeFile.FileHeader.Xmin) + mapOffset[0]);
                // Screen y grows downward, so y is measured from Ymax to draw north at the top.
                float y = (float)(mapScale * (MyShapeFile.FileHeader.Ymax - point.Y) + mapOffset[1]);
                g.DrawString("°", font, br, x, y);
            }
        }

        /// <summary>
        /// Same as DrawPoints for measured points. The measure is not used for drawing.
        /// </summary>
        private void DrawPointMs(Graphics g)
        {
            if (MyShapeFile.PointMs.Count <= 0) return;
            SolidBrush br = new SolidBrush(Color.Black);
            Font font = new Font("Arial", 6);

            if (MyShapeFile.PointMs.Count == 1) {
                g.DrawString("+", font, br, pctMap.Width / 2f, pctMap.Height / 2f);
                return;
            }
            for (int i = 0; i < MyShapeFile.PointMs.Count; i++) {
                PointM point = MyShapeFile.PointMs[i];
                float x = (float)(mapScale * (point.X - MyShapeFile.FileHeader.Xmin) + mapOffset[0]);
                float y = (float)(mapScale * (MyShapeFile.FileHeader.Ymax - point.Y) + mapOffset[1]);
                g.DrawString("°", font, br, x, y);
            }
        }

        /// <summary>
        /// Draws each polyline part as white segments. Parts holds the index of the first point of
        /// each part within the shared point array.
        /// </summary>
        private void DrawPolyLines(Graphics g)
        {
            if (MyShapeFile.Polylines.Count <= 0) return;
            Pen p = new Pen(Color.White, 1);

            for (int i = 0; i < MyShapeFile.Polylines.Count; i++) {
                Polyline polyline = MyShapeFile.Polylines[i];
                PointF[] points = new PointF[polyline.NumPoints];
                int j;

                for (j = 0; j < polyline.NumPoints; j++) {
                    points[j].X = (float)(mapScale * (polyline.Points[j].X - MyShapeFile.FileHeader.Xmin) + mapOffset[0]);
                    points[j].Y = (float)(mapScale * (MyShapeFile.FileHeader.Ymax - polyline.Points[j].Y) + mapOffset[1]);
                }

                for (j = 0; j < polyline.NumParts; j++) {
                    int begin = polyline.Parts[j];
                    int end;
                    if (j == polyline.NumParts - 1) {
                        // Example for the last or only part: Parts {0} with 5 points gives begin 0
                        // and end 5, so segments 0-1 through 3-4 are drawn.
                        end = polyline.NumPoints;
                    }
                    else {
                        end = polyline.Parts[j + 1] - 1;
                    }
                    // The loop stops at end - 1 because each step draws the segment from k to k+1.
                    // For the last part, end is NumPoints.
                    for (int k = begin; k < end - 1; k++) {
                        g.DrawLine(p, points[k], points[k + 1]);
                    }
                }
            }
        }

        /// <summary>
        /// Fills each polygon part and then outlines it, colouring by the polygon's rating when a
        /// legend exists.
        /// </summary>
        private void DrawPolygons(Graphics g)
        {
            if (MyShapeFile.Polygons.Count <= 0) return;
            Pen p = new Pen(Color.Black, 1);
            SolidBrush br = new SolidBrush(Color.Coral);

            for (int i = 0; i < MyShapeFile.Polygons.Count; i++) {
                Polygon polygon = MyShapeFile.Polygons[i];
                PointF[] points = new PointF[polygon.NumPoints];
                int j;

                for (j = 0; j < polygon.NumPoints; j++) {
                    points[j].X = (float)(mapScale * (polygon.Points[j].X - MyShapeFile.FileHeader.Xmin) + mapOffset[0]);
                    points[j].Y = (float)(mapScale * (MyShapeFile.FileHeader.Ymax - polygon.Points[j].Y) + mapOffset[1]);
                }
                for (j = 0; j < polygon.NumParts; j++) {
                    int begin = polygon.Parts[j];
                    int end;
                    if (j == polygon.NumParts - 1)
                        end = polygon.NumPoints;
                    else
                        end = polygon.Parts[j + 1] - 1;

                    // Each part is filled as its own polygon from a slice of the converted points,
                    // so parts are never joined to one another.
                    PointF[] temp = new PointF[end - begin];
                    Array.Copy(points, begin, temp, 0, end - begin);
                    // Record i colours polygon i, so the dbf rows must be in the same order as the
                    // shapes. Every part of one polygon gets the same colour.
                    if(recordValues != null) br.Color = legend.GetColor(recordValues[i]);
                    g.FillPolygon(br, temp, FillMode.Winding);
                    // For rasters the outline takes the fill colour, so the cells merge without
                    // grid lines.
                    if (IsRaster) p.Color = br.Color;
                    for (int k = begin; k < end - 1; k++) {
                        g.DrawLine(p, points[k], points[k + 1]);
                    }
                }
            }
            // The brush and pen are released here because they are created on every paint.
            br.Dispose();
            p.Dispose();
        }

        #endregion Map rendering

        /// <summary>
        /// Write-only. It stores the count and only hides or labels the paging controls; no paging
        /// logic reads pageCount.
        /// </summary>
        private int NumPages
        {
            set
            {
                pageCount = value;
                // With one page or none, all paging controls are hidden.
                if (!(pageCount > 1)) {
                    btnPrevPage.Visible = false;
                    btnNextPage.Visible = false;
                    lblPage.Visible = false;
                }
                else {
                    // Always shows page 1 of the count, for example "1 / 3".
                    lblPage.Text = string.Format("1 / {0}", pageCount);
                }
            }
        }

        /// <summary> Fully qualified name of shapefile</summary>
        public string shpFile { get; private set; }
        /// <summary>
        /// Paths of the selected map's index and dbf files. They are "" when nothing is selected.
        /// </summary>
        public string shxFile { get; private set; }
        public string dbfFile { get; private set; }

        /// <summary>
        /// The fully loaded selected shapefile, or null when nothing is selected. The map paint
        /// handler checks for null before drawing.
        /// </summary>
        public ShapeFile MyShapeFile { get; private set; }
        #endregion

        #region Properties

        /// <summary> Directory of loaded shapefile</summary>
        public string MyDirectory
        {
            // Returns "" rather than null when no map is selected, so callers can use it without a
            // null check.
            get
            {
                return string.IsNullOrEmpty(shpFile) ? "" : Path.GetDirectoryName(shpFile);
            }
        }

        /// <summary> Filename of loaded shapefile (without extension)</summary>
        public string MyFileName
        {
            get
            {
                return string.IsNullOrEmpty(shpFile) ? "" : Path.GetFileNameWithoutExtension(shpFile);
            }
        }

        /// <summary>
        /// True only when the selected polygon map's dbf has a numeric field named in dbfFilter.
        /// </summary>
        public bool HasRating { get; private set; }

        /// <summary>
        /// Converts each boxed record value to float with Convert.ToSingle. Example: values {3,
        /// 2.5} give {3f, 2.5f}, in record order, which matches polygon order.
        /// </summary>
        public float[] Ratings
        {
            get
            {
                // Ratings is only meaningful when HasRating is true; otherwise recordValues is
                // null.
                float[] arr = new float[recordValues.Length];
                for (int i = 0; i < recordValues.Length; i++)
                    arr[i] = Convert.ToSingle(recordValues[i]);
                return arr;
            }
        }

        /// <summary> Specifies whether loaded shapefile is a raster image</summary>
        public bool IsRaster { get; private set; }

        #endregion Properties

        #region Private declarations

        /// <summary>
        /// Designer component container. The background worker is not part of it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Releases designer components and then the form itself. The worker is disposed separately
        /// in the Disposed handler.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every control and wires all event handlers, including the form's
        /// Load and Disposed handlers. OK and Cancel close the form through their DialogResult
        /// values.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlBackground = new System.Windows.Forms.Panel();
            this.pctWait = new System.Windows.Forms.PictureBox();
            this.cmbRemovableDrive = new System.Windows.Forms.ComboBox();
            this.btnSort = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.lstMaps = new System.Windows.Forms.ListBox();
            this.Label102 = new System.Windows.Forms.Label();
            this.lblCreated = new System.Windows.Forms.Label();
            this.Label114 = new System.Windows.Forms.Label();
            this.lblFileSize = new System.Windows.Forms.Label();
            this.Label118 = new System.Windows.Forms.Label();
            this.lblDistance = new System.Windows.Forms.Label();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btnPC = new System.Windows.Forms.Button();
            this.btnUSB = new System.Windows.Forms.Button();
            this.btnCopy = new System.Windows.Forms.Button();
            this.pctLegend = new System.Windows.Forms.PictureBox();
            this.pctMap = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnPrevPage = new System.Windows.Forms.Button();
            this.lblPage = new System.Windows.Forms.Label();
            this.btnNextPage = new System.Windows.Forms.Button();
            this.pnlBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctWait)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctLegend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctMap)).BeginInit();
            this.SuspendLayout();
            //
            // pnlBackground
            //
            this.pnlBackground.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBackground.BackColor = System.Drawing.Color.SeaShell;
            this.pnlBackground.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBackground.Controls.Add(this.pctWait);
            this.pnlBackground.Controls.Add(this.cmbRemovableDrive);
            this.pnlBackground.Controls.Add(this.btnSort);
            this.pnlBackground.Controls.Add(this.btnDelete);
            this.pnlBackground.Controls.Add(this.lstMaps);
            this.pnlBackground.Controls.Add(this.Label102);
            this.pnlBackground.Controls.Add(this.lblCreated);
            this.pnlBackground.Controls.Add(this.Label114);
            this.pnlBackground.Controls.Add(this.lblFileSize);
            this.pnlBackground.Controls.Add(this.Label118);
            this.pnlBackground.Controls.Add(this.lblDistance);
            this.pnlBackground.Controls.Add(this.btnUp);
            this.pnlBackground.Controls.Add(this.btnDown);
            this.pnlBackground.Controls.Add(this.label2);
            this.pnlBackground.Controls.Add(this.btnPC);
            this.pnlBackground.Controls.Add(this.btnUSB);
            this.pnlBackground.Controls.Add(this.btnCopy);
            this.pnlBackground.Controls.Add(this.pctLegend);
            this.pnlBackground.Controls.Add(this.pctMap);
            this.pnlBackground.Location = new System.Drawing.Point(12, 64);
            this.pnlBackground.Name = "pnlBackground";
            this.pnlBackground.Size = new System.Drawing.Size(726, 420);
            this.pnlBackground.TabIndex = 0;
            //
            // pctWait
            //
            this.pctWait.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pctWait.Location = new System.Drawing.Point(154, 272);
            this.pctWait.Name = "pctWait";
            this.pctWait.Size = new System.Drawing.Size(32, 32);
            this.pctWait.TabIndex = 120;
            this.pctWait.TabStop = false;
            this.pctWait.Visible = false;
            //
            // cmbRemovableDrive
            //
            this.cmbRemovableDrive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbRemovableDrive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRemovableDrive.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbRemovableDrive.FormattingEnabled = true;
            this.cmbRemovableDrive.Location = new System.Drawing.Point(467, 368);
            this.cmbRemovableDrive.Name = "cmbRemovableDrive";
            this.cmbRemovableDrive.Size = new System.Drawing.Size(76, 33);
            this.cmbRemovableDrive.TabIndex = 107;
            this.cmbRemovableDrive.SelectedIndexChanged += new System.EventHandler(this.cmbRemovableDrive_SelectedIndexChanged);
            //
            // btnSort
            //
            this.btnSort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSort.BackColor = System.Drawing.Color.Maroon;
            this.btnSort.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSort.ForeColor = System.Drawing.Color.White;
            this.btnSort.Location = new System.Drawing.Point(652, 362);
            this.btnSort.Name = "btnSort";
            this.btnSort.Size = new System.Drawing.Size(56, 48);
            this.btnSort.TabIndex = 83;
            this.btnSort.UseVisualStyleBackColor = false;
            this.btnSort.Click += new System.EventHandler(this.btnSort_Click);
            //
            // btnDelete
            //
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelete.BackColor = System.Drawing.Color.Maroon;
            this.btnDelete.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.Location = new System.Drawing.Point(277, 362);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(56, 48);
            this.btnDelete.TabIndex = 106;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            //
            // lstMaps
            //
            this.lstMaps.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lstMaps.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstMaps.ItemHeight = 18;
            this.lstMaps.Location = new System.Drawing.Point(17, 222);
            this.lstMaps.Name = "lstMaps";
            this.lstMaps.Size = new System.Drawing.Size(316, 130);
            this.lstMaps.TabIndex = 100;
            this.lstMaps.TabStop = false;
            this.lstMaps.SelectedIndexChanged += new System.EventHandler(this.lstMaps_SelectedIndexChanged);
            //
            // Label102
            //
            this.Label102.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Label102.BackColor = System.Drawing.Color.Transparent;
            this.Label102.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label102.ForeColor = System.Drawing.Color.Black;
            this.Label102.Location = new System.Drawing.Point(410, 256);
            this.Label102.Name = "Label102";
            this.Label102.Size = new System.Drawing.Size(88, 24);
            this.Label102.TabIndex = 96;
            this.Label102.Text = "Aangemaakt:";
            //
            // lblCreated
            //
            this.lblCreated.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCreated.BackColor = System.Drawing.Color.Transparent;
            this.lblCreated.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCreated.ForeColor = System.Drawing.Color.Black;
            this.lblCreated.Location = new System.Drawing.Point(506, 256);
            this.lblCreated.Name = "lblCreated";
            this.lblCreated.Size = new System.Drawing.Size(165, 24);
            this.lblCreated.TabIndex = 98;
            this.lblCreated.Text = "-";
            //
            // Label114
            //
            this.Label114.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Label114.BackColor = System.Drawing.Color.Transparent;
            this.Label114.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label114.ForeColor = System.Drawing.Color.Black;
            this.Label114.Location = new System.Drawing.Point(410, 280);
            this.Label114.Name = "Label114";
            this.Label114.Size = new System.Drawing.Size(88, 24);
            this.Label114.TabIndex = 99;
            this.Label114.Text = "Grootte:";
            //
            // lblFileSize
            //
            this.lblFileSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblFileSize.BackColor = System.Drawing.Color.Transparent;
            this.lblFileSize.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFileSize.ForeColor = System.Drawing.Color.Black;
            this.lblFileSize.Location = new System.Drawing.Point(506, 280);
            this.lblFileSize.Name = "lblFileSize";
            this.lblFileSize.Size = new System.Drawing.Size(165, 24);
            this.lblFileSize.TabIndex = 95;
            this.lblFileSize.Text = "-";
            //
            // Label118
            //
            this.Label118.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Label118.BackColor = System.Drawing.Color.Transparent;
            this.Label118.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label118.ForeColor = System.Drawing.Color.Black;
            this.Label118.Location = new System.Drawing.Point(410, 224);
            this.Label118.Name = "Label118";
            this.Label118.Size = new System.Drawing.Size(88, 24);
            this.Label118.TabIndex = 97;
            this.Label118.Text = "Afstand:";
            //
            // lblDistance
            //
            this.lblDistance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDistance.BackColor = System.Drawing.Color.Transparent;
            this.lblDistance.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDistance.ForeColor = System.Drawing.Color.Black;
            this.lblDistance.Location = new System.Drawing.Point(506, 224);
            this.lblDistance.Name = "lblDistance";
            this.lblDistance.Size = new System.Drawing.Size(165, 24);
            this.lblDistance.TabIndex = 92;
            this.lblDistance.Text = "-";
            //
            // btnUp
            //
            this.btnUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnUp.BackColor = System.Drawing.Color.Maroon;
            this.btnUp.Font = new System.Drawing.Font("Webdings", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btnUp.ForeColor = System.Drawing.Color.White;
            this.btnUp.Location = new System.Drawing.Point(339, 222);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(56, 48);
            this.btnUp.TabIndex = 104;
            this.btnUp.Text = "5";
            this.btnUp.UseVisualStyleBackColor = false;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            //
            // btnDown
            //
            this.btnDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDown.BackColor = System.Drawing.Color.Maroon;
            this.btnDown.Font = new System.Drawing.Font("Webdings", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btnDown.ForeColor = System.Drawing.Color.White;
            this.btnDown.Location = new System.Drawing.Point(339, 303);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(56, 48);
            this.btnDown.TabIndex = 105;
            this.btnDown.Text = "6";
            this.btnDown.UseVisualStyleBackColor = false;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            //
            // label2
            //
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(413, 372);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 24);
            this.label2.TabIndex = 93;
            this.label2.Text = "USB:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // btnPC
            //
            this.btnPC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPC.BackColor = System.Drawing.Color.Green;
            this.btnPC.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPC.ForeColor = System.Drawing.Color.White;
            this.btnPC.Location = new System.Drawing.Point(17, 362);
            this.btnPC.Name = "btnPC";
            this.btnPC.Size = new System.Drawing.Size(56, 48);
            this.btnPC.TabIndex = 102;
            this.btnPC.UseVisualStyleBackColor = false;
            this.btnPC.Click += new System.EventHandler(this.btnPC_Click);
            //
            // btnUSB
            //
            this.btnUSB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnUSB.BackColor = System.Drawing.Color.Maroon;
            this.btnUSB.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUSB.ForeColor = System.Drawing.Color.White;
            this.btnUSB.Location = new System.Drawing.Point(185, 362);
            this.btnUSB.Name = "btnUSB";
            this.btnUSB.Size = new System.Drawing.Size(56, 48);
            this.btnUSB.TabIndex = 101;
            this.btnUSB.UseVisualStyleBackColor = false;
            this.btnUSB.Click += new System.EventHandler(this.btnUSB_Click);
            //
            // btnCopy
            //
            this.btnCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCopy.BackColor = System.Drawing.Color.Maroon;
            this.btnCopy.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCopy.ForeColor = System.Drawing.Color.White;
            this.btnCopy.Location = new System.Drawing.Point(102, 362);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(56, 48);
            this.btnCopy.TabIndex = 103;
            this.btnCopy.UseVisualStyleBackColor = false;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            //
            // pctLegend
            //
            this.pctLegend.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.pctLegend.BackColor = System.Drawing.Color.Transparent;
            this.pctLegend.Location = new System.Drawing.Point(17, 3);
            this.pctLegend.Name = "pctLegend";
            this.pctLegend.Size = new System.Drawing.Size(118, 213);
            this.pctLegend.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pctLegend.TabIndex = 88;
            this.pctLegend.TabStop = false;
            this.pctLegend.Paint += new System.Windows.Forms.PaintEventHandler(this.pctLegend_Paint);
            //
            // pctMap
            //
            this.pctMap.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pctMap.BackColor = System.Drawing.Color.Transparent;
            this.pctMap.Location = new System.Drawing.Point(141, 3);
            this.pctMap.Name = "pctMap";
            this.pctMap.Size = new System.Drawing.Size(568, 213);
            this.pctMap.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pctMap.TabIndex = 89;
            this.pctMap.TabStop = false;
            this.pctMap.Paint += new System.Windows.Forms.PaintEventHandler(this.pctMap_Paint);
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
            //
            // wizLoadVRAMap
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
            this.Name = "wizLoadVRAMap";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "wizLoadVRAMap";
            this.Load += new System.EventHandler(this.wizLoadVRAMap_Load);
            this.Disposed += new System.EventHandler(this.wizLoadVRAMap_Disposed);
            this.pnlBackground.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctWait)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctLegend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctMap)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlBackground;
        private System.Windows.Forms.Label lblTitle;
        /// <summary>
        /// Its DialogResult of OK closes the form, and USB mode disables it.
        /// </summary>
        internal System.Windows.Forms.Button btnOK;
        internal System.Windows.Forms.Button btnPrevPage;
        private System.Windows.Forms.Label lblPage;
        internal System.Windows.Forms.Button btnNextPage;
        internal System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.ListBox lstMaps;
        private System.Windows.Forms.Label Label102;
        private System.Windows.Forms.Label lblCreated;
        private System.Windows.Forms.Label Label114;
        private System.Windows.Forms.Label lblFileSize;
        private System.Windows.Forms.Label Label118;
        private System.Windows.Forms.Label lblDistance;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnPC;
        private System.Windows.Forms.Button btnUSB;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.PictureBox pctLegend;
        private System.Windows.Forms.PictureBox pctMap;
        internal System.Windows.Forms.Button btnSort;
        private System.Windows.Forms.ComboBox cmbRemovableDrive;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// The last value given to NumPages.
        /// </summary>
        private int pageCount;
        /// <summary>
        /// Root folder of the current scan, equal to either pcFolder or removableDrive. The source
        /// buttons compare against it to decide whether a rescan is needed.
        /// </summary>
        private string selectedPath;
        /// <summary>
        /// True after the USB button has been chosen. It makes a drive change in the combo box
        /// trigger a rescan.
        /// </summary>
        private bool usbMode;
        /// <summary>
        /// Drive currently chosen in the combo box, such as "E:\". It is never null after Load,
        /// because Load sets it before the combo is bound.
        /// </summary>
        private string removableDrive;
        private System.Windows.Forms.PictureBox pctWait;

        #endregion

    }
}
