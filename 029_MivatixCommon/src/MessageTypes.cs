namespace Mivatix.Common
{
    /// <summary>
    /// NMEA output messages, bit flags.
    /// </summary>
    public enum MessageTypes
    {
        GPALM = 0x0001,
        GPGGA = 0x0002,
        GPGLL = 0x0004,
        GPGRS = 0x0010,
        GPGSA = 0x0020,
        GPGSV = 0x0040,
        GPRMC = 0x0080,
        GPVTG = 0x0100,
        GPZDA = 0x0200,
        GPGST = 0x0800
    }
}
