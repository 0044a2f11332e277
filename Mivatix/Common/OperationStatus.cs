namespace Mivatix.Common
{
    /// <summary>
    /// Section operation status; Off and On are the bits on the bus.
    /// </summary>
    public enum OperationStatus
    {
        Off = 0,
        On = 1,
        ManualOff = 2
    }
}
