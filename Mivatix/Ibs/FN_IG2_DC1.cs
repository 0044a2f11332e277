/*
 * Codes start at 129, not 128. MACHINE_CONTROL keeps the shared value 132.
 */
namespace Mivatix.Ibs
{
	public enum FN_IG2_DC1 : byte
	{
		AUXILIARY_VALVE_CONTROL = 129,
		REAR_HITCH_CONTROL = 130,
		FRONT_HITCH_CONTROL = 131,
		MACHINE_CONTROL = 132,
	}
}
