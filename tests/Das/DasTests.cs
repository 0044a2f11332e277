/*
 * Drives DasController and the Ax10410 board through the file named by AXDRV_STATE: tests write AI
 * lines to set the analog inputs and read DO lines to see the digital outputs. The controller's
 * thread runs between Start and Stop, so the assertions wait in bounded loops.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Mivatix.Das;
using Xunit;

namespace Tests.Das
{
    public class DasTests
    {
        // DasController with the Ax10410 board on the axDrv32 stand-in (stubs/axdrv32).
        [Fact]
        public void DasControllerReadsTheAnalogInputsAndWritesTheDigitalOutputs()
        {
            string state = Path.GetTempFileName();
            File.WriteAllText(state, "AI 0 0 3.25 0 0 0 0 0\n");
            Environment.SetEnvironmentVariable("AXDRV_STATE", state);
            var das = new DasController(Mivatix.Common.BoardType.Ax10410);
            das.Start();
            try
            {
                // Polls for up to 40 × 50 ms = 2 s until the thread has read the file.
                for (int i = 0; i < 40 && das.AD(AI.WHEEL) == 0; i++)
                    Thread.Sleep(50);
                Assert.Equal(3.25f, das.AD(AI.WHEEL));
                Assert.Equal(0f, das.AD(AI.GYRO));
                das.DOut(DO.UNLOCK, true);
                Assert.Contains("DO 4", File.ReadAllLines(state));

                // A pass that throws (here the first press handler) is logged and the thread goes
                // on: the later release still arrives.
                int pressed = 0, released = 0;
                das.UseEventChannel2 = true;
                das.AnalogInPressed += (s, ch, v) => { if (pressed++ == 0) throw new InvalidOperationException(); };
                das.AnalogInReleased += (s, ch, v) => released++;
                Thread.Sleep(200);
                File.WriteAllText(state, "AI 0 0 0.5 0 0 0 0 0\n");
                // Dropping the input to 0.5 raises the press event; a second call shows the thread
                // kept running after the first handler threw.
                for (int i = 0; i < 40 && pressed < 2; i++)
                    Thread.Sleep(50);
                File.WriteAllText(state, "AI 0 0 3.25 0 0 0 0 0\n");
                for (int i = 0; i < 40 && released == 0; i++)
                    Thread.Sleep(50);
                // Restoring 3.25 must bring exactly one release.
                Assert.Equal(1, released);
            }
            finally
            {
                das.Stop();
            }
        }

        // The board's own DigitalOut takes 1 for on (DasController passes 255).
        [Fact]
        public void Ax10410DigitalOutSetsTheChannelForOne()
        {
            string state = Path.GetTempFileName();
            Environment.SetEnvironmentVariable("AXDRV_STATE", state);
            new Ax10410().DigitalOut(DO.UNLOCK, 1);
            string line = File.ReadAllLines(state).First(l => l.StartsWith("DO "));
            // Only the bit of value 4 is tested, so other outputs set in the same DO line do not
            // matter.
            Assert.Equal(4, int.Parse(line.Substring(3)) & 4);
        }
    }
}
