/*
 * Function codes 128 to 134. MACHINE_CONTROL is 132 here, as in every FN_IG2 enum.
 */
namespace Mivatix.Ibs
{
	public enum FN_IG2_DC0 : byte
	{
		NON_VIRTUAL_TERMINAL_DISPLAY = 128,
		OPERATOR_CONTROL = 129,
		TASK_CONTROL = 130,
		POSITION_CONTROL = 131,
		MACHINE_CONTROL = 132,
		FOREIGN_OBJECT_DETECTION = 133,
		TRACTOR_ECU = 134,
	}
}
