  /*
   * Wires the application to the CAN bus: it picks and opens a CAN card, builds the ISOBUS network
   * layer on it, and from the active settings creates the tractor and implement navigation
   * controllers, the section controller, a liquid fertilizer injector and a button/rotary-switch
   * device. Initialize must run before SetEventHandlers, Update or the section switch methods, and
   * Terminate ends the session. Update copies one snapshot of GPS, vehicle, field, raster and VRA
   * state into whichever devices are present and ready. Device events coming back from the bus
   * become application actions such as steering mode, reverse, auto-steer engage and day/night, or
   * this class's own events. Diagnostic text goes to can.log under a shared lock, and raw frames
   * go to optional trace files.
   */
  using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using Mivatix.Common;
using Mivatix.Crs;
using Mivatix.Dbg;
using Mivatix.Gfx;

using Mivatix.Can;
using Mivatix.Ibs;
using static Mivatix.Eldavo.DynamIQ;

using Mivatix.Scu;
using Mivatix.Eldavo;
using Mivatix.Field;
using Mivatix.Lfi;

namespace ObroRix.Classes
{
   public class CanController
   {
      /// <summary>
      /// Raised after the machine control unit reports a new steering mode and the tractor's
      /// steering type has been updated.
      /// </summary>
      public event EventHandler SteeringModeChanged;
      /// <summary>
      /// Raised when the section controller's boom validates, when it is activated or deactivated,
      /// or when its main switch changes; it is not raised when validation is lost.
      /// </summary>
      public event EventHandler SectionControllerStatusChanged;
      /// <summary>
      /// Raised only when the implement navigation controller reports Online; other status changes
      /// are ignored.
      /// </summary>
      public event EventHandler ImplementNavigationStatusChanged;

      /// <summary>
      /// Every CAN card is opened with extended (29-bit) identifiers.
      /// </summary>
      private const FrameType FRAME_TYPE = FrameType.EXTENDED;
      /// <summary>
      /// Static because the static frame writer tags each traced frame with it. initCanHardware may
      /// replace the default of 1 depending on the card kind and the ISOBUS-channel setting, e.g. a
      /// SocketCAN card on the ISOBUS channel uses 2.
      /// </summary>
      private static byte canChannel = 1;


      /// <summary>
      /// True only when a TNC exists, is online, was configured with an IMU and that IMU is ready;
      /// the &amp;&amp; chain stops at the first false, so myTNC is never read when HasTNC is
      /// false.
      /// </summary>
      public bool HasTractorIMU
      {
         get { return HasTNC && myTNC.Online && myTNC.HasIMU && myTNC.IsImuReady; }
      }
      public bool HasTNC { get; private set; }
      /// <summary>
      /// Same chain as HasTractorIMU, for the implement controller, which only exists when
      /// initImplementNavigation found an implement guidance or attitude setting that needs it.
      /// </summary>
      public bool HasImplementIMU
      {
         get { return HasINC && myINC.Online && myINC.HasIMU && myINC.IsImuReady; }
      }
      public bool HasINC { get; private set; }
      /// <summary>
      /// Needs both a configured section controller type and a validated boom; flgHasSectionControl
      /// is checked first, so mySectionController is not touched when none was created.
      /// </summary>
      public bool HasValidSectionControl
      {
         get { return flgHasSectionControl && mySectionController.Validated; }
      }
      /// <summary>
      /// Set by Initialize even when the CAN card failed to open, and cleared first in Terminate,
      /// so Update and the watchdog tick stop at once during teardown.
      /// </summary>
      public bool Initialized { get; private set; }
      public bool DynamIQCommunicationProblem { get; set; }
      public bool IsLogging
      {
         // True while either frame trace started by StartCanFrameLogging is running.
         get { return BlfTrace.IsLogging || CanTrace.IsLogging; }
      }
      /// <summary>
      /// Mirrors the injector's Active setting and stays true even if the injector's initialization
      /// throws, so Update keeps feeding it speed and direction.
      /// </summary>
      public bool HasLFI { get; private set; }

      private readonly Controller appController;
      private StreamWriter logFile;
      // The CAN card's socket callbacks write to the log on their own threads, also while Terminate closes it.
      private readonly object logLock = new object();
      /// <summary>
      /// Cleared by StopLogFile before the writer is closed; WriteLogMessage checks it inside the
      /// lock, so writes that arrive after shutdown are dropped instead of reaching a null writer.
      /// </summary>
      private bool flgDiagnosticLogging;
      /// <summary>
      /// Set once in initSectionController from the configured type; it guards every later use of
      /// mySectionController in Update.
      /// </summary>
      private bool flgHasSectionControl;
      /// <summary>
      /// The flgHas...Events flags make the PartnerConnection handlers subscribe to each unit's
      /// events only once, although those handlers can run many times.
      /// </summary>
      private bool flgHasStuEvents;
      private bool flgHasMcuEvents;
      private bool flgHasTractorIoControlEvents;
      private bool flgHasTractorIoControlEvents2;
      private bool flgHasImplementIoControlEvents;

      public ICanHardware myCanCard;
      public IbsNetworkManagement myIsoBus;

      /// <summary>
      /// Only created for SocketCAN cards, with a 5000 ms interval; on each tick it re-opens the
      /// card when the card reports it is not initialized.
      /// </summary>
      private System.Windows.Forms.Timer tmrHarwareWatchdog;

      /// <summary>
      /// The TNC is built in initTractorNavigation; the INC is created later, when the TNC reports
      /// Online.
      /// </summary>
      public VehicleNavigationController myTNC;
      public VehicleNavigationController myINC;
      private Grayhill myGrayhillVDC;
      public LiquidFertilizerController myLFI;

      public SectionController mySectionController;

      /// <summary>
      /// Diagnostic logging starts in the constructor, so messages from every later init step,
      /// including card selection, reach can.log.
      /// </summary>
      public CanController(Controller controller)
      {
         appController = controller;

         StartDiagnosticLogging();
      }

      /// <summary>
      /// Order matters: the ISOBUS layer wraps the card object, and every device below is built on
      /// that layer, so the devices are only created once the card reports that it opened. The
      /// implement controller is created from myTNC_StatusChanged, not here. Initialized is set
      /// even when the card fails; later calls then find no device flagged and do little.
      /// </summary>
      public void Initialize()
      {
         initCanHardware();
         initISOBus();

         if (myCanCard.Initialized)
         {
            // Frame logging subscribes to myIsoBus, so it must follow initISOBus.
            StartCanFrameLogging();
            initTractorNavigation();
            initSectionController();
            initLiquidFertilizerInjector();
            initGrayhillController();
            initWatchdog();
         }

         Initialized = true;
      }

      /// <summary>
      /// Reads one snapshot of position, speed, heading and field state into locals, then pushes it
      /// to the section controller, the MCU, the IOC2 status fields and the injector, each only
      /// when present and ready. The application calls it repeatedly; it returns at once before
      /// Initialize and after Terminate.
      /// </summary>
      public void Update()
      {
         if (!Initialized) return;

         int tow_ = appController.OrGPS.Main.TOW;
         SolutionType solution_ = appController.OrGPS.Main.Mode;
         Cartesian rp_ = appController.OrVehicles.myTractor.CRP;
         float speed_ = appController.OrVehicles.Speed;
         float heading_ = appController.OrVehicles.myTractor.Yaw;
         float dog_walk_ = appController.OrVehicles.myTractor.DogWalkAngle;
         // Starts equal to the tractor heading; only a validated trailed sprayer replaces both
         // headings below.
         float trailer_heading_ = heading_;
         // Once a direction signal from the machine has switched mechanical reverse detection on,
         // the heading counts as invalid only until the GPS heading has initialized; otherwise the
         // heading's own Invalid flag is used.
         bool heading_invalid_ = appController.OrVehicles.MechanicalReverseDetection ?
            !appController.OrVehicles.myTractor.GpsHeading.Initialized : appController.OrVehicles.myTractor.GpsHeading.Invalid;
         bool autosteer_status_ = appController.OrNavigation.Main.Engaged;
         bool reverse_ = appController.OrVehicles.Reverse;
         bool operation_mode_ = appController.OrExternalEvents.OperationMode;

         // These defaults are sent when no field is loaded: swath 0, no off-track error, not in a
         // field, no boundary and no headland.
         int swathNumber = 0;
         float offtrackError = 0;
         bool isSprayerSwath = false;

         bool in_headland_front_ = false;
         bool in_headland_rear_ = false;
         bool has_field_boundary_ = false;
         bool isInField_ = false;

         if (appController.OrFields.HasField)
         {
            swathNumber = appController.OrFields.ActiveSwathNumber;
            offtrackError = appController.OrFields.OffTrackError1_Main;
            has_field_boundary_ = appController.OrFields.ActiveField.HasContour;
            isInField_ = appController.OrFields.InField;
            isSprayerSwath = appController.OrFields.IsSprayerSwath;
            // A headland flag is true only when detection for that end is active, the implement on
            // that end is set to signal headlands on CAN, and the detector's output is on; any
            // false part gives false.
            in_headland_front_ = appController.OrFields.InHeadlandDetection.Front.Active &&
                                    appController.OrVehicles.myFrontImplement.Settings.HasHeadlandCanSignal &&
                                    appController.OrFields.InHeadlandDetection.Front.OutputState;

            in_headland_rear_ = appController.OrFields.InHeadlandDetection.Rear.Active &&
                                  appController.OrVehicles.myRearImplement.Settings.HasHeadlandCanSignal &&
                                  appController.OrFields.InHeadlandDetection.Rear.OutputState;
         }

         // IsSprayerReady gates only these inputs; the offsets and the position update below also
         // need the boom to be validated.
         if (flgHasSectionControl && mySectionController.IsSprayerReady)
         {
            mySectionController.GpsMode = solution_;
            mySectionController.GpsBasedSpeed = speed_;
            mySectionController.ReverseDriving = reverse_;
            mySectionController.AutoSteerStatus = autosteer_status_;
            mySectionController.IsSprayerSwath = isSprayerSwath;

            if (mySectionController.Validated)
            {
               // The validated boom overrides the rear implement's configured connection type and
               // front offset; Cf takes the absolute Y offset, e.g. a CRPOffset.Y of -3.4 gives
               // 3.4.
               appController.OrVehicles.myRearImplement.Settings.ConnectionType = mySectionController.Boom.SprayerType;
               appController.OrVehicles.myRearImplement.Settings.Offsets.Cf = (float)Math.Abs(mySectionController.Boom.CRPOffset.Y);
               if (mySectionController.Type == IbsSectionControllerType.IsoBusTractor)
               {
                  // For the IsoBusTractor type the tractor's Cr offset is derived from E and the
                  // boom's DRP offset, e.g. E = 0.5 and DRPOffset.Y = 1.2 give Cr = -1.7.
                  appController.OrVehicles.myTractor.Settings.Offsets.Cr = -(appController.OrVehicles.myTractor.Settings.Offsets.E + (float)mySectionController.Boom.DRPOffset.Y);
               }

               // For a trailed sprayer the drawbar offset and steering type go to the
               // trailed-heading model first. The boom is then positioned with the implement's yaw
               // and the drawbar heading instead of the tractor heading.
               if (mySectionController.Boom.SprayerType == ImplementType.Trailed)
               {
               
                  appController.OrVehicles.myRearImplement.TrailedHeading.DrawbarCRPy = mySectionController.Boom.DrawbarSteeringOffset;
                  appController.OrVehicles.myRearImplement.TrailedHeading.SteeringType = mySectionController.Boom.SteeringType;
                  heading_ = appController.OrVehicles.myRearImplement.Yaw;
                  trailer_heading_ = appController.OrVehicles.myRearImplement.TrailedHeading.DrawbarHeading;
               }

               // With the implement antenna, the boom offsets are taken from the rear implement's
               // D and negated E, and the CRP offset is zeroed. The implement's NRP also replaces
               // the tractor CRP as the reference point passed to Update.
               if (mySectionController.UseImplementAntenna)
               {
                  mySectionController.Boom.BRPOffset.X = (float)appController.OrVehicles.myRearImplement.Settings.Offsets.D;
                  mySectionController.Boom.BRPOffset.Y = (float)-appController.OrVehicles.myRearImplement.Settings.Offsets.E;
                  mySectionController.Boom.CRPOffset = new PointF(0f, 0f);
                  rp_ = appController.OrVehicles.myRearImplement.NRP;
               }

               // The section controller receives the reference point cast to float, together with
               // tow_, the heading validity, the trailer heading and the dog-walk angle.
               mySectionController.Update(tow_, 
                  (float)rp_.X, (float)rp_.Y, heading_, 
                  heading_invalid_,
                  trailer_heading_, 
                  dog_walk_);
            }
         }

         // The MCU gets the same speed, GPS mode and engaged state as the section controller.
         if (HasTNC && myTNC.HasMCU && myTNC.IsMcuReady)
         {
            myTNC.myMCU.GpsBasedSpeed = speed_;
            myTNC.myMCU.GpsMode = solution_;
            myTNC.myMCU.AutoSteerStatus = autosteer_status_;
         }

         // The IOC2 status fields are only assigned here; apart from the raster message in
         // updateGridSignals, nothing in this class sends them.
         if (HasTNC && myTNC.HasIOC2 && myTNC.IsIoc2Ready)
         {
            myTNC.myIOC2.ObroRixStatus.AutoSteerMain = autosteer_status_;
            myTNC.myIOC2.ObroRixStatus.PositionFixMain = appController.OrVehicles.MainAntennaData.PositionFix;
            myTNC.myIOC2.ObroRixStatus.ReverseDriving = reverse_;
            myTNC.myIOC2.ObroRixStatus.HeadlandSignal = in_headland_front_;
            myTNC.myIOC2.ObroRixStatus.HeadlandSignalRear = in_headland_rear_;
            myTNC.myIOC2.ObroRixStatus.IsSprayerSwath = isSprayerSwath;
            myTNC.myIOC2.ObroRixStatus.InField = isInField_;
            myTNC.myIOC2.ObroRixStatus.HasFieldBoundary = has_field_boundary_;
            myTNC.myIOC2.ObroRixStatus.OperationMode = operation_mode_;
            myTNC.myIOC2.ObroRixStatus.GpsBasedSpeed = speed_;
            myTNC.myIOC2.SwathStatus.SwathNumber = swathNumber;
            myTNC.myIOC2.SwathStatus.OfftrackError = offtrackError;
            myTNC.myIOC2.SwathStatus.IsSprayerSwath = isSprayerSwath;

            // Aux engagement and position fix are only written when an aux guidance exists;
            // otherwise they keep their last values.
            if (appController.OrNavigation.TypeOfAux1 != GuidanceType.None)
            {
               myTNC.myIOC2.ObroRixStatus.AutoSteerAux = appController.OrNavigation.Aux1.Engaged;
               myTNC.myIOC2.ObroRixStatus.PositionFixAux = appController.OrVehicles.Aux1AntennaData.PositionFix;
            }
			
            // IncludeRasterStatus tracks the setting on every call, and the raster fields are
            // refreshed only while it is on.
            myTNC.IncludeRasterStatus = appController.OrSettings.ActiveMachine.Raster.IsActive; 
            if (appController.OrSettings.ActiveMachine.Raster.IsActive)
            {
               myTNC.myIOC2.RasterStatus.ActiveState = appController.OrRaster.Enabled;
               myTNC.myIOC2.RasterStatus.PrimaryInHeadlandState = appController.OrRaster.Primary.InsideHeadlandZone;
               myTNC.myIOC2.RasterStatus.SecondaryInHeadlandState = appController.OrRaster.Secondary.InsideHeadlandZone;
               myTNC.myIOC2.RasterStatus.DistanceToNRC = appController.OrRaster.Primary.DistanceToNRC;

               // updateGridSignals sends a raster message only when one of the three event flags
               // changed.
               updateGridSignals();
            }


            // Only the first VRA device is reported, always as instance 0, so an active VRA
            // setting expects myVRADevices to hold at least one device.
            myTNC.IncludeVraStatus = appController.OrSettings.ActiveMachine.VRA.IsActive;
            if (appController.OrSettings.ActiveMachine.VRA.IsActive)
            {
               myTNC.myIOC2.VraStatus.Instance = 0;
               myTNC.myIOC2.VraStatus.DesiredRating = appController.OrVRA.myVRADevices[0].DesiredRating;
               myTNC.myIOC2.VraStatus.ConnectionState = appController.OrVRA.myVRADevices[0].Device.IsConnected;
            }

            // IncludeDepthControl and IncludeDistanceStatus belong to myTNC and are not set by
            // this class; it only fills in the values while they are on.
            if (myTNC.IncludeDepthControl)
            {
               myTNC.myIOC2.DepthControl.HeightDifference = appController.OrTask.ActiveTask.DepthControl.Difference;
            }

            if (myTNC.IncludeDistanceStatus)
            {
               myTNC.myIOC2.DistanceStatus.ActualDistance = appController.OrLineRecorder.Distance;
               myTNC.myIOC2.DistanceStatus.Threshold = appController.OrLineRecorder.DistanceThreshold;
            }
         }

         // The injector receives only the speed and a forward/reverse flag taken from the reverse
         // state.
         if (HasLFI)
         {
            myLFI.GpsSpeed = speed_;
            myLFI.DrivingDirection = reverse_ ? DirectionStatus.Reverse : DirectionStatus.Forward;
         }
      }

      /// <summary>
      /// Initialized is cleared first, so Update and the watchdog tick return early during
      /// teardown. Section controller settings the user may have changed are written back to the
      /// machine settings before the controller is disposed. The bus is disposed next, then the
      /// card, and the log is closed last so that every step is still recorded.
      /// </summary>
      public void Terminate()
      {
         if (!Initialized) return;

         Initialized = false;

         if (mySectionController != null)
         {
            // Converts fractions back to whole percent, the reverse of initSectionController, e.g.
            // 0.25 becomes 25; Math.Round keeps a value like 0.2499999 from truncating to 24.
            appController.OrSettings.ActiveMachine.IsoBus.SectionCtrl.Overlap = (int)Math.Round(mySectionController.Overlap * 100);
            appController.OrSettings.ActiveMachine.IsoBus.SectionCtrl.FrontOverlap = mySectionController.FrontOverlap;
            appController.OrSettings.ActiveMachine.IsoBus.SectionCtrl.TEnable = mySectionController.TEnable;
            appController.OrSettings.ActiveMachine.IsoBus.SectionCtrl.TDisable = mySectionController.TDisable;
            appController.OrSettings.ActiveMachine.IsoBus.SectionCtrl.BoundaryOverlap = (int)Math.Round(mySectionController.FieldBoundaryOverlap * 100);
            appController.OrSettings.ActiveMachine.IsoBus.SectionCtrl.BoundaryFrontOverlap = mySectionController.FieldBoundaryFrontOverlap;
            appController.OrSettings.ActiveMachine.IsoBus.SectionCtrl.ExcludeHeadlands = mySectionController.ExcludeHeadlands;
            appController.OrSettings.ActiveMachine.IsoBus.SectionCtrl.ForceSectionsOn = mySectionController.ForceSectionsOn;
            appController.OrSettings.ActiveMachine.IsoBus.SectionCtrl.UseImplementAntenna = mySectionController.UseImplementAntenna;
            appController.OrSettings.ActiveMachine.IsoBus.SectionCtrl.PeriodicSafe = mySectionController.PeriodicSafe;

            WriteLogMessage("Dispose Section Controller");
            mySectionController.Dispose();
         }

         // These statistics are read from the event generator before myIsoBus is disposed.
         WriteLogMessage(String.Format("Multimedia timer support: {0}", myIsoBus.MyEventGen.SupportsMultiMediaTimer));

         WriteLogMessage("Time slot peak usage: " + myIsoBus.MyEventGen.PeakUsage);

         WriteLogMessage("Disposing ISO network management...");
         myIsoBus.Dispose();

         try
         {
            // The status handler is removed before Terminate; that handler re-opens an
            // uninitialized SocketCAN card, so removing it first keeps it from reacting to the
            // shutdown.
            if (myCanCard.Initialized)
            {
               WriteLogMessage("Unsubscribe HardwareStatusChanged event handler...");
               myCanCard.HardwareStatusChanged -= myCanCard_HardwareStatusChanged;
               myCanCard.Terminate();
            }
         }
         catch (Exception ex)
         {
            // A failing card shutdown is only logged, so StopLogFile still runs.
            WriteLogMessageToTrace("CAN terminate error: " + ex.Message);
         }

         StopLogFile();
      }

      /// <summary>
      /// When leaving a field, an active and validated section controller is deactivated, its data
      /// is saved to the field's overlap file, and the boundary shown in the graphics view is
      /// removed.
      /// </summary>
      public void LeaveField()
      {
         if (HasValidSectionControl && mySectionController.Active)
         {
            deactivateSectionController(true);
            appController.OrOpenGL.SetSectionControllerBoundary(null);
         }
      }

      /// <summary>
      /// Must run after Initialize, because the device's handlers are only attached when Initialize
      /// created it; each call adds the auto-steer and operation handlers again.
      /// </summary>
      public void SetEventHandlers()
      {
         appController.OrNavigation.Main.AutoSteerChanged += onAutoSteerChanged;
         appController.OrFields.ActiveOperation.OperationConfirmed += onOperationConfirmed;

         if (appController.OrSettings.ActiveMachine.ExtEvents.Grayhill.IsActive && myGrayhillVDC != null)
         {
            WriteLogMessage("Set Grayhill event handlers");
            myGrayhillVDC.ButtonPressed += appController.OrExternalEvents.OnGrayhillButtonPressed;
            myGrayhillVDC.RotarySwitchChanged += appController.OrExternalEvents.OnGrayhillRotarySwitchChanged;
         }
      }

      /// <summary>
      /// Creates the card object for the configured kind and sets canChannel before opening it;
      /// every card opens at 250000 bit/s with extended frames. An unset kind gets a default card
      /// object but returns before handlers are attached or Initialize is called on it. Opening
      /// errors are logged, not rethrown.
      /// </summary>
      private void initCanHardware()
      {
         switch (appController.OrSettings.ActiveSystem.CanHardware)
         {
            case CanManufacturer.Peak: myCanCard = new Mivatix.Can.Resources.Peak.PeakCan(); break;
            case CanManufacturer.Vector: myCanCard = new Mivatix.Can.Resources.Vector.VectorCan(); canChannel = 2; break;
            case CanManufacturer.CC_Systems: myCanCard = new Mivatix.Can.Resources.CC_Systems.CC_Systems(); break;
            case CanManufacturer.Lawicel: myCanCard = new Mivatix.Can.Resources.Lawicel.LawicelCan(); break;
            case CanManufacturer.Viper4: myCanCard = new Mivatix.Can.Resources.Viper4.Viper4Can();
               // This card kind uses channel 0 when the ISOBUS-channel setting is on and 3 when it
               // is off.
               canChannel = appController.OrSettings.ActiveMachine.IsoBus.UseIsoChannel ? (byte)0 : (byte)3;
               break;
            case CanManufacturer.MIVATIX_USB: myCanCard = new Mivatix.Can.Resources.MIVATIX_USBCAN.MivatixUsbCan(); break;
            case CanManufacturer.SYSTEC: myCanCard = new Mivatix.Can.Resources.Systec.SysWorxxCan(); break;
            case CanManufacturer.SocketCAN: myCanCard = new Mivatix.Can.Resources.SocketCAN.MivatixSocketCan();
               // SocketCAN uses channel 2 on the ISOBUS channel and 1 otherwise.
               canChannel = appController.OrSettings.ActiveMachine.IsoBus.UseIsoChannel ? (byte)2 : (byte)1;
               break;
            default: myCanCard = new Mivatix.Can.Resources.Viper4.Viper4Can();
               WriteLogMessageToTrace("CAN hardware not initialized (hardware not set"); return;
         }
         try
         {
            WriteLogMessage("Module: " + appController.OrSettings.ActiveSystem.CanHardware);
            // Handlers are attached before Initialize, so status and diagnostic messages raised
            // while the card opens are caught.
            myCanCard.HardwareStatusChanged += myCanCard_HardwareStatusChanged;
            myCanCard.DiagnosticMessage += myCanCard_OnDiagnosticMessage;

            myCanCard.Initialize(canChannel, 250000u, FRAME_TYPE);
            myCanCard.BufferingCanFrames = false;

            WriteLogMessageToTrace("CAN hardware initialized");

            if (appController.OrSettings.ActiveMachine.IsoBus.UseIsoChannel)
            {
               WriteLogMessageToTrace("Using ISOBUS channel");
            }
         }
         catch (Exception ex)
         {
            WriteErrorMessageToTrace("CAN hardware initialization error: " + ex.Message);
         }
      }

      /// <summary>
      /// The network layer is built even when the card failed to open, so Terminate can always read
      /// its event generator and dispose it; the layer's status text is routed to can.log.
      /// </summary>
      private void initISOBus()
      {
         myIsoBus = new IbsNetworkManagement(myCanCard);
         myIsoBus.StatusUpdate += WriteLogMessage;
         WriteLogMessage("Terminal hardware: " + appController.OrSettings.ActiveSystem.DasBoard);
         WriteLogMessageToTrace("ISOBUS initialized");
      }

      /// <summary>
      /// Chooses one of two navigation controller classes from the configured steering hardware;
      /// unlisted types fall back to the default class with no steering hardware. The IMU is
      /// included for automatic attitude, or for fixed-frame attitude when the main heading also
      /// includes it. Handlers are attached before Connect, so the first status and partner events
      /// are seen.
      /// </summary>
      private void initTractorNavigation()
      {
         uint identity_number_ = getIdentityNumber();
         IbsStuHardwareType steering_hardware_ = appController.OrSettings.ActiveMachine.IsoBus.SteerCtrl.Type;
         bool include_imu_ = appController.OrSettings.ActiveMachine.Guidance.MainAtt == AttitudeDeterminationType.DynamIQAuto ||
            (appController.OrSettings.ActiveMachine.Guidance.MainAtt == AttitudeDeterminationType.FixedFrame &&
            appController.OrSettings.ActiveMachine.MainHeading.IncludeDynamIQ);
         bool send_implement_tracking_state_ = appController.OrSettings.ActiveMachine.IsoBus.SteerCtrl.SendImplementTrackingState;

         try
         {
            switch (steering_hardware_)
            {
               case IbsStuHardwareType.MIVATIX:
               case IbsStuHardwareType.OEM:
               case IbsStuHardwareType.SelvodexCondor:
               case IbsStuHardwareType.AsaLift:
               case IbsStuHardwareType.MultiToolTrac: myTNC = new ObroRixNavigation(steering_hardware_, identity_number_, myIsoBus); break;

               case IbsStuHardwareType.AmazonePantera:
               case IbsStuHardwareType.FendtVarioGuideContainer:
               case IbsStuHardwareType.FendtVarioGuideIntegrated:
               case IbsStuHardwareType.MfAutoGuideIntegrated:
               case IbsStuHardwareType.MfAutoGuide:
               case IbsStuHardwareType.MfSmartTouchTablet:
               case IbsStuHardwareType.DeutzFahrAgrosky:
               case IbsStuHardwareType.DeutzFahrAgroskyPved:
               case IbsStuHardwareType.ChallengerMtBseries:
               case IbsStuHardwareType.ChallengerMtCDseries:
               case IbsStuHardwareType.ClaasAtpReady:
               case IbsStuHardwareType.ClaasXerionAtpReady:
               case IbsStuHardwareType.JcbFastrac:
               case IbsStuHardwareType.SauerDanfossPved: myTNC = new WelvedexNavigation(steering_hardware_, identity_number_, myIsoBus); break;
               default: myTNC = new ObroRixNavigation(IbsStuHardwareType.None, identity_number_, myIsoBus); break;
            }

            // HasTNC is set before Connect, so it stays true even if Connect throws below.
            HasTNC = true;
            myTNC.Label = "TNC";
            myTNC.HasIMU = include_imu_;
            myTNC.HasIOC = appController.OrSettings.ActiveMachine.ExtEvents.UseIoControlFromImu;
            myTNC.HasIOC2 = appController.OrSettings.ActiveMachine.ExtEvents.UseIoControlFromRcu;
            myTNC.McuType = appController.OrSettings.ActiveMachine.IsoBus.MachineCtrl.Type;
            myTNC.SendImplementTrackingState = send_implement_tracking_state_;
            myTNC.StatusChanged += myTNC_StatusChanged;
            myTNC.PartnerConnection += myTNC_PartnerConnection;
            myTNC.FailureDetected += myTNC_FailureDetected;

            myTNC.Connect();

            WriteLogMessage("Tractor Navigation Controller (TNC) initialized");
            WriteLogMessage(String.Format("Type: {0}", steering_hardware_));
         }
         catch (Exception ex)
         {
            WriteErrorMessageToTrace("Tractor Navigation Controller (TNC) initialization error: " + ex.Message);
         }
      }

      /// <summary>
      /// Creates the INC only when an implement guidance type needs a trailed implement or an
      /// implement IMU is required; HasINC records that decision even when construction fails
      /// later.
      /// </summary>
      private void initImplementNavigation()
      {
         uint identity_number_ = getIdentityNumber();

         // An implement IMU is needed when the main guidance is plough or center-shift over CAN
         // with automatic attitude, or whenever the aux attitude is automatic.
         bool include_main_imu_ = (((appController.OrSettings.ActiveMachine.Guidance.Main == GuidanceType.CanModulePlough) ||
                                  (appController.OrSettings.ActiveMachine.Guidance.Main == GuidanceType.CenterShiftCan)) &&
                                  appController.OrSettings.ActiveMachine.Guidance.MainAtt == AttitudeDeterminationType.DynamIQAuto) ||
                                  appController.OrSettings.ActiveMachine.Guidance.AuxAtt == AttitudeDeterminationType.DynamIQAuto;

         bool include_trailed_implement_ = appController.OrSettings.ActiveMachine.Guidance.Main == GuidanceType.DrainSteering ||
                                           appController.OrSettings.ActiveMachine.Guidance.Aux == GuidanceType.DrainSteering ||
                                           appController.OrSettings.ActiveMachine.Guidance.Aux == GuidanceType.DiskCan ||
                                           appController.OrSettings.ActiveMachine.Guidance.Main == GuidanceType.CanModulePlough ||
                                           appController.OrSettings.ActiveMachine.Guidance.Main == GuidanceType.CenterShiftCan ||
                                           appController.OrSettings.ActiveMachine.Guidance.Aux == GuidanceType.CenterShiftCan ||
                                           appController.OrSettings.ActiveMachine.Guidance.Main == GuidanceType.DrainDiggerCan ||
                                           appController.OrSettings.ActiveMachine.Guidance.Main == GuidanceType.IsobusSteeringDrain;

         HasINC = include_trailed_implement_ || include_main_imu_;

         if (!HasINC) return;

         try
         {
            myINC = new ImplementNavigation(identity_number_, myIsoBus);
            myINC.Label = "INC";
            myINC.HasIMU = include_main_imu_;
            // The implement IO control needs the implement IMU and the same setting the tractor
            // uses.
            myINC.HasIOC = include_main_imu_ && appController.OrSettings.ActiveMachine.ExtEvents.UseIoControlFromImu;
            myINC.StatusChanged += myINC_StatusChanged;
            myINC.PartnerConnection += myINC_PartnerConnection;
            // Trailed implements get the steering unit type set here; otherwise StuType keeps its
            // default.
            if (include_trailed_implement_)
            {
               myINC.StuType = IbsStuHardwareType.MIVATIX;
            }
            
            myINC.Connect();
            WriteLogMessage("Implement Navigation Controller (INC) initialized");
         }
         catch (Exception ex)
         {
            WriteErrorMessageToTrace("Implement Navigation Controller (INC) initialization error: " + ex.Message);
         }
      }

      /// <summary>
      /// Builds the section controller only when a type is configured. Overlap fractions are stored
      /// in settings as whole percent and divided by 100 here, e.g. 25 becomes 0.25. Handlers are
      /// attached before Initialize loads the controller's data from the common application data
      /// folder; an initialization error is logged and the controller is kept.
      /// </summary>
      private void initSectionController()
      {
         Mivatix.Common.IsobusSettings.SectionCtrlSettings section_control_settings_ = appController.OrSettings.ActiveMachine.IsoBus.SectionCtrl;

         // On this terminal kind the type is always treated as IsoBusTractor, whatever was
         // configured.
         if (appController.IsSelvodexTerminal)
         {
            section_control_settings_.Type = IbsSectionControllerType.IsoBusTractor;
         }

         flgHasSectionControl = section_control_settings_.Type != IbsSectionControllerType.None;

         if (!flgHasSectionControl) return;

         byte function_code_;
         IbsNAME section_ctrl_NAME = new IbsNAME()
         {
            // Typical name settings for section controllers
            ManufacturerCode = MC.JCaB_Electronic_Solutions,
            IndustryGroup = IG.AGRICULTURE,
            DeviceClass = DC.SPRAYER,
            DeviceClassInstance = 0,
            IdentityNumber = 0,
            Function = 129,
            FunctionInstance = 0,
            EcuInstance = 0
         };

         // The IsoBusTractor and AuxV types use function code 98 with a fixed address; every other
         // type uses 129 with a self-configurable address.
         if (section_control_settings_.Type == IbsSectionControllerType.IsoBusTractor ||
             section_control_settings_.Type == IbsSectionControllerType.AuxV)
         {
            function_code_ = 98;
            section_ctrl_NAME.SelfConfigurableAddress = false;
         }
         else
         {
            function_code_ = 129;
            section_ctrl_NAME.SelfConfigurableAddress = true;
         }

         mySectionController = new SectionController(section_ctrl_NAME, function_code_, myIsoBus);
         mySectionController.Label = "SCU";
         mySectionController.Type = section_control_settings_.Type;
         mySectionController.Overlap = section_control_settings_.Overlap / 100f;
         mySectionController.FrontOverlap = section_control_settings_.FrontOverlap;
         mySectionController.FieldBoundaryOverlap = section_control_settings_.BoundaryOverlap / 100f;
         mySectionController.FieldBoundaryFrontOverlap = section_control_settings_.BoundaryFrontOverlap;
         mySectionController.ExcludeHeadlands = section_control_settings_.ExcludeHeadlands;
         mySectionController.TEnable = section_control_settings_.TEnable;
         mySectionController.TDisable = section_control_settings_.TDisable;
         mySectionController.ForceSectionsOn = section_control_settings_.ForceSectionsOn;
         mySectionController.UseImplementAntenna = section_control_settings_.UseImplementAntenna;
         mySectionController.PeriodicSafe = section_control_settings_.PeriodicSafe;
         // The interval is divided by 1000, e.g. 100 gives 0.1.
         mySectionController.GPS_Rate = (float)appController.OrGPS.Interval / 1000f;
         mySectionController.HasVraOption = appController.OrSettings.ActiveMachine.VRA.HasSelvodexVra;

         mySectionController.ValidationChanged += mySectionController_ValidationChanged;
         mySectionController.ActiveStatusChanged += mySectionController_StatusChanged;
         mySectionController.MainSwitchStatusChanged += mySectionController_StatusChanged;

         try
         {
            mySectionController.Initialize(MivatixEnvironment.GetFolderPath(MivatixEnvironment.SpecialFolder.CommonApplicationData));
         }
         catch (Exception ex)
         {
            WriteErrorMessageToTrace("Section Controller (SCU) initialization error: " + ex.Message);
         }
      }

      /// <summary>
      /// Only created when the device is enabled in settings; SetEventHandlers attaches its button
      /// and switch events later.
      /// </summary>
      private void initGrayhillController()
      {
         if (appController.OrSettings.ActiveMachine.ExtEvents.Grayhill.IsActive)
         {
            myGrayhillVDC = new Mivatix.Eldavo.Grayhill(myIsoBus);
            WriteLogMessage("Grayhill initialized");
         }
      }

      /// <summary>
      /// Only SocketCAN cards get the watchdog timer, with a 5000 ms interval.
      /// </summary>
      private void initWatchdog()
      {
         bool include_watchdog_ = appController.OrSettings.ActiveSystem.CanHardware == CanManufacturer.SocketCAN;

         if (include_watchdog_)
         {
            this.tmrHarwareWatchdog = new System.Windows.Forms.Timer { Interval = 5000 };
            this.tmrHarwareWatchdog.Tick += tmrHarwareWatchdog_Tick;
         }
      }

      /// <summary>
      /// Re-opens the card with the channel, bit rate and frame type it was first opened with; a
      /// Windows Forms timer ticks on the UI thread.
      /// </summary>
      private void tmrHarwareWatchdog_Tick(object sender, EventArgs e)
      {
         if (!Initialized) return;

         if (!myCanCard.Initialized)
         {
            WriteLogMessageToTrace("Re-initialize CAN hardware");
            myCanCard.Initialize(myCanCard.Channel, myCanCard.Baudrate, myCanCard.CanFrameType);
         }
      }

      /// <summary>
      /// Toggles section control on or off after license and configuration checks, in this order:
      /// registration license, sprayer software version for the TGSE type, boom validation. Only
      /// the first failing check shows its message. The caller must make sure mySectionController
      /// exists.
      /// </summary>
      public void SectionControllerActivateSwitch()
      {
         // Both license results are stored on the controller on every call, even when a later
         // check stops the toggle.
         mySectionController.EnableRegistration = appController.OrLic.HasActivation(Mivatix.Lic.CategoryId.SectionControlAdd_ON,
            Mivatix.Lic.ModuleId.IsobusRegistration);
         mySectionController.EnableCommands = appController.OrLic.HasActivation(Mivatix.Lic.CategoryId.SectionControlAdd_ON,
            Mivatix.Lic.ModuleId.IsobusSectionControl);

         if (!mySectionController.EnableRegistration)
         {
            appController.ShowMessageBox("msgInvalidLicense", null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
         }
         else
            if (mySectionController.Type == IbsSectionControllerType.SectionControlTgse && !mySectionController.ValidSprayerVersion)
            {
               appController.ShowMessageBox("msgSoftwareUpgradeRequired", null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (!mySectionController.Validated)
               {
                  appController.ShowMessageBox("msgInvalidConfiguration", null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
               }
         else
         {
            // allowOverwrite is true only while the active operation is valid. It is passed as the
            // inField argument, which chooses the field's overlap file over the shared
            // overlap.xml.
            bool inField = mySectionController.Active;
            bool allowOverwrite = !appController.OrFields.ActiveOperation.InValid;
               
			   if (inField)
            {
               // Deactivation is refused while any section is still ON; the first one found stops
               // the method with a message.
               for (int bi = 0; bi < mySectionController.Boom.Sections.Length; ++bi)
               {
                  if (mySectionController.Boom.Sections[bi].Status == OnOffStatus.ON)
                  {
                     appController.ShowMessageBox("msgCloseAllSections", null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                     return;
                  }
               }

               deactivateSectionController(allowOverwrite);
            }
            else
            {
               DialogResult res = appController.ShowMessageBox("lblSectionController", "msgClearOverlapData", MessageBoxButtons.YesNo,
                                                               MessageBoxIcon.Question);
               // Answering Yes clears the stored overlap and field coverage during activation; No
               // keeps them.
               bool clear_all = (res == DialogResult.Yes);

               activateSectionController(allowOverwrite, clear_all);

               // Loading 1600 or more overlap polygons only produces a warning; the controller
               // stays active.
               if (mySectionController.NumPolygons >= 1600)
               {
                  appController.ShowMessageBox("lblSectionController", "msgLowResourceLevel", MessageBoxButtons.OK, 
                                              MessageBoxIcon.Warning);
               }
            }
         }
      }

      /// <summary>
      /// Needs an existing, active section controller; otherwise it only shows a message. Each call
      /// flips the main switch.
      /// </summary>
      public void SectionControllerMainValveSwitch()
      {
         if (mySectionController == null || !mySectionController.Active)
         {
            appController.ShowMessageBox("msgSectionControlNotActivated", null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
         }
         else
         {
            mySectionController.MainSwitchStatus = !mySectionController.MainSwitchStatus;
         }
      }

      /// <summary>
      /// Only the press toggles the main switch; the call for a release does nothing.
      /// </summary>
      public void OnExternalMainValveSwitchEvent(object sender, bool isPressed)
      {
         if (isPressed)
         {
            appController.OrDebug.Write("External section controller button pressed");
            SectionControllerMainValveSwitch();
         }
      }

      /// <summary>
      /// The operation mode drives the main switch directly only for implement applications; other
      /// applications ignore the flag.
      /// </summary>
      public void OnOperationModeEvent(object sender, bool flag)
      {
         if (HasValidSectionControl && mySectionController.Active)
         {
            if (mySectionController.Boom.Application == ApplicationType.IMPLEMENTS)
            {
               mySectionController.MainSwitchStatus = flag;
            }
         }
      }

      /// <summary>
      /// In a field, the overlap polygons, boundary and headlands are loaded from the field, using
      /// the field's own overlap file when one is named and overlap.xml otherwise. Outside a field
      /// the tangent plane is updated from the tractor's current position before overlap.xml is
      /// loaded. Active is set last, after all data is in place.
      /// </summary>
      private void activateSectionController(bool inField, bool clearOverlap)
      {
         string overlapFile = Path.Combine(MivatixEnvironment.GetFolderPath(MivatixEnvironment.DataFolder.Overlap), "overlap.xml");

         appController.OrDebug.Write("Activate Section Controller");

         if (inField)
         {
            string fieldOverlapFile = appController.OrFields.ActiveField.OverlapDataFile;
            string currentOverlapFile = String.IsNullOrEmpty(fieldOverlapFile) ? overlapFile :
                                        Path.Combine(MivatixEnvironment.GetFolderPath(MivatixEnvironment.DataFolder.Overlap), fieldOverlapFile);
            appController.OrDebug.Write(" > OverlapDataFile: " + currentOverlapFile);
            appController.OrDebug.Write(" > ActiveField.Name: " + appController.OrFields.ActiveField.Name);

            mySectionController.LoadPolygonData(currentOverlapFile, appController.OrCrs);
            mySectionController.FieldControl.LoadFieldBoundary(appController.OrFields.ActiveField.Boundary, appController.OrCrs, 0.0f, appController.OrFields.ActiveField.Area);
            mySectionController.FieldControl.LoadHeadlandZones(appController.OrFields.ActiveOperation.HeadlandList);
         }
         else
         {
            Cartesian r_ = appController.OrVehicles.myTractor.NRP;
            // Converts the tractor's NRP to geodetic through the current plane, then updates the
            // plane with that point.
            Geodetic geoPos_ = appController.OrCrs.InverseTangentPlane(r_);
            appController.OrCrs.UpdateTangentPlane(geoPos_);

            appController.OrDebug.Write(" > OverlapDataFile: " + overlapFile);
            mySectionController.LoadPolygonData(overlapFile, appController.OrCrs);
         }

         // The section controller's polygons and the field coverage are cleared together.
         if (clearOverlap)
         {
            mySectionController.ClearPolygonData(true, false);
            appController.OrDebug.Write(" > Clear overlap data");

            appController.OrFields.ClearCoverage();
            appController.OrDebug.Write(" > Clear coverage data");
         }

         // IsoBusTractor sections keep their operation status; for every other type each section
         // is switched to On.
         if (mySectionController.Type != IbsSectionControllerType.IsoBusTractor)
         {
            for (int index = 0; index < mySectionController.Boom.NumberOfSections; index++)
            {
               mySectionController.Boom.Sections[index].OpStatus = OperationStatus.On;
            }
         }

         mySectionController.Active = true;
      }

      /// <summary>
      /// Active is cleared before saving. In a field with no overlap file yet, a new file name is
      /// generated in the overlap folder and stored on the field, so the next activation in that
      /// field loads the same file; otherwise overlap.xml is used. After saving, the polygons,
      /// boundary and headlands are all cleared.
      /// </summary>
      private void deactivateSectionController(bool inField)
      {
         mySectionController.Active = false;
         string dataFolder = MivatixEnvironment.GetFolderPath(MivatixEnvironment.DataFolder.Overlap);
         string overlapFile = Path.Combine(dataFolder, "overlap.xml");
         string fileName = appController.OrFields.ActiveField.OverlapDataFile;
         if (inField && String.IsNullOrEmpty(fileName))
         {
            // new file name
            appController.OrFields.ActiveField.OverlapDataFile = mySectionController.GenerateOverlapFileName(dataFolder);
            fileName = appController.OrFields.ActiveField.OverlapDataFile;
         }

         string currentOverlapFile = String.IsNullOrEmpty(fileName) ? overlapFile : Path.Combine(dataFolder, fileName);

         appController.OrDebug.Write("Deactivate Section Controller");
         appController.OrDebug.Write(" > OverlapDataFile: " + currentOverlapFile);
         appController.OrDebug.Write(" > ActiveField.Name: " + appController.OrFields.ActiveField.Name);
         appController.OrDebug.Write(" > ActiveOperation.Invalid: " + appController.OrFields.ActiveOperation.InValid);

         mySectionController.SavePolygonData(currentOverlapFile, appController.OrCrs, false);

         mySectionController.ClearPolygonData(true, true);

         mySectionController.FieldControl.ClearFieldBoundary();
         appController.OrOpenGL.SetSectionControllerBoundary(null);
         mySectionController.FieldControl.ClearHeadlandZones();
      }

      /// <summary>
      /// A valid boom sets the machine work width to the boom width and hands the controller to the
      /// graphics view before the status event is raised; losing validation only clears the
      /// graphics view.
      /// </summary>
      private void mySectionController_ValidationChanged(object sender, EventArgs e)
      {
         if (mySectionController.Boom.Validated)
         {
            appController.OrSettings.ActiveMachine.Workwidth.Machine = mySectionController.Boom.Width;
            appController.OrOpenGL.ValidateSectionController(mySectionController);

            if (SectionControllerStatusChanged != null) SectionControllerStatusChanged(this, EventArgs.Empty);
         }
         else
         {
            appController.OrOpenGL.InvalidateSectionController();
         }
      }

      private void mySectionController_StatusChanged(object sender, EventArgs e)
      {
         if (SectionControllerStatusChanged != null) SectionControllerStatusChanged(this, EventArgs.Empty);
      }

      /// <summary>
      /// Every status change that finds the TNC Online creates the implement controller and starts
      /// a bus scan.
      /// </summary>
      private void myTNC_StatusChanged(object sender, EventArgs e)
      {
         if (myTNC.Status == IbsDeviceStatus.Online)
         {
            initImplementNavigation();
            // The claims that answered the TNC's first request came before the bus handed on
            // frames; a scan now finds the devices (and partners) at the addresses they claimed.
            myTNC.StartBusScan();
         }
      }

      /// <summary>
      /// Runs each time a partner unit connects. The steering unit, both tractor IO controls and
      /// the MCU each get their handlers once, the first time that unit is ready, and the steering
      /// unit's direction and engage events share the MCU handlers. Steering hardware that reports
      /// the flagged type switches automatic CAN filtering on in the system settings. IMU sensor
      /// streams are requested on every call while the binary trace is logging.
      /// </summary>
      private void myTNC_PartnerConnection(object sender, EventArgs e)
      {
         if (myTNC.HasSTU && myTNC.IsStuReady && !flgHasStuEvents)
         {
            flgHasStuEvents = true;
            WriteLogMessage("Set event handler for " + myTNC.mySTU.Label);
            myTNC.mySTU.MachineDirectionChanged += myMCU_DrivingDirectionChanged;
            myTNC.mySTU.EngageAutoSteer += myMCU_AutoSteerButtonPressed;

            if (myTNC.mySTU.IsSauerDanfoss)
            {
               WriteLogMessage("Auto-enable CAN filter for Sauer-Danfoss steering systems");
               appController.OrSettings.ActiveSystem.AutoEnableCanFilter = true;
            }
         }
         if (myTNC.HasIOC && myTNC.IsIocReady && !flgHasTractorIoControlEvents)
         {
            flgHasTractorIoControlEvents = true;
            WriteLogMessage("Set event handler for " + myTNC.myIOC.Label);
            myTNC.myIOC.DinStatusChanged += appController.OrExternalEvents.OnDinStatusChanged_Tractor;
         }
         if (myTNC.HasIOC2 && myTNC.IsIoc2Ready && !flgHasTractorIoControlEvents2)
         {
            flgHasTractorIoControlEvents2 = true;
            WriteLogMessage("Set event handler for " + myTNC.myIOC2.Label);
            myTNC.myIOC2.DinStatusChanged += appController.OrExternalEvents.OnDinStatusChanged_Tractor;
         }
         if (myTNC.HasMCU && myTNC.IsMcuReady && !flgHasMcuEvents)
         {
            flgHasMcuEvents = true;
            WriteLogMessage("Set event handlers for " + myTNC.myMCU.Label);
            myTNC.myMCU.SteeringModeChanged += myMCU_SteeringModeChanged;
            myTNC.myMCU.DayNightModeChanged += myMCU_DayNightModeChanged;
            myTNC.myMCU.AutoSteerButtonPressed += myMCU_AutoSteerButtonPressed;
            myTNC.myMCU.ManualSteeringDetected += myMCU_ManualSteeringDetected;
            myTNC.myMCU.MachineDirectionChanged += myMCU_DrivingDirectionChanged;
            // Applies the MCU's current day/night mode at once rather than waiting for its first
            // change; the handler reads the mode from the sender argument.
            myMCU_DayNightModeChanged(myTNC.myMCU.DayNightMode, EventArgs.Empty);
         }
         if (myTNC.HasIMU && myTNC.IsImuReady && appController.OrBinTrace.IsLogging)
         {
            WriteLogMessage("Enable sensor messages for " + myTNC.myIMU.Label);
            myIsoBus.Send(myTNC.myIMU.RequestMessageStream(CommandByteId.RawOperationRecord));
            myIsoBus.Send(myTNC.myIMU.RequestMessageStream(CommandByteId.CalOperationRecord));
         }
      }

      /// <summary>
      /// Maps the steering unit's three power failure types to message keys; any other type shows
      /// the unknown-error key.
      /// </summary>
      private void myTNC_FailureDetected(object sender, FailureEventArgs e)
      {
         string message;

         switch (e.Type)
         {
            case FailureType.stu_ActuatorPower: message = "lblActPwrFailure"; break;
            case FailureType.stu_EcuPower: message = "lblEcuPwrFailure"; break;
            case FailureType.stu_SensorPower: message = "lblSensorPwrFailure"; break;
            default: message = "lblUnknownError"; break;
         }

         appController.ShowMessageBox("lblErrorMessage", message, MessageBoxButtons.OK, false, false, MessageBoxIcon.Warning);
      }

      private void myINC_StatusChanged(object sender, EventArgs e)
      {
         if (myINC.Status == IbsDeviceStatus.Online)
         {
            if (ImplementNavigationStatusChanged != null) ImplementNavigationStatusChanged(this, EventArgs.Empty);
         }
      }

      private void myINC_PartnerConnection(object sender, EventArgs e)
      {
         if (appController.OrSettings.ActiveMachine.ExtEvents.UseIoControlFromImu && myINC.HasIOC && myINC.IsIocReady && !flgHasImplementIoControlEvents)
         {
            flgHasImplementIoControlEvents = true;
            WriteLogMessage("Set event handlers for " + myINC.myIOC.Label);
            myINC.myIOC.DinStatusChanged += appController.OrExternalEvents.OnDinStatusChanged_Implement;
         }
          if (myINC.HasIMU && myINC.IsImuReady && appController.OrBinTrace.IsLogging)
          {
             WriteLogMessage("Enable sensor messages for " + myINC.myIMU.Label);
             myIsoBus.Send(myINC.myIMU.RequestMessageStream(CommandByteId.RawOperationRecord));
             myIsoBus.Send(myINC.myIMU.RequestMessageStream(CommandByteId.CalOperationRecord));
         }
      }

      /// <summary>
      /// Derives the controllers' identity number from the system serial by deleting every T, P and
      /// dash and parsing the rest, e.g. T12-345 gives 12345. An empty or non-numeric result, or a
      /// value above uint.MaxValue, gives 0 with an error trace. Replace runs outside the try, so
      /// only parse errors are caught.
      /// </summary>
      private uint getIdentityNumber()
      {
         uint id_number = 0;
         string part = appController.OrSettings.ActiveSystem.SerialNumber;

         part = part.Replace("T", "");
         part = part.Replace("P", "");
         part = part.Replace("-", "");

         try
         {
            id_number = uint.Parse(part);
         }
         catch (Exception)
         {
            WriteErrorMessageToTrace("Failed to retrieve identity number: " + appController.OrSettings.ActiveSystem.SerialNumber);
         }

         return id_number;
      }

      /// <summary>
      /// The sender carries the direction. When the setting allows it, this switches the vehicle to
      /// mechanical reverse detection, which also changes how Update judges heading validity, and
      /// sets Reverse from the reported direction.
      /// </summary>
      private void myMCU_DrivingDirectionChanged(object sender, EventArgs e)
      {
         if (!appController.OrSettings.ActiveMachine.IsoBus.MachineCtrl.MechanicalReverseDetection) return;

         DirectionStatus driving_direction_ = (DirectionStatus)sender;

         appController.OrVehicles.MechanicalReverseDetection = true;
         appController.OrVehicles.Reverse = driving_direction_ == DirectionStatus.Reverse;
      }

      /// <summary>
      /// Calls the navigation main switch; any result other than NoError is shown together with the
      /// main engage error message.
      /// </summary>
      private void myMCU_AutoSteerButtonPressed(object sender, EventArgs e)
      {
         EngageErrorType err = appController.OrNavigation.MainSwitch();
         if (err != EngageErrorType.NoError)
         {
            appController.DisplayEngageError (err, appController.OrNavigation.MainEngageErrorMessage);
         }
      }

      /// <summary>
      /// The sender carries the new mode; the D format logs the enum's numeric value, and L is
      /// logged in metres with two decimals.
      /// </summary>
      private void myMCU_SteeringModeChanged(object sender, EventArgs e)
      {
         SteeringStatus steeringStatus = (SteeringStatus)sender;

         appController.OrVehicles.myTractor.SteeringType = steeringStatus;

         WriteLogMessage(String.Format("SteeringMode changed: {0:D} (L={1:F2}m)", steeringStatus, appController.OrVehicles.myTractor.GpsHeading.L));

         if (SteeringModeChanged != null) SteeringModeChanged(this, EventArgs.Empty);
      }

      /// <summary>
      /// The sender is a bool: true disengages main auto-steer if it is engaged, and false does
      /// nothing.
      /// </summary>
      private void myMCU_ManualSteeringDetected(object sender, EventArgs e)
      {
         if ((bool)sender)
         {
            if (appController.OrNavigation.Main.Engaged)
            {
               appController.OrNavigation.Main.Disengage();
            }
         }
      }

      private void myMCU_DayNightModeChanged(object sender, EventArgs e)
      {
         bool isNight = (bool)sender;
         appController.SetDayNightMode(isNight);
      }

      /// <summary>
      /// The MCU beeper is switched off when steering stops; starting to steer leaves it alone.
      /// </summary>
      private void onAutoSteerChanged(object sender, bool issteering)
      {
         if (HasTNC && myTNC.IsMcuReady && !issteering)
         {
            myTNC.myMCU.Beeper = BeeperType.Off;
         }
      }

      /// <summary>
      /// Confirming an operation with a validated section controller runs the same toggle as the
      /// activate button.
      /// </summary>
      private void onOperationConfirmed()
      {
         if (HasValidSectionControl)
         {
            SectionControllerActivateSwitch();
         }
      }

      private void myCanCard_OnDiagnosticMessage(string message)
      {
         WriteLogMessage(String.Format("<HW>\t{0}", message));
      }

      /// <summary>
      /// Only a SocketCAN card is re-opened here, with its original settings, and only when it
      /// reports it is no longer initialized.
      /// </summary>
      private void myCanCard_HardwareStatusChanged(object sender, EventArgs e)
      {
         if (appController.OrSettings.ActiveSystem.CanHardware == CanManufacturer.SocketCAN)
         {
            if (!myCanCard.Initialized)
            {
               WriteLogMessageToTrace("Re-initialize SocketCAN hardware");
               myCanCard.Initialize(myCanCard.Channel, myCanCard.Baudrate, myCanCard.CanFrameType);
            }
         }
      }

      /// <summary>
      /// Appends to can.log in the debug folder; AutoFlush writes each line through at once. The
      /// *** line marks the start of each session in the appended file.
      /// </summary>
      private void StartDiagnosticLogging()
      {
         string fileName = Path.Combine(MivatixEnvironment.GetFolderPath(MivatixEnvironment.DiagnosticFolder.Debug), "can.log");
         logFile = new StreamWriter(fileName, true) { AutoFlush = true };
         flgDiagnosticLogging = true;
         WriteLogMessage("***");
         WriteLogMessage(String.Format("ObroRix CAN log: {0}", DateTime.Now.ToShortDateString()));
      }

      /// <summary>
      /// Each trace format starts only if it is enabled; raw frames are subscribed once, and only
      /// when at least one trace actually started.
      /// </summary>
      private void StartCanFrameLogging()
      {
         string folderPath = MivatixEnvironment.GetFolderPath(MivatixEnvironment.DiagnosticFolder.CanLog);

         if (appController.OrSettings.ActiveSystem.BlfLog)
         {
            BlfTrace.Start(folderPath, appController.OrSettings.ActiveUser.UtcOffset);
         }
         if (appController.OrSettings.ActiveSystem.AscLog)
         {
           CanTrace.Start (folderPath, appController.OrSettings.ActiveUser.UtcOffset);
         }

         if (BlfTrace.IsLogging || CanTrace.IsLogging)
         {
            myIsoBus.OnFrameHandler += WriteRawFrameData;
            WriteLogMessage("Subscribe for CAN logging");
         }
      }

      /// <summary>
      /// The flag is cleared first, then the writer is closed and nulled under the lock, so a
      /// callback thread cannot write to a closed writer. Afterwards whichever frame traces are
      /// running are stopped.
      /// </summary>
      private void StopLogFile()
      {
         flgDiagnosticLogging = false;

         lock (logLock)
         if (logFile != null)
         {
            logFile.Close();
            logFile = null;
         }

         if (BlfTrace.IsLogging) { BlfTrace.Stop(); }
         if (CanTrace.IsLogging) { CanTrace.Stop(); }
      }

      /// <summary>
      /// The timestamp is local time shifted by the user's UtcOffset hours, giving lines like
      /// 14:03:07.1234: message. Nothing is written before StartDiagnosticLogging or after
      /// StopLogFile.
      /// </summary>
      private void WriteLogMessage(string msg)
      {
         lock (logLock)
         if (flgDiagnosticLogging)
         {
            int utcOffset = appController.OrSettings.ActiveUser.UtcOffset;
            string s = string.Format("{0:HH:mm:ss.ffff}: {1}", DateTime.Now.AddHours(utcOffset), msg);
            logFile.WriteLine(s);
         }
      }

      /// <summary>
      /// Writes to both the application debug trace and can.log; the error variant below tags the
      /// debug entry as an error.
      /// </summary>
      private void WriteLogMessageToTrace(string msg)
      {
         appController.OrDebug.Write(msg);
         WriteLogMessage(msg);
      }

      private void WriteErrorMessageToTrace(string msg)
      {
         appController.OrDebug.Write(msg, EntryType.Error, EntryId.DASShare_ReadBuffer);
         WriteLogMessage(msg);
      }

      /// <summary>
      /// Static handler for every frame from myIsoBus; each running trace receives the frame tagged
      /// with the current canChannel.
      /// </summary>
      private static void WriteRawFrameData(CanFrame frame)
      {
         if (BlfTrace.IsLogging) { BlfTrace.WriteCanFrame(canChannel, frame); }
         if (CanTrace.IsLogging) { CanTrace.WriteCanFrame(canChannel, frame); }
      }

      /// <summary>
      /// Creates the injector only when it is enabled. It connects only if the bus is already
      /// ready, but Initialize and the element settings run either way. Errors go to can.log and
      /// the debug trace and are not rethrown.
      /// </summary>
      private void initLiquidFertilizerInjector()
      {
         HasLFI = appController.OrSettings.ActiveMachine.IsoBus.Lfi.Active;
         if (!HasLFI) return;

         IbsNAME lfi_name = new IbsNAME
         {
            SelfConfigurableAddress = false,
            ManufacturerCode = MC.JCaB_Electronic_Solutions,
            IndustryGroup = IG.AGRICULTURE,
            DeviceClass = DC.FERTILIZER,
            DeviceClassInstance = 0,
            IdentityNumber = 0,
            Function = 128,
            FunctionInstance = 0,
            EcuInstance = 0
         };

         myLFI = new LiquidFertilizerController(lfi_name, 108, myIsoBus) { Label = "LFI" };

         try
         {
            if ( myIsoBus.Ready )
            {
               myLFI.Connect();
            }

            myLFI.Initialize();

            myLFI.ElementWidth = appController.OrSettings.ActiveMachine.IsoBus.Lfi.ElementWidth;
            myLFI.DesiredRating = appController.OrSettings.ActiveMachine.IsoBus.Lfi.DesiredRating;
            myLFI.DesiredElementFlow = appController.OrSettings.ActiveMachine.IsoBus.Lfi.ElementFlow;
            myLFI.NumberOfElements = appController.OrSettings.ActiveMachine.IsoBus.Lfi.NumberOfElements;

            WriteLogMessageToTrace("Liquid Fertilizer Injector (LFI) initialized");
         }
         catch (Exception ex)
         {
            WriteLogMessage("Failed to initialize LFI");
            WriteLogMessage(ex.Message);
            appController.OrDebug.Write(ex.Message);
         }
      }

      /// <summary>
      /// Copies the three raster event flags to the IOC2 raster status and sends one message only
      /// if any of them changed; e.g. if only Signal1Event turned true, one raster status message
      /// goes out. It is public and is also called from OnCanSignal, so changes are sent between
      /// Update calls.
      /// </summary>
      public void updateGridSignals()
      {
         if (HasTNC && myTNC.HasIOC2 && myTNC.IsIoc2Ready)
         {
            bool msgchanged = false;
            if (myTNC.myIOC2.RasterStatus.PrimaryEventFlag != appController.OrRaster.CAN.Signal1Event)
            {
               myTNC.myIOC2.RasterStatus.PrimaryEventFlag = appController.OrRaster.CAN.Signal1Event;
               msgchanged = true;
            }

            if (myTNC.myIOC2.RasterStatus.SecondaryEventFlag != appController.OrRaster.CAN.Signal2Event)
            {
               myTNC.myIOC2.RasterStatus.SecondaryEventFlag = appController.OrRaster.CAN.Signal2Event;
               msgchanged = true;
            }

            if (myTNC.myIOC2.RasterStatus.Signal3EventFlag != appController.OrRaster.CAN.Signal3Event)
            {
               myTNC.myIOC2.RasterStatus.Signal3EventFlag = appController.OrRaster.CAN.Signal3Event;
               msgchanged = true;
            }

            if (msgchanged)
            {
               // The message goes from the TNC's source address to the IOC2's.
               myTNC.Send(myTNC.myIOC2.RasterStatus.ToIbsMessage(myTNC.SourceAddress, myTNC.myIOC2.SourceAddress));
            }
         }
      }

      public void OnCanSignal(object sender, EventArgs e)
      {
         updateGridSignals();
      }

      /// <summary>
      /// Returns 0 when IOC2 is absent or not ready; it expects myTNC to exist, because HasTNC is
      /// not checked.
      /// </summary>
      public ushort BulbDensityMeasured
      {
         get
         {
            if (myTNC.HasIOC2 && myTNC.IsIoc2Ready)
            {
               return myTNC.myIOC2.CounterStatus.Measured;
            }

            return 0;
         }
      }

      /// <summary>
      /// Same rule as BulbDensityMeasured, for the desired count.
      /// </summary>
      public ushort BulbDensityDesired
      {
         get
         {
            if (myTNC.HasIOC2 && myTNC.IsIoc2Ready)
            {
               return myTNC.myIOC2.CounterStatus.Desired;
            }

            return 0;
         }
      }
      /// <summary>
      /// Sends one extended frame with identifier 0x206; byte 4 is 1 to enable and 0 to disable,
      /// and the other bytes are fixed.
      /// </summary>
      public void SendZaltetixGpsControl(bool enable)
      {
         IbsMessage msg = new IbsMessage()
         {
            Identifier = 0x206,
            DLC        = 8,
            Type       = CanMsgType.Extended
         };
         msg.Data = new byte[msg.DLC];
         msg.Data[0] = 0x00;
         msg.Data[1] = 0x24;  // 0x24=36 = Zaltetix series
         msg.Data[2] = 0xA0;  // 0xA0=160
         msg.Data[3] = 0x00;
         msg.Data[4] = (byte)(enable ? 0x01 : 0x00);
         msg.Data[5] = 0x00;
         msg.Data[6] = 0x00;
         msg.Data[7] = 0x00;
         
         myIsoBus.Send(msg);
      }

      public void SendZaltetixFertilizerRate(float rate)
      {
         IbsMessage msg = new IbsMessage()
         {
            Identifier = 0x206,
            DLC        = 8,
            Type       = CanMsgType.Extended
         };

         // The rate is scaled by 100 and truncated toward zero, e.g. 12.349 becomes 1234.
         // BitConverter returns the bytes in machine order, so on little-endian hardware 12.5
         // gives 1250 = 0x04E2, which puts 0xE2 in byte 4 and 0x04 in byte 5.
         UInt32 rate2 = (UInt32)(rate * 100);
         byte[] bytes = BitConverter.GetBytes(rate2);

         msg.Data = new byte[msg.DLC];
         msg.Data[0] = 0x00;
         msg.Data[1] = 0x24;  // 0x24=36 = Zaltetix series
         msg.Data[2] = 0x06;  
         msg.Data[3] = 0x00;
         msg.Data[4] = bytes[0];
         msg.Data[5] = bytes[1];
         msg.Data[6] = bytes[2];
         msg.Data[7] = bytes[3]; 

         myIsoBus.Send(msg);
      }

      public void SendZaltetixPlantDistance(float plantDistance)
      {
         IbsMessage msg = new IbsMessage()
         {
            Identifier = 0x206,
            DLC        = 8,
            Type       = CanMsgType.Extended
         };

         // Scaled by 1000 and rounded to the nearest integer, e.g. 0.25 becomes 250.
         // Convert.ToUInt32 throws OverflowException for results out of range, and nothing in this
         // method catches it.
         UInt32 rate2 = Convert.ToUInt32(plantDistance * 1000);
         byte[] bytes = BitConverter.GetBytes(rate2);

         msg.Data = new byte[msg.DLC];
         msg.Data[0] = 0x00;
         msg.Data[1] = 0x24;  // 0x24=36 = Zaltetix series
         msg.Data[2] = 0x10;
         msg.Data[3] = 0x00;
         msg.Data[4] = bytes[0];
         msg.Data[5] = bytes[1];
         msg.Data[6] = bytes[2];
         msg.Data[7] = bytes[3]; 

         myIsoBus.Send(msg);
      }
   }
}
