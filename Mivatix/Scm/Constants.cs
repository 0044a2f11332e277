/*
 * Framing constants: the sync word sent first, and 5 header bytes plus one trailing byte.
 */
namespace Mivatix.Scm
{
    public class Constants
    {
        public const short MSG_SYNC = 0x2440;
        public const byte MSG_OVERHEAD = 6;
    }
}
