/*
 * Implements IDAS for a board where acquisition calls return fixed values (2.5 for Vdc, zero
 * elsewhere, ten zeros per buffer) and outputs do nothing except beeps. Sounds are files under the
 * Windows media folder, passed to Wav.Play when they exist. Screen brightness is sent over the
 * COM7 serial port as checksummed text frames, and volume is read and set through winmm.
 * Initialize must run before Brightness is set, because it creates the port; Connect then opens
 * the port if COM7 is present.
 */
using Draravan.BLL.Christ;
using System;
using System.IO;
using System.IO.Ports;
using System.Runtime.InteropServices;

namespace Mivatix.Das
{
    public class Viper4 : IDAS
    {
        private const string LINEFEED = "\r\n";

        private const string WAV_BEEP = @"C:\Windows\Media\1025.wav";
        private const string WAV_ALARM = @"C:\Windows\Media\1026.wav";
        private const string WAV_MESSAGE = @"C:\Windows\Media\1027.wav";

        private byte fccBrightness;
        private bool fccBrightnessOverride = false;
        /// <summary>
        /// Created in Initialize but opened only by Connect; the Brightness setter writes nothing
        /// while the port is closed.
        /// </summary>
        private SerialPort fccPort = null;
        private bool flgHasFcc = false;


        [DllImport("winmm.dll")]
        public static extern int waveOutGetVolume(IntPtr hWnd, out uint dwVolume);

        [DllImport("winmm.dll")]
        public static extern int waveOutSetVolume(IntPtr hWnd, uint dwVolume);


        public int ADConversionCounter
        {
            get
            {
                return 0;
            }
        }

        public float ADConversionRate
        {
            get
            {
                return 0;
            }
        }

        public TimeSpan Runtime
        {
            get
            {
                return new TimeSpan(0);
            }
        }



        public void Initialize()
        {
            fccPort = new SerialPort("COM7", 115200);
            // The port object is built even when COM7 is absent; this flag stops Connect from
            // opening it in that case.
            flgHasFcc = Array.Exists(SerialPort.GetPortNames(), s => s.Equals("COM7"));
            fccBrightness = 100;
            fccBrightnessOverride = false;
        }

        public void Terminate()
        {
        }

        public float AnalogIn(AI Channel)
        {
            if (Channel == AI.VDC)
            {
                // 2.5 lies inside the 2.3 to 2.7 band that InsUnit requires of mean Vdc.
                return 2.5f;
            }
            else
            {
                return 0;
            }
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
            // Only DO.BEEP with a non-zero value has an effect; the non-short-circuit & evaluates
            // both sides but gives the same result as &&.
            if ((Channel == DO.BEEP) & (Value != 0))
            {
                if (File.Exists(WAV_BEEP))
                    Wav.Play(WAV_BEEP);
            }
        }

        public void DigitalIn()
        {
        }

        public void Connect()
        {
            if (flgHasFcc)
            {
                fccPort.Open();
            }
        }

        public void Disconnect()
        {
            // Does nothing when Initialize has not run or when the port is already closed.
            if (fccPort != null && fccPort.IsOpen)
            {
                fccPort.Close();
            }
        }

        public void PlaySound(WAV Wave)
        {
            switch (Wave)
            {
                case WAV.Beep:
                    // A missing file is skipped without error, here and for the other sounds.
                    if (File.Exists(WAV_BEEP))
                        Wav.Play(WAV_BEEP);
                    break;
                case WAV.Alarm:
                    if (File.Exists(WAV_ALARM))
                        Wav.Play(WAV_ALARM);
                    break;
                case WAV.Message:
                    if (File.Exists(WAV_MESSAGE))
                        Wav.Play(WAV_MESSAGE);
                    break;
            }
        }

        private static string GenerateChecksum(string sentence)
        {
            int NMEAChecksum = 0;

            int begin = sentence.IndexOf("$");
            int end = sentence.IndexOf("*");

            // calculate the checksum for the sentence
            char[] chars = sentence.ToCharArray();

            // XORs every character strictly between the first '$' and the first '*' and prints the
            // result as two uppercase hex digits. Example: "$AB*" gives 0x41 ^ 0x42 = 0x03, so
            // "03". Without a '*', end is -1, the loop does not run and the result is "00";
            // without a '$', the range starts at index 0.
            for (int i = begin + 1; i < end; i++)
            {
                NMEAChecksum ^= chars[i];
            }

            return String.Format("{0:X2}", NMEAChecksum);
        }
        


        public byte Brightness
        {
            get
            {
                return fccBrightness;
            }

            set
            {
                if (!fccPort.IsOpen)
                    return;

                string szData;
                // The first write after Initialize sends a fixed frame ahead of the brightness
                // frame; fccBrightnessOverride makes that happen once, until Initialize clears it
                // again.
                if (!fccBrightnessOverride)
                {
                    szData = "$000031       *";
                    szData += GenerateChecksum(szData);
                    szData += LINEFEED;
                    fccPort.Write(szData);

                    fccBrightnessOverride = true;
                }

                // fccBrightness is updated only when the port is open, so the getter returns 100
                // or the last value actually sent.
                fccBrightness = value;
                // The brightness byte goes into the frame as a single character whose code is the
                // byte value, not as decimal digits, followed by padding and '*'; the checksum
                // covers everything between '$' and '*'.
                szData = "$00014";
                szData += Convert.ToChar(fccBrightness);
                szData += "        *";
                szData += GenerateChecksum(szData);
                szData += LINEFEED;
                fccPort.Write(szData);

            }
        }

        public byte Volume
        {
            get
            {
                UInt32 dwVolume = 0;
                waveOutGetVolume(IntPtr.Zero, out dwVolume);

                // Only the low 16 bits, one channel, are read. They are scaled to 0–100 and
                // rounded to a multiple of ten: 0x7000 = 28672 gives 43.75, then 4.375, then 4, so
                // 40.
                UInt16 wARVolume = (UInt16)(dwVolume & 0x0000ffff);
                float fAd = ((100f * wARVolume) / 65535);
                return (byte)(Math.Round((fAd / 10.0), 0) * 10);
            }

            set
            {
                // Uses integer arithmetic: 50 gives 3276750 / 100 = 32767. The same value goes
                // into both 16-bit halves so that left and right match. Values above 100 wrap in
                // the ushort cast in an unchecked context; for example, 200 gives 131070, stored
                // as 65534.
                int vol = (ushort)(65535 * value / 100);
                uint dwVolume = (uint)((vol & 0x0000ffff) | (vol << 16));
                waveOutSetVolume(IntPtr.Zero, dwVolume);
            }
        }


    } // class
} //namespace
