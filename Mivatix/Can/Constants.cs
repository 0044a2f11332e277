/*
 * Per-frame header bit counts that Viper4Can adds to payload bits when it estimates bus load.
 */
namespace Mivatix.Can
{
    public class Constants
    {
        public const uint HEADERSIZE_EXT = 86;
        public const uint HEADERSIZE_STD = 43;
    }
}
