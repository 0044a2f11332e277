/*
 * Wraps a winmm timer event: Start registers the held callback with Period in milliseconds and
 * Mode, the callback raises Tick, and Stop or Dispose kills the event and clears its id.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Mivatix.Ibs
{
    /// <summary>
    /// Windows multimedia timer (winmm timeSetEvent). IbsNetworkManagement only asks for it on
    /// Windows; elsewhere IbsEventTrigger runs on its System.Timers fallback.
    /// </summary>
    public class MultimediaTimer : IDisposable
    {
        private delegate void TimeProc(uint id, uint msg, IntPtr user, IntPtr dw1, IntPtr dw2);

        [DllImport("winmm.dll")]
        private static extern uint timeSetEvent(uint delay, uint resolution, TimeProc proc, IntPtr user, uint eventType);

        [DllImport("winmm.dll")]
        private static extern int timeKillEvent(uint id);

        /// <summary>
        /// Kept in a field so the delegate stays referenced while native code may call it.
        /// </summary>
        private readonly TimeProc timeProc;
        /// <summary>
        /// Zero means no event is registered.
        /// </summary>
        private uint timerId;

        public MultimediaTimer()
        {
            Period = 1;
            Mode = TimerMode.Periodic;
            timeProc = TimerCallback;
        }

        public event EventHandler Tick;

        public int Period { get; set; }
        public TimerMode Mode { get; set; }
        public ISynchronizeInvoke SynchronizingObject { get; set; }
        public bool IsRunning { get { return timerId != 0; } }

        public void Start()
        {
            if (IsRunning) return;
            // TIME_ONESHOT is 0 and TIME_PERIODIC 1, the values of TimerMode.
            timerId = timeSetEvent((uint)Period, 0, timeProc, IntPtr.Zero, (uint)Mode);
            // winmm returns zero when no event was created, so IsRunning stays false.
            if (timerId == 0) throw new TimerStartException("Unable to start multimedia timer.");
        }

        public void Stop()
        {
            if (!IsRunning) return;
            timeKillEvent(timerId);
            timerId = 0;
        }

        private void TimerCallback(uint id, uint msg, IntPtr user, IntPtr dw1, IntPtr dw2)
        {
            // A one-shot event ends after firing, so clearing the id lets Start run again without
            // killing it.
            if (Mode == TimerMode.OneShot) timerId = 0;
            if (Tick == null) return;
            // The callback runs on a winmm thread; BeginInvoke queues Tick on the synchronizing
            // object's thread without waiting.
            if (SynchronizingObject != null && SynchronizingObject.InvokeRequired)
                SynchronizingObject.BeginInvoke(Tick, new object[] { this, EventArgs.Empty });
            else
                Tick(this, EventArgs.Empty);
        }

        public void Dispose()
        {
            Stop();
        }
    }
}
