/*
 * Draws a plus-shaped marker: two perpendicular line segments, each Size long, crossing at the XY
 * position of its Location. The Location's z is ignored, and area and perimeter are both zero.
 */
using OpenTK.Graphics.OpenGL;

namespace Mivatix.Gfx
{
    internal class Cross : Object2D
    {
        #region Private data

        private float _size;

        #endregion

        #region Construction

        public Cross()
        {
            _size = 1;
        }

        public Cross(float size)
        {
            _size = size;
        }

        #endregion

        #region Public properties

        public float Size
        {
            set
            {
                // Negative sizes are clamped to 0, which collapses both segments to a point. The
                // property has no getter.
                if (value < 0f) value = 0f;

                _size = value;
            }
        }
        #endregion

        #region Public methods

        public override void Draw()
        {
            // Half the size, so each segment runs from -edge to +edge; size 2 spans -1 to 1.
            float edge = _size/2f;

            Blend();

            GL.LineWidth(LineWidth);
            GL.PushMatrix();
            GL.Translate(Location.x, Location.y, 0f);

            GL.Begin(PrimitiveType.Lines);
            GL.Color4(Red, Green, Blue, Alpha);

            GL.Vertex3(edge, 0f, 0f);
            GL.Vertex3(-edge, 0f, 0f);
            GL.Vertex3(0f, edge, 0f);
            GL.Vertex3(0f, -edge, 0f);
            GL.End();

            GL.PopMatrix();
            GL.LineWidth(1f);
        }

        #endregion

        #region Protected methods

        protected override double ComputeArea()
        {
            return 0.0;
        }

        protected override double ComputePerimeter()
        {
            return 0.0;
        }

        #endregion
    }
}
