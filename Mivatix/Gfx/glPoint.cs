/*
 * Holds a two-dimensional point as two mutable float coordinates.
 */
namespace Mivatix.Gfx {
    public struct glPoint {
        public float X;
        public float Y;

        public glPoint(float x, float y) {
            X = x;
            Y = y;
        }
    }
}
