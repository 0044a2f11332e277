/*
 * Computes cross-track and heading offsets of a vehicle against a closed contour. The contour is a
 * point array whose last point repeats the first, and an older variant derives its own
 * antenna-corrected and look-ahead positions. In ContourGuidance, Update finds the vehicle's
 * nearest segment and raises ContourIndexChanged when that segment changes for the main or
 * auxiliary channel. It then measures the signed vehicle offset, walks the carrot point's
 * projection along the contour, and measures the offset and heading there. Heading must be set
 * before Update, because the error sign and OffTrackHeading3 compare each segment's direction with
 * it. ContourGuidance_old needs Coordinates filled before Update and keeps its own vehicle,
 * look-ahead, projection and error state in private fields.
 */
using System;
using Mivatix.Crs;

namespace Mivatix.Nav
{
	public class ContourGuidance
	{
		
		// VARIABLES FÜR DIE KONTURERKENNUNG...
		int prevContourIndexMain = 0;
		int prevContourIndexAux = 0;
		
		public event NearestLineIndexChangedEventHandler ContourIndexChanged;
		
		public Cartesian[] Swath { get; set; }
		
		
		Cartesian VehPos { get; set;}
		public Cartesian CarrotPos { get; set; }
		public Cartesian CarrotPosProj { get; set; }
		
		
		
		public double OffTrackError { get; private set; }
		public double OffTrackError2 { get; private set; }
		public double OffTrackHeading { get; private set; }
		
		public double OffTrackHeading3 { get; private set; }
		
		public bool AtoB { get; private set; }
		
		/// <summary>
		/// Write-only from outside and compared against segment directions folded with Math.PI, so
		/// it is taken in radians.
		/// </summary>
		public float Heading { private get; set; }
		
		public ContourGuidance()
		{
			VehPos = new Cartesian();
			CarrotPos = new Cartesian();
			CarrotPosProj = new Cartesian();
		}
		
		
		/// <summary>
		/// Offsets are measured at the vehicle position; the carrot position is projected onto the
		/// contour to give the heading offset. With no swath or a single point every output is
		/// zeroed.
		/// </summary>
		public void Update(Cartesian vehiclePosition, Cartesian predictedVehiclePosition, bool isMain)
        {
        	VehPos = vehiclePosition;
        	CarrotPos = predictedVehiclePosition;
        	
			if (Swath == null || Swath.Length < 2)
            {
				OffTrackError = 0;
				OffTrackError2 = 0;
				OffTrackHeading = 0;
				OffTrackHeading3 = 0;
			} else {
				// Segment ix runs from Swath[ix] to the following point; it is found from the
				// vehicle position, not from the carrot.
				int ix = CrsDefs.NearestLineSegment(Swath, VehPos);
				
				// Main and auxiliary callers keep separate last indices, so alternating calls do
				// not raise the event every time; the bool argument tells subscribers which
				// channel moved.
				if (isMain && prevContourIndexMain != ix) {
					prevContourIndexMain = ix;
					if(ContourIndexChanged != null) ContourIndexChanged.Invoke(this, true);
				}
				
				if (!isMain && prevContourIndexAux != ix) {
					prevContourIndexAux = ix;
					if(ContourIndexChanged != null) ContourIndexChanged.Invoke(this, false);
				}
				
				// calcOffTrackError also writes OffTrackHeading3 and AtoB, and the second call
				// below overwrites them, so after Update both describe the carrot's segment, not
				// the vehicle's.
				OffTrackError = calcOffTrackError(VehPos, ix);
				
				// ix is passed by ref and comes back as the segment holding the carrot projection,
				// which the next line measures against.
				CarrotPosProj = calcProjection(CarrotPos, ref ix);
				OffTrackError2 = calcOffTrackError(CarrotPos, ix);
				OffTrackHeading = (float)calcOffTrackHeading();
			}		
        }
		
		/// <summary>
		/// Treats a PointToLineProjection result in 0..1 as lying inside a segment. Past the
		/// current segment's end it recurses forward. Inside the previous segment it steps back
		/// one. Before the previous segment's start it recurses backward. In the gap at the vertex
		/// between both segments it returns that vertex. index ends on the segment whose start
		/// point was used.
		/// </summary>
		private Cartesian calcProjection(Cartesian pos, ref int index) {
			// indexNext is the following point; the modulo wraps to 0 past the
			// duplicated closing point. Example with Length 5: index 3 gives 0.
			int indexNext = (index+1) % (Swath.Length-1);
			int indexPrev = index-1;
			// Index 0 wraps back to Length-2, the last distinct point, because Swath[Length-1]
			// repeats Swath[0].
			if (indexPrev < 0) indexPrev = Swath.Length-2;
			
			double t = CrsDefs.PointToLineProjection(Swath[index], Swath[indexNext], pos);
			double tneu = CrsDefs.PointToLineProjection(Swath[indexPrev], Swath[index], pos);
			
			
						
			if (t >=0 && t <= 1) return CrsDefs.PointToLineProjectionCoord(Swath[index], Swath[indexNext], pos);
			else if (t>1){
				index = indexNext;
				return calcProjection(pos, ref index);
			}
			else if (tneu >= 0 && tneu <=1){
				int store = index;
				index = indexPrev;
				return CrsDefs.PointToLineProjectionCoord(Swath[index], Swath[store], pos);
			}
			else if (tneu < 0){
				index = indexPrev;
				return calcProjection(pos, ref index);
			}
			else {
				return Swath[index];
			}
		}
		
		private double calcOffTrackError(Cartesian pos, int index) {
			int ix1 = index;
			int ix2 = (index+1) % (Swath.Length-1);
			
			double lineHeading = Mivatix.Crs.CrsDefs.LineHeading(Swath[ix1], Swath[ix2]);		
            
            // dh stays unwrapped for the direction test below; only the copy in OffTrackHeading3
            // is normalized.
            double dh = lineHeading - Heading;     
            
            OffTrackHeading3 = dh;
            while (OffTrackHeading3 < -Math.PI) OffTrackHeading3 += 2*Math.PI;
            while (OffTrackHeading3 > Math.PI) OffTrackHeading3 -= 2*Math.PI;
            // After wrapping to -pi..pi, values beyond ±pi/2 are shifted by pi, so
            // OffTrackHeading3 ends in -pi/2..pi/2 regardless of travel direction. Example: dh 2.5
            // stays 2.5 after wrapping, then 2.5 - pi gives about -0.64.
            if (OffTrackHeading3 < -Math.PI/2) OffTrackHeading3 = Math.PI+OffTrackHeading3;
            if (OffTrackHeading3 > Math.PI/2) OffTrackHeading3 -= Math.PI;
			
			double signedDistance = Mivatix.Crs.CrsDefs.SignedDistanceToLineSegment(pos, Swath[ix1], Swath[ix2]);
			// A heading within 90° of the segment direction counts as travelling A to B and keeps
			// the sign; otherwise the sign flips so the offset stays relative to the vehicle. The
			// 3pi/2 bound catches unwrapped differences: dh -5 has magnitude above 4.71 and still
			// counts as A to B.
			if (Math.Abs(dh) < Math.PI/2 || Math.Abs(dh) > 3*Math.PI/2) {
				AtoB = true;
				return signedDistance;
			} else {
				AtoB = false;
				return -signedDistance;
			}
		}
		
		private double calcOffTrackHeading() {
			// alph gives which side of the vehicle-to-projection line the carrot lies on; be is
			// the angle between vehicle-to-carrot and vehicle-to-projection.
			double alph = Mivatix.Crs.CrsDefs.SignedDistanceToLineSegment(CarrotPos, VehPos, CarrotPosProj);
			double be = Mivatix.Crs.CrsDefs.AngleBetweenLines(VehPos, CarrotPos, VehPos, CarrotPosProj);
			
			// Verwende Versatz des PRojektionspunktes von Nav-Carrot im Quellsystem (nach vorn)
			// Anpassung des Vorzeichens der OT-Heading
			if (alph < 0) {
				return be;
			} else {
				return -be;
			}
		}
	}
	
	/// <summary>
	/// Takes raw position, heading and roll, applies antenna and user offsets, places a look-ahead
	/// point ahead of the vehicle, and measures errors on the closed Coordinates loop.
	/// </summary>
	public class ContourGuidance_old
	{
		public Cartesian[] Coordinates;
		
		Cartesian vehPosBeforeIns; // position vehicle raw, delivered by GPS
		Cartesian vehPosAfterIns; // position vehicle after correction with INS-data
		
		Cartesian vehNavPos;
		
		Cartesian vehPosProj;
		Cartesian vehNavPosProj;
		
		Cartesian antOffset;
		
		float translationDistance;
		float usrOffsetX;
		int cciVehPos;
		int cciVehNavPos;
		
		double otError;
		double otError2;
		double otHeading;
		
		public ContourGuidance_old(Cartesian antennaOffset)
		{
			vehPosBeforeIns = new Cartesian();
			vehPosAfterIns = new Cartesian();
			
			vehNavPos = new Cartesian();
			
			antOffset = new Cartesian();
			antOffset = antennaOffset;
			
			translationDistance = 4.0f;		// normal der Routinenrichtung um NavOrt zu ermitteln
			
			cciVehPos = 0;				// NearestContourIndex der antOffset-Position
		}
		
		#region METHODS
		public void Update(Cartesian vehicleCoord, float heading, float roll)
		{
			vehPosBeforeIns = vehicleCoord;
			// Angles are negated before cos and sin, so sinYaw equals -sin(heading).
			double cosYaw = Math.Cos(-heading);
			double sinYaw = Math.Sin(-heading);
			double cosRoll = Math.Cos(-roll);
			double sinRoll = Math.Sin(-roll);
		
			// Berechnung der Position des Fahrzeugs; keine zusätzliche Rollung, sonst hätte sich der Antennenversatzpunkt
			// im Raum bewegt
			vehPosAfterIns.X = (cosYaw*cosRoll*antOffset.X) - (sinYaw*antOffset.Y) - (cosYaw*sinRoll*antOffset.Z) + vehPosBeforeIns.X;
			vehPosAfterIns.Y = (sinYaw*cosRoll*antOffset.X) + (cosYaw*antOffset.Y) - (sinYaw*sinRoll*antOffset.Z) + vehPosBeforeIns.Y;
			vehPosAfterIns.Z = (sinRoll*antOffset.X) + (0) + (cosRoll*antOffset.Z) + vehPosBeforeIns.Z;
			
			vehPosAfterIns.X += cosYaw*usrOffsetX;					// user-offset, sideways like antOffset.X
			vehPosAfterIns.Y += sinYaw*usrOffsetX;
			
			// Berechnung des NavPos der Konturfahrung; Translation in der Ebene (ohne z-Anteil)
			vehNavPos.X = vehPosAfterIns.X - (sinYaw*translationDistance);
			vehNavPos.Y = vehPosAfterIns.Y + (cosYaw*translationDistance);
			vehNavPos.Z = vehPosAfterIns.Z;
			
			// Ermittlung der NearestIndices
			cciVehPos = GetNearestIndex(vehPosAfterIns);
			// The look-ahead search starts from the vehicle's segment; GetProjectionCoordinate
			// then moves each index on its own.
			cciVehNavPos = cciVehPos;
				
			vehPosProj = GetProjectionCoordinate(vehPosAfterIns, ref cciVehPos);
			vehNavPosProj = GetProjectionCoordinate(vehNavPos, ref cciVehNavPos);
			
			otError = CalcOffTrackError();
			// CalcOffTrackHeading also sets otError2, so OffTrackError2 changes only through
			// Update.
			otHeading = CalcOffTrackHeading();
		}
		
		/// <summary>
		/// Linear scan over every segment k to k+1; strict &lt; keeps the first of equal distances,
		/// and fewer than two coordinates returns 0.
		/// </summary>
		private int GetNearestIndex(Cartesian pos) {
			// Suche des Nearestpoint coordinate
			double nearestDist = 2e10;
			int ci = 0;
			
			for (int k=0; k < Coordinates.Length - 1; k++) {
				double dist = CrsDefs.DistanceToLineSegment(pos, Coordinates[k], Coordinates[k+1]);
				if (dist < nearestDist) {
					nearestDist = dist;
					ci = k;
				}  
			}
			return ci;
		}

		private Cartesian GetProjectionCoordinate(Cartesian pos, ref int contourIndex) {
			Cartesian projection1 = new Cartesian();
			Cartesian projection2 = new Cartesian();
			int indexA, indexB;
			
			// The neighbouring segments are indexA→contourIndex and contourIndex→indexB, with the
			// same wrap over the loop's repeated last point.
			indexA = (contourIndex == 0) ? Coordinates.Length-2 : contourIndex -1;
			indexB = (contourIndex + 1) % (Coordinates.Length - 1);
			
			//determine next 2 points
			double weightingFactor1 = CrsDefs.PointToLineProjection(Coordinates[indexA], Coordinates[contourIndex], pos); 
			double weightingFactor2 = CrsDefs.PointToLineProjection(Coordinates[contourIndex], Coordinates[indexB], pos);

			// Walks back while pos projects before the previous segment's start, then forward
			// while it projects past the next segment's end, refreshing both factors after each
			// step.
			while (weightingFactor1 < 0) {
				contourIndex = indexA;
				indexA = (contourIndex == 0) ? Coordinates.Length-2 : contourIndex - 1;
				weightingFactor1 = CrsDefs.PointToLineProjection(Coordinates[indexA], Coordinates[contourIndex], pos);
				indexB = (contourIndex + 1) % (Coordinates.Length - 1);
				weightingFactor2 = CrsDefs.PointToLineProjection(Coordinates[contourIndex], Coordinates[indexB], pos);
			}
			while (weightingFactor2 > 1) {
				contourIndex = indexB;
				indexB = (contourIndex + 1) % (Coordinates.Length - 1);
				weightingFactor2 = CrsDefs.PointToLineProjection(Coordinates[contourIndex], Coordinates[indexB], pos);
				indexA = (contourIndex == 0) ? Coordinates.Length-2 : contourIndex - 1;
				weightingFactor1 = CrsDefs.PointToLineProjection(Coordinates[indexA], Coordinates[contourIndex], pos);
			}


			// -2e10 marks a segment whose projection falls outside it, since real distances are
			// not negative.
			double distance1 = -2e10, distance2 = -2e10;
			
			if ((weightingFactor1 >= 0) & (weightingFactor1 <= 1)) {
				projection1 = CrsDefs.PointToLineProjectionCoord(Coordinates[indexA], Coordinates[contourIndex], pos);
				distance1 = CrsDefs.Distance2D(pos, projection1);	
			}
			if ((weightingFactor2 >= 0) & (weightingFactor2 <= 1)) {
				projection2 = CrsDefs.PointToLineProjectionCoord(Coordinates[contourIndex], Coordinates[indexB], pos);
				distance2 = CrsDefs.Distance2D(pos, projection2);	
			}
			
			// If both segments contain a projection the nearer one wins and ties go to the next
			// segment; picking the previous segment moves contourIndex back to indexA. If neither
			// contains one, the shared vertex is returned.
			if (distance1 != -2e10) {
				if (distance2 != -2e10) {
					if (distance1 < distance2) {
						contourIndex = indexA;
						return projection1;
					} else {
						return projection2;
					}
				} else {
					contourIndex = indexA;
					return projection1;
				}
			} else {
				if (distance2 != -2e10) {
					return projection2;
				} else {
					return Coordinates[contourIndex];
				}
			}
		}

		
		private double CalcOffTrackError()
		{
			int ix1 = cciVehPos;
			int ix2 = (cciVehPos+1) % (Coordinates.Length-1);
			
			double heading1 = Mivatix.Crs.CrsDefs.LineHeading(Coordinates[ix1], Coordinates[ix2]);		// Kontur Heading
			double headingBA = Mivatix.Crs.CrsDefs.LineHeading(vehPosAfterIns, vehNavPos);
			
			// Travel direction is taken from vehicle to look-ahead point, not from a passed
			// heading; more than 90° apart flips the error sign. deltaHeading is not normalized,
			// so |deltaHeading| above 3pi/2 is again less than 90° apart.
			double deltaHeading = heading1 - headingBA; 	// Routine-Heading - NavOrt-Heading
			double distCPtoLineseg = Mivatix.Crs.CrsDefs.SignedDistanceToLineSegment(vehPosAfterIns, Coordinates[ix1], Coordinates[ix2]);
			if (Math.Abs(deltaHeading) > Math.PI/2 && Math.Abs(deltaHeading) < 3*Math.PI/2) {
				return -distCPtoLineseg;
			} else {
				return distCPtoLineseg;
			}
		}
		
		private double CalcOffTrackHeading()
		{
			// Berechnung des signed-Abstands der Projektionspunkte von NavPos und LidarPos im Ursprungssystem
			double alph = Mivatix.Crs.CrsDefs.SignedDistanceToLineSegment(vehNavPos, vehPosAfterIns, vehNavPosProj);
			// 	Berechnung des zwischen den zwei Linien aufgespannten Winkel
			double be = Mivatix.Crs.CrsDefs.AngleBetweenLines(vehPosAfterIns, vehNavPos, vehPosAfterIns, vehNavPosProj);
			
			// Verwende Versatz des PRojektionspunktes von Nav-Carrot im Quellsystem (nach vorn)
			// Anpassung des Vorzeichens der OT-Heading
			// Alte Definition
			otError2 = alph;
			if (alph < 0) {
				return be;
			} else {
				return -be;
			}
		}
		#endregion METHODS
		
		#region PROPERTIES
		public Cartesian VehiclePosAfterIns
		{
			get { return vehPosAfterIns; }
		}
		
		public Cartesian VehicleNavPos
		{
			get { return vehNavPos; }
		}
		
		public Cartesian NearestContourCoordinate
		{
			get { return Coordinates[cciVehPos]; }
		}

		public Cartesian VehiclePosProjection
		{
			get { return vehPosProj; }
		}
		
		public Cartesian VehicleNavPosProjection
		{
			get { return vehNavPosProj; }
		}
		
		public float TranslationDistance
		{
			get { return translationDistance; }
			set {
				// Zero or negative values are ignored and the previous distance stays.
				if (value > 0)
				{
					translationDistance = value;
				}
			}
		}
		
		public float OffTrackError
		{
			get { return (float)otError; }
		}
		
		public float OffTrackError2
		{
			get { return (float)otError2; }
		}
		
		public float OffTrackHeading
		{
			get { return (float)otHeading; }
		}
		
		// Versätze des Kalmanortes zu den Body-Koordinaten
		// Rechtssystemgleich wie PosNav
		public float AntennaDeltaZ
		{
			get { return (float)antOffset.Z; }
			set { antOffset.Z = value; }
		}
		
		public float AntennaDeltaY
		{
			get { return (float)antOffset.Y; }
			set { antOffset.Y = value; }
		}
		
		public float AntennaDeltaX
		{
			get { return (float)antOffset.X; }
			set { antOffset.X = value; }
		}
		
		public float CenterOffset
		{
			get { return usrOffsetX; }
			set { usrOffsetX = value; }
		}
		#endregion PROPERTIES
	}
}
