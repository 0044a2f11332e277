namespace Mivatix.Common
{
    /// <summary>
    /// Wheel steering mode of the tractor, as a machine controller reports it (2-bit field: 0 off =
    /// normal front steering, 1 on = four-wheel steering, 3 not available) and as the dual-axle
    /// steering drives it.
    /// </summary>
    public enum SteeringStatus
    {
        Normal = 0,
        FourWheelSteering = 1,
        Uninitialized = 3,
        DogWalk = 4,
        Crabsteering = 5,
        FrontAndRear = 6
    }
}
