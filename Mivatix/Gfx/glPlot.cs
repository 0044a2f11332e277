/*
 * Draws a shape from four Coordinates in the XY plane at z 0.01. It is filled and outlined
 * depending on whether FillColor and BorderColor are set, and one Alpha is shared by both. The
 * fields are public and read at draw time, so they can be changed between frames.
 */
using System.Drawing;
using OpenTK.Graphics.OpenGL;

namespace Mivatix.Gfx
{
    public class glPlot
    {
        //Fields
        public byte Alpha;
        public Color BorderColor;
        public float BorderWidth;
        public Color FillColor;
        public PointF[] Coordinates;

        //Constructors
        public glPlot()
        {
            // Both colours stay empty and BorderWidth stays 0, so Draw renders nothing until a
            // colour is assigned.
            Alpha = 255;
        }
        public glPlot(Color fillColor)
        {
            Alpha = 255;
            FillColor = fillColor;
            BorderColor = fillColor;
            BorderWidth = 2.0f;
        }

        //Methods
        public void Draw()
        {
            // Any other number of points draws nothing.
            if (Coordinates.Length == 4)
            {
                GL.PushMatrix();

                if (!FillColor.IsEmpty)
                {
                    GL.Color4(FillColor.R, FillColor.G, FillColor.B, Alpha);
                    GL.Begin(PrimitiveType.Quads);
                    GL.Vertex3(Coordinates[0].X, Coordinates[0].Y, 0.01f);
                    GL.Vertex3(Coordinates[1].X, Coordinates[1].Y, 0.01f);
                    GL.Vertex3(Coordinates[2].X, Coordinates[2].Y, 0.01f);
                    GL.Vertex3(Coordinates[3].X, Coordinates[3].Y, 0.01f);
                    GL.End();
                }
                if (!BorderColor.IsEmpty & BorderWidth > 0)
                {
                    // GL line width is global state, so later line drawing keeps this width until
                    // something resets it.
                    GL.LineWidth(BorderWidth);
                    GL.Color4(BorderColor.R, BorderColor.G, BorderColor.B, Alpha);
                    GL.Begin(PrimitiveType.LineLoop);
                    GL.Vertex3(Coordinates[0].X, Coordinates[0].Y, 0.01f);
                    GL.Vertex3(Coordinates[1].X, Coordinates[1].Y, 0.01f);
                    GL.Vertex3(Coordinates[2].X, Coordinates[2].Y, 0.01f);
                    GL.Vertex3(Coordinates[3].X, Coordinates[3].Y, 0.01f);
                    GL.End();
                }

                GL.PopMatrix();
            }
        }
    }
}
