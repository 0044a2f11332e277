/*
 * ANALOG 6 is ASCENDING 2 combined with DESCENDING 4, covering both analog directions.
 */
namespace Mivatix.Can
{
    public enum XLdaioTriggerModes
    {
        XL_DAIO_TRIGGER_MODE_NONE = 0,
        XL_DAIO_TRIGGER_MODE_DIGITAL = 1,
        XL_DAIO_TRIGGER_MODE_ANALOG_ASCENDING = 2,
        XL_DAIO_TRIGGER_MODE_ANALOG_DESCENDING = 4,
        XL_DAIO_TRIGGER_MODE_ANALOG = 6
    }
}
