/*
 * Uses only 128, 132 and 133. Codes 129 to 131 are left unassigned.
 */
namespace Mivatix.Ibs
{
	public enum FN_IG2_DC9 : byte
	{
		TWINE_WRAPPER_CONTROL = 128,
		MACHINE_CONTROL = 132,
		PRODUCT_FLOW = 133,
	}
}
