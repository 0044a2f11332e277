/*
 * Represents a tractor or implement that is written to and read from XML through
 * SettingsController. The element name depends on IsTractor. Reading parses the node into a new
 * object and copies it into this one. A parse or copy failure becomes an entry in the caller's
 * error list instead of an exception. The offsets are a separate object with their own shallow
 * copy.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace Mivatix.Common
{
    /// <summary>
    /// A tractor or implement: its name, kind and offsets. Written as a &lt;tractor&gt; or
    /// &lt;implement&gt; element with attribute ID, in the machine file and in devices.xml.
    /// </summary>
    public class DeviceSettings : SettingsObject
    {
        [XmlAttribute] public int ID { get; set; }
        public string Name { get; set; } = "";
        public DeviceType Type;
        public ImplementType ConnectionType;
        public OffsetSettings Offsets = new OffsetSettings();
        public bool HasHeadlandBeepSignal;
        public bool HasHeadlandCanSignal;
        public float OnHeadlandSignalOffset;
        public float OffHeadlandSignalOffset;

        public bool HasHeadlandSignal
        {
            get { return HasHeadlandBeepSignal || HasHeadlandCanSignal; }
        }

        public bool IsTractor
        {
            get { return Type == DeviceType.Tractor || Type == DeviceType.TrackedTractor; }
        }

        public bool IsFrontImplement
        {
            get { return ConnectionType == ImplementType.FrontImplement; }
        }

        public DeviceSettings ShallowCopy()
        {
            // MemberwiseClone copies field values only, so the copy and the original share one
            // Offsets object, and editing the offsets of either changes both.
            return (DeviceSettings)MemberwiseClone();
        }

        public XmlNode ToXmlElement(XmlDocument doc)
        {
            // Tractor and TrackedTractor produce a tractor element; every other Type, including
            // None, produces an implement element.
            return SettingsController.ToXml(doc, this, IsTractor ? "tractor" : "implement");
        }

        public void FromXmlNode(XmlNode node, List<SettingsErrorHandler.SettingsError> errors)
        {
            try
            {
                CopyFrom(SettingsController.FromXml(node, typeof(DeviceSettings)));
            }
            catch (System.Exception e)
            {
                // The exception is not rethrown, so the caller learns of it only through errors.
                // The entry carries the node's element name and the exception message.
                errors.Add(new SettingsErrorHandler.SettingsError(node.Name, e.Message));
            }
        }
    }

    /// <summary>
    /// The distances (m) that place a device's antenna, hitch and axles.
    /// </summary>
    public class OffsetSettings : SettingsObject
    {
        public float A;
        public float B;
        public float Cf;
        public float Cr;
        public float D;
        public float E;
        public float L;
        public float S;
        public float F;
        public float MinimumRadius = 5;
        public float MaxSteeringAngle;

        public OffsetSettings ShallowCopy()
        {
            return (OffsetSettings)MemberwiseClone();
        }
    }
}
