/*
 * Three sync pulse settings numbered 0, 1 and 2.
 */
namespace Mivatix.Can
{
    public enum XLsyncPulse
    {
        XL_SYNC_PULSE_EXTERNAL = 0,
        XL_SYNC_PULSE_OUR = 1,
        XL_SYNC_PULSE_OUR_SHARED = 2
    }
}
