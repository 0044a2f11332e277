namespace Mivatix.Common
{
    /// <summary>
    /// Value = index of the weather sensor combo (028 frmAddOns).
    /// </summary>
    public enum ExtSensorType
    {
        None = 0,
        Aviosys = 1
    }
}
