/*
 * Common base for the drawable shapes. It keeps colour as floats from 0 to 1, a transparency
 * percentage turned into alpha, a line width, a location and an orientation. Subclasses supply
 * Draw, ComputeArea and ComputePerimeter; their Draw calls Blend and passes Red, Green, Blue and
 * Alpha to GL.Color4.
 */
using OpenTK.Graphics.OpenGL;

namespace Mivatix.Gfx
{
    public abstract class Object2D : IDrawable
    {
        private int _transparency;
        protected float Alpha;
        protected float Blue;
        public float LineWidth = 1f;
        public Location Location = new Location();
        public Orientation Orientation = new Orientation();
        protected float Green;
        protected float Red;

        #region Public methods

        public abstract void Draw();

        #endregion

        #region Public properties

        public int Transparency
        {
            get { return _transparency; }
            set
            {
                if (value > 100) value = 100;
                if (value < 0) value = 0;

                _transparency = value;
                // Clamped to the range 0 to 100 and inverted into alpha: 25 gives 0.75, and 100
                // gives 0.
                Alpha = 1f - _transparency/100f;
            }
        }

        #endregion

        #region Protected methods

        protected double Area
        {
            get { return ComputeArea(); }
        }


        protected double Perimeter
        {
            get { return ComputePerimeter(); }
        }

        protected abstract double ComputeArea();
        protected abstract double ComputePerimeter();

        #endregion

        #region Public methods

        public void SetColor(int red, int green, int blue)
        {
            // A component above 255 maps to 1; any other value is divided by 255, so 128 gives
            // about 0.502.
            if (red > 255) Red = 1f;
            else Red = red/255f;

            if (green > 255) Green = 1f;
            else Green = green/255f;

            if (blue > 255) Blue = 1f;
            else Blue = blue/255f;
        }
        #endregion

        #region Protected methods

        protected void Blend()
        {
            // Acts only when this shape has some transparency and blending is already on. It then
            // sets alpha blending and turns off depth testing, and leaves both that way after
            // drawing.
            if (_transparency > 0 && GL.IsEnabled(EnableCap.Blend))
            {
                GL.BlendFunc(BlendingFactorSrc.SrcAlpha, BlendingFactorDest.OneMinusSrcAlpha);
                GL.Enable(EnableCap.Blend);
                GL.Disable(EnableCap.DepthTest);
            }
        }

        #endregion
    }
}
