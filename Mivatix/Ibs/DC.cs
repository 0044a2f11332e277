namespace Mivatix.Ibs
{
	/// <summary>
	/// Device classes. The values fit in seven bits.
	/// </summary>
	public enum DC : byte
	{
		NON_SPECIFIC = 0,
		TRACTOR = 1,
		PRIMARY_TILLAGE = 2,
		SECONDARY_TILLAGE = 3,
		SEEDER = 4,
		FERTILIZER = 5,
		SPRAYER = 6,
		HARVESTER = 7,
		ROOT_HARVESTER = 8,
		FORAGE = 9,
		IRRIGATION = 10,
		TRANSPORT = 11,
		FARMYARD_WORK = 12,
		AUX_UNIT = 13,
		SPECIAL_CROP = 14,
		MUNICIPAL_WORK = 15,
		// 025 ImplementNavigation's steering unit and IO controller partners; no caller gives a value
		Gateway = 16,
		Human = 17,
	}
}
