namespace Mivatix.Common
{
    /// <summary>
    /// Section status and command; OFF and ON are the bits on the bus.
    /// </summary>
    public enum OnOffStatus
    {
        OFF = 0,
        ON = 1,
        Error = 2,
        EXCLUSION = 3
    }
}
