namespace Mivatix.Common
{
    /// <summary>
    /// Units a speed (kept in metres per second) is shown in.
    /// </summary>
    public enum SpeedUnit
    {
        kmh,
        mph,
        m_s,
        ft_s
    }
}
