/*
 * Satellite constellations with fixed values, from GPS as 0 to SBAS as 3.
 */
namespace Mivatix.Common
{
    public enum SatelliteSystem
    {
        GPS = 0,
        GLONASS = 1,
        GALILEO = 2,
        SBAS = 3
    }
}
