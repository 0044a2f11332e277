/*
 * Drives one CAN channel through the Vector XL driver library: Initialize opens the driver and a
 * port, sets bitrate and acceptance filter, activates the channel, then starts a background
 * receive thread and a 500 ms bus-load timer. The thread drains the driver's event queue, sorts
 * events by their flags and feeds a locked list that FrameBuffer empties, plus the
 * CanFrameReceived callback. Transmit and the thread add bit counts that the timer turns into
 * Busload. Terminate undoes Initialize in reverse order, and Reset runs both with the stored
 * settings.
 */
using System;
using System.Collections.Generic;
using vxlapi_NET20;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using System.Timers;

namespace Mivatix.Can.Resources.Vector
{
    /// <summary>
    /// Vector hardware class
    /// </summary>
    public class VectorCan : ICanHardware
    {
        #region declarations
        /// <summary>
        /// CAN driver object 
        /// </summary>
        private XLDriver CanDriverVector;

        /// <summary>
        /// Filled by XL_GetDriverConfig during Initialize and read later only by
        /// HardwareVersionInfo for the DLL version.
        /// </summary>
        private XLClass.xl_driver_config driverConfig;

        /// <summary>
        /// Can hardware state
        /// </summary>
        private XLClass.XLstatus HardwareStatusVector;

        /// <summary>
        /// Shared between the receive thread, which appends, and the FrameBuffer getter, which
        /// drains; every access locks on the list itself.
        /// </summary>
        private readonly List<CanFrame> canFrameBuffer;

        #endregion

        /// <summary>
        /// Can driver application name
        /// </summary>
        private readonly string appName;

        /// <summary>
        /// Event queue size handed to XL_OpenPort; fixed at 128 by the constructor.
        /// </summary>
        private readonly uint rxQueueSize;
        private readonly uint busType;
        private readonly uint channelFlags;

        /// <summary>
        /// Passed by ref to XL_GetApplConfig, so a stored application configuration can overwrite
        /// these defaults before the channel mask is looked up.
        /// </summary>
        private uint hwType;
        private uint hwIndex ;

        /// <summary>
        /// Stays -1 until XL_OpenPort succeeds; every later driver call on the channel uses this
        /// handle.
        /// </summary>
        private int portHandle = -1;

        /// <summary>
        /// CAN rx event handle
        /// </summary>
        private int eventHandle = -1;
  
        /// <summary>
        /// Bit mask of the one hardware channel in use; the port, activation, filter and transmit
        /// calls all address the channel through it or its copies.
        /// </summary>
        private ulong accessMask;
        private ulong permissionMask;
        private ulong txMask;

        /// <summary>
        /// Bits received since the last bus-load tick; the timer reads and zeroes this and
        /// transmittedBits every 500 ms.
        /// </summary>
        private uint receivedBits;

        private uint transmittedBits;

        /// <summary>
        /// Background thread running RxThread; created anew on each Initialize and aborted by
        /// Terminate.
        /// </summary>
        private Thread rxThread;
        /// <summary>
        /// Started only at the end of a successful Initialize; its 500 ms interval is what the
        /// Baudrate / 2 divisor in tmrBusLoadUpdate_Tick assumes.
        /// </summary>
        private readonly System.Timers.Timer tmrBusLoadUpdate;

        #region IDriver Members

        /// <summary>
        /// Vector.Net.Fast hardware Class
        /// </summary>
        public VectorCan()
        {
            // Application name under which the channel assignments are read and written in the
            // driver's application configuration.
            appName = "CANTool";

            // Default hardware type, used when no stored application configuration overrides it.
            hwType = (uint)XLClass.XL_HardwareType.XL_HWTYPE_CANCASEXL;
            busType = (uint)XLDefine.XL_BusTypes.XL_BUS_TYPE_CAN;

            // Placeholder status of -1 until the first driver call stores a real result.
            HardwareStatusVector = unchecked((XLClass.XLstatus)(-1));
            CanFrameType = FrameType.STANDARD;
            channelFlags = 0;

            portHandle = -1;
            eventHandle = -1;

            rxQueueSize = 128;
            canFrameBuffer = new List<CanFrame>();


            // The timer is only configured here; Initialize starts it once the channel is active.
            tmrBusLoadUpdate = new System.Timers.Timer();
            tmrBusLoadUpdate.Interval = 500;
            tmrBusLoadUpdate.Elapsed += tmrBusLoadUpdate_Tick;
        }

       /// <summary>
       /// Initialize Vector hardware driver
       /// </summary>
       /// <param name="channel"></param>
       /// <param name="baudrate"></param>
       /// <param name="type"></param>
        public void Initialize(byte channel, uint baudrate, FrameType type)
        {
            // Receives the channel number reported by XL_GetApplConfig; it is not read afterwards.
            uint appChannelConfigured = 0;
            // Stored so that Reset can call Initialize again with the same settings.
            Channel = channel;
            Baudrate = baudrate;
            CanFrameType = type;

            //driver config
            CanDriverVector = new XLDriver();
            // A fresh driver object on each call, so a Reset works on a new instance.
            driverConfig = new XLClass.xl_driver_config();

            // All four counters restart here; Terminate clears only RxCount and TxCount, so
            // ErrorCount and RemoteFrameCount survive until the next Initialize.
            RxCount = 0;
            TxCount = 0;
            ErrorCount = 0;
            RemoteFrameCount = 0;

            // Open driver
            try
            {
                // Opening the driver is the first step; every later call needs it.
                HardwareStatusVector = CanDriverVector.XL_OpenDriver();
                if (HardwareStatusVector != XLClass.XLstatus.XL_SUCCESS)
                    throw new Exception("Can't open driver. Error code: " + HardwareStatusVector);
            }
            catch (Exception ex)
            {
                // Rethrown as a plain Exception with the same message and the caught exception's
                // inner exception, so callers see one exception type for every setup failure.
                throw new Exception(ex.Message, ex.InnerException);
            }

            // Get driver config
            HardwareStatusVector = CanDriverVector.XL_GetDriverConfig(ref driverConfig);
            // First read of the driver configuration, before any port exists.
            if (HardwareStatusVector != XLClass.XLstatus.XL_SUCCESS)
                throw new Exception("Can't get driver configuration. Error code: " + HardwareStatusVector); 

            // Set application config
            if (CanDriverVector.XL_GetApplConfig(appName, 0, ref hwType, ref hwIndex, ref appChannelConfigured, busType) !=
                XLClass.XLstatus.XL_SUCCESS ||
                CanDriverVector.XL_GetApplConfig(appName, 1, ref hwType, ref hwIndex, ref appChannelConfigured, busType) !=
                XLClass.XLstatus.XL_SUCCESS)
            {
                // If either application channel 0 or 1 cannot be read, both entries are created,
                // mapping them to hardware channels 0 and 1 with hardware index 0.
                CanDriverVector.XL_SetApplConfig(appName, 0, hwType, 0, 0, busType);
                CanDriverVector.XL_SetApplConfig(appName, 1, hwType, 0, 1, busType);
            } 
            // Channel is 1-based: application channel 0 is pointed at hardware channel Channel -
            // 1, so Channel 1 selects hardware channel 0.
            try
            {

                //Select the interface
                   HardwareStatusVector = CanDriverVector.XL_SetApplConfig(appName, 0, hwType, 0, (byte)(Channel - 1), busType);
                if (HardwareStatusVector != XLClass.XLstatus.XL_SUCCESS)
                     throw new Exception("Can't set application configuration. Error code: " + HardwareStatusVector); 

                //Get the channelmasks
                accessMask = CanDriverVector.XL_GetChannelMask((int)hwType, (int)hwIndex, (byte)(Channel - 1));
                // Transmit uses txMask, so sending goes to the same single channel that was
                // opened.
                txMask = accessMask;
                // Passed by ref to XL_OpenPort, which writes back the channels for which this port
                // was granted init access.
                permissionMask = accessMask;

                //Open a Port & Enter Port Name:-
                HardwareStatusVector = CanDriverVector.XL_OpenPort(ref portHandle, appName, accessMask, 
                    ref permissionMask, rxQueueSize, busType);
                if (HardwareStatusVector != XLClass.XLstatus.XL_SUCCESS)
                    throw new Exception("Can't open port. Error code: " + HardwareStatusVector);

                // Get driver config
                HardwareStatusVector = CanDriverVector.XL_GetDriverConfig(ref driverConfig);
                // Second read of the driver configuration, now with the port open; this is the
                // copy HardwareVersionInfo later reads.
                if (HardwareStatusVector != XLClass.XLstatus.XL_SUCCESS)
                    throw new Exception("Can't request chip state. Error code: " + HardwareStatusVector);

                // Deactivate channel
                HardwareStatusVector = CanDriverVector.XL_DeactivateChannel(portHandle, accessMask);
                // The channel is deactivated first so that the bitrate below is set while it is
                // off the bus.
                if (HardwareStatusVector != XLClass.XLstatus.XL_SUCCESS)
                    throw new Exception("Can't deactivate channel. Error code: " + HardwareStatusVector);

                // Set baudrate of can channel
                HardwareStatusVector = CanDriverVector.XL_CanSetChannelParams(portHandle, accessMask, baudrateParams(Baudrate));
                // baudrateParams derives the bit-timing fields; for 500000 baud it yields tseg1 10
                // and tseg2 5.
                if (HardwareStatusVector != XLClass.XLstatus.XL_SUCCESS)
                    throw new Exception("Can't set the bitrate. Error code: " + HardwareStatusVector);

                // Request chip state
                HardwareStatusVector = CanDriverVector.XL_CanRequestChipState(portHandle, accessMask);
                if (HardwareStatusVector != XLClass.XLstatus.XL_SUCCESS)
                    throw new Exception("Can't request chip state. Error code: " + HardwareStatusVector);

                // Activate channel
                HardwareStatusVector = CanDriverVector.XL_ActivateChannel(portHandle, accessMask, busType,channelFlags);
                // Activation comes only after bitrate and chip-state requests, so the channel
                // joins the bus with its final timing.
                if (HardwareStatusVector != XLClass.XLstatus.XL_SUCCESS)
                     throw new Exception("Can't activate channel. Error code: " + HardwareStatusVector);
                

        // Set notification / eventHandle
                HardwareStatusVector = CanDriverVector.XL_SetNotification(portHandle, ref eventHandle, 1);
                // Creates the event handle that RxThread waits on, with a queue level of 1 passed
                // to the driver.
                if (HardwareStatusVector != XLClass.XLstatus.XL_SUCCESS)
                    throw new Exception("Can't set Rx event. Error code: " + HardwareStatusVector);

                // XL reset clock
                HardwareStatusVector = CanDriverVector.XL_ResetClock(portHandle);
                // Clock reset right after activation; it is reset again after the acceptance
                // filter is set, just before timing starts.
                if (HardwareStatusVector != XLClass.XLstatus.XL_SUCCESS)
                    throw new Exception("Can't reset clock. Error code: " + HardwareStatusVector);

               
                //  Set channel Acceptance
                if (CanFrameType == FrameType.STANDARD)
                    HardwareStatusVector = CanDriverVector.XL_CanSetChannelAcceptance(portHandle, accessMask, 0x0, 0x0, XLClass.XLacceptanceFilter.XL_CAN_STD);
                else if (CanFrameType == FrameType.EXTENDED)
                    HardwareStatusVector = CanDriverVector.XL_CanSetChannelAcceptance(portHandle, accessMask, 0x0, 0x0, XLClass.XLacceptanceFilter.XL_CAN_EXT);

                // If CanFrameType is neither STANDARD nor EXTENDED, no filter call runs and this
                // check sees the status left by the preceding ResetClock.
                if (HardwareStatusVector != XLClass.XLstatus.XL_SUCCESS)
                    throw new Exception("Can't set channel acceptance. Error code: " + HardwareStatusVector); 

                // XL reset clock
                HardwareStatusVector = CanDriverVector.XL_ResetClock(portHandle);
                // Second clock reset, right before StartTime is taken, so driver timestamps and
                // TimeOnline start close together.
                if (HardwareStatusVector != XLClass.XLstatus.XL_SUCCESS)
                    throw new Exception("Can't reset the clock. Error code: " + HardwareStatusVector);

                // Start rx thread
                StartTime = DateTime.Now;
                // Background thread, so its endless loop does not keep the process alive after the
                // foreground threads end.
                rxThread = new Thread(RxThread) { IsBackground = true };
                rxThread.Start();

                //start bus load update timer
                tmrBusLoadUpdate.Start();

                // Set only after every step succeeded; any earlier throw leaves Initialized
                // unchanged.
                Initialized = true;
                // Listeners are notified after Initialized is already true.
                if (HardwareStatusChanged != null) HardwareStatusChanged(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Terminate driver
        /// </summary>
        public void Terminate()
        {
            // Initialized is cleared and the event raised before teardown, so listeners see the
            // change even if a driver call below throws.
            Initialized = false;
            if (HardwareStatusChanged != null) HardwareStatusChanged(this, EventArgs.Empty);
            // The thread is stopped before the port closes; it is null only if Initialize never
            // got as far as creating it.
            if (rxThread != null)
                rxThread.Abort();
            // Stopping the timer keeps a pending tick from computing Busload during teardown.
            tmrBusLoadUpdate.Stop();
            // Buffered frames are discarded, so FrameBuffer returns null until new frames arrive.
            canFrameBuffer.Clear();
            RxCount = 0;
            TxCount = 0;
            // Deactivate channel
            HardwareStatusVector = CanDriverVector.XL_DeactivateChannel(portHandle, accessMask);
            // Terminate needs a prior Initialize: CanDriverVector is created there, and the calls
            // below go through it.
            if (HardwareStatusVector != XLClass.XLstatus.XL_SUCCESS)
                throw new Exception("Can't deactivate channel. Error code: " + HardwareStatusVector);

            // close port
            HardwareStatusVector = CanDriverVector.XL_ClosePort(portHandle);
            // Port closes after deactivation; a failed step throws and skips the ones after it,
            // including closing the driver.
            if (HardwareStatusVector != XLClass.XLstatus.XL_SUCCESS)
                throw new Exception("Can't close port. Error code: " + HardwareStatusVector);
            // close driver
            HardwareStatusVector = CanDriverVector.XL_CloseDriver();
            // Driver closes last, after its port.
            if (HardwareStatusVector != XLClass.XLstatus.XL_SUCCESS)
                throw new Exception("Can't close driver. Error code: " + HardwareStatusVector);
        }

        /// <summary>
        /// Send can frame
        /// </summary>
        /// <param name="Frame"></param>
        public void Transmit(CanFrame Frame)
        {
            // One transmit event is built per call; only ID, DLC, data and tag are filled.
            XLClass.xl_event message = new XLClass.xl_event();
            

            // s are for ID + Id type
            if (Frame.Type == CanMsgType.Extended)
            {
                // Bit 31 marks an extended ID for the driver, e.g. ID 0x18FF0001 is sent as
                // 0x98FF0001; standard IDs go out unchanged.
                message.tagData.can_Msg.id =  Convert.ToUInt32("80000000", 16) | Frame.ID;
            }
            else
            {
                message.tagData.can_Msg.id = Frame.ID;
            }
            message.tagData.can_Msg.dlc = Frame.DLC;
            // The frame's data is handed to the event as is.
            message.tagData.can_Msg.data = Frame.Data;
            // The tag tells the driver this event is a message to send.
            message.tag = (byte)XLDefine.XL_EventTags.XL_TRANSMIT_MSG;

// Send CAN frame
            XLClass.XLstatus status = CanDriverVector.XL_CanTransmit(portHandle, txMask, message);
            // XL_CanTransmit queues the event on the txMask channel; anything but success throws
            // after counting.
            if (status != XLClass.XLstatus.XL_SUCCESS)
            {
                HardwareStatusVector = status;
                // A failed send counts as an error and updates HardwareStatusVector, so
                // HardwareStatus then reports this failure.
                ErrorCount++;
                throw new Exception("Can't send CAN frame. Error code: " + HardwareStatusVector); 
            }

            //calculate transmitted bits
            if (CanFrameType == FrameType.EXTENDED)
            {
                // Bits are counted by the channel's CanFrameType, not by the frame's own Type, so
                // a standard frame on an EXTENDED channel is counted with the extended header
                // size.
                transmittedBits += Constants.HEADERSIZE_EXT + Frame.DLC * 8u;
            }
            else
            {
                transmittedBits += Constants.HEADERSIZE_STD + Frame.DLC * 8u;
            }
        }

        /// <summary>
        /// Terminate and re-initialize driver
        /// </summary>
        public void Reset()
        {
            // If Terminate throws, Initialize is not reached and the channel stays closed.
            Terminate();
            Initialize(Channel, Baudrate, CanFrameType);
        }

        /// <summary>
        /// Thread to retrieve incomming can data
        /// </summary>
        private void RxThread()
        {
            // One frame object is filled for every accepted event in the thread's lifetime.
            CanFrame newFrame = new CanFrame();

            // Reused for each XL_Receive, which overwrites it by ref.
            XLClass.xl_event receivedEvent = new XLClass.xl_event();

            while (true)
            {
                // Blocks until the driver signals the notification handle or 1000 ms pass; on
                // timeout the loop simply waits again.
                WaitResults res = (WaitResults)WaitForSingleObject(eventHandle, 1000);

                // if event occured
                if (res != WaitResults.WAIT_TIMEOUT)
                {
                    // Set to success so the drain loop below is entered at least once per wake-up.
                    HardwareStatusVector = XLClass.XLstatus.XL_SUCCESS;
                    // Drains every queued event per wake-up; the loop ends only when XL_Receive
                    // reports an empty queue.
                    while (HardwareStatusVector != XLClass.XLstatus.XL_ERR_QUEUE_IS_EMPTY)
                    {

                        // Receive can message and store to Rx pointer 
                        HardwareStatusVector = CanDriverVector.XL_Receive(portHandle, ref receivedEvent);
                        // Only successfully received events with the receive-message tag are
                        // inspected; other events are skipped.
                        if (HardwareStatusVector == XLClass.XLstatus.XL_SUCCESS)
                        {
                            // Check if it is a CAN Rx event
                            if (receivedEvent.tag == (byte)XLDefine.XL_EventTags.XL_RECEIVE_MSG)
                            {
                               // check for error msg.
                                if ((receivedEvent.tagData.can_Msg.flags & (int)XLDefine.XL_CAN_MSG_FLAGS.XL_CAN_MSG_FLAG_ERROR_FRAME) == 1) // error frame
                                {
                                    // Error frames are only counted; they are neither buffered nor
                                    // passed to the callback.
                                    ErrorCount++;
                                }
                                // check if it is a remote frame
                                else if ((receivedEvent.tagData.can_Msg.flags & (int)XLDefine.XL_CAN_MSG_FLAGS.XL_CAN_MSG_FLAG_REMOTE_FRAME) == 0x10) // remote frame
                                {
                                    // Remote frames are likewise only counted.
                                    RemoteFrameCount++;
                                }
                                else if (receivedEvent.tagData.can_Msg.flags == (int)XLDefine.XL_CAN_MSG_FLAGS.XL_CAN_MSG_FLAG_TX_COMPLETED)
                                {
                                    // Get timestamp
                                    if (receivedEvent.timeStamp < 9223372036854775807)
                                        newFrame.TimeStamp = new TimeSpan((long)receivedEvent.timeStamp / 100);
                                    else
                                        throw new Exception("Timespan to large. Error code: reset clock");

                                    // Get message ID
                                    newFrame.ID = receivedEvent.tagData.can_Msg.id;

                                    // Bit 31 of the driver ID marks extended frames, e.g.
                                    // 0x98FF0001 becomes ID 0x18FF0001 of type Extended; otherwise
                                    // the ID is cut to 11 bits.
                                    if ((newFrame.ID & 0x80000000) == 0x80000000)
                                    {
                                        // store extended message ID
                                        newFrame.ID &= 0x7FFFFFFF;
                                        newFrame.Type = CanMsgType.Extended;
                                    }
                                    else
                                    {
                                        // Store standard message id
                                        newFrame.ID &= 0x7FF;
                                        newFrame.Type = CanMsgType.Standard;
                                    }

                                    // store Data length code
                                    newFrame.DLC = (byte)receivedEvent.tagData.can_Msg.dlc;

                                    // store data
                                    newFrame.Data = receivedEvent.tagData.can_Msg.data;

                                    // Flags equal to exactly the transmit-completed value mark the
                                    // echo of a frame this channel sent, so it is stored as
                                    // direction Tx.
                                    newFrame.Direction = DirectionType.Tx;

                                    // Tx echoes are buffered only; they do not raise
                                    // CanFrameReceived.
                                    if (BufferingCanFrames)
                                    {
                                        // Added under the same lock that FrameBuffer uses.
                                        lock (canFrameBuffer)
                                        {
                                            canFrameBuffer.Add(newFrame);
                                        }
                                    }
                                    // TxCount rises on the echo, not in Transmit; Transmit adds
                                    // the bus-load bits, so this branch adds none.
                                    TxCount++;  
                                }
                                // check data length error / error byte / wakeup request frame.  
                                else if (((receivedEvent.tagData.can_Msg.flags & (int)XLDefine.XL_CAN_MSG_FLAGS.XL_CAN_MSG_FLAG_OVERRUN) != 2) &&
                                    ((receivedEvent.tagData.can_Msg.flags & (int)XLDefine.XL_CAN_MSG_FLAGS.XL_CAN_MSG_FLAG_NERR) != 4) &&
                                    ((receivedEvent.tagData.can_Msg.flags & (int)XLDefine.XL_CAN_MSG_FLAGS.XL_CAN_MSG_FLAG_TX_COMPLETED) != 0x40) &&
                                    ((receivedEvent.tagData.can_Msg.flags & 128) != 0x80))
                                {
                                    // Get timestamp
                                    if (receivedEvent.timeStamp < 9223372036854775807)
                                        newFrame.TimeStamp = new TimeSpan((long)receivedEvent.timeStamp / 100);
                                    else
                                        throw new Exception("Timespan to large. Error code: reset clock");

                                    // Get message ID
                                    newFrame.ID = receivedEvent.tagData.can_Msg.id;

                                    if ((newFrame.ID & 0x80000000) == 0x80000000)
                                    {
                                        // store extended message ID
                                        newFrame.ID &= 0x7FFFFFFF;
                                        newFrame.Type = CanMsgType.Extended;
                                    }
                                    else
                                    {
                                        // Store standard message id
                                        newFrame.ID &= 0x7FF;
                                        newFrame.Type = CanMsgType.Standard;
                                    }

                                    // store Data length code
                                    newFrame.DLC = (byte)receivedEvent.tagData.can_Msg.dlc;

                                    // store data
                                    newFrame.Data = receivedEvent.tagData.can_Msg.data;

                                    // Reached only when none of the four masked flag checks above
                                    // equals its listed constant; such frames are ordinary
                                    // received frames.
                                    newFrame.Direction = DirectionType.Rx;

                                    // Buffered under the same lock as the Tx branch and the
                                    // FrameBuffer getter.
                                    if (BufferingCanFrames)
                                    {
                                        lock (canFrameBuffer)
                                        {
                                            canFrameBuffer.Add(newFrame);
                                        }
                                    }

                                    // The callback runs on the receive thread, before the bit and
                                    // RxCount updates; if it throws, the thread ends.
                                    if (CanFrameReceived != null)
                                        CanFrameReceived(newFrame);

                                    // Calculate received bits
                                    if (CanFrameType == FrameType.EXTENDED)
                                    {
                                        // As in Transmit, the header size follows the channel's
                                        // CanFrameType and the payload adds 8 bits per DLC byte.
                                        receivedBits += Constants.HEADERSIZE_EXT
                                            + receivedEvent.tagData.can_Msg.dlc * 8u;
                                    }
                                    else
                                    {
                                        receivedBits += Constants.HEADERSIZE_STD
                                            + receivedEvent.tagData.can_Msg.dlc * 8u;
                                    }
                                    // Counts only frames taken through this Rx branch.
                                    RxCount++;
                                }
                                else
                                {
                                    // Events whose flags match none of the branches only go to
                                    // debug output.
                                    Debug.Write("flagRx: " + receivedEvent.tagData.can_Msg.flags + "\r\n");
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Bus load update event, updates the Busload variable
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tmrBusLoadUpdate_Tick(object sender, ElapsedEventArgs e)
        {
            // Bits seen in the last 500 ms divided by the Baudrate / 2 bits the bus can carry in
            // that time, scaled by 10000; e.g. 25000 bits at 500000 baud gives 25000 * 10000 /
            // 250000 = 1000, i.e. 10.00 %.
            Busload =  (uint)(((ulong)receivedBits + transmittedBits) * 10000 / (Baudrate / 2));
            // Both counters restart so each tick measures only its own window.
            receivedBits = 0;
            transmittedBits = 0;
        }

        #endregion

        #region iDriver Members

        /// <summary>
        /// Initialization state of the driver
        /// </summary>
        public bool Initialized { get; private set; }

        public bool HighSpeedMode { get; set; }

        /// <summary>
        /// BusLoad in percentage 0..10000 (Scaled with factor 100)
        /// </summary>
        public uint Busload { get; private set; }

        /// <summary>
        /// Total number of received canmessages
        /// </summary>
        public uint RxCount { get; private set; }

        /// <summary>
        /// Total number of transmitted canmessages
        /// </summary>
        public uint TxCount { get; private set; }

        /// <summary>
        /// Total number of received errorframes
        /// </summary>
        public uint ErrorCount { get; private set; }

        /// <summary>
        /// Total number of received remoteframes
        /// </summary>
        public uint RemoteFrameCount { get; private set; }

        /// <summary>
        /// Drivers starttime
        /// </summary>
        public DateTime StartTime { get; private set; }

        /// <summary>
        /// Hardware channel
        /// </summary>
        public byte Channel { get; private set; }

        /// <summary>
        /// Baudrate of the CAN channel
        /// </summary>
        public uint Baudrate { get; private set; }

        /// <summary>
        /// Frame type type of can frame (Standard or extended, 11 or 29 bit IDs)
        /// </summary>
        public FrameType CanFrameType { get; private set; }

        /// <summary>
        /// Callback when receiving a new can frame
        /// </summary>
        public CanFrameReceived CanFrameReceived { get; set; }

        /// <summary>
        /// Diagnostic message event, not implemented for this hardware
        /// </summary>
        public event MessageEventHandler DiagnosticMessage;

        /// <summary>
        /// Hardware status changed event, raised by Initialize and Terminate
        /// </summary>
        public event EventHandler HardwareStatusChanged;

        /// <summary>
        /// Enables or disables buffering which are retrieved using the FrameBuffer property
        /// </summary>
        /// <remarks>Set to true when using the FrameReceived-event, otherwise false to keep the framebuffer cleared</remarks>
        public bool BufferingCanFrames { get; set; }

        /// <summary>
        /// array of received Can frames, used if BufferingCanFrames is set to true
        /// </summary>
        public CanFrame[] FrameBuffer 
        { 
            // Each frame is returned once: the getter copies and clears under the lock, and
            // returns null rather than an empty array when nothing is buffered.
            get
            {
                CanFrame[] res = null;
                lock (canFrameBuffer)
                {
                    if (canFrameBuffer.Count > 0)
                    {
                        // The copy is taken inside the lock so no frame added by the receive
                        // thread is lost between ToArray and Clear.
                        res = canFrameBuffer.ToArray();
                        canFrameBuffer.Clear();
                    }
                }
                return res;  
            } 
        }

        /// <summary>
        /// Online time, time since the driver was initialized
        /// </summary>
        public TimeSpan TimeOnline
        {
            // Measured from StartTime, set in Initialize; before the first Initialize StartTime is
            // DateTime.MinValue, so the span is very large.
            get { return (DateTime.Now - StartTime); }
        }

        /// <summary>
        /// Interface status retreived from Vector driver
        /// </summary>
        public string HardwareStatus 
        {
            get
            {
                // Turns the last stored driver status into text; it needs the driver object that
                // Initialize creates.
                return CanDriverVector.XL_GetErrorString(HardwareStatusVector);
            }
            
        }

        /// <summary>
        /// Retrieves the version info from the Vector hardware, using
        /// the XL_DRIVER_CONFIG.dllVersion variable
        /// </summary>
        public string HardwareVersionInfo
        {
            get
            {
                try
                {
                   // Reads the DLL version from the configuration stored in Initialize.
                   return CanDriverVector.VersionToString(driverConfig.dllVersion);
                }
                catch (Exception ex)
                {
                    // Any failure, including calling this before Initialize, comes back as text
                    // instead of an exception.
                    return "Couldn't retrieve version info: " + ex.Message;
                }
            }
        }

        /// <summary>
        /// Always Version 0.0.0; no version is read from the hardware.
        /// </summary>
        public Version SoftwareVersion
        {
            get
            {
                return new Version(0, 0, 0);
            }
        }

        /// <summary>
        /// wait results used in rx-thread
        /// </summary>
        private enum WaitResults
        {
            /// <summary>
            /// Results of the Win32 wait call; RxThread compares only against WAIT_TIMEOUT, so
            /// every other result enters the drain loop.
            /// </summary>
            WAIT_OBJECT_0 = 0,
            WAIT_ABANDONED = 0x00000080,
            WAIT_TIMEOUT = 0x00000102,
            INFINITE = 0x0000FFFF,
            WAIT_FAILED = 0x0FFFFFFF,
        }

        /// <summary>
        /// Application Programming interface for Vector, waits for a specific event to happen in a specif 
        /// time otherwies returns as a timeout
        /// </summary>
        /// <param name="handle"></param>
        /// <param name="timeOut"></param>
        /// <returns></returns>
        [DllImport("kernel32.dll", SetLastError = true)]
        static extern int WaitForSingleObject(int handle, int timeOut);
        #endregion

        /// <summary>
        /// Builds bit-timing fields for XL_CanSetChannelParams with bitrate set directly and sam
        /// and sjw starting at 1; a baudrate of zero throws DivideByZeroException in the division
        /// below.
        /// </summary>
        private static XLClass.xl_chip_params baudrateParams(uint baudrate)
        {
            long preScaleFactor = 16;
            int exponent = 1;
            XLClass.xl_chip_params result = new XLClass.xl_chip_params() { bitrate = baudrate, sam = 1, sjw = 1 };

            // Raises the divisor until the result is at most 15; e.g. 125000 gives 128, then 63,
            // 31, 20, 15 for exponents 1 to 4, and 1000000 gives 16 / 2 - 1 = 7 at once.
            while (preScaleFactor > 15)
                preScaleFactor = (16000000 / baudrate) / (2 * exponent++)  - 1;

            if (preScaleFactor > 15)
            {
                result.sam = 4;
                result.sjw = 3;
            }
            
            // The result is split into thirds; 15 gives tseg2 = 5 + 0 = 5 and tseg1 = 5 * 2 = 10,
            // while 7 gives tseg2 = 2 + 1 = 3 and tseg1 = 4.
            result.tseg2 = (byte)((preScaleFactor) / 3 + (preScaleFactor) % 3);
            result.tseg1 =  (byte)((preScaleFactor) / 3 * 2);

            return result;
        }
    }
}
