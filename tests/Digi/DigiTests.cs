/*
 * Runs GeoConnect3G against a StandInRouter on local port 29580 that accepts root and secret. It
 * checks that the status is read, that SIM settings are saved and read back, and that a wrong
 * password ends the connection. Each test goes through WithRouter, and results that arrive later
 * are awaited by polling with WaitFor.
 */
using System;
using System.Diagnostics;
using System.Threading;
using DigiRouter;
using Mivatix.Digi;
using Xunit;

namespace Tests.Digi
{
    public class DigiTests
    {
        /// <summary>
        /// Polls every 50 ms for up to 8 s and tests the condition once more at the end, so a
        /// condition that turns true at the timeout still passes. The condition may run many times,
        /// and the settings test relies on that to request the settings again on each pass.
        /// </summary>
        static bool WaitFor(Func<bool> condition)
        {
            var watch = Stopwatch.StartNew();
            while (!condition() && watch.ElapsedMilliseconds < 8000)
                Thread.Sleep(50);
            return condition();
        }

        static void WithRouter(Action test)
        {
            // These credentials match the ones passed to Connect, except in the wrong-password
            // test.
            var router = new StandInRouter(29580, "root", "secret");
            router.Start();
            string before = Environment.GetEnvironmentVariable("MIVATIX_DIGI_ROUTER");
            Environment.SetEnvironmentVariable("MIVATIX_DIGI_ROUTER", "127.0.0.1:29580");
            // The router is stopped and the variable restored even when the test throws.
            try { test(); }
            finally { router.Stop(); Environment.SetEnvironmentVariable("MIVATIX_DIGI_ROUTER", before); }
        }

        [Fact]
        public void GeoConnectReadsTheMobileAndPppStatusOfTheRouter() => WithRouter(() =>
        {
            var digi = new GeoConnect3G();
            digi.Connect("192.168.1.1", "root", "secret", true);
            digi.RequestStatusOnce = true;
            // The mobile IP address is awaited first as the sign that a status reply has arrived,
            // before the other fields are checked.
            Assert.True(WaitFor(() => digi.Status.PppStatus.MobileIPAddress != null));
            Assert.Equal("-75 dBm", digi.Status.MobileStatus.SignalStrength);
            Assert.Equal("LTE", digi.Status.MobileStatus.ConnectionType);
            Assert.True(digi.Status.MobileStatus.SIM1.Installed);
            Assert.Equal("10.64.12.7", digi.Status.PppStatus.MobileIPAddress);
            Assert.Equal("1.50 MB", digi.Status.PppStatus.TotalBytesSend);
            digi.Disconnect();
        });

        [Fact]
        public void SimSettingsSavedInTheRouterAreReadBack() => WithRouter(() =>
        {
            var digi = new GeoConnect3G();
            digi.Connect("192.168.1.1", "root", "secret", true);
            var sim = new SimSettings { Enabled = true, APN = "m2m-gps", Login = "rtk", Password = "pw", PinCode = "0000", BandSelection = BandSelection.UMTS };
            // Index 1 selects the second SIM, so the values come back in SIM2 while SIM1 keeps
            // "internet".
            digi.Send(digi.Settings.SaveSimSettings(1, sim));
            // The settings are read before the queue is sent on each pass, so ask until they come back.
            Assert.True(WaitFor(() => { digi.RequestSettings = true; return digi.Settings.SIM2.APN == "m2m-gps"; }));
            Assert.Equal("rtk", digi.Settings.SIM2.Login);
            Assert.Equal("internet", digi.Settings.SIM1.APN);
            Assert.True(WaitFor(() => digi.Settings.SIM2.BandSelection == BandSelection.UMTS));
            digi.Disconnect();
        });

        [Fact]
        public void AWrongPasswordDisconnects() => WithRouter(() =>
        {
            var digi = new GeoConnect3G();
            string error = null;
            // The error text arrives as the sender, not in the event arguments.
            digi.ErrorReceived += (s, e) => error = (string)s;
            digi.Connect("192.168.1.1", "root", "wrong", true);
            digi.RequestStatusOnce = true;
            Assert.True(WaitFor(() => !digi.Connected));
            Assert.Contains("401", error);
        });
    }
}
