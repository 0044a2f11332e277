namespace Mivatix.Common
{
    /// <summary>
    /// Button state as read from the bus (bit or 2-bit field).
    /// </summary>
    public enum ButtonStatus
    {
        Default = 0,
        Down = 1
    }
}
