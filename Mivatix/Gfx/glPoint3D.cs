/*
 * Holds a three-dimensional point as three mutable float coordinates, set together by the
 * constructor.
 */
namespace Mivatix.Gfx {
    public struct glPoint3D {
        public float X;
        public float Y;
        public float Z;

        #region Constructors

        public glPoint3D(float x, float y, float z) {
            X = x;
            Y = y;
            Z = z;
        }

        #endregion Constructors
    }
}
