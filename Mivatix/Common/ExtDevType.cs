/*
 * External devices numbered upward from None at 0, each member one more than the one before, so
 * inserting a member shifts the numbers of all that follow.
 */
namespace Mivatix.Common
{
    public enum ExtDevType
    {
        None = 0,
        Teejet844VRC,
        StartecVRC,
        Raven,
        Miedema,
        FertilizerInjector,
        RCU,
        LH_Agro,
        Kverneland,
        Rauch,
        Hassia,
        Selvodex,
        ZaltetixSC_FertilizerRate,
        ZaltetixSC_PlantDistance,
        AmazoneAmatronSeeder,
        AmazoneAmatronSprayer,
        AmazoneAmatronSpreader
    }
}
