/*
 * Draws a guidance grid overlay in OpenGL around a reference point: an origin cross, one of
 * several marker grids chosen by Mode, position markers and a short history of signal markers. All
 * geometry is placed by translating to a point and rotating by -Orientation degrees, so grids and
 * markers turn with the raster. Callers set the public properties and call Draw each frame, and
 * Valid must be true for anything to appear. Imported points feed mode 3, and StoreSignalMarker
 * shares a lock with the drawing of the signal markers so the two can run on different threads.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;

namespace Mivatix.Gfx
{
    public class glRaster
    {
        public PointF TCP1 { get; set; }
        public PointF TCP2 { get; set; }
        public PointF NRC1 { get; set; }
        public PointF NRC2 { get; set; }
        // The HIP of the active swath is used in some
        // grid modes. Mark it as part of the raster.
        public float ActiveSwathOffset { get; set; }
        public PointF TRC { get; set; }
        public PointF Origin { get; set; }
        public PointF HIP1 { get; set; }
        public PointF HIP2 { get; set; }
        public float Orientation { get; set; }
        public bool Valid { get; set; }
        public byte Mode { get; set; }
        public float S { get; set; }
        public float D1 { get; set; }
        public float D2 { get; set; }
        public float D3 { get; set; }
        public float Q1 { get; set; }
        public float Q2 { get; set; }
        public byte[] Pattern { get; set; }
        public int RowNumber { get; set; }
        public int LineNumber { get; set; }
        public float SkewAngle { get; set; }

        public bool HasGuidancePattern { get; set; }

        // For importing and drawing raster pattern
        // from external file. Applies to mode 3 (GridFromFile)
        private bool hasPtsFromFile = false;
        private PointF[] ptsFromFile = null;

        public glRaster()
        {
            this.signalMarkers = new Queue<PointF>();
            this.signalMarkerColors = new Queue<Color>();
        }

        public void Draw()
        {
            // While Valid is false nothing is drawn at all, not even the origin or the markers.
            if (!Valid)
                return;

            // Grid and marker lines use width 2; DrawOrigin raises it to 4 and sets it back to 2
            // itself.
            GL.LineWidth(2.0f);

            DrawOrigin();

            // A Mode outside 0..4 draws no grid, but the origin and the markers still appear.
            switch (Mode)
            {
                case 0:     // Square grid surrounding origin
                    DrawSquareGrid(NRC1, D1, 0);
                    break;
                case 1:     // Triangular grid surrounding NRC
                    DrawTriangularGrid();
                    break;
                case 2:     // Plot seeding grid surrounding NRC
                    DrawPlotSeedingGrid();
                    break;
                case 3:     // Grid drawn from external file - usually a complex grid
                    DrawGridFromFile();
                    break;
                case 4:     // Two grids, each centered at a different point (used for plot seeding)
                    DrawDoubleGrid();
                    break;
            }

            DrawMarkers();

            DrawSignalMarkers();
        }

        /// <summary>
        /// Keeps its own copy of the points, so later changes to the caller's array don't move the
        /// grid. An empty array only clears the flag, so mode 3 then draws nothing, and a null
        /// array throws on pts.Length.
        /// </summary>
        public void Import(PointF[] pts)
        {
            if (pts.Length == 0)
            {
                hasPtsFromFile = false;
                return;
            }
            else
            {
                this.ptsFromFile = new PointF[pts.Length];
                Array.Copy(pts, this.ptsFromFile, pts.Length);
                hasPtsFromFile = true;
            }
        }

        #region Signaling
        /// <summary>
        /// Parallel queues: the colour at each position belongs to the marker at the same position,
        /// so both are always enqueued and dequeued together.
        /// </summary>
        readonly Queue<PointF> signalMarkers;
        readonly Queue<Color> signalMarkerColors;
        /// <summary>
        /// At most this many markers are kept; storing the 11th drops the oldest point together
        /// with its colour.
        /// </summary>
        const int SIG_MARKER_HISTORY = 10;
        readonly object signalListLock = new object();
        public void StoreSignalMarker(PointF pt, Color clr)
        {
            // Lock to avoid an enumeration error while the markers are drawn
            lock (signalListLock)
            {
                signalMarkers.Enqueue(pt);
                signalMarkerColors.Enqueue(clr);

                if (signalMarkers.Count > SIG_MARKER_HISTORY)
                {
                    signalMarkers.Dequeue();
                    signalMarkerColors.Dequeue();
                }
            }
        }
        #endregion Signaling

        //---------------------------------------------------------------
        // Support functions
        //---------------------------------------------------------------
        private const float ZLEVEL = 0.05f;

        // Target is currently handled as a separate line feature so that it can be turned on and off
        // independently. But, should the "raster" include the target? It's not an integer number
        // of S's away.
        private void DrawTarget()
        {
            // Never supported for mode == 3
            if (Mode == 3)
                return;

            // Places a blue cross at TRC, turned with the raster.
            GL.PushMatrix();
            GL.Translate(TRC.X, TRC.Y, ZLEVEL);
            GL.Rotate(-Orientation, Vector3.UnitZ);
            GL.Color3(Color.Blue);
            DrawMarker();
            GL.PopMatrix();
        }

        /// <summary>
        /// TCP1, TCP2, HIP1 and HIP2 each get a cross in their own colour, with both HIPs drawn in
        /// magenta.
        /// </summary>
        private void DrawMarkers()
        {
            // NOTE: Marker positions are updated each pass. If the position is zero, don't draw.

            if (!this.TCP1.IsEmpty)
            {
                GL.PushMatrix();
                GL.Translate(this.TCP1.X, this.TCP1.Y, ZLEVEL);
                GL.Rotate(-Orientation, Vector3.UnitZ);
                GL.Color3(Color.IndianRed);
                DrawMarker();
                GL.PopMatrix();
            }

            if (!this.TCP2.IsEmpty)
            {
                GL.PushMatrix();
                GL.Translate(this.TCP2.X, this.TCP2.Y, ZLEVEL);
                GL.Rotate(-Orientation, Vector3.UnitZ);
                GL.Color3(Color.Plum);
                DrawMarker();
                GL.PopMatrix();
            }

            if (!this.HIP1.IsEmpty)
            {
                GL.PushMatrix();
                GL.Translate(this.HIP1.X, this.HIP1.Y, ZLEVEL);
                GL.Rotate(-Orientation, Vector3.UnitZ);
                GL.Color3(Color.Magenta);
                DrawMarker();
                GL.PopMatrix();
            }

            if (!this.HIP2.IsEmpty)
            {
                GL.PushMatrix();
                GL.Translate(this.HIP2.X, this.HIP2.Y, ZLEVEL);
                GL.Rotate(-Orientation, Vector3.UnitZ);
                GL.Color3(Color.Magenta);
                DrawMarker();
                GL.PopMatrix();
            }
        }

        private void DrawSignalMarkers()
        {
            // Lock to avoid an enumeration error while markers are stored
            lock (signalListLock)
            {
                int i = 0;
                // Colours are looked up by position with ElementAt, which relies on both queues
                // holding the same count while the lock is held.
                foreach (PointF sp in signalMarkers)
                {
                    GL.PushMatrix();
                    GL.Translate(sp.X, sp.Y, ZLEVEL);
                    GL.Rotate(-Orientation, Vector3.UnitZ);
                    GL.Color3(signalMarkerColors.ElementAt(i++));
                    DrawMarker();
                    GL.PopMatrix();
                }
            }
        }

        private void DrawGridFromFile()
        {
            if (!hasPtsFromFile)
                return;

            GL.Color3(Color.DimGray);
            // Each imported point gets a dim gray cross, rotated by the current Orientation about
            // that point.
            for (int i = 0; i < ptsFromFile.Length; i++)
            {
                // mark a line
                GL.PushMatrix();
                GL.Translate(ptsFromFile[i].X, ptsFromFile[i].Y, 0.02f);
                GL.Rotate(-Orientation, Vector3.UnitZ);

                DrawMarker();
                GL.PopMatrix();
            }

            GL.EndList();

            // The reference point NRC1 is then marked in red over the file grid.
            GL.Color3(Color.Red);
            GL.PushMatrix();
            GL.Translate(NRC1.X, NRC1.Y, 0.02f);
            GL.Rotate(-Orientation, Vector3.UnitZ);
            DrawMarker();
            GL.PopMatrix();
        }

        private void DrawPlotSeedingGrid()
        {
            // Pattern must be set. An empty pattern draws nothing, which also keeps the j %
            // Pattern.Length below from dividing by zero.
            if (Pattern.Length == 0)
                return;

            // With a guidance pattern only the active line (i = 0) is drawn; otherwise two more
            // lines are drawn on each side.
            int count = (HasGuidancePattern ? 0 : 2);
            // SkewAngle is in degrees. The slope shifts each line along y in proportion to its x
            // offset, so the line starts form a slanted front: with SkewAngle 45, S 3 and
            // ActiveSwathOffset 0, the line at i = 1 sits at x 3 and starts at y 3.
            double slope = Math.Tan(SkewAngle * Math.PI / 180.0);

            GL.PushMatrix();
            GL.Translate(Origin.X, Origin.Y, ZLEVEL);
            GL.Rotate(-Orientation, Vector3.UnitZ);

            // Draw the 5 (or 1) adjacent guidance lines
            for (int i = -count; i <= count; i++)
            {
                // Calculate the x offsets of the various guidance lines
                float xOffset = ActiveSwathOffset + i * S;

                // Calculate the skewed y offset for this pass
                float yOffset = (float)(xOffset * slope);

                GL.PushMatrix();
                GL.Translate(0, yOffset, 0);

                float x = xOffset;
                float y = 0f;

                // Walks 16 markers past position |LineNumber| along the line, and a negative
                // LineNumber walks toward -y. The marker at step |LineNumber| on the active line
                // is red: for LineNumber -2, j runs from 0 to 17 and the third marker is red.
                for (int start = Math.Abs(LineNumber), sign = (LineNumber == 0 ? (+1) : Math.Sign(LineNumber)), j = 0; j <= start + 15; j++)
                {
                    if (i == 0 && j == start)
                    {
                        GL.Color3(Color.Red);
                    }
                    else if (i == 0 && !(j == start))
                    {
                        GL.Color3(Color.Orange);
                    }
                    else
                    {
                        GL.Color3(Color.DimGray);
                    }

                    GL.PushMatrix();
                    GL.Translate(x, y, 0);
                    DrawMarker();
                    GL.PopMatrix();

                    // Reads the pattern backwards for negative lines: with Pattern {1,2,3},
                    // forward lines step by D1, D2, D3, D1, ... and backward lines by D3, D2, D1,
                    // D3, ...
                    int k = (sign < 0 ? Math.Abs(Pattern.Length - 1 - j % Pattern.Length) : j % Pattern.Length);
                    switch (Pattern[k])
                    {
                        case 1:
                            y += sign * D1;
                            break;
                        case 2:
                            y += sign * D2;
                            break;
                        case 3:
                            y += sign * D3;
                            break;
                        // Any other pattern value adds no spacing, so the next marker lands on the
                        // same spot.
                        default:
                            break;
                    }
                }

                GL.PopMatrix();
            }

            GL.PopMatrix();
        }

        private void DrawTriangularGrid()
        {
            int count = (HasGuidancePattern ? 0 : 2);
            // Markers per side along each line, 50 / D1 truncated: a D1 of 2 gives 25 on each side
            // and 51 per line, covering about ±50 units.
            int count2 = (int)(50.0f / D1);
            double slope = Math.Tan(SkewAngle * Math.PI / 180.0);

            GL.PushMatrix();
            GL.Translate(NRC1.X, NRC1.Y, ZLEVEL);
            GL.Rotate(-Orientation, Vector3.UnitZ);

            for (int i = -count; i <= count; i++)
            {
                float yOffset = (float)(S * i * slope);

                // Every odd line, negative ones included since -1 % 2 is -1, is shifted back by
                // half a spacing, which staggers neighbouring lines into a triangular pattern.
                if (i % 2 != 0)
                    yOffset -= D1 / 2f;

                GL.PushMatrix();
                GL.Translate(0, yOffset, 0);

                for (int j = -count2; j <= count2; j++)
                {
                    if (i == 0 && j == 0)
                    {
                        GL.Color3(Color.Red);
                    }
                    else if (i == 0 && j != 0)
                    {
                        GL.Color3(Color.Orange);
                    }
                    else
                    {
                        GL.Color3(Color.DimGray);
                    }

                    GL.PushMatrix();
                    // Lines are S apart in x and markers are D1 apart in y, in raster coordinates
                    // after the rotation.
                    GL.Translate(i * S, j * D1, 0);
                    DrawMarker();
                    GL.PopMatrix();
                }

                GL.PopMatrix();
            }

            GL.PopMatrix();
        }

        /// <summary>
        /// Same layout as the triangular grid but without the half-spacing stagger. A markerType of
        /// 0 draws crosses and any other value draws squares, and d sets both the spacing and the
        /// marker count for the ±50 unit span.
        /// </summary>
        private void DrawSquareGrid(PointF nrc, float d, byte markerType)
        {
            int count = (HasGuidancePattern ? 0 : 2);
            int count2 = (int)(50.0f / d);
            double slope = Math.Tan(SkewAngle * Math.PI / 180.0);

            GL.PushMatrix();
            GL.Translate(nrc.X, nrc.Y, ZLEVEL);
            GL.Rotate(-Orientation, Vector3.UnitZ);

            for (int i = -count; i <= count; i++)
            {
                float yOffset = (float)(S * i * slope);

                GL.PushMatrix();
                GL.Translate(0, yOffset, 0);

                for (int j = -count2; j <= count2; j++)
                {
                    if (i == 0 && j == 0)
                    {
                        GL.Color3(Color.Red);
                    }
                    else if (i == 0 && j != 0)
                    {
                        GL.Color3(Color.Orange);
                    }
                    else
                    {
                        GL.Color3(Color.DimGray);
                    }

                    GL.PushMatrix();
                    GL.Translate(i * S, j * d, 0);
                    if (markerType != 0)
                    {
                        DrawMarker2();
                    }
                    else
                    {
                        DrawMarker();
                    }
                    GL.PopMatrix();
                }

                GL.PopMatrix();
            }

            GL.PopMatrix();
        }

        private void DrawDoubleGrid()
        {
            DrawSquareGrid(NRC1, D1, 0);
            // The second grid, around NRC2 with spacing D2, uses square markers so it can be told
            // apart from the first grid's crosses.
            DrawSquareGrid(NRC2, D2, 1);
        }

        private void DrawOrigin()
        {
            if (Mode == 3)
                return;

            GL.LineWidth(4f);

            // Draws a double line, 1 unit apart and 2000 long, along the raster's y axis at alpha
            // 90 of 255. It then rotates by a further SkewAngle and draws a second double line
            // across it, so the cross line follows the skew.
            GL.Color4(Color.Red.R, Color.Red.G, Color.Red.B, (byte)90);
            GL.PushMatrix();
            GL.Translate(Origin.X, Origin.Y, ZLEVEL);
            GL.Rotate(-Orientation, Vector3.UnitZ);
            GL.Begin(PrimitiveType.Lines);
            GL.Vertex3(-0.5f, 1000f, 0f);
            GL.Vertex3(-0.5f, -1000f, 0f);
            GL.Vertex3(0.5f, 1000f, 0f);
            GL.Vertex3(0.5f, -1000f, 0f);
            GL.End();

            GL.Rotate(SkewAngle, Vector3.UnitZ);
            GL.Begin(PrimitiveType.Lines);
            GL.Vertex3(1000f, -0.5f, 0f);
            GL.Vertex3(-1000f, -0.5f, 0f);
            GL.Vertex3(1000f, 0.5f, 0f);
            GL.Vertex3(-1000f, 0.5f, 0f);
            GL.End();
            GL.PopMatrix();

            // Restores the width of 2 that Draw set for the rest of the raster.
            GL.LineWidth(2f);
        }

        /// <summary>
        /// A cross of two diagonals 0.4 units wide, drawn at the origin of the current transform.
        /// </summary>
        private void DrawMarker()
        {
            GL.Begin(PrimitiveType.Lines);
            GL.Vertex3(-0.2f, 0.2f, 0f);
            GL.Vertex3(0.2f, -0.2f, 0f);
            GL.Vertex3(-0.2f, -0.2f, 0f);
            GL.Vertex3(0.2f, 0.2f, 0f);
            GL.End();
        }

        /// <summary>
        /// A square outline with the same 0.4 unit extent as DrawMarker.
        /// </summary>
        private void DrawMarker2()
        {
            GL.Begin(PrimitiveType.LineLoop);
            GL.Vertex3(0.2f, -0.2f, 0f);
            GL.Vertex3(-0.2f, -0.2f, 0f);
            GL.Vertex3(-0.2f, 0.2f, 0f);
            GL.Vertex3(0.2f, 0.2f, 0f);
            GL.End();
        }
    }
}
