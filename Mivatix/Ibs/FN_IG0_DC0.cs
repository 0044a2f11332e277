/*
 * Byte function codes numbered one after another from 128 to 130.
 */
namespace Mivatix.Ibs
{
	public enum FN_IG0_DC0 : byte
	{
		RESERVED = 128,
		ON_BOARD_DIAGNOSTIC_SERVICE_TOOL = 129,
		ON_BOARD_DATA_LOGGER = 130,
	}
}
