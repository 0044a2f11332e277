using System;
using System.Collections.Generic;
using System.IO.Ports;
using Mivatix.Common;
using Mivatix.Crs;
using Mivatix.Ext;
using Mivatix.Shp;

namespace ObroRix.Classes
{
    /// <summary>
    /// The variable-rate devices of the machine settings (OrVRA): once a second each connected
    /// device is sent the rate of the map polygon under the vehicle.
    /// </summary>
    public class VRAController
    {
        private readonly Controller appController;
        private readonly System.Windows.Forms.Timer updateTimer;

        public List<VRADevice> myVRADevices = new List<VRADevice>();

        public VRAController(Controller controller)
        {
            appController = controller;
            foreach (ExtDeviceSettings settings in controller.OrSettings.ActiveMachine.VRA.ExternalDevices)
            {
                IExternalDevice device = createDevice(settings.Type);
                if (device != null) myVRADevices.Add(new VRADevice(this, device, settings));
            }
            updateTimer = new System.Windows.Forms.Timer { Interval = 1000 };
            updateTimer.Tick += (s, e) => Update();
            updateTimer.Start();
        }

        /// <summary>
        /// The main antenna's position.
        /// </summary>
        public Geodetic VehiclePosition
        {
            get
            {
                Geodetic position = new Geodetic();
                position.FromRadians(appController.OrGPS.Main.geoPos.lat, appController.OrGPS.Main.geoPos.lon, appController.OrGPS.Main.geoPos.alt);
                return position;
            }
        }

        public void Update()
        {
            foreach (VRADevice vra in myVRADevices)
            {
                if (!vra.Device.IsConnected) continue;
                vra.Device.ApplicationRate = vra.DesiredRating;
                vra.Device.SendRatingCommand();
                int polygon = vra.PolygonAt(VehiclePosition);
                if (vra.AsAppliedData != null && polygon >= 0) vra.AsAppliedData[polygon] = vra.ActualRating;
            }
        }

        /// <summary>
        /// The driver of a device type; types without a driver in Mivatix.Ext give none.
        /// </summary>
        private static IExternalDevice createDevice(ExtDevType type)
        {
            switch (type)
            {
                case ExtDevType.Teejet844VRC: return new TeeJet844e();
                case ExtDevType.StartecVRC: return new Startec();
                case ExtDevType.Raven: return new RavenSCS4000();
                case ExtDevType.Kverneland: return new Kverneland();
                case ExtDevType.LH_Agro: return new LH5000v2(false);
                case ExtDevType.Hassia: return new LH5000v2(true);
                case ExtDevType.FertilizerInjector: return new LFI();
                case ExtDevType.RCU: return new RCU();
                case ExtDevType.Selvodex: return new SelvodexCondor();
                case ExtDevType.ZaltetixSC_FertilizerRate:
                case ExtDevType.ZaltetixSC_PlantDistance: return new ZaltetixSC();
                case ExtDevType.AmazoneAmatronSeeder:
                case ExtDevType.AmazoneAmatronSprayer:
                case ExtDevType.AmazoneAmatronSpreader: return new AmatronPlus(0);
                default: return null;
            }
        }
    }

    /// <summary>
    /// One variable-rate device: its driver, its settings and its rate map (a polygon shapefile
    /// with one rating per polygon).
    /// </summary>
    public class VRADevice
    {
        private readonly VRAController owner;

        public IExternalDevice Device;
        public ExtDeviceSettings DeviceSettings;
        public ShapeFile Map;
        public float[] Ratings;
        public string Dir;
        public string Name;
        public ColorLegend Legend;
        public bool IsRaster;
        /// <summary>The rate the device reported in each polygon of the map.</summary>
        public float[] AsAppliedData;
        /// <summary>Drawing scale and offset of the map in ucVRA.</summary>
        public double Scale;
        public float[] Offset = new float[2];
        /// <summary>The rate without a map.</summary>
        public float UserValue;
        /// <summary>The rate outside the map's polygons.</summary>
        public float DefaultValue;

        public VRADevice(VRAController owner, IExternalDevice device, ExtDeviceSettings settings)
        {
            this.owner = owner;
            Device = device;
            DeviceSettings = settings;
        }

        public bool HasRatingMap
        {
            get { return Map != null && Ratings != null; }
        }

        /// <summary>
        /// The map's rating under the vehicle times the scale factor; the default value outside the
        /// map and the user value without one.
        /// </summary>
        public float DesiredRating
        {
            get
            {
                if (!HasRatingMap) return UserValue;
                int polygon = PolygonAt(owner.VehiclePosition);
                return polygon < 0 ? DefaultValue : Ratings[polygon] * DeviceSettings.Scale;
            }
        }

        public float ActualRating
        {
            get { return Device.ApplicationRate; }
        }

        public void Connect()
        {
            Device.Connect(DeviceSettings.Port, DeviceSettings.BaudRate, StopBits.One);
        }

        public void Disconnect()
        {
            Device.Disconnect();
        }

        /// <summary>
        /// A raster map is a grid of rectangles: its first two polygons are four-cornered.
        /// </summary>
        public bool ValidateRaster(ShapeFile shp)
        {
            if (shp.FileHeader.Type != ShapeType.Polygon || shp.Polygons.Count < 2) return false;
            return shp.Polygons[0].NumPoints == 5 && shp.Polygons[1].NumPoints == 5;
        }

        /// <summary>
        /// Starts the as-applied record of the loaded map: one rate per polygon.
        /// </summary>
        public void LoadAsAppliedMap()
        {
            AsAppliedData = new float[Map.Polygons.Count];
        }

        /// <summary>
        /// The index of the map polygon that holds the position (degrees: X longitude, Y
        /// latitude), -1 when none does.
        /// </summary>
        public int PolygonAt(Geodetic position)
        {
            if (!HasRatingMap) return -1;
            double[] deg = position.ToDegrees();
            for (int i = 0; i < Map.Polygons.Count && i < Ratings.Length; i++)
            {
                Polygon plg = Map.Polygons[i];
                bool inside = false;
                for (int j = 0, k = plg.NumPoints - 1; j < plg.NumPoints; k = j++)
                {
                    if ((plg.Points[j].Y > deg[0]) != (plg.Points[k].Y > deg[0]) &&
                        deg[1] < (plg.Points[k].X - plg.Points[j].X) * (deg[0] - plg.Points[j].Y) / (plg.Points[k].Y - plg.Points[j].Y) + plg.Points[j].X)
                        inside = !inside;
                }
                if (inside) return i;
            }
            return -1;
        }
    }
}
