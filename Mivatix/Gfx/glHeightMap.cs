/*
 * Builds a color-coded height grid and draws it with legacy OpenGL immediate-mode calls.
 * Initialize and then Update feed points into a vertex list keyed by rounded X and Y text. Each
 * point gets placeholder vertices at its eight grid neighbors, then the four quads (or six
 * triangles) that share it; these are stored as positions in that list. Every real height widens a
 * running min/max range, and glColorLegend builds a Min-Mid-Max gradient over that range to color
 * the vertices. Draw and Update do nothing until Initialize has run; Draw recolors when the
 * background changes, then emits the mesh and the legend, and Destroy empties the lists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using OpenTK.Graphics.OpenGL;

namespace Mivatix.Gfx
{
    /// <summary>
    /// A color mapped heightmap for visualizing gridded MIVATIX data
    /// </summary>
    public class glHeightMap
    {
        #region Constants

        /// <summary>
        /// Smallest height span the legend may cover; UpdateLegendScale pads narrower ranges to
        /// this width, 0.05 on each side of the middle.
        /// </summary>
        private const float MIN_LEGEND_SCALE = 0.1f;
        /// <summary>
        /// Marks placeholder vertices that hold no real height; such vertices get BackColor and are
        /// drawn at z 0. Initialize also starts maxHeight here so the first real height replaces
        /// it.
        /// </summary>
        private const float DO_NOT_USE_HEIGHT = -2E6f;

        private const int GRADIENT_STEPS = 5;   // default number of steps in the color gradient
        private const int LEGEND_DECIMALS = 2;  // default # of decimal places for values in color legend

        #endregion Constants

        #region Internal structures

        /// <summary>
        /// One grid point, kept by value in the vertices list, so changing any field means writing
        /// the whole entry back.
        /// </summary>
        private struct glHeightMapVertex
        {
            /// <summary>
            /// The 3D coordinate of the center of the vertex
            /// </summary>
            public glPoint3D Coord;

            /// <summary>
            /// Lookup key made from X and Y formatted with F0 (rounded to whole numbers) and joined
            /// by a dot, e.g. X 10, Y 20 gives "10.20". Z plays no part, so a new height at the
            /// same spot replaces the old vertex, and points that round to the same integers share
            /// a key.
            /// </summary>
            public string ID
            {
                get
                {
                    return string.Format("{0:F0}.{1:F0}", Coord.X, Coord.Y);
                }
            }

            /// <summary>
            /// The color associated with this vertex
            /// </summary>
            public Color Color;
        }

        /// <summary>
        /// One mesh triangle, holding positions in the vertices list rather than copies of the
        /// points.
        /// </summary>
        private struct glHeightMapTriangle
        {
            /// <summary>
            /// A unique identifier associated with this triangle, useful when creating surface meshes
            /// </summary>
            public string ID;

            /// <summary>
            /// The index of the first local vertex
            /// </summary>
            public int VertexIndex0;

            /// <summary>
            /// The index of the second local vertex
            /// </summary>
            public int VertexIndex1;

            /// <summary>
            /// The index of the third local vertex
            /// </summary>
            public int VertexIndex2;

            /// <summary>
            /// Each vertex names two triangles: ".1" when the second vertex lies lower in Y than
            /// the first, else ".0". CheckForSurroundingTriangles always passes the cell corner
            /// with the largest X and Y first, so ".0" is the half above the cell's min-to-max
            /// diagonal and ".1" the half below it.
            /// </summary>
            public static string GetID(glHeightMapVertex Vertex0, glHeightMapVertex Vertex1)
            {
                if (Vertex1.Coord.Y < Vertex0.Coord.Y)
                {
                    return Vertex0.ID + ".1";
                }
                return Vertex0.ID + ".0";
            }
        }

        /// <summary>
        /// One grid cell. CheckForSurroundingQuads sets its ID to the ID of the corner with the
        /// largest X and Y and stores corners from that one, then its -X neighbor, the diagonal
        /// corner and its -Y neighbor, which runs counterclockwise with Y up.
        /// </summary>
        private struct glHeightMapQuad
        {
            /// <summary>
            /// A unique identifier associated with this quad, useful when creating surface meshes
            /// </summary>
            public string ID;

            /// <summary>
            /// The index of the local vertex in the southwest corner
            /// </summary>
            public int VertexIndex0;

            /// <summary>
            /// The index of the local vertex in the northwest corner
            /// </summary>
            public int VertexIndex1;

            /// <summary>
            /// The index of the local vertex in the northeast corner
            /// </summary>
            public int VertexIndex2;

            /// <summary>
            /// The index of the local vertex in the southeast corner
            /// </summary>
            public int VertexIndex3;
        }

        #endregion Internal structures

        #region Internal members

        /// <summary>
        /// Opacity written by Transparency and sent with every vertex color in the draw methods.
        /// </summary>
        private byte alpha;
        private bool initialized;
        /// <summary>
        /// Grid spacing; neighbors are looked up and placeholders placed exactly this far apart in
        /// X and Y.
        /// </summary>
        private int resolution;
        private int gradientSteps;

        /// <summary>
        /// Running range of real heights; midHeight and scale are its center and half-width, kept
        /// in step by UpdateLegendScale.
        /// </summary>
        private float maxHeight;
        private float midHeight;
        private float minHeight;
        private float scale;

        /// <summary>
        /// Chooses triangles over quads in Initialize, Update and Draw; readonly, so only the
        /// constructor sets it.
        /// </summary>
        private readonly bool triangleMesh;
        private readonly glColorLegend colorLegend;
        /// <summary>
        /// Grows only by Add and changes only by in-place replacement until Destroy, so the
        /// positions stored in triangles and quads stay valid.
        /// </summary>
        private readonly List<glHeightMapVertex> vertices;
        private readonly List<glHeightMapTriangle> triangles;
        private readonly List<glHeightMapQuad> quads;

        /// <summary>
        /// Gradient colors; changes take effect only when the legend is next rebuilt (GradientSteps
        /// change, Initialize, or an Update that moves the height range).
        /// </summary>
        public Color MaxColor;
        public Color MidColor;
        public Color MinColor;
        /// <summary>
        /// Color given to placeholder vertices; Draw overwrites it with the window background.
        /// </summary>
        public Color BackColor;

        #endregion Internal members

        #region Public members

        /// <summary>
        /// Gets or sets the transparency of the heightmap
        /// </summary>
        public int Transparency
        {
            // Inverse of the setter: alpha 178 gives 100 * (1 - 178/255) = 30.19, truncated to 30.
            get { return (int)(100f * (1f - alpha / 255f)); }
            set
            {
                // Out-of-range percentages clamp: below 0 is fully opaque, above 100 fully clear.
                if(value < 0)
                {
                    alpha = 255;
                }
                else if(value > 100)
                {
                    alpha = 0;
                }
                else
                {
                    // Example: 30 gives 255 * 0.7 = 178.5, truncated to 178.
                    alpha = (byte)(255f * (1f - value / 100f));
                }
            }
        }

        /// <summary>
        /// Indicates if the heightmap is drawn using wireframe mode
        /// </summary>
        public bool Wireframe { get; set; }

        /// <summary>
        /// Indicates if the color legend is visible
        /// </summary>
        public bool ShowLegend { get; set; }

        /// <summary>
        /// Indicates if the heightmap is visible
        /// </summary>
        public bool Visible { get; set; }

        /// <summary>
        /// Indicates if the heightmap is 3D or just a 2D height map
        /// </summary>
        public bool True3D { get; set; }
        
        /// <summary>
        /// Gets or sets the number of steps used to generate the color legend's gradient
        /// </summary>
        public int GradientSteps
        {
            get { return gradientSteps; }
            set
            {
                // Setting the current value skips the rebuild.
                if (gradientSteps == value) return;
                // Only 3, 5 and 7 are accepted; other values are dropped without notice. A change
                // rebuilds the legend over the current height range and recolors every vertex.
                if(value == 3 || value == GRADIENT_STEPS || value == 7)
                {
                    gradientSteps = value;
                    colorLegend.CreateLinearGradient(
                        new Color[] {MinColor, MidColor, MaxColor},
                        minHeight, maxHeight, GradientSteps, LEGEND_DECIMALS);
                    UpdateVertexColors();
                }
            }
        }
        #endregion Public members

        #region Constructor

        public glHeightMap()
        {
            // false selects the quad paths everywhere.
            triangleMesh = false;
            vertices = new List<glHeightMapVertex>();
            triangles = new List<glHeightMapTriangle>();
            quads = new List<glHeightMapQuad>();

            MaxColor = Color.Lime;
            MidColor = Color.Yellow;
            MinColor = Color.Red;
            BackColor = Color.Orange;
            colorLegend = new glColorLegend();

            True3D = false;
            Visible = true;
            Wireframe = false;
            ShowLegend = true;
            // Goes through the property, giving alpha 178.
            Transparency = 30;
            // Sets the field rather than the property, so no gradient is built and no recolor runs
            // before any heights exist.
            gradientSteps = GRADIENT_STEPS;
        }

        #endregion Constructor

        #region Methods

        /// <summary>
        /// Initializes the heightmap.
        /// </summary>
        /// <param name="MapCoordinates">The spatial coordinates to retrieve heights from</param>
        /// <param name="MapResolution">The resolution of each vertex in the heightmap</param>
        public void Initialize(glPoint3D[] MapCoordinates, int MapResolution)
        {
            // Adds to whatever the lists already hold; only Destroy empties them. One struct is
            // reused for every point, which is harmless because Add and the list indexer store
            // copies.
            glHeightMapVertex vertex = new glHeightMapVertex();
            resolution = MapResolution;
            // Opposite sentinels so the first real height becomes both the minimum and the
            // maximum.
            maxHeight = DO_NOT_USE_HEIGHT;
            minHeight = (float)(2e6);
            for (int i = 0; i < MapCoordinates.Length; i++)
            {
                vertex.Coord.X = MapCoordinates[i].X;
                vertex.Coord.Y = MapCoordinates[i].Y;
                vertex.Coord.Z = MapCoordinates[i].Z;
                // Only real points widen the range; placeholders never pass through here. The
                // returned flag is ignored because the gradient is built once after the loop.
                UpdateLegendScale(vertex.Coord.Z);
                // Color is still default here; UpdateVertexColors assigns it after the loop.
                int vertexindex = GetVertexIndex(vertex.ID);
                if (vertexindex == -1)
                {
                    vertices.Add(vertex);
                }
                else
                {
                    // Replacing in place, often a placeholder left by an earlier neighbor, keeps
                    // the positions held by quads and triangles valid.
                    vertices[vertexindex] = vertex;
                }
                // Placeholders must exist first, because the quad and triangle builders throw if
                // any neighbor they look up is missing.
                CheckForSurroundingVertices(vertex);
                if (triangleMesh)
                {
                    CheckForSurroundingTriangles(vertex);
                }
                else
                {
                    CheckForSurroundingQuads(vertex);
                }
            }
            // With no points the legend is left unbuilt, yet initialized is still set.
            if (vertices.Count > 0)
            {
                colorLegend.CreateLinearGradient(
                    new Color[] { MinColor, MidColor, MaxColor },
                    minHeight, maxHeight, GradientSteps, LEGEND_DECIMALS);
                UpdateVertexColors();
            }
            initialized = true;
        }

        /// <summary>
        /// Adds or replaces one point after Initialize; before that the call is ignored.
        /// </summary>
        public void Update(glPoint3D MapCoordinate)
        {
            if (!initialized)
                return;
            glHeightMapVertex vertex = new glHeightMapVertex();
            vertex.Coord.X = MapCoordinate.X;
            vertex.Coord.Y = MapCoordinate.Y;
            vertex.Coord.Z = MapCoordinate.Z;
            // When this point moves either bound, the legend is rebuilt and all vertices recolored
            // before this point's own color is taken.
            if(UpdateLegendScale(vertex.Coord.Z))
            {
                colorLegend.CreateLinearGradient(
                    new Color[] { MinColor, MidColor, MaxColor },
                    minHeight, maxHeight, GradientSteps, LEGEND_DECIMALS);
                UpdateVertexColors();
            }
            // Colored here, unlike in Initialize, because no bulk recolor follows.
            vertex.Color = colorLegend.GetGradientColor(vertex.Coord.Z);
            
            int vertexindex = GetVertexIndex(vertex.ID);
            if (vertexindex == -1)
            {
                vertices.Add(vertex);
            }
            else
            {
                vertices[vertexindex] = vertex;
            }
            // Same neighbor and mesh steps as Initialize, in the same order.
            CheckForSurroundingVertices(vertex);
            if (triangleMesh)
            {
                CheckForSurroundingTriangles(vertex);
            }
            else
            {
                CheckForSurroundingQuads(vertex);
            }
        }

        public void Draw(Color BackgroundColor, Size WindowSize)
        {
            if (!initialized)
                return;
            if (!Visible)
                return;

            // check to see if we have to update the colors of the heightmap
            if (!BackgroundColor.Equals(BackColor))
            {
                // Keeps placeholders matched to the window color; legend text turns white on black
                // and black otherwise. Color.Equals compares more than the ARGB value, so a black
                // built with FromArgb is not equal to Color.Black.
                BackColor = BackgroundColor;
                if(BackColor.Equals(Color.Black))
                    colorLegend.FontColor = Color.White;
                else
                    colorLegend.FontColor = Color.Black;
                // Placeholders pick up the new BackColor here.
                UpdateVertexColors();
            }
            
            if (triangleMesh)
            {
                DrawTriangleMesh();
            }
            else
            {
                DrawQuadMesh();
            }

            // Legend is drawn last, after the mesh.
            if (ShowLegend)
                colorLegend.Draw(WindowSize);
        }

        /// <summary>
        /// Clears all geometry and blocks Draw and Update until Initialize runs again; the height
        /// range and legend are left as they were.
        /// </summary>
        public void Destroy()
        {
            initialized = false;
            vertices.Clear();
            triangles.Clear();
            quads.Clear();
        }

        #endregion Methods

        #region Private methods

        /// <summary>
        /// Widens min/max to include Height, then recomputes center and half-width. Spans under
        /// MIN_LEGEND_SCALE are padded to 0.05 either side of their center: a first height of 5
        /// gives min 4.95, max 5.05, scale 0.05, mid 5. Returns true when either stored bound
        /// changed.
        /// </summary>
        private bool UpdateLegendScale(float Height)
        {
            float prevMax = maxHeight;
            float prevMin = minHeight;
            maxHeight = Math.Max(maxHeight, Height);
            minHeight = Math.Min(minHeight, Height);
            if (maxHeight - minHeight < MIN_LEGEND_SCALE)
            {
                midHeight = maxHeight - (maxHeight - minHeight) / 2;
                maxHeight = midHeight + 0.05f;
                minHeight = midHeight - 0.05f;
            }
            // scale is half the span: min 0 and max 10 give scale 5 and mid 5.
            scale = (maxHeight - minHeight) / 2;
            midHeight = maxHeight - scale;

            return (prevMax != maxHeight || prevMin != minHeight);
        }

        /// <summary>
        /// Rebuilds each entry because List indexing returns a copy of the struct, and setting a
        /// field on that copy would leave the list unchanged. Placeholders get BackColor, real
        /// points their gradient color.
        /// </summary>
        private void UpdateVertexColors()
        {
            glHeightMapVertex vertex = new glHeightMapVertex();
            for (int i = 0; i < vertices.Count; i++)
            {
                vertex.Coord = vertices[i].Coord;
                if (vertex.Coord.Z == DO_NOT_USE_HEIGHT)
                {
                    vertex.Color = BackColor;
                }
                else
                {
                    vertex.Color = colorLegend.GetGradientColor(vertex.Coord.Z);
                }
                vertices[i] = vertex;
            }
        }

        /// <summary>
        /// Blends linearly from MidColor at midHeight toward MaxColor above or MinColor below, by
        /// distance divided by scale, with the shared alpha. Example: range 0 to 10 (mid 5, scale
        /// 5) and height 7.5 give percent 0.5, halfway between Yellow and Lime: (127, 255, 0).
        /// </summary>
        private Color GetVertexColor(float Height)
        {
            if (Height == DO_NOT_USE_HEIGHT)
                return BackColor;

            float percent;
            int red, green, blue;
            if (Height >= midHeight)
            {
                percent = (Height - midHeight) / scale;
                red = (int)(MidColor.R * (1 - percent) + MaxColor.R * percent);
                green = (int)(MidColor.G * (1 - percent) + MaxColor.G * percent);
                blue = (int)(MidColor.B * (1 - percent) + MaxColor.B * percent);
            }
            else
            {
                percent = (midHeight - Height) / scale;
                red = (int)(MidColor.R * (1 - percent) + MinColor.R * percent);
                green = (int)(MidColor.G * (1 - percent) + MinColor.G * percent);
                blue = (int)(MidColor.B * (1 - percent) + MinColor.B * percent);
            }

            return Color.FromArgb(alpha, red, green, blue);
        }

        /// <summary>
        /// Builds the four quads around the vertex, one per cell it corners. Slots hold offsets in
        /// resolution steps: 0 (0,0), 1 (-1,0), 2 (-1,-1), 3 (0,-1), 4 (1,-1), 5 (1,0), 6 (1,1), 7
        /// (0,1), 8 (-1,1). A quad is added only when its ID is not yet present, so revisiting a
        /// point adds nothing.
        /// </summary>
        private void CheckForSurroundingQuads(glHeightMapVertex vertex)
        {
            int[] vertexindex = new int[9];
            glHeightMapQuad quad = new glHeightMapQuad();

            // Check all needed vertices
            vertexindex[0] = GetVertexIndex(GetVertexId(vertex, 0, 0));
            vertexindex[1] = GetVertexIndex(GetVertexId(vertex, -1, 0));
            vertexindex[2] = GetVertexIndex(GetVertexId(vertex, -1, -1));
            vertexindex[3] = GetVertexIndex(GetVertexId(vertex, 0, -1));
            vertexindex[4] = GetVertexIndex(GetVertexId(vertex, 1, -1));
            vertexindex[5] = GetVertexIndex(GetVertexId(vertex, 1, 0));
            vertexindex[6] = GetVertexIndex(GetVertexId(vertex, 1, 1));
            vertexindex[7] = GetVertexIndex(GetVertexId(vertex, 0, 1));
            vertexindex[8] = GetVertexIndex(GetVertexId(vertex, -1, 1));
            // Every shown caller runs CheckForSurroundingVertices first, which adds all eight
            // neighbors.
            for (int i = 0; i < 9; i++)
            {
                if (vertexindex[i] == -1)
                {
                    throw new Exception("Insufficient vertices to generate quads");
                }
            }

            // Cell below and left of the vertex, keyed by the vertex itself as its max-X, max-Y
            // corner.
            quad.ID = vertices[vertexindex[0]].ID;
            if(GetQuadIndex(quad.ID) == -1)
            {
                quad.VertexIndex0 = vertexindex[0];
                quad.VertexIndex1 = vertexindex[1];
                quad.VertexIndex2 = vertexindex[2];
                quad.VertexIndex3 = vertexindex[3];
                quads.Add(quad);
            }

            // Cell below and right, keyed by the (1,0) neighbor.
            quad.ID = vertices[vertexindex[5]].ID;
            if (GetQuadIndex(quad.ID) == -1)
            {
                quad.VertexIndex0 = vertexindex[5];
                quad.VertexIndex1 = vertexindex[0];
                quad.VertexIndex2 = vertexindex[3];
                quad.VertexIndex3 = vertexindex[4];
                quads.Add(quad);
            }

            // Cell above and right, keyed by the (1,1) neighbor.
            quad.ID = vertices[vertexindex[6]].ID;
            if (GetQuadIndex(quad.ID) == -1)
            {
                quad.VertexIndex0 = vertexindex[6];
                quad.VertexIndex1 = vertexindex[7];
                quad.VertexIndex2 = vertexindex[0];
                quad.VertexIndex3 = vertexindex[5];
                quads.Add(quad);
            }

            // Cell above and left, keyed by the (0,1) neighbor.
            quad.ID = vertices[vertexindex[7]].ID;
            if (GetQuadIndex(quad.ID) == -1)
            {
                quad.VertexIndex0 = vertexindex[7];
                quad.VertexIndex1 = vertexindex[8];
                quad.VertexIndex2 = vertexindex[1];
                quad.VertexIndex3 = vertexindex[0];
                quads.Add(quad);
            }
        }

        /// <summary>
        /// Builds the six triangles touching the vertex; each cell is cut along the diagonal from
        /// its min corner to its max corner. Slots hold offsets 0 (0,0), 1 (-1,0), 2 (-1,-1), 3
        /// (0,-1), 4 (1,0), 5 (1,1), 6 (0,1). The lower-left and upper-right cells have that
        /// diagonal through the vertex and give both halves; the other two cells give one half
        /// each.
        /// </summary>
        private void CheckForSurroundingTriangles(glHeightMapVertex vertex)
        {
            int[] vertexindex = new int[7];
            glHeightMapTriangle triangle = new glHeightMapTriangle();

            // Check all needed vertices
            vertexindex[0] = GetVertexIndex(GetVertexId(vertex, 0, 0));
            vertexindex[1] = GetVertexIndex(GetVertexId(vertex, -1, 0));
            vertexindex[2] = GetVertexIndex(GetVertexId(vertex, -1, -1));
            vertexindex[3] = GetVertexIndex(GetVertexId(vertex, 0, -1));
            vertexindex[4] = GetVertexIndex(GetVertexId(vertex, 1, 0));
            vertexindex[5] = GetVertexIndex(GetVertexId(vertex, 1, 1));
            vertexindex[6] = GetVertexIndex(GetVertexId(vertex, 0, 1));
            for (int i = 0; i < 7; i++)
            {
                if (vertexindex[i] == -1)
                {
                    throw new Exception("Insufficient vertices to generate triangles");
                }
            }

            // Upper half of the lower-left cell, ID ".0" because both vertices share Y.
            triangle.ID = glHeightMapTriangle.GetID(vertices[vertexindex[0]], vertices[vertexindex[1]]);
            if(GetTriangleIndex(triangle.ID) == -1)
            {
                triangle.VertexIndex0 = vertexindex[0];
                triangle.VertexIndex1 = vertexindex[1];
                triangle.VertexIndex2 = vertexindex[2];
                triangles.Add(triangle);
            }

            // Lower half of the same cell, ID ".1" because (-1,-1) lies lower.
            triangle.ID = glHeightMapTriangle.GetID(vertices[vertexindex[0]], vertices[vertexindex[2]]);
            if (GetTriangleIndex(triangle.ID) == -1)
            {
                triangle.VertexIndex0 = vertexindex[0];
                triangle.VertexIndex1 = vertexindex[2];
                triangle.VertexIndex2 = vertexindex[3];
                triangles.Add(triangle);
            }

            // Upper half of the lower-right cell, keyed by the (1,0) neighbor.
            triangle.ID = glHeightMapTriangle.GetID(vertices[vertexindex[4]], vertices[vertexindex[0]]);
            if (GetTriangleIndex(triangle.ID) == -1)
            {
                triangle.VertexIndex0 = vertexindex[4];
                triangle.VertexIndex1 = vertexindex[0];
                triangle.VertexIndex2 = vertexindex[3];
                triangles.Add(triangle);
            }

            // Lower half of the upper-right cell, keyed by the (1,1) neighbor.
            triangle.ID = glHeightMapTriangle.GetID(vertices[vertexindex[5]], vertices[vertexindex[0]]);
            if (GetTriangleIndex(triangle.ID) == -1)
            {
                triangle.VertexIndex0 = vertexindex[5];
                triangle.VertexIndex1 = vertexindex[0];
                triangle.VertexIndex2 = vertexindex[4];
                triangles.Add(triangle);
            }

            // Upper half of the upper-right cell.
            triangle.ID = glHeightMapTriangle.GetID(vertices[vertexindex[5]], vertices[vertexindex[6]]);
            if (GetTriangleIndex(triangle.ID) == -1)
            {
                triangle.VertexIndex0 = vertexindex[5];
                triangle.VertexIndex1 = vertexindex[6];
                triangle.VertexIndex2 = vertexindex[0];
                triangles.Add(triangle);
            }

            // Lower half of the upper-left cell, keyed by the (0,1) neighbor.
            triangle.ID = glHeightMapTriangle.GetID(vertices[vertexindex[6]], vertices[vertexindex[1]]);
            if (GetTriangleIndex(triangle.ID) == -1)
            {
                triangle.VertexIndex0 = vertexindex[6];
                triangle.VertexIndex1 = vertexindex[1];
                triangle.VertexIndex2 = vertexindex[0];
                triangles.Add(triangle);
            }
        }

        /// <summary>
        /// Adds a placeholder at each of the eight grid neighbors that has no vertex yet, walking
        /// clockwise from (+1,0) to (+1,+1) by moving one coordinate per step. Placeholders carry
        /// DO_NOT_USE_HEIGHT and BackColor and never touch the height range; a later real point
        /// with the same key replaces them.
        /// </summary>
        private void CheckForSurroundingVertices(glHeightMapVertex vertex)
        {
            glHeightMapVertex newvertex = new glHeightMapVertex();
            newvertex.Color = BackColor;
            newvertex.Coord.X = vertex.Coord.X;
            newvertex.Coord.Y = vertex.Coord.Y;
            newvertex.Coord.Z = DO_NOT_USE_HEIGHT;
            newvertex.Coord.X += resolution;
            if (GetVertexIndex(newvertex.ID) == -1)
                vertices.Add(newvertex);
            newvertex.Coord.Y -= resolution;
            if(GetVertexIndex(newvertex.ID) == -1)
                vertices.Add(newvertex);
            newvertex.Coord.X -= resolution;
            if(GetVertexIndex(newvertex.ID) == -1)
                vertices.Add(newvertex);
            newvertex.Coord.X -= resolution;
            if(GetVertexIndex(newvertex.ID) == -1)
                vertices.Add(newvertex);
            newvertex.Coord.Y += resolution;
            if(GetVertexIndex(newvertex.ID) == -1)
                vertices.Add(newvertex);
            newvertex.Coord.Y += resolution;
            if(GetVertexIndex(newvertex.ID) == -1)
                vertices.Add(newvertex);
            newvertex.Coord.X += resolution;
            if(GetVertexIndex(newvertex.ID) == -1)
                vertices.Add(newvertex);
            newvertex.Coord.X += resolution;
            if(GetVertexIndex(newvertex.ID) == -1)
                vertices.Add(newvertex);
        }

        /// <summary>
        /// Linear search by ID over a snapshot of the list, returning the first matching position
        /// or -1; the worst case walks the whole list.
        /// </summary>
        private decimal GetQuadIndex(string ID)
        {
            int index = 0;
            glHeightMapQuad[] points = quads.ToArray();
            foreach (glHeightMapQuad point in points)
            {
                if (point.ID == ID)
                    return index;
                index++;
            }
            return -1;
        }

        /// <summary>
        /// Same search over triangles.
        /// </summary>
        private int GetTriangleIndex(string ID)
        {
            int index = 0;
            glHeightMapTriangle[] points = triangles.ToArray();
            foreach (glHeightMapTriangle point in points)
            {
                if (point.ID == ID)
                    return index;
                index++;
            }
            return -1;
        }

        /// <summary>
        /// Same search over vertices; called several times for every inserted point.
        /// </summary>
        private int GetVertexIndex(string ID)
        {
            int index = 0;
            glHeightMapVertex[] points = vertices.ToArray();
            foreach (glHeightMapVertex point in points)
            {
                if (point.ID == ID)
                    return index;
                index++;
            }
            return -1;
        }

        /// <summary>
        /// Key a vertex would have at an offset given in whole resolution steps, e.g. (10,20) with
        /// resolution 5 and offset (1,-1) gives "15.15". Z is not needed for the key.
        /// </summary>
        private string GetVertexId(glHeightMapVertex vertex, int xOffset, int yOffset)
        {
            glHeightMapVertex tmpvertex = new glHeightMapVertex();
            tmpvertex.Coord.X = vertex.Coord.X + (xOffset * resolution);
            tmpvertex.Coord.Y = vertex.Coord.Y + (yOffset * resolution);

            return tmpvertex.ID;
        }

        /// <summary>
        /// Returns the Z-value (height) of the vertex for use in 3D mode
        /// </summary>
        /// <param name="VertexHeight">the Z-value (height) of the vertex</param>
        private float GetZValue(float VertexHeight)
        {
            // Placeholders sit flat at z 0.
            if(VertexHeight == DO_NOT_USE_HEIGHT)
            {
                return 0;
            }
            // Real heights are centered on the range middle: range 0 to 10 puts height 8 at z 3.
            return VertexHeight - midHeight;
        }

        #endregion Private methods

        #region Private drawing methods

        /// <summary>
        /// Each triangle gets its own Begin/End pair; wireframe draws each as a closed outline with
        /// LineLoop. Every vertex sends its RGB with the shared alpha, not the alpha stored in its
        /// color.
        /// </summary>
        void DrawTriangleMesh()
        {
            // Stays 0 unless True3D, which gives a flat map.
            float z = 0;
            // Local copy shadows the field for the loop.
            glHeightMapTriangle[] triangles = this.triangles.ToArray();
            for (int i = 0; i < triangles.Length; i++)
            {
                if (Wireframe)
                {
                    GL.Begin(PrimitiveType.LineLoop);
                }
                else
                {
                    GL.Begin(PrimitiveType.Triangles);
                }
                GL.Color4(vertices[triangles[i].VertexIndex0].Color.R,
                    vertices[triangles[i].VertexIndex0].Color.G,
                    vertices[triangles[i].VertexIndex0].Color.B,
                    alpha);
                if (True3D)
                    z = GetZValue(vertices[triangles[i].VertexIndex0].Coord.Z);
                GL.Vertex3(
                    vertices[triangles[i].VertexIndex0].Coord.X,
                    vertices[triangles[i].VertexIndex0].Coord.Y,
                    z);
                GL.Color4(vertices[triangles[i].VertexIndex1].Color.R,
                    vertices[triangles[i].VertexIndex1].Color.G,
                    vertices[triangles[i].VertexIndex1].Color.B,
                    alpha);
                if (True3D)
                    z = GetZValue(vertices[triangles[i].VertexIndex1].Coord.Z);
                GL.Vertex3(
                    vertices[triangles[i].VertexIndex1].Coord.X, 
                    vertices[triangles[i].VertexIndex1].Coord.Y,
                    z);
                GL.Color4(vertices[triangles[i].VertexIndex2].Color.R,
                    vertices[triangles[i].VertexIndex2].Color.G,
                    vertices[triangles[i].VertexIndex2].Color.B,
                    alpha);
                if (True3D)
                    z = GetZValue(vertices[triangles[i].VertexIndex2].Coord.Z);
                GL.Vertex3(
                    vertices[triangles[i].VertexIndex2].Coord.X,
                    vertices[triangles[i].VertexIndex2].Coord.Y,
                    z);
                GL.End();
            }
        }

        /// <summary>
        /// Same scheme as DrawTriangleMesh, with four corners per quad sent in their stored order.
        /// </summary>
        void DrawQuadMesh()
        {
            // Stays 0 unless True3D, which gives a flat map.
            float z = 0;
            glHeightMapQuad[] quads = this.quads.ToArray();
            for (int i = 0; i < quads.Length; i++)
            {
                if (Wireframe)
                {
                    GL.Begin(PrimitiveType.LineLoop);
                }
                else
                {
                    GL.Begin(PrimitiveType.Quads);
                }
                GL.Color4(vertices[quads[i].VertexIndex0].Color.R,
                    vertices[quads[i].VertexIndex0].Color.G,
                    vertices[quads[i].VertexIndex0].Color.B,
                    alpha);
                if (True3D)
                    z = GetZValue(vertices[quads[i].VertexIndex0].Coord.Z);
                GL.Vertex3(
                    vertices[quads[i].VertexIndex0].Coord.X,
                    vertices[quads[i].VertexIndex0].Coord.Y,
                    z);
                GL.Color4(vertices[quads[i].VertexIndex1].Color.R,
                    vertices[quads[i].VertexIndex1].Color.G,
                    vertices[quads[i].VertexIndex1].Color.B,
                    alpha);
                if (True3D)
                    z = GetZValue(vertices[quads[i].VertexIndex1].Coord.Z);
                GL.Vertex3(
                    vertices[quads[i].VertexIndex1].Coord.X,
                    vertices[quads[i].VertexIndex1].Coord.Y,
                    z);
                GL.Color4(vertices[quads[i].VertexIndex2].Color.R,
                    vertices[quads[i].VertexIndex2].Color.G,
                    vertices[quads[i].VertexIndex2].Color.B,
                    alpha);
                if (True3D)
                    z = GetZValue(vertices[quads[i].VertexIndex2].Coord.Z);
                GL.Vertex3(
                    vertices[quads[i].VertexIndex2].Coord.X,
                    vertices[quads[i].VertexIndex2].Coord.Y,
                    z);
                GL.Color4(vertices[quads[i].VertexIndex3].Color.R,
                    vertices[quads[i].VertexIndex3].Color.G,
                    vertices[quads[i].VertexIndex3].Color.B,
                    alpha);
                if (True3D)
                    z = GetZValue(vertices[quads[i].VertexIndex3].Coord.Z);
                GL.Vertex3(
                    vertices[quads[i].VertexIndex3].Coord.X,
                    vertices[quads[i].VertexIndex3].Coord.Y,
                    z);
                GL.End();
            }
        }

        #endregion Private drawing methods
    }
}
