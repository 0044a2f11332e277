namespace Mivatix.Common
{
    /// <summary>
    /// ISO 3166 country codes; parsed by name from combo texts and the geocoder's short_name.
    /// </summary>
    public enum CountryCode
    {
        Undefined = 0,
        UserDefined = 1,
        AT,
        BE,
        CH,
        CZ,
        DE,
        DK,
        FR,
        GB,
        HU,
        IE,
        JP,
        LT,
        LU,
        LV,
        NL,
        PL,
        PT,
        RO,
        RS,
        RU,
        SI,
        SK,
        TR
    }
}
