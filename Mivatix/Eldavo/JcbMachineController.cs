/*
 * Decodes two JCB frames, chosen by their full 29-bit identifier, into the inherited
 * AutoSteerButtonStatus and MachineDirection. Parse sends 0x18EFAB27 to the remote-engage reader
 * and 0x0CFF4027 to the direction reader. GuidanceStatus builds no frame.
 */
using Mivatix.Common;
using Mivatix.Ibs;

namespace Mivatix.Eldavo
{
    public class JcbMachineController : MachineController
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JcbMachineController"/> class.
        /// </summary>
        public JcbMachineController()
            : base(default(IbsNAME), default(IbsMask))
        {
            // This NAME uses the GLOBAL industry group and function 0.
            NAME = new IbsNAME {
                SelfConfigurableAddress = false,
                ManufacturerCode = MC.JCB,
                IndustryGroup = IG.GLOBAL,
                DeviceClass = DC.NON_SPECIFIC,
                Function = 0,
                FunctionInstance = 0
            };

            Mask = new IbsMask {
                ManufacturerCode = IbsMaskType.Care,
                IndustryGroup = IbsMaskType.Care,
                DeviceClass = IbsMaskType.Care,
                Function = IbsMaskType.Care
            };
        }

        public override void Parse(IbsMessage message)
        {
            switch (message.Identifier)
            {
                case 0x18EFAB27:
                    this.parseRemoteEngage(message);
                    break;
                case 0x0CFF4027:
                    this.parseDrivingDirection(message);
                    break;
            }
        }

        /// <summary>
        /// Interprets 'Remote Engage' messages.
        /// </summary>
        /// <param name="message">
        /// The CAN message.
        /// </param>
        private void parseRemoteEngage(IbsMessage message)
        {
            // Bytes 0 and 1 are joined with byte 0 as the high byte; for example, 0x0F, 0x60 gives
            // 0xF60.
            var canData = (message.Data[0] << 8) | message.Data[1];
            // Only the exact value 0xF60 counts as a press, and any other value leaves the button
            // status unchanged.
            if (canData == 0xF60)
            {
                // On each match the property is set to Default before Down, so it passes through
                // Default even when it already holds Down.
                AutoSteerButtonStatus = ButtonStatus.Default;
                AutoSteerButtonStatus = ButtonStatus.Down;
            }
        }

        /// <summary>
        /// Interprets 'Driving Direction' messages.
        /// </summary>
        /// <param name="message">
        /// The CAN message.
        /// </param>
        private void parseDrivingDirection(IbsMessage message)
        {
            // The top two bits of byte 1 give the direction: 0 is forward, 1 is reverse, and 2 or
            // 3 is unavailable; for example, 0x40 >> 6 is 1, which is reverse.
            switch (message.Data[1] >> 6)
            {
                case 0:
                    MachineDirection = DirectionStatus.Forward;
                    break;
                case 1:
                    MachineDirection = DirectionStatus.Reverse;
                    break;
                default:
                    MachineDirection = DirectionStatus.Unavailable;
                    break;
            }
        }

        /// <summary>
        /// Builds a CAN message for steering.
        /// </summary>
        /// <returns>
        /// The CAN message.
        /// </returns>
        public override IbsMessage GuidanceStatus()
        {
            return default(IbsMessage);
        }
    }
}
