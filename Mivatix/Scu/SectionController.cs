/*
 * Drives section control for a boom sprayer partner on the Ibs bus. Each Update call places every
 * boom section in the local field frame from the reference position and heading, feeds overlap
 * detection and polygon registration, and sends section commands and operating-mode requests.
 * Startup is a chain of bus timers: Initialize connects and loads the stored boom configuration,
 * going Online creates the sprayer partner and polls for its boom configuration, and a key match
 * or a complete section set sets Boom.Validated, which starts the periodic status messages.
 * Overlap polygons are saved to and reloaded from an XML file as WGS84 radians through a
 * CoordinateConverter. Nearly every member reads through Sprayer.Boom, so Sprayer must exist
 * before Boom, MainSwitchStatus or the section arrays are touched.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;
using Mivatix.Common;
using Mivatix.Crs;
using Mivatix.Ibs;
using Mivatix.Shp;

namespace Mivatix.Scu
{
  public partial class SectionController : IbsDevice, IDisposable
  {
    /// <summary>
    /// Raised from OnValidationChanged after the periodic messages have been started or stopped,
    /// with this as sender and null event args.
    /// </summary>
    public event EventHandler ValidationChanged;
    /// <summary>
    /// Raised only when Active actually changes; the sender is the new boolean state, boxed, not
    /// this controller.
    /// </summary>
    public event EventHandler ActiveStatusChanged;
    /// <summary>
    /// Forwarded from the sprayer partner, but only while section control is Active.
    /// </summary>
    public event EventHandler MainSwitchStatusChanged;
    /// <summary>
    /// Raised for polygons forwarded from the generator, for each polygon read by LoadPolygonData,
    /// and for each polygon kept by ClearPolygonData.
    /// </summary>
    public event PolygonStoredEventHandler PolygonStore;
    /// <summary>
    /// Raised with the closed polygon id, boxed, as sender and null event args.
    /// </summary>
    public event EventHandler PolygonClose;
    public event PolygonUpdateEventHandler PolygonUpdate;
    /// <summary>
    /// Raised with null sender and null event args.
    /// </summary>
    public event EventHandler PolygonsCleared;

    public delegate void PolygonStoredEventHandler(SectionOverlapType type,
      PointF[] left, PointF[] right);
    public delegate void PolygonUpdateEventHandler(uint id, SectionOverlapType type,
      PointF left, PointF right);

    public const int POLYGON_WARNING_LEVEL = 1600;

    /// <summary>
    /// Speeds above this count as driving and enable overlap detection; at or below it the boom
    /// counts as stopped.
    /// </summary>
    private const float MIN_SPEED = 0.020f; // in m/s
    /// <summary>
    /// Compared against differences of the timeStamp passed to Update, so it is in the same units
    /// as that timestamp.
    /// </summary>
    private const int COMMAND_UPDATE_INTERVAL = 1000;
    private const int OPMODE_UPDATE_INTERVAL = 1000;
    /// <summary>
    /// Compared against TimeSpan.TotalMinutes in ExecutePeriodicSafe.
    /// </summary>
    private const int PERIODIC_SAFE_INTERVAL = 3; // minutes

    /// <summary>
    /// Set only by the Debug_ methods; when true, Update copies commands into section status and
    /// Active writes status directly.
    /// </summary>
    private bool debugSimulation = false;
    /// <summary>
    /// Last timestamp whose geometry was computed; a repeated timestamp skips the geometry, overlap
    /// and registration block but still runs command sending.
    /// </summary>
    public int controlUpdateTOW;
    /// <summary>
    /// Set when the device goes Online and cleared by Dispose; Validated returns false while it is
    /// false, which stops Update.
    /// </summary>
    private bool initialised;
    private bool activeState = false; // false = Deactivated

    /// <summary>
    /// Compared each step with ReverseDriving so that any change of direction switches sections off
    /// once.
    /// </summary>
    private bool prevReverse; // was in reverse last step
    // configuration file: contains available configurations stored on disk
    // usually located in the application directory, sometimes restored when lost
    private string configurationPath;
    // boom configuration: containes configuration of stored boom configuration
    private BoomConfiguration storedConfiguration;
    // status of Selvodex boom configuration - avoid unnecessary messages
    private int commandUpdateTOW;
    /// <summary>
    /// Timestamp of the last operating-status request sent by SectionOpMode.
    /// </summary>
    private int opmodeUpdateTOW;
    // standard command status - avoid unnecessary messages
    private OnOffStatus[] prevSectionCommands;
    // boom main switch status - avoid unnecessary messages
    private bool prevMainSwitchStatus;
    /// <summary>
    /// Set when the main switch turns on and cleared as soon as the speed exceeds MIN_SPEED, so
    /// overlap detection also runs while standing still right after switch-on.
    /// </summary>
    private bool mainSwitchActivation;
    // standard op status - avoid unnecessary messages
    private OperationStatus[] prevSectionOpStatus;
    // status information when ready
    private bool flgIsSendingStatusInformation = false;

    // time since last save
    private DateTime overlapStoredTime;
    // file to store the overlap in
    private string overlapDataFile;
    // datum to convert internal x, y from/to wgs84
    private CoordinateConverter overlapDataCrs;

    /// <summary>
    /// Built with the polygon generator, so overlap detection and polygon registration share the
    /// same polygon store.
    /// </summary>
    private readonly OverlapDetector overlapDet;
    /// <summary>
    /// Holds the stored and active polygons; its events are re-raised through this class's own
    /// events.
    /// </summary>
    private readonly PolygonGenerator polygonGen;

    public readonly FieldControl FieldControl;

    /// <summary>
    /// Unit vector (sin, cos) of the boom heading, recomputed by UpdateVirtualBoom.
    /// </summary>
    public PointF HeadingVector;
    /// <summary>
    /// HeadingVector scaled by speed, giving the displacement per second.
    /// </summary>
    public PointF MotionVector;
    /// <summary>
    /// Copies of the sections moved forward by the distance travelled in TEnable plus half a GPS
    /// period; rebuilt on every active update.
    /// </summary>
    public SectionEntity[] VirtualEnableBoom;
    /// <summary>
    /// Same as the enable boom, but moved by TDisable plus half a GPS period.
    /// </summary>
    public SectionEntity[] VirtualDisableBoom;
    public GuiControls GUI;
    /// <summary>
    /// One entry per section, indexed like Boom.Sections; allocated in SetSectionArray and reset by
    /// EnableSections and DisableSections.
    /// </summary>
    public SectionCommandEvent[] BoomSectionCommandEvents;

    /// <summary>
    /// Builds the generator before the detector because the detector takes it as an argument;
    /// StatusChanged drives the whole startup chain.
    /// </summary>
    public SectionController(IbsNAME name, byte sourceAddress, IbsNetworkManagement bus)
      : base(name, sourceAddress, bus)
    {
      // GPS_Rate holds the fix period in seconds; UpdateVirtualBoom adds half of it to the
      // look-ahead times.
      GPS_Rate = 0.1f; // 10 Hz
      polygonGen = new PolygonGenerator(this);
      overlapDet = new OverlapDetector(this, polygonGen);
      FieldControl = new FieldControl(this);
      // define event handlers before the network is connected

      StatusChanged += new EventHandler(OnStatusChanged);
      PartnerConnection += new EventHandler(OnPartnerConnection);

      // The On... handlers at the end re-raise these events so subscribers only need this
      // controller.
      polygonGen.PolygonUpdate += new PolygonGenerator.PolygonUpdateEventHandler(OnPolygonUpdate);
      polygonGen.PolygonClose += new PolygonGenerator.PolygonClosedEventHandler(OnPolygonClose);
      polygonGen.PolygonStore += new PolygonGenerator.PolygonStoredEventHandler(OnPolygonStore);
      polygonGen.PolygonsCleared += new PolygonGenerator.PolygonsClearedEventHandler(OnPolygonsCleared);
    }

    /// <summary>
    /// Picks the sprayer variant: ActuatorBox enables op-mode requests and version polling, MilanCT
    /// and MilanVT make IsSelvodexSprayer true, and the value is copied into the partner.
    /// </summary>
    public IbsSectionControllerType Type { get; set; }

    /// <summary>
    /// Stores the directory used by LoadConfigurationFile and SaveConfigurationFile, connects to
    /// the bus, then reads boomconfig.xml into storedConfiguration.
    /// </summary>
    public void Initialize(string path)
    {
      configurationPath = path;
      Connect();
      LoadConfigurationFile();
    }

    /// <summary>
    /// Computes geometry, overlap and registration once per new timestamp, then handles commands
    /// and periodic saving on every call; heading, drawbarHeading and vehicleHeadingOffset are
    /// radians, since they go into Math.Sin and Math.Cos.
    /// </summary>
    public void Update(int timeStamp, float crpX, float crpY, float heading,
      bool headingInvalid, float drawbarHeading, float vehicleHeadingOffset)
    {
      // Nothing runs until the boom is validated, because Boom.Sections and the previous-command
      // arrays only exist after OnValidationChanged.
      if (!Validated)
        return;
      if (timeStamp != controlUpdateTOW)
      {
        controlUpdateTOW = timeStamp;

        PointF refPos = new PointF {X = crpX, Y = crpY};
        // Boom.Heading keeps the corrected heading; UpdateVirtualBoom and polygon registration
        // reuse it.
        Boom.Heading = heading + vehicleHeadingOffset;
        var sin = (float)Math.Sin(Boom.Heading);
        var cos = (float)Math.Cos(Boom.Heading);
        // Heading 0 gives (0, 1), so headings are measured from the +Y axis toward +X.
        var implementHeadingVector = new PointF(sin, cos);
        Boom.BRP = calcBoomBRP(refPos, implementHeadingVector, drawbarHeading);

        // ERP is the section centre; SSP and SEP are its ends at minus and plus half the width
        // along the lateral offset axis. Example: ERPOffset.X -0.75 and width 1.5 give SSP at -1.5
        // and SEP at 0, before rotation.
        for (int n = 0; n < Boom.Sections.Length; n++)
        {
          PointF offset = Boom.Sections[n].ERPOffset;
          Boom.Sections[n].ERP = Transform(Boom.BRP, offset, sin, cos);
          float width = Boom.Sections[n].Width;
          // Widens by 0.2 the section at index CenterSectionID - 1, except index 0, only when
          // CenterSectionOffset is non-zero; only SSP and SEP move, 0.1 on each side, and ERP
          // stays put.
          if (n != 0 && n + 1 == Boom.CenterSectionID && Boom.CenterSectionOffset != 0)
          {
            width += 0.2f;
          }
          offset.X = offset.X - width / 2.0f;
          Boom.Sections[n].SSP = Transform(Boom.BRP, offset, sin, cos);
          offset.X = offset.X + width;
          Boom.Sections[n].SEP = Transform(Boom.BRP, offset, sin, cos);
        }

        // Virtual boom, driving state, overlap detection and registration only run while section
        // control is Active and the heading is valid.
        if (Active && !headingInvalid)
        {

        UpdateVirtualBoom(GpsBasedSpeed, Boom.Heading);

        // IsDriving follows the speed; leaving standstill also ends the main-switch-activation
        // window.
        if (GpsBasedSpeed > MIN_SPEED)
        {
          IsDriving = true;
          mainSwitchActivation = false;
        }
        else
        {
          // Runs on the driving-to-stopped transition only, not on every stopped step.
          if (IsDriving) // only once when stopped
          {
            IsDriving = false;
            // Stopping switches sections off except for electronic variable rate application.
            if (Boom.Application != ApplicationType.ElectronicVariableRateApplication)
            {
              DisableSections();
            }
          }
        }

        if (IsSelvodexSprayer) // Selvodex has no Master Switch therefore it is always ON
        {
          MainSwitchStatus = SelvodexMainSwitchStatus();
        }
        // prevMainSwitchStatus is updated below after SectionCommand, so this sees the same switch
        // edge SectionCommand sees.
        if (MainSwitchStatus != prevMainSwitchStatus)
        {
          mainSwitchActivation = MainSwitchStatus;
          if (!MainSwitchStatus)
          {
            // Reset event flag in case the Main switch is deactivated when events are still pending
            overlapDet.ResetBoomCommandEvents();
          }
        }
        // Overlap detection runs while moving, or while standing still right after the main switch
        // went on.
        if (IsDriving || mainSwitchActivation) // normal operation
        {
          // In reverse, overlap detection is paused except on Selvodex sprayers.
          if (!ReverseDriving || IsSelvodexSprayer)
          {
            overlapDet.Update(GpsBasedSpeed);
          }
          // Any change of driving direction switches sections off once and remembers the new
          // direction.
          if (ReverseDriving != prevReverse)
          {
            DisableSections();
            prevReverse = ReverseDriving;
          }
        }
        // Registration records treated polygons at BRP and feeds the field record.
        if (EnableRegistration)
        {
          polygonGen.Update(Boom.BRP, GpsBasedSpeed, Boom.Heading);
          FieldControl.UpdateRecord(Boom.BRP);
        }
        }
      } // NEW_TIME_STAMP

      // Runs for every call, even with a repeated timestamp; SectionCommand and SectionOpMode
      // apply their own intervals.
      if (EnableCommands)
      {
        SectionCommand(timeStamp);
        // Must follow SectionCommand so that method can see the edge between the old and new main
        // switch state.
        prevMainSwitchStatus = MainSwitchStatus;
        // Operating-status requests are only sent for the ActuatorBox controller type.
        if (Type == IbsSectionControllerType.ActuatorBox)
        {
          SectionOpMode(timeStamp);
        }
      }

      if (PeriodicSafe)
      {
        // saving section commands to ISOXML is only done when the application has been shut down properly
        // a periodic timer will give the operator the assurance that even in a crash every few (number of) minutes the data will be stored
        ExecutePeriodicSafe();
      }

      if (debugSimulation)
      {
        for (int n = 0; n < Boom.Sections.Length; n++)
        {
          // Simulated feedback: each section reports its command while the main switch is on,
          // otherwise OFF.
          Boom.Sections[n].Status = (OnOffStatus)
            (byte)(MainSwitchStatus ? (byte)Boom.Sections[n].Command : 0);
        }
      }
    } // Update()

    /// <summary>
    /// Group extension messages are subscribed to only when the sprayer partner accepts them.
    /// </summary>
    public override void HandleGroupExtension(IbsMessage message)
    {
      if (Sprayer != null)
      {
        bool res = Sprayer.ParseGroupExtension(message);
        if (res)
        {
          myIsoBus.AddSubscription(message.Identifier);
        }
      }
    }

    public override void HandleGlobalDestination(IbsMessage message)
    {
    }

    /// <summary>
    /// Only messages from the sprayer partner's source address are parsed and subscribed.
    /// </summary>
    public override void HandleDestinationSpecific(IbsMessage message)
    {
      if (Sprayer != null && message.SourceAddress == Sprayer.SourceAddress)
      {
        // any Destination Specific message from the partner is accepted, because
        // their source address is checked when decoded.
        Sprayer.Parse(message, IsSelvodexSprayer);
        myIsoBus.AddSubscription(message.Identifier);
      }
    }

    // Save the accumulated overlapping polygons to an XML file
    public void SavePolygonData(string file, CoordinateConverter crs, bool debug)
    {
      // A normal save ends section control; ExecutePeriodicSafe passes debug true so a periodic
      // save leaves Active unchanged.
      if(!debug)
        Active = false;
      // With no stored polygons the file is deleted instead of being written empty.
      if (polygonGen.StoredPolygons == null || polygonGen.StoredPolygons.Count == 0)
      {
        if (File.Exists(file))
          File.Delete(file);
      }
      else
      {
        myIsoBus.WriteStatusUpdate(Label, "Saving polygon data...");
        myIsoBus.WriteStatusUpdate(Label, string.Format("{0} polygons", polygonGen.StoredPolygons.Count));

        // create the path if it doesn't exist yet.
        string dir = Path.GetDirectoryName(file);
        // Creates the target directory so File.Create does not fail on a new path.
        if (!Directory.Exists(dir))
        {
          Directory.CreateDirectory(dir);
        }

        // create XML file from scratch on disk
        FileStream fn = File.Create(file);
        // Writes a skeleton with only the declaration and an empty scu root, then reads it back
        // below.
        XmlDocument doc = new XmlDocument();
        doc.AppendChild(doc.CreateXmlDeclaration(("1.0"), ("utf-8"), (null)));
        doc.AppendChild(doc.CreateElement("scu"));
        doc.Save(fn);
        fn.Close();

        // fetch document from disk (no extra whitespace)
        XmlTextReader reader = new XmlTextReader(file);
        // Reading back without whitespace gives a document with no whitespace nodes before
        // elements are appended.
        reader.WhitespaceHandling = WhitespaceHandling.None;
        doc.Load(reader);
        reader.Close();

        // get root node
        XmlElement root = doc.DocumentElement;
        if (root == null)
          return;

        // add attributes
        XmlElement subEl = doc.CreateElement("updated");
        // Save time in local time, formatted as year, month, day, underscore, hours and minutes.
        subEl.InnerText = DateTime.Now.ToString("yyyyMMdd_HHmm");
        root.AppendChild(subEl);
        Cartesian origin = new Cartesian(0, 0);
        // The local origin (0,0) converted to WGS84 is stored as reference, in radians with a
        // trailing space.
        Geodetic pos = crs.InverseTangentPlane(origin); // convert scu origin to wgs84
        double[] rad = pos.ToRadians();
        subEl = doc.CreateElement("reference");
        subEl.InnerText = string.Format(CultureInfo.InvariantCulture,
          "{0:F10},{1:F10} ", rad[0], rad[1]);
        root.AppendChild(subEl);

        subEl = doc.CreateElement("overlapArea");
        // TreatedArea includes the active polygon area as well as the stored area, with one
        // decimal.
        subEl.InnerText = string.Format(CultureInfo.InvariantCulture,
          "{0:F1}", TreatedArea);
        root.AppendChild(subEl);

        // add Polygons
        for (int n = 0; n < polygonGen.StoredPolygons.Count; n++)
        {
          XmlElement el = doc.CreateElement("polygon");
          // The overlap type is stored as its integer value; LoadPolygonData reads the first
          // attribute back as this type.
          el.SetAttribute("type", ((int)polygonGen.StoredPolygons[n].Type).ToString("D"));

          XmlElement subElLeft = doc.CreateElement("coordsLeft");
          subElLeft.InnerText = "";
          // Each point becomes "a,b " with ten decimals and a trailing space; the loader relies on
          // that space, since splitting "a,b c,d " gives three pieces and it drops the last, empty
          // one.
          for (int i = 0; i < polygonGen.StoredPolygons[n].LeftPoints.Length; i++)
          {
            origin = new Cartesian(polygonGen.StoredPolygons[n].LeftPoints[i].X,
              polygonGen.StoredPolygons[n].LeftPoints[i].Y);
            // convert scu xy to wgs84
            pos = crs.InverseTangentPlane(origin);
            rad = pos.ToRadians();
            subElLeft.InnerText += string.Format(CultureInfo.InvariantCulture,
              "{0:F10},{1:F10} ", rad[0], rad[1]);
          }
          el.AppendChild(subElLeft);

          XmlElement subElRight = doc.CreateElement("coordsRight");
          subElRight.InnerText = "";
          // The right edge is written in the same point format as the left edge.
          for (int i = 0; i < polygonGen.StoredPolygons[n].LeftPoints.Length; i++)
          {
            origin = new Cartesian(polygonGen.StoredPolygons[n].RightPoints[i].X,
              polygonGen.StoredPolygons[n].RightPoints[i].Y);
            // convert scu xy to wgs84
            pos = crs.InverseTangentPlane(origin);
            rad = pos.ToRadians();
            subElRight.InnerText += string.Format(CultureInfo.InvariantCulture,
              "{0:F10},{1:F10} ", rad[0], rad[1]);
          }
          el.AppendChild(subElRight);

          root.AppendChild(el);
        }
        // Saving to the path overwrites the skeleton file with the full document.
        doc.Save(file);
        myIsoBus.WriteStatusUpdate(Label, "Polygon data saved");
      }
    }

    // De-serialise XML overlap data from a previously saved session that is possibly incomplete
    public void LoadPolygonData(string file, CoordinateConverter crs) // load stored polygons
    {
      // The list is replaced first, so earlier stored polygons are dropped even when the file is
      // missing or unreadable.
      polygonGen.StoredPolygons = new List<PolygonGenerator.StoredPolygon>();
      // File, converter and time are kept for ExecutePeriodicSafe; resetting the time delays the
      // first periodic save by PERIODIC_SAFE_INTERVAL minutes.
      overlapDataCrs = crs;
      overlapDataFile = file;
      overlapStoredTime = DateTime.Now;
      if (!string.IsNullOrEmpty(file) && File.Exists(file))
      {
        try
        {
          XmlDocument doc = new XmlDocument();
          // With no resolver the loader does not fetch external entities or DTDs named in the
          // file.
          doc.XmlResolver = null;
          doc.Load(file);
          // apply updated reference and convert to scu coordinates
          string[] reference = (doc.SelectSingleNode("//reference")).InnerText.Split(',');
          // overlapArea is optional.
          XmlNode area = doc.SelectSingleNode("//overlapArea");
          if (area != null)
          {
            // The setter writes StoredPolygonArea while the getter returns stored plus active
            // area, so this sets the stored area to the current total plus the file's value.
            TreatedArea += float.Parse(area.InnerText, CultureInfo.InvariantCulture);
          }
          XmlNodeList polygons = doc.SelectNodes("//polygon");
          // multiple polygon
          if (polygons != null)
          {
            for (int i = 0; i < polygons.Count; i++)
            {
              PolygonGenerator.StoredPolygon polygon = default(PolygonGenerator.StoredPolygon);
              // The first attribute is taken as the type; without attributes the type stays at its
              // default.
              if (polygons[i].Attributes.Count > 0)
              {
                polygon.Type =
                  (SectionOverlapType) int.Parse(polygons[i].Attributes[0].InnerText);
              }

              string pointsLeft = polygons[i].SelectSingleNode("coordsLeft").InnerText;
              string[] xy = pointsLeft.Split(' ');
              // Length - 1 drops the empty piece after the trailing space; a point list with no
              // trailing space would lose its last point.
              polygon.LeftPoints = new PointF[xy.Length - 1];
              for (int j = 0; j < polygon.LeftPoints.Length; j++)
              {
                reference = xy[j].Split(',');
                double lt = double.Parse(reference[0], CultureInfo.InvariantCulture);
                double ln = double.Parse(reference[1], CultureInfo.InvariantCulture);
                Geodetic wgs84 = new Geodetic();
                wgs84.FromRadians(lt, ln, 0d);
                // Radians are converted back to local x, y with the same converter used for the
                // rest of the session.
                Cartesian scu = crs.Convert(wgs84);
                polygon.LeftPoints[j] = new PointF((float)scu.X, (float)scu.Y);
              }

              string pointsRight = polygons[i].SelectSingleNode("coordsRight").InnerText;
              xy = pointsRight.Split(' ');
              polygon.RightPoints = new PointF[xy.Length - 1];
              for (int j = 0; j < polygon.RightPoints.Length; j++)
              {
                reference = xy[j].Split(',');
                double lt = double.Parse(reference[0], CultureInfo.InvariantCulture);
                double ln = double.Parse(reference[1], CultureInfo.InvariantCulture);
                Geodetic wgs84 = new Geodetic();
                wgs84.FromRadians(lt, ln, 0d);
                Cartesian scu = crs.Convert(wgs84);
                polygon.RightPoints[j] = new PointF((float)scu.X, (float)scu.Y);
              }
              polygonGen.StoredPolygons.Add(polygon);
              // Each loaded polygon is announced so a display can draw it.
              if (PolygonStore != null)
              {
                PolygonStore(polygon.Type, polygon.LeftPoints, polygon.RightPoints);
              }
            }
          }
          // The generator's cells are rebuilt once, after all polygons are in the list.
          polygonGen.InitializeCells();
          myIsoBus.WriteStatusUpdate(Label, "Polygon data loaded");
        }
        catch (Exception ex)
        {
          // Any failure, such as a missing reference node or a bad number, logs the message and
          // deletes the file; polygons and area added before the failure remain.
          myIsoBus.WriteStatusUpdate(Label, "Polygon data error: " + ex.Message);
          myIsoBus.WriteStatusUpdate(Label, "Polygon data file deleted: " + file);
          File.Delete(file);
        }
      }
      else
      {
        myIsoBus.WriteStatusUpdate(Label, "Polygon datafile is missing");
      }
    }

    /// <summary>
    /// Clears the chosen polygon kinds in the generator; if either kind is kept, every remaining
    /// polygon is announced again so a display can redraw after its own clear.
    /// </summary>
    public void ClearPolygonData(bool clearOverlap, bool clearExclusionArea)
    {
      polygonGen.Clear(clearOverlap, clearExclusionArea);
      if (!clearOverlap || !clearExclusionArea)
      {
        for (int np = 0; np < polygonGen.StoredPolygons.Count; np++)
        {
          // notify the GUI that we're adding data.
          if (PolygonStore != null)
          {
            PolygonStore(polygonGen.StoredPolygons[np].Type,
              polygonGen.StoredPolygons[np].LeftPoints, 
              polygonGen.StoredPolygons[np].RightPoints);
          }
        }
      }
    }

    /// <summary>
    /// Builds names of the form overlap-MMdd-NNNN.xml, where NNNN is 0000 to 9998 with leading
    /// zeros, and retries while that file exists in path; the path is joined with a backslash, and
    /// only the name is returned.
    /// </summary>
    public string GenerateOverlapFileName(string path)
    {
      string file;
      string filename;
      Random rnd = new Random();
      do // generate file name until it does not yet exist
      {
        filename = string.Format("overlap-{0:MMdd}-{1:0000}.xml",
          DateTime.Now, rnd.Next(9999));
        file = string.Format("{0}\\{1}", path, filename);
      } while (File.Exists(file));
      return filename; // without path
    }

    /// <summary>
    /// Picks a key from 1 to 249 that differs from the current Boom.ConfigurationKey.
    /// </summary>
    public byte GenerateConfigurationKey()
    {
      byte key;
      Random rnd = new Random();
      do // generate key until it does not equal the current key
      {
        key = (byte)rnd.Next(1, 250);
      } while (key == Boom.ConfigurationKey);
      return key;
    }

    /// <summary>
    /// Validates from boomconfig.xml alone: the section list is emptied first because
    /// UseStoredBoomConfiguration appends to it.
    /// </summary>
    public void Debug_UseBoomConfigXml()
    {
      Sprayer.Boom.SectionConfigurations = new List<SectionConfiguration>();
      UseStoredBoomConfiguration();
      debugSimulation = true;
      IsSprayerReady = true;
      ValidSprayerVersion = true;
    }

    /// <summary>
    /// Builds an evenly spaced boom: 150 sections of 0.2 m, 48 of 1.0 m, or any other count at 1.5
    /// m, each with its own reference offsets.
    /// </summary>
    public void Debug_UseHardCodedBoom(byte numberOfSections)
    {
      BoomConfiguration boom;
      if (numberOfSections == 150) // 30 meters
      {
        boom = new BoomConfiguration
          {
            ConfigurationKey = 0x00,
            NumberOfSections = numberOfSections,
            DRPOffset = new PointF(0.0f, -7.3f),
            CRPOffset = new PointF(0.0f, 0.0f),
            BRPOffset = new PointF(0.0f, 00.0f)
          };
      }
      else if (numberOfSections == 48) // 48 meters
      {
        boom = new BoomConfiguration
          {
            ConfigurationKey = 0x00,
            NumberOfSections = numberOfSections,
            DRPOffset = new PointF(0.0f, -7.3f),
            CRPOffset = new PointF(0.0f, 0.0f),
            BRPOffset = new PointF(0.0f, 0.0f)
          };
      }
      else // 24 meters
      {
        boom = new BoomConfiguration
          {
            ConfigurationKey = 0x00,
            NumberOfSections = numberOfSections,
            DRPOffset = new PointF(0.0f, 0.0f),
            CRPOffset = new PointF(0.0f, 3.0f),
            BRPOffset = new PointF(0.0f, -1.0f)
          };
      }
      Sprayer.Boom.DRPOffset = boom.DRPOffset;
      Sprayer.Boom.CRPOffset = boom.CRPOffset;
      Sprayer.Boom.BRPOffset = boom.BRPOffset;
      Sprayer.Boom.ConfigurationKey = boom.ConfigurationKey;
      Sprayer.Boom.NumberOfSections = boom.NumberOfSections;
      Sprayer.Boom.SectionConfigurations = new List<SectionConfiguration>();
      // create Field Spraying boom
      float sectionWidth;
      if (numberOfSections == 150)
      {
        sectionWidth = 0.2f;
      }
      else if (numberOfSections == 48)
      {
        sectionWidth = 1.0f;
      }
      else
      {
        sectionWidth = 1.5f;
      }
      // The first centre sits half a section in from the left end. Example: 48 sections of 1.0 m
      // give -24 + 0.5 = -23.5, so section n is at -23.5 + n and the last at 23.5.
      float offset = -1.0f * (numberOfSections / 2.0f * sectionWidth);
      offset += sectionWidth / 2.0f;
      offset = (float)Math.Round(offset, 2);
      for (int n = 0; n < boom.NumberOfSections; n++)
      {
        var section = new SectionConfiguration
          {
            ID = (byte)(n + 1),
            ERPOffset = new PointF(0.0f, 0.0f)
          };
        // Rounding to two decimals keeps float drift out of the centre offsets.
        float shiftOffset = (float) Math.Round(offset + n * sectionWidth, 2);
        section.ERPOffset.X = shiftOffset;
        section.Width = sectionWidth;
        Sprayer.Boom.SectionConfigurations.Add(section);
      }
      Sprayer.Boom.SprayerType = ImplementType.Trailed;
      Sprayer.Boom.SteeringType = ImplementSteeringType.Strait;
      debugSimulation = true;
      IsSprayerReady = true;
      ValidSprayerVersion = true;
      Sprayer.Boom.Validated = true;
    }

    /// <summary>
    /// Bit n of each mask sets section n, for at most 64 sections. Example: status 5 (binary 101)
    /// turns sections 0 and 2 ON and the rest OFF.
    /// </summary>
    public void Debug_SetSectionStatus(long status, long opstatus)
    {
      int maxsections = Math.Min(64, Boom.Sections.Length);
      for (int n = 0; n < maxsections; n++)
      {
        Boom.Sections[n].Status = (OnOffStatus)(byte)((status >> n) & 1);
        Boom.Sections[n].OpStatus = (OperationStatus)(byte)((opstatus >> n) & 1);
      }
    }

    /// <summary>
    /// Sets every section to the same status and operating status; Active uses this while
    /// simulating.
    /// </summary>
    public void Debug_SetSectionStatus(OnOffStatus status, OperationStatus opstatus)
    {
      for (int n = 0; n < Boom.Sections.Length; n++)
      {
        Boom.Sections[n].Status = status;
        Boom.Sections[n].OpStatus = opstatus;
      }
    }

    /// <summary>
    /// Commands every section ON or OFF at once.
    /// </summary>
    public void Debug_SetSectionCommand(bool on)
    {
      for (int n = 0; n < Boom.Sections.Length; n++)
      {
        Boom.Sections[n].Command = (OnOffStatus)(byte)(on ? 1 : 0);
      }
    }

    /// <summary>
    /// Returns false without sending when the bus is not ready; otherwise sends a fixed two-byte
    /// test message and returns true.
    /// </summary>
    public bool Debug_SendMessage()
    {
      if (!myIsoBus.Ready)
        return false;
      // create the simplest of all messages
      IbsParameterGroupNumber pgn = new IbsParameterGroupNumber { PDU_Format = 0xEF, PDU_Specific = 0x51 };
      IbsMessage msg = new IbsMessage
        {
          DLC = 2,
          Priority = IbsPriority.VeryLow,
          SourceAddress = 0x50,
          ParameterGroupNumber = pgn
        };
      msg.Data = new byte[msg.DLC];
      msg.Data[0] = 0xFF;
      msg.Data[1] = 0xEE;
      myIsoBus.Send(msg);
      return true;
    }

    /// <summary>
    /// Creates the sprayer partner description, hooks its events and registers it; called on each
    /// transition to Online.
    /// </summary>
    private void InitSprayerPartner()
    {
      // Start Sprayer Initialisation
      // create NAME for Trimble Sprayer Control
      IbsNAME name = new IbsNAME
        {
          ManufacturerCode = MC.TRIMBLE,  // MC 69
          IndustryGroup = IG.AGRICULTURE,  // IG 2
          DeviceClass = DC.SPRAYER,  // DC 6
          DeviceClassInstance = 0x00,
          IdentityNumber = 0x000000,
          Function = 0x84,
          FunctionInstance = 0x00,
          EcuInstance = 0x00
        };
      byte address;
      // The IsSelvodexSprayer partner uses a fixed address and is added to the bus device list
      // directly; other partners use a self-configurable address.
      if (IsSelvodexSprayer)
      {
        // The Selvodex partner has a fixed address and is added to the bus device list directly;
        // other partners use a self-configurable address.
        name.SelfConfigurableAddress = false; // Not self-configurable address
        address = 0x61;
        myIsoBus.BusDevices.Add(new IbsDeviceBase(name, address));
      }
      else
      {
        address = 0x84;
        name.SelfConfigurableAddress = true;
      }
      // Every bit of the listed NAME fields is set in the mask, so each of those fields has to
      // match.
      IbsMask mask = new IbsMask // all must match
        {
          SelfConfigurableAddress = unchecked((IbsMaskType)(~0)),
          ManufacturerCode = unchecked((IbsMaskType)(~0)),
          IndustryGroup = unchecked((IbsMaskType)(~0)),
          DeviceClass = unchecked((IbsMaskType)(~0)),
          Function = unchecked((IbsMaskType)(~0)),
          FunctionInstance = unchecked((IbsMaskType)(~0)),
          EcuInstance = unchecked((IbsMaskType)(~0))
        };
      SprayerController controller = new SprayerController(name, mask)
      {
        SourceAddress = address,
        Type = Type
      };
      Sprayer = controller;
      Sprayer.BoomConfigurationReceived += OnBoomConfigurationReceived;
      Sprayer.SectionConfigurationReceived += OnSectionConfigurationReceived;
      Sprayer.MainSwitchStatusChanged += OnMainSwitchStatusChanged;
      Sprayer.Boom.ValidationChanged += OnValidationChanged;
      // MilanCT gets a fixed trailed geometry with no drawbar offset and no tip sections.
      if (Sprayer.Type == IbsSectionControllerType.MilanCT)
      {
        Sprayer.Boom.SprayerType = ImplementType.Trailed;
        Sprayer.Boom.SteeringType = ImplementSteeringType.Strait;
        Sprayer.Boom.DrawbarSteeringOffset = 0f;
        Sprayer.Boom.TipSectionFlags = 0;
        Sprayer.Boom.TipSprayingOffset = 0;
      }
      // Registered after its handlers are attached, so no partner event is missed.
      AddPartner(Sprayer);
      myIsoBus.WriteStatusUpdate(Label, "Set Sprayer Controller partner");
    }

    /// <summary>
    /// storedConfiguration is always created, even with no path or no file, so later reads of its
    /// key and fields have an object.
    /// </summary>
    private void LoadConfigurationFile()
    {
      storedConfiguration = new BoomConfiguration {SectionConfigurations = new List<SectionConfiguration>()};
      myIsoBus.WriteStatusUpdate(Label, "Loading boom configuration...");
      if (!string.IsNullOrEmpty(configurationPath))
      {
        string file = Path.Combine(configurationPath, "boomconfig.xml");
        if (File.Exists(file))
        {
          XmlDocument doc = new XmlDocument();
          doc.XmlResolver = null;
          doc.Load(file);
          // Reads the first Boom element anywhere in the document.
          storedConfiguration.FromXmlElement(doc.SelectSingleNode("//Boom"));
          myIsoBus.WriteStatusUpdate(Label, "Configuration loaded");
        }
        else
        {
          myIsoBus.WriteStatusUpdate(Label, "Configuration file is missing");
        }
      }
      else
      {
        myIsoBus.WriteStatusUpdate(Label, "Configuration file not specified");
      }
    }

    /// <summary>
    /// Replaces boomconfig.xml with the configuration received from the partner, Sprayer.Boom, not
    /// storedConfiguration.
    /// </summary>
    public void SaveConfigurationFile()
    {
      string file = Path.Combine(configurationPath, "boomconfig.xml");
      if (File.Exists(file))
        File.Delete(file);
      FileStream fn = File.Create(file);
      XmlDocument doc = new XmlDocument();
      doc.AppendChild(doc.CreateXmlDeclaration(("1.0"), ("utf-8"), (null)));
      // convert boom configuration to XML element and add it to the document
      doc.AppendChild(Sprayer.Boom.ToXmlElement(doc));
      doc.Save(fn);
      fn.Close();
      myIsoBus.WriteStatusUpdate(Label, "Configuration saved");
    }

    /// <summary>
    /// Copies all stored fields into the partner's boom and marks it validated; sections are
    /// appended, not replaced.
    /// </summary>
    private void UseStoredBoomConfiguration()
    {
      // overwrite boom configuration with confiqguration from XML file
      Sprayer.Boom.ConfigurationID = storedConfiguration.ConfigurationID;
      Sprayer.Boom.NumberOfSections = storedConfiguration.NumberOfSections;
      Sprayer.Boom.SprayerType = storedConfiguration.SprayerType;
      Sprayer.Boom.SteeringType = storedConfiguration.SteeringType;
      Sprayer.Boom.DRPOffset = storedConfiguration.DRPOffset;
      Sprayer.Boom.CRPOffset = storedConfiguration.CRPOffset;
      Sprayer.Boom.BRPOffset = storedConfiguration.BRPOffset;
      Sprayer.Boom.DrawbarSteeringOffset = storedConfiguration.DrawbarSteeringOffset;
      Sprayer.Boom.TipSprayingOffset = storedConfiguration.TipSprayingOffset;
      Sprayer.Boom.TipSectionFlags = storedConfiguration.TipSectionFlags;
 
      // Indexes the stored list by NumberOfSections, so the file must hold at least that many
      // sections.
      for (int n = 0; n < storedConfiguration.NumberOfSections; n++)
      {
        Sprayer.Boom.SectionConfigurations.Add(
          storedConfiguration.SectionConfigurations[n]);
      }
      // Validated is set last, once the sections are in place.
      Sprayer.Boom.Validated = true;
    }

    /// <summary>
    /// Runs every second from OnStatusChanged; when the bus goes offline it removes itself,
    /// otherwise it asks the partner for its configuration using the stored key once the partner is
    /// ready.
    /// </summary>
    private void RequestBoomConfiguration(object sender, EventArgs e)
    {
      if (!myIsoBus.Ready)
      {
        myIsoBus.WriteStatusUpdate(Label, "CAN-Bus is OFF-LINE");
        myIsoBus.WriteStatusUpdate(Label, "Stop requesting boom configuration");
        myIsoBus.MyEventGen.Remove(RequestBoomConfiguration);
      }
      else if (Sprayer.Ready)
      {
        myIsoBus.Send(
          Sprayer.RequestBoomConfiguration(SourceAddress, storedConfiguration.ConfigurationKey));
      }
    }

    /// <summary>
    /// Any reply ends the polling; the sender is the received configuration.
    /// </summary>
    private void OnBoomConfigurationReceived(object sender, EventArgs e)
    {
      myIsoBus.MyEventGen.Remove(RequestBoomConfiguration);
      // MilanVT skips the key check and uses the stored configuration.
      if (Type == IbsSectionControllerType.MilanVT)
      {
        // the key validation is skipped on Selvodex boom. Use stored boom configuration
        myIsoBus.WriteStatusUpdate(Label, "Key validation skipped on Selvodex Milan!");
        UseStoredBoomConfiguration();
      }
      else
      {
        var boom = (BoomConfiguration)sender;
        // A matching key means the stored sections describe this boom, so none are requested.
        if (boom.ConfigurationKey == storedConfiguration.ConfigurationKey)
        {
          myIsoBus.WriteStatusUpdate(Label, "Key Match found!");
          UseStoredBoomConfiguration();
        }
        else
        {
          myIsoBus.WriteStatusUpdate(Label, "Key Mismatch!");
          // On mismatch a validated boom is invalidated; OnValidationChanged's invalidated branch
          // schedules the same delayed ValidateSections.
          if (Sprayer.Boom.Validated)
          {
            // applicate application is disturbed by renewed validation
            // this must be prevented
            Sprayer.Boom.Validated = false;
          }
          else
          {
            // keep 10ms between messages plus 1 second for safety
            int delay = 1000 + Sprayer.Boom.NumberOfSections * 10;
            // Example: 48 sections give 1000 + 480 = 1480 ms, logged as 1.480 seconds.
            myIsoBus.MyEventGen.Add((uint)delay, ValidateSections);
            myIsoBus.WriteStatusUpdate(Label,
              string.Format("Wait {0:F3} seconds before validation...", delay / 1000.0));
          }
        }
      }
    }

    /// <summary>
    /// Scheduled by ValidateSections with the missing section id in its event args.
    /// </summary>
    private void RequestSectionConfiguration(object sender, EventArgs e)
    {
      if (myIsoBus.Ready)
      {
        SectionEventArgs sea = (SectionEventArgs)e;
        myIsoBus.WriteStatusUpdate(Label,
          string.Format("Request section configuration ID = {0}", sea.SectionId));
        myIsoBus.Send(Sprayer.RequestSectionConfiguration(SourceAddress, sea.SectionId));
      }
      else
      {
        myIsoBus.WriteStatusUpdate(Label, "CAN-Bus is OFF-LINE");
        // do not stop here. We need to finish requesting the sections
      }
    }

    private void OnSectionConfigurationReceived(object sender, EventArgs e)
    {
      SectionConfiguration section = (SectionConfiguration)sender;
      myIsoBus.WriteStatusUpdate(Label,
        string.Format("Received section ID = {0}", section.ID));
    }

    /// <summary>
    /// Compares the count of received configurations with NumberOfSections; a full set is saved and
    /// validates the boom, otherwise the missing ids are requested and the check is rescheduled.
    /// </summary>
    private void ValidateSections(object sender, EventArgs e)
    {
      int received = Sprayer.Boom.SectionConfigurations.Count;
      int total = Sprayer.Boom.NumberOfSections;
      myIsoBus.WriteStatusUpdate(Label, "Validating sections...");
      if (received == total)
      {
        myIsoBus.WriteStatusUpdate(Label, "All sections received!");
        SaveConfigurationFile();
        Sprayer.Boom.Validated = true;
      }
      else
      {

        // array may contain other sections
        myIsoBus.WriteStatusUpdate(Label,
          string.Format("We received {0} out of {1} sections!", received, total));

        ushort requests = 0;
        // Ids are expected to run from 1 to NumberOfSections.
        for (byte num = 0; num < total; num++)
        {
          bool sectionReceived = false;
          byte sectionid = (byte)(num + 1);
          for (int n = 0; n < received; n++)
          {
            sectionReceived = Sprayer.Boom.SectionConfigurations[n].ID == sectionid;
            if (sectionReceived)
            {
              break;
            }
          }
          if (!sectionReceived)
          {
            // Requests are spaced 50 ms apart, at 50, 100, 150 ms and so on.
            myIsoBus.MyEventGen.Add((uint)(++requests * 50), RequestSectionConfiguration,
              new SectionEventArgs(sectionid));
          }
        }
        try
        {
          myIsoBus.MyEventGen.Remove(ValidateSections);
          // The next check follows the last request by 150 ms. Example: three missing sections are
          // requested at 50, 100 and 150 ms and checked again at 300 ms.
          myIsoBus.MyEventGen.Add((uint)(++requests * 50 + 100), ValidateSections);
        }
        catch (Exception ex)
        {
          // A scheduling failure is only logged, which leaves validation waiting.
          myIsoBus.WriteStatusUpdate(Label, ex.Message);
        }
      }
    }

    // starts the periodic sprayer messages when the boom is validated
    private void OnValidationChanged(object sender, EventArgs e)
    {
      // Runs when the partner boom's validation flag changes; validation builds the section arrays
      // and starts the periodic messages, invalidation stops status messages and schedules a new
      // section check.
      if (Sprayer.Boom.Validated)
      {
        myIsoBus.WriteStatusUpdate(Label, "Sprayer boom validated");
        SetSectionArray();
        // SectionCommand compares against these arrays, so they must match the section count set
        // here.
        prevSectionCommands = new OnOffStatus[Boom.NumberOfSections];
        prevSectionOpStatus = new OperationStatus[Boom.NumberOfSections];
        flgIsSendingStatusInformation = true;
        // Status information every second; StatusInformation also sends the VRA keep-alive when
        // HasVraOption is set.
        myIsoBus.MyEventGen.Add(1000, StatusInformation, null, TimerMode.Periodic);
        myIsoBus.WriteStatusUpdate(Label, HasVraOption
          ? "Start sending periodic Status Information and VRA messages"
          : "Start sending periodic Status Information message");

        if (Boom.Protocol == ActuatorBoxProtocol.Version2 || Boom.Protocol == ActuatorBoxProtocol.Version3)
        {
          // Guidance information at 100 ms, only for protocol versions 2 and 3.
          myIsoBus.MyEventGen.Add(100, GuidanceSystemInformation, null, TimerMode.Periodic);
          myIsoBus.WriteStatusUpdate(Label, "Start sending periodic Guidance System Information");
        }
      }
      else
      {
        // Only the status message is removed here; nothing in this branch removes the guidance
        // message.
        myIsoBus.WriteStatusUpdate(Label, "Sprayer boom invalidated");
        flgIsSendingStatusInformation = false;
        myIsoBus.MyEventGen.Remove(StatusInformation);
        myIsoBus.WriteStatusUpdate(Label, "Stop sending the Status Information message");
        // keep 10ms between messages plus 1 second for safety
        int delay = 1000 + Sprayer.Boom.NumberOfSections * 10;
        myIsoBus.MyEventGen.Add((uint)delay, ValidateSections);
        myIsoBus.WriteStatusUpdate(Label,
          string.Format("Wait {0:F3} seconds before validation...", delay / 1000.0));
      }
      if (ValidationChanged != null)
        ValidationChanged(this, null);
    }

    /// <summary>
    /// Only the Online status acts: it creates the partner, starts the 1 s configuration polling
    /// and marks the controller initialised.
    /// </summary>
    private void OnStatusChanged(object sender, EventArgs e)
    {
      if (Status == IbsDeviceStatus.Online)
      {
        InitSprayerPartner();

        string txt = string.Format("Start requesting boom configuration: 0x{0:X2}", storedConfiguration.ConfigurationKey);
        myIsoBus.WriteStatusUpdate(Label, txt);
        myIsoBus.MyEventGen.Add(1000, RequestBoomConfiguration, null, TimerMode.Periodic);
        initialised = true;
      }
    }


    /// <summary>
    /// The first partner whose NAME function matches the sprayer's makes the sprayer ready; later
    /// connections change nothing once ready.
    /// </summary>
    private void OnPartnerConnection(object sender, EventArgs e)
    {
      IbsPartnerDevice partner = (IbsPartnerDevice)sender;
      if (!IsSprayerReady && Sprayer != null && partner.NAME.Function == Sprayer.NAME.Function)
      {
        IsSprayerReady = true;
        // as soon the partner is determined, we request the sprayer version (Actuator box only)
        if (Type == IbsSectionControllerType.ActuatorBox)
        {
          // The ActuatorBox version is polled every second until RequestActuatorBoxVersion finds
          // one.
          myIsoBus.MyEventGen.Add(1000, RequestActuatorBoxVersion, null, TimerMode.Periodic);
          myIsoBus.WriteStatusUpdate(Label,
            "Start sending periodic ActuatorBox version request (1Hz)");
        }
      }
    }
    /// <summary>
    /// Outside Active the event is not forwarded, but the status message is still sent immediately
    /// while periodic status sending is on.
    /// </summary>
    private void OnMainSwitchStatusChanged(object sender, EventArgs e)
    {
      // invoke event when boom is enabled
      if (Active && MainSwitchStatusChanged != null)
        MainSwitchStatusChanged(sender, e);
      if (flgIsSendingStatusInformation)
      {
        // send status information immediately to notify the task controller about the main switch change
        myIsoBus.Send(Sprayer.StatusInformation(SourceAddress, Active, MainSwitchStatus, UntreatedArea * 0.0001f));
      }
    }
    /// <summary>
    /// A version of 0.0.0 means no reply yet, so the request is sent again; any other version stops
    /// polling and sets ValidSprayerVersion when it is 1.1.3 or higher. Example: 1.1.2 gives false.
    /// </summary>
    private void RequestActuatorBoxVersion(object sender, EventArgs e)
    {
      if (!myIsoBus.Ready)
        return;

      if (!Sprayer.SoftwareVersion.Equals(new Version(0, 0, 0)))
      {
        myIsoBus.WriteStatusUpdate(Label,
          string.Format("ActuatorBox v{0} found: 0x{1:X2}", Sprayer.SoftwareVersion.ToString(3), Sprayer.SourceAddress));
        myIsoBus.MyEventGen.Remove(RequestActuatorBoxVersion);

        // checking version for VT tramline compatibility
        ValidSprayerVersion = (Sprayer.SoftwareVersion.CompareTo(new Version(1, 1, 3)) >= 0);
      }
      else
        myIsoBus.Send(Sprayer.RequestVersion());
    }

    /// <summary>
    /// Each configuration goes to index ID - 1, so Sections is ordered by ID whatever the arrival
    /// order. Example: ids arriving as 3, 1, 2 land at indices 2, 0, 1.
    /// </summary>
    private void SetSectionArray()
    {
      int total = Sprayer.Boom.NumberOfSections;
      Sprayer.Boom.Sections = new SectionEntity[total];
      for (int n = 0; n < total; n++)
      {
        SectionConfiguration section = Sprayer.Boom.SectionConfigurations[n];
        int offset = section.ID - 1;
        Sprayer.Boom.Sections[offset] = new SectionEntity
          {
            ID = section.ID,
            ERPOffset = section.ERPOffset,
            Width = section.Width
          };
      }
      BoomSectionCommandEvents = new SectionCommandEvent[Sprayer.Boom.NumberOfSections];
    }

    /// <summary>
    /// Sends commands when COMMAND_UPDATE_INTERVAL has passed or something changed: a section
    /// command, a main-switch rising edge with ForceSectionsOn, or a falling edge.
    /// </summary>
    private void SectionCommand(int TOW)
    {
      // - Section commands are sent upon change or periodically (every 1000 ms)
      if (Sprayer.SourceAddress == SOURCE_ADDRESS_NULL || !Sprayer.Boom.Validated)
        return;
      bool periodic = false;
      // Example: commandUpdateTOW 5000 and TOW 6000 give a difference of 1000, so a periodic send
      // is due.
      if (TOW - commandUpdateTOW >= COMMAND_UPDATE_INTERVAL)
      {
        commandUpdateTOW = TOW;
        periodic = true;
      }
      bool change = false;
      for (int n = 0; n < Boom.Sections.Length; n++)
      {
        if (Boom.Sections[n].Command != prevSectionCommands[n])
        {
          prevSectionCommands[n] = Boom.Sections[n].Command;
          change = true;
        }
      }
      if (MainSwitchStatus && !prevMainSwitchStatus && ForceSectionsOn)
      {
        // Commands set here are recorded in prevSectionCommands on the next call; change is
        // already true for this one.
        EnableSections();
        change = true;
      }
      bool mainSwitchDeactivated = !MainSwitchStatus && prevMainSwitchStatus;
      if (mainSwitchDeactivated)
      {
        DisableSections();
        change = true;
      }
      if (periodic || change)
      {
        // The partner may split the commands over several messages; up to the first four are sent.
        IbsMessage[] cmdMsg = Sprayer.SectionCommand(SourceAddress);
        if (cmdMsg.Length >= 1)
          myIsoBus.Send(cmdMsg[0]);
        if (cmdMsg.Length >= 2)
          myIsoBus.Send(cmdMsg[1]);
        if (cmdMsg.Length >= 3)
          myIsoBus.Send(cmdMsg[2]);
        if (cmdMsg.Length >= 4)
          myIsoBus.Send(cmdMsg[3]);
      }
    }

    /// <summary>
    /// Sends one operating-status request at most once per OPMODE_UPDATE_INTERVAL and only once the
    /// partner has an address and a validated boom.
    /// </summary>
    private void SectionOpMode(int TOW)
    {
      // - Operating mode are requested periodically (every 1000 ms)
      if (Sprayer.SourceAddress == SOURCE_ADDRESS_NULL || !Sprayer.Boom.Validated)
        return;
      if (TOW - opmodeUpdateTOW >= OPMODE_UPDATE_INTERVAL)
        opmodeUpdateTOW = TOW;
      else
        return;
      myIsoBus.Send(Sprayer.SectionOperationStatus(SourceAddress));
    }

    private void StatusInformation(object sender, EventArgs e)
    {
      if (Sprayer.SourceAddress != SOURCE_ADDRESS_NULL && Sprayer.Boom.Validated)
      {
        // UntreatedArea is in m² and is sent in hectares. Example: 25000 m² becomes 2.5.
        myIsoBus.Send(Sprayer.StatusInformation(SourceAddress, Active,
          MainSwitchStatus, UntreatedArea * 0.0001f)); // convert m² to ha
        // Send a VRA message to Actuatorbox to see if this is still active (timeout is 6 seconds)
        if (HasVraOption)
        {
          myIsoBus.Send(Sprayer.VariableRateApplication(SourceAddress,
            0xff)); // Spray rate 0xFF is no change
        }
      }
    }

    /// <summary>
    /// Reports speed, fix mode, autosteer and swath state every 100 ms while the partner has an
    /// address.
    /// </summary>
    private void GuidanceSystemInformation(object sender, EventArgs e)
    {
      if (Sprayer.SourceAddress == SOURCE_ADDRESS_NULL)
        return;
      myIsoBus.Send(Sprayer.GuidanceSystemInformation(SourceAddress,
          GpsBasedSpeed, GpsMode, AutoSteerStatus, IsSprayerSwath));
    }

    /// <summary>
    /// Without drawbar steering, BRP is the reference point plus the BRP-to-CRP offset turned by
    /// the implement heading. With SystemAdjustments, the point DrawbarSteeringOffset behind BRP is
    /// placed first, then BRP is put that far from it along drawbarHeading. Example: BRPOffset
    /// (0,-5), CRPOffset (0,0), DrawbarSteeringOffset 2 and zero angles give a point at -7 and BRP
    /// at -5.
    /// </summary>
    private PointF calcBoomBRP(PointF refPos, PointF implementHeadingVector, float drawbarHeading)
    {
      PointF offset = Boom.BRPOffset - Boom.CRPOffset;
      if (Boom.SteeringType == ImplementSteeringType.SystemAdjustments)
      {
        // values for steered boom
        offset.Y -= Boom.DrawbarSteeringOffset;
        var tmpBRP = Transform(refPos, offset, implementHeadingVector.X, implementHeadingVector.Y);
        offset.X = 0.0f;
        offset.Y = Boom.DrawbarSteeringOffset;
        float drawbarSin = (float)Math.Sin(drawbarHeading);
        float drawbarCos = (float)Math.Cos(drawbarHeading);
        return Transform(tmpBRP, offset, drawbarSin, drawbarCos);
      }

      return Transform(refPos, offset,
        implementHeadingVector.X, implementHeadingVector.Y);
    }

    /// <summary>
    /// Rotates the offset so its Y follows the heading and its X points to the right of it, then
    /// adds origin. Example: at heading π/2, offset (0,1) becomes (1,0) and (1,0) becomes (0,-1).
    /// </summary>
    private static PointF Transform(PointF origin, PointF offset, float sin, float cos)
    {
      return new PointF
        {
          X = cos * offset.X + sin * offset.Y + origin.X,
          Y = -sin * offset.X + cos * offset.Y + origin.Y
        };
    }

    /// <summary>
    /// Same rotation as Transform without the translation.
    /// </summary>
    private static PointF Rotate(PointF origin, float sin, float cos)
    {
      return new PointF {X = origin.X * cos + origin.Y * sin, Y = -origin.X * sin + origin.Y * cos};
    }

    private void OnPolygonStore(SectionOverlapType type, PointF[] left, PointF[] right)
    {
      if (PolygonStore != null)
        PolygonStore(type, left, right);
    }

    /// <summary>
    /// The id is passed as the sender of the outgoing event.
    /// </summary>
    private void OnPolygonClose(uint id)
    {
      if (PolygonClose != null)
        PolygonClose(id, null);
    }

    private void OnPolygonUpdate(uint id, SectionOverlapType type, PointF left, PointF right)
    {
      if (PolygonUpdate != null)
        PolygonUpdate(id, type, left, right);
    }

    private void OnPolygonsCleared()
    {
      if (PolygonsCleared != null)
        PolygonsCleared(null, null);
    }
    ///<summary>
    /// Calculates the heading vector and motion vector
    /// Sets the status and op status of the section entity
    /// Calculates the boom section extremities
    ///</summary>
    private void UpdateVirtualBoom(float speed, float heading)
    {
      // calculate virtual boom section extremities
      // new update position = present update position + speed * time of travel
      // time of travel = gps rate / 2
      HeadingVector = new PointF((float)Math.Sin(heading), (float)Math.Cos(heading));
      // Displacement per second along the heading, in the units of speed.
      MotionVector = new PointF(speed * HeadingVector.X, speed * HeadingVector.Y);
      // Example: TEnable 0.5 s and GPS_Rate 0.1 give 0.55 s; at 2 m/s and heading 0 the enable
      // boom sits 1.1 m ahead along +Y.
      float tenable = TEnable + GPS_Rate / 2; // time enable
      float tdisable = TDisable + GPS_Rate / 2; // time disable
      // Both arrays are allocated again on every call and hold only positions, status and
      // operating status.
      VirtualEnableBoom = new SectionEntity[Boom.Sections.Length];
      VirtualDisableBoom = new SectionEntity[Boom.Sections.Length];
      for (int n = 0; n < Boom.Sections.Length; n++)
      {
        VirtualEnableBoom[n] = new SectionEntity();
        VirtualEnableBoom[n].OpStatus = Boom.Sections[n].OpStatus;
        VirtualEnableBoom[n].Status = Boom.Sections[n].Status;
        VirtualDisableBoom[n] = new SectionEntity();
        VirtualDisableBoom[n].OpStatus = Boom.Sections[n].OpStatus;
        VirtualDisableBoom[n].Status = Boom.Sections[n].Status;

        // Enable boom update position
        float txpos = tenable * MotionVector.X;
        float typos = tenable * MotionVector.Y;
        VirtualEnableBoom[n].SSP.X = Boom.Sections[n].SSP.X + txpos;
        VirtualEnableBoom[n].SSP.Y = Boom.Sections[n].SSP.Y + typos;
        VirtualEnableBoom[n].SEP.X = Boom.Sections[n].SEP.X + txpos;
        VirtualEnableBoom[n].SEP.Y = Boom.Sections[n].SEP.Y + typos;
        VirtualEnableBoom[n].ERP.X = Boom.Sections[n].ERP.X + txpos;
        VirtualEnableBoom[n].ERP.Y = Boom.Sections[n].ERP.Y + typos;
        // Disable boom update position
        txpos = tdisable * MotionVector.X;
        typos = tdisable * MotionVector.Y;
        VirtualDisableBoom[n].SSP.X = Boom.Sections[n].SSP.X + txpos;
        VirtualDisableBoom[n].SSP.Y = Boom.Sections[n].SSP.Y + typos;
        VirtualDisableBoom[n].SEP.X = Boom.Sections[n].SEP.X + txpos;
        VirtualDisableBoom[n].SEP.Y = Boom.Sections[n].SEP.Y + typos;
        VirtualDisableBoom[n].ERP.X = Boom.Sections[n].ERP.X + txpos;
        VirtualDisableBoom[n].ERP.Y = Boom.Sections[n].ERP.Y + typos;
      }
    }

    /// <summary>
    /// Only sections in operating status On are commanded OFF; their pending command event flags
    /// are cleared so older events do not reapply.
    /// </summary>
    private void DisableSections()
    {
      for (int n = 0; n < Boom.Sections.Length; n++)
      {
        if (Boom.Sections[n].OpStatus != OperationStatus.On)
          continue;
        Boom.Sections[n].Command = OnOffStatus.OFF;
        BoomSectionCommandEvents[n].EventFlag = false;
        BoomSectionCommandEvents[n].EventFlag_FB = false;
      }
    }
    /// <summary>
    /// Same as DisableSections but commands ON, again only for sections in operating status On.
    /// </summary>
    private void EnableSections()
    {
      for (int n = 0; n < Boom.Sections.Length; n++)
      {
        if (Boom.Sections[n].OpStatus != OperationStatus.On)
          continue;
        Boom.Sections[n].Command = OnOffStatus.ON;
        BoomSectionCommandEvents[n].EventFlag = false;
        BoomSectionCommandEvents[n].EventFlag_FB = false;
      }
    }

    /// <summary>
    /// Saves only while Active, after PERIODIC_SAFE_INTERVAL minutes, and only with every section
    /// OFF; while a section is on, the time is not reset, so the save happens on the first later
    /// update with all sections off.
    /// </summary>
    private void ExecutePeriodicSafe()
    {
      if (!this.Active)
        return;
      TimeSpan interval = DateTime.Now.Subtract(overlapStoredTime);
      if (interval.TotalMinutes < PERIODIC_SAFE_INTERVAL)
        return;
      // abort periodic safe when a section is active.
      bool allSectionsOff = true;
      foreach (var section in Boom.Sections)
      {
        if (section.Status == OnOffStatus.ON)
        {
          allSectionsOff = false;
          break;
        }
      }
      if (allSectionsOff)
      {
        myIsoBus.WriteStatusUpdate(Label, "Periodic save to " + overlapDataFile);
        SavePolygonData(overlapDataFile, overlapDataCrs, true);
        overlapStoredTime = DateTime.Now;
      }
    }

    /// <summary>
    /// Clearing initialised makes Validated false, so later Update calls return at once.
    /// </summary>
    public void Dispose()
    {
      initialised = false;
    }

    //
    // Parameter set
    //
    public BoomEntity Boom
    {
      // Reads and writes through Sprayer, which stays null until the device goes Online.
      get { return Sprayer.Boom;}
      set { Sprayer.Boom = value; }
    }
    /// <summary>
    /// False until initialised, with a partner whose boom exists and is validated.
    /// </summary>
    public bool Validated
    {
      get
      {
        if (!initialised)
          return false;
        if (Sprayer == null)
          return false;
        return Sprayer.Boom != null && Sprayer.Boom.Validated;
      }
    }
    public float ApplicationRate
    {
      // The getter returns the measured rate, while the setter writes the desired rate.
      get { return Sprayer.MeasuredApplicationRate; }
      set { Sprayer.DesiredApplicationRate = value; }
    }
    public bool HasVraOption { get; set; }
    public bool IsSprayerReady { get; private set; }
    /// <summary>
    /// Values are clamped to 0 to 1. Example: 1.3 is stored as 1.0.
    /// </summary>
    public float Overlap
    {
      get { return overlapDet.Overlap; }
      set
      {
        if (value < 0)
        {
          overlapDet.Overlap = 0.0f;
        }
        else if (value > 1.0f)
        {
          overlapDet.Overlap = 1.0f;
        }
        else
        {
          overlapDet.Overlap = value;
        }
      }
    }
    /// <summary>
    /// Values are clamped to -2 to 2. Example: -3 is stored as -2.
    /// </summary>
    public float FrontOverlap
    {
      get { return overlapDet.FrontOverlap; }
      set
      {
        if (value < -2.0f)
        {
          overlapDet.FrontOverlap = -2.0f;
        }
        else if (value > 2.0f)
        {
          overlapDet.FrontOverlap = 2.0f;
        }
        else
        {
          overlapDet.FrontOverlap = value;
        }
      }
    }
    public float TEnable
    {
      get { return overlapDet.TEnable; }
      set { overlapDet.TEnable = value; }
    }
    public float TDisable
    {
      get { return overlapDet.TDisable; }
      set { overlapDet.TDisable = value; }
    }
    public float GPS_Rate { get; set; }

    /// <summary>
    /// Acts only on a real change: turning off forces the main switch off, turning on forces it on
    /// for IsSelvodexSprayer, and simulation mode copies the state into every section.
    /// </summary>
    public bool Active
    {
      get { return activeState; }
      set
      {
        if (value != activeState)
        {
          activeState = value;
          if (!activeState)
          {
            // deactivate in case deactivate is called
            MainSwitchStatus = false;
          }
          // Selvodex has no main switch, so activation turns it on.
          if (activeState && IsSelvodexSprayer)
          {
            // Selvodex doesn't have a master switch so switch this on when the field computer is switched on and the section controll is switched on
            MainSwitchStatus = true;
          }
          if (debugSimulation)
          {
            var status = (OnOffStatus)(byte)Convert.ToInt32(activeState);
            var opstatus = (OperationStatus)(byte)Convert.ToInt32(activeState);
            Debug_SetSectionStatus(status, opstatus);
          }
          // invoke status changed event
          if (ActiveStatusChanged != null)
            ActiveStatusChanged(activeState, EventArgs.Empty);
        }
      }
    }
    /// <summary>
    /// Stored in the partner; the IsSelvodexSprayer path in Update overwrites it every step.
    /// </summary>
    public bool MainSwitchStatus
    {
      get { return Sprayer.MainSwitchStatus; }
      set { Sprayer.MainSwitchStatus = value; }
    }
    public bool EnableCommands { get; set; }
    public bool EnableRegistration { get; set; }
    /// <summary>
    /// Clamped to 0 to 1 like Overlap.
    /// </summary>
    public float FieldBoundaryOverlap
    {
      get { return overlapDet.FieldBoundaryOverlap; }
      set
      {
        if (value < 0)
        {
          overlapDet.FieldBoundaryOverlap = 0.0f;
        }
        else if (value > 1.0f)
        {
          overlapDet.FieldBoundaryOverlap = 1.0f;
        }
        else
        {
          overlapDet.FieldBoundaryOverlap = value;
        }
      }
    }
    /// <summary>
    /// Clamped to -2 to 2 like FrontOverlap.
    /// </summary>
    public float FieldBoundaryFrontOverlap
    {
      get { return overlapDet.FieldBoundaryFrontOverlap; }
      set
      {
        if (value < -2.0f)
        {
          overlapDet.FieldBoundaryFrontOverlap = -2.0f;
        }
        else if (value > 2.0f)
        {
          overlapDet.FieldBoundaryFrontOverlap = 2.0f;
        }
        else
        {
          overlapDet.FieldBoundaryFrontOverlap = value;
        }
      }
    }
    /// <summary>
    /// Returns 0 when no polygon list exists yet.
    /// </summary>
    public uint NumPolygons
    {
      get
      {
        if (polygonGen != null && polygonGen.StoredPolygons != null)
        {
          return (uint)polygonGen.StoredPolygons.Count;
        }
        return 0;
      }
    }

    /// <summary>
    /// Returns 0xFF until a sprayer partner has connected.
    /// </summary>
    public byte PartnerAddress
    {
      get
      {
        return IsSprayerReady ? Sprayer.SourceAddress : (byte)0xFF;
      }
    }
    public bool HasExclusionArea
    {
      get { return polygonGen.HasExclusionArea; }
    }
    public bool ExcludeHeadlands { get; set; }
    public SprayerController Sprayer { get; private set; }
    public float TreatedArea
    {
      // Reads stored plus active area, but writes only the stored part.
      get { return polygonGen.StoredPolygonArea + polygonGen.ActivePolygonArea; }
      set { polygonGen.StoredPolygonArea = value; }
    }
    public float UntreatedArea
    {
      // Returns 0 without a field boundary. Example: a 100000 m² field with 30000 m² treated gives
      // 70000 m².
      get { return FieldControl.HasFieldBoundary ? FieldControl.FieldArea - TreatedArea : 0.0f; }
    }
    public bool IsDriving { get; private set; }
    public bool AutoSteerStatus { get; set; }
    public bool IsSprayerSwath { get; set; }
    public float GpsBasedSpeed { get; set; }
    public SolutionType GpsMode { get; set; }
    public bool ReverseDriving { get; set; }
    public bool ForceSectionsOn { get; set; }
    public bool PeriodicSafe { get; set; }

    public bool ValidSprayerVersion { get; private set; }
    /// <summary>
    /// True for both MilanCT and MilanVT.
    /// </summary>
    public bool IsSelvodexSprayer
    {
      get { return Type == IbsSectionControllerType.MilanCT || Type == IbsSectionControllerType.MilanVT; }
    }

    public bool UseImplementAntenna
    {
      get; set;
    }
  }
}
