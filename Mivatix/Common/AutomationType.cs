namespace Mivatix.Common
{
    /// <summary>
    /// What triggers coverage recording: the autosteer state or the operation mode (combo index).
    /// </summary>
    public enum AutomationType
    {
        Autosteer = 0,
        OpMode = 1
    }
}
