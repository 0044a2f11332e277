/*
 * Connects a navigation device on the bus to its partner units (inertial sensor, steering
 * controller, machine controller and two IO controllers) and drives their periodic traffic. When
 * the base device goes Online, the subclass sets up its partners. Each partner's first connection
 * then starts its timers on the bus event generator: version and parameter polling, GPS time,
 * heading and speed, guidance commands, heartbeats and status messages. Incoming bus messages are
 * passed to the partner whose source address matches. The GPS values set through the properties
 * are stored in two message structs, and the timers resend their latest contents.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Mivatix.Ibs;

using Mivatix.Common;

namespace Mivatix.Eldavo
{
    public abstract class VehicleNavigationController : IbsDevice
    {
        #region Components
        /// <summary>
        /// The subclass's InitPartnerDevices is expected to assign these partner fields; a null
        /// field never matches in OnPartnerConnection, so that unit's timers never start.
        /// </summary>
        public DynamIQ myIMU;
        public SteeringController mySTU;
        public MachineController myMCU;
        /// <summary>
        /// Set only after both STU parameter reads in RequestStuInfo return without throwing, so
        /// the reads are retried every second until then.
        /// </summary>
        private bool flgRequestStuPrmsComplete;
        public IOController myIOC;
        public IOController myIOC2;
        /// <summary>
        /// Both message structs are held as fields and filled by the Gps* property setters, so each
        /// timer tick sends whatever values were set last.
        /// </summary>
        private GpsTimeUpdateMessage msgGpsTimeUpdate;
        private GpsHeadingAndSpeedUpdateMessage msgGpsUpdate;
        /// <summary>
        /// Shared guard between OnPartnerConnection and RequestStuInfo, so the 200 ms GPS heartbeat
        /// timer is registered only once even if both paths reach it.
        /// </summary>
        private bool flgGpsUpdatesEnabled;
        private bool hasIMU;
        private bool hasIOC;
        private bool hasIOC2;
        private IbsStuHardwareType stuType;
        private IbsMachineControllerType mcuType;
        private bool sendImplementTrackingState = false;
        private bool monitorActuatorPower = false;
        /// <summary>
        /// The ready flags go from false to true once, in OnPartnerConnection, and nothing here
        /// resets them; this keeps each partner's timers from being added twice.
        /// </summary>
        private bool imuReady = false;
        private bool stuReady = false;
        private bool mcuReady = false;
        private bool iocReady = false;
        private bool ioc2Ready = false;

        /// <summary>
        /// Prepare component interfaces.
        /// </summary>
        protected abstract void InitPartnerDevices();
        #endregion

        #region Events
        /// <summary>
        /// Raised only when the STU hardware type is OEM, because the handler is attached only in
        /// that case.
        /// </summary>
        public event EventHandler EngageAutoSteerRequest;
        public event EventHandler DisengageAutoSteerRequest;
        /// <summary>
        /// Relayed from the STU, and only for MIVATIX hardware, after the failure message has been
        /// logged under the STU's label.
        /// </summary>
        public event EventHandler<FailureEventArgs> FailureDetected;
        #endregion

        #region Constructors
        /// <summary>
        /// Subscribes to base events so that going Online starts partner setup and each partner
        /// connection starts its traffic.
        /// </summary>
        protected VehicleNavigationController(IbsNetworkManagement bus) : base(bus)
        {
            msgGpsTimeUpdate = new GpsTimeUpdateMessage();
            msgGpsUpdate = new GpsHeadingAndSpeedUpdateMessage();

            base.StatusChanged += new EventHandler(OnStatusChanged);
            base.PartnerConnection += new EventHandler(OnPartnerConnection);
        }
        #endregion

        #region IBS Handlers
        /// <summary>
        /// Routes a message to the first partner whose source address matches. Messages from
        /// unknown or not-ready partners are dropped. Parse exceptions are written to the status
        /// log and not rethrown.
        /// </summary>
        public override void HandleGlobalDestination(IbsMessage message)
        {
            if (Partners.Count == 0) return;

            try
            {
                IbsPartnerDevice pa = Partners.Find(delegate (IbsPartnerDevice p)
                {
                    return p.SourceAddress == message.SourceAddress;
                });

                if (pa != null && pa.Ready) pa.Parse(message);
            }
            catch (Exception e)
            {
                myIsoBus.WriteStatusUpdate(Label, e.Message);
            }
        }

        /// <summary>
        /// Same routing as HandleGlobalDestination: a matching ready partner parses the message,
        /// and exceptions are logged.
        /// </summary>
        public override void HandleGroupExtension(IbsMessage message)
        {
            if (Partners.Count == 0) return;

            try
            {
                IbsPartnerDevice pa = Partners.Find(delegate (IbsPartnerDevice p)
                {
                    return p.SourceAddress == message.SourceAddress;
                });

                if (pa != null && pa.Ready) pa.Parse(message);
            }
            catch (Exception e)
            {
                myIsoBus.WriteStatusUpdate(Label, e.Message);
            }
        }

        /// <summary>
        /// Same routing as the other handlers, for messages addressed to this device.
        /// </summary>
        public override void HandleDestinationSpecific(IbsMessage message)
        {
            if (Partners.Count == 0) return;

            try
            {
                IbsPartnerDevice pa = Partners.Find(delegate (IbsPartnerDevice p)
                {
                    return p.SourceAddress == message.SourceAddress;
                });

                if (pa != null && pa.Ready) pa.Parse(message);
            }
            catch (Exception e)
            {
                myIsoBus.WriteStatusUpdate(Label, e.Message);
            }
        }

        /// <summary>
        /// Overheard traffic is ignored.
        /// </summary>
        public override void HandleEavesDrop(IbsMessage message)
        {
        }
        #endregion

        /// <summary>
        /// Query a parameter from another device.
        /// </summary>
        public object QueryParameter(IbsEcu partner, UInt16 parameterId, Type parameterValueType)
        {
            // Returns the partner's stored value if it is available. Otherwise it logs the query,
            // sends a parameter request, and returns a zero of the requested type so the caller
            // can unbox it right away.
            object v;
            try
            {
                v = partner.GetParameterValue(parameterId);
            }
            catch (Exception)
            {
                myIsoBus.WriteStatusUpdate(Label,
                    string.Format("Query parameter 0x{0:X4} from 0x{1:X2} ({2})",
                    parameterId, partner.SourceAddress, partner.Label));

                // The request only goes out if the bus is ready, because Send checks that; the
                // real value arrives later through the partner's parsing.
                Send(partner.RequestParameter(parameterId));

                // Dummy value:
                if (parameterValueType == typeof(float)) v = (float)(0);
                else if (parameterValueType == typeof(byte)) v = (byte)(0);
                else if (parameterValueType == typeof(sbyte)) v = (sbyte)(0);
                else if (parameterValueType == typeof(int)) v = (int)(0);
                else if (parameterValueType == typeof(UInt16)) v = (UInt16)(0);
                else if (parameterValueType == typeof(UInt32)) v = (UInt32)(0);
                else if (parameterValueType == typeof(bool)) v = (bool)false;
                else v = 0;
            }

            // For types not listed above, the result is a boxed int 0, so unboxing it as any other
            // type throws.
            return v;
        }

        #region Send
        public void Send(IbsMessage message)
        {
            // Messages are silently discarded while the bus is not ready.
            if (myIsoBus.Ready)
            {
                myIsoBus.Send(message);
            }
        }
        #endregion

        private void OnPartnerConnection(object sender, EventArgs e)
        {
            // Each block below compares the connecting partner's NAME with one configured
            // component; one connection may satisfy several blocks if their NAMEs match.
            IbsPartnerDevice pa = (IbsPartnerDevice)sender;

            // IMU
            if (!IsImuReady && myIMU != null && myIMU.Equals(pa.NAME))
            {
                // Starts 1 Hz polling of IMU info and version. The version timer removes itself
                // once a version is known.
                IsImuReady = true;
                myIsoBus.MyEventGen.Add(1000, RequestDynamIQInfo, null, TimerMode.Periodic);
                myIsoBus.MyEventGen.Add(1000, RequestDynamIQVersion, null, TimerMode.Periodic);
                myIsoBus.WriteStatusUpdate(Label, "Start sending DynamIQ version request (1Hz)");

                if (!flgGpsUpdatesEnabled)
                {
                    flgGpsUpdatesEnabled = true;
                    // A 200 ms interval gives the 5 Hz rate; RequestStuInfo may also start this
                    // timer, so the shared flag is set first.
                    myIsoBus.MyEventGen.Add(200, GpsHeartBeatAndSpeedUpdate, null, TimerMode.Periodic);
                    myIsoBus.WriteStatusUpdate(Label, "Start sending GPS heart beat and speed updates (5Hz)");
                }
            }

            // STU
            if (!IsStuReady && mySTU != null && mySTU.Equals(pa.NAME))
            {
                IsStuReady = true;

                // Send guidance command (with/without optional ITS)
                uint guidanceInterval = (uint)(mySTU.IsSauerDanfoss ? 40 : 100);
                // Sauer-Danfoss units get 40 ms, which is 1000/40 = 25 Hz in the log line; other
                // units get 100 ms, which is 10 Hz.
                myIsoBus.MyEventGen.Add(guidanceInterval, GuidanceCommand, null, TimerMode.Periodic);
                myIsoBus.WriteStatusUpdate(Label, "Start sending Guidance Commands");
                if (SendImplementTrackingState) myIsoBus.WriteStatusUpdate(Label, "Start sending optional Implement Tracking Status");
                myIsoBus.WriteStatusUpdate(Label, string.Format("Message interval is {0}Hz", 1000 / guidanceInterval));

                // Passes the configured watchdog setting to the STU at connect time, so later
                // changes to MonitorActuatorPower do not reach it.
                mySTU.MonitorActuatorPower = MonitorActuatorPower;
                if (!MonitorActuatorPower) myIsoBus.WriteStatusUpdate(Label, "Disable actuator power watchdog");

                if (StuType == IbsStuHardwareType.MIVATIX)
                {
                    myIsoBus.MyEventGen.Add(1000, RequestStuInfo, null, TimerMode.Periodic);
                    myIsoBus.MyEventGen.Add(1000, RequestStuVersion, null, TimerMode.Periodic);
                    myIsoBus.WriteStatusUpdate(Label, "Start sending info request to STU (1Hz)");
                }

                // Disengage requests are relayed for every STU type. Engage requests come only
                // from OEM units, and failures and diagnostics only from MIVATIX units.
                mySTU.DisengageAutoSteer += OnDisengageAutoSteerRequest;
                if (StuType == IbsStuHardwareType.OEM) mySTU.EngageAutoSteer += OnEngageAutoSteerRequest;
                if (StuType == IbsStuHardwareType.MIVATIX)
                {
                    mySTU.FailureDetected += OnFailureDetected;
                    mySTU.DiagnosticMessageReceived += OnDiagnosticMessageReceived;
                }
            }

            // IOC
            if (!IsIocReady && myIOC != null && myIOC.Equals(pa.NAME))
            {
                IsIocReady = true;
                // A 5000 ms interval gives 0.2 Hz.
                myIsoBus.MyEventGen.Add(5000, IocHeartBeat, null, TimerMode.Periodic);
                myIsoBus.WriteStatusUpdate(Label, "Start sending heart-beat to IO Controller (0.2Hz)");
            }

            // IOC2
            if (!IsIoc2Ready && myIOC2 != null && myIOC2.Equals(pa.NAME))
            {
                IsIoc2Ready = true;
                // A 100 ms interval gives 10 Hz; IocStatusUpdate sends two to six messages per
                // tick.
                myIsoBus.MyEventGen.Add(100, IocStatusUpdate, null, TimerMode.Periodic);
                myIsoBus.WriteStatusUpdate(Label, "Start sending status updates to RCU (10Hz)");
            }

            // MCU
            if (!IsMcuReady && myMCU != null && myMCU.Equals(pa.NAME)) IsMcuReady = true;
        }

        private void OnDiagnosticMessageReceived(object sender, MessageEventArgs e)
        {
            myIsoBus.WriteStatusUpdate(mySTU.Label, e.Message);
        }

        private void OnFailureDetected(object sender, FailureEventArgs e)
        {
            myIsoBus.WriteStatusUpdate(mySTU.Label, e.Message);
            if (FailureDetected != null) FailureDetected(this, e);
        }

        private void OnStatusChanged(object sender, EventArgs e)
        {
            // Partner setup runs on every change to Online, so InitPartnerDevices may be called
            // more than once.
            if (Status == IbsDeviceStatus.Online)
            {
                InitPartnerDevices();
            }
        }

        private void OnEngageAutoSteerRequest(object sender, EventArgs e)
        {
            // Re-raises the STU's request with this controller as sender and empty arguments.
            if (EngageAutoSteerRequest != null) EngageAutoSteerRequest(this, EventArgs.Empty);
        }

        private void OnDisengageAutoSteerRequest(object sender, EventArgs e)
        {
            if (DisengageAutoSteerRequest != null) DisengageAutoSteerRequest(this, EventArgs.Empty);
        }

        private void RequestDynamIQVersion(object sender, EventArgs e)
        {
            // A version of 0.0.0 means not yet received. Once a version is known, it is logged and
            // the timer removed; until then a version request is sent each second.
            if (!myIMU.SoftwareVersion.Equals(new Version(0, 0, 0)))
            {
                myIsoBus.WriteStatusUpdate(Label, string.Format("DynamIQ v{0} found: 0x{1:X2}", myIMU.SoftwareVersion.ToString(3), myIMU.SourceAddress));
                myIsoBus.MyEventGen.Remove(RequestDynamIQVersion);
            }
            else Send(myIMU.RequestVersion());
        }

        private void RequestDynamIQInfo(object sender, EventArgs e)
        {
            if (myIMU.HasMissingParameters)
            {
                // Sends one request per missing parameter. The log shows Data[1] and Data[2] as
                // the parameter id, so a message with Data [x, 0x12, 0x34] logs 0x1234.
                IbsMessage[] temp = myIMU.RequestMissingParameters();
                for (int j = 0; j < temp.Length; j++)
                {
                    myIsoBus.WriteStatusUpdate(Label, string.Format("Request missing IMU parameter: 0x{0:X2}{1:X2}", temp[j].Data[1], temp[j].Data[2]));
                    Send(temp[j]);
                }
            }
        }

        private void RequestStuVersion(object sender, EventArgs e)
        {
            // Same polling as for the IMU, except the version request is also sent on the tick
            // that removes the timer.
            if (!mySTU.SoftwareVersion.Equals(new Version(0, 0, 0)))
            {
                myIsoBus.WriteStatusUpdate(Label, string.Format("Steering Controller v{0} found: 0x{1:X2}", mySTU.SoftwareVersion.ToString(3), mySTU.SourceAddress));
                myIsoBus.MyEventGen.Remove(RequestStuVersion);
            }

            Send(mySTU.RequestVersion());
        }

        private void RequestStuInfo(object sender, EventArgs e)
        {
            // Request parameters from STU (STU530 only) once:
            if (mySTU.HardwareType == IbsStuHardwareType.MIVATIX && !flgRequestStuPrmsComplete)
            {
                try
                {
                    // Each read may throw while its value is missing; the catch below leaves the
                    // flag false so the reads are retried on the next 1 Hz tick.
                    mySTU.GetParameterValue((UInt16)SteeringController.ParameterId.StuType);
                    mySTU.GetParameterValue((UInt16)SteeringController.ParameterId.SteerDetectionType);
                    flgRequestStuPrmsComplete = true;
                }
                catch (Exception)
                {
                }
            }

            // Start heartbeat for non-AgGPS partner
            if ((mySTU.IsDiskController || mySTU.IsPloughController || mySTU.IsSideShiftController) && !flgGpsUpdatesEnabled)
            {
                flgGpsUpdatesEnabled = true;
                myIsoBus.MyEventGen.Add(200, GpsHeartBeatAndSpeedUpdate, null, TimerMode.Periodic);
                myIsoBus.WriteStatusUpdate(Label, "Start sending GPS heart beat and speed updates (5Hz)");
            }

            // Missing STU parameters are re-requested every tick until the STU no longer reports
            // any missing.
            if (mySTU.HasMissingParameters)
            {
                IbsMessage[] temp = mySTU.RequestMissingParameters();
                for (int j = 0; j < temp.Length; j++)
                {
                    myIsoBus.WriteStatusUpdate(Label, string.Format("Request missing STU parameter: 0x{0:X2}{1:X2}", temp[j].Data[1], temp[j].Data[2]));
                    Send(temp[j]);
                }
            }
        }

        /// <summary>
        /// Public and not scheduled here, so the caller decides when heading and speed go to the
        /// IMU; nothing is sent before the IMU is ready or in other operating states.
        /// </summary>
        public void GpsHeadingAndSpeedUpdate(object sender, EventArgs e)
        {
            if (!IsImuReady) return;

            if (myIMU.Status == DynamIQ.OperatingStatus.Normal ||
                myIMU.Status == DynamIQ.OperatingStatus.WaitingForHeadingUpdate)
            {
                // Versions from 0.3.2 up get every update. Older versions get an update only with
                // the forward, heading-valid combination below.
                if (myIMU.SoftwareVersion.CompareTo(new Version(0, 3, 2)) >= 0) // DynamIQ v0.3.2 and higher
                {
                    Send(msgGpsUpdate.ToIbsMessage(myIMU.MasterAddress, myIMU.SourceAddress));
                }
                else // DynamIQ v0.3.0
                {
                    if ((int)Reverse == 0 && (int)GpsHeadingValid == 1) // Don't send updates in reverse
                    {
                        Send(msgGpsUpdate.ToIbsMessage(myIMU.MasterAddress, myIMU.SourceAddress));
                    }
                }
            }
        }

        /// <summary>
        /// Runs every 200 ms. GPS time goes to the IMU when it is ready; heading and speed go to
        /// the STU only when it is a disk, plough or side-shift controller.
        /// </summary>
        private void GpsHeartBeatAndSpeedUpdate(object sender, EventArgs e)
        {
            if (IsImuReady)
            {
                // Addresses use the partner's MasterAddress as source and its SourceAddress as
                // destination.
                Send(msgGpsTimeUpdate.ToIbsMessage(myIMU.MasterAddress, myIMU.SourceAddress));
            }

            if (IsStuReady && (mySTU.IsDiskController || mySTU.IsPloughController || mySTU.IsSideShiftController))
            {
                Send(msgGpsUpdate.ToIbsMessage(mySTU.MasterAddress, mySTU.SourceAddress));
            }
        }

        /// <summary>
        /// Scheduled at 25 Hz or 10 Hz depending on the STU. The implement tracking message is
        /// added per tick, so toggling SendImplementTrackingState takes effect right away.
        /// </summary>
        private void GuidanceCommand(object sender, EventArgs e)
        {
            Send(mySTU.GuidanceCommand());
            if (SendImplementTrackingState) Send(mySTU.ImplementTrackingState());
        }

        private void IocHeartBeat(object sender, EventArgs e)
        {
            Send(myIOC.HeartBeat());
        }

        private void IocStatusUpdate(object sender, EventArgs e)
        {
            // Swath and ObroRix status are always sent; the four flags below each add one more
            // message.
            Send(myIOC2.SwathStatus.ToIbsMessage(SourceAddress, myIOC2.SourceAddress));
            Send(myIOC2.ObroRixStatus.ToIbsMessage(SourceAddress, myIOC2.SourceAddress));

            if (IncludeRasterStatus) Send(myIOC2.RasterStatus.ToIbsMessage(SourceAddress, myIOC2.SourceAddress));
            if (IncludeVraStatus) Send(myIOC2.VraStatus.ToIbsMessage(SourceAddress, myIOC2.SourceAddress));
            if (IncludeDepthControl) Send(myIOC2.DepthControl.ToIbsMessage(SourceAddress, myIOC2.SourceAddress));
            if (IncludeDistanceStatus) Send(myIOC2.DistanceStatus.ToIbsMessage(SourceAddress, myIOC2.SourceAddress));
        }

        public bool HasIMU
        {
            get
            {
                return hasIMU;
            }
            set
            {
                hasIMU = value;
            }
        }

        public bool HasSTU
        {
            get
            {
                // Derived from StuType instead of stored, so setting StuType to None makes HasSTU
                // false.
                return StuType != IbsStuHardwareType.None;
            }
        }

        public bool HasMCU
        {
            get
            {
                // Derived from McuType in the same way.
                return McuType != IbsMachineControllerType.None;
            }
        }

        public bool HasIOC
        {
            get
            {
                return hasIOC;
            }
            set
            {
                hasIOC = value;
            }
        }

        public bool HasIOC2
        {
            get
            {
                return hasIOC2;
            }
            set
            {
                hasIOC2 = value;
            }
        }

        /// <summary>
        /// Read when the STU connects, to choose which timers and event handlers to set up, so it
        /// must be set before then.
        /// </summary>
        public IbsStuHardwareType StuType
        {
            get
            {
                return stuType;
            }
            set
            {
                stuType = value;
            }
        }

        public IbsMachineControllerType McuType
        {
            get
            {
                return mcuType;
            }
            set
            {
                mcuType = value;
            }
        }

        /// <summary>
        /// Read on every guidance tick, and also once at STU connect for logging.
        /// </summary>
        public bool SendImplementTrackingState
        {
            get
            {
                return sendImplementTrackingState;
            }
            set
            {
                sendImplementTrackingState = value;
            }
        }

        public bool MonitorActuatorPower
        {
            get
            {
                return monitorActuatorPower;
            }
            set
            {
                monitorActuatorPower = value;
            }
        }

        /// <summary>
        /// Read-only from outside; set to true once when the matching partner connects.
        /// </summary>
        public bool IsImuReady
        {
            get
            {
                return imuReady;
            }
            private set
            {
                imuReady = value;
            }
        }

        public bool IsStuReady
        {
            get
            {
                return stuReady;
            }
            private set
            {
                stuReady = value;
            }
        }

        public bool IsMcuReady
        {
            get
            {
                return mcuReady;
            }
            private set
            {
                mcuReady = value;
            }
        }

        public bool IsIocReady
        {
            get
            {
                return iocReady;
            }
            private set
            {
                iocReady = value;
            }
        }

        public bool IsIoc2Ready
        {
            get
            {
                return ioc2Ready;
            }
            private set
            {
                ioc2Ready = value;
            }
        }

        /// <summary>
        /// Write-only; updates the stored time-of-week that the next 5 Hz tick sends.
        /// </summary>
        public uint GpsTow
        {
            set
            {
                msgGpsTimeUpdate.TOW = value;
            }
        }

        /// <summary>
        /// In metres per second; encoded in 0.001 steps, so 2.5 m/s goes out as 2500.
        /// </summary>
        public float GpsSpeed
        {
            set
            {
                msgGpsUpdate.Speed = value;
            }
        }

        /// <summary>
        /// Encoded in 0.01 steps, so 123.45 goes out as 12345.
        /// </summary>
        public float GpsHeading
        {
            set
            {
                msgGpsUpdate.Heading = value;
            }
        }

        public OkayStatus GpsHeadingValid
        {
            get
            {
                return msgGpsUpdate.HeadingValid;
            }
            set
            {
                msgGpsUpdate.HeadingValid = value;
            }
        }

        public OkayStatus Reverse
        {
            get
            {
                return msgGpsUpdate.Reverse;
            }
            set
            {
                msgGpsUpdate.Reverse = value;
            }
        }

        public OkayStatus PositionFix
        {
            get
            {
                return msgGpsUpdate.PositionFix;
            }
            set
            {
                msgGpsUpdate.PositionFix = value;
            }
        }

        /// <summary>
        /// Setters are public but getters private, so only IocStatusUpdate reads these two flags.
        /// </summary>
        public bool IncludeRasterStatus { private get; set; }
        public bool IncludeVraStatus { private get; set; }
        public bool IncludeDepthControl { get; set; }
        public bool IncludeDistanceStatus { get; set; }

        /// <summary>
        /// Five-byte message: a leading byte 12, then the time-of-week in bytes 1 to 4.
        /// </summary>
        private struct GpsTimeUpdateMessage
        {
            #region Variables
            UInt32 tow;
            #endregion

            public UInt32 TOW
            {
                private get { return tow; }
                set { tow = value; }
            }

            /// <summary>
            /// The da argument becomes PDU_Specific, so the message is addressed to that device.
            /// </summary>
            public IbsMessage ToIbsMessage(byte sa, byte da)
            {
                IbsMessage msg = new IbsMessage();
                msg.DLC = 5;
                msg.SourceAddress = sa;
                msg.Data = new byte[msg.DLC];
                msg.Priority = IbsPriority.VeryLow;
                msg.ParameterGroupNumber = new IbsParameterGroupNumber() { PDU_Format = 239, PDU_Specific = da };
                msg.Data[0] = 12;
                // BitConverter uses the machine's byte order, so on a little-endian host the TOW
                // goes out least significant byte first.
                Array.Copy(BitConverter.GetBytes(TOW), 0, msg.Data, 1, 4);
                return msg;
            }
        }

        /// <summary>
        /// Six-byte message: leading byte 5, heading in bytes 1 and 2, speed in bytes 3 and 4, and
        /// three status fields packed into byte 5.
        /// </summary>
        private struct GpsHeadingAndSpeedUpdateMessage
        {
            #region Private constants
            private const float HEADING_RES = 0.01f;
            private const float SPEED_RES = 0.001f;
            #endregion

            #region Variables
            private float heading;
            private float speed;
            private OkayStatus reverse;
            private OkayStatus headingValid;
            private OkayStatus positionFix;
            #endregion

            public float Heading
            {
                private get { return heading; }
                set { heading = value; }
            }

            /// <summary>
            /// [m/s]
            /// </summary>
            public float Speed
            {
                private get { return speed; }
                set { speed = value; }
            }

            public OkayStatus Reverse
            {
                get { return reverse; }
                set { reverse = value; }
            }

            public OkayStatus HeadingValid
            {
                get { return headingValid; }
                set { headingValid = value; }
            }

            public OkayStatus PositionFix
            {
                get { return positionFix; }
                set { positionFix = value; }
            }

            public IbsMessage ToIbsMessage(byte sa, byte da)
            {
                IbsMessage msg = new IbsMessage();
                msg.DLC = 6;
                msg.SourceAddress = sa;
                msg.Data = new byte[msg.DLC];
                msg.Priority = IbsPriority.VeryLow;
                msg.ParameterGroupNumber = new IbsParameterGroupNumber() { PDU_Format = 239, PDU_Specific = da };
                msg.Data[0] = 5;
                // Values are scaled and cast to UInt16, so they fit only for headings of 0 to
                // 655.35 and speeds of 0 to 65.535 m/s; for example, 90.0 becomes 9000.
                Array.Copy(BitConverter.GetBytes((UInt16)(Heading / HEADING_RES)), 0, msg.Data, 1, 2);
                Array.Copy(BitConverter.GetBytes((UInt16)(Speed / SPEED_RES)), 0, msg.Data, 3, 2);
                // Reverse takes the low bits, HeadingValid starts at bit 2 and PositionFix at bit
                // 4, so each field keeps its own two bits when its value is below 4.
                msg.Data[5] = (byte)Reverse;
                msg.Data[5] |= (byte)((byte)HeadingValid << 2);
                msg.Data[5] |= (byte)((byte)PositionFix << 4);
                return msg;
            }
        }
    }
}
