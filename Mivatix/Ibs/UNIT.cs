namespace Mivatix.Ibs
{
	/// <summary>
	/// Unit codes. Numbers are grouped in blocks by quantity, with gaps between blocks.
	/// </summary>
	public enum UNIT : uint
	{
		/// <summary>
		/// 0 stands for no unit given.
		/// </summary>
		UNSPECIFIED = 0x00,

		//***** Section 6.8 Sec1 18-10-16 12:26 ****
		// Dimensonless
		PERCENTAGE = 1, //[%] Percentage, 0……100
		PPM = 2, //[ppm] parts per million, <1
		DB = 3, //[dB] deci bell
		UNIT = 4, // abstrakt einheit ohne bedutung
		PRECIPITATION = 5, //Niederschlag [mm/m2]
		// Space
		M = 10, //[m] Meter
		MM = 11, //[mm] Millimeter
		CM = 12, //[cm] Centimeter
		DM = 13, //[dm] Dezimeter
		DAM = 14, //[dam] Dezameter, oft auch als Dekameter bezeichnet
		KM = 15, //[km] Kilometer
		YM = 16, //[ym] yard, wird heute mitunter auch als Yard bezeichnet
		// Mass
		KG = 20, //[kg] Kilogram
		G = 21, //[g] Gram
		DT = 22, //[dt] Doppelzentner, meist als Zentner bezeichnet
		T = 23, //[t] Tonne,
		// Time
		S = 30, //[s] Second
		MIN = 31, //[min] Minute
		H = 32, //[h] hour
		DAY = 33, //[d] day
		YEAR = 36, //[a] year
		DATETIME = 37, //[date time]
		// eletrisch
		A = 40, //[A] Ampere
		K = 50, //[K] Kelvin
		DEG_C = 51, //[°C] Dergree C
		CD = 60, //[cd] Kandela?
		MOL = 70, //[mol] mol, Mol ist eine der sieben Basiseinheiten des internationalen  Einheitensystems (SI)
		// Kehrwerte
		PER_M = 71, //Kehrwert Meter [m ^-1]
		PER_M2 = 72, // Kehrwert Quadratmeter [1 / m2]
		PER_HA = 73, // Kehrwert Hektar [1 / ha]
		PER_G = 74, // Kehrwert Gramm [ 1 / g]
		PER_KG = 75, // Kehrwert Kilogramm [ 1/ kg]
		PER_DT = 76, // Kehrwert Doppelzentner [ 1/ dt]
		PER_T = 77, // Kehrwert Tonne [1 / t]
		RAD = 80, // Radiant
		SR = 90,

		// Speed
		M2 = 100, //[m2]
		M_PER_S = 101, //[m/s] Meter per Second (SI coherent derived unit)
		M_PER_MIN = 102, //[m / min]
		M_PER_H = 103, //[m/h]
		KM_PER_H = 104, //[km/h]
		// Area
		M2_PER_H = 110, //[m2 / h]
		A_PER_H = 111, //[a / h]
		HA_PER_H = 112, //[ha / h]
		CM2 = 121, //[cm2] Quadratzentimeter
		DM2 = 131, //[dm2]
		ARE = 141, // [a]
		HA = 142, //[ha] Hektar

		//*****Section 6.8 Sec2 18-10-16 12:31 ****
		// spiralized
		KG_PER_M2 = 200, //[kg/m2] Application rate, options according to product type
		MG_PER_M2 = 201, //[mg/m2] Application rate, options according to product type
		G_PER_M2 = 202, //[g/m2] Application rate, options according to product type

		// Area base
		KG_PER_HA = 203, // [kg / ha] ISO11783-7 fertilizer und more
		DT_PER_HA = 204, // [dt / ha] ISO11783-7 fertilizer und more
		T_PER_HA = 205, // [t / ha] ISO11783-7 fertilizer und more

		// Volume Base
		KG_PER_M3 = 210, //[kg/m3] Application rate, options according to product type
		MG_PER_L = 211, //[mg/l]
		G_PER_L = 212, //[g/l] Drücken in Gramm produkt pro Liter (g / l)
		KG_PER_HL = 213, //[kg/ hl]

		G_PER_KG = 221, //[g / kg] mineral content test
		G_PER_DT = 222, //[g / dt] ISO11783-7 harvest :SPECIFIC_CONSUMPTION_TITLE, SPECIFIC_CONSUMPTION_MANURE_SOLID
		KG_PER_T = 223, //[kg/t] ISO11783-7 harvested CONTAMINATION_LEVEL_HARVEST, humidity content test

		// flow
		KG_PER_S = 230, //[kg / s] ISO11783-7 machine flow, storage, HANDLING_CAPACITY, HANDLING_CAPACITY, FLOW_CAPACITY
		G_PER_S = 231, //[g / s]
		KG_PER_MIN = 232, //[kg / min] ISO11783-7 smt
		KG_PER_H = 233, //[kg / h] ISO11783-7 smt
		DT_PER_H = 234, //[dt / h] ISO11783-7 smt
		T_PER_H = 235, //[t / h] ISO11783-7 smt

		// energy related
		KG_PER_J = 240, //[kg / J] ISO11783-7 fuel consumption
		G_PER_KWH = 241, //[g / kWh] ISO11783-7 fuel consumption

		// Flow per Area
		KG_PER_M2S = 250, //[kg / m2s]

		// Seeding
		G_PER_1000GRAINS = 260, //[g / 1000 Körner]

		// 6.8 Supplement 18-12-12 14:41

		// Force
		N = 270, //[N] Newton
		DAN = 271, //[daN] Dekanewton
		KN = 272, //[kN] Kilonewton

		// Torque
		NM = 273, //[Nm] Newtonmeter
		DANM = 274, //[daN·m] Dekanewtonmeter
		KNM = 275, //[kN·m] Kilonewtonmeter

		// Energy
		J = 280, //[J] Joule
		KWH = 281, //[kW·h] Kilowattstunde

		// Powerr
		W = 282, //[W] Watt
		KW = 283, //[kW] kilowatt
		KG_PER_W = 284, //[kg/W]
		KG_PER_KW = 285, //[kg/kW]
		PK = 286, //[PK] Pferd

		// Pressure
		PA = 290, //[Pa] Pascal
		BAR = 291, //[bar] bar
		MBAR = 292, //[mbar] mbar

		PER_S = 300, //[per second] Kehrwert Sekunde 1 / s
		/// <summary>
		/// The meaning of this code changed, so stored data may use the older meaning for the same
		/// value.
		/// </summary>
		S_PER_M2 = 301, //[second per hectare] FIXED! previously defined(5-12-99) as Quadratmeter durch Sekunde S / m2,now for StartUpTime of a seed drill, defined by VDMA ISO11783_7 6.9.10: Kehrwert Hektar durch Zeiteinheit 1 / (ha × s)
		H_PER_HA = 302, //[hour per hectar]

		PER_MIN = 310,


		// Volume
		M3 = 1000, //[m3]
		ML = 1001, //[ml] 
		L = 1002, //[l] 
		HL = 1003, //[hl]
		DL = 1004, //[dl]
		// Volume per area
		ML_PER_M2 = 1010, //[ml / m2]
		L_PER_M2 = 1011, //[l / m2]
		ML_PER_HA = 1012, //[ml / ha]
		L_PER_HA = 1013, //[l / ha]
		HL_PER_HA = 1014, //[hl / ha]
		M3_PER_HA = 1015, // [m3/ha]
		// Volume Per Volume
		ML_PER_L = 1020, //[ml / l] volume related dossing rate or enetered products
		L_PER_M3 = 1021, //[l / m3]
		// volume per mass
		M3_PER_KG = 1030, //[m3/kg]
		ML_PER_KG = 1031, //[ml / kg]
		ML_PER_DT = 1032, //[ml / dt]
		L_PER_T = 1033, //[l / t]

		// Flow, volume
		M3_PER_S = 1040, //[m3/s] ISO11783-7 ISO11783  Meters
		ML_PER_S = 1041, //[(ml) )/ s] ISO11783-7 ISO11783  Meters ISO11783-9 BITMASK_FLOW_STATUS, LENGTH_MEASUREMENT, NOMINAL_FLOW, DOSE_RATE_TARGET, DOSE_RATE_ACTUAL, APPLYING_RATE_TARGET, APPLYING_RATE_ACTUAL, METER_OFFSET
		L_PER_S = 1042, //[(l) / s] ISO11783-7 ISO11783  Meters  ISO11783-9 BITMASK_FLOW_STATUS, LENGTH_MEASUREMENT, NOMINAL_FLOW, DOSE_RATE_TARGET, DOSE_RATE_ACTUAL, APPLYING_RATE_TARGET, APPLYING_RATE_ACTUAL, METER_OFFSET
		L_PER_MIN = 1043, //[(l) / min] ISO11783-7 ISO11783  Meters
		L_PER_H = 1044, //[(l) / h] ISO11783-7 ISO11783  Meters
		M3_PER_MIN = 1045, //[(m3) / min] ISO11783-7 ISO11783  Meters ISO11783-9 NOMINAL_FLOW
		M3_PER_H = 1046, //[(m3) / h]ISO11783-7 ISO11783  Meters ISO11783-9 NOMINAL_FLOW

		// higher base unit (definded as string )
		M3_PER_SM2 = 1050, //[(m3) / (s m2)] volume application rate
		L_PER_SM2 = 1051, //[(l) / (s m2)] volume application rat
		M3_PER_HHA = 1052, //[(m3) / (h ha)]


		//*****Section 9.15 Sec3 18-10-16 12:51 ****
		// Units, dimensionless
		CM3_PER_CM3 = 0x8000, // remember that base SI-Unit m3 was redefined to liter in this protocoll
		PER_CM = 0x8001,
		CM_PER_DAY = 0x8002,
		GR_PER_CM3 = 0x8003,
		M2_PER_M2 = 0x8004,
		PROMILLE = 0x8005,
		MSEC = 0x8006,
		/// <summary>
		/// Names with a trailing factor, such as _0_1, hold scaled values. A raw 25 as BAR_0_1
		/// means 2.5 bar.
		/// </summary>
		BAR_0_1 = 0x8007,
		KM_PER_H_0_1 = 0x8008,
		HA_0_01 = 0x8009,
		CL = 0x800A,
		DEG_0_1 = 0x800B,
		S_0_1 = 0x800C,
	}
}
