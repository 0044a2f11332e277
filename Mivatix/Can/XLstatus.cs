/*
 * Result codes: 0 is success and 1 is pending; errors fall in ranges 10 to 14, 101 to 131, 152 to
 * 155, and 201 to 202, with 255 as the general error.
 */
namespace Mivatix.Can
{
    public enum XLstatus
    {
        XL_SUCCESS = 0,
        /// <summary>
        /// A test against XL_SUCCESS alone counts a pending result among the errors.
        /// </summary>
        XL_PENDING = 1,
        XL_ERR_QUEUE_IS_EMPTY = 10,
        XL_ERR_QUEUE_IS_FULL = 11,
        XL_ERR_TX_NOT_POSSIBLE = 12,
        XL_ERR_NO_LICENSE = 14,
        XL_ERR_WRONG_PARAMETER = 101,
        XL_ERR_TWICE_REGISTER = 110,
        XL_ERR_INVALID_CHAN_INDEX = 111,
        XL_ERR_INVALID_ACCESS = 112,
        XL_ERR_PORT_IS_OFFLINE = 113,
        XL_ERR_CHAN_IS_ONLINE = 116,
        XL_ERR_NOT_IMPLEMENTED = 117,
        XL_ERR_INVALID_PORT = 118,
        XL_ERR_HW_NOT_READY = 120,
        XL_ERR_CMD_TIMEOUT = 121,
        XL_ERR_HW_NOT_PRESENT = 129,
        XL_ERR_NOTIFY_ALREADY_ACTIVE = 131,
        XL_ERR_NO_RESOURCES = 152,
        XL_ERR_WRONG_CHIP_TYPE = 153,
        XL_ERR_WRONG_COMMAND = 154,
        XL_ERR_INVALID_HANDLE = 155,
        XL_ERR_CANNOT_OPEN_DRIVER = 201,
        XL_ERR_WRONG_BUS_TYPE = 202,
        XL_ERROR = 255
    }
}
