/*
 * Codes run from 128 to 134 with 130 and 131 unused. The values are the same as in FN_IG2_DC5.
 */
namespace Mivatix.Ibs
{
	public enum FN_IG2_DC4 : byte
	{
		RATE_CONTROL = 128,
		SECTION_ON_OFF_CONTROL = 129,
		MACHINE_CONTROL = 132,
		PRODUCT_FLOW = 133,
		PRODUCT_LEVEL = 134,
	}
}
