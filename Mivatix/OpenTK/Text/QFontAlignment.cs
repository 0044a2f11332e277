namespace OpenTK.Text
{
    /// <summary>
    /// Where each printed line stands against the current origin: starting at it, centred on it
    /// or ending at it.
    /// </summary>
    public enum QFontAlignment
    {
        Left,
        Centre,
        Right,
    }
}
