/*
 * Links the application controller to a device on a serial line. Once connected, a 100 ms timer
 * sends status frames built from navigation, vehicle, field, raster and GPS data, and a separate
 * polling thread decodes the frames that come back. Each outgoing frame comes from a status
 * message object's Write, gets its last byte set by calculateChecksum, and goes out through
 * sendMessage. Incoming bytes collect in a buffer that parseSerialData scans for a two-byte start
 * marker, checks with validateChecksum and dispatches by message ID. Remote digital inputs are
 * compared with their previous snapshot and turned into navigation calls, offset changes and the
 * External events.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Timers;
using Mivatix.Common;
using Mivatix.Dbg;
using Mivatix.Gps;
using Mivatix.Scm;

namespace ObroRix.Classes {
    

    /// <summary>
    /// Owns the port, the timer and the read loop, so Dispose is what finally releases the port and
    /// stops the trace log.
    /// </summary>
    public sealed class SCMController : IDisposable {
        /// <summary>
        /// Raised from parseSerialData with the decoded property id, type and value of each valid
        /// Property frame, on the serial read thread.
        /// </summary>
        private delegate void PropertyReceivedHandler(short id, byte type, object value);
        private event PropertyReceivedHandler PropertyReceived;

        /// <summary>
        /// These events are raised only from handleRemoteEvents, which runs on the serial read
        /// thread, so handlers run there and not on the thread that called Connect.
        /// </summary>
        public event ExternalEventHandler ExternalMainGoEvent;
        public event ExternalEventHandler ExternalAuxGoEvent;
        public event ExternalEventHandler ExternalOffsetEvent;
        public event ExternalEventHandler ExternalDriveEvent;
        public event ExternalEventHandler ExternalStopEvent;
        public event ExternalEventHandler OperationModeEvent;

        private bool transmitting;      // to skip transmit if still transmitting
        private bool readFromPort;
        private int cntTransmits;       // counts the transmit cycles
        /// <summary>
        /// Counts timer ticks dropped because the previous tick was still sending. Reset in Connect
        /// and logged by Disconnect.
        /// </summary>
        private int cntSkippedTransmits;

        /// <summary>
        /// Its IsOpen state backs Connected and gates sendMessage, so closing the port silences
        /// every send path.
        /// </summary>
        private readonly ExtSerialPort comPort;
        private readonly Controller appController;

        /// <summary>
        /// Elapsed runs on thread-pool threads, so a slow tick can overlap the next one; the
        /// transmitting flag handles that.
        /// </summary>
        private readonly System.Timers.Timer transmitTimer;

        private readonly Dictionary<ScmPropertyIds, string> props;  // all received

        /// <summary>
        /// These objects double as outgoing buffers that the send methods refill from the
        /// controller on every tick. The read thread also fills the position, attitude and bulb
        /// counter ones from incoming frames.
        /// </summary>
        public PositionStatusMsg TractorPositionStatus;
        public AttitudeStatusMsg TractorAttitudeStatus;
        public ObroRixStatusMsg ObroRixStatus;
        public RasterStatusMsg RasterStatus;
        public GpsStatusMsg GpsStatus;
        public BulbCounterStatusMsg BulbCounterStatus;
        public RemoteDigitalInputStatusMsg RemoteDinStatus;
        /// <summary>
        /// Holds the input states last acted on. Each comparison in handleRemoteEvents copies the
        /// new state in, so an action fires once per change rather than once per received frame.
        /// </summary>
        private RemoteDigitalInputStatusMsg prevRemoteDinStatus;

        /// <summary>
        /// Bit mask of ScmMessageType flags. A message is sent only when all of its bits are set
        /// here (see isMsgEnabled).
        /// </summary>
        public int Messages {
            get; set;
        }
        /// <summary>
        /// When true, the status flags and GPS frames go out on every tick and the field and task
        /// property strings on every tenth tick, whatever Messages holds.
        /// </summary>
        public bool LinkWithBulbCounter {
            get; set;
        }

        public bool Connected {
            get { return comPort.IsOpen; }
        }
        /// <summary>
        /// Counts received frames whose checksum did not match. It is reset at each Connect, so it
        /// covers one connection.
        /// </summary>
        public int CrcErrors {
            get;
            private set;
        }

        /// <summary>
        /// Only builds objects here; the port stays closed and the timer idle until Connect. Trace
        /// logging starts here when the active machine enables it, and Dispose stops it.
        /// </summary>
        public SCMController(Controller controller) {
            comPort = new ExtSerialPort();
            comPort.ErrorReceived += comPort_ErrorReceived;

            appController = controller;

            // 100 ms is the base rate for the high-speed frames; the property strings go every
            // tenth tick, about once a second.
            transmitTimer = new System.Timers.Timer(100);
            transmitTimer.Elapsed += tranmitTimer_Elapsed;

            if (appController.OrSettings.ActiveMachine.SCM.DiagnosticLogging) {
                ScmTrace.Start(MivatixEnvironment.GetFolderPath(MivatixEnvironment.DiagnosticFolder.ScmLog));
                appController.OrDebug.Write("SCM logging is enabled. Use it with care.", EntryType.Warning, EntryId.SCMLoggingEnabled);
            }

            TractorPositionStatus = new PositionStatusMsg();
            TractorAttitudeStatus = new AttitudeStatusMsg();
            ObroRixStatus = new ObroRixStatusMsg();
            RasterStatus = new RasterStatusMsg();
            GpsStatus = new GpsStatusMsg();
            BulbCounterStatus = new BulbCounterStatusMsg();

            props = new Dictionary<ScmPropertyIds, string>();
        }

        /// <summary>
        /// Calls Disconnect first, so connecting again stops the old timer and read loop before the
        /// port settings change.
        /// </summary>
        public void Connect(string port, int baudrate) {
            Disconnect();

            ScmTrace.Write(string.Format("Opening serial port {0}:{1}...", port, baudrate));
            comPort.PortName = port;
            comPort.BaudRate = baudrate;
            comPort.Parity = System.IO.Ports.Parity.None;
            comPort.StopBits = System.IO.Ports.StopBits.One;
            comPort.DataBits = 8;
            comPort.Handshake = System.IO.Ports.Handshake.None;
            comPort.ReadTimeout = 1000;
            comPort.WriteTimeout = 1000;

            try {
                // Reset before Open, so the count starts at zero even if opening fails.
                CrcErrors = 0;
                comPort.Open();
                ScmTrace.Write(string.Format("{0} is open: {1}", port, comPort.IsOpen));

                // Transmit SCM messages continuously
                ScmTrace.Write("Starting the transmit timer...");
                // Only reached when Open succeeds. If it throws, neither the timer nor the read
                // thread starts, and the catch only logs the error.
                transmitTimer.Start();
                cntSkippedTransmits = 0;

                // Start serial receive thread
                ScmTrace.Write("Starting the read thread...");
                // Must be set before the thread starts, or readSerialData would see false and exit
                // at once.
                readFromPort = true;
                // A new thread on each Connect, not kept in a field; it ends when Disconnect
                // clears readFromPort. Threads created like this are foreground threads, so the
                // process cannot exit while the loop runs.
                var receiveThread = new Thread(readSerialData);
                receiveThread.Start();

                appController.OrDebug.Write(string.Format("SCM {0} opened", comPort.PortName));
            }
            catch (System.Exception ex) {
                ScmTrace.Write("Failed to open serial port: " + ex.Message);
                appController.OrDebug.Write("Serial communication error", EntryType.Error, EntryId.SerialCommError); 
                appController.OrDebug.Write(ex.Message);
            }
        }

        /// <summary>
        /// When the port is already closed it only traces, so Connect and Dispose can call it
        /// unconditionally.
        /// </summary>
        public void Disconnect() {
            if (comPort.IsOpen) {
                ScmTrace.Write("Disconnecting...");
                // Cleared first so the read loop leaves on its next pass instead of polling a
                // closed port.
                readFromPort = false;

                // Stop transmit timer
                transmitTimer.Stop();

                // Close port
                comPort.Close();
                ScmTrace.Write("Disconnected");

                appController.OrDebug.Write(string.Format("SCM {0} closed", comPort.PortName));
                appController.OrDebug.Write(string.Format("Number of skipped transmits: {0}", cntSkippedTransmits));
            }
            else {
                ScmTrace.Write("Can not disconnect - Not connected");
            }
        }

        /// <summary>
        /// CRC totals are traced before disconnecting, and ScmTrace.Stop comes last so the
        /// disconnect messages are still logged.
        /// </summary>
        public void Dispose() {
            ScmTrace.Write("Disposing...");
            ScmTrace.Write(string.Format("CRC errors: {0}", CrcErrors));

            Disconnect();

            comPort.Dispose();
            transmitTimer.Dispose();
            ScmTrace.Stop();
        }

        /// <summary>
        /// Each tick sends up to five high-rate frames selected by Messages and
        /// LinkWithBulbCounter, plus the property strings every tenth tick. A write failure inside
        /// sendMessage disconnects, and later sends in the same tick then return early.
        /// </summary>
        private void tranmitTimer_Elapsed(object sender, ElapsedEventArgs e) {
            if (!transmitting) { // stil sending the previous messages?
                transmitting = true;

                // High speed messages
                // - Tractor position
                // - Tractor attitude
                // - Raster status
                // - ObroRix status
                // - GPS status

                if (isMsgEnabled(ScmMessageType.TractorStatus)) sendMsg_TractorPOS();
                if (isMsgEnabled(ScmMessageType.AttitudeStatus)) sendMsg_TractorRPY();
                if (isMsgEnabled(ScmMessageType.RasterStatus)) sendMsg_RasterStatus();
                if (isMsgEnabled(ScmMessageType.StatusFlags) || LinkWithBulbCounter) sendMsg_StatusFlags();
                if (isMsgEnabled(ScmMessageType.GpsStatus) || LinkWithBulbCounter) sendMsg_GpsStatus();

                // Lowest speed messages
                if (cntTransmits % 10 == 0) {
                    if (LinkWithBulbCounter) {
                        sendMsg_Property(ScmPropertyIds.GUIDANCE_FIELD_NAME);
                        sendMsg_Property(ScmPropertyIds.CropRegistrationInputField1);
                        sendMsg_Property(ScmPropertyIds.CropRegistrationInputField2);
                        sendMsg_Property(ScmPropertyIds.CropRegistrationInputField3);
                        sendMsg_Property(ScmPropertyIds.CropRegistrationInputField4);
                        sendMsg_Property(ScmPropertyIds.CropRegistrationInputField5);
                        sendMsg_Property(ScmPropertyIds.CropRegistrationInputField6);
                        sendMsg_Property(ScmPropertyIds.TASK_PROPERTY_COMMENT);
                    }
                }

                // Increments and wraps in one step, for example 9 becomes 10 % 10 = 0.
                cntTransmits = ++cntTransmits % 10;
                // Cleared only after every send has returned. sendMessage catches write errors, so
                // a failed write does not leave the flag set.
                transmitting = false;
            }
            else {
                // A skipped tick does not advance cntTransmits, so skips stretch the interval
                // between property sends.
                ++cntSkippedTransmits;
            }
        }

        private void comPort_ErrorReceived(object sender, System.IO.Ports.SerialErrorReceivedEventArgs e) {
            ScmTrace.Write(string.Format("Serial port error: {0}", e.EventType));
        }
        
        /// <summary>
        /// Requires every bit of msgType to be set. For example, a type value of 4 with Messages =
        /// 5 gives 5 &amp; 4 = 4, so it is enabled; with Messages = 1 it gives 0, so it is not.
        /// </summary>
        private bool isMsgEnabled(ScmMessageType msgType) {
            return ((Messages & (int)msgType) == (int)msgType);
        }

        //- read everything in one go into the buffer
        //- find and extract direction messages - incomplete parts will be returned
        //- move leftovers to the beginning of the buffer
        #region InDirectionMessages

        private void readSerialData() {
            // bytesInBuffer carries the unparsed tail that parseSerialData hands back, so a frame
            // split across two reads is completed on the next pass.
            var bytesInBuffer = 0;
            // Sized to the port's ReadBufferSize, and reads are capped to the free space so
            // leftovers plus new bytes fit.
            var buffer = new byte[comPort.ReadBufferSize];

            while (readFromPort) {
                try {
                    int availableBytes = comPort.BytesToRead;
                    // After the capped read, the whole filled region goes to parseSerialData,
                    // whose return value becomes the new fill level.
                    if (availableBytes != 0) {
                        // Check buffer overflow
                        if (availableBytes > (comPort.ReadBufferSize - bytesInBuffer)) {
                            // Example: with a 4096-byte buffer holding 4000 leftover bytes and 300
                            // available, only 96 are read; the rest stay in the port for a later
                            // pass.
                            availableBytes = comPort.ReadBufferSize - bytesInBuffer;
                        }

                        // Read serial port
                        comPort.Read(buffer, bytesInBuffer, availableBytes);

                        // Parse data
                        bytesInBuffer = parseSerialData(ref buffer, bytesInBuffer + availableBytes);
                    }
                }
                catch (TimeoutException) {
                    // A timeout is only traced; the loop keeps going.
                    ScmTrace.Write("Read time-out exception!");
                }

                // Polling every 10 ms bounds how long the loop takes to see readFromPort go false.
                Thread.Sleep(10);
            }

            ScmTrace.Write("Exit serial read thread");
        }

        // Returns number of bytes left overs (uncompleted data)
        private int parseSerialData(ref byte[] buffer, int length) {
            // A frame is 0x24 0x40, a two-byte big-endian ID, a one-byte payload length L, L
            // payload bytes and one checksum byte: 6 + L bytes in all. endIndex marks where
            // unprocessed data begins and decides what is kept for the next call.
            var endIndex = 0;

            var startIndex = 0;
            // Stops once fewer than seven bytes remain from startIndex, so a tail that may hold a
            // partial header is kept. The marker test advances startIndex by one, so a scan
            // without a match moves one byte per pass; with length 20 and no marker it ends at 14,
            // keeping 6 bytes.
            while (startIndex < length - 6) {
                // Find start of frame
                if (((buffer[startIndex] << 8) | buffer[++startIndex]) == 0x2440) {
                    // Start of Frame marker found
                    endIndex = startIndex - 1;

                    // Get message Id and length
                    var messageId = (short)((buffer[++startIndex] << 8) | buffer[++startIndex]);
                    
                    // At this point endIndex is the frame start and startIndex the second ID byte.
                    // An unknown ID is traced, and scanning continues from the ID bytes.
                    if (Enum.IsDefined(typeof(ScmMessageIds), messageId)) {
                        var msgId = (ScmMessageIds)messageId;
                        // The length byte sits at frame start + 4, which is where startIndex now
                        // points.
                        var msgLength = buffer[++startIndex];

                        // Check that the full message is received
                        if ((startIndex + msgLength + 2) > length) {
                            // Incomplete frame: endIndex still holds the frame start, and breaking
                            // skips the update below, so the bytes from the marker on are kept.
                            // Example: length 20, frame at 12, L = 4 gives 16 + 4 + 2 = 22 > 20,
                            // so bytes 12..19 are kept and 8 is returned.
                            break;
                        }
                        // startIndex now sits on the last payload byte; the checksum is the byte
                        // after it.
                        startIndex += msgLength;

                        // Data received, validate checksum and extract data
                        if (validateChecksum(ref buffer, endIndex, msgLength)) {
                            // Logs the whole frame, 6 + L bytes from its start.
                            ScmTrace.Write("Rx", buffer, endIndex, 6 + msgLength);

                            // The Read methods get the frame start. Out-of-range or argument
                            // errors from a malformed payload are caught, so one bad frame does
                            // not end the read thread.
                            try {
                            switch (msgId) {
                                case ScmMessageIds.PositionMain:
                                    TractorPositionStatus.Read(ref buffer, endIndex);
                                    break;

                                case ScmMessageIds.AttitudeMain:
                                    TractorAttitudeStatus.Read(ref buffer, endIndex);
                                    break;

                                case ScmMessageIds.Property:
                                    var msg = new PropertyMsg();
                                    msg.Read(ref buffer, endIndex);

                                    // Handlers run on this read thread, in the middle of parsing.
                                    if (PropertyReceived != null) {
                                        PropertyReceived((short)msg.Id, (byte)msg.Type, msg.Value);
                                    }
                                    break;

                                case ScmMessageIds.PinkPlanterStatus:
                                    BulbCounterStatus.Read(ref buffer, endIndex);
                                    break;

                                case ScmMessageIds.RemoteDinStatus:
                                    RemoteDinStatus.Read(ref buffer, endIndex);
                                    // Called after Read so the comparisons see the state just
                                    // received.
                                    handleRemoteEvents();
                                    break;
                            }
                            }
                            catch (IndexOutOfRangeException) {
                                ScmTrace.Write("Malformed message: " + msgId);
                            }
                            catch (ArgumentException) {
                                ScmTrace.Write("Malformed message: " + msgId);
                            }
                        }
                        else {
                            // The bad frame is dropped, and scanning resumes from its last payload
                            // byte.
                            ++CrcErrors;

                            ScmTrace.Write("CRC error!");
                        }
                    }
                    else {
                        ScmTrace.Write("Unknown message ID: " + messageId);
                    }
                }
                // After a handled frame this is its last payload byte; after a failed marker test
                // it is the second byte of the pair tested. The next pass starts its marker test
                // there.
                endIndex = startIndex;  // bytes before this index are processed
            }

            // Moves the unprocessed tail to the front. Example: length 20, endIndex 14 copies
            // bytes 14..19 to 0..5 and returns 6.
            if (endIndex != 0) {
                // Shift remaining bytes in buffer to beginning
                var remainingBufSize = length - endIndex;
                for (var i = 0; i < remainingBufSize; ++i) {
                    buffer[i] = buffer[endIndex + i];   
                }

                return remainingBufSize;
            }
            // endIndex is still 0 when length is 6 or less, or when an incomplete frame starts at
            // index 0. In both cases every byte is kept.
            return length;                              // nothing processed, keep all bytes
        }
        #endregion

        //- basic send function - SCM Interface Version 3
        #region OutputMessages Transmitter

        private void sendMessage(byte[] message) {
            try {
                // A closed port drops the frame without error. This is what happens to the
                // remaining sends of a tick after a failed write.
                if (!comPort.IsOpen) return;

                ScmTrace.Write("Tx", message, 0, message.Length);
                comPort.Write(message, 0, message.Length);
            }
            catch (Exception ex) {
                ScmTrace.Write("Failed to write data!!");

                // indication NOT CONNECTED - closing the connection
                Disconnect();

                appController.OrDebug.Write("Serial communication error!", EntryType.Error, EntryId.SerialCommError);
                appController.OrDebug.Write(ex.Message);
            }
        }

        #endregion

        //- prepare SCM messages
        #region PrepareSCMmessages

        private void sendMsg_TractorPOS() {
            // Each send method follows the same steps: copy current controller values into its
            // message object, Write it with the message ID, set the checksum byte, then send.
            // These coordinates are narrowed from their source type to float.
            TractorPositionStatus.AntennaX = (float)appController.OrVehicles.myTractor.ARP.X;
            TractorPositionStatus.AntennaY = (float)appController.OrVehicles.myTractor.ARP.Y;
            TractorPositionStatus.AntennaZ = (float)appController.OrVehicles.myTractor.ARP.Z;
            TractorPositionStatus.NavPointX = (float)appController.OrVehicles.myTractor.NRP.X;
            TractorPositionStatus.NavPointY = (float)appController.OrVehicles.myTractor.NRP.Y;
            TractorPositionStatus.NavPointZ = (float)appController.OrVehicles.myTractor.NRP.Z;

            // calculateChecksum overwrites the final byte of the array that Write returns, so that
            // byte is reserved for the checksum.
            var message = TractorPositionStatus.Write(ScmMessageIds.PositionMain);

            calculateChecksum(ref message);
            sendMessage(message);
        }

        private void sendMsg_TractorRPY() {
            TractorAttitudeStatus.Roll = appController.OrVehicles.myTractor.Roll;
            TractorAttitudeStatus.Pitch = appController.OrVehicles.myTractor.Pitch;
            TractorAttitudeStatus.Yaw = appController.OrVehicles.myTractor.Yaw;
            TractorAttitudeStatus.Speed = appController.OrVehicles.Speed;
           
            var message = TractorAttitudeStatus.Write(ScmMessageIds.AttitudeMain);
            
            calculateChecksum(ref message);
            sendMessage(message);
        }

        private void sendMsg_StatusFlags() {
            ObroRixStatus.MainSteering = appController.OrNavigation.IsSteering_Main;
            ObroRixStatus.AuxSteering = appController.OrNavigation.IsSteering_Aux1;
            ObroRixStatus.MainPositionFix = appController.OrVehicles.MainAntennaData.PositionFix;
            ObroRixStatus.AuxPositionFix = appController.OrVehicles.Aux1AntennaData.PositionFix;
            ObroRixStatus.ReverseDriving = appController.OrVehicles.Reverse;
            ObroRixStatus.HeadlandSignal = appController.OrFields.InHeadlandDetection.InsideZone;
            ObroRixStatus.IsSprayerSwath = appController.OrFields.IsSprayerSwath;
            ObroRixStatus.AtoB = appController.OrFields.AtoB;
            ObroRixStatus.InField = appController.OrFields.InField;
            ObroRixStatus.SwathNumber = appController.OrFields.ActiveSwathNumber;

            var message = ObroRixStatus.Write(ScmMessageIds.ObroRixStatus);
            calculateChecksum(ref message);
            sendMessage(message);
        }

        private void sendMsg_RasterStatus() {
            RasterStatus.ActiveState = appController.OrRaster.Enabled;
            // The raster event flags are copied here and cleared just below, so each event is
            // reported in one frame rather than repeated every 100 ms.
            RasterStatus.RasterEvent = appController.OrRaster.SCM.RasterEvent;
            RasterStatus.PrimaryEvent = appController.OrRaster.SCM.Signal1Event;
            RasterStatus.SecondaryEvent = appController.OrRaster.SCM.Signal2Event;
            RasterStatus.InHeadlandStatus = appController.OrFields.InHeadlandDetection.InsideZone;
            RasterStatus.DistanceToNRC = appController.OrRaster.Primary.DistanceToNRC;

            appController.OrRaster.SCM.RasterEvent = false;
            appController.OrRaster.SCM.Signal1Event = false;
            appController.OrRaster.SCM.Signal2Event = false;

            var message = RasterStatus.Write(ScmMessageIds.RasterStatus);
            calculateChecksum(ref message);
            sendMessage(message);
        }

        private void sendMsg_GpsStatus() {
            // The returned array is used as [0] latitude, [1] longitude and [2] altitude, each
            // narrowed to float.
            var llh = appController.OrVehicles.MainAntennaData.gPos.ToDegrees();

            GpsStatus.Latitude = (float)llh[0];
            GpsStatus.Longitude = (float)llh[1];
            GpsStatus.Altitude = (float)llh[2];
            GpsStatus.Speed = appController.OrVehicles.Speed;
            GpsStatus.GpsMode = (byte)appController.OrGPS.Main.Mode;
            GpsStatus.NumberOfSatellites = appController.OrGPS.Main.NrSV;
            
            var message = GpsStatus.Write(ScmMessageIds.GpsStatus);
            calculateChecksum(ref message);
            sendMessage(message);
        }

        private void sendMsg_Property(ScmPropertyIds id) {
            // The field name is sent only while a field is active. Otherwise the id falls through
            // to the task lookup below.
            if (id == ScmPropertyIds.GUIDANCE_FIELD_NAME && appController.OrFields.HasField) {
                sendMsg_Property(id, appController.OrFields.ActiveField.Name);
            }
            else if (appController.OrTask.ActiveTask != null && appController.OrTask.ActiveTask.PropertyItems != null) {
                // -1 means no part field is nearest, and nothing is sent for this id.
                int index = appController.OrTask.ActiveTask.NearestPartFieldIndex;
                if (index != -1) {
                    String value = "";
                    if (id == ScmPropertyIds.TASK_PROPERTY_COMMENT) {
                        value = appController.OrTask.ActiveTask.PartFields[index].Comment;
                    }
                    else {
                        // Converts the property id into a list index by its distance from
                        // CropRegistrationInputField1, so Field1 gives 0.
                        int propertyId = (int)(id - ScmPropertyIds.CropRegistrationInputField1);
                        // When the task has fewer property items than this index, value stays
                        // empty and an empty string is sent.
                        if (appController.OrTask.ActiveTask.PropertyItems.Count > propertyId) {
                            value = appController.OrTask.ActiveTask.PartFields[index].PropertyValues[propertyId].Value;
                        }
                    }
                    // prevent "SCM Data Error #21: Tx String Length must be nonzero"
                    if (string.IsNullOrEmpty(value)) {
                        // Turns null into an empty string, so the message never carries a null
                        // Value.
                        value = "";
                    }
                    sendMsg_Property(id, value);
                }
            }
        }

        /// <summary>
        /// Every property, including the field name and comment, goes out as String type through
        /// the same checksum and send path.
        /// </summary>
        private void sendMsg_Property(ScmPropertyIds id, string value) {
            var msg = new PropertyMsg {
                Id = id,
                Type = ScmPropertyType.String,
                Value = value
            };

            var message = msg.Write();
            calculateChecksum(ref message);
            sendMessage(message);
        }

        #endregion

        #region HelperFunctions
        
        /// <summary>
        /// The checksum is the low byte of the sum of every byte before the last. Example: bytes
        /// summing to 0x1F3 store 0xF3, and the carry is dropped.
        /// </summary>
        private static void calculateChecksum(ref byte[] message) {
            int cs = 0;
            var cs_pos = message.Length - 1;

            for (int i = 0; i < cs_pos; ++i) {
                cs += message[i];
            }

            message[cs_pos] = (byte)(cs & 0x000000FF);
        }

        /// <summary>
        /// Applies the same rule to a received frame. It sums 5 + L bytes from the frame start and
        /// compares the low byte with the byte right after the payload.
        /// </summary>
        private static bool validateChecksum(ref byte[] buffer, int startIndex, byte msgLength) {
            var index = startIndex;
            int calculatedCs = 0;
            var cs_pos = 6 + msgLength - 1;

            for (; index < startIndex + cs_pos; ++index) {
                calculatedCs += buffer[index];
            }

            return (calculatedCs & 0x000000FF) == buffer[index];
        }

        /// <summary>
        /// Each input is handled on change only. Most actions fire on a change to true. The manual
        /// left and right inputs act on both changes, and reverse toggles on each press.
        /// </summary>
        private void handleRemoteEvents() {
            if (RemoteDinStatus.MainSwitch != prevRemoteDinStatus.MainSwitch) {
                prevRemoteDinStatus.MainSwitch = RemoteDinStatus.MainSwitch;
                if (RemoteDinStatus.MainSwitch && ExternalMainGoEvent != null) {
                    ExternalMainGoEvent(this, RemoteDinStatus.MainSwitch);
                }
            }
            if (RemoteDinStatus.AuxSwitch != prevRemoteDinStatus.AuxSwitch) {
                prevRemoteDinStatus.AuxSwitch = RemoteDinStatus.AuxSwitch;
                if (RemoteDinStatus.AuxSwitch && ExternalAuxGoEvent != null) {
                    ExternalAuxGoEvent(this, RemoteDinStatus.AuxSwitch);
                }
            }

            // Pressing left or right starts a manual override in that direction, and releasing
            // either one calls ManualRelease.
            if (RemoteDinStatus.ManualLeft != prevRemoteDinStatus.ManualLeft) {
                prevRemoteDinStatus.ManualLeft = RemoteDinStatus.ManualLeft;
                if (RemoteDinStatus.ManualLeft) {
                    appController.OrNavigation.ManualOverride(true);
                }
                else {
                    appController.OrNavigation.ManualRelease();
                }
            }
            if (RemoteDinStatus.ManualRight != prevRemoteDinStatus.ManualRight) {
                prevRemoteDinStatus.ManualRight = RemoteDinStatus.ManualRight;
                if (RemoteDinStatus.ManualRight) {
                    appController.OrNavigation.ManualOverride(false);
                }
                else {
                    appController.OrNavigation.ManualRelease();
                }
            }
            if (RemoteDinStatus.ManualCenter != prevRemoteDinStatus.ManualCenter) {
                prevRemoteDinStatus.ManualCenter = RemoteDinStatus.ManualCenter;
                if (RemoteDinStatus.ManualCenter) {
                    appController.OrNavigation.ManualCenter();
                }
            }
            
            // Toggles reverse on each press; the release does nothing.
            if (RemoteDinStatus.ReverseSwitch != prevRemoteDinStatus.ReverseSwitch) {
                prevRemoteDinStatus.ReverseSwitch = RemoteDinStatus.ReverseSwitch;
                if (RemoteDinStatus.ReverseSwitch) {
                    appController.OrVehicles.Reverse = !appController.OrVehicles.Reverse;
                }
            }
            if (RemoteDinStatus.DriveSwitch != prevRemoteDinStatus.DriveSwitch) {
                prevRemoteDinStatus.DriveSwitch = RemoteDinStatus.DriveSwitch;
                if (RemoteDinStatus.DriveSwitch && ExternalDriveEvent != null) {
                    ExternalDriveEvent(this, RemoteDinStatus.DriveSwitch);
                }
            }
            if (RemoteDinStatus.StopSwitch != prevRemoteDinStatus.StopSwitch) {
                prevRemoteDinStatus.StopSwitch = RemoteDinStatus.StopSwitch;
                if (RemoteDinStatus.StopSwitch && ExternalStopEvent != null) {
                    ExternalStopEvent(this, RemoteDinStatus.StopSwitch);
                }
            }

            if (RemoteDinStatus.OpModeStatus != prevRemoteDinStatus.OpModeStatus) {
                prevRemoteDinStatus.OpModeStatus = RemoteDinStatus.OpModeStatus;
                if (RemoteDinStatus.OpModeStatus && OperationModeEvent != null) {
                    OperationModeEvent(this, RemoteDinStatus.OpModeStatus);
                }
            }

            // Each press subtracts or adds 0.005 to D of the offsets read from the tractor or rear
            // implement settings, then raises ExternalOffsetEvent with true.
            if (RemoteDinStatus.DecrTractorD != prevRemoteDinStatus.DecrTractorD) {
                prevRemoteDinStatus.DecrTractorD = RemoteDinStatus.DecrTractorD;
                if (RemoteDinStatus.DecrTractorD) {
                    var offsets = appController.OrVehicles.myTractor.Settings.Offsets;
                    offsets.D -= (float)0.005;
                    if (ExternalOffsetEvent != null) ExternalOffsetEvent(this, true);
                }
            }
            if (RemoteDinStatus.IncrTractorD != prevRemoteDinStatus.IncrTractorD) {
                prevRemoteDinStatus.IncrTractorD = RemoteDinStatus.IncrTractorD;
                if (RemoteDinStatus.IncrTractorD) {
                    var offsets = appController.OrVehicles.myTractor.Settings.Offsets;
                    offsets.D += (float)0.005;
                    if (ExternalOffsetEvent != null) ExternalOffsetEvent(this, true);
                }
            }
            if (RemoteDinStatus.DecrImplementD != prevRemoteDinStatus.DecrImplementD) {
                prevRemoteDinStatus.DecrImplementD = RemoteDinStatus.DecrImplementD;
                if (RemoteDinStatus.DecrImplementD) {
                    var offsets = appController.OrVehicles.myRearImplement.Settings.Offsets;
                    offsets.D -= (float)0.005;
                    if (ExternalOffsetEvent != null) ExternalOffsetEvent(this, true);
                }
            }
            if (RemoteDinStatus.IncrImplementD != prevRemoteDinStatus.IncrImplementD) {
                prevRemoteDinStatus.IncrImplementD = RemoteDinStatus.IncrImplementD;
                if (RemoteDinStatus.IncrImplementD) {
                    var offsets = appController.OrVehicles.myRearImplement.Settings.Offsets;
                    offsets.D += (float)0.005;
                    if (ExternalOffsetEvent != null) ExternalOffsetEvent(this, true);
                }
            }
        }
        #endregion
    }
}
