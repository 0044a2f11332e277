namespace Mivatix.Common
{
    /// <summary>
    /// Valve drive of a conventional (I/O board) steering: digital pulses, pulses with an analog
    /// on/off output, or a proportional analog output. The value is the configurator's combo index.
    /// </summary>
    public enum SteeringType
    {
        Digital = 0,
        OnOff = 1,
        Prop = 2
    }
}
