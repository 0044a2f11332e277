namespace Mivatix.Common
{
    /// <summary>
    /// Why NavigationController refuses to engage (or disengaged) a steering; NoError when it may engage.
    /// </summary>
    public enum EngageErrorType
    {
        NoError,
        InvalidTrackSelected,
        AuxImplementStuMissing,
        NoLicenseValid,
        AccuracyLevelInvalid,
        NoOperationValid,
        GpsMainInvalid,
        ReverseDrivingDirection,
        Speed,
        ImuConnectionInvalid,
        OperatorAbsent,
        TransducerInvalid,
        ImplementStuMissing,
        MainImplementStuMissing,
        InvalidStuType,
        InvalidStuVersion,
        LackingActuatorPower,
        InvalidStuHardware,
        Hydraulics
    }
}
