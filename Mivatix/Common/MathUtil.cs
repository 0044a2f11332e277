using System;

namespace Mivatix.Common
{
    public static class MathUtil
    {
        /// <summary>
        /// Multiply radians by this to get degrees.
        /// </summary>
        public const double rad2deg = Mivatix.Crs.Constants.RAD2DEG;
    }
}
