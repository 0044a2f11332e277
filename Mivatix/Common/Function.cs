namespace Mivatix.Common
{
    /// <summary>
    /// ISOBUS NAME function codes of the partner devices.
    /// </summary>
    public enum Function
    {
        SteeringControlUnit = 16,
        VehicleNavigation = 23,
        DynamIq = 45,
        InputOutputController = 66
    }
}
