namespace Mivatix.Common
{
    /// <summary>
    /// Field driving direction along the A-B line (2 bits in the implement guidance command).
    /// </summary>
    public enum ABDrivingDirection
    {
        AtoB = 0,
        BtoA = 1
    }
}
