/*
 * Settings for several unrelated LIN parameters share the values 0, 1, 2, 3 and 0xff, so a number
 * reads correctly only with the parameter it was set for.
 */
namespace Mivatix.Can
{
    public enum XLlinParams
    {
        XL_LIN_STAYALIVE = 0,
        XL_LIN_CHECKSUM_CLASSIC = 0,
        XL_LIN_SLAVE_OFF = 0x0,
        XL_LIN_CHECKSUM_ENHANCED = 0x1,
        XL_LIN_VERSION_1_3 = 0x1,
        XL_LIN_SET_SLEEPMODE = 0x1,
        XL_LIN_MASTER = 0x1,
        XL_LIN_WAKUP_INTERNAL = 0x1,
        XL_LIN_SET_SILENT = 0x1,
        XL_LIN_COMESFROM_SLEEPMODE = 0x2,
        XL_LIN_SLAVE = 0x2,
        XL_LIN_VERSION_2_0 = 0x2,
        XL_LIN_SET_WAKEUPID = 0x3,
        XL_LIN_MSGFLAG_TX = 0x40,
        XL_LIN_UNDEFINED_DLC = 0xff,
        XL_LIN_CHECKSUM_UNDEFINED = 0xff,
        XL_LIN_SLAVE_ON = 0xff,
        /// <summary>
        /// The two CALC values lie above 0xff, outside the byte range of every other entry here.
        /// </summary>
        XL_LIN_CALC_CHECKSUM = 0x100,
        XL_LIN_CALC_CHECKSUM_ENHANCED = 0x200
    }
}
