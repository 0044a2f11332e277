/*
 * Event kind codes with gaps between them: core events 0 to 11, LIN events 20 to 26, DAIO data at
 * 32.
 */
namespace Mivatix.Can
{
    public enum XLeventType
    {
        XL_NO_COMMAND = 0,
        XL_RECEIVE_MSG = 1,
        XL_CHIP_STATE = 4,
        XL_TRANSCEIVER = 6,
        XL_TIMER = 8,
        XL_TRANSMIT_MSG = 10,
        XL_SYNC_PULSE = 11,
        XL_LIN_MSG = 20,
        XL_LIN_ERRMSG = 21,
        XL_LIN_SYNCERR = 22,
        XL_LIN_NOANS = 23,
        XL_LIN_WAKEUP = 24,
        XL_LIN_SLEEP = 25,
        XL_LIN_CRCINFO = 26,
        XL_RECEIVE_DAIO_DATA = 32
    }
}
