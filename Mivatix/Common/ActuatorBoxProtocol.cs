namespace Mivatix.Common
{
    /// <summary>
    /// Protocol of a section control actuator box (a byte of the boom configuration message).
    /// </summary>
    public enum ActuatorBoxProtocol
    {
        AMATRON = 0,
        ISOBUS = 1,
        IBS = 2,
        ISOBUS2 = 3,
        BOGBALLE = 4,
        ZALTETIX = 5,
        CR4200 = 6,
        HARDI_60XX = 7,
        Version2 = 8,
        Version3 = 9
    }
}
