/*
 * Holds a polygon outline as an array of points. It lazily caches the outline's bounding box using
 * a sentinel value, and it splits the outline into triangles through Triangulator.Process after
 * dropping repeated coordinates. Draw triangulates and fills in a single call, while Triangulate
 * stores the triangles so that DrawFill can replay them, and DrawBorder traces the raw points. The
 * drawing methods emit only vertices and never set colour or line width, so their output takes
 * whatever GL state the caller has set.
 */
using System;
using System.Drawing;
using System.Collections.Generic;

using OpenTK;                  //  .NET wrapper around OpenGL
using OpenTK.Graphics;         //  Support for graphics contexts
using OpenTK.Graphics.OpenGL;  //  Support for OpenGL
using GL = OpenTK.Graphics.OpenGL.GL; // Quick access to open gl functions

namespace Mivatix.Gfx
{
    public class glPolygon
    {
        /// <summary>
        /// Colours, border style and width, and Overlap are stored here; none of the methods below
        /// sends them to GL.
        /// </summary>
        public Color BorderColor;
        public LineStyle BorderStyle;
        public float BorderWidth;
        public Color FillColor;
        public glPoint[] Points;
        /// <summary>
        /// Flat vertex list read as consecutive triples, one triple per triangle; it stays null
        /// until Triangulate succeeds.
        /// </summary>
        private glPoint[] Triangles;
        public bool Overlap;

        /// <summary>
        /// Opacity from 0 to 1.
        /// </summary>
        private float _alpha;

        /// <summary>
        /// Points stays null here, so BoundingBox throws and the drawing methods do nothing until
        /// Points is assigned.
        /// </summary>
        public glPolygon(Color borderColor)
        {
            Enabled = true;
            BorderColor = borderColor;
            BorderWidth = 1.0f;
            BorderStyle = LineStyle.CONTINOUS;

            Transparency = 0;
            FillColor = borderColor;

            // The layout is min X, min Y, max X, max Y, seeded with ±2E10 so that any real point
            // replaces them; a min X still equal to 2E10 marks the box as not yet computed.
            _boundingBox = new double[4];
            _boundingBox[0] = 2E10;
            _boundingBox[1] = 2E10;
            _boundingBox[2] = -2E10;
            _boundingBox[3] = -2E10;
        }

        public glPolygon(glPoint[] pts, Color borderColor)
        {
            Points = pts;
            Enabled = true;
            BorderColor = borderColor;
            BorderWidth = 1.0f;
            BorderStyle = LineStyle.CONTINOUS;

            Transparency = 0;
            FillColor = borderColor;

            _boundingBox = new double[4];
            _boundingBox[0] = 2E10;
            _boundingBox[1] = 2E10;
            _boundingBox[2] = -2E10;
            _boundingBox[3] = -2E10;
        }

        /// <summary>
        /// Values below 0 give full opacity and values above 100 give none; for example, 25 stores
        /// 0.75. The getter truncates rather than rounds.
        /// </summary>
        public int Transparency
        {
            get
            {
                return (int)(100f * (1f - _alpha));
            }
            set
            {
                if (value < 0)
                {
                    _alpha = 1f;
                }
                else if (value > 100)
                {
                    _alpha = 0f;
                }
                else
                {
                    _alpha = 1f - 0.01f * value;
                }                
            }
        }

        public bool Enabled { get; set; }

        private double[] _boundingBox;

        /// <summary>
        /// Computed on the first read and cached until ResetBoundingBox or Create; for example, the
        /// points (1, 2) and (3, -1) give [1, -1, 3, 2]. With an empty Points array the sentinels
        /// stay in place, so the box is recomputed on every read.
        /// </summary>
        public double[] BoundingBox
        {
            get
            {
                if (_boundingBox[0] == 2D * 1E10)
                {
                    if (Points != null)
                    {
                        for (int I = 0; I < Points.Length; I++)
                        {
                            _boundingBox[0] = Math.Min(Points[I].X, _boundingBox[0]);
                            _boundingBox[1] = Math.Min(Points[I].Y, _boundingBox[1]);
                            _boundingBox[2] = Math.Max(Points[I].X, _boundingBox[2]);
                            _boundingBox[3] = Math.Max(Points[I].Y, _boundingBox[3]);
                        }
                    }
                    else
                    {
                        throw new Exception("Failed to get bounding box. Polygon has no points.");
                    }
                }
                return _boundingBox;
            }
        }

        public void Create()
        {
            ResetBoundingBox();
        }

        /// <summary>
        /// Triangulates again on every call without caching the result; it emits nothing when
        /// Points is null or empty or when triangulation fails.
        /// </summary>
        public void Draw()
        {
            if (Points == null)
            {
                return;
            }
            else if (Points.Length == 0)
            {
                return;
            }
            else
            {
                List<glPoint> inputPoly = new List<glPoint>();
                List<glPoint> outputTriangles = new List<glPoint>();

                //Remove duplicates before passing to triangulator
                foreach (glPoint pt in Points)
                {
                    // Compares exact X and Y, keeps the first occurrence and preserves order, so a
                    // closing point that repeats the first point is dropped; each point is checked
                    // against all points kept so far.
                    bool bDup = false;
                    foreach (glPoint other in inputPoly)
                    {
                        if (other.X == pt.X && other.Y == pt.Y)
                        {
                            bDup = true;
                            break;
                        }
                    }
                    if (!bDup)
                        inputPoly.Add(new glPoint(pt.X, pt.Y));
                }

                // The return value reports success; on success the output list holds three
                // vertices per triangle.
                if (Triangulator.Process(inputPoly, outputTriangles))
                {
                    GL.Begin(OpenTK.Graphics.OpenGL.PrimitiveType.Triangles);
                    for (int I = 0; I < outputTriangles.Count; I++)
                    {
                        GL.Vertex2(outputTriangles[I].X, outputTriangles[I].Y);
                    }
                    GL.End();
                }
            }

            return;
        }

        public void Hide()
        {
            Enabled = false;
        }

        public void Show()
        {
            Enabled = true;
        }

        public void ResetBoundingBox()
        {
            _boundingBox = new double[4];
            _boundingBox[0] = 2 * 1E10;
            _boundingBox[1] = 2 * 1E10;
            _boundingBox[2] = -2 * 1E10;
            _boundingBox[3] = -2 * 1E10;
            return;
        }

        /// <summary>
        /// Points must be non-null. On failure Triangles keeps its previous value, so DrawFill goes
        /// on drawing the old shape.
        /// </summary>
        public void Triangulate()
        {
            List<glPoint> inputPoly = new List<glPoint>();
            List<glPoint> outputTriangles = new List<glPoint>();

            //Remove duplicates before passing to triangulator
            foreach (glPoint pt in Points)
            {
                bool bDup = false;
                foreach (glPoint other in inputPoly)
                {
                    if (other.X == pt.X && other.Y == pt.Y)
                    {
                        bDup = true;
                        break;
                    }
                }
                if (!bDup)
                    inputPoly.Add(new glPoint(pt.X, pt.Y));
            }

            if (Triangulator.Process(inputPoly, outputTriangles))
            {
                Triangles = outputTriangles.ToArray();
            }           
            return;
        }

        /// <summary>
        /// LineStrip does not close itself, so the outline appears closed only when the last point
        /// repeats the first.
        /// </summary>
        public void DrawBorder()
        {
            if (Points == null)
                return;
            if (Points.Length == 0)
                return;

            GL.Begin(OpenTK.Graphics.OpenGL.PrimitiveType.LineStrip);
            for (int I = 0; I < Points.Length; I++)
            {
                GL.Vertex2(Points[I].X, Points[I].Y);
            }
            GL.End();

            return;
        }

        // Renders the polygon fill
        public void DrawFill()
        {
            // Draws only the triangles cached by a successful Triangulate; changes to Points take
            // effect only after Triangulate is called again.
            if (Triangles == null)
                return;
            if (Triangles.Length == 0)
                return;

            GL.Begin(OpenTK.Graphics.OpenGL.PrimitiveType.Triangles);
            for (int I = 0; I < Triangles.Length; I++)
            {
                GL.Vertex2(Triangles[I].X, Triangles[I].Y);
            }
            GL.End();
            return;
        }
    }
}
