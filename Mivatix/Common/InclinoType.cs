namespace Mivatix.Common
{
    /// <summary>
    /// Value = index of the inclinometer combos (028 ucINS).
    /// </summary>
    public enum InclinoType
    {
        Old = 0,
        New = 1
    }
}
