/*
 * Drives the NMEA simulator form end to end over a socat pty pair. The form writes sentences to
 * one end while a background thread queues the lines read from the other. The test checks each
 * checksum, the ZDA tail and the GGA position against the tangent-plane conversion. It then writes
 * GPSBG steer commands back and waits for the simulated steer angle. Until pumps the message loop,
 * because the simulator's timer work only runs on the form's thread.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Mivatix.Crs;
using Xunit;

namespace Tests.NmeaSimulator
{
    public class NmeaSimulatorTests
    {
        /// <summary>
        /// XOR of every character after the leading '$' up to '*', as two hex digits: for "$AB*",
        /// 0x41 ^ 0x42 = 0x03 gives "03".
        /// </summary>
        static string Checksum(string s) => s.Skip(1).TakeWhile(c => c != '*').Aggregate(0, (x, c) => x ^ c).ToString("X2");

        // Runs the form's message loop until the condition holds (the simulator's timer Invokes onto it).
        static void Until(Func<bool> done) { for (int i = 0; i < 200 && !done(); i++) { Application.DoEvents(); Thread.Sleep(10); } }

        [Fact]
        public void SendsItsPositionAtStartAndSteersByGpsbg()
        {
            // A socat pty pair: the simulator opens /dev/ttyUSB84 (through stubs/ptyshim), the test is ObroRix on /dev/ttyUSB85.
            var socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=/dev/ttyUSB84 pty,raw,echo=0,link=/dev/ttyUSB85") { UseShellExecute = false });
            // Polls up to 50 × 50 ms for socat to create the link, then carries on either way.
            for (int i = 0; i < 50 && !File.Exists("/dev/ttyUSB85"); i++) Thread.Sleep(50);
            var lines = new ConcurrentQueue<string>();
            var form = new global::NmeaSimulator.frmMain();
            try
            {
                form.Show();
                ((ComboBox)form.Controls.Find("cmbPort", true)[0]).Text = "/dev/ttyUSB84";
                ((Button)form.Controls.Find("btnStart", true)[0]).PerformClick();
                // Background, so it cannot keep the process alive; the IOException when the pty
                // goes away ends it quietly.
                new Thread(() => { try { using (var r = new StreamReader(new FileStream("/dev/ttyUSB85", FileMode.Open, FileAccess.Read, FileShare.ReadWrite))) for (string l; (l = r.ReadLine()) != null;) lines.Enqueue(l); } catch (IOException) { } }) { IsBackground = true }.Start();
                Until(() => lines.Any(l => l.StartsWith("$GPZDA")) && lines.Any(l => l.StartsWith("$GPGGA")));

                Assert.All(lines.Where(l => l.StartsWith("$GP")), l => Assert.Equal(Checksum(l), l.Substring(l.IndexOf('*') + 1)));
                Assert.EndsWith(",00,00", lines.First(l => l.StartsWith("$GPZDA")).Split('*')[0]);
                // standing at the start reference, course 0: the antenna is 1.6 m north of it
                var crs = new CoordinateConverter(Mivatix.Common.CoordinateType.WGS84);
                var reference = new Geodetic();
                reference.FromDegrees(52.809985, 5.007065, 43.0);
                crs.UpdateTangentPlane(reference);
                Geodetic antenna = crs.InverseTangentPlane(new Cartesian(0, 1.6, 0));
                string[] gga = lines.First(l => l.StartsWith("$GPGGA")).Split(',');
                // GGA latitude is ddmm.mmmm, so Substring(2) keeps the minutes: "5248.6" gives 52
                // + 48.6 / 60 = 52.81. Longitude has three degree digits, hence Substring(3).
                Assert.Equal(antenna.Latitude, 52 + double.Parse(gga[2].Substring(2)) / 60, 8);
                Assert.Equal(antenna.Longitude, 5 + double.Parse(gga[4].Substring(3)) / 60, 8);

                using (var end = new FileStream("/dev/ttyUSB85", FileMode.Open, FileAccess.Write, FileShare.ReadWrite))
                foreach (string s in new[] { "$GPSBG,1,50.0,A*", "$GPSBG,1,150.0,A*" })
                {
                    byte[] b = System.Text.Encoding.ASCII.GetBytes(s + Checksum(s) + "\r\n");
                    end.Write(b, 0, b.Length);
                    end.Flush();
                    // 50 % of the 30° range, then held at 100 %: the angle gets there at 30°/s and stays
                    float expected = s.Contains("150") ? 30 : 15;
                    // This holds only if the angle overshoots its target by more than a degree, so
                    // it normally pumps messages for all 200 rounds, giving the angle time to
                    // reach and hold the target.
                    Until(() => form.SteerAngle * 180 / Math.PI > expected + 1);
                    Assert.Equal(expected, form.SteerAngle * 180 / Math.PI, 2);
                }
                Assert.True(form.AutoSteer);
            }
            finally
            {
                ((Button)form.Controls.Find("btnStop", true)[0]).PerformClick();
                // a timer callback already running still invokes on the form: let it finish first
                for (int i = 0; i < 20; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                form.Close();
                form.Dispose();
                // Killing socat removes the pty pair; the reader thread then ends at end of stream
                // or through the caught IOException.
                socat.Kill();
            }
        }
    }
}
