/*
 * Loads, edits and saves the system, machine and user settings through SettingsController, and
 * reads and writes devices.xml directly, on the settings tree that SampleSettingsRoot provides
 * under root. All tests share the errors list, which Load and FromXmlNode fill. The load helper
 * asserts that the System and Machine loads both succeed, so a test that needs a failing load
 * calls Load itself. xUnit builds and disposes one instance per test, and Dispose deletes root
 * after the base Dispose has run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Mivatix.Common;
using Xunit;

namespace Tests.Common
{
    /// <summary>
    /// Runs on a copy of the sample settings that ship with ObroRix (ObroRix/settings).
    /// </summary>
    [Collection("MIVATIX_ROOT")]
    public class SettingsTests : SampleSettingsRoot
    {
        /// <summary>
        /// Collects problems reported while loading. It must be empty after a good round trip, and
        /// it must hold exactly one entry when the machine file is missing.
        /// </summary>
        readonly List<SettingsErrorHandler.SettingsError> errors = new List<SettingsErrorHandler.SettingsError>();

        /// <summary>
        /// root is deleted recursively only after base.Dispose has run.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            Directory.Delete(root, true);
        }

        /// <summary>
        /// System is loaded before Machine, and both calls must return true.
        /// </summary>
        SettingsController load()
        {
            SettingsController settings = new SettingsController();
            Assert.True(settings.Load(errors, null, SettingsController.SettingsType.System));
            Assert.True(settings.Load(errors, null, SettingsController.SettingsType.Machine));
            return settings;
        }

        [Fact]
        public void ChangesAreSavedAndLoadedBack()
        {
            // The first asserts check that the sample values were read before anything is edited.
            SettingsController settings = load();
            Assert.Equal(ReceiverType.NmeaSimulator, settings.ActiveSystem.Gps.Type);
            Assert.Equal(CanManufacturer.SocketCAN, settings.ActiveSystem.CanHardware);
            Assert.Equal(GuidanceType.WheelSteering, settings.ActiveMachine.Guidance.Main);
            Assert.Equal(2.8f, settings.ActiveMachine.Tractor.Offsets.L);

            settings.ActiveSystem.Gps.Port = "/dev/ttyS5";
            settings.ActiveMachine.Steer.lookaheadCfg.Gain = 1.4f;
            settings.ActiveUser.Theme = InterfaceTheme.Green;
            settings.SaveSystemSettings(true);
            settings.SaveMachineSettings(true);
            settings.SaveUserSettings();

            // A new SettingsController is built here, so the three edited values can only come
            // back through what the saves wrote.
            settings = load();
            Assert.Equal("/dev/ttyS5", settings.ActiveSystem.Gps.Port);
            Assert.Equal(1.4f, settings.ActiveMachine.Steer.lookaheadCfg.Gain);
            Assert.Equal(InterfaceTheme.Green, settings.ActiveUser.Theme);
            // errors was shared by both rounds of loading, so empty means neither round reported a
            // problem.
            Assert.Empty(errors);

            // 027 ucInsInfo and ucTuning edit these nodes of the machine file themselves.
            XmlDocument doc = new XmlDocument();
            // The saved machine file is then read as plain XML to check that the save kept these
            // nodes.
            doc.Load(MivatixEnvironment.GetPath(MivatixEnvironment.SpecialFiles.MachineSettings));
            Assert.Equal("False", doc.SelectSingleNode("/settings/machine/main_heading/@F").Value);
            // Without a leading slash the path starts at the document node, so it reaches the same
            // settings element as an absolute path would.
            Assert.NotNull(doc.SelectSingleNode("settings/machine/tractor[@ID='1']"));
        }

        [Fact]
        public void MissingMachineFileIsReported()
        {
            // Only the Machine load is tried, on a fresh controller. It must return false and add
            // exactly one error.
            File.Delete(MivatixEnvironment.GetPath(MivatixEnvironment.SpecialFiles.MachineSettings));
            Assert.False(new SettingsController().Load(errors, null, SettingsController.SettingsType.Machine));
            Assert.Single(errors);
        }

        [Fact]
        public void DeviceAddedToDevicesXmlComesBack()
        {
            string path = MivatixEnvironment.GetPath(MivatixEnvironment.SpecialFiles.DevicesXml);
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            // ID 2 lets the XPath below pick out this device.
            DeviceSettings added = new DeviceSettings() { ID = 2, Name = "Track", Type = DeviceType.TrackedTractor };
            added.Offsets.D = -0.25f;
            // The tractors node must already exist in the sample devices.xml. Otherwise
            // SelectSingleNode returns null and AppendChild throws a NullReferenceException.
            doc.SelectSingleNode("//devices/tractors").AppendChild(added.ToXmlElement(doc));
            doc.Save(path);

            // Reloading from disk makes FromXmlNode read the element as it was saved, not the node
            // still held in memory.
            doc.Load(path);
            DeviceSettings read = new DeviceSettings();
            read.FromXmlNode(doc.SelectSingleNode("//tractor[@ID='2']"), errors);
            Assert.Equal("Track", read.Name);
            Assert.Equal(DeviceType.TrackedTractor, read.Type);
            // -0.25 is exact in binary, so an exact float compare holds after the round trip
            // through text.
            Assert.Equal(-0.25f, read.Offsets.D);
            Assert.Empty(errors);
        }
    }
}
