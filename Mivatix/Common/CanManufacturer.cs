namespace Mivatix.Common
{
    /// <summary>
    /// CAN adapter the programs open; the value is the configurator's CAN hardware combo index.
    /// </summary>
    public enum CanManufacturer
    {
        None = 0,
        Peak = 1,
        Vector = 2,
        CC_Systems = 3,
        Lawicel = 4,
        MIVATIX_USB = 5,
        Viper4 = 6,
        VIPERPLUS_PRO2 = 7,
        SYSTEC = 8,
        SocketCAN = 9
    }
}
