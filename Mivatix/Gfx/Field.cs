/*
 * A drawable Object2D that holds a starting location and a public reference Track. Assigning
 * FirstTrack stores the location and then calls ComputeBase. Draw issues no OpenGL calls, and area
 * and perimeter are zero.
 */
using OpenTK.Graphics.OpenGL;

namespace Mivatix.Gfx
{
    public class Field : Object2D
    {
        #region Private data

        private Location _firstTrack;
        public Track referenceTrack;

        #endregion

        #region Public properties

        public Location FirstTrack
        {
            get { return _firstTrack; }
            set
            {
                _firstTrack = value;
                ComputeBase();
            }
        }

        #endregion

        #region Public methods

        public override void Draw()
        {
        }

        #endregion

        #region Private methods

        private void ComputeBase()
        {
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
