namespace Mivatix.Common
{
    /// <summary>
    /// Target coordinate system of a Mivatix.Crs.CoordinateConverter; the first five in the
    /// order of the configurator's CRS combo.
    /// </summary>
    public enum CoordinateType
    {
        /// <summary>Local tangent plane [m]</summary>
        LTP,
        /// <summary>Universal Transverse Mercator (WGS84)</summary>
        UTM,
        /// <summary>Dutch Rijksdriehoeksmeting (Bessel 1841)</summary>
        RD,
        /// <summary>Belgian Lambert 1972 (Hayford 1924)</summary>
        BE_LC72,
        /// <summary>German Gauss-Krüger (Potsdam)</summary>
        DE_GK,
        /// <summary>Lambert conic (Hayford 1924) without false origin</summary>
        DE_LC72,
        /// <summary>WGS84 geocentric</summary>
        WGS84,
        /// <summary>The application's own tangent plane: no conversion</summary>
        INTERNAL
    }
}
