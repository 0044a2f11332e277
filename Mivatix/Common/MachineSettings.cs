/*
 * Holds one machine's configuration as public fields, which SettingsController serializes with
 * XmlSerializer as the machine element of settings.xml. Every nested object is created by its
 * field initializer, so a new MachineSettings starts with a complete default tree, and so does any
 * child missing from the file. SetDefaults(bool) relies on SettingsObject.SetDefaults, which
 * builds a new instance and copies its public fields onto this one, so nested objects are replaced
 * rather than edited in place. Classes here that do not derive from SettingsObject have no reset
 * of their own and return to defaults only when their parent is replaced.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;

namespace Mivatix.Common
{
    /// <summary>
    /// The settings of one machine (settings.xml in its folder): the tractor and implement, the
    /// guidance and steering, and the add-ons. The elements tractor, implement and main_heading
    /// (attribute F) are also read and written by the programs themselves.
    /// </summary>
    public class MachineSettings : SettingsObject
    {
        /// <summary>
        /// Type is preset, so a new object is already marked as the tractor, and so is a reset with
        /// devices set; Implement below does the same for the implement.
        /// </summary>
        [XmlElement("tractor")] public DeviceSettings Tractor = new DeviceSettings() { Type = DeviceType.Tractor };
        [XmlElement("implement")] public DeviceSettings Implement = new DeviceSettings() { Type = DeviceType.Implement };
        public AttachedDevicesSettings AttachedDevices = new AttachedDevicesSettings();
        public GuidanceSettings Guidance = new GuidanceSettings();
        /// <summary>
        /// Serialized under the element name main_heading, while AuxHeading keeps its member name
        /// as its element.
        /// </summary>
        [XmlElement("main_heading")] public HeadingSettings MainHeading = new HeadingSettings();
        public HeadingSettings AuxHeading = new HeadingSettings();
        public InsSettings MainINS = new InsSettings();
        public InsSettings AuxINS = new InsSettings();
        public ControlUnitSettings Steer = new ControlUnitSettings();
        public ControlUnitSettings Disk = new ControlUnitSettings();
        public TrackSettings Track = new TrackSettings();
        public DualAxleSettings DualAxle = new DualAxleSettings();
        public GraderSettings Grader = new GraderSettings();
        public SideShiftSettings Sideshift = new SideShiftSettings();
        public OnlandPloughSettings OnlandPlough = new OnlandPloughSettings();
        public PloughSettings Plough = new PloughSettings();
        public IsobusSettings IsoBus = new IsobusSettings();
        public WorkwidthSettings Workwidth = new WorkwidthSettings();
        public RasterSettings Raster = new RasterSettings();
        public VraSettings VRA = new VraSettings();
        public StopAndGoSettings StopAndGo = new StopAndGoSettings();
        public ExternalEventSettings ExtEvents = new ExternalEventSettings();
        public RegistrationSettings Registration = new RegistrationSettings();
        public SCMSettings SCM = new SCMSettings();
        public WeatherSensorSettings WeatherSensor = new WeatherSensorSettings();
        public DrainSettings Drain = new DrainSettings();
        public NMEASettings Nmea1 = new NMEASettings();
        public NMEASettings Nmea2 = new NMEASettings();
        public int OfftrackErrorReference;
        public bool AutoEnableTwin;
        public bool AutoDisableTwin;
        public bool UseHeadingForSafeMode;
        public DateTime Modified;

        /// <summary>
        /// Puts back the default machine configuration; the tractor and implement stay unless
        /// devices is set.
        /// </summary>
        public void SetDefaults(bool devices)
        {
            // Both references are saved first because SetDefaults() overwrites every public field,
            // Tractor and Implement included, with the objects of a newly built MachineSettings.
            DeviceSettings tractor = Tractor, implement = Implement;
            SetDefaults();
            // With devices false, the saved objects are put back, so everything else resets but
            // the configured devices stay; with true they remain the newly built defaults.
            if (!devices)
            {
                Tractor = tractor;
                Implement = implement;
            }
        }
    }

    /// <summary>
    /// Not a SettingsObject: it is reset only when MachineSettings.SetDefaults replaces the whole
    /// AttachedDevices object, and all three ids start at 0.
    /// </summary>
    public class AttachedDevicesSettings
    {
        public int TractorId;
        public int FrontImplementId;
        public int RearImplementId;
    }

    public class GuidanceSettings : SettingsObject
    {
        public GuidanceType Main;
        public GuidanceType Aux;
        public AttitudeDeterminationType MainAtt;
        public AttitudeDeterminationType AuxAtt;
    }

    public class HeadingSettings : SettingsObject
    {
        public HeadingType Type;
        /// <summary>
        /// Excluded from element serialization so the value is stored only once, through the F
        /// attribute below.
        /// </summary>
        [XmlIgnore] public bool UseDynamIQHeading;
        public bool IncludeDynamIQ;
        public bool EnableDriftCompensation;
        public bool EnablePitch;
        public bool GpsHeadingXTend;
        public FixedFrameConfiguration AntennaConfiguration;
        public float YawOffset;
        public float RollOffset;
        public float PitchOffset;

        // UseDynamIQHeading as the attribute F that 027 ucInsInfo writes with bool.ToString().
        [XmlAttribute("F")]
        public string F
        {
            get { return UseDynamIQHeading.ToString(); }
            // bool.Parse accepts True or False in any letter case, with surrounding spaces, and
            // throws on anything else; during loading that makes deserialization fail, and
            // SettingsController.read then records the error and returns no machine settings.
            set { UseDynamIQHeading = bool.Parse(value); }
        }
    }

    public class InsSettings : SettingsObject
    {
        public bool IsActive;
        public int DeviceLink;
        public InclinoType Inclino;
        public bool OrientationLeft;
        public bool UseTurnDetection;
        public float Offset;
        /// <summary>
        /// New InsSettings objects start with 10 here, so after a reset both MainINS and AuxINS
        /// have it.
        /// </summary>
        public float MaximumRollCorrection = 10;
    }

    public class WorkwidthSettings : SettingsObject
    {
        public float Machine = 3;
        public int Sprayer;
        public PatternSettings Pattern = new PatternSettings();
    }

    public class PatternSettings
    {
        public int N;
        public int M;
        public float PathLeft;
        public float PathRight;
    }

    public class RasterSettings
    {
        public bool IsActive;
        public RasterMode Mode;
        /// <summary>
        /// Both signals are created up front, so a new RasterSettings has two signal objects with
        /// zero offset, delay and duration, and so does one read from a file that lacks these
        /// children.
        /// </summary>
        public RasterSignalSettings Signal1 = new RasterSignalSettings();
        public RasterSignalSettings Signal2 = new RasterSignalSettings();
        public float D1;
        public float D2;
        public float D3;
        public float Q2;
        /// <summary>
        /// RasterSignalOutput is a flag set: the default 0 selects neither output, while
        /// Primary|Secondary (value 3) selects both.
        /// </summary>
        public RasterSignalOutput OutputForD1;
        public RasterSignalOutput OutputForD2;
        public RasterSignalOutput OutputForD3;
        public int Margin;
        public float SecondaryHeadlandOffset;
        public bool RequiresInFieldBoundary;
        public bool RequiresAutosteer;
        public bool RequiresForwardDriving;
        public bool LinkToHeadlandDetection;
        public bool LinkToRegistration;
        public bool HideCoverage;
        public bool Diagnostics;
    }

    public class RasterSignalSettings
    {
        public SignalOutType Type;
        public RasterReference Reference;
        public PointF Offset;
        public int Delay;
        public int Duration;
    }

    public class VraSettings
    {
        public bool IsActive;
        public bool HasSelvodexVra;
        public string DbfFilter = "";
        public float OffsetX;
        public float OffsetY;
        /// <summary>
        /// XmlSerializer adds loaded items to this already created list; because each deserialized
        /// object starts with a new empty list, items are not doubled.
        /// </summary>
        public List<ExtDeviceSettings> ExternalDevices = new List<ExtDeviceSettings>();
    }

    public class StopAndGoSettings
    {
        public bool IsActive;
        public SignalOutType SignalOut;
        public bool InvertedSignal;
        public bool AutoResume;
        public bool HeadlandStop;
        public bool LinkWithAutoSteer;
    }

    public class DrainSettings
    {
        public float LengthThreshold;
        public bool MachineLink;
    }
}
