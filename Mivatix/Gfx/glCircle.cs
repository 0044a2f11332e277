/*
 * Draws a circle outline with immediate-mode OpenGL as a closed line loop of evenly spaced points
 * around Center. Setters ignore out-of-range input and keep the previous value.
 */
using System;
using System.Drawing;
using OpenTK.Graphics.OpenGL;

namespace Mivatix.Gfx
{
    public class glCircle
    {
        float _radius;
        public PointF Center;
        public Color LineColor;

        int parts;
        float width;
        float alpha;


        public glCircle(Color lineColor)
        {
            LineColor = lineColor;
            _radius = 0.5f;
            alpha = 1;
            width = 2f;
            parts = 4;
        }

        public float Radius
        {
            get
            {
                return _radius;
            }
            set
            {
                if (value > 0)
                    _radius = value;
            }
        }

        public float LineWidth { get { return width; } set { if (value >= 1) width = value; } }
        /// <summary>
        /// Only counts above 4 are accepted, so the outline has at least four vertices, and the
        /// default of 4 draws a square.
        /// </summary>
        public int NumParts { get { return parts; } set { if (value > 4) parts = value; } }
        
        public int Transparency 
        { 
            get { return Convert.ToInt32(alpha * 100); }
            // Stored as a fraction: setting 50 stores 0.5 and reading returns 50; zero or negative
            // values are ignored.
            set { if (value > 0) alpha = value / 100f; }
        }

        public void Draw()
        {
            if (Radius > 0)
            {
                GL.Color3(LineColor.R, LineColor.G, LineColor.B);
                GL.LineWidth(LineWidth);
                // The push/pop pair keeps the translation to Center out of later drawing.
                GL.PushMatrix();
                GL.Translate(Center.X, Center.Y, 0);
                GL.Begin(PrimitiveType.LineLoop);
                for (int i = 0; i <= parts - 1; i++)
                {
                    // Vertices are 2π/parts apart: with parts 4 the angles are 0, π/2, π and 3π/2,
                    // and the line loop closes back to the first point.
                    float theta = (float)(2.0 * Math.PI * Convert.ToDouble(i) / Convert.ToDouble(parts));
                    float x = Convert.ToSingle(Math.Cos(theta) * Radius);
                    float y = Convert.ToSingle(Math.Sin(theta) * Radius);
                    GL.Vertex2(x, y);
                }
                GL.End();
                GL.PopMatrix();
            }

        }
    }
}
