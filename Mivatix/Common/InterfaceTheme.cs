namespace Mivatix.Common
{
    /// <summary>
    /// Colour theme; the value is the index of the theme combos (orange, red, blue, green).
    /// </summary>
    public enum InterfaceTheme
    {
        DEFAULT = 0,
        Red = 1,
        Blue = 2,
        Green = 3
    }
}
