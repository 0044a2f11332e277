namespace Mivatix.Common
{
    /// <summary>
    /// I/O board of the terminal (Mivatix.Das.DasController).
    /// </summary>
    public enum BoardType
    {
        Ax10410,
        Hercules2,
        AccesIo,
        RS232_BeepBeep,
        Viper4,
        Viper4Plus,
        CC_PILOT_XM,
        Christ,
        ChristRevB
    }
}
