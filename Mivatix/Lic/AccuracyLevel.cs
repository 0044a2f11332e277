/*
 * Accuracy tiers a licence can unlock; LicenseManager's constructor sets DecimeterOnly.
 */
namespace Mivatix.Lic
{
    public enum AccuracyLevel
    {
        DecimeterOnly,
        SubDecimeter
    }
}
