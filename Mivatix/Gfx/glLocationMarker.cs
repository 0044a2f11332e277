/*
 * Draws one location marker with immediate-mode OpenGL, choosing among flat and solid shapes by
 * MarkerType. The constructor sets shape-specific Width and Height. Callers then set Location,
 * Rotation, Scale and Transparency and call Draw each frame. Draw wraps the shape in its own
 * pushed matrix that moves it to Location, turns it about Z and scales it; Render then picks one
 * private routine that emits the vertices. Every routine builds its colour from Colour plus the
 * private alphaBlend opacity, so a Transparency change shows on the next frame.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

using OpenTK;                  //  .NET wrapper around OpenGL
using OpenTK.Graphics;         //  Support for graphics contexts
using OpenTK.Graphics.OpenGL;  //  Support for OpenGL

namespace Mivatix.Gfx
{
    public class glLocationMarker
    {
        /// <summary>
        /// Opacity from 0 to 255, used as the alpha of every vertex colour; only the Transparency
        /// setter writes it, and the 2D fills use half of it.
        /// </summary>
        private byte alphaBlend;

        /// <summary>
        /// Selects the uniform scale factor that Draw applies; it does not change Width or Height.
        /// </summary>
        public ScaleMode Scale { get; set; }

        /// <summary>
        /// Read differently per shape: half-thickness of the cross arms, half-height of the square,
        /// full height of the v-shape, and height along Z for the cube, pyramid and diamond; the
        /// circle ignores it.
        /// </summary>
        public float Height { get; set; }

        /// <summary>
        /// Read differently per shape: circle radius, cross arm half-length, square half-width,
        /// full width of the v-shape, cube side length, and pyramid or diamond half-width.
        /// </summary>
        public float Width { get; set; }

        public Size Size { get; set; }

        /// <summary>
        /// Percentage from 0 (opaque) to 100 (invisible), stored inverted in alphaBlend; for
        /// example 20 gives (byte)(255 * 0.8) = 204, and reading back gives round(100 * (1 - 204 /
        /// 255)) = 20; inputs outside 0 to 100 are clamped first, so 150 stores alpha 0.
        /// </summary>
        public int Transparency
        {
            get
            {
                return (int)Math.Round(100f * (1f - alphaBlend / 255f));
            }
            set
            {
                // transparency is equal to alpha across values 0 to 100
                value = Math.Max(0, value);
                value = Math.Min(100, value);
                alphaBlend = (byte)(255f * (1f - ((float)value / 100f)));
            }
        }

        public bool Visible { get; set; }

        public MarkerType Type { get; set; }

        public Color Colour { get; set; }

        /// <summary>
        /// Translation applied first in Draw; it is a public field, so callers can write X, Y and Z
        /// directly.
        /// </summary>
        public Point3D Location;

        /// <summary>
        /// Angle in degrees about the Z axis, applied in Draw and advanced there when
        /// AnimateRotation is true.
        /// </summary>
        public float Rotation;

        public bool AnimateRotation { get; set; }

        /// <summary>
        /// Gives Circle2D, Cross2D, Pyramid3D and Diamond3D their own proportions; every other
        /// type, such as Square2D, VShape2D and Cube3D, falls to 1 by 1. It then starts visible at
        /// Transparency 20 (alphaBlend 204) and Normal scale.
        /// </summary>
        public glLocationMarker(MarkerType type, Color color)
        {
            Type = type;
            Colour = color;
            switch (Type)
            {
                case MarkerType.Circle2D: //A flat circle
                    Width = 1f;
                    Height = 0f;
                    break;
                case MarkerType.Cross2D: //A flat cross "+"
                    Width = 1f;
                    Height = 0.2f;
                    break;
                case MarkerType.Pyramid3D:
                    Width = 0.5f;
                    Height = 1f;
                    break;
                case MarkerType.Diamond3D:
                    Width = 0.3f;
                    Height = 1f;
                    break;
                default:
                    Width = 1f;
                    Height = 1f;
                    break;
            }
            Visible = true;
            Transparency = 20;
            Scale = ScaleMode.Normal;
        }

        public void Draw()
        {
            // When Visible is false nothing is drawn and Rotation is not advanced; PushMatrix and
            // PopMatrix keep this marker's transform from leaking into later drawing.
            if (Visible)
            {
                float scale = 1f;

                GL.PushMatrix();
                GL.Translate(Location.X, Location.Y, Location.Z);
                GL.Rotate(Rotation, 0f, 0f, 1f);
                // The angle is advanced after GL.Rotate, so this frame uses the old value and the
                // next frame the new one; at 5 degrees per call, 355 wraps to 0.
                if (AnimateRotation)
                    Rotation = (Rotation + 5) % 360;
                // Any Scale value not listed here leaves the factor at 1.
                switch (Scale)
                {
                    case ScaleMode.VerySmall:
                        scale = 0.25f;
                        break;
                    case ScaleMode.Small:
                        scale = 0.5f;
                        break;
                    case ScaleMode.Normal:
                        scale = 1f;
                        break;
                    case ScaleMode.Large:
                        scale = 2f;
                        break;
                    case ScaleMode.VeryLarge:
                        scale = 4f;
                        break;
                }
                // Scaling comes after the translation, so it enlarges only the shape around its
                // own origin and never moves Location.
                GL.Scale(scale, scale, scale);
                this.Render();
                GL.PopMatrix();
            }
        }

        /// <summary>
        /// Emits vertices in the current matrix without pushing or transforming anything, so it can
        /// be called directly by a caller that has set its own transform; types without a case draw
        /// nothing.
        /// </summary>
        public void Render()
        {
            switch (Type)
            {
                case MarkerType.Circle2D:
                    renderCircle2D();
                    break;
                case MarkerType.Cross2D:
                    renderCross2D();
                    break;
                case MarkerType.Square2D:
                    renderSquare2D();
                    break;
                case MarkerType.VShape2D:
                    renderVShape2D();
                    break;
                case MarkerType.Cube3D:
                    renderCube3D();
                    break;
                case MarkerType.Pyramid3D:
                    renderPyramid3D();
                    break;
                case MarkerType.Diamond3D:
                    renderDiamond3D();
                    break;
            }
        }

        // renders a 2D flat circle 
        private void renderCircle2D()
        {
            int I;

            // pre-calc angles and coords for bottom face
            const int step = 16;
            // Sixteen points spaced 22.5 degrees apart on a circle of radius Width in the XY
            // plane; for example, I = 4 gives angle π/2 and the point (0, Width).
            PointF[] p = new PointF[step];

            for (I = 0; I < step; I++)
            {
                double a = 2.0 * Math.PI * (double)I / (double)step;
                p[I].X = Width * (float)Math.Cos(a);
                p[I].Y = Width * (float)Math.Sin(a);
            }

            // closed line for circle outline
            GL.LineWidth(2);
            // The outline uses the full alpha, and the fill below uses half of it, so at the
            // default 204 the inside is drawn at 102.
            GL.Color4(Colour.R, Colour.G, Colour.B, alphaBlend);
            GL.Begin(OpenTK.Graphics.OpenGL.PrimitiveType.LineLoop);
            for (I = 0; I < step; I++)
            {
                GL.Vertex2(p[I].X, p[I].Y);
            }
            GL.End();

            // fill circle outline
            GL.Color4(Colour.R, Colour.G, Colour.B, (byte)(alphaBlend / 2));
            // Fills the circle as sixteen wedges that all share the centre point.
            GL.Begin(OpenTK.Graphics.OpenGL.PrimitiveType.Triangles);
            for (I = 0; I < step; I++)
            {
                // J wraps so that the last wedge, I = 15, closes back to point 0.
                int J = (I + 1) % step;
                GL.Vertex2(0f, 0f);
                GL.Vertex2(p[I].X, p[I].Y);
                GL.Vertex2(p[J].X, p[J].Y);
            }
            GL.End();
            return;
        }


        // render 2D flat cross "+"
        private void renderCross2D()
        {
            // Twelve corners traced around the plus sign; with the defaults w = 1 and h = 0.2, the
            // arms reach ±1 and are 0.4 thick.
            PointF[] p = new PointF[12];
            float w = Width;
            float h = Height;

            // pre calc outline
            p[0] = new PointF(-h, -w);
            p[1] = new PointF(-h, -h);
            p[2] = new PointF(-w, -h);
            p[3] = new PointF(-w, h);
            p[4] = new PointF(-h, h);
            p[5] = new PointF(-h, w);
            p[6] = new PointF(h, w);
            p[7] = new PointF(h, h);
            p[8] = new PointF(w, h);
            p[9] = new PointF(w, -h);
            p[10] = new PointF(h, -h);
            p[11] = new PointF(h, -w);

            // wire frame for cross "+"
            GL.LineWidth(2);
            GL.Color4(Colour.R, Colour.G, Colour.B, alphaBlend);
            GL.Begin(OpenTK.Graphics.OpenGL.PrimitiveType.LineLoop);

            for (int I = 0; I < 12; I++)
                GL.Vertex2(p[I].X, p[I].Y);

            GL.End();

            // semi solid fill
            GL.Color4(Colour.R, Colour.G, Colour.B, (byte)(alphaBlend / 2));

            // vertical face
            GL.Begin(OpenTK.Graphics.OpenGL.PrimitiveType.Quads);
            // The vertical bar runs the full length from -w to w, so it covers the centre square.
            GL.Vertex2(-h, w);
            GL.Vertex2(h, w);
            GL.Vertex2(h, -w);
            GL.Vertex2(-h, -w);
            GL.End();

            // horizontal face
            GL.Begin(OpenTK.Graphics.OpenGL.PrimitiveType.Quads);
            // Each side piece stops at ±h so the centre, already covered by the vertical bar, is
            // not blended twice and drawn darker.
            GL.Vertex2(-w, -h);
            GL.Vertex2(-w, h);
            GL.Vertex2(-h, h);
            GL.Vertex2(-h, -h);
            GL.End();

            // horizontal face
            GL.Begin(OpenTK.Graphics.OpenGL.PrimitiveType.Quads);
            GL.Vertex2(w, -h);
            GL.Vertex2(w, h);
            GL.Vertex2(h, h);
            GL.Vertex2(h, -h);
            GL.End();

            return;
        }

        // render 2D flat square "[]"
        private void renderSquare2D()
        {
            int I;
            float w = Width;
            float h = Height;
            // The rectangle spans -Width to Width by -Height to Height, so the default 1 by 1
            // yields a 2 by 2 square; the outline and the fill both use half alpha.
            PointF[] p = new PointF[4];

            // pre calc outline
            p[0] = new PointF(-w, -h);
            p[1] = new PointF(-w, h);
            p[2] = new PointF(w, h);
            p[3] = new PointF(w, -h);

            // wire frame for square
            GL.LineWidth(2);
            GL.Color4(Colour.R, Colour.G, Colour.B, (byte)(alphaBlend / 2));
            GL.Begin(OpenTK.Graphics.OpenGL.PrimitiveType.LineLoop);
            for (I = 0; I < 4; I++)
            {
                GL.Vertex2(p[I].X, p[I].Y);
            }
            GL.End();

            // semi solid fill
            GL.Color4(Colour.R, Colour.G, Colour.B, (byte)(alphaBlend / 2));
            GL.Begin(OpenTK.Graphics.OpenGL.PrimitiveType.Quads);
            for (I = 0; I < 4; I++)
            {
                GL.Vertex2(p[I].X, p[I].Y);
            }
            GL.End();

            return;
        }

        // render 2D v-shape from flattened cross "+"
        private void renderVShape2D()
        {
            float w;
            float h;

            // Halving makes the whole shape Width wide and Height tall; with the default 1 by 1,
            // the apex is at (0, 0.5), the feet are at y = -0.5 and the notch is at the origin.
            w = Width / 2;
            h = Height / 2;

            PointF[] p = new PointF[6];

            // pre calc outline
            p[0] = new PointF(-w, -h);
            p[1] = new PointF(-w, 0);
            p[2] = new PointF(0, h);
            p[3] = new PointF(w, 0);
            p[4] = new PointF(w, -h);
            // The notch point; the outline runs foot, shoulder, apex, shoulder, foot, notch and
            // then loops back.
            p[5] = new PointF(0, 0);

            // wire frame for v-shape
            GL.LineWidth(2);
            GL.Color4(Colour.R, Colour.G, Colour.B, alphaBlend);
            GL.Begin(OpenTK.Graphics.OpenGL.PrimitiveType.LineLoop);

            for (int I = 0; I < 6; I++)
            {
                GL.Vertex2(p[I].X, p[I].Y);
            }
            GL.End();

            // semi solid fill
            GL.Color4(Colour.R, Colour.G, Colour.B, (byte)(alphaBlend / 2));

            // faces
            GL.Begin(OpenTK.Graphics.OpenGL.PrimitiveType.Quads);
            // Two quads split along the apex-to-notch line: the left quad is p0, p1, p2, p5 and
            // the right quad is p5, p2, p3, p4.
            GL.Vertex2(p[0].X, p[0].Y);
            GL.Vertex2(p[1].X, p[1].Y);
            GL.Vertex2(p[2].X, p[2].Y);
            GL.Vertex2(p[5].X, p[5].Y);
            GL.Vertex2(p[2].X, p[2].Y);
            GL.Vertex2(p[3].X, p[3].Y);
            GL.Vertex2(p[4].X, p[4].Y);
            GL.Vertex2(p[5].X, p[5].Y);
            GL.End();

            // done...
            return;
        }

        // render 3D cube
        private void renderCube3D()
        {
            // s is half of Width, so the cube is centred on Location in X and Y and rises from z =
            // 0 to Height; all six quads share one flat colour.
            float s = Width / 2;
            float h = Height;

            GL.Color4(Colour.R, Colour.G, Colour.B, alphaBlend);
            GL.Begin(OpenTK.Graphics.OpenGL.PrimitiveType.Quads);

            GL.Vertex3(s, s, 0);
            GL.Vertex3(s, -s, 0);
            GL.Vertex3(-s, -s, 0);
            GL.Vertex3(-s, s, 0);

            GL.Vertex3(s, s, h);
            GL.Vertex3(s, -s, h);
            GL.Vertex3(-s, -s, h);
            GL.Vertex3(-s, s, h);

            // The four side faces follow, at y = -s, y = +s, x = +s and x = -s.
            GL.Vertex3(s, -s, 0);
            GL.Vertex3(-s, -s, 0);
            GL.Vertex3(-s, -s, h);
            GL.Vertex3(s, -s, h);

            GL.Vertex3(s, s, 0);
            GL.Vertex3(-s, s, 0);
            GL.Vertex3(-s, s, h);
            GL.Vertex3(s, s, h);

            GL.Vertex3(s, s, 0);
            GL.Vertex3(s, -s, 0);
            GL.Vertex3(s, -s, h);
            GL.Vertex3(s, s, h);

            GL.Vertex3(-s, s, 0);
            GL.Vertex3(-s, -s, 0);
            GL.Vertex3(-s, -s, h);
            GL.Vertex3(-s, s, h);

            GL.End();
        }

        // render 3D pyramid using 4 triangles
        private void renderPyramid3D()
        {
            // Apex above the centre of a square base spanning ±Width at z = 0; no base triangle is
            // emitted. The default 0.5 by 1 gives a base 1 unit wide and 1 unit tall.
            float w = Width;
            float h = Height;
            GL.Begin(OpenTK.Graphics.OpenGL.PrimitiveType.Triangles);
            GL.Color4(Colour.R, Colour.G, Colour.B, alphaBlend);
            GL.Vertex3(0.0f, 0.0f, h);
            GL.Vertex3(-w, +w, 0.0f);
            GL.Vertex3(+w, +w, 0.0f);

            // Each face is darkened by 1, 0.8, 0.6 and 0.4 in turn so the faces stand apart
            // without lighting; for example, a red value of 200 becomes (byte)160.0 = 160.
            GL.Color4((byte)(Colour.R * 0.8), (byte)(Colour.G * 0.8), (byte)(Colour.B * 0.8), alphaBlend);
            GL.Vertex3(0.0f, 0.0f, h);
            GL.Vertex3(+w, +w, 0.0f);
            GL.Vertex3(+w, -w, 0.0f);

            GL.Color4((byte)(Colour.R * 0.6), (byte)(Colour.G * 0.6), (byte)(Colour.B * 0.6), alphaBlend);
            GL.Vertex3(0.0f, 0.0f, h);
            GL.Vertex3(+w, -w, 0.0f);
            GL.Vertex3(-w, -w, 0.0f);

            GL.Color4((byte)(Colour.R * 0.4), (byte)(Colour.G * 0.4), (byte)(Colour.B * 0.4), alphaBlend);
            GL.Vertex3(0.0f, 0.0f, h);
            GL.Vertex3(-w, -w, 0.0f);
            GL.Vertex3(-w, +w, 0.0f);
            GL.End();
        }

        // render 3D diamond using 8 triangles
        private void renderDiamond3D()
        {
            // Two pyramids sharing a square at z = h/2, with the upper tip at h and the lower tip
            // at the origin. The default w = 0.3 and h = 1 gives a square 0.6 wide at z = 0.5.
            float w = Width;
            float h = Height;
            GL.Begin(OpenTK.Graphics.OpenGL.PrimitiveType.Triangles);

            GL.Color4(Colour.R, Colour.G, Colour.B, alphaBlend);
            GL.Vertex3(0.0f, 0.0f, h);
            GL.Vertex3(-w, +w, +(h / 2));
            GL.Vertex3(+w, +w, +(h / 2));

            // Each upper triangle is paired with the lower triangle on the same edge, and both use
            // the same shade.
            GL.Vertex3(0.0f, 0.0f, 0.0f);
            GL.Vertex3(-w, +w, +(h / 2));
            GL.Vertex3(+w, +w, +(h / 2));

            GL.Color4((byte)(Colour.R * 0.8), (byte)(Colour.G * 0.8), (byte)(Colour.B * 0.8), alphaBlend);
            GL.Vertex3(0.0f, 0.0f, h);
            GL.Vertex3(+w, +w, +(h / 2));
            GL.Vertex3(+w, -w, +(h / 2));

            GL.Vertex3(0.0f, 0.0f, 0.0f);
            GL.Vertex3(+w, +w, +(h / 2));
            GL.Vertex3(+w, -w, +(h / 2));

            GL.Color4((byte)(Colour.R * 0.6), (byte)(Colour.G * 0.6), (byte)(Colour.B * 0.6), alphaBlend);
            GL.Vertex3(0.0f, 0.0f, h);
            GL.Vertex3(+w, -w, +(h / 2));
            GL.Vertex3(-w, -w, +(h / 2));

            GL.Vertex3(0.0f, 0.0f, 0.0f);
            GL.Vertex3(+w, -w, +(h / 2));
            GL.Vertex3(-w, -w, +(h / 2));

            GL.Color4((byte)(Colour.R * 0.4), (byte)(Colour.G * 0.4), (byte)(Colour.B * 0.4), alphaBlend);
            GL.Vertex3(0.0f, 0.0f, h);
            GL.Vertex3(-w, -w, +(h / 2));
            GL.Vertex3(-w, +w, +(h / 2));

            GL.Vertex3(0.0f, 0.0f, 0.0f);
            GL.Vertex3(-w, -w, +(h / 2));
            GL.Vertex3(-w, +w, +(h / 2));

            GL.End();
        }
    }
}
