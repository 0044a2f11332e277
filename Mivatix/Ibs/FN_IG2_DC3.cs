/*
 * Holds the same single MACHINE_CONTROL value 132 as FN_IG2_DC2, but is a distinct type.
 */
namespace Mivatix.Ibs
{
	public enum FN_IG2_DC3 : byte
	{
		MACHINE_CONTROL = 132,
	}
}
