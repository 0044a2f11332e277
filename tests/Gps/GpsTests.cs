using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Mivatix.Common;
using Mivatix.Gps;
using Xunit;

namespace Tests.Gps
{
    public class GpsTests
    {
        // A socat pty pair linked as /dev/ttyUSB<n> and /dev/ttyUSB<n+1> (SerialPort opens it through stubs/ptyshim).
        internal static Process PtyPair(int n)
        {
            File.Delete($"/dev/ttyUSB{n}");
            File.Delete($"/dev/ttyUSB{n + 1}");
            var socat = Process.Start(new ProcessStartInfo("socat", $"pty,raw,echo=0,link=/dev/ttyUSB{n} pty,raw,echo=0,link=/dev/ttyUSB{n + 1}") { UseShellExecute = false });
            for (int i = 0; i < 50 && !(File.Exists($"/dev/ttyUSB{n}") && File.Exists($"/dev/ttyUSB{n + 1}")); i++) Thread.Sleep(50);
            return socat;
        }

        // SIGTERM, so that socat removes its links.
        internal static void Stop(Process socat)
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

        static void Send(int n, byte[] bytes)
        {
            using (var end = new FileStream($"/dev/ttyUSB{n}", FileMode.Open, FileAccess.Write))
                end.Write(bytes, 0, bytes.Length);
        }

        // A Topcon frame as LegacyE reads it: the two id bytes, the body length in three bytes,
        // the body and a checksum byte.
        static byte[] TpsFrame(string id, byte[] body)
        {
            var frame = new byte[5 + body.Length + 1];
            frame[0] = (byte)id[0];
            frame[1] = (byte)id[1];
            frame[4] = (byte)(body.Length + 1);
            body.CopyTo(frame, 5);
            return frame;
        }

        [Fact]
        public void NmeaSimulatorDecodesPositionSpeedFixModeAndTimeFromItsPort()
        {
            var socat = PtyPair(70);
            var gps = new Mivatix.Gps.NmeaSimulator { Port = "/dev/ttyUSB70" };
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

        // A burst of exactly 256 bytes with no line end (e.g. a receiver still sending binary) is kept as
        // the pending tail, at most its last 255 bytes, instead of throwing out of Update.
        [Fact]
        public void NmeaSimulatorKeepsTheTailOfA256ByteBurstWithoutLineEnd()
        {
            var socat = PtyPair(70);
            var gps = new Mivatix.Gps.NmeaSimulator { Port = "/dev/ttyUSB70" };
            try
            {
                gps.Connect();
                Send(71, new string('A', 256));
                for (int i = 0; i < 100 && gps.BytesReceived < 256; i++) { Thread.Sleep(20); gps.Update(); }

                Assert.Equal(256, gps.BytesReceived);
                Assert.Equal(255, gps.BytesInBuffer);
            }
            finally
            {
                gps.Dispose();
                Stop(socat);
            }
        }

        // A read that fails (here it times out: the pty waits for more bytes than have come) while the
        // SBF log is on leaves the bytes for the next Update, which reads, parses and counts them.
        [Fact]
        public void UpdateTakesTheDataAfterAFailedReadWithTheSbfLogOn()
        {
            string oldRoot = Environment.GetEnvironmentVariable("MIVATIX_ROOT");
            Environment.SetEnvironmentVariable("MIVATIX_ROOT", Path.Combine(Path.GetTempPath(), "gps_" + Guid.NewGuid().ToString("N")));
            var socat = PtyPair(96);
            var gps = new Mivatix.Gps.NmeaSimulator { Port = "/dev/ttyUSB96" };
            try
            {
                gps.Connect();
                gps.IsLogging = true;
                Process.Start("stty", "-F /dev/ttyUSB96 min 255 time 0").WaitForExit();
                string sentence = new GPGGA { SatelliteTime = DateTime.UtcNow, Latitude = 51.5, Longitude = 4.25, Altitude = 12.5, Mode = SolutionType.Autonomous }.Encode();
                Send(97, sentence);
                for (int i = 0; i < 100 && gps.BytesReceived == 0; i++) { Thread.Sleep(20); gps.Update(); }
                Process.Start("stty", "-F /dev/ttyUSB96 min 1").WaitForExit();
                for (int i = 0; i < 100 && gps.Main.geoPos.lat == 0; i++) { Thread.Sleep(20); gps.Update(); }

                Assert.Equal(51.5 * Math.PI / 180, gps.Main.geoPos.lat, 9);
                Assert.Equal(sentence.Length, gps.BytesReceived);
            }
            finally
            {
                gps.IsLogging = false;
                gps.Dispose();
                Stop(socat);
                Environment.SetEnvironmentVariable("MIVATIX_ROOT", oldRoot);
            }
        }

        // A read that returns fewer bytes than BytesToRead gave (here a line-wise pty: one sentence a
        // read) appends and counts only the bytes read; the rest come with the next Update.
        [Fact]
        public void UpdateTakesOnlyTheBytesAShortReadReturns()
        {
            var socat = PtyPair(94);
            var gps = new Mivatix.Gps.NmeaSimulator { Port = "/dev/ttyUSB94" };
            try
            {
                gps.Connect();
                Process.Start("stty", "-F /dev/ttyUSB94 icanon").WaitForExit();
                string sentences = new GPGGA { SatelliteTime = DateTime.UtcNow, Latitude = 51.5, Longitude = 4.25, Altitude = 12.5, Mode = SolutionType.Autonomous }.Encode()
                    + new GPGGA { SatelliteTime = DateTime.UtcNow, Latitude = 52.5, Longitude = 4.25, Altitude = 12.5, Mode = SolutionType.Autonomous }.Encode();
                Send(95, sentences);
                for (int i = 0; i < 100 && gps.Main.geoPos.lat < 52 * Math.PI / 180; i++) { Thread.Sleep(20); gps.Update(); }

                Assert.Equal(52.5 * Math.PI / 180, gps.Main.geoPos.lat, 9);
                Assert.Equal(sentences.Length, gps.BytesReceived);
                Assert.Equal(0, gps.BytesInBuffer);
            }
            finally
            {
                gps.Dispose();
                Stop(socat);
            }
        }

        // A route file's numbers have a decimal point, also on a computer whose culture writes a comma.
        [Fact]
        public void GpsSimReadsTheRouteFileWithDecimalPointsUnderACommaCulture()
        {
            var oldCulture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            string file = Path.GetTempFileName();
            try
            {
                File.WriteAllText(file, "BASE;1;4.25;51.5;12.5\nCOORD;4.5;52.25;10.5\n"); // one COORD: no route runs
                var sim = new GpsSim(file);

                Assert.Equal(51.5 * Math.PI / 180, sim.Base.BaseLLA.lat, 9);
                Assert.Equal(4.25 * Math.PI / 180, sim.Base.BaseLLA.lon, 9);
                Assert.Equal(12.5, sim.Base.BaseLLA.alt, 9);
                Assert.Equal(52.25 * Math.PI / 180, sim.Main.geoPos.lat, 9);
                Assert.Equal(4.5 * Math.PI / 180, sim.Main.geoPos.lon, 9);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = oldCulture;
                File.Delete(file);
            }
        }

        // The receiver's time of day is taken as UTC (NTRIP's GGA, the configurator's UTC label), also on
        // a computer in another zone; the VG frames that EnableMessages asks for give the velocity.
        [Fact]
        public void LegacyETakesUtcAndVelocityFromItsFrames()
        {
            string oldTz = Environment.GetEnvironmentVariable("TZ");
            Environment.SetEnvironmentVariable("TZ", "Asia/Tokyo");
            TimeZoneInfo.ClearCachedData();
            var socat = PtyPair(98);
            var gps = new LegacyE { Port = "/dev/ttyUSB98" };
            try
            {
                gps.Connect();
                var velocity = new byte[17];
                BitConverter.GetBytes(1.5f).CopyTo(velocity, 0);
                BitConverter.GetBytes(-2.5f).CopyTo(velocity, 4);
                Send(99, TpsFrame("~~", BitConverter.GetBytes(((12 * 60 + 34) * 60 + 56) * 1000 + 789)));
                Send(99, TpsFrame("VG", velocity));
                for (int i = 0; i < 100 && gps.BytesReceived < 33; i++) { Thread.Sleep(20); gps.Update(); }

                Assert.Equal(new DateTime(1, 1, 1, 12, 34, 56, 789), gps.UTC);
                Assert.Equal(1.5f, gps.Main.geoVel.Vn);
                Assert.Equal(-2.5f, gps.Main.geoVel.Ve);
            }
            finally
            {
                gps.Dispose();
                Stop(socat);
                Environment.SetEnvironmentVariable("TZ", oldTz);
                TimeZoneInfo.ClearCachedData();
            }
        }

        // LegacyE with the commands it has queued in view.
        class QueuingLegacyE : LegacyE { public string[] Queued { get { return commandStack.ToArray(); } } }

        // Each rover setting is queued in the receiver's "set,<parameter>,<value>" form.
        [Fact]
        public void LegacyESetupAsRoverQueuesWellFormedSetCommands()
        {
            var gps = new QueuingLegacyE();
            try
            {
                gps.SetupAsRover(DiffCorrType.CMR, ChannelConfiguration.DualFreq, "C", 10, false, false, true, false, false, false);

                Assert.Contains("set,/par/raw/clp2/loop,on", gps.Queued);
                gps.Reset(ResetType.StoredPosition);
                gps.Reset(ResetType.RTK);
                Assert.Contains("set,/par/pos/filt/reset,on", gps.Queued);
                Assert.Contains("set,/par/pos/pd/reset,on", gps.Queued);
                Assert.All(gps.Queued, command => Assert.DoesNotContain(" ", command));
            }
            finally
            {
                gps.Dispose();
            }
        }

        // A buffer that begins within a reply (ClearBuffer while the modem answers) drops the cut reply
        // and still takes the whole ones after it.
        [Fact]
        public void SatelDropsRepliesCutByTheBufferStartAndTakesTheNext()
        {
            var satel = new Satel();
            satel.ClearBuffer();
            satel.Parse(Encoding.ASCII.GetBytes("0 dBm\r\n12500 MHz\r\n"));
            Assert.Null(satel.FieldStrength);
            Assert.Null(satel.Frequency);

            satel.Parse(Encoding.ASCII.GetBytes("-97 dBm\r\n438.12500 MHz\r\n"));
            Assert.Equal("-97 dBm", satel.FieldStrength);
            Assert.Equal("438.12500 MHz", satel.Frequency);
        }

        // PVT.WNc is documented as a week count mod 1024: such a count dates the fix in the current era.
        [Fact]
        public void PvtDateOfAWeekCountTakenMod1024LiesInTheCurrentEra()
        {
            var epoch = new DateTime(1980, 1, 6);
            int week = (int)((DateTime.UtcNow - epoch).TotalDays / 7) - 1;
            var pvt = new PVT { WNc = (short)(week % 1024), TOW = 3600000 };

            Assert.Equal(epoch.AddDays(week * 7).AddHours(1), pvt.UTC);
        }

        // ObroRix arms the watchdog after a connect (Controller.DisableGpsWatchdog = false): once the
        // data stops the receiver raises ConnectionLost, once, and the watchdog is off until armed again.
        [Fact]
        public void WatchdogRaisesConnectionLostOnceWhenTheDataStops()
        {
            var socat = PtyPair(76);
            var gps = new Mivatix.Gps.NmeaSimulator { Port = "/dev/ttyUSB76" };
            int lost = 0;
            gps.ConnectionLost += () => lost++;
            try
            {
                gps.Connect();
                var controller = new global::ObroRix.Controller { OrGPS = gps };
                controller.DisableGpsWatchdog = false;
                Send(77, new GPGGA { SatelliteTime = DateTime.UtcNow, Latitude = 51.5, Longitude = 4.25, Mode = SolutionType.Autonomous }.Encode());
                for (int i = 0; i < 100 && gps.BytesReceived == 0; i++) { Thread.Sleep(20); gps.Update(); }
                gps.Reset(ResetType.Invalidate); // as the info bar's freeze detector does when the data stops

                Assert.True(SpinWait.SpinUntil(() => lost > 0, 6000));
                Thread.Sleep(1000);
                Assert.Equal(1, lost);
                Assert.True(controller.DisableGpsWatchdog);
            }
            finally
            {
                gps.Dispose();
                Stop(socat);
            }
        }

        [Fact]
        public void Oem628LogsTheNmeaMessagesOfTheConfiguredMaskOnItsOutputPort()
        {
            var socat = PtyPair(76);
            var gps = new OEM628 { Port = "/dev/ttyUSB76" };
            var end = new SerialPort("/dev/ttyUSB77") { ReadTimeout = 5000 };
            try
            {
                end.Open();
                // GNS is a bit the receiver has no log for; the commands it queues go out before those of EnableMessages.
                gps.SetupNMEAoutput(38400, 0.2f, (int)(NmeaMessageType.GGA | NmeaMessageType.GNS | NmeaMessageType.GSV | NmeaMessageType.GST));
                gps.Connect();

                Assert.Equal("serialconfig COM3 38400 n 8 1 n off", end.ReadLine());
                Assert.Equal("unlogall COM3", end.ReadLine());
                Assert.Equal("log COM3 gpggalong ontime 0.2", end.ReadLine());
                Assert.Equal("log COM3 gpgsv ontime 2", end.ReadLine());
                Assert.Equal("log COM3 gpgst ontime 0.2", end.ReadLine());
                Assert.Equal("log gpggalong ontime 0.1", end.ReadLine());
            }
            finally
            {
                gps.Dispose();
                end.Close();
                Stop(socat);
            }
        }

        // ucModemConfig sets a PDL modem's channel and reads it back: when the set reply and the
        // read-back arrive in one read, the read-back channel is still taken.
        [Fact]
        public void PdlModemTakesTheReadBackChannelArrivingWithTheSetReply()
        {
            var socat = PtyPair(80);
            var pdl = new PDLConfig(null);
            int settings = 0;
            pdl.SettingsReceived += () => settings++;
            try
            {
                pdl.Connect("/dev/ttyUSB80", 19200);
                using (var end = new FileStream("/dev/ttyUSB81", FileMode.Open, FileAccess.Write))
                    end.Write(new byte[] { 1, 131, 0, 124, 1, 132, 5, 118 }, 0, 8); // set channel: accepted; get channel: 5

                Assert.True(SpinWait.SpinUntil(() => settings > 0, 3000));
                Assert.Equal(5, pdl.Channel);

                // A read that returns fewer bytes than BytesToRead gave (a line-wise pty cuts the
                // read after the channel byte 10) keeps the cut reply for the next read.
                Process.Start("stty", "-F /dev/ttyUSB80 icanon").WaitForExit();
                using (var end = new FileStream("/dev/ttyUSB81", FileMode.Open, FileAccess.Write))
                    end.Write(new byte[] { 1, 131, 0, 124, 1, 132, 10, 113, 10 }, 0, 9); // get channel: 10
                Assert.True(SpinWait.SpinUntil(() => pdl.Channel == 10, 3000));
            }
            finally
            {
                pdl.Dispose();
                Stop(socat);
            }
        }

        // The ADL modem's read that returns fewer bytes than BytesToRead gave (a line-wise pty cuts it
        // after the channel byte 10) keeps the cut reply for the next read.
        [Fact]
        public void AdlModemTakesAChannelReplyCutByAShortRead()
        {
            var socat = PtyPair(80);
            var adl = new ADLConfig(null);
            try
            {
                adl.Connect("/dev/ttyUSB80", 19200);
                Process.Start("stty", "-F /dev/ttyUSB80 icanon").WaitForExit();
                using (var end = new FileStream("/dev/ttyUSB81", FileMode.Open, FileAccess.Write))
                    end.Write(new byte[] { 1, 0x84, 10, 113, 10 }, 0, 5); // get channel: 10

                Assert.True(SpinWait.SpinUntil(() => adl.Channel == 10, 3000));
            }
            finally
            {
                adl.Dispose();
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

        [Fact]
        public void NtripClientForwardsTheCasterCorrectionsWithoutItsAnswerToTheReceiverPort()
        {
            var corrections = new byte[] { 0xD3, 0x00, 0x02, 0x3E, 0xD0, 0x01, 0x02, 0x03 };
            var caster = new NtripCaster.Caster("MOUNT", "user", "pass", corrections);
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            new Thread(() => caster.Serve(listener)) { IsBackground = true }.Start();
            Process gpsPty = PtyPair(72), correctionPty = PtyPair(74);
            var gps = new Mivatix.Gps.NmeaSimulator { Port = "/dev/ttyUSB72" };
            var end = new SerialPort("/dev/ttyUSB75") { ReadTimeout = 5000 };
            NTRIP ntrip = null;
            try
            {
                gps.Connect();
                end.Open();
                Send(73, new GPGGA { SatelliteTime = DateTime.UtcNow, Latitude = 51.5, Longitude = 4.25, Altitude = 12.5, Mode = SolutionType.Autonomous }.Encode());
                for (int i = 0; i < 100 && gps.Main.geoPos.lat == 0; i++) { Thread.Sleep(20); gps.Update(); }
                ntrip = new NTRIP(gps, "/dev/ttyUSB74", false);
                ntrip.Connect(new NtripSettings.NtripConnectionDetails { Address = "127.0.0.1", Port = ((IPEndPoint)listener.LocalEndpoint).Port, Stream = "MOUNT", Username = "user", Password = "pass" }, "Tests");

                var received = new byte[corrections.Length];
                for (int n = 0; n < received.Length; ) n += end.Read(received, n, received.Length - n);
                Assert.Equal(corrections, received);
                for (int i = 0; i < 250 && caster.Gga.Count == 0; i++) Thread.Sleep(20);
                Assert.Contains(",5130.0000000,N,00415.0000000,E,1,", caster.Gga[0]);
            }
            finally
            {
                ntrip?.Dispose();
                end.Close();
                gps.Dispose();
                listener.Stop();
                Stop(gpsPty);
                Stop(correctionPty);
            }
        }
    }
}
