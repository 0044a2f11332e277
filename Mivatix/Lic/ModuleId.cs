/*
 * Modules paired with a CategoryId in the second LicenseManager.HasActivation overload.
 */
namespace Mivatix.Lic
{
    public enum ModuleId
    {
        IsobusRegistration,
        IsobusSectionControl,
        TASK,
        RASTER,
        VRA
    }
}
