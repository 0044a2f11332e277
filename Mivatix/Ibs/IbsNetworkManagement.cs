/*
 * Connects the CAN hardware to the devices kept in MyDevices. The constructor starts an
 * IbsEventTrigger whose timer choice depends on the platform, and subscribes to received frames
 * only after a 500 ms delay. Received frames go raw to OnFrameHandler, then as a parsed IbsMessage
 * to handleIncomingMessage. That method records claimed addresses in BusDevices and dispatches
 * each message by its kind and destination. Send checks readiness and addresses before
 * transmitting one frame, and progress and errors are reported as text through StatusUpdate.
 */
using System;
using Mivatix.Can;
using System.Collections.Generic;
using System.Threading;
using System.Timers;

using Mivatix.Common;

namespace Mivatix.Ibs
{
    public class IbsNetworkManagement : IDisposable
    {
        public IbsEventTrigger MyEventGen;

        public List<IbsDevice> MyDevices;
        /// <summary>
        /// Every device seen claiming an address, matched by its full packed NAME;
        /// handleIncomingMessage adds or updates entries here but never removes them.
        /// </summary>
        public List<IbsDeviceBase> BusDevices;
        public readonly List<uint> Subscriptions;
        public event MessageEventHandler StatusUpdate;
        public event FrameReceivedHandler OnFrameHandler;

        public IbsNetworkManagement(ICanHardware canHardware)
        {
            CanHardware = canHardware;

            bool hasMultimediaSupport = (MivatixEnvironment.RunningPlatform == MivatixEnvironment.Platform.Windows);
            int defaultTimerResolution = (hasMultimediaSupport ? 100 : 10); //Set timer resolution to 10ms if multimedia timer is not supported.

            MyEventGen = new IbsEventTrigger(hasMultimediaSupport, defaultTimerResolution);
            MyDevices = new List<IbsDevice>();
            BusDevices = new List<IbsDeviceBase>();
            Subscriptions = new List<uint>();

            // The handler stops the timer after subscribing, so received frames start reaching
            // CanFrameReceived about 500 ms after construction, not during it.
            System.Timers.Timer tmr = new System.Timers.Timer(500);

            tmr.Elapsed += (sender, args) =>
            {
                CanHardware.CanFrameReceived += CanFrameReceived;
                tmr.Stop();
            };

            tmr.Start();
            
            //Default subscription for claim and login
            AddSubscription(0x18EAFFFE);
        }

        public void Send(IbsMessage message)
        {
            // Messages are dropped without a status update when the hardware is not initialized or
            // the message reports itself invalid.
            if(!Ready) return;
            if(message.Invalid) return;
            uint CANFrameHeader = message.ParameterGroupNumber.ToUInt32();

            // Address request and address claimed are compared on the bits kept by 0xFF00, and
            // commanded address on all 16 low bits. Only other messages must have a source address
            // below 254 and a destination other than 254.
            if (((CANFrameHeader & 0xFF00) != (uint)PGN.ADDRESS_REQUEST) &&
                ((CANFrameHeader & 0xFF00) != (uint)PGN.ADDRESS_CLAIMED) &&
                ((CANFrameHeader & 0xFFFF) != (uint)PGN.COMMANDED_ADDRESS))
            {
                if (message.SourceAddress >= 254) //Invalid source address
                {
                    WriteStatusUpdate(string.Format("Can't send message 0x{0:X8}. Invalid source address!", CANFrameHeader));
                    return;
                }

                if (message.ParameterGroupNumber.PDU_Specific == 254)
                {
                    WriteStatusUpdate(string.Format("Can't send message 0x{0:X8}. Invalid destination address!", CANFrameHeader));
                    return;
                }
            }
            try
            {
                // Messages with more than 8 data bytes are dropped without a status update. The
                // sent frame is stamped with the hardware's online time, marked Tx and passed to
                // OnFrameHandler, so listeners see outgoing frames as well as received ones.
                if (message.DLC <= 8)
                {
                    
                    CanFrame frame = message.ToCanFrame();
                    frame.TimeStamp = CanHardware.TimeOnline;
                    frame.Direction = DirectionType.Tx;
                    CanHardware.Transmit(frame);
                    
                    if (OnFrameHandler != null) OnFrameHandler.Invoke(frame);
                   
                }
            }
            catch (Exception e)
            {
                WriteStatusUpdate("Transmit error: " + e.Message);
            }
        }

        public delegate void FrameReceivedHandler(CanFrame frame);

        public delegate void MessageEventHandler(string message);

        public void WriteStatusUpdate(string message)
        {
            if (StatusUpdate != null) StatusUpdate(message);
        }
        public void WriteStatusUpdate(string label, string message)
        {
            // An empty or null label becomes "-", so label "" with message "ok" yields "<->\tok".
            if(string.IsNullOrEmpty(label)) label = "-";
            string labelStr = string.Format("<{0}>\t{1}", label, message);
            if (StatusUpdate != null) StatusUpdate(labelStr);
        }

        public void Dispose()
        {
            // Disposing the trigger disposes both of its timers, so no further delayed events
            // fire.
            MyEventGen.Dispose();
        }

        private void CanFrameReceived(CanFrame canFrame)
        {
            // Listeners get every raw frame before parsing, including transport-protocol frames,
            // which are not passed on to handleIncomingMessage.
            if(OnFrameHandler!=null)
            {
                OnFrameHandler(canFrame);
            }

            IbsMessage message = new IbsMessage();
            message.FromCanFrame(canFrame);

            if (((message.ParameterGroupNumber.ToUInt32() & 0xFF00) == (uint)PGN.TP_CM) || //Multipacket communication
                ((message.ParameterGroupNumber.ToUInt32() & 0xFF00) == (uint)PGN.TP_DT)) // Or multipack data transmission
            {
            }
            else
            {
                handleIncomingMessage(message);
            }
        }

        /// <summary>
        /// Address claimed updates BusDevices, then goes to every device's HandleLoginMessage.
        /// Address request and commanded address go only to HandleLoginMessage. All other messages
        /// go to a destination handler and then to HandleEavesDrop.
        /// </summary>
        private void handleIncomingMessage(IbsMessage message)
        {
            //Note: Create a read-only copy of the list.
            IbsDevice[] devicesCopy =  MyDevices.ToArray();

            //Check for invalid source
            //Ignore null address from list
            if(message.SourceAddress == 0 || message.SourceAddress == 0xFF) return;

            if ((message.ParameterGroupNumber.ToUInt32() & 0xFF00) == (uint)PGN.ADDRESS_CLAIMED)
            {
                //Claim address
                IbsNAME BusDeviceName = new IbsNAME();

                // The NAME is read from the first 8 data bytes in the machine's byte order, as
                // BitConverter.ToUInt64 does, so Data must hold at least 8 bytes.
                BusDeviceName.FromUInt64(BitConverter.ToUInt64(message.Data, 0));

                //Search for existing bus device in list
                bool DeviceAlreadyExists = false;
                foreach (IbsDeviceBase busDevice in BusDevices)
                {
                    // Devices are matched on the full packed NAME, so a known device that claims a
                    // new address keeps its entry and only its SourceAddress changes.
                    if (busDevice.NAME.ToUInt64() == BusDeviceName.ToUInt64())
                    {
                        if (busDevice.SourceAddress != message.SourceAddress)
                        {
                            WriteStatusUpdate(string.Format("Updating source address: 0x{0:X2} -> 0x{1:X2}", busDevice.SourceAddress, message.SourceAddress));
                            busDevice.SourceAddress = message.SourceAddress;
                        }
                        DeviceAlreadyExists = true;
                        break;
                    }
                }

                if (!DeviceAlreadyExists)
                {
                    //Add device to bus device list
                    BusDevices.Add(new IbsDeviceBase(BusDeviceName, message.SourceAddress));
                    WriteStatusUpdate("Add new device to BusDevices:");
                    WriteStatusUpdate(string.Format(" > SourceAddress: 0x{0:X2}", message.SourceAddress));
                    WriteStatusUpdate(string.Format(" > IndustryGroup: {0}", BusDeviceName.IndustryGroup));
                    WriteStatusUpdate(string.Format(" > ManufacturerCode: {0}", BusDeviceName.ManufacturerCode));
                    WriteStatusUpdate(string.Format(" > Function: {0}", BusDeviceName.FunctionName));
                    WriteStatusUpdate(string.Format(" > FunctionInstance: {0}", BusDeviceName.FunctionInstance));
                    WriteStatusUpdate(string.Format(" > DeviceClass: {0}", BusDeviceName.DeviceClass));
                    WriteStatusUpdate(string.Format(" > DeviceClassInstance: {0}", BusDeviceName.DeviceClassInstance));
                    WriteStatusUpdate(string.Format(" > EcuInstance: {0}", BusDeviceName.EcuInstance));
                }

                WriteStatusUpdate(string.Format("BusDevices contains {0} device(s)", BusDevices.Count));

                // Devices see the claim only after BusDevices is updated, so a handler looking up
                // the claimant there finds its current address.
                for (int i = 0; i < devicesCopy.Length; i++)
                {
                    IbsDevice device = devicesCopy[i];

                    if (device != null) device.HandleLoginMessage(message);
                }

            }
            else if ((message.ParameterGroupNumber.ToUInt32() & 0xFF00) == (uint)PGN.ADDRESS_REQUEST ||  //login
                     (message.ParameterGroupNumber.ToUInt32() & 0xFFFF) == (uint)PGN.COMMANDED_ADDRESS) //alive
            {
                for (int i = 0; i < devicesCopy.Length; i++)
                {
                    devicesCopy[i].HandleLoginMessage(message);
                }
            }
            else
            {
                for (int i = 0; i < devicesCopy.Length; i++)
                {
                    IbsDevice device = devicesCopy[i];

                    // With PDU_Format below 0xF0, PDU_Specific is a destination: 0xF0 and above
                    // counts as global, otherwise only the device with that SourceAddress gets the
                    // message. E.g. PDU_Format 0xEF with PDU_Specific 0x80 reaches only the device
                    // at 0x80.
                    if (message.ParameterGroupNumber.PDU_Format < 0xF0)
                    {
                        // (Parameter group number isn't a proprietary message)
                        if (message.ParameterGroupNumber.PDU_Specific >= 0xF0)
                        {
                            // (destination address is a global address (0xFF))
                            device.HandleGlobalDestination(message);
                        }
                        else
                        {
                            //(destination address is the same as source address)
                            if (message.ParameterGroupNumber.PDU_Specific == device.SourceAddress)
                            {
                                device.HandleDestinationSpecific(message);
                            }
                        }
                    }
                    else
                    {
                        // (Parameter group number is a proprietary message)
                        device.HandleGroupExtension(message);
                    }

                    // all devices need to process the message regardless.
                    device.HandleEavesDrop(message);
                }
            }
        }




        /// <summary>
        /// True once the CAN hardware reports itself initialized; Send does nothing before that.
        /// </summary>
        public bool Ready
        {
            get
            {
                return CanHardware.Initialized;
            }
        }

        /// <summary>
        /// An identifier that is already listed is not added again and writes no status update.
        /// </summary>
        public void AddSubscription(uint messageIdentifier)
        {
            if (!Subscriptions.Exists(x => x == messageIdentifier))
            {
                WriteStatusUpdate(string.Format("Add 0x{0:X8} to subscriptions", messageIdentifier));
                Subscriptions.Add(messageIdentifier);
            }
        }
        readonly ICanHardware CanHardware;

    }
}
