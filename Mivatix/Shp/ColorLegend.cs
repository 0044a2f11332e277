/*
 * Assigns a display color to each distinct value of an attribute column. A constructor collects
 * the distinct values, sorts them largest first and calls GenerateGradient. GetColor then finds a
 * value's position in that list and maps it to a color. Two to seven distinct values use fixed
 * palettes running from red for the largest to lime green for the smallest, and more values use a
 * computed red-yellow-green gradient. A single value, no values or an unknown value get blue.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Mivatix.Shp
{
    public class ColorLegend
    {
        /// <summary>
        /// Caps the gradient length; with more distinct values than this, GetColor shares one
        /// gradient entry among several neighboring values.
        /// </summary>
        private const int MAX_GRADIENT_COLORS = 512;
        private readonly Color defaultColor = Color.Blue;
        /// <summary>
        /// Each fixed palette is indexed by a value's position in the descending Values list, so
        /// entry 0 (red) goes to the largest value.
        /// </summary>
        private readonly Color[] TwoColors = new Color[] { Color.Red, Color.LimeGreen };
        private readonly Color[] ThreeColors = new Color[] { Color.Red, Color.Orange, Color.LimeGreen };
        private readonly Color[] FourColors = new Color[] { Color.Red, Color.Orange, Color.Yellow, Color.LimeGreen };
        private readonly Color[] FiveColors = new Color[] { Color.Red, Color.Orange, Color.Yellow, Color.LawnGreen, Color.LimeGreen };
        private readonly Color[] SixColors = new Color[] { Color.Red, Color.OrangeRed, Color.Orange, Color.Yellow, Color.LawnGreen, Color.LimeGreen };
        private readonly Color[] SevenColors = new Color[] { Color.Red, Color.OrangeRed, Color.Orange, Color.Yellow, Color.GreenYellow, Color.LawnGreen, Color.LimeGreen };
        /// <summary>
        /// Distinct values in descending order; stays null when the constructor got null or an
        /// empty list.
        /// </summary>
        public readonly List<object> Values;
        /// <summary>
        /// Only built when there are more than seven distinct values, which is also the only case
        /// in which GetColor reads it.
        /// </summary>
        private Color[] Gradient;

        // to 255,0,0 to 255, 255, 0
        // then
        // to 0, 255, 0
        public ColorLegend(IList<float> recordValues)
        {
            if (recordValues == null) return;
            if (recordValues.Count == 0) return;
            Values = new List<object>();
            Values.Add(recordValues[0]);
            for (int i = 1; i < recordValues.Count; i++)
            {
                // Contains compares boxed floats with Equals, so each distinct value is kept once.
                if (!Values.Contains(recordValues[i]))
                {
                    Values.Add(recordValues[i]);
                }
            }
            // Sorting then reversing leaves the largest value at index 0.
            Values.Sort();
            Values.Reverse();
            GenerateGradient();

        }
        public ColorLegend(IList<object> recordValues)
        {
            if (recordValues == null) return;
            if (recordValues.Count == 0) return;
            Values = new List<object>();
            Values.Add(recordValues[0]);
            for (int i = 1; i < recordValues.Count; i++)
            {
                // Besides dropping duplicates, values that convert to integer zero are left out;
                // the first element is added before this check, so a leading zero stays.
                if (!Values.Contains(recordValues[i]) && Convert.ToInt32(recordValues[i]) != 0)
                {
                    Values.Add(recordValues[i]);
                }
            }
            Values.Sort();
            Values.Reverse();
            GenerateGradient();

        }
        private void GenerateGradient()
        {
            int valueCount = Math.Min(MAX_GRADIENT_COLORS, Values.Count);
            if (valueCount > 7)
            {
                int n;
                // n is half the count, rounded down, and sets how many entries take the
                // red-to-yellow half.
                if (valueCount % 2 != 0)
                {
                    n = (valueCount - 1) / 2;
                }
                else
                {
                    n = valueCount / 2;
                }
                // The first n entries raise green from 0 under full red, and the rest lower red
                // under full green. For 9 values n is 4 and stepSize 64: greens 0, 64, 128, 192,
                // then reds 255, 191, 127, 63 and 0 (255 - 256 clamped).
                int stepSize = 256 / n;
                Gradient = new Color[valueCount];
                for (int i = 0; i < n; i++)
                {
                    int g = Math.Min(255, 0 + (i * stepSize));                    
                    Gradient[i] = Color.FromArgb(255, g, 0);
                }
                for (int i = n; i < valueCount; i++)
                {
                    int r = Math.Max(0, 255 - ((i - n) * stepSize));
                    Gradient[i] = Color.FromArgb(r, 255, 0);                                                            
                }                
            }
        }
        /// <summary>
        /// Value must equal a stored entry of the same boxed type: IndexOf uses Equals, so an int 3
        /// doesn't find a stored float 3.
        /// </summary>
        public Color GetColor(object Value)
        {
            if (Values == null) return defaultColor;
            // A lone distinct value gets the default color rather than a palette entry.
            if (Values.Count == 1) return defaultColor;
            int idx = Values.IndexOf(Value);
            if (idx == -1) return defaultColor;
            // bin!!
            if (Values.Count > 7 && Gradient.Length < Values.Count)
            {
                // Example: 600 values and a 512-entry gradient give k = 2, so indices 0 and 1
                // share entry 0 and index 599 maps to 299.
                int k = (int)Math.Ceiling((double)Values.Count / (double)Gradient.Length);
                idx = idx / k;                
            }
            // Picks the palette by distinct-value count, so each fixed palette's length equals the
            // count and idx stays in range.
            switch (Values.Count)
            {
                case 2:
                    return TwoColors[idx];
                case 3:
                    return ThreeColors[idx];                
                case 4:
                    return FourColors[idx];
                case 5:
                    return FiveColors[idx];
                case 6:
                    return SixColors[idx];                    
                case 7:
                    return SevenColors[idx];                    
                default:
                    return Gradient[idx];  
            }                        
        }
    }
}
