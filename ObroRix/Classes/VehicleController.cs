using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Mivatix.Common;
using Mivatix.Veh;

namespace ObroRix.Classes
{
    /// <summary>
    /// The vehicles of the active machine (Controller.OrVehicles): the tractor and the front and
    /// rear implement with their settings, the latest data of the main and the aux1 antenna, and
    /// the driving direction. The controller's update loop hands each new fix to Update.
    /// </summary>
    public class VehicleController
    {
        public Tractor myTractor = new Tractor();
        public RearImplement myRearImplement = new RearImplement();
        public FrontImplement myFrontImplement = new FrontImplement();
        public GpsAntennaData MainAntennaData;
        public GpsAntennaData Aux1AntennaData;

        /// <summary>The sender is the new Reverse state (a boxed bool), as NavigationController reads it.</summary>
        public event EventHandler DrivingDirectionChanged;

        MachineSettings settings;
        bool prevReverse;

        public VehicleController(MachineSettings machine)
        {
            settings = machine;
            // The devices chosen on the antenna setup page (their ids in AttachedDevices), else the machine's own.
            XmlDocument devices = new XmlDocument();
            string path = MivatixEnvironment.GetPath(MivatixEnvironment.SpecialFiles.DevicesXml);
            if (File.Exists(path)) devices.Load(path);
            myTractor.Settings = device(devices, "tractor", machine.AttachedDevices.TractorId) ?? machine.Tractor;
            myRearImplement.Settings = device(devices, "implement", machine.AttachedDevices.RearImplementId) ?? machine.Implement;
            myFrontImplement.Settings = device(devices, "implement", machine.AttachedDevices.FrontImplementId) ?? myFrontImplement.Settings;
            myRearImplement.myTractor = myTractor;
            myTractor.myRearImplement = myRearImplement;
            myFrontImplement.myTractor = myTractor;
            myTractor.AttitudeDeterminationType = machine.Guidance.MainAtt;
            // The main antenna sits on the tractor unless only the implement is guided; the aux1
            // antenna is on the implement.
            myTractor.HasGpsAntenna = !IsImplementGuidanceOnly;
            myRearImplement.HasGpsAntenna = IsImplementGuidanceOnly || (HasImplementGuidance && !IsFixedFrame);
        }

        // The tractor or implement with this ID in devices.xml (the lists ucAntennaSetup shows); null for ID 0 or none.
        static DeviceSettings device(XmlDocument devices, string element, int id)
        {
            XmlNode node = id == 0 ? null : devices.SelectSingleNode(string.Format("//{0}[@ID='{1}']", element, id));
            if (node == null) return null;
            DeviceSettings ds = new DeviceSettings();
            ds.FromXmlNode(node, new List<SettingsErrorHandler.SettingsError>());
            return ds;
        }

        /// <summary>
        /// New antenna data (Updated set when it holds a new fix) moves the vehicles.
        /// </summary>
        public void Update(GpsAntennaData main, GpsAntennaData aux1, InertialData mainIns, InertialData auxIns)
        {
            MainAntennaData = main;
            Aux1AntennaData = aux1;
            if (IsImplementGuidanceOnly)
            {
                myRearImplement.Update(main, mainIns);
            }
            else
            {
                myTractor.Update(main, mainIns);
                if (IsFixedFrame) myTractor.UpdateAux(aux1, auxIns, settings.Implement.Offsets);
                else if (HasRearImplement) myRearImplement.Update(aux1, auxIns);
                // An implement without its own antenna hangs on the tractor's hitch (CRP) and takes its heading from it.
                if (!myRearImplement.HasGpsAntenna && main.Updated) { myRearImplement.CRP = myTractor.CRP; myRearImplement.Update(); }
                // A front implement sits on the tractor's front hitch (FrontCRP).
                if (HasFrontImplement && main.Updated) myFrontImplement.Update();
            }
            if (Reverse != prevReverse)
            {
                prevReverse = Reverse;
                if (DrivingDirectionChanged != null) DrivingDirectionChanged(Reverse, EventArgs.Empty);
            }
        }

        public float Speed
        {
            get { return IsImplementGuidanceOnly ? myRearImplement.Speed : myTractor.Speed; }
        }

        public bool Reverse
        {
            get { return IsImplementGuidanceOnly ? myRearImplement.Reverse : myTractor.Reverse; }
            set { myTractor.Reverse = value; myRearImplement.Reverse = value; }
        }

        /// <summary>
        /// Set when a CAN device reports the driving direction.
        /// </summary>
        public bool MechanicalReverseDetection { get; set; }

        public float FixedFrameYawOffset
        {
            get { return settings.MainHeading.YawOffset; }
            set { settings.MainHeading.YawOffset = value; }
        }

        /// <summary>
        /// Side shift or plough as the main guidance steers the implement alone (as ucTuning and
        /// ucAntennaSetup read the main guidance).
        /// </summary>
        public bool IsImplementGuidanceOnly
        {
            get
            {
                GuidanceType main = settings.Guidance.Main;
                return main == GuidanceType.CenterShift || main == GuidanceType.CenterShiftCan || main == GuidanceType.HydraulicPlough || main == GuidanceType.CanModulePlough;
            }
        }

        public bool HasImplementGuidance
        {
            get { return settings.Guidance.Aux != GuidanceType.None; }
        }

        public bool IsFixedFrame
        {
            get { return settings.Guidance.MainAtt == AttitudeDeterminationType.FixedFrame; }
        }

        public bool HasTractor
        {
            get { return !IsImplementGuidanceOnly || UseTractorFromDevices; }
        }

        public bool HasRearImplement
        {
            get { return HasImplementGuidance || UseRearImplementFromDevices; }
        }

        public bool HasFrontImplement
        {
            get { return settings.AttachedDevices.FrontImplementId != 0; }
        }

        public bool UseTractorFromDevices
        {
            get { return settings.AttachedDevices.TractorId != 0; }
        }

        public bool UseRearImplementFromDevices
        {
            get { return settings.AttachedDevices.RearImplementId != 0; }
        }
    }
}
