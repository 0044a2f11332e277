namespace Mivatix.Common
{
    /// <summary>
    /// Units a length (kept in metres) is shown in; UnitConverter converts to and from them.
    /// </summary>
    public enum LengthUnit
    {
        Meter,
        Centimeter,
        Millimeter,
        Kilometer,
        Foot,
        Inch,
        Yard,
        UsMile
    }
}
