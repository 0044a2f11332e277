namespace Mivatix.Common
{
    /// <summary>
    /// SmarTrax mode sent to the steering unit (2 bits in the implement guidance command).
    /// </summary>
    public enum RavenSteeringMode
    {
        NoSmarTrax = 0,
        OnlineMode = 1,
        HeadlandMode = 2,
        DiskMode = 3
    }
}
