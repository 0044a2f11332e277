using System;
using System.Net.NetworkInformation;
using System.Timers;

namespace ObroRix.Classes
{
    /// <summary>
    /// Watches the internet connection (Controller.OrInternetWatchdog): every 10 s it pings the
    /// host of the first NTRIP network of the settings and keeps the round trip; a change of
    /// reachability raises ConnectionChanged.
    /// </summary>
    public class InternetWatchdog : IDisposable
    {
        public event ConnectionChangedHandler ConnectionChanged;

        readonly string host;
        readonly Timer timer = new Timer(10000);

        public InternetWatchdog(string hostName)
        {
            host = hostName;
            timer.Elapsed += onTimerElapsed;
        }

        public void Start()
        {
            timer.Start();
        }

        /// <summary>
        /// Round trip of the last ping in seconds.
        /// </summary>
        public float NetworkDelay { get; private set; }

        public bool Connected { get; private set; }

        void onTimerElapsed(object sender, ElapsedEventArgs e)
        {
            bool connected;
            try
            {
                using (Ping ping = new Ping())
                {
                    PingReply reply = ping.Send(host, 5000);
                    connected = reply.Status == IPStatus.Success;
                    if (connected) NetworkDelay = reply.RoundtripTime / 1000f;
                }
            }
            catch (Exception)
            {
                connected = false;
            }
            if (connected == Connected) return;
            Connected = connected;
            if (ConnectionChanged != null) ConnectionChanged(connected);
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
