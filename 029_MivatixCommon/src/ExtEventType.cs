namespace Mivatix.Common
{
    /// <summary>
    /// Action of an external input. 0..5 are the combo index of the analog input events
    /// (4: operation mode, 5: reverse signal have no name in the code).
    /// </summary>
    public enum ExtEventType
    {
        None = 0,
        FwdCable = 1,
        Go = 2,
        StopCable = 3,
        GoBck = 6,
        JoystickUpDown,
        JoystickBcrFwd,
        SmartSwitch,
        IncTractor,
        DecTractor,
        ResetTractor,
        IncImplement,
        DecImplement,
        ResetImplement,
        ResetAll,
        BubbleCenter,
        RotatedTractor,
        RotatedImplement,
        RotatedAll,
        BubbleAdjust
    }
}
