namespace Mivatix.Ibs
{
	/// <summary>
	/// Industry group codes. They fit in three bits.
	/// </summary>
	public enum IG : byte
	{
		GLOBAL = 0,
		ON_HIGHWAY = 1,
		AGRICULTURE = 2,
		CONSTRUCTION = 3,
		MARINE = 4,
		INDUSTRIAL = 5,
		ManufacturerSpecific = 7,	// 011's bootloader NAME; the field is not masked, 7 is the free top value
	}
}
