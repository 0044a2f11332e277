/*
 * Computes cross-track and heading errors of a vehicle against a straight guidance line given by
 * the first two points of Swath, plus an optional curved line acquisition path that leads the
 * carrot back onto the line. Callers set Heading, Speed and Reverse, then call Update with the
 * vehicle and predicted (carrot) positions; Update fills the OffTrack values and AtoB. A request
 * made through UpdateLineAcquisitionPath is consumed by the next Update for the same antenna,
 * which builds a cubic Bezier path when the vehicle is far enough off the line. The main and
 * auxiliary antennas each keep their own path, validity flag and request flag, and OffTrackError3
 * follows the active path until its validity check fails, then falls back to the straight line.
 */
using System;
using System.Linq;
using Mivatix.Crs;

using vc_double = System.Double;

namespace Mivatix.Nav
{
	public class StraightGuidance
    {
        #region Constants
            private const float MAX_STEER_ANGLE = 0.5f;
            private const float MAX_ANGLE_INCREMENT = 1.05f;
            private const float ATTENUATION_SCALE = 0.4f;
            private const float OFFTRACK_ERROR_TRESHOLD = 0.15f;   //[m]
            private const float OFFTRACK_HEADING_TRESHOLD = 0.1f;   //[rad]
        #endregion Constants

        #region Private Variables
            /// <summary>
            /// Set true when a path is built and cleared by ValidateLineAcquisitionPath; while
            /// false, OffTrackError3 uses the straight line and the stored path is not read.
            /// </summary>
            bool pathIsValidMain;
            bool pathIsValidAux;

            /// <summary>
            /// One-shot requests raised by UpdateLineAcquisitionPath and cleared by the next Update
            /// for that antenna, whether or not a path gets built.
            /// </summary>
            bool updatePathMain;
            bool updatePathAux;
        #endregion Private Variables

        #region Public Properties
            public Cartesian[] Swath { get; set; }

            private Cartesian VehPos { get; set; }
            private Cartesian VehPosProj { get; set; }

            public Cartesian CarrotPos { get; set; }
            public Cartesian CarrotPosProj { get; set; }

            /// <summary>
            /// Signed vehicle distance to the line, negated when travelling B to A so its sign is
            /// relative to the direction of travel; OffTrackError2 is the same for the carrot, and
            /// OffTrackError3 uses the acquisition path when one is valid.
            /// </summary>
            public double OffTrackError { get; private set; }
            public double OffTrackError2 { get; private set; }
            public double OffTrackError3 { get; private set; }

            /// <summary>
            /// Angle at the vehicle between the carrot and the carrot's projection on the line,
            /// signed by which side of the vehicle-to-projection line the carrot lies on.
            /// </summary>
            public double OffTrackHeading { get; private set; }
            public double OffTrackHeading2 { get; private set; }
            /// <summary>
            /// Written as a side effect of calcOffTrackError: line heading minus vehicle heading,
            /// folded into [-π/2, π/2] so travel in either direction along the line gives the same
            /// value.
            /// </summary>
            public double OffTrackHeading3 { get; private set; }

            public bool AtoB { get; private set; }  // True when the vehicle heading points from A towards B

            /// <summary>
            /// Heading is used as (sin, cos) for (X, Y) offsets, so zero points along +Y; Reverse,
            /// Speed and Heading must be set before Update because its calculations read them.
            /// </summary>
            public bool Reverse { private get; set; }
            public float Speed { private get; set; }    //[km/h]
            public float Heading { private get; set; }  //[rad]

            public int LineAcquisitionAttenuation { get; set; }  //attenuation of the Line Acquisition path, 0 disables it

            /// <summary>
            /// Replaced only by updateLineAcquisitionPathMain and stays null until the first path
            /// is built; it is only read while pathIsValidMain is true.
            /// </summary>
            public Cartesian[] LineAcquistionPathMain
            {
                get;
                private set;
            } //The main Line Acquisition path

            private Cartesian[] LineAcquistionPathAux { get; set; }  //The auxiliary Line Acquisition path
        #endregion Public Properties

        #region Public Methods
            /// <summary>
            /// The antenna picks which of the two path slots is updated and used; any value other
            /// than Main uses the auxiliary slot.
            /// </summary>
            public void Update(Cartesian vehiclePosition, Cartesian predictedVehiclePosition, Mivatix.Common.AntennaType antenna)
            {
                VehPos = vehiclePosition;
                CarrotPos = predictedVehiclePosition;

                // A null swath or one with fewer than two points zeroes all errors and skips path
                // work, so Swath[0] and Swath[1] are only read when both exist.
                if (Swath == null || Swath.Length < 2)
                {
                    OffTrackError = 0;
                    OffTrackError2 = 0;
                    OffTrackError3 = 0;
                    OffTrackHeading = 0;
                    OffTrackHeading2 = 0;
                    OffTrackHeading3 = 0;
                    return;
                }

                // CarrotPosProj and AtoB must be current before the path step, because
                // calcLineAcquisitionPath2 and ValidateLineAcquisitionPath read both.
                CarrotPosProj = calcProjection(CarrotPos);

                // calcOffTrackError also sets AtoB and OffTrackHeading3; the second call repeats
                // them with the same values, since neither depends on the position passed.
                OffTrackError = calcOffTrackError(VehPos);      // based on vehicle position
                OffTrackError2 = calcOffTrackError(CarrotPos);   // based on carrot position
                OffTrackHeading = calcOffTrackHeading();    // angle error btw vehicle heading and guidance path

                bool isValid;
                Cartesian[] lineAcquisitionPath;

                if (antenna.Equals(Mivatix.Common.AntennaType.Main))
                {
                    // Builds a new path only if a request is pending; ValidateLineAcquisitionPath
                    // may then clear the flag, which stays cleared until another path is built.
                    updateLineAcquisitionPathMain();
                    ValidateLineAcquisitionPath(ref pathIsValidMain, LineAcquistionPathMain);
                    isValid = pathIsValidMain;
                    lineAcquisitionPath = LineAcquistionPathMain;
                }
                else
                {
                    updateLineAcquisitionPathAux();
                    ValidateLineAcquisitionPath(ref pathIsValidAux, LineAcquistionPathAux);
                    isValid = pathIsValidAux;
                    lineAcquisitionPath = LineAcquistionPathAux;
                }

                // With no valid path this yields the same straight-line error as OffTrackError2.
                OffTrackError3 = calcOffTrackError3(isValid, CarrotPos, lineAcquisitionPath);
            }
        #endregion Public Methods

        #region Private Methods
            /// <summary>
            /// Foot of pos on the guidance line through Swath[0] and Swath[1].
            /// </summary>
            private Cartesian calcProjection(Cartesian pos)
            {
                return CrsDefs.PointToLineProjectionCoord(Swath[0], Swath[1], pos);
            }

            /// <summary>
            /// Returns the signed distance of pos to the segment Swath[0]-Swath[1], negated when
            /// travelling B to A; for example a heading difference of 5 rad exceeds 3π/2 and counts
            /// as A to B, while 2 rad counts as B to A.
            /// </summary>
            private vc_double calcOffTrackError(Cartesian pos)
            {
                vc_double lineHeading = CrsDefs.LineHeading(Swath[0], Swath[1]);
                vc_double headingDiff = lineHeading - this.Heading;
                OffTrackHeading3 = headingDiff;

                while (OffTrackHeading3 < -Math.PI)
                    OffTrackHeading3 += 2 * Math.PI;

                while (OffTrackHeading3 > Math.PI)
                    OffTrackHeading3 -= 2 * Math.PI;

                // Example: line heading 0 and vehicle heading 3.0 give -3.0, which folds to π -
                // 3.0 ≈ 0.14 rad.
                if (OffTrackHeading3 < -Math.PI / 2)
                    OffTrackHeading3 = Math.PI + OffTrackHeading3;

                if (OffTrackHeading3 > Math.PI / 2)
                    OffTrackHeading3 -= Math.PI;

                vc_double ddSeg = CrsDefs.SignedDistanceToLineSegment(pos, Swath[0], Swath[1]);

                if (Math.Abs(headingDiff) < Math.PI / 2 || Math.Abs(headingDiff) > 3 * Math.PI / 2)
                {
                    AtoB = true;
                    return ddSeg;
                }
                else
                {
                    AtoB = false;
                    return -ddSeg;
                }
            }

            /// <summary>
            /// The local OffTrackError shadows the property and leaves it untouched; the angle is
            /// returned positive when that signed distance is negative.
            /// </summary>
            private double calcOffTrackHeading()
            {
                vc_double OffTrackError = CrsDefs.SignedDistanceToLineSegment(CarrotPos, VehPos, CarrotPosProj);
                vc_double angle_total = CrsDefs.AngleBetweenLines(VehPos, CarrotPos, VehPos, CarrotPosProj);

                if (OffTrackError < 0)
                {
                    return angle_total;
                }
                else
                return -angle_total;
            }

            private vc_double calcOffTrackHeading2()
            {
                vc_double PathHeading = CrsDefs.LineHeading(LineAcquistionPathMain[0], LineAcquistionPathMain[1]);
                vc_double OffTrackHeading = Heading - PathHeading;
                if (Reverse)
                    OffTrackHeading -= Math.PI;
                if (Speed == 0)
                    OffTrackHeading = 0;

                return OffTrackHeading;
            }

            private void calcLineAcquisitionPath()
            {
                Cartesian attenuationVector = new Cartesian();

                Cartesian vehPosProj = calcProjection(VehPos);

                int multipler = Reverse ? -1 : 1;

                attenuationVector.Y = multipler * Speed;
                Cartesian P1 = CrsDefs.Transform(VehPos, attenuationVector, 0, -Heading);

                multipler = (AtoB ^ Reverse) ? 1 : -1;
                attenuationVector.Y = multipler * LineAcquisitionAttenuation * Speed;
                float lineHeading = (float)CrsDefs.LineHeading(Swath[0], Swath[1]);
                Cartesian P2 = CrsDefs.Transform(vehPosProj, attenuationVector, 0, -lineHeading);

                attenuationVector.Y = attenuationVector.Y / 2;
                Cartesian P3 = CrsDefs.Transform(vehPosProj, attenuationVector, 0, -lineHeading);

                Cartesian[] inputVectors = new Cartesian[] { VehPos, P1, P3, P2 };

                LineAcquistionPathMain = CrsDefs.CubicBezier(inputVectors, 5);
            }

            /// <summary>
            /// Builds a four-point cubic Bezier from halfway between vehicle and carrot, through a
            /// point ahead along the vehicle heading, to two points on the guidance line, so the
            /// curve ends tangent to the line.
            /// </summary>
            private Cartesian[] calcLineAcquisitionPath2()
            {
                int multipler = Reverse ? -1 : 1;
                Cartesian P0 = new Cartesian() { X = (VehPos.X + CarrotPos.X) / 2, Y = (VehPos.Y + CarrotPos.Y) / 2 };
                // Example: attenuation 2 at speed 10 gives 2 × 0.4 × 10 = 8, the distance P1 lies
                // from the carrot.
                vc_double attenuation = LineAcquisitionAttenuation * ATTENUATION_SCALE * Speed;
                vc_double lateralOffset = multipler * attenuation;


                // P1 lies lateralOffset from the carrot along the vehicle heading (behind it when
                // reversing); P2 starts as its foot on the line.
                Cartesian P1 = new Cartesian(CarrotPos.X + lateralOffset * Math.Sin(Heading), CarrotPos.Y + lateralOffset * Math.Cos(Heading));
                Cartesian P2 = calcProjection(P1);

                Cartesian VecA = CarrotPos - P2;    //vector from projected carrot position to presicted vehicle position
                Cartesian VecB = P1 - P2;           //vector from projected carrot position to attenuated position

                // The two branches below place P2 differently depending on whether
                // CompareVectorAlignment reports VecA and VecB as aligned.
                bool areParallel = CrsDefs.CompareVectorAlignment(VecA, VecB);

                float lineHeading = (float)CrsDefs.LineHeading(Swath[0], Swath[1]);
                // From here multipler points along the line in the direction of travel: with the
                // line heading for A to B forward, against it when reversing.
                multipler = (AtoB ^ Reverse) ? 1 : -1;

                if (areParallel)
                {
                    vc_double diffAngle = CrsDefs.AngleBetweenLines(CarrotPos, P1, CarrotPos, P2);

                    // Only an angle above 0.5 rad at the carrot pushes P2 along the line, by
                    // |P1P2| × tan(angle - 0.5) with the excess capped at 1.05 rad; e.g. 0.8 rad
                    // gives tan(0.3) ≈ 0.31 × |P1P2|.
                    if (diffAngle>0.5)
                    {
                        vc_double newAngle = diffAngle - 0.5;
                        if (newAngle > 1.05f)
                            newAngle = 1.05f;
                        lateralOffset = multipler * CrsDefs.Distance2D(P1, P2) * Math.Tan(newAngle);
 
                        P2 += new Cartesian(lateralOffset * Math.Sin(lineHeading), lateralOffset * Math.Cos(lineHeading));
                    } 
                }
                else
                {
                    // P2 restarts from the carrot's projection and moves along the line by
                    // attenuation / (0.2 + sin θ), θ being the angle at P1; sin θ = 0.8 keeps it
                    // equal to attenuation, sin θ = 0 makes it five times larger.
                    vc_double newDiffAngle = CrsDefs.AngleBetweenLines(P1, CarrotPos, P1, P2);
                       vc_double scale = 1 / (0.2 + Math.Sin(newDiffAngle));
                       lateralOffset = multipler * attenuation * scale;

                    P2 = CarrotPosProj + new Cartesian(lateralOffset * Math.Sin(lineHeading), lateralOffset * Math.Cos(lineHeading));
                }
                // P3 lies on the line beyond P2 by the attenuation plus the vehicle-to-carrot
                // distance.
                attenuation += CrsDefs.Distance2D(VehPos, CarrotPos);

                lateralOffset = multipler * attenuation;
                Cartesian P3 = P2 + new Cartesian(lateralOffset * Math.Sin(lineHeading), lateralOffset * Math.Cos(lineHeading));

                return CrsDefs.CubicBezier(new Cartesian[] { P0, P1, P2, P3 }, 6);
            }

            /// <summary>
            /// Picks the first path segment whose end, projected on the line, lies farther from the
            /// start's projection than the carrot's projection, else the last segment, and returns
            /// pos's signed distance to it; e.g. carrot 3 m along with points at 0, 1.5 and 3.5 m
            /// picks the segment from 1.5 to 3.5.
            /// </summary>
            private double calcOffTrackError3(bool usePath, Cartesian pos, Cartesian[] path)
            {
                if (usePath)
                {
                    Cartesian Start = new Cartesian();
                    Cartesian End = new Cartesian();
                    Cartesian Proj = calcProjection(path[0]);
                    float carrotDistance = (float)CrsDefs.Distance2D(CarrotPosProj, Proj);
                        
                    vc_double distance;

                    for (int i = 1; i < path.Length; i++)
                    {
                        Start = path[i - 1];
                        End = path[i];

                        if (carrotDistance < CrsDefs.Distance2D(Proj, calcProjection(path[i])))
                            break;
                    }
                    distance = CrsDefs.SignedDistanceToLineSegment(pos, Start, End);
                    return distance;
                }
                else
                {
                    return calcOffTrackError(pos);
                }
            }

            /// <summary>
            /// Builds no path with attenuation 0 or while reversing; otherwise only when the
            /// vehicle is at least OFFTRACK_ERROR_TRESHOLD from the line or its heading deviates by
            /// at least OFFTRACK_HEADING_TRESHOLD. Also refreshes VehPosProj.
            /// </summary>
            private bool ValidateLineAcquisition()
            {
                if (LineAcquisitionAttenuation == 0) return false;
                if (Reverse) return false;

                vc_double swathHeading = CrsDefs.LineHeading(Swath[0], Swath[1]);
                // C# % keeps the dividend's sign, so after Abs the value lies in [0, π); above π/2
                // it folds to π minus itself. Example: 3.0 rad becomes about 0.14 rad, which
                // passes the 0.1 rad threshold.
                vc_double dwg_diff = Math.Abs((swathHeading - Heading) % Math.PI);

                if (dwg_diff > Math.PI / 2 && dwg_diff < 3 * Math.PI / 2)
                    dwg_diff = Math.Abs(dwg_diff - Math.PI);

                VehPosProj = calcProjection(VehPos);
                vc_double distToLine = CrsDefs.Distance2D(VehPos, VehPosProj);

                return (Math.Abs(distToLine) >= OFFTRACK_ERROR_TRESHOLD || dwg_diff >= OFFTRACK_HEADING_TRESHOLD);
            }

            /// <summary>
            /// A false flag is left alone so the path is not read again until one is rebuilt; a
            /// true flag stays true while CompareVectorAlignment reports the carrot's offsets from
            /// the projected path start and from the path end as not aligned.
            /// </summary>
            private void ValidateLineAcquisitionPath(ref bool pathIsValid, Cartesian[] lineAcquisitionPath)
            {
                if (pathIsValid == false) return;

                Cartesian LAP1 = CarrotPosProj - calcProjection(lineAcquisitionPath[0]);
                int lenA = lineAcquisitionPath.Length - 1;

                Cartesian LAP2 = CarrotPosProj - lineAcquisitionPath[lenA];
                pathIsValid = (CrsDefs.CompareVectorAlignment(LAP1, LAP2) == false);
            }

            /// <summary>
            /// The request is cleared before the checks, so a rejected request is not retried; the
            /// previous path and its flag then stay as they were.
            /// </summary>
            private void updateLineAcquisitionPathMain()
            {
                if (updatePathMain == false) return;
                updatePathMain = false;

                bool shouldUpdate = ValidateLineAcquisition();
                if (shouldUpdate == false)
                    return;

                LineAcquistionPathMain = calcLineAcquisitionPath2();
                pathIsValidMain = true;
            }

            private void updateLineAcquisitionPathAux()
            {
                if (updatePathAux == false) return;
                updatePathAux = false;

                bool shouldUpdate = ValidateLineAcquisition();
                if (shouldUpdate == false)
                    return;

                LineAcquistionPathAux = calcLineAcquisitionPath2();
                pathIsValidAux = true;
            }
        #endregion Private Methods

        #region Public Methods
            /// <summary>
            /// Instance 0 targets the main path and any other value the auxiliary one; the request
            /// takes effect on the next Update with the matching antenna.
            /// </summary>
            public void UpdateLineAcquisitionPath(byte instance)
            {
                if(instance == 0)
                  this.updatePathMain = true;
                else
                  this.updatePathAux = true;
            }
        #endregion Public Methods
	}
}
