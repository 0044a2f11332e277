/*
 * Capture modes use values 0 to 2, while the FREQ entries are single bits from 0x100 to 0x800,
 * above every mode value.
 */
namespace Mivatix.Can
{
    public enum XLdaioCaptureModes
    {
        XL_DAIO_CAPTURE_NONE = 0,
        XL_DAIO_CAPTURE_PWM = 1,
        XL_DAIO_CAPTURE_DIGITAL_INPUT_4 = 2,
        XL_DAIO_CAPTURE_FREQ_10000KHZ = 0x100,
        XL_DAIO_CAPTURE_FREQ_5000KHZ = 0x200,
        XL_DAIO_CAPTURE_FREQ_2500KHZ = 0x400,
        XL_DAIO_CAPTURE_FREQ_1250KHZ = 0x800
    }
}
