/*
 * Event names and presence states share values: NONE and NOT_PRESENT are 0, INSERTED, PRESENT and
 * ERROR are 1, REMOVED and CHANGED are 2.
 */
namespace Mivatix.Can
{
    public enum XLtransceiverEvents
    {
        XL_TRANSCEIVER_EVENT_NONE = 0,
        XL_TRANSCEIVER_NOT_PRESENT = 0,
        XL_TRANSCEIVER_EVENT_INSERTED = 1,
        XL_TRANSCEIVER_PRESENT = 1,
        XL_TRANSCEIVER_EVENT_ERROR = 1,
        XL_TRANSCEIVER_EVENT_REMOVED = 2,
        XL_TRANSCEIVER_EVENT_CHANGED = 2,
        XL_TRANSCEIVER_EVENT_STATE_CHANGE = 3
    }
}
