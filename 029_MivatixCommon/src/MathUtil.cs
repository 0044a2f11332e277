using System;

namespace Mivatix.Common
{
    public static class MathUtil
    {
        /// <summary>
        /// Multiply radians by this to get degrees.
        /// </summary>
        public const double rad2deg = 180.0 / Math.PI;
    }
}
