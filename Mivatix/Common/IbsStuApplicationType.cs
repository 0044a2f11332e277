namespace Mivatix.Common
{
    /// <summary>
    /// Application a steering unit runs, read as a byte from its parameter 342 (NONE_UNDEFINED when it can't be read).
    /// </summary>
    public enum IbsStuApplicationType
    {
        NONE_UNDEFINED = 0,
        DEFAULT = 1,
        MATROSOV_SIDESHIFTSTEERING = 2,
        DISKSTEERING = 3,
        PLOUGHSTEERING = 4,
        LEMKEN_PLOUGH = 5,
        ONLAND_PLOUGH = 6,
        LoadControl = 7,
        DEER6XSTEERING = 8,
        DEER6RSTEERING = 9,
        SUPEREASY = 10,
        IMPLEMENT = 11,
        GRUBBER = 12,
        PLOUGH = 13,
        SPADER = 14,
        FOURWHEEL = 15
    }
}
