using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Windows.Forms;
using Mivatix.Shp;
using Mivatix.Crs;
using Mivatix.Common;

namespace ObroRix.Configurator.Classes
{
    /// <summary>
    /// Class creates colour scales to use in shapefile grid maps
    /// </summary>
    public sealed class ShapeLegend
    {       
        public Boolean IsValid = false;                

        /// <summary>
        /// Values which will give legend range
        /// </summary>
        private float max, min, dnuv, range;

        /// <summary>
        /// How many colour bands
        /// </summary>
        private int count = 7, div;

        /// <summary>
        /// The list of colours for legend bands
        /// </summary>
        private Color[] LegendColor = new Color[] { Color.Red, Color.Orange, Color.LightYellow, Color.Green, Color.LightCyan, Color.DarkCyan, Color.Blue };
       
        /// <summary>
        /// Provide a set of grid cells and get the range legend
        /// </summary>
        public ShapeLegend(IList<object> Values, float DoNotUseValue)
        {

            // Seven bands, one for each entry in LegendColor.
            count = 7;
            dnuv = DoNotUseValue;

            this.IsValid = true;

            // The first element decides the type, so an empty list throws here and other value
            // types mark the legend invalid.
            if ((Values[0] is float) || (Values[0] is int) || (Values[0] is long))
            {
                this.min = Convert.ToSingle(Values[0]);
                this.max = this.min;
                bool seeded = this.min != dnuv;
                float val;

                for (int i = 0; i < Values.Count; i++)
                {
                    val = Convert.ToSingle(Values[i]);
                    // Cells holding the do-not-use value are left out of min and max, and the
                    // first usable element seeds both.
                    if (val != dnuv)
                    {
                        if (!seeded) { this.min = val; this.max = val; seeded = true; }
                        if (val > this.max) this.max = val;
                        if (val < this.min) this.min = val;
                    }
                }

                this.range = this.max - this.min;

                // A flat data set would divide by zero in GetColor, so the range is forced to 1.
                if ( range == 0)
                    range = 1;

                // range of values in each gradient
                div = (int)(0.5 + (range / count));
            }   
            else
            {
                this.IsValid = false;
            }
        }


        /// <summary>
        /// Provide a set of value and dnuv to determine legend range and get colour from value        
        /// </summary>
        public Color GetColor(float Value)
        {                           
            // normalise value between min and max to 0-100
            float val = (100f / range) * (Value - this.min);

            // Do-not-use cells map to 0, which gives pure blue.
            if (Value == dnuv)
                val = 0;           
            
            float f;
            int R, G, B;

            if (val > 50)
            {
                // A value of 75 gives f 0.5, R 127, G 128; at 100 it is pure red.
                f = (0.02f * val) - 1f;                                     // f = 0 - 1 (red - green)
                R = ((int)(f * 255));                                       // R 0 - 255
                G = 255 - R;                                                // G 255 - 0
                B = 0;
            }
            else
            {
                // A value of 25 gives G 127, B 128; at 50 it is G 255, B 0.
                f = 0.02f * val;
                R = 0;
                G = ((int)(f * 255));
                B = 255 - G;                                                // B 255 - 0
            }

            // Values outside min and max push components beyond 0-255, and FromArgb throws on
            // those.
            return Color.FromArgb(R, G, B);
        }
   
    }
}
