/*
 * Each entry is one bit: 1, 2, 16 and 0x8000, the top bit of 16.
 */
namespace Mivatix.Can
{
    public enum XLdaioFlagsMasks
    {
        XL_DAIO_DATA_VALUE_DIGITAL = 1,
        XL_DAIO_DATA_VALUE_ANALOG = 2,
        XL_DAIO_DATA_PWM = 16,
        XL_DAIO_DATA_GET = 0x8000
    }
}
