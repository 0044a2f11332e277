namespace Mivatix.Common
{
    /// <summary>
    /// Application of a section control boom.
    /// </summary>
    public enum ApplicationType
    {
        IMPLEMENTS = 0,
        IMPLEMENTS_CAN = 1,
        CENTER = 2,
        TIP_SPRAYING = 3,
        ElectronicVariableRateApplication = 4
    }
}
