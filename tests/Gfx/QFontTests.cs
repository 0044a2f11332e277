/*
 * Renders text with QFont into a GLControl on a form placed off the screen. It then reads the
 * frame back to find at least one pixel with a bright red channel.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using OpenTK.Text;
using Xunit;

namespace Tests.Gfx
{
    public class QFontTests
    {
        [Fact]
        public void PrintedTextChangesPixels()
        {
            // The form lies at -2000, -2000, out of sight, yet it is shown so that GL has a real
            // window.
            using (Form form = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(-2000, -2000), ClientSize = new Size(200, 100) })
            using (GLControl gl = new GLControl(new GraphicsMode(16, 0, 0, 0)) { Dock = DockStyle.Fill })
            {
                form.Controls.Add(gl);
                form.Show();
                gl.MakeCurrent();
                GL.Viewport(0, 0, gl.Width, gl.Height);
                // QFont needs the viewport refreshed after GL.Viewport so its projection matches
                // the 200 by 100 client.
                QFont.RefreshViewport();
                QFont font = new QFont(new Font(FontFamily.GenericMonospace, 12, FontStyle.Bold), new QFontBuilderConfiguration(false));
                font.Options.Colour = Color4.White;
                font.Options.Monospacing = QFontMonospacing.Yes;

                // The background has a red of 0, so any red above 100 can only come from the white
                // text.
                GL.ClearColor(0f, 0f, 0.5f, 1f);
                GL.Clear(ClearBufferMask.ColorBufferBit);
                QFont.Begin();
                GL.Translate(gl.Width / 2, 10, 0);
                font.Print("VRA 1: 12.50", QFontAlignment.Centre);
                QFont.End();
                GL.Finish();

                byte[] pixels = new byte[gl.Width * gl.Height * 4];
                GL.ReadPixels(0, 0, gl.Width, gl.Height, OpenTK.Graphics.OpenGL.PixelFormat.Rgba, PixelType.UnsignedByte, pixels);
                // Pixels are RGBA at 4 bytes each, so byte i * 4 is pixel i's red channel.
                Assert.Contains(Enumerable.Range(0, pixels.Length / 4), i => pixels[i * 4] > 100);
            }
        }
    }
}
