/*
 * Keeps one coverage recording in memory, fills it from live samples and stores it as an XML
 * metadata file plus a shapefile of measured points and a dBase attribute table, all named after
 * the coverage ID in the coverage data folder. Load resets the metadata, reads the XML and then
 * the shapefile/dBase pair, rebuilds each cartesian position with the given converter, and sets
 * IsInitialized. Update, Save and Clear do nothing until Load has run. Update thins the incoming
 * stream against the last recorded sample. Save writes the XML and then the shapefile/dBase pair,
 * empties the list and clears IsInitialized, so another Load is needed before recording again.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;

using Mivatix.Common;
using Mivatix.Crs;
using Mivatix.Shp;


namespace Mivatix.Cov
{
    public class CoverageManager
    {
        // CoverageManager database version written by SaveXml function
        const byte DBASE_VERSION = 1;

        // force recording samples
        const int DISTANCE_THRESHOLD = 5;
        /// <summary>
        /// Degrees, compared with getHeadingDifference, whose result lies between 0 and 180 for
        /// headings in 0 to 360; it only forces a record while steering mode is on.
        /// </summary>
        const int HEADING_THRESHOLD = 10;

        const int MIN_INTERVAL = 2;


        #region Private Members

        /// <summary>
        /// Last sample that was recorded, not the last one seen, so distance and heading changes
        /// build up across skipped samples until one crosses a threshold.
        /// </summary>
        CovSample prevSample;
        /// <summary>
        /// Created by Load; before the first Load it is null, so SampleCount and Data rely on Load
        /// having run.
        /// </summary>
        List<CovSample> covSamples;
        /// <summary>
        /// False means the next sample with a fix is recorded unconditionally; Save resets it, and
        /// Load sets it when the loaded coverage has samples.
        /// </summary>
        bool flgPrevSampleInitialized;

        /// <summary>
        /// Opened once per manager in the constructor and written by every WriteLogMessage call.
        /// </summary>
        readonly StreamWriter logFile;
        /// <summary>
        /// Source of the four-digit suffix in GenerateCoverageId.
        /// </summary>
        readonly Random rand = new Random();
        /// <summary>
        /// Taken only around the Add in Update and the copy in Data; Load, Save, Clear and
        /// SampleCount use the list without it.
        /// </summary>
        readonly object sampleListLock = new object();

        #endregion // Private Members

        /// <summary>
        /// Only sets up the log; no coverage is held until Load is called.
        /// </summary>
        public CoverageManager()
        {
            // Set up logging to file
            string logPath = MivatixEnvironment.GetFolderPath(MivatixEnvironment.DiagnosticFolder.Debug);
            logPath = Path.Combine(logPath, "cov.log");
            // The log is opened in append mode and flushed after every line; it is shared for
            // writing, so a manager still alive (its writer is never closed) does not stop a later
            // one from opening it.
            logFile = new StreamWriter(new FileStream(logPath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite));
            logFile.AutoFlush = true;

            // Marks the start of a new session in the appended log.
            WriteLogMessage("***");
            WriteLogMessage(string.Format("ObroRix Coverage Diagnostics: {0}", DateTime.Now.ToShortDateString()));
        }

        #region Public Methods

        /// <summary>
        /// Load coverage
        /// </summary>
        public CovSample[] Load(string coverageId, string fieldUrl, CoordinateConverter crs)
        {
            // Logging
            WriteLogMessage(string.Format("Load coverage {0} for field {1}", coverageId, fieldUrl));

            // Init
            CovSample[] samples = new CovSample[0];
            // Metadata is reset to defaults before reading, so any element missing from the XML
            // keeps these values.
            ID = coverageId;
            FieldUrl = fieldUrl;
            Created = DateTime.UtcNow;
            Modified = DateTime.UtcNow;
            DBaseVersion = DBASE_VERSION;
            // A fresh list replaces whatever an earlier Load or recording left behind.
            covSamples = new List<CovSample>();

            // Load covaerage files in XML + SHAPE/DBF format
            if (LoadXml() && LoadBin())
            {
                // Convert datum of all samples to local crs
                for (int i = 0; i < covSamples.Count; ++i)
                {
                    // CovSample is a struct, so the copy is changed and written back to the list.
                    CovSample sample = covSamples[i];
                    // The files hold only geographic positions, so XYZ is recomputed for every
                    // sample with the caller's converter before Update compares distances.
                    sample.XYZ = crs.Convert(sample.LLA);
                    covSamples[i] = sample;
                }

                // Take over as first sample the last one
                if (covSamples.Count > 0)
                {
                    // Continuing a loaded recording: the first Update compares against the last
                    // stored sample instead of being recorded unconditionally.
                    prevSample = covSamples[covSamples.Count - 1];
                    flgPrevSampleInitialized = true;
                }
                // The caller gets a separate array; later Updates add to covSamples only.
                samples = covSamples.ToArray();

                // Logging
                WriteLogMessage(string.Format("Successfully loaded {0} data samples!", covSamples.Count));
            }
            else
            {
                // Logging
                WriteLogMessage("Failed to load coverage!");
            }

            // OK!
            IsInitialized = true;
            // IsInitialized is set on both paths, so an ID with no files yet (as from
            // GenerateCoverageId) becomes an empty recording that Update fills and Save writes;
            // the array is empty in that case.
            return samples;
        }

        /// <summary>
        /// Save coverage
        /// </summary>
        public void Save()
        {
            // Nothing to write unless Load has run since the last Save.
            if (!IsInitialized)
                return;
            // Updated first so SaveXml writes the save time.
            Modified = DateTime.UtcNow;

            // Logging
            WriteLogMessage(string.Format("Saving {0} data samples...", covSamples.Count));

            // Both writers replace any existing files with the same ID; the XML is written before
            // the point files.
            SaveXml();
            SaveBin();

            // Release memory
            covSamples.Clear();
            // With IsInitialized cleared below, Update ignores samples until the next Load, which
            // starts the comparison chain again.
            flgPrevSampleInitialized = false;

            // Wrap up
            IsInitialized = false;
        }

        /// <summary>
        /// Clear coverage
        /// </summary>
        public void Clear()
        {
            // Only the samples go; prevSample and its flag stay, so the next Update is still
            // compared with the last recorded sample.
            if (!IsInitialized)
                return;
            covSamples.Clear();
        }

        /// <summary>
        /// Update
        /// </summary>
        /// <param name="sample"></param>
        public void Update(CovSample sample)
        {
            if (!IsInitialized)
                return;
            // Set by any reason to record; the distance check below can also record on its own.
            bool doRecord = false;

            // Check for overflow
            sample.DiffAge = Math.Min(sample.DiffAge, 99f);

            // Don't record if there's no fix
            if (sample.GpsMode == SolutionType.NoSolution)
                return;

            // First valid sample after an empty Load or a Save is always kept.
            if (!flgPrevSampleInitialized)
            {
                // prevSample now equals sample, so the change and heading checks below find no
                // difference; the record comes from doRecord.
                prevSample = sample;
                doRecord = true;
                flgPrevSampleInitialized = true;
            }

            // record if settings changed
            if (sample.OperationMode != prevSample.OperationMode ||
                sample.SteeringMode != prevSample.SteeringMode ||
                sample.DrivingDirection != prevSample.DrivingDirection ||
                sample.DrivingAtoB != prevSample.DrivingAtoB ||
                sample.GpsMode != prevSample.GpsMode)
            {
                // Any change of work, steering, driving direction, A/B direction or fix type is
                // kept so the stored track shows where each state begins.
                doRecord = true;
            }

            // Get the heading difference with respect to 360°
            double deltaHeading = getHeadingDifference(sample.Heading, prevSample.Heading);

            // record if heading delta exceeded when steering (deactivate for better automatic steering precision)
            if (sample.SteeringMode && deltaHeading > HEADING_THRESHOLD)
            {
                // Example: previous heading 350, new heading 5 gives a difference of 15, above 10,
                // so the sample is kept while steering.
                doRecord = true;
            }

            // record if xyz position is out of range
            double deltaDist = CrsDefs.Distance2D(sample.XYZ, prevSample.XYZ);
            // Example: last recorded position (0,0), new position (3,4) gives a distance of 5,
            // which meets the threshold; at (3,3) the distance is about 4.24 and the sample is
            // dropped unless a flag above was set.
            if (doRecord || deltaDist >= DISTANCE_THRESHOLD)
            {
                // Only recorded samples become the new reference.
                prevSample = sample;
                // Data may be read from another thread while samples are added.
                lock (sampleListLock)
                {
                    covSamples.Add(sample);
                }
            }
        }


        /// <summary>
        /// Generate unique ID for a new coverage recording
        /// </summary>
        public string GenerateCoverageId()
        {
            // IDs have the form COV-yyMMdd-nnnn, from local time and a random suffix from 0 to
            // 9998.
            string name, coverageId;
            string folder = MivatixEnvironment.GetFolderPath(MivatixEnvironment.DataFolder.Coverage);
            do
            {
                coverageId = String.Format("COV-{0:yyMMdd}-{1:0000}", DateTime.Now, rand.Next(9999));
                // Only the XML file is checked, since LoadXml needs it to succeed.
                name = Path.Combine(folder, String.Format("{0}.xml", coverageId));
            } while (File.Exists(name));

            // The loop ends on the first ID without an XML file.
            return coverageId;
        }

        #endregion // Public Methods

        #region Private Methods

        /// <summary>
        /// Load XML coverage file
        /// </summary>
        bool LoadXml()
        {
            // Load xml file
            string folder = MivatixEnvironment.GetFolderPath(MivatixEnvironment.DataFolder.Coverage);
            // The XML has to exist for Load to read the point files at all.
            string fileName = Path.Combine(folder, ID + ".xml");
            if (!File.Exists(fileName))
                return false;
            try
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.Load(fileName);
                XmlElement coverage = xmldoc.DocumentElement;
                // A document without a root element counts as a failed load.
                if (coverage == null)
                    return false;
                for (int i = 0; i < coverage.ChildNodes.Count; ++i)
                {
                    // Lowercased so the Created, Modified and Dbase elements written by SaveXml
                    // match; the Field element is not read, and FieldUrl keeps the Load argument.
                    string name = coverage.ChildNodes[i].Name.ToLower();
                    string text = coverage.ChildNodes[i].InnerText;

                    switch (name)
                    {
                        case "created":
                            DateTime created;
                            // Created is only replaced when the text matches one of
                            // SupportedDateTimeFormats; otherwise it keeps the default from Load.
                            if (DateTime.TryParseExact(text, SupportedDateTimeFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out created))
                                Created = created;
                            break;
                        case "modified":
                            DateTime modified;
                            if (DateTime.TryParseExact(text, SupportedDateTimeFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out modified))
                                Modified = modified;
                            break;
                        case "dbase":
                            // Byte.Parse throws on bad text, which the catch below turns into a
                            // failed load.
                            DBaseVersion = Byte.Parse(text);
                            break;
                    }
                }

            }
            catch (Exception ex)
            {
                // Any error loading the XML is logged, and false is returned instead of throwing.
                WriteLogMessage(string.Format("Failed to load {0}: {1}", fileName, ex.Message));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Load BIN coverage
        /// </summary>
        bool LoadBin()
        {
            // Compose filenames
            string folder = MivatixEnvironment.GetFolderPath(MivatixEnvironment.DataFolder.Coverage);
            // Both files share the coverage ID as base name, as written by SaveBin.
            string fnSHP = Path.Combine(folder, ID + ".shp");
            string fnDBF = Path.Combine(folder, ID + ".dbf");
            if (!File.Exists(fnSHP))
            {
                // Logging
                WriteLogMessage("Could not find *.shp file");
                return false;
            }
            if (!File.Exists(fnDBF))
            {
                // Logging
                WriteLogMessage("Could not find *.dbf file");
                return false;
            }

            // Load our files and pointers
            ShapeFile shp = new ShapeFile();
            DbaseFile dbf = new DbaseFile();

            // Logging
            WriteLogMessage("Loading " + fnSHP);
            // Exceptions from the shapefile or dBase readers, and from the parsing below, are not
            // caught here and leave Load without setting IsInitialized.
            shp.Load(fnSHP);

            // Logging
            WriteLogMessage("Loading " + fnDBF);
            dbf.Load(fnDBF);

            // Work that file!
            if (shp.PointMs == null)
            {
                // A file without measured points cannot give altitudes, so the load fails.
                WriteLogMessage("Map doesn't contain measurements.");
                return false;
            }
            if (shp.PointMs.Count != dbf.RecordCount)
            {
                // Point i is matched with record i, so the counts must agree.
                WriteLogMessage("Number of measurement doesn't comply.");
                return false;
            }

            // Defaults used only when the table has no UTCDate or UTCTime column; they are not
            // reset per record.
            string strUTCDate = "20010101";
            string strUTCTime = "120000.0";
            ASCIIEncoding enc = new ASCIIEncoding();
            for (int i = 0; i < shp.PointMs.Count; ++i)
            {
                PointM measurement = shp.PointMs[i];
                CovSample sample = new CovSample();
                // Shapefile Y and X are passed in that order with M as altitude, reversing the X/Y
                // order SaveBin writes.
                sample.LLA.FromDegrees(measurement.Y, measurement.X, measurement.M);
                // Byte 0 of each record is the dBase deletion flag, so field data starts at 1.
                int offset = 1;
                for (int n = 0; n < dbf.FieldCount; ++n)
                {
                    int fieldLength = dbf.Fields[n].FieldLength;
                    // Fields are fixed-width, space-padded text; the integer and float parses
                    // accept the trailing spaces.
                    string value = enc.GetString(dbf.Records[i].RecordData, offset, fieldLength);

                    // Unknown columns such as Altitude are skipped, but the offset still moves
                    // past them.
                    switch (dbf.Fields[n].FieldName.ToLower())
                    {
                        case "utcdate":
                            strUTCDate = value;
                            break;
                        case "utctime":
                            strUTCTime = value;
                            break;
                        case "heading":
                            sample.Heading = Single.Parse(value, CultureInfo.InvariantCulture);
                            break;
                        case "speed":
                            sample.Speed = Single.Parse(value, CultureInfo.InvariantCulture);
                            break;
                        case "nrsv":
                            sample.NrSV = Byte.Parse(value);
                            break;
                        case "gpsmode":
                            // The stored number is cast straight back to the enum; SaveBin writes
                            // it with the "d" format.
                            sample.GpsMode = (SolutionType)Byte.Parse(value);
                            break;
                        case "diffage":
                            sample.DiffAge = Single.Parse(value, CultureInfo.InvariantCulture);
                            break;
                        case "direction":
                            sample.DrivingDirection = (DirectionStatus)byte.Parse(value);
                            break;
                        case "atob":
                            // Flags are stored as a single digit, and only "1" means true.
                            sample.DrivingAtoB = value.Equals("1");
                            break;
                        case "steermode":
                            sample.SteeringMode = value.Equals("1");
                            break;
                        case "workmode":
                            sample.OperationMode = value.Equals("1");
                            break;
                        case "workwidth":
                            sample.WorkWidth = Single.Parse(value, CultureInfo.InvariantCulture);
                            break;
                        case "temp":
                            sample.Temperature = Single.Parse(value, CultureInfo.InvariantCulture);
                            break;
                        case "humidity":
                            sample.Humidity = Byte.Parse(value);
                            break;
                    }
                    // Fields follow each other without gaps in descriptor order.
                    offset += fieldLength;
                }
                // The date and time text must match this pattern exactly or ParseExact throws out
                // of Load.
                sample.TimeStamp = DateTime.ParseExact(strUTCDate + " " + strUTCTime, "yyyyMMdd HHmmss.f", CultureInfo.InvariantCulture);

                // Append to samples list
                covSamples.Add(sample);
            }

            return true;
        }

        /// <summary>
        /// Save XML coverage
        /// </summary>
        void SaveXml()
        {
            // Save xml file
            string folder = MivatixEnvironment.GetFolderPath(MivatixEnvironment.DataFolder.Coverage);
            string fileName = Path.Combine(folder, string.Format("{0}.xml", ID));
            // File.Create replaces an existing XML for this ID.
            FileStream filestream = File.Create(fileName);

            // Assemble XML document
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.AppendChild(xmldoc.CreateXmlDeclaration("1.0", "utf-8", null));
            // LoadXml reads back Created, Modified and Dbase by lowercased name under this root.
            XmlElement xmlcov = xmldoc.CreateElement("cov");
            XmlElement xmlcovattrib = xmldoc.CreateElement("Field");
            xmlcovattrib.InnerText = FieldUrl;
            xmlcov.AppendChild(xmlcovattrib);
            xmlcovattrib = xmldoc.CreateElement("Created");
            // Written in a single fixed format that also appears in SupportedDateTimeFormats, with
            // the invariant culture LoadXml parses with, so it reads back in any language.
            xmlcovattrib.InnerText = Created.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
            xmlcov.AppendChild(xmlcovattrib);
            xmlcovattrib = xmldoc.CreateElement("Modified");
            xmlcovattrib.InnerText = Modified.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
            xmlcov.AppendChild(xmlcovattrib);
            xmlcovattrib = xmldoc.CreateElement("Dbase");
            // The current constant is written, not the DBaseVersion read by Load.
            xmlcovattrib.InnerText = DBASE_VERSION.ToString(CultureInfo.InvariantCulture);
            xmlcov.AppendChild(xmlcovattrib);
            xmldoc.AppendChild(xmlcov);

            // Save XML document.
            xmldoc.Save(filestream);

            // Close file
            filestream.Close();

            // Logging
            WriteLogMessage("Saved XML");
        }

        /// <summary>
        /// Save BIN coverage
        /// </summary>
        void SaveBin()
        {
            ShapeFile shp = new ShapeFile();
            DbaseFile dbf = new DbaseFile();

            ASCIIEncoding enc = new ASCIIEncoding();
            // The order of these fifteen descriptors must match the switch indices below and the
            // record length.
            dbf.Fields = new DbaseFile.FieldDescriptor[15];

            dbf.Fields[0] = new DbaseFile.FieldDescriptor("UTCDate", "N", 8, 0);
            dbf.Fields[1] = new DbaseFile.FieldDescriptor("UTCTime", "F", 8, 1);
            dbf.Fields[2] = new DbaseFile.FieldDescriptor("Heading", "F", 6, 2);
            dbf.Fields[3] = new DbaseFile.FieldDescriptor("Speed", "F", 5, 2);
            dbf.Fields[4] = new DbaseFile.FieldDescriptor("NrSV", "N", 2, 0);
            dbf.Fields[5] = new DbaseFile.FieldDescriptor("GpsMode", "N", 2, 0);
            dbf.Fields[6] = new DbaseFile.FieldDescriptor("DiffAge", "F", 4, 1);
            dbf.Fields[7] = new DbaseFile.FieldDescriptor("Direction", "N", 1, 0);
            dbf.Fields[8] = new DbaseFile.FieldDescriptor("AtoB", "N", 1, 0);
            dbf.Fields[9] = new DbaseFile.FieldDescriptor("SteerMode", "N", 1, 0);
            dbf.Fields[10] = new DbaseFile.FieldDescriptor("WorkMode", "N", 1, 0);
            dbf.Fields[11] = new DbaseFile.FieldDescriptor("WorkWidth", "F", 6, 3);
            dbf.Fields[12] = new DbaseFile.FieldDescriptor("Temp", "F", 4, 1);
            dbf.Fields[13] = new DbaseFile.FieldDescriptor("Humidity", "N", 3, 0);
            dbf.Fields[14] = new DbaseFile.FieldDescriptor("Altitude", "F", 8, 3);

            // Fill SHP and DBF files
            for (int i = 0; i < covSamples.Count; ++i)
            {
                CovSample sample = covSamples[i];
                double[] degrees = sample.LLA.ToDegrees();
                // X and Y take the second and first degree values, the order LoadBin reverses; the
                // third value becomes M.
                shp.PointMs.Add(new PointM(degrees[1], degrees[0], degrees[2]));
                DbaseFile.Record r;
                // One flag byte plus the field lengths, 61 bytes in all; it has to change with any
                // descriptor width.
                r.RecordData = new Byte[1 + 8 + 8 + 6 + 5 + 2 + 2 + 4 + 1 + 1 + 1 + 1 + 6 + 4 + 3 + 8];
                // A space marks the record as not deleted in dBase.
                r.RecordData[0] = 0x20;
                int offset = 1;
                for (int n = 0; n < dbf.FieldCount; ++n)
                {
                    int fieldLength = dbf.Fields[n].FieldLength;
                    string value;
                    // The switch works on the field index, so it is tied to the descriptor order
                    // above.
                    switch (n)
                    {
                        case 0:
                            value = sample.TimeStamp.ToString("yyyyMMdd");
                            value = value.PadRight(fieldLength, ' ');
                            break;

                        case 1:
                            value = sample.TimeStamp.ToString("HHmmss.f");
                            value = value.PadRight(fieldLength, ' ');
                            break;

                        case 2:
                            // Example: heading 5.5 becomes "005.50", exactly the six characters of
                            // the field.
                            value = sample.Heading.ToString("00#.00");
                            value = value.PadRight(fieldLength, ' ');
                            break;

                        case 3:
                            value = sample.Speed.ToString("0#.00");
                            value = value.PadRight(fieldLength, ' ');
                            break;

                        case 4:
                            value = sample.NrSV.ToString("0#");
                            value = value.PadRight(fieldLength, ' ');
                            break;

                        case 5:
                            // "d" gives the enum's underlying number, which LoadBin casts back.
                            value = sample.GpsMode.ToString("d");
                            value = value.PadRight(fieldLength, ' ');
                            break;

                        case 6:
                            value = sample.DiffAge.ToString("0#.0");
                            value = value.PadRight(fieldLength, ' ');
                            break;

                        case 7:
                            value = sample.DrivingDirection.ToString("d");
                            value = value.PadRight(fieldLength, ' ');
                            break;

                        case 8:
                            // True becomes "1" and false "0", the values LoadBin checks for.
                            value = Convert.ToByte(sample.DrivingAtoB).ToString();
                            value = value.PadRight(fieldLength, ' ');
                            break;

                        case 9:
                            value = Convert.ToByte(sample.SteeringMode).ToString();
                            value = value.PadRight(fieldLength, ' ');
                            break;

                        case 10:
                            value = Convert.ToByte(sample.OperationMode).ToString();
                            value = value.PadRight(fieldLength, ' ');
                            break;

                        case 11:
                            value = sample.WorkWidth.ToString("0#.000");
                            value = value.PadRight(fieldLength, ' ');
                            break;

                        case 12:
                            value = sample.Temperature.ToString("0#.0");
                            value = value.PadRight(fieldLength, ' ');
                            break;

                        case 13:
                            value = sample.Humidity.ToString("0#");
                            value = value.PadRight(fieldLength, ' ');
                            break;

                        case 14:
                            // Altitude is clamped to ±999 so it fits the eight-character field;
                            // -1200 becomes "-999.000".
                            double z = sample.XYZ.Z < -999 ? -999 : (sample.XYZ.Z > 999 ? 999 : sample.XYZ.Z);
                            value = z.ToString("00#.000");
                            value = value.PadRight(fieldLength, ' ');
                            break;

                        default:
                            value = "";
                            break;
                    }

                    // Save numbers with a dot as decimal and thousands separator (for iOS support)
                    value = value.Replace(",", ".");
                    // Exactly fieldLength bytes are copied: shorter values were padded with
                    // spaces, and a longer one, such as speed 123.45 in five characters, is cut to
                    // "123.4".
                    Array.Copy(enc.GetBytes(value), 0, r.RecordData, offset, fieldLength);
                    offset += fieldLength;
                }
                dbf.Records.Add(r);
            }

            // Write files
            string folder = MivatixEnvironment.GetFolderPath(MivatixEnvironment.DataFolder.Coverage);
            // Both files are written under the coverage ID in the coverage folder, the names
            // LoadBin looks for.
            shp.SavePointMFile(folder, ID);
            dbf.Save(folder, ID);

            // Logging
            WriteLogMessage("Saved BIN");
            // The sizes are read back from disk only for the log.
            FileInfo fileinfo = new FileInfo(Path.Combine(folder, ID + ".shp"));
            WriteLogMessage(string.Format("File size of {0}.shp: {1} bytes", ID, fileinfo.Length));
            fileinfo = new FileInfo(Path.Combine(folder, ID + ".dbf"));
            WriteLogMessage(string.Format("File size of {0}.dbf: {1} bytes", ID, fileinfo.Length));
        }

        /// <summary>
        /// Helper routine for adding a line to the debug log file.
        /// </summary>
        /// <param name="msg">Message</param>
        void WriteLogMessage(string msg)
        {
            // Each line gets a local time prefix down to ten-thousandths of a second; AutoFlush
            // writes it at once.
            logFile.WriteLine("{0:HH:mm:ss.ffff}: {1}", DateTime.Now, msg);
        }

        /// <summary>
        /// Smallest angle between two headings. Example: 350 and 10 give a raw difference of 340
        /// and a wrapped one of 20, so 20 is returned; 360 is treated as 0.
        /// </summary>
        double getHeadingDifference(float heading1, float heading2)
        {
            if (heading1 == 360)
                heading1 = 0;
            if (heading2 == 360)
                heading2 = 0;
            float delta = Math.Abs(heading2 - heading1);
            float inverseDelta = Math.Abs(360 - delta);
            return delta <= inverseDelta ? delta : inverseDelta;
        }

        #endregion // Private Methods

        #region Public Properties

        /// <summary>
        /// Coverage ID (basename)
        /// </summary>
        public string ID { get; private set; }

        /// <summary>
        /// Coverage creation time
        /// </summary>
        public DateTime Created { get; private set; }

        /// <summary>
        /// Coverage last modified time
        /// </summary>
        public DateTime Modified { get; private set; }

        /// <summary>
        /// Field file name
        /// </summary>
        public string FieldUrl { get; private set; }

        /// <summary>
        /// Database version
        /// </summary>
        public byte DBaseVersion { get; private set; }

        /// <summary>
        /// Coverage loaded ?
        /// </summary>
        public bool IsInitialized { get; private set; }

        /// <summary>
        /// Number of samples
        /// </summary>
        public int SampleCount { get { return covSamples.Count; } }

        /// <summary>
        /// Data samples
        /// </summary>
        public CovSample[] Data { get { lock (sampleListLock) { return covSamples.ToArray(); } } }

        #endregion // Public Properties

        /// <summary>
        /// TryParseExact tries these in order; the second one is the format SaveXml writes.
        /// </summary>
        private static readonly string[] SupportedDateTimeFormats =
            {
                "d/MM/yyyy H:mm:ss", // en-GB, es-ES
                "dd/MM/yyyy HH:mm:ss", // de-DE
                "d/MM/yyyy HH:mm:ss", // it-IT
                "M/d/yyyy h:mm:ss", // en-US
                "M/d/yyyy h:mm:ss tt", // en-US
                "d-MMM-yy HH:mm:ss", // nl-NL
                "d-M-yyyy HH:mm:ss", // es-ES
                "d-M-yyyy H:mm:ss" // --
            };




    }
}
