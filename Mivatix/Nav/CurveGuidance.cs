/*
 * Provides the same guidance as ContourGuidance, but for an open polyline where no index wraps and
 * the last point is measured against the final segment. Update finds the vehicle's nearest
 * segment, raises CurveIndexChanged per main or auxiliary channel when it changes, and takes the
 * vehicle's signed offset. It then walks the carrot projection along the curve and measures offset
 * and heading from it. Heading must be set first.
 */
using System;
using Mivatix.Crs;

namespace Mivatix.Nav
{
	public class CurveGuidance
	{
		
		// VARIABLES FÜR DIE KONTURERKENNUNG...
		int prevCurveIndexMain = 0;
		int prevCurveIndexAux = 0;
				
		public event NearestLineIndexChangedEventHandler CurveIndexChanged;
				
		public Cartesian[] Swath { get; set; }
				
		Cartesian VehPos { get; set;}
		public Cartesian CarrotPos { get; set; }
		public Cartesian CarrotPosProj { get; set; }
		
		
		public double OffTrackError { get; private set; }
		public double OffTrackError2 { get; private set; }
		public double OffTrackHeading { get; private set; }
		
		public double OffTrackHeading3 { get; private set; }
		
		public bool AtoB { get; private set; }
		
		public float Heading { private get; set; }
		
		public CurveGuidance()
		{
			VehPos = new Cartesian();
			CarrotPos = new Cartesian();
			CarrotPosProj = new Cartesian();
		}
				
		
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
				int ix = CrsDefs.NearestLineSegment(Swath, VehPos);
				
				if (isMain && prevCurveIndexMain != ix) {
					prevCurveIndexMain = ix;
					if(CurveIndexChanged != null) CurveIndexChanged.Invoke(this, true);
				}
				
				if (!isMain && prevCurveIndexAux != ix) {
					prevCurveIndexAux = ix;
					if(CurveIndexChanged != null) CurveIndexChanged.Invoke(this, false);
				}
				
				OffTrackError = calcOffTrackError(VehPos, ix);
				
				CarrotPosProj = calcProjection(CarrotPos, ref ix);
				OffTrackError2 = calcOffTrackError(CarrotPos, ix);
				OffTrackHeading = (float)calcOffTrackHeading();
			}		
        }
		
		/// <summary>
		/// Segment index runs from Swath[index] to Swath[index+1]; an index equal to the last point
		/// stands for the final segment.
		/// </summary>
		private Cartesian calcProjection(Cartesian pos, ref int index) {
			int length = Swath.Length - 1;
			if (index == length) {
				return CrsDefs.PointToLineProjectionCoord(Swath[length-1], Swath[length], pos);
			}
			double t = CrsDefs.PointToLineProjection(Swath[index], Swath[index+1], pos);
						
			if (t >= 0 && t <= 1) return CrsDefs.PointToLineProjectionCoord(Swath[index], Swath[index+1], pos);
			else if (t>1){
				index = index + 1;
				return calcProjection(pos, ref index);
			}
			else {
				// Before segment 0 there is no earlier segment to step back to, so the first
				// segment's projection is returned.
				if (index == 0) {
					return CrsDefs.PointToLineProjectionCoord(Swath[0], Swath[1], pos);
				}
				
				double tneu = CrsDefs.PointToLineProjection(Swath[index-1], Swath[index], pos);
				
				if (tneu >= 0 && tneu <=1){
					index = index-1;
					return CrsDefs.PointToLineProjectionCoord(Swath[index], Swath[index+1], pos);
				}
				else if (tneu < 0){
					index = index -1;
					return calcProjection(pos, ref index);
				}
				else {
					return Swath[index];
				}
			}		
		}
		
		private double calcOffTrackError(Cartesian pos, int index) {
			int ix1, ix2;
			// The last point has no following point, so the final segment is used.
			if (index == Swath.Length-1) {
				ix1 = index-1;
				ix2 = index;
			}
			else {
				ix1 = index;
				ix2 = index+1;
			}
			
			double lineHeading = Mivatix.Crs.CrsDefs.LineHeading(Swath[ix1], Swath[ix2]);		
            
            double dh = lineHeading - Heading;     
            
            // As in ContourGuidance, the second call in Update leaves its value here, so
            // OffTrackHeading3 and AtoB follow the carrot's segment.
            OffTrackHeading3 = dh;
            while (OffTrackHeading3 < -Math.PI) OffTrackHeading3 += 2*Math.PI;
            while (OffTrackHeading3 > Math.PI) OffTrackHeading3 -= 2*Math.PI;
            if (OffTrackHeading3 < -Math.PI/2) OffTrackHeading3 = Math.PI+OffTrackHeading3;
            if (OffTrackHeading3 > Math.PI/2) OffTrackHeading3 -= Math.PI;
			
			double signedDistance = Mivatix.Crs.CrsDefs.SignedDistanceToLineSegment(pos, Swath[ix1], Swath[ix2]);
			if (Math.Abs(dh) < Math.PI/2 || Math.Abs(dh) > 3*Math.PI/2) {
				AtoB = true;
				return signedDistance;
			} else {
				AtoB = false;
				return -signedDistance;
			}
		}
		
		private double calcOffTrackHeading() {
			// alph picks the side and be the magnitude of the angle between vehicle-to-carrot and
			// vehicle-to-projection.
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
}
