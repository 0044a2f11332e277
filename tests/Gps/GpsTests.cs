using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Mivatix.Common;
using Mivatix.Gps;
using Xunit;

namespace Tests.Gps
{
    public class GpsTests
    {
        // A socat pty pair linked as /dev/ttyUSB<n> and /dev/ttyUSB<n+1> (SerialPort opens it through stubs/ptyshim).
        static Process PtyPair(int n)
        {
            File.Delete($"/dev/ttyUSB{n}");
            File.Delete($"/dev/ttyUSB{n + 1}");
            var socat = Process.Start(new ProcessStartInfo("socat", $"pty,raw,echo=0,link=/dev/ttyUSB{n} pty,raw,echo=0,link=/dev/ttyUSB{n + 1}") { UseShellExecute = false });
            for (int i = 0; i < 50 && !(File.Exists($"/dev/ttyUSB{n}") && File.Exists($"/dev/ttyUSB{n + 1}")); i++) Thread.Sleep(50);
            return socat;
        }

        // SIGTERM, so that socat removes its links.
        static void Stop(Process socat)
        {
            Process.Start("kill", socat.Id.ToString()).WaitForExit();
            socat.WaitForExit(2000);
        }

        static void Send(int n, string text)
        {
            using (var end = new FileStream($"/dev/ttyUSB{n}", FileMode.Open, FileAccess.Write))
            {
                var bytes = NmeaEncoder.ToByteArray(text);
                end.Write(bytes, 0, bytes.Length);
            }
        }

        [Fact]
        public void NmeaSimulatorDecodesPositionSpeedFixModeAndTimeFromItsPort()
        {
            var socat = PtyPair(70);
            var gps = new NmeaSimulator { Port = "/dev/ttyUSB70" };
            try
            {
                gps.Connect();
                var time = new DateTime(2020, 5, 4, 12, 34, 56);
                Send(71, new GPZDA { SatelliteTime = time }.Encode()
                    + new GPGGA { SatelliteTime = time, Latitude = 51.5, Longitude = -4.25, Altitude = 12.5, NrSV = 9, Mode = SolutionType.RTK_Fixed }.Encode()
                    + new GPVTG { TrueTrack = 90, SpeedKpH = 36 }.Encode() + "$GPGGA,1");
                for (int i = 0; i < 100 && gps.BytesReceived == 0; i++) { Thread.Sleep(20); gps.Update(); }

                Assert.Equal(51.5 * Math.PI / 180, gps.Main.geoPos.lat, 9);
                Assert.Equal(-4.25 * Math.PI / 180, gps.Main.geoPos.lon, 9);
                Assert.Equal(12.5, gps.Main.geoPos.alt, 6);
                Assert.Equal(SolutionType.RTK_Fixed, gps.Main.Mode);
                Assert.True(gps.Main.PositionFix);
                Assert.Equal(10f, gps.Speed, 3);
                Assert.Equal(time, gps.UTC);
                Assert.Equal(0, gps.CrcErrors);
                Assert.Equal(8, gps.BytesInBuffer); // the partial "$GPGGA,1" waits for its end
            }
            finally
            {
                gps.Dispose();
                Stop(socat);
            }
        }

        [Fact]
        public void NmeaDecoderRejectsABadChecksum()
        {
            var nmea = new NmeaDecoder();
            nmea.Parse("$GPVTG,045.0,T,045.0,M,010.0,N,018.5,K,D*2B");
            nmea.Parse("$GPVTG,145.0,T,045.0,M,010.0,N,018.5,K,D*2B");
            Assert.Equal(1, nmea.cntGPVTG);
            Assert.Equal(1, nmea.cntCRCErrors);
            Assert.Equal(45f, nmea.sGPVTG.TrueTrack);
        }
    }
}
