/*
 * Sequential layout keeps periodMin ahead of periodMax in memory for interop marshalling.
 */
using System.Runtime.InteropServices;

namespace Mivatix.Ibs
{
    [StructLayout(LayoutKind.Sequential)]
    public struct TimerCaps
    {
        public int periodMin;
        public int periodMax;
    }
}
