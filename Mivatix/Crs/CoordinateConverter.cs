using System;
using System.Reflection;
using Mivatix.Common;
using Mivatix.Mathematics;

namespace Mivatix.Crs
{
    /// <summary>
    /// This class implements the main geographic to Cartesian coordinate conversions
    /// </summary>
    public class CoordinateConverter
    {
        #region Declarations

        private double GpsLat        = 0;
        private double GpsLon        = 0;
        private double GpsAlt        = 0;
        private double GpsFLat       = 10;
        private double GpsFLon       = 10;
        private double InvGpsFLat    = 0.1;
        private double InvGpsFLon    = 0.1;
        private bool initializedLTP  = false;
        private CoordinateType tCRS  = 0;
        private Geodetic gWGS84      = new Geodetic();
        private int iUTMZone         = 0;
        private int iGKZone          = 0;


        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor without a target Coordinate System
        /// </summary>
        public CoordinateConverter() { }

        /// <summary>
        /// Constructor with a target Coordinate System
        /// </summary>
        /// <param name="target">Target Coordinate System</param>
        public CoordinateConverter(CoordinateType target)
        {
            this.tCRS = target;
        }
        #endregion

        #region Properties
        /// <summary>Target coordinate type</summary>
        public CoordinateType Target
        {
            set { this.tCRS = value; }
            get { return this.tCRS; }
        }

        /// <summary>Version information</summary>
        public string Version
        {
            get
            {
                Version ver = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                return String.Format("{0}.{1}.{2}", ver.Major, ver.Minor, ver.Build);
            }
        }

        #endregion

        #region Locals
        private Geodetic Potsdam
        {
            // Each access redoes the Helmert shift from the current gWGS84, so the result follows
            // the last point given to Convert.
            get { return CartesianToGeodetic(Potsdam_datum, 6377397.155, 299.1528128); }
        }
        private Geodetic Bessel1841
        {
            get { return CartesianToGeodetic(Bessel1841_datum, 6377397.155, 299.1528128); }
        }
        private Geodetic Hayford1924
        {
            get { return CartesianToGeodetic(Hayford1924_datum, 6378388, 297.0); }
        }

        private Cartesian WGS84_datum
        {
            // Recomputed on every access from gWGS84, so Convert must set gWGS84 before any datum
            // property is read.
            get { return GeodeticToCartesian(this.gWGS84, 6378137, 298.257223563); }
        }

        /// <summary>
        /// Helmert Transform from WGS-84 to Potsdam
        /// </summary>
        private Cartesian Potsdam_datum
        {
            get
            {
                double[] T = new double[] { -591.28, -81.35, -396.39 };
                double[] R = new double[] { 0.0000071607, -0.000000356823, -0.00000706858 };
                return HelmertTransform(WGS84_datum, T, R, 1.0 - 1.00000982);
            }
        }

        /// <summary>
        /// Helmert Transform from WGS-84 to Bessel's coordinates
        /// </summary>
        private Cartesian Bessel1841_datum
        {
            get
            {
                double[] T = new double[] { -565.036, -49.914, -465.839 };
                double[] R = new double[] { -0.0000019848, 0.0000017439, -0.0000090587 };
                return HelmertTransform(WGS84_datum, T, R, -0.00000407720 * 1);
            }
        }


        /// <summary>
        /// Helmert Transform from WGS-84 to Hayford's 
        /// </summary>
        private Cartesian Hayford1924_datum
        {
            get
            {
                double[] T = new double[] { 106.868628, -52.297783, 103.723893 };
                double[] R = new double[] { 0.00000163174, -0.00000221538, 0.00000893116 };
                return HelmertTransform(WGS84_datum, T, R, 0.00000127470 * 1);
            }
        }
        #endregion

        #region Conversion routines
        /// <summary>
        /// Convert geodetic position to target coordinates
        /// </summary>
        /// <param name="position">geodetic position</param>
        /// <returns>Cartesian coordinates</returns>
        public double[] Convert(double[] position)
        {
            Geodetic temp = new Geodetic();
            temp.FromRadians(position);
            if (temp.IsValid)
            {
                Cartesian result = Convert(temp);
                return new double[3] { result.X, result.Y, result.Z };
            }
            return new double[3] { 0, 0, 0 };
        }

        /// <summary>
        /// Convert geodetic to target coordinates
        /// </summary>
        /// <param name="position">Cartesian coordinates</param>
        /// <return>Cartesian coordinates</return>
        public Cartesian Convert(Geodetic position)
        {
            // The input is copied into gWGS84, which the datum properties read and ConvertToLocal
            // may change the signs of.
            gWGS84 = position;
            switch (this.tCRS)
            {
                // Return to Caller
                case CoordinateType.RD:
                    return ConvertToNL_RD();
                case CoordinateType.BE_LC72:
                    return ConvertToBE_LM72();
                case CoordinateType.DE_LC72:
                    return ConvertToDE_LM72();
                case CoordinateType.DE_GK:
                    return ConvertToDE_GK();
                case CoordinateType.UTM:
                    return ConvertToUTM();
                case CoordinateType.WGS84:
                    return WGS84_datum;
                case CoordinateType.LTP:
                    return ConvertToLocal();
                default:
                    return new Cartesian();
            }
        }
        /// <summary>
        /// Converts geographic coordinates to Dutch National Grid RD (Rijksdriehoekstelsel) in meters.
        /// This conversion depends on the Bessel 1841 ellipsoid
        /// </summary>
        private Cartesian ConvertToNL_RD()
        {
            #region Coefficients

            double[] X = new double[] {	     190066.989030,		// K   
									        -11830.858310,		// dXp 
									           -114.197540,		// dXpp
									            -32.383600,		// KXpp
									             -2.340780,		// dXp^2
									             -0.609390,		// dXppp
												  0.157740,		// KXp^2
												 -0.041580,		// dXp^2pp
												 -0.006610 };   // dXpppp
            double[] Y = new double[] {	    309020.318100,		// dYo
											   3638.361930,		// dYp
											   -157.952220,		// dYpp
											     72.971410,		// dYp^2
											     59.797340,		// dYp^3
											     -6.434810,		// dYp^2pp
												  0.093510,		// dYp^4
												 -0.073790,		// dXpp^3
												 -0.054190,		// dYp^2pp
												 -0.034440};	// dYpppp

            #endregion

            // Convert Latitude and Longitude to Decimal Degrees using Bessel 1841 ellipsoid
            Geodetic bessel = Bessel1841;
            // Offsets from the RD origin are scaled by 0.36 into units of 10,000 arc-seconds,
            // which the polynomial coefficients expect.
            double a = (bessel.Latitude - 52.156160556) * 0.36;                     // dphi
            double b = (bessel.Longitude - 5.387638889) * 0.36;                     // dlambda
            double c = X[0] * b + X[1] * a * b + X[2] * Math.Pow(a, 2) * b +
                       X[3] * Math.Pow(b, 3) + X[4] * Math.Pow(a, 3) * b +
                       X[5] * a * Math.Pow(b, 3) + X[6] * Math.Pow(a, 2) * Math.Pow(b, 3) +
                       X[7] * Math.Pow(a, 4) * b + X[8] * Math.Pow(b, 5);
            double d = Y[0] * a + Y[3] * Math.Pow(a, 2) + Y[1] * Math.Pow(b, 2) +
                       Y[2] * a * Math.Pow(b, 2) + Y[5] * Math.Pow(a, 2) * Math.Pow(b, 2) +
                       Y[4] * Math.Pow(a, 3) + Y[9] * Math.Pow(a, 4) + Y[6] * Math.Pow(b, 4) +
                       Y[7] * Math.Pow(a, 3) * Math.Pow(b, 2) + Y[8] * a * Math.Pow(b, 4);
            Cartesian result = new Cartesian();
            // The false origin 155,000 / 463,000 m keeps all RD coordinates in the Netherlands
            // positive.
            result.X = 155000.0 + c;                  // Easting
            result.Y = 463000.0 + d;                  // Northing
            result.Z = bessel.Height;
            return result;
        }

        /// <summary>
        /// Converts geographic coordinates to Belgian National Grid LC72 in meters.
        /// This conversion depends on the Hayford 1924 ellipsoid
        /// </summary>
        private Cartesian ConvertToBE_LM72()
        {
            // These are the Belgium values for Hayford 1924 ellipsoid

            Geodetic datum = Hayford1924;

            double latitude = datum.Latitude * Constants.DEG2RAD;
            double longitude = datum.Longitude * Constants.DEG2RAD;

            double Tmp1 = Math.Cos(0.869755754);
            double Tmp2 = Math.Sqrt(1 - 0.00672267 * Math.Sin(0.869755754) * Math.Sin(0.869755754));
            double n1 = Tmp1 / Tmp2;
            Tmp1 = Math.Cos(0.89302681);
            Tmp2 = Math.Sqrt(1 - 0.00672267 * Math.Sin(0.89302681) * Math.Sin(0.89302681));
            double n2 = Tmp1 / Tmp2;
            // Lambert conic conformal with two standard parallels; the two fixed latitudes give n
            // and F independent of the point, so only t depends on the input.
            Tmp1 = Math.Tan(Constants.PI_DIV4 - latitude / 2.0);
            Tmp2 = Math.Pow((1.0 - 0.08199189 * Math.Sin(latitude)) / (1.0 + 0.08199189 * Math.Sin(latitude)), 0.08199189 / 2.0);

            double t = Tmp1 / Tmp2;
            Tmp1 = Math.Tan(Constants.PI_DIV4 - 0.869755754 / 2.0);
            Tmp2 = Math.Pow((1.0 - 0.08199189 * Math.Sin(0.869755754)) / (1 + 0.08199189 * Math.Sin(0.869755754)), 0.08199189 / 2.0);
            double t1 = Tmp1 / Tmp2;
            Tmp1 = Math.Tan(Constants.PI_DIV4 - 0.89302681 / 2.0);
            Tmp2 = Math.Pow((1.0 - 0.08199189 * Math.Sin(0.89302681)) / (1 + 0.08199189 * Math.Sin(0.89302681)), 0.08199189 / 2.0);
            double t2 = Tmp1 / Tmp2;
            Tmp1 = Math.Log(n1) - Math.Log(n2);
            Tmp2 = Math.Log(t1) - Math.Log(t2);
            double n = Tmp1 / Tmp2;
            Tmp2 = n * Math.Pow(t1, n);
            double F = n1 / Tmp2;
            double rho = 6378388 * F * Math.Pow(t, n);
            double teta = n * (longitude - 0.076227022);
            Cartesian result = new Cartesian();
            result.X = 150000.013 + (rho * Math.Sin(teta - 0.0));
            result.Y = 5400000 + 88.438 - (rho * Math.Cos(teta - 0.0));
            // No height is carried over for this grid.
            result.Z = 0;

            return result;
        }

        /// <summary>
        /// Converts geographic coordinates to German National Grid LC72 in meters.
        /// This conversion depends on the Hayford 1924 ellipsoid
        /// </summary>
        private Cartesian ConvertToDE_LM72()
        {
            Geodetic datum = Hayford1924;

            double latitude = datum.Latitude * Constants.DEG2RAD;
            double longitude = datum.Longitude * Constants.DEG2RAD;
            double Tmp1 = Math.Cos(0.869755754);
            double Tmp2 = Math.Sqrt(1 - 0.00672267 * Math.Sin(0.869755754) * Math.Sin(0.869755754));
            double n1 = Tmp1 / Tmp2;
            Tmp1 = Math.Cos(0.89302681);
            Tmp2 = Math.Sqrt(1 - 0.00672267 * Math.Sin(0.89302681) * Math.Sin(0.89302681));
            double n2 = Tmp1 / Tmp2;
            Tmp1 = Math.Tan(Constants.PI_DIV4 - latitude / 2.0);
            Tmp2 = Math.Pow((1.0 - 0.08199189 * Math.Sin(latitude)) / (1 + 0.08199189 * Math.Sin(latitude)), 0.08199189 / 2.0);

            double t = Tmp1 / Tmp2;
            Tmp1 = Math.Tan(Constants.PI_DIV4 - 0.869755754 / 2.0);
            Tmp2 = Math.Pow((1.0 - 0.08199189 * Math.Sin(0.869755754)) / (1 + 0.08199189 * Math.Sin(0.869755754)), 0.08199189 / 2.0);
            double t1 = Tmp1 / Tmp2;
            Tmp1 = Math.Tan(Constants.PI_DIV4 - 0.89302681 / 2.0);
            Tmp2 = Math.Pow((1.0 - 0.08199189 * Math.Sin(0.89302681)) / (1 + 0.08199189 * Math.Sin(0.89302681)), 0.08199189 / 2.0);
            double t2 = Tmp1 / Tmp2;
            Tmp1 = Math.Log(n1) - Math.Log(n2);
            Tmp2 = Math.Log(t1) - Math.Log(t2);
            double n = Tmp1 / Tmp2;
            Tmp2 = n * Math.Pow(t1, n);
            double F = n1 / Tmp2;
            double rho = 6378388 * F * Math.Pow(t, n);
            double teta = n * (longitude - 0.076227022);
            Cartesian result = new Cartesian();
            // The small angle subtracted from teta turns the grid by a fixed amount, and there is
            // no false easting or northing, unlike the Belgian variant.
            result.X = 0 + (rho * Math.Sin(teta - 0.000142040));
            result.Y = 0 - (rho * Math.Cos(teta - 0.000142040));
            result.Z = 0;

            return result;
        }
        /// <summary>
        /// Converts geographic coordinates to German System GK in meters.
        /// This conversion depends on the Potsdam ellipsoid
        /// </summary>
        private Cartesian ConvertToDE_GK()
        {
            // These are the Germany values for Potsdam ellipsoid
            double FE = 500000.0;

            // Calculate zone
            Geodetic datum = Potsdam;
            // The zone is computed only while iGKZone is 0, so the first point fixes the zone for
            // every later call on this instance; each zone is 3 degrees wide around a central
            // meridian at a multiple of 3 degrees, e.g. longitude 7.4 gives intLon 8, zone 6/3 = 2.
            int intLon = (int)Math.Floor(datum.Longitude + 1.5);
            if (this.iGKZone == 0)
                this.iGKZone = (intLon - intLon % 3) / 3;
            double LC = this.iGKZone * 3.0;
            // The zone number is prefixed to the easting, e.g. zone 3 gives a false easting of
            // 3,500,000 m and a central meridian of 9 degrees.
            FE += this.iGKZone * 1000000.0;

            LC *= Constants.DEG2RAD;
            double latitude = datum.Latitude * Constants.DEG2RAD;
            double longitude = datum.Longitude * Constants.DEG2RAD;
            double DLongitude = (longitude - LC) * Math.Cos(latitude);
            double E2 = 0.00667437 * Math.Cos(latitude) * Math.Cos(latitude) / 0.99332563;
            double E4 = Math.Tan(latitude) * Math.Tan(latitude);
            double M = latitude * 0.9983293135421808;
            M -= Math.Sin(2 * latitude) * 0.002507078117418812;
            M += Math.Sin(4 * latitude) * 2.6232543950928846e-06;
            double M1 = 6377397.155 * (M - Math.Sin(6 * latitude) * 3.387487244205659e-09);
            double N = 6377397.155 * 1 / Math.Sqrt(1 - 0.00667437 * Math.Sin(latitude) * Math.Sin(latitude));
            double Ltmp1 = (5 - 18 * E4 + E4 * E4 + 72 * E2 - 0.389714702) * DLongitude
                    * DLongitude / 120 + (1 - E4 + E2) / 6;
            double CFE = (1 + Ltmp1 * DLongitude * DLongitude) * DLongitude * 1 * N + FE;				// Easting

            double Mtmp1 = DLongitude * DLongitude / 2;
            double Mtmp2 = (61 - 58.0 * E4 + E4 * E4 + 600.0 * E2 - 2.217342270) * DLongitude * DLongitude
                    * DLongitude * DLongitude * DLongitude * DLongitude / 720.0;
            double Mtmp3 = (5 - E4 + 9 * E2 + 4.0 * E2 * E2) * DLongitude * DLongitude
                    * DLongitude * DLongitude / 24.0;
            double M2 = (Mtmp1 + Mtmp2 + Mtmp3) * N * Math.Tan(latitude);
            double M3 = M1 - 0.0;
            double CFN = 0.0 + 1 * (M2 + M3);									// Northing

            Cartesian result = new Cartesian();
            result.X = CFE;
            result.Y = CFN;
            // Height comes from the WGS84 input, not from the Potsdam result.
            result.Z = this.gWGS84.Height;
            return result;
        }

        /// <summary>
        /// Converts geographic coordinates to Universal Transverse Mercator in meters.
        /// This conversion depends on the WGS84 ellipsoid
        /// </summary>
        private Cartesian ConvertToUTM()
        {
            // Longitude here is a magnitude with a separate hemisphere letter, so the zone counts
            // 6-degree bands outward from the Greenwich meridian, e.g. 5.2 E gives iNoZone 0 and
            // zone 31, and 5.2 W gives zone 30.
            int intLon = (int)Math.Floor(this.gWGS84.Longitude);
            int iNoZone = (intLon - intLon % 6) / 6;
            if (this.gWGS84.LongitudeHemisphere == 'E')
                iUTMZone = 31 + iNoZone;
            else
                iUTMZone = 30 - iNoZone;

            // Make LC
            double LC;
            // Zones above 30 lie east of Greenwich, so their central meridian is 6 * (zone - 30) -
            // 3 degrees, e.g. zone 31 gives 3; western zones give the magnitude of a west
            // meridian, e.g. zone 30 gives 3 W.
            if (this.iUTMZone > 30)
                LC = 6 * (this.iUTMZone - 30) - 3;
            else
                LC = 6 * (30 - this.iUTMZone) + 3;
            LC *= Constants.DEG2RAD;

            double latitude = this.gWGS84.Latitude * Constants.DEG2RAD;
            double longitude = this.gWGS84.Longitude * Constants.DEG2RAD;

            // Make sure S and W return negative values
            if (this.gWGS84.LatitudeHemisphere == 'S')
                latitude = -latitude;
            if (this.gWGS84.LongitudeHemisphere == 'W')
            {
                longitude = -longitude;
                LC = -LC;
            }

            double DLongitude = (longitude - LC) * Math.Cos(latitude);
            double E2 = 0.00669438 * Math.Cos(latitude) * Math.Cos(latitude) / 0.99330562;
            double E4 = Math.Tan(latitude) * Math.Tan(latitude);
            double M = latitude * 0.9983242984503243
                       - Math.Sin(2 * latitude) * 0.002514607064228144
                    + Math.Sin(4 * latitude) * 2.639046602129982e-06;
            double M1 = 6378137.0 * (M - Math.Sin(6 * latitude) * 3.418046101696858e-09);
            double N = 6378137.0 * 1 / Math.Sqrt(1 - 0.00669438 * Math.Sin(latitude) * Math.Sin(latitude));
            double Ltmp1 = (5 - 18 * E4 + E4 * E4 + 72 * E2 - 0.390891) * DLongitude
                    * DLongitude / 120 + (1 - E4 + E2) / 6;
            // Scale 0.9996 and the 500,000 m false easting are the UTM rules; the northing has no
            // false northing, so southern points are not offset by 10,000,000 m.
            double CFE = (1 + Ltmp1 * DLongitude * DLongitude) * DLongitude * 0.9996 * N + (500000); // Eastings

            double Mtmp1 = DLongitude * DLongitude / 2;
            double Mtmp2 = (61 - 58.0 * E4 + E4 * E4 + 600.0 * E2 - 2.2240349999999998) * DLongitude * DLongitude
                    * DLongitude * DLongitude * DLongitude * DLongitude / 720;
            double Mtmp3 = (5 - E4 + 9 * E2 + 4.0 * E2 * E2) * DLongitude * DLongitude
                    * DLongitude * DLongitude / 24;
            double M2 = (Mtmp1 + Mtmp2 + Mtmp3) * N * Math.Tan(latitude);
            double M3 = M1 - 0.0;
            double CFN = 0.0 + 0.9996 * (M2 + M3); // Northing

            Cartesian result = new Cartesian();
            result.X = CFE;
            result.Y = CFN;
            result.Z = this.gWGS84.Height;

            return result;
        }

        /// <summary>
        /// Approximates the previously set tangent plane for this point
        /// </summary>
        /// <returns>Cartesian position relative to the tangent plane</returns>
        private Cartesian ConvertToLocal()
        {
            Cartesian local = new Cartesian();

            // On first use the current point becomes the tangent plane origin, so the first
            // converted position always maps to (0, 0, height).
            if (!this.initializedLTP)
            {
                if (!SetTangentPlane(this.gWGS84))
                    return local;
            }

            // The hemisphere flip writes into gWGS84, Convert's copy of the caller's Geodetic.
            if (this.gWGS84.LatitudeHemisphere == 'S')
            	this.gWGS84.Latitude = -this.gWGS84.Latitude;

            if (this.gWGS84.LongitudeHemisphere == 'W')
            	this.gWGS84.Longitude = -this.gWGS84.Longitude;

            // Offsets in degrees times metres per degree give approximate local metres; this holds
            // only near the origin because the scale factors are fixed at the origin's latitude.
            local.X = (this.gWGS84.Longitude - this.GpsLon) * this.GpsFLon;
            local.Y = (this.gWGS84.Latitude - this.GpsLat) * this.GpsFLat;
            local.Z = this.gWGS84.Height;

            return local;
        }

        /// <summary>
        /// Transforms WGS84-based geocentric coordinates to a given datum's geocentric
        /// using Helmert transformation
        /// </summary>
        /// <param name="input">Cartesian position (WGS84)</param>
        /// <param name="T">Translation factor vector T</param>
        /// <param name="R">Rotation factor vector R</param>
        /// <param name="D">D = (1 + Scale factor D Datum)</param>
        /// <returns>Cartesian position according to the used parameters</returns>
        private static Cartesian HelmertTransform(Cartesian input, double[] T, double[] R, double D)
        {
            Cartesian result = new Cartesian();
            const int ntuple = 3;

            Matrix Datum = new Matrix(ntuple, 1);
            Matrix Offset = new Matrix(ntuple, 1);
            Matrix Rotate = new Matrix(ntuple, ntuple);

            // Initialize the Cartesian WGS-84 Position
            Datum[0, 0] = input.X;
            Datum[1, 0] = input.Y;
            Datum[2, 0] = input.Z;

            // Translation factors
            Offset[0, 0] = T[0];
            Offset[1, 0] = T[1];
            Offset[2, 0] = T[2];

            // Rotation factors
            Rotate[0, 0] = D;
            Rotate[0, 1] = R[2];
            Rotate[0, 2] = -R[1];
            Rotate[1, 0] = -R[2];
            Rotate[1, 1] = D;
            Rotate[1, 2] = R[0];
            Rotate[2, 0] = R[1];
            Rotate[2, 1] = -R[0];
            Rotate[2, 2] = D;

            // The input is added to the rotated term, so the Rotate matrix holds only the small
            // differences: D is the scale difference from 1 on the diagonal and R holds the
            // rotation angles in radians.
            Matrix TR = Datum + ((Rotate * Datum) + Offset);

            result.X = TR[0, 0];
            result.Y = TR[1, 0];
            result.Z = TR[2, 0];

            return result;
        }

        /// <summary>
        /// Converts a geodetic point via a datum into Cartesian coordinates
        /// </summary>
        /// <param name="input">Geodetic WGS-84</param>
        /// <returns>Cartesian position according to GeodeticToCartesian</returns>
        private static Cartesian GeodeticToCartesian(Geodetic input, double A, double f)
        {
            Cartesian result = new Cartesian();
            // Make sure S and W give negative angles
            double lat = (input.LatitudeHemisphere == 'S' ? -input.Latitude : input.Latitude) * Constants.DEG2RAD;
            double lon = (input.LongitudeHemisphere == 'W' ? -input.Longitude : input.Longitude) * Constants.DEG2RAD;
            double h = input.Height;

            // convert A and f into floating notation  (semi - major)
            f = 1.0 / f;
            // B is the first eccentricity squared derived from the flattening, e.g.
            // 1/298.257223563 gives about 0.00669438 for WGS84.
            double B = 2 * f - Math.Pow(f, 2);
            // N is the prime vertical radius of curvature at this latitude.
            double N = A / Math.Sqrt(1.0 - B * Math.Pow(Math.Sin(lat), 2));

            result.X = (N + h) * Math.Cos(lat) * Math.Cos(lon);
            result.Y = (N + h) * Math.Cos(lat) * Math.Sin(lon);
            result.Z = (N * (1.0 - B) + h) * Math.Sin(lat);

            return result;
        }


        /// <summary>
        /// Converts a cartesian point via a datum into Geodetic coordinates
        /// </summary>
        /// <param name="input">Cartesian point</param>
        /// <returns>Geodetic position</returns>
        private static Geodetic CartesianToGeodetic(Cartesian input, double A, double f)
        {
            Geodetic g = new Geodetic();
            double a77 = A;
            double F276 = f;

            //****WGS84 VALUES CONVERT F276 INTO FLOATING NOTATION;
            f = 1.0 / F276;
            double ECCSQ = 2 * f - Math.Pow(f, 2);
            double BA = a77 * (1 - f);
            double TESQ = (a77 * a77 - BA * BA) / (BA * BA);

            double RHOSQ = Math.Sqrt(Math.Pow(input.X, 2) + Math.Pow(input.Y, 2));
            // THETA is the auxiliary angle of the closed-form (Bowring) latitude estimate, which
            // needs no iteration.
            double THETA = Math.Atan((input.Z * a77) / (RHOSQ * BA));
            g.Latitude = Math.Atan((input.Z + TESQ * BA * Math.Pow(Math.Sin(THETA), 3)) / (RHOSQ - ECCSQ * a77 * Math.Pow(Math.Cos(THETA), 3)));
            // Atan of Y/X only returns -90..90 degrees, so the longitude is correct only where X
            // is positive; X of 0 gives plus or minus 90 degrees through infinity.
            g.Longitude = Math.Atan(input.Y / input.X);

            // ----------------EXTENSION -------
            // CALCULATE THE GEODETIC HEIGHT
            double N271 = a77 / Math.Sqrt(1.0 - ECCSQ * Math.Pow(Math.Sin(g.Latitude), 2));
            // Dividing by cos(latitude) makes the height ill-conditioned near the poles.
            g.Height = RHOSQ / Math.Cos(g.Latitude) - N271;

            // CONVERT RADIANS TO DEGREES
            g.Latitude *= Constants.RAD2DEG;
            g.Longitude *= Constants.RAD2DEG;

            return g;
        }

        #endregion

        #region Tangent Plane Routines

        /// <summary>
        /// Update the tangent plane around the given reference
        /// </summary>
        /// <param name="position">geodetic position</param>
        /// <returns>indicates success</returns>
        public bool UpdateTangentPlane(Geodetic position)
        {
            if (!position.IsValid) return false;

            // The first call only initializes, and SetTangentPlane raises the event itself, so
            // subscribers are notified exactly once.
            if (!this.initializedLTP)
            {
                // Not yet initialized just set it and return;
                return SetTangentPlane(position);
            }

            // We have been initialized already, notify others of this update
            if (TangentPlaneUpdate != null)
                TangentPlaneUpdate(this, new TangentPlaneEventArgs(position));

            this.initializedLTP = SetTangentPlaneVars(position);
            return true;
        }
        /// <summary>
        /// Update the tangent plane around the given reference
        /// </summary>
        /// <param name="position">geodetic position</param>
        /// <returns>indicates success</returns>
        public bool SetTangentPlane(Geodetic position)
        {
            if (!position.IsValid) return false;

            this.initializedLTP = SetTangentPlaneVars(position);

            // Notify others of this update
            if (TangentPlaneUpdate != null)
                TangentPlaneUpdate(this, new TangentPlaneEventArgs(position));

            return true;
        }

        /// <summary>
        /// Sets the variables we need for approximating the tangent plane
        /// </summary>
        /// <param name="position">Geodetic position</param>
        /// <returns>Indicates success</returns>
        private bool SetTangentPlaneVars(Geodetic position)
        {
            this.GpsLat = position.LatitudeHemisphere == 'S' ? -position.Latitude  : position.Latitude;
            this.GpsLon = position.LongitudeHemisphere == 'W' ? -position.Longitude : position.Longitude;
            this.GpsAlt = position.Height;

            // Altitude is truncated to whole tens of metres before the scale is applied, e.g.
            // 1,237.9 m becomes 1,230 m; the Int16 casts restrict this to about +/-32,767 m.
            double GpsAltF = (Int16)(10 * (Int16)(this.GpsAlt / 10.0));
            double radGPS = Constants.DEG2RAD * this.GpsLat;

            double sinLat = Math.Sin(radGPS);
            double w = Math.Sqrt(1.0 - Constants.WGS84_e2 * sinLat * sinLat);
            double primeVerticalRadius = Constants.WGS84_a / w;
            // This is the meridian radius of curvature M = a(1 - e2)/(1 - e2 sin^2)^1.5.
            double meridianRadius = Constants.WGS84_a_x_1_min_e2 / (w * w * w);
            
            // Metres per degree of longitude and latitude at the origin, about 111 km per degree
            // at the equator.
            this.GpsFLon = Constants.DEG2RAD * (primeVerticalRadius + GpsAltF) * Math.Cos(radGPS);
            this.GpsFLat = Constants.DEG2RAD * (meridianRadius + GpsAltF);
            // The inverses are kept so that InverseTangentPlane can multiply instead of divide.
            this.InvGpsFLon = 1 / this.GpsFLon;
            this.InvGpsFLat = 1 / this.GpsFLat;
            return true;
        }
        /// <summary>
        /// Approximates the geodetic position of this point
        /// </summary>
        /// <returns>Geodetic position</returns>
        public Geodetic InverseTangentPlane(Cartesian position)
        {
            Geodetic result = new Geodetic();
            // Perform the inverse approximation
            result.Longitude = (position.X) * this.InvGpsFLon + this.GpsLon;
            result.Latitude = (position.Y) * this.InvGpsFLat + this.GpsLat;
            result.Height = position.Z;

            // Signed degrees are split back into a magnitude and a hemisphere letter, matching the
            // convention that Geodetic uses.
            if (result.Latitude < 0)
            {
                result.Latitude = -result.Latitude;
                result.LatitudeHemisphere = 'S';
            }
            else result.LatitudeHemisphere = 'N';
            if (result.Longitude < 0)
            {
                result.Longitude = -result.Longitude;
                result.LongitudeHemisphere = 'W';
            }
            else result.LongitudeHemisphere = 'E';
            return result;
        }
        #endregion

        #region Static UTM conversion routine back to WGS_84
        /// <summary>
        /// Converts UTM coordinates back to a geodetic WGS-84 position
        /// </summary>
        /// <param name="utmX">Easting</param>
        /// <param name="utmY">Northing</param>
        /// <param name="utmZone">UTM zone number</param>
        /// <returns>Geodetic position</returns>
        public static Geodetic UTMToLatLon(double utmX, double utmY, int utmZone)
        {
            const double a = 6378137.0;             // semi-major axis
            const double b = 6356752.314245;        // semi-minor axis
            const double k0 = 0.9996;

            double e2 = Math.Pow(Math.Pow(a, 2) - Math.Pow(b, 2), 0.5) / b;    // second eccentricity
            double e2Squared = Math.Pow(e2, 2);
            double c = Math.Pow(a, 2) / b;                                      // polar radius of curvature

            // y is used as given, so southern-hemisphere northings with a false northing are not
            // handled here.
            double x = utmX - 500000.0; //remove 500,000 meter offset for longitude
            double y = utmY;
            // The central meridian comes from the zone, e.g. zone 31 gives 31 * 6 - 183 = 3
            // degrees.
            double LongOrigin = utmZone * 6.0 - 183.0;   // central meridian of the zone

            // This is a first estimate of the footpoint latitude, taken as northing divided by a
            // fixed radius.
            double phi = y / 6363651.2449104;
            double cosPhi2 = Math.Pow(Math.Cos(phi), 2);
            double v = c / Math.Pow(1.0 + e2Squared * cosPhi2, 0.5) * k0;
            double A = x / v;
            double A1 = Math.Sin(2.0 * phi);
            double A2 = A1 * cosPhi2;
            double J2 = phi + A1 / 2.0;
            double J4 = (3.0 * J2 + A2) / 4.0;
            double J6 = (5.0 * J4 + A2 * cosPhi2) / 3.0;
            double alpha = 0.75 * e2Squared;
            double beta = 5.0 / 3.0 * Math.Pow(alpha, 2);
            double gamma = 35.0 / 27.0 * Math.Pow(alpha, 3);
            double Bphi = k0 * c * (phi - alpha * J2 + beta * J4 - gamma * J6);
            double B = (y - Bphi) / v;
            double zeta = e2Squared * Math.Pow(A, 2) / 2.0 * cosPhi2;
            double xi = A * (1.0 - zeta / 3.0);
            double eta = B * (1.0 - zeta) + phi;
            // This is sinh(xi) written out by hand.
            double sinhXi = (Math.Exp(xi) - Math.Exp(-xi)) / 2.0;
            double deltaLambda = Math.Atan(sinhXi / Math.Cos(eta));
            double tau = Math.Atan(Math.Cos(deltaLambda) * Math.Tan(eta));

            double lon = deltaLambda / Math.PI * 180.0 + LongOrigin;
            double lat = (phi + (1.0 + e2Squared * cosPhi2 - 1.5 * e2Squared * Math.Sin(phi) * Math.Cos(phi) * (tau - phi)) * (tau - phi)) / Math.PI * 180.0;

            Geodetic position = new Geodetic();
            // Height is always 0; the grid carries no height.
            position.FromDegrees(lat, lon, 0);
            return position;
        }
        #endregion

        #region Events
        /// <summary>
        /// delegate function to handle Tangent Plane Update events
        /// </summary>
        public delegate void TangentPlaneEventHandler(object sender, TangentPlaneEventArgs ltpInfo);
        /// <summary>
        /// This event is used to notify other objects of an update in the tangent plane arround a geodetic reference
        /// </summary>
        public event TangentPlaneEventHandler TangentPlaneUpdate;

        #endregion
    }
}
