using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using Mivatix.Common;
using Mivatix.Kml;
using Mivatix.Field;
using Mivatix.Crs;
using System.Globalization;

namespace Mivatix.Reg
{
    /// <summary>
    /// Implements all Operation specific info
    /// </summary>
    public class OperationInfo : IComparable, ICloneable, IEquatable<OperationInfo>
    {
        /// <summary>
        /// Unique operation id to different operations
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// The List of (Guidance) Line ID's used in the Operation
        /// </summary>
        public List<int> ReferenceIds;

        /// <summary>
        /// The List of Headlands used in the Operation
        /// </summary>
        public List<HeadlandObject> HeadlandList;

        /// <summary>
        /// Date the operation was created
        /// </summary>
        public DateTime Created { get; set; }

        /// <summary>
        /// Name of the creator of the file
        /// </summary>
        public string Creator { get; set; }

        /// <summary>
        /// Gets or sets the Operation Mode
        /// </summary>
        public FieldType OperationMode { get; set; }

        /// <summary>
        /// Gets or sets the sort method
        /// </summary>
        public SortMethod SortOrder { get; set; }

        /// <summary>
        /// Gets or sets if the Operation is locked
        /// </summary>
        public bool Locked { get; set; }

        /// <summary>
        /// Gets or sets if the Operation is a temporaty kind-of operation
        /// </summary>
        public bool IsTemporary { get; set; }

        /// <summary>
        /// Gets or sets if it is the Guidance Line operation
        /// </summary>
        public bool IsGuidanceLine { get; set; }

        /// <summary>
        /// Name of the Operation
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                // A null value is always stored and always raises OperationChanged, even when
                // _name is already null.
                if (value == null || !value.Equals(_name))
                {
                    _name = value;
                    if (OperationChanged != null)
                        OperationChanged();
                }
            }
        }
        private string _name;

        /// <summary>
        /// Gets or sets the offset
        /// </summary>
        public float Offset
        {
            get
            {
                return _fieldOffset;
            }
            set
            {
                if (value != _fieldOffset)
                {
                    _fieldOffset = value;
                    if (OperationChanged != null)
                        OperationChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets the sprayer offset
        /// </summary>
        public float SprayerOffset
        {
            get
            {
                // Reads element 0, so SprayerOffsets must hold at least one entry; Clear makes
                // sure it does.
                return SprayerOffsets[0];
            }
            set
            {
                if (value != SprayerOffsets[0])
                {
                    SprayerOffsets[0] = value;
                    if (OperationChanged != null)
                        OperationChanged();
                }
            }
        }

        /// <summary>
        /// List of all sprayer offsets, [0] is the main offset, subsequent offsets are to indicate double application offsets
        /// </summary>
        public float[] SprayerOffsets { get; set; }

        /// <summary>
        /// Gets or sets the machine width
        /// </summary>
        public float MachineWidth
        {
            get
            {
                return _machineWidth;
            }
            set
            {
                // Values of zero or less are ignored, so the width keeps its last positive value
                // or the zero set by Clear.
                if (value != _machineWidth && value > 0)
                {
                    _machineWidth = value;
                    if (OperationChanged != null)
                        OperationChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets the sprayer width
        /// </summary>
        public float SprayerWidth
        {
            get
            {
                return _sprayerWidth;
            }
            set
            {
                // Negative values are ignored; zero is allowed, and Load rejects it only when a
                // pattern is enabled.
                if (value != _sprayerWidth && value >= 0)
                {
                    _sprayerWidth = value;
                    if (OperationChanged != null)
                        OperationChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the Swath Limit to the operation
        /// </summary>
        public int SwathLimit
        {
            get
            {
                return _swathLimit;
            }
            set
            {
                if (value != _swathLimit)
                {
                    _swathLimit = value;
                    if (OperationChanged != null)
                        OperationChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets the pattern - The pattern object is passed by reference
        /// </summary>
        public Mivatix.Field.FieldPattern Pattern
        {
            get
            {
                return _pattern;
            }
            set
            {
                // Null is ignored and only a different instance raises the event; changes made
                // inside the same object raise nothing.
                if (value != null && value != _pattern)
                {
                    _pattern = value;
                    if (OperationChanged != null)
                        OperationChanged();
                }
            }
        }
        #region privates
        private float _machineWidth;
        private float _sprayerWidth;
        private float _fieldOffset;
        private Mivatix.Field.FieldPattern _pattern;
        private int _swathLimit;
        #endregion

        /// <summary>
        /// Gets if the operation is valid enough to calculate the field
        /// </summary>
        public bool InValid
        {
            get
            {
                if (OperationMode == FieldType.None)
                    return true;
                // MachineWidth can only be zero before any valid width has been set, because the
                // setter rejects zero.
                if (MachineWidth == 0)
                    return true;
                return false;
            }
        }

        /// <summary>
        /// Creates an empty Operation
        /// </summary>
        public OperationInfo()
        {
            Clear();
        }

        /// <summary>
        /// Adds a sprayer offset; resizes the offsets array accordingly
        /// </summary>
        /// <param name="offset">Offset to add</param>
        /// <param name="patternOffset">Pattern offset</param>
        public void AddSprayerOffset(float offset, float patternOffset)
        {
            // Skip offsets that lie outside the working width
            if (offset < (SprayerOffsets[0] + MachineWidth / 2.0f))
                return;
            // skip offsets that are to close to other offsets
            List<float> offsets = new List<float>();
            // Element 0 is always kept first and is never compared against the new offset.
            offsets.Add(SprayerOffsets[0]);
            for (int i = 1; i < SprayerOffsets.Length; i++)
            {
                float tmp = offset - SprayerOffsets[i];
                // A new offset closer than half the machine width to an existing extra offset is
                // dropped.
                if (Math.Abs(tmp) < (MachineWidth / 2.0f))
                    return;
                offsets.Add(SprayerOffsets[i]);
            }
            // Correct pattern and add the new offset
            offsets.Add(offset);
            // After sorting, the new offset may sit between two others; only then is the offset
            // that follows it shifted.
            offsets.Sort();
            for (int i = 1; i < (offsets.Count - 1); i++)
            {
                if (offsets[i] == offset)
                {
                    // The sprayer spacing may not be a whole multiple, so correct
                    float tmp = (offsets[i] - offsets[i - 1]) / SprayerWidth;
                    float diff1 = (tmp - (int)tmp) * SprayerWidth;
                    // If SprayerWidth is zero these divisions give Infinity or NaN.
                    tmp = (offsets[i + 1] - offsets[i - 1]) / SprayerWidth;
                    float diff2 = (tmp - (int)tmp) * SprayerWidth;

                    if (diff1 < diff2)
                        offsets[i+1] += patternOffset;
                }
            }
            SprayerOffsets = offsets.ToArray();
            if (OperationChanged != null)
                OperationChanged();
        }

        /// <summary>
        /// Clears the sprayaer offsets; resets the offsets array to the main sprayer offset
        /// </summary>
        public void ClearSprayerOffsets()
        {
            // Only the main offset survives. No OperationChanged event is raised here.
            SprayerOffsets = new float[] { SprayerOffsets[0] };
        }

        /// <summary>
        /// Removes a sprayer offset; resizes the offsets array accordingly
        /// </summary>
        /// <param name="offset">Offset to remove</param>
        /// <param name="patternOffset">Pattern offset</param>
        public void RemoveSprayerOffset(float offset, float patternOffset)
        {
            if (SprayerOffsets.Length < 2)
                return;

            // Only the distance from zero matters, so negative input matches the positive offset.
            offset = Math.Abs(offset);
            // Find the best matching offset in the list
            int index = 0;
            float tmpDist = Math.Abs(offset - SprayerOffsets[0]);
            for (int i = 1; i < SprayerOffsets.Length; i++)
            {
                float dist = Math.Abs(offset - SprayerOffsets[i]);
                // Ties go to the later index, because an equal distance does not continue.
                if (dist > tmpDist)
                    continue;
                tmpDist = dist;
                index = i;
            }
            // Do not remove the main offset
            if (index == 0)
                return;

            // Correct sprayer offsets if the pattern has changed
            if (index < (SprayerOffsets.Length - 1))
            {
                float tmp = (SprayerOffsets[index] - SprayerOffsets[index - 1]) / SprayerWidth;
                float diff1 = (tmp - (int)tmp) * SprayerWidth;
                tmp = (SprayerOffsets[index + 1] - SprayerOffsets[index - 1]) / SprayerWidth;
                float diff2 = (tmp - (int)tmp) * SprayerWidth;

                if (diff1 < diff2)
                    SprayerOffsets[index + 1] -= patternOffset;
            }

            List<float> offsets = new List<float>();
            foreach (float o in SprayerOffsets)
                offsets.Add(o);

            offsets.RemoveAt(index);
            SprayerOffsets = offsets.ToArray();
            if (OperationChanged != null)
                OperationChanged();
        }

        public delegate void OperationEventHandler();

        /// <summary>
        /// Notifies the owner that the Operation has been changed, if any events are attached.
        /// </summary>
        public event OperationEventHandler OperationChanged;

        /// <summary>
        /// Notifies the owner that the Operation info has been confirmed, if any events are attached.
        /// </summary>
        public event OperationEventHandler OperationConfirmed;

        /// <summary>
        /// Clears all Operation information
        /// </summary>
        public void Clear()
        {
            _machineWidth = 0;
            _sprayerWidth = 0;
            _fieldOffset = 0;
            // One zero entry, so SprayerOffset and the Add and Remove methods can always index
            // element 0.
            SprayerOffsets = new float[1];
            _swathLimit = 0;
            Locked = false;
            IsTemporary = false;
            IsGuidanceLine = false;
            OperationMode = FieldType.None;
            // A fresh pattern is always a new instance, so the setter stores it and may raise
            // OperationChanged during construction.
            Pattern = new FieldPattern();
            ReferenceIds = new List<int>();
            HeadlandList = new List<HeadlandObject>();
        }

        /// <summary>
        /// Notifies the owner that the Operation has been confirmed, if any events are attached.
        /// </summary>
        public void Confirm()
        {
            if (OperationConfirmed != null)
                OperationConfirmed();
        }

        /// <summary>
        /// Loads Operation information from a XmlNode.
        /// </summary>
        /// <param name="kmlElement">XmlNode containing an Operation (^Headland, ReferenceLine)</param>
        public void Load(XmlNode kmlElement)
        {
            // Get the number of TAG's within the KML node
            int numTags = kmlElement.ChildNodes.Count;

            if (kmlElement.Attributes.Count > 0)
            {
                // The ID is read from the first attribute, whatever its name.
                ID = int.Parse(kmlElement.Attributes[0].InnerText);
            }
            else
            {
                throw new Exception("Operation ID missing");
            }

            // Walk through the whole KML
            for (int i = 0; i < numTags; i++)
            {
                // Retrieve the tag
                switch (kmlElement.ChildNodes.Item(i).Name)
                {
                    case "name":
                        Name = kmlElement.ChildNodes.Item(i).InnerText;
                        break;
                    case "creator":
                        Creator = kmlElement.ChildNodes.Item(i).InnerText;
                        break;
                    case "TimeStamp":
                        Created = parseTimeStamp(kmlElement.ChildNodes.Item(i));
                        break;
                    case "operationMode":
                        OperationMode = parseOperationMode(kmlElement.ChildNodes.Item(i));
                        break;
                    case "referenceId":
                        int rid = int.Parse(kmlElement.ChildNodes.Item(i).InnerText);
                        // The file stores IDs from one; in memory they count from zero, so a
                        // stored 0 is rejected.
                        rid--;
                        if (rid == -1)
                            throw new Exception("Reference ID invalid");
                        ReferenceIds.Add(rid);
                        break;
                    case "locked":
                        string lockstate = kmlElement.ChildNodes.Item(i).InnerText;
                        Locked = bool.Parse(lockstate);
                        break;
                    case "offset":
                        string tmp = kmlElement.ChildNodes.Item(i).InnerText;
                        Offset = float.Parse(tmp, CultureInfo.InvariantCulture);
                        break;
                    case "sprayerOffset":
                        tmp = kmlElement.ChildNodes.Item(i).InnerText;
                        // Replaces the whole array; the parsed list always holds at least the main
                        // offset.
                        List<float> offsets = parseSprayerOffsets(tmp);
                        SprayerOffsets = offsets.ToArray();
                        break;
                    case "WorkWidth":
                        parseWorkWidth(kmlElement.ChildNodes.Item(i));
                        break;
                    case "Headland":
                        HeadlandList.Add(parseHeadland(kmlElement.ChildNodes.Item(i)));
                        break;
                    case "SwathLimit":
                        // The backing field is set directly, so loading raises no OperationChanged
                        // for this value.
                        _swathLimit = int.Parse(kmlElement.ChildNodes.Item(i).InnerText);
                        break;
                    default:
                        // Ignore other fields
                        break;
                }
            }

            // The guidance-line flag comes from the name alone and is not stored separately.
            IsGuidanceLine = (Name == "GUIDANCE LINE");

            if (OperationMode == FieldType.None)
                throw new Exception("OperationMode invalid");

            // Pattern spacing divides by SprayerWidth, so a pattern with zero width is refused.
            if (Pattern.Enabled)
            {
                if (SprayerWidth == 0)
                    throw new Exception("Pattern enabled but sprayer width is zero");
            }

            return;
        }

        /// <summary>
        /// Parses the KML document and sets all values if the document is valid (with existing reference, (^)Headland and line details)
        /// </summary>
        /// <param name="path">Absolute path to the file</param>
        /// <param name="id">ID of the operation to load from file</param>
        public void Load(string path, int id)
        {
            // Open the KML
            XmlDocument doc = new XmlDocument();
            // Without a resolver, external entities and DTDs referenced by the file are not
            // fetched.
            doc.XmlResolver = null;
            doc.Load(path);

            XmlNode node;
            // The id goes into the XPath as an integer, so it cannot change the query.
            node = doc.SelectSingleNode(string.Format("//Operation[@id=\"{0}\"]", id));

            if (node != null)
            {
                Load(node);
            }
            else
            {
                throw new Exception("Operation ID does not exist");
            }

            return;
        }

        private static DateTime parseTimeStamp(XmlNode node)
        {
            // Traverse the childnodes of the TimeStamp
            for (int i = 0; i < node.ChildNodes.Count; i++)
            {
                // When a Wwhen TAG is found, try to parse it
                if (node.ChildNodes.Item(i).Name.Equals("when"))
                {
                    // The text of the whole TimeStamp node is parsed, not just the when child; a
                    // "Z00:00" suffix is turned into "Z" first.
                    string date = node.InnerText;
                    return DateTime.Parse(date.Replace("Z00:00", "Z"));
                }
            }

            // Exception time
            throw new Exception("Error parsing TimeStamp (KML)");
        }

        private static FieldType parseOperationMode(XmlNode node)
        {
            // Any unknown number maps to None, and Load then rejects it.
            switch ((geOperationModeEnum)int.Parse(node.InnerText))
            {
                case geOperationModeEnum.Field:
                    return FieldType.Straight;
                case geOperationModeEnum.BackAndForth:
                    return FieldType.Curve;
                case geOperationModeEnum.Spiral:
                    return FieldType.Contour;
                default:
                    return FieldType.None;
            }
        }

        private static HeadlandObject parseHeadland(XmlNode node)
        {
            HeadlandObject result = new HeadlandObject();
            for (int i = 0; i < node.Attributes.Count; i++)
            {
                switch (node.Attributes[i].Name)
                {
                    case "A":
                        int tmp = int.Parse(node.Attributes[i].InnerText);
                        // Headland reference IDs are also stored from one in the file; 0 is
                        // rejected.
                        tmp--;
                        if (tmp == -1)
                            throw new Exception("Headland ID invalid");
                        result.ReferenceId = tmp;
                        break;
                    case "B":
                        result.Offset = float.Parse(node.Attributes[i].InnerText, CultureInfo.InvariantCulture);
                        break;
                }
            }
            return result;
        }

        private void parseWorkWidth(XmlNode node)
        {
            int index = 0;
            while (index < node.ChildNodes.Count)
            {
                XmlNode child = node.ChildNodes.Item(index);
                switch (child.Name)
                {
                    case "machine":
                        // Only the first attribute of the machine and sprayer elements is read;
                        // the setters then apply their range checks.
                        MachineWidth = float.Parse(child.Attributes[0].InnerText, CultureInfo.InvariantCulture);
                        break;
                    case "sprayer":
                        SprayerWidth = float.Parse(child.Attributes[0].InnerText, CultureInfo.InvariantCulture);
                        break;
                    case "Pattern":
                        // The presence of a Pattern element alone turns the pattern on, even with
                        // no attributes.
                        Pattern.Enabled = true;
                        int i = 0;
                        while (i < child.Attributes.Count)
                        {
                            switch (child.Attributes[i].Name)
                            {
                                case "A":
                                    Pattern.PathLeft = float.Parse(child.Attributes[i].InnerText, CultureInfo.InvariantCulture);
                                    break;
                                case "B":
                                    Pattern.PathRight = float.Parse(child.Attributes[i].InnerText, CultureInfo.InvariantCulture);
                                    break;
                                case "C":
                                    Pattern.N = int.Parse(child.Attributes[i].InnerText);
                                    break;
                                case "D":
                                    Pattern.M = int.Parse(child.Attributes[i].InnerText);
                                    break;
                            }
                            i++;
                        }
                        break;
                }
                index++;
            }
        }

        private static List<float> parseSprayerOffsets(string nodeInnerText)
        {
            string[] offsets = nodeInnerText.Split(' ');
            int offsetsCount = offsets.Length;
            // Splitting on spaces leaves empty parts when the text is empty or ends in a space;
            // empty parts are skipped, and text with no offsets gives the single zero main offset.
            if (string.IsNullOrEmpty(nodeInnerText.Trim()))
            {
                return new List<float>(new float[1]);
            }
            else
            {
                List<float> newOffsets = new List<float>();
                for (int j = 0; j < offsetsCount; j++)
                {
                    if (offsets[j].Length > 0)
                        newOffsets.Add(float.Parse(offsets[j], CultureInfo.InvariantCulture));
                }
                return newOffsets;
            }
        }

        /// <summary>
        /// Returns an XmlNode with the operation information
        /// </summary>
        public XmlNode SaveAsKml()
        {
            geOperation tmpOp = new geOperation();
            // Create timestamp
            geDateTime timeStamp = new geDateTime();
            timeStamp.dateTime = Created;
            timeStamp.useUTC = false;
            tmpOp.TimePrimitive = new geTimeStamp(timeStamp);

            tmpOp.ID = ID.ToString();
            tmpOp.Name = Name;
            tmpOp.Creator = Creator;
            tmpOp.Locked = Locked;
            tmpOp.Offset = Offset;
            tmpOp.SprayerOffsets = new float[SprayerOffsets.Length];
            SprayerOffsets.CopyTo(tmpOp.SprayerOffsets, 0);
            tmpOp.SwathLimit = SwathLimit;
            foreach (int refid in ReferenceIds)
            {
                // IDs are written back from one, matching the decrement in Load.
                tmpOp.ReferenceIds.Add(refid + 1);
            }

            // An OperationMode of None leaves the KML mode at its default.
            switch (OperationMode)
            {
                case FieldType.Straight:
                    tmpOp.OperationMode = geOperationModeEnum.Field;
                    break;
                case FieldType.Curve:
                    tmpOp.OperationMode = geOperationModeEnum.BackAndForth;
                    break;
                case FieldType.Contour:
                    tmpOp.OperationMode = geOperationModeEnum.Spiral;
                    break;
            }
            geWorkWidth tmpWorkWidth = new geWorkWidth();
            gePattern tmpPattern = new gePattern();
            tmpPattern.Enabled = Pattern.Enabled;
            tmpPattern.LanesToFirst = Pattern.N;
            tmpPattern.LanesInBetween = Pattern.M;
            tmpPattern.PathLeft = Pattern.PathLeft;
            tmpPattern.PathRight = Pattern.PathRight;
            tmpWorkWidth.Machine = MachineWidth;
            tmpWorkWidth.Sprayer = SprayerWidth;
            tmpWorkWidth.Pattern = tmpPattern;
            tmpOp.WorkWidth = tmpWorkWidth;

            foreach (HeadlandObject headland in HeadlandList)
            {
                geHeadland tmpHead = new geHeadland();
                tmpHead.ReferenceId = headland.ReferenceId + 1;
                tmpHead.Distance = headland.Offset;
                tmpOp.Headlands.Add(tmpHead);
            }

            // Since the KML thingy does not provide a simple API to retrieve an embedded XmlNode, we have to do it ourselfs ;)
            geKML kml = new geKML(tmpOp);
            // A fixed temp file name is used, so two saves running at once would write over each
            // other.
            string filePath = Path.GetTempPath() + "temp.kml";
            FileStream fileStream = File.Create(filePath);
            byte[] result = kml.ToKML();
            fileStream.Write(result, 0, result.Length);
            fileStream.Close();
            XmlDocument doc = new XmlDocument();
            doc.Load(filePath);
            // The node belongs to a new document; callers must import it before adding it to
            // another one.
            XmlNode node = doc.SelectSingleNode("/kml/Operation");
            File.Delete(filePath);
            return node;
        }

        /// <summary>
        /// Compares the Operation with another object according to the sort order
        /// </summary>
        /// <param name="obj">OperationInfo object to compare against</param>
        /// <returns>returns the relative order as an int</returns>
        public int CompareTo(object obj)
        {
            if (obj is OperationInfo)
            {
                OperationInfo oi = (OperationInfo)obj;
                switch (SortOrder)
                {
                    case SortMethod.Name:
                        return string.Compare(Name, oi.Name);
                    case SortMethod.CreationDate:
                        // The operands are reversed, so chronological order puts the newest first.
                        return oi.Created.CompareTo(Created);
                    default:
                        // Unknown sort methods treat all operations as equal.
                        return 0;
                }
            }
            else
                throw new ArgumentException("Object is not a OperationInfo");
        }

        /// <summary>
        /// Restores the current info with the provided info
        /// </summary>
        /// <param name="copy">OperationInfo object to copy from restore backup</param>
        public void Restore(OperationInfo copy)
        {
            ID = copy.ID;
            Created = copy.Created;
            Creator = copy.Creator;
            Name = copy.Name;
            IsGuidanceLine = copy.IsGuidanceLine;
            Locked = copy.Locked;
            Offset = copy.Offset;
            // Only the main offset is copied here; the full array is replaced below.
            SprayerOffset = copy.SprayerOffset;
            OperationMode = copy.OperationMode;
            // A zero MachineWidth in copy is ignored by the setter, and the previous width stays.
            MachineWidth = copy.MachineWidth;
            SprayerWidth = copy.SprayerWidth;
            SwathLimit = copy.SwathLimit;
            Pattern = (FieldPattern)copy.Pattern.Clone();
            ReferenceIds = new List<int>();
            foreach (int id in copy.ReferenceIds)
            {
                ReferenceIds.Add(id);
            }
            HeadlandList = new List<HeadlandObject>();
            foreach (HeadlandObject headland in copy.HeadlandList)
            {
                // Headland objects are shared with copy, not duplicated.
                HeadlandList.Add(headland);
            }
            SprayerOffsets = new float[copy.SprayerOffsets.Length];
            for (int i = 0; i < SprayerOffsets.Length; i++)
            {
                SprayerOffsets[i] = copy.SprayerOffsets[i];
            }
        }

        /// <summary>
        /// Clones an OperationInfo object
        /// </summary>
        /// <returns>returns an OperationInfo object which is identical to this</returns>
        public object Clone()
        {
            OperationInfo oi = new OperationInfo();
            oi.ID = ID;
            oi.Created = Created;
            oi.Creator = Creator;
            oi.Name = Name;
            oi.IsGuidanceLine = IsGuidanceLine;
            oi.Locked = Locked;
            oi.Offset = Offset;
            oi.SprayerOffset = SprayerOffset;
            oi.OperationMode = OperationMode;
            oi.MachineWidth = MachineWidth;
            oi.SprayerWidth = SprayerWidth;
            oi.SwathLimit = SwathLimit;
            oi.Pattern = (FieldPattern)Pattern.Clone();
            foreach (int id in ReferenceIds)
            {
                oi.ReferenceIds.Add(id);
            }
            foreach (HeadlandObject headland in HeadlandList)
            {
                // Headlands are shared references, as in Restore.
                oi.HeadlandList.Add(headland);
            }
            oi.SprayerOffsets = new float[SprayerOffsets.Length];
            for (int i = 0; i < oi.SprayerOffsets.Length; i++)
            {
                oi.SprayerOffsets[i] = SprayerOffsets[i];
            }

            return oi;
        }

        /// <summary>
        /// Compares the Operation with another object and returns true if they are equal
        /// </summary>
        /// <remarks>
        /// Does an early return, so after the first != the function returns false. Should speed things up a bit
        /// </remarks>
        /// <param name="other">OperationInfo object to compare against</param>
        /// <returns>returns the result as a bool</returns>
        public bool Equals(OperationInfo other)
        {
            if (!this.EqualsSkipOffset(other)) return false;
            if (!this.Offset.Equals(other.Offset)) return false;
            return true;
        }

        /// <summary>
        /// Compares the Operation without the offset with another object and returns true if they are equal
        /// </summary>
        /// <remarks>
        /// Does an early return, so after the first != the function returns false. Should speed things up a bit
        /// </remarks>
        /// <param name="other">OperationInfo object to compare against</param>
        /// <returns>returns the result as a bool</returns>
        public bool EqualsSkipOffset(OperationInfo other)
        {
            // Name and Creator are compared only when both sides are set; an empty value matches
            // anything.
            if (!String.IsNullOrEmpty(this.Name) && !String.IsNullOrEmpty(other.Name))
                if (!this.Name.Equals(other.Name)) return false;
            if (!String.IsNullOrEmpty(this.Creator) && !String.IsNullOrEmpty(other.Creator))
                if (!this.Creator.Equals(other.Creator)) return false;
            if (!this.Locked.Equals(other.Locked)) return false;
            if (!this.MachineWidth.Equals(other.MachineWidth)) return false;
            if (!this.SprayerWidth.Equals(other.SprayerWidth)) return false;
            if (!this.SprayerOffset.Equals(other.SprayerOffset)) return false;
            // Compared with FieldPattern.Equals; ID, OperationMode, ReferenceIds and Created are
            // not compared at all.
            if (!this.Pattern.Equals(other.Pattern)) return false;
            if (!this.SwathLimit.Equals(other.SwathLimit)) return false;
            if (!(this.HeadlandList.Count == other.HeadlandList.Count)) return false;
            for (int i = 0; i < this.HeadlandList.Count; i++)
            {
                HeadlandObject headland = this.HeadlandList[i];
                // Headland reference IDs are not compared, only their offsets and their order.
                if (!headland.Offset.Equals(other.HeadlandList[i].Offset)) return false;
            }
            if (!(this.SprayerOffsets.Length == other.SprayerOffsets.Length)) return false;
            for (int i = 0; i < this.SprayerOffsets.Length; i++)
            {
                if (!(SprayerOffsets[i] == other.SprayerOffsets[i])) return false;
            }
            return true;
        }
    }
}
