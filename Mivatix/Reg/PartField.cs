using System;
using System.Xml;
using System.Collections.Generic;
using Mivatix.Crs;
using Mivatix.Common;

namespace Mivatix.Reg
{
    /// <summary>
    /// Class for handling the Partfield
    /// </summary>
    public class PartField
    {
		const int MIN_INTERVAL = 2; // minimum interval between samples

		#region PartField properties

		/// <summary>
        /// unique ID of the partfield
		/// </summary>
		public int ID { get; private set; }

        /// <summary>
        /// Optional comment
        /// </summary>
        public string Comment { get; set; }
        
        public List<PartFieldProperty> PropertyValues;

		#endregion
		
		public List<PartFieldSample> TravelledPath;

        private PartFieldSample prevSample;
        private DateTime startTime;
        private bool isStarted;
        private float pathLength;

        public TaskMode Mode { get; set; }


        public Cartesian[] DPReducedPath;
        
        public PartField ()
		{
		}

        /// <summary>
        /// Only the property names are copied; values are left empty to be filled for this part
        /// field.
        /// </summary>
        public PartField(int id, IEnumerable<PartFieldProperty> properties) 
        {
            ID = id;
            PropertyValues = new List<PartFieldProperty>();
            foreach (PartFieldProperty p in properties) {
                PartFieldProperty prop = new PartFieldProperty();
                prop.Name = p.Name;
                PropertyValues.Add(prop);
            }
        }

        public void Start(PartFieldSample sample)
        {
            // Each Start drops the earlier path; Update, Add and ToXmlElement need TravelledPath
            // set by Start first.
            TravelledPath = new List<PartFieldSample>();
            startTime = DateTime.Now;

            if (Mode == TaskMode.TraceSave)
                Add(sample);

            pathLength = 0;
            isStarted = true;
        }

        public void Stop(PartFieldSample sample)
        {
            // Stop adds the last sample only after Start in TraceSave mode, so a second Stop adds
            // nothing.
            if(isStarted && Mode == TaskMode.TraceSave)
            {
                Add(sample);
                // Clearing pathLength makes TotalLength recount from the stored samples on its
                // next read.
                pathLength = 0;
            }

            isStarted = false;
		}
        
        public void CleanUpData(bool removeNoPVTs, bool removeOutliers, float outlierDistance) {
        }

        /// <summary>
        /// Starts at construction time, so the first full refresh in UpdateVehicleToSampleDistance
        /// comes only after 5 s have passed.
        /// </summary>
        DateTime timeOfLastFullUpdate = DateTime.Now; // init. value will cause first update to be a full update

		public void Update(PartFieldSample sample, bool forceUpdate)
		{
			if (sample.GpsMode == SolutionType.NoSolution)
				return;
			
			// no sense recording samples too frequently!!?
            if (!forceUpdate && sample.TimeStamp.Subtract(prevSample.TimeStamp).TotalSeconds < MIN_INTERVAL)
                return;

            // if sample belongs to a new section/row, it has to be saved
            if (sample.OperationMode != prevSample.OperationMode ||
                sample.SteeringMode != prevSample.SteeringMode  ||
                  sample.RowNumber != prevSample.RowNumber)
            {
                forceUpdate = true;
            }
			
			// in meters
			double displacement = 0;

            // A default Status marks prevSample as never set, so the first sample adds no length;
            // a real previous sample must not carry the default status or its step is lost.
            if (prevSample.Status != default(TaskStatus))
            {
                displacement = CrsDefs.Distance2D(sample.XYZ, prevSample.XYZ);
            }

            // if samples had not been taken frequently enough - leave a sample
            // anyway so a complete GPS path could be logged
            float minDistance = HighSampleDensity ? 0.5f : 5.0f;

            // Only kept samples move prevSample, so displacement is measured from the last kept
            // sample, not the last one seen.
            if (forceUpdate || displacement >= minDistance)
            {
                // if the time gap in measurement data is larger than
                // MIN_INTERVAL then the reported filed length will be
                // somewhat off because we don't know how the vehivle moved in between!!
                // Only accumulate the length outside of outages

                if (prevSample.Status != TaskStatus.Outage)
                {
                    pathLength += (float)displacement;  // add to partfield's total length
                }

                Add(sample);
            }
        }

        private void Add(PartFieldSample sample)
		{
			// add sample to points list
			prevSample = sample;
			TravelledPath.Add(sample);
		}
		
		public void Load(XmlElement node)
		{
			// ID
			ID = Int32.Parse(node.Attributes[0].InnerText);
            
			// property
            PropertyValues = new List<PartFieldProperty>();

            XmlNodeList nl = node.ChildNodes;
			for (int i = 0; i < nl.Count; i++) 
			{
                string name = nl[i].Name.ToLower();
			    string value = nl[i].InnerText; // not used in some cases
				
				switch (name)
				{
					case "property":
                        // The child's position among all child nodes, not among properties,
                        // numbers the fallback name.
                        loadProperty(nl[i], i);
						break;
					case "comment":
						Comment = value;
						break;
					// Start and Stop are written for display only; the path itself is not rebuilt
					// from them.
					case "start":
						break;
                    case "stop":
						break;
				}
			}
		}
        
		private void loadProperty(XmlNode node, int index)
		{
			string name = node.Attributes[0].Value;
			string value = node.InnerText;
			
			// A property with an empty name attribute is named from its position, e.g. index 2
			// gives "PROPERTY 3".
			if (string.IsNullOrEmpty(name)) 
			{
				name = String.Format("PROPERTY {0}", index+1);								
			}
			
			PropertyValues.Add(new PartFieldProperty() { Name = name, Value = value });
		}
		
		public XmlElement ToXmlElement(XmlDocument doc)
		{	
			XmlElement el = doc.CreateElement("PartField");
			
			// "ID"
			el.SetAttribute("ID", ID.ToString());
            el.SetAttribute( "Count", TravelledPath.Count.ToString() );
			
			// save property names and values
			for (int i=0; i<PropertyValues.Count; i++) 
			{
				el.AppendChild(PropertyValues[i].ValueToXml(doc));
			}

			// comment
			if (!String.IsNullOrEmpty(Comment)) 
			{
				XmlElement xComment = doc.CreateElement("Comment");
				xComment.InnerText = Comment;
				el.AppendChild(xComment);
			}

            // Start and Stop are written only when the path holds at least two samples.
            if (TravelledPath.Count > 1)
            {
                XmlElement xStart = doc.CreateElement("Start");
                xStart.InnerText = TravelledPath[0].ToShortString();
                el.AppendChild(xStart);

                XmlElement xStop = doc.CreateElement("Stop");
                xStop.InnerText = TravelledPath[TravelledPath.Count - 1].ToShortString();
                el.AppendChild(xStop);
            }

			return el;
		}

        public double UpdateVehicleToPathDistance(PartFieldSample vehicle)
        {
            // Without a reduced path the distance 2000000 is returned and DistanceToVehicle keeps
            // its old value.
            if (DPReducedPath == null)
                return 2000000; // out of field
            
            DistanceToVehicle = CrsDefs.DistanceToPolyline2(vehicle.XYZ, DPReducedPath);

            return DistanceToVehicle;
        }


        /// <summary>
        /// This function updates each Sample distances to the Vehicle
        /// </summary>
        /// <param name="vehicle">Vihicle Position Sample</param>
        /// <returns>Index of the First Closests Sample</returns>
        public int UpdateVehicleToSampleDistance(PartFieldSample vehicle)
        {
            // execution may take a while, so let's find the first changed distance to vehicle sample
            int firstDistIndex = 0;
            float min = 2000000;

            bool forceUpdate = false;
            // At most every 5 s all samples are refreshed; in between only samples last seen under
            // 10 m away are, so far samples keep older distances.
            TimeSpan SinceLastFullUpdate = DateTime.Now.Subtract(timeOfLastFullUpdate);
            if (SinceLastFullUpdate.TotalSeconds > 5)
            {
                timeOfLastFullUpdate = DateTime.Now;
                forceUpdate = true;
            }

            for (int i = 0; i < TravelledPath.Count; i++)
            {
                if (TravelledPath[i].DistanceToVehicle < 10 || forceUpdate)
                {
                    // forcing update of distances under 10 m (might contain not yet updated values?)
                    PartFieldSample sample = TravelledPath[i];
                    sample.DistanceToVehicle = (float)CrsDefs.Distance2D(vehicle.XYZ, TravelledPath[i].XYZ);
                    // PartFieldSample is a struct, so the changed copy has to be written back into
                    // the list.
                    TravelledPath[i] = sample;
                }

                // The strict comparison keeps the first index among equal minimum distances.
                if (TravelledPath[i].DistanceToVehicle < min)
                {
                    min = TravelledPath[i].DistanceToVehicle;
                    firstDistIndex = i;
                }
            }

            return firstDistIndex;
        }
        


        /// <summary>
        /// Conditional path length calculation, first attempt
        /// </summary>
        /// <param name="FieldRotation">GPS Azimuth-Angle of the tasks bounding box</param>
        /// <param name="UseFieldRotation">Add angle condtion when checking for a length increment</param>
        /// <param name="RotationThreshold">Threshold value: path length increment is evaluated only when Sample Bearing is within this tolerance limit from the Task Area rotation</param>
        /// <param name="UseSteeringMode">Add Sterring mode condtion when checking for a length increment</param>
        /// <param name="UseOperatioMode">Add Operation mode condtion when checking for a length increment</param>
        /// <param name="SkipAbnormalDistance">Skip abnormal distance between two points</param>
        /// <param name="AbnormalDistance">Threshold value for abnormal distance between two points</param>
        /// <returns>Always 0</returns>
        /// <remarks>Obsolete</remarks>
        public float ConditionalLength(float FieldRotation, bool UseFieldRotation, float RotationThreshold, bool UseSteeringMode, bool UseOperatioMode, bool SkipAbnormalDistance, float AbnormalDistance)
        {
            return 0;
        }
        
        /// <summary>
        /// Returns length of the Partfield
        /// </summary>
        /// <remarks>
        /// This method calculates the total distance between all Track 
		/// points, skipping samples taken during an outage.
        /// </remarks>
        public float TotalLength
        {
            get
            {
                // A stored length is returned as is; zero, after Stop or with no movement, makes
                // it be recounted from the samples.
                if (pathLength > 0) 
                    return pathLength;

                if (TravelledPath != null && TravelledPath.Count > 1)
                {
                    double dist = 0;

                    for (int i = 0; i < TravelledPath.Count - 1; i++)
                    {
                        Cartesian pos1 = TravelledPath[i].XYZ;
                        Cartesian pos2 = TravelledPath[i + 1].XYZ;

                        // The step from sample i to i+1 is skipped when sample i is in an outage,
                        // the same rule Update uses.
                        if (TravelledPath[i].Status != TaskStatus.Outage)
                        {
                            dist += CrsDefs.Distance2D(pos1, pos2);
                        }
                    }

                    pathLength = (float)dist;
                    return pathLength;
                }
                
                return 0;
            }
        }

        public string RowNumbers
        {
            get
            {
                if (TravelledPath == null)
                    return "-";

                PartFieldSample sample;
                List<string> rows = new List<string>();
                string rowNumbersString;


                for (int i = 0; i < TravelledPath.Count; i++)
                {
                    sample = TravelledPath[i];

                    // Rows are listed only for samples taken under automatic steering.
                    if (sample.SteeringMode == 1) // == automatic
                    {
                        string row;

                        // Row numbers are shown from one: 0 gives "1", -2 gives "3L", 2 gives
                        // "3R".
                        if (sample.RowNumber == 0)
                            row = "1";
                        else if (sample.RowNumber < 0)
                            row = String.Format("{0}L", (-sample.RowNumber) + 1);
                        else
                            row = String.Format("{0}R", sample.RowNumber + 1);

                        if (!rows.Contains(row))
                            rows.Add(row);

                    }
                }
                
                if (rows.Count > 0)
                {
                    // The sort is by text, so "10R" comes before "2R".
                    rows.Sort();
                    rowNumbersString = "";

                    foreach (string r in rows)
                    {
                        rowNumbersString += r + ", ";
                    }

                    // Removes the trailing ", " left by the loop.
                    rowNumbersString = rowNumbersString.Remove(rowNumbersString.LastIndexOf(","), 2);

                    // Over 20 characters the list is cut at the last comma before position 20 and
                    // ",..." is added, e.g. "1, 2L, 2R, 3L, 3R, 4L" becomes "1, 2L, 2R, 3L,
                    // 3R,...".
                    if (rowNumbersString.Length > 20)
                    {
                        int lastIndex = 0, newIndex = 0;
                        while (newIndex != -1 && newIndex < 20)
                        {
                            lastIndex = newIndex;
                            newIndex = rowNumbersString.IndexOf(",", lastIndex + 1);
                        }
                        rowNumbersString = rowNumbersString.Substring(0, lastIndex) + ",...";
                    }
                    return rowNumbersString;
                }
                

                return "-";
            }
        }


		/// <summary>
		/// Returns elapsed time of the measurement field
		/// </summary>
		public TimeSpan TotalTime
		{
			get
			{
                if (TravelledPath == null)
					return new TimeSpan(0);
				
                if (TravelledPath.Count < 2)
					return new TimeSpan(0);
				
                DateTime t0 = TravelledPath[0].TimeStamp;
                DateTime t1 = TravelledPath[TravelledPath.Count-1].TimeStamp;
				
				TimeSpan tspan = t1.Subtract(t0);
				
				// do not accept more than 24 hours or negative time
				if (tspan.TotalHours > 24)
				{
					return new TimeSpan(23, 59, 59);
				} 
				else if (tspan.TotalHours < 0)
				{
					return new TimeSpan(0, 0, 0);
				}
				
				return tspan;
			}
		}

        public TimeSpan ElapsedTime 
        {
            get {
                // While recording, the wall clock since Start is used, not the sample time stamps.
                if (isStarted)
                    return DateTime.Now.Subtract(startTime);
                else
                    return TotalTime;
            }
        }
			
		/// <summary>
		/// Begining of the measured path
		/// </summary>
		public DateTime Begin
		{
			get {
				return (TravelledPath == null || TravelledPath.Count == 0) ? new DateTime(0) : TravelledPath[0].TimeStamp;
			}
		}
		
		/// <summary>
		/// End of the measured path
		/// </summary>
		public DateTime End
		{
			get
			{
                return (TravelledPath == null || TravelledPath.Count == 0) ? new DateTime(0) : TravelledPath[TravelledPath.Count - 1].TimeStamp;
			}
		}

        public string FullDescription
        {
            get
            {
                if (PropertyValues == null)
                    return "";

                if (PropertyValues.Count == 0)
                    return "";

                string fld = "";

                foreach (PartFieldProperty prop in PropertyValues)
                {
                    if (!string.IsNullOrEmpty(prop.Value))
                    {
                        fld += prop.Value + ", ";
                    }
                }

                // Removes the trailing ", "; with no non-empty values an empty string is returned.
                if (fld.Length > 2)
                    fld = fld.Remove(fld.Length - 2, 2);

                return fld;
            }
        }

        public double DistanceToVehicle { get; set; }

        public bool HighSampleDensity { get; set; }
    }
}
