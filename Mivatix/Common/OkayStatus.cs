namespace Mivatix.Common
{
    /// <summary>
    /// Validity of a status value. The first four are the 2-bit ISOBUS field sent on the bus;
    /// NotInitialized and Warning are only given by steering classes that are not ready.
    /// </summary>
    public enum OkayStatus
    {
        InvalidData = 0,
        ValidData = 1,
        Error = 2,
        NotAvailable = 3,
        NotInitialized = 4,
        Warning = 5
    }
}
