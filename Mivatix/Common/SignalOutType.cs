namespace Mivatix.Common
{
    /// <summary>
    /// Output of a raster signal, or the digital output(s) of stop-and-go (Stop: DO0,
    /// SideShift: DO4 and DO5, DO1_DO3: DO4, Lamp: DO1).
    /// </summary>
    public enum SignalOutType
    {
        None = 0,
        ADIOPositive,
        ADIONegative,
        ADIOToggle,
        SCMPositive,
        SCMNegative,
        CAN,
        Stop,
        SideShift,
        DO1_DO3,
        Lamp
    }
}
