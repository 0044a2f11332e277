namespace Mivatix.Common
{
    /// <summary>
    /// Value = index of the attitude combos (028 ucGeneral).
    /// </summary>
    public enum AttitudeDeterminationType
    {
        None = 0,
        Ins = 1,
        DynamIQAuto = 2,
        FixedFrame = 3,
        Accelerated = 4
    }
}
