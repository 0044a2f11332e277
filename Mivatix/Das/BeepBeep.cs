/*
 * Stands in for the data acquisition interface on a machine without analog hardware: analog
 * readings are fixed values and analog output is ignored. Its only real output is a beeper reached
 * through the parallel port, where bytes are shifted out one bit at a time on a data pin and a
 * clock pin. Initialize and Terminate both pulse the reset pin. DigitalOut and SetBeepPattern then
 * send bytes through WriteBeepByte, which holds the reset pin high throughout.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace Mivatix.Das
{
    public class BeepBeep : IDAS
    {
        public int ADConversionCounter
        {
            get { return 0; }
        }

        public float ADConversionRate
        {
            get { return 0; }
        }

        public TimeSpan Runtime
        {
            get { return new TimeSpan(); }
        }
        public void Initialize()
        {
            Reset();
        }

        public void Terminate()
        {
            Reset();
        }

        public float AnalogIn(AI Channel)
        {
            // VDC always reads 2.5 and every other channel reads 0, so callers see a constant
            // supply level.
            return Channel == AI.VDC ? 2.5f : 0f;
        }

        public float AnalogInRate(AI Channel)
        {
            return 0;
        }

        public float[] AnalogInBuffer(AI Channel)
        {
            return new float[10];
        }

        public void AnalogOut(AO Channel, float Value)
        {
        }

        public void DigitalOut(DO Channel, byte Value)
        {
            // Only a nonzero BEEP request sends anything, and it sends 0xFF without a Reset first;
            // zero values and other channels are ignored.
            if (Channel == DO.BEEP && Value != 0)
            {
                WriteBeepByte(0xFF);
            }
        }

        public void DigitalIn()
        {
        }

        public void PlaySound(WAV Wave)
        {

        }

        #region Port/PIN CONSTANTS

        const int PIN_DATA = 0x20;   // Bit # of LPT pin 2
        const int PIN_CLOCK = 0x10;  // Bit # of LPT pin 3
        const int PIN_RESET = 0x80;  // Bit # of LPT pin 8
        const int PORT_ADDRESS = 888; // Address for 378h

        /// <summary>
        /// DO NOT TOUCH THIS DECLARATION!
        /// </summary>
        /// <param name="address"></param>
        /// <param name="value"></param>
        [DllImport("inpout32.dll", EntryPoint = "Out32")]
        private static extern void DoOutput(int address, int value);

        #endregion
        #region PRIVATE PROCEDURES

        private static void Output(int value)
        {
            // PIN_RESET is ORed into every write, so the beeper stays out of reset while data is
            // being clocked.
            DoOutput(PORT_ADDRESS, PIN_RESET | value);
        }

        #endregion
        #region PUBLIC PROCEDURES

        public static void SetBeepPattern(int pattern)
        {
            // GetBytes yields four bytes in the machine's byte order, and each byte is then sent
            // most significant bit first.
            var bytes = BitConverter.GetBytes(pattern);
            Reset();
            foreach (var b in bytes)
                WriteBeepByte(b);
        }

        private static void WriteBeepByte(byte b)
        {
            for (int i = 7; i >= 0; i--)
            {
                // Each bit starts with the clock low, then raises the clock with the data pin set
                // to the bit. For example, bit value 1 writes 0x80|0x20|0x10 = 0xB0 to the port.
                Output(0);
                ClockDelay();
                if (((b >> i) & 1) == 1)
                {
                    Output(PIN_DATA | PIN_CLOCK);
                }
                else
                {
                    Output(PIN_CLOCK);
                }
                ClockDelay();
            }
            // Leaves the clock low and reset high after the last bit.
            Output(0);
        }

        #endregion

        #region private utility functions

        private static void ClockDelay()
        {
            // This is a busy-wait with no sleep, so its length depends on CPU speed. While
            // counter2 is negative, counter drops by two per pass, which makes the wait shorter
            // than 10000 passes.
            int counter = 10000;
            int counter2 = 0;
            while(counter-- > 0)
            {
                if(++counter2 > 10)
                    counter2=-10;// continue counting down
                if(counter2 < 0)
                    --counter;
            }
        }

        private static void Reset()
        {
            // Drives all pins low for about 1 ms, then raises only the reset pin.
            DoOutput(PORT_ADDRESS, 0);
            Thread.Sleep(1);
            DoOutput(PORT_ADDRESS, PIN_RESET);
            Thread.Sleep(1);
        }

        #endregion
    }
}
