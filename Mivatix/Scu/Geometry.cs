/*
 * Planar geometry on System.Drawing.PointF for tracks and polygons. It covers distances from a
 * point to points, segments and polylines, the projection parameter on a line, Douglas-Peucker
 * simplification, segment intersection, cutting crossings out of polygons, and shoelace areas.
 * IntersectionTerms builds a five-value array of cross products that IntersectionCoord,
 * Intersection2D and Intersect all read. RemoveEars and RemoveLoops use Intersect to find a
 * crossing, then Intersection2D to place it. Area calls IsSelfIntersecting and can append a
 * closing point to the list it is given, so lists passed to Area, including those inside
 * RemoveLoops, may grow by one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Mivatix.Scu
{
    public class Geometry
    {
        /// <summary>
        /// Takes the square root of the squared distance in double, then narrows back to float; for
        /// (0,0) and (3,4) the squared value 25 gives 5.
        /// </summary>
        public static Single Distance2D(PointF p1, PointF p2)
        {
            var s = Distance2Dsqrd(p1, p2);
            return (Single)Math.Sqrt((double)s);
        }

        /// <summary>
        /// Skips the square root, so it is the cheaper choice for ranking distances, as
        /// NearestCoordinate does. Swapping p1 and p2 gives the same value, since both differences
        /// are squared.
        /// </summary>
        public static Single Distance2Dsqrd(PointF p1, PointF p2)
        {
            float x = p2.X - p1.X;
            float y = p2.Y - p1.Y;
            return (x * x + y * y);
        }

        /// <summary>
        /// Calculate the distance between a point <code>pt</code> and a
        /// line segment defined by point <code>p1</code> and <code>p2</code>
        /// </summary>
        /// <param name="pt">point from which to calc distance..</param>
        /// <param name="p1">start point of lien segment</param>
        /// <param name="p2">end point of the line segement</param>
        /// <returns>nearest distance</returns>
        public static Single DistanceToLineSegment(PointF pt, PointF p1, PointF p2)
        {
            float xSeg = p2.X - p1.X;
            float ySeg = p2.Y - p1.Y;
            float xPnt = pt.X - p1.X;
            float yPnt = pt.Y - p1.Y;
            // d is the dot product of the segment direction and the vector from p1 to pt. Zero or
            // below means the foot of the perpendicular lies at or before p1, so p1 is nearest. A
            // zero-length segment also gives d of 0 and leaves here, so lenSegSq is never zero in
            // the division below.
            float d = xSeg * xPnt + ySeg * yPnt;
            if (d <= 0f) {
                return Geometry.Distance2D(pt, p1);
            }
            float lenSegSq = xSeg * xSeg + ySeg * ySeg;
            // d of at least the squared length means the projection parameter d/lenSegSq is 1 or
            // more, so the foot lies at or past p2.
            if (lenSegSq <= d) {
                return Geometry.Distance2D(pt, p2);
            }
            // frc lies strictly between 0 and 1 here. For p1 (0,0), p2 (10,0) and pt (4,3), d is
            // 40 and lenSegSq is 100, so frc is 0.4, the foot is (4,0) and the distance is 3.
            float frc = d / lenSegSq;
            float xP = p1.X + frc * xSeg;
            float yP = p1.Y + frc * ySeg;
            return Geometry.Distance2D(pt, new PointF(xP, yP));
        }

        /// <summary>
        /// Calc the distance between a point <code>pt</code> and a
        /// piece-wise line given by the supplied coordinates <code>line</code>
        /// </summary>
        /// <param name="pt">point whom to calculate nearest distance</param>
        /// <param name="line">the piece-wise line</param>
        /// <returns>the nearest distance</returns>
        public static Single DistanceToPolyline(PointF pt, PointF[] line)
        {
            int idx = 0;
            // max is both the last index and the number of segments. A one-point line has max 0
            // and falls through to the final return. An empty array gives max -1 and then throws
            // when line[0] is read.
            int max = line.Length - 1;
            if (max > 0) {
                // The distance to the nearest vertex only seeds the minimum; the segment loop can
                // only lower it.
                idx = NearestCoordinate(line, pt);
                // Every segment is tested, so the closest one anywhere on the line is found.
                var nearest = Geometry.Distance2D(pt, line[idx]);
                // Segment s runs from line[s] to line[s + 1]. No segment joins the last point back
                // to the first, so the line is treated as open.
                for (int s = 0; s < max; s++) {
                    nearest = Math.Min(nearest, Geometry.DistanceToLineSegment(pt, line[s], line[s + 1]));
                }
                return nearest;
                if (idx == 0) { // nearest point is the first coordinate
                    return Geometry.DistanceToLineSegment(pt, line[0], line[1]);
                }
                if (idx == max) { // nearest point is the last coordinate
                    return Geometry.DistanceToLineSegment(pt, line[max - 1], line[max]);
                }
                else {
                    var prjN = Geometry.PointToLineProjection(line[idx], line[idx+1], pt);
                    var prjP = Geometry.PointToLineProjection(line[idx - 1], line[idx], pt);
                    if (prjN >= 0.0 && prjN <= 1.0) {
                        return Geometry.DistanceToLineSegment(pt, line[idx], line[idx + 1]);
                    }
                    if (prjP >= 0.0 && prjP <= 1.0) {
                        return Geometry.DistanceToLineSegment(pt, line[idx - 1], line[idx]);
                    }
                }
            }
            // Reached for a one-point line; the distance to its only vertex is returned.
            return Geometry.Distance2D(pt, line[idx]);
        }

        /// <summary>
        /// Find the index in coordinate array to the nearest coordinate
        /// </summary>
        /// <param name="line"></param>
        /// <param name="pos"></param>
        /// <returns></returns>
        public static int NearestCoordinate(PointF[] line, PointF pos)
        {
            // Ranks every point by squared distance. The <= comparison lets a later point win a
            // tie, so equal distances at indices 1 and 3 return 3. A single-point array returns 0;
            // an empty one throws on line[0].
            int j = 0;
            var f = Distance2Dsqrd(pos, line[0]);
            for (int i = 1; i < line.Length; i++) {
                var d = Distance2Dsqrd(pos, line[i]);
                if (d <= f) {
                    j = i;
                    f = d;
                }
            }
            return j;
        }



        /// <summary>
        /// Returns the parameter t of the foot of p on the infinite line through p1 and p2: 0 at
        /// p1, 1 at p2, with no clamping. For p1 (0,0), p2 (4,0) and p (6,2), d1 is 24 and d2 is
        /// 16, giving 1.5.
        /// </summary>
        public static Single PointToLineProjection(PointF p1, PointF p2, PointF p)
        {                               
            float x = p2.X - p1.X;
            float y = p2.Y - p1.Y;

            // When p1 equals p2 there is no direction to project on, and the distance from p1 to p
            // is returned instead of a parameter.
            if (x == 0 && y == 0) {
                return Geometry.Distance2D(p1, p);
            }
            float d1 = (p.X - p1.X) * (x) + (p.Y - p1.Y) * (y);
            float d2 = (x) * (x) + (y) * (y);
            return d1 / d2;
        }

        /// <summary>
        /// Pads the shorter list until both counts match; only that list is changed. Each new point
        /// is the midpoint of the list's current last two points and goes just before the last
        /// point, so later midpoints use the earlier inserted ones. Padding [(0,0),(4,0)] by two
        /// adds (2,0), then (3,0). The shorter list needs at least two points.
        /// </summary>
        public static void EqualizePolylines(IList<PointF> list1, IList<PointF> list2)
        {
            var nDiff = list1.Count - list2.Count;
            if (nDiff < 0) {
                for (var i = 0; i < Math.Abs(nDiff); i++) {
                    var pt = new PointF();
                    var n1 = list1.Count;
                    pt.X = (list1[n1-1].X + list1[n1-2].X) / 2f;
                    pt.Y = (list1[n1-1].Y + list1[n1-2].Y) / 2f;
                    list1.Insert(n1-1, pt);
                }
            }
            else {
                for (var i = 0; i < nDiff; i++) {
                    var pt = new PointF();
                    var n2 = list2.Count;
                    pt.X = (list2[n2 - 1].X + list2[n2 - 2].X) / 2f;
                    pt.Y = (list2[n2 - 1].Y + list2[n2 - 2].Y) / 2f;
                    list2.Insert(n2-1, pt);
                }
            }
        }

        /// <summary>
        /// Only widens the box. The values passed by ref stay unless a point lies outside them, so
        /// the caller chooses the starting extremes.
        /// </summary>
        public static void BoundingBox(ref PointF minimum, ref PointF maximum, PointF[] polyline)
        {
            foreach (var p in polyline) {
                if (p.X > maximum.X) maximum.X = p.X;
                if (p.X < minimum.X) minimum.X = p.X;
                if (p.Y > maximum.Y) maximum.Y = p.Y;
                if (p.Y < minimum.Y) minimum.Y = p.Y;
            }
        }

        /// <summary>
        /// Returns the kept points in their original order. Both ends are always kept; inner points
        /// are kept only when they stand off their chord by more than tolerance.
        /// </summary>
        public static List<PointF> DouglasPeuckerReduction(IList<PointF> coords, double tolerance)
        {
            var lastPoint = coords.Count - 1;

            var pointIndexsToKeep = new List<int> {0, lastPoint};

            if (coords.Count > 2) {
                // Skips trailing points equal to the first, so a closed ring's chord does not have
                // zero length; PerpendicularDistance divides by that length. When lastPoint
                // reaches 0 the second condition ends the loop.
                while (coords[0].Equals(coords[lastPoint]) && lastPoint > 0) {
                    lastPoint--;
                }
                // The original last index also stays kept, so a closed ring keeps its closing
                // point. For six points whose sixth equals the first, the kept set starts as {0,
                // 5, 4}.
                if (lastPoint > 0 && lastPoint != coords.Count - 1) {
                    pointIndexsToKeep.Add(lastPoint);
                }
                // Recursion is skipped when fewer than 3 points are left, as there is then no
                // inner point to test.
                if (lastPoint - 0 > 1) { // if there are still points to proccess
                    DouglasPeuckerReduction(coords, 0, lastPoint, tolerance, pointIndexsToKeep);
                }
            }

            var reducedPoints = new List<PointF>();
            // Recursion adds indices in split order, so they are sorted to rebuild the points in
            // sequence.
            pointIndexsToKeep.Sort();
            foreach (var i in pointIndexsToKeep) {
                reducedPoints.Add(coords[i]);
            }
            return reducedPoints;
        }

        /// <summary>
        /// Finds the point between firstPoint and lastPoint that lies farthest from their chord. If
        /// it is farther than tolerance, it is kept and both halves are processed the same way,
        /// sharing it as an end. For (0,0), (5,2), (10,0) with tolerance 0.1, the middle point is 2
        /// away, so index 1 is kept and neither half has inner points left.
        /// </summary>
        private static void DouglasPeuckerReduction(IList<PointF> coords, Int32 firstPoint, Int32 lastPoint, double tolerance, ICollection<Int32> pointIndexsToKeep)
        {
            var maxDistance  = 0.0;
            var indexFarthest = 0;

            // firstPoint is included in the scan, but it lies on the chord at distance 0, so it is
            // never picked.
            for (var i = firstPoint; i < lastPoint; i++) {
                var distance = PerpendicularDistance(coords[firstPoint], coords[lastPoint], coords[i]);
                if (distance > maxDistance) {
                    maxDistance  = distance;
                    indexFarthest = i;
                }
            }

            // indexFarthest stays 0 when no point lies off the chord, and that also ends this
            // branch.
            if (maxDistance <= tolerance || indexFarthest == 0) {
                return;
            }
            pointIndexsToKeep.Add(indexFarthest);

            DouglasPeuckerReduction(coords, firstPoint, indexFarthest, tolerance, pointIndexsToKeep);
            DouglasPeuckerReduction(coords, indexFarthest, lastPoint, tolerance, pointIndexsToKeep);
        }

        /// <summary>
        /// Gives the height of the triangle over the base coord1-coord2. The shoelace expression
        /// yields the triangle area, and the height is twice that area divided by the base. For
        /// (0,0), (10,0) and (5,2) the area is 10 and the base is 10, so the height is 2. A zero
        /// base makes the double division yield NaN or infinity rather than throw.
        /// </summary>
        public static double PerpendicularDistance(PointF coord1, PointF coord2, PointF coord)
        {
            var area = Math.Abs(.5 * (coord1.X * coord2.Y + coord2.X * coord.Y + coord.X * coord1.Y - coord2.X * coord1.Y - coord.X * coord2.Y - coord1.X * coord.Y));
            var bottom = Math.Sqrt(Math.Pow(coord1.X - coord2.X, 2) + Math.Pow(coord1.Y - coord2.Y, 2));
            var height = area / bottom * 2;

            return height;
        }

        /// <summary>
        /// Let u be line1's direction, v line2's direction, and w the vector from line2's start to
        /// line1's start. Slot 2 is cross(u,v), zero for parallel lines. Slot 0 over slot 2 is the
        /// parameter along line1; slot 1 over slot 2 is the parameter along line2. Slots 3 and 4
        /// hold u. For (0,0)-(2,2) against (0,2)-(2,0) the values are -4, -4 and -8, both
        /// parameters are 0.5, and the crossing is (1,1).
        /// </summary>
        public static float[] IntersectionTerms(PointF[] line1, PointF[] line2)
        {
            var vals = new float[5];
            float ux = line1[1].X - line1[0].X;
            float uy = line1[1].Y - line1[0].Y;
            float vx = line2[1].X - line2[0].X;
            float vy = line2[1].Y - line2[0].Y;
            float wx = line1[0].X - line2[0].X;
            float wy = line1[0].Y - line2[0].Y;
            vals[0] = vx * wy - vy * wx;
            vals[1] = ux * wy - uy * wx;
            vals[2] = ux * vy - uy * vx;
            vals[3] = ux;
            vals[4] = uy;
            return vals;
        }

        /// <summary>
        /// Calculate the coordinate of a line segments.
        /// </summary>
        /// <param name="intersectionTerms"></param>
        /// <param name="p1"></param>
        /// <returns></returns>
        public static PointF IntersectionCoord(float[] intersectionTerms, PointF p1)
        {
            // p1 must be the start of the line1 used to build the terms. A zero cross product
            // yields a point with both coordinates NaN.
            var p = new PointF();
            if (intersectionTerms[2] != 0) {
                var sI = intersectionTerms[0] / intersectionTerms[2];
                p.X = p1.X + sI * intersectionTerms[3];
                p.Y = p1.Y + sI * intersectionTerms[4];
            }
            else {
                p.X = p.Y = float.NaN;
            }
            return p;
        }


        /// <summary>
        /// Calculate the intersection between two line segments p and q.
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <param name="q1"></param>
        /// <param name="q2"></param>
        /// <returns></returns>
        public static PointF Intersection2D(PointF p1, PointF p2, PointF q1, PointF q2)
        {
            // Treats both segments as infinite lines, so the point may lie outside them; callers
            // in this class test with Intersect first. Parallel or collinear input throws rather
            // than returning NaN.
            PointF[] line1 = { p1, p2 };
            PointF[] line2 = { q1, q2 };

            var iT = IntersectionTerms(line1,line2);
            if (iT[2] == 0) {
                throw new System.Exception("Failed to calculate intersection of parallel lines.");
            }
            return IntersectionCoord(iT, p1);
        }

        /// <summary>
        /// Both parameters must lie strictly between 0 and 1. Segments that only touch at an end,
        /// share a vertex, or are parallel or collinear count as not crossing. t is the parameter
        /// along p1-p2 and s the one along q1-q2.
        /// </summary>
        public static bool Intersect(PointF p1, PointF p2, PointF q1, PointF q2)
        {
            PointF[] line1 = { p1, p2 };
            PointF[] line2 = { q1, q2 };

            var iT = IntersectionTerms(line1, line2);
            if (iT[2] != 0) {
                var t = iT[0] / iT[2];
                if (t > 0.0f && t < 1.0f) {
                    var s = iT[1] / iT[2];
                    if (s > 0.0f && s < 1.0f) {
                         return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Treats the list as a closed polygon. At each crossing of two non-adjacent edges, it
        /// keeps the larger piece joined by the crossing point, then rescans from the start because
        /// indices have shifted. The list object is changed in place.
        /// </summary>
        public static void RemoveEars(ref List<PointF> polygon)
        {
            for (var i = 0; i < polygon.Count - 1; i++) {
                var line1 = new PointF[2];
                line1[0] = polygon[i];
                line1[1] = polygon[i + 1];

                for (var j = i + 2; j < polygon.Count; j++) {
                    var line2 = new PointF[2];
                    line2[0] = polygon[j];
                    // The last edge wraps back to the first vertex.
                    line2[1] = j + 1 == polygon.Count ? polygon[0] : polygon[j + 1];

                    if (Intersect(line1[0], line1[1], line2[0], line2[1])) {
                        var p = Intersection2D(line1[0], line1[1], line2[0], line2[1]);
                        // n counts vertices i+1 through j, which lie between the crossing edges.
                        // If the rest of the polygon has fewer, the rest is dropped; otherwise the
                        // loop is dropped. With 10 points, i = 1 and j = 4, n is 3, so indices 2
                        // to 4 are replaced by the crossing point, leaving 8 points.
                        var n = j - i;
                        if (polygon.Count - n < n) {
                            polygon.RemoveRange(j + 1, polygon.Count - (j + 1));
                            polygon.RemoveRange(0, i + 1);
                            polygon.Add(p);
                        }
                        else {
                            polygon.RemoveRange(i + 1, n);
                            polygon.Insert(i + 1, p);
                        }
                        j = polygon.Count; // exit j loop
                        // Set to -1 so the loop increment restarts the scan at 0.
                        i = -1; // restart
                    }
                }
            }
        }
        /// <summary>
        /// Cuts each crossing loop off as its own polygon and keeps the piece with the largest
        /// absolute area.
        /// </summary>
        public static void RemoveLoops(ref List<PointF> polygon)
        {
            // copy connected lines into a list of polygons
            var structure = new List<List<PointF>> {polygon};

            // structure[0] is the caller's list object itself, so cuts to it change polygon
            // directly. Loops appended during the scan are visited later by this outer loop and
            // may be cut further.
            for (int i = 0; i < structure.Count; i++) {
                for (var j = 0; j < structure[i].Count - 1; j++) {
                    var line1 = new PointF[2];
                    line1[0] = structure[i][j];
                    line1[1] = structure[i][j + 1];

                    for (int k = j + 2; k < structure[i].Count; k++) {
                        var line2 = new PointF[2];
                        line2[0] = structure[i][k];
                        line2[1] = k + 1 == structure[i].Count ? structure[i][0] : structure[i][k + 1];

                        if (Intersect(line1[0], line1[1], line2[0], line2[1])) {
                            var p = Intersection2D(line1[0], line1[1], line2[0], line2[1]);
                            var n = k - j;
                            // The cut loop starts with the crossing point, followed by vertices
                            // j+1 through k; the crossing point replaces them in the original
                            // piece.
                            var newPol = new List<PointF>();
                            newPol.Add(p);
                            for (int m = 0; m < n; m++) {
                                newPol.Add(structure[i][j + 1 + m]);
                            }
                            structure.Add(newPol);
                            structure[i].RemoveRange(j+1, n);
                            structure[i].Insert(j+1,p);

                            k = structure[i].Count; // exit k loop
                            // Indices after j have shifted, so the scan of this piece restarts at
                            // vertex 0.
                            j = -1; // restart
                        }
                    }
                }
            }

            var i0 = 0;
            // Area closes each piece by appending its first point if needed, and returns 0 for a
            // piece that still crosses itself.
            var area = Math.Abs(Area(structure[0]));
            for (int i = 1; i < structure.Count; i++) {
                var a = Math.Abs(Area(structure[i]));
                if (a > area) {
                    area = a;
                    i0 = i;
                }
            }
            // When the first piece wins nothing is copied, since it already is the caller's list.
            if (i0 > 0) {
                polygon.Clear();
                polygon.AddRange(structure[i0]);
            }

        }

        /// <summary>
        /// Check if the polygon is self-intersecting
        /// </summary>
        /// <param name="coords"></param>
        /// <returns>true if two non-adjacent segments intersect</returns>
        public static bool IsSelfIntersecting(IList<PointF> coords)
        {
            // Compares each segment with every later segment that does not directly follow it.
            // There is no wrap from last to first, so a closing edge is only tested when the list
            // repeats its first point at the end, as Area ensures.
            for (var i = 0; i < coords.Count - 1; i++) {
                for (var j = i + 2; j < coords.Count-1; j++) {
                    var res = Intersect(coords[i], coords[i+1], coords[j], coords[j+1]);
                    if (res) return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Calculate the area of a polygon defined by the sequence of points
        /// </summary>
        /// <param name="coords">A sequence of points, closed if needed</param>
        /// <returns>Signed polygon area, or 0 if the polygon is self-intersecting</returns>
        public static Single Area(IList<PointF> coords)
        {
            Single area = 0;

            // close the polygon if needed.
            if (coords[0] != coords[coords.Count - 1]) {
                // The closing point is appended to the caller's list, which grows by one. An empty
                // list throws on coords[0].
                coords.Add(coords[0]);
            }

            // if the polygon is self-intersecting, return 0
            if (IsSelfIntersecting(coords)) {
                return area;
            }

            // Shoelace sum: each consecutive pair adds x_i*y_(i+1) - x_(i+1)*y_i, and half the
            // total is the signed area, positive for counter-clockwise order with y up. For (0,0),
            // (1,0), (1,1), (0,1), (0,0) the terms are 0, 1, 1, 0, giving 1.
            for (var i = 0; i < coords.Count - 1; i++) {
                var ii = i + 1;
                area += coords[i].X*coords[ii].Y;
                area -= coords[ii].X*coords[i].Y;
            }
            area /= 2;            
            return area;
        }

        /// <summary>
        /// Calculate the area between a left point series and a right point series
        /// </summary>
        /// <param name="leftCoords">Left hand side coordinates</param>
        /// <param name="rightCoords">Right hand side coordinates</param>
        /// <returns>Negative or positive polygon area depending on coordinate order</returns>
        public static Single Area(IList<PointF> leftCoords, IList<PointF> rightCoords)
        {
            // Computes the shoelace area of one ring: forward along rightCoords, across to the
            // last left point, back along leftCoords, then across to the first right point.
            Single area = 0;

            if (leftCoords.Count != rightCoords.Count) {
                return area;
            }
            int j = rightCoords.Count - 1;
            for (var i = 0; i < j; i++) {
                var ii = i + 1;
                // Each step adds right-hand edge i to i+1 and the left-hand edge traversed
                // backward from i+1 to i.
                area += rightCoords[i].X * rightCoords[ii].Y
                        - rightCoords[ii].X * rightCoords[i].Y
                        - leftCoords[i].X * leftCoords[ii].Y
                        + leftCoords[ii].X * leftCoords[i].Y;
            }
            // finish off last part.
            area += rightCoords[j].X * leftCoords[j].Y - leftCoords[j].X * rightCoords[j].Y;
            // This is the edge from the first left point to the first right point; the line above
            // adds the edge from the last right point to the last left one. For left (0,0),(0,2)
            // and right (1,0),(1,2), the loop adds 2, the closing edges add 2 and 0, and the area
            // is 2.
            area += leftCoords[0].X * rightCoords[0].Y - rightCoords[0].X * leftCoords[0].Y;
            area /= 2;
            return area;
        }
    }
}
