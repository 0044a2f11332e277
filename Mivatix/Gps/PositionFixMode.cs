namespace Mivatix.Gps
{
    /// <summary>
    /// Represents the mode/state of a position fix 
    /// </summary>
    public enum PositionFixMode
    {
        /// <summary>
        /// Standard SBAS mode
        /// </summary>
        SBAS = 0,

        /// <summary>
        /// RTK - Real Time Kinematic position fix mode
        /// </summary>
        RTK = 1,

        /// <summary>
        /// OmniSTAR position fix mode
        /// </summary>
        OMNISTAR = 2,

        /// <summary>
        /// StarFire position fix mode
        /// </summary>
        STARFIRE = 3,

        /// <summary>
        /// TerraStar position fix mode
        /// </summary>
        TERRASTAR = 4,

        OmniStarHP = 5,
        OmniStarVBS = 6,

        /// <summary>
        /// Modes only a driver sets (its start mode or its own fix rule)
        /// </summary>
        RTK2 = 7,
        Base = 8,
        Attitude = 9,
        Position = 10,
        Aux1 = 11,
        Fix = 12
    }
}
