namespace Mivatix.Common
{
    /// <summary>
    /// Units an area (kept in square metres) is shown in. The value is written as a number into
    /// the task files, so the numbers stay as they are.
    /// </summary>
    public enum AreaUnit
    {
        Ha = 0,
        Ac = 1,
        Sqm = 2,
        MetricAre = 3
    }
}
