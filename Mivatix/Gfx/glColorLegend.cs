using System;
using System.Drawing;
using System.Drawing.Imaging;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using OpenTK.Input;

namespace Mivatix.Gfx
{
    /// <summary>
    /// Class to draw a relative or absolyte color legend for specific OpenGL renderings such as <code>glCoverage</code>
    /// </summary>
    internal class glColorLegend
    {
        /// <summary>
        /// Holds legend colors
        /// </summary>
        private Color[] legendBarColors;

        /// <summary>
        /// Holds a relative legend's numeric values
        /// </summary>
        private float[] legendBarNumValues;

        /// <summary>
        /// Holds an absolute legend's bar values
        /// </summary>
        private string[] legendBarValues;

        /// <summary>
        /// Indicates if we have a relative legend
        /// </summary>
        private bool gradient;

        /// <summary>
        /// Number of decimals of a relative legend
        /// </summary>
        private int decimals;

        /// <summary>
        /// Index of the last looked up color
        /// </summary>
        private int activeColorIndex;

        /// <summary>
        /// Get/Set legend displat values
        /// </summary>
        public bool DisplayValues { get; set; }

        /// <summary>
        /// Get/Set FontColor to use for @bar legend
        /// </summary>
        public Color FontColor { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public glColorLegend()
        {
            // DEFAULTS
            // ========
         
            // Display Values
            DisplayValues = false;

            legendBarColors = new Color[0];

            legendBarNumValues = new float[0];
        }

        /// <summary>
        /// Draws the legend bar
        /// </summary>
        /// <param name="WindowSize">Size of the window we are plotting @this.bar legend in</param>
        public void Draw(Size WindowSize)
        {
            // The projection is replaced by a pixel-space ortho with the origin at the bottom
            // left, so the legend ignores the scene camera. Both matrices are pushed here and
            // popped at the end, in the same modes, so the caller's state comes back unchanged.
            GL.MatrixMode(MatrixMode.Projection);
            GL.PushMatrix();
            GL.LoadIdentity();

            GL.Ortho(0, WindowSize.Width, 0, WindowSize.Height, -1, 1);

            GL.MatrixMode(MatrixMode.Modelview);
            GL.PushMatrix();
            GL.LoadIdentity();

            // The legend mode is whichever Create method was called last. After construction
            // gradient is false and the color array is empty, so the absolute draw returns at
            // once.
            if (gradient)
                DrawGradientLegend(WindowSize);
            else
                DrawAbsoluteLegend(WindowSize);

            GL.MatrixMode(MatrixMode.Projection);
            GL.PopMatrix();

            GL.MatrixMode(MatrixMode.Modelview);
            GL.PopMatrix();   
        }

        /// <summary>
        /// Creates a linear relative color gradient
        /// </summary>
        /// <param name="BarGraphColors">Colors of gradient (2 - 3 colors)</param>
        /// <param name="Max">Maximum Level</param>
        /// <param name="Min">Minimum Level</param>
        /// <param name="Steps">Number of legend levels (4 - 7 steps are best)</param>
        /// <param name="Decimals">Number of decimals</param>
        public void CreateLinearGradient(Color[] BarGraphColors, float Min, float Max, int Steps, int Decimals)
        {
            #region Error Handling
            
            if (BarGraphColors == null)
                throw new ArgumentException("No colors specified");

            if (BarGraphColors.Length < 2)
                throw new ArgumentException("Insufficient colors specified");

            if (BarGraphColors.Length > 3)
                throw new ArgumentException("Too many colors specified");

            if (Steps < BarGraphColors.Length)
                throw new ArgumentException("Insufficient steps specified");

            // Equal bounds would make half zero and divide by zero when blending colors below.
            if (Min == Max)
                throw new ArgumentException("Minimum and maximum should not be equal");

            if (Min > Max)
                throw new ArgumentException("Minimum should be less than maximum");

            #endregion

            // The step count is forced to be odd and at least 3, so one step falls exactly on the
            // midpoint and gets the pure middle color. For example, 4 becomes 5.
            if (Steps < 3)
                Steps = 3;

            if (Steps % 2 == 0)
                Steps++;

            if (Decimals < 0)
                Decimals = 0;

            int A, R, G, B;
            Color minClr, midClr, maxClr;

            // With two colors, the middle color is the channel-wise average. For example, red
            // (255,0,0) and blue (0,0,255) give (127,0,127), because the cast truncates.
            if (BarGraphColors.Length == 2) // middleColor is set in between
            {
                minClr = BarGraphColors[0];
                maxClr = BarGraphColors[1];
                A = (int)((float)minClr.A * 0.5f + (float)maxClr.A * 0.5f);
                R = (int)((float)minClr.R * 0.5f + (float)maxClr.R * 0.5f);
                G = (int)((float)minClr.G * 0.5f + (float)maxClr.G * 0.5f);
                B = (int)((float)minClr.B * 0.5f + (float)maxClr.B * 0.5f);

                midClr = Color.FromArgb(A, R, G, B);
            }
            else // colors are set as min, mid and max
            {
                minClr = BarGraphColors[0];
                midClr = BarGraphColors[1];
                maxClr = BarGraphColors[2];
            }

            // For Min 0 and Max 10, half is 5 and halfValue is 5. Values from the midpoint upward
            // blend toward the max color, and lower values blend toward the min color.
            float half = (Max-Min)/2f;
            float halfValue = Max - half;

            legendBarColors = new Color[Steps];

            for (int i = 0; i < Steps; i++)
            {
                // Color samples run evenly from Min to Max inclusive. With Min 0, Max 10 and 5
                // steps they fall at 0, 2.5, 5, 7.5 and 10.
                float val = (Max-Min) * (i) / (Steps-1f) + Min;
                float dist;

                #region calculate color value

                if (val >= halfValue)
                {
                    // dist goes from 0 at the midpoint to 1 at Max, so the top step is exactly the
                    // max color.
                    dist = (val-halfValue)/half;
                    A = (int)((float)midClr.A * (1f-dist) + (float)maxClr.A * (dist));
                    R = (int)((float)midClr.R * (1f-dist) + (float)maxClr.R * (dist));
                    G = (int)((float)midClr.G * (1f-dist) + (float)maxClr.G * (dist));
                    B = (int)((float)midClr.B * (1f-dist) + (float)maxClr.B * (dist));
                }
                else
                {
                    // dist goes from 0 at the midpoint to 1 at Min, so the bottom step is exactly
                    // the min color.
                    dist = (halfValue-val)/half;
                    A = (int)((float)midClr.A * (1f-dist) + (float)minClr.A * (dist));
                    R = (int)((float)midClr.R * (1f-dist) + (float)minClr.R * (dist));
                    G = (int)((float)midClr.G * (1f-dist) + (float)minClr.G * (dist));
                    B = (int)((float)midClr.B * (1f-dist) + (float)minClr.B * (dist));
                }

                #endregion

                legendBarColors[i] = Color.FromArgb(A, R, G, B);
            }

            // These are Steps+1 bin boundaries, spaced differently from the color sample points.
            // With 0..10 and 5 steps they are 0, 2, 4, 6, 8 and 10, and bin i maps to
            // legendBarColors[i].
            legendBarNumValues = new float[Steps + 1];
            for (int i = 0; i < Steps + 1; i++)
            {
                legendBarNumValues[i] = i * (Max - Min) / Steps + Min;
            }

            // gradient is set last, so Draw only switches to the gradient layout once colors and
            // bounds are filled.
            decimals = Decimals;
            
            gradient = true;
        }

        /// <summary>
        /// Creates discrete absolute color bar
        /// </summary>
        /// <param name="BarGraphColors">Colors</param>
        /// <param name="BarGraphValues">Values</param>
        public void CreateAbsoluteLegend(Color[] BarGraphColors, string[] BarGraphValues)
        {
            if (BarGraphColors == null)
                throw new ArgumentException("No colors specified");

            if (BarGraphValues == null)
                throw new ArgumentException("No values specified");

            if (BarGraphColors.Length != BarGraphValues.Length)
                throw new ArgumentException("Arrays must have equal size");

            // At least two entries are required, which matches the minimum DrawAbsoluteLegend will
            // draw.
            if (BarGraphValues.Length < 2)
                throw new ArgumentException("Insufficient values");

            // The arrays are stored by reference, not copied.
            legendBarColors = BarGraphColors;

            legendBarValues = BarGraphValues;

            gradient = false;
        }

        /// <summary>
        /// Returns a gradient color for a given value
        /// </summary>
        /// <param name="Value">Value to get color for</param>
        /// <returns>Color of the matching level or last color if not found</returns>
        public Color GetGradientColor(float Value)
        {
            // Check if value is within any range...
            for (int i = 0; i < legendBarNumValues.Length - 1; i++)
            {
                // Bins are half-open [low, high). A value of exactly Max, or any value outside
                // Min..Max, falls through to the last color. For example, with 0..10 and 5 steps,
                // 3 maps to index 1 and 10 maps to index 4.
                if (Value >= legendBarNumValues[i] && Value < legendBarNumValues[i + 1])
                {
                    activeColorIndex = i;
                    return legendBarColors[i];
                }
            }

            // No fits... set defs....
            activeColorIndex = legendBarColors.Length - 1;
            // The index set here is what the marker triangle points at on the next Draw.
            return legendBarColors[legendBarColors.Length - 1];
        }

        /// <summary>
        /// Gets a string color
        /// </summary>
        /// <param name="Value">String</param>
        /// <returns>Color or first color in list if not found </returns>
        public Color GetAbsoluteColor(string Value)
        {
            // Matching is exact and case-sensitive via string.Equals. The first equal entry wins
            // when labels repeat.
            for (int i = 0; i < legendBarValues.Length; i++)
            {
                if (Value.Equals(legendBarValues[i]))
                {
                    activeColorIndex = i;
                    return legendBarColors[i];
                }
            }

            // no fits... default
            activeColorIndex = 0;
            // An unknown label gets the first color and moves the marker to the first entry.
            return legendBarColors[0];
        }

        /// <summary>
        /// Draws the gradient legend bar
        /// </summary>
        /// <param name="WindowSize">Size of the window we are plotting @this.bar legend in</param>
        private void DrawGradientLegend(Size WindowSize)
        {
            // Fewer than 3 colors means no gradient has been built, because CreateLinearGradient
            // always makes at least 3.
            int steps = legendBarColors.Length;
            if (steps < 3)
                return;

            glRectangle box = new glRectangle();
            box.Alpha = 255;
            box.Size = new SizeF(10.0f, 25.0f);
            box.Location = new PointF(10.0f, 0.0f);

            glTriangle triangle = new glTriangle(FontColor);
            triangle.Alpha = 255;
            triangle.Size = new SizeF(10.0f, 10.0f);
            triangle.Location = new PointF(10.0f, 0.0f);
            triangle.Angle = 270f;

            int i;
            // Boxes are 25 high with a 2 gap, a 27 pitch, and the stack is vertically centered.
            // For a 400-pixel window with 5 steps: (400-135)/2 = 132, minus 12 gives 120, so boxes
            // sit at 120, 147, 174, and so on.
            int y = (WindowSize.Height - 27 * steps) / 2;
            y = y - 12;

            for (i = 0; i < steps; i++)
            {
                box.FillColor = legendBarColors[i];
                box.Location.Y = y + 25 * i + 2 * i;
                box.Draw();

                // The marker is placed at the vertical middle of the box of the last looked-up
                // color. It is drawn once, after the loop.
                if (i == activeColorIndex)
                    triangle.Location.Y = box.Location.Y + 12.5f;
            }
            triangle.Draw();

            if (DisplayValues)
            {
                // This centers on steps+1 rows, one per bin boundary, rather than on the boxes.
                y = (WindowSize.Height - 27 * (steps + 1)) / 2;
                GL.Translate(25f, y - 5, 0);
                GL.Color3(FontColor.R, FontColor.G, FontColor.B);
            }
        }

        /// <summary>
        /// Draws the absolute legend bar
        /// </summary>
        /// <param name="WindowSize">Size of the window we are plotting @this.bar legend in</param>
        private void DrawAbsoluteLegend(Size WindowSize)
        {
            // Two entries is the minimum CreateAbsoluteLegend accepts.
            int steps = legendBarColors.Length;
            if (steps < 2)
                return;

            glRectangle box = new glRectangle();
            box.Alpha = 255;
            box.Size = new SizeF(10.0f, 25.0f);
            box.Location = new PointF(10.0f, 0.0f);

            glTriangle triangle = new glTriangle(FontColor);
            triangle.Alpha = 255;
            triangle.Size = new SizeF(10.0f, 10.0f);
            triangle.Location = new PointF(10.0f, 0.0f);
            triangle.Angle = 270f;

            int i;
            int y = (WindowSize.Height - 27 * steps) / 2;
            y = y - 12;

            for (i = 0; i < steps; i++)
            {
                box.FillColor = legendBarColors[i];
                box.Location.Y = y + 25 * i + 2 * i;
                box.Draw();

                // activeColorIndex is shared with the gradient lookups, so it keeps pointing to
                // the last lookup of either kind.
                if (i == activeColorIndex)
                    triangle.Location.Y = box.Location.Y + 12.5f;
            }
            triangle.Draw();

            if (DisplayValues)
            {
                y = (WindowSize.Height - 27 * (steps)) / 2;
                GL.Translate(25f, y - 5, 0);
                GL.Color3(FontColor.R, FontColor.G, FontColor.B);
            }
        }
    }
}
