/*
 * Licence categories that LicenseManager.HasActivation checks together with a guidance or module.
 */
namespace Mivatix.Lic
{
    public enum CategoryId
    {
        Guidance,
        SectionControlAdd_ON,
        AAM
    }
}
