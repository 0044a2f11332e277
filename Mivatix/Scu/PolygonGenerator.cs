using System;
using System.Collections.Generic;
using Mivatix.Common;

namespace Mivatix.Scu {
	/// <summary>
	///   This class contains methods and events for generating polygons and
	///   updating the processed/treated area done inside a field.
	/// </summary>
	public class PolygonGenerator {

		/// <summary>
		///   Generates a grid and a related matrix based on a selected cell size.
		/// </summary>
		public const bool CELL_GRID = true;

		/// <summary>
		///   Cell-dimension in power of 2 (2^DIM_CELL = cell-size).
		/// </summary>
		public const int DIM_CELL = 7;

		/// <summary>
		///   Matrix size, 64x64.
		/// </summary>
		public const int MATRIX_SIZE = 64;

		/// <summary>
		///   Sets distance between polyline coordinates (LOG_DISTANCE*10 centimeter).
		/// </summary>
		private const int LOG_DISTANCE = 1;

		/// <summary>
		///   45 degrees in radians, i.e. when the heading of the machine changes by
		///   this amount relative to initial heading the corresponding polygon
		///   will be closed.
		/// </summary>
		private const float MAX_ANGLE = 0.785398163f;

		/// <summary>
		///   Distance to polygon to use when checking for crossovers from active
		///   to stored polygons when they both must be updated at state-transitions.
		/// </summary>
		private const float DIST_TO_POLYGON = 0.1f;

		#region Private Fields
		/// <summary>
		///   Holds the position in field when the last polygon update was done (used
		///   in conditional check if we should do an update).
		/// </summary>
		private PointF prevDrp;

		/// <summary>
		///   Holds the boom heading from the last polygon update (used in conditional
		///   check if we have to close the polygon).
		/// </summary>
		private float prevHeading;

		/// <summary>
		///   Holds the boom heading update since last polygon update (used to keep
		///   track of when to close an polygon).
		/// </summary>
		private float deltaHeading;

		/// <summary>
		///   Holds the current state of the boom sections to check state
		///   transitions.
		/// </summary>
		private OnOffStatus[] registrationBoomSectionStatus;

		/// <summary>
		///   Holds event information during time delays, expired timstamp ==
		///   boom section has had the registered state for some time and we store
		///   the updated polygon as a stored polygon.
		/// </summary>
		private SectionRegistrationEvent[] registrationEvent;

		/// <summary>
		///   Holds the recorded area of the stored polygons (stored in sqare meters).
		/// </summary>
		public float StoredPolygonArea;

		/// <summary>
		///   Holds the recorded area of the active polygons (stored in sqare meters).
		/// </summary>
		public float ActivePolygonArea;

		/// <summary>
		///   Outer array of grid.
		/// </summary>
		public List<Int32>[,] Matrix;

		/// <summary>
		///   Handles polygons outside of the field-bounds.
		/// </summary>
		public List<Int32> BeyondMatrix;

		/// <summary>
		/// Owning controller; supplies the boom sections, their configurations, hold times, the
		/// current time-of-week and the treated area that Clear resets.
		/// </summary>
		private readonly SectionController scu;

		/// <summary>
		///   Holds all polygons currently under registration.
		/// </summary>
		private List<ActivePolygon> activePolygons;

		/// <summary>
		///   Keeps track of active polygons to close.
		/// </summary>
		private UInt32 idcntrActivePolygons;

		/// <summary>
		///   Keeps track of stored polygons.
		/// </summary>
		private UInt32 idcntrStoredPolygons;

		/// <summary>
		///   Holds previously stored polygons.
		/// </summary>
		public List<StoredPolygon> StoredPolygons;
		#endregion Private Fields

		#region Constructor
		/// <summary>
		///   Constructor.
		/// </summary>
		/// <param name="controller"> SectionController instance.</param>
		public PolygonGenerator(SectionController controller) {
			this.scu = controller;
			this.idcntrActivePolygons = 0;
			this.idcntrStoredPolygons = 0;
			// Fixed 64x64 grid of polygon-id lists. A stored polygon's id is added to every cell
			// its bounding box touches, so lookups only need to look at nearby cells.
			this.Matrix = new List<int>[MATRIX_SIZE, MATRIX_SIZE];
			for (int x = 0; x < MATRIX_SIZE; x++) {
				for (int y = 0; y < MATRIX_SIZE; y++) {
					this.Matrix[x, y] = new List<int>();
				}
			}

			// Ids of polygons whose bounding box lies wholly or partly outside the grid. A polygon
			// that straddles the edge is listed both here and in the cells it does touch.
			this.BeyondMatrix = new List<int>();
		}
		#endregion Constructor

		#region Public Delegates
		public delegate void PolygonClosedEventHandler(UInt32 id);
		public delegate void PolygonStoredEventHandler(SectionOverlapType type,
			PointF[] left, PointF[] right);
		public delegate void PolygonUpdateEventHandler(UInt32 id,
			SectionOverlapType type, PointF left, PointF right);
		public delegate void PolygonsClearedEventHandler();
		#endregion Public Delegates

		#region Events
		/// <summary>
		///   Called when new polygon coordinates are calculated (i.e. when the boom
		///   position exceeds the short-range update distance).
		/// </summary>
		public event PolygonUpdateEventHandler PolygonUpdate;

		/// <summary>
		///   Called when a polygon is closed due to partial or whole section shuts off.
		/// </summary>
		public event PolygonClosedEventHandler PolygonClose;

		/// <summary>
		///   Called when a (closed) polygon has to be stored.
		/// </summary>
		public event PolygonStoredEventHandler PolygonStore;

		/// <summary>
		///   Called when polygons are cleared (as a result of the api-call Reset).
		/// </summary>
		public event PolygonsClearedEventHandler PolygonsCleared;
		#endregion Events

		#region Public Properties
		/// <summary>
		///   Gets the number of polygons currently beeing processed.
		/// </summary>
		public int PolygonCount {
			// Throws if called before the first Update, because activePolygons is only created in
			// Initialize.
			get { return activePolygons.Count + StoredPolygons.Count; }
		}

		/// <summary>
		///   Gets if initialization has been performed, polygoninitlist might be initialized.
		/// </summary>
		public bool Initialized { get; private set; }

		/// <summary>
		///   Gets if polygon with SectionOveralpType.EXCLUSION exists.
		/// </summary>
		public bool HasExclusionArea {
			get {
				if (StoredPolygons != null) {
					foreach (var p in StoredPolygons) {
						if (p.Type == SectionOverlapType.EXCLUSION) {
							return true;
						}
					}
				}

				return false;
			}
		}
		#endregion Public Properties

		#region Public structs
		/// <summary>
		///   Polygon struct normally referred as the pulldown struct.
		/// </summary>
		public struct ActivePolygon {
			/// <summary>
			///   ID for an instance of polygon.
			/// </summary>
			public UInt32 ID;

			/// <summary>
			///   RefBoomPolygon (left) coordinate list.
			/// </summary>
			public List<PointF> LeftPoints;

			/// <summary>
			///   RefBoomPolygon (right) coordinate list.
			/// </summary>
			public List<PointF> RightPoints;

			/// <summary>
			///   Accumulated heading change since polygon start.
			/// </summary>
			public float IncrHeading;

			/// <summary>
			///   Boom section at pulldown time.
			/// </summary>
			public byte StartSection;

			/// <summary>
			///   Boom section at pulldown time.
			/// </summary>
			public byte EndSection;

			/// <summary>
			///   Defining if product has been applied or not.
			/// </summary>
			public SectionOverlapType Type;
		}

		/// <summary>
		/// A closed polygon after point reduction and alignment. Its position in StoredPolygons
		/// matches the id used in the grid, as long as ids are handed out in storage order.
		/// </summary>
		public struct StoredPolygon {
			public int TimeStamp;
			public PointF[] LeftPoints;
			public PointF[] RightPoints;
			public SectionOverlapType Type;
		}
		#endregion Public structs

		#region Public Methods
		/// <summary>
		///   Called every receive of RefBoomUpdate.
		/// </summary>
		/// <param name="boomBRP"> Reference boom point in field coordinates.</param>
		/// <param name="speed"> Vehicle speed over ground.</param>
		/// <param name="heading"> Vehicle heading.</param>
		public void Update(PointF boomBRP, float speed, float heading) {
			// The first call only records position and heading and opens the first polygons; no
			// state change or distance check happens until the next call.
			if (!Initialized) {
				Initialize(boomBRP, heading);
			} else {
				bool stateHasChanged = DetectSectionStateChange();
				float deltaX = boomBRP.X - prevDrp.X;
				float deltaY = boomBRP.Y - prevDrp.Y;
				float distanceSqrd = deltaX * deltaX + deltaY * deltaY;
				// The squared distance is compared against LOG_DISTANCE directly. With
				// LOG_DISTANCE = 1 a new point is logged after 1 unit of travel, whatever the
				// unit, or at once when a section state changes.
				bool doUpdate = distanceSqrd >= LOG_DISTANCE || stateHasChanged;
				
				if (!doUpdate) {
					return;
				}
				this.prevDrp = boomBRP;

				// Wrap the heading change into [-pi, pi] so that crossing north counts as a small
				// turn. For example, going from 6.2 to 0.1 rad gives -6.1, which becomes about
				// +0.18.
				this.deltaHeading = heading - this.prevHeading;
				if (this.deltaHeading > Math.PI) {
					this.deltaHeading -= (2 * (float)Math.PI);
				}

				if (this.deltaHeading < -Math.PI) {
					this.deltaHeading += (2 * (float)Math.PI);
				}

				this.prevHeading = heading;

				// Every open polygon first gets the current edge points, so a polygon that closes
				// below ends at the current boom position.
				for (int i = 0; i < activePolygons.Count; i++) {
					var polygon = activePolygons[i];
					UpdateActivePolygon(ref polygon);
					activePolygons[i] = polygon;
				}
				
				if (stateHasChanged) {
					if (activePolygons.Count == 0) {
						// An empty list means nothing was open, so the new section layout is
						// simply adopted. Otherwise UpdateActivePolygonList keeps polygons whose
						// section span and type did not change and closes the rest.
						activePolygons = CreateActivePolygonList(SectionOverlapType.OVERLAP);
						activePolygons.AddRange(
							CreateActivePolygonList(SectionOverlapType.EXCLUSION));
						for (int i = 0; i < activePolygons.Count; i++) {
							var polygon = activePolygons[i];
							UpdateActivePolygon(ref polygon);
							activePolygons[i] = polygon;
						}
					} else {
						List<ActivePolygon> tempList = CreateActivePolygonList(
							SectionOverlapType.OVERLAP);
						tempList.AddRange(
							CreateActivePolygonList(SectionOverlapType.EXCLUSION));
						for (int i = 0; i < tempList.Count; i++) {
							var polygon = tempList[i];
							UpdateActivePolygon(ref polygon);
							tempList[i] = polygon;
						}
						UpdateActivePolygonList(tempList, activePolygons);
					}
				} else {
					for (int i = 0; i < activePolygons.Count; i++) {
						// A polygon whose total heading change since it opened is more than 45
						// degrees is stored and reopened over the same sections. Long curved
						// strips are split this way into flatter pieces.
						if (Math.Abs(activePolygons[i].IncrHeading) > MAX_ANGLE) {
							StoreActivePolygon(activePolygons[i]);

							if (PolygonClose != null) {
								PolygonClose(activePolygons[i].ID);
							}

							ActivePolygon tmp = CreateActivePolygon(
								activePolygons[i].StartSection,
								activePolygons[i].EndSection,
								activePolygons[i].Type);
							// The reopened polygon starts with the current edge points. Because it
							// has only one point, IncrHeading starts again from zero.
							UpdateActivePolygon(ref tmp);
							activePolygons[i] = tmp;
						}
					}
				}

				// Worked out again from scratch on every update, because active polygons grow and
				// get replaced.
				this.ActivePolygonArea = 0;
				for (int i = 0; i < activePolygons.Count; i++) {
					this.ActivePolygonArea += Geometry.Area(
						activePolygons[i].LeftPoints,
						activePolygons[i].RightPoints);
				}
			}
		}

		/// <summary>
		///   Called on receive of Reset-message.
		/// </summary>
		/// <param name="clearOverlap"> True if overlap polygons should be cleared.</param>
		/// <param name="clearExclusionArea"> True if exclusion area polygons should be cleared.</param>
		public void Clear(bool clearOverlap, bool clearExclusionArea) {
			if (!clearOverlap && !clearExclusionArea) {
				return;
			}
			
			// Active polygons are always dropped, even when only one type is cleared. They are
			// rebuilt on the next state change.
			if (activePolygons != null) {
				activePolygons.Clear();
				this.idcntrActivePolygons = 0;
			}
			
			if (StoredPolygons != null) {
				if (clearOverlap) {
					// The treated area is reset only when overlap is cleared. StoredPolygonArea is
					// not touched here.
					scu.TreatedArea = 0.0f;
				}

				// Removed from the back so that indices still to be visited do not shift.
				for (int polIndex = StoredPolygons.Count - 1; polIndex >= 0; polIndex--) {
					if (clearOverlap && StoredPolygons[polIndex].Type == SectionOverlapType.OVERLAP) {
						StoredPolygons.RemoveAt(polIndex);
					} else if (clearExclusionArea &&
						StoredPolygons[polIndex].Type == SectionOverlapType.EXCLUSION) {
						StoredPolygons.RemoveAt(polIndex);
					}
				}
			}

			// The grid is rebuilt and ids are renumbered from 0, so after removals the ids match
			// list positions again.
			ClearCells();

			if (StoredPolygons != null && StoredPolygons.Count > 0) {
				InitializeCells();
			}

			if (PolygonsCleared != null) {
				PolygonsCleared();
			}
		}
		#endregion Public Methods

		#region PrivateMethods
		private void ClearCells() {
			BeyondMatrix.Clear();
			for (int x = 0; x < PolygonGenerator.MATRIX_SIZE; x++) {
				for (int y = 0; y < PolygonGenerator.MATRIX_SIZE; y++) {
					Matrix[x, y].Clear();
				}
			}
			this.idcntrStoredPolygons = 0;
		}

		/// <summary>
		///   Called by PolygonGenerator.Update at the first call to it, initializes
		///   necessary variables.
		/// </summary>
		/// <param name="drp"> Reference position in field.</param>
		/// <param name="heading"> Boom heading relative north.</param>
		private void Initialize(PointF drp, float heading) {
			// Arrays are sized from NumberOfSections while later loops use Sections.Length; the
			// two must be equal.
			this.registrationEvent = new SectionRegistrationEvent[
				(int)scu.Boom.NumberOfSections];
			this.registrationBoomSectionStatus = new OnOffStatus[
				(int)scu.Boom.NumberOfSections];
			for (int x = 0; x < scu.Boom.NumberOfSections; x++) {
				this.registrationBoomSectionStatus[x] = scu.Boom.Sections[x].Status;
			}

			activePolygons = new List<ActivePolygon>();

			if (StoredPolygons == null) {
				StoredPolygons = new List<StoredPolygon>();
			}



			activePolygons = CreateActivePolygonList(SectionOverlapType.OVERLAP);
			activePolygons.AddRange(CreateActivePolygonList(SectionOverlapType.EXCLUSION));
			for (int i = 0; i < activePolygons.Count; i++) {
				var polygon = activePolygons[i];
				UpdateActivePolygon(ref polygon);
				activePolygons[i] = polygon;
			}

			prevDrp = drp;
			prevHeading = heading;
			Initialized = true;
		}

		/// <summary>
		/// Assigns ids in list order starting from idcntrStoredPolygons. That counter should be 0
		/// here so that ids match list indices.
		/// </summary>
		public void InitializeCells() {
			if (StoredPolygons == null) {
				return;
			}

			for (int i = 0; i < StoredPolygons.Count; i++) {
				UpdateCells(StoredPolygons[i].LeftPoints,
					StoredPolygons[i].RightPoints, idcntrStoredPolygons);
				idcntrStoredPolygons++;
			}
		}

		private void UpdateActivePolygonList(IList<ActivePolygon> tempList,
			IList<ActivePolygon> currList) {
			int tempIndex;
			int currIndex = 0;
			var index = new List<Int32>();
			bool exist = false;
			foreach (var c in currList) {
				// Check for change in initial parameters exist = true if same found in list.
				tempIndex = 0;
				foreach (var temp in tempList) {
					if (temp.StartSection == c.StartSection &&
						temp.EndSection == c.EndSection) {
						// Only the first polygon with the same section span is compared, and it
						// counts as a match only if its type is also the same.
						exist = temp.Type == c.Type;
						break;
					}

					tempIndex++;
				}

				if (exist) {
					// A matched candidate is removed so it is not added again. The existing
					// polygon keeps its id and points.
					tempList.RemoveAt(tempIndex);
				}

				if (!exist) {
					// No matching polygon was generated this cycle, close and store previously.
					StoreActivePolygon(c);
					index.Add(currIndex);
					if (PolygonClose != null) {
						PolygonClose(c.ID);
					}
				}

				exist = false;
				currIndex++;
			}

			// Removed in reverse index order so that earlier indices stay valid.
			for (int i = (index.Count - 1); i >= 0; i--) {
				currList.RemoveAt(index[i]);
			}

			// Add the new polygons.
			foreach (var temp in tempList) {
				// Adds to the activePolygons field, not to currList; the two are the same list
				// only when called from Update.
				activePolygons.Add(temp);
			}
		}

		/// <summary>
		///   This function handles separation of drawable boom sections into subsequent
		///   polygons and stores overlap/sprayed area in registration polygons.
		/// </summary>
		private void UpdateActivePolygon(ref ActivePolygon polygon) {
			// The left edge follows the start point of the first section and the right edge the
			// end point of the last section.
			PointF sspt = scu.Boom.Sections[(int)polygon.StartSection].SSP;
			PointF seps = scu.Boom.Sections[(int)polygon.EndSection].SEP;

			polygon.LeftPoints.Add(sspt);
			polygon.RightPoints.Add(seps);

			// A heading change is only added once the polygon has a segment. The first point
			// therefore never counts the turn made before the polygon opened.
			if (polygon.LeftPoints.Count > 1) {
				polygon.IncrHeading += deltaHeading;
			}

			if (PolygonUpdate != null) {
				PolygonUpdate(polygon.ID, polygon.Type, sspt, seps);
			}
		}

		private List<ActivePolygon> CreateActivePolygonList(SectionOverlapType overlapType) {
			var retList = new List<ActivePolygon>();
			int polStartSec = -1;
			int polStopSec = -1;
			// Overlap polygons cover sections that are ON and exclusion polygons cover sections
			// marked EXCLUSION. Each run of neighbouring matching sections becomes one polygon.
			OnOffStatus statusToMatch = (overlapType == SectionOverlapType.OVERLAP)
				? OnOffStatus.ON
				: OnOffStatus.EXCLUSION;

			if (registrationBoomSectionStatus[0] == statusToMatch) {
				polStartSec = 0;
			}

			if (scu.Boom.Sections.Length == 1 && polStartSec == 0) {
				retList.Add(CreateActivePolygon(0, 0, overlapType));
			} else {
				for (int i = 1; i < scu.Boom.Sections.Length; i++) {
					int extraStartPolyStart = -1;

					// Case of two last sections down, and the last polygon is generated by the end of the for-loop (i + 1).
					if (i == scu.Boom.Sections.Length - 1 && registrationBoomSectionStatus[i] == statusToMatch) {
						polStopSec = i;
					}

					// If changeovers cases.
					if (registrationBoomSectionStatus[i] != registrationBoomSectionStatus[i - 1]) {
						// If this section is registrated to spray create startpolygon.
						if (registrationBoomSectionStatus[i] == statusToMatch) {
							polStartSec = i;
						}

						// If last section was registrated to spray create stoppolygon.
						if (registrationBoomSectionStatus[i - 1] == statusToMatch) {
							polStopSec = i - 1;
						}
					} else {
						// If startSection was not connected to previous and not to the same part of boom (e.g. divided a boom switched off by end sections).
						if (registrationBoomSectionStatus[i] == statusToMatch
						    && scu.Boom.SectionConfigurations[i - 1].ERPOffset.Y
						    != scu.Boom.SectionConfigurations[i].ERPOffset.Y) {
							polStopSec = i - 1;
							extraStartPolyStart = i;
						}
					}

					if (polStartSec != -1 && polStopSec != -1) {
						retList.Add(CreateActivePolygon(
							(byte)polStartSec, (byte)polStopSec, overlapType));
						// When the run was split at a Y-offset change, the next polygon starts at
						// the section where the split happened.
						polStartSec = extraStartPolyStart == -1 ? -1 : extraStartPolyStart;
						polStopSec = -1;
					}

					if (i == scu.Boom.Sections.Length - 1 && extraStartPolyStart != -1) {
						retList.Add(CreateActivePolygon(
							(byte)extraStartPolyStart, (byte)extraStartPolyStart, overlapType));
					}
				}
			}

			return retList;
		}

		private ActivePolygon CreateActivePolygon(
			byte startSection, byte endSection, SectionOverlapType type) {
			ActivePolygon tmpPol = new ActivePolygon();
			// Ids start at 1 and go up each time a polygon is created, until Clear resets the
			// counter.
			tmpPol.ID = ++idcntrActivePolygons;

			tmpPol.StartSection = startSection;
			tmpPol.EndSection = endSection;
			tmpPol.IncrHeading = 0;
			tmpPol.LeftPoints = new List<PointF>();
			tmpPol.RightPoints = new List<PointF>();
			tmpPol.Type = type;

			return tmpPol;
		}

		/// <summary>
		///   This function stores polygons in a list and calls events to inform hosting
		///   object of polygon generation.
		/// </summary>
		/// <param name="closingPolygon"> Polygon to close and store.</param>
		private void StoreActivePolygon(ActivePolygon closingPolygon) {
			// A polygon with fewer than two points on either edge has no area and is dropped
			// without an event. idcntrStoredPolygons is not advanced for it.
			if (closingPolygon.LeftPoints.Count < 2 ||
				closingPolygon.RightPoints.Count < 2) {
				return;
			}

			List<PointF> storedLeft = Geometry.DouglasPeuckerReduction(
				closingPolygon.LeftPoints, 0.1);
			// If the boom part to the left has a different Y offset, the stored left edge is
			// copied into the neighbouring polygon's right edge, so the two share a border with no
			// gap.
			if (closingPolygon.StartSection > 0 &&
				scu.Boom.SectionConfigurations[closingPolygon.StartSection - 1].ERPOffset.Y
				!= scu.Boom.SectionConfigurations[(int)closingPolygon.StartSection].ERPOffset.Y) {
				InsertLeftPolyline(closingPolygon.StartSection, storedLeft);
			}

			List<PointF> storedRight = Geometry.DouglasPeuckerReduction(
				closingPolygon.RightPoints, 0.1);
			if (closingPolygon.EndSection < scu.Boom.NumberOfSections - 1 &&
				scu.Boom.SectionConfigurations[closingPolygon.EndSection + 1].ERPOffset.Y
				!= scu.Boom.SectionConfigurations[(int)closingPolygon.EndSection].ERPOffset.Y) {
				InsertRightPolyline(closingPolygon.EndSection, storedRight);
			}

			// Find closest points in two not crossing but connected polylines,
			// and insert points in polylines to align them.
			Geometry.EqualizePolylines(storedLeft, storedRight);
			PointF[] arrStoredLeft = storedLeft.ToArray();
			PointF[] arrStoredRight = storedRight.ToArray();

			// Must use the counter before it is increased at the end, so the grid id equals this
			// polygon's index in StoredPolygons.
			this.UpdateCells(arrStoredLeft, arrStoredRight, idcntrStoredPolygons);

			StoredPolygon newPoly;
			newPoly.LeftPoints = arrStoredLeft;
			newPoly.RightPoints = arrStoredRight;
			newPoly.TimeStamp = scu.controlUpdateTOW;
			newPoly.Type = closingPolygon.Type;
			StoredPolygons.Add(newPoly);

			if (newPoly.Type == SectionOverlapType.OVERLAP) {
				// Only overlap area is counted as treated area.
				StoredPolygonArea += Geometry.Area(storedLeft, storedRight);
			}

			if (PolygonStore != null) {
				PolygonStore(newPoly.Type, newPoly.LeftPoints, newPoly.RightPoints);
			}

			idcntrStoredPolygons++;
		}

		private void UpdateCells(PointF[] leftPoints, PointF[] rightPoints, UInt32 polygonID) {
			var bboxMin = rightPoints[0];
			var bboxMax = rightPoints[0];
			Geometry.BoundingBox(ref bboxMin, ref bboxMax, rightPoints);
			Geometry.BoundingBox(ref bboxMin, ref bboxMax, leftPoints);

			// Shifting by 7 gives cells of 128 units (2^DIM_CELL). Adding 32 centres the grid on
			// the origin; negative values get 31 instead, although the shift already rounds them
			// down. For example, X = -10 gives -1 + 31 = cell 30, and X = 200 gives 1 + 32 = cell
			// 33.
			int x1Cell = ((int)bboxMin.X >> DIM_CELL);
			x1Cell += (bboxMin.X < 0 ? 31 : 32);
			int y1Cell = ((int)bboxMin.Y >> DIM_CELL);
			y1Cell += (bboxMin.Y < 0 ? 31 : 32);
			int x2Cell = ((int)bboxMax.X >> DIM_CELL);
			x2Cell += (bboxMax.X < 0 ? 31 : 32);
			int y2Cell = ((int)bboxMax.Y >> DIM_CELL);
			y2Cell += (bboxMax.Y < 0 ? 31 : 32);

			// True when the box overlaps the grid at all. Cell indices are then clamped to 0..63.
			bool insideMatrix = (x1Cell <= 63 && y1Cell <= 63 && x2Cell >= 0 && y2Cell >= 0);

			bool straddle = false;
			if (insideMatrix) {
				if (x1Cell < 0) {
					x1Cell = 0;
					straddle = true;
				}

				if (y1Cell < 0) {
					y1Cell = 0;
					straddle = true;
				}

				if (x2Cell > 63) {
					x2Cell = 63;
					straddle = true;
				}

				if (y2Cell > 63) {
					y2Cell = 63;
					straddle = true;
				}

				for (int x = x1Cell; x <= x2Cell; x++) {
					for (int y = y1Cell; y <= y2Cell; y++) {
						Matrix[x, y].Add((int)polygonID);
					}
				}
			}

			if (straddle || insideMatrix == false) {
				BeyondMatrix.Add((int)polygonID);
			}
		}

		private static void SplitPolygon(IList<List<PointF>> splitpolygons,
			int indexPolygons, float sectionline) {
			var temp = new List<List<PointF>>();

			int nextPolygon = 0;
			List<PointF> tempPolygon = splitpolygons[indexPolygons];

			bool noSplit = true;
			for (int i = 1; i < tempPolygon.Count; i++) {
				// temp starts out empty, so indexing into it here needs its lists to exist
				// already.
				temp[nextPolygon].Add(tempPolygon[i - 1]);
				if (tempPolygon[i - 1].X < sectionline && tempPolygon[i].X > sectionline) {
					PointF newPoint;
					noSplit = false;
					newPoint.X = sectionline;
					newPoint.Y = ((((tempPolygon[i].Y - tempPolygon[i - 1].Y)
						/ (tempPolygon[i].X - tempPolygon[i - 1].X))
						* (sectionline - tempPolygon[i - 1].X)) + tempPolygon[i - 1].Y);
					temp[nextPolygon].Add(newPoint);
					nextPolygon++;
					temp[nextPolygon].Add(newPoint);
				}
			}

			temp[nextPolygon].Add(tempPolygon[tempPolygon.Count - 1]);

			if (tempPolygon[tempPolygon.Count - 1].X < sectionline && tempPolygon[0].X > sectionline) {
				PointF newPoint;
				noSplit = false;
				newPoint.X = sectionline;
				newPoint.Y = (((tempPolygon[0].Y - tempPolygon[tempPolygon.Count - 1].Y)
					/ (tempPolygon[0].X - tempPolygon[tempPolygon.Count - 1].X))
					* (sectionline - tempPolygon[tempPolygon.Count - 1].X))
					+ tempPolygon[tempPolygon.Count - 1].Y;
				temp[nextPolygon].Add(newPoint);
				nextPolygon++;
				temp[nextPolygon].Add(newPoint);
			}

			if (noSplit) {
				return;
			}

			splitpolygons.RemoveAt(indexPolygons);
			int nbrTemp = temp.Count;

			// Pairs piece i with piece n-1-i, so that pieces cut on opposite sides of the section
			// line are joined back into closed polygons.
			for (int i = 0; i < ((nbrTemp / 2) - 1); i++) {
				foreach (PointF point in temp[nbrTemp - 1 - i]) {
					temp[i].Add(point);
				}

				splitpolygons.Add(temp[i]);
			}

			splitpolygons.Add(temp[nbrTemp / 2]);
		}

		private bool DetectSectionStateChange() {
			bool retVal = false;

			for (int i = 0; i < scu.Boom.Sections.Length; i++) {
				OnOffStatus stateCandidate = scu.Boom.Sections[i].Status;

				// Going back to the registered state cancels a pending change, so short flickers
				// shorter than the hold time are ignored.
				if (stateCandidate == registrationBoomSectionStatus[i]) {
					registrationEvent[i].EventFlag = false;
				} else {
					// Takes care of section events within the hold time delay.
					if (!registrationEvent[i].EventFlag) {
						registrationEvent[i].TimeStamp = scu.controlUpdateTOW;
						// TEnable and TDisable are scaled by 1000 into the time units of
						// controlUpdateTOW. Turning on waits TEnable and turning off waits
						// TDisable.
						registrationEvent[i].HoldTime = (int)((stateCandidate == OnOffStatus.ON
							? 1000 * scu.TEnable : 1000 * scu.TDisable));
						registrationEvent[i].EventFlag = true;
					}
					
					// Check to see if update required, i.e. hold time expired.
					int diffTime = scu.controlUpdateTOW - registrationEvent[i].TimeStamp;
					if (diffTime >= registrationEvent[i].HoldTime) {
						retVal = true;
						registrationBoomSectionStatus[i] = stateCandidate;
						registrationEvent[i].EventFlag = false;
					}
				}
			}

			return retVal;
		}

		private void InsertLeftPolyline(int section, List<PointF> storedPoints) {
			int currPolygonId = -1;
			int activeIndex = 0;
			while (activeIndex < activePolygons.Count) {
				// Looks for the open polygon that ends on the section just to the left of the
				// stored one.
				if (activePolygons[activeIndex].EndSection != section - 1) {
					++activeIndex;
					continue;
				}

				currPolygonId = activeIndex;
				break;
			}
			
			if (currPolygonId == -1) {
				return;
			}

			var neighbourPoints = activePolygons[currPolygonId].RightPoints.ToArray();
			for (int i = 0; i < storedPoints.Count; i++) {
				float distance = Geometry.DistanceToPolyline(storedPoints[i], neighbourPoints);
				if (distance <= PolygonGenerator.DIST_TO_POLYGON) {
					int index = Geometry.NearestCoordinate(neighbourPoints, storedPoints[i]);
					if (i > 0) {
						var shiftedStoreP = storedPoints[i-1];
						// Steps back along the neighbour while its points stay within 0.1 of the
						// stored segment, so the splice starts where the two edges meet.
						while (index > 0 && Geometry.DistanceToLineSegment(
							neighbourPoints[index], shiftedStoreP, storedPoints[i])
							< PolygonGenerator.DIST_TO_POLYGON) {
							--index;
						}
					}

					var shiftedStoreP2 = storedPoints[storedPoints.Count - 1];
					int index2 = Geometry.NearestCoordinate(neighbourPoints, shiftedStoreP2);

					// The neighbour edge is rebuilt as: its points up to the start of the join,
					// then the stored points, then its points from the one nearest the stored end.
					activePolygons[currPolygonId].RightPoints.Clear();
					for (int ix = 0; ix < (index + 1); ix++) {
						activePolygons[currPolygonId].RightPoints.Add(neighbourPoints[ix]);
					}

					for (int ix = i; ix < storedPoints.Count; ix++) {
						activePolygons[currPolygonId].RightPoints.Add(storedPoints[ix]);
					}

					for (int ix = index2; ix < neighbourPoints.Length; ix++) {
						activePolygons[currPolygonId].RightPoints.Add(neighbourPoints[ix]);
					}

					break;
				}
			}
		}

		private void InsertRightPolyline(int section, List<PointF> storedPoints) {
			int currPolygonId = -1;
			int activeIndex = 0;
			while (activeIndex < activePolygons.Count) {
				// Mirrors InsertLeftPolyline, using the open polygon that starts on the section
				// just to the right.
				if (activePolygons[activeIndex].StartSection != section + 1) {
					++activeIndex;
					continue;
				}

				currPolygonId = activeIndex;
				break;
			}

			if (currPolygonId == -1) {
				return;
			}

			var neighbourPoints = activePolygons[currPolygonId].LeftPoints.ToArray();
			for (int i = 0; i < storedPoints.Count; i++) {
				PointF targetPoint = storedPoints[i];
				float distance = Geometry.DistanceToPolyline(targetPoint, neighbourPoints);
				if (distance <= PolygonGenerator.DIST_TO_POLYGON) {
					int index = Geometry.NearestCoordinate(neighbourPoints, targetPoint);
					if (i > 0) {
						var shiftedStoreP = storedPoints[i - 1];
						while (index > 0 && Geometry.DistanceToLineSegment(
							neighbourPoints[index], shiftedStoreP, targetPoint)
							< PolygonGenerator.DIST_TO_POLYGON) {
							--index;
						}
					}

					PointF sp2 = storedPoints[storedPoints.Count - 1];
					int index2 = Geometry.NearestCoordinate(neighbourPoints, sp2);

					activePolygons[currPolygonId].LeftPoints.Clear();
					for (int ix = 0; ix < (index + 1); ix++) {
						activePolygons[currPolygonId].LeftPoints.Add(neighbourPoints[ix]);
					}

					for (int ix = i; ix < storedPoints.Count; ix++) {
						activePolygons[currPolygonId].LeftPoints.Add(storedPoints[ix]);
					}

					for (int ix = index2; ix < neighbourPoints.Length; ix++) {
						activePolygons[currPolygonId].LeftPoints.Add(neighbourPoints[ix]);
					}

					break;
				}
			}
		}
		#endregion PrivateMethods
	}
}
