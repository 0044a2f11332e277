/*
 * Holds only MACHINE_CONTROL, at the value 132 that the other FN_IG2 enums share.
 */
namespace Mivatix.Ibs
{
	public enum FN_IG2_DC2 : byte
	{
		MACHINE_CONTROL = 132,
	}
}
