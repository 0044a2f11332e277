/*
 * Fills every code from 128 to 134, like FN_IG2_DC0, but most of the names differ.
 */
namespace Mivatix.Ibs
{
	public enum FN_IG2_DC7 : byte
	{
		TAILING_MONITOR = 128,
		HEADER_CONTROL = 129,
		PRODUCT_LOSS_MONITOR = 130,
		PRODUCT_MOISTURE_SENSOR = 131,
		MACHINE_CONTROL = 132,
		PRODUCT_FLOW = 133,
		PRODUCT_LEVEL = 134,
	}
}
