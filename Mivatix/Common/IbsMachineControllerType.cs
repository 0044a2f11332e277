namespace Mivatix.Common
{
    /// <summary>
    /// Machine controller (MCU) on the ISOBUS; Selvodex, Delvano, ASA-LIFT and MTT go with ObroRixNavigation, the tractors with WelvedexNavigation.
    /// </summary>
    public enum IbsMachineControllerType
    {
        None = 0,
        SelvodexCondor = 1,
        AmazonePantera = 2,
        DelvanoCommander2 = 3,
        DeutzFahrAgrosky = 4,
        AsaLift = 5,
        MultiToolTrac = 6,
        ClaasAtpReady = 7,
        ClaasXerionAtpReady = 8,
        JcbFastrac = 9,
        CaseNewHollandSteyr = 10,
        Ibus = 11
    }
}
