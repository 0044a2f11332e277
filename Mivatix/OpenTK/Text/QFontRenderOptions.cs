using OpenTK.Graphics;

namespace OpenTK.Text
{
    /// <summary>
    /// How a font prints: its colour and whether it is monospaced.
    /// </summary>
    public class QFontRenderOptions
    {
        public Color4 Colour = Color4.White;
        public QFontMonospacing Monospacing = QFontMonospacing.No;
    }
}
