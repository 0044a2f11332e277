using System;

namespace Mivatix.Crs
{
	/// <summary>
	/// Main constant defines
	/// </summary>
	public sealed class Constants
	{
		/// <summary>Conversion Radians to Degrees</summary>
		public const double RAD2DEG			= 180.00 / System.Math.PI;
		/// <summary>Conversion Degrees to Radians</summary>
		public const double DEG2RAD			= System.Math.PI / 180.00;

		/// <summary>2 PI</summary>
		public const double DOUBLE_PI		= System.Math.PI * 2.00;
		/// <summary>PI / 2</summary>
		public const double PI_DIV2			= System.Math.PI / 2.00;
		/// <summary>PI / 3</summary>
		public const double PI_DIV3			= System.Math.PI / 3.00;
		/// <summary>PI / 4</summary>
		public const double PI_DIV4			= System.Math.PI / 4.00;
		/// <summary>3 * PI / 2</summary>
		public const double THREE_PI_DIV2	= System.Math.PI * 3.00 / 2.00;
		/// <summary>2 * PI / 3</summary>
		public const double TWO_PI_DIV3		= System.Math.PI * 2.00 / 3.00;
		/// <summary>2 * PI / 5</summary>
		public const double TWO_PI_DIV5		= System.Math.PI * 2.00 / 5.00;

        /// <summary>Radius of Earth [km]</summary>
        internal const double R			    = 6371.0;

        /// <summary>Semi-major equatorial radius[m]</summary>
        internal const double WGS84_a	    = 6378137.0;							
        /// <summary>Eccentricity squared</summary>
        internal const double WGS84_e2	    = 0.00669437999014;	
        /// <summary>1 minus eccentricity squared</summary>
        internal const double WGS84_1_min_e2= 0.99330562000986;	
        /// <summary>WGS84_a * (1 - e^2)</summary>
        internal const double WGS84_a_x_1_min_e2 = 6335439.327292800;  
	}
}
