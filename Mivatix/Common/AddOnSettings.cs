using System.Collections.Generic;
using System.Drawing;

namespace Mivatix.Common
{
    /// <summary>
    /// External signals: analog inputs, remote controls and the Grayhill keypad.
    /// </summary>
    public class ExternalEventSettings
    {
        /// <summary>
        /// Any external input is in use (derived; not stored).
        /// </summary>
        public bool IsActive
        {
            get { return UseExternalSignals || UseRemoteUsbControl || UseIoControlFromImu || UseIoControlFromRcu || Grayhill.IsActive; }
        }
        public bool UseExternalSignals;
        public bool UseRemoteUsbControl;
        public bool UseIoControlFromImu;
        public bool UseIoControlFromRcu;
        public bool IgnoreOperatorPresence;
        public bool IgnoreSteeringMode;
        public bool InvertSteeringMode;
        public ExtEventType AI2Low, AI2High, AI3Low, AI3High, AI4Low, AI4High, AI6Low, AI6High, AI7Low, AI7High;
        public GrayhillSettings Grayhill = new GrayhillSettings();
    }

    public class GrayhillSettings
    {
        public bool IsActive;
        public List<Configuration> Functions = new List<Configuration>();

        /// <summary>
        /// The function of key ID.
        /// </summary>
        public struct Configuration
        {
            public int ID;
            public ExtEventType Function;
        }
    }

    public class ExtDeviceSettings
    {
        public ExtDevType Type;
        public string Port = "";
        public int BaudRate = 9600;
        /// <summary>Scale factor on the map's ratings.</summary>
        public float Scale = 1;
        /// <summary>The rate map (shapefile) last loaded.</summary>
        public string Map = "";
    }

    public class SCMSettings
    {
        public bool IsActive;
        public string Port = "COM1";
        public int Baudrate = 115200;
        public int Messages;
        public bool DiagnosticLogging;
    }

    public class WeatherSensorSettings
    {
        public ExtSensorType Type;
        public string Port = "";
        public int Baudrate = 9600;
    }

    public class RegistrationSettings
    {
        public bool IsActive;
        public bool LinkWithCounter;
        public bool CounterIsSerial;
        public bool HasDepthControl;
        public VariableInputField Var1;
        public VariableInputField Var2;
    }

    /// <summary>
    /// An NMEA output: port speed, messages (bit set), rate (Hz) and antenna offset.
    /// </summary>
    public class NMEASettings
    {
        public int Baudrate = 38400;
        public int Messages;
        public float Interval = 1;
        public bool UseImplementAntenna;
        public PointF AntennaOffset;
    }
}
