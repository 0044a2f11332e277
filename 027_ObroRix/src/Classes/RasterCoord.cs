using Mivatix.Crs;

namespace ObroRix.Classes
{
    /// <summary>
    /// A point of the raster grid: its row and line (plant) number, its position in the field's
    /// coordinates (Global) and in the raster's own (Local, rows along X), the distance to the
    /// target point, and whether a signal was given there (or is given by the grid file).
    /// </summary>
    public struct RasterCoord
    {
        public int RowNumber;
        public int LineNumber;
        public Cartesian Global;
        public Cartesian Local;
        public double PositionError;
        public bool HasSignal;
        public bool HasSignalFromFile;
    }
}
