/*
 * Collects pairs of left and right edge points and draws them as one translucent triangle strip,
 * red for exclusion areas and dark slate blue otherwise. It also keeps the strip's axis-aligned
 * bounding box, which each Add widens. Draw renders only once two pairs exist.
 */
using System.Drawing;
using OpenTK.Graphics.OpenGL;
using OpenTK;
using Mivatix.Common;

namespace Mivatix.Gfx
{
    public class glSectionOverlap
    {
        private Color treatedColor;
        private Color exclusionColor;

        public byte Alpha;
        public bool Visible;
        /// <summary>
        /// Counts vertices, not pairs: each Add adds two.
        /// </summary>
        public int NumPoints;
        public uint PolygonId;
        public SectionOverlapType Type;

        private Vector2[] vertices;
        public double[] BoundingBox
        {   
            get;
            private set;
        }

        public glSectionOverlap() 
        {
            Visible = true;
            Alpha = 120;
            exclusionColor = Color.Red;
            treatedColor = Color.DarkSlateBlue;
            vertices = new Vector2[40];
            // The order is minX, minY, maxX, maxY; the opposite extreme starting values make the
            // first Add replace all four.
            BoundingBox = new double[4] { 20000000000, 20000000000, -20000000000, -20000000000 };
            NumPoints = 0;

        }

        public void Add(float lX, float lY, float rX, float rY)
        {
            // Left and right points alternate, the vertex order a triangle strip needs to fill the
            // area between the two edges.
            vertices[NumPoints] = new Vector2(lX, lY);
            vertices[NumPoints + 1] = new Vector2(rX, rY);
            NumPoints += 2;
            // NumPoints rises by two from zero and the capacity is a multiple of 40, so the buffer
            // fills exactly at equality, and growing then leaves room for the next pair; the 20th
            // Add, for example, reaches 40 and grows the array to 80.
            if (NumPoints == vertices.Length)
            {
                Vector2[] tmp = new Vector2[NumPoints + 40];
                System.Array.Copy(vertices, tmp, NumPoints);
                vertices = tmp;
            }

            BoundingBox[0] = System.Math.Min(lX, BoundingBox[0]);
            BoundingBox[1] = System.Math.Min(lY, BoundingBox[1]);
            BoundingBox[2] = System.Math.Max(lX, BoundingBox[2]);
            BoundingBox[3] = System.Math.Max(lY, BoundingBox[3]);

            BoundingBox[0] = System.Math.Min(rX, BoundingBox[0]);
            BoundingBox[1] = System.Math.Min(rY, BoundingBox[1]);
            BoundingBox[2] = System.Math.Max(rX, BoundingBox[2]);
            BoundingBox[3] = System.Math.Max(rY, BoundingBox[3]);
        }
        public void Draw()
        {
            if (!Visible) return;
            // there must be at least 2 full segments
            if (NumPoints < 4) return;

            if (Type == SectionOverlapType.EXCLUSION)
                GL.Color4(exclusionColor.R, exclusionColor.G, exclusionColor.B, Alpha);
            else
                GL.Color4(treatedColor.R, treatedColor.G, treatedColor.B, Alpha);

            VertexArray.Draw(PrimitiveType.TriangleStrip, vertices, NumPoints);
        }
    }
}
