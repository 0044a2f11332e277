using Mivatix.Crs;

namespace Mivatix.Common
{
    /// <summary>
    /// Shifts a line sideways
    /// </summary>
    public static class LineTranslocator
    {
        /// <summary>Line shifted by distance [m] (negative: to the left)</summary>
        public static Cartesian[] Translocate(Cartesian[] line, float distance)
        {
            return CrsDefs.TranslateLine(line, distance);
        }
    }
}
