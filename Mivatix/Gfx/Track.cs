/*
 * Models a track as an ordered array of nodes, and the node count decides its kind. No nodes means
 * undefined; one node is a line through that node along Orientation.Yaw; two nodes are a straight
 * line; three or more are a polyline curve. When a track is or becomes straight, the node setters
 * recompute Yaw and the Offset array from the first two nodes. Distance and nearest-point queries
 * work in the XY plane. For curves, DistanceTo records the nearest segment, and both Draw methods
 * highlight that segment in red, so the highlight follows the last distance query.
 */
using System;
using OpenTK.Graphics.OpenGL;

#pragma warning disable 169,1572,1574,1587,1591,1712,1573

namespace Mivatix.Gfx
{
    public class Track : Object2D
    {
        #region Ctor and dtor

        public Track()
        {
        }

        public Track(Location A)
        {
            SetNodeA(A);
        }

        public Track(Location A, Location B)
        {
            SetNodeA(A);
            SetNodeB(B);
        }

        /// <summary>
        /// With no nodes or with three or more, the caller's array is used directly, not copied, so
        /// later changes to it appear in the track. One or two nodes go through the setters, so a
        /// two-node track gets its Yaw and Offset computed. A null array throws when Length is
        /// read.
        /// </summary>
        public Track(Location[] TrackNodes)
        {
            ClearNodes();
            int iSize = TrackNodes.Length;

            switch (iSize)
            {
                case 1:
                    SetNodeA(TrackNodes[0]);
                    break;
                case 2:
                    SetNodeA(TrackNodes[0]);
                    SetNodeB(TrackNodes[1]);
                    break;
                default:
                    Nodes = TrackNodes;
                    break;
            }
        }

        #endregion
        #region Public data members

        /// <summary>
        /// Null after the default constructor; Count treats null as zero nodes. Assigning it
        /// directly skips the Yaw and Offset updates that the setters perform.
        /// </summary>
        public Location[] Nodes;

        #endregion
        #region Private data members

        /// <summary>
        /// First node index of the segment nearest the last point passed to DistanceTo on a curve.
        /// It starts at 0, and nothing else writes it.
        /// </summary>
        private int _iNearestSegment;

        #endregion
        #region Enumerated types

        public enum Type
        {
            Undefined = 0,
            SingleNode = 1,
            Straight = 2,
            Curve = 3
        }

        #endregion
        #region Public properties

        public float Length
        {
            get
            {
                // Adds the XY distances between consecutive nodes and ignores z. Nodes (0,0),
                // (3,4), (3,10) give 5 + 6 = 11; a single node gives 0.
                if (Count > 0)
                {
                    float length = 0.0f;
                    for (int i = 1; i < Nodes.Length; i++)
                    {
                        float deltaX = Nodes[i - 1].x - Nodes[i].x;
                        float deltaY = Nodes[i - 1].y - Nodes[i].y;
                        length += (float) Math.Sqrt(deltaX*deltaX + deltaY*deltaY);
                    }
                    return length;
                }
                return 0f;
            }
        }

        #endregion
        #region Private properties

        private int Count
        {
            // Null-safe node count; every kind decision in the class reads it.
            get { return Nodes != null ? Nodes.Length : 0; }
        }

        private Type TrackType
        {
            get
            {
                switch (Count)
                {
                    case 0:
                        return Type.Undefined;
                    case 1:
                        return Type.SingleNode;
                    case 2:
                        return Type.Straight;
                    default:
                        return Type.Curve;
                }
            }
        }

        #endregion
#pragma warning disable 1591

        /// <summary>
        /// Returns the internal array itself, so callers see later ComputeOffset updates and can
        /// also write into it.
        /// </summary>
        public double[] Offset
        {
            get { return _offset; }
        }

        private readonly double[] _offset = new double[2];

        #pragma warning restore 1591

        /// <summary>
        /// Draws the _track.
        /// </summary>
        public override void Draw()
        {
            // A null or empty node array draws nothing, so the node loops below never see a null
            // array.
            if (TrackType == Type.Undefined) return;

            Blend();

            GL.Color4(Red, Green, Blue, Alpha);
            GL.LineWidth(LineWidth);

            switch (TrackType)
            {
                case Type.SingleNode:
                case Type.Straight:
                    GL.PushMatrix();

                    // With a single node the strip has only one vertex, so OpenGL draws no line
                    // and only the node marker below shows.
                    GL.Begin(PrimitiveType.LineStrip);
                    for (int k = 0; k < Nodes.Length; k++)
                    {
                        GL.Vertex3(Nodes[k].x, Nodes[k].y, 0f);
                    }
                    GL.End();

                    GL.PopMatrix();
                    break;
                default:
                    GL.Begin(PrimitiveType.LineStrip);
                    for (int k = 0; k < Nodes.Length; k++)
                    {
                        GL.Vertex3(Nodes[k].x, Nodes[k].y, 0f);
                    }
                    GL.End();

                    // Red overlay of the segment chosen by the latest DistanceTo call; segment 0
                    // is used if no distance has been computed yet.
                    GL.Color4(1f, 0f, 0f, Alpha);
                    GL.Begin(PrimitiveType.LineStrip);
                    GL.Vertex3(Nodes[_iNearestSegment].x, Nodes[_iNearestSegment].y, 0f);
                    GL.Vertex3(Nodes[_iNearestSegment + 1].x, Nodes[_iNearestSegment + 1].y, 0f);
                    GL.End();

                    break;
            }
            GL.LineWidth(1);

            // Each node gets a marker circle of radius 0.1 at alpha 0.9. Circle.Draw pushes its
            // own matrix and translates to the node.
            Circle c = new Circle(0.1f);
            c.Transparency = 10;
            c.SetColor(128, 255, 0);

            for (int k = 0; k < Nodes.Length; k++)
            {
                c.Location = new Location(Nodes[k].x, Nodes[k].y, 0);
                c.Draw();
            }
        }

        /// <summary>
        /// Draws the track relative to a vehicle position. A straight or single-node track becomes
        /// a 98-unit line through Nodes[0] along Yaw, shifted along itself with the vehicle. A
        /// curve is drawn as in Draw(), after ComputeNearestIntersection has refreshed the
        /// highlighted segment.
        /// </summary>
        public void Draw(Location Vehicle)
        {
            if (TrackType == Type.Undefined) return;
            // Obtenemos el punto de interfección que seria el origen de 
            // de coordenadas del Track
            Location orig = ComputeNearestIntersection(Vehicle);
            // Obtenemos un vector desde Vehichlo a ese punto
            Vector Vtrack = orig.ConvertToVector() - Vehicle.ConvertToVector();
            // Si el modulo de este vector es suerior a 50 salimos porque o no tenemos porque
            // pintarlo o no lo podemos calcular.
            if (Vtrack.Length > 50)
                return;
            // Calculamos el desplazamiento en Y del vehiculo respecto al punto de interseccion
            // con el comienzo del track
            float DesplazamientoY = Vehicle.y - Nodes[0].y;
            // The shift is flipped when Yaw is strictly between 0 and 180 degrees. For example,
            // vehicle y 12 and Nodes[0].y 10 give 2, which becomes -2 at Yaw 90.
            if (Orientation.Yaw < 180 & Orientation.Yaw > 0)
                DesplazamientoY = -DesplazamientoY;
            if (TrackType == Type.Undefined) return;

            Blend();

            GL.Color4(Red, Green, Blue, Alpha);
            GL.LineWidth(LineWidth);

            switch (TrackType)
            {
                case Type.SingleNode:
                case Type.Straight:
                    GL.PushMatrix();
                    // Trasladamos el punto de interseccion al ooriginen de coordenadas y
                    // rotamos la recta
                    GL.Translate(Nodes[0].x, Nodes[0].y, 0);
                    // After translating to Nodes[0] and rotating by Yaw, the line runs along local
                    // Y from DesplazamientoY - 49 to DesplazamientoY + 49. A shift of 2 draws from
                    // -47 to 51.
                    GL.Rotate(Orientation.Yaw, 0, 0, 1);

                    GL.Begin(PrimitiveType.LineStrip);
                    GL.Vertex3(0, DesplazamientoY - 49, 0);
                    GL.Vertex3(0, DesplazamientoY + 49, 0);

                    GL.End();

                    GL.PopMatrix();

                    break;
                default:
                    GL.Begin(PrimitiveType.LineStrip);
                    for (int k = 0; k < Nodes.Length; k++)
                    {
                        GL.Vertex3(Nodes[k].x, Nodes[k].y, 0f);
                    }
                    GL.End();

                    GL.Color4(1f, 0f, 0f, Alpha);
                    GL.Begin(PrimitiveType.LineStrip);
                    GL.Vertex3(Nodes[_iNearestSegment].x, Nodes[_iNearestSegment].y, 0f);
                    GL.Vertex3(Nodes[_iNearestSegment + 1].x, Nodes[_iNearestSegment + 1].y, 0f);
                    GL.End();

                    break;
            }
            GL.LineWidth(1);

            Circle c = new Circle(0.1f);
            c.Transparency = 10;
            c.SetColor(128, 255, 0);

            for (int k = 0; k < Nodes.Length; k++)
            {
                c.Location = new Location(Nodes[k].x, Nodes[k].y, 0);
                c.Draw();
            }
        }
        #region Public methods

        public void SetNodeA(Location Node)
        {
            // An empty track gets the node appended; every other kind replaces node 0 in place.
            // Only a straight track recomputes Yaw and Offset, so single-node and curved tracks
            // keep their old Yaw.
            switch (TrackType)
            {
                case Type.Undefined:
                    AddNode(Node);
                    break;
                case Type.Straight:
                    Nodes[0] = Node;
                    Orientation.Yaw = ComputeYaw();
                    break;
                default:
                    Nodes[0] = Node;
                    break;
            }
        }

        public void SetNodeA(double[] pos)
        {
            // Needs at least three elements (x, y, z); a shorter array throws
            // IndexOutOfRangeException.
            var A = new Location((float) pos[0], (float) pos[1], (float) pos[2]);
            SetNodeA(A);
        }

        public void SetNodeB(Location Node)
        {
            // On an empty track the point becomes the first node. On a single-node track it is
            // appended, which makes the track straight and computes Yaw. On a straight or curved
            // track it replaces node 1, and Yaw is recomputed only when straight.
            switch (TrackType)
            {
                case Type.Undefined:
                    SetNodeA(Node);
                    break;
                case Type.SingleNode:
                    int i = AddNode(Node);
                    Orientation.Yaw = ComputeYaw();
                    break;
                case Type.Straight:
                    Nodes[1] = Node;
                    Orientation.Yaw = ComputeYaw();
                    break;
                default:
                    Nodes[1] = Node;
                    break;
            }
        }

        public void SetNodeB(double[] pos)
        {
            var B = new Location((float) pos[0], (float) pos[1], (float) pos[2]);
            SetNodeB(B);
        }


        public void ClearNodes()
        {
            // Leaves an empty array rather than null, so the track reads as undefined.
            Nodes = new Location[0];
        }

        /// <summary>
        /// Grows the array by one, copies the old nodes and returns the new count. Appending to two
        /// nodes returns 3 and turns a straight track into a curve without touching Yaw.
        /// </summary>
        public int AddNode(Location Node)
        {
            int oldSize = 0;
            if (Nodes != null) oldSize = Nodes.Length;

            var newNodes = new Location[oldSize + 1];
            if (oldSize != 0) Nodes.CopyTo(newNodes, 0);

            newNodes[oldSize] = Node;
            Nodes = newNodes;

            return oldSize + 1;
        }


        public Location ComputeNearestIntersection(Location p)
        {
            // An undefined track matches no case and returns p itself.
            Location orig = p;

            switch (TrackType)
            {
                case Type.SingleNode:
                    var dummy = new Location();
                    float dist = 1;
                    // Builds a second point 1 unit from the node, so the line through both points
                    // follows Yaw. Yaw 0 gives (node.x, node.y + 1), and Yaw 90 gives (node.x - 1,
                    // node.y).
                    float Alfa = (float) (-Orientation.Yaw*Math.PI/180);
                    dummy.x = Nodes[0].x + (float) Math.Sin(Alfa)*dist;
                    dummy.y = Nodes[0].y + (float) Math.Cos(Alfa)*dist;

                    orig = Intersection(Nodes[0], dummy, p);
                    break;
                case Type.Straight:
                    orig = Intersection(Nodes[0], Nodes[1], p);
                    break;
                case Type.Curve:
                    // Called for its side effect: it stores the nearest segment index read on the
                    // next line.
                    DistanceTo(p);

                    int iNear = _iNearestSegment;
                    float q;
                    float dist1 = DistanceToSegment(Nodes[iNear], Nodes[iNear + 1], p, out q);
                    // A projection before the start or past the end of the nearest segment snaps
                    // to that end node. Otherwise the foot of the perpendicular on the segment is
                    // used.
                    if (q < 0.0)
                        orig = Nodes[iNear];
                    else if (q > 1.0)
                        orig = Nodes[iNear + 1];
                    else
                        orig = Intersection(Nodes[iNear], Nodes[iNear + 1], p);
                    break;
            }

            return orig;
        }

        /// <summary>
        /// Returns the distance from the _track to the given point.
        /// </summary>
        /// <param name="Location">The Location to compute the distance to.</param>
        /// <returns></returns>
        public float DistanceTo(Location Location)
        {
            return DistanceTo(Location.x, Location.y, Location.z);
        }

        /// <summary>
        /// Returns the distance from the _track to the given point.
        /// </summary>
        /// <param name="X">The X value of the point</param>
        /// <param name="Y">The Y value of the point</param>
        /// <param name="Z">The Z value of the point</param>
        /// <returns></returns>
        public float DistanceTo(float X, float Y, float Z)
        {
            // Stays 0 for an undefined track.
            float minD = 0.0f;
            switch (TrackType)
            {
                case Type.Curve:
                    // Need to compute all segments, store the distance and the
                    // parameter. Keep the shortest distance
                    var distParams = new float[(Count - 1), 2];
                    var p = new Location(X, Y, Z);
                    int min = 0;
                    for (int k = 0; k < Count - 1; k++)
                    {
                        distParams[k, 0] = DistanceToSegment(Nodes[k], Nodes[k + 1], p, out distParams[k, 1]);
                        // Only a strictly smaller distance replaces the minimum, so on a tie the
                        // earlier segment wins. At k = 0 the segment compares with itself and min
                        // stays 0.
                        if (distParams[k, 0] < distParams[min, 0]) min = k;
                    }
                    minD = distParams[min, 0];
                    _iNearestSegment = min;
                    break;
                case Type.Straight:
                    // Measures to the infinite line through both nodes, not the segment. With
                    // nodes (0,0) and (10,0), both (5,3) and (20,3) give 3.
                    minD = DistanceToLine(Nodes[0], Nodes[1], new Location(X, Y, Z));
                    break;
                case Type.SingleNode:
                    var dummy = new Location();
                    float dist = 1;
                    float Alfa = (float) (-Orientation.Yaw*Math.PI/180);
                    dummy.x = Nodes[0].x + (float) Math.Sin(Alfa)*dist;
                    dummy.y = Nodes[0].y + (float) Math.Cos(Alfa)*dist;

                    minD = DistanceToLine(Nodes[0], dummy, new Location(X, Y, Z));
                    break;
            }
            return minD;
        }

        /// <summary>
        /// Compute the distance from a Location to a line(Not Segment).
        /// </summary>
        /// <param name="P0"></param>
        /// <param name="P1"></param>
        /// <param name="P"></param>
        /// <returns></returns>
        private float DistanceToLine(Location P0, Location P1, Location P)
        {
            var normal = new float[2];
            // normal is the line direction and normal2 its perpendicular (dy, -dx). The distance
            // is the dot product of P0 - P with normal2, divided by the length of normal2.
            // Example: P0 (0,0), P1 (10,0), P (5,3) give normal2 = (0,-10) and P0 - P = (-5,-3);
            // the dot product is 30, and 30 / 10 = 3.
            normal[0] = P1.x - P0.x;
            normal[1] = P1.y - P0.y;

            var normal2 = new float[2];
            normal2[0] = normal[1];
            normal2[1] = -normal[0];

            var diff = new float[2];
            diff[0] = P0.x - P.x;
            diff[1] = P0.y - P.y;

            var distance = (float) ((diff[0]*normal2[0] + diff[1]*normal2[1])/Math.Sqrt(normal2[0]*normal2[0] + normal2[1]*normal2[1]));

            return Math.Abs(distance);
        }


        /// <summary>
        /// Compute the distance from a point to a line segment.
        /// </summary>
        /// <param name="P0"></param>
        /// <param name="P1"></param>
        /// <param name="P"></param>
        /// <param name="Q">The line parameter of the projected point.</param>
        /// <returns></returns>
        private float DistanceToSegment(Location P0, Location P1, Location P, out float Q)
        {
            float dx, dy;
            var X = new Location();

            dx = P1.x - P0.x;
            dy = P1.y - P0.y;
            // A zero-length segment falls back to the plain distance from P to P0, with Q set to
            // 0.
            if (dx == 0.0 && dy == 0.0)
            {
                dx = P.x - P0.x;
                dy = P.y - P0.y;
                Q = 0;
                return (float) Math.Sqrt(dx*dx + dy*dy);
            }

            // Q locates the projection of P along the segment: 0 at P0 and 1 at P1. P0 (0,0), P1
            // (10,0), P (15,4) give Q = 1.5, so the nearest point clamps to P1 and the distance is
            // √41, about 6.40.
            Q = ((P.x - P0.x)*dx + (P.y - P0.y)*dy)/(dx*dx + dy*dy);
            if (Q < 0.0) X = P0;
            else if (Q > 1.0) X = P1;
            else
            {
                X.x = P0.x + Q*dx;
                X.y = P0.y + Q*dy;
            }
            dx = P.x - X.x;
            dy = P.y - X.y;
            return (float) Math.Sqrt(dx*dx + dy*dy);
        }


        /// <summary>
        /// Returns the foot of the perpendicular from P onto the infinite line through P0 and P1,
        /// unclamped and with z = 0. The same P0, P1 and P (15,4) give (15,0).
        /// </summary>
        private Location Intersection(Location P0, Location P1, Location P)
        {
            float dx, dy, dist, Q;

            dx = P1.x - P0.x;
            dy = P1.y - P0.y;

            dist = (float) Math.Sqrt(dx*dx + dy*dy);

            Q = ((P.x - P0.x)*dx + (P.y - P0.y)*dy)/(dist*dist);
            float xi = P0.x + Q*dx;
            float yi = P0.y + Q*dy;
            return new Location(xi, yi, 0);
        }

        #endregion
        #region Private methods

        /// <summary>
        /// Needs at least two nodes. Returns the direction from node 0 to node 1 in degrees,
        /// measured clockwise from +Y. +X gives 90, -Y gives 180, -X gives 270, (1,1) gives 45, and
        /// +Y gives 360 rather than 0. The axis cases are handled first, then the four quadrants.
        /// Coincident nodes pass both axis tests and end at 90.
        /// </summary>
        private float ComputeYaw()
        {
            double alpha;
            float deltaX = Nodes[1].x - Nodes[0].x;
            float deltaY = Nodes[1].y - Nodes[0].y;

            alpha = 0.0;

            if (deltaX == 0.0)
            {
                if (deltaY <= 0.0) alpha = Math.PI;
                else alpha = 0.0;
            }

            if (deltaY == 0.0)
            {
                if (deltaX < 0.0) alpha = Math.PI/2;
                else alpha = 3*Math.PI/2;
            }

            if (deltaX > 0 & deltaY > 0) alpha = 2*Math.PI - Math.Atan(deltaX/deltaY);
            if (deltaX < 0 & deltaY > 0) alpha = -Math.Atan(deltaX/deltaY);
            if (deltaX > 0 & deltaY < 0) alpha = Math.PI - Math.Atan(deltaX/deltaY);
            if (deltaX < 0 & deltaY < 0) alpha = Math.PI - Math.Atan(deltaX/deltaY);

            // Accommodate for the left coordinate system
            alpha = 2*Math.PI - alpha;

            // Offset uses the angle in radians after the flip, before the conversion to degrees.
            ComputeOffset(alpha);

            return (float) (alpha*180/Math.PI);
        }

        private void ComputeOffset(double alpha)
        {
            var A = new double[2];
            var B = new double[2];

            // Rotates both nodes counterclockwise about the origin by alpha, then keeps the
            // smaller x and the smaller y. Nodes (0,2) and (3,2) give Yaw 90, so alpha = π/2; the
            // rotated points are about (-2,0) and (-2,3), giving Offset (-2,0).
            A[0] = Math.Cos(alpha)*Nodes[0].x - Math.Sin(alpha)*Nodes[0].y;
            A[1] = Math.Sin(alpha)*Nodes[0].x + Math.Cos(alpha)*Nodes[0].y;
            B[0] = Math.Cos(alpha)*Nodes[1].x - Math.Sin(alpha)*Nodes[1].y;
            B[1] = Math.Sin(alpha)*Nodes[1].x + Math.Cos(alpha)*Nodes[1].y;

            _offset[0] = Math.Min(A[0], B[0]);
            _offset[1] = Math.Min(A[1], B[1]);
        }

        #endregion
        #region Overrides

        protected override double ComputeArea()
        {
            return 0.0;
        }

        protected override double ComputePerimeter()
        {
            return 0.0;
        }

        #endregion
        #region Operator overloading

        /// <summary>
        /// Operator overloading to translate the _track.
        /// </summary>
        /// <param name="t"></param>
        /// <param name="v"></param>
        /// <returns></returns>
        public static Track operator +(Track t, Vector v)
        {
            Vector V;
            // Builds a new track with every node shifted by v; a track with no nodes gives an
            // empty track.
            var NewTrack = new Location[t.Count];

            for (int k = 0; k < t.Count; k++)
            {
                V = t.Nodes[k].ConvertToVector() + v;
                NewTrack[k] = new Location(V.x, V.y, V.z);
            }
            var result = new Track(NewTrack);
            // Yaw is the only setting carried over, which matters most for a single-node track,
            // whose direction lives only in Yaw. A two-node result has already recomputed Yaw and
            // Offset from the shifted nodes. Colour, transparency and line width are not copied.
            result.Orientation.Yaw = t.Orientation.Yaw;
            return result;
        }

        #endregion
    }
}
