/*
 * Places a grid of trigger points over a straight field and fires output signals when two
 * configurable points on the machine, Primary and Secondary, reach them. Update runs on each new
 * GPS update: it moves both points into a local frame whose Y axis follows the field's reference
 * line, picks each point's nearest (NRC) and target (TRC) grid point by Mode, and stores
 * along-track distances. A background loop started by OnOperationConfirmed runs about every 10 ms,
 * extrapolates those distances from vehicle speed, gates each signal with bit-coded exit codes and
 * drives digital outputs, CAN flags and events. OnOperationConfirmed must run first; LeaveField
 * stops the loop and writes the settings back.
 */
using Mivatix.Common;
using Mivatix.Crs;
using Mivatix.Das;
using Mivatix.Dbg;
using Mivatix.Shp;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using System.Xml;

namespace ObroRix.Classes
{
  /// <summary>
  /// State is shared between the update path (Update, settings and file loading) and the worker
  /// thread, which reads the distances and event coordinates that Update writes.
  /// </summary>
  public class RasterController
  {
    private const int ARRAY_UPDATE_INTERVAL = 5;
    /// <summary>
    /// Angle threshold for AngleBetweenLines in the TRC methods: when the angle between the heading
    /// direction and the direction from TCP to NRC is below it, the NRC is taken as still ahead and
    /// becomes the target.
    /// </summary>
    private const float IN_FRONT_THRESHOLD = 0.523f;
    private const float TKE_THRESHOLD = 15f;
    /// <summary>
    /// Path of the active field file; loadSettings reads and saveSettings rewrites a per-operation
    /// Settings element in it as XML, so it must be set before either runs.
    /// </summary>
    private string kmlFile;
    private Thread myWorkerThread;
    /// <summary>
    /// Origin of the local frame, the first reference line point; convertToRCS subtracts it and
    /// convertFromRCS adds it back.
    /// </summary>
    private Cartesian fieldOffset;
    /// <summary>
    /// Heading of the reference line, used to rotate global coordinates so the line runs along
    /// local +Y; fieldSin and fieldCos cache its sine and cosine for both conversions.
    /// </summary>
    private double fieldAngle;
    private double fieldSin;
    private double fieldCos;
    /// <summary>
    /// Tangent of SkewAngle, refreshed on each valid Update; grid lines are shifted along Y by X
    /// times this value, so a nonzero skew tilts them across the swaths.
    /// </summary>
    private double skewTan;
    /// <summary>
    /// Local coordinate each signal is currently aimed at: the headland coordinate when
    /// updateHeadlandSignalDetection says so, otherwise the NRC. The trigger methods compare it
    /// with ps, ss or rs to fire only once per coordinate.
    /// </summary>
    private Cartesian primaryEventCoord;
    private Cartesian secondaryEventCoord;
    /// <summary>
    /// Last-event records for the primary, secondary and raster triggers: Local holds the
    /// coordinate last fired on, PositionError the error from the previous worker cycle, ExitCode
    /// the last gate result and DueTickCount the remaining CAN pulse cycles.
    /// </summary>
    private RasterCoord ps;
    private RasterCoord ss;
    private RasterCoord rs;
    /// <summary>
    /// Points loaded by LoadGridFromFile; determineNRC_Mode_3 re-sorts this array by distance, so
    /// index order changes while LineNumber keeps each point's file index.
    /// </summary>
    private RasterCoord[] gridFromFile;
    private AreaFeature[] plotsFromFile;
    /// <summary>
    /// Time of the last full distance sort in determineNRC_Mode_3; LoadGridFromFile sets it 10 s in
    /// the past so the first search after loading sorts the whole array.
    /// </summary>
    private DateTime timeOfLastRefresh;
    /// <summary>
    /// Copied from the vehicle on every Update and read by the worker to extrapolate distances
    /// between GPS updates.
    /// </summary>
    private float vehicleSpeed;
    /// <summary>
    /// GPS time-of-week of the last accepted update; checkGpsUpdate compares against it so each
    /// update is processed only once.
    /// </summary>
    private int prevGpsUpdate;
    private int activeRowNumber;
    /// <summary>
    /// Set at the end of a full Update and cleared by the worker after it copies the fresh
    /// distances over its extrapolated values.
    /// </summary>
    private bool flgGpsUpdate;
    private bool flgEnabledState;
    private bool flgAutoSteer;
    private bool flgReverse;
    private bool flgInsideField;
    /// <summary>
    /// Written by getTCP for whichever reference it resolves; since Update calls getTCP for the
    /// primary and then the secondary signal, the stored value is the one from the second call.
    /// </summary>
    private bool flgPositionFix;
    /// <summary>
    /// True when the absolute off-track heading reported for the main guidance is at most 15;
    /// otherwise every trigger sets exit bit 0x400.
    /// </summary>
    private bool flgTrackAngleErrorOkay;
    /// <summary>
    /// Diagnostic log writer, opened only when the machine's raster Diagnostics setting is on;
    /// flgDiagnosticLogging gates every WriteLogMessage.
    /// </summary>
    private StreamWriter logFile;
    private bool flgDiagnosticLogging;
    /// <summary>
    /// Event flags for two outputs. The trigger methods set them; resetRasterEvents clears only the
    /// CAN flags once their pulse count runs out, and the Enabled setter clears the signal flags of
    /// both.
    /// </summary>
    public RasterController.RasterEventFlags SCM;
    public RasterController.RasterEventFlags CAN;
    /// <summary>
    /// Current and upcoming plot for each signal, refreshed by updateMiniGisPlotDetection.
    /// </summary>
    public RasterController.MiniGIS MiniGISInfo;
    /// <summary>
    /// Per-plot-type names and colours read from the _plots.txt dictionary file; both are rebuilt
    /// each time area features load.
    /// </summary>
    private Dictionary<int, string> MiniGISNames;
    private Dictionary<int, Color> MiniGISColors;
    /// <summary>
    /// The two tracked points. OnOperationConfirmed replaces both with fresh instances, Update
    /// fills their positions, grid points and distances, and the worker reads and extrapolates the
    /// distances.
    /// </summary>
    public RasterSignal Primary;
    public RasterSignal Secondary;
    /// <summary>
    /// Counts of fired primary, secondary and raster events since the last ResetCounters.
    /// </summary>
    public int Debug_cntPrimeEvent;
    public int Debug_cntSecondEvent;
    public int Debug_cntRasterEvent;
    private readonly Controller _controller;

    /// <summary>
    /// Raised when a CAN-type output fires and again when its pulse ends; the sender argument
    /// carries the signal's current DistanceToNRC instead of this object, and the event arguments
    /// are null.
    /// </summary>
    public event EventHandler CanSignal1;

    public event EventHandler CanSignal2;

    public event EventHandler CanSignal3;

    /// <summary>
    /// Raised after each fired primary, secondary or raster event with its type and the error
    /// divided by 100, back from the hundredths used internally.
    /// </summary>
    public event RasterController.RasterEventHandler SignalRaised;

    /// <summary>
    /// Empty arrays instead of null keep HasAreaFeatures and the length checks in
    /// updateMiniGisPlotDetection working before any field is loaded. Logging starts here, so the
    /// log file stays open across fields until Terminate.
    /// </summary>
    public RasterController(Controller controller)
    {
      this._controller = controller;
      this.SCM = new RasterController.RasterEventFlags();
      this.CAN = new RasterController.RasterEventFlags();
      this.gridFromFile = new RasterCoord[0];
      this.plotsFromFile = new AreaFeature[0];
      this.StartDiagnosticLogging();
    }

    /// <summary>
    /// Closes the diagnostic log. The worker thread is not stopped here; it runs until Initialized
    /// becomes false.
    /// </summary>
    public void Terminate()
    {
      this.StopDiagnosticsLogging();
    }

    /// <summary>
    /// Called per position update. Settings and vehicle state are copied even while disabled, but
    /// grid computation happens only when enabled, the GPS time is new and Valid holds.
    /// </summary>
    public void Update()
    {
      if (!this.Initialized)
        return;
      this.S = this._controller.OrFields.ActiveOperation.MachineWidth;
      this.OffsetX = this._controller.OrFields.ActiveOperation.Offset;
      this.activeRowNumber = this._controller.OrFields.ActiveSwathNumber;
      this.flgAutoSteer = this._controller.OrNavigation.IsSteering_Main;
      this.flgReverse = this._controller.OrVehicles.Reverse;
      this.vehicleSpeed = this._controller.OrVehicles.Speed;
      this.flgTrackAngleErrorOkay = (double) Math.Abs(this._controller.OrFields.OffTrackHeading3_Main) <= 15.0;
      if (!this.Enabled)
        return;
      // With a guidance line the heading comes from the tractor or, without one, the rear
      // implement; otherwise it is the field orientation, turned half a turn when driving B to A.
      // getTCP and headland detection below depend on this value, so it must be set first.
      if (this._controller.OrFields.ActiveOperation.IsGuidanceLine)
        this.VehicleHeading = this._controller.OrVehicles.HasTractor ? this._controller.OrVehicles.myTractor.Yaw : this._controller.OrVehicles.myRearImplement.Yaw;
      else
        this.VehicleHeading = this._controller.OrFields.AtoB ? (float) this._controller.OrFields.FieldOrientation : (float) (this._controller.OrFields.FieldOrientation + Math.PI);
      // checkGpsUpdate runs first and records the update's time even when Valid then fails, so an
      // invalid state still consumes that update.
      if (!this.checkGpsUpdate() || !this.Valid)
        return;
      // Global signal positions; these calls also refresh flgPositionFix.
      this.Primary.TCP.Global = this.getTCP((byte) 1);
      this.Secondary.TCP.Global = this.getTCP((byte) 2);
      // SkewAngle is stored in degrees and converted once per update.
      double skewRadians = (double) this.SkewAngle * Constants.DEG2RAD;
      this.skewTan = Math.Tan(skewRadians);
      this.flgInsideField = this.checkInsideFieldBoundary();
      // Plot detection works on the global positions just computed, before they are converted to
      // local ones.
      this.updateMiniGisPlotDetection();
      this.Primary.TCP.Local = this.convertToRCS(this.Primary.TCP.Global);
      this.Secondary.TCP.Local = this.convertToRCS(this.Secondary.TCP.Global);
      // Vehicle heading relative to the reference line. Adding DOUBLE_PI before the remainder
      // keeps the result non-negative when the heading is below the field angle by less than
      // DOUBLE_PI; the TRC methods treat values below PI_DIV2 or above THREE_PI_DIV2 as driving
      // toward increasing local Y.
      double relativeHeading = ((double) this.VehicleHeading - this.fieldAngle + Constants.DOUBLE_PI) % Constants.DOUBLE_PI;
      // Local X of the active swath's first point; every NRC and TRC in the computed modes is
      // placed on this X, so they lie on the active swath rather than under the signal point.
      this.ActiveSwathOffset = (float) this.convertToRCS(this._controller.OrFields.ActiveSwath[0]).X;
      // Each mode computes the NRC for both signals and then the TRC from it, so NRC must come
      // first. In Offset mode the primary uses spacing D1 with no shift and the secondary spacing
      // D2 shifted by Q2. In GridFromFile mode the nearest file point is also the target.
      switch (this.Mode)
      {
        case RasterMode.EvenPasses:
          this.determineNRC_Mode_0(ref this.Primary);
          this.determineTRC_Mode_0(ref this.Primary, relativeHeading);
          this.determineNRC_Mode_0(ref this.Secondary);
          this.determineTRC_Mode_0(ref this.Secondary, relativeHeading);
          break;
        case RasterMode.ApproximateCenterPosition:
          this.determineNRC_Mode_1(ref this.Primary);
          this.determineTRC_Mode_1(ref this.Primary, relativeHeading);
          this.determineNRC_Mode_1(ref this.Secondary);
          this.determineTRC_Mode_1(ref this.Secondary, relativeHeading);
          break;
        case RasterMode.Pattern:
          this.determineNRC_Mode_2(ref this.Primary);
          this.determineTRC_Mode_2(ref this.Primary, relativeHeading);
          this.determineNRC_Mode_2(ref this.Secondary);
          this.determineTRC_Mode_2(ref this.Secondary, relativeHeading);
          break;
        case RasterMode.Offset:
          this.determineNRC_Mode_4(ref this.Primary, this.D1, 0.0f);
          this.determineTRC_Mode_4(ref this.Primary, relativeHeading, this.D1);
          this.determineNRC_Mode_4(ref this.Secondary, this.D2, this.Q2);
          this.determineTRC_Mode_4(ref this.Secondary, relativeHeading, this.D2);
          break;
        case RasterMode.GridFromFile:
          this.determineNRC_Mode_3(ref this.Primary);
          this.Primary.TRC = this.Primary.NRC;
          this.determineNRC_Mode_3(ref this.Secondary);
          this.Secondary.TRC = this.Secondary.NRC;
          break;
      }
      // Lateral distance from each signal point to its NRC in the local frame.
      this.Primary.XTE = (float) (this.Primary.TCP.Local.X - this.Primary.NRC.Local.X);
      this.Secondary.XTE = (float) (this.Secondary.TCP.Local.X - this.Secondary.NRC.Local.X);
      // When a signal has no lateral offset configured, its point is moved sideways onto the NRC's
      // X and its global position rebuilt, so the point used afterwards sits on the swath; the
      // along-track Y is left unchanged.
      if ((double) this._controller.OrSettings.ActiveMachine.Raster.Signal1.Offset.X == 0.0)
      {
        this.Primary.TCP.Local.X = this.Primary.NRC.Local.X;
        this.Primary.TCP.Global = this.convertFromRCS(this.Primary.TCP.Local);
      }
      if ((double) this._controller.OrSettings.ActiveMachine.Raster.Signal2.Offset.X == 0.0)
      {
        this.Secondary.TCP.Local.X = this.Secondary.NRC.Local.X;
        this.Secondary.TCP.Global = this.convertFromRCS(this.Secondary.TCP.Local);
      }
      this.Primary.CheckForNRCUpdate();
      this.Secondary.CheckForNRCUpdate();
      this.Primary.SetRelativeLocationFlag(this.VehicleHeading, false);
      this.Secondary.SetRelativeLocationFlag(this.VehicleHeading, false);
      // Along-track (local Y) distances from this GPS update. The worker copies them into
      // DistanceToTRC and DistanceToNRC and then reduces them by extrapolation until the next
      // update.
      this.Primary.DistanceToTRCFromGpsUpdate = (float) Math.Abs(this.Primary.TCP.Local.Y - this.Primary.TRC.Local.Y);
      this.Secondary.DistanceToTRCFromGpsUpdate = (float) Math.Abs(this.Secondary.TCP.Local.Y - this.Secondary.TRC.Local.Y);
      // TCPError keeps the sign of the Y difference; its absolute value becomes the NRC distance,
      // which is given a sign below.
      this.Primary.TCPError = (float) (this.Primary.TCP.Local.Y - this.Primary.NRC.Local.Y);
      this.Primary.DistanceToNRCFromGpsUpdate = Math.Abs(this.Primary.TCPError);
      this.Secondary.TCPError = (float) (this.Secondary.TCP.Local.Y - this.Secondary.NRC.Local.Y);
      this.Secondary.DistanceToNRCFromGpsUpdate = Math.Abs(this.Secondary.TCPError);
      // Chooses the coordinate each trigger aims at, which is also what the triggers use to detect
      // a repeated event on the same coordinate.
      this.primaryEventCoord = !this.updateHeadlandSignalDetection(ref this.Primary) ? this.Primary.NRC.Local : this.Primary.HRC.Local;
      this.secondaryEventCoord = !this.updateHeadlandSignalDetection(ref this.Secondary) ? this.Secondary.NRC.Local : this.Secondary.HRC.Local;
      // Sign convention for the worker: positive while the NRC is still ahead, negative once it is
      // behind. A change from positive to negative between worker cycles is what lets a trigger
      // fire after passing the point.
      if (!this.Primary.NRCInFrontOfTCP)
        this.Primary.DistanceToNRCFromGpsUpdate = -this.Primary.DistanceToNRCFromGpsUpdate;
      if (!this.Secondary.NRCInFrontOfTCP)
        this.Secondary.DistanceToNRCFromGpsUpdate = -this.Secondary.DistanceToNRCFromGpsUpdate;
      // Set only after all distances are written; the worker uses it to take them over on its next
      // cycle.
      this.flgGpsUpdate = true;
    }

    /// <summary>
    /// Both signals start over on a new swath, since line numbers and distances from the previous
    /// swath no longer apply.
    /// </summary>
    public void OnActiveSwathChanged(int swathNumber)
    {
      this.Primary.Reset();
      this.Secondary.Reset();
    }

    /// <summary>
    /// Only guidance-line or straight operations are handled. Order matters: settings must be
    /// loaded before the grid file (Mode, FileName), the signals must exist before ResetCounters
    /// and the grid load use them, and the field frame must be built before points are converted.
    /// Initialized is set before the worker starts because its loop runs only while it is true.
    /// </summary>
    public void OnOperationConfirmed()
    {
      if (!this._controller.OrFields.ActiveOperation.IsGuidanceLine && this._controller.OrFields.ActiveOperation.OperationMode != FieldType.Straight)
        return;
      this.WriteLogMessage("OnOperationConfirmed event");
      this.kmlFile = this._controller.OrFields.ActiveField.FilePath;
      this.loadSettings();
      // Fresh signal objects discard any state from a previous operation.
      this.Primary = new RasterSignal()
      {
        ID = RasterEventType.Primary
      };
      this.Secondary = new RasterSignal()
      {
        ID = RasterEventType.Secondary
      };
      this.ResetCounters();
      // The local frame is defined by the first two reference line points: the first is the
      // origin, and the heading between them is the angle that turns the line onto local +Y.
      this.fieldOffset = this._controller.OrFields.ReferenceLine[0];
      this.fieldAngle = CrsDefs.LineHeading(this._controller.OrFields.ReferenceLine[0], this._controller.OrFields.ReferenceLine[1]);
      this.fieldSin = Math.Sin(this.fieldAngle);
      this.fieldCos = Math.Cos(this.fieldAngle);
      this.LoadGridFromFile();
      this.Initialized = true;
      this.WriteLogMessage("Grid module is initialized");
      this.myWorkerThread = new Thread(new ThreadStart(this.workerThread))
      {
        IsBackground = true
      };
      this.myWorkerThread.Start();
      this.WriteLogMessage("Start the worker thread");
    }

    public void OnDrivingDirectionChanged(object sender, EventArgs e)
    {
      this.clearEventCoords();
    }

    /// <summary>
    /// Loads the point grid only in GridFromFile mode. A missing name, missing .shp or point-free
    /// file reports an error and returns, leaving gridFromFile as it was; Valid then depends on its
    /// length.
    /// </summary>
    public void LoadGridFromFile()
    {
      if (this.Mode != RasterMode.GridFromFile)
        return;
      if (string.IsNullOrEmpty(this.FileName))
      {
        this.WriteErrorMessageToTrace(Controller.GetResourceString("lblMissingFile"));
      }
      else
      {
        // The grid file is FileName plus .shp in the fields data folder; an optional .dbf with the
        // same name carries per-point signal columns.
        string str = Path.Combine(MivatixEnvironment.GetFolderPath(MivatixEnvironment.DataFolder.Fields), this.FileName + ".shp");
        if (!File.Exists(str))
        {
          this.WriteErrorMessageToTrace(Controller.GetResourceString("lblMissingFile"));
          this.WriteLogMessageToTrace(str);
        }
        else
        {
          this.WriteLogMessage("Loading grid from file...");
          this.WriteLogMessage(str);
          ShapeFile shapeFile = new ShapeFile();
          shapeFile.Load(str);
          if (shapeFile.Points.Count == 0)
          {
            this.WriteErrorMessageToTrace(Controller.GetResourceString("msgMissingData"));
            this.WriteLogMessageToTrace(string.Format("{0} has no points", (object) str));
          }
          else
          {
            str = Path.Combine(MivatixEnvironment.GetFolderPath(MivatixEnvironment.DataFolder.Fields), this.FileName + ".dbf");
            bool hasSignalFields = false;
            DbaseFile dbaseFile = new DbaseFile();
            if (File.Exists(str))
            {
              this.WriteLogMessageToTrace("The point file has a *.dbf file");
              dbaseFile.Load(str);
              // Column names are matched case-insensitively. Both Signal1 and Signal2 columns must
              // exist for any point to take signal flags from the file; otherwise every point has
              // HasSignalFromFile false and no file gating applies.
              bool hasSignal1 = Array.Exists<DbaseFile.FieldDescriptor>(dbaseFile.Fields, (Predicate<DbaseFile.FieldDescriptor>) (descriptor => descriptor.FieldName.Equals("Signal1", StringComparison.InvariantCultureIgnoreCase)));
              bool hasSignal2 = Array.Exists<DbaseFile.FieldDescriptor>(dbaseFile.Fields, (Predicate<DbaseFile.FieldDescriptor>) (descriptor => descriptor.FieldName.Equals("Signal2", StringComparison.InvariantCultureIgnoreCase)));
              hasSignalFields = hasSignal1 & hasSignal2;
            }
            // Current primary position, used only to give each point an initial PositionError;
            // determineNRC_Mode_3 recomputes these distances in local coordinates.
            this.Primary.TCP.Global = this.getTCP((byte) 1);
            this.gridFromFile = new RasterCoord[shapeFile.Points.Count];
            PointF[] points = new PointF[shapeFile.Points.Count];
            for (int index = 0; index < shapeFile.Points.Count; ++index)
            {
              Geodetic geo = new Geodetic();
              // Points are read as degrees with Y passed before X, the same order used for plot
              // polygons, then converted into the controller's coordinate system and into the
              // local frame.
              geo.FromDegrees(shapeFile.Points[index].Y, shapeFile.Points[index].X, 0.0);
              this.gridFromFile[index] = new RasterCoord();
              // LineNumber keeps the file index, which stays tied to the point after the array is
              // sorted by distance.
              this.gridFromFile[index].LineNumber = index;
              this.gridFromFile[index].Global = this._controller.OrCrs.Convert(geo);
              this.gridFromFile[index].Local = this.convertToRCS(this.gridFromFile[index].Global);
              this.gridFromFile[index].PositionError = CrsDefs.Distance2D(this.Primary.TCP.Global, this.gridFromFile[index].Global);
              if (hasSignalFields)
              {
                this.gridFromFile[index].HasSignalFromFile = true;
                // The record index equals the shape index, so the .dbf rows must be in the same
                // order as the points.
                this.LoadPointMetaData(dbaseFile, index, out this.gridFromFile[index].HasSignal1, out this.gridFromFile[index].HasSignal2, out this.gridFromFile[index].HasSignal3);
              }
              points[index] = new PointF((float) this.gridFromFile[index].Global.X, (float) this.gridFromFile[index].Global.Y);
            }
            // The display receives the global points and the field orientation in degrees.
            this._controller.OrOpenGL.ImportGridFromFile(points, (float) ((double) this.Orientation * Constants.RAD2DEG));
            this.LoadMiniGISAreaFeatures();
            // Ten seconds in the past exceeds the five-second refresh limit in
            // determineNRC_Mode_3, so the first nearest-point search sorts the whole grid.
            this.timeOfLastRefresh = DateTime.Now.AddSeconds(-10.0);
          }
        }
      }
    }

    /// <summary>
    /// Loads plot polygons from FileName_plots.shp with attributes from _plots.dbf and type names
    /// and colours from _plots.txt. A missing or empty shape file leaves PlotCount at 0 and
    /// plotsFromFile as it was.
    /// </summary>
    private void LoadMiniGISAreaFeatures()
    {
      this.MiniGISInfo.PlotCount = 0;
      string shapePath = Path.Combine(MivatixEnvironment.GetFolderPath(MivatixEnvironment.DataFolder.Fields), this.FileName + "_plots.shp");
      string dbasePath = Path.Combine(MivatixEnvironment.GetFolderPath(MivatixEnvironment.DataFolder.Fields), this.FileName + "_plots.dbf");
      string dictionaryPath = Path.Combine(MivatixEnvironment.GetFolderPath(MivatixEnvironment.DataFolder.Fields), this.FileName + "_plots.txt");
      if (!File.Exists(shapePath))
      {
        this.WriteLogMessageToTrace("Failed to load MiniGIS AreaFeatures");
        this.WriteLogMessageToTrace(Controller.GetResourceString("lblMissingFile"));
        this.WriteLogMessageToTrace(shapePath);
      }
      else
      {
        ShapeFile shapeFile = new ShapeFile();
        shapeFile.Load(shapePath);
        if (shapeFile.Polygons.Count == 0)
        {
          this.WriteErrorMessageToTrace(Controller.GetResourceString("msgMissingData"));
          this.WriteLogMessageToTrace(string.Format("{0} has no polygons", (object) shapePath));
        }
        else
        {
          // Dictionaries load before the records because each plot's default colour and name are
          // looked up by its type.
          this.LoadMiniGISDictionaries(dictionaryPath);
          DbaseFile dbaseFile = new DbaseFile();
          dbaseFile.Load(dbasePath);
          ASCIIEncoding asciiEncoding = new ASCIIEncoding();
          // Display plots are cleared so they match the array rebuilt below, one display polygon
          // per plot index, which HighlightMiniGisPlot later refers to.
          this._controller.OrOpenGL.MiniGisPlots.Clear();
          this.plotsFromFile = new AreaFeature[shapeFile.Polygons.Count];
          for (int plotIndex = 0; plotIndex < shapeFile.Polygons.Count; ++plotIndex)
          {
            this.plotsFromFile[plotIndex] = new AreaFeature();
            this.plotsFromFile[plotIndex].Polygon = new Cartesian[shapeFile.Polygons[plotIndex].NumPoints];
            // Default colour used when neither a colour column nor a type dictionary entry
            // applies.
            this.plotsFromFile[plotIndex].Color = Color.Aquamarine;
            for (int pointIndex = 0; pointIndex < shapeFile.Polygons[plotIndex].NumPoints; ++pointIndex)
            {
              Geodetic geodetic = new Geodetic();
              geodetic.FromDegrees(shapeFile.Polygons[plotIndex].Points[pointIndex].Y, shapeFile.Polygons[plotIndex].Points[pointIndex].X, 0.0);
              this.plotsFromFile[plotIndex].Polygon[pointIndex] = this._controller.OrCrs.Convert(geodetic);
            }
            // dBase records begin with a one-byte deletion flag, so field data starts at offset 1;
            // fields are fixed-width and follow each other in descriptor order, so the offset
            // advances by each field's length.
            int fieldAddress = 1;
            bool hasColour = false;
            for (int fieldIndex = 0; fieldIndex < dbaseFile.FieldCount; ++fieldIndex)
            {
              int fieldLength = dbaseFile.Fields[fieldIndex].FieldLength;
              // Record index equals polygon index, so the .dbf rows must be in the same order as
              // the shapes.
              string str = asciiEncoding.GetString(dbaseFile.Records[plotIndex].RecordData, fieldAddress, fieldLength);
              // Field names match regardless of case. int.Parse on the type or id column throws
              // FormatException when the field is blank or not an integer. Both 'code' and
              // 'rancol' fill Code, which RowNumber and ColumnNumber parse; a later column
              // overwrites an earlier one.
              switch (dbaseFile.Fields[fieldIndex].FieldName.ToLower())
              {
                case "type":
                  this.plotsFromFile[plotIndex].Type = int.Parse(str);
                  break;
                case "no":
                  this.plotsFromFile[plotIndex].No = str.Trim();
                  break;
                case "id":
                  this.plotsFromFile[plotIndex].Id = int.Parse(str);
                  break;
                case "code":
                case "rancol":
                  this.plotsFromFile[plotIndex].Code = str.Trim();
                  break;
                case "trial":
                  this.plotsFromFile[plotIndex].Trial = str.Trim();
                  break;
                case "loc":
                  this.plotsFromFile[plotIndex].Location = str.Trim();
                  break;
                case "colour":
                  string colour = str.Trim();
                  // Only a seven-character '#RRGGBB' value is accepted, for example '#FF8000';
                  // anything else keeps the default or the dictionary colour.
                  if (colour.StartsWith("#") && colour.Length == 7)
                  {
                    this.plotsFromFile[plotIndex].Color = ColorTranslator.FromHtml(colour);
                    hasColour = true;
                  }
                  break;
              }
              fieldAddress += fieldLength;
            }
            // A valid colour column wins over the type dictionary; a type without a dictionary
            // entry keeps Aquamarine and a null Name.
            if (!hasColour && this.MiniGISColors.ContainsKey(this.plotsFromFile[plotIndex].Type))
              this.plotsFromFile[plotIndex].Color = this.MiniGISColors[this.plotsFromFile[plotIndex].Type];
            if (this.MiniGISNames.ContainsKey(this.plotsFromFile[plotIndex].Type))
              this.plotsFromFile[plotIndex].Name = this.MiniGISNames[this.plotsFromFile[plotIndex].Type];
            this._controller.OrOpenGL.AddMiniGisPlot(this.plotsFromFile[plotIndex].Polygon, this.plotsFromFile[plotIndex].Color);
            // Rebuilt on each pass with only PlotCount set, so all indices and counters start at 0
            // rather than -1; the first detection pass checks plot 0 and falls back to -1 if the
            // signal point is not inside it.
            this.MiniGISInfo = new RasterController.MiniGIS()
            {
              PlotCount = this.plotsFromFile.Length
            };
          }
        }
      }
    }

    /// <summary>
    /// Each line is 'type, name, colour code'. The type and colour code must be integers, names
    /// cannot contain commas, and a line needs at least three parts, otherwise int.Parse or the
    /// array index throws. A repeated type makes Dictionary.Add throw. Only the listed colour codes
    /// add a colour; other codes add just the name. A missing file leaves both dictionaries empty.
    /// </summary>
    private void LoadMiniGISDictionaries(string dictionaryFile)
    {
      this.MiniGISNames = new Dictionary<int, string>();
      this.MiniGISColors = new Dictionary<int, Color>();
      if (File.Exists(dictionaryFile))
      {
        StreamReader streamReader = new StreamReader(dictionaryFile);
        string str;
        while ((str = streamReader.ReadLine()) != null)
        {
          string[] strArray = str.Split(',');
          int key = int.Parse(strArray[0]);
          string trimmedName = strArray[1].Trim();
          switch (int.Parse(strArray[2]))
          {
            case 1:
              this.MiniGISColors.Add(key, Color.FromArgb(128, 0, 0));
              break;
            case 3:
              this.MiniGISColors.Add(key, Color.FromArgb(205, 170, 102));
              break;
            case 4:
              this.MiniGISColors.Add(key, Color.FromArgb(0, 0, 128));
              break;
            case 5:
              this.MiniGISColors.Add(key, Color.FromArgb(128, 0, 128));
              break;
            case 6:
              this.MiniGISColors.Add(key, Color.FromArgb(0, 128, 128));
              break;
            case 8:
              this.MiniGISColors.Add(key, Color.FromArgb(128, 128, 128));
              break;
            case 11:
              this.MiniGISColors.Add(key, Color.FromArgb((int) byte.MaxValue, (int) byte.MaxValue, 0));
              break;
            case 12:
              this.MiniGISColors.Add(key, Color.FromArgb(0, 0, (int) byte.MaxValue));
              break;
          }
          this.MiniGISNames.Add(key, trimmedName);
        }
        streamReader.Close();
      }
    }

    /// <summary>
    /// Only numeric ('N') columns named Signal1, Signal2 or Signal3, in any letter case, count, and
    /// a flag is true only when the trimmed value is exactly '1'; '1.0' or '2' gives false. A
    /// missing Signal3 column leaves signal3 false.
    /// </summary>
    private void LoadPointMetaData(
      DbaseFile dbf,
      int recordIndex,
      out bool signal1,
      out bool signal2,
      out bool signal3)
    {
      signal1 = false;
      signal2 = false;
      signal3 = false;
      ASCIIEncoding asciiEncoding = new ASCIIEncoding();
      int fieldAddress = 1;
      for (int index = 0; index < dbf.FieldCount; ++index)
      {
        int fieldLength = dbf.Fields[index].FieldLength;
        string str = asciiEncoding.GetString(dbf.Records[recordIndex].RecordData, fieldAddress, fieldLength).Trim();
        if (dbf.Fields[index].FieldName.Equals("Signal1", StringComparison.InvariantCultureIgnoreCase) && dbf.Fields[index].FieldType.Equals("N"))
          signal1 = str.Equals("1");
        if (dbf.Fields[index].FieldName.Equals("Signal2", StringComparison.InvariantCultureIgnoreCase) && dbf.Fields[index].FieldType.Equals("N"))
          signal2 = str.Equals("1");
        if (dbf.Fields[index].FieldName.Equals("Signal3", StringComparison.InvariantCultureIgnoreCase) && dbf.Fields[index].FieldType.Equals("N"))
          signal3 = str.Equals("1");
        fieldAddress += fieldLength;
      }
    }

    /// <summary>
    /// Clearing Initialized ends the worker loop at its next check. The Enabled setter also clears
    /// signal flags and resets the task mode. Settings are written back to the field file before
    /// the grid and plots are dropped.
    /// </summary>
    public void LeaveField()
    {
      if (!this.Initialized)
        return;
      this.WriteLogMessage("Leaving field... disable the grid module");
      this.Enabled = false;
      this.Initialized = false;
      this.saveSettings();
      this.gridFromFile = new RasterCoord[0];
      this.plotsFromFile = new AreaFeature[0];
    }

    public void SetOffsetY()
    {
      Cartesian rcs = this.convertToRCS(this.getTCP((byte) 1));
      double skewOffset = rcs.X * this.skewTan;
      this.OffsetY += (float) (rcs.Y - skewOffset);
      this.Primary.Reset();
      this.Secondary.Reset();
      this.WriteLogMessage(string.Format("Set OffsetY: {0:F4}m", (object) this.OffsetY));
    }

    /// <summary>
    /// Clears statistics, forgets the last event coordinates so the next event can fire, and zeroes
    /// the debug counters.
    /// </summary>
    public void ResetCounters()
    {
      this.Primary.ResetStatistics();
      this.Secondary.ResetStatistics();
      this.clearEventCoords();
      this.Debug_cntPrimeEvent = 0;
      this.Debug_cntSecondEvent = 0;
      this.Debug_cntRasterEvent = 0;
      this.WriteLogMessage("Reset counters");
    }

    /// <summary>
    /// Builds the headland coordinate HRC for one signal from HIP1; a zero HIP1 means none, giving
    /// zero HRC and NaN DistanceToHeadland. With a nonzero SecondaryHeadlandOffset a second point
    /// HIP2 is placed that far along the heading from HIP1, on the opposite side inside the
    /// headland zone, and whichever is closer along local Y wins. The returned value tells Update
    /// whether to aim at HRC instead of NRC.
    /// </summary>
    private bool updateHeadlandSignalDetection(ref RasterSignal input)
    {
      input.HIP2.Local = new Cartesian(0.0, 0.0);
      double secondaryHeadlandOffset = (double) this._controller.OrSettings.ActiveMachine.Raster.SecondaryHeadlandOffset;
      if (input.InsideHeadlandZone)
        secondaryHeadlandOffset = -secondaryHeadlandOffset;
      if (!input.HIP1.Global.IsZero)
      {
        input.HIP1.Local = this.convertToRCS(input.HIP1.Global);
        float distanceToFirst = (float) Math.Abs(input.TCP.Local.Y - input.HIP1.Local.Y);
        if (secondaryHeadlandOffset != 0.0)
        {
          // Unit vector of the heading, with X from its sine and Y from its cosine, matching
          // headings measured from the +Y axis.
          Cartesian cartesian = new Cartesian(Math.Sin((double) this.VehicleHeading), Math.Cos((double) this.VehicleHeading));
          input.HIP2.Global = input.HIP1.Global + cartesian * secondaryHeadlandOffset;
          input.HIP2.Local = this.convertToRCS(input.HIP2.Global);
          float distanceToSecond = (float) Math.Abs(input.TCP.Local.Y - input.HIP2.Local.Y);
          if ((double) distanceToSecond < (double) distanceToFirst)
          {
            input.HRC.Global = input.HIP2.Global;
            input.HRC.Local = input.HIP2.Local;
            input.DistanceToHeadland = distanceToSecond;
          }
          else
          {
            input.HRC.Global = input.HIP1.Global;
            input.HRC.Local = input.HIP1.Local;
            input.DistanceToHeadland = distanceToFirst;
          }
        }
        else
        {
          input.HRC.Global = input.HIP1.Global;
          input.HRC.Local = input.HIP1.Local;
          input.DistanceToHeadland = distanceToFirst;
        }
      }
      else
      {
        input.HRC.Global = new Cartesian(0.0, 0.0);
        input.HRC.Local = new Cartesian(0.0, 0.0);
        input.DistanceToHeadland = float.NaN;
      }
      return input.UseHeadlandCoordinate(this.VehicleHeading);
    }

    /// <summary>
    /// Runs only in GridFromFile mode with plots loaded and tracks the plot containing each signal
    /// point. Each signal has its own counter so the polygon search runs on a fraction of updates;
    /// the current plot is checked first, the full list is scanned only after leaving it, and the
    /// next plot is looked up only on entering a new one.
    /// </summary>
    private void updateMiniGisPlotDetection()
    {
      if (this.Mode != RasterMode.GridFromFile || this.plotsFromFile.Length == 0)
        return;
      // Combined with the increment inside the conditions below, each counter rises by two per
      // call while its signal has an output type, so from 0 the check runs on every third call:
      // 1,2 then 3,4 then 5,6. With output type None only this increment runs.
      ++this.MiniGISInfo.PlotCounter1;
      ++this.MiniGISInfo.PlotCounter2;
      if (this._controller.OrSettings.ActiveMachine.Raster.Signal1.Type != SignalOutType.None && ++this.MiniGISInfo.PlotCounter1 >= 5)
      {
        this.MiniGISInfo.PlotCounter1 = 0;
        int plotIndex1 = this.MiniGISInfo.PlotIndex1;
        // Leaving the current polygon clears the index and the highlight for output 1 before
        // searching again.
        if (this.MiniGISInfo.PlotIndex1 != -1 && !CrsDefs.InPolygon(this.plotsFromFile[this.MiniGISInfo.PlotIndex1].Polygon, this.Primary.TCP.Global))
        {
          this.MiniGISInfo.PlotIndex1 = -1;
          this._controller.OrOpenGL.HighlightMiniGisPlot(1, this.MiniGISInfo.PlotIndex1);
        }
        if (this.MiniGISInfo.PlotIndex1 == -1)
        {
          // Linear scan; when plots overlap, the first polygon containing the point is taken.
          for (int index = 0; index < this.plotsFromFile.Length; ++index)
          {
            if (CrsDefs.InPolygon(this.plotsFromFile[index].Polygon, this.Primary.TCP.Global))
            {
              this.MiniGISInfo.PlotIndex1 = index;
              this._controller.OrOpenGL.HighlightMiniGisPlot(1, this.MiniGISInfo.PlotIndex1);
              break;
            }
          }
        }
        // A missing plot shows as '-' text, type 0 and a transparent colour.
        this.MiniGISInfo.Plot1.No = this.MiniGISInfo.PlotIndex1 != -1 ? this.plotsFromFile[this.MiniGISInfo.PlotIndex1].No : "-";
        this.MiniGISInfo.Plot1.Type = this.MiniGISInfo.PlotIndex1 != -1 ? this.plotsFromFile[this.MiniGISInfo.PlotIndex1].Type : 0;
        this.MiniGISInfo.Plot1.Code = this.MiniGISInfo.PlotIndex1 != -1 ? this.plotsFromFile[this.MiniGISInfo.PlotIndex1].Code : "-";
        this.MiniGISInfo.Plot1.Name = this.MiniGISInfo.PlotIndex1 != -1 ? this.plotsFromFile[this.MiniGISInfo.PlotIndex1].Name : "-";
        this.MiniGISInfo.Plot1.Trial = this.MiniGISInfo.PlotIndex1 != -1 ? this.plotsFromFile[this.MiniGISInfo.PlotIndex1].Trial : "-";
        this.MiniGISInfo.Plot1.Location = this.MiniGISInfo.PlotIndex1 != -1 ? this.plotsFromFile[this.MiniGISInfo.PlotIndex1].Location : "-";
        this.MiniGISInfo.Plot1.Color = this.MiniGISInfo.PlotIndex1 != -1 ? this.plotsFromFile[this.MiniGISInfo.PlotIndex1].Color : Color.Transparent;
        // Only a change into a real plot triggers the look-ahead, so NextPlot1 keeps its values
        // while staying in one plot or between plots.
        if (this.MiniGISInfo.PlotIndex1 != plotIndex1 && this.MiniGISInfo.PlotIndex1 != -1)
        {
          this.lookForUpcomingPlot(this.MiniGISInfo.Plot1, ref this.MiniGISInfo.NextPlot1Index);
          this.MiniGISInfo.NextPlot1.No = this.MiniGISInfo.NextPlot1Index != -1 ? this.plotsFromFile[this.MiniGISInfo.NextPlot1Index].No : "-";
          this.MiniGISInfo.NextPlot1.Type = this.MiniGISInfo.NextPlot1Index != -1 ? this.plotsFromFile[this.MiniGISInfo.NextPlot1Index].Type : 0;
          this.MiniGISInfo.NextPlot1.Code = this.MiniGISInfo.NextPlot1Index != -1 ? this.plotsFromFile[this.MiniGISInfo.NextPlot1Index].Code : "-";
          this.MiniGISInfo.NextPlot1.Name = this.MiniGISInfo.NextPlot1Index != -1 ? this.plotsFromFile[this.MiniGISInfo.NextPlot1Index].Name : "-";
          this.MiniGISInfo.NextPlot1.Trial = this.MiniGISInfo.NextPlot1Index != -1 ? this.plotsFromFile[this.MiniGISInfo.NextPlot1Index].Trial : "-";
          this.MiniGISInfo.NextPlot1.Location = this.MiniGISInfo.NextPlot1Index != -1 ? this.plotsFromFile[this.MiniGISInfo.NextPlot1Index].Location : "-";
          this.MiniGISInfo.NextPlot1.Color = this.MiniGISInfo.NextPlot1Index != -1 ? this.plotsFromFile[this.MiniGISInfo.NextPlot1Index].Color : Color.Transparent;
        }
      }
      // Same as above for the secondary signal, output 2 and its own counter.
      if (this._controller.OrSettings.ActiveMachine.Raster.Signal2.Type != SignalOutType.None && ++this.MiniGISInfo.PlotCounter2 >= 5)
      {
        this.MiniGISInfo.PlotCounter2 = 0;
        int plotIndex2 = this.MiniGISInfo.PlotIndex2;
        if (this.MiniGISInfo.PlotIndex2 != -1 && !CrsDefs.InPolygon(this.plotsFromFile[this.MiniGISInfo.PlotIndex2].Polygon, this.Secondary.TCP.Global))
        {
          this.MiniGISInfo.PlotIndex2 = -1;
          this._controller.OrOpenGL.HighlightMiniGisPlot(2, this.MiniGISInfo.PlotIndex2);
        }
        if (this.MiniGISInfo.PlotIndex2 == -1)
        {
          for (int index = 0; index < this.plotsFromFile.Length; ++index)
          {
            if (CrsDefs.InPolygon(this.plotsFromFile[index].Polygon, this.Secondary.TCP.Global))
            {
              this.MiniGISInfo.PlotIndex2 = index;
              this._controller.OrOpenGL.HighlightMiniGisPlot(2, this.MiniGISInfo.PlotIndex2);
              break;
            }
          }
        }
        this.MiniGISInfo.Plot2.No = this.MiniGISInfo.PlotIndex2 != -1 ? this.plotsFromFile[this.MiniGISInfo.PlotIndex2].No : "-";
        this.MiniGISInfo.Plot2.Type = this.MiniGISInfo.PlotIndex2 != -1 ? this.plotsFromFile[this.MiniGISInfo.PlotIndex2].Type : 0;
        this.MiniGISInfo.Plot2.Code = this.MiniGISInfo.PlotIndex2 != -1 ? this.plotsFromFile[this.MiniGISInfo.PlotIndex2].Code : "-";
        this.MiniGISInfo.Plot2.Name = this.MiniGISInfo.PlotIndex2 != -1 ? this.plotsFromFile[this.MiniGISInfo.PlotIndex2].Name : "-";
        this.MiniGISInfo.Plot2.Trial = this.MiniGISInfo.PlotIndex2 != -1 ? this.plotsFromFile[this.MiniGISInfo.PlotIndex2].Trial : "-";
        this.MiniGISInfo.Plot2.Location = this.MiniGISInfo.PlotIndex2 != -1 ? this.plotsFromFile[this.MiniGISInfo.PlotIndex2].Location : "-";
        this.MiniGISInfo.Plot2.Color = this.MiniGISInfo.PlotIndex2 != -1 ? this.plotsFromFile[this.MiniGISInfo.PlotIndex2].Color : Color.Transparent;
        if (this.MiniGISInfo.PlotIndex2 != plotIndex2 && this.MiniGISInfo.PlotIndex2 != -1)
        {
          this.lookForUpcomingPlot(this.MiniGISInfo.Plot2, ref this.MiniGISInfo.NextPlot2Index);
          this.MiniGISInfo.NextPlot2.No = this.MiniGISInfo.NextPlot2Index != -1 ? this.plotsFromFile[this.MiniGISInfo.NextPlot2Index].No : "-";
          this.MiniGISInfo.NextPlot2.Type = this.MiniGISInfo.NextPlot2Index != -1 ? this.plotsFromFile[this.MiniGISInfo.NextPlot2Index].Type : 0;
          this.MiniGISInfo.NextPlot2.Code = this.MiniGISInfo.NextPlot2Index != -1 ? this.plotsFromFile[this.MiniGISInfo.NextPlot2Index].Code : "-";
          this.MiniGISInfo.NextPlot2.Name = this.MiniGISInfo.NextPlot2Index != -1 ? this.plotsFromFile[this.MiniGISInfo.NextPlot2Index].Name : "-";
          this.MiniGISInfo.NextPlot2.Trial = this.MiniGISInfo.NextPlot2Index != -1 ? this.plotsFromFile[this.MiniGISInfo.NextPlot2Index].Trial : "-";
          this.MiniGISInfo.NextPlot2.Location = this.MiniGISInfo.NextPlot2Index != -1 ? this.plotsFromFile[this.MiniGISInfo.NextPlot2Index].Location : "-";
          this.MiniGISInfo.NextPlot2.Color = this.MiniGISInfo.NextPlot2Index != -1 ? this.plotsFromFile[this.MiniGISInfo.NextPlot2Index].Color : Color.Transparent;
        }
      }
    }

    /// <summary>
    /// Finds the plot in the same column one or two rows ahead, reading column and row from Code.
    /// Rows increase when driving A to B and decrease otherwise. Example: Code '4/7' driving A to B
    /// looks for '4/8', then '4/9'. If neither exists nextPlotIndex ends as -1; a plot whose row
    /// and column are both 0 returns at once and leaves nextPlotIndex unchanged.
    /// </summary>
    private void lookForUpcomingPlot(AreaFeature plot, ref int nextPlotIndex)
    {
      if (plot.RowNumber == 0 && plot.ColumnNumber == 0)
        return;
      int distance = 1;
      bool done = false;
      do
      {
        int nextRow = this._controller.OrFields.AtoB ? plot.RowNumber + distance : plot.RowNumber - distance;
        int nextColumn = plot.ColumnNumber;
        nextPlotIndex = Array.FindIndex<AreaFeature>(this.plotsFromFile, (Predicate<AreaFeature>) (feature => feature.RowNumber == nextRow && feature.ColumnNumber == nextColumn));
        if (nextPlotIndex != -1)
        {
          done = true;
        }
        else
        {
          ++distance;
          if (distance > 2)
            done = true;
        }
      }
      while (!done);
    }

    /// <summary>
    /// Replaces the last-event records with ones at random, wide-ranging local coordinates that a
    /// real event coordinate is unlikely to match, so the 'same coordinate' gate (0x004) does not
    /// block the next event. Called on direction change, on every Enabled change and on counter
    /// reset.
    /// </summary>
    private void clearEventCoords()
    {
      this.ps = new RasterCoord();
      this.ss = new RasterCoord();
      this.rs = new RasterCoord();
      Random random = new Random();
      this.ps.Local = new Cartesian((double) random.Next(), (double) random.Next());
      this.ss.Local = new Cartesian((double) random.Next(), (double) random.Next());
      this.rs.Local = new Cartesian((double) random.Next(), (double) random.Next());
    }

    /// <summary>
    /// Starts from zero offsets, no skew and an empty pattern, takes mode and spacings from the
    /// machine settings, then overrides them with the active operation's Settings element in the
    /// field file, if present. Numbers use the invariant culture, matching saveSettings.
    /// XmlDocument.Load throws if the file is missing or not valid XML.
    /// </summary>
    private void loadSettings()
    {
      this.OffsetX = 0.0f;
      this.OffsetY = 0.0f;
      this.SkewAngle = 0.0f;
      this.PatternLength = 0.0f;
      this.Pattern = new byte[0];
      this.Mode = this._controller.OrSettings.ActiveMachine.Raster.Mode;
      this.D1 = this._controller.OrSettings.ActiveMachine.Raster.D1;
      this.D2 = this._controller.OrSettings.ActiveMachine.Raster.D2;
      this.D3 = this._controller.OrSettings.ActiveMachine.Raster.D3;
      this.Q2 = this._controller.OrSettings.ActiveMachine.Raster.Q2;
      this.Margin = this._controller.OrSettings.ActiveMachine.Raster.Margin;
      XmlDocument xmlDocument = new XmlDocument();
      xmlDocument.Load(this.kmlFile);
      // Settings are stored per operation under a Folder whose name child is 'raster'.
      string xpath = string.Format("//Document/Folder[name='raster']/Settings[@OperationId='{0}']", (object) this._controller.OrFields.ActiveOperation.ID);
      XmlNode xmlNode1 = xmlDocument.SelectSingleNode(xpath);
      if (xmlNode1 != null)
      {
        this.WriteLogMessage(this.kmlFile + " contains grid settings:");
        XmlNode xmlNode2 = xmlNode1.SelectSingleNode("Mode");
        // Mode is stored as its numeric value, as saveSettings writes it.
        if (xmlNode2 != null)
          this.Mode = (RasterMode) byte.Parse(xmlNode2.InnerText);
        this.WriteLogMessage(string.Format(" > {0,-10}: {1}", (object) "Mode", (object) this.Mode));
        XmlNode xmlNode3 = xmlNode1.SelectSingleNode("D1");
        if (xmlNode3 != null)
          this.D1 = float.Parse(xmlNode3.InnerText, (IFormatProvider) CultureInfo.InvariantCulture);
        this.WriteLogMessage(string.Format(" > {0,-10}: {1:F2}m", (object) "D1", (object) this.D1));
        XmlNode xmlNode4 = xmlNode1.SelectSingleNode("D2");
        if (xmlNode4 != null)
          this.D2 = float.Parse(xmlNode4.InnerText, (IFormatProvider) CultureInfo.InvariantCulture);
        this.WriteLogMessage(string.Format(" > {0,-10}: {1:F2}m", (object) "D2", (object) this.D2));
        XmlNode xmlNode5 = xmlNode1.SelectSingleNode("D3");
        if (xmlNode5 != null)
          this.D3 = float.Parse(xmlNode5.InnerText, (IFormatProvider) CultureInfo.InvariantCulture);
        this.WriteLogMessage(string.Format(" > {0,-10}: {1:F2}m", (object) "D3", (object) this.D3));
        XmlNode xmlNode6 = xmlNode1.SelectSingleNode("Q2");
        if (xmlNode6 != null)
          this.Q2 = float.Parse(xmlNode6.InnerText, (IFormatProvider) CultureInfo.InvariantCulture);
        this.WriteLogMessage(string.Format(" > {0,-10}: {1:F2}m", (object) "Q2", (object) this.Q2));
        XmlNode xmlNode7 = xmlNode1.SelectSingleNode("Margin");
        if (xmlNode7 != null)
          this.Margin = int.Parse(xmlNode7.InnerText);
        this.WriteLogMessage(string.Format(" > {0,-10}: {1}cm", (object) "Margin", (object) this.Margin));
        XmlNode xmlNode8 = xmlNode1.SelectSingleNode("Skew");
        if (xmlNode8 != null)
          this.SkewAngle = float.Parse(xmlNode8.InnerText, (IFormatProvider) CultureInfo.InvariantCulture);
        this.WriteLogMessage(string.Format(" > {0,-10}: {1:F3}°", (object) "Skew", (object) this.SkewAngle));
        XmlNode xmlNode9 = xmlNode1.SelectSingleNode("FileName");
        if (xmlNode9 != null)
          this.FileName = xmlNode9.InnerText;
        this.WriteLogMessage(string.Format(" > {0,-10}: {1}", (object) "FileName", (object) this.FileName));
        // Offset holds X and Y as attributes; an empty or absent attribute keeps the zero set
        // above.
        XmlElement xmlNode10 = (XmlElement) xmlNode1.SelectSingleNode("Offset");
        if (!string.IsNullOrEmpty(xmlNode10.GetAttribute("X")))
          this.OffsetX = float.Parse(xmlNode10.GetAttribute("X"), (IFormatProvider) CultureInfo.InvariantCulture);
        if (!string.IsNullOrEmpty(xmlNode10.GetAttribute("Y")))
          this.OffsetY = float.Parse(xmlNode10.GetAttribute("Y"), (IFormatProvider) CultureInfo.InvariantCulture);
        this.WriteLogMessage(string.Format(" > {0,-10}: {1:F2}m", (object) "OffsetX", (object) this.OffsetX));
        this.WriteLogMessage(string.Format(" > {0,-10}: {1:F2}m", (object) "OffsetY", (object) this.OffsetY));
        // Pattern is a comma list of codes 1, 2 or 3 naming D1, D2 or D3, and PatternLength is
        // their sum. Example: '1,1,2' with D1 0.5 and D2 1.0 gives 2.0. Other codes are kept but
        // add nothing. An empty element splits to one empty string and means no pattern. D1 to D3
        // are read before this, so the sum uses the file's values.
        XmlNode xmlNode11 = xmlNode1.SelectSingleNode("Pattern");
        if (xmlNode11 != null)
        {
          string[] strArray = xmlNode11.InnerText.Split(',');
          if (strArray.Length != 0 && !string.IsNullOrEmpty(strArray[0]))
          {
            this.Pattern = new byte[strArray.Length];
            for (int index = 0; index < strArray.Length; ++index)
            {
              this.Pattern[index] = byte.Parse(strArray[index]);
              switch (this.Pattern[index])
              {
                case 1:
                  this.PatternLength += this.D1;
                  continue;
                case 2:
                  this.PatternLength += this.D2;
                  continue;
                case 3:
                  this.PatternLength += this.D3;
                  continue;
                default:
                  continue;
              }
            }
          }
          this.WriteLogMessage(string.Format(" > {0,-10}: {1}", (object) "Pattern", (object) xmlNode11.InnerText));
        }
      }
      else
        this.WriteLogMessage(this.kmlFile + " does not contain grid settings!");
    }

    /// <summary>
    /// Creates the raster Folder if needed and replaces any Settings element with the same
    /// OperationId, so each operation keeps one entry in the field file.
    /// </summary>
    private void saveSettings()
    {
      this.WriteLogMessage("Save grid settings to " + this.kmlFile);
      XmlDocument xmlDocument = new XmlDocument();
      xmlDocument.Load(this.kmlFile);
      XmlNode node1 = xmlDocument.SelectSingleNode("//Document/Folder[name='raster']");
      if (node1 == null)
      {
        XmlElement element1 = xmlDocument.CreateElement("Folder");
        XmlElement element2 = xmlDocument.CreateElement("name");
        element2.InnerText = "raster";
        element1.AppendChild((XmlNode) element2);
        xmlDocument.SelectSingleNode("//Document").AppendChild((XmlNode) element1);
        node1 = xmlDocument.SelectSingleNode("//Document/Folder[name='raster']");
      }
      XmlElement element = xmlDocument.CreateElement("Settings");
      element.SetAttribute("OperationId", this._controller.OrFields.ActiveOperation.ID.ToString());
      XmlElement element3 = xmlDocument.CreateElement("Mode");
      // 'D' writes the enum's number, which loadSettings parses back as a byte.
      element3.InnerText = this.Mode.ToString("D");
      element.AppendChild((XmlNode) element3);
      this.WriteLogMessage(string.Format(" > {0,-10}: {1}", (object) "Mode", (object) this.Mode));
      XmlElement element4 = xmlDocument.CreateElement("D1");
      // Fixed decimals and the invariant culture keep the text readable by loadSettings under any
      // system culture.
      element4.InnerText = this.D1.ToString("F4", (IFormatProvider) CultureInfo.InvariantCulture);
      element.AppendChild((XmlNode) element4);
      this.WriteLogMessage(string.Format(" > {0,-10}: {1:F4}m", (object) "D1", (object) this.D1));
      XmlElement element5 = xmlDocument.CreateElement("D2");
      element5.InnerText = this.D2.ToString("F4", (IFormatProvider) CultureInfo.InvariantCulture);
      element.AppendChild((XmlNode) element5);
      this.WriteLogMessage(string.Format(" > {0,-10}: {1:F4}m", (object) "D2", (object) this.D2));
      XmlElement element6 = xmlDocument.CreateElement("D3");
      element6.InnerText = this.D3.ToString("F4", (IFormatProvider) CultureInfo.InvariantCulture);
      element.AppendChild((XmlNode) element6);
      this.WriteLogMessage(string.Format(" > {0,-10}: {1:F4}m", (object) "D3", (object) this.D3));
      XmlElement element7 = xmlDocument.CreateElement("Q2");
      element7.InnerText = this.Q2.ToString("F4", (IFormatProvider) CultureInfo.InvariantCulture);
      element.AppendChild((XmlNode) element7);
      this.WriteLogMessage(string.Format(" > {0,-10}: {1:F4}m", (object) "Q2", (object) this.Q2));
      XmlElement element8 = xmlDocument.CreateElement("Margin");
      element8.InnerText = this.Margin.ToString();
      element.AppendChild((XmlNode) element8);
      this.WriteLogMessage(string.Format(" > {0,-10}: {1}cm", (object) "Margin", (object) this.Margin));
      XmlElement element9 = xmlDocument.CreateElement("Skew");
      element9.InnerText = this.SkewAngle.ToString("F3", (IFormatProvider) CultureInfo.InvariantCulture);
      element.AppendChild((XmlNode) element9);
      this.WriteLogMessage(string.Format(" > {0,-10}: {1:F3}°", (object) "Skew", (object) this.SkewAngle));
      XmlElement element10 = xmlDocument.CreateElement("Offset");
      element10.SetAttribute("X", this.OffsetX.ToString("F4", (IFormatProvider) CultureInfo.InvariantCulture));
      element10.SetAttribute("Y", this.OffsetY.ToString("F4", (IFormatProvider) CultureInfo.InvariantCulture));
      element.AppendChild((XmlNode) element10);
      this.WriteLogMessage(string.Format(" > {0,-10}: {1:F4}m", (object) "OffsetX", (object) this.OffsetX));
      this.WriteLogMessage(string.Format(" > {0,-10}: {1:F4}m", (object) "OffsetY", (object) this.OffsetY));
      XmlElement element11 = xmlDocument.CreateElement("Pattern");
      // Joined with commas and the trailing comma removed; an empty pattern gives empty text,
      // which loadSettings reads as no pattern.
      foreach (byte num in this.Pattern)
      {
        XmlElement xmlElement = element11;
        xmlElement.InnerText = xmlElement.InnerText + (object) num + ",";
      }
      if (element11.InnerText.EndsWith(","))
        element11.InnerText = element11.InnerText.Remove(element11.InnerText.Length - 1);
      element.AppendChild((XmlNode) element11);
      this.WriteLogMessage(string.Format(" > {0,-10}: {1}", (object) "Pattern", (object) element11.InnerText));
      XmlElement element12 = xmlDocument.CreateElement("FileName");
      element12.InnerText = this.FileName;
      element.AppendChild((XmlNode) element12);
      this.WriteLogMessage(string.Format(" > {0,-10}: {1}", (object) "FileName", (object) this.FileName));
      string xpath = string.Format("Settings[@OperationId='{0}']", (object) this._controller.OrFields.ActiveOperation.ID);
      XmlNode node2 = node1.SelectSingleNode(xpath);
      if (node2 != null)
        node1.RemoveChild(node2);
      node1.AppendChild((XmlNode) element);
      xmlDocument.Save(this.kmlFile);
    }

    /// <summary>
    /// Returns the global position of signal 2, or of signal 1 for any other value, from its
    /// configured reference, and records whether that source has a position fix. RearImplement and
    /// FrontImplement use the implement's point, or the tractor's when the implement is absent,
    /// without the signal offset. AtImplement and the default case apply the offset to the rear
    /// implement or tractor point using the vehicle heading, so VehicleHeading must be current.
    /// </summary>
    private Cartesian getTCP(byte instance)
    {
      Cartesian cartesian;
      Cartesian offset = new Cartesian();
      RasterReference reference = instance == (byte) 2 ? this._controller.OrSettings.ActiveMachine.Raster.Signal2.Reference : this._controller.OrSettings.ActiveMachine.Raster.Signal1.Reference;
      PointF signalOffset = instance == (byte) 2 ? this._controller.OrSettings.ActiveMachine.Raster.Signal2.Offset : this._controller.OrSettings.ActiveMachine.Raster.Signal1.Offset;
      switch (reference)
      {
        case RasterReference.RearImplement:
          cartesian = this._controller.OrVehicles.HasRearImplement ? this._controller.OrVehicles.myRearImplement.DRP : this._controller.OrVehicles.myTractor.NRP;
          // The position fix comes from the rear implement when it has its own antenna, otherwise
          // from the tractor.
          this.flgPositionFix = this._controller.OrVehicles.myRearImplement.HasGpsAntenna ? this._controller.OrVehicles.myRearImplement.PositionFix : this._controller.OrVehicles.myTractor.PositionFix;
          break;
        case RasterReference.FrontImplement:
          cartesian = this._controller.OrVehicles.HasFrontImplement ? this._controller.OrVehicles.myFrontImplement.DRP : this._controller.OrVehicles.myTractor.NRP;
          this.flgPositionFix = this._controller.OrVehicles.myTractor.PositionFix;
          break;
        case RasterReference.AtImplement:
          // The X offset is negated before the transform; Y is used as configured.
          offset.X = (double) -signalOffset.X;
          offset.Y = (double) signalOffset.Y;
          offset.Z = 0.0;
          cartesian = CrsDefs.Transform(this._controller.OrVehicles.myRearImplement.NRP, offset, 0.0f, -this.VehicleHeading);
          this.flgPositionFix = this._controller.OrVehicles.myRearImplement.PositionFix;
          break;
        default:
          if (this._controller.OrVehicles.IsImplementGuidanceOnly)
          {
            offset.X = (double) -signalOffset.X;
            offset.Y = (double) signalOffset.Y;
            offset.Z = 0.0;
            cartesian = CrsDefs.Transform(this._controller.OrVehicles.myRearImplement.NRP, offset, 0.0f, -this.VehicleHeading);
            this.flgPositionFix = this._controller.OrVehicles.myRearImplement.PositionFix;
          }
          else
          {
            offset.X = (double) -signalOffset.X;
            offset.Y = (double) signalOffset.Y;
            offset.Z = 0.0;
            cartesian = CrsDefs.Transform(this._controller.OrVehicles.myTractor.NRP, offset, 0.0f, -this.VehicleHeading);
            this.flgPositionFix = this._controller.OrVehicles.myTractor.PositionFix;
          }
          break;
      }
      return cartesian;
    }

    /// <summary>
    /// Accepts a GPS update only when its time-of-week is nonzero and differs from the last
    /// accepted one; with several antennas the Aux1 receiver's time is used. Example: previous
    /// 345600 and new 345600 gives false; new 345700 gives true and is stored.
    /// </summary>
    private bool checkGpsUpdate()
    {
      int tow = !this._controller.OrGPS.IsMultiAntenna ? this._controller.OrGPS.Main.TOW : this._controller.OrGPS.Aux1.TOW;
      if (tow == 0 || this.prevGpsUpdate == tow)
        return false;
      this.prevGpsUpdate = tow;
      return true;
    }

    /// <summary>
    /// Without a field contour the point counts as inside; with one, InField matters only when the
    /// machine requires the boundary.
    /// </summary>
    private bool checkInsideFieldBoundary()
    {
      if (!this._controller.OrFields.ActiveField.HasContour)
        return true;
      return !this._controller.OrSettings.ActiveMachine.Raster.RequiresInFieldBoundary || this._controller.OrFields.InField;
    }

    /// <summary>
    /// Global to local: subtract the origin, rotate by the field angle, then subtract the user
    /// offsets. A point L along the reference line, (L·sin a, L·cos a) from the origin, maps to X 0
    /// and Y L, so the line becomes the local +Y axis. Example: angle π/2 and point (5, 0) from the
    /// origin give X 0, Y 5 before offsets.
    /// </summary>
    private Cartesian convertToRCS(Cartesian input)
    {
      Cartesian cartesian = new Cartesian();
      Cartesian input1 = input - this.fieldOffset;
      cartesian.X = this.fieldCos * input1.X - this.fieldSin * input1.Y;
      cartesian.Y = this.fieldSin * input1.X + this.fieldCos * input1.Y;
      return cartesian - new Cartesian((double) this.OffsetX, (double) this.OffsetY);
    }

    /// <summary>
    /// Exact inverse of convertToRCS: add the offsets back, apply the transposed rotation, then add
    /// the origin, so a round trip returns the input.
    /// </summary>
    private Cartesian convertFromRCS(Cartesian input)
    {
      Cartesian cartesian = new Cartesian();
      Cartesian input1 = input + new Cartesian((double) this.OffsetX, (double) this.OffsetY);
      cartesian.X = this.fieldCos * input1.X + this.fieldSin * input1.Y;
      cartesian.Y = -this.fieldSin * input1.X + this.fieldCos * input1.Y;
      return cartesian + this.fieldOffset;
    }

    private void determineNRC_Mode_0(ref RasterSignal input)
    {
      input.NRC = new RasterCoord();
      input.NRC.RowNumber = this.activeRowNumber;
      double skewOffset = (double) this.ActiveSwathOffset * this.skewTan;
      double y = input.TCP.Local.Y - skewOffset;
      input.NRC.LineNumber = (int) Math.Round(y / (double) this.D1);
      input.NRC.Local = new Cartesian((double) this.ActiveSwathOffset, (double) ((float) input.NRC.LineNumber * this.D1));
      input.NRC.Local.Y += skewOffset;
      input.NRC.Global = this.convertFromRCS(input.NRC.Local);
    }

    /// <summary>
    /// Like mode 0, but odd rows, including negative ones whose remainder is -1, are shifted half a
    /// spacing. Example: D1 2, odd row, Y 5.3: 5.3 - 1 = 4.3, round(2.15) = 2, NRC Y 2·2 + 1 = 5.
    /// </summary>
    private void determineNRC_Mode_1(ref RasterSignal input)
    {
      input.NRC = new RasterCoord();
      input.NRC.RowNumber = this.activeRowNumber;
      double skewOffset = (double) this.ActiveSwathOffset * this.skewTan;
      double y = input.TCP.Local.Y - skewOffset;
      if (input.NRC.RowNumber % 2 != 0)
      {
        double d = y - (double) (this.D1 / 2f);
        input.NRC.LineNumber = (int) Math.Round(d / (double) this.D1);
        input.NRC.Local = new Cartesian((double) this.ActiveSwathOffset, (double) ((float) input.NRC.LineNumber * this.D1 + this.D1 / 2f));
      }
      else
      {
        input.NRC.LineNumber = (int) Math.Round(y / (double) this.D1);
        input.NRC.Local = new Cartesian((double) this.ActiveSwathOffset, (double) ((float) input.NRC.LineNumber * this.D1));
      }
      input.NRC.Local.Y += skewOffset;
      input.NRC.Global = this.convertFromRCS(input.NRC.Local);
    }

    private void determineNRC_Mode_2(ref RasterSignal input)
    {
      input.NRC = new RasterCoord();
      input.NRC.RowNumber = this.activeRowNumber;
      double skewOffset = (double) this.ActiveSwathOffset * this.skewTan;
      double y = input.TCP.Local.Y - skewOffset;
      int direction = Math.Sign(y);
      // The cast truncates toward zero, so a negative Y lands in the repeat nearer zero and the
      // walk then goes in the negative direction.
      int patternIndex = (int) (y / (double) this.PatternLength);
      float patternStart = (float) patternIndex * this.PatternLength;
      double remaining = Math.Abs(y - (double) patternStart);
      input.NRC.Local = new Cartesian((double) this.ActiveSwathOffset, (double) ((float) patternIndex * this.PatternLength));
      input.NRC.LineNumber = patternIndex * this.Pattern.Length;
      for (int index = 0; index < this.Pattern.Length; ++index)
      {
        float distance = 0.0f;
        // Walking toward negative Y uses the pattern from its last element, mirroring the order
        // used when Y grows.
        int elementIndex = direction >= 0 ? index : this.Pattern.Length - 1 - index;
        switch (this.Pattern[elementIndex])
        {
          case 1:
            distance = this.D1;
            break;
          case 2:
            distance = this.D2;
            break;
          case 3:
            distance = this.D3;
            break;
        }
        double previous = remaining;
        remaining = previous - (double) distance;
        if (Math.Sign(previous) != Math.Sign(remaining))
        {
          if (previous > -remaining)
          {
            input.NRC.LineNumber += direction;
            input.NRC.Local.Y += (double) direction * (double) distance;
          }
          break;
        }
        input.NRC.LineNumber += direction;
        input.NRC.Local.Y += (double) direction * (double) distance;
      }
      input.NRC.Local.Y += skewOffset;
      input.NRC.Global = this.convertFromRCS(input.NRC.Local);
    }

    /// <summary>
    /// Nearest point of the loaded grid by local distance. After more than five seconds all
    /// distances are recomputed and the array sorted; in between only the first ten sorted entries
    /// are checked, so the result holds while the nearest point stays among the ten nearest at the
    /// last sort. Update calls this for Primary first, so a full sort is ordered by the primary
    /// point. Valid ensures a non-empty array before index 0 is read.
    /// </summary>
    private void determineNRC_Mode_3(ref RasterSignal input)
    {
      if ((DateTime.Now.Subtract(this.timeOfLastRefresh)).TotalSeconds > 5.0)
      {
        for (int index = 0; index < this.gridFromFile.Length; ++index)
          this.gridFromFile[index].PositionError = CrsDefs.Distance2D(input.TCP.Local, this.gridFromFile[index].Local);
        Array.Sort<RasterCoord>(this.gridFromFile, (Comparison<RasterCoord>) ((c1, c2) => c1.PositionError.CompareTo(c2.PositionError)));
        this.timeOfLastRefresh = DateTime.Now;
        input.NRC = this.gridFromFile[0];
      }
      else
      {
        int nearestIndex = 0;
        // Start value above any expected distance, so any closer point replaces it.
        double positionError = 2000000.0;
        int count = Math.Min(this.gridFromFile.Length, 10);
        for (int index = 0; index < count; ++index)
        {
          this.gridFromFile[index].PositionError = CrsDefs.Distance2D(input.TCP.Local, this.gridFromFile[index].Local);
          if ((double) this.gridFromFile[index].PositionError < positionError)
          {
            positionError = this.gridFromFile[index].PositionError;
            nearestIndex = index;
          }
        }
        input.NRC = this.gridFromFile[nearestIndex];
      }
    }

    /// <summary>
    /// Even spacing d with the lines shifted by q along Y. Example: d 3, q 1, Y 8.2: (8.2 - 1) / 3
    /// = 2.4 rounds to 2, NRC Y 2·3 + 1 = 7. Offset mode calls it with D1 and 0 for Primary and D2
    /// and Q2 for Secondary.
    /// </summary>
    private void determineNRC_Mode_4(ref RasterSignal input, float d, float q)
    {
      input.NRC = new RasterCoord();
      input.NRC.RowNumber = this.activeRowNumber;
      double skewOffset = (double) this.ActiveSwathOffset * this.skewTan;
      double lineOffset = (double) q;
      double y = input.TCP.Local.Y - (skewOffset + lineOffset);
      input.NRC.LineNumber = (int) Math.Round(y / (double) d);
      input.NRC.Local = new Cartesian((double) this.ActiveSwathOffset, (double) ((float) input.NRC.LineNumber * d));
      input.NRC.Local.Y += skewOffset + lineOffset;
      input.NRC.Global = this.convertFromRCS(input.NRC.Local);
    }

    /// <summary>
    /// The target is the NRC while it lies within IN_FRONT_THRESHOLD of the heading direction
    /// (local (0, 1) transformed from TCP by the relative heading), otherwise the next line in the
    /// driving direction. A relative heading within a quarter turn of 0 means driving toward
    /// increasing Y and takes line +1, else -1. The new line's Y gets the same skew shift X·skewTan
    /// as the NRC.
    /// </summary>
    private void determineTRC_Mode_0(ref RasterSignal input, double heading)
    {
      Cartesian cartesian = CrsDefs.Transform(input.TCP.Local, new Cartesian(0.0, 1.0), 0.0f, (float) heading);
      if (CrsDefs.AngleBetweenLines(input.TCP.Local, cartesian, input.TCP.Local, input.NRC.Local) < IN_FRONT_THRESHOLD)
      {
        input.TRC = input.NRC;
      }
      else
      {
        input.TRC = new RasterCoord();
        input.TRC.RowNumber = input.NRC.RowNumber;
        if (heading < Constants.PI_DIV2 || heading > Constants.THREE_PI_DIV2)
          input.TRC.LineNumber = input.NRC.LineNumber + 1;
        else
          input.TRC.LineNumber = input.NRC.LineNumber - 1;
        input.TRC.Local = new Cartesian(input.NRC.Local.X, (double) ((float) input.TRC.LineNumber * this.D1));
        input.TRC.Local.Y += input.NRC.Local.X * this.skewTan;
        input.TRC.Global = this.convertFromRCS(input.TRC.Local);
      }
    }

    /// <summary>
    /// Same as mode 0, with odd rows using the half-spacing shift of determineNRC_Mode_1 so TRC and
    /// NRC stay on the same line set.
    /// </summary>
    private void determineTRC_Mode_1(ref RasterSignal input, double heading)
    {
      Cartesian cartesian = CrsDefs.Transform(input.TCP.Local, new Cartesian(0.0, 1.0), 0.0f, (float) heading);
      if (CrsDefs.AngleBetweenLines(input.TCP.Local, cartesian, input.TCP.Local, input.NRC.Local) < IN_FRONT_THRESHOLD)
      {
        input.TRC = input.NRC;
      }
      else
      {
        input.TRC = new RasterCoord();
        input.TRC.RowNumber = input.NRC.RowNumber;
        if (heading < Constants.PI_DIV2 || heading > Constants.THREE_PI_DIV2)
          input.TRC.LineNumber = input.NRC.LineNumber + 1;
        else
          input.TRC.LineNumber = input.NRC.LineNumber - 1;
        input.TRC.Local = input.TRC.RowNumber % 2 == 0 ? new Cartesian(input.NRC.Local.X, (double) ((float) input.TRC.LineNumber * this.D1)) : new Cartesian(input.NRC.Local.X, (double) ((float) input.TRC.LineNumber * this.D1 + this.D1 / 2f));
        input.TRC.Local.Y += input.NRC.Local.X * this.skewTan;
        input.TRC.Global = this.convertFromRCS(input.TRC.Local);
      }
    }

    private void determineTRC_Mode_2(ref RasterSignal input, double heading)
    {
      Cartesian lineHeading = CrsDefs.Transform(input.TCP.Local, new Cartesian(0.0, 1.0), 0.0f, (float) heading);
      double angle = CrsDefs.AngleBetweenLines(input.TCP.Local, lineHeading, input.TCP.Local, input.NRC.Local);
      bool drivingBackward = !(heading < Constants.PI_DIV2) && !(heading > Constants.THREE_PI_DIV2);
      int direction = drivingBackward ? -1 : 1;
      int step = angle < IN_FRONT_THRESHOLD ? 0 : 1;
      input.TRC = new RasterCoord();
      input.TRC.RowNumber = input.NRC.RowNumber;
      input.TRC.LineNumber = input.NRC.LineNumber + direction * step;
      double skewOffset = (double) this.ActiveSwathOffset * this.skewTan;
      double y = input.TCP.Local.Y - skewOffset;
      if (this.Pattern.Length != 0)
      {
        // The side of the grid comes from the sign of Y, not of the line number.
        int sign = Math.Sign(y);
        int patternCount = Math.Abs(input.TRC.LineNumber) / this.Pattern.Length;
        int remainder = Math.Abs(input.TRC.LineNumber) - patternCount * this.Pattern.Length;
        input.TRC.Local = new Cartesian(input.NRC.Local.X, (double) ((float) (sign * patternCount) * this.PatternLength));
        for (int index = 0; index < remainder; ++index)
        {
          int elementIndex = input.TRC.LineNumber < 0 ? Math.Abs(this.Pattern.Length - 1 - index) : index;
          switch (this.Pattern[elementIndex])
          {
            case 1:
              input.TRC.Local.Y += (double) ((float) sign * this.D1);
              break;
            case 2:
              input.TRC.Local.Y += (double) ((float) sign * this.D2);
              break;
            case 3:
              input.TRC.Local.Y += (double) ((float) sign * this.D3);
              break;
          }
        }
        input.TRC.Local.Y += skewOffset;
        int lineNumber = input.TRC.LineNumber;
        if (drivingBackward)
          --lineNumber;
        // Adding the length before the second remainder keeps the index non-negative for negative
        // lines: line -3 with length 2 gives (2 + -1) % 2 = 1. The result is the element spanning
        // the gap to the next line in the driving direction, so driving backward looks one line
        // lower.
        int upcomingIndex = (this.Pattern.Length + lineNumber % this.Pattern.Length) % this.Pattern.Length;
        input.UpcomingPlotDistance = this.Pattern[upcomingIndex];
        input.TRC.Global = this.convertFromRCS(input.TRC.Local);
        // Decides from the upcoming gap code which outputs the trigger methods may use at this
        // line.
        this.ignoreRasterSignal(ref input);
      }
    }

    /// <summary>
    /// Same as mode 0 with the spacing d supplied by the caller.
    /// </summary>
    private void determineTRC_Mode_4(ref RasterSignal input, double heading, float d)
    {
      Cartesian cartesian = CrsDefs.Transform(input.TCP.Local, new Cartesian(0.0, 1.0), 0.0f, (float) heading);
      if (CrsDefs.AngleBetweenLines(input.TCP.Local, cartesian, input.TCP.Local, input.NRC.Local) < IN_FRONT_THRESHOLD)
      {
        input.TRC = input.NRC;
      }
      else
      {
        input.TRC = new RasterCoord();
        input.TRC.RowNumber = input.NRC.RowNumber;
        if (heading < Constants.PI_DIV2 || heading > Constants.THREE_PI_DIV2)
          input.TRC.LineNumber = input.NRC.LineNumber + 1;
        else
          input.TRC.LineNumber = input.NRC.LineNumber - 1;
        input.TRC.Local = new Cartesian(input.NRC.Local.X, (double) ((float) input.TRC.LineNumber * d));
        input.TRC.Local.Y += input.NRC.Local.X * this.skewTan;
        input.TRC.Global = this.convertFromRCS(input.TRC.Local);
      }
    }

    /// <summary>
    /// Background loop, sleeping 10 ms per pass, while Initialized is true. It extrapolates the
    /// distances, runs the raster, primary and secondary triggers in that order, counts down CAN
    /// pulses and, when Update has produced new distances, takes them over. While disabled the
    /// triggers do not run and the NRC distances are held at zero.
    /// </summary>
    private void workerThread()
    {
      int cycleCount = 0;
      Stopwatch stopwatch = new Stopwatch();
      stopwatch.Start();
      while (this.Initialized)
      {
        if (this.Enabled)
        {
          // ExtrapolationRate is loop cycles per second and stays 0 until the first 100 cycles are
          // timed, so no extrapolation happens at first. Each cycle removes one cycle's travel:
          // speed 2 per second at 80 cycles per second gives 0.025.
          if ((double) this.ExtrapolationRate > 0.0)
          {
            this.Primary.DistanceToTRC = this.Primary.DistanceToTRC - this.vehicleSpeed / this.ExtrapolationRate;
            this.Primary.DistanceToNRC = this.Primary.DistanceToNRC - this.vehicleSpeed / this.ExtrapolationRate;
            this.Secondary.DistanceToTRC = this.Secondary.DistanceToTRC - this.vehicleSpeed / this.ExtrapolationRate;
            this.Secondary.DistanceToNRC = this.Secondary.DistanceToNRC - this.vehicleSpeed / this.ExtrapolationRate;
          }
          // triggerRasterEvent reads ps.PositionError before triggerPrimaryEvent overwrites it, so
          // it still sees the previous cycle's primary error; swapping them would hide the sign
          // change it detects.
          this.triggerRasterEvent();
          this.triggerPrimaryEvent();
          this.triggerSecondaryEvent();
          this.resetRasterEvents();
          ++cycleCount;
          // 100 cycles over the stopwatch milliseconds gives the rate: 1250 ms gives 100000 / 1250
          // = 80 cycles per second.
          if (cycleCount == 100)
          {
            cycleCount = 0;
            this.ExtrapolationRate = 100000f / (float) stopwatch.ElapsedMilliseconds;
            stopwatch.Reset();
            stopwatch.Start();
          }
          // Copying after the triggers means they see the new GPS distances on the next cycle.
          if (this.flgGpsUpdate)
          {
            this.Primary.DistanceToTRC = this.Primary.DistanceToTRCFromGpsUpdate;
            this.Primary.DistanceToNRC = this.Primary.DistanceToNRCFromGpsUpdate;
            this.Secondary.DistanceToTRC = this.Secondary.DistanceToTRCFromGpsUpdate;
            this.Secondary.DistanceToNRC = this.Secondary.DistanceToNRCFromGpsUpdate;
            this.flgGpsUpdate = false;
          }
        }
        else
        {
          this.Primary.DistanceToNRC = 0.0f;
          this.Secondary.DistanceToNRC = 0.0f;
        }
        Thread.Sleep(10);
      }
      this.WriteLogMessage("Worker thread end");
    }

    /// <summary>
    /// Each blocking condition sets one bit in exitCode, matching the legend written by
    /// StartDiagnosticLogging; the output fires only when no bit is set and the point is within
    /// half the margin or has just been passed. Error and exit code are stored for the next cycle,
    /// and a log line is written whenever the exit code changes or the output fires.
    /// </summary>
    private void triggerPrimaryEvent()
    {
      short exitCode = 0;
      byte signalType = 0;
      int duration = 0;
      bool raised = false;
      int delay = this._controller.OrSettings.ActiveMachine.Raster.Signal1.Delay;
      // Error in hundredths of the distance unit, truncated, minus the configured Delay. Example:
      // DistanceToNRC 0.257 gives 25; Delay 5 leaves 20.
      int error = (int) (this.Primary.DistanceToNRC * 100f) - delay;
      if (!this.Enabled)
        exitCode |= (short) 1;
      if (!this.flgPositionFix)
        exitCode |= (short) 2;
      // Already fired at this coordinate: blocks repeats until Update aims at a different one.
      if (Math.Abs(this.primaryEventCoord.X - this.ps.Local.X) < 0.001 && Math.Abs(this.primaryEventCoord.Y - this.ps.Local.Y) < 0.001)
        exitCode |= (short) 4;
      if (this._controller.OrSettings.ActiveMachine.Raster.RequiresAutosteer && !this.flgAutoSteer)
        exitCode |= (short) 8;
      if (this._controller.OrSettings.ActiveMachine.Raster.RequiresForwardDriving && this.flgReverse)
        exitCode |= (short) 16;
      if (this._controller.OrSettings.ActiveMachine.Raster.RequiresInFieldBoundary && !this.flgInsideField)
        exitCode |= (short) 32;
      if (this._controller.OrSettings.ActiveMachine.Raster.Signal1.Type == SignalOutType.None)
        exitCode |= (short) 64;
      if (this.ignoreRasterEvent(this.Primary))
        exitCode |= (short) 128;
      // An error that is 0 now and was 0 in the previous cycle blocks firing.
      if (error == (int) this.ps.PositionError && error == 0)
        exitCode |= (short) 256;
      // With per-point flags from the file, a point without Signal1 is skipped.
      if (this.Primary.NRC.HasSignalFromFile && !this.Primary.NRC.HasSignal1)
        exitCode |= (short) 512;
      if (!this.flgTrackAngleErrorOkay)
        exitCode |= (short) 1024;
      if (exitCode == (short) 0)
      {
        // Margin/2 is integer division, so Margin 5 allows |error| up to 2. The passed case covers
        // a point crossed within one cycle: forward, the previous error was positive and this one
        // is negative; in reverse the signs are swapped.
        bool withinMargin = Math.Abs(error) <= this.Margin / 2;
        bool passed = this.flgReverse ? error >= 0 && this.ps.PositionError < 0.0 : error < 0 && this.ps.PositionError > 0.0;
        if (withinMargin | passed)
        {
          ++this.Debug_cntPrimeEvent;
          this.ps.Local = this.primaryEventCoord;
          signalType = (byte) this._controller.OrSettings.ActiveMachine.Raster.Signal1.Type;
          duration = this._controller.OrSettings.ActiveMachine.Raster.Signal1.Duration;
          // The output line depends on the type; the toggle type calls DOut with false instead of
          // a duration. For CAN the flag and event are raised here and the duration in ms becomes
          // worker cycles: 80 cycles per second and 250 ms give 20 cycles, counted down by
          // resetRasterEvents.
          switch (this._controller.OrSettings.ActiveMachine.Raster.Signal1.Type)
          {
            case SignalOutType.ADIOPositive:
              this._controller.OrDAC.DOut(DO.SS, duration);
              break;
            case SignalOutType.ADIONegative:
              this._controller.OrDAC.DOut(DO.SS, duration);
              break;
            case SignalOutType.ADIOToggle:
              this._controller.OrDAC.DOut(DO.SS, false);
              break;
            case SignalOutType.SCMPositive:
              this._controller.OrDAC.DOut(DO.SSLEFT, duration);
              break;
            case SignalOutType.SCMNegative:
              this._controller.OrDAC.DOut(DO.SSLEFT, duration);
              break;
            case SignalOutType.CAN:
              this.CAN.Signal1Event = true;
              if (this.CanSignal1 != null)
                this.CanSignal1((object) this.Primary.DistanceToNRC, (EventArgs) null);
              this.ps.DueTickCount = Convert.ToInt32(this.ExtrapolationRate * (float) duration / 1000f);
              break;
          }
          // The SCM flag is set for every output type, and the statistics take the error in
          // hundredths.
          this.SCM.Signal1Event = true;
          ++this.Primary.SignalEventCounter;
          this.Primary.SumOfErrors += error;
          if (this.SignalRaised != null)
            this.SignalRaised((object) this, new RasterEventArgs(RasterEventType.Primary, (float) error / 100f));
          raised = true;
        }
      }
      // Logs the previous error, this error, the exit code in hex, delay, output type and
      // duration.
      if ((int) this.ps.ExitCode != (int) exitCode | raised)
        this.WriteLogMessage(string.Format("PS\t{0,-10}\t{1,-10}\t0x{2:X3}\t{3}\t{4}\t{5}", (object) this.ps.PositionError, (object) error, (object) exitCode, (object) delay, (object) signalType, (object) duration));
      this.ps.ExitCode = exitCode;
      this.ps.PositionError = (double) error;
    }

    /// <summary>
    /// Same as triggerPrimaryEvent for the secondary output, with its own delay and record and the
    /// differences noted below.
    /// </summary>
    private void triggerSecondaryEvent()
    {
      short exitCode = 0;
      byte signalType = 0;
      int duration = 0;
      bool raised = false;
      int delay = this._controller.OrSettings.ActiveMachine.Raster.Signal2.Delay;
      int error = (int) (this.Secondary.DistanceToNRC * 100f) - delay;
      if (!this.Enabled)
        exitCode |= (short) 1;
      if (!this.flgPositionFix)
        exitCode |= (short) 2;
      if (Math.Abs(this.secondaryEventCoord.X - this.ss.Local.X) < 0.001 && Math.Abs(this.secondaryEventCoord.Y - this.ss.Local.Y) < 0.001)
        exitCode |= (short) 4;
      if (this._controller.OrSettings.ActiveMachine.Raster.RequiresAutosteer && !this.flgAutoSteer)
        exitCode |= (short) 8;
      if (this._controller.OrSettings.ActiveMachine.Raster.RequiresForwardDriving && this.flgReverse)
        exitCode |= (short) 16;
      if (this._controller.OrSettings.ActiveMachine.Raster.RequiresInFieldBoundary && !this.flgInsideField)
        exitCode |= (short) 32;
      if (this._controller.OrSettings.ActiveMachine.Raster.Signal2.Type == SignalOutType.None)
        exitCode |= (short) 64;
      if (this.ignoreRasterEvent(this.Secondary))
        exitCode |= (short) 128;
      if (error == (int) this.ss.PositionError && error == 0)
        exitCode |= (short) 256;
      // Skipped only when the file gives the point neither Signal2 nor Signal3.
      if (this.Secondary.NRC.HasSignalFromFile && !this.Secondary.NRC.HasSignal2 && !this.Secondary.NRC.HasSignal3)
        exitCode |= (short) 512;
      if (!this.flgTrackAngleErrorOkay)
        exitCode |= (short) 1024;
      if (exitCode == (short) 0)
      {
        bool withinMargin = Math.Abs(error) <= this.Margin / 2;
        bool passed = this.flgReverse ? error >= 0 && this.ss.PositionError < 0.0 : error < 0 && this.ss.PositionError > 0.0;
        if (withinMargin | passed)
        {
          ++this.Debug_cntSecondEvent;
          this.ss.Local = this.secondaryEventCoord;
          signalType = (byte) this._controller.OrSettings.ActiveMachine.Raster.Signal2.Type;
          duration = this._controller.OrSettings.ActiveMachine.Raster.Signal2.Duration;
          switch (this._controller.OrSettings.ActiveMachine.Raster.Signal2.Type)
          {
            case SignalOutType.ADIOPositive:
              this._controller.OrDAC.DOut(DO.SS, duration);
              break;
            case SignalOutType.ADIONegative:
              this._controller.OrDAC.DOut(DO.SS, duration);
              break;
            case SignalOutType.ADIOToggle:
              this._controller.OrDAC.DOut(DO.SS, false);
              break;
            case SignalOutType.SCMPositive:
              this._controller.OrDAC.DOut(DO.SSLEFT, duration);
              break;
            case SignalOutType.SCMNegative:
              this._controller.OrDAC.DOut(DO.SSLEFT, duration);
              break;
            case SignalOutType.CAN:
              // For CAN the file flags split the event: Signal2 fires unless the point lacks it,
              // and Signal3 fires as well when the point has it. Only the Signal2 path sets the
              // pulse count.
              bool suppressSignal2 = this.Secondary.NRC.HasSignalFromFile && !this.Secondary.NRC.HasSignal2;
              if (!suppressSignal2)
              {
                this.CAN.Signal2Event = true;
                if (this.CanSignal2 != null)
                  this.CanSignal2((object) this.Secondary.DistanceToNRC, (EventArgs) null);
                this.ss.DueTickCount = Convert.ToInt32(this.ExtrapolationRate * (float) duration / 1000f);
              }
              if (this.Secondary.NRC.HasSignalFromFile && this.Secondary.NRC.HasSignal3)
              {
                this.CAN.Signal3Event = true;
                if (this.CanSignal3 != null)
                  this.CanSignal3((object) this.Secondary.DistanceToNRC, (EventArgs) null);
              }
              break;
          }
          this.SCM.Signal2Event = true;
          ++this.Secondary.SignalEventCounter;
          this.Secondary.SumOfErrors += error;
          if (this.SignalRaised != null)
            this.SignalRaised((object) this, new RasterEventArgs(RasterEventType.Secondary, (float) error / 100f));
          raised = true;
        }
      }
      if ((int) this.ss.ExitCode != (int) exitCode | raised)
        this.WriteLogMessage(string.Format("SS\t{0,-10}\t{1,-10}\t0x{2:X3}\t{3}\t{4}\t{5}", (object) this.ss.PositionError, (object) error, (object) exitCode, (object) delay, (object) signalType, (object) duration));
      this.ss.ExitCode = exitCode;
      this.ss.PositionError = (double) error;
    }

    /// <summary>
    /// Raster event from the primary point's distance with no delay; unlike the signal triggers it
    /// has no output type or file flag gates and uses a fixed 200 ms pulse. It compares against
    /// ps.PositionError, the primary trigger's previous error, and records its own fired coordinate
    /// in rs.
    /// </summary>
    private void triggerRasterEvent()
    {
      short exitCode = 0;
      bool raised = false;
      int error = (int) (this.Primary.DistanceToNRC * 100f);
      if (!this.Enabled)
        exitCode |= (short) 1;
      if (!this.flgPositionFix)
        exitCode |= (short) 2;
      if (Math.Abs(this.primaryEventCoord.X - this.rs.Local.X) < 0.001 && Math.Abs(this.primaryEventCoord.Y - this.rs.Local.Y) < 0.001)
        exitCode |= (short) 4;
      if (this._controller.OrSettings.ActiveMachine.Raster.RequiresAutosteer && !this.flgAutoSteer)
        exitCode |= (short) 8;
      if (this._controller.OrSettings.ActiveMachine.Raster.RequiresForwardDriving && this.flgReverse)
        exitCode |= (short) 16;
      if (this._controller.OrSettings.ActiveMachine.Raster.RequiresInFieldBoundary && !this.flgInsideField)
        exitCode |= (short) 32;
      if (this.ignoreRasterEvent(this.Primary))
        exitCode |= (short) 128;
      if (error == (int) this.ps.PositionError && error == 0)
        exitCode |= (short) 256;
      if (!this.flgTrackAngleErrorOkay)
        exitCode |= (short) 1024;
      if (exitCode == (short) 0)
      {
        bool withinMargin = Math.Abs(error) <= this.Margin / 2;
        bool passed = this.flgReverse ? error >= 0 && this.ps.PositionError < 0.0 : error < 0 && this.ps.PositionError > 0.0;
        if (withinMargin | passed)
        {
          ++this.Debug_cntRasterEvent;
          this.rs.Local = this.primaryEventCoord;
          this.SCM.RasterEvent = true;
          this.CAN.RasterEvent = true;
          // 200 ms in worker cycles: at 80 cycles per second, 16 cycles.
          this.rs.DueTickCount = Convert.ToInt32(this.ExtrapolationRate * 200f / 1000f);
          if (this.SignalRaised != null)
            this.SignalRaised((object) this, new RasterEventArgs(RasterEventType.Main, (float) error / 100f));
          raised = true;
        }
      }
      // The log line also carries whether it fired and the primary NRC's line, row and local
      // coordinates.
      if ((int) this.rs.ExitCode != (int) exitCode | raised)
        this.WriteLogMessage(string.Format("RS\t{0,-10}\t{1,-10}\t0x{2:X3}\t0\t{3}\t0\t{4}\t{5}\t{6:F2}\t{7:F2}", (object) this.rs.PositionError, (object) error, (object) exitCode, (object) Convert.ToByte(raised), (object) this.Primary.NRC.LineNumber, (object) this.Primary.NRC.RowNumber, (object) this.Primary.NRC.Local.X, (object) this.Primary.NRC.Local.Y));
      this.rs.ExitCode = exitCode;
      this.rs.PositionError = (double) error;
    }

    /// <summary>
    /// Counts down the CAN pulses by one per worker cycle. When a count reaches zero the flag is
    /// cleared and the matching event is raised again to mark the end; ending Signal2 also clears
    /// Signal3 and raises its event. The SCM flags are not touched here.
    /// </summary>
    private void resetRasterEvents()
    {
      if (this.CAN.RasterEvent && this.rs.DueTickCount > 0)
      {
        --this.rs.DueTickCount;
        if (this.rs.DueTickCount == 0)
          this.CAN.RasterEvent = false;
      }
      if (this.CAN.Signal1Event && this.ps.DueTickCount > 0)
      {
        --this.ps.DueTickCount;
        if (this.ps.DueTickCount == 0)
        {
          this.CAN.Signal1Event = false;
          if (this.CanSignal1 != null)
            this.CanSignal1((object) this.Primary.DistanceToNRC, (EventArgs) null);
        }
      }
      if (!this.CAN.Signal2Event || this.ss.DueTickCount <= 0)
        return;
      --this.ss.DueTickCount;
      if (this.ss.DueTickCount != 0)
        return;
      this.CAN.Signal2Event = false;
      if (this.CanSignal2 != null)
        this.CanSignal2((object) this.Secondary.DistanceToNRC, (EventArgs) null);
      this.CAN.Signal3Event = false;
      if (this.CanSignal3 == null)
        return;
      this.CanSignal3((object) this.Secondary.DistanceToNRC, (EventArgs) null);
    }

    /// <summary>
    /// Runs only when the target equals the nearest point. Copies its line and row into IRC and
    /// derives from the upcoming gap code which signals are allowed: bit 1 of the matching
    /// OutputForD setting enables Signal1 and bit 2 enables Signal2, so OutputForD2 3 with gap code
    /// 2 enables both. An unknown code disables both. Otherwise IRC keeps its last values.
    /// </summary>
    private void ignoreRasterSignal(ref RasterSignal input)
    {
      if (!input.TRC.Equals(input.NRC))
        return;
      input.IRC.LineNumber = input.NRC.LineNumber;
      input.IRC.RowNumber = input.NRC.RowNumber;
      switch (input.UpcomingPlotDistance)
      {
        case 1:
          input.IRC.HasSignal1 = ((int) this._controller.OrSettings.ActiveMachine.Raster.OutputForD1 & 1) == 1;
          input.IRC.HasSignal2 = ((int) this._controller.OrSettings.ActiveMachine.Raster.OutputForD1 & 2) == 2;
          break;
        case 2:
          input.IRC.HasSignal1 = ((int) this._controller.OrSettings.ActiveMachine.Raster.OutputForD2 & 1) == 1;
          input.IRC.HasSignal2 = ((int) this._controller.OrSettings.ActiveMachine.Raster.OutputForD2 & 2) == 2;
          break;
        case 3:
          input.IRC.HasSignal1 = ((int) this._controller.OrSettings.ActiveMachine.Raster.OutputForD3 & 1) == 1;
          input.IRC.HasSignal2 = ((int) this._controller.OrSettings.ActiveMachine.Raster.OutputForD3 & 2) == 2;
          break;
        default:
          input.IRC.HasSignal1 = false;
          input.IRC.HasSignal2 = false;
          break;
      }
    }

    /// <summary>
    /// True when the signal must not fire. Even and half-shifted modes check the OutputForD1 mask
    /// against the signal's output flag; Pattern mode uses the IRC flags set by ignoreRasterSignal;
    /// other modes never ignore. The raster trigger passes Primary, so it follows the primary's
    /// rule.
    /// </summary>
    private bool ignoreRasterEvent(RasterSignal input)
    {
      RasterSignalOutput rasterSignalOutput = input.ID == RasterEventType.Secondary ? RasterSignalOutput.Secondary : RasterSignalOutput.Primary;
      if (this.Mode == RasterMode.EvenPasses || this.Mode == RasterMode.ApproximateCenterPosition)
        return (this._controller.OrSettings.ActiveMachine.Raster.OutputForD1 & rasterSignalOutput) != rasterSignalOutput;
      if (this.Mode != RasterMode.Pattern)
        return false;
      if (input.ID == RasterEventType.Primary)
        return !input.IRC.HasSignal1;
      return input.ID == RasterEventType.Secondary && !input.IRC.HasSignal2;
    }

    /// <summary>
    /// Logging is decided once, from the machine setting at construction. A log above 500000 bytes
    /// is moved to grid.bak, replacing an older one, and a new grid.log started; otherwise the file
    /// is appended to. AutoFlush writes each line at once. The header lists the exit-code bits used
    /// in the trigger log lines.
    /// </summary>
    private void StartDiagnosticLogging()
    {
      this.flgDiagnosticLogging = this._controller.OrSettings.ActiveMachine.Raster.Diagnostics;
      if (!this.flgDiagnosticLogging)
        return;
      string str = Path.Combine(MivatixEnvironment.GetFolderPath(MivatixEnvironment.DiagnosticFolder.Debug), "grid.log");
      string path = Path.ChangeExtension(str, ".bak");
      if (File.Exists(str))
      {
        FileInfo fileInfo = new FileInfo(str);
        if ((double) fileInfo.Length > 500000.0)
        {
          if (File.Exists(path))
            File.Delete(path);
          File.Move(str, path);
        }
      }
      this.logFile = new StreamWriter(str, true)
      {
        AutoFlush = true
      };
      this.WriteLogMessage("***");
      this.WriteLogMessage(string.Format("ObroRix Grid Diagnostics: {0}", (object) DateTime.Now.ToShortDateString()));
      this.WriteLogMessage(string.Format("ObroRix {0}{1}", (object) Controller.Version.ToString(3), (object) ""));
      this.WriteLogMessage(string.Format("Terminal S/N: {0}", (object) this._controller.OrSettings.ActiveSystem.SerialNumber));
      this.WriteLogMessage("Exit codes: 0x001\tDisabled");
      this.WriteLogMessage("            0x002\tPositionFix");
      this.WriteLogMessage("            0x004\tSame coordinate");
      this.WriteLogMessage("            0x008\tAutoSteer");
      this.WriteLogMessage("            0x010\tReverse");
      this.WriteLogMessage("            0x020\tInside field");
      this.WriteLogMessage("            0x040\tNo signal");
      this.WriteLogMessage("            0x080\tIgnore coordinate");
      this.WriteLogMessage("            0x100\tInitialization");
      this.WriteLogMessage("            0x200\tNo signal (dbf)");
      this.WriteLogMessage("            0x400\tTracking Error State");
    }

    /// <summary>
    /// A second call returns at once because the writer is already null.
    /// </summary>
    private void StopDiagnosticsLogging()
    {
      if (this.logFile == null)
        return;
      this.logFile.Close();
      this.logFile = (StreamWriter) null;
    }

    /// <summary>
    /// Prefixes each line with the local time to a ten-thousandth of a second and a tab; does
    /// nothing while diagnostics are off.
    /// </summary>
    private void WriteLogMessage(string msg)
    {
      if (!this.flgDiagnosticLogging)
        return;
      string str = string.Format("{0:HH:mm:ss.ffff}\t{1}", (object) DateTime.Now, (object) msg);
      this.logFile.WriteLine(str);
    }

    /// <summary>
    /// Sends the message to the controller's debug output and also to the grid log.
    /// </summary>
    private void WriteLogMessageToTrace(string msg)
    {
      this._controller.OrDebug.Write(msg);
      this.WriteLogMessage(msg);
    }

    /// <summary>
    /// Like WriteLogMessageToTrace, but recorded as an error entry with the raster error id.
    /// </summary>
    private void WriteErrorMessageToTrace(string msg)
    {
      this._controller.OrDebug.Write(msg, EntryType.Error, EntryId.RasterError);
      this.WriteLogMessage(msg);
    }

    /// <summary>
    /// True when the grid can be computed: initialized, and in GridFromFile mode a non-empty grid.
    /// Other modes need a straight operation without a guidance line, a positive S and D1, and in
    /// Pattern mode also a positive D2. Update stops before any grid work when this is false.
    /// </summary>
    public bool Valid
    {
      get
      {
        if (!this.Initialized)
          return false;
        if (this.Mode == RasterMode.GridFromFile)
          return this.gridFromFile != null && this.gridFromFile.Length != 0;
        if (this._controller.OrFields.ActiveOperation.OperationMode != FieldType.Straight)
          return false;
        if (this._controller.OrFields.ActiveOperation.IsGuidanceLine && this.Mode != RasterMode.GridFromFile)
          return false;
        return this.Mode != RasterMode.Pattern ? (double) this.S > 0.0 && (double) this.D1 > 0.0 : (double) this.S > 0.0 && (double) this.D1 > 0.0 && (double) this.D2 > 0.0;
      }
    }

    public bool Enabled
    {
      get
      {
        return this.flgEnabledState;
      }
      // Setting either value clears the last-event records so the next event can fire, clears the
      // CAN and SCM signal flags (not the raster flags) and toggles raster drawing. The task mode
      // becomes Manual only when enabling with LinkToRegistration set; every other case, including
      // disabling, sets AutoSave.
      set
      {
        this.flgEnabledState = value;
        this._controller.OrOpenGL.DrawRasterGraphics = this.flgEnabledState;
        this.clearEventCoords();
        this.CAN.Signal1Event = false;
        this.CAN.Signal2Event = false;
        this.CAN.Signal3Event = false;
        this.SCM.Signal1Event = false;
        this.SCM.Signal2Event = false;
        this.SCM.Signal3Event = false;
        if (this.flgEnabledState && this._controller.OrSettings.ActiveMachine.Raster.LinkToRegistration)
          this._controller.OrTask.Mode = TaskMode.Manual;
        else
          this._controller.OrTask.Mode = TaskMode.AutoSave;
      }
    }

    public bool Initialized { get; private set; }

    public float ActiveSwathOffset { get; private set; }

    /// <summary>
    /// Measured worker cycles per second, updated every 100 cycles; used for extrapolation and to
    /// turn pulse durations into cycle counts.
    /// </summary>
    public float ExtrapolationRate { get; private set; }

    public RasterMode Mode { get; set; }

    public float S { get; set; }

    public float D1 { get; set; }

    public float D2 { get; set; }

    public float D3 { get; set; }

    public float Q2 { get; set; }

    /// <summary>
    /// Gap codes per line step, each 1, 2 or 3 for D1, D2 or D3; PatternLength is their sum and is
    /// recomputed only by loadSettings.
    /// </summary>
    public byte[] Pattern { get; set; }

    public float PatternLength { get; set; }

    /// <summary>
    /// Firing window width in hundredths of the distance unit (logged as cm); the triggers allow
    /// half of it on either side of the point.
    /// </summary>
    public int Margin { get; set; }

    public string FileName { get; set; }

    /// <summary>
    /// Skew in degrees; Update converts it into skewTan.
    /// </summary>
    public float SkewAngle { get; set; }

    public float OffsetX { get; private set; }

    public float OffsetY { get; set; }

    /// <summary>
    /// Reference line heading in radians, as used by the local frame.
    /// </summary>
    public float Orientation
    {
      get
      {
        return (float) this.fieldAngle;
      }
    }

    /// <summary>
    /// Global position of local (0, 0), which includes OffsetX and OffsetY.
    /// </summary>
    public Cartesian Origin
    {
      get
      {
        return this.convertFromRCS(new Cartesian(0.0, 0.0));
      }
    }

    /// <summary>
    /// myWorkerThread is assigned only in OnOperationConfirmed, so reading this needs that call
    /// first.
    /// </summary>
    public bool WorkerAlive
    {
      get
      {
        return this.myWorkerThread.IsAlive;
      }
    }

    /// <summary>
    /// Heading in radians set by Update; getTCP and headland detection use it.
    /// </summary>
    public float VehicleHeading { get; private set; }

    public bool HasPrimarySignal
    {
      get
      {
        return this._controller.OrSettings.ActiveMachine.Raster.Signal1.Type != SignalOutType.None;
      }
    }

    public bool HasSecondarySignal
    {
      get
      {
        return this._controller.OrSettings.ActiveMachine.Raster.Signal2.Type != SignalOutType.None;
      }
    }

    public bool HasAreaFeatures
    {
      get
      {
        return this.plotsFromFile.Length != 0;
      }
    }

    /// <summary>
    /// Flags set by the triggers and read by other code; the CAN ones are cleared when their pulse
    /// count ends, and the Enabled setter clears the signal flags.
    /// </summary>
    public class RasterEventFlags
    {
      public bool RasterEvent { get; set; }

      public bool Signal1Event { get; set; }

      public bool Signal2Event { get; set; }

      public bool Signal3Event { get; set; }
    }

    /// <summary>
    /// One plot polygon in global coordinates with its .dbf attributes. Code 'column/row' gives the
    /// grid position, so '12/3' is column 12, row 3. A Code without '/' gives 0 for both, and a
    /// non-integer part makes int.Parse throw.
    /// </summary>
    public struct AreaFeature
    {
      public Cartesian[] Polygon;
      public int Id;
      public int Type;
      public string No;
      public string Code;
      public string Name;
      public string Trial;
      public string Location;
      public Color Color;

      public int RowNumber
      {
        get
        {
          if (!string.IsNullOrEmpty(this.Code) && this.Code.Contains("/"))
          {
            string[] strArray = this.Code.Split('/');
            return int.Parse(strArray[1]);
          }
          return 0;
        }
      }

      public int ColumnNumber
      {
        get
        {
          if (!string.IsNullOrEmpty(this.Code) && this.Code.Contains("/"))
          {
            string[] strArray = this.Code.Split('/');
            return int.Parse(strArray[0]);
          }
          return 0;
        }
      }
    }

    /// <summary>
    /// Per-signal plot state: index into plotsFromFile of the current plot (-1 for none), the
    /// detection counter, copies of the current and next plot, and the next plot's index.
    /// </summary>
    public struct MiniGIS
    {
      public int PlotCount;
      public int PlotIndex1;
      public int PlotCounter1;
      public RasterController.AreaFeature Plot1;
      public int PlotIndex2;
      public int PlotCounter2;
      public RasterController.AreaFeature Plot2;
      public int NextPlot1Index;
      public RasterController.AreaFeature NextPlot1;
      public int NextPlot2Index;
      public RasterController.AreaFeature NextPlot2;
    }

    /// <summary>
    /// Signature of SignalRaised.
    /// </summary>
    public delegate void RasterEventHandler(object sender, RasterEventArgs e);
  }
}
