namespace Mivatix.Common
{
    /// <summary>
    /// Raster grid mode; the value is stored in the raster settings of a field file.
    /// </summary>
    public enum RasterMode
    {
        EvenPasses = 0,
        ApproximateCenterPosition = 1,
        Pattern = 2,
        GridFromFile = 3,
        Offset = 4
    }
}
