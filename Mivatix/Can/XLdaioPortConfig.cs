/*
 * Digital and analog names share the bits 1, 2 and 4, so they match as numbers; RANGE_32V at 8 has
 * no digital twin.
 */
namespace Mivatix.Can
{
    public enum XLdaioPortConfig
    {
        XL_DAIO_DIGITAL_ENABLED = 1,
        XL_DAIO_ANALOG_ENABLED = 1,
        XL_DAIO_DIGITAL_INPUT = 2,
        XL_DAIO_ANALOG_INPUT = 2,
        XL_DAIO_ANALOG_TRIGGER = 4,
        XL_DAIO_DIGITAL_TRIGGER = 4,
        XL_DAIO_ANALOG_RANGE_32V = 8
    }
}
