/*
 * Exchanges message type 0x01 frames with a machine that has the Selvodex NAME and mask. Parse
 * reads direction and autosteer button from incoming type 0x01 frames into MachineController
 * state. GuidanceStatus sends a three-byte type 0x01 frame that holds only the scaled GPS speed.
 */
using System;
using Mivatix.Common;
using Mivatix.Ibs;

namespace Mivatix.Eldavo
{
    class MttMachineController : MachineController
    {
        public MttMachineController()
            : base(default(IbsNAME), default(IbsMask))
        {
            NAME = new IbsNAME {
                SelfConfigurableAddress = false,
                ManufacturerCode = MC.Selvodex,
                IndustryGroup = IG.AGRICULTURE,
                DeviceClass = DC.NON_SPECIFIC,
                Function = 132,
                FunctionInstance = 0
            };

            // All NAME fields except FunctionInstance are matched.
            Mask = new IbsMask {
                SelfConfigurableAddress = IbsMaskType.Care,
                ManufacturerCode = IbsMaskType.Care,
                IndustryGroup = IbsMaskType.Care,
                DeviceClass = IbsMaskType.Care,
                Function = IbsMaskType.Care
            };
        }

        public override void Parse(IbsMessage message)
        {
            // Only PDU1 type 0x01 messages are read here, where the other Selvodex-style
            // controllers use type 0x00.
            if (message.ParameterGroupNumber.PDU_Format == 0xEF && message.Data.Length > 0)
            {
                var messageType = message.Data[0];

                switch (messageType)
                {
                    case 0x01:
                        this.parseMachineStatus(message);
                        break;
                }
            }
        }

        public override IbsMessage GuidanceStatus()
        {
            // PDU1 frame addressed to SourceAddress and sent from MasterAddress.
            var parameterGroupNumber = new IbsParameterGroupNumber {
                PDU_Format = 0xEF,
                PDU_Specific = SourceAddress
            };

            var message = new IbsMessage {
                DLC = 3,
                Priority = IbsPriority.High,
                SourceAddress = MasterAddress,
                ParameterGroupNumber = parameterGroupNumber
            };

            message.Data = new byte[message.DLC];

            message.Data[0] = 0x01; // Machine Message Type
            // GpsBasedSpeed times 1000 fills bytes 1 and 2 in BitConverter's host byte order; for
            // example, 1.2 becomes 1200, which is 0xB0 0x04 on a little-endian host.
            Array.Copy(BitConverter.GetBytes((ushort)(GpsBasedSpeed * 1000)), 0, message.Data, 1, 2);

            return message;
        }

        private void parseMachineStatus(IbsMessage message)
        {
            // Bits 0-1 of byte 1 give the direction, as in the type 0x00 layout.
            MachineDirection = (DirectionStatus)(message.Data[1] & 3);
            // The button is in bits 4 to 5 here, not bits 2 to 3 as in the other Selvodex-style
            // controllers.
            AutoSteerButtonStatus = (ButtonStatus)((message.Data[1] >> 4) & 3);

            var modeGdvAssisted = message.Data[2];
        }
    }
}
