namespace Mivatix.Common
{
    /// <summary>
    /// Kind of a device in devices.xml; (byte)Type names its help picture and (int)Type << 4 its offset picture, so values stay below 16.
    /// </summary>
    public enum DeviceType
    {
        None = 0,
        Tractor = 1,
        TrackedTractor = 2,
        Implement = 3,
        RearImplement = 4,
        Plough = 5,
        PloughSide = 6,
        Unknown = 7,
        MachineController = 8,
        SteeringController = 9,
        EgnosControl = 10,
        E_MAGNETOMETER = 11,
        E_ACCELEROMETER = 12,
        E_IG500NX = 13,
        E_USBL = 14,
        E_BEAM4 = 15
    }
}
