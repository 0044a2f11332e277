/*
 * Distinguishes the main antenna, 0, from the first auxiliary antenna, 1.
 */
namespace Mivatix.Common
{
    public enum AntennaType
    {
        Main = 0,
        Aux1 = 1
    }
}
