/*
 * Unrelated general constants: a port handle value of -1 and length limits 31 and 32.
 */
namespace Mivatix.Can
{
    public enum XLgeneral
    {
        XL_INVALID_PORTHANDLE = -1,
        XL_MAX_LENGTH = 31,
        XL_MAX_APPNAME = 32
    }
}
