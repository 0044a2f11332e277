/*
 * Keeps a sparse grid of height samples and draws each filled cell as a coloured square. Points
 * snap to integer cell indices by dividing by the resolution and rounding. Four arrays split the
 * grid by the signs of those indices, so negative indices are stored as positive array positions.
 * Initialize sizes the arrays from a first batch of points, Update adds single points and grows an
 * array when needed, and Draw colours every filled cell by its height's offset from the mean,
 * optionally with a legend. Update and Draw do nothing before Initialize or after Destroy.
 */
using System.Drawing;
using OpenTK.Graphics.OpenGL;

namespace Mivatix.Gfx
{
    /// <summary>
    /// Holds the raw heightmap data.
    /// Raw data is accepted for size or not.
    /// Raw data is integer index, drawn map is scaled by resolution multiplier.
    /// </summary>
    public class glHeightMap2
    {
        /// <summary>
        /// Default band width for setColor, in height units times 100.
        /// </summary>
        private const byte DEFAULT_STEPSIZE = 5;
        private const byte ALPHA = 175;

        // Vertex color and height per grid cell, one array per quadrant
        private VertexData[,] Q0;
        private VertexData[,] Q1;
        private VertexData[,] Q2;
        private VertexData[,] Q3;

        // maximum index and meters between grid lines
        private int resolution;

        // the mean height the colors are relative to
        private float mean;

        private bool initialized;

        private Color backgroundColor;

        private glColorLegend colorLegend;
        /// <summary>
        /// Five colours shared by the legend and by setColor's five height bands, lowest band
        /// first.
        /// </summary>
        private readonly Color[] legendColors = { Color.Blue, Color.DodgerBlue, Color.Green, Color.Orange, Color.Red };
        private readonly string[] legendValues = {"-10", "-5", "0", "+5", "+10"};

        //<<<<<<<<<<<<Public>>>>>>>>>>>>
        public glHeightMap2()
        {
            Visible = true;
            ShowLegend = false;
            StepSize = DEFAULT_STEPSIZE;
        }

        /// <summary>
        /// Initialize the heightmap grid from an array of points with respect to the current
        /// resolultion setting
        /// </summary>
        /// <param name="MapCoordinates"></param>
        /// <param name="MapResolution"></param>
        public void Initialize(glPoint3D[] MapCoordinates, int MapResolution, float MeanHeight)
        {
            // Bounds start at 0, so every grid includes index 0 and, for non-empty input, each
            // array dimension is at least 1.
            int min = 0;
            int xmin, xmax, ymax, ymin;
            xmin = xmax = ymax = ymin = min;

            resolution = MapResolution;
            mean = MeanHeight;

            // A cell index is coordinate / resolution, rounded with Math.Round's default to-even
            // midpoint rule: with resolution 5, X 12.4 gives 2.48, which rounds to 2, and X -7.5
            // gives -1.5, which rounds to -2.
            if (MapCoordinates.Length != 0)
            {
                // Get the max and min 'x' coordinate values.
                // Get the max and min 'y' coordinate values.
                for (int i = 0; i < MapCoordinates.Length; i++)
                {
                    // as float => int
                    int xInt = (int)System.Math.Round(MapCoordinates[i].X / resolution, 0);
                    int yInt = (int)System.Math.Round(MapCoordinates[i].Y / resolution, 0);

                    xmin = System.Math.Min(xmin, xInt);
                    ymin = System.Math.Min(ymin, yInt);
                    xmax = System.Math.Max(xmax, xInt);
                    ymax = System.Math.Max(ymax, yInt);
                }

                // Create legend of absolute colors
                colorLegend = new glColorLegend();
                colorLegend.CreateAbsoluteLegend(legendColors, legendValues);
                colorLegend.DisplayValues = false;

                // Create the multiple arrays with the size already fitted for future +x +y values.
                Q0 = new VertexData[-xmin + 1, ymax + 1]; //we need index[x=0],[y=[0..n-1]
                // Example: xmin -3, xmax 2, ymin 0 and ymax 4 give Q0 4x5, Q1 3x5, Q2 3x1 and Q3
                // 4x1; index 0 on a mirrored axis is never written.
                Q1 = new VertexData[xmax + 1, ymax + 1];
                Q2 = new VertexData[xmax + 1, -ymin + 1];
                Q3 = new VertexData[-xmin + 1, -ymin + 1];

                for (int i = 0; i < MapCoordinates.Length; i++)
                {
                    int xInt = (int)System.Math.Round(MapCoordinates[i].X / resolution, 0);
                    int yInt = (int)System.Math.Round(MapCoordinates[i].Y / resolution, 0);
                    VertexData v;
                    v.vHeight = MapCoordinates[i].Z;
                    // The stored colour only marks the cell as filled, because DrawQuads skips
                    // empty colours and recolours the rest from height; a later point in the same
                    // cell overwrites the earlier one.
                    v.vColor = colorLegend.GetGradientColor(MapCoordinates[i].Z);

                    switch (GetQuadrant(xInt, yInt))
                    {
                        case 0:
                            Q0[-xInt, yInt] = v;
                            break;
                        case 1:
                            Q1[xInt, yInt] = v;
                            break;
                        case 2:
                            Q2[xInt, -yInt] = v;
                            break;
                        case 3:
                            Q3[-xInt, -yInt] = v;
                            break;
                    }
                }
            }
            else
            {
                colorLegend = new glColorLegend();
                colorLegend.CreateAbsoluteLegend(legendColors, legendValues);
                colorLegend.DisplayValues = false;
                // Empty input leaves 0x0 arrays, which Update grows on demand.
                Q0 = new VertexData[0, 0];
                Q1 = new VertexData[0, 0];
                Q2 = new VertexData[0, 0];
                Q3 = new VertexData[0, 0];
            }
            initialized = true;
        }

        /// <summary>
        /// call this everytime you want to add a new height value in the map
        /// </summary>
        /// <param name="MapCoordinate"></param>
        public void Update(glPoint3D MapCoordinate, float MeanHeight)
        {
            // Before Initialize, and after Destroy, the arrays are not set up.
            if (!initialized) return;

            int xInt = (int)System.Math.Round(MapCoordinate.X / resolution, 0);
            int yInt = (int)System.Math.Round(MapCoordinate.Y / resolution, 0);

            // The new mean shifts the colour band of every cell at the next draw, not just this
            // one.
            mean = MeanHeight;

            VertexData v;
            v.vHeight = MapCoordinate.Z;
            // Magenta only marks the cell as filled; the drawn colour comes from its height.
            v.vColor = Color.Magenta;

            switch (GetQuadrant(xInt, yInt))
            {
                case 0:
                    // The quadrant is grown before the write so the mirrored index is in range.
                    ResizeQuadrant(ref Q0, -xInt, yInt);
                    Q0[-xInt, yInt] = v;
                    break;
                case 1:
                    ResizeQuadrant(ref Q1, xInt, yInt);
                    Q1[xInt, yInt] = v;
                    break;
                case 2:
                    ResizeQuadrant(ref Q2, xInt, -yInt);
                    Q2[xInt, -yInt] = v;
                    break;
                case 3:
                    ResizeQuadrant(ref Q3, -xInt, -yInt);
                    Q3[-xInt, -yInt] = v;
                    break;
            }
        }

        /// <summary>
        /// Renders the height field onto the CoordinateSpace to draw the colors
        /// </summary>
        /// <param name="BackgroundColor"></param>
        public void Draw(Color BackgroundColor, Size WindowSize)
        {
            if (!initialized) return;
            if (!Visible) return;

            if (!BackgroundColor.Equals(backgroundColor))
            {
                backgroundColor = BackgroundColor;
            }

            DrawQuads();

            if (ShowLegend) colorLegend.Draw(WindowSize);
        }

        public void Destroy()
        {
            // With initialized cleared, Update and Draw return before touching the null arrays.
            initialized = false;
            Q0 = Q1 = Q2 = Q3 = null;
        }

        //<<<<<<<<<<<<Private>>>>>>>>>>>>
        /// <summary>
        /// Render grid onto gl using GL.PushMatrix and GL.PopMatrix
        /// around each cell.
        /// </summary>
        private void DrawQuads()
        {
            // Translation signs undo each quadrant's mirroring, so Q3[2, 1] is drawn centred at
            // (-2 * resolution, -resolution); PushMatrix and PopMatrix keep each cell's
            // translation from adding up.
            for (int x = 0; x < Q0.GetLength(0); x++)
                for (int y = 0; y < Q0.GetLength(1); y++)
                    if (Q0[x, y].vColor != Color.Empty)
                    {
                        setColor(Q0[x, y].vHeight);
                        GL.PushMatrix();
                        GL.Translate(-x * resolution, y * resolution, 0);
                        DrawQuad();
                        GL.PopMatrix();
                    }

            for (int x = 0; x < Q1.GetLength(0); x++)
                for (int y = 0; y < Q1.GetLength(1); y++)
                    if (Q1[x, y].vColor != Color.Empty)
                    {
                        setColor(Q1[x, y].vHeight);
                        GL.PushMatrix();
                        GL.Translate(x * resolution, y * resolution, 0);
                        DrawQuad();
                        GL.PopMatrix();
                    }

            for (int x = 0; x < Q2.GetLength(0); x++)
                for (int y = 0; y < Q2.GetLength(1); y++)
                    if (Q2[x, y].vColor != Color.Empty)
                    {
                        setColor(Q2[x, y].vHeight);
                        GL.PushMatrix();
                        GL.Translate(x * resolution, -y * resolution, 0);
                        DrawQuad();
                        GL.PopMatrix();
                    }

            for (int x = 0; x < Q3.GetLength(0); x++)
                for (int y = 0; y < Q3.GetLength(1); y++)
                    if (Q3[x, y].vColor != Color.Empty)
                    {
                        setColor(Q3[x, y].vHeight);
                        GL.PushMatrix();
                        GL.Translate(-x * resolution, -y * resolution, 0);
                        DrawQuad();
                        GL.PopMatrix();
                    }
        }
        /// <summary>
        /// Bands for StepSize s are below -2s, -2s up to but not including -s, -s to s, above s up
        /// to 2s, and above 2s, mapped to legendColors 0 to 4 and all drawn with ALPHA.
        /// </summary>
        private void setColor(float height)
        {
            // The offset is truncated toward zero: mean 100 and height 99.9375 give -6.25, which
            // becomes -6 and, with StepSize 5, falls in the second band.
            int midHeight = (int) ((height - mean) * 100f);

            //Setup color
            if (midHeight < -2 * StepSize)
            {
                GL.Color4(legendColors[0].R, legendColors[0].G, legendColors[0].B, ALPHA);
            }
            else if (midHeight >= -2 * StepSize && midHeight < -StepSize)
            {
                GL.Color4(legendColors[1].R, legendColors[1].G, legendColors[1].B, ALPHA);
            }
            else if (midHeight >= -StepSize && midHeight <= StepSize)
            {
                GL.Color4(legendColors[2].R, legendColors[2].G, legendColors[2].B, ALPHA);
            }
            else if (midHeight <= 2 * StepSize && midHeight > StepSize)
            {
                GL.Color4(legendColors[3].R, legendColors[3].G, legendColors[3].B, ALPHA);
            }
            else if (midHeight > 2 * StepSize)
            {
                GL.Color4(legendColors[4].R, legendColors[4].G, legendColors[4].B, ALPHA);
            }
        }
        private void DrawQuad()
        {
            // The square has side resolution and is centred on the origin, so cells translated by
            // multiples of resolution meet edge to edge.
            float halfResolution = resolution / 2.0f;

            //Actual draw code
            GL.Begin(PrimitiveType.Quads);
            GL.Vertex3(-halfResolution, halfResolution, 0f);
            GL.Vertex3(halfResolution, halfResolution, 0f);
            GL.Vertex3(halfResolution, -halfResolution, 0f);
            GL.Vertex3(-halfResolution, -halfResolution, 0f);
            GL.End();
        }
        /// <summary>
        /// Quadrant 0 is x &lt; 0 and y &gt;= 0, stored at [-x, y]; 1 is x &gt;= 0 and y &gt;= 0 at
        /// [x, y]; 2 is x &gt;= 0 and y &lt; 0 at [x, -y]; 3 is x &lt; 0 and y &lt; 0 at [-x, -y].
        /// </summary>
        private static byte GetQuadrant(int x, int y)
        {
            if (x < 0 && y >= 0)
                return 0;
            else if (x >= 0 && y >= 0)
                return 1;
            else if (x >= 0 && y < 0)
                return 2;
            else if (x < 0 && y < 0)
                return 3;
            else
                throw new System.ArgumentException("Invalid quadrant");
        }
        private static void ResizeQuadrant(ref VertexData[,] quadrant, int x, int y)
        {
            if (x >= quadrant.GetLength(0) || y >= quadrant.GetLength(1))
            {
                // Both dimensions grow, each to the larger of its current size and the requested
                // index plus 5; for example, a 3x4 array asked for index (7, 2) becomes 12x7.
                x = System.Math.Max(quadrant.GetLength(0), x + 5);
                y = System.Math.Max(quadrant.GetLength(1), y + 5);
                VertexData[,] temp = new VertexData[x, y];

                // Old cells keep their indices; the new cells are default, so DrawQuads skips
                // them.
                for (int i = 0; i < quadrant.GetLength(0); i++)
                    for (int ii = 0; ii < quadrant.GetLength(1); ii++)
                        temp[i, ii] = quadrant[i, ii];

                quadrant = temp;
            }
        }

        private struct VertexData
        {
            public float vHeight;
            /// <summary>
            /// A default instance has Color.Empty here, which DrawQuads treats as an unfilled cell.
            /// </summary>
            public Color vColor;
        }

        public bool Visible { get; set; }
        public bool ShowLegend { get; set; }
        /// <summary>
        /// Width of one colour band in setColor, in height units times 100.
        /// </summary>
        public int StepSize { get; set; }
    }
}
