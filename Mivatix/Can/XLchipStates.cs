/*
 * Chip states as single bits 1, 2, 4 and 8, one per state.
 */
namespace Mivatix.Can
{
    public enum XLchipStates
    {
        XL_CHIPSTAT_BUSOFF = 1,
        XL_CHIPSTAT_ERROR_PASSIVE = 2,
        XL_CHIPSTAT_ERROR_WARNING = 4,
        XL_CHIPSTAT_ERROR_ACTIVE = 8
    }
}
