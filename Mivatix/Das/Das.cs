/*
 * Declares the shared types of the data-acquisition layer: enums naming digital-out, analog-out
 * and analog-in channels, board setting constants, timer, signal, sound and steering-state values,
 * three event delegate types, and the IDAS interface that Viper4 and Viper4Plus implement. Code
 * written against IDAS can use either implementation without change. In DO, FWD through SS take
 * the values 0 to 5 and BEEP is set to 7, so no DO member has the value 6.
 */
using System;
using System.Management;
using System.Timers;
using System.Runtime.InteropServices;
using Draravan.BLL.Christ;

namespace Mivatix.Das
{
    //----------------------------------------------------------------------------
    // DAS class
    // --> DSCUD.DLL
    //----------------------------------------------------------------------------

    // DO functies
    public enum DO { FWD, LED, UNLOCK, STLEFT, SSLEFT, SS, BEEP = 7 };
    public enum DO_SEQ
    {
        BEEP = 0x000000ff,
        BEEP_1000 = 0x000fffff,
        ALARM1 = 0x00ff00ff,
        ALARM2 = 0x55555555,
        ALARM3 = 0x0f0f0f0f,
        ALARM4 = 0x70107007,
        ALARM5 = 0x0000f00f,
        UNLOCK = 0x000003ff
    };

    // AO functies
    public enum AO { VALVE1, VALVE2 }

    // AI functies
    public enum AI { GYRO, INCLINO, WHEEL, VDC, SS_POS, STATUS, EXT_SW1, EXT_SW2 };

    // DSC constanten
    public enum DSC
    {
		/// <summary>
		/// Members from different groups share numbers: RANGE_5, BIPOLAR, GAIN_1, SINGLE_ENDED,
		/// DIO_INPUT, DIO_PORT_A and OP_TYPE_NONE are all 0. A DSC value alone therefore does not
		/// say which group it came from, and ToString on it may return a name from another group.
		/// </summary>
		VERSION = 0x602,
        HERCEBX = 0x14,
        RANGE_5 = 0,
        RANGE_10 = 1,

        BIPOLAR = 0,
        UNIPOLAR = 1,

        GAIN_1 = 0,
        GAIN_2 = 1,
        GAIN_4 = 2,
        GAIN_8 = 3,

        SINGLE_ENDED = 0,
        DIFFERENTIAL = 1,

        DIO_INPUT = 0,
        DIO_OUTPUT = 1,

        DIO_PORT_A = 0,
        DIO_PORT_B = 1,
        DIO_PORT_C = 2,
        DIO_PORT_D = 3,
        DIO_PORT_E = 4,

        OP_TYPE_NONE = 0,
        OP_TYPE_INT = 1,
        OP_TYPE_DMA = 2,
    }

    public delegate void DSCUserInterruptFunction(IntPtr parameter);


    public enum TimerMode { OneShot = 0, Periodic };
    public struct TimerCaps
    {
        public int periodMin;    // clock period min value(second)
        public int periodMax;    // clock period max value(second)
    }

    public enum SignalLevel : int
    {
        LOW = 1,
        HIGH = 4
    }

    public enum WAV { Beep, Alarm, Message };

    /// <summary>
    /// The Max members are derived from the Prop ones, so SteerToLeftMax is 0x11 and
    /// SteerToRightMax is 0x21. SteeringIsDisabled is 0, which is also the value of a ControlState
    /// field that was never assigned.
    /// </summary>
    public enum ControlState : byte
    {
        SteerToLeftProp = 0x10,
        SteerToLeftMax = SteerToLeftProp + 1,
        SteerToRightProp = 0x20,
        SteerToRightMax = SteerToRightProp + 1,
        SetpointReached = 0xF,
        SetpointIsZero = 0x0A,
        SteeringIsLocked = 0x8,
        SteeringIsDisabled = 0x0
    }


    public delegate void ExtSwitchEventHandler(object sender, float sValue);
    public delegate void LockEventHandler(object sender);
    public delegate void AnalogInEventHandler(object sender, AI Channel, float sValue);

    /// <summary>
    /// InsUnit.Update reads ten samples from each array it receives.
    /// </summary>
    public interface IDAS
    {
        // General functions
        void Initialize();
        void Terminate();

        /// <summary>
        /// Both implementations in this document return 0 for the counter and the rate, and a zero
        /// TimeSpan for Runtime.
        /// </summary>
        int ADConversionCounter { get; }
        float ADConversionRate { get; }
        TimeSpan Runtime { get; }

        // Analog-In functions
        float AnalogIn(AI Channel);
        float AnalogInRate(AI Channel);

        /// <summary>
        /// Both implementations in this document return a fresh ten-element array of zeros on each
        /// call.
        /// </summary>
        float[] AnalogInBuffer(AI Channel);

        // Analog-Out functions
        void AnalogOut(AO Channel, float Value);

        // Digital-Out functions
        void DigitalOut(DO Channel, byte Value);

        // Digital-In functions
        void DigitalIn();

        void PlaySound(WAV Wave);
    }

}
