namespace Mivatix.Common
{
    /// <summary>
    /// Action of an external input. 0..5 are the combo index of the analog input events
    /// (frmExternalSignals: lblOperationMode, lblReverseSignal).
    /// </summary>
    public enum ExtEventType
    {
        None = 0,
        FwdCable = 1,
        Go = 2,
        StopCable = 3,
        OperationMode = 4,
        ReverseSignal = 5,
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
