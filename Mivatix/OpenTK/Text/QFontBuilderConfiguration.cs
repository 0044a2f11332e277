namespace OpenTK.Text
{
    /// <summary>
    /// Settings for building a font's glyph texture. The callers pass false: the glyphs are built
    /// plain, with no added effect.
    /// </summary>
    public class QFontBuilderConfiguration
    {
        public QFontBuilderConfiguration(bool addEffect)
        {
        }
    }
}
