namespace Mivatix.Common
{
    /// <summary>
    /// Solution type of a GPS position. Values 0 to 9 are the NMEA GGA fix-quality codes.
    /// </summary>
    public enum SolutionType
    {
        NoSolution = 0,
        Autonomous = 1,
        DGPS = 2,
        RTK_Fixed = 4,
        RTK_Float = 5,
        DeadReckoning = 6,
        SOL_FIXEDPOS = 7,
        SBAS = 9,

        // No GGA code
        Refraction = 10,
        RTCM = 11,
        Omnistar = 12,
        Satellite = 13,
        StarFire = 14,
        StarFireSF1 = 15,
        StarFireSF2 = 16,
        SOL_SSOLUT = 17,
        L1Float = 18,
        L1FloatSBAS = 19,
        L1FloatStarFire = 20,
        L2Float = 21,
        SOL_SFLOAT = 22,
        IonoFreeFloat = 23,
        RTKFloatIonoCorr = 24,
        PPP = 25,
        TerraStar3 = 26,
        TerraStar4 = 27,
        IonoFreeHighPrecision = 28,
        Rtk = 29,
        StarFireRtk = 30,
        WideLane = 31,
        RTKOrions = 32,

        // Boom modes of the sprayer guidance message (021 SprayerController)
        AUTO = 40,
        MANUAL_3D = 41,
        MANUAL = 42,
        MANUAL_1D = 43,
        MANUAL_2D = 44,
        MORRIS_LOGIC = 45,

        Unknown = 255
    }
}
