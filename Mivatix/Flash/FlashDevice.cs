/*
 * Encodes and decodes one partner ECU's proprietary-A flash frames, where data byte 0 carries a
 * command id (raw data frames excepted) and byte 1 usually a mode. Each nested struct maps one
 * command to an 8-byte frame and back. The request methods fill the matching struct field, stamp
 * the sender and a PGN with PDU format 0xEF whose PDU specific byte is this partner's address, and
 * return the frame for the caller to send. Parse writes received values into the same fields and
 * raises OnFlashMessageReceived with the command id, so a field holds whichever of the last sent
 * or last received values came later.
 */
using System;
using System.Text;
using Mivatix.Ibs;

namespace Mivatix.Flash
{
    /// <summary>
    /// Provides functionnality to send and parse the proprietary flash messages of an ECU.
    /// </summary>
    public sealed class FlashDevice : IbsEcu
    {

        //! Parse all frames received
        public bool ParseAllFrames = false;

        //Delegates
        public delegate void OnFlashMessageReceivedEvent(byte MessageId);
        public delegate void OnFlashParameterReceivedEvent();
        public delegate void OnDeviceResetReceivedEvent();

        #region Messages parameters
        // flash codes

        const byte MsgParameter = 0x00; // Configuration parameters
        /// <summary>
        /// PDU format 0xEF is below 240, so under J1939 the PDU specific byte is a destination
        /// address; that is why the request methods place the partner's address there.
        /// </summary>
        const byte MsgProprietary = 0xEF; // Proprietary parameters A

        public const byte configuration = 0x00;

        public const byte flashPutFlashReq = 0xD0;

        /// <summary>
        /// DiagnosticServiceController treats the arrival of this id as the ECU's answer that it is
        /// ready to flash.
        /// </summary>
        public const byte flashVerifyFlash = 0xD1;

        /// HW specs
        public const byte flashHardwareSpecs = 0xC1;

        public const byte flashProgrammingMode = 0xD3;

        // flash disable bootloader protection
        public const byte flashDisableBlProt = 0xD7;

        // flash address
        public const byte flashAddres = 0xD2;
        /// <summary>
        /// Receiving this id makes DiagnosticServiceController mark the flash as failed.
        /// </summary>
        public const byte flashDataNack = 0xD8;
        /// <summary>
        /// parseProprietary has no case for this id, so receiving it raises no event; it is only
        /// used to build reset requests.
        /// </summary>
        public const byte flashControllerReset = 0xDF;

        /// <summary>
        /// PutFlashModeRequest writes this value into byte 1 of the 0xD0 frame.
        /// </summary>
        public const byte putFlashModeParamMode = 0x42;
        #endregion

        #region Message inner class
        /// <summary>
        /// Frame layout: byte 0 is 0xD0 and byte 1 is Mode; DLC is 2 while Data holds 8 bytes, with
        /// bytes 2 to 7 left at zero.
        /// </summary>
        public struct PutFlashModeMessage
        {
            private byte _Mode;
            public byte Mode
            {
                get { return _Mode; }
                set { _Mode = value; }
            }

            public void Parse(IbsMessage message)
            {
                Mode = message.Data[1];
            }

            public IbsMessage ToIbsMessage()
            {
                IbsMessage CANMessage = new IbsMessage { Data = new byte[8] , DLC=2, Priority=IbsPriority.VeryLow};
                CANMessage.Data[0] = flashPutFlashReq;
                CANMessage.Data[1] = Mode;
                return CANMessage;
            }
        }

        /// <summary>
        /// Parse keeps the responder's source address, widened to uint, in Address. ToIbsMessage
        /// always writes 0x55 into byte 1 and does not read Mode.
        /// </summary>
        public struct VerifyFlashModeMessage
        {
            public uint Address; 
            private byte _Mode;
            public byte Mode
            {
                get { return _Mode; }
                set { _Mode = value; }
            }

            public void Parse(IbsMessage message)
            {
                Address = message.SourceAddress;
                Mode = message.Data[1];
            }

            public IbsMessage ToIbsMessage()
            {
                IbsMessage CANMessage = new IbsMessage() {Data= new byte[8], DLC=2};
                CANMessage.Data[0] = flashVerifyFlash;
                CANMessage.Data[1] = 0x55;
                CANMessage.Priority = IbsPriority.VeryLow;

                return CANMessage;
            }
        
        }

        /// <summary>
        /// Creates the necessary CAN message to get flash and HW specs (flash mode 0x01) and used flash memory (flash mode 0x00).
        /// </summary>
        public struct HardwareSpecsMessage
        {

            private byte _mode;
            /// <value>Gets or sets the mode of flash mode device, 0x01 = HW Specs, 0x00 = used flash memory</value>
            public byte Mode
            {
                get {return _mode;}
                set { _mode = value;}
            }

            private uint _param;
            public uint Parameter
            {
                get { return _param; }
                set { _param = value; }
            }

            public void Parse(IbsMessage message)
            {
                Mode = message.Data[1];
                // Bytes 4 to 7 are read as a uint in the machine's byte order; bytes 2 and 3 are
                // not read.
                Parameter = BitConverter.ToUInt32( message.Data, 4);
            }

            public IbsMessage ToIbsMessage()
            {
                // DLC is 8 because the parameter fills bytes 4 to 7. Byte 1 is always 0x00
                // whatever Mode holds, and bytes 2 and 3 stay zero.
                IbsMessage CANMessage = new IbsMessage() { Data = new byte[8], DLC = 8 };
                CANMessage.Data[0] = flashHardwareSpecs;
                CANMessage.Data[1] = 0x00;
                // The int cast keeps the bit pattern, so 0xFFFFFFFF still yields bytes FF FF FF
                // FF.
                byte[] param = BitConverter.GetBytes((int)Parameter);
                CANMessage.Data[4] = param[0];
                CANMessage.Data[5] = param[1];
                CANMessage.Data[6] = param[2];
                CANMessage.Data[7] = param[3];
                CANMessage.Priority = IbsPriority.VeryLow;

                return CANMessage;
            }
        }

        /// <summary>
        /// Creates the necessary CAN message to set the device in programming mode.
        /// </summary>
        public struct ProgramModeMessage
        {

            private byte _Mode;
            public byte Mode
            {
                get {return _Mode;}
                set {_Mode = value;}
            }

            public void Parse(IbsMessage message)
            {
                Mode = message.Data[1];
            }
            
            public IbsMessage ToIbsMessage()
            {
                IbsMessage CANMessage = new IbsMessage() { Data = new byte[8], DLC = 2};
                CANMessage.Data[0] = flashProgrammingMode;
                // The frame always carries 0x01 here, whatever Mode holds.
                CANMessage.Data[1] = 0x01;
                CANMessage.Priority = IbsPriority.VeryLow;

                return CANMessage;
            }
 
        }

        public struct BootloaderProtectionMessage
        {

            private byte _Mode;
            public byte Mode
            {
                get { return _Mode; }
                set { _Mode = value; }
            }

            public void Parse(IbsMessage message)
            {
                Mode = message.Data[1];
            }

            public IbsMessage ToIbsMessage()
            {
                IbsMessage CANMessage = new IbsMessage() { Data = new byte[8], DLC = 2 };
                // Frame layout: 0xD7 followed by 0x00 with DLC 2; Mode is not written.
                CANMessage.Data[0] = flashDisableBlProt;
                CANMessage.Data[1] = 0x00;
                CANMessage.Priority = IbsPriority.VeryLow;

                return CANMessage;
            }

        }

        public struct FlashAddressMessage
        {

            private byte _Mode;
            public byte Mode
            {
                get { return _Mode; }
                set { _Mode = value; }
            }

            private uint _FlashAddress;
            public uint FlashAddress
            {
                get { return _FlashAddress; }
                set { _FlashAddress = value; }
            }

            public void Parse(IbsMessage message)
            {
                Mode = message.Data[1];
                // Reads the same bytes 2 to 5 that ToIbsMessage writes, as a uint in the machine's
                // byte order.
                FlashAddress = BitConverter.ToUInt32(message.Data, 2);
            }

            public IbsMessage ToIbsMessage()
            {
                IbsMessage CANMessage = new IbsMessage() { Data = new byte[8], DLC = 6 };
                CANMessage.Data[0] = flashAddres;
                CANMessage.Data[1] = 0x00;
                // Example on a little-endian machine: address 0x00012345 gives Data D2 00 45 23 01
                // 00 00 00 with DLC 6.
                byte[] addr = BitConverter.GetBytes(FlashAddress);
                CANMessage.Data[2] = addr[0];
                CANMessage.Data[3] = addr[1];
                CANMessage.Data[4] = addr[2];
                CANMessage.Data[5] = addr[3];
                CANMessage.Priority = IbsPriority.VeryLow;

                return CANMessage;
            }

        }


        /// <summary>
        /// Raw data frame with no command id: the payload is Data itself and DLC is its length.
        /// </summary>
        public struct FlashDataMessage
        {

            public byte[] Data;

            public void Parse(IbsMessage message)
            {
                // Keeps the received frame's array itself rather than a copy.
                Data = message.Data;
            }

            public IbsMessage ToIbsMessage()
            {
                // Example: a 5-byte array gives DLC 5, and Array.Resize swaps in a new 8-byte
                // array ending in three zeros. An array of exactly 8 bytes is used as is, so the
                // frame shares that array with the caller.
                IbsMessage msg = new IbsMessage() { DLC = (byte)Data.Length, Data=Data };
                if (msg.Data.Length != 8)
                    Array.Resize<byte>(ref msg.Data, 8);
                msg.Priority = IbsPriority.VeryLow;
                return msg;
            }

        }

        public struct FlashDataNegativeMessage
        {
            private byte _Mode;
            public byte Mode
            {
                get { return _Mode; }
                set { _Mode = value; }
            }

            private ushort _Error;
            public ushort Error
            {
                get { return _Error; }
                set { _Error = value; }
            }

            public void Parse(IbsMessage message)
            {

                Mode = message.Data[1];
                // Bytes 2 and 3 hold the error code as a ushort in the machine's byte order;
                // ToIbsMessage writes it back to the same place with DLC 4.
                Error = BitConverter.ToUInt16(message.Data, 2);
            }

            public IbsMessage ToIbsMessage()
            {
                IbsMessage msg = new IbsMessage() { Data = new byte[8], DLC = 4 };
                msg.Data[0] = flashDataNack;
                msg.Data[1] = 0x00;
                byte[] error = BitConverter.GetBytes(Error);
                msg.Data[2] = error[0];
                msg.Data[3] = error[1];
                msg.Priority = IbsPriority.VeryLow;
                return msg;
            }

        }

        public struct ControllerResetMessage
        {

            private byte _Mode;
            public byte Mode
            {
                get { return _Mode; }
                set { _Mode = value; }
            }

            public void Parse(IbsMessage message)
            {
                Mode = message.Data[1];
            }

            public IbsMessage ToIbsMessage()
            {
                IbsMessage CANMessage = new IbsMessage() { Data = new byte[8], DLC = 2 };
                CANMessage.Data[0] = flashControllerReset;
                // Byte 1 carries the caller's mode unchanged; DiagnosticServiceController sends 0
                // before flashing and 2 after the last record.
                CANMessage.Data[1] = Mode;
                CANMessage.Priority = IbsPriority.VeryLow;

                return CANMessage;
            }

        }

        #endregion

        #region Message Variables
        /// <summary>
        /// One instance per command, reused both for building requests and for storing parsed
        /// answers.
        /// </summary>
        PutFlashModeMessage putFlashMode;
        VerifyFlashModeMessage verifyFlashMode;
        ProgramModeMessage programMode;
        BootloaderProtectionMessage bootloaderProtection;
        FlashAddressMessage flashAddress;
        FlashDataMessage flashData;
        FlashDataNegativeMessage flashDataNegative;
        ControllerResetMessage controllerReset;

        /// <value> Gets or sets the current hardware specifications and properties</value>
        public HardwareSpecsMessage HardwareSpecs;
        #endregion
        //------------------------------ Events -----------------------------

        /// <summary>
        /// Occurs when a flash message is received.
        /// </summary>
        /// <remarks>Event is raised whenever a flash message is received by this device.</remarks>
        public event OnFlashMessageReceivedEvent OnFlashMessageReceived;

        public event OnFlashParameterReceivedEvent OnFlashParameterReceived;

        /// <summary>
        /// Raised from the SourceAddress setter, not from a received frame.
        /// </summary>
        public event OnDeviceResetReceivedEvent OnDeviceResetReceived;

        #region Message Parser
        /// <summary>
        /// Parses received message, to update the corresponding fields and data.
        /// </summary>
        /// <param name="message">Received message to parse.</param>
        public override void Parse(IbsMessage message)
        {
            // Only proprietary-A frames (PF 0xEF) are handled; all other PGNs are ignored here.
            if (message.ParameterGroupNumber.PDU_Format == MsgProprietary)
                parseProprietary(message);
        }

		/// <summary>
		/// Byte 0 selects the command. 0x00 frames go to the base configuration parser and still
		/// raise the event with id 0. Unknown ids return before the event.
		/// </summary>
		private void parseProprietary(IbsMessage message)
		{
			switch (message.Data[0])
			{
                case MsgParameter:
					base.ParseConfigurationMessage(message);
					break;
                // Ids with an empty case still raise the event, as does 0xD1; DiagnosticServiceController
                // depends on this for the 0xD1 verify answer.
                case flashPutFlashReq:
					break;
				case flashVerifyFlash:
					verifyFlashMode.Parse(message);
					break;
				case flashHardwareSpecs:
					HardwareSpecs.Parse(message);
					break;
				case flashProgrammingMode:
					programMode.Parse(message);
					break;
				case flashDisableBlProt:
					break;
				case flashAddres:
					flashAddress.Parse(message);
					break;
				case flashDataNack:
					flashDataNegative.Parse(message);
					break;
				default:
					return;
			}

			// Raise new message event
			if (OnFlashMessageReceived != null)
				OnFlashMessageReceived(message.Data[0]);
			return;
		}


        #endregion

        //! Constructor
        public FlashDevice(IbsNAME name, IbsMask mask)
            : base(name, mask)
        {
        }

        public override byte SourceAddress
        {
            set
            {
                // Every assignment of a non-null address raises OnDeviceResetReceived, including
                // re-assigning the address the partner already has.
                base.SourceAddress = value;
                // Raise device reset event
                if (value != SOURCE_ADDRESS_NULL)
                {
                    if (OnDeviceResetReceived != null)
                        OnDeviceResetReceived();
                }
            }
        }



        /// <summary>
        /// Builds a PutFlashModeRequest CAN message to be sent to a partner MX with address sender.
        /// </summary>
        /// <param name="globalDestination">Boolean specifying if message should be constructed as a global (true) or destination specific (false) one.</param>
        /// <param name="sender">Address of the sender (the destination address is the partner address).</param>
        /// <returns>Message to be sent to MX partner</returns>
        public IbsMessage PutFlashModeRequest(byte sender, bool globalDestination)
        {
            // SOURCE_ADDRESS_NULL means the partner holds no address yet; its address is the
            // destination, hence the exception text. Each request method below makes the same
            // check.
            if (SourceAddress == SOURCE_ADDRESS_NULL)
            {
                throw new Exception("Invalid destination address");
            }
            // Build Putflashmodemessage
            putFlashMode.Mode = putFlashModeParamMode;

            IbsMessage result = putFlashMode.ToIbsMessage();
            result.SourceAddress = sender;
            result.ParameterGroupNumber = new IbsParameterGroupNumber()
            {
                PDU_Format = MsgProprietary,
                PDU_Specific = (globalDestination) ? PGN_GLOBAL_DESTINATION : this.SourceAddress
            };

            // GetLastReceivedAddress returns 0xFFFFFFFF from here on, until a 0xD2 frame is parsed
            // or FlashAddressRequest sets a new address.
            flashAddress.FlashAddress = 0xFFFFFFFF;
            return result;
        }

        /// <summary>
        /// Builds a VerifyFlashMode CAN message to be sent to a partner MX with address sender.
        /// </summary>
        /// <param name="sender">Address of the sender (the destination address is the partner address).</param>
        /// <returns>Message to be sent to MX partner</returns>
        public IbsMessage VerifyFlashModeRequest(byte sender)
        {
            if (SourceAddress == SOURCE_ADDRESS_NULL)
            {
                throw new Exception("Invalid destination address");
            }
            // Mode is stored in the struct, but ToIbsMessage writes 0x55 into the frame by itself.
            verifyFlashMode.Mode = 0x55;
            IbsMessage result = verifyFlashMode.ToIbsMessage();
            result.SourceAddress = sender;
            result.ParameterGroupNumber = new IbsParameterGroupNumber()
            {
                PDU_Format = MsgProprietary,
                PDU_Specific = SourceAddress
            };
            return result;
        }

        public IbsMessage HardwareSpecRequest(byte sender)
        {
            if (SourceAddress == SOURCE_ADDRESS_NULL)
            {
                throw new Exception("Invalid destination address");
            }
            // Only Mode is reset; Parameter keeps the value last parsed or assigned by a caller
            // and goes out in bytes 4 to 7.
            HardwareSpecs.Mode = 0x00;
            IbsMessage result = HardwareSpecs.ToIbsMessage();
            result.SourceAddress = sender;
            result.ParameterGroupNumber = new IbsParameterGroupNumber()
            {
                PDU_Format = MsgProprietary,
                PDU_Specific = SourceAddress
            };

            return result;
        }

        public IbsMessage SetProgramModeRequest(byte sender)
        {
            if (SourceAddress == SOURCE_ADDRESS_NULL)
            {
                throw new Exception("Invalid destination address");
            }
            // Mode 0 is stored, yet the built frame carries 0x01 in byte 1, as ProgramModeMessage
            // writes.
            programMode.Mode = 0x00;
            IbsMessage result = programMode.ToIbsMessage();
            result.SourceAddress = sender;
            result.ParameterGroupNumber = new IbsParameterGroupNumber()
            {
                PDU_Format = MsgProprietary,
                PDU_Specific = SourceAddress
            };

            return result;
        }

        public IbsMessage BootloaderProtectionRequest(byte sender)
        {
            if (SourceAddress == SOURCE_ADDRESS_NULL)
            {
                throw new Exception("Invalid destination address");
            }
            bootloaderProtection.Mode = 0x00;
            IbsMessage result = bootloaderProtection.ToIbsMessage();
            result.SourceAddress = sender;
            result.ParameterGroupNumber = new IbsParameterGroupNumber()
            {
                PDU_Format = MsgProprietary,
                PDU_Specific = SourceAddress
            };

            return result;
        }

        public IbsMessage FlashAddressRequest(byte sender, uint aflashAddress)
        {
            if (SourceAddress == SOURCE_ADDRESS_NULL)
            {
                throw new Exception("Invalid destination address");
            }
            flashAddress.Mode = 0x00;
            // Stored in the shared field, so GetLastReceivedAddress returns this sent address
            // until the ECU's next 0xD2 frame overwrites it.
            flashAddress.FlashAddress = aflashAddress;
            IbsMessage result = flashAddress.ToIbsMessage();
            result.SourceAddress = sender;
            result.ParameterGroupNumber = new IbsParameterGroupNumber()
            {
                PDU_Format = MsgProprietary,
                PDU_Specific = SourceAddress
            };

            return result;
        }


        public IbsMessage FlashDataRequest(byte sender, byte[] data, bool toGlobalAddres)
        {
            if (SourceAddress == SOURCE_ADDRESS_NULL)
            {
                throw new Exception("Invalid destination address");
            }
            // The caller's array is stored without a copy. toGlobalAddres chooses between the
            // global destination and this partner's address.
            flashData.Data = data;
            IbsMessage result = flashData.ToIbsMessage();
            result.SourceAddress = sender;
            result.ParameterGroupNumber = new IbsParameterGroupNumber()
            {
                PDU_Format = MsgProprietary,
                PDU_Specific = toGlobalAddres ? PGN_GLOBAL_DESTINATION : SourceAddress
            };

            return result;
        }

        public IbsMessage ControllerResetRequest(byte sender, byte mode)
        {
            if (SourceAddress == SOURCE_ADDRESS_NULL)
            {
                throw new Exception("Invalid destination address");
            }
            // The mode is passed into the frame unchanged, so the meaning of each value rests with
            // the receiving ECU.
            controllerReset.Mode = mode;
            IbsMessage result = controllerReset.ToIbsMessage();
            result.SourceAddress = sender;
            result.ParameterGroupNumber = new IbsParameterGroupNumber()
            {
                PDU_Format = MsgProprietary,
                PDU_Specific = SourceAddress
            };

            return result;
        }

        public uint GetPutFlashResponsedAddress()
        {
            // Address is set only by VerifyFlashModeMessage.Parse, which parseProprietary calls
            // when the verify answer arrives.
            return verifyFlashMode.Address;
        }

        public uint GetLastReceivedAddress()
        {
            return flashAddress.FlashAddress;
        }
    }
}
