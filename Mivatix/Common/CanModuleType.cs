namespace Mivatix.Common
{
    /// <summary>
    /// Module kind frmConnectToCanModule looks for (its modus byte: 6 is the onland plough).
    /// </summary>
    public enum CanModuleType
    {
        OnlandPlough = 6
    }
}
