using Mivatix.Crs;
using Mivatix.Field;

namespace Mivatix.Reg
{
    /// <summary>
    /// Depth Controller managing Difference and StoredDepth
    /// </summary>
    public class DepthController
    {
        /// <summary>
        /// Difference in meters towards stored value
        /// </summary>
        public float Difference
        {
            get
            {
                if (Enabled)
                {
                    // Positive when the vehicle sits above the stored depth plus the offset. For
                    // example, actual 1.20, stored 1.00 and offset 0.05 give 0.15.
                    return (float)(ActualDepth - XYZ.Z - DepthOffset);
                }

                // Disabled means no correction, so callers always read zero rather than stale
                // values.
                return 0;
            }
        }

        /// <summary>
        /// Stored Depth in meters
        /// </summary>
        public float StoredDepth
        {
            get
            {
                return Enabled ? (float)XYZ.Z : 0.0f;
            }
        }

        /// <summary>
        /// Gets and sets if the DepthController is Enabled
        /// </summary>
        public bool Enabled;

        /// <summary>
        /// Stored Cartesian Coordinate
        /// </summary>
        public Cartesian XYZ;

        /// <summary>
        /// Actual Depth
        /// </summary>
        public float ActualDepth;

        /// <summary>
        /// Offset from Ground in meters
        /// </summary>
        public float DepthOffset;

        /// <summary>
        /// Distance to vehicle in meters
        /// </summary>
        public float DistanceToVehicle;

        /// <summary>
        /// Updates DepthController with a new stored sample
        /// </summary>
        /// <param name="storedSample">Stored sample with its distance to the vehicle</param>
        /// <param name="vehiclePosition">Vehicle Position</param>
        public void Update(PartFieldSample storedSample, Cartesian vehiclePosition)
        {
            // XYZ is only refreshed while enabled, so after disabling it keeps the last stored
            // sample.
            if (Enabled)
            {
                XYZ = storedSample.XYZ;
                DistanceToVehicle = (float)storedSample.DistanceToVehicle;
                ActualDepth = (float)vehiclePosition.Z;
            }
            else
            {
                // XYZ is left as it was; StoredDepth and Difference still report zero because
                // Enabled is false.
                DistanceToVehicle = 0.0f;
                ActualDepth = 0.0f;
            }
        }
    }
}
