/*
 * Four points a raster signal is referenced to, held by RasterSignalSettings.Reference.
 */
namespace Mivatix.Common
{
    public enum RasterReference
    {
        RearImplement,
        FrontImplement,
        AtImplement,
        SecondAntenna
    }
}
