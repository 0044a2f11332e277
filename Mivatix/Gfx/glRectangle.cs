/*
 * Draws an axis-aligned rectangle from Location to Location + Size with an optional fill and an
 * optional border, both using the single Alpha byte rather than each colour's own alpha.
 */
using System.Drawing;
using OpenTK.Graphics.OpenGL;

namespace Mivatix.Gfx
{
    class glRectangle
    {
        public glRectangle()
        {
            this.Alpha = 255;
        }

        public glRectangle(Color fillColor)
        {
            this.Alpha = 255;
            this.FillColor = fillColor;
        }

        public void Draw()
        {
            // A Size with zero width and zero height skips drawing entirely.
            if(!this.Size.IsEmpty)
            {
                GL.PushMatrix();
                GL.Translate(this.Location.X, this.Location.Y, 0);

                // Color.IsEmpty is true only for an unset Color, so the parameterless constructor
                // gives no fill until FillColor is assigned, while Color.Transparent still fills.
                if (!FillColor.IsEmpty)
                {
                    GL.Color4(this.FillColor.R, this.FillColor.G, this.FillColor.B, this.Alpha);
                    GL.Begin(PrimitiveType.Quads);
                    GL.Vertex3(0.0, 0, 0);
                    GL.Vertex3(0.0, this.Size.Height, 0);
                    GL.Vertex3(this.Size.Width, this.Size.Height, 0);
                    GL.Vertex3(this.Size.Width, 0, 0);
                    GL.End();
                }

                // The border needs both a set colour and a positive width, and it leaves the GL
                // line width at BorderWidth afterwards.
                if (!this.BorderColor.IsEmpty && this.BorderWidth > 0)
                {
                    GL.LineWidth(this.BorderWidth);
                    GL.Color4(this.BorderColor.R, this.BorderColor.G, this.BorderColor.B, this.Alpha);
                    GL.Begin(PrimitiveType.LineLoop);
                    GL.Vertex3(0.0, 0, 0);
                    GL.Vertex3(0.0, this.Size.Height, 0);
                    GL.Vertex3(this.Size.Width, this.Size.Height, 0);
                    GL.Vertex3(this.Size.Width, 0, 0);
                    GL.End();
                }

                GL.PopMatrix();
            }
        }


        public Color BorderColor;
        public float BorderWidth;
        public Color FillColor;
        public SizeF Size;
        public PointF Location;
        /// <summary>
        /// Opacity from 0 to 255 applied to fill and border; both constructors set it to 255.
        /// </summary>
        public byte Alpha;
    }
}
