/*
 * Two filter identifiers, STD 1 and EXT 2, each a distinct bit.
 */
namespace Mivatix.Can
{
    public enum XLacceptanceFilter
    {
        XL_CAN_STD = 1,
        XL_CAN_EXT = 2
    }
}
