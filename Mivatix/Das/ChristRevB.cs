/*
 * Implements the data acquisition interface for a tablet panel whose only hardware access is the
 * display backlight. Analog, digital and sound calls are stubs, and VDC reads a constant 2.5.
 * Initialize must run before Terminate or Brightness, because both use the backlight control it
 * creates.
 */
using Draravan.BLL.Christ;

namespace Mivatix.Das
{
    /// <summary>
    /// Implementation of the Christ panel (tablet PC) rev B
    /// </summary>
    public class ChristRevB : IDAS
    {
        #region Properties

        public int ADConversionCounter { get { return 0; } }
        public float ADConversionRate { get { return 0; } }
        public System.TimeSpan Runtime { get { return new System.TimeSpan(); } }

        #endregion
        #region IDAS methods

        private ChristQC_BacklightControl _backlightControl;

        public void Initialize()
        {
             _backlightControl = new ChristQC_BacklightControl();
             _backlightControl.Initialize();
        }

        public void Terminate()
        {
            _backlightControl.Close();
        }

        public float AnalogIn(AI Channel)
        {
            if (Channel == AI.VDC) return 2.5f;
            else return 0;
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
        }

        public void DigitalIn()
        {
        }

        public void PlaySound(WAV Wave)
        {
        }

        private int _value = 1;
        private bool _enable = true;

        public byte Brightness
        {
            get
            {
                // Reads the level from the hardware each time, not the cached _value.
                return (byte)_backlightControl.getBacklight();
            }
            set
            {
                // The backlight is written only when the new value differs from the last one set.
                // Because _value starts at 1, a first request for 1 writes nothing.
                if (_enable && value != _value)
                {
                    _backlightControl.SetBacklight(value);
                    _backlightControl.Cpu.TurnOn();
                }
                // The cache is updated even when _enable blocks the write.
                _value = value;

            }
        }
        #endregion
    }
}
