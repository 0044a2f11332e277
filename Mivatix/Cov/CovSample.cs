using System;

using Mivatix.Common;
using Mivatix.Crs;

namespace Mivatix.Cov
{
    /// <summary>
    /// Coverage data sample
    /// </summary>
    public struct CovSample
    {
        /// <summary>
        /// Stored as UTC date and time strings with one decimal of seconds, so sub-tenth precision
        /// is lost on save.
        /// </summary>
        public DateTime TimeStamp;
        public Geodetic LLA;            // position defined as geographic
        /// <summary>
        /// Never saved to disk; Load rebuilds it from LLA.
        /// </summary>
        public Cartesian XYZ;           // position defined as cartesian
        public Single Heading;
        public Single Speed;
        public DirectionStatus DrivingDirection;
        public Single WorkWidth;
        public SolutionType GpsMode;
        /// <summary>
        /// Update caps this at 99 before recording.
        /// </summary>
        public Single DiffAge;
        public Byte NrSV;
        public bool SteeringMode;       // true: steering mode is on, false: steering mode is off
        public bool OperationMode;      // false: work mode is off, true: work mode is on
        public bool DrivingAtoB;        // false: driving to A, true: driving to B
        public Single Temperature;
        public Byte Humidity;           // relative humidity in [%]
    }
}
