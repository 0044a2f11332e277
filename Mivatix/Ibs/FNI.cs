/*
 * Function instance numbers grouped by the device class in each member's suffix. Numbering
 * restarts at 0 in each group.
 */
namespace Mivatix.Ibs
{
	/// <summary>
	/// Several members share a value, so a value alone cannot tell the groups apart, and
	/// Enum.ToString of 0 may return a name from another group.
	/// </summary>
	public enum FNI : byte
	{
		//FN_MACHINE_CONTROL = DC02
		FNI_MASTER_MACHINE_CONTROL_DC02 = 0,	
		FNI_HYDRAULIC_MACHINE_CONTROL_DC02 = 1,	

		//FN_MACHINE_CONTROL = DC04
		FNI_MASTER_MACHINE_CONTROL_DC04 = 0,		
		FNI_REAR_MACHINE_CONTROL_DC04 = 1,		
		FNI_FRONT_MACHINE_CONTROL_DC04 = 2,

		//FN_MACHINE_CONTROL = 0, DC06
		FNI_MASTER_MACHINE_CONTROL_DC06 = 0,			
		FNI_SPRAY_MODE_MACHINE_CONTROL_DC06 = 1,		
		FNI_WATER_MACHINE_CONTROL_DC06 = 2,			
		FNI_HYDRAULIC_MACHINE_CONTROL_DC06 = 3,		
		FNI_BOOM_LEVEL_MACHINE_CONTROL_DC06 = 4,		

		//FN_MACHINE_CONTROL = DC08
		FNI_MASTER_MACHINE_CONTROL_DC08 = 0,	
		FNI_HYDRAULIC_MACHINE_CONTROL_1_DC08 = 1,		
		FNI_HYDRAULIC_MACHINE_CONTROL_2_DC08 = 2,		
	}
}
