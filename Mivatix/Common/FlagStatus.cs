namespace Mivatix.Common
{
    /// <summary>
    /// 2-bit flag read from the bus.
    /// </summary>
    public enum FlagStatus
    {
        OFF = 0,
        ON = 1,
        ERROR = 2
    }
}
