/*
 * Converts an overlap data XML file into a KML file for Google Earth, saved next to the source
 * with the same base name. The browse handler stores the chosen path in sourceFile and fileName.
 * The convert handler runs parseOverlapDataFile, which fills polygons, and only on success runs
 * createGoogleEarthFile. That method reads polygons and the colour, transparency and border
 * controls to build one shared style and one placemark per polygon, so parsing must come first.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Globalization;
using System.IO;

namespace ObroRix.Configurator.Forms
{
	public partial class frmOverlapToKml : Form
	{
		/// <summary>
		/// Radians-to-degrees factor, about 57.2958; Math.PI is a double, so the division is not
		/// done in integers.
		/// </summary>
		private const double RAD2DEG = 360 / (2 * Math.PI);

		/// <summary>
		/// Base name without extension, used to name the output file.
		/// </summary>
		private string fileName;
		private string sourceFile;
		/// <summary>
		/// Set anew by each successful parse; every entry is a closed ring whose last point repeats
		/// its first.
		/// </summary>
		private PolygonData[] polygons;

		public frmOverlapToKml()
		{
			this.InitializeComponent();
		}

		private void btnBrowse_Click(object sender, EventArgs e)
		{
			OpenFileDialog ofd = new OpenFileDialog();
			ofd.Filter = "Overlap Data Files|*.xml";
			ofd.Title = "Select File";
			// Paths change only on OK, so cancelling keeps the previous selection.
			if (ofd.ShowDialog() == DialogResult.OK)
			{
				this.sourceFile = ofd.FileName;
				this.fileName = Path.GetFileNameWithoutExtension(this.sourceFile);
				this.txtInputFile.Text = this.sourceFile;
			}
		}

		private void btnConvert_Click(object sender, EventArgs e)
		{
			bool success = this.parseOverlapDataFile();
			// The parser has already shown its own error message when it returns false.
			if (!success) return;
			
			this.createGoogleEarthFile();
		}

		private void pctColor_Click(object sender, EventArgs e)
		{
			ColorDialog dlg = new ColorDialog();
			DialogResult result = dlg.ShowDialog(this);
			if (result == DialogResult.OK)
			{
				// The picture box background is where the chosen colour is kept;
				// createStyleElement reads it from here.
				pctColor.BackColor = dlg.Color;
			}
		}

		#region XML Parsing
		private bool parseOverlapDataFile()
		{
			if (string.IsNullOrEmpty(this.sourceFile))
			{
				MessageBox.Show("Specify an overlap data file!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			XmlDocument doc = new XmlDocument();
			// Stops the document from resolving external resources such as DTDs while loading.
			doc.XmlResolver = null;
			doc.Load(this.sourceFile);
			// The reference node only marks the file as valid; its content is never read.
			XmlNode reference = doc.SelectSingleNode("//scu/reference");
			if (reference == null)
			{
				MessageBox.Show("Invalid overlap data file!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			XmlNodeList xList = doc.SelectNodes("//scu/polygon");
			if (xList == null || xList.Count == 0)
			{
				MessageBox.Show("File contains no polygon data!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			this.polygons = new PolygonData[xList.Count];

			for (int i = 0; i < xList.Count; i++)
			{
				// Each polygon node must have coordsLeft and coordsRight children holding
				// space-separated "x,y" pairs.
				string coordsLeftTmp = xList[i].SelectSingleNode("coordsLeft").InnerText;
				string coordsRightTmp = xList[i].SelectSingleNode("coordsRight").InnerText;
				
				string[] coordsLeftStr = coordsLeftTmp.Split(' ');
				string[] coordsRightStr = coordsRightTmp.Split(' ');
				// The last split entry is dropped, so the text is expected to end with a space.
				// Example: "a b c " splits into four entries, giving three coordinates.
				int NrOfCoords = coordsLeftStr.Length - 1;
				string[] coordsStr = new string[2 * NrOfCoords];
				// Reversing the right side makes the ring run down the left edge and back up the
				// right one. The right side must have at least NrOfCoords entries, or
				// Array.Reverse throws.
				Array.Reverse(coordsRightStr, 0, NrOfCoords);
				Array.Copy(coordsLeftStr, coordsStr, NrOfCoords);
				Array.Copy(coordsRightStr, 0, coordsStr, NrOfCoords, NrOfCoords);

				this.polygons[i] = new PolygonData();
				// One extra slot holds the closing point, so three coordinates per side give seven
				// points.
				this.polygons[i].Coordinates = new PointD[coordsStr.Length + 1];

				for (int j = 0; j < coordsStr.Length; j++)
				{
					this.polygons[i].Coordinates[j] = convertToPointD(coordsStr[j]);
				}
				// close polygon
				this.polygons[i].Coordinates[coordsStr.Length] = this.polygons[i].Coordinates[0];
			}
			return true;
		}

		#endregion
		
		private void createGoogleEarthFile()
		{
			string folder = Path.GetDirectoryName(this.sourceFile);
			string path = Path.Combine(folder, string.Format("{0}.kml", this.fileName));

			// File.Create overwrites any existing KML file of that name. A skeleton with only the
			// declaration and an empty kml root is saved, then reloaded without whitespace nodes
			// before the content is added.
			FileStream fs = File.Create(path);
			XmlDocument document = new XmlDocument();
			XmlDeclaration declaration = document.CreateXmlDeclaration("1.0", "utf-8", null);
			document.AppendChild(declaration);
			document.AppendChild(document.CreateElement("kml"));
			document.Save(fs);
			fs.Close();

			XmlTextReader docReader = new XmlTextReader(path);
			docReader.WhitespaceHandling = WhitespaceHandling.None;
			document.Load(docReader);
			docReader.Close();
			
			XmlElement root = document.DocumentElement;
			if (root == null) return;
			XmlElement docEl = document.CreateElement("Document");
			XmlElement nameEl = document.CreateElement("name");
			nameEl.InnerText = "Overlap";
			docEl.AppendChild(nameEl);
			nameEl = document.CreateElement("snippet");
			nameEl.InnerText = this.Text;
			docEl.AppendChild(nameEl);
			docEl.AppendChild(this.createStyleElement(document));
			for (int j = 0; j < this.polygons.Length; j++)
			{
				// Placemarks are numbered from 1 in file order.
				docEl.AppendChild(this.createPlacemarkElement(document, j + 1, ref this.polygons[j]));
			}
			root.AppendChild(docEl);
			// Replaces the skeleton saved above with the full document.
			document.Save(path);
		}

		#region XML Element creation
		private XmlNode createStyleElement(XmlDocument document)
		{
			// Transparency is a percentage, and alpha scales its complement onto 0 to 255, so 0%
			// gives 255 (fully opaque).
			byte alpha = (byte)(255 * (100 - this.numTransparency.Value) / 100);
			byte red = this.pctColor.BackColor.R;
			byte blue = this.pctColor.BackColor.B;
			byte green = this.pctColor.BackColor.G;
			XmlElement styleEl = document.CreateElement("Style");
			styleEl.SetAttribute("id", "sh_overlap");
			XmlElement lineStyleEl = document.CreateElement("LineStyle");
			XmlElement styleChild = document.CreateElement("color");
			// Google Earth reads colour as aabbggrr, so blue comes before red here. Example:
			// yellow at 5% transparency gives alpha 242, written as "f200ffff".
			styleChild.InnerText = string.Format("{0:x2}{1:x2}{2:x2}{3:x2}", alpha, blue, green, red);
			lineStyleEl.AppendChild(styleChild);
			styleChild = document.CreateElement("width");
			// A width of 0 hides the outlines, while the fill keeps the same colour.
			styleChild.InnerText = this.chkDrawBorders.Checked ? "1" : "0";
			lineStyleEl.AppendChild(styleChild);
			styleEl.AppendChild(lineStyleEl);
			XmlElement polyStyleEl = document.CreateElement("PolyStyle");
			styleChild = document.CreateElement("color");
			styleChild.InnerText = string.Format("{0:x2}{1:x2}{2:x2}{3:x2}", alpha, blue, green, red);
			polyStyleEl.AppendChild(styleChild);
			styleEl.AppendChild(polyStyleEl);
			return styleEl;
		}

		private XmlNode createPlacemarkElement(XmlDocument document, int id, ref PolygonData polygon)
		{
			XmlElement placemarkEl = document.CreateElement("Placemark");
			XmlElement nameEl = document.CreateElement("name");
			nameEl.InnerText = string.Format("Polygon {0}", id);
			placemarkEl.AppendChild(nameEl);
			nameEl = document.CreateElement("description");
			// Leaves out the repeated closing point, so this is the number of distinct vertices,
			// for example 6 for three coordinates per side.
			nameEl.InnerText = string.Format("N = {0}", polygon.Coordinates.Length-1);
			placemarkEl.AppendChild(nameEl);
			nameEl = document.CreateElement("styleUrl");
			// Links to the one style created by createStyleElement through its id.
			nameEl.InnerText = "#sh_overlap";
			placemarkEl.AppendChild(nameEl);
			XmlElement polygonEl = document.CreateElement("Polygon");
			nameEl = document.CreateElement("tessellate");
			nameEl.InnerText = "1";
			polygonEl.AppendChild(nameEl);
			XmlElement ringEl = document.CreateElement("outerBoundaryIs");
			ringEl.AppendChild(this.createLinearRingElement(document, ref polygon));
			polygonEl.AppendChild(ringEl);
			placemarkEl.AppendChild(polygonEl);
			return placemarkEl;
		}

		private XmlNode createLinearRingElement(XmlDocument document, ref PolygonData polygon)
		{
			XmlElement lineEl = document.CreateElement("LinearRing");
			XmlElement coordsEl = document.CreateElement("coordinates");
			coordsEl.InnerText = "";
			for (int i = 0; i < polygon.Coordinates.Length; i++)
			{
				// The "R" format with invariant culture keeps full precision and always uses a dot
				// as decimal separator. Each point is written as Y, X, altitude 0, followed by a
				// space.
				string lat = polygon.Coordinates[i].Y.ToString("R", CultureInfo.InvariantCulture);
				string lon = polygon.Coordinates[i].X.ToString("R", CultureInfo.InvariantCulture);
				coordsEl.InnerText += string.Format("{0},{1},0 ", lat, lon);
			}
			lineEl.AppendChild(coordsEl);
			return lineEl;
		}
		#endregion

		private static PointD convertToPointD(string coord)
		{
			PointD p = new PointD();
			string[] arr = coord.Split(',');
			// Input values are radians converted to degrees, so 0.1 becomes about 5.7296. Parsing
			// uses invariant culture because the comma already separates X from Y.
			p.X = double.Parse(arr[0], CultureInfo.InvariantCulture) * RAD2DEG;
			p.Y = double.Parse(arr[1], CultureInfo.InvariantCulture) * RAD2DEG;
			return p;
		}
	}
}
