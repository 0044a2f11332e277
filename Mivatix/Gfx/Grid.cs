using OpenTK.Graphics.OpenGL;

#pragma warning disable 169,1572,1574,1587,1591,1712,1573

namespace Mivatix.Gfx
{
    /// <summary>
    /// Line grid centred on Location on any mix of the XY, XZ and YZ planes, drawn over a filled
    /// backdrop.
    /// </summary>
    public class Grid : Object2D
    {
        #region Construction

        /// <summary>
        /// Defaults to a step of 1 and the XY plane only.
        /// </summary>
        public Grid(int Size)
        {
            _gridSize = Size;
            _stepSize = 1;
            _planeXY = true;
            _planeXZ = false;
            _planeYZ = false;
        }

        /// <summary>
        /// Construction.
        /// </summary>
        /// <param name="Size">The size of the grid.</param>
        /// <param name="Step">The step size.</param>
        /// <param name="PlaneXY">If true, draws the XY plane.</param>
        /// <param name="PlaneXZ">If true, draws the XZ plane.</param>
        /// <param name="PlaneYZ">If true, draws the YZ plane.</param>
        public Grid(int Size, int Step, bool PlaneXY, bool PlaneXZ, bool PlaneYZ)
        {
            _gridSize = Size;
            _stepSize = Step;
            _planeXY = PlaneXY;
            _planeXZ = PlaneXZ;
            _planeYZ = PlaneYZ;
        }

        #endregion
        #region Public properties

        public int Size
        {
            get { return _gridSize; }
        }

        #endregion
        #region Private data members

        private readonly int _gridSize;
        private readonly bool _planeXY;
        private readonly bool _planeXZ;
        private readonly bool _planeYZ;
        private readonly int _stepSize;

        #endregion
        #region Public methods

        /// <summary>
        /// Colour channels are 0 to 255 and transparency 0 to 100, clamped as in SetColor and
        /// Transparency.
        /// </summary>
        public void InitGLObject(int Red, int Green, int Blue, int Transparency)
        {
            SetColor(Red, Green, Blue);
            this.Transparency = Transparency;
        }

        /// <summary>
        /// Draws a 3D grid on the XY, XZ or YZ planes
        /// </summary>
        public override void Draw()
        {
            // The backdrop is drawn before the lines so the lines sit on top of it.
            var g = new Rectangle(_gridSize, _gridSize);
            g.SetColor((int) (Red*255), (int) (Green*255), (int) (Blue*255));
            g.Location = Location;
            // The backdrop takes the grid's own transparency, so it shares the lines' alpha.
            g.Transparency = Transparency;
            g.Draw();
            Blend();

            // Lines are always white with the grid's alpha; the colour set on the grid only tints
            // the backdrop.
            GL.Color4(1f, 1f, 1f, Alpha);
            GL.PushMatrix();
            GL.Translate(Location.x, Location.y, Location.z);

            Render();
            GL.PopMatrix();
        }

        #endregion
        #region Private methods

        /// <summary>
        /// Renders the grid.
        /// </summary>
        private void Render()
        {
            // Integer halving: size 10 with step 1 gives k from -5 to 5, 11 lines each way. Size
            // 11 also gives halfSize 5, so the lines span 10 while the backdrop spans 11.
            int halfSize = _gridSize/2;

            if (_planeXY)
            {
                // _stepSize must be positive, or these loops never end.
                for (int k = -halfSize; k <= halfSize; k += _stepSize)
                {
                    //This draws a line for every step size in the X axis
                    GL.Begin(PrimitiveType.Lines);
                    GL.Vertex3(k, -halfSize, 0f);
                    GL.Vertex3(k, halfSize, 0f);
                    GL.End();
                }

                for (int k = -halfSize; k <= halfSize; k += _stepSize)
                {
                    //This draws a line for every step size on the Y axis
                    GL.Begin(PrimitiveType.Lines);
                    GL.Vertex3(-halfSize, k, 0f);
                    GL.Vertex3(halfSize, k, 0f);
                    GL.End();
                }
            }

            if (_planeXZ)
            {
                for (int k = -halfSize; k <= halfSize; k += _stepSize)
                {
                    //This draws a line for every step size in the X axis
                    GL.Begin(PrimitiveType.Lines);
                    GL.Vertex3(k, 0f, -halfSize);
                    GL.Vertex3(k, 0f, halfSize);
                    GL.End();
                }

                for (int k = -halfSize; k <= halfSize; k += _stepSize)
                {
                    //This draws a line for every step size on the Z axis
                    GL.Begin(PrimitiveType.Lines);
                    GL.Vertex3(-halfSize, 0f, k);
                    GL.Vertex3(halfSize, 0f, k);
                    GL.End();
                }
            }

            if (_planeYZ)
            {
                for (int k = -halfSize; k <= halfSize; k += _stepSize)
                {
                    //This draws a line for every step size in the Y axis
                    GL.Begin(PrimitiveType.Lines);
                    GL.Vertex3(0f, k, -halfSize);
                    GL.Vertex3(0f, k, halfSize);
                    GL.End();
                }

                for (int k = -halfSize; k <= halfSize; k += _stepSize)
                {
                    //This draws a line for every step size on the Z axis
                    GL.Begin(PrimitiveType.Lines);
                    GL.Vertex3(0f, -halfSize, k);
                    GL.Vertex3(0f, halfSize, k);
                    GL.End();
                }
            }
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Computed from the full grid size, e.g. 10 gives area 100 and perimeter 40.
        /// </summary>
        protected override double ComputeArea()
        {
            return _gridSize*_gridSize;
        }

        protected override double ComputePerimeter()
        {
            return 4*_gridSize;
        }

        #endregion
    }
}
