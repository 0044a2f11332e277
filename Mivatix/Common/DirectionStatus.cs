namespace Mivatix.Common
{
    /// <summary>
    /// Machine driving direction, ISO 11783 2-bit coding (also written as a number into coverage files).
    /// </summary>
    public enum DirectionStatus
    {
        Reverse = 0,
        Forward = 1,
        Unavailable = 3
    }
}
