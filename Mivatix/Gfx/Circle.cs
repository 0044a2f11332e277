/*
 * Draws a circle outline of a given radius, centred on its Location in the XY plane, as a closed
 * line loop of 100 points. It uses the colour, alpha and line width inherited from Object2D, and
 * gives its area and perimeter from the radius.
 */
using System;
using OpenTK.Graphics.OpenGL;

#pragma warning disable 169,1572,1574,1587,1591,1712,1573

namespace Mivatix.Gfx
{
    internal class Circle : Object2D
    {
        #region Constants

        private const int CIRCLE_POINTS = 100;

        #endregion

        #region Private data

        private float _radius;

        #endregion

        #region Construction

        public Circle()
        {
            _radius = 1f;
        }

        public Circle(float radius)
        {
            _radius = radius;
        }

        #endregion

        #region Public properties

        public double Area
        {
            // Makes the base class's protected Area public; it calls ComputeArea below on every
            // read. Perimeter works the same way.
            get { return base.Area; }
        }

        public double Perimeter
        {
            get { return base.Perimeter; }
        }

        public float Radius
        {
            get { return _radius; }
            set { _radius = value; }
        }
        #endregion

        #region Public methods

        public override void Draw()
        {
            Blend();

            GL.Color4(Red, Green, Blue, Alpha);
            GL.LineWidth(LineWidth);
            GL.PushMatrix();
            GL.Translate(Location.x, Location.y, Location.z);

            GL.Begin(PrimitiveType.LineLoop);
            for (int k = 0; k < CIRCLE_POINTS; k++)
            {
                // Angle of point k in radians, in steps of 2π/100. For example, k = 25 gives π/2
                // and the vertex (0, radius).
                float alpha = 2f*(float) Math.PI*k/CIRCLE_POINTS;
                GL.Vertex2((float) Math.Cos(alpha)*_radius, (float) Math.Sin(alpha)*_radius);
            }
            GL.End();


            GL.PopMatrix();
            // Line width is put back to 1 so later drawing doesn't inherit this circle's width.
            GL.LineWidth(1f);
        }

        #endregion

        #region Protected methods

        protected override double ComputeArea()
        {
            // Radius 2 gives 4π, about 12.57.
            return Math.PI*_radius*_radius;
        }

        protected override double ComputePerimeter()
        {
            return 2*Math.PI*_radius;
        }

        #endregion
    }
}
