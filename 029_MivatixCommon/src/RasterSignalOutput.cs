namespace Mivatix.Common
{
    /// <summary>
    /// Bit flags.
    /// </summary>
    public enum RasterSignalOutput
    {
        Primary = 1,
        Secondary = 2
    }
}
