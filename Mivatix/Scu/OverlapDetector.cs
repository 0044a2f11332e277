using System;
using System.Collections.Generic;
using System.Drawing;
using Mivatix.Common;

namespace Mivatix.Scu {
	internal class OverlapDetector {

		private const float MAX_OVERLAP = 0.975f;
		private readonly SectionController scu;
		private readonly PolygonGenerator gen;

		private SectionPosition detSection;
		private SectionPosition detSection_FB;

		public OverlapDetector(SectionController controller, PolygonGenerator generator) {
			scu = controller;
			gen = generator;
		}

		public void Update(float speed) {

			if (!gen.Initialized) return;
			if (!scu.MainSwitchStatus) return;

			// calculate field boundary overlap detection
			float fb_timeOffset = FieldBoundaryFrontOverlap / speed;
			float fb_enable = TEnable + fb_timeOffset;
			float fb_disable = TDisable - fb_timeOffset;
			// The lock lasts twice the enable/disable latency gap, in ms. For example, TEnable 1.2
			// and TDisable 0.7 with no offset give 2000*0.5=1000.
			float fb_lockTime = 2000F * Math.Abs( fb_enable - fb_disable );

			// The lateral overlap factor is capped at 0.975 so that the inset edge points never
			// collapse onto each other.
			float fb_overlapFactor = Math.Min(FieldBoundaryOverlap, MAX_OVERLAP);
			// This is the heading rotated 90 degrees, which gives the lateral direction along the
			// boom. It is scaled later by the section width.
			PointF fbVec = new PointF(fb_overlapFactor * scu.HeadingVector.Y, -fb_overlapFactor * scu.HeadingVector.X);
			PointF fb_frontVec = new PointF( FieldBoundaryFrontOverlap * scu.HeadingVector.X, FieldBoundaryFrontOverlap * scu.HeadingVector.Y);

			// calculate section overlap detection
			float timeOffset = FrontOverlap / speed;
			// This is the age in ms a polygon needs before it can trigger detection: 3000 plus the
			// look-ahead time. For example, FrontOverlap 2 at speed 4 gives 3000+500=3500.
			int detTime = (int)(3000F + 1000F * Math.Abs(timeOffset));
			float enable = TEnable + timeOffset;
			float disable = TDisable - timeOffset;
			float lockTime = 2000F * Math.Abs(enable - disable);

			float overlapFactor = Math.Min(Overlap, MAX_OVERLAP);
			PointF vec = new PointF(overlapFactor * scu.HeadingVector.Y, -overlapFactor * scu.HeadingVector.X);
			PointF frontVec = new PointF(FrontOverlap * scu.HeadingVector.X, FrontOverlap * scu.HeadingVector.Y);

			detSection = new SectionPosition();
			detSection_FB = new SectionPosition();

			// detection counter initializations
			int seq_cnt = 0;
			int[] prev_cell_det_ssp = new[] { -2, -2 };
			int[] prev_cell_det_sep = new[] { -2, -2 };
			List<int> det_polygons = new List<int>();
			int prev_polygon_det = 0;

			// check all sections
			for (int section = 0; section < scu.Boom.Sections.Length; section++) {

				// check section inoperative
				if (ValidateOperatingStatus(section)) continue;

				detSection_FB = CalcSectionDetectionPos(fbVec, fb_frontVec, section);

				SectionPosition fb_stampSection = new SectionPosition {
					SSP = scu.BoomSectionCommandEvents[section].SSP_FB,
					SEP = scu.BoomSectionCommandEvents[section].SEP_FB
				};

				// update section lock state regarding field boundary detection
				scu.BoomSectionCommandEvents[section].EventFlag_FB = UpdateSectionLock(detSection_FB, scu.BoomSectionCommandEvents[section].EventFlag_FB, fb_lockTime, fb_stampSection, scu.BoomSectionCommandEvents[section].TimeStamp_FB);

				// if field boundary event flag set, do not check other events
				if (scu.BoomSectionCommandEvents[section].EventFlag_FB) continue;

				detSection = CalcSectionDetectionPos(vec, frontVec, section);

				SectionPosition stampSection =
					new SectionPosition {
						SSP = scu.BoomSectionCommandEvents[section].SSP,
						SEP = scu.BoomSectionCommandEvents[section].SEP
					};

				// update section lock state regarding cut discrimination detection
				scu.BoomSectionCommandEvents[section].EventFlag = UpdateSectionLock(detSection, scu.BoomSectionCommandEvents[section].EventFlag, lockTime, stampSection, scu.BoomSectionCommandEvents[section].TimeStamp);

				// if cut discrimination event flag set, do not check other events
				if (scu.BoomSectionCommandEvents[section].EventFlag) continue;

				// check spray status in field boundary is not turned off
				bool estatus_fb = ContourDetection(FieldBoundaryOverlap, detSection_FB);

				// check spray status regarding headland clipping
				bool estatus_headland = false;
				// Headland zones are checked only when the section is inside the field boundary.
				// Otherwise the section is already off.
				if (ExcludeHeadland && estatus_fb) {
					estatus_headland = PolygonDetectionLoop(detTime, detSection, scu.Boom.Sections[section].Width, ref seq_cnt, scu.FieldControl.HeadlandZones);
				}

				// check spray status regarding cell clipping
				bool estatus = false;
				if (estatus_fb && !estatus_headland) {
					estatus = CellPolygonDetectionLoop(detTime, detSection, scu.Boom.Sections[section].Width,
													   ref prev_cell_det_ssp, ref prev_cell_det_sep,
													   ref det_polygons, ref prev_polygon_det);
				}

				//check command
				OnOffStatus cmd = scu.Boom.Sections[section].Command;
				// The section is ON only when it is inside the boundary, not over sprayed cells
				// and not in a headland.
				OnOffStatus newCmd = estatus_fb && !estatus && !estatus_headland ? OnOffStatus.ON : OnOffStatus.OFF;

				// detection if command has changed
				bool commandChanged = cmd != newCmd;

				// when check boundaries, and not in respray, and no headland drive
				bool en = newCmd == OnOffStatus.ON;
				// Before a switch-off, a boundary or polygon breach is rechecked at the control
				// position when the enable latency exceeds the disable latency. That recheck can
				// cancel the switch-off.
				if (commandChanged && !en && !estatus_headland) {

					// if other bounds return commands in respray mode
					bool fb_breached = !estatus_fb && fb_enable > fb_disable;
					bool pol_breached = estatus && enable > disable;

					if (fb_breached || pol_breached) {
						newCmd = ControlDetection(frontVec, fb_frontVec, section);
						commandChanged = cmd != newCmd;
					}
				}

				// get new fieldboundary detection factor because of section width
				// and modify overlap switch off regarding width
				if (commandChanged && en && ExcludeHeadland) {
					float mod_overlap = 1.0F-(Overlap);
					commandChanged = ContourDetection(mod_overlap, detSection);
				}


				if (commandChanged) {
					// An event, and with it a lock, is recorded only for the transitions where the
					// latency ordering favours it. The && binds tighter than the ||.
					bool cmdEvent1 = en && enable > disable && !estatus || !en && enable < disable && (estatus || estatus_headland);
					bool cmdEvent2 = en && fb_enable > fb_disable && estatus_fb || !en && fb_enable < fb_disable && !estatus_fb;

					// Set the command event with the position recorded
					SetCmdEvent(en, section, frontVec, fb_frontVec, cmdEvent1, cmdEvent2);

					// update status commands
					scu.Boom.Sections[section].Command = newCmd;
				}
			}
		}

		/// <summary>
		/// A section that is OFF looks ahead from the enable boom, pushed forward by the front
		/// overlap. A section that is ON looks from the disable boom, pulled back. The edge points
		/// are moved inward by width times the overlap factor.
		/// </summary>
		private SectionPosition CalcSectionDetectionPos(PointF overlapvector, PointF frontoverlapvector, int sectionNum) {

			SectionPosition section = new SectionPosition();

			// calculate section detection positions
			PointF vector = overlapvector;

			vector.X = scu.Boom.Sections[sectionNum].Width * overlapvector.X;
			vector.Y = scu.Boom.Sections[sectionNum].Width * overlapvector.Y;

			if (scu.Boom.Sections[sectionNum].Status == OnOffStatus.OFF) {
				section.SSP.X = scu.VirtualEnableBoom[sectionNum].SSP.X + vector.X + frontoverlapvector.X;
				section.SSP.Y = scu.VirtualEnableBoom[sectionNum].SSP.Y + vector.Y + frontoverlapvector.Y;
				section.SEP.X = scu.VirtualEnableBoom[sectionNum].SEP.X - vector.X + frontoverlapvector.X;
				section.SEP.Y = scu.VirtualEnableBoom[sectionNum].SEP.Y - vector.Y + frontoverlapvector.Y;
				section.ERP.X = scu.VirtualEnableBoom[sectionNum].ERP.X + frontoverlapvector.X;
				section.ERP.Y = scu.VirtualEnableBoom[sectionNum].ERP.Y + frontoverlapvector.Y;
			}
			else {
				section.SSP.X = scu.VirtualDisableBoom[sectionNum].SSP.X + vector.X - frontoverlapvector.X;
				section.SSP.Y = scu.VirtualDisableBoom[sectionNum].SSP.Y + vector.Y - frontoverlapvector.Y;
				section.SEP.X = scu.VirtualDisableBoom[sectionNum].SEP.X - vector.X - frontoverlapvector.X;
				section.SEP.Y = scu.VirtualDisableBoom[sectionNum].SEP.Y - vector.Y - frontoverlapvector.Y;
				section.ERP.X = scu.VirtualDisableBoom[sectionNum].ERP.X - frontoverlapvector.X;
				section.ERP.Y = scu.VirtualDisableBoom[sectionNum].ERP.Y - frontoverlapvector.Y;
			}

			return section;
		}

		/// <summary>
		/// This uses the opposite boom from CalcSectionDetectionPos: an OFF section looks from the
		/// disable boom and an ON section from the enable boom.
		/// </summary>
		private PointF CalcSectionControlPos(PointF frontoverlapvector, int sectionNum) {

			PointF front = new PointF();

			// calculate section control position
			if (scu.Boom.Sections[sectionNum].Status == OnOffStatus.OFF) {
				front.X = scu.VirtualDisableBoom[sectionNum].ERP.X - frontoverlapvector.X;
				front.Y = scu.VirtualDisableBoom[sectionNum].ERP.Y - frontoverlapvector.Y;
			}
			else {
				front.X = scu.VirtualEnableBoom[sectionNum].ERP.X + frontoverlapvector.X;
				front.Y = scu.VirtualEnableBoom[sectionNum].ERP.Y + frontoverlapvector.Y;
			}

			return front;
		}

		private bool ContourDetection(float overlap, SectionPosition section) {
			// check spray status regarding contour discrimination
			bool status = false;
			// Without a field boundary, every position counts as inside.
			if (!scu.FieldControl.HasFieldBoundary) {
				return status = true;
			}

			// At an overlap of 0.5 or less, both edge points must be inside; above it, either one
			// is enough.
			if (overlap <= .5) {
				status = InPolygon(scu.FieldControl.FieldBoundary, section.SSP) && InPolygon(scu.FieldControl.FieldBoundary, section.SEP);
			}
			else {
				status = InPolygon(scu.FieldControl.FieldBoundary, section.SSP) || InPolygon(scu.FieldControl.FieldBoundary, section.SEP);
			}
			return status;
		}

		/// <summary>
		/// A set lock clears once the section has moved past the stamped edge line in the heading
		/// direction, or once lockTime ms have passed. A flag that is clear stays clear.
		/// </summary>
		private bool UpdateSectionLock(SectionPosition section, bool cmdEvent, float lockTime, SectionPosition positionStamp, int timeStamp) {
			// ignore bound (default: bigger section overlap as outer field boundary)
			if (cmdEvent) {
				// check section position change respective angle between box corners
				bool signChkPosChanged = CheckSectionPosition(scu.HeadingVector, section, positionStamp);
				// check lock time of the last event
				bool signChkTimeElapsed = (scu.controlUpdateTOW - timeStamp) >= lockTime;
				if (signChkPosChanged || signChkTimeElapsed) {
					cmdEvent = false;
				}
			}
			return cmdEvent;
		}

		private bool ValidateOperatingStatus(int sectionNum) {

			bool isChecked = scu.Boom.Sections[sectionNum].OpStatus != OperationStatus.On;

			if (isChecked) {
				ResetSectionCommandEvent(sectionNum);
			}

			return isChecked;
		}

		private OnOffStatus ControlDetection(PointF frontOverlapVec, PointF frontOverlapVec_FB, int section) {

			// check the section in the field boundary, the polygons are detected by section detection
			bool isDetected = false;
			bool fb_contour = true;

			// section controll position
			PointF controlpos = CalcSectionControlPos(frontOverlapVec_FB, section);

			// section controll position in field boundary
			if (scu.FieldControl.HasFieldBoundary) {
				fb_contour = InPolygon(scu.FieldControl.FieldBoundary, controlpos);
			}

			// section control position
			controlpos = CalcSectionControlPos(frontOverlapVec, section);

			// detect sections with storred polygons
			if (fb_contour) {
				foreach (PolygonGenerator.StoredPolygon storedPolygon in gen.StoredPolygons) {
					isDetected = InPolygon(storedPolygon, controlpos);
					if (isDetected) {
						break;
					}
				}
			}

			OnOffStatus newCmd = fb_contour && !isDetected ? OnOffStatus.ON : OnOffStatus.OFF;

			return newCmd;
		}

		private void SetCmdEvent(bool sectionEnable, int sectionNum, PointF frontoverlapvector, PointF frontoverlapvector_FB, bool polygonEvent, bool boundaryEvent) {
			if (polygonEvent) {
				PointF storedSSP = sectionEnable ? scu.VirtualEnableBoom[sectionNum].SSP + frontoverlapvector : scu.VirtualDisableBoom[sectionNum].SSP - frontoverlapvector;
				PointF storedSEP = sectionEnable ? scu.VirtualEnableBoom[sectionNum].SEP + frontoverlapvector : scu.VirtualDisableBoom[sectionNum].SEP - frontoverlapvector;

				scu.BoomSectionCommandEvents[sectionNum].EventFlag = true;
				scu.BoomSectionCommandEvents[sectionNum].TimeStamp = scu.controlUpdateTOW;
				scu.BoomSectionCommandEvents[sectionNum].SSP = storedSSP;
				scu.BoomSectionCommandEvents[sectionNum].SEP = storedSEP;
			}
			if (boundaryEvent) {
				PointF storedSSP = sectionEnable ? scu.VirtualEnableBoom[sectionNum].SSP + frontoverlapvector_FB : scu.VirtualDisableBoom[sectionNum].SSP - frontoverlapvector_FB;
				PointF storedSEP = sectionEnable ? scu.VirtualEnableBoom[sectionNum].SEP + frontoverlapvector_FB : scu.VirtualDisableBoom[sectionNum].SEP - frontoverlapvector_FB;

				scu.BoomSectionCommandEvents[sectionNum].EventFlag_FB = true;
				scu.BoomSectionCommandEvents[sectionNum].TimeStamp_FB = scu.controlUpdateTOW;
				scu.BoomSectionCommandEvents[sectionNum].SSP_FB = storedSSP;
				scu.BoomSectionCommandEvents[sectionNum].SEP_FB = storedSEP;
			}
		}

		/// <summary>
		/// This is an even-odd ray cast over the closed outline: the first cross edge, the right
		/// side forward, the last cross edge, then the left side backward. The polygon needs at
		/// least one point on each side.
		/// </summary>
		private static bool InPolygon(PolygonGenerator.StoredPolygon pol, PointF point) {
			int n = pol.RightPoints.Length;
			bool oddNodes = false;

			if (TestEdgeCross(point, pol.LeftPoints[0], pol.RightPoints[0])) {
				oddNodes = !oddNodes;
			}

			//check for odd nodes and toggle
			if (TestEdgeCross(point, pol.RightPoints[n - 1], pol.LeftPoints[n - 1])) {
				oddNodes = !oddNodes;
			}

			//check the middle parts of left and right boundary vectors
			for (int i = 1, j = n - 2; i < n; j--, i++) {
				//check for odd node and toggle
				if (TestEdgeCross(point, pol.RightPoints[i - 1], pol.RightPoints[i])) {
					oddNodes = !oddNodes;
				}
				//check for odd node and toggle
				if (TestEdgeCross(point, pol.LeftPoints[j + 1], pol.LeftPoints[j])) {
					oddNodes = !oddNodes;
				}
			}

			return oddNodes;
		}

		private static bool TestEdgeCross(PointF point, PointF linepoint1, PointF linepoint2) {
			// The strict/non-strict Y comparison ensures that a horizontal edge never reaches the
			// division.
			return ((linepoint2.Y > point.Y) != (linepoint1.Y > point.Y)) &&
					(point.X < (linepoint1.X - linepoint2.X) * (point.Y - linepoint2.Y) / (linepoint1.Y - linepoint2.Y) + linepoint2.X);
		}

		private static bool CheckSectionPosition(PointF headingvector, SectionPosition sectionPos, SectionPosition referencePos) {
			// test result: different position respective storred section position
			PointF testvec = new PointF();
			testvec.X = referencePos.SSP.X + headingvector.X;
			testvec.Y = referencePos.SSP.Y + headingvector.Y;

			float cx = referencePos.SEP.X - referencePos.SSP.X;
			float cy = referencePos.SEP.Y - referencePos.SSP.Y;

			// A point counts as ahead when it lies on the same side of the stamped SSP-SEP line as
			// SSP plus the heading. Both current edge points must be ahead.
			bool test = (cx * (testvec.Y - referencePos.SSP.Y) - cy * (testvec.X - referencePos.SSP.X)) > 0;
			bool det1 = (cx * (sectionPos.SSP.Y - referencePos.SSP.Y) - cy * (sectionPos.SSP.X - referencePos.SSP.X)) > 0;
			bool det2 = (cx * (sectionPos.SEP.Y - referencePos.SSP.Y) - cy * (sectionPos.SEP.X - referencePos.SSP.X)) > 0;

			return test & det1 & det2;
		}

		private bool PolygonDetectionLoop(int detectionTimeThreshold, SectionPosition section, float sectionWidth, ref int polyID,
			List<PolygonGenerator.StoredPolygon> polygons) {
			bool detssp = false;
			bool detsep = false;

			bool sq_overlap = Overlap <= .5F;
			// With overlap above 0.5 on a section wider than 1.5, the ERP must also fall inside
			// some polygon before the section counts as covered.
			bool det3 = sq_overlap || !(sectionWidth > 1.5F);

			// detection sequence for polygons inside the polygon range, expected section overlap detection
			int counter = polyID - polygons.Count; //  decreased counter
			// polyID is passed by ref and shared by all sections in one Update call, so the next
			// section starts its search at the polygon where this one found a hit.
			for (int i = polyID; i < polygons.Count + polyID; ++i, ++counter) {

				// This walk starts at the last detected index and wraps around. When polyID > 0, i
				// runs from polyID to Count-1 while counter is negative, then counter runs
				// 0..polyID-1. Every polygon is visited exactly once, with the previous hit tried
				// first.
				int currentPolyID = counter < 0 ? i : counter; //   decreased or increased index
				PolygonGenerator.StoredPolygon pd = polygons[currentPolyID];

				int dt = scu.controlUpdateTOW - pd.TimeStamp;

				// ignore polygons younger than the detection time threshold
				if (dt < detectionTimeThreshold && dt >= 0) continue;

				if (!detssp) detssp = InPolygon(pd, section.SSP);
				if (!detsep) detsep = InPolygon(pd, section.SEP);
				if (!det3) det3 = InPolygon(pd, section.ERP);

				// Low overlap settings switch off when either edge point is covered; high settings
				// need both. The flags accumulate across polygons, so SSP and SEP may be covered
				// by different polygons.
				bool sq_detection = sq_overlap ? (detssp | detsep) : (detssp & detsep);

				if (sq_detection && det3) {
					polyID = currentPolyID; // save last detected polygon ID, independent whether decreased or increased
					return true; //   detection loop successful exit			
				}
			}

			return false;
		}

		private bool CellPolygonDetectionLoop(int detectionTimeThreshold, SectionPosition section, float sectionWidth, ref int[] prevCellIDssp, ref int[] prevCellIDsep,
			ref List<int> polygonList, ref int prevDetectedPolygonID) {
			bool detssp = false;
			bool detsep = false;

			bool sq_overlap = Overlap <= .5F;
			bool det3 = sq_overlap || !(sectionWidth > 1.5F);

			int[] cellIDssp = DetermineCell(section.SSP);
			int[] cellIDsep = DetermineCell(section.SEP);

			// The candidate list is rebuilt only when either edge point changes cell. The initial
			// {-2,-2} from Update never matches a real cell or -1, so the first section always
			// builds the list.
			bool detParamssp = cellIDssp[0] != prevCellIDssp[0] || cellIDssp[1] != prevCellIDssp[1];
			bool detParamsep = cellIDsep[0] != prevCellIDsep[0] || cellIDsep[1] != prevCellIDsep[1];

			// polygonList and the previous cells are shared across sections within one Update
			// call. A section whose points fall in the same cells reuses the previous section's
			// candidates and resume index.
			if (detParamssp || detParamsep) {

				// if in cell
				polygonList = new List<int>();

				bool ssp = cellIDssp[0] != -1;
				bool sep = cellIDsep[0] != -1;
				bool detSame = cellIDssp[0] == cellIDsep[0] && cellIDssp[1] == cellIDsep[1];

				// when ssp in cell, fill in candidates
				if (ssp) {
					// The SSP cell's polygons are added first. The SEP cell is added only if it
					// differs, which keeps duplicates out of the list. If either point lies
					// outside the matrix, the polygons kept beyond the matrix are appended as
					// well.
					polygonList.AddRange(gen.Matrix[cellIDssp[0], cellIDssp[1]]);
				}

				// when sep is another cell, fill some more candidates
				if (sep && !detSame) {
					polygonList.AddRange(gen.Matrix[cellIDsep[0], cellIDsep[1]]);
				}

				// when one position is beyond the matrix, perform default detection
				if (!ssp || !sep) {
					polygonList.AddRange(gen.BeyondMatrix);
				}

				prevCellIDssp = cellIDssp;
				prevCellIDsep = cellIDsep;
				prevDetectedPolygonID = 0;
			}

			//detection sequence for polygons inside all cells, expected section overlap detection

			int counter = prevDetectedPolygonID - polygonList.Count; // decreased counter value	
			// This is the same wrap-around walk as in PolygonDetectionLoop, but it runs over
			// indices into polygonList, which map into gen.StoredPolygons.
			for (int i = prevDetectedPolygonID; i < polygonList.Count + prevDetectedPolygonID; ++i, ++counter) {

				int currentPolyIndxIndex = counter < 0 ? i : counter; // decreased or increased index
				int currentPolyID = polygonList[currentPolyIndxIndex];
				PolygonGenerator.StoredPolygon polygonData = gen.StoredPolygons[currentPolyID];

				int dt = scu.controlUpdateTOW - polygonData.TimeStamp;

				// ignore polygons younger than the detection time threshold
				if (dt < detectionTimeThreshold && dt >= 0) continue;

				if (!detssp) detssp = InPolygon(polygonData, section.SSP);
				if (!detsep) detsep = InPolygon(polygonData, section.SEP);
				if (!det3) det3 = InPolygon(polygonData, section.ERP);

				bool sq_detection = sq_overlap ? (detssp | detsep) : (detssp & detsep);

				if (sq_detection && det3) {
					prevDetectedPolygonID = currentPolyIndxIndex; // save last detected polygon ID, independent whether decreased or increased
					return true; //   detection loop successful exit
				}
			}

			return false;
		}

		private static int[] DetermineCell(PointF pos) {

			// Cells are 128 units wide, because the shift by 7 divides by 128. The shift rounds
			// down, so -50 lands in rank -1 and +50 in rank 0. With the offset of 31 for negative
			// and 32 for positive, X=-50 gives cell 30 and X=50 gives cell 32. Far
			// negative values give a negative index, which the range check below maps to -1.
			int x = ((int)pos.X >> PolygonGenerator.DIM_CELL); // determine cell x rank
			x += pos.X < 0 ? 31 : 32; // take sign into account

			int y = ((int)pos.Y >> PolygonGenerator.DIM_CELL); // determine cell y rank
			y += pos.Y < 0 ? 31 : 32; // take sign into account

			int[] cell = new[] { x, y };

			if (IsOutsideMatrix(cell)) {
				cell = new[] { -1, -1 };
			}

			return cell;
		}

		/// <summary>
		/// The matrix is 64 by 64 (indices 0..63), and a cell outside it is reported as {-1,-1}.
		/// Callers test only element 0 against -1.
		/// </summary>
		private static bool IsOutsideMatrix(int[] cellID) {
			return !(cellID[0] <= 63 && cellID[1] <= 63 && cellID[0] >= 0) ||
				   (cellID[1] < 0);
		}

		public void ResetBoomCommandEvents() {
			for (int n = 0; n < scu.Boom.NumberOfSections; n++) {
				ResetSectionCommandEvent(n);
			}
		}

		private void ResetSectionCommandEvent(int section) {
			// auto control off, when event command is reset
			if (scu.IsSelvodexSprayer) {
				scu.Boom.Sections[section].Command = OnOffStatus.OFF;
			}
			scu.BoomSectionCommandEvents[section].EventFlag = false;
			scu.BoomSectionCommandEvents[section].EventFlag_FB = false;
		}

		public float Overlap { get; set; }

		public float FieldBoundaryOverlap { get; set; }

		public float FrontOverlap { get; set; }

		public float FieldBoundaryFrontOverlap { get; set; }

		public float TEnable { get; set; }

		public float TDisable { get; set; }

		public bool ExcludeHeadland {
			get {
				return scu.ExcludeHeadlands && scu.FieldControl.HasHeadlandZones;
			}
		}

	}
}
