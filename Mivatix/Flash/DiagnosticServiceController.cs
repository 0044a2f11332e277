/*
 * Drives an ECU reflash over the IBS bus as a network device that sends from address 0x90.
 * SetPartnerName registers the target ECU as a FlashDevice partner, and the flash ids it parses
 * are passed to MessageReceivedHandler. StartFlash sends a reset and starts a one-shot timer that
 * alternately re-sends the address claim and a verify-flash request until the ECU answers 0xD1; it
 * then requests program mode and arms a 10 s watchdog. From there the ECU's acks drive a loop of
 * address frame, data frame and next address, pulling records from the SrecParser until none
 * remain, when a final reset is sent and the mode becomes Finished. The timer callbacks and the
 * handler share flashStatus, which callers read through GetFlashStatus.
 */
using System;
using Mivatix.Ibs;
using System.Threading;

namespace Mivatix.Flash
{
    /// <summary>
    /// Provides functionality required to flash an ECU over CAN network, using the proprietary flash messages of its bootloader.
    /// </summary>
	public sealed class DiagnosticServiceController : IbsDevice
	{
        //! Maximum retry count, before flash device.
        const byte RETRY_MAX_COUNT = 30;

        //! Duration between two retries in miliseconds
        const short RETRY_IDLE_TIME = 100;

        //! Maximum duration before alerting watchdog, in ms
        const short WATCHDOG_TIMEOUT = 10000;

        //! Time in miliseconds between address claim and program mode request
        const short ECU_BOOTUP_TIME = 500;

        /// <value>
        /// Retruns Software version of Parameter server ECU software. If not connected, it
        /// will return version 0.0.0
        /// </value>
        public Version EcuFwVersion
        {
            get
            {
                // myFlashDevice is assigned only by SetPartnerName, so this branch covers every
                // call made before that method has run.
                if (myFlashDevice == null)
                    return new Version(0, 0, 0);
                else
                    return myFlashDevice.SoftwareVersion;
            }
        }


        /// <summary>
        /// Set to true by OnPartnerConnection when a partner with the bootloader's Function
        /// connects; nothing in this class sets it back to false.
        /// </summary>
        bool bootloaderDeviceFound = false;
        public bool BootloaderDeviceFound
        {
            get { return bootloaderDeviceFound; }
            set { bootloaderDeviceFound = value; }
        }

        /// <summary>
        /// Running is entered only when a 0xD1 answer arrives. Failed comes from the retry limit,
        /// AbortFlash, the watchdog or a data nack. Finished comes when the parser has no more
        /// records, and StartFlash puts the mode back to Idle.
        /// </summary>
        public enum FlashMode
        {
            Running,
            Failed,
            Finished,
            Idle

        }

        //! Flash device of the bootloader. Can parse and send flash messages.
        public FlashDevice BootloaderDevice;

        //! Flash device of the ECU to flash. Can parse and send flash messages.
        FlashDevice myFlashDevice;

        /// <summary>
        /// Counts connect-phase timer ticks in ResetDelayExpired: even values send the address
        /// claim, odd values send the verify request.
        /// </summary>
        int retryCount;
        Timer delayTimer;

        Timer watchdogTimer;
        
        /// <summary>
        /// Tells MessageReceivedHandler what a 0xD2 ack answers: false means the address frame was
        /// just sent, so data goes next; true means the data frame was sent, so the next address
        /// goes out.
        /// </summary>
        bool waitForDataAck;

        SrecParser mySrecParser;

        /// <summary>
        /// Returns the status of flash process. 
        /// It can tell the state, and the number of bytes written/to write
        /// </summary>
        public struct FlashStatus
        {
            public FlashMode Mode;
            public int NrOfBytesToWrite;
            public int NrOfBytesWritten;
        }
        /// <summary>
        /// A struct, so GetFlashStatus hands out a copy and callers must poll it again to see
        /// progress.
        /// </summary>
        FlashStatus flashStatus;

        /// <summary>
        /// The record in flight; FlashSendData sends the data of the same record whose address
        /// FlashSendNextAddress sent just before.
        /// </summary>
        SrecParser.FlashDataStruct flashDataStruct;

		public DiagnosticServiceController(IbsNetworkManagement bus) : base(bus)
		{
            // Every request frame this class builds uses this address as its sender.
            SourceAddress = 0x90;
            NAME = new IbsNAME()
            {
                ManufacturerCode = (MC)317,
                IndustryGroup = IG.GLOBAL,
                IdentityNumber = 0,
                DeviceClass = DC.TRACTOR,
                Function = 129,
                SelfConfigurableAddress = true
            };

            // Together these create the bootloader partner once the device goes online and record
            // when that partner connects.
            base.StatusChanged += new EventHandler(OnStatusChanged);
            base.PartnerConnection += new EventHandler(OnPartnerConnection);

            flashStatus.Mode = FlashMode.Idle;
		}

		public override void HandleGlobalDestination(IbsMessage message)
		{
            // Iterate through each partner to find the one containing message
            IbsPartnerDevice p = Partners.Find(delegate(IbsPartnerDevice device) { return device.SourceAddress == message.SourceAddress; });
            // Frames from a source address with no registered partner, or from a partner that is
            // not yet Ready, are dropped here.
            if (p != null)
            {
                if (p.Ready == true)
                {
                    p.Parse(message);
                }
            }
		}

		public override void HandleDestinationSpecific(IbsMessage message)
		{
            // Iterate through each partner to find the one containing message
            IbsPartnerDevice p = Partners.Find(delegate(IbsPartnerDevice device) { return device.SourceAddress == message.SourceAddress; });
            // Same lookup as HandleGlobalDestination, applied to frames addressed to this device.
            if (p != null)
            {
                if (p.Ready == true)
                {
                    p.Parse(message);
                }
            }
		}

        /// <summary>
        /// Set partner name of parameter server. MUST be called BEFORE connecting on the bus
        /// </summary>
        /// <param name="name"></param>
        public void SetPartnerName(IbsNAME name)
        {
            // Removes every partner registered so far, including a bootloader partner that
            // InitBootloaderPartner added if the device was already online.
            Partners.Clear();

            IbsMask mask = new IbsMask()
            {
                Function = IbsMaskType.Care,
                FunctionInstance = IbsMaskType.Care
            };

            myFlashDevice = new FlashDevice(name, mask);
            // This subscription is the only path by which the ECU's flash answers reach the
            // flashing state machine.
            myFlashDevice.OnFlashMessageReceived += new FlashDevice.OnFlashMessageReceivedEvent(MessageReceivedHandler);
            AddPartner(myFlashDevice);
            
            myIsoBus.Send(myFlashDevice.RequestVersion());

            myIsoBus.WriteStatusUpdate(Label, "Flash partner initialized");
        }

        public FlashStatus GetFlashStatus()
        {
            return flashStatus;
        }

        public void StartFlash(SrecParser srecParser)
        {
            mySrecParser = srecParser;
            // NrOfBytesWritten is counted against this total, so progress is NrOfBytesWritten /
            // NrOfBytesToWrite.
            flashStatus.NrOfBytesToWrite = (int)srecParser.GetDataSize();
            flashStatus.NrOfBytesWritten = 0;
            waitForDataAck = false;

            // Reset mode 0 opens the session and FlashSendNextAddress closes it with mode 2. The
            // call throws when the target partner has no address yet, so SetPartnerName must have
            // run and the ECU must hold an address.
            IbsMessage ResetMessage = myFlashDevice.ControllerResetRequest(SourceAddress, 0);
            
            // If the mode were left at Failed or Finished, MessageReceivedHandler would drop the
            // ECU's 0xD1 answer. If it were left at Running, the first tick would skip the verify
            // retries.
            flashStatus.Mode = FlashMode.Idle;

            SendMessage(ResetMessage);

            retryCount = 0;
            // The first tick comes 500 ms after the reset; ResetDelayExpired then re-arms this
            // one-shot timer every 100 ms.
            delayTimer = new Timer(new TimerCallback(ResetDelayExpired), null, ECU_BOOTUP_TIME, Timeout.Infinite);
        }

        public void AbortFlash()
        {
            // Only the mode changes and no frame is sent. MessageReceivedHandler then drops every
            // id except 0xD1, so the address/data loop stops at the next ack.
            flashStatus.Mode = FlashMode.Failed;
        }

        private void OnStatusChanged(object sender, EventArgs e)
        {
            if (Status == IbsDeviceStatus.Online)
            {
                InitPartnerDevices();
            }
        }

        private void OnPartnerConnection(object sender, EventArgs e)
        {
            IbsPartnerDevice p = (IbsPartnerDevice)sender;

            // Only Function is compared; InitBootloaderPartner sets it to 255.
            if (p.NAME.Function == BootloaderDevice.NAME.Function)
            {
                BootloaderDeviceFound = true;
            }
        }

        private void OnWatchdogAlert(object state)
        {
            // Fires 10 s after the last kick, so any such gap in acks during the address/data loop
            // fails the flash.
            flashStatus.Mode = FlashMode.Failed;
        }

        private void InitPartnerDevices()
        {
            InitBootloaderPartner();
        }

        

        /// <summary>
        /// Initialize the partner representing the tractor's bootloader
        /// </summary>
        private void InitBootloaderPartner()
        {
            // OnPartnerConnection recognises the bootloader by the Function value given here.
            IbsNAME name = new IbsNAME()
            {
                SelfConfigurableAddress = true,
                ManufacturerCode = (MC)317,
                IndustryGroup = IG.ManufacturerSpecific, // J1939/71
                DeviceClass = DC.TRACTOR, //J1939/81
                Function = 255, 
                FunctionInstance = 0
            };

            IbsMask mask = new IbsMask()
            {
                SelfConfigurableAddress = IbsMaskType.Care,
                Function = IbsMaskType.Care,
                FunctionInstance = IbsMaskType.Care
            };

            BootloaderDevice = new FlashDevice(name, mask);
            BootloaderDevice.Label = "Bootloader Device";
            AddPartner(BootloaderDevice);

            myIsoBus.WriteStatusUpdate(Label, "Bootloader partner initialized");
        }

        /// <summary>
        /// Request ECU to go and wait for flash mode
        /// </summary>
        private void RequestMode()
        {
            IbsMessage requestMessage = myFlashDevice.VerifyFlashModeRequest(SourceAddress);
            SendMessage(requestMessage);
        }

        private void SendMessage(IbsMessage messageToSend)
        {
            myIsoBus.Send(messageToSend);
        }

        /// <summary>
        /// Resend the same NAME frame to ensure the ECU is well connected to the bus
        /// </summary>
        private void ReSendAddressClaimed()
        {
            IbsMessage reclaimMessage = new IbsMessage();
            IbsParameterGroupNumber pgn = new IbsParameterGroupNumber();

            reclaimMessage.Data = new byte[reclaimMessage.DLC];
            reclaimMessage.DLC = 8;
            reclaimMessage.Priority = IbsPriority.VeryLow;
            reclaimMessage.SourceAddress = SourceAddress;

            // The 8 bytes are the device NAME as produced by BitConverter, in the machine's byte
            // order.
            reclaimMessage.Data = BitConverter.GetBytes(NAME.ToUInt64());
            pgn.DataPage = false;
            // PDU format 238 (0xEE) with the global destination is the J1939 Address Claimed PGN,
            // so the claim goes out again to all nodes.
            pgn.PDU_Format = 238;
            pgn.PDU_Specific = PGN_GLOBAL_DESTINATION;
            reclaimMessage.ParameterGroupNumber = pgn;

            myIsoBus.Send(reclaimMessage);
        }

        private void ResetDelayExpired(object state)
        {
            //this method is called periodically

            if (flashStatus.Mode != FlashMode.Running)
            {
                // Worked count: ticks with retryCount 0 to 30 send 31 frames (16 claims, 15 verify
                // requests), the first at 500 ms and then every 100 ms. The tick at 3.6 s sees 31
                // > 30, sets Failed and does not re-arm the timer.
                if (retryCount > RETRY_MAX_COUNT)
                {
                    //give up
                    flashStatus.Mode = FlashMode.Failed;
                }
                else
                {
                    //try again periodically
                    if (retryCount % 2 == 0)
                    {
                        ReSendAddressClaimed();
                    }
                    else
                    {
                        RequestMode();
                    }
                    // Re-arms the same one-shot timer instead of creating a new one.
                    delayTimer.Change(RETRY_IDLE_TIME, Timeout.Infinite);
                    retryCount++;
                }
            }
            else
            {
                // Runs once, on the first tick after 0xD1 has set Running. The timer is not
                // re-armed on this path, so the program-mode request is sent once and the ECU's
                // 0xD3 reply starts the address/data loop.
                IbsMessage programModeRequest = myFlashDevice.SetProgramModeRequest(SourceAddress);
                SendMessage(programModeRequest);

                // All went well ! Let's setup a timer
                // Watchdog to not enter infinite loop
                watchdogTimer = new Timer(new TimerCallback(OnWatchdogAlert), null, WATCHDOG_TIMEOUT, Timeout.Infinite);
            }    
        }

        void KickWatchdog()
        {
            // Null until the program-mode request has been sent, so the kick made when 0xD1
            // arrives does nothing.
            if (watchdogTimer != null)
                watchdogTimer.Change(WATCHDOG_TIMEOUT, Timeout.Infinite);
        }

        void FlashSendNextAddress()
        {
            flashDataStruct = mySrecParser.GetNextDataStruct();

            IbsMessage sendMessage;

            // A null record from the parser means every record has been sent.
            if (flashDataStruct == null)
            {
                // Reset mode = Reset eproms
                sendMessage = myFlashDevice.ControllerResetRequest(SourceAddress, 2);
                SendMessage(sendMessage);
                flashStatus.Mode = FlashMode.Finished;

                // Stop watchdog
                KickWatchdog();
                // The watchdog is stopped, disposed and nulled so that later KickWatchdog calls do
                // nothing.
                watchdogTimer.Change(Timeout.Infinite, Timeout.Infinite);
                watchdogTimer.Dispose();
                watchdogTimer = null;
            }
            else
            {
                sendMessage = myFlashDevice.FlashAddressRequest(SourceAddress, flashDataStruct.FlashAddress);
                SendMessage(sendMessage);
                // The next 0xD2 ack now answers this address frame, so it will be answered with
                // the record's data.
                waitForDataAck = false;
            }
        }

        void FlashSendData()
        {
            // The record bytes form the raw frame payload with no command byte; FlashDataMessage
            // pads shorter payloads to 8 bytes.
            IbsMessage sendMessage = myFlashDevice.FlashDataRequest(SourceAddress, flashDataStruct.FlashData.ToArray(), false);
            // Counted when the frame is sent, before the ECU acknowledges it.
            flashStatus.NrOfBytesWritten += flashDataStruct.FlashData.Count;
            SendMessage(sendMessage);
            waitForDataAck = true;
        }


        /// <summary>
        /// Trace for two records: 0xD1 sets Running; the next tick sends program mode; 0xD3 sends
        /// address A1; 0xD2 sends data D1; 0xD2 sends address A2; 0xD2 sends data D2; 0xD2 finds no
        /// record, sends reset mode 2 and sets Finished.
        /// </summary>
        void MessageReceivedHandler(byte messageId)
        {
            // Ignore every message but go ack
            if ((messageId != FlashDevice.flashVerifyFlash) && (flashStatus.Mode != FlashMode.Running))
                return;
            // The first check lets 0xD1 through while Idle, so a verify answer during the retries
            // can switch the mode to Running. This check keeps a late 0xD1 from restarting a
            // session that has already failed or finished.
            if ((messageId == FlashDevice.flashVerifyFlash) && ((flashStatus.Mode == FlashMode.Failed) || (flashStatus.Mode == FlashMode.Finished)))
                return;

            switch (messageId)
            {
                case FlashDevice.flashVerifyFlash:
                    flashStatus.Mode = FlashMode.Running;
                    KickWatchdog();
                    break;
                case FlashDevice.flashProgrammingMode:
                    FlashSendNextAddress();
                    KickWatchdog();
                    break;
                case FlashDevice.flashAddres:
                    if (waitForDataAck)
                        FlashSendNextAddress();
                    else
                        FlashSendData();
                    KickWatchdog();
                    break;
                case FlashDevice.flashDataNack:
                    // No watchdog kick and no further frame, so the session stops here.
                    flashStatus.Mode = FlashMode.Failed;
                    break;
            }
        }

    }
}
