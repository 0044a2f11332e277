namespace Mivatix.Common
{
    /// <summary>
    /// Boom configuration of an actuator box (a byte of the boom configuration message and a number in the boom configuration file).
    /// </summary>
    public enum ActuatorBoxConfiguration
    {
        SELVODEX_TEEJET_860 = 0,
        SELVODEX_VELLEMANN = 1,
        CHD_MUELLER_SPRAYCONTROL_S = 2,
        DUBEX_MUELLER_SPRAYCONTROL_S = 3,
        SULKY_VISION_X = 4,
        MONOSEM = 5,
        AMAZONE_AMATRON3 = 6,
        HARDI_MUELLER_UNI_CONTROL_S = 7,
        MUELLER_ISOBUS = 8,
        DELAVANO_COMMANDER_UNIT_II = 9,
        ROGATOR_MUELLER_UNI_CONTROL_S = 10,
        KUHN = 11,
        AMAZONE_MUELLER_UNI_CONTROL_S = 12,
        HARDI_HC5500 = 13,
        BOGBALLE_ZURF = 14,
        WIFO = 15,
        HARDI_HC2500 = 16,
        SIEGER_HD = 17,
        DELAVANO_SPRAYMATIC = 18,
        ZALTETIX = 19,
        JOSKIN = 20,
        MONOSEM_CR4200 = 21,
        GARANT_KOTTE = 22,
        BATEMAN = 23,
        ROELEMA = 24,
        HARDI_HC6500 = 25,
        SELVODEX_MILAN = 26,
        AVR_CERES = 27,
        JOHN_DEERE = 28
    }
}
