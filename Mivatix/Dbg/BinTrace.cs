/*
 * Records snapshots of guidance data into a rotating binary log and converts such logs back into
 * semicolon-separated CSV text. On the writing side, Start opens a timestamped file whose first
 * byte is VERSION and turns the category bitmask into per-record flags. Update, called from a
 * loop, writes one snapshot per interval of the public epoch fields. Each snapshot is a record
 * with an 8-byte header (sync word, CRC, id, length) followed by fixed little-endian fields. On
 * the reading side, ConvertToAscii slides a two-byte window over the file to find sync words,
 * parses every known record, and keeps only the requested id's lines.
 */
using System;
using System.IO;

namespace Mivatix.Dbg
{
    /// <summary>
    /// This class is used to save data in a binary file.
    /// It is, at the same time, the utility class to convert from binary files to ascii (csv) ones.
    /// </summary>
    public class BinTrace
    {
        /// <summary>
        /// Written as the single first byte of every log file by createFile; CheckVersion compares
        /// the first byte of a file against this value.
        /// </summary>
        const byte VERSION           = 9;

        // CSV file names headers.
        const string IBS_LLA_HEADER  = "TOW;WNc;PVT_error;PVT_Mode;Lat;Lon;Alt;Vn;Ve;Vu;TreuCOG;HeadingVelocity;SpeedVelocity";
        /// <summary>
        /// Column headers for the converter-only record types; each one lists the same columns, in
        /// the same order, as the matching readIbs*Epoch method emits.
        /// </summary>
        const string IBS_XYZ_HEADER  = "TOW;WNc;PVT_error;PVT_Mode;X;Y;Z;HeadingPositions;SpeedPositions";
        const string IBS_NAV_HEADER  = "TOW;WNc;VehPos.x;VehPos.y;VehPos.z;VehNavPos.x;VehNavPos.y;VehNavPos.z;SwaNavPos.x;SwaNavPos.y;SwaNavPos.z;errVehPos;errVehNavPos;inFieldHeading";
        const string IBS_SWATH_HEADER= "TOW;WNc;swath.a.x;swath.a.y;swath.a.z;swath.b.x;swath.b.y;swath.b.z;tVector.x;tVector.y;tVector.z;SwathNr";
        const string IBS_CTRL_HEADER = "TOW;WNc;NavHeading;CtrlOutput;Curvature;Control";

        /// <summary>
        /// BinaryWriter writes this little-endian, so it appears in the file as the bytes 0x40 then
        /// 0x24; ConvertToAscii rebuilds it from two bytes in that order.
        /// </summary>
        const short SYNC = 0x2440;
        /// <summary>
        /// Header bytes per record: sync word, CRC, id and length, each 2 bytes. Every LENGTH
        /// constant includes these 8 bytes.
        /// </summary>
        const byte HEADERSIZE = 8;
        /// <summary>
        /// Declared as a byte, so each Write(PADDING) call emits exactly one zero byte, which pads
        /// a payload to its LENGTH.
        /// </summary>
        const byte PADDING = 0;
        /// <summary>
        /// Once totalBytesLogged reaches this count, checkFileSize closes the current file and
        /// starts a new one.
        /// </summary>
        const int MAXSIZE = 2000000; // [bytes].
        /// <summary>
        /// historyCleanUp deletes .bin files created more than this many days before Start is
        /// called.
        /// </summary>
        const int MAXDAYS = 10; //[days].
        /// <summary>
        /// Factor applied to radian headings by the Ibs readers. For example, 1.5708 rad becomes
        /// 90.000 in the CSV.
        /// </summary>
        const double RAD2DEG = (180.0 / Math.PI);

        /// <summary>
        /// Per-record enable flags, derived from the Category bitmask passed to Start. Time,
        /// SysInfo and GpsInfo have no flag and are written on every update.
        /// </summary>
        bool flgAttMain;
        bool flgAttAux1;
        bool flgImuMain;
        bool flgImuAux1;
        bool flgPosMain;
        bool flgPosAux1;
        bool flgAnalogIn;
        bool flgProcInfo;
        bool flgCtrlOutMain;
        bool flgCtrlOutAux1;

        /// <summary>
        /// Folder that receives log files; createFile and historyCleanUp both work from it.
        /// </summary>
        string filePath;
        /// <summary>
        /// Both the stream and its writer are replaced on every file rotation and set to null by
        /// closeFile.
        /// </summary>
        FileStream fStream;
        BinaryWriter binWriter;
        /// <summary>
        /// Bytes in the current file, starting at 1 for the version byte, plus the LENGTH returned
        /// by each record's Write.
        /// </summary>
        int totalBytesLogged;
        /// <summary>
        /// Set only at the very end of Start, after the flags and interval are in place, so Update
        /// never writes with half-configured settings.
        /// </summary>
        bool initialized;
        /// <summary>
        /// TOW of the last snapshot written. Start and Stop do not reset it, so it carries over
        /// between sessions.
        /// </summary>
        int prevUpdate;
        /// <summary>
        /// Minimum TOW difference between snapshots, normalised by Start to a multiple of 100 that
        /// is never below 100.
        /// </summary>
        int updateInterval;

        /// <summary>
        /// Bit flags that the caller ORs together for Start. For example, AttitudeMain | PosMain =
        /// 0x0005 enables only the tractor attitude and tractor position records.
        /// </summary>
        public enum Category
        {
            AttitudeMain = 0x0001,
            AttitudeAux1 = 0x0002,
            PosMain      = 0x0004,
            PosAux1      = 0x0008,
            CtrlOutMain  = 0x0010,
            CtrlOutAux1  = 0x0020,
            AnalogIn     = 0x0040,
            ProcInfo     = 0x0080,
            ImuSensorsMain= 0x0100,
            ImuSensorsAux1= 0x0200
        }

        /// <summary>
        /// Record ids as read back from the two id bytes of a header. The values from Time to
        /// ImuSensors match the private ID constants that the epoch structs write.
        /// </summary>
        public enum EpochId : short
        {
            Ibs_PvtLLA = 0x12C0,
            Ibs_PvtXYZ = 0x12C1,
            Ibs_Nav = 0x12C2,
            Ibs_Swath = 0x12C3,
            Ibs_Ctrl = 0x12C4,
            Time        = 0x16A8,
            SysInfo     = 0x16A9,
            GpsInfo     = 0x16AA,
            ProcInfo    = 0x16AB,
            VehPos      = 0x16FF,
            Attitude    = 0x1702,
            AnalogIn    = 0x1703,
            CtrlOutput  = 0x1704,
            ImuSensors  = 0x1705
        }

        /// <summary>
        /// Field order matches what readIbsLLAEpoch reads: a 4-byte TOW, a 2-byte WNc, two single
        /// bytes, three doubles, then six floats.
        /// </summary>
        public struct Ibs_PvtLLA_Epoch_t
        {
            public Int32 TOW; // milisec
            public Int16 WNc;
            public byte Error; // m/2^6
            public byte Mode;
            
            public double Lat; // [rad]
            public double Lon; // [rad]
            public double Alt; //[m]
            public float Vn;
            public float Ve;
            public float Vu;
            public float TrueCOG; // COG, cap over ground
            public float HeadingVelocity; //! Heading of the velocity vector
            public float SpeedVelocity; //! Horizontal speed over ground based on aceleration and attitude
        }

        /// <summary>
        /// Field order matches what readIbsXYZEpoch reads: a 4-byte TOW, a 2-byte WNc, two single
        /// bytes, three doubles, then two floats.
        /// </summary>
        public struct Ibs_PvtXYZ_Epoch_t
        {
            public Int32 TOW; // milisec
            public Int16 WNc;
            public byte Error; // m/2^6
            public byte Mode;
            
            public double X; //! [m]
            public double Y; //! [m]
            public double Z; //! [m]
            public float HeadingPositions; //! [rad]
            public float SpeedPositions; //! [m/s] based on successive positions.
        }

        /// <summary>
        /// Console constructor
        /// </summary>
        public BinTrace()
        {
            // The record structs are value types held in public fields; callers fill these in
            // place before calling Update.
            Time = new TimeEpoch_t();
            SysInfo = new SysInfoEpoch_t();
            GpsInfo = new GpsInfoEpoch_t();

            // DeviceId is the first payload byte of these records. Tractor/main instances use 0
            // and implement/aux1 instances use 1, which lets the CSV Id column tell apart two
            // records that share an EpochId.
            TractorAttitude = new AttitudeEpoch_t() { DeviceId = 0x0 };
            ImplementAttitude = new AttitudeEpoch_t() { DeviceId = 0x1 };
            TractorImuSensors = new ImuSensorEpoch_t() { DeviceId = 0x0 };
            ImplementImuSensors = new ImuSensorEpoch_t() { DeviceId = 0x1 };
            TractorPos = new VehPosEpoch_t() { DeviceId = 0x0 };
            RearImplementPos = new VehPosEpoch_t() { DeviceId = 0x1 };
            MainCtrlOut = new ControlOutputEpoch_t() { DeviceId = 0x0 };
            Aux1CtrlOut = new ControlOutputEpoch_t() { DeviceId = 0x1 };
            AnalogInputs = new AnalogInEpoch_t();
        }
    
        /// <summary>
        /// Call this function during the main loop to actually log the data.
        /// </summary>
        public void Update()
        {
            // Stop and checkFileSize clear IsLogging while the writer is closed or being replaced,
            // so Update writes nothing at those times.
            if (!IsLogging)
                return;

            if (!initialized)
                return;

            // Rate limiter driven by the caller-supplied TOW, not the wall clock. With interval
            // 200 and prevUpdate 1000, a TOW of 1150 is skipped and 1200 is written. A TOW below
            // prevUpdate gives a negative difference and is also skipped.
            if (Time.TOW - prevUpdate < updateInterval)
                return;

            // The timestamp is stored before the size check and the writes, so the next snapshot
            // is timed from this one.
            prevUpdate = Time.TOW;
            
            // Check maximum file size.
            checkFileSize();

            // Time is written first in every snapshot because the converter takes the TOW for the
            // records that follow from the most recent Time record. Time, SysInfo and GpsInfo
            // together add 20 + 12 + 16 = 48 bytes per update.
            totalBytesLogged += Time.Write(this.binWriter);
            totalBytesLogged += SysInfo.Write(this.binWriter);
            totalBytesLogged += GpsInfo.Write(this.binWriter);

            // Attitude
            if (flgAttMain) totalBytesLogged += TractorAttitude.Write(this.binWriter);
            if (flgAttAux1) totalBytesLogged += ImplementAttitude.Write(this.binWriter);

            // ImuSensors
            if (flgImuMain) totalBytesLogged += TractorImuSensors.Write(this.binWriter);
            if (flgImuAux1) totalBytesLogged += ImplementImuSensors.Write(this.binWriter);

            // VehPosXYZ
            if (flgPosMain) totalBytesLogged += TractorPos.Write(this.binWriter);
            if (flgPosAux1) totalBytesLogged += RearImplementPos.Write(this.binWriter);

            // Analog inputs
            if (flgAnalogIn) totalBytesLogged += AnalogInputs.Write(this.binWriter);

            // Proc Infos
            if (flgProcInfo) totalBytesLogged += ProcInfo.Write(this.binWriter);

            // MainCtrlOut
            if (flgCtrlOutMain) totalBytesLogged += MainCtrlOut.Write(this.binWriter);

            // Aux1CtrlOut
            if (flgCtrlOutAux1) totalBytesLogged += Aux1CtrlOut.Write(this.binWriter);
        }

        /// <summary>
        /// Start logging to a binary file.
        /// The file name will be "yyyyMMdd_HHmm.bin".
        /// </summary>
        /// <param name="path">Path of the folder where to create the file</param>
        /// <param name="interval">Update interval, in miliseconds</param>
        /// <param name="messageCategories">BinTrace.Category attributes for which data are saved. Eg: Category.AttitudeMain | Category.PosAux1 | ...</param>
        public void Start(string path, int interval, int messageCategories)
        {
            // Old files are deleted before the new file is created, so the file just opened is
            // never removed by the cleanup.
            filePath = path;
            historyCleanUp();
            createFile();
            IsLogging = true;

            // Update frequency management.
            if (interval < 100) interval = 100; // Limit frequency to 10Hz maximum.
            // The interval is rounded down to a multiple of 100 ms. For example, 250 becomes 200
            // and 1234 becomes 1200; a value of 50 has already been raised to 100 by the line
            // above.
            if (interval % 100 != 0) interval -= (interval % 100); // Make multiple of 100ms.
            this.updateInterval = interval;

            // Each flag is true only when its bit is set in messageCategories. Bits outside the
            // Category values have no effect.
            flgAttMain = (messageCategories & (int)Category.AttitudeMain) == (int)Category.AttitudeMain;
            flgAttAux1 = (messageCategories & (int)Category.AttitudeAux1) == (int)Category.AttitudeAux1;

            flgImuMain = (messageCategories & (int)Category.ImuSensorsMain) == (int)Category.ImuSensorsMain;
            flgImuAux1 = (messageCategories & (int)Category.ImuSensorsAux1) == (int)Category.ImuSensorsAux1;

            flgPosMain = (messageCategories & (int)Category.PosMain) == (int)Category.PosMain;
            flgPosAux1 = (messageCategories & (int)Category.PosAux1) == (int)Category.PosAux1;
            flgProcInfo = (messageCategories & (int)Category.ProcInfo) == (int)Category.ProcInfo;
            flgAnalogIn = (messageCategories & (int)Category.AnalogIn) == (int)Category.AnalogIn;
            flgCtrlOutMain = (messageCategories & (int)Category.CtrlOutMain) == (int)Category.CtrlOutMain;
            flgCtrlOutAux1 = (messageCategories & (int)Category.CtrlOutAux1) == (int)Category.CtrlOutAux1;

            // Until this point Update returns early even though IsLogging is already true.
            initialized = true;
        }

        /// <summary>
        /// Stop logging.
        /// </summary>
        public void Stop()
        {
            // A second call to Stop, or a call made before Start, does nothing, so closeFile never
            // runs on writers that are already null.
            if (IsLogging)
            {
                IsLogging = false;
                initialized = false;
                closeFile();
            }
        }

        /// <summary>
        /// Checks version of the binary file so compatibility issues can be avoided.
        /// </summary>
        /// <param name="file">File to be checked</param>
        /// <param name="version">Version of the file</param>
        /// <returns>True if version is the expected one, false otherwise</returns>
        public bool CheckVersion(string file, ref int version)
        {
            // File.OpenRead throws if the file is missing. This method opens the file and closes
            // it again, and never keeps it open.
            FileStream stream = File.OpenRead(file);
            BinaryReader reader = new BinaryReader(stream);
            // PeekChar decodes the first byte as a character without advancing the stream. The
            // version byte 9 comes back as 9, and an empty file gives -1, which makes the check
            // fail.
            version = reader.PeekChar();

            reader.Close();
            stream.Close();

            return (version == VERSION);
        }

        /// <summary>
        /// Console version of the converter using the requested epoch ID.
        /// </summary>
        /// <param name="inputFile">File to convert</param>
        /// <param name="outputId">Data category to extract</param>
        public void ConvertToAscii(string inputFile, BinTrace.EpochId outputId)
        {
            // The CSV is written next to the input file and named after it. For example, log.bin
            // with VehPos produces log_pos.csv.
            string directory = Path.GetDirectoryName(inputFile);
            string fileName = Path.GetFileNameWithoutExtension(inputFile);

            // The suffix depends on outputId. An id with no case here leaves the bare base name
            // with no extension.
            switch (outputId)
            {
                case EpochId.Attitude: fileName += "_att.csv"; break;
                case EpochId.ImuSensors: fileName += "_imu.csv"; break;
                case EpochId.VehPos: fileName += "_pos.csv"; break;
                case EpochId.CtrlOutput: fileName += "_ctrl.csv"; break;
                case EpochId.AnalogIn: fileName += "_ai.csv"; break;

                case EpochId.Time: fileName += "_dtm.csv"; break;
                case EpochId.SysInfo: fileName += "_sys.csv"; break;
                case EpochId.GpsInfo: fileName += "_gps.csv"; break;
                case EpochId.ProcInfo: fileName += "_proc.csv"; break;
                case EpochId.Ibs_PvtLLA: fileName += "_IBS_LLA.csv"; break;
                case EpochId.Ibs_PvtXYZ: fileName += "_IBS_XYZ.csv"; break;
                case EpochId.Ibs_Nav: fileName += "_IBS_Nav.csv"; break;
                case EpochId.Ibs_Swath: fileName += "_IBS_Swath.csv"; break;
                case EpochId.Ibs_Ctrl: fileName += "_IBS_Ctrl.csv"; break;
            }

            // All three streams are closed in the finally block, whether conversion stops at end
            // of file or through another exception.
            FileStream fEpochStream = File.OpenRead(inputFile);
            BinaryReader reader = new BinaryReader(fEpochStream);
            StreamWriter fCsvStream = new StreamWriter(Path.Combine(directory,fileName));

            try
            {
                // The header row is written before any data. Only rows for outputId follow, so the
                // file stays header-only if no matching record is found.
                switch (outputId) 
                {
                    case BinTrace.EpochId.Time :
                        fCsvStream.WriteLine(TimeEpoch_t.CSV_HEADER);
                        break;
                    case BinTrace.EpochId.SysInfo :
                        fCsvStream.WriteLine(SysInfoEpoch_t.CSV_HEADER);
                        break;
                    case BinTrace.EpochId.GpsInfo:
                        fCsvStream.WriteLine(GpsInfoEpoch_t.CSV_HEADER);
                        break;
                    case BinTrace.EpochId.Attitude :
                        fCsvStream.WriteLine(AttitudeEpoch_t.CSV_HEADER);
                        break;
                    case BinTrace.EpochId.ImuSensors: 
                        fCsvStream.WriteLine(ImuSensorEpoch_t.CSV_HEADER);
                        break;
                    case BinTrace.EpochId.VehPos :
                        fCsvStream.WriteLine(VehPosEpoch_t.CSV_HEADER);
                        break;
                    case BinTrace.EpochId.CtrlOutput :
                        fCsvStream.WriteLine(ControlOutputEpoch_t.CSV_HEADER);
                        break;
                    case BinTrace.EpochId.AnalogIn :
                        fCsvStream.WriteLine(AnalogInEpoch_t.CSV_HEADER);
                        break;
                    case BinTrace.EpochId.ProcInfo :
                        fCsvStream.WriteLine(ProcInfoEpoch_t.CSV_HEADER);
						break;
                    case BinTrace.EpochId.Ibs_PvtLLA:
                        fCsvStream.WriteLine(IBS_LLA_HEADER);
                        break;
                    case BinTrace.EpochId.Ibs_PvtXYZ:
                        fCsvStream.WriteLine(IBS_XYZ_HEADER);
                        break;
                    case BinTrace.EpochId.Ibs_Nav:
                        fCsvStream.WriteLine(IBS_NAV_HEADER);
                        break;
                    case BinTrace.EpochId.Ibs_Swath :
                        fCsvStream.WriteLine(IBS_SWATH_HEADER);
                        break;
                    case BinTrace.EpochId.Ibs_Ctrl :
                        fCsvStream.WriteLine(IBS_CTRL_HEADER);
                        break;
                }

            // Sinc is a 2-byte bytes field. First byte have the LSBs, second have the MSBs.
            // Therefore, we should make a temporal field and shift 8 the second part.
            // The same applies to longer data fields.
            int tow = 0;
            // The tow and csvLine values carry across loop iterations. Records other than Time and
            // the Ibs types are stamped with the TOW of the most recent Time record, or 0 if none
            // has been seen yet.
            String csvLine = "";
            // Reading the first two bytes inside the try means a file shorter than two bytes ends
            // at once in the EndOfStreamException handler.
            byte[] sync = new byte[2]{reader.ReadByte(), reader.ReadByte()};
            byte[] headerID = new byte[2];

            while (true)
            {
                // Two-byte window test. The bytes 0x40, 0x24 combine to 0x2440, which equals SYNC.
                if (((sync[1] & 0xFF) << 8 | sync[0]) == BinTrace.SYNC)
                {
                    // After the sync word, the header holds CRC, id and length, 2 bytes each, in
                    // that order, as every Write emits them.
                    reader.ReadInt16(); // Skip CCRC which isn't useful anymore
                    headerID[0] = reader.ReadByte();
                    headerID[1] = reader.ReadByte();
                    // The id is rebuilt little-endian, as the sync word is. For example, the bytes
                    // 0xA8, 0x16 give 0x16A8, which is Time.
                    BinTrace.EpochId epochId = (BinTrace.EpochId)(short)((headerID[1] & 0xFF) << 8 | headerID[0]);

                    // The length is not used to skip bytes. Each Read consumes exactly its own
                    // field layout, so the reader's field order must stay in step with the
                    // writer's.
                    reader.ReadInt16(); // Skip size

                    // Set CSV output file pointer to appropriate epoch id
                    switch (epochId)
                    {
                        // Time is the only record passed tow by ref; it updates the TOW used by
                        // the records that follow it.
                        case BinTrace.EpochId.Time: csvLine = BinTrace.TimeEpoch_t.Read(ref reader, ref tow);
                            break;
                        case BinTrace.EpochId.SysInfo: csvLine = BinTrace.SysInfoEpoch_t.Read(ref reader, tow);
                            break;
                        case BinTrace.EpochId.GpsInfo: csvLine = BinTrace.GpsInfoEpoch_t.Read(ref reader, tow);
                            break;
                        case BinTrace.EpochId.Attitude: csvLine = BinTrace.AttitudeEpoch_t.Read(ref reader, tow);
                            break;
                        case BinTrace.EpochId.ImuSensors: csvLine = BinTrace.ImuSensorEpoch_t.Read(ref reader, tow);
                            break;
                        case BinTrace.EpochId.VehPos: csvLine = BinTrace.VehPosEpoch_t.Read(ref reader, tow);
                            break;
                        case BinTrace.EpochId.AnalogIn: csvLine = BinTrace.AnalogInEpoch_t.Read(ref reader, tow);
                            break;
                        case BinTrace.EpochId.ProcInfo: csvLine = BinTrace.ProcInfoEpoch_t.Read(ref reader, tow);
                            break;
                        case BinTrace.EpochId.CtrlOutput: csvLine = BinTrace.ControlOutputEpoch_t.Read(ref reader, tow);
                            break;
                        case BinTrace.EpochId.Ibs_PvtLLA: csvLine = readIbsLLAEpoch(ref reader);
                            break;
                        case BinTrace.EpochId.Ibs_PvtXYZ: csvLine = readIbsXYZEpoch(ref reader);
                            break;
                        case BinTrace.EpochId.Ibs_Nav: csvLine = readIbsNavEpoch(ref reader);
                            break;
                        case BinTrace.EpochId.Ibs_Swath: csvLine = readIbsSwathEpoch(ref reader);
                            break;
                        case BinTrace.EpochId.Ibs_Ctrl: csvLine = readIbsCtrlEpoch(ref reader);
                            break;
                    }

                    // Look for specidif epoch ID data
                    if (epochId == outputId)
                    {
                        // Every known record is still parsed when it is not requested, which moves
                        // the reader past its payload. An unknown id consumes no payload, so
                        // scanning goes on byte by byte through that payload.
                        fCsvStream.WriteLine(csvLine);
                    }
                }

                
                // The window slides by one byte. After a parsed record, the window still holds the
                // old sync bytes, so it realigns on the next record's sync word after two slides.
                sync[0] = sync[1];
                sync[1] = reader.ReadByte();
                
            }
            }
            catch (EndOfStreamException e)
            {
                // Reaching end of file is how the endless loop above ends; every line found before
                // that point has already been written.
                Console.WriteLine("{0} caught and ignored. Using default values.", e.GetType().Name);
            }
            finally
            {
                reader.Close();
                fEpochStream.Close();
                fCsvStream.Close();
            }
        }

        /// <summary>
        /// The layout read here is a 4-byte TOW, a 2-byte WNc, two single bytes, three doubles,
        /// then six floats. Lat and Lon are printed in radians with 8 decimals; only
        /// HeadingVelocity is converted to degrees.
        /// </summary>
        private static string readIbsLLAEpoch(ref BinaryReader reader)
        {
            string line = reader.ReadUInt32().ToString();
            line += ";" + reader.ReadUInt16();  // WNc
            line += ";" + reader.ReadByte();    // Error
            line += ";" + reader.ReadByte();    // Mode
            line += ";" + reader.ReadDouble().ToString("F8"); // Lat
            line += ";" + reader.ReadDouble().ToString("F8"); // Lon
            line += ";" + reader.ReadDouble().ToString("F8"); // Alt
            line += ";" + reader.ReadSingle().ToString("F3"); // Vn
            line += ";" + reader.ReadSingle().ToString("F3"); // Ve
            line += ";" + reader.ReadSingle().ToString("F3"); // Vu
            line += ";" + reader.ReadSingle().ToString("F3"); // TrueCOG
            // Radians to degrees. For example, 3.14159 is printed as 180.000.
            float headingDeg = (float)(reader.ReadSingle() * RAD2DEG);
            line += ";" + headingDeg.ToString("F3");
            line += ";" + reader.ReadSingle().ToString("F3"); // SpeedVelocity
            return line;
        }

        /// <summary>
        /// The layout read here is a 4-byte TOW, a 2-byte WNc, two single bytes, three doubles (X,
        /// Y, Z) printed to millimetres, then two floats; only the heading is converted to degrees.
        /// </summary>
        private static string readIbsXYZEpoch(ref BinaryReader reader)
        {
            string line = reader.ReadUInt32().ToString();
            line += ";" + reader.ReadUInt16();  // WNc
            line += ";" + reader.ReadByte();    // Error
            line += ";" + reader.ReadByte();    // Mode
            line += ";" + reader.ReadDouble().ToString("F3"); // X
            line += ";" + reader.ReadDouble().ToString("F3"); // Y
            line += ";" + reader.ReadDouble().ToString("F3"); // Z
            float headingDeg = (float)(reader.ReadSingle() * RAD2DEG);
            line += ";" + headingDeg.ToString("F3");
            line += ";" + reader.ReadSingle().ToString("F3"); // SpeedPositions
            return line;
        }

        /// <summary>
        /// After TOW and WNc come eleven millimetre integers, matching the header's columns: three
        /// for VehPos, three for VehNavPos, three for SwaNavPos, then the two error values. The
        /// heading float comes last.
        /// </summary>
        private static string readIbsNavEpoch(ref BinaryReader reader)
        {
            string line = reader.ReadUInt32().ToString();
            line += ";" + reader.ReadUInt16();  // WNc

            // Positions and errors are stored in [mm].
            for (int k = 0; k < 11; k++)
            {
                // Integer millimetres become metres. For example, 12345 is printed as 12.345, and
                // -500 is printed as -0.500.
                float meters = reader.ReadInt32() / 1000f;
                line += ";" + meters.ToString("F3");
            }

            float headingDeg = (float)(reader.ReadSingle() * RAD2DEG);
            line += ";" + headingDeg.ToString("F3");
            return line;
        }

        /// <summary>
        /// Nine millimetre integers follow TOW and WNc: swath point a, swath point b and tVector,
        /// three components each. They are followed by a 2-byte swath number.
        /// </summary>
        private static string readIbsSwathEpoch(ref BinaryReader reader)
        {
            string line = reader.ReadUInt32().ToString();
            line += ";" + reader.ReadUInt16();  // WNc

            // Swath points and vector are stored in [mm].
            for (int k = 0; k < 9; k++)
            {
                float meters = reader.ReadInt32() / 1000f;
                line += ";" + meters.ToString("F3");
            }

            line += ";" + reader.ReadUInt16();  // SwathNr
            return line;
        }

        /// <summary>
        /// The layout read here is a 4-byte TOW, a 2-byte WNc, two floats printed with 2 decimals,
        /// a 2-byte value, a byte, then 3 padding bytes. The arguments are evaluated left to right,
        /// which keeps the reads in file order.
        /// </summary>
        private static string readIbsCtrlEpoch(ref BinaryReader reader)
        {
            string line = String.Format("{0};{1};{2:F2};{3:F2};{4};{5}",
                reader.ReadUInt32(),
                reader.ReadUInt16(),
                reader.ReadSingle(),
                reader.ReadSingle(),
                reader.ReadUInt16(),
                reader.ReadByte());

            // Skip padding.
            reader.ReadByte();
            // These padding bytes must be consumed so the reader lands on the next record's sync
            // word without sliding through them.
            reader.ReadByte();
            reader.ReadByte();

            return line;
        }

        /// <summary>
        /// The payload is the TOW followed by the wall-clock time at the moment of writing: 8 + 4 +
        /// 8 = 20 bytes, as LENGTH states.
        /// </summary>
        public struct TimeEpoch_t
        {
            public const string CSV_HEADER = "TOW;Date;Time";
            private const short ID = 0x16a8;
            private const short CRC = 0;
            private const short LENGTH = 20;

            /// <summary>
            /// Set by the caller before each Update. Update compares it with prevUpdate to pace
            /// snapshots, and the converter reuses it for the records that follow.
            /// </summary>
            public Int32 TOW;

            public int Write(BinaryWriter writer)
            {
                writer.Write(BinTrace.SYNC);
                writer.Write(CRC);
                writer.Write(ID);
                writer.Write(LENGTH);

                writer.Write(TOW);
                // The time is taken from DateTime.Now when the record is written, not from a
                // field, so it gives the logger's local time for that snapshot.
                writer.Write(DateTime.Now.ToBinary());

                return LENGTH;
            }

            /// <summary>
            /// The ref parameter hands the TOW back to ConvertToAscii, which passes it on to the
            /// records that follow. The time is printed to tenths of a second.
            /// </summary>
            public static string Read(ref BinaryReader reader, ref Int32 TOW)
            {
                string line = "";

                TOW = reader.ReadInt32();
                line += TOW.ToString();
                DateTime date = DateTime.FromBinary(reader.ReadInt64());
                line += ";" + date.ToString("dd-MM-yyyy");
                line += ";" + date.ToString("HH:mm:ss.f");

                return line;
            }
        }

        /// <summary>
        /// The payload is three single-byte values plus one padding byte: 8 + 4 = 12 bytes. The TOW
        /// field is not part of what Write emits.
        /// </summary>
        public struct SysInfoEpoch_t
        {
            public const string CSV_HEADER = "TOW;Cpu;Ram;Disk";
            private const short ID = 0x16a9;
            private const short CRC = 0;
            private const short LENGTH = 12;

            public Int32 TOW;
            public byte CPU;
            public byte RAM;
            public byte DISK;

            public int Write(BinaryWriter writer)
            {
                writer.Write(BinTrace.SYNC);
                writer.Write(CRC);
                writer.Write(ID);
                writer.Write(LENGTH);

                writer.Write(CPU);
                writer.Write(RAM);
                writer.Write(DISK);
                writer.Write(PADDING);

                return LENGTH;
            }

            /// <summary>
            /// TOW comes from the preceding Time record; only the three value bytes are read, one
            /// per column.
            /// </summary>
            public static string Read(ref BinaryReader reader, int TOW)
            {
                return String.Format("{0};{1};{2};{3}",
                    TOW,
                    reader.ReadByte(),
                    reader.ReadByte(),
                    reader.ReadByte());
            }
        }


        /// <summary>
        /// The payload is twelve 2-byte values, 8 + 24 = 32 bytes. Write and Read follow the same
        /// order as the CSV header columns.
        /// </summary>
        public struct ProcInfoEpoch_t
        {
            public const string CSV_HEADER = "TOW;GPS;Vehicle;Field;Registration;Navigation;Isobus;CAN;VRA;OpenGL;Diagnostics;Height Map;Total";
            private const short ID = 0x16ab;
            private const short CRC = 0;
            private const short LENGTH = 32;

            public UInt16 Gps;
            public UInt16 Veh;
            public UInt16 Fld;
            public UInt16 Reg;
            public UInt16 Nav;
            public UInt16 Ibs;
            public UInt16 Can;
            public UInt16 Vra;
            public UInt16 Gfx;
            public UInt16 Diag;
            public UInt16 HeightMap;
            public UInt16 Total;

            public int Write(BinaryWriter writer)
            {
                writer.Write(BinTrace.SYNC);
                writer.Write(CRC);
                writer.Write(ID);
                writer.Write(LENGTH);

                writer.Write(Gps);
                writer.Write(Veh);
                writer.Write(Fld);
                writer.Write(Reg);
                writer.Write(Nav);
                writer.Write(Ibs);
                writer.Write(Can);
                writer.Write(Vra);
                writer.Write(Gfx);
                writer.Write(Diag);
                writer.Write(HeightMap);
                writer.Write(Total);

                return LENGTH;
            }

            public static string Read(ref BinaryReader reader, int TOW)
            {
                // Placeholder {7} is the seventh value, the CAN column. It alone is divided by 100
                // and printed with two decimals, so a stored 1234 becomes 12.34.
                return String.Format("{0};{1};{2};{3};{4};{5};{6};{7:F2};{8};{9};{10};{11};{12}",
                    TOW,
                    reader.ReadUInt16(),
                    reader.ReadUInt16(),
                    reader.ReadUInt16(),
                    reader.ReadUInt16(),
                    reader.ReadUInt16(),
                    reader.ReadUInt16(),
                    reader.ReadUInt16() / 100.0f,
                    reader.ReadUInt16(),
                    reader.ReadUInt16(),
                    reader.ReadUInt16(),
                    reader.ReadUInt16(),
                    reader.ReadUInt16());
            }
        }


        /// <summary>
        /// The payload is a byte, a 2-byte value, a float and a byte: 8 + 8 = 16 bytes. The TOW
        /// field is not written.
        /// </summary>
        public struct GpsInfoEpoch_t
        {
            public const string CSV_HEADER = "TOW;PVTmode;MeanCorrAge;DiffCorrAge;PVTmodeAUX";
            private const short ID = 0x16aa;
            private const short CRC = 0;
            private const short LENGTH = 16;

            public Int32 TOW;
            public byte PVTmode;
            public UInt16 MeanCorrAge;
            public float DiffCorrAge;
            public byte PVTmodeAux;

            public int Write(BinaryWriter writer)
            {
                writer.Write(BinTrace.SYNC);
                writer.Write(CRC);
                writer.Write(ID);
                writer.Write(LENGTH);

                writer.Write(PVTmode);
                writer.Write(MeanCorrAge);
                writer.Write(DiffCorrAge);
                writer.Write(PVTmodeAux);
                
                return LENGTH;
            }

            public static string Read(ref BinaryReader reader, int TOW)
            {
                // Reads back in Write order; DiffCorrAge is printed with two decimals.
                return string.Format("{0};{1};{2};{3:F2};{4}",
                    TOW,
                    reader.ReadByte(),
                    reader.ReadUInt16(),
                    reader.ReadSingle(),
                    reader.ReadByte());
            }
        }

        /// <summary>
        /// The payload is 36 bytes: DeviceId, five floats, a bool, a float, two bools and two
        /// floats. BinaryWriter stores each bool as one byte, so the total is 8 + 36 = 44 bytes.
        /// </summary>
        public struct AttitudeEpoch_t
        {
            public const string CSV_HEADER = "TOW;Id;Speed;Roll;Pitch;Yaw;GPSyaw;GPSyawInvalid;TowedYaw;TowedYawInvalid;Reverse;FrontAngle;RearAngle";
            private const short ID = 0x1702;
            private const short CRC = 0;
            private const short LENGTH = 44;

            public byte DeviceId;
            public float Speed;
            public float Roll;
            public float Pitch;
            public float Yaw;
            public float GPSyaw;
            public Boolean GPSyawInvalid;
            public float TowedYaw;
            public Boolean TowedYawInvalid;
            public Boolean Reverse;
            public float FrontAngle;
            public float RearAngle;

            public int Write(BinaryWriter writer)
            {
                writer.Write(BinTrace.SYNC);
                writer.Write(CRC);
                writer.Write(ID);
                writer.Write(LENGTH);

                writer.Write(DeviceId);
                writer.Write(Speed);
                writer.Write(Roll);
                writer.Write(Pitch);
                writer.Write(Yaw);
                writer.Write(GPSyaw);
                // Each Boolean takes one byte, so the floats after it are not 4-byte aligned; Read
                // must take the bools at the same positions.
                writer.Write(GPSyawInvalid);
                writer.Write(TowedYaw);
                writer.Write(TowedYawInvalid);
                writer.Write(Reverse);
                writer.Write(FrontAngle);
                writer.Write(RearAngle);

                return LENGTH;
            }

            /// <summary>
            /// The reads must follow Write exactly, since the header's length field is ignored.
            /// Bools print as True or False.
            /// </summary>
            public static string Read(ref BinaryReader reader, int TOW)
            {
                return String.Format("{0};{1};{2:F3};{3:F3};{4:F3};{5:F3};{6:F3};{7};{8:F3};{9};{10};{11:F3};{12:F3}",
                     TOW,
                     reader.ReadByte(),
                     reader.ReadSingle(),
                     reader.ReadSingle(),
                     reader.ReadSingle(),
                     reader.ReadSingle(),
                     reader.ReadSingle(),
                     reader.ReadBoolean(),
                     reader.ReadSingle(),
                     reader.ReadBoolean(),
                     reader.ReadBoolean(),
                     reader.ReadSingle(),
                     reader.ReadSingle());
            }
        }

        /// <summary>
        /// The payload is DeviceId, nine floats, four 4-byte integers and three padding bytes: 8 +
        /// 52 = 60 bytes.
        /// </summary>
        public struct ImuSensorEpoch_t
        {
            public const string CSV_HEADER = "TOW;Id;Roll;Pitch;Yaw;Gx;Gy;Gz;TempGx;TempGy;TempGz;Ix;Iy;TempIxy";
            private const short ID = 0x1705;
            private const short CRC = 0;
            private const short LENGTH = 60;

            public byte DeviceId;
            public float Roll;
            public float Pitch;
            public float Yaw;
            public float Gx;
            public float Gy;
            public float Gz;
            public Int32 GxTemp;
            public Int32 GyTemp;
            public Int32 GzTemp;
            public float Ix;
            public float Iy;
            public Int32 IxyTemp;

            public int Write(BinaryWriter writer)
            {
                writer.Write(BinTrace.SYNC);
                writer.Write(CRC);
                writer.Write(ID);
                writer.Write(LENGTH);

                writer.Write(DeviceId);
                writer.Write(Roll);
                writer.Write(Pitch);
                writer.Write(Yaw);
                writer.Write(Gx);
                writer.Write(Gy);
                writer.Write(Gz);
                writer.Write(GxTemp);
                writer.Write(GyTemp);
                writer.Write(GzTemp);
                writer.Write(Ix);
                writer.Write(Iy);
                writer.Write(IxyTemp);
                // Three padding bytes bring the record to its declared 60 bytes. Read does not
                // consume them; the converter's sync scan steps over them.
                writer.Write(PADDING);
                writer.Write(PADDING);
                writer.Write(PADDING);

                return LENGTH;
            }

            /// <summary>
            /// The integer temperatures are printed as is. Every other value after TOW uses a
            /// three-decimal format.
            /// </summary>
            public static string Read(ref BinaryReader reader, int TOW)
            {
                return String.Format("{0};{1:F3};{2:F3};{3:F3};{4:F3};{5:F3};{6:F3};{7:F3};{8};{9};{10};{11:F3};{12:F3};{13}",
                    TOW,
                    reader.ReadByte(),
                    reader.ReadSingle(),
                    reader.ReadSingle(),
                    reader.ReadSingle(),
                    reader.ReadSingle(),
                    reader.ReadSingle(),
                    reader.ReadSingle(),
                    reader.ReadInt32(),
                    reader.ReadInt32(),
                    reader.ReadInt32(),
                    reader.ReadSingle(),
                    reader.ReadSingle(),
                    reader.ReadInt32());
            }
        }

        /// <summary>
        /// The payload is DeviceId, nine floats and three padding bytes: 8 + 40 = 48 bytes. The
        /// three floats in each group are one x/y/z triple.
        /// </summary>
        public struct VehPosEpoch_t
        {
            public const string CSV_HEADER = "TOW;Id;NPx;NPy;NPz;DRPx;DRPy;DRPz;ANTx;ANTy;ANTz";
            private const short ID = 0x16ff;
            private const short CRC = 0;
            private const short LENGTH = 48;

            public byte DeviceId;
            public float NPx;
            public float NPy;
            public float NPz;
            public float DRPx;
            public float DRPy;
            public float DRPz;
            public float ANTx;
            public float ANTy;
            public float ANTz;

            public int Write(BinaryWriter writer)
            {
                writer.Write(BinTrace.SYNC);
                writer.Write(CRC);
                writer.Write(ID);
                writer.Write(LENGTH);

                writer.Write(DeviceId);
                writer.Write(NPx);
                writer.Write(NPy);
                writer.Write(NPz);
                writer.Write(DRPx);
                writer.Write(DRPy);
                writer.Write(DRPz);
                writer.Write(ANTx);
                writer.Write(ANTy);
                writer.Write(ANTz);
                writer.Write(PADDING);
                writer.Write(PADDING);
                writer.Write(PADDING);

                return LENGTH;
            }

            /// <summary>
            /// Reads DeviceId and the nine floats in Write order; the trailing padding is left for
            /// the sync scan to pass over.
            /// </summary>
            public static string Read(ref BinaryReader reader, int TOW)
            {
                return String.Format("{0};{1};{2:F3};{3:F3};{4:F3};{5:F3};{6:F3};{7:F3};{8:F3};{9:F3};{10:F3}",
                    TOW,
                    reader.ReadByte(),
                    reader.ReadSingle(),
                    reader.ReadSingle(),
                    reader.ReadSingle(),
                    reader.ReadSingle(),
                    reader.ReadSingle(),
                    reader.ReadSingle(),
                    reader.ReadSingle(),
                    reader.ReadSingle(),
                    reader.ReadSingle());
            }
        }

        /// <summary>
        /// The payload is eight floats with no padding: 8 + 32 = 40 bytes. Values are printed with
        /// four decimals.
        /// </summary>
        public struct AnalogInEpoch_t
        {
            public const string CSV_HEADER = "TOW;AI0;AI1;AI2;AI3;AI4;AI5;AI6;AI7";
            private const short ID = 0x1703;
            private const short CRC = 0;
            private const short LENGTH = 40;

            public float AI0;
            public float AI1;
            public float AI2;
            public float AI3;
            public float AI4;
            public float AI5;
            public float AI6;
            public float AI7;

            public int Write(BinaryWriter writer)
            {
                writer.Write(BinTrace.SYNC);
                writer.Write(CRC);
                writer.Write(ID);
                writer.Write(LENGTH);

                writer.Write(AI0);
                writer.Write(AI1);
                writer.Write(AI2);
                writer.Write(AI3);
                writer.Write(AI4);
                writer.Write(AI5);
                writer.Write(AI6);
                writer.Write(AI7);

                return LENGTH;
            }

            public static string Read(ref BinaryReader reader, int TOW)
            {
                return String.Format("{0};{1:F4};{2:F4};{3:F4};{4:F4};{5:F4};{6:F4};{7:F4};{8:F4}",
                     TOW,
                     reader.ReadSingle(),
                     reader.ReadSingle(),
                     reader.ReadSingle(),
                     reader.ReadSingle(),
                     reader.ReadSingle(),
                     reader.ReadSingle(),
                     reader.ReadSingle(),
                     reader.ReadSingle());
            }
        }

        /// <summary>
        /// The payload is 36 bytes: DeviceId, three floats, SteeringFlag, Engaged, five floats and
        /// one padding byte, giving 8 + 36 = 44 bytes.
        /// </summary>
        public struct ControlOutputEpoch_t
        {
            public const string CSV_HEADER = "TOW;Id;Current;Desired;InputError;SteeringFlag;Engaged;ValveOutput1;ValveOutput2;ControlOutput;LateralError;HeadingError";
            private const short ID = 0x1704;
            private const short CRC = 0;
            private const short LENGTH = 44;

            public byte DeviceId;
            public float Current;
            public float Desired;
            public float InputError;
            public byte SteeringFlag;
            public float ValveOutput1;
            public float ValveOutput2;
            public float ControlOutput;
            public Boolean Engaged;
            public float LateralError;
            public float HeadingError;


            public int Write(BinaryWriter writer)
            {
                writer.Write(BinTrace.SYNC);
                writer.Write(CRC);
                writer.Write(ID);
                writer.Write(LENGTH);

                writer.Write(DeviceId);
                writer.Write(Current);
                writer.Write(Desired);
                writer.Write(InputError);
                // The write order is SteeringFlag and then Engaged, which differs from the field
                // declaration order; Read and the CSV header follow this written order.
                writer.Write(SteeringFlag);
                writer.Write(Engaged);
                writer.Write(ValveOutput1);
                writer.Write(ValveOutput2);
                writer.Write(ControlOutput);
                writer.Write(LateralError);
                writer.Write(HeadingError);
                writer.Write(PADDING);

                return LENGTH;
            }

            /// <summary>
            /// Reads the byte-sized SteeringFlag and the bool Engaged between the third and fourth
            /// floats, matching Write. The padding byte is left for the sync scan.
            /// </summary>
            public static string Read(ref BinaryReader reader, int TOW)
            {
                return String.Format("{0};{1};{2:F3};{3:F3};{4:F3};{5};{6};{7:F3};{8:F3};{9:F3};{10:F3};{11:F3}",
                   TOW,
                   reader.ReadByte(),
                   reader.ReadSingle(),
                   reader.ReadSingle(),
                   reader.ReadSingle(),
                   reader.ReadByte(),
                   reader.ReadBoolean(),
                   reader.ReadSingle(),
                   reader.ReadSingle(),
                   reader.ReadSingle(),
                   reader.ReadSingle(),
                   reader.ReadSingle());
            }
        }


        /// <summary>
        /// Cleared by Stop and set by Start. checkFileSize also clears it briefly while replacing
        /// the file.
        /// </summary>
        public bool IsLogging
        {
            get;
            private set;
        }
        /// <summary>
        /// Public snapshot fields that the caller overwrites between calls to Update. Update writes
        /// whatever values they hold at that moment.
        /// </summary>
        public TimeEpoch_t Time;
        public ProcInfoEpoch_t ProcInfo;
        public SysInfoEpoch_t SysInfo;
        public GpsInfoEpoch_t GpsInfo;
        public AttitudeEpoch_t TractorAttitude;
        public AttitudeEpoch_t ImplementAttitude;
        public ImuSensorEpoch_t TractorImuSensors;
        public ImuSensorEpoch_t ImplementImuSensors;
        public VehPosEpoch_t TractorPos;
        public VehPosEpoch_t RearImplementPos;
        public ControlOutputEpoch_t MainCtrlOut;
        public ControlOutputEpoch_t Aux1CtrlOut;
        public AnalogInEpoch_t AnalogInputs;

        /// <summary>
        /// Names files to the minute, e.g. 20240131_0915.bin. FileMode.Create replaces a file that
        /// already has the same name.
        /// </summary>
        private void createFile()
        {
            if (!Directory.Exists(filePath))
                Directory.CreateDirectory(filePath);

            // Uses the local time at creation, so files written after a rotation carry the time of
            // that rotation.
            string fullPath = Path.Combine(filePath, DateTime.Now.ToString("yyyyMMdd_HHmm") + ".bin");

            fStream = new FileStream(fullPath, FileMode.Create, FileAccess.Write);
            binWriter = new BinaryWriter(fStream);
            // The version byte comes first, before any record, which is why CheckVersion only
            // needs to look at the first byte.
            binWriter.Write(VERSION);
            totalBytesLogged = 1; // 1 byte = version
        }

        private void closeFile()
        {
            // Closing the BinaryWriter also closes the FileStream it wraps; the fields are then
            // set to null until the next createFile.
            binWriter.Close();
            binWriter = null;
            fStream.Close();
            fStream = null;
        }

        /// <summary>
        /// Called before each snapshot is written, so a file can grow past MAXSIZE by at most one
        /// snapshot before it is rotated.
        /// </summary>
        private void checkFileSize()
        {
            if (totalBytesLogged < MAXSIZE)
                return;

            // IsLogging is cleared while the writer is swapped and then restored; the snapshot in
            // progress continues into the new file.
            IsLogging = false;

            closeFile();
            createFile();

            IsLogging = true;
        }

        private void historyCleanUp()
        {
            // On the first run the folder may not exist yet; createFile makes it right after this
            // method returns.
            if (!Directory.Exists(filePath)) return;

            DirectoryInfo info = new DirectoryInfo(filePath);
            FileInfo[] files = info.GetFiles("*.bin");
            // The cutoff is MAXDAYS before now. With MAXDAYS = 10, any .bin file created more than
            // ten days ago is deleted, whatever its name.
            DateTime maxDate = DateTime.Now.AddDays(-MAXDAYS);

            foreach (FileInfo file in files)
            {
                if (file.CreationTime < maxDate) 
                    file.Delete();
            }
        }
    }
}
