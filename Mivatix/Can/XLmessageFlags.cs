/*
 * CAN message flags are single bits from 1 to 128, yet INTERFACE_VERSION entries reuse 2, 3 and 4.
 */
namespace Mivatix.Can
{
    public enum XLmessageFlags
    {
        XL_CAN_MSG_FLAG_ERROR_FRAME = 1,
        XL_CAN_MSG_FLAG_OVERRUN = 2,
        XL_INTERFACE_VERSION_V2 = 2,
        XL_INTERFACE_VERSION_V3 = 3,
        XL_INTERFACE_VERSION = 3,
        XL_INTERFACE_VERSION_V4 = 4,
        XL_CAN_MSG_FLAG_NERR = 4,
        XL_CAN_MSG_FLAG_WAKEUP = 8,
        XL_CAN_MSG_FLAG_REMOTE_FRAME = 16,
        XL_CAN_MSG_FLAG_RESERVED_1 = 32,
        XL_CAN_MSG_FLAG_TX_COMPLETED = 64,
        XL_LIN_MSGFLAG_TX = 64,
        XL_CAN_MSG_FLAG_TX_REQUEST = 128,
        /// <summary>
        /// 129 is 128 plus 1, so a bit test for TX_REQUEST or ERROR_FRAME also matches it.
        /// </summary>
        XL_LIN_MSGFLAG_CRCERROR = 129
    }
}
