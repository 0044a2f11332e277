namespace Mivatix.Common
{
    /// <summary>
    /// Main and auxiliary guidance (steering) type of the machine, as NavigationController builds
    /// it. Stored in the machine settings; PassiveImplement is 0x8000 (ucTuning compares it raw).
    /// </summary>
    public enum GuidanceType
    {
        None = 0,

        // Main (tractor or implement) steering
        SteeringAssist = 1,
        WheelSteering = 2,
        IsobusSteering = 3,
        TrackSteering = 4,
        DrainSteering = 5,
        IsobusSteeringDrain = 6,
        CenterShift = 7,
        CenterShiftCan = 8,
        HydraulicPlough = 9,
        CanModulePlough = 10,
        DrainDigger = 11,
        DrainDiggerCan = 12,
        DualAxleSteering = 13,

        // Auxiliary (implement) steering
        Disk = 14,
        DiskCan = 15,
        OnlandPlough = 16,
        OnlandPloughCan = 17,
        PassiveImplement = 0x8000
    }
}
