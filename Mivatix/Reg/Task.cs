using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Globalization;

using Mivatix.Crs;
using Mivatix.Common;
using Mivatix.Shp;

namespace Mivatix.Reg
{
	#region === public class Task =====================================================================

	/// <summary>
	/// Contains two <see cref="PartField"/> definitions to create a work task for a single field
	/// </summary>
	public sealed class Task
	{
		#region === Public Delegates ===

		public delegate void TaskStatusChangedHandler();

		#endregion

		#region === Constants & private members ===

		/// <summary>
		/// Sum of the dBase field lengths written in SaveBin: 4+8+8+2+1+1+1+4+8+8+8+1 = 54.
		/// RecordData holds one more byte for the leading delete flag, so changing any field width
		/// must change this too.
		/// </summary>
		private const int RecordLength = 54;

		private int npiCounter = 0;
		private PartFieldSample latestSample;

		#endregion


		#region === Constructor ===

		/// <summary>
		/// Construct a work task
		/// </summary>
		public Task()
		{
			DepthControl = new DepthController();
		}

		#endregion


		#region === Public events ===

		public event TaskStatusChangedHandler TaskStatusChanged;

		#endregion


		#region === Public properties ===

		/// <summary>
		/// Task ID
		/// </summary>
		public string ID { get; private set; }

		/// <summary>
		/// Task name
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// Unit of measurement for area
		/// </summary>
		public AreaUnit AreaUoM { get; set; }

		/// <summary>
		/// Implement work width
		/// </summary>
		public float WorkWidth { get; set; }

		/// <summary>
		/// Use implement switch to trigger recording
		/// </summary>
		public bool UseImplementSwitch { get; set; }

		/// <summary>
		/// Forward copy of the PartFieldProperties to new PartFields
		/// </summary>
		public bool ForwardCopyProperties { get; set; }

		/// <summary>
		/// Implement name
		/// </summary>
		public string ImplementName { get; set; }

		/// <summary>
		/// Task creation date and time
		/// </summary>
		public DateTime Created { get; private set; }

		/// <summary>
		/// Task last update date and time
		/// </summary>
		public DateTime Updated { get; private set; }

		/// <summary>
		/// Task status
		/// </summary>
		public TaskStatus Status { get; private set; }

		/// <summary>
		/// Index of the part field for which this task was created.
		/// This field is always the second last of the 'PartFields' list.
		/// </summary>
		public int ActivePartFieldIndex { get { return PartFields.Count - 2; } }

		/// <summary>
		/// Index of the part field nearest to the vehicle.
		/// </summary>
		public int NearestPartFieldIndex { get; private set; }

		/// <summary>
		/// Total path with distances > SamplePathLengthThreshold from all the defined part fields
		/// </summary>
		public float TotalLength
		{
			get
			{
				if (PartFields == null) return 0;

				float length = 0;
				foreach (PartField pf in PartFields) { length += pf.TotalLength; }
				return length;
			}
		}

		/// <summary>
		/// Mode of recording travelled path
		/// </summary>
		public TaskMode Mode { get; set; }

		/// <summary>
		/// High sample density for small turns and short lines
		/// </summary>
		public bool HighSampleDensity { get; set; }

		public List<PartField> PartFields;

		public DepthController DepthControl;

		public List<PartFieldProperty> PropertyItems;

		#endregion


		#region === Methods ===

		/// <summary>
		/// Start a new task
		/// </summary>
		/// <param name="id">Task ID based on date and time</param>
		/// <param name="name">User defined task name</param>
		/// <param name="properties">List with PartField properties</param>
		public void Create(string id, string name, List<PartFieldProperty> properties)
		{
			ID = id;
			Name = name;
			Created = DateTime.Now;
			PropertyItems = properties;
			Status = TaskStatus.Stopped;

			// Two fields are created because ActivePartFieldIndex is Count - 2; with two fields
			// the active one is index 0, and Stop appends another so the active index moves
			// forward by one.
			PartFields = new List<PartField>()
			{
				new PartField(0, PropertyItems),
				new PartField(1, PropertyItems)
			};

			if (TaskStatusChanged != null) TaskStatusChanged();
		}

		/// <summary>
		/// Load a work task by ID.
		/// </summary>
		/// <param name="folder">Folder where the task file is located</param>
		/// <param name="id">ID of the task that needs to be loaded</param>
		/// <param name="resume">Resume this task where it was left off</param>
		/// <returns>true for success, false for failure</returns>
		public bool Load(string folder, string id, bool resume)
		{
			if (!LoadXml(folder, id)) return false;
			if (!LoadBin(folder, id)) return false;

			// The new part field gets the next index after the loaded ones and copies property
			// values from the first loaded field, so a task whose XML holds no PartField (saved
			// before any recording) is refused.
			if (PartFields.Count == 0) return false;
			int idx = PartFields.Count;

			PartFields.Add(new PartField(idx, PartFields[0].PropertyValues));

			// Resume adds one field, which becomes the last entry; ActivePartFieldIndex (Count -
			// 2) then points at the last loaded field, so recording carries on into it. Without
			// resume a second empty field is added, so the active field is a fresh one.
			if (resume) 
			{
				Status = TaskStatus.Pauzed;
			}
			else
			{
				PartFields.Add(new PartField(idx + 1, PartFields[0].PropertyValues));
				Status = TaskStatus.Stopped;
			}
			
			if (TaskStatusChanged != null) TaskStatusChanged();
			
			return true;
		}

		/// <summary>
		/// Load task properties
		/// </summary>
		/// <param name="folder">Folder where the task file is located</param>
		/// <param name="id">ID of the task that needs to be loaded</param>
		/// <returns>true for success, false for failure</returns>
		private bool LoadXml(string folder, string id)
		{
			string file = Path.Combine(folder, string.Concat(id, ".xml"));
			if (!File.Exists(file)) return false;

			XmlDocument xdoc = new XmlDocument();
			xdoc.Load(file);
			// The root must be "Task" and its first attribute must equal the requested id,
			// otherwise the file is rejected.
			XmlElement ep = (XmlElement)xdoc.SelectSingleNode("Task");
			if (ep == null) return false;
			
			if (!ep.HasAttributes) return false;
			if (!id.Equals(ep.Attributes[0].Value)) return false;

			this.ID = id;
			DateTime dt;

			for (int n = 0; n < ep.ChildNodes.Count; n++)
			{
				string childNodeName = ep.ChildNodes[n].Name.ToLower();
				string value = ep.ChildNodes[n].InnerText;
				
				switch (childNodeName)
				{
					case "name": { this.Name = value; break; }
					case "created":
					{
						if (DateTime.TryParseExact(value, TaskInfo.SupportedDateTimeFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
						{
							this.Created = dt;
						}
						break;
					}
					case "updated":
					{
						if (DateTime.TryParseExact(value, TaskInfo.SupportedDateTimeFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
						{
							this.Updated = dt;
						}
						break;
					}
					// byte.Parse and bool.Parse throw on malformed text instead of returning
					// false, so a corrupt file ends the load with an exception.
					case "areaunit": { this.AreaUoM = (AreaUnit)byte.Parse(value); break; }
					case "forwardcopyproperties": { this.ForwardCopyProperties = bool.Parse(value); break; }
				}
			}

			// load implement
			XmlNode enode = xdoc.SelectSingleNode("//Implement");
			if (enode != null) 
			{ 
				for (int n = 0; n < enode.ChildNodes.Count; n++)
				{
					XmlElement e = (XmlElement)enode.ChildNodes[n];
					switch (e.Name)
					{
						case "Name"			: { ImplementName = e.InnerText; break; }
						case "Switch"		: { UseImplementSwitch = bool.Parse(e.InnerText); break; }
						case "WorkWidth"	: { WorkWidth = float.Parse(e.InnerText, CultureInfo.InvariantCulture); break; }
					}
				}
			}

			// load partfield values and travelled path
			XmlNodeList partFieldNodes = xdoc.SelectNodes("//PartField");
			// PartFields is replaced here, so any fields built by Create are dropped and only
			// those listed in the file remain.
			if (partFieldNodes != null)
			{
				// create list and add both part fields as defined if the .xml definition
				PartFields = new List<PartField>();

				for (int n = 0; n < partFieldNodes.Count; n++)
				{
					PartField item = new PartField();
					item.Load((XmlElement)partFieldNodes[n]);
					// Only started fields are saved, so each gets a path, empty until LoadBin
					// adds its samples; a null path would end SaveXml and SaveBin at this field.
					item.TravelledPath = new List<PartFieldSample>();
					PartFields.Add(item);
				}
			}

			return true;
		}

		/// <summary>
		/// Load travelled path samples
		/// </summary>
		/// <param name="folder">Folder where the task file is located</param>
		/// <param name="id">ID of the task that needs to be loaded</param>
		/// <returns>true for success, false for failure</returns>
		private bool LoadBin(string folder, string id)
		{
			// local vars

			int partFieldId;
			string ymd = "20010101";
			string time = "120000.0";

			// reading the PointM file

			string fileSHP = Path.Combine(folder, string.Concat(id, ".shp"));
			string fileDBF = Path.Combine(folder, string.Concat(id, ".dbf"));

			ShapeFile shpFile = new ShapeFile();
			DbaseFile dbfFile = new DbaseFile();

			shpFile.Load(fileSHP);
			dbfFile.Load(fileDBF);

			// Shape points and dBase records are paired by position, so their counts must match.
			if (shpFile.PointMs == null) return false;
			if (shpFile.PointMs.Count != dbfFile.RecordCount) return false;

			// Dbase fields
			//0.  PartID        : N  4.0
			//1.  UTCDate       : N  8.0
			//2.  UTCTime       : F  8.1
			//3.  NrSV          : N  2.0
			//4.  GpsMode       : N  1.0
			//5.  SteerMode     : N  1.0
			//6.  WorkMode      : N  1.0
			//7.  RowNr         : N  4.0
			//8.  Rating        : F  8.2
			//9.  Var1          : F  8.2
			//10. Var2          : F  8.2
			//11. TaskStatus    : N  1.0

			// convert time with 1 decimal
			partFieldId = 0;
			ASCIIEncoding ascii = new ASCIIEncoding();                         
			CultureInfo culture = CultureInfo.InvariantCulture;

			for (int r = 0; r < shpFile.PointMs.Count; r++)
			{
				PointM pt = shpFile.PointMs[r];
				DbaseFile.Record data = dbfFile.Records[r];
				PartFieldSample sample = new PartFieldSample();

				sample.LLA.FromDegrees(pt.Y, pt.X, pt.M);
				
				// Field data starts at 1 because byte 0 of each record is the delete flag, which
				// SaveBin writes as a space.
				int index = 1;
				for (int fld = 0; fld < dbfFile.FieldCount; fld++)
				{
					int length = dbfFile.Fields[fld].FieldLength;
					string s = ascii.GetString(data.RecordData, index, length);

					switch (fld)
					{
						case 0	: { partFieldId = int.Parse(s); break; } // N
						case 1	: { ymd = s; break; } // N
						case 2	: { time = s; break; }  // F
						case 3	: { sample.NrSV = byte.Parse(s); break; } // N
						case 4	: { sample.GpsMode = (SolutionType)byte.Parse(s); break; } // N
						case 5	: { sample.SteeringMode = byte.Parse(s); break; } // N
						case 6	: { sample.OperationMode = byte.Parse(s); break; } // N
						case 7	: { sample.RowNumber = int.Parse(s); break; } // N
						case 8	: { sample.Rating = float.Parse(s, CultureInfo.InvariantCulture); break; } // F
						case 9	: { sample.Var1 = float.Parse(s, CultureInfo.InvariantCulture); break; } // F
						case 10	: { sample.Var2 = float.Parse(s, CultureInfo.InvariantCulture); break; } // F
						case 11	: { sample.Status = (TaskStatus)byte.Parse(s); break; } // N
					}

					index += length;
				}

				// parse combine date and time
				sample.TimeStamp = DateTime.ParseExact(string.Format("{0} {1}", ymd, time), "yyyyMMdd HHmmss.f", culture);

				// add to partfield
				int partFieldindex = PartFields.FindIndex(pf => pf.ID == partFieldId);

				if (partFieldindex != -1 && partFieldindex < PartFields.Count)
				{
					if (PartFields[partFieldindex].TravelledPath == null) PartFields[partFieldindex].TravelledPath = new List<PartFieldSample>();
					PartFields[partFieldindex].TravelledPath.Add(sample);
				}
			}

			return true;
		}

		public void Save(string path)
		{
			// Files are stored in a subfolder named after the creation year, so one task always
			// stays in the same folder even when saved later.
			string folder = Path.Combine(path, Created.Year.ToString());
			if (!Directory.Exists(folder)) Directory.CreateDirectory(folder);
			
			Updated = DateTime.Now;

			SaveXml(folder);
			SaveBin(folder);
		}

		/// <summary>
		/// Save task setup
		/// </summary>
		/// <param name="folder">Folder to save the task to</param>
		private void SaveXml(string folder)
		{
			string file = Path.Combine(folder, ID + ".xml");

			XmlDocument doc = new XmlDocument();
			doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));

			XmlElement e = doc.CreateElement("Task");
			e.SetAttribute("ID", this.ID);

			XmlElement te = doc.CreateElement("Name");
			te.InnerText = Name;
			e.AppendChild(te);

			te = doc.CreateElement("Created");
			// The date format written here must be one of TaskInfo.SupportedDateTimeFormats or
			// LoadXml will leave Created and Updated unset.
			te.InnerText = Created.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
			e.AppendChild(te);

			te = doc.CreateElement("Updated");
			te.InnerText = Updated.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
			e.AppendChild(te);

			te = doc.CreateElement("AreaUnit");
			te.InnerText = ((byte)AreaUoM).ToString("D");
			e.AppendChild(te);

			te = doc.CreateElement("ForwardCopyProperties");
			te.InnerText = ForwardCopyProperties.ToString();
			e.AppendChild(te);

			te = doc.CreateElement("Implement");

			// implement
			if (!string.IsNullOrEmpty(ImplementName))
			{
				XmlElement ne = doc.CreateElement("Name");
				ne.InnerText = ImplementName;
				te.AppendChild(ne);
			}

			XmlElement we = doc.CreateElement("WorkWidth");
			we.InnerText = WorkWidth.ToString("F3", CultureInfo.InvariantCulture);
			te.AppendChild(we);

			XmlElement se = doc.CreateElement("Switch");
			se.InnerText = UseImplementSwitch.ToString();
			te.AppendChild(se);

			e.AppendChild(te);

			te = doc.CreateElement("PartFields");
			if (PartFields != null)
			{
				foreach (PartField item in PartFields)
				{
					// The loop ends at the first field with no path, so every later field is
					// skipped too; SaveBin stops at the same field, keeping the XML and path files
					// consistent.
					if (item.TravelledPath == null) break;
					te.AppendChild(item.ToXmlElement(doc));
				}
			}
			
			e.AppendChild(te);
			
			doc.AppendChild(e);
			doc.Save(file);
		}

		/// <summary>
		/// Save travelled path samples
		/// </summary>
		/// <param name="folder">Folder to save the task to</param>
		private void SaveBin(string folder)
		{
			ShapeFile shpFile = new ShapeFile();
			DbaseFile dbfFile = new DbaseFile();
			ASCIIEncoding ecnc = new ASCIIEncoding();
			
			dbfFile.Fields = new DbaseFile.FieldDescriptor[12];
			dbfFile.Fields[0] = new DbaseFile.FieldDescriptor("PartID"    , "N",  4, 0);
			dbfFile.Fields[1] = new DbaseFile.FieldDescriptor("UTCDate"   , "N",  8, 0);
			dbfFile.Fields[2] = new DbaseFile.FieldDescriptor("UTCTime"   , "F",  8, 1);
			dbfFile.Fields[3] = new DbaseFile.FieldDescriptor("NrSV"      , "N",  2, 0);
			dbfFile.Fields[4] = new DbaseFile.FieldDescriptor("GpsMode"   , "N",  1, 0);
			dbfFile.Fields[5] = new DbaseFile.FieldDescriptor("SteerMode" , "N",  1, 0);
			dbfFile.Fields[6] = new DbaseFile.FieldDescriptor("WorkMode"  , "N",  1, 0);
			dbfFile.Fields[7] = new DbaseFile.FieldDescriptor("RowNr"     , "N",  4, 0);
			dbfFile.Fields[8] = new DbaseFile.FieldDescriptor("Rating"    , "F",  8, 2);
			dbfFile.Fields[9] = new DbaseFile.FieldDescriptor("Var1"      , "F",  8, 2);
			dbfFile.Fields[10] = new DbaseFile.FieldDescriptor("Var2"     , "F",  8, 2);
			dbfFile.Fields[11] = new DbaseFile.FieldDescriptor("TaskStatus","N",  1, 0);

			foreach (PartField pf in PartFields)
			{
				if (pf.TravelledPath == null) break;

				foreach (PartFieldSample s in pf.TravelledPath)
				{
					// Add LLA in degrees to ShapeFile
					double[] lla = s.LLA.ToDegrees();
					shpFile.PointMs.Add(new PointM(lla[1], lla[0], lla[2]));

					// create data fields in dbfFile
					DbaseFile.Record rec;
					// Each record is RecordLength + 1 bytes: the delete flag followed by the 54
					// bytes of field data.
					rec.RecordData = new byte[RecordLength + 1];
					rec.RecordData[0] = 0x20;

					int index = 1;
					for (int i = 0; i < dbfFile.FieldCount; i++)
					{
						int fieldLength = dbfFile.Fields[i].FieldLength;
						string appendString;

						switch (i)
						{
							case 0	: { appendString = pf.ID.ToString("000#"); appendString = appendString.PadRight(fieldLength, ' '); break; } // N
							case 1	: { appendString = s.TimeStamp.ToString("yyyyMMdd", CultureInfo.InvariantCulture); appendString = appendString.PadRight(fieldLength, ' '); break; } // N
							case 2	: { appendString = s.TimeStamp.ToString("HHmmss.f"); appendString = appendString.PadRight(fieldLength, ' '); break; } // F
							case 3	: { appendString = s.NrSV.ToString("0#"); appendString = appendString.PadRight(fieldLength, ' '); break; } // N
							case 4	: { appendString = ((byte)s.GpsMode).ToString("d"); appendString = appendString.PadRight(fieldLength, ' '); break; } // N
							case 5	: { appendString = s.SteeringMode.ToString(); appendString = appendString.PadRight(fieldLength, ' '); break; } // N
							case 6	: { appendString = s.OperationMode.ToString(); appendString = appendString.PadRight(fieldLength, ' '); break; } // N
							// Negative row numbers use one fewer digit so the minus sign still
							// fits: -5 gives "-005", four characters.
							case 7	: { appendString = (s.RowNumber >= 0 ? s.RowNumber.ToString("000#") : s.RowNumber.ToString("00#")); appendString = appendString.PadRight(fieldLength, ' '); break; } // N
							case 8	: { appendString = s.Rating.ToString("0000#.00", CultureInfo.InvariantCulture); appendString = appendString.PadRight(fieldLength, ' '); break; } // F
							case 9	: { appendString = s.Var1.ToString("0000#.00", CultureInfo.InvariantCulture); appendString = appendString.PadRight(fieldLength, ' '); break; } // F
							case 10	: { appendString = s.Var2.ToString("0000#.00", CultureInfo.InvariantCulture); appendString = appendString.PadRight(fieldLength, ' '); break; } // F
							case 11	: { appendString = ((byte)s.Status).ToString("d"); appendString = appendString.PadRight(fieldLength, ' '); break; } // N
							default	: { appendString = ""; break; }
						}

						// make sure that 'comma' decimal seperator is replaced with a 'point'
						appendString = appendString.Replace(",", ".");

						// append string as byte array
						Array.Copy(ecnc.GetBytes(appendString), 0, rec.RecordData, index, fieldLength);
						index += fieldLength;
					}

					dbfFile.Records.Add(rec);
				}
			}
			
			shpFile.SavePointMFile(folder, ID);
			dbfFile.Save(folder, ID);
		}

		/// <summary>
		/// Call every time a new vehicle sample is available
		/// </summary>
		/// <param name="sample">New vehicle sample</param>
		public void Update(PartFieldSample sample)
		{
			latestSample = sample;

			// In AutoSave mode every sample is recorded while running; Manual mode records only
			// through StoreSample.
			if (Status == TaskStatus.Recording && Mode == TaskMode.AutoSave)
			{
				latestSample.Status = TaskStatus.Recording;
				PartFields[ActivePartFieldIndex].HighSampleDensity = HighSampleDensity;
				PartFields[ActivePartFieldIndex].Update(latestSample, false);
			}

			FindNearestPartFieldIndex();

			// NearestPartFieldIndex can point at a field whose path is still null or empty (before
			// its Start or first sample); such a field gives no stored sample.
			if (DepthControl.Enabled && NearestPartFieldIndex != -1 && PartFields[NearestPartFieldIndex].TravelledPath != null && PartFields[NearestPartFieldIndex].TravelledPath.Count > 0)
			{
				int index = PartFields[NearestPartFieldIndex].UpdateVehicleToSampleDistance(sample);
				PartFieldSample item = PartFields[NearestPartFieldIndex].TravelledPath[index];
				DepthControl.Update(item, sample.XYZ);
			}
		}

		/// <summary>
		/// Call every time a new vehicle sample is available
		/// </summary>
		/// <param name="sample">New vehicle sample</param>
		public void StoreSample(PartFieldSample sample)
		{
			if (Status == TaskStatus.Recording && Mode == TaskMode.Manual)
			{
				PartFields[ActivePartFieldIndex].Update(sample, true);
			}
		}

		/// <summary>
		/// Call every time a user presses the start button
		/// </summary>
		public void Start()
		{
			if (Status != TaskStatus.Stopped) return;

			// Start uses latestSample, so Update must have been called at least once before. With
			// the implement switch in use and the implement raised, the task starts paused.
			if (UseImplementSwitch && latestSample.OperationMode == 0)
			{
				Status = TaskStatus.Pauzed;
			}
			else 
			{
				Status = TaskStatus.Recording;
			}

			latestSample.Status = Status;
			PartFields[ActivePartFieldIndex].Mode = Mode;
			PartFields[ActivePartFieldIndex].Start(latestSample);
			if (TaskStatusChanged != null) TaskStatusChanged();
		}

		/// <summary>
		/// Call every time a user presses the pauze button
		/// </summary>
		public void Pauze()
		{
			if (Status != TaskStatus.Recording) return;

			Status = TaskStatus.Pauzed;
			if (Mode == TaskMode.AutoSave) 
			{
				latestSample.Status = Status;
				PartFields[ActivePartFieldIndex].Update(latestSample, true);
			} 

			if (TaskStatusChanged != null) TaskStatusChanged();
		}

		/// <summary>
		/// Call every time a user presses the continue button
		/// </summary>
		public void Continue()
		{
			if (Status != TaskStatus.Pauzed) return;

			Status = TaskStatus.Recording;
			if (Mode == TaskMode.AutoSave) 
			{
				latestSample.Status = Status;
				PartFields[ActivePartFieldIndex].Update(latestSample, true);
			} 
			
			if (TaskStatusChanged != null) TaskStatusChanged();
		}

		/// <summary>
		/// Call every time a user presses the stop button
		/// </summary>
		public void Stop()
		{
			if (Status == TaskStatus.Stopped) return;

			Status = TaskStatus.Stopped;
			latestSample.Status = Status;
			PartFields[ActivePartFieldIndex].Stop(latestSample);
			
			// Create new PartField at end of existing fields (but only for this task!)
			int index = PartFields.Count;
			PartFields.Add(new PartField(index, PropertyItems));
			if (TaskStatusChanged != null) TaskStatusChanged();
		}

		/// <summary>
		/// Return the two dimensional distance from the latest vehicle position to the nearest 
		/// part field. This only checks for the distance to the 'tangent' lines in the first or 
		/// last path beacons. This method always computes the distance for the active part field.
		/// </summary>
		/// <param name="vehicleHeading">The current heading of the vehicle</param>
		public float GetFrontalDistanceToPartField(float vehicleHeading)
		{
			if (NearestPartFieldIndex == -1) return float.NaN;
			if (PartFields[NearestPartFieldIndex].TravelledPath == null) return float.NaN;

			int sampleCount = PartFields[NearestPartFieldIndex].TravelledPath.Count;
			if (sampleCount == 0) return float.NaN;
			
			// current heading of vehicle to the tangent line of the start of the path
			double headFirst = 0.08727899938821793;
			if (latestSample.RowNumber == PartFields[NearestPartFieldIndex].TravelledPath[0].RowNumber)
			{
				double refHeading = CrsDefs.LineHeading(latestSample.XYZ, PartFields[NearestPartFieldIndex].TravelledPath[0].XYZ);
				// Wraps the heading difference into [-π, π) before comparing its size; adding 3π
				// keeps the left side of the C# % positive for differences above -2π.
				headFirst = (vehicleHeading - refHeading + 3 * Math.PI) % (2 * Math.PI) - Math.PI;
			}

			// current heading of vehicle to the tangent line of the end of the path
			double headLast = 0.08727899938821793;
			if (latestSample.RowNumber == PartFields[NearestPartFieldIndex].TravelledPath[sampleCount - 1].RowNumber)
			{
				double refHeading = CrsDefs.LineHeading(latestSample.XYZ, PartFields[NearestPartFieldIndex].TravelledPath[sampleCount - 1].XYZ);
				headLast = (vehicleHeading - refHeading + 3 * Math.PI) % (2 * Math.PI) - Math.PI;
			}

			// 2000000 marks "no distance"; if neither end qualifies NaN is returned.
			double distFirst = 2000000; // dummy
			if (Math.Abs(headFirst) < 0.08727899938821793)
			{
				distFirst = CrsDefs.Distance2D(latestSample.XYZ, PartFields[NearestPartFieldIndex].TravelledPath[0].XYZ);
			}

			double distLast = 2000000; // dummy
			if (Math.Abs(headLast) < 0.08727899938821793)
			{
				distLast = CrsDefs.Distance2D(latestSample.XYZ, PartFields[NearestPartFieldIndex].TravelledPath[sampleCount - 1].XYZ);
			}

			if (distFirst == 2000000 && distLast == 2000000) return float.NaN;
			return (float)(Math.Min(distFirst, distLast));
		}

		/// <summary>
		/// Find the index of the nearest part field
		/// </summary>
		private void FindNearestPartFieldIndex()
		{
			// only update once every 10 samples
			npiCounter = ++npiCounter % 10;
			if (0 < npiCounter) return;

			if (PartFields == null || PartFields.Count == 0)
			{
				NearestPartFieldIndex = -1;
				return;
			}

			// While recording, the nearest field is always the active one, no matter where the
			// vehicle is.
			if (Status == TaskStatus.Recording || Status == TaskStatus.Pauzed)
			{
				NearestPartFieldIndex = ActivePartFieldIndex;
				return;
			}

			// Task is stopped
			int index = 0;
			double dist = 2000000; // dummy

			for (int i = 0; i < PartFields.Count; i++)
			{
				double d = PartFields[i].UpdateVehicleToPathDistance(latestSample);
				if (d < dist)
				{
					dist = d;
					index = i;
				}
			}

			NearestPartFieldIndex = index;
		}

		#endregion

	}

	#endregion
}
