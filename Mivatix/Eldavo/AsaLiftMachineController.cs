/*
 * Decodes status frames from a machine that uses the Selvodex NAME and mask, and builds the
 * guidance frame sent back to it. Parse accepts only PDU format 0xEF frames whose first data byte
 * is 0x00. It copies direction, autosteer button and day/night mode into the inherited
 * MachineController state. GuidanceStatus packs GpsMode, GpsBasedSpeed and AutoSteerStatus into a
 * five-byte type 0x00 frame.
 */
using System;
using Mivatix.Common;
using Mivatix.Ibs;

namespace Mivatix.Eldavo
{
    /// <summary>
    /// This controller uses the same NAME and mask as the Selvodex controller but reads only the
    /// basic status.
    /// </summary>
    class AsaLiftMachineController : MachineController
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AsaLiftMachineController"/> class.
        /// </summary>
        public AsaLiftMachineController()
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

            // SelfConfigurableAddress through Function are matched, and FunctionInstance is left
            // out of the mask.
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
            // Frames with no data are dropped before Data[0] is read, and any other PDU format is
            // ignored.
            if (message.ParameterGroupNumber.PDU_Format == 0xEF && message.Data.Length > 0)
            {
                var messageType = message.Data[0];

                switch (messageType)
                {
                    // Only type 0x00 is handled, and any other type passes through the switch with
                    // no effect.
                    case 0x00:
                        this.parseMachineStatus(message);
                        break;
                }
            }
        }

        /// <summary>
        /// This has the same layout as the Selvodex status without beeper bits, so byte 4 carries
        /// only AutoSteerStatus.
        /// </summary>
        public override IbsMessage GuidanceStatus()
        {
            // In PDU1 the PDU_Specific byte is the destination, so the frame goes to SourceAddress
            // and is sent from MasterAddress.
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

            message.Data = new byte[message.DLC];

            message.Data[0] = 0x00; // Machine Message Type
            // The value 3 is never produced, and any GpsMode not listed maps to 255.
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
            // Speed times 1000 fills bytes 2 and 3 in BitConverter's host byte order; for example,
            // 2.5 becomes 2500, which is 0xC4 0x09 on a little-endian host.
            Array.Copy(BitConverter.GetBytes((ushort)(GpsBasedSpeed * 1000)), 0, message.Data, 2, 2);

            message.Data[4] = 0; // Order Status
            message.Data[4] |= Convert.ToByte(AutoSteerStatus); // Machine Status

            return message;
        }

        private void parseMachineStatus(IbsMessage message)
        {
            // Bits 0-1 of byte 1 give the direction and bits 2-3 give the button.
            MachineDirection = (DirectionStatus)(message.Data[1] & 3);
            AutoSteerButtonStatus = (ButtonStatus)((message.Data[1] >> 2) & 3);
            // Reads bit 0 of byte 4, so the frame needs at least five data bytes.
            DayNightMode = Convert.ToBoolean(message.Data[4] & 1);
        }
    }
}
