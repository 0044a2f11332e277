/*
 * Lists hardware manufacturers as named constants numbered from zero in order.
 */
namespace Mivatix.Can
{
    public enum HardwareManufacturer
    {
        /// <summary>
        /// Value zero, so an unassigned field of this type reads UNKNOWN.
        /// </summary>
        UNKNOWN,
        PEAK,
        VECTOR,
        CCPILOT,
        LAWICEL,
        MIVATIX
    }
}
