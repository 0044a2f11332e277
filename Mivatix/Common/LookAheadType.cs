namespace Mivatix.Common
{
    /// <summary>
    /// Look-ahead distance mode; the debug combo index is the value.
    /// </summary>
    public enum LookAheadType
    {
        Fixed = 0,
        Adaptive = 1,
        Predictive = 2
    }
}
