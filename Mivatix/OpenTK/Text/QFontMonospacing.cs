namespace OpenTK.Text
{
    /// <summary>
    /// Whether every glyph advances by the same width (the widest glyph's), so columns of
    /// digits line up.
    /// </summary>
    public enum QFontMonospacing
    {
        No,
        Yes,
    }
}
