namespace Mivatix.Common
{
    /// <summary>
    /// How an implement is connected (low nibble on the bus and number in the boom configuration file).
    /// </summary>
    public enum ImplementType
    {
        Hitch = 0,
        FrontImplement = 1,
        EHR = 2,
        PivotHitch = 3,
        Trailed = 4
    }
}
