namespace Mivatix.Common
{
    /// <summary>
    /// High-resolution stopwatch (the system's performance counter).
    /// </summary>
    public class HiResStopwatch : System.Diagnostics.Stopwatch
    {
    }
}
