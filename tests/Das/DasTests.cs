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
        // Through the Ax10410 board on the axDrv32 stand-in (stubs/axdrv32): DasController needs the settings model.
        [Fact]
        public void Ax10410ReadsTheAnalogInputsAndWritesTheDigitalOutputs()
        {
            string state = Path.GetTempFileName();
            File.WriteAllText(state, "AI 0 0 3.25 0 0 0 0 0\n");
            Environment.SetEnvironmentVariable("AXDRV_STATE", state);
            var board = new Ax10410();
            board.Initialize();
            try
            {
                for (int i = 0; i < 40 && board.ADConversionCounter == 0; i++)
                    Thread.Sleep(50);
                Assert.Equal(3.25f, board.AnalogIn(AI.WHEEL));
                Assert.Equal(0f, board.AnalogIn(AI.GYRO));
                board.DigitalOut(DO.UNLOCK, 255);
                board.DigitalOut(DO.BEEP, 255);
                board.DigitalOut(DO.BEEP, 0);
                Assert.Contains("DO 4", File.ReadAllLines(state));
            }
            finally
            {
                board.Terminate();
            }
        }
    }
}
