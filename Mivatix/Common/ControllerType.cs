namespace Mivatix.Common
{
    /// <summary>
    /// Control law of a PidController: proportional gain ("front") or PID2 ("advanced"); B aims at
    /// the sensor centre plus its offset; Continuous is the experimental ISOBUS setting.
    /// </summary>
    public enum ControllerType
    {
        None = 0,
        ProportionalGain = 1,
        PID2Controller = 2,
        B = 3,
        Continuous = 4
    }
}
