/*
 * Names the bus kinds as integer codes; each TYPE name and its COMPATIBLE twin share one value, so
 * Enum.ToString on such a value may return either name.
 */
namespace Mivatix.Can
{
    public enum XLbusTypes
    {
        XL_BUS_TYPE_NONE = 0,
        XL_BUS_COMPATIBLE_CAN = 1,
        XL_BUS_TYPE_CAN = 1,
        XL_BUS_COMPATIBLE_LIN = 2,
        XL_BUS_TYPE_LIN = 2,
        XL_BUS_COMPATIBLE_FLEXRAY = 4,
        XL_BUS_TYPE_FLEXRAY = 4,
        XL_BUS_COMPATIBLE_MOST = 0x10,
        XL_BUS_TYPE_MOST = 0x10,
        XL_BUS_TYPE_DAIO = 0x40,
        XL_BUS_COMPATIBLE_DAIO = 0x40,
        XL_BUS_TYPE_HWSYNC = 0x80,
        XL_BUS_COMPATIBLE_HWSYNC = 0x80,
        XL_BUS_TYPE_J1708 = 0x100,
        XL_BUS_COMPATIBLE_J1708 = 0x100,
        /// <summary>
        /// ACTIVE_CAP values are the type values shifted left 16 bits, e.g. CAN 1 becomes 0x10000
        /// and J1708 0x100 becomes 0x1000000.
        /// </summary>
        XL_BUS_ACTIVE_CAP_CAN = 0x10000,
        XL_BUS_ACTIVE_CAP_LIN = 0x20000,
        XL_BUS_ACTIVE_CAP_FLEXRAY = 0x40000,
        XL_BUS_ACTIVE_CAP_MOST = 0x100000,
        XL_BUS_ACTIVE_CAP_DAIO = 0x400000,
        XL_BUS_ACTIVE_CAP_HWSYNC = 0x800000,
        XL_BUS_ACTIVE_CAP_J1708 = 0x1000000
    }
}
