using System;
using System.Runtime.InteropServices;

namespace Mivatix.Das
{
    /// <summary>
    /// Periodic or one-shot timer on the Windows multimedia timer (winmm timeSetEvent); Tick is raised
    /// on the timer's own thread. Only the AccesIo board (Windows) uses it.
    /// </summary>
    public class MultimediaTimer : IDisposable
    {
        private delegate void TimeProc(int id, int msg, IntPtr user, IntPtr param1, IntPtr param2);

        [DllImport("winmm.dll")]
        private static extern int timeSetEvent(int delay, int resolution, TimeProc proc, IntPtr user, int mode);

        [DllImport("winmm.dll")]
        private static extern int timeKillEvent(int id);

        // Held in a field so the delegate lives as long as the timer calls it.
        private readonly TimeProc timeProc;
        private int timerId;

        public MultimediaTimer()
        {
            timeProc = (id, msg, user, param1, param2) => Tick?.Invoke(this, EventArgs.Empty);
        }

        public TimerMode Mode { get; set; }

        /// <summary>
        /// Milliseconds between ticks.
        /// </summary>
        public int Period { get; set; }

        public event EventHandler Tick;

        public void Start()
        {
            // TimerMode values are winmm's TIME_ONESHOT (0) and TIME_PERIODIC (1).
            timerId = timeSetEvent(Period, 0, timeProc, IntPtr.Zero, (int)Mode);
            if (timerId == 0)
                throw new TimerStartException("Unable to start multimedia timer");
        }

        public void Dispose()
        {
            if (timerId != 0)
                timeKillEvent(timerId);
            timerId = 0;
        }
    }
}
