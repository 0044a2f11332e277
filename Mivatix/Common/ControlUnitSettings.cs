/*
 * Holds the settings of a steered control unit and its parts in public fields, with default values
 * set by field initialisers. ControlUnitSettings creates one instance of each sub-settings class.
 * The controller's gain sets live in a list that XmlSerializer reads and writes only through an
 * array property. Resetting the unit to defaults keeps its current look-ahead object.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Mivatix.Common
{
    /// <summary>
    /// A steered axle or disk: its angle sensor, valve manifold, controller, look-ahead and line
    /// acquisition.
    /// </summary>
    public class ControlUnitSettings : SettingsObject
    {
        public AngleSensorSettings sensorCfg = new AngleSensorSettings();
        public ManifoldSettings manifoldCfg = new ManifoldSettings();
        public ControllerSettings controllerCfg = new ControllerSettings();
        public LookAheadSettings lookaheadCfg = new LookAheadSettings();
        public LineAcquisitionSettings lineAcquistionCfg = new LineAcquisitionSettings();

        /// <summary>
        /// The controller's defaults; the look-ahead stays as set (PostInstaller sets it first).
        /// </summary>
        public override void SetDefaults()
        {
            // Holds the current look-ahead object so that whatever base.SetDefaults assigns to
            // lookaheadCfg is overwritten afterwards. The restore must come after the base call,
            // or the base reset would win.
            LookAheadSettings lookahead = lookaheadCfg;
            base.SetDefaults();
            lookaheadCfg = lookahead;
        }
    }

    public class AngleSensorSettings : SettingsObject
    {
        public bool Valid;
        /// <summary>
        /// The default readings are symmetric: Center 2.5 lies midway between Left 1 and Right 4,
        /// and Min 0.5 and Max 4.5 each lie 0.5 outside those ends.
        /// </summary>
        public float Left = 1;
        public float Center = 2.5f;
        public float Right = 4;
        public float Min = 0.5f;
        public float Max = 4.5f;
        public float Range = 1;
        public float Scale = 1;
        public float CenterOffset;
    }

    public class ManifoldSettings : SettingsObject
    {
        public bool Valid;
        public bool IsDigital;
        public bool Enable10V;
        public bool Inverted;
        public bool HasAutoCenter;
        public bool HasManualReleaseCenter;
        public float MinLeft;
        public float MaxLeft = 9.9f;
        public float MinRight;
        public float MaxRight = 9.9f;
        public float UserGain = 1;
        public float DealerGain = 1;
        public float PGain = 1;
        public float IGain;
        public float DGain;
        public float DelayCompensation;
    }

    public class ControllerSettings
    {
        public ControllerType Type = ControllerType.ProportionalGain;
        public float ReverseGain = 1;
        public PidSettings PID2 = new PidSettings();
        // One set by default (PidController needs one). The file's sets replace it: the list is
        // read and written through an array, which XmlSerializer assigns instead of adding to.
        [XmlIgnore]
        public List<Set> Parameters = new List<Set> { new Set() };
        /// <summary>
        /// The getter builds a new array on every call, so edits to a returned array are lost. The
        /// setter replaces the whole list, including the default set, with a copy of the given
        /// array. A null array makes the List constructor throw ArgumentNullException.
        /// </summary>
        [XmlArray("Parameters")]
        public Set[] ParameterSets { get { return Parameters.ToArray(); } set { Parameters = new List<Set>(value); } }

        /// <summary>
        /// Gains for driving up to Speed.
        /// </summary>
        public class Set
        {
            public float Speed;
            public float PGain = 1;
            public float PGainAmp = 1;
            public float Pid2Amp = 1;
            public float Pid2Offset;
        }
    }

    public class PidSettings : SettingsObject
    {
        public float pGain = 1;
        public float iGain;
        public float dGain;
        public float iMax = 1;
    }

    public class LookAheadSettings
    {
        public LookAheadType Type;
        public float Distance = 3;
        public float Gain = 1;
        public float Bias;
        public float Max = 6;
    }

    public class LineAcquisitionSettings
    {
        public int Attenuation;
    }

    public class TrackSettings : SettingsObject
    {
        public bool Inverted;
        public bool InvertBackwardSteering;
        public bool SingleOutput;
        public float CenterForward;
        public float CenterBackward;
        public float NoSteeringZone;
        public float Zf;
        public float MinOutputLeft;
        public float MinOutputRight;
        public float MaxOutput = 2;
    }

    public class DualAxleSettings
    {
        public int FrontUpdateRate = 100;
        public SteerRangeLimiter FrontRangeLimiter = new SteerRangeLimiter();

        public class SteerRangeLimiter
        {
            /// <summary>
            /// A new limiter starts inactive, with Min, Max and InputLimit all 0.
            /// </summary>
            public bool Active;
            public float Min;
            public float Max;
            public float InputLimit;
        }
    }
}
