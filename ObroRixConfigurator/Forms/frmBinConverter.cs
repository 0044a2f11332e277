/*
 * Windows Forms dialog that converts a chosen log file into other formats: an XML record file into
 * a tab-separated height text file or a point shapefile, or a binary log into CSV files for each
 * selected message type. The Browse button stores the chosen path in inputFile, and the Convert
 * button sends it to one of four converters based on the index of the output combo box. That combo
 * index also decides which message group box is enabled, so the order of the combo items and the
 * switch cases must stay in step. The converters run on the UI thread and call
 * Application.DoEvents to keep the progress bar repainting.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Globalization;

using Mivatix.Common;
using Mivatix.Crs;
using Mivatix.Dbg;
using Mivatix.Shp;

namespace ObroRix.Configurator.Forms
{
	public class frmBinConverter : System.Windows.Forms.Form
	{
		/// <summary>
		/// Full path from the last successful browse; it stays null until then, and Convert does
		/// nothing while it is null.
		/// </summary>
		private string inputFile;
		/// <summary>
		/// Start folder for the open dialog: the diagnostic folder at first, then the folder of the
		/// last chosen file.
		/// </summary>
		private string dir;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lblFileSize;
		private System.Windows.Forms.Label lblFileCreation;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtFile;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button btnConvert;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.ComboBox cmbOutput;
		private System.Windows.Forms.CheckBox chkAllIbsMsg;
		private System.Windows.Forms.CheckBox chkAllSbfMsg;
		private System.Windows.Forms.GroupBox gpbSbfMessages;
		private System.Windows.Forms.GroupBox gpbIbsMessages;
		private System.Windows.Forms.CheckBox chkIbsPVTGeo;
		private System.Windows.Forms.CheckBox chkIbsPVTCar;
		private System.Windows.Forms.CheckBox chkIbsNav;
		private System.Windows.Forms.CheckBox chkIbsSwath;
		private System.Windows.Forms.CheckBox chkSbfPos;
		private System.Windows.Forms.CheckBox chkIbsCtrl;
		private System.Windows.Forms.CheckBox chkSbfAI;
		private System.Windows.Forms.CheckBox chkSbfAtt;
		private System.Windows.Forms.CheckBox chkSbfCtrlOut;
		private System.Windows.Forms.CheckBox chkSbfProcInfo;
		private System.Windows.Forms.CheckBox chkSbfImuSensors;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		//---------------//
		//  Constructor  //
		//---------------//
		public frmBinConverter()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			dir = Mivatix.Common.MivatixEnvironment.GetFolderPath(MivatixEnvironment.DiagnosticFolder.Diagnostic);
		}
		//--------------//
		//  Form Load   //
		//--------------//
		private void frmBinConverter_Load(object sender, System.EventArgs e)
		{
			// Setting the index raises SelectedIndexChanged, which enables the binary-log message
			// group; both groups start disabled in the designer.
			cmbOutput.SelectedIndex = 2;
		}
		//---------------//
		//  Other Event  //
		//---------------//
		private void cmbOutput_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// At most one message group is enabled at a time; choosing either XML conversion
			// (index 0 or 1) disables both.
			gpbSbfMessages.Enabled = (cmbOutput.SelectedIndex == 2);
			gpbIbsMessages.Enabled = (cmbOutput.SelectedIndex == 3);
		}

		/// <summary>
		/// Checking or unchecking "all" sets every message box in the group the same way, but
		/// toggling a single box does not update the "all" box.
		/// </summary>
		private void chkAllSbfMsg_CheckedChanged(object sender, System.EventArgs e)
		{
			chkSbfPos.Checked = chkAllSbfMsg.Checked;
			chkSbfAI.Checked = chkAllSbfMsg.Checked;
			chkSbfAtt.Checked = chkAllSbfMsg.Checked;
			chkSbfCtrlOut.Checked = chkAllSbfMsg.Checked;
			chkSbfProcInfo.Checked = chkAllSbfMsg.Checked;
			chkSbfImuSensors.Checked = chkAllSbfMsg.Checked;
		}

		private void chkAllIbsMsg_CheckedChanged(object sender, System.EventArgs e)
		{
			chkIbsPVTGeo.Checked = chkAllIbsMsg.Checked;
			chkIbsPVTCar.Checked = chkAllIbsMsg.Checked;
			chkIbsNav.Checked = chkAllIbsMsg.Checked;
			chkIbsSwath.Checked = chkAllIbsMsg.Checked;
			chkIbsCtrl.Checked = chkAllIbsMsg.Checked;
		}

		//----------//
		//  Button  //
		//----------//
		private void btnBrowse_Click(object sender, System.EventArgs e)
		{
			// Creating an OpenFileDialog object
			OpenFileDialog f = new OpenFileDialog();
			// Setting  OpenFileDialog Window text
			f.Title = "Open file";
			// Initial directory
			f.InitialDirectory = dir;
			// Filter: xml, bin
			f.Filter = "XML files (*.xml)|*.xml|BIN files (*.bin)|*.bin|All files (*.*)|*.*";
			// Filter index: display the combo box starting at the given index
			f.FilterIndex = (cmbOutput.SelectedIndex<2?1:2);
			// Restore current directory
			f.RestoreDirectory = true;

			// Check if user clicked the OK button
			if(f.ShowDialog() == DialogResult.OK)
			{
				// Saving file name
				inputFile = f.FileName;
				// Manage string size
				string file = inputFile;
				// Long paths are shortened for display to the root, an ellipsis and the file name;
				// for example "D:\data\logs\measurements\archive\track01.bin" (45 chars) becomes
				// "D:\...\track01.bin", while inputFile keeps the full path.
				if (inputFile.Length>40)
				{
					int idx1 = inputFile.IndexOf(Path.DirectorySeparatorChar);
					int idx2 = inputFile.LastIndexOf(Path.DirectorySeparatorChar);
					file = inputFile.Substring(0, idx1+1) + "...";
					file += inputFile.Substring(idx2, inputFile.Length-idx2);
				}
				// Display choosen file
				txtFile.Text = file;
				// Display file size and date
				FileInfo fi = new FileInfo(inputFile);
				dir = fi.DirectoryName;
				long sz = fi.Length;
				// Dividing by 1024f keeps the fraction, so 1536 bytes shows as "1536 bytes (1.5
				// kB)".
				lblFileSize.Text = String.Format("{0} bytes ({1:F1} kB)", sz, sz/1024f);
				lblFileCreation.Text = fi.CreationTime.ToString("d MMMM yyyy, HH:mm");
			}
		}
		private void btnConvert_Click(object sender, System.EventArgs e)
		{
			if (inputFile != null)
			{
				// Cases follow the order of the combo items: 0 and 1 read XML records, 2 and 3
				// read binary logs.
				switch (cmbOutput.SelectedIndex)
				{
					case 0:
						convertXmlToHeightData();
						break;
					case 1:
						convertXmlToShp();
						break;
					case 2:
						convertSbfBinToCsv();
						break;
					case 3:
						convertIbsBinToCsv();
						break;
				}
			}
		}
		//----------------------//
		//  Convert Function(s) //
		//----------------------//
		private void convertXmlToHeightData()
		{
			// Makes three passes over all "log" elements: it parses them while tracking a bounding
			// box, projects them around its centre, and then writes the rows with mode 4 to a
			// user-chosen text file.
			int i;
			XmlDocument xmlDoc = new XmlDocument();
			List<AlturiaLog> LogArray = new List<AlturiaLog>();
			xmlDoc.Load(inputFile);

			XmlNodeList nodes = xmlDoc.GetElementsByTagName("log");
			int count = nodes.Count;
			AlturiaLog log = new AlturiaLog();
			log.Read(nodes.Item(0));
			LogArray.Add(log);
			// The bounding box starts at the first log so the min/max comparisons have real values
			// to compare against.
			Geodetic BBMin = new Geodetic();
			BBMin.Latitude = log.GeoPos.Latitude;
			BBMin.Longitude = log.GeoPos.Longitude;
			BBMin.Height = log.GeoPos.Height;
			Geodetic BBMax = new Geodetic();
			BBMax.Latitude = log.GeoPos.Latitude;
			BBMax.Longitude = log.GeoPos.Longitude;
			BBMax.Height = log.GeoPos.Height;
			for (i=1; i < count; i++)
			{
				log = new AlturiaLog();
				log.Read(nodes.Item(i));
				LogArray.Add(log);
				if (BBMin.Latitude>log.GeoPos.Latitude)
					BBMin.Latitude = log.GeoPos.Latitude;
				if (BBMin.Longitude>log.GeoPos.Longitude)
					BBMin.Longitude = log.GeoPos.Longitude;
				if (BBMin.Height>log.GeoPos.Height)
					BBMin.Height = log.GeoPos.Height;
				if (BBMax.Latitude<log.GeoPos.Latitude)
					BBMax.Latitude = log.GeoPos.Latitude;
				if (BBMax.Longitude<log.GeoPos.Longitude)
					BBMax.Longitude = log.GeoPos.Longitude;
				if (BBMax.Height<log.GeoPos.Height)
					BBMax.Height = log.GeoPos.Height;
				// Integer progress in percent; with 200 logs, i = 49 gives 100*50/200 = 25.
				progressBar1.Value = (100*(i+1)/count);
				Application.DoEvents(); // permit refreash of GUI (not responding w/o)
			}
			Geodetic geoCenter = new Geodetic();
			CoordinateConverter converter = new CoordinateConverter(CoordinateType.UTM);
			// The centre is the midpoint of each axis; latitudes from 52.0 to 52.2 give 52.1.
			geoCenter.Latitude 		= BBMin.Latitude + (BBMax.Latitude - BBMin.Latitude)/2;
			geoCenter.Longitude 	= BBMin.Longitude + (BBMax.Longitude - BBMin.Longitude)/2;
			geoCenter.Height 		= BBMin.Height + (BBMax.Height - BBMin.Height)/2;
			// The tangent plane must be set before any Convert call, so every CarPos is relative
			// to the centre of the whole data set.
			converter.SetTangentPlane(geoCenter);
			for (i=0; i < count; i++)
			{
				// AlturiaLog is a struct, so the list indexer returns a copy; the updated copy
				// must be written back or CarPos would be lost.
				log = LogArray[i];
				log.CarPos = converter.Convert(log.GeoPos);
				LogArray[i] = log;
				progressBar1.Value = (100*(i+1)/count);
				Application.DoEvents(); // permit refreash of GUI (not responding w/o)
			}

			SaveFileDialog sf = new SaveFileDialog();
			sf.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
			sf.FilterIndex = 1;
			sf.RestoreDirectory = true;

			// Show save file dialog box
			if (sf.ShowDialog() != DialogResult.OK) return;
			// Create a new file
			System.IO.Stream str = sf.OpenFile();
			// The writer buffers its output, so it is flushed before the underlying stream is
			// closed.
			System.IO.StreamWriter textFile = new System.IO.StreamWriter(str);
			// Write header
			textFile.WriteLine(AlturiaLog.HEADER);
			// Write body
			for (i = 0; i < count; i++)
			{
				// Only logs with Mode 4 are written, but the Id column is the index in the full
				// list, so the Ids can have gaps.
				if (LogArray[i].Mode == 4)
				{
					textFile.WriteLine(LogArray[i].ToHeightString(i));
				}
				progressBar1.Value = (100*(i+1)/count);
				Application.DoEvents(); // permit refreash of GUI (not responding w/o)
			}
			textFile.Flush();
			str.Close();
		}

		private void convertXmlToShp()
		{
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.Load(inputFile);
			// One point (longitude, latitude in degrees) per log, written beside the input file.
			ShapeFile shp = new ShapeFile();
			foreach (XmlNode node in xmlDoc.GetElementsByTagName("log"))
			{
				AlturiaLog log = new AlturiaLog();
				log.Read(node);
				shp.Points.Add(new Mivatix.Shp.Point(log.GeoPos.Longitude, log.GeoPos.Latitude));
			}
			// The shapefile goes into the input's folder under the input's base name; for example
			// "run.xml" gives the name "run".
			shp.SavePointFile(Path.GetDirectoryName(inputFile), Path.GetFileNameWithoutExtension(inputFile));
			MessageBox.Show(this, "Done!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void convertSbfBinToCsv()
		{
			int idx = 0;
			// The loop always runs six passes; the flags let each conversion run only once, so
			// every conversion happens in the first pass and the later passes only move the
			// progress bar through 16, 33, 50, 66, 83 and 100 percent.
			int count = 6;	// consider 6 csv to be produced (see BinTrace! EpochId)

			// Check version
			int tFileVersion = 0;
			BinTrace tChecker = new BinTrace();

			// When the version check fails, the user can still continue; answering No stops before
			// any conversion.
			if (!tChecker.CheckVersion(inputFile, ref tFileVersion))
			{
				string strWarn = string.Format("File version mismatch! ({0})\r\nContinue?", tFileVersion);
				DialogResult refExit = MessageBox.Show(this, strWarn, "Error", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

				if (refExit == DialogResult.No)
				{
					return;
				}
			}

			this.Cursor = Cursors.WaitCursor;
			progressBar1.Value = (100*idx/count);

			// Filter variables
			bool Pos = false;
			bool AI = false;
			bool Time = false;
			bool AttMain = false;
			bool CtrlOut = false;
			bool SysInfo = false;
			bool GpsInfo = false;
			bool ProcInfo = false;
			bool ImuSensors = false;

			do
			{
				// The four "Always" conversions ignore the checkboxes, including the ProcInfo box.
				if (!ProcInfo)	// Always
				{
					tChecker.ConvertToAscii(inputFile, BinTrace.EpochId.ProcInfo);
					ProcInfo = true;
				}
				if (!SysInfo)	// Always
				{
					tChecker.ConvertToAscii(inputFile, BinTrace.EpochId.SysInfo);
					SysInfo = true;
				}
				if (!GpsInfo)	// Always
				{
					tChecker.ConvertToAscii(inputFile, BinTrace.EpochId.GpsInfo);
					GpsInfo = true;
				}
				if (!Time)		// Always
				{
					tChecker.ConvertToAscii(inputFile, BinTrace.EpochId.Time);
					Time = true;
				}
				// The remaining message types are converted only when their checkbox is checked.
				if ((chkSbfPos.Checked) && (!Pos))
				{
					tChecker.ConvertToAscii(inputFile, BinTrace.EpochId.VehPos);
					Pos = true;
				}
				if ((chkSbfCtrlOut.Checked) && (!CtrlOut))
				{
					tChecker.ConvertToAscii(inputFile, BinTrace.EpochId.CtrlOutput);
					CtrlOut = true;
				}
				if ((chkSbfAI.Checked) && (!AI))
				{
					tChecker.ConvertToAscii(inputFile, BinTrace.EpochId.AnalogIn);
					AI = true;
				}
				if ((chkSbfAtt.Checked) && (!AttMain))
				{
					tChecker.ConvertToAscii(inputFile, BinTrace.EpochId.Attitude);
					AttMain = true;
				}
				if ((chkSbfImuSensors.Checked) && (!ImuSensors))
				{
					tChecker.ConvertToAscii(inputFile, BinTrace.EpochId.ImuSensors);
					ImuSensors = true;
				}
				
				idx++;
				progressBar1.Value = (100*idx/count);
				Application.DoEvents();
			} while (idx<count);

			this.Cursor = Cursors.Default;
			MessageBox.Show(this, "Done!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void convertIbsBinToCsv()
		{
			int idx = 0;
			// Same flag-and-pass scheme as the binary-log converter, with five passes (20 percent
			// each) and no version check.
			int count = 5; // consider 5 csv to be produced (see BinTrace! EpochId)

			// Filter variables
			bool PVTGeo  = false;
			bool PVTCar  = false;
			bool Navi	 = false;
			bool Swath	 = false;
			bool Ctrl	 = false;

			this.Cursor = Cursors.WaitCursor;
			progressBar1.Value = (100*idx/count);

			BinTrace tChecker = new BinTrace();
			do
			{
				if ((chkIbsPVTGeo.Checked) && (!PVTGeo))
				{
					tChecker.ConvertToAscii(inputFile, BinTrace.EpochId.Ibs_PvtLLA);
					PVTGeo = true;
				}
				if ((chkIbsPVTCar.Checked) && (!PVTCar))
				{
					tChecker.ConvertToAscii(inputFile, BinTrace.EpochId.Ibs_PvtXYZ);
					PVTCar = true;
				}
				if ((chkIbsNav.Checked) && (!Navi))
				{
					tChecker.ConvertToAscii(inputFile, BinTrace.EpochId.Ibs_Nav);
					Navi = true;
				}
				if ((chkIbsSwath.Checked) && (!Swath))
				{
					tChecker.ConvertToAscii(inputFile, BinTrace.EpochId.Ibs_Swath);
					Swath = true;
				}
				if ((chkIbsCtrl.Checked) && (!Ctrl))
				{
					tChecker.ConvertToAscii(inputFile, BinTrace.EpochId.Ibs_Ctrl);
					Ctrl = true;
				}
				
				idx++;
				progressBar1.Value = (100*idx/count);
				Application.DoEvents();
			} while (idx<count);

			this.Cursor = Cursors.Default;
			MessageBox.Show(this, "Done!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		//--------------//
		//  destructor  //
		//--------------//
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on explicit disposal, not from the finalizer
			// path.
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBinConverter));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblFileSize = new System.Windows.Forms.Label();
			this.lblFileCreation = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txtFile = new System.Windows.Forms.TextBox();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.btnConvert = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.cmbOutput = new System.Windows.Forms.ComboBox();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.chkIbsPVTGeo = new System.Windows.Forms.CheckBox();
			this.chkIbsPVTCar = new System.Windows.Forms.CheckBox();
			this.chkIbsNav = new System.Windows.Forms.CheckBox();
			this.chkIbsSwath = new System.Windows.Forms.CheckBox();
			this.gpbSbfMessages = new System.Windows.Forms.GroupBox();
			this.chkSbfProcInfo = new System.Windows.Forms.CheckBox();
			this.chkAllSbfMsg = new System.Windows.Forms.CheckBox();
			this.chkSbfCtrlOut = new System.Windows.Forms.CheckBox();
			this.chkSbfPos = new System.Windows.Forms.CheckBox();
			this.chkSbfAI = new System.Windows.Forms.CheckBox();
			this.chkSbfAtt = new System.Windows.Forms.CheckBox();
			this.gpbIbsMessages = new System.Windows.Forms.GroupBox();
			this.chkIbsCtrl = new System.Windows.Forms.CheckBox();
			this.chkAllIbsMsg = new System.Windows.Forms.CheckBox();
			this.chkSbfImuSensors = new System.Windows.Forms.CheckBox();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.gpbSbfMessages.SuspendLayout();
			this.gpbIbsMessages.SuspendLayout();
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
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(344, 90);
			this.groupBox1.TabIndex = 5;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Bron";
			// 
			// lblFileSize
			// 
			this.lblFileSize.Location = new System.Drawing.Point(104, 46);
			this.lblFileSize.Name = "lblFileSize";
			this.lblFileSize.Size = new System.Drawing.Size(144, 16);
			this.lblFileSize.TabIndex = 0;
			this.lblFileSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblFileCreation
			// 
			this.lblFileCreation.Location = new System.Drawing.Point(104, 63);
			this.lblFileCreation.Name = "lblFileCreation";
			this.lblFileCreation.Size = new System.Drawing.Size(144, 16);
			this.lblFileCreation.TabIndex = 0;
			this.lblFileCreation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 46);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(88, 16);
			this.label2.TabIndex = 0;
			this.label2.Text = "Grootte:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtFile
			// 
			this.txtFile.Location = new System.Drawing.Point(16, 22);
			this.txtFile.Name = "txtFile";
			this.txtFile.Size = new System.Drawing.Size(224, 20);
			this.txtFile.TabIndex = 1;
			// 
			// btnBrowse
			// 
			this.btnBrowse.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnBrowse.Location = new System.Drawing.Point(256, 21);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(75, 23);
			this.btnBrowse.TabIndex = 2;
			this.btnBrowse.Text = "Bladeren";
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(16, 63);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(88, 16);
			this.label4.TabIndex = 0;
			this.label4.Text = "Aangemaakt op:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnConvert
			// 
			this.btnConvert.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnConvert.Location = new System.Drawing.Point(256, 56);
			this.btnConvert.Name = "btnConvert";
			this.btnConvert.Size = new System.Drawing.Size(75, 23);
			this.btnConvert.TabIndex = 2;
			this.btnConvert.Text = "Converteren";
			this.btnConvert.Click += new System.EventHandler(this.btnConvert_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.cmbOutput);
			this.groupBox2.Controls.Add(this.progressBar1);
			this.groupBox2.Controls.Add(this.btnConvert);
			this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox2.Location = new System.Drawing.Point(8, 104);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(344, 96);
			this.groupBox2.TabIndex = 6;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Doel";
			// 
			// cmbOutput
			// 
			this.cmbOutput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbOutput.DropDownWidth = 260;
			this.cmbOutput.Items.AddRange(new object[] {
				"Teelt Registratie (XML) naar Alturia log (TXT)",
				"Teelt Registratie (XML) naar points shapeFile (SHP)",
				"ObroRix log (BIN) naar Excel (CSV)",
				"IBS log (BIN) naar Excel (CSV)"});
			this.cmbOutput.Location = new System.Drawing.Point(16, 24);
			this.cmbOutput.Name = "cmbOutput";
			this.cmbOutput.Size = new System.Drawing.Size(312, 21);
			this.cmbOutput.TabIndex = 5;
			this.cmbOutput.SelectedIndexChanged += new System.EventHandler(this.cmbOutput_SelectedIndexChanged);
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(16, 59);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(224, 16);
			this.progressBar1.TabIndex = 4;
			// 
			// chkIbsPVTGeo
			// 
			this.chkIbsPVTGeo.Checked = true;
			this.chkIbsPVTGeo.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkIbsPVTGeo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkIbsPVTGeo.Location = new System.Drawing.Point(8, 24);
			this.chkIbsPVTGeo.Name = "chkIbsPVTGeo";
			this.chkIbsPVTGeo.Size = new System.Drawing.Size(72, 16);
			this.chkIbsPVTGeo.TabIndex = 6;
			this.chkIbsPVTGeo.Text = "PVTGeo";
			// 
			// chkIbsPVTCar
			// 
			this.chkIbsPVTCar.Checked = true;
			this.chkIbsPVTCar.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkIbsPVTCar.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkIbsPVTCar.Location = new System.Drawing.Point(8, 48);
			this.chkIbsPVTCar.Name = "chkIbsPVTCar";
			this.chkIbsPVTCar.Size = new System.Drawing.Size(72, 16);
			this.chkIbsPVTCar.TabIndex = 6;
			this.chkIbsPVTCar.Text = "PVTCar";
			// 
			// chkIbsNav
			// 
			this.chkIbsNav.Checked = true;
			this.chkIbsNav.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkIbsNav.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkIbsNav.Location = new System.Drawing.Point(80, 24);
			this.chkIbsNav.Name = "chkIbsNav";
			this.chkIbsNav.Size = new System.Drawing.Size(72, 16);
			this.chkIbsNav.TabIndex = 6;
			this.chkIbsNav.Text = "Nav";
			// 
			// chkIbsSwath
			// 
			this.chkIbsSwath.Checked = true;
			this.chkIbsSwath.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkIbsSwath.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkIbsSwath.Location = new System.Drawing.Point(80, 48);
			this.chkIbsSwath.Name = "chkIbsSwath";
			this.chkIbsSwath.Size = new System.Drawing.Size(72, 16);
			this.chkIbsSwath.TabIndex = 6;
			this.chkIbsSwath.Text = "Swath";
			// 
			// gpbSbfMessages
			// 
			this.gpbSbfMessages.Controls.Add(this.chkSbfImuSensors);
			this.gpbSbfMessages.Controls.Add(this.chkSbfProcInfo);
			this.gpbSbfMessages.Controls.Add(this.chkAllSbfMsg);
			this.gpbSbfMessages.Controls.Add(this.chkSbfCtrlOut);
			this.gpbSbfMessages.Controls.Add(this.chkSbfPos);
			this.gpbSbfMessages.Controls.Add(this.chkSbfAI);
			this.gpbSbfMessages.Controls.Add(this.chkSbfAtt);
			this.gpbSbfMessages.Enabled = false;
			this.gpbSbfMessages.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gpbSbfMessages.Location = new System.Drawing.Point(8, 208);
			this.gpbSbfMessages.Name = "gpbSbfMessages";
			this.gpbSbfMessages.Size = new System.Drawing.Size(344, 93);
			this.gpbSbfMessages.TabIndex = 7;
			this.gpbSbfMessages.TabStop = false;
			this.gpbSbfMessages.Text = "ObroRix  berichten";
			// 
			// chkSbfProcInfo
			// 
			this.chkSbfProcInfo.Checked = true;
			this.chkSbfProcInfo.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkSbfProcInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkSbfProcInfo.Location = new System.Drawing.Point(227, 19);
			this.chkSbfProcInfo.Name = "chkSbfProcInfo";
			this.chkSbfProcInfo.Size = new System.Drawing.Size(72, 16);
			this.chkSbfProcInfo.TabIndex = 7;
			this.chkSbfProcInfo.Text = "ProcInfo";
			// 
			// chkAllSbfMsg
			// 
			this.chkAllSbfMsg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.chkAllSbfMsg.Checked = true;
			this.chkAllSbfMsg.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkAllSbfMsg.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkAllSbfMsg.Location = new System.Drawing.Point(8, 69);
			this.chkAllSbfMsg.Name = "chkAllSbfMsg";
			this.chkAllSbfMsg.Size = new System.Drawing.Size(96, 16);
			this.chkAllSbfMsg.TabIndex = 6;
			this.chkAllSbfMsg.Text = "Alle berichten";
			this.chkAllSbfMsg.CheckedChanged += new System.EventHandler(this.chkAllSbfMsg_CheckedChanged);
			// 
			// chkSbfCtrlOut
			// 
			this.chkSbfCtrlOut.Checked = true;
			this.chkSbfCtrlOut.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkSbfCtrlOut.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkSbfCtrlOut.Location = new System.Drawing.Point(107, 41);
			this.chkSbfCtrlOut.Name = "chkSbfCtrlOut";
			this.chkSbfCtrlOut.Size = new System.Drawing.Size(104, 16);
			this.chkSbfCtrlOut.TabIndex = 6;
			this.chkSbfCtrlOut.Text = "CtrlOutput (main)";
			// 
			// chkSbfPos
			// 
			this.chkSbfPos.Checked = true;
			this.chkSbfPos.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkSbfPos.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkSbfPos.Location = new System.Drawing.Point(107, 19);
			this.chkSbfPos.Name = "chkSbfPos";
			this.chkSbfPos.Size = new System.Drawing.Size(94, 16);
			this.chkSbfPos.TabIndex = 6;
			this.chkSbfPos.Text = "VehPos (main)";
			// 
			// chkSbfAI
			// 
			this.chkSbfAI.Checked = true;
			this.chkSbfAI.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkSbfAI.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkSbfAI.Location = new System.Drawing.Point(8, 19);
			this.chkSbfAI.Name = "chkSbfAI";
			this.chkSbfAI.Size = new System.Drawing.Size(72, 16);
			this.chkSbfAI.TabIndex = 6;
			this.chkSbfAI.Text = "AnalogIn";
			// 
			// chkSbfAtt
			// 
			this.chkSbfAtt.Checked = true;
			this.chkSbfAtt.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkSbfAtt.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkSbfAtt.Location = new System.Drawing.Point(8, 41);
			this.chkSbfAtt.Name = "chkSbfAtt";
			this.chkSbfAtt.Size = new System.Drawing.Size(72, 16);
			this.chkSbfAtt.TabIndex = 6;
			this.chkSbfAtt.Text = "Attitude";
			// 
			// gpbIbsMessages
			// 
			this.gpbIbsMessages.Controls.Add(this.chkIbsCtrl);
			this.gpbIbsMessages.Controls.Add(this.chkIbsPVTGeo);
			this.gpbIbsMessages.Controls.Add(this.chkIbsSwath);
			this.gpbIbsMessages.Controls.Add(this.chkIbsNav);
			this.gpbIbsMessages.Controls.Add(this.chkIbsPVTCar);
			this.gpbIbsMessages.Controls.Add(this.chkAllIbsMsg);
			this.gpbIbsMessages.Enabled = false;
			this.gpbIbsMessages.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gpbIbsMessages.Location = new System.Drawing.Point(8, 307);
			this.gpbIbsMessages.Name = "gpbIbsMessages";
			this.gpbIbsMessages.Size = new System.Drawing.Size(344, 104);
			this.gpbIbsMessages.TabIndex = 7;
			this.gpbIbsMessages.TabStop = false;
			this.gpbIbsMessages.Text = "IBS berichten";
			// 
			// chkIbsCtrl
			// 
			this.chkIbsCtrl.Checked = true;
			this.chkIbsCtrl.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkIbsCtrl.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkIbsCtrl.Location = new System.Drawing.Point(144, 24);
			this.chkIbsCtrl.Name = "chkIbsCtrl";
			this.chkIbsCtrl.Size = new System.Drawing.Size(72, 16);
			this.chkIbsCtrl.TabIndex = 7;
			this.chkIbsCtrl.Text = "Ctrl";
			// 
			// chkAllIbsMsg
			// 
			this.chkAllIbsMsg.Checked = true;
			this.chkAllIbsMsg.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkAllIbsMsg.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkAllIbsMsg.Location = new System.Drawing.Point(8, 80);
			this.chkAllIbsMsg.Name = "chkAllIbsMsg";
			this.chkAllIbsMsg.Size = new System.Drawing.Size(96, 16);
			this.chkAllIbsMsg.TabIndex = 6;
			this.chkAllIbsMsg.Text = "Alle berichten";
			this.chkAllIbsMsg.CheckedChanged += new System.EventHandler(this.chkAllIbsMsg_CheckedChanged);
			// 
			// chkSbfImuSensors
			// 
			this.chkSbfImuSensors.Checked = true;
			this.chkSbfImuSensors.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkSbfImuSensors.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkSbfImuSensors.Location = new System.Drawing.Point(227, 41);
			this.chkSbfImuSensors.Name = "chkSbfImuSensors";
			this.chkSbfImuSensors.Size = new System.Drawing.Size(72, 16);
			this.chkSbfImuSensors.TabIndex = 8;
			this.chkSbfImuSensors.Text = "ImuSensors";
			// 
			// frmBinConverter
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(360, 419);
			this.Controls.Add(this.gpbSbfMessages);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.gpbIbsMessages);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "frmBinConverter";
			this.Text = "ObroRix File Converter";
			this.Load += new System.EventHandler(this.frmBinConverter_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.gpbSbfMessages.ResumeLayout(false);
			this.gpbIbsMessages.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		//--------------------//
		//  private Structure //
		//--------------------//
		private struct AlturiaLog
		{
			// Header
			public const string HEADER		= "Id\tUtcDate\tUtcTime\tGGA\tGGK\tHDOP\tnSV\tLatWgs84\tLatDir\tLonWgs84\tLonDir\tAlt[m]\tGeoidSep[m]\tTrack[deg]\tSpeed[km/h]\tDCAge[s]\tDCId\tX\tY\tZ\tComment";
			// Visible items
			private int UtcDate;
			private float UtcTime;
			/// <summary>
			/// Mode, GeoPos and CarPos are public because the converter filters on Mode and fills
			/// CarPos from outside the struct; every other field is only set by Read.
			/// </summary>
			public byte Mode;
			private float HDOP;
			private byte NrSV;
			public Geodetic GeoPos;
			public Cartesian CarPos;
			private float GeoidSep;
			private float Heading;
			private float Speed;
			private float DiffAge;
			private byte BaseID;
			private string Comment;

			/// <summary>
			/// Parses one record from the node's text, split on ';'; only positions 2, 3, 4, 6, 8,
			/// 9, 10, 11 and 12 are read, so a record with fewer than 13 fields throws an index
			/// exception, and a malformed number throws a format exception.
			/// </summary>
			public void Read(XmlNode node)
			{
				// Decimal values always use '.' whatever the current culture; the int and byte
				// fields are parsed with the current culture.
				NumberFormatInfo numberFormatInfo = new NumberFormatInfo();
				numberFormatInfo.NumberDecimalSeparator = ".";
				string[] values = node.InnerText.Split(';');
				// ID=0
				UtcDate = int.Parse(values[2]);
				UtcTime = float.Parse(values[3], numberFormatInfo);
				GeoPos.Latitude = double.Parse(values[4], numberFormatInfo);
				GeoPos.Longitude = double.Parse(values[6], numberFormatInfo);
				GeoPos.Height = double.Parse(values[8], numberFormatInfo);
				NrSV = byte.Parse(values[9]);
				Mode = byte.Parse(values[10]);
				Speed = float.Parse(values[11], numberFormatInfo);
				Heading = float.Parse(values[12], numberFormatInfo);
				// others not available in value/value.max
				HDOP = 0.0f;
				GeoidSep = 0.0f;
				DiffAge = 0.0f;
				BaseID = 0;
				Comment = "";
			}

			public string ToHeightString(int ID)
			{
				// Twenty-one tab-separated columns in the same order as HEADER; Mode fills the GGA
				// column, the GGK column is always 0, and Heading fills the Track column.
				string str = String.Format("{0}\t{1}\t{2:F2}\t{3}\t{4}\t{5:F1}\t{6}\t{7:F8}\t{8}\t{9:F8}\t{10}\t{11:F3}\t{12:F3}\t{13:F1}\t{14:F1}\t{15:F1}\t{16}\t{17:F3}\t{18:F3}\t{19:F3}\t{20}", 
					ID, UtcDate,  UtcTime, Mode, 0, HDOP, NrSV, GeoPos.Latitude, GeoPos.LatitudeHemisphere, GeoPos.Longitude, GeoPos.LongitudeHemisphere, GeoPos.Height, GeoidSep,
					Heading, Speed, DiffAge, BaseID, CarPos.X, CarPos.Y, CarPos.Z, Comment);
                // When separators are defined by using format string, always use invariant separator after String.Format
                return str.Replace(",", ".");
			}
		}
	}
}
