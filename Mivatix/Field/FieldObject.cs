/*
 * Wraps one field stored as a KML file on disk: Load reads the field's name, creator, timestamps,
 * reference point, whether guidance lines exist and how many operations are saved, and
 * LoadReferenceLines then reads the drawn lines and converts guidance lines to a local tangent
 * plane centred on ReferencePoint. Counting, contour, boundary and area properties are all derived
 * from ReferenceLines and the parallel ReferenceLineLengths list. Most read or write members
 * reopen FilePath as an XmlDocument, find or create a named Folder under Document, edit it and
 * save the file straight back. Writes built with the ge* KML classes go through a file named
 * temp.kml in the temp directory, which is written, loaded again, imported and then deleted. Load
 * sets FilePath and ReferencePoint, which later calls use, and LoadReferenceLines sets the
 * converter that IsValidContour needs.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using System.IO;
using System.Xml;

using Mivatix.Common;
using Mivatix.Crs;
using Mivatix.Kml;

namespace Mivatix.Field
{
    /************************** Class FieldObject ***************************\
     *
     *    Simple class to help format field objects for the GUI.
     *
    \************************************************************************/
    public class FieldObject : IComparable
    {
        #region Constants
        /// <summary>
        /// Fallback minimum length used by IsValidStraightLine and IsValidCurvedLine whenever
        /// MinimumRefLineLength is zero or negative; lines shorter than the limit in force are not
        /// counted as valid.
        /// </summary>
        private const float MINIMUM_REF_LENGTH = 20.0f;
        #endregion Constants

        #region Fields
        /// <summary>
        /// Name and Creator come from the snippet and creator children of the 'field' folder in
        /// Load.
        /// </summary>
        public string Name;
        public string Creator;
        public string FilePath;
        /// <summary>
        /// Created comes from TimeStamp id 0, and LastTimeUsed from TimeStamp id 1, falling back to
        /// Created when id 1 is absent.
        /// </summary>
        public DateTime Created;
        public DateTime LastTimeUsed;
        /// <summary>
        /// Selects the key CompareTo sorts by; objects sorted together should share the same value,
        /// because only the receiver's SortOrder is consulted.
        /// </summary>
        public SortMethod SortOrder;

        /// <summary>
        /// Written only by UpdateDistance; stays 0 until that is called, which affects Distance
        /// sorting.
        /// </summary>
        private double distanceToVehicle;
        /// <summary>
        /// Once true, LoadBoundaryXyz returns at once, so BoundaryXyz and Area keep the first
        /// boundary computed even if ReferenceLines is reloaded.
        /// </summary>
        private bool flgFieldBoundaryLoaded = false;
        /// <summary>
        /// IDs of the lines read from the 'field' folder only; lines from the 'lines' folder are
        /// not added, so NumContourLines counts only field lines.
        /// </summary>
        private List<int> referenceLineIds;

        /// <summary>
        /// Tangent plane converter created by LoadReferenceLines around ReferencePoint;
        /// convertCoordinates and IsValidContour use it and need that call to have run first.
        /// </summary>
        private CoordinateConverter myCrs;

        /// <summary>
        /// Filled by Load from the Point coordinates in degrees and used as the origin of every
        /// tangent plane conversion in this class.
        /// </summary>
        public Geodetic ReferencePoint;
        /// <summary>
        /// Holds the 'field' folder lines first, then the 'lines' folder lines;
        /// ReferenceLineLengths holds their lengths at matching indexes.
        /// </summary>
        public List<LineObject> ReferenceLines;
        /// <summary>
        /// Guidance lines in tangent plane coordinates; lines with fewer than two points are left
        /// out, so indexes need not match placemark order.
        /// </summary>
        public List<Cartesian[]> GuidanceLines;
        public List<float> ReferenceLineLengths;
        public List<PointObject> PointsOfInterest;

        /// <summary>
        /// The closed Boundary in tangent plane coordinates, filled lazily by LoadBoundaryXyz.
        /// </summary>
        public Cartesian[] BoundaryXyz;
        #endregion Fields

        #region Properties
        public double Distance
        {
            get { return distanceToVehicle; }
        }
	    /// <summary>
	    /// Count of every child node of the 'operations' folder found by Load, whatever each
	    /// child's element name; 0 when the folder is absent.
	    /// </summary>
	    public int NumberOfOperations { get; private set; }
        /// <summary>
        /// Counts the indexes that pass IsValidStraightLine; returns 0 when ReferenceLines has not
        /// been loaded.
        /// </summary>
        public int NumberOfStraightLines
        {
            get
            {
                int straightLines = 0;

                if (null != ReferenceLines)
                {
                    for (int i = 0; i <= ReferenceLines.Count - 1; i++)
                    {
                        // Increments the counter only when the line at index i qualifies.
                        straightLines = IsValidStraightLine(i) ? ++straightLines : straightLines;
                    }
                }

                return straightLines;
            }
        }
        /// <summary>
        /// Counts the indexes that pass IsValidCurvedLine; returns 0 when ReferenceLines has not
        /// been loaded.
        /// </summary>
        public int NumberOfCurvedLines
        {
            get
            {
                int curvedLines = 0;

                if (null != ReferenceLines)
                {
                    for (int i = 0; i <= ReferenceLines.Count - 1; i++)
                    {
                        curvedLines = IsValidCurvedLine(i) ? ++curvedLines : curvedLines;
                    }
                }

                return curvedLines;
            }
        }

        /// <summary>
        /// Searches for a closed chain of lines and caches the result in ContourIndex: -1 means not
        /// yet checked, -2 means no chain was found, and 0 or more is the index of the line that
        /// closes the chain. While ReferenceLines is null or empty, the index stays -1 and the
        /// search runs again on the next read.
        /// </summary>
        public bool HasContour
        {
            get
            {
                if ((-1 == ContourIndex) && (null != ReferenceLines) && (ReferenceLines.Count > 0))
                {
                    Geodetic[] coords = ReferenceLines[0].Coordinates;
                    Geodetic start = coords[0];
                    Geodetic end = coords[coords.Length - 1];

                    for (int i = 0; i < ReferenceLines.Count; i++)
                    {
                        Geodetic[] checkCoords = ReferenceLines[i].Coordinates;
                        bool connected = checkCoords[0].Equals(end);

                        if (connected == true)
                        {
                            end = checkCoords[checkCoords.Length - 1];
                            if (end.Equals(start))
                            {
                                ContourIndex = i;
                                break;
                            }                                 
                        }
                        else
                        {
                            if (i != 0)
                            {
                                break;
                            }
                        }
                    }
                    if (-1 == ContourIndex)
                    {
                        // Marks the search as done with no result, so later reads skip the walk.
                        ContourIndex = -2;
                    }
                }

                return ContourIndex >= 0;
            }
        }
        /// <summary>
        /// Public cache for HasContour; setting it back to -1 makes the next HasContour read run
        /// the search again.
        /// </summary>
        public int ContourIndex = -1;

        /// <summary>
        /// True only when exactly one line is loaded and that line is a valid straight line.
        /// </summary>
        public bool IsABLine
        {
            get
            {
                if (null == ReferenceLines)
                    return false;

                return ((1 == ReferenceLines.Count) && (1 == NumberOfStraightLines));
            }
        }

        /// <summary>
        /// Returns the absolute area of BoundaryXyz, or 0 without a contour. As a side effect it
        /// sets Direction from the sign: negative means clockwise, positive means
        /// counter-clockwise, and exactly zero leaves Direction unchanged.
        /// </summary>
        public float Area
        {
            get
            {
                double area = 0;

                if (true == HasContour)
                {
                    LoadBoundaryXyz();

                    area = CrsDefs.SignedPolygonArea(BoundaryXyz);
                    if (area < 0) Direction = PolygonDirection.Clockwise;
                    if (area > 0) Direction = PolygonDirection.CounterClockwise;
                }
                
                return ((float)Math.Abs(area));
            }
        }

        public List<Geodetic> Boundary
        {
            get
            {
                if (false == HasContour)
                    return null;

                List<Geodetic> bndry = new List<Geodetic>();

                for(int i = 0; i <= ContourIndex; i++)
                {
                    for (int j = 0; j < ReferenceLines[i].Coordinates.Length - 1; j++)
                    {
                        bndry.Add(ReferenceLines[i].Coordinates[j]);
                    }
                }
                bndry.Add(bndry[0]);

                return bndry;
            }
        }

        /// <summary>
        /// Set only by reading Area; until then it holds the default enum value.
        /// </summary>
        public PolygonDirection Direction { get; private set; }		
	    /// <summary>
	    /// Reads the snippet text of the Folder named 'overlap' directly under /kml/Document,
	    /// loading the file again on each read; returns null when FilePath is empty or the folder
	    /// is missing.
	    /// </summary>
	    public string OverlapDataFile
        {		   
            get
		    {
			    if (string.IsNullOrEmpty(FilePath))
                    return null;

                XmlDocument doc = new XmlDocument();
                // With no resolver, external references in the file are not resolved while
                // loading.
                doc.XmlResolver = null;

                doc.Load(FilePath);
                XmlNode dataFolder = doc.SelectSingleNode("/kml/Document/Folder[name='overlap']");

                return (dataFolder == null ? null : dataFolder.SelectSingleNode("snippet").InnerText);
		    }
		    // Empty values and an empty FilePath are ignored; otherwise the file is rewritten
		    // immediately.
		    set
		    {
			    if (string.IsNullOrEmpty(value))
                    return;
			    if (string.IsNullOrEmpty(FilePath))
                    return;

			    XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;

                doc.Load(FilePath);
			    // Each set replaces any earlier overlap folder, so the getter reads the value
			    // saved last.
			    foreach (XmlNode oldFolder in doc.SelectNodes("/kml/Document/Folder[name='overlap']").Cast<XmlNode>().ToList())
			        oldFolder.ParentNode.RemoveChild(oldFolder);
			    XmlElement dataFolderElem = doc.CreateElement("Folder");
			    XmlElement nameElem = doc.CreateElement("name");

                // Save overlap data as a new folder so it can be retrieved later
			    nameElem.InnerText = "overlap";
			    dataFolderElem.AppendChild(nameElem);
			    nameElem = doc.CreateElement("snippet");
			    nameElem.InnerText = value;
			    dataFolderElem.AppendChild(nameElem);
			    XmlNode proot = doc.SelectSingleNode("/kml/Document");
			    // The new folder goes at the end of Document, after all existing folders.
			    proot.AppendChild(dataFolderElem);
			    doc.Save(FilePath);
		    }
	    }
	    /// <summary>
	    /// Same storage pattern as OverlapDataFile, using a Folder named 'coverage' whose snippet
	    /// child holds the value.
	    /// </summary>
	    public string CoverageID
	    {
		    get 
		    {
			    if (string.IsNullOrEmpty(FilePath))
                    return null;

                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;

                doc.Load(FilePath);
                XmlNode dataFolder = doc.SelectSingleNode("/kml/Document/Folder[name='coverage']");

                return (dataFolder == null ? null : dataFolder.SelectSingleNode("snippet").InnerText);
		    }
		    set
		    {
			    // Empty values and an empty FilePath are ignored; otherwise the file is rewritten
			    // immediately.
			    if (string.IsNullOrEmpty(value))
                    return;
			    if (string.IsNullOrEmpty(FilePath))
                    return;

			    XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;

                doc.Load(FilePath);

			    // Each set replaces any earlier coverage folder, so the getter reads the value
			    // saved last.
			    foreach (XmlNode oldFolder in doc.SelectNodes("/kml/Document/Folder[name='coverage']").Cast<XmlNode>().ToList())
			        oldFolder.ParentNode.RemoveChild(oldFolder);
			    XmlElement dataFolderElem = doc.CreateElement("Folder");
			    XmlElement nameElem = doc.CreateElement("name");

                // Save coverage data as a new folder so it can be retrieved later
			    nameElem.InnerText = "coverage";
			    dataFolderElem.AppendChild(nameElem);
			    nameElem = doc.CreateElement("snippet");
			    nameElem.InnerText = value;
			    dataFolderElem.AppendChild(nameElem);
			    XmlNode proot = doc.SelectSingleNode("/kml/Document");
			    proot.AppendChild(dataFolderElem);
			    doc.Save(FilePath);
		    }
	    }

        public bool HasPoiUpdates { get; set; }
        /// <summary>
        /// Set by Load from whether a 'guidance lines' folder exists; SaveLine and
        /// RemoveGuidanceLine do not update it.
        /// </summary>
        public bool HasGuidanceLines { get; set; }

        /// <summary>
        /// Replaced with MINIMUM_REF_LENGTH the first time a line is validated while it is zero or
        /// negative.
        /// </summary>
        public float MinimumRefLineLength { get; set; }
        /// <summary>
        /// Number of 'field' folder lines read by LoadReferenceLines; 0 before that call.
        /// </summary>
        public int NumContourLines
        {
            get
            {
                return (referenceLineIds == null) ? 0 : referenceLineIds.Count;
            }
            
        }
        #endregion Properties

        /*************************  CompareTo Method  ***********************\
         *
         *    Compares this object against another FieldObject and returns
         *    the appropriate value based on the SortOrder for this object.
         *
         *    This method will be called by the .Sort method built into
         *    Lists.
         *
        \********************************************************************/
        #region Methods
        public int CompareTo(object obj)
        {
            // A non-FieldObject argument throws InvalidCastException here. Name sorts ascending.
            // The creation and modified date cases compare the other object against this one, so
            // newer entries sort first. Distance sorts nearest first, and unknown SortOrder values
            // make every pair compare equal.
            FieldObject lhs = (FieldObject)obj;      

            switch (this.SortOrder)
            {
                case SortMethod.Name:
                    return (string.Compare(Name, lhs.Name));
                case SortMethod.CreationDate:        
                    return (lhs.Created.CompareTo(Created));
                case SortMethod.ModifiedDate:
                    return (lhs.LastTimeUsed.CompareTo(LastTimeUsed));
                case SortMethod.Distance:
                    return (Distance.CompareTo(lhs.Distance));
                default:
                    return (0);
            }
        }
        #endregion Methods

        #region Methods
        public void Load(string KmlFilePath)
        {
            // Validate that we have a valid file path
            if (!File.Exists(KmlFilePath))
            {
                // Thrown before any state changes, so FilePath keeps its earlier value.
                throw new Exception("Field can not be loaded because the file does not exist on the given location.");
            }
            // FilePath is set before parsing, so it stays set even if a later step throws.
            FilePath = KmlFilePath;

            // Check for a read only file
            FileAttributes attributes = File.GetAttributes(FilePath);
            // Clears the read-only flag on disk so that later saves to FilePath can write the
            // file.
            if ((attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
            {
                attributes &= ~FileAttributes.ReadOnly;
                File.SetAttributes(FilePath, attributes);
            }

            // Load an XML reader we can use to parse our KML script
            XmlTextReader XmlFileReader = new XmlTextReader(FilePath);
            // Whitespace-only text nodes are dropped, so child indexes and counts see only real
            // elements and text.
            XmlFileReader.WhitespaceHandling = WhitespaceHandling.None;            
            XmlFileReader.XmlResolver = null;

            XmlDocument xd = new XmlDocument();
            xd.Load(XmlFileReader);
            XmlFileReader.Close();

            // Load the field name
            XmlNode nd = xd.SelectSingleNode("/kml/Document/Folder[name='field']");
            if (null != nd)
            {
                // Reads only the snippet and creator children of the field folder; other children
                // are ignored.
                for (int i = 0; i < nd.ChildNodes.Count; i++)
                {
                    switch (nd.ChildNodes[i].Name)
                    {
                        case "snippet":
                            Name = nd.ChildNodes[i].InnerText;
                            break;
                        case "creator":
                            Creator = nd.ChildNodes[i].InnerText;
                            break;
                    }
                }
            }

            // Load the Created time from TimeStamp element, id = 0
            nd = xd.SelectSingleNode("//Folder/TimeStamp[@id='0']/when");
            if (nd != null)
            {
                // DateTime.Parse uses the current culture and throws FormatException on text it
                // cannot read.
                Created = DateTime.Parse(nd.InnerText);
            }
            else
            {
                // it's okay if we don't have id="0", but should have at least one timestamp
                nd = xd.SelectSingleNode("//Folder/TimeStamp/when");
                if (nd != null)
                    Created = DateTime.Parse(nd.InnerText);
                else
                    throw new Exception("Error parsing TimeStamp (KML)");
            }

            // Load the last time used from TimeStamp element, id = 1
            nd = xd.SelectSingleNode("//Folder/TimeStamp[@id='1']/when");
            if (nd != null)
                LastTimeUsed = DateTime.Parse(nd.InnerText);
            else
                LastTimeUsed = Created;

            // Load the reference point from Placemark element, id = 0
            nd = xd.SelectSingleNode("//Folder/Placemark[@id='0']");
            XmlNode xc = nd.SelectSingleNode("//Point/coordinates");
            if (xc != null)
            {
                // The coordinate tuple is parsed by geCoordinates and stored through FromDegrees.
                ReferencePoint.FromDegrees(geCoordinates.ParseTuple(xc.InnerText));
            }
            else
            {
                throw new Exception("Error parsing Placemark (KML)");
            }

            // Check for guidance lines
            nd = xd.SelectSingleNode("/kml/Document/Folder[name='guidance lines']");
            HasGuidanceLines = (nd != null);

            // Check to see if we have any saved operations
            nd = xd.SelectSingleNode("/kml/Document/Folder[name='operations']");
            // Counts whatever child nodes the folder has, without checking their element names.
            NumberOfOperations = (nd != null ? nd.ChildNodes.Count : 0);
        }
        #endregion Methods

        /// <summary>
        /// Splits a LineString coordinates text on single spaces and parses each piece as one
        /// tuple. A trailing space leaves one empty last piece, which is dropped: "1,2,0 3,4,0 "
        /// gives 3 pieces and 2 points. Empty text gives an empty array.
        /// </summary>
        private static Geodetic[] loadLineString(XmlNode node)
        {
            string[] Tuple = node.InnerText.Split(' ');
            int cnt = Tuple.Length;
            if (string.IsNullOrEmpty(Tuple[cnt - 1]))
            {
                cnt--;
            }
            Geodetic[] ltlns = new Geodetic[cnt];

            for (int i = 0; i <= cnt - 1; i++)
            {
                ltlns[i].FromDegrees(geCoordinates.ParseTuple(Tuple[i]));
            }

            return ltlns;
        }

        #region Methods
        /// <summary>
        /// Rebuilds ReferenceLines, ReferenceLineLengths, referenceLineIds and GuidanceLines from
        /// the file on disk, discarding whatever was loaded before.
        /// </summary>
        public void LoadReferenceLines()
        {
            this.ReferenceLines = new List<LineObject>();
            this.ReferenceLineLengths = new List<float>();
            this.referenceLineIds = new List<int>();

            // Load an XML reader we can use to parse our KML script
            XmlTextReader XmlFileReader = new XmlTextReader(FilePath);
            XmlFileReader.WhitespaceHandling = WhitespaceHandling.None;
            XmlFileReader.XmlResolver = null;
            
            XmlDocument doc = new XmlDocument();
            doc.Load(XmlFileReader);
            XmlFileReader.Close();

            XmlNodeList nodes = doc.SelectNodes("//Folder[name='field']/Placemark");
            if (null != nodes)
            {
                // Starts at index 1, so the first Placemark in the field folder never becomes a
                // line.
                for (int i = 1; i < nodes.Count; i++)
                {
                    // Load the reference line ids
                    LineObject lo = new LineObject();
                    // The ID is read from the placemark's first attribute; int.Parse throws when
                    // that text is not an integer.
                    lo.ID = int.Parse(nodes[i].Attributes[0].InnerText);

                    // Find the coordinates
                    XmlNode crd = nodes[i].SelectSingleNode("LineString/coordinates");
                    if(null == crd)
                    {
                        // Placemarks without a LineString are skipped before anything is added,
                        // which keeps the lines, lengths and IDs lists aligned.
                        continue;
                    }

                    lo.Coordinates = loadLineString(crd);
                    this.ReferenceLines.Add(lo);
                    this.referenceLineIds.Add(lo.ID);

                    // Load the reference line lengths
                    float distance = (float)CrsDefs.LineLength(lo.Coordinates);
                    // Length is computed on the geodetic coordinates by CrsDefs.LineLength and
                    // stored at the same index as the line.
                    this.ReferenceLineLengths.Add(distance);
                }
            }

            // Also load any additional lines the user might have drawn
            nodes = doc.SelectNodes("//Folder[name='lines']/Placemark");
            if (null != nodes)
            {
                // The 'lines' folder is read from index 0; these lines get lengths but their IDs
                // are not recorded in referenceLineIds.
                for (int i = 0; i < nodes.Count; i++)
                {
                    LineObject lo = new LineObject();
                    lo.ID = int.Parse(nodes[i].Attributes[0].InnerText);

                    XmlNode crd = nodes[i].SelectSingleNode("LineString/coordinates");
                    if (null == crd)
                    {
                        continue;
                    }

                    // Find the coordinates
                    lo.Coordinates = loadLineString(crd);
                    this.ReferenceLines.Add(lo);

                    // Load the reference line lengths
                    float distance = (float)CrsDefs.LineLength(lo.Coordinates);
                    this.ReferenceLineLengths.Add(distance);
                }
            }

            this.GuidanceLines = new List<Cartesian[]>();

            // Retrieve the guidance lines (vector 3-spaces, which are in a tangent plane
            // so, we need to tangentize the geodetic points, first
            List<Geodetic[]> gl = LoadGuidanceLines();

            // The converter must exist before convertCoordinates runs, and it stays set for
            // IsValidContour.
            myCrs = new CoordinateConverter(CoordinateType.LTP);
            myCrs.SetTangentPlane(ReferencePoint);

            for (int i = 0; i < gl.Count; i++)
            {
                Cartesian[] trns = convertCoordinates(gl[i]);

                // A line with fewer than two converted points cannot define a direction, so it is
                // not kept.
                if (trns.Length < 2)
                {
                    continue;
                }

                this.GuidanceLines.Add(trns);
            }
        }
        /// <summary>
        /// Reads each Placemark in the 'guidance lines' folder as geodetic points, skipping
        /// placemarks without a LineString; returns an empty list when the folder is missing.
        /// </summary>
        private List<Geodetic[]> LoadGuidanceLines()
        {
            List<Geodetic[]> lines = new List<Geodetic[]>();
            
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(FilePath);

            // Load any guidance lines the user might have drawn
            XmlNode gl = doc.SelectSingleNode("//Document/Folder[name='guidance lines']");
            if (gl != null)
            {
                XmlNodeList nodes = gl.SelectNodes("Placemark");
                
                if (null == nodes)
                    return null;

                for (int i = 0; i < nodes.Count; i++)
                {
                    XmlNode crd = nodes[i].SelectSingleNode("LineString/coordinates");
                    if (null == crd)
                    {
                        continue;
                    }

                    Geodetic[] crdArray = loadLineString(crd);
                    lines.Add(crdArray);
                }
            }

            return lines;
        }

        #endregion Methods

        #region Methods
        /// <summary>
        /// Returns the 'lines' folder placemarks followed by the 'guidance lines' placemarks as
        /// LineObjects with id, geodetic coordinates and name; unlike LoadReferenceLines, it
        /// computes no lengths and changes no state.
        /// </summary>
        public List<LineObject> LoadAdditionalLines()
        {
            List<LineObject> refLines = new List<LineObject>();           
            
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(FilePath);

            // Load any additional lines the user might have drawn
            XmlNode al = doc.SelectSingleNode("//Document/Folder[name='lines']");
            if (al != null)
            {
                XmlNodeList nodes = al.SelectNodes("Placemark");
                if (null == nodes)
                {
                    return refLines;
                }

                for (int i = 0; i < nodes.Count; i++)
                {
                    XmlElement e = (XmlElement)nodes[i];
                    // GetAttribute returns an empty string when id is missing, and int.Parse then
                    // throws FormatException.
                    int id = int.Parse(e.GetAttribute("id"));

                    XmlNode crd = nodes[i].SelectSingleNode("LineString/coordinates");
                    if (null == crd)
                        continue;

                    Geodetic[] crdLst = loadLineString(crd);
                    crd = nodes[i].SelectSingleNode("name");

                    // A placemark without a name child gets an empty name rather than null.
                    string Name = "";
                    if (null != crd)
                    {
                        Name = crd.InnerText;
                    }

                    refLines.Add(new LineObject() { ID = id, Coordinates = crdLst, Name = Name });
                }
            }

            // Load any guidance lines the user might have drawn
            al = doc.SelectSingleNode("//Document/Folder[name='guidance lines']");
            if (al != null)
            {
                XmlNodeList nodes = al.SelectNodes("Placemark");
                
                if (null == nodes)
                {
                    // Returns the lines already collected from the 'lines' folder.
                    return refLines;
                }

                for (int i = 0; i < nodes.Count; i++)
                {
                    XmlElement e = (XmlElement)nodes[i];
                    int id = int.Parse(e.GetAttribute("id"));

                    XmlNode crd = nodes[i].SelectSingleNode("LineString/coordinates");
                    if (null == crd)
                        continue;

                    Geodetic[] crdLst = loadLineString(crd);
                    crd = nodes[i].SelectSingleNode("name");

                    string Name = "";
                    if (null != crd)
                    {
                        Name = crd.InnerText;
                    }

                    refLines.Add(new LineObject() { ID = id, Coordinates = crdLst, Name = Name });
                }
            }

            return refLines;
        }
        /// <summary>
        /// Deletes the first Placemark with this id in any folder, then every operation whose
        /// referenceId child equals the id, then every Headland whose A attribute equals it, and
        /// saves the file once at the end.
        /// </summary>
        public void RemoveAdditionalLine(int id)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(FilePath);

            // Remove line from the folder element
            String xPath = string.Format("//Document/Folder/Placemark[@id='{0}']", id);
            XmlNode tln = doc.SelectSingleNode(xPath);
            if (null != tln)
            {
                tln.ParentNode.RemoveChild(tln);
            }

            // Remove any operations that reference this line
            xPath = string.Format("//Document/Folder/Operation[referenceId='{0}']", id);
            // SelectSingleNode finds one match per pass, so the loop repeats until no referencing
            // operation is left.
            do
            {
                tln = doc.SelectSingleNode(xPath);
                if (null != tln)
                {
                    tln.ParentNode.RemoveChild(tln);
                }
            }
            while (null != tln);

            // Remove headlands that reference the line
            xPath = string.Format("//Document/Folder/Operation/Headland[@A='{0}']", id);
            do
            {
                tln = doc.SelectSingleNode(xPath);
                if (null != tln)
                {
                    tln.ParentNode.RemoveChild(tln);
                }
            }
            while (null != tln);

            doc.Save(FilePath);
        }
        /// <summary>
        /// Removes one placemark from the 'guidance lines' folder and keeps the GUIDANCE LINE
        /// operation consistent with what remains; when the id is not found, the method returns
        /// without saving.
        /// </summary>
        public void RemoveGuidanceLine(int id)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(FilePath);

            // Remove line from the folder element
            String xPath = string.Format("//Document/Folder[name='guidance lines']/Placemark[@id='{0}']", id);
            XmlNode tln = doc.SelectSingleNode(xPath);
            if (null == tln)
                return;

            tln.ParentNode.RemoveChild(tln);

            XmlNodeList nodes = doc.SelectNodes("//Document/Folder[name='guidance lines']/Placemark");

            // After removing the last guidance line, both the empty folder and the GUIDANCE LINE
            // operation are deleted.
            if (0 == nodes.Count)
            {
                // If no guidance lines exist anymore, delete the operation
                tln = doc.SelectSingleNode("//Document/Folder[name='guidance lines']");
                tln.ParentNode.RemoveChild(tln);

                tln = doc.SelectSingleNode("//Document/Folder/Operation[name='GUIDANCE LINE']");
                if (null != tln)
                {
                    tln.ParentNode.RemoveChild(tln);
                }
            }
            else
            {
                // Update the operation to point to the first line
                int newModelId = int.Parse(nodes[0].Attributes[0].InnerText);
                
                tln = doc.SelectSingleNode("//Document/Folder/Operation[name='GUIDANCE LINE']");
                if (null != tln)
                {
                    tln.SelectSingleNode("referenceId").InnerText = newModelId.ToString();
                }
            }
            
            doc.Save(FilePath); 
        }
        /// <summary>
        /// Appends a line to the 'lines' folder when saveAsRefLine is true, otherwise to 'guidance
        /// lines', creating the folder if needed, and returns the new placemark id. The first
        /// guidance line saved into a newly created folder also creates a default GUIDANCE LINE
        /// operation.
        /// </summary>
        public int SaveLine(Geodetic[] coordinates, bool saveAsRefLine, float workWidth, string creator)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(FilePath);
            
            string folder = saveAsRefLine ? "lines" : "guidance lines";
            string xPath = "//Document/Folder[name='" + folder + "']";
            XmlNode fold = doc.SelectSingleNode(xPath);

            // Create a new folder to save this line to if one doesn't exist
            bool newFolder = (fold == null);            
            if (newFolder)
            {
                XmlElement folderElem = doc.CreateElement("Folder");
                XmlElement nameElem = doc.CreateElement("name");

                // Save line in a unique folder
                nameElem.InnerText = folder;
                folderElem.AppendChild(nameElem);
                doc.SelectSingleNode("//Document").AppendChild(folderElem);
                fold = doc.SelectSingleNode(xPath);
            }

            // Determine a unique id for the placemark
            int id = 0;
            // Picks the smallest positive id not used by any Placemark in any folder; with 1, 2
            // and 4 taken, the result is 3.
            do
            {
                id = id + 1;
            }
            while (doc.SelectSingleNode(string.Format("//Document/Folder/Placemark[@id='{0}']", id)) != null);

            // Build the placemark
            geDocument doc3 = new geDocument();
            geFolder pFold = new geFolder() { Name = folder };
            doc3.Features.Add(pFold);

            gePlacemark pLoc = new gePlacemark();
            // The same timestamp is used for both the placemark and any operation created with it.
            geDateTime dt = new geDateTime() { dateTime = DateTime.Now, useUTC = false };            
            pLoc.TimePrimitive = new geTimeStamp(dt);
            pLoc.Name = saveAsRefLine ? "Reference line" : "Guidance line";
            // Two points are labelled an AB-line, and any other count is labelled a curve.
            pLoc.Description = (2 == coordinates.Length) ? "AB-line" : "Curve";
            pLoc.ID = id.ToString();

            List<geCoordinates> lst = new List<geCoordinates>();
            foreach (Geodetic crc in coordinates)
            {
                geCoordinates crds = new geCoordinates(new geAngle90(0), new geAngle180(0), 0);
                // ToRadians returns latitude, longitude and altitude; the two angles are converted
                // to degrees for KML.
                double[] lltd = crc.ToRadians();

                crds.Latitude.Value = lltd[0] * SafeConvert.RadiansToDegrees;
                crds.Longitude.Value = lltd[1] * SafeConvert.RadiansToDegrees;
                crds.Altitude = (float)lltd[2];
                lst.Add(crds);
            }
            pLoc.Geometry = new geLineString(lst);

            pFold.Features.Add(pLoc);

            // Save a default guidance pattern operation also
            if (newFolder == true && saveAsRefLine == false)
            {
                // Determine a unique id for the operation
                int opId = 0;
                // Picks the smallest positive id not used by an Operation in the operations
                // folder.
                do
                {
                    opId = opId + 1;
                }
                while (doc.SelectSingleNode(string.Format("//Document/Folder[name='operations']/Operation[@id='{0}']", opId)) != null);

                // Build the operation
                geOperation op = new geOperation();
                op.ID = opId.ToString();
                op.Name = "GUIDANCE LINE";
                op.Creator = creator;
                op.TimePrimitive = new geTimeStamp(dt);
                op.ReferenceIds = new List<int>() { id };
                op.OperationMode = geOperationModeEnum.Field;
                op.Locked = true;
                op.Offset = 0;
                op.SprayerOffsets = new float[1];
                op.WorkWidth = new geWorkWidth();
                op.WorkWidth.Machine = workWidth;
                op.WorkWidth.Sprayer = 0;
                op.WorkWidth.Pattern = new gePattern();
                op.SwathLimit = 1;
                op.Headlands = new List<geHeadland>();

                // Get the XML element for the operations folder
                XmlNode ops = doc.SelectSingleNode(string.Format("//Document/Folder[name='operations']"));
                if (null == ops)
                {
                    XmlElement opsElem = doc.CreateElement("Folder");
                    XmlElement opsName = doc.CreateElement("name");
                    opsName.InnerText = "operations";
                    opsElem.AppendChild(opsName);
                    doc.SelectSingleNode("//Document").AppendChild(opsElem);
                    ops = opsElem;
                }

                // Create a KML file containing just the operation
                geKML sop = new geKML(op);
                // The operation is serialized to temp.kml and read back only to obtain an XmlNode
                // that can be imported into this document. The placemark step later overwrites the
                // same file and deletes it.
                string opFile = System.IO.Path.GetTempPath() + "temp.kml";
                FileStream fileStream = System.IO.File.Create(opFile);
                byte[] opBuffer = sop.ToKML();
                fileStream.Write(opBuffer, 0, opBuffer.Length);
                fileStream.Close();

                // Read the KML file back
                XmlDocument opDoc = new XmlDocument();
                opDoc.Load(opFile);

                // Copy operation node into the KML file we are modifying
                XmlNode opNode = doc.ImportNode(opDoc.SelectSingleNode("/kml/Operation"), true);

                // Append the operation to the operations folder
                ops.AppendChild(opNode);
            }
            
            // Save file
            geKML rks = new geKML(doc3);
            byte[] buffer = rks.ToKML();
            string file = System.IO.Path.GetTempPath() + "temp.kml";

            FileStream swr = System.IO.File.Create(file);
            swr.Write(buffer, 0, buffer.Length);
            swr.Close();

            XmlDocument td = new XmlDocument();
            td.Load(file);

            // Only the Placemark is imported; the wrapper folder built in doc3 is used just for
            // serialization.
            XmlNode nd = doc.ImportNode(td.SelectSingleNode("//Placemark"), true);
            fold.AppendChild(nd);
            doc.Save(FilePath);

            System.IO.File.Delete(file);

            // Return the unique id of the new reference line
            return id;
        }
        #endregion Methods

        #region Methods
        /// <summary>
        /// Converts Boundary to tangent plane coordinates once per object. Boundary is null when
        /// there is no contour, so callers need HasContour to be true first, as Area checks.
        /// </summary>
        public void LoadBoundaryXyz()
        {
            if(true == flgFieldBoundaryLoaded)
                return;

            CoordinateConverter crs = new CoordinateConverter(CoordinateType.LTP);
            crs.UpdateTangentPlane(ReferencePoint);

            Geodetic[] tmpBndry = Boundary.ToArray();
            BoundaryXyz = new Cartesian[tmpBndry.Length];

            for (int i = 0; i < tmpBndry.Length; i++)
            {
                BoundaryXyz[i] = crs.Convert(tmpBndry[i]);
            }
            flgFieldBoundaryLoaded = true;
        }
        #endregion Methods

        #region Methods
        /// <summary>
        /// Replaces PointsOfInterest with one PointObject per Placemark in the 'points' folder; the
        /// list is empty when the folder is missing.
        /// </summary>
        public void LoadPointsOfInterest()
        {
            this.PointsOfInterest = new List<PointObject>();

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(FilePath);
            
            XmlNode pois = doc.SelectSingleNode("//Document/Folder[name='points']");
            if (null != pois)
            {
                XmlNodeList nodes = pois.SelectNodes("Placemark");
                if (null != nodes)
                {
                    for(int i = 0; i < nodes.Count; i++)
                    {
                        PointObject po = new PointObject("POI");
                        po.FromXmlElement((XmlElement)nodes[i]);                                                
                        this.PointsOfInterest.Add(po);
                    }
                }
            }
        }
        /// <summary>
        /// Rewrites the whole 'points' folder from PointsOfInterest, so points removed from the
        /// list disappear from the file. PointsOfInterest must already be set, for example by
        /// LoadPointsOfInterest.
        /// </summary>
        public void SavePointsOfInterest()
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(this.FilePath);

            XmlNode pois = doc.SelectSingleNode("//Document/Folder[name='points']");
            if (null == pois)
            {
                XmlElement folderElem = doc.CreateElement("Folder");
                XmlElement nameElem = doc.CreateElement("name");

                // Save line in a unique folder
                nameElem.InnerText = "points";
                folderElem.AppendChild(nameElem);
                doc.SelectSingleNode("//Document").AppendChild(folderElem);
                pois = doc.SelectSingleNode("//Document/Folder[name='points']");
            }

            // Build the placemark
            geDocument doc3 = new geDocument();
            geFolder pFold = new geFolder() { Name = "points" };
            doc3.Features.Add(pFold);

            for(int i=0; i < PointsOfInterest.Count; i++)
            {
                gePlacemark pLoc = new gePlacemark();
                pLoc.Name = PointsOfInterest[i].Name;
                pLoc.ID = PointsOfInterest[i].ID.ToString();
                pLoc.Description = PointsOfInterest[i].Comment;
                geCoordinates crds = new geCoordinates(new geAngle90(0), new geAngle180(0), 0);
                double[] lltd = PointsOfInterest[i].CoordinateLLA.ToRadians();

                crds.Latitude.Value = lltd[0] * SafeConvert.RadiansToDegrees;
                crds.Longitude.Value = lltd[1] * SafeConvert.RadiansToDegrees;
                crds.Altitude = (float)lltd[2];

                pLoc.Geometry = new gePoint(crds);

                // Add POI attributes
                pLoc.Properties.Add(new geProperty("Color", PointsOfInterest[i].ColorName));
                pLoc.Properties.Add(new geProperty("Scale", PointsOfInterest[i].Scale.ToString()));

                pFold.Features.Add(pLoc);
            }

            // Save file
            geKML rks = new geKML(doc3);
            Byte[] buffer = rks.ToKML();
            string file = System.IO.Path.GetTempPath() + "temp.kml";

            FileStream wrr = System.IO.File.Create(file);
            wrr.Write(buffer, 0, buffer.Length);
            wrr.Close();

            XmlDocument td = new XmlDocument();
            td.Load(file);            
            // Every existing child of the folder, including its name element, is replaced by the
            // children of the serialized points folder.
            pois.InnerXml = td.SelectSingleNode("//Document/Folder[name='points']").InnerXml; 
            doc.Save(this.FilePath);

            System.IO.File.Delete(file);
        }
        #endregion Methods

        #region Methods
        /// <summary>
        /// Writes the current local time into the field folder as TimeStamp id 1, replacing an
        /// existing one or appending a new one. The LastTimeUsed field in memory is not changed.
        /// </summary>
        public void UpdateLastTimeUsed()
        {
            if (string.IsNullOrEmpty(FilePath))
                return;

            geDateTime dt = new geDateTime() { dateTime = DateTime.Now, useUTC = false };
            geTimeStamp f = new geTimeStamp(dt);
            f.ID = "1";

            // Create the updated XML element we want to insert
            geKML timeStampKml = new geKML(f);
            string file = System.IO.Path.GetTempPath() + "temp.kml";
            FileStream fs = System.IO.File.Create(file);
            byte[] buffer = timeStampKml.ToKML();

            fs.Write(buffer, 0, buffer.Length);
            fs.Close();

            // Get the newely updated node
            XmlDocument td = new XmlDocument();
            td.Load(file);
            // The node is taken before the temp file is deleted; it stays usable because it lives
            // in the loaded document.
            XmlNode nd = td.SelectSingleNode("//TimeStamp");

            // Get the xml for the field file we want to update
            System.IO.File.Delete(file);

            td = new XmlDocument();
            td.XmlResolver = null;
            td.Load(FilePath);

            // Import the node we wish to insert to LastTimeUsed
            XmlNode field = td.ImportNode(nd, true);

            // Remove any existing nodes relating to this field
            XmlNode xNode = td.SelectSingleNode("//Document/Folder[name='field']/TimeStamp[@id='1']");
            if (null != xNode)
            {
                td.SelectSingleNode("//Document/Folder[name='field']").ReplaceChild(field, xNode);
            }
            else
            {
                td.SelectSingleNode("//Document/Folder[name='field']").AppendChild(field);
            }
            
            // Save KML file to disk
            td.Save(FilePath);
        }
        /// <summary>
        /// Draws random ids from 10000 to 99998, since the upper bound of Next is exclusive, until
        /// one is not used by any loaded point. PointsOfInterest must be loaded first.
        /// </summary>
        public int GenerateUniquePointOfInterestId()
        {
            Random rndGen = new Random();

            while (true)
            {   
                int id = rndGen.Next(10000, 99999);
                PointObject existingPOI = this.PointsOfInterest.Find(poi => poi.ID == id);
                if (null == existingPOI)
                {
                    return id;
                }
            }
        }
        #endregion Methods

        #region Methods
        /// <summary>
        /// Stores the 2D distance between the field's reference point and the given coordinate,
        /// which Distance and the Distance sort then use.
        /// </summary>
        public void UpdateDistance(Geodetic Coordinate)
        {
            // Update the distance value for this field
            this.distanceToVehicle = CrsDefs.Distance2D(this.ReferencePoint, Coordinate);
        }
        #endregion Methods

        #region Methods
        public bool IsValidStraightLine(int index)
        {
            if (index > ReferenceLines.Count)
                return (false);

            // Applies the default minimum lazily and keeps it, so later checks use the same value.
            if (MinimumRefLineLength <= 0)
                MinimumRefLineLength = MINIMUM_REF_LENGTH;

            // Straight means exactly two points, checked together with the length stored at the
            // same index in ReferenceLineLengths.
            return ((ReferenceLines[index].Coordinates.Length == 2) &&
                    (ReferenceLineLengths[index] >= this.MinimumRefLineLength));
        }
        public bool IsValidCurvedLine(int index)
        {
            if (index > ReferenceLines.Count)
                return (false);

            if (MinimumRefLineLength <= 0)
                MinimumRefLineLength = MINIMUM_REF_LENGTH;

            // Curved means more than two points, with the same minimum length rule as straight
            // lines.
            return ((ReferenceLines[index].Coordinates.Length > 2) &&
                    (ReferenceLineLengths[index] >= this.MinimumRefLineLength));
        }
        /// <summary>
        /// True only when a contour exists and its boundary, converted with myCrs, does not cross
        /// itself; LoadReferenceLines must have run so that myCrs is set.
        /// </summary>
        public bool IsValidContour()
        {
            if (false == HasContour)
                return false;

            List<Cartesian> tmpRefPtsXYZ = new List<Cartesian>();
            foreach (Geodetic pt in Boundary)
            {
                tmpRefPtsXYZ.Add(myCrs.Convert(pt));
            }
            
            return !(CrsDefs.IsSelfIntersecting(tmpRefPtsXYZ.ToArray()));
        }
        /// <summary>
        /// Returns length and heading for an AB line, worked out in a tangent plane at
        /// ReferencePoint; for any other line set, both values stay 0.
        /// </summary>
        public double[] GetLengthAndOrientation()
        {
            double[] d = new double[2];

            if (false == IsABLine)
                return d;

            CoordinateConverter crs = new CoordinateConverter(CoordinateType.LTP);
            crs.SetTangentPlane(ReferencePoint);

            // Transform the geodetic to cartesian using the tangent plane converter
            List<Cartesian> vd = new List<Cartesian>();            
            foreach(Geodetic p in this.ReferenceLines[0].Coordinates)
            {
                vd.Add(crs.Convert(p));
            }

            d[0] = CrsDefs.LineLength(vd.ToArray());
            // The heading is taken from the first point toward the second.
            d[1] = CrsDefs.LineHeading(vd[0], vd[1]);
            return d;
        }

        #endregion Methods

        /// <summary>
        /// Converts each point with myCrs, so LoadReferenceLines must have created it first; output
        /// order matches input order.
        /// </summary>
        private Cartesian[] convertCoordinates(Geodetic[] source)
        {
            List<Cartesian> trns = new List<Cartesian>();

            // Transform the geodetic to cartesian using the tangent plane converter
            for (int i = 0; i < source.Length; i++)
            {
                trns.Add(myCrs.Convert(source[i]));
            }

            return (trns.ToArray());
        }
    }
}
