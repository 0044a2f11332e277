namespace Mivatix.Gfx
{
    /// <summary>
    /// Enumeration that tag's the different scenes
    /// </summary>
    public enum Scene {MAIN, CONTOUR};
}
