namespace Mivatix.Common
{
    /// <summary>
    /// Actuator of a steering unit, read as a byte from its parameter 341; Invalid when it can't be read.
    /// </summary>
    public enum IbsActuatorType
    {
        SU = 0,
        H_Pump = 1,
        Viatronic_TMX = 2,
        Invalid = 0xFF
    }
}
