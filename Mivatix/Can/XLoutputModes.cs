/*
 * Output mode is one choice among 0 to 3; 3 is its own mode, not NORMAL plus TX_OFF.
 */
namespace Mivatix.Can
{
    public enum XLoutputModes
    {
        XL_OUTPUT_MODE_SILENT = 0,
        XL_OUTPUT_MODE_NORMAL = 1,
        XL_OUTPUT_MODE_TX_OFF = 2,
        XL_OUTPUT_MODE_SJA_1000_SILENT = 3
    }
}
