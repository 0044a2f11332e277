/*
 * Converts the reference lines stored in an ab.xml file into KML files written next to it, one per
 * line. The browse button fills the path box. The convert button parses every AB-line on the UI
 * thread into refLines, sets ConversionMethod from the check box and starts a BackgroundWorker.
 * Its DoWork writes the files and reports progress, and its completion handler shows either the
 * error or the line and operation counts. abPath, refLines, ConversionMethod and both counters are
 * fields set before the worker starts and used on its thread. With operations included, each
 * line's <ID>.xml also becomes an operations folder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Mivatix.Common;
using Mivatix.Crs;
using Mivatix.Field;
using Mivatix.Kml;
using DateTime = System.DateTime;

namespace ObroRix.Configurator.Forms
{
    public partial class frmXmlToKml : Form
    {
        /// <summary>
        /// The line file is opened under this fixed name inside the chosen folder, not under the
        /// exact file name that was picked.
        /// </summary>
        const string abName = "ab.xml";
        private string abPath;
        /// <summary>
        /// Counters for the completion message, set on the worker thread and read after it
        /// finishes.
        /// </summary>
        private int fieldCount;
        private int operationCount;
        /// <summary>
        /// 1 converts lines only and 2 adds operations; any other value takes the fieldN.kml path
        /// in DoWork.
        /// </summary>
        private byte ConversionMethod;
        private List<RefLineInfo> refLines;
        readonly BackgroundWorker backgroundWorker1;

        public frmXmlToKml()
        {
            InitializeComponent();
            // Progress reporting and cancellation are enabled, and the worker's three events are
            // wired once here for every conversion.
            backgroundWorker1 = new BackgroundWorker();
            backgroundWorker1.WorkerReportsProgress = true;
            backgroundWorker1.WorkerSupportsCancellation = true;
            backgroundWorker1.DoWork += backgroundWorker1_DoWork;
            backgroundWorker1.RunWorkerCompleted += backgroundWorker1_RunWorkerCompleted;
            backgroundWorker1.ProgressChanged += backgroundWorker1_ProgressChanged;
        }

        private void btnBrowseAbXml_Click(object sender, EventArgs e)
        {
            var ofd = new OpenFileDialog
            {
                Filter = "AB.xml|AB.xml",
                InitialDirectory = MivatixEnvironment.GetFolderPath(MivatixEnvironment.SpecialFolder.MyDocuments),
                Title = "Selecteer AB.xml bestand"
            };
            // Cancelling clears the box, so a later convert click shows the missing-file message.
            txtAbXmlPath.Text = ofd.ShowDialog() == DialogResult.OK ? Path.GetFullPath(ofd.FileName) : "";
        }

        private void btnConvert2_Click(object sender, EventArgs e)
        {
            // File.Exists is also false for an empty path, which covers the case where nothing was
            // selected.
            if (!File.Exists(txtAbXmlPath.Text))
            {
                MessageBox.Show("Geef eerst aan waar het AB.xml bestand staat.", "Informatie", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Refusing a second run keeps the shared refLines and counters from being replaced
            // while the worker is using them.
            if (backgroundWorker1.IsBusy)
            {
                MessageBox.Show("Er loopt al een conversie.", "Waarschuwing", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Only the folder is kept, and every input and output path is built from it.
            abPath = Path.GetDirectoryName(txtAbXmlPath.Text);
            
            try
            {
                refLines = new List<RefLineInfo>();
                // Parsing runs on the UI thread inside the try, so a malformed ab.xml shows the
                // warning box.
                loadStraightLines(refLines);
                // Both branches start the same worker; the only difference is ConversionMethod,
                // which DoWork reads.
                if (chkIncludeOperations.Checked)
                {
                    ConversionMethod = 2;
                    backgroundWorker1.RunWorkerAsync();
                }
                else
                {
                    ConversionMethod = 1;
                    backgroundWorker1.RunWorkerAsync();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Waarschuwing", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // This event is raised on the UI thread, so the bar can be set directly. The
            // converters' percentage formula keeps values within 0..100.
            progressBar1.Value = e.ProgressPercentage;
        }

        void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Also runs when DoWork threw; the error is then shown instead of the counts.
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, "Waarschuwing", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // fieldCount equals the number of AB-lines parsed; operationCount is whatever the
            // chosen method accumulated.
            var message = string.Format("{0} AB-lijnen en {1} bewerkingen geconverteerd.", fieldCount, operationCount);
            MessageBox.Show(message, "Informatie", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            var worker = (BackgroundWorker)sender;

            // Any exception thrown by the chosen method ends DoWork and arrives in
            // RunWorkerCompleted as e.Error.
            switch (ConversionMethod)
            {
                case 1: ConvertABLinesWithoutOperations(worker); break;
                case 2: ConvertABLinesWithOperations(worker); break;
                default: StoreFields(worker); break;
            }
        }

        /// <summary>
        /// Writes each line to the first free fieldN.kml, counting N from 1.
        /// </summary>
        void StoreFields(BackgroundWorker worker)
        {
            int counter = 0;
            foreach (RefLineInfo refLine in refLines)
            {
                var fileNr = 1;
                string kmlFile = "";
                // Probes field1.kml, field2.kml and so on until a name is free; with field1 and
                // field2 present, the line goes to field3.kml. Each file is written before the
                // next line starts searching, so later lines pick later numbers.
                do
                {
                    if (!File.Exists(string.Format("{0}\\field{1}.kml", abPath, fileNr)))
                        kmlFile = string.Format("{0}\\field{1}.kml", abPath, fileNr);
                    fileNr++;
                } while (kmlFile.Equals(""));
                convertToKmlFile(refLine, kmlFile, false);
                counter++;
                // Percentage done after each file: 3 lines report 33, 66 and 100.
                worker.ReportProgress((int)((100f * counter) / refLines.Count));
            }
            fieldCount = refLines.Count;
            operationCount = 0;

        }
        
        void loadStraightLines(ICollection<RefLineInfo> container)
        {
            var xDoc = new XmlDocument();
            // Without a resolver, external DTDs and entities are not fetched during loading.
            xDoc.XmlResolver = null;
            xDoc.Load(string.Format("{0}\\{1}", abPath, abName));
            var documentElement = xDoc.DocumentElement;
            if (documentElement != null)
                for (int i = 0; i < documentElement.ChildNodes.Count; i++)
                {
                    // Only direct children of the root named AB-line are read and everything else
                    // is skipped. An empty root yields no lines and a count of 0.
                    if (documentElement.ChildNodes.Item(i).Name == "AB-line")
                        container.Add(loadStraightLine(documentElement.ChildNodes.Item(i)));
                }
        }


        RefLineInfo loadStraightLine(XmlNode node)
        {
            // The line object reads the node, and its fields are copied into a RefLineInfo for the
            // KML writer.
            var abLine = new ABLine_Old(null);
            var refLine = new RefLineInfo();

            abLine.Load(node,abPath);
            refLine.Type = FieldType.Straight;
            refLine.ID = abLine.ID;
            refLine.Name = abLine.Name;
            refLine.Created = abLine.Created;
            refLine.Creator = abLine.Owner;
            // The 2D distance between the two reference points decides whether the shift below is
            // applied.
            refLine.Length = CrsDefs.Distance2D(abLine.gRefA, abLine.gRefB);

            // The sideways shift applies only to lines longer than 5. Both points are projected
            // into a tangent plane centred on A, translated by ABShift there, and converted back
            // to geodetic coordinates.
            if (abLine.ABShift != 0 && refLine.Length > 5)
            {
                var cPoints = new Cartesian[2];
                var converter = new CoordinateConverter(CoordinateType.LTP);
                converter.SetTangentPlane(abLine.gRefA);

                cPoints[0] = converter.Convert(abLine.gRefA);
                cPoints[1] = converter.Convert(abLine.gRefB);
                cPoints = CrsDefs.TranslateLine(cPoints, abLine.ABShift);
                abLine.gRefA = converter.InverseTangentPlane(cPoints[0]);
                abLine.gRefB = converter.InverseTangentPlane(cPoints[1]);
            }

            refLine.Coords = new[] { abLine.gRefA, abLine.gRefB };

            double[] Arad = abLine.gRefA.ToRadians();
            double[] Brad = abLine.gRefB.ToRadians();
            double[] radCenter = new double[3];
            // The centre is the per-component midpoint in radians, B + (A - B) / 2, so latitudes
            // 0.8 and 0.9 give 0.85. It is computed from the points after any shift.
            radCenter[0] = Brad[0] + (Arad[0] - Brad[0]) / 2;
            radCenter[1] = Brad[1] + (Arad[1] - Brad[1]) / 2;
            radCenter[2] = Brad[2] + (Arad[2] - Brad[2]) / 2;
            refLine.Center.FromRadians(radCenter);
            return refLine;
        }
        
        void ConvertABLinesWithOperations(BackgroundWorker worker)
        {
            // Reset here because convertToKmlFile adds one for each operation it writes.
            operationCount = 0;
            for (int i = 0; i < refLines.Count; i++)
            {
                var j = 0;
                var fileName = refLines[i].Name;
                // The output is named after the line. If Name.kml exists, Name_1.kml, Name_2.kml
                // and so on are tried until one is free, so existing files are left alone.
                var kmlFile = string.Format("{0}\\{1}.kml", abPath, fileName);
                while (File.Exists(kmlFile))
                {
                    j++;
                    kmlFile = string.Format("{0}\\{1}_{2}.kml", abPath, fileName, j);
                }
                convertToKmlFile(refLines[i], kmlFile, true);
                // Using (i + 1) makes the last file report exactly 100.
                worker.ReportProgress((int)((100f * (i + 1)) / refLines.Count));
            }
            fieldCount = refLines.Count;
        }

        void ConvertABLinesWithoutOperations(BackgroundWorker worker)
        {
            for (int i = 0; i < refLines.Count; i++)
            {
                var j = 0;
                var fileName = refLines[i].Name;
                var kmlFile = string.Format("{0}\\{1}.kml", abPath, fileName);
                while (File.Exists(kmlFile))
                {
                    j++;
                    kmlFile = string.Format("{0}\\{1}_{2}.kml", abPath, fileName, j);
                }
                // Same naming as the operations variant, but no operation file is read.
                convertToKmlFile(refLines[i], kmlFile, false);
                worker.ReportProgress((int)((100f * (i + 1)) / refLines.Count));
            }
            fieldCount = refLines.Count;
            operationCount = 0;
        }


        /// <summary>
        /// Builds one KML document and writes it to kmlFile. It holds a field folder with the
        /// reference point and the line, plus an operations folder when requested and the line's
        /// &lt;ID&gt;.xml exists.
        /// </summary>
        void convertToKmlFile(RefLineInfo refLineInfo, string kmlFile, bool includeOperations)
        {
            var document = new geDocument();

            var dateTime = new geDateTime();
            dateTime.useUTC = true;
            dateTime.dateTime = refLineInfo.Created;

            var geField = new geFolder();
            geField.Name = "field";
            // Empty names and creators fall back to fixed text, so the description lines are never
            // blank.
            geField.Snippet = !string.IsNullOrEmpty(refLineInfo.Name) ? refLineInfo.Name : "AB-LIJN";
            geField.Creator = !string.IsNullOrEmpty(refLineInfo.Creator) ? refLineInfo.Creator : "NORTHWIND AGRO";
            geField.TimePrimitive = new geTimeStamp(dateTime);
            // The description is HTML with bold labels: one line each for name, date and creator.
            geField.Description = string.Format("<b>{0}:</b> {1}<br>", "Naam", geField.Snippet);
            geField.Description += string.Format("<b>{0}:</b> {1}<br>", "Datum", ((geTimeStamp)geField.TimePrimitive).When.dateTime);
            geField.Description += string.Format("<b>{0}:</b> {1}<br>", "Aangemaakt door", geField.Creator);


            // Reference Point
            var gePlacemark = new gePlacemark();
            // IDs 0 and 1 are fixed; every operation below refers to the line through reference id
            // 1.
            gePlacemark.ID = "0";
            gePlacemark.Name = "Reference point";
            gePlacemark.Geometry = new gePoint(convertToKmlCoordinate(refLineInfo.Center));
            geField.Features.Add(gePlacemark);

            // Reference lines
            gePlacemark = new gePlacemark();
            gePlacemark.ID = "1";
            gePlacemark.Name = "Reference line 1";
            gePlacemark.Geometry = convertToKmlLineString(refLineInfo.Coords);
            // The line placemark is added only when there are exactly two coordinates, which
            // loadStraightLine always supplies.
            if (refLineInfo.Coords.Length == 2)
            {
                gePlacemark.Description = "AB-line";
                geField.Features.Add(gePlacemark);
            }
            document.Features.Add(geField);

            // Operation conversion
            if (includeOperations)
            {
                // A line's operations come from a file named after its ID in the same folder.
                // Without that file, the line is written with no operations folder.
                var xmlFile = string.Format("{0}\\{1}.xml", abPath, refLineInfo.ID);
                if (File.Exists(xmlFile))
                {
                    var xDocOp = new XmlDocument();
                    xDocOp.XmlResolver = null;
                    xDocOp.Load(xmlFile);

                    // Each properties element under /fields/field becomes one operation, numbered
                    // from 1 in document order.
                    var properties = xDocOp.SelectNodes("/fields/field/properties");
                    if (properties != null && properties.Count > 0)
                    {
                        var geOperations = new geFolder();
                        geOperations.Name = "operations";

                        for (int i = 0; i < properties.Count; i++)
                        {
                            var geOperation = new geOperation();
                            geOperation.ID = (i + 1).ToString();
                            geOperation.ReferenceIds.Add(1);
                            geOperation.Creator = "CONVERSION WIZARD";
                            geOperation.OperationMode = geOperationModeEnum.Field;
                            geOperation.WorkWidth = new geWorkWidth();
                            geOperation.WorkWidth.Pattern = new gePattern();

                            // Child elements are matched by name and unknown ones are ignored.
                            // Floats are parsed with the invariant culture, so a decimal point is
                            // required, and any parse failure aborts the whole run through the
                            // worker's error.
                            for (int j = 0; j < properties[i].ChildNodes.Count; j++)
                            {
                                var name = properties[i].ChildNodes[j].Name;
                                var value = properties[i].ChildNodes[j].InnerText;

                                DateTime date;
                                switch (name)
                                {
                                    case "name": geOperation.Name = value;
                                        break;
                                    case "dist2AB": geOperation.Offset = float.Parse(value, CultureInfo.InvariantCulture);
                                        break;
                                    case "workwidth": geOperation.WorkWidth.Machine = float.Parse(value, CultureInfo.InvariantCulture);
                                        break;
                                    case "sprayerwidth": geOperation.WorkWidth.Sprayer = float.Parse(value, CultureInfo.InvariantCulture);
                                        break;
                                    case "pattern":
                                        // The element text gives the enabled flag. When it is
                                        // true, the first four attributes are read by position,
                                        // not by name: lanes to first, lanes in between, path left
                                        // and path right.
                                        geOperation.WorkWidth.Pattern.Enabled = bool.Parse(value);
                                        if (geOperation.WorkWidth.Pattern.Enabled)
                                        {
                                            geOperation.WorkWidth.Pattern.LanesToFirst = int.Parse(properties[i].ChildNodes[j].Attributes.Item(0).InnerText);
                                            geOperation.WorkWidth.Pattern.LanesInBetween = int.Parse(properties[i].ChildNodes[j].Attributes.Item(1).InnerText);
                                            geOperation.WorkWidth.Pattern.PathLeft = float.Parse(properties[i].ChildNodes[j].Attributes.Item(2).InnerText, CultureInfo.InvariantCulture);
                                            geOperation.WorkWidth.Pattern.PathRight = float.Parse(properties[i].ChildNodes[j].Attributes.Item(3).InnerText, CultureInfo.InvariantCulture);
                                        }
                                        break;
                                    case "created":
                                        // More than one child means separate year, month, day,
                                        // hour and minute elements; missing parts default to
                                        // 2000-01-01 00:00. A plain text value has a single text
                                        // child and takes the other branch.
                                        if (properties[i].ChildNodes[j].ChildNodes.Count > 1)
                                        {
                                            var year = 2000;
                                            var month = 1;
                                            var day = 1;
                                            var hour = 0;
                                            var minute = 0;
                                            var second = 0;
                                            for (int k = 0; k < properties[i].ChildNodes[j].ChildNodes.Count; k++)
                                            {
                                                var nodeName = properties[i].ChildNodes[j].ChildNodes[k].Name;
                                                var nodeValue = properties[i].ChildNodes[j].ChildNodes[k].InnerText;
                                                switch (nodeName)
                                                {
                                                    case "year": year = int.Parse(nodeValue);
                                                        break;
                                                    case "month": month = int.Parse(nodeValue);
                                                        break;
                                                    case "day": day = int.Parse(nodeValue);
                                                        break;
                                                    case "hour": hour = int.Parse(nodeValue);
                                                        break;
                                                    case "minute": minute = int.Parse(nodeValue);
                                                        break;
                                                }
                                            }
                                            date = new System.DateTime(year, month, day, hour, minute, second);
                                        }
                                        else
                                        {
                                            // An empty culture name gives the invariant culture,
                                            // so the g, G, f and F patterns follow its date order.
                                            System.IFormatProvider provider = new CultureInfo("");
                                            string[] formats = { "g", "G", "f", "F", "yyyy-MM-dd HH:mm", "dd/MM/yyyy HH:mm:ss" };
                                            date = System.DateTime.ParseExact(value, formats,
                                                                              provider, System.Globalization.DateTimeStyles.AllowWhiteSpaces);

                                        }
                                        var dt = new geDateTime();
                                        dt.dateTime = date;
                                        dateTime.useUTC = false;
                                        geOperation.TimePrimitive = new geTimeStamp(dt);
                                        break;
                                }
                            }
                            // Half the machine width is added only after all children are read, so
                            // element order does not matter: dist2AB 3 and workwidth 6 give 6.
                            geOperation.Offset += geOperation.WorkWidth.Machine/2;
                            geOperations.Features.Add(geOperation);
                            operationCount++;
                        }
                        document.Features.Add(geOperations);
                    }
                }
            }

            var kml = new geKML(document);
            var r = kml.ToKML();
            // File.Create makes the file or truncates an existing one before the bytes are written
            // in one call.
            var fs = File.Create(kmlFile);
            fs.Write(r, 0, r.Length);
            fs.Close();
        }

        static geCoordinates convertToKmlCoordinate(Geodetic placemark)
        {
            var coord = new geCoordinates(new geAngle90(0), new geAngle180(0), 0);
            var radians = placemark.ToRadians();
            // Latitude and longitude are converted from radians to degrees, so 0.9 rad is about
            // 51.57 degrees. The third component is copied as altitude without conversion.
            coord.Latitude.Value = radians[0] * (180 / Math.PI);
            coord.Longitude.Value = radians[1] * (180 / Math.PI);
            coord.Altitude = (float) radians[2];
            return coord;
        }

        static geLineString convertToKmlLineString(IEnumerable<Geodetic> geodetics)
        {
            var geCoordinateses = new List<geCoordinates>();
            // The points keep their order, so the line runs from A to B.
            foreach (Geodetic geodetic in geodetics)
            {
                geCoordinates geo = convertToKmlCoordinate(geodetic);
                geCoordinateses.Add(geo);
            }
            return new geLineString(geCoordinateses);
        }
    }
}
