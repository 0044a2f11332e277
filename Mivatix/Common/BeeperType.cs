namespace Mivatix.Common
{
    /// <summary>
    /// Beeper command, shifted into a bus byte.
    /// </summary>
    public enum BeeperType
    {
        Off = 0,
        On = 1
    }
}
