using System;
using System.IO.Ports;
using Mivatix.Common;

namespace Mivatix.Gps
{
    /// <summary>
    /// Domain model structure for abstracting a position, velocity and time a solution
    /// </summary>
    public struct PVT
    {
        /// <summary>
        /// GPS time of week in [ms]
        /// </summary>
        public int TOW;
        /// <summary>
        /// GSP week number (mod 1024)
        /// </summary>
        public short WNc;
        /// <summary>
        /// Number of satellites used in computation
        /// </summary>
        public byte NrSV;
        /// <summary>
        /// Error code
        /// </summary>
        public byte pError;
        /// <summary>
        /// Mode: 1=Standalone single point
        ///       2=Differential single point,
        ///       3=Fixed integer position,
        ///       4=Not Used,
        ///       5=Floating ambiguities,
        ///       6=Moving base station,
        ///       7=Supplementary Wide Area Augmentation Services
        /// </summary>
        public SolutionType Mode;
        /// <summary>
        /// Position in Geographic coordinates
        /// </summary>
        public positionLLA geoPos;
        /// <summary>
        /// Position in Cartesian coordinates
        /// </summary>
        public positionXYZ carPos;
        /// <summary>
        /// Velocity in cartesian coordinates projected onto local reference frame ENU
        /// </summary>
        public velocityENU geoVel;
        /// <summary>
        /// Is position fix?
        /// </summary>
        public bool PositionFix;
        /// <summary>
        /// Mean correction age for applied corrections
        /// </summary>
        public ushort MeanCorrAge;

        /// <summary>
        /// Returns UTC date and time
        /// </summary>
        public DateTime UTC
        {
            get
            {
                // GPS time starts at 1980-01-06. A WNc below 1024 may be a week count taken mod
                // 1024, so whole 1024-week eras are added until the date lies within half an era
                // of the current time. A larger WNc is a full week count and is used as given.
                DateTime utc = new DateTime(1980, 1, 6);

                // A negative week or TOW returns the epoch itself. No leap-second offset is
                // applied, so the result is GPS time labelled as UTC.
                if ((WNc > -1) && (TOW > -1))
                {
                    // Worked example: WNc 2 and TOW 3600000 give 1980-01-20 01:00:00 before
                    // whole eras are added.
                    utc = utc.AddDays(WNc * 7);
                    utc = utc.AddMilliseconds(TOW);
                    while ((WNc < 1024) && (DateTime.UtcNow - utc > TimeSpan.FromDays(512 * 7)))
                        utc = utc.AddDays(1024 * 7);
                    return utc;
                }
                else
                    return utc;
            }
        }
    }
}
