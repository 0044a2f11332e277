namespace Mivatix.Common
{
    /// <summary>
    /// Command to a steering unit, sent in the low nibble of the implement steering command.
    /// </summary>
    public enum IbsSteeringCommand
    {
        Off = 0,
        On = 1,
        ManualLeft = 2,
        ManualRight = 3,
        ManualCenter = 4,
        OnRequest = 5
    }
}
