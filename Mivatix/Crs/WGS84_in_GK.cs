/*
 * Converts a WGS84 latitude, longitude (degrees) and height into Gauss-Krüger northing and easting
 * on the Bessel 1841 ellipsoid, and does all the work inside the constructor. The geodetic input
 * is turned into Earth-centred Cartesian coordinates. A seven-parameter Helmert transformation,
 * chosen by a region string, moves them into the Bessel datum. They are then turned back into
 * Bessel latitude, longitude and height and projected onto a meridian strip. The steps hand their
 * results on through private fields, so they must run in the order the constructor calls them, and
 * callers read the results from Hochwert, Rechtswert, Hohe and Bezugsmeridian.
 */
using System;
namespace Mivatix.Crs
{
    /// <summary>
    /// Ümwandlung von geographischen Koordinaten ins Gauß Krüger System.
    /// </summary>
    public class WGS84_in_GK
    {
        #region Logischer Bereich
        #region GK
        /// <summary>
        /// Projection results in metres: the northing is the meridian arc plus series terms, and
        /// the easting includes the false easting and the strip prefix.
        /// </summary>
        public double Hochwert;
        public double Rechtswert;
        #endregion
        #region allgemein
        /// <summary>
        /// Ellipsoidal height above the Bessel ellipsoid after the datum shift, not the input
        /// height; it is set by VektorenETRS.
        /// </summary>
        public double Hohe;
        public Int32 Bezugsmeridian;
        #endregion
        #region EInLesen
        /// <summary>
        /// Lat and Lon are in degrees and Alt in metres; Meridian is either a number string or the
        /// text that asks for automatic selection.
        /// </summary>
        private readonly double Lat;
        private readonly double Lon;
        private readonly double Alt;
        private readonly string Meridian;
        private string GebietHelmi;
        private Int32 Meridianneu;
        #endregion
        #region Helmert
        //WGS84
        private double xW; private double yW; private double zW;
        //Bessel 1841
        private double xB; private double yB; private double zB;
        /// <summary>
        /// Bessel latitude and longitude in degrees and height in metres, written by VektorenETRS
        /// and read by UmrechungGK.
        /// </summary>
        private double B; private double L; private double H;
        //WGS84
        private double aW; private double bW; private double e2W; private double fW;
        //Bessel 1841
        private double aB; private double bB; private double e2B; private double fB;
        //Transformationsparameter
        private double dx; private double dy; private double dz;
        /// <summary>
        /// The rotations ex, ey and ez are in arcseconds, and m is the scale change in parts per
        /// million; Helmert converts both.
        /// </summary>
        private double ex; private double ey; private double ez;
        private double m;
        #endregion
        #endregion
        #region Konstruktor
        /// <summary>
        /// Konstruktor der Klasse.
        /// </summary>
        /// <param name="Latitude">Breitengrad</param>
        /// <param name="Longitude">Längengrad</param>
        /// <param name="Altitude">Höhe</param>
        /// <param name="Bezugsmeridian">Bezugsmeridian</param>
        /// <param name="HelmerttransformationsArt">Helmerttransformationsart</param>
        public WGS84_in_GK(double Latitude, double Longitude, double Altitude, string Bezugsmeridian, string HelmerttransformationsArt)
        {
            #region Eingabe
            Lat = Latitude;
            Lon = Longitude;
            Alt = Altitude;
            Meridian = Bezugsmeridian;
            GebietHelmi = HelmerttransformationsArt;
            #endregion
            //Konstruktor
            #region Funktionen
            KonstanteParameter();
            // Order matters: EllipsoidKoordinaten needs the WGS84 constants, Helmert needs the
            // region parameters, and each later step reads fields written by the earlier ones.
            EllipsoidKoordinaten();
            ParameterHelmert(GebietHelmi);
            Helmert();
            VektorenETRS();
            UmrechungGK();
            #endregion

        }
        #endregion
        /// <summary>
        /// Funktion zur Eingabe von konstanten regionsunabhaengigen Parametern.
        /// </summary>
        private void KonstanteParameter()
        {
            #region WGS84
            aW = 6378137.000;
            bW = 6356752.3141;
            // Squared first eccentricity, (a²−b²)/a².
            e2W = (System.Math.Pow(aW, 2) - System.Math.Pow(bW, 2)) / System.Math.Pow(aW, 2);
            fW = (aW - bW) / aW;
            #endregion
            #region Bessel
            aB = 6377397.155;
            bB = 6356078.962;
            e2B = ((aB * aB) - (bB * bB)) / (aB * aB);
            #endregion
        }
        /// <summary>
        /// Funktion zum Einlesen von regionsabhaengigen Parametern.
        /// </summary>
        /// <param name="LandesParameter">Parameterart (Deutschland Potsdamm 2001/Österreich)</param>
        private void ParameterHelmert(string LandesParameter)
        {
            // Any other string matches no case and leaves all seven parameters at zero, so Helmert
            // then uses scale 1 with no rotation or shift and passes the WGS84 coordinates through
            // unchanged.
            switch (LandesParameter)
            {
                case "Deutschland Potsdamm 2001":
                    dx = -598.1;
                    dy = -73.7;
                    dz = -418.2;
                    ex = 0.202;
                    ey = 0.045;
                    ez = -2.455;
                    m = -6.7;
                    break;

                case "Österreich":
                    dx = -577.326;
                    dy = -90.129;
                    dz = -463.919;
                    ex = 5.137;
                    ey = 1.474;
                    ez = 5.297;
                    m = -2.423;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Funktion zur Rechnung auf ein Ellipsoid.
        /// </summary>
        private void EllipsoidKoordinaten()
        {
            #region ellipsoide Koordinaten
            //quer Laenge 
            double v = aW / System.Math.Sqrt(1.0 - e2W * (System.Math.Pow(System.Math.Sin(Lat / 180.0 * System.Math.PI), 2)));
            // v is the prime-vertical radius of curvature; adding the height and multiplying by
            // the cosines of latitude and longitude gives X and Y, while Z uses v·b²/a², which
            // equals v(1−e²).
            xW = (v + Alt) * System.Math.Cos(Lat / 180.0 * System.Math.PI) * System.Math.Cos(Lon / 180.0 * System.Math.PI);
            yW = (v + Alt) * System.Math.Cos(Lat / 180.0 * System.Math.PI) * System.Math.Sin(Lon / 180.0 * System.Math.PI);
            zW = ((v * (bW * bW) / (aW * aW)) + Alt) * System.Math.Sin(Lat / 180.0 * System.Math.PI);
            #endregion
        }
        /// <summary>
        /// Funktion zur Transformation in ein anderes System.
        /// </summary>
        private void Helmert()
        {
            #region Eingabe
            double ax = ex * System.Math.PI / 180.0 / 3600.0;
            double ay = ey * System.Math.PI / 180.0 / 3600.0;
            double az = ez * System.Math.PI / 180.0 / 3600.0;
            // Example: the German set has m = −6.7, which gives M = 0.9999933, and ex = 0.202
            // arcseconds becomes about 9.79e-7 radians.
            double M = m * System.Math.Pow(10.0, -6) + 1.0;
            #endregion
            //Matritzen
            double R1 = 1.0 * xW + az * yW + -1.0 * ay * zW;
            double R2 = -1.0 * az * xW + 1.0 * yW + ax * zW;
            double R3 = ay * xW + -1.0 * ax * yW + 1.0 * zW;
            // The R rows apply a small-angle rotation matrix to the WGS84 vector, and S applies
            // the same matrix and scale to the shift, so the result is M·R·(X + d) rather than a
            // shift added after the rotation.
            double H1 = R1 * M;
            double H2 = R2 * M;
            double H3 = R3 * M;
            double S1 = 1.0 * dx * M + az * dy * M + -1.0 * ay * dz * M;
            double S2 = -1.0 * az * dx * M + 1.0 * dy * M + ax * dz * M;
            double S3 = ay * dx * M + -1.0 * ax * dy * M + 1.0 * dz * M;
            xB = H1 + S1;
            yB = H2 + S2;
            zB = H3 + S3;
        }
        /// <summary>
        /// Funktion zur Rechnung der Koordinaten die raeumlichen Koordinaten im
        /// erdfesten, gedachten Koordinatensystem aus den geometrischen Koordinaten.
        /// </summary>
        private void VektorenETRS()
        {
            double P = System.Math.Sqrt(xB * xB + yB * yB);
            // Closed-form inversion: BT is an auxiliary latitude built from the ellipsoid axes,
            // and BQ is the corrected geodetic latitude, obtained in one step without iteration.
            double BT = System.Math.Atan((zB * aB) / (P * bB));
            double BQ = System.Math.Atan((zB + e2B * aB * aB / bB * System.Math.Pow(System.Math.Sin(BT), 3)) / (P - e2B * aB * System.Math.Pow(System.Math.Cos(BT), 3)));
            // Atan of y/x only returns values between −90° and +90°, so this longitude is correct
            // for points with positive X.
            double LQ = System.Math.Atan(yB / xB);
            double N = aB / System.Math.Sqrt(1 - e2B * (System.Math.Pow(System.Math.Sin(BQ), 2)));
            // Height above the Bessel ellipsoid, taken from the distance to the axis measured
            // along the normal.
            double HN = (P / (System.Math.Cos(BQ))) - N;
            B = BQ * 180 / System.Math.PI;
            L = LQ * 180 / System.Math.PI;
            H = HN;
            Hohe = H;
        }
        /// <summary>
        /// Funktion zur Rechnung des Bezugsmeridian.
        /// </summary>
        private void MeridianUmrechnung()
        {
            if (Meridian == "Automatische Ermittlung")
            {
                // The tests reduce to |L| below 7.5, 10.5 or 13.5 degrees, which picks strip 6, 9
                // or 12, and otherwise 15. For example, L = 8.2 fails the first test and picks 9,
                // and any |L| under 7.5, however small, picks 6.
                if (System.Math.Abs(L) - 6.0 < 1.5)
                {
                    Meridianneu = 6;
                }
                else if (System.Math.Abs(L) - 9.0 < 1.5)
                {
                    Meridianneu = 9;
                }
                else if (System.Math.Abs(L) - 12.0 < 1.5)
                {
                    Meridianneu = 12;
                }
                else
                {
                    Meridianneu = 15;
                }
            }
            else
            {
                // Any other text is parsed as an integer meridian; a non-numeric string makes
                // Convert.ToInt32 throw a FormatException.
                Meridianneu = System.Convert.ToInt32(Meridian);
            }
        }
        /// <summary>
        /// Funktion zur Rechnung der Umwandlung in Koordinaten im Gauß Krüger System.
        /// </summary>
        private void UmrechungGK()
        {
            MeridianUmrechnung();
            double a = aB;
            double b = bB;
            // Holds (a−b)/(a+b), from which A0 to A4 build the series for the meridian arc length
            // used in fH1.
            double flattening = (a - b) / (a + b);

            double A0 = (a + b) / 2.0 * (1.0 + 1.0 / 4.0 * System.Math.Pow(flattening, 2) + 1.0 / 64.0 * System.Math.Pow(flattening, 4));
            double A1 = -3.0 / 2.0 * flattening + 9.0 / 16.0 * System.Math.Pow(flattening, 3) - 3.0 / 32.0 * System.Math.Pow(flattening, 5);
            double A2 = 15.0 / 16.0 * (flattening * flattening) - 15.0 / 32.0 * System.Math.Pow(flattening, 4);
            double A3 = -35.0 / 48.0 * System.Math.Pow(flattening, 3) + 105.0 / 256.0 * System.Math.Pow(flattening, 5);
            double A4 = 315.0 / 512.0 * System.Math.Pow(flattening, 4);

            // Longitude offset from the strip meridian in radians; for example, L = 9.5 with
            // meridian 9 gives 0.5°, about 0.008727.
            double langenDiff = (L - Meridianneu) * (System.Math.PI / 180.0);

            double Bx = B / 180.0 * System.Math.PI;
            double N1 = a / System.Math.Sqrt(1.0 - e2B * (System.Math.Pow((System.Math.Sin(Bx)), 2)));
            // N1 is the prime-vertical radius; N2 is the square root of the second eccentricity
            // squared times cos²B.
            double N2 = System.Math.Sqrt((a * a) / (b * b) * e2B * (System.Math.Pow((System.Math.Cos(Bx)), 2)));
            double fNx = System.Math.Tan(Bx);
            double fH1 = A0 * (Bx + A1 * System.Math.Sin(2.0 * Bx) + A2 * System.Math.Sin(4.0 * Bx)
                + A3 * System.Math.Sin(6.0 * Bx) + A4 * System.Math.Sin(8.0 * Bx));
            double fH2 = fNx / 2.0 * N1 * ((System.Math.Pow((System.Math.Cos(Bx)), 2))) * langenDiff * langenDiff;
            double fH3 = fNx / 24.0 * N1 * (System.Math.Pow((System.Math.Cos(Bx)), 4)) * ((5.0 - fNx * fNx + 9.0 * N2 * N2 + 4.0 * (System.Math.Pow(N2, 4)))) * (System.Math.Pow(langenDiff, 4));

            // The northing is the arc length plus the second- and fourth-order terms in the
            // longitude offset.
            Hochwert = fH1 + fH2 + fH3;
            double fR1 = N1 * System.Math.Cos(Bx) * langenDiff;
            double fR2 = N1 / 6.0 * (System.Math.Pow((System.Math.Cos(Bx)), 3)) * (1 - fNx * fNx + N2 * N2) * (System.Math.Pow(langenDiff, 3));
            // The easting adds 500000 m and the strip number times one million. Meridianneu / 3 is
            // integer division, so meridian 9 gives 3,500,000, and a meridian not divisible by 3
            // is truncated.
            Rechtswert = fR1 + fR2 + 500000.0 + (Meridianneu / 3) * (System.Math.Pow(10, 6));
            Bezugsmeridian = Meridianneu;
        }
    }
}
