using System;
using System.Collections.Generic;

namespace Mivatix.Ibs
{
    /// <summary>
    /// Class to represent an IBS device (ECU) on the IsoBus
    /// </summary>
    public class IbsDevice : IbsDeviceBase
    {
        private const byte SOURCE_ADDRESS_MIN = 0x80;
        private const byte SOURCE_ADDRESS_MAX = 0xEE;
        /// <summary>
        /// Delay in msec before a Cannot Claim message is sent; it is redrawn after each use.
        /// </summary>
        private uint timeDelay;
        /// <summary>
        /// Set by Connect so the first address increment after a conflict jumps to
        /// SOURCE_ADDRESS_MIN instead of stepping up from the preferred address.
        /// </summary>
        private bool incrSourceAddressFirstTime;

        private readonly System.Random randomTransmitDelay;

        protected readonly IbsNetworkManagement myIsoBus;

        /// <summary>
        /// List of partner devices
        /// </summary>
        public List<IbsPartnerDevice> Partners { get; private set; }
        /// <summary>
        /// Device is online
        /// </summary>
        public bool Online { get { return Status == IbsDeviceStatus.Online; } }
        /// <summary>
        /// Current status of device
        /// </summary>
        public IbsDeviceStatus Status { get; private set; }

        /// <summary>
        /// Status Changed event
        /// </summary>
        public event EventHandler StatusChanged;
        /// <summary>
        /// Partner added event
        /// </summary>
        public event EventHandler PartnerConnection;

        /// <summary>
        /// This constructor never calls the base constructor that takes a NAME, so NAME must
        /// already be set before the seed below reads it.
        /// </summary>
        protected IbsDevice(IbsNetworkManagement bus)
        {
            myIsoBus = bus;

            // Initialize Partners list
            Partners = new List<IbsPartnerDevice>();

            // Start at random StartBusScan
            randomTransmitDelay = new Random(unchecked((int)(NAME.ToUInt64() & 0xffffffff)));
            // Random.Next(0xff) gives 0..254, and this is the delay in msec
            // CannotClaimSourceAddress uses first; seeding with the low 32 bits of the NAME gives
            // each distinct NAME its own delay sequence across restarts.
            timeDelay = (uint)randomTransmitDelay.Next(0xff);

            // Device is idle
            Status = IbsDeviceStatus.Idle;
        }

        /// <summary>
        /// Creates a new IbsDevice.
        /// </summary>
        /// <param name="name">Name of device.</param>
        /// <param name="sourceAddress">Prefered source address of device.</param>
        /// <param name="bus">The bus the device is connected to.</param>
        public IbsDevice(IbsNAME name, byte sourceAddress, IbsNetworkManagement bus)
            : base(name, sourceAddress)
        {
            myIsoBus = bus;

            // Initialize Partners list
            Partners = new List<IbsPartnerDevice>();

            // Start at random StartBusScan
            randomTransmitDelay = new Random(unchecked((int)(NAME.ToUInt64() & 0xffffffff)));
            timeDelay = (uint)randomTransmitDelay.Next(0xff);

            // Device is idle
            Status = IbsDeviceStatus.Idle;
        }

        /// <summary>
        /// Try to connect to the ISOBUS. This procedure can solve source address
        /// conflicts and start the login sequence.
        /// </summary>
        public void Connect()
        {
            // Reset on every connect so a reconnect gets the jump to SOURCE_ADDRESS_MIN again.
            incrSourceAddressFirstTime = true;
            //Check if connection is possible
            if (!myIsoBus.Ready)
            {
                throw new Exception("The bus is not ready.");
            }
            if (!NAME.IsValid)
            {
                throw new Exception("The NAME is not valid.");
            }
            ulong deviceNAME = NAME.ToUInt64();
            // Comparison uses the full 64-bit NAME value, so two NAMEs differing in any field are
            // treated as distinct.
            foreach (IbsDeviceBase BusDevice in myIsoBus.BusDevices)
            {
                if (BusDevice.NAME.ToUInt64() == deviceNAME)
                {
                    throw new Exception("NAME already exists on the bus");
                }
            }
            foreach (IbsDevice MyDevice in myIsoBus.MyDevices)
            {
                if (MyDevice.NAME.ToUInt64() == deviceNAME)
                {
                    throw new Exception("NAME already connected to the bus");
                }
            }
            //Solve source address confilicts with my own devices
            for (int i = 0; i < myIsoBus.MyDevices.Count; i++)
            {
                if (SourceAddress == myIsoBus.MyDevices[i].SourceAddress)
                {
                    // Increment address
                    if (NAME.SelfConfigurableAddress)
                    {
                        // The byte increment runs in order; when it passes 0xEE the address is
                        // forced to null and the device is rejected below.
                        SourceAddress++;
                        if (SourceAddress > SOURCE_ADDRESS_MAX) { SourceAddress = IbsDeviceBase.SOURCE_ADDRESS_NULL; }
                        // Restarts the scan, since the new address may clash with a device already
                        // passed; this ends because the address only grows until it hits the null
                        // check.
                        i = -1; // Start from the begining
                    }
                    else
                    {
                        // A device that cannot configure its own address has no fallback and must
                        // fail on any clash with its own devices.
                        SourceAddress = IbsDeviceBase.SOURCE_ADDRESS_NULL;
                    }
                    // Throw exception if no valid source address
                    if (SourceAddress == IbsDeviceBase.SOURCE_ADDRESS_NULL)
                    {
                        throw new Exception("Invalid source address");
                    }
                }
            }

            // Add this device to the list of MyDevices
            myIsoBus.MyDevices.Add(this);

            //Start login sequence
            if (myIsoBus.BusDevices.Count == 0)
            {
                SendRequestForSourceAddress();
                myIsoBus.WriteStatusUpdate(
                    Label,
                    "Schedule StartLoginSequence() after 1250 msec");
                myIsoBus.MyEventGen.Add(1250, StartLoginSequence, null);
            }
            else
            {
                StartLoginSequence(null, null);
            }
        }

        /// <summary>
        /// Discconnect from the ISOBUS. Also clears the list of partners.
        /// </summary>
        public void DisConnect()
        {
            Partners.Clear();
            if (myIsoBus.MyDevices.Remove(this))
            {
                myIsoBus.WriteStatusUpdate(Label, "Device removed from isobus");
            }
            else
            {
                myIsoBus.WriteStatusUpdate(Label, "Device not found in list");
            }
            if (Status != IbsDeviceStatus.Idle)
            {
                Status = IbsDeviceStatus.Idle;
                if (StatusChanged != null) StatusChanged(this, null);
            }
        }

        /// <summary>
        /// Add a connection with a IBS device
        /// </summary>
        /// <param name="partner">The partner device to connect to</param>
        public void AddPartner(IbsPartnerDevice partner)
        {
            bool add = true;
            bool alreadyConnected = false;

            myIsoBus.WriteStatusUpdate(
                Label,
                "AddPartner(): Status = " + Status);

            // Don't add a partner twice
            foreach(IbsPartnerDevice p in Partners)
            {
                // Partners match under their own mask, so two entries with the same masked NAME
                // count as duplicates even if the unmasked NAMEs differ.
                if ((p.NAME.ToUInt64() & p.Mask.ToUInt64())
                    == (partner.NAME.ToUInt64() & partner.Mask.ToUInt64()))
                {
                    myIsoBus.WriteStatusUpdate(
                        Label,
                        "Can't add partner because it's already in the partner list.");
                    add = false;
                    break;
                }
            }
            // The address is reset even when the partner is a duplicate and not added, so the
            // passed object never keeps a stale address.
            partner.SourceAddress = SOURCE_ADDRESS_NULL;
            if (add) Partners.Add(partner);

            if (Status == IbsDeviceStatus.Online)
            {
                // ToArray iterates over a snapshot, so handlers raised from PartnerConnection can
                // change BusDevices without breaking the loop.
                foreach (IbsDeviceBase d
                    in myIsoBus.BusDevices.ToArray())
                {
                    if ((d.NAME.ToUInt64() & partner.Mask.ToUInt64())
                        == (partner.NAME.ToUInt64() & partner.Mask.ToUInt64()))
                    {
                        myIsoBus.WriteStatusUpdate(
                            Label,
                            String.Format("Partner 0x{0:X2} found in BusDevices!", d.SourceAddress));
                        alreadyConnected = true;
                        partner.MasterAddress = SourceAddress;
                        partner.SourceAddress = d.SourceAddress;
                        if (PartnerConnection != null) PartnerConnection(partner, null);
                        break;
                    }
                }
                // If the partner is not yet known, a request makes every unit reclaim, and a match
                // is then found in HandleLoginMessage.
                if (!alreadyConnected)
                {
                    SendRequestForSourceAddress();
                }
            }
        }

        /// <summary>
        /// Update all partnerdevices with this device as master
        /// </summary>
        private void UpdatePartners()
        {
            myIsoBus.WriteStatusUpdate(
                Label,
                "Update partner relations");
            foreach (IbsPartnerDevice p in Partners)
            {
                myIsoBus.WriteStatusUpdate(
                    Label,
                    String.Format("Partner 0x{0:X2} master is 0x{1:X2}", p.SourceAddress, SourceAddress));
                p.MasterAddress = SourceAddress;
            }
        }

        /// <summary>
        /// Send a request for all source addresses, so this device can see which SAs are used.
        /// </summary>
        public void StartBusScan()
        {
            // Every unit that receives the request answers with an Address Claimed message, which
            // fills BusDevices and finds partners.
            SendRequestForSourceAddress();
        }

        /// <summary>
        /// Handle messages for the system bus
        /// </summary>
        /// <param name="message"></param>
        public void HandleLoginMessage(IbsMessage message)
        {
            // Received Request for Address Claimed
            if ((message.ParameterGroupNumber.ToUInt32() & 0xFF00) == (uint)PGN.ADDRESS_REQUEST)
            {
                myIsoBus.WriteStatusUpdate(
                    Label,
                    String.Format("Received an address request (0x{0:X8})", message.Identifier));

                // In Idle or Connecting no answer is sent; in those states the device's own claim
                // is still pending.
                if (Status == IbsDeviceStatus.Online)
                {
                    SendAddressClaimed();
                }
                else if (Status == IbsDeviceStatus.Offline)
                {
                    SendCannotClaimSourceAddress(null, null);
                }
            }
            // Recieved Address Claimed message
            else if ((message.ParameterGroupNumber.ToUInt32() & 0xFF00) == (uint)PGN.ADDRESS_CLAIMED)
            {
                IbsNAME tmpName = new IbsNAME();
                // The 8 data bytes hold the sender's 64-bit NAME in the byte order BitConverter
                // uses on this machine.
                tmpName.FromUInt64(BitConverter.ToUInt64(message.Data, 0));
                IbsDeviceBase ReceivedDevice = new IbsDeviceBase(tmpName, message.SourceAddress);

                // Check if device on online and partner list
                if (Status == IbsDeviceStatus.Online)
                {
                    // A snapshot is used because a PartnerConnection handler may change the list;
                    // break links at most one partner per claim.
                    foreach (IbsPartnerDevice p in Partners.ToArray())
                    {
                        if ((ReceivedDevice.NAME.ToUInt64() & p.Mask.ToUInt64())
                            == (p.NAME.ToUInt64() & p.Mask.ToUInt64()))
                        {
                            myIsoBus.WriteStatusUpdate(
                                String.Format("0x{1:X2} found a partner device: 0x{0:X2}", ReceivedDevice.SourceAddress, SourceAddress));
                            p.MasterAddress = SourceAddress;
                            p.SourceAddress = ReceivedDevice.SourceAddress;
                            if (PartnerConnection != null) PartnerConnection(p, null);
                            break;
                        }
                    }
                }

                // Solve SA conflicts
                if (message.SourceAddress < IbsDeviceBase.SOURCE_ADDRESS_NULL)
                {
                    ReceivedAddressClaimed(ReceivedDevice);
                }
            }
            // Recieved Command Address message
            else if ((message.ParameterGroupNumber.ToUInt32() & 0xFFFF) == (uint)PGN.COMMANDED_ADDRESS)
            {
            }
        }

        public virtual void HandleGroupExtension(IbsMessage message)
        {
            
        }

        public virtual void HandleGlobalDestination(IbsMessage message)
        {

        }

        public virtual void HandleDestinationSpecific(IbsMessage message)
        {

        }

        public virtual void HandleEavesDrop(IbsMessage message)
        {

        }

        /// <summary>
        /// Solve source address conflict
        /// </summary>
        private void SolveSourceAddressConflict(IbsDeviceBase conflictingDevice)
        {
            myIsoBus.WriteStatusUpdate(
                Label,
                "Solve SourceAddress conflict");

            // The lower NAME value wins the address; this device keeps its address and reclaims
            // it.
            if (NAME.ToUInt64() < conflictingDevice.NAME.ToUInt64())
            {
                // Keep SA, re-send address claim
                ClaimSourceAddress();
            }
            else if (NAME.ToUInt64() == conflictingDevice.NAME.ToUInt64())
            {
                // Send Cannot Claim Source Address, Set Offline.
                CannotClaimSourceAddress();
            }
            else
            {
                // Try for a new source address if this device is self configurable
                if (NAME.SelfConfigurableAddress)
                {
                    IncrementSourceAddress();
                }
                else
                {
                    // Send Cannot Claim Source Address, Set Offline
                    CannotClaimSourceAddress();
                }
            }
        }

        private void ClaimSourceAddress()
        {
            // Send Address Claimed Message and send this message on 0.25 sec
            SendAddressClaimed();
            myIsoBus.WriteStatusUpdate(
                Label,
                "ClaimSourceAddress()");
            myIsoBus.WriteStatusUpdate(
                Label,
                "Status = " + Status);

            // Idle: wait 250 msec without a challenge before going Online.
            if (Status == IbsDeviceStatus.Idle)
            {
                // Set status to Connecting, after 0.25 sec put device online
                Status = IbsDeviceStatus.Connecting;
                myIsoBus.MyEventGen.Add(
                    250,
                    ClaimSourceAddressHandler,
                    null);
                if (StatusChanged != null) StatusChanged(this, null);
                myIsoBus.WriteStatusUpdate(
                    Label,
                    "Set ClaimSourceAddressHandler on 250 msec");
                myIsoBus.WriteStatusUpdate(
                    Label,
                    "Status = " + Status);
            }
            else if (Status == IbsDeviceStatus.Online)
            {
                UpdatePartners();
            }
            else if (Status == IbsDeviceStatus.Connecting)
            {
                myIsoBus.MyEventGen.Reset(ClaimSourceAddressHandler);
                myIsoBus.WriteStatusUpdate(
                    Label,
                    "Reset ClaimSourceAddressHandler");
            }
        }

        private void ClaimSourceAddressHandler(object sender, object args)
        {
            myIsoBus.WriteStatusUpdate(
                Label,
                String.Format("ClaimSourceAddressHandler(0x{0:X2})", SourceAddress));

            // The device may have gone Offline while the timer ran; then it must not come online.
            if (Status == IbsDeviceStatus.Connecting)
            {
                UpdatePartners();
                Status = IbsDeviceStatus.Online;
                myIsoBus.WriteStatusUpdate(
                    Label,
                    "Status = " + Status);
                if (StatusChanged != null) StatusChanged(this, null);
            }
            else
            {
                myIsoBus.WriteStatusUpdate(
                    Label,
                    "Status = " + Status);
            }
        }

        private void CannotClaimSourceAddress()
        {
            myIsoBus.WriteStatusUpdate(
                String.Format("Can't claim source address: 0x{0:X2}", SourceAddress));

            // Set status to offline in 250 msec and send cannot claime SA
            Status = IbsDeviceStatus.Offline;
            // The random delay spreads Cannot Claim messages from several devices that failed at
            // the same time.
            myIsoBus.MyEventGen.Add(
                timeDelay,
                SendCannotClaimSourceAddress,
                null);

            timeDelay = (uint)randomTransmitDelay.Next(0xff);
            if (StatusChanged != null) StatusChanged(this, null);
        }

        private void IncrementSourceAddress()
        {
            // The first increment jumps to 0x80, the start of the self-configurable range; if the
            // device already sits at 0x80 it steps up instead.
            if (incrSourceAddressFirstTime && SourceAddress != SOURCE_ADDRESS_MIN)
            {
                incrSourceAddressFirstTime = false;
                SourceAddress = SOURCE_ADDRESS_MIN;
            }
            else
            {
                // After 0xEE the next value is 0xEF; from 0xFF the byte wraps to 0, which passes
                // the check below.
                SourceAddress++;
            }
            // Each new address is checked against known devices again via StartLoginSequence
            // before it is claimed.
            if (SourceAddress <= SOURCE_ADDRESS_MAX)
            {
                StartLoginSequence(null, null);
            }
            else
            {
                CannotClaimSourceAddress();
            }
        }

        private void StartLoginSequence(object sender, object args)
        {
            if (!myIsoBus.MyDevices.Contains(this)) return;
            bool claimSourceAddress = true;
            // Check if device has source conflicts with known devices
            if (myIsoBus.BusDevices.Count > 0)
            {
                foreach (IbsDeviceBase d
                    in myIsoBus.BusDevices.ToArray())
                {
                    // Only the first clash is settled; the conflict handler claims or moves the
                    // address again as needed.
                    if (d.SourceAddress == SourceAddress)
                    {
                        SolveSourceAddressConflict(d);
                        claimSourceAddress = false;
                        break;
                    }
                }
            }
            if (claimSourceAddress)
            {
                ClaimSourceAddress();
            }
        }

        private void ReceivedAddressClaimed(IbsDeviceBase ReceivedDevice)
        {
            // An Offline device has already given up its address and takes no part in arbitration.
            if (Status == IbsDeviceStatus.Offline) return;

            myIsoBus.WriteStatusUpdate(
                String.Format("0x{1:X2} received an AddressClaimed message from 0x{0:X2}", ReceivedDevice.SourceAddress, SourceAddress));

            if (SourceAddress == ReceivedDevice.SourceAddress)
            {
                SolveSourceAddressConflict(ReceivedDevice);
            }
        }

        private void SendCannotClaimSourceAddress(object sender, object args)
        {
            //Build 'CannotClaimSourceAddress' message
            IbsMessage message = new IbsMessage();
            IbsParameterGroupNumber pgn = new IbsParameterGroupNumber();
            //Initialize CannotClaimSourceAddress
            message.DLC = 8;
            message.Priority = IbsPriority.VeryLow;
            // Cannot Claim is always sent from the null address 0xFE, whatever address was last
            // tried.
            message.SourceAddress = SOURCE_ADDRESS_NULL;
            // This buffer is replaced at once by the 8-byte NAME, so the DLC of 8 matches the
            // array BitConverter returns.
            message.Data = new byte[message.DLC];
            // PGN = 0xEE
            message.Data = BitConverter.GetBytes(NAME.ToUInt64());
            //Build PGN = 0xEEFF
            pgn.DataPage = false;
            pgn.PDU_Format = 0xEE;
            pgn.PDU_Specific = 0xFF;
            message.ParameterGroupNumber = pgn;
            //Send message
            myIsoBus.Send(message);
            myIsoBus.WriteStatusUpdate(
                String.Format("Send CannotClaimSourceAddress message: 0x{0:X2}", SourceAddress));
        }

        private void SendRequestForSourceAddress()
        {
            // Build the 'RequestForSourceAddress' message
            IbsMessage message = new IbsMessage();
            IbsParameterGroupNumber pgn = new IbsParameterGroupNumber();
            // Initialize the RequestForSourceAddress message,
            //can be send by every ECU
            message.DLC = 3; //PGN is 3 bytes long
            message.Priority = IbsPriority.VeryLow;
            message.SourceAddress = SOURCE_ADDRESS_NULL;
            message.Data = new byte[8];
            //Setting PGN = 0xEA to bytes [0] - [2]
            message.Data[0] = 0x00;
            // Bytes 00 EE 00 read little-endian are PGN 0x00EE00, Address Claimed.
            message.Data[1] = 0xEE;
            message.Data[2] = 0x00;
            //Setting PGN = 0xEAFF
            pgn.DataPage = false;
            pgn.PDU_Format = 0xEA;
            // Destination 0xFF sends the request to every unit on the bus.
            pgn.PDU_Specific = 0xFF;
            //Assiging values to message
            message.ParameterGroupNumber = pgn;
            //Send the message
            myIsoBus.Send(message);
            myIsoBus.WriteStatusUpdate(Label, "Send a RequestForSourceAddress message");
        }

        private void SendAddressClaimed()
        {
            IbsMessage message = new IbsMessage();
            IbsParameterGroupNumber pgn = new IbsParameterGroupNumber();
            // Build the 'AddressClaim' message
            message.DLC = 8;
            message.Priority = IbsPriority.VeryLow;
            message.SourceAddress = SourceAddress;
            message.Data = new byte[message.DLC];
            // Replaces the empty buffer with the NAME bytes in host byte order; HandleLoginMessage
            // reads them back the same way.
            message.Data = BitConverter.GetBytes(NAME.ToUInt64());
            // Build the PGN (0xEEFF)
            pgn.DataPage = false;
            pgn.PDU_Format = 0xEE;
            pgn.PDU_Specific = 0xFF;
            // Assing the PGN to the message
            message.ParameterGroupNumber = pgn;
            // Send the message
            myIsoBus.Send(message);
            myIsoBus.WriteStatusUpdate(
                Label,
                String.Format("Send AddressClaimed message: 0x{0:X2}", SourceAddress));
        }
    }
}
