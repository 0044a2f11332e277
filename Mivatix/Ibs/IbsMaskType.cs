/*
 * Backed by uint, so either mask can be ANDed directly with a 32-bit identifier.
 */
namespace Mivatix.Ibs
{
    public enum IbsMaskType : uint
    {
        DoNotCare = 0x00000000,
        Care = 0xFFFFFFFF
    }
}
