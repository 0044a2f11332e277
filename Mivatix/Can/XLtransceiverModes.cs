/*
 * RESNET and LINEMODE names share the values 0 to 3, so those numbers mean different things
 * depending on which setting they are for; LINEMODE continues alone from 4 to 16.
 */
namespace Mivatix.Can
{
    public enum XLtransceiverModes
    {
        /// <summary>
        /// Both NA entries are 0, and Enum.ToString on 0 may return either name.
        /// </summary>
        XL_TRANSCEIVER_LINEMODE_NA = 0,
        XL_TRANSCEIVER_RESNET_NA = 0,
        XL_TRANSCEIVER_RESNET_MASTER = 1,
        XL_TRANSCEIVER_LINEMODE_TWO_LINE = 1,
        XL_TRANSCEIVER_RESNET_MASTER_STBY = 2,
        XL_TRANSCEIVER_LINEMODE_CAN_H = 2,
        XL_TRANSCEIVER_LINEMODE_CAN_L = 3,
        XL_TRANSCEIVER_RESNET_SLAVE = 3,
        XL_TRANSCEIVER_LINEMODE_SWC_SLEEP = 4,
        XL_TRANSCEIVER_LINEMODE_SWC_NORMAL = 5,
        XL_TRANSCEIVER_LINEMODE_SWC_FAST = 6,
        XL_TRANSCEIVER_LINEMODE_SWC_WAKEUP = 7,
        XL_TRANSCEIVER_LINEMODE_SLEEP = 8,
        XL_TRANSCEIVER_LINEMODE_NORMAL = 9,
        XL_TRANSCEIVER_LINEMODE_STDBY = 10,
        XL_TRANSCEIVER_LINEMODE_TT_CAN_H = 11,
        XL_TRANSCEIVER_LINEMODE_TT_CAN_L = 12,
        XL_TRANSCEIVER_LINEMODE_EVA_00 = 13,
        XL_TRANSCEIVER_LINEMODE_EVA_01 = 14,
        XL_TRANSCEIVER_LINEMODE_EVA_10 = 15,
        XL_TRANSCEIVER_LINEMODE_EVA_11 = 16
    }
}
