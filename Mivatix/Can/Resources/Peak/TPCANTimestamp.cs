/*
 * Holds a timestamp as milliseconds, a millisecond overflow counter and microseconds.
 */
namespace Mivatix.Can.Resources.Peak
{
    public struct TPCANTimestamp
    {
        public uint millis;
        public ushort millis_overflow;
        public ushort micros;
    }
}     
