/*
 * Keeps one list per shape kind and moves those lists between memory and a .shp file with its .shx
 * companion. Each Save method turns one list into record bodies while summing the .shp size in
 * bytes, building an index entry per record and widening a running extent. It then writes a header
 * followed by the records, and afterwards the same header with the index length followed by the
 * index entries. Load reads the header, resets the list for the header's type, then reads the
 * records in turn and dispatches each on its own type tag. File lengths and index offsets are
 * counted in 16-bit words, so byte totals are halved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace Mivatix.Shp
{
    public class ShapeFile
    {
        /// <summary>
        /// The Save methods start their byte counts at this header size, and Load reads this many
        /// bytes before the first record.
        /// </summary>
        private const int SIZE_HEADER = 100;
        /// <summary>
        /// Each record is preceded by this many bytes holding its number and its content length.
        /// </summary>
        private const int SIZE_RECORDHEADER = 8;

        /// <summary>
        /// Load sets this header; the Save methods build their own.
        /// </summary>
        public Header FileHeader;
        /// <summary>
        /// The constructor fills every list. Load replaces only the list that matches the header
        /// type.
        /// </summary>
        public List<Point> Points;
        public List<PointM> PointMs;
        public List<PointZ> PointZs;
        public List<MultiPoint> MultiPoints;
        public List<Polyline> Polylines;
        public List<PolylineZ> PolylineZs;
        public List<Polygon> Polygons;
        public List<PolygonZ> PolygonZs;
        /// <summary>
        /// Every list starts empty rather than null, so the Save methods and Load's Add calls can
        /// use them directly.
        /// </summary>
        public ShapeFile()
        {
            Points = new List<Point>();
            PointMs = new List<PointM>();
            PointZs = new List<PointZ>();
            MultiPoints = new List<MultiPoint>();
            Polylines = new List<Polyline>();
            PolylineZs = new List<PolylineZ>();
            Polygons = new List<Polygon>();
            PolygonZs = new List<PolygonZ>();
        }
        /// <summary>
        /// Saves the polygon records as a shapefile.
        /// </summary>
        /// <param name="path">The directory in which to save the file.</param>
        /// <param name="fileNameWithoutExtension">The file name without extension; will be used to save both .shp and .shx files.</param>
        public void SavePolygonFile(string path, string fileNameWithoutExtension)
        {

            // size counts .shp bytes and sizeIndex counts .shx bytes. Both start after the
            // 100-byte header.
            int size = SIZE_HEADER;
            int sizeIndex = SIZE_HEADER;
            // box holds Xmin, Ymin, Xmax, Ymax in that order. With no polygons it stays four
            // zeros.
            double[] box = new double[4];
 
            int i;
            Record[] recs = new Record[Polygons.Count];
            IndexFile.Record[] recsIndex = new IndexFile.Record[Polygons.Count];
            for (i = 0;i < Polygons.Count;i++)
            {
                Polygon p = Polygons[i];
                // The box is cloned so that widening it cannot change the first polygon's own
                // array. For i = 0 the comparisons below then change nothing.
                if (i == 0) box = (double[])p.Box.Clone();

                // Determine file bounding box.
                if (p.Box[0] < box[0]) box[0] = p.Box[0];
                if (p.Box[1] < box[1]) box[1] = p.Box[1];
                if (p.Box[2] > box[2]) box[2] = p.Box[2];
                if (p.Box[3] > box[3]) box[3] = p.Box[3];

                // Write record.
                recs[i].RecordNumber = i + 1;
                recs[i].Content = p.Write();
                // The length is in 16-bit words. A polygon with 1 part and 5 points is 44 + 4 + 80
                // = 128 bytes, which is 64 words.
                recs[i].ContentLength = recs[i].Content.Length / 2;
                size += SIZE_RECORDHEADER + recs[i].ContentLength * 2;

                // Write index record.
                if (i == 0) recsIndex[i].Offset = 50; 
                else recsIndex[i].Offset = recsIndex[i-1].Offset + recsIndex[i-1].ContentLength + 4;
                // The offset set just above is also in words. The first record follows the header
                // at word 50, and each later record adds the previous content plus 4 words for its
                // record header. For example, two 64-word records sit at 50 and 118.
                recsIndex[i].ContentLength = recs[i].ContentLength;
                // Each index entry is counted as 8 bytes.
                sizeIndex += SIZE_RECORDHEADER;
            }
            Header hdr = new Header();
            // Bytes are halved to words. For example, 100 + 2 * (8 + 128) = 372 bytes becomes 186.
            hdr.FileLength = size / 2;
            hdr.Xmin = box[0];
            hdr.Ymin = box[1];
            hdr.Xmax = box[2];
            hdr.Ymax = box[3];
            hdr.Type = ShapeType.Polygon;

            string filePath = Path.Combine(path, string.Format("{0}.shp", fileNameWithoutExtension));
            // The directory is not created here, so File.Open throws if it is missing.
            // FileMode.Create replaces any existing file.
            BinaryWriter bw = new BinaryWriter(File.Open(filePath, FileMode.Create));
            bw.Write(hdr.Write());
            // Records are written in list order so that the offsets computed above match where
            // each one actually lands.
            for (i = 0;i < Polygons.Count;i++)
            {
                bw.Write(recs[i].Write());
            }
            bw.Flush(); bw.Close();
            filePath = Path.Combine(path, string.Format("{0}.shx", fileNameWithoutExtension));

            BinaryWriter bwIndex = new BinaryWriter(File.Open(filePath, FileMode.Create));
            // Only the length changes, so the .shx header carries the same type and extent as the
            // .shp header.
            hdr.FileLength = sizeIndex / 2;
            bwIndex.Write(hdr.Write());
            for (i = 0; i < Polygons.Count; i++)
            {
                bwIndex.Write(recsIndex[i].Write());
            }
            bwIndex.Flush(); bwIndex.Close();
        }

        /// <summary>
        /// Saves the polyline records as a shapefile.
        /// </summary>
        /// <param name="path">The directory in which to save the file.</param>
        /// <param name="fileNameWithoutExtension">The file name without extension; will be used to save both .shp and .shx files.</param>
        public void SavePolylineFile(string path, string fileNameWithoutExtension)
        {
            // The steps follow SavePolygonFile, with byte counters that start after the header.
            int size = SIZE_HEADER;
            int sizeIndex = SIZE_HEADER;
            double[] box = new double[4];
 
            int i;
            
            Record[] recs = new Record[Polylines.Count];
            IndexFile.Record[] recsIndex = new IndexFile.Record[Polylines.Count];
            for (i = 0;i < Polylines.Count;i++)
            {
                Polyline p = Polylines[i];
                // Cloning keeps the first polyline's Box untouched while the file extent grows.
                if (i == 0) box = (double[])p.Box.Clone();

                // Determine file bounding box.
                if (p.Box[0] < box[0]) box[0] = p.Box[0];
                if (p.Box[1] < box[1]) box[1] = p.Box[1];
                if (p.Box[2] > box[2]) box[2] = p.Box[2];
                if (p.Box[3] > box[3]) box[3] = p.Box[3];

                // Write record.
                recs[i].RecordNumber = i + 1;
                recs[i].Content = p.Write();
                recs[i].ContentLength = recs[i].Content.Length / 2;
                // Each record adds its 8-byte header plus its content bytes.
                size += SIZE_RECORDHEADER + recs[i].ContentLength * 2;

                // Write index record.
                if (i == 0) recsIndex[i].Offset = 50; 
                else recsIndex[i].Offset = recsIndex[i-1].Offset + recsIndex[i-1].ContentLength + 4;
                // Offsets chain as the previous offset plus the previous content length plus 4
                // words, starting from word 50.
                recsIndex[i].ContentLength = recs[i].ContentLength;
                sizeIndex += SIZE_RECORDHEADER;
            }
            Header hdr = new Header();
            hdr.FileLength = size / 2;
            hdr.Xmin = box[0];
            hdr.Ymin = box[1];
            hdr.Xmax = box[2];
            hdr.Ymax = box[3];
            // An empty list leaves the extent at zeros and the file length at 50 words.
            hdr.Type = ShapeType.Polyline;

            string filePath = Path.Combine(path, string.Format("{0}.shp", fileNameWithoutExtension));
            // The target directory must already exist.
            BinaryWriter bw = new BinaryWriter(File.Open(filePath, FileMode.Create));
            bw.Write(hdr.Write());
            for (i = 0;i < Polylines.Count;i++)
            {
                bw.Write(recs[i].Write());
            }
            bw.Flush(); bw.Close();
            filePath = Path.Combine(path, string.Format("{0}.shx", fileNameWithoutExtension));

            BinaryWriter bwIndex = new BinaryWriter(File.Open(filePath, FileMode.Create));
            // The index length is 100 bytes plus 8 per record, halved. Three records give 124
            // bytes, which is 62 words.
            hdr.FileLength = sizeIndex / 2;
            bwIndex.Write(hdr.Write());
            for (i = 0; i < Polylines.Count; i++)
            {
                bwIndex.Write(recsIndex[i].Write());
            }
            bwIndex.Flush(); bwIndex.Close();
        }

        /// <summary>
        /// Saves the point records as a shapefile.
        /// </summary>
        /// <param name="path">The directory in which to save the file.</param>
        /// <param name="fileNameWithoutExtension">The file name without extension; will be used to save both .shp and .shx files.</param>
        public void SavePointFile(string path, string fileNameWithoutExtension)
        {
            int size = SIZE_HEADER;
            int sizeIndex = SIZE_HEADER;
            double[] box = new double[4];
 
            int i;
            
            Record[] recs = new Record[Points.Count];
            IndexFile.Record[] recsIndex = new IndexFile.Record[Points.Count];
            for (i = 0;i < Points.Count;i++)
            {
                Point p = Points[i];
                // The box is seeded with the first point's coordinates, so the extent is not
                // pulled toward the zeros the array starts with.
                if (i == 0)
                {
                    box[0] = p.X;
                    box[1] = p.Y;
                    box[2] = p.X;
                    box[3] = p.Y;
                }

                // Determine file bounding box.
                if (p.X < box[0]) box[0] = p.X;
                if (p.Y < box[1]) box[1] = p.Y;
                if (p.X > box[2]) box[2] = p.X;
                if (p.Y > box[3]) box[3] = p.Y;

                // Write record.
                recs[i].RecordNumber = i + 1;
                // Each point body is 20 bytes, which is 10 words. Three points give a file of 100
                // + 3 * 28 = 184 bytes, or 92 words, with index offsets 50, 64 and 78.
                recs[i].Content = p.Write();
                recs[i].ContentLength = recs[i].Content.Length / 2;
                size += SIZE_RECORDHEADER + recs[i].ContentLength * 2;

                // Write index record.
                if (i == 0) recsIndex[i].Offset = 50; 
                else recsIndex[i].Offset = recsIndex[i-1].Offset + recsIndex[i-1].ContentLength + 4;
                recsIndex[i].ContentLength = recs[i].ContentLength;
                sizeIndex += SIZE_RECORDHEADER;
            }
            Header hdr = new Header();
            hdr.FileLength = size / 2;
            hdr.Xmin = box[0];
            hdr.Ymin = box[1];
            hdr.Xmax = box[2];
            hdr.Ymax = box[3];
            hdr.Type = ShapeType.Point;

            string filePath = Path.Combine(path, string.Format("{0}.shp", fileNameWithoutExtension));
            // The directory must already exist here, as in the polygon and polyline savers.
            BinaryWriter bw = new BinaryWriter(File.Open(filePath, FileMode.Create));
            bw.Write(hdr.Write());
            for (i = 0;i < Points.Count;i++)
            {
                bw.Write(recs[i].Write());
            }
            bw.Flush(); bw.Close();
            filePath = Path.Combine(path, string.Format("{0}.shx", fileNameWithoutExtension));

            BinaryWriter bwIndex = new BinaryWriter(File.Open(filePath, FileMode.Create));
            hdr.FileLength = sizeIndex / 2;
            bwIndex.Write(hdr.Write());
            for (i = 0; i < Points.Count; i++)
            {
                bwIndex.Write(recsIndex[i].Write());
            }
            bwIndex.Flush(); bwIndex.Close();
        }

        /// <summary>
        /// Saves the pointM records as a shapefile.
        /// </summary>
        /// <param name="path">The directory in which to save the file.</param>
        /// <param name="fileNameWithoutExtension">The file name without extension; will be used to save both .shp and .shx files.</param>
        public void SavePointMFile(string path, string fileNameWithoutExtension)
        {
            int size = SIZE_HEADER;
            int sizeIndex = SIZE_HEADER;
            int pl;
            // A null list is treated as empty, which gives a header-only file pair.
            if (PointMs == null) pl = 0;
            else pl = PointMs.Count;
            int i;
            BoundingBox box = new BoundingBox();
            Record[] recs = new Record[pl];
            IndexFile.Record[] recsIndex = new IndexFile.Record[pl];
            // Init runs only when there are records. With none, every extent stays zero. Otherwise
            // the first point overwrites the sentinel values.
            if (pl > 0) box.Init();
            for (i = 0; i < pl; i++)
            {
                PointM p = PointMs[i];


                // Determine file bounding box.
                if (p.X < box.Xmin) box.Xmin = p.X;
                if (p.X > box.Xmax) box.Xmax = p.X;
                if (p.Y < box.Ymin) box.Ymin = p.Y;
                if (p.Y > box.Ymax) box.Ymax = p.Y;
                // The M range is tracked and copied into the header along with X and Y.
                if (p.M < box.Mmin) box.Mmin = p.M;
                if (p.M > box.Mmax) box.Mmax = p.M;

                // Write record.
                recs[i].RecordNumber = i + 1;
                // A PointM body is 28 bytes, or 14 words, so the index offsets run 50, 68, 86 and
                // so on.
                recs[i].Content = p.Write();
                recs[i].ContentLength = recs[i].Content.Length / 2;
                size += SIZE_RECORDHEADER + recs[i].ContentLength * 2;

                // Write index record.
                if (i == 0) recsIndex[i].Offset = 50;
                else recsIndex[i].Offset = recsIndex[i - 1].Offset + recsIndex[i - 1].ContentLength + 4;
                recsIndex[i].ContentLength = recs[i].ContentLength;
                sizeIndex += SIZE_RECORDHEADER;
            }
            Header hdr = new Header();
            hdr.FileLength = size / 2;
            hdr.Xmin = box.Xmin;
            hdr.Xmax = box.Xmax;
            hdr.Ymin = box.Ymin;
            hdr.Ymax = box.Ymax;
            hdr.Mmin = box.Mmin;
            hdr.Mmax = box.Mmax;

            hdr.Type = ShapeType.PointM;

            // Unlike the Point, Polyline and Polygon savers, this one creates a missing target
            // directory.
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);

            string filePath = Path.Combine(path, string.Format("{0}.shp", fileNameWithoutExtension));
            BinaryWriter bw = new BinaryWriter(File.Open(filePath, FileMode.Create));
            bw.Write(hdr.Write());
            for (i = 0; i < pl; i++)
            {
                bw.Write(recs[i].Write());
            }
            bw.Flush(); bw.Close();
            filePath = Path.Combine(path, string.Format("{0}.shx", fileNameWithoutExtension));

            BinaryWriter bwIndex = new BinaryWriter(File.Open(filePath, FileMode.Create));
            hdr.FileLength = sizeIndex / 2;
            bwIndex.Write(hdr.Write());
            for (i = 0; i < pl; i++)
            {
                bwIndex.Write(recsIndex[i].Write());
            }
            bwIndex.Flush(); bwIndex.Close();
        }

        /// <summary>
        /// Saves the pointZ records as a shapefile.
        /// </summary>
        /// <param name="path">The directory in which to save the file.</param>
        /// <param name="fileNameWithoutExtension">The file name without extension; will be used to save both .shp and .shx files.</param>
        public void SavePointZFile(string path, string fileNameWithoutExtension)
        {
            int size = SIZE_HEADER;
            int sizeIndex = SIZE_HEADER;
            int pl;
            // A null list is treated as empty.
            if (PointZs == null) pl = 0;
            else pl = PointZs.Count;
            int i;
            BoundingBox box = new BoundingBox();
            Record[] recs = new Record[pl];
            IndexFile.Record[] recsIndex = new IndexFile.Record[pl];
            // When there are no records, the box keeps its default zeros, so the header extents
            // are all zero.
            if (pl > 0) box.Init();
            for (i = 0; i < pl; i++)
            {
                PointZ p = PointZs[i];


                // Determine file bounding box.
                if (p.X < box.Xmin) box.Xmin = p.X;
                if (p.X > box.Xmax) box.Xmax = p.X;
                if (p.Y < box.Ymin) box.Ymin = p.Y;
                if (p.Y > box.Ymax) box.Ymax = p.Y;
                // Z and M ranges are tracked as well as X and Y and are written into the header.
                if (p.Z < box.Zmin) box.Zmin = p.Z;
                if (p.Z > box.Zmax) box.Zmax = p.Z;
                if (p.M < box.Mmin) box.Mmin = p.M;
                if (p.M > box.Mmax) box.Mmax = p.M;

                // Write record.
                recs[i].RecordNumber = i + 1;
                // A PointZ body is 36 bytes, or 18 words, so the index offsets run 50, 72, 94 and
                // so on.
                recs[i].Content = p.Write();
                recs[i].ContentLength = recs[i].Content.Length / 2;
                size += SIZE_RECORDHEADER + recs[i].ContentLength * 2;

                // Write index record.
                if (i == 0) recsIndex[i].Offset = 50;
                else recsIndex[i].Offset = recsIndex[i - 1].Offset + recsIndex[i - 1].ContentLength + 4;
                recsIndex[i].ContentLength = recs[i].ContentLength;
                sizeIndex += SIZE_RECORDHEADER;
            }
            Header hdr = new Header();
            hdr.FileLength = size / 2;
            hdr.Xmin = box.Xmin;
            hdr.Xmax = box.Xmax;
            hdr.Ymin = box.Ymin;
            hdr.Ymax = box.Ymax;
            hdr.Zmin = box.Zmin;
            hdr.Zmax = box.Zmax;
            hdr.Mmin = box.Mmin;
            hdr.Mmax = box.Mmax;

            hdr.Type = ShapeType.PointZ;

            // A missing directory is created before either file is opened.
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);

            string filePath = Path.Combine(path, string.Format("{0}.shp", fileNameWithoutExtension));
            BinaryWriter bw = new BinaryWriter(File.Open(filePath, FileMode.Create));
            bw.Write(hdr.Write());
            for (i = 0; i < pl; i++)
            {
                bw.Write(recs[i].Write());
            }
            bw.Flush(); bw.Close();
            filePath = Path.Combine(path, string.Format("{0}.shx", fileNameWithoutExtension));

            BinaryWriter bwIndex = new BinaryWriter(File.Open(filePath, FileMode.Create));
            hdr.FileLength = sizeIndex / 2;
            bwIndex.Write(hdr.Write());
            for (i = 0; i < pl; i++)
            {
                bwIndex.Write(recsIndex[i].Write());
            }
            bwIndex.Flush(); bwIndex.Close();
        }
        /// <summary>
        /// Loads a shapefile from a file into memory.
        /// </summary>
        /// <param name="file">The path of the file to load.</param>
        public void Load(string file)
        {
            // size counts the bytes consumed so far, and the record loop stops when it reaches the
            // real file length.
            int size = 0;

            BinaryReader reader = new BinaryReader(File.OpenRead(file));
            byte[] headerBytes = new byte[SIZE_HEADER];
            // Read can return fewer than 100 bytes on a short file, so the actual count is added
            // rather than the constant.
            int count = reader.Read(headerBytes, 0, SIZE_HEADER); // Read 100 bytes to a byte array.            
            FileHeader = new Header();
            FileHeader.Parse(headerBytes);
            size += count;
            // Only the list for the header's type is replaced. The other lists keep their earlier
            // contents, so records of another type are appended to them, and a second Load adds to
            // those lists. A type that is not listed here resets nothing.
            switch (FileHeader.Type)
            {
                case ShapeType.Point: Points = new List<Point>(); break;
                case ShapeType.PointM: PointMs = new List<PointM>(); break;
                case ShapeType.PointZ: PointZs = new List<PointZ>(); break;
                case ShapeType.Polyline: Polylines = new List<Polyline>(); break;
                case ShapeType.PolylineZ: PolylineZs = new List<PolylineZ>(); break;
                case ShapeType.Polygon: Polygons = new List<Polygon>(); break;
                case ShapeType.PolygonZ: PolygonZs = new List<PolygonZ>(); break;
                case ShapeType.MultiPoint: MultiPoints = new List<MultiPoint>(); break;
            }
            FileInfo fi = new FileInfo(file);
            // A mismatch is only logged. The loop below still uses the real file length.
            if (FileHeader.FileLength * 2 != fi.Length) { Console.WriteLine("Filesize mismatch! Shapefile header info does not match actual file size. The file is probably corrupt."); }
            Record r = new Record();
            // headerBytes is reused as the 8-byte record-header buffer, because Record.Read
            // returns without doing anything unless the buffer has exactly 8 bytes.
            headerBytes = new byte[8];

            while (size < fi.Length)
            {

                count = reader.Read(headerBytes, 0, 8); // Record header is 8 bytes.
                size += count;
                r.Read(headerBytes);
                // This check runs before allocation so that a negative or oversized length cannot
                // trigger a huge or failing allocation. The cast to long keeps the doubling from
                // overflowing. For example, with 20 bytes left, a length of 14 words (28 bytes)
                // stops the loop.
                if (r.ContentLength < 0 || (long)r.ContentLength * 2 > fi.Length - size)
                {
                    Console.WriteLine("Record length exceeds the remaining file size. The file is probably corrupt.");
                    break;
                }
                r.Content = new byte[r.ContentLength * 2];
                count = reader.Read(r.Content, 0, r.ContentLength * 2);
                size += count;
                // The type comes from the record's own first 4 bytes, not from the file header.
                // With zero content length the array is empty and BitConverter throws.
                ShapeType type = (ShapeType)BitConverter.ToInt32(r.Content, 0);
                switch (type)
                {
                    // Null shapes and the M, MultiPointZ and MultiPatch kinds are only logged and
                    // never stored.
                    case ShapeType.NullShape: { Console.WriteLine("NullShape"); } break;
                    case ShapeType.Point:
                        Point p = new Point();
                        // The whole body is passed in. A 20-byte body takes Point.Read's typed
                        // branch, while any other length adds a point left at X = 0 and Y = 0.
                        p.Read(r.Content);
                        Points.Add(p);
                        break;
                    case ShapeType.PointM:
                        PointM pm = new PointM();
                        pm.Read(r.Content);
                        PointMs.Add(pm);
                        break;
                    case ShapeType.Polyline:
                        Polyline pl = new Polyline();
                        pl.Read(r.Content);
                        Polylines.Add(pl);
                        break;
                    // An ArgumentException from Polygon.Read on bad counts propagates out of Load.
                    case ShapeType.Polygon: Polygon pg = new Polygon();
                        pg.Read(r.Content);
                        Polygons.Add(pg);
                        break;
                    case ShapeType.MultiPoint:
                        MultiPoint mp = new MultiPoint();
                        mp.Read(r.Content);
                        MultiPoints.Add(mp);
                        break;
                    case ShapeType.PointZ:
                        PointZ pz = new PointZ();
                        // A 36-byte body matches PointZ.Read's typed branch. Other lengths add a
                        // point with all four values left at their defaults.
                        pz.Read(r.Content);
                        PointZs.Add(pz);
                        break;
                    case ShapeType.PolylineZ:
                        PolylineZ pz2 = new PolylineZ();
                        pz2.Read(r.Content);
                        PolylineZs.Add(pz2);
                        break;
                    case ShapeType.PolygonZ:
                        PolygonZ pz3 = new PolygonZ();
                        pz3.Read(r.Content);
                        PolygonZs.Add(pz3);
                        break;
                    case ShapeType.MultiPointZ: Console.WriteLine("MultiPointZ"); break;
                    case ShapeType.PolylineM: Console.WriteLine("PolylineM"); break;
                    case ShapeType.PolygonM: Console.WriteLine("PolygonM"); break;
                    case ShapeType.MultiPointM: Console.WriteLine("MultiPointM"); break;
                    case ShapeType.MultiPatch: Console.WriteLine("MultiPatch"); break;
                }
            }

            // Reached after the loop ends normally or after the corrupt-length break.
            reader.Close();
        }
    }
}
