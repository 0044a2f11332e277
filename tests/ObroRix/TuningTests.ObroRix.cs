using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Mivatix.Common;
using Mivatix.Crs;
using Mivatix.Das;
using ObroRix;
using ObroRix.Classes;
using ObroRix.Wizards;
using Xunit;

namespace Tests.ObroRix
{
    // The jobs of ucGrader and ucAntennaSetup that run through ObroRix's own classes.
    public partial class TuningTests
    {

        [Fact]
        public void DesiredHeightFollowsBothSlopesOfThePlane()
        {
            // Plane through (100, 200) at 10 m, oriented along +X (90°): 1 % up along it, 2 % up
            // to its right (-Y).
            Cartesian position = new Cartesian();
            LevelingPlane plane = new LevelingPlane(() => position);
            plane.Initialize(new Cartesian { X = 100, Y = 200, Z = 10 }, (float)(Math.PI / 2), 10f);
            plane.Slope1 = 1f;
            plane.Slope2 = 2f;

            position = new Cartesian { X = 150, Y = 190, Z = 10.2 };
            Assert.Equal(50f, plane.DistanceToBaseLine1, 3);
            Assert.Equal(10f, plane.DistanceToBaseLine2, 3);
            Assert.Equal(10.7f, plane.DesiredHeight, 3);
            Assert.Equal(-0.5f, plane.HeightDifference, 3);

            // The field file keeps the plane: loaded back it gives the same height.
            LevelingPlane loaded = new LevelingPlane(() => position);
            loaded.Load(plane.Save());
            Assert.Equal(plane.DesiredHeight, loaded.DesiredHeight, 4);
        }

        // ucTuning's side-shift calibration with side shift as the main guidance: the wizard takes
        // the main steering.
        [Fact]
        public void SideShiftWizardOpensWithSideShiftAsMainGuidance()
        {
            Controller c = new Controller { OrSettings = loadMachine(), OrDebug = new Mivatix.Dbg.EventTrace(Path.GetTempFileName()) };
            c.OrSettings.Load(errors, null, SettingsController.SettingsType.User);
            c.OrSettings.ActiveMachine.Guidance.Main = GuidanceType.CenterShift;
            c.OrDAC = new DasController(BoardType.Ax10410);
            c.OrVehicles = new VehicleController(c.OrSettings.ActiveMachine);
            c.OrExternalEvents = new ExternalEventController(c.OrSettings.ActiveMachine.ExtEvents);
            c.OrNavigation = new NavigationController(c);
            c.OrNavigation.Initialize();
            using (wizSideShift wiz = new wizSideShift(c))
                Assert.Same(c.OrNavigation.Main, typeof(wizSideShift).GetField("ss", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(wiz));
        }

        [Fact]
        public void OffsetEditedInTheWizardIsWrittenToDevicesXml()
        {
            Controller controller = new Controller { OrSettings = loadMachine() };
            controller.OrSettings.Load(errors, null, SettingsController.SettingsType.User);
            string path = MivatixEnvironment.GetPath(MivatixEnvironment.SpecialFiles.DevicesXml);
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            DeviceSettings tractor = new DeviceSettings();
            tractor.FromXmlNode(doc.SelectSingleNode("//tractor[@ID='1']"), errors);

            // The wizard works on its own copy; what it hands back replaces the device's node, as
            // ucAntennaSetup does after an edit.
            using (wizDeviceOffsets wiz = new wizDeviceOffsets(controller) { Type = wizDeviceOffsets.EditingType.TractorFromDevices, Settings = tractor })
            {
                tractor.Offsets.A = 9f;
                DeviceSettings edited = wiz.Settings;
                Assert.Equal(2.5f, edited.Offsets.A);
                edited.Offsets.A = 3.25f;
                doc.SelectSingleNode("//tractors").ReplaceChild(edited.ToXmlElement(doc), doc.SelectSingleNode("//tractor[@ID='1']"));
                doc.Save(path);
            }

            doc.Load(path);
            DeviceSettings back = new DeviceSettings();
            back.FromXmlNode(doc.SelectSingleNode("//tractor[@ID='1']"), errors);
            Assert.Equal(3.25f, back.Offsets.A);
            Assert.Equal("Sample tractor", back.Name);
            Assert.Empty(errors);
        }
    }
}
