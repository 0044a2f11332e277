/*
 * Like FN_IG2_DC4, but PRODUCT_PRESSURE fills 130. 131 stays unused.
 */
namespace Mivatix.Ibs
{
	public enum FN_IG2_DC6 : byte
	{
		RATE_CONTROL = 128,
		SECTION_ON_OFF_CONTROL = 129,
		PRODUCT_PRESSURE = 130,
		MACHINE_CONTROL = 132,
		PRODUCT_FLOW = 133,
		PRODUCT_LEVEL = 134,
	}
}
