/*
 * Each Convert divides a value in SI units by the size of one display unit, returns that number
 * and builds unitText from it with format. Length sizes come from metres, which Invert also uses
 * to multiply back to metres, so Convert and Invert are inverses for the same unit. Area and speed
 * sizes are chosen inline in double. A unit that no case lists falls to the SI size 1 and the SI
 * symbol, so the value comes back unchanged.
 */
using System;

namespace Mivatix.Common
{
    /// <summary>
    /// Converts values kept in SI units (m, m², m/s) to a display unit and back. The text is the
    /// converted value with the given number of decimals followed by the unit, e.g. "3.28 ft".
    /// </summary>
    public static class UnitConverter
    {
        public static float Convert(float value, LengthUnit unit, out string unitText, int numDigits)
        {
            string symbol;
            // Dividing by the unit's size in metres: 1 m with Foot gives 1 / 0.3048 ≈ 3.2808, and
            // with numDigits 2 the text is "3.28 ft".
            float result = value / metres(unit, out symbol);
            unitText = format(result, symbol, numDigits);
            return result;
        }

        public static float Convert(float value, AreaUnit unit, out string unitText, int numDigits)
        {
            string symbol;
            double size;
            switch (unit)
            {
                case AreaUnit.Ha: size = 10000.0; symbol = "ha"; break;
                case AreaUnit.Ac: size = 4046.8564224; symbol = "ac"; break;
                case AreaUnit.MetricAre: size = 100.0; symbol = "a"; break;
                default: size = 1.0; symbol = "m²"; break;
            }
            // The division is done in double and only the result is cast to float; for example,
            // 25000 m² with Ha gives 2.5.
            float result = (float)(value / size);
            unitText = format(result, symbol, numDigits);
            return result;
        }

        public static float Convert(float value, SpeedUnit unit, out string unitText, int numDigits)
        {
            string symbol;
            double size;
            switch (unit)
            {
                // One km/h is 1/3.6 m/s, so 10 m/s divided by it gives 36 km/h.
                case SpeedUnit.kmh: size = 1 / 3.6; symbol = "km/h"; break;
                case SpeedUnit.mph: size = 0.44704; symbol = "mph"; break;
                case SpeedUnit.ft_s: size = 0.3048; symbol = "ft/s"; break;
                default: size = 1.0; symbol = "m/s"; break;
            }
            float result = (float)(value / size);
            unitText = format(result, symbol, numDigits);
            return result;
        }

        /// <summary>
        /// Converts a length given in the unit back to metres.
        /// </summary>
        public static float Invert(float value, LengthUnit unit)
        {
            string symbol;
            // metres also sets a symbol, which Invert does not need, so it is dropped.
            return value * metres(unit, out symbol);
        }

        // Size of one unit in metres.
        static float metres(LengthUnit unit, out string symbol)
        {
            switch (unit)
            {
                case LengthUnit.Centimeter: symbol = "cm"; return 0.01f;
                case LengthUnit.Millimeter: symbol = "mm"; return 0.001f;
                case LengthUnit.Kilometer: symbol = "km"; return 1000f;
                case LengthUnit.Foot: symbol = "ft"; return 0.3048f;
                case LengthUnit.Inch: symbol = "in"; return 0.0254f;
                case LengthUnit.Yard: symbol = "yd"; return 0.9144f;
                case LengthUnit.UsMile: symbol = "mi"; return 1609.344f;
                default: symbol = "m"; return 1f;
            }
        }

        static string format(float value, string symbol, int numDigits)
        {
            // "F" plus numDigits fixes the count of decimals. ToString with a format and no
            // culture uses the current culture, so the decimal separator may be a comma.
            return String.Format("{0} {1}", value.ToString("F" + numDigits), symbol);
        }
    }
}
