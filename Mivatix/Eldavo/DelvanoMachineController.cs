/*
 * Handles a machine matched by the Selvodex NAME under a mask, using one proprietary PDU1 message
 * type. Parse filters frames on PDU format 0xEF and decodes type 0x00 into the direction, button
 * and wheel-steering state. GuidanceStatus builds a 5-byte reply from GpsMode, GpsBasedSpeed and
 * AutoSteerStatus.
 */
using System;
using Mivatix.Common;
using Mivatix.Ibs;

namespace Mivatix.Eldavo
{
    public class DelvanoMachineController : MachineController
    {
        public DelvanoMachineController()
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
            // Only proprietary frames with enough data are read as machine messages.
            if (message.ParameterGroupNumber.PDU_Format != 0xEF || message.Data == null || message.Data.Length < 2)
                return;

            var messageType = message.Data[0];

            // Data[0] selects the type, and only 0x00 is handled. The length check of at least 2
            // covers Data[1], which is the only byte parseMachineStatus reads.
            switch (messageType)
            {
                case 0x00:
                    this.parseMachineStatus(message);
                    break;
            }
        }

        public override IbsMessage GuidanceStatus()
        {
            // In PDU1 the PDU_Specific byte holds the destination, so this reply goes to the
            // machine's SourceAddress and is sent from MasterAddress.
            var parameterGroupNumber = new IbsParameterGroupNumber {
                PDU_Format = 0xEF,
                PDU_Specific = SourceAddress
            };

            var message = new IbsMessage {
                DLC = 5,
                Priority = IbsPriority.High,
                SourceAddress = MasterAddress,
                ParameterGroupNumber = parameterGroupNumber
            };

            // The buffer length follows DLC: byte 0 type, byte 1 fix quality, bytes 2 to 3 speed,
            // byte 4 status.
            message.Data = new byte[message.DLC];

            // This has the same layout as the Selvodex status without beeper bits.
            message.Data[0] = 0x00; // Machine Message Type
            // Fix quality codes are 0, 1, 2, 4, 5 and 6, with 255 for any other solution type.
            switch (GpsMode)
            {
                case SolutionType.NoSolution:
                    message.Data[1] = 0;
                    break;
                case SolutionType.Autonomous:
                    message.Data[1] = 1;
                    break;
                case SolutionType.DGPS:
                    message.Data[1] = 2;
                    break;
                case SolutionType.RTK_Float:
                    message.Data[1] = 4;
                    break;
                case SolutionType.RTK_Fixed:
                    message.Data[1] = 5;
                    break;
                case SolutionType.PPP:
                    message.Data[1] = 6;
                    break;
                default:
                    message.Data[1] = 255;
                    break;
            }
            // Speed is 0.001 per bit in host byte order, so 2.5 becomes 2500, sent as 0xC4 0x09 on
            // little-endian hosts. Values above 65.535 do not fit in 16 bits.
            Array.Copy(BitConverter.GetBytes((ushort)(GpsBasedSpeed * 1000)), 0, message.Data, 2, 2);

            message.Data[4] = 0; // Order Status
            // No beeper bits are set, so byte 4 carries only AutoSteerStatus.
            message.Data[4] |= Convert.ToByte(AutoSteerStatus); // Machine Status

            return message;
        }

        private void parseMachineStatus(IbsMessage message)
        {
            // For example, byte 1 = 0x19 gives direction 1, button 2 and wheel mode 1.
            MachineDirection = (DirectionStatus)(message.Data[1] & 3);
            AutoSteerButtonStatus = (ButtonStatus)((message.Data[1] >> 2) & 3);
            // The raw 2-bit mode is cast directly, unlike Selvodex, which maps 1 and 2 to Off and
            // On.
            WheelSteeringStatus = (SteeringStatus)((message.Data[1] >> 4) & 3);
        }
    }
}
