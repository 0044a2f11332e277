namespace Mivatix.Common
{
    /// <summary>
    /// Value recorded in a registration variable; the value is the combo index.
    /// </summary>
    public enum VariableInputField
    {
        None = 0,
        Speed,
        AnalogInput1,
        AnalogInput2,
        AnalogInput3,
        AnalogInput4,
        AnalogInput5,
        AnalogInput6,
        AnalogInput7,
        AnalogInput8
    }
}
