namespace Mivatix.Common
{
    /// <summary>
    /// Steering controller (STU) hardware on the ISOBUS. MIVATIX, OEM, SelvodexCondor, AsaLift and
    /// MultiToolTrac are reached through ObroRixNavigation, the other listed tractors through
    /// WelvedexNavigation. The members after SauerDanfossPved are only tested by the steering and
    /// debug code; the configurator offers none of them.
    /// </summary>
    public enum IbsStuHardwareType
    {
        None = 0,
        MIVATIX = 1,
        OEM = 2,
        SelvodexCondor = 3,
        AmazonePantera = 4,
        FendtVarioGuideContainer = 5,
        FendtVarioGuideIntegrated = 6,
        MfAutoGuideIntegrated = 7,
        MfAutoGuide = 8,
        MfSmartTouchTablet = 9,
        DeutzFahrAgrosky = 10,
        DeutzFahrAgroskyPved = 11,
        ChallengerMtBseries = 12,
        ChallengerMtCDseries = 13,
        AsaLift = 14,
        MultiToolTrac = 15,
        ClaasAtpReady = 16,
        ClaasXerionAtpReady = 17,
        JcbFastrac = 18,
        SauerDanfossPved = 19,

        ISOBUS = 20,
        FENDT = 21,
        CHCNAV = 22,
        NEXAT = 23,
        JOHNDEERE = 24,
        ISOBUSFLO = 25,
        TA = 26,
        GUSS_TMA_2_3_4_PLUS = 27,
        GUSS_TMA_2_3_4_CAC = 28,
        GUSS_TMA_2_3_4_DEREK_BULLENS = 29,
        GUSS_TMA_2_3_4_JBW = 30,
        GUSS_TMA_2_3_4_MORTH = 31,
        GUSS_TMA_2_3_4_SYN = 32,
        GUSS_TMA_2_3_4_ISO = 33,
        CASED_HARVESTER_IBS = 34,
        OceanInstrument = 35,
        CrystalEngStd = 36,
        SteeringControlModule = 37,
        CrystalInternational = 38,
        BoschTMindustrial = 39,
        Trimble_Iso11783ToJ1939_GS2_Proto = 40,
        Trimble_Iso11783ToAux2_Gs3 = 41,
        Trimble_Gs3_Less_Jbus = 42,
        BoschTM2 = 43,
        FendtAbs = 44,
        FendtAbs2 = 45,
        BoschTMindustrial2 = 46,
        BoschMD20 = 47,
        FendImx = 48
    }
}
