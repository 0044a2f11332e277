namespace Mivatix.Common
{
    /// <summary>
    /// Bit flags.
    /// </summary>
    [System.Flags]
    public enum RasterSignalOutput
    {
        Primary = 1,
        Secondary = 2
    }
}
