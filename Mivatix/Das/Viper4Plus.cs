/*
 * Implements IDAS for a board where acquisition calls return the same fixed values as Viper4 and
 * most outputs do nothing. Sounds are played by starting an aplay process on WAV files in the
 * application's base directory, without waiting for it, and volume is set by starting amixer.
 * Brightness goes through an LCD proxy that Initialize obtains from the D-Bus system bus, and the
 * first failing call stops all later D-Bus use.
 */
using System;
        using DBus;
using System.Timers;
using System.IO;
using System.Diagnostics;

namespace Mivatix.Das
{
    public class Viper4Plus : IDAS
    {
        private const string WAV_BEEP = "1025.wav";
        private const string WAV_ALARM = "1026.wav";
        private const string WAV_MESSAGE = "1027.wav";

        LcdInterface lcd;

        /// <summary>
        /// Set by the first exception from the LCD proxy and never cleared in this class;
        /// afterwards Brightness reads 100 and writes are dropped.
        /// </summary>
        private bool dBusError = false;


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
            { return 0; }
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
            string busname = "com.raven.hardware.microcontroller.v1";
            string object_path = "/com/raven/hardware/microcontroller/v1/";
            // Until this runs, lcd is null; a Brightness access before then throws inside the try
            // blocks and so sets dBusError.
            lcd = Bus.System.GetObject<LcdInterface>(busname, new ObjectPath(object_path + "lcd"));
        }

        public void Terminate()
        {
        }

        public float AnalogIn(AI Channel)
        {
            if (Channel == AI.VDC)
            {
                // Same fixed value as Viper4, within the Vdc band that InsUnit accepts.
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
            // Only a non-zero DO.BEEP plays a sound; the file path is resolved against the
            // application base directory, not the working directory.
            if ((Channel == DO.BEEP) && (Value != 0))
            {
                string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, WAV_BEEP);
                if (File.Exists(path))
                {
                    var process = new Process
                    {
                        EnableRaisingEvents = false,
                        StartInfo =
                        {
                            FileName = "aplay",
                            Arguments = string.Format("-q -t wav \"{0}\"", path)
                        }
                    };
                    // The process is started and left running; the call returns without waiting
                    // for playback or checking aplay's exit code.
                    process.Start();
                }
            }
        }

        public void DigitalIn()
        {
        }

        public void PlaySound(WAV Wave)
        {
            string path;
            switch (Wave)
            {
                case WAV.Beep:
                    path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, WAV_BEEP);
                    break;
                case WAV.Alarm:
                    path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, WAV_ALARM);
                    break;
                case WAV.Message:
                    path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, WAV_MESSAGE);
                    break;
                default:
                    // Reached only for WAV values outside the three named members, such as a cast
                    // integer; null.wav is played if such a file exists.
                    path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"null.wav");
                    break;
            }
            if (File.Exists(path))
            {
                var process = new Process
                {
                    EnableRaisingEvents = false,
                    StartInfo =
                        {
                            FileName = "aplay",
                            Arguments = string.Format("-q -t wav \"{0}\"", path)
                        }
                };
                process.Start();
            }
        }

        public byte Brightness
        {
            get
            {
                // Default returned when D-Bus has already failed or when this call fails.
                byte retval = 100;
                if (dBusError)
                    return retval;
                try
                {
                    retval = lcd.getLCD_brightness();
                }
                catch (Exception ex)
                {
                    dBusError = true;
                    System.Console.WriteLine("lcd.getLCD_brightness() failed " + ex.Message);
                }
                return retval;
            }

            set
            {
                if (dBusError)
                    return;
                try
                {
                    lcd.setLCD_brightness(value);
                }
                catch (Exception ex)
                {
                    dBusError = true;
                    System.Console.WriteLine("lcd.setLCD_brightness() failed " + ex.Message);
                }
            }
        }

        byte audioVolume = 100;
        public byte Volume
        {
            get
            {
                return audioVolume;
            }
            set
            {
                // The stored value is what the getter returns; it starts at 100 and is never read
                // back from the mixer.
                audioVolume = value;
                // The percentage is mapped onto 0 to 192 for the PCM control and printed with no
                // decimals: 50 gives 96, and 33 gives 63.36, sent as 63. Values above 100 pass
                // through, so 255 gives 489.6, sent as 490.
                var process = new Process
                {
                    EnableRaisingEvents = false,
                    StartInfo =
                    {
                        FileName = "amixer",
                        Arguments = string.Format("-q set PCM {0:F0}", 192 * audioVolume / 100.0f)
                    }
                };
                process.Start();
            }
        }


    } // class
} //namespace
