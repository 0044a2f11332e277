namespace Mivatix.Common
{
    /// <summary>
    /// Steering of a trailed implement (high nibble on the bus and number in the boom configuration file).
    /// </summary>
    public enum ImplementSteeringType
    {
        Strait = 0,
        SelfCentered = 1,
        Implement = 2,
        SystemAdjustments = 3
    }
}
