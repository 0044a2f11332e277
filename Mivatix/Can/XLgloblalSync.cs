/*
 * Three-way setting: 0 leaves time sync unchanged, 1 turns it on, 2 turns it off.
 */
namespace Mivatix.Can
{
    public enum XLgloblalSync
    {
        XL_SET_TIMESYNC_NO_CHANGE = 0,
        XL_SET_TIMESYNC_ON = 1,
        XL_SET_TIMESYNC_OFF = 2
    }
}
