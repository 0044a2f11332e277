/*
 * Draws a pyramid with a square base of side width, centred on the origin in the z = 0 plane, and
 * its apex at (0, 0, height). It uses the current matrix, not its Location. The four side faces
 * are triangles in four shades of the colour, and the base is not drawn. In wireframe mode the
 * same twelve vertices form a single line loop with line smoothing on, and smoothing is turned off
 * afterwards.
 */
using OpenTK.Graphics.OpenGL;

namespace Mivatix.Gfx
{
    public class Piramid : Object3D
    {
        #region Ctor and dtor

        public Piramid(float Width, float Height)
        {
            width = Width;
            height = Height;
        }

        #endregion
        #region Protected data members

        protected float height;
        protected float width;

        #endregion
        #region Public properties

        public double Volume
        {
            get { return base.Volume; }
        }

        #endregion
        #region Overrides

        public override void Draw()
        {
            float halfWidth = width/2f;
            Blend();

            if (IsWireframe)
            {
                GL.Enable(EnableCap.LineSmooth);
                GL.Begin(PrimitiveType.LineLoop);
            }
            else
            {
                GL.Begin(PrimitiveType.Triangles);
            }

            GL.Color4(Red, Green, Blue, Alpha);
            GL.Vertex3(0f, 0f, height);
            GL.Vertex3(-halfWidth, halfWidth, 0f);
            GL.Vertex3(halfWidth, halfWidth, 0f);

            // Faces are scaled by 1.0, 0.9, 0.8 and 0.7 in turn, giving four distinct shades of
            // one colour.
            GL.Color4(Red*0.9f, Green*0.9f, Blue*0.9f, Alpha);
            GL.Vertex3(0f, 0f, height);
            GL.Vertex3(halfWidth, halfWidth, 0f);
            GL.Vertex3(halfWidth, -halfWidth, 0f);

            GL.Color4(Red*0.8f, Green*0.8f, Blue*0.8f, Alpha);
            GL.Vertex3(0f, 0f, height);
            GL.Vertex3(halfWidth, -halfWidth, 0f);
            GL.Vertex3(-halfWidth, -halfWidth, 0f);

            GL.Color4(Red*0.7f, Green*0.7f, Blue*0.7f, Alpha);
            GL.Vertex3(0f, 0f, height);
            GL.Vertex3(-halfWidth, -halfWidth, 0f);
            GL.Vertex3(-halfWidth, halfWidth, 0f);

            GL.End();

            // Wireframe drawing also resets the line width to 1.
            if (IsWireframe)
            {
                GL.LineWidth(1);
                GL.Disable(EnableCap.LineSmooth);
            }
        }

        /// <summary>
        /// Width 3 and height 2 give 3*3*2/3 = 6.
        /// </summary>
        protected override double ComputeVolume()
        {
            // width*width is the base area, multiplied by height and divided by three.
            return width*width*height/3;
        }

        #endregion
    }
}
