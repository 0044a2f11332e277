/*
 * Holds implement steering settings in public fields with defaults set by initialisers: a
 * side-shift, its onland plough extension, a grader and a plough. OnlandPloughSettings inherits
 * every side-shift field and adds widths, a reverse flag and a PWM value. GraderSettings repeats
 * most of the side-shift output fields without deriving from it, so a change to one class is not
 * carried to the other.
 */
namespace Mivatix.Common
{
    /// <summary>
    /// A side-shift: the valve output (digital pulses or analog) and its position sensor.
    /// </summary>
    public class SideShiftSettings : SettingsObject
    {
        public SteeringType Type;
        public bool UseCanModule;
        public bool Inverted;
        public bool HasSensor;
        public AngleSensorSettings Sensor = new AngleSensorSettings();
        public bool HasAutoCenter;
        public float AutoCenterMargin;
        public bool SteerWithZeroSpeed;
        /// <summary>
        /// The default input error band runs from 0.02 to 0.5, and GraderSettings repeats these
        /// same defaults.
        /// </summary>
        public float MinInputError = 0.02f;
        public float MaxInputError = 0.5f;
        public float SampleDistance = 1;
        public int PulseLength = 100;
        public float PropGain = 1;
        public int AnalogOutChannel;
        public float AnalogOutRange = 9.9f;
        public float AnalogOutDBLeft;
        public float AnalogOutDBRight;
    }

    public class OnlandPloughSettings : SideShiftSettings
    {
        public float PloughWidthLeft;
        public float PloughWidthRight;
        public float PloughWidthCenter;
        public float PloughWidthMax;
        public bool ReverseDirection;
        /// <summary>
        /// PWM starts at 100, the same default GraderSettings uses.
        /// </summary>
        public int PWM = 100;
    }

    public class GraderSettings : SettingsObject
    {
        public SteeringType Type;
        public bool UseCanModule;
        public bool Inverted;
        public float MinInputError = 0.02f;
        public float MaxInputError = 0.5f;
        public float ErrorLimitation;
        public float SampleDistance = 1;
        public int PulseLength = 100;
        public float PropGain = 1;
        public int PWM = 100;
        public int AnalogOutChannel;
        public float AnalogOutRange = 9.9f;
        public float AnalogOutDBLeft;
        public float AnalogOutDBRight;
    }

    public class PloughSettings : SettingsObject
    {
        public float A;
        public float B;
        public float C;
        public float D;
        public float MinWidth;
        public float MaxWidth;
        public float MinUserWidth;
        public float MaxUserWidth;
        public bool Inverted;
        public bool ReverseDirection;
        public bool HasAutoCenter;
        public bool UseAnalogOutput;
        public bool TurnDetection;
        public bool LockOnTrack;
        public int FirstFurrowCorrection;
        public int FirstFurrowCorrection2;
        public float NoSteering_Margin;
    }
}
