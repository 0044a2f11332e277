namespace Mivatix.Common
{
    /// <summary>
    /// Content of the coverage map; the value is the index of the coverage type combo.
    /// </summary>
    public enum CoverageType
    {
        Height = 0,
        Speed = 1,
        DiffAge = 2,
        Guidance = 3,
        Guidance2 = 4,
        GPSMode = 5,
        Temperature = 6,
        Humidity = 7,
        None = 8
    }
}
