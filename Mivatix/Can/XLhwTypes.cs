/*
 * Hardware type codes are sparse, not consecutive; XL_MAX_HWTYPE at 41 lies above every listed
 * type.
 */
namespace Mivatix.Can
{
    public enum XLhwTypes
    {
        XL_HWTYPE_NONE = 0,
        XL_HWTYPE_VIRTUAL = 1,
        XL_HWTYPE_CANCARDX = 2,
        XL_HWTYPE_CANCARDY = 12,
        XL_HWTYPE_CANCARDXL = 15,
        XL_HWTYPE_CANCASEXL = 21,
        /// <summary>
        /// Both LOG names are 23, so either name compares equal.
        /// </summary>
        XL_HWTYPE_CANCASEXL_LOG_OBSOLETE = 23,
        XL_HWTYPE_CANCASEXL_LOG = 23,
        XL_HWTYPE_CANBOARDXL = 25,
        XL_HWTYPE_CANBOARDXL_PXI = 27,
        XL_HWTYPE_VN3300 = 37,
        XL_HWTYPE_VN3600 = 39,
        XL_MAX_HWTYPE = 41
    }
}
