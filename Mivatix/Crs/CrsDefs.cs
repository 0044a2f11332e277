using System;
using System.Collections.Generic;
using Mivatix;
using Mivatix.Crs;

namespace Mivatix.Crs {
    /// -------------------------------------------------------------------------------
    /// <summary>
    /// Various CRS definitions.
    /// </summary>
    /// -------------------------------------------------------------------------------
    public class CrsDefs {
        /// -------------------------------------------------------------------------------
        /// <summary>
        /// Convert a value specified in degrees to a string representation using
        /// the HMS format.
        /// </summary>
        /// <param name="degrees">The value in degrees.</param>
        /// <param name="isLatitude">If true, the resulting string is +/- latitude (north south),
        /// else the string is +/- longitude.</param>
        /// <param name="decimals">Number of decimals on second value.</param>
        /// <param name="culture">The ambient culture.</param>
        /// <returns>A string with hour:min:sec notation.</returns>
        /// -------------------------------------------------------------------------------
        public static string GeoString(double degrees, bool isLatitude, int decimals,
            IFormatProvider culture) {

            // Are we using positivity or negativity to mean something?
            char hemisphere = '\0';
            // The hemisphere is chosen from the sign before the value is made positive, because
            // the sign is lost afterwards. Zero counts as positive, so the equator gives N and the
            // prime meridian gives E.
            if(degrees >= 0.0 & isLatitude) hemisphere = 'N';
            if(degrees < 0.0 & isLatitude) hemisphere = 'S';
            if(degrees >= 0.0 & !isLatitude) hemisphere = 'E';
            if(degrees < 0.0 & !isLatitude) hemisphere = 'W';

            // We belong in the realm of positivity.
            if(degrees < 0.0)  degrees = -degrees;

            int h = 0, m = 0;            // hours, minutes section
            float s = 0f;                // seconds section

            // Try to handle a nonsense degrees value.
            try {

                // Seconds are taken from the total seconds minus the whole degrees and minutes.
                // Example: 33.5 gives 120600 - 118800 - 1800 = 0 seconds.
                h = (int)Math.Floor(degrees);
                m = (int)Math.Floor((degrees - h) * 60.0);
                s = (float)((degrees * 3600.0) - (h * 3600) - (m * 60));

            }
            catch (Exception) {
                h = 0;
                m = 0;
                s = 0f;
            }

            // The culture controls the decimal separator of the seconds only. Degrees and minutes
            // are integers.
            string SS = s.ToString("F" + decimals, culture);

            // Latitude degrees are padded to two digits (0..90) and longitude degrees to three
            // (0..180), so columns line up.
            if(isLatitude) {
                return string.Format("{0:00}° {1:00}' {2}'' {3}"
                    , h, m, SS, hemisphere);
            }
            else {
                return string.Format("{0:000}° {1:00}' {2}'' {3}"
                    , h, m, SS, hemisphere);
            }
        }


        /// -------------------------------------------------------------------------------
        /// <summary>
        /// Convert a value specified in degrees to a string representation using
        /// the HMS format.
        /// </summary>
        /// <param name="degrees">The value in degrees.</param>
        /// <param name="hemisphere">One of N S E W</param>
        /// <param name="decimals">Number of decimals on second value.</param>
        /// <param name="culture">The ambient culture.</param>
        /// <returns>A string with hour:min:sec notation.</returns>
        /// -------------------------------------------------------------------------------
        public static string GeoString(double degrees, char hemisphere, int decimals,
            IFormatProvider culture) {

            // Test for conflicting instructions.
            if(degrees < 0) throw new ArgumentException("Degrees should be positive");

            // Validate the hemisphere specifier.
            if(!(hemisphere == 'N' || hemisphere == 'S' ||
                hemisphere == 'E' || hemisphere == 'W')) throw new ArgumentException(
                    "Hemisphere should be N, S, E or W");

            // N and S mean latitude, E and W mean longitude.
            bool isLatitude = (hemisphere == 'N' || hemisphere == 'S');

            // If hemisphere identifies negativity, fulfill that contract.
            if(hemisphere == 'S' || hemisphere == 'W')  degrees = -degrees;

            // S and W are passed on as negative values so the other overload gives back the same
            // hemisphere letter.
            return GeoString(degrees, isLatitude, decimals, culture);
        }

        #region Vector and line operations

        /// -------------------------------------------------------------------------------
        /// <summary>
        /// Calculate the bearing, or heading, between two points.
        /// </summary>
        /// <param name="p1">Start location.</param>
        /// <param name="p2">End location.</param>
        /// <returns>A bearing (degrees).</returns>
        /// -------------------------------------------------------------------------------
        public static double Bearing(Geodetic p1, Geodetic p2) {
            // Create geodetic coordinates in radians (latitude, longitude).
            double[] c1 = p1.ToRadians();
            double[] c2 = p2.ToRadians();
            double dLon = c2[1] - c1[1];

            // Do calculations.
            double y = Math.Sin(dLon) * Math.Cos(c2[0]);
            double x = Math.Cos(c1[0]) * Math.Sin(c2[0]) - Math.Sin(c1[0]) * Math.Cos(c2[0]) *
                Math.Cos(dLon);
            // Atan2 returns -180..180 degrees, so west-going bearings come out negative here.
            double bRad = Math.Atan2(y, x) * (180.0 / Math.PI);

            // Adjust the result.
            double bDeg = (bRad + 360.0) % 360.0;

            // Return the bearing.
            return bDeg;
        }

        /// -------------------------------------------------------------------------------
        /// <summary>
        /// Calculate the intersection of two lines in 2D.
        /// </summary>
        /// <param name="p1">Line 1 first coordinate.</param>
        /// <param name="p2">Line 1 second coordinate.</param>
        /// <param name="q1">Line 2 first coordinate.</param>
        /// <param name="q2">Line 2 second coordinate.</param>
        /// <returns>The intersection - which is valid only if the lines intersect.</returns>
        /// -------------------------------------------------------------------------------
        public static Cartesian Intersection2D(Cartesian p1, Cartesian p2, Cartesian q1, Cartesian q2) {
            // The segments are treated as infinite lines. The point is returned even when it lies
            // outside either segment. Use Intersect to test whether the segments themselves cross.
            Cartesian[] line1 = { p1, p2 };
            Cartesian[] line2 = { q1, q2 };
            double[] it = CrsDefs.IntersectionTerms(line1, line2);

            // A zero cross product means the lines are parallel or a segment has zero length. This
            // overload throws in that case, whereas IntersectionCoord on its own returns NaN.
            if(it[2] == 0)
                throw new Exception(
                    "Failed to calculate intersection of parallel lines.");

            return CrsDefs.IntersectionCoord(it, p1);
        }

        /// -------------------------------------------------------------------------------
        /// <summary>
        /// Calculate the intersection of two lines in 2D.
        /// </summary>
        /// <remarks>Reference:
        /// http://de.wikipedia.org/wiki/
        /// Schnittpunkt#Schnittpunkt_zweier_Geraden_in_der_Ebene</remarks>
        /// <param name="p1">Line 1 first coordinate.</param>
        /// <param name="p2">Line 1 second coordinate.</param>
        /// <param name="q1">Line 2 first coordinate.</param>
        /// <param name="q2">Line 2 second coordinate.</param>
        /// <returns>The intersection - which is valid only if the lines intersect.</returns>
        /// -------------------------------------------------------------------------------
        public static double[] Intersection2D(double[] p1, double[] p2,
             double[] q1, double[] q2) {

            // Array form of the Cartesian overload. Only elements [0] and [1] are read, and the
            // same parallel-line exception propagates.
            Cartesian P1 = new Cartesian(p1[0], p1[1]);
            Cartesian P2 = new Cartesian(p2[0], p2[1]);
            Cartesian Q1 = new Cartesian(q1[0], q1[1]);
            Cartesian Q2 = new Cartesian(q2[0], q2[1]);

            Cartesian s = Intersection2D(P1, P2, Q1, Q2);
            return new double[] { s.X, s.Y };
        }

        /// -------------------------------------------------------------------------------
        /// <summary>
        /// Determine whether two lines in 2D intersect.
        /// </summary>
        /// <remarks>Reference:
        /// http://de.wikipedia.org/wiki/
        /// Schnittpunkt#Schnittpunkt_zweier_Geraden_in_der_Ebene</remarks>
        /// <param name="p1">Line 1 first coordinate.</param>
        /// <param name="p2">Line 1 second coordinate.</param>
        /// <param name="q1">Line 2 first coordinate.</param>
        /// <param name="q2">Line 2 second coordinate.</param>
        /// <returns>True if the lines intersect, else false.</returns>
        /// -------------------------------------------------------------------------------
        public static bool Intersect(Cartesian p1, Cartesian p2, Cartesian q1,
             Cartesian q2) {

            Cartesian[] line1 = { p1, p2 };
            Cartesian[] line2 = { q1, q2 };
            double[] it = CrsDefs.IntersectionTerms(line1, line2);

            // If it [2] is zero we have a bad situation but lines are probably
            // parallel. Otherwise, check all is ok and return the verdict.
            if(it[2] != 0) {

                // it[0] / it[2] is the position along line 1 (0 at p1, 1 at p2), and it[1] / it[2]
                // is the position along line 2.
                double ratioLine1 = it[0] / it[2];

                // If we are laterally outside [0, 1] then we don't intersect.
                if(ratioLine1 > 0 & ratioLine1 < 1) {

                    double ratioLine2 = it[1] / it[2];

                    // Again, test for laterally outside.
                    if(ratioLine2 > 0 & ratioLine2 < 1) {
                        return true;
                    }
                }
            }

            return false;
        }

        /// -------------------------------------------------------------------------------
        /// <summary>
        /// Determine whether two lines in 2D intersect.
        /// </summary>
        /// <remarks>Reference:
        /// http://de.wikipedia.org/wiki/
        /// Schnittpunkt#Schnittpunkt_zweier_Geraden_in_der_Ebene</remarks>
        /// <param name="p1">Line 1 first coordinate.</param>
        /// <param name="p2">Line 1 second coordinate.</param>
        /// <param name="q1">Line 2 first coordinate.</param>
        /// <param name="q2">Line 2 second coordinate.</param>
        /// <returns>True if the lines intersect, else false.</returns>
        /// -------------------------------------------------------------------------------
        public static bool Intersect(double[] p1, double[] p2, double[] q1, double[] q2) {

            // Convert parameters to CRS points, and do a direct intersection test.
            Cartesian P1 = new Cartesian(p1[0], p1[1]);
            // Only the X and Y elements of each array are used.
            Cartesian P2 = new Cartesian(p2[0], p2[1]);
            Cartesian Q1 = new Cartesian(q1[0], q1[1]);
            Cartesian Q2 = new Cartesian(q2[0], q2[1]);

            return CrsDefs.Intersect(P1, P2, Q1, Q2);
        }

        /// -------------------------------------------------------------------------------
        /// <summary>
        /// <para>Determine whether two lines in 2D intersect.</para>
        /// </summary>
        /// <remarks>Reference:
        /// http://de.wikipedia.org/wiki/
        /// Schnittpunkt#Schnittpunkt_zweier_Geraden_in_der_Ebene
        /// Intersection terms are 
        /// 0 = delALine1
        /// 1 = delALine2
        /// 2 = del
        /// 3 = dAx
        /// 4 = dAy</remarks>
        /// <param name="intersectionTerms">The output from the IntersectionTerms
        /// function.</param>
        /// <returns>True if the lines intersect, else false.</returns>
        /// -------------------------------------------------------------------------------
        public static bool Intersect(double[] intersectionTerms) {

            // If it [2] is zero we have a bad situation but lines are probably
            // parallel. Otherwise, check all is ok and return the verdict.
            if(intersectionTerms[2] != 0) {

                // Same test as the Cartesian overload, applied to terms computed in advance, so a
                // caller can reuse them with IntersectionCoord without recomputing.
                double ratioLine1 = intersectionTerms[0] / intersectionTerms[2];

                // If we are laterally outside [0, 1] then we don't intersect.
                if(ratioLine1 > 0 & ratioLine1 < 1) {

                    double ratioLine2 = intersectionTerms[1] / intersectionTerms[2];

                    // Again, test for laterally outside.
                    if(ratioLine2 > 0 & ratioLine2 < 1) {
                        return true;
                    }
                }
            }

            return false;
        }

        /// -------------------------------------------------------------------------------
        /// <summary>
        /// <para>Determine whether two lines in 2D intersect.</para>
        /// </summary>
        /// <remarks>Reference:
        /// http://de.wikipedia.org/wiki/
        /// Schnittpunkt#Schnittpunkt_zweier_Geraden_in_der_Ebene
        /// Intersection terms are 
        /// 0 = delALine1
        /// 1 = delALine2
        /// 2 = del
        /// 3 = dAx
        /// 4 = dAy</remarks>
        /// <param name="line1">Two points in the first line.</param>
        /// <param name="line2">Two points in the second line.</param>
        /// <returns>Five intersection terms.</returns>
        /// -------------------------------------------------------------------------------
        public static double[] IntersectionTerms(Cartesian[] line1, Cartesian[] line2) {

            // Writes line 1 as p1 + r*d1 and line 2 as q1 + s*d2. Solving with 2D cross products
            // gives r = t[0]/t[2] and s = t[1]/t[2]. Example: (0,0)-(2,0) against (1,-1)-(1,1)
            // gives t = {2, 2, 4, 2, 0}, so r = s = 0.5 and the crossing is at (1,0).
            double[] t = new double[5];

            double d1x = line1[1].X - line1[0].X;
            double d1y = line1[1].Y - line1[0].Y;
            double d2x = line2[1].X - line2[0].X;
            double d2y = line2[1].Y - line2[0].Y;
            double sx = line1[0].X - line2[0].X;
            double sy = line1[0].Y - line2[0].Y;

            t[0] = d2x * sy - d2y * sx;
            t[1] = d1x * sy - d1y * sx;
            // Cross product of the two direction vectors. It is zero exactly when the directions
            // are parallel or one segment has zero length.
            t[2] = d1x * d2y - d1y * d2x;

            // Line 1's direction is stored so IntersectionCoord can rebuild the point from p1
            // without the second endpoint.
            t[3] = d1x;
            t[4] = d1y;

            return t;
        }

        /// -------------------------------------------------------------------------------
        /// <summary>
        /// Calculate the intersection of two lines. Valid only if
        /// delaLine1 / del and delALine2 / del are within the range [0, 1].
        /// </summary>
        /// <remarks>Reference:
        /// http://de.wikipedia.org/wiki/
        /// Schnittpunkt#Schnittpunkt_zweier_Geraden_in_der_Ebene
        /// Intersection terms are 
        /// 0 = delALine1
        /// 1 = delALine2
        /// 2 = del
        /// 3 = dAx
        /// 4 = dAy</remarks>
        /// <param name="intersectionTerms">The output from the IntersectionTerms
        /// function.</param>
        /// <param name="p1">Line 1 first coordinate.</param>
        /// <returns>The intersection coordinate, or NaN values for parallel lines.</returns>
        /// -------------------------------------------------------------------------------
        public static Cartesian IntersectionCoord(double[] intersectionTerms,
             Cartesian p1) {

            // p1 must be line 1's first point, the same one used in IntersectionTerms, because the
            // ratio is measured from it.
            Cartesian c = new Cartesian();

            if(intersectionTerms[2] != 0) {
                double r = intersectionTerms[0] / intersectionTerms[2];

                // The ratio is not clamped, so the point can lie beyond either end of line 1.
                c.X = p1.X + r * intersectionTerms[3];
                c.Y = p1.Y + r * intersectionTerms[4];
            }
            else {
                // NaN is returned instead of throwing, so callers must test for it.
                c.X = Double.NaN;
                c.Y = Double.NaN;
            }

            return c;
        }

        /// -------------------------------------------------------------------------------
        /// <summary>
        ///Determine the angle between two intersecting lines.
        /// </summary>
        /// <remarks>Reference:
        /// http://mathworld.wolfram.com/Line-LineIntersection.html
        /// </remarks>
        /// <param name="p1">Line 1 coordinate.</param>
        /// <param name="p2">Line 1 coordinate.</param>
        /// <param name="q1">Line 2 coordinate.</param>
        /// <param name="q2">Line 2 coordinate.</param>
        /// <returns>The angle between (radians).</returns>
        /// -------------------------------------------------------------------------------
        public static double AngleBetweenLines(Cartesian p1, Cartesian p2,
            Cartesian q1, Cartesian q2) {

            double[] c1 = { p1.X, p1.Y };
            double[] c2 = { p2.X, p2.Y };
            double[] c3 = { q1.X, q1.Y };
            double[] c4 = { q2.X, q2.Y };

            // Returns the unsigned angle between the two direction vectors, in radians in [0, π].
            // Reversing one line changes θ to π - θ.
            return CrsDefs.AngleBetweenLines(c1, c2, c3, c4);
        }

        /// -------------------------------------------------------------------------------
        /// <summary>
        /// Determine the angle between two intersecting lines.
        /// </summary>
        /// <remarks>Reference:
        /// http://mathworld.wolfram.com/Line-LineIntersection.html
        /// </remarks>
        /// <param name="p1">Line 1 coordinate.</param>
        /// <param name="p2">Line 1 coordinate.</param>
        /// <param name="q1">Line 2 coordinate.</param>
        /// <param name="q2">Line 2 coordinate.</param>
        /// <returns>The angle between (radians).</returns>
        /// -------------------------------------------------------------------------------
        public static double AngleBetweenLines(double[] p1, double[] p2,
            double[] q1, double[] q2) {

            Cartesian A = new Cartesian();
            A.X = p2[0] - p1[0];
            A.Y = p2[1] - p1[1];

            Cartesian B = new Cartesian();
            B.X = q2[0] - q1[0];
            B.Y = q2[1] - q1[1];

            double aDotB = A.X * B.X + A.Y * B.Y;
            double modAModB = Math.Sqrt((A.X * A.X + A.Y * A.Y) *
                (B.X * B.X + B.Y * B.Y));

            // If either line has zero length the magnitude product is zero, and 0 is returned
            // rather than dividing by zero.
            return modAModB != 0.0 ? Math.Acos(aDotB / modAModB) : 0.0;
        }

        /// -------------------------------------------------------------------------------
        /// <summary>
        /// Transform a 3D vector by performing a translation then a rotation.
        /// </summary>
        /// <param name="input">The cartesian coordinate in 3D.</param>
        /// <param name="translation">A translation for x, y and z.</param>
        /// <param name="roll">Roll, in radians.</param>
        /// <param name="yaw">Yaw, in radians.</param>
        /// <returns>The transformed 3D coordinate.</returns>
        /// -------------------------------------------------------------------------------
        public static Cartesian Transform(Cartesian input, Cartesian translation, float roll, float yaw) {
            
            Cartesian t = new Cartesian();
            
            double cosb = Math.Cos(yaw);
            double sinb = Math.Sin(yaw);
            double cosa = Math.Cos(roll);
            double sina = Math.Sin(roll);

            t.X = cosb * cosa * translation.X - sinb * translation.Y -
                cosb * sina * translation.Z + input.X;
            t.Y = sinb * cosa * translation.X + cosb * translation.Y -
                sinb * sina * translation.Z + input.Y;
            // The Y component of the translation has no effect on Z, because yaw does not tilt the
            // vertical axis.
            t.Z = sina * translation.X + 0.0 * translation.Y +
                cosa * translation.Z + input.Z;

            return t;
     }

        /// -------------------------------------------------------------------------------
        /// <summary>
        /// Transform a 3D vector by performing a translation, including a yaw only.
        /// </summary>
        /// <param name="input">The cartesian coordinate in 3D.</param>
        /// <param name="translation">A translation for x, y and z.</param>
        /// <param name="yaw">Yaw, expressed as a trig identity.</param>
        /// <returns>The transformed 3D coordinate.</returns>
        /// -------------------------------------------------------------------------------
        public static Cartesian VectorTransformY(Cartesian input,
            Cartesian translation, Cartesian yaw) {

            Cartesian output = new Cartesian();

            output.X = yaw.Y * translation.X + yaw.X * translation.Y;
            output.Y = -yaw.X * translation.X + yaw.Y * translation.Y;
            // Z passes through unchanged because only a rotation about the vertical axis is
            // applied.
            output.Z = translation.Z;

            // The offset is applied after the rotation, so input is never rotated.
            output += input;

            return output;
        }

        /// -------------------------------------------------------------------------------
        /// <summary>
        /// Transform a 3D vector by performing a translation, including roll and yaw.
        /// </summary>
        /// <param name="input">The cartesian coordinate in 3D.</param>
        /// <param name="translation">A translation for x, y and z.</param>
        /// <param name="roll">Roll, expressed as a trig identity.</param>
        /// <param name="yaw">Yaw, expressed as a trig identity.</param>
        /// <returns>The transformed 3D coordinate.</returns>
        /// -------------------------------------------------------------------------------
        public static Cartesian VectorTransformRY(Cartesian input,
            Cartesian translation, Cartesian roll, Cartesian yaw) {

            Cartesian output = new Cartesian();

            output.X = (yaw.Y * roll.X) * translation.X + yaw.X * translation.Y +
                (yaw.Y * roll.Z) * translation.Z;
            output.Y = (-yaw.X * roll.X) * translation.X + yaw.Y * translation.Y +
                (-yaw.X * roll.Z) * translation.Z;
            output.Z = -roll.Z * translation.X + roll.X * translation.Z;

            output += input;

            return output;
        }

        /// -------------------------------------------------------------------------------
        /// <summary>
        /// Transform a 3D vector by performing a translation, including roll, pitch and yaw.
        /// </summary>
        /// <param name="input">The cartesian coordinate in 3D.</param>
        /// <param name="translation">A translation for x, y and z.</param>
        /// <param name="roll">Roll, expressed as a trig identity.</param>
        /// <param name="pitch">Pitch, expressed as a trig identity.</param>
        /// <param name="yaw">Yaw, expressed as a trig identity.</param>
        /// <returns>The transformed 3D coordinate.</returns>
        /// -------------------------------------------------------------------------------
        public static Cartesian VectorTransformRPY(Cartesian input,
            Cartesian translation, Cartesian roll, Cartesian pitch, Cartesian yaw) {

            Cartesian output = new Cartesian();

            output.X = (yaw.Y * roll.X + yaw.X * pitch.Z * roll.Z) * translation.X +
                yaw.X * pitch.Y * translation.Y + 
                (yaw.Y * roll.Z - yaw.X * pitch.Z * roll.X) * translation.Z;

            output.Y = (-yaw.X * roll.X + yaw.Y * pitch.Z * roll.Z) * translation.X +
                yaw.Y * pitch.Y * translation.Y - 
                (yaw.X * roll.Z + yaw.Y * pitch.Z * roll.X) * translation.Z;

            output.Z = -pitch.Y * roll.Z * translation.X + pitch.Z * translation.Y +
                pitch.Y * roll.X * translation.Z;

            output += input;

            return output;
        }

        /// -------------------------------------------------------------------------------
        /// <summary>
        /// Return the heading of the line between two points.
        /// </summary>
        /// <param name="p1">First point.</param>
        /// <param name="p2">Second point.</param>
        /// <returns>The heading of the line in radians.</returns>
        /// -------------------------------------------------------------------------------
        public static double LineHeading(Cartesian p1, Cartesian p2) {
            double dx = p2.X - p1.X;
            double dy = p2.Y - p1.Y;
            // The arguments are (dx, dy), not (dy, dx), so 0 points along +Y. Example: a line
            // toward +X gives π/2.
            double head = Math.Atan2(dx, dy);

            // Maps Atan2's (-π, π] to [0, 2π).
            return (head + 2.0 * Math.PI) % (2.0 * Math.PI);
        }

        /// -------------------------------------------------------------------------------
        /// <summary>
        /// Calculate the length of a line comprising several connected coordinates.
        /// </summary>
        /// <param name="pts">The line coordinates</param>
        /// <returns>The length of the line.</returns>
        /// -------------------------------------------------------------------------------
        public static double LineLength(Cartesian[] pts) {
            // An array with fewer than two points gives 0.
            double len = 0.0;
            for(int i = 0; i < pts.Length - 1; i++) {
                len += Distance2D(pts[i], pts[i+1]);
            }
            return len;
        }

        /// -------------------------------------------------------------------------------
        /// <summary>
        /// Calculate the length of a line comprising several connected coordinates.
        /// </summary>
        /// <param name="pts">The line coordinates</param>
        /// <returns>The length of the line (meters).</returns>
        /// -------------------------------------------------------------------------------
        public static double LineLength(Geodetic[] pts) {
            // Sums haversine segment lengths, so the result is in meters regardless of the degree
            // inputs. Fewer than two points gives 0.
            double len = 0.0;
            for(int i = 0; i < pts.Length - 1; i++) {
                len += Distance2D(pts[i], pts[i+1]);
            }
            return len;
        }

        /// -------------------------------------------------------------------------------
        /// <summary>
        /// Take two connected coordinates representing a line. Extend
        /// the second coordinate by <para>distance</para>.
        /// </summary>
        /// <param name="p1">Start coordinate of the line.</param>
        /// <param name="p2">End coordinate of the line.</param>
        /// <param name="distance">Extension distance (positive to extend.)</param>
        /// <returns>The new end coordinate.</returns>
        /// -------------------------------------------------------------------------------
        public static Cartesian ExtendLine(Cartesian p1, Cartesian p2, float distance) {
            Cartesian c = new Cartesian();
            double dx = p2.X - p1.X;
            double dy = p2.Y - p1.Y;
            double len = Math.Sqrt(dx * dx + dy * dy);

            // Dividing by len makes the step a unit direction scaled by distance. Example: p1
            // (0,0), p2 (3,4), distance 5 gives (6,8).
            c.X = p2.X + dx * distance / len;
            c.Y = p2.Y + dy * distance / len;

            return c;
        }

        /// -------------------------------------------------------------------------------
        /// <summary>
        /// Take two connected coordinates representing a line. Extend
        /// the second coordinate by <para>distance</para>.
        /// </summary>
        /// <param name="p1">Start coordinate of the line.</param>
        /// <param name="p2">End coordinate of the line.</param>
        /// <param name="distance">Extension distance (positive to extend.)</param>
        /// <returns>The new end coordinate.</returns>
        /// -------------------------------------------------------------------------------
        public static double[] ExtendLine(double[] p1, double[] p2, float distance) {
            // Only X and Y are used. The result is a new two-element array.
            Cartesian c1 = new Cartesian(p1[0], p1[1]);
            Cartesian c2 = new Cartesian(p2[0], p2[1]);
            Cartesian cx = ExtendLine(c1, c2, distance);

            return new double[] { cx.X, cx.Y };
        }

        /// -------------------------------------------------------------------------------
        /// <summary>
        /// Given a line segment defined with end points p1 and p2, and a free point,
        /// p, return the line projection onto p1--p2.
        /// </summary>
        /// <param name="p1">Single coordinate.</param>
        /// <param name="p2">Single coordinate.</param>
        /// <param name="p">Single coordinate.</param>
        /// <returns>The line  projection (depending on the dot product of p-p1 and p2-p1).
        /// For any point off the line, if result is 0 then perpendicular is
        /// coincident with p1. If result is 1, then perpendicular is coincident with p2. If
        /// result is between 0 and 1, then perpendicular lies between p1 and p2. If result
        /// is &lt; 0 then it is in the marchland of p1; if it is &gt; 1 then it is in the marchland
        /// of p2.</returns>
        /// -------------------------------------------------------------------------------
        public static double PointToLineProjection(Cartesian p1, Cartesian p2,
             Cartesian p) {

            double dx = p2.X - p1.X;
            double dy = p2.Y - p1.Y;

            // For a degenerate segment the return value is a distance in coordinate units, not a
            // ratio. Callers that range-check against [0, 1] will see a different meaning in this
            // case.
            if(dx == 0 && dy == 0) return Distance2D(p1, p); // It's a point, not a line
                                                                             
            double u = (p.X - p1.X) * dx + (p.Y - p1.Y) * dy;
            double len = dx * dx + dy * dy;

            // len is the squared length, so this divides the dot product by |d|².
            return u / len;
        }

        /// -------------------------------------------------------------------------------
        /// <summary>
        /// Given a line segment defined with end points p1 and p2, and a free point,
        /// p, return the line projection onto p1--p2.
        /// </summary>
        /// <param name="p1">Single coordinate.</param>
        /// <param name="p2">Single coordinate.</param>
        /// <param name="p">Single coordinate.</param>
        /// <returns>The line  projection (depending on the dot product of p-p1 and p2-p1).
        /// For any point off the line, if result is 0 then perpendicular is
        /// coincident with p1. If result is 1, then perpendicular is coincident with p2. If
        /// result is between 0 and 1, then perpendicular lies between p1 and p2. If result
        /// is &lt; 0 then it is in the marchland of p1; if it is &gt; 1 then it is in the marchland
        /// of p2.</returns>
        /// -------------------------------------------------------------------------------
        public static double PointToLineProjection(double[] p1, double[] p2,
             double[] p) {

            // Array wrapper. Only elements [0] and [1] are read.
            Cartesian P1 = new Cartesian(p1[0], p1[1]);
            Cartesian P2 = new Cartesian(p2[0], p2[1]);
            Cartesian P = new Cartesian(p[0], p[1]);

            return CrsDefs.PointToLineProjection(P1, P2, P);
        }

        /// ------------------------------------------------------------------------------
        /// <summary>
        /// Given a line segment defined with end points p1 and p2, and a free point,
        /// p, return the nearest coordinate on p1--p2.
        /// </summary>
        /// <param name="p1">Line coordinate.</param>
        /// <param name="p2">Line coordinate.</param>
        /// <param name="p">Single coordinate.</param>
        /// <returns>A coordinate.</returns>
        /// ------------------------------------------------------------------------------
        public static Cartesian PointToLineProjectionCoord(Cartesian p1, Cartesian p2,
             Cartesian p) {

            // The foot of the perpendicular on the infinite line through p1 and p2. u is not
            // clamped to [0, 1], so the point can lie outside the segment.
            Cartesian c = new Cartesian();
            double dx = p2.X - p1.X;
            double dy = p2.Y - p1.Y;
            // When p1 equals p2, u is a distance but dx and dy are zero, so the result is p1.
            double u = CrsDefs.PointToLineProjection(p1, p2, p);

            c.X = p1.X + u * dx;
            c.Y = p1.Y + u * dy;

            return c;
        }

        #endregion

        #region Distances

        /// -------------------------------------------------------------------------------
        /// <summary>
        /// Calculate the length of the vector between two points in 2D.
        /// </summary>
        /// <param name="p1">Start coordinate.</param>
        /// <param name="p2">End coordinate.</param>
        /// <returns>Length of a vector.</returns>
        /// -------------------------------------------------------------------------------
        public static double Distance2D(Cartesian p1, Cartesian p2) {
            // Planar Euclidean distance. Z is ignored.
            return CrsDefs.Distance2D(p1.X, p1.Y, p2.X, p2.Y);
        }

        /// -------------------------------------------------------------------------------
        /// <summary>
        /// Calculate the length of the vector between two points in 2D.
        /// </summary>
        /// <param name="x1">x - start.</param>
        /// <param name="y1">y - start.</param>
        /// <param name="x2">x - end.</param>
        /// <param name="y2">y - end.</param>
        /// <returns>Length of a vector.</returns>
        /// -------------------------------------------------------------------------------
        public static double Distance2D(double x1, double y1, double x2, double y2) {
            // Plain Pythagorean distance in the input's own units.
            double dx = x2 - x1;
            double dy = y2 - y1;
            return System.Math.Sqrt(dx * dx + dy * dy);
        }

        /// <summary>
        /// Return the haversine distance between two locations.
        /// </summary>
        /// <param name="p1">Location one.</param>
        /// <param name="p2">Location two.</param>
        /// <returns>Distance in meters</returns>
        public static double Distance2D(Geodetic p1, Geodetic p2) {

            // Based on http://www.movable-type.co.uk/scripts/latlong.html

            double[] c1 = p1.ToRadians();
            double[] c2 = p2.ToRadians();

            // Haversine formula. a is the squared half-chord between the points on a unit sphere
            // and stays in [0, 1] for valid input.
            double dLat = c2[0] - c1[0];
            double dLon = c2[1] - c1[1];

            double a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) +
                    Math.Cos(c1[0]) * Math.Cos(c2[0]) *
                    Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
            // Atan2 of sqrt(a) and sqrt(1-a) gives the central angle in radians.
            double c = 2.0 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1.0 - a));

            // 6371 is a mean Earth radius in km, and 1000 converts to meters. Altitude is ignored.
            return 6371 * c * 1000.0;
        }

        /// -------------------------------------------------------------------------------
        /// <summary>
        /// Calculate the squared length of a vector between two points in 2D.
        /// </summary>
        /// <param name="p1">Start coordinate.</param>
        /// <param name="p2">End coordinate.</param>
        /// <returns>Squared length of a vector.</returns>
        /// -------------------------------------------------------------------------------
        private static double Distance2Dsqrd(Cartesian p1, Cartesian p2) {
            // The squared distance avoids a square root. It is used where only the order of
            // distances matters.
            double dx = p2.X - p1.X;
            double dy = p2.Y - p1.Y;
            return dx * dx + dy * dy;
        }

        /// -------------------------------------------------------------------------------
        /// <summary>
        /// Calculate the length of the vector between two points in 3D.
        /// </summary>
        /// <param name="p1">Start coordinate.</param>
        /// <param name="p2">End coordinate.</param>
        /// <returns>Length of a vector.</returns>
        /// -------------------------------------------------------------------------------
        public static double Distance3D(Cartesian p1, Cartesian p2) {
            // Unlike Distance2D, this includes the Z difference.
            double dx = p2.X - p1.X;
            double dy = p2.Y - p1.Y;
            double dz = p2.Z - p1.Z;
            return Math.Sqrt(dx * dx + dy * dy + dz * dz);
        }

        /// -------------------------------------------------------------------------------
        /// <summary>
        /// Given a line segment defined with end points p1 and p2, and a free point,
        /// p, return the distance between p and p1--p2.
        /// </summary>
        /// <param name="pt">Single coordinate.</param>
        /// <param name="p1">Line coordinate.</param>
        /// <param name="p2">Line coordinate.</param>
        /// <returns>Distance from the free point to the line.</returns>
        /// -------------------------------------------------------------------------------
        public static double DistanceToLineSegment(Cartesian pt, Cartesian p1, Cartesian p2) {

            // Distance to the finite segment. The perpendicular foot is clamped to the nearer
            // endpoint when it falls outside.
            double dx = p2.X - p1.X;
            double dy = p2.Y - p1.Y;
            double ptx = pt.X - p1.X;
            double pty = pt.Y - p1.Y;
            double dot = dx * ptx + dy * pty;
            double sqrLength = dx * dx + dy * dy;
            // param can be NaN for a degenerate segment, but it is only used after both early
            // returns.
            double param = dot / sqrLength;

            // A non-positive dot product means the foot lies at or before p1. For a zero-length
            // segment dot is 0, so this returns the distance to p1.
            if(dot <= 0) return Distance2D(pt, p1);
            // Comparing dot with the squared length is the same as param >= 1 without dividing, so
            // the foot lies at or past p2.
            if(sqrLength <= dot) return Distance2D(pt, p2);

            // Find a point on the line.
            Cartesian f = new Cartesian(p1.X + param * dx, p1.Y + param * dy);

            // return the distance between it and the free point.
            return CrsDefs.Distance2D(pt, f);
        }

        /// -------------------------------------------------------------------------------
        /// <summary>
        /// Given a polyline, p1--p2--p3--..., and a free point, p, return 
        /// the minimum distance between p and p1--p2--p3...
        /// </summary>
        /// <param name="pt">Single coordinate.</param>
        /// <param name="line">Set of coordinates that form a sequence of
        /// connected lines.</param>
        /// <remarks><para>This algorithm has only been checked by observation
        /// and is buggy for locations external to the polyline. We can use 
        /// the observation to reduce complexity: identify the nearest coordinate
        /// in the polyline and if the perpendicular doesn't project onto the 
        /// nearest coordinate quit there and return the distance to the nearest
        /// coordinate.</para>
        /// <para>If it does project there then check the slope of the line on 
        /// the nearest coordinate. If the line tends to be vertical (or horizontal?)
        /// the step back one and do the same checking.</para>
        /// <para>The ultimate complexity will be reduced to a fixed time.</para>
        /// </remarks>
        /// <returns>The minimum distance to the polyline.</returns>
        /// -------------------------------------------------------------------------------
        public static double DistanceToPolyline(Cartesian pt, Cartesian[] line) {
            // numPts is the index of the last point, not the count. The line needs at least two
            // points.
            int numPts = line.Length - 1;

            // Only the segments on each side of the nearest vertex are examined. The result can
            // differ from the true minimum found by DistanceToPolyline2 when a farther vertex has
            // a closer segment.
            int near = NearestCoordinate(line, pt);
            if(near == 0) { // Nearest is the start
                // At the start only the first segment is tested. DistanceToLineSegment clamps to
                // the endpoint.
                return DistanceToLineSegment(pt, line[0], line[1]);
            }
            else if(near == numPts) { // Nearest is the end
                return DistanceToLineSegment(pt, line[numPts - 1], line[numPts]);
            }
            else {
                // Calculate projections of pt onto the lines either side of nearest.
                double projNext = PointToLineProjection(line[near], line[near + 1], pt);
                double projPrev = PointToLineProjection(line[near - 1], line[near], pt);

                // If the projection is on the forward line segment return the simple
                // projection.
                if(projNext >= 0 && projNext <= 1) {
                    return DistanceToLineSegment(pt, line[near], line[near + 1]);
                }
                // If the projection is on the backward line segment return the simple
                // projection.
                else if(projPrev >= 0 && projPrev <= 1) {
                    return DistanceToLineSegment(pt, line[near - 1], line[near]);
                }
                // If both projections are off the respective line segments just return
                // the distance to the coordinate.
                else return Distance2D(pt, line[near]);
            }
        }

        /// ------------
        /// <summary>
        /// Given a polyline, p1--p2--p3--..., and a free point, p, return
        /// the minimum distance between p and p1--p2--p3...
        /// </summary>
        /// <param name="pt">Single coordinate.</param>
        /// <param name="line">Set of coordinates that form a sequence of
        /// connected lines.</param>
        /// <returns>The minimum distance to the polyline.</returns>
        /// -------------------------------------------------------------------------------
        public static double DistanceToPolyline2(Cartesian pt, Cartesian[] line) {
            // Checks every segment, so the cost grows linearly with the number of points. The
            // sentinel 2.0E10 is returned if the line has fewer than two points.
            double dist = 2.0E10;
            for(int i = 0; i < line.Length - 1; i++) {
                double d = DistanceToLineSegment(pt, line[i], line[i+1]);
                if(d < dist) dist = d;
            }
            return dist;
        }

        /// -------------------------------------------------------------------------------
        /// <summary>
        /// Given a polyline, p1--p2--p3--..., and a free point, p, return 
        /// the signed minimum distance between p and p1--p2--p3...
        /// </summary>
        /// <param name="line">The polyline.</param>
        /// <param name="pos">The position.</param>
        /// <remarks><para>The negative distance indicates the position is
        /// to the left of the line (looking in the 'forward' direction) and
        /// the positive distance indicates it is to the right.</para></remarks>
        /// <returns>The signed distance in meters.</returns>
        /// -------------------------------------------------------------------------------
        public static double SignedDistanceToPolyline(Cartesian[] line, Cartesian pos) {

            // numPts is the index of the last point. At least two points are needed.
            int numPts = line.Length - 1;

            // If it's a polygon we must not use this algorithm but instead go to
            // a polygon routine.
            if(line[0].Equals(line[numPts])) {
                return SignedDistanceToPolygon(line, pos);
            }

            // Positive distances are on the right when walking from line[0] toward the end, and
            // negative ones on the left, following SignedDistanceToLineSegment.
            int near = NearestCoordinate(line, pos);

            if(near == 0) { // The nearest coord is the start of the polyline.
                // Measured against the infinite line through the segment, so beyond the end the
                // magnitude is the perpendicular distance, not the distance to the endpoint.
                return SignedDistanceToLineSegment(pos, line[0], line[1]);
            }
            else if(near == numPts) { // The nearest coord is the end of the polyline.
                return SignedDistanceToLineSegment(pos, line[numPts - 1], line[numPts]);
            }
            else {
                // Calculate projections of pt onto the lines either side of nearest.
                double projNext = PointToLineProjection(line[near],
                    line[near + 1], pos);
                double projPrev = PointToLineProjection(line[near - 1], line[near],
                    pos);

                // If the projection is on the forward line segment return the simple
                // projection.
                if(projNext >= 0 && projNext <= 1) {
                    return SignedDistanceToLineSegment(pos, line[near], line[near + 1]);
                }
                    // If the projection is on the backward line segment return the simple
                    // projection.
                else if(projPrev >= 0 && projPrev <= 1) {
                    return SignedDistanceToLineSegment(pos, line[near - 1], line[near]);
                }
                    // If both projections are off the respective line segments just return
                    // the distance to the coordinate.
                else {
                    // When pos lies off both neighbouring segments, the magnitude is the distance
                    // to the vertex and the side is taken from the previous segment.
                    int sign = Math.Sign(SignedDistanceToLineSegment(pos, line[near - 1], line[near]));
                    return sign * Distance2D(pos, line[near]);
                }
            }
        }

        /// <summary>
        /// Given a closed polyline describing a polygon calculate the
        /// distance from a given position to the polygon. If the position
        /// happens to be enclosed by the polygon the distance is positive.
        /// If the position is outside the polygon the distance returned is
        /// negative.
        /// </summary>
        /// <param name="line">The polyline.</param>
        /// <param name="pos">Starting point.</param>
        /// <returns>The distance to the outline of the polygon.</returns>
        public static double SignedDistanceToPolygon(Cartesian[] line, Cartesian pos) {

            // Determine whether it's a polygon or a polyline.
            int numPts = line.Length - 1;

            // An open line goes back to the polyline routine.
            if(!line[0].Equals(line[numPts])) {
                return SignedDistanceToPolyline(line, pos);
            }

            // The segment choice uses unsigned clamped distances. The sign comes later from the
            // side of that segment.
            int nearest = NearestLineSegment(line, pos);
            // Wraps with the distinct-vertex count. Example: a square stored as 5 points has
            // numPts 4, so segment 3 pairs with vertex 0 and the duplicate closing point is not
            // reused.
            int next = (nearest + 1) % numPts;
            double projNext = PointToLineProjection(line[nearest],
                line[next], pos);

            // If the free point projects onto the nearest segment then return the
            // signed distance and we are done.
            if(projNext >= 0 && projNext <= 1) {
                return SignedDistanceToLineSegment(pos, line[nearest], line[next]);
            }

            // The side is taken from the nearest segment before moving to a neighbour, so a
            // vertex-distance result keeps that side.
            int sign = Math.Sign(SignedDistanceToLineSegment(pos, line[nearest],
                line[next]));

            // If the projection is on the forward line segment return the simple
            // projection.
            if(projNext > 1) {
                // The foot lies past the end of the nearest segment, so the next segment around
                // the ring is examined from its start.
                int opp = next;
                int oppN = (opp + 1) % numPts;
                double projPrev = PointToLineProjection(line[opp],
                    line[oppN], pos);

                // A foot before the start of the next segment too means pos sits outside the
                // corner, and the vertex distance is returned.
                if(projPrev < 0) {
                    return sign * Distance2D(pos, line[opp]);
                }

                return SignedDistanceToLineSegment(pos, line[opp], line[oppN]);
            }

            // If the projection is on the backward line segment return the simple
            // projection.
            if(projNext < 0) {
                // The foot lies before the start of the nearest segment, so the previous segment
                // is examined.
                int opp = (nearest - 1);
                // Wraps back from vertex 0 to the last distinct vertex, numPts - 1, skipping the
                // duplicate closing point.
                if(opp < 0) opp = numPts - 1;
                double projPrev = PointToLineProjection(line[opp],
                    line[nearest], pos);

                // A foot past the end of the previous segment too means the shared vertex is the
                // closest point.
                if(projPrev > 1) {
                    return sign * Distance2D(pos, line[nearest]);
                }

                return SignedDistanceToLineSegment(pos, line[opp], line[nearest]);
            }

            // This is only reached if projNext is NaN, because every real value matches one of the
            // three tests above.
            return 0.0;
        }

        /// -------------------------------------------------------------------------------
        /// <summary>
        /// Given a line segment defined with end points p1 and p2, and a free point,
        /// p, return the distance between p and p1--p2.
        /// The distance is negative if on the left and positive if on the right of
        /// the line.
        /// </summary>
        /// <param name="pt">Single coordinate.</param>
        /// <param name="p1">Line coordinate.</param>
        /// <param name="p2">Line coordinate.</param>
        /// <returns>The signed distance.</returns>
        /// -------------------------------------------------------------------------------
        public static double SignedDistanceToLineSegment(Cartesian pt, Cartesian p1,
             Cartesian p2) {

            // Signed perpendicular distance to the infinite line through p1 and p2, in coordinate
            // units.
            Cartesian normal = new Cartesian();
            Cartesian ptDist = new Cartesian();

            normal.X = p2.Y - p1.Y;
            // The normal (dy, -dx) points to the right of p1→p2. Example: for a direction along +Y
            // the normal is +X, so points with larger X are positive.
            normal.Y = -(p2.X - p1.X);

            // A degenerate segment has no side, so an unsigned distance is returned.
            if(normal.X == 0 && normal.Y == 0) return Distance2D(p1, pt);

            ptDist.X = pt.X - p1.X;
            ptDist.Y = pt.Y - p1.Y;

            // Projecting onto the normal and dividing by its length turns the result into a
            // distance, not a scaled dot product.
            return (ptDist.X * normal.X + ptDist.Y * normal.Y) /
                Math.Sqrt(normal.X * normal.X + normal.Y * normal.Y);
        }

        #endregion

        /// -------------------------------------------------------------------------------
        /// <summary>
        /// Calculate a distance and bearing from a start point.
        /// </summary>
        /// <remarks>Based on
        /// http://www.movable-type.co.uk/scripts/latlong.html</remarks>
        /// <param name="start">The point to start measurement.</param>
        /// <param name="bearing">The bearing (degrees).</param>
        /// <param name="distance">The distance (meters).</param>
        /// <returns>The destination location.</returns>
        /// -------------------------------------------------------------------------------
        public static Geodetic Destination(Geodetic start, float bearing, float distance) {

            // Convert geodetic coordinates to radians.
            double[] c = start.ToRadians();
            // ToRadians is read as [0] latitude, [1] longitude and [2] altitude.
            double lat1 = c[0];
            double lon1 = c[1];

            // Adjust distance to km.
            double distKm = distance / 1000.0f;

            // Convert degrees to radians.
            double brg = bearing * (Math.PI / 180.0);

            // Perform calculations.
            double lat2 = Math.Asin(Math.Sin(lat1) * Math.Cos(distKm / 6371) +
                Math.Cos(lat1) * Math.Sin(distKm / 6371) * Math.Cos(brg));
            // The longitude is not normalised, so a destination across the antimeridian can fall
            // outside -π..π.
            double lon2 = lon1 + Math.Atan2(Math.Sin(brg) * Math.Sin(distKm / 6371) *
                Math.Cos(lat1), Math.Cos(distKm / 6371) - Math.Sin(lat1) *
                Math.Sin(lat2));

            // Save the result in a Geodetic structure - preserve the altitude.
            Geodetic d = new Geodetic();
            // The altitude is copied from the start point unchanged. The path over the sphere does
            // not change it.
            d.FromRadians(lat2, lon2, c[2]);

            return d;
        }

        /// -------------------------------------------------------------------------------
        /// <summary>
        /// Calculate the mid point of a cirlce arc between two Geodetic points.
        /// </summary>
        /// <remarks>Based on
        /// http://www.movable-type.co.uk/scripts/latlong.html</remarks>
        /// <param name="p1">First location.</param>
        /// <param name="p2">Second location.</param>
        /// <returns>The mid point between the two coordinates.</returns>
        /// -------------------------------------------------------------------------------
        public static Geodetic MidPoint(Geodetic p1, Geodetic p2) {

            // Based on http://www.movable-type.co.uk/scripts/latlong.html

            double[] c1 = p1.ToRadians();
            double[] c2 = p2.ToRadians();
            double[] mid = new double[3];

            double dLon = c2[1] - c1[1];
            double Bx = Math.Cos(c2[0]) * Math.Cos(dLon);
            double By = Math.Cos(c2[0]) * Math.Sin(dLon);
            mid[0] = Math.Atan2(System.Math.Sin(c1[0]) + Math.Sin(c2[0]),
                Math.Sqrt((Math.Cos(c1[0]) + Bx) * (Math.Cos(c1[0]) + Bx) + By * By));
            // As in Destination, the longitude is not wrapped into -π..π.
            mid[1] = c1[1] + Math.Atan2(By, Math.Cos(c1[0]) + Bx);

            Geodetic g = new Geodetic();
            g.FromRadians(mid);
            return g;
        }

        #region Coordinate math

        /// -------------------------------------------------------------------------------
        /// <summary>
        /// Given a line defined by a start and end point plus miscellaneous
        /// coordinate(s) in between return the zero-based index of the coordinate
        /// closest to the free point.
        /// </summary>
        /// <remarks>
        /// Source from 
        /// http://mathworld.wolfram.com/Point-LineDistance2-Dimensional.html</remarks>
        /// <param name="line">Line coordinates (2, 3 or more)</param>
        /// <param name="pos">Free coordinate.</param>
        /// <returns>Zero-based index of coordinate in line closest to pos.</returns>
        /// -------------------------------------------------------------------------------
        public static int NearestCoordinate(Cartesian[] line, Cartesian pos) {
            // Returns the first index on ties, because the comparison is strict. The array must
            // not be empty.
            int retVal = 0;
            double lenSqrd = Distance2Dsqrd(pos, line[0]);

            for(int i = 1; i < line.Length; i++) {
                double newVal = Distance2Dsqrd(pos, line[i]);
                if(newVal < lenSqrd) {
                    retVal = i;
                    lenSqrd = newVal;
                }
            }

            return retVal;
        }

        /// -------------------------------------------------------------------------------
        /// <summary>
        /// Given a line defined by a set of coordinate(s) return the zero-based index
        /// of the segment closest to the free point. Note that for a line segment
        /// the result is always zero.
        /// </summary>
        /// <remarks>
        /// Source from 
        /// http://mathworld.wolfram.com/Point-LineDistance2-Dimensional.html</remarks>
        /// <param name="line">Line coordinates (2, 3 or more)</param>
        /// <param name="pos">Free coordinate.</param>
        /// <returns>Zero-based index of the segment in line closest to pos.</returns>
        /// -------------------------------------------------------------------------------
        public static int NearestLineSegment(Cartesian[] line, Cartesian pos) {
            // Uses clamped segment distances. The first segment wins ties. With fewer than two
            // points the result is 0.
            int retVal = 0;
            double dist = 2.0E10;

            for(int i = 0; i < line.Length - 1; i++) {
                double d =
                    DistanceToLineSegment(pos, line[i], line[i+1]);
                if(d < dist) {
                    dist = d;
                    retVal = i;
                }
            }

            return retVal;
        }

        /// -------------------------------------------------------------------------------
        /// <summary>
        /// Return the signed area of a polygon.
        /// </summary>
        /// <example>
        /// Example:
        /// // Test a CW polygon.
        /// double dblIsNegative = CrsDefs.SignedPolygonArea(new Cartesian[4]
        /// { new Cartesian(0.0, 0.0), new Cartesian(0.0, 1.0),
        /// new Cartesian(1.0, 0.0), new Cartesian(0.0, 0.0) });
        /// 
        /// // Test a CCW polygon.
        /// double dblIsPos = CrsDefs.SignedPolygonArea(new Cartesian[4]
        /// { new Cartesian(0.0, 0.0), new Cartesian(1.0, 0.0),
        /// new Cartesian(0.0, 1.0), new Cartesian(0.0, 0.0) });
        /// </example>
        /// <param name="polygon">Array of Cartesian coordinates composing the polygon.</param>
        /// <returns>The signed area of the polygon.</returns>
        /// -------------------------------------------------------------------------------
        public static double SignedPolygonArea(Cartesian[] polygon) {
            // Shoelace formula. The result is positive for counter-clockwise order in a Y-up
            // frame. Example: (0,0), (1,0), (0,1) gives +0.5.
            int numPts;
            double area = 0.0;

            // A repeated closing point is left out so it is not counted as an extra vertex. The
            // modulo below closes the ring either way.
            if(polygon[0].Equals(polygon[polygon.Length - 1])) {
                numPts = polygon.Length - 1;
            }
            else {
                numPts = polygon.Length;
            }

            for(int i = 0; i < numPts; i++) {
                int j = (i + 1) % numPts;
                area += polygon[i].X * polygon[j].Y;
                area -= polygon[i].Y * polygon[j].X;
            }
            area /= 2.0;

            return area;
        }

        /// -------------------------------------------------------------------------------
        /// <summary>
        /// Using the Douglas Peucker Reduction algorithm, reduce the
        /// number of points to a reduced amount.
        /// </summary>
        /// <param name="coords">All of teh coordinates in a line.</param>
        /// <param name="tolerance">The tolerance (in the same units as the
        /// coordinates.</param>
        /// <returns>A subset of coordinates representing the same polyline.</returns>
        /// -------------------------------------------------------------------------------
        public static Geodetic[] DouglasPeuckerReduction(Geodetic[] coords, double tolerance)  {

            // Ramer-Douglas-Peucker simplification. The first point and the original last index
            // are always kept, even when trailing points equal the first, so a closed ring stays
            // closed; the last point before those copies is kept too.
            int lastPoint = coords.Length - 1;

            List<int> pointIndxsToKeep = new List<int>();
            pointIndxsToKeep.Add(0);
            pointIndxsToKeep.Add(lastPoint);

            // Ensure there are no erroneous duplicate coordinates.
            while(coords[0].Equals(coords[lastPoint]))  {
                // Last coord is a duplicate - drop it.
                if(--lastPoint < 1) {
                    lastPoint = 1;
                    break;
                }
            }

            // A duplicated point cannot constitute a line.
            if(lastPoint < 2) return coords;
            if(lastPoint != coords.Length - 1) pointIndxsToKeep.Add(lastPoint);

            DouglasPeuckerReduction(coords, 0, lastPoint, tolerance,
                ref pointIndxsToKeep);
            List<Geodetic> returnPoints = new List<Geodetic>();
            // The recursion adds indices in depth-first order, not sorted order, so they are
            // sorted to keep the points in their original sequence.
            pointIndxsToKeep.Sort();

            foreach (int item in pointIndxsToKeep) {
                returnPoints.Add(coords[item]);
            }

            return returnPoints.ToArray();
        }

        /// -------------------------------------------------------------------------------
        /// <summary>
        /// Using the Douglas Peucker Reduction algorithm, reduce the
        /// number of points to a reduced amount.
        /// </summary>
        /// <param name="coords">All of teh coordinates in a line.</param>
        /// <param name="tolerance">The tolerance (in the same units as the
        /// coordinates.</param>
        /// <returns>A subset of coordinates representing the same polyline.</returns>
        /// -------------------------------------------------------------------------------
        public static Cartesian[] DouglasPeuckerReduction(Cartesian[] coords, double
            tolerance)  {

            // Same algorithm as the Geodetic overload, applied to planar coordinates.
            int lastPoint = coords.Length - 1;

            List<int> pointIndxsToKeep = new List<int>();
            pointIndxsToKeep.Add(0);
            pointIndxsToKeep.Add(lastPoint);

            // Ensure there are no erroneous duplicate coordinates.
            while(coords[0].Equals(coords[lastPoint]))  {
                // Last coord is a duplicate - drop it.
                if(--lastPoint < 1) {
                    lastPoint = 1;
                    break;
                }
            }

            // A duplicated point cannot constitute a line.
            if(lastPoint < 2) return coords;
            if(lastPoint != coords.Length - 1) pointIndxsToKeep.Add(lastPoint);

            DouglasPeuckerReduction(coords, 0, lastPoint, tolerance,
                ref pointIndxsToKeep);
            List<Cartesian> returnPoints = new List<Cartesian>();
            // Sorting puts the indices from the recursion back into line order.
            pointIndxsToKeep.Sort();

            foreach (int item in pointIndxsToKeep) {
                returnPoints.Add(coords[item]);
            }

            return returnPoints.ToArray();
        }

        /// -------------------------------------------------------------------------------
        /// <summary>
        /// Using the Douglas Peucker Reduction algorithm, reduce the
        /// number of points to a reduced amount.
        /// </summary>
        /// <param name="coords">All of teh coordinates in a line.</param>
        /// <param name="firstPoint">Position of first point to examine.</param>
        /// <param name="lastPoint">Position of last point to examine.</param>
        /// <param name="tolerance">The tolerance (in the same units as the
        /// coordinates.</param>
        /// <param name="pointIndexsToKeep">List of indices of points to
        /// retain.</param>
        /// -------------------------------------------------------------------------------
        private static void DouglasPeuckerReduction(Geodetic[] coords, int firstPoint, int lastPoint,
             double tolerance, ref List<int> pointIndexsToKeep) {

            // The distance at firstPoint is zero, so starting the loop there does no harm.
            // lastPoint is excluded because it is a baseline endpoint.
            double maxDistance = 0;
            int indexFarthest = 0;

            for(int i = firstPoint; i < lastPoint; i++) {
                double distance = PerpendicularDistance(coords[firstPoint],
                    coords[lastPoint], coords[i]);
                if(distance > maxDistance) {
                    maxDistance = distance;
                    indexFarthest = i;
                }
            }


            // A farthest index of 0 means no point was strictly farther than 0, so nothing is
            // added. Each recursion shares its split point, so no index is kept twice.
            if(maxDistance > tolerance && indexFarthest != 0) {

                pointIndexsToKeep.Add(indexFarthest);

                DouglasPeuckerReduction(coords, firstPoint, indexFarthest, tolerance,
                    ref pointIndexsToKeep);
                DouglasPeuckerReduction(coords, indexFarthest, lastPoint, tolerance,
                    ref pointIndexsToKeep);
            }
        }

        /// -------------------------------------------------------------------------------
        /// <summary>
        /// Using the Douglas Peucker Reduction algorithm, reduce the
        /// number of points to a reduced amount.
        /// </summary>
        /// <param name="coords">All of teh coordinates in a line.</param>
        /// <param name="firstPoint">Position of first point to examine.</param>
        /// <param name="lastPoint">Position of last point to examine.</param>
        /// <param name="tolerance">The tolerance (in the same units as the
        /// coordinates.</param>
        /// <param name="pointIndexsToKeep">List of indices of points to
        /// retain.</param>
        /// -------------------------------------------------------------------------------
        private static void DouglasPeuckerReduction(Cartesian[] coords, int firstPoint,
            int lastPoint, double tolerance, ref List<int> pointIndexsToKeep) {

            // Scans the points between the two ends for the one farthest from the chord.
            double maxDistance = 0;
            int indexFarthest = 0;

            for(int i = firstPoint; i < lastPoint; i++) {
                double distance = PerpendicularDistance(coords[firstPoint],
                    coords[lastPoint], coords[i]);
                if(distance > maxDistance) {
                    maxDistance = distance;
                    indexFarthest = i;
                }
            }


            // Only points beyond tolerance split the range. The two recursive calls share
            // indexFarthest as their common endpoint.
            if(maxDistance > tolerance && indexFarthest != 0) {

                pointIndexsToKeep.Add(indexFarthest);

                DouglasPeuckerReduction(coords, firstPoint, indexFarthest, tolerance,
                    ref pointIndexsToKeep);
                DouglasPeuckerReduction(coords, indexFarthest, lastPoint, tolerance,
                    ref pointIndexsToKeep);
            }
        }

        /// -------------------------------------------------------------------------------
        /// <summary>
        /// Calculate the distance between a line drawn between 2 points and a third
        /// free coordinate.
        /// </summary>
        /// <remarks>Thanks to
        /// http://www.codeproject.com/useritems/
        /// Coordinate_Reduction_In_Csharp.asp</remarks>
        /// <param name="coord1">Coordinate - first line endpoint.</param>
        /// <param name="coord2">Coordinate - second line endpoint.</param>
        /// <param name="coord">Coordinate - the unbound point.</param>
        /// <returns>The perpendicular distance from coord to the line</returns>
        /// -------------------------------------------------------------------------------
        public static double PerpendicularDistance(Geodetic coord1, Geodetic coord2,
             Geodetic coord) {

            // Twice the triangle area divided by the base gives the height. Longitude is used as X
            // and latitude as Y, so the result is in degrees, not meters, whatever the variable
            // name says.
            double triangleArea = System.Math.Abs(0.5 * (coord1.Longitude *
                coord2.Latitude + coord2.Longitude * coord.Latitude + coord.Longitude *
                coord1.Latitude - coord2.Longitude * coord1.Latitude - coord.Longitude *
                coord2.Latitude - coord1.Longitude * coord.Latitude));

            double lineWidth = System.Math.Sqrt(System.Math.Pow(coord1.Longitude -
                coord2.Longitude, 2) + System.Math.Pow(coord1.Latitude - coord2.Latitude, 2));

            // Multiplying the area by 2 turns it back into base times height before the division
            // gives the height.
            double distInM = ((triangleArea / lineWidth) * 2);

            return distInM;
        }

        /// -------------------------------------------------------------------------------
        /// <summary>
        /// Calculate the distance between a line drawn between 2 points and a third
        /// free coordinate.
        /// </summary>
        /// <remarks>Thanks to
        /// http://www.codeproject.com/useritems/
        /// Coordinate_Reduction_In_Csharp.asp</remarks>
        /// <param name="coord1">Coordinate - first line endpoint.</param>
        /// <param name="coord2">Coordinate - second line endpoint.</param>
        /// <param name="coord">Coordinate - the unbound point.</param>
        /// <returns>The perpendicular distance from coord to the line</returns>
        /// -------------------------------------------------------------------------------
        public static double PerpendicularDistance(Cartesian coord1, Cartesian coord2,
             Cartesian coord) {

            // Same height formula in planar units. The 0.5 and the final *2 cancel.
            double triangleArea = System.Math.Abs(0.5 * (coord1.X *
                coord2.Y + coord2.X * coord.Y + coord.X * coord1.Y - coord2.X *
                coord1.Y - coord.X * coord2.Y - coord1.X * coord.Y));

            double lineWidth = System.Math.Sqrt(System.Math.Pow(coord1.X -
                coord2.X, 2) + System.Math.Pow(coord1.Y - coord2.Y, 2));

            double distInM = ((triangleArea / lineWidth) * 2);

            return distInM;
        }

        /// -------------------------------------------------------------------------------
        /// <summary>
        /// Remove any duplicated coordinates in a polygon or line.
        /// </summary>
        /// <param name="coords">The set of coordinates to check.</param>
        /// <returns>The number of duplicates removed.</returns>
        /// -------------------------------------------------------------------------------
        public static int RemoveDuplicates(ref Cartesian[] coords) {
            // Only consecutive repeats are removed. Equal points that are not next to each other
            // stay. The comparison uses Cartesian's != operator.
            int cnt = 0;
            List<Cartesian> newCoords = new List<Cartesian>();
            newCoords.Add(coords[0]);

            // Each point is compared with its original predecessor, so a run of n equal points
            // collapses to one and counts n - 1.
            for(int i = 0; i < coords.Length - 1; i++) {
                if(coords[i] != coords[i + 1]) {
                    newCoords.Add(coords[i+1]);
                }
                else cnt++;
            }

            // The caller's array reference is replaced with a new, shorter array.
            coords = newCoords.ToArray();
            // return the number of removed coordinates.
            return cnt;
        }

        /// -------------------------------------------------------------------------------
        /// <summary>
        /// Determine whether a polygon is self-intersecting. Assumes the 
        /// start and end coordinates are not duplicates.
        /// </summary>
        /// <param name="coords">The polygon coordinates.</param>
        /// <returns>True if self-intersecting, else false.</returns>
        /// -------------------------------------------------------------------------------
        public static bool IsSelfIntersecting(Cartesian[] coords) {
            // l1New, l1New + 1 are the end points of one segment in the line
            for(int l1New = 0; l1New < coords.Length - 1; l1New++)  {

                // 'l2New' is the first segment beyond the neighbour of segment 'l1New'
                // that is being checked for an intersection
                for(int l2New = l1New + 2; l2New < coords.Length - 1; l2New++) {
                    // Touching at an endpoint is not reported, because Intersect excludes ratios 0
                    // and 1.
                    if(Intersect(coords[l1New], coords[l1New + 1],
                        coords[l2New], coords[l2New + 1])) {
                        return true;
                    }
                }
            }

            return false;
        }

        /// -------------------------------------------------------------------------------
        /// <summary>
        /// Translate a line segment by a given, perpendicular, distance. The 
        /// direction is not important.
        /// </summary>
        /// <param name="coords">The line segment.</param>
        /// <param name="distance">The distance to translate (meters)</param>
        /// <returns>The translated line segment.</returns>
        /// -------------------------------------------------------------------------------
        public static Cartesian[] TranslateLineSegment(Cartesian[] coords,
             float distance) {
            // Moves both ends by the same perpendicular vector. A positive distance moves to the
            // right of coords[0]→coords[1], the same side SignedDistanceToLineSegment calls
            // positive.
            if(coords == null)
                throw new ArgumentNullException("coords");

            if(coords.Length != 2)
                throw new ArgumentException(string.Format(
                    "Line segment must have 2 coordinates (not {0}).",
                    coords.Length ));

            Cartesian[] translated = new Cartesian[2];

            // Calculate the normal of the incoming segment.
            Cartesian dp = new Cartesian(coords[1].Y - coords[0].Y,
                coords[0].X - coords[1].X);

            // The squared length of the normal equals the squared length of the segment.
            double len = dp.X * dp.X + dp.Y * dp.Y;
            if(len == 0) throw new ArgumentException(
                "Line segment has 2 identical points.");

            // Scales the normal to exactly distance. Example: a segment (0,0)→(0,2) with distance
            // 1 gives normal (1,0).
            double d = distance / Math.Sqrt(len);
            Cartesian normal = new Cartesian(dp.X * d, dp.Y * d);

            translated[0].X = coords[0].X + normal.X;
            translated[0].Y = coords[0].Y + normal.Y;
            translated[1].X = coords[1].X + normal.X;
            translated[1].Y = coords[1].Y + normal.Y;

            return translated;
        }

        /// -------------------------------------------------------------------------------
        /// <summary>
        /// Expand a polygon by a set distance in x and y.
        /// </summary>
        /// <param name="polygon">A polygon, closed.</param>
        /// <param name="distance">The distance to offset in both x and y.</param>
        /// <returns>The grown polygon.</returns>
        /// -------------------------------------------------------------------------------
        public static Cartesian[] ExpandContour(Cartesian[] polygon, float distance) {
            // Short circuit for no action.
            if(distance == 0.0f) return polygon;

            // Offsets each vertex to where its two neighbouring edges meet after both are shifted
            // by distance. The result has one point per input point. A polygon that repeats its
            // first point at the end produces a zero-length edge and throws.
            Cartesian c;
            Cartesian[] tripple = new Cartesian[3];
            Cartesian[] lineA = new Cartesian[2];
            Cartesian[] lineB = new Cartesian[2];

            List<Cartesian> result = new List<Cartesian>();

            for(int i = 0; i < polygon.Length; i++) {

                // Last to this coordinate.
                int prev = (i > 0 ? i - 1 : polygon.Length - 1);
                int next = ((i + 1) % polygon.Length);

                // Point order is 'prev' - 'coord' - 'next'.
                tripple[0] = polygon[prev];
                tripple[1] = polygon[i];
                tripple[2] = polygon[next];

                // Assume tripple[0] and [1] represent the first
                // line.

                for(int x = 0; x <= 1; x++) {
                    // Calculate the normal of the incoming segment.
                    c = new Cartesian(tripple[x+1].Y - tripple[x+0].Y,
                        tripple[x+0].X - tripple[x+1].X);

                    // Dividing the edge length by distance makes c / len a normal of length
                    // |distance|. A negative distance flips it to the other side.
                    double len = Math.Sqrt(c.X * c.X + c.Y * c.Y) / distance;
                    // len is zero only for a zero-length edge. distance is already known to be
                    // non-zero.
                    if(len == 0) throw new ArgumentException(
                        "The polygon has 2 identical points.");

                    // For x = 0 this is the incoming edge prev→i, and for x = 1 the outgoing edge
                    // i→next. Both normals are to the right of their edge.
                    Cartesian normal = c / len;

                    for(int j = 0; j <= 1; j++) {
                        if(x == 0) {
                            lineA[j] = tripple[x + j] + normal;

                        }
                        else {
                            lineB[j] = tripple[x + j] + normal;
                        }
                    }
                }

                // lineA and lineB should now contain segment endpoints
                // propagated out from the tripple. These lines are known
                // to be intersecting.

                Cartesian newPt = CrsDefs.Intersection2D(lineA[0], lineA[1],
                    lineB[0], lineB[1]);
                result.Add(newPt);
            }

            // Copies the list into an array of the same length, one output vertex per input
            // vertex.
            Cartesian[] expanded = new Cartesian[result.Count];
            for(int i = 0; i < result.Count; i++) {
                expanded[i] = result[i];
            }

            return expanded;
        }

        /// -------------------------------------------------------------------------------
        /// <summary>
        /// Contract a polygon by removing ears - i.e. line segments whose lines
        /// cross.
        /// </summary>
        /// <param name="polygon">A polygon, closed.</param>
        /// -------------------------------------------------------------------------------
        public static void RemoveEars(ref Cartesian[] polygon) {
            int i;
            Cartesian[] lp1 = new Cartesian[2];
            Cartesian[] lp2 = new Cartesian[2];
            List<Cartesian> cont = new List<Cartesian>();

            // Prepare a list for use.
            for(i = 0; i < polygon.Length; i++) {
                cont.Add(polygon[i]);
            }

            // The last point joins back to cont[0], so the closing edge is checked too.
            for(i = 0; i < cont.Count - 1; i++) {
                lp1[0] = cont[i];
                lp1[1] = cont[i + 1];

                int j = i + 2;
                while(j < cont.Count) {

                    lp2[0] = cont[j];
                    // For the last index the second point wraps to cont[0], which forms the
                    // closing edge.
                    lp2[1] = ((j + 1) == cont.Count ? cont[0] : cont[j + 1]);

                    if(CrsDefs.Intersect(lp1[0], lp1[1], lp2[0], lp2[1])) {

                        Cartesian on = CrsDefs.Intersection2D(lp1[0], lp1[1],
                            lp2[0], lp2[1]);

                        // diff is the number of vertices between the two crossing edges. Whichever
                        // side of the ring is shorter is treated as the ear and removed.
                        int diff = j - i;
                        // Here the wrap-around side is shorter, so only cont[i+1]..cont[j] stay,
                        // and the crossing point is added after them.
                        if(cont.Count - diff < diff) {
                            // Remove the ear from lp2[0] to the end of the list
                            cont.RemoveRange(j + 1, (cont.Count - (j + 1)));
                            // Remove the ear from the start of the list to lp1[1]
                            cont.RemoveRange(0, i + 1);
                            // Add the intersection to the list.
                            cont.Add(on);
                        }
                        else {
                            // Here the inner loop cont[i+1]..cont[j] is shorter, so it is replaced
                            // by the single crossing point.
                            cont.RemoveRange(i + 1, diff);
                            cont.Insert(i + 1, on);
                        }

                        // After a cut the indices are stale. Setting j to Count ends the inner
                        // loop, and i = -1 lets the for-increment restart the scan from 0.
                        j = cont.Count;
                        i = -1;
                    }
                    j++;
                }
            }

            // Copy the list result to the polygon array.
            polygon = new Cartesian[cont.Count];

            for(i = 0; i < cont.Count; i++) {
                polygon[i] = cont[i];
            }
        }

        /// -------------------------------------------------------------------------------
        /// <summary>
        ///  Shift a polyline sideways by a given distance, mitring the joints and
        ///  removing any ears.
        /// </summary>
        /// <param name="line">The input line array.</param>
        /// <param name="distance">The distance to shift the line [may be negative]</param>
        /// <returns>The shifted line.</returns>
        /// -------------------------------------------------------------------------------
        public static Cartesian[] TranslateLine(Cartesian[] line,
            float distance) {

            // Short circuit for no action.
            if(distance == 0.0f) return line;

            int i;
            Cartesian c;
            // Each segment is offset on its own, giving two points per segment before the mitring
            // joins them. The line needs at least two points.
            Cartesian[] result = new Cartesian[2 * (line.Length - 1)];

            int resultIndex = 0;
            for(i = 0; i < line.Length - 1; i++) {
                // Calculate the normal of the incoming segment.
                c = new Cartesian(line[i + 1].Y - line[i + 0].Y,
                    line[i + 0].X - line[i + 1].X);

                // Scales the right-hand normal to length |distance|, as in ExpandContour. A
                // negative distance shifts to the left.
                double len = Math.Sqrt(c.X * c.X + c.Y * c.Y) / distance;
                if(len == 0) throw new ArgumentException(
                    "The line has 2 identical points.");

                Cartesian normal = c / len;

                result[resultIndex] = line[i] + normal;
                result[resultIndex + 1] = line[i + 1] + normal;

                resultIndex += 2;
            }

            // Abort and give the shift our best shot.
            if(result.Length < 4) return result;

            // Mitre the coordinates in the polyline.
            List<Cartesian> nl = new List<Cartesian>();
            nl.Add(result[0]);

            // Each pair of neighbouring offset segments is replaced by their intersection, the
            // mitre point. Collinear neighbours are parallel and make Intersection2D throw.
            for(i = 0; i < result.Length - 3; i += 2) {
                nl.Add(CrsDefs.Intersection2D(result[i], result[i + 1],
                    result[i + 2], result[i + 3]));
            }

            // The first and last offset points are kept as the open ends of the line.
            nl.Add(result[result.Length - 1]);

            result = new Cartesian[nl.Count];
            for(i = 0; i < nl.Count; i++) {
                result[i] = nl[i];
            }

            // Remove any ears.
            i = 0;

            // Ear removal on the open line: a crossing between non-neighbouring segments removes
            // the points between them and inserts the crossing point. result is rebuilt after each
            // cut so its indices match nl.
            do {
                int j = i + 2;

                // The test stops at Length - 1 because j + 1 must be a valid index. The line is
                // open, so there is no wrap-around segment.
                while(j < result.Length - 1) {
                    if(Intersect(result[i], result[i + 1],
                        result[j], result[j + 1])) {
                        nl.RemoveRange(i + 1, j - i);
                        nl.Insert(i + 1, Intersection2D(result[i], result[i + 1],
                            result[j], result[j + 1]));

                        result = new Cartesian[nl.Count];
                        for(int k = 0; k < nl.Count; k++) {
                            result[k] = nl[k];
                        }
                    }
                    j++;
                }

                i++;
            } while(i < result.Length - 1);

            return result;
        }

        /// -------------------------------------------------------------------------------
        /// <summary>
        /// Calculate a curvilinear cubic Bézier interpolation given a set
        /// of 2D coordinates. Uses the Bernstein basis as given by
        /// http://en.wikipedia.org/wiki/Bernstein_polynomial
        /// </summary>
        /// <param name="controlPoints">The control points must describe:
        /// [initial point], [middle control point], [middle control point]
        /// [final point].</param>
        /// <param name="resolution">The number of interpolations to make.</param>
        /// -------------------------------------------------------------------------------
        public static Cartesian[] CubicBezier(Cartesian[] controlPoints, int resolution) {
            if(controlPoints.Length != 4)
                throw new ArgumentException("Cubic Bézier requires four control points.");

            int res = resolution + 1;
            
            // Calculate constants.
            double cx = 3.0 * (controlPoints[1].X - controlPoints[0].X);
            double bx = 3.0 * (controlPoints[2].X - controlPoints[1].X) - cx;
            double ax = controlPoints[3].X - controlPoints[0].X - cx - bx;

            double cy = 3.0 * (controlPoints[1].Y - controlPoints[0].Y);
            double by = 3.0 * (controlPoints[2].Y - controlPoints[1].Y) - cy;
            double ay = controlPoints[3].Y - controlPoints[0].Y - cy - by;

            // Declare the return data structure and populate.
            Cartesian[] ret1 = new Cartesian[res + 1];
            for(int i = 0; i <= res; i++) {
                // Multiplying by 1.0 forces floating-point division. Integer division would give t
                // = 0 until the last step.
                double t = i * 1.0 / res;

                ret1[i].X = (ax * t * t * t) + (bx * t * t) + (cx * t) +
                    controlPoints[0].X;
                ret1[i].Y = (ay * t * t * t) + (by * t * t) + (cy * t) +
                    controlPoints[0].Y;
            }

            return ret1;
        }

        /// -------------------------------------------------------------------------------
        /// <summary>
        /// Calculate a curvilinear quadratic Bézier interpolation given
        /// three 2D coordinates. Uses the Bernstein basis as given by
        /// http://en.wikipedia.org/wiki/Bernstein_polynomial
        /// </summary>
        /// <param name="controlPoints">The control points must describe:
        /// [initial point], [middle control point], [final point].</param>
        /// <param name="resolution">The number of interpolations to make.</param>
        /// -------------------------------------------------------------------------------
        public static Cartesian[] QuadraticBezier(Cartesian[] controlPoints, int resolution) {
            if(controlPoints.Length != 3)
                throw new ArgumentException("Quadratic Bézier requires three control points.");

            int res = resolution + 1;

            // Declare the return data structure and populate.
            Cartesian[] ret1 = new Cartesian[res + 1];
            for(int i = 0; i <= res; i++) {
                double t = i * 1.0 / res;

                // Bernstein form (1-t)²P0 + 2t(1-t)P1 + t²P2. P1 pulls the curve toward it but is
                // not on it.
                ret1[i].X = controlPoints[0].X * (1 - t) * (1 - t) +
                    2.0 * controlPoints[1].X * t * (1 - t) +
                    controlPoints[2].X * t * t;
                ret1[i].Y = controlPoints[0].Y * (1 - t) * (1 - t) +
                    2.0 * controlPoints[1].Y * t * (1 - t) +
                    controlPoints[2].Y * t * t;
            }

            return ret1;
        }

        #endregion Coordinate math
        #region Algorithms

        /// -------------------------------------------------------------------------------
        /// <summary>
        /// Compare vector alignment.
        /// </summary>
        /// <param name="vector1">The incident vector.</param>
        /// <param name="vector2">The direction vector.</param>
        /// <returns>True if the two vectors are aligned with respect to each
        /// other, e.g. 'same way up'.</returns>
        /// -------------------------------------------------------------------------------
        public static bool CompareVectorAlignment(Cartesian vector1,
            Cartesian vector2) {
             
            return (vector1.X * vector2.X + vector1.Y * vector2.Y > 0.0);
        }

        /// -------------------------------------------------------------------------------
        /// <summary>
        /// Determine whether a point is inside a polygon.
        /// </summary>
        /// <param name="polygon">The polygon.</param>
        /// <param name="point">The subject point.</param>
        /// <returns>True if the point is inside the polygon.</returns>
        /// -------------------------------------------------------------------------------
        public static bool InPolygon(Cartesian[] polygon, Cartesian point) {
            int P1 = polygon.Length - 1;
            bool inside = false;

            // Tests the closing edge from the last distinct vertex back to the first.
            if(TestEdgeCross(point, polygon[P1 - 1], polygon[0])) {
                inside = !inside;
            }

            // Tests edges (0,1) through (P1-2, P1-1). Together with the closing edge this covers
            // each distinct edge once.
            for(int i = 1; i < P1; i++) {
                if(TestEdgeCross(point, polygon[i - 1], polygon[i])) {
                    inside = !inside;
                }
            }

            return inside;
        }

        /// -------------------------------------------------------------------------------
        /// <summary>
        /// Support function.
        /// </summary>
        /// <param name="point">The subject point.</param>
        /// <param name="linepoint1">First line point.</param>
        /// <param name="linepoint2">Second line point.</param>
        /// <returns>True if the point crosses the line.</returns>
        /// -------------------------------------------------------------------------------
        private static bool TestEdgeCross(Cartesian point, Cartesian linepoint1,
            Cartesian linepoint2) {
            // The straddle test uses > on one end and not the other, so a vertex exactly at
            // point.Y is counted once. Horizontal edges never pass it, which keeps the division
            // from being by zero. The second term checks that the edge crosses the horizontal line
            // through point at an X greater than point.X.
            return (linepoint2.Y > point.Y) != (linepoint1.Y > point.Y) && (point.X <
                (linepoint1.X - linepoint2.X) * (point.Y - linepoint2.Y) /
                (linepoint1.Y - linepoint2.Y) + linepoint2.X);
        }

        #endregion
    }
}
