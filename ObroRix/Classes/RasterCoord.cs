using Mivatix.Crs;

namespace ObroRix.Classes
{
    /// <summary>
    /// A point of the raster grid: its row and line (plant) number, its position in the field's
    /// coordinates (Global) and in the raster's own (Local, rows along X), the distance to the
    /// target point, the extrapolation ticks until it is due, the last check's exit code (bits of the reasons not
    /// to fire), and which of the three signals the grid file gives there.
    /// </summary>
    public struct RasterCoord
    {
        public int RowNumber;
        public int LineNumber;
        public Cartesian Global;
        public Cartesian Local;
        public double PositionError;
        public int DueTickCount;
        public short ExitCode;
        public bool HasSignalFromFile;
        public bool HasSignal1;
        public bool HasSignal2;
        public bool HasSignal3;
    }
}
