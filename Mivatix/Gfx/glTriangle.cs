/*
 * Draws an isosceles triangle of Size centred on Location and turned Angle degrees about the Z
 * axis. It is filled and outlined depending on whether FillColor and BorderColor are set, and one
 * Alpha is shared by both.
 */
using System.Drawing;
using OpenTK.Graphics.OpenGL;

namespace Mivatix.Gfx
{
    class glTriangle
    {
        //Fields
        public byte Alpha;
        public Color BorderColor;
        public float BorderWidth;
        public Color FillColor;
        public PointF Location;
        public SizeF Size;

        //Properties
        public float Angle
        {
            get;
            set;
        }
        //Constructors
        public glTriangle()
        {
            // The colours stay empty and BorderWidth stays 0, so nothing is drawn until they are
            // set.
            Alpha = 255;
        }
        public glTriangle(Color fillColor)
        {
            Alpha = 255;
            FillColor = fillColor;
        }
        //Methods
        public void Draw()
        {
            // SizeF.IsEmpty holds only when width and height are both zero.
            if (!Size.IsEmpty)
            {
                float halfWidth = Size.Width / 2.0f;
                float halfHeight = Size.Height / 2.0f;

                GL.PushMatrix();
                GL.Translate(Location.X, Location.Y, 0);
                // The rotation is applied after the translation, so the triangle turns about its
                // own centre at Location.
                GL.Rotate(Angle, 0, 0, 1);

                if (!FillColor.IsEmpty)
                {
                    GL.Color4(FillColor.R, FillColor.G, FillColor.B, Alpha);
                    GL.Begin(PrimitiveType.Triangles);
                    // The apex sits at the top middle and the base runs along the bottom edge; the
                    // outline below repeats the same three points.
                    GL.Vertex3(-halfWidth, -halfHeight, 0f);
                    GL.Vertex3(0f, halfHeight, 0f);//base centered
                    GL.Vertex3(halfWidth, -halfHeight, 0f);
                    GL.End();
                }
                if (!BorderColor.IsEmpty & BorderWidth > 0)
                {
                    GL.LineWidth(BorderWidth);
                    GL.Color4(BorderColor.R, BorderColor.G, BorderColor.B, Alpha);
                    GL.Begin(PrimitiveType.LineLoop);
                    GL.Vertex3(-halfWidth, -halfHeight, 0f);
                    GL.Vertex3(0f, halfHeight, 0f);//base centered
                    GL.Vertex3(halfWidth, -halfHeight, 0f);
                    GL.End();
                }

                GL.PopMatrix();
            }
        }
    }
}
