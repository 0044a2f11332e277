/*
 * Declares integer channel activation flags: zero for none, eight for resetting the clock.
 */
namespace Mivatix.Can {
    public enum XLChannelFlags : int {
        XL_ACTIVATE_NONE  = 0,
        XL_ACTIVATE_RESET_CLOCK  = 8
    }
}
