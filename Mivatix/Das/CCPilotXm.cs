/*
 * Implements every device-interface member with fixed values and no hardware access. Initialize
 * and Terminate do nothing, AnalogIn gives 2.5 on VDC and 0 on any other channel, and the rate and
 * buffer calls return zeros. Output, digital input and sound calls are ignored.
 */
using System;

namespace Mivatix.Das
{
    /// <summary>
    /// Implementation of the CCPilotXm
    /// </summary>
    public class CCPilotXm : IDAS
    {


        #region Properties

        public int ADConversionCounter { get { return 0; } }
        public float ADConversionRate { get { return 0; } }
        public TimeSpan Runtime { get { return new TimeSpan(); } }

        #endregion

        #region IDAS methods

        public void Initialize()
        {
        }

        public void Terminate()
        {
        }

        public float AnalogIn( AI Channel )
        {
            if ( Channel == AI.VDC ) return 2.5f;
            else return 0;
        }

        public float AnalogInRate( AI Channel )
        {
            return 0;
        }

        public float[] AnalogInBuffer( AI Channel )
        {
            // Ten zeros, the same length as the ten-sample buffer other implementations return.
            return new float[ 10 ];
        }

        public void AnalogOut( AO Channel, float Value )
        {
        }

        public void DigitalOut( DO Channel, byte Value )
        {
        }

        public void DigitalIn()
        {

        }

        public void PlaySound( WAV Wave )
        {

        }

        #endregion
    }
}
