/*
 * Records a field boundary from the positions of a boom's outer active sections, turns the
 * recording into a closed polygon, and stores, saves and reloads boundaries and headland zones.
 * IsRecordingFieldBoundary gates UpdateRecord, which adds points to a left and a right track.
 * GenerateFieldBoundary simplifies both tracks, keeps the one enclosing more area as boundary,
 * raises FieldBoundaryUpdate and splits it into the halves held in FieldBoundary.
 * SaveFieldBoundary reads that same boundary list, so GenerateFieldBoundary must run first; it
 * writes a shapefile named by a new GUID and appends a reference to boundaries.xml.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;
using Mivatix.Crs;
using Mivatix.Field;
using Mivatix.Shp;
using Mivatix.Common;

namespace Mivatix.Scu
{
    // Responsible for creating, loading and storing field boundaries
    // and headland zones, and to save the created boundary to file.
    // The format for saving is a Shapefile, and a reference to the
    // Shapefile is stored in an XML-file.
    public class FieldControl
    {
        /// <summary>
        /// Supplies the boom whose sections are sampled and checked.
        /// </summary>
        private readonly SectionController scu;

        #region Members for recording the field boundary
        /// <summary>
        /// Compared with a squared distance, so a sample is taken once the BRP has moved at least
        /// 0.5 units, the square root of 0.25.
        /// </summary>
        private const float SAMPLE_DIST = 0.25f;
        /// <summary>
        /// The record being built: two tracks of points, plus the range of sections whose outer
        /// ends are followed.
        /// </summary>
        PolygonGenerator.ActivePolygon FieldBoundaryRecord;
        /// <summary>
        /// False after ClearFieldBoundaryRecord, so the next UpdateRecord starts a new record.
        /// </summary>
        private bool initializedRecord;
        /// <summary>
        /// Position of the last sample, or where recording began.
        /// </summary>
        private PointF prevBRP;
        // variables used for sampling reference points
        private bool resetSamplePositions;
        /// <summary>
        /// Counts UpdateRecord calls while recording; on every tenth call the outer active sections
        /// are looked up again.
        /// </summary>
        private int samplePositionUpdateCounter;
        #endregion

        public delegate void FieldBoundaryEventHandler(Cartesian[] coordinates);
        public event FieldBoundaryEventHandler FieldBoundaryUpdate;

        /// <summary>
        /// The last generated closed boundary in plane coordinates. ConvertToPolygon reads it, and
        /// it stays null until GenerateFieldBoundary runs.
        /// </summary>
        private List<PointF> boundary;

        public bool IsRecordingFieldBoundary;
        public PolygonGenerator.StoredPolygon FieldBoundary;
        public List<PolygonGenerator.StoredPolygon> HeadlandZones;

        public bool HasFieldBoundary { get; private set; }
        /// <summary>
        /// Set by GenerateFieldBoundary; cleared when the boundary is saved or cleared.
        /// </summary>
        public bool HasNewFieldBoundary { get; private set; }
        /// <summary>
        /// Set only by LoadFieldBoundary.
        /// </summary>
        public float FieldBoundaryOffset { get; private set; }

        public bool HasHeadlandZones { get; private set; }


        /// <summary>
        /// The area of the field.
        /// </summary>
        public float FieldArea { get; set; }

        /// <summary>
        /// Sum of the areas of all headland zones.
        /// </summary>
        public float TotalHeadlandArea { get; private set; }

        //--------------------------------------------------------------------

        public FieldControl(SectionController controller)
        {
            scu = controller;
        }

        /// <summary>
        /// Update the field boundary with a new coordinate for the boom's BRP.
        /// </summary>
        /// <param name="boomBRP">Current position of the boom's Back Refrence Point</param>
        public void UpdateRecord(PointF boomBRP)
        {
            // Returns before any state changes unless recording is on.
            if (!IsRecordingFieldBoundary) {
                return;
            }
            if (!initializedRecord) {
                // The first call after a clear starts a record spanning every section;
                // CalcReferenceSections narrows it below once it sees which sections are on.
                FieldBoundaryRecord = new PolygonGenerator.ActivePolygon {
                    LeftPoints  = new List<PointF>(),
                    RightPoints = new List<PointF>(),
                    StartSection = 0,
                    EndSection   = (byte)(scu.Boom.NumberOfSections - 1)
                };
                prevBRP = boomBRP;

                HasFieldBoundary = false;
                // Forces the outer sections to be found on this first call rather than after ten
                // calls.
                resetSamplePositions = true;
                samplePositionUpdateCounter = 0;
                initializedRecord = true;
            }

            // The counter is also bumped on the first call, so the next refresh comes nine calls
            // later.
            if (++samplePositionUpdateCounter >= 10) {
                resetSamplePositions = true;
                samplePositionUpdateCounter = 0;
            }

            if (resetSamplePositions) {
                CalcReferenceSections();
                resetSamplePositions = false;
            }

            float dx = boomBRP.X - prevBRP.X;
            float dy = boomBRP.Y - prevBRP.Y;
            float distSqrd = dx * dx + dy * dy;
            // A move of 0.4 units gives distSqrd 0.16, so nothing is recorded; a move of 0.6 gives
            // 0.36, so a sample is taken.
            if (distSqrd < SAMPLE_DIST) {
                return;
            }

            // Points are recorded only while at least one section reports ON; otherwise the call
            // returns without moving prevBRP.
            bool sectionIsOn = false;
            for (int i = 0; i < scu.Boom.NumberOfSections; i++) {
                if (scu.Boom.Sections[i].Status != OnOffStatus.ON) {
                    continue;
                }
                sectionIsOn = true;
                break;
            }
            if (!sectionIsOn) {
                return;
            }

            // The left track follows the start point of the outermost active section and the right
            // track follows the end point of the outermost active one. The two tracks always get
            // the same number of points.
            FieldBoundaryRecord.LeftPoints.Add(scu.Boom.Sections[FieldBoundaryRecord.StartSection].SSP);
            FieldBoundaryRecord.RightPoints.Add(scu.Boom.Sections[FieldBoundaryRecord.EndSection].SEP);

            // prevBRP is unchanged when no sample was taken, so once sections switch back on, the
            // next call samples at once if the BRP has moved far enough.
            prevBRP = boomBRP;
        }

        /// <summary>
        /// The record is consumed whether or not a boundary results.
        /// </summary>
        public void GenerateFieldBoundary()
        {
            // Fewer than three points cannot enclose an area, so the record is discarded and
            // nothing is generated.
            if (FieldBoundaryRecord.LeftPoints == null || FieldBoundaryRecord.LeftPoints.Count < 3) {
                ClearFieldBoundaryRecord();
                return;
            }

            // Each track is simplified with a tolerance of 0.1 plane units, then trimmed to its
            // largest loop.
            FieldBoundaryRecord.LeftPoints = Geometry.DouglasPeuckerReduction(FieldBoundaryRecord.LeftPoints, 0.1);
            Geometry.RemoveLoops(ref FieldBoundaryRecord.LeftPoints);
            FieldBoundaryRecord.RightPoints = Geometry.DouglasPeuckerReduction(FieldBoundaryRecord.RightPoints, 0.1);
            Geometry.RemoveLoops(ref FieldBoundaryRecord.RightPoints);

            // Area appends each track's first point at its end if missing, and gives 0 for a track
            // that still crosses itself.
            float leftArea  = Geometry.Area(FieldBoundaryRecord.LeftPoints);
            float rightArea = Geometry.Area(FieldBoundaryRecord.RightPoints);

            // The track enclosing more absolute area becomes the boundary, and ties go to the
            // right track. With left -1200 and right 900, the left track wins and FieldArea is
            // 1200.
            boundary = new List<PointF>();
            // if left boundary is a polygon
            if (Math.Abs(leftArea) > Math.Abs(rightArea)) {
                // boundary refers to the record's own list. ClearFieldBoundaryRecord later puts a
                // new record in place without emptying that list, so boundary keeps its points.
                boundary = FieldBoundaryRecord.LeftPoints;
                FieldArea = Math.Abs(leftArea);
            }
            // rightBoundary is a polygon.
            else {
                boundary = FieldBoundaryRecord.RightPoints;
                FieldArea = Math.Abs(rightArea);
            }
            // close the polygon.
            boundary.Add(boundary[0]);

            // Clearing resets both flags, so they are set again only at the end, after the event
            // is raised and the halves are stored.
            ClearFieldBoundary();
            UpdateFieldBoundaryInOpenGL(boundary);
            StoreFieldBoundary(boundary);
            // Recording itself stays on; if IsRecordingFieldBoundary is still set, the next
            // UpdateRecord starts a fresh record.
            ClearFieldBoundaryRecord();

            this.HasFieldBoundary = true;
            HasNewFieldBoundary = true;
        }

        /// <summary>
        /// Returns the offset ring in plane coordinates when offset is non-zero. Returns null when
        /// the offset is zero or the input has fewer than three points. FieldBoundary is replaced
        /// before any of these exits.
        /// </summary>
        public Cartesian[] LoadFieldBoundary(List<Geodetic> coords, CoordinateConverter crs, float offset, float area)
        {
            HasFieldBoundary = false;
            Cartesian[] boundary = null;

            FieldBoundary = new PolygonGenerator.StoredPolygon();
            if (coords == null || coords.Count == 0) {
                return null;
            }

            // A repeated closing point is removed from the caller's list itself.
            if (coords[0].Equals(coords[coords.Count - 1])) {
                coords.RemoveAt(coords.Count - 1); // remove last point. Assumes that last and first point are the same.
            }

            if (coords.Count < 3) { // not a polygon
                return null;
            }

            FieldBoundaryOffset = offset;
            // The ring is converted to plane coordinates, closed, and passed with the offset to
            // LineTranslocator.Translocate. Every result point but the last is converted back into
            // coords, replacing the original points.
            if (FieldBoundaryOffset != 0) {
                var coords2 = new Cartesian[coords.Count + 1];
                for (int i = 0; i < coords.Count; i++) {
                    coords2[i] = crs.Convert(coords[i]);
                }
                coords2[coords2.Length - 1] = coords2[0]; // close the polygon
                boundary = LineTranslocator.Translocate(coords2, FieldBoundaryOffset);

                coords.Clear();
                for (int i = 0; i < boundary.Length - 1; i++) {
                    coords.Add(crs.InverseTangentPlane(boundary[i]));
                }
            }

            // The ring is folded into two halves of equal length: left holds the first half in
            // order, right the second half backwards. With five points a to e, left is a, b, c and
            // right is e, d and the midpoint of c and d, since the odd middle point has no
            // partner.
            int pointPairs = coords.Count / 2;
            int actualPointPairs = coords.Count % 2 == 0 ? pointPairs : pointPairs + 1;
            FieldBoundary.LeftPoints  = new PointF[actualPointPairs];
            FieldBoundary.RightPoints = new PointF[actualPointPairs];

            // Convert and store the boundary.
            for (int i = 0; i < pointPairs; i++) {
                Cartesian leftCoords  = crs.Convert(coords[i]);
                Cartesian rightCoords = crs.Convert(coords[coords.Count - 1 - i]);
                FieldBoundary.LeftPoints[i].X = (float)leftCoords.X;
                FieldBoundary.LeftPoints[i].Y = (float)leftCoords.Y;
                FieldBoundary.RightPoints[i].X = (float)rightCoords.X;
                FieldBoundary.RightPoints[i].Y = (float)rightCoords.Y;
            }

            if (coords.Count % 2 != 0) {
                Cartesian p1 = crs.Convert(coords[pointPairs]);
                // Count is odd and at least three here, so pointPairs + 1 is still a valid index.
                Cartesian p2 = crs.Convert(coords[pointPairs + 1]);
                FieldBoundary.LeftPoints[pointPairs].X = (float)p1.X;
                FieldBoundary.LeftPoints[pointPairs].Y = (float)p1.Y;
                FieldBoundary.RightPoints[pointPairs].X = (float)((p1.X + p2.X) / 2f);
                FieldBoundary.RightPoints[pointPairs].Y = (float)((p1.Y + p2.Y) / 2f);
            }

            // The area passed in is used as given and is not computed from the points.
            FieldArea = area;
            HasFieldBoundary = true;

            return boundary;
        }

        public void ClearFieldBoundary()
        {
            HasNewFieldBoundary = false;
            this.HasFieldBoundary = false;
            // A new empty StoredPolygon replaces the halves.
            this.FieldBoundary = new PolygonGenerator.StoredPolygon();
        }

        public void ClearFieldBoundaryRecord()
        {
            // The record's lists are replaced rather than emptied, so a list already taken as
            // boundary is not affected.
            FieldBoundaryRecord = new PolygonGenerator.ActivePolygon();
            initializedRecord = false;
        }

        /// <summary>
        /// Split the polygon into two parts and store them
        /// </summary>
        /// <param name="coords"></param>
        private void StoreFieldBoundary(List<PointF> coords)
        {
            // Uses the same folding as LoadFieldBoundary, applied to plane points that need no
            // conversion. For six points p0 to p5, left is p0, p1, p2 and right is p5, p4, p3.
            FieldBoundary = new PolygonGenerator.StoredPolygon();

            // Split the boundary in two
            int pointPairs = coords.Count / 2;
            int actualPointPairs = coords.Count % 2 == 0 ? pointPairs : pointPairs + 1;
            FieldBoundary.LeftPoints  = new PointF[actualPointPairs];
            FieldBoundary.RightPoints = new PointF[actualPointPairs];

            // store the boundary
            for (int i = 0; i < pointPairs; i++) {
                FieldBoundary.LeftPoints[i] = coords[i];
                FieldBoundary.RightPoints[i] = coords[coords.Count - 1 - i];
            }
            if (coords.Count % 2 != 0) {
                FieldBoundary.LeftPoints[pointPairs] = coords[pointPairs];
                // Half the sum of the middle point and the next one is the midpoint paired with
                // the odd middle point.
                PointF pf = coords[pointPairs] + coords[pointPairs + 1];
                FieldBoundary.RightPoints[pointPairs].X = pf.X / 2f;
                FieldBoundary.RightPoints[pointPairs].Y = pf.Y / 2f;
            }
        }

        public void SaveFieldBoundary(string boundaryName, string path, CoordinateConverter crs)
        {
            // The order matters: the shapefile write returns the GUID name the XML entry refers
            // to, and the entry uses the bounding box built during conversion.
            Polygon poly = ConvertToPolygon(crs);

            var fileName = SaveAsShapefile(path, poly);
            SaveBoundaryReferenceToXml(path, fileName, boundaryName, poly.Box);

            HasNewFieldBoundary = false;
        }

        /// <summary>
        /// Saves a reference to the given boundary in an Xml.
        /// </summary>
        /// <param name="path">path to save loction</param>
        /// <param name="fileName"></param>
        /// <param name="boundaryName"></param>
        /// <param name="boundingBox"></param>
        private void SaveBoundaryReferenceToXml(string path, string fileName, string boundaryName, double[] boundingBox)
        {
            // The reference file sits in the same folder as the shapefiles and collects one
            // Boundary element per save.
            string fileRef = Path.Combine(path, "boundaries.xml");

            XmlDocument doc = new XmlDocument();
            // A null resolver stops loading from fetching external DTDs or entities.
            doc.XmlResolver = null;
            if (File.Exists(fileRef)) {
                doc.Load(fileRef);
            }
            else {
                // A missing file starts as an empty Document with one Folder.
                doc.LoadXml("<Document><Folder></Folder></Document>");
            }

            XmlNode folder = doc.SelectSingleNode("//Document/Folder");

            XmlElement boundary = doc.CreateElement("Boundary");
            XmlElement el = doc.CreateElement("Name");
            el.InnerText = boundaryName;
            boundary.AppendChild(el);
            el = doc.CreateElement("Guid");
            el.InnerText = fileName;
            boundary.AppendChild(el);
            el = doc.CreateElement("Created");
            // Local time at minute resolution.
            el.InnerText = DateTime.Now.ToString("yyyyMMdd_HHmm");
            boundary.AppendChild(el);
            double[] c = new double[2];
            // The stored centroid is the centre of the bounding box, not the area centroid. The
            // box is ordered min X, min Y, max X, max Y, so [10, 50, 12, 52] gives "11.000000,
            // 51.000000".
            c[0] = (boundingBox[0] + boundingBox[2]) / 2.0;
            c[1] = (boundingBox[1] + boundingBox[3]) / 2.0;

            // Invariant culture keeps the decimal separator a dot on any locale.
            string s = string.Format(CultureInfo.InvariantCulture, "{0:F6}, {1:F6}", c[0], c[1]);

            el = doc.CreateElement("Centroid");
            el.InnerText = s;
            boundary.AppendChild(el);
            folder.AppendChild(boundary);

            doc.Save(fileRef);
        }

        /// <summary>
        /// This method saves the given Polygon as a Shapefile.
        /// </summary>
        /// <param name="path">folder at which to save the shapefile</param>
        /// <param name="poly">The polygon to save</param>
        /// <returns>file name of the shapefile saved</returns>
        private string SaveAsShapefile(string path, Polygon poly)
        {
            // A fresh GUID gives each saved boundary its own base name.
            string fileName = Guid.NewGuid().ToString();

            ShapeFile file = new ShapeFile();
            file.Polygons.Add(poly);
            file.SavePolygonFile(path, fileName);

            // The dBase file is written under the same base name as the shapefile.
            DbaseFile dFile = new DbaseFile();
            dFile.Dummy();
            dFile.Save(path, fileName);

            return fileName;
        }

        /// <summary>
        /// Convert the field boundary points and into latitude, longitude points.
        /// The global variable <code>boundary</code> is used.
        /// </summary>
        /// <param name="crs">CRS used for converting tangential plane points</param>
        /// <returns></returns>
        private Polygon ConvertToPolygon(CoordinateConverter crs)
        {
            Polygon poly = new Polygon();
            // One part covering all points; Parts stays at its default 0, marking the part's first
            // point at index 0.
            poly.NumParts = 1;
            poly.NumPoints = boundary.Count;
            poly.Parts = new int[poly.NumParts];
            poly.Points = new Mivatix.Shp.Point[poly.NumPoints];

            // save bounding box
            poly.Box = new double[] { 20000000000.0, 20000000000.0, -20000000000.0, -20000000000.0 };

            // Box was seeded with extremes beyond any coordinate, so the first point sets all four
            // values.
            for (int i = 0; i < boundary.Count; i++) {
                Geodetic latLon = crs.InverseTangentPlane(new Cartesian(boundary[i].X, boundary[i].Y));
                double[] ret = latLon.ToDegrees();
                // The two ToDegrees elements are swapped: ret[1] becomes the shapefile X and
                // ret[0] the Y.
                poly.Points[i] = new Mivatix.Shp.Point(ret[1], ret[0]);
                
                if (poly.Points[i].X < poly.Box[0]) poly.Box[0] = poly.Points[i].X;
                if (poly.Points[i].Y < poly.Box[1]) poly.Box[1] = poly.Points[i].Y;
                if (poly.Points[i].X > poly.Box[2]) poly.Box[2] = poly.Points[i].X;
                if (poly.Points[i].Y > poly.Box[3]) poly.Box[3] = poly.Points[i].Y;
            }

            return poly;
        }

        public void LoadHeadlandZones(List<HeadlandObject> headlandZones)
        {
            // Earlier zones and the area total are always dropped, even when the new list is
            // empty.
            ClearHeadlandZones();
            if (headlandZones == null || headlandZones.Count == 0) {
                return;
            }

            for (int ii = 0; ii < headlandZones.Count; ii++) {
                var zone = new PolygonGenerator.StoredPolygon();

                // Each zone's last coordinate is skipped as a repeat of the first, and the rest is
                // folded into halves with right read from numCoords - 1 downward. For six stored
                // coordinates numCoords is 5, so left is c0, c1, c2 and right is c4, c3 and the
                // midpoint of c2 and c3.
                int numCoords = headlandZones[ii].Coordinates.Length - 1; // assume last and first point is the same!
                bool isOdd = numCoords % 2 != 0;
                int numPairs = numCoords / 2;
                int actualPointPairs = isOdd ? numPairs + 1 : numPairs;
                zone.LeftPoints  = new PointF[actualPointPairs];
                zone.RightPoints = new PointF[actualPointPairs];
                
                for (int i = 0; i < numPairs; i++) {
                    // Headland coordinates are already Cartesian; they are only narrowed to float,
                    // with no coordinate conversion.
                    zone.LeftPoints[i].X  = (float)headlandZones[ii].Coordinates[i].X;
                    zone.LeftPoints[i].Y  = (float)headlandZones[ii].Coordinates[i].Y;
                    zone.RightPoints[i].X = (float)headlandZones[ii].Coordinates[(numCoords - 1) - i].X;
                    zone.RightPoints[i].Y = (float)headlandZones[ii].Coordinates[(numCoords - 1) - i].Y;
                }

                if (isOdd) {
                    Cartesian left  = headlandZones[ii].Coordinates[numPairs];
                    Cartesian right = headlandZones[ii].Coordinates[numPairs + 1];
                    zone.LeftPoints[numPairs].X  = (float)left.X;
                    zone.LeftPoints[numPairs].Y  = (float)left.Y;
                    zone.RightPoints[numPairs].X = (float)((left.X + right.X) / 2.0);
                    zone.RightPoints[numPairs].Y = (float)((left.Y + right.Y) / 2.0);
                }

                // The total sums each zone's stored Area, not an area computed from its points.
                TotalHeadlandArea += headlandZones[ii].Area;

                HeadlandZones.Add(zone);
            }
            // Set only when at least one zone was loaded.
            this.HasHeadlandZones = true;
        }

        public void ClearHeadlandZones()
        {
            TotalHeadlandArea = 0;
            this.HasHeadlandZones = false;
            this.HeadlandZones = new List<PolygonGenerator.StoredPolygon>();
        }

        private void UpdateFieldBoundaryInOpenGL(List<PointF> coordinates)
        {
            // Copies the points into Cartesian values for FieldBoundaryUpdate subscribers; with no
            // subscriber the copy is discarded.
            Cartesian[] coords = new Cartesian[coordinates.Count];

            for (int i = 0; i < coordinates.Count; i++) {
                coords[i].X = coordinates[i].X;
                coords[i].Y = coordinates[i].Y;
            }

            if (FieldBoundaryUpdate != null) {
                FieldBoundaryUpdate(coords);
            }

        }

        /// <summary>
        /// Find indexes to the sections closest to either edges along the boom. If no
        /// sections are on, the previous indexes are kept.
        /// 
        /// First loop through all sections looking for the first 'On' section. Set this
        /// as start index. Loop from the end counting down, look for first 'on' section.
        /// This will be the end index. The indexes are only applied when
        /// <code>start &lt;= end</code>.
        /// </summary>
        private void CalcReferenceSections()
        {
            // Starting from the current range means a boom with no active section keeps its
            // previous range.
            byte start = FieldBoundaryRecord.StartSection;
            byte stop  = FieldBoundaryRecord.EndSection;

            for (int i = 0; i < scu.Boom.NumberOfSections; i++) {
                // A section counts as active if either its OpStatus or its Status is on, a wider
                // test than UpdateRecord uses before sampling. For eight sections with 2 to 5 on,
                // start becomes 2 and stop 5.
                if (scu.Boom.Sections[i].OpStatus == OperationStatus.On ||
                    scu.Boom.Sections[i].Status   == OnOffStatus.ON) {
                        start = (byte)i;
                        break;
                }
            }

            for (int i = scu.Boom.NumberOfSections - 1; i >= 0; i--) {
                if (scu.Boom.Sections[i].OpStatus == OperationStatus.On ||
                    scu.Boom.Sections[i].Status   == OnOffStatus.ON) {
                    stop = (byte)i;
                    break;
                }
            }

            // When any section is active, the first one found is never after the last, so the
            // range is updated.
            if (start <= stop) {
                FieldBoundaryRecord.StartSection = start;
                FieldBoundaryRecord.EndSection = stop;
            }
        }
    }
}
