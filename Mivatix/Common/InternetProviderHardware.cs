/*
 * Internet connection hardware numbered 0 to 6; NONE, at 0, is the default.
 */
namespace Mivatix.Common
{
    public enum InternetProviderHardware
    {
        NONE = 0,
        GEO_CONNECT = 1,
        GEO_CONNECT_DUAL = 2,
        SLINGSHOT_FIELD_HUB = 3,
        WIFI = 4,
        External = 5,
        GeoconnectWAN = 6
    }
}
