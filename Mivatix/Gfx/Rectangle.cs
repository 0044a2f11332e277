/*
 * Draws a filled rectangle of the given width and height, centred on its Location and turned about
 * the Z axis by Orientation.Yaw. It gives its area and perimeter from the two sides. Grid draws
 * one of these as the backdrop under its lines.
 */
using OpenTK.Graphics.OpenGL;

namespace Mivatix.Gfx
{
    internal class Rectangle : Object2D
    {
        #region Private data

        private float _height;
        private float _width;

        #endregion

        #region Construction

        public Rectangle()
        {
        }

        public Rectangle(float width, float height)
        {
            Width = width;
            Height = height;
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Makes the base class's protected Area public; it calls ComputeArea on every read.
        /// Perimeter does the same with ComputePerimeter.
        /// </summary>
        public double Area
        {
            get { return base.Area; }
        }

        public double Perimeter
        {
            get { return base.Perimeter; }
        }

        public float Width
        {
            get { return _width; }
            set { _width = value; }
        }

        public float Height
        {
            get { return _height; }
            set { _height = value; }
        }

        #endregion

        #region Public methods

        public override void Draw()
        {
            // Half-extents of the quad: a 4 by 2 rectangle has corners at (±2, ±1) before the
            // translate and rotate.
            float xSize = _width/2f;
            float ySize = _height/2f;

            Blend();

            GL.Color4(Red, Green, Blue, Alpha);
            GL.PushMatrix();
            GL.Translate(Location.x, Location.y, Location.z);
            // The rotation is applied after the translation, so the rectangle turns about its own
            // centre.
            GL.Rotate(Orientation.Yaw, 0f, 0f, 1f);

            GL.Begin(PrimitiveType.Quads);
            GL.Vertex3(xSize, ySize, 0f);
            GL.Vertex3(-xSize, ySize, 0f);
            GL.Vertex3(-xSize, -ySize, 0f);
            GL.Vertex3(xSize, -ySize, 0f);

            GL.End();
            GL.PopMatrix();
        }

        #endregion

        #region Protected methods

        protected override double ComputeArea()
        {
            return _width*_height;
        }

        protected override double ComputePerimeter()
        {
            // A 3 by 2 rectangle gives 2*(3+2) = 10, with an area of 6.
            return 2f*(_width + _height);
        }

        #endregion
    }
}
