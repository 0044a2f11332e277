/*
 * Groups a machine's ISOBUS choices into one settings object that creates each nested settings
 * class once. Only the outer class derives from SettingsObject; the four nested classes are plain
 * field holders. The Type fields of the steering, section and machine controller settings start at
 * their zero member, None.
 */
namespace Mivatix.Common
{
    /// <summary>
    /// The ISOBUS devices of the machine: steering unit, section and machine controllers, LFI.
    /// </summary>
    public class IsobusSettings : SettingsObject
    {
        public bool UseIsoChannel;
        public SteerCtrlSettings SteerCtrl = new SteerCtrlSettings();
        public SectionCtrlSettings SectionCtrl = new SectionCtrlSettings();
        public MachineCtrlSettings MachineCtrl = new MachineCtrlSettings();
        public LfiSettings Lfi = new LfiSettings();

        public class SteerCtrlSettings
        {
            public IbsStuHardwareType Type;
            public bool SendImplementTrackingState;
            public bool MonitorActuatorPower;
        }

        public class SectionCtrlSettings
        {
            public IbsSectionControllerType Type;
            public bool UseImplementAntenna;
            public float Overlap;
            public float FrontOverlap;
            public float BoundaryOverlap;
            public float BoundaryFrontOverlap;
            public float TEnable;
            public float TDisable;
            public bool ExcludeHeadlands;
            public bool ForceSectionsOn;
            public bool PeriodicSafe;
        }

        public class MachineCtrlSettings
        {
            public IbsMachineControllerType Type;
            public bool MechanicalReverseDetection;
        }

        public class LfiSettings
        {
            public bool Active;
            /// <summary>
            /// NumberOfElements is a byte, so it holds 0 to 255 elements, with 0 as its default.
            /// </summary>
            public byte NumberOfElements;
            public float ElementWidth;
            public float ElementFlow;
            public float DesiredRating;
        }
    }
}
