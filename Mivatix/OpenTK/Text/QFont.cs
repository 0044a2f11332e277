using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using OpenTK.Graphics.OpenGL;

namespace OpenTK.Text
{
    /// <summary>
    /// A font whose glyphs are drawn once with System.Drawing into a texture and printed as
    /// textured quads in the current OpenGL context. Print between Begin and End, which set up
    /// pixel coordinates of the viewport with the origin at the top left; the modelview matrix
    /// (GL.Translate) places the text.
    /// </summary>
    public class QFont
    {
        // The ASCII and Latin-1 characters get a glyph (control characters an empty one); others
        // are skipped.
        const char FirstChar = ' ';
        const char LastChar = '\u00FF';
        const int Columns = 16;

        static Rectangle viewport;

        public QFontRenderOptions Options = new QFontRenderOptions();

        int texture;
        int texWidth, texHeight;
        int cellWidth, lineHeight;
        float[] widths = new float[LastChar - FirstChar + 1];
        float maxWidth;

        public QFont(Font font, QFontBuilderConfiguration config)
        {
            StringFormat format = new StringFormat(StringFormat.GenericTypographic);
            format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;

            using (Bitmap probe = new Bitmap(1, 1))
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(probe))
            {
                for (int i = 0; i < widths.Length; i++)
                {
                    if (char.IsControl((char)(FirstChar + i))) continue;
                    widths[i] = g.MeasureString(((char)(FirstChar + i)).ToString(), font, PointF.Empty, format).Width;
                    maxWidth = Math.Max(maxWidth, widths[i]);
                }
            }

            // One cell per glyph, a pixel of margin each side so linear filtering does not reach
            // the neighbours.
            cellWidth = (int)Math.Ceiling(maxWidth) + 2;
            lineHeight = (int)Math.Ceiling(font.GetHeight());
            int rows = (widths.Length + Columns - 1) / Columns;
            texWidth = Columns * cellWidth;
            texHeight = rows * (lineHeight + 2);

            using (Bitmap bmp = new Bitmap(texWidth, texHeight, System.Drawing.Imaging.PixelFormat.Format32bppArgb))
            {
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmp))
                {
                    g.Clear(Color.Transparent);
                    g.TextRenderingHint = TextRenderingHint.AntiAlias;
                    for (int i = 0; i < widths.Length; i++)
                    {
                        g.DrawString(((char)(FirstChar + i)).ToString(), font, Brushes.White,
                            (i % Columns) * cellWidth + 1, (i / Columns) * (lineHeight + 2) + 1, format);
                    }
                }

                BitmapData data = bmp.LockBits(new Rectangle(0, 0, texWidth, texHeight), ImageLockMode.ReadOnly,
                    System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                texture = GL.GenTexture();
                GL.BindTexture(TextureTarget.Texture2D, texture);
                GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMinFilter, (int)TextureMinFilter.Linear);
                GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMagFilter, (int)TextureMagFilter.Linear);
                GL.TexImage2D(TextureTarget.Texture2D, 0, PixelInternalFormat.Rgba, texWidth, texHeight, 0,
                    OpenTK.Graphics.OpenGL.PixelFormat.Bgra, PixelType.UnsignedByte, data.Scan0);
                bmp.UnlockBits(data);
            }
        }

        /// <summary>
        /// Reads the current viewport, which Begin maps to pixels. Called after GL.Viewport.
        /// </summary>
        public static void RefreshViewport()
        {
            int[] vp = new int[4];
            GL.GetInteger(GetPName.Viewport, vp);
            viewport = new Rectangle(vp[0], vp[1], vp[2], vp[3]);
        }

        /// <summary>
        /// Saves the matrices and enable flags and sets pixel coordinates, origin top left, y
        /// down, with blending on and depth testing off.
        /// </summary>
        public static void Begin()
        {
            GL.PushAttrib(AttribMask.EnableBit | AttribMask.ColorBufferBit | AttribMask.CurrentBit);
            GL.MatrixMode(MatrixMode.Projection);
            GL.PushMatrix();
            GL.LoadIdentity();
            GL.Ortho(0, viewport.Width, viewport.Height, 0, -1, 1);
            GL.MatrixMode(MatrixMode.Modelview);
            GL.PushMatrix();
            GL.LoadIdentity();
            GL.Disable(EnableCap.DepthTest);
            GL.Enable(EnableCap.Blend);
            GL.BlendFunc(BlendingFactorSrc.SrcAlpha, BlendingFactorDest.OneMinusSrcAlpha);
        }

        /// <summary>
        /// Restores what Begin saved.
        /// </summary>
        public static void End()
        {
            GL.MatrixMode(MatrixMode.Modelview);
            GL.PopMatrix();
            GL.MatrixMode(MatrixMode.Projection);
            GL.PopMatrix();
            GL.MatrixMode(MatrixMode.Modelview);
            GL.PopAttrib();
        }

        /// <summary>
        /// Prints the text at the current origin, one line per line break, each line aligned on
        /// the origin. Leaves texturing on.
        /// </summary>
        public void Print(string text, QFontAlignment alignment)
        {
            GL.Enable(EnableCap.Texture2D);
            GL.BindTexture(TextureTarget.Texture2D, texture);
            GL.Color4(Options.Colour);
            GL.Begin(PrimitiveType.Quads);
            float y = 0;
            foreach (string line in text.Replace("\r", "").Split('\n'))
            {
                float width = 0;
                foreach (char c in line) width += Advance(c);
                float x = alignment == QFontAlignment.Left ? 0 : (float)Math.Round(alignment == QFontAlignment.Centre ? -width / 2 : -width);
                foreach (char c in line)
                {
                    if (c >= FirstChar && c <= LastChar)
                    {
                        int i = c - FirstChar;
                        float u0 = (float)((i % Columns) * cellWidth) / texWidth;
                        float v0 = (float)((i / Columns) * (lineHeight + 2)) / texHeight;
                        float u1 = u0 + (float)cellWidth / texWidth;
                        float v1 = v0 + (float)(lineHeight + 2) / texHeight;
                        GL.TexCoord2(u0, v0); GL.Vertex2(x - 1, y - 1);
                        GL.TexCoord2(u1, v0); GL.Vertex2(x - 1 + cellWidth, y - 1);
                        GL.TexCoord2(u1, v1); GL.Vertex2(x - 1 + cellWidth, y + lineHeight + 1);
                        GL.TexCoord2(u0, v1); GL.Vertex2(x - 1, y + lineHeight + 1);
                    }
                    x += Advance(c);
                }
                y += lineHeight;
            }
            GL.End();
        }

        float Advance(char c)
        {
            if (c < FirstChar || c > LastChar) return 0;
            return Options.Monospacing == QFontMonospacing.Yes ? maxWidth : widths[c - FirstChar];
        }
    }
}
