/*
 * Draws a 2D polyline with OpenGL, either as a line strip with optional square point markers or as
 * a filled band of quads LineWidth wide. Points is a public array that Add and RemoveAt replace as
 * a whole under a lock that Draw also takes, so a draw pass works on one complete array. Surface
 * mode builds offset vertices on both sides of the path and caches them until the array reference,
 * its length or the width changes. A bounding box of minX, minY, maxX, maxY is cached in a
 * four-element array: its getter fills it lazily, and ResetBoundingBox sets it back to sentinel
 * values.
 */
using System;
using System.Drawing;
using System.Linq;
using OpenTK.Graphics.OpenGL;

using Math = System.Math;

namespace Mivatix.Gfx
{
    public class glPolyline
    {
        /// <summary>
        /// Quarter turn in radians, used to turn a segment's direction into the perpendicular along
        /// which surface vertices are offset.
        /// </summary>
        private const double PI_DIV2 = Math.PI / 2.0;
        /// <summary>
        /// Opacity from 0 to 1, turned into a byte alpha on each draw: the default 0.8 gives 0.8 *
        /// 255 = 204. It is changed through Transparency.
        /// </summary>
        private float _alpha = 0.8f;
        /// <summary>
        /// Shared by Draw, Add and RemoveAt so that the Points array is not swapped while a draw
        /// pass is iterating it.
        /// </summary>
        private readonly object mylock = new object();

        /// <summary>
        /// PointSize starts at 0, so no point markers are drawn until it is set, and the point
        /// colour starts equal to the line colour.
        /// </summary>
        public glPolyline(Color lineColor)
        {
            this.LineColor = lineColor;
            this.LineWidth = 2f;
            this.PointColor = lineColor;
            this.PointSize = 0f;
            this._alpha = 0.8f;

            // public properties
            Enabled = true;
            Points = new PointF[0];
        }

        public void Draw()
        {
            if (!Enabled)
                return;

            // Protect this section with a lock. It looks like a foreach in another 
            // thread might throw an exception.
            lock (mylock)
            {

                // Surface mode draws only the filled band; the LineWidth check and the point
                // markers apply only to line mode.
                if (DrawAsSurface)
                {
                    GL.Color4(LineColor.R, LineColor.G, LineColor.B, (byte)(_alpha * 255));
                    drawSurface();
                }
                else
                {
                    // A zero width skips the strip but still lets the markers be drawn, so a
                    // polyline can show its points alone.
                    if (LineWidth > 0f)
                    {
                        GL.Color4(LineColor.R, LineColor.G, LineColor.B, (byte)(_alpha * 255));
                        GL.LineWidth(this.LineWidth);
                        drawLine();
                    }

                    drawPoints();
                }
            }
        }

        // Add a point to the polyline
        public void Add(PointF pt)
        {
            // Protect this section with a lock. It looks like a foreach in another 
            // thread will throw an exception.
            lock (mylock)
            {
                // Copies into an array one element longer and swaps the reference, so drawSurface
                // sees a new reference and rebuilds its cached outline.
                int count = this.Points.Length;
                PointF[] newPoints = new PointF[count + 1];
                if (count > 0) Array.Copy(this.Points, newPoints, count);
                newPoints[count] = pt;
                Points = newPoints;
            }
            // Index 0 still holding the 2e10 sentinel means the box has not been computed yet, and
            // it is left for the BoundingBox getter to build from all points. Otherwise the box is
            // widened to take in the new point.
            if (this._boundingBox[0] != 2e10)
            {
                this._boundingBox[0] = Math.Min(pt.X, _boundingBox[0]);
                this._boundingBox[1] = Math.Min(pt.Y, _boundingBox[1]);
                this._boundingBox[2] = Math.Max(pt.X, _boundingBox[2]);
                this._boundingBox[3] = Math.Max(pt.Y, _boundingBox[3]);
            }
        }

        // Overload
        public void Add(double x, double y)
        {
            // Coordinates are narrowed to float, so double input keeps only about seven
            // significant digits.
            PointF pt = new PointF((float)x, (float)y);
            Add(pt);
        }

        public void RemoveAt(int index)
        {
            int count = this.Points.Length;
            // An index at or past the end leaves the points unchanged.
            if (index >= count)
                return;

            // Removing the only point leaves an empty array, not null, which the draw helpers
            // treat as nothing to draw.
            if (count == 1)
            {
                // Protect this section with a lock. It looks like a foreach in another 
                // thread will throw an exception.
                lock (mylock)
                {
                    this.Points = new PointF[0];
                }
            }
            else
            {
                // Protect this section with a lock. It looks like a foreach in another 
                // thread will throw an exception.
                lock (mylock)
                {
                    PointF[] t = new PointF[count - 1];
                    int ii = 0;
                    // Copies every element except the one at index: with A, B, C, D and index 1,
                    // the result is A, C, D.
                    for (int i = 0; i < count; i++)
                    {
                        if (i != index)
                        {
                            t[ii] = Points[i];
                            ii++;
                        }
                    }

                    this.Points = t;
                }
            }
        }

        public void ResetBoundingBox()
        {
            // Minimums start at 2e10 and maximums at -2e10 so that any real coordinate replaces
            // them, and index 0 at 2e10 marks the box as stale for the getter.
            this._boundingBox = new double[] { 2e10, 2e10, -2e10, -2e10 };
        }

        //---------------------------------------------------------------
        // Support functions
        //---------------------------------------------------------------
        private void drawSurface()
        {
            // A band needs at least two points, because getSurfacePoints reads Points[i + 1] for
            // the first point.
            if (Points.Length < 2)
                return;

            // The cached strip is rebuilt when the Points array is replaced or LineWidth changes.
            // Moving a point in place keeps the old strip outline.
            if (_surfacePts == null || _surfacePts.Length != (2 * Points.Length)
                || !ReferenceEquals(_surfaceSrc, Points) || _surfaceWidth != LineWidth)
            {
                _surfacePts = getSurfacePoints();
                _surfaceSrc = Points;
                _surfaceWidth = LineWidth;
            }

            // Each section between two consecutive point pairs is drawn as a quad
            for (int i = 0; i < _surfacePts.Length - 2; i += 2)
            {
                // Vertices are taken in the order i, i+1, i+3, i+2 so that they run around the
                // quad, forward along one side and back along the other; plain index order would
                // cross the quad into a bowtie. Four points give eight vertices and three quads.
                GL.Begin(PrimitiveType.Quads);
                GL.Vertex3(_surfacePts[i].X, _surfacePts[i].Y, 0);
                GL.Vertex3(_surfacePts[i + 1].X, _surfacePts[i + 1].Y, 0);
                GL.Vertex3(_surfacePts[i + 3].X, _surfacePts[i + 3].Y, 0);
                GL.Vertex3(_surfacePts[i + 2].X, _surfacePts[i + 2].Y, 0);
                GL.End();
            }
        }

        private void drawLine()
        {
            if (Points == null || Points.Length < 2)
                return;

            // The whole array is passed as one line strip of Points.Length vertices.
            VertexArray.Draw(PrimitiveType.LineStrip, Points, Points.Length);
        }

        private void drawPoints()
        {
            if (Points == null || PointSize <= 0f)
                return;

            // Half the side of the marker square is PointSize / 10, so a PointSize of 5 gives a 1
            // by 1 square centred on each point.
            float s = PointSize / 10f;
            PointF[] box = new PointF[4];
            box[0] = new PointF(-s, -s);
            box[1] = new PointF(-s, s);
            box[2] = new PointF(s, s);
            box[3] = new PointF(s, -s);

            foreach (PointF pt in Points)
            {
                // Pushing, translating and popping for each point keeps the box coordinates
                // relative, so one box array serves every point.
                GL.PushMatrix();
                GL.Translate(pt.X, pt.Y, 0);

                // Marker outlines always use width 2, whatever LineWidth is.
                GL.LineWidth(2f);
                GL.Color4(PointColor.R, PointColor.G, PointColor.B, (byte)(_alpha * 255));
                GL.Begin(PrimitiveType.LineLoop);
                for (int i = 0; i < 4; i++)
                {
                    GL.Vertex2(box[i].X, box[i].Y);
                }
                GL.End();

                // The fill uses half the outline's opacity: with the default alpha of 0.8, the
                // outline gets 204 and the fill gets 102.
                GL.Color4(PointColor.R, PointColor.G, PointColor.B, (byte)(0.5 * _alpha * 255));
                GL.Begin(PrimitiveType.Quads);
                for (int i = 0; i < 4; i++)
                {
                    GL.Vertex2(box[i].X, box[i].Y);
                }
                GL.End();

                GL.PopMatrix();
            }
        }

        /// <summary>
        /// Builds two vertices per point, offset by LineWidth / 2 on either side of the path,
        /// stored as right at index 2i and left at 2i+1. The end points use the direction of their
        /// only segment. Interior points use the average of the incoming and outgoing angles and a
        /// radius of dist / sin(theta), so the band keeps its width through a bend.
        /// </summary>
        private PointF[] getSurfacePoints()
        {
            int ii = 0;
            float previousAngle = 0f;
            float dist = this.LineWidth / 2f;
            PointF[] ret = new PointF[2 * Points.Length];
            for (int i = 0; i < Points.Length; i++)
            {
                float currentAngle, avgAngle, radius;
                // The first point has no incoming segment, so it uses the direction to the next
                // point and the plain half width.
                if (i == 0)
                {
                    currentAngle = lineAngle(Points[i], Points[i + 1]);
                    avgAngle = currentAngle;
                    radius = dist;
                }
                else if (i == Points.Length - 1)
                {
                    currentAngle = lineAngle(Points[i - 1], Points[i]);
                    avgAngle = currentAngle;
                    radius = dist;
                }
                else
                {
                    currentAngle = lineAngle(Points[i], Points[i + 1]);
                    avgAngle = 0.5f * (previousAngle + currentAngle);
                    // For the corner at (10,0) of the path (0,0), (10,0), (10,10) with LineWidth
                    // 2: the previous angle is 0 and the current angle π/2, so avgAngle is π/4,
                    // theta is π/4 and the radius is 1 / sin(π/4) ≈ 1.414. This gives the vertices
                    // (11,-1) and (9,1), the outer and inner corners of a band 2 wide.
                    double theta = 0.5 * (previousAngle - currentAngle) + PI_DIV2;
                    radius = (float)(dist / Math.Sin(theta));
                }

                // Turning avgAngle back by a quarter turn gives the right-hand perpendicular. The
                // point plus this offset is stored first and the point minus it second.
                double x = radius * Math.Cos(avgAngle - PI_DIV2);
                double y = radius * Math.Sin(avgAngle - PI_DIV2);
                ret[ii].X = (float)x + Points[i].X;
                ret[ii++].Y = (float)y + Points[i].Y;
                ret[ii].X = (float)(-x) + Points[i].X;
                ret[ii++].Y = (float)(-y) + Points[i].Y;
                // The outgoing angle becomes the incoming angle for the next point.
                previousAngle = currentAngle;
            }
            return ret;
        }

        /// <summary>
        /// Returns the direction from p1 to p2 in radians, moved from Atan2's range of -π..π into
        /// 0..2π. A segment pointing straight down, with dx 0 and dy -1, gives 3π/2.
        /// </summary>
        private static float lineAngle(PointF p1, PointF p2)
        {
            float dx = p2.X - p1.X;
            float dy = p2.Y - p1.Y;
            float angle = (float)Math.Atan2(dy, dx);
            if (angle < 0)
                angle += 2.0f * (float)Math.PI;
            return angle;
        }

        //---------------------------------------------------------------
        // Public Properties
        //---------------------------------------------------------------
        public bool Enabled { get; set; }       // Shortcut to turn entire layer on or off

        public Color LineColor { get; set; }

        public float LineWidth { get; set; }

        public bool DrawAsSurface { get; set; }

        private float _ptSize;
        /// <summary>
        /// Can be set from outside, but its getter is private and is read only by drawPoints; a
        /// value of zero or less turns the markers off.
        /// </summary>
        public float PointSize { private get { return _ptSize; } set { _ptSize = value; } }

        private Color _ptColor;
        public Color PointColor { private get { return _ptColor; } set { _ptColor = value; } }

        /// <summary>
        /// Transparency as a percentage, the inverse of the stored opacity: 0 is opaque and 100 is
        /// invisible, and values below 0 or above 100 are clamped to those ends. Setting 25 stores
        /// an alpha of 0.75, which is drawn as byte 191.
        /// </summary>
        public int Transparency
        {
            get { return (int)(100f * (1.0f - _alpha)); }
            set
            {
                if (value < 0)
                    _alpha = 1f;
                else if (value > 100)
                    _alpha = 0f;
                else
                    _alpha = 1.0f - 0.01f * (float)value;
            }
        }

        #region BoundingBox
        private double[] _boundingBox = new double[] { 2e10, 2e10, -2e10, -2e10 };
        public double[] BoundingBox
        {
            // Computes the box from all points only while it is stale, then returns the cached
            // array itself, so a caller that edits the result changes the cache. With an empty
            // Points array the loop does nothing and the sentinel values are returned unchanged;
            // with a null Points array the getter throws.
            get
            {
                // Make sure it is up to date
                if (_boundingBox[0] == 2e10)
                {
                    if (Points != null)
                    {
                        for (int i = 0; i < Points.Length; i++)
                        {
                            _boundingBox[0] = Math.Min(Points[i].X, _boundingBox[0]);
                            _boundingBox[1] = Math.Min(Points[i].Y, _boundingBox[1]);
                            _boundingBox[2] = Math.Max(Points[i].X, _boundingBox[2]);
                            _boundingBox[3] = Math.Max(Points[i].Y, _boundingBox[3]);
                        }
                    }
                    else
                        throw new Exception("Failed to get bounding box. Polyline has no points.");
                }

                return _boundingBox;
            }
        }
        #endregion BoundingBox

        /// <summary>
        /// Public field that glSwath also indexes and edits directly; the constructor sets it to an
        /// empty array.
        /// </summary>
        public PointF[] Points;
        /// <summary>
        /// Cached band vertices, two per point. The next two fields hold the source array and the
        /// width they were built from.
        /// </summary>
        private PointF[] _surfacePts;
        private PointF[] _surfaceSrc;
        private float _surfaceWidth;
    }
}
