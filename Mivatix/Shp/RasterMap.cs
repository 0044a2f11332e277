/*
 * Holds two points, grid counts and a two-dimensional integer array.
 */
namespace Mivatix.Shp {

    public struct RasterMap {
        public Point Offset;
        public Point Resolution;
        public int   Columns;
        public int   Rows;
        public int[ , ] RecordIndices;
    }
}
