/*
 * Manufacturer codes backed by uint. Several codes exceed 255, so they would not fit in a byte.
 */
namespace Mivatix.Ibs
{
	public enum MC : uint
	{
		/// <summary>
		/// Zero is also the value of a default-initialised MC.
		/// </summary>
		INVALID = 0,
		CAT = 8,
		JOHN_DEERE = 33,
		ROBERT_BOSCH_CORP = 50,
		ROBERT_BOSCH_GMBH = 51,
		SAUER_DANFOSS = 57,
		TRIMBLE = 69,
		VANSCO = 71,
		NEW_HOLLAND = 84,
		JCB = 87,
		KVERNELAND = 89,
		CNH = 94,
		MULLER_ELEKTRONIK = 98,
		WELVEDEX = 102,
		BEELINE = 116,
		RAVEN = 151,
		REICHHARDT = 260,
		NAVTRONICS = 317,
		AMAZONE_PANTERA = 348,
		THORSEN_TEKNIK = 821,
		Factory725 = 725,
		// Partner manufacturers of 016, 025 and 027; no caller gives their codes
		Selvodex = 1001,
		Univeinbauer = 1002,
		BvL = 1003,
		JCaB_Electronic_Solutions = 1004,
	}
}
