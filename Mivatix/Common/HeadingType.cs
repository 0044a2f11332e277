/*
 * Five heading kinds numbered 0 to 4; Standard, at 0, is the default value.
 */
namespace Mivatix.Common
{
    public enum HeadingType
    {
        Standard = 0,
        FixedFrame = 1,
        Conventional = 2,
        FrontToFront = 3,
        Trailed = 4
    }
}
