/*
 * POLLING_NONE and TRIGGER_LEVEL_NONE are both 0; MODE_PULSE is bit 0x20.
 */
namespace Mivatix.Can
{
    public enum XLdaioOptionalFlags
    {
        XL_DAIO_POLLING_NONE = 0,
        XL_DAIO_TRIGGER_LEVEL_NONE = 0,
        XL_DAIO_MODE_PULSE = 0x20
    }
}
